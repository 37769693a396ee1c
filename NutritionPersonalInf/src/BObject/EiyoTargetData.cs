/*
 * Holds one nutrition target record as plain public fields with no behaviour: a record ID, a
 * history-data ID, and forty-one numbered double target values.
 */
namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 目標値データ
    /// </summary>
    public class EiyoTargetData
    {
        /// <summary>
        /// Defaults to -1, as 履歴データID does, unlike the target values, which start at 0.
        /// </summary>
        public int 栄養目標値データID = -1;
        /// <summary>
        /// 栄養目標値が違っている時に新しい栄養目標値のデータに異動する（栄養ID）
        /// </summary>
        public int 履歴データID = -1;

        /// <summary>
        /// The target values run from 目標値00 to 目標値40 as separate fields rather than an array, so
        /// code that reads or writes them must name each field; every one starts at zero.
        /// </summary>
        public double 目標値00 = 0;
        public double 目標値01 = 0;
        public double 目標値02 = 0;
        public double 目標値03 = 0;
        public double 目標値04 = 0;
        public double 目標値05 = 0;
        public double 目標値06 = 0;
        public double 目標値07 = 0;
        public double 目標値08 = 0;
        public double 目標値09 = 0;

        public double 目標値10 = 0;
        public double 目標値11 = 0;
        public double 目標値12 = 0;
        public double 目標値13 = 0;
        public double 目標値14 = 0;
        public double 目標値15 = 0;
        public double 目標値16 = 0;
        public double 目標値17 = 0;
        public double 目標値18 = 0;
        public double 目標値19 = 0;

        public double 目標値20 = 0;
        public double 目標値21 = 0;
        public double 目標値22 = 0;
        public double 目標値23 = 0;
        public double 目標値24 = 0;
        public double 目標値25 = 0;
        public double 目標値26 = 0;
        public double 目標値27 = 0;
        public double 目標値28 = 0;
        public double 目標値29 = 0;

        public double 目標値30 = 0;
        public double 目標値31 = 0;
        public double 目標値32 = 0;
        public double 目標値33 = 0;
        public double 目標値34 = 0;
        public double 目標値35 = 0;
        public double 目標値36 = 0;
        public double 目標値37 = 0;
        public double 目標値38 = 0;
        public double 目標値39 = 0;

        public double 目標値40 = 0;
    }

}
