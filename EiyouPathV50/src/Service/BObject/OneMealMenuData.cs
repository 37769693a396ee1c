/*
 * A plain data holder for one meal that links a day menu and a time-zone ID to a meal menu master
 * and carries the one-item rows under it. Every property reads and writes its backing field with
 * no validation.
 */
using System.Collections.Generic;

namespace EiyouPathV50.Service.BObject
{
    /// <summary>
    /// 1食のメニューデータクラス
    /// </summary>
    public class OneMealMenuData
    {
        private int mealMenuDataID;
        /// <summary>
        /// 食事メニューID
        /// </summary>
        public int MealMenuDataID
        {
            get { return this.mealMenuDataID; }
            set { this.mealMenuDataID = value; }
        }


        private int dayMenuDataID;
        /// <summary>
        /// 日メニューID
        /// </summary>
        public int DayMenuDataID
        {
            get { return this.dayMenuDataID; }
            set { this.dayMenuDataID = value; }
        }

        private int timeZoneID;
        /// <summary>
        /// 時間帯ID
        /// </summary>
        public int TimeZoneID
        {
            get { return this.timeZoneID; }
            set { this.timeZoneID = value; }
        }

        private int mealMenuMasterID;
        /// <summary>
        /// 食事メニューID
        /// </summary>
        public int MealMenuMasterID
        {
            get { return this.mealMenuMasterID; }
            set { this.mealMenuMasterID = value; }
        }

        /// <summary>
        /// Starts as a new empty instance, so reading ObjOneMealMenuMaster before any assignment
        /// gives an object rather than null; the setter still accepts null.
        /// </summary>
        private OneMealMenuMaster objOneMealMenuMaster = new OneMealMenuMaster();
        /// <summary>
        /// 1食メニュマスタークラス
        /// </summary>
        public OneMealMenuMaster ObjOneMealMenuMaster
        {
            get { return objOneMealMenuMaster; }
            set { objOneMealMenuMaster = value; }
        }

        /// <summary>
        /// Starts as null, so it must be assigned or checked before iterating.
        /// OneItemMenuDataDL.GetList returns null for a meal with no rows, so an assigned value can
        /// also be null.
        /// </summary>
        private List<OneItemMenuData> objOneItemMenuDataList;
        /// <summary>
        /// 1品メニューリスト
        /// </summary>
        public List<OneItemMenuData> ObjOneItemMenuDataList
        {
            get { return objOneItemMenuDataList; }
            set { objOneItemMenuDataList = value; }
        }
    }
}
