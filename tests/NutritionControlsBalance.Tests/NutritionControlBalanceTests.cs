using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControlsBalance.UserControlClasses;
using NutritionControlsBalance.UserControls;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;

namespace NutritionControlsBalance.Tests
{
    /// <summary>
    /// The balance panel as the reference-values page hosts it (NutritionControlBalance) and as the
    /// personal record screen hosts it (cboBalanseSet), on a form under Xvfb.
    /// </summary>
    public class NutritionControlBalanceTests
    {
        const string Group = "T020";

        static NutritionControlBalanceTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            NMService.isGroupId = Group;
        }

        static T Show<T>(Form form, T panel) where T : NutritionControlBalance
        {
            form.Controls.Add(panel);
            form.Size = new System.Drawing.Size(440, 880);
            form.Show();
            Application.DoEvents();
            return panel;
        }

        static T Find<T>(Control panel, string name) where T : Control => (T)panel.Controls.Find(name, true)[0];

        /// <summary>Raises a control event the way a user's action does (OnLeave, OnClick, ...).</summary>
        static void Raise(Control control, string onEvent) =>
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null)
                .Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>Clicks a button while answering every message box with OK (yes) or Cancel.</summary>
        static void Click(Control panel, string button, bool yes)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.OfType<DisplayMessage>().ToList())
                {
                    var field = typeof(DisplayMessage).GetField(yes ? "btnOk" : "btnCancel", BindingFlags.NonPublic | BindingFlags.Instance);
                    ((Button)field.GetValue(dialog)).PerformClick();
                }
            };
            timer.Start();
            try { Raise(Find<Button>(panel, button), "OnClick"); }
            finally { timer.Stop(); }
        }

        static void EnterPerson(NutritionControlBalance panel, int sex, int age, int rousaIndex, int tall, int weight)
        {
            panel.Check_Sex = sex;
            panel.Combo_Age = age;
            panel.Combo_Rousa = rousaIndex;
            panel.Mask_Tall = tall;
            Raise(Find<MaskedTextBox>(panel, "maskedTextBoxTall"), "OnLeave");
            panel.Mask_Weight = weight;
            Raise(Find<MaskedTextBox>(panel, "maskedTextBoxWeight"), "OnLeave");
        }

        [Fact]
        public void EnteringAPersonShowsTheTargetsAndTheBmi()
        {
            using (var form = new Form())
            {
                var panel = Show(form, new NutritionControlBalance());
                EnterPerson(panel, 2, 40, 2, 160, 56);

                Assert.Equal("21.9", Find<TextBox>(panel, "txtBmi").Text);
                Assert.Equal(NMService.CalcBmiAge(40), Find<TextBox>(panel, "txtAgeBmi").Text);
                var targets = panel.GetMokuhyou();
                Assert.Equal(2300, targets[0]);   // energy, woman 30-49, level III
                Assert.Equal(50, targets[2]);     // protein
                Assert.Equal(63.9, targets[3]);   // fat: 25 % of 2300 kcal in grams
                Assert.Equal(330.6, targets[4]);  // carbohydrate: 57.5 % of 2300 kcal in grams
                Assert.True(Find<Button>(panel, "btnRegist").Visible);
                Assert.False(Find<Button>(panel, "btnInport").Visible);
            }
        }

        [Fact]
        public void RegisteredTargetsAreReadBackOnTheNextShow()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM ControlBalanceData WHERE GroupCode = '" + Group + "'");
            using (var form = new Form())
            {
                var panel = Show(form, new NutritionControlBalance());
                EnterPerson(panel, 1, 30, 1, 170, 65);
                Find<C1FlexGrid>(panel, "c1FlexGrid1")[1, 5] = 2222;   // the user overrides the energy target
                Find<C1FlexGrid>(panel, "c1FlexGrid1")[36, 5] = 3333;  // and the last row's, saved in the 37-slot layout
                Click(panel, "btnRegist", true);
            }
            Assert.Equal(2222.0, TestDb.Scalar("eiyoudb", "SELECT Target0 FROM ControlBalanceData WHERE GroupCode = '" + Group + "'"));
            Assert.Equal(170.0, TestDb.Scalar("eiyoudb", "SELECT Height FROM ControlBalanceData WHERE GroupCode = '" + Group + "'"));
            Assert.Equal(3333.0, TestDb.Scalar("eiyoudb", "SELECT Target36 FROM ControlBalanceData WHERE GroupCode = '" + Group + "'"));
            Assert.Equal(TestDb.Scalar("eiyoudb", "SELECT Target12 FROM ControlBalanceData WHERE GroupCode = '" + Group + "'"),
                TestDb.Scalar("eiyoudb", "SELECT Target13 FROM ControlBalanceData WHERE GroupCode = '" + Group + "'"));

            using (var form = new Form())
            {
                var panel = Show(form, new NutritionControlBalance());
                panel.MokuhyouDsp();
                Assert.Equal(2222, panel.GetMokuhyou()[0]);
                Assert.Equal(60, panel.GetMokuhyou()[2]);
                Assert.Equal(3333, panel.GetMokuhyou()[35]);
                Assert.Equal(170, panel.Mask_Tall);
                Assert.Equal(65, panel.Mask_Weight);
                Assert.Equal(30, panel.Combo_Age);
                Assert.Equal("22.5", Find<TextBox>(panel, "txtBmi").Text);
            }
        }

        [Fact]
        public void AFibreTargetWithADecimalIsStoredAsEntered()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM ControlBalanceData WHERE GroupCode = '" + Group + "'");
            using (var form = new Form())
            {
                var panel = Show(form, new NutritionControlBalance());
                EnterPerson(panel, 1, 30, 1, 170, 65);
                Find<C1FlexGrid>(panel, "c1FlexGrid1")[10, 5] = 18.5;   // dietary fibre, as the grid shows it
                Click(panel, "btnRegist", true);
            }
            Assert.Equal(18.5, TestDb.Scalar("eiyoudb", "SELECT Target9 FROM ControlBalanceData WHERE GroupCode = '" + Group + "'"));
        }

        [Fact]
        public void ClearDeletesTheRegisteredTargetsAndResetsThePanel()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM ControlBalanceData WHERE GroupCode = '" + Group + "'");
            using (var form = new Form())
            {
                var panel = Show(form, new NutritionControlBalance());
                EnterPerson(panel, 2, 50, 0, 150, 50);
                Click(panel, "btnRegist", true);
                Assert.Equal(1L, TestDb.Scalar("eiyoudb", "SELECT count(*) FROM ControlBalanceData WHERE GroupCode = '" + Group + "'"));

                Click(panel, "btnClear", false);
                Assert.Equal(1L, TestDb.Scalar("eiyoudb", "SELECT count(*) FROM ControlBalanceData WHERE GroupCode = '" + Group + "'"));

                Click(panel, "btnClear", true);
                Assert.Equal(0L, TestDb.Scalar("eiyoudb", "SELECT count(*) FROM ControlBalanceData WHERE GroupCode = '" + Group + "'"));
                Assert.All(panel.GetMokuhyou(), t => Assert.Equal(0, t));
                Assert.Equal(0, panel.Mask_Tall);
                Assert.Equal(1, panel.Check_Sex);
            }
        }

        [Fact]
        public void PersonalPanelShowsTheIntakeAgainstTheGivenTargets()
        {
            using (var form = new Form())
            {
                var panel = Show(form, new cboBalanseSet { PersonalKbn = true });
                Assert.True(Find<Button>(panel, "btnInport").Visible);
                Assert.False(Find<Button>(panel, "btnRegist").Visible);

                var tomato = new FoodIngredientTomato { Calorie = 1800, Protein = 45, Cholestrol = 300 };
                var fatty = new FoodIngredientFatty { LinoleicAcid = 1.2 };
                panel.foodFattyIngredient = fatty;
                panel.SetfoodTomatoIngredient(tomato, fatty);
                panel.isLoad = true;
                panel.MokuCalorie = 2000;
                panel.MokuProtein = 60;
                panel.MokuCholestrol = 600;
                panel.setTargetYakusoku(true);
                panel.ChartDsp();

                var grid = Find<C1FlexGrid>(panel, "c1FlexGrid1");
                Assert.Equal(90.0, Convert.ToDouble(grid[1, 7]));
                Assert.Equal(75.0, Convert.ToDouble(grid[3, 7]));
                Assert.Equal(50.0, Convert.ToDouble(grid[9, 7]));
                Assert.Equal("300", Find<Label>(panel, "labelCholesterol").Text);

                Assert.Equal(37, panel.GetSelect().Length);
                panel.getTargetMokuhyou();
                Assert.Equal(600, panel.MokuCholestrol);
                Assert.Equal(2000, panel.MokuCalorie);
            }
        }

        [Fact]
        public void ReferenceTargetsFollowTheAgeBandSexAndActivityLevel()
        {
            using (var adult = new NutritionControlBalnceClass { 性別 = 2, 年齢 = 29, 労作 = 2 })
            {
                Assert.Equal(1950, adult.エネルギー);   // 18-29
                adult.年齢 = 30;
                Assert.Equal(2000, adult.エネルギー);   // 30-49
                adult.年齢 = 50;
                Assert.Equal(1950, adult.エネルギー);   // 50-69
                adult.年齢 = 70;
                Assert.Equal(1750, adult.エネルギー);   // 70 and over
                adult.労作 = 1;
                Assert.Equal(1500, adult.エネルギー);
                adult.労作 = 3;
                Assert.Equal(2000, adult.エネルギー);
                Assert.Equal(6.9, adult.食塩相当量);
                adult.性別 = 1;
                Assert.Equal(2500, adult.エネルギー);
                Assert.Equal(60, adult.たんぱく質);
                Assert.Equal(740, adult.ｺﾚｽﾃﾛｰﾙ);
                Assert.Equal(13, adult.ナイアシン当量);
            }
            using (var child = new NutritionControlBalnceClass { 性別 = 1, 年齢 = 15, 労作 = 2 })
            {
                Assert.Equal(0, child.ｺﾚｽﾃﾛｰﾙ);         // no cholesterol target under 18
                Assert.Equal(2850, child.エネルギー);
                Assert.Equal(65, child.たんぱく質);
                Assert.Equal(79.2, child.脂質);          // 25 % of 2850 kcal in grams
            }
            using (var none = new NutritionControlBalnceClass { 性別 = 1, 年齢 = 30, 労作 = 0 })
            {
                Assert.Equal(0, none.エネルギー);         // no activity level: no targets
                Assert.Equal(0, none.カルシウム);
            }
        }
        [Fact]
        public void FrailtyTargetsSplitAtAge75()
        {
            TestDb.Execute("eiyoudb", "DELETE FROM FlailTargetData WHERE GroupCode = '" + Group + "'; " +
                "INSERT INTO FlailTargetData (GroupCode, Sex, Age, ElaborationKbn, Albumin, Calorie, VitaminD) VALUES " +
                "('" + Group + "', 2, 0, 2, 4.1, 1700, 8.5), ('" + Group + "', 2, 1, 2, 3.8, 1500, 9.0), ('" + Group + "', 1, 1, 2, 3.9, 1900, 9.5)");
            using (var flail = new NutritionControlFlailClass { 性別 = 2, 年齢 = 74, 労作 = 2 })
            {
                Assert.Equal(1700, flail.エネルギー);
                Assert.Equal(4.1, flail.血清アルブミン);
                flail.年齢 = 75;
                Assert.Equal(1500, flail.エネルギー);
                Assert.Equal(9.0, flail.ビタミンD);
                flail.性別 = 1;
                Assert.Equal(1900, flail.エネルギー);
                flail.労作 = 3;
                Assert.Equal(0, flail.エネルギー);
            }
        }
    }
}
