using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input.Interop;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using Suite.Tests;
using Xunit;
using static Suite.Tests.TestForms;

namespace NutritionSearchForm.Tests
{
    /// <summary>
    /// The search dialogs on screen under Xvfb, over saved menus and foods of the group T025:
    /// 鮭定食 (2024-05-01), 親子丼 (2024-05-02), 鮭弁当 (2024-05-20) and the food T025-01.
    /// </summary>
    [Collection("forms")]
    public class NutritionSearchFormTests
    {
        static NutritionSearchFormTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            NMService.isGroupId = "T025";
            if (NMService.isTimeZone.Count == 0)
                foreach (var name in new[] { "朝食", "昼食", "夕食", "間食" }) NMService.isTimeZone.Add(new TimeZoneMaster { TimeName = name });
            TestDb.Execute(s["DbName"],
                "DELETE FROM onemealmenumaster WHERE groupcode = 'T025'; DELETE FROM foodkindmaster WHERE foodkindid = 9025;" +
                "DELETE FROM foodingredientchart WHERE foodnumber LIKE 'T025%';" +
                "INSERT INTO foodkindmaster (foodkindid, foodkindcode, foodkindname) VALUES (9025, 9025, '試験食');" +
                "INSERT INTO onemealmenumaster (groupcode, mealmenumasterid, menudate, foodkindcode, menuname, displayflag) VALUES" +
                " ('T025', 902501, '2024-05-01', 9025, '鮭定食', true), ('T025', 902502, '2024-05-20', 9025, '鮭弁当', true)," +
                " ('T025', 902503, '2024-05-02', 9025, '親子丼', true);" +
                "INSERT INTO foodingredientchart (foodid, indxno, foodnumber, foodname, furigana, foodgroupid, allergy)" +
                " VALUES (902501, 902501, 'T025-01', '試験のりんご', 'しけんのりんご', 7, 0);" +
                // The day menu 試験の一日 (2024-05-01) serves 鮭定食, whose one dish is made of T025-01.
                "DELETE FROM onedaymenudata WHERE groupcode = 'T025'; DELETE FROM onemealmenudata WHERE groupcode = 'T025';" +
                "DELETE FROM oneitemmenudata WHERE groupcode = 'T025'; DELETE FROM oneitemmenumaster WHERE groupcode = 'T025';" +
                "DELETE FROM oneitemmenumaterialmaster WHERE groupcode = 'T025';" +
                "INSERT INTO oneitemmenumaster (groupcode, oneitemmenumasterid, menuname, foodkindcode, displayflag) VALUES ('T025', 902501, '試験ごはん', 9025, true);" +
                "INSERT INTO oneitemmenumaterialmaster (groupcode, oneitemmenumaterialmasterid, oneitemmenumasterid, orderno, foodnumber, ingredientname," +
                " quantityconsumed, standardunitid) VALUES ('T025', 902501, 902501, 1, 'T025-01', '試験のりんご', 50, 0);" +
                "INSERT INTO oneitemmenudata (groupcode, itemmenuid, mealmenumasterid, oneitemmenumasterid, orderno) VALUES ('T025', 902501, 902501, 902501, 1);" +
                "INSERT INTO onedaymenudata (groupcode, onedaymenuid, menudate, foodkindcode, menuname) VALUES ('T025', 902501, '2024-05-01', 9025, '試験の一日');" +
                "INSERT INTO onemealmenudata (groupcode, mealmenudataid, onedaymenuid, timezoneid, mealmenumasterid) VALUES ('T025', 902501, 902501, 1, 902501);");
        }

        /// <summary>Raises a control event the way the user's action does (OnLeave, OnKeyUp, ...).</summary>
        static void Raise(Control control, string onEvent, EventArgs e) =>
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });

        /// <summary>The filled cells of a column, from the first data row down.</summary>
        static List<string> Column(C1FlexGrid grd, int col)
        {
            var cells = new List<string>();
            for (int r = grd.Rows.Fixed; r < grd.Rows.Count; r++)
            {
                string text = Convert.ToString(grd[r, col]);
                if (text != "") cells.Add(text);
            }
            cells.Sort(StringComparer.Ordinal);
            return cells;
        }

        static T Open<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void MealSearchByNameAndPeriodReturnsTheChosenMenu()
        {
            var form = Open(new NutritionSearch { SelectW = true, MealMsg = false, SearchMenuType = SearchType.MealMenu });
            var grid = Field<C1FlexGrid>(form, "grdMealMenu");
            int name = grid.Cols["MenuName"].Index;
            Assert.Equal(new[] { "親子丼", "鮭定食", "鮭弁当" }, Column(grid, name));

            Field<Date>(form, "mealDateFrom").Value = new DateTime(2024, 5, 1);
            Field<Date>(form, "mealDateTo").Value = new DateTime(2024, 5, 10);
            var menuName = Field<TextBox>(form, "txtMealMenuName");
            menuName.Text = "鮭";
            Raise(menuName, "OnLeave", EventArgs.Empty);
            Assert.Equal(new[] { "鮭定食" }, Column(grid, name));

            grid.Row = 1;
            Field<Button>(form, "btnOK").PerformClick();
            Assert.Equal(902501, form.MealMenuMasterID);
            Assert.Equal(0, form.DayMenuID);
        }

        [Fact]
        public void FoodSearchWithoutAnyConditionQueriesNothing()
        {
            var form = Open(new NutritionSearch { SelectW = false, SearchMenuType = SearchType.Food });
            var grid = Field<C1FlexGrid>(form, "grdFood");
            Assert.Empty(Column(grid, grid.Cols["FoodNumber"].Index));

            var number = Field<TextBox>(form, "txtFoodNumber");
            number.Text = "T025";
            Raise(number, "OnKeyUp", new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { "試験のりんご" }, Column(grid, grid.Cols["FoodName"].Index));

            grid.Row = 1;
            Raise(grid, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(902501, form.FoodId);
            Assert.Equal("T025-01", form.FoodNumber);
        }

        [Fact]
        public void CalendarReturnsTheMenusOnTheDaysTheyArePlaced()
        {
            using (var form = new WeekSearch(SearchType.週単位, 0, 2024, 5))
            {
                form.AllergyChk1 = form.AllergyChk2 = form.AllergyChk3 = form.AllergyChk4 = true;
                Open(form);
                Field<Button>(form, "btnMealMenu").PerformClick();
                // 2024-05-20 is the Monday of the fourth week: its mark row is 3 * 10 + 10.
                var calendar = Field<C1FlexGrid>(form, "grdMealCalender");
                calendar.Row = 40;
                calendar.Col = 0;
                Raise(calendar, "OnClick", EventArgs.Empty);
                var grid = Field<C1FlexGrid>(form, "grdMealMenu");
                for (int r = 1; r < grid.Rows.Count; r++) if (Convert.ToString(grid[r, 6]) == "親子丼") grid.Row = r;
                Raise(grid, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("●", calendar[40, 0]);

                Field<Button>(form, "btnOK").PerformClick();
                var placed = Assert.Single(form.MealMenuMasterIDList);
                Assert.Equal(902503, placed.Id);
                Assert.Equal(20, placed.Day);
            }
        }

        [Fact]
        public void StatisticsSearchReturnsEveryMarkedMenu()
        {
            using (var form = new StatisticsSearch(SearchType.OneMEAL, 1))
            {
                form.DateFrom = new DateTime(2024, 5, 1);
                form.DateTo = DateTime.MaxValue;
                form.MenuName = "鮭";
                Open(form);
                var panel = (Control)form.Controls[0];
                var grid = Field<C1FlexGrid>(panel, "grdMenu");
                grid.Row = 1;
                Raise(grid, "OnClick", EventArgs.Empty);
                grid.Row = 2;
                Raise(grid, "OnClick", EventArgs.Empty);
                Field<Button>(panel, "btnOk").PerformClick();
                var ids = new List<int>(form.MealMenuMasterIDList);
                ids.Sort();
                Assert.Equal(new[] { 902501, 902502 }, ids);
                Assert.Empty(form.DayMenuIDList);
            }
        }

        [Fact]
        public void CopyingADayMenuSavesItWithItsMealsOnTheNewDate()
        {
            using (var form = new Forms.CopySearch { DateFrom = new DateTime(2024, 5, 1), DateTo = new DateTime(2024, 5, 31) })
            {
                Open(form);
                Field<Date>(form, "dtCopyTo").Value = new DateTime(2024, 6, 3);
                var panel = form.Controls[0];
                Field<C1FlexGrid>(panel, "grdMenu").Row = 1;
                Field<Button>(panel, "btnOk").PerformClick();
            }
            string db = ConfigurationManager.AppSettings["DbName"];
            Assert.Equal(902501L, TestDb.Scalar(db, "SELECT m.mealmenumasterid FROM onedaymenudata d JOIN onemealmenudata m ON m.groupcode = d.groupcode" +
                " AND m.onedaymenuid = d.onedaymenuid WHERE d.groupcode = 'T025' AND d.menudate = '2024-06-03' AND d.menuname = '試験の一日'"));
        }
    }
}
