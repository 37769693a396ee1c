/*
 * Builds a weekly menu-expansion sheet from an Excel template and lets the user print it, preview
 * it or save it as Excel. PrSetExcel opens the template into Spread1 and labels the rows of four
 * meal-time blocks whose sizes come from GridNum. It then writes each menu that is found into its
 * own five-column band and trims the sheet to the rows that were used. The print and preview
 * buttons both show the active sheet in a maximized preview dialog, and the save button writes it
 * to an .xlsx file that the user chooses. Each button handler first calls DisplayMessage.ChkMusyou
 * and does nothing when it returns false.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Excel;
using GrapeCity.Win.Buttons;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionControls.UserControlClasses;
using NutritionService.Forms;

namespace NutritionWeekMenu.Forms
{
    public class WeekSpPrint : Form
    {
        #region フィールド

        private System.ComponentModel.IContainer components;
        private GcButton btnPreview;
        private Button button1;
        private Button btnSave;
        private Button btnPrint;
        private FpSpread Spread1;
        private SheetView Spread1_Sheet1;

        /// <summary>
        /// Both names are set by PrSetExcel; ExcelName is also the suggested file name in the save
        /// dialog.
        /// </summary>
        private string excelName = "";
        private string sheetName = "";
        private string prSize = "A4";
        #endregion

        #region プロパティ

        /// <summary>
        /// 印刷で横向きならtrue、縦ならfalse
        /// </summary>
        private bool prYoko;
        public bool PrYoko
        {
            get { return prYoko; }
            set { prYoko = value; }
        }

        /// <summary>
        /// 印刷サイズ
        /// </summary>
        public string PrSize
        {
            get { return prSize; }
            set { prSize = value; }
        }

        /// <summary>
        /// EXCEL出力ファイル名
        /// </summary>
        public string ExcelName
        {
            get { return excelName; }
            set { excelName = value; }
        }

        /// <summary>
        /// EXCEL出力シート名
        /// </summary>
        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }

        /// <summary>
        /// Formタイトル
        /// </summary>
        public string TitleName
        {
            // Write-only; it sets the window caption.
            set { this.Text = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 印刷処理画面
        /// </summary>
        public WeekSpPrint()
        {
            InitializeComponent();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// GridNum needs at least four entries, one row count per meal-time block. MenuIDList
        /// entries of 0 or less are skipped without using a column band.
        /// </summary>
        public void PrSetExcel(string pGroupCode, int[] GridNum, List<int> MenuIDList, string GroupName)
        {
            int RowCnt = 0;

            int i = 0, j = 0;
            // Row 5 is the first data row, and block k starts at 5 plus the sum of
            // GridNum[0..k-1]: with GridNum {3, 2, 4, 1}, the blocks start at rows 5, 8, 10 and
            // 14.
            RowCnt = 5;//開始行（主食）
            ExcelName = "献立展開.xlsx";
            SheetName = "献立展開";

            #region 印刷処理
            // The template file name is template_ plus ExcelName, in the template90 folder under
            // DataRoot.
            string readPath = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
            string WritePath = PathService.Temp() + "work\\" + ExcelName;
            Spread1.ActiveSheet.OpenExcel(readPath, 0);
            FrmSpClear();
            // The group name goes to row 1, column 5; Spread cell indexes are zero-based.
            Spread1.ActiveSheet.Cells[1, 5].Value = (GroupName);//団体

            //食事時間数分ループ
            for (int j1 = 0; j1 < 4; j1++)
            {
                //食材数分ループ
                for (int j2 = 0; j2 < GridNum[j1]; j2++)
                {
                    // Every row of block j1 is labelled in column 1 with that block's time name,
                    // so GridNum[j1] rows repeat the same name.
                    Spread1.ActiveSheet.Cells[RowCnt, 1].Value = (NMService.isTimeZone[j1].TimeName);//項目行
                    RowCnt++;
                }
            }

            // j counts only the menus actually written, so bands follow the menus that were found,
            // not the list positions: the third menu written (j = 2) fills columns 12 to 16.
            j = 0;
            for (i = 0; i < MenuIDList.Count; i++)
            {
                if (MenuIDList[i] > 0)
                {
                    RowCnt = 5;//開始行（主食）  
                    NutritionService.BObject.OneDayMenuData OneDayMenu;
                    System.Data.DataSet MyDS = FoodMenuPlannerDayService.CreateWeekMenuTable(pGroupCode, MenuIDList[i], out OneDayMenu);//献立データを取得
                    // A null data set skips the menu, and j does not advance.
                    if (MyDS != null)
                    {
                        Spread1.ActiveSheet.Cells[2, (j * 5) + 1 + 1].Value = (OneDayMenu.MenuName);//メニュー名
                        Spread1.ActiveSheet.Cells[3, (j * 5) + 1 + 1].Value = (OneDayMenu.MenuDate.ToString("M月d日"));//日付名
                        Spread1.ActiveSheet.Cells[3, (j * 5) + 3 + 1].Value = (OneDayMenu.FoodKind.FoodKindName);//料理分類

                        // Tables 1 to 4 are read as the four dish groups, so the data set must
                        // hold at least five tables whenever table 0 has rows.
                        if (MyDS.Tables.Count > 0 && MyDS.Tables[0].Rows.Count > 0)
                        {
                            int i4, i5;

                            for (i4 = 1; i4 < 5; i4++)//主食～その他
                            {
                                for (i5 = 0; i5 < MyDS.Tables[i4].Rows.Count; i5++)
                                {
                                    // Items 12, 13, 14 and 17 of each row fill the name, count,
                                    // weight and comment columns; the band's third column is
                                    // written only on row 3, with the dish category.
                                    Spread1.ActiveSheet.Cells[RowCnt, (j * 5) + 1 + 1].Value = MyDS.Tables[i4].Rows[i5].ItemArray[12];//料理名
                                    Spread1.ActiveSheet.Cells[RowCnt, (j * 5) + 2 + 1].Value = MyDS.Tables[i4].Rows[i5].ItemArray[13];//食数名
                                    Spread1.ActiveSheet.Cells[RowCnt, (j * 5) + 4 + 1].Value = MyDS.Tables[i4].Rows[i5].ItemArray[14];//重量名
                                    Spread1.ActiveSheet.Cells[RowCnt, (j * 5) + 5 + 1].Value = MyDS.Tables[i4].Rows[i5].ItemArray[17];//コメント

                                    RowCnt++;
                                }

                                // Table i4 fills block i4-1; after each group, the row pointer
                                // jumps to the start of the next block, so a group shorter than
                                // its block leaves blank rows.
                                RowCnt = 5;
                                for (int i7 = 0; i7 < i4; i7++)
                                {
                                    RowCnt += GridNum[i7];
                                }
                            }
                        }
                        j++;
                    }
                }
            }

            // The rows below the last block, at 5 plus the sum of GridNum, are removed.
            RowCnt = 5;
            for (i = 0; i < 4; i++)
            {
                RowCnt += GridNum[i];
            }
            //不必要行削除 
            Spread1.ActiveSheet.RemoveRows(RowCnt, 3000 - RowCnt);

            //必要な列数、行数を設定する
            Spread1.ActiveSheet.ColumnCount = 37;
            // Keeps 37 columns and RowCnt + 3 rows: with RowCnt 15, the sheet ends with 18 rows.
            Spread1.ActiveSheet.RowCount = RowCnt + 2 + 1;
            #endregion
        }

        /// <summary>
        /// Excel用 (Spread版) アライメントの指定
        /// </summary>
        /// <param name="Alinge">アライメント</param>
        /// <param name="row">行始め</param>
        /// <param name="col">列始め</param>
        /// <param name="row2">行終わり</param>
        /// <param name="col2">列終わり</param>
        private void SetCelAlign(CellHorizontalAlignment Alinge, int row, int col, int row2, int col2)
        {
            // Both ends are inclusive, and columns are shifted by one like the bands in
            // PrSetExcel, so col 0 sets sheet column 1.
            for (int i = row; i <= row2; i++)
            {
                for (int j = col; j <= col2; j++)
                {
                    Spread1.ActiveSheet.Cells[i, j + 1].HorizontalAlignment = Alinge;
                }
            }
        }

        /// <summary>
        /// Excel用 (Spread版) 結合
        /// </summary>
        /// <param name="row">行始め</param>
        /// <param name="col">列始め</param>
        /// <param name="row2">行終わり</param>
        /// <param name="col2">列終わり</param>
        private void SetMagen(int row, int col, int row2, int col2)
        {
            // Unlike SetCelAlign and SetColor, no one-column shift is applied; the four arguments
            // go to AddSpanCell as they are.
            Spread1.ActiveSheet.AddSpanCell(row, col, row2, col2);
        }

        /// <summary>
        /// Excel用 (Spread版) 背景色の設定
        /// </summary>
        /// <param name="color">色</param>
        /// <param name="row">行始め</param>
        /// <param name="col">列始め</param>
        /// <param name="row2">行終わり</param>
        /// <param name="col2">列終わり</param>
        private void SetColor(System.Drawing.Color color, int row, int col, int row2, int col2)
        {
            // Colours the range with both column ends shifted by one: cols 0 to 2 colour sheet
            // columns 1 to 3.
            Spread1.ActiveSheet.Cells[row, col + 1, row2, col2 + 1].BackColor = color;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A false result from ChkMusyou cancels the action, as it does in the preview and save
            // handlers.
            if (!DisplayMessage.ChkMusyou()) return;
            PrintPreviewDialog myPrintPreviewDialog = new PrintPreviewDialog();
            myPrintPreviewDialog.WindowState = FormWindowState.Maximized;           //プレビュー画面ウィンドウ
            Spread1.SetPrintPreview(myPrintPreviewDialog);
            // With Preview true, PrintSheet opens the preview dialog set above instead of printing
            // at once, just as btnPreview_Click does.
            Spread1.ActiveSheet.PrintInfo.Preview = true;      //プレビューOK
            Spread1.ActiveSheet.PrintInfo.UseMax = false;

            Spread1.PrintSheet(Spread1.ActiveSheet);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (!DisplayMessage.ChkMusyou()) return;
            PrintPreviewDialog myPrintPreviewDialog = new PrintPreviewDialog();
            myPrintPreviewDialog.WindowState = FormWindowState.Maximized;           //プレビュー画面ウィンドウ
            Spread1.SetPrintPreview(myPrintPreviewDialog);

            Spread1.ActiveSheet.PrintInfo.Preview = true;  //プレビューOK
            Spread1.ActiveSheet.PrintInfo.UseMax = false;

            Spread1.PrintSheet(Spread1.ActiveSheet);

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!DisplayMessage.ChkMusyou()) return;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "保存先のファイルを選択してください";

            // The name that PrSetExcel set is offered as the default file name.
            saveFileDialog1.FileName = ExcelName;
            //初期表示フォルダは「マイドキュメント」
            saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog1.Filter = "EXCELファイル(*.xlsx)|*.xlsx|すべてのファイル(*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            // OverwritePrompt asks before an existing file is replaced; RestoreDirectory puts the
            // working directory back after the dialog closes.
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.ShowHelp = false;


            //ダイアログを表示
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Saves in Office Open XML format as currently viewed; success shows message
                    // I3085, and any exception is caught and reported with I3218.
                    Spread1.SaveExcel(saveFileDialog1.FileName, FarPoint.Excel.ExcelSaveFlags.UseOOXMLFormat | FarPoint.Excel.ExcelSaveFlags.SaveAsViewed);
                    DisplayMessage.ShowDialogMessage(0, "I3085", MessageType.Infomation);
                }
                catch
                {
                    DisplayMessage.ShowDialogMessage(0, "I3218", MessageType.Infomation);
                }
            }

        }

        /// <summary>
        /// 閉じるボタン押下処理
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Spread（Excel出力）で使うシートの罫線を消す
        /// </summary>
        private void FrmSpClear()
        {
            // Grid lines are turned off on every sheet of Spread1, not only the active one.
            for (int i = 0; i < Spread1.Sheets.Count; i++)
            {
                Spread1.Sheets[i].HorizontalGridLine = new GridLine(GridLineType.None);
                Spread1.Sheets[i].VerticalGridLine = new GridLine(GridLineType.None);

            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 画面レイアウト
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeekSpPrint));
            this.btnPreview = new GcButton();
            this.button1 = new Button();
            this.btnSave = new Button();
            this.btnPrint = new Button();
            this.Spread1 = new FpSpread(LegacyBehaviors.None, (System.IO.MemoryStream)resources.GetObject("resource1"));
            this.Spread1_Sheet1 = this.Spread1.GetSheet(0);
            ((System.ComponentModel.ISupportInitialize)(this.Spread1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(870, 95);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(129, 27);
            this.btnPreview.TabIndex = 27;
            this.btnPreview.Text = "印刷プレビュー";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(867, 643);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(129, 27);
            this.button1.TabIndex = 26;
            this.button1.Text = "閉じる";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(870, 353);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(129, 27);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "EXCEL出力";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(870, 23);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(129, 27);
            this.btnPrint.TabIndex = 24;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // Spread1
            // 
            this.Spread1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.Spread1.Location = new System.Drawing.Point(4, 10);
            this.Spread1.Name = "Spread1";
            this.Spread1.Size = new System.Drawing.Size(853, 700);
            this.Spread1.TabIndex = 28;
            // 
            // WeekSpPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 721);
            this.Controls.Add(this.Spread1);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrint);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeekSpPrint";
            this.Text = "WeekSpPrint";
            ((System.ComponentModel.ISupportInitialize)(this.Spread1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
