using System;
using NutritionControlsBalance.UserControls;
using NutritionService.Classes;

namespace NutritionControlsBalance.UserControlClasses
{
    /// <summary>
    /// 栄養バランスの基準値（個人の帳票用）
    /// The reference targets of the balance panel's tables for one person, without a screen.
    /// 性別 is 1 for male and 2 for female, 年齢 is in years and 労作 is the activity level 1 to 3.
    /// </summary>
    public class NutritionControlBalnceClass : IDisposable
    {
        private NutritionControlBalance balance = new NutritionControlBalance();
        private double[] target;
        private int sex;
        private int age;
        private int rousa;

        public int 性別 { get { return sex; } set { sex = value; target = null; } }
        public int 年齢 { get { return age; } set { age = value; target = null; } }
        public int 労作 { get { return rousa; } set { rousa = value; target = null; } }

        /// <summary>
        /// 妊婦区分（保持のみ：基準表に妊婦の付加量はない）
        /// </summary>
        public int 妊婦区分 { get; set; }

        /// <summary>性別、年齢、労作、妊婦区分（同じ値の別名）</summary>
        public int Sex { get { return 性別; } set { 性別 = value; } }
        public int Age { get { return 年齢; } set { 年齢 = value; } }
        public int Rousa { get { return 労作; } set { 労作 = value; } }
        public int Pregnant { get { return 妊婦区分; } set { 妊婦区分 = value; } }

        /// <summary>
        /// 性別、年齢、労作から目標値を計算する。
        /// </summary>
        public void CalicurateTarget()
        {
            target = balance.CalicurateTarget(sex, age, rousa);
        }

        /// <summary>
        /// Target of grid row 1 to 36, computed on the first read after an input changes.
        /// </summary>
        private double Target(int row)
        {
            if (target == null)
            {
                CalicurateTarget();
            }
            return target[row - 1];
        }

        public double エネルギー { get { return Target(1); } }
        public double たんぱく質 { get { return Target(3); } }
        public double 脂質 { get { return Target(4); } }
        public double 炭水化物 { get { return Target(5); } }
        public double 飽和脂肪酸 { get { return Target(6); } }
        public double n6系脂肪酸 { get { return Target(7); } }
        public double n3系脂肪酸 { get { return Target(8); } }
        public double ｺﾚｽﾃﾛｰﾙ { get { return Target(9); } }
        public double 食物繊維総量 { get { return Target(10); } }
        public double ビタミンB1 { get { return Target(11); } }
        public double ビタミンB2 { get { return Target(12); } }
        public double ナイアシン { get { return Target(13); } }
        /// <summary>
        /// The niacin table already holds niacin equivalents.
        /// </summary>
        public double ナイアシン当量 { get { return Target(13); } }
        public double ビタミンB6 { get { return Target(14); } }
        public double 葉酸 { get { return Target(15); } }
        public double ビタミンB12 { get { return Target(16); } }
        public double ビオチン { get { return Target(17); } }
        public double パントテン酸 { get { return Target(18); } }
        public double ビタミンC { get { return Target(19); } }
        public double レチノール当量 { get { return Target(20); } }
        public double ビタミンE { get { return Target(21); } }
        public double ビタミンD { get { return Target(22); } }
        public double ビタミンK { get { return Target(23); } }
        public double マグネシウム { get { return Target(24); } }
        public double カルシウム { get { return Target(25); } }
        public double リン { get { return Target(26); } }
        public double クロム { get { return Target(27); } }
        public double モリブデン { get { return Target(28); } }
        public double マンガン { get { return Target(29); } }
        public double 鉄 { get { return Target(30); } }
        public double 銅 { get { return Target(31); } }
        public double 亜鉛 { get { return Target(32); } }
        public double セレン { get { return Target(33); } }
        public double ヨウ素 { get { return Target(34); } }
        public double ナトリウム { get { return Target(35); } }
        public double カリウム { get { return Target(36); } }

        /// <summary>
        /// 食塩相当量 (g) from sodium (mg), by the factor 2.54 the personal print uses.
        /// </summary>
        public double 食塩相当量 { get { return MathService.Round(ナトリウム * 2.54 / 1000.0, 1); } }

        public void Dispose()
        {
            balance.Dispose();
        }
    }
}
