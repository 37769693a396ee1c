/*
 * Adds Excel export, printing and a customized print preview to C1FlexGrid as extension methods.
 * Export saves the grid with its own SaveExcel, reloads that workbook, adds cell images, formulas
 * and per-cell styles, and saves it again. Preview hooks page-counting handlers onto the grid's
 * print document and, for a dialog not yet set up, swaps the standard preview toolbar for custom
 * buttons that drive the hidden standard ones. All preview state lives in static fields, so the
 * handlers, counters and custom controls are shared by every grid, and the document and dialog
 * fields hold only the grid most recently set up.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.C1Excel;
using System.Reflection;
using GrapeCity.Win.Buttons;
using GrapeCity.Win.Editors;

namespace NutritionAllergyInf.Forms
{
    /// <summary>
    /// C1FlexGrid拡張メソッド郡
    /// </summary>
    public static class Extention
    {
        #region フィールド定義 拡大率

        /// <summary>
        /// Factor applied to the preview zoom per zoom-in or zoom-out step.
        /// </summary>
        private const double PrintZoomValue = 1.5;
        /// <summary>
        /// Lower and upper bounds on PrintZoomCount; with a factor of 1.5 four steps each way reach
        /// 1.5^4 = 5.0625 times or 1/5.0625 ≈ 0.198 times the fitted size.
        /// </summary>
        private const int PrintZoomMin = -4;
        private const int PrintZoomMax = 4;
        /// <summary>
        /// Net zoom steps taken since the last fit-to-window reset; it goes down on zoom-out and up
        /// on zoom-in, and is reset to 0 by EndPrint and the one-page and two-page buttons.
        /// </summary>
        private static int PrintZoomCount = 0;

        #endregion

        #region フィールド定義 印刷・印刷プレビュー用

        /// <summary>
        /// Document and dialog of the grid last passed to InitializePreview; the custom print, zoom
        /// and close handlers act on these.
        /// </summary>
        private static PrintDocument PrintDoc;
        private static PrintPreviewDialog PrintDlg;

        /// <summary>
        /// Chooses whether the print events count pages and refresh the custom toolbar; ExPreview
        /// sets it to true, while ExPrint and the custom print button set it to false.
        /// </summary>
        private static bool IsPreview = false;
        /// <summary>
        /// Page count of the latest preview run, reset in BeginPrint and incremented once per
        /// PrintPage; it bounds the page boxes and the next button.
        /// </summary>
        private static int PrintPageMax = 0;
        /// <summary>
        /// 1 or 2 pages shown side by side; only ShowPage reads it, to format the page label.
        /// </summary>
        private static int PrintPageCount = 1;

        #endregion

        #region フィールド定義 標準ツールストリップ用

        /// <summary>
        /// The standard page-number box; it stays hidden but still holds the current page that
        /// ShowPage and the navigation buttons read and change.
        /// </summary>
        private static NumericUpDown DefaultToolStripPageNo;

        private static ToolStripButton DefaultToolStripPrint;
        private static ToolStripButton DefaultToolStripOnePage;
        private static ToolStripButton DefaultToolStripTwoPage;

        /// <summary>
        /// Positions of the standard items in the preview dialog's tool strip. InitializePreview
        /// hides and fetches items by these indexes, so the strip must hold at least twelve items
        /// in this order.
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

        #endregion

        #region フィールド定義 カスタムツールストリップ用

        /// <summary>
        /// Created once and reused; InitializePreview re-parents them on each run, so every set-up
        /// dialog shares the same page-range controls.
        /// </summary>
        private static Panel CustomPanelPage = new Panel();
        private static GcRadioButton CustomRadioPrintAll = new GcRadioButton();
        private static GcRadioButton CustomRadioPrintSel = new GcRadioButton();
        private static GcNumber CustomNumberPageF = new GcNumber();
        private static GcNumber CustomNumberPageT = new GcNumber();
        private static GrapeCity.Win.Buttons.GcLabel CustomLabelPageF = new GrapeCity.Win.Buttons.GcLabel();
        private static GrapeCity.Win.Buttons.GcLabel CustomLabelPageT = new GrapeCity.Win.Buttons.GcLabel();

        /// <summary>
        /// Created anew on each InitializePreview, so their click handlers are attached once per
        /// button.
        /// </summary>
        private static ToolStripButton CustomToolStripPrint;
        private static ToolStripButton CustomToolStripOnePage;
        private static ToolStripButton CustomToolStripTwoPage;
        private static ToolStripButton CustomToolStripZoomOut;
        private static ToolStripButton CustomToolStripZoomIn;
        private static ToolStripButton CustomToolStripPrev;
        private static ToolStripButton CustomToolStripNext;
        private static ToolStripButton CustomToolStripClose;
        private static ToolStripLabel CustomToolStripPage;

        #endregion

        #region エクスポート処理

        /// <summary>
        /// Excelエクスポート処理
        /// </summary>
        /// <param name="flex">C1FlexGrid</param>
        /// <param name="bookName">Excel名称</param>
        /// <param name="sheetName">Sheet名称</param>
        public static void ExSaveExcel(this C1FlexGrid flex, string bookName, string sheetName)
        {
            // センチのPIXEL解像度の取得
            Graphics g = flex.CreateGraphics();
            // Twips per pixel (1440 per inch divided by pixels per inch), truncated to int: 96 DPI
            // gives 15, 120 gives 12, 110 gives 13.09 → 13.
            int horizontalResolution = (int)(1440 / g.DpiX);
            int verticalResolution = (int)(1440 / g.DpiY);
            // The Graphics object is only needed for the DPI values, so it is released right away.
            g.Dispose();

            // The grid writes the file first; the book then loads it so images, formulas and
            // styles can be added before saving over the same path.
            C1XLBook ExcelBook = new C1XLBook();
            ((C1.Win.C1FlexGrid.C1FlexGridBase)flex).SaveExcel(bookName, sheetName,
                C1.Win.C1FlexGrid.FileFlags.IncludeMergedRanges);

            // BASEBOOKの読み込み
            ExcelBook.Load(bookName);
            // Sheet written by SaveExcel under the same name; every cell step below works on it.
            XLSheet ExcelSheet = ExcelBook.Sheets[sheetName];

            // Fixed rows and columns are skipped, and grid cell (r, c) is mapped to sheet cell (r
            // − Rows.Fixed, c − Cols.Fixed); with one fixed row and column, grid cell (1, 1) lands
            // on sheet cell (0, 0).
            for (int r = ((C1.Win.C1FlexGrid.C1FlexGridBase)flex).Rows.Fixed; r < ((C1.Win.C1FlexGrid.C1FlexGridBase)flex).Rows.Count; r++)
            {
                for (int c = ((C1.Win.C1FlexGrid.C1FlexGridBase)flex).Cols.Fixed; c < ((C1.Win.C1FlexGrid.C1FlexGridBase)flex).Cols.Count; c++)
                {
                    // IMAGEの貼り付け
                    Image cellImage = ((C1FlexGridBase)flex).GetCellImage(r, c);
                    // Cells without an image add no shape.
                    if (cellImage != null)
                    {
                        // Cell bounds in pixels, turned into twips below for the picture position
                        // and size.
                        System.Drawing.Rectangle rect = ((C1FlexGridBase)flex).GetCellRect(r, c, true);
                        // The picture starts one pixel in from the cell corner and is one pixel
                        // smaller each way; an 80×24-pixel cell at 96 DPI gives offset 15, 15 and
                        // size 15×79 = 1185 by 15×23 = 345 twips.
                        XLPictureShape picture = new XLPictureShape(cellImage,
                            horizontalResolution,
                            verticalResolution,
                            horizontalResolution * (rect.Width - 1),
                            verticalResolution * (rect.Height - 1));
                        picture.Row = r - ((C1FlexGridBase)flex).Rows.Fixed;
                        picture.Column = c - ((C1FlexGridBase)flex).Cols.Fixed;
                        ExcelSheet.Shapes.Add(picture);
                    }

                    // 関数の貼り付け
                    int sr = r - ((C1FlexGridBase)flex).Rows.Fixed;
                    int sc = c - ((C1FlexGridBase)flex).Cols.Fixed;
                    // Text starting with "=" is turned into a formula, so "=A1+B1" is computed by
                    // Excel instead of shown as text; null and empty values are skipped before
                    // Substring so it never sees an empty string.
                    if (ExcelSheet[sr, sc].Value != null &&
                        ExcelSheet[sr, sc].Value.ToString().Length > 0 &&
                        ExcelSheet[sr, sc].Value.ToString().Substring(0, 1) == "=")
                    {
                        // The formula keeps its leading "=".
                        ExcelSheet[sr, sc].Formula = ExcelSheet[sr, sc].Value.ToString();
                    }

                    // Styles are looked up at the offset position used for pictures and for the
                    // formula check above.
                    XLCell cell = ExcelSheet.GetCell(r - ((C1FlexGridBase)flex).Rows.Fixed, c - ((C1FlexGridBase)flex).Cols.Fixed);
                    if (cell != null)
                    {
                        // Each cell's user data must be an XLStyle or null; null clears the style,
                        // and any other type makes the cast throw InvalidCastException.
                        cell.Style = (XLStyle)((C1FlexGridBase)flex).GetUserData(r, c);
                    }
                }
            }

            // BASEBOOKの保存
            ExcelBook.Save(bookName);
        }

        #endregion

        #region 印刷処理

        /// <summary>
        /// 印刷処理
        /// </summary>
        /// <param name="flex">C1FlexGrid</param>
        /// <param name="prSize">紙サイズ</param>
        /// <param name="prYoko">紙縦横</param>
        /// <param name="header">ヘッダー</param>
        /// <param name="title">印刷時の帳票名</param>
        public static void ExPrint(this C1FlexGrid flex, string prSize, bool prYoko, string header, string title = "")
        {
            // StandardPrintController prints without the page-progress status window.
            flex.PrintParameters.PrintDocument.PrintController = new StandardPrintController();
            flex.PrintParameters.PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;

            // The paper name must match exactly; the loop does not stop at a match, so with
            // duplicate names the last match wins, and with no match the current paper size stays.
            foreach (PaperSize ps in flex.PrintParameters.PrintDocument.PrinterSettings.PaperSizes)
            {
                if (ps.PaperName == prSize)
                {
                    flex.PrintParameters.PrintDocument.DefaultPageSettings.PaperSize = ps;
                }
            }

            // Landscape follows the flag on every call, so an earlier landscape setting on the
            // shared document is reset.
            if (prYoko)
            {
                flex.PrintParameters.PrintDocument.DefaultPageSettings.Landscape = true;
            }
            else
            {
                flex.PrintParameters.PrintDocument.DefaultPageSettings.Landscape = false;
            }

            // Margins are in hundredths of an inch: 0.2 in on left, right and bottom and 0.5 in on
            // top.
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 20;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 20;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 20;

            // With the flag false, handlers left by an earlier ExPreview neither count pages nor
            // touch the custom toolbar during this run.
            IsPreview = false;
            flex.PrintGrid(title,
                    PrintGridFlags.ExtendLastCol |
                    PrintGridFlags.FitToPage |
                    PrintGridFlags.ShowPreviewDialog, header, "");
        }

        /// <summary>
        /// 印刷プレビュー処理
        /// </summary>
        /// <param name="flex">C1FlexGrid</param>
        /// <param name="title">印刷時の帳票名</param>
        public static void ExPreview(this C1FlexGrid flex, string title = "")
        {
            // The grid's preview dialog gets the custom tool strip that the handlers below fill,
            // once, the first time it is shown.
            if (PrintDlg != flex.PrintParameters.PrintPreviewDialog)
            {
                // The first call finds PrintDlg null, so the first grid is always set up; calling
                // with another grid sets up that grid's dialog and repoints the static fields.
                InitializePreview(flex);
            }

            // Removing before adding keeps exactly one copy of each handler however often
            // ExPreview runs; removing one that was never added does nothing.
            flex.PrintParameters.PrintDocument.BeginPrint -= PrintDocument_BeginPrint;
            flex.PrintParameters.PrintDocument.PrintPage -= PrintDocument_PrintPage;
            flex.PrintParameters.PrintDocument.EndPrint -= PrintDocument_EndPrint;

            flex.PrintParameters.PrintDocument.BeginPrint += PrintDocument_BeginPrint;
            flex.PrintParameters.PrintDocument.PrintPage += PrintDocument_PrintPage;
            flex.PrintParameters.PrintDocument.EndPrint += PrintDocument_EndPrint;

            // Paper size and orientation are not set here, so the preview uses whatever the
            // document already holds, for example from an earlier ExPrint on the same grid.
            flex.PrintParameters.PrintDocument.PrintController = new StandardPrintController();
            flex.PrintParameters.PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;

            // 0.5 inch on every side, in hundredths of an inch.
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 50;

            // Set before PrintGrid so the page events of this run are counted and EndPrint fills
            // the custom toolbar.
            IsPreview = true;
            flex.PrintGrid(title,
                    PrintGridFlags.ExtendLastCol |
                    PrintGridFlags.FitToPage |
                    PrintGridFlags.ShowPreviewDialog, "", "");
        }

        /// <summary>
        /// 印刷開始イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // 印刷ページ数をクリア
            if (IsPreview) PrintPageMax = 0;
        }

        /// <summary>
        /// 印刷ページ毎処理イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Called once per rendered page; after a preview of 7 pages PrintPageMax is 7.
            if (IsPreview)
            {
                // ページ毎に印刷
                PrintPageMax++;
            }
        }

        /// <summary>
        /// 印刷終了イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void PrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            // 印刷ページ数の設定
            PrintZoomCount = 0;

            // After a real print only the zoom counter is reset; the page boxes and labels stay as
            // the preview left them.
            if (IsPreview)
            {
                // Each new preview starts with "all pages" and both page boxes allowed from 1 to
                // the counted page total.
                CustomRadioPrintAll.Checked = true;
                CustomNumberPageF.MinValue = 1;
                CustomNumberPageT.MinValue = 1;
                CustomNumberPageF.MaxValue = PrintPageMax;
                CustomNumberPageT.MaxValue = PrintPageMax;

                ShowPage();
                SetButtonEnabled();
            }
        }

        /// <summary>
        /// ページの表示
        /// </summary>
        private static void ShowPage()
        {
            // Label for page 3 of 10 reads "3 - 4 / 10" in two-page mode, but "10 / 10" on the
            // last page where no second page follows, and "3 / 10" in one-page mode.
            int Page = (int)DefaultToolStripPageNo.Value;
            if (PrintPageCount == 2 &&
                Page < PrintPageMax)
            {
                CustomToolStripPage.Text =
                    string.Format("{0} - {1} / {2}", Page, Page + 1, PrintPageMax);
            }
            else
            {
                CustomToolStripPage.Text =
                    string.Format("{0} / {1}", Page, PrintPageMax);
            }
        }

        /// <summary>
        /// ページ移動ボタンの使用制御
        /// </summary>
        private static void SetButtonEnabled()
        {
            // Zoom buttons disable at the bounds: at count 4 zoom-in is off, at −4 zoom-out is
            // off.
            CustomToolStripZoomOut.Enabled = PrintZoomCount > PrintZoomMin;
            CustomToolStripZoomIn.Enabled = PrintZoomCount < PrintZoomMax;
            // Previous is off on page 1 and next is off on page PrintPageMax, so navigation never
            // leaves 1..PrintPageMax.
            CustomToolStripPrev.Enabled = (int)DefaultToolStripPageNo.Value > 1;
            CustomToolStripNext.Enabled = (int)DefaultToolStripPageNo.Value < PrintPageMax;
        }

        #endregion

        #region 標準・カスタマイズしたツールストリップ用メソッド

        /// <summary>
        /// カラムの名前(A,B,・・・AA,AB・・・)を数値に変換
        /// </summary>
        /// <param name="name">カラム名</param>
        /// <returns>数値化されたカラム</returns>
        private static int ColumnNameToColumnValue(string name)
        {
            // Reads the name as bijective base 26 with A = 1 … Z = 26: "AB" gives 0×26 + 1 = 1,
            // then 1×26 + 2 = 28; "AA" gives 27.
            int value = 0;

            // An empty name skips the loop and returns 0.
            for (int i = 0; i < name.Length; ++i)
            {
                value *= 26;
                if (char.IsUpper(name[i]))
                {
                    value += name[i] - 'A' + 1;
                }
                else
                {
                    // Any character that is not uppercase ends the scan with 0, so 0 is the only
                    // failure value.
                    return 0;
                }
            }
            return value;
        }

        /// <summary>
        /// カスタム標準ツールストリップボタンを作成
        /// </summary>
        /// <param name="text">表示名</param>
        /// <param name="bitmap">画像</param>
        /// <returns>作成したToolStripButton</returns>
        private static ToolStripButton CreateToolStripButton(string text, Bitmap bitmap)
        {
            // Image above text with the text centered below; every button made in this class gets
            // a null image, so only its text shows.
            return new ToolStripButton()
            {
                AutoSize = true,
                AutoToolTip = false,
                TextImageRelation = TextImageRelation.ImageAboveText,
                TextAlign = ContentAlignment.BottomCenter,
                Text = text,
                Image = bitmap
            };
        }

        /// <summary>
        /// カスタム標準ツールストリップラベルを作成
        /// </summary>
        /// <param name="text">表示名</param>
        /// <returns>作成したToolStripLabel</returns>
        private static ToolStripLabel CreateToolStripLabel(string text = "")
        {
            // Right alignment places the label at the far right end of the tool strip.
            return new ToolStripLabel()
            {
                AutoSize = true,
                AutoToolTip = false,
                Alignment = ToolStripItemAlignment.Right,
                Padding = new Padding(6, 3, 6, 3),
                Text = text
            };
        }

        /// <summary>
        /// PrintableArea表示メソッド
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="settings">印刷設定</param>
        /// <param name="preview">プレビューフラグ</param>
        private static void DrawPrintableArea(System.Drawing.Graphics g, PageSettings settings, bool preview)
        {
            // Display units are used for drawing the rectangle.
            g.PageUnit = GraphicsUnit.Display;
            double left = (double)settings.Margins.Left;
            double top = (double)settings.Margins.Top;
            double right = (double)settings.Margins.Right;
            double bottom = (double)settings.Margins.Bottom;

            double width, height;
            // In landscape, paper height and width swap roles for the width and height figures.
            if (settings.Landscape)
            {
                width = ((double)settings.PaperSize.Height - left - right) / 80;
                height = ((double)settings.PaperSize.Width - top - bottom) / 80;
            }
            else
            {
                width = ((double)settings.PaperSize.Width - left - right) / 80;
                height = ((double)settings.PaperSize.Height - top - bottom) / 80;
            }

            // In preview the printable area is drawn at its own offset on the page, with top and
            // left and width and height swapped in landscape.
            if (preview)
            {
                if (settings.Landscape)
                {
                    g.DrawRectangle(Pens.LightPink,
                        settings.PrintableArea.Top, settings.PrintableArea.Left,
                        settings.PrintableArea.Height, settings.PrintableArea.Width);
                }
                else
                {
                    g.DrawRectangle(Pens.LightPink,
                        settings.PrintableArea.Left, settings.PrintableArea.Top,
                        settings.PrintableArea.Width, settings.PrintableArea.Height);
                }
            }
            else
            {
                // When printing, the rectangle starts at the origin and the margins are reduced by
                // the printable area's offset.
                if (settings.Landscape)
                {
                    left = left - (double)settings.PrintableArea.Top;
                    top = top - (double)settings.PrintableArea.Left;

                    g.DrawRectangle(Pens.LightPink,
                        (float)0, (float)0,
                        (float)settings.PrintableArea.Height,
                        (float)settings.PrintableArea.Width);
                }
                else
                {
                    left = left - (double)settings.PrintableArea.Left;
                    top = top - (double)settings.PrintableArea.Top;

                    g.DrawRectangle(Pens.LightPink,
                        (float)0, (float)0,
                        (float)settings.PrintableArea.Width,
                        (float)settings.PrintableArea.Height);
                }
            }
        }

        /// <summary>
        /// PageFrom値変更処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void CustomNumberPageF_ValueChanged(object sender, EventArgs e)
        {
            // When From goes above To, To is raised to match and its minimum follows: From 5 with
            // To 3 makes To 5 with minimum 5. To's minimum is only raised here; EndPrint sets it
            // back to 1 on the next preview.
            if (CustomNumberPageT.Value < CustomNumberPageF.Value &&
                CustomNumberPageT.Value.HasValue &&
                CustomNumberPageF.Value.HasValue)
            {
                CustomNumberPageT.MinValue = CustomNumberPageF.Value.Value;
                CustomNumberPageT.Value = CustomNumberPageF.Value;
            }
        }

        /// <summary>
        /// カスタム印刷ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void CustomToolStripPrint_Click(object sender, EventArgs e)
        {
            // Cleared so the real print does not reset or count preview pages.
            IsPreview = false;
            // The printed range comes from the two custom page boxes; casting their nullable
            // values to int throws if either box is empty.
            PrintDoc.PrinterSettings.PrintRange = PrintRange.SomePages;
            PrintDoc.PrinterSettings.FromPage = (int)CustomNumberPageF.Value;
            PrintDoc.PrinterSettings.ToPage = (int)CustomNumberPageT.Value;
            // OnClick is not public, so reflection invokes it on the hidden standard print button
            // to run that button's own print action.
            DefaultToolStripPrint.GetType().InvokeMember("OnClick",
                BindingFlags.Instance |
                BindingFlags.NonPublic |
                BindingFlags.InvokeMethod,
                null, DefaultToolStripPrint, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// １ページ表示ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void CustomToolStripOnePage_Click(object sender, EventArgs e)
        {
            // One page fits the window again, so the zoom step count goes back to 0 to match.
            PrintPageCount = 1;
            PrintZoomCount = 0;
            PrintDlg.PrintPreviewControl.AutoZoom = true;

            // The hidden standard one-page button does the actual layout change.
            DefaultToolStripOnePage.GetType().InvokeMember("OnClick",
                BindingFlags.Instance |
                BindingFlags.NonPublic |
                BindingFlags.InvokeMethod,
                null, DefaultToolStripOnePage, new object[] { EventArgs.Empty });

            ShowPage();
            SetButtonEnabled();
        }

        /// <summary>
        /// ２ページ表示ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void CustomToolStripTwoPage_Click(object sender, EventArgs e)
        {
            // Two-page mode also refits the window and clears the zoom step count.
            PrintPageCount = 2;
            PrintZoomCount = 0;
            PrintDlg.PrintPreviewControl.AutoZoom = true;

            DefaultToolStripTwoPage.GetType().InvokeMember("OnClick",
                BindingFlags.Instance |
                BindingFlags.NonPublic |
                BindingFlags.InvokeMethod,
                null, DefaultToolStripTwoPage, new object[] { EventArgs.Empty });

            // On the last page there is no following page to pair with, so the view steps back
            // one: with 5 pages, page 5 becomes 4 and the label reads "4 - 5 / 5".
            if ((int)DefaultToolStripPageNo.Value == PrintPageMax)
            {
                DefaultToolStripPageNo.Value -= 1;
            }

            ShowPage();
            SetButtonEnabled();
        }

        /// <summary>
        /// 縮小ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void CustomToolStripZoomOut_Click(object sender, EventArgs e)
        {
            if (PrintZoomCount > PrintZoomMin)
            {
                // Each step divides the zoom by 1.5, at most four times below the fitted size.
                PrintDlg.PrintPreviewControl.Zoom /= PrintZoomValue;
                PrintZoomCount -= 1;
            }

            SetButtonEnabled();
        }

        /// <summary>
        /// 拡大ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void CustomToolStripZoomIn_Click(object sender, EventArgs e)
        {
            if (PrintZoomCount < PrintZoomMax)
            {
                // Each step multiplies the zoom by 1.5, at most four times above the fitted size.
                PrintDlg.PrintPreviewControl.Zoom *= PrintZoomValue;
                PrintZoomCount += 1;
            }

            SetButtonEnabled();
        }

        /// <summary>
        /// 前のページイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void CustomToolStripPrev_Click(object sender, EventArgs e)
        {
            // The hidden page box holds the current page, so it is what moves the view; the guard
            // keeps it at 1 or above.
            if ((int)DefaultToolStripPageNo.Value > 1)
            {
                DefaultToolStripPageNo.Value -= 1;
            }

            ShowPage();
            SetButtonEnabled();
        }

        /// <summary>
        /// 次のページオブジェント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void CustomToolStripNext_Click(object sender, EventArgs e)
        {
            // The guard stops at PrintPageMax, the page total counted by the latest preview run.
            if ((int)DefaultToolStripPageNo.Value < PrintPageMax)
            {
                DefaultToolStripPageNo.Value += 1;
            }

            ShowPage();
            SetButtonEnabled();
        }

        /// <summary>
        /// 閉じるボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private static void CustomToolStripClose_Click(object sender, EventArgs e)
        {
            // Index 9 is DefaultToolStripEnum.Close, the hidden standard close button in the strip
            // that holds the clicked custom button; invoking its OnClick closes the dialog the
            // standard way.
            ToolStripButton ClosePrint = (ToolStripButton)((ToolStripItem)sender).GetCurrentParent().Items[9];
            ClosePrint.GetType().InvokeMember("OnClick",
                BindingFlags.Instance |
                BindingFlags.NonPublic |
                BindingFlags.InvokeMethod,
                null, ClosePrint, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// プレビューの前準備
        /// </summary>
        /// <param name="flex">C1FlexGrid</param>
        private static void InitializePreview(C1FlexGrid flex)
        {
            // ディスプレイサイズの取得
            System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;

            // These fields take over the grid's document and dialog; the custom handlers act on
            // them until another grid is set up.
            PrintDoc = flex.PrintParameters.PrintDocument;
            PrintDlg = flex.PrintParameters.PrintPreviewDialog;

            // ダイアログの表示サイズを調整
            PrintDlg.StartPosition = FormStartPosition.Manual;
            // Fills the primary screen's working area less 16 pixels per side: a 1920×1040 area at
            // the origin gives bounds 16, 16, 1888, 1008.
            PrintDlg.SetBounds(area.Left + 16, area.Top + 16, area.Width - 32, area.Height - 32);

            // Looked up by control name; if the dialog has no control with this name the cast
            // yields null and the next line throws NullReferenceException.
            var ts = (ToolStrip)PrintDlg.Controls["toolStrip1"];
            ts.RenderMode = ToolStripRenderMode.Professional;
            ts.Height = 50;
            ts.ImageScalingSize = new Size(24, 24);
            ts.Padding = new Padding(8, 0, 8, 0);

            // Every standard item is hidden, but the items stay in the strip so the custom
            // handlers can still click them and read the page box.
            ts.Items[DefaultToolStripEnum.Print].Visible = false;
            ts.Items[DefaultToolStripEnum.Zoom].Visible = false;
            ts.Items[DefaultToolStripEnum.Separator1].Visible = false;
            ts.Items[DefaultToolStripEnum.OnePage].Visible = false;
            ts.Items[DefaultToolStripEnum.TwoPage].Visible = false;
            ts.Items[DefaultToolStripEnum.ThreePage].Visible = false;
            ts.Items[DefaultToolStripEnum.FourPage].Visible = false;
            ts.Items[DefaultToolStripEnum.SixPage].Visible = false;
            ts.Items[DefaultToolStripEnum.Separator2].Visible = false;
            ts.Items[DefaultToolStripEnum.Close].Visible = false;
            ts.Items[DefaultToolStripEnum.PageNo].Visible = false;
            ts.Items[DefaultToolStripEnum.PageLabel].Visible = false;

            var pageNo = ts.Items[DefaultToolStripEnum.PageNo];
            var pageNo1 = (ToolStripControlHost)ts.Items[DefaultToolStripEnum.PageNo];
            // The hidden page number box keeps the current page, and the hidden print and page
            // buttons do the work; the custom items below read that box and click those buttons.
            DefaultToolStripPageNo = (NumericUpDown)pageNo1.Control;
            DefaultToolStripPrint = (ToolStripButton)ts.Items[DefaultToolStripEnum.Print];
            DefaultToolStripOnePage = (ToolStripButton)ts.Items[DefaultToolStripEnum.OnePage];
            DefaultToolStripTwoPage = (ToolStripButton)ts.Items[DefaultToolStripEnum.TwoPage];

            // ページ指定: the From and To pages the custom print button prints.
            CustomPanelPage.AutoSize = true;
            CustomRadioPrintAll.Parent = CustomPanelPage;
            CustomRadioPrintSel.Parent = CustomPanelPage;
            CustomRadioPrintAll.Location = new Point(10, 3);
            CustomRadioPrintSel.Location = new Point(10, 26);
            CustomRadioPrintAll.AutoSize = true;
            CustomRadioPrintSel.AutoSize = true;
            CustomRadioPrintAll.Text = "すべて";
            CustomRadioPrintSel.Text = "ページ指定";
            CustomNumberPageF.Parent = CustomPanelPage;
            CustomNumberPageT.Parent = CustomPanelPage;
            CustomNumberPageF.Location = new Point(92, 2);
            CustomNumberPageT.Location = new Point(92, 25);
            CustomNumberPageF.Size = new Size(30, 21);
            CustomNumberPageT.Size = new Size(30, 21);
            CustomLabelPageF.Parent = CustomPanelPage;
            CustomLabelPageT.Parent = CustomPanelPage;
            CustomLabelPageF.Location = new Point(124, 3);
            CustomLabelPageT.Location = new Point(124, 26);
            CustomLabelPageF.AutoSize = true;
            CustomLabelPageT.AutoSize = true;
            CustomLabelPageF.Text = "ページから";
            CustomLabelPageT.Text = "ページまで";

            CustomToolStripPrint = CreateToolStripButton("印刷", null);
            CustomToolStripOnePage = CreateToolStripButton("１ページ", null);
            CustomToolStripTwoPage = CreateToolStripButton("２ページ", null);
            CustomToolStripZoomOut = CreateToolStripButton("縮小", null);
            CustomToolStripZoomIn = CreateToolStripButton("拡大", null);
            CustomToolStripPrev = CreateToolStripButton("前ページ", null);
            CustomToolStripNext = CreateToolStripButton("次ページ", null);
            CustomToolStripClose = CreateToolStripButton("閉じる", null);
            CustomToolStripPage = CreateToolStripLabel();

            // This box is shared across set-ups, so its handler is removed before being added to
            // keep a single copy.
            CustomNumberPageF.ValueChanged -= CustomNumberPageF_ValueChanged;
            CustomNumberPageF.ValueChanged += CustomNumberPageF_ValueChanged;
            // The custom buttons are new on each set-up, so plain += attaches each handler once.
            CustomToolStripPrint.Click += CustomToolStripPrint_Click;
            CustomToolStripOnePage.Click += CustomToolStripOnePage_Click;
            CustomToolStripTwoPage.Click += CustomToolStripTwoPage_Click;
            CustomToolStripZoomOut.Click += CustomToolStripZoomOut_Click;
            CustomToolStripZoomIn.Click += CustomToolStripZoomIn_Click;
            CustomToolStripPrev.Click += CustomToolStripPrev_Click;
            CustomToolStripNext.Click += CustomToolStripNext_Click;
            CustomToolStripClose.Click += CustomToolStripClose_Click;

            // Added after the standard items, so the close handler still finds the standard close
            // button at item 9.
            ts.Items.Add(CustomToolStripPrint);
            // The page-range panel is hosted in the strip between the print button and the first
            // separator.
            ts.Items.Add(new ToolStripControlHost(CustomPanelPage));
            ts.Items.Add(new ToolStripSeparator());
            ts.Items.Add(CustomToolStripOnePage);
            ts.Items.Add(CustomToolStripTwoPage);
            ts.Items.Add(CustomToolStripZoomOut);
            ts.Items.Add(CustomToolStripZoomIn);
            ts.Items.Add(new ToolStripSeparator());
            ts.Items.Add(CustomToolStripPrev);
            ts.Items.Add(CustomToolStripNext);
            ts.Items.Add(new ToolStripSeparator());
            ts.Items.Add(CustomToolStripClose);
            // Added last and right-aligned, so the page label sits at the far right of the strip.
            ts.Items.Add(CustomToolStripPage);
        }

        #endregion
    }
}
