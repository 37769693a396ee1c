using System.Drawing;

namespace AltaLor
{
    /// <summary>
    /// 画面の設定: 製品区分ごとの行の背景色と、ファイル選択の初期フォルダ
    /// </summary>
    public static class Configure
    {
        public static class BackColor
        {
            public static Color Seihin = Color.FromArgb(192, 255, 192);
            public static Color Hanseihin = Color.FromArgb(255, 255, 192);
            public static Color Shikomihin = Color.FromArgb(255, 224, 192);
            public static Color Genzairyo = Color.FromArgb(192, 224, 255);
            public static Color Tenkabutsu = Color.FromArgb(206, 185, 250);
        }

        /// <summary>ファイル選択ダイアログの初期フォルダ (最後に選んだフォルダ)</summary>
        public static string InitialDirectory { get; set; } = "";
    }
}
