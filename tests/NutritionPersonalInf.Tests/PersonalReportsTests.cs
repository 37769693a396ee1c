using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NPOI.SS.UserModel;
using NutritionControlsBalance.UserControlClasses;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.Forms;
using NutritionPersonalInf.UserControls;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;
using static Suite.Tests.TestForms;

namespace NutritionPersonalInf.Tests
{
    /// <summary>
    /// The reports of the print tab, saved as xlsx under Xvfb (group T024), for 山田太郎 (male, born 1970/4/1, activity 2).
    /// </summary>
    [Collection("registry")]
    public class PersonalReportsTests
    {
        const string Db = "eiyoudb";

        static PersonalReportsTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            TimeZoneManager.GetList();
        }

        public PersonalReportsTests()
        {
            NMService.isGroupId = "T024";
            string[] tables = { "prpersonalinfodata", "prinfonameconvet", "prhistorydata", "prhistrynameconvet", "prpromisemealdata",
                "prtagetdata", "prbalanceselectdata", "prbalancetargetdata", "prinspectiondatedata", "prlaboratorydata" };
            TestDb.Execute(Db, string.Concat(tables.Select(t => $"DELETE FROM {t} WHERE groupcode = 'T024';")));
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GallaNiaOnlineV90\").SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
        }

        /// <summary>Presses a report button with the Demo option and saves the report it shows; returns the saved sheet.</summary>
        static ISheet Print(PersonalPrint print, string button, string sheet)
        {
            string file = Path.Combine(Path.GetTempPath(), "personal-" + Guid.NewGuid().ToString("N") + ".xlsx");
            OptionService.blOption[(int)OptionType.Demo] = true;
            try
            {
                WhileModal(() => Field<Button>(print, button).PerformClick(), top =>
                {
                    if (top is DisplayMessage) Field<Button>(top, "btnOk").PerformClick();
                    else if (top is PersonalSpPrint report)
                        report.BeginInvoke((Action)(() =>
                        {
                            Field<Button>(report, "btnSave").PerformClick();
                            Field<Button>(report, "button1").PerformClick();
                        }));
                    else SaveAs(top, file);
                });
            }
            finally { OptionService.blOption[(int)OptionType.Demo] = false; }
            using (var stream = File.OpenRead(file))
            {
                ISheet saved = WorkbookFactory.Create(stream).GetSheet(sheet);
                File.Delete(file);
                return saved;
            }
        }

        static int[] Seed(DateTime guidance, int intakeMenu = -1)
        {
            var person = PersonalInfoDataManager.Save("T024", new PersonalInfoData { 氏名 = "山田太郎", ふりがな = "やまだたろう" });
            var history = PersonalHistoryDataManager.Save("T024", new PersonalHistoryData
            {
                個人情報データID = person.個人情報データID, 指導日付 = guidance, 指導回数 = 1, 性別 = 1, 生年月日 = "1970/4/1",
                身長 = 170, 体重 = 65, 労作区分 = 2, EN設定区分 = 2, 摂取献立１ID = intakeMenu
            });
            return new[] { person.個人情報データID, history.履歴データID };
        }

        static PersonalPrint Show(PersonalPrint print)
        {
            var form = new Form { Width = 1220, Height = 760 };
            form.Controls.Add(print);
            form.Show();
            Application.DoEvents();
            return print;
        }

        [Fact]
        public void TheReportTargetsTheEnergyOfThePersonsSexAgeAndActivity()
        {
            int[] ids = Seed(new DateTime(2024, 6, 1));
            var print = Show(new PersonalPrint { 履歴データID = ids[1], 個人情報ID = ids[0] });
            ISheet sheet = Print(print, "btnPrintMenu10", "レポート");
            double expected;
            using (var balance = new NutritionControlBalnceClass { 性別 = 1, 年齢 = 54, 労作 = 2 }) expected = balance.エネルギー;
            Assert.Equal("ｴﾈﾙｷﾞｰ", sheet.GetRow(5).GetCell(1).StringCellValue);
            Assert.Equal(expected, sheet.GetRow(5).GetCell(4).NumericCellValue);
            print.FindForm().Close();
        }

        [Fact]
        public void TheReportTargetsTheSaturatedFatOfThePersonsSexAgeAndActivity()
        {
            int[] ids = Seed(new DateTime(2024, 6, 1));
            TestDb.Execute(Db, "INSERT INTO prbalanceselectdata (groupcode, balanceselectid, historyid, historydateid, select0, select5)" +
                $" VALUES ('T024', 902401, {ids[1]}, 0, true, true);");
            var print = Show(new PersonalPrint { 履歴データID = ids[1], 個人情報ID = ids[0] });
            ISheet sheet = Print(print, "btnPrintMenu10", "レポート");
            using (var balance = new NutritionControlBalnceClass { 性別 = 1, 年齢 = 54, 労作 = 2 })
            {
                Assert.Equal("飽和脂肪酸", sheet.GetRow(6).GetCell(1).StringCellValue);
                Assert.Equal(balance.飽和脂肪酸, sheet.GetRow(6).GetCell(4).NumericCellValue);
            }
            print.FindForm().Close();
        }

        [Fact]
        public void TheIntakeRecordKeepsTheDaysRemarksAndAveragesTheDaysItHolds()
        {
            TestDb.Execute(Db, "DELETE FROM onedaymenudata WHERE groupcode = 'T024' AND onedaymenuid = 902401;" +
                "INSERT INTO onedaymenudata (groupcode, onedaymenuid, menudate, foodkindcode, menuname, remarks)" +
                " VALUES ('T024', 902401, '2024-06-01', 0, '試験の一日', '塩分を控えた一日');");
            int[] ids = Seed(new DateTime(2024, 6, 1), 902401);
            var print = Show(new PersonalPrint { 履歴データID = ids[1], 個人情報ID = ids[0] });
            ISheet day = Print(print, "btnPrintMenu03", "摂取記録1日目");
            var cells = Enumerable.Range(0, day.LastRowNum + 1).Select(day.GetRow).Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.ToString());
            Assert.Contains("塩分を控えた一日", cells);
            ISheet average = day.Workbook.GetSheet("摂取記録平均");
            Assert.Equal("AVERAGE(F30001:F30001)", average.GetRow(30006).GetCell(5).CellFormula);
            print.FindForm().Close();
        }

        [Fact]
        public void TheBalanceTargetsOfTheExcelReportAreThoseOfThePersonsSexAgeAndActivity()
        {
            int[] ids = Seed(new DateTime(2024, 6, 1));
            var print = Show(new PersonalPrint { 履歴データID = ids[1], 個人情報ID = ids[0] });
            var targets = (PersonalBalanceMokuhyouData)typeof(PersonalPrint).GetMethod("Get目標値", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(print, new object[] { (long)ids[1] });
            using (var balance = new NutritionControlBalnceClass { 性別 = 1, 年齢 = 54, 労作 = 2 })
            {
                Assert.Equal(balance.エネルギー, targets.目標値00);
                Assert.Equal(balance.飽和脂肪酸, targets.目標値05);
            }
            print.FindForm().Close();
        }

        /// <summary>Calls the lab statistics' InspectionTokeiDataManager (internal) by name.</summary>
        static object Tokei(string method, params object[] args)
        {
            Type type = typeof(PersonalPrint).Assembly.GetType("NutritionPersonalInf.BLogic.InspectionTokeiDataManager");
            using (var manager = (IDisposable)Activator.CreateInstance(type)) return type.GetMethod(method).Invoke(manager, args);
        }

        /// <summary>Gives each history a lab date (id, history, date) of one lab row: HbA1c 6.2.</summary>
        static void LabDates(params (int id, int history, string date)[] dates) => TestDb.Execute(Db, string.Concat(dates.Select(d =>
            $"INSERT INTO prinspectiondatedata (groupcode, inspectiondateid, historyid, inspectiondate) VALUES ('T024', {d.id}, {d.history}, '{d.date}');" +
            $"INSERT INTO prlaboratorydata (groupcode, laboratoryid, laboratorydateid, itemno1, itemname1, laborator1) VALUES ('T024', {d.id}, {d.id}, 1, 'HbA1c', '6.2');")));

        [Fact]
        public void TheLabTrendReadsADateOfFewerThanTwentyRowsAndNothingForNoDates()
        {
            int[] ids = Seed(new DateTime(2024, 6, 1));
            LabDates((902401, ids[1], "2024-06-01"));
            var dates = new System.Collections.ArrayList();
            var lists = (List<PersonalInspectionData>[])Tokei("GetTokeiData", "T024", new List<int> { 902401 }, dates);
            Assert.Equal("6.2", Assert.Single(lists)[0].検査値);
            Assert.Equal(902401, ((System.Collections.ArrayList)Assert.Single(dates))[1]);
            Assert.Empty((Array)Tokei("GetTokeiData", "T024", new List<int>(), new System.Collections.ArrayList()));
        }

        [Fact]
        public void TheLabExportHoldsThePersonsDatesOnlyAndNoneForAnEmptyRange()
        {
            int[] taro = Seed(new DateTime(2024, 6, 1));
            int[] other = Seed(new DateTime(2024, 6, 2));
            var second = PersonalHistoryDataManager.Save("T024", new PersonalHistoryData { 個人情報データID = taro[0], 指導日付 = new DateTime(2024, 6, 3), 指導回数 = 2 });
            LabDates((902401, taro[1], "2024-06-01"), (902402, other[1], "2024-06-02"), (902403, second.履歴データID, "2024-06-03"));
            var rows = ((System.Data.DataTable)Tokei("GetExportData", "T024", 902401L, 902403L)).Rows.Cast<System.Data.DataRow>();
            Assert.Equal(new[] { taro[1], second.履歴データID }, rows.Select(r => Convert.ToInt32(r["HistoryId"])));
            Assert.Empty(((System.Data.DataTable)Tokei("GetExportData", "T024", 902403L, 902401L)).Rows);
        }
    }
}
