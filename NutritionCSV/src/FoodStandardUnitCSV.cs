/*
 * Shows a dialog that lists food standard units (a food, its portion units and its weight) in a
 * grid filtered by the food group chosen in a combo box, and lets the user mark rows by
 * double-clicking. Setting IsLoad to true fills the combo, resets the results and loads the grid.
 * The Load event and each change of combo index reload it through FillSearchFoodStandardUnitGrid,
 * which reads intFoodGroup. The OK handler gathers the marked IDs into the public
 * Selected_FoodStandardUnitID and Selected_DataNum fields, and Cancel resets them; the caller
 * reads these fields after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input.Interop;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionCSV
{
	public class FoodStandardUnitCSV : Form
	{
		/// <summary>
		/// Builds only the controls; the combo list and the result fields are set up when IsLoad is
		/// set.
		/// </summary>
		public FoodStandardUnitCSV()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Setting this to true resets the results to empty and -1 before the dialog is shown.
		/// Setting it to false does nothing.
		/// </summary>
		public bool IsLoad
		{
			set
			{
				if (value)
				{
					// A new list object replaces the old one, so a reference kept from an earlier
					// showing no longer receives IDs.
					this.Selected_FoodStandardUnitID = new List<int>();
					this.Selected_DataNum = -1;
					List<FoodGroup> list = FoodGroupManager.GetList();
					FoodGroup foodGroup = new FoodGroup();
					// This blank entry with ID -1 sits at index 0, so the dropdown opens with no
					// food group chosen.
					foodGroup.FoodGroupID = -1;
					foodGroup.FoodGroupName = "";
					list.Insert(0, foodGroup);
					this.cmbSFoodGroup.DataSource = list;
					this.cmbSFoodGroup.DisplayMember = "FoodGroupName";
					this.cmbSFoodGroup.ValueMember = "FoodGroupID";
					// Value -1 selects the blank entry inserted above, which sits at index 0.
					this.cmbSFoodGroup.SelectedValue = -1;
					// The grid is filled using whatever intFoodGroup holds at this moment; it
					// starts at -1 and afterwards keeps the last combo index the handler stored.
					this.FillSearchFoodStandardUnitGrid();
				}
			}
		}

		/// <summary>
		/// Runs when the form is first shown, so setting IsLoad to true before showing queries the
		/// grid data twice.
		/// </summary>
		private void FoodStandardUnitCSV_Load(object sender, EventArgs e)
		{
			this.FillSearchFoodStandardUnitGrid();
		}

		/// <summary>
		/// Columns 0 to 2 are hidden but still read by name in the OK and double-click handlers,
		/// and column 7 is right-aligned because it holds text weights such as "50g".
		/// </summary>
		private void FoodStandardUnitGridSettings()
		{
			this.grdFoodStandardUnit.Cols[0].Caption = "FoodStandardUnitID";
			this.grdFoodStandardUnit.Cols[1].Caption = "StandardUnitID";
			this.grdFoodStandardUnit.Cols[2].Caption = "FoodID";
			this.grdFoodStandardUnit.Cols[3].Caption = "選択";
			this.grdFoodStandardUnit.Cols[4].Caption = "食品番号";
			this.grdFoodStandardUnit.Cols[5].Caption = "食品名";
			this.grdFoodStandardUnit.Cols[6].Caption = "目安単位１";
			this.grdFoodStandardUnit.Cols[7].Caption = "目安重量(g)";
			this.grdFoodStandardUnit.Cols[8].Caption = "目安単位２";
			this.grdFoodStandardUnit.Cols[0].Width = 30;
			this.grdFoodStandardUnit.Cols[1].Width = 30;
			this.grdFoodStandardUnit.Cols[2].Width = 30;
			this.grdFoodStandardUnit.Cols[3].Width = 40;
			this.grdFoodStandardUnit.Cols[4].Width = 60;
			this.grdFoodStandardUnit.Cols[5].Width = 153;
			this.grdFoodStandardUnit.Cols[6].Width = 80;
			this.grdFoodStandardUnit.Cols[7].Width = 80;
			this.grdFoodStandardUnit.Cols[8].Width = 80;
			this.grdFoodStandardUnit.Cols[0].Visible = false;
			this.grdFoodStandardUnit.Cols[1].Visible = false;
			this.grdFoodStandardUnit.Cols[2].Visible = false;
			this.grdFoodStandardUnit.Cols[7].TextAlign = TextAlignEnum.RightCenter;
		}

		private void FillSearchFoodStandardUnitGrid()
		{
			DataTable dataTable = new DataTable();
			// The column order must match the indices used in FoodStandardUnitGridSettings: 0 to 2
			// are hidden IDs and 3 is the mark column.
			DataColumn column = new DataColumn("FoodStandardUnitID", Type.GetType("System.Int32"));
			dataTable.Columns.Add(column);
			DataColumn column2 = new DataColumn("StandardUnitID", Type.GetType("System.Int32"));
			dataTable.Columns.Add(column2);
			DataColumn column3 = new DataColumn("FoodID", Type.GetType("System.Int32"));
			dataTable.Columns.Add(column3);
			DataColumn column4 = new DataColumn("Selected", Type.GetType("System.String"));
			dataTable.Columns.Add(column4);
			DataColumn column5 = new DataColumn("FoodNumber", Type.GetType("System.String"));
			dataTable.Columns.Add(column5);
			DataColumn column6 = new DataColumn("FoodName", Type.GetType("System.String"));
			dataTable.Columns.Add(column6);
			DataColumn column7 = new DataColumn("PerUnit", Type.GetType("System.String"));
			dataTable.Columns.Add(column7);
			DataColumn column8 = new DataColumn("StandardQuantity", Type.GetType("System.String"));
			dataTable.Columns.Add(column8);
			DataColumn column9 = new DataColumn("DisplayUnit", Type.GetType("System.String"));
			dataTable.Columns.Add(column9);
			// Each returned unit becomes one row whose Selected cell starts as "", the unmarked
			// state the double-click handler toggles from.
			foreach (FoodStandardUnit foodStandardUnit in FoodStandardUnitManager.GetListDetail(this.intFoodGroup))
			{
				DataRow row = dataTable.NewRow();
				row["FoodStandardUnitID"] = foodStandardUnit.FoodStandardUnitID;
				row["StandardUnitID"] = foodStandardUnit.StandardUnitID;
				row["FoodID"] = foodStandardUnit.FoodID;
				row["Selected"] = "";
				row["FoodNumber"] = foodStandardUnit.FoodNumber;
				row["FoodName"] = foodStandardUnit.FoodName;
				row["DisplayUnit"] = foodStandardUnit.DisplayUnit;
				// The weight is stored as text with a unit suffix, for example 50 becomes "50g",
				// which is why this column is typed String.
				row["StandardQuantity"] = foodStandardUnit.StandardQuantity + "g";
				row["PerUnit"] = foodStandardUnit.PerUnit;
				dataTable.Rows.Add(row);
			}
			// With 24 or more rows the table is bound once here and the padding loop below does
			// not run. With 10 rows the loop adds 14 empty rows, so the grid shows 24; with 0 rows
			// it shows 24 blank rows.
			if (dataTable.Rows.Count >= 24)
			{
				this.grdFoodStandardUnit.DataSource = dataTable;
			}
			// Pads the table with empty rows up to 24 so the grid looks full. Padding rows have no
			// FoodStandardUnitID, so double-clicks on them are ignored.
			for (int i = dataTable.Rows.Count; i < 24; i++)
			{
				DataRow row2 = dataTable.NewRow();
				dataTable.Rows.Add(row2);
				this.grdFoodStandardUnit.DataSource = dataTable;
			}
			// Runs after binding because assigning DataSource rebuilds the grid columns and drops
			// their captions and widths.
			this.FoodStandardUnitGridSettings();
		}

		/// <summary>
		/// The list is cleared in place, so a reference the caller already holds also becomes
		/// empty.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Selected_DataNum = -1;
			this.Selected_FoodStandardUnitID.Clear();
		}

		/// <summary>
		/// Both buttons have DialogResult.Cancel, so the form closes after either handler. The
		/// caller tells them apart by Selected_DataNum: above 0 means units were marked, 0 means OK
		/// with none marked, and -1 means cancelled.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Only the counter restarts here; the ID list is emptied only by Cancel or by setting
			// IsLoad to true, so new IDs are appended to its current contents.
			int row = 0;
			this.Selected_DataNum = 0;
			row = 0;
			// Padding rows hold no value in Selected, so they never equal "●" and are never
			// counted.
			while (row < this.grdFoodStandardUnit.Rows.Count)
			{
				if (Convert.ToString(this.grdFoodStandardUnit[row, "Selected"]) == "●")
				{
					// A mark whose ID fails to convert is skipped without counting, so
					// Selected_DataNum counts only the IDs actually added.
					try
					{
						this.Selected_FoodStandardUnitID.Add(Convert.ToInt32(this.grdFoodStandardUnit[row, "FoodStandardUnitID"]));
						this.Selected_DataNum++;
					}
					catch
					{
					}
				}
				row++;
			}
			if (this.Selected_DataNum > 0)
			{
				return;
			}
			// The notice is shown, but the dialog still closes.
			DisplayMessage.ShowDialogMessage("I3090", MessageType.INF);
		}

		/// <summary>
		/// The comparison skips a reload when the same index is chosen again.
		/// </summary>
		private void cmbSFoodGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			// intFoodGroup stores the combo's list index, not its FoodGroupID, and that index is
			// what GetListDetail receives. Index 0 is the blank entry.
			if (this.intFoodGroup != this.cmbSFoodGroup.SelectedIndex)
			{
				this.intFoodGroup = this.cmbSFoodGroup.SelectedIndex;
				this.FillSearchFoodStandardUnitGrid();
			}
		}

		/// <summary>
		/// RowSel is the selected row; SelectionMode is Row, so a double-click anywhere on a row
		/// acts on that row.
		/// </summary>
		private void grdFoodStandardUnit_DoubleClick(object sender, EventArgs e)
		{
			// Ignores padding rows and any row without an ID.
			if (this.grdFoodStandardUnit[this.grdFoodStandardUnit.RowSel, "FoodStandardUnitID"] == null)
			{
				return;
			}
			if (this.grdFoodStandardUnit[this.grdFoodStandardUnit.RowSel, "FoodStandardUnitID"].ToString().Length == 0)
			{
				return;
			}
			// A double-click toggles the row's mark between "●" and "".
			if (this.grdFoodStandardUnit[this.grdFoodStandardUnit.RowSel, "Selected"].ToString() == "●")
			{
				this.grdFoodStandardUnit[this.grdFoodStandardUnit.RowSel, "Selected"] = "";
				return;
			}
			if (this.grdFoodStandardUnit[this.grdFoodStandardUnit.RowSel, "Selected"].ToString() == "")
			{
				this.grdFoodStandardUnit[this.grdFoodStandardUnit.RowSel, "Selected"] = "●";
			}
		}

		/// <summary>
		/// Releases the designer's component container, if one was created, before the base Form
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both buttons return DialogResult.Cancel, and ControlBox is false, so the title bar has
		/// no close button and the user leaves through OK or Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FoodStandardUnitCSV));
			this.grdFoodStandardUnit = new C1FlexGrid();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.label1 = new Label();
			this.cmbSFoodGroup = new ClassicComboBox();
			this.label13 = new Label();
			((ISupportInitialize)this.grdFoodStandardUnit).BeginInit();
			((ISupportInitialize)this.cmbSFoodGroup).BeginInit();
			this.SuspendLayout();
			this.grdFoodStandardUnit.AllowEditing = false;
			this.grdFoodStandardUnit.AllowMerging = AllowMergingEnum.RestrictCols;
			this.grdFoodStandardUnit.AllowSorting = AllowSortingEnum.None;
			this.grdFoodStandardUnit.ColumnInfo = "10,0,0,0,0,90,Columns:9{Width:185;}\t";
			this.grdFoodStandardUnit.Font = new Font("ＭＳ Ｐゴシック", 10f);
			this.grdFoodStandardUnit.Location = new Point(26, 50);
			this.grdFoodStandardUnit.Name = "grdFoodStandardUnit";
			this.grdFoodStandardUnit.Rows.DefaultSize = 18;
			this.grdFoodStandardUnit.ScrollBars = ScrollBars.Vertical;
			this.grdFoodStandardUnit.SelectionMode = SelectionModeEnum.Row;
			this.grdFoodStandardUnit.Size = new Size(514, 425);
			this.grdFoodStandardUnit.StyleInfo = resources.GetString("grdFoodStandardUnit.StyleInfo");
			this.grdFoodStandardUnit.TabIndex = 2;
			this.grdFoodStandardUnit.DoubleClick += new EventHandler(this.grdFoodStandardUnit_DoubleClick);
			this.btnOK.BackColor = Color.FromArgb(192, 192, 255);
			this.btnOK.DialogResult = DialogResult.Cancel;
			this.btnOK.Location = new Point(325, 498);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(84, 27);
			this.btnOK.TabIndex = 86;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.BackColor = Color.FromArgb(192, 192, 255);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(418, 498);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(84, 27);
			this.btnCancel.TabIndex = 85;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.label1.AutoSize = true;
			this.label1.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label1.Location = new Point(23, 478);
			this.label1.Name = "label1";
			this.label1.Size = new Size(319, 15);
			this.label1.TabIndex = 87;
			this.label1.Text = "必要な箇所の欄をWクリックしてください。";
			this.cmbSFoodGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSFoodGroup.Location = new Point(97, 12);
			this.cmbSFoodGroup.Margin = new Padding(4, 3, 4, 3);
			this.cmbSFoodGroup.MaxDropDownItems = 20;
			this.cmbSFoodGroup.Name = "cmbSFoodGroup";
			this.cmbSFoodGroup.Size = new Size(153, 20);
			this.cmbSFoodGroup.TabIndex = 88;
			this.cmbSFoodGroup.UseCompatibleDrawing = true;
			this.cmbSFoodGroup.Value = "";
			this.cmbSFoodGroup.SelectedIndexChanged += new EventHandler(this.cmbSFoodGroup_SelectedIndexChanged);
			this.label13.AutoSize = true;
			this.label13.Font = new Font("ＭＳ ゴシック", 8.75f);
			this.label13.Location = new Point(28, 18);
			this.label13.Margin = new Padding(4, 0, 4, 0);
			this.label13.Name = "label13";
			this.label13.Size = new Size(65, 12);
			this.label13.TabIndex = 89;
			this.label13.Text = "食品群検索";
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(192, 255, 192);
			this.ClientSize = new Size(543, 533);
			this.ControlBox = false;
			this.Controls.Add(this.cmbSFoodGroup);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.grdFoodStandardUnit);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "FoodStandardUnitCSV";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ファイル出力 - 目安分量選択";
			this.Load += new EventHandler(this.FoodStandardUnitCSV_Load);
			((ISupportInitialize)this.grdFoodStandardUnit).EndInit();
			((ISupportInitialize)this.cmbSFoodGroup).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Holds -1 after IsLoad is set to true or Cancel is clicked, and the count of added IDs
		/// after OK.
		/// </summary>
		public int Selected_DataNum;

		private IContainer components;

		private C1FlexGrid grdFoodStandardUnit;

		private Button btnOK;

		private Button btnCancel;

		private Label label1;

		private ClassicComboBox cmbSFoodGroup;

		private Label label13;

		/// <summary>
		/// Marked IDs are appended in grid row order, top to bottom.
		/// </summary>
		public List<int> Selected_FoodStandardUnitID = new List<int>();

		/// <summary>
		/// Stays -1 until the combo's selected index first differs from it.
		/// </summary>
		private int intFoodGroup = -1;

		/// <summary>
		/// Copied from NMService.isGroupId when the form is created.
		/// </summary>
		private string GroupCode = NMService.isGroupId;
	}
}
