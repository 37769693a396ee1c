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
        [Fact]
        public void DishNutrientsAreTotalledFromItsFoods()
        {
            FoodIngredient food = MakeFood("T9701", "合計食品");
            var dish = new OneItemMenuMaster { ObjOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster> { new OneItemMenuMeterialMaster { FoodNumber = "T9701" } } };
            Assert.Equal(250, FoodIngredientTomatoManager.GetItem(dish).Calorie);
            // 30 g of the food: 250 / 100 * 30.
            Assert.Equal(75, FoodIngredientTomatoManager.GetReportItem(food.FoodID, 30, 1).Calorie);
        }
    }
}
