// File: NutritionAllergyInf/Forms/AllergyProdactPrint.cs
namespace NutritionAllergyInf.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    using C1.C1Excel;
    using C1.Win.C1FlexGrid;
    using C1.Win.C1FlexGrid.Util;

    using NutritionService;
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using NutritionService.Classes;
    using NutritionService.Enums;
    using NutritionService.Forms;

    /// <summary>
    /// アレルギー食印刷画面
    /// </summary>
    public partial class AllergyProdactPrint : Form
    {
        /// <summary>変更決定</summary>
        public const int pc_OK = 1;

        /// <summary>変更失敗</summary>
        public const int pc_NG = -1;

        /// <summary>変更取消</summary>
        public const int pc_CANCEL = 0;

        /// <summary>印刷ドキュメント</summary>
        private static PrintDocument PrintDoc;

        /// <summary>印刷プレビューダイアログ</summary>
        private static PrintPreviewDialog PrintDlg;

        /// <summary>エクセル出力フラグ</summary>
        private bool excelOut;

        /// <summary>横向き印刷</summary>
        private bool prYoko;

        /// <summary>グループID</summary>
        private string GroupCode = NMService.isGroupId;

        /// <summary>Excel名</summary>
        private string execlName = string.Empty;

        /// <summary>Excelシート名</summary>
        private string sheetName = string.Empty;

        /// <summary>印刷サイズ</summary>
        private string prSize = "A4";

        /// <summary>印刷ヘッダ</summary>
        private string prHeader = string.Empty;

        /// <summary>アレルギーマスタ取得データ</summary>
        private List<AllergyMasterData> allergyMaster = new List<AllergyMasterData>();

        /// <summary>アレルギー表示名称</summary>
        private string AllergyName = string.Empty;

        /// <summary>献立単位献立とアレルギー取得データ</summary>
        private List<OneItemMenuAllergy> itemMenu = new List<OneItemMenuAllergy>();

        /// <summary>食事単位献立とアレルギー取得データ</summary>
        private List<OneMealMenuAllergy> mealMenu = new List<OneMealMenuAllergy>();

        /// <summary>1日単位献立とアレルギー取得データ</summary>
        private List<OneDayMenuAllergy> dayMenu = new List<OneDayMenuAllergy>();

        /// <summary>献立と栄養素の計算取得データ</summary>
        private List<OneItemWeekMenu> itemWeekMenu = new List<OneItemWeekMenu>();

        /// <summary>献立と栄養素の計算取得データ</summary>
        private List<OneMealWeekMenu> mealWeekMenu = new List<OneMealWeekMenu>();

        /// <summary>献立と栄養素の計算取得データ</summary>
        private List<OneDayWeekMenu> dayWeekMenu = new List<OneDayWeekMenu>();

        /// <summary>アレルギー表記をするか判定フラグ</summary>
        private bool allergyChk1 = true;

        /// <summary>アレルギー表記をするか判定フラグ</summary>
        private bool allergyChk2 = true;

        /// <summary>アレルギー表記をするか判定フラグ</summary>
        private bool allergyChk3 = true;

        /// <summary>アレルギー表記をするか判定フラグ</summary>
        private bool allergyChk4 = true;

        /// <summary>文化圏</summary>
        private System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ja-JP", true);

        /// <summary>リストに追加する各Entity</summary>
        private List<int> listMenuID = new List<int>();

        /// <summary>マスターの何行目から「●」を出力させるか</summary>
        private int MasterDsp = 0;

        /// <summary>マスターの何行目から「●」を出力させるか</summary>
        private int MasterDsp2 = 0;

        /// <summary>
        /// Initializes a new instance of the AllergyProdactPrint class
        /// </summary>
        public AllergyProdactPrint()
        {
            // Creates the designer controls and wires their handlers, including Load (grid setup
            // and preview dialog trimming) and the Print, Preview, Save and Close buttons; none of
            // the layout methods can run before this, since they all write into flexPreview.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets Titleを設定
        /// </summary>
        public string TitleName
        {
            // Setter only: it changes the form caption and nothing else, so there is no way to
            // read the title back through this property.
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets Excel名を設定します
        /// </summary>
        public string ExcelName
        {
            // Holds the workbook name that each layout method joins into the template path as
            // template90\template_ plus this value; every layout method assigns it itself before
            // loading, so a value set by a caller is overwritten.
            get
            {
                return this.execlName;
            }

            set
            {
                this.execlName = value;
            }
        }

        /// <summary>
        /// Gets or sets Excelシート名を設定します
        /// </summary>
        public string SheetName
        {
            // Names the template sheet loaded into the grid; btnSave_Click also offers it, with
            // .xlsx appended, as the default file name, and printing and preview pass it as the
            // document title.
            get
            {
                return this.sheetName;
            }

            set
            {
                this.sheetName = value;
            }
        }

        /// <summary>
        /// Gets or sets エクセル出力フラグ
        /// </summary>
        public bool ExcelOut
        {
            // When true, btnSave_Click still shows the save dialog but writes nothing; when false,
            // a confirmed dialog writes the grid to the chosen file.
            get
            {
                return this.excelOut;
            }

            set
            {
                this.excelOut = value;
            }
        }

        /// <summary>
        /// Gets or sets 横向き印刷
        /// </summary>
        public bool PrYoko
        {
            // Passed as the landscape flag to Extention.ExPrint by btnPrint_Click; the three
            // PrExcel methods set it to true, the PrMenu family leaves it as it was.
            get
            {
                return this.prYoko;
            }

            set
            {
                this.prYoko = value;
            }
        }

        /// <summary>
        /// Gets or sets 印刷サイズ
        /// </summary>
        public string PrSize
        {
            // Paper size name handed to Extention.ExPrint; it starts as A4 and no method in this
            // class changes it.
            get
            {
                return this.prSize;
            }

            set
            {
                this.prSize = value;
            }
        }

        /// <summary>
        /// Gets or sets 印刷ヘッダ
        /// </summary>
        public string PrHeader
        {
            // Header text passed to Extention.ExPrint; only the three PrExcel methods fill it,
            // with the layout kind followed by the year and month they received.
            get
            {
                return this.prHeader;
            }

            set
            {
                this.prHeader = value;
            }
        }

        /// <summary>
        /// Gets or sets 献立１日単位取得データ
        /// </summary>
        public List<OneDayWeekMenu> DayWeekMenu00
        {
            // Stored for callers only: PrExcelDayAllergy takes its day list as a parameter and
            // does not read this property.
            get
            {
                return this.dayWeekMenu;
            }

            set
            {
                this.dayWeekMenu = value;
            }
        }

        /// <summary>
        /// Gets or sets 献立単位取得データ
        /// </summary>
        public List<OneItemWeekMenu> ItemWeekMenu
        {
            // Stored for callers only; PrExcelItemAllergy works on the list passed to it rather
            // than on this one.
            get
            {
                return this.itemWeekMenu;
            }

            set
            {
                this.itemWeekMenu = value;
            }
        }

        /// <summary>
        /// Gets or sets 食事単位取得データ
        /// </summary>
        public List<OneMealWeekMenu> MealWeekMenu
        {
            // Stored for callers only; PrExcelMealAllergy works on the list passed to it rather
            // than on this one.
            get
            {
                return this.mealWeekMenu;
            }

            set
            {
                this.mealWeekMenu = value;
            }
        }

        /// <summary>
        /// Gets or sets アレルギーマスタ取得データ
        /// </summary>
        public List<AllergyMasterData> AllergyMaster
        {
            // Returns the live list, so SetAllergyMst's removals and additions and any caller
            // edits are seen by later GetAllergyNo lookups and header loops.
            get
            {
                return this.allergyMaster;
            }

            set
            {
                // Each incoming entry is kept only if the check flag for its AllergyKbn (1 to 4)
                // is on; entries with any other kind value are kept as well. Entries are appended
                // to the current list, so assigning twice accumulates both sets, and the
                // AllergyChk flags must be set before this property because changing them later
                // does not filter again.
                foreach (AllergyMasterData allergy in value)
                {
                    // Kind 1 entries are dropped while AllergyChk1 is false; the next three
                    // branches apply the same rule to kinds 2, 3 and 4 with their own flags.
                    if (allergy.AllergyKbn == 1 && this.AllergyChk1 == false)
                    {
                        continue;
                    }
                    else if (allergy.AllergyKbn == 2 && this.AllergyChk2 == false)
                    {
                        continue;
                    }
                    else if (allergy.AllergyKbn == 3 && this.AllergyChk3 == false)
                    {
                        continue;
                    }
                    else if (allergy.AllergyKbn == 4 && this.AllergyChk4 == false)
                    {
                        continue;
                    }
                    else
                    {
                        // Only entries that passed every flag test reach this point, and they keep
                        // the order in which the caller supplied them.
                        this.allergyMaster.Add(allergy);
                    }
                }

                // アレルギー表示名称の取得
                this.AllergyName = string.Empty;
                // The name text and the two positions are rebuilt from the whole list, not only
                // from the entries just added, with the same steps as SetAllergyName.
                int index = 0;
                foreach (AllergyMasterData master in this.allergyMaster)
                {
                    // MasterDsp takes the 1-based position of the first kind-2 entry and keeps it
                    // once nonzero, even across later assignments; for kinds [1, 1, 2, 3] it
                    // becomes 3.
                    if (master.AllergyKbn == 2 && this.MasterDsp == 0)
                    {
                        this.MasterDsp = index + 1;
                    }

                    // MasterDsp2 takes the 1-based position of the first entry with kind above 2;
                    // for kinds [1, 1, 2, 3] it becomes 4, and with no such entry it stays 0.
                    if (master.AllergyKbn > 2 && this.MasterDsp2 == 0)
                    {
                        this.MasterDsp2 = index + 1;
                    }

                    // Names are joined with the ideographic comma 、 without a leading separator:
                    // three entries A, B, C give A、B、C, and an empty list leaves the text empty.
                    if (this.AllergyName != string.Empty)
                    {
                        this.AllergyName = this.AllergyName + "、" + master.AllergyName;
                    }
                    else
                    {
                        this.AllergyName += master.AllergyName;
                    }

                    // The index counts every entry, matching or not, so both stored values are
                    // positions in the full list.
                    index++;
                }
            }
        }

        /// <summary>
        /// Gets or sets 献立単位献立とアレルギー取得データ
        /// </summary>
        public List<OneItemMenuAllergy> ItemMenu
        {
            get
            {
                return this.itemMenu;
            }

            set
            {
                this.itemMenu = value;
            }
        }

        /// <summary>
        /// Gets or sets 食事単位献立とアレルギー取得データ
        /// </summary>
        public List<OneMealMenuAllergy> MealMenu
        {
            get
            {
                return this.mealMenu;
            }

            set
            {
                this.mealMenu = value;
            }
        }

        /// <summary>
        /// Gets or sets 1日単位献立とアレルギー取得データ
        /// </summary>
        public List<OneDayMenuAllergy> DayMenu
        {
            get
            {
                return this.dayMenu;
            }

            set
            {
                this.dayMenu = value;
            }
        }

        /// <summary>
        ///リストに追加する各Entity
        /// </summary>
        public List<int> ListMenuID
        {
            // The menu IDs to fetch and print; Pf_Total refuses to run on an empty list, and the
            // PrMenu layouts use its Count modulo 7 as the number of days in the last band of the
            // table.
            get
            {
                return this.listMenuID;
            }

            // The list is stored by reference, so later changes by the caller to the same list
            // object are seen here.
            set
            {
                this.listMenuID = value;
                // A null assignment is replaced by an empty list, so the Count checks in Pf_Total
                // and PrMenu never meet null.
                if (this.listMenuID == null)
                {
                    this.listMenuID = new List<int>();
                }
            }
        }

        /// <summary>
        /// Gets or sets アレルギー表記をするか判定フラグ
        /// </summary>
        public bool AllergyChk1
        {
            // Flag for kind 1 (marked ◎ in the legend); it filters the AllergyMaster setter and
            // gates the marks in PrMenu, the header and ● columns in PrMenuNutrition and the food
            // names in PrMenuSimple.
            get
            {
                return this.allergyChk1;
            }

            set
            {
                this.allergyChk1 = value;
            }
        }

        /// <summary>
        /// Gets or sets アレルギー表記をするか判定フラグ
        /// </summary>
        public bool AllergyChk2
        {
            // Flag for kind 2 (marked ○); read in the same places as AllergyChk1, each time at the
            // moment the filtering or layout runs.
            get
            {
                return this.allergyChk2;
            }

            set
            {
                this.allergyChk2 = value;
            }
        }

        /// <summary>
        /// Gets or sets アレルギー表記をするか判定フラグ
        /// </summary>
        public bool AllergyChk3
        {
            // Flag for kind 3 (marked △); read in the same places as AllergyChk1.
            get
            {
                return this.allergyChk3;
            }

            set
            {
                this.allergyChk3 = value;
            }
        }

        /// <summary>
        /// Gets or sets アレルギー表記をするか判定フラグ
        /// </summary>
        public bool AllergyChk4
        {
            // Flag for kind 4, the individual foods (marked □); besides the places listed for
            // AllergyChk1, it decides whether the Get_ methods relabel menu rows as kind 4.
            get
            {
                return this.allergyChk4;
            }

            set
            {
                this.allergyChk4 = value;
            }
        }

        /// <summary>
        /// アレルギー表記名称の取得
        /// </summary>
        private void SetAllergyName()
        {
            // アレルギー表示名称の取得
            this.AllergyName = string.Empty;
            // Called after SetAllergyMst has replaced the kind-4 entries, so the footer name list
            // includes the individual foods of the fetched menus.
            int index = 0;
            foreach (AllergyMasterData master in this.allergyMaster)
            {
                // Because both positions are only set while still zero, positions found by an
                // earlier call or by the AllergyMaster setter are kept even if entries were
                // removed since.
                if (master.AllergyKbn == 2 && this.MasterDsp == 0)
                {
                    this.MasterDsp = index + 1;
                }

                if (master.AllergyKbn > 2 && this.MasterDsp2 == 0)
                {
                    this.MasterDsp2 = index + 1;
                }

                // Same joining rule as in the setter: first name alone, each later one prefixed
                // with 、.
                if (this.AllergyName != string.Empty)
                {
                    this.AllergyName = this.AllergyName + "、" + master.AllergyName;
                }
                else
                {
                    this.AllergyName += master.AllergyName;
                }

                // Counts every entry so the positions are 1-based list positions.
                index++;
            }
        }

        /// <summary>
        /// 印刷プレビュー画面のロード処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void AllergyProdactPrint_Load(object sender, EventArgs e)
        {
            // フレックスの初期化
            flexPreview.AllowEditing = false;
            // No focus rectangle and no selection highlight, so the grid reads as a static printed
            // page rather than an editable table.
            flexPreview.FocusRect = FocusRectEnum.None;
            flexPreview.HighLight = HighLightEnum.Never;
            // With no fixed rows or columns, the Rows.Fixed and Cols.Fixed offsets subtracted in
            // the template loops and in CelCopy are zero, and grid coordinates equal sheet
            // coordinates.
            flexPreview.Rows.Fixed = 0;
            flexPreview.Cols.Fixed = 0;
            // Grid-drawn borders are removed from normal and empty cells; the borders that appear
            // come only from the template styles drawn by flex_OwnerDrawCell.
            flexPreview.Styles.Normal.Border.Style = BorderStyleEnum.None;
            flexPreview.Styles.EmptyArea.Border.Style = BorderStyleEnum.None;
            // OwnerDraw makes the grid raise OwnerDrawCell for every cell, which is where the
            // template borders stored as user data get painted.
            flexPreview.DrawMode = DrawModeEnum.OwnerDraw;
            // Added on top of the designer's handler flexPreview_OwnerDrawCell_1, whose body is
            // empty; Load runs once per form instance, so this is attached once.
            flexPreview.OwnerDrawCell += flex_OwnerDrawCell;
            flexPreview.DrawMode = DrawModeEnum.OwnerDraw;

            // プレビュー画面を開いた時の、初期倍率とロケーション
            InitializePreview(flexPreview);
        }

        /// <summary>
        /// セルの描画をおこないます。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">OwnerDrawCellイベントデータを格納しているパラメータ</param>
        private static void flex_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // The sender is cast to C1FlexGrid, so this handler may only be attached to a grid of
            // that type.
            C1FlexGrid grid = (C1FlexGrid)sender;

            // Without a Graphics there is nothing to paint on; the event is returned unhandled so
            // the grid keeps its own drawing.
            if (e.Graphics == null)
            {
                return;
            }

            // 既定のセルを描画する
            e.DrawCell();

            // 罫線の情報を取得する
            XLStyle style = (XLStyle)grid.GetUserData(e.Row, e.Col);

            // Cells that were never given user data return null and get only the default drawing;
            // every SetUserData call in this class stores an XLStyle from the template book or
            // copies one, which is why the cast above holds.
            if (style != null)
            {
                // Each side whose template line style is anything but None becomes a one-pixel
                // black line on that cell edge; the template's thickness, colour and dash pattern
                // are not reproduced.
                if (style.BorderLeft != XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Left, e.Bounds.Bottom);
                }

                // The right edge uses Bounds.Right, so adjacent cells may both draw the shared
                // edge; the line simply overlaps.
                if (style.BorderRight != XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Right, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
                }

                // Top and bottom edges follow the same rule as the left and right sides above.
                if (style.BorderTop != XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
                }

                if (style.BorderBottom != XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
                }
            }

            // Marks the cell as painted so the grid does not draw it a second time over the added
            // lines.
            e.Handled = true;
        }

        /// <summary>
        /// プレビュー画面を開いた時の、初期倍率とロケーション
        /// </summary>
        /// <param name="flex">印刷するグリット</param>
        private static void InitializePreview(C1FlexGrid flex)
        {
            // The preview is sized from the primary screen's working area with a 16-pixel margin
            // on each side; a working area of 1920 by 1040 at the origin gives a 1888 by 1008
            // window at (16, 16).
            Rectangle WorkingArea = Screen.PrimaryScreen.WorkingArea;
            // The grid's print document and preview dialog are kept in static fields, so every
            // instance of this form shares whichever was assigned last.
            AllergyProdactPrint.PrintDoc = flex.PrintParameters.PrintDocument;
            AllergyProdactPrint.PrintDlg = flex.PrintParameters.PrintPreviewDialog;
            // Manual start position is required for the SetBounds placement to be kept when the
            // dialog is shown.
            AllergyProdactPrint.PrintDlg.StartPosition = FormStartPosition.Manual;
            AllergyProdactPrint.PrintDlg.SetBounds(WorkingArea.Left + 16, WorkingArea.Top + 16, WorkingArea.Width - 32, WorkingArea.Height - 32);
            // Finds the preview dialog's toolbar by the child control name toolStrip1; the cast
            // and every following setting depend on that control existing under that name.
            ToolStrip toolStrip = (ToolStrip)AllergyProdactPrint.PrintDlg.Controls["toolStrip1"];
            // A taller toolbar with 24-pixel icons and side padding makes the remaining buttons
            // larger.
            toolStrip.RenderMode = ToolStripRenderMode.Professional;
            toolStrip.Height = 50;
            toolStrip.ImageScalingSize = new Size(24, 24);
            toolStrip.Padding = new Padding(8, 0, 8, 0);

            // 不要なボタンを削除
            toolStrip.Items[DefaultToolStripEnum.Print].Visible = false;
            toolStrip.Items[DefaultToolStripEnum.Zoom].Visible = false;
            toolStrip.Items[DefaultToolStripEnum.Separator1].Visible = false;
            toolStrip.Items[DefaultToolStripEnum.OnePage].Visible = false;
            toolStrip.Items[DefaultToolStripEnum.TwoPage].Visible = false;
            toolStrip.Items[DefaultToolStripEnum.ThreePage].Visible = false;
            toolStrip.Items[DefaultToolStripEnum.FourPage].Visible = false;
            toolStrip.Items[DefaultToolStripEnum.SixPage].Visible = false;
            toolStrip.Items[DefaultToolStripEnum.Separator2].Visible = false;
            toolStrip.Items[DefaultToolStripEnum.Close].Visible = false;
            toolStrip.Items[DefaultToolStripEnum.PageNo].Visible = false;
            toolStrip.Items[DefaultToolStripEnum.PageLabel].Visible = false;

            ToolStripControlHost pageNoHost = (ToolStripControlHost)toolStrip.Items[DefaultToolStripEnum.PageNo];
        }

        /// <summary>
        /// Excel出力ボタンの処理
        /// </summary>
        /// <param name="sender">イベント発生源のコントロール</param>
        /// <param name="e">イベントデータを格納しているクラス</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // blOption is indexed by the Allergy option type; when that option is off the
            // informational message I3032 is shown, and the method then continues to the save
            // dialog.
            if (OptionService.blOption[Convert.ToInt32(OptionType.Allergy)] != true)
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Info);
            }

            // 保存先のファイル名の選択
            SaveFileDialog dialog = new SaveFileDialog();
            // The dialog title asks the user to choose a destination file.
            dialog.Title = "保存先のファイルを選択してください";

            // 現在のファイル名を保存先のファイル名の初期値に設定する
            dialog.FileName = this.SheetName + ".xlsx";
            // Starts in the user's Documents folder (SpecialFolder.Personal) and offers .xlsx
            // files first, with an all-files filter as second choice.
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dialog.Filter = "EXCELファイル(*.xlsx)|*.xlsx|すべてのファイル(*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            // Overwrite prompt and path check let the dialog itself handle existing files and
            // invalid folders before anything is written.
            dialog.OverwritePrompt = true;
            dialog.CheckPathExists = true;
            dialog.ShowHelp = false;
            // The grid is written only when the dialog returns OK and ExcelOut is false;
            // Extention.ExSaveExcel receives the grid as the last layout method left it, the
            // chosen file and SheetName.
            if (dialog.ShowDialog() == DialogResult.OK && this.ExcelOut == false)
            {
                Extention.ExSaveExcel(this.flexPreview, dialog.FileName, this.SheetName);
            }
        }

        /// <summary>
        /// グリッドセルの描画を行います。
        /// </summary>
        /// <param name="sender">イベント発生源のコントロール</param>
        /// <param name="e">イベントデータを格納しているクラス</param>
        private void flexPreview_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Paints the normal cell first, then adds a one-pixel blue vertical line on the left
            // edge of any cell in column 52.
            e.DrawCell();
            Pen pen = new Pen(Color.Blue, 1);

            // Only column 52 gets the extra line; every other column keeps the default drawing.
            if (e.Col == 52)
            {
                e.Graphics.DrawLine(pen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Left, e.Bounds.Bottom);
            }
        }

        /// <summary>
        /// 印刷ボタンがクリックされた際の処理
        /// </summary>
        /// <param name="sender">印刷ボタン</param>
        /// <param name="e">イベントデータを格納しているクラス</param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Same option check as the save button: the message is shown when the Allergy option
            // is off, and printing goes ahead either way.
            if (OptionService.blOption[Convert.ToInt32(OptionType.Allergy)] != true)
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Info);
            }

            // Sends the laid-out grid with PrSize, PrYoko, SheetName and PrHeader; the PrExcel
            // methods set landscape and a header, while the PrMenu family leaves these as they
            // were.
            Extention.ExPrint(this.flexPreview, this.PrSize, this.PrYoko, this.SheetName, this.PrHeader);
        }

        /// <summary>
        /// 閉じるボタンの処理
        /// </summary>
        /// <param name="sender">閉じるボタン</param>
        /// <param name="e">イベントデータを格納しているクラス</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Closing runs the designer Dispose, which releases the components container.
            this.Close();
        }

        /// <summary>
        /// 印刷プレビュー画面の印刷プレビューボタンの処理
        /// </summary>
        /// <param name="sender">印刷プレビュー画面のプレビューボタン</param>
        /// <param name="e">イベントデータを格納しているクラス</param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Same option check and message as the print and save buttons.
            if (OptionService.blOption[Convert.ToInt32(OptionType.Allergy)] != true)
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Info);
            }

            // PrintGrid uses the grid's own PrintParameters, whose preview dialog
            // InitializePreview trimmed and placed; FitToPage scales the whole grid onto the page,
            // SheetName is the document name, and both header and footer are empty.
            flexPreview.PrintGrid(this.SheetName, PrintGridFlags.FitToPage | PrintGridFlags.ShowPreviewDialog, string.Empty, string.Empty);
        }

        /// <summary>
        /// オーダー合計画面を開きます。
        /// </summary>
        /// <param name="rSearchType">検索タイプ</param>
        /// <param name="PrKbn">検索タイプ</param>
        /// <returns>true: 選択実施 false: 未実施</returns>
        public bool Pf_Total(SearchType rSearchType, int PrKbn)
        {
            // With no menu IDs nothing is fetched or laid out and false is returned; otherwise the
            // method returns true whatever Sf_GetMenuData reports.
            if (this.listMenuID.Count == 0)
            {
                return false;
            }

            // Switches the culture field's calendar to the Japanese era calendar; the date cells
            // in the layouts are formatted with the thread's current culture.
            this.culture.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();

            // Fetch and layout both run inside this call, so the grid is filled before the caller
            // shows the form.
            this.Sf_GetMenuData(rSearchType, PrKbn);

            return true;
        }

        /// <summary>
        /// オーダー合計のExcel出力を行います。
        /// </summary>
        /// <param name="rSearchType">検索タイプ</param>
        /// <param name="PrKbn">検索タイプ</param>
        /// <returns>処理実行結果</returns>
        private int Sf_GetMenuData(SearchType rSearchType, int PrKbn)
        {
            // The fetch step appends rows to DayMenu, MealMenu or ItemMenu and rebuilds the kind-4
            // entries of AllergyMaster; the layout step below then reads those lists.
            switch (rSearchType)
            {
                // One-day menus: rows go to DayMenu.
                case SearchType.OneDayMenu:

                    // 1日オーダー献立の情報を取得
                    this.Get_OneDayData(this.listMenuID);
                    break;

                // One-meal menus: rows go to MealMenu.
                case SearchType.OneMealMenu:

                    // 1食オーダー献立の情報を取得
                    this.Get_OneMealData(this.listMenuID);
                    break;

                // One-item menus: rows go to ItemMenu.
                case SearchType.OneItemMenu:

                    // 1品オーダー献立の情報を取得
                    this.Get_OneItemData(this.listMenuID);
                    break;

                // Unknown search types return pc_NG before any layout, so the grid keeps whatever
                // it showed before.
                default:
                    // 該当タイプなし
                    return pc_NG;
            }

            // 1 builds the allergy menu table (PrMenu), 2 the allergy food detail table
            // (PrMenuNutrition), 3 the simple food table (PrMenuSimple); any other value lays out
            // nothing yet still returns pc_OK.
            switch (PrKbn)
            {
                case 1:
                    this.PrMenu(rSearchType);
                    break;

                case 2:
                    this.PrMenuNutrition(rSearchType);
                    break;

                case 3:
                    this.PrMenuSimple(rSearchType);
                    break;
            }

            // Reached for every known search type, whether or not a layout ran.
            return pc_OK;
        }

        /// <summary>
        /// 1日オーダー献立の情報を取得
        /// </summary>
        /// <param name="oneDayMenuId">献立ID</param>
        /// <returns>取得実行結果</returns>
        private int Get_OneDayData(List<int> oneDayMenuId)
        {
            // Gathers every individual-allergy food across all menu IDs, duplicates included;
            // SetAllergyMst later sorts this list and keeps one entry per FoodID.
            List<KobetuAllergyData> TmpKobetuAllergy = new List<KobetuAllergyData>();

            foreach (int menuId in oneDayMenuId)
            {
                // 対象となる食品を取得データを取得
                List<KobetuAllergyData> KobetuAllergy = new List<KobetuAllergyData>();
                // Fetched once per menu ID with a leading argument of 1 here; Get_OneMealData
                // passes 2 and Get_OneItemData passes 3 to the same call.
                KobetuAllergy = KobetuAllergyDataManager.GetItemMenuAllergy(1, menuId);

                // 対象となるアレルギー食料の取得データを取得
                foreach (KobetuAllergyData ic in KobetuAllergy)
                {
                    // Copied one by one into the shared list so the per-menu list stays available
                    // for the relabelling test below.
                    TmpKobetuAllergy.Add(ic);
                }

                List<OneDayMenuAllergy> OneDayMenu = new List<OneDayMenuAllergy>();
                // The day rows are fetched for the form's group code and the current menu ID.
                OneDayMenu = OneDayMenuDataManager.GetAllergyItem(this.GroupCode, menuId);
                foreach (OneDayMenuAllergy menu in OneDayMenu)
                {
                    // A row whose food appears in this menu's own individual list is relabelled
                    // kind 4 when AllergyChk4 is on, replacing its original kind; the test uses
                    // the per-menu list, so a food that is individual for one menu keeps its kind
                    // in another.
                    if (this.allergyChk4 && KobetuAllergy.Count > 0 && this.GetFoodChk(KobetuAllergy, menu.FoodId))
                    {
                        menu.AllergyKbn = 4;
                    }

                    // Rows are appended, so a second fetch on the same form adds to the rows of
                    // the first.
                    this.DayMenu.Add(menu);
                }
            }

            // 個別アレルギー設定
            this.SetAllergyMst(TmpKobetuAllergy);

            // アレルギー表記名称の取得
            this.SetAllergyName();
            // Returns 1 on every path; the caller does not read the value.
            return 1;
        }

        /// <summary>
        /// アレルギー個別マスタを設定します
        /// </summary>
        /// <param name="TmpKobetuAllergy">献立個別食品取得データ</param>
        private void SetAllergyMst(List<KobetuAllergyData> TmpKobetuAllergy)
        {
            // 食品ＩＤでソートする
            TmpKobetuAllergy.Sort((mca1, mca2) => mca1.FoodID - mca2.FoodID);
            // Sorting by FoodID puts equal foods next to each other, so comparing with the
            // previous FoodID is enough to add each food once; the list passed in is sorted in
            // place.
            int previousFoodId = -1;

            // Every earlier kind-4 entry is removed first, walking backwards so RemoveAt does not
            // shift entries not yet visited; kinds 1 to 3 stay untouched.
            for (int i = this.allergyMaster.Count - 1; i >= 0; i--)
            {
                if (this.allergyMaster[i].AllergyKbn == 4)
                {
                    this.allergyMaster.RemoveAt(i);
                }
            }

            foreach (KobetuAllergyData allergy in TmpKobetuAllergy)
            {
                // Only the first entry of each FoodID run creates a master entry; foods [7, 7, 12]
                // give two entries.
                if (allergy.FoodID != previousFoodId)
                {
                    AllergyMasterData master = new AllergyMasterData();
                    // The FoodID text becomes the category, which GetAllergyNo later matches
                    // against menu.FoodId.ToString() for kind-4 rows in PrMenuNutrition.
                    master.AllergyCategory = allergy.FoodID.ToString();
                    master.AllergyKbn = 4;
                    master.AllergyName = allergy.FoodName;
                    // ShortName keeps at most four characters: a six-character food name keeps its
                    // first four, names of four or fewer stay whole; PrMenuNutrition writes this
                    // short form into its header row.
                    if (allergy.FoodName.Length > 4)
                    {
                        master.ShortName = allergy.FoodName.Substring(0, 4);
                    }
                    else
                    {
                        master.ShortName = allergy.FoodName;
                    }

                    // Appended at the end of the list, after the kinds 1 to 3 chosen earlier, so
                    // individual-food columns follow the standard allergen columns.
                    this.allergyMaster.Add(master);
                }

                // Updated on every entry so the run comparison always looks at the immediately
                // preceding FoodID.
                previousFoodId = allergy.FoodID;
            }
        }

        /// <summary>
        /// 個別アレルギー食品判定
        /// </summary>
        /// <param name="KobetuAllergy">個別アレルギー食品</param>
        /// <param name="FoodId">食品ID</param>
        /// <returns>アレルギー判定結果: true=アレルギー食、false=アレルギー食以外</returns>
        private bool GetFoodChk(List<KobetuAllergyData> KobetuAllergy, int FoodId)
        {
            // Linear scan that returns true at the first FoodID match; an empty list returns
            // false.
            foreach (KobetuAllergyData allergy in KobetuAllergy)
            {
                if (allergy.FoodID == FoodId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 1食オーダー献立の情報を取得
        /// </summary>
        /// <param name="listMealMenuMasterId">食事献立マスタID</param>
        /// <returns>true: 取得実行 false: 未実行</returns>
        private bool Get_OneMealData(List<int> listMealMenuMasterId)
        {
            // Same flow as Get_OneDayData, but for one-meal menus with rows going to MealMenu.
            List<KobetuAllergyData> TmpKobetuAllergy = new List<KobetuAllergyData>();

            foreach (int menuId in listMealMenuMasterId)
            {
                // 対象となる食品を取得データを取得
                List<KobetuAllergyData> KobetuAllergy = new List<KobetuAllergyData>();
                // Leading argument 2 for the one-meal fetch.
                KobetuAllergy = KobetuAllergyDataManager.GetItemMenuAllergy(2, menuId);

                // 対象となるアレルギー食料の取得データを取得
                foreach (KobetuAllergyData ic in KobetuAllergy)
                {
                    TmpKobetuAllergy.Add(ic);
                }

                // メニューとアレルギーデータを取得
                List<OneMealMenuAllergy> OneMealMenu = new List<OneMealMenuAllergy>();
                // Meal rows are fetched for the form's group code and the current menu ID.
                OneMealMenu = OneMealMenuDataManager.GetAllergyItem(this.GroupCode, menuId);
                foreach (OneMealMenuAllergy menu in OneMealMenu)
                {
                    // Same kind-4 relabelling as for days, tested against this menu's own
                    // individual list.
                    if (this.allergyChk4 && KobetuAllergy.Count > 0 && this.GetFoodChk(KobetuAllergy, menu.FoodId))
                    {
                        menu.AllergyKbn = 4;
                    }

                    // Appended, so rows accumulate across fetches on the same form.
                    this.MealMenu.Add(menu);
                }
            }

            // 個別アレルギー設定
            this.SetAllergyMst(TmpKobetuAllergy);

            // アレルギー表記名称の取得
            this.SetAllergyName();
            // Returns true on every path.
            return true;
        }

        /// <summary>
        /// 1品オーダー献立の情報を取得
        /// </summary>
        /// <param name="listItemMenuMasterId">献立マスタID</param>
        /// <returns>true: 取得実行 false: 未実行</returns>
        private bool Get_OneItemData(List<int> listItemMenuMasterId)
        {
            // Same flow for one-item menus, with rows going to ItemMenu.
            List<KobetuAllergyData> TmpKobetuAllergy = new List<KobetuAllergyData>();

            foreach (int menuId in listItemMenuMasterId)
            {
                // 対象となる食品を取得データを取得
                List<KobetuAllergyData> KobetuAllergy = new List<KobetuAllergyData>();
                // Leading argument 3 for the one-item fetch.
                KobetuAllergy = KobetuAllergyDataManager.GetItemMenuAllergy(3, menuId);

                // 対象となるアレルギー食料の取得データを取得
                foreach (KobetuAllergyData ic in KobetuAllergy)
                {
                    TmpKobetuAllergy.Add(ic);
                }

                List<OneItemMenuAllergy> OneItemMenu = new List<OneItemMenuAllergy>();
                // The one-item query takes only the menu ID, without the group code used by the
                // day and meal queries.
                OneItemMenu = OneItemMenuDataManager.GetAllergyItem(menuId);
                foreach (OneItemMenuAllergy menu in OneItemMenu)
                {
                    // Same kind-4 relabelling rule as the day and meal fetches.
                    if (this.allergyChk4 && KobetuAllergy.Count > 0 && this.GetFoodChk(KobetuAllergy, menu.FoodId))
                    {
                        menu.AllergyKbn = 4;
                    }

                    // Appended to ItemMenu for PrMenu, PrMenuNutrition or PrMenuSimple to read.
                    this.ItemMenu.Add(menu);
                }
            }

            // 個別アレルギー設定
            this.SetAllergyMst(TmpKobetuAllergy);

            // アレルギー表記名称の取得
            this.SetAllergyName();
            // Returns true on every path.
            return true;
        }

        /// <summary>
        /// セルのコピーをおこなう
        /// </summary>
        /// <param name="sheet">コピー元シート</param>
        /// <param name="row">コピー元開始行</param>
        /// <param name="col">コピー元開始列</param>
        /// <param name="row2">コピー元終了行</param>
        /// <param name="col2">コピー元終了列</param>
        /// <param name="rowto">グリッド開始行</param>
        /// <param name="colto">グリッド開始列</param>
        private void CelCopy(XLSheet sheet, int row, int col, int row2, int col2, int rowto, int colto)
        {
            // Copies styles only: each cell of the sheet rectangle rows row..row2 by columns
            // col..col2 has its XLStyle stored as user data at the same offset from (rowto,
            // colto), which flex_OwnerDrawCell then paints as borders; cell values are not copied.
            // A call with (sheet, 7, 100, 7, 105, r, 1) styles grid cells (r, 1) to (r, 6) like
            // sheet row 7, columns 100 to 105.
            int toRow = rowto;
            int toCol = colto;

            // Both source bounds are inclusive, so a single row or column is copied when start
            // equals end.
            for (int ie = row; ie <= row2; ie++)
            {
                // Each source row starts again at the first target column.
                toCol = colto;
                for (int ieb = col; ieb <= col2; ieb++)
                {
                    // Grid fixed counts are subtracted to turn the indices into sheet coordinates,
                    // the same conversion as the template load loops; with zero fixed rows and
                    // columns they are used as they are.
                    XLCell cell = sheet.GetCell(ie - this.flexPreview.Rows.Fixed, ieb - this.flexPreview.Cols.Fixed);
                    // Missing sheet cells are skipped and the target keeps whatever user data it
                    // had.
                    if (cell != null)
                    {
                        this.flexPreview.SetUserData(toRow, toCol, cell.Style);
                    }

                    toCol++;
                }

                toRow++;
            }
        }

        /// <summary>
        /// アレルギー献立表を作成します。
        /// </summary>
        /// <param name="rSearchType">検索タイプ</param>
        public void PrMenu(SearchType rSearchType)
        {
            // rowIndex is the grid row being written and column the first of the four grid columns
            // of the current day block (2, 6, 10, ... 26); maxRow tracks the lowest row used so
            // far and startRow the row above the current band's headings.
            int rowIndex = 0;
            int column = 0;
            // One mark per allergy kind; they are reset when a new ingredient row starts and
            // concatenated into one cell.
            string mark1 = string.Empty;
            string mark2 = string.Empty;
            string mark3 = string.Empty;
            string mark4 = string.Empty;
            // maxRow, startRow and timeRow are positions in the grid; timeRow records where
            // time-zone headings begin and anchors the frame copies at the end.
            int maxRow = 0;
            int startRow = 0;
            int timeRow = 0;
            // The prev values detect changes between consecutive records, so the lists must arrive
            // grouped by menu, then time zone, then item, then food for rows to land in the right
            // places.
            int prevMenuId = -1;
            int prevFoodId = -1;
            double prevQuantity = -1;
            string prevItemName = string.Empty;
            int prevTimeZone = -1;
            // Per time zone 1 to 4: first the most rows any day needs for that zone, later the
            // running total used as each zone's offset below the headings.
            int[] timeZoneRows = new int[4];
            for (int i = 0; i < 4; i++)
            {
                timeZoneRows[i] = 0;
            }

            // rowCount counts rows of the current group during the first pass over the data.
            int rowCount = 0;
            // The same workbook is used for every search type; only the sheet differs.
            this.ExcelName = "アレルギー.xlsx";
            switch (rSearchType)
            {
                // Sheet chosen per search type; an unknown type leaves the previous SheetName, and
                // the loads below then use that.
                case SearchType.OneDayMenu:
                    this.SheetName = "アレルギー献立表一日";
                    break;
                case SearchType.OneMealMenu:
                    this.SheetName = "アレルギー献立表一食";
                    break;
                case SearchType.OneItemMenu:
                    this.SheetName = "アレルギー献立表一品";
                    break;
            }

            // The workbook gives the styles and pictures, while LoadExcel loads values and merged
            // ranges straight into the grid from the same file.
            C1.C1Excel.C1XLBook book = new C1.C1Excel.C1XLBook();
            // The template path is the data root plus template90\template_ followed by ExcelName.
            string templatePath = PathService.DataRoot() + "template90\\" + "template_" + this.ExcelName;
            book.Load(templatePath);
            // Custom merging means only ranges in MergedRanges are merged, which LoadMergedRanges
            // and the later SetMagen calls supply.
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.flexPreview.LoadExcel(templatePath, this.SheetName, C1.Win.C1FlexGrid.FileFlags.SaveMergedRanges | C1.Win.C1FlexGrid.FileFlags.LoadMergedRanges);
            // Looked up by the same name passed to LoadExcel, so the styles match the loaded
            // values.
            XLSheet sheet = book.Sheets[this.SheetName];
            // Each picture in the sheet is placed as a scaled image in the cell at its anchor row
            // and column.
            foreach (XLPictureShape picture in sheet.Shapes)
            {
                this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column).ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column, picture.Image);
            }

            // Excelテンプレートのセルと罫線の情報を取得する
            for (int nRow = this.flexPreview.Rows.Fixed; nRow < this.flexPreview.Rows.Count; nRow++)
            {
                // Every template cell's style is stored as user data so the preview shows the
                // template borders; the sheet columns from 100 on serve as the source ranges that
                // CelCopy copies later.
                for (int nCol = this.flexPreview.Cols.Fixed; nCol < this.flexPreview.Cols.Count; nCol++)
                {
                    // Sheet indices are grid indices minus the fixed counts; missing cells leave
                    // no user data.
                    XLCell cell = sheet.GetCell(nRow - this.flexPreview.Rows.Fixed, nCol - this.flexPreview.Cols.Fixed);
                    if (cell != null)
                    {
                        this.flexPreview.SetUserData(nRow, nCol, cell.Style);
                    }
                }
            }

            // dayCount is the number of days in the last band, derived from the menu ID count in
            // each case below.
            int dayCount;
            switch (rSearchType)
            {
                case SearchType.OneDayMenu:
                    {
                        // 最初に、時間帯ごとの最大行数を取得
                        rowCount = 0;
                        // First pass: for each day and time zone the rows needed are one per
                        // record plus one more at each item-name change, and the maximum over all
                        // days is kept per zone; two items with 2 and 3 records count 2+1+3+1 = 7.
                        // Every record counts, even those the second pass merges into one row.
                        foreach (OneDayMenuAllergy menu in this.DayMenu)
                        {
                            // A new menu or a new zone ends the current group.
                            if (prevMenuId != menu.OneDayMenuMasterID || prevTimeZone != menu.TimeZoonId)
                            {
                                // The very first group has prevTimeZone -1 and is skipped, since
                                // there is nothing to store yet.
                                if (prevTimeZone > 0)
                                {
                                    if (timeZoneRows[prevTimeZone - 1] < rowCount)
                                    {
                                        timeZoneRows[prevTimeZone - 1] = rowCount;
                                    }

                                    // Counting restarts for the next group.
                                    rowCount = 0;
                                }
                            }

                            prevMenuId = menu.OneDayMenuMasterID;
                            prevTimeZone = menu.TimeZoonId;
                            rowCount++;
                            // An item-name change needs an extra row for the item heading.
                            if (prevItemName != menu.ItemMenuName)
                            {
                                rowCount++;
                            }

                            prevItemName = menu.ItemMenuName;
                        }

                        // The last group never meets a change inside the loop, so its count is
                        // stored here.
                        if (prevTimeZone > 0)
                        {
                            if (timeZoneRows[prevTimeZone - 1] < rowCount)
                            {
                                timeZoneRows[prevTimeZone - 1] = rowCount;
                            }

                            rowCount = 0;
                        }

                        // 時間帯の開始位置を累計する
                        for (int nRow = 1; nRow < 4; nRow++)
                        {
                            // Running total: zone maxima 6, 5, 7, 3 become 6, 11, 18, 21, so zone
                            // n begins timeZoneRows[n-2] rows below the first zone.
                            timeZoneRows[nRow] = timeZoneRows[nRow - 1] + timeZoneRows[nRow];
                        }

                        // All trackers are reset before the second pass, which writes the cells.
                        prevMenuId = -1;
                        prevFoodId = -1;
                        prevQuantity = -1;
                        prevItemName = string.Empty;
                        prevTimeZone = -1;
                        // The first day block begins at grid column 2; column 1 holds the row
                        // headings and zone names.
                        column = 2;
                        rowIndex = 0;
                        foreach (OneDayMenuAllergy menu in this.DayMenu)
                        {
                            // A new menu (one day) opens a new four-column block.
                            if (prevMenuId != menu.OneDayMenuMasterID)
                            {
                                // rowIndex above zero means a previous day has been written.
                                if (rowIndex > 0)
                                {
                                    // Moves right by one block: 2, 6, 10, up to 26.
                                    column += 4; // 2、6、10、14...
                                    // maxRow keeps the deepest row reached by any day, so the next
                                    // band starts below all of them.
                                    if (maxRow < rowIndex)
                                    {
                                        maxRow = rowIndex;
                                    }

                                    // Beyond column 26 the seven blocks of a band are full and a
                                    // new band starts below maxRow; with 10 days, days 8 to 10 go
                                    // into the second band.
                                    if (column > 26)
                                    {
                                        // 食種の列をセット
                                        this.CelCopy(sheet, 1, 100, 4, 106, maxRow + 1, 1);

                                        // 食種の項目を初期化する
                                        for (int nCol = 2; nCol <= 26; nCol += 4)
                                        {
                                            // Clears the kind, date and menu-name cells and the
                                            // two column headings for each of the seven blocks of
                                            // the new band.
                                            this.flexPreview.SetData(maxRow + 1, nCol, string.Empty);
                                            this.flexPreview.SetData(maxRow + 2, nCol, string.Empty);
                                            this.flexPreview.SetData(maxRow + 3, nCol, string.Empty);
                                            this.flexPreview.SetData(maxRow + 4, nCol + 1, string.Empty);
                                            this.flexPreview.SetData(maxRow + 4, nCol + 3, string.Empty);
                                        }

                                        // The new band starts again at the first block.
                                        column = 2;

                                        // 足りない行の罫線を引く
                                        if (rowIndex != maxRow)
                                        {
                                            // Rows below a shorter previous day, down to maxRow,
                                            // get the row-7 style from column 1 so the band's
                                            // frame reaches the same bottom.
                                            for (int nRow = rowIndex; nRow < maxRow; nRow++)
                                            {
                                                this.CelCopy(sheet, 7, 100, 7, 105, nRow, 1);
                                            }
                                        }

                                        // The new band's headings start right below the deepest
                                        // row so far.
                                        rowIndex = maxRow;
                                        startRow = maxRow;

                                        // コメント行をセット
                                        this.CelCopy(sheet, 5, 100, 5, 105, rowIndex + 5, 1);

                                        // 見出しの項目をセットする
                                        this.flexPreview.SetData(rowIndex + 1, 1, "食種");
                                        // Row headings for the new band: date, menu name and meal,
                                        // below the kind heading in column 1.
                                        this.flexPreview.SetData(rowIndex + 2, 1, "日付");
                                        this.flexPreview.SetData(rowIndex + 3, 1, "献立名");
                                        this.flexPreview.SetData(rowIndex + 4, 1, "食事");
                                        // The first zone label goes in column 1 just below the
                                        // headings; only zone 1 records timeRow here.
                                        switch (menu.TimeZoonId)
                                        {
                                            case 1:
                                                // isTimeZone is indexed by zone number minus one.
                                                this.flexPreview.SetData(rowIndex + 5, 1, NMService.isTimeZone[0].TimeName);
                                                timeRow = rowIndex + 5;
                                                break;

                                            case 2:
                                                this.flexPreview.SetData(rowIndex + 5, 1, NMService.isTimeZone[1].TimeName);
                                                break;

                                            case 3:
                                                this.flexPreview.SetData(rowIndex + 5, 1, NMService.isTimeZone[2].TimeName);
                                                break;

                                            case 4:
                                                this.flexPreview.SetData(rowIndex + 5, 1, NMService.isTimeZone[3].TimeName);
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // 通常時は、食種の列を開始行に取る
                                        rowIndex = startRow;
                                    }
                                }
                                else
                                {
                                    // なければ一番上の食種の列を開始行に取る
                                    startRow = rowIndex;
                                }

                                // Moves to the band's first heading row for this block.
                                rowIndex++;

                                // Blocks other than the first in a band copy the heading styles
                                // (sheet rows 1 to 4, columns 101 to 106) into their own columns;
                                // the first block already has its styles from the template load or
                                // the band copy.
                                if (column > 2)
                                {
                                    this.CelCopy(sheet, 1, 101, 4, 106, rowIndex, column);
                                }

                                // 食種
                                this.SetMagen(flexPreview, rowIndex, column, rowIndex, column + 3);
                                // Each heading value is written after SetMagen joins its row
                                // across the block's four columns.
                                this.flexPreview.SetData(rowIndex, column, menu.KindName);

                                // 次の行を日付へ
                                rowIndex++;
                                this.SetMagen(flexPreview, rowIndex, column, rowIndex, column + 3);
                                // Formatted as month, day and abbreviated weekday with the
                                // thread's current culture.
                                this.flexPreview.SetData(rowIndex, column, menu.DayDate.ToString("M月d日(ddd)"));

                                // 次の行を献立名へ
                                rowIndex++;
                                this.SetMagen(flexPreview, rowIndex, column, rowIndex, column + 3);
                                // The menu name row spans the same four columns as kind and date.
                                this.flexPreview.SetData(rowIndex, column, menu.DayMenuName);

                                // 次の行を献立名・材料へ改行
                                rowIndex++;
                                this.SetMagen(flexPreview, rowIndex, column + 1, rowIndex, column + 2);
                                // Column heading row: the ingredient heading spans the block's
                                // second and third columns, the quantity heading sits in the
                                // fourth.
                                this.flexPreview.SetData(rowIndex, column + 1, "献立名・材料");
                                this.flexPreview.SetData(rowIndex, column + 3, "使用量");
                            }

                            // Stored after the block test so the next record from the same day
                            // skips the headings.
                            prevMenuId = menu.OneDayMenuMasterID;

                            // A new item name opens an item heading row.
                            if (prevItemName != menu.ItemMenuName)
                            {
                                // 行を献立名へ
                                rowIndex++;
                                // On a zone change the item jumps to that zone's start so every
                                // day in the band lines up; row 5 is left out because there the
                                // first zone follows the first band's headings. With startRow 0
                                // and totals 6, 11, 18, zone 2 starts at 6 + 0 + 4 + 1 = 11.
                                if (prevTimeZone != menu.TimeZoonId && rowIndex != 5)
                                {
                                    // Zone 1 has no offset, so it stays on the current row.
                                    if (menu.TimeZoonId > 1)
                                    {
                                        // The cumulative rows of all earlier zones, plus startRow,
                                        // the four heading rows and one.
                                        rowIndex = timeZoneRows[menu.TimeZoonId - 2] + startRow + 4 + 1;

                                        // 時間帯の見出しをセットする
                                        this.CelCopy(sheet, 5, 100, 5, 105, rowIndex, 1);
                                        // The zone's name is written in column 1 after its style
                                        // row is copied there.
                                        switch (menu.TimeZoonId)
                                        {
                                            case 1:
                                                this.flexPreview.SetData(rowIndex, 1, NMService.isTimeZone[0].TimeName);
                                                timeRow = rowIndex;
                                                break;

                                            case 2:
                                                this.flexPreview.SetData(rowIndex, 1, NMService.isTimeZone[1].TimeName);
                                                break;

                                            case 3:
                                                this.flexPreview.SetData(rowIndex, 1, NMService.isTimeZone[2].TimeName);
                                                break;

                                            case 4:
                                                this.flexPreview.SetData(rowIndex, 1, NMService.isTimeZone[3].TimeName);
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                }
                                else if (prevTimeZone != menu.TimeZoonId && rowIndex == startRow + 5)
                                {
                                    // 時間帯の見出しをセットする
                                    this.CelCopy(sheet, 5, 100, 5, 105, rowIndex, 1);
                                    // In the first band the opening item lands on row 5, and its
                                    // zone is labelled here.
                                    switch (menu.TimeZoonId)
                                    {
                                        case 1:
                                            this.flexPreview.SetData(rowIndex, 1, NMService.isTimeZone[0].TimeName);
                                            timeRow = rowIndex;
                                            break;

                                        case 2:
                                            this.flexPreview.SetData(rowIndex, 1, NMService.isTimeZone[1].TimeName);
                                            break;

                                        case 3:
                                            this.flexPreview.SetData(rowIndex, 1, NMService.isTimeZone[2].TimeName);
                                            break;

                                        case 4:
                                            this.flexPreview.SetData(rowIndex, 1, NMService.isTimeZone[3].TimeName);
                                            break;

                                        default:
                                            break;
                                    }
                                }

                                // The first block of a band also restyles column 1 (template row
                                // 7); later blocks use row 10 inside a zone and row 5 for a zone's
                                // first item.
                                if (column <= 2)
                                {
                                    this.CelCopy(sheet, 7, 100, 7, 105, rowIndex, column - 1);
                                }
                                else if (prevTimeZone == menu.TimeZoonId)
                                {
                                    // 時間帯が同じ場合は、コメントを付けない
                                    this.CelCopy(sheet, 10, 101, 10, 105, rowIndex, column);
                                }
                                else
                                {
                                    // 通常は、コメントを付ける
                                    this.CelCopy(sheet, 5, 101, 5, 105, rowIndex, column);
                                }

                                // ● marks an item heading row in the block's first column.
                                this.flexPreview.SetData(rowIndex, column, "●");

                                // 献立名
                                this.SetMagen(flexPreview, rowIndex, column + 1, rowIndex, column + 2);
                                this.flexPreview.SetData(rowIndex, column + 1, menu.ItemMenuName);

                                // Resetting the food trackers makes the first ingredient after
                                // each item heading start its own row.
                                prevFoodId = -1;
                                prevTimeZone = menu.TimeZoonId;
                                prevQuantity = -1;
                            }

                            prevItemName = menu.ItemMenuName;
                            // A new ingredient row starts when the food or the quantity changes;
                            // consecutive records with the same food and quantity share one row
                            // and their marks add up, so a kind-1 record followed by a kind-2
                            // record gives ◎○.
                            if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                            {
                                // 次の行へ材料へ改行
                                rowIndex++;
                                mark1 = string.Empty;
                                mark2 = string.Empty;
                                mark3 = string.Empty;
                                mark4 = string.Empty;
                            }

                            // A mark is set only when its kind's flag is on; rows relabelled kind
                            // 4 by the Get_ methods show □.
                            if (menu.AllergyKbn == 1 && this.AllergyChk1)
                            {
                                mark1 = "◎";
                            }

                            if (menu.AllergyKbn == 2 && this.AllergyChk2)
                            {
                                mark2 = "○";
                            }

                            if (menu.AllergyKbn == 3 && this.AllergyChk3)
                            {
                                mark3 = "△";
                            }

                            if (menu.AllergyKbn == 4 && this.AllergyChk4)
                            {
                                mark4 = "□";
                            }

                            // Ingredient rows are styled like the item rows: column 1 included for
                            // the first block, template row 10 otherwise.
                            if (column <= 2)
                            {
                                this.CelCopy(sheet, 7, 100, 7, 105, rowIndex, column - 1);
                            }
                            else
                            {
                                this.CelCopy(sheet, 10, 101, 10, 105, rowIndex, column);
                            }

                            // Rewritten for every record sharing the row, so the cell ends up with
                            // all marks collected so far.
                            this.flexPreview.SetData(rowIndex, column + 1, mark1 + mark2 + mark3 + mark4);
                            this.flexPreview.SetData(rowIndex, column + 2, menu.FoodName);
                            this.flexPreview.SetData(rowIndex, column + 3, menu.Quantity);
                            // Remembered so the next record can decide whether it shares this row.
                            prevFoodId = menu.FoodId;
                            prevQuantity = menu.Quantity;
                        }

                        // 献立の終了処理
                        if (column >= 2)
                        {
                            // The last day never reaches the block-change test, so its depth is
                            // folded into maxRow here.
                            if (maxRow < rowIndex)
                            {
                                maxRow = rowIndex;
                            }

                            // Advances past the last block, as the block-change step does.
                            column += 4;
                        }

                        // 献立表の最下部を記入
                        this.CelCopy(sheet, 30, 100, 30, 105, maxRow + 1, 1);

                        // 日数を取得して最下部サイズ記入
                        dayCount = this.listMenuID.Count % 7;
                        // dayCount is the number of days in the last band, treating each menu ID
                        // as one day: 10 IDs give 3, 14 give 7.
                        if (dayCount == 0)
                        {
                            // 行数が7で割り切れたら7日
                            dayCount = 7;
                        }

                        // Footer styles for the extra days of the last band go to columns 6, 10,
                        // and so on; dayCount 3 gives columns 6 and 10.
                        for (int nCol = 1; nCol < dayCount; nCol++)
                        {
                            this.CelCopy(sheet, 30, 101, 30, 105, maxRow + 1, (nCol * 4) + 2);
                        }

                        // 枠線を引く
                        for (int nRow = timeRow; nRow < maxRow + 6; nRow++)
                        {
                            // From timeRow - 4 down to maxRow + 5, template row 50 from column
                            // dayCount*4+102 onward is copied starting at grid column
                            // dayCount*4+2, just right of the last day's block; dayCount 3 copies
                            // template columns 114 to 166 onto grid columns from 14.
                            this.CelCopy(sheet, 50, (dayCount * 4) + 2 + 100, 50, (dayCount * 4) + 2 + 152, nRow - 4, (dayCount * 4) + 2);
                        }

                        // 「食事」見出しの結合線を幅調整
                        this.CelCopy(sheet, 60, 100, 60, 256, timeRow - 4, (dayCount * 4) + 2 + 1);

                        // 備考欄のタイトルを記入
                        this.SetMagen(flexPreview, maxRow + 2, 1, maxRow + 2, 1 + 24);
                        // The remarks row spans columns 1 to 25 and takes template row 15's style
                        // before the text goes in.
                        this.CelCopy(sheet, 15, 100, 15, 126, maxRow + 2, 1);
                        // Lists the allergen names joined by SetAllergyName, including the
                        // individual foods.
                        this.flexPreview.SetData(maxRow + 2, 1, "※ " + this.AllergyName);

                        // アレルギー種別表記
                        this.SetMagen(flexPreview, maxRow + 3, 1, maxRow + 3, 1 + 24);
                        this.CelCopy(sheet, 15, 100, 15, 126, maxRow + 3, 1);
                        // The legend lists the four kinds with their marks, separated by
                        // full-width spaces (U+3000).
                        this.flexPreview.SetData(maxRow + 3, 1, "※ アレルギー種別" + "\u3000" + "\u3000" + "義務：◎" + "\u3000" + "推奨：○" + "\u3000" + "その他：△" + "\u3000" + "個別：□");
                        break;
                    }

                case SearchType.OneMealMenu:
                    {
                        // 最初に、最大行数を取得
                        foreach (OneMealMenuAllergy menu in this.MealMenu)
                        {
                            // First pass for meals: count records per meal menu, with no extra
                            // rows for item names, and keep the largest count.
                            if (prevMenuId != menu.OneMealMenuMasterID)
                            {
                                if (maxRow < rowCount)
                                {
                                    maxRow = rowCount;
                                }

                                rowCount = 0;
                            }

                            prevMenuId = menu.OneMealMenuMasterID;
                            rowCount++;
                        }

                        if (maxRow < rowCount)
                        {
                            maxRow = rowCount;
                        }

                        // Three more rows for the menu headings above the ingredients.
                        maxRow += 3;
                        column = 2;
                        rowIndex = 0;
                        prevMenuId = -1;
                        foreach (OneMealMenuAllergy menu in this.MealMenu)
                        {
                            if (prevMenuId != menu.OneMealMenuMasterID)
                            {
                                if (rowIndex > 0)
                                {
                                    // Same block stepping as for days: 2, 6, 10, up to 26.
                                    column += 4; // 2、6、10、14...
                                    if (maxRow < rowIndex)
                                    {
                                        maxRow = rowIndex;
                                    }

                                    // A full band of seven blocks starts a new band below maxRow.
                                    if (column > 26)
                                    {
                                        // The new band gets the heading styles from sheet rows 1
                                        // to 4, columns 100 to 106.
                                        this.CelCopy(sheet, 1, 100, 4, 106, maxRow + 1, 1);
                                        // timeRow is set here, but the first-block branch below
                                        // replaces it with the band's first heading row.
                                        timeRow = rowIndex + 5;

                                        // 食種の項目を初期化する
                                        for (int nCol = 2; nCol <= 26; nCol += 4)
                                        {
                                            // Clears the heading cells of all seven blocks in the
                                            // new band.
                                            this.flexPreview.SetData(maxRow + 1, nCol, string.Empty);
                                            this.flexPreview.SetData(maxRow + 2, nCol, string.Empty);
                                            this.flexPreview.SetData(maxRow + 3, nCol, string.Empty);
                                            this.flexPreview.SetData(maxRow + 4, nCol + 1, string.Empty);
                                            this.flexPreview.SetData(maxRow + 4, nCol + 3, string.Empty);
                                        }

                                        column = 2;
                                        // The new band starts below the deepest row so far.
                                        rowIndex = maxRow;
                                        startRow = maxRow;
                                    }
                                    else
                                    {
                                        // 通常時は、食種の列を開始行に取る
                                        rowIndex = startRow;
                                    }
                                }
                                else
                                {
                                    // なければ一番上の食種の列を開始行に取る
                                    startRow = rowIndex;
                                    // First menu of the table: startRow stays 0.
                                    timeRow = rowIndex + 5;
                                }

                                rowIndex++;

                                // Only the first block of a band writes the row headings in column
                                // 1 and sets timeRow; the other blocks copy the heading styles.
                                if (column > 2)
                                {
                                    this.CelCopy(sheet, 1, 101, 4, 106, rowIndex, column);
                                }
                                else
                                {
                                    // timeRow becomes the band's first heading row: 1 in the first
                                    // band, maxRow + 1 after a wrap.
                                    timeRow = rowIndex;

                                    // 見出しの項目をセットする
                                    this.flexPreview.SetData(rowIndex, 1, "食種");
                                    this.flexPreview.SetData(rowIndex + 1, 1, "日付");
                                    this.flexPreview.SetData(rowIndex + 2, 1, "献立名");
                                    this.flexPreview.SetData(rowIndex + 3, 1, "食事");
                                }

                                // 食種
                                this.SetMagen(flexPreview, rowIndex, column, rowIndex, column + 3);
                                // The kind row spans the block's four columns.
                                this.flexPreview.SetData(rowIndex, column, menu.KindName);

                                // 次の行を日付へ
                                rowIndex++;
                                this.SetMagen(flexPreview, rowIndex, column, rowIndex, column + 3);
                                // Formatted as month, day and abbreviated weekday with the
                                // thread's current culture.
                                this.flexPreview.SetData(rowIndex, column, menu.MealDate.ToString("M月d日(ddd)"));

                                // 次の行を献立名へ
                                rowIndex++;
                                this.SetMagen(flexPreview, rowIndex, column, rowIndex, column + 3);
                                this.flexPreview.SetData(rowIndex, column, menu.MealMenuName);

                                // 次の行を献立名・材料へ改行
                                rowIndex++;
                                // In the meal layout the column headings are written without
                                // merging.
                                this.flexPreview.SetData(rowIndex, column + 1, "献立名・材料");
                                this.flexPreview.SetData(rowIndex, column + 3, "使用量");
                            }

                            prevMenuId = menu.OneMealMenuMasterID;

                            if (prevItemName != menu.ItemMenuName)
                            {
                                // 行を献立名へ
                                rowIndex++;
                                // ● on the item heading row, with the item name spanning the next
                                // two columns.
                                this.flexPreview.SetData(rowIndex, column, "●");

                                // 献立名
                                this.SetMagen(flexPreview, rowIndex, column + 1, rowIndex, column + 2);
                                this.flexPreview.SetData(rowIndex, column + 1, menu.ItemMenuName);

                                // Reset so the first ingredient of the item starts its own row.
                                prevFoodId = -1;
                                prevQuantity = -1;
                            }

                            prevItemName = menu.ItemMenuName;
                            // Same sharing rule as for days: same food and quantity stay on one
                            // row and collect marks.
                            if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                            {
                                // 次の行へ材料へ改行
                                rowIndex++;
                                mark1 = string.Empty;
                                mark2 = string.Empty;
                                mark3 = string.Empty;
                                mark4 = string.Empty;
                            }

                            // Marks depend on each kind's flag at the moment of layout.
                            if (menu.AllergyKbn == 1 && this.AllergyChk1)
                            {
                                mark1 = "◎";
                            }

                            if (menu.AllergyKbn == 2 && this.AllergyChk2)
                            {
                                mark2 = "○";
                            }

                            if (menu.AllergyKbn == 3 && this.AllergyChk3)
                            {
                                mark3 = "△";
                            }

                            if (menu.AllergyKbn == 4 && this.AllergyChk4)
                            {
                                mark4 = "□";
                            }

                            // Rewritten per record so the row ends with every collected mark.
                            this.flexPreview.SetData(rowIndex, column + 1, mark1 + mark2 + mark3 + mark4);
                            this.flexPreview.SetData(rowIndex, column + 2, menu.FoodName);
                            this.flexPreview.SetData(rowIndex, column + 3, menu.Quantity);
                            prevFoodId = menu.FoodId;
                            prevQuantity = menu.Quantity;
                        }

                        // 献立の終了処理
                        if (column >= 2)
                        {
                            // Folds the last menu's depth into maxRow.
                            if (maxRow < rowIndex)
                            {
                                maxRow = rowIndex;
                            }

                            column += 4;
                        }

                        // 献立表の最下部を記入
                        this.CelCopy(sheet, 30, 100, 30, 105, maxRow + 1, 1);

                        // 日数を取得して最下部サイズ記入
                        dayCount = this.listMenuID.Count % 7;
                        // Days in the last band; a multiple of seven counts as a full band of 7.
                        if (dayCount == 0)
                        {
                            // 行数が7で割り切れたら7日
                            dayCount = 7;
                        }

                        // Footer styles for the extra days at columns 6, 10, and so on.
                        for (int nCol = 1; nCol < dayCount; nCol++)
                        {
                            this.CelCopy(sheet, 30, 101, 30, 105, maxRow + 1, (nCol * 4) + 2);
                        }

                        // 枠線を引く
                        for (int nRow = timeRow; nRow < maxRow + 6; nRow++)
                        {
                            // Unlike the one-day layout, the frame copy starts at timeRow and one
                            // column further right (dayCount*4 + 3).
                            this.CelCopy(sheet, 50, (dayCount * 4) + 2 + 100, 50, (dayCount * 4) + 2 + 152, nRow, (dayCount * 4) + 2 + 1);
                        }

                        // 「食事」見出しの結合線を幅調整
                        if (timeRow > 5)
                        {
                            // Runs only after a wrap: timeRow is 1 in a single-band table and
                            // maxRow + 1 of the last band otherwise.
                            this.CelCopy(sheet, 60, 100, 60, 256, timeRow, (dayCount * 4) + 2);
                        }

                        // 備考欄のタイトルを記入
                        this.SetMagen(flexPreview, maxRow + 2, 1, maxRow + 2, 1 + 24);
                        // Remarks row spans columns 1 to 25 with template row 15's style.
                        this.CelCopy(sheet, 15, 100, 15, 126, maxRow + 2, 1);
                        this.flexPreview.SetData(maxRow + 2, 1, "※ " + this.AllergyName);

                        // アレルギー種別表記
                        this.SetMagen(flexPreview, maxRow + 3, 1, maxRow + 3, 1 + 24);
                        this.CelCopy(sheet, 15, 100, 15, 126, maxRow + 3, 1);
                        // The same legend as in the one-day layout.
                        this.flexPreview.SetData(maxRow + 3, 1, "※ アレルギー種別" + "\u3000" + "\u3000" + "義務：◎" + "\u3000" + "推奨：○" + "\u3000" + "その他：△" + "\u3000" + "個別：□");
                        break;
                    }

                case SearchType.OneItemMenu:
                    {
                        // 最初に、最大行数を取得
                        foreach (OneItemMenuAllergy menu in this.ItemMenu)
                        {
                            // First pass for single items: count records per item menu and keep
                            // the largest count.
                            if (prevMenuId != menu.OneItemMenuMasterID)
                            {
                                if (maxRow < rowCount)
                                {
                                    maxRow = rowCount;
                                }

                                rowCount = 0;
                            }

                            prevMenuId = menu.OneItemMenuMasterID;
                            rowCount++;
                        }

                        if (maxRow < rowCount)
                        {
                            maxRow = rowCount;
                        }

                        // Three more rows for the date, name and column-heading rows.
                        maxRow += 3;
                        column = 2;
                        rowIndex = 0;
                        prevMenuId = -1;
                        foreach (OneItemMenuAllergy menu in this.ItemMenu)
                        {
                            if (prevMenuId != menu.OneItemMenuMasterID)
                            {
                                if (rowIndex > 0)
                                {
                                    // Same block stepping: 2, 6, 10, up to 26.
                                    column += 4; // 2、6、10、14...
                                    if (maxRow < rowIndex)
                                    {
                                        maxRow = rowIndex;
                                    }

                                    // Wrap to a new band; the item layout has three heading rows,
                                    // so the heading styles come from sheet rows 1 to 3.
                                    if (column > 26)
                                    {
                                        for (int nCol = 2; nCol <= 26; nCol += 4)
                                        {
                                            // 枠線を引く
                                            this.CelCopy(sheet, 1, 100, 3, 106, maxRow + 1, 1);

                                            // 見出しの項目を初期化する
                                            this.flexPreview.SetData(maxRow + 1, nCol, string.Empty);
                                            // Clears the date, name and column-heading cells of
                                            // each block of the new band.
                                            this.flexPreview.SetData(maxRow + 2, nCol, string.Empty);
                                            this.flexPreview.SetData(maxRow + 3, nCol + 1, string.Empty);
                                            this.flexPreview.SetData(maxRow + 3, nCol + 3, string.Empty);
                                        }

                                        // The new band starts below the deepest row so far.
                                        column = 2;
                                        rowIndex = maxRow;
                                        startRow = maxRow;
                                    }
                                    else
                                    {
                                        // 通常時は、日付の列を開始行に取る
                                        rowIndex = startRow;
                                    }
                                }
                                else
                                {
                                    // なければ一番上の日付の列を開始行に取る
                                    startRow = rowIndex;
                                }

                                rowIndex++;

                                // Later blocks copy the three heading style rows; the first block
                                // writes the row headings in column 1.
                                if (column > 2)
                                {
                                    this.CelCopy(sheet, 1, 101, 3, 106, rowIndex, column);
                                }
                                else
                                {
                                    // 見出しの項目をセットする
                                    this.flexPreview.SetData(rowIndex, 1, "日付");
                                    this.flexPreview.SetData(rowIndex + 1, 1, "献立名・材料");
                                    this.flexPreview.SetData(rowIndex + 2, 1, "食事");
                                }

                                // timeRow follows the heading row of the current block, so after
                                // the loop it holds the last block's heading row.
                                timeRow = rowIndex;

                                // 日付
                                this.SetMagen(flexPreview, rowIndex, column, rowIndex, column + 3);
                                // The date row spans the block's four columns.
                                this.flexPreview.SetData(rowIndex, column, menu.ItemDate.ToString("M月d日(ddd)"));

                                // 次の行を献立名へ
                                rowIndex++;
                                this.SetMagen(flexPreview, rowIndex, column, rowIndex, column + 3);
                                // The item menu name spans the four columns under the date.
                                this.flexPreview.SetData(rowIndex, column, menu.ItemMenuName);

                                // 次の行を献立名・材料へ改行
                                rowIndex++;
                                this.flexPreview.SetData(rowIndex, column + 1, "献立名・材料");
                                this.flexPreview.SetData(rowIndex, column + 3, "使用量");
                            }

                            prevMenuId = menu.OneItemMenuMasterID;
                            if (prevItemName != menu.ItemMenuName)
                            {
                                // 行を献立名へ
                                rowIndex++;

                                // 献立名
                                this.SetMagen(flexPreview, rowIndex, column + 1, rowIndex, column + 2);
                                // ● and the item name on the item heading row.
                                this.flexPreview.SetData(rowIndex, column, "●");
                                this.flexPreview.SetData(rowIndex, column + 1, menu.ItemMenuName);

                                // Reset so the first ingredient of the item starts its own row.
                                prevFoodId = -1;
                                prevQuantity = -1;
                            }

                            prevItemName = menu.ItemMenuName;

                            // Same row-sharing rule: same food and quantity keep one row.
                            if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                            {
                                // 次の行へ材料へ改行
                                rowIndex++;
                                mark1 = string.Empty;
                                mark2 = string.Empty;
                                mark3 = string.Empty;
                                mark4 = string.Empty;
                            }

                            // Marks gated by the kind flags, as in the other cases.
                            if (menu.AllergyKbn == 1 && this.AllergyChk1)
                            {
                                mark1 = "◎";
                            }

                            if (menu.AllergyKbn == 2 && this.AllergyChk2)
                            {
                                mark2 = "○";
                            }

                            if (menu.AllergyKbn == 3 && this.AllergyChk3)
                            {
                                mark3 = "△";
                            }

                            if (menu.AllergyKbn == 4 && this.AllergyChk4)
                            {
                                mark4 = "□";
                            }

                            // 献立名・材料
                            this.flexPreview.SetData(rowIndex, column + 1, mark1 + mark2 + mark3 + mark4);
                            this.flexPreview.SetData(rowIndex, column + 2, menu.FoodName);
                            this.flexPreview.SetData(rowIndex, column + 3, menu.Quantity);

                            prevFoodId = menu.FoodId;
                            prevQuantity = menu.Quantity;
                        }

                        // 献立の終了処理
                        if (column >= 2)
                        {
                            // Folds the last item's depth into maxRow.
                            if (maxRow < rowIndex)
                            {
                                maxRow = rowIndex;
                            }

                            // Advances past the last block.
                            column += 4;
                        }

                        // 献立表の最下部を記入
                        this.CelCopy(sheet, 30, 100, 30, 105, maxRow + 1, 1);

                        // 日数を取得して最下部サイズ記入
                        dayCount = this.listMenuID.Count % 7;
                        // Days in the last band; a multiple of seven counts as 7.
                        if (dayCount == 0)
                        {
                            // 行数が7で割り切れたら7日
                            dayCount = 7;
                        }

                        // Footer styles for the extra days at columns 6, 10, and so on.
                        for (int nCol = 1; nCol < dayCount; nCol++)
                        {
                            this.CelCopy(sheet, 30, 101, 30, 105, maxRow + 1, (nCol * 4) + 2);
                        }

                        // 枠線を引く
                        for (int nRow = timeRow; nRow < maxRow + 6; nRow++)
                        {
                            // Frame styles from template row 50, starting just right of the last
                            // day's block.
                            this.CelCopy(sheet, 50, (dayCount * 4) + 2 + 100, 50, (dayCount * 4) + 2 + 152, nRow, (dayCount * 4) + 2 + 1);
                        }

                        // 「食事」見出しの結合線を幅調整
                        if (timeRow > 5)
                        {
                            // Runs only when timeRow is past row 5, i.e. the last block's heading
                            // row lies below the first rows.
                            this.CelCopy(sheet, 60, 100, 60, 256, timeRow, (dayCount * 4) + 2);
                        }

                        // 備考欄のタイトルを記入
                        this.SetMagen(flexPreview, maxRow + 2, 1, maxRow + 2, 1 + 24);
                        // Remarks row with the allergen names.
                        this.CelCopy(sheet, 15, 100, 15, 126, maxRow + 2, 1);
                        this.flexPreview.SetData(maxRow + 2, 1, "※ " + this.AllergyName);

                        // アレルギー種別表記
                        this.SetMagen(flexPreview, maxRow + 3, 1, maxRow + 3, 1 + 24);
                        this.CelCopy(sheet, 15, 100, 15, 126, maxRow + 3, 1);
                        // The same legend as in the other layouts.
                        this.flexPreview.SetData(maxRow + 3, 1, "※ アレルギー種別" + "\u3000" + "\u3000" + "義務：◎" + "\u3000" + "推奨：○" + "\u3000" + "その他：△" + "\u3000" + "個別：□");
                        // A second footer pass rewrites the same rows; its day-footer copies take
                        // template columns 101 to 104, and its heading-width copy runs whenever
                        // timeRow is above 4.
                        this.CelCopy(sheet, 30, 100, 30, 105, maxRow + 1, 1);

                        // 日数を取得して最下部サイズ記入
                        dayCount = this.listMenuID.Count % 7;
                        // Days in the last band, computed again for this pass.
                        if (dayCount == 0)
                        {
                            // 行数が7で割り切れたら7日
                            dayCount = 7;
                        }

                        for (int nCol = 1; nCol < dayCount; nCol++)
                        {
                            // Footer styles for the extra days, using one column fewer from the
                            // template than the first pass.
                            this.CelCopy(sheet, 30, 101, 30, 104, maxRow + 1, (nCol * 4) + 2);
                        }

                        for (int nRow = timeRow; nRow < maxRow + 6; nRow++)
                        {
                            // Frame styles again from timeRow down to maxRow + 5.
                            this.CelCopy(sheet, 50, (dayCount * 4) + 2 + 100, 50, (dayCount * 4) + 2 + 152, nRow, (dayCount * 4) + 2 + 1);
                        }

                        // 「食事」見出しの結合線を幅調整
                        if (timeRow > 4)
                        {
                            // Heading width copy with the lower threshold of this pass.
                            this.CelCopy(sheet, 60, 100, 60, 256, timeRow, (dayCount * 4) + 2);
                        }

                        // 備考欄のタイトルを記入
                        this.SetMagen(flexPreview, maxRow + 2, 1, maxRow + 2, 1 + 24);
                        this.CelCopy(sheet, 15, 100, 15, 126, maxRow + 2, 1);
                        // The remarks and legend rows are written again with the same content.
                        this.flexPreview.SetData(maxRow + 2, 1, "※ " + this.AllergyName);

                        // アレルギー種別表記
                        this.SetMagen(flexPreview, maxRow + 3, 1, maxRow + 3, 1 + 24);
                        this.CelCopy(sheet, 15, 100, 15, 126, maxRow + 3, 1);
                        this.flexPreview.SetData(maxRow + 3, 1, "※ アレルギー種別" + "\u3000" + "\u3000" + "義務：◎" + "\u3000" + "推奨：○" + "\u3000" + "その他：△" + "\u3000" + "個別：□");
                        break;
                    }
            }

            // セルの数と行数を整える
            this.flexPreview.Cols.Count = 26;
            // Cuts the grid to 26 columns and to the footer rows: the last row kept is maxRow + 3,
            // the legend line.
            this.flexPreview.Rows.Count = maxRow + 3 + 1;
        }

        /// <summary>
        /// アレルギー食品詳細表を作成します。
        /// </summary>
        /// <param name="rSearchType">検索タイプ</param>
        public void PrMenuNutrition(SearchType rSearchType)
        {
            // Same workbook as the other layouts; the sheet is chosen by search type.
            this.ExcelName = "アレルギー.xlsx";
            switch (rSearchType)
            {
                case SearchType.OneDayMenu:
                    this.SheetName = "アレルギー食品詳細一日";
                    break;
                case SearchType.OneMealMenu:
                    this.SheetName = "アレルギー食品詳細一食";
                    break;
                case SearchType.OneItemMenu:
                    this.SheetName = "アレルギー食品詳細一品";
                    break;
            }

            // Same load sequence as PrMenu: the book for styles and pictures, LoadExcel for values
            // and merged ranges.
            C1.C1Excel.C1XLBook book = new C1.C1Excel.C1XLBook();
            string templatePath = PathService.DataRoot() + "template90\\" + "template_" + this.ExcelName;
            // headerCount is the next free allergen header column, counted from the first allergen
            // column.
            int headerCount = 0;
            book.Load(templatePath);
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.flexPreview.LoadExcel(templatePath, this.SheetName, C1.Win.C1FlexGrid.FileFlags.SaveMergedRanges | C1.Win.C1FlexGrid.FileFlags.LoadMergedRanges);
            XLSheet sheet = book.Sheets[this.SheetName];
            foreach (XLPictureShape picture in sheet.Shapes)
            {
                // Pictures are placed as scaled images in their anchored cells.
                this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column).ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column, picture.Image);
            }

            // Excelテンプレートのセルと罫線の情報を取得する
            for (int nRow = this.flexPreview.Rows.Fixed; nRow < this.flexPreview.Rows.Count; nRow++)
            {
                // Every template cell's style becomes user data, which flex_OwnerDrawCell paints
                // as borders.
                for (int nCol = this.flexPreview.Cols.Fixed; nCol < this.flexPreview.Cols.Count; nCol++)
                {
                    XLCell cell = sheet.GetCell(nRow - this.flexPreview.Rows.Fixed, nCol - this.flexPreview.Cols.Fixed);
                    if (cell != null)
                    {
                        // Rotation 255, the Excel value for vertically stacked text, is written
                        // into each style object before it is stored; the owner-draw handler reads
                        // only the border sides from it.
                        cell.Style.Rotation = 255;
                        this.flexPreview.SetUserData(nRow, nCol, cell.Style);
                    }
                }
            }

            // アレルギー名の見出しをセットする
            switch (rSearchType)
            {
                // Day and meal detail sheets share one header layout: allergen names in row 2 from
                // column 6.
                case SearchType.OneMealMenu:
                case SearchType.OneDayMenu:
                    {
                        foreach (AllergyMasterData master in this.AllergyMaster)
                        {
                            // A master entry writes its ShortName into the next free header column
                            // only when its kind's flag is on; with all flags on, entry n
                            // (0-based) lands at column 6 + n, the same column its ● marks use
                            // (markColumn 4 + GetAllergyNo + 2).
                            if (master.AllergyKbn == 1 && this.AllergyChk1)
                            {
                                this.flexPreview.SetData(2, headerCount + 6, master.ShortName);
                                headerCount++;
                            }

                            if (master.AllergyKbn == 2 && this.AllergyChk2)
                            {
                                this.flexPreview.SetData(2, headerCount + 6, master.ShortName);
                                headerCount++;
                            }

                            if (master.AllergyKbn == 3 && this.AllergyChk3)
                            {
                                this.flexPreview.SetData(2, headerCount + 6, master.ShortName);
                                headerCount++;
                            }

                            if (master.AllergyKbn == 4 && this.AllergyChk4)
                            {
                                this.flexPreview.SetData(2, headerCount + 6, master.ShortName);
                                headerCount++;
                            }
                        }

                        break;
                    }

                // Single-item sheets start the allergen headers at column 3, matching markColumn 1
                // + index + 2.
                case SearchType.OneItemMenu:
                    {
                        foreach (AllergyMasterData master in this.AllergyMaster)
                        {
                            if (master.AllergyKbn == 1 && this.AllergyChk1)
                            {
                                this.flexPreview.SetData(2, headerCount + 3, master.ShortName);
                                headerCount++;
                            }

                            if (master.AllergyKbn == 2 && this.AllergyChk2)
                            {
                                this.flexPreview.SetData(2, headerCount + 3, master.ShortName);
                                headerCount++;
                            }

                            if (master.AllergyKbn == 3 && this.AllergyChk3)
                            {
                                this.flexPreview.SetData(2, headerCount + 3, master.ShortName);
                                headerCount++;
                            }

                            if (master.AllergyKbn == 4 && this.AllergyChk4)
                            {
                                this.flexPreview.SetData(2, headerCount + 3, master.ShortName);
                                headerCount++;
                            }
                        }

                        break;
                    }
            }

            // foodNames collects, per item row, the allergen food names joined with 、.
            string foodNames = string.Empty;
            // startRow is the first row of the current menu's block; its kind, date and menu name
            // are merged down from there.
            int startRow = 0;
            int prevFoodId = -1;
            double prevQuantity = -1;
            string prevItemName = string.Empty;
            // Reset per menu in each case below.
            int[] timeZoneRows = new int[4];
            for (int i = 0; i < 4; i++)
            {
                timeZoneRows[i] = 0;
            }

            int prevMenuId = -1;
            int prevTimeZone = -1;
            // Day and meal layouts: marker in column 4, item name in 5, allergen columns from 6,
            // food-name list in column 204.
            int markColumn = 4;
            int allergyNo = 2;
            // itemCount counts item rows; item n is written to row 2 + n, so the first item lands
            // on row 3, right below the header row 2.
            int itemCount = 0;
            // Set again to the same workbook name.
            this.ExcelName = "アレルギー.xlsx";

            switch (rSearchType)
            {
                case SearchType.OneDayMenu:
                    {
                        foreach (OneDayMenuAllergy menu in this.DayMenu)
                        {
                            // A new day menu closes the previous block and opens the next.
                            if (prevMenuId != menu.OneDayMenuMasterID)
                            {
                                // Closing the previous block: pad it to the minimum height, merge
                                // its three heading columns, and start the next menu below it.
                                if (itemCount > 0)
                                {
                                    // 見出しの行数は最低5行確保する
                                    if (itemCount - startRow < 5)
                                    {
                                        // With startRow 3 and three items (itemCount 3), itemCount
                                        // is raised to 8, so the merge below covers rows 3 to 10
                                        // and the next menu starts at row 11.
                                        itemCount = startRow + 5;
                                    }

                                    // Kind, date and menu name each merge vertically from startRow
                                    // down to the last item row, 2 + itemCount.
                                    this.SetMagen(flexPreview, startRow, 1, itemCount + 2, 1);
                                    this.SetMagen(flexPreview, startRow, 2, itemCount + 2, 2);
                                    this.SetMagen(flexPreview, startRow, 3, itemCount + 2, 3);

                                    // The next menu starts right below the merged block.
                                    startRow = itemCount + 3;
                                }
                                else
                                {
                                    // The first menu starts at row 3.
                                    startRow = itemCount + 3;
                                }

                                // Kind, date and menu name go into the block's first row, columns
                                // 1 to 3.
                                this.flexPreview.SetData(startRow, 1, menu.KindName);
                                this.flexPreview.SetData(startRow, 2, menu.DayDate.ToString("M月d日(ddd)"));
                                this.flexPreview.SetData(startRow, 3, menu.DayMenuName);
                                for (int i = 0; i < 4; i++)
                                {
                                    timeZoneRows[i] = 0;
                                }
                            }

                            // Stored after the test so later records of the same menu skip the
                            // block handling.
                            prevMenuId = menu.OneDayMenuMasterID;

                            // A new item name opens a new row.
                            if (prevItemName != menu.ItemMenuName)
                            {
                                itemCount++;

                                // 改行後の献立名
                                this.flexPreview.SetData(2 + itemCount, markColumn + 1, menu.ItemMenuName);
                                if (prevTimeZone != menu.TimeZoonId && itemCount != 1)
                                {
                                    timeZoneRows[menu.TimeZoonId - 1] = 1 + itemCount;
                                }

                                // Per-item trackers are reset so the food list and the food
                                // de-duplication restart.
                                prevTimeZone = menu.TimeZoonId;
                                foodNames = string.Empty;
                                prevFoodId = -1;
                                prevQuantity = -1;
                            }

                            prevItemName = menu.ItemMenuName;
                            // allergyNo is the record's position in AllergyMaster, which picks its
                            // ● column; kind-4 records are looked up by their food ID text,
                            // matching the entries SetAllergyMst builds, and -1 means no column,
                            // so the record adds no mark and no name.
                            allergyNo = this.GetAllergyNo(menu.AllergyCategory);
                            if (menu.AllergyKbn == 4)
                            {
                                allergyNo = this.GetAllergyNo(menu.FoodId.ToString());
                            }

                            if (allergyNo >= 0)
                            {
                                // Each enabled kind puts ● in its allergen column and adds the
                                // food name once per change of food or quantity.
                                if (menu.AllergyKbn == 1 && this.allergyChk1)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    // A food repeated with the same quantity in consecutive
                                    // records is listed once; the first name goes in alone, later
                                    // ones with 、 before them.
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }

                                // Kind 2 follows the same rule as kind 1, with its own flag.
                                if (menu.AllergyKbn == 2 && this.allergyChk2)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }

                                // Kind 3 follows the same rule.
                                if (menu.AllergyKbn == 3 && this.allergyChk3)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }

                                // Kind 4 follows the same rule, with AllergyChk4.
                                if (menu.AllergyKbn == 4 && this.allergyChk4)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }
                            }

                            // Stored after the kind checks so the next record can tell whether it
                            // repeats this food.
                            prevFoodId = menu.FoodId;
                            prevQuantity = menu.Quantity;

                            // □ means no allergen food found for this item so far, ■ at least one;
                            // rewritten on every record, so the state after the item's last record
                            // stays.
                            if (foodNames == string.Empty)
                            {
                                this.flexPreview.SetData(2 + itemCount, markColumn, "□");
                            }
                            else
                            {
                                this.flexPreview.SetData(2 + itemCount, markColumn, "■");
                            }

                            // The food list in column 204 is rewritten on every record and grows
                            // as names are added.
                            this.flexPreview.SetData(2 + itemCount, 204, foodNames);
                        }

                        // The last menu never meets a menu change, so its block is closed here
                        // with the same padding and merging.
                        if (itemCount > 0)
                        {
                            if (itemCount - startRow < 5)
                            {
                                itemCount = startRow + 5;
                            }

                            this.SetMagen(flexPreview, startRow, 1, itemCount + 2, 1);
                            this.SetMagen(flexPreview, startRow, 2, itemCount + 2, 2);
                            this.SetMagen(flexPreview, startRow, 3, itemCount + 2, 3);

                            // 使わない列の幅を消す
                            for (int nCol = AllergyMaster.Count + 6; nCol < 204; nCol++)
                            {
                                // Zero width hides allergen columns past the master's count up to
                                // 203, leaving 204 visible; with 10 master entries, columns 16 to
                                // 203 are hidden.
                                this.flexPreview.Cols[nCol].Width = 0;
                            }
                        }

                        break;
                    }

                case SearchType.OneMealMenu:
                    {
                        // Same flow as the day case for meal menus.
                        foreach (OneMealMenuAllergy menu in this.mealMenu)
                        {
                            if (prevMenuId != menu.OneMealMenuMasterID)
                            {
                                // Closes the previous meal block with the same padding and merging
                                // as for days.
                                if (itemCount > 0)
                                {
                                    // 見出しの行数は最低5行確保する
                                    if (itemCount - startRow < 5)
                                    {
                                        // Same padding rule: fewer than five items beyond startRow
                                        // raise itemCount to startRow + 5.
                                        itemCount = startRow + 5;
                                    }

                                    this.SetMagen(flexPreview, startRow, 1, itemCount + 2, 1);
                                    this.SetMagen(flexPreview, startRow, 2, itemCount + 2, 2);
                                    this.SetMagen(flexPreview, startRow, 3, itemCount + 2, 3);

                                    startRow = itemCount + 3;
                                }
                                else
                                {
                                    startRow = itemCount + 3;
                                }

                                // Kind, meal date and meal menu name start the block.
                                this.flexPreview.SetData(startRow, 1, menu.KindName);
                                this.flexPreview.SetData(startRow, 2, menu.MealDate.ToString("M月d日(ddd)"));
                                this.flexPreview.SetData(startRow, 3, menu.MealMenuName);
                                for (int i = 0; i < 4; i++)
                                {
                                    timeZoneRows[i] = 0;
                                }
                            }

                            prevMenuId = menu.OneMealMenuMasterID;

                            // A new item name opens a new row; time zones are not tracked in the
                            // meal layout.
                            if (prevItemName != menu.ItemMenuName)
                            {
                                itemCount++;

                                // 改行後の献立名
                                this.flexPreview.SetData(2 + itemCount, markColumn + 1, menu.ItemMenuName);
                                foodNames = string.Empty;
                                prevFoodId = -1;
                                prevQuantity = -1;
                            }

                            prevItemName = menu.ItemMenuName;
                            // Column lookup as in the day case, with kind-4 records looked up by
                            // food ID.
                            allergyNo = this.GetAllergyNo(menu.AllergyCategory);
                            if (menu.AllergyKbn == 4)
                            {
                                allergyNo = this.GetAllergyNo(menu.FoodId.ToString());
                            }

                            if (allergyNo >= 0)
                            {
                                // Same ● and food-name rules as the day case.
                                if (menu.AllergyKbn == 1 && this.allergyChk1)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }

                                if (menu.AllergyKbn == 2 && this.allergyChk2)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }

                                if (menu.AllergyKbn == 3 && this.allergyChk3)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }

                                if (menu.AllergyKbn == 4 && this.allergyChk4)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }
                            }

                            prevFoodId = menu.FoodId;
                            prevQuantity = menu.Quantity;

                            // □ or ■ by whether the item has any collected food name.
                            if (foodNames == string.Empty)
                            {
                                this.flexPreview.SetData(2 + itemCount, markColumn, "□");
                            }
                            else
                            {
                                this.flexPreview.SetData(2 + itemCount, markColumn, "■");
                            }

                            // Food list in column 204.
                            this.flexPreview.SetData(2 + itemCount, 204, foodNames);
                        }

                        // The last meal block is closed here.
                        if (itemCount > 0)
                        {
                            if (itemCount - startRow < 5)
                            {
                                itemCount = startRow + 5;
                            }

                            this.SetMagen(flexPreview, startRow, 1, itemCount + 2, 1);
                            this.SetMagen(flexPreview, startRow, 2, itemCount + 2, 2);
                            this.SetMagen(flexPreview, startRow, 3, itemCount + 2, 3);

                            // 使わない列の幅を消す
                            for (int nCol = AllergyMaster.Count + 6; nCol < 204; nCol++)
                            {
                                // Hides the allergen columns the master list does not use.
                                this.flexPreview.Cols[nCol].Width = 0;
                            }
                        }

                        break;
                    }

                case SearchType.OneItemMenu:
                    {
                        // Single-item layout: marker in column 1, item name in 2, allergen columns
                        // from 3, food list in column 201.
                        markColumn = 1;
                        foreach (OneItemMenuAllergy menu in this.itemMenu)
                        {
                            if (prevMenuId != menu.OneItemMenuMasterID)
                            {
                                // Each item menu starts at the row after the last item written; no
                                // padding or merging is applied in this layout.
                                startRow = itemCount + 3;
                                // The menu name goes in column 2 of the block's first row, the
                                // column where the item names below are written.
                                this.flexPreview.SetData(startRow, 2, menu.ItemMenuName);
                                for (int i = 0; i < 4; i++)
                                {
                                    timeZoneRows[i] = 0;
                                }
                            }

                            prevMenuId = menu.OneItemMenuMasterID;

                            // Each item name change opens a new row.
                            if (prevItemName != menu.ItemMenuName)
                            {
                                itemCount++;

                                // 改行後の献立名
                                this.flexPreview.SetData(2 + itemCount, markColumn + 1, menu.ItemMenuName);
                                foodNames = string.Empty;
                                prevFoodId = -1;
                                prevQuantity = -1;
                            }

                            prevItemName = menu.ItemMenuName;
                            // Column lookup as in the other cases.
                            allergyNo = this.GetAllergyNo(menu.AllergyCategory);
                            if (menu.AllergyKbn == 4)
                            {
                                allergyNo = this.GetAllergyNo(menu.FoodId.ToString());
                            }

                            if (allergyNo >= 0)
                            {
                                // Same ● and food-name rules as the other cases.
                                if (menu.AllergyKbn == 1 && this.allergyChk1)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }

                                if (menu.AllergyKbn == 2 && this.allergyChk2)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }

                                if (menu.AllergyKbn == 3 && this.allergyChk3)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }

                                if (menu.AllergyKbn == 4 && this.allergyChk4)
                                {
                                    this.flexPreview.SetData(2 + itemCount, markColumn + allergyNo + 2, "●");
                                    if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                    {
                                        if (foodNames == string.Empty)
                                        {
                                            foodNames += menu.FoodName;
                                        }
                                        else
                                        {
                                            foodNames = foodNames + "、" + menu.FoodName;
                                        }
                                    }
                                }
                            }

                            prevFoodId = menu.FoodId;
                            prevQuantity = menu.Quantity;

                            // □ or ■ by whether the item has any collected food name.
                            if (foodNames == string.Empty)
                            {
                                this.flexPreview.SetData(2 + itemCount, markColumn, "□");
                            }
                            else
                            {
                                this.flexPreview.SetData(2 + itemCount, markColumn, "■");
                            }

                            // Food list in column 201 for this layout.
                            this.flexPreview.SetData(2 + itemCount, 201, foodNames);
                        }

                        // 使わない列の幅を消す
                        for (int nCol = AllergyMaster.Count + 3; nCol < 201; nCol++)
                        {
                            // Hides allergen columns from AllergyMaster.Count + 3 up to 200,
                            // leaving the food list column visible.
                            this.flexPreview.Cols[nCol].Width = 0;
                        }

                        break;
                    }
            }

            // Keeps rows up to 2 + itemCount, the last item row; when the last block was padded,
            // itemCount already includes the padding.
            this.flexPreview.Rows.Count = itemCount + 3;
        }

        /// <summary>
        /// アレルギー食品簡易表を作成します。
        /// </summary>
        /// <param name="rSearchType">検索タイプ</param>
        public void PrMenuSimple(SearchType rSearchType)
        {
            // itemColumn is the food-list column; the item name goes one column to its left.
            int itemColumn = 0;
            string prevItemName = string.Empty;
            int itemCount = 0;
            // Reset to -1 in each case below before its loop.
            int prevMenuId = 0;
            int startRow = 0;
            int prevFoodId = -1;
            string foodNames = string.Empty;
            int[] timeZoneRows = new int[4];
            for (int i = 0; i < 4; i++)
            {
                timeZoneRows[i] = 0;
            }

            int prevTimeZone = -1;
            double prevQuantity = -1;
            // Same workbook as the other layouts; the sheet is chosen by search type.
            this.ExcelName = "アレルギー.xlsx";
            switch (rSearchType)
            {
                case SearchType.OneDayMenu:
                    this.SheetName = "アレルギー食品簡易一日";
                    break;
                case SearchType.OneMealMenu:
                    this.SheetName = "アレルギー食品簡易一食";
                    break;
                case SearchType.OneItemMenu:
                    this.SheetName = "アレルギー食品簡易一品";
                    break;
            }

            // Same load sequence: book for styles and pictures, LoadExcel for values and merged
            // ranges.
            C1.C1Excel.C1XLBook book = new C1.C1Excel.C1XLBook();
            string templatePath = PathService.DataRoot() + "template90\\" + "template_" + this.ExcelName;
            book.Load(templatePath);
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.flexPreview.LoadExcel(templatePath, this.SheetName, C1.Win.C1FlexGrid.FileFlags.SaveMergedRanges | C1.Win.C1FlexGrid.FileFlags.LoadMergedRanges);
            XLSheet sheet = book.Sheets[this.SheetName];
            foreach (XLPictureShape picture in sheet.Shapes)
            {
                this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column).ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column, picture.Image);
            }

            // Excelテンプレートのセルと罫線の情報を取得する
            for (int nRow = this.flexPreview.Rows.Fixed; nRow < this.flexPreview.Rows.Count; nRow++)
            {
                // Template styles become user data for the border drawing.
                for (int nCol = this.flexPreview.Cols.Fixed; nCol < this.flexPreview.Cols.Count; nCol++)
                {
                    XLCell cell = sheet.GetCell(nRow - this.flexPreview.Rows.Fixed, nCol - this.flexPreview.Cols.Fixed);
                    if (cell != null)
                    {
                        this.flexPreview.SetUserData(nRow, nCol, cell.Style);
                    }
                }
            }

            switch (rSearchType)
            {
                case SearchType.OneDayMenu:
                    {
                        prevMenuId = -1;
                        // Day layout: item name in column 4, food list in column 5.
                        itemColumn = 5;
                        prevItemName = string.Empty;
                        itemCount = 0;
                        foreach (OneDayMenuAllergy menu in this.DayMenu)
                        {
                            if (prevMenuId != menu.OneDayMenuMasterID)
                            {
                                // Closing the previous day block: pad, merge the three heading
                                // columns, start the next below.
                                if (itemCount > 0)
                                {
                                    // 見出しの行数は最低5行確保する
                                    if (itemCount - startRow < 5)
                                    {
                                        // Padding example: startRow 3 and three items raise
                                        // itemCount to 8, so the next menu starts at row 11.
                                        itemCount = startRow + 5;
                                    }

                                    this.SetMagen(flexPreview, startRow, 1, itemCount + 2, 1);
                                    this.SetMagen(flexPreview, startRow, 2, itemCount + 2, 2);
                                    this.SetMagen(flexPreview, startRow, 3, itemCount + 2, 3);
                                    startRow = itemCount + 3;
                                }
                                else
                                {
                                    startRow = itemCount + 3;
                                }

                                // Kind, date and menu name start the block.
                                this.flexPreview.SetData(startRow, 1, menu.KindName);
                                this.flexPreview.SetData(startRow, 2, menu.DayDate.ToString("M月d日(ddd)"));
                                this.flexPreview.SetData(startRow, 3, menu.DayMenuName);
                                for (int i = 0; i < 4; i++)
                                {
                                    timeZoneRows[i] = 0;
                                }
                            }

                            prevMenuId = menu.OneDayMenuMasterID;

                            // A new item name opens a new row.
                            if (prevItemName != menu.ItemMenuName)
                            {
                                itemCount++;

                                // 改行後の献立名
                                this.flexPreview.SetData(2 + itemCount, itemColumn - 1, menu.ItemMenuName);
                                if (prevTimeZone != menu.TimeZoonId && itemCount != 1)
                                {
                                    timeZoneRows[menu.TimeZoonId - 1] = 1 + itemCount;
                                }

                                prevTimeZone = menu.TimeZoonId;
                                foodNames = string.Empty;
                                prevFoodId = -1;
                                prevQuantity = -1;
                            }

                            prevItemName = menu.ItemMenuName;
                            // Only names are collected in this layout; there are no ● columns, and
                            // each enabled kind adds the food once per change of food or quantity.
                            if (menu.AllergyKbn == 1 && this.allergyChk1)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            if (menu.AllergyKbn == 2 && this.allergyChk2)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            if (menu.AllergyKbn == 3 && this.allergyChk3)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            if (menu.AllergyKbn == 4 && this.allergyChk4)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            // Stored after the kind checks for the repeat test on the next record.
                            prevFoodId = menu.FoodId;
                            prevQuantity = menu.Quantity;
                            // The food list is rewritten on every record and ends with all names
                            // for the item.
                            this.flexPreview.SetData(2 + itemCount, itemColumn, foodNames);
                        }

                        // The last day block is closed here.
                        if (itemCount > 0)
                        {
                            if (itemCount - startRow < 5)
                            {
                                itemCount = startRow + 5;
                            }

                            this.SetMagen(flexPreview, startRow, 1, itemCount + 2, 1);
                            this.SetMagen(flexPreview, startRow, 2, itemCount + 2, 2);
                            this.SetMagen(flexPreview, startRow, 3, itemCount + 2, 3);
                        }

                        break;
                    }

                case SearchType.OneMealMenu:
                    {
                        prevMenuId = -1;
                        // Meal layout uses the same columns as the day layout.
                        itemColumn = 5;
                        prevItemName = string.Empty;
                        itemCount = 0;
                        foreach (OneMealMenuAllergy menu in this.MealMenu)
                        {
                            if (prevMenuId != menu.OneMealMenuMasterID)
                            {
                                // Same block closing and padding as the day layout.
                                if (itemCount > 0)
                                {
                                    // 見出しの行数は最低5行確保する
                                    if (itemCount - startRow < 5)
                                    {
                                        itemCount = startRow + 5;
                                    }

                                    this.SetMagen(flexPreview, startRow, 1, itemCount + 2, 1);
                                    this.SetMagen(flexPreview, startRow, 2, itemCount + 2, 2);
                                    this.SetMagen(flexPreview, startRow, 3, itemCount + 2, 3);
                                    startRow = itemCount + 3;
                                }
                                else
                                {
                                    startRow = itemCount + 3;
                                }

                                this.flexPreview.SetData(startRow, 1, menu.KindName);
                                this.flexPreview.SetData(startRow, 2, menu.MealDate.ToString("M月d日(ddd)"));
                                this.flexPreview.SetData(startRow, 3, menu.MealMenuName);
                            }

                            prevMenuId = menu.OneMealMenuMasterID;

                            // A new item name opens a new row.
                            if (prevItemName != menu.ItemMenuName)
                            {
                                itemCount++;

                                // 改行後の献立名
                                this.flexPreview.SetData(2 + itemCount, itemColumn - 1, menu.ItemMenuName);
                                foodNames = string.Empty;
                                prevFoodId = -1;
                                prevQuantity = -1;
                            }

                            prevItemName = menu.ItemMenuName;
                            // Same food-name collection as the day layout.
                            if (menu.AllergyKbn == 1 && this.allergyChk1)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            if (menu.AllergyKbn == 2 && this.allergyChk2)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            if (menu.AllergyKbn == 3 && this.allergyChk3)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            if (menu.AllergyKbn == 4 && this.allergyChk4)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            prevFoodId = menu.FoodId;
                            prevQuantity = menu.Quantity;
                            // Food list written per record.
                            this.flexPreview.SetData(2 + itemCount, itemColumn, foodNames);
                        }

                        // The last meal block is closed here.
                        if (itemCount > 0)
                        {
                            if (itemCount - startRow < 5)
                            {
                                itemCount = startRow + 5;
                            }

                            this.SetMagen(flexPreview, startRow, 1, itemCount + 2, 1);
                            this.SetMagen(flexPreview, startRow, 2, itemCount + 2, 2);
                            this.SetMagen(flexPreview, startRow, 3, itemCount + 2, 3);
                        }

                        break;
                    }

                case SearchType.OneItemMenu:
                    {
                        prevMenuId = -1;
                        // Item layout: item name in column 1, food list in column 2.
                        itemColumn = 2;
                        prevItemName = string.Empty;
                        itemCount = 0;
                        foreach (OneItemMenuAllergy menu in this.ItemMenu)
                        {
                            if (prevMenuId != menu.OneItemMenuMasterID)
                            {
                                // Each item menu starts at the row after the last item; no padding
                                // or merging here.
                                startRow = itemCount + 3;
                                // When the next item name differs from the last one, that item is
                                // written to this same row and column right after.
                                this.flexPreview.SetData(startRow, 1, menu.ItemMenuName);
                            }

                            prevMenuId = menu.OneItemMenuMasterID;

                            // A new item name opens a new row.
                            if (prevItemName != menu.ItemMenuName)
                            {
                                itemCount++;

                                // 改行後の献立名
                                this.flexPreview.SetData(2 + itemCount, itemColumn - 1, menu.ItemMenuName);
                                foodNames = string.Empty;
                                prevFoodId = -1;
                                prevQuantity = -1;
                            }

                            prevItemName = menu.ItemMenuName;
                            // Same food-name collection as the other cases.
                            if (menu.AllergyKbn == 1 && this.allergyChk1)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            if (menu.AllergyKbn == 2 && this.allergyChk2)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            if (menu.AllergyKbn == 3 && this.allergyChk3)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            if (menu.AllergyKbn == 4 && this.allergyChk4)
                            {
                                if (prevFoodId != menu.FoodId || prevQuantity != menu.Quantity)
                                {
                                    if (foodNames == string.Empty)
                                    {
                                        foodNames += menu.FoodName;
                                    }
                                    else
                                    {
                                        foodNames = foodNames + "、" + menu.FoodName;
                                    }
                                }
                            }

                            prevFoodId = menu.FoodId;
                            prevQuantity = menu.Quantity;
                            // Food list written per record.
                            this.flexPreview.SetData(2 + itemCount, itemColumn, foodNames);
                        }

                        break;
                    }
            }

            // Keeps rows up to 2 + itemCount, the last item row.
            this.flexPreview.Rows.Count = itemCount + 3;
        }

        /// <summary>
        /// 献立１日単位取得データExcol出力
        /// </summary>
        /// <param name="rSearchType">検索タイプ</param>
        /// <param name="DayWeekMenu">献立１日単位取得データ</param>
        /// <param name="Year">年</param>
        /// <param name="Month">月</param>
        public void PrExcelDayAllergy(SearchType rSearchType, List<OneDayWeekMenu> DayWeekMenu, int Year, int Month)
        {
            // Monthly calendar layout from a separate template and sheet.
            this.ExcelName = "統計週間献立.xlsx";
            this.SheetName = "週間献立";
            // The print header holds the layout kind, then the year and month given.
            this.PrHeader = "週間献立一日 " + Year + "年" + Month + "月";
            // Calendar layouts always print landscape.
            this.PrYoko = true;

            // Same load sequence: book for styles and pictures, LoadExcel for values and merged
            // ranges.
            C1.C1Excel.C1XLBook book = new C1.C1Excel.C1XLBook();
            string templatePath = PathService.DataRoot() + "template90\\" + "template_" + this.ExcelName;

            book.Load(templatePath);
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.flexPreview.LoadExcel(templatePath, this.SheetName, C1.Win.C1FlexGrid.FileFlags.SaveMergedRanges | C1.Win.C1FlexGrid.FileFlags.LoadMergedRanges);
            XLSheet sheet = book.Sheets[this.SheetName];

            // Pictures are placed as scaled images in their anchored cells.
            foreach (XLPictureShape picture in sheet.Shapes)
            {
                this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column).ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column, picture.Image);
            }

            // Excelテンプレートのセルと罫線の情報を取得する
            for (int nRow = this.flexPreview.Rows.Fixed; nRow < this.flexPreview.Rows.Count; nRow++)
            {
                // Template styles become user data for the border drawing.
                for (int nCol = this.flexPreview.Cols.Fixed; nCol < this.flexPreview.Cols.Count; nCol++)
                {
                    XLCell cell = sheet.GetCell(nRow - this.flexPreview.Rows.Fixed, nCol - this.flexPreview.Cols.Fixed);
                    if (cell != null)
                    {
                        this.flexPreview.SetUserData(nRow, nCol, cell.Style);
                    }
                }
            }

            // dayNumber counts the day printed in the calendar header rows.
            int dayNumber = 0;
            int weekRow = 0;
            int rowIndex = 0;
            int weekCol = 0;
            // prevDay and prevTimeZone detect group changes between consecutive records, so
            // records must arrive ordered by day, then zone.
            int prevDay = -1;
            int prevTimeZone = -1;
            // Rows needed per calendar week (up to 6) and time zone (4).
            int[,] maxRows = new int[6, 4];

            // 週と時間帯ごとの最大行数を初期化する
            for (int week = 0; week < 6; week++)
            {
                // Minimum heights: 4 rows for each of the first three zones and 2 for the fourth,
                // kept even when a week has fewer records.
                maxRows[week, 0] = 4;
                maxRows[week, 1] = 4;
                maxRows[week, 2] = 4;
                maxRows[week, 3] = 2;
            }

            // 月間カレンダーの開始曜日作成
            int daysInMonth = DateTime.DaysInMonth(Year, Month);
            // First day of the month gives the weekday the calendar starts on.
            System.DateTime firstDay = new System.DateTime(Year, Month, 1);
            // DayOfWeek runs Sunday 0 to Saturday 6; Sunday is moved to 7 so the values become
            // Monday 1 to Sunday 7, the column order of the calendar.
            int firstWeekDay = (int)firstDay.DayOfWeek;
            if (firstWeekDay == 0)
            {
                firstWeekDay = 7;
            }

            // 時間帯最大行作成
            int rowCount = 0;
            int menuCount = 0;
            foreach (OneDayWeekMenu menu in DayWeekMenu)
            {
                // A new day or zone closes the previous group and stores its size in its week's
                // slot if larger.
                if (prevDay != menu.Day || prevTimeZone != menu.TimeZoonId)
                {
                    if (menuCount == 0)
                    {
                        // The very first record has no previous day, so its own day gives the
                        // week.
                        this.GetrCelPosition(menu.Day, Year, Month, ref weekRow, ref weekCol);
                    }
                    else
                    {
                        // Later groups are stored under the week of the day that just ended.
                        this.GetrCelPosition(prevDay, Year, Month, ref weekRow, ref weekCol);
                    }

                    // Column 0 is a Sunday, which GetrCelPosition reports as the start of the next
                    // row, so it is moved back into the week it ends.
                    if (weekCol == 0 && weekRow > 0)
                    {
                        weekRow--;
                    }

                    // The first group (prevTimeZone -1) has nothing to store.
                    if (prevTimeZone > 0)
                    {
                        // Keeps the largest record count per week and zone, never below the
                        // minimum set above.
                        if (maxRows[weekRow, prevTimeZone - 1] < rowCount)
                        {
                            maxRows[weekRow, prevTimeZone - 1] = rowCount;
                        }

                        rowCount = 0;
                    }
                }

                prevDay = menu.Day;
                prevTimeZone = menu.TimeZoonId;

                rowCount++;
                menuCount++;
            }

            // 最終時間帯最大行作成
            if (prevTimeZone > 0)
            {
                // The last group never meets a change inside the loop, so it is stored here.
                this.GetrCelPosition(prevDay, Year, Month, ref weekRow, ref weekCol);
                if (weekCol == 0 && weekRow > 0)
                {
                    weekRow--;
                }

                if (maxRows[weekRow, prevTimeZone - 1] < rowCount)
                {
                    maxRows[weekRow, prevTimeZone - 1] = rowCount;
                }

                rowCount = 0;
            }

            // 週の数
            int weekCount = ((daysInMonth - (7 - firstWeekDay + 1)) + 6) / 7 + 1;

            // 表Header作成
            dayNumber = 1;
            // The first week's header row is grid row 3.
            weekRow = 3;
            // Builds each week's header row and its four zone areas, moving weekRow down by their
            // heights.
            for (int week = 1; week <= weekCount; week++)
            {
                // 罫線縦
                this.CelCopy(sheet, 3, 100, 3 + maxRows[week - 1, 0] + 1, 100 + 14, weekRow, 2);
                // Each day spans two columns in the header row: columns 2-3, 4-5, ... 14-15.
                this.SetMagen(flexPreview, weekRow, 2, weekRow, 2 + 1);
                this.SetMagen(flexPreview, weekRow, 4, weekRow, 4 + 1);
                this.SetMagen(flexPreview, weekRow, 6, weekRow, 6 + 1);
                this.SetMagen(flexPreview, weekRow, 8, weekRow, 8 + 1);
                // The header row's seven pairs are merged so each day number is centred over its
                // two columns.
                this.SetMagen(flexPreview, weekRow, 10, weekRow, 10 + 1);
                this.SetMagen(flexPreview, weekRow, 12, weekRow, 12 + 1);
                this.SetMagen(flexPreview, weekRow, 14, weekRow, 14 + 1);

                // 中央表示
                this.SetCelAlign(flexPreview, TextAlignEnum.CenterCenter, System.Drawing.Color.White, weekRow, 2, weekRow, 2 + 14);

                // 見出し行かどうか
                if (weekRow == 3)
                {
                    // The first week's header is cleared, then filled from the start weekday.
                    for (int day = 1; day <= 7; day++)
                    {
                        this.flexPreview.SetData(weekRow, day * 2, string.Empty);
                    }

                    // A month starting Wednesday (3) puts days 1 to 5 in columns 6, 8, 10, 12 and
                    // 14.
                    for (int day = firstWeekDay; day <= 7; day++)
                    {
                        this.flexPreview.SetData(weekRow, day * 2, dayNumber);
                        dayNumber++;
                    }
                }
                else
                {
                    // Later weeks are cleared first so cells past the month's end stay empty.
                    for (int day = 1; day <= 7; day++)
                    {
                        this.flexPreview.SetData(weekRow, day * 2, string.Empty);
                    }

                    // Numbers continue until the last day of the month; the remaining cells stay
                    // empty.
                    for (int day = 1; day <= 7; day++)
                    {
                        if (dayNumber <= daysInMonth)
                        {
                            this.flexPreview.SetData(weekRow, day * 2, dayNumber);
                            dayNumber++;
                        }
                    }
                }

                // 次の時間帯の行にする
                weekRow = weekRow + maxRows[week - 1, 0] + 1;
                // The second zone's area takes template rows 4 onward, as many as that zone's
                // height.
                this.CelCopy(sheet, 4, 100, 3 + maxRows[week - 1, 1], 100 + 14, weekRow, 2);

                // 次の時間帯の行にする
                weekRow = weekRow + maxRows[week - 1, 1];
                // The third zone's area follows the same pattern.
                this.CelCopy(sheet, 4, 100, 3 + maxRows[week - 1, 2], 100 + 14, weekRow, 2);

                // 次の時間帯の行にする
                weekRow = weekRow + maxRows[week - 1, 2];
                // The fourth zone's area follows the same pattern; its minimum height is 2.
                this.CelCopy(sheet, 4, 100, 3 + maxRows[week - 1, 3], 100 + 14, weekRow, 2);

                // 次の見出しの行にする
                weekRow = weekRow + maxRows[week - 1, 3];
            }

            // 月のいちばん最後の罫線の出力
            this.CelCopy(sheet, 200, 100, 200, 100 + 14, weekRow, 2);

            // 色を白くする
            this.SetColor(flexPreview, System.Drawing.Color.White, 0, 0, weekRow + 1, 3 + 14);
            // Re-centres rows 2 and 3 after the white background was applied over the whole area.
            this.SetCelAlign(flexPreview, TextAlignEnum.CenterCenter, System.Drawing.Color.White, 2, 2, 3, 2 + 14);

            // 列数の確定
            this.flexPreview.Cols.Count = 3 + 14;

            // 行数の確定
            this.flexPreview.Rows.Count = weekRow + 1;

            // 献立データの出力
            prevDay = -1;
            // Second pass writes the records into the prepared areas.
            prevTimeZone = -1;
            foreach (OneDayWeekMenu menu in DayWeekMenu)
            {
                // A new day recomputes its column and the row of its week's first zone.
                if (prevDay != menu.Day)
                {
                    // Row 4 is the first body row below the first header row 3.
                    rowIndex = 4;
                    weekRow = 0;
                    weekCol = 0;
                    // prevTimeZone 0 makes the zone check below run for a day that starts beyond
                    // zone 1.
                    prevTimeZone = 0;

                    // 添え字を計算する
                    this.GetrCelPosition(menu.Day, Year, Month, ref weekRow, ref weekCol);

                    // 0だったら一つ前の行の最終列
                    if (weekCol == 0)
                    {
                        // A Sunday belongs to the last column of the previous row.
                        weekRow--;
                        weekCol = 7;
                    }

                    // Skips the full height of each earlier week plus its header row: 4 + (m0 + m1
                    // + m2 + m3 + 1) per week.
                    for (int week = 0; week < weekRow; week++)
                    {
                        rowIndex += maxRows[week, 0] + maxRows[week, 1] + maxRows[week, 2] + maxRows[week, 3] + 1;
                    }
                }

                // A zone above 1 moves to that zone's first row; in the first week with zone
                // heights 4, 4, 4, 2, zone 2 starts at row 4 + 4 = 8 and zone 3 at row 12.
                if (prevTimeZone != menu.TimeZoonId && menu.TimeZoonId > 1)
                {
                    rowIndex = 4;
                    for (int week = 0; week < weekRow; week++)
                    {
                        rowIndex += maxRows[week, 0] + maxRows[week, 1] + maxRows[week, 2] + maxRows[week, 3] + 1;
                    }

                    for (int timeZone = 1; timeZone < menu.TimeZoonId; timeZone++)
                    {
                        rowIndex += maxRows[weekRow, timeZone - 1];
                    }
                }

                // Column weekCol*2 holds the allergy text and the next column the menu name.
                this.flexPreview.SetData(rowIndex, weekCol * 2, menu.Allergy);
                this.flexPreview.SetData(rowIndex, (weekCol * 2) + 1, menu.MenuName);
                prevDay = menu.Day;
                prevTimeZone = menu.TimeZoonId;
                // Each record takes the next row within its zone.
                rowIndex++;
            }
        }

        /// <summary>
        /// 献立１食単位取得データExcol出力
        /// </summary>
        /// <param name="rSearchType">検索タイプ</param>
        /// <param name="MealWeekMenu">献立１食単位取得データ</param>
        /// <param name="Year">年</param>
        /// <param name="Month">月</param>
        public void PrExcelMealAllergy(SearchType rSearchType, List<OneMealWeekMenu> MealWeekMenu, int Year, int Month)
        {
            // Same calendar template as the day version, with a meal header.
            this.ExcelName = "統計週間献立.xlsx";
            this.SheetName = "週間献立";
            // Header holds the layout kind, then the year and month given.
            this.PrHeader = "週間献立一食 " + Year + "年" + Month + "月";
            this.PrYoko = true;
            // Same load sequence for styles, pictures, values and merged ranges.
            C1.C1Excel.C1XLBook book = new C1.C1Excel.C1XLBook();
            string templatePath = PathService.DataRoot() + "template90\\" + "template_" + this.ExcelName;

            book.Load(templatePath);
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.flexPreview.LoadExcel(templatePath, this.SheetName, C1.Win.C1FlexGrid.FileFlags.SaveMergedRanges | C1.Win.C1FlexGrid.FileFlags.LoadMergedRanges);
            XLSheet sheet = book.Sheets[this.SheetName];
            foreach (XLPictureShape picture in sheet.Shapes)
            {
                this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column).ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column, picture.Image);
            }

            // Excelテンプレートのセルと罫線の情報を取得する
            for (int nRow = this.flexPreview.Rows.Fixed; nRow < this.flexPreview.Rows.Count; nRow++)
            {
                // Template styles become user data for the border drawing.
                for (int nCol = this.flexPreview.Cols.Fixed; nCol < this.flexPreview.Cols.Count; nCol++)
                {
                    XLCell cell = sheet.GetCell(nRow - this.flexPreview.Rows.Fixed, nCol - this.flexPreview.Cols.Fixed);
                    if (cell != null)
                    {
                        this.flexPreview.SetUserData(nRow, nCol, cell.Style);
                    }
                }
            }

            // 週間リストを分解するためのキー項目
            int dayNumber = 0;
            int weekRow = 0;
            int weekCol = 0;
            int prevDay = -1;
            // One height per calendar week; this layout has no time-zone areas.
            int[] maxRows = new int[6];

            // 週ごとの最大行数を初期化する
            for (int week = 0; week < 6; week++)
            {
                // Each week gets at least 4 body rows.
                maxRows[week] = 4;
            }

            // 月間カレンダーの開始曜日作成
            int daysInMonth = DateTime.DaysInMonth(Year, Month);
            System.DateTime firstDay = new System.DateTime(Year, Month, 1);
            // Weekday of the first, converted to Monday 1 to Sunday 7 below.
            int firstWeekDay = (int)firstDay.DayOfWeek;
            if (firstWeekDay == 0)
            {
                firstWeekDay = 7;
            }

            // 週ごとの最大行作成
            int rowCount = 0;
            int menuCount = 0;
            foreach (OneMealWeekMenu menu in MealWeekMenu)
            {
                // A new day stores the finished day's record count in its week if larger.
                if (prevDay != menu.Day)
                {
                    if (menuCount == 0)
                    {
                        this.GetrCelPosition(menu.Day, Year, Month, ref weekRow, ref weekCol);
                    }
                    else
                    {
                        this.GetrCelPosition(prevDay, Year, Month, ref weekRow, ref weekCol);
                    }

                    // Sunday (column 0) is moved back into the week it ends.
                    if (weekCol == 0 && weekRow > 0)
                    {
                        weekRow--;
                    }

                    // Keeps the largest per-day record count of each week.
                    if (maxRows[weekRow] < rowCount)
                    {
                        maxRows[weekRow] = rowCount;
                    }

                    rowCount = 0;
                }

                prevDay = menu.Day;
                rowCount++;
                menuCount++;
            }

            // 最終週の最大行作成
            this.GetrCelPosition(prevDay, Year, Month, ref weekRow, ref weekCol);
            // The last day is stored here, with the same Sunday adjustment.
            if (weekCol == 0 && weekRow > 0)
            {
                weekRow--;
            }

            if (maxRows[weekRow] < rowCount)
            {
                maxRows[weekRow] = rowCount;
            }

            // 週の数
            int weekCount = ((daysInMonth - (7 - firstWeekDay + 1)) + 6) / 7 + 1;

            // 表Header作成
            dayNumber = 1;
            // Week header rows start at grid row 3.
            weekRow = 3;
            for (int week = 1; week <= weekCount; week++)
            {
                // 罫線縦
                this.CelCopy(sheet, 3, 100, 3 + maxRows[week - 1] + 1, 100 + 14, weekRow, 2);
                // Each day's header spans two columns.
                this.SetMagen(flexPreview, weekRow, 2, weekRow, 2 + 1);
                this.SetMagen(flexPreview, weekRow, 4, weekRow, 4 + 1);
                this.SetMagen(flexPreview, weekRow, 6, weekRow, 6 + 1);
                this.SetMagen(flexPreview, weekRow, 8, weekRow, 8 + 1);
                this.SetMagen(flexPreview, weekRow, 10, weekRow, 10 + 1);
                this.SetMagen(flexPreview, weekRow, 12, weekRow, 12 + 1);
                this.SetMagen(flexPreview, weekRow, 14, weekRow, 14 + 1);

                // 中央表示
                this.SetCelAlign(flexPreview, TextAlignEnum.CenterCenter, System.Drawing.Color.White, weekRow, 2, weekRow, 2 + 14);

                // 見出し行かどうか
                if (weekRow == 3)
                {
                    // The first week is filled from the start weekday.
                    for (int i = 1; i <= 7; i++)
                    {
                        this.flexPreview.SetData(weekRow, i * 2, string.Empty);
                    }

                    for (int i = firstWeekDay; i <= 7; i++)
                    {
                        this.flexPreview.SetData(weekRow, i * 2, dayNumber);
                        dayNumber++;
                    }
                }
                else
                {
                    // Later weeks are cleared, then filled until the month ends.
                    for (int i = 1; i <= 7; i++)
                    {
                        this.flexPreview.SetData(weekRow, i * 2, string.Empty);
                    }

                    for (int i = 1; i <= 7; i++)
                    {
                        if (dayNumber <= daysInMonth)
                        {
                            this.flexPreview.SetData(weekRow, i * 2, dayNumber);
                            dayNumber++;
                        }
                    }
                }

                // 次の見出しの行にする
                weekRow = weekRow + maxRows[week - 1] + 1;
            }

            // 月のいちばん最後の罫線の出力
            this.CelCopy(sheet, 200, 100, 200, 100 + 14, weekRow, 2);

            // 色を白くする
            this.SetColor(flexPreview, System.Drawing.Color.White, 0, 0, weekRow + 1, 3 + 14);
            // Re-centres rows 2 and 3 after the whole area was made white.
            this.SetCelAlign(flexPreview, TextAlignEnum.CenterCenter, System.Drawing.Color.White, 2, 2, 3, 2 + 14);

            // 列数の確定
            this.flexPreview.Cols.Count = 3 + 14;

            // 行数の確定
            this.flexPreview.Rows.Count = weekRow + 1;

            // 献立データの出力
            prevDay = -1;
            // rowIndex is recomputed at each new day.
            int rowIndex = 0;
            foreach (OneMealWeekMenu menu in MealWeekMenu)
            {
                if (prevDay != menu.Day)
                {
                    // Row 4 is the first body row of the first week.
                    rowIndex = 4;
                    weekRow = 0;
                    weekCol = 0;
                    this.GetrCelPosition(menu.Day, Year, Month, ref weekRow, ref weekCol);
                    if (weekCol == 0)
                    {
                        // Sunday goes to column 7 of the previous row.
                        weekRow--; // 配列調整
                        weekCol = 7;
                    }

                    // Each earlier week adds its height plus its header row: with heights 4 and 6,
                    // a day in the third week starts at 4 + 5 + 7 = 16.
                    for (int i = 0; i < weekRow; i++)
                    {
                        rowIndex += maxRows[i] + 1;
                    }
                }

                // Allergy text and menu name go into the day's two columns.
                this.flexPreview.SetData(rowIndex, weekCol * 2, menu.Allergy);
                this.flexPreview.SetData(rowIndex, (weekCol * 2) + 1, menu.MenuName);
                prevDay = menu.Day;
                // Each record of the day takes the next row.
                rowIndex++;
            }
        }

        /// <summary>
        /// 献立１品単位取得データExcol出力
        /// </summary>
        /// <param name="rSearchType">検索タイプ</param>
        /// <param name="ItemWeekMenu">献立１品単位取得データ</param>
        /// <param name="Year">年</param>
        /// <param name="Month">月</param>
        public void PrExcelItemAllergy(SearchType rSearchType, List<OneItemWeekMenu> ItemWeekMenu, int Year, int Month)
        {
            // Same calendar template, with an item header.
            this.ExcelName = "統計週間献立.xlsx";
            this.SheetName = "週間献立";
            this.PrHeader = "週間献立一品 " + Year + "年" + Month + "月";
            this.PrYoko = true;
            // Same load sequence for styles, pictures, values and merged ranges.
            C1.C1Excel.C1XLBook book = new C1.C1Excel.C1XLBook();
            string templatePath = PathService.DataRoot() + "template90\\" + "template_" + this.ExcelName;

            book.Load(templatePath);
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.flexPreview.LoadExcel(templatePath, this.SheetName, C1.Win.C1FlexGrid.FileFlags.SaveMergedRanges | C1.Win.C1FlexGrid.FileFlags.LoadMergedRanges);
            XLSheet sheet = book.Sheets[this.SheetName];
            foreach (XLPictureShape picture in sheet.Shapes)
            {
                this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column).ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + picture.Row, this.flexPreview.Cols.Fixed + picture.Column, picture.Image);
            }

            // Excelテンプレートのセルと罫線の情報を取得する
            for (int nRow = this.flexPreview.Rows.Fixed; nRow < this.flexPreview.Rows.Count; nRow++)
            {
                // Template styles become user data for the border drawing.
                for (int nCol = this.flexPreview.Cols.Fixed; nCol < this.flexPreview.Cols.Count; nCol++)
                {
                    XLCell cell = sheet.GetCell(nRow - this.flexPreview.Rows.Fixed, nCol - this.flexPreview.Cols.Fixed);
                    if (cell != null)
                    {
                        this.flexPreview.SetUserData(nRow, nCol, cell.Style);
                    }
                }
            }

            // 週間リストを分解するためのキー項目
            int dayNumber = 0;
            int weekRow = 0;
            int weekCol = 0;
            int prevDay = -1;
            // One height per calendar week, at least 4.
            int[] maxRows = new int[6];

            // 週ごとの最大行数を初期化する
            for (int week = 0; week < 6; week++)
            {
                maxRows[week] = 4;
            }

            // 月間カレンダーの開始曜日作成
            int daysInMonth = DateTime.DaysInMonth(Year, Month);
            System.DateTime firstDay = new System.DateTime(Year, Month, 1);
            int firstWeekDay = (int)firstDay.DayOfWeek;
            if (firstWeekDay == 0)
            {
                firstWeekDay = 7;
            }

            // 週ごとの最大行作成
            int rowCount = 0;
            int menuCount = 0;
            foreach (OneItemWeekMenu menu in ItemWeekMenu)
            {
                // A new day stores the finished day's record count in its week if larger.
                if (prevDay != menu.Day)
                {
                    if (menuCount == 0)
                    {
                        this.GetrCelPosition(menu.Day, Year, Month, ref weekRow, ref weekCol);
                    }
                    else
                    {
                        this.GetrCelPosition(prevDay, Year, Month, ref weekRow, ref weekCol);
                    }

                    // Sunday (column 0) is moved back into the week it ends.
                    if (weekCol == 0 && weekRow > 0)
                    {
                        weekRow--;
                    }

                    if (maxRows[weekRow] < rowCount)
                    {
                        maxRows[weekRow] = rowCount;
                    }

                    rowCount = 0;
                }

                prevDay = menu.Day;
                rowCount++;
                menuCount++;
            }

            // 最終週の最大行作成
            this.GetrCelPosition(prevDay, Year, Month, ref weekRow, ref weekCol);
            // The last day is stored here, with the same Sunday adjustment.
            if (weekCol == 0 && weekRow > 0)
            {
                weekRow--;
            }

            if (maxRows[weekRow] < rowCount)
            {
                maxRows[weekRow] = rowCount;
            }

            // 週の数
            int weekCount = ((daysInMonth - (7 - firstWeekDay + 1)) + 6) / 7 + 1;

            // 表Header作成
            dayNumber = 1;
            // Week header rows start at grid row 3.
            weekRow = 3;
            for (int week = 1; week <= weekCount; week++)
            {
                // 罫線縦
                this.CelCopy(sheet, 3, 100, 3 + maxRows[week - 1] + 1, 100 + 14, weekRow, 2);
                this.SetMagen(flexPreview, weekRow, 2, weekRow, 2 + 1);
                this.SetMagen(flexPreview, weekRow, 4, weekRow, 4 + 1);
                this.SetMagen(flexPreview, weekRow, 6, weekRow, 6 + 1);
                this.SetMagen(flexPreview, weekRow, 8, weekRow, 8 + 1);
                this.SetMagen(flexPreview, weekRow, 10, weekRow, 10 + 1);
                this.SetMagen(flexPreview, weekRow, 12, weekRow, 12 + 1);
                this.SetMagen(flexPreview, weekRow, 14, weekRow, 14 + 1);

                // 中央表示
                this.SetCelAlign(flexPreview, TextAlignEnum.CenterCenter, System.Drawing.Color.White, weekRow, 2, weekRow, 2 + 14);

                // 見出し行かどうか
                if (weekRow == 3)
                {
                    for (int i = 1; i <= 7; i++)
                    {
                        this.flexPreview.SetData(weekRow, i * 2, string.Empty);
                    }

                    // First week filled from the start weekday.
                    for (int i = firstWeekDay; i <= 7; i++)
                    {
                        this.flexPreview.SetData(weekRow, i * 2, dayNumber);
                        dayNumber++;
                    }
                }
                else
                {
                    for (int i = 1; i <= 7; i++)
                    {
                        this.flexPreview.SetData(weekRow, i * 2, string.Empty);
                    }

                    // Later weeks filled until the month ends.
                    for (int i = 1; i <= 7; i++)
                    {
                        if (dayNumber <= daysInMonth)
                        {
                            this.flexPreview.SetData(weekRow, i * 2, dayNumber);
                            dayNumber++;
                        }
                    }
                }

                // 次の見出しの行にする
                weekRow = weekRow + maxRows[week - 1] + 1;
            }

            // 月のいちばん最後の罫線の出力
            this.CelCopy(sheet, 200, 100, 200, 100 + 14, weekRow, 2);

            // 色を白くする
            this.SetColor(flexPreview, System.Drawing.Color.White, 0, 0, weekRow + 1, 3 + 14);
            // Re-centres rows 2 and 3 after the white background.
            this.SetCelAlign(flexPreview, TextAlignEnum.CenterCenter, System.Drawing.Color.White, 2, 2, 3, 2 + 14);

            // 列数の確定
            this.flexPreview.Cols.Count = 3 + 14;

            // 行数の確定
            this.flexPreview.Rows.Count = weekRow + 1;

            // 献立データの出力
            prevDay = -1;
            int rowIndex = 0;
            foreach (OneItemWeekMenu menu in ItemWeekMenu)
            {
                if (prevDay != menu.Day)
                {
                    // Row 4 is the first body row of the first week.
                    rowIndex = 4;
                    weekRow = 0;
                    weekCol = 0;
                    this.GetrCelPosition(menu.Day, Year, Month, ref weekRow, ref weekCol);
                    if (weekCol == 0)
                    {
                        // Sunday goes to column 7 of the previous row.
                        weekRow--; // 配列調整
                        weekCol = 7;
                    }

                    // Skips each earlier week's height plus its header row.
                    for (int i = 0; i < weekRow; i++)
                    {
                        rowIndex += maxRows[i] + 1;
                    }
                }

                // Allergy text and menu name go into the day's two columns.
                this.flexPreview.SetData(rowIndex, weekCol * 2, menu.Allergy);
                this.flexPreview.SetData(rowIndex, (weekCol * 2) + 1, menu.MenuName);
                prevDay = menu.Day;
                rowIndex++;
            }
        }

        /// <summary>
        /// 日付の列の位置を返す
        /// </summary>
        /// <param name="day">月の日付</param>
        /// <param name="Year">年</param>
        /// <param name="Month">月</param>
        /// <param name="row">月の何行目か</param>
        /// <param name="col">月の何列目か</param>
        private void GetrCelPosition(int day, int Year, int Month, ref int row, ref int col)
        {
            // 月初データの作成
            System.DateTime firstDay = new System.DateTime(Year, Month, 1);
            // The "d" format yields the weekday number, Sunday 0 to Saturday 6.
            int offset = int.Parse(firstDay.DayOfWeek.ToString("d"));

            // Turns it into a Monday-based offset: Monday 0, Tuesday 1, ... Sunday 6.
            if (offset == 0)
            {
                offset = 6;
            }
            else
            {
                offset--;
            }

            // With a Wednesday start (offset 2), day 1 gives column 3 in row 0, day 5 gives column
            // 0 in row 1, which callers treat as the Sunday of row 0, and day 6 gives column 1 in
            // row 1.
            col = (day + offset) % 7;
            row = (day + offset) / 7;
        }

        /// <summary>
        /// アレルギーマスタ内の位置を取得する
        /// </summary>
        /// <param name="AllergyCategory">アレルギーカテゴリ番号</param>
        /// <returns>アレルギーマスタ内の位置（該当なしは-1）</returns>
        private int GetAllergyNo(string AllergyCategory)
        {
            // -1 is returned when no entry matches, which the detail table treats as no column.
            int result = -1;

            // アレルギーマスタの名称を行にする
            int index = 0;
            // Scans AllergyMaster in list order, so the position matches the header columns only
            // when every entry's kind flag is on.
            foreach (AllergyMasterData master in this.AllergyMaster)
            {
                // Exact string comparison; the first match wins.
                if (master.AllergyCategory == AllergyCategory)
                {
                    result = index;
                    break;
                }

                index++;
            }

            return result;
        }

        /// <summary>
        /// セル文字を縦にします。
        /// </summary>
        /// <param name="Grid">文字を入力するフレックスグリッド</param>
        /// <param name="row">セルの開始行番号</param>
        /// <param name="col">セルの開始列番号</param>
        /// <param name="row2">セルの終了行番号</param>
        /// <param name="col2">セルの終了列番号</param>
        private void SetTextTate(C1FlexGrid Grid, int row, int col, int row2, int col2)
        {
            // A named cell style with upward text direction is assigned to the whole range.
            CellStyle style1 = Grid.Styles.Add("TextDirection");
            style1.TextDirection = TextDirectionEnum.Up;

            // Regionを作成する
            CellRange Cr = Grid.GetCellRange(row, col, row2, col2);

            // CellRange に対しスタイルを設定する
            Cr.Style = style1;
        }

        /// <summary>
        /// 強制的に列をのぞきます。
        /// </summary>
        /// <param name="Grid">ののぞく対象のグリット</param>
        /// <param name="col">指定する列番号</param>
        private void PrItemDelete(C1FlexGrid Grid, int col)
        {
            // Loads the print-delete settings for the group of NMService.isGroupId.
            List<PrDelete> PrDelete = new List<PrDelete>();
            PrDelete = PrDeleteManager.GetList(NMService.isGroupId);
            foreach (PrDelete pItemData in PrDelete)
            {
                // Only entries with DelKbn set hide columns; PrNo is always used, PrNo2 and PrNo3
                // only when above 0, each as an offset from col.
                if (pItemData.DelKbn == true)
                {
                    Grid.Cols[col + pItemData.PrNo].Width = 0;
                    if (pItemData.PrNo2 > 0)
                    {
                        Grid.Cols[col + pItemData.PrNo2].Width = 0;
                    }

                    if (pItemData.PrNo3 > 0)
                    {
                        Grid.Cols[col + pItemData.PrNo3].Width = 0;
                    }
                }
            }
        }

        /// <summary>
        /// セルに画像をセットします
        /// </summary>
        /// <param name="Grid">画像をセットするグリッド</param>
        /// <param name="row">セルの行番号</param>
        /// <param name="col">セルの列番号</param>
        /// <param name="FileName">画像ファイル名</param>
        private void SetImage(C1FlexGrid Grid, int row, int col, string FileName)
        {
            // Reads the image file on each call and places it in the given cell.
            Grid.SetCellImage(row, col, Image.FromFile(FileName));
        }

        /// <summary>
        /// セルのコピーをおこなう
        /// </summary>
        /// <param name="Grid">コピーするグリット</param>
        /// <param name="sheet">コピー元シート</param>
        /// <param name="row">コピー元開始行</param>
        /// <param name="col">コピー元開始列</param>
        /// <param name="row2">コピー元終了行</param>
        /// <param name="col2">コピー元終了列</param>
        /// <param name="rowto">コピー先開始行</param>
        /// <param name="colto">コピー先開始列</param>
        private void CelCopy(C1FlexGrid Grid, XLSheet sheet, int row, int col, int row2, int col2, int rowto, int colto)
        {
            // Unlike the other CelCopy, this one also copies values: style from the sheet, data
            // from the grid's own source cell, so template text loaded by LoadExcel is repeated at
            // the target.
            int toRow = rowto;
            int toCol = colto;

            for (int ie = row; ie <= row2; ie++)
            {
                toCol = colto;
                for (int ieb = col; ieb <= col2; ieb++)
                {
                    // Missing sheet cells are skipped, and their value is not copied either.
                    XLCell cell = sheet.GetCell(ie - Grid.Rows.Fixed, ieb - Grid.Cols.Fixed);

                    if (cell != null)
                    {
                        Grid.SetUserData(toRow, toCol, cell.Style);
                        Grid.SetData(toRow, toCol, Grid.GetData(ie, ieb));
                    }

                    toCol++;
                }

                toRow++;
            }
        }

        /// <summary>
        /// フレックスグリッドに色をセットします
        /// </summary>
        /// <param name="Grid">色を塗るフレックスグリッド</param>
        /// <param name="pColor">セットする色(System.Drawing.Color.White)</param>
        /// <param name="row">グリットのセル位置(開始行)</param>
        /// <param name="col">グリットのセル位置(開始列)</param>
        /// <param name="row2">グリットのセル位置(終了行)</param>
        /// <param name="col2">グリットのセル位置(終了列)</param>
        private void SetColor(C1FlexGrid Grid, System.Drawing.Color pColor, int row, int col, int row2, int col2)
        {
            // 背景色変更
            CellStyle style1 = Grid.Styles.Add("BlueCell");
            // A named style with the given background colour is applied over the range, replacing
            // the style each cell had.
            style1.BackColor = pColor;
            CellRange Cr = Grid.GetCellRange(row, col, row2, col2);
            Cr.Style = style1;
        }

        /// <summary>
        /// フレックスグリッドにセット位置をセットします
        /// </summary>
        /// <param name="Grid">段位位置を返信するフレックスグリッド</param>
        /// <param name="Ali">セットする位置(TextAlignEnum.LeftCenter)</param>
        /// <param name="pColor">セットする色(System.Drawing.Color.White)</param>
        /// <param name="row">グリットのセル位置(開始行)</param>
        /// <param name="col">グリットのセル位置(開始列)</param>
        /// <param name="row2">グリットのセル位置(終了行)</param>
        /// <param name="col2">グリットのセル位置(終了列)</param>
        private void SetCelAlign(C1FlexGrid Grid, TextAlignEnum Ali, System.Drawing.Color pColor, int row, int col, int row2, int col2)
        {
            // セット位置変更
            CellStyle style1 = Grid.Styles.Add("TextAlign");
            // Alignment and background come together in one named style applied to the range.
            style1.TextAlign = Ali;
            style1.BackColor = pColor;
            CellRange Cr = Grid.GetCellRange(row, col, row2, col2);
            Cr.Style = style1;
        }

        /// <summary>
        /// フレックスグリッドにマージした状態でセットします
        /// </summary>
        /// <param name="Grid">セットするフレックスグリッド</param>
        /// <param name="row">グリットのセル位置(開始行)</param>
        /// <param name="col">グリットのセル位置(開始列)</param>
        /// <param name="row2">グリットのセル位置(終了行)</param>
        /// <param name="col2">グリットのセル位置(終了列)</param>
        private void SetMagen(C1FlexGrid Grid, int row, int col, int row2, int col2)
        {
            // 開始セルの結合範囲を取得する
            CellRange Tr = Grid.GetMergedRange(row, col);
            // The start cell's merged range supplies the style, value and user data spread over
            // the new range, so its border style is repeated across the merge.
            CellRange Cr = Grid.GetCellRange(row, col, row2, col2);
            Cr.Style = Tr.StyleNew;
            Cr.Data = Tr.Data;
            Cr.UserData = Tr.UserData;
            // The new range joins MergedRanges, which the Custom merge mode uses to draw it as one
            // cell.
            Grid.MergedRanges.Add(Cr);
        }

        /// <summary>
        /// Flex描写
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void flexPreview_OwnerDrawCell_1(object sender, OwnerDrawCellEventArgs e)
        {
        }

        #region // デフォルトPreviewのEnum定義

        /// <summary>
        /// デフォルトPreviewのEnum定義
        /// </summary>
        private class DefaultToolStripEnum
        {
            /// <summary>Index位置</summary>
            public const int Print = 0;

            /// <summary>Index位置</summary>
            public const int Zoom = 1;

            /// <summary>Index位置</summary>
            public const int Separator1 = 2;

            /// <summary>Index位置</summary>
            public const int OnePage = 3;

            /// <summary>Index位置</summary>
            public const int TwoPage = 4;

            /// <summary>Index位置</summary>
            public const int ThreePage = 5;

            /// <summary>Index位置</summary>
            public const int FourPage = 6;

            /// <summary>Index位置</summary>
            public const int SixPage = 7;

            /// <summary>Index位置</summary>
            public const int Separator2 = 8;

            /// <summary>Index位置</summary>
            public const int Close = 9;

            /// <summary>Index位置</summary>
            public const int PageNo = 10;

            /// <summary>Index位置</summary>
            public const int PageLabel = 11;
        }
        #endregion
    }
}
