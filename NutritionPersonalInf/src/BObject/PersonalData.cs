/*
 * Holds a name, sex both as an int code and as text, and a birth date string.
 */
namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 個人総合情報格納クラス
    /// </summary>
    public class PersonalData
    {
        public string 氏名;
        public int 性別コード;
        public string 性別;
        public string 生年月日;
    }
}
