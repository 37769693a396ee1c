using System;

namespace NutritionService.BObject
{
    /// <summary>
    /// 全体基本情報（AllBasic）：消費税率と適用開始日
    /// </summary>
    public class AllBasic
    {
        /// <summary>消費税１</summary>
        public int Tax1 { get; set; }

        /// <summary>開始日１</summary>
        public DateTime TaxDate1 { get; set; }

        /// <summary>消費税２</summary>
        public int Tax2 { get; set; }

        /// <summary>開始日２</summary>
        public DateTime TaxDate2 { get; set; }

        /// <summary>消費税３</summary>
        public int Tax3 { get; set; }

        /// <summary>開始日３</summary>
        public DateTime TaxDate3 { get; set; }
    }
}
