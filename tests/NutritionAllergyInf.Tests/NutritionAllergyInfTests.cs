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
using NutritionAllergyInf.Forms;
using NutritionAllergyInf.UserControls;
using NutritionSearchForm;
using NutritionSearchForm.UserControls;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;
using static Suite.Tests.TestForms;

namespace NutritionAllergyInf.Tests
{
    /// <summary>
    /// The allergy tab on screen under Xvfb, over the day menu 試験の一日 (2024-05-01, group T007): its
    /// lunch serves 試験の卵焼き (egg, under the shipped allergen 卵, and salt, registered as an individual
    /// allergen of this menu) and 試験の白飯 (rice, a recommended item).
    /// </summary>
    [Collection("registry")]
    public class NutritionAllergyInfTests
    {
        const int DayMenu = 900701;

        static NutritionAllergyInfTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            NMService.isGroupId = "T007";
            if (NMService.isTimeZone.Count == 0)
                foreach (var name in new[] { "朝食", "昼食", "夕食", "間食" }) NMService.isTimeZone.Add(new TimeZoneMaster { TimeName = name });
            TestDb.Execute(s["DbName"],
                "DELETE FROM allergymaster WHERE allergycategory LIKE 'T7%'; DELETE FROM foodallergydata WHERE foodid BETWEEN 900701 AND 900703;" +
                "DELETE FROM foodingredientchart WHERE foodid BETWEEN 900701 AND 900703; DELETE FROM foodkindmaster WHERE foodkindid = 9007;" +
                "DELETE FROM kobetuallergydata WHERE menuid = 900701;" +
                "DELETE FROM onedaymenudata WHERE groupcode = 'T007'; DELETE FROM onemealmenudata WHERE groupcode = 'T007';" +
                "DELETE FROM onemealmenumaster WHERE groupcode = 'T007'; DELETE FROM oneitemmenudata WHERE groupcode = 'T007';" +
                "DELETE FROM oneitemmenumaster WHERE groupcode = 'T007'; DELETE FROM oneitemmenumaterialmaster WHERE groupcode = 'T007';" +
                "INSERT INTO allergymaster (allergycategory, allergykbn, allergyname, shortname, sort) VALUES ('T702', 3, '試験米', '試米', 1);" +
                "INSERT INTO foodingredientchart (foodid, indxno, foodnumber, foodname, foodgroupid, allergy) VALUES" +
                " (900701, 900701, 'T007-01', '試験の鶏卵', 12, 1), (900702, 900702, 'T007-02', '試験の精白米', 1, 1), (900703, 900703, 'T007-03', '試験の塩', 17, 0);" +
                "INSERT INTO foodallergydata (foodid, allergycategory) VALUES (900701, '06'), (900702, 'T702');" +
                "INSERT INTO kobetuallergydata (menukbn, menuid, foodid) VALUES (1, 900701, 900703);" +
                "INSERT INTO foodkindmaster (foodkindid, foodkindcode, foodkindname) VALUES (9007, 9007, '試験食');" +
                "INSERT INTO oneitemmenumaster (groupcode, oneitemmenumasterid, menuname, foodkind, foodkindcode, displayflag, itemcreationdate) VALUES" +
                " ('T007', 900701, '試験の卵焼き', 9007, 9007, true, '2024-05-01'), ('T007', 900702, '試験の白飯', 9007, 9007, true, '2024-05-01');" +
                "INSERT INTO oneitemmenumaterialmaster (groupcode, oneitemmenumaterialmasterid, oneitemmenumasterid, orderno, foodnumber, ingredientname, quantityconsumed, standardunitid) VALUES" +
                " ('T007', 900701, 900701, 1, 'T007-01', '試験の鶏卵', 30, 0), ('T007', 900702, 900701, 2, 'T007-03', '試験の塩', 1, 0), ('T007', 900703, 900702, 1, 'T007-02', '試験の精白米', 150, 0);" +
                "INSERT INTO onemealmenumaster (groupcode, mealmenumasterid, menudate, foodkindcode, menuname, displayflag) VALUES ('T007', 900701, '2024-05-01', 9007, '試験の昼', true);" +
                "INSERT INTO oneitemmenudata (groupcode, itemmenuid, mealmenumasterid, oneitemmenumasterid, orderno) VALUES ('T007', 900701, 900701, 900701, 1), ('T007', 900702, 900701, 900702, 2);" +
                "INSERT INTO onedaymenudata (groupcode, onedaymenuid, menudate, foodkindcode, menuname) VALUES ('T007', 900701, '2024-05-01', 9007, '試験の一日');" +
                "INSERT INTO onemealmenudata (groupcode, mealmenudataid, onedaymenuid, timezoneid, mealmenumasterid) VALUES ('T007', 900701, 900701, 2, 900701);");
        }

        static void Raise(Control control, string onEvent) =>
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null)
                .Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>What a run of a job showed: the message texts and the report dialogs.</summary>
        class Shown
        {
            public List<string> Messages = new List<string>();
            public List<AllergySpPrint> Reports = new List<AllergySpPrint>();
            public bool FileDialog;
        }

        /// <summary>
        /// Does what the user does in each dialog a click opens: answers messages with OK (yes), picks May
        /// 2024, places 試験の一日 in the weekly calendar, and in a report dialog presses the buttons given
        /// (a save goes to saveAs) before it closes it.
        /// </summary>
        static Shown Run(Action click, string[] reportButtons = null, string saveAs = null)
        {
            var shown = new Shown();
            // Answered from the dialog's own loop, so that the timer is free for the dialogs this one opens.
            WhileModal(click, top => top.BeginInvoke((Action)(() => Answer(top, shown, reportButtons, saveAs))));
            return shown;
        }

        static void Answer(Form top, Shown shown, string[] reportButtons, string saveAs)
        {
            if (top is DisplayMessage)
            {
                shown.Messages.Add(Field<Label>(top, "lblMessage").Text);
                Field<Button>(top, "btnOk").PerformClick();
            }
            else if (top is YyMmInput month)
            {
                month.Date = new DateTime(2024, 5, 1);
                Field<Button>(top, "btnOk").PerformClick();
            }
            else if (top is WeekSearch week)
            {
                var grid = Field<C1FlexGrid>(week, "grdDayMenu");
                for (int r = 1; r < grid.Rows.Count; r++)
                    for (int c = 0; c < grid.Cols.Count; c++)
                        if (Equals(grid[r, c], DayMenu)) grid.Row = r;
                Raise(grid, "OnDoubleClick");
                Field<Button>(week, "btnOK").PerformClick();
            }
            else if (top is AllergySpPrint report)
            {
                shown.Reports.Add(report);
                foreach (string button in reportButtons ?? new string[0]) Field<Button>(report, button).PerformClick();
                Field<Button>(report, "button1").PerformClick();
            }
            else if (FindAll<ComboBox>(top).Any(b => b.Text.EndsWith(".xlsx")))   // the save file dialog
            {
                shown.FileDialog = true;
                SaveAs(top, saveAs);
            }
        }

        /// <summary>The allergy tab in a window, after its first search (the search lists every day menu since 2021).</summary>
        static AllergyPrint OpenTab()
        {
            // The installer's key, spelled as PathService reads it (Mono caches a key per spelling).
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GallaNiaOnlineV90\").SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            var form = new Form { Width = 1300, Height = 700 };
            var tab = new AllergyPrint();
            form.Controls.Add(tab);
            form.Show();
            Application.DoEvents();
            return tab;
        }

        /// <summary>Marks 試験の一日 in the tab's search panel and presses OK.</summary>
        static Shown TotalDayMenu(AllergyPrint tab, string[] reportButtons = null, string saveAs = null)
        {
            var panel = Field<UsStatisticsSearch>(tab, "usStatisticsSearch1");
            var grid = Field<C1FlexGrid>(panel, "grdMenu");
            for (int r = 1; r < grid.Rows.Count; r++) if (Equals(grid[r, 1], DayMenu)) grid[r, 0] = "●";
            return Run(() => Field<Button>(panel, "btnOk").PerformClick(), reportButtons, saveAs);
        }

        static SheetView Sheet(AllergySpPrint report) => Field<FpSpread>(report, "Spread1").ActiveSheet;

        /// <summary>The row and column of the first cell that shows the value.</summary>
        static (int, int) Find(SheetView sheet, object value)
        {
            for (int r = 0; r < sheet.RowCount; r++)
                for (int c = 0; c < sheet.ColumnCount; c++)
                    if (Equals(sheet.Cells[r, c].Value, value)) return (r, c);
            throw new Xunit.Sdk.XunitException(value + " is not on the sheet");
        }

        [Fact]
        public void SearchOkPrintsTheDetailSheetWithEachDishUnderItsAllergens()
        {
            AllergyPrint tab = OpenTab();
            Shown shown = TotalDayMenu(tab);

            Assert.Equal("一日献立を集計してもよろしいですか？", Assert.Single(shown.Messages));
            AllergySpPrint report = Assert.Single(shown.Reports);
            Assert.Equal("アレルギー食品詳細一日", report.Text);
            SheetView sheet = Sheet(report);
            (int, int) egg = Find(sheet, "卵"), rice = Find(sheet, "試米"), salt = Find(sheet, "試験の塩");
            Assert.Equal(2, egg.Item1);
            Assert.Equal(2, salt.Item1);
            int omelette = Find(sheet, "試験の卵焼き").Item1, boiledRice = Find(sheet, "試験の白飯").Item1;
            Assert.Equal("●", sheet.Cells[omelette, egg.Item2].Value);
            Assert.Equal("●", sheet.Cells[omelette, salt.Item2].Value);
            Assert.Null(sheet.Cells[omelette, rice.Item2].Value);
            Assert.Equal("■", sheet.Cells[omelette, 4].Value);
            Assert.Equal("試験の鶏卵、試験の塩", sheet.Cells[omelette, 204].Value);
            Assert.Equal("●", sheet.Cells[boiledRice, rice.Item2].Value);
            Assert.Null(sheet.Cells[boiledRice, egg.Item2].Value);
            Assert.Equal("試験の精白米", sheet.Cells[boiledRice, 204].Value);
            Assert.Equal("試験の一日", sheet.Cells[3, 3].Value);

            // Only the report buttons of the kind searched (one day menus) stay enabled.
            Assert.True(Field<Button>(tab, "btnSimplicityDay").Enabled);
            Assert.False(Field<Button>(tab, "btnSimplicityItem").Enabled);
            tab.FindForm().Close();
        }

        [Fact]
        public void AnUncheckedAllergyGroupLeavesItsColumnAndMarksOut()
        {
            AllergyPrint tab = OpenTab();
            Field<UsStatisticsSearch>(tab, "usStatisticsSearch1").AllergyChk3 = false;
            SheetView sheet = Sheet(Assert.Single(TotalDayMenu(tab).Reports));

            Assert.Throws<Xunit.Sdk.XunitException>(() => Find(sheet, "試米"));
            int boiledRice = Find(sheet, "試験の白飯").Item1;
            Assert.Equal("□", sheet.Cells[boiledRice, 4].Value);
            Assert.Equal("", sheet.Cells[boiledRice, 204].Value);
            tab.FindForm().Close();
        }

        [Fact]
        public void ReportButtonsLayOutTheSimpleAndTheMenuSheets()
        {
            AllergyPrint tab = OpenTab();
            TotalDayMenu(tab);

            SheetView simple = Sheet(Assert.Single(Run(() => Field<Button>(tab, "btnSimplicityDay").PerformClick()).Reports));
            int omelette = Find(simple, "試験の卵焼き").Item1;
            Assert.Equal("試験の鶏卵、試験の塩", simple.Cells[omelette, 5].Value);

            AllergySpPrint menuReport = Assert.Single(Run(() => Field<Button>(tab, "btnMenuDay").PerformClick()).Reports);
            Assert.Equal("アレルギー献立表一日", menuReport.Text);
            SheetView menu = Sheet(menuReport);
            (int, int) egg = Find(menu, "試験の鶏卵");
            Assert.Equal("◎", menu.Cells[egg.Item1, egg.Item2 - 1].Value);
            Assert.Equal(30.0, menu.Cells[egg.Item1, egg.Item2 + 1].Value);
            Assert.Equal("昼食", menu.Cells[Find(menu, "試験の卵焼き").Item1, 1].Value);
            tab.FindForm().Close();
        }

        [Fact]
        public void TheSimpleDishSheetListsEachDishWithItsAllergenFoods()
        {
            AllergyPrint tab = OpenTab();
            var panel = Field<UsStatisticsSearch>(tab, "usStatisticsSearch1");
            Field<Button>(panel, "btnItem").PerformClick();
            var grid = Field<C1FlexGrid>(panel, "grdMenu");
            for (int r = 1; r < grid.Rows.Count; r++) if (Equals(grid[r, 1], 900701)) grid[r, 0] = "●";
            Run(() => Field<Button>(panel, "btnOk").PerformClick());

            AllergySpPrint report = Assert.Single(Run(() => Field<Button>(tab, "btnSimplicityItem").PerformClick()).Reports);
            Assert.Equal("アレルギー食品簡易一品", report.Text);
            SheetView sheet = Sheet(report);
            Assert.Equal("試験の鶏卵", sheet.Cells[Find(sheet, "試験の卵焼き").Item1, 2].Value);
            tab.FindForm().Close();
        }

        [Fact]
        public void ExcelOutputIsRefusedWithoutTheOptionAndOtherwiseSavesTheSheet()
        {
            AllergyPrint tab = OpenTab();
            string file = Path.Combine(Path.GetTempPath(), "allergy-" + Guid.NewGuid().ToString("N") + ".xlsx");
            OptionService.blOption[(int)OptionType.Demo] = false;
            Shown refused = TotalDayMenu(tab, new[] { "btnSave" }, file);
            Assert.Contains("この機能はご利用いただけません。", refused.Messages);
            Assert.False(refused.FileDialog);

            OptionService.blOption[(int)OptionType.Demo] = true;
            try
            {
                Shown saved = TotalDayMenu(tab, new[] { "btnSave" }, file);
                Assert.Contains("出力が完了しました。", saved.Messages);
            }
            finally { OptionService.blOption[(int)OptionType.Demo] = false; }
            ISheet sheet;
            using (var stream = File.OpenRead(file)) sheet = WorkbookFactory.Create(stream).GetSheet("アレルギー食品詳細一日");
            File.Delete(file);
            IRow row = Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow)
                .First(r => r?.GetCell(5)?.StringCellValue == "試験の卵焼き");
            Assert.Equal("試験の鶏卵、試験の塩", row.GetCell(204).StringCellValue);
            Assert.Equal("■", row.GetCell(4).StringCellValue);
            tab.FindForm().Close();
        }

        [Fact]
        public void WeeklyMenuPutsTheDishesOnTheirDayAndMarksThemOnlyWithTheWarningOption()
        {
            AllergyPrint tab = OpenTab();
            var marks = new List<object>();
            foreach (bool warning in new[] { true, false })
            {
                OptionService.blOption[(int)OptionType.アレルギー警告機能] = warning;
                try
                {
                    AllergySpPrint report = Assert.Single(Run(() => Field<Button>(tab, "btnWeeklyMenu").PerformClick()).Reports);
                    Assert.Equal("週間献立一日 2024年5月", report.Text);
                    SheetView sheet = Sheet(report);
                    // May 2024 starts on a Wednesday (columns 5 and 6); lunch is the second slot, from row 8.
                    Assert.Equal(1, sheet.Cells[3, 5].Value);
                    Assert.Equal("試験の卵焼き", sheet.Cells[8, 6].Value);
                    Assert.Equal("試験の白飯", sheet.Cells[9, 6].Value);
                    marks.Add(sheet.Cells[8, 5].Value);
                    marks.Add(sheet.Cells[9, 5].Value);
                }
                finally { OptionService.blOption[(int)OptionType.アレルギー警告機能] = false; }
            }
            Assert.Equal(new object[] { "●", "●", "", "" }, marks);
            tab.FindForm().Close();
        }

        [Fact]
        public void ASundayWithManyMealsKeepsItsMenusInsideItsOwnWeek()
        {
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GallaNiaOnlineV90\").SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            // May 2024 starts on a Wednesday, so Sunday the 5th closes the first week line (columns 13 and 14).
            var meals = new List<OneMealWeekMenu>();
            for (int i = 1; i <= 6; i++) meals.Add(new OneMealWeekMenu { Day = 5, MenuName = "日曜の" + i, Allergy = "" });
            using (var report = new AllergySpPrint())
            {
                report.PrExcelMealAllergy(SearchType.週間献立一食検索, meals, 2024, 5);
                SheetView sheet = Sheet(report);
                // Six menus make the first week line six rows high (rows 4 to 9); the next line's day numbers follow.
                Assert.Equal("日曜の6", sheet.Cells[9, 14].Value);
                Assert.Equal(6, sheet.Cells[10, 1].Value);
                Assert.Equal(12, sheet.Cells[10, 13].Value);
            }
        }
    }
}
