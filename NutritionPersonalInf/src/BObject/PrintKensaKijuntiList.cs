/*
 * Same item fields as PersonalInspectionData minus the measured value and date link; strings start
 * null.
 */
namespace NutritionPersonalInf.BObject
{
    public class PrintKensaKijuntiList
    {
        public int 項目番号;
        public string 項目名;
        public string 単位;
        public string 基準値下限;
        public string 基準値上限;
        public string コメント;
        public bool 反映フラグ;
    }
}
