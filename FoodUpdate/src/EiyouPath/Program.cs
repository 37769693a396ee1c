/*
 * Starts the Windows Forms application with visual styles enabled and runs FrmUpdate as the main
 * form.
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
