using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using AltaLor.Classes;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Editors;
using MeisterManagement.UserControls;
using Xunit;
using static Suite.Tests.TestForms;
using static MeisterManagement.Tests.Labelling;

namespace MeisterManagement.Tests
{
    /// <summary>The program's start and the main form's joins between screens.</summary>
    [Collection("labelling")]
    public class StartTests
    {
        [Fact]
        public void StartTakesTheLauncherUserKeepsTheTrialAndOpensTheData()
        {
            DBService.DisposeConnection();
            File.Delete(DBService.DB_PATH);
            NMService.IsTrial = true;

            Assert.True(Program.Start(new[] { "AB1230405", "1000101000100000", "V90", "", "1", "0" }));

            Assert.Equal("AB1230405", NMService.isUserId);
            Assert.True(NMService.IsTrial);
            Assert.Equal(ConnectionState.Open, DBService.conMeister.State);
            Assert.True(Directory.Exists(PathService.ImageRoot()));
            Assert.True(DBNinsyou.GetConnection());          // the licence server of App.config: the local one
            DBNinsyou.DisposeConnection();
        }

        [Fact]
        public void MaterialPickedInTheMaterialListOpensOnTheMaterialScreen()
        {
            NewDataFile();
            Food(8, "01015", "小麦粉", 101, 350, 8);
            Food(8, "12004", "鶏卵", 112, 150, 12);
            using (var main = Main())
            {
                var list = Screen<MaterialListManagement>(main, "materialListManagement1");
                Enter(list, "txtSearchFoodName", "卵");
                var found = Find<C1FlexGrid>(list, "flexSearchList");
                found.Row = RowOf(found, "FoodName", "鶏卵");
                Raise(found, "OnDoubleClick");

                var material = Find<MaterialManagement>(main, "materialManagement1");
                Assert.Same(material.Parent, Find<TabControl>(main, "tabMain").SelectedTab);
                Assert.Equal("鶏卵", Find<GcTextBox>(material, "txtFoodName").Text);
                Assert.Equal("12004", Find<GcTextBox>(material, "txtFoodNumber").Text);
            }
        }

        [Fact]
        public void EveryButtonOfEveryScreenIsInsideTheWindowAndUncovered()
        {
            NewDataFile();
            using (var main = Main())
            {
                var tabs = Find<TabControl>(main, "tabMain");
                var csv = (TabPage)Find<ProductCSV>(main, "productCSV1").Parent;
                // every page, then CSV again with its ファイル出力 view (the product picker and 出力)
                foreach (TabPage page in tabs.TabPages.Cast<TabPage>().Append(csv))
                {
                    tabs.SelectedTab = page;
                    Application.DoEvents();
                    foreach (var button in FindAll<Button>(page).Where(b => b.Visible))
                        Assert.True(InSight(main, button), page.Text + ": " + button.Name);
                    if (page == csv) Find<RadioButton>(csv, "radioExport").PerformClick();
                }
            }
        }
    }
}
