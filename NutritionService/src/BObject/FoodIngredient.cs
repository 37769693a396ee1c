/*
 * Holds one food record: identifiers, names, group and classification, loss and weight-change
 * rates, a 21-slot category array, its FoodGroup and FoodStandardUnit, and four optional nutrient
 * detail objects. The default constructor sets every scalar to 0 or an empty string, creates fresh
 * group and unit objects, and leaves the four detail objects null. The copy constructor copies
 * field values from another instance. Reference members such as the category array, the FoodGroup
 * and the amino acid detail end up shared between source and copy. Several name setters pass their
 * value through DBService.ChangeString, but the copy constructor writes the fields directly.
 */
using System;
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 食品
    /// </summary>
    public class FoodIngredient
    {
        #region

        private Int32 foodID;
        private Int32 indxNo;
        private string fourthFoodNumber;
        private string foodNumber;
        private string foodName;
        private string furigana;
        private string groupName;
        private string ingradientName;
        private Int32 foodGroupID;
        private double scrapagerate;
        private double weightchngrate;
        private Int32 allergy;
        private Int32 classification;
        private double weight;
        private Int32 standardUnitID;
        private string bikou;
        /// <summary>
        /// Indexed 0 to 20 by GetFoodKbnID. The FoodKbnID setter can swap in an array of any
        /// length, which changes that range.
        /// </summary>
        private Int32[] foodKbnID = new Int32[21];   // 食品マスター区分　0-20

        // 食品群
        private FoodGroup foodGroup = new FoodGroup ();
        // 標準単位
        private FoodStandardUnit foodStandardUnit = new FoodStandardUnit();

        /// <summary>
        /// アミノ酸
        /// </summary>
        private FoodIngredientAmino fdIngAmino;
        /// <summary>
        /// 脂質
        /// </summary>
        private FoodIngredientFatty fdIngFatty;
        /// <summary>
        /// ビタミン
        /// </summary>
        private FoodIngredientTomato fdIngTomato;
        /// <summary>
        /// 無機質
        /// </summary>
        private FoodIngredientCar fdIngCar;
        #endregion

        /// <summary>
        /// 初期化処理
        /// </summary>
        public FoodIngredient()
        {
            foodID = 0;
            indxNo = 0;
            fourthFoodNumber = "";
            foodNumber = "";
            foodName = "";
            furigana = "";
            groupName = "";
            ingradientName = "";
            foodGroupID = 0;
            scrapagerate = 0;
            weightchngrate = 0;
            allergy = 0;
            classification = 0;
            weight = 0;
            standardUnitID = 0;
            bikou = "";
            // Re-creates the objects the field initializers already made. The result is a fresh
            // 21-slot array of zeros and new group and unit objects for each new instance.
            foodKbnID = new int[21];   // 食品区分_ID  0-20

            foodGroup = new FoodGroup();      // 食品群
            foodStandardUnit = new FoodStandardUnit(); //　標準単位

            // The four detail objects start null, so callers must check for null before reading
            // them through FdIngAmino, FdIngFatty, FdIngTomato and FdIngCar.
            fdIngAmino = null;
            fdIngFatty = null;
            fdIngTomato = null;
            fdIngCar = null;
        }
        /// <summary>
        /// コンストラクト
        /// </summary>
        public FoodIngredient (FoodIngredient tmp)
        {
            // A null argument is replaced by a new default instance. The copy then holds default
            // values instead of throwing.
            if ( tmp == null )
            {
                tmp = new FoodIngredient();
            }
            foodID = tmp.FoodID;
            indxNo = tmp.indxNo;
            fourthFoodNumber = tmp.FourthFoodNumber;
            foodNumber = tmp.FoodNumber;
            // Direct field assignment bypasses DBService.ChangeString, so the name text stays
            // exactly as the source held it.
            foodName = tmp.FoodName;
            furigana =tmp.Furigana;
            groupName =tmp.GroupName;
            ingradientName =tmp.IngradientName;
            foodGroupID =tmp.FoodGroupID;
            scrapagerate =tmp.ScrapageRate;
            weightchngrate =tmp.WeightchngRate;
            allergy =tmp.Allergy;
            classification =tmp.Classification;
            weight =tmp.Weight;
            standardUnitID =tmp.StandardUnitID;
            bikou =tmp.bikou;
            // Assigns the array reference, so the copy and the source share one array. Changing an
            // element through either instance shows up in the other.
            foodKbnID =tmp.foodKbnID;

            // FoodGroup is a class, so one group object is shared rather than duplicated. The same
            // holds for the amino acid detail assigned below.
            foodGroup = tmp.foodGroup;
            foodStandardUnit = tmp.FoodStandardUnit;

            fdIngAmino = tmp.FdIngAmino;
            fdIngFatty = tmp.fdIngFatty;
            fdIngTomato = tmp.fdIngTomato;
            fdIngCar = tmp.fdIngCar;
        }

        #region プロパティ

        /// <summary>食品ID</summary>
        public Int32 FoodID
        {
            get { return foodID; }
            set { foodID = value; }
        }
        /// <summary>インデックスNo</summary>
        public Int32 IndxNo
        {
            get { return indxNo; }
            set { indxNo = value; }
        }
        /// <summary>食品番号</summary>
        public string FourthFoodNumber
        {
            get { return fourthFoodNumber; }
            set { fourthFoodNumber = value; }
        }
        /// <summary>食品番号</summary>
        public string FoodNumber
        {
            get { return foodNumber; }
            set { foodNumber = value; }
        }
        /// <summary>食品名称</summary>
        public string FoodName
        {
            get { return foodName; }
            // Stores the result of DBService.ChangeString rather than the raw value. Furigana,
            // GroupName and IngradientName do the same, while FourthFoodNumber, FoodNumber and
            // Bikou store their value unchanged.
            set { foodName = DBService.ChangeString (value); }
        }
        /// <summary>ﾌﾘｶﾞﾅ</summary>
        public string Furigana
        {
            get { return furigana; }
            set { furigana = DBService.ChangeString(value); }
        }
        /// <summary>食材料</summary>
        public string GroupName
        {
            get { return groupName; }
            set { groupName = DBService.ChangeString(value); }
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
        /// <summary>廃棄率</summary>
        public double ScrapageRate
        {
            get { return scrapagerate; }
            set { scrapagerate = value; }
        }
        /// <summary>重量変化率</summary>
        public double WeightchngRate
        {
            get { return weightchngrate; }
            set { weightchngrate = value; }
        }
        /// <summary>ｱﾚﾙｷﾞｰ有無</summary>
        public Int32 Allergy
        {
            get { return allergy; }
            set { allergy = value; }
        }
        /// <summary>分類</summary>
        public Int32 Classification
        {
            get { return classification; }
            set { classification = value; }
        }
        /// <summary>基準とする量の重量</summary>
        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        /// <summary>標準単位ＩＤ</summary>
        public Int32 StandardUnitID
        {
            get { return standardUnitID; }
            set { standardUnitID = value; }
        }
        /// <summary>備考</summary>
        public string Bikou
        {
            get { return bikou; }
            set { bikou = value; }
        }

        /// <summary>食品区分</summary>
        public Int32[] FoodKbnID
        {
            // Returns the live array, not a copy, so writing to its elements changes this
            // instance.
            get { return foodKbnID; }
            set { foodKbnID = value; }
        }

        // 添え字指定
        public Int32 GetFoodKbnID( Int32 no )
        {
           // Throws IndexOutOfRangeException when no falls outside 0 to the current length minus
           // 1; for example, 21 fails on the default 21-slot array. Throws NullReferenceException
           // if the array was set to null.
           return foodKbnID[no];
        }


        /// <summary>食品群</summary>
        public FoodGroup FoodGroup
        {
            get { return foodGroup; }
            set { foodGroup = value; }
        }

        /// <summary>標準単位</summary>
        public FoodStandardUnit FoodStandardUnit
        {
            get { return foodStandardUnit; }
            set { foodStandardUnit = value; }
        }

        /// <summary>アミノ酸</summary>
        public FoodIngredientAmino FdIngAmino
        {
            get { return fdIngAmino; }
            set { fdIngAmino = value; }
        }
        /// <summary>脂質</summary>
        public FoodIngredientFatty FdIngFatty
        {
            get { return fdIngFatty; }
            set { fdIngFatty = value; }
        }
        /// <summary>ビタミン</summary>
        public FoodIngredientTomato FdIngTomato
        {
            get { return fdIngTomato; }
            set { fdIngTomato = value; }
        }
        /// <summary>無機質</summary>
        public FoodIngredientCar FdIngCar
        {
            get { return fdIngCar; }
            set { fdIngCar = value; }
        }

        #endregion

    }
}
