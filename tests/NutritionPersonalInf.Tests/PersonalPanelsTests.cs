using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GrapeCity.Win.Input.Interop;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.UserControls;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;
using static Suite.Tests.TestForms;

namespace NutritionPersonalInf.Tests
{
    /// <summary>
    /// The personal side panels and print panels under Xvfb (group T024), each over a person 山田太郎 with one history.
    /// </summary>
    [Collection("registry")]
    public class PersonalPanelsTests
    {
        const string Db = "eiyoudb";

        static PersonalPanelsTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            TimeZoneManager.GetList();
        }

        public PersonalPanelsTests()
        {
            NMService.isGroupId = "T024";
            string[] tables = { "prpersonalinfodata", "prinfonameconvet", "prhistorydata", "prhistrynameconvet", "prpromisemealdata",
                "prtagetdata", "prinspectiondatedata", "prlaboratorydata" };
            TestDb.Execute(Db, string.Concat(tables.Select(t => $"DELETE FROM {t} WHERE groupcode = 'T024';")));
        }

        static T Show<T>(T panel) where T : Control
        {
            var form = new Form { Width = 1220, Height = 760 };
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
            return panel;
        }

        static void Click(object owner, string handler) =>
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });

        /// <summary>Clicks, answering every message with OK; returns the messages shown.</summary>
        static List<string> Run(Action click)
        {
            var shown = new List<string>();
            WhileModal(click, top =>
            {
                if (!(top is DisplayMessage)) return;
                shown.Add(Field<Label>(top, "lblMessage").Text);
                Field<Button>(top, "btnOk").PerformClick();
            });
            return shown;
        }

        /// <summary>A person (male, born 1970/4/1) with a history of the given guidance date; returns the person's and the history's IDs.</summary>
        static int[] Seed(string name, DateTime guidance)
        {
            var person = PersonalInfoDataManager.Save("T024", new PersonalInfoData { 氏名 = name, ふりがな = "やまだ" });
            var history = PersonalHistoryDataManager.Save("T024", new PersonalHistoryData
            {
                個人情報データID = person.個人情報データID, 指導日付 = guidance, 指導回数 = 1, 性別 = 1, 生年月日 = "1970/4/1",
                身長 = 170, 体重 = 65, 労作区分 = 2, EN設定区分 = 2
            });
            return new[] { person.個人情報データID, history.履歴データID };
        }

        [Fact]
        public void AMealOrderChosenInAutoSettingIsHandedOnAsAutoSetting()
        {
            TestDb.Execute(Db, "CREATE TEMP TABLE t024 AS SELECT * FROM prpromisemealdata_def; UPDATE t024 SET groupcode = 'T024';" +
                "INSERT INTO prpromisemealdata SELECT * FROM t024; DROP TABLE t024;");
            int[] ids = Seed("山田太郎", DateTime.Today);
            var rec = Show(new PersonalRecord());
            rec.IsLoad = true;
            Field<ClassicComboBox>(rec, "cboName").SelectedValue = ids[0];
            var modes = new List<int>();
            rec.PersonalDataChanged += (person, history, mode, meal, target, unsaved) => modes.Add(mode);
            WhileModal(() => Click(rec, "btnConfirmation_Click"), f =>
            {
                // 1600 kcal, a meal order other than the history's own.
                Field<ListView>(f, "lvwYakusoku").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "1600").Selected = true;
                f.BeginInvoke((Action)(() => Field<Button>(f, "btnOK").PerformClick()));
            });
            Assert.Equal(new[] { 1 }, modes);
            Assert.True(Field<RadioButton>(rec, "rdbAutoSet").Checked);
            rec.FindForm().Close();
        }

        [Fact]
        public void ThePersonalTrendPanelKeepsNoMarkOfThePersonShownBefore()
        {
            int[] taro = Seed("山田太郎", new DateTime(2024, 6, 1));
            int hanako = PersonalInfoDataManager.Save("T024", new PersonalInfoData { 氏名 = "山田花子", ふりがな = "やまだ" }).個人情報データID;
            var panel = Show(new UsPersonalTransition());
            panel.InitForm();
            panel.個人情報ID = taro[0];
            var grid = Field<C1.Win.C1FlexGrid.C1FlexGrid>(panel, "grdRecordList");
            grid[1, "Select"] = "●";

            panel.個人情報ID = hanako;
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(new[] { "指導日を選択してください。" }, Run(() => Click(panel, "btnOK_Click")).Select(m => m.Trim()));
            Assert.Empty(panel.履歴一覧);
            panel.FindForm().Close();
        }

        [Fact]
        public void ADateWithoutShownLabValuesEmptiesTheLabPanel()
        {
            int[] ids = Seed("山田太郎", new DateTime(2024, 6, 1));
            TestDb.Execute(Db, "INSERT INTO prinspectiondatedata (groupcode, inspectiondateid, historyid, inspectiondate) VALUES" +
                $" ('T024', 902401, {ids[1]}, '2024-06-01'), ('T024', 902402, {ids[1]}, '2024-06-08');" +
                "INSERT INTO prlaboratorydata (groupcode, laboratoryid, laboratorydateid, itemname1, tani1, laborator1, reflectflg1)" +
                " VALUES ('T024', 902401, 902401, 'HbA1c', '%', '6.2', true);");
            var panel = Show(new InfoInspection());
            panel.IsLoad = true;
            panel.int履歴データID = ids[1];
            var dates = Field<ComboBox>(panel, "cboInspectionHistory");
            var grid = Field<C1.Win.C1FlexGrid.C1FlexGrid>(panel, "grdInspection");
            dates.SelectedValue = 902401;
            Assert.Equal("HbA1c", grid[1, "検査項目名"]);
            dates.SelectedValue = 902402;
            Assert.Equal(1, grid.Rows.Count);
            panel.FindForm().Close();
        }

        [Fact]
        public void TheFrailtyPanelListsOnlyTheBloodValuesOfTheChosenPeriod()
        {
            int[] ids = Seed("山田太郎", new DateTime(2024, 6, 1));
            var panel = Show(new InfoFlail());
            panel.int個人情報データID = ids[0];
            var grid = Field<C1.Win.C1FlexGrid.C1FlexGrid>(panel, "c1HistoryGrd");
            var from = Field<Date>(panel, "dayDateFrom");
            from.Value = new DateTime(2024, 5, 1);
            Assert.Equal("2024/06/01", grid[1, 1]);
            from.Value = new DateTime(2024, 7, 1);
            Assert.Equal(1, grid.Rows.Count);
            panel.FindForm().Close();
        }

        [Fact]
        public void AFrailtyDayShowsNoAlbuminTargetWhereNoneIsSet()
        {
            var panel = Show(new InfoFlail());
            Click(panel, "btnDate1_Click");
            var grid = Field<C1.Win.C1FlexGrid.C1FlexGrid>(panel, "c1FlexGrid1");
            Assert.Equal(0.0, Convert.ToDouble(grid[1, 5]));
            panel.FindForm().Close();
        }
    }
}
