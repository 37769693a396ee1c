/*
 * Holds one record of double values, most named after single fatty acids, plus group sums, fat,
 * water and related figures. The record is tied to a food by FoodID, with a row key ID and a
 * string OldFoodNumber. The default constructor sets the keys and every value except water to zero
 * or empty; water still starts at 0.0, the language default for a double. The copy constructor
 * copies every field, keys included, from another instance, or from an all-zero instance when
 * given null. Properties are plain get/set pairs with no checks and no derived values, and
 * ButyricAcid00 is a second name for the same stored value as ButyricAcid.
 */
namespace NutritionService.BObject
{
    using System.Data.SqlClient;

    public class FoodIngredientFatty
    {
        // Fields
        private int id;
        /// <summary>
        /// Ties the values to a food. This class's copy constructor carries it across, while
        /// FoodIngredientCar's does not.
        /// </summary>
        private int foodid;
        private double butyricacid;
        private double hexanoicacid;
        private double octanoicacid;
        private double decanoicacid;
        private double decenoicacid;
        private double lauricacid;
        private double myristicacid;
        private double myristoleicacid;
        private double pentadecanoicacid;
        private double ant150;
        private double pentadecenoicacid;
        private double palmiticacid;
        private double iso160;
        private double palmetoleicacid;
        private double hexadecatrienoicacid;
        private double heptadecanoicacid;
        private double ant170;
        private double heptadecenoicacid;
        private double stearicacid;
        private double oleicacid;
        private double linoleicacid;
        private double linolenicacid;
        private double ylinolenicacid;
        private double octadecatetraenoicacid;
        private double arachicacid;
        private double icosenoicacid;
        private double icosadienoicacid;
        private double icosatrienoicacidn6;
        private double icosatrienoicacidn3;
        private double icosatetraenoicacid;
        private double arachidonicacid;
        private double icosapentaenoicacid;
        private double behenicacid;
        private double docosenoicacid;
        private double docosadienoicacid;
        private double docosapentaenoicacidn3;
        private double docosapentaenoicacidn6;
        private double docosahexaenoicacid;
        private double lignocericacid;
        private double tetracosenoicacid;
        private double heptanoicAcid;
        private double tridecanoicAcid;
        private double hexadecadienoicAcid;
        private double hexadecatetraenoicAcid;
        private double henicosapentaenoicAcidn3;
        private double docosatetraenoicAcid;
        /// <summary>
        /// Stored group value. No code here adds the fields ending in n3 into it, so it matches
        /// them only if callers keep it so.
        /// </summary>
        private double n3polyvalent;
        /// <summary>
        /// Same rule as n3polyvalent, for the fields ending in n6.
        /// </summary>
        private double n6polyvalent;
        /// <summary>
        /// fat, the three group fields after it and fattyTotal are stored figures. None of them is
        /// computed from the per-acid fields above.
        /// </summary>
        private double fat;
        private double fattyAcidMonobalency;
        private double fattyAcidSaturation;
        private double fattyAcidPolyvalence;
        private double fattyTotal;
        /// <summary>
        /// The only double the default constructor does not list. It still reads 0.0 on a new
        /// instance because that is the default for a double field.
        /// </summary>
        private double water;
        private double triacylglycerol;
        private double shisubakusen;
        private double f18D1Total;
        private double octadecatrienoate;
        private double heputadekajien;
        private double octadecadienoic;
        /// <summary>
        /// Kept apart from the named acids. It is neither added to nor taken from any total in this
        /// class.
        /// </summary>
        private double unidentifiedFatty;
        /// <summary>
        /// Starts empty rather than null; the default constructor sets it to empty again, and the
        /// copy constructor copies it from the source.
        /// </summary>
        private string oldfoodnumber = "";

        // Methods
        public FoodIngredientFatty()
        {
            // Keys come first: a default record has ID 0, FoodID 0 and an empty OldFoodNumber
            // until a caller assigns them.
            this.id = 0;
            this.oldfoodnumber = "";
            this.foodid = 0;
            this.butyricacid = 0.0;
            this.hexanoicacid = 0.0;
            this.octanoicacid = 0.0;
            this.decanoicacid = 0.0;
            this.decenoicacid = 0.0;
            this.lauricacid = 0.0;
            this.myristicacid = 0.0;
            this.myristoleicacid = 0.0;
            this.pentadecanoicacid = 0.0;
            this.ant150 = 0.0;
            this.pentadecenoicacid = 0.0;
            this.palmiticacid = 0.0;
            this.iso160 = 0.0;
            this.palmetoleicacid = 0.0;
            this.hexadecatrienoicacid = 0.0;
            this.heptadecanoicacid = 0.0;
            this.ant170 = 0.0;
            this.heptadecenoicacid = 0.0;
            this.stearicacid = 0.0;
            this.oleicacid = 0.0;
            this.linoleicacid = 0.0;
            this.linolenicacid = 0.0;
            this.ylinolenicacid = 0.0;
            this.octadecatetraenoicacid = 0.0;
            this.arachicacid = 0.0;
            this.icosenoicacid = 0.0;
            this.icosadienoicacid = 0.0;
            this.icosatrienoicacidn6 = 0.0;
            this.icosatrienoicacidn3 = 0.0;
            this.icosatetraenoicacid = 0.0;
            this.arachidonicacid = 0.0;
            this.icosapentaenoicacid = 0.0;
            this.behenicacid = 0.0;
            this.docosenoicacid = 0.0;
            this.docosadienoicacid = 0.0;
            this.docosapentaenoicacidn3 = 0.0;
            this.docosapentaenoicacidn6 = 0.0;
            this.docosahexaenoicacid = 0.0;
            this.lignocericacid = 0.0;
            this.tetracosenoicacid = 0.0;
            this.heptanoicAcid = 0.0;
            this.tridecanoicAcid = 0.0;
            this.hexadecadienoicAcid = 0.0;
            this.hexadecatetraenoicAcid = 0.0;
            this.henicosapentaenoicAcidn3 = 0.0;
            this.docosatetraenoicAcid = 0.0;
            this.n3polyvalent = 0.0;
            this.n6polyvalent = 0.0;
            // The group and total fields start at 0.0 like the single acids. A fresh record
            // therefore has matching zeros throughout.
            this.fat = 0.0;
            this.fattyAcidMonobalency = 0.0;
            this.fattyAcidSaturation = 0.0;
            this.fattyAcidPolyvalence = 0.0;
            this.fattyTotal = 0.0;
            // water is not assigned between fattyTotal and triacylglycerol. It keeps the 0.0
            // language default, so a fresh instance still reads zero for Water.
            this.triacylglycerol = 0.0;
            this.shisubakusen = 0.0;
            this.f18D1Total = 0.0;
            this.octadecatrienoate = 0.0;
            this.heputadekajien = 0.0;
            this.octadecadienoic = 0.0;
            this.unidentifiedFatty = 0.0;
        }

        /// <summary>
        /// Copies every field from tmp, including ID, FoodID and OldFoodNumber, so the result is a
        /// full duplicate. Example: a source with ID 4, FoodID 7 and OleicAcid 1.3 gives a copy
        /// with the same three values. Setting the copy's OleicAcid to 2.0 afterwards leaves the
        /// source at 1.3, because doubles are copied by value.
        /// </summary>
        public FoodIngredientFatty(NutritionService.BObject.FoodIngredientFatty tmp)
        {
            // A null source is swapped for a fresh default instance, so passing null gives an
            // all-zero record with empty OldFoodNumber instead of an exception.
            if (tmp == null)
            {
                tmp = new NutritionService.BObject.FoodIngredientFatty();
            }
            this.id = tmp.id;
            // Source and copy share the same string reference. Strings are immutable, so assigning
            // OldFoodNumber on either one later does not affect the other.
            this.oldfoodnumber = tmp.oldfoodnumber;
            this.foodid = tmp.foodid;
            // From here on each double is read straight from tmp's private field, which is allowed
            // within the same class. No assignment depends on another, so their order does not
            // matter.
            this.butyricacid = tmp.butyricacid;
            this.hexanoicacid = tmp.hexanoicacid;
            this.octanoicacid = tmp.octanoicacid;
            this.decanoicacid = tmp.decanoicacid;
            this.decenoicacid = tmp.decenoicacid;
            this.lauricacid = tmp.lauricacid;
            this.myristicacid = tmp.myristicacid;
            this.myristoleicacid = tmp.myristoleicacid;
            this.pentadecanoicacid = tmp.pentadecanoicacid;
            this.ant150 = tmp.ant150;
            this.pentadecenoicacid = tmp.pentadecenoicacid;
            this.palmiticacid = tmp.palmiticacid;
            this.iso160 = tmp.iso160;
            this.palmetoleicacid = tmp.palmetoleicacid;
            this.hexadecatrienoicacid = tmp.hexadecatrienoicacid;
            this.heptadecanoicacid = tmp.heptadecanoicacid;
            this.ant170 = tmp.ant170;
            this.heptadecenoicacid = tmp.heptadecenoicacid;
            this.stearicacid = tmp.stearicacid;
            this.oleicacid = tmp.oleicacid;
            this.linoleicacid = tmp.linoleicacid;
            this.linolenicacid = tmp.linolenicacid;
            this.ylinolenicacid = tmp.ylinolenicacid;
            this.octadecatetraenoicacid = tmp.octadecatetraenoicacid;
            this.arachicacid = tmp.arachicacid;
            this.icosenoicacid = tmp.icosenoicacid;
            this.icosadienoicacid = tmp.icosadienoicacid;
            this.icosatrienoicacidn6 = tmp.icosatrienoicacidn6;
            this.icosatrienoicacidn3 = tmp.icosatrienoicacidn3;
            this.icosatetraenoicacid = tmp.icosatetraenoicacid;
            this.arachidonicacid = tmp.arachidonicacid;
            this.icosapentaenoicacid = tmp.icosapentaenoicacid;
            this.behenicacid = tmp.behenicacid;
            this.docosenoicacid = tmp.docosenoicacid;
            this.docosadienoicacid = tmp.docosadienoicacid;
            this.docosapentaenoicacidn3 = tmp.docosapentaenoicacidn3;
            this.docosapentaenoicacidn6 = tmp.docosapentaenoicacidn6;
            this.docosahexaenoicacid = tmp.docosahexaenoicacid;
            this.lignocericacid = tmp.lignocericacid;
            this.tetracosenoicacid = tmp.tetracosenoicacid;
            this.heptanoicAcid = tmp.heptanoicAcid;
            this.tridecanoicAcid = tmp.tridecanoicAcid;
            this.hexadecadienoicAcid = tmp.hexadecadienoicAcid;
            this.hexadecatetraenoicAcid = tmp.hexadecatetraenoicAcid;
            this.henicosapentaenoicAcidn3 = tmp.henicosapentaenoicAcidn3;
            this.docosatetraenoicAcid = tmp.docosatetraenoicAcid;
            this.n3polyvalent = tmp.n3polyvalent;
            this.n6polyvalent = tmp.n6polyvalent;
            // Group and total values are copied as stored. A copy keeps any mismatch between them
            // and the per-acid values exactly as in the source.
            this.fat = tmp.fat;
            this.fattyAcidMonobalency = tmp.fattyAcidMonobalency;
            this.fattyAcidSaturation = tmp.fattyAcidSaturation;
            this.fattyAcidPolyvalence = tmp.fattyAcidPolyvalence;
            this.fattyTotal = tmp.fattyTotal;
            // water is copied here even though the default constructor never assigns it. A copy of
            // a default instance still gets 0.0.
            this.water = tmp.water;
            this.triacylglycerol = tmp.triacylglycerol;
            this.shisubakusen = tmp.shisubakusen;
            this.f18D1Total = tmp.f18D1Total;
            this.octadecatrienoate = tmp.octadecatrienoate;
            this.heputadekajien = tmp.heputadekajien;
            this.octadecadienoic = tmp.octadecadienoic;
            // Any field added to the class stays at its default in copies unless it is also
            // assigned in this list.
            this.unidentifiedFatty = tmp.unidentifiedFatty;
        }

        // Properties
        public int ID
        {
            // The copy constructor carries this over, so a copy has the same ID as its source
            // until it is reassigned.
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// A direct pass-through like every double property here: negative, NaN or infinite values
        /// are stored unchanged.
        /// </summary>
        public double Fat
        {
            get { return this.fat; }
            set { this.fat = value; }
        }

        public double FattyAcidMonobalency
        {
            get { return this.fattyAcidMonobalency; }
            set { this.fattyAcidMonobalency = value; }
        }

        public double FattyAcidSaturation
        {
            get { return this.fattyAcidSaturation; }
            set { this.fattyAcidSaturation = value; }
        }

        public double FattyAcidPolyvalence
        {
            get { return this.fattyAcidPolyvalence; }
            set { this.fattyAcidPolyvalence = value; }
        }

        /// <summary>
        /// Not kept in step with the per-acid properties. Setting StearicAcid, for example, leaves
        /// FattyTotal as it was.
        /// </summary>
        public double FattyTotal
        {
            get { return this.fattyTotal; }
            set { this.fattyTotal = value; }
        }

        /// <summary>
        /// The setter accepts any string, including null, which replaces the empty starting value.
        /// </summary>
        public string OldFoodNumber
        {
            get { return this.oldfoodnumber; }
            set { this.oldfoodnumber = value; }
        }

        public int FoodID
        {
            // Copied along with ID, so a copy points at the same food as its source.
            get { return this.foodid; }
            set { this.foodid = value; }
        }

        /// <summary>
        /// Shares its backing field with ButyricAcid00 below. A write through either name is seen
        /// by both.
        /// </summary>
        public double ButyricAcid
        {
            get { return this.butyricacid; }
            set { this.butyricacid = value; }
        }

        /// <summary>
        /// Second accessor over butyricacid, with no separate stored value. After ButyricAcid00 =
        /// 3.2, ButyricAcid also reads 3.2, and the reverse holds.
        /// </summary>
        public double ButyricAcid00
        {
            get { return this.butyricacid; }
            set { this.butyricacid = value; }
        }

        public double HexanoicAcid
        {
            get { return this.hexanoicacid; }
            set { this.hexanoicacid = value; }
        }

        public double OctanoicAcid
        {
            get { return this.octanoicacid; }
            set { this.octanoicacid = value; }
        }

        public double DecanoicAcid
        {
            get { return this.decanoicacid; }
            set { this.decanoicacid = value; }
        }

        public double DecenoicAcid
        {
            get { return this.decenoicacid; }
            set { this.decenoicacid = value; }
        }

        public double LauricAcid
        {
            get { return this.lauricacid; }
            set { this.lauricacid = value; }
        }

        public double MyristicAcid
        {
            get { return this.myristicacid; }
            set { this.myristicacid = value; }
        }

        public double MyristoleicAcid
        {
            get { return this.myristoleicacid; }
            set { this.myristoleicacid = value; }
        }

        public double PentaDecanoicAcid
        {
            get { return this.pentadecanoicacid; }
            set { this.pentadecanoicacid = value; }
        }

        /// <summary>
        /// Exposes ant150 under the same name. Like the other doubles, it is zeroed by default and
        /// copied by the copy constructor.
        /// </summary>
        public double Ant150
        {
            get { return this.ant150; }
            set { this.ant150 = value; }
        }

        public double PentaDecenoicAcid
        {
            get { return this.pentadecenoicacid; }
            set { this.pentadecenoicacid = value; }
        }

        public double PalmiticAcid
        {
            get { return this.palmiticacid; }
            set { this.palmiticacid = value; }
        }

        /// <summary>
        /// Exposes iso160 under the same name, with the same zeroing and copying as the other
        /// doubles.
        /// </summary>
        public double Iso160
        {
            get { return this.iso160; }
            set { this.iso160 = value; }
        }

        public double PalmetoleicAcid
        {
            get { return this.palmetoleicacid; }
            set { this.palmetoleicacid = value; }
        }

        public double Hexadecatrienoicacid
        {
            get { return this.hexadecatrienoicacid; }
            set { this.hexadecatrienoicacid = value; }
        }

        public double HeptadecanoicAcid
        {
            get { return this.heptadecanoicacid; }
            set { this.heptadecanoicacid = value; }
        }

        public double Ant170
        {
            get { return this.ant170; }
            set { this.ant170 = value; }
        }

        public double HeptadecenoicAcid
        {
            get { return this.heptadecenoicacid; }
            set { this.heptadecenoicacid = value; }
        }

        public double StearicAcid
        {
            get { return this.stearicacid; }
            set { this.stearicacid = value; }
        }

        public double OleicAcid
        {
            get { return this.oleicacid; }
            set { this.oleicacid = value; }
        }

        public double LinoleicAcid
        {
            get { return this.linoleicacid; }
            set { this.linoleicacid = value; }
        }

        /// <summary>
        /// A separate field from ylinolenicacid below. The two values are never combined or checked
        /// against each other here.
        /// </summary>
        public double Linolenicacid
        {
            get { return this.linolenicacid; }
            set { this.linolenicacid = value; }
        }

        public double ylinolenicAcid
        {
            get { return this.ylinolenicacid; }
            set { this.ylinolenicacid = value; }
        }

        public double OctadecatetraenoicAcid
        {
            get { return this.octadecatetraenoicacid; }
            set { this.octadecatetraenoicacid = value; }
        }

        public double ArachicAcid
        {
            get { return this.arachicacid; }
            set { this.arachicacid = value; }
        }

        public double IcosenoicAcid
        {
            get { return this.icosenoicacid; }
            set { this.icosenoicacid = value; }
        }

        public double IcosadienoicAcid
        {
            get { return this.icosadienoicacid; }
            set { this.icosadienoicacid = value; }
        }

        /// <summary>
        /// The n6 and n3 variants are two independent fields. Setting one leaves the other
        /// unchanged, and neither feeds N6polyvalent or N3polyvalent.
        /// </summary>
        public double IcosatrienoicAcidn6
        {
            get { return this.icosatrienoicacidn6; }
            set { this.icosatrienoicacidn6 = value; }
        }

        public double IcosatrienoicAcidn3
        {
            get { return this.icosatrienoicacidn3; }
            set { this.icosatrienoicacidn3 = value; }
        }

        public double IcosatetraenoicAcid
        {
            get { return this.icosatetraenoicacid; }
            set { this.icosatetraenoicacid = value; }
        }

        public double ArachidonicAcid
        {
            get { return this.arachidonicacid; }
            set { this.arachidonicacid = value; }
        }

        public double IcosapentaenoicAcid
        {
            get { return this.icosapentaenoicacid; }
            set { this.icosapentaenoicacid = value; }
        }

        public double BehenicAcid
        {
            get { return this.behenicacid; }
            set { this.behenicacid = value; }
        }

        public double DocosenoicAcid
        {
            get { return this.docosenoicacid; }
            set { this.docosenoicacid = value; }
        }

        public double DocosadienoicAcid
        {
            get { return this.docosadienoicacid; }
            set { this.docosadienoicacid = value; }
        }

        /// <summary>
        /// Like the icosatrienoic pair, these two variants are stored and copied separately.
        /// </summary>
        public double DocosapentaenoicAcidn3
        {
            get { return this.docosapentaenoicacidn3; }
            set { this.docosapentaenoicacidn3 = value; }
        }

        public double DocosapentaenoicAcidn6
        {
            get { return this.docosapentaenoicacidn6; }
            set { this.docosapentaenoicacidn6 = value; }
        }

        public double DocosahexaenoicAcid
        {
            get { return this.docosahexaenoicacid; }
            set { this.docosahexaenoicacid = value; }
        }

        public double LignocericAcid
        {
            get { return this.lignocericacid; }
            set { this.lignocericacid = value; }
        }

        public double TetracosenoicAcid
        {
            get { return this.tetracosenoicacid; }
            set { this.tetracosenoicacid = value; }
        }

        public double HeptanoicAcid
        {
            get { return this.heptanoicAcid; }
            set { this.heptanoicAcid = value; }
        }

        public double TridecanoicAcid
        {
            get { return this.tridecanoicAcid; }
            set { this.tridecanoicAcid = value; }
        }

        public double HexadecadienoicAcid
        {
            get { return this.hexadecadienoicAcid; }
            set { this.hexadecadienoicAcid = value; }
        }

        public double HexadecatetraenoicAcid
        {
            get { return this.hexadecatetraenoicAcid; }
            set { this.hexadecatetraenoicAcid = value; }
        }

        public double HenicosapentaenoicAcidn3
        {
            get { return this.henicosapentaenoicAcidn3; }
            set { this.henicosapentaenoicAcidn3 = value; }
        }

        public double DocosatetraenoicAcid
        {
            get { return this.docosatetraenoicAcid; }
            set { this.docosatetraenoicAcid = value; }
        }

        /// <summary>
        /// Returns the stored value only. It does not change when DocosahexaenoicAcid or the
        /// properties ending in n3 are set.
        /// </summary>
        public double N3polyvalent
        {
            get { return this.n3polyvalent; }
            set { this.n3polyvalent = value; }
        }

        /// <summary>
        /// Returns the stored value only, independent of the properties ending in n6.
        /// </summary>
        public double N6polyvalent
        {
            get { return this.n6polyvalent; }
            set { this.n6polyvalent = value; }
        }

        /// <summary>
        /// Reads 0.0 on a default instance even though the default constructor skips it.
        /// </summary>
        public double Water
        {
            get { return this.water; }
            set { this.water = value; }
        }

        public double Triacylglycerol
        {
            get { return this.triacylglycerol; }
            set { this.triacylglycerol = value; }
        }

        public double Shisubakusen
        {
            get { return this.shisubakusen; }
            set { this.shisubakusen = value; }
        }

        /// <summary>
        /// Stored total, not summed from OleicAcid or any other field in this class.
        /// </summary>
        public double F18D1Total
        {
            get { return this.f18D1Total; }
            set { this.f18D1Total = value; }
        }

        public double Octadecatrienoate
        {
            get { return this.octadecatrienoate; }
            set { this.octadecatrienoate = value; }
        }

        public double Heputadekajien
        {
            get { return this.heputadekajien; }
            set { this.heputadekajien = value; }
        }

        public double Octadecadienoic
        {
            get { return this.octadecadienoic; }
            set { this.octadecadienoic = value; }
        }

        /// <summary>
        /// Like every other value here, it has no link to FattyTotal or Fat. Setting it changes
        /// only this field.
        /// </summary>
        public double UnidentifiedFatty
        {
            get { return this.unidentifiedFatty; }
            set { this.unidentifiedFatty = value; }
        }
    }
}
