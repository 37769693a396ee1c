/*
 * Internal row of per-category average nutrients; 分類区分 is a byte, so it holds 0 to 255, and エネルギー
 * is int while the other nutrients are double.
 */
namespace NutritionPersonalInf.BObject
{
    internal class PersonalWeightedAverageData
    {
        public long 荷重平均マスタID;
        public byte 分類区分;
        public int エネルギー;
        public double たんぱく質;
        public double 脂質;
        public double 炭水化物;
        public double カルシウム;
        public double 鉄;
        public double レチノール当量;
        public double ビタミンB1;
        public double ビタミンB2;
        public double ビタミンC;
        public bool 入荷時フラグ;

    }
}
