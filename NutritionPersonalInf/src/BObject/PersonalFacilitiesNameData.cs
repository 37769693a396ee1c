/*
 * Holds one facility master row whose ID starts at -1.
 */
using System;

namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 施設名登録ﾃｰﾌﾞﾙデータ格納クラス
    /// </summary>
    public class PersonalFacilitiesNameData
    {
        public int 施設ID = -1;
        public string 施設名 = "";
        public bool 削除フラグ = false;
        public bool 入荷時フラグ = false;
        /// <summary>
        /// Takes the clock time when each object is constructed.
        /// </summary>
        public DateTime 更新日時 = DateTime.Now;
        public string 更新者 = "user";
 
    }
}
