using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControls;
using Xunit;
using static NutritionControls.Tests.NutritionControlsTests;

namespace NutritionControls.Tests
{
    /// <summary>The dish planner's food list context menu, driven as the user right-clicks it.</summary>
    [Collection("forms")]
    public class FoodMenuPlannerItemMealFindsTests
    {
        const int Rice = 901901, Egg = 901902;

        [Fact]
        public void MoveUpMovesAFoodWithTheCursorAndABlankRowNotAtAll()
        {
            using (var form = new Form())
            {
                var item = Show(form, new FoodMenuPlannerItem());
                item.Change += v => { };
                item.IsLoad = true;
                var grid = Find<C1FlexGrid>(item, "grdFoodList");
                item.FoodId = Rice;
                item.FoodId = Egg;

                // The egg goes above the rice and the cursor follows it.
                grid.Row = 2;
                Answering(true, () => MenuChoice(grid, "上へ移動"));
                Assert.Equal(new[] { "T019-02", "T019-01" }, new[] { 1, 2 }.Select(r => Convert.ToString(grid[r, "FoodNumber"])));
                Assert.Equal(1, grid.Row);

                // On the blank row below them the menu left from the egg's right-click moves nothing.
                grid.Row = 3;
                Answering(true, () => MenuChoice(grid, "上へ移動"));
                Assert.Equal(new[] { "T019-02", "T019-01", "" }, new[] { 1, 2, 3 }.Select(r => Convert.ToString(grid[r, "FoodNumber"])));
                Assert.Equal(3, grid.Row);
            }
        }
    }
}
