/*
 * Holds one room master row whose ID starts at -1.
 */
using System;

namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 病室名登録ﾃｰﾌﾞﾙデータ格納クラス
    /// </summary>
    public class PersonalSickRoomData
    {
        public int 病室ID = -1;
        public string 病室名 = "";
        public bool 削除フラグ = false;
        public bool 入荷時フラグ = false;
        /// <summary>
        /// Takes the clock time at construction.
        /// </summary>
        public DateTime 更新日時 = DateTime.Now;
        public string 更新者 = "user";
    }
}
