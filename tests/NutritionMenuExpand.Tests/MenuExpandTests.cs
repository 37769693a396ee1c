using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionMenuExpand;
using NutritionMenuExpand.UserControls;
using NutritionService.Classes;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;

namespace NutritionMenuExpand.Tests
{
    /// <summary>
    /// The 展開情報 screen (meal counts per slip, food-kind division and food kind) and the settings panel, on a form
    /// under Xvfb, as the main form hosts them. The count tables are not kept apart by group in the part's SQL, so
    /// every test starts from the same masters: 2 slips, 2 divisions, 3 kinds with their ◎ marks.
    /// </summary>
    public class MenuExpandTests
    {
        const string Group = "T022";
        const string Db = "eiyoudb";

        static MenuExpandTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            NMService.isGroupId = Group;
        }

        static void SeedMasters()
        {
            TestDb.Execute(Db, "DELETE FROM OrNumDenData; DELETE FROM OrNumDenInfo; DELETE FROM OrKindKbnInfo; DELETE FROM OrKindInfo;"
                + "INSERT INTO OrNumDenInfo (GroupCode, NumDenId, SortId, NumDenName) VALUES ('T022', 1, 1, '病棟A');"
                + "INSERT INTO OrKindKbnInfo (GroupCode, KindKbnId, SortId, KindKbnName) VALUES ('T022', 1, 1, '一般食'), ('T022', 2, 2, '特別食');"
                + "INSERT INTO OrKindInfo (GroupCode, FoodKindId, FoodKindName, SortId, Kbn1, Kbn2) VALUES"
                + " ('T022', 1, '常食', 1, '◎', ''), ('T022', 2, '全粥', 2, '◎', '◎'), ('T022', 3, '糖尿食', 3, '', '◎')");
        }

        static void Count(int slip, int kbn, int kind, int breakfast) =>
            TestDb.Execute(Db, "INSERT INTO OrNumDenData (GroupCode, NumDenDataId, KindKbnId, KindId, BreakFast, Lunch, Dinner, Snacks) VALUES"
                + $" ('T022', {slip}, {kbn}, {kind}, {breakfast}, 0, 0, 0)");

        static object Stored(string column, int slip, int kbn, int kind) =>
            TestDb.Scalar(Db, $"SELECT {column} FROM OrNumDenData WHERE NumDenDataId = {slip} AND KindKbnId = {kbn} AND KindId = {kind}");

        static T Show<T>(Form form, T panel) where T : Control
        {
            form.Controls.Add(panel);
            form.Size = new System.Drawing.Size(800, 700);
            form.Show();
            Application.DoEvents();
            return panel;
        }

        static T Find<T>(Control panel, string name) where T : Control => (T)panel.Controls.Find(name, true)[0];

        /// <summary>Clicks a button while answering every message box with OK; returns the messages shown.</summary>
        static string Click(Control panel, string button)
        {
            string shown = "";
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.OfType<DisplayMessage>().ToList())
                {
                    shown += dialog.Controls.Find("lblMessage", true)[0].Text;
                    ((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick();
                }
            };
            timer.Start();
            try
            {
                typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Button>(panel, button), new object[] { EventArgs.Empty });
            }
            finally { timer.Stop(); }
            return shown;
        }

        [Fact]
        public void TheScreenShowsTheMarkedCountsAndRegistersTheEditedOnes()
        {
            SeedMasters();
            Count(1, 1, 1, 30);   // 一般食・常食 (marked)
            Count(1, 1, 3, 99);   // 一般食・糖尿食: 糖尿食 has no mark for 一般食, so it is not shown
            Count(1, 2, 2, 5);    // 特別食・全粥 (marked)
            using (var form = new Form())
            {
                var set = Show(form, new MenuExpandSet());
                var grid = Find<C1FlexGrid>(set, "grdNumberFoodDen");
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("病棟A 一般食 常食 30", string.Join(" ", Enumerable.Range(1, 4).Select(c => grid[1, c])));
                Assert.Equal("特別食 全粥 5", string.Join(" ", Enumerable.Range(2, 3).Select(c => grid[2, c])));

                grid[1, 5] = "12";   // 昼食, as the cell editor leaves it
                grid[2, 7] = "3";    // 間食
                Assert.Contains("データを更新しました", Click(set, "btnRegister"));
            }
            Assert.Equal(30L, Stored("BreakFast", 1, 1, 1));
            Assert.Equal(12L, Stored("Lunch", 1, 1, 1));
            Assert.Equal(3L, Stored("Snacks", 1, 2, 2));
            Assert.Equal(2L, TestDb.Scalar(Db, "SELECT count(*) FROM OrNumDenData"));   // the list replaces the table
        }

        [Fact]
        public void UpdateRebuildsEveryCombinationAndKeepsTheEnteredCounts()
        {
            SeedMasters();
            Count(1, 2, 3, 7);
            using (var form = new Form())
            {
                var set = Show(form, new MenuExpandSet());
                TestDb.Execute(Db, "INSERT INTO OrNumDenInfo (GroupCode, NumDenId, SortId, NumDenName) VALUES ('T022', 2, 2, '病棟B')");
                Click(set, "btnUpdate");
                var grid = Find<C1FlexGrid>(set, "grdNumberFoodDen");
                Assert.Equal(1 + 2 * 4, grid.Rows.Count);   // per slip: 一般食 × (常食, 全粥), 特別食 × (全粥, 糖尿食)
                Assert.Equal("病棟B", grid[5, 1]);
                Assert.Equal(7, grid[4, 4]);
            }
            Assert.Equal(2L * 2 * 3, TestDb.Scalar(Db, "SELECT count(*) FROM OrNumDenData"));
            Assert.Equal(7L, Stored("BreakFast", 1, 2, 3));
            Assert.Equal(0L, Stored("BreakFast", 2, 2, 3));
        }

        [Fact]
        public void RegisteringNoCountsKeepsTheStoredOnes()
        {
            SeedMasters();
            Count(1, 1, 3, 4);   // stored, but not shown (no mark)
            using (var form = new Form())
            {
                var set = Show(form, new MenuExpandSet());
                Assert.Equal(1, Find<C1FlexGrid>(set, "grdNumberFoodDen").Rows.Count);
                Assert.Contains("保存に失敗しました", Click(set, "btnRegister"));
            }
            Assert.Equal(4L, Stored("BreakFast", 1, 1, 3));
        }

        [Fact]
        public void SettingsShowTheDefaultsThenTheRegisteredValuesOfTheGroup()
        {
            TestDb.Execute(Db, "DELETE FROM OrSettings WHERE GroupCode = 'T022'");
            using (var form = new Form())
            {
                var seting = Show(form, new MenuExpandSeting());
                Assert.Equal(new decimal[] { 2, 2, 2, 4 }, new[] { "numListKbn", "numHatuKbn", "numDspKbn", "numBesideMenuNum" }
                    .Select(n => Find<NumericUpDown>(seting, n).Value));
                Find<NumericUpDown>(seting, "numHatuKbn").Value = 1;
                Find<NumericUpDown>(seting, "numBesideMenuNum").Value = 6;
                Assert.Contains("データを更新しました", Click(seting, "btnRegister"));
                Find<NumericUpDown>(seting, "numBesideMenuNum").Value = 5;
                Click(seting, "btnRegister");
            }
            Assert.Equal(1L, TestDb.Scalar(Db, "SELECT count(*) FROM OrSettings WHERE GroupCode = 'T022'"));
            using (var form = new Form())
            {
                var seting = Show(form, new MenuExpandSeting());
                Assert.Equal(1, Find<NumericUpDown>(seting, "numHatuKbn").Value);
                Assert.Equal(5, Find<NumericUpDown>(seting, "numBesideMenuNum").Value);
            }
        }
    }
}
