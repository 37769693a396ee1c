/*
 * Holds one item menu's entry under a meal menu: its own id, the meal menu master id, a display
 * order number, the item menu master id, and references to an item menu master object and a list
 * of material master records. Both references have no initializer and start null, and the int
 * fields start at 0.
 */
using System.Collections.Generic;

namespace NutritionService.BObject
{
    public class OneItemMenuData
    {

        /// <summary>
        /// 一品メニュー献立データID
        /// </summary>
        private int itemMenuID;

        /// <summary>
        /// 一食メニューマスタID
        /// </summary>
        private int mealMenuMasterID;

        /// <summary>
        /// 表示順番
        /// </summary>
        private int orderNo;

        /// <summary>
        /// 一品メニューマスタID
        /// </summary>
        private int oneItemMenuMasterID;
        /// <summary>
        /// 一品メニューマスタ
        /// </summary>
        private OneItemMenuMaster objOneItemMenuMaster;

        /// <summary>
        /// OneItemMenuMeterialMaster
        /// </summary>
        private List<OneItemMenuMeterialMaster> objOneItemMenuMeterialMasterList;


        // プロパティー

        public int ItemMenuID
        {
            get { return itemMenuID; }
            set { itemMenuID = value; }
        }
        public int MealMenuMasterID
        {
            get { return mealMenuMasterID; }
            set { mealMenuMasterID = value; }
        }
        public int OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }
        /// <summary>
        /// OneItemMenuMasterID is stored apart from OneItemMenuMasterItem. Setting either one does
        /// not update the other, so this id and the object's OneItemMasterID can differ.
        /// </summary>
        public int OneItemMenuMasterID
        {
            get { return oneItemMenuMasterID; }
            set { oneItemMenuMasterID = value; }
        }

        public OneItemMenuMaster OneItemMenuMasterItem
        {
            get { return objOneItemMenuMaster; }
            set { objOneItemMenuMaster = value; }
        }

        public List<OneItemMenuMeterialMaster> ObjOneItemMenuMeterialMasterList
        {
            get { return objOneItemMenuMeterialMasterList; }
            set { objOneItemMenuMeterialMasterList = value; }
        }

    }
}
