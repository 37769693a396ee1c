/*
 * Defines allergy records for item menus. OneItemFoodAllergy describes one food with its quantity,
 * allergy category, allergy code and flags. OneItemMenuAllergy describes an item menu by id, name
 * and date, and holds a list of those food records plus its own single-food fields. Those
 * single-food fields duplicate the ones in each list entry but are stored separately, so updating
 * one does not update the other.
 */
using System;
using System.Collections.Generic;

namespace NutritionService.BObject
{
    public class OneItemFoodAllergy
    {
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
        /// AllergyKbn is an int while AllergyKbn1 to AllergyKbn3 are bools. The setters do not
        /// derive one from the other, so each must be set on its own.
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

    public class OneItemMenuAllergy
    {
        private int oneItemMenuMasterID;
        public int OneItemMenuMasterID
        {
            get { return oneItemMenuMasterID; }
            set { oneItemMenuMasterID = value; }
        }

        private string itemMenuName = "";
        public string ItemMenuName
        {
            get { return itemMenuName; }
            set { itemMenuName = value; }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue through new DateTime(), so an unset item date reads as
        /// year 1.
        /// </summary>
        private DateTime itemDate = new DateTime();
        public DateTime  ItemDate
        {
            get { return itemDate; }
            set { itemDate = value; }
        }

        /// <summary>
        /// Has no initializer, so FoodAllergy is null on a fresh instance. The setter stores the
        /// caller's list reference, so later changes to that list are visible through this object.
        /// </summary>
        private List<OneItemFoodAllergy> foodAllergy;
        public List<OneItemFoodAllergy> FoodAllergy
        {
            get { return foodAllergy; }
            set { foodAllergy = value; }
        }

        private int foodId = 0;
        public int FoodId
        {
            get { return foodId; }
            set { foodId = value; }
        }

        private int allergyKbn = 0;
        public int AllergyKbn
        {
            get { return allergyKbn; }
            set { allergyKbn = value; }
        }

        private string allergyCategory = "";
        public string AllergyCategory
        {
            get { return allergyCategory; }
            set { allergyCategory = value; }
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

    }
}
