/*
 * Defines two flat records. OneDayWeekMenu is an item menu entry for a given day, with its date,
 * time zone id, and allergy text and code. DayWeekMenuFood links an item menu id to a food id.
 * ItemMenuId is the value they share, but nothing here enforces that link.
 */
using System;

namespace NutritionService.BObject
{
    public class OneDayWeekMenu
    {
        private int menuId = 0;
        public int MenuId
        {
            get { return menuId; }
            set { menuId = value; }
        }

        private int day = 0;
        public int Day
        {
            get { return day; }
            set { day = value; }
        }

        /// <summary>
        /// The Allergy text and the int AllergyKbn are independent fields; neither is computed from
        /// the other.
        /// </summary>
        private string allergy = "";
        public string Allergy
        {
            get { return allergy; }
            set { allergy = value; }
        }

        private int itemMenuId = 0;
        public int ItemMenuId
        {
            get { return itemMenuId; }
            set { itemMenuId = value; }
        }

        private string menuName = "";
        public string MenuName
        {
            get { return menuName; }
            set { menuName = value; }
        }

        private DateTime dayDate = new DateTime();
        public DateTime DayDate
        {
            get { return dayDate; }
            set { dayDate = value; }
        }

        private int timeZoonId = 0;
        public int TimeZoonId
        {
            get { return timeZoonId; }
            set { timeZoonId = value; }
        }

        private int allergyKbn = 0;
        public int AllergyKbn
        {
            get { return allergyKbn; }
            set { allergyKbn = value; }
        }
    }
    /// <summary>
    /// Holds only the two ids, both defaulting to zero, so an unset pair reads as item menu 0 and
    /// food 0.
    /// </summary>
    public class DayWeekMenuFood
    {
        private int itemMenuId = 0;
        public int ItemMenuId
        {
            get { return itemMenuId; }
            set { itemMenuId = value; }
        }

        private int foodId = 0;
        public int FoodId
        {
            get { return foodId; }
            set { foodId = value; }
        }
    }
}
