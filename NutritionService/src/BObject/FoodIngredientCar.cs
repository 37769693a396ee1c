/*
 * Holds one record of double-valued components for a food, tied to it by FoodID, with a row key ID
 * and a string OldFoodNumber. The default constructor sets every double to 0.0. The copy
 * constructor copies only the double fields from another instance, and uses an all-zero instance
 * when given null. Each property reads and writes its own backing field with no range check,
 * rounding or update of any other field. So ChoavlTotal, OaTotal and DietaryFiberGross hold
 * whatever was last assigned; they are not worked out from their parts anywhere here.
 */
namespace NutritionService.BObject
{
    public class FoodIngredientCar
    {
        // Fields
        private int id;
        /// <summary>
        /// Links the record to a food. It starts at 0, is not assigned by either constructor, and
        /// is not carried into copies.
        /// </summary>
        private int foodID;
        private double water;
        private double choavlm;
        private double starch;
        private double glus;
        private double frus;
        private double gals;
        private double sucs;
        private double mals;
        private double lacs;
        private double tres;
        /// <summary>
        /// Stored total, separate from glus through tres. Nothing in this class sums those fields
        /// into it, so the two agree only if callers set both.
        /// </summary>
        private double choavlTotal;
        private double sortl;
        private double mantl;
        private double forac;
        private double aceac;
        private double glyclac;
        private double lacac;
        private double glucac;
        private double oxalac;
        private double malonicac;
        private double sucac;
        private double fumac;
        private double malac;
        private double tarac;
        private double gluakac;
        private double citac;
        private double salac;
        private double pchouac;
        private double caffac;
        private double ferac;
        private double chlrac;
        private double quinac;
        private double orotic;
        /// <summary>
        /// Stored total for the group of fields from forac through orotic. Like choavlTotal, it is
        /// never worked out from those fields.
        /// </summary>
        private double oaTotal;
        private double pirogurutamin;
        private double puropion;
        private double suiyousei;
        private double lowDietaryFiberWaterSolubility;
        private double nansyoukasei;
        private double dietaryFiberInsolubility;
        private double highDietaryFiberWaterSolubility;
        /// <summary>
        /// Gross value kept apart from the fiber fields above it. No code here adds them up, so
        /// changing one fiber field leaves this one as it was.
        /// </summary>
        private double dietaryFiberGross;
        /// <summary>
        /// Starts empty rather than null. The copy constructor never assigns it, so a copy also
        /// reports an empty OldFoodNumber.
        /// </summary>
        private string oldfoodnumber = "";

        // Methods
        public FoodIngredientCar()
        {
            // Doubles already default to 0.0. The explicit list leaves id, foodID and
            // oldfoodnumber at 0, 0 and the empty initializer.
            this.water = 0.0;
            this.choavlm = 0.0;
            this.starch = 0.0;
            this.glus = 0.0;
            this.frus = 0.0;
            this.gals = 0.0;
            this.sucs = 0.0;
            this.mals = 0.0;
            this.lacs = 0.0;
            this.tres = 0.0;
            this.choavlTotal = 0.0;
            this.sortl = 0.0;
            this.mantl = 0.0;
            this.forac = 0.0;
            this.aceac = 0.0;
            this.glyclac = 0.0;
            this.lacac = 0.0;
            this.glucac = 0.0;
            this.oxalac = 0.0;
            this.malonicac = 0.0;
            this.sucac = 0.0;
            this.fumac = 0.0;
            this.malac = 0.0;
            this.tarac = 0.0;
            this.gluakac = 0.0;
            this.citac = 0.0;
            this.salac = 0.0;
            this.pchouac = 0.0;
            this.caffac = 0.0;
            this.ferac = 0.0;
            this.chlrac = 0.0;
            this.quinac = 0.0;
            this.orotic = 0.0;
            this.oaTotal = 0.0;
            this.pirogurutamin = 0.0;
            this.puropion = 0.0;
            this.suiyousei = 0.0;
            this.lowDietaryFiberWaterSolubility = 0.0;
            this.nansyoukasei = 0.0;
            this.dietaryFiberInsolubility = 0.0;
            this.highDietaryFiberWaterSolubility = 0.0;
            this.dietaryFiberGross = 0.0;
        }

        /// <summary>
        /// Builds a copy from tmp by assigning the double fields one by one; id, foodID and
        /// oldfoodnumber are not copied. Example: a source with FoodID 7 and Water 12.5 gives a
        /// copy with Water 12.5, FoodID 0 and ID 0. A caller that needs the keys must set them
        /// again on the copy.
        /// </summary>
        public FoodIngredientCar(NutritionService.BObject.FoodIngredientCar tmp)
        {
            // A null source is swapped for a fresh default instance. So new
            // FoodIngredientCar(null) returns an all-zero record instead of throwing.
            if (tmp == null)
            {
                tmp = new NutritionService.BObject.FoodIngredientCar();
            }
            // Reading tmp's private fields directly is allowed because tmp is the same class. No
            // field here depends on another, so the order of the assignments does not change the
            // result.
            this.water = tmp.water;
            this.choavlm = tmp.choavlm;
            this.starch = tmp.starch;
            this.glus = tmp.glus;
            this.frus = tmp.frus;
            this.gals = tmp.gals;
            this.sucs = tmp.sucs;
            this.mals = tmp.mals;
            this.lacs = tmp.lacs;
            this.tres = tmp.tres;
            // Copied as stored, not recomputed from the copied glus through tres values. Any
            // difference between the total and its parts in the source is kept in the copy.
            this.choavlTotal = tmp.choavlTotal;
            this.sortl = tmp.sortl;
            this.mantl = tmp.mantl;
            this.forac = tmp.forac;
            this.aceac = tmp.aceac;
            this.glyclac = tmp.glyclac;
            this.lacac = tmp.lacac;
            this.glucac = tmp.glucac;
            this.oxalac = tmp.oxalac;
            this.malonicac = tmp.malonicac;
            this.sucac = tmp.sucac;
            this.fumac = tmp.fumac;
            this.malac = tmp.malac;
            this.tarac = tmp.tarac;
            this.gluakac = tmp.gluakac;
            this.citac = tmp.citac;
            this.salac = tmp.salac;
            this.pchouac = tmp.pchouac;
            this.caffac = tmp.caffac;
            this.ferac = tmp.ferac;
            this.chlrac = tmp.chlrac;
            this.quinac = tmp.quinac;
            this.orotic = tmp.orotic;
            this.oaTotal = tmp.oaTotal;
            this.pirogurutamin = tmp.pirogurutamin;
            this.puropion = tmp.puropion;
            this.suiyousei = tmp.suiyousei;
            // Fields are assigned in declaration order, which differs from the order of the fiber
            // properties below. Any field added to the class stays at 0.0 in copies unless it is
            // also assigned here.
            this.lowDietaryFiberWaterSolubility = tmp.lowDietaryFiberWaterSolubility;
            this.nansyoukasei = tmp.nansyoukasei;
            this.dietaryFiberInsolubility = tmp.dietaryFiberInsolubility;
            this.highDietaryFiberWaterSolubility = tmp.highDietaryFiberWaterSolubility;
            this.dietaryFiberGross = tmp.dietaryFiberGross;
        }

        // Properties
        public int ID
        {
            // The copy constructor skips this field, so every copy starts with ID 0 whatever the
            // source held.
            get { return this.id; }
            set { this.id = value; }
        }

        public int FoodID
        {
            // Also left at 0 in copies, so a copied record is not tied to the source's food until
            // FoodID is set.
            get { return this.foodID; }
            set { this.foodID = value; }
        }

        public string OldFoodNumber
        {
            // The setter accepts any string, including null, which replaces the empty starting
            // value.
            get { return this.oldfoodnumber; }
            set { this.oldfoodnumber = value; }
        }

        public double Water
        {
            // Like every double property in this class, a direct pass-through: negative values,
            // NaN and infinities are stored unchanged.
            get { return this.water; }
            set { this.water = value; }
        }

        public double Choavlm
        {
            get { return this.choavlm; }
            set { this.choavlm = value; }
        }

        public double Starch
        {
            get { return this.starch; }
            set { this.starch = value; }
        }

        public double Glus
        {
            get { return this.glus; }
            set { this.glus = value; }
        }

        public double Frus
        {
            get { return this.frus; }
            set { this.frus = value; }
        }

        public double Gals
        {
            get { return this.gals; }
            set { this.gals = value; }
        }

        public double Sucs
        {
            get { return this.sucs; }
            set { this.sucs = value; }
        }

        public double Mals
        {
            get { return this.mals; }
            set { this.mals = value; }
        }

        public double Lacs
        {
            get { return this.lacs; }
            set { this.lacs = value; }
        }

        public double Tres
        {
            get { return this.tres; }
            set { this.tres = value; }
        }

        public double ChoavlTotal
        {
            // Setting Glus, Frus or the other parts does not change this value, and setting this
            // does not change them.
            get { return this.choavlTotal; }
            set { this.choavlTotal = value; }
        }

        public double Sortl
        {
            get { return this.sortl; }
            set { this.sortl = value; }
        }

        public double Mantl
        {
            get { return this.mantl; }
            set { this.mantl = value; }
        }

        public double Forac
        {
            get { return this.forac; }
            set { this.forac = value; }
        }

        public double Aceac
        {
            get { return this.aceac; }
            set { this.aceac = value; }
        }

        public double Glyclac
        {
            get { return this.glyclac; }
            set { this.glyclac = value; }
        }

        public double Lacac
        {
            get { return this.lacac; }
            set { this.lacac = value; }
        }

        public double Glucac
        {
            get { return this.glucac; }
            set { this.glucac = value; }
        }

        public double Oxalac
        {
            get { return this.oxalac; }
            set { this.oxalac = value; }
        }

        public double Malonicac
        {
            get { return this.malonicac; }
            set { this.malonicac = value; }
        }

        public double Sucac
        {
            get { return this.sucac; }
            set { this.sucac = value; }
        }

        public double Fumac
        {
            get { return this.fumac; }
            set { this.fumac = value; }
        }

        public double Malac
        {
            get { return this.malac; }
            set { this.malac = value; }
        }

        public double Tarac
        {
            get { return this.tarac; }
            set { this.tarac = value; }
        }

        public double Gluakac
        {
            get { return this.gluakac; }
            set { this.gluakac = value; }
        }

        public double Citac
        {
            get { return this.citac; }
            set { this.citac = value; }
        }

        public double Salac
        {
            get { return this.salac; }
            set { this.salac = value; }
        }

        public double Pchouac
        {
            get { return this.pchouac; }
            set { this.pchouac = value; }
        }

        public double Caffac
        {
            get { return this.caffac; }
            set { this.caffac = value; }
        }

        public double Ferac
        {
            get { return this.ferac; }
            set { this.ferac = value; }
        }

        public double Chlrac
        {
            get { return this.chlrac; }
            set { this.chlrac = value; }
        }

        public double Quinac
        {
            get { return this.quinac; }
            set { this.quinac = value; }
        }

        public double Orotic
        {
            get { return this.orotic; }
            set { this.orotic = value; }
        }

        public double OaTotal
        {
            // Independent of Forac through Orotic. Reading it returns only what was last assigned
            // or copied.
            get { return this.oaTotal; }
            set { this.oaTotal = value; }
        }

        public double Pirogurutamin
        {
            get { return this.pirogurutamin; }
            set { this.pirogurutamin = value; }
        }

        public double Puropion
        {
            get { return this.puropion; }
            set { this.puropion = value; }
        }

        public double Suiyousei
        {
            get { return this.suiyousei; }
            set { this.suiyousei = value; }
        }

        /// <summary>
        /// The fiber properties are declared in a different order from their fields. Each still
        /// reads and writes the field of the same name.
        /// </summary>
        public double DietaryFiberInsolubility
        {
            get { return this.dietaryFiberInsolubility; }
            set { this.dietaryFiberInsolubility = value; }
        }

        public double LowDietaryFiberWaterSolubility
        {
            get { return this.lowDietaryFiberWaterSolubility; }
            set { this.lowDietaryFiberWaterSolubility = value; }
        }

        public double HighDietaryFiberWaterSolubility
        {
            get { return this.highDietaryFiberWaterSolubility; }
            set { this.highDietaryFiberWaterSolubility = value; }
        }

        public double Nansyoukasei
        {
            get { return this.nansyoukasei; }
            set { this.nansyoukasei = value; }
        }

        public double DietaryFiberGross
        {
            // Returns the stored gross value. Setting Suiyousei, Nansyoukasei or the three other
            // fiber properties does not update it.
            get { return this.dietaryFiberGross; }
            set { this.dietaryFiberGross = value; }
        }
    }
}
