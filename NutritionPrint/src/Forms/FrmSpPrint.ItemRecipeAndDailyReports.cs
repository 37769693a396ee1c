/*
 * Fills Spread sheets loaded from Excel templates for four printouts: a recipe and materials sheet
 * for one dish menu, a one-day nutrient detail table, a meal inspection sheet listing each meal's
 * dish names, and a food-unit sheet with per-meal and daily unit totals. Each public report method
 * sets the form's shared ExcelName and SheetName fields, opens template_ plus that name from the
 * template90 folder under the data root, calls FrmSpClear, and writes cells at fixed template
 * positions. Each then sets the row and column counts to the used area. In the meal tables passed
 * in, column 3 holds a food number and a ★ there marks a dish row whose column 4 is the dish name.
 * Make_KondateTable and PrItemDelete are helpers for the inspection sheet and the nutrient table.
 */
using FarPoint.Win.Spread;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NutritionPrint.Forms
{
    public partial class FrmSpPrint : Form
    {
        /// <summary>
        /// レシピ材料印刷
        /// </summary>
        /// <param name="oneItemMenuMasterId">献立Id</param>
        /// <param name="oneItemMenuMaster">献立Master</param>
        /// <param name="dataTable">食材グループ再計算結果(RecalcProcess結果)</param>
        public void Prレシピ材料(int oneItemMenuMasterId, ref OneItemMenuMaster oneItemMenuMaster,
                                 ref DataTable dataTable)
        {
            // Sets the form's shared ExcelName, SheetName, PrYoko and PrSize fields. The template
            // path below is built from ExcelName, so the template file must be named template_
            // followed by this name.
            ExcelName = "レシピ材料印刷.xlsx";
            SheetName = "レシピ材料印刷";
            PrYoko = true;
            PrSize = "A3";

            // The template is loaded before FrmSpClear runs, so the clearing acts on the freshly
            // loaded sheet.
            string ExcelOpen = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string SpdSave = PathService.Temp() + @"work\" + ExcelName;
            Spread1.OpenExcel(ExcelOpen);
            Spread1.ActiveSheetIndex = 0;
            FrmSpClear();

            int RowNo = 0,
                id = 0,
                j = 0;
            System.Collections.ArrayList recipe;
            int HyosijiPageHeight = 0;
            int kaigyo = 0;

            FoodNameWeight KotoeiData = new FoodNameWeight();
            // isPeopleNumbers is printed in every 材料 header as the serving count.
            int isPeopleNumbers = oneItemMenuMaster.NoOfPersons;

            // Row 0 holds the menu name in column 1 and the creation date, formatted yyyy/MM/dd,
            // in column 9.
            Spread1.ActiveSheet.Cells[0, 1].Value
                                             = oneItemMenuMaster.Name;
            Spread1.ActiveSheet.Cells[0, 9].Value
                                             = "献立日:"
                                               + oneItemMenuMaster.ItemCreationDate.ToString("yyyy/MM/dd");

            // id numbers the dishes from 1 in the order their ★ rows appear, and j is the running
            // Order within the current dish.
            RowNo = 3;
            id = 0;
            j = 0;
            string itemName = "";
            string sHosyo = "";
            recipe = new System.Collections.ArrayList();
            // The last row of dataTable is never read, because the loop stops at Count - 1. Rows
            // with a blank column 3 are skipped, and material rows before the first ★ row are
            // dropped because id is still 0.
            for (int i = 0; i < dataTable.Rows.Count - 1;
                i++)
            {
                DataRow dataRow = dataTable.Rows[i];

                // Column 3 must hold a string, because the direct cast does not accept DBNull.
                string strNumber = (string)dataRow[3];
                if (strNumber.Trim() != "")
                {
                    // A ★ starts a new dish. The dish counter advances and Order restarts at 0.
                    // The recipe text and pretreatment text are fetched once for the dish, by the
                    // group and the id in column 1, and are reused for all of its materials.
                    if (strNumber.Trim() == "★")
                    {
                        id++;
                        j = 0;
                        itemName
                            = OneItemMenuMasterManager.GetRecipe(
                                NMService.isGroupId,
                                (int)dataRow[1]);
                        sHosyo
                            = OneItemMenuMasterManager.GetPretreatment(
                                NMService.isGroupId, (int)dataRow[1]);
                    }

                    // The ★ row itself also passes through this block, so each dish's first entry
                    // has FoodNumber ★ and the dish name from column 4 in MaterialName; the print
                    // loop below keys on that entry.
                    if (id > 0)
                    {
                        KotoeiData.ID
                            = id;
                        KotoeiData.ItemName
                            = itemName;
                        KotoeiData.Order
                            = j;
                        KotoeiData.StandardUnit
                            = "";
                        KotoeiData.FoodNumber
                            = (string)dataRow[3];
                        KotoeiData.MaterialName
                            = (string)dataRow[4];
                        KotoeiData.Parentheses
                            = sHosyo;
                        KotoeiData.Recipe
                            = itemName;
                        // 重量情報の取得
                        string sWeight
                            = (string)dataRow[5];
                        double dbWeight;

                        // Column 5 is the weight as text. Anything that does not parse, such as an
                        // empty string, is stored as 0.0.
                        if (double.TryParse(sWeight, out dbWeight))
                        {
                            KotoeiData.Weight
                                = double.Parse(sWeight);
                        }
                        else
                        {
                            KotoeiData.Weight
                                = 0.0;
                        }
                        // グループ情報の取得

                        if ((string)dataRow[9] != "")
                        {
                            // A non-empty group name in column 9 becomes a separate entry placed
                            // just before the material. Its other text fields are empty, so the
                            // print loop treats it as a group heading, and the material's Order is
                            // moved past it.
                            FoodNameWeight Work = new FoodNameWeight();

                            Work.ID
                                            = id;
                            Work.ItemName
                                            = "";
                            Work.Order
                                            = j;
                            Work.FoodNumber
                                            = "";
                            Work.MaterialName
                                            = "";
                            Work.Weight
                                            = 0.0;
                            Work.GroupName
                                            = (string)dataRow[9];
                            Work.Parentheses
                                            = "";
                            recipe.Add(Work);
                            j++;
                            KotoeiData.Order
                                = j;
                        }
                        // GroupName is cleared so that the material entry is not printed as a
                        // heading itself.
                        KotoeiData.GroupName
                            = "";
                        // カッコ情報の取得
                        if ((string)dataRow[8] == "┛")
                        {
                            // Column 8 bracket marks are swapped for their corner forms: ┛ prints
                            // as ┗ and ┓ prints as ┏. Any other mark, including an empty one, is
                            // kept as it is. This value replaces the pretreatment text set above.
                            KotoeiData.Parentheses
                                = "┗";
                        }
                        else if ((string)dataRow[8] == "┓")
                        {
                            KotoeiData.Parentheses
                                = "┏";
                        }
                        else
                        {
                            KotoeiData.Parentheses
                                = (string)dataRow[8];
                        }
                        recipe.Add(KotoeiData);
                        j++;
                        // When NMService.isSunitDsp is set, a standard-unit line follows the
                        // material if FoodStandardUnitManager finds one for its food number and
                        // weight. The line reads PerUnit, then a space, then DisplayUnit.
                        if (NMService.isSunitDsp)
                        {
                            var isTandi
                                = FoodStandardUnitManager.GetItem(
                                    KotoeiData.FoodNumber,
                                    KotoeiData.Weight);

                            if (isTandi != null)
                            {
                                FoodNameWeight Work = new FoodNameWeight();
                                Work.ID
                                    = id;
                                Work.ItemName
                                    = "";
                                Work.Order
                                    = j;
                                Work.FoodNumber
                                    = "";
                                Work.MaterialName
                                    = "";
                                Work.Weight
                                    = 0.0;
                                Work.GroupName
                                    = "";
                                // When the material opens or continues a bracket (┏ or ┃), the
                                // extra line carries ┃ so that the bracket runs unbroken down
                                // column 1. Otherwise the line has no mark.
                                if ((KotoeiData.Parentheses
                                     == "┏")
                                    || (KotoeiData.Parentheses
                                        == "┃"))
                                {
                                    Work.Parentheses
                                        = "┃";
                                }
                                else
                                {
                                    Work.Parentheses
                                        = "";
                                }
                                Work.StandardUnit
                                    = isTandi.PerUnit
                                      + " "
                                      + isTandi.DisplayUnit;
                                recipe.Add(Work);
                                j++;
                            }
                        }
                    }
                }
            }
            // HyosijiPageHeight starts as the number of dish entries, which is the number of rows
            // the dish-name list in the top area uses: one per dish, from row 3.
            foreach (FoodNameWeight data
                     in recipe)
            {
                if (data.FoodNumber.Trim() == "★")
                {
                    HyosijiPageHeight++;
                }
            }
            {
                // IndexOf returns -1 when ':\' is absent, and a drive path such as C:\ gives 1.
                // Only paths with ':\' after the first character are used as given; all others get
                // the image root prefixed.
                string LoadImagePath
                    = oneItemMenuMaster.ImageFileName;

                if (LoadImagePath.IndexOf(@":\")
                    <= 0)
                {
                    LoadImagePath
                        = PathService.ImageRoot()
                          + LoadImagePath;
                }

                System.IO.FileInfo fi
                    = new System.IO.FileInfo(
                        LoadImagePath);

                // A missing image file is skipped without error, and the top area then keeps only
                // the dish-list rows.
                if (fi.Exists == true)
                {
                    SetMagen(3, 2, 15, 6);
                    SetCelAlignV(CellVerticalAlignment.Top,
                                 3, 2, 3, 2);
                    Image img
                        = System.Drawing.Image.FromFile(
                            LoadImagePath);

                    FarPoint.Win.Spread.CellType.ImageCellType
                        ImgCell
                            = new FarPoint.Win.Spread.
                              CellType.ImageCellType();
                    Spread1.ActiveSheet.Cells[3, 2].CellType
                        = ImgCell;
                    Spread1.ActiveSheet.Cells[3, 2].Value
                        = img;
                    // With an image, the top area keeps at least 15 rows from row 3, so the row
                    // removal at the end does not cut into the image area. A dish count above 15
                    // keeps its own count.
                    if (HyosijiPageHeight
                        < 15)
                    {
                        HyosijiPageHeight
                            = 15;
                    }
                }
                // Row 52 is the first dish's 材料 header row, because the first dish title goes on
                // row 51. It is written here and again when that dish is printed.
                Spread1.ActiveSheet.Cells[52, 1].Value
                                                 = "●";
                SetMagen(52, 2, 1, 3);
                Spread1.ActiveSheet.Cells[52, 2].Value
                                                 = "材料　　（"
                                                   + isPeopleNumbers
                                                     + "人分）";

                for (int i = 1; i < id; i++)
                {
                    RowNo = (i - 1) * 53 + 104;
                }

                // rHosyo counts the rows used by the current dish block. It starts at 2 for the
                // title and header rows. A value of 0 means no dish has been printed yet.
                int rHosyo = 0;
                foreach (FoodNameWeight printData
                         in recipe)
                {
                    if (printData.FoodNumber.Trim()
                        == "★")
                    {
                        // Later dish titles sit 16 rows below the previous title. After a block of
                        // rHosyo rows, RowNo is the title row plus rHosyo - 1, so adding 16 -
                        // rHosyo + 1 lands on title + 16. Example: rHosyo = 7 gives title + 6,
                        // plus 10. A block longer than 16 rows is followed by one blank row
                        // instead.
                        if (rHosyo > 0)
                        {
                            if (rHosyo <= 16)
                            {
                                RowNo += 16 - rHosyo + 1;
                            }
                            else
                            {
                                RowNo += 2;
                            }
                        }
                        else
                        {
                            // The first dish title always goes on row 51, just below the
                            // template's top area.
                            RowNo = 51;
                        }

                        // 罫線
                        for (int i = 1; i <= 10; i++)
                        {
                            SetLine(RowNo, i);
                        }
                        // The dish name goes, centred, in column 1 of the title row.
                        SetMagen(RowNo, 1, 1, 10);
                        SetCelAlign(CellHorizontalAlignment.Center,
                                    RowNo, 1, RowNo, 1);
                        Spread1.ActiveSheet.Cells[RowNo, 1].Value
                                                     = printData.MaterialName;

                        // The same dish name is also listed in column 9 of the top area at row ID
                        // + 2, so dish 1 lands on row 3. These are the rows that HyosijiPageHeight
                        // keeps.
                        SetMagen(printData.ID + 2, 9,
                                 1, 2);
                        Spread1.ActiveSheet.Cells[printData.ID + 2,
                                                  9].Value
                            = printData.MaterialName;

                        SetCelAlign(
                            CellHorizontalAlignment.Left,
                            RowNo + 1, 8,
                            RowNo + 1, 8);
                        SetCelAlignV(
                            CellVerticalAlignment.Top,
                            RowNo + 1, 8,
                            RowNo + 1, 8);
                        // The recipe text goes, top-left aligned, in column 8 of the header row,
                        // beside the materials list. kaigyo takes its newline count and is
                        // overwritten for each dish, so after the loop it holds the last dish's
                        // count.
                        Spread1.ActiveSheet.Cells[RowNo + 1, 8].Value
                            = printData.Recipe;
                        kaigyo
                            = CountChar(
                                printData.Recipe,
                                '\n');
                        Spread1.ActiveSheet.Cells[RowNo + 1, 1].Value
                                                     = "●";
                        SetMagen(RowNo + 1, 2, 1, 3);
                        Spread1.ActiveSheet.Cells[RowNo + 1, 2].Value
                                                     = "材料　　（"
                                                       + isPeopleNumbers
                                                       + "人分）";

                        // RowNo now points at the header row, and each following entry moves down
                        // one row before it writes.
                        rHosyo = 2;
                        RowNo++;
                    }
                    else
                    {
                        // グループ情報 表示
                        if (printData.GroupName
                            != "")
                        {
                            // A group entry prints its name in column 1 and clears column 5.
                            RowNo++;
                            SetMagen(RowNo, 1, 1, 3);
                            Spread1.ActiveSheet.Cells[RowNo,
                                                      1].Value
                                = printData.GroupName;
                            Spread1.ActiveSheet.Cells[RowNo,
                                                      5].Value
                                = "";
                        }
                        else if (printData.Parentheses
                                 != "")
                        {
                            // An entry with a bracket mark prints the mark in column 1. A
                            // standard-unit line then shows only its unit text in column 4. A
                            // material shows its name in column 2, its weight in column 4 and g in
                            // column 5.
                            RowNo++;
                            Spread1.ActiveSheet.Cells[RowNo,
                                                      1].Value
                                = printData.Parentheses;
                            if (printData.StandardUnit
                                != "")
                            {
                                Spread1.ActiveSheet.Cells[RowNo,
                                                          4].Value
                                    = printData.StandardUnit;
                                Spread1.ActiveSheet.Cells[RowNo,
                                                          5].Value
                                    = "";
                            }
                            else
                            {
                                Spread1.ActiveSheet.Cells[RowNo,
                                                          2].Value
                                    = printData.MaterialName;
                                Spread1.ActiveSheet.Cells[RowNo,
                                                          4].Value
                                    = printData.Weight;
                                Spread1.ActiveSheet.Cells[RowNo,
                                                          5].Value
                                    = "g";
                            }
                        }
                        else if (printData.StandardUnit
                                 != "")
                        {
                            // A standard-unit line without a bracket shows only its unit text in
                            // column 4.
                            RowNo++;
                            Spread1.ActiveSheet.Cells[RowNo,
                                                      4].Value
                                = printData.StandardUnit;
                            Spread1.ActiveSheet.Cells[RowNo,
                                                      5].Value
                                = "";
                        }
                        else
                        {
                            // A plain material shows its name in column 2, its weight in column 4
                            // and g in column 5.
                            RowNo++;
                            Spread1.ActiveSheet.Cells[RowNo,
                                                      2].Value
                                = printData.MaterialName;
                            Spread1.ActiveSheet.Cells[RowNo,
                                                      4].Value
                                = printData.Weight;
                            Spread1.ActiveSheet.Cells[RowNo,
                                                      5].Value
                                = "g";
                        }
                        // Every non-title entry takes exactly one row, so rHosyo equals the number
                        // of rows the block uses.
                        rHosyo++;
                    }
                }
                // RowNo moves to the row after the last entry. If fewer than kaigyo - 1 rows are
                // listed below row 52, the recipe area at row 52, column 8 gets kaigyo + 2 rows
                // and RowNo moves to its end. Example: RowNo = 58 and kaigyo = 10 give 6 < 9, a
                // 12-row span, and RowNo = 64.
                RowNo++;
                if (RowNo - 52 < kaigyo - 1)
                {
                    SetMagen(52, (8), kaigyo + 2, 2);
                    RowNo = 52 + kaigyo + 2;
                }
                else
                {
                    SetMagen(52, (8), RowNo - 52, 2);
                }
                // Template rows from RowNo up to row 498 are removed, and RowCount then leaves two
                // rows from RowNo. The removal count assumes a 500-row template.
                Spread1.ActiveSheet.Rows.Remove(RowNo, 500 - RowNo - 1);
                Spread1.ActiveSheet.RowCount
                    = RowNo + 2;
                Spread1.ActiveSheet.ColumnCount = 12;
                // The unused part of the top area, rows 3 + HyosijiPageHeight through 49, is
                // removed last. Every row number above was computed on the template's fixed
                // layout, and removing these rows earlier would shift them. Example: 4 dishes and
                // no image remove 43 rows from row 7, and the first dish title moves from row 51
                // to row 8.
                Spread1.ActiveSheet.Rows.Remove(3 + HyosijiPageHeight, 50 - HyosijiPageHeight - 3);

                // Only the first sheet stays visible and takes the menu name. The template must
                // have at least four sheets.
                Spread1.Sheets[1].Visible = false;
                Spread1.Sheets[2].Visible = false;
                Spread1.Sheets[3].Visible = false;
                Spread1.ActiveSheet.SheetName = oneItemMenuMaster.Name;
            }

        }

        /// <summary>
        /// 栄養成分詳細表(一日)出力
        /// </summary>
        /// <param name="PrKbn"></param>
        /// <param name="menu"></param>
        public void Pr栄養成分詳細表一日出力(int PrKbn, PrMenuData menu)
        {
            // Uses the same template and field setup as the recipe print. Here OpenExcel is called
            // on the active sheet.
            ExcelName = "統計栄養成分詳細表一日.xlsx";
            SheetName = "栄養成分詳細表一日";
            PrYoko = true;
            PrSize = "A3";

            string ExcelOpen = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string SpdSave = PathService.Temp() + @"work\" + ExcelName;
            Spread1.ActiveSheet.OpenExcel(ExcelOpen, 0);
            FrmSpClear();

            int RowNo = 2;
            int cnt = 0;
            // Zikan starts as the first entry's time name, so the first group does not trigger a
            // subtotal. menu.MenuMei must have at least one entry.
            string Zikan = menu.MenuMei[0].TimeName;
            string Sokuryou = "";

            // ヘッダー情報の表示
            Spread1.ActiveSheet.Cells[RowNo, 1].Value
                                             = menu.MenuDate.ToString("yyyy年M月d日");
            // RowNo is still 2 here, so the date goes in row 2 and the menu name in row 5, column
            // 2.
            Spread1.ActiveSheet.Cells[RowNo + 3, 2].Value
                                             = menu.MenuName;

            cnt = 0;
            // wk holds the nutrient sums and dWkQty the weight sum for the current time-zone
            // group. wk2 and dWkTQty hold the same sums for the whole day.
            PrFoodKbnData wk = new PrFoodKbnData();
            double dWkQty = 0,
                   dWkTQty = 0;
            PrFoodKbnData wk2 = new PrFoodKbnData();
            RowNo = 7; // ヘッダ7行
            for (int i = 0; i < menu.MenuMei.Count; i++)
            {
                if (PrKbn == 1)
                { // 栄養成分詳細表(時間帯別)
                    // In the PrKbn 1 layout, a change of time name closes the previous group with
                    // a 計 row of its weight and nutrient totals, which are then reset. cnt counts
                    // only non-empty time names, so no 計 row is written before one has been seen.
                    // Example: time names 朝, 朝, 昼 write a 計 row before the third entry.
                    if ((cnt > 0) && (menu.MenuMei[i].TimeName
                                      != Zikan))
                    {
                        Spread1.ActiveSheet.Cells[RowNo, 1].Value
                            = "計";
                        Spread1.ActiveSheet.Cells[RowNo, 3].Value
                            = dWkQty;
                        PrSetNutrients(RowNo, 4, wk);

                        dWkQty = 0;
                        wk = PrFoodKbnClear(wk);
                        RowNo++;
                    }
                    if (menu.MenuMei[i].TimeName.Length > 0)
                    {
                        cnt++;
                    }
                    // Every row in this layout carries its time name in column 0.
                    Spread1.ActiveSheet.Cells[RowNo, 0].Value
                        = menu.MenuMei[i].TimeName;
                    Zikan = menu.MenuMei[i].TimeName;
                }
                // 献立
                if (Sokuryou != menu.MenuMei[i].ItemMenu)
                {
                    // ItemMenu is written only when it differs from the previous row's value, so
                    // consecutive foods of one dish show it once.
                    Spread1.ActiveSheet.Cells[RowNo, 1].Value
                        = menu.MenuMei[i].ItemMenu;
                }
                Sokuryou = menu.MenuMei[i].ItemMenu;
                // 料理名
                Spread1.ActiveSheet.Cells[RowNo,
                                          2].Value
                    = menu.MenuMei[i].FoodName;
                // 重量
                Spread1.ActiveSheet.Cells[RowNo,
                                          3].Value
                    = menu.MenuMei[i].Weight;
                // 栄養素
                PrSetNutrients(RowNo, 4,
                               menu.MenuMei[i].EiyouData);
                // 栄養素の集計
                wk = PrAddNutrients(
                    wk,
                    menu.MenuMei[i].EiyouData);
                // Each weight goes into both the group total and the day total, in the same way as
                // the nutrient sums.
                dWkQty += menu.MenuMei[i].Weight;
                dWkTQty += menu.MenuMei[i].Weight;
                wk2 = PrAddNutrients(wk2,
                                     menu.MenuMei[i].EiyouData);
                RowNo++;
            }
            // The closing 計 row is written in every layout. When PrKbn is not 1, wk is never
            // reset, so this row equals the 合計 row below.
            Spread1.ActiveSheet.Cells[RowNo, 1].Value
                = "計";
            Spread1.ActiveSheet.Cells[RowNo, 3].Value
                = dWkQty;
            PrSetNutrients(RowNo, 4, wk);
            RowNo++;
            Spread1.ActiveSheet.Cells[RowNo, 1].Value
                = "合計";
            Spread1.ActiveSheet.Cells[RowNo, 3].Value
                = dWkTQty;
            PrSetNutrients(RowNo, 4,
                           wk2);
            RowNo++;

            // 余白部分削除
            Spread1.ActiveSheet.RemoveRows(RowNo,
                                           1000
                                           - RowNo - 1);
            // Rows from RowNo up to row 998 are removed, which assumes a 1000-row template.
            // RowCount then keeps two rows past the 合計 row.
            Spread1.ActiveSheet.RowCount
                = RowNo + 2;
            // Nutrient columns start at column 4. PrItemDelete zeroes the width of the ones
            // flagged in the group's PrDelete list, numbered up to 55.
            Spread1.ActiveSheet.ColumnCount = 60;
            PrItemDelete(4, 55);
        }

        /// <summary>
        /// 非表示に設定していない列を削除する
        /// </summary>
        /// <param name="col"></param>
        /// <param name="lastNo"></param>
        private void PrItemDelete(int col, int lastNo)
        {
            // Flagged columns get width 0 instead of being removed, so the other nutrient columns
            // keep their positions.
            List<PrDelete> wkPrDelete = new List<PrDelete>();

            wkPrDelete = PrDeleteManager.GetList(NMService.isGroupId);

            // Only entries with DelKbn true act, and each can name up to three columns through
            // PrNo, PrNo2 and PrNo3. Numbering starts at 1 at column col, so with col 4, PrNo 3 is
            // column 6. PrNo2 and PrNo3 of 0 name no column, and numbers above lastNo are ignored.
            foreach (PrDelete Work in wkPrDelete)
            {
                if (Work.DelKbn == true)
                {
                    int nowHidden = col + Work.PrNo - 1;
                    if (Work.PrNo <= lastNo)
                    {
                        Spread1.ActiveSheet.SetColumnWidth(nowHidden, 0);
                    }
                    if (Work.PrNo2 > 0 && Work.PrNo2 <= lastNo)
                    {
                        Spread1.ActiveSheet.SetColumnWidth(col + Work.PrNo2 - 1, 0);
                    }
                    if (Work.PrNo3 > 0 && Work.PrNo3 <= lastNo)
                    {
                        Spread1.ActiveSheet.SetColumnWidth(col + Work.PrNo3 - 1, 0);
                    }
                }
            }
        }

        /// <summary>
        /// 検食簿印刷
        /// </summary>
        public void Pr検食簿(int oneDayMenuId, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid,
                             ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            // Uses the same template setup as the other reports, without setting PrYoko or PrSize.
            ExcelName = "検食簿印刷.xlsx";
            SheetName = "検食簿";

            string		excelOpen = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string		spdSave	= PathService.Temp() + @"work\" + ExcelName;
            Spread1.ActiveSheet.OpenExcel(excelOpen, 0);
            FrmSpClear();

            // The header date and name are read from OneDayMenuDataManager for the current group
            // and oneDayMenuId.
            OneDayMenuData dayItemAndOneItemMenu = new OneDayMenuData();
            dayItemAndOneItemMenu = OneDayMenuDataManager.GetItem(NMService.isGroupId, oneDayMenuId);

            int idNumber;
            DataRow dataRow;
            // 朝
            string foodNumbe = "";
            // 昼
            string foodNumbL = "";
            // 夕
            string foodNumbe2 = "";
            // 間
            string foodNumbM = "";
            // --- 朝食 ------------------------
            Make_KondateTable(ref dtBreakFast);
            // --- 昼食 ------------------------
            Make_KondateTable(ref dtLunch);
            // --- 夕食 ------------------------
            Make_KondateTable(ref dtDinner);
            // --- 間食 ------------------------
            Make_KondateTable(ref dtMid);

            // Each meal table is cleaned by Make_KondateTable and then scanned, without its last
            // row, for ★ rows. Their dish names from column 4 are joined with newlines into one
            // string. Example: dishes A and B give A, a newline, then B.
            idNumber = 0;
            for (int i = 0; i < dtBreakFast.Rows.Count - 1; i++)
            {
                dataRow = dtBreakFast.Rows[i];

                if (((string)dataRow[3]).Trim() == "★")
                {
                    if (idNumber > 0)
                    {
                        foodNumbe = foodNumbe + "\n";
                    }
                    foodNumbe = foodNumbe + (string)dataRow[4];

                    idNumber++;
                }
            }
            idNumber = 0;
            for (int i = 0; i < dtLunch.Rows.Count - 1; i++)
            {
                dataRow = dtLunch.Rows[i];

                if (((string)dataRow[3]).Trim() == "★")
                {
                    if (idNumber > 0)
                    {
                        foodNumbL = foodNumbL + "\n";
                    }
                    foodNumbL = foodNumbL + (string)dataRow[4];
                    idNumber++;
                }
            }
            idNumber = 0;
            for (int i = 0; i < dtDinner.Rows.Count - 1; i++)
            {
                dataRow = dtDinner.Rows[i];

                if (((string)dataRow[3]).Trim() == "★")
                {
                    if (idNumber > 0)
                    {
                        foodNumbe2 = foodNumbe2 + "\n";
                    }
                    foodNumbe2 = foodNumbe2 + (string)dataRow[4];
                    idNumber++;
                }
            }
            idNumber = 0;
            for (int i = 0; i < dtMid.Rows.Count - 1; i++)
            {
                dataRow = dtMid.Rows[i];

                if (((string)dataRow[3]).Trim() == "★")
                {
                    if (idNumber > 0)
                    {
                        foodNumbM = foodNumbM + "\n";
                    }
                    foodNumbM = foodNumbM + (string)dataRow[4];
                    idNumber++;
                }
            }

            // The date and name fill rows 1 and 2. The four meal strings go in column 2 at rows 4,
            // 12, 20 and 28, eight rows apart, and the sheet is fixed at 37 rows and 13 columns.
            Spread1.ActiveSheet.Cells[1, 1].Value
                                             = dayItemAndOneItemMenu.MenuDate.ToString("yyyy/MM/dd");
            Spread1.ActiveSheet.Cells[2, 1].Value
                                             = dayItemAndOneItemMenu.MenuName;
            Spread1.ActiveSheet.Cells[4, 2].Value
                                             = foodNumbe;
            Spread1.ActiveSheet.Cells[12, 2].Value
                                             = foodNumbL;
            Spread1.ActiveSheet.Cells[20, 2].Value
                                             = foodNumbe2;
            Spread1.ActiveSheet.Cells[28, 2].Value
                                             = foodNumbM;
            Spread1.ActiveSheet.RowCount
                                             = 37;
            Spread1.ActiveSheet.ColumnCount = 13;
        }
        /// <summary>
        /// Looks at each pair of adjacent rows and deletes the first row when both have a blank
        /// FoodNumber. DBNull counts as blank because its ToString is empty. Pairs that start in
        /// the last three rows are never checked. The method always returns true.
        /// </summary>
        private bool Make_KondateTable(ref DataTable dt)
        {
            // 連続する２行とも食品番号が空の場合、
            // 先頭の行を削除する

            for (int idx = 0; idx < dt.Rows.Count - 3; idx++)
            {
                DataRow dataRow = dt.Rows[idx];
                var cond1 = false;
                var cond2 = false;
                // １行目
                if (dataRow["FoodNumber"] != null
                    && dataRow["FoodNumber"].ToString().Trim().Length
                    != 0)
                {
                    // The loop limit reads Rows.Count on each pass, so deletions that shrink the
                    // collection also lower the limit.
                    cond1 = true;
                }
                // ２行目
                dataRow
                    = dt.Rows[idx + 1];

                if (dataRow["FoodNumber"] != null
                    && dataRow["FoodNumber"].ToString().Trim().Length
                    != 0)
                {
                    cond2 = true;
                }
                // ２行とも該当なし
                if (cond1 == false && cond2 == false)
                {
                    // Delete takes a row in the Added state out of Rows at once, and the next row
                    // then sits at idx. idx-- makes the loop test that position again. Example:
                    // FoodNumbers "", "", "", X, Y, Z leave one blank row before X.
                    dt.Rows[idx].Delete();
                    idx--;
                }
            }
            return true;
        }

        /// <summary>
        /// 食品単位
        /// </summary>
        public void Pr食品単位(int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner,
                               ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            // Uses the same template setup; PrYoko is set but PrSize is not.
            ExcelName = "食品単位印刷.xlsx";
            SheetName = "食品単位印刷";
            PrYoko = true;

            string		excelOpen = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string		spdSave	= PathService.Temp() + @"work\" + ExcelName;
            Spread1.ActiveSheet.OpenExcel(excelOpen, 0);
            FrmSpClear();

            int idNumber = 0;
            string[] daitakai = new string[5] { "", "朝", "昼", "夕", "間" };
            bool flgDaitai = false;
            // data holds the text and datad the numbers for up to 2000 output rows of 16 columns.
            // Column 0 holds the meal letter from daitakai and column 1 the dish name;
            // Make食品単位印刷_SetWriteBuf writes the other cells.
            string[,] data = new string[2000, 16];
            double[,] datad = new double[2000, 16];
            // 1人前の場合は処理不要
            int noOfPersons = oneDayMenuData.NoOfPersons;
            // Weights are divided by the serving count to give one person's amount, so with
            // NoOfPersons 4 a 200 g row counts as 50 g. A count of 1 or less keeps the factor at
            // 1.
            double noOfPeopleCoefficient = 1.0;
            if (noOfPersons > 1)
            {
                noOfPeopleCoefficient = 1.0 / noOfPersons;
            }
            // 食品単位統計用
            List<double> utotal = new List<double>();
            // ugokei sums the current meal's values with one slot per unit that has a header
            // column, and ugokei2 carries the day total.
            List<double> ugokei = new List<double>();
            List<double> ugokei2 = new List<double>();
            idNumber = 0;
            // 献立日
            int n11 = 17;
            // Row 0 combines the food kind name, the menu name and the menu date.
            SetMagen(0, 1, 1, 4);
            Spread1.ActiveSheet.Cells[0,
                                      1].Value
                = oneDayMenuData.FoodKind.FoodKindName
                  + " "
                  + oneDayMenuData.MenuName
                  + " 献立日:"
                  + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
            List<FoodUnitMaster> FoodUnitMaster
                = FoodUnitMasterManager.GetList();
            string eigo = "";

            // Up to 12 food unit names go in row 2 from column 5, each with a subtotal and a total
            // slot. With fewer units, n11 becomes 5 + unit count, the first unused column; with 12
            // or more it stays 17.
            for (int i = 0; i < 12; i++)
            {
                if (i < FoodUnitMaster.Count)
                {
                    Spread1.ActiveSheet.Cells[2,
                                              (i + 5)].Value
                        = FoodUnitMaster[i].FoodUnitName;
                    ugokei.Add(0);
                    ugokei2.Add(0);
                }
                else
                {
                    if (eigo == "")
                    {
                        eigo = Convert.ToString((char)(69 + i));
                        n11 = (5 + i);
                    }
                }
            }
            FoodUnitMaster.Clear();

            flgDaitai = false;
            DataTable dtArray;
            // Meals run in the fixed order breakfast, lunch, dinner, snack. This order matches
            // daitakai[1..4] and the isTimeZone indexes 0 to 3 used later.
            for (int ittr = 1; ittr <= 4;
                ittr++)
            {
                dtArray = null;
                if (ittr == 1)
                {
                    dtArray = dtBreakFast;
                }
                else if (ittr == 2)
                {
                    dtArray = dtLunch;
                }
                else if (ittr == 3)
                {
                    dtArray = dtDinner;
                }
                else if (ittr == 4)
                {
                    dtArray = dtMid;
                }
                // flgDaitai puts the meal letter on the meal's first buffer row, whatever kind of
                // row the table starts with. Blank rows do not advance idNumber, so the letter
                // stays on the row that is filled next.
                flgDaitai = false;
                for (int i = 0; i < dtArray.Rows.Count; i++)
                {
                    string k = "";
                    double sy5 = 0.0;
                    if (flgDaitai == false)
                    {
                        data[idNumber,
                             0] = daitakai[ittr];
                        flgDaitai = true;
                    } // 大献Nameセット

                    DataRow dataRow = dtArray.Rows[i];
                    string strNumber = (string)dataRow[3];

                    // A ★ row sets the dish name in column 1 of the current buffer row without
                    // advancing idNumber, so the name shares a row with the dish's first material.
                    if (strNumber.Trim()
                        == "★")
                    {
                        data[idNumber,
                             1] = (string)dataRow[4];
                    }
                    else if (strNumber.Trim()
                             != "")
                    {
                        // For a material, the column 5 weight is scaled to one serving. It is then
                        // multiplied by the factor CalcService.RetuCalc derives from rate1, rate2
                        // and the menu's ScrappageFlag and WeightchangeFlag. GetScrappageRate
                        // supplies rate1 and rate2 through its ref parameters.
                        k = (string)dataRow[3];
                        sy5
                            = Convert.ToDouble(
                                dataRow[5])
                              * noOfPeopleCoefficient;
                        double rate1 = 0;
                        double rate2 = 0;
                        double rate5 = 0;
                        rate5
                            = FoodIngredientManager.GetScrappageRate( ref rate1, ref rate2, k);
                        rate5
                            = CalcService.RetuCalc(
                                oneDayMenuData.ScrappageFlag,
                                oneDayMenuData.WeightchangeFlag,
                                rate1, rate2);
                        sy5 *= rate5;
                        // FoodUnitDataManager.GetValue receives a one-item material list with the
                        // food number and scaled weight. The list it returns is added slot by slot
                        // into ugokei and passed to the buffer row.
                        List<OneItemMenuMeterialMaster> oneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();
                        oneItemMenuMeterialMaster.Add(new OneItemMenuMeterialMaster());
                        oneItemMenuMeterialMaster[0].FoodNumber
                            = k;
                        oneItemMenuMeterialMaster[0].QuantityConsumed
                            = sy5;
                        List<double>
                            work
                                = FoodUnitDataManager.GetValue(
                                    oneItemMenuMeterialMaster);

                        for (int j = 0;
                             j < work.Count;
                             j++)
                        {
                            ugokei[j]
                                += work[j];
                        }
                        Make食品単位印刷_SetWriteBuf(ref data, ref datad, idNumber,
                                                 (string)dataRow[4],
                                                 Convert.ToString(sy5), work);

                        idNumber++;
                        // When idNumber reaches the buffer's 2000 rows, the I3083 message is
                        // shown.
                        if (idNumber >= data.GetLength(0))
                        {
                            DisplayMessage.ShowDialogMessage(
                                0, "I3083",
                                MessageType.INFORMATION);
                        }
                    }
                }
                // A meal with no rows never set its letter, so the letter goes on its 計 row. The
                // layout loop needs that letter to start the meal's own block.
                if (flgDaitai == false)
                {
                    data[idNumber,
                         0] = daitakai[ittr];
                }
                // Each meal ends with a 計 row of its totals. Those totals are then added into
                // ugokei2 and zeroed for the next meal.
                Make食品単位印刷_SetWriteBuf(ref data, ref datad, idNumber, "計", "", ugokei);

                idNumber++;
                for (int j = 0;
                     j < ugokei.Count; j++)
                {
                    ugokei2[j]
                        += ugokei[j];
                    ugokei[j] = 0;
                }
            }
            // The 合計 row is written at idNumber, which is not advanced afterwards, so mex is the
            // 合計 row's buffer index.
            Make食品単位印刷_SetWriteBuf(ref data, ref datad, idNumber, "合計", "", ugokei2);
            foreach (double chk
                     in ugokei2)
            {
                utotal.Add(chk);
            }
            int mex = idNumber;
            int mey = 4;
            Spread1.ActiveSheet.Cells[4,
                                      1].Value
                = NMService.isTimeZone[0].TimeName;
            // Buffer row r maps to sheet row 4 + r. Any meal letter other than 朝 starts a new
            // block, so the row above it is the previous meal's 計 row. The block from mey down to
            // that row is merged in column 1 and named from isTimeZone by position, breakfast
            // first. An empty meal carries its letter on its 計 row, so every meal has its own
            // block. isTimeZone needs four entries.
            for (idNumber = 0;
                 idNumber < mex;
                 idNumber++)
            {
                if (data[idNumber,
                         0] == "昼"
                    || data[idNumber,
                            0] == "夕"
                    || data[idNumber,
                            0] == "間")
                {
                    SetMagen((4 + idNumber - 1),
                             2,
                             1, 2);
                    SetCelAlign(
                        CellHorizontalAlignment.Center,
                        (4 + idNumber - 1), 2,
                        (4 + idNumber - 1), 2);
                    Spread1.ActiveSheet.Cells[(4 + idNumber - 1),
                                              2].Value
                        = "計";
                    SetMagen(mey,
                             1,
                             ((4 + idNumber - 1) - mey + 1), 1);
                    if (data[idNumber,
                             0] == "昼")
                    {
                        Spread1.ActiveSheet.Cells[mey,
                                                  1].Value
                            = NMService.isTimeZone[0].TimeName;
                    }
                    if (data[idNumber,
                             0] == "夕")
                    {
                        Spread1.ActiveSheet.Cells[mey,
                                                  1].Value
                            = NMService.isTimeZone[1].TimeName;
                    }
                    if (data[idNumber,
                             0] == "間")
                    {
                        Spread1.ActiveSheet.Cells[mey,
                                                  1].Value
                            = NMService.isTimeZone[2].TimeName;
                    }
                    mey = 4 + idNumber;
                }
            }
            // The snack block runs from mey to sheet row 3 + mex, which is the last 計 row, and is
            // labelled like the others. 合計 goes on sheet row 4 + mex, and the two rows below it
            // are centred for 適正単位 and 充足率.
            SetMagen(mey,
                     0,
                     ((4 + idNumber - 1) - mey + 1), 1);
            SetMagen((4 + idNumber - 1),
                     2,
                     1, 2);
            SetCelAlign(
                CellHorizontalAlignment.Center,
                (4 + idNumber - 1), 2,
                (4 + idNumber - 1), 2);
            Spread1.ActiveSheet.Cells[(4 + idNumber - 1), 2].Value
                = "計";
            SetMagen((4
                      + idNumber),
                     1, 1, 3);
            SetCelAlign(
                CellHorizontalAlignment.Center,
                (4 + idNumber), 1,
                (4 + idNumber), 1);
            Spread1.ActiveSheet.Cells[(4 + idNumber), 1].Value
                = "合計";
            SetMagen((4
                      + idNumber
                      + 1),
                     1, 1, 4);
            SetCelAlign(
                CellHorizontalAlignment.Center,
                (4 + idNumber + 1), 1,
                (4 + idNumber + 1), 1);
            SetMagen((4
                      + idNumber
                      + 2),
                     1, 1, 4);
            SetCelAlign(
                CellHorizontalAlignment.Center,
                (4 + idNumber + 2), 1,
                (4 + idNumber + 2), 1);
            SetMagen((4
                      + idNumber),
                     1, 1, 4);
            SetCelAlign(
                CellHorizontalAlignment.Center,
                (4 + idNumber), 1,
                (4 + idNumber), 1);
            // The last block, the snack meal, takes its name from isTimeZone[3].
            SetMagen(mey,
                     1,
                     ((4 + idNumber - 1) - mey + 1), 1);
            Spread1.ActiveSheet.Cells[mey, 1].Value
                = NMService.isTimeZone[3].TimeName;
            // ii runs to mex inclusive, so the 合計 row is copied as well.
            for (int ii = 0;
                 ii
                 <= mex; ii++)
            {
                for (int iii = 0; iii < 16; iii++)
                {
                    Spread1.ActiveSheet.Cells[(ii + 4),
                                              (iii + 1)].Value
                        = data[ii, iii];
                }
            }
            // The bulk copy above writes every buffer cell into sheet columns 1 to 16 and replaces
            // labels set earlier in those columns. The 計 and 合計 labels are therefore written again
            // here, after it.
            for (idNumber = 0;
                 idNumber < mex;
                 idNumber++)
            {
                if (data[idNumber,
                         0] == "昼"
                    || data[idNumber,
                            0] == "夕"
                    || data[idNumber,
                            0] == "間")
                {
                    SetMagen((4 + idNumber - 1),
                             2,
                             1, 2);
                    Spread1.ActiveSheet.Cells[(4 + idNumber - 1),
                                              2].Value
                        = "計";
                    mey = (4 + idNumber);
                }
            }
            SetMagen((4 + idNumber - 1),
                     2,
                     1, 2);
            Spread1.ActiveSheet.Cells[(4 + idNumber - 1), 2].Value
                = "計";
            SetMagen((4
                      + idNumber),
                     1, 1, 3);
            Spread1.ActiveSheet.Cells[(4 + idNumber), 1].Value
                = "合計";
            // idNumber equals mex after the loop, so 適正単位 lands on sheet row 5 + mex and 充足率 on
            // sheet row 6 + mex.
            idNumber++;
            Spread1.ActiveSheet.Cells[(4 + idNumber), 1].Value
                = "適正単位";
            idNumber++;
            Spread1.ActiveSheet.Cells[(4 + idNumber), 1].Value
                = "充足率";
            for (int i = 6; i <= n11; i++)
            {
                int tm2 = 3 + idNumber;
                string tm = Convert.ToString(tm2);
                tm2 = 4 + idNumber;
                string tm3 = Convert.ToString(tm2);
                eigo = Convert.ToString((char)(64 + i));
                // Builds an A1 formula in the 充足率 row under each unit column (zero-based 5 to n11 - 1).
                // char (64 + i) is the letter of zero-based column i - 1, the cell's own column. A1 rows are one-based, so tm names
                // the 合計 row and tm3 the 適正単位 row. Example: with 充足率 on zero-based row 30, the
                // formula in column F reads IF(F30=0," - ",F29/F30). Single letters only reach
                // column Z.
                Spread1.ActiveSheet.SetFormula(
                    (4 + idNumber), (i - 1),
                    "IF(" + eigo + tm3
                    + "=0,\" - \"," + eigo
                    + tm + "/" + eigo + tm3
                    + ")");
            }
            // CelLineCopy is passed row 500 and the row just below 充足率.
            CelLineCopy(500, 1, (4
                                 + idNumber + 1),
                        1, 1, 15);
            // The sheet ends one row after 充足率 and after the last unit column (n11 - 1).
            Spread1.ActiveSheet.RowCount
                = (4 + idNumber + 2);
            Spread1.ActiveSheet.ColumnCount
                = n11;
        }
    }
}
