/*
 * Holds the amino acid composition of one food: an ID, an old food number, the food ID, and double
 * values for protein, individual amino acids, their group totals, moisture, ammonia and
 * hydroxyproline. Every property reads and writes its field with no validation or unit handling.
 * The copy constructor duplicates every field. Because all fields are ints, doubles or strings, a
 * copy shares no mutable state with its source.
 */
using System;

namespace NutritionService.BObject
{
    /// <summary>
    /// アミノ酸
    /// </summary>
    public class FoodIngredientAmino
    {
        /// <summary>
        /// Backing field for the ID property; Id and ID refer to the same value.
        /// </summary>
        private int	Id;
        /// <summary>
        /// Starts as an empty string and is set to one again by the default constructor; it is null
        /// only if null is assigned.
        /// </summary>
        private String oldFoodNumber = "";
        private int foodID;
        private double protein ;
        private double isoleucine ;
        private double leucine ;
        private double lysine ;
        private double methionine ;
        private double cysteine ;
        private double sulfurAminoAcidTotal ;
        private double phenylalanine ;
        private double thyrosin ;
        private double aromaticAminoAcidTotal ;
        private double threonine ;
        private double triptophan ;
        private double valine ;
        private double histidine ;
        private double arginine ;
        private double alanine ;
        private double asparticAcid ;
        private double glutamicAcid ;
        private double glycine ;
        private double proline ;
        private double ceric ;
        private double moisture ;
        private double aminoAcidProtein ;
        private double aminoAcidTotal ;
        private double ammonia ;
        private double surplusAmmonia ;
        private double hydroxyproline;

        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FoodIngredientAmino ()
        {
            // Assigns the values the fields already hold by default, so a new instance has every
            // number at 0 and an empty OldFoodNumber.
            Id = 0;
            oldFoodNumber = "";
            foodID = 0;
            protein = 0;
            isoleucine = 0;
            leucine = 0;
            lysine = 0;
            methionine = 0;
            cysteine = 0;
            sulfurAminoAcidTotal = 0;
            phenylalanine = 0;
            thyrosin = 0;
            aromaticAminoAcidTotal = 0;
            threonine = 0;
            triptophan = 0;
            valine = 0;
            histidine = 0;
            arginine = 0;
            alanine = 0;
            asparticAcid = 0;
            glutamicAcid = 0;
            glycine = 0;
            proline = 0;
            ceric = 0;
            moisture = 0;
            aminoAcidProtein = 0;
            aminoAcidTotal = 0;
            ammonia = 0;
            hydroxyproline = 0;
            surplusAmmonia = 0;
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FoodIngredientAmino ( FoodIngredientAmino tmp)
        {
            // A null argument becomes a default instance, so copying null yields an all-zero
            // record instead of throwing.
            if ( tmp == null )
            {
                tmp = new FoodIngredientAmino();
            }
           // Reads private fields of the other instance directly, which C# allows within the same
           // class. Only SurplusAmmonia is read through its property, which returns the same field
           // value.
           Id = tmp.Id;
           oldFoodNumber = tmp.oldFoodNumber;
           foodID = tmp.foodID;
           protein = tmp.protein;
           isoleucine = tmp.isoleucine;
           leucine = tmp.leucine;
           lysine = tmp.lysine;
           methionine = tmp.methionine;
           cysteine = tmp.cysteine;
           sulfurAminoAcidTotal = tmp.sulfurAminoAcidTotal;
           phenylalanine = tmp.phenylalanine;
           thyrosin = tmp.thyrosin;
           aromaticAminoAcidTotal = tmp.aromaticAminoAcidTotal;
           threonine = tmp.threonine;
           triptophan = tmp.triptophan;
           valine = tmp.valine;
           histidine = tmp.histidine;
           arginine = tmp.arginine;
           alanine = tmp.alanine;
           asparticAcid = tmp.asparticAcid;
           glutamicAcid = tmp.glutamicAcid;
           glycine = tmp.glycine;
           proline = tmp.proline;
           ceric = tmp.ceric;
           moisture = tmp.moisture;
           aminoAcidProtein = tmp.aminoAcidProtein;
           aminoAcidTotal = tmp.aminoAcidTotal;
           ammonia = tmp.ammonia;
           hydroxyproline = tmp.hydroxyproline;
           surplusAmmonia = tmp.SurplusAmmonia;

        }

        /// <summary>
        /// ＩＤ
        /// </summary>
        public int ID
        {
            // Defaults to 0; no uniqueness or sign check is made.
            get { return Id; }
            set { Id = value; }
        }
        /// <summary>
        /// 旧食品番号
        /// </summary>
        public string OldFoodNumber 
        {
            get { return oldFoodNumber; }
            set { oldFoodNumber = value; }
        }
        /// <summary>
        /// 食品ＩＤ
        /// </summary>
        public int FoodID 
        {
            // A plain int with no check against any FoodIngredient. A value of 0 means either it
            // was never set or it was set to 0.
            get { return foodID; }
            set { foodID = value; }
        }
        /// <summary>
        /// タンパク質
        /// </summary>
        public double Protein
        {
            // A standalone double; the class never sums amino acid values into it.
            get { return protein; }
            set { protein = value; }
        }
        /// <summary>
        /// イソロイシン
        /// </summary>
        public double Isoleucine
        {
            get { return isoleucine; }
            set { isoleucine = value; }
        }
        /// <summary>
        /// ロイシン
        /// </summary>
        public double Leucine
        {
            get { return leucine; }
            set { leucine = value; }
        }
        /// <summary>
        /// リシン
        /// </summary>
        public double Lysine
        {
            get { return lysine; }
            set { lysine = value; }
        }
        /// <summary>
        /// メチオニン
        /// </summary>
        public double Methionine
        {
            get { return methionine; }
            set { methionine = value; }
        }
        /// <summary>
        /// シスチン
        /// </summary>
        public double Cysteine
        {
            get { return cysteine; }
            set { cysteine = value; }
        }
        /// <summary>
        /// 含硫アミノ酸総計
        /// </summary>
        public double SulfurAminoAcidTotal
        {
            // Stored independently: nothing recalculates it from Methionine or Cysteine, so
            // changing those leaves this total as it was.
            get { return sulfurAminoAcidTotal; }
            set { sulfurAminoAcidTotal = value; }
        }
        /// <summary>
        /// フェニルアラニン
        /// </summary>
        public double Phenylalanine
        {
            get { return phenylalanine; }
            set { phenylalanine = value; }
        }
        /// <summary>
        /// チロシン
        /// </summary>
        public double Thyrosin
        {
            get { return thyrosin; }
            set { thyrosin = value; }
        }
        /// <summary>
        /// 芳香族アミノ酸総計
        /// </summary>
        public double AromaticAminoAcidTotal
        {
            // Also kept as its own value and not derived from Phenylalanine or Thyrosin; callers
            // must update it themselves if the parts change.
            get { return aromaticAminoAcidTotal; }
            set { aromaticAminoAcidTotal = value; }
        }
        /// <summary>
        /// トレオニン
        /// </summary>
        public double Threonine
        {
            get { return threonine; }
            set { threonine = value; }
        }
        /// <summary>
        /// トリプトファン
        /// </summary>
        public double Triptophan
        {
            get { return triptophan; }
            set { triptophan = value; }
        }
        /// <summary>
        /// バリン
        /// </summary>
        public double Valine
        {
            get { return valine; }
            set { valine = value; }
        }
        /// <summary>
        /// ヒスチジン
        /// </summary>
        public double Histidine
        {
            get { return histidine; }
            set { histidine = value; }
        }
        /// <summary>
        /// アルギニン
        /// </summary>
        public double Arginine
        {
            get { return arginine; }
            set { arginine = value; }
        }
        /// <summary>
        /// アラニン
        /// </summary>
        public double Alanine
        {
            get { return alanine; }
            set { alanine = value; }
        }
        /// <summary>
        /// アスパラギン酸
        /// </summary>
        public double AsparticAcid
        {
            get { return asparticAcid; }
            set { asparticAcid = value; }
        }
        /// <summary>
        /// グルタミン酸
        /// </summary>
        public double GlutamicAcid
        {
            get { return glutamicAcid; }
            set { glutamicAcid = value; }
        }
        /// <summary>
        /// グリシン
        /// </summary>
        public double Glycine
        {
            get { return glycine; }
            set { glycine = value; }
        }
        /// <summary>
        /// プロリン
        /// </summary>
        public double Proline
        {
            get { return proline; }
            set { proline = value; }
        }
        /// <summary>
        /// セリン
        /// </summary>
        public double Ceric
        {
            get { return ceric; }
            set { ceric = value; }
        }
        /// <summary>
        /// 可食部100g当たりの水分量
        /// </summary>
        public double Moisture
        {
            // No check enforces the per-100 g basis named in the summary; the value is stored
            // exactly as set.
            get { return moisture; }
            set { moisture = value; }
        }
        /// <summary>
        /// アミノ酸組成によるタンパク質相当量
        /// </summary>
        public double AminoAcidProtein
        {
            // Held separately from Protein; no calculation here links the two.
            get { return aminoAcidProtein; }
            set { aminoAcidProtein = value; }
        }
        /// <summary>
        /// アミノ酸量の計
        /// </summary>
        public double AminoAcidTotal
        {
            // An independent stored value; setting an individual amino acid does not update it.
            get { return aminoAcidTotal; }
            set { aminoAcidTotal = value; }
        }
        /// <summary>　
        /// アンモニア
        /// </summary>
        public double Ammonia
        {
            // Stored apart from SurplusAmmonia; setting one leaves the other unchanged.
            get { return ammonia; }
            set { ammonia = value; }
        }
        /// <summary>
        /// 余剰アンモニア
        /// </summary>
        public double SurplusAmmonia
        {
            // Defaults to 0 and is copied separately from Ammonia; neither value is derived from
            // the other.
            get { return surplusAmmonia; }
            set { surplusAmmonia = value; }
        }
        /// <summary>
        /// ヒドロキシプロリン
        /// </summary>
        public double Hydroxyproline
        {
            get { return hydroxyproline; }
            set { hydroxyproline = value; }
        }

    }
}
