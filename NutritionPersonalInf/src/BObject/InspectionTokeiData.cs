namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 統計データ系（指導記録書等で使用する集計系データ）
    /// </summary>
    public class InspectionTokeiData
    {
        /// <summary>
        /// A 64-bit key, like the other aggregate keys in this set of classes.
        /// </summary>
        public long 検査統計データID;
        public string Bikou;

        /// <summary>
        /// データ区分
        /// </summary>
        public enum enumDataKbn : int
        {
            /// <summary>
            /// レーダーチャート
            /// </summary>
            RaderChart = 1,
            /// <summary>
            /// 経時グラフ
            /// </summary>
            TokeiGraph = 2
        }

    }
}
