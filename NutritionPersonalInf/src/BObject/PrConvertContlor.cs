/*
 * Holds an item name, its number, a comment and a second item number.
 */
using System;

namespace NutritionPersonalInf.BObject
{
    public class PrConvertContlor
    {
        public String ItemName = "";
        public int ItemNo = 0;
        public String Comment = "";
        public int SetItemNo = 0;
    }
}
