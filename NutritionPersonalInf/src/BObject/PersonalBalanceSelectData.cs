/*
 * Holds one row of balance-table selections: two int keys and forty-one bool flags, all false on
 * construction. The flag suffixes run 00 to 40, the same range as the targets in
 * PersonalBalanceMokuhyouData, so both rows hold the same number of slots.
 */
namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 栄養バランス検査表選択情報登録ﾃｰﾌﾞﾙデータ格納クラス
    /// </summary>
    public class PersonalBalanceSelectData
    {
        /// <summary>
        /// Keys start at -1 rather than 0, so an unfilled object differs from one keyed to ID 0.
        /// </summary>
        public int 履歴データID = -1;
        public int 履歴日ID = -1;
        public bool 選択00 = false;
        public bool 選択01 = false;
        public bool 選択02 = false;
        public bool 選択03 = false;
        public bool 選択04 = false;
        public bool 選択05 = false;
        public bool 選択06 = false;
        public bool 選択07 = false;
        public bool 選択08 = false;
        public bool 選択09 = false;
        public bool 選択10 = false;
        public bool 選択11 = false;
        public bool 選択12 = false;
        public bool 選択13 = false;
        public bool 選択14 = false;
        public bool 選択15 = false;
        public bool 選択16 = false;
        public bool 選択17 = false;
        public bool 選択18 = false;
        public bool 選択19 = false;
        public bool 選択20 = false;
        public bool 選択21 = false;
        public bool 選択22 = false;
        public bool 選択23 = false;
        public bool 選択24 = false;
        public bool 選択25 = false;
        public bool 選択26 = false;
        public bool 選択27 = false;
        public bool 選択28 = false;
        public bool 選択29 = false;
        public bool 選択30 = false;
        public bool 選択31 = false;
        public bool 選択32 = false;
        public bool 選択33 = false;
        public bool 選択34 = false;
        public bool 選択35 = false;
        public bool 選択36 = false;
        public bool 選択37 = false;
        public bool 選択38 = false;
        public bool 選択39 = false;
        public bool 選択40 = false;

    }
}
