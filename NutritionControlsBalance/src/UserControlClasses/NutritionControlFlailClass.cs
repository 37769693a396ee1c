using System;
using NutritionService.BLogic;
using NutritionService.BObject;

namespace NutritionControlsBalance.UserControlClasses
{
    /// <summary>
    /// フレイル（FFP）の基準値（個人の帳票用）
    /// The frailty targets registered in FlailTargetData for one person: 性別 1 male / 2 female,
    /// 年齢 in years (under 75, or 75 and over), 労作 the activity level 1 to 3.
    /// </summary>
    public class NutritionControlFlailClass : IDisposable
    {
        private FlailTargetData target;
        private int sex;
        private int age;
        private int rousa;

        public int 性別 { get { return sex; } set { sex = value; target = null; } }
        public int 年齢 { get { return age; } set { age = value; target = null; } }
        public int 労作 { get { return rousa; } set { rousa = value; target = null; } }

        /// <summary>
        /// Read on the first value asked for after an input changes.
        /// </summary>
        private FlailTargetData Target
        {
            get
            {
                if (target == null)
                {
                    target = FlailTargetDataManager.GetItem(sex, age < 75 ? 0 : 1, rousa);
                }
                return target;
            }
        }

        public double 血清アルブミン { get { return Target.Albumin; } }
        public double 血清総コレステロール { get { return Target.ACholesterol; } }
        public double 血清ヘモグロビン { get { return Target.AHemoglobin; } }
        public double エネルギー { get { return Target.Calorie; } }
        public double たんぱく質 { get { return Target.Protein; } }
        public double バリン { get { return Target.Valine; } }
        public double ロイシン { get { return Target.Leucine; } }
        public double イソロイシン { get { return Target.Isoleucin; } }
        public double カルシウム { get { return Target.Calcium; } }
        public double ビタミンD { get { return Target.VitaminD; } }

        public void Dispose()
        {
        }
    }
}
