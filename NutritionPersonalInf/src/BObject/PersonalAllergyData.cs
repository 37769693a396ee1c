/*
 * One food allergy row; the food ID is long, while the group ID and 禁止フラグ are int.
 */
namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 食品アレルギー登録ﾃｰﾌﾞﾙデータ格納クラス
    /// </summary>
    public class PersonalAllergyData
    {
        public long 食品ID;
        public int 食品群ID;
        public string 食品番号;
        public string 食品名称;
        public int 禁止フラグ;

    }
}
