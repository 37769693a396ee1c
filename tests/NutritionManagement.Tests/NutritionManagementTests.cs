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
                "prpasswdtable", "prpersonalinfodata", "prinfonameconvet", "prhistorydata", "prhistrynameconvet" };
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

        [Fact]
        public void ADayMadeOnTheMainFormIsSavedAndFoundAgain()
        {
            With(main =>
            {
                Click(main, "btnDay");
                var day = Field<FoodMenuPlannerDay>(main, "foodMenuPlannerDay1");
                Assert.True(day.Visible);
                Assert.Equal(1, Field<int>(main, "DispType"));
                DoubleClickEdit(Field<C1FlexGrid>(day, "grdMenuList"), 1, 3, "008ごはん");
                day.grdFoodList.Row = 2;
                object[] calc = { false };
                Run(() => Call(main, "foodMenuPlannerDay1_GridRowClicked", calc), true, Rice);
                Assert.True((bool)calc[0]);
                Edit(day.grdFoodList, 2, "QuantityConsumed", "150");
                day.MenuName = "008の一日";
                Field<ComboBox>(day, "cboFoodKind").SelectedValue = Kind;

                Assert.Equal(new[] { "データを更新しました。" }, Run(() => Click(main, "btnRegister")));
                int id = Convert.ToInt32(Scalar("SELECT onedaymenuid FROM onedaymenudata WHERE groupcode = 'T008' AND menuname = '008の一日'"));
                Assert.Equal(id, day.OneDayMenuID);
                Assert.False(Field<bool>(main, "DayEditFlg"));

                Click(main, "btnClear");
                Assert.Equal("", day.MenuName);
                Run(() => Click(main, "btnSearch"), true, id);
                Assert.Equal("008の一日", day.MenuName);
                Assert.Equal("T008-01", day.DayMenuDS.Tables[1].Rows[1]["FoodNumber"]);
                Assert.Equal("150", day.DayMenuDS.Tables[1].Rows[1]["QuantityConsumed"]);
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
        public void EveryButtonOfTheSettingsPagesIsInsideTheWindowAndUncovered()
        {
            With(main =>
            {
                Field<TabControl>(main, "gctAllrgey").SelectedTab = Field<TabPage>(main, "tabPMaster");
                var settings = Field<TabControl>(main, "gctMaster");
                // Each page and inner page (食品群設定 with its 食品群分類設定 and 食品群目標) as the user brings it forward.
                foreach (TabPage page in FindAll<TabPage>(settings).ToList())
                {
                    Run(() =>
                    {
                        for (Control c = page; c != settings.Parent; c = c.Parent) if (c is TabPage p) ((TabControl)p.Parent).SelectedTab = p;
                        Application.DoEvents();
                    });
                    foreach (var button in FindAll<Button>(page).Where(b => b.Visible))
                        Assert.True(InSight(main, button), page.Text + ": " + button.Name);
                }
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
        public void WithoutTheLaunchersOptionsBackupRecoveryAndTheExtraFunctionsStayBlocked()
        {
            With(main =>
            {
                Assert.Equal(new[] { "この機能はご利用いただけません。" }, Run(() => Click(main, "btnBackUp")));
                Assert.Equal(new[] { "この機能はご利用いただけません。" }, Run(() => Click(main, "btnRecovery")));
                Click(main, "btnFunction");
                Assert.Null(Field<Button>(main, "btnFunction").ContextMenu);
            });
        }

        [Fact]
        public void ADishIsRegisteredAsAFoodPer100Grams()
        {
            With(main =>
            {
                Dish(main, "008親子煮");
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

        [Fact]
        public void BackupCopiesTheDataFolderAndRecoveryWithThePasswordCopiesItBack()
        {
            string root = Path.Combine(Path.GetTempPath(), "t008backup"), data = Path.Combine(root, "data"), target = Path.Combine(root, "backup");
            if (Directory.Exists(root)) Directory.Delete(root, true);
            Directory.CreateDirectory(Path.Combine(data, "template90"));
            Directory.CreateDirectory(Path.Combine(data, "Pictures", "USER"));
            Directory.CreateDirectory(target);
            File.WriteAllText(Path.Combine(data, "template90", "report.xlsx"), "template");
            File.WriteAllText(Path.Combine(data, "Pictures", "USER", "dish.jpg"), "picture");
            File.WriteAllText(Path.Combine(data, "MeisterV90.mdb"), "main");
            const string Key = @"SOFTWARE\GallaNiaOnlineV90";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Key)) key.SetValue("DB", data + "/");
            using (var manager = new PasswdManager()) manager.Save(new PasswdData { Passwd = "t008pw" });
            try
            {
                With(main =>
                {
                    OptionService.blOption[(int)OptionType.BackupRecovery] = true;
                    Assert.Equal(new[] { "バックアップが完了しました。" }, Run(() => Click(main, "btnBackUp"), f => ChooseFolder(f, target)));
                    string saved = Path.Combine(target, "MeisterBackup_" + DateTime.Today.ToString("yyyyMMdd"));
                    Assert.Equal("template", File.ReadAllText(Path.Combine(saved, "template90", "report.xlsx")));
                    Assert.Equal("picture", File.ReadAllText(Path.Combine(saved, "Pictures", "USER", "dish.jpg")));
                    Assert.Equal("main", File.ReadAllText(Path.Combine(saved, "MeisterV90.mdb")));

                    File.WriteAllText(Path.Combine(data, "MeisterV90.mdb"), "changed");
                    File.Delete(Path.Combine(data, "Pictures", "USER", "dish.jpg"));
                    Assert.Equal(new[] { "復旧が完了しました。" }, Run(() => Click(main, "btnRecovery"), f =>
                    {
                        if (f is frmFileBackupPassword) Password(f);
                        else ChooseFolder(f, saved);
                    }));
                    Assert.Equal("main", File.ReadAllText(Path.Combine(data, "MeisterV90.mdb")));
                    Assert.Equal("picture", File.ReadAllText(Path.Combine(data, "Pictures", "USER", "dish.jpg")));
                });
            }
            finally
            {
                Suite.Tests.TestRegistry.Remove(Key);
                Directory.Delete(root, true);
            }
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

        /// <summary>
        /// Clicks a button that pops up a menu, and chooses the item (closing the menu, then the item's click, as the
        /// mouse does); dialogs go to <paramref name="dialog"/>. Returns the menu's items.
        /// </summary>
        static string[] ClickMenu(NutritionMain main, string button, string item, Action<Form> dialog)
        {
            var b = Field<Button>(main, button);
            string[] items = null;
            b.BeginInvoke((Action)(() =>
            {
                Menu menu = b.ContextMenu;
                items = menu.MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray();
                object tracker = typeof(Menu).GetProperty("Tracker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);
                tracker.GetType().GetMethod("Deactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tracker, null);
                menu.MenuItems.Cast<MenuItem>().FirstOrDefault(m => m.Text == item)?.PerformClick();
            }));
            Run(() => Click(main, button), dialog);
            return items;
        }

        [Fact]
        public void TheFunctionMenuChecksADishForAllergiesAndHandsADayToThePersonalRecords()
        {
            With(main =>
            {
                Dish(main, "008親子丼");
                MenuAllergy allergy = null;
                // The personal password is set first, then the allergy check opens on the dish's foods.
                Assert.Equal(new[] { "アレルギー確認" }, ClickMenu(main, "btnFunction", "アレルギー確認", f =>
                {
                    if (f is MenuAllergy) { allergy = (MenuAllergy)f; f.Close(); }
                    else Password(f);
                }));
                Assert.NotNull(allergy);
                Assert.Equal("008親子丼", allergy.MenuName);
                Assert.Equal(new[] { "T008-01", "T008-02" }, allergy.MeterialMasterList.Select(m => m.FoodNumber));

                Day(main, "008の一日");
                PersonalSearch search = null;
                Assert.Equal(new[] { "アレルギー確認", "個人記録へ登録" }, ClickMenu(main, "btnFunction", "個人記録へ登録", f => { search = (PersonalSearch)f; f.Close(); }));
                Assert.NotNull(search);
            }, OptionType.Privacy);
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

        [Fact]
        public void ThePersonalButtonsOpenTheRecordFormsOfTheHistoryChosen()
        {
            var person = PersonalInfoDataManager.Save(Group, new PersonalInfoData { 氏名 = "008花子", ふりがな = "はなこ" });
            var history = PersonalHistoryDataManager.Save(Group, new PersonalHistoryData
            {
                個人情報データID = person.個人情報データID, 指導日付 = DateTime.Today, 指導回数 = 1, 性別 = 2, 生年月日 = "1980/5/1", 身長 = 160, 体重 = 50, 労作区分 = 2
            });
            With(main =>
            {
                var tabs = Field<GrapeCity.Win.Containers.GcTabControl>(main, "gctAllrgey");
                Run(() => tabs.SelectedTab = tabs.TabPages["tbpPersonalInf"], Password);
                var record = Field<NutritionPersonalInf.UserControls.PersonalRecord>(main, "personalRecord1");
                Assert.Equal(new[] { "履歴データを選択してください。" }, Run(() => Click(main, "btnPersonal01")));

                var opened = new List<string>();
                // The person, then the history (the new guidance the person's choice starts is dropped).
                Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(record, "cboName").SelectedValue = person.個人情報データID;
                Run(() => Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(record, "cboHistory").SelectedValue = history.履歴データID);
                Assert.Equal(history.履歴データID, record.int履歴データID);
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
    }
}
