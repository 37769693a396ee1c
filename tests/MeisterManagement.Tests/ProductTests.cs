using System.Linq;
using System.Windows.Forms;
using AltaLor;
using AltaLor.Classes;
using C1.Win.C1FlexGrid;
using MeisterControls.UserControls;
using MeisterManagement.UserControls;
using MeisterSearch;
using Xunit;
using static MeisterManagement.Tests.Labelling;

namespace MeisterManagement.Tests
{
    /// <summary>The product screen as the main form joins it to the nutrient panel and the search dialog.</summary>
    [Collection("labelling")]
    public class ProductTests
    {
        public ProductTests()
        {
            NewDataFile();
        }

        /// <summary>Picks foods in the search dialog the product screen opens from its first empty row.</summary>
        internal static void AppendFoods(ProductManagement screen, params string[] names)
        {
            var list = Find<C1FlexGrid>(screen, "flexFoodList");
            int empty = RowOf(list, "ChildProductType", 0);
            list.Select(empty, list.Cols["FoodName"].Index);
            Dialog<FoodSearch>(search =>
            {
                var found = Find<C1FlexGrid>(search, "flexFoodSearchList");
                foreach (var name in names)
                {
                    Enter(search, "txtFoodName", name);
                    found.Row = RowOf(found, "FoodName", name);
                    Raise(found, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 25, 0));
                }
                Find<Button>(search, "btnOK").PerformClick();
            }, () => Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 25, 0)));
        }

        [Fact]
        public void ProductOfMaterialsIsSavedWithItsWeightsNutrientsAndLabel()
        {
            Food(8, "01015", "小麦粉", 101, 350, 8, "04");
            Food(8, "12004", "鶏卵", 112, 150, 12, "06");
            using (var main = Main())
            {
                var screen = Screen<ProductManagement>(main, "productManagement1");
                Enter(screen, "txtProductCode", "P001");
                Enter(screen, "txtProductName", "卵パン");
                AppendFoods(screen, "小麦粉", "鶏卵");
                var list = Find<C1FlexGrid>(screen, "flexFoodList");
                Edit(list, RowOf(list, "FoodName", "小麦粉"), "Weight", "200");
                Edit(list, RowOf(list, "FoodName", "鶏卵"), "Weight", "50");

                Assert.Equal(350 * 2 + 150 * 0.5, screen.AllFoodTomato.Calorie, 6);
                Assert.Equal(8 * 2 + 12 * 0.5, screen.AllFoodTomato.Protein, 6);
                var label = Find<TextBox>(Find<IngradientGrids>(main, "ingradientGrids1"), "txtLabelDisp").Text;
                Assert.Contains("小麦粉", label);

                var messages = Answering(true, () => Click(main, "cmdRegist"));
                Assert.Equal("製品を登録しました。", messages.Last());
            }
            var saved = ProductMasterManager.GetProductMasterData(ProductMasterManager.GetProductId("P001"));
            Assert.Equal("卵パン", saved.ProductName);
            Assert.Equal(new[] { 200.0, 50.0 }, saved.ObjProductDetail.Select(x => x.Weight));
            Assert.Equal(new[] { "04", "06" }, saved.ObjProductAllergy.OrderBy(x => x));
        }

        /// <summary>Opens a saved product, semi-product or prepared item of the kind the New button starts.</summary>
        static void Open(Form main, string newButton, string name)
        {
            Click(main, newButton);
            Dialog<FoodSearch>(search =>
            {
                Enter(search, "txtItemName", name);
                var found = Find<C1FlexGrid>(search, "flexItemSearchList");
                found.Row = RowOf(found, "FoodName", name);
                Raise(found, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 25, 0));
            }, () => Click(main, "cmdOpen"));
        }

        [Fact]
        public void ProductSavedWithASemiProductLeavesTheSemiProductsRecipe()
        {
            Food(8, "13003", "牛乳", 113, 60, 3);
            Food(8, "01015", "小麦粉", 101, 350, 8);
            using (var main = Main())
            {
                var screen = Screen<ProductManagement>(main, "productManagement1");
                var list = Find<C1FlexGrid>(screen, "flexFoodList");
                Click(main, "cmdNewHanseihin");
                Enter(screen, "txtProductCode", "H001");
                Enter(screen, "txtProductName", "ミルク液");
                AppendFoods(screen, "牛乳");
                Edit(list, RowOf(list, "FoodName", "牛乳"), "Weight", "50");
                Assert.Equal("半製品を登録しました。", Answering(true, () => Click(main, "cmdRegist")).Last());

                Click(main, "cmdNewSeihin");
                Enter(screen, "txtProductCode", "P004");
                Enter(screen, "txtProductName", "ミルクパン");
                list.Select(RowOf(list, "ChildProductType", 0), list.Cols["FoodName"].Index);
                Dialog<FoodSearch>(search =>
                {
                    Find<RadioButton>(search, "radioHanseihin").PerformClick();
                    Enter(search, "txtItemName", "ミルク液");
                    var found = Find<C1FlexGrid>(search, "flexItemSearchList");
                    found.Row = RowOf(found, "FoodName", "ミルク液");
                    Raise(found, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 25, 0));
                    Find<Button>(search, "btnOK").PerformClick();
                }, () => Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 25, 0)));
                AppendFoods(screen, "小麦粉");
                Edit(list, RowOf(list, "FoodName", "小麦粉"), "Weight", "100");
                Assert.Equal(60 * 0.5 + 350, screen.AllFoodTomato.Calorie, 6);
                Assert.Equal("製品を登録しました。", Answering(true, () => Click(main, "cmdRegist")).Last());

                Open(main, "cmdNewHanseihin", "ミルク液");
                Assert.Equal(new object[] { "牛乳" }, Column(list, "FoodName"));
                Assert.Equal(50.0, list[RowOf(list, "FoodName", "牛乳"), "Weight"]);
                Open(main, "cmdNewSeihin", "ミルクパン");
                Assert.Equal(new object[] { "ミルク液", "牛乳", "小麦粉" }, Column(list, "FoodName"));
                Assert.Equal(60 * 0.5 + 350, screen.AllFoodTomato.Calorie, 6);
                // The total row counts the semi-product as well: 50 g + 100 g, 100 %, and its milk's cost (200 per 100 g).
                var total = Find<C1FlexGrid>(screen, "flexFoodTotal");
                Assert.Equal(150.0, (double)total[0, "Weight"], 6);
                Assert.Equal(100.0 + 200.0, (double)total[0, "Cost"], 6);
                Assert.Equal(100.0, (double)total[0, "CompoundingRate"], 6);
            }
        }

        static ProductMaster Product(string code, string name, FoodIngredient food, double weight)
        {
            var product = new ProductMaster { ProductType = 1, ProductCode = code, ProductName = name, ProductDisp = name, CreationDate = new System.DateTime(2024, 4, 1) };
            ProductMasterManager.Insert(product);
            ProductMasterManager.DeleteInsert(new System.Collections.Generic.List<ProductDetail> { new ProductDetail { ProductId = product.ProductId, DetailNo = 1, ChildProductType = 8, FoodId = food.FoodId, FoodNumber = food.FoodNumber, Weight = weight } }, 1);
            return product;
        }

        [Fact]
        public void SavedProductIsOpenedChangedAndDeleted()
        {
            var flour = Food(8, "01015", "小麦粉", 101, 350, 8);
            var product = Product("P001", "卵パン", flour, 200);
            using (var main = Main())
            {
                var screen = Screen<ProductManagement>(main, "productManagement1");
                Dialog<FoodSearch>(search =>
                {
                    Enter(search, "txtItemName", "パン");
                    var found = Find<C1FlexGrid>(search, "flexItemSearchList");
                    found.Row = RowOf(found, "FoodName", "卵パン");
                    Raise(found, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 25, 0));
                }, () => Click(main, "cmdOpen"));
                Assert.Equal("卵パン", Find<Control>(screen, "txtProductName").Text);
                var list = Find<C1FlexGrid>(screen, "flexFoodList");
                Assert.Equal(200.0, list[RowOf(list, "FoodName", "小麦粉"), "Weight"]);
                // Emptying the label weight box keeps 0 (a null value ended the program).
                Enter(screen, "numLabelWeightValue", "");

                Edit(list, RowOf(list, "FoodName", "小麦粉"), "Weight", "300");
                Assert.Equal(350 * 3.0, screen.AllFoodTomato.Calorie, 6);
                Assert.Equal("製品を更新しました。", Answering(true, () => Click(main, "cmdRegist")).Last());
                Assert.Equal(300.0, ProductMasterManager.GetProductMasterData(product.ProductId).ObjProductDetail.Single().Weight);

                Assert.Equal("製品を削除しました。", Answering(true, () => Click(main, "cmdDelete")).Last());
                Assert.Equal("", Find<Control>(screen, "txtProductName").Text);
            }
            Assert.Empty(ProductMasterManager.GetProductMasterList(new ProductMasterSearch { ProductType = 1, ProductCode = "P", ProductName = "" }));
        }

        [Fact]
        public void DeleteScreenDeletesTheProductsPickedThere()
        {
            var flour = Food(8, "01015", "小麦粉", 101, 350, 8);
            ProductMaster egg = Product("P001", "卵パン", flour, 200), rice = Product("P002", "米パン", flour, 100);
            using (var main = Main())
            {
                var screen = Screen<DeleteProduct>(main, "deleteProduct1");
                Enter(screen, "txtProductCode", "P");
                var found = Find<C1FlexGrid>(screen, "flexSearchList");
                found.Row = RowOf(found, "ProductName", "米パン");
                Raise(found, "OnDoubleClick");
                Assert.True(Find<Button>(screen, "btnDelete").Enabled);
                Assert.Equal("1件を削除しました。", Answering(true, () => Click(screen, "btnDelete")).Last());
            }
            Assert.Equal(new[] { "P001" }, ProductMasterManager.GetProductMasterList(new ProductMasterSearch { ProductType = 1, ProductCode = "P", ProductName = "" }).Select(x => x.ProductCode));
        }

        [Fact]
        public void ProductIsNotSavedWithoutNameMaterialOrWeightOrUnderATakenCodeAndName()
        {
            var flour = Food(8, "01015", "小麦粉", 101, 350, 8);
            Product("P001", "卵パン", flour, 200);
            using (var main = Main())
            {
                var screen = Screen<ProductManagement>(main, "productManagement1");
                Enter(screen, "txtProductCode", "P001");
                Assert.Equal(new[] { "製品名を入力してください。" }, Answering(true, () => Click(main, "cmdRegist")));
                Enter(screen, "txtProductName", "卵パン");
                Assert.Equal(new[] { "材料が入力されていません。" }, Answering(true, () => Click(main, "cmdRegist")));
                AppendFoods(screen, "小麦粉");
                Assert.Equal(new[] { "重量が入力されていません。" }, Answering(true, () => Click(main, "cmdRegist")));
                var list = Find<C1FlexGrid>(screen, "flexFoodList");
                Edit(list, RowOf(list, "FoodName", "小麦粉"), "Weight", "100");
                Assert.Equal(new[] { "既に、同じ品名、コードが存在しますので登録できません。" }, Answering(true, () => Click(main, "cmdRegist")));
            }
            Assert.Single(ProductMasterManager.GetProductMasterList(new ProductMasterSearch { ProductType = 1, ProductCode = "P", ProductName = "" }));
        }
    }
}
