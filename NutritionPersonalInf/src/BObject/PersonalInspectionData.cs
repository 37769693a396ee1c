/*
 * Holds one inspection item with its reference range; limits and the measured value are strings,
 * so numeric comparison needs parsing first.
 */
namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 検査・基準ﾃﾞｰﾀ格納クラス
    /// </summary>
    public class PersonalInspectionData
    {
        public int 項目番号;    //第一キー
        public string 項目名;
        public string 単位;
        public string 基準値下限;
        public string 基準値上限;
        public string 検査値;
        public string コメント;
        public bool 反映フラグ;
        public long 検査日付データID;
    }
}
