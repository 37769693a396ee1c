/*
 * Places one menu master at position OrderNo within the meal menu master identified by
 * MealMenuMasterID, and can carry the loaded master object and its ingredient list alongside the
 * IDs. All properties are plain get/set, and OneItemMenuMasterID and OneItemMenuMasterItem are
 * stored separately with nothing keeping them matched.
 */
using System.Collections.Generic;

namespace EiyouPathV50.Service.BObject
{
    public class OneItemMenuData
    {
        private int itemMenuID;
        private int mealMenuMasterID;
        private int orderNo;
        private int oneItemMenuMasterID;

        /// <summary>
        /// Both references start null and stay null unless a caller assigns them, so code that
        /// reads OneItemMenuMasterItem or the ingredient list must handle null.
        /// </summary>
        private OneItemMenuMaster objOneItemMenuMaster;
        private List<OneItemMenuMeterialMaster> objOneItemMenuMeterialMasterList;

        public int ItemMenuID
        {
            get
            {
                return this.itemMenuID;
            }
            set
            {
                this.itemMenuID = value;
            }
        }

        public int MealMenuMasterID
        {
            get
            {
                return this.mealMenuMasterID;
            }
            set
            {
                this.mealMenuMasterID = value;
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

        public OneItemMenuMaster OneItemMenuMasterItem
        {
            get
            {
                return this.objOneItemMenuMaster;
            }
            set
            {
                this.objOneItemMenuMaster = value;
            }
        }

        public List<OneItemMenuMeterialMaster> ObjOneItemMenuMeterialMasterList
        {
            get
            {
                return this.objOneItemMenuMeterialMasterList;
            }
            set
            {
                this.objOneItemMenuMeterialMasterList = value;
            }
        }

    }
}
