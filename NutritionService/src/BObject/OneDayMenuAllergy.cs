/*
 * Holds one allergy row for a day menu: the day menu id, kind and menu names, date and time zone
 * id, an item menu name, and one food with its quantity, allergy category, allergy code and three
 * allergy flags. Every member is a plain field behind a get/set property with no checks. Any
 * value, including a null string, is stored as given and read back unchanged.
 */
using System;

namespace NutritionService.BObject
{
    public class OneDayMenuAllergy
    {
        // 一日メニューマスタＩＤ
        private int oneDayMenuMasterID;

        public int OneDayMenuMasterID
        {
            get { return oneDayMenuMasterID; }
            set { oneDayMenuMasterID = value; }
        }

        /// <summary>
        /// String fields start as empty strings rather than null, so a fresh instance returns ""
        /// until a caller assigns null.
        /// </summary>
        private string kindName = "";
        public string KindName
        {
            get { return kindName; }
            set { kindName = value; }
        }

        private string dayMenuName = "";
        public string DayMenuName
        {
            get { return dayMenuName; }
            set { dayMenuName = value; }
        }

        /// <summary>
        /// Defaults to new DateTime(), which equals DateTime.MinValue (year 1, midnight). An unset
        /// date can only be told apart by comparing against that value.
        /// </summary>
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

        private string itemMenuName = "";
        public string ItemMenuName
        {
            get { return itemMenuName; }
            set { itemMenuName = value; }
        }

        private int foodId = 0;
        public int FoodId
        {
            get { return foodId; }
            set { foodId = value; }
        }

        private string foodName = "";
        public string FoodName
        {
            get { return foodName; }
            set { foodName = value; }
        }

        private double quantity = 0;
        public double Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        private string allergyCategory = "";
        public string AllergyCategory
        {
            get { return allergyCategory; }
            set { allergyCategory = value; }
        }

        /// <summary>
        /// AllergyKbn and the three bool flags below are separate fields. Setting AllergyKbn does
        /// not change AllergyKbn1, AllergyKbn2 or AllergyKbn3, so each one has to be set on its
        /// own.
        /// </summary>
        private int allergyKbn = 0;
        public int AllergyKbn
        {
            get { return allergyKbn; }
            set { allergyKbn = value; }
        }

        private bool allergyKbn1 = false;
        public bool AllergyKbn1
        {
            get { return allergyKbn1; }
            set { allergyKbn1 = value; }
        }

        private bool allergyKbn2 = false;
        public bool AllergyKbn2
        {
            get { return allergyKbn2; }
            set { allergyKbn2 = value; }
        }

        private bool allergyKbn3 = false;
        public bool AllergyKbn3
        {
            get { return allergyKbn3; }
            set { allergyKbn3 = value; }
        }

    }
}
