/*
 * Plain data holder for one menu item master record: private fields with matching get/set
 * properties and no validation or logic, so any value that is set is stored and read back
 * unchanged. Besides scalar columns such as names, classification IDs, nutrient amounts, target
 * ratios and the date range used in nutrient calculation, it carries two references. ItemMenuData
 * is created together with the object, and ObjOneItemMenuMeterialMaster stays null until a caller
 * assigns a list. Unset numeric fields read as 0, strings as null, bools as false and dates as
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using EiyouPathV50.Service.Classes;

namespace EiyouPathV50.Service.BObject
{
    /// <summary>
    /// Fields map to properties one to one, so changing a field's type means changing its property
    /// too, because nothing converts between them.
    /// </summary>
    public class OneItemMenuMaster
    {
        /// <summary>
        /// Starts at 0; nothing in this class assigns a key, so it holds 0 until a caller or loader
        /// sets it.
        /// </summary>
        private int oneItemMasterID;
        private string name;
        private string furigana;
        /// <summary>
        /// Stored as an int, not a bool, and any integer is accepted; the class does not restrict
        /// it to 0 or 1.
        /// </summary>
        private int scrapFlag;
        private string remarks;
        /// <summary>
        /// The four classification IDs are independent fields; none of them is checked against the
        /// others or against a lookup table here.
        /// </summary>
        private int itemClassificationID1;
        private int itemClassificationID2;
        private int itemClassificationID3;
        private int itemClassificationID4;        
        private string recipe;
        private string imageFileName;
        /// <summary>
        /// Defaults to false for a new object.
        /// </summary>
        private bool displayFlag;
        /// <summary>
        /// The five nutrient values start at 0.0, so a new object reads as having no energy,
        /// protein, fat, sugar or salt until they are filled.
        /// </summary>
        private double calorie;
        private double protein;
        private double fat;
        private double sugar;
        private double salt;
        private int majorDivisionID;
        private int minorDivisionID;
        private int companyID;
        private string keyword;
        /// <summary>
        /// DisplayUnit, PerUnit and PerQuantity are stored separately and nothing here combines
        /// them, so a caller that derives per-unit amounts must read all three.
        /// </summary>
        private string displayUnit;
        private string perUnit;
        private double perQuantity;

        /// <summary>
        /// The three keyword strings sit beside the division and company IDs but are not derived
        /// from them; setting an ID leaves its keyword unchanged.
        /// </summary>
        private string majorDivKW;
        private string minorDivKW;
        private string companyKW;

        /// <summary>
        /// The four meal-slot fields are strings, not flags, so the caller decides what text marks
        /// a slot as used; they start as null.
        /// </summary>
        private string breakFast;
        private string lunch;
        private string dinner;
        private string snacks;

        /// <summary>
        /// Target ratios are stored as given; this class never computes them from the nutrient
        /// values and never checks their range.
        /// </summary>
        private double calorieTargetRate;
        private double proteinTargetRate;
        private double fatTargetRate;
        private double sugarTargetRate;
        private double saltTargetRate;

        /// <summary>
        /// DateTime is a value type, so an unset creation date reads as DateTime.MinValue, not
        /// null.
        /// </summary>
        private DateTime itemCreationDate;
        /// <summary>
        /// Any int is accepted, negative ones included; this class does no range check.
        /// </summary>
        private int noOfPersons;

        private int foodKind;
        /// <summary>
        /// Allergy is a single int, not a list; how allergens are encoded in it is left to the code
        /// that sets it.
        /// </summary>
        private int allergy;

        //栄養計算用 2009/01/29
        private DateTime dateFrom;
        /// <summary>
        /// DateFrom and DateTo are not checked against each other, so DateTo may be earlier than
        /// DateFrom; both default to DateTime.MinValue.
        /// </summary>
        private DateTime dateTo;
        

        /// <summary>
        /// 献立１食分
        /// </summary>
        OneItemMenuData itemMenuData = new OneItemMenuData();

        /// <summary>
        /// 27献立材料マスタ
        /// </summary>
        List<OneItemMenuMeterialMaster> objOneItemMenuMeterialMaster;

        /// <summary>
        /// 献立１食分ID
        /// </summary>
        public int OneItemMasterID
        {
            get { return oneItemMasterID; }
            // Plain setter with no change notification, so other objects holding this instance see
            // the new value only when they read it again.
            set { oneItemMasterID = value; }
        }

        /// <summary>
        /// 献立名
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// ふりがな
        /// </summary>
        public string Furigana
        {
            get { return furigana; }
            set { furigana = value; }
        }

        /// <summary>
        /// 廃棄フラグ
        /// </summary>
        public int ScrapFlag
        {
            get { return scrapFlag; }
            set { scrapFlag = value; }
        }

        /// <summary>
        /// 備考
        /// </summary>
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        /// <summary>
        /// 献立分類１
        /// </summary>
        public int ItemClassificationID1
        {
            get { return itemClassificationID1; }
            set { itemClassificationID1 = value; }
        }

        /// <summary>
        /// 献立分類２
        /// </summary>
        public int ItemClassificationID2
        {
            get { return itemClassificationID2; }
            set { itemClassificationID2 = value; }
        }

        /// <summary>
        /// 献立分類３
        /// </summary>
        public int ItemClassificationID3
        {
            get { return itemClassificationID3; }
            set { itemClassificationID3 = value; }
        }

        /// <summary>
        /// 献立分類４
        /// </summary>
        public int ItemClassificationID4
        {
            get { return itemClassificationID4; }
            set { itemClassificationID4 = value; }
        }

        /// <summary>
        /// レシピ
        /// </summary>
        public string Recipe
        {
            get { return recipe; }
            set { recipe = value; }
        }

        /// <summary>
        /// 画像ファイル名
        /// </summary>
        public string ImageFileName
        {
            get { return imageFileName; }
            set { imageFileName = value; }
        }

        /// <summary>
        /// 実食１食分表示
        /// </summary>
        public bool DisplayFlag
        {
            get { return displayFlag; }
            set { displayFlag = value; }
        }

        /// <summary>
        /// エネルギー
        /// </summary>
        public double Calorie
        {
            get { return calorie; }
            // The setter accepts any double, including negative values and NaN.
            set { calorie = value; }
        }

        /// <summary>
        /// たんぱく質
        /// </summary>
        public double Protein
        {
            get { return protein; }
            set { protein = value; }
        }

        /// <summary>
        /// 脂質
        /// </summary>
        public double Fat
        {
            get { return fat; }
            set { fat = value; }
        }

        /// <summary>
        /// 糖質
        /// </summary>
        public double Sugar
        {
            get { return sugar; }
            set { sugar = value; }
        }

        /// <summary>
        /// 食塩相当量
        /// </summary>
        public double Salt
        {
            get { return salt; }
            set { salt = value; }
        }

        /// <summary>
        /// 大分類
        /// </summary>
        public int MajorDivisionID
        {
            get { return majorDivisionID; }
            set { majorDivisionID = value; }
        }

        /// <summary>
        /// 中分類
        /// </summary>
        public int MinorDivisionID
        {
            get { return minorDivisionID; }
            set { minorDivisionID = value; }
        }

        /// <summary>
        /// 企業ＩＤ
        /// </summary>
        public int CompanyID
        {
            get { return companyID; }
            set { companyID = value; }
        }

        /// <summary>
        /// キーワード
        /// </summary>
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }

        /// <summary>
        /// 大キーワード
        /// </summary>
        public string MajorDivKW
        {
            get { return majorDivKW; }
            set { majorDivKW = value; }
        }

        /// <summary>
        /// 中キーワード
        /// </summary>
        public string MinorDivKW
        {
            get { return minorDivKW; }
            set { minorDivKW = value; }
        }

        /// <summary>
        /// 企業キーワード
        /// </summary>
        public string CompanyKW
        {
            get { return companyKW; }
            set { companyKW = value; }
        }

        /// <summary>
        /// 表示単位
        /// </summary>
        public string DisplayUnit
        {
            get { return displayUnit; }
            set { displayUnit = value; }
        }

        /// <summary>
        /// あたり単位
        /// </summary>
        public string PerUnit
        {
            get { return perUnit; }
            set { perUnit = value; }
        }

        /// <summary>
        /// ｘあたり(apb_dat)
        /// </summary>
        public double PerQuantity
        {
            get { return perQuantity; }
            // A PerQuantity of 0 is stored as is; this class never divides by it.
            set { perQuantity = value; }
        }

        /// <summary>
        /// 朝食
        /// </summary>
        public string BreakFast
        {
            get { return breakFast; }
            set { breakFast = value; }
        }

        /// <summary>
        /// 昼食
        /// </summary>
        public string Lunch
        {
            get { return lunch; }
            set { lunch = value; }
        }

        /// <summary>
        /// 夕食
        /// </summary>
        public string Dinner
        {
            get { return dinner; }
            set { dinner = value; }
        }

        /// <summary>
        /// 間食
        /// </summary>
        public string Snacks
        {
            get { return snacks; }
            set { snacks = value; }
        }

        /// <summary>
        /// エネルギー対目標成分比
        /// </summary>
        public double CalorieTargetRate
        {
            get { return calorieTargetRate; }
            set { calorieTargetRate = value; }
        }

        /// <summary>
        /// たんぱく質対目標成分比
        /// </summary>
        public double ProteinTargetRate
        {
            get { return proteinTargetRate; }
            set { proteinTargetRate = value; }
        }

        /// <summary>
        /// 脂質対目標成分比
        /// </summary>
        public double FatTargetRate
        {
            get { return fatTargetRate; }
            set { fatTargetRate = value; }
        }

        /// <summary>
        /// 糖質対目標成分比
        /// </summary>
        public double SugarTargetRate
        {
            get { return sugarTargetRate; }
            set { sugarTargetRate = value; }
        }

        /// <summary>
        /// 食塩対目標成分比
        /// </summary>
        public double SaltTargetRate
        {
            get { return saltTargetRate; }
            set { saltTargetRate = value; }
        }

        /// <summary>
        /// 作成年月日
        /// </summary>
        public DateTime ItemCreationDate
        {
            get { return itemCreationDate; }
            set { itemCreationDate = value; }
        }

        /// <summary>
        /// 人数
        /// </summary>
        public int NoOfPersons
        {
            get { return noOfPersons; }
            set { noOfPersons = value; }
        }

        /// <summary>
        /// 施設献立分類
        /// </summary>
        public int FoodKind
        {
            get { return foodKind; }
            set { foodKind = value; }
        }

        /// <summary>
        /// 施設献立分類(bak)
        /// </summary>
        public int Allergy
        {
            get { return allergy; }
            set { allergy = value; }
        }

        /// <summary>
        /// 28栄養計算用：適用開始日
        /// </summary>
        public DateTime DateFrom
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }

        /// <summary>
        /// 29栄養計算用：適用終了日
        /// </summary>
        public DateTime DateTo
        {
            get { return dateTo; }
            set { dateTo = value; }
        }

        #region ReferenceProperty
        /// <summary>
        /// 献立１食分
        /// </summary>
        public OneItemMenuData ItemMenuData
        {
            // The backing field is set to a new OneItemMenuData when this object is created, so
            // the getter returns a non-null value unless a caller sets null.
            get { return itemMenuData; }
            // Assigning replaces the reference; the previous instance is not copied or reset.
            set { itemMenuData = value; }
        }

        /// <summary>
        /// 27献立材料マスタ
        /// </summary>
        public List<OneItemMenuMeterialMaster> ObjOneItemMenuMeterialMaster
        {
            // Returns null until a list is assigned, because the backing field has no initializer;
            // check for null before iterating.
            get { return objOneItemMenuMeterialMaster; }
            // The list itself is stored, not a copy, so later changes the caller makes to it show
            // through this property.
            set { objOneItemMenuMeterialMaster = value; }
        }
        #endregion
    }
}
