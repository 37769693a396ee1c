/*
 * Pairs an integer ID with a display name for one classification entry. Both properties read and
 * write their fields directly with no checks; the ID defaults to 0 and the name to null until set.
 */
using System;
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 種別
    /// </summary>
    public class Classification
    {
        private Int32 classificationID;
        private string classificationName;

        /// <summary>ＩＤ</summary>
        public Int32 ClassificationID
        {
            get { return classificationID; }
            set { classificationID = value; }
        }
        /// <summary>名称</summary>
        public string ClassificationName
        {
            get { return classificationName; }
            set { classificationName = value; }
        }


    }
}
