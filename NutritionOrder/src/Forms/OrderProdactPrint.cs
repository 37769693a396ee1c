/*
 * Builds printable order sheets, stock lists and cost summaries in a C1FlexGrid by filling Excel
 * templates, and lets the user print, preview or save the result. Each Pr* method names a template
 * through ExcelName and SheetName, loads it both into a C1XLBook and into flexPreview, fetches its
 * rows from a manager class, and returns false after an information message when there are none.
 * Rows are laid out with a running row index: CelCopy stores template cell styles as each grid
 * cell's UserData, SetMagen, SetColor and SetCelAlign add merges and styles, and SetData writes
 * the values. flex_OwnerDrawCell later reads those stored styles to paint cell borders, and the
 * buttons act on whatever the last Pr* call left in the grid and in SheetName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using C1.C1Excel;
using C1.Win.C1FlexGrid;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionOrder.BObject;
using NutritionOrder.BLogic;

namespace NutritionOrder.Forms
{
	/// <summary>
	/// 発注書印刷
	/// </summary>
	public class OrderProdactPrint : Form
	{
		#region Windows フォーム デザイナで生成されたコードです。

		public OrderProdactPrint()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}

		#region DefaultToolStripEnum
		/// <summary>
		/// Integer positions grouped as constants in a nested class rather than an enum; the
		/// trailing comments give each position's meaning, and PageNo and PageLabel come after
		/// Close.
		/// </summary>
		private class DefaultToolStripEnum
		{
			public const int Print = 0;	// 印刷
			public const int Zoom = 1;	// 拡大率
			public const int Separator1 = 2;	// セパレータ
			public const int OnePage = 3;	// 1ページ表示
			public const int TwoPage = 4;	// 2ページ表示
			public const int ThreePage = 5;	// 3ページ表示
			public const int FourPage = 6;	// 4ページ表示
			public const int SixPage = 7;	// 6ページ表示
			public const int Separator2 = 8;	// セパレータ
			public const int Close = 9;	// 閉じる

			public const int PageNo = 10;	// ページ番号
			public const int PageLabel = 11;	// 「ページ」ラベル

			public DefaultToolStripEnum() { }
		}
		#endregion

		#endregion

		/// <summary>
		/// Public status values 1, -1 and 0; the report methods in this form return bool instead,
		/// true once rows have been written and false when no data was found.
		/// </summary>
		public const int pc_OK = 1;
		public const int pc_NG = -1;
		public const int pc_CANCEL = 0;
		/// <summary>
		/// Row count the grid is expanded to before a report is filled, so SetData and CelCopy can
		/// write to any row index up to 1999; when a report finishes with data, Rows.Count is cut
		/// back to just past the last written row.
		/// </summary>
		private const int GridMax = 2000;
		private Button button1;
		private C1.Win.C1FlexGrid.C1FlexGrid flexPreview;
		/// <summary>
		/// Read once when the form is created and used for the company record, the food-kind names
		/// and the past day and meal cost queries; the other queries pass DBService.GetGroupId()
		/// instead.
		/// </summary>
		private String GroupCode = NMService.isGroupId;
		private String execlName = "";
		private String sheetName = "";
		private List<AllergyMasterData> allergyMaster = new List<AllergyMasterData>();
		private List<OneItemMenuAllergy> itemMenu = new List<OneItemMenuAllergy>();
		private List<OneMealMenuAllergy> mealMenu = new List<OneMealMenuAllergy>();
		private List<OneDayMenuAllergy> dayMenu = new List<OneDayMenuAllergy>();
		private System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ja-JP", true);
		private List<int> listMenuID = new List<int>();
		private GrapeCity.Win.Buttons.GcButton btnPreview;
		private Button btnSave;
		private Button btnPrint;
		private static PrintDocument PrintDoc;
		private static PrintPreviewDialog PrintDlg;

		/// <summary>
		/// Write-only: assigning it sets the window caption.
		/// </summary>
		public string TitleName
		{
			set
			{
				this.Text = value;
			}
		}

		/// <summary>
		/// Template file name; each Pr* method sets it and builds the template path as DataRoot +
		/// template90\template_ + this value, e.g. template_業者毎発注書.xlsx.
		/// </summary>
		public String ExcelName
		{
			get
			{
				return execlName;
			}
			set
			{
				execlName = value;
			}
		}

		/// <summary>
		/// Sheet to load from the template, so it must match a sheet name inside that file. The
		/// print, preview and save buttons also pass it on, and the save dialog proposes it plus
		/// .xls as the file name.
		/// </summary>
		public String SheetName
		{
			get
			{
				return sheetName;
			}
			set
			{
				sheetName = value;
			}
		}

		private void OrderProdactPrint_Load(object sender, EventArgs e)
		{
			C1XLBook rep = new C1XLBook();

			// Sets the grid up as a read-only page with no editing, focus rectangle or selection
			// highlight, so the screen looks like the printed sheet.
			this.flexPreview.AllowEditing = false;
			this.flexPreview.FocusRect = FocusRectEnum.None;
			this.flexPreview.HighLight = HighLightEnum.Never;
			// With no fixed rows or columns, grid row and column indexes equal template sheet
			// indexes: the Fixed offsets added in the picture loops and subtracted in CelCopy are
			// zero.
			this.flexPreview.Rows.Fixed = 0;
			this.flexPreview.Cols.Fixed = 0;
			// Grid lines are switched off, so the only cell borders shown are the ones
			// flex_OwnerDrawCell draws from the template styles.
			this.flexPreview.Styles.Normal.Border.Style = BorderStyleEnum.None;
			this.flexPreview.Styles.EmptyArea.Border.Style = BorderStyleEnum.None;
			// Owner drawing must be on for OwnerDrawCell to be raised; the handler is static and
			// gets the grid from sender.
			this.flexPreview.DrawMode = DrawModeEnum.OwnerDraw;
			this.flexPreview.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(flex_OwnerDrawCell);

			this.flexPreview.DrawMode = DrawModeEnum.OwnerDraw;
		}

		/// <summary>
		/// Paints each cell normally, then adds the borders of the Excel style stored in the cell's
		/// UserData. Every side whose border is not None is drawn as the same thin black line,
		/// whatever its Excel line style or color.
		/// </summary>
		private static void flex_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			C1FlexGrid g = (C1FlexGrid)sender;
			// Without a Graphics there is nothing to paint; returning before Handled is set leaves
			// the cell to the grid's default drawing.
			if (e.Graphics == null) return;
			// Draws background, text and image first so the border lines drawn below end up on top
			// of them.
			e.DrawCell();
			// In this form UserData is filled by CelCopy, which stores an XLStyle, and by
			// SetMagen, which copies another cell's UserData; cells touched by neither have null
			// and get no borders.
			C1.C1Excel.XLStyle xlStyle = (C1.C1Excel.XLStyle)g.GetUserData(e.Row, e.Col);
			if (xlStyle != null)
			{
				if (xlStyle.BorderLeft != XLLineStyleEnum.None)
				{
					e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Left, e.Bounds.Bottom);
				}
				if (xlStyle.BorderRight != XLLineStyleEnum.None)
				{
					e.Graphics.DrawLine(Pens.Black, e.Bounds.Right, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
				}
				if (xlStyle.BorderTop != XLLineStyleEnum.None)
				{
					e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
				}
				if (xlStyle.BorderBottom != XLLineStyleEnum.None)
				{
					e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
				}
			}
			// Handled tells the grid the cell is fully drawn, so it does not paint over the lines.
			e.Handled = true;
		}
		/// <summary>
		/// 業者毎発注書
		/// </summary>
		/// <param name="dtPrintDate">対象日</param>
		public bool PrMenu(DateTime dtPrintDate)
		{
			// Supplier order sheet: one block per ShireId with an eight-row header, one row per
			// record and a closing row. rowmax is the next grid row to write; every block and data
			// row is placed relative to it.
			int rowmax = 0;

			// These two values pick the template and its sheet and remain in the fields for the
			// buttons afterwards.
			ExcelName = "業者毎発注書.xlsx";
			SheetName = "業者毎発注書";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			// The template is read twice: xlBook supplies the per-cell styles for CelCopy and the
			// picture shapes, while LoadExcel below puts the template's layout, blank cells and
			// column widths into the grid.
			xlBook.Load(sTemplatePath);
			// Custom merging means cells merge only where SetMagen has added a range to
			// MergedRanges.
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];
			// Places each picture from the template into the grid cell at the picture's anchor row
			// and column, scaled to fit that cell.
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}


			// Extends the grid after loading so records can be written past the template's own
			// rows; the count is trimmed at the end.
			this.flexPreview.Rows.Count = GridMax;
			List<OrderPurchaseTrader> startMenu = new List<OrderPurchaseTrader>();
			OwnCompanyData ownCompany = OwnCompanyDataManager.GetItem(GroupCode);
			int shireID = 0;

			// A new block starts whenever ShireId differs from the previous record, so records of
			// one supplier must be adjacent in the list to share a block.
			startMenu = OrderPurchaseTraderManager.GetList(DBService.GetGroupId(),dtPrintDate);
			// With no records the method returns before writing anything, but the grid already
			// holds the loaded template.
			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}


			// -1 makes the first record start a block, as long as no ShireId is -1.
			shireID = -1;
			String 発注先名称 = "";
			// Row 0 is left as the template has it; the first block starts at row 1.
			rowmax = 1;
			foreach (OrderPurchaseTrader rec in startMenu)
			{
				if (shireID != rec.ShireId)
				{
					// Any block after the first is closed first: the row after its last record
					// gets template row 12's style, and the next header starts on the row after
					// that.
					if (rowmax > 1)
					{
						this.CelCopy(sheet, 12, 1, 12, 8, rowmax, 1);
						rowmax++;
					}
					// Copies the styles of template rows 1-8, columns 1-8 onto the eight rows
					// starting at rowmax; the rowmax + n offsets below address rows inside this
					// header.
					this.CelCopy(sheet, 1, 1, 8 , 8, rowmax, 1);

					// Rows +6 and +7 are the two-line column heading band. For the first block at
					// rowmax 1: date on row 2, supplier on row 3, company lines on rows 3-5,
					// headings on rows 7-8, first record on row 9.
					SetColor(Color.Gainsboro, (rowmax + 6), 2, (rowmax + 7), 7);
					//ここから初期値設定
					this.flexPreview.SetData((rowmax + 1), 2, dtPrintDate.ToString("yyyy年M月d日"));
					this.flexPreview.SetData((rowmax + 2), 2, rec.ShireName + "　様");
					// SetMagen runs before SetData because it copies the top-left cell's current
					// data over the whole range; the company text is then written into the merged
					// cell.
					this.SetMagen((rowmax + 2), 5, (rowmax + 2), 7);
					this.flexPreview.SetData((rowmax + 2), 5, ownCompany.CompanyName);
					this.SetMagen((rowmax + 3), 5, (rowmax + 3), 7);
					this.flexPreview.SetData((rowmax + 3), 5, ownCompany.KenName + ownCompany.Adr + ownCompany.BuilName);
					発注先名称 = "";
					// Builds the contact line from whichever of Tel and Fax is non-empty; with
					// only a fax number the line starts with the full-width space, and with
					// neither it stays empty.
					if (ownCompany.Tel.Length != 0)
					{
						発注先名称 += "TEL:" + ownCompany.Tel;
					}
					if (ownCompany.Fax.Length != 0)
					{
						発注先名称 += "　FAX:" + ownCompany.Fax;
					}
					this.SetMagen((rowmax + 4), 5, (rowmax + 4), 7);
					this.flexPreview.SetData((rowmax + 4), 5, 発注先名称);

					this.SetMagen((rowmax + 6), 3, (rowmax + 6), 4);
					// SetCelAlign replaces the style SetColor gave this range just above, which is
					// why it passes the Gainsboro back color again.
					this.SetCelAlign(TextAlignEnum.CenterCenter, Color.Gainsboro, (rowmax + 6), 2, (rowmax + 7), 7);
					this.flexPreview.SetData((rowmax + 6), 2, "仕入食品名");
					this.flexPreview.SetData((rowmax + 6), 3, "発注量");
					this.flexPreview.SetData((rowmax + 7), 3, "g");
					this.flexPreview.SetData((rowmax + 7), 4, "単位");
					this.flexPreview.SetData((rowmax + 6), 5, "納品予定日");
					this.flexPreview.SetData((rowmax + 6), 6, "使用量／");
					this.flexPreview.SetData((rowmax + 7), 6, "規格ｇ");
					this.flexPreview.SetData((rowmax + 6), 7, "備考");

					// Moves past the eight header rows so the supplier's first record lands
					// directly under the headings.
					rowmax = rowmax + 8;
				}
				// Each record row takes the styles of template row 9.
				this.CelCopy(sheet, 9, 1, 9, 8, rowmax, 1);

				this.flexPreview.SetData(rowmax, 2, rec.仕入食品名);
				// Total grams as text: 規格 grams times 発注量単位当の合計 with g appended, e.g. 500 and 3
				// give 1500g.
				this.flexPreview.SetData(rowmax, 3, rec.仕入食品規格g * rec.発注量単位当の合計 + "g");
				// With a unit name the count is shown followed by the unit in parentheses; without
				// one the bare number is stored.
				if (rec.仕入単位.Length > 0)
				{
					this.flexPreview.SetData(rowmax, 4, rec.発注量単位当の合計 + "(" + rec.仕入単位 + ")");
				}
				else
				{
					this.flexPreview.SetData(rowmax, 4, rec.発注量単位当の合計);
				}
				this.flexPreview.SetData(rowmax, 5, rec.予定日.ToString("yyyy年M月d日"));
				this.flexPreview.SetData(rowmax, 6, rec.発注量);

				// Ratio of 発注量 to the total grams, multiplied by 10 so that rounding to a whole
				// number keeps one decimal place.
				Double p = rec.発注量 / (rec.仕入食品規格g * rec.発注量単位当の合計) * 10;
				// Positive values round up and others round down, i.e. away from zero, before
				// dividing by 10 again; a scaled value of 8.23 shows as 0.9 and -8.23 as -0.9.
				if (p > 0)
				{
					this.flexPreview.SetData(rowmax, 6, Math.Ceiling(p) / 10);
				}
				else
				{
					this.flexPreview.SetData(rowmax, 6, (Math.Floor(p) / 10));
				}

				rowmax++;
				// Remembered after the row is written, so the next record is compared against this
				// supplier.
				shireID = rec.ShireId;
			}
			// Because the list is non-empty, rowmax is past 1 here; the last block gets its
			// closing row and the grid is cut to one spare row after it.
			if (rowmax > 1)
			{

				this.CelCopy(sheet, 12, 1, 12, 8, rowmax, 1);
				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}
		/// <summary>
		/// 区分別発注書
		/// </summary>
		/// <param name="dtPrintDate">対象日</param>
		public bool PrKbn(DateTime dtPrintDate)
		{
			// Order sheet by food-kind division: per supplier, a 17-column block whose headings
			// name five food kinds, each with a grams and a unit-count column, followed by totals,
			// delivery date and remarks.
			int rowmax = 0;
			String 発注先名称 = "";
			ExcelName = "区分別発注書.xlsx";
			SheetName = "区分別発注書";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}


			List<OrderPurchaseDivision> startMenu = new List<OrderPurchaseDivision>();
			OwnCompanyData ownCompany = OwnCompanyDataManager.GetItem(GroupCode);
			// The five kind names are fetched once for GroupCode and written into every supplier
			// header.
			String 食種区分名1 = FoodKindDevDataManager.GetName(GroupCode, 1);
			String 食種区分名2 = FoodKindDevDataManager.GetName(GroupCode, 2);
			String 食種区分名3 = FoodKindDevDataManager.GetName(GroupCode, 3);
			String 食種区分名4 = FoodKindDevDataManager.GetName(GroupCode, 4);
			String 食種区分名5 = FoodKindDevDataManager.GetName(GroupCode, 5);
			int shireID = 0;

			// As in PrMenu, consecutive records with the same ShireId share one block.
			startMenu = OrderPurchaseDivisionManager.GetList(DBService.GetGroupId(),dtPrintDate);
			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}

			//発注先毎
			shireID = -1;
			shireID = -1;
			rowmax = 1;
			foreach (OrderPurchaseDivision rec in startMenu)
			{
				if (shireID != rec.ShireId)
				{
					if (rowmax > 1)
					{
						// Closing row for the previous supplier, styled from template row 12
						// across columns 1-17.
						this.CelCopy(sheet, 12, 1, 12, 17, rowmax, 1);
						rowmax++;
					}
					this.CelCopy(sheet, 1, 1, 8, 17, rowmax, 1);
					SetColor(Color.Gainsboro, (rowmax + 6), 2, (rowmax + 7), 16);

					// Column 2 and columns 15 and 16 merge down over both heading rows, while each
					// column pair from 3-4 up to 13-14 merges across the first heading row so one
					// kind name spans its g and 単 columns.
					this.SetMagen((rowmax + 6), 2, (rowmax + 7), 2);
					this.SetMagen((rowmax + 6), 3, (rowmax + 6), 4);
					this.SetMagen((rowmax + 6), 5, (rowmax + 6), 6);
					this.SetMagen((rowmax + 6), 7, (rowmax + 6), 8);
					this.SetMagen((rowmax + 6), 9, (rowmax + 6), 10);
					this.SetMagen((rowmax + 6), 11, (rowmax + 6), 12);
					this.SetMagen((rowmax + 6), 13, (rowmax + 6), 14);
					this.SetMagen((rowmax + 6), 15, (rowmax + 7), 15);
					this.SetMagen((rowmax + 6), 16, (rowmax + 7), 16);
					//ここから初期値設定
					this.flexPreview.SetData((rowmax + 1), 2, dtPrintDate.ToString("yyyy年M月d日"));
					this.flexPreview.SetData((rowmax + 2), 2, rec.ShireName + "　様");
					// Company name, address and contact line sit in merged columns 14-16 here,
					// instead of 5-7 as in PrMenu.
					this.SetMagen((rowmax + 2), 14, (rowmax + 2), 16);
					this.flexPreview.SetData((rowmax + 2), 14, ownCompany.CompanyName);
					this.SetMagen((rowmax + 3), 14, (rowmax + 3), 16);
					this.flexPreview.SetData((rowmax + 3), 14, ownCompany.KenName + ownCompany.Adr + ownCompany.BuilName);

					this.SetCelAlign(TextAlignEnum.CenterCenter, Color.Gainsboro, (rowmax + 6), 2, (rowmax + 7), 16);
					this.flexPreview.SetData((rowmax + 6), 2, "仕入食品名");
					this.flexPreview.SetData((rowmax + 7), 3, "g");
					this.flexPreview.SetData((rowmax + 7), 4, "単");
					this.flexPreview.SetData((rowmax + 7), 5, "g");
					this.flexPreview.SetData((rowmax + 7), 6, "単");
					this.flexPreview.SetData((rowmax + 7), 7, "g");
					this.flexPreview.SetData((rowmax + 7), 8, "単");
					this.flexPreview.SetData((rowmax + 7), 9, "g");
					this.flexPreview.SetData((rowmax + 7), 10, "単");
					this.flexPreview.SetData((rowmax + 7), 11, "g");
					this.flexPreview.SetData((rowmax + 7), 12, "単");
					this.flexPreview.SetData((rowmax + 6), 13, "合計");
					this.flexPreview.SetData((rowmax + 7), 13, "g");
					this.flexPreview.SetData((rowmax + 7), 14, "単");
					this.flexPreview.SetData((rowmax + 6), 15, "納品予定");
					this.flexPreview.SetData((rowmax + 6), 16, "備考");

					発注先名称 = "";
					if (ownCompany.Tel.Length != 0)
					{
						発注先名称 += "TEL:" + ownCompany.Tel;
					}
					if (ownCompany.Fax.Length != 0)
					{
						発注先名称 += "　FAX:" + ownCompany.Fax;
					}
					this.SetMagen((rowmax + 4), 14, (rowmax + 4), 16);
					this.flexPreview.SetData((rowmax + 4), 14, 発注先名称);
					// Kind names go into the left cell of each merged pair; for kind 2 the name is
					// at column 5, spanning 5-6, with g under column 5 and 単 under column 6.
					this.flexPreview.SetData((rowmax + 6), 3, 食種区分名1);
					this.flexPreview.SetData((rowmax + 6), 5, 食種区分名2);
					this.flexPreview.SetData((rowmax + 6), 7, 食種区分名3);
					this.flexPreview.SetData((rowmax + 6), 9, 食種区分名4);
					this.flexPreview.SetData((rowmax + 6), 11, 食種区分名5);

					// Data rows start eight rows below the header start, as in PrMenu; here
					// shireID is updated when the header is written rather than after each row.
					rowmax = rowmax + 8;
					shireID = rec.ShireId;
				}

				this.CelCopy(sheet, 9, 1, 9, 17, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.仕入食品名);
				// For each kind the grams column holds 規格 grams times that kind's count as text
				// with g, and the next column the bare count; e.g. 規格 200 and a kind 1 count of 4
				// give 800g and 4.
				this.flexPreview.SetData(rowmax, 3, rec.仕入食品規格g * rec.食種区分1発注量単位当 + "g");
				this.flexPreview.SetData(rowmax, 4, rec.食種区分1発注量単位当);
				this.flexPreview.SetData(rowmax, 5, rec.仕入食品規格g * rec.食種区分2発注量単位当 + "g");
				this.flexPreview.SetData(rowmax, 6, rec.食種区分2発注量単位当);
				this.flexPreview.SetData(rowmax, 7, rec.仕入食品規格g * rec.食種区分3発注量単位当 + "g");
				this.flexPreview.SetData(rowmax, 8, rec.食種区分3発注量単位当);
				this.flexPreview.SetData(rowmax, 9, rec.仕入食品規格g * rec.食種区分4発注量単位当 + "g");
				this.flexPreview.SetData(rowmax, 10, rec.食種区分4発注量単位当);
				this.flexPreview.SetData(rowmax, 11, rec.仕入食品規格g * rec.食種区分5発注量単位当 + "g");
				this.flexPreview.SetData(rowmax, 12, rec.食種区分5発注量単位当);
				this.flexPreview.SetData(rowmax, 13, rec.仕入食品規格g * rec.発注量単位当の合計 + "g");
				// The unit name is appended directly without parentheses, and the delivery date in
				// the next column is month and day only.
				this.flexPreview.SetData(rowmax, 14, rec.発注量単位当の合計 + rec.仕入単位);
				this.flexPreview.SetData(rowmax, 15, rec.予定日.ToString("M月d日"));
				rowmax++;
			}
			if (rowmax > 1)
			{
				this.CelCopy(sheet, 12, 1, 12, 17, rowmax, 1);
				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}

			return true;
		}
		/// <summary>
		/// 在庫食品発注書印刷
		/// </summary>
		/// <param name="dtPrintDate">対象日</param>
		public bool PrZaiko(DateTime dtPrintDate)
		{
			// Stock-food order sheet with the same per-supplier grouping as PrMenu and a 17-column
			// style range, but without merged or colored headings.
			int rowmax = 0;
			String 発注先名称 = "";
			ExcelName = "在庫食品発注書.xlsx";
			SheetName = "在庫食品発注書";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}


			List<OrderPurchaseStock> startMenu = new List<OrderPurchaseStock>();
			OwnCompanyData ownCompany = OwnCompanyDataManager.GetItem(GroupCode);
			int shireID = 0;

			startMenu = OrderPurchaseStockManager.GetList(DBService.GetGroupId(),dtPrintDate);
			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}

			//発注先毎
			shireID = -1;
			rowmax = 1;
			foreach (OrderPurchaseStock rec in startMenu)
			{
				if (shireID != rec.ShireId)
				{
					if (rowmax > 1)
					{
						rowmax++;
						this.CelCopy(sheet, 12, 1, 12, 17, rowmax, 1);
					}
					this.CelCopy(sheet, 1, 1, 8, 17, rowmax, 1);

					//ここから初期値設定
					this.flexPreview.SetData((rowmax + 1), 2, dtPrintDate.ToString("yyyy年M月d日"));
					this.flexPreview.SetData((rowmax + 2), 2, rec.ShireName + "　様");
					// Company lines go into plain column 5 cells here, since this method adds no
					// merged ranges.
					this.flexPreview.SetData((rowmax + 2), 5, ownCompany.CompanyName);
					this.flexPreview.SetData((rowmax + 3), 5, ownCompany.KenName + ownCompany.Adr + ownCompany.BuilName);
					発注先名称 = "";
					if (ownCompany.Tel.Length != 0)
					{
						発注先名称 += "TEL:" + ownCompany.Tel;
					}
					if (ownCompany.Fax.Length != 0)
					{
						発注先名称 += "　FAX:" + ownCompany.Fax;
					}
					this.flexPreview.SetData((rowmax + 4), 5, 発注先名称);

					// The header takes eight rows, as in the other supplier sheets.
					rowmax = rowmax + 8;
					shireID = rec.ShireId;
				}

				this.CelCopy(sheet, 9, 1, 9, 17, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.仕入食品名);
				// Grams are stored as a number without the g suffix in this sheet.
				this.flexPreview.SetData(rowmax, 3, rec.仕入食品規格g * rec.発注量単位当の合計);
				// Count and unit name are joined into one string.
				this.flexPreview.SetData(rowmax, 4, rec.発注量単位当の合計 + rec.仕入単位);
				this.flexPreview.SetData(rowmax, 5, rec.予定日.ToString("yyyy年M月d日"));
				rowmax++;
			}
			if (rowmax > 1)
			{
				this.CelCopy(sheet, 12, 1, 12, 17, rowmax, 1);
				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}
		/// <summary>
		/// 食数伝票 印刷
		/// </summary>
		/// <param name="dtPrintDate">対象日</param>
		public bool PrSyoku(DateTime dtPrintDate)
		{
			// Meal-count slip: records grouped by 食種区分名, one row per 食種名 with four meal counts, a
			// subtotal row per group and a grand total row at the end.
			int rowmax = 0;
			ExcelName = "食数伝票.xlsx";
			SheetName = "食数伝票";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}


			List<OrderTotalForFoodNumber> startMenu = new List<OrderTotalForFoodNumber>();
			// Prefix and suffix placed around the group name in the heading row; 食種区分名3 holds the
			// current group name and starts empty.
			String 食種区分名 = "【";
			String 食種区分名2 = "】区分　食種名";
			String 食種区分名3 = "";
			List<int> list = new List<int>();
			// total1-total4 hold the current group's four columns; total11-total41 collect the
			// finished groups for the grand total.
			Double total1 = 0;
			Double total2 = 0;
			Double total3 = 0;
			Double total4 = 0;
			Double total11 = 0;
			Double total21 = 0;
			Double total31 = 0;
			Double total41 = 0;

			startMenu = OrderTotalForFoodNumberManager.GetList(DBService.GetGroupId(),dtPrintDate);
			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}

			食種区分名3 = "";
			rowmax = 1;
			// A group changes whenever 食種区分名 differs from the previous record, so records of one
			// group must be adjacent to be totalled together.
			foreach (OrderTotalForFoodNumber rec in startMenu)
			{
				if (食種区分名3 != rec.食種区分名)
				{
					// Closing an earlier group: one row is left empty, the subtotal row takes
					// template row 6's style and the group name, the subtotals move into the grand
					// totals and reset, and the next record goes on the following row.
					if (rowmax > 1)
					{
						rowmax++;
						this.CelCopy(sheet, 6, 1, 6, 7, rowmax, 1);
						this.flexPreview.SetData(rowmax, 2, 食種区分名3 + "　合計");
						this.flexPreview.SetData(rowmax, 3, total1);
						this.flexPreview.SetData(rowmax, 4, total2);
						this.flexPreview.SetData(rowmax, 5, total3);
						this.flexPreview.SetData(rowmax, 6, total4);
						total11 += total1;
						total21 += total2;
						total31 += total3;
						total41 += total4;
						total1 = 0;
						total2 = 0;
						total3 = 0;
						total4 = 0;
						rowmax++;
					}
					else
					{
						// Runs for the first group only: the date goes at row 1 column 5 and the
						// heading row two rows down, whose columns 3-6 take the names of the first
						// four NMService.isTimeZone entries; later groups have no heading row of
						// their own.
						this.flexPreview.SetData(rowmax, 5, dtPrintDate.ToString("yyyy年M月d日"));
						rowmax = rowmax + 2;
						this.flexPreview.SetData(rowmax, 2, 食種区分名 + rec.食種区分名 + 食種区分名2);
						this.flexPreview.SetData(rowmax, 3, NMService.isTimeZone[0].TimeName);
						this.flexPreview.SetData(rowmax, 4, NMService.isTimeZone[1].TimeName);
						this.flexPreview.SetData(rowmax, 5, NMService.isTimeZone[2].TimeName);
						this.flexPreview.SetData(rowmax, 6, NMService.isTimeZone[3].TimeName);
						rowmax++;
					}
					食種区分名3 = rec.食種区分名;
				}
				this.flexPreview.SetData(rowmax, 2, rec.食種名);
				this.flexPreview.SetData(rowmax, 3, rec.朝食食数の合計);
				this.flexPreview.SetData(rowmax, 4, rec.昼食食数の合計);
				this.flexPreview.SetData(rowmax, 5, rec.夕食食数の合計);
				this.flexPreview.SetData(rowmax, 6, rec.間食食数の合計);
				rowmax++;
				// Group totals grow with every record of the group.
				total1 = total1 + rec.朝食食数の合計;
				total2 = total2 + rec.昼食食数の合計;
				total3 = total3 + rec.夕食食数の合計;
				total4 = total4 + rec.間食食数の合計;
			}
			// With group A of two records and group B of one: date row 1, heading row 3, A on rows
			// 4-5, A subtotal on row 7, B on row 8, B subtotal on row 10, grand total on row 11.
			if (rowmax > 1)
			{
				// The last group's totals are added here because no later group change does it.
				total11 += total1;
				total21 += total2;
				total31 += total3;
				total41 += total4;

				// Styles template rows 6-8 onto three rows from rowmax; the subtotal and grand
				// total are written on the second and third of them.
				this.CelCopy(sheet, 6, 1, 8, 7, rowmax, 1);
				rowmax++;
				this.flexPreview.SetData(rowmax, 2, 食種区分名3 + "　合計");
				this.flexPreview.SetData(rowmax, 3, total1);
				this.flexPreview.SetData(rowmax, 4, total2);
				this.flexPreview.SetData(rowmax, 5, total3);
				this.flexPreview.SetData(rowmax, 6, total4);

				rowmax++;
				// The grand total row has values in columns 3-6 only.
				this.flexPreview.SetData(rowmax, 3, total11);
				this.flexPreview.SetData(rowmax, 4, total21);
				this.flexPreview.SetData(rowmax, 5, total31);
				this.flexPreview.SetData(rowmax, 6, total41);

				this.flexPreview.Rows.Count = rowmax + 1;
			}
			// This assignment runs in every case and is the one that stays, leaving one empty row
			// after the grand total.
			rowmax++;
			this.flexPreview.Rows.Count = rowmax + 1;
			return true;
		}

		/// <summary>
		/// 一ヶ月発注額集計
		/// </summary>
		/// <param name="dtPrintDate">対象月</param>
		public bool PrMoonSum(DateTime dtPrintDate)
		{
			// Monthly order amount list: one row per record with date, weekday, order amount, net
			// price and tax, followed by a total row.
			int rowmax = 0;
			ExcelName = "一ヶ月発注額集計.xlsx";
			SheetName = "一ヶ月発注額集計";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}


			List<OrderTotalForMonth> startMenu = new List<OrderTotalForMonth>();
			Double total1 = 0;
			Double total2 = 0;
			Double total3 = 0;


			startMenu = OrderTotalForMonthManager.GetList(DBService.GetGroupId(), dtPrintDate);
			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}

			// Data starts at row 4, below the three header rows copied on the first record; rowmax
			// == 4 holds only on that first pass.
			rowmax = 4;
			foreach (OrderTotalForMonth rec in startMenu)
			{
				if (rowmax == 4)
				{
					this.CelCopy(sheet, 1, 1, 3, 7, 1, 1);
					// The month of dtPrintDate goes into row 1, column 7.
					this.flexPreview.SetData(1, 7, dtPrintDate.ToString("yyyy年M月"));
				}
				this.CelCopy(sheet, 4, 1, 4, 7, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.発注日.ToString("yyyy年M月d日"));
				// Weekday text comes from NMService.ConvertToWeekDay with second argument 1.
				this.flexPreview.SetData(rowmax, 3, NMService.ConvertToWeekDay(rec.発注日, 1));
				this.flexPreview.SetData(rowmax, 4, rec.発注額);
				this.flexPreview.SetData(rowmax, 5, rec.本体価格);
				this.flexPreview.SetData(rowmax, 6, rec.消費税額);
				rowmax++;
				total1 = total1 + rec.発注額;
				total2 = total2 + rec.本体価格;
				total3 = total3 + rec.消費税額;
			}
			// Total row styled from template row 7 across columns 1-8, with columns 2-3 merged for
			// the label and the three sums in columns 4-6.
			if (rowmax > 4)
			{
				this.CelCopy(sheet, 7, 1, 7, 8, rowmax, 1);
				SetMagen(rowmax, 2, rowmax, 3);
				this.flexPreview.SetData(rowmax, 2, "　　合計");
				this.flexPreview.SetData(rowmax, 4, total1);
				this.flexPreview.SetData(rowmax, 5, total2);
				this.flexPreview.SetData(rowmax, 6, total3);
				rowmax++;

				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}
		/// <summary>
		/// 仕入業者毎発注額
		/// </summary>
		/// <param name="dtPrintDate">対象月</param>
		public bool PrShire(DateTime dtPrintDate)
		{
			// Per-supplier monthly amounts: for each ShireId a five-row header, one row per order
			// date and a total row. Here the data is fetched before the template is loaded, so an
			// empty result leaves the grid as it was.
			List<OrderTotalForTrader> startMenu = new List<OrderTotalForTrader>();
			String SAKUseiNENDO = " 発注額";
			int shireID = 0;
			List<int> list = new List<int>();
			Double total1 = 0;
			Double total2 = 0;
			Double total3 = 0;

			// Consecutive records with the same ShireId form one block, as in the order sheets.
			startMenu = OrderTotalForTraderManager.GetList(DBService.GetGroupId(),dtPrintDate);
			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}
			int rowmax = 0;
			ExcelName = "仕入業者毎発注額.xlsx";
			SheetName = "仕入業者毎発注額";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}

			//発注先毎
			shireID = -1;
			rowmax = 1;
			foreach (OrderTotalForTrader rec in startMenu)
			{
				if (shireID != rec.ShireId)
				{
					// Total row for the previous supplier: template rows 9-10 styled, columns 2-3
					// merged and centred for the label, and that supplier's three sums in columns
					// 4-6.
					if (rowmax > 1)
					{
						this.CelCopy(sheet, 9, 1, 10, 7, rowmax, 1);
						this.SetMagen(rowmax, 2, rowmax, 3);
						this.SetCelAlign(TextAlignEnum.CenterCenter, Color.White, rowmax, 2, rowmax, 2);
						this.flexPreview.SetData(rowmax, 2, "合計");
						this.flexPreview.SetData(rowmax, 4, total1);
						this.flexPreview.SetData(rowmax, 5, total2);
						this.flexPreview.SetData(rowmax, 6, total3);
						rowmax++;
					}
					// Header rows: title on +1 merged over columns 2-7 and right-aligned, month on
					// +2 column 7, gray column headings on +4; data starts at +5.
					this.CelCopy(sheet, 1, 1, 5, 7, rowmax, 1);
					this.SetMagen((rowmax + 1), 2, (rowmax + 1), 7);
					this.SetCelAlign(TextAlignEnum.RightCenter, Color.White, (rowmax + 1), 2, (rowmax + 1), 7);
					this.flexPreview.SetData((rowmax + 1), 2, rec.ShireName + SAKUseiNENDO);
					this.flexPreview.SetData((rowmax + 2), 7, dtPrintDate.ToString("yyyy年M月"));
					this.SetCelAlign(TextAlignEnum.RightCenter, Color.White, (rowmax + 2), 7, (rowmax + 2), 7);

					this.SetColor(Color.Gainsboro, (rowmax + 4), 2, (rowmax + 4), 7);
					this.SetCelAlign(TextAlignEnum.CenterCenter, Color.Gainsboro, (rowmax + 4), 2, (rowmax + 4), 7);
					this.flexPreview.SetData((rowmax + 4), 2, "月日");
					this.flexPreview.SetData((rowmax + 4), 3, "曜日");
					this.flexPreview.SetData((rowmax + 4), 4, "発注額");
					this.flexPreview.SetData((rowmax + 4), 5, "本体価格");
					this.flexPreview.SetData((rowmax + 4), 6, "消費税額");
					this.flexPreview.SetData((rowmax + 4), 7, "備考");

					// Sums restart for each supplier, so each total row covers that supplier only.
					rowmax = rowmax + 5;
					total1 = 0;
					total2 = 0;
					total3 = 0;
				}
				this.CelCopy(sheet, 6, 1, 6, 7, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.発注日.ToString("yyyy年M月d日"));
				this.flexPreview.SetData(rowmax, 3, NMService.ConvertToWeekDay(rec.発注日, 1));
				this.flexPreview.SetData(rowmax, 4, rec.発注額の合計);
				this.flexPreview.SetData(rowmax, 5, rec.本体価格の合計);
				this.flexPreview.SetData(rowmax, 6, rec.消費税額の合計);

				total1 = total1 + rec.発注額の合計;
				total2 = total2 + rec.本体価格の合計;
				total3 = total3 + rec.消費税額の合計;

				shireID = rec.ShireId;
				rowmax++;
			}
			if (rowmax > 1)
			{
				this.CelCopy(sheet, 9, 1, 10, 7, rowmax, 1);
				this.SetMagen(rowmax, 2, rowmax, 3);
				this.SetCelAlign(TextAlignEnum.CenterCenter, Color.White, rowmax, 2, rowmax, 2);
				this.flexPreview.SetData(rowmax, 2, "合計");
				this.flexPreview.SetData(rowmax, 4, total1);
				this.flexPreview.SetData(rowmax, 5, total2);
				this.flexPreview.SetData(rowmax, 6, total3);

				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}
		/// <summary>
		/// 食品分類毎発注額
		/// </summary>
		/// <param name="dtPrintDate">対象月</param>
		public bool PrSyokuBun(DateTime dtPrintDate)
		{
			// Order amounts per 仕入区分: the same block layout as PrShire, grouped by the 仕入区分 string
			// instead of ShireId, with a centred title of the form 【category】 発注額 and styles over
			// columns 1-8.
			List<OrderTotalForFoodGroup> startMenu = new List<OrderTotalForFoodGroup>();
			String 食種区分名 = "【";
			String 食種区分名2 = "】 " + "発注額";
			String 食種区分名3 = "";
			List<int> list = new List<int>();
			Double total1 = 0;
			Double total2 = 0;
			Double total3 = 0;

			// Fetched before the template is loaded, so an empty result leaves the grid untouched.
			startMenu = OrderTotalForFoodGroupManager.GetList(DBService.GetGroupId(),dtPrintDate);
			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}
			int rowmax = 0;
			ExcelName = "食品分類毎発注額.xlsx";
			SheetName = "食品分類毎発注額";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}

			//仕入区分毎
			食種区分名3 = "";
			// The empty start value makes the first record open a block whenever its 仕入区分 is not
			// empty.
			食種区分名3 = "";
			rowmax = 1;
			foreach (OrderTotalForFoodGroup rec in startMenu)
			{
				if (食種区分名3 != rec.仕入区分)
				{
					if (rowmax > 1)
					{
						this.CelCopy(sheet, 9, 1, 10, 8, rowmax, 1);
						this.SetMagen(rowmax, 2, rowmax, 3);
						this.SetCelAlign(TextAlignEnum.CenterCenter, Color.White, rowmax, 2, rowmax, 2);
						this.flexPreview.SetData(rowmax, 2, "合計");
						this.flexPreview.SetData(rowmax, 4, total1);
						this.flexPreview.SetData(rowmax, 5, total2);
						this.flexPreview.SetData(rowmax, 6, total3);
						rowmax++;
					}
					this.CelCopy(sheet, 1, 1, 5, 8, rowmax, 1);
					this.SetMagen((rowmax + 1), 2, (rowmax + 1), 7);
					this.SetCelAlign(TextAlignEnum.CenterCenter, Color.White, (rowmax + 1), 2, (rowmax + 1), 7);
					this.flexPreview.SetData((rowmax + 1), 2, 食種区分名 + rec.仕入区分 + 食種区分名2);
					this.flexPreview.SetData((rowmax + 2), 7, dtPrintDate.ToString("yyyy年M月"));

					this.SetColor(Color.Gainsboro, (rowmax + 4), 2, (rowmax + 4), 7);
					this.SetCelAlign(TextAlignEnum.CenterCenter, Color.Gainsboro, (rowmax + 4), 2, (rowmax + 4), 7);
					// None of these characters are .NET date format specifiers, so each ToString
					// call returns its text unchanged as the column heading.
					this.flexPreview.SetData((rowmax + 4), 2, dtPrintDate.ToString("月日"));
					this.flexPreview.SetData((rowmax + 4), 3, dtPrintDate.ToString("曜日"));
					this.flexPreview.SetData((rowmax + 4), 4, dtPrintDate.ToString("発注額"));
					this.flexPreview.SetData((rowmax + 4), 5, dtPrintDate.ToString("本体価格"));
					this.flexPreview.SetData((rowmax + 4), 6, dtPrintDate.ToString("消費税"));
					this.flexPreview.SetData((rowmax + 4), 7, dtPrintDate.ToString("備考"));
					total1 = 0;
					total2 = 0;
					total3 = 0;
					rowmax = rowmax + 5;
				}
				this.CelCopy(sheet, 6, 1, 6, 8, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.発注日.ToString("yyyy年M月d日"));
				this.flexPreview.SetData(rowmax, 3, NMService.ConvertToWeekDay(rec.発注日, 1));
				this.flexPreview.SetData(rowmax, 4, rec.発注額);
				this.flexPreview.SetData(rowmax, 5, rec.本体価格);
				this.flexPreview.SetData(rowmax, 6, rec.消費税額);

				// Totals restart at each category header, so each total row covers one category.
				total1 = total1 + rec.発注額;
				total2 = total2 + rec.本体価格;
				total3 = total3 + rec.消費税額;

				食種区分名3 = rec.仕入区分;
				rowmax++;
			}
			if (rowmax > 1)
			{
				this.CelCopy(sheet, 9, 1, 10, 8, rowmax, 1);
				this.SetMagen(rowmax, 2, rowmax, 3);
				this.SetCelAlign(TextAlignEnum.CenterCenter, Color.White, rowmax, 2, rowmax, 2);
				this.flexPreview.SetData(rowmax, 2, "合計");
				this.flexPreview.SetData(rowmax, 4, total1);
				this.flexPreview.SetData(rowmax, 5, total2);
				this.flexPreview.SetData(rowmax, 6, total3);
				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}
		/// <summary>
		/// 食品在庫一覧印刷
		/// </summary>
		public bool PrSyoZaiko()
		{
			// Food stock list for the current group, dated today, with one row per stock record;
			// it takes no date parameter.
			int rowmax = 0;
			List<FoodStockList> startMenu = new List<FoodStockList>();

			// Fetched before the template is loaded, so an empty list leaves the grid untouched.
			startMenu = FoodStockListManager.GetList(DBService.GetGroupId());
			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}
			ExcelName = "食品在庫一覧.xlsx";
			SheetName = "食品在庫一覧";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}

			rowmax = 1;
			foreach (FoodStockList rec in startMenu)
			{
				// First record only: template rows 1-3 form the header with today's date in column
				// 8, and data begins at row 4.
				if (rowmax == 1)
				{
					this.CelCopy(sheet, 1, 1, 3, 10, rowmax, 1);
					this.flexPreview.SetData(rowmax, 8, DateTime.Today.ToString("yyyy年M月d日"));
					rowmax = rowmax + 3;
				}
				// Template rows 4-6 are styled onto three rows from rowmax but rowmax advances by
				// one, so each record row ends with template row 4's style, and after the last
				// record the row 5 and row 6 styles remain on the two rows below it.
				this.CelCopy(sheet, 4, 1, 6, 10, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.食品番号);
				this.flexPreview.SetData(rowmax, 3, rec.仕入食品名);
				this.flexPreview.SetData(rowmax, 4, rec.適正在庫量);
				this.flexPreview.SetData(rowmax, 5, rec.在庫量);
				this.flexPreview.SetData(rowmax, 6, rec.仕入単位);
				this.flexPreview.SetData(rowmax, 7, rec.仕入食品規格g);
				this.flexPreview.SetData(rowmax, 8, rec.単価);
				this.flexPreview.SetData(rowmax, 9, rec.ShireName);
				rowmax++;
			}
			// Template row 5 is styled onto the row after the last record, and the grid keeps one
			// more row after that.
			if (rowmax > 1)
			{
				this.CelCopy(sheet, 5, 1, 5, 10, rowmax, 1);
				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}

		/// <summary>
		/// 一日献立原価集計印刷
		/// </summary>
		/// <param name="dtPrintStartDate">開始日</param>
		/// <param name="dtPrintEndDate">終了日</param>
		public bool PrDayGeinka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
		{
			// Per-day menu cost summary for a date range: two header rows, one row per record with
			// the per-person cost rounded as the company's TaxCalc setting says, and a total row.
			List<OrderTotalCostForDayMenu> startMenu = new List<OrderTotalCostForDayMenu>();
			OwnCompanyData ownCompany = OwnCompanyDataManager.GetItem(GroupCode);
			int rowmax = 0;
			Double total1 = 0;
			Double genka = 0;

			startMenu = OrderTotalCostForDayMenuManager.GetList(DBService.GetGroupId(),dtPrintStartDate, dtPrintEndDate);
			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}
			ExcelName = "一日献立原価集計.xlsx";
			SheetName = "一日献立原価集計";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}

			// Number of digits kept when rounding, taken from NMService.DecimalPoint.
			int DecimalPoint = NMService.DecimalPoint;
			// Header styles from template rows 1-2, columns 1-6, are copied to grid row 1, so data
			// begins at row 3.
			this.CelCopy(sheet, 1, 1, 2, 6, 1, 1);
			rowmax = 3;
			foreach (OrderTotalCostForDayMenu rec in startMenu)
			{
				this.CelCopy(sheet, 3, 1, 3, 6, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.年月日.ToString("yyyy年M月d日"));
				this.flexPreview.SetData(rowmax, 3, rec.食種名);
				this.flexPreview.SetData(rowmax, 4, rec.一日献立名);
				this.flexPreview.SetData(rowmax, 5, rec.名称);
				// TaxCalc 1 rounds, 2 rounds up and 3 rounds down to DecimalPoint digits; for any
				// other value genka is not reassigned and keeps the previous record's value, or 0
				// on the first record.
				switch (ownCompany.TaxCalc)
				{
					case 1:
						genka = MathService.Round(rec.一人当原価, DecimalPoint);
						break;
					case 2:
						genka = MathService.RoundUp(rec.一人当原価, DecimalPoint);
						break;
					case 3:
						genka = MathService.ToRoundDown(rec.一人当原価, DecimalPoint);
						break;
				}
				this.flexPreview.SetData(rowmax, 6, genka);

				// The total adds the rounded figures, so it equals the sum of the costs shown.
				total1 = total1 + genka;
				rowmax++;
			}
			// Total row styled from template rows 4-5 with columns 2-5 merged under the label and
			// the sum in column 6.
			if (rowmax > 3)
			{
				this.CelCopy(sheet, 4, 1, 5, 6, rowmax, 1);
				this.SetMagen(rowmax, 2, rowmax, 5);
				this.SetCelAlign(TextAlignEnum.CenterCenter, Color.White, rowmax, 2, rowmax, 2);
				this.flexPreview.SetData(rowmax, 2, "一日合計");
				this.flexPreview.SetData(rowmax, 6, total1);
				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}

		/// <summary>
		/// 一食献立原価集計印刷
		/// </summary>
		/// <param name="dtPrintStartDate">開始日</param>
		/// <param name="dtPrintEndDate">終了日</param>
		public bool PrMeleGenka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
		{
			// Per-meal counterpart of PrDayGeinka with one column fewer (no 名称) and rounding to
			// whole units: the switch below passes 0 digits rather than DecimalPoint.
			List<OrderTotalCostForMealMenu> startMenu = new List<OrderTotalCostForMealMenu>();
			OwnCompanyData ownCompany = OwnCompanyDataManager.GetItem(GroupCode);
			int rowmax = 0;
			Double total1 = 0;
			int DecimalPoint;
			Double genka = 0;

			startMenu = OrderTotalCostForMealMenuManager.GetList(DBService.GetGroupId(),dtPrintStartDate, dtPrintEndDate);
			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}
			ExcelName = "一食献立原価集計.xlsx";
			SheetName = "一食献立原価集計";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}


			DecimalPoint = NMService.DecimalPoint;
			this.CelCopy(sheet, 1, 1, 2, 5, 1, 1);
			rowmax = 3;
			foreach (OrderTotalCostForMealMenu rec in startMenu)
			{
				this.CelCopy(sheet, 3, 1, 3, 5, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.年月日.ToString("yyyy年M月d日"));
				this.flexPreview.SetData(rowmax, 3, rec.食種名);
				this.flexPreview.SetData(rowmax, 4, rec.一食献立名);
				switch (ownCompany.TaxCalc)
				{
					case 1:
						genka = MathService.Round(rec.一人当原価, 0);
						break;
					case 2:
						genka = MathService.RoundUp(rec.一人当原価, 0);
						break;
					case 3:
						genka = MathService.ToRoundDown(rec.一人当原価, 0);
						break;
				}
				this.flexPreview.SetData(rowmax, 5, genka);
				total1 = total1 + genka;
				rowmax++;
			}
			if (rowmax > 3)
			{
				// The total row merges columns 2-4 for the label and puts the sum in column 5.
				this.CelCopy(sheet, 4, 1, 5, 6, rowmax, 1);
				this.SetMagen(rowmax, 2, rowmax, 4);
				this.SetCelAlign(TextAlignEnum.CenterCenter, Color.White, rowmax, 2, rowmax, 2);
				this.flexPreview.SetData(rowmax, 2, "一食合計");
				this.flexPreview.SetData(rowmax, 5, total1);
				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}

		/// <summary>
		/// 一品献立原価集計印刷
		/// </summary>
		/// <param name="dtPrintStartDate">開始日</param>
		/// <param name="dtPrintEndDate">終了日</param>
		public bool PrItemGenka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
		{
			// Per-item counterpart: date, item menu name and per-person cost rounded to whole
			// units according to TaxCalc, four columns in all.
			List<OrderTotalCostForItemMenu> startMenu = new List<OrderTotalCostForItemMenu>();
			OwnCompanyData ownCompany = OwnCompanyDataManager.GetItem(GroupCode);
			int rowmax = 0;
			Double total1 = 0;
			int DecimalPoint;
			Double genka = 0;

			startMenu = OrderTotalCostForItemMenuManager.GetList(DBService.GetGroupId(),dtPrintStartDate, dtPrintEndDate);
			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}
			ExcelName = "一品献立原価集計.xlsx";
			SheetName = "一品献立原価集計";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}

			DecimalPoint = NMService.DecimalPoint;
			this.CelCopy(sheet, 1, 1, 2, 4, 1, 1);
			rowmax = 3;
			foreach (OrderTotalCostForItemMenu rec in startMenu)
			{
				this.CelCopy(sheet, 3, 1, 3, 4, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.年月日.ToString("yyyy年M月d日"));
				this.flexPreview.SetData(rowmax, 3, rec.一品献立名);
				switch (ownCompany.TaxCalc)
				{
					case 1:
						genka = MathService.Round(rec.一人当原価, 0);
						break;
					case 2:
						genka = MathService.RoundUp(rec.一人当原価, 0);
						break;
					case 3:
						genka = MathService.ToRoundDown(rec.一人当原価, 0);
						break;
				}
				this.flexPreview.SetData(rowmax, 4, genka);

				total1 = total1 + genka;
				rowmax++;
			}
			if (rowmax > 3)
			{
				this.CelCopy(sheet, 4, 1, 5, 6, rowmax, 1);
				// The label spans columns 2-3 and the sum goes in column 4.
				this.SetMagen(rowmax, 2, rowmax, 3);
				this.SetCelAlign(TextAlignEnum.CenterCenter, Color.White, rowmax, 2, rowmax, 2);
				this.flexPreview.SetData(rowmax, 2, "一品合計");
				this.flexPreview.SetData(rowmax, 4, total1);
				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}

		/// <summary>
		/// 過去分 一日献立原価集計印刷
		/// </summary>
		public bool PrPastDayGeinka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
		{
			// Past-period per-day cost summary: each row's cost is the stored GenkaChk, Avg, Min
			// or Max field chosen by a cost-calculation flag instead of the TaxCalc rounding, and
			// the total is their plain sum.
			List<OrderTotalCostForOldDayMenu> startMenu = new List<OrderTotalCostForOldDayMenu>();

			int rowmax = 0;
			double total1 = 0;
			// The flag is read between GetConnection and DisposeConnection; the connection is
			// disposed only when GetConnection returned true, and before the list is fetched.
			Boolean pbConnection = DBService.GetConnection();
			int CostCalcFlg = DBOrderService.GetCostCalcFlg();

			//DB接続を閉める
			if (pbConnection)
			{
				DBService.DisposeConnection();
			}
			// The query takes GroupCode and the SyoriPastHienHuyou option flag together with the
			// date range.
			startMenu = OrderTotalCostForOldDayMenuManager.GetList(
				this.GroupCode,
				OptionService.blOption[(int)OptionType.SyoriPastHienHuyou],	//下処理無しチェック
				dtPrintStartDate, dtPrintEndDate);

			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}
			ExcelName = "一日献立原価集計.xlsx";
			SheetName = "一日献立原価集計";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}


			int DecimalPoint = NMService.DecimalPoint;
			this.CelCopy(sheet, 1, 1, 2, 6, 1, 1);
			double Cost = 0;
			rowmax = 3;
			foreach (OrderTotalCostForOldDayMenu rec in startMenu)
			{
				this.CelCopy(sheet, 3, 1, 3, 6, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.MenuDate.ToString("yyyy年M月d日"));
				this.flexPreview.SetData(rowmax, 3, rec.食種名);
				this.flexPreview.SetData(rowmax, 4, rec.一日献立名);
				this.flexPreview.SetData(rowmax, 5, rec.名称);
				// CostCalcFlg picks the field shown: 0 GenkaChk, 1 Avg, 2 Min, 3 Max; for any
				// other value Cost keeps the previous record's value, 0 on the first record.
				if (CostCalcFlg == 0)
				{
					Cost = MathService.RoundUp(rec.GenkaChk / rec.人数, DecimalPoint);
					Cost = rec.GenkaChk;
				}
				else if (CostCalcFlg == 1)
				{
					Cost = MathService.RoundUp(rec.Avg / rec.人数, DecimalPoint);
					Cost = rec.Avg;
				}
				else if (CostCalcFlg == 2)
				{
					Cost = MathService.RoundUp(rec.Min / rec.人数, DecimalPoint);
					Cost = rec.Min;
				}
				else if (CostCalcFlg == 3)
				{
					Cost = MathService.RoundUp(rec.Max / rec.人数, DecimalPoint);
					Cost = rec.Max;
				}
				this.flexPreview.SetData(rowmax, 6, Cost);

				total1 = total1 + Cost;
				rowmax++;
			}
			if (rowmax > 3)
			{

				// Total row laid out as in PrDayGeinka: label merged over columns 2-5, sum in
				// column 6.
				this.CelCopy(sheet, 4, 1, 5, 6, rowmax, 1);
				this.SetMagen(rowmax, 2, rowmax, 5);
				this.SetCelAlign(TextAlignEnum.CenterCenter, Color.White, rowmax, 2, rowmax, 2);
				this.flexPreview.SetData(rowmax, 2, "一日合計");
				this.flexPreview.SetData(rowmax, 6, total1);
				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}

		/// <summary>
		/// 過去分 一食献立原価集計印刷
		/// </summary>
		public bool PrPastMelsGenka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
		{
			// Past-period per-meal cost summary with the same flag-based cost choice as
			// PrPastDayGeinka and the five-column layout of PrMeleGenka.
			List<OrderTotalCostForOldMealMenu> startMenu = new List<OrderTotalCostForOldMealMenu>();
			int rowmax = 0;
			double total1 = 0;
			Boolean pbConnection = DBService.GetConnection();
			int CostCalcFlg = DBOrderService.GetCostCalcFlg();

			//DB接続を閉める
			if (pbConnection)
			{
				DBService.DisposeConnection();
			}
			startMenu = OrderTotalCostForOldMealMenuManager.GetList(
				this.GroupCode,
				OptionService.blOption[(int)OptionType.SyoriPastHienHuyou],	//下処理無しチェック
				dtPrintStartDate, dtPrintEndDate);

			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}
			ExcelName = "一食献立原価集計.xlsx";
			SheetName = "一食献立原価集計";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}

			int DecimalPoint = NMService.DecimalPoint;
			this.CelCopy(sheet, 1, 1, 2, 5, 1, 1);
			rowmax = 3;
			double Cost = 0;
			foreach (OrderTotalCostForOldMealMenu rec in startMenu)
			{
				this.CelCopy(sheet, 3, 1, 3, 5, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.MenuDate.ToString("yyyy年M月d日"));
				this.flexPreview.SetData(rowmax, 3, rec.食種名);
				this.flexPreview.SetData(rowmax, 4, rec.一食献立名);
				// Same field selection by CostCalcFlg as in PrPastDayGeinka.
				if (CostCalcFlg == 0)
				{
					Cost = MathService.RoundUp(rec.GenkaChk / rec.人数, DecimalPoint);
					Cost = rec.GenkaChk;
				}
				else if (CostCalcFlg == 1)
				{
					Cost = MathService.RoundUp(rec.Avg / rec.人数, DecimalPoint);
					Cost = rec.Avg;
				}
				else if (CostCalcFlg == 2)
				{
					Cost = MathService.RoundUp(rec.Min / rec.人数, DecimalPoint);
					Cost = rec.Min;
				}
				else if (CostCalcFlg == 3)
				{
					Cost = MathService.RoundUp(rec.Max / rec.人数, DecimalPoint);
					Cost = rec.Max;
				}
				this.flexPreview.SetData(rowmax, 5, Cost);

				total1 = total1 + Cost;
				rowmax++;
			}
			if (rowmax > 3)
			{

				this.CelCopy(sheet, 4, 1, 5, 6, rowmax, 1);
				this.SetMagen(rowmax, 2, rowmax, 4);
				this.SetCelAlign(TextAlignEnum.CenterCenter, Color.White, rowmax, 2, rowmax, 2);
				this.flexPreview.SetData(rowmax, 2, "一食合計");
				this.flexPreview.SetData(rowmax, 5, total1);
				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}
		/// <summary>
		/// 過去分 一品献立原価集計印刷
		/// </summary>
		public bool PrPastItemGenka(DateTime dtPrintStartDate, DateTime dtPrintEndDate)
		{
			// Past-period per-item cost summary; unlike the day and meal versions it queries with
			// DBService.GetGroupId() instead of GroupCode and rounds the figures it shows up to
			// whole units.
			List<OrderTotalCostForOldItemMenu> startMenu = new List<OrderTotalCostForOldItemMenu>();
			int rowmax = 0;
			double total1 = 0;
			Boolean pbConnection = DBService.GetConnection();
			int CostCalcFlg = DBOrderService.GetCostCalcFlg();

			//DB接続を閉める
			if (pbConnection)
			{
				DBService.DisposeConnection();
			}
			startMenu = OrderTotalCostForOldItemMenuManager.GetList(
				DBService.GetGroupId(),
				OptionService.blOption[(int)OptionType.SyoriPastHienHuyou],	//下処理無しチェック
				dtPrintStartDate, dtPrintEndDate);

			if (startMenu.Count == 0)
			{
				DisplayMessage.ShowDialogMessage(0, "I3073", MessageType.Information); // 該当のデータがありません。
				return false;
			}
			ExcelName = "一品献立原価集計.xlsx";
			SheetName = "一品献立原価集計";
			C1XLBook xlBook = new C1.C1Excel.C1XLBook();
			string sTemplatePath = PathService.DataRoot() + "template90\\template_" + ExcelName;
			string sTempFileName = PathService.Temp() + "work\\" + ExcelName;
			xlBook.Load(sTemplatePath);
			this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
			this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.KeepBlanks | FileFlags.KeepColumnWidth);	// シートを読み込む
			C1.C1Excel.XLSheet sheet = xlBook.Sheets[SheetName];

			this.flexPreview.Rows.Count = GridMax;
			foreach (C1.C1Excel.XLPictureShape shape in sheet.Shapes)
			{
				this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column).ImageAlign = ImageAlignEnum.Scale;
				this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + shape.Row, this.flexPreview.Cols.Fixed + shape.Column, shape.Image);
			}

			int DecimalPoint = NMService.DecimalPoint;
			this.CelCopy(sheet, 1, 1, 2, 4, 1, 1);
			rowmax = 3;
			double Cost;
			foreach (OrderTotalCostForOldItemMenu rec in startMenu)
			{
				this.CelCopy(sheet, 3, 1, 3, 4, rowmax, 1);
				this.flexPreview.SetData(rowmax, 2, rec.MenuDate.ToString("yyyy年M月d日"));
				this.flexPreview.SetData(rowmax, 3, rec.一品献立名);
				Cost = MathService.RoundUp(rec.一人当原価, DecimalPoint) / MathService.RoundUp(rec.人数, DecimalPoint);
				if (CostCalcFlg == 0)
				{
					Cost = MathService.RoundUp(rec.GenkaChk / rec.人数, DecimalPoint);
					Cost = rec.GenkaChk;
				}
				else if (CostCalcFlg == 1)
				{
					Cost = MathService.RoundUp(rec.Avg / rec.人数, DecimalPoint);
					Cost = rec.Avg;
				}
				else if (CostCalcFlg == 2)
				{
					Cost = MathService.RoundUp(rec.Min / rec.人数, DecimalPoint);
					Cost = rec.Min;
				}
				else if (CostCalcFlg == 3)
				{
					Cost = MathService.RoundUp(rec.Max / rec.人数, DecimalPoint);
					Cost = rec.Max;
				}
				// Rows show Cost rounded up to a whole unit, but the running total adds the
				// unrounded Cost and is rounded up once at the end; two rows of 10.2 show 11 and
				// 11 with a total of 21.
				this.flexPreview.SetData(rowmax, 4, MathService.RoundUp(Cost, 0));

				total1 = total1 + Cost;
				rowmax++;
			}
			if (rowmax > 3)
			{
				this.CelCopy(sheet, 4, 1, 5, 6, rowmax, 1);
				this.SetMagen(rowmax, 2, rowmax, 3);
				this.SetCelAlign(TextAlignEnum.CenterCenter, Color.White, rowmax, 2, rowmax, 2);
				this.flexPreview.SetData(rowmax, 2, "一品合計");
				this.flexPreview.SetData(rowmax, 4, MathService.RoundUp(total1, 0));
				rowmax++;
				this.flexPreview.Rows.Count = rowmax + 1;
			}
			return true;
		}

		/// <summary>
		/// 【共通メソッド】
		/// シートのコピー（選択された範囲内のみ）
		/// </summary>
		/// <param name="sheet">対象シート</param>
		/// <param name="row">コピー開始行</param>
		/// <param name="col">コピー開始列</param>
		/// <param name="row2">コピー終了行</param>
		/// <param name="col2">コピー終了列</param>
		/// <param name="rowto">開始行</param>
		/// <param name="colto">開始列</param>
		private void CelCopy(C1.C1Excel.XLSheet sheet, int row, int col, int row2, int col2, int rowto, int colto)
		{
			// Copies styles only, not values: each template cell in rows row-row2 and columns
			// col-col2 has its XLStyle stored as UserData of the matching grid cell, starting at
			// (rowto, colto). Missing template cells are skipped but still advance the target, so
			// the rectangle keeps its shape; CelCopy(sheet, 1, 1, 8, 8, 9, 1) maps template row 1
			// to grid row 9 and row 8 to grid row 16.
			int ri = rowto;
			int ci;
			for (int x = row; x <= row2; x++)
			{
				ci = colto;
				for (int y = col; y <= col2; y++)
				{
					// Subtracting the fixed counts turns a grid index into a sheet index; with the
					// zero fixed counts set in OrderProdactPrint_Load both are the same.
					C1.C1Excel.XLCell cell = sheet.GetCell(x - this.flexPreview.Rows.Fixed, y - this.flexPreview.Cols.Fixed );
					if (cell != null)
					{
						flexPreview.SetUserData(ri, ci, cell.Style);
					}
					ci++;
				}
				ri++;
			}
		}

		/// <summary>
		/// Gives a rectangle a back color through a grid style named BlueCell. Assigning
		/// range.Style replaces the range's previous style, so any alignment set earlier is lost;
		/// the Pr* methods call SetCelAlign afterwards with the same color.
		/// </summary>
		private void SetColor( Color pColor, int row, int col, int row2, int col2)
		{
			CellStyle cs = this.flexPreview.Styles.Add("BlueCell"); // スタイルを作る
			cs.BackColor = pColor;
			CellRange range = this.flexPreview.GetCellRange(row, col, row2, col2); // 範囲を指定
			range.Style = cs; // 指定した範囲にスタイルを設定
		}
		/// <summary>
		/// Sets alignment and back color together on a rectangle through a style named TextAlign;
		/// like SetColor, the assignment replaces the range's style, which is why the color is
		/// passed in again.
		/// </summary>
		private void SetCelAlign(TextAlignEnum Ali, Color pColor, int row, int col, int row2, int col2)
		{
			CellStyle cs = this.flexPreview.Styles.Add("TextAlign"); // スタイルを作る
			cs.TextAlign = Ali;
			cs.BackColor = pColor;
			CellRange range = this.flexPreview.GetCellRange(row, col, row2, col2); // 範囲を指定
			range.Style = cs; // 指定した範囲にスタイルを設定
		}
		/// <summary>
		/// Merges a rectangle: the current style, data and UserData at (row, col) are copied to
		/// every cell of the range before it joins MergedRanges. Copying UserData keeps the
		/// template border style on every cell of the merge for flex_OwnerDrawCell, and since data
		/// is copied too, the Pr* methods merge first and then write the text.
		/// </summary>
		private void SetMagen(int row, int col, int row2, int col2)
		{
			CellRange merge = this.flexPreview.GetMergedRange(row, col);
			CellRange range = this.flexPreview.GetCellRange(row, col, row2, col2); // 範囲を指定
			range.Style = merge.StyleNew; // 指定した範囲にスタイルを設定
			range.Data = merge.Data;
			range.UserData = merge.UserData;
			this.flexPreview.MergedRanges.Add(range);
		}

		/// <summary>
		/// 印刷ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			// Sends the grid to Extention.ExPrint with SheetName as set by the last Pr* call; the
			// information message appears when the UsePrinter option is off.
			if (OptionService.blOption[(int)OptionType.UsePrinter] == false)
			{
				DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Information); //帳票プレビューのみ使用できます
			}
			Extention.ExPrint(flexPreview, SheetName);
		}

		/// <summary>
		/// プレビューボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			// Shows the same message under the same option as the print button, then previews
			// through Extention.ExPreview with SheetName.
			if (OptionService.blOption[(int)OptionType.UsePrinter] == false)
			{
				DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Information); //帳票プレビューのみ使用できます
			}
			Extention.ExPreview(flexPreview, SheetName);
			// After the preview, the grid opens its own preview with the grid scaled to fit
			// the page.
			flexPreview.PrintGrid(this.SheetName, C1.Win.C1FlexGrid.PrintGridFlags.FitToPage | C1.Win.C1FlexGrid.PrintGridFlags.ShowPreviewDialog, "", "");
		}

		/// <summary>
		/// エクセル保存ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (OptionService.blOption[(int)OptionType.UsePrinter] == false)
			{
				DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Information); //帳票プレビューのみ使用できます
			}
			// Proposes SheetName plus .xls in the user's documents folder, asks before
			// overwriting, and saves through Extention.ExSaveExcel only when the dialog returns
			// OK; cancelling writes nothing.
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Title = "保存先のファイルを選択してください";
			dialog.FileName = SheetName + ".xls";
			dialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			dialog.Filter = "EXCELファイル(*.xls)|*.xls|すべてのファイル(*.*)|*.*";
			dialog.FilterIndex = 1;
			dialog.RestoreDirectory = true;
			dialog.OverwritePrompt = true;
			dialog.CheckPathExists = true;
			dialog.ShowHelp = false;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				Extention.ExSaveExcel(flexPreview, dialog.FileName, SheetName);
			}
		}


		private void button1_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not from finalization,
			// before the base Form cleanup.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderProdactPrint));
			this.btnPreview = new GrapeCity.Win.Buttons.GcButton();
			this.button1 = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.flexPreview = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.flexPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(869, 109);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(129, 27);
			this.btnPreview.TabIndex = 20;
			this.btnPreview.Text = "印刷プレビュー";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(866, 657);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(129, 27);
			this.button1.TabIndex = 19;
			this.button1.Text = "閉じる";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(869, 367);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(129, 27);
			this.btnSave.TabIndex = 18;
			this.btnSave.Text = "EXCEL出力";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(869, 37);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(129, 27);
			this.btnPrint.TabIndex = 17;
			this.btnPrint.Text = "印刷";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// flexPreview
			// 
			this.flexPreview.AllowDelete = true;
			this.flexPreview.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.flexPreview.ColumnInfo = "10,1,0,0,0,90,Columns:";
			this.flexPreview.Location = new System.Drawing.Point(11, 9);
			this.flexPreview.Name = "flexPreview";
			this.flexPreview.Rows.DefaultSize = 18;
			this.flexPreview.Size = new System.Drawing.Size(843, 692);
			this.flexPreview.StyleInfo = resources.GetString("flexPreview.StyleInfo");
			this.flexPreview.TabIndex = 16;
			// 
			// OrderProdactPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 711);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.flexPreview);
			this.Name = "OrderProdactPrint";
			this.Text = "OrderProdactPrint";
			this.Load += new System.EventHandler(this.OrderProdactPrint_Load);
			((System.ComponentModel.ISupportInitialize)(this.flexPreview)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
