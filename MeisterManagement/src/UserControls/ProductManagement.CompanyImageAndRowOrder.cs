/*
 * Handles the product editor's company pickers, nutrition-grid scrolling, four product image slots
 * and the ingredient tree in flexFoodList. Ingredient rows live in ProductDataTable, where
 * ProductLevel 0 to 2 gives a row's depth and DispOrder1 to DispOrder3 form a hierarchical sort
 * key. The grid is rebuilt from the table one row per table row, so a grid index minus Rows.Fixed
 * is a table index. Opening the row menu refreshes the keys with SetDispOrder; the move, sort and
 * delete actions then reorder the table and rebuild the grid. A company choice reaches its text
 * box through lstCompany.Tag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Buttons;
using GrapeCity.Win.Editors;
using AltaLor;

namespace MeisterManagement.UserControls {
	public partial class ProductManagement : UserControl {

		#region イベント - txtMultiline
		/// <summary>
		/// Clicking inside the box ends the mouse-entry state that MouseMove checks.
		/// </summary>
		private void txtMultiline_MouseClick(object sender, MouseEventArgs e) {
			if (MultilineEnterByMouse) {
				MultilineEnterByMouse = false;
			}
		}

		/// <summary>
		/// While MultilineEnterByMouse is set, each mouse move collapses the selection in txtRecipe
		/// to its start, so no text is selected until a click clears the flag.
		/// </summary>
		private void txtMultiline_MouseMove(object sender, MouseEventArgs e) {
			if (MultilineEnterByMouse) {
				txtRecipe.Select(0, 0);
			}
		}
		#endregion

		#region イベント - 販売者・加工者・輸入者・製造者
		/// <summary>
		/// lstCompany_Click casts Tag to GcTextBox, so each company button must sit directly inside
		/// its text box.
		/// </summary>
		private void btnCompany_Click(object sender, EventArgs e) {
			var target = (SymbolButton)sender;
			lstCompany.Tag = target.Parent;
			lstCompany.Visible = true;
			lstCompany.Select();
		}

		/// <summary>
		/// Delete or Backspace clears the whole company choice, not single characters: the id
		/// becomes 0, the name and address become empty, and the text returns to the bare role
		/// label.
		/// </summary>
		private void txtCompany_KeyUp(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) {
				var txt = (GcTextBox)sender;
				switch (txt.Name) {
				case "txtSeller":
					SellerId = 0;
					SellerName = "";
					SellerAddress = "";
					txt.Text = "販売者";
					txt.ForeColor = SystemColors.WindowText;
					break;
				case "txtProcessor":
					ProcessorId = 0;
					ProcessorName = "";
					ProcessorAddress = "";
					txt.Text = "加工者";
					txt.ForeColor = SystemColors.WindowText;
					break;
				case "txtImporter":
					ImporterId = 0;
					ImporterName = "";
					ImporterAddress = "";
					txt.Text = "輸入者";
					txt.ForeColor = SystemColors.WindowText;
					break;
				case "txtManufacturer":
					ManufacturerId = 0;
					ManufacturerName = "";
					ManufacturerAddress = "";
					// Only the manufacturer carries a manufacturer number, so only this case
					// clears one.
					ManufacturerNo = "";
					txt.Text = "製造者";
					txt.ForeColor = SystemColors.WindowText;
					break;
				}
				// This runs after the switch, so a cleared label always ends up gray and the
				// WindowText set in each case is replaced.
				txt.ForeColor = Color.DarkGray;
			}
		}

		private void lstCompany_Leave(object sender, EventArgs e) {
			lstCompany.Visible = false;
		}

		/// <summary>
		/// Selecting the stored field first takes focus from the list, whose Leave handler then
		/// hides it.
		/// </summary>
		private void lstCompany_Click(object sender, EventArgs e) {
			var txt = (GcTextBox)lstCompany.Tag;
			txt.Select();
			var sc = lstCompany.SelectedItem.SubItems;
			int id = (int)sc[ColumnIndexCompanyId].Value;
			string name = (string)sc[ColumnIndexCompanyName].Value;
			// The two address columns are joined with no separator; for example, "A" and "B" give
			// "AB".
			string address = (string)sc[ColumnIndexAddress1].Value + (string)sc[ColumnIndexAddress2].Value;
			string manufacturerNo = (string)sc[ColumnIndexManufacturerNo].Value;
			switch (txt.Name) {
			case "txtSeller":
				SellerId = id;
				SellerName = name;
				SellerAddress = address;
				txt.Text = "販売者 " + name;
				txt.ForeColor = SystemColors.WindowText;
				break;
			case "txtProcessor":
				ProcessorId = id;
				ProcessorName = name;
				ProcessorAddress = address;
				txt.Text = "加工者 " + name;
				txt.ForeColor = SystemColors.WindowText;
				break;
			case "txtImporter":
				ImporterId = id;
				ImporterName = name;
				ImporterAddress = address;
				txt.Text = "輸入者 " + name;
				txt.ForeColor = SystemColors.WindowText;
				break;
			case "txtManufacturer":
				ManufacturerId = id;
				ManufacturerName = name;
				ManufacturerAddress = address;
				ManufacturerNo = manufacturerNo;
				txt.Text = "製造者 " + name;
				txt.ForeColor = SystemColors.WindowText;
				break;
			}
		}
		#endregion

		#region イベント - 栄養成分
		/// <summary>
		/// The grid shows six columns at a time, and LeftCol + 6 &lt; Cols.Count means more columns
		/// lie to the right. With 10 columns LeftCol runs from 0 to 4, and at 4 the right button
		/// turns off because 4 + 6 is not below 10.
		/// </summary>
		private void btnNutritionLeft_Click(object sender, EventArgs e) {
			if (flexNutrition.LeftCol > 0) {
				flexNutrition.LeftCol--;
			}
			btnNutritionLeft.Enabled = (flexNutrition.LeftCol > 0);
			btnNutritionRight.Enabled = (flexNutrition.LeftCol + 6 < flexNutrition.Cols.Count);
		}

		/// <summary>
		/// This mirrors the left button, and the same six-column test stops scrolling once the last
		/// column is in view.
		/// </summary>
		private void btnNutritionRight_Click(object sender, EventArgs e) {
			if (flexNutrition.LeftCol + 6 < flexNutrition.Cols.Count) {
				flexNutrition.LeftCol++;
			}
			btnNutritionLeft.Enabled = (flexNutrition.LeftCol > 0);
			btnNutritionRight.Enabled = (flexNutrition.LeftCol + 6 < flexNutrition.Cols.Count);
		}
		#endregion

		#region イベント - 商品画像
		/// <summary>
		/// A plain click loads an image only into an empty slot; a filled slot is changed or
		/// deleted through the drop-down menu.
		/// </summary>
		private void btnImage_Click(object sender, EventArgs e) {
			if (ProductImagePath[ActiveImageNo].Length == 0) {
				RegistImage();
			}
		}

		/// <summary>
		/// Cancelling keeps the change/delete menu closed while the active slot has no image path.
		/// </summary>
		private void btnImage_DropDownOpening(object sender, CancelEventArgs e) {
			if (ProductImagePath[ActiveImageNo].Length == 0) {
				e.Cancel = true;
			}
		}

		private void btnImage_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			switch (e.ClickedItem.Name) {
			case "menuItemImageRegist":
				// ActiveImageNo is zero-based, so the prompt shows slots 1 to 4, and Cancel is the
				// default button.
				if (AltaLor.Forms.MessageBoxEx.Show(string.Format("画像データ {0} を変更します。\r\n\r\nよろしいですか？", ActiveImageNo + 1), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK) {
					RegistImage();
				}
				break;
			case "menuItemImageDelete":
				if (AltaLor.Forms.MessageBoxEx.Show(string.Format("画像データ {0} を削除します。\r\n\r\nよろしいですか？", ActiveImageNo + 1), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK) {
					DeleteImage();
				}
				break;
			}
		}

		/// <summary>
		/// The preview is loaded from the slot's temporary file path, and an empty path shows the
		/// Noimage resource.
		/// </summary>
		private void radioImage_CheckedChanged(object sender, EventArgs e) {
			var radio = (GcRadioButton)sender;
			byte[] image = null;
			// CheckedChanged also fires on the button being unchecked, which only gets the normal
			// back color.
			if (radio.Checked) {
				switch (radio.Name) {
				case "radioImage1":
					ActiveImageNo = 0;
					image = ProductImage1;
					break;
				case "radioImage2":
					ActiveImageNo = 1;
					image = ProductImage2;
					break;
				case "radioImage3":
					ActiveImageNo = 2;
					image = ProductImage3;
					break;
				case "radioImage4":
					ActiveImageNo = 3;
					image = ProductImage4;
					break;
				}
				if (ProductImagePath[ActiveImageNo].Length > 0) {
					picImage.Image = Image.FromFile(ProductImagePath[ActiveImageNo]);
				} else {
					picImage.Image = Properties.Resources.Noimage;
				}
				radio.BackColor = BackColorButtonActive;
			} else {
				radio.BackColor = BackColorButtonNormal;
			}
		}

		/// <summary>
		/// The chosen file is copied into a new temporary file, and that path is recorded for the
		/// active slot. The original extension is kept separately because the temp name ends in
		/// .tmp.
		/// </summary>
		private void RegistImage() {
			string path = "";

			var fileDlg = new OpenFileDialog();
			fileDlg.Title = "ファイルを開く";
			fileDlg.InitialDirectory = Configure.InitialDirectory;
			fileDlg.Filter = "画像ファイル(*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.png;*.tif|すべてのファイル(*.*)|*.*";
			fileDlg.FilterIndex = 1;
			fileDlg.Multiselect = false;
			fileDlg.ShowHelp = false;
			if (fileDlg.ShowDialog() == DialogResult.OK) {
				path = fileDlg.FileName;
				Configure.InitialDirectory = Path.GetDirectoryName(path);
			}
			fileDlg.Dispose();
			// A cancelled dialog leaves path empty, so the slot stays as it was.
			if (path.Length == 0) {
				return;
			}
			// GetTempFileName creates an empty, uniquely named file, which is why File.Copy must
			// overwrite.
			ProductImagePath[ActiveImageNo] = Path.GetTempFileName();
			ProductImageExt[ActiveImageNo] = Path.GetExtension(path);
			File.Copy(path, ProductImagePath[ActiveImageNo], true);
			File.SetAttributes(ProductImagePath[ActiveImageNo], FileAttributes.Normal);

			this.picImage.SizeMode = PictureBoxSizeMode.StretchImage;
			picImage.Image = Image.FromFile(ProductImagePath[ActiveImageNo]);
		}

		/// <summary>
		/// An empty path is what btnImage_Click, the drop-down and radioImage_CheckedChanged treat
		/// as "no image".
		/// </summary>
		private void DeleteImage() {
			ProductImagePath[ActiveImageNo] = "";
			ProductImageExt[ActiveImageNo] = "";
			picImage.Image = Properties.Resources.Noimage;
		}
		#endregion

		#region イベント - 食材一覧
		private void menuFoodList_Opening(object sender, CancelEventArgs e) {
			// The menu is refused on header rows and on the trailing empty row that
			// DataRowToGridRow appends.
			if (flexFoodList.Row < flexFoodList.Rows.Fixed || IsEmptyRow(flexFoodList.Row)) {
				e.Cancel = true;
				return;
			}
			// The keys and IsBottom are recomputed before they are read here, and MoveFoodList
			// later relies on these fresh values.
			SetDispOrder();
			var rowData = ProductDataTable.Rows[flexFoodList.Row - flexFoodList.Rows.Fixed];
			// DispOrder is the row's position among its siblings, so a value of 1 disables Up and
			// Top, and IsBottom disables Down and Bottom.
			bool isTop = (int)rowData["DispOrder"] == 1;
			bool isBottom = (bool)rowData["IsBottom"];
			menuItemUp.Enabled = !isTop;
			menuItemTop.Enabled = !isTop;
			menuItemDown.Enabled = !isBottom;
			menuItemBottom.Enabled = !isBottom;
			int productLevel = (int)rowData["ProductLevel"];
			int childProductType = (int)rowData["ChildProductType"];
			// Delete is offered only for level-0 rows, and RemoveFoodList also removes the deeper
			// rows that follow the chosen row.
			if (productLevel > 0) {
				menuItemDelete.Enabled = false;
			} else {
				menuItemDelete.Enabled = true;
			}
		}

		private void menuFoodList_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			switch (e.ClickedItem.Name) {
			case "menuItemSort":
				SortFoodList();
				break;
			case "menuItemUp":
			case "menuItemDown":
			case "menuItemTop":
			case "menuItemBottom":
				MoveFoodList(e.ClickedItem.Name);
				break;
			case "menuItemDelete":
				RemoveFoodList();
				break;
			}
			// This runs after every item click, including items not matched above.
			NoticeFoodListChanged();
		}

		/// <summary>
		/// Shows the FoodAnbun dialog with the selected row's name and weight, then reads AnbunRitu
		/// after the modal dialog closes. The weight passes through its string form, so it must
		/// parse in the current culture.
		/// </summary>
		private void AnbunIn()
		{
			double ritu = 0;
			var anbun = new Forms.FoodAnbun();
			int index = flexFoodList.Row - flexFoodList.Rows.Fixed;
			string name = ProductDataTable.Rows[index]["FoodName"].ToString();
			double weight = Convert.ToDouble(ProductDataTable.Rows[index]["Weight"].ToString());
			anbun.Name = name;
			anbun.Weight = weight;
			anbun.ShowDialog();
			ritu = anbun.AnbunRitu;
		}
		#endregion

		#region メソッド - ProductManagement
		/// <summary>
		/// Renumbers the tree keys. DispOrder1 numbers level-0 rows, DispOrder2 numbers level-1
		/// rows within their parent, DispOrder3 numbers level-2 rows within theirs, and DispOrder
		/// holds the number at the row's own level. Inherited numbers rely on each child following
		/// its parent in table order. With isSort, the numbering runs on a copy ordered by
		/// ChildProductType and then Weight descending, and ProductDataTable is refilled in the new
		/// order.
		/// </summary>
		private void SetDispOrder(bool isSort = false) {
			DataTable tmpDataTable;
			if (isSort) {
				tmpDataTable = ProductDataTable.Clone();
				foreach (DataRow dataRow in ProductDataTable.Rows) {
					var tmpRow = tmpDataTable.NewRow();
					tmpRow.ItemArray = dataRow.ItemArray;
					tmpDataTable.Rows.Add(tmpRow);
				}
			} else {
				tmpDataTable = ProductDataTable;
			}
			int order = 0;
			// Pass 1 numbers level-0 rows 1, 2, 3 and so on; without isSort no sort expression is
			// given.
			foreach (DataRow dataRow in tmpDataTable.Select("", isSort ? string.Format("{0},{1} DESC", "ChildProductType", "Weight") : "")) {
				switch ((int)dataRow["ProductLevel"]) {
				case 0:
					dataRow["DispOrder"] = ++order;
					dataRow["DispOrder1"] = order;
					break;
				case 1:
					break;
				case 2:
					break;
				}
			}
			// Pass 2 walks the stored order and copies each level-0 number into the rows below it,
			// so a group shares one DispOrder1.
			order = 0;
			foreach (DataRow dataRow in tmpDataTable.Rows) {
				switch ((int)dataRow["ProductLevel"]) {
				case 0:
					order = (int)dataRow["DispOrder"];
					break;
				case 1:
				case 2:
					dataRow["DispOrder"] = order;
					dataRow["DispOrder1"] = order;
					break;
				}
			}
			order = 0;
			// Pass 3 numbers level-1 rows, restarting the count at each level-0 row; for example,
			// three children get DispOrder2 values 1, 2 and 3.
			foreach (DataRow dataRow in tmpDataTable.Select("", isSort ? string.Format("{0},{1},{2} DESC", "DispOrder1", "ChildProductType", "Weight") : "")) {
				switch ((int)dataRow["ProductLevel"]) {
				case 0:
					order = 0;
					break;
				case 1:
					dataRow["DispOrder"] = ++order;
					dataRow["DispOrder2"] = order;
					break;
				case 2:
					break;
				}
			}
			// Pass 4 hands each level-1 number down to the level-2 rows after it, and level-0 rows
			// do not reset it.
			order = 0;
			foreach (DataRow dataRow in tmpDataTable.Rows) {
				switch ((int)dataRow["ProductLevel"]) {
				case 0:
					break;
				case 1:
					order = (int)dataRow["DispOrder"];
					break;
				case 2:
					dataRow["DispOrder"] = order;
					dataRow["DispOrder2"] = order;
					break;
				}
			}
			order = 0;
			// Pass 5 numbers level-2 rows from 1 and restarts at any level-0 or level-1 row.
			foreach (DataRow dataRow in tmpDataTable.Select("", isSort ? string.Format("{0},{1},{2},{3} DESC", "DispOrder1", "DispOrder2", "ChildProductType", "Weight") : "")) {
				switch ((int)dataRow["ProductLevel"]) {
				case 0:
				case 1:
					order = 0;
					continue;
				case 2:
					break;
				default:
					continue;
				}
				dataRow["DispOrder"] = ++order;
				dataRow["DispOrder3"] = order;
			}

			// Writing the rows back in three-part key order is what regroups each subtree.
			if (isSort) {
				ProductDataTable.Clear();
				foreach (DataRow dataRow in tmpDataTable.Select("", string.Format("{0},{1},{2}", "DispOrder1", "DispOrder2", "DispOrder3"))) {
					var tmpRow = ProductDataTable.NewRow();
					tmpRow.ItemArray = dataRow.ItemArray;
					ProductDataTable.Rows.Add(tmpRow);
				}
			}

			int order1 = 0;
			int order2 = 0;
			int order3 = 0;
			// Scanning from the largest key down, a row is flagged when its number exceeds the
			// last one seen at its level. For example, level-0 rows 3, 2, 1 give 0 < 3 true, then
			// 3 < 2 false and 2 < 1 false. Deeper counters reset at each higher-level row.
			foreach (DataRow dataRow in ProductDataTable.Select("", string.Format("{0} DESC,{1} DESC,{2} DESC", "DispOrder1", "DispOrder2", "DispOrder3"))) {
				switch ((int)dataRow["ProductLevel"]) {
				case 0:
					dataRow["IsBottom"] = order1 < (int)dataRow["DispOrder1"];
					order1 = (int)dataRow["DispOrder1"];
					order2 = 0;
					order3 = 0;
					break;
				case 1:
					dataRow["IsBottom"] = order2 < (int)dataRow["DispOrder2"];
					order2 = (int)dataRow["DispOrder2"];
					order3 = 0;
					break;
				case 2:
					dataRow["IsBottom"] = order3 < (int)dataRow["DispOrder3"];
					order3 = (int)dataRow["DispOrder3"];
					break;
				}
			}
			foreach (DataRow dataRow in ProductDataTable.Rows) {
				System.Console.WriteLine(string.Format("Type = {0} Level = {1} Order = {2:#0} ({3:#0} {4:#0} {5:#0}) Name = {6}",
					dataRow["ChildProductType"], dataRow["ProductLevel"], dataRow["DispOrder"], dataRow["DispOrder1"], dataRow["DispOrder2"], dataRow["DispOrder3"], dataRow["FoodName"]));
			}
		}

		/// <summary>
		/// Drops all non-fixed rows, adds a node row per table row in order, and then appends one
		/// empty row. Redraw stays off so the grid paints once.
		/// </summary>
		private void DataRowToGridRow() {
			flexFoodList.Redraw = false;
			flexFoodList.Rows.Count = flexFoodList.Rows.Fixed;
			foreach (DataRow dataRow in ProductDataTable.Rows) {
				DataRowToGridRow(dataRow, AddFoodList(dataRow));
			}
			AddFoodList();
			AdjustFoodList();
			flexFoodList.Redraw = true;
		}

		/// <summary>
		/// Types 1 to 4 also lighten the text of the cells from CompoundingRate through Cost. Types
		/// 8 and 9 only get a row style, and 0 or any other value keeps the default.
		/// </summary>
		private void DataRowToGridRow(DataRow dataRow, Row gridRow) {
			gridRow["RowState"] = (RowStates)dataRow["RowState"];
			gridRow["ProductLevel"] = dataRow["ProductLevel"];
			gridRow["ChildProductType"] = dataRow["ChildProductType"];
			gridRow["ChildProductId"] = dataRow["ChildProductId"];
			gridRow["FoodId"] = dataRow["FoodId"];
			gridRow["FoodNumber"] = dataRow["FoodNumber"];
			gridRow["FoodName"] = dataRow["FoodName"];
			gridRow["Allergy"] = dataRow["Allergy"];
			gridRow["CompoundingRate"] = dataRow["CompoundingRate"];
			gridRow["Weight"] = dataRow["Weight"];
			gridRow["Cost"] = dataRow["Cost"];
			gridRow["Origin"] = dataRow["Origin"];
			gridRow["UsageName"] = dataRow["UsageName"];
			gridRow["Gmo"] = dataRow["Gmo"];
			gridRow["DispOrder"] = dataRow["DispOrder"];
			gridRow["AnbunKbn"] = dataRow["AnbunKbn"];
			gridRow["AnbunOya"] = dataRow["AnbunOya"];
			var rows = flexFoodList.GetCellRange(gridRow.Index, flexFoodList.Cols["CompoundingRate"].Index, gridRow.Index, flexFoodList.Cols["Cost"].Index);
			switch ((int)dataRow["ChildProductType"]) {
			case 0:
				break;
			case 1: // 製品
				gridRow.Style = flexFoodList.Styles[StyleNames.Seihin];
				// The lighter color is derived from the style just applied, so the row style must
				// be set first.
				rows.StyleNew.ForeColor = ControlPaint.LightLight(rows.Style.ForeColor);
				break;
			case 2: // 半製品
				gridRow.Style = flexFoodList.Styles[StyleNames.Hanseihin];
				rows.StyleNew.ForeColor = ControlPaint.LightLight(rows.Style.ForeColor);
				break;
			case 3: // 仕込品
				gridRow.Style = flexFoodList.Styles[StyleNames.Shikomihin];
				rows.StyleNew.ForeColor = ControlPaint.LightLight(rows.Style.ForeColor);
				break;
			case 4:
				gridRow.Style = flexFoodList.Styles[StyleNames.Shikomihin];
				rows.StyleNew.ForeColor = ControlPaint.LightLight(rows.Style.ForeColor);
				break;
			case 8:
				gridRow.Style = flexFoodList.Styles[StyleNames.Genzairyo];
				break;
			case 9:
				gridRow.Style = flexFoodList.Styles[StyleNames.Tenkabutsu];
				break;
			}
		}

		/// <summary>
		/// Fills an empty row from GetEmptyRow as a node at the given level, without rebuilding the
		/// grid.
		/// </summary>
		private void SetGridRow(DataRow dataRow, int nodeLevel) {
			int rowIndex = GetEmptyRow();
			var gridRow = flexFoodList.Rows[rowIndex];
			gridRow.IsNode = true;
			gridRow.Node.Level = nodeLevel;
			DataRowToGridRow(dataRow, gridRow);
		}

		/// <summary>
		/// For levels A 0, B 1, C 2, D 0, removing A also removes B and C and stops at D, which
		/// takes A's index.
		/// </summary>
		private void RemoveFoodList() {
			int rowIndex = flexFoodList.Row - flexFoodList.Rows.Fixed;
			if (AltaLor.Forms.MessageBoxEx.Show(string.Format("{0} を、削除します。\r\n\r\nよろしいですか？", ProductDataTable.Rows[rowIndex]["FoodName"]), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) {
				return;
			}
			int productLevel = (int)ProductDataTable.Rows[rowIndex]["ProductLevel"];
			while (ProductDataTable.Rows.Count > 0) {
				ProductDataTable.Rows.RemoveAt(rowIndex);
				// The loop stops at the table's end or at the first row at the same or a shallower
				// level.
				if (!(ProductDataTable.Rows.Count > rowIndex)) {
					break;
				}
				if (!((int)ProductDataTable.Rows[rowIndex]["ProductLevel"] > productLevel)) {
					break;
				}
			}
			DataRowToGridRow();
			flexFoodList.Row = flexFoodList.Rows.Fixed + rowIndex;
		}

		private Row AddFoodList() {
			var row = flexFoodList.Rows.Add();
			row.IsNode = true;
			row.Node.Level = 0;
			row["ChildProductType"] = 0;
			return row;
		}

		/// <summary>
		/// The node depth comes from ProductLevel, and the real ChildProductType is copied in
		/// afterwards by DataRowToGridRow.
		/// </summary>
		private Row AddFoodList(DataRow dataRow) {
			var row = flexFoodList.Rows.Add();
			row.IsNode = true;
			row.Node.Level = (int)dataRow["ProductLevel"];
			row["ChildProductType"] = 0;
			return row;
		}

		private void SortFoodList() {
			SetDispOrder(isSort: true);
			DataRowToGridRow();
		}

		/// <summary>
		/// The move routines only rewrite DispOrder keys in a copy; sorting by the three-part key
		/// below is what reorders the rows. The selection then follows the moved row.
		/// </summary>
		private void MoveFoodList(string mode) {
			DataTable tmpDataTable = ProductDataTable.Clone();
			foreach (DataRow dataRow in ProductDataTable.Rows) {
				var tmpRow = tmpDataTable.NewRow();
				tmpRow.ItemArray = dataRow.ItemArray;
				tmpDataTable.Rows.Add(tmpRow);
			}
			int rowIndex = flexFoodList.Row - flexFoodList.Rows.Fixed;
			int selectedRowIndex = rowIndex;
			int productLevel = (int)tmpDataTable.Rows[rowIndex]["ProductLevel"];
			switch (mode) {
			case "menuItemUp":
			case "menuItemTop":
				selectedRowIndex = MoveUp(mode, tmpDataTable, rowIndex, productLevel);
				break;
			case "menuItemDown":
			case "menuItemBottom":
				selectedRowIndex = MoveDown(mode, tmpDataTable, rowIndex, productLevel);
				break;
			}
			ProductDataTable.Clear();
			foreach (DataRow dataRow in tmpDataTable.Select("", string.Format("{0},{1},{2}", "DispOrder1", "DispOrder2", "DispOrder3"))) {
				var tmpRow = ProductDataTable.NewRow();
				tmpRow.ItemArray = dataRow.ItemArray;
				ProductDataTable.Rows.Add(tmpRow);
			}
			DataRowToGridRow();
			flexFoodList.Row = flexFoodList.Rows.Fixed + selectedRowIndex;
		}

		/// <summary>
		/// Walks backwards until the parent, giving each passed row the keys held before it down to
		/// the moving level, and the moving subtree takes the last passed row's keys. Up stops at
		/// the previous sibling, so the two swap. Top continues to the first sibling; for example,
		/// siblings keyed 1, 2, 3 with Top on the third end keyed 2, 3, 1.
		/// </summary>
		private int MoveUp(string mode, DataTable dataTable, int rowIndex, int productLevel) {
			int count = 0;
			object dispOrder = dataTable.Rows[rowIndex]["DispOrder"];
			object dispOrder1 = dataTable.Rows[rowIndex]["DispOrder1"];
			object dispOrder2 = dataTable.Rows[rowIndex]["DispOrder2"];
			object dispOrder3 = dataTable.Rows[rowIndex]["DispOrder3"];
			// With no earlier sibling these stay 0; the menu disables Up and Top for a first
			// sibling.
			object prevDispOrder = 0;
			object prevDispOrder1 = 0;
			object prevDispOrder2 = 0;
			object prevDispOrder3 = 0;
			DataRow dataRow;
			for (int i = rowIndex - 1; i >= 0; i--) {
				dataRow = dataTable.Rows[i];
				if ((int)dataRow["ProductLevel"] < productLevel) {
					break;
				}
				prevDispOrder = dataRow["DispOrder"];
				prevDispOrder1 = dataRow["DispOrder1"];
				prevDispOrder2 = dataRow["DispOrder2"];
				prevDispOrder3 = dataRow["DispOrder3"];
				// Keys deeper than the moving level are kept, so each passed subtree keeps its
				// inner order.
				switch (productLevel) {
				case 0:
					dataRow["DispOrder"] = dispOrder;
					dataRow["DispOrder1"] = dispOrder1;
					break;
				case 1:
					dataRow["DispOrder"] = dispOrder;
					dataRow["DispOrder1"] = dispOrder1;
					dataRow["DispOrder2"] = dispOrder2;
					break;
				case 2:
					dataRow["DispOrder"] = dispOrder;
					dataRow["DispOrder1"] = dispOrder1;
					dataRow["DispOrder2"] = dispOrder2;
					dataRow["DispOrder3"] = dispOrder3;
					break;
				}
				count++;
				// Walking backwards passes a sibling's descendants before the sibling itself, so
				// Up stops only after shifting that whole subtree.
				if (mode == "menuItemUp" && (int)dataRow["ProductLevel"] == productLevel) {
					break;
				}
				if (mode == "menuItemTop") {
					if ((int)dataRow["ProductLevel"] == productLevel) {
						dispOrder = prevDispOrder;
						dispOrder1 = prevDispOrder1;
						dispOrder2 = prevDispOrder2;
						dispOrder3 = prevDispOrder3;
					}
				}
			}
			// A row at the same or a shallower level ends the moving row's subtree.
			for (int i = rowIndex; i < dataTable.Rows.Count; i++) {
				dataRow = dataTable.Rows[i];
				if (i != rowIndex && (int)dataRow["ProductLevel"] <= productLevel) {
					break;
				}
				switch (productLevel) {
				case 0:
					dataRow["DispOrder"] = prevDispOrder;
					dataRow["DispOrder1"] = prevDispOrder1;
					break;
				case 1:
					dataRow["DispOrder"] = prevDispOrder;
					dataRow["DispOrder1"] = prevDispOrder1;
					dataRow["DispOrder2"] = prevDispOrder2;
					break;
				case 2:
					dataRow["DispOrder"] = prevDispOrder;
					dataRow["DispOrder1"] = prevDispOrder1;
					dataRow["DispOrder2"] = prevDispOrder2;
					dataRow["DispOrder3"] = prevDispOrder3;
					break;
				}
			}
			// count includes passed descendants; for example, one earlier sibling with one child
			// gives 2 - 2 = 0.
			return rowIndex - count;
		}
		#endregion
	}
}
