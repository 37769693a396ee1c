/*
 * Holds one food group: its ID, its name, the classification it belongs to, a kilocalorie figure,
 * a target value and a display order. Only the name setter alters what it receives.
 */
using System;
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 食品群
    /// </summary>
    public class FoodGroup
    {
        private Int32 foodGroupID;
        private string foodGroupName;
        private Int32 itemClassificationID;
        /// <summary>
        /// Both double values default to 0. Nothing in this class relates the kilocalorie figure to
        /// the target value.
        /// </summary>
        private double kiloCalorie;
        private double mokuhyou;
        private Int32 sortID;

        /// <summary>食品群ＩＤ</summary>
        public Int32 FoodGroupID
        {
            get { return foodGroupID; }
            set { foodGroupID = value; }
        }
        /// <summary>食品群名称</summary>
        public string FoodGroupName
        {
            get { return foodGroupName; }
            // The name is stored as returned by DBService.ChangeString, so reading it back gives
            // that call's result, not the original argument.
            set { foodGroupName = DBService.ChangeString(value); }
        }
        /// <summary>分類ＩＤ</summary>
        public Int32 ItemClassificationID
        {
            get { return itemClassificationID; }
            set { itemClassificationID = value; }
        }
        /// <summary>キロカロリー</summary>
        public double KiloCalorie
        {
            get { return kiloCalorie; }
            set { kiloCalorie = value; }
        }
        /// <summary>表示順</summary>
        public Int32 SortID
        {
            get { return sortID; }
            set { sortID = value; }
        }
        /// <summary>目標</summary>
        public double Mokuhyou
        {
            get { return mokuhyou; }
            set { mokuhyou = value; }
        }
    }
}
