/*
 * Has no access modifier, so it is internal; its three long fields start at zero.
 */
namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 統計データ系（指導記録書等で使用する集計系データ）
    /// </summary>
    class InspectionTokeiDetail
    {
        public long 検査日付データID;
        public long データ区分;
        public long 項目番号;
    }
}
