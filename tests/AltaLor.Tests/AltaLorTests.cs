using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using AltaLor.Classes;
using AltaLor.IO;
using Suite.Tests;
using Xunit;

namespace AltaLor.Tests
{
    /// <summary>The labelling data library over its data file (made afresh from AltaLor.sql for each test).</summary>
    public class AltaLorTests
    {
        public AltaLorTests()
        {
            DBService.DisposeConnection();
            File.Delete(DBService.DB_PATH);
            NMService.isGroupId = "0000";
        }

        /// <summary>A raw material (type 8) with its nutrients per 100 g and one allergen, as the material screen saves it.</summary>
        static FoodIngredient Material(string number, double calorie, double protein, string allergyCategory)
        {
            var food = new FoodIngredient { FoodNumber = number, FoodName = "食品" + number, MinorClassificationId = 101 };
            FoodIngredientManager.Insert(8, food);
            FoodIngredientTomatoManager.Insert(8, new FoodIngredientTomato { FoodId = food.FoodId, FoodNumber = number, Calorie = calorie, Protein = protein });
            FoodIngredientAllergyManager.Insert(8, new FoodIngredientAllergy { FoodId = food.FoodId, AllergyCategory = allergyCategory });
            return food;
        }

        static ProductMaster Product(string code, string name)
        {
            var product = new ProductMaster { ProductType = 1, ProductCode = code, ProductName = name };
            ProductMasterManager.Insert(product);
            return product;
        }

        static ProductDetail Detail(int productId, int detailNo, FoodIngredient food, double weight)
        {
            return new ProductDetail { ProductId = productId, DetailNo = detailNo, ChildProductType = 8, FoodId = food.FoodId, FoodNumber = food.FoodNumber, Weight = weight };
        }

        [Fact]
        public void ProductWithTwoMaterialsAddsUpTheirNutrientsAndAllergens()
        {
            FoodIngredient egg = Material("12004", 150, 12, "06"), wheat = Material("01015", 350, 8, "04");

            DBService.BeginTrans();
            ProductMaster product = Product("P001", "卵パン");
            ProductMasterManager.DeleteInsert(new List<ProductDetail> { Detail(product.ProductId, 1, egg, 50), Detail(product.ProductId, 2, wheat, 200) }, product.ProductType);
            DBService.CommitTrans();

            ProductMaster saved = ProductMasterManager.GetProductMasterData(product.ProductId);
            var total = new FoodIngredientTomato();
            var allergens = new HashSet<string>();
            foreach (ProductDetail detail in saved.ObjProductDetail)
            {
                FoodIngredient food = FoodIngredientManager.GetFoodIngredientData(detail.ChildProductType, detail.FoodId, detail.FoodNumber);
                var nutrients = new FoodIngredientTomato(food.FoodTomato);
                FoodIngredientTomatoManager.CalculateByWeight(nutrients, detail.Weight);
                FoodIngredientTomatoManager.Sum(total, nutrients);
                allergens.UnionWith(food.FoodAllergy.Select(x => x.AllergyCategory));
            }

            Assert.Equal("卵パン", saved.ProductName);
            Assert.Equal(150 * 0.5 + 350 * 2, total.Calorie, 6);
            Assert.Equal(12 * 0.5 + 8 * 2, total.Protein, 6);
            Assert.Equal(new[] { "04", "06" }, allergens.OrderBy(x => x));
            Assert.Equal(new[] { "04", "06" }, saved.ObjProductAllergy.OrderBy(x => x));
        }

        [Fact]
        public void MaterialKeepsItsMonoAndPolyunsaturatedFats()
        {
            var food = new FoodIngredient { FoodNumber = "01015", FoodName = "小麦粉", MinorClassificationId = 101 };
            FoodIngredientManager.Insert(8, food);
            FoodIngredientTomatoManager.Insert(8, new FoodIngredientTomato { FoodId = food.FoodId, FoodNumber = "01015", Calorie = 350, FattyAcidMonobalency = 0.2, FattyAcidPolyvalence = 0.7 });

            FoodIngredientTomato saved = FoodIngredientManager.GetFoodIngredientData(8, food.FoodId, "01015").FoodTomato;

            Assert.Equal(0.2, saved.FattyAcidMonobalency);
            Assert.Equal(0.7, saved.FattyAcidPolyvalence);
        }

        [Fact]
        public void ProductNamesItsSellerFromTheCompanyMaster()
        {
            var seller = new CompanyMaster { CompanyCode = "C01", CompanyName = "販売株式会社", PostNo = "1234567", IsSeller = true };
            CompanyMasterManager.Insert(seller);
            var product = new ProductMaster { ProductType = 1, ProductCode = "P001", ProductName = "卵パン", SellerId = seller.CompanyId };
            ProductMasterManager.Insert(product);

            Assert.Equal("販売株式会社", ProductMasterManager.GetProductMasterData(product.ProductId).SellerName);
            Assert.Equal(seller.CompanyId, CompanyMasterManager.GetCompanyId("C01"));
            Assert.Equal("123-4567", CompanyMasterManager.GetCompanyMasterData(seller.CompanyId).PostNo);
            Assert.True(CompanyMasterManager.Used(seller.CompanyId));
        }

        [Fact]
        public void ProductCodeOrNameInUseIsRefusedExceptForTheProductItself()
        {
            ProductMaster product = Product("P001", "卵パン");

            Assert.True(ProductMasterManager.ExistsProductCodeName(1, "P001", "別のパン", 0));
            Assert.True(ProductMasterManager.ExistsProductCodeName(1, "P002", "卵パン", 0));
            Assert.False(ProductMasterManager.ExistsProductCodeName(1, "P002", "別のパン", 0));
            Assert.False(ProductMasterManager.ExistsProductCode(1, "P001", product.ProductId));
            NMService.isGroupId = "0001";
            Assert.False(ProductMasterManager.ExistsProductCode(1, "P001", 0));
        }

        [Fact]
        public void NextProductIdFollowsTheLargestOfEveryGroup()
        {
            Assert.Equal(1, Product("P001", "卵パン").ProductId);
            NMService.isGroupId = "0001";
            Assert.Equal(2, Product("P001", "卵パン").ProductId);
            Assert.Equal(2, ProductMasterManager.GetProductId("P001"));
        }

        [Fact]
        public void RecommendedAllergenWordingIsHiddenAndRestored()
        {
            AllergyMasterManager.UpdateLabel(true);
            Assert.False(AllergyMasterManager.GetLabelIn());
            Assert.Equal("", AllergyMasterManager.GetAllergyMasterList().First(x => x.AllergyKbn == 2).DispIngredient);

            AllergyMasterManager.UpdateLabel(false);
            Assert.True(AllergyMasterManager.GetLabelIn());
            Assert.Equal("アーモンド", AllergyMasterManager.GetAllergyMasterList().First(x => x.AllergyKbn == 2).DispIngredient);
        }

        [Fact]
        public void LogKeepsQuotesAndTheTime()
        {
            Assert.True(LogTblManager.Save(990, "AltaLor.Tests", "it's logged"));

            DBService.GetConnection();
            using (var command = new MdbService().GetCommand("SELECT Message, AddDate FROM LogTbl"))
            using (var reader = command.ExecuteReader())
            {
                Assert.True(reader.Read());
                Assert.Equal("it's logged", DBService.GetString("Message", "", reader));
                Assert.NotNull(DBService.GetDateTime("AddDate", null, reader));
            }
            DBService.DisposeConnection();
        }
    }
}
