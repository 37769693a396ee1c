using System;
using System.Linq;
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

        [Fact]
        public void ADishListedForAMealKeepsTheStandardUnitOfItsFoods()
        {
            Dish(901961, "019探索B");
            using (var form = new Form())
            {
                var day = Day(form);
                Find<C1FlexGrid>(day, "grdMenuList").Row = 1;
                day.ItemMenuMasterID = 901961;
                Assert.Equal("019杯", Convert.ToString(day.grdFoodList[2, "StandardUnit"]));
                var materials = day.GetItemList("T019", day.grdFoodList).Single().OneItemMenuMasterItem.ObjOneItemMenuMeterialMaster;
                Assert.Equal(new[] { 901990, 0 }, materials.Select(m => m.StandardUnitID));
            }
        }
    }
}
