/*
 * Modal search dialog that lists personal-info records matching the typed name or reading and
 * returns the chosen record's ID. Each text change clears the grid to its header row, refills it
 * from PersonalInfoDataManager.GetSearchData and pads it with blank rows. OK, or a double-click on
 * a filled row, stores that row's RecKey for the read-only property and closes the form. Load sets
 * the stored ID to -1, and Cancel does not change it.
 */
using C1.Win.C1FlexGrid;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionService.Enums;
using NutritionService.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NutritionPersonalInf.Forms
{
    public class PersonalInfoSearch : Form
    {
        /// <summary>
        /// 選択個人情報データID
        /// </summary>
        private int int個人情報データID_Select;
        /// <summary>
        /// 個人情報データ検索件数
        /// </summary>
        private int intSearchItmCount;

        private TextBox txtFurigana;
        private Label lblFurigana;
        private C1FlexGrid grdPersonal;
        private Button btnOK;
        private Button btnCancel;
        private IContainer components = null;

        /// <summary>
        /// 個人情報検索画面（コンストラクタ）
        /// </summary>
        public PersonalInfoSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 選択個人情報データID取得
        /// </summary>
        public int int個人情報データID
        {
            get
            {
                return int個人情報データID_Select;
            }
        }

        /// <summary>
        /// 氏名・ふりがな テキスト変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFurigana_TextChanged(object sender, EventArgs e)
        {
            //  一覧表初期化
            grdPersonal.Rows.Count = 1;

            //  データ取得
            List<PersonalInfoData> listPersonalInfoData = PersonalInfoDataManager.GetSearchData(txtFurigana.Text);

            //  氏名、ふりがなに入力がある場合
            if(txtFurigana.Text.Length > 0)
            {
                //  氏名、ふりがな一覧表格納
                foreach (var Data in listPersonalInfoData)
                {
                    // Grows the grid by one row and fills the new last row. The column keys must
                    // match the names defined by the grid's resource-loaded ColumnInfo.
                    grdPersonal.Rows.Count = grdPersonal.Rows.Count + 1;
                    int intRow = grdPersonal.Rows.Count - 1;
                    grdPersonal.Rows[intRow]["RecKey"] = Data.個人情報データID;
                    grdPersonal.Rows[intRow]["Shimei"] = Data.氏名;
                    grdPersonal.Rows[intRow]["Furigana"] = Data.ふりがな;
                    grdPersonal.Rows[intRow]["UpdateDateTime"] = Data.更新日時;
                }
            }

            //  氏名、ふりがな検索件数
            intSearchItmCount = listPersonalInfoData.Count;

            //  21行に満たないとき21行までブランク行を表示
            if (grdPersonal.Rows.Count <= 21)
            {
                // Row 0 is the header, so 21 rows give 20 data lines. For example, 5 matches make
                // 6 rows, padded to 21, while 25 matches leave 26 rows. The count above takes the
                // list size even when the text is empty and no rows were written.
                grdPersonal.Rows.Count = 21;
            }
        }

        /// <summary>
        /// 個人情報検索画面 画面ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PersonalInfoSearch_Load(object sender, EventArgs e)
        {
            //  21行のブランク行を表示
            grdPersonal.Rows.Count = 21;

            //  変数初期化
            int個人情報データID_Select = -1;
            // The double-click handler compares against this count, so resetting it stops blank
            // rows being picked before any search.
            intSearchItmCount = 0;
        }

        /// <summary>
        /// 「OK」ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //  氏名、ふりがな一覧に氏名、ふりがな選択がある場合
            if (grdPersonal.Row > 0)
            {
                //  選択個人情報データIDが空白の場合
                if (Convert.ToString(grdPersonal.Rows[grdPersonal.Row]["RecKey"]) == "")
                {
                    // Padding rows have no RecKey, so choosing one shows warning I3176 and keeps
                    // the dialog open. Row <= 0 (header or no selection) does nothing.
                    DisplayMessage.ShowDialogMessage(0, "I3176", MessageType.Warning);
                    return;
                }
                else
                {
                    //  氏名、ふりがな一覧に選択されている行の個人情報データIDを取得
                    int個人情報データID_Select = Convert.ToInt32(grdPersonal.Rows[grdPersonal.Row]["RecKey"]);
                    Close();
                }
            }
        }

        /// <summary>
        /// 氏名、ふりがな一覧 ダブルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdPersonal_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Accepts only rows 1 to intSearchItmCount, the ones filled with results, so the
            // header and padding are ignored. The ID is then read from the current Row, not
            // MouseRow.
            if(grdPersonal.MouseRow >= 1 && grdPersonal.MouseRow <= intSearchItmCount)
            {
                //  氏名、ふりがな一覧に選択されている行の個人情報データIDを取得
                int個人情報データID_Select = Convert.ToInt32(grdPersonal.Rows[grdPersonal.Row]["RecKey"]);
                Close();
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Cancel button's DialogResult closes the modal form without touching the selected ID.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PersonalInfoSearch));
            this.txtFurigana = new TextBox();
            this.lblFurigana = new Label();
            this.grdPersonal = new C1FlexGrid();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.grdPersonal)).BeginInit();
            this.SuspendLayout();
            // 
            // txtFurigana
            // 
            this.txtFurigana.ImeMode = ImeMode.Hiragana;
            this.txtFurigana.Location = new Point(23, 34);
            this.txtFurigana.MaxLength = 100;
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.ScrollBars = ScrollBars.Vertical;
            this.txtFurigana.Size = new Size(196, 19);
            this.txtFurigana.TabIndex = 5;
            this.txtFurigana.TextChanged += new EventHandler(this.txtFurigana_TextChanged);
            // 
            // lblFurigana
            // 
            this.lblFurigana.AutoSize = true;
            this.lblFurigana.Location = new Point(21, 18);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Size = new Size(75, 12);
            this.lblFurigana.TabIndex = 33;
            this.lblFurigana.Text = "氏名、ふりがな";
            // 
            // grdPersonal
            // 
            this.grdPersonal.AllowDragging = AllowDraggingEnum.None;
            this.grdPersonal.BackColor = Color.White;
            this.grdPersonal.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdPersonal.ColumnInfo = resources.GetString("grdPersonal.ColumnInfo");
            this.grdPersonal.Font = new Font("MS UI Gothic", 9F);
            this.grdPersonal.HighLight = HighLightEnum.WithFocus;
            this.grdPersonal.ImeMode = ImeMode.Hiragana;
            this.grdPersonal.KeyActionEnter = KeyActionEnum.MoveAcross;
            this.grdPersonal.Location = new Point(23, 69);
            this.grdPersonal.Name = "grdPersonal";
            this.grdPersonal.Rows.Count = 21;
            this.grdPersonal.Rows.DefaultSize = 16;
            this.grdPersonal.ScrollBars = ScrollBars.Vertical;
            this.grdPersonal.ScrollOptions = ScrollFlags.DelayedScroll;
            this.grdPersonal.SelectionMode = SelectionModeEnum.Row;
            this.grdPersonal.Size = new Size(379, 338);
            this.grdPersonal.StyleInfo = resources.GetString("grdPersonal.StyleInfo");
            this.grdPersonal.TabIndex = 36;
            this.grdPersonal.MouseDoubleClick += new MouseEventHandler(this.grdPersonal_MouseDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.SpringGreen;
            this.btnOK.Location = new Point(227, 424);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(78, 27);
            this.btnOK.TabIndex = 86;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.SpringGreen;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(311, 424);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(78, 27);
            this.btnCancel.TabIndex = 85;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // PersonalInfoSearch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Ivory;
            this.ClientSize = new Size(413, 467);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grdPersonal);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.lblFurigana);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PersonalInfoSearch";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "氏名、ふりがな検索";
            this.Load += new EventHandler(this.PersonalInfoSearch_Load);
            ((ISupportInitialize)(this.grdPersonal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
