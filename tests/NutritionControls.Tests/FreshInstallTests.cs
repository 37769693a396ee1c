using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControls;
using NutritionService.Classes;
using Suite.Tests;
using Xunit;
using static NutritionControls.Tests.NutritionControlsTests;

namespace NutritionControls.Tests
{
    /// <summary>
    /// The setting pages of a new install, as the program's own group 0000 finds them in the rows the schema ships
    /// (db/026): each page's save lands in its row. Each test puts the row back as shipped.
    /// </summary>
    [Collection("forms")]
    public class FreshInstallTests : IDisposable
    {
        readonly string group = NMService.isGroupId;
        readonly bool opened;

        static FreshInstallTests()
        {
            // The other class's set-up: the connection.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NutritionControlsTests).TypeHandle);
        }

        public FreshInstallTests()
        {
            NMService.isGroupId = "0000";
            // As at the program's start, the connection is open (the settings page reads through it).
            opened = DBService.GetConnection();
        }

        public void Dispose()
        {
            if (opened) DBService.DisposeConnection();
            NMService.isGroupId = group;
        }

        static object Scalar(string sql) => TestDb.Scalar("eiyoudb", sql);

        [Fact]
        public void TheDisplaySettingsAreSaved()
        {
            try
            {
                using (var form = new Form())
                {
                    var page = Show(form, new VariousSetting());
                    page.IsLoad = true;
                    Assert.Equal("1000", Find<TextBox>(page, "txtSchMax").Text);
                    Find<CheckBox>(page, "chkKeisuDsp").Checked = true;
                    Answering(true, () => Click(page, "btnBasicRegist"));
                }
                Assert.Equal(true, Scalar("SELECT keisudsp FROM basic WHERE id = 1"));
            }
            finally
            {
                TestDb.Execute("eiyoudb", "UPDATE basic SET keisudsp = false WHERE id = 1");
            }
        }

        [Fact]
        public void TheFoodGroupClassificationsAreRenamedAndTheAssignmentRegisters()
        {
            try
            {
                using (var form = new Form())
                {
                    var page = Show(form, new FoodKbnSetting());
                    page.IsLoad = true;
                    // The assignment's 登録 walks the 20 classification rows the page lists.
                    Answering(true, () => Click(page, "btnRegistSetting"));
                    var classes = Find<C1FlexGrid>(page, "grdFoodKindKbnMaster");
                    classes[1, 0] = "試験の分類";
                    Answering(true, () => Click(page, "btnFoodKindKbnMasterOk"));
                }
                Assert.Equal("試験の分類", Scalar("SELECT foodkbngroupname FROM foodkbngroupmaster WHERE groupcode = '0000' AND foodkbngroupid = 1"));
            }
            finally
            {
                TestDb.Execute("eiyoudb", "UPDATE foodkbngroupmaster SET foodkbngroupname = '' WHERE groupcode = '0000'");
            }
        }

        [Fact]
        public void TheFrailtyTargetsAreListedAndChanged()
        {
            const string Row = " WHERE groupcode = '0000' AND sex = 2 AND age = 1 AND elaborationkbn = 2";
            try
            {
                // A target left as it is keeps its value.
                TestDb.Execute("eiyoudb", "UPDATE flailtargetdata SET albumin = 3.9" + Row);
                using (var form = new Form())
                {
                    var page = Show(form, new FlailSet());
                    var grid = Find<C1FlexGrid>(page, "grdFlail");
                    int row = -1;
                    for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
                    {
                        if (Equals(grid[r, "Sex"], "女") && Equals(grid[r, "Age"], "75歳以上") && Convert.ToInt32(grid[r, "ElaborationKbn"]) == 2) row = r;
                    }
                    Assert.True(row > 0);
                    Edit(grid, row, "Calorie", "1650");
                    Answering(true, () => Click(page, "btnRegist"));
                }
                Assert.Equal(1650.0, Scalar("SELECT calorie FROM flailtargetdata" + Row));
                Assert.Equal(3.9, Scalar("SELECT albumin FROM flailtargetdata" + Row));
            }
            finally
            {
                TestDb.Execute("eiyoudb", "UPDATE flailtargetdata SET calorie = NULL, albumin = NULL WHERE groupcode = '0000'");
            }
        }

        [Fact]
        public void TheBalanceGuideColumnsAreHeadedByItsDishGroups()
        {
            using (var form = new Form())
            {
                var page = Show(form, new FoodGuideSetting());
                page.IsLoad = true;
                var grid = Find<C1FlexGrid>(page, "grdFoodGuide");
                Assert.Equal(new[] { "主食", "副菜", "主菜", "牛乳・乳製品", "果物" },
                    new[] { "SV1", "SV2", "SV3", "SV4", "SV5" }.Select(c => grid.Cols[c].Caption));
            }
        }
    }
}
