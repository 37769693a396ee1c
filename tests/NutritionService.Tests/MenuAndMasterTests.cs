using System;
using System.Collections.Generic;
using System.Linq;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using Suite.Tests;
using Xunit;

namespace NutritionService.Tests
{
    /// <summary>
    /// Menus, masters and targets read and saved through the managers. The code under test shares one static
    /// connection (DBService.conPosGre), so these run in NutritionServiceTests' collection, never beside it.
    /// </summary>
    [Collection("Test collection for NutritionService.Tests.NutritionServiceTests")]
    public class MenuAndMasterTests
    {
        const string Group = "0000";

        static MenuAndMasterTests()
        {
            var s = System.Configuration.ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
        }

        [Fact]
        public void TotallingADayLeavesItsMealsDishesAndMaterialsInPlace()
        {
            var dish = new OneItemMenuMaster { Name = "026料理", ObjOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster> { new OneItemMenuMeterialMaster { FoodNumber = "T9260" } } };
            var meal = new OneMealMenuMaster { ObjOneItemMenuData = new List<OneItemMenuData> { new OneItemMenuData { OneItemMenuMasterItem = dish } } };
            var day = new OneDayMenuData { OneMealMenuDataList = new List<OneMealMenuData> { new OneMealMenuData { ObjOneMealMenuMaster = meal } } };

            FoodIngredientManager.GetList(day);
            Assert.Single(day.OneMealMenuDataList);
            Assert.Single(meal.ObjOneItemMenuData);
            Assert.Single(dish.ObjOneItemMenuMeterialMaster);
        }

        [Fact]
        public void ANewDishShownInADayMealIsSavedAsItsOwnMaster()
        {
            var dish = new OneItemMenuData { OneItemMenuMasterItem = new OneItemMenuMaster { Name = "026新しい料理", DisplayFlag = true, ObjOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>() } };
            var meal = new OneMealMenuMaster { MenuName = "026日の食事", MenuDate = new DateTime(2024, 7, 1), Displayflag = false, ObjOneItemMenuData = new List<OneItemMenuData> { dish } };

            OneMealMenuMasterManager.Save(Group, meal, 1);
            Assert.True(dish.OneItemMenuMasterID > 0);
            Assert.Equal("026新しい料理", TestDb.Scalar("eiyoudb", "SELECT menuname FROM oneitemmenumaster WHERE oneitemmenumasterid = " + dish.OneItemMenuMasterID));
        }

        [Fact]
        public void AMealMenuLookedUpByNameAndDateGivesItsIdNotTheMatchCount()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM onemealmenumaster WHERE menuname LIKE '026名前で探す%'");
            int id = 0;
            foreach (string name in new[] { "026名前で探す別の食事", "026名前で探す食事" })
            {
                id = OneMealMenuMasterManager.Save(Group, new OneMealMenuMaster { MenuName = name, MenuDate = new DateTime(2024, 6, 3), Displayflag = true, ObjOneItemMenuData = new List<OneItemMenuData>() });
            }
            Assert.True(id > 1);
            Assert.Equal(id, OneMealMenuMasterManager.GetIdByMenuName(Group, "026名前で探す食事", "2024/06/03"));
        }

        [Fact]
        public void RoundingUpKeepsExactValues()
        {
            Assert.Equal(1.2, MathService.RoundUp(1.2, 1));
            Assert.Equal(1.3, MathService.RoundUp(1.21, 1));
            Assert.Equal(0.35, MathService.RoundUp(0.35, 2));
        }

        [Fact]
        public void TargetsOfAnotherGroupAreNeitherListedNorOverwritten()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM balancetargetdata WHERE groupcode IN ('T26D', 'T26E'); DELETE FROM flailtargetdata WHERE groupcode IN ('T26D', 'T26E');"
                + " INSERT INTO balancetargetdata (groupcode, balancetargetcode, name) VALUES ('T26D', 1, '自分の目標'), ('T26E', 1, '他の目標');"
                + " INSERT INTO flailtargetdata (groupcode, flailtargetcode, sex, age, elaborationkbn, name, calorie) VALUES ('T26D', 1, 1, 0, 1, '', 999), ('T26E', 1, 1, 0, 1, '', 999)");
            NMService.isGroupId = "T26D";
            try
            {
                Assert.Equal(new[] { "自分の目標" }, BalanceTargetDataManager.GetListItem(false).Select(t => t.Name));
                List<FlailTargetData> flail = FlailTargetDataManager.GetListItem();
                Assert.Single(flail);
                flail[0].Calorie = 1234;
                Assert.True(FlailTargetDataManager.Save(flail));
            }
            finally { NMService.isGroupId = Group; }
            Assert.Equal(1234.0, TestDb.Scalar("eiyoudb", "SELECT calorie FROM flailtargetdata WHERE groupcode = 'T26D'"));
            Assert.Equal(999.0, TestDb.Scalar("eiyoudb", "SELECT calorie FROM flailtargetdata WHERE groupcode = 'T26E'"));
        }

        [Fact]
        public void TargetsWithoutACodeTakeMoistureAndCopperFromTheReferenceValues()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM controlbalancedata WHERE groupcode = 'T41B';"
                + " INSERT INTO controlbalancedata (groupcode, target1, target30, target31, target32) VALUES ('T41B', 2100, 7.5, 0.9, 10)");
            NMService.isGroupId = "T41B";
            try
            {
                BalanceTargetData target = BalanceTargetDataManager.GetItem(0, "");
                Assert.Equal(2100, target.Moisture);
                Assert.Equal(7.5, target.Iron);
                Assert.Equal(0.9, target.Copper);
                Assert.Equal(10, target.Zinc);
            }
            finally { NMService.isGroupId = Group; }
        }

        [Fact]
        public void AnEditedFoodGroupIsReadBackWithItsOrder()
        {
            // Group 12 (卵類) is seeded with sort order 12; the edit goes in as a new object, as a
            // settings screen builds it from what the list gave.
            FoodGroup listed = FoodGroupManager.GetList().Single(g => g.FoodGroupID == 12);
            var edited = new FoodGroup { FoodGroupID = 12, FoodGroupName = "026変更群", SortID = listed.SortID, ItemClassificationID = listed.ItemClassificationID, KiloCalorie = listed.KiloCalorie, Mokuhyou = listed.Mokuhyou };
            try
            {
                Assert.True(FoodGroupManager.Update(edited));
                FoodGroup group = FoodGroupManager.GetList().Single(g => g.FoodGroupID == 12);
                Assert.Equal("026変更群", group.FoodGroupName);
                Assert.Equal(12, group.SortID);
            }
            finally
            {
                edited.FoodGroupName = listed.FoodGroupName;
                FoodGroupManager.Update(edited);
            }
        }

        [Fact]
        public void FoodsWithoutServingsAreListed()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodingredientchart WHERE foodid = 99261;"
                + " INSERT INTO foodingredientchart (foodid, foodnumber, foodname, foodgroupid) VALUES (99261, 'T9261', '026目安なし', 6)");
            var found = FoodGuideDataManager.GetList(new FoodGuideData { FoodGuideMasterID = -1, FoodGroupID = 6 });
            Assert.Contains("T9261", found.Select(f => f.FoodNumber));
        }

        [Fact]
        public void NutrientsSavedAgainForAFoodUpdateItsStoredRow()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM foodingredientchartaminoacid WHERE foodid = 99262; DELETE FROM foodingredientchartcar WHERE foodid = 99262;"
                + " DELETE FROM foodingredientchartfattyacid WHERE foodid = 99262; DELETE FROM foodingredientcharttomato WHERE foodid = 99262; DELETE FROM foodingredientchart WHERE foodid = 99262;"
                + " INSERT INTO foodingredientchart (foodid, foodnumber) VALUES (99262, 'T026-62');"
                + " INSERT INTO foodingredientchartaminoacid (id, foodid, protein) VALUES (9926201, 99262, 1);"
                + " INSERT INTO foodingredientchartfattyacid (id, foodid, butyricacid) VALUES (9926201, 99262, 1);"
                + " INSERT INTO foodingredientcharttomato (id, foodid, calorie) VALUES (9926201, 99262, 1);"
                + " INSERT INTO foodingredientchartcar (id, foodid, starch) VALUES (9926201, 99262, 1)");
            Assert.NotNull(FoodIngredientAminoManager.Save(new FoodIngredientAmino { FoodID = 99262, Protein = 5 }));
            Assert.NotNull(FoodIngredientCarManager.Save(new FoodIngredientCar { FoodID = 99262, Starch = 7 }));
            Assert.NotNull(FoodIngredientFattyManager.Save(new FoodIngredientFatty { FoodID = 99262, ButyricAcid = 3 }));
            Assert.NotNull(FoodIngredientTomatoManager.Save(new FoodIngredientTomato { FoodID = 99262, Calorie = 9 }));
            Assert.Equal(5, FoodIngredientAminoManager.GetItem(99262).Protein);
            Assert.Equal(7, FoodIngredientCarManager.GetItem(99262).Starch);
            Assert.Equal(3, FoodIngredientFattyManager.GetItem(99262).ButyricAcid);
            Assert.Equal(9, FoodIngredientTomatoManager.GetItem(99262).Calorie);
        }

        [Fact]
        public void CallsThatOpenTheConnectionCloseItOnEveryPath()
        {
            DBService.DisposeConnection();
            Assert.Equal(-1, WeekMenuMasterManager.Update(Group, "026無い週", new DateTime(2024, 7, 1), new List<int>()));
            Assert.Null(DBService.conPosGre);
            OneItemMenuMasterManager.Delete(Group, 99263);
            Assert.Null(DBService.conPosGre);
        }
    }
}
