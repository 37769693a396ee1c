namespace NutritionControls.UserControlClasses
{
    using C1.Win.C1FlexGrid;
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using NutritionService.Classes;
    using NutritionService.Enums;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// The meal times of a day menu, by TimeID: breakfast, lunch, dinner and snacks.
    /// </summary>
    public enum ItemCount
    {
        B = 1,
        L = 2,
        D = 3,
        S = 4,
    }

    /// <summary>
    /// 一日献立の表とグリッドの処理。
    /// The day menu is held in a DataSet: table 0 lists the dishes of every meal time (one blank row
    /// closes each meal time), tables 1 to 4 hold the ingredients of each meal time (a ★ row heads
    /// each dish and a blank row closes it), and table 5 holds the four meal pictures. A meal's blank
    /// row has the next unsaved dish key (GetNewItemMenuID), the key a dish put there first takes.
    /// </summary>
    public static class FoodMenuPlannerDayService
    {
        /// <summary>食品番号欄で料理の見出し行を示す印</summary>
        public const string ITEM_MENU_NAME_STAR = "★";

        /// <summary>台帳に登録済みの献立を示す印</summary>
        public const string ITEM_MENU_NAME_DOT = "●";

        /// <summary>朝食・昼食・夕食の料理数の上限（間食は 4）</summary>
        public const int ROW_MAX_MEAL = 10;

        /// <summary>各食事区分に料理を追加できるか</summary>
        public static bool IsBCount = true;
        public static bool IsLCount = true;
        public static bool IsDCount = true;
        public static bool IsSCount = true;

        /// <summary>追加する食品のID</summary>
        public static int FoodId;

        /// <summary>最後に CreateTable で読み込んだ一日献立</summary>
        public static OneDayMenuData ObjOneDayMenuData;

        /// <summary>
        /// The columns of an ingredient table, in the order its readers index them: 1 the dish (the recipe's key
        /// on a ★ row), 3 food number, 4 food name, 5 quantity, 8 parenthesis, 9 group name.
        /// </summary>
        static readonly string[] ItemColumns = { "TimeID:int", "OneItemMenuMasterID:int", "OneItemMenuMaterialMasterID:int", "FoodNumber", "FoodName",
            "QuantityConsumed", "StandardQty", "StandardUnit", "Parenthesis", "GroupName", "EditStatus:int", "ItemMenuID:int",
            "FoodId:int", "DispUnit", "PerUnit", "Order:int", "Scrappage:double", "WeightChange:double" };

        static readonly string[] NutrientNames = { "Calorie", "Protein", "Fat", "Carbohydrate", "Sodium" };
        static readonly string[] NutrientCaptions = { "ｴﾈﾙｷﾞｰ", "たんぱく質", "脂質", "炭水化物", "塩分" };

        /// <summary>
        /// The tables of a day menu: "MealMenuData" (table 0) and "PhotoData" (table 5), with "" and 0 in
        /// blank cells; any other name gives an ingredient table "ItemMenuData" (ItemColumns), whose blank
        /// cells are empty.
        /// </summary>
        public static DataTable CreateTable(string tableName)
        {
            DataTable table = new DataTable(tableName);
            switch (tableName)
            {
                case "MealMenuData":
                    AddColumns(table, true, "TimeID:int", "TimeName", "OneItemMenuMasterID:int", "MenuName", "Registartion", "EditStatus:int",
                        "MealMenuDataID:int", "MealMenuMasterID:int", "ItemMenuDataID:int", "ItemRecipe");
                    break;
                case "PhotoData":
                    AddColumns(table, true, "TimeID:int", "ImageName", "PhotoId:int");
                    break;
                default:
                    AddColumns(table, false, ItemColumns);
                    break;
            }
            return Captioned(table);
        }

        /// <summary>
        /// The ingredient table of one meal time of a day (ItemColumns), with "" and 0 in blank cells.
        /// </summary>
        static DataTable DayItemTable(int timeID)
        {
            DataTable table = new DataTable("ItemMenuData" + timeID);
            AddColumns(table, true, ItemColumns);
            return Captioned(table);
        }

        static DataTable Captioned(DataTable table)
        {
            if (table.Columns.Contains("Scrappage"))
            {
                table.Columns["Scrappage"].ColumnMapping = MappingType.Hidden;
                table.Columns["WeightChange"].ColumnMapping = MappingType.Hidden;
            }
            string[,] captions = { { "TimeName", "区分" }, { "MenuName", "献立名" }, { "Registartion", "登録" }, { "FoodNumber", "食品番号" },
                { "FoodName", "食品名" }, { "QuantityConsumed", "使用量" }, { "StandardQty", "目安量" }, { "StandardUnit", "目安量" },
                { "Parenthesis", "括弧" }, { "GroupName", "グループ名" } };
            for (int i = 0; i < captions.GetLength(0); i++)
            {
                if (table.Columns.Contains(captions[i, 0]))
                {
                    table.Columns[captions[i, 0]].Caption = captions[i, 1];
                }
            }
            return table;
        }

        static void AddColumns(DataTable table, bool defaults, params string[] columns)
        {
            foreach (string column in columns)
            {
                string[] part = column.Split(':');
                Type type = part.Length == 1 ? typeof(string) : part[1] == "int" ? typeof(int) : typeof(double);
                DataColumn dc = table.Columns.Add(part[0], type);
                if (defaults)
                {
                    dc.DefaultValue = type == typeof(string) ? (object)"" : type == typeof(int) ? (object)0 : 0d;
                }
            }
        }

        /// <summary>一日献立を表に展開する</summary>
        public static DataSet CreateTable(string pGroupCode, int oneDayMenuId)
        {
            return CreateTable(pGroupCode, oneDayMenuId, out OneDayMenuData oneDayMenuData);
        }

        /// <summary>
        /// 一日献立を表に展開する（献立の見出しは oneDayMenuData に返す）。No ID (-1, as the intake record starts its
        /// five days) gives the empty day; an ID not found gives null.
        /// </summary>
        public static DataSet CreateTable(string pGroupCode, int oneDayMenuId, out OneDayMenuData oneDayMenuData)
        {
            oneDayMenuData = OneDayMenuDataManager.GetItem(pGroupCode, oneDayMenuId, true) ?? OneDayMenuDataManager.GetItem(pGroupCode, oneDayMenuId, false);
            ObjOneDayMenuData = oneDayMenuData;
            if (oneDayMenuData == null || oneDayMenuData.OneDayMenuID <= 0)
            {
                oneDayMenuData = null;
                return oneDayMenuId > 0 ? null : DayTables(pGroupCode, null);
            }

            return DayTables(pGroupCode, oneDayMenuData);
        }

        /// <summary>The tables of the day (with no day, an empty day: one blank dish row per meal time).</summary>
        internal static DataSet DayTables(string pGroupCode, OneDayMenuData oneDayMenuData)
        {
            DataSet ds = new DataSet();
            DataTable menu = CreateTable("MealMenuData");
            ds.Tables.Add(menu);
            for (int t = 1; t <= 4; t++)
            {
                ds.Tables.Add(DayItemTable(t));
            }
            DataTable photo = CreateTable("PhotoData");
            ds.Tables.Add(photo);

            List<OneMealMenuData> meals = (oneDayMenuData != null ? OneMealMenuDataManager.GetList(pGroupCode, oneDayMenuData) : null) ?? new List<OneMealMenuData>();
            for (int timeID = 1; timeID <= 4; timeID++)
            {
                DataTable items = ds.Tables[timeID];
                string imageName = "";
                int photoId = 0;
                OneMealMenuData meal = meals.Find(m => m.TimeZoneID == timeID);
                OneMealMenuMaster master = null;
                if (meal != null)
                {
                    master = OneMealMenuMasterManager.GetItem(pGroupCode, meal.MealMenuMasterID);
                }
                string timeName = GetTimeDivName(timeID) + (master != null && master.Displayflag ? ITEM_MENU_NAME_DOT : "");
                if (master != null)
                {
                    imageName = master.ImageFileName ?? "";
                    photoId = master.PhotoId;
                    List<OneItemMenuData> dishes = OneItemMenuDataManager.GetList(pGroupCode, master.MealMenuMasterID, 0) ?? new List<OneItemMenuData>();
                    foreach (OneItemMenuData dish in dishes)
                    {
                        OneItemMenuMaster item = dish.OneItemMenuMasterItem;
                        if (item == null)
                        {
                            continue;
                        }
                        DataRow dr = menu.NewRow();
                        dr["TimeID"] = timeID;
                        dr["TimeName"] = timeName;
                        dr["OneItemMenuMasterID"] = item.OneItemMasterID;
                        dr["MenuName"] = item.Name ?? "";
                        dr["Registartion"] = item.DisplayFlag ? ITEM_MENU_NAME_DOT : "";
                        dr["EditStatus"] = 0;
                        dr["MealMenuDataID"] = meal.MealMenuDataID;
                        dr["MealMenuMasterID"] = master.MealMenuMasterID;
                        dr["ItemMenuDataID"] = dish.ItemMenuID;
                        dr["ItemRecipe"] = item.Recipe ?? "";
                        menu.Rows.Add(dr);

                        AddDishRows(pGroupCode, items, timeID, item.OneItemMasterID, 0, item.Name ?? "", item.ObjOneItemMenuMeterialMaster, dish.ItemMenuID);
                    }
                }
                DataRow blank = menu.NewRow();
                blank["TimeID"] = timeID;
                blank["TimeName"] = timeName;
                blank["OneItemMenuMasterID"] = GetNewItemMenuID(menu, timeID);
                blank["EditStatus"] = 1;
                blank["MealMenuDataID"] = meal != null ? meal.MealMenuDataID : 0;
                blank["MealMenuMasterID"] = master != null ? master.MealMenuMasterID : 0;
                menu.Rows.Add(blank);

                DataRow pic = photo.NewRow();
                pic["TimeID"] = timeID;
                pic["ImageName"] = imageName;
                pic["PhotoId"] = photoId;
                photo.Rows.Add(pic);
            }
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Adds a dish to an ingredient table: its ★ row, one row per material and a closing blank row.
        /// </summary>
        static void AddDishRows(string pGroupCode, DataTable items, int timeID, int itemKey, int editStatus, string dishName,
            List<OneItemMenuMeterialMaster> materials, int itemMenuID)
        {
            DataRow star = items.NewRow();
            star["TimeID"] = timeID;
            star["OneItemMenuMasterID"] = itemKey;
            star["FoodNumber"] = ITEM_MENU_NAME_STAR;
            star["FoodName"] = dishName;
            star["EditStatus"] = editStatus;
            star["ItemMenuID"] = itemMenuID;
            items.Rows.Add(star);

            foreach (OneItemMenuMeterialMaster material in materials ?? new List<OneItemMenuMeterialMaster>())
            {
                items.Rows.Add(MaterialRow(pGroupCode, items, timeID, itemKey, editStatus, itemMenuID, material));
            }

            DataRow blank = items.NewRow();
            blank["TimeID"] = timeID;
            blank["OneItemMenuMasterID"] = itemKey;
            blank["EditStatus"] = editStatus;
            items.Rows.Add(blank);
        }

        /// <summary>An ingredient table row for a material of the dish itemKey (an allergen name gets "◆" while the option is on).</summary>
        internal static DataRow MaterialRow(string pGroupCode, DataTable items, int timeID, int itemKey, int editStatus, int itemMenuID,
            OneItemMenuMeterialMaster material)
        {
            DataRow dr = items.NewRow();
            dr["TimeID"] = timeID;
            dr["OneItemMenuMaterialMasterID"] = material.OneItemMenuMaterialMasterID;
            dr["OneItemMenuMasterID"] = itemKey;
            dr["FoodNumber"] = material.FoodNumber ?? "";
            string name = material.IngredientName ?? "";
            if (material.Allergy > 0 && OptionService.blOption[(int)OptionType.Allergens])
            {
                name = "◆" + name;
            }
            dr["FoodName"] = name;
            dr["QuantityConsumed"] = NMService.RoundValues(material.QuantityConsumed.ToString());
            if (material.StandardUnitID > 0)
            {
                StandardUnit unit = StandardUnitManager.GetItem(pGroupCode, material.StandardUnitID);
                if (unit != null)
                {
                    dr["StandardQty"] = unit.PerUnit ?? "";
                    dr["StandardUnit"] = unit.DisplayUnit ?? "";
                }
            }
            dr["Parenthesis"] = material.Parenthesis ?? "";
            dr["GroupName"] = material.GroupName ?? "";
            dr["EditStatus"] = editStatus;
            dr["ItemMenuID"] = itemMenuID;
            dr["FoodId"] = material.FoodID > 0 ? material.FoodID : FoodIngredientManager.GetFoodId(material.FoodNumber);
            dr["Order"] = material.OrderNo;
            dr["Scrappage"] = material.Scrappage;
            dr["WeightChange"] = material.WeightChange;
            return dr;
        }

        /// <summary>
        /// 週献立の表：CreateTable の表 1〜4 を、週献立画面の一日分の列（WeekMenuFrm の 23 列）と同じ並びにしたもの。
        /// 0 時間帯ID, 1 献立展開ID, 2 献立ID, 3 料理ID, 4〜6 追加・編集フラグ, 7 献立の画像（食事の最初の行）, 8 料理の画像,
        /// 9 作り方（★行）, 10 料理ID（★行）・材料ID, 11 順番, 12 食品番号（★行は ★）, 13 食品名（★行は料理名）, 14 使用量,
        /// 15 目安量, 16 単位, 17 括弧, 18 グループ名, 19 献立品目展開ID, 20 食品ID, 21〜22 予備。表 0 と 5 は CreateTable のまま。
        /// </summary>
        public static DataSet CreateWeekMenuTable(string pGroupCode, int oneDayMenuId, out OneDayMenuData oneDayMenuData)
        {
            DataSet source = CreateTable(pGroupCode, oneDayMenuId, out oneDayMenuData);
            if (source == null)
            {
                return null;
            }
            if (oneDayMenuData != null)
            {
                oneDayMenuData.FoodKind = FoodKindMasterManager.GetItem(pGroupCode, oneDayMenuData.FoodKindCode) ?? new FoodKindMaster();
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(source.Tables[0].Copy());
            for (int t = 1; t <= 4; t++)
            {
                DataTable week = new DataTable("WeekMenuData" + t);
                AddColumns(week, true, "TimeID:int", "MealMenuDataID:int", "MealMenuMasterID:int", "OneItemMenuMasterID:int", "MealAdd:int",
                    "ItemAdd:int", "ItemEdit:int", "MealImage", "ItemImage", "Recipe", "ID:int", "OrderNo:int", "FoodNumber", "FoodName",
                    "QuantityConsumed", "StandardQty", "StandardUnit", "Parenthesis", "GroupName", "ItemMenuID:int", "FoodId:int", "Spare1", "Spare2");
                DataRow[] dishes = source.Tables[0].Select("TimeID = " + t);
                bool first = true;
                foreach (DataRow dr in source.Tables[t].Rows)
                {
                    DataRow row = week.NewRow();
                    int itemKey = Convert.ToInt32(dr["OneItemMenuMasterID"]);
                    bool star = Convert.ToString(dr["FoodNumber"]) == ITEM_MENU_NAME_STAR;
                    DataRow dish = Array.Find(dishes, m => Convert.ToInt32(m["OneItemMenuMasterID"]) == itemKey);
                    row["TimeID"] = t;
                    row["MealMenuDataID"] = dishes[0]["MealMenuDataID"];
                    row["MealMenuMasterID"] = dishes[0]["MealMenuMasterID"];
                    row["OneItemMenuMasterID"] = itemKey;
                    row["MealImage"] = first ? Convert.ToString(source.Tables[5].Rows[t - 1]["ImageName"]) : "";
                    row["Recipe"] = star && dish != null ? dish["ItemRecipe"] : "";
                    row["ID"] = star ? itemKey : dr["OneItemMenuMaterialMasterID"];
                    row["OrderNo"] = dr["Order"];
                    foreach (string column in new[] { "FoodNumber", "FoodName", "QuantityConsumed", "StandardQty", "StandardUnit", "Parenthesis", "GroupName", "ItemMenuID", "FoodId" })
                    {
                        row[column] = dr[column];
                    }
                    week.Rows.Add(row);
                    first = false;
                }
                ds.Tables.Add(week);
            }
            ds.Tables.Add(source.Tables[5].Copy());
            return ds;
        }

        /// <summary>食事区分の名称（時間帯マスタの 1〜4 番目）</summary>
        public static string GetTimeDivName(int r_intTimeZoneID)
        {
            if (NMService.isTimeZone == null || NMService.isTimeZone.Count < 4)
            {
                NMService.isTimeZone = TimeZoneManager.GetList();
            }
            if (r_intTimeZoneID < 1 || r_intTimeZoneID > 4 || NMService.isTimeZone == null || NMService.isTimeZone.Count < r_intTimeZoneID)
            {
                return string.Empty;
            }
            return NMService.isTimeZone[r_intTimeZoneID - 1].TimeName;
        }

        /// <summary>その食事区分で使われていない、次の料理の番号（未登録の料理は 0 から下へ -1, -2, … と数える）</summary>
        public static int GetNewItemMenuID(DataTable table, int timeID)
        {
            int min = 0;
            foreach (DataRow dr in table.Rows)
            {
                if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached)
                {
                    continue;
                }
                if (NMService.ConvertToInt(Convert.ToString(dr["TimeID"])) == timeID)
                {
                    min = Math.Min(min, NMService.ConvertToInt(Convert.ToString(dr["OneItemMenuMasterID"])));
                }
            }
            return min - 1;
        }

        /// <summary>献立一覧を表示する</summary>
        public static void FillMealGrid(C1FlexGrid grid, DataTable table)
        {
            grid.DataSource = table;
        }

        /// <summary>その食事区分の材料一覧を表示し、料理の見出し行（★）に色を付ける</summary>
        public static void FillItemGrid(C1FlexGrid grid, DataTable table, int timeID)
        {
            grid.DataSource = table;
            CellStyle style = grid.Styles["RowStyle"];
            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
            {
                if (Convert.ToString(grid.GetData(r, "FoodNumber")) == ITEM_MENU_NAME_STAR && style != null)
                {
                    grid.Rows[r].Style = style;
                }
            }
        }

        /// <summary>
        /// 献立名の入力を表に反映する。
        /// "Meal": the dish name placeName was entered on menu row gridRow; with addRow a blank dish row
        /// is added after it for the next entry.
        /// "ItemMeal": the dish itemKey gets its ★ row named placeName in the ingredient table (a new
        /// ★ row and a blank row at gridRow when it has none); an empty placeName adds one blank row
        /// for itemKey at gridRow.
        /// </summary>
        public static void FillItemList(int timeID, string mode, string placeName, DataTable table, C1FlexGrid grid, bool addRow,
            int gridRow, int editStatus, int itemKey)
        {
            int index = Math.Max(0, Math.Min(gridRow - grid.Rows.Fixed, table.Rows.Count));
            if (mode == "Meal")
            {
                if (index < table.Rows.Count)
                {
                    table.Rows[index]["MenuName"] = placeName;
                }
                if (addRow)
                {
                    DataRow current = index < table.Rows.Count ? table.Rows[index] : null;
                    DataRow blank = table.NewRow();
                    blank["TimeID"] = timeID;
                    blank["TimeName"] = current != null ? current["TimeName"] : GetTimeDivName(timeID);
                    blank["OneItemMenuMasterID"] = GetNewItemMenuID(table, timeID);
                    blank["EditStatus"] = 1;
                    blank["MealMenuDataID"] = current != null ? current["MealMenuDataID"] : 0;
                    blank["MealMenuMasterID"] = current != null ? current["MealMenuMasterID"] : 0;
                    table.Rows.InsertAt(blank, Math.Min(index + 1, table.Rows.Count));
                }
                return;
            }

            if (placeName.Length > 0)
            {
                foreach (DataRow dr in table.Rows)
                {
                    if (Convert.ToString(dr["FoodNumber"]) == ITEM_MENU_NAME_STAR
                        && NMService.ConvertToInt(Convert.ToString(dr["OneItemMenuMasterID"])) == itemKey
                        && NMService.ConvertToInt(Convert.ToString(dr["TimeID"])) == timeID)
                    {
                        dr["FoodName"] = placeName;
                        return;
                    }
                }
                table.Rows.InsertAt(NewItemRow(table, timeID, itemKey, editStatus, ITEM_MENU_NAME_STAR, placeName), index);
                index++;
            }
            if (addRow)
            {
                table.Rows.InsertAt(NewItemRow(table, timeID, itemKey, editStatus, "", ""), Math.Min(index, table.Rows.Count));
            }
        }

        static DataRow NewItemRow(DataTable table, int timeID, int itemKey, int editStatus, string foodNumber, string foodName)
        {
            DataRow dr = table.NewRow();
            dr["TimeID"] = timeID;
            dr["OneItemMenuMasterID"] = itemKey;
            dr["EditStatus"] = editStatus;
            dr["FoodNumber"] = foodNumber;
            dr["FoodName"] = foodName;
            return dr;
        }

        /// <summary>
        /// 余分な空行を削除する。mode 0 (the menu table): each meal time keeps its dish rows and one
        /// blank row at its end. mode 1 (an ingredient table): a blank row right after another blank
        /// row goes, except the one keyed with newItemKey, the blank row of the next dish.
        /// </summary>
        public static void RemoveBlankRows(DataTable table, int mode)
        {
            RemoveBlankRows(table, mode, -1);
        }

        public static void RemoveBlankRows(DataTable table, int mode, int newItemKey)
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow dr in table.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
                {
                    rows.Add(dr);
                }
            }
            for (int i = 0; i < rows.Count; i++)
            {
                DataRow dr = rows[i];
                if (mode == 0)
                {
                    bool blank = Convert.ToString(dr["MenuName"]).Trim().Length == 0;
                    bool lastOfMeal = i == rows.Count - 1 || !Equals(rows[i + 1]["TimeID"], dr["TimeID"]);
                    if (blank && !lastOfMeal)
                    {
                        dr.Delete();
                    }
                }
                else
                {
                    bool blank = Convert.ToString(dr["FoodNumber"]).Trim().Length == 0;
                    bool previousBlank = i > 0 && rows[i - 1].RowState != DataRowState.Deleted && rows[i - 1].RowState != DataRowState.Detached
                        && Convert.ToString(rows[i - 1]["FoodNumber"]).Trim().Length == 0;
                    if (blank && previousBlank && NMService.ConvertToInt(Convert.ToString(dr["OneItemMenuMasterID"])) != newItemKey)
                    {
                        dr.Delete();
                    }
                }
            }
        }

        /// <summary>材料の栄養価を合計する（使用量どおり）</summary>
        internal static FoodIngredientTomato Total(List<OneItemMenuMeterialMaster> materials)
        {
            FoodIngredientTomato tomato = new FoodIngredientTomato();
            FoodIngredientFatty fatty = new FoodIngredientFatty();
            FoodIngredientCar car = new FoodIngredientCar();
            if (materials != null && materials.Count > 0)
            {
                FoodIngredientManager.GetItems(materials, 1, ref tomato, ref fatty, ref car);
            }
            return tomato ?? new FoodIngredientTomato();
        }

        internal static double[] Values(FoodIngredientTomato t)
        {
            return new[] { t.Calorie, t.Protein, t.Fat, t.Carbohydrate, t.SaltSuitableQuantity };
        }

        /// <summary>The column of the first nutrient: the one named Calorie, else 1 when a label column leads, else 0.</summary>
        internal static int FirstNutrientCol(C1FlexGrid grid)
        {
            Column named = grid.Cols["Calorie"] ?? grid.Cols[NutrientCaptions[0]];
            if (named != null)
            {
                return named.Index;
            }
            return grid.Cols.Count > NutrientNames.Length ? 1 : 0;
        }

        /// <summary>
        /// 栄養価の合計を1行に表示する（エネルギーは整数、他は小数1桁）。mode 1 writes all the
        /// figures to one decimal place.
        /// </summary>
        public static void SetIngredientTotal(C1FlexGrid grid, List<OneItemMenuMeterialMaster> materials, int row, int mode)
        {
            double[] values = Values(Total(materials));
            int first = FirstNutrientCol(grid);
            if (row >= grid.Rows.Count)
            {
                grid.Rows.Count = row + 1;
            }
            for (int i = 0; i < values.Length && first + i < grid.Cols.Count; i++)
            {
                int digits = i == 0 && mode == 0 ? 0 : 1;
                grid.SetData(row, first + i, MathService.Round(values[i], digits));
            }
        }

        /// <summary>一つの材料の栄養価を、名称と値の組で1行に表示する</summary>
        public static void SetIngredient(C1FlexGrid grid, OneItemMenuMeterialMaster material)
        {
            SetFoodNutrients(grid, material);
        }

        internal static void SetFoodNutrients(C1FlexGrid grid, OneItemMenuMeterialMaster material)
        {
            double[] values = Values(Total(new List<OneItemMenuMeterialMaster> { material }));
            int row = grid.Rows.Count > grid.Rows.Fixed ? grid.Rows.Fixed : 0;
            for (int i = 0; i < values.Length && i * 2 + 1 < grid.Cols.Count; i++)
            {
                grid.SetData(row, i * 2, NutrientCaptions[i]);
                grid.SetData(row, i * 2 + 1, MathService.Round(values[i], i == 0 ? 0 : 1));
            }
        }

        /// <summary>一日献立の材料一覧（表示中の食事区分）に使われている食品</summary>
        public static List<FoodIngredient> GetIngradientDetails(C1FlexGrid grid)
        {
            List<FoodIngredient> list = new List<FoodIngredient>();
            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
            {
                string foodNumber = Convert.ToString(grid.GetData(r, "FoodNumber")).Trim();
                if (foodNumber.Length == 0 || foodNumber == ITEM_MENU_NAME_STAR)
                {
                    continue;
                }
                FoodIngredient food = FoodIngredientManager.GetItem(foodNumber);
                if (food != null)
                {
                    food.Weight = NMService.ConvertToDouble(Convert.ToString(grid.GetData(r, "QuantityConsumed")));
                    list.Add(food);
                }
            }
            return list;
        }
    }
}
