using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControls;
using NutritionService.Classes;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;

namespace NutritionControls.Tests
{
    /// <summary>
    /// The menu planners (dish, meal, day) and the food group settings, each on a form under Xvfb and
    /// driven through its grids and properties the way the main form drives them.
    /// </summary>
    [Collection("forms")]
    public class NutritionControlsTests
    {
        const string Group = "T019";
        const int Rice = 901901, Egg = 901902, Kind = 9019;

        static NutritionControlsTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            NMService.isGroupId = Group;
            TestDb.Execute("eiyoudb",
                "DELETE FROM onedaymenudata WHERE groupcode = 'T019'; DELETE FROM onemealmenudata WHERE groupcode = 'T019';" +
                "DELETE FROM onemealmenumaster WHERE groupcode = 'T019'; DELETE FROM oneitemmenudata WHERE groupcode = 'T019';" +
                "DELETE FROM oneitemmenumaster WHERE groupcode = 'T019'; DELETE FROM oneitemmenumaterialmaster WHERE groupcode = 'T019';" +
                "DELETE FROM foodingredientchart WHERE foodid IN (901901, 901902);" +
                "DELETE FROM foodingredientcharttomato WHERE foodid IN (901901, 901902);" +
                "DELETE FROM foodingredientchartcar WHERE foodid IN (901901, 901902);" +
                "DELETE FROM foodkindmaster WHERE foodkindid = 9019;" +
                "INSERT INTO foodkindmaster (foodkindid, foodkindcode, foodkindname) VALUES (9019, 9019, '019食');" +
                "INSERT INTO foodingredientchart (foodid, indxno, foodnumber, foodname, ingredientname, foodgroupid, scrappagerate, weightchangerate, allergy) VALUES" +
                " (901901, 901901, 'T019-01', '019精白米', '019精白米', 1, 0, 0, 0), (901902, 901902, 'T019-02', '019鶏卵', '019鶏卵', 12, 15, 100, 0);" +
                "INSERT INTO foodingredientcharttomato (id, foodid, calorie, protein, fat, carbohydrate, saltsuitablequantity) VALUES" +
                " (901901, 901901, 350, 6, 1, 77, 0), (901902, 901902, 150, 12, 10, 0.3, 0.4);" +
                "INSERT INTO foodingredientchartcar (foodid) VALUES (901901), (901902);");
        }

        internal static T Show<T>(Form form, T control) where T : Control
        {
            form.Size = new System.Drawing.Size(1150, 760);
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        internal static T Find<T>(Control control, string name) where T : Control => (T)control.Controls.Find(name, true)[0];

        /// <summary>Types a value into a grid cell through the grid's editor.</summary>
        internal static void Edit(C1FlexGrid grid, int row, string col, string text)
        {
            Assert.True(grid.StartEditing(row, grid.Cols[col].Index));
            grid.Editor.Text = text;
            Assert.True(grid.FinishEditing());
        }

        /// <summary>Double-clicks the grid's current cell and types a value into the editor it opens.</summary>
        static void DoubleClickEdit(C1FlexGrid grid, int row, int col, string text)
        {
            grid.Row = row;
            grid.Col = col;
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
            Assert.NotNull(grid.Editor);
            grid.Editor.Text = text;
            Assert.True(grid.FinishEditing());
        }

        /// <summary>A day with one breakfast dish, 019ごはん, holding 150 g of rice.</summary>
        static FoodMenuPlannerDay DayWithRice(Form form, string name)
        {
            var day = Show(form, new FoodMenuPlannerDay());
            day.Change += v => { };
            day.IsLoad = true;
            DoubleClickEdit(Find<C1FlexGrid>(day, "grdMenuList"), 1, 3, "019ごはん");
            day.grdFoodList.Row = 2;
            day.FoodId = Rice;
            Edit(day.grdFoodList, 2, "QuantityConsumed", "150");
            day.MenuName = name;
            Find<ComboBox>(day, "cboFoodKind").SelectedValue = Kind;
            return day;
        }

        /// <summary>Right-clicks the menu grid's current cell and chooses an item of the menu it offers.</summary>
        internal static void MenuChoice(C1FlexGrid grid, string item)
        {
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
            grid.ContextMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == item).PerformClick();
        }

        internal static void Click(Control control, string button) =>
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Button>(control, button), new object[] { EventArgs.Empty });

        /// <summary>Runs an action while answering every message box with OK (yes) or Cancel.</summary>
        internal static void Answering(bool yes, Action action)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.OfType<DisplayMessage>().ToList())
                {
                    var field = typeof(DisplayMessage).GetField(yes ? "btnOk" : "btnCancel", BindingFlags.NonPublic | BindingFlags.Instance);
                    ((Button)field.GetValue(dialog)).PerformClick();
                }
                foreach (var dialog in Application.OpenForms.OfType<Form>().Where(f => f.Modal && !(f is DisplayMessage)).ToList())
                {
                    Find<Button>(dialog, yes ? "btnOK" : "btnCancel").PerformClick();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); }
        }

        [Fact]
        public void TheCoefficientOfADishScalesEveryQuantity()
        {
            using (var form = new Form())
            {
                var item = Show(form, new FoodMenuPlannerItem());
                item.Change += v => { };
                item.IsLoad = true;
                var grid = Find<C1FlexGrid>(item, "grdFoodList");
                item.FoodId = Rice;
                Edit(grid, 1, "QuantityConsumed", "150");
                item.FoodId = Egg;
                Edit(grid, 2, "QuantityConsumed", "50");
                var menu = (ContextMenuStrip)typeof(FoodMenuPlannerItem).GetField("contextMenuStrip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);
                menu.Items.OfType<ToolStripMenuItem>().First(m => m.Text.Trim() == "0.5").PerformClick();
                Assert.Equal("75", grid[1, "QuantityConsumed"]);
                Assert.Equal("25", grid[2, "QuantityConsumed"]);
            }
        }
        [Fact]
        public void FoodCategoriesAreAssignedAndTargetsSaved()
        {
            var groups = string.Join(", ", Enumerable.Range(1, 20).Select(i => "('T019', " + i + ", '019群" + i + "')"));
            TestDb.Execute("eiyoudb", "DELETE FROM foodkbnmaster WHERE groupcode = 'T019'; DELETE FROM foodkbnmokuhyo WHERE groupcode = 'T019';" +
                "DELETE FROM foodkbngroupmaster WHERE groupcode = 'T019'; UPDATE foodingredientchart SET foodkbnid1 = 0 WHERE foodid = 901901;" +
                "INSERT INTO foodkbngroupmaster (groupcode, foodkbngroupid, foodkbngroupname) VALUES " + groups);
            using (var form = new Form())
            {
                var page = Show(form, new FoodKbnSetting());
                page.IsLoad = true;
                var categories = Find<C1FlexGrid>(page, "grdFoodKbnMaster");
                categories[1, "FoodKbnName"] = "019主食";
                categories[2, "FoodKbnName"] = "019主菜";
                Answering(true, () => Click(page, "btnRegistMaster"));
                Assert.Equal(2L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM foodkbnmaster WHERE groupcode = 'T019'"));

                // The rice goes to 019主菜 in the first classification.
                Find<C1FlexGrid>(page, "grdFoodKindKbnMaster").Row = 1;
                var foods = Find<C1FlexGrid>(page, "grdFoodKbnSetting");
                for (int r = 1; r < foods.Rows.Count; r++)
                {
                    foods.Rows[r].Selected = Convert.ToString(foods[r, "FoodNumber"]) == "T019-01";
                }
                var combo = Find<ComboBox>(page, "cboUFoodKbn");
                combo.SelectedIndex = combo.FindStringExact("019主菜");
                Answering(true, () => Click(page, "btnRegistSetting"));
                Assert.Equal(2L, TestDb.Scalar("eiyoudb", "SELECT foodkbnid1 FROM foodingredientchart WHERE foodid = 901901"));

                // Group 1 now lists 019主菜; its target is entered and saved.
                Answering(true, () => Click(page, "btnUpdate"));
                var group1 = Find<C1FlexGrid>(page, "grdGroup01");
                Assert.Equal("019主菜", group1[1, 1]);
                Assert.Equal("019群1", Find<Label>(page, "lblName01").Text);
                group1[1, 2] = "3.5";
                Answering(true, () => Click(page, "btnOK"));
            }
            Assert.Equal(3.5, TestDb.Scalar("eiyoudb", "SELECT mokuhyo FROM foodkbnmokuhyo WHERE groupcode = 'T019' AND foodkbngroupid = 1 AND foodkbnid = 2"));
        }
        [Fact]
        public void ACategoryDeletedFromTheMiddleLeavesTheOthersTheirIds()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodkbnmaster WHERE groupcode = 'T019'");
            using (var form = new Form())
            {
                var page = Show(form, new FoodKbnSetting());
                page.IsLoad = true;
                var categories = Find<C1FlexGrid>(page, "grdFoodKbnMaster");
                categories[1, "FoodKbnName"] = "019主食";
                categories[2, "FoodKbnName"] = "019主菜";
                categories[3, "FoodKbnName"] = "019副菜";
                Answering(true, () => Click(page, "btnRegistMaster"));
                categories.Row = 2;
                Answering(true, () => MenuChoice(categories, "削除"));
                Answering(true, () => Click(page, "btnRegistMaster"));
            }
            Assert.Equal(3L, TestDb.Scalar("eiyoudb", "SELECT foodkbnmasterid FROM foodkbnmaster WHERE groupcode = 'T019' AND foodkbnname = '019副菜'"));
        }
        [Fact]
        public void ADishMovedToTheTopOrBottomStaysInItsMealWithItsFoods()
        {
            using (var form = new Form())
            {
                var day = Show(form, new FoodMenuPlannerDay());
                day.Change += v => { };
                day.IsLoad = true;
                var menu = Find<C1FlexGrid>(day, "grdMenuList");
                DoubleClickEdit(menu, 2, 3, "019A");
                DoubleClickEdit(menu, 3, 3, "019B");

                // Breakfast has only its blank row; 019B goes to the top of lunch, under it.
                menu.Row = 3;
                menu.Col = 3;
                MenuChoice(menu, "先頭へ移動");
                Assert.Equal(new[] { "", "019B", "019A" }, Enumerable.Range(1, 3).Select(r => Convert.ToString(menu[r, 3])));
                Assert.Equal(1, Convert.ToInt32(menu[1, "TimeID"]));

                // 019B goes back to the end of lunch with its own rows of the food list.
                menu.Row = 2;
                MenuChoice(menu, "最後尾へ移動");
                Assert.Equal(new[] { "019A", "019B" }, new[] { 2, 3 }.Select(r => Convert.ToString(menu[r, 3])));
                Assert.Equal(new[] { "019A", "", "019B", "" }, Enumerable.Range(1, 4).Select(r => Convert.ToString(day.grdFoodList[r, "FoodName"])));
            }
        }
        [Fact]
        public void AFoodIsSavedWithItsNutrientRecords()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodingredientcharttomato WHERE foodid IN (SELECT foodid FROM foodingredientchart WHERE foodnumber = 'T019-09');" +
                "DELETE FROM foodingredientchart WHERE foodnumber = 'T019-09'");
            var food = new NutritionService.BObject.FoodIngredient { FoodID = -1, FoodNumber = "T019-09", FoodName = "019追加食品" };
            food.FdIngTomato = new NutritionService.BObject.FoodIngredientTomato { Calorie = 123 };
            var saved = NutritionControls.UserControlClasses.FoodManagementService.SaveIngredient(Group, food);
            Assert.NotNull(saved);
            Assert.True(saved.FoodID > 0);
            Assert.Equal("T019-09", TestDb.Scalar("eiyoudb", "SELECT foodnumber FROM foodingredientchart WHERE foodid = " + saved.FoodID));
            Assert.Equal(123.0, TestDb.Scalar("eiyoudb", "SELECT calorie FROM foodingredientcharttomato WHERE foodid = " + saved.FoodID));
        }
        [Fact]
        public void TheCoefficientScalesADishOrAWholeMeal()
        {
            NMService.isKeisuDsp = true;
            using (var form = new Form())
            {
                var day = DayWithRice(form, "019係数");
                var menu = Find<C1FlexGrid>(day, "grdMenuList");
                menu.Row = 1;
                menu.Col = 3;
                MenuChoice(menu, "　0.5");
                Assert.Equal("75", day.grdFoodList[2, "QuantityConsumed"]);
                menu.Col = 1;
                MenuChoice(menu, "　0.5");
                Assert.Equal("37.5", day.grdFoodList[2, "QuantityConsumed"]);
            }
        }

        [Fact]
        public void ADayWithAnEmptyDishANameInUseOrNoFoodKindIsNotSaved()
        {
            using (var form = new Form())
            {
                var day = DayWithRice(form, "019二重");
                Assert.True(day.Save(Group, 0, 0) > 0);
            }
            using (var form = new Form())
            {
                var day = DayWithRice(form, "019二重");
                Assert.Equal(-1, day.Save(Group, 0, 0));
                day.MenuName = "019空の料理";
                DoubleClickEdit(Find<C1FlexGrid>(day, "grdMenuList"), 2, 3, "019空");
                int result = 0;
                Answering(true, () => result = day.Save(Group, 0, 0));
                Assert.Equal(-2, result);
            }
            using (var form = new Form())
            {
                // No 食種 chosen (a new install has none); Mono's bound list steps to the first item at the first -1
                var day = DayWithRice(form, "019食種なし");
                Find<ComboBox>(day, "cboFoodKind").SelectedIndex = -1;
                Find<ComboBox>(day, "cboFoodKind").SelectedIndex = -1;
                int result = 0;
                Answering(true, () => result = day.Save(Group, 0, 0));
                Assert.Equal(-2, result);
            }
            Assert.Equal(0L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM onedaymenudata WHERE groupcode = 'T019' AND menuname IN ('019空の料理', '019食種なし')"));
        }
        [Fact]
        public void ADishAndAMealOfTheDayAreRegisteredInTheLedger()
        {
            using (var form = new Form())
            {
                var day = DayWithRice(form, "019台帳");
                var menu = Find<C1FlexGrid>(day, "grdMenuList");
                menu.Row = 1;
                menu.Col = 3;
                Answering(true, () => MenuChoice(menu, "一品献立登録"));
                Assert.Equal("●", menu[1, "Registartion"]);
                menu.Col = 1;
                Answering(true, () => MenuChoice(menu, "一食献立登録"));
            }
            Assert.Equal(1L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM oneitemmenumaster WHERE groupcode = 'T019' AND menuname = '019ごはん' AND displayflag"));
            Assert.Equal(1L, TestDb.Scalar("eiyoudb", "SELECT COUNT(*) FROM onemealmenumaster WHERE groupcode = 'T019' AND menuname = '019台帳の朝食'"));
        }
    }
}
