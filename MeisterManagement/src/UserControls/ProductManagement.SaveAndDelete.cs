/*
 * Manages the product editing screen: reordering product rows, setting up the screen for the
 * product type, filling the material grid, and saving or deleting a product. MoveDown rewrites the
 * DispOrder key columns of a row block and the sibling blocks it passes, so that sorting by those
 * keys gives the new order. SetProductType must run before saving or deleting, because
 * ActiveProductType and ActiveProductTypeName feed the labels, the duplicate check and every
 * message. RegistProduct runs Check, then inside one database transaction writes the master, one
 * detail per row of ProductDataTable and the image files. On failure it rolls back and restores
 * the images it backed up. DeleteProduct removes the master, the details and the images in the
 * same kind of transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GrapeCity.Win.Editors;
using MeisterControls.Classes;
using AltaLor;
using AltaLor.Classes;
using AltaLor.Enums;
using AltaLor.Forms;
using C1.Win.C1FlexGrid;
using MeisterControls.UserControls;

namespace MeisterManagement.UserControls
{
    public partial class ProductManagement : UserControl
    {
        /// <summary>
        /// Moves the block headed by rowIndex (that row plus the deeper-level rows after it) down
        /// past the next sibling block ("menuItemDown"), or past every later sibling block
        /// ("menuItemBottom"), by swapping DispOrder key values between rows. The rows themselves
        /// stay where they are, and any other mode is treated like Bottom without the block
        /// hand-over.
        /// </summary>
        private int MoveDown(string mode, DataTable dataTable, int rowIndex, int productLevel)
        {
            object dispOrderBuffer;
            object disOrder1Buffer;
            object dispOrder2Buffer;
            object dispOrder3Buffer;

            var count = 0;

            // These start as the moving row's own keys, which the first sibling block takes over
            // in the second pass.
            dispOrderBuffer = dataTable.Rows[rowIndex]["DispOrder"];
            disOrder1Buffer = dataTable.Rows[rowIndex]["DispOrder1"];
            dispOrder2Buffer = dataTable.Rows[rowIndex]["DispOrder2"];
            dispOrder3Buffer = dataTable.Rows[rowIndex]["DispOrder3"];

            // Filled in the second pass with the current row's keys before they are overwritten.
            // When that pass ends they hold the keys of the last row it rewrote, and the moving
            // block takes those in the third pass.
            var dispOrderBuffer2 = (object)0;
            var disOrder1Buffer2 = (object)0;
            var dispOrder2Buffer2 = (object)0;
            var dispOrder3Buffer2 = (object)0;

            // The keys of the row handled in the previous iteration, before rewriting. Bottom uses
            // them as the values for the next sibling block.
            var dispOrderBuffer3 = (object)0;
            var disOrder1Buffer3 = (object)0;
            var dispOrder2Buffer3 = (object)0;
            var dispOrder3Buffer3 = (object)0;

            DataRow dataRowChild;

            // First pass: find the next row at the same level, looking past rows of any level in
            // between. If none exists, tempIndex ends at Rows.Count, the second pass does nothing,
            // count stays 0 and the result is rowIndex.
            var tempIndex = rowIndex;


            // 同じ階層のデータを探す
            for (tempIndex = rowIndex + 1; tempIndex < dataTable.Rows.Count; tempIndex++)
            {
                dataRowChild = dataTable.Rows[tempIndex];

                if ((int)dataRowChild["ProductLevel"] == productLevel)
                {
                    break;
                }
            }


            // 下のデータから、上のデータを取得する
            for (var i = tempIndex; i < dataTable.Rows.Count; i++)
            {
                // Second pass: starting at the sibling head, write the target keys into every row
                // it covers, counting them.
                dataRowChild = dataTable.Rows[i];
                // The parent's last block ends the walk, so no row of the next parent is rewritten.
                if ((int)dataRowChild["ProductLevel"] < productLevel)
                {
                    break;
                }

                // 下へ
                if (mode == "menuItemDown")
                {
                    // Down stops at the second sibling head, so only the block directly below is
                    // rewritten.
                    if ((i != tempIndex) && ((int)dataRowChild["ProductLevel"] == productLevel))
                    {
                        break;
                    }
                }

                // 最後尾
                else if (mode == "menuItemBottom")
                {
                    // Bottom walks to the parent's last row. Each time a new sibling block starts,
                    // it takes the original values of the row just before it, so each block moves
                    // up into the place of the block above.
                    if ((i != tempIndex) && ((int)dataRowChild["ProductLevel"] == productLevel))
                    {
                        dispOrderBuffer = dispOrderBuffer3;
                        disOrder1Buffer = disOrder1Buffer3;
                        dispOrder2Buffer = dispOrder2Buffer3;
                        dispOrder3Buffer = dispOrder3Buffer3;
                    }
                }

                // Taken before the overwrite below, so the original keys survive in the buffers.
                dispOrderBuffer2 = dataRowChild["DispOrder"];
                disOrder1Buffer2 = dataRowChild["DispOrder1"];
                dispOrder2Buffer2 = dataRowChild["DispOrder2"];
                dispOrder3Buffer2 = dataRowChild["DispOrder3"];

                // Only the key columns up to this level are rewritten: DispOrder and DispOrder1 at
                // level 0, DispOrder2 as well at level 1, and all four at level 2. Deeper columns
                // keep each descendant's order inside its own block. Any other level changes
                // nothing but is still counted.
                switch (productLevel)
                {
                    case 0:
                        // Logs the old keys and the new keys of the row to the console, formatted
                        // with #0.
                        Console.WriteLine($"Type = {dataRowChild["ChildProductType"]} Level = {dataRowChild["ProductLevel"]} Order = {dataRowChild["DispOrder"]:#0} ({dataRowChild["DispOrder1"]:#0} {dataRowChild["DispOrder2"]:#0} {dataRowChild["DispOrder3"]:#0}) -> {dispOrderBuffer:#0} ({disOrder1Buffer:#0} {dataRowChild["DispOrder2"]:#0} {dataRowChild["DispOrder3"]:#0}) Name = {dataRowChild["FoodName"]}");
                        dataRowChild["DispOrder"] = dispOrderBuffer;
                        dataRowChild["DispOrder1"] = disOrder1Buffer;
                        break;
                    case 1:
                        Console.WriteLine($"Type = {dataRowChild["ChildProductType"]} Level = {dataRowChild["ProductLevel"]} Order = {dataRowChild["DispOrder"]:#0} ({dataRowChild["DispOrder1"]:#0} {dataRowChild["DispOrder2"]:#0} {dataRowChild["DispOrder3"]:#0}) -> {dispOrderBuffer:#0} ({disOrder1Buffer:#0} {dispOrder2Buffer:#0} {dataRowChild["DispOrder3"]:#0}) Name = {dataRowChild["FoodName"]}");
                        dataRowChild["DispOrder"] = dispOrderBuffer;
                        dataRowChild["DispOrder1"] = disOrder1Buffer;
                        dataRowChild["DispOrder2"] = dispOrder2Buffer;
                        break;
                    case 2:
                        Console.WriteLine($"Type = {dataRowChild["ChildProductType"]} Level = {dataRowChild["ProductLevel"]} Order = {dataRowChild["DispOrder"]:#0} ({dataRowChild["DispOrder1"]:#0} {dataRowChild["DispOrder2"]:#0} {dataRowChild["DispOrder3"]:#0}) -> {dispOrderBuffer:#0} ({disOrder1Buffer:#0} {dispOrder2Buffer:#0} {dispOrder3Buffer:#0}) Name = {dataRowChild["FoodName"]}");
                        dataRowChild["DispOrder"] = dispOrderBuffer;
                        dataRowChild["DispOrder1"] = disOrder1Buffer;
                        dataRowChild["DispOrder2"] = dispOrder2Buffer;
                        dataRowChild["DispOrder3"] = dispOrder3Buffer;
                        break;
                }

                // Counts every row visited, descendants included, so the return value moves by
                // whole blocks.
                count++;

                // 直前のデータを保持する
                dispOrderBuffer3 = dispOrderBuffer2;
                disOrder1Buffer3 = disOrder1Buffer2;
                dispOrder2Buffer3 = dispOrder2Buffer2;
                dispOrder3Buffer3 = dispOrder3Buffer2;
            }

            // Third pass: the moving block, from rowIndex up to the next row at the same level,
            // takes the keys held in the buffer2 set, which were read from the last row the second
            // pass rewrote.
            for (var i = rowIndex; i < dataTable.Rows.Count; i++)
            {
                dataRowChild = dataTable.Rows[i];

                // 基準となる
                if (i != rowIndex && (int)dataRowChild["ProductLevel"] == productLevel)
                {
                    break;
                }

                switch (productLevel)
                {
                    case 0:
                        Console.WriteLine($"Type = {dataRowChild["ChildProductType"]} Level = {dataRowChild["ProductLevel"]} Order = {dataRowChild["DispOrder"]:#0} ({dataRowChild["DispOrder1"]:#0} {dataRowChild["DispOrder2"]:#0} {dataRowChild["DispOrder3"]:#0}) -> {dispOrderBuffer2:#0} ({disOrder1Buffer2:#0} {dataRowChild["DispOrder2"]:#0} {dataRowChild["DispOrder3"]:#0}) Name = {dataRowChild["FoodName"]}");
                        dataRowChild["DispOrder"] = dispOrderBuffer2;
                        dataRowChild["DispOrder1"] = disOrder1Buffer2;
                        break;
                    case 1:
                        Console.WriteLine($"Type = {dataRowChild["ChildProductType"]} Level = {dataRowChild["ProductLevel"]} Order = {dataRowChild["DispOrder"]:#0} ({dataRowChild["DispOrder1"]:#0} {dataRowChild["DispOrder2"]:#0} {dataRowChild["DispOrder3"]:#0}) -> {dispOrderBuffer2:#0} ({disOrder1Buffer2:#0} {dispOrder2Buffer2:#0} {dataRowChild["DispOrder3"]:#0}) Name = {dataRowChild["FoodName"]}");
                        dataRowChild["DispOrder"] = dispOrderBuffer2;
                        dataRowChild["DispOrder1"] = disOrder1Buffer2;
                        dataRowChild["DispOrder2"] = dispOrder2Buffer2;
                        break;
                    case 2:
                        Console.WriteLine($"Type = {dataRowChild["ChildProductType"]} Level = {dataRowChild["ProductLevel"]} Order = {dataRowChild["DispOrder"]:#0} ({dataRowChild["DispOrder1"]:#0} {dataRowChild["DispOrder2"]:#0} {dataRowChild["DispOrder3"]:#0}) -> {dispOrderBuffer2:#0} ({disOrder1Buffer2:#0} {dispOrder2Buffer2:#0} {dispOrder3Buffer2:#0}) Name = {dataRowChild["FoodName"]}");
                        dataRowChild["DispOrder"] = dispOrderBuffer2;
                        dataRowChild["DispOrder1"] = disOrder1Buffer2;
                        dataRowChild["DispOrder2"] = dispOrder2Buffer2;
                        dataRowChild["DispOrder3"] = dispOrder3Buffer2;
                        break;
                }
            }

            // Example: rows A(0), A1(1), B(0), B1(1), B2(1) with Down at rowIndex 0. B, B1 and B2
            // take A's keys (count 3), A and A1 take B2's old keys, and the result is 0 + 3 = 3,
            // which is A's index after B, B1 and B2.
            return rowIndex + count;
        }

        // ------------------
        // UserControlEvent
        // ------------------

        private void InitializeCompanyList()
        {
            // Binds the company list to the company master data. It records the index of each
            // known column in its ColumnIndex field, and shows only the code and name columns,
            // with captions.
            lstCompany.DataSource = CompanyMasterManager.GetCompanyMasterList();

            foreach (ListColumn column in lstCompany.Columns)
            {
                switch (column.DataPropertyName)
                {
                    case "CompanyId":
                        ColumnIndexCompanyId = lstCompany.Columns.IndexOf(column);
                        column.Visible = false;
                        break;

                    case "CompanyCode":
                        ColumnIndexCompanyCode = lstCompany.Columns.IndexOf(column);
                        column.Visible = true;
                        column.AutoWidth = true;
                        column.Header.Text = "業者コード";
                        break;

                    case "CompanyName":
                        ColumnIndexCompanyName = lstCompany.Columns.IndexOf(column);
                        column.Visible = true;
                        column.AutoWidth = true;
                        column.Header.Text = "業者名";
                        break;

                    case "Address1":
                        ColumnIndexAddress1 = lstCompany.Columns.IndexOf(column);
                        column.Visible = false;
                        break;

                    case "Address2":
                        ColumnIndexAddress2 = lstCompany.Columns.IndexOf(column);
                        column.Visible = false;
                        break;

                    case "ManufacturerNo":
                        ColumnIndexManufacturerNo = lstCompany.Columns.IndexOf(column);
                        column.Visible = false;
                        break;

                    // Columns not named here are hidden and their index is not recorded.
                    default:
                        column.Visible = false;
                        break;
                }
            }
        }

        /// <param name="childProductType"></param>
        public void SetProductType(int childProductType)
        {
            // Seihin is the fallback, so a type value outside the three cases keeps this color. It
            // also keeps the previous ActiveProductTypeName and leaves the assortment radios as
            // they were.
            var color = Configure.BackColor.Seihin;

            ActiveProductType = childProductType;

            // The list sources are reloaded on each call, using the new type for the product group
            // combo.
            cmbProductGroup.SetListProductGroup(ActiveProductType);
            cmbDspStandard.SetListNutritionLabe(200);
            cmbCapacityUnit.SetComboProductGroup(100);

            switch (ActiveProductType)
            {
                // Only the S type shows and enables the assortment radios. H and Z hide and
                // disable both of them.
                case (int)FOODLIST_CHILD_TYPE.S:
                    ActiveProductTypeName = "製品";
                    color = Configure.BackColor.Seihin;

                    // アサイ
                    radAssortment.Visible = true;
                    radAssortment2.Visible = true;
                    radAssortment.Enabled = true;
                    radAssortment2.Enabled = true;

                    break;

                case (int)FOODLIST_CHILD_TYPE.H:
                    ActiveProductTypeName = "半製品";
                    color = Configure.BackColor.Hanseihin;

                    // アサイ
                    radAssortment.Visible = false;
                    radAssortment2.Visible = false;
                    radAssortment.Enabled = false;
                    radAssortment2.Enabled = false;

                    break;

                case (int)FOODLIST_CHILD_TYPE.Z:
                    ActiveProductTypeName = "仕込品";
                    color = Configure.BackColor.Shikomihin;

                    // アサイ
                    radAssortment.Visible = false;
                    radAssortment2.Visible = false;
                    radAssortment.Enabled = false;
                    radAssortment2.Enabled = false;

                    break;
            }

            // The captions are built from the type name and reused by Check in its warning texts.
            lblProductGroup.Text = ActiveProductTypeName + "分類";
            lblProductCode.Text = ActiveProductTypeName + "コード";
            lblProductName.Text = ActiveProductTypeName + "名";

            // LightLight gives the paler tint for read-only boxes, and Light gives the total grid
            // background in its normal, focused and highlighted states, so selection does not
            // change its color.
            var read = ControlPaint.LightLight(color);
            var normal = ControlPaint.Light(color);

            txtSeller.ReadOnlyBackColor = read;
            txtProcessor.ReadOnlyBackColor = read;
            txtImporter.ReadOnlyBackColor = read;
            txtManufacturer.ReadOnlyBackColor = read;
            txtRecipe.ReadOnlyBackColor = read;
            txtRemarks.ReadOnlyBackColor = read;

            flexFoodTotal.Styles.Normal.BackColor = normal;
            flexFoodTotal.Styles.Focus.BackColor = normal;
            flexFoodTotal.Styles.Highlight.BackColor = normal;
        }

        /// <param name="selectedList"></param>
        public void CreateFoodList(List<SelectedData> selectedList)
        {
            // Acts only when exactly one item is selected. Any other count, zero included, returns
            // without touching the grid.
            if (selectedList.Count != 1)
            {
                return;
            }

            // Rows.Fixed is the index of the first data row below the header rows.
            var i = flexFoodList.Rows.Fixed;

            // Redraw is switched off while rows are rebuilt and switched back on only after the
            // current row is set again.
            flexFoodList.Redraw = false;
            flexFoodList.Row = i;

            CreateDataRow(selectedList);

            AdjustFoodList();

            // Setting the row to -1 before setting it back makes the assignment a real change of
            // the current row, even if the grid was already on that row.
            flexFoodList.Row = -1;
            flexFoodList.Row = i;
            flexFoodList.Redraw = true;

            NoticeFoodListChanged();
        }

        /// <param name="selectedList"></param>
        public void AppendFoodList(List<SelectedData> selectedList)
        {
            // An empty selection does nothing. Any other count is appended at the first empty row
            // returned by GetEmptyRow.
            if (selectedList.Count == 0)
            {
                return;
            }

            int row = GetEmptyRow();

            flexFoodList.Redraw = false;
            flexFoodList.Row = row;

            AppendDataRow(selectedList);

            AdjustFoodList();

            flexFoodList.Row = -1;
            flexFoodList.Row = row;
            flexFoodList.Redraw = true;

            NoticeFoodListChanged();
        }

        /// <summary>
        /// 空行調整
        /// </summary>
        private void AdjustFoodList()
        {
            // Trims the grid at its first empty row, then adds rows until the visible, expanded
            // filled rows plus the added rows reach MaxShowCount, and finally makes sure the last
            // row is empty. Example: 10 filled rows, 3 of them hidden or collapsed, give a count
            // of 7, so MaxShowCount − 7 rows are added.
            int countOnlyExpandedRow = 0;

            // 空き行を除いた配合数の取得
            for (int i = flexFoodList.Rows.Fixed; i < flexFoodList.Rows.Count; i++)
            {
                // Setting Rows.Count drops this empty row and every row after it, whatever they
                // contain.
                if (IsEmptyRow(i))
                {
                    flexFoodList.Rows.Count = i;
                    break;
                }

                // Hidden or collapsed filled rows are not counted, so they do not reduce the
                // number of rows added.
                if (IsVisibledRow(i) && IsExpandedRow(i))
                {
                    countOnlyExpandedRow++;
                }
            }

            // 26 行になるように不足分を追加
            for (int i = countOnlyExpandedRow; i < MaxShowCount; i++)
            {
                // Does nothing when the count is already at or above MaxShowCount. In that case
                // the following check adds a single empty row if the last row is filled.
                AddFoodList();
            }

            // 26 行であるか判定
            if (!IsEmptyRow(flexFoodList.Rows.Count - 1))
            {
                // 空行追加
                AddFoodList();
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool Check()
        {
            // Stops at the first failed rule, shows a warning and, for the text fields, moves
            // focus there. The order is: name, code, at least one material, non-zero total weight,
            // and then the total-weight match.
            if (txtProductName.Text.Length == 0)
            {
                MessageBoxEx.Show($"{lblProductName.Text}を入力してください。", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtProductName.Select();
                return false;
            }

            if (txtProductCode.Text.Length == 0)
            {
                MessageBoxEx.Show($"{lblProductCode.Text}を入力してください。", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtProductCode.Select();
                return false;
            }

            // 配列が 1 つも入ってない
            if (flexFoodList.GetData(1, "FoodNumber") == null)
            {
                // Row 1 is read as the first material row. A null FoodNumber there counts as an
                // empty grid.
                MessageBoxEx.Show($"材料が入力されていません。", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            // 重量が 0  の場合
            double weight = (double)flexFoodTotal.GetData(0, "Weight");

            // The total weight is read from row 0 of the totals grid as a boxed double.
            if (weight == 0)
            {
                MessageBoxEx.Show($"重量が入力されていません。", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            // 総重量が
            if (chkCompoundingRate.Checked == true)
            {
                // With the compounding-rate option checked, the entered total weight must equal
                // the grid total exactly as doubles. For example, 100 against 99.5 is rejected,
                // and so is any rounding difference.
                var value = Convert.ToDouble(numAllWhite.Value);
                double total = 0;

                if (weight == null)
                {
                    total = 0;
                }
                else
                {
                    total = weight;
                }

                // Focus goes to the name box even though the mismatch is in the weight fields.
                if (value != total)
                {
                    MessageBoxEx.Show($"総重量({value})と重量合計({total})が異なります。", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                    txtProductName.Select();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 登録
        /// </summary>
        public void RegistProduct()
        {
            // 入力チェック
            if (!Check())
            {
                return;
            }

            bool existsKbn;
            bool insertKbn;

            // A new product, or an existing one whose code or name differs from the loaded IsCode
            // and IsName, must pass the duplicate check and is then saved by Insert. Only an
            // unchanged code and name lead to Update.
            if (IsNew == true)
            {
                // 新規追加

                // 品名・コードの存在チェック
                existsKbn = ProductMasterManager.ExistsProductCodeName(ActiveProductType, txtProductCode.Text, txtProductName.Text, 0);
                if (existsKbn == true)
                {
                    MessageBoxEx.Show("既に、同じ品名、コードが存在しますので登録できません。",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                    txtProductName.Select();
                    return;
                }

                insertKbn = true;
            }
            else
            {
                // 既存データ更新

                // 初期ロード時と IDコードか品名が異なる場合
                if ((txtProductCode.Text != IsCode) || (txtProductName.Text != IsName))
                {
                    // 品名・コードの存在チェック
                    existsKbn = ProductMasterManager.ExistsProductCodeName(ActiveProductType, txtProductCode.Text, txtProductName.Text, 0);
                    if (existsKbn == true)
                    {
                        MessageBoxEx.Show("既に、同じ品名、コードが存在しますので登録できません。",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);

                        txtProductName.Select();
                        return;
                    }

                    insertKbn = true;
                }

                // 品名･コードを変更していない場合
                else
                {
                    insertKbn = false;
                }
            }

            // The confirmation wording follows insertKbn, so an existing product with a changed
            // code or name is announced as a registration.
            if (MessageBoxEx.Show($"{ActiveProductTypeName}を{(insertKbn == true ? "登録" : "更新")}します。\r\n\r\nよろしいですか？", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
            {
                return;
            }

            // The master, the details and the sub-products are written in one transaction. The
            // product's existing image files are backed up first and put back if the save fails.
            var imageProductId = 0;
            // Stays null until the backup has been taken, so a failure before that point restores
            // nothing.
            List<KeyValuePair<string, string>> imageBackup = null;

            DBService.BeginTrans();

            try
            {
                // Both arrays are indexed by nesting depth. Index 0 is the edited product. When a
                // sub-product row at level L is saved, its id goes to index L + 1 and that counter
                // restarts, so the rows below it are numbered as its details from 1. Unfilled ids
                // stay 0.
                var productIdArray = new int[4];
                var countArray = new int[4];

                // Saves the header from the form fields, and its returned id becomes the parent of
                // level-0 rows.
                productIdArray[0] = RegistProductMaster(insertKbn);
                countArray[0] = 0;


                var productDetail = new List<ProductDetail>();

                foreach (DataRow dataRowParent in ProductDataTable.Rows)
                {
                    int row;
                    // A row with a non-zero AnbunOya is filed under the edited product whatever
                    // its level.
                    int anbunOya = (int)dataRowParent["AnbunOya"];
                    if (anbunOya == 0)
                    {
                        row = (int)dataRowParent["ProductLevel"];
                    }
                    else
                    {
                        row = 0;
                    }

                    var childProductType = (int)dataRowParent["ChildProductType"];
                    var anbunKbn = (bool)dataRowParent["AnbunKbn"];

                    switch (childProductType)
                    {
                        case (int)FOODLIST_CHILD_TYPE.S:
                        case (int)FOODLIST_CHILD_TYPE.H:
                        case (int)FOODLIST_CHILD_TYPE.Z:
                            // A sub-product row at level 3 would index past the arrays, throw and
                            // roll back the save, so sub-products are only saved from levels 0 to
                            // 2.
                            productIdArray[row + 1] = RegistProductMaster(dataRowParent);
                            countArray[row + 1] = 0;
                            break;

                        case (int)FOODLIST_CHILD_TYPE.M:
                            break;

                        case (int)FOODLIST_CHILD_TYPE.C:
                            break;
                    }

                    // The sub-product row itself is also added as a detail of its own parent.
                    // Example: M(0), S(0), M(1), M(1), C(0) give (P,1), (P,2), (S,1), (S,2),
                    // (P,3), where P is the edited product's id.
                    productDetail.Add(GetProductDetail(productIdArray[row], ++countArray[row], dataRowParent));
                }

                // All collected details are passed in one call, together with the active product
                // type.
                ProductMasterManager.DeleteInsert(productDetail, ActiveProductType);

                // 画像を削除
                imageProductId = productIdArray[0];
                // The backup is taken before any file is removed. With no existing images it is an
                // empty list, so a later restore still clears any images written in this attempt.
                imageBackup = BackupProductImage(imageProductId);
                // Images are replaced as a whole set: every existing file of the product is
                // removed before the current ones are copied.
                DeleteProductImage(productIdArray[0]);

                // 画像を保存
                RegistProductImage(productIdArray[0]);

                // コミット
                DBService.CommitTrans();

                // Cleared only after the commit succeeds, so a failed save leaves the screen
                // marked as modified.
                IsModified = false;


                // The success wording follows IsNew rather than insertKbn.
                MessageBoxEx.Show($"{ActiveProductTypeName}を{(IsNew == true ? "登録" : "更新")}しました。",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
            }
            catch (Exception exception)
            {
                // The rollback covers only the database. Image files are put back separately
                // below.
                DBService.RollbackTrans();

                if (imageBackup != null)
                {
                    RestoreProductImage(imageProductId, imageBackup);
                }

                MessageBoxEx.Show(exception.Message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                // Writes the exception message to the log table with the class and method name,
                // before the second failure message.
                LogTblManager.Save(990, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, exception.Message);

                MessageBoxEx.Show($"{ActiveProductTypeName}の{(IsNew == true ? "登録" : "更新")}に失敗しました。",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }

            // Runs on both paths, after a commit or after a restore, and deletes the temporary
            // backup copies.
            if (imageBackup != null)
            {
                foreach (var item in imageBackup)
                {
                    File.Delete(item.Value);
                }
            }
        }




        /// <summary>
        /// 登録
        /// </summary>
        /// <returns></returns>
        private int RegistPhotoMaster()
        {
            int row = 0;
            int index = 0;

            return row;
        }

        /// <summary>
        /// マスター登録
        /// </summary>
        /// <param name="InsertKbn"></param>
        /// <returns></returns>
        private int RegistProductMaster(bool InsertKbn)
        {
            // Copies every header field from the form into a ProductMaster carrying
            // ActiveProductId. It then calls Insert or Update as the caller decides and returns
            // the ProductId that the object holds after the call.
            var productMaster = new ProductMaster();

            productMaster.ProductId = ActiveProductId;
            productMaster.ProductType = ActiveProductType;
            productMaster.ProductCode = txtProductCode.Text;
            productMaster.ProductName = txtProductName.Text;
            productMaster.ProductDisp = txtProductDisp.Text;
            productMaster.ProductKana = txtProductKana.Text;
            productMaster.ProductGroup = Convert.ToInt32(cmbProductGroup.SelectedValue);
            productMaster.NutritionLabelIndx = Convert.ToInt32(cmbDspStandard.SelectedValue);
            productMaster.CreationDate = txtCreationDate.Value.ToDateTime();

            // btnExpirationSyohi picks the 消費期限 pair over the 賞味期限 pair, and chkExpirationDate
            // picks the dated value over the no-date value, giving four possible types.
            productMaster.ExpirationType = Convert.ToInt32(btnExpirationSyohi.Checked ?
                chkExpirationDate.Checked ? (int)ProductMaster.ExpirationTypes.消費期限 : (int)ProductMaster.ExpirationTypes.消費期限_期限なし
                :
                chkExpirationDate.Checked ? (int)ProductMaster.ExpirationTypes.賞味期限 : (int)ProductMaster.ExpirationTypes.賞味期限_期限なし
                );

            productMaster.ExpirationDate = txtExpirationDate.Value.ToDateTime();
            productMaster.ExpirationText = txtExpirationText.Text;
            productMaster.CapacityValue = Convert.ToDouble(numCapacityValue.Value);
            productMaster.CapacityUnit = cmbCapacityUnit.Text;
            productMaster.ContaminationShow = chkContaminationShow.Checked;
            productMaster.ContaminationText = txtContaminationText.Text;
            productMaster.StorageProcedure = txtStorageProcedure.Text;
            productMaster.LabelWeightText = txtLabelWeightText.Text;
            productMaster.LabelWeightValue = Convert.ToDouble(numLabelWeightValue.Value);
            productMaster.Label = "";
            productMaster.SellerId = SellerId;
            productMaster.ProcessorId = ProcessorId;
            productMaster.ImporterId = ImporterId;
            productMaster.ManufacturerId = ManufacturerId;
            productMaster.Recipe = txtRecipe.Text;
            productMaster.Remarks = txtRemarks.Text;
            productMaster.Label = ControlIngradientGrids.GetFoodLabelEdit();
            productMaster.Assortment = radAssortment2.Checked;

            if (InsertKbn == true)
            {
                ProductMasterManager.Insert(productMaster);
            }
            else
            {
                ProductMasterManager.Update(productMaster);
            }

            return productMaster.ProductId;
        }

        /// <summary>
        /// マスター登録
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        private int RegistProductMaster(DataRow dataRow)
        {
            // The row's ProductChild column holds the sub-product's ProductMaster object. Its
            // RowStates value decides the write: Unchanged and Linked write nothing, Added
            // inserts, Modified updates, and any other state writes nothing. The id is returned in
            // every case.
            var productMaster = (ProductMaster)dataRow["ProductChild"];

            switch ((RowStates)dataRow["RowState"])
            {
                case RowStates.Unchanged:
                case RowStates.Linked:
                    break;

                case RowStates.Added:
                    MessageBox.Show("ProductMaster 追加");
                    ProductMasterManager.Insert(productMaster);
                    break;

                case RowStates.Modified:
                    MessageBox.Show("ProductMaster 更新");
                    ProductMasterManager.Update(productMaster);
                    break;
            }

            return productMaster.ProductId;
        }

        /// <summary>
        /// 材料登録
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="detailNo"></param>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        private int RegistProductDetail(int productId, int detailNo, DataRow dataRow)
        {
            // Builds a detail from the row's columns and writes it at once according to RowStates.
            // Here Linked rows are inserted like Added ones, Unchanged rows are not written, and
            // the detail number passed in is returned.
            var productDetail = new ProductDetail();

            productDetail.ProductId = productId;
            productDetail.DetailNo = detailNo;
            productDetail.ChildProductType = Convert.ToInt32(dataRow["ChildProductType"]);
            productDetail.ChildProductId = Convert.ToInt32(dataRow["ChildProductId"]);
            productDetail.FoodId = Convert.ToInt32(dataRow["FoodId"]);
            productDetail.FoodNumber = Convert.ToString(dataRow["FoodNumber"]);
            productDetail.Weight = Convert.ToDouble(dataRow["Weight"]);
            productDetail.Origin = Convert.ToString(dataRow["Origin"]);
            productDetail.UsageName = Convert.ToString(dataRow["UsageName"]);
            productDetail.Gmo = Convert.ToInt32(dataRow["Gmo"]);
            productDetail.DispOrder = Convert.ToInt32(dataRow["DispOrder"]);
            productDetail.UpdateDate = dataRow["UpdateDate"].ToDateTime();
            productDetail.UpdateUser = dataRow["UpdateUser"].ToString();
            productDetail.AddDate = dataRow["AddDate"].ToDateTime();
            productDetail.AddUser = dataRow["AddUser"].ToString();

            switch ((RowStates)dataRow["RowState"])
            {
                case RowStates.Unchanged:
                    break;

                case RowStates.Added:
                case RowStates.Linked:
                    ProductDetailManager.Insert(productDetail);
                    break;

                case RowStates.Modified:
                    ProductDetailManager.Update(productDetail);
                    break;

                default:
                    break;

            }

            return productDetail.DetailNo;
        }

        /// <summary>
        /// 材料登録
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="detailNo"></param>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        private ProductDetail GetProductDetail(int productId, int detailNo, DataRow dataRow)
        {
            // Builds the same detail as RegistProductDetail and also carries AnbunKbn, AnbunOya
            // and ProductLevel, but writes nothing. RegistProduct collects these and saves them in
            // one call.
            var productDetail = new ProductDetail();

            productDetail.ProductId = productId;
            productDetail.DetailNo = detailNo;
            productDetail.ChildProductType = Convert.ToInt32(dataRow["ChildProductType"]);
            productDetail.ChildProductId = Convert.ToInt32(dataRow["ChildProductId"]);
            productDetail.FoodId = Convert.ToInt32(dataRow["FoodId"]);
            productDetail.FoodNumber = Convert.ToString(dataRow["FoodNumber"]);
            productDetail.Weight = Convert.ToDouble(dataRow["Weight"]);
            productDetail.Origin = Convert.ToString(dataRow["Origin"]);
            productDetail.UsageName = Convert.ToString(dataRow["UsageName"]);
            productDetail.Gmo = Convert.ToInt32(dataRow["Gmo"]);
            productDetail.DispOrder = Convert.ToInt32(dataRow["DispOrder"]);
            productDetail.AnbunKbn = Convert.ToBoolean(dataRow["AnbunKbn"]);
            productDetail.UpdateDate = dataRow["UpdateDate"].ToDateTime();
            productDetail.UpdateUser = dataRow["UpdateUser"].ToString();
            productDetail.AddDate = dataRow["AddDate"].ToDateTime();
            productDetail.AddUser = dataRow["AddUser"].ToString();
            if (dataRow["AnbunOya"] == null)
            {
                productDetail.AnbunOya = 0;
            }
            else
            {
                productDetail.AnbunOya = Convert.ToInt32(dataRow["AnbunOya"]);
            }

            productDetail.ProductLevel = Convert.ToInt32(dataRow["ProductLevel"]);

            return productDetail;
        }

        /// <summary>
        /// 画像の保存
        /// </summary>
        /// <param name="productId"></param>
        private void RegistProductImage(int productId)
        {
            // The four image slots map to file numbers 1 to 4. A slot with an empty path is
            // skipped, so its number gets no file.
            for (int i = 0; i < 4; i++)
            {
                if (ProductImagePath[i].Length <= 0)
                {
                    continue;
                }

                // The target name comes from the product id, the slot number and the extension
                // stored for that slot.
                string imagePath = PathService.ImagePathName(productId, i + 1, ProductImageExt[i]);

                File.Copy(ProductImagePath[i], imagePath, true);
                // Attributes such as read-only can come along with the copy. They are reset so
                // that File.Delete in DeleteProductImage can later remove the file.
                File.SetAttributes(imagePath, FileAttributes.Normal);
            }
        }

        /// <summary>
        /// 削除
        /// </summary>
        public void DeleteProduct()
        {
            // Nothing is removed unless the user confirms. Inside the transaction the master goes
            // first, then the details, then the image files.
            if (MessageBoxEx.Show($"{ActiveProductTypeName}を削除します。\r\n\r\nよろしいですか？", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
            {
                return;
            }

            // Any exception rolls back the database work and shows only a generic failure message,
            // without logging it.
            DBService.BeginTrans();

            try
            {
                // 製品マスター
                ProductMasterManager.Delete(ActiveProductId);

                // 原材料データの削除
                ProductDetailManager.Delete(ActiveProductId);

                // 画像データの削除
                DeleteProductImage(ActiveProductId);

                // コミット
                DBService.CommitTrans();

                MessageBoxEx.Show($"{ActiveProductTypeName}を削除しました。",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
            }
            catch
            {
                DBService.RollbackTrans();

                MessageBoxEx.Show($"{ActiveProductTypeName}の削除に失敗しました。",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 画像の削除
        /// </summary>
        /// <param name="productId"></param>
        private void DeleteProductImage(int productId)
        {
            // Removes every file in the top level of the image folder that matches the product's
            // file name pattern. No match means nothing is deleted.
            var fileName = PathService.ImageFileName(productId);
            var list = Directory.GetFiles(PathService.ImageRoot(), fileName, SearchOption.TopDirectoryOnly);

            foreach (var item in list)
            {
                File.Delete(item);
            }
        }

        /// <summary>
        /// 画像の退避
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        private List<KeyValuePair<string, string>> BackupProductImage(int productId)
        {
            // Copies each current image file of the product to a new temporary file and returns
            // (original path, temporary path) pairs, one per file. The list is empty when the
            // product has no images.
            var backup = new List<KeyValuePair<string, string>>();
            var list = Directory.GetFiles(PathService.ImageRoot(), PathService.ImageFileName(productId), SearchOption.TopDirectoryOnly);

            foreach (var item in list)
            {
                // GetTempFileName creates an empty file, so the copy overwrites it.
                var tempPath = Path.GetTempFileName();
                File.Copy(item, tempPath, true);
                backup.Add(new KeyValuePair<string, string>(item, tempPath));
            }

            return backup;
        }

        /// <summary>
        /// 画像の復元
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="backup"></param>
        private void RestoreProductImage(int productId, List<KeyValuePair<string, string>> backup)
        {
            // Deletes the product's current files first, so images written during the failed save
            // do not remain beside the restored ones.
            DeleteProductImage(productId);

            foreach (var item in backup)
            {
                // Each backup is copied back to its original path with attributes reset.
                File.Copy(item.Value, item.Key, true);
                File.SetAttributes(item.Key, FileAttributes.Normal);
            }
        }
    }
}
