/*
 * Turns menu data into printable report sheets shown in C1FlexGrid controls. Each report method
 * loads one Excel template sheet into a grid with its merged ranges and pictures, stores every
 * template cell's XLStyle as that cell's UserData, then writes computed values, copies template
 * blocks and merges cells at fixed positions. flex_OwnerDrawCell, hooked to flexPreview on Load,
 * draws borders from those stored styles. The print, preview and Excel buttons then pass a grid to
 * ExPrint, ExPreview or ExSaveExcel with the size, orientation and sheet settings the report
 * method left behind. The cooking-card report fills four grids, one per meal, which cobDsp and the
 * arrow buttons switch between.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using C1.C1Excel;
using NutritionService.Classes;
using NutritionService.Forms;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Enums;
using System.IO;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace NutritionPrint.Forms
{
	/// <summary>
	///  FrmProdactPrintクラス
	/// </summary>


	public partial class FrmProdactPrint : Form
	{

		public FrmProdactPrint()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Template workbook file name. Each report method sets it through ExcelName, and the
		/// template path becomes DataRoot\template90\template_ followed by this name.
		/// </summary>
		private string m_execlName = "";
		/// <summary>
		/// Sheet read from the template. It is also the sheet name passed to ExPrint, to ExPreview
		/// when cobDsp is hidden, and to every ExSaveExcel call.
		/// </summary>
		private string m_SheetName = "";
		/// <summary>
		/// When true, btnSave exports the hidden flexPreviewExcel grid instead of a preview grid;
		/// within this class it changes only through ExcelOut.
		/// </summary>
		private bool m_excelOut = false;
		/// <summary>
		/// Landscape flag passed to ExPrint and ExPreview. The food-unit, shopping-list and
		/// cooking-card reports set it to true; the other reports leave whatever value it already
		/// has.
		/// </summary>
		private bool m_PrYoko = false;
		/// <summary>
		/// Paper size name passed unchanged to ExPrint and ExPreview; it stays A4 unless a caller
		/// sets PrSize.
		/// </summary>
		private string m_PrSize = "A4";
		/// <summary>
		/// Header text passed to ExPrint and ExPreview; it stays empty unless set through PrHeader.
		/// </summary>
		private string m_PrHeader = "";
		/// <summary>
		/// Index of the cooking-card grid shown last. The navigation handlers set it together with
		/// each visibility change.
		/// </summary>
		private int m_Preview = 0;
		/// <summary>
		/// Per-meal sheet names for the cooking-card report. pr料理カード appends them in meal order, so
		/// entry i matches cobDsp item i and grid i. btnSave and btnPreview look entries up by
		/// cobDsp.SelectedIndex.
		/// </summary>
		private List<string> m_SheetList = new List<string>();

		/// <summary>
		/// Static, so every instance of the form shares these. InitializePreview replaces them with
		/// the print objects of the grid it receives each time a form loads.
		/// </summary>
		private static PrintDocument PrintDoc;
		private static PrintPreviewDialog PrintDlg;
		/// <summary>
		/// Row capacity. It sets the size of the day food-unit buffer and the row count the
		/// balance-guide reports give flexPreview before copying template styles; that count is
		/// later cut to 32.
		/// </summary>
		private const int GridMax = 2000;
		

		/// <summary>
		/// Replacing this list after pr料理カード breaks the index match with cobDsp that btnSave and
		/// btnPreview rely on.
		/// </summary>
		public List<string> SheetList
		{
			get { return m_SheetList; }
			set { m_SheetList = value; }
		}
		/// <summary>
		/// Write-only; it sets the window caption directly.
		/// </summary>
		public string TitleName
		{
			set { this.Text = value; }
		}
		public string ExcelName
		{
			get { return m_execlName; }
			set { m_execlName = value; }
		}
		public string SheetName
		{
			get { return m_SheetName; }
			set { m_SheetName = value; }
		}
		public bool ExcelOut
		{
			get { return m_excelOut; }
			set { m_excelOut = value; }
		}
        public bool PrYoko
        {
            get { return m_PrYoko; }
            set { m_PrYoko = value; }
        }
		public string PrSize
		{
			get { return m_PrSize; }
			set { m_PrSize = value; }
		}
		public string PrHeader
		{
			get { return m_PrHeader; }
			set { m_PrHeader = value; }
		}

		/// <summary>
		/// Makes flexPreview a read-only sheet with no fixed rows or columns, no focus rectangle or
		/// highlight, and no grid lines, so only the template borders drawn from the stored
		/// XLStyles appear.
		/// </summary>
		private void FrmProdactPrint_Load(object sender, EventArgs e)
		{
			C1XLBook book = new C1XLBook();
			flexPreview.AllowEditing = false;
			flexPreview.FocusRect = FocusRectEnum.None;
			flexPreview.HighLight = HighLightEnum.Never;
			flexPreview.Rows.Fixed = 0;
			flexPreview.Cols.Fixed = 0;
			flexPreview.Styles.Normal.Border.Style = BorderStyleEnum.None;
			flexPreview.Styles.EmptyArea.Border.Style = BorderStyleEnum.None;
			// OwnerDraw makes the grid raise OwnerDrawCell for each cell. flex_OwnerDrawCell,
			// added next, runs after flexPreview_OwnerDrawCell, which InitializeComponent attached
			// earlier in the constructor.
			flexPreview.DrawMode = DrawModeEnum.OwnerDraw;
			flexPreview.OwnerDrawCell += new OwnerDrawCellEventHandler(flex_OwnerDrawCell);
			flexPreview.DrawMode = DrawModeEnum.OwnerDraw;


			// Only flexPreview's preview dialog is customised here; the per-meal grids are not
			// passed in.
			InitializePreview(flexPreview);
		}

		/// <summary>
		/// Fills the meal-inspection sheet with the date and menu name of the day menu fetched by
		/// oneDayMenuId, and for each of the four meal tables the names of its dishes joined by
		/// newlines. Dish rows are those whose column 3 trims to ★, with the name in column 4. The
		/// tables first pass through Make_KondateTable, which deletes rows from the caller's own
		/// DataTables.
		/// </summary>
		public void Pr検食簿(int oneDayMenuId, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData )
		{
			// These must be set here because the print, preview and save handlers read SheetName
			// later.
			ExcelName = "検食簿印刷.xlsx";
			SheetName = "検食簿";


			C1XLBook book = new C1XLBook();
			// The template path is built from DataRoot; book supplies pictures and cell styles,
			// and LoadExcel supplies values and merged ranges.
			string strTempBook = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
			string strOutBook = PathService.Temp() + @"work\" + ExcelName;
			OneDayMenuData OneDayData = new OneDayMenuData();
			//献立一日分作る
			OneDayData = OneDayMenuDataManager.GetItem(NMService.isGroupId, oneDayMenuId);
			book.Load(strTempBook);
			// Custom merging makes the grid merge only the ranges in MergedRanges, which
			// LoadMergedRanges fills from the template and SetMagen adds to.
			flexPreview.AllowMerging = AllowMergingEnum.Custom;
			flexPreview.LoadExcel(strTempBook, SheetName, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);

			XLSheet sheet = book.Sheets[SheetName];

			// Each picture becomes a cell image at its anchor cell, scaled to the cell. Rows.Fixed
			// and Cols.Fixed are 0, so sheet and grid indexes are the same.
			foreach (XLPictureShape s in sheet.Shapes)
			{
				flexPreview.GetCellStyle(flexPreview.Rows.Fixed + s.Row, flexPreview.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview.SetCellImage(flexPreview.Rows.Fixed + s.Row, flexPreview.Cols.Fixed + s.Column, s.Image);
			}

			// Stores each template cell's XLStyle as UserData for flex_OwnerDrawCell. Grid cells
			// with no template cell keep no UserData and get no border lines.
			for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
			{
				for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
				{
					XLCell SourceCell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			string strBreakFast = "";
			string strLunch = "";
			string strDinner = "";
			string strMid = "";
			int noOfKensyoku = oneDayMenuData.NoOfPersons;
            
			double sRate = 0d;
			if (noOfKensyoku > 1)
				sRate = 1d / noOfKensyoku;


            // Each table loses the rows where neither that row nor the next has a food number. The
            // caller sees the same tables shortened afterwards.
            Make_KondateTable(ref dtBreakFast);
			Make_KondateTable(ref dtLunch);
			Make_KondateTable(ref dtDinner);
			Make_KondateTable(ref dtMid);
            int i = 0;
            // Stops one row short, so with 6 rows only indexes 0–4 are read. i counts the dishes
            // already added so that a newline goes only between names: two dishes give the first
            // name, a newline, then the second.
            for (int ii = 0; ii < dtBreakFast.Rows.Count - 1; ii++)
            {
                DataRow dr = dtBreakFast.Rows[ii];
                // Column 3 must hold a string for this cast.
                if (((string)dr[3]).Trim() == "★")
                { if (i > 0) strBreakFast += "\n"; strBreakFast += (string)dr[4]; i++; }
            }
            i = 0;
            for (int iii = 0; iii < dtLunch.Rows.Count - 1; iii++)
            {
                DataRow dr = dtLunch.Rows[iii];
                if (((string)dr[3]).Trim() == "★")
                { if (i > 0) strLunch += "\n"; strLunch += (string)dr[4]; i++; }
            }
            i = 0;
            for (int iiii = 0; iiii < dtDinner.Rows.Count - 1; iiii++)
            {
                DataRow dr = dtDinner.Rows[iiii];
                if (((string)dr[3]).Trim() == "★")
                { if (i > 0) strDinner += "\n"; strDinner += (string)dr[4]; i++; }
            }
            i = 0;
            for (int iiiii = 0; iiiii < dtMid.Rows.Count - 1; iiiii++)
            {
                DataRow dr = dtMid.Rows[iiiii];
                if (((string)dr[3]).Trim() == "★")
                { if (i > 0) strMid += "\n"; strMid += (string)dr[4]; i++; }
            }
            // Fixed template cells: the date goes to row 1 and the menu name to row 2, both in
            // column 1. Dish lists start at row 4, column 2, with one block every 8 rows for
            // breakfast, lunch, dinner and snack, in that order.
            flexPreview.SetData(1, 1, OneDayData.MenuDate.ToString("yyyy/MM/dd"));
            flexPreview.SetData(2, 1, OneDayData.MenuName.ToString());
            flexPreview.SetData(4, 2, strBreakFast);
            flexPreview.SetData(4 + 8, 2, strLunch);
            flexPreview.SetData(4 + 8 + 8, 2, strDinner);
            flexPreview.SetData(4 + 8 + 8 + 8, 2, strMid);

        }
		
		/// <summary>
		/// Deletes row i when neither it nor row i + 1 has a non-blank FoodNumber. The bound
		/// Rows.Count − 3 is read again on every pass, so the last three rows are never tested as
		/// row i. Always returns true.
		/// </summary>
		private bool Make_KondateTable(ref DataTable dt)
		{
			//献立に材料がなかったら行を削除
			for (int i = 0; i < (dt.Rows.Count-3); i++)
			{
				DataRow dr = dt.Rows[i];
				bool blDeleteFlag = false;
				bool blDeleteFlag2 = false;
				// DBNull is not null but converts to an empty string, so it counts as no food,
				// like blank or whitespace text.
				if (dr["FoodNumber"] != null)
				{
					if (dr["FoodNumber"].ToString().Trim().Length != 0)
					{
						blDeleteFlag = true;
					}
				}
				// Looks one row ahead; i + 1 stays inside the table because i stops at Rows.Count
				// − 4.
				dr = dt.Rows[i + 1];
				if (dr["FoodNumber"] != null)
				{
					if (dr["FoodNumber"].ToString().Trim().Length != 0)
					{
						blDeleteFlag2 = true;
					}
				}

				if (blDeleteFlag == false && blDeleteFlag2 == false)
				{
					dt.Rows[i].Delete();
					// Steps back so the loop's increment tests index i again. Example: rows 0 and
					// 1 are blank and row 2 has food; row 0 is deleted at i = 0, i becomes −1, and
					// the next pass tests index 0.
					i--;
				}
			}
			return true;
		}


		/// <summary>
		/// Builds the day food-unit sheet. Every food row of the four meal tables becomes a buffer
		/// row holding its name, adjusted weight and one value per food unit. Each meal ends with a
		/// 計 row of its totals, and the day ends with a 合計 row. The buffer is copied to the grid
		/// from row 4, with meal labels, merges and template rows laid around it.
		/// </summary>
		public void Pr食品単位(int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData )
		{

			ExcelName = "食品単位印刷.xlsx";
			SheetName = "食品単位印刷";
			// This sheet prints in landscape.
			PrYoko = true;

			//ワークファイルにロード
			C1XLBook book = new C1XLBook();
			string strTempBook = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
			string strOutBook = PathService.Temp() + @"work\" + ExcelName;

			book.Load(strTempBook);
			flexPreview.AllowMerging = AllowMergingEnum.Custom;
			flexPreview.LoadExcel(strTempBook, SheetName, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);

			XLSheet sheet = book.Sheets[SheetName];

			foreach (XLPictureShape s in sheet.Shapes)
			{
				flexPreview.GetCellStyle(flexPreview.Rows.Fixed + s.Row, 
					flexPreview.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview.SetCellImage(flexPreview.Rows.Fixed + s.Row, 
					flexPreview.Cols.Fixed + s.Column, s.Image);
			}

			for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
			{
				for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
				{
					XLCell SourceCell = 
						sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			int wRow = 0;
			int KondateRecord = 0;
			string[] SyokujiName = {"", "朝", "昼", "夕", "間"};
			bool flgFirst = false;
			// Buffer columns: 0 meal label, 1 dish name, 2 food name or 計/合計, 3 weight, 4–15 unit
			// values. When the buffer is copied, grid column = buffer column + 1.
			string[,] SyokujiDataValue = new string[GridMax, 16];

			// Quantities are divided by NoOfPersons when it is above 1, so 4 persons give a factor
			// of 0.25. A value of 0 or 1 leaves quantities unchanged.
			int noOfKensyoku = oneDayMenuData.NoOfPersons;
			double sRate = 1d;
			if (noOfKensyoku > 1)
				sRate = 1d / noOfKensyoku;

			// dKeiList1 holds the current meal's totals and dKeiList2 the day's. Each gets one
			// slot per unit name shown, up to 12.
			List<double> dKeiList1 = new List<double>();
			List<double> dKeiList2 = new List<double>();
			List<double> dKeiList3 = new List<double>();
			//フレックスグリットに食品単位名称のセット


			wRow = 0;
			//10月12日:穀類追加
			int CelBase = 17;
			List<FoodUnitMaster> FoodUnitList = FoodUnitMasterManager.GetList();
			string CelNo = "";

			// Up to 12 unit headings go in row 2 from column 5. CelBase becomes the grid column of
			// the first unused slot and CelNo its letter; 69 is 'E', which is column 5. Example: 9
			// units leave slot 9 free, giving CelBase 14 and CelNo "N". With all 12 used, CelBase
			// keeps 17.
			for (int i = 0; i < 12; i++)
			{
				if (i < FoodUnitList.Count)
				{
					flexPreview.SetData(2, i + 5, FoodUnitList[i].FoodUnitName);
					dKeiList1.Add(0);
					dKeiList2.Add(0);
				}
				else
				{
					if (CelNo == "")
					{
						CelNo = ((char)(69 + i)).ToString();
						CelBase = 5 + i;
					}
				}
			}

			FoodUnitList.Clear();

			KondateRecord = 1;

			// Meals are processed in the order 1–4 (breakfast, lunch, dinner, snack), matching the
			// labels in SyokujiName.
			while (KondateRecord <= 4)
			{
				DataTable dtKondate = null;
				switch (KondateRecord)
				{
					case 1: dtKondate = dtBreakFast; break;
					case 2: dtKondate = dtLunch; break;
					case 3: dtKondate = dtDinner; break;
					case 4: dtKondate = dtMid; break;
				}

				// Reset here so the meal label is written once, on the first buffer row of each
				// meal.
				flgFirst = false;

				//----単位算出　2012/10/12-----<<Start>>---



				for (int j = 0; j < dtKondate.Rows.Count; j++)
				{

					////データ--食品単位印刷
					string foodNo = "";
					double weight = 0d;
					// The label is written to wRow before the row kind is known. A meal that
					// starts with a dish header therefore labels its first food row.
					if (flgFirst == false)
					{
						SyokujiDataValue[wRow, 0] = SyokujiName[KondateRecord];
						flgFirst = true;
					}
					
					DataRow dr = dtKondate.Rows[j];

					string strItemNo = (string)dr[3];

					// A dish header writes its name on the row the next food will use and does not
					// advance wRow. Rows with a blank column 3 are skipped.
					if (strItemNo.Trim() == "★")
					{
						SyokujiDataValue[wRow, 1] = (string)dr[4];
					}
					else if (strItemNo.Trim() == "")
					{

					}
					else
					{

						foodNo = (string)dr[3];
						// Weight = column 5 × sRate × factor. Example: 120 with 4 persons gives
						// 30, and a factor of 1.1 then gives 33.
						weight = System.Convert.ToDouble(dr[5]) * sRate;
                        double scrappageRate = 0d;
                        double preweightP = 0d;
                        double weightP = 0d;
                        // Called for the preweightP and weightP values it fills by reference.
                        // RetuCalc then combines them with the menu's scrappage and weight-change
                        // flags to produce the factor applied below.
                        scrappageRate = FoodIngredientManager.GetScrappageRate(ref preweightP, ref weightP, foodNo);
                        scrappageRate = CalcService.RetuCalc(oneDayMenuData.ScrappageFlag, oneDayMenuData.WeightchangeFlag, preweightP, weightP);
                        weight = weight * scrappageRate;

						// GetValue takes a list of materials, so the single food is wrapped in a
						// one-element list.
						List<OneItemMenuMeterialMaster> oneItemMenuMeterialMaster_list_copy = new List<OneItemMenuMeterialMaster>();
						oneItemMenuMeterialMaster_list_copy.Add(new OneItemMenuMeterialMaster());
						oneItemMenuMeterialMaster_list_copy[0].FoodNumber = foodNo;
						oneItemMenuMeterialMaster_list_copy[0].QuantityConsumed = weight;
						List<double> dList = FoodUnitDataManager.GetValue(oneItemMenuMeterialMaster_list_copy);
						// Adds into the meal totals by position; dList must not hold more entries
						// than dKeiList1 has unit slots.
						for (int i = 0; i < dList.Count; i++)
						{
							dKeiList1[i] += dList[i];
						}
						// The weight is written with default double formatting, without rounding.
						Make食品単位印刷_SetWriteBuf(ref SyokujiDataValue, wRow, (string)dr[4], System.Convert.ToString(weight), dList);
						wRow += 1;
						// Message I3083 appears once the buffer row index reaches the buffer's
						// 2000 rows.
						if (wRow >= SyokujiDataValue.GetLength(0))
						{
							DisplayMessage.ShowDialogMessage(0, "I3083", NutritionService.Enums.MessageType.Information);
						}
					}
				}
				// A meal with no food rows still gets its label, placed on its 計 row.
				if (flgFirst == false)
				{
					SyokujiDataValue[wRow, 0] = SyokujiName[KondateRecord];
				}
				Make食品単位印刷_SetWriteBuf(ref SyokujiDataValue, wRow, "計", "", dKeiList1);
				wRow += 1;
				// Adds the meal totals into the day totals and clears them for the next meal.
				// Example: breakfast 2.5 and lunch 3.0 in one unit give a day value of 5.5.
				for (int i = 0; i < dKeiList1.Count; i++)
				{
					dKeiList2[i] += dKeiList1[i];
					dKeiList1[i] = 0d;
				}
				//----単位算出  2012/10/12-----<<End>>-----
				KondateRecord += 1;
			}

			// wRow is not advanced, so DataCnt below is the index of the 合計 row, and every 計 row
			// lies before it.
			Make食品単位印刷_SetWriteBuf(ref SyokujiDataValue, wRow, "合計", "", dKeiList2);

			foreach (double val in dKeiList2)
			{
				dKeiList3.Add(val);
			}

			//エクセルに出力
			int DataCnt = wRow;
			int CelNo2 = 4;
			// Breakfast's label goes at row 4; the layout loop writes each later label when it
			// reaches that meal's first row.
			flexPreview.SetData(4, 1, NMService.isTimeZone[0].TimeName);

			wRow = 0;
			// For each buffer row that starts lunch, dinner or snack, the grid row above it is the
			// previous meal's 計 row. Its columns 2–3 are merged and labelled, and column 1 is
			// merged from CelNo2 down to it. Template row 510 is copied to CelNo2, and the
			// finished meal's time name is written there. Example: breakfast with three foods
			// fills buffer rows 0–3 and lunch starts at 4, so grid rows 4–7 form breakfast's block
			// and CelNo2 becomes 8.
			for (; wRow < DataCnt; wRow++)
			{
				if (SyokujiDataValue[wRow, 0] == "昼" || SyokujiDataValue[wRow, 0] == "夕" || SyokujiDataValue[wRow, 0] == "間")
				{
					SetMagen(flexPreview, (4 + wRow) - 1, 2, (4 + wRow) - 1, 3);
					SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, (4 + wRow) - 1, 2, (4 + wRow) - 1, 2);
					flexPreview.SetData((4 + wRow) - 1, 2, "計");
					SetMagen(flexPreview, CelNo2, 1, (4 + wRow) - 1, 1);
					if (SyokujiDataValue[wRow, 0] == "昼")
					{
						CelCopy(flexPreview, sheet, 510, 1, 510, 15, CelNo2, 1);
						flexPreview.SetData(CelNo2, 1, NMService.isTimeZone[0].TimeName);
					}
					if (SyokujiDataValue[wRow, 0] == "夕")
					{
						CelCopy(flexPreview, sheet, 510, 1, 510, 15, CelNo2, 1);
						flexPreview.SetData(CelNo2, 1, NMService.isTimeZone[1].TimeName);
					}
					if (SyokujiDataValue[wRow, 0] == "間")
					{
						CelCopy(flexPreview, sheet, 510, 1, 510, 15, CelNo2, 1);
						flexPreview.SetData(CelNo2, 1, NMService.isTimeZone[2].TimeName);
					}
					CelNo2 = 4 + wRow;
				}
			}
			// After the loop wRow equals DataCnt. So (4 + wRow) − 1 is the snack 計 row, 4 + wRow
			// is the 合計 row, and the next two rows hold 適正単位 and 充足率.
			CelCopy(flexPreview, sheet, 510, 1, 510, 15, (4 + wRow) - 1, 1);
			SetMagen(flexPreview, (4 + wRow) - 1, 2, (4 + wRow) - 1, 3);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, (4 + wRow) - 1, 2, (4 + wRow) - 1, 2);
			flexPreview.SetData((4 + wRow) - 1, 2, "計");

			SetMagen(flexPreview, (4 + wRow), 1, (4 + wRow), 3);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, (4 + wRow), 1, (4 + wRow), 1);
			flexPreview.SetData((4 + wRow), 1, "合計");
			SetMagen(flexPreview, (4 + wRow) + 1, 1, (4 + wRow) + 1, 4);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, (4 + wRow) + 1, 1, (4 + wRow) + 1, 1);

			SetMagen(flexPreview, (4 + wRow) + 2, 1, (4 + wRow) + 2, 4);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, (4 + wRow) + 2, 1, (4 + wRow) + 2, 1);
			SetMagen(flexPreview, (4 + wRow), 1, (4 + wRow), 4);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, (4 + wRow), 1, (4 + wRow), 1);
			// Template rows 520–523 go onto the 合計 row and the three rows below it. The snack
			// block then gets template row 510 and its time name at CelNo2.
			CelCopy(flexPreview, sheet, 520, 1, 523, 15, (4 + wRow), 1);
			CelCopy(flexPreview, sheet, 510, 1, 510, 15, CelNo2, 1);
			flexPreview.SetData(CelNo2, 1, NMService.isTimeZone[3].TimeName);
			// Buffer row i goes to grid row i + 4 and column k to k + 1. The range ends at
			// DataCnt, the 合計 row. Buffer column 0 lands in
			// grid column 1, where the time names were written above, and replaces them on the
			// rows where it is set.
			for (int i = 0; i <= DataCnt; i++)
			{
				for (int k = 0; k < 16; k++)
				{
					flexPreview.SetData(i + 4, k + 1, SyokujiDataValue[i, k]);
				}
			}


			// The buffer copy writes columns 1–16 on every row, including the rows holding 計, so
			// the labels are written again using the same row arithmetic.
			wRow = 0;
			for (; wRow < DataCnt; wRow++)
			{
				if (SyokujiDataValue[wRow, 0] == "昼" || SyokujiDataValue[wRow, 0] == "夕" || SyokujiDataValue[wRow, 0] == "間")
				{
					flexPreview.SetData((4 + wRow) - 1,2, "計");
					CelNo2 = 4 + wRow;
				}

			}

			flexPreview.SetData((4 + wRow) - 1, 2, "計");
			flexPreview.SetData((4 + wRow), 1, "合計");
			wRow++;
            // wRow now moves past DataCnt to place the two rows under 合計.
            flexPreview.SetData(4 + wRow, 1, "適正単位");
			wRow++;
			flexPreview.SetData((4 + wRow), 1, "充足率");

			CelCopy(flexPreview, sheet, 501, 1, 502, CelBase, (4 + wRow) + 1, 1);

			// Copies template column 15, rows 1 to 4 + wRow + 3, into column CelBase, so the
			// column after the last used unit column takes column 15's style and cell data. With
			// 12 units CelBase stays 17.
			CelCopy(flexPreview, sheet, 1, 15, 4 + wRow + 3, 15, 1, CelBase);
			// Column 0 is hidden, and everything right of CelBase or below the 充足率 row is dropped.
			flexPreview.Cols[0].Width = 0;
			flexPreview.Cols.Count = CelBase + 1;


			flexPreview.Rows.Count = 4 + wRow + 1;
		}

		/// <summary>
		/// Single-meal version of the same food-unit sheet, built from one table without meal
		/// labels. The 計 and 合計 rows both show the same totals because only one list is kept.
		/// Column 1 is hidden, so the 合計, 適正単位 and 充足率 labels go in column 2.
		/// </summary>
		public void Pr食品単位(int oneMealMenuMasterId, ref OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable,OneDayMenuData oneDayMenuData)
		{


			ExcelName = "食品単位印刷.xlsx";
			SheetName = "食品単位印刷";
			PrYoko = true;

			//ワークファイルにロード
			C1XLBook book = new C1XLBook();
			string strTempBook = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
			string strOutBook = PathService.Temp() + @"work\" + ExcelName;

			book.Load(strTempBook);
			flexPreview.AllowMerging = AllowMergingEnum.Custom;
			flexPreview.LoadExcel(strTempBook, SheetName, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);

			XLSheet sheet = book.Sheets[SheetName];

			foreach (XLPictureShape s in sheet.Shapes)
			{
				flexPreview.GetCellStyle(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview.SetCellImage(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column, s.Image);
			}

			for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
			{
				for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
				{
					XLCell SourceCell =
						sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			int wRow = 0;
			// A 1000-row buffer with the same column layout as the day version.
			string[,] SyokujiDataValue = new string[1000, 16];

			int noOfKensyoku = oneDayMenuData.NoOfPersons;
			double sRate = 1d;
			if (noOfKensyoku > 1)
				sRate = 1d / noOfKensyoku;

			List<double> dKeiList1 = new List<double>();

			wRow = 0;
			//10月12日:穀類追加
			int CelBase = 17;
			List<FoodUnitMaster> FoodUnitList = FoodUnitMasterManager.GetList();
			string CelNo = "";
			for (int i = 0; i < 12; i++)
			{
				if (i < FoodUnitList.Count)
				{
					flexPreview.SetData(2, i + 5, FoodUnitList[i].FoodUnitName);
					dKeiList1.Add(0);
				}
				else
				{
					if (CelNo == "")
					{
						CelNo = ((char)(69 + i)).ToString();
						CelBase = 5 + i;
					}
				}
			}
			FoodUnitList.Clear();

			//データ--食品単位印刷
			wRow = 0;
			string foodNo = "";
			double weight = 0d;
			// Rows are handled as in the day version: dish headers set the name for the next food
			// row, blank rows are skipped, and each food becomes a buffer row.
			for (int j = 0; j < dataTable.Rows.Count; j++)
			{

				DataRow dr = dataTable.Rows[j];
				string strItemNo = (string)dr[3];

				if (strItemNo.Trim() == "★")
				{
					SyokujiDataValue[wRow, 1] = (string)dr[4];
				}
				else
					if (strItemNo.Trim() == "")
					{
					}
					else
					{
						//表示用データの作成
						foodNo = (string)dr[3];
						weight = System.Convert.ToDouble(dr[5]) * sRate;
                        double scrappageRate = 0d;
                        double preweightP = 0d;
                        double weightP = 0d;
                        scrappageRate = FoodIngredientManager.GetScrappageRate(ref preweightP, ref weightP, foodNo);
                        // The flags come from oneMealMenuMaster, while NoOfPersons came from
                        // oneDayMenuData.
                        scrappageRate = CalcService.RetuCalc(oneMealMenuMaster.ScrappageFlag, oneMealMenuMaster.WeightchangeFlag, preweightP, weightP);
                        weight = weight * scrappageRate;

						List<OneItemMenuMeterialMaster> oneItemMenuMeterialMaster_list_copy = new List<OneItemMenuMeterialMaster>();
						oneItemMenuMeterialMaster_list_copy.Add(new OneItemMenuMeterialMaster());
						oneItemMenuMeterialMaster_list_copy[0].FoodNumber = foodNo;
						oneItemMenuMeterialMaster_list_copy[0].QuantityConsumed = weight;
						List<double> dList = FoodUnitDataManager.GetValue(oneItemMenuMeterialMaster_list_copy);
						for (int i = 0; i < dList.Count; i++)
						{
							dKeiList1[i] += dList[i];
						}
						Make食品単位印刷_SetWriteBuf(ref SyokujiDataValue, wRow, (string)dr[4], System.Convert.ToString(weight), dList);
						wRow += 1;
						if (wRow >= SyokujiDataValue.GetLength(0))
						{
							DisplayMessage.ShowDialogMessage(0, "I3083", NutritionService.Enums.MessageType.Information);
						}
					}
			}
			// 計 goes at wRow, then 合計 on the next row with the same list, so DataCnt is the 合計
			// row.
			Make食品単位印刷_SetWriteBuf(ref SyokujiDataValue, wRow, "計", "", dKeiList1);
			wRow += 1;

			Make食品単位印刷_SetWriteBuf(ref SyokujiDataValue, wRow, "合計", "", dKeiList1);

			//エクセルに出力
			int DataCnt = wRow;
			int CelNo2 = 4;

			// CelNo2 stays 4, so the meal block starts at grid row 4 and takes the time name at
			// index 3 of isTimeZone.
			CelCopy(flexPreview, sheet, 510, 1, 510, 15, (4 + wRow) - 1, 1);
			SetMagen(flexPreview, (4 + wRow) - 1, 2, (4 + wRow) - 1, 3);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, (4 + wRow) - 1, 2, (4 + wRow) - 1, 2);
			flexPreview.SetData((4 + wRow) - 1, 2, "計");
			SetMagen(flexPreview, (4 + wRow), 2, (4 + wRow), 3);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, (4 + wRow), 2, (4 + wRow), 2);
			flexPreview.SetData((4 + wRow), 1, "合計");
			SetMagen(flexPreview, (4 + wRow) + 1, 2, (4 + wRow) + 1, 4);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, (4 + wRow) + 1, 2, (4 + wRow) + 1, 2);
			SetMagen(flexPreview, (4 + wRow) + 2, 2, (4 + wRow) + 2, 4);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, (4 + wRow) + 2, 2, (4 + wRow) + 2, 2);
			SetMagen(flexPreview, (4 + wRow), 2, (4 + wRow), 4);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, (4 + wRow), 2, (4 + wRow), 2);
			CelCopy(flexPreview, sheet, 520, 1, 523, 15, (4 + wRow), 1);
			CelCopy(flexPreview, sheet, 510, 1, 510, 15, CelNo2, 1);
			flexPreview.SetData(CelNo2, 1, NMService.isTimeZone[3].TimeName);
			// CelNo2 is still 4 here, so the bound equals DataCnt and buffer rows up to the 合計 row
			// are copied.
			for (int i = 0; i <= (DataCnt + CelNo2) - 4; i++)
			{
				for (int k = 0; k < 16; k++)
				{
					flexPreview.SetData(i + 4, k + 1, SyokujiDataValue[i, k]);
				}
			}
			wRow = 0;
			// Buffer column 0 is never set in this version, so the test never matches and only the
			// final 計 below is written.
			for (; wRow < DataCnt; wRow++)
			{
				if (SyokujiDataValue[wRow, 0] == "昼" || SyokujiDataValue[wRow, 0] == "夕" || SyokujiDataValue[wRow, 0] == "間")
				{
					flexPreview.SetData((4 + wRow) - 1, 2, "計");
					CelNo2 = 4 + wRow;
				}

			}
			flexPreview.SetData((4 + wRow) - 1, 2, "計");

			flexPreview.SetData((4 + wRow), 2, "合計");
			wRow++;
			flexPreview.SetData((4 + wRow), 2, "適正単位");
			wRow++;
			flexPreview.SetData((4 + wRow), 2, "充足率");



			CelCopy(flexPreview, sheet, 501, 1, 502, CelBase, (4 + wRow) + 1, 1);
			CelCopy(flexPreview, sheet, 1, 15, 4 + wRow + 3, 15, 1, CelBase);
			flexPreview.Cols[0].Width = 0;
			// Columns 0 and 1 are hidden, so column 2, holding dish names, is the first visible
			// column.
			flexPreview.Cols[1].Width = 0;
			flexPreview.Cols.Count = CelBase + 1;
			flexPreview.Rows.Count = 4 + wRow + 1;
		}


		/// <summary>
		/// Fills columns 2–3 and the unit values from column 4. With 16 columns per row, ListValue
		/// can hold at most 12 values. The dish name and meal label columns are left as they are.
		/// </summary>
		private void Make食品単位印刷_SetWriteBuf(ref string[,] WriteBuffer, int wRow, string strMealName, string strWeight, List<double> ListValue)
		{
			fstrIngredientTomato strFoodIngredientTomato = new fstrIngredientTomato();
			WriteBuffer[wRow, 2] = strMealName;
			WriteBuffer[wRow, 3] = strWeight;
			for (int i = 0; i < ListValue.Count; i++)
			{
				WriteBuffer[wRow, 4 + i] = ListValue[i].ToString();
			}
		}

		/// <summary>
		/// Builds the shopping list: one line per menu in flxMenuList, a 食品/メモ heading, then the
		/// selected foods grouped under category headings. Only rows marked ● in Select are
		/// printed, and a category heading appears only if at least one of its foods is printed.
		/// </summary>
		public void Pr買い物リスト(ShoppingMemo nShoppingMemo)
		{
			ExcelName = "買い物リスト.xlsx";

			SheetName = "買い物リスト";
			PrYoko = true;

			C1XLBook book = new C1XLBook();
			string strTempBook = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
			string strOutBook = PathService.Temp() + @"work\" + ExcelName;

			book.Load(strTempBook);
			flexPreview.AllowMerging = AllowMergingEnum.Custom;
			flexPreview.LoadExcel(strTempBook, SheetName, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);

			XLSheet sheet = book.Sheets[SheetName];

			foreach (XLPictureShape s in sheet.Shapes)
			{
				flexPreview.GetCellStyle(flexPreview.Rows.Fixed + s.Row, 
					flexPreview.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview.SetCellImage(flexPreview.Rows.Fixed + s.Row, 
					flexPreview.Cols.Fixed + s.Column, s.Image);
			}

			for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
			{
				for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
				{
					XLCell SourceCell = 
						sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			int wRow = 0;

			//データ--買い物リスト
			for (int KondateRecord = 1; KondateRecord < nShoppingMemo.flxMenuList.Rows.Count; KondateRecord++)
			{
				// Row 0 of flxMenuList is skipped. Menu k goes to grid row 3 + k, so the first
				// menu lands on row 4, and wRow ends at the last menu's row, or 0 if no row has a
				// MenuID.
				if (nShoppingMemo.flxMenuList.Rows[KondateRecord]["MenuID"] != null)
				{
                    wRow = (4 + KondateRecord) - 1;
                    flexPreview.SetData(wRow, 2, 
                        StringService.NullToString(nShoppingMemo.flxMenuList.Rows[KondateRecord]["MenuName"]) +
                         "(" + nShoppingMemo.flxMenuList.Rows[KondateRecord]["NoOfPersons"] + "人分)");
				}
			}

			// Together with the next step this moves down two rows: one blank row, then the
			// heading row.
			wRow = wRow + 1;

			string SyokuhinName = "";
			bool flSyokuhin = false;

			//見出し行
			wRow = wRow + 1;
			// Copies template rows 10–500, columns 10–15, to the sheet from the heading row at
			// column 2 onward, giving the item area its cell styles.
			CelCopy(flexPreview, sheet, 10, 10, 500, 15, wRow, 2);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, wRow, 2, wRow, 2);
			SetCelAlign(flexPreview, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, wRow, 6, wRow, 6);
			flexPreview.SetData(wRow, 2, "食品");
			flexPreview.SetData(wRow, 6, "メモ");

			//条件に合うものだけ表示
			for (int Row = 0; Row < nShoppingMemo.flxItem.Rows.Count; Row++)
			{
				// Rows whose FoodNumber is null are skipped entirely, as neither category nor
				// food.
				if (nShoppingMemo.flxItem.Rows[Row]["FoodNumber"] != null)
				{
					// A row with an empty FoodNumber is a category. Its name is kept and flagged
					// until the first selected food after it prints it.
					if (nShoppingMemo.flxItem.Rows[Row]["FoodNumber"].ToString() == "")
                    {
                        SyokuhinName = nShoppingMemo.flxItem.Rows[Row]["FoodName"].ToString();
                        flSyokuhin = true;
					}
					// Only foods marked ● are printed. Example: category A with food a (●) and
					// food b (blank) prints 《A》 and then a; a category with no ● foods prints
					// nothing.
					if ((nShoppingMemo.flxItem.Rows[Row]["Select"] != null) && nShoppingMemo.flxItem.Rows[Row]["Select"].ToString() == "●")
					{
						if (flSyokuhin == true)
						{
							wRow = wRow + 1;
							// The category row is styled from template row 505, and its name is
							// wrapped in 《》.
							CelCopy(flexPreview, sheet, 505, 10, 505, 15, wRow, 2);
							flexPreview.SetData(wRow, 2, "《" + SyokuhinName + "》");
							flSyokuhin = false;
						}
						wRow = wRow + 1;
						flexPreview.SetData(wRow, 2, nShoppingMemo.flxItem.Rows[Row]["FoodName"]);
						// The quantity goes to column 4, with the unit g in column 5.
						flexPreview.SetData(wRow, 4, nShoppingMemo.flxItem.Rows[Row]["QuantityConsumedSum"]);
						flexPreview.SetData(wRow, 5, "g");
					}
				}
			}
			CelCopy(flexPreview, sheet, 501, 10, 501, 15, wRow + 2, 2);

			wRow = wRow + 1;

			// Keeps 9 columns, and rows up to one past the last printed food.
			flexPreview.Cols.Count = 9;
			flexPreview.Rows.Count = wRow + 1;
		}


		/// <summary>
		/// Builds cooking cards for the four meals, each on its own grid and template sheet:
		/// breakfast on flexPreview, lunch on flexPreview20, dinner on flexPreview3 and snack on
		/// flexPreview4. For each meal the dish rows become a list of FoodNameWeight lines. The
		/// list is measured to size one card block per dish, blocks are copied from template
		/// columns 30–45, and the lines are then written into the blocks. Finally the method
		/// enables cobDsp and the arrow buttons and selects the first meal.
		/// </summary>
		public void pr料理カード(int oneDayMenuId, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds,OneDayMenuData oneDayMenuData)
		{

			//シート名
			string strKondateLunch = "昼食";
			string strKondateDinner = "夕食";
			string strKondateMid = "間食";

			ExcelName = "料理カード印刷.xlsx";

			// SheetName stays 朝食 after this method, and btnSave passes that name for every meal's
			// grid.
			SheetName = "朝食";

			PrYoko = true;

			//ワークファイルにロード
			C1XLBook book = new C1XLBook();
			string strTempBook = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
			string strOutBook = PathService.Temp() + @"work\" + ExcelName;

			C1.Win.C1FlexGrid.C1FlexGrid PCnt = new C1.Win.C1FlexGrid.C1FlexGrid();
			book.Load(strTempBook);
			flexPreview.AllowMerging = AllowMergingEnum.Custom;
			flexPreview20.AllowMerging = AllowMergingEnum.Custom;
			flexPreview3.AllowMerging = AllowMergingEnum.Custom;
			flexPreview4.AllowMerging = AllowMergingEnum.Custom;

			// Each meal grid loads its own sheet, and book supplies the matching XLSheet objects
			// for styles and pictures.
			flexPreview.LoadExcel(strTempBook, SheetName, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);
			flexPreview20.LoadExcel(strTempBook, strKondateLunch, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);
			flexPreview3.LoadExcel(strTempBook, strKondateDinner, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);
			flexPreview4.LoadExcel(strTempBook, strKondateMid, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);

			XLSheet sheet = book.Sheets[SheetName];
			XLSheet sheet2 = book.Sheets[strKondateLunch];

			foreach (XLPictureShape s in sheet2.Shapes)
			{
				flexPreview20.GetCellStyle(flexPreview20.Rows.Fixed + s.Row,
					flexPreview20.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview20.SetCellImage(flexPreview20.Rows.Fixed + s.Row,
					flexPreview20.Cols.Fixed + s.Column, s.Image);
			}

			for (int Row = flexPreview20.Rows.Fixed; Row < flexPreview20.Rows.Count; Row++)
			{
				for (int Col = flexPreview20.Cols.Fixed; Col < flexPreview20.Cols.Count; Col++)
				{
					XLCell SourceCell =
						sheet2.GetCell(Row - flexPreview20.Rows.Fixed, Col - flexPreview20.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview20.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}


			// Breakfast's pictures and styles go onto flexPreview; the same steps follow for
			// dinner and snack on their own grids.
			foreach (XLPictureShape s in sheet.Shapes)
			{
				flexPreview.GetCellStyle(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview.SetCellImage(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column, s.Image);
			}

			for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
			{
				for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
				{
					XLCell SourceCell =
						sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			XLSheet sheet3 = book.Sheets[strKondateDinner];
			foreach (XLPictureShape s in sheet3.Shapes)
			{
				flexPreview3.GetCellStyle(flexPreview3.Rows.Fixed + s.Row,
					flexPreview3.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview3.SetCellImage(flexPreview3.Rows.Fixed + s.Row,
					flexPreview3.Cols.Fixed + s.Column, s.Image);
			}

			for (int Row = flexPreview3.Rows.Fixed; Row < flexPreview3.Rows.Count; Row++)
			{
				for (int Col = flexPreview3.Cols.Fixed; Col < flexPreview3.Cols.Count; Col++)
				{
					XLCell SourceCell =
						sheet3.GetCell(Row - flexPreview3.Rows.Fixed, Col - flexPreview3.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview3.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			XLSheet sheet4 = book.Sheets[strKondateMid];
			foreach (XLPictureShape s in sheet4.Shapes)
			{
				flexPreview4.GetCellStyle(flexPreview4.Rows.Fixed + s.Row,
					flexPreview4.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview4.SetCellImage(flexPreview4.Rows.Fixed + s.Row,
					flexPreview4.Cols.Fixed + s.Column, s.Image);
			}

			for (int Row = flexPreview4.Rows.Fixed; Row < flexPreview4.Rows.Count; Row++)
			{
				for (int Col = flexPreview4.Cols.Fixed; Col < flexPreview4.Cols.Count; Col++)
				{
					XLCell SourceCell =
						sheet4.GetCell(Row - flexPreview4.Rows.Fixed, Col - flexPreview4.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview4.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			int KondateRecord = 0;
			DataTable dt = null;
			int nyuryokuTotal = 0;
			string[] imageFileName = new string[5];
			int celCnt = 0;
			int KondateCnt = 0;

			// NoOfPersons is also printed in each card's 材料 line.
			int noOfKondateCenters = oneDayMenuData.NoOfPersons;
			double sRate = 1d;
			if (noOfKondateCenters > 1)
				sRate = 1d / noOfKondateCenters;


			KondateRecord = 1;
			while (KondateRecord <= 4)
			{
				switch (KondateRecord)
				{
					case 1:
						dt = dtBreakFast;
						imageFileName[1] = "";
                        // Appends, so cobDsp and m_SheetList gain one entry per meal, in positions
                        // 0–3 matching the grids chosen below.
                        cobDsp.Items.Add(NMService.isTimeZone[0].TimeName);
						m_SheetList.Add(NMService.isTimeZone[0].TimeName);
						KondateCnt++;
						break;
					case 2:
						dt = dtLunch;
						imageFileName[2] = "";
                        cobDsp.Items.Add(NMService.isTimeZone[1].TimeName);
						m_SheetList.Add(NMService.isTimeZone[1].TimeName);
						KondateCnt++;
						break;
					case 3:
						dt = dtDinner;
						cobDsp.Items.Add(NMService.isTimeZone[2].TimeName);
                        m_SheetList.Add(NMService.isTimeZone[2].TimeName);
						imageFileName[3] = "";
						KondateCnt++;
						break;
					case 4:
						dt = dtMid;
						imageFileName[4] = "";
						cobDsp.Items.Add(NMService.isTimeZone[3].TimeName);
                        m_SheetList.Add(NMService.isTimeZone[3].TimeName);
						KondateCnt++;
						break;
				}

				// KondateCnt rises in step with KondateRecord, so meal k is always written to the
				// k-th grid.
				switch (KondateCnt)
				{
					case 1:
						PCnt = flexPreview;
						break;
					case 2:
						PCnt = flexPreview20;
						break;
					case 3:
						PCnt = flexPreview3;
						break;
					case 4:
						PCnt = flexPreview4;
						break;
				}
				// ds.Tables[5] must have at least four rows, one per meal, each with an ImageName
				// column.
				imageFileName[KondateRecord] = ds.Tables[5].Rows[KondateRecord-1]["ImageName"].ToString();

				int beforeRow = 3;
				int beforeKondateCount = 0;
				int beforeKondate = 0;
				int Lcount = 0;

				string itemMenuName = "";
				string Recipe = "";
				ArrayList list = new ArrayList();
				
				// The last table row is never read. Rows before the first ★ are skipped because
				// beforeKondate is still 0. The counter restarts for each meal, so dish numbers
				// begin at 1 on every card sheet.
				for (int Row = 0; Row < dt.Rows.Count - 1; Row++)
				{
					DataRow dr = dt.Rows[Row];
					string strItemNo = (string)dr[3];
					if (strItemNo.Trim() != "")
					{
						if (strItemNo.Trim() == "★")
						{
							beforeKondate += 1;
							Lcount = 0;
							// Looked up once per dish by the id in column 1, then copied onto
							// every entry of that dish. ItemName later prints at column 13 of the
							// card header and Pretreatment at column 9.
							itemMenuName = OneItemMenuMasterManager.GetRecipe(NMService.isGroupId, (int)dr[1]);
							Recipe = OneItemMenuMasterManager.GetPretreatment(NMService.isGroupId, (int)dr[1]);
						}

						// The dish header itself is also added, with FoodNumber ★, and later marks
						// the start of a card block.
						if (beforeKondate > 0)
						{
							// Declared without new, so all ten fields are assigned before the
							// value is added to the list.
							FoodNameWeight foodNameWeight;
							foodNameWeight.ID = beforeKondate;
							foodNameWeight.ItemName = itemMenuName;
							foodNameWeight.Order = Lcount;
							foodNameWeight.StandardUnit = "";
							foodNameWeight.FoodNumber = (string)dr[3];
							foodNameWeight.MaterialName = (string)dr[4];
							foodNameWeight.Pretreatment = Recipe;

							string tmpSendan = (string)dr[5];
							double dNum;
							
							// Column 5 must be a string; any value that does not parse gives a
							// weight of 0.
							if (Double.TryParse(tmpSendan, out dNum))
								foodNameWeight.Weight = double.Parse(tmpSendan);
							else
								foodNameWeight.Weight = 0;

							// A non-empty column 9 adds a group-heading entry ahead of this line
							// and pushes the line's Order on by one.
							if ((string)dr[9] != "")
							{
								FoodNameWeight foodNameWeight2 = new FoodNameWeight();
								foodNameWeight2.ID = beforeKondate;
								foodNameWeight2.ItemName = "";
								foodNameWeight2.Order = Lcount;
								foodNameWeight2.FoodNumber = "";
								foodNameWeight2.MaterialName = "";
								foodNameWeight2.Weight = 0d;
								foodNameWeight2.GroupName = (string)dr[9];
								foodNameWeight2.Parentheses = "";
								list.Add(foodNameWeight2);
								Lcount++;
								foodNameWeight.Order = Lcount;
							}
							foodNameWeight.GroupName = "";
							// ┛ is stored as ┗ and ┓ as ┏; any other mark, including an empty one,
							// passes through unchanged.
							if ((string)dr[8] == "┛")
								foodNameWeight.Parentheses = "┗";
							else if ((string)dr[8] == "┓")
								foodNameWeight.Parentheses = "┏";
							else
								foodNameWeight.Parentheses = (string)dr[8];

							list.Add(foodNameWeight);
							Lcount++;

							// When standard units are shown, a food with a unit match gets an
							// extra line after it. That line carries ┃ when the food's mark was ┏
							// or ┃, so the bracket continues through it.
							if (NMService.isSunitDsp == true)
							{
								FoodStandardUnit foodStandardUnit = FoodStandardUnitManager.GetItem(foodNameWeight.FoodNumber, foodNameWeight.Weight);
								if (foodStandardUnit != null)
								{
									FoodNameWeight foodNameWeight3 = new FoodNameWeight();
									foodNameWeight3.ID = beforeKondate;
									foodNameWeight3.ItemName = "";
									foodNameWeight3.Order = Lcount;
									foodNameWeight3.FoodNumber = "";
									foodNameWeight3.MaterialName = "";
									foodNameWeight3.Weight = 0;
									foodNameWeight3.GroupName = "";
									foodNameWeight3.Parentheses = (foodNameWeight.Parentheses == "┏" || foodNameWeight.Parentheses == "┃") ? "┃" : "";
									foodNameWeight3.StandardUnit = foodStandardUnit.PerUnit + " " + foodStandardUnit.DisplayUnit;
									list.Add(foodNameWeight3);
									Lcount++;

								}
							}
						}
					}
				}

				List<int> beforeRows = new List<int>();
				int maxList = 0;

				int tes1 = 0;
				int tes2 = 0;
				// Counts the entries for each dish. The first dish counts only its own entries;
				// every later dish counts its entries plus 2, because maxList restarts at 2 on
				// each header after the first. Example: dishes with 3 and 2 entries give counts of
				// 3 and 4.
				foreach (object oji in list)
				{
                    if (((FoodNameWeight)oji).FoodNumber.Trim() == "★" && tes2 > 0)
                    {
                        beforeRows.Add(maxList);
                        maxList = 2;
                    }
                    tes2++;
					maxList++;
				}
				beforeRows.Add(maxList);				
				beforeRow = 2;

				// A block is at least 12 rows tall, and larger counts get 2 rows added. Example: 4
				// becomes 12, 15 becomes 17.
				for (int i = 0; i < beforeRows.Count; i++)
				{
					if (beforeRows[i] < 10)
					{
						beforeRows[i] = 12;
					}
					else
					{
						beforeRows[i] = beforeRows[i] + 2;
					}
				}

				// For each dish of height h, template rows 2 to h + 6 of columns 30–45 are copied
				// to the block at beforeRow, column 2, and template row 57 goes to row beforeRow +
				// h + 5. The title, heading and tall text columns are then merged. The next block
				// starts h + 5 rows lower. Example: two heights of 12 put blocks at rows 2 and 19.
				foreach (int tes3 in beforeRows)
				{
					switch (KondateCnt)
					{
						case 1:
							CelCopy(PCnt, sheet, 57, 30, 57, 45, beforeRow + tes3 + 5, 2);
							CelCopy(PCnt, sheet, 2, 30, tes3 + 6, 45, beforeRow, 2);
							break;
						case 2:
							CelCopy(PCnt, sheet2, 57, 30, 57, 45, beforeRow + tes3 + 5, 2);
							CelCopy(PCnt, sheet2, 2, 30, tes3 + 6, 45, beforeRow, 2);
							break;
						case 3:
							CelCopy(PCnt, sheet3, 57, 30, 57, 45, beforeRow + tes3 + 5, 2);
							CelCopy(PCnt, sheet3, 2, 30, tes3 + 6, 45, beforeRow, 2);
							break;
						case 4:
							CelCopy(PCnt, sheet4, 57, 30, 57, 45, beforeRow + tes3 + 5, 2);
							CelCopy(PCnt, sheet4, 2, 30, tes3 + 6, 45, beforeRow, 2);
							break;

					}
					SetMagen(PCnt, beforeRow, 2, beforeRow, 15);
					SetMagen(PCnt, beforeRow + 1, 2, beforeRow + 1, 7);
					SetMagen(PCnt, beforeRow + 1, 8, beforeRow + 1, 11);
					SetMagen(PCnt, beforeRow + 1, 12, beforeRow + 1, 15);
					// Columns 9–10, 13–14 and 16 are merged from the block's third row down to
					// beforeRow + 2 + h, with their text aligned to the top.
					SetMagen(PCnt, beforeRow + 2, 9, beforeRow + 2 + tes3, 10);
					SetMagen(PCnt, beforeRow + 2, 13, beforeRow + 2 + tes3, 14);
					SetMagen(PCnt, beforeRow + 2, 16, beforeRow + 2 + tes3, 16);

					SetCelAlign(PCnt, C1.Win.C1FlexGrid.TextAlignEnum.GeneralTop, System.Drawing.Color.White, beforeRow + 2, 9, beforeRow + 2, 9);
					SetCelAlign(PCnt, C1.Win.C1FlexGrid.TextAlignEnum.GeneralTop, System.Drawing.Color.White, beforeRow + 2, 13, beforeRow + 2, 13);
					SetCelAlign(PCnt, C1.Win.C1FlexGrid.TextAlignEnum.GeneralTop, System.Drawing.Color.White, beforeRow + 2, 16, beforeRow + 2, 16);
					beforeRow = beforeRow + tes3 + 5;
				}

				// Rows below the last block are removed.
				PCnt.Rows.Count = beforeRow + 1;
				//セットされた分の行数を戻す
				beforeRow = 2;

				//料理グルーピング枠生成+入力
				beforeKondate = 0;
				// tes4 tracks the top row of the current block. It repeats the sizing loop's step,
				// adding each finished block's height plus 5.
				int tes4 = 2;

				tes1 = 0;
				foreach (FoodNameWeight foodNameWeight in list)
				{
					
					
					// A header entry fills the block's first three rows: a green title bar merged
					// over columns 2–16 at height 28, a heading row, then ● with the 材料 line,
					// ItemName and Pretreatment. Food lines follow from the block top + 3.
					if (foodNameWeight.FoodNumber.Trim() == "★")
					{
						if (tes1 > 0)
						{
							tes4 += beforeRows[tes1-1] + 5;
							beforeRow = tes4;
						}
								
						//グルーピング枠
						SetMagen(PCnt, beforeRow, 2, beforeRow, 16);

						PCnt.Rows[beforeRow].Height = 28;
						SetCelAlign(PCnt, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.PaleGreen, beforeRow, 2, beforeRow, 2);
						SetMagen(PCnt, beforeRow + 1, 2, beforeRow + 1, 7);
						SetMagen(PCnt, beforeRow + 1, 8, beforeRow + 1, 11);
						SetMagen(PCnt, beforeRow + 1, 12, beforeRow + 1, 15);

						SetCelAlign(PCnt, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, beforeRow + 1, 2, beforeRow + 1, 2);
						SetCelAlign(PCnt, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, beforeRow + 1, 8, beforeRow + 1, 8);
						SetCelAlign(PCnt, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, beforeRow + 1, 12, beforeRow + 1, 12);
						SetCelAlign(PCnt, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, System.Drawing.Color.White, beforeRow + 1, 16, beforeRow + 1, 16);

						//料理グループ名
						PCnt.SetData(beforeRow, 2, foodNameWeight.MaterialName);

						//調理工程
						PCnt.SetData(beforeRow+2, 2, "●");

						SetMagen(PCnt, beforeRow + 2, 3, beforeRow + 2, 4);
						PCnt.SetData(beforeRow+2, 3, "材料　　（"+oneDayMenuData.NoOfPersons.ToString()+"人分）");

						SetMagen(PCnt, beforeRow + 2, 13, beforeRow + 2, 14);
						PCnt.SetData(beforeRow + 2, 13, foodNameWeight.ItemName);

                        SetMagen(PCnt, beforeRow + 2, 9, beforeRow + 2, 10);
                        PCnt.SetData(beforeRow + 2, 9, foodNameWeight.Pretreatment);

						celCnt = 0;

						beforeRow += 3;
						tes1++;
					}
					else 
						if (foodNameWeight.GroupName != "")
						{
							// Recomputes the row from the block top. celCnt counts the entries
							// written since the header, including the header, so this lands on the
							// row the running counter would also give.
							beforeRow = tes4 + 2 + celCnt;
							SetMagen(PCnt, beforeRow, 2, beforeRow, 4);
							PCnt.SetData(beforeRow, 2, foodNameWeight.GroupName);
							PCnt.SetData(beforeRow, 6, "");
							beforeRow++;
						}
					else if (foodNameWeight.Parentheses != "")
					{
						// A bracketed line prints the mark in column 2, then either the
						// standard-unit text or the food name and weight.
						PCnt.SetData(beforeRow, 2, foodNameWeight.Parentheses);
						if (foodNameWeight.StandardUnit != "")
						{
							PCnt.SetData(beforeRow, 5, foodNameWeight.StandardUnit);
							PCnt.SetData(beforeRow, 6, "");
						}
						else
						{
							SetMagen(PCnt, beforeRow, 3, beforeRow, 4);
							PCnt.SetData(beforeRow, 3, foodNameWeight.MaterialName);
							PCnt.SetData(beforeRow, 5, foodNameWeight.Weight);
						}
						beforeRow++;
					}
					else if (foodNameWeight.StandardUnit != "")
					{
						PCnt.SetData(beforeRow, 5, foodNameWeight.StandardUnit);
						PCnt.SetData(beforeRow, 6, "");
						beforeRow++;
					}
					else
					{
						SetMagen(PCnt, beforeRow, 3, beforeRow, 4);
						PCnt.SetData(beforeRow, 3, foodNameWeight.MaterialName);
						PCnt.SetData(beforeRow, 5, foodNameWeight.Weight);
						beforeRow++;
					}
					if (nyuryokuTotal == 0)
					{
						nyuryokuTotal = KondateRecord;
					}
					celCnt++;
				}
				// Column 0 is hidden and the card is cut to 18 columns.
				PCnt.Cols[0].Width = 0;
				PCnt.Cols.Count = 18;
				KondateRecord++;
			}

			cobDsp.Visible = true;
			cobDsp.Enabled = true;
            lblNext.Visible = true;
            lblBack.Visible = true;
			btnBack.Visible = true;
			btnBack.Enabled = true;
			btnNext.Visible = true;
			btnNext.Enabled = true;
			// Setting the index to 0 raises SelectedIndexChanged, which shows flexPreview and
			// hides the other three grids.
			cobDsp.SelectedIndex =  0;
		}

		//食事バランスガイド印刷
		public void PrMake食事バランスガイド印刷(OneDayMenuData oneDayMenuData)
		{
			// Fills the food balance guide for a day menu. Every material of every meal is scaled
			// by 1/NoOfPersons when that is above 1. FoodGuideDataManager turns the list into five
			// category values, and each value is written with a comment and a picture. With no
			// materials, the method returns early and the sheet keeps only the menu name.
			int noOfPersons = oneDayMenuData.NoOfPersons;
			double sRate = 1d;
			if (noOfPersons > 1)
				sRate = 1d / noOfPersons;

			ExcelName = "食事バランスガイド.xlsx";
			SheetName = "食事バランスガイド";

			C1XLBook book = new C1XLBook();
			string strTempBook = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
			string strOutBook = PathService.Temp() + @"work\" + ExcelName;

			book.Load(strTempBook);

			flexPreview.AllowMerging = AllowMergingEnum.Custom;
			flexPreview.LoadExcel(strTempBook, SheetName, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);

			XLSheet sheet = book.Sheets[SheetName];

			foreach (XLPictureShape s in sheet.Shapes)
			{
				flexPreview.GetCellStyle(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview.SetCellImage(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column, s.Image);
			}

			// Extends the grid to 2000 rows before copying template styles, so styles further down
			// are carried as well; the grid is cut to 32 rows at the end.
			flexPreview.Rows.Count = GridMax;

			for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
			{
				for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
				{
					XLCell SourceCell =
						sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			List<OneItemMenuMeterialMaster> oneItemMenuMeterialMaster_list = new List<OneItemMenuMeterialMaster>();

			flexPreview.SetData(3, 4, oneDayMenuData.MenuName);

			foreach (OneMealMenuData oneMealMenuData in oneDayMenuData.OneMealMenuDataList)
			{
				foreach (OneItemMenuData oneItemMenuData in oneMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData)
				{
					foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in oneItemMenuData.OneItemMenuMasterItem.ObjOneItemMenuMeterialMaster)
					{
						// QuantityConsumed is scaled on the material objects themselves before
						// they are collected.
						oneItemMenuMeterialMaster.QuantityConsumed = oneItemMenuMeterialMaster.QuantityConsumed * sRate;
						oneItemMenuMeterialMaster_list.Add(oneItemMenuMeterialMaster);
					}
				}
			}

			if (oneItemMenuMeterialMaster_list.Count == 0)
			{
				return;
			}

			List<double> FoodGuideGraphValues = FoodGuideDataManager.GetValue(oneItemMenuMeterialMaster_list);
			// Rows 14–18 of column 6 hold the five values in the order GetValue returns them, so
			// GetValue must return at least five.
			flexPreview.SetData(14, 6, FoodGuideGraphValues[0]);
			flexPreview.SetData(15, 6, FoodGuideGraphValues[1]);
			flexPreview.SetData(16, 6, FoodGuideGraphValues[2]);
			flexPreview.SetData(17, 6, FoodGuideGraphValues[3]);
			flexPreview.SetData(18, 6, FoodGuideGraphValues[4]);

			// Each category uses its own comment table, 1 to 5. The value is truncated first, so 3.9
			// picks index 3 of the table.
			flexPreview.SetData(14, 7, GetComent(1, (int)FoodGuideGraphValues[0]));
			flexPreview.SetData(15, 7, GetComent(2, (int)FoodGuideGraphValues[1]));
			flexPreview.SetData(16, 7, GetComent(3, (int)FoodGuideGraphValues[2]));
			flexPreview.SetData(17, 7, GetComent(4, (int)FoodGuideGraphValues[3]));
			flexPreview.SetData(18, 7, GetComent(5, (int)FoodGuideGraphValues[4]));

			// Category 1's picture is chosen by ten times its value, the others by the truncated
			// value. Example: 4.35 picks picture 43 for category 1, while 4.35 in category 2 picks
			// picture 4.
			Make食事バランスガイド印刷_SetImage(1, (int)(FoodGuideGraphValues[0]*10));
			Make食事バランスガイド印刷_SetImage(2, (int)FoodGuideGraphValues[1]);
			Make食事バランスガイド印刷_SetImage(3, (int)FoodGuideGraphValues[2]);
			Make食事バランスガイド印刷_SetImage(4, (int)FoodGuideGraphValues[3]);
			Make食事バランスガイド印刷_SetImage(5, (int)FoodGuideGraphValues[4]);

			// Paints rows 0–1 of columns 0–9 white.
			SetColor(flexPreview, System.Drawing.Color.White, 0, 0, 1, 9);

			flexPreview.Rows.Count = 32;
			flexPreview.Cols.Count = 9;
		}

		//食事バランスガイド印刷
		public void PrMake食事バランスガイド印刷(ref OneMealMenuMaster oneMealMenuMaster)
		{
			// Same sheet for a single meal menu. Its materials are loaded from the managers by the
			// meal's MealMenuMasterID and then scaled by 1/NoOfPersons.
			int noOfPersons = oneMealMenuMaster.NoOfPersons;
			double sRate = 1d;
			if (noOfPersons > 1)
				sRate = 1d / noOfPersons;

			ExcelName = "食事バランスガイド.xlsx";
			SheetName = "食事バランスガイド";

			C1XLBook book = new C1XLBook();
			string strTempBook = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
			string strOutBook = PathService.Temp() + @"work\" + ExcelName;

			book.Load(strTempBook);

			flexPreview.AllowMerging = AllowMergingEnum.Custom;
			flexPreview.LoadExcel(strTempBook, SheetName, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);

			XLSheet sheet = book.Sheets[SheetName];

			foreach (XLPictureShape s in sheet.Shapes)
			{
				flexPreview.GetCellStyle(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview.SetCellImage(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column, s.Image);
			}

			flexPreview.Rows.Count = GridMax;

			for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
			{
				for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
				{
					XLCell SourceCell =
						sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			List<OneItemMenuMeterialMaster> oneItemMenuMeterialMaster_list = new List<OneItemMenuMeterialMaster>();

			// The menu name goes at row 3, column 4.
			flexPreview.SetData(3, 4, oneMealMenuMaster.MenuName);

            foreach (OneItemMenuMaster oneItemMenuMaster in OneItemMenuDataManager.GetList(NMService.isGroupId, oneMealMenuMaster.MealMenuMasterID))
            {
                // Each dish's material list is loaded by its OneItemMasterID and stored back on
                // the dish object before its quantities are scaled.
                oneItemMenuMaster.ObjOneItemMenuMeterialMaster = OneItemMenuMeterialMasterManager.GetListDetail(NMService.isGroupId, oneItemMenuMaster.OneItemMasterID);
				
					foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in oneItemMenuMaster.ObjOneItemMenuMeterialMaster)
					{
						oneItemMenuMeterialMaster.QuantityConsumed = oneItemMenuMeterialMaster.QuantityConsumed * sRate;
						oneItemMenuMeterialMaster_list.Add(oneItemMenuMeterialMaster);
					}
				
			}

			if (oneItemMenuMeterialMaster_list.Count == 0)
			{
				return;
			}

			List<double> FoodGuideGraphValues = FoodGuideDataManager.GetValue(oneItemMenuMeterialMaster_list);
			flexPreview.SetData(14, 6, FoodGuideGraphValues[0]);
			flexPreview.SetData(15, 6, FoodGuideGraphValues[1]);
			flexPreview.SetData(16, 6, FoodGuideGraphValues[2]);
			flexPreview.SetData(17, 6, FoodGuideGraphValues[3]);
			flexPreview.SetData(18, 6, FoodGuideGraphValues[4]);

			flexPreview.SetData(14, 7, GetComent(1, (int)FoodGuideGraphValues[0]));
			flexPreview.SetData(15, 7, GetComent(2, (int)FoodGuideGraphValues[1]));
			flexPreview.SetData(16, 7, GetComent(3, (int)FoodGuideGraphValues[2]));
			flexPreview.SetData(17, 7, GetComent(4, (int)FoodGuideGraphValues[3]));
			flexPreview.SetData(18, 7, GetComent(5, (int)FoodGuideGraphValues[4]));

			Make食事バランスガイド印刷_SetImage(1, (int)(FoodGuideGraphValues[0] * 10));
			Make食事バランスガイド印刷_SetImage(2, (int)FoodGuideGraphValues[1]);
			Make食事バランスガイド印刷_SetImage(3, (int)FoodGuideGraphValues[2]);
			Make食事バランスガイド印刷_SetImage(4, (int)FoodGuideGraphValues[3]);
			Make食事バランスガイド印刷_SetImage(5, (int)FoodGuideGraphValues[4]);

			SetColor(flexPreview, System.Drawing.Color.White, 0, 0, 1, 9);

			flexPreview.Rows.Count = 32;
			flexPreview.Cols.Count = 9;
		}

		//食事バランスガイド印刷
		public void PrMake食事バランスガイド印刷(ref OneItemMenuMaster oneItemMenuMaster)
		{
			// Same sheet for one dish, using its own ObjOneItemMenuMeterialMaster list and its own
			// NoOfPersons.
			int noOfPersons = oneItemMenuMaster.NoOfPersons;
			double sRate = 1d;
			if (noOfPersons > 1)
				sRate = 1d / noOfPersons;

			ExcelName = "食事バランスガイド.xlsx";
			SheetName = "食事バランスガイド";

			C1XLBook book = new C1XLBook();
			string strTempBook = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
			string strOutBook = PathService.Temp() + @"work\" + ExcelName;

			book.Load(strTempBook);

			flexPreview.AllowMerging = AllowMergingEnum.Custom;
			flexPreview.LoadExcel(strTempBook, SheetName, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);

			XLSheet sheet = book.Sheets[SheetName];

			foreach (XLPictureShape s in sheet.Shapes)
			{
				flexPreview.GetCellStyle(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview.SetCellImage(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column, s.Image);
			}

			flexPreview.Rows.Count = GridMax;

			for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
			{
				for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
				{
					XLCell SourceCell =
						sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			List<OneItemMenuMeterialMaster> oneItemMenuMeterialMaster_list = new List<OneItemMenuMeterialMaster>();

			// The dish name takes the menu-name cell at row 3, column 4.
			flexPreview.SetData(3, 4, oneItemMenuMaster.Name);

                foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in oneItemMenuMaster.ObjOneItemMenuMeterialMaster)
                {
                    oneItemMenuMeterialMaster.QuantityConsumed = oneItemMenuMeterialMaster.QuantityConsumed * sRate;
                    oneItemMenuMeterialMaster_list.Add(oneItemMenuMeterialMaster);
                }


			if (oneItemMenuMeterialMaster_list.Count == 0)
			{
				return;
			}

			List<double> FoodGuideGraphValues = FoodGuideDataManager.GetValue(oneItemMenuMeterialMaster_list);
			flexPreview.SetData(14, 6, FoodGuideGraphValues[0]);
			flexPreview.SetData(15, 6, FoodGuideGraphValues[1]);
			flexPreview.SetData(16, 6, FoodGuideGraphValues[2]);
			flexPreview.SetData(17, 6, FoodGuideGraphValues[3]);
			flexPreview.SetData(18, 6, FoodGuideGraphValues[4]);

			flexPreview.SetData(14, 7, GetComent(1, (int)FoodGuideGraphValues[0]));
			flexPreview.SetData(15, 7, GetComent(2, (int)FoodGuideGraphValues[1]));
			flexPreview.SetData(16, 7, GetComent(3, (int)FoodGuideGraphValues[2]));
			flexPreview.SetData(17, 7, GetComent(4, (int)FoodGuideGraphValues[3]));
			flexPreview.SetData(18, 7, GetComent(5, (int)FoodGuideGraphValues[4]));

			Make食事バランスガイド印刷_SetImage(1, (int)(FoodGuideGraphValues[0] * 10));
			Make食事バランスガイド印刷_SetImage(2, (int)FoodGuideGraphValues[1]);
			Make食事バランスガイド印刷_SetImage(3, (int)FoodGuideGraphValues[2]);
			Make食事バランスガイド印刷_SetImage(4, (int)FoodGuideGraphValues[3]);
			Make食事バランスガイド印刷_SetImage(5, (int)FoodGuideGraphValues[4]);

			SetColor(flexPreview, System.Drawing.Color.White, 0, 0, 1, 9);

			flexPreview.Rows.Count = 32;
			flexPreview.Cols.Count = 9;
		}

		/// <summary>
		/// Maps a truncated category value to a verdict from that category's table. Each table has
		/// its own length, and an id outside it, a negative id or an unknown type gives an empty
		/// string. Example: type 4 with id 1 returns the middle entry, and with id 3 an empty
		/// string.
		/// </summary>
		private string GetComent(int type, int id)
		{
			string[] retuNo1 = { "少なすぎます。", "少なすぎます。", "少なすぎます。", "少なめです。", "ちょうどいい量です。", "ちょうどいい量です。", "ちょうどいい量です。", "とり過ぎです。" };
			string[] retuNo2 = { "少なすぎます。", "少なすぎます。", "少なすぎます。", "少なめです。", "ちょうどいい量です。", "ちょうどいい量です。", "とり過ぎです。" };
			string[] retuNo3 = { "少なすぎます。", "少なすぎます。", "ちょうどいい量です。", "ちょうどいい量です。", "ちょうどいい量です。", "とり過ぎです。" };
			string[] retuNo4 = { "少なすぎます。", "ちょうどいい量です。", "とり過ぎです。" };
			string[] retuNo5 = { "少なすぎます。", "ちょうどいい量です。", "とり過ぎです。" };
			string strReturn = "";
			switch (type)
			{
				case 1:
					if (id >= 0 && id < retuNo1.Length)
					{
						strReturn = retuNo1[id];
					}
					break;
				case 2:
					if (id >= 0 && id < retuNo2.Length)
					{
						strReturn = retuNo2[id];
					}
					break;
				case 3:
					if (id >= 0 && id < retuNo3.Length)
					{
						strReturn = retuNo3[id];
					}
					break;
				case 4:
					if (id >= 0 && id < retuNo4.Length)
					{
						strReturn = retuNo4[id];
					}
					break;
				case 5:
					if (id >= 0 && id < retuNo5.Length)
					{
						strReturn = retuNo5[id];
					}
					break;
			}
			return strReturn;
		}

		/// <summary>
		/// Picks the flexPreview cell for a category picture: types 1–4 go to rows 8–11 in column
		/// 5, and type 5 to row 11, column 7. Any other type falls back to row 0, column 5.
		/// Image.FromFile keeps the file locked while the image is in use.
		/// </summary>
		private void SetImage(int type, int val)
		{
			int iRow = 0;
			int iCol = 5;
			switch (type)
			{
				case 1:
					iRow = 8;
					break;
				case 2:
					iRow = 9;
					break;
				case 3:
					iRow = 10;
					break;
				case 4:
					iRow = 11;
					break;
				case 5:
					iRow = 11;
					iCol = 7;
					break;
			}
			string fileName = FoodGuideDataManager.GetImagePath(type, val);
			flexPreview.SetCellImage(iRow, iCol, System.Drawing.Image.FromFile(fileName));
		}

		/// <summary>
		/// Sets the picture only when GetImagePath names an existing file, so a value with no
		/// picture leaves the template cell unchanged.
		/// </summary>
		private void Make食事バランスガイド印刷_SetImage(int type, int val)
		{
			if (File.Exists(FoodGuideDataManager.GetImagePath(type, val)))
			{
				SetImage(type, val);
			}
		}


		/// <summary>
		/// Fills a single recipe sheet for the whole day. Dishes from all four meals are numbered
		/// on from 1 across meals, and each dish is written into its own fixed 53-row block. Dish
		/// names are also listed down column 10 from row 3. The grid keeps the rows and columns it
		/// had when the template was loaded.
		/// </summary>
		public void Prレシピ印刷(int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds,OneDayMenuData oneDayMenuData)
		{

			ExcelName = "レシピ印刷.xlsx";

			SheetName = "レシピ";

			//ワークファイルにロード
			C1XLBook book = new C1XLBook();
			string strTempBook = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
			string strOutBook = PathService.Temp() + @"work\" + ExcelName;

			book.Load(strTempBook);
			flexPreview.AllowMerging = AllowMergingEnum.Custom;
			flexPreview.LoadExcel(strTempBook, SheetName, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);

			XLSheet sheet = book.Sheets[SheetName];

			foreach (XLPictureShape s in sheet.Shapes)
			{
				flexPreview.GetCellStyle(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview.SetCellImage(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column, s.Image);
			}

			for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
			{
				for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
				{
					XLCell SourceCell =
						sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			//料理情報をデータセットからフレックスグリッドに転記する。
			int KondateRecord = 0;
			string[] imageFileName = new string[5];
			int nyuryokuTotal = 0;
            string strKondateBreakFast = NMService.isTimeZone[0].TimeName;
            string strKondateLunch = NMService.isTimeZone[1].TimeName;
            string strKondateDinner = NMService.isTimeZone[2].TimeName;
            string strKondateMid = NMService.isTimeZone[3].TimeName;

            int noOfKondateCenters = oneDayMenuData.NoOfPersons;
			double sRate = 1d;
			if (noOfKondateCenters > 1)
				sRate = 1d / noOfKondateCenters;

			int beforeKondate = 0;
			KondateRecord = 1;
			while (KondateRecord <= 4)
			{
				DataTable dtKondate = null;
				switch (KondateRecord)
				{
					case 1:
						dtKondate = dtBreakFast;
						imageFileName[1] = "";
						break;
					case 2:
						dtKondate = dtLunch;
						imageFileName[2] = "";
						break;
					case 3:
						dtKondate = dtDinner;
						imageFileName[3] = "";
						break;
					case 4:
						dtKondate = dtMid;
						imageFileName[4] = "";
						break;
				}

				imageFileName[KondateRecord] = ds.Tables[5].Rows[KondateRecord-1]["ImageName"].ToString();

				int wRow = 3;
				int tsugiLetNo = 0;
				int Lcount = 0;

				string itemMenuName = "";
				string Recipe = "";

				ArrayList list = new ArrayList();
				// The list is built as in pr料理カード, except that the dish counter carries on from
				// the previous meal.
				for (int Row = 0; Row < dtKondate.Rows.Count - 1; Row++)
				{
					DataRow dr = dtKondate.Rows[Row];
					string strItemNo = (string)dr[3];

					if (strItemNo.Trim() != "")
					{
						if (strItemNo.Trim() == "★")
						{
							beforeKondate += 1;
							Lcount = 0;
							itemMenuName = OneItemMenuMasterManager.GetRecipe(NMService.isGroupId, (int)dr[1]);
							Recipe = OneItemMenuMasterManager.GetPretreatment(NMService.isGroupId, (int)dr[1]);
						}

						if (beforeKondate > 0)
						{
							FoodNameWeight foodNameWeight;
							foodNameWeight.ID = beforeKondate;
							foodNameWeight.ItemName = itemMenuName;
							foodNameWeight.Order = Lcount;
							foodNameWeight.StandardUnit = "";
							foodNameWeight.FoodNumber = (string)dr[3];
							foodNameWeight.MaterialName = (string)dr[4];
							foodNameWeight.Pretreatment = Recipe;

							string tmpSendan = (string)dr[5];
							double dNum;

							if (Double.TryParse(tmpSendan, out dNum))
								foodNameWeight.Weight = double.Parse(tmpSendan);
							else
								foodNameWeight.Weight = 0;

							if ((string)dr[9] != "")
							{
								FoodNameWeight foodNameWeight2 = new FoodNameWeight();
								foodNameWeight2.ID = beforeKondate;
								foodNameWeight2.ItemName = "";
								foodNameWeight2.Order = Lcount;
								foodNameWeight2.FoodNumber = "";
								foodNameWeight2.MaterialName = "";
								foodNameWeight2.Weight = 0d;
								foodNameWeight2.GroupName = (string)dr[9];
								foodNameWeight2.Parentheses = "";
								list.Add(foodNameWeight2);
								Lcount++;
								foodNameWeight.Order = Lcount;
							}
							foodNameWeight.GroupName = "";
							if ((string)dr[8] == "┛")
								foodNameWeight.Parentheses = "┗";
							else if ((string)dr[8] == "┓")
								foodNameWeight.Parentheses = "┏";
							else
								foodNameWeight.Parentheses = (string)dr[8];
							list.Add(foodNameWeight);
							Lcount++;

							if (NMService.isSunitDsp == true)
							{
								FoodStandardUnit foodStandardUnit = FoodStandardUnitManager.GetItem(foodNameWeight.FoodNumber, foodNameWeight.Weight);
								if (foodStandardUnit != null)
								{
									FoodNameWeight foodNameWeight3 = new FoodNameWeight();
									foodNameWeight3.ID = beforeKondate;
									foodNameWeight3.ItemName = "";
									foodNameWeight3.Order = Lcount;
									foodNameWeight3.FoodNumber = "";
									foodNameWeight3.MaterialName = "";
									foodNameWeight3.Weight = 0;
									foodNameWeight3.GroupName = "";
									foodNameWeight3.Parentheses = (foodNameWeight.Parentheses == "┏" || foodNameWeight.Parentheses == "┃") ? "┃" : "";
									foodNameWeight3.StandardUnit = foodStandardUnit.PerUnit + " " + foodStandardUnit.DisplayUnit;
									list.Add(foodNameWeight3);
									Lcount++;

								}
							}
							
						}
					}
				}

				// Written once, at row 52, column 3, which falls inside the first dish's block.
				flexPreview.SetData(52, 3, "材料　　（" + oneDayMenuData.NoOfPersons.ToString() + "人分）");
				//セルに入力
				foreach (FoodNameWeight foodNameWeight in list)
				{
					if (foodNameWeight.FoodNumber.Trim() == "★")
					{
						// Dish k of the day, counted on through its meals, gets a 53-row block. Its
						// name is at row 53k − 2, its ItemName on the next row in column 9, and its
						// items at 53k + Order − 1. Example: dish 2 has its name on row 104 and its
						// first food (Order 1) on row 106. Dish names are also listed at row 2 + k,
						// column 10.
						tsugiLetNo = foodNameWeight.ID * 53 - 2;
						flexPreview.SetData(tsugiLetNo, 2, foodNameWeight.MaterialName);
						flexPreview.SetData(2 + foodNameWeight.ID, 10, foodNameWeight.MaterialName);
						flexPreview.SetData(tsugiLetNo + 1, 9, foodNameWeight.ItemName);
					}
					else if (foodNameWeight.GroupName != "")
					{
						tsugiLetNo = foodNameWeight.ID * 53 + foodNameWeight.Order - 1;
						flexPreview.SetData(tsugiLetNo, 2, foodNameWeight.GroupName);
						flexPreview.SetData(tsugiLetNo, 6, "");
					}
					else if (foodNameWeight.Parentheses != "")
					{
						tsugiLetNo = foodNameWeight.ID * 53 + foodNameWeight.Order - 1;
						flexPreview.SetData(tsugiLetNo, 2, foodNameWeight.Parentheses);
						if (foodNameWeight.StandardUnit != "")
						{
							flexPreview.SetData(tsugiLetNo, 5, foodNameWeight.StandardUnit);
							flexPreview.SetData(tsugiLetNo, 6, "");
						}
						else
						{
							flexPreview.SetData(tsugiLetNo, 3, foodNameWeight.MaterialName);
							flexPreview.SetData(tsugiLetNo, 5, foodNameWeight.Weight);
						}
					}
					else if (foodNameWeight.StandardUnit != "")
					{
						tsugiLetNo = foodNameWeight.ID * 53 + foodNameWeight.Order - 1;
						flexPreview.SetData(tsugiLetNo, 5, foodNameWeight.StandardUnit);
						flexPreview.SetData(tsugiLetNo, 6, "");
					}
					else
					{
						tsugiLetNo = foodNameWeight.ID * 53 + foodNameWeight.Order - 1;
						flexPreview.SetData(tsugiLetNo, 3, foodNameWeight.MaterialName);
						flexPreview.SetData(tsugiLetNo, 5, foodNameWeight.Weight);
					}
					if (nyuryokuTotal == 0)
					{
						nyuryokuTotal = KondateRecord;
					}
				}
				KondateRecord++;
			}
		}


		public void Pr献立栄養(int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds,OneDayMenuData oneDayMenuData)
		{

			ExcelName = "献立栄養印刷.xlsx";

			SheetName = "献立栄養";

			//ワークファイルにロード
			C1XLBook book = new C1XLBook();
			string strTempBook = PathService.DataRoot() + @"template90\" + @"template_" + ExcelName;
			string strOutBook = PathService.Temp() + @"work\" + ExcelName;

			book.Load(strTempBook);
			flexPreview.AllowMerging = AllowMergingEnum.Custom;
			flexPreview.LoadExcel(strTempBook, SheetName, FileFlags.SaveMergedRanges | FileFlags.LoadMergedRanges);

			XLSheet sheet = book.Sheets[SheetName];

			foreach (XLPictureShape s in sheet.Shapes)
			{
				flexPreview.GetCellStyle(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column).ImageAlign = ImageAlignEnum.Scale;
				flexPreview.SetCellImage(flexPreview.Rows.Fixed + s.Row,
					flexPreview.Cols.Fixed + s.Column, s.Image);
			}

			for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
			{
				for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
				{
					XLCell SourceCell =
						sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
					if (SourceCell != null)
					{
						flexPreview.SetUserData(Row, Col, SourceCell.Style);
					}
				}
			}

			int wRow = 0;
			int KondateRecord = 0;
			int[] Kensyoku = new int[5];
			// Row anchors: meal k's dish names start at row KensyokuAst[k] + 1 (4, 14, 28, 41),
			// and its nutrient rows start at KensyokuAst[k]. Entry 5 places the day block at row
			// 48.
			int[] KensyokuAst = { 0, 3, 13, 27, 40, 49 };
			// Up to 200 dish names per meal, indexed by meal numbers 0–4.
			string[,] strKensyokuData = new string[5, 200];
			string[,] strEiyouData = new string[5, 9];

			int noOfPersons = oneDayMenuData.NoOfPersons;
			double sRate = 1d;
			if (noOfPersons > 1)
				sRate = 1d / noOfPersons;

			string strKeiNo1 = string.Empty;
			string strKeiNo2 = string.Empty;
			string strKeiNo3 = string.Empty;
			string strKeiNo4 = string.Empty;
			string strKeiNo5 = string.Empty;
			string strKeiNo6 = string.Empty;
			string strKeiNo7 = string.Empty;
			string strKeiNo8 = string.Empty;
			string strKeiNo9 = string.Empty;
			string strKeiNo10 = string.Empty;
			string strKeiNo11 = string.Empty;
			string strKeiNo12 = string.Empty;
			string strKeiNo13 = string.Empty;
			string strKeiNo14 = string.Empty;

			//食事区分ごとの料理名
			for (int iyo = 0; iyo < dtMaster.Rows.Count; iyo++)
			{
				// Column 0 is the meal number and column 3 the dish name. Meal numbers above 4 are
				// ignored, and names under meal 0 are collected but never printed.
				DataRow dr = dtMaster.Rows[iyo];
				if (dr[0] != null)
				{
					int kondateNo = (int)dr[0];
					if (kondateNo <= 4)
					{
						strKensyokuData[kondateNo, Kensyoku[kondateNo]] = (string)dr[3];
						Kensyoku[kondateNo]++;
					}
				}
			}

			//料理名を出力
			for (int ii = 1; ii <= 4; ii++)
			{
				int a = KensyokuAst[ii] + 1;
				for (int i = 0; i < Kensyoku[ii]; i++)
				{
					flexPreview.SetData(a, 1, strKensyokuData[ii, i]);
					a++;
				}
			}

			string[] imageFileName = new string[8];
			string[] unitName = new string[8];

			//料理献立変更栄養素名
			for (int i = 0; i < 8; i++)
			{
				// An empty name and unit mark a slot with no nutrient; the value writes below skip
				// those slots.
				imageFileName[i] = "";
				unitName[i] = "";
			}

			int k = 0;
			// The same recs list later goes to SetEiyouChange, which walks it in the same order,
			// so slot i of imageFileName, unitName and seibun all refer to one nutrient.
			List<PrChange> recs = PrChangeManager.GetList(NMService.isGroupId,"EiyouChange");
			//EiyouChangeのPrKbnがTrueのものを順に格納
			foreach (PrChange rec in recs)
			{
				// Only entries with PrKbn set take a slot, and k counts them.
				if (rec.PrKbn == true)
				{
					imageFileName[k] = rec.EName;
					unitName[k] = rec.UnitName;
					k++;
				}
			}

			double[] seibun;

			FoodIngredientAmino showRessipeEiyouTotal_Amino = new FoodIngredientAmino();
			FoodIngredientFatty showRessipeEiyouTotal_Fatty = new FoodIngredientFatty();
			FoodIngredientTomato showRessipeEiyouTotal_Tomato = new FoodIngredientTomato();
			FoodIngredientCar showRessipeEiyouTotal_Car = new FoodIngredientCar();

			//献立栄養
			KondateRecord = 1;
			while (KondateRecord <= 4)
			{
				// Reads ds.Tables[KondateRecord], so tables 1–4 of the DataSet must hold breakfast
				// through snack. Quantities are divided per person first, and the scrappage factor
				// is applied next.
				List<OneItemMenuMeterialMaster> oneItemMenuMeterialMaster_list = ItemMaterialMasterTime(KondateRecord, ds, sRate);
				double dChange1 = 0d;
				double dChange2 = 0d;
				double dChange3 = 0d;

				foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in oneItemMenuMeterialMaster_list)
				{
					// The factor is found in two steps, as in Pr食品単位: GetScrappageRate fills
					// dChange1 and dChange2, and RetuCalc combines them with the day menu's flags.
					dChange3 = FoodIngredientManager.GetScrappageRate(ref dChange1, ref dChange2, oneItemMenuMeterialMaster.FoodNumber);
					dChange3 = CalcService.RetuCalc(oneDayMenuData.ScrappageFlag, oneDayMenuData.WeightchangeFlag, dChange1, dChange2);
					oneItemMenuMeterialMaster.QuantityConsumed = oneItemMenuMeterialMaster.QuantityConsumed * dChange3;
				}

				FoodIngredientAmino showRessipeEiyouDetailTotal_Amino = new FoodIngredientAmino();
				FoodIngredientFatty showRessipeEiyouDetailTotal_Fatty = new FoodIngredientFatty();
				FoodIngredientTomato showRessipeEiyouDetailTotal_Tomato = new FoodIngredientTomato();
				FoodIngredientCar showRessipeEiyouDetailTotal_Car = new FoodIngredientCar();

				// GetItems fills this meal's four totals by reference; only the Tomato and Fatty
				// totals feed SetEiyouChange.
				FoodIngredientManager.GetItems(oneItemMenuMeterialMaster_list, 1,
					ref showRessipeEiyouDetailTotal_Tomato,
					ref showRessipeEiyouDetailTotal_Fatty,
					ref showRessipeEiyouDetailTotal_Amino,
					ref showRessipeEiyouDetailTotal_Car);

				seibun = SetEiyouChange(recs, showRessipeEiyouDetailTotal_Tomato, showRessipeEiyouDetailTotal_Fatty);

				// Values are stored only for slots that have a nutrient name, in columns 1–8 of
				// the meal's row.
				if (imageFileName[0] != "")
				{
					strEiyouData[KondateRecord, 1] = seibun[0].ToString();
				}
				if (imageFileName[1] != "")
				{
					strEiyouData[KondateRecord, 2] = seibun[1].ToString();
				}
				if (imageFileName[2] != "")
				{
					strEiyouData[KondateRecord, 3] = seibun[2].ToString();
				}
				if (imageFileName[3] != "")
				{
					strEiyouData[KondateRecord, 4] = seibun[3].ToString();
				}
				if (imageFileName[4] != "")
				{
					strEiyouData[KondateRecord, 5] = seibun[4].ToString();
				}
				if (imageFileName[5] != "")
				{
					strEiyouData[KondateRecord, 6] = seibun[5].ToString();
				}
				if (imageFileName[6] != "")
				{
					strEiyouData[KondateRecord, 7] = seibun[6].ToString();
				}
				if (imageFileName[7] != "")
				{
					strEiyouData[KondateRecord, 8] = seibun[7].ToString();
				}

				// Each Sum call receives the day-wide object and this meal's totals; the day rows
				// below are read from the day-wide objects.
				FoodIngredientAminoManager.Sum(showRessipeEiyouTotal_Amino, showRessipeEiyouDetailTotal_Amino);
				FoodIngredientFattyManager.Sum(showRessipeEiyouTotal_Fatty, showRessipeEiyouDetailTotal_Fatty);
				FoodIngredientTomatoManager.Sum(showRessipeEiyouTotal_Tomato, showRessipeEiyouDetailTotal_Tomato);
				FoodIngredientCarManager.Sum(showRessipeEiyouTotal_Car, showRessipeEiyouDetailTotal_Car);

				KondateRecord += 1;
			}

			//食事区分ごとの栄養素
			for (KondateRecord = 1; KondateRecord <= 4; KondateRecord++)
			{
				// Meal k gets eight rows starting at KensyokuAst[k], with the name in column 32,
				// the value in 44 and the unit in 48. Example: lunch uses rows 13–20.
				wRow = KensyokuAst[KondateRecord] + 1;
				for (int i = 1; i <= 8; i++)
				{
					flexPreview.SetData(wRow - 1, 44, strEiyouData[KondateRecord, i]);
					flexPreview.SetData(wRow - 1, 32, imageFileName[i - 1]);
					flexPreview.SetData(wRow - 1, 48, unitName[i - 1]);
					wRow += 1;
				}
			}

			//変更栄養素
			wRow = KensyokuAst[5] - 1;
			// Day block: eight rows from row 48, with names in column 1, units in 16 and day
			// values in 12.
			for (int i = 0; i < 8; i++)
			{
				flexPreview.SetData(wRow + i, 1, imageFileName[i]);
				flexPreview.SetData(wRow + i, 16, unitName[i]);
			}

			seibun = SetEiyouChange(recs, showRessipeEiyouTotal_Tomato, showRessipeEiyouTotal_Fatty);

			if (imageFileName[0] != "")
			{
				flexPreview.SetData(wRow, 12, seibun[0].ToString());
			}
			if (imageFileName[1] != "")
			{
				flexPreview.SetData(wRow + 1, 12, seibun[1].ToString());
			}
			if (imageFileName[2] != "")
			{
				flexPreview.SetData(wRow + 2, 12, seibun[2].ToString());
			}
			if (imageFileName[3] != "")
			{
				flexPreview.SetData(wRow + 3, 12, seibun[3].ToString());
			}
			if (imageFileName[4] != "")
			{
				flexPreview.SetData(wRow + 4, 12, seibun[4].ToString());
			}
			if (imageFileName[5] != "")
			{
				flexPreview.SetData(wRow + 5, 12, seibun[5].ToString());
			}
			if (imageFileName[6] != "")
			{
				flexPreview.SetData(wRow + 6, 12, seibun[6].ToString());
			}
			if (imageFileName[7] != "")
			{
				flexPreview.SetData(wRow + 7, 12, seibun[7].ToString());
			}
			// Fixed day values go in column 29, rounded to 0, 2, 2, 1, 0 and 1 decimals in row
			// order.
			flexPreview.SetData(wRow, 29, MathService.Round(showRessipeEiyouTotal_Tomato.RetinolEquivalance, 0).ToString());
			flexPreview.SetData(wRow + 1, 29, MathService.Round(showRessipeEiyouTotal_Tomato.VitaminB1, 2).ToString());
			flexPreview.SetData(wRow + 2, 29, MathService.Round(showRessipeEiyouTotal_Tomato.VitaminB2, 2).ToString());
			flexPreview.SetData(wRow + 3, 29, MathService.Round(showRessipeEiyouTotal_Tomato.Niacin, 1).ToString());
			flexPreview.SetData(wRow + 4, 29, MathService.Round(showRessipeEiyouTotal_Tomato.VitaminC, 0).ToString());
			flexPreview.SetData(wRow + 5, 29, MathService.Round(showRessipeEiyouTotal_Tomato.VitaminD, 1).ToString());


			//エネルギー産生栄養素バランス

			FoodIngredientTomatoManager.GetVariousRate(showRessipeEiyouTotal_Tomato, showRessipeEiyouTotal_Fatty,
				ref strKeiNo1, ref strKeiNo2, ref strKeiNo3, ref strKeiNo4, ref strKeiNo5, ref strKeiNo6, ref strKeiNo7,
				ref strKeiNo8, ref strKeiNo9, ref strKeiNo10, ref strKeiNo11, ref strKeiNo12, ref strKeiNo13, ref strKeiNo14
			);

			// Of the fourteen strings GetVariousRate fills, eight go into column 47 on rows 48–55:
			// numbers 1, 2, 4, 5, 6, 8, 9 and 10, in that order.
			flexPreview.SetData(wRow, 47, strKeiNo1);
			flexPreview.SetData(wRow + 1, 47, strKeiNo2);
			flexPreview.SetData(wRow + 2, 47, strKeiNo4);
			flexPreview.SetData(wRow + 3, 47, strKeiNo5);
			flexPreview.SetData(wRow + 4, 47, strKeiNo6);
			flexPreview.SetData(wRow + 5, 47, strKeiNo8);

			flexPreview.SetData(wRow + 6, 47, strKeiNo9);
			flexPreview.SetData(wRow + 7, 47, strKeiNo10);
			// Column 0 is hidden and the sheet is cut to rows 0–57, ending with the day block.
			flexPreview.Cols[0].Width = 0;
			flexPreview.Rows.Count = 58;
		}

		/// <summary>
		/// Returns the enabled nutrients in pList order, each rounded with the matching
		/// fintIngredientTomato field as MathService.Round's second argument. A PrNo outside 1–54
		/// still takes its slot, which stays 0 like the unused ones. Saturated fatty acids (9)
		/// are read from foodFat.
		/// </summary>
		private double[] SetEiyouChange(List<PrChange> pList, FoodIngredientTomato IngredientTomato, FoodIngredientFatty foodFat)
		{
			double[] dReturn = new double[8];
			fintIngredientTomato strFoodIngredientTomato = new fintIngredientTomato();
			int i = 0;
			foreach (PrChange prItem in pList)
			{
				if (prItem.PrKbn)
				{
					switch (prItem.PrNo)
					{
						case 1:
							dReturn[i++] = MathService.Round(IngredientTomato.Calorie, strFoodIngredientTomato.Calorie);
							break;
						case 2:
							dReturn[i++] = MathService.Round(IngredientTomato.CaloriekJ, strFoodIngredientTomato.CaloriekJ);
							break;
						case 3:
							dReturn[i++] = MathService.Round(IngredientTomato.Moisture, strFoodIngredientTomato.Moisture);
							break;
						case 4:
							dReturn[i++] = MathService.Round(IngredientTomato.AminoAcidProtein, strFoodIngredientTomato.AminoAcidProtein);
							break;
						case 5:
							dReturn[i++] = MathService.Round(IngredientTomato.Protein, strFoodIngredientTomato.Protein);
							break;
						case 6:
							dReturn[i++] = MathService.Round(IngredientTomato.Triacylglycerol, strFoodIngredientTomato.Triacylglycerol);
							break;
						case 7:
							dReturn[i++] = MathService.Round(IngredientTomato.Cholestrol, strFoodIngredientTomato.Cholestrol);
							break;
						case 8:
							dReturn[i++] = MathService.Round(IngredientTomato.Fat, strFoodIngredientTomato.Fat);
							break;
						case 9:
							dReturn[i++] = MathService.Round(foodFat.FattyAcidSaturation, strFoodIngredientTomato.FattyAcidSaturation);
							break;
						case 10:
							dReturn[i++] = MathService.Round(IngredientTomato.Choavlm, strFoodIngredientTomato.Choavlm);
							break;
						case 11:
							dReturn[i++] = MathService.Round(IngredientTomato.Situryoutansui, strFoodIngredientTomato.Situryoutansui);
							break;
						case 12:
							dReturn[i++] = MathService.Round(IngredientTomato.Sasihikitansui, strFoodIngredientTomato.Sasihikitansui);
							break;
						case 13:
							dReturn[i++] = MathService.Round(IngredientTomato.Toualc, strFoodIngredientTomato.Toualc);
							break;
						case 14:
							dReturn[i++] = MathService.Round(IngredientTomato.Calcium, strFoodIngredientTomato.Calcium);
							break;
						case 15:
							dReturn[i++] = MathService.Round(IngredientTomato.Oa, strFoodIngredientTomato.Oa);
							break;
						case 16:
							dReturn[i++] = MathService.Round(IngredientTomato.Sugariness, strFoodIngredientTomato.Sugariness);
							break;
						case 17:
							dReturn[i++] = MathService.Round(IngredientTomato.Ash, strFoodIngredientTomato.Ash);
							break;
						case 18:
							dReturn[i++] = MathService.Round(IngredientTomato.Sodium, strFoodIngredientTomato.Sodium);
							break;
						case 19:
							dReturn[i++] = MathService.Round(IngredientTomato.Carbohydrate, strFoodIngredientTomato.Carbohydrate);
							break;
						case 20:
							dReturn[i++] = MathService.Round(IngredientTomato.Potassium, strFoodIngredientTomato.Potassium);
							break;
						case 21:
							dReturn[i++] = MathService.Round(IngredientTomato.Magnesium, strFoodIngredientTomato.Magnesium);
							break;
						case 22:
							dReturn[i++] = MathService.Round(IngredientTomato.Phosphorus, strFoodIngredientTomato.Phosphorus);
							break;
						case 23:
							dReturn[i++] = MathService.Round(IngredientTomato.Iron, strFoodIngredientTomato.Iron);
							break;
						case 24:
							dReturn[i++] = MathService.Round(IngredientTomato.Zinc, strFoodIngredientTomato.Zinc);
							break;
						case 25:
							dReturn[i++] = MathService.Round(IngredientTomato.Copper, strFoodIngredientTomato.Copper);
							break;
						case 26:
							dReturn[i++] = MathService.Round(IngredientTomato.Manganese, strFoodIngredientTomato.Manganese);
							break;
						case 27:
							dReturn[i++] = MathService.Round(IngredientTomato.Iodine, strFoodIngredientTomato.Iodine);
							break;
						case 28:
							dReturn[i++] = MathService.Round(IngredientTomato.Selenium, strFoodIngredientTomato.Selenium);
							break;
						case 29:
							dReturn[i++] = MathService.Round(IngredientTomato.Chromium, strFoodIngredientTomato.Chromium);
							break;
						case 30:
							dReturn[i++] = MathService.Round(IngredientTomato.Moriputen, strFoodIngredientTomato.Moriputen);
							break;
						case 31:
							dReturn[i++] = MathService.Round(IngredientTomato.Retinol, strFoodIngredientTomato.Retinol);
							break;
						case 32:
							dReturn[i++] = MathService.Round(IngredientTomato.CarotinAlpha, strFoodIngredientTomato.CarotinAlpha);
							break;
						case 33:
							dReturn[i++] = MathService.Round(IngredientTomato.CarotinBeta, strFoodIngredientTomato.CarotinBeta);
							break;
						case 34:
							dReturn[i++] = MathService.Round(IngredientTomato.Criptokisantin, strFoodIngredientTomato.Criptokisantin);
							break;
						case 35:
							dReturn[i++] = MathService.Round(IngredientTomato.BetaCarotinEquivalence, strFoodIngredientTomato.BetaCarotinEquivalence);
							break;
						case 36:
							dReturn[i++] = MathService.Round(IngredientTomato.RetinolEquivalance, strFoodIngredientTomato.RetinolEquivalance);
							break;
						case 37:
							dReturn[i++] = MathService.Round(IngredientTomato.VitaminD, strFoodIngredientTomato.VitaminD);
							break;
						case 38:
							dReturn[i++] = MathService.Round(IngredientTomato.TocopherolAlpha, strFoodIngredientTomato.TocopherolAlpha);
							break;
						case 39:
							dReturn[i++] = MathService.Round(IngredientTomato.TocopherolBeta, strFoodIngredientTomato.TocopherolBeta);
							break;
						case 40:
							dReturn[i++] = MathService.Round(IngredientTomato.TocopherolGamma, strFoodIngredientTomato.TocopherolGamma);
							break;
						case 41:
							dReturn[i++] = MathService.Round(IngredientTomato.TocopherolDelta, strFoodIngredientTomato.TocopherolDelta);
							break;
						case 42:
							dReturn[i++] = MathService.Round(IngredientTomato.VitaminK, strFoodIngredientTomato.VitaminK);
							break;
						case 43:
							dReturn[i++] = MathService.Round(IngredientTomato.VitaminB1, strFoodIngredientTomato.VitaminB1);
							break;
						case 44:
							dReturn[i++] = MathService.Round(IngredientTomato.VitaminB2, strFoodIngredientTomato.VitaminB2);
							break;
						case 45:
							dReturn[i++] = MathService.Round(IngredientTomato.Niacin, strFoodIngredientTomato.Niacin);
							break;
						case 46:
							dReturn[i++] = MathService.Round(IngredientTomato.NiacinEquivalent, strFoodIngredientTomato.NiacinEquivalent);
							break;
						case 47:
							dReturn[i++] = MathService.Round(IngredientTomato.VitaminB6, strFoodIngredientTomato.VitaminB6);
							break;
						case 48:
							dReturn[i++] = MathService.Round(IngredientTomato.VitaminB12, strFoodIngredientTomato.VitaminB12);
							break;
						case 49:
							dReturn[i++] = MathService.Round(IngredientTomato.FolicAcid, strFoodIngredientTomato.FolicAcid);
							break;
						case 50:
							dReturn[i++] = MathService.Round(IngredientTomato.PantothenicAcid, strFoodIngredientTomato.PantothenicAcid);
							break;
						case 51:
							dReturn[i++] = MathService.Round(IngredientTomato.Piochin, strFoodIngredientTomato.Piochin);
							break;
						case 52:
							dReturn[i++] = MathService.Round(IngredientTomato.VitaminC, strFoodIngredientTomato.VitaminC);
							break;


						case 53:
							dReturn[i++] = MathService.Round(IngredientTomato.Alc, strFoodIngredientTomato.Alc);
							break;
						case 54:
							dReturn[i++] = MathService.Round(IngredientTomato.SaltSuitableQuantity, strFoodIngredientTomato.SaltSuitableQuantity);
							break;
						default:
							i++;
							break;
					}
				}
			}
			return dReturn;
		}

		/// <summary>
		/// Collects the materials of one meal table from the DataSet, starting at row 1 and
		/// skipping blank FoodNumbers and the dish-name marker value. Quantities are taken
		/// unscaled. Convert.ToString turns DBNull into an empty string, so rows with no number are
		/// skipped too.
		/// </summary>
		private List<OneItemMenuMeterialMaster> ItemMaterialMasterTime(int timeID, DataSet ds)
		{
			List<OneItemMenuMeterialMaster> oneItemMenuMeterialMaster_list = new List<OneItemMenuMeterialMaster>();
			DataTable dataTable = null;
			{
				dataTable = ds.Tables[timeID];
			}
			for (int i = 1; i < dataTable.Rows.Count; i++)
			{
				if (System.Convert.ToString(dataTable.Rows[i]["FoodNumber"]) != "" && System.Convert.ToString(dataTable.Rows[i]["FoodNumber"]) != NutritionControls.UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
				{
					OneItemMenuMeterialMaster oneItemMenuMeterialMaster = new OneItemMenuMeterialMaster();
					oneItemMenuMeterialMaster.FoodNumber = System.Convert.ToString(dataTable.Rows[i]["FoodNumber"]);
					double weight = 0;
					weight = System.Convert.ToDouble(dataTable.Rows[i]["QuantityConsumed"]);
					oneItemMenuMeterialMaster.QuantityConsumed = weight;
					oneItemMenuMeterialMaster_list.Add(oneItemMenuMeterialMaster);
				}
			}
			return oneItemMenuMeterialMaster_list;
		}

		/// <summary>
		/// Joins rounded, scaled values for the given PrNo list with newlines. Each number adds a
		/// newline once text exists, even if it matches no case, so [1, 99, 14] gives the first
		/// value, an empty line, then the value for 14.
		/// </summary>
		private string SetPrChange(List<int> PrNo, KondateEiyouData kondateEiyouData_Day, double sRate)
		{
			string strReturn = "";
			foreach (int tRow in PrNo)
			{
				if (strReturn != "")
					strReturn += "\n";
				switch (tRow)
				{
					case 1:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Calorie * sRate, 0);
						break;
					case 2:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_CalorieKJ * sRate, 0);
						break;
					case 3:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Moisture * sRate, 0);
						break;
					case 4:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_AminoAcidProtein * sRate, 0);
						break;
					case 5:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Protein * sRate, 0);
						break;
					case 6:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Triacylglycerol * sRate, 0);
						break;
					case 7:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Cholestrol * sRate, 0);
						break;
					case 8:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Fat * sRate, 0);
						break;
					case 9:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_FattyAcidSaturation * sRate, 0);
						break;
					case 10:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Choavlm * sRate, 0);
						break;
					case 11:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Situryoutansui * sRate, 0);
						break;
					case 12:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Sasihikitansui * sRate, 0);
						break;
					case 13:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Toualc * sRate, 0);
						break;
					case 14:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Calcium * sRate, 0);
						break;
					case 15:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Oa * sRate, 0);
						break;
					case 16:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Sugariness * sRate, 0);
						break;
					case 17:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Ash * sRate, 0);
						break;
					case 18:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Sodium * sRate, 0);
						break;
					case 19:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_CarboHydrate * sRate, 0);
						break;
					case 20:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Potassium * sRate, 0);
						break;
					case 21:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Magnesium * sRate, 0);
						break;
					case 22:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Phosphorus * sRate, 0);
						break;
					case 23:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Iron * sRate, 0);
						break;
					case 24:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Zinc * sRate, 0);
						break;
					case 25:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Copper * sRate, 0);
						break;
					case 26:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Manganese * sRate, 0);
						break;
					case 27:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Iodine * sRate, 0);
						break;
					case 28:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Selenium * sRate, 0);
						break;
					case 29:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Chromium * sRate, 0);
						break;
					case 30:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Moriputen * sRate, 0);
						break;
					case 31:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Retinol * sRate, 0);
						break;
					case 32:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_CarotinAlpha * sRate, 0);
						break;
					case 33:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_CarotinBeta * sRate, 0);
						break;
					case 34:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Criptokisantin * sRate, 0);
						break;
					case 35:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_BetaCarotinEquivalence * sRate, 0);
						break;
					case 36:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_RetinolEquivalance * sRate, 0);
						break;
					case 37:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminD * sRate, 0);
						break;
					case 38:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_TocopherolAlpha * sRate, 0);
						break;
					case 39:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_TocopherolBeta * sRate, 0);
						break;
					case 40:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_TocopherolGamma * sRate, 0);
						break;
					case 41:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_TocopherolDelta * sRate, 0);
						break;
					case 42:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminK * sRate, 0);
						break;
					case 43:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminB1 * sRate, 0);
						break;
					case 44:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminB2 * sRate, 0);
						break;
					case 45:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Niacin * sRate, 0);
						break;
					case 46:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_NiacinEquivalent * sRate, 0);
						break;
					case 47:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminB6 * sRate, 0);
						break;
					case 48:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminB12 * sRate, 0);
						break;
					case 49:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_FolicAcid * sRate, 0);
						break;
					case 50:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_PantothenicAcid * sRate, 0);
						break;
					case 51:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Piochin * sRate, 0);
						break;
					case 52:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminC * sRate, 0);
						break;


					case 53:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Alc * sRate, 0);
						break;
					case 54:
						strReturn += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_SaltSuitableQuantity * sRate, 0);
						break;
				}
			}
			return strReturn;
		}

		/// <summary>
		/// Loads the file into the given cell; Image.FromFile throws if the file does not exist.
		/// </summary>
		private void SetImage(C1.Win.C1FlexGrid.C1FlexGrid Grid, int row, int col, string FileName)
		{
			Grid.SetCellImage(row, col, System.Drawing.Image.FromFile(FileName));
		}

		/// <summary>
		/// Copies the rectangle rows row–row2, columns col–col2 so that it starts at (rowto,
		/// colto). The style comes from the template sheet's cell, but the value comes from the
		/// grid's own cell at the source position, so the source must lie inside the grid's current
		/// rows and columns. Source cells with no template cell are skipped, but the target still
		/// advances. Example: row 510, columns 1–15 copied to (8, 1) styles grid row 8 like
		/// template row 510.
		/// </summary>
		private void CelCopy(C1.Win.C1FlexGrid.C1FlexGrid Grid, XLSheet sheet,
			int row, int col, int row2, int col2, int rowto, int colto)
		{
			int rowsav = rowto;
			int colsav = colto;

			for (int j = row; j <= row2; j++)
			{
				// Each source row restarts at the first target column.
				colto = colsav;
				for (int i = col; i <= col2; i++)
				{
					XLCell SourceCell =
						sheet.GetCell(j - Grid.Rows.Fixed, i - Grid.Cols.Fixed);
					if (SourceCell != null)
					{
						Grid.SetUserData(rowto, colto, SourceCell.Style);
						Grid.SetData(rowto, colto, Grid.GetData(j, i));
					}
					colto += 1;
				}
				rowto += 1;
			}
		}

		/// <summary>
		/// Assigns a style named BlueCell, with the given back colour, to the range.
		/// </summary>
		private void SetColor(C1.Win.C1FlexGrid.C1FlexGrid Grid, System.Drawing.Color pColor, int row, int col, int row2, int col2)
		{
			C1.Win.C1FlexGrid.CellStyle cs = Grid.Styles.Add("BlueCell");
			cs.BackColor = pColor;
			C1.Win.C1FlexGrid.CellRange CelRag;
			CelRag = Grid.GetCellRange(row, col, row2, col2);
			CelRag.Style = cs;
		}

		/// <summary>
		/// Gives the range a style named TextAlign with the given alignment and back colour. Every
		/// caller passes a single cell, usually the top-left cell of a range just merged.
		/// </summary>
		private void SetCelAlign(C1.Win.C1FlexGrid.C1FlexGrid Grid, C1.Win.C1FlexGrid.TextAlignEnum Ali, System.Drawing.Color pColor, int row, int col, int row2, int col2)
		{
			C1.Win.C1FlexGrid.CellStyle cs = Grid.Styles.Add("TextAlign");
			cs.TextAlign = Ali;
			cs.BackColor = pColor;
			C1.Win.C1FlexGrid.CellRange CelRag;
			CelRag = Grid.GetCellRange(row, col, row2, col2);
			CelRag.Style = cs;
		}

		/// <summary>
		/// Merges the range (row, col)–(row2, col2). The range currently merged at the top-left
		/// cell, or that cell alone, supplies the style, value and UserData, so the new block keeps
		/// the top-left cell's look, text and border style. The merge shows only because the report
		/// methods set AllowMerging to Custom.
		/// </summary>
		private void SetMagen(C1.Win.C1FlexGrid.C1FlexGrid Grid, int row, int col, int row2, int col2)
		{
			C1.Win.C1FlexGrid.CellRange original;
			C1.Win.C1FlexGrid.CellRange crNoGood = Grid.GetMergedRange(row, col);
			original = Grid.GetCellRange(row, col, row2, col2);
			// たてよこセルを結合する範囲指定
			original.Style = crNoGood.StyleNew;
			original.Data = crNoGood.Data;
			original.UserData = crNoGood.UserData;
			Grid.MergedRanges.Add(original);

		}

		/// <summary>
		/// Scaled variant used by Pr献立栄養: same row filter, with each quantity multiplied by wRate.
		/// Example: 80 with a wRate of 0.25 gives 20.
		/// </summary>
		private List<OneItemMenuMeterialMaster> ItemMaterialMasterTime(int timeID, DataSet ds, double wRate)
		{
			List<OneItemMenuMeterialMaster> oneItemMenuMeterialMaster_list = new List<OneItemMenuMeterialMaster>();
			DataTable dataTable = null;
			{
				dataTable = ds.Tables[timeID];
			}
			for (int i = 1; i < dataTable.Rows.Count; i++)
			{
				if (System.Convert.ToString(dataTable.Rows[i]["FoodNumber"]) != "" && System.Convert.ToString(dataTable.Rows[i]["FoodNumber"]) != NutritionControls.UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
				{
					OneItemMenuMeterialMaster oneItemMenuMeterialMaster = new OneItemMenuMeterialMaster();
					oneItemMenuMeterialMaster.FoodNumber = System.Convert.ToString(dataTable.Rows[i]["FoodNumber"]);
					double weight = 0;
					weight = System.Convert.ToDouble(dataTable.Rows[i]["QuantityConsumed"]);
					oneItemMenuMeterialMaster.QuantityConsumed = weight * wRate;
					oneItemMenuMeterialMaster_list.Add(oneItemMenuMeterialMaster);
				}
			}
			return oneItemMenuMeterialMaster_list;
		}

		/// <summary>
		/// Draws the cell normally, then adds a one-pixel black line on each side whose stored
		/// XLStyle border is not None, whatever the template's line style or colour, and marks the
		/// event handled. Every UserData this class writes is an XLStyle, so the cast holds; cells
		/// without one get no lines.
		/// </summary>
		private static void flex_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			C1.Win.C1FlexGrid.C1FlexGrid flex = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
			if (e.Graphics == null) return;
			e.DrawCell();
			XLStyle style = (XLStyle)flex.GetUserData(e.Row, e.Col);
			if (style != null)
			{

				if (style.BorderLeft != C1.C1Excel.XLLineStyleEnum.None)
				{
					e.Graphics.DrawLine(System.Drawing.Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Left, e.Bounds.Bottom);
				}
				if (style.BorderRight != C1.C1Excel.XLLineStyleEnum.None)
				{
					e.Graphics.DrawLine(System.Drawing.Pens.Black, e.Bounds.Right, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
				}
				if (style.BorderTop != C1.C1Excel.XLLineStyleEnum.None)
				{
					e.Graphics.DrawLine(System.Drawing.Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
				}
				if (style.BorderBottom != C1.C1Excel.XLLineStyleEnum.None)
				{
					e.Graphics.DrawLine(System.Drawing.Pens.Black, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
				}
			}
			e.Handled = true;
		}
		/// <summary>
		/// One printed line of a cooking card or recipe. Its kind is decided in this order:
		/// FoodNumber ★ makes a dish header, a GroupName a group heading, a Parentheses mark a
		/// bracketed line, a StandardUnit a unit line; anything else is a food with name and
		/// weight. ID is the dish number and Order the line's position within its dish.
		/// </summary>
		private struct FoodNameWeight
		{ 
			public int ID;
			public int Order;
			public string FoodNumber;
			public string ItemName;
			public string MaterialName;
			public double Weight;
			public string GroupName;
			public string Parentheses;
			public string StandardUnit;
            public string Pretreatment;

		}

		

		#region プレビュー表示
		/// <summary>  
		/// C1FlexGrid.PrintPreviewで表示するプレビューのUIを初期化します  
		/// </summary>  
		/// <remarks></remarks>  
		private static void InitializePreview(C1.Win.C1FlexGrid.C1FlexGrid flex)
		{
			// 印刷プレビューを画面いっぱいに表示するのに必要な処理  
			Rectangle rect = Screen.PrimaryScreen.WorkingArea;
			// Sizes the preview dialog to the primary screen's working area minus 16 pixels on
			// each side. On a 1920×1040 area it opens at (16, 16) with size 1888×1008.
			PrintDoc = flex.PrintParameters.PrintDocument;
			PrintDlg = flex.PrintParameters.PrintPreviewDialog;
			PrintDlg.StartPosition = FormStartPosition.Manual;
			PrintDlg.SetBounds((rect.Left + 16), (rect.Top + 16), (rect.Width - 32), (rect.Height - 32));
			// プレビューのツールバーのスタイルを変更するのに必要な処理  
			ToolStrip ts = (ToolStrip)PrintDlg.Controls["toolStrip1"];
			// The toolbar is found by the name toolStrip1, and its items are hidden by position,
			// so DefaultToolStripEnum must match the dialog's item order.
			ts.RenderMode = ToolStripRenderMode.Professional;
			ts.Height = 50;
			ts.ImageScalingSize = new Size(24, 24);
			ts.Padding = new Padding(8, 0, 8, 0);
			// ツールバーのボタンを非表示にする  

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

			System.Windows.Forms.ToolStripItem i = ts.Items[DefaultToolStripEnum.PageNo];
			System.Windows.Forms.ToolStripControlHost h = (ToolStripControlHost)ts.Items[DefaultToolStripEnum.PageNo];
		}

		/// <summary> 
		/// ツールボタンと照合するための列挙体です 
		/// </summary> 
		private class DefaultToolStripEnum
		{
			/// <summary>
			/// Positions in the preview toolbar's Items collection, counted from 0.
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
		}

		#endregion

		/// <summary>
		/// Opens a save dialog in the user's documents folder, with the file name defaulting to
		/// SheetName, or to the selected meal's name when cobDsp is shown. If the Excel option is
		/// off, message I3032 is shown and the dialog still opens. The grid saved is
		/// flexPreviewExcel when ExcelOut is set, otherwise the grid matching cobDsp, each saved
		/// under SheetName.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (OptionService.blOption[System.Convert.ToInt32(OptionType.Excel)] != true)
			{
				DisplayMessage.ShowDialogMessage(0, "I3032", NutritionService.Enums.MessageType.Information);
			}
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Title = "保存先のファイルを選択してください";

			if (cobDsp.Visible == false)
			{
				sfd.FileName = SheetName + ".xlsx";
			}
			else
			{
				sfd.FileName = m_SheetList[cobDsp.SelectedIndex] + ".xlsx";
			}

			sfd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			sfd.Filter = "EXCELファイル(*.xlsx)|*.xlsx|すべてのファイル(*.*)|*.*";
			sfd.FilterIndex = 1;
			sfd.RestoreDirectory = true;
			sfd.OverwritePrompt = true;
			sfd.CheckPathExists = true;
			sfd.ShowHelp = false;
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				if (!m_excelOut)
				{
					if (cobDsp.Visible == false)
					{
						flexPreview.ExSaveExcel(sfd.FileName, SheetName);
					}
					else
					{
						switch (cobDsp.SelectedIndex)
						{
							case 0:
								flexPreview.ExSaveExcel(sfd.FileName, SheetName);
								break;
							case 1:
								flexPreview20.ExSaveExcel(sfd.FileName, SheetName);
								break;
							case 2:
								flexPreview3.ExSaveExcel(sfd.FileName, SheetName);
								break;
							case 3:
								flexPreview4.ExSaveExcel(sfd.FileName, SheetName);
								break;
						}
					}
				}
				else
				{
					flexPreviewExcel.ExSaveExcel(sfd.FileName, SheetName);
				}
			}
		}
		

		/// <summary>
		/// Draws the cell, then a blue line down the left edge of each cell in column 52.
		/// </summary>
		private void flexPreview_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			e.DrawCell();

			Pen p;
			p = new Pen(System.Drawing.Color.Blue, 1F);

			if (e.Col == 52)
			{
				e.Graphics.DrawLine(p, e.Bounds.Left, e.Bounds.Top, e.Bounds.Left, e.Bounds.Bottom);
			}
		}
		
		/// <summary>
		/// Prints flexPreview with the stored size, orientation, sheet name and header. When the
		/// Excel option is off, message I3032 is shown first and printing still follows. The other
		/// cooking-card grids are not printed here.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			if (OptionService.blOption[System.Convert.ToInt32(OptionType.Excel)] != true)
			{
				DisplayMessage.ShowDialogMessage(0, "I3032", NutritionService.Enums.MessageType.Information);
			}
			flexPreview.ExPrint(m_PrSize, m_PrYoko, m_SheetName, m_PrHeader);
		}
		
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

		/// <summary>
		/// Previews flexPreview under SheetName when cobDsp is hidden; otherwise previews the grid
		/// for the selected meal under that meal's name from m_SheetList.
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			if (OptionService.blOption[System.Convert.ToInt32(OptionType.Excel)] != true)
			{
				DisplayMessage.ShowDialogMessage(0, "I3032", NutritionService.Enums.MessageType.Information);
			}

			if (cobDsp.Visible == false)
			{
				flexPreview.ExPreview(m_PrSize, m_PrYoko, m_SheetName, m_PrHeader);
			}
			else
			{
				switch (cobDsp.SelectedIndex)
				{
					case 0:
						flexPreview.ExPreview(m_PrSize, m_PrYoko, m_SheetList[0], m_PrHeader);
						break;
					case 1:
						flexPreview20.ExPreview(m_PrSize, m_PrYoko, m_SheetList[1], m_PrHeader);
						break;
					case 2:
						flexPreview3.ExPreview(m_PrSize, m_PrYoko, m_SheetList[2], m_PrHeader);
						break;
					case 3:
						flexPreview4.ExPreview(m_PrSize, m_PrYoko, m_SheetList[3], m_PrHeader);
						break;
				}
			}

		}

		private void flexPreview_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Moves to the next meal's grid; at the last entry nothing changes, so with four meals and
		/// index 3 selected it returns at once. Setting SelectedIndex then raises
		/// cobDsp_SelectedIndexChanged, which repeats the same visibility switch.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			int iVal = cobDsp.SelectedIndex;
			if (iVal >= cobDsp.Items.Count - 1)
			{
				return;
			}
			else
			{
				iVal++;
				flexPreview.Visible = false;
				flexPreview20.Visible = false;
				flexPreview3.Visible = false;
				flexPreview4.Visible = false;

				switch (iVal)
				{
					case 0:
						flexPreview.Visible = true;
						m_Preview = 0;
						break;
					case 1:
						flexPreview20.Visible = true;
						flexPreview20.Enabled = true;
						flexPreview20.Refresh();
						m_Preview = 1;
						break;
					case 2:
						flexPreview3.Visible = true;
						m_Preview = 2;
						break;
					case 3:
						flexPreview4.Visible = true;
						m_Preview = 3;
						break;
				}
				cobDsp.SelectedIndex = iVal;
			}



		}

		/// <summary>
		/// Shows only the grid for the selected meal; an index outside 0–3 leaves all four hidden.
		/// </summary>
		private void cobDsp_SelectedIndexChanged(object sender, EventArgs e)
		{
			int iVal = cobDsp.SelectedIndex;
			flexPreview.Visible = false;
			flexPreview20.Visible = false;
			flexPreview3.Visible = false;
			flexPreview4.Visible = false;

			switch (iVal)
			{
				case 0:
					flexPreview.Visible = true;
					m_Preview = 0;
					break;
				case 1:
					flexPreview20.Visible = true;
					m_Preview = 1;
					break;
				case 2:
					flexPreview3.Visible = true;
					m_Preview = 2;
					break;
				case 3:
					flexPreview4.Visible = true;
					m_Preview = 3;
					break;
			}
		}

		/// <summary>
		/// Moves to the previous meal's grid; at index 0 nothing changes.
		/// </summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
			int iVal = cobDsp.SelectedIndex;
			if (iVal == 0)
			{
				return;
			}
			else
			{
				iVal--;
				flexPreview.Visible = false;
				flexPreview20.Visible = false;
				flexPreview3.Visible = false;
				flexPreview4.Visible = false;

				switch (iVal)
				{
					case 0:
						flexPreview.Visible = true;
						m_Preview = 0;
						break;
					case 1:
						flexPreview20.Visible = true;
						m_Preview = 1;
						break;
					case 2:
						flexPreview3.Visible = true;
						m_Preview = 2;
						break;
					case 3:
						flexPreview4.Visible = true;
						m_Preview = 3;
						break;
				}
				cobDsp.SelectedIndex = iVal;
			}
		}

	}
}
