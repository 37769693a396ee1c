namespace NutritionControls.UserControlClasses
{
    using C1.Win.C1FlexGrid;
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using NutritionService.Classes;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 一食献立の処理。The meal's food grid lists each dish as a header row (Number ★, Name the dish
    /// name, ID the dish master ID), its materials (Number, Name, QuantityConsumed, StandardQty,
    /// StandardUnit, Parenthesis, GroupName) and a blank row.
    /// </summary>
    public static class FoodMenuPlannerMealService
    {
        /// <summary>食品番号欄で料理の見出し行を示す印</summary>
        public const string oneItemMenuNameStar = FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR;

        /// <summary>一食献立を新規に保存する。保存した献立（ID付き）、失敗したときは null を返す。</summary>
        public static OneMealMenuMaster Save(string pGroupCode, OneMealMenuMaster oneMealMenuMaster)
        {
            int id = OneMealMenuMasterManager.Save(pGroupCode, oneMealMenuMaster);
            if (id <= 0)
            {
                return null;
            }
            oneMealMenuMaster.MealMenuMasterID = id;
            return oneMealMenuMaster;
        }

        /// <summary>一食献立 id を上書きする。保存した献立、失敗したときは null を返す。</summary>
        public static OneMealMenuMaster Update(string pGroupCode, OneMealMenuMaster oneMealMenuMaster, int id)
        {
            int result = OneMealMenuMasterManager.Update(pGroupCode, oneMealMenuMaster, id, true);
            if (result <= 0)
            {
                return null;
            }
            oneMealMenuMaster.MealMenuMasterID = id;
            return oneMealMenuMaster;
        }

        /// <summary>材料一覧の料理と材料を、一品献立データのリストにする</summary>
        public static List<OneItemMenuData> GetItemList(string pGroupCode, C1FlexGrid grdFoodList)
        {
            List<OneItemMenuData> list = new List<OneItemMenuData>();
            OneItemMenuMaster dish = null;
            for (int r = grdFoodList.Rows.Fixed; r < grdFoodList.Rows.Count; r++)
            {
                string foodNumber = Text(grdFoodList, r, "Number");
                if (foodNumber == oneItemMenuNameStar)
                {
                    dish = new OneItemMenuMaster();
                    dish.OneItemMasterID = NMService.ConvertToInt(Text(grdFoodList, r, "ID"));
                    dish.Name = Text(grdFoodList, r, "Name");
                    OneItemMenuMaster saved = dish.OneItemMasterID > 0 ? OneItemMenuMasterManager.GetItem(pGroupCode, dish.OneItemMasterID) : null;
                    dish.DisplayFlag = saved != null && saved.DisplayFlag;
                    dish.ObjOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();
                    OneItemMenuData data = new OneItemMenuData();
                    data.OrderNo = list.Count + 1;
                    data.OneItemMenuMasterID = dish.OneItemMasterID;
                    data.OneItemMenuMasterItem = dish;
                    list.Add(data);
                }
                else if (foodNumber.Length > 0 && dish != null)
                {
                    OneItemMenuMeterialMaster material = new OneItemMenuMeterialMaster();
                    material.FoodNumber = foodNumber;
                    string name = Text(grdFoodList, r, "Name");
                    material.IngredientName = name.StartsWith("◆") ? name.Substring(1) : name;
                    string quantity = Text(grdFoodList, r, "QuantityConsumed").Replace("g", "").Trim();
                    material.QuantityConsumed = NMService.IsNumeric(quantity) ? Convert.ToDouble(quantity) : 0;
                    material.StandardUnitID = StandardUnitManager.GetId(pGroupCode, Text(grdFoodList, r, "StandardQty"), Text(grdFoodList, r, "StandardUnit"));
                    material.Parenthesis = Text(grdFoodList, r, "Parenthesis");
                    material.GroupName = Text(grdFoodList, r, "GroupName");
                    material.OrderNo = dish.ObjOneItemMenuMeterialMaster.Count + 1;
                    dish.ObjOneItemMenuMeterialMaster.Add(material);
                }
            }
            return list;
        }

        static string Text(C1FlexGrid grid, int row, string col)
        {
            return grid.Cols[col] == null ? "" : Convert.ToString(grid.GetData(row, col)).Trim();
        }

        /// <summary>
        /// 栄養価を表示する：row 0 totals every material of the meal, another row the dish whose header
        /// row is at or above it. The totals go to row 1 of nutrientGrid.
        /// </summary>
        public static void ShowIngredients(C1FlexGrid grdFoodList, C1FlexGrid nutrientGrid, int row)
        {
            int from = grdFoodList.Rows.Fixed, to = grdFoodList.Rows.Count;
            if (row > 0 && row < grdFoodList.Rows.Count)
            {
                from = row;
                while (from > grdFoodList.Rows.Fixed && Text(grdFoodList, from, "Number") != oneItemMenuNameStar)
                {
                    from--;
                }
                for (int r = from + 1; r < grdFoodList.Rows.Count; r++)
                {
                    if (Text(grdFoodList, r, "Number") == oneItemMenuNameStar)
                    {
                        to = r;
                        break;
                    }
                }
            }
            List<OneItemMenuMeterialMaster> materials = new List<OneItemMenuMeterialMaster>();
            for (int r = from; r < to; r++)
            {
                string foodNumber = Text(grdFoodList, r, "Number");
                if (foodNumber.Length == 0 || foodNumber == oneItemMenuNameStar)
                {
                    continue;
                }
                OneItemMenuMeterialMaster material = new OneItemMenuMeterialMaster();
                material.FoodNumber = foodNumber;
                material.QuantityConsumed = NMService.ConvertToDouble(Text(grdFoodList, r, "QuantityConsumed").Replace("g", ""));
                materials.Add(material);
            }
            FoodMenuPlannerDayService.SetIngredientTotal(nutrientGrid, materials, 1, 0);
        }

        /// <summary>一つの材料の栄養価を表示する（廃棄率の扱いは scrapageRate：1 で廃棄分を除く）</summary>
        public static void SetIngredient(C1FlexGrid grdFoodNutrient, OneItemMenuMeterialMaster material, int scrapageRate)
        {
            double scrappage = 0, weightChange = 0;
            FoodIngredientManager.GetScrappageRate(ref scrappage, ref weightChange, material.FoodNumber);
            OneItemMenuMeterialMaster used = new OneItemMenuMeterialMaster();
            used.FoodNumber = material.FoodNumber;
            used.QuantityConsumed = material.QuantityConsumed * CalcService.RetuCalc(scrapageRate, 2, scrappage, weightChange);
            FoodMenuPlannerDayService.SetFoodNutrients(grdFoodNutrient, used);
        }
    }
}
