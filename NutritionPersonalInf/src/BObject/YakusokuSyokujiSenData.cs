/*
 * Holds one care plan row tied to a history row by 履歴データID: a diet name, an int energy target,
 * standard macro amounts, food-group amounts and nutrient amounts. All amounts start at zero, the
 * text fields start empty, and both IDs start at -1.
 */
namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 栄養ケア計画情報登録ﾃｰﾌﾞﾙデータ格納クラス
    /// </summary>
    public class YakusokuSyokujiSenData
    {
        public int 約束食事箋ID = -1;
        public int 履歴データID = -1;
        public string 食種名 = "";
        public int 目標エネルギー = 0;
        public double 基準たんぱく質g = 0;
        public double 基準脂質g = 0;
        public double 基準炭水化物g = 0;
        public double 基準塩分g = 0;
        /// <summary>
        /// Thirteen food-group slots, 00 to 12, the same count as the indexes listed for
        /// FoodEnoughMasterManager.GetEnoughData.
        /// </summary>
        public double 食品構成00g = 0;
        public double 食品構成01g = 0;
        public double 食品構成02g = 0;
        public double 食品構成03g = 0;
        public double 食品構成04g = 0;
        public double 食品構成05g = 0;
        public double 食品構成06g = 0;
        public double 食品構成07g = 0;
        public double 食品構成08g = 0;
        public double 食品構成09g = 0;
        public double 食品構成10g = 0;
        public double 食品構成11g = 0;
        public double 食品構成12g = 0;
        public double 栄養量たんぱく質 = 0;
        public double 栄養量脂質 = 0;
        public double 栄養量炭水化物 = 0;
        public string Bikou = "";
    }
}
