/*
 * Holds one flat result row from searching a one-meal menu's date by allergy category. The meal
 * master ID, meal and item names, date, and one food's allergy category, name and quantity sit
 * side by side, so a meal with several foods appears as several instances. Strings start as an
 * empty string and the list starts empty, so reads return no null unless null is assigned.
 */
using System;
using System.Collections.Generic;

namespace NutritionService.BObject
{
    /// <summary>
    /// 1食献立の献立日のアレルギー区分分類を検索した結果、献立情報を格納するクラスです。
    /// </summary>
    public class OneMealMenuAllergy
    {
        // 種類名
        private string kindName = "";
        public string KindName
        {
            get { return this.kindName; }
            set { this.kindName = value; }
        }

        // 1食献立セットマスターID
        private int oneMealMenuMasterID;
        public int OneMealMenuMasterID
        {
            get { return this.oneMealMenuMasterID; }
            set { this.oneMealMenuMasterID = value; }
        }

        // 1食献立名
        private string mealMenuName = "";
        public string MealMenuName
        {
            get { return this.mealMenuName; }
            set { this.mealMenuName = value; }
        }

        // 献立日
        private DateTime mealDate;
        /// <summary>
        /// MealDate defaults to DateTime.MinValue until set.
        /// </summary>
        public DateTime MealDate
        {
            get { return this.mealDate; }
            set { this.mealDate = value; }
        }

        // 1食献立アレルギー名称リスト
        private List<OneItemMenuAllergy> itemMenuAllergy = new List<OneItemMenuAllergy>();
        public List<OneItemMenuAllergy> ItemMenuAllergy
        {
            get { return this.itemMenuAllergy; }
            set { this.itemMenuAllergy = value; }
        }

        // 1品献立名称
        private string itemMenuName = "";
        public string ItemMenuName
        {
            get { return this.itemMenuName; }
            set { this.itemMenuName = value; }
        }

        // 食品ID
        private int foodId;
        public int FoodId
        {
            get { return this.foodId; }
            set { this.foodId = value; }
        }

        // アレルギー区分
        private int allergyKbn;
        public int AllergyKbn
        {
            get { return this.allergyKbn; }
            set { this.allergyKbn = value; }
        }

        // アレルギー区分名
        private string allergyCategory = "";
        public string AllergyCategory
        {
            get { return this.allergyCategory; }
            set { this.allergyCategory = value; }
        }

        // 食品名
        private string foodName = "";
        public string FoodName
        {
            get { return this.foodName; }
            set { this.foodName = value; }
        }

        // 使用量
        private double quantity;
        public double Quantity
        {
            get { return this.quantity; }
            set { this.quantity = value; }
        }
    }
}
