/*
 * Carries one day menu: its id, date, food kind code and name, naming, flag and count fields, and
 * links to a food kind object, an item menu and lists of meal menu masters and meal menu data. The
 * fields are plain get/set storage with no validation. foodKind and itemMenu are created with the
 * instance, but both lists stay null until a caller assigns them. Code that reads
 * OneMealMenuMasterList or OneMealMenuDataList therefore has to handle null.
 */
using System;
using System.Collections.Generic;

namespace NutritionService.BObject
{
    public class OneDayMenuData
    {
        #region メンバ
        private int oneDayMenuID;
        private DateTime menuDate;
        private int foodKindCode;
        private string foodKindDevName;
        private string menuName;
        private string furigana;
        /// <summary>
        /// Stored as a byte, unlike the int flag fields such as weightchangeFlag, so assigning an
        /// int value to ScrappageFlag needs an explicit cast.
        /// </summary>
        private byte scrappageFlag;
        private string remarks;
        private int aminolebanEN;
        /// <summary>
        /// Created with the instance, so FoodKind is non-null on a fresh object. FoodKindCode and
        /// FoodKindDevName are separate fields and are neither read from nor written to this object
        /// here.
        /// </summary>
        private FoodKindMaster foodKind = new FoodKindMaster();
        private int noOfPersons;
        private int weightchangeFlag;
        private int foodKbnGroupID;
        private int balanceTargetCode;

        /// <summary>
        /// Creating this OneItemMenuMaster also creates that object's own OneItemMenuData. Each new
        /// OneDayMenuData therefore allocates that chain, even if ItemMenu is later replaced
        /// through the setter.
        /// </summary>
        private OneItemMenuMaster itemMenu = new OneItemMenuMaster();
        private List<OneMealMenuMaster> oneMealMenuMasterList;
        private List<OneMealMenuData> oneMealMenuDataList;
        #endregion

        #region プロパティ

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

        public int WeightchangeFlag
        {
            get { return weightchangeFlag; }
            set { weightchangeFlag = value; }
        }
        public int OneDayMenuID
        {
            get { return oneDayMenuID; }
            set { oneDayMenuID = value; }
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
        public string FoodKindDevName
        {
            get { return foodKindDevName; }
            set { foodKindDevName = value; }
        }
        public string MenuName
        {
            get { return menuName; }
            set { menuName = value; }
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
        public int AminolebanEN
        {
            get { return aminolebanEN; }
            set { aminolebanEN = value; }
        }
        public int NoOfPersons
        {
            get { return noOfPersons; }
            set { noOfPersons = value; }
        }
        public FoodKindMaster FoodKind
        {
            get { return foodKind; }
            set { foodKind = value; }
        }
        public OneItemMenuMaster ItemMenu
        {
            get { return itemMenu; }
            set { itemMenu = value; }
        }
        public List<OneMealMenuData> OneMealMenuDataList
        {
            get { return oneMealMenuDataList; }
            set { oneMealMenuDataList = value; }
        }
        public List<OneMealMenuMaster> OneMealMenuMasterList
        {
            get { return oneMealMenuMasterList; }
            set { oneMealMenuMasterList = value; }
        }
        #endregion
    }
}
