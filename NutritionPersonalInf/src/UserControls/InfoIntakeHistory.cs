/*
 * A WinForms user control that lists one person's one-day menus over a date range in a grid.
 * Setting IsLoad to true sets the start date to one month before today and fills the grid. After
 * that, a new person ID refills the grid only while IsLoad is true, but either date picker's
 * change handler refills it every time. FillOneDayMenuGrid gets menu IDs from
 * InfoIntakeDataManager.GetIntakeMenuID for the group, person and date strings, and loads their
 * details with OneDayMenuDataManager.GetListDetail. It then builds a DataTable with one row per
 * adjacent run of the same menu ID, pads it to 31 rows and binds it to grdDayMenu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using NutritionService;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionPersonalInf.BLogic;

namespace NutritionPersonalInf.UserControls
{
    public class InfoIntakeHistory : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The least number of rows the grid shows; FillOneDayMenuGrid adds blank rows to reach it.
		/// </summary>
		const int GRows = 31;

		private C1.Win.C1FlexGrid.C1FlexGrid grdDayMenu;
		private GrapeCity.Win.Input.Interop.Date dayDateTo;
		private GrapeCity.Win.Input.Interop.Date dayDateFrom;
		private System.Windows.Forms.Label label11;

		/// <summary>
		/// This flag gates the refill in the int個人情報データID setter only; the date handlers do not
		/// check it.
		/// </summary>
		private bool isLoad = false;

		/// <summary>
		/// 個人情報データID
		/// </summary>
		private int personalID = -1;

		/// <summary>
		/// Read once from NMService.isGroupId when the control is built, and passed to both data
		/// manager calls.
		/// </summary>
		private string GroupCode = NMService.isGroupId;

		private System.ComponentModel.IContainer components = null;

        // --------------------------------------------------------------------------
		public InfoIntakeHistory()
		{
			// Both date pickers start with a null Value, so neither has a date until IsLoad or the
			// user sets one.
			InitializeComponent();
		}

        // --------------------------------------------------------------------------
		public bool IsLoad
		{
			// Setting true sets the start date and fills the grid; setting false only stops later
			// ID changes from refilling it.
			set
			{
				isLoad = value;
				if (isLoad)
				{
					dayDateFrom.Value = DateTime.Today.AddMonths(-1);

					FillOneDayMenuGrid();
				}
			}
		}

        // --------------------------------------------------------------------------
		public int int個人情報データID
		{
			get { return personalID; }
			set
			{
				// The ID is stored before the refill so the query uses the new value; while isLoad
				// is false the grid keeps its old rows.
				personalID = value;
				if (isLoad)
				{
					FillOneDayMenuGrid();
				}
			}
		}

		/// <summary>
		/// 献立内容を表示する
		/// </summary>
        // --------------------------------------------------------------------------
		private void FillOneDayMenuGrid()
		{

			int GridRows = 0;
			
			// An empty picker yields an empty string, and that empty string is what both data
			// manager calls receive.
			string DateFrom = "";
			string DateTo = "";

			if (dayDateFrom.Value != null)
			{
				DateFrom = dayDateFrom.Value.ToString("yyyy/MM/dd");
			}
			if (dayDateTo.Value != null)
			{
				DateTo = dayDateTo.Value.ToString("yyyy/MM/dd");
			}

            List<OneDayMenuData> lstOneDayMenu =
                NutritionService.BLogic.OneDayMenuDataManager.GetListDetail(GroupCode, NutritionPersonalInf.BLogic.InfoIntakeDataManager.GetIntakeMenuID(GroupCode, personalID, DateFrom, DateTo));

			// 献立用Gird生成
			DataTable dt = new DataTable();

			DataColumn dc1 = new DataColumn("OneDayMenuID", System.Type.GetType("System.Int32"));
			dc1.Caption = "OneDayMenuID";
			// This second assignment replaces the first, so the grid header shows this caption;
			// the same holds for each column below.
			dc1.Caption = "一日献立ID";
			dt.Columns.Add(dc1);

			DataColumn dc2 = new DataColumn("MenuDate", System.Type.GetType("System.DateTime"));
			dc2.Caption = "MenuDate";
			dc2.Caption = "年月日";
			dt.Columns.Add(dc2);

			DataColumn dc3 = new DataColumn("FoodKindCode", System.Type.GetType("System.Int32"));
			dc3.Caption = "FoodKindCode";
			dc3.Caption = "食種コード";
			dt.Columns.Add(dc3);

			DataColumn dc4 = new DataColumn("FoodKindName", System.Type.GetType("System.String"));
			dc4.Caption = "FoodKindName";
			dc4.Caption = "食種";
			dt.Columns.Add(dc4);

			DataColumn dc5 = new DataColumn("MenuName", System.Type.GetType("System.String"));
			dc5.Caption = "MenuName";
			dc5.Caption = "献立名";
			dt.Columns.Add(dc5);

			DataColumn dc6 = new DataColumn("BreakFast", System.Type.GetType("System.String"));
			dc6.Caption = "BreakFast";
            // The four meal columns take their captions from isTimeZone entries 0 to 3, so that
            // array needs at least four entries.
            dc6.Caption = NMService.isTimeZone[0].TimeName;
			dt.Columns.Add(dc6);

			DataColumn dc7 = new DataColumn("Lunch", System.Type.GetType("System.String"));
			dc7.Caption = "Lunch";
            dc7.Caption = NMService.isTimeZone[1].TimeName;
			dt.Columns.Add(dc7);

			DataColumn dc8 = new DataColumn("Dinner", System.Type.GetType("System.String"));
			dc8.Caption = "Dinner";
            dc8.Caption = NMService.isTimeZone[2].TimeName;
			dt.Columns.Add(dc8);

			DataColumn dc9 = new DataColumn("Snacks", System.Type.GetType("System.String"));
			dc9.Caption = "Snacks";
            dc9.Caption = NMService.isTimeZone[3].TimeName;
			dt.Columns.Add(dc9);

			if(lstOneDayMenu != null)
			{
				for(int i = 0; i < lstOneDayMenu.Count; i++)
				{
					if(dt.Rows.Count > 0)
					{
						// GridRows holds the index of the last row added, and only that row is
						// compared, so entries are merged only when equal IDs arrive next to each
						// other. For IDs 5, 5, 7: row 0 is added with GridRows still 0; the second
						// 5 adds a line to each meal cell of row 0; 7 adds row 1 and GridRows
						// becomes 1.
						if(NMService.ConvertToInt(Convert.ToString(dt.Rows[GridRows]["OneDayMenuID"])) == lstOneDayMenu[i].OneDayMenuID)
						{
								dt.Rows[GridRows]["BreakFast"] += "\n" + lstOneDayMenu[i].ItemMenu.BreakFast;
								dt.Rows[GridRows]["Lunch"] += "\n" + lstOneDayMenu[i].ItemMenu.Lunch;
								dt.Rows[GridRows]["Dinner"] += "\n" + lstOneDayMenu[i].ItemMenu.Dinner;
								dt.Rows[GridRows]["Snacks"] += "\n" + lstOneDayMenu[i].ItemMenu.Snacks;
						}
						else
						{
							DataRow dr = dt.NewRow();

							dr["OneDayMenuID"] = lstOneDayMenu[i].OneDayMenuID;
							dr["MenuDate"] = lstOneDayMenu[i].MenuDate;
			
							dr["FoodKindCode"] = lstOneDayMenu[i].FoodKindCode;
							dr["FoodKindName"] = lstOneDayMenu[i].FoodKind.FoodKindName;

							dr["MenuName"] = lstOneDayMenu[i].MenuName;
							dr["BreakFast"] = lstOneDayMenu[i].ItemMenu.BreakFast;
							dr["Lunch"] = lstOneDayMenu[i].ItemMenu.Lunch;
							dr["Dinner"] = lstOneDayMenu[i].ItemMenu.Dinner;
							dr["Snacks"] = lstOneDayMenu[i].ItemMenu.Snacks;
							dt.Rows.Add(dr);
							GridRows++;
						}
					}
					else
					{
	                    // The first row is index 0, which GridRows already holds, so it is not
	                    // incremented here.
	                    DataRow dr = dt.NewRow();
	
	                    dr["OneDayMenuID"] = lstOneDayMenu[i].OneDayMenuID;
	                    dr["MenuDate"] = lstOneDayMenu[i].MenuDate;
	    
	                    dr["FoodKindCode"] = lstOneDayMenu[i].FoodKindCode;
	                    dr["FoodKindName"] = lstOneDayMenu[i].FoodKind.FoodKindName;
	
	                    dr["MenuName"] = lstOneDayMenu[i].MenuName;
	                    dr["BreakFast"] = lstOneDayMenu[i].ItemMenu.BreakFast;
	                    dr["Lunch"] = lstOneDayMenu[i].ItemMenu.Lunch;
	                    dr["Dinner"] = lstOneDayMenu[i].ItemMenu.Dinner;
	                    dr["Snacks"] = lstOneDayMenu[i].ItemMenu.Snacks;
	                    dt.Rows.Add(dr);
					}
				}
				lstOneDayMenu.Clear();
			}

			// With more than 31 rows the table binds as is; otherwise empty rows fill it to
			// exactly 31, so 3 menus get 28 blank rows.
			if(dt.Rows.Count > GRows)
			{
				grdDayMenu.DataSource = dt;
			}
			else
			{
				// 31行になるように空白の行を入れる
				for (int i = dt.Rows.Count; i < GRows; i++)
				{
					DataRow dr = dt.NewRow();
					dt.Rows.Add(dr);
				}
				grdDayMenu.DataSource = dt;
			}

			// Width 0 and Visible false hide the ID, code and name columns, leaving the date and
			// four meal columns.
			grdDayMenu.Cols["OneDayMenuID"].Width = 0;
			grdDayMenu.Cols["MenuDate"].Width = 80;
			grdDayMenu.Cols["FoodKindCode"].Width = 0;
			grdDayMenu.Cols["FoodKindName"].Width = 0;
			grdDayMenu.Cols["MenuName"].Width = 0;

			grdDayMenu.Cols["BreakFast"].Width = 74;
			grdDayMenu.Cols["Lunch"].Width = 74;
			grdDayMenu.Cols["Dinner"].Width = 74;
			grdDayMenu.Cols["Snacks"].Width = 74;

			grdDayMenu.Cols["OneDayMenuID"].Visible = false;
			grdDayMenu.Cols["FoodKindCode"].Visible = false;
			grdDayMenu.Cols["FoodKindName"].Visible = false;
			grdDayMenu.Cols["MenuName"].Visible = false;

			// Row 0 gets the StyleOneDay style from the grid's StyleInfo resource; AutoSizeRows
			// then makes rows tall enough for merged multi-line meal text.
			grdDayMenu.Rows[0].Style = grdDayMenu.Styles["StyleOneDay"];
			grdDayMenu.AutoSizeRows();
		}

        // --------------------------------------------------------------------------
		private void dayDateFrom_ValueChanged(object sender, EventArgs e)
		{
			// Requeries at once, even before IsLoad is set.
			FillOneDayMenuGrid();
		}

        // --------------------------------------------------------------------------
		private void dayDateTo_ValueChanged(object sender, EventArgs e)
		{
			FillOneDayMenuGrid();
		}

        // --------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        // --------------------------------------------------------------------------
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoIntakeHistory));
			this.grdDayMenu = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dayDateTo = new GrapeCity.Win.Input.Interop.Date();
			this.dayDateFrom = new GrapeCity.Win.Input.Interop.Date();
			this.label11 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.grdDayMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).BeginInit();
			this.SuspendLayout();
			// 
			// grdDayMenu
			// 
			this.grdDayMenu.AllowEditing = false;
			this.grdDayMenu.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
			this.grdDayMenu.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.grdDayMenu.ColumnInfo = "10,0,0,0,0,80,Columns:9{Width:185;}\t";
			this.grdDayMenu.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.grdDayMenu.Location = new System.Drawing.Point(0, 31);
			this.grdDayMenu.Name = "grdDayMenu";
			this.grdDayMenu.Rows.Count = 51;
			this.grdDayMenu.Rows.DefaultSize = 16;
			this.grdDayMenu.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
			this.grdDayMenu.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
			this.grdDayMenu.Size = new System.Drawing.Size(398, 567);
			this.grdDayMenu.StyleInfo = resources.GetString("grdDayMenu.StyleInfo");
			this.grdDayMenu.TabIndex = 2;
			// 
			// dayDateTo
			// 
			this.dayDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
			this.dayDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
			this.dayDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
			this.dayDateTo.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
			this.dayDateTo.DropDownCalendar.TodayImage = null;
			this.dayDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
			this.dayDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.dayDateTo.Location = new System.Drawing.Point(201, 3);
			this.dayDateTo.Name = "dayDateTo";
			this.dayDateTo.Size = new System.Drawing.Size(112, 20);
			this.dayDateTo.TabIndex = 1;
			this.dayDateTo.Value = null;
			this.dayDateTo.ValueChanged += new System.EventHandler(this.dayDateTo_ValueChanged);
			// 
			// dayDateFrom
			// 
			this.dayDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
			this.dayDateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
			this.dayDateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
			this.dayDateFrom.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
			this.dayDateFrom.DropDownCalendar.TodayImage = null;
			this.dayDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
			this.dayDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.dayDateFrom.Location = new System.Drawing.Point(57, 3);
			this.dayDateFrom.Name = "dayDateFrom";
			this.dayDateFrom.Size = new System.Drawing.Size(112, 20);
			this.dayDateFrom.TabIndex = 0;
			this.dayDateFrom.Value = null;
			this.dayDateFrom.ValueChanged += new System.EventHandler(this.dayDateFrom_ValueChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(178, 6);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(17, 12);
			this.label11.TabIndex = 11;
			this.label11.Text = "～";
			// 
			// InfoIntakeHistory
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.dayDateTo);
			this.Controls.Add(this.dayDateFrom);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.grdDayMenu);
			this.Location = new System.Drawing.Point(0, 1);
			this.Name = "InfoIntakeHistory";
			this.Size = new System.Drawing.Size(399, 618);
			((System.ComponentModel.ISupportInitialize)(this.grdDayMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
