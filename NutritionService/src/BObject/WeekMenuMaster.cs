/*
 * Holds a week menu group id, its registration date and a name. Unlike the string setters in the
 * other entity classes shown, WeekName stores its value without DBService.ChangeString.
 */
using System;
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 週献立マスタ
    /// </summary>
    public class WeekMenuMaster
    {
        private int weekMenuMasterGroupID = 0;
        /// <summary>
        /// AddDate reports DateTime.MinValue until a date is set.
        /// </summary>
        private DateTime addDate = DateTime.MinValue;
        private string weekName;

        /// <summary>
        /// 献立マスタグループID
        /// </summary>
        public int WeekMenuMasterGroupID
        {
            get { return weekMenuMasterGroupID; }
            set { weekMenuMasterGroupID = value; }
        }

        /// <summary>
        /// 登録日
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }

        /// <summary>
        /// 週献立名
        /// </summary>
        public string WeekName
        {
            get { return weekName; }
            set
            {
                weekName = value;
            }
        }
    }
}
