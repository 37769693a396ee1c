using System.Linq;
using System.Windows.Forms;
using AltaLor;
using AltaLor.Enums;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Editors;
using MeisterSearch;
using Xunit;
using static MeisterControls.Tests.Meister;

namespace MeisterControls.Tests
{
    /// <summary>
    /// The search dialog as the product editor opens it: with the kinds it may search, one chosen; the picks
    /// come back in SelectedList.
    /// </summary>
    [Collection("meister")]
    public class FoodSearchTests
    {
        public FoodSearchTests()
        {
            NewDataFile();
        }

        static FoodSearch Open(SearchTypes visible, SearchTypes selected)
        {
            var search = new FoodSearch { SearchTypeVisibled = visible, SearchTypeSelected = selected };
            search.Show();
            Application.DoEvents();
            return search;
        }

        /// <summary>Double-clicks the row holding the value, as the user picks a search hit.</summary>
        static void Pick(C1FlexGrid grid, string col, object value)
        {
            grid.Row = RowOf(grid, col, value);
            Raise(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, grid.Rows[0].HeightDisplay + 5, 0));
        }

        [Fact]
        public void MaterialsFoundByTheirConditionsArePickedAndReturned()
        {
            FoodIngredient flour = Food(8, "01015", "小麦粉", 101, "04"), egg = Food(8, "12004", "鶏卵", 112, "06");
            Food(8, "06061", "キャベツ", 106);
            Food(9, "A0001", "重曹", 301);
            using (var search = Open(SearchTypes.Genzairyo | SearchTypes.Tenkabutsu, SearchTypes.Genzairyo))
            {
                var found = Find<C1FlexGrid>(search, "flexFoodSearchList");
                Find<GcComboBox>(search, "cmbAllergy").SelectedValue = "NoAllergy";
                Assert.Equal(new object[] { "キャベツ" }, Column(found, "FoodName"));
                Find<GcComboBox>(search, "cmbAllergy").SelectedValue = "04";
                Assert.Equal(new object[] { "小麦粉" }, Column(found, "FoodName"));
                Assert.Equal(new object[] { "●" }, Column(found, "Allergy").Where(x => (string)x != ""));
                Find<GcComboBox>(search, "cmbAllergy").SelectedValue = "";
                Find<GcComboBox>(search, "cmbFoodGroup").SelectedValue = 112;
                Assert.Equal(new object[] { "鶏卵" }, Column(found, "FoodName"));

                Pick(found, "FoodName", "鶏卵");
                Find<GcComboBox>(search, "cmbFoodGroup").SelectedValue = 0;
                Enter(search, "txtFoodName", "小麦");
                Pick(found, "FoodName", "小麦粉");
                Find<Button>(search, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, search.DialogResult);
                Assert.Equal(new[] { egg.FoodId, flour.FoodId }, search.SelectedList.Select(x => x.DataId));
                Assert.Equal(new[] { "12004", "01015" }, search.SelectedList.Select(x => x.DataNumber));
                Assert.All(search.SelectedList, x => { Assert.Equal(8, x.ProductType); Assert.Equal(1, x.SumWeight); });
            }
        }

        [Fact]
        public void OneProductIsReturnedOnADoubleClick()
        {
            Product(1, "P001", "卵パン");
            ProductMaster rice = Product(1, "P002", "米パン");
            using (var search = Open(SearchTypes.Seihin, SearchTypes.Seihin))
            {
                Assert.False(Find<Control>(search, "containerFoodSelect").Visible);
                Enter(search, "txtItemName", "パン");
                Pick(Find<C1FlexGrid>(search, "flexItemSearchList"), "FoodName", "米パン");

                Assert.Equal(DialogResult.OK, search.DialogResult);
                Assert.Equal(new[] { rice.ProductId }, search.SelectedList.Select(x => x.DataId));
                Assert.Equal(1, search.SelectedList[0].ProductType);
            }
        }

        [Fact]
        public void ApportionedPartOfAPreparedItemIsReturnedAsAShareOfItsWeight()
        {
            FoodIngredient flour = Food(8, "01015", "小麦粉", 101), egg = Food(8, "12004", "鶏卵", 112);
            Product(3, "S001", "パン生地", Uses(flour, 300), Uses(egg, 200));
            using (var search = Open(SearchTypes.Shikomihin | SearchTypes.Genzairyo | SearchTypes.Tenkabutsu, SearchTypes.Shikomihin))
            {
                Enter(search, "txtItemName", "生地");
                var picks = Find<C1FlexGrid>(search, "flexFoodSelectList");
                Pick(Find<C1FlexGrid>(search, "flexItemSearchList"), "FoodName", "パン生地");
                Assert.Equal(500.0, picks[picks.Rows.Fixed, "SumWeight"]);

                picks[picks.Rows.Fixed, "Anbun"] = 600.0;
                var messages = Answering(true, () => Find<Button>(search, "btnOK").PerformClick());
                Assert.Contains("按分の値が重量を超えています", messages.Single());
                Assert.Empty(search.SelectedList);

                picks[picks.Rows.Fixed, "Anbun"] = 125.0;
                Find<Button>(search, "btnOK").PerformClick();
                Assert.Equal(0.25, search.SelectedList.Single().SumWeight);
                Assert.Equal(3, search.SelectedList[0].ProductType);
            }
        }
    }
}
