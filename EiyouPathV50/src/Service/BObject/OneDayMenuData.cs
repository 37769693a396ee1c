/*
 * Carries one day of a menu order: scalar header values, the food-kind and menu master objects
 * they refer to, and two lists of meal-level entries. Every property is a plain get/set with no
 * validation, and no setter updates another. As a result, FoodKindCode and FoodKind, or MenuName
 * and ItemMenu, can disagree unless the caller keeps them in step. FoodKind and ItemMenu start as
 * new empty objects and stay non-null until a caller assigns null, while both lists start null and
 * must be assigned before use.
 */
using System;
using System.Collections.Generic;

namespace EiyouPathV50.Service.BObject
{
    /// <summary>オーダー献立の一日内容情報クラス</summary>
    public class OneDayMenuData
    {
        private int oneDayMenuID;
        private DateTime menuDate;
        private int foodKindCode;
        private string foodKindDevName;
        private string menuName;
        private string furigana;
        /// <summary>
        /// The explicit zeros on this field and the next two match their type defaults, so a new
        /// object reports 0 for ScrappageFlag, AminolebanEN and NoOfPersons.
        /// </summary>
        private byte scrappageFlag = 0;
        private string remarks;
        private int aminolebanEN = 0;
        private int noOfPersons = 0;

        /// <summary>
        /// Created at construction so code can set members through FoodKind without a null check,
        /// though the FoodKind setter can still replace it with null.
        /// </summary>
        private FoodKindMaster foodKind = new FoodKindMaster();
        private OneItemMenuMaster itemMenu = new OneItemMenuMaster();

        /// <summary>
        /// Has no initialiser, so OneMealMenuMasterList reads null until set, and iterating it
        /// before then throws NullReferenceException.
        /// </summary>
        private List<OneMealMenuMaster> oneMealMenuMasterList;
        private List<OneMealMenuData> oneMealMenuDataList;

        /// <summary>オーダー献立の1日内容ヘッダーID</summary>
        public int OneDayMenuID
        {
            get
            {
                return this.oneDayMenuID;
            }
            set
            {
                this.oneDayMenuID = value;
            }
        }

        /// <summary>献立実施日</summary>
        public DateTime MenuDate
        {
            get
            {
                return this.menuDate;
            }
            set
            {
                this.menuDate = value;
            }
        }

        /// <summary>食種コード</summary>
        public int FoodKindCode
        {
            get
            {
                return this.foodKindCode;
            }
            set
            {
                this.foodKindCode = value;
            }
        }

        /// <summary>略称</summary>
        public string FoodKindDevName
        {
            get
            {
                return this.foodKindDevName;
            }
            set
            {
                this.foodKindDevName = value;
            }
        }

        /// <summary>献立名</summary>
        public string MenuName
        {
            get
            {
                return this.menuName;
            }
            set
            {
                this.menuName = value;
            }
        }

        /// <summary>読み方</summary>
        public string Furigana
        {
            get
            {
                return this.furigana;
            }
            set
            {
                this.furigana = value;
            }
        }

        /// <summary>廃棄率補正フラグ</summary>
        public byte ScrappageFlag
        {
            get
            {
                return this.scrappageFlag;
            }
            set
            {
                this.scrappageFlag = value;
            }
        }

        /// <summary>備考</summary>
        public string Remarks
        {
            get
            {
                return this.remarks;
            }
            set
            {
                this.remarks = value;
            }
        }

        /// <summary>アミノ酸E/N比</summary>
        public int AminolebanEN
        {
            get
            {
                return this.aminolebanEN;
            }
            set
            {
                this.aminolebanEN = value;
            }
        }

        /// <summary>人数</summary>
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

        /// <summary>食種マスタ情報</summary>
        public FoodKindMaster FoodKind
        {
            get
            {
                return this.foodKind;
            }
            set
            {
                // Assigning a different object here does not touch foodKindCode, because the two
                // are stored separately.
                this.foodKind = value;
            }
        }

        /// <summary>献立マスタ情報（メニュー部分）</summary>
        public OneItemMenuMaster ItemMenu
        {
            get
            {
                return this.itemMenu;
            }
            set
            {
                // Replaces the whole master object, while menuName is a separate field that is
                // neither read from nor written to it.
                this.itemMenu = value;
            }
        }

        /// <summary>オーダー献立の食事献立明細マスタ情報の一覧</summary>
        public List<OneMealMenuData> OneMealMenuDataList
        {
            get
            {
                return this.oneMealMenuDataList;
            }
            set
            {
                this.oneMealMenuDataList = value;
            }
        }

        /// <summary>
        /// Holds meal master entries beside the meal data entries of OneMealMenuDataList, and
        /// nothing here links or counts one list against the other.
        /// </summary>
        public List<OneMealMenuMaster> OneMealMenuMasterList
        {
            get
            {
                return this.oneMealMenuMasterList;
            }
            set
            {
                this.oneMealMenuMasterList = value;
            }
        }
    }
}
