/*
 * Builds a printable week-menu expansion sheet in a C1FlexGrid from an Excel template, then prints
 * it or saves it as Excel. PrSetExcel loads the template into both a C1XLBook and the grid, and
 * stores each template cell's XLStyle as that cell's user data. It then lays out four time-zone
 * row blocks sized by GridNum and fills five columns per menu from FoodMenuPlannerDayService
 * datasets. Load switches the grid to owner drawing, so flex_OwnerDrawCell paints every cell and
 * adds the borders recorded in that user data. PrSetExcel also sets SheetName, which the print and
 * Excel-output buttons both pass on, so it needs to run before either button is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.Forms;
using C1.C1Excel;
using NutritionService;
using NutritionSearchForm;
using NutritionControls.UserControlClasses;
using System.Data;
using NutritionService.Enums;

namespace NutritionWeekMenu.Forms
{
    /// <summary>栄養サポートシステム　新様式１２演習献立　献立の展開印刷画面</summary>
    public partial class WeekProdactPrint : Form
    {
        /// <summary>OKが押された時の値</summary>
        public const int pc_OK = 1;
        /// <summary>NGが押された時の値</summary>
        public const int pc_NG = -1;
        /// <summary>CANCELが押された時の値</summary>
        public const int pc_CANCEL = 0;

        /// <summary>
        /// Working row count while the template is loaded and styled; PrSetExcel later cuts the
        /// grid down to the rows it actually lays out.
        /// </summary>
        private const int GridMax = 2000;
        #region private変数

        /// <summary>
        /// Static, so these are shared by every instance of this form.
        /// </summary>
        static System.Drawing.Printing.PrintDocument PrintDoc;  //印刷対象
        static PrintPreviewDialog PrintDlg;                     //印刷プレビュー対象 

        /// <summary>
        /// Read from NMService once, when the form is constructed; PrSetExcel uses its pGroupCode
        /// argument for the data lookup instead.
        /// </summary>
        private string GroupCode = NMService.isGroupId;	//団体コード

        private string execlName = "";
        private string sheetName = "";
        private List<AllergyMasterData> allergyMaster = new List<AllergyMasterData>();					//アレルギーのマスタ
        private List<OneItemMenuAllergy> itemMenu = new List<OneItemMenuAllergy>();
        private List<OneMealMenuAllergy> mealMenu = new List<OneMealMenuAllergy>();
        private List<OneDayMenuAllergy> dayMenu = new List<OneDayMenuAllergy>();
        private System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ja-JP", true);
        private List<int> listMenuID = new List<int>();
        #endregion
        /// <summary>コンストラクタ</summary>
        public WeekProdactPrint()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Write-only; sets the window caption.
        /// </summary>
        public string TitleName
        {
            set { this.Text = value; }
        }

        /// <summary>
        /// PrSetExcel overwrites this with its fixed workbook name, which also forms the template
        /// and work file paths.
        /// </summary>
        public string ExcelName
        {
            get { return execlName; }
            set { execlName = value; }
        }

        /// <summary>
        /// Set by PrSetExcel; the print and save buttons pass it on, and the save dialog builds its
        /// default file name from it, so without a prior PrSetExcel call the default name is just
        /// .xls.
        /// </summary>
        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }
        private void WeekProdactPrint_Load(object sender, EventArgs e)
        {
            C1XLBook xlBook = new C1XLBook();

            // Rows.Fixed and Cols.Fixed are set to 0 below, so once the form has loaded, the
            // offsets that CelCopy and PrSetExcel subtract between sheet and grid indices are
            // zero.
            this.flexPreview.AllowEditing = false;
            this.flexPreview.FocusRect = FocusRectEnum.None;
            this.flexPreview.HighLight = HighLightEnum.Never;
            this.flexPreview.Rows.Fixed = 0;
            this.flexPreview.Cols.Fixed = 0;
            this.flexPreview.Styles.Normal.Border.Style = BorderStyleEnum.None;
            this.flexPreview.Styles.EmptyArea.Border.Style = BorderStyleEnum.None;
            // Owner drawing is what makes flex_OwnerDrawCell run; without it the template borders
            // kept as user data would not appear.
            flexPreview.DrawMode = DrawModeEnum.OwnerDraw;
            flexPreview.OwnerDrawCell += new OwnerDrawCellEventHandler(flex_OwnerDrawCell);
            flexPreview.DrawMode = DrawModeEnum.OwnerDraw;

        }

        /// <summary>
        /// Draws the cell's normal content first, then overlays a one-pixel black line on each side
        /// whose template XLStyle border is anything other than None, so the template's line style
        /// and colour are not reproduced. Cells with no user data get no borders. Handled is set so
        /// the grid does not paint the cell again over these lines.
        /// </summary>
        private static void flex_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            var g = (C1FlexGrid)sender;
            if (e.Graphics == null) return;

            e.DrawCell();
            var s = (XLStyle)g.GetUserData(e.Row, e.Col);

            if (s != null)
            {
                if (s.BorderLeft != XLLineStyleEnum.None)
                {
                    //線(左)を引く
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Left, e.Bounds.Bottom);
                }
                if (s.BorderRight != XLLineStyleEnum.None)
                {
                    //線(右)を引く
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Right, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
                }
                if (s.BorderTop != XLLineStyleEnum.None)
                {
                    //線(上)を引く
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
                }
                if (s.BorderBottom != XLLineStyleEnum.None)
                {
                    //線(下)を引く
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Copies the template XLStyles in the inclusive block rows row..row2, columns col..col2
        /// into grid user data starting at rowto, colto. For example, CelCopy(sheet, 5, 1, 5, 36,
        /// 12, 1) gives grid row 12, columns 1 to 36, the borders of template row 5. A template
        /// cell that returns null leaves the target's user data as it was.
        /// </summary>
        private void CelCopy(XLSheet sheet, int row, int col, int row2, int col2, int rowto, int colto)
        {
            int i = rowto;
            int j = colto;
            for (int x = row; x <= row2; x++)
            {
                // Reset for each source row so every target row starts again at colto.
                j = colto;
                for (int y = col; y <= col2; y++)
                {
                    XLCell xl = sheet.GetCell(x - flexPreview.Rows.Fixed, y - flexPreview.Cols.Fixed);
                    if (xl != null)
                        flexPreview.SetUserData(i, j, xl.Style);
                    j++;
                }
                i++;
            }
        }

        private void SetFont(int row, int col)
        {
        }

        /// <summary>
        /// Applies the colour through styles named from BlueCell, whatever colour is passed. Each
        /// cell keeps its existing formatting. Bounds are inclusive.
        /// </summary>
        private void SetColor(System.Drawing.Color pColor, int row, int col, int row2, int col2)
        {
            CellRange cr;
            CellStyle cs = flexPreview.Styles.Add("BlueCell");
            cs.BackColor = pColor;
            for (int r = row; r <= row2; r++)
            {
                for (int c = col; c <= col2; c++)
                {
                    cr = flexPreview.GetCellRange(r, c);
                    CellStyle cur = cr.Style;
                    // An unstyled cell takes the shared style. A styled cell gets its own copy
                    // named from its row and column, e.g. BlueCell3_2, so the colour does not
                    // reach other cells sharing the original style, and its font and alignment are
                    // kept.
                    if (cur == null)
                    {
                        cr.Style = cs;
                    }
                    else
                    {
                        CellStyle ncs = flexPreview.Styles.Add("BlueCell" + r + "_" + c, cur);
                        ncs.BackColor = pColor;
                        cr.Style = ncs;
                    }
                }
            }
        }
        /// <summary>
        /// Unlike SetColor, one shared TextAlign style replaces the styles of the whole inclusive
        /// range, so earlier formatting there is lost.
        /// </summary>
        private void SetCelAlign(TextAlignEnum Ali, System.Drawing.Color pColor, int row, int col, int row2, int col2)
        {
            CellRange cr;
            CellStyle cs = flexPreview.Styles.Add("TextAlign");
            cs.TextAlign = Ali;
            cs.BackColor = pColor;
            cr = flexPreview.GetCellRange(row, col, row2, col2);
            cr.Style = cs;
        }
        /// <summary>
        /// Finds the merged range holding row, col, gives the inclusive range row..row2, col..col2
        /// its style, data and user data, and registers that range as merged; StyleNew creates a
        /// style for the source range when it has none.
        /// </summary>
        private void SetMagen(int row, int col, int row2, int col2)
        {
            CellRange ret = this.flexPreview.GetMergedRange(row, col);
            CellRange cr = flexPreview.GetCellRange(row, col, row2, col2);
            cr.Style = ret.StyleNew;
            cr.Data = ret.Data;
            cr.UserData = ret.UserData;
            flexPreview.MergedRanges.Add(cr);
        }
        /// <summary>
        /// GridNum gives the row height of each of the four time-zone blocks and is read at indices
        /// 0 to 3. MenuIDList holds the menu IDs to show, and IDs of zero or less are skipped.
        /// </summary>
        public void PrSetExcel(string pGroupCode, int[] GridNum, List<int> MenuIDList, String GroupName)
        {
            int Gridrow = 0;
            int k = 0;

            // Row 5 is where the first time-zone block starts; rows 1 to 3 carry the group name
            // and menu headers.
            Gridrow = 5;
            ExcelName = "献立展開.xlsx";
            SheetName = "献立展開";

            C1XLBook xlBook = new C1XLBook();

            string ExFile = PathService.DataRoot() + "template90\\template_" + ExcelName;
            string WorkFile = PathService.Temp() + "work\\" + ExcelName;
            // The template is read twice: the C1XLBook supplies cell styles and pictures, while
            // LoadExcel puts the values and merged ranges into the grid.
            xlBook.Load(ExFile);
            this.flexPreview.AllowMerging = AllowMergingEnum.Custom;

            //================印刷テンプレートファイル================
            C1.Win.C1FlexGrid.Extensions.LoadExcel(flexPreview, ExFile, SheetName, FileFlags.IncludeMergedRanges);

            C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

            // Each template picture becomes a scaled cell image at its anchor cell.
            foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
            {
                flexPreview.GetCellStyle(flexPreview.Rows.Fixed + pic.Row, flexPreview.Cols.Fixed + pic.Column).ImageAlign = ImageAlignEnum.Scale;
                flexPreview.SetCellImage(flexPreview.Rows.Fixed + pic.Row, flexPreview.Cols.Fixed + pic.Column, pic.Image);
            }
            // Grows the grid so that every row up to GridMax gets its template style copied below,
            // including rows the template leaves empty.
            flexPreview.Rows.Count = GridMax;
            for (int row = flexPreview.Rows.Fixed; row < flexPreview.Rows.Count; ++row)
            {
                for (int col = flexPreview.Cols.Fixed; col < flexPreview.Cols.Count; ++col)
                {
                    XLCell xlcell = sheet.GetCell(row - flexPreview.Rows.Fixed, col - flexPreview.Cols.Fixed);
                    if (xlcell != null)
                        flexPreview.SetUserData(row, col, xlcell.Style);
                }
            }
            // *****************************************************************
            this.flexPreview.SetData(1, 5, GroupName);

            // Blocks follow one another from row 5. Each block after the first has its first row
            // restyled from template row 5, and every row in a block is labelled with its
            // time-zone name. With GridNum {3,2,4,1} the blocks take rows 5-7, 8-9, 10-13 and 14.
            for (int i1 = 0; i1 < 4; i1++)
            {
                if (i1 > 0)
                {
                    CelCopy(sheet, 5, 1, 5, 36, Gridrow, 1);
                }
                for (int j1 = 0; j1 < GridNum[i1]; j1++)
                {
                    this.flexPreview.SetData(Gridrow, 1, NMService.isTimeZone[i1].TimeName);
                    Gridrow++;
                }
            }

            int datacol = 0;
            // datacol advances only when a dataset comes back, so skipped or missing menus leave
            // no empty column band. Each menu takes five columns from datacol*5+2; the seventh
            // menu (datacol 6) uses columns 32 to 36, the last column the template copies cover.
            for (int i1 = 0; i1 < MenuIDList.Count; i1++)
            {
                if (MenuIDList[i1] > 0)
                {
                    Gridrow = 5;
                    OneDayMenuData JoData;
                    //取得処理
                    DataSet ds = FoodMenuPlannerDayService.CreateWeekMenuTable(pGroupCode, MenuIDList[i1], out JoData);
                    if (ds != null)
                    {
                        //1行目
                        this.flexPreview.SetData(2, datacol * 5 + 2, JoData.MenuName);
                        this.flexPreview.SetData(3, datacol * 5 + 2, JoData.MenuDate.ToString("M月d日"));
                        this.flexPreview.SetData(3, datacol * 5 + 4, JoData.FoodKind.FoodKindName);

                        //献立品目を取得
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            // Tables 1 to 4 hold the dishes of the four time zones, and table j1
                            // fills block j1-1. Item columns 12, 13, 14 and 17 of each row go to
                            // the menu's columns +0, +1, +3 and +4.
                            for (int j1 = 1; j1 < 5; j1++)
                            {
                                for (int k1 = 0; k1 < ds.Tables[j1].Rows.Count; k1++)
                                {
                                    this.flexPreview.SetData(Gridrow, datacol * 5 + 2, ds.Tables[j1].Rows[k1].ItemArray[12]);
                                    this.flexPreview.SetData(Gridrow, datacol * 5 + 3, ds.Tables[j1].Rows[k1].ItemArray[13]);
                                    this.flexPreview.SetData(Gridrow, datacol * 5 + 5, ds.Tables[j1].Rows[k1].ItemArray[14]);
                                    this.flexPreview.SetData(Gridrow, datacol * 5 + 6, ds.Tables[j1].Rows[k1].ItemArray[17]);
                                    Gridrow++;
                                }
                                // Gridrow is rebuilt as 5 plus the heights of blocks 0 to j1-1, so
                                // the next table starts at its own block whatever this table's
                                // length. With GridNum {3,2,4,1}, it is 8 after table 1 and 10
                                // after table 2.
                                Gridrow = 5;
                                for (k = 0; k < j1; k++)
                                {
                                    Gridrow += GridNum[k];
                                }
                            }
                        }

                        datacol++;
                    }
                }
            }

            // Copies the footer style from template row 3001 onto the first row after the last
            // block, at 5 plus the sum of GridNum.
            Gridrow = 5;
            for (k = 0; k < 4; k++)
            {
                Gridrow += GridNum[k];
            }
            // With GridNum {3,2,4,1}, the footer lands on row 15.
            CelCopy(sheet, 3001, 1, 3001, 36, Gridrow, 1);
            // Sets a white background on columns 1 to 36 from row 0 to one row past the footer;
            // styled cells each get their own copied style through SetColor.
            SetColor(System.Drawing.Color.FromArgb(255, 255, 255), 0, 1, Gridrow + 1, 36);

            // Cuts the grid off at the footer row, e.g. 16 rows when the footer is row 15,
            // dropping the rest of the GridMax rows.
            flexPreview.Rows.Count = Gridrow + 1;
        }

        /// <summary>
        /// 印刷ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // With option BE1 off, this only adds an informational message; printing goes ahead
            // after it, whatever way the dialog is closed.
            if (!OptionService.blOption[Convert.ToInt32(OptionType.BE1)])
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.MsgOK);
            Extention.ExPrint(flexPreview, SheetName);
        }

        /// <summary>
        /// EXCEL出力ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // As with printing, the message does not stop the export.
            if (!OptionService.blOption[Convert.ToInt32(OptionType.BE1)])
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.MsgOK);

            SaveFileDialog Fs = new SaveFileDialog();
            Fs.Title = "保存先のファイルを選択してください";
            Fs.FileName = SheetName + ".xls";
            Fs.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            Fs.Filter = "EXCELファイル(*.xls)|*.xls|すべてのファイル(*.*)|*.*";
            Fs.FilterIndex = 1;
            Fs.RestoreDirectory = true;
            Fs.OverwritePrompt = true;
            Fs.CheckPathExists = true;
            Fs.ShowHelp = false;

            // Nothing is written unless the user confirms a file, and the dialog asks before an
            // existing file is overwritten.
            if (Fs.ShowDialog() == DialogResult.OK)
            {
                Extention.ExSaveExcel(flexPreview, Fs.FileName, SheetName);
            }
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Index constants 0 to 11, one per named tool-strip entry, including two separators.
        /// </summary>
        private class DefaultToolStripEnum
        {
            public const int Print = 0;
            public const int Zoom = 1;
            public const int Separator1 = 2;
            public const int OnePage = 3;
            public const int TwoPage = 4;
            public const int ThreePage = 5;
            public const int FourPage = 6;
            public const int SixPage = 7;
            public const int Separator2 = 8;
            public const int Close = 9;
            public const int PageNo = 10;
            public const int PageLabel = 11;
        }
    }
}
