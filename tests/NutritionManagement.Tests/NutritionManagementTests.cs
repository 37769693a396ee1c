using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControls;
using NutritionManagement.Forms;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.Forms;
using NutritionSearchForm;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;
using static Suite.Tests.TestForms;

namespace NutritionManagement.Tests
{
    /// <summary>
    /// The main form NutritionMain under Xvfb, for the group T008: its pages, the dish, meal and day menus made
    /// from its buttons, saved, found again with the search dialog, and its closing.
    /// </summary>
    [Collection("registry")]
    public class NutritionManagementTests
    {
        const string Db = "eiyoudb", Group = "T008";
        const int Rice = 900801, Egg = 900802, Kind = 9008;

        static NutritionManagementTests()
        {
            // The program's start without the launcher's arguments: the settings, and the connection it keeps open.
            Program.Start(new string[0]);
            // An exception in an event handler fails the test instead of ending the program.
            Application.ThreadException += (s, e) => error = e.Exception;
        }

        static Exception error;

        public NutritionManagementTests()
        {
            foreach (var f in Application.OpenForms.OfType<NutritionMain>().ToList()) f.Dispose();
            NMService.isGroupId = Group;
            Array.Clear(OptionService.blOption, 0, OptionService.blOption.Length);
            NMService.isPersonalAuth = false;
            string[] tables = { "onedaymenudata", "onemealmenudata", "onemealmenumaster", "oneitemmenudata", "oneitemmenumaster", "oneitemmenumaterialmaster",
                "prpasswdtable", "prpersonalinfodata", "prinfonameconvet", "prhistorydata", "prhistrynameconvet", "prguidancecommentselectdata",
                "prguidancecommentgroupmaster", "prguidancecommentmaster", "prbalanceselectdata", "prbalancetargetdata", "orfoodshireinfo", "orkindkbninfo",
                "prinspectiondatedata", "prlaboratorydata", "prinspectionstatisticsdata", "prinspectionstatisticsdetaildata", "prdiseasemaster" };
            TestDb.Execute(Db, string.Concat(tables.Select(t => $"DELETE FROM {t} WHERE groupcode = '{Group}';")) +
                "DELETE FROM foodkindmaster WHERE foodkindid = 9008;" +
                "DELETE FROM foodingredientchart WHERE foodid IN (900801, 900802) OR foodnumber LIKE 'T008%';" +
                "DELETE FROM foodingredientcharttomato WHERE foodid IN (900801, 900802);" +
                "DELETE FROM foodingredientchartcar WHERE foodid IN (900801, 900802);" +
                "INSERT INTO foodkindmaster (foodkindid, foodkindcode, foodkindname, sortid) VALUES (9008, 9008, '008食', 0);" +
                "INSERT INTO foodingredientchart (foodid, indxno, foodnumber, foodname, ingredientname, furigana, foodgroupid, scrappagerate, weightchangerate, allergy) VALUES" +
                " (900801, 900801, 'T008-01', '008精白米', '008精白米', 'せいはくまい', 1, 0, 0, 0), (900802, 900802, 'T008-02', '008鶏卵', '008鶏卵', 'けいらん', 12, 0, 0, 0);" +
                "INSERT INTO foodingredientcharttomato (id, foodid, calorie, protein, fat, carbohydrate, saltsuitablequantity) VALUES" +
                " (900801, 900801, 350, 6, 1, 77, 0), (900802, 900802, 150, 12, 10, 0.3, 0.4);" +
                "INSERT INTO foodingredientchartcar (foodid) VALUES (900801), (900802);");
        }

        static void Click(NutritionMain main, string button) => Field<Button>(main, button).PerformClick();

        static object Scalar(string sql) => TestDb.Scalar(Db, sql);

        /// <summary>
        /// Runs a test on the main form, shown and loaded with the given options purchased (the start menu they bring
        /// is answered with 献立作成), and disposed after, without its closing questions.
        /// </summary>
        static void With(Action<NutritionMain> test, params OptionType[] options)
        {
            // As at the program's start, the connection is open (a day search closes it).
            DBService.GetConnection();
            foreach (OptionType option in options) OptionService.blOption[(int)option] = true;
            var main = new NutritionMain();
            try
            {
                error = null;
                Run(() => main.Show(), f => ((Button)f.Controls["btnMenu0"]).PerformClick());
                Application.DoEvents();
                if (error != null) throw error;
                test(main);
                if (error != null) throw error;
            }
            finally
            {
                main.Dispose();
                // The personal password and records a test made are read across groups: they go with the test.
                TestDb.Execute(Db, string.Concat(new[] { "prpasswdtable", "prpersonalinfodata", "prinfonameconvet", "prhistorydata", "prhistrynameconvet" }
                    .Select(t => $"DELETE FROM {t} WHERE groupcode = '{Group}';")));
            }
        }

        /// <summary>Types a value into a grid cell through the grid's editor.</summary>
        static void Edit(C1FlexGrid grid, int row, string col, string text)
        {
            Assert.True(grid.StartEditing(row, grid.Cols[col].Index));
            grid.Editor.Text = text;
            Assert.True(grid.FinishEditing());
        }

        /// <summary>
        /// Does something while answering the dialogs it opens the way a user does: messages with yes (OK) or no, the
        /// search dialog by picking the rows holding the given IDs and pressing OK. Returns the messages shown.
        /// </summary>
        static List<string> Run(Action action, bool yes = true, params int[] pick) => Run(action, null, yes, pick);

        /// <summary>As Run above; any other dialog is handed to <paramref name="dialog"/> (or closed).</summary>
        static List<string> Run(Action action, Action<Form> dialog, bool yes = true, params int[] pick)
        {
            var messages = new List<string>();
            WhileModal(action, top =>
            {
                if (top is DisplayMessage)
                {
                    messages.Add(Field<Label>(top, "lblMessage").Text);
                    Field<Button>(top, yes ? "btnOk" : "btnCancel").PerformClick();
                }
                else if (top is NutritionSearch search)
                {
                    // A panel other than the one the search opens on is chosen first.
                    dialog?.Invoke(search);
                    string[] grids = { "grdItemMenu", "grdMealMenu", "grdDayMenu", "grdFoodW", "grdItemWMenu" };
                    var grid = grids.Select(g => Field<C1FlexGrid>(search, g)).First(g => g.Parent.Visible);
                    if (grid.Name == "grdFoodW")
                    {
                        // Foods are searched for by their number.
                        var number = Field<TextBox>(search, "txtFoodWNumber");
                        number.Text = "T008";
                        typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(number, new object[] { new KeyEventArgs(Keys.Return) });
                    }
                    foreach (int id in pick)
                    {
                        grid.Row = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).First(r => Convert.ToString(grid[r, 0]) == id.ToString());
                        if (grid.Name.EndsWith("W") || grid.Name == "grdItemWMenu") Call(search, "GridChoose", grid);
                    }
                    Field<Button>(search, "btnOK").PerformClick();
                }
                else if (dialog != null)
                {
                    dialog(top);
                }
                else
                {
                    top.Close();
                }
            });
            return messages;
        }

        [Fact]
        public void ADishMadeOnTheMainFormIsSavedAndFoundAgainWithItsNutrients()
        {
            With(main =>
            {
                var item = Field<FoodMenuPlannerItem>(main, "foodMenuPlannerItem1");
                var grid = Field<C1FlexGrid>(item, "grdFoodList");
                grid.Row = 1;
                Run(() => Call(main, "foodMenuPlannerItem1_GridRowClicked"), true, Rice, Egg);
                Assert.Equal(new[] { "T008-01", "T008-02" }, item.ReturnOneItemMenuMeterialMaster.Select(m => m.FoodNumber));
                Edit(grid, 1, "QuantityConsumed", "150");
                Edit(grid, 2, "QuantityConsumed", "50");
                // The nutrient pane follows the edits: 150 g of rice (350 kcal/100 g) and 50 g of egg (150 kcal/100 g).
                var pane = Field<IngradientGrids>(main, "ingradientGrids1");
                Assert.Equal(150 * 3.5 + 50 * 1.5, pane.IngredientTomato.Calorie, 1);
                item.MenuName = "008親子丼";
                Field<ComboBox>(item, "cboFoodKind").SelectedValue = Kind;
                Assert.True(Field<bool>(main, "ItemEditFlg"));

                Assert.Equal(new[] { "データを更新しました。" }, Run(() => Click(main, "btnRegister")));
                int id = Convert.ToInt32(Scalar("SELECT oneitemmenumasterid FROM oneitemmenumaster WHERE groupcode = 'T008' AND menuname = '008親子丼'"));
                Assert.False(Field<bool>(main, "ItemEditFlg"));

                Click(main, "btnClear");
                Assert.Empty(item.ReturnOneItemMenuMeterialMaster);
                Run(() => Click(main, "btnSearch"), true, id);
                Assert.Equal("008親子丼", item.MenuName);
                Assert.Equal(new[] { 150.0, 50.0 }, item.ReturnOneItemMenuMeterialMaster.Select(m => m.QuantityConsumed));
            });
        }

        [Fact]
        public void ADishWithoutANameIsRefusedWithAMessageAskingForIt()
        {
            With(main =>
            {
                Field<FoodMenuPlannerItem>(main, "foodMenuPlannerItem1").MenuName = "";
                Assert.Equal(new[] { "献立名を入力してください。" }, Run(() => Click(main, "btnRegister")));
            });
        }

        [Fact]
        public void AReopenedDishIsUpdatedWhereItIsStored()
        {
            With(main =>
            {
                var item = Dish(main, "008親子丼");
                Run(() => Click(main, "btnRegister"));
                int id = item.ItemMenuId;
                Click(main, "btnClear");
                Run(() => Click(main, "btnSearch"), true, id);

                // 80 g of egg instead of 50: the dish's row and its foods are written again under the same ID.
                Edit(Field<C1FlexGrid>(item, "grdFoodList"), 2, "QuantityConsumed", "80");
                Assert.Equal(new[] { "データを更新しました。" }, Run(() => Click(main, "btnRegister")));
                Assert.Equal(id, item.ItemMenuId);
                Assert.Equal(80.0, Scalar($"SELECT quantityconsumed FROM oneitemmenumaterialmaster WHERE oneitemmenumasterid = {id} AND foodnumber = 'T008-02'"));
                Assert.Equal(150 * 3.5 + 80 * 1.5, Convert.ToDouble(Scalar($"SELECT calorie FROM oneitemmenumaster WHERE oneitemmenumasterid = {id}")), 1);
                Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM oneitemmenumaster WHERE groupcode = 'T008' AND menuname = '008親子丼'"));
            });
        }

        /// <summary>Double-clicks a grid cell and types a value into the editor it opens.</summary>
        static void DoubleClickEdit(C1FlexGrid grid, int row, int col, string text)
        {
            grid.Row = row;
            grid.Col = col;
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
            grid.Editor.Text = text;
            Assert.True(grid.FinishEditing());
        }

        [Fact]
        public void AMealMadeOnTheMainFormIsSavedAndFoundAgain()
        {
            With(main =>
            {
                Click(main, "btnMeal");
                var meal = Field<FoodMenuPlannerMeal>(main, "foodMenuPlannerMeal1");
                Assert.True(meal.Visible);
                Assert.Equal(2, Field<int>(main, "DispType"));
                var foods = Field<C1FlexGrid>(meal, "grdFoodList");
                Edit(Field<C1FlexGrid>(meal, "grdMenuList"), 1, "Name", "008ごはん");
                foods.Row = 2;
                Run(() => Call(main, "foodMenuPlannerMeal1_GridItemMasterClicked"), true, Rice);
                Edit(foods, 2, "QuantityConsumed", "150");
                meal.MenuName = "008朝ごはん";
                Field<ComboBox>(meal, "cboFoodKind").SelectedValue = Kind;

                // 登録 asks whether to save, then reports the update.
                Assert.Equal(new[] { "データを更新しますか？", "データを更新しました。" }, Run(() => Click(main, "btnRegister")));
                int id = Convert.ToInt32(Scalar("SELECT mealmenumasterid FROM onemealmenumaster WHERE groupcode = 'T008' AND menuname = '008朝ごはん'"));
                Assert.Equal(id, meal.MealMenuMasterID);

                Click(main, "btnClear");
                Assert.Equal("", meal.MenuName);
                Run(() => Click(main, "btnSearch"), true, id);
                Assert.Equal("008朝ごはん", meal.MenuName);
                Assert.Equal("T008-01", foods[2, "Number"]);
                Assert.Equal(150.0, Convert.ToDouble(foods[2, "QuantityConsumed"]));
            });
        }

        /// <summary>Hands a control a window message as Mono's X driver does (a mouse message at x, 5 in it).</summary>
        static void Send(Control c, int msg, int wParam, int x = 0) => typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)wParam, (IntPtr)(5 << 16 | x)) });

        [Fact]
        public void TheQuantityEditorOfAMealTakesADoubleClickAnywhereInItAndATypedQuantity()
        {
            With(main =>
            {
                Click(main, "btnMeal");
                var meal = Field<FoodMenuPlannerMeal>(main, "foodMenuPlannerMeal1");
                var foods = Field<C1FlexGrid>(meal, "grdFoodList");
                Edit(Field<C1FlexGrid>(meal, "grdMenuList"), 1, "Name", "008ごはん");
                foods.Row = 2;
                Run(() => Call(main, "foodMenuPlannerMeal1_GridItemMasterClicked"), true, Rice);

                // The food chosen opens its quantity editor holding 0. A double-click at any point of it (button down,
                // up, double-click, up) selects the 0; BackSpace and 150 typed then replace it.
                var box = (TextBox)foods.Editor;
                for (int x = 0; x < box.Width; x++)
                {
                    foreach (int msg in new[] { 0x201, 0x202, 0x203, 0x202 }) Send(box, msg, 1, x);
                    Assert.Equal("0", box.SelectedText);
                }
                foreach (char c in "\b150") Send(box, 0x102, c);
                Assert.True(foods.FinishEditing());
                Assert.Equal(150.0, Convert.ToDouble(foods[2, "QuantityConsumed"]));
            });
        }

        /// <summary>Clicks a grid cell with the mouse (down, click, up), as a user picks a row.</summary>
        static void ClickCell(C1FlexGrid grid, int row, int col)
        {
            var cell = grid.GetCellRect(row, col);
            var mouse = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 3, cell.Y + 3, 0);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { mouse });
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { mouse });
        }

        [Fact]
        public void ADayIsBuiltFromADishAndFoodsInEachMealSavedAndFoundAgain()
        {
            With(main =>
            {
                var item = Dish(main, "008親子丼");
                Run(() => Click(main, "btnRegister"));
                int dish = item.ItemMenuId;

                Click(main, "btnDay");
                var day = Field<FoodMenuPlannerDay>(main, "foodMenuPlannerDay1");
                var menus = Field<C1FlexGrid>(day, "grdMenuList");
                var totals = Field<C1FlexGrid>(day, "grdMealNutrient");
                for (int time = 1; time <= 4; time++)
                {
                    // The meal's blank row, then 検索 → 一品献立: the saved dish (600 kcal) goes into the meal.
                    ClickCell(menus, Enumerable.Range(1, menus.Rows.Count - 1).Last(r => Convert.ToInt32(menus[r, "TimeID"]) == time), 3);
                    Run(() => Click(main, "btnSearch"), f => Field<Button>(f, "btnItemMenu").PerformClick(), true, dish);
                    // The blank row under its foods opens the food search: rice and egg, picked together, join the dish.
                    var foods = day.grdFoodList;
                    int blank = Enumerable.Range(2, foods.Rows.Count - 2).First(r => Convert.ToString(foods[r, "FoodNumber"]) == "" && Convert.ToString(foods[r - 1, "FoodNumber"]) == "T008-02");
                    Run(() => ClickCell(foods, blank, 3), true, Rice, Egg);
                    Edit(foods, blank, "QuantityConsumed", "100");
                    Edit(foods, blank + 1, "QuantityConsumed", "100");
                    // The meal's total follows at once: 600 kcal, 100 g of rice (350) and 100 g of egg (150).
                    Assert.Equal(1100.0, Convert.ToDouble(totals[time, 1]));
                }
                Assert.Equal(4400.0, Convert.ToDouble(totals[5, 1]));
                day.MenuName = "008の一日";
                Field<ComboBox>(day, "cboFoodKind").SelectedValue = Kind;

                Assert.Equal(new[] { "データを更新しました。" }, Run(() => Click(main, "btnRegister")));
                int id = Convert.ToInt32(Scalar("SELECT onedaymenuid FROM onedaymenudata WHERE groupcode = 'T008' AND menuname = '008の一日'"));
                Assert.Equal(id, day.OneDayMenuID);

                Click(main, "btnClear");
                Assert.Equal("", day.MenuName);
                Run(() => Click(main, "btnSearch"), true, id);
                Assert.Equal("008の一日", day.MenuName);
                for (int time = 1; time <= 4; time++)
                {
                    Assert.Equal(new[] { 150.0, 50, 100, 100 }, day.DayMenuDS.Tables[time].Rows.Cast<System.Data.DataRow>()
                        .Where(r => Convert.ToString(r["FoodNumber"]).StartsWith("T008")).Select(r => Convert.ToDouble(r["QuantityConsumed"])));
                }
                Assert.Equal(4400.0, Convert.ToDouble(totals[5, 1]));
                // The dish taken from the register keeps its own two foods.
                Assert.Equal(2L, Scalar($"SELECT COUNT(*) FROM oneitemmenumaterialmaster WHERE oneitemmenumasterid = {dish}"));

                // Changed and registered again, the same day menu is updated.
                ClickCell(menus, 1, 3);
                Edit(day.grdFoodList, 2, "QuantityConsumed", "200");
                Assert.Equal(new[] { "データを更新しました。" }, Run(() => Click(main, "btnRegister")));
                Assert.Equal(id, day.OneDayMenuID);
                Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM onemealmenudata d JOIN oneitemmenudata i ON i.groupcode = d.groupcode AND i.mealmenumasterid = d.mealmenumasterid" +
                    $" JOIN oneitemmenumaterialmaster m ON m.groupcode = d.groupcode AND m.oneitemmenumasterid = i.oneitemmenumasterid WHERE d.groupcode = 'T008' AND d.onedaymenuid = {id} AND m.quantityconsumed = 200"));
            });
        }

        [Fact]
        public void ADayReopenedOrClearedLeavesTheMenuPageAndComesBack()
        {
            With(main =>
            {
                var item = Dish(main, "008親子丼");
                Run(() => Click(main, "btnRegister"));
                Click(main, "btnDay");
                var day = Field<FoodMenuPlannerDay>(main, "foodMenuPlannerDay1");
                ClickCell(Field<C1FlexGrid>(day, "grdMenuList"), 1, 3);
                Run(() => Click(main, "btnSearch"), f => Field<Button>(f, "btnItemMenu").PerformClick(), true, item.ItemMenuId);
                day.MenuName = "008の一日";
                Field<ComboBox>(day, "cboFoodKind").SelectedValue = Kind;
                Run(() => Click(main, "btnRegister"));
                int id = day.OneDayMenuID;
                var tabs = Field<GrapeCity.Win.Containers.GcTabControl>(main, "gctAllrgey");
                Action away = () =>
                {
                    // Leaving 献立作成 puts the day's food list back on its first row.
                    tabs.SelectedTab = tabs.TabPages["tabPMaster"];
                    Application.DoEvents();
                    tabs.SelectedTab = tabs.TabPages["tbpPMenuCreate"];
                    Application.DoEvents();
                    Assert.Null(error);
                };

                Click(main, "btnClear");
                away();
                Run(() => Click(main, "btnSearch"), true, id);
                Assert.Equal("008の一日", day.MenuName);
                away();
            });
        }

        /// <summary>A meal's foods under its dishes, in the table's order ("dish: food food | dish: ..."); a food keyed to another dish than the ★ row above it is marked "!".</summary>
        static string Dishes(System.Data.DataTable table)
        {
            string text = "";
            object key = null;
            foreach (System.Data.DataRow r in table.Rows)
            {
                string number = Convert.ToString(r["FoodNumber"]);
                if (number == "★") { text += (text.Length > 0 ? " | " : "") + r["FoodName"] + ":"; key = r["OneItemMenuMasterID"]; }
                else if (number.Length > 0) text += " " + number + (Equals(r["OneItemMenuMasterID"], key) ? "" : "!");
            }
            return text;
        }

        [Fact]
        public void TwoDishesInOneMealKeepTheirOwnFoodsSavedAndReopened()
        {
            With(main =>
            {
                var item = Dish(main, "008親子丼");
                Run(() => Click(main, "btnRegister"));
                int first = item.ItemMenuId;
                Click(main, "btnClear");
                Field<C1FlexGrid>(item, "grdFoodList").Row = 1;
                item.FoodId = Egg;
                Edit(Field<C1FlexGrid>(item, "grdFoodList"), 1, "QuantityConsumed", "60");
                item.MenuName = "008ゆで卵";
                Field<ComboBox>(item, "cboFoodKind").SelectedValue = Kind;
                Run(() => Click(main, "btnRegister"));
                int second = item.ItemMenuId;

                Click(main, "btnDay");
                var day = Field<FoodMenuPlannerDay>(main, "foodMenuPlannerDay1");
                var menus = Field<C1FlexGrid>(day, "grdMenuList");
                var foods = day.grdFoodList;
                // Both dishes go into breakfast through its blank row and 検索 → 一品献立.
                foreach (int dish in new[] { first, second })
                {
                    ClickCell(menus, Enumerable.Range(1, menus.Rows.Count - 1).Last(r => Convert.ToInt32(menus[r, "TimeID"]) == 1), 3);
                    Run(() => Click(main, "btnSearch"), f => Field<Button>(f, "btnItemMenu").PerformClick(), true, dish);
                }
                // A food picked on the blank row that closes a dish joins that dish.
                foreach (var (name, food) in new[] { ("008親子丼", Egg), ("008ゆで卵", Rice) })
                {
                    int star = Enumerable.Range(1, foods.Rows.Count - 1).First(r => Convert.ToString(foods[r, "FoodNumber"]) == "★" && Convert.ToString(foods[r, "FoodName"]) == name);
                    int blank = Enumerable.Range(star + 1, foods.Rows.Count - star - 1).First(r => Convert.ToString(foods[r, "FoodNumber"]) == "");
                    Run(() => ClickCell(foods, blank, 3), true, food);
                    Edit(foods, blank, "QuantityConsumed", "10");
                }
                const string both = "008親子丼: T008-01 T008-02 T008-02 | 008ゆで卵: T008-02 T008-01";
                Assert.Equal(both, Dishes(day.DayMenuDS.Tables[1]));
                // The ★ rows, and only they, have the dish colour.
                Assert.All(Enumerable.Range(1, foods.Rows.Count - 1), r =>
                    Assert.Equal(Convert.ToString(foods[r, "FoodNumber"]) == "★", foods.Rows[r].Style == foods.Styles["RowStyle"]));

                day.MenuName = "008の一日";
                Field<ComboBox>(day, "cboFoodKind").SelectedValue = Kind;
                Assert.Equal(new[] { "データを更新しました。" }, Run(() => Click(main, "btnRegister")));
                int id = day.OneDayMenuID;
                Click(main, "btnClear");
                Run(() => Click(main, "btnSearch"), true, id);
                Assert.Equal(both, Dishes(day.DayMenuDS.Tables[1]));
            });
        }

        [Fact]
        public void AReopenedDayShowsTheFirstMealsFoodsAndTakesAQuantityTypedIntoThem()
        {
            With(main =>
            {
                var day = Day(main, "008の一日");
                Run(() => Click(main, "btnRegister"));
                int id = day.OneDayMenuID;
                Click(main, "btnClear");
                Run(() => Click(main, "btnSearch"), true, id);

                // Breakfast's dish and its 150 g of rice show at once, and 200 g typed over it is taken.
                var foods = day.grdFoodList;
                Assert.Equal(new[] { "★", "T008-01" }, new[] { 1, 2 }.Select(r => Convert.ToString(foods[r, "FoodNumber"])));
                Edit(foods, 2, "QuantityConsumed", "200");
                Assert.Equal(200.0, Convert.ToDouble(day.DayMenuDS.Tables[1].Rows[1]["QuantityConsumed"]));
                Assert.Equal(700.0, Convert.ToDouble(Field<C1FlexGrid>(day, "grdMealNutrient")[1, 1]));
            });
        }

        /// <summary>A dish of 150 g of rice and 50 g of egg on the main form (not saved).</summary>
        static FoodMenuPlannerItem Dish(NutritionMain main, string name)
        {
            var item = Field<FoodMenuPlannerItem>(main, "foodMenuPlannerItem1");
            var grid = Field<C1FlexGrid>(item, "grdFoodList");
            grid.Row = 1;
            item.FoodId = Rice;
            item.FoodId = Egg;
            Edit(grid, 1, "QuantityConsumed", "150");
            Edit(grid, 2, "QuantityConsumed", "50");
            item.MenuName = name;
            Field<ComboBox>(item, "cboFoodKind").SelectedValue = Kind;
            return item;
        }

        [Fact]
        public void TheStartTakesTheUserItsGroupAndThePurchasedOptionsOnlyFromTheLaunchersArguments()
        {
            TestDb.Execute(Db, "DELETE FROM olcustomerinfo WHERE userid = 'T008USER'; DELETE FROM olgroupmaster WHERE userid = 'T008USER';" +
                "DELETE FROM olorgmaster WHERE groupcode = 'T008G';" +
                "INSERT INTO olcustomerinfo (userid, lastname) VALUES ('T008USER', '試験');" +
                "INSERT INTO olgroupmaster (groupcode, userid, immediateflg, dbset) VALUES ('T008G', 'T008USER', 1, false);" +
                "INSERT INTO olorgmaster (groupcode, orgcode, dbset) VALUES ('T008G', 'T008ORG', false);");
            try
            {
                NMService.isUserId = "0000";
                Program.Start(new string[0]);
                Assert.All(OptionService.blOption, Assert.False);
                Assert.Equal("0000", NMService.isUserId);
                Assert.Equal(Group, NMService.isGroupId);

                // A key whose option part is not valid hands on no options.
                Program.Start(new[] { "T008USER", "", "V90", "", "2", "0" });
                Assert.All(OptionService.blOption, Assert.False);

                // Valid, with 統計集計 (digit 4), 発注 (6), 栄養指導 (7), アレルギー等 (10) and 原価管理 (12) purchased.
                Program.Start(new[] { "T008USER", "1000101100101000", "V90", "", "2", "0" });
                var on = Enumerable.Range(0, OptionService.blOption.Length).Where(i => OptionService.blOption[i]).Select(i => (OptionType)i);
                Assert.Equal(new[] { OptionType.Demo, OptionType.StatisticsTool, OptionType.Order, OptionType.PersonalInfo, OptionType.AllergyOpt, OptionType.Cost }.Cast<int>(), on.Cast<int>());
                Assert.Equal("T008USER", NMService.isUserId);
                Assert.Equal("T008G", NMService.isGroupId);
                Assert.Equal("T008ORG", NMService.OrgCode);
            }
            finally
            {
                NMService.isUserId = "0000";
                NMService.OrgCode = "0000";
            }
        }

        [Fact]
        public void EveryPageOpensAndTheViewButtonsSwitchThePlanners()
        {
            With(main =>
            {
                var tabs = Field<GrapeCity.Win.Containers.GcTabControl>(main, "gctAllrgey");
                NMService.isFoodManagementChanged = true;
                foreach (TabPage page in tabs.TabPages)
                {
                    // The personal page asks for the personal password first: cancelled here, it stays hidden.
                    Run(() => { tabs.SelectedTab = page; Application.DoEvents(); }, false);
                    Assert.Equal(page.Name, Field<string>(main, "strSelectedTabName"));
                    foreach (var inner in page.Controls.OfType<TabControl>())
                        foreach (TabPage sub in inner.TabPages) { inner.SelectedTab = sub; Application.DoEvents(); }
                }
                Assert.False(NMService.isFoodManagementChanged);
                Assert.True(Field<FoodManagement>(main, "foodManagement1").IsLoad);
                Assert.False(Field<Control>(main, "gctPersonalInfo").Visible);

                tabs.SelectedIndex = 0;
                Click(main, "btnDay");
                var pane = Field<IngradientGrids>(main, "ingradientGrids1");
                Assert.True(Field<FoodMenuPlannerDay>(main, "foodMenuPlannerDay1").Visible);
                Assert.False(Field<FoodMenuPlannerItem>(main, "foodMenuPlannerItem1").Visible);
                Assert.Equal(ItemCategory.FOOD_PLANNER_DAY, pane.Category);
                Assert.False(Field<Button>(main, "btnDay").Enabled);
                Assert.True(Field<Button>(main, "btnCopy2").Visible);
                Click(main, "btnItem");
                Assert.True(Field<FoodMenuPlannerItem>(main, "foodMenuPlannerItem1").Visible);
                Assert.Equal(3, Field<int>(main, "DispType"));
                Assert.True(Field<Button>(main, "btnItemSave").Visible);
                Assert.Null(error);
            });
        }

        [Fact]
        public void EveryButtonOfThePagesIsInsideTheWindowAndUncovered()
        {
            With(main =>
            {
                var tabs = Field<TabControl>(main, "gctAllrgey");
                var outOfSight = new List<string>();
                // Each page and inner page (設定's 食品群設定 with its 食品群分類設定 and 食品群目標, 印刷, 調理実施指示's 展開情報,
                // アレルギー's 印刷, 献立展開's 展開設定, 個人管理's 個人記録 with its バランス and レポート, ...) as the user brings it
                // forward; 個人管理 asks for a new personal password first.
                foreach (TabPage page in FindAll<TabPage>(tabs).ToList())
                {
                    Run(() =>
                    {
                        for (Control c = page; c != tabs.Parent; c = c.Parent) if (c is TabPage p) ((TabControl)p.Parent).SelectedTab = p;
                        Application.DoEvents();
                    }, Password, false);
                    foreach (var button in FindAll<Button>(page).Where(b => b.Visible))
                        if (!InSight(main, button)) outOfSight.Add(page.Text.Trim() + ": " + button.Text);
                    // and its tab, which the user clicks to bring it forward, is not under another control
                    var owner = (TabControl)page.Parent;
                    var tab = owner.RectangleToScreen(owner.GetTabRect(owner.TabPages.IndexOf(page)));
                    Control hit = main;
                    for (Control child; (child = hit.GetChildAtPoint(hit.PointToClient(new System.Drawing.Point(tab.X + tab.Width / 2, tab.Y + tab.Height / 2)), GetChildAtPointSkip.Invisible)) != null;) hit = child;
                    if (hit != owner) outOfSight.Add(page.Text.Trim() + ": tab under " + hit.Text);
                }
                Assert.True(outOfSight.Count == 0, string.Join(", ", outOfSight));
            });
        }

        [Fact]
        public void ADishStillServedIsNotDeletedAndAnUnusedOneIs()
        {
            With(main =>
            {
                var item = Dish(main, "008削除");
                Run(() => Click(main, "btnRegister"));
                int id = item.ItemMenuId;
                TestDb.Execute(Db, $"INSERT INTO oneitemmenudata (groupcode, itemmenuid, mealmenumasterid, oneitemmenumasterid, orderno) VALUES ('T008', 900801, 900801, {id}, 1)");
                Assert.Equal(new[] { "献立がほかの場所で使われているため、削除できませんでした。" }, Run(() => Click(main, "btnDelete")));
                Assert.Equal(id, item.ItemMenuId);

                TestDb.Execute(Db, "DELETE FROM oneitemmenudata WHERE groupcode = 'T008'");
                Assert.Equal(new[] { "献立が削除されます。よろしいですか？" }, Run(() => Click(main, "btnDelete"), false));
                Assert.Equal(new[] { "献立が削除されます。よろしいですか？", "データを削除しました。" }, Run(() => Click(main, "btnDelete")));
                Assert.Equal(0L, Scalar($"SELECT COUNT(*) FROM oneitemmenumaster WHERE oneitemmenumasterid = {id} AND displayflag"));
                Assert.Equal(-1, item.ItemMenuId);
            });
        }

        [Fact]
        public void TheEndButtonAsksFirstAndWarnsOfUnsavedEdits()
        {
            With(main =>
            {
                long logged = Convert.ToInt64(Scalar("SELECT COUNT(*) FROM logtbl WHERE kbn = 9 AND message = '栄養マイスター終了'"));
                Assert.Equal(new[] { "終了してもよろしいですか？" }, Run(() => Click(main, "btnEnd"), false));
                Assert.True(main.Visible);

                Dish(main, "008編集中");
                Assert.Equal(new[] { "編集中のデータが保存されていません。終了してもよろしいですか？" }, Run(() => Click(main, "btnEnd")));
                Assert.False(main.Visible);
                Assert.Equal(logged + 1, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM logtbl WHERE kbn = 9 AND message = '栄養マイスター終了'")));
            });
        }

        [Fact]
        public void WithoutTheLaunchersOptionsBackupAndRecoveryStayBlocked()
        {
            With(main =>
            {
                Assert.Equal(new[] { "この機能はご利用いただけません。" }, Run(() => Click(main, "btnBackUp")));
                Assert.Equal(new[] { "この機能はご利用いただけません。" }, Run(() => Click(main, "btnRecovery")));
            });
        }

        [Fact]
        public void ADishIsRegisteredAsAFoodPer100Grams()
        {
            With(main =>
            {
                var item = Dish(main, "008親子煮");
                Run(() => Click(main, "btnRegister"));
                int id = item.ItemMenuId;
                // Reopened from the search, the dish's nutrients are in the pane before any edit.
                Click(main, "btnClear");
                Run(() => Click(main, "btnSearch"), true, id);
                Assert.Equal(600.0, Field<IngradientGrids>(main, "ingradientGrids1").IngredientTomato.Calorie, 1);
                var messages = Run(() => Click(main, "btnItemSave"), f =>
                {
                    Field<TextBox>(f, "txtFoodNumber").Text = "T008-09";
                    Field<ComboBox>(f, "cboFoodGroup").SelectedIndex = 0;
                    // Clicked after this tick, so that the messages it shows are answered by the next ones.
                    f.BeginInvoke((Action)(() => Field<Button>(f, "btnRegist").PerformClick()));
                });
                Assert.Equal(new[] { "データを更新しました。" }, messages);
                // 600 kcal in 200 g of dish: 300 kcal per 100 g.
                Assert.Equal(300.0, Convert.ToDouble(Scalar("SELECT t.calorie FROM foodingredientchart f JOIN foodingredientcharttomato t ON t.foodid = f.foodid WHERE f.foodnumber = 'T008-09'")), 1);
                Assert.Equal("008親子煮", Scalar("SELECT foodname FROM foodingredientchart WHERE foodnumber = 'T008-09'"));
            });
        }

        /// <summary>
        /// Types the password into a password dialog and presses its OK (after this tick: a wrong one shows a message,
        /// and the dialog is then cancelled, so that the test fails instead of waiting).
        /// </summary>
        static void Password(Form f)
        {
            foreach (TextBox box in f.Controls.OfType<TextBox>()) box.Text = "t008pw";
            f.BeginInvoke((Action)(() =>
            {
                Field<Button>(f, "btnOK").PerformClick();
                if (f.DialogResult == DialogResult.None) f.Close();
            }));
        }

        /// <summary>Chooses a folder in the folder dialog and presses its OK.</summary>
        static void ChooseFolder(Form f, string path)
        {
            var dialog = Field<FolderBrowserDialog>(f, "owner");
            dialog.SelectedPath = path;
            Field<Button>(dialog, "okButton").PerformClick();
        }

        /// <summary>A day of 150 g of rice at breakfast on the main form's day view (not saved).</summary>
        static FoodMenuPlannerDay Day(NutritionMain main, string name)
        {
            Click(main, "btnDay");
            var day = Field<FoodMenuPlannerDay>(main, "foodMenuPlannerDay1");
            DoubleClickEdit(Field<C1FlexGrid>(day, "grdMenuList"), 1, 3, "008ごはん");
            day.grdFoodList.Row = 2;
            Run(() => Call(main, "foodMenuPlannerDay1_GridRowClicked", new object[] { false }), true, Rice);
            Edit(day.grdFoodList, 2, "QuantityConsumed", "150");
            day.MenuName = name;
            Field<ComboBox>(day, "cboFoodKind").SelectedValue = Kind;
            return day;
        }

        [Fact]
        public void TheCopyButtonOfTheDayViewCopiesADayMenuToAnotherDate()
        {
            With(main =>
            {
                Day(main, "008コピー元");
                Run(() => Click(main, "btnRegister"));
                int id = Field<FoodMenuPlannerDay>(main, "foodMenuPlannerDay1").OneDayMenuID;
                DateTime to = DateTime.Today.AddDays(3);
                Run(() => Click(main, "btnCopy2"), f =>
                {
                    // The day menus from today on are listed: the one saved is chosen, with the date to copy it to.
                    var grid = Field<C1FlexGrid>(Field<NutritionSearchForm.UserControls.UsSearchMealOnly>(f, "usSearch"), "grdMenu");
                    grid.Row = Enumerable.Range(1, grid.Rows.Count - 1).First(r => Convert.ToString(grid[r, 1]) == id.ToString());
                    Field<GrapeCity.Win.Input.Interop.Date>(f, "dtCopyTo").Value = to;
                    f.BeginInvoke((Action)(() => Field<Button>(Field<Control>(f, "usSearch"), "btnOk").PerformClick()));
                });
                Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM onedaymenudata WHERE groupcode = 'T008' AND menuname = '008コピー元'"));
                int copy = Convert.ToInt32(Scalar($"SELECT onedaymenuid FROM onedaymenudata WHERE groupcode = 'T008' AND menuname = '008コピー元' AND menudate = '{to:yyyy-MM-dd}'"));
                Assert.NotEqual(id, copy);
                // The copy holds the meal with its 150 g of rice.
                Assert.Equal(150.0, Convert.ToDouble(Scalar("SELECT m.quantityconsumed FROM onedaymenudata d JOIN onemealmenudata md ON md.groupcode = d.groupcode AND md.onedaymenuid = d.onedaymenuid" +
                    " JOIN oneitemmenudata i ON i.groupcode = d.groupcode AND i.mealmenumasterid = md.mealmenumasterid JOIN oneitemmenumaterialmaster m ON m.groupcode = d.groupcode AND m.oneitemmenumasterid = i.oneitemmenumasterid" +
                    $" WHERE d.groupcode = 'T008' AND d.onedaymenuid = {copy}")));
            });
        }

        /// <summary>
        /// The person 008花子, a woman born on the given day of the given 労作, with one guidance history of today whose targets are
        /// set as the given mode sets them (1 自動設定 with meal order 1, 2 食事摂取: worked out from her age, sex and 労作).
        /// </summary>
        static PersonalHistoryData History(string born = "1980/5/1", int rousa = 2, int mode = 1)
        {
            var person = PersonalInfoDataManager.Save(Group, new PersonalInfoData { 氏名 = "008花子", ふりがな = "はなこ" });
            return PersonalHistoryDataManager.Save(Group, new PersonalHistoryData
            {
                個人情報データID = person.個人情報データID, 指導日付 = DateTime.Today, 指導回数 = 1, 性別 = 2, 生年月日 = born, 身長 = 160, 体重 = 50, 労作区分 = rousa,
                EN設定区分 = mode
            });
        }

        /// <summary>Opens 個人管理 (with the personal password); returns its 個人記録.</summary>
        static NutritionPersonalInf.UserControls.PersonalRecord OpenRecords(NutritionMain main)
        {
            var tabs = Field<GrapeCity.Win.Containers.GcTabControl>(main, "gctAllrgey");
            Run(() => tabs.SelectedTab = tabs.TabPages["tbpPersonalInf"], Password);
            return Field<NutritionPersonalInf.UserControls.PersonalRecord>(main, "personalRecord1");
        }

        /// <summary>
        /// Opens 個人管理 (with the personal password) and chooses the person, then the history, in 個人記録; returns the
        /// messages the history's choice shows.
        /// </summary>
        static List<string> ChooseHistory(NutritionMain main, PersonalHistoryData history)
        {
            var record = OpenRecords(main);
            Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(record, "cboName").SelectedValue = history.個人情報データID;
            var shown = Run(() => Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(record, "cboHistory").SelectedValue = history.履歴データID);
            Assert.Equal(history.履歴データID, record.int履歴データID);
            return shown;
        }

        [Fact]
        public void AHistoryChosenRightAfterItsPersonIsShownWithoutAskingToDropInput()
        {
            var history = History();
            With(main => Assert.Empty(ChooseHistory(main, history)), OptionType.Privacy);
        }

        /// <summary>Shows a page of 個人管理.</summary>
        static T PersonalPage<T>(NutritionMain main, string page, string control)
        {
            var tabs = Field<GrapeCity.Win.Containers.GcTabControl>(main, "gctPersonalInfo");
            tabs.SelectedTab = tabs.TabPages[page];
            Application.DoEvents();
            return Field<T>(main, control);
        }

        [Fact]
        public void ThePersonalButtonsOpenTheRecordFormsOfTheHistoryChosen()
        {
            var history = History();
            With(main =>
            {
                OpenRecords(main);
                Assert.Equal(new[] { "履歴データを選択してください。" }, Run(() => Click(main, "btnPersonal01")));

                var opened = new List<string>();
                ChooseHistory(main, history);
                // Each button opens its form on the history, with no message.
                foreach (string button in new[] { "btnPersonal01", "btnPersonal02", "btnPersonal03", "btnPersonal04" })
                {
                    opened.AddRange(Run(() => Click(main, button), f =>
                    {
                        opened.Add(f.GetType().Name + " " + f.GetType().GetProperty("int履歴データID").GetValue(f));
                        f.Close();
                    }));
                }
                Assert.Equal(new[] { "IntakeRecord", "EatingHabits", "PersonalInspection", "InspectionTokei" }.Select(n => n + " " + history.履歴データID), opened);
            }, OptionType.Privacy);
        }

        [Fact]
        public void WithPersonalManagementTheStartMenuChoosesTheFirstPageOrEndsTheProgram()
        {
            error = null;
            OptionService.blOption[(int)OptionType.IsSetPersonalManage] = true;
            DBService.GetConnection();
            using (var main = new NutritionMain())
            {
                Assert.Empty(Run(() => main.Show(), f => ((Button)f.Controls["btnMenu2"]).PerformClick()));
                Assert.Equal("tbpPPrint", Field<GrapeCity.Win.Containers.GcTabControl>(main, "gctAllrgey").SelectedTab.Name);
                Assert.True(main.Visible);
            }
            using (var main = new NutritionMain())
            {
                Assert.Equal(new[] { "終了してもよろしいですか？" }, Run(() => main.Show(), f => ((Button)f.Controls["btnEnd"]).PerformClick()));
                Assert.False(main.Visible);
            }
            Assert.Null(error);
        }

        /// <summary>
        /// Runs test on the main form with a history chosen in 個人記録, under the installer's key naming the test's folder,
        /// where the report templates are; the key is removed after.
        /// </summary>
        static void WithPersonalPrints(PersonalHistoryData history, Action<NutritionMain, PersonalHistoryData> test)
        {
            const string Key = @"SOFTWARE\GallaNiaOnlineV90";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Key)) key.SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            try { With(main => { ChooseHistory(main, history); test(main, history); }, OptionType.Privacy); }
            finally { Suite.Tests.TestRegistry.Remove(Key); }
        }

        [Fact]
        public void ThePersonalPrintsAreOfThePersonAndHistoryChosenInTheRecords()
        {
            WithPersonalPrints(History(), (main, history) =>
            {
                var print = PersonalPage<NutritionPersonalInf.UserControls.PersonalPrint>(main, "tbpPersonalPrint", "personalPrint1");
                object name = null;
                Assert.Empty(Run(() => Field<Button>(print, "btnPrintMenu02").PerformClick(), f =>
                {
                    name = Field<FarPoint.Win.Spread.FpSpread>(f, "Spread1").ActiveSheet.Cells[6, 7].Value;   // 患者名 of 個人情報一覧
                    f.Close();
                }));
                Assert.Equal("008花子", name);
                // 個人記録の推移 shows the person's records.
                Assert.Empty(Run(() => Field<Button>(print, "btnPrintMenu06").PerformClick()));
                Assert.Equal(history.個人情報データID, Field<NutritionPersonalInf.UserControls.UsPersonalTransition>(print, "usPersonalTransition1").個人情報ID);
            });
        }

        [Fact]
        public void TheReportIsOfTheHistoryChosenInTheRecords()
        {
            var history = History();
            With(main =>
            {
                ChooseHistory(main, history);
                var report = PersonalPage<NutritionPersonalInf.UserControls.PersonalReport>(main, "tbpPersonalReport", "personalReport1");
                Field<ComboBox[]>(report, "cboGroup")[0].Text = "008食事";
                Field<ComboBox[]>(report, "cboComment")[0].Text = "008塩分を控えましょう";
                Assert.Contains("データを更新しました。", Run(() => Call(report, "btnRegistration_Click", null, EventArgs.Empty)));
                Assert.Equal("008塩分を控えましょう", Scalar($"SELECT comment FROM prguidancecommentselectdata WHERE groupcode = 'T008' AND historyid = {history.履歴データID}"));
            }, OptionType.Privacy);
        }

        /// <summary>The balance grid of a page's infoBalance1 (row 1 energy, column 5 the target).</summary>
        static C1FlexGrid BalanceGrid(Control page) => Field<C1FlexGrid>(Field<NutritionControlsBalance.UserControls.cboBalanseSet>(
            Field<NutritionPersonalInf.UserControls.InfoBalance>(page, "infoBalance1"), "nutritionControlBalance1"), "c1FlexGrid1");

        [Fact]
        public void ATargetRegisteredOnTheReportIsShownWhenTheReportIsOpenedAgain()
        {
            var history = History();
            // The balance grid of レポート, shown for the history chosen in 個人記録.
            C1FlexGrid Grid(NutritionMain main, out NutritionPersonalInf.UserControls.InfoBalance info)
            {
                ChooseHistory(main, history);
                var report = PersonalPage<NutritionPersonalInf.UserControls.PersonalReport>(main, "tbpPersonalReport", "personalReport1");
                info = Field<NutritionPersonalInf.UserControls.InfoBalance>(report, "infoBalance1");
                return BalanceGrid(report);
            }
            With(main =>
            {
                Grid(main, out var info)[36, 5] = "2800";   // カリウム
                Run(() => Call(Field<NutritionPersonalInf.UserControls.PersonalReport>(main, "personalReport1"), "btnRegistration_Click", null, EventArgs.Empty));
                // Started again, the history chosen, レポート and its すべて: the target registered, not the one worked out.
                With(again =>
                {
                    var grid = Grid(again, out info);
                    Assert.Equal("2800", grid[36, 5].ToString());
                    Call(info, "btnDate0_Click", null, EventArgs.Empty);
                    Assert.Equal("2800", grid[36, 5].ToString());
                }, OptionType.Privacy);
            }, OptionType.Privacy);
        }

        [Fact]
        public void AHistoryChosenInTheRecordsShowsItsPersonsTargetsBesideTheRecordAndOnTheReport()
        {
            var history = History("1950/5/1", 1, 2);
            With(main =>
            {
                ChooseHistory(main, history);
                // The バランス beside the record, then レポート: a woman over 70 of 労作 I; not 0, the default man of 30's 2650, nor 1750 (労作 II, or a woman of 30).
                var info = Field<NutritionPersonalInf.UserControls.PersonalInfo>(main, "personalInfo1");
                var tabs = Field<GrapeCity.Win.Containers.GcTabControl>(info, "gcTabControl1");
                tabs.SelectedTab = tabs.TabPages["gcTabPage4"];
                Application.DoEvents();
                Assert.Equal("1500", Convert.ToString(BalanceGrid(info)[1, 5]));
                Assert.Equal("1500", Convert.ToString(BalanceGrid(PersonalPage<NutritionPersonalInf.UserControls.PersonalReport>(main, "tbpPersonalReport", "personalReport1"))[1, 5]));
            }, OptionType.Privacy);
        }

        [Fact]
        public void AHistoryRegisteredInAutoSettingTakesTheNearestShippedMealOrderAndTheReportShowsTheOneChosen()
        {
            var person = PersonalInfoDataManager.Save(Group, new PersonalInfoData { 氏名 = "008花子", ふりがな = "はなこ" });
            TestDb.Execute(Db, "INSERT INTO prdiseasemaster (groupcode, diseaseid, diseasename, deleteflg, nyukaflg) VALUES ('T008', 900801, '008糖尿病', false, false)");
            With(main =>
            {
                var record = OpenRecords(main);
                GrapeCity.Win.Input.Interop.ClassicComboBox Combo(string name) => Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(record, name);
                // A new record in 自動設定: a woman of 158 cm, 労作 II, 54.9 kg × 30 = 1647 kcal; the nearest shipped meal order is 1600.
                Combo("cboName").SelectedValue = person.個人情報データID;
                Field<RadioButton>(record, "rdbWoman").Checked = true;
                Combo("cboBYear").SelectedValue = "1980";
                Combo("cboBMonth").SelectedValue = "5";
                Combo("cboBDay").SelectedValue = "1";
                Combo("cboMainDisease").SelectedValue = 900801;
                Field<TextBox>(record, "txtIptPersonalHeight").Text = "158";
                Field<TextBox>(record, "txtIptPersonalWeight").Text = "52";
                Call(record, "txtIptPersonalHeight_Validating", null, new System.ComponentModel.CancelEventArgs());
                Combo("cboRousaku").SelectedValue = 2;
                Assert.Contains("データを更新しました。", Run(() => Call(record, "btnRegistration_Click", null, EventArgs.Empty)));
                Assert.Equal(1600, Convert.ToInt32(Scalar("SELECT enmount FROM prhistorydata WHERE groupcode = 'T008'")));
                int history = Convert.ToInt32(Scalar("SELECT historyid FROM prhistorydata WHERE groupcode = 'T008'"));
                Assert.Equal("1600", Convert.ToString(BalanceGrid(PersonalPage<NutritionPersonalInf.UserControls.PersonalReport>(main, "tbpPersonalReport", "personalReport1"))[1, 5]));

                // 1400 picked in 自動設定's dialog and registered, the history chosen again: レポート shows it, not the one of its last visit.
                PersonalPage<Control>(main, "tbpPersonalRecord", "personalRecord1");
                Run(() => Call(record, "btnConfirmation_Click", null, EventArgs.Empty), f =>
                {
                    Field<ListView>(f, "lvwYakusoku").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "1400").Selected = true;
                    Field<Button>(f, "btnOK").PerformClick();
                });
                Assert.Contains("データを更新しました。", Run(() => Call(record, "btnRegistration_Click", null, EventArgs.Empty)));
                Run(() => Combo("cboHistory").SelectedValue = history);
                Assert.Equal("1400", Convert.ToString(BalanceGrid(PersonalPage<NutritionPersonalInf.UserControls.PersonalReport>(main, "tbpPersonalReport", "personalReport1"))[1, 5]));
            }, OptionType.Privacy);
        }

        [Fact]
        public void LabValuesChosenOnTheStatisticsAreKeptWhenReopenedAndPrinted()
        {
            WithPersonalPrints(History(), (main, history) =>
            {
                // 検査値入力: HbA1c 6.2 yesterday, 6.8 today.
                foreach (var value in new[] { "6.2", "6.8" })
                    Run(() => Click(main, "btnPersonal03"), f =>
                    {
                        Field<DateTimePicker>(f, "dtInspectionDate").Value = DateTime.Today.AddDays(value == "6.2" ? -1 : 0);
                        var items = (System.Data.DataTable)Field<DataGridView>(f, "grdInspection").DataSource;
                        items.Rows[0]["項目名"] = "HbA1c";
                        items.Rows[0]["検査値"] = value;
                        f.BeginInvoke((Action)(() => Field<Button>(f, "btnRegistration").PerformClick()));
                    });
                // 検査値統計: the chart's range is both dates and is registered; reopened, it shows the range and is registered again.
                var range = new List<int>();
                foreach (bool reopened in new[] { false, true })
                    Run(() => Click(main, "btnPersonal04"), f =>
                    {
                        var from = Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(f, "cboChartFrom");
                        var to = Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(f, "cboChartTo");
                        if (reopened) range.AddRange(new[] { from.SelectedIndex, to.SelectedIndex });
                        else { from.SelectedIndex = 1; to.SelectedIndex = 2; }
                        f.BeginInvoke((Action)(() => { Field<Button>(f, "btnRegistration").PerformClick(); f.Close(); }));
                    });
                Assert.Equal(new[] { 1, 2 }, range);
                var print = PersonalPage<NutritionPersonalInf.UserControls.PersonalPrint>(main, "tbpPersonalPrint", "personalPrint1");
                var values = new List<object>();
                Assert.Empty(Run(() => Field<Button>(print, "btnPrintMenu04").PerformClick(), f =>
                {
                    var cells = Field<FarPoint.Win.Spread.FpSpread>(f, "Spread1").ActiveSheet.Cells;
                    values.AddRange(new[] { cells[6, 7].Value, cells[7, 7].Value });   // 検査値 of the chart's items
                    f.Close();
                }));
                Assert.Equal(new object[] { 6.2, 6.8 }, values);
            });
        }

        /// <summary>Shows a page of 発注.</summary>
        static T OrderPage<T>(NutritionMain main, string page, string control)
        {
            var tabs = Field<GrapeCity.Win.Containers.GcTabControl>(main, "gctAllrgey");
            tabs.SelectedTab = tabs.TabPages["tbpPOrder"];
            var order = Field<GrapeCity.Win.Containers.GcTabControl>(main, "gctOrder");
            order.SelectedTab = order.TabPages[page];
            Application.DoEvents();
            return Field<T>(main, control);
        }

        [Fact]
        public void ThePastDayMenuCostsAreTotalledOverThePeriodOfTheMenus()
        {
            // Two day menus, on 2030-05-01 and 2030-05-02, of 80 g of rice at lunch; rice costs 500 yen a 1000 g bag.
            TestDb.Execute(Db, "INSERT INTO oneitemmenumaster (groupcode, oneitemmenumasterid, menuname, foodkind, displayflag) VALUES ('T008', 900801, '008ごはん', 9008, false);" +
                "INSERT INTO oneitemmenumaterialmaster (groupcode, oneitemmenumaterialmasterid, oneitemmenumasterid, orderno, foodnumber, ingredientname, quantityconsumed) VALUES ('T008', 900801, 900801, 1, 'T008-01', '008精白米', 80);" +
                "INSERT INTO onemealmenumaster (groupcode, mealmenumasterid, menudate, foodkindcode, menuname, displayflag) VALUES ('T008', 900801, '2030-05-01', 9008, '008昼', false);" +
                "INSERT INTO oneitemmenudata (groupcode, itemmenuid, mealmenumasterid, oneitemmenumasterid, orderno) VALUES ('T008', 900801, 900801, 900801, 1);" +
                "INSERT INTO onedaymenudata (groupcode, onedaymenuid, menudate, foodkindcode, menuname, noofpersons) VALUES ('T008', 900801, '2030-05-01', 9008, '008一日目', 1), ('T008', 900802, '2030-05-02', 9008, '008二日目', 1);" +
                "INSERT INTO onemealmenudata (groupcode, mealmenudataid, onedaymenuid, timezoneid, mealmenumasterid) VALUES ('T008', 900801, 900801, 2, 900801), ('T008', 900802, 900802, 2, 900801);" +
                "INSERT INTO OrFoodShireInfo (groupcode, shireinfoid, foodid, shireid, shirefoodname, shiretani, kikaku, tanka, hatutaisyoukbn, shirekbn, zaikokbn, deletekbn) VALUES" +
                " ('T008', 1, 'T008-01', 1, '008米', '袋', 1000, 500, true, 1, false, false)");
            const string Key = @"SOFTWARE\GallaNiaOnlineV90";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Key)) key.SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            try
            {
                With(main =>
                {
                    var print = OrderPage<NutritionOrder.UserControls.OrderPrint>(main, "tbpOrderPrint", "orderPrint1");
                    Assert.Empty(Run(() => Field<Button>(print, "btnPrintKind12").PerformClick()));
                    // The period offered runs from the first menu's day to the last one's.
                    var period = Field<NutritionSearchForm.UserControls.UsOrderDatePeriodInput>(print, "usOrderDatePeriodInput1");
                    var days = new List<string>();
                    Assert.Empty(Run(() => Field<Button>(period, "btnOk").PerformClick(), f =>
                    {
                        var sheet = Field<FarPoint.Win.Spread.FpSpread>(f, "Spread1").ActiveSheet;
                        days.AddRange(new[] { 3, 4 }.Select(r => sheet.Cells[r, 1].Value + " " + sheet.Cells[r, 3].Value + " " + sheet.Cells[r, 5].Value));
                        f.Close();
                    }));
                    Assert.Equal(new[] { "2030年5月1日 008一日目 40", "2030年5月2日 008二日目 40" }, days);
                    // The report's wait message has left the main form usable.
                    Assert.True(main.Enabled);
                }, OptionType.Order);
            }
            finally { Suite.Tests.TestRegistry.Remove(Key); }
        }

        [Fact]
        public void ADivisionTypedIntoTheFirstRowOfAnEmptyListIsSaved()
        {
            With(main =>
            {
                var master = OrderPage<NutritionOrder.UserControls.OrderSettingMaster>(main, "tbpOrderInfo3", "orderSettingMaster1");
                var grid = Field<C1FlexGrid>(master, "grdFoodKindDev");
                grid.Row = 1;
                Edit(grid, 1, "食種区分名", "008一般食");
                Assert.Equal(new[] { "登録してもよろしいですか？", "データを更新しました。" }, Run(() => Field<Button>(master, "btnFKDevRegister").PerformClick()));
                Assert.Equal("1 008一般食", Scalar("SELECT kindkbnid || ' ' || kindkbnname FROM orkindkbninfo WHERE groupcode = 'T008'"));
            }, OptionType.Order);
        }

        [Fact]
        public void BackupAndRecoveryWithThePasswordWorkOnTheDataFolderAsTheBuildLeavesIt()
        {
            string target = Path.Combine(Path.GetTempPath(), "t008fresh"), mdb = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeisterV90.mdb");
            if (Directory.Exists(target)) Directory.Delete(target, true);
            Directory.CreateDirectory(target);
            const string Key = @"SOFTWARE\GallaNiaOnlineV90";
            // The install step: the data folder is the program's folder.
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Key)) key.SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            using (var manager = new PasswdManager()) manager.Save(new PasswdData { Passwd = "t008pw" });
            try
            {
                With(main =>
                {
                    OptionService.blOption[(int)OptionType.BackupRecovery] = true;
                    Assert.Equal(new[] { "バックアップが完了しました。" }, Run(() => Click(main, "btnBackUp"), f => ChooseFolder(f, target)));
                    string saved = Path.Combine(target, "MeisterBackup_" + DateTime.Today.ToString("yyyyMMdd"));
                    Assert.True(File.Exists(Path.Combine(saved, "MeisterV90.mdb")));
                    Assert.True(Directory.Exists(Path.Combine(saved, "Pictures", "USER")));
                    Assert.True(File.Exists(Path.Combine(saved, "template90", "template_個人情報一覧.xlsx")));

                    File.WriteAllText(mdb, "changed");
                    Assert.Equal(new[] { "復旧が完了しました。" }, Run(() => Click(main, "btnRecovery"), f =>
                    {
                        if (f is frmFileBackupPassword) Password(f);
                        else ChooseFolder(f, saved);
                    }));
                    Assert.Equal(File.ReadAllText(Path.Combine(saved, "MeisterV90.mdb")), File.ReadAllText(mdb));
                });
            }
            finally
            {
                Suite.Tests.TestRegistry.Remove(Key);
                Directory.Delete(target, true);
            }
        }

        [Fact]
        public void ABackupWhileATemplateIsLockedFailsInsteadOfReportingItComplete()
        {
            string target = Path.Combine(Path.GetTempPath(), "t008locked"), data = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            if (Directory.Exists(target)) Directory.Delete(target, true);
            Directory.CreateDirectory(target);
            const string Key = @"SOFTWARE\GallaNiaOnlineV90";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Key)) key.SetValue("DB", data);
            try
            {
                With(main =>
                {
                    OptionService.blOption[(int)OptionType.BackupRecovery] = true;
                    using (new FileStream(data + "template90/template_個人情報一覧.xlsx", FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        // The failed copy comes out of the button; the completion message is not shown.
                        Assert.Throws<IOException>(() => Run(() => Click(main, "btnBackUp"), f => ChooseFolder(f, target)));
                });
            }
            finally
            {
                Suite.Tests.TestRegistry.Remove(Key);
                Directory.Delete(target, true);
            }
        }
    }
}
