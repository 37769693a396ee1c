using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using FarPoint.Win.Spread;
using Microsoft.Win32;
using NPOI.SS.UserModel;
using NutritionSearchForm.UserControls;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionStatistics.Forms;
using NutritionStatistics.StatisticsToolClasses;
using Suite.Tests;
using Xunit;
using static Suite.Tests.TestForms;

namespace NutritionStatistics.Tests
{
    /// <summary>
    /// The 統計 tab under Xvfb, over menus of the program's own group 0000, which holds only the food-group
    /// targets db/026 ships (per 100 g: 012精白米 350 kcal, group 1; 012鶏卵 150 kcal, group 12): day A
    /// (2024-06-03) breakfast 白飯 160 g rice and 卵焼き 50 g egg, day B (06-04) lunch, a meal for 2 persons
    /// of 白飯; the dish おにぎり holds 100 g rice.
    /// </summary>
    [Collection("registry")]
    public class NutritionStatisticsTests
    {
        const int DayA = 901201, DayB = 901202, Lunch = 901202, Rice = 901201, RiceBall = 901203;

        static NutritionStatisticsTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            NMService.isGroupId = "0000";
            if (NMService.isTimeZone.Count == 0)
                foreach (var name in new[] { "朝食", "昼食", "夕食", "間食" }) NMService.isTimeZone.Add(new TimeZoneMaster { TimeName = name });
            TestDb.Execute(s["DbName"], string.Concat(new[] { "onedaymenudata WHERE onedaymenuid", "onemealmenudata WHERE mealmenudataid", "onemealmenumaster WHERE mealmenumasterid",
                "oneitemmenudata WHERE itemmenuid", "oneitemmenumaster WHERE oneitemmenumasterid", "oneitemmenumaterialmaster WHERE oneitemmenumaterialmasterid" }
                .Select(t => $"DELETE FROM {t} BETWEEN 901201 AND 901203;")) + "DELETE FROM foodkindmaster WHERE foodkindid = 9012;" +
                "DELETE FROM foodingredientchart WHERE foodid IN (901201, 901202); DELETE FROM foodingredientcharttomato WHERE foodid IN (901201, 901202);" +
                "DELETE FROM foodingredientchartcar WHERE foodid IN (901201, 901202); INSERT INTO foodingredientchartcar (foodid) VALUES (901201), (901202);" +
                "INSERT INTO foodkindmaster (foodkindid, foodkindcode, foodkindname) VALUES (9012, 9012, '012食');" +
                "INSERT INTO foodingredientchart (foodid, indxno, foodnumber, foodname, foodgroupid, scrappagerate, weightchangerate) VALUES" +
                " (901201, 901201, '01901', '012精白米', 1, 0, 100), (901202, 901202, '12901', '012鶏卵', 12, 15, 100);" +
                "INSERT INTO foodingredientcharttomato (id, foodid, calorie, protein, fat, carbohydrate) VALUES (901201, 901201, 350, 6, 1, 77), (901202, 901202, 150, 12, 10, 0);" +
                "INSERT INTO oneitemmenumaster (groupcode, oneitemmenumasterid, menuname, foodkind, foodkindcode, displayflag, itemcreationdate, noofpersons) VALUES" +
                " ('0000', 901201, '012の白飯', 9012, 9012, true, '2024-06-03', 1), ('0000', 901202, '012の卵焼き', 9012, 9012, true, '2024-06-03', 1)," +
                " ('0000', 901203, '012のおにぎり', 9012, 9012, true, '2024-06-04', 1);" +
                "INSERT INTO oneitemmenumaterialmaster (groupcode, oneitemmenumaterialmasterid, oneitemmenumasterid, orderno, foodnumber, ingredientname, quantityconsumed, standardunitid) VALUES" +
                " ('0000', 901201, 901201, 1, '01901', '012精白米', 160, 0), ('0000', 901202, 901202, 1, '12901', '012鶏卵', 50, 0), ('0000', 901203, 901203, 1, '01901', '012精白米', 100, 0);" +
                "INSERT INTO onemealmenumaster (groupcode, mealmenumasterid, menudate, foodkindcode, menuname, displayflag, noofpersons) VALUES" +
                " ('0000', 901201, '2024-06-03', 9012, '012の朝', true, 1), ('0000', 901202, '2024-06-04', 9012, '012の昼', true, 2);" +
                "INSERT INTO oneitemmenudata (groupcode, itemmenuid, mealmenumasterid, oneitemmenumasterid, orderno) VALUES" +
                " ('0000', 901201, 901201, 901201, 1), ('0000', 901202, 901201, 901202, 2), ('0000', 901203, 901202, 901201, 1);" +
                "INSERT INTO onedaymenudata (groupcode, onedaymenuid, menudate, foodkindcode, menuname, noofpersons) VALUES" +
                " ('0000', 901201, '2024-06-03', 9012, '012の一日A', 1), ('0000', 901202, '2024-06-04', 9012, '012の一日B', 1);" +
                "INSERT INTO onemealmenudata (groupcode, mealmenudataid, onedaymenuid, timezoneid, mealmenumasterid) VALUES" +
                " ('0000', 901201, 901201, 1, 901201), ('0000', 901202, 901202, 2, 901202);");
        }

        /// <summary>What a click showed: the message texts, the reports (their sheets) and whether a file dialog came.</summary>
        class Shown
        {
            public List<string> Messages = new List<string>();
            public List<SheetView> Sheets = new List<SheetView>();
            public bool FileDialog;
        }

        /// <summary>Answers every message with OK; in a report presses EXCEL出力 when saveAs is given (saving there), then closes it.</summary>
        static Shown Run(Action click, string saveAs = null)
        {
            var shown = new Shown();
            WhileModal(click, top =>
            {
                if (top is DisplayMessage)
                {
                    shown.Messages.Add(Field<Label>(top, "lblMessage").Text);
                    Field<Button>(top, "btnOk").PerformClick();
                }
                else if (top is StaticsSpPrint report)
                {
                    shown.Sheets.Add(Field<FpSpread>(report, "Spread1").ActiveSheet);
                    // Pressed after this tick, so that the timer answers the dialogs they open (Mono does not re-enter a tick).
                    report.BeginInvoke((Action)(() =>
                    {
                        if (saveAs != null) Field<Button>(report, "btnSave").PerformClick();
                        Field<Button>(report, "button1").PerformClick();
                    }));
                }
                else if (top.GetType().Name == "DialogForm")
                {
                    shown.FileDialog = true;
                    SaveAs(top, saveAs);
                }
            });
            return shown;
        }

        /// <summary>The tab in a window; the templates are read from the program's folder.</summary>
        static NutritionStatisticsTool OpenTab()
        {
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GallaNiaOnlineV90\").SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            var form = new Form { Width = 1300, Height = 650 };
            var tab = new NutritionStatisticsTool();
            form.Controls.Add(tab);
            form.Show();
            Application.DoEvents();
            return tab;
        }

        /// <summary>Marks the menus of a kind (its button in the panel) from June 2024 and presses OK, with the option given.</summary>
        static Shown Total(NutritionStatisticsTool tab, string kind, bool option, params int[] ids)
        {
            var panel = Field<UsStatisticsSearch>(tab, "usStatisticsSearch1");
            panel.DateFrom = new DateTime(2024, 6, 1);
            panel.InitDsp();
            Field<Button>(panel, kind).PerformClick();
            var grid = Field<C1FlexGrid>(panel, "grdMenu");
            for (int r = 1; r < grid.Rows.Count; r++) if (ids.Contains(Convert.ToInt32(grid[r, 1]))) grid[r, 0] = "●";
            OptionService.blOption[(int)OptionType.StatisticsTool] = option;
            try { return Run(() => Field<Button>(panel, "btnOk").PerformClick()); }
            finally { OptionService.blOption[(int)OptionType.StatisticsTool] = false; }
        }

        static StatisticsToolManager Totals(NutritionStatisticsTool tab) => Field<StatisticsToolManager>(tab, "totals");

        static Button Report(NutritionStatisticsTool tab, string name) => Field<Button[]>(tab, "btnReports").First(b => b.Text == name);

        static (int, int) Find(SheetView sheet, object value)
        {
            for (int r = 0; r < sheet.RowCount; r++)
                for (int c = 0; c < sheet.ColumnCount; c++)
                    if (Equals(sheet.Cells[r, c].Value, value)) return (r, c);
            throw new Xunit.Sdk.XunitException(value + " is not on the sheet");
        }

        [Fact]
        public void DayMenusAreTotalledOnceEachIntoNutrientsFoodGroupsAndFoods()
        {
            NutritionStatisticsTool tab = OpenTab();
            Shown shown = Total(tab, "btnDay", true, DayA, DayB);

            Assert.Equal("一日献立を集計してもよろしいですか？", Assert.Single(shown.Messages));
            StatisticsToolManager totals = Totals(tab);
            Assert.Equal(1195, totals.TomatoAll.Calorie, 6);
            Assert.Equal(320, totals.FoodKbnData[0].AllWeight, 6);
            Assert.Equal(50, totals.FoodKbnData[11].AllWeight, 6);
            Assert.Equal(new[] { "012鶏卵:50", "012精白米:320" }, totals.PrFoodList.Select(f => f.FoodName + ":" + f.Weight));
            Assert.Equal(new DateTime(2024, 6, 3), totals.StartDate);
            Assert.Equal(new DateTime(2024, 6, 4), totals.ToDate);
            Assert.Equal(new[] { 560.0, 635.0 }, totals.MenuEiyouData.Select(m => m.Calorie).OrderBy(c => c));
            Assert.True(Report(tab, "一食毎人数指定食品集計表").Enabled);

            // 食品群別使用量集計表: one column per day, the groups' rows, then the grand total.
            SheetView usage = Assert.Single(Run(() => Report(tab, "食品群別使用量集計表").PerformClick()).Sheets);
            int total = Find(usage, "総計(g)").Item1, dayA = Find(usage, "012の一日A").Item2;
            Assert.Equal(160.0, usage.Cells[5, dayA].Value);
            Assert.Equal(210.0, usage.Cells[total, dayA].Value);
            Assert.Equal(370.0, usage.Cells[total, usage.ColumnCount - 1].Value);
            SheetView nutrients = Assert.Single(Run(() => Report(tab, "食品群別栄養量表").PerformClick()).Sheets);
            Assert.Equal(370.0, nutrients.Cells[Find(nutrients, "総合計").Item1, 3].Value);
            // 食品群別荷重平均成分表: per 100 g of each group as used, e.g. rice alone gives its own 350 kcal.
            SheetView composition = Assert.Single(Run(() => Report(tab, "食品群別荷重平均成分表").PerformClick()).Sheets);
            Assert.Equal(350.0, composition.Cells[7, 3].Value);
            tab.FindForm().Close();
        }

        [Fact]
        public void TheFoodGroupTotalCountsEachDaysWaterSolubleFibreOnce()
        {
            var s = ConfigurationManager.AppSettings;
            TestDb.Execute(s["DbName"], "UPDATE foodingredientchartcar SET suiyousei = 1 WHERE foodid = 901201;");
            try
            {
                NutritionStatisticsTool tab = OpenTab();
                Total(tab, "btnDay", true, DayA, DayB);
                // 160 g of rice on each day at 1 g per 100 g.
                Assert.Equal(3.2, Totals(tab).FoodKbnData[0].Suiyousei, 6);
                tab.FindForm().Close();
            }
            finally { TestDb.Execute(s["DbName"], "UPDATE foodingredientchartcar SET suiyousei = NULL WHERE foodid = 901201;"); }
        }

        [Fact]
        public void MealsCountPerPersonAndDishesSumAFoodUsedInBoth()
        {
            NutritionStatisticsTool tab = OpenTab();
            Assert.Equal("一食献立を集計してもよろしいですか？", Assert.Single(Total(tab, "btnMeal", true, Lunch).Messages));
            Assert.Equal(280, Totals(tab).TomatoAll.Calorie, 6);
            Assert.Equal(80, Assert.Single(Totals(tab).PrFoodList).Weight, 6);
            SheetView perMeal = Assert.Single(Run(() => Report(tab, "一食毎人数指定食品集計表").PerformClick()).Sheets);
            Assert.Equal("一食毎人数指定食品集計表一食", perMeal.SheetName);
            Assert.Equal(80.0, perMeal.Cells[Find(perMeal, "012精白米").Item1, 4].Value);

            Total(tab, "btnItem", true, Rice, RiceBall);
            StatisticsToolManager totals = Totals(tab);
            Assert.Equal(910, totals.TomatoAll.Calorie, 6);
            Assert.Equal(260, Assert.Single(totals.PrFoodList).Weight, 6);
            Assert.Equal(new[] { 100.0, 160.0 }, totals.PrItem.Select(i => i.MenuMei.Single().Weight).OrderBy(w => w));
            Assert.False(Report(tab, "一食毎人数指定食品集計表").Enabled);
            tab.FindForm().Close();
        }

        [Fact]
        public void TheFoodGroupUsageTotalsEveryMenuWhenMenusOutnumberGroups()
        {
            OpenTab().FindForm().Close();
            var menus = new List<PrFoodKbnDataAll>();
            foreach (double weight in new[] { 160.0, 100.0 })
            {
                menus.Add(new PrFoodKbnDataAll { MenuName = "献立" + weight });
                menus.Last().PrFoodKbn.Add(new PrFoodKbnWeight { FoodKbnId = 1, AllWeight = weight });
            }
            using (var report = new StaticsSpPrint())
            {
                report.Pr食品群別使用量集計表出力(1, new List<FoodKbnMokuhyo> { new FoodKbnMokuhyo { FoodKbnName = "穀類" } }, menus);
                SheetView sheet = Field<FpSpread>(report, "Spread1").ActiveSheet;
                // The total row under the one group: each menu's total, then the grand total.
                Assert.Equal(new object[] { 160.0, 100.0, 260.0 }, new[] { sheet.Cells[6, 3].Value, sheet.Cells[6, 4].Value, sheet.Cells[6, 5].Value });
            }
        }

        /// <summary>The newest chart image of a name, and the file a chart just drew (deleted after reading).</summary>
        static byte[] Newest(string name) => File.ReadAllBytes(new DirectoryInfo(Path.GetTempPath()).GetFiles(name + "*.jpg").OrderBy(f => f.LastWriteTimeUtc).Last().FullName);

        static byte[] Drawn(string file)
        {
            byte[] bytes = File.ReadAllBytes(file);
            File.Delete(file);
            return bytes;
        }

        static byte[] Pie(string[] names, params double[] values)
        {
            using (var pie = new ChartPie()) return Drawn(pie.SetGraph("expected", names, values, values.Length, 1, 326, 300, 0, 200, 50));
        }

        [Fact]
        public void TheChartsDrawTheFiguresOfTheirSheetsUnderTheirOwnNames()
        {
            OpenTab().FindForm().Close();
            var fatty = new FoodIngredientFatty { FattyAcidSaturation = 30, FattyAcidMonobalency = 20, FattyAcidPolyvalence = 10, FattyTotal = 60 };
            var amino = new FoodIngredientAmino { Valine = 117, Leucine = 131, Isoleucine = 131, Phenylalanine = 165, Thyrosin = 181 };
            var day = new DateTime(2024, 6, 3);
            using (var report = new StaticsSpPrint())
                report.Pr栄養成分統計グラフ出力(0, 1, 0, new List<int> { 1 }, null, new FoodIngredientTomato(), fatty, amino, day, day);
            // One menu: the fatty acids' grams as S, M and P; BCAA 3 (117/117 + 131/131 + 131/131) against AAA 2 (165/165 + 181/181).
            Assert.Equal(Pie(new[] { "S", "M", "P" }, 30, 20, 10), Newest("ReaderGrah110"));
            Assert.Equal(Pie(new[] { "BCAA", "AAA" }, 3, 2), Newest("ReaderGrah120"));

            // 200 g over two menus against a target of 100 g: the bar is the 100 g per menu that the table shows.
            using (var report = new StaticsSpPrint())
                report.Pr食品群別摂取量グラフ出力(1, new List<FoodKbnMokuhyo> { new FoodKbnMokuhyo { FoodKbnName = "穀類", Mokuhyo = 100 } },
                    new List<PrFoodKbnWeight> { new PrFoodKbnWeight { FoodKbnId = 1, AllWeight = 200 } }, 2, day, DateTime.MaxValue);
            using (var bars = new ChartTate())
                Assert.Equal(Drawn(bars.SetGraph("expected", true, new[] { "1" }, new double[,] { { 100 }, { 100 } }, 1, 2, 780, 590, 0, 0, 0)), Newest("TateGrah"));
        }

        [Fact]
        public void TheWeightedAverageTableHidesOnlyTheChosenNutrients()
        {
            OpenTab().FindForm().Close();
            var s = ConfigurationManager.AppSettings;
            // Group 9012 hides its first nutrient: the energy, in column 3, beside the group name in column 2.
            TestDb.Execute(s["DbName"], "INSERT INTO eiyoudelete (groupcode, prno, delkbn) VALUES ('9012', 1, true);");
            NMService.isGroupId = "9012";
            try
            {
                using (var report = new StaticsSpPrint())
                {
                    report.Pr食品群別荷重平均成分表出力(1, 1, new List<FoodKbnMokuhyo> { new FoodKbnMokuhyo { FoodKbnName = "穀類" } },
                        new List<PrFoodKbnData> { new PrFoodKbnData { AllWeight = 100, Calorie = 350 } }, DateTime.Today, DateTime.Today);
                    SheetView sheet = Field<FpSpread>(report, "Spread1").ActiveSheet;
                    Assert.Equal(new[] { false, true }, new[] { sheet.Columns[2].Width == 0, sheet.Columns[3].Width == 0 });
                }
            }
            finally
            {
                NMService.isGroupId = "0000";
                TestDb.Execute(s["DbName"], "DELETE FROM eiyoudelete WHERE groupcode = '9012';");
            }
        }

        [Fact]
        public void TheOneMealSheetMultipliesEachMealByItsOneHeadcount()
        {
            OpenTab().FindForm().Close();
            // The one-meal sheet has the one-day sheet's layout, whose shipped template stands in for its own.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template90"), template = Path.Combine(dir, "template_統計一食毎人数指定食品集計表一食.xlsx");
            File.Copy(Path.Combine(dir, "template_統計一食毎人数指定食品集計表一日.xlsx"), template, true);
            var lunch = new PrMenuData { MenuName = "012の昼", KindName = "012食", MenuDate = new DateTime(2024, 6, 4) };
            lunch.MenuMei.Add(new PrMenuMei { TimeName = "昼食", ItemMenu = "012の白飯", FoodName = "012精白米", Weight = 80 });
            using (var report = new StaticsSpPrint())
            {
                try { report.Pr一食毎人数指定食品集計一食(new List<PrMenuData> { lunch }); }
                finally { File.Delete(template); }
                SheetView sheet = Field<FpSpread>(report, "Spread1").ActiveSheet;
                // The headcount is F4; lunch, not the first time zone, still uses it.
                Assert.Equal(new[] { "O9 * $F$4", "Round(P9 * $F$4,2)" }, new[] { sheet.Cells[8, 5].Formula, sheet.Cells[8, 6].Formula });
            }
        }

        [Fact]
        public void ReportsSaveTheFiguresAndTheChartsAsImages()
        {
            NutritionStatisticsTool tab = OpenTab();
            Total(tab, "btnDay", true, DayA, DayB);
            string file = Path.Combine(Path.GetTempPath(), "stat-" + Guid.NewGuid().ToString("N") + ".xlsx");
            DateTime before = DateTime.Now.AddSeconds(-1);
            OptionService.blOption[(int)OptionType.Demo] = true;
            Shown shown;
            try { shown = Run(() => Report(tab, "食品別使用量集計表").PerformClick(), file); }
            finally { OptionService.blOption[(int)OptionType.Demo] = false; }
            Assert.Contains("出力が完了しました。", shown.Messages);

            ISheet sheet;
            using (var stream = File.OpenRead(file)) sheet = WorkbookFactory.Create(stream).GetSheetAt(0);
            File.Delete(file);
            IRow rice = Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).First(r => r?.GetCell(2)?.StringCellValue == "012精白米");
            Assert.Equal(320, rice.GetCell(3).NumericCellValue, 6);
            Assert.Equal(CellType.Formula, rice.GetCell(4).CellType);
            Assert.Equal(320, rice.GetCell(4).NumericCellValue, 6);
            Assert.Contains(Enumerable.Range(0, sheet.LastRowNum + 1), r => sheet.GetRow(r)?.GetCell(2)?.StringCellValue == "012鶏卵");

            // 食品群別栄養量表: the grand total's label spans the number and name columns, leaving its weight and average in sight.
            OptionService.blOption[(int)OptionType.Demo] = true;
            try { Run(() => Report(tab, "食品群別栄養量表").PerformClick(), file); }
            finally { OptionService.blOption[(int)OptionType.Demo] = false; }
            using (var stream = File.OpenRead(file)) sheet = WorkbookFactory.Create(stream).GetSheetAt(0);
            File.Delete(file);
            int total = Enumerable.Range(0, sheet.LastRowNum + 1).First(r => sheet.GetRow(r)?.GetCell(1)?.ToString() == "総合計");
            Assert.Equal(new[] { $"B{total + 1}:C{total + 1}" }, sheet.MergedRegions.Where(m => m.IsInRange(total, 1) || m.IsInRange(total, 3)).Select(m => m.FormatAsString()));
            Assert.Equal(370, sheet.GetRow(total).GetCell(3).NumericCellValue, 6);

            // The nutrient charts: the PFC radar and two pies are drawn to images.
            SheetView graph = Assert.Single(Run(() => Report(tab, "栄養成分統計グラフ").PerformClick()).Sheets);
            Assert.Equal(new DateTime(2024, 6, 3), graph.Cells[3, 13].Value);
            string[] images = Directory.GetFiles(Path.GetTempPath(), "ReaderGrah1*.jpg").Where(f => File.GetLastWriteTime(f) >= before).ToArray();
            Assert.Equal(3, images.Select(f => Path.GetFileName(f).Substring(0, 13)).Distinct().Count());
            foreach (string image in images)
                using (var picture = System.Drawing.Image.FromFile(image)) Assert.True(picture.Width >= 326);
            tab.FindForm().Close();
        }

        [Fact]
        public void TotalsNeedTheStatisticsOptionAndSavingTheDemoOption()
        {
            NutritionStatisticsTool tab = OpenTab();
            Shown refused = Total(tab, "btnDay", false, DayA);
            Assert.Equal("この機能はご利用いただけません。", Assert.Single(refused.Messages));
            Assert.Null(Totals(tab));
            Assert.False(Report(tab, "献立表").Enabled);

            Total(tab, "btnDay", true, DayA);
            Shown unsaved = Run(() => Report(tab, "献立表").PerformClick(), "unused.xlsx");
            Assert.Equal("この機能はご利用いただけません。", Assert.Single(unsaved.Messages));
            Assert.False(unsaved.FileDialog);
            Assert.Equal("012の卵焼き", unsaved.Sheets.Single().Cells[5, 2].Value);
            tab.FindForm().Close();
        }
    }
}
