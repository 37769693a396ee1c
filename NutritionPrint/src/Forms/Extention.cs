/*
 * Extension methods that let a C1FlexGrid export itself to an Excel book and print or preview
 * itself with fixed page settings, plus static handlers and helpers that drive a restyled
 * print-preview dialog. ExSaveExcel saves the grid, then reloads the file with C1XLBook to add
 * cell images, formulas and styles before saving it again. ExPrint and ExPreview apply the same
 * paper, orientation and margins and set IsPreview, which tells the page event handlers whether to
 * count pages. Those handlers and the custom toolbar handlers share static fields (page count,
 * zoom step, current page spinner, preview dialog), so one preview session at a time uses them.
 * Custom buttons forward to hidden built-in tool strip buttons by invoking their protected OnClick
 * through reflection.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using System.Reflection;

using C1.Win.C1FlexGrid;
using C1.C1Excel;

using GrapeCity.Win.Buttons;
using GrapeCity.Win.Editors;

namespace NutritionPrint.Forms
{
    /// <summary>
    /// Every field below is static, so state from one preview or print run carries into the next
    /// and is shared by every grid that uses these methods.
    /// </summary>
    public static class Extention
    {
        #region Enum
        /// <summary>
        /// Indices into the Items collection of the preview dialog's built-in tool strip, in the
        /// order that strip holds them; InitializePreview and CustomToolStripClose_Click index
        /// Items with these, so a different item order would hide or cast the wrong items.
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
        #region 定数
        /// <summary>
        /// Factor for one zoom step: zoom-in multiplies and zoom-out divides, so from a zoom of 1.0
        /// four zoom-ins give 1.5^4 = 5.0625 and four zoom-outs give about 0.198.
        /// </summary>
        private const double PrintZoomValue = 1.5;
        /// <summary>
        /// Lower and upper bounds on PrintZoomCount, giving at most four steps either way from the
        /// auto-zoom level.
        /// </summary>
        private const int PrintZoomMin = -4;
        private const int PrintZoomMax = 4;
        #endregion

        #region メンバー変数
        /// <summary>
        /// Net zoom steps taken since the last reset; set to 0 at EndPrint and whenever the
        /// one-page or two-page layout is chosen, because AutoZoom then restores the fitted size.
        /// </summary>
        private static int PrintZoomCount;

        /// <summary>
        /// The grid's own print document and preview dialog, taken from its PrintParameters in
        /// InitializePreview; the print and zoom handlers read them.
        /// </summary>
        private static PrintDocument PrintDoc;
        private static PrintPreviewDialog PrintDlg;

        /// <summary>
        /// Set true by ExPreview and false by ExPrint and the custom print button; the page event
        /// handlers count pages only when it is true, so a real print run leaves the preview's page
        /// total alone.
        /// </summary>
        private static bool IsPreview;

        /// <summary>
        /// Pages rendered by the last preview, counted in PrintDocument_PrintPage; it bounds the
        /// page spinners and the next-page navigation.
        /// </summary>
        private static int PrintPageMax;
        /// <summary>
        /// Pages shown side by side, 1 or 2, set by the layout buttons; ShowPage shows a page range
        /// only when it is 2.
        /// </summary>
        private static int PrintPageCount;

        /// <summary>
        /// The built-in page-number spinner; its Value is the current page that navigation,
        /// ShowPage and SetButtonEnabled all read.
        /// </summary>
        private static NumericUpDown DefaultToolStripPageNo;
        private static ToolStripButton DefaultToolStripPrint;
        private static ToolStripButton DefaultToolStripOnePage;
        private static ToolStripButton DefaultToolStripTwoPage;
        /// <summary>
        /// Custom toolbar items that replace the hidden built-in ones; their click handlers below
        /// forward to the built-in behaviour where one exists.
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
        #region カスタムパネルのコントロール
        /// <summary>
        /// Page-range controls created once for the class: the two radio buttons choose all pages
        /// or a range, and the From/To numbers hold that range.
        /// </summary>
        private static Panel CustomPanelPage = new Panel();
        private static GcRadioButton CustomRadioPrintAll = new GcRadioButton();
        private static GcRadioButton CustomRadioPrintSel = new GcRadioButton();
        private static GcNumber CustomNumberPageF = new GcNumber();
        private static GcNumber CustomNumberPageT = new GcNumber();
        private static GcLabel CustomLabelPageF = new GcLabel();
        private static GcLabel CustomLabelPageT = new GcLabel();
        #endregion


        #region C1FlexGrid拡張メソッド
        /// <summary>
        /// 名前を付けて保存
        /// </summary>
        /// <param name="flex">対象となるC1FlexGridコントロール</param>
        /// <param name="bookName">ブック名</param>
        /// <param name="sheetName">シート名</param>
        static public void ExSaveExcel(this C1FlexGrid flex, string bookName, string sheetName)
        {
            // XLPictureShapeのサイズ単位を変換するため
            Graphics g = flex.CreateGraphics();
            // Twips per pixel: 1440 twips per inch divided by the screen DPI, truncated to int,
            // e.g. 1440 / 96 = 15, or 10 at 144 DPI; it converts cell sizes in pixels to the twip
            // units the picture shape takes.
            int defaultHres = (int)(1440 / g.DpiX);
            int defaultVres = (int)(1440 / g.DpiY);
            g.Dispose();

            // C1FlexGridから最低限の情報を出力
            C1XLBook xlbook = new C1XLBook();
            // SaveExcel writes the file first; the book is then loaded from that same path so the
            // loop can add images, formulas and styles to what was written.
            flex.SaveExcel(bookName, sheetName, FileFlags.AsDisplayed | FileFlags.SaveMergedRanges);

            // 画像や表示書式の適用
            xlbook.Load(bookName);
            // The sheet is looked up by the name SaveExcel was given, so both calls must use the
            // same sheetName.
            XLSheet xlsheet = xlbook.Sheets[sheetName];
            // Only scrollable cells are visited; a sheet position is the grid index minus the
            // fixed count, e.g. with one fixed row, grid row 1 becomes sheet row 0.
            for (int irow = flex.Rows.Fixed; irow < flex.Rows.Count; irow++)
            {
                for (int icol = flex.Cols.Fixed; icol < flex.Cols.Count; icol++)
                {
                    // 画像の適用
                    // Excelでは、画像は全列幅で表示されるため、
                    // imageのサイズをセルのサイズに合わせておく
                    // 固定行／固定列は未対応
                    // 高さは引かなくてもよさそうだが引かないとExcel側で
                    // 1行分オーバーフローしてしまう不具合があるため、1引いている
                    Image img = flex.GetCellImage(irow, icol);
                    // A null image means the cell has none and no shape is added.
                    if (img != null)
                    {
                        Rectangle rect
                            = flex.GetCellRect(
                            irow, icol, true);
                        // The last two arguments give the picture size in twips, one pixel less
                        // than the cell in each direction, e.g. 15 × (100 − 1) = 1485 for a
                        // 100-pixel-wide cell at 96 DPI.
                        XLPictureShape image
                            = new XLPictureShape(
                            img,
                            defaultHres,
                            defaultVres,
                            defaultHres * (rect.Width - 1),
                            defaultVres * (rect.Height - 1));
                        // The picture is anchored to the sheet cell that matches the grid cell,
                        // using the same fixed-row offset as the values.
                        image.Row
                            = irow - flex.Rows.Fixed;
                        // Columns map the same way as rows, so the picture is anchored on the same
                        // sheet cell as the style target below.
                        image.Column
                            = icol - flex.Cols.Fixed;
                        xlsheet.Shapes.Add(image);
                    }

                    // "="で始まる値は数式として設定する
                    if (xlsheet[irow - flex.Rows.Fixed, icol - flex.Cols.Fixed].Value != null &&
                        xlsheet[irow - flex.Rows.Fixed, icol - flex.Cols.Fixed].Value.ToString().Length > 0 &&
                        xlsheet[irow - flex.Rows.Fixed, icol - flex.Cols.Fixed].Value.ToString().Substring(0, 1)
                        == "=")
                    {
                        // The text itself becomes the formula, e.g. a value "=SUM(A1:A3)" is set
                        // as that formula so Excel evaluates it.
                        xlsheet[irow - flex.Rows.Fixed, icol - flex.Cols.Fixed].Formula
                            = xlsheet[irow - flex.Rows.Fixed, icol - flex.Cols.Fixed].Value.ToString();
                    }

                    // 表示書式の適用
                    XLCell xlcell = xlsheet.GetCell(
                        irow - flex.Rows.Fixed,
                        icol - flex.Cols.Fixed);
                    // GetCell may return null for a sheet cell that does not exist, and then no
                    // style is applied.
                    if (xlcell != null)
                    {
                        // The direct cast requires each cell's user data to be an XLStyle or null;
                        // any other type throws InvalidCastException and stops the export before
                        // the book is saved.
                        xlcell.Style
                            = (XLStyle)flex.GetUserData(irow, icol);
                    }
                }
            }

            // 保存
            xlbook.Save(bookName);
        }

        /// <summary>
        /// 印刷する
        /// </summary>
        /// <param name="flex">対象となるC1FlexGridコントロール</param>
        /// <param name="prSize">用紙サイズ</param>
        /// <param name="prYoko">横向きプリントの場合にtrue</param>
        /// <param name="header">ヘッダに印刷する文字列（""を指定すると印刷しない。nullを指定するとファイル名を印刷する）</param>
        /// <param name="title">タイトル（titleを指定すると中央に印刷し、右下に印刷日、その下にページ番号が印刷される）</param>
        static public void ExPrint(this C1FlexGrid flex, string prSize, bool prYoko, string header, string title = "")
        {
            //PrintController標準コントローラ指定
            flex.PrintParameters.PrintDocument.PrintController = new StandardPrintController();
            // Resets the range to all pages, because CustomToolStripPrint_Click sets SomePages on
            // this same print document.
            flex.PrintParameters.PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;

            // 用紙サイズの指定
            foreach (PaperSize size in flex.PrintParameters.PrintDocument.PrinterSettings.PaperSizes)
            {
                // The paper is chosen by exact name match; if no name matches the current paper
                // size stays, and if several match the last one wins.
                if (size.PaperName == prSize)
                {
                    flex.PrintParameters.PrintDocument.DefaultPageSettings.PaperSize = size;
                }
            }

            // 横向きをONにしてください。
            if (prYoko)
            {
                // Orientation is always set either way, so a landscape setting from an earlier
                // call does not carry over.
                flex.PrintParameters.PrintDocument.DefaultPageSettings.Landscape = true;
            }
            else
            {
                flex.PrintParameters.PrintDocument.DefaultPageSettings.Landscape = false;
            }

            // 用紙の左右上下の余白を指定してください。
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 20;  			// 左余白
            // Margins are in hundredths of an inch, so the top margin is half an inch and the
            // other three are 0.2 inch each.
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 50;  			    // 上余白
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 20; 			// 右余白
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 20; 			// 下余白

            // Cleared so the page event handlers do not count pages during a real print.
            IsPreview = false;

            // 罫線表示
            flex.PrintGrid(
                title,
                PrintGridFlags.FitToPageWidth | PrintGridFlags.ShowPrintDialog,
                header,
                "ページ {0} / {1}"
                );
        }

        /// <summary>
        /// 印刷プレビュー
        /// </summary>
        /// <param name="flex">対象となるC1FlexGridコントロール</param>
        /// <param name="prSize">用紙サイズ</param>
        /// <param name="prYoko">横向きプリントの場合にtrue</param>
        /// <param name="header">ヘッダに印刷する文字列（""を指定すると印刷しない。nullを指定するとファイル名を印刷する）</param>
        /// <param name="title">タイトル（titleを指定すると中央に印刷し、右下に印刷日、その下にページ番号が印刷される）</param>
        static public void ExPreview(this C1FlexGrid flex, string prSize, bool prYoko, string header, string title = "")
        {
            //PrintController標準コントローラ指定
            flex.PrintParameters.PrintDocument.PrintController = new StandardPrintController();
            // Same page setup as ExPrint, so a preview matches what printing would produce.
            flex.PrintParameters.PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;

            // 用紙サイズの指定
            foreach (PaperSize size in flex.PrintParameters.PrintDocument.PrinterSettings.PaperSizes)
            {
                if (size.PaperName == prSize)
                {
                    flex.PrintParameters.PrintDocument.DefaultPageSettings.PaperSize = size;
                }
            }

            // 横向きをONにしてください。
            if (prYoko)
            {
                flex.PrintParameters.PrintDocument.DefaultPageSettings.Landscape = true;
            }
            else
            {
                flex.PrintParameters.PrintDocument.DefaultPageSettings.Landscape = false;
            }

            // 用紙の左右上下の余白を指定してください。
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 20;  			// 左余白
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 50;  			    // 上余白
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 20; 			// 右余白
            flex.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 20; 			// 下余白

            // Set before PrintGrid so the preview's render counts its pages and EndPrint updates
            // the page controls.
            IsPreview = true;

            // プレビュー表示
            flex.PrintGrid(
                title,
                PrintGridFlags.FitToPageWidth | PrintGridFlags.ShowPreviewDialog,
                header,
                "\tページ {0} / {1}"
                );
        }
        #endregion

        #region イベント
        /// <summary>
        /// Has the PrintEventHandler signature; at the start of a preview render it zeroes the page
        /// total so each render counts from scratch.
        /// </summary>
        static void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            if (IsPreview)
            {
                PrintPageMax = 0;
            }
        }

        /// <summary>
        /// Adds one for each page rendered in preview, so after the render PrintPageMax equals the
        /// page total, e.g. 3 for a three-page grid.
        /// </summary>
        static void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (IsPreview)
            {
                PrintPageMax += 1;
            }
        }

        /// <summary>
        /// After any render the zoom steps reset; after a preview the range choice returns to all
        /// pages and both spinners are bounded to 1..PrintPageMax, e.g. 1..3, before the label and
        /// buttons are refreshed.
        /// </summary>
        static void PrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            PrintZoomCount = 0;

            if (IsPreview)
            {
                CustomRadioPrintAll.Checked = true;
                CustomNumberPageF.MinValue = 1;
                CustomNumberPageT.MinValue = 1;
                CustomNumberPageF.MaxValue = PrintPageMax;
                CustomNumberPageT.MaxValue = PrintPageMax;

                ShowPage();
                SetButtonEnabled();
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Builds the page label from the current page: in two-page mode at page 2 of 5 it reads "2
        /// - 3 / 5"; on the last page, or in one-page mode, it reads e.g. "5 / 5".
        /// </summary>
        private static void ShowPage()
        {
            int pageno = (int)DefaultToolStripPageNo.Value;

            if ((PrintPageCount == 2) && (pageno < PrintPageMax))
            {
                CustomToolStripPage.Text
                    = string.Format("{0} - {1} / {2}", pageno, pageno + 1, PrintPageMax);
            }
            else
            {
                CustomToolStripPage.Text
                    = string.Format("{0} / {1}", pageno, PrintPageMax);
            }
        }

        /// <summary>
        /// Each button is enabled only while its action can still change something, e.g. on page 1
        /// of 1 both Prev and Next are disabled, and ZoomIn turns off after the fourth step.
        /// </summary>
        private static void SetButtonEnabled()
        {
            CustomToolStripZoomOut.Enabled = PrintZoomCount > PrintZoomMin;
            CustomToolStripZoomIn.Enabled = PrintZoomCount < PrintZoomMax;
            CustomToolStripPrev.Enabled = (int)DefaultToolStripPageNo.Value > 1;
            CustomToolStripNext.Enabled = (int)DefaultToolStripPageNo.Value < PrintPageMax;
        }

        /// <summary>
        /// Converts a spreadsheet column name to its 1-based number in base 26 with digits A=1 to
        /// Z=26: "AB" gives 0 × 26 + 1 = 1, then 1 × 26 + 2 = 28; any character that is not
        /// uppercase returns 0, and an empty name also gives 0.
        /// </summary>
        private static int ColumnNameToColumnValue(string name)
        {
            int result = 0;

            for (int i = 0; i < name.Length; i++)
            {
                result *= 26;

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

        /// <summary>
        /// Makes a toolbar button with its image above its text, sized to its content and without
        /// an automatic tooltip.
        /// </summary>
        private static ToolStripButton CreateToolStripButton(string text, Bitmap bitmap)
        {
            return new ToolStripButton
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
        /// Makes a right-aligned label, which ToolStrip lays out from the right end of the strip.
        /// </summary>
        private static ToolStripLabel CreateToolStripLabel(string text = "")
        {
            return new ToolStripLabel
            {
                AutoSize = true,
                AutoToolTip = false,
                Alignment = ToolStripItemAlignment.Right,
                Padding = new Padding(6, 3, 6, 3),
                Text = text,
            };
        }

        /// <summary>
        /// Outlines the printer's printable area in light pink; Display units on a printer are
        /// hundredths of an inch, the same unit as PrintableArea and the margins.
        /// </summary>
        private static void DrawPrintableArea(Graphics g, PageSettings settings, bool preview)
        {
            g.PageUnit = GraphicsUnit.Display;

            double marginLeft = settings.Margins.Left;
            double marginTop = settings.Margins.Top;
            double marginRight = settings.Margins.Right;
            double marginBottom = settings.Margins.Bottom;

            if (settings.Landscape == true)
            {
                var width = ((settings.PaperSize.Height - marginLeft - marginRight) / 80);
                var height = ((settings.PaperSize.Width - marginTop - marginBottom) / 80);
            }
            else
            {
                var width = ((settings.PaperSize.Width - marginLeft - marginRight) / 80);
                var height = ((settings.PaperSize.Height - marginTop - marginBottom) / 80);
            }

            if (preview)
            {
                // PrintableArea is given for the paper in portrait, so in landscape its top and
                // left, and its height and width, are swapped to fit the rotated page.
                if (settings.Landscape == true)
                {
                    g.DrawRectangle(
                        Pens.LightPink,
                        settings.PrintableArea.Top,
                        settings.PrintableArea.Left,
                        settings.PrintableArea.Height,
                        settings.PrintableArea.Width
                        );
                }
                else
                {
                    g.DrawRectangle(
                        Pens.LightPink,
                        settings.PrintableArea.Left,
                        settings.PrintableArea.Top,
                        settings.PrintableArea.Width,
                        settings.PrintableArea.Height
                        );
                }
            }
            else
            {
                // On a printer page the drawing origin sits at the printable area's corner, so the
                // outline starts at 0, 0 rather than at the area's offset.
                if (settings.Landscape == true)
                {
                    // Shifts the margins so they are measured from the printable area's corner
                    // instead of the paper edge, again with the axes swapped for landscape.
                    marginLeft -= settings.PrintableArea.Top;
                    marginTop -= settings.PrintableArea.Left;

                    g.DrawRectangle(
                        Pens.LightPink,
                        0,
                        0,
                        settings.PrintableArea.Height,
                        settings.PrintableArea.Width
                        );
                }
                else
                {
                    marginLeft -= settings.PrintableArea.Left;
                    marginTop -= settings.PrintableArea.Top;

                    g.DrawRectangle(
                        Pens.LightPink,
                        0,
                        0,
                        settings.PrintableArea.Width,
                        settings.PrintableArea.Height
                        );
                }
            }
        }

        /// <summary>
        /// Keeps To no lower than From: if From becomes 4 while To is 2, To's minimum and value
        /// both become 4.
        /// </summary>
        private static void CustomNumberPageF_ValueChanged(object sender, EventArgs e)
        {
            //ToFromで開始ページが終了ページより大きくならないよう修正
            if (CustomNumberPageT.Value < CustomNumberPageF.Value)
            {
                CustomNumberPageT.MinValue = (decimal)CustomNumberPageF.Value;
                CustomNumberPageT.Value = CustomNumberPageF.Value;
            }
        }

        /// <summary>
        /// Prints only the chosen range: it sets SomePages with the From/To values, then invokes
        /// the hidden built-in print button's protected OnClick by reflection so the dialog's own
        /// print path runs.
        /// </summary>
        private static void CustomToolStripPrint_Click(object sender, EventArgs e)
        {
            // Cleared first so the page events of this print do not overwrite the preview's page
            // total.
            IsPreview = false;
            PrintDoc.PrinterSettings.PrintRange = PrintRange.SomePages;
            PrintDoc.PrinterSettings.FromPage = (int)CustomNumberPageF.Value;
            PrintDoc.PrinterSettings.ToPage = (int)CustomNumberPageT.Value;
            DefaultToolStripPrint.GetType().InvokeMember(
                "OnClick",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
                null,
                DefaultToolStripPrint,
                new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// One-page layout: AutoZoom refits the page, so the zoom step count goes back to 0 to
        /// match before the built-in one-page button is triggered.
        /// </summary>
        private static void CustomToolStripOnePage_Click(object sender, EventArgs e)
        {
            PrintPageCount = 1;
            PrintZoomCount = 0;

            PrintDlg.PrintPreviewControl.AutoZoom = true;

            DefaultToolStripOnePage.GetType().InvokeMember(
                "OnClick",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
                null,
                DefaultToolStripOnePage,
                new object[] { EventArgs.Empty });

            ShowPage();
            SetButtonEnabled();
        }

        /// <summary>
        /// Two-page layout, set up the same way as one-page but through the built-in two-page
        /// button.
        /// </summary>
        private static void CustomToolStripTwoPage_Click(object sender, EventArgs e)
        {
            PrintPageCount = 2;
            PrintZoomCount = 0;

            PrintDlg.PrintPreviewControl.AutoZoom = true;

            DefaultToolStripTwoPage.GetType().InvokeMember(
                "OnClick",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
                null,
                DefaultToolStripTwoPage,
                new object[] { EventArgs.Empty });

            // On the last page there is no following page to pair with, so it steps back one: at
            // page 5 of 5 it moves to 4 and the label shows "4 - 5 / 5".
            if ((int)DefaultToolStripPageNo.Value == PrintPageMax)
            {
                DefaultToolStripPageNo.Value -= 1;
            }

            ShowPage();
            SetButtonEnabled();
        }

        /// <summary>
        /// Divides the preview zoom by 1.5 only while steps remain above the minimum, so the step
        /// count stays within its bounds.
        /// </summary>
        private static void CustomToolStripZoomOut_Click(object sender, EventArgs e)
        {
            if (PrintZoomCount > PrintZoomMin)
            {
                PrintDlg.PrintPreviewControl.Zoom /= PrintZoomValue;
                PrintZoomCount -= 1;
            }

            SetButtonEnabled();
        }

        /// <summary>
        /// Multiplies the preview zoom by 1.5 only while steps remain below the maximum.
        /// </summary>
        private static void CustomToolStripZoomIn_Click(object sender, EventArgs e)
        {
            if (PrintZoomCount < PrintZoomMax)
            {
                PrintDlg.PrintPreviewControl.Zoom *= PrintZoomValue;
                PrintZoomCount += 1;
            }

            SetButtonEnabled();
        }

        /// <summary>
        /// Navigation changes only the built-in page spinner's value, kept within 1..PrintPageMax;
        /// the label and buttons are then refreshed from it.
        /// </summary>
        private static void CustomToolStripPrev_Click(object sender, EventArgs e)
        {
            if ((int)DefaultToolStripPageNo.Value > 1)
            {
                DefaultToolStripPageNo.Value -= 1;
            }

            ShowPage();
            SetButtonEnabled();
        }

        private static void CustomToolStripNext_Click(object sender, EventArgs e)
        {
            if ((int)DefaultToolStripPageNo.Value < PrintPageMax)
            {
                DefaultToolStripPageNo.Value += 1;
            }

            ShowPage();
            SetButtonEnabled();
        }

        /// <summary>
        /// Looks up the built-in Close button by its index in the sender's own parent strip, so the
        /// custom button must sit on the dialog's built-in tool strip, and that item must be a
        /// ToolStripButton or the cast throws.
        /// </summary>
        private static void CustomToolStripClose_Click(object sender, EventArgs e)
        {
            var defaultToolStripItem
                = ((ToolStripItem)sender).GetCurrentParent().Items[DefaultToolStripEnum.Close];
            var defaultToolStrip = (ToolStripButton)defaultToolStripItem;

            defaultToolStrip.GetType().InvokeMember(
                "OnClick",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
                null,
                defaultToolStrip,
                new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Prepares the grid's preview dialog: it places it 16 pixels in from each edge of the
        /// primary screen's working area, e.g. a 1920 × 1040 area at 0, 0 gives bounds 16, 16,
        /// 1888, 1008.
        /// </summary>
        private static void InitializePreview(C1FlexGrid flex)
        {
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;

            PrintDoc = flex.PrintParameters.PrintDocument;
            PrintDlg = flex.PrintParameters.PrintPreviewDialog;

            PrintDlg.StartPosition = FormStartPosition.Manual;
            PrintDlg.SetBounds(
                workingArea.Left + 16,
                workingArea.Top + 16,
                workingArea.Width - 32,
                workingArea.Height - 32);

            // The built-in strip is found by its control name; if no control has that name the
            // cast yields null and the next line throws NullReferenceException.
            var defaultToolStrip = (ToolStrip)PrintDlg.Controls["toolStrip1"];

            // ツールバーの外観を変更
            defaultToolStrip.RenderMode = ToolStripRenderMode.Professional;
            defaultToolStrip.Height = 50;
            defaultToolStrip.ImageScalingSize = new Size(24, 24);
            defaultToolStrip.Padding = new Padding(8, 0, 8, 0);

            // ツールバーのアイテムを非表示
            defaultToolStrip.Items[DefaultToolStripEnum.Print].Visible = false;
            defaultToolStrip.Items[DefaultToolStripEnum.Zoom].Visible = false;
            defaultToolStrip.Items[DefaultToolStripEnum.Separator1].Visible = false;
            defaultToolStrip.Items[DefaultToolStripEnum.OnePage].Visible = false;
            defaultToolStrip.Items[DefaultToolStripEnum.TwoPage].Visible = false;
            defaultToolStrip.Items[DefaultToolStripEnum.ThreePage].Visible = false;
            defaultToolStrip.Items[DefaultToolStripEnum.FourPage].Visible = false;
            defaultToolStrip.Items[DefaultToolStripEnum.SixPage].Visible = false;
            defaultToolStrip.Items[DefaultToolStripEnum.Separator2].Visible = false;
            defaultToolStrip.Items[DefaultToolStripEnum.Close].Visible = false;
            defaultToolStrip.Items[DefaultToolStripEnum.PageNo].Visible = false;
            defaultToolStrip.Items[DefaultToolStripEnum.PageLabel].Visible = false;

            // ツールバーから新規アイテムを参照
            var pageNoToolstripItem
                = defaultToolStrip.Items[DefaultToolStripEnum.PageNo];
            var pageNoToolstripControl
                = (ToolStripControlHost)pageNoToolstripItem;
        }
        #endregion
    }
}
