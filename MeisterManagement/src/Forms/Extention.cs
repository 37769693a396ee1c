/*
 * Extends C1FlexGrid so that an Excel workbook can serve as a report template. ExInitialize sets
 * the grid up for owner drawing and rebuilds the print preview toolbar; ExLoadExcel reads layout
 * settings and the Template sheet; ExAddPage and ExAddLoop append copies of the header or repeat
 * rows; ExSaveExcel, ExPrint and ExPreview write or print the result. Each cell's Excel XLStyle is
 * kept in the grid's UserData, where flex_OwnerDrawCell reads it to draw borders and ExSaveExcel
 * writes it back. All state is static, so the layout in _exControl and the preview controls are
 * shared by every grid, and ExInitialize must run before ExPreview. During a preview, the
 * BeginPrint, PrintPage and EndPrint handlers count pages, and the toolbar handlers use that count
 * for zoom and paging.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.C1Excel;
using MeisterManagement.Properties;

namespace MeisterManagement.Forms
{
    public static partial class Extention
    {
        /// <summary>
        /// プレビューズーム画面のステップサイズ
        /// </summary>
        const double PrintZoomValue = 1.5;
        /// <summary>
        /// プレビューズーム最小ステップ
        /// </summary>
        const int PrintZoomMin = -4;
        /// <summary>
        /// プレビューズーム最大ステップ
        /// </summary>
        const int PrintZoomMax = 4;

        /// <summary>
        /// 現在プレビューズームステップ
        /// </summary>
        static int PrintZoomCount;
        /// <summary>
        /// 印刷動作でのプレビュー
        /// </summary>
        static PrintDocument PrintDoc;
        /// <summary>
        /// 印刷動作でのダイアログ
        /// </summary>
        static PrintPreviewDialog PrintDlg;
        /// <summary>
        /// プレビュー画面表示の判断フラグ
        /// </summary>
        static bool IsPreview;
        /// <summary>
        /// プレビューページ数
        /// </summary>
        static int PrintPageMax;
        /// <summary>
        /// プレビューページ表示数
        /// </summary>
        static int PrintPageCount;
        /// <summary>
        /// プレビュー画面更新時のページ数
        /// </summary>
        static NumericUpDown DefaultToolStripPageNo;
        /// <summary>
        /// プレビュー画面表示のページ表示を制御するための表示固定 ToolStripButton
        /// </summary>
        static ToolStripButton DefaultToolStripPrint;
        /// <summary>
        /// プレビュー画面表示のページ表示を制御するための表示固定 ToolStripButton
        /// </summary>
        static ToolStripButton DefaultToolStripOnePage;
        /// <summary>
        /// プレビュー画面表示のページ表示を制御するための表示固定 ToolStripButton
        /// </summary>
        static ToolStripButton DefaultToolStripTwoPage;
        /// <summary>
        /// 表示固定ボタン
        /// </summary>
        static ToolStripButton CustomToolStripPrint;
        /// <summary>
        /// 表示固定ボタン
        /// </summary>
        static ToolStripButton CustomToolStripOnePage;
        /// <summary>
        /// 表示固定ボタン
        /// </summary>
        static ToolStripButton CustomToolStripTwoPage;
        /// <summary>
        /// 表示固定ボタン
        /// </summary>
        static ToolStripButton CustomToolStripZoomOut;
        /// <summary>
        /// 表示固定ボタン
        /// </summary>
        static ToolStripButton CustomToolStripZoomIn;
        /// <summary>
        /// 表示固定ボタン
        /// </summary>
        static ToolStripButton CustomToolStripPrev;
        /// <summary>
        /// 表示固定ボタン
        /// </summary>
        static ToolStripButton CustomToolStripNext;
        /// <summary>
        /// 表示固定ボタン
        /// </summary>
        static ToolStripButton CustomToolStripClose;
        /// <summary>
        /// 表示固定ボタン
        /// </summary>
        static ToolStripLabel CustomToolStripPage;
        /// <summary>
        /// プレビューボタン制御用列挙型
        /// 基本になるdefaultのToolStripButton位置
        /// </summary>
        private class DefaultToolStripEnum
        {
            /// <summary>
            /// Zero-based indexes of the items on the dialog's built-in ToolStrip.
            /// InitializePreview hides these items and CustomToolStripClose_Click looks up Close by
            /// index, so custom items must be appended after them to keep these indexes valid.
            /// </summary>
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
        };
        /// <summary>
        /// パネル
        /// </summary>
        static Panel CustomPanelPage = new Panel();
        /// <summary>
        /// Page-range widgets hosted on CustomPanelPage: the radio buttons choose all pages or a
        /// range, the two numbers hold the from and to pages, and the labels caption them. They are
        /// created once, when the class is initialized, and are not created per grid.
        /// </summary>
        static GrapeCity.Win.Buttons.GcRadioButton CustomRadioPrintAll = new GrapeCity.Win.Buttons.GcRadioButton();
        static GrapeCity.Win.Buttons.GcRadioButton CustomRadioPrintSel = new GrapeCity.Win.Buttons.GcRadioButton();
        static GrapeCity.Win.Editors.GcNumber CustomNumberPageF = new GrapeCity.Win.Editors.GcNumber();
        static GrapeCity.Win.Editors.GcNumber CustomNumberPageT = new GrapeCity.Win.Editors.GcNumber();
        static GrapeCity.Win.Buttons.GcLabel CustomLabelPageF = new GrapeCity.Win.Buttons.GcLabel();
        static GrapeCity.Win.Buttons.GcLabel CustomLabelPageT = new GrapeCity.Win.Buttons.GcLabel();
        /// <summary>
        /// 現在のＣ１ベースコントロール
        /// </summary>
        static ExcelControl _exControl = new ExcelControl();

        //-----------------------------------------------------------
        #region 初期設定
        /// <summary>
        /// Ｃ１流動製帳票データ入力
        /// </summary>
        /// <param name="flex"></param>
        public static void ExInitialize(this C1FlexGrid flex)
        {
            // Read-only display with no editing, focus rectangle or selection highlight, so the
            // grid looks like a printed form.
            flex.AllowEditing = false;
            flex.FocusRect = FocusRectEnum.None;
            flex.HighLight = HighLightEnum.Never;
            //固定列解除
            flex.Rows.Fixed = 0;
            flex.Cols.Fixed = 0;

            // Grid lines are turned off; borders come only from the stored Excel styles drawn in
            // flex_OwnerDrawCell.
            flex.Styles.Normal.Border.Style = BorderStyleEnum.None;
            flex.Styles.EmptyArea.Border.Style = BorderStyleEnum.None;

            // OwnerDraw sends every cell through flex_OwnerDrawCell, which draws the Excel borders
            // on top of the normal cell.
            flex.DrawMode = DrawModeEnum.OwnerDraw;
            flex.OwnerDrawCell += flex_OwnerDrawCell;

            // Also binds the static PrintDoc and PrintDlg to this grid's print objects and
            // rebuilds the preview toolbar; ExPreview relies on this having run.
            InitializePreview(flex);
        }
        /// <summary>
        /// Excelファイルを読み込む
        /// </summary>
        /// <param name="flex"></param>
        /// <param name="bookName"></param>
        public static void ExLoadExcel(this C1FlexGrid flex, string bookName)
        {
            // The workbook is opened twice. C1XLBook reads the Control, Fields, FieldsEx and
            // Template sheets' raw values, pictures and styles here, and flex.LoadExcel below
            // fills the grid itself.
            C1XLBook book = new C1XLBook();
            book.Load(bookName);

            //コントロールシートを読み込む最終幅と最終高さをExcel行列で算出
            XLSheet sheet = book.Sheets["Control"];
            // The Control sheet is a key/value list: column A holds a key and column B its value.
            // Reading stops at the first row whose column A is empty. Unknown keys are ignored,
            // and keys missing from the sheet keep whatever value _exControl already had.
            for (int row = 0; row < sheet.Rows.Count; row++)
            {
                if (sheet[row, 0].Value == null)
                {
                    break;
                }
                switch (Convert.ToString(sheet[row, 0].Value))
                {
                    case "Name":
                        _exControl.Name = Convert.ToString(sheet[row, 1].Value);
                        break;
                    case "PageLeft":
                        // Column letters become zero-based indexes: "C" gives 3 from
                        // ColumnNameToColumnValue, and minus one gives 2. A value with any
                        // non-uppercase character gives 0 and therefore -1.
                        _exControl.PageLeft = ColumnNameToColumnValue(Convert.ToString(sheet[row, 1].Value)) - 1;
                        break;
                    case "PageRight":
                        _exControl.PageRight = ColumnNameToColumnValue(Convert.ToString(sheet[row, 1].Value)) - 1;
                        break;
                    case "PageTop":
                        // Sheet values are 1-based Excel row numbers; subtracting one matches the
                        // grid's zero-based rows, so 40 becomes 39.
                        _exControl.PageTop = Convert.ToInt32(sheet[row, 1].Value) - 1;
                        break;
                    case "PageBottom":
                        _exControl.PageBottom = Convert.ToInt32(sheet[row, 1].Value) - 1;
                        break;
                    case "LoopTop":
                        _exControl.LoopTop = Convert.ToInt32(sheet[row, 1].Value) - 1;
                        break;
                    case "LoopBottom":
                        _exControl.LoopBottom = Convert.ToInt32(sheet[row, 1].Value) - 1;
                        break;
                }
            }
            //フィールドシートを読み込む
            sheet = book.Sheets["Fields"];
            // Both lists are replaced on every load, so fields from an earlier workbook do not
            // survive. Each Fields row holds, in columns A to E: 1 for a valid entry, the Excel
            // row, the column letter, the name and the data. Reading stops at the first empty
            // column A.
            _exControl.Fields = new List<ExcelFields>();
            _exControl.FieldsEx = new List<ExcelFields>();
            for (int row = 0; row < sheet.Rows.Count; row++)
            {
                if (sheet[row, 0].Value == null)
                {
                    break;
                }
                ExcelFields ef = new ExcelFields();
                // Any value other than 1 in column A, such as 0 or 2, marks the field invalid, but
                // the field is still added to the list.
                ef.IsValid = Convert.ToInt32(sheet[row, 0].Value) == 1;
                ef.Row = Convert.ToInt32(sheet[row, 1].Value) - 1;
                ef.Col = ColumnNameToColumnValue(Convert.ToString(sheet[row, 2].Value)) - 1;
                ef.Name = Convert.ToString(sheet[row, 3].Value);
                ef.Data = Convert.ToString(sheet[row, 4].Value);

                _exControl.Fields.Add(ef);
            }
            //フィールド拡張
            if (book.Sheets.Contains("FieldsEx"))
            {
                // FieldsEx is optional; without it, FieldsEx stays an empty list rather than null,
                // and its rows use the same five-column layout as Fields.
                sheet = book.Sheets["FieldsEx"];

                for (int row = 0; row < sheet.Rows.Count; row++)
                {
                    if (sheet[row, 0].Value == null)
                    {
                        break;
                    }
                    ExcelFields ef = new ExcelFields();
                    ef.IsValid = Convert.ToInt32(sheet[row, 0].Value) == 1;
                    ef.Row = Convert.ToInt32(sheet[row, 1].Value) - 1;
                    ef.Col = ColumnNameToColumnValue(Convert.ToString(sheet[row, 2].Value)) - 1;
                    ef.Name = Convert.ToString(sheet[row, 3].Value);
                    ef.Data = Convert.ToString(sheet[row, 4].Value);

                    _exControl.FieldsEx.Add(ef);
                }
            }

            // Loads the Template sheet's cell contents and merged ranges into the grid.
            flex.LoadExcel(bookName, "Template", FileFlags.LoadMergedRanges | FileFlags.SelectedRowsOnly);

            //テンプレートファイルで列数高さの取得できないので、コントロールシートから取得
            flex.Cols.Count = _exControl.PageRight + 1;
            // The grid is trimmed or grown to exactly the page area: PageRight 9 and PageBottom 39
            // give 10 columns and 40 rows.
            flex.Rows.Count = _exControl.PageBottom + 1;

            //Ｃ１では読み込まれない挿入画像の表示
            sheet = book.Sheets["Template"];

            // Each picture is put in the cell at its sheet row and column and scaled to fit that
            // cell. The Fixed offsets are zero after ExInitialize.
            foreach (XLPictureShape s in sheet.Shapes)
            {
                CellStyle cs = flex.GetCellRange(flex.Rows.Fixed + s.Row, flex.Cols.Fixed + s.Column).StyleNew;
                cs.ImageAlign = ImageAlignEnum.Scale;
                flex.SetCellImage(flex.Rows.Fixed + s.Row, flex.Cols.Fixed + s.Column, s.Image);
            }
            //スタイルを格納する
            for (int row = flex.Rows.Fixed; row < flex.Rows.Count; row++)
            {
                for (int col = flex.Cols.Fixed; col < flex.Cols.Count; col++)
                {
                    // Each grid cell keeps the matching Excel cell's XLStyle in UserData, which
                    // flex_OwnerDrawCell reads for borders and ExSaveExcel writes back. Cells for
                    // which the sheet has no XLCell keep no style and get no borders.
                    XLCell cell = sheet.GetCell(row - flex.Rows.Fixed, col - flex.Cols.Fixed);
                    if (cell != null)
                    {
                        flex.SetUserData(row, col, cell.Style);
                    }
                }
            }
            //ユーザスタイルを修正
            foreach (XLCellRange mc in sheet.MergedCells)
            {
                // For each merged range, the top-left cell's style takes the bottom and right
                // borders of the bottom-right cell, so the first cell's style carries the block's
                // outer bottom and right edges.
                XLCell cf = sheet.GetCell(mc.RowFrom, mc.ColumnFrom);
                XLCell ct = sheet.GetCell(mc.RowTo, mc.ColumnTo);
                if (cf != null && ct != null)
                {
                    cf.Style.BorderBottom = ct.Style.BorderBottom;
                    cf.Style.BorderRight = ct.Style.BorderRight;
                }
            }
            // Sizes the control to the loaded rows and columns.
            flex.ExSetSize();
        }
        /// <summary>
        /// コントロールを外部出力するためのプロパティ
        /// </summary>
        public static ExcelControl ExGetControl(this C1FlexGrid flex)
        {
            // Returns the same shared layout whichever grid it is called on, because _exControl is
            // static and is filled by the latest ExLoadExcel.
            return _exControl;
        }
        /// <summary>
        /// 帳票ページを増やす
        /// </summary>
        /// <param name="flex"></param>
        public static void ExAddPage(this C1FlexGrid flex)
        {
            //ループ対象行数
            int vc = _exControl.LoopTop - _exControl.PageTop;
            //ループ行開始
            int vt = _exControl.PageTop;
            //次ページ開始行
            int wt = flex.Rows.Count;

            // The rows from PageTop up to just before LoopTop, the block above the repeating rows,
            // are appended below the current last row. With PageTop 0, LoopTop 5 and 40 rows, vc
            // is 5 and rows 0-4 are copied into new rows 40-44.
            flex.Rows.Count += vc;

            for (int i = 0; i < vc; i++)
            {
                for (int j = _exControl.PageLeft; j <= _exControl.PageRight; j++)
                {
                    // Row height, style, value and stored XLStyle are copied cell by cell, only
                    // for columns PageLeft through PageRight; columns outside that span stay empty
                    // in the new rows.
                    flex.Rows[wt + i].Height = flex.Rows[vt + i].Height;
                    flex.SetCellStyle(wt + i, j, flex.GetCellStyle(vt + i, j));
                    flex.SetData(wt + i, j, flex.GetData(vt + i, j));
                    flex.SetUserData(wt + i, j, flex.GetUserData(vt + i, j));

                    // A merge covering the source cell is recreated shifted down by wt - vt rows
                    // in the same columns. In the example above, a merge over rows 1-2 becomes
                    // rows 41-42.
                    CellRange fm = flex.GetMergedRange(vt + i, j);
                    if (!fm.IsSingleCell)
                    {
                        CellRange tm = flex.GetCellRange(wt + fm.r1 - vt, fm.c1, wt + fm.r2 - vt, fm.c2);
                        tm.Style = fm.StyleNew;
                        tm.Data = fm.Data;
                        tm.UserData = fm.UserData;
                        flex.MergedRanges.Add(tm);
                    }
                }
            }
            // Grows the control so the appended rows are shown.
            flex.ExSetSize();
        }
        /// <summary>
        /// 帳票行を増やす
        /// </summary>
        /// <param name="flex"></param>
        public static void ExAddLoop(this C1FlexGrid flex)
        {
            //ループ対象行数
            int vc = _exControl.LoopBottom - _exControl.LoopTop + 1;
            //ループ行開始
            int vt = _exControl.LoopTop;
            //次ページ開始行
            int wt = flex.Rows.Count;

            // The inclusive block LoopTop..LoopBottom is appended in the same way as in ExAddPage:
            // LoopTop 5 and LoopBottom 7 give 3 rows copied to the end of the grid.
            flex.Rows.Count += vc;

            for (int i = 0; i < vc; i++)
            {
                for (int j = _exControl.PageLeft; j <= _exControl.PageRight; j++)
                {
                    flex.Rows[wt + i].Height = flex.Rows[vt + i].Height;
                    flex.SetCellStyle(wt + i, j, flex.GetCellStyle(vt + i, j));
                    flex.SetData(wt + i, j, flex.GetData(vt + i, j));
                    flex.SetUserData(wt + i, j, flex.GetUserData(vt + i, j));

                    CellRange fm = flex.GetMergedRange(vt + i, j);
                    if (!fm.IsSingleCell)
                    {
                        // Same shift as in ExAddPage: the merged range moves down by wt - vt rows
                        // and keeps its columns, style, data and stored XLStyle.
                        CellRange tm = flex.GetCellRange(wt + fm.r1 - vt, fm.c1, wt + fm.r2 - vt, fm.c2);
                        tm.Style = fm.StyleNew;
                        tm.Data = fm.Data;
                        tm.UserData = fm.UserData;
                        flex.MergedRanges.Add(tm);
                    }
                }
            }
            flex.ExSetSize();
        }
        /// <summary>
        /// 帳票にサイズを与える
        /// </summary>
        /// <param name="flex"></param>
        public static void ExSetSize(this C1FlexGrid flex)
        {
            int width = 0;
            int height = 0;

            // Adding up the displayed widths and heights of the non-fixed columns and rows makes
            // the control exactly as large as its content, so ten 64-pixel columns give a width of
            // 640. Call it after any change to the row or column count or size.
            for (int i = flex.Cols.Fixed; i < flex.Cols.Count; i++)
            {
                width += flex.Cols[i].WidthDisplay;
            }
            for (int i = flex.Rows.Fixed; i < flex.Rows.Count; i++)
            {
                height += flex.Rows[i].HeightDisplay;
            }
            flex.Width = width;
            flex.Height = height;
        }
        #endregion

        //-----------------------------------------------------------
        #region Excelファイルへの入出力
        /// <summary>
        /// Ｃ１帳票出力
        /// </summary>
        /// <param name="flex"></param>
        /// <param name="bookName"></param>
        /// <param name="sheetName"></param>
        public static void ExSaveExcel(this C1FlexGrid flex, string bookName, string sheetName)
        {
            Graphics gr = flex.CreateGraphics();
            // Twips per pixel, which is 1440 twips per inch divided by dots per inch: 96 DPI gives
            // 15. The integer cast truncates, so 120 DPI gives 12.
            int cx = (int)(1440 / gr.DpiX);
            int cy = (int)(1440 / gr.DpiY);
            gr.Dispose();

            C1XLBook book = new C1XLBook();
            // The grid is saved first. The written file is then reopened with C1XLBook to add
            // pictures and restore the Excel styles, and saved again over the same path. sheetName
            // must match the sheet that SaveExcel wrote.
            flex.SaveExcel(bookName, sheetName, FileFlags.SaveMergedRanges);
            book.Load(bookName);

            XLSheet sheet = book.Sheets[sheetName];
            //スタイルを書き戻す
            //画像の挿入はデフォルト
            for (int row = flex.Rows.Fixed; row < flex.Rows.Count; row++)
            {
                for (int col = flex.Cols.Fixed; col < flex.Cols.Count; col++)
                {
                    Image img = flex.GetCellImage(row, col);

                    if (img != null)
                    {
                        Rectangle rect = flex.GetCellRect(row, col, true);
                        // Picture offset and size are given in twips: one pixel's worth for the
                        // offset, and the cell's pixel size less one for the extent. A 100 by 20
                        // pixel cell at 96 DPI gives 1485 by 285.
                        XLPictureShape shape = new XLPictureShape(img, cx, cy, cx * (rect.Width - 1), cy * (rect.Height - 1));
                        shape.Row = row - flex.Rows.Fixed;
                        shape.Column = col - flex.Cols.Fixed;
                        sheet.Shapes.Add(shape);
                    }
                    XLCell cell = sheet.GetCell(row - flex.Rows.Fixed, col - flex.Cols.Fixed);
                    if (cell != null)
                    {
                        // Replaces the saved cell's style with the XLStyle kept in UserData,
                        // overriding what SaveExcel wrote for that cell.
                        cell.Style = (XLStyle)flex.GetUserData(row, col);
                    }
                }
            }
            book.Save(bookName);
        }
        /// <summary>
        /// Ｃ１印刷
        /// </summary>
        /// <param name="flex"></param>
        /// <param name="title"></param>
        public static void ExPrint(this C1FlexGrid flex, string title = "")
        {
            // StandardPrintController prints without the page-progress status dialog.
            flex.PrintParameters.PrintDocument.PrintController
                = new StandardPrintController();
            flex.PrintParameters.PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;

            // PrintDocument margins are in hundredths of an inch, so 50 is half an inch on each
            // side.
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 50;

            // With IsPreview false, the page-count handlers leave PrintPageMax unchanged if an
            // earlier ExPreview attached them.
            IsPreview = false;
            // Fits the grid to the page width, stretches the last column, and shows the page setup
            // dialog before printing.
            flex.PrintGrid(title, PrintGridFlags.FitToPageWidth | PrintGridFlags.ExtendLastCol | PrintGridFlags.ShowPageSetupDialog, "", "");
        }
        /// <summary>
        /// Ｃ１プレビュー
        /// </summary>
        /// <param name="flex"></param>
        /// <param name="title"></param>
        public static void ExPreview(this C1FlexGrid flex, string title = "")
        {
            // PrintDlg is assigned only in InitializePreview, so ExInitialize must have been
            // called on a grid first.
            PrintDlg.Text = title;
            // Removing each handler before adding it keeps exactly one subscription, however many
            // times ExPreview runs.
            flex.PrintParameters.PrintDocument.BeginPrint
                -= PrintDocument_BeginPrint;
            flex.PrintParameters.PrintDocument.PrintPage
                -= PrintDocument_PrintPage;
            flex.PrintParameters.PrintDocument.EndPrint
                -= PrintDocument_EndPrint;
            flex.PrintParameters.PrintDocument.BeginPrint
                += PrintDocument_BeginPrint;
            flex.PrintParameters.PrintDocument.PrintPage
                += PrintDocument_PrintPage;
            flex.PrintParameters.PrintDocument.EndPrint
                += PrintDocument_EndPrint;

            flex.PrintParameters.PrintDocument.PrintController
                = new StandardPrintController();
            flex.PrintParameters.PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;

            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 50;

            // With IsPreview true, BeginPrint, PrintPage and EndPrint count the rendered pages and
            // refresh the custom toolbar once page generation ends.
            IsPreview = true;
            flex.PrintGrid(title, PrintGridFlags.FitToPageWidth | PrintGridFlags.ExtendLastCol | PrintGridFlags.ShowPreviewDialog, "", "");
        }
        #endregion
        //-----------------------------------------------------------

        //-----------------------------------------------------------
        #region プレビュー設定イベント

        /// <summary>
        /// 外部から呼出す罫線設定対応イベント
        /// プレビュー用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void flex_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            C1FlexGrid flex = (C1FlexGrid)sender;

            // Cells drawn without a Graphics are skipped and left to the grid's normal drawing.
            if (e.Graphics == null)
            {
                return;
            }
            //通常通りにセルを描画する
            e.DrawCell();

            //罫線描画タイミング
            XLStyle style = (XLStyle)flex.GetUserData(e.Row, e.Col);

            // Each side whose Excel border style is not None gets a one-pixel black line along
            // that edge of the cell bounds. Excel line style and colour are not reproduced, and
            // cells with no stored XLStyle get no borders.
            if (style != null)
            {
                if (style.BorderLeft != XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Left, e.Bounds.Bottom);
                }
                if (style.BorderRight != XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, e.Bounds.Right, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
                }
                if (style.BorderTop != XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
                }
                if (style.BorderBottom != XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(System.Drawing.Pens.Black, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
                }
            }
            //自前で一応ここで描いているので、
            //Ｃ１のイベント内で描画しないように宣言
            e.Handled = true;
        }

        /// <summary>
        /// 表示固定 RadioButton ページすべて印刷選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomRadioPrintAll_CheckedChanged(object sender, EventArgs e)
        {
            // すべてのページ選択時は 1 から最終ページまで印刷
            int MinValue = 1;

            // Acts only when this button becomes checked; the other button's handler enables the
            // inputs again. The range is forced to 1..PrintPageMax, so with six pages From is 1
            // and To is 6.
            if (CustomRadioPrintAll.Checked)
            {
                CustomNumberPageF.Value = MinValue;
                CustomNumberPageT.Value = PrintPageMax;
                CustomNumberPageF.Enabled = false;
                CustomNumberPageT.Enabled = false;
                CustomLabelPageF.Enabled = false;
                CustomLabelPageT.Enabled = false;
            }
        }
        /// <summary>
        /// ページ指定 RadioButton 選択時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomRadioPrintSel_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the range inputs and moves focus to the From box so the user can type
            // straight away.
            if (CustomRadioPrintSel.Checked)
            {
                CustomNumberPageF.Enabled = true;
                CustomNumberPageT.Enabled = true;
                CustomLabelPageF.Enabled = true;
                CustomLabelPageT.Enabled = true;
                CustomNumberPageF.Select();
            }
        }
        /// <summary>
        /// GcNumber イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomNumberPage_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //Tab / Enter で ページ指定の入力欄を相互に移動する
            switch (e.KeyCode)
            {
                // Tab or Enter in either page box moves focus to the other box, and IsInputKey is
                // set for the handled key. Other keys keep their normal behaviour.
                case Keys.Tab:
                case Keys.Return:
                    if (sender.Equals(CustomNumberPageF))
                    {
                        CustomNumberPageT.Select();
                        e.IsInputKey = true;
                    }
                    else if (sender.Equals(CustomNumberPageT))
                    {
                        CustomNumberPageF.Select();
                        e.IsInputKey = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// GcNumber イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomNumberPageF_ValueChanged(object sender, EventArgs e)
        {
            // Keeps To at or above From: with From 5 and To 3, To's minimum and value both become
            // 5. To's minimum is lowered back to 1 only in PrintDocument_EndPrint.
            if (CustomNumberPageT.Value < CustomNumberPageF.Value)
            {
                CustomNumberPageT.MinValue = CustomNumberPageF.Value.Value;
                CustomNumberPageT.Value = CustomNumberPageF.Value;
            }
        }
        /// <summary>
        /// クリック時、ファイル -> (ページ指定)印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomToolStripPrint_Click(object sender, EventArgs e)
        {
            // This is not a preview, so the page-count handlers leave PrintPageMax alone during
            // the print run.
            IsPreview = false;

            // どのボタンから表示しても出力範囲(PrinterSettings.PrintRange)を変更
            PrintDoc.PrinterSettings.PrintRange = PrintRange.SomePages;

            //固定ボタンからの出力の場合は、出力範囲をページ指定の入力値で更新。
            PrintDoc.PrinterSettings.FromPage = (int)CustomNumberPageF.Value;
            // In all-pages mode these are 1 and PrintPageMax. The built-in print button is clicked
            // through reflection because OnClick is protected and the button is hidden.
            PrintDoc.PrinterSettings.ToPage = (int)CustomNumberPageT.Value;

            // デフォルトで配置されている ToolStrip の 印刷 Button 指定、Click動作を実行。
            DefaultToolStripPrint.GetType().InvokeMember("OnClick",
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.InvokeMethod,
                null, DefaultToolStripPrint, new object[] { EventArgs.Empty });
        }
        /// <summary>
        /// クリック時、印刷プレビューの１ページ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomToolStripOnePage_Click(object sender, EventArgs e)
        {
            // Returns to single-page view: the zoom step goes back to 0, and AutoZoom fits the
            // page before the hidden built-in one-page button is clicked through its protected
            // OnClick.
            PrintPageCount = 1;
            PrintZoomCount = 0;
            PrintDlg.PrintPreviewControl.AutoZoom = true;
            DefaultToolStripOnePage.GetType().InvokeMember("OnClick",
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.InvokeMethod,
                null, DefaultToolStripOnePage, new object[] { EventArgs.Empty });
            ShowPage();
            SetButtonEnabled();
        }
        /// <summary>
        /// クリック時、印刷プレビューの２ページ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomToolStripTwoPage_Click(object sender, EventArgs e)
        {
            PrintPageCount = 2;
            PrintZoomCount = 0;
            PrintDlg.PrintPreviewControl.AutoZoom = true;
            DefaultToolStripTwoPage.GetType().InvokeMember("OnClick",
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.InvokeMethod,
                null, DefaultToolStripTwoPage, new object[] { EventArgs.Empty });
            // In two-page view the last page cannot start a pair, so on page 5 of 5 the view steps
            // back to start at 4, and ShowPage then shows "4 - 5 / 5".
            if ((int)DefaultToolStripPageNo.Value == PrintPageMax)
            {
                DefaultToolStripPageNo.Value--;
            }
            ShowPage();
            SetButtonEnabled();
        }
        /// <summary>
        /// クリック時、印刷プレビューの縮小表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomToolStripZoomOut_Click(object sender, EventArgs e)
        {
            // Each step divides the zoom by 1.5, down to four steps below the level set by the
            // last one- or two-page reset; 1.0 becomes about 0.67, then about 0.44.
            if (PrintZoomCount > PrintZoomMin)
            {
                PrintDlg.PrintPreviewControl.Zoom /= PrintZoomValue;
                PrintZoomCount--;
            }
            SetButtonEnabled();
        }
        /// <summary>
        /// クリック時、印刷プレビューの拡大表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomToolStripZoomIn_Click(object sender, EventArgs e)
        {
            // Each step multiplies the zoom by 1.5, up to four steps, so at most 1.5^4, about 5.06
            // times the reset level.
            if (PrintZoomCount < PrintZoomMax)
            {
                PrintDlg.PrintPreviewControl.Zoom *= PrintZoomValue;
                PrintZoomCount++;
            }
            SetButtonEnabled();
        }
        /// <summary>
        /// クリック時、印刷プレビューの現在ページの前のページ番号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomToolStripPrev_Click(object sender, EventArgs e)
        {
            // Steps the hidden built-in page-number box, the same value that ShowPage and
            // SetButtonEnabled read. On page 1 nothing changes, but the label and buttons are
            // still refreshed.
            if ((int)DefaultToolStripPageNo.Value > 1)
            {
                DefaultToolStripPageNo.Value--;
            }
            ShowPage();
            SetButtonEnabled();
        }
        /// <summary>
        /// クリック時、印刷プレビューの現在ページの次のページ番号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomToolStripNext_Click(object sender, EventArgs e)
        {
            // Stops at PrintPageMax, so on page 6 of 6 the number stays at 6.
            if ((int)DefaultToolStripPageNo.Value < PrintPageMax)
            {
                DefaultToolStripPageNo.Value++;
            }
            ShowPage();
            SetButtonEnabled();
        }
        /// <summary>
        /// クリック時、印刷プレビューの終了&ファイル -> 閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CustomToolStripClose_Click(object sender, EventArgs e)
        {
            // The built-in Close button is found by its fixed index in the same ToolStrip as the
            // clicked custom button, then clicked through reflection, because OnClick is protected
            // and the button is hidden.
            ToolStripItem item = (ToolStripItem)sender;
            ToolStripButton key = (ToolStripButton)item.GetCurrentParent().Items[DefaultToolStripEnum.Close];

            // デフォルトで配置されている ToolStrip の 閉じる Button 指定、Click動作を実行。
            key.GetType().InvokeMember("OnClick",
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.InvokeMethod,
                null, key, new object[] { EventArgs.Empty });
        }
        /// <summary>
        /// プレビューページ数カウント開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Counting restarts each time the document is generated, but only for previews.
            if (IsPreview)
            {
                PrintPageMax = 0;
            }
        }
        /// <summary>
        /// プレビューページ数カウント中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (IsPreview)
            {
                // One increment per rendered page, so after EndPrint, PrintPageMax equals the page
                // count.
                PrintPageMax++;
            }
        }
        /// <summary>
        /// プレビューページ数カウント終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void PrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            // The zoom step goes back to 0 for print and preview runs alike.
            PrintZoomCount = 0;

            if (IsPreview)
            {
                // UI反映

                // ページ指定RadioButtonはすべてのページをデフォルト設定
                CustomRadioPrintAll.Checked = true;

                // Checking All above sets From to 1 and To to PrintPageMax when its state changes.
                // These minimum and maximum values keep both boxes within 1..PrintPageMax, for
                // example 1..6 for six pages.
                CustomNumberPageF.MinValue = 1;
                CustomNumberPageT.MinValue = 1;

                // デフォルト最大ページ数を表示固定のNumericUpDownでも使用できるようにする。
                CustomNumberPageF.MaxValue = PrintPageMax;
                CustomNumberPageT.MaxValue = PrintPageMax;

                // Refreshes the page label and button states using the new page count.
                ShowPage();
                SetButtonEnabled();
            }
        }
        /// <summary>
        /// プレビュー画面のデフォルトから編集しやすい表示にする画面制御
        /// </summary>
        /// <param name="flex"></param>
        private static void InitializePreview(C1FlexGrid flex)
        {
            //プレビュー画面の制御

            PrintDoc = flex.PrintParameters.PrintDocument;
            // Both are this grid's own print objects, so the static references follow whichever
            // grid was most recently passed to ExInitialize.
            PrintDlg = flex.PrintParameters.PrintPreviewDialog;

            // Dialog Position & Size
            PrintDlg.StartPosition = FormStartPosition.Manual;
            // The dialog fills the primary screen's working area less 16 pixels on each side, so a
            // 1920 by 1040 area gives 1888 by 1008 at (16, 16).
            PrintDlg.SetBounds(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Left + 16,
                               System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Top + 16,
                               System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 32,
                        System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 32);

            // ToolStrip & Panel
            ToolStrip toolStrip = (ToolStrip)PrintDlg.Controls["toolStrip1"];
            // The dialog's built-in ToolStrip is fetched by its control name and restyled taller,
            // with 24-pixel icons, to fit the custom buttons and the two-row page panel.
            toolStrip.RenderMode = ToolStripRenderMode.Professional;
            toolStrip.Height = 50;
            toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            toolStrip.Padding = new Padding(8, 0, 8, 0);

            // ToolStrip Default Button Hidden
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

            ToolStripItem Item = toolStrip.Items[DefaultToolStripEnum.PageNo];
            ToolStripControlHost Host = (ToolStripControlHost)toolStrip.Items[DefaultToolStripEnum.PageNo];
            // References to built-in items are kept so that custom buttons can drive them while
            // they stay hidden. The page-number box is the NumericUpDown hosted at index PageNo.
            DefaultToolStripPageNo = (NumericUpDown)Host.Control;
            DefaultToolStripPrint = (ToolStripButton)toolStrip.Items[DefaultToolStripEnum.Print];
            DefaultToolStripOnePage = (ToolStripButton)toolStrip.Items[DefaultToolStripEnum.OnePage];
            DefaultToolStripTwoPage = (ToolStripButton)toolStrip.Items[DefaultToolStripEnum.TwoPage];

            // Add Toolstripitem
            CustomPanelPage.AutoSize = true;
            CustomPanelPage.BackColor = Color.Transparent;

            // ページ指定 Panel
            CustomRadioPrintAll.Parent = CustomPanelPage;                                   //すべてのページ
            CustomRadioPrintSel.Parent = CustomPanelPage;                                   //ページを指定
            // The page panel has two rows about 23 pixels apart: the All and range radio buttons
            // on the left, the From and To number boxes at x 92, and their labels at x 124.
            CustomRadioPrintAll.Location = new System.Drawing.Point(10, 3);
            CustomRadioPrintSel.Location = new System.Drawing.Point(10, 26);
            CustomRadioPrintAll.AutoSize = true;
            CustomRadioPrintSel.AutoSize = true;
            CustomRadioPrintAll.Text = "すべて";
            CustomRadioPrintSel.Text = "ページ指定";
            CustomNumberPageF.Parent = CustomPanelPage;                                     //ページ指定：から
            CustomNumberPageT.Parent = CustomPanelPage;                                     //             まで
            CustomNumberPageF.SideButtons.Clear();                                          //ドロップダウンしないように
            CustomNumberPageT.SideButtons.Clear();                                          //ドロップダウンしないように
            CustomNumberPageF.BorderStyle = BorderStyle.FixedSingle;
            CustomNumberPageT.BorderStyle = BorderStyle.FixedSingle;
            CustomNumberPageF.SingleBorderColor = System.Drawing.Color.LightGray;
            CustomNumberPageT.SingleBorderColor = System.Drawing.Color.LightGray;
            CustomNumberPageF.Location = new System.Drawing.Point(92, 2);
            CustomNumberPageT.Location = new System.Drawing.Point(92, 25);
            CustomNumberPageF.Size = new System.Drawing.Size(30, 21);
            CustomNumberPageT.Size = new System.Drawing.Size(30, 21);
            CustomNumberPageF.HighlightText = true;
            CustomNumberPageT.HighlightText = true;
            CustomNumberPageF.Padding = new Padding(4, 2, 4, 2);
            CustomNumberPageT.Padding = new Padding(4, 2, 4, 2);
            // Whole numbers only, one to three digits, so pages 1 to 999 can be entered.
            CustomNumberPageF.Fields.DecimalPart.MaxDigits = 0;
            CustomNumberPageF.Fields.DecimalPart.MinDigits = 0;
            CustomNumberPageF.Fields.IntegerPart.MaxDigits = 3;
            CustomNumberPageF.Fields.IntegerPart.MinDigits = 1;
            CustomNumberPageT.Fields.DecimalPart.MaxDigits = 0;
            CustomNumberPageT.Fields.DecimalPart.MinDigits = 0;
            CustomNumberPageT.Fields.IntegerPart.MaxDigits = 3;
            CustomNumberPageT.Fields.IntegerPart.MinDigits = 1;
            CustomLabelPageF.Parent = CustomPanelPage;                                      //Label：ページから
            CustomLabelPageT.Parent = CustomPanelPage;                                      //Label：ページまで
            CustomLabelPageF.Location = new System.Drawing.Point(124, 3);
            CustomLabelPageT.Location = new System.Drawing.Point(124, 26);
            CustomLabelPageF.AutoSize = true;
            CustomLabelPageT.AutoSize = true;
            CustomLabelPageF.Text = "ページから";
            CustomLabelPageT.Text = "ページまで";

            // Add Button & Label
            CustomToolStripPrint = CreateToolStripButton("印刷", Resources.ToolPrint.ToBitmap());                   //印刷
            CustomToolStripOnePage = CreateToolStripButton("１ページ", Resources.ToolPage1.ToBitmap());              //1ページ
            CustomToolStripTwoPage = CreateToolStripButton("２ページ", Resources.ToolPage2.ToBitmap());              //2ページ
            CustomToolStripZoomOut = CreateToolStripButton("縮小", Resources.ToolZoomOut.ToBitmap());               //縮小
            CustomToolStripZoomIn = CreateToolStripButton("拡大", Resources.ToolZoomIn.ToBitmap());                 //拡大
            CustomToolStripPrev = CreateToolStripButton("前ページ", Resources.ToolPagePrev.ToBitmap());             //前ページ
            CustomToolStripNext = CreateToolStripButton("次ページ", Resources.ToolPageNext.ToBitmap());             //次ページ
            CustomToolStripClose = CreateToolStripButton("閉じる", Resources.ToolClose.ToBitmap());                 //閉じる
            CustomToolStripPage = CreateToolStripLabel("");                                                         //現在ページ / 最大ページ

            // Add EventHandler
            CustomRadioPrintAll.CheckedChanged += CustomRadioPrintAll_CheckedChanged;
            CustomRadioPrintSel.CheckedChanged += CustomRadioPrintSel_CheckedChanged;
            CustomNumberPageF.PreviewKeyDown += CustomNumberPage_PreviewKeyDown;
            CustomNumberPageT.PreviewKeyDown += CustomNumberPage_PreviewKeyDown;
            CustomNumberPageF.ValueChanged += CustomNumberPageF_ValueChanged;
            CustomToolStripPrint.Click += CustomToolStripPrint_Click;
            CustomToolStripOnePage.Click += CustomToolStripOnePage_Click;
            CustomToolStripTwoPage.Click += CustomToolStripTwoPage_Click;
            CustomToolStripZoomOut.Click += CustomToolStripZoomOut_Click;
            CustomToolStripZoomIn.Click += CustomToolStripZoomIn_Click;
            CustomToolStripPrev.Click += CustomToolStripPrev_Click;
            CustomToolStripNext.Click += CustomToolStripNext_Click;
            CustomToolStripClose.Click += CustomToolStripClose_Click;

            // Add ToolStripItem
            toolStrip.Items.Add(CustomToolStripPrint);
            // Custom items are appended after the hidden built-in ones, so the
            // DefaultToolStripEnum indexes stay valid. The page-range panel sits right after the
            // custom Print button.
            toolStrip.Items.Add(new ToolStripControlHost(CustomPanelPage));
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add(CustomToolStripOnePage);
            toolStrip.Items.Add(CustomToolStripTwoPage);
            toolStrip.Items.Add(CustomToolStripZoomOut);
            toolStrip.Items.Add(CustomToolStripZoomIn);
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add(CustomToolStripPrev);
            toolStrip.Items.Add(CustomToolStripNext);
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add(CustomToolStripClose);
            // CreateToolStripLabel right-aligns the page label, so it sits at the far end of the
            // strip.
            toolStrip.Items.Add(CustomToolStripPage);
        }
        /// <summary>
        /// 印刷プレビューの現在ページの表示を更新
        /// </summary>
        private static void ShowPage()
        {
            int PageNo = (int)DefaultToolStripPageNo.Value;

            // Two-page view shows a pair unless the current page is the last one: page 3 of 6
            // shows "3 - 4 / 6", and page 6 of 6 shows "6 / 6".
            if (PrintPageCount == 2 && PageNo < PrintPageMax)
            {
                CustomToolStripPage.Text = string.Format("{0} - {1} / {2}", PageNo, PageNo + 1, PrintPageMax);
            }
            else
            {
                CustomToolStripPage.Text = string.Format("{0} / {1}", PageNo, PrintPageMax);
            }
        }
        /// <summary>
        /// 印刷プレビューのボタンを縮小/拡大/前ページ/次ページの 押下 / 固定
        /// </summary>
        private static void SetButtonEnabled()
        {
            // Buttons are disabled at the limits: zoom at -4 or 4 steps, Prev on page 1, Next on
            // the last page. When PrintPageMax is 0 or 1, Next is disabled too.
            CustomToolStripZoomOut.Enabled = PrintZoomCount > PrintZoomMin;
            CustomToolStripZoomIn.Enabled = PrintZoomCount < PrintZoomMax;
            CustomToolStripPrev.Enabled = (int)DefaultToolStripPageNo.Value > 1;
            CustomToolStripNext.Enabled = (int)DefaultToolStripPageNo.Value < PrintPageMax;
        }
        #endregion

        //-----------------------------------------------------------
        #region 列番号取得関連
        /// <summary>
        /// Excelの列名(A, B, ..., AA)を１から始まる列番号に変換
        /// 大文字以外を含む場合は 0
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static int ColumnNameToColumnValue(string name)
        {
            int result = 0;
            // Reads the letters as base-26 digits where A is 1: "AB" is 1 * 26 + 2 = 28, and "Z"
            // is 26. An empty string returns 0.
            for (int i = 0; i < name.Length; i++)
            {
                result *= 26;
                // Any character that is not uppercase, such as a lowercase letter or a digit,
                // makes the whole result 0, whatever came before it.
                if (char.IsUpper(name[i]))
                {
                    result += name[i] - 'A' + 1;
                }
                else
                {
                    return 0;
                }
            }
            return result;
        }
        #endregion

        //-----------------------------------------------------------
        #region 汎用性のためのエクステンション機能

        /// <summary>
        /// 表示固定 ToolStripButton
        /// </summary>
        /// <param name="text"></param>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        private static ToolStripButton CreateToolStripButton(string text, System.Drawing.Bitmap bitmap)
        {
            ToolStripButton ToolStripButton = new ToolStripButton();
            ToolStripButton.AutoSize = true;
            ToolStripButton.AutoToolTip = false;
            // The image sits above the text and there is no tooltip, matching the 50-pixel toolbar
            // set up in InitializePreview.
            ToolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            ToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            ToolStripButton.Text = text;
            ToolStripButton.Image = bitmap;

            return ToolStripButton;
        }
        /// <summary>
        /// 表示固定 ToolStripLabel
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static ToolStripLabel CreateToolStripLabel(string text = "")
        {
            ToolStripLabel ToolStripLabel = new ToolStripLabel();
            ToolStripLabel.AutoSize = true;
            ToolStripLabel.AutoToolTip = false;
            // Right alignment puts the label at the far end of the ToolStrip, whatever order the
            // items are added in.
            ToolStripLabel.Alignment = ToolStripItemAlignment.Right;
            ToolStripLabel.Padding = new Padding(6, 3, 6, 3);
            ToolStripLabel.Text = text;

            return ToolStripLabel;
        }
        /// <summary>
        /// スケーリング印刷可能エリアを描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="settings"></param>
        /// <param name="preview"></param>
        private static void DrawPrintableArea(System.Drawing.Graphics g, PageSettings settings, bool preview)
        {
            // Outlines the printable area as a light pink rectangle on the given Graphics, using
            // Display units.
            g.PageUnit = GraphicsUnit.Display;

            double marginLeft = settings.Margins.Left;
            double marginTop = settings.Margins.Top;
            double marginRight = settings.Margins.Right;
            double marginBottom = settings.Margins.Bottom;

            if (settings.Landscape)
            {
                double PageWidth = (settings.PaperSize.Height - marginLeft - marginRight) / 80;
                double PageHeight = (settings.PaperSize.Width - marginTop - marginBottom) / 80;
            }
            else
            {
                double PageWidth = (settings.PaperSize.Width - marginLeft - marginRight) / 80;
                double PageHeight = (settings.PaperSize.Height - marginTop - marginBottom) / 80;
            }

            // For a preview, the rectangle is placed at PrintableArea's own offset; in landscape
            // the code swaps Top with Left and Height with Width.
            if (preview)
            {
                if (settings.Landscape)
                {
                    g.DrawRectangle(System.Drawing.Pens.LightPink,
                        settings.PrintableArea.Top,
                        settings.PrintableArea.Left,
                        settings.PrintableArea.Height,
                        settings.PrintableArea.Width);
                }
                else
                {
                    g.DrawRectangle(System.Drawing.Pens.LightPink,
                        settings.PrintableArea.Left,
                        settings.PrintableArea.Top,
                        settings.PrintableArea.Width,
                        settings.PrintableArea.Height);
                }
            }
            else
            {
                // Otherwise the rectangle is drawn from the origin, and the left and top margins
                // are reduced by the printable area's offsets, which are swapped in landscape.
                if (settings.Landscape)
                {
                    marginLeft -= settings.PrintableArea.Top;
                    marginTop -= settings.PrintableArea.Left;

                    g.DrawRectangle(System.Drawing.Pens.LightPink,
                        0,
                        0,
                        settings.PrintableArea.Height,
                        settings.PrintableArea.Width);
                }
                else
                {
                    marginLeft -= settings.PrintableArea.Left;
                    marginTop -= settings.PrintableArea.Top;

                    g.DrawRectangle(System.Drawing.Pens.LightPink,
                        0,
                        0,
                        settings.PrintableArea.Width,
                        settings.PrintableArea.Height);
                }
            }
        }
        #endregion
    }
}
