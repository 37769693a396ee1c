namespace NutritionControls.UserControlClasses
{
    using C1.Win.C1FlexGrid;
    using GrapeCity.Win.Input.Interop;
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using NutritionService.Classes;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// 一品献立の処理。The dish's food grid is bound to an ingredient table of
    /// FoodMenuPlannerDayService.CreateTable("ItemMenuData") (one fixed row).
    /// </summary>
    public static class FoodMenuPlannerItemService
    {
        /// <summary>選択中・追加する食品のID</summary>
        public static int FoodId;

        /// <summary>廃棄率の扱い（1：廃棄分を除く）と重量変化率の扱い（1：加える）</summary>
        public static int ScrapageRate;
        public static int WeightChangeRate = 2;

        static readonly string[] Captions = { "ｴﾈﾙｷﾞｰ", "たんぱく質", "脂質", "炭水化物", "塩分" };

        /// <summary>
        /// 一品献立 itemMenuId の材料を材料一覧に表示する（-1：空の一覧）。With addBlank blank rows
        /// follow, at least one and enough to fill the grid.
        /// </summary>
        public static void FillFlexGrid(string pGroupCode, C1FlexGrid grid, bool clear, bool readOnly, int timeID, bool addBlank, int itemMenuId)
        {
            DataTable table = FoodMenuPlannerDayService.CreateTable("ItemMenuData");
            OneItemMenuMaster item = itemMenuId > 0 ? OneItemMenuMasterManager.GetItem(pGroupCode, itemMenuId) : null;
            if (item != null && item.ObjOneItemMenuMeterialMaster != null)
            {
                foreach (OneItemMenuMeterialMaster material in item.ObjOneItemMenuMeterialMaster)
                {
                    table.Rows.Add(FoodMenuPlannerDayService.MaterialRow(pGroupCode, table, timeID, item.OneItemMasterID, 0, 0, material));
                }
            }
            if (addBlank)
            {
                int rows = Math.Max(1, grid.Height / Math.Max(1, grid.Rows.DefaultSize) - grid.Rows.Fixed);
                do
                {
                    table.Rows.Add(table.NewRow());
                }
                while (table.Rows.Count < rows);
            }
            table.AcceptChanges();
            grid.DataSource = table;
            grid.AllowEditing = !readOnly;
        }

        /// <summary>分類のコンボに選択肢を入れる（"MajorDivision"、"MinorDivision"：大分類 id の小分類）</summary>
        public static void FillCombo(ClassicComboBox combo, string kind, int id)
        {
            combo.Clear();
            if (kind == "MajorDivision")
            {
                combo.DataSource = MajorDivisionManager.GetList();
                combo.DisplayMember = "MajorDivisionName";
                combo.ValueMember = "MajorDivisionID";
            }
            else if (kind == "MinorDivision")
            {
                combo.DataSource = MinorDivisionManager.GetList(id);
                combo.DisplayMember = "MinorDivisionName";
                combo.ValueMember = "MinorDivisionID";
            }
        }

        /// <summary>Per-person use of a material row: the quantity with the scrappage and weight-change rates applied.</summary>
        static OneItemMenuMeterialMaster Material(DataRow dr, string quantityColumn)
        {
            OneItemMenuMeterialMaster material = new OneItemMenuMeterialMaster();
            material.FoodNumber = Convert.ToString(dr["FoodNumber"]).Trim();
            double quantity = NMService.ConvertToDouble(Convert.ToString(dr[quantityColumn]).Replace("g", "").Trim());
            double scrappage = 0, weightChange = 0;
            FoodIngredientManager.GetScrappageRate(ref scrappage, ref weightChange, material.FoodNumber);
            material.QuantityConsumed = quantity * CalcService.RetuCalc(ScrapageRate, WeightChangeRate, scrappage, weightChange);
            return material;
        }

        static List<OneItemMenuMeterialMaster> Materials(DataTable table, string quantityColumn)
        {
            List<OneItemMenuMeterialMaster> list = new List<OneItemMenuMeterialMaster>();
            if (table == null)
            {
                return list;
            }
            foreach (DataRow dr in table.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && Convert.ToString(dr["FoodNumber"]).Trim().Length > 0)
                {
                    list.Add(Material(dr, quantityColumn));
                }
            }
            return list;
        }

        /// <summary>
        /// 表示行 row の食品の栄養価：列 Item（名称）と Sum（値）の表。
        /// Row is a grid row of the dish grid (one fixed row above the data).
        /// </summary>
        public static DataTable GetSum(DataTable table, string quantityColumn, int row)
        {
            DataTable sum = new DataTable("Sum");
            sum.Columns.Add("Item", typeof(string));
            sum.Columns.Add("Sum", typeof(double));
            List<OneItemMenuMeterialMaster> one = new List<OneItemMenuMeterialMaster>();
            int index = row - 1;
            if (table != null && index >= 0 && index < table.Rows.Count && table.Rows[index].RowState != DataRowState.Deleted)
            {
                DataRow dr = table.Rows[index];
                if (Convert.ToString(dr["FoodNumber"]).Trim().Length > 0)
                {
                    one.Add(Material(dr, quantityColumn));
                }
            }
            double[] values = FoodMenuPlannerDayService.Values(FoodMenuPlannerDayService.Total(one));
            for (int i = 0; i < Captions.Length; i++)
            {
                sum.Rows.Add(Captions[i], MathService.Round(values[i], i == 0 ? 0 : 1));
            }
            return sum;
        }

        /// <summary>
        /// 一品献立の栄養価合計を表示する：row 0 the names, row 1 the totals (columns 1 to 5, named by
        /// nutrient); rows 2 (target) and 3 (rate) are kept.
        /// </summary>
        public static void GetSum(DataTable table, string quantityColumn, C1FlexGrid grid)
        {
            double[] values = FoodMenuPlannerDayService.Values(FoodMenuPlannerDayService.Total(Materials(table, quantityColumn)));
            if (grid.Rows.Count < 4)
            {
                grid.Rows.Count = 4;
            }
            grid.SetData(1, 0, "合計");
            grid.SetData(2, 0, "目標");
            grid.SetData(3, 0, "充足率");
            grid.Cols[0].Width = grid.Width * 22 / 100;
            for (int i = 0; i < Captions.Length && i + 1 < grid.Cols.Count; i++)
            {
                grid.Cols[i + 1].Width = grid.Width * 15 / 100;
                grid.Cols[i + 1].Name = Captions[i];
                grid.SetData(0, i + 1, Captions[i]);
                grid.SetData(1, i + 1, MathService.Round(values[i], i == 0 ? 0 : 1));
            }
        }

        /// <summary>充足率（%）：合計 ÷ 目標 × 100、目標が 0 のときは 0</summary>
        public static double ProcessGridTotals(double target, double total)
        {
            return target == 0 ? 0 : MathService.Round(total / target * 100, 1);
        }

        /// <summary>材料一覧の材料（使用量はグリッドのとおり）。kind は呼び出し元の画面名。</summary>
        public static List<OneItemMenuMeterialMaster> GetIngradientDetails(C1FlexGrid grid, string kind)
        {
            List<OneItemMenuMeterialMaster> list = new List<OneItemMenuMeterialMaster>();
            string numberColumn = grid.Cols["FoodNumber"] != null ? "FoodNumber" : "Number";
            if (grid.Cols[numberColumn] == null)
            {
                return list;
            }
            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
            {
                string foodNumber = Convert.ToString(grid.GetData(r, numberColumn)).Trim();
                if (foodNumber.Length == 0 || foodNumber == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR || foodNumber == FoodMenuPlannerMealService.oneItemMenuNameStar)
                {
                    continue;
                }
                OneItemMenuMeterialMaster material = new OneItemMenuMeterialMaster();
                material.FoodNumber = foodNumber;
                string nameColumn = grid.Cols["FoodName"] != null ? "FoodName" : "Name";
                material.IngredientName = grid.Cols[nameColumn] != null ? Convert.ToString(grid.GetData(r, nameColumn)) : "";
                material.QuantityConsumed = NMService.ConvertToDouble(Convert.ToString(grid.GetData(r, "QuantityConsumed")).Replace("g", "").Trim());
                material.FoodID = FoodIngredientManager.GetFoodId(foodNumber);
                material.OrderNo = list.Count + 1;
                list.Add(material);
            }
            return list;
        }
    }
}
