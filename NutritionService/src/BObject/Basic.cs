/*
 * Holds one set of application settings: a name, two tax amounts each paired with the date it
 * takes effect, five message flags, four display flags and a search result limit. Every property
 * reads and writes its backing field directly, with no checks. GetTax is the only logic. It
 * chooses between the two tax amounts by comparing a given date with the two change dates, so both
 * amounts and both dates should be set before it is called.
 */
using System;
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 基本情報
    /// </summary>
    public class Basic
    {
        #region

        private string name;
        /// <summary>
        /// Both dates default to DateTime.MinValue and both amounts to 0. On an instance where
        /// nothing has been set, GetTax therefore takes the Tax1 branch and returns 0.
        /// </summary>
        private Int32 tax1;
        private DateTime taxDate1;
        private Int32 tax2;
        private DateTime taxDate2;
        /// <summary>
        /// The five message flags are independent of each other, and each defaults to false.
        /// </summary>
        private bool messageShow1;
        private bool messageShow2;
        private bool messageShow3;
        private bool messageShow4;
        private bool messageShow5;
        private bool sunitDsp;
        private bool naviDsp;
        private bool pretreatmentDsp;
        private bool keisuDsp;
        /// <summary>
        /// Defaults to 0 until it is set; nothing in this class limits its range.
        /// </summary>
        private int schMax;

        #endregion

        #region プロパティ

        /// <summary>検索表示数</summary>
        public int SchMax
        {
            get { return schMax; }
            set { schMax = value; }
        }

        /// <summary>前処理使用可or不可</summary>
        public bool PretreatmentDsp
        {
            get { return pretreatmentDsp; }
            set { pretreatmentDsp = value; }
        }

        /// <summary>傾斜使用可or不可</summary>
        public bool KeisuDsp
        {
            get { return keisuDsp; }
            set { keisuDsp = value; }
        }

        /// <summary>治療食名称</summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>消費税１(８％)</summary>
        public Int32 Tax1
        {
            get { return tax1; }
            set { tax1 = value; }
        }
        /// <summary>消費税1率変更日</summary>
        public DateTime TaxDate1
        {
            get { return taxDate1; }
            set { taxDate1 = value; }
        }
        /// <summary>消費税２(１０％)</summary>
        public Int32 Tax2
        {
            get { return tax2; }
            set { tax2 = value; }
        }
        /// <summary>消費税2率変更日</summary>
        public DateTime TaxDate2
        {
            get { return taxDate2; }
            set { taxDate2 = value; }
        }
        /// <summary>御用始めメッセージ区分１</summary>
        public bool MessageShow1
        {
            get { return messageShow1; }
            set { messageShow1 = value; }
        }
        /// <summary>御用始めメッセージ区分２</summary>
        public bool MessageShow2
        {
            get { return messageShow2; }
            set { messageShow2 = value; }
        }
        /// <summary>御用始めメッセージ区分３</summary>
        public bool MessageShow3
        {
            get { return messageShow3; }
            set { messageShow3 = value; }
        }
        /// <summary>御用始めメッセージ区分４</summary>
        public bool MessageShow4
        {
            get { return messageShow4; }
            set { messageShow4 = value; }
        }
        /// <summary>御用始めメッセージ区分５</summary>
        public bool MessageShow5
        {
            get { return messageShow5; }
            set { messageShow5 = value; }
        }
        /// <summary>栄養素：特記表示区分</summary>
        public bool SunitDsp
        {
            get { return sunitDsp; }
            set { sunitDsp = value; }
        }
        /// <summary>ナビゲーターバー表示区分</summary>
        public bool NaviDsp
        {
            get { return naviDsp; }
            set { naviDsp = value; }
        }

        #endregion

        #region　メソッド

        /// <summary>
        /// 指定日付の税を取得
        /// </summary>
        /// <param name="StartDate"></param>
        /// <returns></returns>
        public int GetTax(DateTime StartDate)
        {
            // Returns Tax2 from TaxDate2 on when TaxDate2 is later than TaxDate1; every other date
            // returns Tax1. With TaxDate1 = April 1 and TaxDate2 = October 1, March 1 and April 1
            // give Tax1 and October 1 gives Tax2.
            if (taxDate1 < taxDate2 && taxDate2 <= StartDate)
            {
                // The comparison includes the time of day. A StartDate of October 1 at 00:00
                // checked against a TaxDate2 of October 1 at 09:00 still falls through to Tax1.
                return tax2;
            }
            else
            {
                // Also reached whenever TaxDate1 equals TaxDate2. With two equal change dates,
                // Tax2 is never returned, whatever StartDate is.
                return tax1;
            }
        }

        #endregion


    }

}
