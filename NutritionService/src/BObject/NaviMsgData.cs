namespace NutritionService.BObject
{
    /// <summary>
    /// ナビゲーションの手順一件（手順名、吹き出しの文と画像、位置、大きさ）
    /// </summary>
    public class NaviMsgData
    {
        /// <summary>処理区分</summary>
        public int SyoriKbn { get; set; }

        /// <summary>手順（コントロール）名</summary>
        public string ContlorName { get; set; } = "";

        /// <summary>吹き出しの文</summary>
        public string Msg { get; set; } = "";

        /// <summary>吹き出しの幅</summary>
        public int Width { get; set; }

        /// <summary>吹き出しの高さ</summary>
        public int Hight { get; set; }

        /// <summary>吹き出しの上位置</summary>
        public int Top { get; set; }

        /// <summary>吹き出しの左位置</summary>
        public int Left { get; set; }

        /// <summary>画面のレベル</summary>
        public int Level { get; set; }

        /// <summary>第二画面区分</summary>
        public string SecondGamenKbn { get; set; } = "";

        /// <summary>吹き出し画像のファイル名（DataRoot\Navi\）</summary>
        public string FileName { get; set; } = "";
    }
}
