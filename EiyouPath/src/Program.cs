/*
 * Starts the Windows Forms app on a single-threaded apartment thread with visual styles on, and
 * runs FrmUpdate as the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace EiyouPath
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmUpdate());
        }
    }
}
