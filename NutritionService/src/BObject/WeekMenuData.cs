/*
 * Links a week menu group id and a day menu id with a list of day ids. DayIdList has no
 * initializer, so it is null until a list is assigned.
 */
using System.Collections.Generic;

namespace NutritionService.BObject
{
    public class WeekMenuData
    {
        private int weekMenuMasterGroupID = 0;
        private int dayMenuID = 0;

        private List<int> dayIdList;

        public int WeekMenuMasterGroupID
        {
            get { return weekMenuMasterGroupID; }
            set { weekMenuMasterGroupID = value; }
        }

        public int DayMenuID
        {
            get { return dayMenuID; }
            set { dayMenuID = value; }
        }

        public List<int> DayIdList
        {
            get { return dayIdList; }
            set { dayIdList = value; }
        }
    }
}
