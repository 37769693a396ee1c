using System;
using System.Data;
using C1.Win.C1FlexGrid;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;

namespace NutritionControls.UserControls
{
    /// <summary>設定画面の一覧：表（DataTable）を作ってグリッドに結びつけ、行の値を読む</summary>
    internal static class GridTable
    {
        /// <summary>列名と型の組（"名前", typeof(型), ...）から表を作る</summary>
        public static DataTable Create(params object[] columns)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < columns.Length; i += 2)
            {
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            return table;
        }

        /// <summary>読んだ行を確定し、入力用の空行を加えてグリッドに結びつける</summary>
        public static void Bind(C1FlexGrid grid, DataTable table, int blankRows)
        {
            table.AcceptChanges();
            for (int i = 0; i < blankRows; i++)
            {
                table.Rows.Add(table.NewRow());
            }
            grid.DataSource = table;
        }

        public static string Text(DataRow row, string column)
        {
            return row[column] == DBNull.Value ? "" : Convert.ToString(row[column]).Trim();
        }

        public static int Int(DataRow row, string column)
        {
            return row[column] == DBNull.Value ? 0 : Convert.ToInt32(row[column]);
        }

        public static double Number(DataRow row, string column)
        {
            return row[column] == DBNull.Value ? 0 : Convert.ToDouble(row[column]);
        }
    
        /// <summary>
        /// 献立の一覧（選択、ID、献立名、献立日）：区分 1 一日、2 一食、3 一品。名前に name を含むものだけ
        /// </summary>
        public static DataTable Menus(int menuKbn, string name)
        {
            DataTable table = Create("Check", typeof(bool), "MenuId", typeof(int), "MenuName", typeof(string), "MenuDate", typeof(string));
            string group = NMService.isGroupId;
            if (menuKbn == 1)
            {
                foreach (OneDayMenuData day in OneDayMenuDataManager.GetList(group))
                {
                    table.Rows.Add(false, day.OneDayMenuID, day.MenuName, day.MenuDate.ToString("yyyy/MM/dd"));
                }
            }
            else if (menuKbn == 2)
            {
                foreach (OneMealMenuMaster meal in OneMealMenuMasterManager.GetList(group))
                {
                    table.Rows.Add(false, meal.MealMenuMasterID, meal.MenuName, meal.MenuDate.ToString("yyyy/MM/dd"));
                }
            }
            else
            {
                foreach (OneItemMenuMaster item in OneItemMenuMasterManager.GetList(group))
                {
                    table.Rows.Add(false, item.OneItemMasterID, item.Name, "");
                }
            }
            for (int i = table.Rows.Count - 1; i >= 0; i--)
            {
                if (name.Length > 0 && GridTable.Text(table.Rows[i], "MenuName").IndexOf(name, StringComparison.Ordinal) < 0) table.Rows.RemoveAt(i);
            }
            return table;
        }

        /// <summary>印を付けた行の MenuId</summary>
        public static System.Collections.Generic.List<int> Checked(DataTable table)
        {
            System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
            foreach (DataRow row in table.Rows)
            {
                if (row["Check"] is bool && (bool)row["Check"]) ids.Add(Int(row, "MenuId"));
            }
            return ids;
        }
    }
}
