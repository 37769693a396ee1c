/*
 * Item holds twenty slots, indexes 0 to 19, each null until set.
 */
using System;

namespace NutritionPersonalInf.BObject
{
    public class PrNameConvert
    {
        public String GroupCode="";
        public int Id = 0;
        public string[] Item = new string[20];
    }
}
