using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Suite.Tests;
using Xunit;

namespace PrisaFen.Tests
{
    [Collection("registry")]
    public class PrisaFenTests
    {
        static readonly Assembly Program = Assembly.Load("PrisaFen");

        static object Call(string type, string method, params object[] args) =>
            Program.GetType(type).GetMethod(method).Invoke(null, args);

        /// <summary>
        /// Runs the launcher's Main with args on this thread. A timer hands each newly topmost window to answer(form,
        /// visit) (message boxes are answered with OK) and records "Type: text" of every window that opens.
        /// </summary>
        static List<string> Run(Action<Form, int> answer, params string[] args)
        {
            var seen = new List<string>();
            var visits = new Dictionary<Form, int>();
            Form last = null;
            int ticks = 0;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (++ticks > 150) { for (int i = Application.OpenForms.Count - 1; i >= 0; i--) Application.OpenForms[i].Close(); return; }
                if (Application.OpenForms.Count == 0) return;
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (top == last || !top.Visible) return;
                last = top;
                visits.TryGetValue(top, out int n);
                visits[top] = ++n;
                FieldInfo msg = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (n == 1) seen.Add(top.GetType().Name + ": " + (msg != null ? msg.GetValue(top) : top.Text));
                if (msg != null) top.BeginInvoke((Action)(() => ((Button)top.Controls[0]).PerformClick()));
                else answer(top, n);
            };
            timer.Start();
            try { TestRegistry.RunMain(Program, args); }
            finally { timer.Dispose(); }
            return seen;
        }

        [DllImport("libX11")] static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);

        /// <summary>The titles of the display's top-level windows, from any process (Mono puts them in WM_NAME as UTF-8).</summary>
        static List<string> Windows()
        {
            var titles = new List<string>();
            IntPtr display = XOpenDisplay(null);
            XQueryTree(display, XDefaultRootWindow(display), out _, out _, out IntPtr children, out int count);
            for (int i = 0; i < count; i++)
                if (XFetchName(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), out IntPtr name) != 0) titles.Add(Marshal.PtrToStringAnsi(name));
            XCloseDisplay(display);
            return titles;
        }

        /// <summary>Whether the role's stored SCRAM-SHA-256 verifier (pg_authid: SCRAM-SHA-256$iterations:salt$StoredKey:ServerKey) is that of password.</summary>
        static bool RolePasswordIs(string role, string password)
        {
            string[] v = ((string)TestDb.Scalar("eiyoudb", "SELECT rolpassword FROM pg_authid WHERE rolname = '" + role + "'")).Split('$', ':');
            using (var kdf = new Rfc2898DeriveBytes(password, Convert.FromBase64String(v[2]), int.Parse(v[1]), HashAlgorithmName.SHA256))
            using (var hmac = new HMACSHA256(kdf.GetBytes(32)))
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(hmac.ComputeHash(Encoding.UTF8.GetBytes("Client Key")))) == v[3];
        }

        static void Fill(Form f, string id, string password, string button)
        {
            f.Controls.Find("txtUserId", true)[0].Text = id;
            f.Controls.Find("txtPassword", true)[0].Text = password;
            f.BeginInvoke((Action)(() => ((Button)f.Controls.Find(button, true)[0]).PerformClick()));
        }

        [Fact]
        public void WithNoKeyTheRegistrationScreenOpensAndRefusesAnyLogin()
        {
            TestRegistry.Remove("SOFTWARE\\KdvMeister");
            TestRegistry.Remove("SOFTWARE\\KnMeister");
            var seen = Run((f, visit) =>
            {
                if (visit == 1) Fill(f, "AB1234567", "1234567", "btnOk");
                else f.BeginInvoke((Action)f.Close);
            }, "0", "V80");

            Assert.Equal(new[] { "Form1: 認証（パソコン登録）", "MessageBoxForm: 認証できませんでした。\nユーザーID・パスワードをご確認ください。" }, seen);
            Assert.False(TestRegistry.Exists("SOFTWARE\\KdvMeister"));
            Assert.Equal(0L, TestDb.Scalar("ninsyou", "SELECT count(*) FROM kanriuserninsyou WHERE userid = 'AB1234567'"));
        }

        [Fact]
        public void DeleteModeWithAWrongLoginEndsWithoutTheDeleteScreen()
        {
            var seen = Run((f, visit) =>
            {
                if (visit == 1) Fill(f, "AB1234567", "wrong", "btnLogin");
                else f.BeginInvoke((Action)(() => ((Button)f.Controls.Find("btnCancel", true)[0]).PerformClick()));
            }, "0", "V80", "D");

            Assert.Equal(new[] { "DlgLogin: ログイン", "MessageBoxForm: ユーザーIDまたはパスワードが違います。" }, seen);
        }

        [Fact]
        public void AStoredKeyOfAnotherPcShowsTheMessageAndStartsNothing()
        {
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey("SOFTWARE\\KdvMeister")) k.SetValue("KdvMeister", "OTHERPC");
            try
            {
                var seen = Run((f, visit) => f.BeginInvoke((Action)f.Close), "0", "V80");

                Assert.Single(seen);
                Assert.StartsWith("MessageBoxForm: パソコンを変更されていませんか？", seen[0]);
            }
            finally { TestRegistry.Remove("SOFTWARE\\KdvMeister"); }
        }

        [Fact]
        public void AKeyOfThisPcWithNoLicenceRecordOpensTheRegistrationScreen()
        {
            string key = (string)Call("PrisaFen.Service.Classes.Angou", "SetAngou", 0, "AB1234567", 1, 1, 1, 1, 1, 1, 1, 1, 1, "80", "1234567", 0, 1);
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey("SOFTWARE\\KdvMeister")) k.SetValue("KdvMeister", Call("PrisaFen.Service.Classes.Regst", "GetPcid"));
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey("SOFTWARE\\KnMeister")) k.SetValue("KnMeister", key);
            try
            {
                var seen = Run((f, visit) => f.BeginInvoke((Action)f.Close), "0", "V80");

                Assert.Equal(new[] { "Form1: 認証（パソコン登録）" }, seen);
            }
            finally
            {
                TestRegistry.Remove("SOFTWARE\\KdvMeister");
                TestRegistry.Remove("SOFTWARE\\KnMeister");
            }
        }

        [Fact]
        public void GetParamCarriesTheKeysUserIdAndOptions()
        {
            // Statistics, Order and Allergy purchased; digits 0 in the user id go through the key as '@'.
            string key = (string)Call("PrisaFen.Service.Classes.Angou", "SetAngou", 0, "AB1230405", 1, 0, 1, 0, 0, 0, 1, 0, 0, "80", "1234567", 1, 1);
            Type service = Program.GetType("PrisaFen.Service.Classes.NinsyouService");
            service.GetField("Job").SetValue(null, 2);
            service.GetField("Ver").SetValue(null, "V90");
            service.GetField("FoodVer").SetValue(null, "");

            Assert.Equal(39, key.Length);
            Assert.Equal("\"AB1230405\" \"1000101000100000\" \"V90\" \"\" \"2\" \"0\"", Call(service.FullName, "GetParam", key, 0));
        }

        [Theory]
        [InlineData(0, "NutritionManagement.exe", " ver9.0")]
        [InlineData(1, "MeisterManagement.exe", "食品表示")]
        public void AValidKeyStartsTheProductBesideTheLauncher(int job, string program, string title)
        {
            // What Program does once the key is valid: GetPg's program from the launcher's folder, GetParam's arguments.
            string key = (string)Call("PrisaFen.Service.Classes.Angou", "SetAngou", 0, "AB1234567", 1, 1, 1, 1, 1, 1, 1, 1, 1, "80", "1234567", 0, 1);
            Type service = Program.GetType("PrisaFen.Service.Classes.NinsyouService");
            service.GetField("Job").SetValue(null, job);
            service.GetField("Ver").SetValue(null, "V80");
            string pg = (string)Call(service.FullName, "GetPg", "V80");

            Assert.Equal(program, Path.GetFileName(pg));
            using (Process p = Process.Start(new ProcessStartInfo { FileName = pg, Arguments = (string)Call(service.FullName, "GetParam", key, 0) }))
            {
                // Its main form comes up, not only an error box (which stays open as well).
                try
                {
                    for (int i = 0; i < 60 && !Windows().Exists(t => t.EndsWith(title)); i++) p.WaitForExit(500);
                    Assert.Contains(Windows(), t => t.EndsWith(title));
                }
                finally { if (!p.HasExited) p.Kill(); }
            }
        }

        [Theory]
        [InlineData("V80", "tmp8080")]
        [InlineData("V90", "tmp9090")]
        public void TrialRegistrationFillsTheTrialsTablesFromItsVersionsTemplates(string ver, string trialId)
        {
            TestDb.Execute("eiyoudb", "INSERT INTO tempuser (userid, adddate, status) VALUES ('" + trialId + "', now(), 0);"
                + "INSERT INTO balancetargetdata_def (groupcode, balancetargetcode, name, calorie) VALUES ('0000', 991, '成人', 2650);"
                + "INSERT INTO foodingredientchartcar_def (id, foodid, water) VALUES (991, 991, 14.9);"
                + "INSERT INTO foodingredientchartfattyacid_def (id, foodid, butyricacid) VALUES (991, 991, 0.1);"
                + "INSERT INTO foodingredientcharttomato_def (id, foodid, calorie, comment1) VALUES (991, 991, 356, 'こめ')");
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey("SOFTWARE\\KtuMeisterOnline")) k.SetValue("KtuMeisterOnline", trialId);
            try
            {
                var seen = Run((f, visit) =>
                {
                    if (visit > 1) { f.BeginInvoke((Action)f.Close); return; }
                    f.Controls.Find("txtMail", true)[0].Text = "trial@example.com";
                    f.BeginInvoke((Action)(() => ((Button)f.Controls.Find("btnTrial", true)[0]).PerformClick()));
                }, "2", ver, "O");

                Assert.Equal(new[] { "Form1: 認証（パソコン登録）", "MessageBoxForm: 体験版を登録しました。\nユーザーID：" + trialId }, seen);
                // Every template was copied, the group code stamped and the schema granted to its role (CreateTbl's last step).
                Assert.Equal("成人:" + trialId + ":3:true", TestDb.Scalar("eiyoudb", "SELECT b.name || ':' || b.groupcode || ':' || ((SELECT count(*) FROM "
                    + trialId + ".foodingredientchartcar WHERE id = 991) + (SELECT count(*) FROM " + trialId + ".foodingredientchartfattyacid WHERE id = 991)"
                    + " + (SELECT count(*) FROM " + trialId + ".foodingredientcharttomato WHERE comment1 = 'こめ')) || ':' || has_schema_privilege('" + trialId
                    + "', '" + trialId + "', 'USAGE') FROM " + trialId + ".balancetargetdata b WHERE b.balancetargetcode = 991"));
                // The trial's login role gets a password no one can guess from its name (the products connect as App.config's DbUser).
                Assert.True(RolePasswordIs("nutrition", "nutrition"));
                Assert.False(RolePasswordIs(trialId, trialId));
            }
            finally
            {
                TestRegistry.Remove("SOFTWARE\\KtuMeisterOnline");
                TestDb.Execute("eiyoudb", "DROP SCHEMA IF EXISTS " + trialId + " CASCADE;"
                    + "DO $$ BEGIN IF EXISTS (SELECT FROM pg_roles WHERE rolname = '" + trialId + "') THEN DROP OWNED BY " + trialId + "; DROP ROLE " + trialId + "; END IF; END $$;"
                    + "DELETE FROM tempuser WHERE userid = '" + trialId + "'; DELETE FROM olgroupmaster WHERE userid = '" + trialId + "';"
                    + "DELETE FROM olorgmaster WHERE orgcode = '" + trialId + "'; DELETE FROM olcustomerinfo WHERE userid = '" + trialId + "';"
                    + "DELETE FROM balancetargetdata_def WHERE balancetargetcode = 991; DELETE FROM foodingredientchartcar_def WHERE id = 991;"
                    + "DELETE FROM foodingredientchartfattyacid_def WHERE id = 991; DELETE FROM foodingredientcharttomato_def WHERE id = 991");
            }
        }

        [Fact]
        public void TrialRegistrationOfTheFoodEditionGivesItsRoleAPasswordOtherThanItsName()
        {
            TestDb.Execute("fooddb", "INSERT INTO tempuser (userid, adddate, status) VALUES ('tmp3030', now(), 0)");
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey("SOFTWARE\\KtuFoodMeisterOnline")) k.SetValue("KtuFoodMeisterOnline", "tmp3030");
            try
            {
                var seen = Run((f, visit) =>
                {
                    if (visit > 1) { f.BeginInvoke((Action)f.Close); return; }
                    f.BeginInvoke((Action)(() => ((Button)f.Controls.Find("btnTrial", true)[0]).PerformClick()));
                }, "3", "V10", "O");

                Assert.Equal(new[] { "Form1: 認証（パソコン登録）", "MessageBoxForm: 体験版を登録しました。\nユーザーID：tmp3030" }, seen);
                Assert.False(RolePasswordIs("tmp3030", "tmp3030"));
            }
            finally
            {
                TestRegistry.Remove("SOFTWARE\\KtuFoodMeisterOnline");
                TestDb.Execute("fooddb", "DROP SCHEMA IF EXISTS tmp3030 CASCADE;"
                    + "DO $$ BEGIN IF EXISTS (SELECT FROM pg_roles WHERE rolname = 'tmp3030') THEN DROP OWNED BY tmp3030; DROP ROLE tmp3030; END IF; END $$;"
                    + "DELETE FROM tempuser WHERE userid = 'tmp3030'; DELETE FROM olgroupmaster WHERE userid = 'tmp3030';"
                    + "DELETE FROM olorgmaster WHERE orgcode = 'tmp3030'; DELETE FROM olcustomerinfo WHERE userid = 'tmp3030'");
            }
        }

        [Theory]
        [InlineData("V80", "tmp8081")]
        [InlineData("V90", "tmp9091")]
        public void TrialRegistrationOfAnIdWithNoReservedRowCreatesNoSchema(string ver, string trialId)
        {
            TestDb.Execute("eiyoudb", "DELETE FROM tempuser WHERE userid = '" + trialId + "'");
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey("SOFTWARE\\KtuMeisterOnline")) k.SetValue("KtuMeisterOnline", trialId);
            try
            {
                var seen = Run((f, visit) =>
                {
                    if (visit > 1) { f.BeginInvoke((Action)f.Close); return; }
                    f.Controls.Find("txtMail", true)[0].Text = "trial@example.com";
                    f.BeginInvoke((Action)(() => ((Button)f.Controls.Find("btnTrial", true)[0]).PerformClick()));
                }, "2", ver, "O");

                Assert.Equal(new[] { "Form1: 認証（パソコン登録）", "MessageBoxForm: 体験版を登録できませんでした。" }, seen);
                Assert.Equal(0L, TestDb.Scalar("eiyoudb", "SELECT count(*) FROM pg_namespace WHERE nspname = '" + trialId + "'"));
            }
            finally
            {
                TestRegistry.Remove("SOFTWARE\\KtuMeisterOnline");
                TestDb.Execute("eiyoudb", "DROP SCHEMA IF EXISTS " + trialId + " CASCADE;"
                    + "DO $$ BEGIN IF EXISTS (SELECT FROM pg_roles WHERE rolname = '" + trialId + "') THEN DROP OWNED BY " + trialId + "; DROP ROLE " + trialId + "; END IF; END $$;"
                    + "DELETE FROM olgroupmaster WHERE userid = '" + trialId + "'; DELETE FROM olorgmaster WHERE orgcode = '" + trialId + "';"
                    + "DELETE FROM olcustomerinfo WHERE userid = '" + trialId + "'");
            }
        }

        [Fact]
        public void ConversionCopiesTheAccessRowsIntoTheTenantsTables()
        {
            const string cols = "updatedate timestamp, updateuser varchar(10), adddate timestamp, adduser varchar(10)";
            TestDb.Execute("eiyoudb", "DROP SCHEMA IF EXISTS cvt01 CASCADE; CREATE SCHEMA cvt01;"
                + "CREATE TABLE cvt01.foodkbnmaster (groupcode varchar(10), foodkbncode int8, name varchar(40), " + cols + ");"
                + "INSERT INTO cvt01.foodkbnmaster VALUES ('G01', 9, 'old', now(), 'x', now(), 'x');"
                + "CREATE TABLE cvt01.oneitemmenumaster (groupcode varchar(10), oneitemmenumasterid int8, imagefilename varchar(50), photoid int4, " + cols + ");"
                + "CREATE TABLE cvt01.onemealmenumaster (groupcode varchar(10), mealmenumasterid int8, imagefilename varchar(50), photoid int4, " + cols + ");"
                + "DELETE FROM olgroupmaster WHERE groupcode = 'G01'; DELETE FROM olorgmaster WHERE groupcode = 'G01'; DELETE FROM photomaster WHERE filename = 'cvt01.jpg';"
                + "INSERT INTO olgroupmaster (groupcode, userid) VALUES ('G01', 'AB1234567'); INSERT INTO olorgmaster (groupcode, orgcode) VALUES ('G01', 'cvt01');"
                + "INSERT INTO photomaster (groupcode, photoid, filename) VALUES ('G01', 77, 'cvt01.jpg')");
            string dir = Path.Combine(Path.GetTempPath(), "prisafen-cvt") + "/";
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(dir + "MeisterV90.mdb", new byte[0]);
            using (var mdb = new OleDb.StandIn.OleDbConnection("Data Source=" + dir + "MeisterV90.mdb"))
            {
                mdb.Open();
                foreach (string sql in new[] {
                    "CREATE TABLE foodkbnmaster (foodkbncode INTEGER, name TEXT)",
                    "INSERT INTO foodkbnmaster VALUES (1, '主食'), (2, 'O''Brien')",
                    "CREATE TABLE oneitemmenumaster (oneitemmenumasterid INTEGER, imagefilename TEXT, photoid INTEGER)",
                    "INSERT INTO oneitemmenumaster VALUES (5, 'cvt01.jpg', 0)" })
                    using (var cmd = new OleDb.StandIn.OleDbCommand(sql, mdb)) cmd.ExecuteNonQuery();
            }
            try
            {
                Assert.True((bool)Call("PrisaFen.Service.BLogic.V90MdbConvertManager", "MdbConvert", "cvt01", "AB1234567", dir));

                Assert.Equal("G01:1:主食:0000,G01:2:O'Brien:0000", TestDb.Scalar("eiyoudb",
                    "SELECT string_agg(groupcode || ':' || foodkbncode || ':' || name || ':' || adduser, ',' ORDER BY foodkbncode) FROM cvt01.foodkbnmaster"));
                Assert.Equal(77, TestDb.Scalar("eiyoudb", "SELECT photoid FROM cvt01.oneitemmenumaster WHERE oneitemmenumasterid = 5"));
            }
            finally
            {
                TestDb.Execute("eiyoudb", "DROP SCHEMA cvt01 CASCADE; DELETE FROM olgroupmaster WHERE groupcode = 'G01'; DELETE FROM olorgmaster WHERE groupcode = 'G01'; DELETE FROM photomaster WHERE filename = 'cvt01.jpg'");
                Directory.Delete(dir, true);
            }
        }
    }
}
