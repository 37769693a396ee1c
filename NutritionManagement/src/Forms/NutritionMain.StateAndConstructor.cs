using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NutritionManagement.Classes.Forms;
using NutritionSearchForm;

namespace NutritionManagement.Forms
{
    /// <summary>
    /// メイン画面：コンストラクタと画面の状態
    /// </summary>
    public partial class NutritionMain : Form
    {
        #region ■変 数 定 義■
        /// <summary>表示中の献立（3:一品 2:一食 1:一日）</summary>
        private int DispType;
        /// <summary>献立ごとの未保存の編集</summary>
        private bool ItemEditFlg;
        private bool MealEditFlg;
        private bool DayEditFlg;
        /// <summary>バージョン・リビジョン</summary>
        private string strVer = "9.0";
        private string strRev = "9.0.0";
        /// <summary>選択中の献立ボタンの色と既定の色</summary>
        private Color chgColor = Color.FromArgb(212, 212, 255);
        private Color defColor = Color.FromArgb(192, 192, 255);
        /// <summary>検索画面（Load で一度作成）</summary>
        private NutritionSearch m_nSearch;
        /// <summary>ナビ画面</summary>
        private FrmNaviContlor frmVaviContor;
        /// <summary>選択中のタブ、印刷・統計の出力ファイル</summary>
        private string strSelectedTabName = "tbpPMenuCreate";
        private string strPrintFilePath = "";
        private string strStatisticsFilePath = "";
        /// <summary>献立ごとの食事バランスガイドと目標のグループ</summary>
        private int ItemBalansGroupCode;
        private int MealBalansGroupCode;
        private int DayBalansGroupCode;
        private int ItemMokuhyoGroupCode = 1;
        private int MealMokuhyoGroupCode = 1;
        private int DayMokuhyoGroupCode = 1;
        /// <summary>画面の大きさ（変更させない）</summary>
        private int defWith;
        private int defHeight;
        /// <summary>画面を移動したか</summary>
        private bool moving;
        /// <summary>Aスレッド</summary>
        private Thread threadA;
        #endregion

        public NutritionMain()
        {
            InitializeComponent();
            defWith = Width;
            defHeight = Height;
        }

        /// <summary>
        /// Aスレッドオブジェクトの破棄
        /// </summary>
        private void threadA_Dispose()
        {
            try
            {
                threadA.Abort();
                threadA = null;
            }
            catch
            { }
        }
    }
}
