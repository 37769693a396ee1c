/*
 * Print search criteria; each int starts at -1 and both dates hold DateTime.MinValue until set.
 */
using System;

namespace NutritionPersonalInf.BObject
{
    public class PrintSearchData
    {
        public DateTime 日付FROM;
        public DateTime 日付To;
        public int 医師ID = -1;
        public int 栄養士ID = -1;
        public int 患者ID = -1;
        public int 病名ID = -1;
        public int 年齢From = -1;
        public int 年齢To = -1;
        public int 指導回数 = -1;
        public int 入院外来区分 = -1;
        public int 加算非加算区分 = -1;
    }
}
