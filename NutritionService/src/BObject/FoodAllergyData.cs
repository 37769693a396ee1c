/*
 * Defines two holders for food allergy data. FoodAllergyData keeps a food ID and its allergy
 * categories as a single string. AllergyListData keeps the food's ID, number and name, with the
 * categories held as a 40-entry flag array.
 */
using System;

namespace NutritionService.BObject
{
    /// <summary>
    /// 食品・アレルギーマスター
    /// </summary>
    public class FoodAllergyData
    {
        /// <summary>
        /// -1 marks an instance with no food assigned yet.
        /// </summary>
        public int FoodID = -1;
        public String AllergyCategory = ""; // 8 * 5
        public FoodAllergyData()
        {
        }
        /// <summary>
        /// Reads the argument's fields directly, so passing null throws NullReferenceException.
        /// Strings are immutable, so the copy stays independent of its source.
        /// </summary>
        public FoodAllergyData(FoodAllergyData foodAllergyData)
        {
            FoodID = foodAllergyData.FoodID;
            AllergyCategory = foodAllergyData.AllergyCategory;
        }
    }

    public class AllergyListData
    {
        private int foodID = -1;
        /// <summary>食品ID</summary>
        public int FoodID
        {
            get { return foodID; }
            set { foodID = value; }
        }

        private string foodNumber = "";
        /// <summary>食品NO</summary>
        public string FoodNumber
        {
            get { return foodNumber; }
            set { foodNumber = value; }
        }

        private string foodName = "";
        /// <summary>食品名称</summary>
        public string FoodName
        {
            get { return foodName; }
            set { foodName = value; }
        }

        /// <summary>
        /// Starts with 40 false entries, indexed 0 to 39. The setter accepts any array, including
        /// null or one of another length, so code that indexes it should check the current length.
        /// </summary>
        private bool[] allergyCategory = new bool[40];
        /// <summary>アレルギー物質</summary>
        public bool[] AllergyCategory
        {
            get { return allergyCategory; }
            set { allergyCategory = value; }
        }

        public AllergyListData()
        {
        }
    }
}
