using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EiyouPath;
using Microsoft.Win32;
using OleDb.StandIn;
using Xunit;

namespace EiyouPath.Tests
{
    /// <summary>The updater on a data file of revision 1 (EiyouPath/MeisterV50.sql), found through the
    /// registry value AccessIntelligentV50\DB as the program finds it.</summary>
    [Collection("registry")]
    public class FrmUpdateTests : IDisposable
    {
        const string Key = "Software\\AccessIntelligentV50";
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "EiyouPath.Tests") + "/";
        static readonly string DataFile = Folder + "MeisterV50.mdb";
        const string Log = "/tmp/EiyouPath.Tests.log";

        public FrmUpdateTests()
        {
            Directory.CreateDirectory(Folder);
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Key)) k.SetValue("DB", Folder);
        }

        public void Dispose() => Suite.Tests.TestRegistry.Remove(Key);

        static void MakeOldDataFile()
        {
            File.WriteAllBytes(DataFile, new byte[0]);
            string sql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeisterV50.sql"));
            sql += "INSERT INTO FoodGroupMaster VALUES (1, 101, '01'), (1, 111, '12');"
                 + "INSERT INTO FoodIngredientMaster VALUES (1, '01001', 1, 101), (2, '', 1, 101), (3, '12', 1, NULL), (1893, '18001', 1, 150);";
            foreach (string statement in sql.Split(';'))
            {
                string text = string.Join("\n", Array.FindAll(statement.Split('\n'), l => !l.StartsWith("--"))).Trim();
                if (text != "") Execute(text);
            }
        }

        static void Execute(string sql)
        {
            using (var con = new OleDbConnection("Data Source=" + DataFile))
            {
                con.Open();
                using (var cmd = new OleDbCommand(sql, con)) cmd.ExecuteNonQuery();
            }
        }

        static List<string> Rows(string sql)
        {
            var rows = new List<string>();
            using (var con = new OleDbConnection("Data Source=" + DataFile))
            {
                con.Open();
                using (var cmd = new OleDbCommand(sql, con))
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var cells = new object[r.FieldCount];
                        r.GetValues(cells);
                        rows.Add(string.Join("|", cells));
                    }
            }
            return rows;
        }

        [Fact]
        public void RaisesAnOldDataFileToTheCurrentRevisionAndASecondRunChangesNothing()
        {
            MakeOldDataFile();
            File.Delete(Log);
            using (var form = new FrmUpdate())
            {
                Assert.True(form.DataUpdate());

                Assert.Equal(new[] { "1", "2", "3" }, Rows("SELECT Rev FROM VerMnt ORDER BY Rev"));
                // revision 2: the Control tables of ContlorDL, with the group's row; a counter counts on from
                // 1, the food counter from the largest FoodId
                Assert.Equal(15, Rows("SELECT name FROM sqlite_master WHERE type = 'table' AND name LIKE 'Control%'").Count);
                using (var con = new OleDbConnection("Data Source=" + DataFile))
                {
                    con.Open();
                    Assert.Equal(1894, EiyouPath.Service.BObject.ContlorManager.GetContolorW("FoodID", con));
                    Assert.Equal(1, EiyouPath.Service.BObject.ContlorManager.GetContolorW("DoctorId", con));
                }
                // revision 3: the classification fixes, then short and empty food numbers renumbered
                Assert.Equal(new[] { "1|01001|101", "2|010011|101", "3|12001|111", "1893|18001|199" },
                    Rows("SELECT FoodId, FoodNumber, MinorClassificationId FROM FoodIngredientMaster ORDER BY FoodId"));
                Assert.Contains("リビジョン 3 に更新しました。", File.ReadAllText(Log, Encoding.GetEncoding("Shift_JIS")));

                var tables = Rows("SELECT name, sql FROM sqlite_master ORDER BY name");
                var foods = Rows("SELECT * FROM FoodIngredientMaster ORDER BY FoodId");
                Assert.True(form.DataUpdate());
                Assert.Equal(new[] { "1", "2", "3" }, Rows("SELECT Rev FROM VerMnt ORDER BY Rev"));
                Assert.Equal(tables, Rows("SELECT name, sql FROM sqlite_master ORDER BY name"));
                Assert.Equal(foods, Rows("SELECT * FROM FoodIngredientMaster ORDER BY FoodId"));
            }
        }

        [Fact]
        public void WithoutTheDataFileTheUpdateStops()
        {
            File.Delete(DataFile);
            using (var form = new FrmUpdate())
                Assert.False(form.DataUpdate());
            Assert.False(File.Exists(DataFile));
        }
    }
}
