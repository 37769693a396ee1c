using System.Windows.Forms;
using Microsoft.Win32;

namespace NutritionManagement
{
    /// <summary>
    /// レジストリ操作：Windows の版（オープン区分）と、印刷画面を初期表示するかの設定（このプログラムのキー、Application.CommonAppDataRegistry）
    /// </summary>
    public class RegMnt
    {
        /// <summary>印刷画面初期表示の値の名前</summary>
        private const string PrintDefName = "PrintDef";

        /// <summary>
        /// Windows の主版数（Windows 10 は 10）。Windows の版の記録がなければ 0
        /// </summary>
        public int OsChk()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                object value = key != null ? key.GetValue("CurrentMajorVersionNumber") : null;
                return value is int ? (int)value : 0;
            }
        }

        /// <summary>
        /// 印刷画面初期表示（記録がなければ 0）
        /// </summary>
        public int RegGetPrintDef()
        {
            using (RegistryKey key = Application.CommonAppDataRegistry)
            {
                object value = key.GetValue(PrintDefName);
                return value is int ? (int)value : 0;
            }
        }

        /// <summary>
        /// 印刷画面初期表示を記録する
        /// </summary>
        public void RegSetPrintDef(int value)
        {
            using (RegistryKey key = Application.CommonAppDataRegistry)
            {
                key.SetValue(PrintDefName, value);
            }
        }
    }
}
