using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.Forms;
using NutritionPersonalInf.UserControls;
using NutritionService.BLogic;
using NutritionService.Classes;
using Suite.Tests;
using Xunit;
using static Suite.Tests.TestForms;

namespace NutritionPersonalInf.Tests
{
    /// <summary>
    /// The CSV export of personal records, the history list of the print tab, the intake record dialog and the
    /// nutrient targets of a history (group T024).
    /// </summary>
    [Collection("registry")]
    public class PersonalRecordExportAndSearchTests
    {
        const string Db = "eiyoudb";

        static PersonalRecordExportAndSearchTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            NMService.isGroupId = "T024";
            TimeZoneManager.GetList();
        }

        public PersonalRecordExportAndSearchTests()
        {
            string[] tables = { "prpersonalinfodata", "prinfonameconvet", "prhistorydata", "prhistrynameconvet", "prpromisemealdata" };
            TestDb.Execute(Db, string.Concat(tables.Select(t => $"DELETE FROM {t} WHERE groupcode = 'T024';")));
        }

        /// <summary>A person (山田太郎, male, born 1970/4/1) with a history of 2024/6/1 on meal order 1, saved through the managers.</summary>
        static int[] Seed(string memo = "")
        {
            var person = PersonalInfoDataManager.Save("T024", new PersonalInfoData { 氏名 = "山田太郎", ふりがな = "やまだたろう" });
            var history = PersonalHistoryDataManager.Save("T024", new PersonalHistoryData
            {
                個人情報データID = person.個人情報データID, 指導日付 = new DateTime(2024, 6, 1), 指導回数 = 1, 性別 = 1, 生年月日 = "1970/4/1",
                身長 = 170, 体重 = 65, 労作区分 = 2, Adr = "大阪市北区", EN設定区分 = 2, EN変更 = 1, Bikou = memo
            });
            return new[] { person.個人情報データID, history.履歴データID };
        }

        [Fact]
        public void TheExportedRecordCarriesTheMealOrdersFatGramsAndAMemoWithQuotes()
        {
            TestDb.Execute(Db, "CREATE TEMP TABLE t024 AS SELECT * FROM prpromisemealdata_def; UPDATE t024 SET groupcode = 'T024';" +
                "INSERT INTO prpromisemealdata SELECT * FROM t024; DROP TABLE t024;");
            object fat = TestDb.Scalar(Db, "SELECT fatg FROM prpromisemealdata WHERE groupcode = 'T024' AND promisemealid = 1");
            int[] ids = Seed("塩分を \"控えめ\" に、汁物は半分");
            string file = Path.Combine(Path.GetTempPath(), "record-" + Guid.NewGuid().ToString("N") + ".csv");
            // The export reads the 25 questions of the eating-habit survey, which a new database lacks.
            TestDb.Execute(Db, "INSERT INTO prfoodhabitmaster (foodhabitid, no, question, answer1, answer2, answer3, answer4)" +
                " SELECT 902400 + n, n, '設問' || n, 'はい', 'ときどき', 'いいえ', '' FROM generate_series(1, 25) n");
            try
            {
                using (var manager = new PersonalRecordCSVDataManager())
                    Assert.True(manager.SaveInputPersonalRecordData(file, new List<InputOutputPersonalRecordData> { manager.GetInputPersonalrecordData("T024", ids[1]) }));
            }
            finally { TestDb.Execute(Db, "DELETE FROM prfoodhabitmaster WHERE foodhabitid BETWEEN 902401 AND 902425"); }

            string[] header, row;
            using (var csv = new TextFieldParser(file, Encoding.Default))
            {
                csv.SetDelimiters(",");
                header = csv.ReadFields();
                row = csv.ReadFields();
            }
            File.Delete(file);
            Assert.Equal(Convert.ToDouble(fat).ToString(), row[Array.IndexOf(header, "脂質数量g")]);
            Assert.Contains("塩分を \"控えめ\" に、汁物は半分", row);
        }

        [Fact]
        public void SavingAHistorysTargetsLeavesAnotherGroupsTargetsOfTheSameIdAlone()
        {
            TestDb.Execute(Db, "DELETE FROM prtagetdata WHERE groupcode IN ('T024', 'T24X');" +
                "INSERT INTO prtagetdata (groupcode, targetid, historyid, target0) VALUES ('T24X', 902401, 1, 100), ('T024', 902401, 1, 100)");
            using (var manager = new EiyoTargetDataManager())
            {
                EiyoTargetData targets = manager.GetItem("T024", 902401, false);
                targets.目標値00 = 250;
                Assert.True(manager.Save("T024", targets));
            }
            Assert.Equal(250.0, TestDb.Scalar(Db, "SELECT target0 FROM prtagetdata WHERE groupcode = 'T024' AND targetid = 902401"));
            Assert.Equal(100.0, TestDb.Scalar(Db, "SELECT target0 FROM prtagetdata WHERE groupcode = 'T24X' AND targetid = 902401"));
        }

        [Fact]
        public void TheHistoryListKeepsOnlyThePeopleOfTheAgesAsked()
        {
            int[] ids = Seed();
            // The print tab's data manager (internal), as PersonalPrint calls it for 履歴一覧.
            object manager = Activator.CreateInstance(typeof(PrintSearchData).Assembly.GetType("NutritionPersonalInf.BLogic.PersonalPrintDataManager"), true);
            List<PrintHistoryList> List(PrintSearchData search) =>
                (List<PrintHistoryList>)manager.GetType().GetMethod("GetHistoryList").Invoke(manager, new object[] { search, 0 });
            // 54 at the guidance of 2024/6/1.
            Assert.Single(List(new PrintSearchData { 患者ID = ids[0], 年齢From = 50, 年齢To = 54 }));
            Assert.Empty(List(new PrintSearchData { 患者ID = ids[0], 年齢From = 55 }));
            ((IDisposable)manager).Dispose();
        }

        [Fact]
        public void AnImportedRecordThatCannotBeStoredLeavesNoTransactionOpen()
        {
            // 自動設定 on a meal order this site lacks: the record fails after the import's transaction began.
            string[] key = { "指導日付", "指導回数", "No", "氏名", "ふりがな", "性別", "生年月日", "栄養目標量", "食種" };
            var value = new string[,] { { "2024/06/01", "1", "", "山田花子", "", "女", "1980/1/1", "自動設定", "特別食" } };
            using (var manager = new PersonalRecordCSVDataManager())
                Assert.ThrowsAny<Exception>(() => manager.SetInputOutputPersonalRecordData("T024", key, value));
            try
            {
                // A save after it lands on its own.
                Seed();
                Assert.Equal(1L, TestDb.Scalar(Db, "SELECT count(*) FROM prhistorydata WHERE groupcode = 'T024'"));
            }
            finally { DBService.RollbackTrans(); }
        }

        [Fact]
        public void ThePatientSearchNamesARowAfterAnotherPatientLeftOutByAge()
        {
            void Person(string name, string birth, params int[] days)
            {
                var person = PersonalInfoDataManager.Save("T024", new PersonalInfoData { 氏名 = name });
                foreach (int d in days)
                    PersonalHistoryDataManager.Save("T024", new PersonalHistoryData { 個人情報データID = person.個人情報データID, 指導日付 = DateTime.Today.AddDays(d), 指導回数 = 1, 性別 = 1, 生年月日 = birth });
            }
            // Listed by date: 山田太郎, 佐藤一郎 (left out under 40), 山田太郎.
            Person("山田太郎", "1970/4/1", -3, -1);
            Person("佐藤一郎", "2010/4/1", -2);
            using (var form = new PersonalSearch())
            {
                form.Show();
                Application.DoEvents();
                Field<GrapeCity.Win.Input.Interop.Number>(form, "txtAgeStart").Value = 40;
                var grid = Field<C1.Win.C1FlexGrid.C1FlexGrid>(form, "grdPersonal");
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("山田太郎", grid[2, "患者"]);
            }
        }

        [Fact]
        public void ClearingThePrintSearchDropsTheSessionCountAndDivisionOfTheLastSearch()
        {
            var search = new UsPrintSearch();
            var form = new Form();
            form.Controls.Add(search);
            form.Show();
            search.InitForm();
            Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(search, "cboNumberofTeaching").SelectedIndex = 3;
            Field<GrapeCity.Win.Input.Interop.ClassicComboBox>(search, "cboDivision").SelectedIndex = 1;
            Field<Button>(search, "btnOK").PerformClick();
            Assert.Equal(3, search.一覧印刷条件.指導回数);
            Field<Button>(search, "btnClear").PerformClick();
            Field<Button>(search, "btnOK").PerformClick();
            Assert.Equal(-1, search.一覧印刷条件.指導回数);
            Assert.Equal(-1, search.一覧印刷条件.入院外来区分);
            form.Close();
        }

        [Fact]
        public void TheSearchPanelsOfThePrintTabKeepTheirButtonsInSight()
        {
            // Hosted in the 9 pt font of the main form's 個人管理 tabs; each panel as its menu button shows it.
            var print = new PersonalPrint();
            var form = new Form { Width = 1280, Height = 760, Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F) };
            form.Controls.Add(print);
            form.Show();
            Application.DoEvents();
            foreach (string name in new[] { "usPrintSearch1", "usPersonalTransition1", "usPersonalFlailTransition1" })
            {
                var panel = Field<UserControl>(print, name);
                panel.Visible = true;
                panel.BringToFront();
                Application.DoEvents();
                foreach (var button in FindAll<Button>(panel)) Assert.True(InSight(form, button), name + ": " + button.Text);
                panel.Visible = false;
            }
            form.Close();
        }

        [Fact]
        public void TargetsThatCannotBeReadAreNoneRatherThanZeros()
        {
            TestDb.Execute(Db, "DELETE FROM prtagetdata WHERE groupcode = 'T024'; INSERT INTO prtagetdata (groupcode, targetid, historyid, target0) VALUES ('T024', 902401, 1, 100)");
            // A failed statement leaves the shared transaction unable to read.
            DBService.BeginTrans();
            try
            {
                Assert.ThrowsAny<Exception>(() => new PosGreService().GetCommand("SELECT 1/0").ExecuteScalar());
                using (var manager = new EiyoTargetDataManager())
                    Assert.Null(manager.GetItem("T024", 902401, false));
            }
            finally { DBService.RollbackTrans(); }
        }

        [Fact]
        public void ClearingTheIntakeRecordKeepsTheDialogOpen()
        {
            int[] ids = Seed();
            int shown = 0;
            using (var form = new IntakeRecord { int履歴データID = ids[1], 指導日 = new DateTime(2024, 6, 1) })
            {
                // The first look clears; a second look comes only while the dialog is still open.
                WhileModal(() => form.ShowDialog(), f =>
                {
                    if (++shown == 1) f.BeginInvoke((Action)(() => Field<Button>(f, "btnClear").PerformClick()));
                    else f.BeginInvoke((Action)(() => Field<Button>(f, "btnClose").PerformClick()));
                    return shown > 1;
                });
            }
            Assert.Equal(2, shown);
        }
    }
}
