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

        [Fact]
        public void OnlineGroupCodeSetupLabelsOnlyRowsWithoutAGroup()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM basic WHERE id IN (99651, 99652); INSERT INTO basic (groupcode, id) VALUES ('T065', 99651), (NULL, 99652)");
            bool opened = NutritionService.Classes.DBService.GetConnection();
            // The list's second table (FoodGuideData) has no group code here; its error dialog is answered.
            AnswerDialog(() => new NutritionService.DLayer.OnlineInitSetDL().SetGroupCodeInit());
            if (opened) NutritionService.Classes.DBService.DisposeConnection();
            Assert.Equal("T065", TestDb.Scalar("eiyoudb", "SELECT groupcode FROM basic WHERE id = 99651"));
            Assert.Equal(Group, TestDb.Scalar("eiyoudb", "SELECT groupcode FROM basic WHERE id = 99652"));
            TestDb.Execute("eiyoudb", "DELETE FROM basic WHERE id IN (99651, 99652)");
        }

        [Fact]
        public void DeletingADayMenuShiftsTheMealRecordsOfThisGroupOnly()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM prhistorydata WHERE historyid = 99891;"
                + " INSERT INTO prhistorydata (groupcode, historyid, ingestionmenuid1, ingestionmenuid2) VALUES ('0000', 99891, 99891, 7), ('T089', 99891, 99891, 7)");
            Assert.True(PersonalManager.HistoryDayDeleteAll(99891));
            Assert.Equal("0000 7,T089 99891", TestDb.Scalar("eiyoudb", "SELECT string_agg(groupcode || ' ' || ingestionmenuid1, ',' ORDER BY groupcode) FROM prhistorydata WHERE historyid = 99891"));
            TestDb.Execute("eiyoudb", "DELETE FROM prhistorydata WHERE historyid = 99891");
        }

        [Fact]
        public void AFailedDishDeleteIsRolledBackAndTheNextDeleteStillWorks()
        {
            // The dish 99671's material rows cannot be deleted (the database refuses with an error).
            TestDb.Execute("eiyoudb", "DELETE FROM oneitemmenumaster WHERE oneitemmenumasterid IN (99671, 99672);"
                + " INSERT INTO oneitemmenumaster (groupcode, oneitemmenumasterid, menuname) VALUES ('0000', 99671, '026削除不可'), ('0000', 99672, '026削除');"
                + " INSERT INTO oneitemmenumaterialmaster (groupcode, oneitemmenumaterialmasterid, oneitemmenumasterid) VALUES ('0000', 99671, 99671);"
                + " CREATE FUNCTION t067_refuse() RETURNS trigger AS $$ BEGIN RAISE EXCEPTION 'refused'; END $$ LANGUAGE plpgsql;"
                + " CREATE TRIGGER t067 BEFORE DELETE ON oneitemmenumaterialmaster FOR EACH ROW WHEN (OLD.oneitemmenumasterid = 99671) EXECUTE FUNCTION t067_refuse()");
            bool refused = true, deleted = false;
            bool opened = NutritionService.Classes.DBService.GetConnection();   // open throughout, as in the program
            AnswerDialog(() => refused = OneItemMenuMasterManager.Delete(Group, 99671));
            AnswerDialog(() => deleted = OneItemMenuMasterManager.Delete(Group, 99672));
            if (opened) NutritionService.Classes.DBService.DisposeConnection();
            TestDb.Execute("eiyoudb", "DROP TRIGGER t067 ON oneitemmenumaterialmaster; DROP FUNCTION t067_refuse(); DELETE FROM oneitemmenumaterialmaster WHERE oneitemmenumasterid = 99671");
            Assert.False(refused);
            Assert.True(deleted);
            Assert.Equal("99671", TestDb.Scalar("eiyoudb", "SELECT string_agg(oneitemmenumasterid::text, ',') FROM oneitemmenumaster WHERE oneitemmenumasterid IN (99671, 99672)"));
            TestDb.Execute("eiyoudb", "DELETE FROM oneitemmenumaster WHERE oneitemmenumasterid = 99671");
        }

        [Fact]
        public void MealAllergyListCarriesTheMenuDate()
        {
            MakeFood("T9702", "アレルギー食品");
            TestDb.Execute("eiyoudb", "DELETE FROM foodkindmaster WHERE foodkindid = 971; DELETE FROM onemealmenumaster WHERE mealmenumasterid = 990721;"
                + " DELETE FROM oneitemmenudata WHERE itemmenuid = 990721; DELETE FROM oneitemmenumaster WHERE oneitemmenumasterid = 990721;"
                + " DELETE FROM oneitemmenumaterialmaster WHERE oneitemmenumaterialmasterid = 990721;"
                + " INSERT INTO foodkindmaster (foodkindid, foodkindcode, foodkindname) VALUES (971, 9971, '026アレルギー食');"
                + " INSERT INTO onemealmenumaster (groupcode, mealmenumasterid, menudate, foodkindcode, menuname, displayflag) VALUES ('0000', 990721, '2024-05-01', 9971, '026一食', true);"
                + " INSERT INTO oneitemmenudata (groupcode, itemmenuid, mealmenumasterid, orderno, oneitemmenumasterid) VALUES ('0000', 990721, 990721, 1, 990721);"
                + " INSERT INTO oneitemmenumaster (groupcode, oneitemmenumasterid, menuname) VALUES ('0000', 990721, '026一品');"
                + " INSERT INTO oneitemmenumaterialmaster (groupcode, oneitemmenumaterialmasterid, oneitemmenumasterid, orderno, foodnumber, quantityconsumed) VALUES ('0000', 990721, 990721, 1, 'T9702', 30)");

            OneMealMenuAllergy row = OneMealMenuDataManager.GetAllergyItem(Group, 990721).Single();
            Assert.Equal("026一品", row.ItemMenuName);
            Assert.Equal(new DateTime(2024, 5, 1), row.MealDate);
        }
    }
}
