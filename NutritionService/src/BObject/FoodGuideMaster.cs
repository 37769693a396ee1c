/*
 * Holds one entry of the main food group master: an ID and a name. The name is stored as returned
 * by DBService.ChangeString.
 */
using System;
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 「主な食品群」マスタ
    /// </summary>
    public class FoodGuideMaster
    {
        private Int32 foodGuideMasterID;
        /// <summary>
        /// Null until it is set, because there is no initializer for it.
        /// </summary>
        private string foodGuideName;

        /// <summary>食品群主ＩＤ</summary>
        public Int32 FoodGuideMasterID
        {
            get { return foodGuideMasterID; }
            set { foodGuideMasterID = value; }
        }
        /// <summary>Name</summary>
        public string FoodGuideName
        {
            get { return foodGuideName; }
            set { foodGuideName = DBService.ChangeString(value); }
        }

    }
}
