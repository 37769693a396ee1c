/*
 * Holds one occupation master row whose ID starts at -1.
 */
using System;

namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 職業登録ﾃｰﾌﾞﾙデータ格納クラス
    /// </summary>
    public class PersonalOccupationData
    {
        public int 職業ID = -1;
        public string 職業 = "";
        public bool 削除フラグ = false;
        public bool 入荷時フラグ = false;
        /// <summary>
        /// Takes the clock time at construction.
        /// </summary>
        public DateTime 更新日時 = DateTime.Now;
        public string 更新者 = "user";

    }
}
