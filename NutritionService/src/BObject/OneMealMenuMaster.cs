using System;
using System.Collections.Generic;

namespace NutritionService.BObject
{
    /// <summary>
    /// Plain data holder for one mealtime menu master record; fields stay at their type defaults
    /// until a data layer fills them.
    /// </summary>
    public class OneMealMenuMaster
    {
        #region "メンバ変数定義"

        private int mealMenuMasterID;
        private DateTime menuDate;
        private int foodKindCode;
        private string menuName;
        private string furigana;
        private byte scrappageFlag;
        private string remarks;
        private string imageFilePath;
        private Boolean displayflag;
        //'2015.11.9 追加(リスト計算履歴表示対応)
        private FoodKindMaster foodKind = new FoodKindMaster();
        private OneItemMenuMaster itemMenuMaster = new OneItemMenuMaster();
        /// <summary>
        /// No initializer, so this list stays null until a caller assigns it; check for null before
        /// iterating.
        /// </summary>
        private List<OneItemMenuData> objOneItemMenuData;

        //'2016.9.14 追加（献立材料・アレルギー食材検索対応
        //'2016.9.21 追加 ～（献立設定対応
        private string registration;
        /// <summary>
        /// The five target rates and NoOfPersons are filled from columns of the same lowercase
        /// names by the menu reader; unset columns read back as 0.
        /// </summary>
        private double calorieTargetRate;
        private double proteinTargetRate;
        private double fatTargetRate;
        private double sugarTargetRate;
        private double saltTargetRate;
        private int noOfPersons;
        /// <summary>
        /// Allergy is not filled by the record reader shown here, so it stays 0 unless set by the
        /// caller.
        /// </summary>
        private int allergy;
        //'2016.9.21 ～
        private int weightchangeFlag;
        private string imageFileName;
        private int photoId;
        private int foodKbnGroupID;
        private int balanceTargetCode;

        #endregion

        #region "プロパティ定義"

        public int MealMenuMasterID
        {
            get { return mealMenuMasterID; }
            set { mealMenuMasterID = value; }
        }
        public DateTime MenuDate
        {
            get { return menuDate; }
            set { menuDate = value; }
        }
        public int FoodKindCode
        {
            get { return foodKindCode; }
            set { foodKindCode = value; }
        }
        //'2015.11.9 FoodKindCode追加(リスト計算履歴表示対応)
        public FoodKindMaster FoodKind
        {
            get { return foodKind; }
            set { foodKind = value; }
        }

        public string MenuName
        {
            get { return menuName; }
            set { menuName = value; }
        }
        //'2015.11.9 アイテム献立取得時に名称見れるように(リスト計算履歴表示対応)
        public OneItemMenuMaster ItemMenuMaster
        {
            get { return itemMenuMaster; }
            set { itemMenuMaster = value; }
        }

        public string Furigana
        {
            get { return furigana; }
            set { furigana = value; }
        }
        public byte ScrappageFlag
        {
            get { return scrappageFlag; }
            set { scrappageFlag = value; }
        }
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public string ImageFilePath
        {
            get { return imageFilePath; }
            set { imageFilePath = value; }
        }
        public Boolean Displayflag
        {
            get { return displayflag; }
            set { displayflag = value; }
        }
        //'2015.11.9 追加(リスト計算履歴表示対応)
        public List<OneItemMenuData> ObjOneItemMenuData
        {
            get { return objOneItemMenuData; }
            set { objOneItemMenuData = value; }
        }

        //'2016.9.14 追加（献立材料・アレルギー食材検索対応
        public string Registration
        {
            get { return registration; }
            set { registration = value; }
        }
        //'2016.9.21 追加 ～（献立設定対応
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
        public int NoOfPersons
        {
            get { return noOfPersons; }
            set { noOfPersons = value; }
        }
        public int Allergy
        {
            get { return allergy; }
            set { allergy = value; }
        }
        //'2016.9.21 ～
        public int WeightchangeFlag
        {
            get { return weightchangeFlag; }
            set { weightchangeFlag = value; }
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

        #endregion
    }
}
