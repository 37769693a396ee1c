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
using NutritionOrder.Forms;
using NutritionOrder.UserControls;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;
using static Suite.Tests.TestForms;

namespace NutritionOrder.Tests
{
    /// <summary>
    /// The order screens on a form under Xvfb, as the main form hosts them, over group T023: the day menu 試験の一日
    /// (2030-04-01, lunch 試験の昼: 試験のご飯 with 80 g of 試験の米 and 試験の卵焼き with 50 g of 試験の卵), whose food kind
    /// 試験発注食 belongs to the division 一般食, and two suppliers, 試験商店 (rice, 1000 g bags at 500 yen) and 試験卵屋
    /// (eggs, 50 g at 30 yen).
    /// </summary>
    [Collection("registry")]
    public class NutritionOrderTests
    {
        const string Db = "eiyoudb";

        static NutritionOrderTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            NMService.isGroupId = "T023";
            if (NMService.isTimeZone.Count == 0)
                foreach (var name in new[] { "朝食", "昼食", "夕食", "間食" }) NMService.isTimeZone.Add(new TimeZoneMaster { TimeName = name });
        }

        static void Seed()
        {
            string[] orTables = { "OrDayMenuInfo", "OrMealMenuInfo", "OrItemMenuInfo", "OrMenuFoodInfo", "OrFoodHatuInfo", "OrDayNumDen", "OrShireMst",
                "OrFoodShireInfo", "OrFoodShireHistory", "OrKindKbnInfo", "OrKindInfo", "OrNumDenInfo", "OrNumDenData", "OrBasicInfo" };
            TestDb.Execute(Db, string.Concat(orTables.Select(t => $"DELETE FROM {t} WHERE groupcode IN ('T023', 'T23X');")) +
                "DELETE FROM onedaymenudata WHERE groupcode = 'T023'; DELETE FROM onemealmenudata WHERE groupcode = 'T023';" +
                "DELETE FROM onemealmenumaster WHERE groupcode = 'T023'; DELETE FROM oneitemmenudata WHERE groupcode = 'T023';" +
                "DELETE FROM oneitemmenumaster WHERE groupcode = 'T023'; DELETE FROM oneitemmenumaterialmaster WHERE groupcode = 'T023';" +
                "DELETE FROM foodingredientchart WHERE foodid IN (902301, 902302); DELETE FROM foodkindmaster WHERE foodkindid = 9023;" +
                "DELETE FROM foodgroup WHERE foodgroupid IN (2301, 2302);" +
                "INSERT INTO foodgroup (foodgroupid, foodgroupname, sortid) VALUES (2301, '試験の穀類', 2301), (2302, '試験の卵類', 2302);" +
                "INSERT INTO foodkindmaster (foodkindid, foodkindcode, foodkindname) VALUES (9023, 9023, '試験発注食');" +
                "INSERT INTO foodingredientchart (foodid, indxno, foodnumber, foodname, ingredientname, foodgroupid) VALUES" +
                " (902301, 902301, 'T023-01', '試験の米', '試験の米', 2301), (902302, 902302, 'T023-02', '試験の卵', '試験の卵', 2302);" +
                "INSERT INTO oneitemmenumaster (groupcode, oneitemmenumasterid, menuname, foodkind, displayflag, itemcreationdate) VALUES" +
                " ('T023', 902301, '試験のご飯', 9023, true, '2030-04-01'), ('T023', 902302, '試験の卵焼き', 9023, true, '2030-04-01');" +
                "INSERT INTO oneitemmenumaterialmaster (groupcode, oneitemmenumaterialmasterid, oneitemmenumasterid, orderno, foodnumber, ingredientname, quantityconsumed, standardunitid) VALUES" +
                " ('T023', 902301, 902301, 1, 'T023-01', '試験の米', 80, 0), ('T023', 902302, 902302, 1, 'T023-02', '試験の卵', 50, 0);" +
                "INSERT INTO onemealmenumaster (groupcode, mealmenumasterid, menudate, foodkindcode, menuname, displayflag) VALUES ('T023', 902301, '2030-04-01', 9023, '試験の昼', true);" +
                "INSERT INTO oneitemmenudata (groupcode, itemmenuid, mealmenumasterid, oneitemmenumasterid, orderno) VALUES ('T023', 902301, 902301, 902301, 1), ('T023', 902302, 902301, 902302, 2);" +
                "INSERT INTO onedaymenudata (groupcode, onedaymenuid, menudate, foodkindcode, menuname) VALUES ('T023', 902301, '2030-04-01', 9023, '試験の一日');" +
                "INSERT INTO onemealmenudata (groupcode, mealmenudataid, onedaymenuid, timezoneid, mealmenumasterid) VALUES ('T023', 902301, 902301, 2, 902301);" +
                "DELETE FROM OrKindKbnInfo WHERE groupcode = 'T23X';" +   // another group's division of the same name
                "INSERT INTO OrKindKbnInfo (groupcode, kindkbnid, sortid, kindkbnname) VALUES ('T023', 1, 1, '一般食'), ('T23X', 1, 1, '一般食');" +
                "INSERT INTO OrKindInfo (groupcode, foodkindid, foodkindname, sortid, kbn1) VALUES ('T023', 9023, '試験発注食', 1, '◎');" +
                "INSERT INTO OrNumDenInfo (groupcode, numdenid, sortid, numdenname) VALUES ('T023', 1, 1, '病棟A');" +
                "INSERT INTO OrShireMst (groupcode, shireid, shirename, tel, fax) VALUES ('T023', 1, '試験商店', '03-0000-0001', ''), ('T023', 2, '試験卵屋', '', '');" +
                "INSERT INTO OrFoodShireInfo (groupcode, shireinfoid, foodid, shireid, shirefoodname, shiretani, kikaku, tanka, hatutaisyoukbn, shirekbn, zaikokbn, deletekbn) VALUES" +
                " ('T023', 1, 'T023-01', 1, '試験米', '袋', 1000, 500, true, 2301, false, false), ('T023', 2, 'T023-02', 2, '試験卵', '個', 50, 30, true, 2302, false, false);");
        }

        static void Raise(Control control, string onEvent) =>
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null)
                .Invoke(control, new object[] { EventArgs.Empty });

        static T Show<T>(T screen) where T : Control
        {
            var form = new Form { Width = 1300, Height = 720 };
            form.Controls.Add(screen);
            form.Show();
            Application.DoEvents();
            return screen;
        }

        /// <summary>
        /// Runs a click; each modal window it opens is handed to answer (which acts in it), and a message is
        /// answered with its first button (OK, or yes). Returns the messages shown.
        /// </summary>
        static List<string> Run(Action click, Action<Form> answer = null)
        {
            var messages = new List<string>();
            WhileModal(click, top =>
            {
                if (top is DisplayMessage)
                {
                    messages.Add(Field<Label>(top, "lblMessage").Text);
                    Field<Button>(top, "btnOk").PerformClick();
                }
                else if (answer != null) top.BeginInvoke(answer, top);   // after this tick: Mono's timer does not tick inside its own handler
            });
            return messages;
        }

        static int RowOf(C1FlexGrid grid, string column, object value) =>
            Enumerable.Range(1, grid.Rows.Count - 1).First(r => Equals(grid[r, column]?.ToString(), value.ToString()));

        /// <summary>In the 発注設定 dialog: picks 試験の一日 for 一般食 with 20 people and the slip 病棟A, then OK.</summary>
        static void PickDayMenu(Form top)
        {
            var search = (OrderSearch)top;
            var grid = Field<C1FlexGrid>(search, "grdDayMenu");
            grid.Row = RowOf(grid, "OneDayMenuID", 902301);
            Raise(grid, "OnDoubleClick");
            Raise(grid, "OnDoubleClick");   // a second double-click takes the menu back out
            Assert.Equal(1, Field<C1FlexGrid>(search, "listDayMenu").Rows.Count);
            Raise(grid, "OnDoubleClick");
            Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(search, "cmbDayNoOfPersons").SelectedIndex = 19;
            Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(search, "cmbDayNoOfFood").SelectedIndex = 0;
            Field<GrapeCity.Win.Input.Interop.Date>(search, "datDayOrder").Value = new DateTime(2030, 3, 25);
            Field<Button>(search, "btnOK").PerformClick();
        }

        [Fact]
        public void OrderingADayMenuListsItsFoodsByUnitAndOrdersTheTickedOnes()
        {
            Seed();
            var order = Show(new NutritionOrder.UserControls.NutritionOrder());
            List<string> messages = Run(() => Field<Button>(order, "btnSerch").PerformClick(), PickDayMenu);
            Assert.Contains("保存しました。", messages);
            var grid = Field<C1FlexGrid>(order, "grdFood");
            int rice = RowOf(grid, "仕入食品名", "試験米");
            Assert.Equal(1600.0, Convert.ToDouble(grid[rice, "必要量"]));   // 20 people × 80 g
            Assert.Equal(2.0, Convert.ToDouble(grid[rice, "発注量"]));      // rounded up to 1000 g bags
            Assert.Equal(1000.0, Convert.ToDouble(grid[rice, "発注額"]));

            Field<DateTimePicker>(order, "dtDate").Value = new DateTime(2030, 3, 28);
            Field<Button>(order, "btnSelectMenuAll").PerformClick();
            Assert.Contains("発注しました。", Run(() => Field<Button>(order, "btnOK").PerformClick()));
            Assert.Null(grid[1, "食品発注情報ID"]);   // nothing left to order
            order.FindForm().Close();
            Assert.Equal("2 2030-03-28 20 2030-03-28", string.Join(" ", new[] { "試験米", "試験卵" }.Select(food => TestDb.Scalar(Db,
                $"SELECT hatutani || ' ' || to_char(hatudate, 'YYYY-MM-DD') FROM OrFoodHatuInfo WHERE groupcode = 'T023' AND shirefoodname = '{food}' AND hatukbn"))));
        }

        [Fact]
        public void ADaySearchByFoodKindDivisionListsItsMenusWhenAllTheDayMenusTogetherAreOverTheLimit()
        {
            Seed();   // with a second day menu, of a food kind in no division, over a limit of one
            TestDb.Execute(Db, "INSERT INTO onedaymenudata (groupcode, onedaymenuid, menudate, foodkindcode, menuname) VALUES ('T023', 902302, '2030-04-02', 9024, '試験の二日');" +
                "INSERT INTO onemealmenudata (groupcode, mealmenudataid, onedaymenuid, timezoneid, mealmenumasterid) VALUES ('T023', 902302, 902302, 2, 902301)");
            int searchMax = NMService.SearchMax;
            NMService.SearchMax = 1;
            string listed = null;
            try
            {
                var order = Show(new NutritionOrder.UserControls.NutritionOrder());
                Run(() => Field<Button>(order, "btnSerch").PerformClick(), top =>
                {
                    var division = Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(top, "cmbDayFoodKindDev");
                    division.SelectedIndex = division.FindStringExact("一般食");
                    listed = Field<C1FlexGrid>(top, "grdDayMenu")[1, "MenuName"]?.ToString();
                    Field<Button>(top, "btnCancel").PerformClick();
                });
                order.FindForm().Close();
            }
            finally { NMService.SearchMax = searchMax; }
            Assert.Equal("試験の一日", listed);
        }

        [Fact]
        public void TheDaySearchOffersOnlyTheGroupsOwnDivisionsAndSlips()
        {
            Seed();   // another group has a division and a slip of its own
            TestDb.Execute(Db, "INSERT INTO OrKindKbnInfo (groupcode, kindkbnid, sortid, kindkbnname) VALUES ('T23X', 2, 2, 'よその区分');" +
                "INSERT INTO OrNumDenInfo (groupcode, numdenid, sortid, numdenname) VALUES ('T23X', 2, 2, 'よその病棟')");
            var order = Show(new NutritionOrder.UserControls.NutritionOrder());
            var offered = new List<int>();
            Run(() => Field<Button>(order, "btnSerch").PerformClick(), top =>
            {
                offered.Add(Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(top, "cmbDayFoodKindDev").FindStringExact("よその区分"));
                offered.Add(Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(top, "cmbDayNoOfFood").FindStringExact("よその病棟"));
                Field<Button>(top, "btnCancel").PerformClick();
            });
            order.FindForm().Close();
            Assert.Equal(new[] { -1, -1 }, offered);
        }

        [Fact]
        public void OrderingOneItemMenusLeavesAnotherGroupsMenusUnordered()
        {
            Seed();   // another group waits to order its own one-item menu of the same ID
            TestDb.Execute(Db, "INSERT INTO OrItemMenuInfo (groupcode, itemmenuid, itemmenuname, menukbn, hatukbn, deletekbn, num, numyobi) VALUES" +
                " ('T023', 1, '試験のご飯', true, false, false, 20, 0), ('T23X', 1, 'よその卵焼き', true, false, false, 10, 0);" +
                "INSERT INTO OrMenuFoodInfo (groupcode, menufoodid, menukbn, itemmenuid, foodid, usa) VALUES ('T023', 1, 3, 1, 'T023-01', 80), ('T23X', 1, 3, 1, 'T023-02', 50)");
            bool ordered = false;
            Assert.Empty(Run(() => ordered = NutritionOrder.BLogic.OneItemMenuOrderDataManager.Order("T023", new DateTime(2030, 3, 28))
                && NutritionOrder.BLogic.OneItemMenuOrderDataManager.SetDate("T023", new DateTime(2030, 3, 28))));
            Assert.True(ordered);
            Assert.Equal("試験米 1600", TestDb.Scalar(Db, "SELECT string_agg(shirefoodname || ' ' || hatunum, ' ') FROM OrFoodHatuInfo WHERE groupcode = 'T023'"));
            Assert.Equal("false", TestDb.Scalar(Db, "SELECT hatukbn || coalesce(' ' || hatudate, '') FROM OrItemMenuInfo WHERE groupcode = 'T23X'"));   // nor dated
        }

        [Fact]
        public void ADayOrderWithoutTheWasteSettingOrdersTheAmountsWithoutWaste()
        {
            Seed();   // a day menu of 20 people saved while waste counted: 100 g of rice with waste, 80 g without
            TestDb.Execute(Db, "INSERT INTO OrDayMenuInfo (groupcode, daymenuid, num) VALUES ('T023', 1, 20);" +
                "INSERT INTO OrMealMenuInfo (groupcode, mealmenuid, daymenuid, menukbn, hatukbn, kindkbnname) VALUES ('T023', 1, 1, true, false, '一般食');" +
                "INSERT INTO OrItemMenuInfo (groupcode, itemmenuid, mealmenuid) VALUES ('T023', 1, 1);" +
                "INSERT INTO OrMenuFoodInfo (groupcode, menufoodid, menukbn, itemmenuid, foodid, usa, scrappagenousage) VALUES ('T023', 1, 1, 1, 'T023-01', 100, 80)");
            int scrappage = NMService.Scrappage;
            NMService.Scrappage = 0;   // 考慮しない
            try { Assert.Empty(Run(() => Assert.True(NutritionOrder.BLogic.OneDayMenuOrderDataManager.Order("T023", "", new DateTime(2030, 3, 28))))); }
            finally { NMService.Scrappage = scrappage; }
            Assert.Equal(1600.0, TestDb.Scalar(Db, "SELECT hatunum FROM OrFoodHatuInfo WHERE groupcode = 'T023'"));
        }

        /// <summary>Orders placed on 2030-03-28 for delivery on 2030-04-01: 2 bags of rice and 20 eggs.</summary>
        static void SeedOrders() => TestDb.Execute(Db,
            "INSERT INTO OrFoodHatuInfo (groupcode, foodhatuid, shireid, shirename, shirefoodname, shiretani, kikaku, tanka, tax, hatunum, hatutani, hatukbn, yoteidate, hatudate, foodid, shirekbn, zaikokbn, kindid, deletekbn, syori) VALUES" +
            " ('T023', 902301, 1, '試験商店', '試験米', '袋', 1000, 500, 8, 1600, 2, true, '2030-04-01', '2030-03-28', 'T023-01', '試験の穀類', false, 1, false, false)," +
            " ('T023', 902302, 2, '試験卵屋', '試験卵', '個', 50, 30, 8, 1000, 20, true, '2030-04-01', '2030-03-28', 'T023-02', '試験の卵類', false, 1, false, false)");

        static OrderPrint OpenPrintTab()
        {
            // The installer's key, spelled as PathService reads it: the templates are in the test's folder.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GallaNiaOnlineV90\").SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            OptionService.blOption[(int)OptionType.過去献立入力機能強化1] = true;
            try { return Show(new OrderPrint()); }
            finally { OptionService.blOption[(int)OptionType.過去献立入力機能強化1] = false; }
        }

        /// <summary>Picks the report button, then OK in the date input; each report dialog is handed to report and closed.</summary>
        static List<string> PrintReport(OrderPrint tab, string button, Action<OrderSpPrint> report)
        {
            Button kind = tab.Controls.Find(button, true).OfType<Button>().Single();
            List<string> messages = Run(() => kind.PerformClick());
            var input = Field<NutritionSearchForm.UserControls.UsOrderDateInput>(tab, "usOrderDateInput1");
            messages.AddRange(Run(() => Field<Button>(input, "btnOk").PerformClick(), top =>
            {
                if (top is OrderSpPrint sp)
                {
                    report(sp);
                    Field<Button>(sp, "button1").PerformClick();
                }
                else SaveAs(top, Path.Combine(Path.GetTempPath(), "T023-業者毎発注書.xlsx"));
            }));
            return messages;
        }


        [Fact]
        public void TheOrderSheetOfADayHasASheetPerSupplierAndIsSavedAsAWorkbook()
        {
            Seed();
            SeedOrders();
            OrderPrint tab = OpenPrintTab();
            string file = Path.Combine(Path.GetTempPath(), "T023-業者毎発注書.xlsx");
            File.Delete(file);
            bool refusedWithoutFile = false;
            try
            {
                List<string> messages = PrintReport(tab, "btnPrintKind01", sp =>
                {
                    var spread = Field<FpSpread>(sp, "Spread1");
                    Assert.Equal(2, spread.Sheets.Count);
                    Assert.Equal("試験商店　様", spread.Sheets[0].Cells[3, 1].Value);
                    Assert.Equal("試験米", spread.Sheets[0].Cells[9, 1].Value);
                    Assert.Equal("2000g", spread.Sheets[0].Cells[9, 2].Value);
                    Field<Button>(sp, "btnSave").PerformClick();   // the demo edition saves nothing
                    refusedWithoutFile = !File.Exists(file);
                    OptionService.blOption[(int)OptionType.Demo] = true;
                    Field<Button>(sp, "btnSave").PerformClick();
                });
                Assert.Equal(new[] { "この機能はご利用いただけません。", "出力が完了しました。" }, messages);
                Assert.True(refusedWithoutFile);
            }
            finally { OptionService.blOption[(int)OptionType.Demo] = false; }
            tab.FindForm().Close();
            IWorkbook book;
            using (var stream = File.OpenRead(file)) book = WorkbookFactory.Create(stream);
            File.Delete(file);
            Assert.Equal(" 試験卵屋", book.GetSheetAt(1).SheetName);
            Assert.Equal("20(個)", book.GetSheetAt(1).GetRow(9).GetCell(3).StringCellValue);
        }

        [Fact]
        public void TheDivisionOrderSheetSumsTheOrdersOfTheGroupsOwnDivisions()
        {
            Seed();   // another group also has a division with SortId 1
            SeedOrders();
            OrderPrint tab = OpenPrintTab();
            PrintReport(tab, "btnPrintKind02", sp =>
            {
                SheetView sheet = Field<FpSpread>(sp, "Spread1").Sheets[0];
                int rice = Enumerable.Range(0, sheet.RowCount).First(r => Equals(sheet.Cells[r, 1].Value, "試験米"));
                Assert.Equal("2000g", sheet.Cells[rice, 2].Value);
                Assert.Equal("2袋", sheet.Cells[rice, 13].Value);
            });
            tab.FindForm().Close();
        }

        /// <summary>Types a value into a grid cell through the grid's editor, as a user does.</summary>
        static void Edit(C1FlexGrid grid, int row, int col, string text)
        {
            grid.Row = row;
            grid.Col = col;
            grid.StartEditing(row, col);
            grid.Editor.Text = text;
            grid.FinishEditing();
        }

        [Fact]
        public void TheHistoryListsTheOrdersOfADayAndDeletesThem()
        {
            Seed();
            SeedOrders();
            var history = Show(new NutritionOrderHistory());
            Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(history, "cmbOrder").SelectedIndex = 0;   // 即日発注食品
            Field<DateTimePicker>(history, "dtDate").Value = new DateTime(2030, 3, 28);
            var grid = Field<C1FlexGrid>(history, "grdFood");
            int eggs = RowOf(grid, "仕入れ食品名", "試験卵");
            Assert.Equal("試験卵屋 20 1000 600", $"{grid[eggs, "業者"]} {grid[eggs, "発注量"]} {grid[eggs, "発注g数"]} {grid[eggs, "発注額"]}");

            Assert.Contains("データを削除しました。", Run(() => Field<Button>(history, "btnDelete").PerformClick()));
            history.FindForm().Close();
            Assert.Equal(0L, TestDb.Scalar(Db, "SELECT count(*) FROM OrFoodHatuInfo WHERE groupcode = 'T023'"));
        }

        [Fact]
        public void ACostEditedOnTheCostScreenIsRegistered()
        {
            Seed();
            NMService.isOrderSettingChanged = true;   // as the main form leaves it after a supplier change
            var setting = Show(new OrderSetting());
            setting.IsLoad = true;
            var grid = Field<C1FlexGrid>(setting, "grdFood");
            int rice = RowOf(grid, "食品番号", "T023-01");
            Edit(grid, rice, grid.Cols["単価"].Index, "600");
            Assert.Contains("データを更新しました", string.Join(" ", Run(() => Field<Button>(setting, "btnRegister").PerformClick())));
            setting.FindForm().Close();
            Assert.Equal(600L, TestDb.Scalar(Db, "SELECT tanka FROM OrFoodShireInfo WHERE groupcode = 'T023' AND foodid = 'T023-01' AND NOT deletekbn"));
        }

        [Fact]
        public void EditingTheProperStockLeavesTheOtherPurchasesOfTheFoodUnordered()
        {
            Seed();   // the rice is also bought from the egg shop, not as the order target
            TestDb.Execute(Db, "INSERT INTO OrFoodShireInfo (groupcode, shireinfoid, foodid, shireid, shirefoodname, tanka, hatutaisyoukbn, zaikokbn, deletekbn) VALUES" +
                " ('T023', 3, 'T023-01', 2, '試験米B', 450, false, false, false)");
            NMService.isOrderSettingChanged = true;
            OptionService.blOption[(int)OptionType.Callatec規格] = true;
            try
            {
                var setting = Show(new OrderSetting());
                setting.IsLoad = true;
                var grid = Field<C1FlexGrid>(setting, "grdFood");
                int rice = RowOf(grid, "食品番号", "T023-01");
                Edit(grid, rice, grid.Cols["適正在庫量"].Index, "10");
                Assert.Equal("True False", $"{grid[rice, "発注対象"]} {grid[rice + 1, "発注対象"]}");
                setting.FindForm().Close();
            }
            finally { OptionService.blOption[(int)OptionType.Callatec規格] = false; }
        }

        [Fact]
        public void ARegistrationThatFailsOnALaterRowLeavesAnEarlierDeletionUndone()
        {
            Seed();
            NMService.isOrderSettingChanged = true;
            OptionService.blOption[(int)OptionType.Callatec規格] = true;   // the purchase name column shows only then
            try
            {
                var setting = Show(new OrderSetting());
                setting.IsLoad = true;
                var grid = Field<C1FlexGrid>(setting, "grdFood");
                Edit(grid, RowOf(grid, "食品番号", "T023-02"), grid.Cols["仕入食品名"].Index, new string('卵', 51));   // longer than the column holds
                grid.Row = RowOf(grid, "食品番号", "T023-01");
                var popup = typeof(OrderSetting).GetMethod("grdFood_Popup", BindingFlags.NonPublic | BindingFlags.Instance);
                Run(() => popup.Invoke(setting, new object[] { new MenuItem("削除"), EventArgs.Empty }));   // the rice is marked for deletion
                Assert.Contains("食品仕入情報　登録", string.Join(" ", Run(() => Field<Button>(setting, "btnRegister").PerformClick())));
                Assert.Equal("1 0", Written());
                Edit(grid, RowOf(grid, "食品番号", "T023-02"), grid.Cols["仕入食品名"].Index, "卵");   // shortened, then registered again
                Assert.Contains("データを更新しました", string.Join(" ", Run(() => Field<Button>(setting, "btnRegister").PerformClick())));
                setting.FindForm().Close();
            }
            finally { OptionService.blOption[(int)OptionType.Callatec規格] = false; }
            Assert.Equal("0 2", Written());
        }

        /// <summary>How many purchases of the rice are stored, and how many purchase history rows.</summary>
        static string Written() => (string)TestDb.Scalar(Db, "SELECT (SELECT count(*) FROM OrFoodShireInfo WHERE groupcode = 'T023' AND foodid = 'T023-01') || ' ' ||" +
            " (SELECT count(*) FROM OrFoodShireHistory WHERE groupcode = 'T023')");

        [Fact]
        public void TheCostScreenListsTheGroupsOwnPurchasesAndFiltersThemByPurchaseName()
        {
            Seed();   // another group buys the same rice from its own supplier 1
            TestDb.Execute(Db, "INSERT INTO OrShireMst (groupcode, shireid, shirename) VALUES ('T23X', 1, 'よその商店');" +
                "INSERT INTO OrFoodShireInfo (groupcode, shireinfoid, foodid, shireid, shirefoodname, tanka, deletekbn) VALUES ('T23X', 1, 'T023-01', 1, '試験米（他）', 450, false)");
            NMService.isOrderSettingChanged = true;
            var setting = Show(new OrderSetting());
            setting.IsLoad = true;
            Field<TextBox>(setting, "txtSiire").Text = "試験米";
            var grid = Field<C1FlexGrid>(setting, "grdFood");
            Assert.Equal("T023-01 試験商店 試験米 /", $"{grid[1, "食品番号"]} {grid[1, "業者"]} {grid[1, "仕入食品名"]} /{grid[2, "食品番号"]}");
            setting.FindForm().Close();
        }

        [Fact]
        public void TheCostListIsExportedIntoItsExcelTemplate()
        {
            Seed();
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GallaNiaOnlineV90\").SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            string file = Path.Combine(Path.GetTempPath(), "T023-発注原価情報一覧.xls");
            File.Delete(file);
            NMService.isExcelOut = true;   // the button shows only then
            OptionService.blOption[(int)OptionType.Excel] = true;
            List<string> messages;
            try
            {
                var setting = Show(new OrderSetting());
                setting.IsLoad = true;
                Field<TextBox>(setting, "txtFoodNumber").Text = "T023";
                messages = Run(() => Field<Button>(setting, "btnExcelOutput").PerformClick(), top => SaveAs(top, file));
                setting.FindForm().Close();
            }
            finally
            {
                NMService.isExcelOut = false;
                OptionService.blOption[(int)OptionType.Excel] = false;
            }
            Assert.Equal(new[] { "出力が完了しました。" }, messages);
            IWorkbook book;
            using (var stream = File.OpenRead(file)) book = WorkbookFactory.Create(stream);
            File.Delete(file);
            ISheet sheet = book.GetSheetAt(0);
            Func<int, string> row = r => string.Join("|", sheet.GetRow(r).Cells.Select(c => c.ToString()));
            Assert.Equal("食品番号|T023|食品名||業者|", row(1));
            Assert.Equal("T023-01|試験の米|1|試験商店|試験米|500|袋|1000||○||0|0", row(5));
            Assert.Equal("T023-02|試験の卵|2|試験卵屋|試験卵|30|個|50||○||0|0", row(6));
            Assert.Equal(NPOI.SS.UserModel.BorderStyle.Double, sheet.GetRow(6).GetCell(12).CellStyle.BorderBottom);
        }

        [Fact]
        public void SuppliersAndTheOwnCompanyAreRegistered()
        {
            Seed();
            var company = Show(new OrderCompany());
            Run(() => Field<Button>(company, "btnSearch").PerformClick(), top =>
            {
                Field<TextBox>(top, "txtShireName").Text = "卵";   // the search lists the suppliers whose name holds it
                Field<Button>(top, "btnOk").PerformClick();
            });
            Assert.Equal("試験卵屋", Field<TextBox>(company, "txtCompanyName").Text);
            Field<Button>(company, "btnNew").PerformClick();
            Assert.Equal("3", Field<TextBox>(company, "txtCompanyID").Text);
            Field<TextBox>(company, "txtCompanyName").Text = "試験青果";
            Field<TextBox>(company, "txtTel").Text = "03-0000-0003";
            Assert.Contains("データを更新しました", string.Join(" ", Run(() => Field<Button>(company, "btnRegist").PerformClick())));
            Assert.Equal("試験青果", Field<C1FlexGrid>(company, "grdCompany")[3, "ShireName"]);

            Field<TextBox>(company, "txtOwnCompanyName").Text = "試験病院";
            Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(company, "cmbFractions").SelectedValue = 3;
            Run(() => Field<Button>(company, "btnOwnRegist").PerformClick());
            Assert.Equal(3, NMService.TaxCalcKbn);   // later orders round their tax as chosen
            company.FindForm().Close();
            Assert.Equal("03-0000-0003", TestDb.Scalar(Db, "SELECT tel FROM OrShireMst WHERE groupcode = 'T023' AND shirename = '試験青果'"));
            Assert.Equal("試験病院 3", TestDb.Scalar(Db, "SELECT companyname || ' ' || taxcalc FROM OrBasicInfo WHERE groupcode = 'T023'"));
        }

        [Fact]
        public void FoodKindMarksAreOfferedOnlyWithTheOrderOptionAndRegistered()
        {
            Seed();
            TestDb.Execute(Db, "UPDATE OrKindInfo SET kbn1 = '' WHERE groupcode = 'T023'");
            var master = Show(new OrderSettingMaster());
            var kinds = Field<C1FlexGrid>(master, "grdFoodKindInf");
            int kind = RowOf(kinds, "食種ID", 9023);
            kinds.Row = kind;
            kinds.Col = 4;
            Raise(kinds, "OnClick");
            Assert.Equal("", kinds.Cols[4].ComboList);   // no order, cost or cooking option: no marks to choose
            kinds.FinishEditing();

            OptionService.blOption[(int)OptionType.Order] = true;
            try
            {
                var master2 = Show(new OrderSettingMaster());
                kinds = Field<C1FlexGrid>(master2, "grdFoodKindInf");
                kinds.Row = kind;
                kinds.Col = 4;
                Raise(kinds, "OnClick");
                Assert.Equal("◎|", kinds.Cols[4].ComboList);
                kinds.Editor.Text = "◎";
                kinds.FinishEditing();
                Run(() => Field<Button>(master2, "btnFKInfRegister").PerformClick());
                master2.FindForm().Close();
            }
            finally { OptionService.blOption[(int)OptionType.Order] = false; }
            master.FindForm().Close();
            Assert.Equal("◎", TestDb.Scalar(Db, "SELECT kbn1 FROM OrKindInfo WHERE groupcode = 'T023' AND foodkindid = 9023"));
        }

        [Fact]
        public void ADivisionThatAFoodKindMarksIsNotDeleted()
        {
            Seed();   // 試験発注食 marks 一般食 (SortId 1) with ◎
            var master = Show(new OrderSettingMaster());
            var divisions = Field<C1FlexGrid>(master, "grdFoodKindDev");
            divisions.Row = RowOf(divisions, "食種区分名", "一般食");
            var popup = typeof(OrderSettingMaster).GetMethod("grdFoodKindDev_Popup", BindingFlags.NonPublic | BindingFlags.Instance);
            List<string> messages = Run(() => popup.Invoke(master, new object[] { new MenuItem("削除"), EventArgs.Empty }));   // the grid's right-click menu
            Assert.Equal(new[] { "使われているため削除できません。" }, messages);
            Assert.Equal("一般食", divisions[RowOf(divisions, "食種区分名", "一般食"), "食種区分名"]);
            master.FindForm().Close();
        }

        [Fact]
        public void AMealCountSlipIsDeletedUnlessItHoldsMealCounts()
        {
            Seed();   // a food kind marks 一般食 (SortId 1); the second slip 病棟B holds meal counts, 病棟A none
            TestDb.Execute(Db, "INSERT INTO OrNumDenInfo (groupcode, numdenid, sortid, numdenname) VALUES ('T023', 2, 2, '病棟B');" +
                "INSERT INTO OrNumDenData (groupcode, numdendataid, kindkbnid, kindid, lunch) VALUES ('T023', 2, 1, 9023, 20)");
            var master = Show(new OrderSettingMaster());
            var slips = Field<C1FlexGrid>(master, "grdNoOfFood");
            var popup = typeof(OrderSettingMaster).GetMethod("grdNoOfFood_Popup", BindingFlags.NonPublic | BindingFlags.Instance);
            slips.Row = 2;
            Assert.Equal(new[] { "使われているため削除できません。" }, Run(() => popup.Invoke(master, new object[] { new MenuItem("削除"), EventArgs.Empty })));
            slips.Row = 1;
            Run(() => popup.Invoke(master, new object[] { new MenuItem("削除"), EventArgs.Empty }));
            Assert.Equal("病棟B", slips[1, "食数伝票名"]);
            master.FindForm().Close();
        }

        [Fact]
        public void ADefaultDivisionOrSlipCannotBeDeletedByTheMenuOfARowRightClickedBefore()
        {
            Seed();
            TestDb.Execute(Db, "INSERT INTO OrKindKbnInfo (groupcode, kindkbnid, sortid, kindkbnname, zanteikindkbn) VALUES ('T023', 2, 2, '既定の区分', true);" +
                "INSERT INTO OrNumDenInfo (groupcode, numdenid, sortid, numdenname, zannumden) VALUES ('T023', 2, 2, '既定の伝票', true)");
            var master = Show(new OrderSettingMaster());
            foreach (var (name, column, kept) in new[] { ("grdFoodKindDev", "食種区分名", "既定の区分"), ("grdNoOfFood", "食数伝票名", "既定の伝票") })
            {
                var grid = Field<C1FlexGrid>(master, name);
                foreach (int row in new[] { 1, 2 })   // an ordinary row, then the default one
                {
                    grid.Row = row;
                    Call(master, name + "_MouseDown", grid, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                }
                Run(() => grid.ContextMenu?.MenuItems[0].PerformClick());
                Assert.Equal(kept, grid[2, column]);
            }
            master.FindForm().Close();
        }

        [Fact]
        public void TheMealCountSlipsAreRegisteredAfterARegistrationQuestion()
        {
            Seed();
            var master = Show(new OrderSettingMaster());
            var slips = Field<C1FlexGrid>(master, "grdNoOfFood");
            slips.Row = 2;
            slips.Col = 2;
            slips.StartEditing();
            slips.Editor.Text = "病棟B";
            slips.FinishEditing();
            Assert.Equal(new[] { "登録してもよろしいですか？", "データを更新しました。" }, Run(() => Field<Button>(master, "btnFKNoRegister").PerformClick()));
            master.FindForm().Close();
            Assert.Equal("病棟A 病棟B", TestDb.Scalar(Db, "SELECT string_agg(numdenname, ' ' ORDER BY sortid) FROM OrNumDenInfo WHERE groupcode = 'T023'"));
        }

        [Fact]
        public void AMealCountSlipIsWrittenOnceWhenAnotherGroupHasTheSameDivisionAndSlip()
        {
            Seed();
            TestDb.Execute(Db, "UPDATE OrKindInfo SET kbn2 = '◎' WHERE groupcode = 'T023';" +
                "INSERT INTO OrKindKbnInfo (groupcode, kindkbnid, sortid, kindkbnname) VALUES ('T023', 2, 2, '特別食'), ('T23X', 2, 2, '特別食');" +
                "INSERT INTO OrKindInfo (groupcode, foodkindid, foodkindname, sortid, kbn2) VALUES ('T23X', 9023, '試験発注食', 1, '◎');" +
                "INSERT INTO OrNumDenInfo (groupcode, numdenid, sortid, numdenname) VALUES ('T23X', 1, 1, '病棟A')");
            var date = new DateTime(2030, 3, 28);
            // 試験の一日 followed by another menu (written when the menu changes), then on its own (written at the end)
            Assert.True(NutritionOrder.BLogic.OneDayNumberOfFoodSlipManager.DataAdd("T023", new List<int> { 902301, 0 }, new List<int> { 2, 2 },
                new List<int> { 20, 20 }, new List<string> { "特別食", "特別食" }, "病棟A", date));
            Assert.True(NutritionOrder.BLogic.OneDayNumberOfFoodSlipManager.DataAdd("T023", new List<int> { 902301 }, new List<int> { 2 },
                new List<int> { 20 }, new List<string> { "特別食" }, "病棟A", date));
            Assert.Equal(2L, TestDb.Scalar(Db, "SELECT count(*) FROM OrDayNumDen WHERE groupcode = 'T023'"));
        }
    }
}
