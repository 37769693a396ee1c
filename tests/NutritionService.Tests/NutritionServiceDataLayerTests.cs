using System;
using System.Collections.Generic;
using System.Linq;
using NutritionService.BLogic;
using NutritionService.BObject;
using Suite.Tests;
using Xunit;

namespace NutritionService.Tests
{
    // Same class as NutritionServiceTests, so these share its database setup and never run beside it.
    public partial class NutritionServiceTests
    {
        static object FoodKbnOf(int foodId) =>
            TestDb.Scalar("eiyoudb", "SELECT foodkbnmasterid FROM foodkbndata WHERE groupcode = '0000' AND foodid = " + foodId);

        static object FoodUnitOf(int foodId) =>
            TestDb.Scalar("eiyoudb", "SELECT foodunitmasterid FROM foodunitdata WHERE foodid = " + foodId);

        [Fact]
        public void DishNutrientsAreTotalledFromItsFoods()
        {
            FoodIngredient food = MakeFood("T9701", "合計食品");
            var dish = new OneItemMenuMaster { ObjOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster> { new OneItemMenuMeterialMaster { FoodNumber = "T9701" } } };
            Assert.Equal(250, FoodIngredientTomatoManager.GetItem(dish).Calorie);
            // 30 g of the food: 250 / 100 * 30.
            Assert.Equal(75, FoodIngredientTomatoManager.GetReportItem(food.FoodID, 30, 1).Calorie);
        }

        [Fact]
        public void FoodCategoriesThatSwapIdsKeepTheirFoods()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodkbnmaster WHERE groupcode = '0000'; DELETE FROM foodkbndata WHERE groupcode = '0000';"
                + " INSERT INTO foodkbnmaster (groupcode, foodkbnmasterid, sortid, foodkbnname) VALUES ('0000', 1, 1, '026主菜'), ('0000', 2, 2, '026副菜');"
                + " INSERT INTO foodkbndata (groupcode, foodkbnmasterid, foodid) VALUES ('0000', 1, 990701), ('0000', 2, 990702)");

            Assert.True(FoodKbnMasterManager.Save(Group, new List<FoodKbnMaster>
            {
                new FoodKbnMaster { FoodKbnMasterID = 1, SortID = 1, FoodKbnName = "026副菜" },
                new FoodKbnMaster { FoodKbnMasterID = 2, SortID = 2, FoodKbnName = "026主菜" },
            }));
            Assert.Equal(2L, FoodKbnOf(990701));
            Assert.Equal(1L, FoodKbnOf(990702));
            TestDb.Execute("eiyoudb", "DELETE FROM foodkbnmaster WHERE groupcode = '0000'; DELETE FROM foodkbndata WHERE groupcode = '0000'");
        }

        [Fact]
        public void FoodUnitsThatSwapIdsKeepTheirFoods()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodunitmaster; DELETE FROM foodunitdata WHERE foodid IN (990711, 990712);"
                + " INSERT INTO foodunitmaster (foodunitmasterid, foodunitname) VALUES (1, '026個'), (2, '026本');"
                + " INSERT INTO foodunitdata (foodunitmasterid, foodid) VALUES (1, 990711), (2, 990712)");

            Assert.True(FoodUnitMasterManager.Save(new List<FoodUnitMaster>
            {
                new FoodUnitMaster { FoodUnitMasterID = 1, FoodUnitName = "026本" },
                new FoodUnitMaster { FoodUnitMasterID = 2, FoodUnitName = "026個" },
            }));
            Assert.Equal(2L, FoodUnitOf(990711));
            Assert.Equal(1L, FoodUnitOf(990712));
            TestDb.Execute("eiyoudb", "DELETE FROM foodunitmaster; DELETE FROM foodunitdata WHERE foodid IN (990711, 990712)");
        }
    }
}
