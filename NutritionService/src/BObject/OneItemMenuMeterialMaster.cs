/*
 * Holds one ingredient row of a one-item menu master as plain serializable data. Each private
 * field backs a public get/set property, and no property validates, converts or derives anything,
 * so values come back exactly as set. The SerializableAttribute lets runtime serializers that
 * honor it persist or copy instances. The row carries its own ID and a separate
 * OneItemMenuMasterID, so code that groups ingredients by menu matches on that second key and can
 * order them by OrderNo.
 */
using System;

namespace NutritionService.BObject
{
    /// <summary>
    /// 1品献立材料マスタのデータを格納するオブジェクトクラス
    /// </summary>
    [Serializable]
    public class OneItemMenuMeterialMaster
    {
        /// <summary>
        /// Every int field defaults to 0 until set, so a row whose ID was never assigned reads as
        /// 0.
        /// </summary>
        private int oneItemMenuMaterialMasterID;
        /// <summary>1品献立材料マスタID</summary>
        public int OneItemMenuMaterialMasterID {
            get { return this.oneItemMenuMaterialMasterID; }
            set { this.oneItemMenuMaterialMasterID = value; }
        }

        private int oneItemMenuMasterID;
        /// <summary>1品献立マスタID</summary>
        public int OneItemMenuMasterID {
            get { return this.oneItemMenuMasterID; }
            set { this.oneItemMenuMasterID = value; }
        }

        private int orderNo;
        /// <summary>整列番号</summary>
        public int OrderNo {
            get { return this.orderNo; }
            set { this.orderNo = value; }
        }

        /// <summary>
        /// String fields here have no initializer and stay null until assigned, unlike the classes
        /// in this namespace that start their strings as an empty string.
        /// </summary>
        private String foodNumber;
        /// <summary>食材番号</summary>
        public String FoodNumber {
            get { return this.foodNumber; }
            set { this.foodNumber = value; }
        }

        private String ingredientName;
        /// <summary>材料名</summary>
        public String IngredientName {
            get { return this.ingredientName; }
            set { this.ingredientName = value; }
        }

        private double quantityConsumed;
        /// <summary>基準使用量</summary>
        public double QuantityConsumed {
            get { return this.quantityConsumed; }
            set { this.quantityConsumed = value; }
        }

        private String parenthesis;
        /// <summary>かっこ</summary>
        public String Parenthesis {
            get { return this.parenthesis; }
            set { this.parenthesis = value; }
        }

        private String groupName;
        /// <summary>グループ名</summary>
        public String GroupName {
            get { return this.groupName; }
            set { this.groupName = value; }
        }

        private int standardUnitID;
        /// <summary>基準単位ID</summary>
        public int StandardUnitID {
            get { return this.standardUnitID; }
            set { this.standardUnitID = value; }
        }

        private int noOfPersons;
        /// <summary>仕様人数</summary>
        public int NoOfPersons {
            get { return this.noOfPersons; }
            set { this.noOfPersons = value; }
        }

        private int foodID;
        /// <summary>食品番号</summary>
        public int FoodID {
            get { return this.foodID; }
            set { this.foodID = value; }
        }

        private int allergy;
        /// <summary>アレルギー程度</summary>
        public int Allergy {
            get { return this.allergy; }
            set { this.allergy = value; }
        }
        
        /// <summary>
        /// Scrappage and WeightChange are stored as raw doubles with no range check, so whether
        /// they are fractions or percentages is up to the code that reads them.
        /// </summary>
        private double scrappage;
        /// <summary>廃棄率</summary>
        public double Scrappage {
            get { return this.scrappage; }
            set { this.scrappage = value; }
        }
        
        private double weightChange;
        /// <summary>重量変化率</summary>
        public double WeightChange {
            get { return this.weightChange; }
            set { this.weightChange = value; }
        }
    }
}
