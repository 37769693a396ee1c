using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;

namespace NutritionService.Tests
{
    public partial class NutritionServiceTests
    {
        const string Group = "0000";

        static NutritionServiceTests()
        {
            // As the program's start does: the database settings from App.config.
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
        }

        /// <summary>A food with 250 kcal, 12.34 g protein and 20 g fat per 100 g, 10 % waste, 120 % weight change.</summary>
        static FoodIngredient MakeFood(string number, string name)
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodingredientchart WHERE foodnumber = '" + number + "'");
            var food = new FoodIngredient { FoodNumber = number, FoodName = name, Furigana = name, FoodGroupID = 6, ScrapageRate = 10, WeightchngRate = 120 };
            food.FoodID = FoodIngredientManager.Save(Group, food);
            FoodIngredientTomatoManager.Save(new FoodIngredientTomato { FoodID = food.FoodID, Calorie = 250, Protein = 12.34, Fat = 20 });
            FoodIngredientCarManager.Save(new FoodIngredientCar { FoodID = food.FoodID, Starch = 40 });
            return food;
        }

        [Fact]
        public void DailyMenuReadsItsWasteAndWeightFlagsFromIntegerColumns()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM onedaymenudata WHERE onedaymenuid = 99026;"
                + " INSERT INTO onedaymenudata (groupcode, onedaymenuid, menudate, menuname, scrappageflag, weightchangeflag) VALUES ('0000', 99026, '2024-05-01', '026一日', 1, 1)");
            OneDayMenuData day = OneDayMenuDataManager.GetItem(Group, 99026);
            Assert.Equal("026一日", day.MenuName);
            Assert.Equal((byte)1, day.ScrappageFlag);
            Assert.Equal(1, day.WeightchangeFlag);
        }

        [Fact]
        public void IdCountersAdvance()
        {
            int next = ContlorNewManageer.GetContolor("controlMealMenuMasterId");
            ContlorNewManageer.SetContolor("controlMealMenuMasterId", next);
            Assert.Equal(next + 1, ContlorNewManageer.GetContolor("controlMealMenuMasterId"));

            // A new food takes its ID from the food counter, so two new foods get consecutive IDs.
            int first = MakeFood("T9002", "カウンタ1").FoodID;
            Assert.Equal(first + 1, MakeFood("T9003", "カウンタ2").FoodID);
            Assert.Equal("T9003", FoodIngredientManager.GetFoodNumber(first + 1));
        }

        /// <summary>Runs code that opens a message dialog, answers it with OK and returns the text it showed.</summary>
        static string AnswerDialog(Action show)
        {
            string shown = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (o, e) =>
            {
                var dialog = Application.OpenForms.OfType<DisplayMessage>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                shown = dialog.Controls.Find("lblMessage", true)[0].Text;
                ((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick();
            };
            timer.Start();
            show();
            timer.Dispose();
            return shown;
        }

        [Fact]
        public void MessageIsFoundByCodeAndShownInTheDialog()
        {
            Assert.Equal("データを更新しました。", XMLService.GetXmlMessage("I2000"));
            Assert.Equal("", XMLService.GetXmlMessage("X9999"));

            bool answer = false;
            Assert.Equal("保存してもよろしいですか？", AnswerDialog(() => answer = DisplayMessage.ShowDialogMessage(0, "C3024", MessageType.YesNo)));
            Assert.True(answer);
        }

        [Fact]
        public void ACsvFolderThatCannotBeOpenedIsReportedAndGivesNoRows()
        {
            System.Data.DataTable table = null;
            string shown = AnswerDialog(() => table = CSVService.GetCSVData(Path.Combine(Path.GetTempPath(), "026nofolder", "menu.csv")));
            Assert.StartsWith("ファイルを開けませんでした。", shown);
            Assert.Empty(table.Rows);
        }

        [Fact]
        public void OutputIsRefusedUntilTheOptionIsSet()
        {
            bool allowed = true;
            OptionService.blOption[(int)OptionType.Demo] = false;
            Assert.Equal("この機能はご利用いただけません。", AnswerDialog(() => allowed = DisplayMessage.ChkMusyou()));
            Assert.False(allowed);

            OptionService.blOption[(int)OptionType.Demo] = true;
            Assert.True(DisplayMessage.ChkMusyou());
            OptionService.blOption[(int)OptionType.Demo] = false;
        }

        [Fact]
        public void NutrientsAreScaledByQuantityWasteAndWeightChangeAndRounded()
        {
            MakeFood("T9004", "計算食品");
            FoodIngredientTomato tomato = null;
            FoodIngredientFatty fatty = null;
            FoodIngredientAmino amino = null;
            FoodIngredientCar car = null;

            FoodIngredientManager.GetItems(new OneItemMenuMeterialMaster { FoodNumber = "T9004", QuantityConsumed = 30 }, ref tomato, ref fatty, ref amino, ref car);
            Assert.Equal(75, tomato.Calorie);        // 250 / 100 * 30
            Assert.Equal(3.7, tomato.Protein);       // 3.702 to one decimal
            Assert.Equal(12, car.Starch);

            // With the waste (10 %) and weight change (120 %) flags the factor is 0.9 * 1.2.
            double waste = 0, change = 0;
            FoodIngredientManager.GetScrappageRate(ref waste, ref change, "T9004");
            Assert.Equal(1.08, CalcService.RetuCalc(1, 1, waste, change), 10);
            FoodIngredientManager.GetItems("T9004", ref tomato, ref fatty, ref amino, ref car, 1, 1);
            Assert.Equal(270, tomato.Calorie);
            Assert.Equal(43.2, car.Starch, 10);

            Assert.Equal(2.35, MathService.Round(2.345, 2));
            Assert.Equal(-1.2, MathService.ToRoundDown(-1.29, 1));
        }

        [Fact]
        public void AFoodOpenedForEditingShowsTheSaturatedFatOfItsFattyAcidRow()
        {
            FoodIngredient food = MakeFood("T9026", "飽和脂肪酸食品");
            FoodIngredientFattyManager.Save(new FoodIngredientFatty { FoodID = food.FoodID, FattyAcidSaturation = 1.5 });
            FoodIngredient read = FoodIngredientManager.GetItem(food.FoodID, true);
            Assert.Equal(1.5, read.FdIngTomato.FattyAcidSaturation);   // 食品管理's 飽和脂肪酸
            Assert.Equal(1.5, read.FdIngFatty.FattyAcidSaturation);    // saved back by its 登録
        }

        [Fact]
        public void SearchesTakePercentAndUnderscoreLiterally()
        {
            MakeFood("T9005", "米_粉100%");
            MakeFood("T9006", "米粉1000");
            Assert.Equal(new[] { "T9005" }, FoodIngredientManager.GetListDetail("T900", -1, "_粉100%").Select(f => f.FoodNumber));
            Assert.Equal(new[] { "T9006" }, FoodIngredientManager.GetListDetail("T9006", -1, "").Select(f => f.FoodNumber));

            // Menu names go through StringService.SearchString into the given LIKE text.
            TestDb.Execute("eiyoudb", "DELETE FROM onemealmenumaster WHERE menuname LIKE '割引%';"
                + " DELETE FROM foodkindmaster WHERE foodkindid = 903; INSERT INTO foodkindmaster (foodkindid, foodkindcode, foodkindname) VALUES (903, 9903, '026特食')");
            foreach (string name in new[] { "割引_50%", "割引A500" })
            {
                OneMealMenuMasterManager.Save(Group, new OneMealMenuMaster { MenuName = name, MenuDate = new DateTime(2024, 6, 1), FoodKindCode = 9903, Displayflag = true, ObjOneItemMenuData = new List<OneItemMenuData>() });
            }
            var found = OneMealMenuMasterManager.GetListDetail(Group, new DateTime(2024, 6, 1), new DateTime(2024, 6, 1), -1, "_50%");
            Assert.Equal(new[] { "割引_50%" }, found.Select(m => m.MenuName));
        }

        [Fact]
        public void TaxIsRoundedByTheCalculationKind()
        {
            NMService.isTax1 = 10;
            NMService.isTaxDate1 = new DateTime(2019, 10, 1);
            NMService.isTaxCalcKbn = 1;
            Assert.Equal(13, NMService.TaxCalc(125, DateTime.Today));   // 12.5 rounded
            NMService.isTaxCalcKbn = 2;
            Assert.Equal(13, NMService.TaxCalc(121, DateTime.Today));   // 12.1 rounded up
            NMService.isTaxCalcKbn = 3;
            Assert.Equal(12, NMService.TaxCalc(129, DateTime.Today));   // 12.9 cut
        }

        [Fact]
        public void NavigationPanelListsTheStepsOfTheChosenWork()
        {
            using (var navi = new NutritionManagement.Classes.Forms.FrmNaviContlor("MealMenu", 0, 0, 1))
            {
                navi.NaviListSet("MealMenu", 0, 0, 1, 2);
                var grid = (C1.Win.C1FlexGrid.C1FlexGrid)navi.Controls.Find("grdNaviCtl", true)[0];
                var kinds = (ComboBox)navi.Controls.Find("cobItemKbn", true)[0];
                Assert.Equal(2, kinds.Items.Count);
                Assert.Equal(2, navi.SyoriKbn);
                Assert.Equal(5, grid.Rows.Count);
                Assert.Equal("一食献立を呼び出す", grid.GetData(0, 1));

                kinds.SelectedIndex = 0;      // 一食献立を新しく登録する
                Assert.Equal(1, navi.SyoriKbn);
                Assert.Equal("日付と食種を選ぶ", grid.GetData(0, 1));
            }
        }

        [Fact]
        public void ComboIsFilledFromTheMasterWithABlankFirst()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodkindmaster WHERE foodkindid IN (901, 902);"
                + " INSERT INTO foodkindmaster (foodkindid, foodkindcode, foodkindname) VALUES (901, 9901, '026常食'), (902, 9902, '026軟食')");
            using (var form = new Form())
            {
                var combo = new GrapeCity.Win.Input.Interop.ClassicComboBox();
                form.Controls.Add(combo);
                CtrlService.SetCombo食種(Group, combo, true);
                var names = ((ComboBox)combo).Items.Cast<object>().Select(combo.GetItemText).ToList();
                Assert.Equal("", names[0]);
                Assert.Equal(new[] { "026常食", "026軟食" }, names.Where(n => n == "026常食" || n == "026軟食"));
            }
        }

        [Fact]
        public void DailyMenuPrintRatiosComeFromTheTotals()
        {
            var total = new KondateEiyouData();
            var row = new KondateEiyouData { FoodIngredientChartTomato_Calorie = 400, FoodIngredientChartTomato_Protein = 20, FoodIngredientChartTomato_Fat = 10 };
            KondateEiyouData.Sum(ref total, row, 1, 1);
            KondateEiyouData.Sum(ref total, row, 0.5, 0.5);
            KondateEiyouData.Calc(ref total);
            Assert.Equal(600, total.FoodIngredientChartTomato_Calorie);
            Assert.Equal("20.0", total.PFC_P);   // 30 g * 4 / 600 kcal
            Assert.Equal("22.5", total.PFC_F);   // 15 g * 9 / 600 kcal
        }
    }

    [Collection("registry")]
    public class NutritionServicePathTests
    {
        [Fact]
        public void DataAndPicturePathsComeFromTheRegistry()
        {
            string dir = Path.Combine(Path.GetTempPath(), "nutrition026") + "\\";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\GallaNiaOnlineV90"))
            {
                key.SetValue("DB", dir);
                key.SetValue("Pictures", dir + "Pictures\\");
            }
            try
            {
                Assert.Equal(dir, PathService.DataRoot());
                Assert.Equal(dir + "Pictures\\USER\\", PathService.UploadImagePath());
                Assert.Equal(dir + "Noimage.jpg", PathService.NoImagePath());
                // A picture name is under the picture folder; a full path (here without a drive) stays as it is.
                Assert.Equal(dir + "Pictures\\a.jpg", PathService.FullImageFile("a.jpg"));
                Assert.Equal(PathService.NoImagePath(), PathService.FullImageFile(PathService.NoImagePath()));
            }
            finally { TestRegistry.Remove("SOFTWARE\\GallaNiaOnlineV90"); }
        }
    }
}
