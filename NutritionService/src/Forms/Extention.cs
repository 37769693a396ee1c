/*
 * Adds extension methods to C1FlexGrid for Excel export, direct printing, and a print preview
 * whose standard tool strip is replaced by custom buttons. ExSaveExcel lets the grid write its own
 * Excel file, reopens that file, adds each cell's image and the style kept in its user data, then
 * saves it again. ExPrint and ExPreview both set 50-unit margins and a StandardPrintController
 * before calling PrintGrid. The preview path first rebuilds the grid's preview dialog once per
 * dialog instance and hooks print events that count the rendered pages. All state lives in static
 * fields shared by every grid, so the page total, the zoom count and IsPreview belong to whichever
 * grid printed or previewed last. The custom buttons work by reading the hidden standard page box
 * and invoking the hidden standard buttons' OnClick through reflection.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.C1Excel;
using GrapeCity.Win.Buttons;
using GrapeCity.Win.Editors;

namespace NutritionService.Forms
{
    /// <summary>
    /// Ｃ１ＦｌｅｘＧｒｉｄの拡張メソッド群
    /// </summary>
    public static class Extention
    {
        #region フィールド

        /// <summary>
        /// Factor for one zoom step: zooming in multiplies Zoom by 1.5 and zooming out divides by
        /// it, so four steps in from 1.0 give about 5.06 (1.5 to the fourth power).
        /// </summary>
        private const double PrintZoomValue = 1.5;//印刷プレビューのズーム設定値
        /// <summary>
        /// Bounds for PrintZoomCount, allowing at most four steps each way from the zoom in effect
        /// when the count was last reset.
        /// </summary>
        private const int PrintZoomMin = -4;      //印刷プレビューの縮小最小値
        private const int PrintZoomMax = 4;       //印刷プレビューの縮小最大値
        /// <summary>
        /// Net zoom steps since the last reset: +1 per zoom in and -1 per zoom out, set back to 0
        /// at EndPrint and when a one-page or two-page view is chosen.
        /// </summary>
        private static int PrintZoomCount;        //印刷プレビューのズーム回数

        /// <summary>
        /// Set by InitializePreview to the grid's PrintDocument; the custom print button writes the
        /// chosen page range into it.
        /// </summary>
        private static PrintDocument PrintDoc;         //印刷ドキュメント
        /// <summary>
        /// The preview dialog that was last initialized; ExPreview compares it with the grid's own
        /// dialog to decide whether the tool strip must be rebuilt.
        /// </summary>
        private static PrintPreviewDialog PrintDlg;    //印刷プレビュー画面

        /// <summary>
        /// Set by ExPrint, ExPreview and the custom print button; the print event handlers count
        /// pages and refresh the page panel only while it is true.
        /// </summary>
        private static bool IsPreview;   //プレビューならtrue、印刷ならfalse
        /// <summary>
        /// Total pages of the last preview rendering: cleared at BeginPrint and raised by one at
        /// each PrintPage, then used at EndPrint as the maximum of both page boxes and by the
        /// paging buttons as the last page.
        /// </summary>
        private static int PrintPageMax; //全ページ数
        /// <summary>
        /// Pages shown side by side: 1 or 2 after a page-mode button is pressed, and 0 before any
        /// is, which ShowPage treats like single pages.
        /// </summary>
        private static int PrintPageCount;  //１ページに含まれるページ数

        #region デフォルトツールストリップ

        /// <summary>
        /// Positions of the items in the preview dialog's standard tool strip, used as indexes into
        /// its Items collection; the order must match that strip, or the casts in InitializePreview
        /// fail.
        /// </summary>
        enum DefaultToolStripEnum
        {
            Print,
            Zoom,
            Separator1,
            OnePage,
            TwoPage,
            ThreePage,
            FourPage,
            SixPage,
            Separator2,
            Close,
            PageNo,
            PageLabel,
        }

        /// <summary>
        /// The standard page number box; its Value is the first page on screen, and every custom
        /// paging button reads and changes it.
        /// </summary>
        private static NumericUpDown DefaultToolStripPageNo;
        /// <summary>
        /// Standard buttons kept so the custom buttons can invoke their OnClick and reuse the
        /// dialog's own printing and page layout.
        /// </summary>
        private static ToolStripButton DefaultToolStripPrint;
        private static ToolStripButton DefaultToolStripOnePage;
        private static ToolStripButton DefaultToolStripTwoPage;

        #endregion
        #region カスタムツールストリップツールストリップ

        /// <summary>
        /// Custom tool strip items created in InitializePreview, each with its own Click handler
        /// below; CustomToolStripPage is the label that ShowPage writes to.
        /// </summary>
        static ToolStripButton CustomToolStripPrint;
        static ToolStripButton CustomToolStripOnePage;
        static ToolStripButton CustomToolStripTwoPage;
        static ToolStripButton CustomToolStripZoomOut;
        static ToolStripButton CustomToolStripZoomIn;
        static ToolStripButton CustomToolStripPrev;
        static ToolStripButton CustomToolStripNext;
        static ToolStripButton CustomToolStripClose;
        static ToolStripLabel CustomToolStripPage;

        #endregion
        #region ページ指定パネル

        /// <summary>
        /// Page range panel hosted in the tool strip: the radio buttons choose all pages or a
        /// range, and the two number boxes give the first and last page, bounded at EndPrint to
        /// 1..PrintPageMax. These controls are created once, when the class loads.
        /// </summary>
        static Panel CustomPanelPage = new Panel();
        static GcRadioButton CustomRadioPrintAll = new GcRadioButton();
        static GcRadioButton CustomRadioPrintSel = new GcRadioButton();
        static GcNumber CustomNumberPageF = new GcNumber();
        static GcNumber CustomNumberPageT = new GcNumber();
        static GrapeCity.Win.Buttons.GcLabel CustomLabelPageF = new GrapeCity.Win.Buttons.GcLabel();
        static GrapeCity.Win.Buttons.GcLabel CustomLabelPageT = new GrapeCity.Win.Buttons.GcLabel();

        #endregion

        #endregion

        #region メソッド
        /// <summary>
        /// Ｃ１ＦｌｅｘＧｒｉｄをエクセル出力する
        /// </summary>
        /// <param name="flex">Ｃ１ＦｌｅｘＧｒｉｄ</param>
        /// <param name="bookName">ファイル名</param>
        /// <param name="sheetName">シート名</param>
        public static void ExSaveExcel(this C1FlexGrid flex, string bookName, string sheetName)
        {
            // Twips per pixel from the grid's screen DPI, truncated to an integer: at 96 DPI, 1440
            // / 96 gives 15, and at 120 DPI it gives 12.
            Graphics g = flex.CreateGraphics();
            int xTwip = (int)(1440 / g.DpiX);
            int yTwip = (int)(1440 / g.DpiY);
            g.Dispose();

            C1XLBook xlbook = new C1XLBook();
            // The grid writes the file first, including merged ranges; the book then loads that
            // same file so that images and styles can be added and saved back over it.
            flex.SaveExcel(bookName, sheetName, FileFlags.IncludeMergedRanges);
            xlbook.Load(bookName);
            XLSheet newsheet = xlbook.Sheets[sheetName];

            // Only scrollable cells are exported, so sheet row = r - Rows.Fixed and sheet column =
            // c - Cols.Fixed; with one fixed row, grid row 1 lands on sheet row 0.
            for (int r = flex.Rows.Fixed; r < flex.Rows.Count; r++)
            {
                for (int c = flex.Cols.Fixed; c < flex.Cols.Count; c++)
                {
                    Image img = flex.GetCellImage(r, c);
                    if (img != null)
                    {
                        Rectangle rc = flex.GetCellRect(r, c, true);
                        // The picture is the cell rectangle less one pixel each way, in twips: a
                        // 100 x 20 pixel cell at 15 twips per pixel gives 1485 x 285.
                        XLPictureShape pic = new XLPictureShape(img, xTwip, yTwip, xTwip * (rc.Width - 1), yTwip * (rc.Height - 1));
                        pic.Row = r - flex.Rows.Fixed;
                        pic.Column = c - flex.Cols.Fixed;
                        newsheet.Shapes.Add(pic);
                    }
                    XLCell xcell = newsheet.GetCell(r - flex.Rows.Fixed, c - flex.Cols.Fixed);
                    if (xcell != null)
                    {
                        // Each cell's user data must be an XLStyle or null; any other type throws
                        // InvalidCastException before Save, leaving on disk only the file the grid
                        // wrote.
                        xcell.Style = (XLStyle)flex.GetUserData(r, c);
                    }
                }
            }

            // Overwrites the file written by SaveExcel with the added pictures and styles.
            xlbook.Save(bookName);
        }

        /// <summary>
        /// Ｃ１ＦｌｅｘＧｒｉｄを印刷する
        /// </summary>
        /// <param name="flex">Ｃ１ＦｌｅｘＧｒｉｄ</param>
        /// <param name="title">印刷物のタイトル</param>
        public static void ExPrint(this C1FlexGrid flex, string title = "")
        {
            // StandardPrintController prints without the framework's page-progress status dialog.
            // Margins are in hundredths of an inch, so 50 is half an inch on each side.
            flex.PrintParameters.PrintDocument.PrintController = new StandardPrintController();
            flex.PrintParameters.PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 50;
            // Cleared so that the page-counting handlers, if an earlier preview attached them,
            // leave the page total and the panel alone during this print.
            IsPreview = false;
            // The page setup dialog and the print dialog are shown first; FitToPageWidth scales
            // the grid to the paper width.
            flex.PrintGrid(title, PrintGridFlags.FitToPageWidth | PrintGridFlags.ShowPageSetupDialog | PrintGridFlags.ShowPrintDialog, "", "");
        }

        /// <summary>
        /// Ｃ１ＦｌｅｘＧｒｉｄを印刷確認画面に表示する
        /// </summary>
        /// <param name="flex">Ｃ１ＦｌｅｘＧｒｉｄ</param>
        /// <param name="title">印刷物のタイトル</param>
        public static void ExPreview(this C1FlexGrid flex, string title = "")
        {
            // The grid's preview dialog gets the custom tool strip that the handlers below fill,
            // once, the first time it is shown.
            if (PrintDlg != flex.PrintParameters.PrintPreviewDialog)
            {
                InitializePreview(flex);
            }

            //ページ数を集計する為に、イベント追加
            flex.PrintParameters.PrintDocument.BeginPrint -= new PrintEventHandler(PrintDocument_BeginPrint);
            // Each handler is removed before it is added, so repeated previews of the same grid
            // attach it only once; removing a handler that was never attached does nothing.
            flex.PrintParameters.PrintDocument.PrintPage -= new PrintPageEventHandler(PrintDocument_PrintPage);
            flex.PrintParameters.PrintDocument.EndPrint -= new PrintEventHandler(PrintDocument_EndPrint);
            flex.PrintParameters.PrintDocument.BeginPrint += new PrintEventHandler(PrintDocument_BeginPrint);
            flex.PrintParameters.PrintDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
            flex.PrintParameters.PrintDocument.EndPrint += new PrintEventHandler(PrintDocument_EndPrint);

            flex.PrintParameters.PrintDocument.PrintController = new StandardPrintController();
            flex.PrintParameters.PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 50;
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 50;
            // Set before PrintGrid so that BeginPrint, PrintPage and EndPrint count pages and
            // reset the panel for this rendering.
            IsPreview = true;
            // Shows the page setup dialog and then the preview dialog whose tool strip
            // InitializePreview rebuilt.
            flex.PrintGrid(title, PrintGridFlags.FitToPageWidth | PrintGridFlags.ShowPageSetupDialog | PrintGridFlags.ShowPreviewDialog, "", "");
        }

        /// <summary>
        /// 印刷ドキュメント開始時の処理
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ドキュメントのイベントデータ</param>
        private static void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Only a preview rendering resets the count; an ordinary print leaves the last preview
            // total in place for the paging buttons.
            if (IsPreview)
            {
                PrintPageMax = 0;
            }
        }

        /// <summary>
        /// 印刷ドキュメント表示ページ毎の処理
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ページのイベントデータ</param>
        private static void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (IsPreview)
            {
                // Runs once per rendered page, so after EndPrint the total equals the page count:
                // a five-page grid gives 5.
                PrintPageMax++;
            }
        }

        /// <summary>
        /// 印刷ドキュメント終了時の処理
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ドキュメントのイベントデータ</param>
        private static void PrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            //ズーム回数を初期化
            PrintZoomCount = 0;

            // The page panel and label are refreshed only after a preview rendering, since only
            // then is PrintPageMax fresh.
            if (IsPreview)
            {
                //ページ指定の初期化
                CustomRadioPrintAll.Checked = true;
                // Both boxes get the range 1..PrintPageMax; with a three-page preview, each
                // accepts 1 to 3.
                CustomNumberPageF.MinValue = decimal.One;
                CustomNumberPageT.MinValue = decimal.One;
                CustomNumberPageF.MaxValue = PrintPageMax;
                CustomNumberPageT.MaxValue = PrintPageMax;

                //画面の初期化
                ShowPage();
                SetButtonEnabled();
            }
        }

        /// <summary>
        /// ページ情報を表示
        /// </summary>
        private static void ShowPage()
        {
            // The first page on screen is read from the hidden standard page box.
            int page = (int)DefaultToolStripPageNo.Value;

            // In two-page mode a pair is shown unless the first page is the last one: page 3 of 5
            // reads "3 - 4 / 5", while page 5 of 5 reads "5 / 5".
            if ((PrintPageCount == 2) && (page < PrintPageMax))
            {
                CustomToolStripPage.Text = string.Format("{0} - {1} / {2}", page, page + 1, PrintPageMax);
            }
            else
            {
                CustomToolStripPage.Text = string.Format("{0} / {1}", page, PrintPageMax);
            }
        }

        /// <summary>
        /// ボタン押下状態を制御
        /// </summary>
        private static void SetButtonEnabled()
        {
            //ズームボタン
            CustomToolStripZoomOut.Enabled = (PrintZoomCount > PrintZoomMin);
            // Each zoom button turns off at its bound: zoom in is disabled when the count is 4,
            // and zoom out when it is -4.
            CustomToolStripZoomIn.Enabled = (PrintZoomCount < PrintZoomMax);

            //ページめくりボタン
            CustomToolStripPrev.Enabled = ((int)DefaultToolStripPageNo.Value > 1);
            // Next stays enabled until the box reaches PrintPageMax; in two-page mode the last
            // step moves from the final pair to the final page on its own.
            CustomToolStripNext.Enabled = ((int)DefaultToolStripPageNo.Value < PrintPageMax);
        }

        /// <summary>
        /// 列番号(A～ZZ)を列番号(1～702)に変換する
        /// </summary>
        /// <param name="name">列番号(A～ZZ)</param>
        /// <returns>列番号(1～702)</returns>
        private static int ColumnNameToColumnValue(string name)
        {
            // Reads the name as base 26 with A = 1 through Z = 26: "AB" gives 1*26 + 2 = 28, and
            // "ZZ" gives 26*26 + 26 = 702.
            int value = 0;
            for (int i = 0; i < name.Length; i++)
            {
                value *= 26;

                // Any character that char.IsUpper rejects, such as 'a' or '1', returns 0 at once;
                // an empty name also gives 0.
                if (char.IsUpper(name[i]))
                {
                    value += name[i] - 'A' + 1;
                }
                else
                {
                    return 0;
                }
            }

            return value;
        }

        /// <summary>
        /// ツールストリップボタンを設定
        /// </summary>
        /// <param name="text">テキスト</param>
        /// <param name="bitmap">ビットマップ</param>
        /// <returns>ツールストリップボタン</returns>
        private static ToolStripButton CreateToolStripButton(string text, Bitmap bitmap)
        {
            // Text sits below the image, centred at the bottom; every caller in this file passes a
            // null image, so only the text shows.
            return new ToolStripButton()
            {
                AutoSize = true,
                AutoToolTip = false,
                TextImageRelation = TextImageRelation.ImageAboveText,
                TextAlign = ContentAlignment.BottomCenter,
                Text = text,
                Image = bitmap,
            };
        }

        /// <summary>
        /// ツールストリップラベルを設定
        /// </summary>
        /// <param name="text">テキスト</param>
        /// <returns>ツールストリップラベル</returns>
        private static ToolStripLabel CreateToolStripLabel(string text = "")
        {
            // Right-aligned, so the page label is placed at the far right end of the strip.
            return new ToolStripLabel()
            {
                AutoSize = true,
                AutoToolTip = false,
                Alignment = ToolStripItemAlignment.Right,
                Padding = new Padding(6, 3, 6, 3),
                Text = text,
            };
        }

        /// <summary>
        /// PrintableAreaを書く
        /// </summary>
        /// <param name="g">描画先のグラフィックス</param>
        /// <param name="settings">ページ設定</param>
        /// <param name="preview">プレビューならtrue、印刷ならfalse</param>
        private static void DrawPrintableArea(Graphics g, PageSettings settings, bool preview)
        {
            g.PageUnit = GraphicsUnit.Display;

            //余白描画
            double l = settings.Margins.Left;
            double t = settings.Margins.Top;
            double r = settings.Margins.Right;
            double b = settings.Margins.Bottom;

            if (settings.Landscape)//横モード
            {
                double w = (settings.PaperSize.Height - l - r) / 80;
                double h = (settings.PaperSize.Width - t - b) / 80;
            }
            else//縦モード
            {
                double w = (settings.PaperSize.Width - l - r) / 80;
                double h = (settings.PaperSize.Height - t - b) / 80;
            }

            if (preview)//プレビュー
            {
                if (settings.Landscape)//横モード
                {
                    // In landscape, the code swaps the area's X and Y and its width and height,
                    // treating PrintableArea as given for the upright sheet.
                    g.DrawRectangle(Pens.LightPink, settings.PrintableArea.Top, settings.PrintableArea.Left, settings.PrintableArea.Height, settings.PrintableArea.Width);
                }
                else//縦モード
                {
                    g.DrawRectangle(Pens.LightPink, settings.PrintableArea.Left, settings.PrintableArea.Top, settings.PrintableArea.Width, settings.PrintableArea.Height);
                }
            }
            else//印刷
            {
                if (settings.Landscape)//横モード
                {
                    // For printing, the rectangle is drawn from the graphics origin instead of at
                    // the area's offset, with the same landscape swap.
                    l -= settings.PrintableArea.Top;
                    t -= settings.PrintableArea.Left;
                    g.DrawRectangle(Pens.LightPink, 0, 0, settings.PrintableArea.Height, settings.PrintableArea.Width);
                }
                else//縦モード
                {
                    l -= settings.PrintableArea.Left;
                    t -= settings.PrintableArea.Top;
                    g.DrawRectangle(Pens.LightPink, 0, 0, settings.PrintableArea.Width, settings.PrintableArea.Height);
                }
            }
        }

        /// <summary>
        /// 印刷ページ指定の開始ページが変更された際の終了ページ入力値を制御
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ドキュメントのイベントデータ</param>
        static void CustomNumberPageF_ValueChanged(object sender, EventArgs e)
        {
            // Sets the end page's minimum to the start page, up or down, and moves the end page up
            // with it, so the range never runs backwards: with From 5 and To 3, To becomes 5.
            // Nothing changes while the start box is empty.
            if (CustomNumberPageF.Value.HasValue)
            {
                CustomNumberPageT.MinValue = CustomNumberPageF.Value.Value;
            }
            // A comparison of nullables is false when either side is null, so an empty end box is
            // left empty.
            if (CustomNumberPageT.Value < CustomNumberPageF.Value && CustomNumberPageT.Value.HasValue && CustomNumberPageF.Value.HasValue)
            {
                CustomNumberPageT.MinValue = CustomNumberPageF.Value.Value;
                CustomNumberPageT.Value = CustomNumberPageF.Value;
            }
        }
        #region 印刷プレビュー画面イベント
        /// <summary>
        /// 印刷プレビュー画面のカスタムツールバーボタン押下処理
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ドキュメントのイベントデータ</param>
        static void CustomToolStripPrint_Click(object sender, EventArgs e)
        {
            // Cleared first, so that the print rendering started below does not reset the page
            // count or the page panel.
            IsPreview = false;
            // The radio choice becomes the PrinterSettings range that the document will print.
            PrintDoc.PrinterSettings.PrintRange = CustomRadioPrintAll.Checked ? PrintRange.AllPages : PrintRange.SomePages;
            // When a range is chosen, both page boxes must hold a value here, because reading
            // Value of an empty nullable throws InvalidOperationException.
            if (!CustomRadioPrintAll.Checked)
            {
                PrintDoc.PrinterSettings.FromPage = (int)CustomNumberPageF.Value.Value;
                PrintDoc.PrinterSettings.ToPage = (int)CustomNumberPageT.Value.Value;
            }
            // Invokes the hidden standard print button's protected OnClick by reflection, so the
            // dialog prints its document with the range set above.
            DefaultToolStripPrint.GetType().InvokeMember("OnClick", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, DefaultToolStripPrint, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// 「1枚」コントロール押下処理
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ドキュメントのイベントデータ</param>
        static void CustomToolStripOnePage_Click(object sender, EventArgs e)
        {
            // Single-page mode for ShowPage; the zoom count is reset because AutoZoom refits the
            // page, so earlier steps no longer apply.
            PrintPageCount = 1;

            //縮小率を等倍にする
            PrintZoomCount = 0;
            // AutoZoom makes the preview control choose a zoom that fits the page into its area.
            PrintDlg.PrintPreviewControl.AutoZoom = true;

            //DefaultToolStrip内の「1枚」コントロールをクリックするイベントをコール
            DefaultToolStripOnePage.GetType().InvokeMember("OnClick", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, DefaultToolStripOnePage, new object[] { EventArgs.Empty });

            //画面の初期化
            ShowPage();
            SetButtonEnabled();
        }

        /// <summary>
        /// 「見開き」コントロール押下処理
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ドキュメントのイベントデータ</param>
        static void CustomToolStripTwoPage_Click(object sender, EventArgs e)
        {
            // Two-page mode, in which ShowPage reports a pair of pages.
            PrintPageCount = 2;

            //縮小率を等倍にする
            PrintZoomCount = 0;
            PrintDlg.PrintPreviewControl.AutoZoom = true;

            //DefaultToolStrip内の「見開き」コントロールをクリックするイベントをコール
            DefaultToolStripTwoPage.GetType().InvokeMember("OnClick", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, DefaultToolStripTwoPage, new object[] { EventArgs.Empty });

            // The pair starts one page earlier when the last page is current: with 5 pages and
            // page 5 showing, the box drops to 4 so that pages 4 and 5 are shown.
            if ((int)DefaultToolStripPageNo.Value == PrintPageMax)//見開きのため、１ページ戻る
            {
                DefaultToolStripPageNo.Value -= decimal.One;
            }

            //画面の初期化
            ShowPage();
            SetButtonEnabled();
        }

        /// <summary>
        /// 印刷プレビューを縮小ボタン押下処理
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ドキュメントのイベントデータ</param>
        static void CustomToolStripZoomOut_Click(object sender, EventArgs e)
        {
            // Each step divides Zoom by 1.5: from 1.0, one step gives about 0.67, and the fourth
            // gives about 0.20.
            if (PrintZoomCount > PrintZoomMin)
            {
                //縮小
                PrintDlg.PrintPreviewControl.Zoom = PrintDlg.PrintPreviewControl.Zoom / PrintZoomValue;
                PrintZoomCount--;
            }

            //ボタンの状態
            SetButtonEnabled();
        }

        /// <summary>
        /// 印刷プレビューを拡大ボタン押下処理
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ドキュメントのイベントデータ</param>
        static void CustomToolStripZoomIn_Click(object sender, EventArgs e)
        {
            // Each step multiplies Zoom by 1.5: 1.0 becomes 1.5, then 2.25.
            if (PrintZoomCount < PrintZoomMax)
            {
                //拡大
                PrintDlg.PrintPreviewControl.Zoom = PrintDlg.PrintPreviewControl.Zoom * PrintZoomValue;
                PrintZoomCount++;
            }

            //ボタンの状態
            SetButtonEnabled();
        }

        /// <summary>
        /// 前のページボタン押下処理
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ドキュメントのイベントデータ</param>
        static void CustomToolStripPrev_Click(object sender, EventArgs e)
        {
            // Moves the first shown page back by one, never below page 1; in two-page mode the
            // pair shifts by one page, not two.
            if ((int)DefaultToolStripPageNo.Value > 1)
            {
                DefaultToolStripPageNo.Value -= decimal.One;
            }

            //画面の初期化
            ShowPage();
            SetButtonEnabled();
        }

        /// <summary>
        /// 次のページボタン押下処理
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ドキュメントのイベントデータ</param>
        static void CustomToolStripNext_Click(object sender, EventArgs e)
        {
            // Moves forward by one page, up to PrintPageMax; as with Prev, a pair advances one
            // page at a time.
            if ((int)DefaultToolStripPageNo.Value < PrintPageMax)
            {
                DefaultToolStripPageNo.Value += decimal.One;
            }

            //画面の初期化
            ShowPage();
            SetButtonEnabled();
        }

        /// <summary>
        /// 印刷プレビュー画面を閉じるボタン押下処理
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">印刷ドキュメントのイベントデータ</param>
        static void CustomToolStripClose_Click(object sender, EventArgs e)
        {
            // Finds the hidden standard close button by its index in the clicked item's own strip
            // and runs its protected OnClick by reflection, so the dialog handles the close as it
            // does for its own button.
            ToolStripButton btn = (ToolStripButton)((ToolStripItem)sender).GetCurrentParent().Items[(int)DefaultToolStripEnum.Close];
            btn.GetType().InvokeMember("OnClick", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, btn, new object[] { EventArgs.Empty });

        }
        #endregion
        #region Form設定
        /// <summary>
        /// 印刷画面作成
        /// </summary>
        /// <param name="flex">Ｃ１ＦｌｅｘＧｒｉｄ</param>
        static void InitializePreview(C1FlexGrid flex)
        {
            //アクティブディスプレイの作業領域を取得
            Rectangle area = Screen.PrimaryScreen.WorkingArea;

            // Stores the grid's document and dialog in the shared static fields; ExPreview's check
            // against PrintDlg keeps this method from running again for the same dialog.
            PrintDoc = flex.PrintParameters.PrintDocument;
            PrintDlg = flex.PrintParameters.PrintPreviewDialog;
            PrintDlg.StartPosition = FormStartPosition.Manual;
            // Fits the dialog to the primary screen's working area less a 16-pixel border: a 1920
            // x 1040 area places it at 16,16 with a size of 1888 x 1008.
            PrintDlg.SetBounds(area.Left + 16, area.Top + 16, area.Width - 32, area.Height - 32);

            //ツールストリップ設定）
            ToolStrip ts = (ToolStrip)PrintDlg.Controls["toolStrip1"];
            ts.RenderMode = ToolStripRenderMode.Professional;
            ts.Height = 50;
            ts.ImageScalingSize = new Size(24, 24);
            ts.Padding = new Padding(8, 0, 8, 0);

            // Every standard item is hidden but kept, since the custom handlers still click or
            // read them by index.
            ts.Items[(int)DefaultToolStripEnum.Print].Visible = false;
            ts.Items[(int)DefaultToolStripEnum.Zoom].Visible = false;
            ts.Items[(int)DefaultToolStripEnum.Separator1].Visible = false;
            ts.Items[(int)DefaultToolStripEnum.OnePage].Visible = false;
            ts.Items[(int)DefaultToolStripEnum.TwoPage].Visible = false;
            ts.Items[(int)DefaultToolStripEnum.ThreePage].Visible = false;
            ts.Items[(int)DefaultToolStripEnum.FourPage].Visible = false;
            ts.Items[(int)DefaultToolStripEnum.SixPage].Visible = false;
            ts.Items[(int)DefaultToolStripEnum.Separator2].Visible = false;
            ts.Items[(int)DefaultToolStripEnum.Close].Visible = false;
            ts.Items[(int)DefaultToolStripEnum.PageNo].Visible = false;
            ts.Items[(int)DefaultToolStripEnum.PageLabel].Visible = false;

            ToolStripControlHost pageNoHost = (ToolStripControlHost)ts.Items[(int)DefaultToolStripEnum.PageNo];
            // The hidden page number box keeps the current page, and the hidden print and page
            // buttons do the work; the custom items below read that box and click those buttons.
            DefaultToolStripPageNo = (NumericUpDown)pageNoHost.Control;
            DefaultToolStripPrint = (ToolStripButton)ts.Items[(int)DefaultToolStripEnum.Print];
            DefaultToolStripOnePage = (ToolStripButton)ts.Items[(int)DefaultToolStripEnum.OnePage];
            DefaultToolStripTwoPage = (ToolStripButton)ts.Items[(int)DefaultToolStripEnum.TwoPage];

            //ページ指定パネル
            CustomPanelPage.AutoSize = true;
            // The panel's children are placed by hand: radio buttons in the left column at y 3 and
            // 26, number boxes at x 92, and their labels at x 124 on the same two rows.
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

            //カスタムツールストリップ
            CustomToolStripPrint = CreateToolStripButton("印刷", null);
            CustomToolStripOnePage = CreateToolStripButton("１ページ", null);
            CustomToolStripTwoPage = CreateToolStripButton("２ページ", null);
            CustomToolStripZoomOut = CreateToolStripButton("縮小", null);
            CustomToolStripZoomIn = CreateToolStripButton("拡大", null);
            CustomToolStripPrev = CreateToolStripButton("前ページ", null);
            CustomToolStripNext = CreateToolStripButton("次ページ", null);
            CustomToolStripClose = CreateToolStripButton("閉じる", null);
            // The page label starts empty; ShowPage fills it after each preview rendering.
            CustomToolStripPage = CreateToolStripLabel();

            // Removed before it is added because the number box is static and this method runs
            // once for each new dialog; the buttons are new each time, so their handlers need no
            // such step.
            CustomNumberPageF.ValueChanged -= new EventHandler(CustomNumberPageF_ValueChanged);
            CustomNumberPageF.ValueChanged += new EventHandler(CustomNumberPageF_ValueChanged);
            CustomToolStripPrint.Click += new EventHandler(CustomToolStripPrint_Click);
            CustomToolStripOnePage.Click += new EventHandler(CustomToolStripOnePage_Click);
            CustomToolStripTwoPage.Click += new EventHandler(CustomToolStripTwoPage_Click);
            CustomToolStripZoomOut.Click += new EventHandler(CustomToolStripZoomOut_Click);
            CustomToolStripZoomIn.Click += new EventHandler(CustomToolStripZoomIn_Click);
            CustomToolStripPrev.Click += new EventHandler(CustomToolStripPrev_Click);
            CustomToolStripNext.Click += new EventHandler(CustomToolStripNext_Click);
            CustomToolStripClose.Click += new EventHandler(CustomToolStripClose_Click);

            // Added after the standard items, so the close handler still finds the standard close
            // button at item 9.
            ts.Items.Add(CustomToolStripPrint);
            // Wraps the shared static page panel, so every dialog that is initialized hosts this
            // same panel instance.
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
            // Added last and right-aligned by CreateToolStripLabel.
            ts.Items.Add(CustomToolStripPage);
        }
        #endregion

        #endregion
    }
}
