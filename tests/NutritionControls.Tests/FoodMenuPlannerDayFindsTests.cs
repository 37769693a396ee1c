using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControls;
using Suite.Tests;
using Xunit;
using static NutritionControls.Tests.NutritionControlsTests;

namespace NutritionControls.Tests
{
    /// <summary>
    /// The day planner placing dishes from the ledger and listing a meal's dishes for registration. The foods
    /// 019精白米 (T019-01) and 019鶏卵 (T019-02) come from NutritionControlsTests.
    /// </summary>
    [Collection("forms")]
    public class FoodMenuPlannerDayFindsTests
    {
        static FoodMenuPlannerDayFindsTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NutritionControlsTests).TypeHandle);
        }

        /// <summary>A registered dish of 150 g rice, measured in the standard unit 901990 (019杯 of 019半), and 50 g egg.</summary>
        static void Dish(int id, string name)
        {
            TestDb.Execute("eiyoudb", "DELETE FROM oneitemmenumaster WHERE oneitemmenumasterid = " + id + "; DELETE FROM oneitemmenumaterialmaster WHERE oneitemmenumasterid = " + id + ";" +
                "DELETE FROM standardunit WHERE standardunitid = 901990;" +
                "INSERT INTO standardunit (standardunitid, displayunit, perunit, sortid, deleteflg) VALUES (901990, '019杯', '019半', 1, false);" +
                "INSERT INTO oneitemmenumaster (groupcode, oneitemmenumasterid, menuname, displayflag, foodkindcode) VALUES ('T019', " + id + ", '" + name + "', true, 9019);" +
                "INSERT INTO oneitemmenumaterialmaster (groupcode, oneitemmenumaterialmasterid, oneitemmenumasterid, orderno, foodnumber, ingredientname, quantityconsumed, standardunitid) VALUES" +
                " ('T019', " + id + "1, " + id + ", 1, 'T019-01', '019精白米', 150, 901990), ('T019', " + id + "2, " + id + ", 2, 'T019-02', '019鶏卵', 50, 0)");
        }

        static FoodMenuPlannerDay Day(Form form)
        {
            var day = Show(form, new FoodMenuPlannerDay());
            day.Change += v => { };
            day.IsLoad = true;
            return day;
        }

        static string[] Column(C1FlexGrid grid, string col) =>
            Enumerable.Range(1, grid.Rows.Count - 1).Select(r => Convert.ToString(grid[r, col])).ToArray();

        static void DoubleClickEdit(C1FlexGrid menu, int row, string text)
        {
            menu.Row = row;
            menu.Col = 3;
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { EventArgs.Empty });
            menu.Editor.Text = text;
            Assert.True(menu.FinishEditing());
        }

        [Fact]
        public void ADishGoesIntoAMealWhoseEmptySlotHoldsOnlyASpace()
        {
            Dish(901960, "019探索A");
            Dish(901962, "019探索C");
            using (var form = new Form())
            {
                var day = Day(form);
                var menu = Find<C1FlexGrid>(day, "grdMenuList");
                // Breakfast gets a ledger dish, a typed dish and then a space in its empty slot, so no slot is left.
                menu.Row = 1;
                day.ItemMenuMasterID = 901960;
                DoubleClickEdit(menu, 2, "019X");
                DoubleClickEdit(menu, 3, " ");
                menu.Row = 3;
                day.ItemMenuMasterID = 901962;
                Assert.Equal(new[] { "1", "1", "1", "1", "1", "2" }, Column(menu, "TimeID").Take(6));
                Assert.Equal(new[] { "019探索A", "019X", " ", "019探索C", "" }, Column(menu, "MenuName").Take(5));
                Assert.Equal("901962", Convert.ToString(menu[4, "OneItemMenuMasterID"]));
                Assert.Equal(new[] { "★", "T019-01", "T019-02", "", "★", "", "★", "T019-01", "T019-02", "" }, Column(day.grdFoodList, "FoodNumber"));
                Assert.Equal(new[] { "019X", "019探索C" }, new[] { 5, 7 }.Select(r => Convert.ToString(day.grdFoodList[r, "FoodName"])));
            }
        }

        [Fact]
        public void AMealRegisteredFromTheDayKeepsTheStandardUnitOfItsFoods()
        {
            Dish(901961, "019探索B");
            TestDb.Execute("eiyoudb", "UPDATE oneitemmenumaster SET displayflag = false WHERE oneitemmenumasterid = 901961;" +
                "DELETE FROM oneitemmenumaterialmaster WHERE oneitemmenumasterid IN (SELECT oneitemmenumasterid FROM oneitemmenumaster WHERE menuname = '019探索B' AND oneitemmenumasterid <> 901961);" +
                "DELETE FROM oneitemmenumaster WHERE menuname = '019探索B' AND oneitemmenumasterid <> 901961");
            using (var form = new Form())
            {
                var day = Day(form);
                day.MenuName = "019単位";
                Find<ComboBox>(day, "cboFoodKind").SelectedValue = 9019;
                var menu = Find<C1FlexGrid>(day, "grdMenuList");
                menu.Row = 1;
                day.ItemMenuMasterID = 901961;
                Assert.Equal("019杯", Convert.ToString(day.grdFoodList[2, "StandardUnit"]));
                menu.Col = 1;
                Answering(true, () => MenuChoice(menu, "一食献立登録"));
            }
            // The unregistered dish is stored anew with the meal, its rice in the unit 019杯.
            Assert.Equal(901990L, TestDb.Scalar("eiyoudb", "SELECT m.standardunitid FROM oneitemmenumaterialmaster m JOIN oneitemmenumaster d ON d.oneitemmenumasterid = m.oneitemmenumasterid" +
                " WHERE d.menuname = '019探索B' AND d.oneitemmenumasterid <> 901961 AND m.foodnumber = 'T019-01'"));
        }
    }
}
