using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using GrapeCity.Win.Input;

namespace NutritionSearchForm
{
    public partial class NutritionSearch : Form
    {
        // These six methods repeat the ones in NutritionSearchForm.cs; that copy is the one built.
#if NUTRITIONSEARCH_REPEAT
        /// <summary>
        /// 食品群コンボを設定する。
        /// </summary>
        private void FiilCombo()
        {
            string Sql;

            // selectW chooses which group combo to fill. Each one is filled only while it is
            // empty, so calling this again never adds the items a second time.
            if (selectW == false)
            {
                if (cmbFoodGroup.Items.Count == 0)
                {
                    // Only groups with ID below 30 are listed, in SortID order rather than ID
                    // order.
                    Sql =                        
                        "SELECT FoodGroupID,FoodGroupName FROM FoodGroup where FoodGroupID < 30  order by SortID";
                    DBService.FillCombo(cmbFoodGroup, Sql);
                }
            }
            else
            {
                if (cmbFoodWGroup.Items.Count == 0)
                {
                    Sql =
                        "SELECT FoodGroupID,FoodGroupName FROM FoodGroup where FoodGroupID < 30  order by SortID";
                    DBService.FillCombo(cmbFoodWGroup, Sql);
                }
            }
        }

        /// <summary>
        /// The three food-kind combos use the same query. Unlike the group combo, these are not
        /// checked for existing items before filling.
        /// </summary>
        public void FillFoodKindCombo()
        {
            string Sql;
            Sql = "Select FoodKindID,FoodKindName From FoodKindMaster  ORDER BY FoodKindCode ";
            DBService.FillCombo(cmbMealFoodKind, Sql);
        }

        public void FillFoodKindDayCombo()
        {
            string Sql;
            Sql = "Select FoodKindID,FoodKindName From FoodKindMaster  ORDER BY FoodKindCode ";
            DBService.FillCombo(cmbDayFoodKind, Sql);
        }

        public void FillFoodKindItemCombo()
        {
            string Sql;
            Sql = "Select FoodKindID,FoodKindName From FoodKindMaster  ORDER BY FoodKindCode ";
            DBService.FillCombo(cmbItemWFoodKind, Sql);
        }
        /// <summary>
        /// 食品情報内容検索するため、グリッドに食品情報内容を表示する。
        /// </summary>
        private void FillSearchFoodGrid()
        {
            int rFoodGroup;
            List<FoodIngredient> ItemIndex = new List<FoodIngredient>();

            //FoodNumberを' → `に置換。
            string foodNumber = txtFoodNumber.Text.Trim().Replace("'", "`");
            if (cmbFoodGroup.SelectedValue != null)
            {
                // SelectedValue is turned into a string and then parsed, so it must hold a whole
                // number. With no selection the group is -1, which means no group filter.
                rFoodGroup = Convert.ToInt32(cmbFoodGroup.SelectedValue.ToString());
            }
            else
            {
                rFoodGroup = -1;
            }
            string furigana = txtFurigana.Text.Trim();

            //食品番号とふりがな、食品群が全部空白の時
            //食品情報内容を読み込まない
            if (foodNumber + furigana == "" && rFoodGroup == -1)
            {
                //食品情報内容は読み込まない。
                ItemIndex = new List<FoodIngredient>();
            }
            else
            {
                //食品情報内容
                ItemIndex = FoodIngredientManager.GetListDetail(foodNumber, rFoodGroup, furigana);
            }

            //食品情報内容を表示するデジタブルを作る。
            DataTable table = new DataTable();
            DataColumn column;

            //食品ID
            column = new DataColumn("FoodID", System.Type.GetType("System.Int32"));
            // Each Caption is assigned twice and only the second value stays, so the Japanese text
            // is what shows.
            column.Caption = "FoodID";
            column.Caption = "食品ID";
            table.Columns.Add(column);

            //アレルギー
            column = new DataColumn("Allergy", System.Type.GetType("System.String"));
            column.Caption = "Allergy";
            column.Caption = " ";
            table.Columns.Add(column);

            //食品番号
            column = new DataColumn("FoodNumber", System.Type.GetType("System.String"));
            column.Caption = "FoodNumber";
            column.Caption = "食品番号";
            table.Columns.Add(column);

            //食品名
            column = new DataColumn("FoodName", System.Type.GetType("System.String"));
            column.Caption = "FoodName";
            column.Caption = "食品名";
            table.Columns.Add(column);

            //食品成分表
            column = new DataColumn("IngradientName", System.Type.GetType("System.String"));
            column.Caption = "IngredientName";
            column.Caption = "成分表名";
            table.Columns.Add(column);

            //食品群ID
            column = new DataColumn("FoodGroupID", System.Type.GetType("System.Int32"));
            column.Caption = "FoodGroupID";
            column.Caption = "食品群ID";
            table.Columns.Add(column);

            // 食品群名
            column = new DataColumn("FoodGroupName", System.Type.GetType("System.String"));
            column.Caption = "FoodGroupName";
            column.Caption = "食品群名";
            table.Columns.Add(column);

            //食品情報内容をデジタブルの中に入れる。
            if (ItemIndex != null)
            {
                for (i = 0; i < ItemIndex.Count; i++)
                {
                    DataRow dr = table.NewRow();
                    dr["FoodID"] = ItemIndex[i].FoodID;
                    if (ItemIndex[i].Allergy > 0)
                    {
                        dr["Allergy"] = "●";
                    }
                    else
                    {
                        dr["Allergy"] = "";
                    }
                    dr["FoodNumber"] = ItemIndex[i].FoodNumber;
                    dr["FoodName"] = ItemIndex[i].FoodName;
                    dr["IngradientName"] = ItemIndex[i].IngradientName;
                    dr["FoodGroupID"] = ItemIndex[i].FoodGroupID;
                    // FoodGroup must not be null on any result, because its name is read here
                    // without a check.
                    dr["FoodGroupName"] = ItemIndex[i].FoodGroup.FoodGroupName;
                    table.Rows.Add(dr);
                }
            }

            //一覧Grid
            if (table.Rows.Count > 24)
            {
                grdFood.DataSource = table;
            }
            else
            {
                //24行に満たないときは行を追加して24行分の表示にしておく
                j = table.Rows.Count;
                while (j < 24)
                {
                    DataRow dr1 = table.NewRow();
                    table.Rows.Add(dr1);
                    j++;
                }
                grdFood.DataSource = table;
            }

            //各列幅指定
            grdFood.Cols["FoodID"].Width = 90;

            //アレルギー表示オプション設定がしてある場合は表示する
            if (OptionService.blOption[(int)OptionType.AllergyType])
            {
                grdFood.Cols["Allergy"].Width = 23;
            }
            else
            {
                grdFood.Cols["Allergy"].Width = 0;
                grdFood.Cols["Allergy"].Visible = false;
            }

            grdFood.Cols["FoodNumber"].Width = 95;
            grdFood.Cols["FoodName"].Width = 210;
            grdFood.Cols["IngradientName"].Width = 210;
            grdFood.Cols["FoodGroupID"].Width = 100;
            grdFood.Cols["FoodGroupName"].Width = 200;
            // FoodID and FoodGroupID stay in the table for lookups on the selected row but are not
            // displayed. Their widths only matter if they are shown again.
            grdFood.Cols["FoodID"].Visible = false;

            grdFood.Cols["FoodGroupID"].Visible = false;
        }
        /// <summary>
        /// 食品情報内容検索するため、グリッドに食品情報内容を表示する。
        /// </summary>
        private void FillSearchFoodWGrid()
        {
            int rFoodGroup;
            List<FoodIngredient> ItemIndex = new List<FoodIngredient>();

            //FoodNumberを' → `に置換。
            string foodNumber = txtFoodWNumber.Text.Trim().Replace("'", "`");
            if (cmbFoodWGroup.SelectedValue != null)
            {
                rFoodGroup = Convert.ToInt32(cmbFoodWGroup.SelectedValue.ToString());
            }
            else
            {
                rFoodGroup = -1;
            }
            string furigana = txtFoodWFurigana.Text.Trim();

            //食品番号とふりがな、食品群が全部空白の時
            //食品情報内容を読み込まない
            if (foodNumber + furigana == "" && rFoodGroup == -1)
            {
                //食品情報内容は読み込まない。
                ItemIndex = new List<FoodIngredient>();
            }
            else
            {
                //食品情報内容
                ItemIndex = FoodIngredientManager.GetListDetail(foodNumber, rFoodGroup, furigana);
            }

            //食品情報内容を表示するデジタブルを作る。
            DataTable table = new DataTable();
            DataColumn column;

            //食品ID
            column = new DataColumn("FoodID", System.Type.GetType("System.Int32"));
            column.Caption = "FoodID";
            column.Caption = "食品ID";
            table.Columns.Add(column);

            //アレルギー
            column = new DataColumn("Allergy", System.Type.GetType("System.String"));
            column.Caption = "Allergy";
            column.Caption = " ";
            table.Columns.Add(column);

            //食品番号
            column = new DataColumn("FoodNumber", System.Type.GetType("System.String"));
            column.Caption = "FoodNumber";
            column.Caption = "食品番号";
            table.Columns.Add(column);

            //食品名
            column = new DataColumn("FoodName", System.Type.GetType("System.String"));
            column.Caption = "FoodName";
            column.Caption = "食品名";
            table.Columns.Add(column);

            //食品成分表
            column = new DataColumn("IngradientName", System.Type.GetType("System.String"));
            column.Caption = "IngredientName";
            column.Caption = "成分表名";
            table.Columns.Add(column);

            //食品群ID
            column = new DataColumn("FoodGroupID", System.Type.GetType("System.Int32"));
            column.Caption = "FoodGroupID";
            column.Caption = "食品群ID";
            table.Columns.Add(column);

            // 食品群名
            column = new DataColumn("FoodGroupName", System.Type.GetType("System.String"));
            column.Caption = "FoodGroupName";
            column.Caption = "食品群名";
            table.Columns.Add(column);

            //食品情報内容をデジタブルの中に入れる。
            if (ItemIndex != null)
            {
                for (i = 0; i < ItemIndex.Count; i++)
                {
                    DataRow dr = table.NewRow();
                    dr["FoodID"] = ItemIndex[i].FoodID;
                    if (ItemIndex[i].Allergy > 0)
                    {
                        dr["Allergy"] = "●";
                    }
                    else
                    {
                        dr["Allergy"] = "";
                    }
                    dr["FoodNumber"] = ItemIndex[i].FoodNumber;
                    dr["FoodName"] = ItemIndex[i].FoodName;
                    dr["IngradientName"] = ItemIndex[i].IngradientName;
                    dr["FoodGroupID"] = ItemIndex[i].FoodGroupID;
                    dr["FoodGroupName"] = ItemIndex[i].FoodGroup.FoodGroupName;
                    table.Rows.Add(dr);
                }
            }

            //一覧Grid
            if (table.Rows.Count > 24)
            {
                grdFoodW.DataSource = table;
            }
            else
            {
                //24行に満たないときは行を追加して24行分の表示にしておく
                j = table.Rows.Count;
                while (j < 24)
                {
                    DataRow dr1 = table.NewRow();
                    table.Rows.Add(dr1);
                    j++;
                }
                grdFoodW.DataSource = table;
            }

            //各列幅指定
            grdFoodW.Cols["FoodID"].Width = 90;

            //アレルギー表示オプション設定がしてある場合は表示する
            if (OptionService.blOption[(int)OptionType.AllergyType])
            {
                grdFoodW.Cols["Allergy"].Width = 23;
            }
            else
            {
                grdFoodW.Cols["Allergy"].Width = 0;
                grdFoodW.Cols["Allergy"].Visible = false;
            }

            grdFoodW.Cols["FoodNumber"].Width = 65;
            grdFoodW.Cols["FoodName"].Width = 200;
            grdFoodW.Cols["IngradientName"].Width = 210;
            grdFoodW.Cols["FoodGroupID"].Width = 100;
            grdFoodW.Cols["FoodGroupName"].Width = 200;
            grdFoodW.Cols["FoodID"].Visible = false;
            grdFoodW.Cols["FoodGroupID"].Visible = false;
        }
#endif
        /// <summary>
        /// １食献立のリストを表示する。
        /// </summary>
        private void FillMealMenuGrid(bool rFlgMeal)
        {
            // While changeFlgMeal is true every call returns at once; this method sets it to true
            // and never clears it, so a later refresh depends on the flag being reset before the
            // call.
            if (changeFlgMeal == true) return;
            if (rFlgMeal == false) return;
            changeFlgMeal = true;
            DBService.GetConnection();

            List<OneMealMenuMaster> MealMenuMasterIndex = new List<OneMealMenuMaster>();
            DateTime DateFrom;
            DateTime DateTo;

            //検索条件の日付FROM-TO
            if (mealDateFrom.Value != null && mealDateFrom.Text.IndexOf("_") < 0)
            {
                // Date drops the time part, so the From and To bounds compare whole days.
                DateFrom = mealDateFrom.Value.Date;
            }
            else
            {
                DateFrom = DateTime.MinValue;
            }
            if (mealDateTo.Value != null && mealDateTo.Text.IndexOf("_") < 0)
            {
                DateTo = mealDateTo.Value.Date;
            }
            else
            {
                DateTo = DateTime.MaxValue;
            }

            //食種と献立名

            //検索結果が上限を超える時には検索対象期間が長いと思い、警告文出す。上限以下の時には検索結果表示する。
            int Count = 0;

            int rFoodKindCode;
            if(cmbMealFoodKind.SelectedValue != null)
            {
                rFoodKindCode = Convert.ToInt32(cmbMealFoodKind.SelectedValue.ToString());
            }
            else
            {
                rFoodKindCode = -1;
            }

            string  rMenuName = txtMealMenuName.Text.Trim();

            DataTable table = new DataTable();
            DataColumn column;

            // 一食献立を献立のマスタID
            column = new DataColumn("MealMenuMasterID", System.Type.GetType("System.Int32"));
            column.Caption = "MealMenuMasterID";
            column.Caption = "一食献立マスターID";
            table.Columns.Add(column);

            // 食品AllergyUMU
            column = new DataColumn("Allergy", System.Type.GetType("System.String"));
            column.Caption = "Allgery";
            column.Caption = "";
            table.Columns.Add(column);

            // 年月日
            column = new DataColumn("MenuDate", System.Type.GetType("System.DateTime"));
            column.Caption = "MenuDate";
            column.Caption = "年月日";
            table.Columns.Add(column);

            // 食種のコード
            column = new DataColumn("FoodKindCode", System.Type.GetType("System.Int32"));
            column.Caption = "FoodKindCode";
            column.Caption = "食種コード";
            table.Columns.Add(column);

            // 食種名
            column = new DataColumn("FoodKindName", System.Type.GetType("System.String"));
            column.Caption = "FoodKindName";
            column.Caption = "食種";
            table.Columns.Add(column);

            // 献立名
            column = new DataColumn("MenuName", System.Type.GetType("System.String"));
            column.Caption = "MenuName";
            column.Caption = "献立名";
            table.Columns.Add(column);

            // メニュー
            column = new DataColumn("Recipe", System.Type.GetType("System.String"));
            column.Caption = "Recipe";
            column.Caption = "メニュー";
            table.Columns.Add(column);

            //検索結果が上限を超える時には検索対象期間が長いと思い、警告文出す。上限以下の時には検索結果表示する。

            Count = OneMealMenuMasterManager.GetListDetailCount(DBService.GetGroupId(), DateFrom, DateTo, rFoodKindCode, rMenuName);
            MealMenuMasterIndex = OneMealMenuMasterManager.GetListDetail(DBService.GetGroupId(), DateFrom, DateTo, rFoodKindCode, rMenuName, 2);

            if (MealMenuMasterIndex != null)
            {
                if (Count <= NMService.SearchMax)
                {
                    foreach (OneMealMenuMaster rOneMealMenuMaster in MealMenuMasterIndex)
                    {

                        //献立のマスタID
                        //一食献立を献立のマスタIDでデータをスべて取る。

                        //献立のマスタIDをセットしてください。
                        int ID = rOneMealMenuMaster.MealMenuMasterID;

                        //メニューの番号
                        List<OneItemMenuMaster> TeamMenuMasterIndex = new List<OneItemMenuMaster>();
                        // Each meal's dishes are fetched one by one, so a search costs one extra
                        // query per result row, up to SearchMax queries.
                        TeamMenuMasterIndex = OneItemMenuMasterManager.GetList(GroupCode, ID);

                        //Recipe、Allergyのためのデータを作る。
                        int TeamAllergy = 0;
                        string TeamMenu = "";

                        //一食献立を献立のマスタIDでメニューの番号を読んだ後、Recipeを作ってAllergyを計算する。
                        if (TeamMenuMasterIndex != null)
                        {
                            foreach (OneItemMenuMaster rOneItemMenuMaster in TeamMenuMasterIndex)
                            {
                                //料理名を足す
                                TeamMenu = TeamMenu + rOneItemMenuMaster.Name + "，";

                                //Allergyを足す
                                TeamAllergy = TeamAllergy + rOneItemMenuMaster.Allergy;
                            }

                            //最後の「，」を削除する。
                            TeamMenu = TeamMenu.TrimEnd('，');
                        }

                        //一食献立のマスタデジタブルの中に入れる
                        DataRow dr1 = table.NewRow();
                        dr1["MealMenuMasterID"] = rOneMealMenuMaster.MealMenuMasterID;
                        if (TeamAllergy > 0)
                        {
                            dr1["Allergy"] = "●";
                        }
                        else
                        {
                            dr1["Allergy"] = "";
                        }
                        dr1["MenuDate"] = rOneMealMenuMaster.MenuDate;
                        dr1["FoodKindCode"] = rOneMealMenuMaster.FoodKindCode;
                        // FoodKind must not be null for any returned meal, because its name is
                        // read here without a check.
                        dr1["FoodKindName"] = rOneMealMenuMaster.FoodKind.FoodKindName;
                        dr1["MenuName"] = rOneMealMenuMaster.MenuName;
                        dr1["Recipe"] = TeamMenu;

                        table.Rows.Add(dr1);
                    }
                }
                else if (MealMsg)
                {
                    // 検索されたデータが上限を超えた時にメッセージを表示
                    DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.Question, "");
                }
            }
            MealMsg = true;
            //25行に満たないときは行を追加して25行分の表示にしておく
            if(table.Rows.Count > 25)
            {
                grdMealMenu.DataSource = table;
            }
            else 
            {
                j = table.Rows.Count;
                while (j < 25)
                {
                    DataRow dr2 = table.NewRow();
                    table.Rows.Add(dr2);
                    j++;
                }
                grdMealMenu.DataSource = table;
            }

            //一食献立を献立のマスタグリッドを配置する
            grdMealMenu.Cols["MealMenuMasterID"].Width = 110;

            //アレルギー表示オプション設定がしてない場合は非表示する
            if (OptionService.blOption[(int)OptionType.AllergyType])　//アレルギー情報表示?
            {
                grdMealMenu.Cols["Allergy"].Width = 20;
                grdMealMenu.Cols["Recipe"].Width = 295; //左にスクロールされてしまうためサイズ調整
            }
            else
            {
                grdMealMenu.Cols["Allergy"].Width = 0;
                grdMealMenu.Cols["Allergy"].Visible = false;
                grdMealMenu.Cols["Recipe"].Width = 315;　//左にスクロールされてしまうためサイズ調整
            }

            grdMealMenu.Cols["MenuDate"].Width = 80;
            grdMealMenu.Cols["FoodKindCode"].Width = 100;
            grdMealMenu.Cols["FoodKindName"].Width = 170;
            grdMealMenu.Cols["MenuName"].Width = 170;
            grdMealMenu.Cols["MealMenuMasterID"].Visible = false;
            grdMealMenu.Cols["FoodKindCode"].Visible = false;

            // 最初行を明確に指定するため
            grdMealMenu.Row = 1;
            grdMealMenu.Col = 1;
        }

        /// <summary>
        /// 一日献立のリストを表示する。
        /// </summary>
        private void FillOneDayMenuGrid(bool rFlgDay)
        {
            // Same guard as the single-meal search: with changeFlgDay already true the grid is
            // left as it is, and this method sets the flag without clearing it.
            if (changeFlgDay == true) return;
            if (rFlgDay == false) return;
            changeFlgDay = true;

            // The connection opened here is disposed at the end of the method. An exception in
            // between leaves it open.
            DBService.GetConnection();

            int i;

            List<OneDayMenuData> OneDayMenuDataList = new List<OneDayMenuData>();
            DateTime DateFrom;
            DateTime DateTo;

            //検索条件の日付FROM-TO

            if (dayDateFrom.Text != null && dayDateFrom.Text.Trim().IndexOf("_") < 0)
            {
                // Here the date comes from parsing the displayed text, while the single-meal
                // search uses Value.Date. The text must be in a format Convert.ToDateTime accepts
                // under the current culture.
                DateFrom = Convert.ToDateTime(dayDateFrom.Text);
            }
            else
            {
                DateFrom = DateTime.MinValue;
            }
            if (dayDateTo.Text != null && dayDateTo.Text.Trim().IndexOf("_") < 0)
            {
                DateTo = Convert.ToDateTime(dayDateTo.Text);
            }
            else
            {
                DateTo = DateTime.MaxValue;
            }

            //食種と献立名

            int rFoodKindCode;
            if (cmbDayFoodKind.SelectedValue != null)
            {
                rFoodKindCode = Convert.ToInt32(cmbDayFoodKind.SelectedValue.ToString());
            }
            else
            {
                rFoodKindCode = -1;
            }

            string rMenuName = txtDayMenuName.Text.Trim();

            OneDayMenuDataList = OneDayMenuDataManager.GetListDetail(GroupCode, DateFrom, DateTo, rFoodKindCode, rMenuName, 2, false);

            DataTable table = new DataTable();
            DataColumn column;

            // 一日献立ID
            column = new DataColumn("OneDayMenuID", System.Type.GetType("System.Int32"));
            column.Caption = "OneDayMenuID";
            column.Caption = "一日献立ID";
            table.Columns.Add(column);
            // 食品Allergy有→ ●
            column = new DataColumn("Allergy", System.Type.GetType("System.String"));
            column.Caption = "Allergy";
            column.Caption = "アレルギー";
            table.Columns.Add(column);
            // 年月日
            column = new DataColumn("MenuDate", System.Type.GetType("System.DateTime"));
            column.Caption = "MenuDate";
            column.Caption = "年月日";
            table.Columns.Add(column);
            // 食種コード
            column = new DataColumn("FoodKindCode", System.Type.GetType("System.Int32"));
            column.Caption = "FoodKindCode";
            column.Caption = "食種コード";
            table.Columns.Add(column);
            // 食種
            column = new DataColumn("FoodKindName", System.Type.GetType("System.String"));
            column.Caption = "FoodKindName";
            column.Caption = "食種";
            table.Columns.Add(column);
            // 献立名
            column = new DataColumn("MenuName", System.Type.GetType("System.String"));
            column.Caption = "MenuName";
            column.Caption = "献立名";
            table.Columns.Add(column);
            // 朝食
            column = new DataColumn("BreakFast", System.Type.GetType("System.String"));
            column.Caption = "BreakFast";
            // These captions come from the first four time-zone entries in order, so isTimeZone
            // must hold at least four items.
            column.Caption = NMService.isTimeZone[0].TimeName;
            table.Columns.Add(column);
            // 昼食
            column = new DataColumn("Lunch", System.Type.GetType("System.String"));
            column.Caption = "Lunch";
            column.Caption = NMService.isTimeZone[1].TimeName;
            table.Columns.Add(column);
            // 夕食
            column = new DataColumn("Dinner", System.Type.GetType("System.String"));
            column.Caption = "Dinner";
            column.Caption = NMService.isTimeZone[2].TimeName;
            table.Columns.Add(column);
            // 間食
            column = new DataColumn("Snacks", System.Type.GetType("System.String"));
            column.Caption = "Snacks";
            column.Caption = NMService.isTimeZone[3].TimeName;
            table.Columns.Add(column);

            if (OneDayMenuDataList != null)
            {
                // TeamAllergyCount is counted up but nothing reads it here; the allergy mark on
                // each row is set directly instead.
                int TeamAllergyCount = 0;
                // tempCnt is the index of the table row built most recently. A list entry is
                // merged only into that row, so entries with the same OneDayMenuID must arrive
                // next to each other in the list. If they are split up, each run of them becomes a
                // separate row.
                int tempCnt = 0;
                //一日献立デジタブルの中に入れる。
                for (i = 0; i < OneDayMenuDataList.Count; i++)
                {
                    // Insert→ Update :一日献立IDがすでに存在するかどうかを。
                    if (table.Rows.Count > 0)
                    {
                        // A padded or empty cell has no number to read, so the ID is read as a
                        // string and converted through ConvertToInt rather than cast.
                        if (NMService.ConvertToInt(Convert.ToString(table.Rows[tempCnt]["OneDayMenuID"])) == OneDayMenuDataList[i].OneDayMenuID)
                        {
                            // これが同一献立かつ同日の一日献立であれば、表示するレシピを足した形で保持する。
                            if (!string.IsNullOrEmpty(OneDayMenuDataList[i].ItemMenu.BreakFast))
                            {
                                table.Rows[tempCnt]["BreakFast"] = table.Rows[tempCnt]["BreakFast"] + "\n" + OneDayMenuDataList[i].ItemMenu.BreakFast;
                            }
                            if (!string.IsNullOrEmpty(OneDayMenuDataList[i].ItemMenu.Lunch))
                            {
                                table.Rows[tempCnt]["Lunch"] = table.Rows[tempCnt]["Lunch"] + "\n" + OneDayMenuDataList[i].ItemMenu.Lunch;
                            }
                            if (!string.IsNullOrEmpty(OneDayMenuDataList[i].ItemMenu.Dinner))
                            {
                                table.Rows[tempCnt]["Dinner"] = table.Rows[tempCnt]["Dinner"] + "\n" + OneDayMenuDataList[i].ItemMenu.Dinner;
                            }
                            if (!string.IsNullOrEmpty(OneDayMenuDataList[i].ItemMenu.Snacks))
                            {
                                table.Rows[tempCnt]["Snacks"] = table.Rows[tempCnt]["Snacks"] + "\n" + OneDayMenuDataList[i].ItemMenu.Snacks;
                            }

                            // One entry with Allergy > 0 marks the whole merged row, and a later
                            // entry without allergy never removes the mark.
                            if (OneDayMenuDataList[i].ItemMenu.Allergy > 0)
                            {
                                TeamAllergyCount++;
                                table.Rows[tempCnt]["Allergy"] = "●";
                            }

                        }
                        else
                        {
                            // 前の一日献立IDと一致しない場合、新規で一日献立に内容を入れる。
                            DataRow dr2 = table.NewRow();
                            dr2["OneDayMenuID"] = OneDayMenuDataList[i].OneDayMenuID;
                            // No else branch here, so a row with no allergy keeps DBNull in the
                            // Allergy column rather than an empty string.
                            if (OneDayMenuDataList[i].ItemMenu.Allergy > 0)
                            {
                                dr2["Allergy"] = "●";
                            }
                            dr2["MenuDate"] = OneDayMenuDataList[i].MenuDate;
                            dr2["FoodKindCode"] = OneDayMenuDataList[i].FoodKindCode;
                            dr2["FoodKindName"] = OneDayMenuDataList[i].FoodKind.FoodKindName;
                            dr2["MenuName"] = OneDayMenuDataList[i].MenuName;
                            dr2["BreakFast"] = OneDayMenuDataList[i].ItemMenu.BreakFast;
                            dr2["Lunch"] = OneDayMenuDataList[i].ItemMenu.Lunch;
                            dr2["Dinner"] = OneDayMenuDataList[i].ItemMenu.Dinner;
                            dr2["Snacks"] = OneDayMenuDataList[i].ItemMenu.Snacks;
                            
                            table.Rows.Add(dr2);
                            tempCnt++;
                        }
                    }
                    else
                    {
                        // 初回の入力は、Insertか Update
                        DataRow dr = table.NewRow();
                        dr["OneDayMenuID"] = OneDayMenuDataList[i].OneDayMenuID;
                        if (OneDayMenuDataList[i].ItemMenu.Allergy > 0)
                        {
                            dr["Allergy"] = "●";
                        }
                        dr["MenuDate"] = OneDayMenuDataList[i].MenuDate;
                        dr["MenuDate"] = OneDayMenuDataList[i].MenuDate;
                        dr["FoodKindCode"] = OneDayMenuDataList[i].FoodKindCode;
                        dr["FoodKindName"] = OneDayMenuDataList[i].FoodKind.FoodKindName;
                        dr["MenuName"] = OneDayMenuDataList[i].MenuName;
                        dr["BreakFast"] = OneDayMenuDataList[i].ItemMenu.BreakFast;
                        dr["Lunch"] = OneDayMenuDataList[i].ItemMenu.Lunch;
                        dr["Dinner"] = OneDayMenuDataList[i].ItemMenu.Dinner;
                        dr["Snacks"] = OneDayMenuDataList[i].ItemMenu.Snacks;
                      
                        table.Rows.Add(dr); //一覧表にデータを表示
                    }
                }
            }

            //25行指定
            if (table.Rows.Count > 25)
            {
                grdDayMenu.DataSource = table;
            }
            else
            {
                //25行に満たないときは行を追加して25行分の表示にしておく
                j = table.Rows.Count;
                while (j < 25)
                {
                    DataRow dr = table.NewRow();
                    table.Rows.Add(dr);
                    j++;
                }
                grdDayMenu.DataSource = table;
            }

            // Column styling runs after DataSource is set, because the grid builds its columns
            // from the table and would otherwise have nothing to style.
            SetStyleDayMenu();
            grdDayMenu.AutoSizeRows();
            DBService.DisposeConnection();
        }
    }
}
