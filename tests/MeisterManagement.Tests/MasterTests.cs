using System.Linq;
using System.Windows.Forms;
using AltaLor;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Buttons;
using GrapeCity.Win.Editors;
using MeisterManagement.UserControls;
using Xunit;
using static MeisterManagement.Tests.Labelling;

namespace MeisterManagement.Tests
{
    /// <summary>The master screens: materials and additives, their list, allergens, companies and the settings.</summary>
    [Collection("labelling")]
    public class MasterTests
    {
        public MasterTests()
        {
            NewDataFile();
        }

        /// <summary>Types a value into the nutrient table of the material screen.</summary>
        static void Nutrient(Control screen, string name, string value)
        {
            var grid = Find<C1FlexGrid>(Find<Control>(screen, "ctrlTomato"), "grdIngredient");
            int row = Enumerable.Range(0, grid.Rows.Count).First(r => Equals(grid[r, 0], name));
            grid.StartEditing(row, 1);
            grid.Editor.Text = value;
            grid.FinishEditing();
        }

        [Fact]
        public void MaterialAndAdditiveAreSavedWithNutrientsAllergensAndUsages()
        {
            using (var main = Main())
            {
                var screen = Screen<MaterialManagement>(main, "materialManagement1");
                Enter(screen, "txtFoodNumber", "01015");
                Enter(screen, "txtFoodName", "小麦粉");
                Find<GcComboBox>(screen, "cmbFoodGroup").SelectedValue = 101;
                Find<GcCheckBox>(screen, "chkAllergy04").Checked = true;
                Nutrient(screen, "エネルギー", "350");
                Nutrient(screen, "たんぱく質", "8.5");
                Assert.Equal("原材料を登録しました。", Answering(true, () => Click(screen, "btnRegist")).Last());

                Raise(Find<GcRadioButton>(screen, "radioTenka"), "OnClick");
                Enter(screen, "txtFoodNumber", "A0001");
                Enter(screen, "txtFoodName", "ソルビン酸");
                var groups = Find<GcComboBox>(screen, "cmbFoodGroup");
                groups.SelectedIndex = 1;
                var usages = Find<GcListBox>(screen, "lstUsage");
                usages.Items.First(x => Equals(x.SubItems.Select(s => s.Value).FirstOrDefault(v => v is string), "保存料")).Checked = true;
                Assert.Equal("原材料を登録しました。", Answering(true, () => Click(screen, "btnRegist")).Last());
            }
            var flour = FoodIngredientManager.GetFoodIngredientData(8, FoodIngredientManager.GetFoodId(8, "01015"), "01015");
            Assert.Equal("小麦粉", flour.FoodName);
            Assert.Equal(350.0, flour.FoodTomato.Calorie);
            Assert.Equal(8.5, flour.FoodTomato.Protein);
            Assert.Equal(new[] { "04" }, flour.FoodAllergy.Select(x => x.AllergyCategory));
            var additive = FoodIngredientManager.GetFoodIngredientData(9, FoodIngredientManager.GetFoodId(9, "A0001"), "A0001");
            Assert.Equal(new[] { "保存料" }, additive.FoodUsage.Select(x => x.UsageName));
        }

        [Fact]
        public void MaterialRegisteredAgainIsUpdatedNotAddedTwice()
        {
            using (var main = Main())
            {
                var screen = Screen<MaterialManagement>(main, "materialManagement1");
                Enter(screen, "txtFoodNumber", "01015");
                Enter(screen, "txtFoodName", "小麦粉");
                Find<GcComboBox>(screen, "cmbFoodGroup").SelectedValue = 101;
                Assert.Equal("原材料を登録しました。", Answering(true, () => Click(screen, "btnRegist")).Last());
                Enter(screen, "txtFoodName", "強力粉");
                Assert.Equal("原材料を登録しました。", Answering(true, () => Click(screen, "btnRegist")).Last());
            }
            var saved = FoodIngredientManager.GetFoodIngredientList(new FoodIngredientSearch { ProductType = 8, MajorGroup = 1, FoodNumber = "01015" });
            Assert.Equal(new[] { "強力粉" }, saved.Select(x => x.FoodName));
        }

        [Fact]
        public void AllergensTickedOnTheAllergyScreenAreSaved()
        {
            var flour = Food(8, "01015", "小麦粉", 101, 350, 8, "04");
            using (var main = Main())
            {
                var screen = Screen<AllergyManagement>(main, "allergyManagement1");
                var grid = Find<C1FlexGrid>(screen, "grdFood");
                int row = RowOf(grid, "FoodName", "小麦粉");
                Assert.Equal(true, grid[row, "Arg04"]);
                ClickCell(grid, row, grid.Cols["Arg06"].Index);
                ClickCell(grid, row, grid.Cols["Arg04"].Index);
                Assert.Equal("アレルギー情報を登録しました。", Answering(true, () => Click(screen, "btnRegist")).Last());
            }
            Assert.Equal(new[] { "06" }, FoodIngredientManager.GetFoodIngredientData(8, flour.FoodId).FoodAllergy.Select(x => x.AllergyCategory));
        }

        [Fact]
        public void CompanyIsSavedAndNamedAsTheSellerOfAProduct()
        {
            using (var main = Main())
            {
                var screen = Screen<CompanyManagement>(main, "companyManagement1");
                Enter(screen, "txtCompanyCode", "C01");
                Enter(screen, "txtCompanyName", "販売株式会社");
                Enter(screen, "txtAddress", "東京都千代田区1-1");
                Find<GcCheckBox>(screen, "chkSeller").Checked = true;
                Assert.Equal("業者情報を登録しました。", Answering(true, () => Click(screen, "btnRegist")).Last());
            }
            var company = CompanyMasterManager.GetCompanyMasterList().Single();
            Assert.Equal("販売株式会社", company.CompanyName);
            Assert.True(company.IsSeller);

            using (var main = Main())
            {
                var product = Screen<ProductManagement>(main, "productManagement1");
                Find<SymbolButton>(product, "btnSeller").PerformClick();
                var companies = Find<GcListBox>(product, "lstCompany");
                companies.SelectedIndex = 0;
                Raise(companies, "OnClick");
                Assert.Equal("販売者 販売株式会社", Find<Control>(product, "txtSeller").Text);
                Assert.Equal(company.CompanyId, product.SellerId);
            }
        }

        [Fact]
        public void SettingsSaveProductGroupsUnitsAndLabelItems()
        {
            using (var main = Main())
            {
                var screen = Screen<ConfigManagement>(main, "configManagement1");
                var groups = Find<C1FlexGrid>(screen, "flexGroup1");
                Edit(groups, groups.Rows.Fixed, "Name", "パン類");
                Assert.Equal("製品分類を登録しました。", Answering(true, () => Click(screen, "btnRegistGroup1")).Last());
                var units = Find<C1FlexGrid>(screen, "flexUnit");
                Edit(units, units.Rows.Fixed, "Name", "袋");
                Assert.Equal("容量単位を登録しました。", Answering(true, () => Click(screen, "btnRegistUnit")).Last());
                var labels = Find<C1FlexGrid>(screen, "flexLabel");
                int origin = Enumerable.Range(labels.Rows.Fixed, labels.Rows.Count - labels.Rows.Fixed).First(r => Equals(labels[r, "Code"], "Origin"));
                ClickCell(labels, origin, labels.Cols["Show"].Index);
                Answering(true, () => Click(screen, "btnRegistLabel"));
            }
            var saved = ProductGroupMasterManager.GetProductGroupMasterList();
            Assert.Equal(new[] { "100袋", "1パン類" }, saved.Select(x => x.ProductType + x.GroupName).OrderBy(x => x));
            Assert.False(FoodLabelItemManager.GetFoodLabelItemList().Single(x => x.ItemCode == "Origin").LabelShow);
        }

        [Fact]
        public void NameTypedIntoOneClassificationGridStaysInThatGrid()
        {
            using (var main = Main())
            {
                var screen = Screen<ConfigManagement>(main, "configManagement1");
                var grids = new[] { "flexGroup1", "flexGroup2", "flexGroup3" }.Select(name => Find<C1FlexGrid>(screen, name)).ToList();
                var products = grids[0];
                products.StartEditing(products.Rows.Fixed, products.Cols["Name"].Index);
                products.Editor.Text = "Bakery";
                Raise(products.Editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal(new[] { "Bakery", "", "" }, grids.Select(g => System.Convert.ToString(g[g.Rows.Fixed, "Name"])));
                Assert.False(Find<Button>(screen, "btnRegistGroup2").Enabled);
            }
        }
    }
}
