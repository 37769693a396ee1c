/*
 * Groups one meal's menu data: its own ID, the day-menu and time-zone IDs it belongs to, the
 * one-meal master ID, the master object itself, and a list of one-item menu data. The two
 * references start differently. The master object is created along with the instance, while the
 * item list stays null until assigned.
 */
using System.Collections.Generic;

namespace NutritionService.BObject
{
    /// <summary>
    /// 1食献立データのデータを格納するオブジェクトクラスです。
    /// </summary>
    public class OneMealMenuData
    {
        /// <summary>
        /// 1食献立データID
        /// </summary>
        private int mealMenuDataID;
        public int MealMenuDataID
        {
            get { return this.mealMenuDataID; }
            set { this.mealMenuDataID = value; }
        }
        /// <summary>
        /// 日次献立データID
        /// </summary>
        private int dayMenuDataID;
        public int DayMenuDataID
        {
            get { return this.dayMenuDataID; }
            set { this.dayMenuDataID = value; }
        }
        /// <summary>
        /// 時間帯ID
        /// </summary>
        private int timeZoneID;
        public int TimeZoneID
        {
            get { return this.timeZoneID; }
            set { this.timeZoneID = value; }
        }
        /// <summary>
        /// 1食献立マスタID
        /// </summary>
        private int mealMenuMasterID;
        public int MealMenuMasterID
        {
            get { return this.mealMenuMasterID; }
            set { this.mealMenuMasterID = value; }
        }

        /// <summary>
        /// MealMenuMasterID and ObjOneMealMenuMaster are set independently, so nothing here ties
        /// the stored ID to the object.
        /// </summary>
        private OneMealMenuMaster objOneMealMenuMaster = new OneMealMenuMaster();
        /// <summary>
        /// 1食献立マスタ(1食献立マスタのクラス)
        /// </summary>
        public OneMealMenuMaster ObjOneMealMenuMaster 
        {
            get { return this.objOneMealMenuMaster; }
            set { this.objOneMealMenuMaster = value; }
        }
        
        /// <summary>
        /// This field has no initializer, so iterating or adding before a list is assigned throws
        /// NullReferenceException.
        /// </summary>
        private List<OneItemMenuData> objOneItemMenuDataList;
        /// <summary>
        /// 1品献立データリスト(1品献立データクラスのリスト)
        /// </summary>
        public List<OneItemMenuData> ObjOneItemMenuDataList
        {
            get { return this.objOneItemMenuDataList; }
            set { this.objOneItemMenuDataList = value; }
        }
    }
}
