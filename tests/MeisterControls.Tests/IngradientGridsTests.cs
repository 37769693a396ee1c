using System.Collections.Generic;
using System.Windows.Forms;
using AltaLor;
using C1.Win.C1FlexGrid;
using MeisterControls.UserControls;
using Xunit;
using static MeisterControls.Tests.Meister;

namespace MeisterControls.Tests
{
    /// <summary>
    /// The nutrient grids: as the product editor's info panel (IngradientGrids) shows what the host pushes in,
    /// and as the material screen edits a food's four nutrient records through them.
    /// </summary>
    [Collection("meister")]
    public class IngradientGridsTests
    {
        public IngradientGridsTests()
        {
            NewDataFile();
        }

        /// <summary>The row of a nutrient (its name in the first column) in a table's grid.</summary>
        static int ItemRow(C1FlexGrid grid, string itemName)
        {
            for (var i = 0; i < grid.Rows.Count; i++)
            {
                if (Equals(grid[i, 0], itemName)) return i;
            }
            return -1;
        }

        static string Value(Control table, string itemName)
        {
            var grid = Find<C1FlexGrid>(table, "grdIngredient");
            return (string)grid[ItemRow(grid, itemName), 1];
        }

        [Fact]
        public void PanelShowsTheWholeProductOrTheCurrentRowAndTheLists()
        {
            var panel = new IngradientGrids();
            using (Host(panel))
            {
                panel.SetProductType(2);
                panel.SetFoodIngredientData(new FoodIngredientTomato { Calorie = 100 }, new FoodIngredientTomato { Calorie = 250 });
                panel.SetFoodIngredientData(new FoodIngredientAmino { Leucine = 1200 }, new FoodIngredientAmino { Leucine = 3000 });
                var whole = Find<CheckBox>(panel, "chkShowAll");
                Assert.Equal("半製品全体", whole.Text);
                Assert.Equal("250", Value(Find<Control>(panel, "ctrlTomato"), "エネルギー"));
                Assert.Equal("3000", Value(Find<Control>(panel, "ctrlAmino"), "ロイシン"));

                whole.Checked = false;
                panel.SetFoodIngredientData("卵", "卵パン");
                Assert.Equal("100", Value(Find<Control>(panel, "ctrlTomato"), "エネルギー"));
                Assert.Equal("1200", Value(Find<Control>(panel, "ctrlAmino"), "ロイシン"));
                Assert.Equal("卵", Find<Control>(panel, "lblFoodName").Text);

                panel.SetListAllergy(new List<InfoAllergy> { new InfoAllergy { AllergyName = "乳", FoodName = "牛乳", Sort = 7 }, new InfoAllergy { AllergyName = "卵", FoodName = "鶏卵", Sort = 6 } });
                var allergies = Find<C1FlexGrid>(panel, "grdAllergy");
                Assert.Equal(new object[] { "卵", "乳" }, Column(allergies, "AllergyName"));
                Assert.Equal(32, allergies.Rows.Count);

                panel.SetFoodLabelDisp("名称　卵パン");
                Find<Button>(panel, "btnLabelCopy").PerformClick();
                Assert.Equal("名称　卵パン", panel.GetFoodLabelEdit());
            }
        }

        [Fact]
        public void EditedNutrientIsWrittenToEveryTableOfTheFoodAndRecalculated()
        {
            IngredientTomato tomato = new IngredientTomato();
            IngredientAmino amino = new IngredientAmino();
            IngredientFatty fatty = new IngredientFatty();
            IngredientCar car = new IngredientCar();
            var food = new FoodIngredient();
            food.FoodTomato.Calorie = 200;
            var form = new Form();
            using (form)
            {
                foreach (var table in new IngredientGrid[] { tomato, amino, fatty, car })
                {
                    form.Controls.Add(table);
                    table.SetIngredientInstance(tomato, amino, fatty, car);
                }
                form.Show();
                tomato.SetIngredientTomato(food.FoodTomato);
                amino.SetIngredientAmino(food.FoodAmino);
                fatty.SetIngredientFatty(food.FoodFatty);
                car.SetIngredientCar(food.FoodCar);

                Edit(tomato, "たんぱく質", "10");
                Assert.Equal(10, food.FoodTomato.Protein);
                Assert.Equal(20, food.FoodTomato.PFC_P.Value, 6);        // 4 kcal/g of 200 kcal
                Assert.Equal(10, food.FoodAmino.Protein);
                Assert.Equal("10.0", Value(amino, "たんぱく質"));

                Edit(amino, "ロイシン", "900");
                Edit(amino, "バリン", "500");
                Assert.Equal("1400", Value(amino, "分岐鎖アミノ酸計"));

                Edit(tomato, "たんぱく質", "多い");                      // not a number: the value stays
                Assert.Equal("10.0", Value(tomato, "たんぱく質"));
                Assert.Equal(10, food.FoodTomato.Protein);
            }
        }

        /// <summary>Types a value into an item's cell.</summary>
        static void Edit(Control table, string itemName, string text)
        {
            var grid = Find<C1FlexGrid>(table, "grdIngredient");
            var row = ItemRow(grid, itemName);
            grid.StartEditing(row, 1);
            grid.Editor.Text = text;
            grid.FinishEditing();
        }
    }
}
