/*
 * Holds one ingredient row of a menu master as plain get/set properties with no validation or
 * conversion. OneItemMenuMaterialMasterID is the row's own key and OneItemMenuMasterID is the
 * parent menu's key. OneItemMenuMasterManager.Save and Update overwrite the parent ID of every
 * item in the list before saving it, so a value the caller set earlier does not survive those
 * paths. Unlike FoodKindMaster, the string setters here keep single quotes as given.
 */
namespace EiyouPathV50.Service.BObject
{
    public class OneItemMenuMeterialMaster
    {
        /// <summary>
        /// The row's own key is separate from the parent key below, and it reads 0 if never set.
        /// </summary>
        private int oneItemMenuMaterialMasterID;
        /// <summary>
        /// The manager assigns this right before each save, so the row joins the header that was
        /// just written.
        /// </summary>
        private int oneItemMenuMasterID;

        private int orderNo;
        private string foodNumber;
        private string ingredientName;
        /// <summary>
        /// QuantityConsumed and Scrappage are doubles and keep fractions, while every count and ID
        /// field here is an int.
        /// </summary>
        private double quantityConsumed;
        private string parenthesis;
        private string groupName;
        private int standardUnitID;
        /// <summary>
        /// Stored per ingredient and unrelated in code to OneDayMenuData.NoOfPersons, since nothing
        /// copies one into the other.
        /// </summary>
        private int noOfPersons;
        private int foodID;
        private int allergy;
        private double scrappage;

        public int OneItemMenuMaterialMasterID
        {
            get
            {
                return this.oneItemMenuMaterialMasterID;
            }
            set
            {
                this.oneItemMenuMaterialMasterID = value;
            }
        }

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

        public int OrderNo
        {
            get
            {
                return this.orderNo;
            }
            set
            {
                this.orderNo = value;
            }
        }

        public string FoodNumber
        {
            get
            {
                return this.foodNumber;
            }
            set
            {
                this.foodNumber = value;
            }
        }

        public string IngredientName
        {
            get
            {
                return this.ingredientName;
            }
            set
            {
                this.ingredientName = value;
            }
        }

        public double QuantityConsumed
        {
            get
            {
                return this.quantityConsumed;
            }
            set
            {
                this.quantityConsumed = value;
            }
        }

        public string Parenthesis
        {
            get
            {
                return this.parenthesis;
            }
            set
            {
                this.parenthesis = value;
            }
        }

        public string GroupName
        {
            get
            {
                return this.groupName;
            }
            set
            {
                this.groupName = value;
            }
        }

        public int StandardUnitID
        {
            get
            {
                return this.standardUnitID;
            }
            set
            {
                this.standardUnitID = value;
            }
        }

        public int NoOfPersons
        {
            get
            {
                return this.noOfPersons;
            }
            set
            {
                this.noOfPersons = value;
            }
        }

        public int FoodID
        {
            get
            {
                return this.foodID;
            }
            set
            {
                this.foodID = value;
            }
        }

        public int Allergy
        {
            get
            {
                return this.allergy;
            }
            set
            {
                this.allergy = value;
            }
        }

        public double Scrappage
        {
            get
            {
                return this.scrappage;
            }
            set
            {
                this.scrappage = value;
            }
        }

    }
}
