/*
 * Extension methods that fill GrapeCity GcComboBox controls with choices taken from master lists
 * or from fixed values. The product-group and food-group master lists are loaded on first use and
 * kept in static fields, so later calls from any screen reuse them. The allergy, usage and origin
 * lists are fetched again on every call. Most methods clear the items, add a leading blank entry
 * and then add one entry per matching record. Most also set which sub-item is shown as text and
 * which is read as the value.
 */
using AltaLor;

using System.Collections.Generic;
using System.Linq;
using GrapeCity.Win.Editors;
using AltaLor.Enums;

namespace MeisterControls.Classes
{
    public static class Extensions
    {
        /// <summary>
        /// 食品群用マスタリストを取得する
        /// </summary>
        private static List<ProductGroupMaster> ProductGroupMasterList = null;

        /// <summary>
        /// 食品グループマスタリストを取得する
        /// </summary>
        private static List<FoodGroupMaster> FoodGroupMasterList = null;

        /// <summary>
        /// コンボ用（食品群）のセット
        /// </summary>
        /// <param name="combo"></param>
        public static void SetListProductGroup(this GcComboBox combo, int productType)
        {
            // Only the first call hits the manager; every later call, from any combo, filters the
            // cached list.
            if (ProductGroupMasterList == null)
            {
                ProductGroupMasterList = ProductGroupMasterManager.GetProductGroupMasterList();
            }

            #region 表頭項目の作成

            // Columns are cleared and rebuilt so the method can be called again on the same combo
            // without stacking duplicate columns.
            combo.ListColumns.Clear();
            var listColValueHd = new ListColumn("GroupId");
            listColValueHd.Visible = false;
            // The index is read before the Add, so it matches the position the new column takes: 0
            // for GroupId here and 1 for GroupName below.
            combo.ValueSubItemIndex = combo.ListColumns.Count;
            combo.ListColumns.Add(listColValueHd);

            var listColValueTxt = new ListColumn("GroupName");
            listColValueTxt.Visible = true;
            // The visible name column is sized to the combo's current width; resizing the combo
            // later does not change it.
            listColValueTxt.Width = combo.Width;
            combo.TextSubItemIndex = combo.ListColumns.Count;
            combo.ListColumns.Add(listColValueTxt);

            #endregion 表頭項目の作成

            #region 値のセット

            combo.Items.Clear();
            // The blank first row has value 0 and empty text, so clearing the selection reads back
            // as group 0.
            combo.Items.Add(new ListItem(new SubItem(0), new SubItem(string.Empty)));

            // The query is deferred and runs in the foreach; if no group has this ProductType,
            // only the blank row remains.
            IEnumerable<ProductGroupMaster> productGroupMasterList =
                from productGroupMasterData in ProductGroupMasterList
                where productGroupMasterData.ProductType == productType
                select productGroupMasterData;

            foreach (ProductGroupMaster productGroupMaster in productGroupMasterList)
            {
                combo.Items.Add(new ListItem(
                    new SubItem(productGroupMaster.GroupId),
                    new SubItem(productGroupMaster.GroupName)));
            }

            #endregion 値のセット
        }

        /// <summary>
        /// コンボ用（分類）のセット
        /// </summary>
        /// <param name="combo"></param>
        public static void SetListNutritionLabe(this GcComboBox combo, int productType)
        {
            // Same steps and output as SetListProductGroup, sharing the same cache and column
            // layout.
            if (ProductGroupMasterList == null)
            {
                ProductGroupMasterList = ProductGroupMasterManager.GetProductGroupMasterList();
            }

            #region 表頭項目の作成

            combo.ListColumns.Clear();
            var listColValueHd = new ListColumn("GroupId");
            listColValueHd.Visible = false;
            combo.ValueSubItemIndex = combo.ListColumns.Count;
            combo.ListColumns.Add(listColValueHd);

            var listColValueTxt = new ListColumn("GroupName");
            listColValueTxt.Visible = true;
            listColValueTxt.Width = combo.Width;
            combo.TextSubItemIndex = combo.ListColumns.Count;
            combo.ListColumns.Add(listColValueTxt);

            #endregion 表頭項目の作成

            #region 値のセット

            combo.Items.Clear();
            combo.Items.Add(new ListItem(new SubItem(0), new SubItem(string.Empty)));

            IEnumerable<ProductGroupMaster> productGroupMasterList =
                from productGroupMasterData in ProductGroupMasterList
                where productGroupMasterData.ProductType == productType
                select productGroupMasterData;

            foreach (ProductGroupMaster productGroupMaster in productGroupMasterList)
            {
                combo.Items.Add(new ListItem(
                    new SubItem(productGroupMaster.GroupId),
                    new SubItem(productGroupMaster.GroupName)));
            }

            #endregion 値のセット
        }

        /// <summary>
        /// 栄養成分表示向け食品群コンボリストアイテ
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="productType"></param>
        public static void SetComboProductGroup(this GcComboBox combo, int productType)
        {
            if (ProductGroupMasterList == null)
            {
                ProductGroupMasterList = ProductGroupMasterManager.GetProductGroupMasterList();
            }

            #region 値のセット

            combo.Items.Clear();
            // This method neither rebuilds columns nor sets the text and value indices, so it
            // depends on how the combo is already configured.
            combo.Items.Add(new ListItem());

            IEnumerable<ProductGroupMaster> productGroupMasterList =
                from productGroupMasterData in ProductGroupMasterList
                where productGroupMasterData.ProductType == productType
                select productGroupMasterData;

            foreach (ProductGroupMaster productGroupMaster in productGroupMasterList)
            {
                // Only the group name is added, so the selected entry carries no GroupId.
                combo.Items.Add(productGroupMaster.GroupName);
            }

            #endregion 値のセット
        }

        /// <summary>
        /// 食品群コンボリストアイテ
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="productType"></param>
        public static void SetComboFoodGroup(this GcComboBox combo, int productType)
        {
            if (FoodGroupMasterList == null)
            {
                FoodGroupMasterList = FoodGroupMasterManager.GetFoodGroupMasterList();
            }

            combo.Items.Clear();

            combo.Items.Add(new ListItem());

            // Default query takes every food group; it is kept when productType matches neither
            // case below.
            IEnumerable<FoodGroupMaster> foodGroupMasterList =
                from foodGroupMasterData in FoodGroupMasterList
                select foodGroupMasterData;

            switch (productType)
            {
                // Genzairyo keeps major groups 1 and 2, and Tenkabutsu keeps major group 3.
                case ProductTypes.Genzairyo:
                    foodGroupMasterList =
                        from foodGroupMasterData in FoodGroupMasterList
                        where (foodGroupMasterData.MajorGroupId == 1
                            || foodGroupMasterData.MajorGroupId == 2)
                        select foodGroupMasterData;
                    break;

                case ProductTypes.Tenkabutsu:
                    foodGroupMasterList =
                        from foodGroupMasterData in FoodGroupMasterList
                        where foodGroupMasterData.MajorGroupId == 3
                        select foodGroupMasterData;
                    break;
            }

            foreach (var foodGroupMaster in foodGroupMasterList)
            {
                // Sub-item order is fixed: 0 GroupName, 1 MajorGroupId, 2 MinorGroupId, 3
                // MajorGroupName, 4 MinorGroupName; the indices set after the loop depend on it.
                ListItem li = new ListItem();
                li.SubItems.Add(foodGroupMaster.GroupName);
                li.SubItems.Add(foodGroupMaster.MajorGroupId);
                li.SubItems.Add(foodGroupMaster.MinorGroupId);
                li.SubItems.Add(foodGroupMaster.MajorGroupName);
                li.SubItems.Add(foodGroupMaster.MinorGroupName);

                combo.Items.Add(li);
            }

            // Text comes from sub-item 0 and value from sub-item 2, so choosing a row with major 2
            // and minor 5 shows its GroupName and yields 5.
            combo.TextSubItemIndex = 0;
            combo.ValueSubItemIndex = 2;
        }

        /// <summary>
        /// 食品群コンボリストアイテ
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="foodType"></param>
        public static void SetComboFoodGroup(this GcComboBox combo, FoodTypes foodType)
        {
            if (FoodGroupMasterList == null)
            {
                FoodGroupMasterList = FoodGroupMasterManager.GetFoodGroupMasterList();
            }

            combo.Items.Clear();

            combo.Items.Add(new ListItem());

            // The enum is cast to int and compared with MajorGroupId, so each FoodTypes member's
            // numeric value must equal a major group id for that member to list anything.
            IEnumerable<FoodGroupMaster> foodGroupMasterList =
                from foodGroupMasterData in FoodGroupMasterList
                where foodGroupMasterData.MajorGroupId == (int)foodType
                select foodGroupMasterData;

            foreach (var foodGroupMaster in foodGroupMasterList)
            {
                ListItem li = new ListItem();
                li.SubItems.Add(foodGroupMaster.GroupName);
                li.SubItems.Add(foodGroupMaster.MajorGroupId);
                li.SubItems.Add(foodGroupMaster.MinorGroupId);
                li.SubItems.Add(foodGroupMaster.MajorGroupName);
                li.SubItems.Add(foodGroupMaster.MinorGroupName);

                combo.Items.Add(li);
            }

            // Same index layout as the int overload: name shown, MinorGroupId as value.
            combo.TextSubItemIndex = 0;
            combo.ValueSubItemIndex = 2;
        }

        /// <summary>
        /// アレルギーコンボリストアイテム
        /// </summary>
        /// <param name="combo"></param>
        public static void SetComboAllergy(this GcComboBox combo)
        {
            // Not cached; the allergy master is read on each call.
            var allergyList = AltaLor.AllergyMasterManager.GetAllergyMasterList();

            combo.Items.Clear();

            // Blank row with empty text and empty value, then a fixed choice whose value is
            // "NoAllergy", both placed ahead of the master rows.
            combo.Items.Add(new ListItem(new SubItem(""), new SubItem("")));
            combo.Items.Add(new ListItem(new SubItem("（含まない）"), new SubItem("NoAllergy")));

            foreach (var allergy in allergyList)
            {
                // Each row shows AllergyName and, with ValueSubItemIndex 1, yields AllergyCategory
                // as its value.
                combo.Items.Add(new ListItem(new SubItem(allergy.AllergyName), new SubItem(allergy.AllergyCategory)));
            }

            combo.TextSubItemIndex = 0;
            combo.ValueSubItemIndex = 1;
        }

        /// <summary>
        /// 食品用途コンボリストアイテ
        /// </summary>
        /// <param name="combo"></param>
        public static void SetComboUsage(this GcComboBox combo)
        {
            // Read on every call; despite the variable name this is the food usage list.
            var allergyList = AltaLor.FoodUsageMasterManager.GetFoodUsageMasterList();

            combo.Items.Clear();
            // Blank row has value 0; this method leaves the text and value indices as the combo
            // already has them.
            combo.Items.Add(new ListItem(new SubItem(""), new SubItem(0)));

            foreach (var usage in allergyList)
            {
                // Each row holds the usage name in sub-item 0 and UsageId in sub-item 1.
                combo.Items.Add(new ListItem(new SubItem(usage.UsageName), new SubItem(usage.UsageId)));
            }
        }

        /// <summary>
        /// 原料原産地表示リストアイテ
        /// </summary>
        /// <param name="combo"></param>
        public static void SetComboOrigin(this GcComboBox combo)
        {
            // Read on every call; this list gets no blank leading row.
            var originList = AltaLor.FoodIngredientManager.GetFoodIngredientOriginList();

            combo.Items.Clear();

            foreach (var origin in originList)
            {
                // Each entry has a single sub-item holding the origin value itself.
                combo.Items.Add(new ListItem(new SubItem(origin)));
            }
        }

        /// <summary>
        /// 遺伝子組換えリストアイテ
        /// </summary>
        /// <param name="combo"></param>
        public static void SetComboGmo(this GcComboBox combo)
        {
            combo.Items.Clear();
            // Fixed codes: 0 is the blank row, and 1 to 3 are the three labeled GMO choices.
            combo.Items.Add(new ListItem(new SubItem(""), new SubItem(0)));
            combo.Items.Add(new ListItem(new SubItem("遺伝子組換えでない"), new SubItem(1)));
            combo.Items.Add(new ListItem(new SubItem("遺伝子組換え"), new SubItem(2)));
            combo.Items.Add(new ListItem(new SubItem("遺伝子組換え不分別"), new SubItem(3)));

            combo.TextSubItemIndex = 0;
            combo.ValueSubItemIndex = 1;
        }

        /// <summary>
        /// 使用禁止原料リストアイテ
        /// </summary>
        /// <param name="combo"></param>
        public static void SetComboNotUse(this GcComboBox combo)
        {
            combo.Items.Clear();
            // Fixed codes: 0 is the blank row, 1 is the "does not contain" choice and 2 is the
            // "prohibited" choice.
            combo.Items.Add(new ListItem(new SubItem(""), new SubItem(0)));
            combo.Items.Add(new ListItem(new SubItem("使用禁止を含まない"), new SubItem(1)));
            combo.Items.Add(new ListItem(new SubItem("使用禁止"), new SubItem(2)));

            combo.TextSubItemIndex = 0;
            combo.ValueSubItemIndex = 1;
        }
    }
}
