/*
 * Carries everything the personal record screen reads and writes as one flat set of public fields,
 * with no methods or checks, so whatever fills it sets every value directly. Strings start empty,
 * numbers start at zero, the twelve family-history strings start as a single comma, and the
 * allergy list starts empty; each new instance gets its own list. Many fields pair with
 * PersonalHistoryData fields but differ in type, such as sex and smoking being text here and int
 * there, so copying between the two needs a conversion in each direction.
 */
using System.Collections.Generic;

namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 個人記録画面入出力情報格納クラス
    /// </summary>
    public class InputOutputPersonalRecordData
    {
        /// <summary>
        /// Starts at 0 here but at 1 in PersonalHistoryData, so a fresh screen object and a fresh
        /// history row disagree until one is copied onto the other.
        /// </summary>
        public int int指導回数 = 0;    
        public int int予約区分 = 0;
        public string str指導日付 = "";
        public string str指導開始時間 = "";
        public string str指導終了時間 = "";
        public string strNo = "";
        public string str氏名 = "";
        public string strふりがな = "";
        public string str性別 = "";
        public string str生年月日 = "";
        public string str職業 = "";
        /// <summary>
        /// Body measurements are double and start at 0.0, while pulse below is an int; a stored
        /// zero looks the same whether it was never set or was entered as zero.
        /// </summary>
        public double dbl身長 = 0.0;
        public double dbl体重 = 0.0;
        public double dbl腹回り = 0.0;
        public double dbl標準体重 = 0.0;
        public double dbl肥満度 = 0.0;
        public double dblBMI = 0.0;
        public double dbl体脂肪 = 0.0;
        public int int脈拍 = 0;
        /// <summary>
        /// int here and in YakusokuSyokujiSenData, but double in PrintPersonalData, so moving the
        /// print value into this field needs an explicit cast, which truncates: 1850.7 becomes
        /// 1850.
        /// </summary>
        public int int目標エネルギー = 0;
        public string str主病名 = "";
        public string str既往歴 = "";
        public string str喫煙 = "";
        public string str喫煙本数 = "";
        public string str写真ファイル名 = "";
        public string strPostNo = "";
        public string strAdr = "";
        public string strTEL = "";
        public string strFAX = "";
        public string str携帯 = "";
        public string strEmail = "";
        public string str家族構成 = "";
        public string str料理担当者 = "";
        public string str投薬 = "";
        public string str合併症 = "";
        /// <summary>
        /// Each family-history string starts as "," rather than empty, matching the defaults in
        /// PersonalHistoryData.
        /// </summary>
        public string str家族歴01 = ",";
        public string str家族歴02 = ",";
        public string str家族歴03 = ",";
        public string str家族歴04 = ",";
        public string str家族歴05 = ",";
        public string str家族歴06 = ",";
        public string str家族歴07 = ",";
        public string str家族歴08 = ",";
        public string str家族歴09 = ",";
        public string str家族歴10 = ",";
        public string str家族歴11 = ",";
        public string str家族歴12 = ",";
        public string str施設名 = "";
        public string str担当医師 = "";
        public string str病棟 = "";
        public string str入院外来区分 = "";
        public string str指導担当 = "";
        public string str病室 = "";
        public string str加算非加算 = "";
        public string str労作 = "";
        public string strエネルギー計算値 = "";
        public string str栄養目標量 = "";
        public string str食種 = "";
        public double dblたんぱく質エネルギー比 = 0.0;
        public double dblたんぱく質数量g = 0.0;
        public double dbl脂質エネルギー比 = 0.0;
        public double dbl脂質数量g = 0.0;
        public double dbl炭水化物エネルギー比率 = 0.0;
        public double dbl炭水化物数量g = 0.0;
        public double dbl塩分g = 0.0;
        /// <summary>
        /// The thirteen food-group amounts are not declared in the index order of the list from
        /// FoodEnoughMasterManager.GetEnoughData, whose comment puts 果実類 at [9] and 海藻類 last at
        /// [12], so copy them by name rather than by position.
        /// </summary>
        public double dbl穀類g = 0.0;
        public double dbl魚介類g = 0.0;
        public double dbl肉類g = 0.0;
        public double dbl卵類g = 0.0;
        public double dbl豆類g = 0.0;
        public double dbl乳類g = 0.0;
        public double dblいも類g = 0.0;
        public double dbl緑黄色野菜類g = 0.0;
        public double dblその他の野菜類g = 0.0;
        public double dbl海藻類g = 0.0;
        public double dbl果実類g = 0.0;
        public double dbl砂糖類g = 0.0;
        public double dbl油脂類g = 0.0;
        /// <summary>
        /// Thirty-one targets, 00 through 30, while PersonalBalanceMokuhyouData holds forty-one, so
        /// its targets 31 to 40 have no field here.
        /// </summary>
        public double dbl目標値00 = 0.0;
        public double dbl目標値01 = 0.0;
        public double dbl目標値02 = 0.0;
        public double dbl目標値03 = 0.0;
        public double dbl目標値04 = 0.0;
        public double dbl目標値05 = 0.0;
        public double dbl目標値06 = 0.0;
        public double dbl目標値07 = 0.0;
        public double dbl目標値08 = 0.0;
        public double dbl目標値09 = 0.0;
        public double dbl目標値10 = 0.0;
        public double dbl目標値11 = 0.0;
        public double dbl目標値12 = 0.0;
        public double dbl目標値13 = 0.0;
        public double dbl目標値14 = 0.0;
        public double dbl目標値15 = 0.0;
        public double dbl目標値16 = 0.0;
        public double dbl目標値17 = 0.0;
        public double dbl目標値18 = 0.0;
        public double dbl目標値19 = 0.0;
        public double dbl目標値20 = 0.0;
        public double dbl目標値21 = 0.0;
        public double dbl目標値22 = 0.0;
        public double dbl目標値23 = 0.0;
        public double dbl目標値24 = 0.0;
        public double dbl目標値25 = 0.0;
        public double dbl目標値26 = 0.0;
        public double dbl目標値27 = 0.0;
        public double dbl目標値28 = 0.0;
        public double dbl目標値29 = 0.0;
        public double dbl目標値30 = 0.0;
        public double dblたんぱく質g = 0.0;
        public double dbl脂質g = 0.0;
        public double dbl炭水化物g = 0.0;
        public string strSUBJECT = "";
        public string strOBJECT = "";
        public int int食習慣設問1 = 0;
        public int int食習慣設問2 = 0;
        public int int食習慣設問3 = 0;
        public int int食習慣設問4 = 0;
        public int int食習慣設問5 = 0;
        public int int食習慣設問6 = 0;
        public int int食習慣設問7 = 0;
        public int int食習慣設問8 = 0;
        public int int食習慣設問9 = 0;
        public int int食習慣設問10 = 0;
        public int int食習慣設問11 = 0;
        public int int食習慣設問12 = 0;
        public int int食習慣設問13 = 0;
        public int int食習慣設問14 = 0;
        public int int食習慣設問15 = 0;
        public int int食習慣設問16 = 0;
        public int int食習慣設問17 = 0;
        public int int食習慣設問18 = 0;
        public int int食習慣設問19 = 0;
        public int int食習慣設問20 = 0;
        public int int食習慣設問21 = 0;
        public int int食習慣設問22 = 0;
        public int int食習慣設問23 = 0;
        public int int食習慣設問24 = 0;
        public int int食習慣設問25 = 0;
        public string strBikou = "";
        public string str食品アレルギー = "";

        /// <summary>
        /// Created with each instance, so reading it right after construction gives an empty list
        /// rather than null.
        /// </summary>
        public List<PersonalAllergyData> lstPersonalAllergyData = new List<PersonalAllergyData>();
    }
}
