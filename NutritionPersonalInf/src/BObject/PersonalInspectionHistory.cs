/*
 * Links an inspection date record to a history row; 検査日 holds DateTime.MinValue until assigned.
 */
using System;

namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 指導履歴ﾃﾞｰﾀ格納クラス
    /// </summary>
    public class PersonalInspectionHistory
    {
        public long 検査日付データID;   //第一キー
        public long 履歴データID;
        public DateTime 検査日;

    }
}
