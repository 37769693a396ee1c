using System.Reflection;
using Suite.Tests;
using Xunit;

namespace DeleteRegst.Tests
{
    [Collection("registry")]
    public class DeleteRegstTests
    {
        static readonly Assembly Program = Assembly.Load("DeleteRegst");
        static readonly string[] Letters = { "d", "dv", "g", "i", "l", "n", "nt", "o", "p", "s", "u", "v" };

        static void MakeEdition(string car)
        {
            foreach (var l in Letters) TestRegistry.Make("SOFTWARE\\K" + l + car);
            foreach (var l in new[] { "sc", "tu", "ti" }) TestRegistry.Make("SOFTWARE\\K" + l + car);
        }

        static void RemoveEdition(string car)
        {
            foreach (var l in Letters) TestRegistry.Remove("SOFTWARE\\K" + l + car);
            foreach (var l in new[] { "sc", "tu", "ti" }) TestRegistry.Remove("SOFTWARE\\K" + l + car);
        }

        [Fact]
        public void Edition2DeletesItsTreesAndOnlineExtrasAndLeavesOtherEditions()
        {
            MakeEdition("MeisterOnline");
            MakeEdition("Meister");
            TestRegistry.Make("SOFTWARE\\GallaNiaOnlineV80");
            TestRegistry.Make("SOFTWARE\\GallaNiaV80");
            try
            {
                TestRegistry.RunMain(Program, "2");
                Assert.False(TestRegistry.Exists("SOFTWARE\\GallaNiaOnlineV80"));
                foreach (var l in Letters) Assert.False(TestRegistry.Exists("SOFTWARE\\K" + l + "MeisterOnline"));
                foreach (var l in new[] { "sc", "tu", "ti" }) Assert.False(TestRegistry.Exists("SOFTWARE\\K" + l + "MeisterOnline"));
                Assert.True(TestRegistry.Exists("SOFTWARE\\GallaNiaV80"));
                Assert.True(TestRegistry.Exists("SOFTWARE\\KdMeister"));
            }
            finally
            {
                RemoveEdition("MeisterOnline");
                RemoveEdition("Meister");
                TestRegistry.Remove("SOFTWARE\\GallaNiaOnlineV80");
                TestRegistry.Remove("SOFTWARE\\GallaNiaV80");
            }
        }

        [Fact]
        public void OfflineEditionKeepsTheOnlineOnlyTrees()
        {
            MakeEdition("Meister");
            try
            {
                TestRegistry.RunMain(Program, "0");
                Assert.False(TestRegistry.Exists("SOFTWARE\\KdMeister"));
                Assert.True(TestRegistry.Exists("SOFTWARE\\KtuMeister"));
            }
            finally { RemoveEdition("Meister"); }
        }

        [Fact]
        public void SecondArgumentReplacesTheVersionLabel()
        {
            TestRegistry.Make("SOFTWARE\\GallaNiaFoodMeisterV12");
            TestRegistry.Make("SOFTWARE\\GallaNiaFoodMeisterV10");
            try
            {
                TestRegistry.RunMain(Program, "1", "V12");
                Assert.False(TestRegistry.Exists("SOFTWARE\\GallaNiaFoodMeisterV12"));
                Assert.True(TestRegistry.Exists("SOFTWARE\\GallaNiaFoodMeisterV10"));
            }
            finally
            {
                TestRegistry.Remove("SOFTWARE\\GallaNiaFoodMeisterV12");
                TestRegistry.Remove("SOFTWARE\\GallaNiaFoodMeisterV10");
            }
        }

        [Fact]
        public void UnknownArgumentKeepsEditionZero()
        {
            TestRegistry.Make("SOFTWARE\\GallaNiaV80");
            TestRegistry.Make("SOFTWARE\\GallaNiaOnlineV80");
            try
            {
                TestRegistry.RunMain(Program, "7");
                Assert.False(TestRegistry.Exists("SOFTWARE\\GallaNiaV80"));
                Assert.True(TestRegistry.Exists("SOFTWARE\\GallaNiaOnlineV80"));
            }
            finally
            {
                TestRegistry.Remove("SOFTWARE\\GallaNiaV80");
                TestRegistry.Remove("SOFTWARE\\GallaNiaOnlineV80");
            }
        }
    }
}
