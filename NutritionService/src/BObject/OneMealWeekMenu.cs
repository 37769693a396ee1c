/*
 * Two plain data holders for a one-meal menu schedule. OneMealWeekMenu is one scheduled entry that
 * carries its day both as an int and as a DateTime, plus an allergy string and an int category.
 * MealWeekMenuFood links a schedule ID to one food ID. Neither class keeps its paired values
 * consistent, since each is set on its own.
 */
using System;

namespace NutritionService.BObject
{
    // 1食献立
    public class OneMealWeekMenu
    {
        // 1食献立予定表ＩＤ
        private int menuId;
        public int MenuId
        {
            get { return this.menuId; }
            set { this.menuId = value; }
        }

        // 献立日
        private int day;
        public int Day
        {
            get { return this.day; }
            set { this.day = value; }
        }

        // アレルギーマスク
        private string allergy = "";
        public string Allergy
        {
            get { return this.allergy; }
            set { this.allergy = value; }
        }

        // 1食献立ＩＤ
        private int itemMenuId;
        public int ItemMenuId
        {
            get { return this.itemMenuId; }
            set { this.itemMenuId = value; }
        }

        // 1食献立名
        private string menuName = "";
        public string MenuName
        {
            get { return this.menuName; }
            set { this.menuName = value; }
        }

        // 月日
        private DateTime dayDate;
        /// <summary>
        /// DayDate is independent of Day and defaults to DateTime.MinValue until set.
        /// </summary>
        public DateTime DayDate
        {
            get { return this.dayDate; }
            set { this.dayDate = value; }
        }

        // アレルギー区分
        private int allergyKbn;
        public int AllergyKbn
        {
            get { return this.allergyKbn; }
            set { this.allergyKbn = value; }
        }
    }

    /// <summary>
    /// Same shape as ItemWeekMenuFood, with one instance per food linked to a schedule entry.
    /// </summary>
    public class MealWeekMenuFood
    {

        // 1食献立予定表ＩＤ
        private int itemMenuId;
        public int ItemMenuId
        {
            get { return this.itemMenuId; }
            set { this.itemMenuId = value; }
        }

        // 食品ID
        private int foodId;
        public int FoodId
        {
            get { return this.foodId; }
            set { this.foodId = value; }
        }

        public MealWeekMenuFood() { }

    }

}
