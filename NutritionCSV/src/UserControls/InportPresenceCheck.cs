/*
 * Modal prompt asking whether to overwrite data that already exists. The caller puts the message
 * text in MsgFormat, shows the form, and reads InportKbn after it closes. Each of the four buttons
 * stores one code and closes the form. InportKbn has no setter, so only these buttons and Load
 * change the code.
 */
using System;
using System.Windows.Forms;
using NutritionService;
using NutritionService.Controls;
using NutritionService.BObject;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input.Interop;
using NutritionService.Logic;
using NutritionService.Enums;


namespace NutritionCSV.UserControls
{
    /// <summary>
    /// CSVインポート機能(献立)
    /// </summary>
    public partial class InportPresenceCheck : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InportPresenceCheck()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ロード時のイベント
        /// </summary>
        private void InportPresenceCheck_Load(object sender, EventArgs e)
        {
            //初期化
            inportKbn = 1;
        }
        /// <summary>
        /// メッセージプロパティ
        /// </summary>
        public string MsgFormat
        {
            get
            {
                return lblMsg.Text;
            }
            set
            {
                lblMsg.Text = value;
            }
        }
        /// <summary>
        /// 取込区分プロパティ
        /// </summary>
        public int InportKbn
        {
            // Load resets the code to 1 each time the form loads, so a reused instance starts from
            // overwrite.
            get
            {
                return this.inportKbn;
            }
        }
        /// <summary>
        /// 上書きボタンクリックイベント
        /// </summary>
        private void btnOverwrite_Click(object sender, EventArgs e)
        {
            // Overwrite only the current item, then close.
            this.inportKbn = 1;
            this.Close();
        }
        /// <summary>
        /// 全て上書きボタンクリックイベント
        /// </summary>
        private void btnAllOverwrite_Click(object sender, EventArgs e)
        {
            // Overwrite this item and all later ones.
            this.inportKbn = 2;
            this.Close();
        }
        /// <summary>
        /// 上書きしないボタンクリックイベント
        /// </summary>
        private void btnPass_Click(object sender, EventArgs e)
        {
            // Skip only the current item.
            this.inportKbn = 0;
            this.Close();
        }
        /// <summary>
        /// 全て上書きしないボタンクリックイベント
        /// </summary>
        private void btnAllPass_Click(object sender, EventArgs e)
        {
            // Skip this item and all later ones.
            this.inportKbn = -1;
            this.Close();
        }

        #region プリベートメンバ

        private int inportKbn = 1;   // 取込区分 1:上書き,2:全て上書き,0:除外,-1:全て除外

        #endregion
    }
}
