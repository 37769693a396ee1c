/*
 * Holds one row that joins the main food group master with a food: master ID, food ID, food
 * number, food and material names, food group ID, an amount and six SV values. The three string
 * setters pass their value through DBService.ChangeString before storing it. Every numeric setter
 * stores its value unchanged.
 */
using System;
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 食品群データ（主なものと量マスター結合）
    /// </summary>
    public class FoodGuideData
    {

        private Int32 foodGuideMasterID;
        private Int32 foodID;
        /// <summary>
        /// These empty-string initializers are assigned directly and skip DBService.ChangeString;
        /// only values set through the properties go through that call.
        /// </summary>
        private string foodNumber = "";
        private string foodName = "";
        private string ingradientName = "";
        private Int32 foodGroupID;
        /// <summary>
        /// Defaults to 0; no unit or range is enforced.
        /// </summary>
        private double weight;
        /// <summary>
        /// The six SV values are independent doubles that each default to 0. No total or relation
        /// among them is kept here, so a change to one leaves the others as they were.
        /// </summary>
        private double sv1;
        private double sv2;
        private double sv3;
        private double sv4;
        private double sv5;
        private double sv6;

        /// <summary>食品群主ＩＤ</summary>
        public Int32 FoodGuideMasterID
        {
            get { return foodGuideMasterID; }
            set { foodGuideMasterID = value; }
        }
        /// <summary>食品ID</summary>
        public Int32 FoodID
        {
            get { return foodID; }
            set { foodID = value; }
        }
        /// <summary>食品NO</summary>
        public string FoodNumber
        {
            get { return foodNumber; }
            set { foodNumber = DBService.ChangeString(value); }
        }
        /// <summary>食品名称</summary>
        public string FoodName
        {
            get { return foodName; }
            set { foodName = DBService.ChangeString(value); }
        }
        /// <summary>材料名称</summary>
        public string IngradientName
        {
            get { return ingradientName; }
            set { ingradientName = DBService.ChangeString(value); }
        }
        /// <summary>食品群ＩＤ</summary>
        public Int32 FoodGroupID
        {
            get { return foodGroupID; }
            set { foodGroupID = value; }
        }
        /// <summary>量</summary>
        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        /// <summary>ＳＶ―１</summary>
        public double SV1
        {
            get { return sv1; }
            set { sv1 = value; }
        }
        /// <summary>ＳＶ―２</summary>
        public double SV2
        {
            get { return sv2; }
            set { sv2 = value; }
        }
        /// <summary>ＳＶ―３</summary>
        public double SV3
        {
            get { return sv3; }
            set { sv3 = value; }
        }
        /// <summary>ＳＶ―４</summary>
        public double SV4
        {
            get { return sv4; }
            set { sv4 = value; }
        }
        /// <summary>ＳＶ―５</summary>
        public double SV5
        {
            get { return sv5; }
            set { sv5 = value; }
        }
        /// <summary>ＳＶ―６</summary>
        public double SV6
        {
            get { return sv6; }
            set { sv6 = value; }
        }

    }
}
