/*
 * Holds one item menu master record: naming and scrap fields, classification and division ids with
 * keywords, preparation text, image and photo ids, five nutrient values with matching target
 * rates, meal time texts, unit and quantity fields, food kind and allergy codes, a date range, and
 * links to item menu data, material records and food ingredients. Every property is plain get/set
 * storage without checks. Only itemMenuData has an initializer, so strings and both lists read
 * null on a fresh instance and DateTime properties read DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace NutritionService.BObject
{
    public class OneItemMenuMaster
    {
        #region メンバ
        private int oneItemMasterID;
        private string name;
        private string furigana;
        /// <summary>
        /// ScrapFlag is an int here, while OneDayMenuData keeps ScrappageFlag as a byte, so copying
        /// between the two needs a cast.
        /// </summary>
        private int scrapFlag;
        private string remarks;
        /// <summary>
        /// The four classification ids are separate ints defaulting to 0; no ordering or uniqueness
        /// among them is enforced.
        /// </summary>
        private int itemClassificationID1;
        private int itemClassificationID2;
        private int itemClassificationID3;
        private int itemClassificationID4;
        private string pretreatment;
        private string recipe;
        private string imageFileName;
        private int photoId;
        private bool displayFlag;
        /// <summary>
        /// Nutrient values are stored as doubles with no unit conversion or rounding here. Each is
        /// independent of its matching target rate field such as calorieTargetRate.
        /// </summary>
        private double calorie;
        private double protein;
        private double fat;
        private double sugar;
        private double salt;
        /// <summary>
        /// The division and company ids sit beside the MajorDivKW, MinorDivKW and CompanyKW
        /// strings, but neither side is derived from the other in this class.
        /// </summary>
        private int majorDivisionID;
        private int minorDivisionID;
        private int companyID;
        private string keyword;
        private string displayUnit;
        private string perUnit;
        /// <summary>
        /// PerQuantity is a double defaulting to 0, stored apart from the PerUnit and DisplayUnit
        /// strings.
        /// </summary>
        private double perQuantity;
        private string majorDivKW;
        private string minorDivKW;
        private string companyKW;
        /// <summary>
        /// The meal time fields are strings, not bools, so they carry whatever text callers store
        /// and read null when unset.
        /// </summary>
        private string breakFast;
        private string lunch;
        private string dinner;
        private string snacks;
        /// <summary>
        /// Target rates are stored as given and are never computed from the nutrient values or from
        /// each other here. A caller that changes Calorie must update CalorieTargetRate itself if
        /// the two are meant to match.
        /// </summary>
        private double calorieTargetRate;
        private double proteinTargetRate;
        private double fatTargetRate;
        private double sugarTargetRate;
        private double saltTargetRate;
        /// <summary>
        /// Unset DateTime fields equal DateTime.MinValue, and this holds for the creation date as
        /// well as both range bounds.
        /// </summary>
        private DateTime itemCreationDate;
        /// <summary>
        /// NoOfPersons defaults to 0 and is not used to scale the nutrient values anywhere in this
        /// class.
        /// </summary>
        private int noOfPersons;
        private int foodKind;
        /// <summary>
        /// Allergy is a single int here, with none of the bool flags found on the allergy record
        /// classes.
        /// </summary>
        private int allergy;
        private int weightchangeFlag;
        private int foodKindCode;
        private int foodKbnGroupID;
        private int balanceTargetCode;
        private string foodKindName;
        /// <summary>
        /// Both lists have no initializer and read null until assigned. The setters keep the
        /// caller's list reference, so adding to that list later also changes what these properties
        /// return.
        /// </summary>
        private List<OneItemMenuMeterialMaster> objOneItemMenuMeterialMaster;
        private List<FoodIngredient> objFoodIngredient;
        /// <summary>
        /// Created with the instance, so ItemMenuData is non-null on a fresh object. Creating a
        /// OneItemMenuData does not create a OneItemMenuMaster, so building this object does not
        /// recurse.
        /// </summary>
        private OneItemMenuData itemMenuData = new OneItemMenuData();
        /// <summary>
        /// DateFrom and DateTo are stored independently; nothing here checks that DateFrom is not
        /// later than DateTo.
        /// </summary>
        private DateTime dateFrom;
        private DateTime dateTo;
        #endregion


        #region プロパティ

        public int OneItemMasterID
        {
            get { return oneItemMasterID; }
            set { oneItemMasterID = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Furigana
        {
            get { return furigana; }
            set { furigana = value; }
        }
        public int ScrapFlag
        {
            get { return scrapFlag; }
            set { scrapFlag = value; }
        }
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public int ItemClassificationID1
        {
            get { return itemClassificationID1; }
            set { itemClassificationID1 = value; }
        }
        public int ItemClassificationID2
        {
            get { return itemClassificationID2; }
            set { itemClassificationID2 = value; }
        }
        public int ItemClassificationID3
        {
            get { return itemClassificationID3; }
            set { itemClassificationID3 = value; }
        }
        public int ItemClassificationID4
        {
            get { return itemClassificationID4; }
            set { itemClassificationID4 = value; }
        }
        public string Pretreatment
        {
            get { return pretreatment; }
            set { pretreatment = value; }
        }
        public string Recipe
        {
            get { return recipe; }
            set { recipe = value; }
        }
        public string ImageFileName
        {
            get { return imageFileName; }
            set { imageFileName = value; }
        }
        public int PhotoId
        {
            get { return photoId; }
            set { photoId = value; }
        }
        public bool DisplayFlag
        {
            get { return displayFlag; }
            set { displayFlag = value; }
        }
        public double Calorie
        {
            get { return calorie; }
            set { calorie = value; }
        }
        public double Protein
        {
            get { return protein; }
            set { protein = value; }
        }
        public double Fat
        {
            get { return fat; }
            set { fat = value; }
        }
        public double Sugar
        {
            get { return sugar; }
            set { sugar = value; }
        }
        public double Salt
        {
            get { return salt; }
            set { salt = value; }
        }
        public int MajorDivisionID
        {
            get { return majorDivisionID; }
            set { majorDivisionID = value; }
        }
        public int MinorDivisionID
        {
            get { return minorDivisionID; }
            set { minorDivisionID = value; }
        }
        public int CompanyID
        {
            get { return companyID; }
            set { companyID = value; }
        }
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }
        public string MajorDivKW
        {
            get { return majorDivKW; }
            set { majorDivKW = value; }
        }
        public string MinorDivKW
        {
            get { return minorDivKW; }
            set { minorDivKW = value; }
        }
        public string CompanyKW
        {
            get { return companyKW; }
            set { companyKW = value; }
        }
        public string DisplayUnit
        {
            get { return displayUnit; }
            set { displayUnit = value; }
        }
        public string PerUnit
        {
            get { return perUnit; }
            set { perUnit = value; }
        }
        public double PerQuantity
        {
            get { return perQuantity; }
            set { perQuantity = value; }
        }
        public string BreakFast
        {
            get { return breakFast; }
            set { breakFast = value; }
        }
        public string Lunch
        {
            get { return lunch; }
            set { lunch = value; }
        }
        public string Dinner
        {
            get { return dinner; }
            set { dinner = value; }
        }
        public string Snacks
        {
            get { return snacks; }
            set { snacks = value; }
        }
        public double CalorieTargetRate
        {
            get { return calorieTargetRate; }
            set { calorieTargetRate = value; }
        }
        public double ProteinTargetRate
        {
            get { return proteinTargetRate; }
            set { proteinTargetRate = value; }
        }
        public double FatTargetRate
        {
            get { return fatTargetRate; }
            set { fatTargetRate = value; }
        }
        public double SugarTargetRate
        {
            get { return sugarTargetRate; }
            set { sugarTargetRate = value; }
        }
        public double SaltTargetRate
        {
            get { return saltTargetRate; }
            set { saltTargetRate = value; }
        }
        public DateTime ItemCreationDate
        {
            get { return itemCreationDate; }
            set { itemCreationDate = value; }
        }
        public int NoOfPersons
        {
            get { return noOfPersons; }
            set { noOfPersons = value; }
        }
        public int FoodKind
        {
            get { return foodKind; }
            set { foodKind = value; }
        }
        public int Allergy
        {
            get { return allergy; }
            set { allergy = value; }
        }
        public int WeightchangeFlag
        {
            get { return weightchangeFlag; }
            set { weightchangeFlag = value; }
        }
        public int FoodKindCode
        {
            get { return foodKindCode; }
            set { foodKindCode = value; }
        }
        public string FoodKindName
        {
            get { return foodKindName; }
            set { foodKindName = value; }
        }
        public int FoodKbnGroupID
        {
            get { return foodKbnGroupID; }
            set { foodKbnGroupID = value; }
        }
        public int BalanceTargetCode
        {
            get { return balanceTargetCode; }
            set { balanceTargetCode = value; }
        }

        public DateTime DateFrom
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }
        public DateTime DateTo
        {
            get { return dateTo; }
            set { dateTo = value; }
        }
        /// <summary>
        /// The setter replaces the object created with the instance. Nothing sets that object's
        /// OneItemMenuMasterItem back to this instance, so the link is one-way unless the caller
        /// sets both.
        /// </summary>
        public OneItemMenuData ItemMenuData
        {
            get { return itemMenuData; }
            set { itemMenuData = value; }
        }

        /// <summary>
        /// This list is a separate field from ItemMenuData's ObjOneItemMenuMeterialMasterList;
        /// assigning one does not assign the other.
        /// </summary>
        public List<OneItemMenuMeterialMaster> ObjOneItemMenuMeterialMaster
        {
            get { return objOneItemMenuMeterialMaster; }
            set { objOneItemMenuMeterialMaster = value; }
        }
        public List<FoodIngredient> ObjFoodIngredient
        {
            get { return objFoodIngredient; }
            set { objFoodIngredient = value; }
        }
        #endregion
    }
}
