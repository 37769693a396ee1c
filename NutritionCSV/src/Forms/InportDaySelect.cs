/*
 * Dialog that lists imported CSV menu records in a grid, one row per record, and lets the user
 * mark or unmark rows with "●". The caller must assign InportMenuData (and usually MenuKind and
 * CsvfileName) before showing it, because Load builds the grid from that list and lays out columns
 * by menu kind. On OK, each marked row sets SelectKbn on the record at the same index, InportCount
 * receives the number of marks, and Result() becomes 1. Cancel closes with Result() still 0 and
 * InportCount 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NutritionService;
using NutritionService.BObject;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input.Interop;
using NutritionService.Enums;
using NutritionService.Forms;


namespace NutritionCSV.Forms
{
    /// <summary>
    /// 使用日選択画面
    /// </summary>
    public partial class InportDaySelect : Form
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public InportDaySelect()
        {
            InitializeComponent();
        }

        #region プロパティ

        /// <summary>
        /// 検索区分プロパティ
        /// </summary>
        public int MenuKind
        {
            get
            {
                return this.menuKind;
            }
            set
            {
                this.menuKind = value;
            }
        }
        /// <summary>
        /// 献立データプロパティ
        /// </summary>
        public List<CsvInport> InportMenuData
        {
            get
            {
                return inportMenuData;
            }
            set
            {
                inportMenuData = value;
            }
        }
        /// <summary>
        /// ファイル名プロパティ
        /// </summary>
        public string CsvfileName
        {
            set
            {
                csvfileName = value;
                // Setting the file name also shows it in the title label above the grid; the
                // property has no getter.
                this.lblTitle.Text = this.csvfileName;
            }
        }
        /// <summary>
        /// 取込件数プロパティ
        /// </summary>
        public int InportCount
        {
            get
            {
                return inportCount;
            }
            set
            {
                inportCount = value;
            }
        }
        /// <summary>
        /// 結果プロパティ
        /// </summary>
        public Int32 Result()
        {
            // Returns 1 only after OK closed the dialog with at least one marked row; otherwise it
            // stays at the 0 set in Load, including after Cancel.
            return this.intResult;
        }

        #endregion

        #region イベン処理
        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        private void InportDaySelect_Load(object sender, EventArgs e)
        {
            // 初期化
            this.intResult = 0;

            //グリッド
            this.SetGrid();
        }
        /// <summary>
        /// 全て設定ボタンクリック
        /// </summary>
        private void btnAllSet_Click(object sender, EventArgs e)
        {
            // Marks every row whose FoodNumber cell holds a value; the blank padding rows added by
            // SettingGrid are skipped.
            for (Int32 Idx = 0; Idx < this.flxItem.Rows.Count; Idx++)
            {
                //番号有り
                if (flxItem.Rows[Idx]["FoodNumber"] != null && flxItem.Rows[Idx]["FoodNumber"].ToString() != "")
                {
                    this.flxItem.Rows[Idx]["Select"] = "●";
                }
            }
        }
        /// <summary>
        /// 全て解除ボタンクリック
        /// </summary>
        private void btnAllCancel_Click(object sender, EventArgs e)
        {
            // Clears the mark on the same rows that btnAllSet_Click would mark.
            for (Int32 Idx = 0; Idx < this.flxItem.Rows.Count; Idx++)
            {
                //番号有り
                if (flxItem.Rows[Idx]["FoodNumber"] != null && flxItem.Rows[Idx]["FoodNumber"].ToString() != "")
                {
                    this.flxItem.Rows[Idx]["Select"] = "";
                }
            }
        }
        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int selFlg = 0;
            // The count is rebuilt from zero on each OK press, so a press that finds no mark
            // leaves it at 0.
            inportCount = 0;
            // Grid row Idx matches inportMenuData[Idx], because SetGrid wrote record i into row i
            // starting at row 0 (Rows.Fixed is 0). Only SelectKbn = true is written; records whose
            // row is unmarked keep whatever flag they already had.
            for (Int32 Idx = 0; Idx < this.flxItem.Rows.Count; Idx++)
            {
                //選択
                if (flxItem.Rows[Idx]["Select"] != null && flxItem.Rows[Idx]["Select"].ToString() == "●")
                {
                    selFlg = 1;
                    //選択データ
                    inportMenuData[Idx].SelectKbn = true;
                    inportCount++;
                }
            }
            // With nothing marked, a message is shown and the dialog stays open with intResult
            // still 0.
            if (selFlg != 1)
            {
                DisplayMessage.ShowDialogMessage("I3042", NutritionService.Enums.MessageType.OKONLY);
                return;
            }
            this.intResult = 1;

            this.Close();
        }
        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.inportCount = 0;
            this.Close();
        }

        /// <summary>
        /// グリッドクリック
        /// </summary>
        private void flxItem_Click(object sender, EventArgs e)
        {
            //選択
            this.SelectChange();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 選択処理
        /// </summary>
        private Boolean SelectChange()
        {
            // Rows without a FoodNumber value, such as padding rows, cannot be toggled.
            if (this.flxItem.Rows[this.flxItem.Row]["FoodNumber"] == null)
            {
                return false;
            }

            if (this.flxItem.Rows[this.flxItem.Row]["FoodNumber"].ToString() == "")
            {
                return false;
            }
            // A null or empty Select cell becomes marked and any other value is cleared; the
            // method returns false on every path.
            if (this.flxItem.Rows[this.flxItem.Row]["Select"] == null)
            {
                this.flxItem.Rows[this.flxItem.Row]["Select"] = "●";
                return false;
            }
            if (this.flxItem.Rows[this.flxItem.Row]["Select"].ToString() == "")
            {
                this.flxItem.Rows[this.flxItem.Row]["Select"] = "●";
                return false;
            }
            else
            {
                this.flxItem.Rows[this.flxItem.Row]["Select"] = "";
                return false;
            }
        }
        /// <summary>
        /// グリッド設定
        /// </summary>
        private Boolean SetGrid()
        {
            // Starts from one empty row and adds a row after writing each record, so n records
            // leave n + 1 rows with the last one blank; for example 3 records fill rows 0 to 2 and
            // Rows.Count becomes 4.
            this.flxItem.Rows.Count = 1;
            this.flxItem.Rows.DefaultSize = 20;

            int rowIndex = 0;
            foreach (CsvInport inportData in this.inportMenuData)
            {
                this.flxItem.SetData(rowIndex, 0, "1");
                // Every record starts marked, so pressing OK straight away selects all of them.
                this.flxItem.SetData(rowIndex, 1, "●");
                this.flxItem.SetData(rowIndex, 2, inportData.MenuDate);
                this.flxItem.SetData(rowIndex, 3, inportData.Kind);
                this.flxItem.SetData(rowIndex, 4, inportData.MenuName);
                this.flxItem.Rows.Count = this.flxItem.Rows.Count + 1;
                rowIndex++;
            }
            this.SettingGrid();
            return true;
        }

        /// <summary>
        /// Double-clicking a row toggles its mark in the same way as a single click.
        /// </summary>
        private void flxItem_DoubleClick(object sender, EventArgs e)
        {
            //選択
            this.SelectChange();
        }

        /// <summary>
        /// グリッドメンテナンス
        /// </summary>
        private Boolean SettingGrid()
        {
            // Any exception in the layout step is caught and ignored, so the method returns true
            // in every case.
            try
            {
                // Pads short lists to 25 rows so the grid area is filled; longer lists keep their
                // count.
                if (this.flxItem.Rows.Count < 25)
                {
                    this.flxItem.Rows.Count = 25;
                }
                Int32 conteinerWidth = this.flxItem.Parent.Width;
                Int32 FlxWidth = this.flxItem.Width;

                // MenuKind 3 (OneItem) hides the date and kind columns by giving them zero width,
                // and the name column takes the full 480; other kinds split the same 480 as 80,
                // 150 and 250.
                if (this.menuKind == (Int32)enum_MenuKind.OneItem)
                {
                    this.flxItem.Cols[2].Width = 0;
                    this.flxItem.Cols[3].Width = 0;
                    this.flxItem.Cols[4].Width = 480;
                }
                else
                {
                    this.flxItem.Cols[2].Width = 80;
                    this.flxItem.Cols[3].Width = 150;
                    this.flxItem.Cols[4].Width = 250;
                }
            }
            catch
            {
            }
            return true;
        }

        #endregion

        #region プリベートメンバ

        /// <summary>
        /// Set to 0 in Load and to 1 by a successful OK; read through Result().
        /// </summary>
        private int intResult;
        private string csvfileName;
        /// <summary>
        /// Must be assigned before the form loads, since SetGrid enumerates it in Load; its order
        /// defines the grid row order that OK relies on.
        /// </summary>
        private List<CsvInport> inportMenuData;
        private int inportCount;
        private int menuKind;

        #endregion
    }
}
