/*
 * Fills and edits the product editing screen. SetProductData copies one ProductMaster into the
 * form's controls and state fields, looks up the seller, processor, importer and manufacturer
 * companies, and copies the product's stored images into temporary files. InitializeForm prepares
 * image slots, multiline sizes, lookup lists and the ingredient, total and nutrition grids, and
 * must run before SetProductData, which writes into the image arrays it creates. The flexFoodList
 * handlers control which cells may be edited, keep each grid row's RowState in step with the
 * matching ProductDataTable row, and trigger recalculation. The other control handlers set
 * IsModified and call NoticeProductDataChanged or NoticeFoodListChanged.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using GrapeCity.Win.Editors;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using C1.C1Excel;

using AltaLor;
using AltaLor.Classes;
using AltaLor.Enums;
using MeisterControls;

namespace MeisterManagement.UserControls {
    public partial class ProductManagement : UserControl {
        /// <summary>
        /// Loads one product into the form and into the ActiveProduct, company and image state that
        /// other members of the class read. The four ExpirationType values map onto two controls:
        /// the radio button picks the Syohi or Syomi group, and chkExpirationDate picks date entry
        /// or text entry within that group.
        /// </summary>
        private void SetProductData(ProductMaster productMaster) {

            ActiveProductId = productMaster.ProductId;
            ActiveProductType = productMaster.ProductType;

            txtCreationDate.Value = productMaster.CreationDate;
            cmbProductGroup.SelectedValue = productMaster.ProductGroup;
            txtProductCode.Text = productMaster.ProductCode;
            txtProductName.Text = productMaster.ProductName;
            txtProductDisp.Text = productMaster.ProductDisp;
            txtProductKana.Text = productMaster.ProductKana;
            cmbDspStandard.SelectedValue = productMaster.NutritionLabelIndx;
            numCapacityValue.Value = Convert.ToDecimal(productMaster.CapacityValue);
            cmbCapacityUnit.SelectedValue = productMaster.CapacityUnit;
            switch ((ProductMaster.ExpirationTypes)productMaster.ExpirationType) {
                case ProductMaster.ExpirationTypes.SyohiKigen:
                    btnExpirationSyohi.Checked = true;
                    chkExpirationDate.Checked = true;
                    break;
                case ProductMaster.ExpirationTypes.SyohiNoBi:
                    btnExpirationSyohi.Checked = true;
                    chkExpirationDate.Checked = false;
                    break;
                case ProductMaster.ExpirationTypes.SyohiNoKikan:
                    btnExpirationSyomi.Checked = true;
                    chkExpirationDate.Checked = true;
                    break;
                case ProductMaster.ExpirationTypes.SyohiNoKikanDays:
                    btnExpirationSyomi.Checked = true;
                    chkExpirationDate.Checked = false;
                    break;
            }
            txtExpirationDate.Value = productMaster.ExpirationDate;
            txtExpirationText.Text = productMaster.ExpirationText;
            txtStorageProcedure.Text = productMaster.StorageProcedure;
            chkContaminationShow.Checked = productMaster.ContaminationShow;
            txtContaminationText.Text = productMaster.ContaminationText;
            txtLabelWeightText.Text = productMaster.LabelWeightText;
            numLabelWeightValue.Value = Convert.ToDecimal(productMaster.LabelWeightValue);

            // A SellerId of zero or less means no seller: the fields are cleared and the box shows
            // only the grey caption. Otherwise the company is fetched and the caption becomes "販売者
            // " plus its name. The address is Address1 and Address2 joined with no separator. The
            // processor, importer and manufacturer blocks below follow the same pattern.
            if (productMaster.SellerId > 0) {
                CompanyMaster companyMaster = CompanyMasterManager.GetCompanyMasterData(productMaster.SellerId);
                SellerId = companyMaster.CompanyId;
                SellerName = companyMaster.CompanyName;
                SellerAddress = companyMaster.Address1 + companyMaster.Address2;
                txtSeller.Text = "販売者 " + SellerName;
                txtSeller.ForeColor = SystemColors.WindowText;
            } else {
                SellerId = 0;
                SellerName = "";
                SellerAddress = "";
                txtSeller.Text = "販売者";
                txtSeller.ForeColor = Color.DarkGray;
            }

            if (productMaster.ProcessorId > 0) {
                CompanyMaster companyMaster = CompanyMasterManager.GetCompanyMasterData(productMaster.ProcessorId);
                ProcessorId = companyMaster.CompanyId;
                ProcessorName = companyMaster.CompanyName;
                ProcessorAddress = companyMaster.Address1 + companyMaster.Address2;
                txtProcessor.Text = "加工者 " + ProcessorName;
                txtProcessor.ForeColor = SystemColors.WindowText;
            } else {
                ProcessorId = 0;
                ProcessorName = "";
                ProcessorAddress = "";
                txtProcessor.Text = "加工者";
                txtProcessor.ForeColor = Color.DarkGray;
            }

            if (productMaster.ImporterId > 0) {
                CompanyMaster companyMaster = CompanyMasterManager.GetCompanyMasterData(productMaster.ImporterId);
                ImporterId = companyMaster.CompanyId;
                ImporterName = companyMaster.CompanyName;
                ImporterAddress = companyMaster.Address1 + companyMaster.Address2;
                txtImporter.Text = "輸入者 " + ImporterName;
                txtImporter.ForeColor = SystemColors.WindowText;
            } else {
                ImporterId = 0;
                ImporterName = "";
                ImporterAddress = "";
                txtImporter.Text = "輸入者";
                txtImporter.ForeColor = Color.DarkGray;
            }

            if (productMaster.ManufacturerId > 0) {
                CompanyMaster companyMaster = CompanyMasterManager.GetCompanyMasterData(productMaster.ManufacturerId);
                ManufacturerId = companyMaster.CompanyId;
                ManufacturerName = companyMaster.CompanyName;
                ManufacturerAddress = companyMaster.Address1 + companyMaster.Address2;
                // Only the manufacturer block also carries a ManufacturerNo, which is cleared in
                // the else branch below.
                ManufacturerNo = companyMaster.ManufacturerNo;
                txtManufacturer.Text = "製造者 " + ManufacturerName;
                txtManufacturer.ForeColor = SystemColors.WindowText;
            } else {
                ManufacturerId = 0;
                ManufacturerName = "";
                ManufacturerAddress = "";
                ManufacturerNo = "";
                txtManufacturer.Text = "製造者";
                txtManufacturer.ForeColor = Color.DarkGray;
            }

            txtRecipe.Text = productMaster.Recipe;
            txtRemarks.Text = productMaster.Remarks;
            ControlIngradientGrids.SetFoodLabelEdit(productMaster.Label);

            // The two radio buttons act as a pair, so checking one clears the other; IsAssortment
            // mirrors the stored flag.
            if (productMaster.Assortment) {
                radAssortment2.Checked = true;
            } else {
                radAssortment.Checked = true;
            }
            IsAssortment = productMaster.Assortment;


            // Image slots 1 to 4 map to array indexes 0 to 3. Each file in ImageRoot matching the
            // slot's file-name pattern is copied to a new temporary file, so the form works on
            // copies. If several files match, the last one copied replaces the slot. A slot with
            // no match keeps its previous value, which InitializeForm resets to null.
            for (int i = 0; i < 4; i++) {
                string[] fileName = Directory.GetFiles(PathService.ImageRoot(), PathService.ImageFileName(productMaster.ProductId, i + 1), SearchOption.TopDirectoryOnly);
                foreach (string fn in fileName) {
                    ProductImagePath[i] = Path.GetTempFileName();
                    ProductImageExt[i] = Path.GetExtension(fn);
                    File.Copy(fn, ProductImagePath[i], true);
                    File.SetAttributes(ProductImagePath[i], FileAttributes.Normal);
                }
            }

            for (int i = 0; i < 4; i++) {
                string[] fileName = Directory.GetFiles(PathService.ImageRoot(), PathService.ImageFileName(productMaster.ProductId, i + 1), SearchOption.TopDirectoryOnly);
                foreach (string fn in fileName) {
                    ProductImagePath[i] = Path.GetTempFileName();
                    ProductImageExt[i] = Path.GetExtension(fn);
                    File.Copy(fn, ProductImagePath[i], true);
                    File.SetAttributes(ProductImagePath[i], FileAttributes.Normal);
                }
            }

            // Checking radioImage2 and then radioImage1 makes radioImage1 change to checked even
            // if it was already checked.
            radioImage2.Checked = true;

            radioImage1.Checked = true;
        }
        
        // フォーム初期化
        private void InitializeForm() {

            // Four slots, matching the four images SetProductData looks for.
            ProductImagePath = new string[4];
            ProductImageExt = new string[4];
            ProductImage1 = null;
            ProductImage2 = null;
            ProductImage3 = null;
            ProductImage4 = null;

            BackColorButtonNormal = radioImage1.BackColor;
            // The active button colour is a lightened tint of the normal radio-button background.
            BackColorButtonActive = ControlPaint.LightLight(BackColorButtonNormal);

            MultilineSmallTop = txtRecipe.Top;
            MultilineSmallHeight = txtRecipe.Height;
            // The expanded multiline box grows upward by four times its own height while its
            // bottom edge stays put. For example, Top 300 and Height 20 give a large Top of 220
            // and Height of 100, so both sizes end at 320.
            MultilineLargeTop = (txtRecipe.Top - txtRecipe.Height * 4 );
            MultilineLargeHeight = (txtRecipe.Height + txtRecipe.Height * 4);

            FoodLabelItemList = FoodLabelItemManager.GetFoodLabelItemList();
            NutritionItemList = NutritionItemManager.GetNutritionItemList();

            // 消費期限
            btnExpirationSyohi.Checked = true;
            // Setting true then false produces a Checked change whatever the designer's starting
            // value was, and leaves the box unchecked, so text entry is the default.
            chkExpirationDate.Checked = true;
            chkExpirationDate.Checked = false;

            // 直接入力原料表示
            flexFoodList.Tree.Column = flexFoodList.Cols["Outline"].Index;
            // The tree is drawn in the Outline column with dashed black lines and expand symbols.
            flexFoodList.Tree.Indent = 16;
            flexFoodList.Tree.Style = TreeStyleFlags.Symbols | TreeStyleFlags.Lines;
            flexFoodList.Tree.LineColor = Color.Black;
            flexFoodList.Tree.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // One cell style for each product-type row kind, told apart only by background colour.
            // Seihin is added without copying the Normal style, unlike the other four.
            flexFoodList.Styles.Add(StyleNames.Seihin);
            flexFoodList.Styles.Add(StyleNames.Hanseihin, flexFoodList.Styles.Normal);
            flexFoodList.Styles.Add(StyleNames.Shikomihin, flexFoodList.Styles.Normal);
            flexFoodList.Styles.Add(StyleNames.Genzairyo, flexFoodList.Styles.Normal);
            flexFoodList.Styles.Add(StyleNames.Tenkabutsu, flexFoodList.Styles.Normal);

            flexFoodList.Styles[StyleNames.Seihin].BackColor = StyleColors.Seihin;
            flexFoodList.Styles[StyleNames.Hanseihin].BackColor = StyleColors.Hanseihin;
            flexFoodList.Styles[StyleNames.Shikomihin].BackColor = StyleColors.Shikomihin;
            flexFoodList.Styles[StyleNames.Genzairyo].BackColor = StyleColors.Genzairyo;
            flexFoodList.Styles[StyleNames.Tenkabutsu].BackColor = StyleColors.Tenkabutsu;

            // Header row 0 cells from Allergy to FoodName become one merged cell with the FoodName
            // caption centred. AllowMergingEnum.Custom makes the grid honour only ranges listed in
            // MergedRanges.
            CellRange cr = flexFoodList.GetCellRange(0, flexFoodList.Cols["Allergy"].Index, 0, flexFoodList.Cols["FoodName"].Index);
            cr.Data = flexFoodList.GetData(0, "FoodName");
            cr.StyleNew.Font = flexFoodList.Styles.Fixed.Font;
            cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            flexFoodList.MergedRanges.Add(cr);
            flexFoodList.AllowMerging = AllowMergingEnum.Custom;

            // Stored integers in the Gmo column show as text: 0 blank, 1 なし, 2 あり, 3 不分別. Setting
            // DataType to int lets the stored values match the map's integer keys.
            Hashtable ht = new Hashtable();
            ht.Add(0, "");
            ht.Add(1, "なし");
            ht.Add(2, "あり");
            ht.Add(3, "不分別");
            Column col = flexFoodList.Cols["Gmo"];
            col.DataType = typeof(int);
            col.DataMap = ht;

            // 直接入力原料合計
            flexFoodTotal.SetData(0, "FoodName", "合\u3000\u3000計");
            // Single-row totals grid: the label reads 合計 with full-width spaces, and the rate and
            // weight cells start blank.
            flexFoodTotal.SetData(0, "CompoundingRate", "");
            flexFoodTotal.SetData(0, "Weight", "");


            // 栄養成分
            int index = 0;
            // Only items with ItemType 1 and IsShowLabel become columns, in list order. The first
            // six reuse existing columns 0 to 5 and later ones are appended. Each column is named
            // by ItemCode, sized like column 0, and formatted with its DecimalDigit places, so 1
            // gives "N1". The header uses DispName, or ItemName when DispName is empty.
            foreach (NutritionItem nutritionItem in NutritionItemList) {
                if (nutritionItem.ItemType == 1 && nutritionItem.IsShowLabel) {
                    Column column;
                    if (index < 6) {
                        column = flexNutrition.Cols[index];
                    } else {
                        column = flexNutrition.Cols.Add();
                    }
                    column.Name = nutritionItem.ItemCode;
                    column.Width = flexNutrition.Cols[0].Width;
                    column.DataType = typeof(double);
                    column.Format = "N" + nutritionItem.DecimalDigit.ToString();
                    flexNutrition.SetData(0, index, nutritionItem.DispName.Length == 0 ? nutritionItem.ItemName : nutritionItem.DispName);
                    index++;
                }
            }
            flexNutrition.Styles[CellStyleEnum.Fixed].TextAlign = TextAlignEnum.CenterCenter;
            flexNutrition.LeftCol = 0;
            // The scroll buttons assume six visible columns. With 8 nutrition columns and LeftCol
            // 0, left is disabled and right is enabled because 0 + 6 < 8.
            btnNutritionLeft.Enabled = flexNutrition.LeftCol > 0;
            btnNutritionRight.Enabled = flexNutrition.LeftCol + 6 < flexNutrition.Cols.Count;

            InitializeCompanyList();    // 企業一覧を初期化
        }

        private void flexFoodList_MouseEnterCell(object sender, RowColEventArgs e) {
        }
        private void flexFoodList_MouseLeaveCell(object sender, RowColEventArgs e) {
            // Clears the grid's tooltip when the pointer leaves a cell.
            toolTip.SetToolTip(flexFoodList, "");
        }

        private void flexFoodList_MouseClick(object sender, MouseEventArgs e) {
            switch (e.Button) {
                case MouseButtons.Left:
                    switch (flexFoodList.Cols[flexFoodList.Col].Name) {
                        case "Outline":
                            break;
                        case "FoodNumber":
                        case "FoodName":
                        case "Allergy":
                        case "CompoundingRate":
                        case "Weight":
                        case "Cost":
                        case "Origin":
                        case "UsageName":
                        case "Gmo":
                            // 最終行
                            if (flexFoodList.Row >= flexFoodList.Rows.Fixed && IsEmptyRow(flexFoodList.Row)) {
                                flexFoodList.Row = GetEmptyRow();
                                GridFoodListAppend();
                            }
                            break;
                        case "DispOrder":
                            break;
                    }
                    break;
                case MouseButtons.Right:
                    // A right click first moves the selection to the cell under the pointer, so
                    // later actions work on that cell.
                    HitTestInfo hit = flexFoodList.HitTest(e.X, e.Y);
                    flexFoodList.Select(hit.Row, hit.Column);
                    break;
            }
        }

        private void flexFoodList_BeforeRowColChange(object sender, RangeEventArgs e) {
            C1FlexGrid flex = (C1FlexGrid)sender;
            CellRange cr = e.NewRange;
            // Refuses to move to any row after the first data row while the row above it is empty.
            // This stops the cursor from going past the first blank row.
            if (( cr.TopRow > flex.Rows.Fixed && IsEmptyRow(e.NewRange.TopRow - 1))) {
                e.Cancel = true;
            }
        }

        private void flexFoodList_RowColChange(object sender, EventArgs e) {
            C1FlexGrid flex = (C1FlexGrid)sender;
            int childProductType;
            // Grid rows map to ProductDataTable rows by subtracting the fixed-row count. With one
            // fixed row, grid row 3 is table row 2. Fixed rows and rows past the table's end get
            // type None, an empty name and new empty ingredient objects.
            if (flex.Row < ProductDataTable.Rows.Count + flex.Rows.Fixed && flex.Row >= flex.Rows.Fixed) {
                DataRow row = ProductDataTable.Rows[flex.Row - flex.Rows.Fixed];
                childProductType = (int)row["ChildProductType"];
                CurFoodName = (string)row["FoodName"];
                CurFoodTomato = (FoodIngredientTomato)row["PerWeightTomato"];
                CurFoodAmino = (FoodIngredientAmino)row["PerWeightAmino"];
                CurFoodFatty = (FoodIngredientFatty)row["PerWeightFatty"];
                CurFoodCar = (FoodIngredientCar)row["PerWeightCar"];
            } else {
                childProductType = ProductTypes.None;
                CurFoodName = "";
                CurFoodTomato = new FoodIngredientTomato();
                CurFoodAmino = new FoodIngredientAmino();
                CurFoodFatty = new FoodIngredientFatty();
                CurFoodCar = new FoodIngredientCar();
            }
            // Landing on a Genzairyo or Tenkabutsu row opens the editor at once. Whether editing
            // actually starts is then decided by flexFoodList_StartEdit.
            switch (childProductType) {
                default:
                    break;
                case ProductTypes.Genzairyo:
                case ProductTypes.Tenkabutsu:
                    flex.StartEditing();
                    break;
            }

            GridFoodListRowColChange();
        }

        private void flexFoodList_StartEdit(object sender, RowColEventArgs e) {
            Trace.WriteLine("flexFoodList_StartEdit()");
            C1FlexGrid flex = flexFoodList;
            // A row without an integer ChildProductType is never editable. parentType is read from
            // ProductLevel and stays 0 when that cell is null.
            object childProductType = flex.GetData(e.Row, "ChildProductType");
            int parentType = 0;

            if (flex.GetData(e.Row, "ProductLevel") != null) {
                parentType = (int)flex.GetData(e.Row, "ProductLevel");
            }

            if (childProductType == null) {
                e.Cancel = true;
            } else if (!(childProductType is int)) {
                e.Cancel = true;
            } else {
                switch (flex.Cols[e.Col].Name) {
                    // Weight and CompoundingRate are opposites chosen by chkCompoundingRate. Each
                    // one is editable only for Genzairyo or Tenkabutsu rows at level 0, that is,
                    // rows not nested under another product.
                    case "Weight":
                        if (chkCompoundingRate.Checked) {
                            e.Cancel = true;
                        } else {
                            switch ((int)childProductType) {
                                case ProductTypes.Genzairyo:
                                case ProductTypes.Tenkabutsu:
                                    if (parentType != 0) {
                                        e.Cancel = true;
                                    }
                                    break;
                                default:
                                    e.Cancel = true;
                                    break;
                            }
                        }
                        break;
                    case "UsageName":
                        // Usage can be edited only on Tenkabutsu rows. The editor used is the
                        // per-row control stored in the table's ControlUsage column, not a shared
                        // one.
                        if ((int)childProductType == ProductTypes.Tenkabutsu) {
                            DataRow row = ProductDataTable.Rows[e.Row - flex.Rows.Fixed];
                            flex.Editor = (Control)row["ControlUsage"];
                        } else {
                            e.Cancel = true;
                        }
                        break;
                    case "CompoundingRate":
                        if (chkCompoundingRate.Checked) {
                            switch ((int)childProductType) {
                                case ProductTypes.Genzairyo:
                                case ProductTypes.Tenkabutsu:
                                    if (parentType != 0) {
                                        e.Cancel = true;
                                    }
                                    break;
                                default:
                                    e.Cancel = true;
                                    break;
                            }
                        } else {
                            e.Cancel = true;
                        }
                        break;
                    default:
                        // Every other column is read-only.
                        e.Cancel = true;
                        break;
                }
            }
        }

        private void flexFoodList_ChangeEdit(object sender, EventArgs e) {
            Trace.WriteLine("flexFoodList_ChangeEdit()");

            switch (flexFoodList.Cols[flexFoodList.Col].Name) {
                case "Weight":
                case "UsageName":
                    // 変更行のデータステータスを変更済みにする
                    Row r = flexFoodList.Rows[flexFoodList.Row];
                    DataRow dr = ProductDataTable.Rows[flexFoodList.Row - flexFoodList.Rows.Fixed];
                    if (r["RowState"].Equals(RowStates.Unchanged)) {
                        r["RowState"] = RowStates.Modified;
                        dr["RowState"] = RowStates.Modified;
                    }

                    // 親行のデータステータスを追加にする
                    int level = (int)dr["ProductLevel"];
                    // For a nested row, the row becomes Added, and so does the nearest row above
                    // it whose ProductLevel is exactly one less, which is its direct parent.
                    // Ancestors further up are not changed. The Equals check needs ProductLevel
                    // stored as a boxed int.
                    if (level > 0) {
                        r["RowState"] = RowStates.Added;
                        dr["RowState"] = RowStates.Added;
                        for (int i = flexFoodList.Row - 1; i >= flexFoodList.Rows.Fixed; i--) {
                            r = flexFoodList.Rows[i];
                            dr = ProductDataTable.Rows[i - flexFoodList.Rows.Fixed];
                            if (dr["ProductLevel"].Equals(level - 1)) {
                                r["RowState"] = RowStates.Added;
                                dr["RowState"] = RowStates.Added;
                                break;
                            }
                        }
                    }
                    IsModified = true;
                    break;
            }
        }
        
        private void flexFoodList_AfterEdit(object sender, RowColEventArgs e) {
            Trace.WriteLine("flexFoodList_AfterEdit()");
            // After an edit ends, the value for the edited column is recalculated and the
            // food-list change is announced.
            switch (flexFoodList.Cols[e.Col].Name) {
                case "Weight":
                    SetWeight();
                    NoticeFoodListChanged();
                    break;
                case "CompoundingRate":
                    SetCompoundingRate();
                    NoticeFoodListChanged();
                    break;
                case "UsageName":
                    SetUsageName();
                    NoticeFoodListChanged();
                    break;
            }
        }

        private void flexFoodList_AfterCollapse(object sender, RowColEventArgs e) {
            // Redraw is turned off while AdjustFoodList rearranges the grid after a node
            // collapses, so it repaints once at the end.
            flexFoodList.Redraw = false;
            AdjustFoodList();
            flexFoodList.Redraw = true;
        }

        private void editorUsage_Click(object sender, EventArgs e) {
            // The usage editor's side button sits inside the GcComboBox, so its Parent is the
            // combo, whose drop-down list is then opened.
            SymbolButton button = (SymbolButton)sender;
            GcComboBox editor = (GcComboBox)button.Parent;
            editor.Drop();
        }

        private void editorUsage_SelectedIndexChanged(object sender, EventArgs e) {
        }

        void flexFoodList_KeyDownEdit(object sender, KeyEditEventArgs e) {
            C1FlexGrid flexGrid = (C1FlexGrid)sender;
            switch (e.KeyCode) {
            // During editing, Up moves to the row above but not into the fixed rows. Down moves on
            // only if the current row is not blank.
            case Keys.Up:
                if (flexGrid.Row > flexGrid.Rows.Fixed) {
                    flexGrid.Row--;
                }
                break;
            case Keys.Down:
                if (!IsEmptyRow(e.Row)) {
                    flexGrid.Row++;
                }
                break;
            }
        }

        /// <summary>
        /// 項目の変更通知
        /// </summary>
        private void control_TextChanged(object sender, EventArgs e) {
            IsModified = true;
            // AllFoodName prefers the display name and falls back to the product name when the
            // display name is empty.
            AllFoodName = txtProductDisp.Text.Length > 0 ? txtProductDisp.Text : txtProductName.Text;
        }
        private void control_ValueChanged(object sender, EventArgs e) {
            IsModified = true;
        }
        private void control_SelectedIndexChanged(object sender, EventArgs e) {
            IsModified = true;
            // Selection changes announce the new data at once, while text is announced only on
            // leaving the control or pressing Return, as the next two handlers do.
            NoticeProductDataChanged();
        }
        private void control_Leave(object sender, EventArgs e) {
            NoticeProductDataChanged();
        }
        private void control_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                NoticeProductDataChanged();
            }
        }
        private void btnExpirationDate_CheckedChanged(object sender, EventArgs e) {
            IsModified = true;
            NoticeProductDataChanged();
        }
        private void chkExpirationDate_CheckedChanged(object sender, EventArgs e) {
            // Exactly one of the date picker and the free-text box is visible at a time.
            txtExpirationDate.Visible = chkExpirationDate.Checked;
            txtExpirationText.Visible = !chkExpirationDate.Checked;
            IsModified = true;
            NoticeProductDataChanged();
        }
        private void chkContaminationShow_CheckedChanged(object sender, EventArgs e) {
            IsModified = true;
            NoticeProductDataChanged();
        }
        private void numLabelWeightValue_ValueChanged(object sender, EventArgs e) {
            IsModified = true;
            // The label weight feeds the weight calculation, so SetWeight runs before the food
            // list change is announced.
            SetWeight();
            NoticeFoodListChanged();
        }
        private void txtMultiline_Enter(object sender, EventArgs e) {
            // On entry, the box expands to the large size set in InitializeForm and becomes
            // editable with a vertical scroll bar. Its first side button is shown too.
            // MultilineEnterByMouse records whether a mouse button was held down at entry.
            GcTextBox textBox = (GcTextBox)sender;
            SymbolButton button = (SymbolButton)textBox.SideButtons[0];
            button.Visible = ButtonVisibility.ShowAlways;
            textBox.ReadOnly = false;
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.Top = MultilineLargeTop;
            textBox.Height = MultilineLargeHeight;
            MultilineEnterByMouse = Control.MouseButtons != MouseButtons.None;
        }
        private void txtMultiline_Leave(object sender, EventArgs e) {
            // On leaving, every change made in txtMultiline_Enter is undone: the box goes back to
            // its small read-only size, and its side button is hidden.
            GcTextBox textBox = (GcTextBox)sender;
            SymbolButton button = (SymbolButton)textBox.SideButtons[0];
            button.Visible = ButtonVisibility.NotShown;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.None;
            textBox.Top = MultilineSmallTop;
            textBox.Height = MultilineSmallHeight;
        }
    }
}
