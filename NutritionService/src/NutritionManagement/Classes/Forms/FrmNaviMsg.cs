/*
 * Shows a borderless, always-on-top window whose background is the image file passed to the
 * constructor, placed at the given top and left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;


namespace NutritionManagement.Classes.Forms
{
    public partial class FrmNaviMsg : System.Windows.Forms.Form
    {
        #region private変数の定義
        private int FukiW;
        private int FukiH;
        private string NaviFile;
        private string Msg;
        private int FormTop = 0;
        private int FormLeft = 0;
        #endregion

        #region コンストラクタ
        public FrmNaviMsg(int fukiW, int fukiH, string msg, int top, int left, string NaviFileName)
        {
            InitializeComponent();
            this.FukiW = fukiW;
            this.FukiH = fukiH;
            this.Msg = msg;
            this.FormTop   = top;
            this.FormLeft  = left;
            this.NaviFile = NaviFileName;
        }
        #endregion

        #region 画面のロード処理
        private void FrmNaviMsg_Load(object sender, EventArgs e)
        {
            // The bitmap is read for its size: the window is made 10 pixels wider and taller than
            // the image, and since the transparency key and the designer's back color are both
            // white, that margin and any white image pixels show through.
            Bitmap b = new Bitmap(this.NaviFile);
            int ww = b.Width;
            int hh = b.Height;

            this.Width = ww + 10;
            this.Height = hh + 10;
            this.FormBorderStyle = FormBorderStyle.None;
            this.TransparencyKey = Color.White;
            this.BackgroundImage = Image.FromFile(NaviFile);
            this.Top = this.FormTop;
            this.Left = this.FormLeft;
            this.TopMost = true;
        }
        #endregion
    }
}
