/*
 * Fills C1FlexGrid food search lists and saves a food together with its four related ingredient
 * records. The three list methods share one pattern. Each builds a DataTable with a hidden FoodID
 * column and header rows held as data, then adds one or two rows per food that passes a filter. It
 * pads the table with blank rows up to 30, binds it to the grid, and sets column widths, with
 * StyleRow1 and StyleRow2 alternating under StyleHeader. KobetuFoodList filters a list the caller
 * supplies, while SearchKobetuFood and SearchFoodIngredient fetch theirs from
 * FoodIngredientManager.GetListDetail. SaveIngredient must save the main food first, since the ID
 * it returns keys the other four saves.
 */
namespace NutritionControls.UserControlClasses
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using NutritionService.Classes;
    using NutritionService.Enums;
    using C1.Win.C1FlexGrid;

    /// <summary>
    /// Static helpers with no fields; each method works only on the grid, list or object passed in.
    /// </summary>
    public class FoodManagementService
    {        
        /// <summary>
        /// 個別の食品リストを検索する。
        /// </summary>
        /// <param name="r_grdSearch">食品一覧</param>
        /// <param name="lstFoodIngredient">食品左項目リスト</param>
        /// <param name="r_strFoodNumber">食品番号</param>
        /// <param name="r_intFoodGroupID">食品群ID</param>
        /// <history>
        /// Administrator 2006/07/15
        /// </history>
        public static void KobetuFoodList(C1.Win.C1FlexGrid.C1FlexGrid r_grdSearch, List<KobetuAllergyData> lstFoodIngredient, string r_strFoodNumber, int r_intFoodGroupID)
        {
            DataTable dtbDisplayList = new DataTable();
            if (lstFoodIngredient != null)
            {
                // Later code indexes these columns by position: 0 is FoodID (hidden), 1 is allergy
                // text, 2 is food number, 3 is food name, and 4 Update and 5 No are both hidden.
                DataColumn dcbFoodID = new DataColumn(); dcbFoodID.ColumnName = "FoodID"; dcbFoodID.DataType = System.Type.GetType("System.Int32"); dtbDisplayList.Columns.Add(dcbFoodID);
                DataColumn dcbCol1 = new DataColumn(); dcbCol1.ColumnName = "Col1"; dcbCol1.DataType = System.Type.GetType("System.String"); dtbDisplayList.Columns.Add(dcbCol1);
                DataColumn dcbCol2 = new DataColumn(); dcbCol2.ColumnName = "Col2"; dcbCol2.DataType = System.Type.GetType("System.String"); dtbDisplayList.Columns.Add(dcbCol2);
                DataColumn dcbCol3 = new DataColumn(); dcbCol3.ColumnName = "Col3"; dcbCol3.DataType = System.Type.GetType("System.String"); dtbDisplayList.Columns.Add(dcbCol3);

                // Update and No get no DataType, so they default to string columns, and the
                // numbers written into them below are stored as text.
                DataColumn dcbUpdate = new DataColumn(); dcbUpdate.ColumnName = "Update"; dtbDisplayList.Columns.Add(dcbUpdate);
                DataColumn dcbNo = new DataColumn(); dcbNo.ColumnName = "No"; dtbDisplayList.Columns.Add(dcbNo);

                // The header is a data row, so it counts toward the 30-row minimum and is the row
                // styled with StyleHeader at index 0 below.
                DataRow drwFoodIngredient = dtbDisplayList.NewRow();
                drwFoodIngredient[0] = 0; drwFoodIngredient[1] = "";
                drwFoodIngredient[2] = "食品番号"; drwFoodIngredient[3] = "食品名";
                drwFoodIngredient[4] = "Update"; drwFoodIngredient[5] = "No";
                dtbDisplayList.Rows.Add(drwFoodIngredient);

                // Starts at -1 and is raised before any filtering, so each entry gets its position
                // in lstFoodIngredient, not in the table, and skipped entries still use up a
                // number.
                int intCount = -1;
                foreach (KobetuAllergyData clsTmp in lstFoodIngredient)
                {
                    intCount++;
                    // A group ID of zero or less turns the group filter off.
                    if (r_intFoodGroupID <= 0 || clsTmp.GroupId == r_intFoodGroupID)
                    {
                        // Prefix match on food number, and r_strFoodNumber must be non-null since
                        // its Length is read. Example: filter "01" against "01001" gives cnt1 2
                        // and cnt2 5, the first 2 characters match and the row is kept, while
                        // filter "010010" is longer than "01001" and is skipped at once.
                        int cnt1 = r_strFoodNumber.Length;
                        int cnt2 = clsTmp.FoodNumber.Length;
                        if (cnt1 > cnt2)
                        {
                            continue;
                        }
                        // An empty filter has length 0, never exceeds cnt2 and skips the prefix
                        // test, so every entry that passes the group test is kept.
                        if (r_strFoodNumber != "")
                        {
                            if (clsTmp.FoodNumber.Substring(0, cnt1) != r_strFoodNumber.Substring(0, cnt1))
                            {
                                continue;
                            }
                        }
                        drwFoodIngredient = dtbDisplayList.NewRow();
                        drwFoodIngredient[0] = clsTmp.FoodID;
                        // Allergy is copied as given, unlike SearchKobetuFood, which turns a
                        // number into a marker.
                        drwFoodIngredient[1] = clsTmp.Allergy;
                        drwFoodIngredient[2] = clsTmp.FoodNumber;
                        drwFoodIngredient[3] = clsTmp.FoodName;
                        // Update starts at 0 for each listed row, and No holds the list index so
                        // the row can be traced back to its entry in lstFoodIngredient.
                        drwFoodIngredient[4] = 0;
                        drwFoodIngredient[5] = intCount;
                        dtbDisplayList.Rows.Add(drwFoodIngredient);
                    }
                }
            }
            else
            {
                r_grdSearch.DataSource = dtbDisplayList;
                return;
            }

            if (dtbDisplayList.Rows.Count > 30)
            {
                r_grdSearch.DataSource = dtbDisplayList;
            }
            // Pads with empty rows up to 30 in total, header included. Example: header plus 5
            // foods is 6 rows, so 24 blank rows are added, each with DBNull cells.
            for (int i = dtbDisplayList.Rows.Count; i < 30; i++)
            {
                DataRow drwFoodIngredient = dtbDisplayList.NewRow();
                dtbDisplayList.Rows.Add(drwFoodIngredient);
            }

            r_grdSearch.DataSource = dtbDisplayList;
            r_grdSearch.Cols[0].Visible = false;
            // Widths are shares of the grid's current width: 12, 22 and 61 percent, 95 in all.
            // Example: a 500-pixel grid gives 60, 110 and 305, with integer division dropping any
            // fraction.
            r_grdSearch.Cols[1].Width = Convert.ToInt32((r_grdSearch.Width * 12) / 100);
            r_grdSearch.Cols[2].Width = Convert.ToInt32((r_grdSearch.Width * 22) / 100);
            r_grdSearch.Cols[3].Width = Convert.ToInt32((r_grdSearch.Width * 61) / 100);
            r_grdSearch.Cols[4].Visible = false;
            r_grdSearch.Cols[5].Visible = false;
            r_grdSearch.Rows.DefaultSize = 18;
            r_grdSearch.AllowMerging = AllowMergingEnum.FixedOnly;

            if (r_grdSearch.Rows.Count > 0)
            {
                // Flips after each data row, so rows 1, 3, 5 take StyleRow1 and rows 2, 4, 6 take
                // StyleRow2. Row 0 takes StyleHeader and continues before the flip, so the pattern
                // starts at row 1. All three styles are looked up by name and are expected to be
                // defined on the grid.
                int intBackColMode = 0;
                for (int i = 0; i < r_grdSearch.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        r_grdSearch.Rows[i].AllowMerging = true;
                        r_grdSearch.GetCellRange(i, 2, i, 3);
                        r_grdSearch.SetCellStyle(i, 1, r_grdSearch.Styles["StyleHeader"]);
                        r_grdSearch.SetCellStyle(i, 2, r_grdSearch.Styles["StyleHeader"]);
                        r_grdSearch.SetCellStyle(i, 3, r_grdSearch.Styles["StyleHeader"]);
                        continue;
                    }
                    if (intBackColMode == 0)
                    {
                        r_grdSearch.Rows[i].AllowMerging = true;
                        r_grdSearch.GetCellRange(i, 2, i, 3);
                        r_grdSearch.SetCellStyle(i, 1, r_grdSearch.Styles["StyleRow1"]);
                        r_grdSearch.SetCellStyle(i, 2, r_grdSearch.Styles["StyleRow1"]);
                        r_grdSearch.SetCellStyle(i, 3, r_grdSearch.Styles["StyleRow1"]);
                    }
                    else
                    {
                        r_grdSearch.Rows[i].AllowMerging = true;
                        r_grdSearch.GetCellRange(i, 2, i, 3);
                        r_grdSearch.SetCellStyle(i, 1, r_grdSearch.Styles["StyleRow2"]);
                        r_grdSearch.SetCellStyle(i, 2, r_grdSearch.Styles["StyleRow2"]);
                        r_grdSearch.SetCellStyle(i, 3, r_grdSearch.Styles["StyleRow2"]);
                    }
                    if (intBackColMode == 0)
                        intBackColMode = 1;
                    else
                        intBackColMode = 0;
                }
                // The row-level style of row 0 is set after its cell styles.
                r_grdSearch.Rows[0].Style = r_grdSearch.Styles["StyleSearchGrid"];
            }
        }

        /// <summary>
        /// 食品のデータを検索する。
        /// </summary>
        /// <param name="r_grdSearch">食品一覧</param>
        /// <param name="r_strFoodNumber">食品番号</param>
        /// <param name="r_intFoodGroupID">食品群ID</param>
        /// <param name="r_strFurigana">ふりがな</param>
        public static void SearchKobetuFood(C1.Win.C1FlexGrid.C1FlexGrid r_grdSearch, string r_strFoodNumber, int r_intFoodGroupID, string r_strFurigana)
        {
            // Number, group and furigana filtering happen inside FoodIngredientManager, and this
            // method adds only the group-ID test below. On a null result an empty, column-less
            // table is bound and the method returns before any layout.
            List<FoodIngredient> lsgFoodIngredient = FoodIngredientManager.GetListDetail(r_strFoodNumber, r_intFoodGroupID, r_strFurigana);
            DataTable dtbSearchDatas = new DataTable();
            if (lsgFoodIngredient != null)
            {
                // Four columns used by index below: hidden FoodID, allergy marker, food number and
                // food name.
                DataColumn dcbFoodID = new DataColumn(); dcbFoodID.ColumnName = "FoodID"; dcbFoodID.DataType = System.Type.GetType("System.Int32"); dtbSearchDatas.Columns.Add(dcbFoodID);
                DataColumn dcbCol1 = new DataColumn(); dcbCol1.ColumnName = "Col1"; dcbCol1.DataType = System.Type.GetType("System.String"); dtbSearchDatas.Columns.Add(dcbCol1);
                DataColumn dcbCol2 = new DataColumn(); dcbCol2.ColumnName = "Col2"; dcbCol2.DataType = System.Type.GetType("System.String"); dtbSearchDatas.Columns.Add(dcbCol2);
                DataColumn dcbCol3 = new DataColumn(); dcbCol3.ColumnName = "Col3"; dcbCol3.DataType = System.Type.GetType("System.String"); dtbSearchDatas.Columns.Add(dcbCol3);

                DataRow drwFoodIngredient = dtbSearchDatas.NewRow();
                drwFoodIngredient[0] = 0; drwFoodIngredient[1] = "";
                drwFoodIngredient[2] = "食品番号"; drwFoodIngredient[3] = "食品名";
                dtbSearchDatas.Rows.Add(drwFoodIngredient);

                foreach (FoodIngredient clsTmp in lsgFoodIngredient)
                {

                    // 異常値
                    if (clsTmp.FoodGroupID < 20 || OptionService.blOption[Convert.ToInt32( OptionType.OPT_51異常値)])
                    {
                        drwFoodIngredient = dtbSearchDatas.NewRow();
                        drwFoodIngredient[0] = clsTmp.FoodID;
                        // Any positive Allergy value shows as "●", and zero or less shows blank.
                        if (clsTmp.Allergy > 0)
                            drwFoodIngredient[1] = "●";
                        else
                            drwFoodIngredient[1] = "";
                        drwFoodIngredient[2] = clsTmp.FoodNumber;
                        drwFoodIngredient[3] = clsTmp.FoodName;
                        dtbSearchDatas.Rows.Add(drwFoodIngredient);
                    }
                }
            }
            else
            {
                r_grdSearch.DataSource = dtbSearchDatas;
                return;
            }

            if (dtbSearchDatas.Rows.Count > 30)
            {
                r_grdSearch.DataSource = dtbSearchDatas;
            }
            // Same padding to 30 rows as KobetuFoodList. Example: header plus 10 foods gives 11
            // rows, so 19 blank rows follow.
            for (int i = dtbSearchDatas.Rows.Count; i < 30; i++)
            {
                DataRow drwFoodIngredient = dtbSearchDatas.NewRow();
                dtbSearchDatas.Rows.Add(drwFoodIngredient);
            }

            r_grdSearch.DataSource = dtbSearchDatas;
            r_grdSearch.Cols[0].Visible = false;
            // Widths of 10, 20 and 65 percent, 95 in all. Example: a 400-pixel grid gives 40, 80
            // and 260.
            r_grdSearch.Cols[1].Width = Convert.ToInt32((r_grdSearch.Width * 10) / 100);
            r_grdSearch.Cols[2].Width = Convert.ToInt32((r_grdSearch.Width * 20) / 100);
            r_grdSearch.Cols[3].Width = Convert.ToInt32((r_grdSearch.Width * 65) / 100);
            r_grdSearch.AllowMerging = AllowMergingEnum.FixedOnly;

            if (r_grdSearch.Rows.Count > 0)
            {
                // Same alternation as KobetuFoodList: StyleHeader on row 0, StyleRow1 on odd rows
                // and StyleRow2 on even rows from 2.
                int intBackColMode = 0;
                for (int i = 0; i < r_grdSearch.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        r_grdSearch.Rows[i].AllowMerging = true;
                        r_grdSearch.GetCellRange(i, 2, i, 3);
                        r_grdSearch.SetCellStyle(i, 1, r_grdSearch.Styles["StyleHeader"]);
                        r_grdSearch.SetCellStyle(i, 2, r_grdSearch.Styles["StyleHeader"]);
                        r_grdSearch.SetCellStyle(i, 3, r_grdSearch.Styles["StyleHeader"]);
                        continue;
                    }
                    if (intBackColMode == 0)
                    {
                        r_grdSearch.Rows[i].AllowMerging = true;
                        r_grdSearch.GetCellRange(i, 2, i, 3);
                        r_grdSearch.SetCellStyle(i, 1, r_grdSearch.Styles["StyleRow1"]);
                        r_grdSearch.SetCellStyle(i, 2, r_grdSearch.Styles["StyleRow1"]);
                        r_grdSearch.SetCellStyle(i, 3, r_grdSearch.Styles["StyleRow1"]);
                    }
                    else
                    {
                        r_grdSearch.Rows[i].AllowMerging = true;
                        r_grdSearch.GetCellRange(i, 2, i, 3);
                        r_grdSearch.SetCellStyle(i, 1, r_grdSearch.Styles["StyleRow2"]);
                        r_grdSearch.SetCellStyle(i, 2, r_grdSearch.Styles["StyleRow2"]);
                        r_grdSearch.SetCellStyle(i, 3, r_grdSearch.Styles["StyleRow2"]);
                    }
                    if (intBackColMode == 0)
                        intBackColMode = 1;
                    else
                        intBackColMode = 0;
                }
                r_grdSearch.Rows[0].Style = r_grdSearch.Styles["StyleSearchGrid"];
            }
        }

        /// <summary>
        /// 食品５２項目のデータを検索する。
        /// </summary>
        /// <param name="r_grdSearch">食品一覧</param>
        /// <param name="r_strFoodNumber">食品番号</param>
        /// <param name="r_intFoodGroupID">食品群ID</param>
        /// <param name="r_strFurigana">ふりがな</param>
        public static void SearchFoodIngredient(C1.Win.C1FlexGrid.C1FlexGrid r_grdSearch, string r_strFoodNumber, int r_intFoodGroupID, string r_strFurigana)
        {
            // Unlike the other two searches, this table gets its columns and header rows before
            // the null check. A null list therefore still yields two header rows, 28 blank rows
            // and the full layout.
            List<FoodIngredient> lsgFoodIngredient = FoodIngredientManager.GetListDetail(r_strFoodNumber, r_intFoodGroupID, r_strFurigana);
            DataTable dtbSearchDatas = new DataTable();
            // Five columns: hidden FoodID, then four text columns. Column 4 gets no width below,
            // so it keeps the grid's default.
            DataColumn dcbFoodID = new DataColumn(); dcbFoodID.ColumnName = "FoodID"; dcbFoodID.DataType = System.Type.GetType("System.Int32"); dtbSearchDatas.Columns.Add(dcbFoodID);
            DataColumn dcbCol1 = new DataColumn(); dcbCol1.ColumnName = "Col1"; dcbCol1.DataType = System.Type.GetType("System.String"); dtbSearchDatas.Columns.Add(dcbCol1);
            DataColumn dcbIndxNo = new DataColumn(); dcbIndxNo.ColumnName = "IndxNo"; dcbIndxNo.DataType = System.Type.GetType("System.String"); dtbSearchDatas.Columns.Add(dcbIndxNo);
            DataColumn dcbCol2 = new DataColumn(); dcbCol2.ColumnName = "Col2"; dcbCol2.DataType = System.Type.GetType("System.String"); dtbSearchDatas.Columns.Add(dcbCol2);
            DataColumn dcbCol3 = new DataColumn(); dcbCol3.ColumnName = "Col3"; dcbCol3.DataType = System.Type.GetType("System.String"); dtbSearchDatas.Columns.Add(dcbCol3);

            // ヘッダー
            DataRow drwFoodIngredient = dtbSearchDatas.NewRow();
            drwFoodIngredient[0] = 0; drwFoodIngredient[1] = "食品番号";
            drwFoodIngredient[2] = "索引番号"; drwFoodIngredient[3] = "食品名";
            drwFoodIngredient[4] = "";
            dtbSearchDatas.Rows.Add(drwFoodIngredient);
            // ヘッダー(成分表)
            drwFoodIngredient = dtbSearchDatas.NewRow();
            drwFoodIngredient[0] = 0; drwFoodIngredient[1] = "食品群";
            drwFoodIngredient[3] = "成分表名";
            drwFoodIngredient[4] = "";
            dtbSearchDatas.Rows.Add(drwFoodIngredient);

            // データ
            if (lsgFoodIngredient != null)
            {

                // Each listed food adds a pair of rows sharing the FoodID. The first holds number,
                // index number and the name twice, and the second holds the group name twice and
                // IngradientName twice. clsTmp.FoodGroup must be non-null, since its name is read.
                foreach (FoodIngredient clsTmp in lsgFoodIngredient)
                {
                    // 異常値
                    if (clsTmp.FoodGroupID < 20 || OptionService.blOption[Convert.ToInt32(OptionType.OPT_51異常値)])
                    {
                        drwFoodIngredient = dtbSearchDatas.NewRow();
                        drwFoodIngredient[0] = clsTmp.FoodID;
                        drwFoodIngredient[1] = clsTmp.FoodNumber;
                        drwFoodIngredient[2] = clsTmp.IndxNo;
                        drwFoodIngredient[3] = clsTmp.FoodName;
                        drwFoodIngredient[4] = clsTmp.FoodName;
                        dtbSearchDatas.Rows.Add(drwFoodIngredient);

                        drwFoodIngredient = dtbSearchDatas.NewRow();
                        drwFoodIngredient[0] = clsTmp.FoodID;
                        drwFoodIngredient[1] = clsTmp.FoodGroup.FoodGroupName;
                        drwFoodIngredient[2] = clsTmp.FoodGroup.FoodGroupName;
                        drwFoodIngredient[3] = clsTmp.IngradientName;
                        drwFoodIngredient[4] = clsTmp.IngradientName;
                        dtbSearchDatas.Rows.Add(drwFoodIngredient);
                    }
                }
            }

            // The table's row count is always even: 2 header rows plus 2 per food, and padding
            // stops at 30, also even. Example: 3 foods give 8 rows, so 22 blank rows are added.
            if (dtbSearchDatas.Rows.Count > 30)
            {
                r_grdSearch.DataSource = dtbSearchDatas;
            }
            for (int i = dtbSearchDatas.Rows.Count; i < 30; i++)
            {
                drwFoodIngredient = dtbSearchDatas.NewRow();
                dtbSearchDatas.Rows.Add(drwFoodIngredient);
            }

            r_grdSearch.DataSource = dtbSearchDatas;
            r_grdSearch.Cols[0].Visible = false;
            // Widths of 15, 15 and 45 percent, 75 in all, with column 4 left unset.
            r_grdSearch.Cols[1].Width = Convert.ToInt32((r_grdSearch.Width * 15) / 100);
            r_grdSearch.Cols[2].Width = Convert.ToInt32((r_grdSearch.Width * 15) / 100);
            r_grdSearch.Cols[3].Width = Convert.ToInt32((r_grdSearch.Width * 45) / 100);
            r_grdSearch.AllowMerging = AllowMergingEnum.FixedOnly;

            if (r_grdSearch.Rows.Count > 0)
            {
                int intBackColMode = 0;
                // Steps two rows at a time so each food's pair is styled together. intBackColMode
                // flips once per pair, so rows 2 and 3 take StyleRow1, rows 4 and 5 take
                // StyleRow2, and so on. Rows 0 and 1 are the header pair.
                for (int i = 0; i < r_grdSearch.Rows.Count; i += 2)
                {
                    if (i == 0)
                    {
                        // Both header rows take StyleHeader on columns 1 to 4.
                        r_grdSearch.Rows[i].AllowMerging = true;
                        r_grdSearch.GetCellRange(i, 2, i, 3);
                        r_grdSearch.SetCellStyle(i, 1, r_grdSearch.Styles["StyleHeader"]);
                        r_grdSearch.SetCellStyle(i, 2, r_grdSearch.Styles["StyleHeader"]);
                        r_grdSearch.SetCellStyle(i, 3, r_grdSearch.Styles["StyleHeader"]);
                        r_grdSearch.SetCellStyle(i, 4, r_grdSearch.Styles["StyleHeader"]);

                        r_grdSearch.Rows[i + 1].AllowMerging = true;
                        r_grdSearch.GetCellRange(i + 1, 1, i + 1, 2);
                        r_grdSearch.SetCellStyle(i + 1, 1, r_grdSearch.Styles["StyleHeader"]);
                        r_grdSearch.SetCellStyle(i + 1, 2, r_grdSearch.Styles["StyleHeader"]);
                        r_grdSearch.SetCellStyle(i + 1, 3, r_grdSearch.Styles["StyleHeader"]);
                        r_grdSearch.SetCellStyle(i + 1, 4, r_grdSearch.Styles["StyleHeader"]);


                        continue;
                    }
                    if (intBackColMode == 0)
                    {
                        r_grdSearch.Rows[i].AllowMerging = true;
                        r_grdSearch.GetCellRange(i, 2, i, 3);
                        r_grdSearch.SetCellStyle(i, 1, r_grdSearch.Styles["StyleRow1"]);
                        r_grdSearch.SetCellStyle(i, 2, r_grdSearch.Styles["StyleRow1"]);
                        r_grdSearch.SetCellStyle(i, 3, r_grdSearch.Styles["StyleRow1"]);
                        r_grdSearch.SetCellStyle(i, 4, r_grdSearch.Styles["StyleRow1"]);

                        r_grdSearch.Rows[i + 1].AllowMerging = true;
                        r_grdSearch.Rows[0].Style = r_grdSearch.Styles["StyleSearchGrid"];
                        r_grdSearch.Rows[1].Style = r_grdSearch.Styles["StyleSearchGrid"];
                        r_grdSearch.GetCellRange(i + 1, 1, i + 1, 2);
                        r_grdSearch.SetCellStyle(i + 1, 1, r_grdSearch.Styles["StyleRow1"]);
                        r_grdSearch.SetCellStyle(i + 1, 2, r_grdSearch.Styles["StyleRow1"]);
                        r_grdSearch.SetCellStyle(i + 1, 3, r_grdSearch.Styles["StyleRow1"]);
                        r_grdSearch.SetCellStyle(i + 1, 4, r_grdSearch.Styles["StyleRow1"]);

                    }
                    else
                    {
                        r_grdSearch.Rows[i].AllowMerging = true;
                        r_grdSearch.GetCellRange(i, 2, i, 3);
                        r_grdSearch.SetCellStyle(i, 1, r_grdSearch.Styles["StyleRow2"]);
                        r_grdSearch.SetCellStyle(i, 2, r_grdSearch.Styles["StyleRow2"]);
                        r_grdSearch.SetCellStyle(i, 3, r_grdSearch.Styles["StyleRow2"]);
                        r_grdSearch.SetCellStyle(i, 4, r_grdSearch.Styles["StyleRow2"]);

                        r_grdSearch.Rows[i + 1].AllowMerging = true;
                        r_grdSearch.Rows[0].Style = r_grdSearch.Styles["StyleSearchGrid"];
                        r_grdSearch.Rows[1].Style = r_grdSearch.Styles["StyleSearchGrid"];
                        r_grdSearch.GetCellRange(i + 1, 1, i + 1, 2);
                        r_grdSearch.SetCellStyle(i + 1, 1, r_grdSearch.Styles["StyleRow2"]);
                        r_grdSearch.SetCellStyle(i + 1, 2, r_grdSearch.Styles["StyleRow2"]);
                        r_grdSearch.SetCellStyle(i + 1, 3, r_grdSearch.Styles["StyleRow2"]);
                        r_grdSearch.SetCellStyle(i + 1, 4, r_grdSearch.Styles["StyleRow2"]);

                    }
                    if (intBackColMode == 0)
                        intBackColMode = 1;
                    else
                        intBackColMode = 0;
                }
                // Row-level styles for both header rows are set again after the loop, and Frozen =
                // 2 keeps these two rows in place while the data rows scroll.
                r_grdSearch.Rows[0].Style = r_grdSearch.Styles["StyleSearchGrid"];
                r_grdSearch.Rows[1].Style = r_grdSearch.Styles["StyleSearchGrid"];
                r_grdSearch.Rows.Frozen = 2;
            }
        }

        /// <summary>
        /// 食品の成分をセーブする。
        /// </summary>
        /// <param name="r_crtFoodIngredient">食品</param>
        /// <returns>食品</returns>
        /// <history>
        /// Administrator 2015/10/14
        /// </history>
        public static FoodIngredient SaveIngredient(string pGroupCode, FoodIngredient r_crtFoodIngredient)
        {
            // An exception from any of the five saves is caught and turned into a null return, so
            // callers must test for null, and the exception itself is not kept.
            try
            {
                // Each of the four sub-records falls back to a new empty object when the food has
                // none, so all four sub-saves run on every call.
                FoodIngredientAmino r_crtFoodIngredientAmino = r_crtFoodIngredient.FdIngAmino;
                if (r_crtFoodIngredientAmino == null)
                {
                    r_crtFoodIngredientAmino = new FoodIngredientAmino();
                }
                FoodIngredientFatty r_crtFoodIngredientFatty = r_crtFoodIngredient.FdIngFatty;
                if (r_crtFoodIngredientFatty == null)
                {
                    r_crtFoodIngredientFatty = new FoodIngredientFatty();
                }
                FoodIngredientTomato r_crtFoodIngredientTomato = r_crtFoodIngredient.FdIngTomato;
                if (r_crtFoodIngredientTomato == null)
                {
                    r_crtFoodIngredientTomato = new FoodIngredientTomato();
                }
                FoodIngredientCar r_crtFoodIngredientCar = r_crtFoodIngredient.FdIngCar;
                if (r_crtFoodIngredientCar == null)
                {
                    r_crtFoodIngredientCar = new FoodIngredientCar();
                }
                // The main record is saved first because the ID it returns is the key copied into
                // the four sub-records, and pGroupCode goes only to this save. The passed object
                // is updated in place with the new ID and is the same reference returned at the
                // end.
                int newFoodID = FoodIngredientManager.Save(pGroupCode, r_crtFoodIngredient);
                r_crtFoodIngredient.FoodID = newFoodID;
                r_crtFoodIngredientAmino.FoodID = newFoodID;
                r_crtFoodIngredientFatty.FoodID = newFoodID;
                r_crtFoodIngredientTomato.FoodID = newFoodID;
                r_crtFoodIngredientCar.FoodID = newFoodID;

                // Each manager returns the saved object, which replaces the local one and is then
                // attached to the food. The food thus ends up holding the saved versions,
                // including any empty ones created above.
                r_crtFoodIngredientTomato = FoodIngredientTomatoManager.Save(r_crtFoodIngredientTomato);
                r_crtFoodIngredientFatty = FoodIngredientFattyManager.Save(r_crtFoodIngredientFatty);
                r_crtFoodIngredientAmino = FoodIngredientAminoManager.Save(r_crtFoodIngredientAmino);
                r_crtFoodIngredientCar = FoodIngredientCarManager.Save(r_crtFoodIngredientCar);
               
                r_crtFoodIngredient.FdIngAmino = r_crtFoodIngredientAmino;
                r_crtFoodIngredient.FdIngFatty = r_crtFoodIngredientFatty;
                r_crtFoodIngredient.FdIngTomato = r_crtFoodIngredientTomato;
                r_crtFoodIngredient.FdIngCar = r_crtFoodIngredientCar;
                return r_crtFoodIngredient;
            }
            catch
            {
                // If a sub-save throws, the main save has already run and the passed object
                // already carries the new FoodID, yet null is returned.
                return null;
            }
        }
    }
}
