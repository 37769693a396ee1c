using System;
using System.Reflection;
using Suite.Tests;
using Xunit;

namespace DayRegSet.Tests
{
    [Collection("registry")]
    public class DayRegSetTests
    {
        static readonly Assembly Program = Assembly.Load("DayRegSet");
        static int Today => (int)(DateTime.Today - new DateTime(1999, 1, 1)).TotalDays;

        [Fact]
        public void OfflineEditionWritesTheDayCountAndReservesNoUser()
        {
            TestRegistry.Make("SOFTWARE\\AlvimexMeister");
            TestRegistry.Make("SOFTWARE\\KtuMeister");
            try
            {
                TestRegistry.RunMain(Program, "0");
                Assert.Equal(Today, TestRegistry.Read("SOFTWARE\\AlvimexMeister", "AlvimexMeister"));
                Assert.Null(TestRegistry.Read("SOFTWARE\\KtuMeister", "KtuMeister"));
            }
            finally
            {
                TestRegistry.Remove("SOFTWARE\\AlvimexMeister");
                TestRegistry.Remove("SOFTWARE\\KtuMeister");
            }
        }

        [Fact]
        public void OnlineEditionReservesTheNextTemporaryUserAfterTheLargest()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM tempuser; INSERT INTO tempuser VALUES ('tmp1001', now(), 1), ('tmp1004', now(), 0)");
            TestRegistry.Make("SOFTWARE\\AlvimexMeisterOnline");
            TestRegistry.Make("SOFTWARE\\KtuMeisterOnline");
            try
            {
                TestRegistry.RunMain(Program, "2");
                Assert.Equal(Today, TestRegistry.Read("SOFTWARE\\AlvimexMeisterOnline", "AlvimexMeisterOnline"));
                Assert.Equal("tmp1005", TestRegistry.Read("SOFTWARE\\KtuMeisterOnline", "KtuMeisterOnline"));
                Assert.Equal(0, TestDb.Scalar("eiyoudb", "SELECT status FROM tempuser WHERE userid = 'tmp1005'"));
                // Past four digits the next number still follows the largest: tmp10000 is not handed out again.
                TestDb.Execute("eiyoudb", "INSERT INTO tempuser VALUES ('tmp9999', now(), 1), ('tmp10000', now(), 0)");
                TestRegistry.RunMain(Program, "2");
                Assert.Equal("tmp10001", TestRegistry.Read("SOFTWARE\\KtuMeisterOnline", "KtuMeisterOnline"));
            }
            finally
            {
                TestRegistry.Remove("SOFTWARE\\AlvimexMeisterOnline");
                TestRegistry.Remove("SOFTWARE\\KtuMeisterOnline");
            }
        }

        [Fact]
        public void FoodOnlineEditionStartsAtTmp1001InTheFoodDatabase()
        {
            TestDb.Execute("fooddb", "DELETE FROM tempuser");
            TestRegistry.Make("SOFTWARE\\AlvimexFoodMeisterOnline");
            TestRegistry.Make("SOFTWARE\\KtuFoodMeisterOnline");
            try
            {
                TestRegistry.RunMain(Program, "3");
                Assert.Equal("tmp1001", TestRegistry.Read("SOFTWARE\\KtuFoodMeisterOnline", "KtuFoodMeisterOnline"));
                Assert.Equal(1L, TestDb.Scalar("fooddb", "SELECT count(*) FROM tempuser WHERE userid = 'tmp1001'"));
            }
            finally
            {
                TestRegistry.Remove("SOFTWARE\\AlvimexFoodMeisterOnline");
                TestRegistry.Remove("SOFTWARE\\KtuFoodMeisterOnline");
            }
        }

        [Fact]
        public void UnknownArgumentWritesTheDayCountWithoutSuffix()
        {
            TestRegistry.Make("SOFTWARE\\Alvimex");
            try
            {
                TestRegistry.RunMain(Program, "x");
                Assert.Equal(Today, TestRegistry.Read("SOFTWARE\\Alvimex", "Alvimex"));
            }
            finally { TestRegistry.Remove("SOFTWARE\\Alvimex"); }
        }
    }
}
