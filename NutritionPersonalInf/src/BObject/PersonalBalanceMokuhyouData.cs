/*
 * Holds one row of nutrient-balance targets as plain fields: two int keys plus forty-one double
 * targets, with no methods. Targets are reached only by their numbered names, so code that walks
 * them must name each field from 目標値00 to 目標値40.
 */
namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 栄養バランス目標値情報登録ﾃｰﾌﾞﾙデータ格納クラス
    /// </summary>
    public class PersonalBalanceMokuhyouData
    {
        /// <summary>
        /// Both keys start at -1 rather than 0, which lets code tell an unfilled object from one
        /// holding ID 0.
        /// </summary>
        public int 履歴データID = -1;
        public int 履歴日ID = -1;
        public double 目標値00 = 0.0;
        public double 目標値01 = 0.0;
        public double 目標値02 = 0.0;
        public double 目標値03 = 0.0;
        public double 目標値04 = 0.0;
        public double 目標値05 = 0.0;
        public double 目標値06 = 0.0;
        public double 目標値07 = 0.0;
        public double 目標値08 = 0.0;
        public double 目標値09 = 0.0;
        public double 目標値10 = 0.0;
        public double 目標値11 = 0.0;
        public double 目標値12 = 0.0;
        public double 目標値13 = 0.0;
        public double 目標値14 = 0.0;
        public double 目標値15 = 0.0;
        public double 目標値16 = 0.0;
        public double 目標値17 = 0.0;
        public double 目標値18 = 0.0;
        public double 目標値19 = 0.0;
        public double 目標値20 = 0.0;
        public double 目標値21 = 0.0;
        public double 目標値22 = 0.0;
        public double 目標値23 = 0.0;
        public double 目標値24 = 0.0;
        public double 目標値25 = 0.0;
        public double 目標値26 = 0.0;
        public double 目標値27 = 0.0;
        public double 目標値28 = 0.0;
        public double 目標値29 = 0.0;
        /// <summary>
        /// 目標値31 to 目標値40 have no matching field in InputOutputPersonalRecordData, which stops at
        /// 目標値30.
        /// </summary>
        public double 目標値30 = 0.0;
        public double 目標値31 = 0.0;
        public double 目標値32 = 0.0;
        public double 目標値33 = 0.0;
        public double 目標値34 = 0.0;
        public double 目標値35 = 0.0;
        public double 目標値36 = 0.0;
        public double 目標値37 = 0.0;
        public double 目標値38 = 0.0;
        public double 目標値39 = 0.0;
        public double 目標値40 = 0.0;

    }
}
