using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using FarPoint.Win.Spread;
using GrapeCity.Win.Input.Interop;
using Microsoft.Win32;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NutritionAllergyInf.Forms;
using NutritionPrint.Forms;
using NutritionSearchForm;
using NutritionSearchForm.UserControls;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;
using static Suite.Tests.TestForms;

namespace NutritionPrint.Tests
{
    /// <summary>
    /// The report tab on screen under Xvfb (group T009), over the day menu 試験の一日 three days ahead: breakfast
    /// 試験の朝 (試験のごはん: 150 g 試験の精白米 at 342 kcal/100 g; 試験の卵焼き: 50 g 試験の鶏卵 at 142 kcal, 15 % waste;
    /// a photo) and lunch 試験の昼 (試験の炒め物: 80 g 試験のキャベツ at 21 kcal, 15 % waste). The reports chosen
    /// for printing (EiyouChange) are エネルギー and たんぱく質, not 脂質.
    /// </summary>
    [Collection("registry")]
    public class NutritionPrintTests
    {
        const string Db = "eiyoudb";
        const int DayMenu = 900901, Breakfast = 900901, Omelette = 900902;
        static readonly string Pictures = Path.Combine(Path.GetTempPath(), "t009-pictures") + "/";

        static NutritionPrintTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            // The program's start opens the connection and keeps it open (the shopping list reads through it).
            DBService.GetConnection();
            NMService.isGroupId = "T009";
            TimeZoneManager.GetList();
            Directory.CreateDirectory(Pictures);
            using (var photo = new Bitmap(40, 30)) photo.Save(Pictures + "t009.png", System.Drawing.Imaging.ImageFormat.Png);
            string[] tables = { "onedaymenudata", "onemealmenudata", "onemealmenumaster", "oneitemmenudata", "oneitemmenumaster", "oneitemmenumaterialmaster", "eiyouchange" };
            string[] foods = { "foodingredientchart", "foodingredientcharttomato", "foodingredientchartcar", "foodguidedata", "foodunitdata" };
            TestDb.Execute(Db, string.Concat(tables.Select(t => $"DELETE FROM {t} WHERE groupcode = 'T009';")) +
                string.Concat(foods.Select(t => $"DELETE FROM {t} WHERE foodid BETWEEN 900901 AND 900903;")) + "DELETE FROM foodkindmaster WHERE foodkindid = 9009;" +
                "INSERT INTO foodkindmaster (foodkindid, foodkindcode, foodkindname, sortid) VALUES (9009, 9009, '009食', 1);" +
                "INSERT INTO foodingredientchart (foodid, foodnumber, foodname, allergy, foodgroupid, scrappagerate) VALUES" +
                " (900901, 'T009-01', '試験の精白米', 0, 1, 0), (900902, 'T009-02', '試験の鶏卵', 0, 12, 15), (900903, 'T009-03', '試験のキャベツ', 0, 6, 15);" +
                "INSERT INTO foodingredientcharttomato (foodid, calorie, protein) VALUES (900901, 342, 6.1), (900902, 142, 12.2), (900903, 21, 1.3);" +
                "INSERT INTO foodingredientchartcar (foodid, dietaryfibergross) VALUES (900901, 0.5), (900902, 0), (900903, 1.8);" +
                "INSERT INTO foodguidedata (foodid, sv1, sv2, sv3, sv4, sv5, sv6) VALUES (900901, 1, 0, 0, 0, 0, 0), (900902, 0, 0, 2, 0, 0, 0), (900903, 0, 1, 0, 0, 0, 0);" +
                "INSERT INTO onedaymenudata (groupcode, onedaymenuid, menudate, foodkindcode, menuname, noofpersons, scrappageflag, weightchangeflag)" +
                " VALUES ('T009', 900901, CURRENT_DATE + 3, 9009, '試験の一日', 1, 2, 2);" +
                "INSERT INTO onemealmenumaster (groupcode, mealmenumasterid, menudate, foodkindcode, menuname, displayflag, noofpersons, imagefilename) VALUES" +
                " ('T009', 900901, CURRENT_DATE + 3, 9009, '試験の朝', true, 1, 't009.png'), ('T009', 900902, CURRENT_DATE + 3, 9009, '試験の昼', true, 1, '');" +
                "INSERT INTO onemealmenudata (groupcode, mealmenudataid, onedaymenuid, timezoneid, mealmenumasterid) VALUES ('T009', 900901, 900901, 1, 900901), ('T009', 900902, 900901, 2, 900902);" +
                "INSERT INTO oneitemmenumaster (groupcode, oneitemmenumasterid, menuname, displayflag, noofpersons, itemcreationdate, recipe, foodkindcode) VALUES" +
                " ('T009', 900901, '試験のごはん', true, 1, CURRENT_DATE, '炊く', 9009), ('T009', 900902, '試験の卵焼き', true, 1, CURRENT_DATE, '焼く', 9009), ('T009', 900903, '試験の炒め物', true, 1, CURRENT_DATE, '炒める', 9009);" +
                "INSERT INTO oneitemmenudata (groupcode, itemmenuid, mealmenumasterid, orderno, oneitemmenumasterid)" +
                " VALUES ('T009', 900901, 900901, 1, 900901), ('T009', 900902, 900901, 2, 900902), ('T009', 900903, 900902, 1, 900903);" +
                "INSERT INTO oneitemmenumaterialmaster (groupcode, oneitemmenumaterialmasterid, oneitemmenumasterid, orderno, foodnumber, ingredientname, quantityconsumed) VALUES" +
                " ('T009', 900901, 900901, 1, 'T009-01', '試験の精白米', 150), ('T009', 900902, 900902, 1, 'T009-02', '試験の鶏卵', 50), ('T009', 900903, 900903, 1, 'T009-03', '試験のキャベツ', 80);" +
                "INSERT INTO eiyouchange (groupcode, prno, prkbn, ename, unitname) VALUES ('T009', 1, true, 'エネルギー', 'kcal'), ('T009', 5, true, 'たんぱく質', 'g'), ('T009', 8, false, '脂質', 'g');");
        }

        /// <summary>What a run of a job showed: the message texts and the reports.</summary>
        class Shown
        {
            public List<string> Messages = new List<string>();
            public List<FrmSpPrint> Reports = new List<FrmSpPrint>();
            public List<Form> Dialogs = new List<Form>();
        }

        /// <summary>
        /// Runs the click, answering each dialog it opens from that dialog's own loop: messages with OK, and
        /// any other dialog with answer (a report is then closed).
        /// </summary>
        static Shown Run(Action click, Action<Form> answer = null)
        {
            var shown = new Shown();
            WhileModal(click, top => top.BeginInvoke((Action)(() =>
                {
                    shown.Dialogs.Add(top);
                    if (top is DisplayMessage)
                    {
                        shown.Messages.Add(Field<Label>(top, "lblMessage").Text);
                        Field<Button>(top, "btnOk").PerformClick();
                        return;
                    }
                    if (top is FrmSpPrint report) shown.Reports.Add(report);
                    answer?.Invoke(top);
                    if (top is FrmSpPrint) Field<Button>(top, "button1").PerformClick();
                })));
            return shown;
        }

        /// <summary>The report tab in a window, with the template and picture folders in the installer's key.</summary>
        static NutritionPrint OpenTab()
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GallaNiaOnlineV90\");
            key.SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            key.SetValue("Pictures", Pictures);
            var form = new Form { Width = 1300, Height = 800 };
            var tab = new NutritionPrint();
            form.Controls.Add(tab);
            form.Show();
            Application.DoEvents();
            return tab;
        }

        static void Search(UsSearchMealOnly panel) =>
            typeof(UsSearchMealOnly).GetMethod("Search", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, null);

        /// <summary>Presses the report button, picks the menu (of the kind, when given) in the search panel and presses OK.</summary>
        static Shown Print(string button, string kind, int id, Action<Form> answer = null, NutritionPrint tab = null)
        {
            bool own = tab == null;
            tab = tab ?? OpenTab();
            Field<Button>(tab, button).PerformClick();
            var panel = Field<UsSearchMealOnly>(tab, "usSearchMealOnly1");
            if (kind != null) Field<Button>(panel, kind).PerformClick();
            var grid = Field<C1FlexGrid>(panel, "grdMenu");
            for (int r = 1; r < grid.Rows.Count; r++) if (Equals(grid[r, 1], id)) grid.Row = r;
            Shown shown = Run(() => Field<Button>(panel, "btnOk").PerformClick(), answer);
            if (own) tab.FindForm().Close();
            return shown;
        }

        /// <summary>The statistics panel's OK with the day menu marked (the search open to the future).</summary>
        static Shown PrintMarked(NutritionPrint tab, string button, Action<Form> answer)
        {
            Field<Button>(tab, button).PerformClick();
            var panel = Field<UsStatisticsSearch>(tab, "usStatisticsSearch1");
            Field<Date>(panel, "dtTo").Value = null;
            Search(panel);
            var grid = Field<C1FlexGrid>(panel, "grdMenu");
            for (int r = 1; r < grid.Rows.Count; r++) if (Equals(grid[r, 1], DayMenu)) grid[r, 0] = "●";
            return Run(() => Field<Button>(panel, "btnOk").PerformClick(), answer);
        }

        static FpSpread Spread(FrmSpPrint report) => Field<FpSpread>(report, "Spread1");

        static SheetView Sheet(Shown shown) => Spread(Assert.Single(shown.Reports)).ActiveSheet;

        /// <summary>The row and column of the first cell that shows the value.</summary>
        static (int, int) Find(SheetView sheet, object value)
        {
            for (int r = 0; r < sheet.RowCount; r++)
                for (int c = 0; c < sheet.ColumnCount; c++)
                    if (Equals(sheet.Cells[r, c].Value, value)) return (r, c);
            throw new Xunit.Sdk.XunitException(value + " is not on the sheet");
        }

        static object Right(SheetView sheet, object label, int columns) { var at = Find(sheet, label); return sheet.Cells[at.Item1, at.Item2 + columns].Value; }

        [Fact]
        public void MenuTableListsEachMealsDishesWithTheirFoodsAndTheNutrientsOfEachMeal()
        {
            Shown shown = Print("btnPrintMenu01", null, DayMenu);
            Assert.Equal("献立表", Assert.Single(shown.Reports).Text);
            SheetView sheet = Sheet(shown);
            Assert.Equal("009食 試験の一日", sheet.Cells[0, 1].Value);
            (int, int) rice = Find(sheet, "試験の精白米");
            Assert.Equal("試験のごはん", sheet.Cells[rice.Item1, 1].Value);
            Assert.Equal("150", sheet.Cells[rice.Item1, 32].Value);
            Assert.Equal("80", Right(sheet, "試験のキャベツ", 16));
            // The nutrient block under the table: breakfast 513 + 71 kcal, lunch 17, the day 601.
            Assert.Equal("584", Right(sheet, "朝食", 2));
            Assert.Equal("17", Right(sheet, "昼食", 2));
            Assert.Equal("601", Right(sheet, "合計", 2));
        }

        [Fact]
        public void MenuNutritionShowsTheNutrientsChosenForPrintingPerMealAndForTheDay()
        {
            SheetView sheet = Sheet(Print("btnPrintMenu02", "btnDay", DayMenu));
            Assert.Equal("試験のごはん", sheet.Cells[4, 1].Value);
            Assert.Equal("エネルギー", sheet.Cells[3, 32].Value);
            Assert.Equal("584", sheet.Cells[3, 44].Value);
            Assert.Equal("15.3", sheet.Cells[4, 44].Value);
            Assert.Equal("g", sheet.Cells[4, 48].Value);
            Assert.Equal("601", sheet.Cells[48, 12].Value);
            Assert.Throws<Xunit.Sdk.XunitException>(() => Find(sheet, "脂質"));
        }

        [Fact]
        public void MenuNutritionOfANewInstallPrintsTheNutrientsItShipsWith()
        {
            // The day menu moved to the program's own group 0000, whose nutrients for printing are those db/026 ships.
            var menu = new[] { ("onedaymenudata", "onedaymenuid"), ("onemealmenudata", "mealmenudataid"), ("onemealmenumaster", "mealmenumasterid"),
                ("oneitemmenudata", "itemmenuid"), ("oneitemmenumaster", "oneitemmenumasterid"), ("oneitemmenumaterialmaster", "oneitemmenumaterialmasterid") };
            string Move(string from, string to) =>
                string.Concat(menu.Select(t => $"UPDATE {t.Item1} SET groupcode = '{to}' WHERE groupcode = '{from}' AND {t.Item2} BETWEEN 900901 AND 900903;"));
            TestDb.Execute(Db, Move("T009", "0000"));
            NMService.isGroupId = "0000";
            try
            {
                SheetView sheet = Sheet(Print("btnPrintMenu02", "btnDay", DayMenu));
                Assert.Equal(new object[] { "エネルギー", "たんぱく質", "脂質", "カルシウム", "炭水化物", "鉄", "食塩相当量" },
                    Enumerable.Range(3, 7).Select(r => sheet.Cells[r, 32].Value));
                Assert.Equal("584", sheet.Cells[3, 44].Value);
                Assert.Equal("601", sheet.Cells[48, 12].Value);
            }
            finally
            {
                NMService.isGroupId = "T009";
                TestDb.Execute(Db, Move("0000", "T009"));
            }
        }

        [Fact]
        public void MenuNutritionOkWithNoMenuChosenPrintsNothing()
        {
            NutritionPrint tab = OpenTab();
            Field<Button>(tab, "btnPrintMenu02").PerformClick();
            var panel = Field<UsSearchMealOnly>(tab, "usSearchMealOnly1");
            Field<TextBox>(panel, "txtMenuName").Text = "該当する献立なし";
            Search(panel);
            Assert.Empty(Run(() => Field<Button>(panel, "btnOk").PerformClick()).Dialogs);
            tab.FindForm().Close();
        }

        [Fact]
        public void NutrientDetailGivesEachFoodItsWeightAndNutrientsWithMealAndDayTotals()
        {
            SheetView sheet = Sheet(Print("btnPrintMenu03", "btnDay", DayMenu));
            (int, int) egg = Find(sheet, "試験の鶏卵");
            Assert.Equal("試験の卵焼き", sheet.Cells[egg.Item1, 2].Value);
            Assert.Equal("50", sheet.Cells[egg.Item1, 4].Value);
            Assert.Equal("71", sheet.Cells[egg.Item1, 5].Value);
            Assert.Equal("昼食", sheet.Cells[Find(sheet, "試験のキャベツ").Item1, 1].Value);
            (int, int) total = Find(sheet, "合計");
            Assert.Equal("280", sheet.Cells[total.Item1, 4].Value);
            Assert.Equal("601", sheet.Cells[total.Item1, 5].Value);
        }

        [Fact]
        public void NutrientDetailOfADayWithoutLunchNamesEachMealsBlock()
        {
            TestDb.Execute(Db, "UPDATE onemealmenudata SET timezoneid = 3 WHERE groupcode = 'T009' AND mealmenudataid = 900902");
            try
            {
                SheetView sheet = Sheet(Print("btnPrintMenu03", "btnDay", DayMenu));
                Assert.Equal("朝食", sheet.Cells[Find(sheet, "試験の精白米").Item1, 1].Value);
                Assert.Equal("夕食", sheet.Cells[Find(sheet, "試験のキャベツ").Item1, 1].Value);
            }
            finally { TestDb.Execute(Db, "UPDATE onemealmenudata SET timezoneid = 2 WHERE groupcode = 'T009' AND mealmenudataid = 900902"); }
        }

        [Fact]
        public void NutrientDetailOfAMealMenuGivesEachDishItsFoods()
        {
            SheetView sheet = Sheet(Print("btnPrintMenu03", "btnMeal", Breakfast));
            Assert.Equal("試験の卵焼き", sheet.Cells[Find(sheet, "試験の鶏卵").Item1, 2].Value);
        }

        [Fact]
        public void RecipeMaterialsOfADishPrintItsRecipe()
        {
            SheetView sheet = Spread(Assert.Single(Print("btnPrintMenu04", "btnItem", Omelette).Reports)).Sheets[0];
            // The dish's recipe heads its materials.
            Assert.Equal(Find(sheet, "試験の鶏卵").Item1 - 1, Find(sheet, "焼く").Item1);
        }

        [Fact]
        public void RecipeMaterialsGiveEachMealTimeASheetWithItsPhotoAndHideTheEmptyOnes()
        {
            Shown shown = Print("btnPrintMenu04", "btnDay", DayMenu);
            FpSpread spread = Spread(Assert.Single(shown.Reports));
            Assert.Equal(new[] { true, true, false, false }, Enumerable.Range(0, 4).Select(i => spread.Sheets[i].Visible));
            SheetView breakfast = spread.Sheets[0];
            Assert.Equal("試験の一日 ( 朝食 )", breakfast.Cells[0, 1].Value);
            Assert.Equal(150.0, Convert.ToDouble(Right(breakfast, "試験の精白米", 2)));
            Assert.IsAssignableFrom<Image>(breakfast.Cells[3, 2].Value);
            Assert.Equal("試験の炒め物", spread.Sheets[1].Cells[3, 9].Value);
        }

        [Fact]
        public void RecipePrintOfADayGivesTheDishesOfEveryMealTheirOwnBlocks()
        {
            // The recipe template ships with no installer here: a blank sheet レシピ of 220 rows and 12 columns.
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template90", "template_レシピ印刷.xlsx");
            var blank = new XSSFWorkbook();
            ISheet recipe = blank.CreateSheet("レシピ");
            for (int r = 0; r < 220; r++) recipe.CreateRow(r).CreateCell(11);
            using (var stream = File.Create(template)) blank.Write(stream);
            NutritionPrint tab = OpenTab();
            try
            {
                // Breakfast's 試験のごはん and 試験の卵焼き are dishes 1 and 2, lunch's 試験の炒め物 dish 3 (53 rows a dish).
                Shown shown = Run(() => tab.レシピ印刷(DayMenu, SearchType.DayMenu));
                SheetView sheet = Sheet(shown);
                Assert.Equal(new object[] { "試験のごはん", "試験の卵焼き", "試験の炒め物" }, Enumerable.Range(3, 3).Select(r => sheet.Cells[r, 9].Value));
                Assert.Equal("試験のごはん", sheet.Cells[51, 1].Value);
                Assert.Equal("試験の炒め物", sheet.Cells[157, 1].Value);
                Assert.InRange(Find(sheet, "試験の精白米").Item1, 52, 104);

                // The C1 twin lays the same day out one column to the right.
                var twin = new FrmProdactPrint();
                DataTable master = Field<DataTable>(tab, "dtMaster"), breakfast = Field<DataTable>(tab, "dtBreakFast"), lunch = Field<DataTable>(tab, "dtLunch"),
                    dinner = Field<DataTable>(tab, "dtDinner"), mid = Field<DataTable>(tab, "dtMid");
                DataSet ds = Field<DataSet>(tab, "ds");
                twin.Prレシピ印刷(DayMenu, ref master, ref breakfast, ref lunch, ref dinner, ref mid, ref ds, Field<OneDayMenuData>(tab, "oneDayMenuData"));
                var grid = Field<C1FlexGrid>(twin, "flexPreview");
                Assert.Equal(new object[] { "試験のごはん", "試験の卵焼き", "試験の炒め物" }, Enumerable.Range(3, 3).Select(r => grid[r, 10]));
                Assert.Equal("試験のごはん", grid[51, 2]);
                Assert.Equal("試験の炒め物", grid[157, 2]);
                twin.Dispose();

                // A meal or a dish prints its own dishes, not the day loaded before.
                sheet = Sheet(Run(() => tab.レシピ印刷(900902, SearchType.MealMenu)));
                Assert.Equal(new object[] { "試験の炒め物", null }, Enumerable.Range(3, 2).Select(r => sheet.Cells[r, 9].Value));
                Assert.Equal("試験の卵焼き", Sheet(Run(() => tab.レシピ印刷(Omelette, SearchType.OneItemMenu))).Cells[3, 9].Value);
            }
            finally
            {
                tab.FindForm().Close();
                File.Delete(template);
            }
        }

        [Fact]
        public void MenuListShowsEachDayMenuOfThePeriodWithTheDishesOfEachMeal()
        {
            SheetView sheet = Sheet(Print("btnPrintMenu05", null, 0));
            int row = Find(sheet, "試験の一日").Item1;
            Assert.Equal("009食", sheet.Cells[row, 1].Value);
            Assert.Equal("試験のごはん\n試験の卵焼き", sheet.Cells[row, 3].Value);
            Assert.Equal("試験の炒め物", sheet.Cells[row, 4].Value);
            Assert.Null(sheet.Cells[row, 5].Value);
        }

        [Fact]
        public void NutrientListTotalsEachMealOfTheMenusAndThePeriod()
        {
            SheetView sheet = Sheet(Print("btnPrintMenu06", null, 0));
            int menu = Find(sheet, DateTime.Today.AddDays(3).ToString("yyyy/MM/dd") + "\r\n\r\n試験の一日").Item1;
            Assert.Equal("朝食", sheet.Cells[menu, 2].Value);
            Assert.Equal("584", sheet.Cells[menu, 3].Value);
            Assert.Equal("17", sheet.Cells[menu + 1, 3].Value);
            Assert.Equal("601", sheet.Cells[menu + 4, 3].Value);
            Assert.Equal("平均", sheet.Cells[sheet.RowCount - 5, 1].Value);
        }

        [Fact]
        public void FoodUnitsTotalTheCaloriesOfEachUnitGroup()
        {
            TestDb.Execute(Db, "DELETE FROM foodunitmaster; INSERT INTO foodunitmaster (foodunitmasterid, foodunitname) VALUES (1, '表1'), (2, '表3');" +
                "INSERT INTO foodunitdata (foodunitmasterid, foodid) VALUES (1, 900901), (2, 900902);");
            // One unit is 80 kcal, saved as the food-unit settings page saves it.
            Assert.True(NameMasterManager.BaseUnitSave(80));
            try
            {
                SheetView sheet = Sheet(Print("btnPrintMenu08", "btnDay", DayMenu));
                Assert.Equal("表1", sheet.Cells[2, 5].Value);
                int rice = Find(sheet, "試験の精白米").Item1;
                Assert.Equal("150", sheet.Cells[rice, 4].Value);
                // 150 g of rice is 513 kcal, 6.4 units of 80 kcal.
                Assert.Equal("6.4", Convert.ToString(sheet.Cells[rice, 5].Value));
                Assert.Equal("6.4", Convert.ToString(Right(sheet, "合計", 4)));
                Assert.Equal("充足率", sheet.Cells[Find(sheet, "合計").Item1 + 2, 1].Value);
                // The last unit keeps its column: 50 g of egg is 75 kcal, 0.9 units.
                Assert.Equal("表3", sheet.Cells[2, 6].Value);
                Assert.Equal("0.9", Convert.ToString(sheet.Cells[Find(sheet, "試験の鶏卵").Item1, 6].Value));
            }
            finally { TestDb.Execute(Db, "DELETE FROM foodunitmaster; DELETE FROM foodunitdata WHERE foodid BETWEEN 900901 AND 900903;"); }
        }

        [Fact]
        public void FoodUnitsOfAMealGiveEachOfTheTwelveUnitColumnsItsFulfilmentRatio()
        {
            TestDb.Execute(Db, "DELETE FROM foodunitmaster; INSERT INTO foodunitmaster (foodunitmasterid, foodunitname) VALUES " +
                string.Join(", ", Enumerable.Range(1, 12).Select(u => $"({u}, '表{u}')")) + ";" +
                "INSERT INTO foodunitdata (foodunitmasterid, foodid) VALUES (1, 900901), (2, 900902);");
            Assert.True(NameMasterManager.BaseUnitSave(80));
            try
            {
                SheetView sheet = Sheet(Print("btnPrintMenu08", "btnMeal", Breakfast));
                // The twelve units stand in columns 5 to 16, and the sheet keeps the last of them.
                Assert.Equal("表12", sheet.Cells[2, 16].Value);
                Assert.Equal(17, sheet.ColumnCount);
                Assert.Equal("6.4", Convert.ToString(Right(sheet, "試験の精白米", 2)));
                int ratio = Find(sheet, "充足率").Item1;
                Assert.Null(sheet.Cells[ratio, 4].Formula);
                Assert.Equal($"IF(F{ratio}=0,\" - \",F{ratio - 1}/F{ratio})", sheet.Cells[ratio, 5].Formula);
                Assert.Equal($"IF(Q{ratio}=0,\" - \",Q{ratio - 1}/Q{ratio})", sheet.Cells[ratio, 16].Formula);
            }
            finally { TestDb.Execute(Db, "DELETE FROM foodunitmaster; DELETE FROM foodunitdata WHERE foodid BETWEEN 900901 AND 900903;"); }
        }

        [Fact]
        public void ShoppingListSumsTheMarkedMenusFoodsByGroupAndPrintsTheTickedOnes()
        {
            NutritionPrint tab = OpenTab();
            var memoRows = new List<string>();
            Shown shown = PrintMarked(tab, "btnPrintMenu09", f =>
            {
                if (!(f is ShoppingMemo memo)) return;
                for (int r = 0; r < 6; r++) memoRows.Add(memo.flxItem[r, 2] + ":" + memo.flxItem[r, 3]);
                memo.flxItem.Row = 1;
                typeof(ShoppingMemo).GetMethod("SelectChange", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(memo, null);
                memo.flxItem.Row = 5;
                typeof(ShoppingMemo).GetMethod("SelectChange", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(memo, null);
                Field<Button>(memo, "buttonOK").PerformClick();
            });
            Assert.Equal(new[] { "穀類:", "試験の精白米:150", "野菜類:", "試験のキャベツ:80", "卵類:", "試験の鶏卵:50" }, memoRows);
            SheetView sheet = Sheet(shown);
            Assert.Equal("試験の一日(1人分)", sheet.Cells[4, 2].Value);
            Assert.Equal("150", Right(sheet, "試験の精白米", 2));
            Assert.Equal("50", Right(sheet, "試験の鶏卵", 2));
            Assert.Equal("《卵類》", sheet.Cells[Find(sheet, "試験の鶏卵").Item1 - 1, 2].Value);
            Assert.Throws<Xunit.Sdk.XunitException>(() => Find(sheet, "試験のキャベツ"));
            tab.FindForm().Close();
        }

        [Fact]
        public void ShoppingListAddsTheWasteWhenAskedAndNeedsAFoodTicked()
        {
            NutritionPrint tab = OpenTab();
            var amounts = new List<object>();
            Shown shown = PrintMarked(tab, "btnPrintMenu09", f =>
            {
                if (!(f is ShoppingMemo memo)) return;
                Field<ComboBox>(memo, "cboScrappageRate").SelectedIndex = 0;   // 有
                amounts.Add(memo.flxItem[5, 3]);
                Field<Button>(memo, "buttonOK").PerformClick();
                amounts.Add(memo.Visible);
                Field<Button>(memo, "buttonCancel").PerformClick();
            });
            // 50 g of egg at 15 % waste: 50 / 0.85 = 58.82 g to buy.
            Assert.Equal(new object[] { "58.82", true }, amounts);
            Assert.Equal("対象が選択されていません。", Assert.Single(shown.Messages));
            Assert.Empty(shown.Reports);
            tab.FindForm().Close();
        }

        [Fact]
        public void NutritionReportOkOnTheStatisticsPanelTakesTheProgressMessageDownAgain()
        {
            OptionService.blOption[(int)OptionType.NOURYHOUKOKUSYO] = true;
            NutritionPrint tab = OpenTab();
            try
            {
                // The button's own search dialog is closed unanswered; the statistics panel it leaves shown takes the day menu.
                Run(Field<Button>(tab, "ptnPrintNutritionReport").PerformClick, f => { if (f is StatisticsSearch) f.Close(); });
                var panel = Field<UsStatisticsSearch>(tab, "usStatisticsSearch1");
                Assert.True(panel.Visible);
                Field<Date>(panel, "dtTo").Value = null;
                Search(panel);
                var grid = Field<C1FlexGrid>(panel, "grdMenu");
                for (int r = 1; r < grid.Rows.Count; r++) if (Equals(grid[r, 1], DayMenu)) grid[r, 0] = "●";
                Assert.Empty(Run(Field<Button>(panel, "btnOk").PerformClick).Reports);
                // No report of this kind is built here; the progress message started for it closes and its thread ends.
                var progress = Field<System.Threading.Thread>(tab, "threadB");
                Assert.True(progress == null || progress.Join(3000), "the progress thread still runs");
            }
            finally
            {
                tab.ThreadB_Dispose();
                tab.FindForm().Close();
                OptionService.blOption[(int)OptionType.NOURYHOUKOKUSYO] = false;
            }
        }

        [Fact]
        public void BalanceGuideIsOfferedOnlyWithItsOptionsAndScoresTheMealsServings()
        {
            NutritionPrint plain = OpenTab();
            Assert.False(Field<Button>(plain, "btnPrintMenu10").Visible);
            plain.FindForm().Close();
            OptionService.blOption[(int)OptionType.LUNCHCARD] = OptionService.blOption[(int)OptionType.PbService157] = true;
            try
            {
                SheetView sheet = Sheet(Print("btnPrintMenu10", "btnMeal", Breakfast));
                Assert.Equal("試験の朝", sheet.Cells[3, 2].Value);
                // 150 g of rice at 1 serving/100 g is 1.5 (staple); 50 g of egg at 2/100 g is 1 (main dish).
                Assert.Equal(new object[] { 1.5, 0.0, 1.0, 0.0, 0.0 }, Enumerable.Range(14, 5).Select(r => sheet.Cells[r, 4].Value));
            }
            finally { OptionService.blOption[(int)OptionType.LUNCHCARD] = OptionService.blOption[(int)OptionType.PbService157] = false; }
        }

        [Fact]
        public void BalanceGuideOfADayMenuScoresTheServingsOfAllItsMeals()
        {
            OptionService.blOption[(int)OptionType.LUNCHCARD] = OptionService.blOption[(int)OptionType.PbService157] = true;
            try
            {
                SheetView sheet = Sheet(Print("btnPrintMenu10", "btnDay", DayMenu));
                // Lunch's 80 g of cabbage at 1 serving/100 g counts 1 side dish beside breakfast's servings.
                Assert.Equal(new object[] { 1.5, 1.0, 1.0, 0.0, 0.0 }, Enumerable.Range(14, 5).Select(r => sheet.Cells[r, 4].Value));
            }
            finally { OptionService.blOption[(int)OptionType.LUNCHCARD] = OptionService.blOption[(int)OptionType.PbService157] = false; }
        }

        [Fact]
        public void CookingCardsPutEachDishWithItsMaterialsOnItsMealsSheet()
        {
            FrmSpPrint report = Assert.Single(Print("btnPrintMenu12", "btnDay", DayMenu).Reports);
            Assert.Equal("料理カード", report.Text);
            FpSpread spread = Spread(report);
            SheetView breakfast = spread.Sheets[0];
            int omelette = Find(breakfast, "試験の卵焼き").Item1;
            Assert.Equal("試験の鶏卵", breakfast.Cells[omelette + 3, 2].Value);
            Assert.Equal("試験のキャベツ", spread.Sheets[1].Cells[5, 2].Value);
            Assert.False(spread.Sheets[2].Visible);
        }

        [Fact]
        public void TestFoodRecordListsTheDishesOfEachMeal()
        {
            SheetView sheet = Sheet(Print("btnPrintTestFood", null, DayMenu));
            Assert.Equal(DateTime.Today.AddDays(3).ToString("yyyy/MM/dd"), sheet.Cells[1, 1].Value);
            Assert.Equal("試験のごはん\n試験の卵焼き", sheet.Cells[4, 2].Value);
            Assert.Equal("試験の炒め物", sheet.Cells[12, 2].Value);
            Assert.Equal("", sheet.Cells[20, 2].Value);
        }

        [Fact]
        public void WeeklyMenuPrintsTheMonthsCalendarOfTheChosenDayMenus()
        {
            NutritionPrint tab = OpenTab();
            DateTime day = DateTime.Today.AddDays(3);
            var reports = new List<AllergySpPrint>();
            Shown shown = Run(() => Field<Button>(tab, "btnWeeklyMenu").PerformClick(), f =>
            {
                if (f is YyMmInput month)
                {
                    month.Date = day;
                    Field<Button>(f, "btnOk").PerformClick();
                }
                else if (f is WeekSearch week)
                {
                    var grid = Field<C1FlexGrid>(week, "grdDayMenu");
                    for (int r = 1; r < grid.Rows.Count; r++)
                        for (int c = 0; c < grid.Cols.Count; c++)
                            if (Equals(grid[r, c], DayMenu)) grid.Row = r;
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
                    Field<Button>(week, "btnOK").PerformClick();
                }
                else if (f is AllergySpPrint report)
                {
                    reports.Add(report);
                    Field<Button>(report, "button1").PerformClick();
                }
            });
            Assert.Equal("一日献立を集計してもよろしいですか？", Assert.Single(shown.Messages));
            AllergySpPrint printed = Assert.Single(reports);
            Assert.Equal("週間献立一日 " + day.Year + "年" + day.Month + "月", printed.Text);
            Find(Field<FpSpread>(printed, "Spread1").ActiveSheet, "試験のごはん");
            tab.FindForm().Close();
        }

        [Fact]
        public void FoodClassificationConversionIsOfferedToTheOneCustomerAndTagsFoodsByGroup()
        {
            NutritionPrint plain = OpenTab();
            Assert.False(Field<Button>(plain, "btnDataConvert01").Visible);
            plain.FindForm().Close();
            NMService.isForGaldenex = true;
            try
            {
                TestDb.Execute(Db, "UPDATE foodingredientchart SET classificationid = NULL WHERE foodid BETWEEN 900901 AND 900903");
                NutritionPrint tab = OpenTab();
                Button convert = Field<Button>(tab, "btnDataConvert01");
                Assert.True(convert.Visible);
                Shown shown = Run(convert.PerformClick);
                Assert.Equal(new[] { "旧データベースを変換してもよろしいですか？", "データを更新しました。" }, shown.Messages);
                Assert.False(convert.Visible);
                Assert.Equal(1L, TestDb.Scalar(Db, "SELECT classificationid FROM foodingredientchart WHERE foodid = 900901"));
                tab.FindForm().Close();
            }
            finally { NMService.isForGaldenex = false; }
        }

        [Fact]
        public void ExcelOutputIsRefusedWithoutTheDemoOptionAndOtherwiseSavesTheSheetsAndPhoto()
        {
            string file = Path.Combine(Path.GetTempPath(), "t009-" + Guid.NewGuid().ToString("N") + ".xlsx");
            Action<Form> save = f =>
            {
                if (f is FrmSpPrint) Field<Button>(f, "btnSave").PerformClick();
                else SaveAs(f, file);
            };
            Shown refused = Print("btnPrintMenu04", "btnDay", DayMenu, save);
            Assert.Contains("この機能はご利用いただけません。", refused.Messages);
            Assert.Equal(1, refused.Dialogs.Count(d => !(d is DisplayMessage)));

            OptionService.blOption[(int)OptionType.Demo] = true;
            try { Assert.Contains("出力が完了しました。", Print("btnPrintMenu04", "btnDay", DayMenu, save).Messages); }
            finally { OptionService.blOption[(int)OptionType.Demo] = false; }
            IWorkbook book;
            using (var stream = File.OpenRead(file)) book = WorkbookFactory.Create(stream);
            File.Delete(file);
            ISheet breakfast = book.GetSheet("朝食");
            Assert.True(book.IsSheetHidden(book.GetSheetIndex("夕食")));
            IRow rice = Enumerable.Range(0, breakfast.LastRowNum + 1).Select(breakfast.GetRow).First(r => r?.GetCell(2)?.StringCellValue == "試験の精白米");
            Assert.Equal(150.0, rice.GetCell(4).NumericCellValue);
            Assert.Single(((XSSFDrawing)breakfast.DrawingPatriarch).GetShapes());
        }

        [Fact]
        public void AnotherReportReusesTheLoadedDayMenuWhenTheUserAgrees()
        {
            NutritionPrint tab = OpenTab();
            Print("btnPrintMenu01", null, DayMenu, tab: tab);
            Shown shown = Run(() => Field<Button>(tab, "btnPrintMenu03").PerformClick());
            Assert.Equal("引き続き、栄養詳細印刷で\n　一日献立\n　「試験の一日」\n\nを印刷しますか？", Assert.Single(shown.Messages).Trim());
            Assert.Equal("601", Right(Sheet(shown), "合計", 3));
            tab.FindForm().Close();
        }

        [Fact]
        public void MenuTableReusesTheLoadedDayMenuWhenTheUserAgrees()
        {
            NutritionPrint tab = OpenTab();
            Print("btnPrintMenu03", "btnDay", DayMenu, tab: tab);
            Shown shown = Run(() => Field<Button>(tab, "btnPrintMenu01").PerformClick());
            Assert.Equal("引き続き、献立表印刷で\n　一日献立\n　「試験の一日」\n\nを印刷しますか？", Assert.Single(shown.Messages).Trim());
            Assert.Equal("献立表", Assert.Single(shown.Reports).Text);
            Assert.Equal("601", Right(Sheet(shown), "合計", 2));
            tab.FindForm().Close();
        }
    }
}
