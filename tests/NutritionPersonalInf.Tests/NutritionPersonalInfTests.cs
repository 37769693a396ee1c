using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GrapeCity.Win.Input.Interop;
using Microsoft.Win32;
using NPOI.SS.UserModel;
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
    /// The personal screens under Xvfb (group T024), over the disease 糖尿病 (902401) in the master.
    /// </summary>
    [Collection("registry")]
    public class NutritionPersonalInfTests
    {
        const string Db = "eiyoudb";

        static NutritionPersonalInfTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            NMService.isGroupId = "T024";
            TimeZoneManager.GetList();
        }

        public NutritionPersonalInfTests()
        {
            string[] tables = { "prpersonalinfodata", "prinfonameconvet", "prhistorydata", "prhistrynameconvet", "prdiseasemaster", "prnotfooddata",
                "prpromisemealdata", "prtagetdata", "prpasswdtable", "prguidancecommentselectdata", "prguidancecommentgroupmaster",
                "prguidancecommentmaster", "prbalanceselectdata", "prbalancetargetdata", "prinspectiondatedata", "prlaboratorydata",
                "prinspectionstatisticsdata", "prinspectionstatisticsdetaildata" };
            TestDb.Execute(Db, string.Concat(tables.Select(t => $"DELETE FROM {t} WHERE groupcode = 'T024';")) +
                "INSERT INTO prdiseasemaster (groupcode, diseaseid, diseasename, deleteflg, nyukaflg) VALUES ('T024', 902401, '糖尿病', false, false);");
        }

        static void Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(owner, args);

        static void Click(object owner, string handler) => Call(owner, handler, null, EventArgs.Empty);

        static object Scalar(string sql) => TestDb.Scalar(Db, sql);

        static T Show<T>(T panel) where T : Control
        {
            var form = new Form { Width = 1220, Height = 760 };
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
            return panel;
        }

        /// <summary>
        /// Clicks, answering every message with OK (yes), a password box with the given password, and a report by
        /// pressing its save button (the file goes to saveAs) and closing it; returns the messages shown.
        /// </summary>
        static List<string> Run(Action click, string password = null, string saveAs = null)
        {
            var shown = new List<string>();
            WhileModal(click, top =>
            {
                if (top is DisplayMessage)
                {
                    shown.Add(Field<Label>(top, "lblMessage").Text);
                    Field<Button>(top, "btnOk").PerformClick();
                }
                else if (top is NewPasswd || top is PasswdBox)
                {
                    foreach (TextBox box in FindAll<TextBox>(top)) box.Text = password;
                    top.BeginInvoke((Action)(() => Field<Button>(top, "btnOK").PerformClick()));
                    return false;
                }
                else if (top is PersonalSpPrint report)
                {
                    shown.Add(report.Text);
                    report.BeginInvoke((Action)(() =>
                    {
                        Field<Button>(report, "btnSave").PerformClick();
                        Field<Button>(report, "button1").PerformClick();
                    }));
                }
                else SaveAs(top, saveAs);
                return true;
            });
            return shown;
        }

        /// <summary>A person (山田太郎, male, born 1970/4/1) with a history of the given guidance date, saved through the managers.</summary>
        static int[] Seed(DateTime guidance)
        {
            var person = PersonalInfoDataManager.Save("T024", new PersonalInfoData { 氏名 = "山田太郎", ふりがな = "やまだたろう" });
            var history = PersonalHistoryDataManager.Save("T024", new PersonalHistoryData
            {
                個人情報データID = person.個人情報データID, 指導日付 = guidance, 指導回数 = 1, 性別 = 1, 生年月日 = "1970/4/1", 主病名ID = 902401,
                身長 = 170, 体重 = 65, 労作区分 = 2, Adr = "大阪市北区", EN設定区分 = 2
            });
            return new[] { person.個人情報データID, history.履歴データID };
        }

        static ISheet Saved(string file, string sheet)
        {
            using (var stream = File.OpenRead(file)) return WorkbookFactory.Create(stream).GetSheet(sheet);
        }

        /// <summary>Types a new name into a master list as the user does, and leaves it.</summary>
        static List<string> TypeNew(PersonalRecord rec, string combo, string text)
        {
            var box = Field<ClassicComboBox>(rec, combo);
            Call(rec, combo + "_TextChanging", box, new TextChangingEventArgs());
            box.Text = text;
            Call(rec, combo + "_KeyDown", box, new KeyEventArgs(Keys.A));
            return Run(() => Call(rec, combo + "_Leave", box, EventArgs.Empty));
        }

        [Fact]
        public void APersonIsRegisteredWithAGuidanceHistoryAndReadBack()
        {
            var rec = Show(new PersonalRecord());
            rec.IsLoad = true;
            List<string> named = TypeNew(rec, "cboName", "山田花子");
            Assert.Equal(new[] { "入力した名前を新しく登録してもよろしいですか？", "データを更新しました。" }, named);
            object person = Scalar("SELECT personalinfoid FROM prpersonalinfodata WHERE groupcode = 'T024'");
            Assert.Equal(Convert.ToInt32(person), Field<ClassicComboBox>(rec, "cboName").SelectedValue);
            Assert.Equal(DBNull.Value, Scalar("SELECT name FROM prpersonalinfodata WHERE groupcode = 'T024'"));

            Field<TextBox>(rec, "txtFurigana").Text = "やまだはなこ";
            Field<RadioButton>(rec, "rdbWoman").Checked = true;
            Field<ClassicComboBox>(rec, "cboBYear").SelectedValue = "1980";
            Field<ClassicComboBox>(rec, "cboBMonth").SelectedValue = "5";
            Field<ClassicComboBox>(rec, "cboBDay").SelectedValue = "3";
            Field<ClassicComboBox>(rec, "cboMainDisease").SelectedValue = 902401;
            Field<TextBox>(rec, "txtIptPersonalHeight").Text = "160";
            Field<TextBox>(rec, "txtIptPersonalWeight").Text = "58.5";
            Call(rec, "txtIptPersonalHeight_Validating", null, new System.ComponentModel.CancelEventArgs());
            Field<ClassicComboBox>(rec, "cboRousaku").SelectedValue = 2;
            Field<TextBox>(rec, "txtAddress1").Text = "東京都千代田区1-2-3";
            Field<TextBox>(rec, "txtTel").Text = "03-1234-5678";
            Click(rec, "btnFoodIntakeInput_Click");
            Assert.Equal("56.3", Field<TextBox>(rec, "txtIptPersonalWeightStandard").Text);
            Assert.Equal("22.9", Field<TextBox>(rec, "txtIptPersonalBmi").Text);

            List<string> saved = Run(() => Click(rec, "btnRegistration_Click"));
            Assert.Equal(new[] { "新しい履歴として登録してもよろしいですか？", "データを更新しました。" }, saved);
            Assert.Equal(1L, Scalar("SELECT count(*) FROM prhistorydata WHERE groupcode = 'T024'"));
            Assert.Equal(DBNull.Value, Scalar("SELECT adr FROM prhistorydata WHERE groupcode = 'T024'"));

            // Read back through a fresh screen: the person and the latest history.
            rec.FindForm().Close();
            rec = Show(new PersonalRecord());
            rec.IsLoad = true;
            Field<ClassicComboBox>(rec, "cboName").SelectedValue = Convert.ToInt32(person);
            Assert.Equal("やまだはなこ", Field<TextBox>(rec, "txtFurigana").Text);
            Assert.Equal("東京都千代田区1-2-3", Field<TextBox>(rec, "txtAddress1").Text);
            Assert.Equal("03-1234-5678", Field<TextBox>(rec, "txtTel").Text);
            Assert.Equal("1980", Field<ClassicComboBox>(rec, "cboBYear").SelectedValue);
            Assert.Equal("58.5", Field<TextBox>(rec, "txtIptPersonalWeight").Text);
            Assert.Equal("2", Field<Number>(rec, "txtIptGuidanceTimes").Text);
            Assert.True(Field<RadioButton>(rec, "rdbFoodIntake").Checked);
            rec.FindForm().Close();
        }
    

        [Fact]
        public void AMealOrderInstructedByHandIsReadBackWhenTheHistoryIsChosenAgain()
        {
            // The group's meal-order master, copied from the shipped template as a trial copies it.
            TestDb.Execute(Db, "CREATE TEMP TABLE t024 AS SELECT * FROM prpromisemealdata_def; UPDATE t024 SET groupcode = 'T024';" +
                "INSERT INTO prpromisemealdata SELECT * FROM t024; DROP TABLE t024;");
            int[] ids = Seed(DateTime.Today);
            var rec = Show(new PersonalRecord());
            rec.IsLoad = true;
            Field<ClassicComboBox>(rec, "cboName").SelectedValue = ids[0];
            // 指示量入力: 糖尿病食, 1500 typed as energy.
            WhileModal(() => Click(rec, "btnInput_Click"), f =>
            {
                Field<TextBox>(f, "txtFoodKind").Text = "糖尿病食";
                var grid = Field<C1.Win.C1FlexGrid.C1FlexGrid>(f, "grdTarget");
                grid.StartEditing(0, 3);
                grid.Editor.Text = "1500";
                grid.FinishEditing();
                f.BeginInvoke((Action)(() => Field<Button>(f, "btnOK").PerformClick()));
            });
            Assert.Contains("データを更新しました。", Run(() => Click(rec, "btnRegistration_Click")));
            rec.FindForm().Close();

            rec = Show(new PersonalRecord());
            rec.IsLoad = true;
            Field<ClassicComboBox>(rec, "cboName").SelectedValue = ids[0];
            Assert.Equal("糖尿病食  1500kcal", Field<TextBox>(rec, "txtInputInstruction").Text);
            rec.FindForm().Close();
        }

        [Fact]
        public void HistoriesAreListedWithTheirPersonAndDeletedOnlyWithThePersonalOption()
        {
            int[] ids = Seed(DateTime.Today);
            var list = Show(new PersonalAllHistory());
            list.IsLoad = true;
            var grid = Field<C1.Win.C1FlexGrid.C1FlexGrid>(list, "grdHistory");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("山田太郎", grid[1, "患者"]);
            Assert.Equal(ids[1], Convert.ToInt32(grid[1, "履歴データID"]));

            OptionService.blOption[(int)OptionType.PersonalInfo] = false;
            Run(() => Click(list, "btnDelete_Click"));
            Assert.Equal(1L, Scalar("SELECT count(*) FROM prhistorydata WHERE groupcode = 'T024'"));
            OptionService.blOption[(int)OptionType.PersonalInfo] = true;
            try { Assert.Contains("データを削除しました。", Run(() => Click(list, "btnDelete_Click"))); }
            finally { OptionService.blOption[(int)OptionType.PersonalInfo] = false; }
            Assert.Equal(0L, Scalar("SELECT count(*) FROM prhistorydata WHERE groupcode = 'T024'"));
            list.FindForm().Close();
        }

        const string OtherGroupGone = "DELETE FROM prdiseasemaster WHERE groupcode = 'T24X'; DELETE FROM prpersonalinfodata WHERE groupcode = 'T24X';" +
            "DELETE FROM prhistorydata WHERE groupcode = 'T24X'; DELETE FROM prtagetdata WHERE groupcode = 'T24X'; DELETE FROM prnotfooddata WHERE groupcode = 'T24X';" +
            "DELETE FROM prpromisemealdata WHERE groupcode = 'T24X'; DELETE FROM prfoodhabitanswernodata WHERE groupcode = 'T24X';";

        /// <summary>Another group (T24X) with a person and a disease of the same IDs, and a history of the same ID, person and menus.</summary>
        static void SeedOtherGroup(int[] ids) => TestDb.Execute(Db, OtherGroupGone +
            "INSERT INTO prdiseasemaster (groupcode, diseaseid, diseasename, deleteflg, nyukaflg) VALUES ('T24X', 902401, '高血圧', false, false);" +
            $"INSERT INTO prpersonalinfodata (groupcode, personalinfoid, deleteflg) VALUES ('T24X', {ids[0]}, false);" +
            "INSERT INTO prhistorydata (groupcode, historyid, personalinfoid, guidancedate, guidancenum, diseaseid, ingestionmenuid1, ingestionmenuid2, ingestionmenuid3)" +
            $" VALUES ('T24X', {ids[1]}, {ids[0]}, now(), 5, 902401, 902401, 902402, 902403);" +
            $"INSERT INTO prtagetdata (groupcode, targetid, historyid) VALUES ('T24X', 1, {ids[1]}); INSERT INTO prnotfooddata (groupcode, notfoodid, historyid) VALUES ('T24X', 1, {ids[1]});" +
            $"INSERT INTO prpromisemealdata (groupcode, promisemealid, historyid) VALUES ('T24X', 21, {ids[1]}); INSERT INTO prfoodhabitanswernodata (groupcode, historyid) VALUES ('T24X', {ids[1]})");

        [Fact]
        public void TheHistorySearchKeepsOnlyTheDiseaseAskedAndNamesItFromTheGroupsMaster()
        {
            int[] ids = Seed(DateTime.Today);
            PersonalHistoryDataManager.Save("T024", new PersonalHistoryData { 個人情報データID = ids[0], 指導日付 = DateTime.Today.AddDays(-7), 指導回数 = 1, 生年月日 = "1970/4/1", 主病名ID = -1 });
            SeedOtherGroup(ids);
            try
            {
                Assert.Equal(2, PersonalHistoryDataManager.GetDataSearch(null, null).Count);
                Assert.Equal(2, PersonalHistoryDataManager.GetDataSearch(null, null, -1, -1, -1, -1, -1, -1, -1).Count);
                var found = PersonalHistoryDataManager.GetDataSearch(null, null, -1, -1, -1, 902401, -1, -1, -1);
                Assert.Equal(new[] { ids[1] }, found.Select(h => h.履歴データID));
                Assert.Equal("糖尿病", found[0].主病名);
            }
            finally { TestDb.Execute(Db, OtherGroupGone); }
        }

        [Fact]
        public void AnotherGroupsHistoriesOfTheSameIdsAreNeitherListedNorChanged()
        {
            int[] ids = Seed(DateTime.Today);
            TestDb.Execute(Db, "UPDATE prhistorydata SET ingestionmenuid1 = 902401, ingestionmenuid2 = 902402 WHERE groupcode = 'T024'");
            SeedOtherGroup(ids);
            var combo = new ClassicComboBox();
            OptionService.blOption[(int)OptionType.PersonalInfo] = true;
            try
            {
                PersonalHistoryDataManager.SetHistoryDataToCbo(combo, ids[0]);
                Assert.Equal(new[] { -1, ids[1] }, ((System.Data.DataTable)combo.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => (int)r["HISTORYID"]));
                Assert.True(PersonalHistoryDataManager.HistoryDayDeleteAll(902401));
                Assert.Equal(902402, Scalar("SELECT ingestionmenuid1 FROM prhistorydata WHERE groupcode = 'T024'"));
                // Deleting the history deletes its meal records' menus, with no message.
                Assert.Empty(Run(() => Assert.True(PersonalHistoryDataManager.DelHistoryData(new List<int> { ids[1] }))));
                Assert.Equal("902401 902402 902403 4", Scalar("SELECT concat_ws(' ', ingestionmenuid1, ingestionmenuid2, ingestionmenuid3, (SELECT count(*) FROM (SELECT groupcode FROM prtagetdata" +
                    " UNION ALL SELECT groupcode FROM prnotfooddata UNION ALL SELECT groupcode FROM prpromisemealdata UNION ALL SELECT groupcode FROM prfoodhabitanswernodata) t WHERE groupcode = 'T24X'))" +
                    " FROM prhistorydata WHERE groupcode = 'T24X'"));
            }
            finally { OptionService.blOption[(int)OptionType.PersonalInfo] = false; TestDb.Execute(Db, OtherGroupGone); }
        }

        [Fact]
        public void ThePasswordIsSetOnceAndThenAsked()
        {
            using (var manager = new PasswdManager())
            {
                Assert.True(RunAuth(manager, "abc123"));
                Assert.NotEqual("abc123", Scalar("SELECT passwd FROM prpasswdtable"));
                Assert.Equal("abc123", manager.GetItem().Passwd);
                Assert.True(RunAuth(manager, "abc123"));
            }
            // The password is read from any group's row: none is left for the other parts' tests.
            TestDb.Execute(Db, "DELETE FROM prpasswdtable WHERE groupcode = 'T024'");
        }

        static bool RunAuth(PasswdManager manager, string password)
        {
            bool ok = false;
            Run(() => ok = manager.Auth(), password);
            return ok;
        }

        [Fact]
        public void CommentsAndBalanceTargetsOfAHistoryAreSavedInTheReportAndReadBack()
        {
            int[] ids = Seed(DateTime.Today);
            // Another group's history of the same ID keeps its balance rows.
            TestDb.Execute(Db, "DELETE FROM prbalanceselectdata WHERE groupcode = 'T24X'; DELETE FROM prbalancetargetdata WHERE groupcode = 'T24X';" +
                $"INSERT INTO prbalanceselectdata (groupcode, balanceselectid, historyid) VALUES ('T24X', 1, {ids[1]});" +
                $"INSERT INTO prbalancetargetdata (groupcode, balancetargetid, historyid) VALUES ('T24X', 1, {ids[1]})");
            var report = Show(new PersonalReport { Sex = 1, Rousaku = 2 });
            report.IsLoad = true;
            report.tab_履歴データID = ids[1];
            Field<ComboBox[]>(report, "cboGroup")[0].Text = "食事";
            Field<ComboBox[]>(report, "cboComment")[0].Text = "塩分を控えましょう";
            var balance = Field<NutritionControlsBalance.UserControls.cboBalanseSet>(Field<InfoBalance>(report, "infoBalance1"), "nutritionControlBalance1");
            var grid = Field<C1.Win.C1FlexGrid.C1FlexGrid>(balance, "c1FlexGrid1");
            grid[36, 5] = "2800";
            Assert.Contains("データを更新しました。", Run(() => Click(report, "btnRegistration_Click")));
            Assert.Equal("塩分を控えましょう", Scalar("SELECT comment FROM prguidancecommentselectdata WHERE groupcode = 'T024' AND largekbn = 0"));
            Assert.Equal(2800.0, Scalar("SELECT target36 FROM prbalancetargetdata WHERE groupcode = 'T024' AND historydateid = 0"));
            Assert.Equal(2L, Scalar("SELECT (SELECT count(*) FROM prbalanceselectdata WHERE groupcode = 'T24X') + (SELECT count(*) FROM prbalancetargetdata WHERE groupcode = 'T24X')"));
            report.FindForm().Close();

            report = Show(new PersonalReport { Sex = 1, Rousaku = 2, Instruction = 1 }); // 指示値: the saved targets
            report.IsLoad = true;
            report.tab_履歴データID = ids[1];
            Assert.Equal("食事", Field<ComboBox[]>(report, "cboGroup")[0].Text);
            Assert.Equal(2800.0, report.MokuhyouData[0].目標値36);
            report.FindForm().Close();
        }

        [Fact]
        public void APersonalReportIsWrittenAsAFileOnlyWithTheDemoOption()
        {
            int[] ids = Seed(new DateTime(2024, 6, 1));
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GallaNiaOnlineV90\").SetValue("DB", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            var print = Show(new PersonalPrint { 履歴データID = ids[1], 個人情報ID = ids[0] });
            string file = Path.Combine(Path.GetTempPath(), "personal-" + Guid.NewGuid().ToString("N") + ".xlsx");
            OptionService.blOption[(int)OptionType.Demo] = false;
            Assert.Contains("この機能はご利用いただけません。", Run(() => Field<Button>(print, "btnPrintMenu02").PerformClick(), saveAs: file));
            Assert.False(File.Exists(file));
            OptionService.blOption[(int)OptionType.Demo] = true;
            try { Assert.Contains("出力が完了しました。", Run(() => Field<Button>(print, "btnPrintMenu02").PerformClick(), saveAs: file)); }
            finally { OptionService.blOption[(int)OptionType.Demo] = false; }
            ISheet sheet = Saved(file, "個人情報一覧");
            File.Delete(file);
            var cells = Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.ToString()).ToList();
            Assert.Contains("山田太郎", cells);
            Assert.Contains("大阪市北区", cells);
            print.FindForm().Close();
        }

        [Fact]
        public void LabValuesOfAnInspectionDateAreSaved()
        {
            int[] ids = Seed(DateTime.Today);
            using (var form = new PersonalInspection { int履歴データID = ids[1] })
            {
                form.Show();
                Application.DoEvents();
                var items = (System.Data.DataTable)Field<DataGridView>(form, "grdInspection").DataSource;
                items.Rows[0]["項目名"] = "HbA1c";
                items.Rows[0]["単位"] = "%";
                items.Rows[0]["検査値"] = "6.2";
                items.Rows[0]["反映"] = true;
                Assert.Contains("データを更新しました。", Run(() => Click(form, "btnRegistration_Click")));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("6.2", Scalar("SELECT laborator1 FROM prlaboratorydata l JOIN prinspectiondatedata d ON d.inspectiondateid = l.laboratorydateid"
                + " WHERE d.groupcode = 'T024' AND d.historyid = " + ids[1] + " ORDER BY l.laboratoryid LIMIT 1"));
        }

        [Fact]
        public void SavingTheLabStatisticsOfOneHistoryKeepsTheChosenItemsOfAnother()
        {
            int[] other = Seed(DateTime.Today.AddDays(-7));
            int[] ids = Seed(DateTime.Today);
            // The other history's statistics with one item chosen for the trend chart.
            TestDb.Execute(Db, $"INSERT INTO prinspectionstatisticsdata (groupcode, inspectionstatisticsid, historyid) VALUES ('T024', 902401, {other[1]});" +
                "INSERT INTO prinspectionstatisticsdetaildata (groupcode, inspectionstatisticsdetailid, inspectionstatisticsid, inspectiondateid, datakbn, itemno)" +
                " VALUES ('T024', 902401, 902401, 902401, 2, 1);");
            using (var form = new InspectionTokei { int履歴データID = ids[1] })
            {
                form.Show();
                Application.DoEvents();
                Assert.Contains("データを更新しました。", Run(() => Click(form, "btnRegistration_Click")));
            }
            Assert.Equal(2L, Scalar("SELECT count(*) FROM prinspectionstatisticsdata WHERE groupcode = 'T024'"));
            Assert.Equal(1L, Scalar("SELECT count(*) FROM prinspectionstatisticsdetaildata WHERE groupcode = 'T024' AND inspectionstatisticsid = 902401"));
        }

        [Fact]
        public void ALabStatisticsRemarkWithoutChosenItemsIsShownAgainAndSavedInPlace()
        {
            int[] ids = Seed(DateTime.Today);
            for (int i = 0; i < 2; i++)
                using (var form = new InspectionTokei { int履歴データID = ids[1] })
                {
                    form.Show();
                    Application.DoEvents();
                    var remark = Field<TextBox>(form, "txtBiko");
                    Assert.Equal(i == 0 ? "" : "塩分に注意", remark.Text);
                    remark.Text = "塩分に注意";
                    Assert.Contains("データを更新しました。", Run(() => Click(form, "btnRegistration_Click")));
                }
            Assert.Equal(1L, Scalar("SELECT count(*) FROM prinspectionstatisticsdata WHERE groupcode = 'T024'"));
        }

        [Fact]
        public void TheSameLabValuesSavedAgainAsANewDateOfTheDayAreRefused()
        {
            int[] ids = Seed(DateTime.Today);
            List<string> Save()
            {
                using (var form = new PersonalInspection { int履歴データID = ids[1] })
                {
                    form.Show();
                    Application.DoEvents();
                    var items = (System.Data.DataTable)Field<DataGridView>(form, "grdInspection").DataSource;
                    items.Rows[0]["項目名"] = "HbA1c";
                    items.Rows[0]["検査値"] = "6.2";
                    return Run(() => Click(form, "btnRegistration_Click"));
                }
            }
            Save();
            Assert.Equal(new[] { "保存に失敗しました。" }, Save());
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM prinspectiondatedata WHERE groupcode = 'T024'"));
        }
    }
}
