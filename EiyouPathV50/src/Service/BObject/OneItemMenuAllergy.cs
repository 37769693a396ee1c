/*
 * Holds one menu's allergy view: the menu ID, name and date, plus FoodAllergy.
 * OneItemMenuMasterManager.GetAllergyItem fills FoodAllergy with that menu's allergy food rows
 * after reading the header. The class also has single-food fields (FoodId, AllergyKbn,
 * AllergyCategory, FoodName, Quantity) that sit beside the list, and no property keeps them
 * consistent with it.
 */
using System;
using System.Collections.Generic;

namespace EiyouPathV50.Service.BObject
{
    public class OneItemMenuAllergy
    {
        #region プロパティ

        private int oneItemMenuMasterID = 0;
        /// <summary>
        /// The string fields start as empty strings rather than null, so a new instance can be
        /// concatenated or compared without a null check until a caller assigns null.
        /// </summary>
        private string itemMenuName = "";
        /// <summary>
        /// Has no initialiser, so ItemDate reads default(DateTime) until it is set.
        /// </summary>
        private System.DateTime itemDate;
        private string allergyCategory = "";   //アレルギー食品分類
        /// <summary>
        /// Null until assigned. GetAllergyItem assigns it only when the header was found, so an
        /// instance returned by that method has had it assigned.
        /// </summary>
        private List<OneItemFoodAllergy> foodAllergy;
        private string foodName = "";          //食品名

        private int allergyKbn;
        private int foodId;
        /// <summary>
        /// Quantity starts at 0.0, and allergyKbn and foodId start at 0, the defaults for their
        /// types.
        /// </summary>
        private double quantity;

        /// <summary>オーダー献立マスターのID</summary>
        public int OneItemMenuMasterID
        {
            get
            {
                return this.oneItemMenuMasterID;
            }
            set
            {
                this.oneItemMenuMasterID = value;
            }
        }

        /// <summary>献立名</summary>
        public string ItemMenuName
        {
            get
            {
                return this.itemMenuName;
            }
            set
            {
                this.itemMenuName = value;
            }
        }

        /// <summary>献立実施日</summary>
        public System.DateTime ItemDate
        {
            get
            {
                return this.itemDate;
            }
            set
            {
                this.itemDate = value;
            }
        }

        /// <summary>フードリスト</summary>
        public List<OneItemFoodAllergy> FoodAllergy
        {
            get
            {
                return this.foodAllergy;
            }
            set
            {
                this.foodAllergy = value;
            }
        }

        /// <summary>食品ID</summary>
        public int FoodId
        {
            get
            {
                return this.foodId;
            }
            set
            {
                this.foodId = value;
            }
        }

        /// <summary>アレルギー区分</summary>
        public int AllergyKbn
        {
            get
            {
                return this.allergyKbn;
            }
            set
            {
                this.allergyKbn = value;
            }
        }


        /// <summary>アレルギー食品分類</summary>
        public string AllergyCategory
        {
            get
            {
                return this.allergyCategory;
            }
            set
            {
                this.allergyCategory = value;
            }
        }

        /// <summary>食品名</summary>
        public string FoodName
        {
            get
            {
                return this.foodName;
            }
            set
            {
                this.foodName = value;
            }
        }

        /// <summary>分量</summary>
        public double Quantity
        {
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
            }
        }

        #endregion プロパティ

    }
}
