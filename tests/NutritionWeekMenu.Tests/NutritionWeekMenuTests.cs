using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input.Interop;
using Microsoft.Win32;
using NPOI.SS.UserModel;
using NutritionSearchForm;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionWeekMenu.Forms;
using NutritionWeekMenu.UserControls;
using Suite.Tests;
using Xunit;
using static Suite.Tests.TestForms;

namespace NutritionWeekMenu.Tests
{
    /// <summary>
    /// The week menu panels, the week editor and the week print on screen under Xvfb (group T010), over two day
    /// menus: tomorrow's 月曜の献立 (breakfast: ごはん with 150 g 精白米, 焼き鮭 with 80 g しろさけ) and the next day's
    /// 火曜の献立 (lunch: うどん with 200 g うどん and 5 g ねぎ), and the saved week 試験の週 of both (a week shows its
    /// days in date order).
    /// </summary>
    [Collection("registry")]
    public class NutritionWeekMenuTests
    {
        const string Db = "eiyoudb";
        const int Monday = 901001, Tuesday = 901002, Week = 901001;
        // Grid offsets in a day block of the editor (WeekMenuFrm.COL_FOODNO, COL_FOODNAME, COL_NUM).
        const int FoodNo = 12, FoodName = 13, Num = 14, Block = 23;

        static NutritionWeekMenuTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            NMService.isGroupId = "T010";
            TimeZoneManager.GetList();
        }

        public NutritionWeekMenuTests()
        {
            foreach (var f in Application.OpenForms.OfType<WeekMenuFrm>().ToList()) Run(f.Close);
            WeekMenu.WeekMenuDsp = false;
            string[] tables = { "onedaymenudata", "onemealmenudata", "onemealmenumaster", "oneitemmenudata", "oneitemmenumaster", "oneitemmenumaterialmaster", "weekmenumaster", "weekmenudata" };
            TestDb.Execute(Db, string.Concat(tables.Select(t => $"DELETE FROM {t} WHERE groupcode = 'T010';")) +
                "DELETE FROM foodkindmaster WHERE foodkindid = 9010; DELETE FROM foodingredientchart WHERE foodid BETWEEN 901001 AND 901004;" +
                "DELETE FROM foodingredientcharttomato WHERE foodid BETWEEN 901001 AND 901004; DELETE FROM foodingredientchartcar WHERE foodid BETWEEN 901001 AND 901004;" +
                "INSERT INTO foodkindmaster (foodkindid, foodkindcode, foodkindname, sortid) VALUES (9010, 9010, '010食', 1);" +
                "INSERT INTO foodingredientchart (foodid, foodnumber, foodname, allergy, foodgroupid) VALUES" +
                " (901001, 'T010-01', '精白米', 0, 1), (901002, 'T010-02', 'しろさけ', 0, 10), (901003, 'T010-03', 'うどん', 0, 1), (901004, 'T010-04', 'ねぎ', 0, 6);" +
                "INSERT INTO foodingredientcharttomato (foodid, calorie, protein) VALUES (901001, 342, 6.1), (901002, 124, 22.3), (901003, 95, 2.6), (901004, 34, 1.4);" +
                "INSERT INTO foodingredientchartcar (foodid, dietaryfibergross) VALUES (901001, 0.5), (901002, 0), (901003, 0.8), (901004, 2.5);" +
                "INSERT INTO onedaymenudata (groupcode, onedaymenuid, menudate, foodkindcode, menuname, noofpersons, scrappageflag, weightchangeflag)" +
                " VALUES ('T010', 901001, CURRENT_DATE + 1, 9010, '月曜の献立', 1, 2, 2), ('T010', 901002, CURRENT_DATE + 2, 9010, '火曜の献立', 1, 2, 2);" +
                "INSERT INTO onemealmenumaster (groupcode, mealmenumasterid, menudate, foodkindcode, menuname, displayflag, noofpersons)" +
                " VALUES ('T010', 901001, CURRENT_DATE + 1, 9010, '月曜朝', false, 1), ('T010', 901002, CURRENT_DATE + 2, 9010, '火曜昼', false, 1);" +
                "INSERT INTO onemealmenudata (groupcode, mealmenudataid, onedaymenuid, timezoneid, mealmenumasterid) VALUES ('T010', 901001, 901001, 1, 901001), ('T010', 901002, 901002, 2, 901002);" +
                "INSERT INTO oneitemmenumaster (groupcode, oneitemmenumasterid, menuname, displayflag, noofpersons)" +
                " VALUES ('T010', 901001, 'ごはん', false, 1), ('T010', 901002, '焼き鮭', false, 1), ('T010', 901003, 'うどん', false, 1);" +
                "INSERT INTO oneitemmenudata (groupcode, itemmenuid, mealmenumasterid, orderno, oneitemmenumasterid)" +
                " VALUES ('T010', 901001, 901001, 1, 901001), ('T010', 901002, 901001, 2, 901002), ('T010', 901003, 901002, 1, 901003);" +
                "INSERT INTO oneitemmenumaterialmaster (groupcode, oneitemmenumaterialmasterid, oneitemmenumasterid, orderno, foodnumber, ingredientname, quantityconsumed) VALUES" +
                " ('T010', 901001, 901001, 1, 'T010-01', '精白米', 150), ('T010', 901002, 901002, 1, 'T010-02', 'しろさけ', 80)," +
                " ('T010', 901003, 901003, 1, 'T010-03', 'うどん', 200), ('T010', 901004, 901003, 2, 'T010-04', 'ねぎ', 5);" +
                "INSERT INTO weekmenumaster (groupcode, weekmenumastergroupid, menuadddate, weekname) VALUES ('T010', 901001, CURRENT_DATE + 1, '試験の週');" +
                "INSERT INTO weekmenudata (groupcode, weekmenumastergroupid, daymenuid) VALUES ('T010', 901001, 901002), ('T010', 901001, 901001);");
        }

        static void Click(object owner, string handler) => Call(owner, handler, null, EventArgs.Empty);

        /// <summary>Moves the grid to the row holding the ID (in column 0, or the given one).</summary>
        static void PickRow(C1FlexGrid grid, int id, int col = 0)
        {
            grid.Row = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).First(r => Convert.ToString(grid[r, col]) == id.ToString());
        }

        /// <summary>What the dialogs of a click showed.</summary>
        class Shown
        {
            public List<string> Messages = new List<string>();
            public List<string> Reports = new List<string>();
            public string[] Nutrients;
            public bool FileDialog;
        }

        /// <summary>
        /// Clicks, and does what the user does in each dialog that opens: answers messages with OK (yes), keeps the
        /// meal name offered, picks the given day or week in the search, reads the nutrient list, and in the report
        /// presses the given buttons (a save goes to saveAs) before it closes it.
        /// </summary>
        static Shown Run(Action click, int pick = 0, string[] reportButtons = null, string saveAs = null)
        {
            var shown = new Shown();
            WhileModal(click, top =>
            {
                if (top is DisplayMessage)
                {
                    shown.Messages.Add(Field<Label>(top, "lblMessage").Text);
                    Field<Button>(top, "btnOk").PerformClick();
                }
                else if (top is NutritionControls.Forms.OneMealName)
                {
                    Field<Button>(top, "btnOK").PerformClick();
                }
                else if (top is NutritionSearch search)
                {
                    PickRow(Field<Panel>(search, "pnlDaySearch").Visible ? Field<C1FlexGrid>(search, "grdDayMenu") : Field<C1FlexGrid>(search, "grdWeekGroupMenu"), pick);
                    Field<Button>(search, "btnOK").PerformClick();
                }
                else if (top is DlgTomatoList list)
                {
                    var grid = Field<C1FlexGrid>(list, "grdGoal");
                    shown.Nutrients = Enumerable.Range(1, 22).Select(r => grid[r, 1] + " " + grid[r, 2] + " " + grid[r, 3]).ToArray();
                    list.Close();
                }
                else if (top is WeekSpPrint report)
                {
                    // Pressed after this tick: the timer does not tick again while its handler runs.
                    shown.Reports.Add(report.Text);
                    report.BeginInvoke((Action)(() =>
                    {
                        foreach (string button in reportButtons ?? new string[0]) Field<Button>(report, button).PerformClick();
                        Field<Button>(report, "button1").PerformClick();
                    }));
                }
                else if (top.GetType().FullName.Contains("DialogForm"))
                {
                    shown.FileDialog = true;
                    SaveAs(top, saveAs);
                }
            });
            return shown;
        }

        static T Show<T>(T panel) where T : Control
        {
            var form = new Form { Width = 1220, Height = 660 };
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
            return panel;
        }

        static WeekMenuFrm Editor() => Application.OpenForms.OfType<WeekMenuFrm>().Single();

        /// <summary>The editor over the saved week, opened from the week list as the main form's tab does.</summary>
        static WeekMenuFrm OpenWeek()
        {
            var group = Show(new WeekMenuGroup { GroupCode = "T010" });
            PickRow(Field<C1FlexGrid>(group, "grdWeekGroupMenu"), Week);
            Click(group, "btnWeekMenu_Click");
            group.FindForm().Close();
            return Editor();
        }

        static void DayMenu(WeekMenuFrm editor, int day, string command)
        {
            editor.GetType().GetField("dayPopupCol", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(editor, day);
            Call(editor, "dayPopup", new MenuItem(command), EventArgs.Empty);
        }

        static string Cell(WeekMenuFrm editor, int row, int day, int offset) => Convert.ToString(Field<C1FlexGrid>(editor, "grdFoodList")[row, day * Block + offset]);

        static object Scalar(string sql) => TestDb.Scalar(Db, sql);

        [Fact]
        public void DayMenusPickedInTheListOpenAsAWeekThatIsSaved()
        {
            var set = Show(new WeekMenuSet());
            var grid = Field<C1FlexGrid>(set, "grdMenu");
            Assert.Equal("朝食", grid.Cols[7].Caption);
            foreach (int id in new[] { Monday, Tuesday })
            {
                PickRow(grid, id, 1);
                Click(set, "grdMenu_DoubleClick");
            }
            Assert.Equal(2, Field<ListView>(set, "listMenu").Items.Count);
            Run(() => Click(set, "btnWeekMenu_Click"));
            WeekMenuFrm editor = Editor();
            Assert.Equal("月曜の献立", Field<TextBox>(editor, "txtMenuName1").Text);
            Assert.Equal("火曜の献立", Field<TextBox>(editor, "txtMenuName2").Text);
            Assert.Equal(new[] { "★", "ごはん" }, new[] { Cell(editor, 1, 0, FoodNo).Trim(), Cell(editor, 1, 0, FoodName) });
            Assert.Equal(new[] { "精白米", "150" }, new[] { Cell(editor, 2, 0, FoodName), Cell(editor, 2, 0, Num) });

            Field<TextBox>(editor, "txtWeekMenuName").Text = "新しい週";
            Field<Date>(editor, "dtWeekMenuDate").Value = DateTime.Today.AddDays(3);
            Assert.Contains("週間献立を保存しました。", Run(() => Click(editor, "btnGroupAdd_Click")).Messages);
            object weekId = Scalar("SELECT weekmenumastergroupid FROM weekmenumaster WHERE groupcode = 'T010' AND weekname = '新しい週'");
            Assert.Equal("901001,901002", Scalar($"SELECT string_agg(daymenuid::text, ',' ORDER BY daymenuid) FROM weekmenudata WHERE weekmenumastergroupid = {weekId} AND groupcode = 'T010'"));
            Run(editor.Close);
            Assert.False(WeekMenu.WeekMenuDsp);
            set.FindForm().Close();
        }

        [Fact]
        public void ASavedWeekIsListedAndReopensWithItsDaysWhileOneEditorAtATimeOpens()
        {
            var group = Show(new WeekMenuGroup { GroupCode = "T010" });
            var grid = Field<C1FlexGrid>(group, "grdWeekGroupMenu");
            Assert.Equal("試験の週", grid[1, 2]);
            PickRow(grid, Week);
            Click(group, "grdWeekGroupMenu_DoubleClick");
            WeekMenuFrm editor = Editor();
            Assert.Equal("試験の週", Field<TextBox>(editor, "txtWeekMenuName").Text);
            Assert.Equal(new[] { "月曜の献立", "火曜の献立" }, new[] { "txtMenuName1", "txtMenuName2" }.Select(n => Field<TextBox>(editor, n).Text));
            int lunch = Enumerable.Range(1, 30).First(r => Cell(editor, r, 1, FoodName) == "うどん");
            Assert.Equal("昼食", Cell(editor, lunch, 0, 0));
            Assert.Equal("5", Cell(editor, lunch + 2, 1, Num));

            Assert.Contains("献立が選択されていません。", Run(() => Click(group, "btnWeekMenu_Click")).Messages);
            Assert.Single(Application.OpenForms.OfType<WeekMenuFrm>());
            editor.Close();
            group.FindForm().Close();
        }

        [Fact]
        public void AWeekIsSavedOnlyWithItsNameAndEveryShownDaySaved()
        {
            WeekMenuFrm editor = OpenWeek();
            var name = Field<TextBox>(editor, "txtWeekMenuName");
            name.Text = "";
            Assert.StartsWith("献立の入力内容を確認してください。", Assert.Single(Run(() => Click(editor, "btnGroupAdd_Click")).Messages));
            name.Text = "試験の週";
            Field<TextBox>(editor, "txtMenuName2").Text = "火曜の献立（未保存）";
            Assert.StartsWith("一日献立が保存されていません。", Assert.Single(Run(() => Click(editor, "btnGroupAdd_Click")).Messages));
            Assert.Equal(1L, Scalar("SELECT count(*) FROM weekmenumaster WHERE groupcode = 'T010'"));

            Field<TextBox>(editor, "txtMenuName2").Text = "火曜の献立";
            Call(editor, "UpdateKbnSet", 1, false);
            Shown saved = Run(() => Click(editor, "btnGroupAdd_Click"));   // the week of the same name and date is overwritten
            Assert.Contains("同じ名前と日付の週間献立があります。上書きしてもよろしいですか？", saved.Messages);
            Assert.Contains("週間献立を保存しました。", saved.Messages);
            Assert.Equal("901001,901002", Scalar("SELECT string_agg(daymenuid::text, ',' ORDER BY daymenuid) FROM weekmenudata WHERE groupcode = 'T010'"));
            Assert.Equal(1L, Scalar("SELECT count(*) FROM weekmenumaster WHERE groupcode = 'T010'"));
            Run(editor.Close);
        }

        [Fact]
        public void ADayAndAMealAreSavedFromTheirColumn()
        {
            WeekMenuFrm editor = OpenWeek();
            Field<TextBox>(editor, "txtMenuName1").Text = "月曜の献立２";
            Assert.Contains("データを更新しました。", Run(() => DayMenu(editor, 0, "一日献立登録")).Messages);
            object day = Scalar("SELECT onedaymenuid FROM onedaymenudata WHERE groupcode = 'T010' AND menuname = '月曜の献立２'");
            Assert.Equal("ごはん/150,焼き鮭/80", Scalar("SELECT string_agg(im.menuname || '/' || m.quantityconsumed, ',' ORDER BY d.orderno) FROM onemealmenudata md" +
                " JOIN oneitemmenudata d ON d.mealmenumasterid = md.mealmenumasterid AND d.groupcode = 'T010'" +
                " JOIN oneitemmenumaster im ON im.oneitemmenumasterid = d.oneitemmenumasterid AND im.groupcode = 'T010'" +
                $" JOIN oneitemmenumaterialmaster m ON m.oneitemmenumasterid = im.oneitemmenumasterid AND m.groupcode = 'T010' WHERE md.onedaymenuid = {day} AND md.timezoneid = 1"));

            var grid = Field<C1FlexGrid>(editor, "grdFoodList");
            grid.Row = Enumerable.Range(1, 30).First(r => Cell(editor, r, 1, FoodName) == "うどん");
            grid.Col = Block + FoodName;
            Run(() => Call(editor, "mealPopup", new MenuItem("一食献立登録"), EventArgs.Empty));
            Assert.Equal(1L, Scalar("SELECT count(*) FROM onemealmenumaster m JOIN oneitemmenudata d ON d.mealmenumasterid = m.mealmenumasterid AND d.groupcode = 'T010'" +
                " WHERE m.groupcode = 'T010' AND m.menuname = '火曜の献立の昼食' AND m.displayflag"));
            Run(editor.Close);
        }

        [Fact]
        public void ADoubleClickedFoodIsHandedOnWithTheFoodIDOfItsOwnDay()
        {
            WeekMenuFrm editor = OpenWeek();
            NutritionService.BObject.OneItemMenuMeterialMaster picked = null;
            editor.GridItemMatSelected += food => picked = food;
            var grid = Field<C1FlexGrid>(editor, "grdFoodList");
            grid.Row = Enumerable.Range(1, 30).First(r => Cell(editor, r, 1, FoodName) == "ねぎ");
            grid.Col = Block + FoodName;
            Call(editor, "grdFoodList_DoubleClick", grid, EventArgs.Empty);
            Assert.Equal("901004 T010-04 5", $"{picked.FoodID} {picked.FoodNumber} {picked.QuantityConsumed}");
            Run(editor.Close);
        }

        [Fact]
        public void ADayFoundInTheDaySearchFillsItsColumnAndItsNutrientsAddUp()
        {
            WeekMenuFrm editor = OpenWeek();
            Run(() => DayMenu(editor, 2, "一日献立検索"), pick: Monday);
            Assert.Equal("月曜の献立", Field<TextBox>(editor, "txtMenuName3").Text);
            Assert.Equal("焼き鮭", Cell(editor, 4, 2, FoodName));

            Shown shown = Run(() => Click(editor, "btnTomato3_Click"));
            Assert.Equal("エネルギー 612 kcal", shown.Nutrients[0]);   // 150 g × 342 + 80 g × 124 per 100 g
            Assert.Equal("たんぱく質 27.0 g", shown.Nutrients[1]);
            Run(editor.Close);
        }

        [Fact]
        public void TheWeekPrintIsRefusedUnpaidAndOtherwiseSavesTheWeekAsAWorkbook()
        {
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GallaNiaOnlineV90\").SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            var print = Show(new WeekMenuPrint());
            string file = Path.Combine(Path.GetTempPath(), "week-" + Guid.NewGuid().ToString("N") + ".xlsx");
            Shown refused = Run(() => Click(print, "btnPrint_Click"), Week, new[] { "btnSave" }, file);
            Assert.Equal("週間献立　試験の週", Assert.Single(refused.Reports));
            Assert.Contains("この機能はご利用いただけません。", refused.Messages);
            Assert.False(refused.FileDialog);

            OptionService.blOption[(int)OptionType.Demo] = true;
            try { Assert.Contains("出力が完了しました。", Run(() => Click(print, "btnPrint_Click"), Week, new[] { "btnSave" }, file).Messages); }
            finally { OptionService.blOption[(int)OptionType.Demo] = false; }
            ISheet sheet;
            using (var stream = File.OpenRead(file)) sheet = WorkbookFactory.Create(stream).GetSheetAt(0);
            File.Delete(file);
            Func<int, int, string> cell = (r, c) => sheet.GetRow(r)?.GetCell(c)?.ToString();
            Assert.Equal("試験の週", cell(1, 5));
            Assert.Equal(new[] { "月曜の献立", "火曜の献立" }, new[] { cell(2, 2), cell(2, 7) });
            int rice = Enumerable.Range(5, 20).First(r => cell(r, 3) == "精白米");
            Assert.Equal(new[] { "朝食", "150" }, new[] { cell(rice, 1), cell(rice, 5) });
            int udon = Enumerable.Range(5, 20).First(r => cell(r, 8) == "うどん" && cell(r, 7).Trim() == "★");
            Assert.Equal("昼食", cell(udon, 1));
            print.FindForm().Close();
        }
    }
}
