using System.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControls;
using NutritionService.BObject;
using NutritionService.Enums;
using Suite.Tests;
using Xunit;
using static NutritionControls.Tests.NutritionControlsTests;

namespace NutritionControls.Tests
{
    /// <summary>
    /// The pages the main form places from this part: the nutrient pane of the menu page and the setting and
    /// allergy pages, each on a form under Xvfb, driven through its grids and buttons, the saved rows read back.
    /// The foods 019精白米 (T019-01) and 019鶏卵 (T019-02) and the meal kind 9019 come from NutritionControlsTests.
    /// </summary>
    [Collection("forms")]
    public class NutritionControlsPagesTests
    {
        static NutritionControlsPagesTests()
        {
            // The other class's set-up: the connection, the group T019 and the two foods.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NutritionControlsTests).TypeHandle);
        }

        static void ClickGrid(C1FlexGrid grid, int row, int col)
        {
            grid.Row = row;
            grid.Col = col;
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
        }

        static int RowOf(C1FlexGrid grid, string col, object value)
        {
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                if (Equals(Convert.ToString(grid[r, col]), Convert.ToString(value))) return r;
            }
            return -1;
        }

        static DataRow TableRow(C1FlexGrid grid, string col, object value)
        {
            foreach (DataRow row in ((DataTable)grid.DataSource).Rows)
            {
                if (Convert.ToString(row[col]) == Convert.ToString(value)) return row;
            }
            return null;
        }

        static void Dish(int id, string name, int kind)
        {
            TestDb.Execute("eiyoudb", "DELETE FROM oneitemmenumaster WHERE oneitemmenumasterid = " + id + "; DELETE FROM oneitemmenumaterialmaster WHERE oneitemmenumasterid = " + id + ";" +
                "DELETE FROM oneitemmenudata WHERE oneitemmenumasterid = " + id + ";" +
                "INSERT INTO oneitemmenumaster (groupcode, oneitemmenumasterid, menuname, displayflag, foodkindcode) VALUES ('T019', " + id + ", '" + name + "', true, " + kind + ");" +
                "INSERT INTO oneitemmenumaterialmaster (groupcode, oneitemmenumaterialmasterid, oneitemmenumasterid, orderno, foodnumber, ingredientname, quantityconsumed) VALUES" +
                " ('T019', " + id + "1, " + id + ", 1, 'T019-01', '019精白米', 150), ('T019', " + id + "2, " + id + ", 2, 'T019-02', '019鶏卵', 50)");
        }

        [Fact]
        public void TheNutrientPaneTotalsTheShownMenuAndKeepsTheOthers()
        {
            using (var form = new Form())
            {
                var pane = Show(form, new IngradientGrids());
                pane.IsLoad = true;
                pane.Category = ItemCategory.Dish;
                pane.ItemMeterial = new List<OneItemMenuMeterialMaster>
                {
                    new OneItemMenuMeterialMaster { FoodNumber = "T019-01", IngredientName = "019精白米", QuantityConsumed = 150 },
                    new OneItemMenuMeterialMaster { FoodNumber = "T019-02", IngredientName = "019鶏卵", QuantityConsumed = 50 },
                };
                var nutrients = Find<C1FlexGrid>(pane, "ctrlTomato");
                // 150 g of rice at 350 kcal and 50 g of egg at 150 kcal per 100 g.
                Assert.Equal("600", nutrients[1, "Total"]);
                Assert.Equal(600.0, pane.IngredientTomato.Calorie);
                Assert.Equal("019鶏卵", Find<C1FlexGrid>(pane, "grdMaterial")[2, "FoodName"]);

                // A meal list held without display leaves the dish on screen until the meal is shown.
                pane.MealMeterialNoDisplay = new List<OneItemMenuMeterialMaster> { new OneItemMenuMeterialMaster { FoodNumber = "T019-02", QuantityConsumed = 100 } };
                Assert.Equal("600", nutrients[1, "Total"]);
                pane.Display_Menu = "Meal";
                Assert.Equal("150", nutrients[1, "Total"]);
                pane.Display_Menu = "Item";
                Assert.Equal("600", nutrients[1, "Total"]);

                pane.ItemMenuMeterialMaster = pane.ItemMeterial[1];
                Assert.Equal("75", nutrients[1, "Selected"]);
                pane.Clear = true;
                Assert.Equal("", nutrients[1, "Total"]);
                Assert.Null(pane.IngredientTomato);
            }
        }

        [Fact]
        public void AFacilityAllergyIsAddedAndDeleted()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM allergymaster WHERE allergyname LIKE '019%'");
            using (var form = new Form())
            {
                var page = Show(form, new AllergyMst());
                var grid = Find<C1FlexGrid>(page, "grdAllergyMst");
                int row = RowOf(grid, "AllergyName", "");
                Edit(grid, row, "AllergyName", "019そば粉");
                Edit(grid, row, "ShortName", "019そば");
                Answering(true, () => Click(page, "btnRegist"));
                Assert.Equal("019そば", TestDb.Scalar("eiyoudb", "SELECT shortname FROM allergymaster WHERE allergykbn = 9 AND allergyname = '019そば粉'"));

                // The saved row is listed with its code; 行削除 and 登録 remove it.
                grid.Row = RowOf(grid, "AllergyName", "019そば粉");
                Assert.NotNull(grid[grid.Row, "AllergyCategory"]);
                Click(page, "btnDelete");
                Answering(true, () => Click(page, "btnRegist"));
            }
            Assert.Equal(0L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM allergymaster WHERE allergyname = '019そば粉'"));
        }

        [Fact]
        public void AFoodsAllergiesAreReplaced()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM allergymaster WHERE allergycategory = 'T19'; DELETE FROM foodallergydata WHERE foodid = 901902;" +
                "INSERT INTO allergymaster (allergycategory, allergykbn, allergyname, shortname, sort) VALUES ('T19', 1, '019卵', '019卵', 9019)");
            try
            {
                using (var form = new Form())
                {
                    var page = Show(form, new AllergyFoodMnt());
                    Find<TextBox>(page, "txtFoodNumber").Text = "T019-0";
                    Click(page, "btnSearch");
                    var foods = Find<C1FlexGrid>(page, "grdFood");
                    ClickGrid(foods, RowOf(foods, "Col2", "T019-02"), 2);
                    var allergies = Find<C1FlexGrid>(page, "grdAllergy");
                    TableRow(allergies, "AllergyCategory", "T19")["Check"] = true;
                    Answering(true, () => Click(page, "btnRegist"));
                    // The list is searched again and marks the egg.
                    Assert.Equal("●", foods[RowOf(foods, "Col2", "T019-02"), "Col1"]);
                }
                Assert.Equal(1L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM foodallergydata WHERE foodid = 901902 AND allergycategory = 'T19'"));
                Assert.Equal(1L, TestDb.Scalar("eiyoudb", "SELECT allergy FROM foodingredientchart WHERE foodid = 901902"));
            }
            finally
            {
                TestDb.Execute("eiyoudb", "DELETE FROM allergymaster WHERE allergycategory = 'T19'; DELETE FROM foodallergydata WHERE foodid = 901902;" +
                    "UPDATE foodingredientchart SET allergy = 0 WHERE foodid = 901902");
            }
        }

        [Fact]
        public void AFoodOfADishIsMarkedAndUnmarkedAsItsAllergy()
        {
            Dish(901910, "019個別用", 9019);
            // A day menu of the same ID has the egg marked.
            TestDb.Execute("eiyoudb", "DELETE FROM kobetuallergydata WHERE menuid = 901910; INSERT INTO kobetuallergydata (menukbn, menuid, foodid) VALUES (1, 901910, 901902)");
            using (var form = new Form())
            {
                var page = Show(form, new AllergyKobetuSet());
                page.IsLoad = true;
                TableRow(Find<C1FlexGrid>(page, "grdMenu"), "MenuId", 901910)["Check"] = true;
                Click(page, "btnShow");
                var foods = Find<C1FlexGrid>(page, "grdFood");
                ClickGrid(foods, RowOf(foods, "Col2", "T019-02"), 1);
                Assert.Equal("○", foods[RowOf(foods, "Col2", "T019-02"), "Col1"]);
                Answering(true, () => Click(page, "btnRegist"));
                Assert.Equal(901902L, TestDb.Scalar("eiyoudb", "SELECT foodid FROM kobetuallergydata WHERE menukbn = 3 AND menuid = 901910"));

                // With both foods marked, each is still listed once.
                ClickGrid(foods, RowOf(foods, "Col2", "T019-01"), 1);
                Answering(true, () => Click(page, "btnRegist"));
                Assert.Single(Enumerable.Range(0, foods.Rows.Count).Where(r => Equals(foods[r, "Col2"], "T019-01")));
                Assert.Single(Enumerable.Range(0, foods.Rows.Count).Where(r => Equals(foods[r, "Col2"], "T019-02")));

                // Shown again with their marks, both are unmarked and saved.
                Assert.Equal("○", foods[RowOf(foods, "Col2", "T019-02"), "Col1"]);
                ClickGrid(foods, RowOf(foods, "Col2", "T019-02"), 1);
                ClickGrid(foods, RowOf(foods, "Col2", "T019-01"), 1);
                Answering(true, () => Click(page, "btnRegist"));
            }
            Assert.Equal(0L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM kobetuallergydata WHERE menukbn = 3 AND menuid = 901910"));
        }

        [Fact]
        public void ANewFoodIsRegisteredWithItsNutrients()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodingredientcharttomato WHERE foodid IN (SELECT foodid FROM foodingredientchart WHERE foodnumber = 'T019-08');" +
                "DELETE FROM foodingredientchart WHERE foodnumber = 'T019-08'");
            using (var form = new Form())
            {
                var page = Show(form, new FoodManagement());
                page.IsLoad = true;
                Find<TextBox>(page, "txtFoodNumber").Text = "T019-08";
                Find<TextBox>(page, "txtFoodName").Text = "019新食品";
                Find<ComboBox>(page, "cboFoodGroup").SelectedIndex = 0;
                Edit(Find<C1FlexGrid>(page, "grdNutrient"), 1, "Value", "210");
                Answering(true, () => Click(page, "btnRegist"));

                // Found by its number, it loads into the fields again.
                Click(page, "btnNew");
                Find<TextBox>(page, "txtSFoodNumber").Text = "T019-08";
                Click(page, "btnSearch");
                var found = Find<C1FlexGrid>(page, "grdSearch");
                ClickGrid(found, RowOf(found, "Col1", "T019-08"), 1);
                Assert.Equal("019新食品", Find<TextBox>(page, "txtFoodName").Text);
            }
            Assert.Equal(210.0, TestDb.Scalar("eiyoudb", "SELECT t.calorie FROM foodingredientchart f JOIN foodingredientcharttomato t ON t.foodid = f.foodid WHERE f.foodnumber = 'T019-08'"));
        }

        [Fact]
        public void AStandardPortionIsAddedForAFood()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodstandardunit WHERE foodid = 901902; DELETE FROM standardunit WHERE standardunitid = 9019;" +
                "INSERT INTO standardunit (standardunitid, displayunit, perunit, sortid, deleteflg) VALUES (9019, '019個', '1', 99, false)");
            using (var form = new Form())
            {
                var page = Show(form, new FoodSetting());
                page.IsLoad = true;
                var grid = Find<C1FlexGrid>(page, "grdFoodSetting");
                int row = RowOf(grid, "FoodNumber", "");
                Edit(grid, row, "FoodNumber", "T019-02");
                Assert.Equal("019鶏卵", grid[row, "FoodName"]);
                // The unit is chosen from the column's list of the registered units.
                Assert.True(grid.StartEditing(row, grid.Cols["Unit"].Index));
                var units = Assert.IsAssignableFrom<ComboBox>(grid.Editor);
                units.SelectedIndex = units.FindStringExact("1 019個");
                Assert.True(grid.FinishEditing());
                Edit(grid, row, "StandardQuantity", "50");
                Assert.True(page.EditFlg);
                Answering(true, () => Click(page, "btnRegist"));
                Assert.False(page.EditFlg);
            }
            Assert.Equal(50.0, TestDb.Scalar("eiyoudb", "SELECT standardquantity FROM foodstandardunit WHERE foodid = 901902 AND standardunitid = 9019"));
        }

        [Fact]
        public void FoodUnitsAreRenamedAndNumberedInOrder()
        {
            using (var form = new Form())
            {
                var page = Show(form, new FoodUnitSetting());
                page.IsLoad = true;
                Find<TextBox>(page, "txtBaseUnit").Text = "80";
                var grid = Find<C1FlexGrid>(page, "grdFoodUnitMaster");
                var table = (DataTable)grid.DataSource;
                foreach (DataRow row in table.Rows) row["FoodUnitName"] = DBNull.Value;
                table.Rows[3]["FoodUnitName"] = "019表1";
                table.Rows[5]["FoodUnitName"] = "019表2";
                Answering(true, () => Click(page, "btnRegistMaster"));
                Assert.Equal("019表2", grid[2, "FoodUnitName"]);
            }
            Assert.Equal("019表1", TestDb.Scalar("eiyoudb", "SELECT foodunitname FROM foodunitmaster WHERE foodunitmasterid = 1"));
            Assert.Equal(2L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM foodunitmaster"));
            TestDb.Execute("eiyoudb", "DELETE FROM foodunitmaster");
        }

        [Fact]
        public void AFoodsServingsAreSaved()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodguidedata WHERE foodid = 901901");
            using (var form = new Form())
            {
                var page = Show(form, new FoodGuideSetting());
                page.IsLoad = true;
                var grid = Find<C1FlexGrid>(page, "grdFoodGuide");
                Edit(grid, RowOf(grid, "FoodNumber", "T019-01"), "SV1", "1.5");
                Answering(true, () => Click(page, "btnRegist"));
                Assert.Equal(1.5, TableRow(grid, "FoodNumber", "T019-01")["SV1"]);
            }
            Assert.Equal(1.5, TestDb.Scalar("eiyoudb", "SELECT sv1 FROM foodguidedata WHERE foodid = 901901"));
        }

        [Fact]
        public void CheckedDishesAreDeletedExceptOnesInAMeal()
        {
            Dish(901920, "019一括削除A", 9019);
            Dish(901921, "019一括削除B", 9019);
            TestDb.Execute("eiyoudb", "INSERT INTO oneitemmenudata (groupcode, itemmenuid, mealmenumasterid, orderno, oneitemmenumasterid) VALUES ('T019', 901921, 901921, 1, 901921)");
            using (var form = new Form())
            {
                var page = Show(form, new ItemAllDelete());
                Find<TextBox>(page, "txtMenuName").Text = "019一括削除";
                Click(page, "btnSearch");
                Assert.True(page.ItemMsg);
                Click(page, "btnSelectAll");
                Answering(true, () => Click(page, "btnDelete"));
            }
            Assert.Equal(0L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM oneitemmenumaster WHERE oneitemmenumasterid = 901920"));
            Assert.Equal(1L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM oneitemmenumaster WHERE oneitemmenumasterid = 901921"));
            TestDb.Execute("eiyoudb", "DELETE FROM oneitemmenudata WHERE oneitemmenumasterid = 901921");
        }

        [Fact]
        public void TheMealKindOfCheckedDishesIsChanged()
        {
            Dish(901930, "019食種変更", 0);
            using (var form = new Form())
            {
                var page = Show(form, new ItemKindSet());
                Find<TextBox>(page, "txtMenuName").Text = "019食種変更";
                Click(page, "btnSearch");
                TableRow(Find<C1FlexGrid>(page, "grdItem"), "MenuId", 901930)["Check"] = true;
                var kinds = Find<ComboBox>(page, "cboFoodKind");
                kinds.SelectedIndex = kinds.FindStringExact("019食");
                Answering(true, () => Click(page, "btnRegist"));
            }
            Assert.Equal(9019L, TestDb.Scalar("eiyoudb", "SELECT foodkindcode FROM oneitemmenumaster WHERE oneitemmenumasterid = 901930"));
        }

        [Fact]
        public void AMealKindIsAddedRenamedAndDeleted()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodkindmaster WHERE foodkindname LIKE '019新%'");
            using (var form = new Form())
            {
                var page = Show(form, new VariousSetting());
                page.IsLoad = true;
                var grid = Find<C1FlexGrid>(page, "grdFoodKind");
                Edit(grid, RowOf(grid, "FoodKindName", ""), "FoodKindName", "019新食種");
                Answering(true, () => Click(page, "btnFoodKindRegist"));
                Assert.True(page.SyokusyuFlg);
                Assert.Equal(1L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM foodkindmaster WHERE foodkindname = '019新食種'"));

                Edit(grid, RowOf(grid, "FoodKindName", "019新食種"), "FoodKindName", "019新食種2");
                Answering(true, () => Click(page, "btnFoodKindRegist"));
                Assert.Equal(1L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM foodkindmaster WHERE foodkindname = '019新食種2'"));

                Edit(grid, RowOf(grid, "FoodKindName", "019新食種2"), "FoodKindName", "");
                Answering(true, () => Click(page, "btnFoodKindRegist"));
            }
            Assert.Equal(0L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM foodkindmaster WHERE foodkindname LIKE '019新%'"));
        }

        [Fact]
        public void AMenuClassificationIsAdded()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM itemclassification WHERE itemclassificationname LIKE '019%'");
            using (var form = new Form())
            {
                var page = Show(form, new VariousSetting());
                page.IsLoad = true;
                var grid = Find<C1FlexGrid>(page, "grdClassification");
                Edit(grid, RowOf(grid, "ItemClassificationName", ""), "ItemClassificationName", "019煮物");
                Edit(grid, RowOf(grid, "ItemClassificationName", ""), "ItemClassificationName", "019焼物");
                Answering(true, () => Click(page, "btnClassificationRegist"));
                Assert.NotEqual(-1, RowOf(grid, "ItemClassificationName", "019煮物"));
            }
            // Each new row is numbered after the last one of its kind.
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("eiyoudb", "SELECT MAX(CASE WHEN itemclassificationname = '019焼物' THEN orderno END) - MAX(CASE WHEN itemclassificationname = '019煮物' THEN orderno END)" +
                " FROM itemclassification WHERE itemclassificationtype = 1")));
            TestDb.Execute("eiyoudb", "DELETE FROM itemclassification WHERE itemclassificationname LIKE '019%'");
        }

        [Fact]
        public void TheReferenceValuesPageOpensWithWhatWasRegistered()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM controlbalancedata WHERE groupcode = 'T019'");
            try
            {
                using (var form = new Form())
                {
                    var page = Show(form, new FoodBalanceSet());
                    page.Check_Sex = 2;
                    page.Combo_Age = 40;
                    page.Mask_Tall = 160;
                    page.Mask_Weight = 56;
                    Answering(true, () => Click(page, "btnRegist"));
                }
                using (var form = new Form())
                {
                    var page = Show(form, new FoodBalanceSet());
                    Assert.Equal(2, page.Check_Sex);
                    Assert.Equal(40, page.Combo_Age);
                    Assert.Equal(160, page.Mask_Tall);
                    Assert.Equal(56, page.Mask_Weight);
                    // The energy target of a woman of 40 at activity level II.
                    Assert.Equal(2000, page.GetMokuhyou()[0]);
                }
            }
            finally
            {
                TestDb.Execute("eiyoudb", "DELETE FROM controlbalancedata WHERE groupcode = 'T019'");
            }
        }
    }
}
