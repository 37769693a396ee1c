/*
 * Combines per-item nutrient values into PrFoodKbnData rows for totals and averages. Input comes
 * as four parallel groups of ingredient objects (Tomato, Fatty, Amino, Car), indexed alongside a
 * double weight array. The arrays are either turned into one row per index, with a previous list
 * of rows added on, or summed into a single row. Rows can then be collapsed into a grand total and
 * divided by a count. No state is kept between calls, so the caller carries running totals
 * forward, and every nutrient field has its own explicit line in each method.
 */
using System.Collections.Generic;

using NutritionService;
using NutritionService.BObject;

namespace NutritionStatistics.UserControlClasses
{
    /// <summary>
    /// Static helpers that total nutrient rows and divide them by a count. Each helper returns new
    /// PrFoodKbnData objects and leaves its inputs unchanged, except that the instance
    /// TotalFoodKbnData zeroes VitaminB1 in the Tomato array it is given.
    /// </summary>
    public class DataCalc
    {
        /// <summary>
        /// Combines the four separate nutrient groups for one menu into a single row labelled with
        /// MenuName. Values are copied as given, with no weighting and no summing. All four
        /// arguments must be non-null, or reading their properties throws NullReferenceException.
        /// </summary>
        public static PrFoodKbnData SetMenuEiyouData(string MenuName,FoodIngredientTomato Tomato,FoodIngredientFatty Fatty,FoodIngredientAmino Amino,FoodIngredientCar Car)
        {
            // AllWeight, Average and FoodKbnMasterID are not set here, so callers that need them
            // must assign them afterwards.
            PrFoodKbnData resultDat = new PrFoodKbnData
            {
                FoodKbnName = MenuName,
                Calorie = Tomato.Calorie,
                CaloriekJ = Tomato.CaloriekJ,
                Moisture = Tomato.Moisture,
                AminoAcidProtein = Tomato.AminoAcidProtein,
                Protein = Tomato.Protein,
                Triacylglycerol = Tomato.Triacylglycerol,
                Cholestrol = Tomato.Cholestrol,
                Fat = Tomato.Fat,
                Choavlm = Tomato.Choavlm,
                Situryoutansui = Tomato.Situryoutansui,
                Sasihikitansui = Tomato.Sasihikitansui,
                Toualc = Tomato.Toualc,
                Calcium = Tomato.Calcium,
                Oa = Tomato.Oa,
                Sugariness = Tomato.Sugariness,
                Ash = Tomato.Ash,
                Sodium = Tomato.Sodium,
                Carbohydrate = Tomato.Carbohydrate,
                Potassium = Tomato.Potassium,
                Magnesium = Tomato.Magnesium,
                Phosphorus = Tomato.Phosphorus,
                Iron = Tomato.Iron,
                Zinc = Tomato.Zinc,
                Copper = Tomato.Copper,
                Manganese = Tomato.Manganese,
                Iodine = Tomato.Iodine,
                Selenium = Tomato.Selenium,
                Chromium = Tomato.Chromium,
                Moriputen = Tomato.Moriputen,
                Retinol = Tomato.Retinol,
                CarotinAlpha = Tomato.CarotinAlpha,
                CarotinBeta = Tomato.CarotinBeta,
                Criptokisantin = Tomato.Criptokisantin,
                BetaCarotinEquivalence = Tomato.BetaCarotinEquivalence,
                RetinolEquivalance = Tomato.RetinolEquivalance,
                VitaminD = Tomato.VitaminD,
                TocopherolAlpha = Tomato.TocopherolAlpha,
                TocopherolBeta = Tomato.TocopherolBeta,
                TocopherolGamma = Tomato.TocopherolGamma,
                TocopherolDelta = Tomato.TocopherolDelta,
                VitaminK = Tomato.VitaminK,
                VitaminB1 = Tomato.VitaminB1,
                VitaminB2 = Tomato.VitaminB2,
                Niacin = Tomato.Niacin,
                NiacinEquivalent =Tomato.NiacinEquivalent,
                VitaminB6 = Tomato.VitaminB6,
                VitaminB12 = Tomato.VitaminB12,
                FolicAcid = Tomato.FolicAcid,
                PantothenicAcid = Tomato.PantothenicAcid,
                Piochin = Tomato.Piochin,
                VitaminC = Tomato.VitaminC,
                Alc = Tomato.Alc,
                SaltSuitableQuantity = Tomato.SaltSuitableQuantity,
                Isoleucine = Amino.Isoleucine,
                Leucine = Amino.Leucine,
                Lysine = Amino.Lysine,
                Methionine = Amino.Methionine,
                Cysteine = Amino.Cysteine,
                Phenylalanine = Amino.Phenylalanine,
                Thyrosin = Amino.Thyrosin,
                Threonine = Amino.Threonine,
                Triptophan = Amino.Triptophan,
                Valine = Amino.Valine,
                Histidine = Amino.Histidine,
                Arginine = Amino.Arginine,
                Alanine = Amino.Alanine,
                AsparticAcid = Amino.AsparticAcid,
                GlutamicAcid = Amino.GlutamicAcid,
                Glycine = Amino.Glycine,  
                Proline =  Amino.Proline,
                Ceric = Amino.Ceric,
                Hydroxyproline = Amino.Hydroxyproline,
                SulfurAminoAcidTotal = Amino.SulfurAminoAcidTotal,
                AromaticAminoAcidTotal = Amino.AromaticAminoAcidTotal,
                AminoAcidTotal = Amino.AminoAcidTotal,
                Ammonia = Amino.Ammonia,
                SurplusAmmonia =  Amino.SurplusAmmonia,
                FattyTotal = Fatty.FattyTotal,
                FattyAcidSaturation = Fatty.FattyAcidSaturation,
                FattyAcidMonobalency = Fatty.FattyAcidMonobalency,
                FattyAcidPolyvalence = Fatty.FattyAcidPolyvalence,
                N3polyvalent = Fatty.N3polyvalent,
                N6polyvalent = Fatty.N6polyvalent,
                Butyricacid = Fatty.ButyricAcid,
                Hexanoicacid = Fatty.HexanoicAcid,
                HeptanoicAcid = Fatty.HeptanoicAcid,
                Octanoicacid = Fatty.OctanoicAcid,
                Decanoicacid = Fatty.DecanoicAcid,
                Lauricacid = Fatty.LauricAcid,
                TridecanoicAcid = Fatty.TridecanoicAcid,
                Myristicacid = Fatty.MyristicAcid,
                Pentadecanoicacid = Fatty.PentaDecanoicAcid,
                Ant150 = Fatty.Ant150,
                Palmiticacid = Fatty.PalmiticAcid,
                Iso160 = Fatty.Iso160,
                Heptadecanoicacid = Fatty.HeptadecanoicAcid,
                Ant170 = Fatty.Ant170,
                Stearicacid = Fatty.StearicAcid,
                Arachicacid = Fatty.ArachicAcid,
                Behenicacid = Fatty.BehenicAcid,
                Lignocericacid = Fatty.LignocericAcid,
                Decenoicacid = Fatty.DecenoicAcid,
                Myristoleicacid = Fatty.MyristoleicAcid,
                Pentadecenoicacid = Fatty.PentaDecenoicAcid,
                Palmetoleicacid = Fatty.PalmetoleicAcid,
                Heptadecenoicacid = Fatty.HeptadecenoicAcid,
                F18D1Total = Fatty.F18D1Total,
                Oleicacid = Fatty.OleicAcid,
                Shisubakusen =  Fatty.Shisubakusen,
                Icosenoicacid = Fatty.IcosenoicAcid,
                Docosenoicacid = Fatty.DocosenoicAcid,
                Tetracosenoicacid = Fatty.TetracosenoicAcid,
                HexadecadienoicAcid = Fatty.HexadecadienoicAcid,
                Hexadecatrienoicacid = Fatty.Hexadecatrienoicacid,
                HexadecatetraenoicAcid = Fatty.HexadecatetraenoicAcid,
                Linoleicacid = Fatty.LinoleicAcid,
                LinolenicAcid = Fatty.Linolenicacid,
                Ylinolenicacid = Fatty.ylinolenicAcid,
                Octadecatetraenoicacid = Fatty.OctadecatetraenoicAcid,
                Icosadienoicacid = Fatty.IcosadienoicAcid,
                Icosatrienoicacidn6 = Fatty.IcosatrienoicAcidn6,
                Icosatrienoicacidn3 = Fatty.IcosatrienoicAcidn3,
                Icosapentaenoicacid = Fatty.IcosapentaenoicAcid,
                Arachidonicacid = Fatty.ArachidonicAcid,
                Icosatetraenoicacid = Fatty.IcosatetraenoicAcid,
                HenicosapentaenoicAcidn3 = Fatty.HenicosapentaenoicAcidn3,
                Docosadienoicacid = Fatty.DocosadienoicAcid,
                DocosatetraenoicAcid = Fatty.DocosatetraenoicAcid,
                Docosapentaenoicacidn3 = Fatty.DocosapentaenoicAcidn3,
                Docosapentaenoicacidn6 =Fatty.DocosapentaenoicAcidn6,
                Docosahexaenoicacid = Fatty.DocosahexaenoicAcid,
                UnidentifiedFatty = Fatty.UnidentifiedFatty,
                Starch = Car.Starch,
                Glus = Car.Glus,
                Frus = Car.Frus,
                Gals = Car.Gals,
                Sucs = Car.Sucs,
                Mals = Car.Mals,
                Lacs = Car.Lacs,
                Tres = Car.Tres,
                ChoavlTotal = Car.ChoavlTotal,
                Sortl = Car.Sortl, 
                Mantl = Car.Mantl,
                Forac = Car.Forac,
                Aceac = Car.Aceac,
                Glyclac = Car.Glyclac,
                Lacac = Car.Lacac,
                Glucac = Car.Glucac,
                Oxalac = Car.Oxalac,
                Malonicac = Car.Malonicac,
                Sucac = Car.Sucac,
                Fumac = Car.Fumac,
                Malac = Car.Malac,
                Tarac = Car.Tarac,
                Gluakac = Car.Gluakac,
                Citac = Car.Citac,
                Salac = Car.Salac,
                Pchouac = Car.Pchouac,
                Caffac = Car.Caffac,
                Ferac = Car.Ferac,
                Chlrac = Car.Chlrac,
                Quinac = Car.Quinac,
                Orotic = Car.Orotic,
                Pirogurutamin = Car.Pirogurutamin,
                Puropion = Car.Puropion,
                OaTotal = Car.OaTotal,
                Suiyousei = Car.Suiyousei,
                DietaryFiberInsolubility = Car.DietaryFiberInsolubility,
                LowDietaryFiberWaterSolubility = Car.LowDietaryFiberWaterSolubility,
                HighDietaryFiberWaterSolubility = Car.HighDietaryFiberWaterSolubility,
                Nansyoukasei = Car.Nansyoukasei,
                DietaryFiberGross = Car.DietaryFiberGross
            };
            // The returned row holds exactly what the four group objects held, with nothing scaled
            // or recomputed. Several Fatty properties differ from their PrFoodKbnData targets only
            // in letter case. For example, Butyricacid takes Fatty.ButyricAcid, and LinolenicAcid
            // takes Fatty.Linolenicacid. The pairing therefore cannot be read off the names. When
            // a property is renamed or added on either side, this initializer has to be matched by
            // hand, line by line.
            return resultDat;
        }

        /// <summary>
        /// Builds one row per entry of Weight, then adds the matching row of inDat onto it. Calling
        /// this repeatedly with the previous result as inDat gives cumulative per-category totals.
        /// The arrays must be parallel, each at least Weight.Length long, and their entries must
        /// not be null.
        /// </summary>
        public static List<PrFoodKbnData> SetFoodKbnData(List<PrFoodKbnData> inDat , double[] Weight , 
                                                                FoodIngredientTomato[] Tomato , FoodIngredientFatty[] Fatty,
                                                                FoodIngredientAmino[] Amino , FoodIngredientCar[] Car)
        {
            // Each row is built fresh, so the arrays passed in are only read here and never
            // changed.
            List<PrFoodKbnData> retList = new List<PrFoodKbnData>();
            // One pass per category index, with the bound taken only from Weight. With three
            // weights and four-entry group arrays, the fourth entries are ignored. With fewer
            // group entries than weights, indexing throws IndexOutOfRangeException. An empty
            // Weight array skips this loop and leaves retList empty. The second loop then throws
            // ArgumentOutOfRangeException unless inDat is empty too.
            for (int i = 0; i < Weight.Length; i++)
            {
                // A new row on every pass keeps each list entry a separate object. If one object
                // were reused across passes, every entry would be the same reference, and all
                // categories would be summed together into it.
                PrFoodKbnData dat = new PrFoodKbnData();
                // IDs start at 1 and follow array position, so index 0 becomes category 1. The
                // category order of the input arrays therefore decides the IDs.
                dat.FoodKbnMasterID = i + 1;
                // The name is left empty here, and no name is carried over from inDat. Callers
                // must fill in the display name themselves.
                dat.FoodKbnName = "";
                // dat is newly created, so this += starts from the value PrFoodKbnData gives by
                // default. For a numeric field with no initializer, that default is zero.
                dat.AllWeight += Weight[i];
                // Tomato[i] supplies the fields from Calorie to SaltSuitableQuantity, and their
                // names match PrFoodKbnData one to one. Because dat is new, each field here ends
                // as its starting value plus the Tomato[i] value. Only the second loop below mixes
                // in earlier totals.
                dat.Calorie += Tomato[i].Calorie;
                dat.CaloriekJ += Tomato[i].CaloriekJ;
                dat.Moisture += Tomato[i].Moisture;
                dat.AminoAcidProtein += Tomato[i].AminoAcidProtein;
                dat.Protein += Tomato[i].Protein;
                dat.Triacylglycerol += Tomato[i].Triacylglycerol;
                dat.Cholestrol += Tomato[i].Cholestrol;
                dat.Fat += Tomato[i].Fat;
                // Each field, including the ones that look like subtotals, is added as stored and
                // never recomputed from other fields. A category row therefore holds exactly the
                // sum of what its inputs held, even where an input's subtotal does not match its
                // parts.
                dat.Choavlm += Tomato[i].Choavlm;
                dat.Situryoutansui += Tomato[i].Situryoutansui;
                dat.Sasihikitansui += Tomato[i].Sasihikitansui;
                dat.Toualc += Tomato[i].Toualc;
                dat.Calcium += Tomato[i].Calcium;
                dat.Oa += Tomato[i].Oa;
                dat.Sugariness += Tomato[i].Sugariness;
                dat.Ash += Tomato[i].Ash;
                dat.Sodium += Tomato[i].Sodium;
                dat.Carbohydrate += Tomato[i].Carbohydrate;
                dat.Potassium += Tomato[i].Potassium;
                dat.Magnesium += Tomato[i].Magnesium;
                dat.Phosphorus += Tomato[i].Phosphorus;
                dat.Iron += Tomato[i].Iron;
                dat.Zinc += Tomato[i].Zinc;
                dat.Copper += Tomato[i].Copper;
                dat.Manganese += Tomato[i].Manganese;
                dat.Iodine += Tomato[i].Iodine;
                dat.Selenium += Tomato[i].Selenium;
                dat.Chromium += Tomato[i].Chromium;
                dat.Moriputen += Tomato[i].Moriputen;
                dat.Retinol += Tomato[i].Retinol;
                dat.CarotinAlpha += Tomato[i].CarotinAlpha;
                dat.CarotinBeta += Tomato[i].CarotinBeta;
                dat.Criptokisantin += Tomato[i].Criptokisantin;
                // BetaCarotinEquivalence and RetinolEquivalance are summed directly, not rebuilt
                // from CarotinAlpha, CarotinBeta, Criptokisantin or Retinol. If the inputs'
                // equivalence values are inconsistent with their parts, the category row carries
                // that inconsistency unchanged.
                dat.BetaCarotinEquivalence += Tomato[i].BetaCarotinEquivalence;
                dat.RetinolEquivalance += Tomato[i].RetinolEquivalance;
                dat.VitaminD += Tomato[i].VitaminD;
                dat.TocopherolAlpha += Tomato[i].TocopherolAlpha;
                dat.TocopherolBeta += Tomato[i].TocopherolBeta;
                dat.TocopherolGamma += Tomato[i].TocopherolGamma;
                dat.TocopherolDelta += Tomato[i].TocopherolDelta;
                dat.VitaminK += Tomato[i].VitaminK;
                // If the instance TotalFoodKbnData has already run on this same Tomato array, it
                // has set VitaminB1 to zero in every entry, and this line adds zero. Call order
                // therefore decides whether per-category rows keep VitaminB1. Calling this method
                // first keeps the stored values in these rows.
                dat.VitaminB1 += Tomato[i].VitaminB1;
                dat.VitaminB2 += Tomato[i].VitaminB2;
                dat.Niacin += Tomato[i].Niacin;
                // NiacinEquivalent is summed on its own, separately from Niacin, so each keeps the
                // totals of its own inputs.
                dat.NiacinEquivalent += Tomato[i].NiacinEquivalent;
                dat.VitaminB6 += Tomato[i].VitaminB6;
                dat.VitaminB12 += Tomato[i].VitaminB12;
                dat.FolicAcid += Tomato[i].FolicAcid;
                dat.PantothenicAcid += Tomato[i].PantothenicAcid;
                dat.Piochin += Tomato[i].Piochin;
                dat.VitaminC += Tomato[i].VitaminC;
                dat.Alc += Tomato[i].Alc;
                dat.SaltSuitableQuantity += Tomato[i].SaltSuitableQuantity;
                // Amino[i] supplies Isoleucine through SurplusAmmonia, with names matching
                // PrFoodKbnData exactly. SulfurAminoAcidTotal, AromaticAminoAcidTotal and
                // AminoAcidTotal are summed like the single acids rather than derived from them.
                // They agree with the sum of their parts only if every input already did.
                dat.Isoleucine += Amino[i].Isoleucine;
                dat.Leucine += Amino[i].Leucine;
                dat.Lysine += Amino[i].Lysine;
                dat.Methionine += Amino[i].Methionine;
                dat.Cysteine += Amino[i].Cysteine;
                dat.Phenylalanine += Amino[i].Phenylalanine;
                dat.Thyrosin += Amino[i].Thyrosin;
                dat.Threonine += Amino[i].Threonine;
                dat.Triptophan += Amino[i].Triptophan;
                dat.Valine += Amino[i].Valine;
                dat.Histidine += Amino[i].Histidine;
                dat.Arginine += Amino[i].Arginine;
                dat.Alanine += Amino[i].Alanine;
                dat.AsparticAcid += Amino[i].AsparticAcid;
                dat.GlutamicAcid += Amino[i].GlutamicAcid;
                dat.Glycine += Amino[i].Glycine;
                dat.Proline += Amino[i].Proline;
                dat.Ceric += Amino[i].Ceric;
                dat.Hydroxyproline += Amino[i].Hydroxyproline;
                // The three amino acid totals sit beside the single acids in the row. Code that
                // shows both gets the stored totals, not a fresh sum of the displayed parts.
                dat.SulfurAminoAcidTotal += Amino[i].SulfurAminoAcidTotal;
                dat.AromaticAminoAcidTotal += Amino[i].AromaticAminoAcidTotal;
                dat.AminoAcidTotal += Amino[i].AminoAcidTotal;
                dat.Ammonia += Amino[i].Ammonia;
                dat.SurplusAmmonia += Amino[i].SurplusAmmonia;
                // Fatty[i] supplies FattyTotal through UnidentifiedFatty. Several source names
                // differ from their targets in case: Hexanoicacid comes from HexanoicAcid,
                // Octanoicacid from OctanoicAcid, and Lauricacid from LauricAcid. Each line has to
                // be checked by eye when fields change, because a near-miss name that still
                // compiles would fill the wrong field.
                dat.FattyTotal += Fatty[i].FattyTotal;
                dat.FattyAcidSaturation += Fatty[i].FattyAcidSaturation;
                dat.FattyAcidMonobalency += Fatty[i].FattyAcidMonobalency;
                dat.FattyAcidPolyvalence += Fatty[i].FattyAcidPolyvalence;
                dat.N3polyvalent += Fatty[i].N3polyvalent;
                dat.N6polyvalent += Fatty[i].N6polyvalent;
                dat.Butyricacid += Fatty[i].ButyricAcid;
                dat.Hexanoicacid += Fatty[i].HexanoicAcid;
                dat.HeptanoicAcid += Fatty[i].HeptanoicAcid;
                dat.Octanoicacid += Fatty[i].OctanoicAcid;
                dat.Decanoicacid += Fatty[i].DecanoicAcid;
                dat.Lauricacid += Fatty[i].LauricAcid;
                dat.TridecanoicAcid += Fatty[i].TridecanoicAcid;
                dat.Myristicacid += Fatty[i].MyristicAcid;
                // The source here is spelled PentaDecanoicAcid, with a capital D.
                // Pentadecenoicacid further down reads PentaDecenoicAcid in the same way.
                dat.Pentadecanoicacid += Fatty[i].PentaDecanoicAcid;
                dat.Ant150 += Fatty[i].Ant150;
                dat.Palmiticacid += Fatty[i].PalmiticAcid;
                dat.Iso160 += Fatty[i].Iso160;
                dat.Heptadecanoicacid += Fatty[i].HeptadecanoicAcid;
                dat.Ant170 += Fatty[i].Ant170;
                dat.Stearicacid += Fatty[i].StearicAcid;
                dat.Arachicacid += Fatty[i].ArachicAcid;
                dat.Behenicacid += Fatty[i].BehenicAcid;
                dat.Lignocericacid += Fatty[i].LignocericAcid;
                dat.Decenoicacid += Fatty[i].DecenoicAcid;
                dat.Myristoleicacid += Fatty[i].MyristoleicAcid;
                dat.Pentadecenoicacid += Fatty[i].PentaDecenoicAcid;
                dat.Palmetoleicacid += Fatty[i].PalmetoleicAcid;
                dat.Heptadecenoicacid += Fatty[i].HeptadecenoicAcid;
                // F18D1Total is summed as stored, independently of Oleicacid and the other fields
                // near it, so it is not a recount of them.
                dat.F18D1Total += Fatty[i].F18D1Total;
                dat.Oleicacid += Fatty[i].OleicAcid;
                dat.Shisubakusen += Fatty[i].Shisubakusen;
                dat.Icosenoicacid += Fatty[i].IcosenoicAcid;
                dat.Docosenoicacid += Fatty[i].DocosenoicAcid;
                dat.Tetracosenoicacid += Fatty[i].TetracosenoicAcid;
                dat.HexadecadienoicAcid += Fatty[i].HexadecadienoicAcid;
                dat.Hexadecatrienoicacid += Fatty[i].Hexadecatrienoicacid;
                dat.HexadecatetraenoicAcid += Fatty[i].HexadecatetraenoicAcid;
                dat.Linoleicacid += Fatty[i].LinoleicAcid;
                // Here the casing runs the other way. The target is LinolenicAcid and the source
                // is Linolenicacid. On the next line, Ylinolenicacid reads Fatty.ylinolenicAcid,
                // which starts with a lower-case letter.
                dat.LinolenicAcid += Fatty[i].Linolenicacid;
                dat.Ylinolenicacid += Fatty[i].ylinolenicAcid;
                dat.Octadecatetraenoicacid += Fatty[i].OctadecatetraenoicAcid;
                dat.Icosadienoicacid += Fatty[i].IcosadienoicAcid;
                dat.Icosatrienoicacidn6 += Fatty[i].IcosatrienoicAcidn6;
                dat.Icosatrienoicacidn3 += Fatty[i].IcosatrienoicAcidn3;
                dat.Icosapentaenoicacid += Fatty[i].IcosapentaenoicAcid;
                dat.Arachidonicacid += Fatty[i].ArachidonicAcid;
                dat.Icosatetraenoicacid += Fatty[i].IcosatetraenoicAcid;
                dat.HenicosapentaenoicAcidn3 += Fatty[i].HenicosapentaenoicAcidn3;
                dat.Docosadienoicacid += Fatty[i].DocosadienoicAcid;
                dat.DocosatetraenoicAcid += Fatty[i].DocosatetraenoicAcid;
                dat.Docosapentaenoicacidn3 += Fatty[i].DocosapentaenoicAcidn3;
                dat.Docosapentaenoicacidn6 += Fatty[i].DocosapentaenoicAcidn6;
                dat.Docosahexaenoicacid += Fatty[i].DocosahexaenoicAcid;
                dat.UnidentifiedFatty += Fatty[i].UnidentifiedFatty;
                // Car[i] supplies Starch through DietaryFiberGross, with names matching
                // PrFoodKbnData one to one. ChoavlTotal, OaTotal and DietaryFiberGross are summed
                // like every other field, not computed from the fields listed before them.
                dat.Starch += Car[i].Starch;
                dat.Glus += Car[i].Glus;
                dat.Frus += Car[i].Frus;
                dat.Gals += Car[i].Gals;
                dat.Sucs += Car[i].Sucs;
                dat.Mals += Car[i].Mals;
                dat.Lacs += Car[i].Lacs;
                dat.Tres += Car[i].Tres;
                // ChoavlTotal is taken from Car as given. It is unrelated in this code to Choavlm,
                // which comes from Tomato above.
                dat.ChoavlTotal += Car[i].ChoavlTotal;
                dat.Sortl += Car[i].Sortl;
                dat.Mantl += Car[i].Mantl;
                dat.Forac += Car[i].Forac;
                dat.Aceac += Car[i].Aceac;
                dat.Glyclac += Car[i].Glyclac;
                dat.Lacac += Car[i].Lacac;
                dat.Glucac += Car[i].Glucac;
                dat.Oxalac += Car[i].Oxalac;
                dat.Malonicac += Car[i].Malonicac;
                dat.Sucac += Car[i].Sucac;
                dat.Fumac += Car[i].Fumac;
                dat.Malac += Car[i].Malac;
                dat.Tarac += Car[i].Tarac;
                dat.Gluakac += Car[i].Gluakac;
                dat.Citac += Car[i].Citac;
                dat.Salac += Car[i].Salac;
                dat.Pchouac += Car[i].Pchouac;
                dat.Caffac += Car[i].Caffac;
                dat.Ferac += Car[i].Ferac;
                dat.Chlrac += Car[i].Chlrac;
                dat.Quinac += Car[i].Quinac;
                dat.Orotic += Car[i].Orotic;
                dat.Pirogurutamin += Car[i].Pirogurutamin;
                dat.Puropion += Car[i].Puropion;
                // OaTotal is summed directly from Car[i].OaTotal, separately from the Oa field
                // that comes from Tomato.
                dat.OaTotal += Car[i].OaTotal;
                dat.Suiyousei += Car[i].Suiyousei;
                dat.DietaryFiberInsolubility += Car[i].DietaryFiberInsolubility;
                dat.LowDietaryFiberWaterSolubility += Car[i].LowDietaryFiberWaterSolubility;
                dat.HighDietaryFiberWaterSolubility += Car[i].HighDietaryFiberWaterSolubility;
                dat.Nansyoukasei += Car[i].Nansyoukasei;
                // DietaryFiberGross is the last field filled from the arrays. Average is never set
                // in this method, so every returned row keeps the Average a new PrFoodKbnData has.
                // TotalFoodKbnDataAverge builds rows that do set it.
                dat.DietaryFiberGross += Car[i].DietaryFiberGross;
                // Rows are added in array order, so retList[i] matches inDat[i] in the second loop
                // only when both use the same category order.
                retList.Add(dat);
            }

            // The second pass adds an earlier running total onto the freshly built rows, matching
            // them by position. inDat.Count must not exceed Weight.Length, or retList[i] throws
            // ArgumentOutOfRangeException. Rows past inDat.Count keep only this call's values.
            for (int i = 0; i < inDat.Count;i++)
            {
                // Every field of inDat is added field by field. A field added to PrFoodKbnData
                // must be added here too, or its earlier total is silently dropped.
                retList[i].AllWeight +=		        inDat[i].AllWeight	    ;
                // For one field: suppose an earlier call left inDat[0].Calorie at 300 and
                // Tomato[0].Calorie is 200. The first loop set retList[0].Calorie to 200, and this
                // adds 300, giving 500. FoodKbnMasterID and FoodKbnName are not touched here. IDs
                // keep following position, and names stay empty whatever inDat held.
                retList[i].Calorie +=		        inDat[i].Calorie	    ;
                retList[i].CaloriekJ +=		        inDat[i].CaloriekJ	    ;
                retList[i].Moisture +=		        inDat[i].Moisture	    ;
                retList[i].AminoAcidProtein +=		inDat[i].AminoAcidProtein	    ;
                retList[i].Protein +=		        inDat[i].Protein	    ;
                retList[i].Triacylglycerol +=		inDat[i].Triacylglycerol	    ;
                retList[i].Cholestrol +=		    inDat[i].Cholestrol	    ;
                retList[i].Fat +=		            inDat[i].Fat	;
                retList[i].Choavlm +=		        inDat[i].Choavlm	    ;
                retList[i].Situryoutansui +=		inDat[i].Situryoutansui	    ;
                retList[i].Sasihikitansui +=		inDat[i].Sasihikitansui	    ;
                retList[i].Toualc +=		        inDat[i].Toualc	    ;
                retList[i].Calcium +=		        inDat[i].Calcium	    ;
                retList[i].Oa +=		            inDat[i].Oa	;
                retList[i].Sugariness +=		    inDat[i].Sugariness	    ;
                retList[i].Ash +=		            inDat[i].Ash	    ;
                retList[i].Sodium +=		        inDat[i].Sodium	    ;
                retList[i].Carbohydrate +=		    inDat[i].Carbohydrate	    ;
                retList[i].Potassium +=		        inDat[i].Potassium	    ;
                retList[i].Magnesium +=		        inDat[i].Magnesium	    ;
                retList[i].Phosphorus +=		    inDat[i].Phosphorus	    ;
                retList[i].Iron +=		            inDat[i].Iron	    ;
                retList[i].Zinc +=		            inDat[i].Zinc	    ;
                retList[i].Copper +=		        inDat[i].Copper	    ;
                retList[i].Manganese +=		        inDat[i].Manganese	    ;
                retList[i].Iodine +=		        inDat[i].Iodine	    ;
                retList[i].Selenium +=		        inDat[i].Selenium	    ;
                retList[i].Chromium +=		        inDat[i].Chromium	    ;
                retList[i].Moriputen +=		        inDat[i].Moriputen	    ;
                retList[i].Retinol +=		        inDat[i].Retinol	    ;
                retList[i].CarotinAlpha +=		    inDat[i].CarotinAlpha	    ;
                retList[i].CarotinBeta +=		    inDat[i].CarotinBeta	    ;
                retList[i].Criptokisantin +=		inDat[i].Criptokisantin	    ;
                retList[i].BetaCarotinEquivalence +=		inDat[i].BetaCarotinEquivalence	    ;
                retList[i].RetinolEquivalance +=		    inDat[i].RetinolEquivalance	    ;
                retList[i].VitaminD +=		        inDat[i].VitaminD	    ;
                retList[i].TocopherolAlpha +=		inDat[i].TocopherolAlpha	    ;
                retList[i].TocopherolBeta +=		inDat[i].TocopherolBeta	    ;
                retList[i].TocopherolGamma +=		inDat[i].TocopherolGamma	    ;
                retList[i].TocopherolDelta +=		inDat[i].TocopherolDelta	    ;
                retList[i].VitaminK +=		        inDat[i].VitaminK	    ;
                // VitaminB1 from the earlier total is added like any other field. A running total
                // built after the arrays were zeroed keeps whatever VitaminB1 earlier calls had
                // already added.
                retList[i].VitaminB1 +=		        inDat[i].VitaminB1	    ;
                retList[i].VitaminB2 +=		        inDat[i].VitaminB2	    ;
                retList[i].Niacin +=		        inDat[i].Niacin	    ;
                retList[i].NiacinEquivalent +=		inDat[i].NiacinEquivalent	    ;
                retList[i].VitaminB6 +=		        inDat[i].VitaminB6	    ;
                retList[i].VitaminB12 +=		    inDat[i].VitaminB12	    ;
                retList[i].FolicAcid +=		        inDat[i].FolicAcid	    ;
                retList[i].PantothenicAcid +=		inDat[i].PantothenicAcid	    ;
                retList[i].Piochin +=		        inDat[i].Piochin	    ;
                retList[i].VitaminC +=		        inDat[i].VitaminC	    ;
                retList[i].Alc +=		            inDat[i].Alc	    ;
                retList[i].SaltSuitableQuantity +=		inDat[i].SaltSuitableQuantity	    ;
                // The amino acid block of the second pass. Both operands are PrFoodKbnData, so
                // each line names the same property on both sides.
                retList[i].Isoleucine +=		    inDat[i].Isoleucine	    ;
                retList[i].Leucine +=		        inDat[i].Leucine	    ;
                retList[i].Lysine +=		        inDat[i].Lysine	    ;
                retList[i].Methionine +=		    inDat[i].Methionine	    ;
                retList[i].Cysteine +=		        inDat[i].Cysteine	    ;
                retList[i].Phenylalanine +=		    inDat[i].Phenylalanine	    ;
                retList[i].Thyrosin +=		        inDat[i].Thyrosin	    ;
                retList[i].Threonine +=		        inDat[i].Threonine	    ;
                retList[i].Triptophan +=		    inDat[i].Triptophan	    ;
                retList[i].Valine +=		        inDat[i].Valine	    ;
                retList[i].Histidine +=		        inDat[i].Histidine	    ;
                retList[i].Arginine +=		        inDat[i].Arginine	    ;
                retList[i].Alanine +=		        inDat[i].Alanine	    ;
                retList[i].AsparticAcid +=		    inDat[i].AsparticAcid	    ;
                retList[i].GlutamicAcid +=		    inDat[i].GlutamicAcid	    ;
                retList[i].Glycine +=		        inDat[i].Glycine	    ;
                retList[i].Proline +=		        inDat[i].Proline	    ;
                retList[i].Ceric +=		            inDat[i].Ceric	    ;
                retList[i].Hydroxyproline +=		inDat[i].Hydroxyproline	    ;
                retList[i].SulfurAminoAcidTotal += inDat[i].SulfurAminoAcidTotal;
                retList[i].AromaticAminoAcidTotal += inDat[i].AromaticAminoAcidTotal;
                retList[i].AminoAcidTotal += inDat[i].AminoAcidTotal;
                retList[i].Ammonia += inDat[i].Ammonia;
                retList[i].SurplusAmmonia += inDat[i].SurplusAmmonia;
                // The fatty acid block. Because both sides are PrFoodKbnData, the case differences
                // met in the first loop do not arise here, and each line pairs a property with
                // itself.
                retList[i].FattyTotal +=		        inDat[i].FattyTotal	    ;
                retList[i].FattyAcidSaturation +=		inDat[i].FattyAcidSaturation	    ;
                retList[i].FattyAcidMonobalency +=		inDat[i].FattyAcidMonobalency	    ;
                retList[i].FattyAcidPolyvalence +=		inDat[i].FattyAcidPolyvalence	    ;
                retList[i].N3polyvalent +=		            inDat[i].N3polyvalent	    ;
                retList[i].N6polyvalent +=		            inDat[i].N6polyvalent	    ;
                retList[i].Butyricacid +=		            inDat[i].Butyricacid	    ;
                retList[i].Hexanoicacid +=		            inDat[i].Hexanoicacid	    ;
                retList[i].HeptanoicAcid +=		            inDat[i].HeptanoicAcid	    ;
                retList[i].Octanoicacid +=		            inDat[i].Octanoicacid	    ;
                retList[i].Decanoicacid +=		            inDat[i].Decanoicacid	    ;
                retList[i].Lauricacid +=		            inDat[i].Lauricacid	    ;
                retList[i].TridecanoicAcid +=		        inDat[i].TridecanoicAcid	    ;
                retList[i].Myristicacid +=		            inDat[i].Myristicacid	    ;
                retList[i].Pentadecanoicacid +=		        inDat[i].Pentadecanoicacid	    ;
                retList[i].Ant150 +=		                inDat[i].Ant150	    ;
                retList[i].Palmiticacid +=		            inDat[i].Palmiticacid	    ;
                retList[i].Iso160 +=		                inDat[i].Iso160	    ;
                retList[i].Heptadecanoicacid +=		        inDat[i].Heptadecanoicacid	    ;
                retList[i].Ant170 +=		                inDat[i].Ant170	    ;
                retList[i].Stearicacid +=		            inDat[i].Stearicacid	    ;
                retList[i].Arachicacid +=		            inDat[i].Arachicacid	    ;
                retList[i].Behenicacid +=		            inDat[i].Behenicacid	    ;
                retList[i].Lignocericacid +=		        inDat[i].Lignocericacid	    ;
                retList[i].Decenoicacid +=		            inDat[i].Decenoicacid	    ;
                retList[i].Myristoleicacid +=		        inDat[i].Myristoleicacid	    ;
                retList[i].Pentadecenoicacid +=		        inDat[i].Pentadecenoicacid	    ;
                retList[i].Palmetoleicacid +=		        inDat[i].Palmetoleicacid	    ;
                retList[i].Heptadecenoicacid +=		        inDat[i].Heptadecenoicacid	    ;
                retList[i].F18D1Total +=		            inDat[i].F18D1Total	    ;
                retList[i].Oleicacid +=		                inDat[i].Oleicacid	    ;
                retList[i].Shisubakusen +=		            inDat[i].Shisubakusen	    ;
                retList[i].Icosenoicacid +=		            inDat[i].Icosenoicacid	    ;
                retList[i].Docosenoicacid +=		        inDat[i].Docosenoicacid	    ;
                retList[i].Tetracosenoicacid +=		        inDat[i].Tetracosenoicacid	    ;
                retList[i].HexadecadienoicAcid +=		    inDat[i].HexadecadienoicAcid	    ;
                retList[i].Hexadecatrienoicacid +=		    inDat[i].Hexadecatrienoicacid	    ;
                retList[i].HexadecatetraenoicAcid +=		inDat[i].HexadecatetraenoicAcid	    ;
                retList[i].Linoleicacid +=		            inDat[i].Linoleicacid	    ;
                retList[i].LinolenicAcid +=		            inDat[i].LinolenicAcid	    ;
                retList[i].Ylinolenicacid +=		        inDat[i].Ylinolenicacid	    ;
                retList[i].Octadecatetraenoicacid +=		inDat[i].Octadecatetraenoicacid	    ;
                retList[i].Icosadienoicacid +=		        inDat[i].Icosadienoicacid	    ;
                retList[i].Icosatrienoicacidn6 +=		    inDat[i].Icosatrienoicacidn6	    ;
                retList[i].Icosatrienoicacidn3 +=		    inDat[i].Icosatrienoicacidn3	    ;
                retList[i].Icosapentaenoicacid +=		    inDat[i].Icosapentaenoicacid	    ;
                retList[i].Arachidonicacid +=		        inDat[i].Arachidonicacid	    ;
                retList[i].Icosatetraenoicacid +=		    inDat[i].Icosatetraenoicacid	    ;
                retList[i].HenicosapentaenoicAcidn3 +=		inDat[i].HenicosapentaenoicAcidn3	    ;
                retList[i].Docosadienoicacid +=		        inDat[i].Docosadienoicacid	    ;
                retList[i].DocosatetraenoicAcid +=		    inDat[i].DocosatetraenoicAcid	    ;
                retList[i].Docosapentaenoicacidn3 +=		inDat[i].Docosapentaenoicacidn3	    ;
                retList[i].Docosapentaenoicacidn6 +=		inDat[i].Docosapentaenoicacidn6	    ;
                retList[i].Docosahexaenoicacid +=		    inDat[i].Docosahexaenoicacid	    ;
                retList[i].UnidentifiedFatty +=		        inDat[i].UnidentifiedFatty	    ;
                // The Car-sourced fields are added from the earlier total in the same order as the
                // first loop filled them, ending with DietaryFiberGross.
                retList[i].Starch +=		                inDat[i].Starch	    ;
                retList[i].Glus +=		                    inDat[i].Glus	    ;
                retList[i].Frus +=		                    inDat[i].Frus	    ;
                retList[i].Gals +=		                    inDat[i].Gals	    ;
                retList[i].Sucs +=		                    inDat[i].Sucs	    ;
                retList[i].Mals +=		                    inDat[i].Mals	    ;
                retList[i].Lacs +=		                    inDat[i].Lacs	    ;
                retList[i].Tres +=		                    inDat[i].Tres	    ;
                retList[i].ChoavlTotal +=		            inDat[i].ChoavlTotal	    ;
                retList[i].Sortl +=		                    inDat[i].Sortl	    ;
                retList[i].Mantl +=		                    inDat[i].Mantl	    ;
                retList[i].Forac +=		                    inDat[i].Forac	    ;
                retList[i].Aceac +=		                    inDat[i].Aceac	    ;
                retList[i].Glyclac +=		                inDat[i].Glyclac	    ;
                retList[i].Lacac +=		                    inDat[i].Lacac	    ;
                retList[i].Glucac +=		                inDat[i].Glucac	    ;
                retList[i].Oxalac +=		                inDat[i].Oxalac	    ;
                retList[i].Malonicac +=		                inDat[i].Malonicac	    ;
                retList[i].Sucac +=		                    inDat[i].Sucac	    ;
                retList[i].Fumac +=		                    inDat[i].Fumac	    ;
                retList[i].Malac +=		                    inDat[i].Malac	    ;
                retList[i].Tarac +=		                    inDat[i].Tarac	    ;
                retList[i].Gluakac +=		                inDat[i].Gluakac	    ;
                retList[i].Citac +=		                    inDat[i].Citac	    ;
                retList[i].Salac +=		                    inDat[i].Salac	    ;
                retList[i].Pchouac +=		                inDat[i].Pchouac	    ;
                retList[i].Caffac +=		                inDat[i].Caffac	    ;
                retList[i].Ferac +=		                    inDat[i].Ferac	    ;
                retList[i].Chlrac +=		                inDat[i].Chlrac	    ;
                retList[i].Quinac +=		                inDat[i].Quinac	    ;
                retList[i].Orotic +=		                inDat[i].Orotic	    ;
                retList[i].Pirogurutamin +=		            inDat[i].Pirogurutamin	    ;
                retList[i].Puropion +=		                inDat[i].Puropion	    ;
                retList[i].OaTotal +=		                inDat[i].OaTotal	    ;
                retList[i].Suiyousei +=		                inDat[i].Suiyousei	    ;
                retList[i].DietaryFiberInsolubility +=		inDat[i].DietaryFiberInsolubility	    ;
                retList[i].LowDietaryFiberWaterSolubility +=		inDat[i].LowDietaryFiberWaterSolubility	    ;
                retList[i].HighDietaryFiberWaterSolubility +=		inDat[i].HighDietaryFiberWaterSolubility	    ;
                retList[i].Nansyoukasei +=		                    inDat[i].Nansyoukasei	    ;
                // After the last field, rows at positions inDat.Count and beyond still hold only
                // this call's array values. If Weight grows longer between calls, the new
                // categories start with no earlier total.
                retList[i].DietaryFiberGross +=		                inDat[i].DietaryFiberGross;
            }
        // retList is a new list of new rows, and inDat and its rows are left as they were. The
        // caller decides whether to replace its stored running total with this result. For
        // example, a first call with an empty inDat and Calorie 200, then a second call passing
        // that result with Calorie 150, returns 350 for that category.
        return retList;
        }
        
        /// <summary>
        /// Sums every row of the list into one new object, giving the overall total across
        /// categories. An empty list returns a fresh PrFoodKbnData with nothing added. A null list
        /// or a null row throws.
        /// </summary>
        public static PrFoodKbnData TotalFoodKbnData(List<PrFoodKbnData> KbnList)
        {
            // A new row, so the input rows are only read. The loop below adds every nutrient field
            // and AllWeight. Average, FoodKbnMasterID and FoodKbnName are never touched, so they
            // keep the values a new PrFoodKbnData has.
            PrFoodKbnData resultDat = new PrFoodKbnData();
            // The loop variable is named Tomato, but it holds a whole category row, including its
            // amino acid, fatty acid and carbohydrate fields.
            foreach (PrFoodKbnData Tomato in KbnList)            {
                // Name and ID fields are not summed, so the result carries no category identity.
                // Only the weight and nutrient totals are set.
                resultDat.AllWeight += Tomato.AllWeight;
                // Tomato here is a PrFoodKbnData row, so Tomato.Calorie is that row's Calorie, not
                // a FoodIngredientTomato value. Rows with Calorie 500, 300 and 200 give a total of
                // 1000. A list holding the same row twice counts it twice.
                resultDat.Calorie += Tomato.Calorie;
                resultDat.CaloriekJ += Tomato.CaloriekJ;
                resultDat.Moisture += Tomato.Moisture;
                resultDat.AminoAcidProtein += Tomato.AminoAcidProtein;
                resultDat.Protein += Tomato.Protein;
                resultDat.Triacylglycerol += Tomato.Triacylglycerol;
                resultDat.Cholestrol += Tomato.Cholestrol;
                resultDat.Fat += Tomato.Fat;
                resultDat.Choavlm += Tomato.Choavlm;
                resultDat.Situryoutansui += Tomato.Situryoutansui;
                resultDat.Sasihikitansui += Tomato.Sasihikitansui;
                resultDat.Toualc += Tomato.Toualc;
                resultDat.Calcium += Tomato.Calcium;
                resultDat.Oa += Tomato.Oa;
                resultDat.Sugariness += Tomato.Sugariness;
                resultDat.Ash += Tomato.Ash;
                resultDat.Sodium += Tomato.Sodium;
                resultDat.Carbohydrate += Tomato.Carbohydrate;
                resultDat.Potassium += Tomato.Potassium;
                resultDat.Magnesium += Tomato.Magnesium;
                resultDat.Phosphorus += Tomato.Phosphorus;
                resultDat.Iron += Tomato.Iron;
                resultDat.Zinc += Tomato.Zinc;
                resultDat.Copper += Tomato.Copper;
                resultDat.Manganese += Tomato.Manganese;
                resultDat.Iodine += Tomato.Iodine;
                resultDat.Selenium += Tomato.Selenium;
                resultDat.Chromium += Tomato.Chromium;
                resultDat.Moriputen += Tomato.Moriputen;
                resultDat.Retinol += Tomato.Retinol;
                resultDat.CarotinAlpha += Tomato.CarotinAlpha;
                resultDat.CarotinBeta += Tomato.CarotinBeta;
                resultDat.Criptokisantin += Tomato.Criptokisantin;
                resultDat.BetaCarotinEquivalence += Tomato.BetaCarotinEquivalence;
                resultDat.RetinolEquivalance += Tomato.RetinolEquivalance;
                resultDat.VitaminD += Tomato.VitaminD;
                resultDat.TocopherolAlpha += Tomato.TocopherolAlpha;
                resultDat.TocopherolBeta += Tomato.TocopherolBeta;
                resultDat.TocopherolGamma += Tomato.TocopherolGamma;
                resultDat.TocopherolDelta += Tomato.TocopherolDelta;
                resultDat.VitaminK += Tomato.VitaminK;
                // VitaminB1 is summed as each row holds it. Rows that SetFoodKbnData built after
                // the instance TotalFoodKbnData zeroed the Tomato array carry zero here, and so
                // does this total.
                resultDat.VitaminB1 += Tomato.VitaminB1;
                resultDat.VitaminB2 += Tomato.VitaminB2;
                resultDat.Niacin += Tomato.Niacin;
                resultDat.NiacinEquivalent += Tomato.NiacinEquivalent;
                resultDat.VitaminB6 += Tomato.VitaminB6;
                resultDat.VitaminB12 += Tomato.VitaminB12;
                resultDat.FolicAcid += Tomato.FolicAcid;
                resultDat.PantothenicAcid += Tomato.PantothenicAcid;
                resultDat.Piochin += Tomato.Piochin;
                resultDat.VitaminC += Tomato.VitaminC;
                resultDat.Alc += Tomato.Alc;
                resultDat.SaltSuitableQuantity += Tomato.SaltSuitableQuantity;
                // The amino acid fields come from the same row object as the fields above. This
                // overload takes no separate group arrays.
                resultDat.Isoleucine += Tomato.Isoleucine;
                resultDat.Leucine += Tomato.Leucine;
                resultDat.Lysine += Tomato.Lysine;
                resultDat.Methionine += Tomato.Methionine;
                resultDat.Cysteine += Tomato.Cysteine;
                resultDat.Phenylalanine += Tomato.Phenylalanine;
                resultDat.Thyrosin += Tomato.Thyrosin;
                resultDat.Threonine += Tomato.Threonine;
                resultDat.Triptophan += Tomato.Triptophan;
                resultDat.Valine += Tomato.Valine;
                resultDat.Histidine += Tomato.Histidine;
                resultDat.Arginine += Tomato.Arginine;
                resultDat.Alanine += Tomato.Alanine;
                resultDat.AsparticAcid += Tomato.AsparticAcid;
                resultDat.GlutamicAcid += Tomato.GlutamicAcid;
                resultDat.Glycine += Tomato.Glycine;
                resultDat.Proline += Tomato.Proline;
                resultDat.Ceric += Tomato.Ceric;
                resultDat.Hydroxyproline += Tomato.Hydroxyproline;
                resultDat.SulfurAminoAcidTotal += Tomato.SulfurAminoAcidTotal;
                resultDat.AromaticAminoAcidTotal += Tomato.AromaticAminoAcidTotal;
                resultDat.AminoAcidTotal += Tomato.AminoAcidTotal;
                resultDat.Ammonia += Tomato.Ammonia;
                resultDat.SurplusAmmonia += Tomato.SurplusAmmonia;
                // Fatty acid fields, read from PrFoodKbnData on both sides, so names match exactly
                // and no case mapping applies.
                resultDat.FattyTotal += Tomato.FattyTotal;
                resultDat.FattyAcidSaturation += Tomato.FattyAcidSaturation;
                resultDat.FattyAcidMonobalency += Tomato.FattyAcidMonobalency;
                resultDat.FattyAcidPolyvalence += Tomato.FattyAcidPolyvalence;
                resultDat.N3polyvalent += Tomato.N3polyvalent;
                resultDat.N6polyvalent += Tomato.N6polyvalent;
                resultDat.Butyricacid += Tomato.Butyricacid;
                resultDat.Hexanoicacid += Tomato.Hexanoicacid;
                resultDat.HeptanoicAcid += Tomato.HeptanoicAcid;
                resultDat.Octanoicacid += Tomato.Octanoicacid;
                resultDat.Decanoicacid += Tomato.Decanoicacid;
                resultDat.Lauricacid += Tomato.Lauricacid;
                resultDat.TridecanoicAcid += Tomato.TridecanoicAcid;
                resultDat.Myristicacid += Tomato.Myristicacid;
                resultDat.Pentadecanoicacid += Tomato.Pentadecanoicacid;
                resultDat.Ant150 += Tomato.Ant150;
                resultDat.Palmiticacid += Tomato.Palmiticacid;
                resultDat.Iso160 += Tomato.Iso160;
                resultDat.Heptadecanoicacid += Tomato.Heptadecanoicacid;
                resultDat.Ant170 += Tomato.Ant170;
                resultDat.Stearicacid += Tomato.Stearicacid;
                resultDat.Arachicacid += Tomato.Arachicacid;
                resultDat.Behenicacid += Tomato.Behenicacid;
                resultDat.Lignocericacid += Tomato.Lignocericacid;
                resultDat.Decenoicacid += Tomato.Decenoicacid;
                resultDat.Myristoleicacid += Tomato.Myristoleicacid;
                resultDat.Pentadecenoicacid += Tomato.Pentadecenoicacid;
                resultDat.Palmetoleicacid += Tomato.Palmetoleicacid;
                resultDat.Heptadecenoicacid += Tomato.Heptadecenoicacid;
                // F18D1Total is added as each row holds it, not re-derived from the single fatty
                // acids that follow.
                resultDat.F18D1Total += Tomato.F18D1Total;
                resultDat.Oleicacid += Tomato.Oleicacid;
                resultDat.Shisubakusen += Tomato.Shisubakusen;
                resultDat.Icosenoicacid += Tomato.Icosenoicacid;
                resultDat.Docosenoicacid += Tomato.Docosenoicacid;
                resultDat.Tetracosenoicacid += Tomato.Tetracosenoicacid;
                resultDat.HexadecadienoicAcid += Tomato.HexadecadienoicAcid;
                resultDat.Hexadecatrienoicacid += Tomato.Hexadecatrienoicacid;
                resultDat.HexadecatetraenoicAcid += Tomato.HexadecatetraenoicAcid;
                resultDat.Linoleicacid += Tomato.Linoleicacid;
                resultDat.LinolenicAcid += Tomato.LinolenicAcid;
                resultDat.Ylinolenicacid += Tomato.Ylinolenicacid;
                resultDat.Octadecatetraenoicacid += Tomato.Octadecatetraenoicacid;
                resultDat.Icosadienoicacid += Tomato.Icosadienoicacid;
                resultDat.Icosatrienoicacidn6 += Tomato.Icosatrienoicacidn6;
                resultDat.Icosatrienoicacidn3 += Tomato.Icosatrienoicacidn3;
                resultDat.Icosapentaenoicacid += Tomato.Icosapentaenoicacid;
                resultDat.Arachidonicacid += Tomato.Arachidonicacid;
                resultDat.Icosatetraenoicacid += Tomato.Icosatetraenoicacid;
                resultDat.HenicosapentaenoicAcidn3 += Tomato.HenicosapentaenoicAcidn3;
                resultDat.Docosadienoicacid += Tomato.Docosadienoicacid;
                resultDat.DocosatetraenoicAcid += Tomato.DocosatetraenoicAcid;
                resultDat.Docosapentaenoicacidn3 += Tomato.Docosapentaenoicacidn3;
                resultDat.Docosapentaenoicacidn6 += Tomato.Docosapentaenoicacidn6;
                resultDat.Docosahexaenoicacid += Tomato.Docosahexaenoicacid;
                resultDat.UnidentifiedFatty += Tomato.UnidentifiedFatty;
                // The Car-sourced fields of each row are summed in the same way, from Starch
                // through DietaryFiberGross.
                resultDat.Starch += Tomato.Starch;
                resultDat.Glus += Tomato.Glus;
                resultDat.Frus += Tomato.Frus;
                resultDat.Gals += Tomato.Gals;
                resultDat.Sucs += Tomato.Sucs;
                resultDat.Mals += Tomato.Mals;
                resultDat.Lacs += Tomato.Lacs;
                resultDat.Tres += Tomato.Tres;
                resultDat.ChoavlTotal += Tomato.ChoavlTotal;
                resultDat.Sortl += Tomato.Sortl;
                resultDat.Mantl += Tomato.Mantl;
                resultDat.Forac += Tomato.Forac;
                resultDat.Aceac += Tomato.Aceac;
                resultDat.Glyclac += Tomato.Glyclac;
                resultDat.Lacac += Tomato.Lacac;
                resultDat.Glucac += Tomato.Glucac;
                resultDat.Oxalac += Tomato.Oxalac;
                resultDat.Malonicac += Tomato.Malonicac;
                resultDat.Sucac += Tomato.Sucac;
                resultDat.Fumac += Tomato.Fumac;
                resultDat.Malac += Tomato.Malac;
                resultDat.Tarac += Tomato.Tarac;
                resultDat.Gluakac += Tomato.Gluakac;
                resultDat.Citac += Tomato.Citac;
                resultDat.Salac += Tomato.Salac;
                resultDat.Pchouac += Tomato.Pchouac;
                resultDat.Caffac += Tomato.Caffac;
                resultDat.Ferac += Tomato.Ferac;
                resultDat.Chlrac += Tomato.Chlrac;
                resultDat.Quinac += Tomato.Quinac;
                resultDat.Orotic += Tomato.Orotic;
                resultDat.Pirogurutamin += Tomato.Pirogurutamin;
                resultDat.Puropion += Tomato.Puropion;
                resultDat.OaTotal += Tomato.OaTotal;
                resultDat.Suiyousei += Tomato.Suiyousei;
                resultDat.DietaryFiberInsolubility += Tomato.DietaryFiberInsolubility;
                resultDat.LowDietaryFiberWaterSolubility += Tomato.LowDietaryFiberWaterSolubility;
                resultDat.HighDietaryFiberWaterSolubility += Tomato.HighDietaryFiberWaterSolubility;
                resultDat.Nansyoukasei += Tomato.Nansyoukasei;
                // DietaryFiberGross is the last field summed. No field is divided here, so the
                // result is a plain total that still needs a count for any mean.
                resultDat.DietaryFiberGross += Tomato.DietaryFiberGross;
            }
            // The returned total is a separate object from every list row. Passing it to
            // TotalFoodKbnDataAllAverge with a count gives per-count means. For example, a total
            // Calorie of 1000 with count 4 becomes 250, while AllWeight stays the undivided sum.
            return resultDat;
       }
        /// <summary>
        /// Returns new rows holding each input row's values divided by count, such as per-day or
        /// per-menu averages. The input rows are not changed. count must not be zero, and an empty
        /// list gives an empty result.
        /// </summary>
        public static List<PrFoodKbnData> TotalFoodKbnDataAverge(List<PrFoodKbnData> KbnDatList,int count)
        {
            // The output list is filled in input order, so resultDatList[i] is the divided form of
            // KbnDatList[i]. A null KbnDatList throws when the foreach begins, and a null row
            // throws on its first property read.
            List<PrFoodKbnData> resultDatList = new List<PrFoodKbnData>();
            // Declared outside the loop, but given a new object at the top of every pass, so no
            // row object is shared between list entries.
            PrFoodKbnData resultDat;
            // All rows are divided by the same count. Rows that cover different spans still share
            // one divisor, so the count has to fit every row in the list.
            foreach (PrFoodKbnData kbnDat in KbnDatList)
            {
                // A new object is created on each pass, so every added row is distinct and the
                // input rows are never written to.
                resultDat = new PrFoodKbnData();
                // AllWeight is copied undivided, and its per-count value goes into Average
                // instead. For example, AllWeight 600 with count 3 keeps AllWeight 600, sets Average
                // 200, and turns Calorie 1500 into 500.
                resultDat.AllWeight = kbnDat.AllWeight;
                // If count is an int and these properties are integral, this division truncates.
                // With floating-point properties it does not.
                resultDat.Average = kbnDat.AllWeight / count;
                // Average was set just above from AllWeight / count. AllWeight takes double values
                // elsewhere in this class, so this is floating-point division: count 0 gives
                // infinity or NaN there instead of throwing. Each field from here on follows new
                // value = old value / count. For example, Calorie 1500 with count 3 gives 500.
                resultDat.Calorie = kbnDat.Calorie / count;
                resultDat.CaloriekJ = kbnDat.CaloriekJ / count;
                resultDat.Moisture = kbnDat.Moisture / count;
                resultDat.AminoAcidProtein = kbnDat.AminoAcidProtein / count;
                resultDat.Protein = kbnDat.Protein / count;
                resultDat.Triacylglycerol = kbnDat.Triacylglycerol / count;
                resultDat.Cholestrol = kbnDat.Cholestrol / count;
                resultDat.Fat = kbnDat.Fat / count;
                resultDat.Choavlm = kbnDat.Choavlm / count;
                resultDat.Situryoutansui = kbnDat.Situryoutansui / count;
                resultDat.Sasihikitansui = kbnDat.Sasihikitansui / count;
                resultDat.Toualc = kbnDat.Toualc / count;
                resultDat.Calcium = kbnDat.Calcium / count;
                resultDat.Oa = kbnDat.Oa / count;
                resultDat.Sugariness = kbnDat.Sugariness / count;
                resultDat.Ash = kbnDat.Ash / count;
                resultDat.Sodium = kbnDat.Sodium / count;
                resultDat.Carbohydrate = kbnDat.Carbohydrate / count;
                resultDat.Potassium = kbnDat.Potassium / count;
                resultDat.Magnesium = kbnDat.Magnesium / count;
                resultDat.Phosphorus = kbnDat.Phosphorus / count;
                resultDat.Iron = kbnDat.Iron / count;
                resultDat.Zinc = kbnDat.Zinc / count;
                resultDat.Copper = kbnDat.Copper / count;
                resultDat.Manganese = kbnDat.Manganese / count;
                resultDat.Iodine = kbnDat.Iodine / count;
                resultDat.Selenium = kbnDat.Selenium / count;
                resultDat.Chromium = kbnDat.Chromium / count;
                resultDat.Moriputen = kbnDat.Moriputen / count;
                resultDat.Retinol = kbnDat.Retinol / count;
                resultDat.CarotinAlpha = kbnDat.CarotinAlpha / count;
                resultDat.CarotinBeta = kbnDat.CarotinBeta / count;
                resultDat.Criptokisantin = kbnDat.Criptokisantin / count;
                resultDat.BetaCarotinEquivalence = kbnDat.BetaCarotinEquivalence / count;
                resultDat.RetinolEquivalance = kbnDat.RetinolEquivalance / count;
                resultDat.VitaminD = kbnDat.VitaminD / count;
                resultDat.TocopherolAlpha = kbnDat.TocopherolAlpha / count;
                resultDat.TocopherolBeta = kbnDat.TocopherolBeta / count;
                resultDat.TocopherolGamma = kbnDat.TocopherolGamma / count;
                resultDat.TocopherolDelta = kbnDat.TocopherolDelta / count;
                resultDat.VitaminK = kbnDat.VitaminK / count;
                // VitaminB1 is divided like every other field. A row whose VitaminB1 is already
                // zero stays zero.
                resultDat.VitaminB1 = kbnDat.VitaminB1 / count;
                resultDat.VitaminB2 = kbnDat.VitaminB2 / count;
                resultDat.Niacin = kbnDat.Niacin / count;
                resultDat.NiacinEquivalent = kbnDat.NiacinEquivalent / count;
                resultDat.VitaminB6 = kbnDat.VitaminB6 / count;
                resultDat.VitaminB12 = kbnDat.VitaminB12 / count;
                resultDat.FolicAcid = kbnDat.FolicAcid / count;
                resultDat.PantothenicAcid = kbnDat.PantothenicAcid / count;
                resultDat.Piochin = kbnDat.Piochin / count;
                resultDat.VitaminC = kbnDat.VitaminC / count;
                resultDat.Alc = kbnDat.Alc / count;
                resultDat.SaltSuitableQuantity = kbnDat.SaltSuitableQuantity / count;
                // The amino acid fields are divided one by one. AminoAcidTotal and the other
                // totals are divided directly, not rebuilt from the divided single acids.
                resultDat.Isoleucine = kbnDat.Isoleucine / count;
                resultDat.Leucine = kbnDat.Leucine / count;
                resultDat.Lysine = kbnDat.Lysine / count;
                resultDat.Methionine = kbnDat.Methionine / count;
                resultDat.Cysteine = kbnDat.Cysteine / count;
                resultDat.Phenylalanine = kbnDat.Phenylalanine / count;
                resultDat.Thyrosin = kbnDat.Thyrosin / count;
                resultDat.Threonine = kbnDat.Threonine / count;
                resultDat.Triptophan = kbnDat.Triptophan / count;
                resultDat.Valine = kbnDat.Valine / count;
                resultDat.Histidine = kbnDat.Histidine / count;
                resultDat.Arginine = kbnDat.Arginine / count;
                resultDat.Alanine = kbnDat.Alanine / count;
                resultDat.AsparticAcid = kbnDat.AsparticAcid / count;
                resultDat.GlutamicAcid = kbnDat.GlutamicAcid / count;
                resultDat.Glycine = kbnDat.Glycine / count;
                resultDat.Proline = kbnDat.Proline / count;
                resultDat.Ceric = kbnDat.Ceric / count;
                resultDat.Hydroxyproline = kbnDat.Hydroxyproline / count;
                resultDat.SulfurAminoAcidTotal = kbnDat.SulfurAminoAcidTotal / count;
                resultDat.AromaticAminoAcidTotal = kbnDat.AromaticAminoAcidTotal / count;
                resultDat.AminoAcidTotal = kbnDat.AminoAcidTotal / count;
                resultDat.Ammonia = kbnDat.Ammonia / count;
                resultDat.SurplusAmmonia = kbnDat.SurplusAmmonia / count;
                // The fatty acid fields, including FattyTotal, are each divided on their own.
                resultDat.FattyTotal = kbnDat.FattyTotal / count;
                resultDat.FattyAcidSaturation = kbnDat.FattyAcidSaturation / count;
                resultDat.FattyAcidMonobalency = kbnDat.FattyAcidMonobalency / count;
                resultDat.FattyAcidPolyvalence = kbnDat.FattyAcidPolyvalence / count;
                resultDat.N3polyvalent = kbnDat.N3polyvalent / count;
                resultDat.N6polyvalent = kbnDat.N6polyvalent / count;
                resultDat.Butyricacid = kbnDat.Butyricacid / count;
                resultDat.Hexanoicacid = kbnDat.Hexanoicacid / count;
                resultDat.HeptanoicAcid = kbnDat.HeptanoicAcid / count;
                resultDat.Octanoicacid = kbnDat.Octanoicacid / count;
                resultDat.Decanoicacid = kbnDat.Decanoicacid / count;
                resultDat.Lauricacid = kbnDat.Lauricacid / count;
                resultDat.TridecanoicAcid = kbnDat.TridecanoicAcid / count;
                resultDat.Myristicacid = kbnDat.Myristicacid / count;
                resultDat.Pentadecanoicacid = kbnDat.Pentadecanoicacid / count;
                resultDat.Ant150 = kbnDat.Ant150 / count;
                resultDat.Palmiticacid = kbnDat.Palmiticacid / count;
                resultDat.Iso160 = kbnDat.Iso160 / count;
                resultDat.Heptadecanoicacid = kbnDat.Heptadecanoicacid / count;
                resultDat.Ant170 = kbnDat.Ant170 / count;
                resultDat.Stearicacid = kbnDat.Stearicacid / count;
                resultDat.Arachicacid = kbnDat.Arachicacid / count;
                resultDat.Behenicacid = kbnDat.Behenicacid / count;
                resultDat.Lignocericacid = kbnDat.Lignocericacid / count;
                resultDat.Decenoicacid = kbnDat.Decenoicacid / count;
                resultDat.Myristoleicacid = kbnDat.Myristoleicacid / count;
                resultDat.Pentadecenoicacid = kbnDat.Pentadecenoicacid / count;
                resultDat.Palmetoleicacid = kbnDat.Palmetoleicacid / count;
                resultDat.Heptadecenoicacid = kbnDat.Heptadecenoicacid / count;
                resultDat.F18D1Total = kbnDat.F18D1Total / count;
                resultDat.Oleicacid = kbnDat.Oleicacid / count;
                resultDat.Shisubakusen = kbnDat.Shisubakusen / count;
                resultDat.Icosenoicacid = kbnDat.Icosenoicacid / count;
                resultDat.Docosenoicacid = kbnDat.Docosenoicacid / count;
                resultDat.Tetracosenoicacid = kbnDat.Tetracosenoicacid / count;
                resultDat.HexadecadienoicAcid = kbnDat.HexadecadienoicAcid / count;
                resultDat.Hexadecatrienoicacid = kbnDat.Hexadecatrienoicacid / count;
                resultDat.HexadecatetraenoicAcid = kbnDat.HexadecatetraenoicAcid / count;
                resultDat.Linoleicacid = kbnDat.Linoleicacid / count;
                resultDat.LinolenicAcid = kbnDat.LinolenicAcid / count;
                resultDat.Ylinolenicacid = kbnDat.Ylinolenicacid / count;
                resultDat.Octadecatetraenoicacid = kbnDat.Octadecatetraenoicacid / count;
                resultDat.Icosadienoicacid = kbnDat.Icosadienoicacid / count;
                resultDat.Icosatrienoicacidn6 = kbnDat.Icosatrienoicacidn6 / count;
                resultDat.Icosatrienoicacidn3 = kbnDat.Icosatrienoicacidn3 / count;
                resultDat.Icosapentaenoicacid = kbnDat.Icosapentaenoicacid / count;
                resultDat.Arachidonicacid = kbnDat.Arachidonicacid / count;
                resultDat.Icosatetraenoicacid = kbnDat.Icosatetraenoicacid / count;
                resultDat.HenicosapentaenoicAcidn3 = kbnDat.HenicosapentaenoicAcidn3 / count;
                resultDat.Docosadienoicacid = kbnDat.Docosadienoicacid / count;
                resultDat.DocosatetraenoicAcid = kbnDat.DocosatetraenoicAcid / count;
                resultDat.Docosapentaenoicacidn3 = kbnDat.Docosapentaenoicacidn3 / count;
                resultDat.Docosapentaenoicacidn6 = kbnDat.Docosapentaenoicacidn6 / count;
                resultDat.Docosahexaenoicacid = kbnDat.Docosahexaenoicacid / count;
                resultDat.UnidentifiedFatty = kbnDat.UnidentifiedFatty / count;
                // The Car-sourced fields, Starch through DietaryFiberGross, are divided the same
                // way.
                resultDat.Starch = kbnDat.Starch / count;
                resultDat.Glus = kbnDat.Glus / count;
                resultDat.Frus = kbnDat.Frus / count;
                resultDat.Gals = kbnDat.Gals / count;
                resultDat.Sucs = kbnDat.Sucs / count;
                resultDat.Mals = kbnDat.Mals / count;
                resultDat.Lacs = kbnDat.Lacs / count;
                resultDat.Tres = kbnDat.Tres / count;
                resultDat.ChoavlTotal = kbnDat.ChoavlTotal / count;
                resultDat.Sortl = kbnDat.Sortl / count;
                resultDat.Mantl = kbnDat.Mantl / count;
                resultDat.Forac = kbnDat.Forac / count;
                resultDat.Aceac = kbnDat.Aceac / count;
                resultDat.Glyclac = kbnDat.Glyclac / count;
                resultDat.Lacac = kbnDat.Lacac / count;
                resultDat.Glucac = kbnDat.Glucac / count;
                resultDat.Oxalac = kbnDat.Oxalac / count;
                resultDat.Malonicac = kbnDat.Malonicac / count;
                resultDat.Sucac = kbnDat.Sucac / count;
                resultDat.Fumac = kbnDat.Fumac / count;
                resultDat.Malac = kbnDat.Malac / count;
                resultDat.Tarac = kbnDat.Tarac / count;
                resultDat.Gluakac = kbnDat.Gluakac / count;
                resultDat.Citac = kbnDat.Citac / count;
                resultDat.Salac = kbnDat.Salac / count;
                resultDat.Pchouac = kbnDat.Pchouac / count;
                resultDat.Caffac = kbnDat.Caffac / count;
                resultDat.Ferac = kbnDat.Ferac / count;
                resultDat.Chlrac = kbnDat.Chlrac / count;
                resultDat.Quinac = kbnDat.Quinac / count;
                resultDat.Orotic = kbnDat.Orotic / count;
                resultDat.Pirogurutamin = kbnDat.Pirogurutamin / count;
                resultDat.Puropion = kbnDat.Puropion / count;
                resultDat.OaTotal = kbnDat.OaTotal / count;
                resultDat.Suiyousei = kbnDat.Suiyousei / count;
                resultDat.DietaryFiberInsolubility = kbnDat.DietaryFiberInsolubility / count;
                resultDat.LowDietaryFiberWaterSolubility = kbnDat.LowDietaryFiberWaterSolubility / count;
                resultDat.HighDietaryFiberWaterSolubility = kbnDat.HighDietaryFiberWaterSolubility / count;
                resultDat.Nansyoukasei = kbnDat.Nansyoukasei / count;
                resultDat.DietaryFiberGross = kbnDat.DietaryFiberGross / count;                
                // Only AllWeight, Average and the nutrient fields are set. FoodKbnMasterID and
                // FoodKbnName are not copied, so code that shows averaged rows has to match them
                // back to their source rows by position.
                resultDatList.Add(resultDat);
            }
            // An empty input list returns an empty list without ever dividing. In that case count
            // 0 does not fail, because it is never used.
            return resultDatList;
        }

        /// <summary>
        /// This works like TotalFoodKbnDataAverge but for a single row, usually the overall total
        /// from TotalFoodKbnData. The same rules apply: count must not be zero, and AllWeight stays
        /// the undivided total while Average holds AllWeight / count.
        /// </summary>
        public static PrFoodKbnData TotalFoodKbnDataAllAverge(PrFoodKbnData KbnDat, int count)
        {
            // The single-row counterpart of TotalFoodKbnDataAverge, with the same field-by-field
            // division and no loop or list. KbnDat must not be null, or the first property read
            // throws NullReferenceException.
            PrFoodKbnData resultDat = new PrFoodKbnData();

                // The total weight is kept so both the total and the mean can be shown. For
                // example, AllWeight 900 with count 3 gives Average 300.
                resultDat.AllWeight = KbnDat.AllWeight;
                // This is floating-point division, because AllWeight holds double values. count 0
                // gives infinity or NaN in Average rather than an exception.
                resultDat.Average = KbnDat.AllWeight / count;
                // For example, a total Calorie of 2100 with count 7 gives 300. No name or ID is
                // copied from KbnDat, so the returned row carries only numbers.
                resultDat.Calorie = KbnDat.Calorie / count;
                resultDat.CaloriekJ = KbnDat.CaloriekJ / count;
                resultDat.Moisture = KbnDat.Moisture / count;
                resultDat.AminoAcidProtein = KbnDat.AminoAcidProtein / count;
                resultDat.Protein = KbnDat.Protein / count;
                resultDat.Triacylglycerol = KbnDat.Triacylglycerol / count;
                resultDat.Cholestrol = KbnDat.Cholestrol / count;
                resultDat.Fat = KbnDat.Fat / count;
                resultDat.Choavlm = KbnDat.Choavlm / count;
                resultDat.Situryoutansui = KbnDat.Situryoutansui / count;
                resultDat.Sasihikitansui = KbnDat.Sasihikitansui / count;
                resultDat.Toualc = KbnDat.Toualc / count;
                resultDat.Calcium = KbnDat.Calcium / count;
                resultDat.Oa = KbnDat.Oa / count;
                resultDat.Sugariness = KbnDat.Sugariness / count;
                resultDat.Ash = KbnDat.Ash / count;
                resultDat.Sodium = KbnDat.Sodium / count;
                resultDat.Carbohydrate = KbnDat.Carbohydrate / count;
                resultDat.Potassium = KbnDat.Potassium / count;
                resultDat.Magnesium = KbnDat.Magnesium / count;
                resultDat.Phosphorus = KbnDat.Phosphorus / count;
                resultDat.Iron = KbnDat.Iron / count;
                resultDat.Zinc = KbnDat.Zinc / count;
                resultDat.Copper = KbnDat.Copper / count;
                resultDat.Manganese = KbnDat.Manganese / count;
                resultDat.Iodine = KbnDat.Iodine / count;
                resultDat.Selenium = KbnDat.Selenium / count;
                resultDat.Chromium = KbnDat.Chromium / count;
                resultDat.Moriputen = KbnDat.Moriputen / count;
                resultDat.Retinol = KbnDat.Retinol / count;
                resultDat.CarotinAlpha = KbnDat.CarotinAlpha / count;
                resultDat.CarotinBeta = KbnDat.CarotinBeta / count;
                resultDat.Criptokisantin = KbnDat.Criptokisantin / count;
                resultDat.BetaCarotinEquivalence = KbnDat.BetaCarotinEquivalence / count;
                resultDat.RetinolEquivalance = KbnDat.RetinolEquivalance / count;
                resultDat.VitaminD = KbnDat.VitaminD / count;
                resultDat.TocopherolAlpha = KbnDat.TocopherolAlpha / count;
                resultDat.TocopherolBeta = KbnDat.TocopherolBeta / count;
                resultDat.TocopherolGamma = KbnDat.TocopherolGamma / count;
                resultDat.TocopherolDelta = KbnDat.TocopherolDelta / count;
                resultDat.VitaminK = KbnDat.VitaminK / count;
                // When KbnDat came from the instance TotalFoodKbnData with a non-empty Weight
                // array, its VitaminB1 is zero, so the averaged VitaminB1 is zero too.
                resultDat.VitaminB1 = KbnDat.VitaminB1 / count;
                resultDat.VitaminB2 = KbnDat.VitaminB2 / count;
                resultDat.Niacin = KbnDat.Niacin / count;
                resultDat.NiacinEquivalent = KbnDat.NiacinEquivalent / count;
                resultDat.VitaminB6 = KbnDat.VitaminB6 / count;
                resultDat.VitaminB12 = KbnDat.VitaminB12 / count;
                resultDat.FolicAcid = KbnDat.FolicAcid / count;
                resultDat.PantothenicAcid = KbnDat.PantothenicAcid / count;
                resultDat.Piochin = KbnDat.Piochin / count;
                resultDat.VitaminC = KbnDat.VitaminC / count;
                resultDat.Alc = KbnDat.Alc / count;
                resultDat.SaltSuitableQuantity = KbnDat.SaltSuitableQuantity / count;
                // The amino acid fields are each divided by count, in the same order as the list
                // version.
                resultDat.Isoleucine = KbnDat.Isoleucine / count;
                resultDat.Leucine = KbnDat.Leucine / count;
                resultDat.Lysine = KbnDat.Lysine / count;
                resultDat.Methionine = KbnDat.Methionine / count;
                resultDat.Cysteine = KbnDat.Cysteine / count;
                resultDat.Phenylalanine = KbnDat.Phenylalanine / count;
                resultDat.Thyrosin = KbnDat.Thyrosin / count;
                resultDat.Threonine = KbnDat.Threonine / count;
                resultDat.Triptophan = KbnDat.Triptophan / count;
                resultDat.Valine = KbnDat.Valine / count;
                resultDat.Histidine = KbnDat.Histidine / count;
                resultDat.Arginine = KbnDat.Arginine / count;
                resultDat.Alanine = KbnDat.Alanine / count;
                resultDat.AsparticAcid = KbnDat.AsparticAcid / count;
                resultDat.GlutamicAcid = KbnDat.GlutamicAcid / count;
                resultDat.Glycine = KbnDat.Glycine / count;
                resultDat.Proline = KbnDat.Proline / count;
                resultDat.Ceric = KbnDat.Ceric / count;
                resultDat.Hydroxyproline = KbnDat.Hydroxyproline / count;
                resultDat.SulfurAminoAcidTotal = KbnDat.SulfurAminoAcidTotal / count;
                resultDat.AromaticAminoAcidTotal = KbnDat.AromaticAminoAcidTotal / count;
                resultDat.AminoAcidTotal = KbnDat.AminoAcidTotal / count;
                resultDat.Ammonia = KbnDat.Ammonia / count;
                resultDat.SurplusAmmonia = KbnDat.SurplusAmmonia / count;
                // The fatty acid fields follow, each divided independently.
                resultDat.FattyTotal = KbnDat.FattyTotal / count;
                resultDat.FattyAcidSaturation = KbnDat.FattyAcidSaturation / count;
                resultDat.FattyAcidMonobalency = KbnDat.FattyAcidMonobalency / count;
                resultDat.FattyAcidPolyvalence = KbnDat.FattyAcidPolyvalence / count;
                resultDat.N3polyvalent = KbnDat.N3polyvalent / count;
                resultDat.N6polyvalent = KbnDat.N6polyvalent / count;
                resultDat.Butyricacid = KbnDat.Butyricacid / count;
                resultDat.Hexanoicacid = KbnDat.Hexanoicacid / count;
                resultDat.HeptanoicAcid = KbnDat.HeptanoicAcid / count;
                resultDat.Octanoicacid = KbnDat.Octanoicacid / count;
                resultDat.Decanoicacid = KbnDat.Decanoicacid / count;
                resultDat.Lauricacid = KbnDat.Lauricacid / count;
                resultDat.TridecanoicAcid = KbnDat.TridecanoicAcid / count;
                resultDat.Myristicacid = KbnDat.Myristicacid / count;
                resultDat.Pentadecanoicacid = KbnDat.Pentadecanoicacid / count;
                resultDat.Ant150 = KbnDat.Ant150 / count;
                resultDat.Palmiticacid = KbnDat.Palmiticacid / count;
                resultDat.Iso160 = KbnDat.Iso160 / count;
                resultDat.Heptadecanoicacid = KbnDat.Heptadecanoicacid / count;
                resultDat.Ant170 = KbnDat.Ant170 / count;
                resultDat.Stearicacid = KbnDat.Stearicacid / count;
                resultDat.Arachicacid = KbnDat.Arachicacid / count;
                resultDat.Behenicacid = KbnDat.Behenicacid / count;
                resultDat.Lignocericacid = KbnDat.Lignocericacid / count;
                resultDat.Decenoicacid = KbnDat.Decenoicacid / count;
                resultDat.Myristoleicacid = KbnDat.Myristoleicacid / count;
                resultDat.Pentadecenoicacid = KbnDat.Pentadecenoicacid / count;
                resultDat.Palmetoleicacid = KbnDat.Palmetoleicacid / count;
                resultDat.Heptadecenoicacid = KbnDat.Heptadecenoicacid / count;
                resultDat.F18D1Total = KbnDat.F18D1Total / count;
                resultDat.Oleicacid = KbnDat.Oleicacid / count;
                resultDat.Shisubakusen = KbnDat.Shisubakusen / count;
                resultDat.Icosenoicacid = KbnDat.Icosenoicacid / count;
                resultDat.Docosenoicacid = KbnDat.Docosenoicacid / count;
                resultDat.Tetracosenoicacid = KbnDat.Tetracosenoicacid / count;
                resultDat.HexadecadienoicAcid = KbnDat.HexadecadienoicAcid / count;
                resultDat.Hexadecatrienoicacid = KbnDat.Hexadecatrienoicacid / count;
                resultDat.HexadecatetraenoicAcid = KbnDat.HexadecatetraenoicAcid / count;
                resultDat.Linoleicacid = KbnDat.Linoleicacid / count;
                resultDat.LinolenicAcid = KbnDat.LinolenicAcid / count;
                resultDat.Ylinolenicacid = KbnDat.Ylinolenicacid / count;
                resultDat.Octadecatetraenoicacid = KbnDat.Octadecatetraenoicacid / count;
                resultDat.Icosadienoicacid = KbnDat.Icosadienoicacid / count;
                resultDat.Icosatrienoicacidn6 = KbnDat.Icosatrienoicacidn6 / count;
                resultDat.Icosatrienoicacidn3 = KbnDat.Icosatrienoicacidn3 / count;
                resultDat.Icosapentaenoicacid = KbnDat.Icosapentaenoicacid / count;
                resultDat.Arachidonicacid = KbnDat.Arachidonicacid / count;
                resultDat.Icosatetraenoicacid = KbnDat.Icosatetraenoicacid / count;
                resultDat.HenicosapentaenoicAcidn3 = KbnDat.HenicosapentaenoicAcidn3 / count;
                resultDat.Docosadienoicacid = KbnDat.Docosadienoicacid / count;
                resultDat.DocosatetraenoicAcid = KbnDat.DocosatetraenoicAcid / count;
                resultDat.Docosapentaenoicacidn3 = KbnDat.Docosapentaenoicacidn3 / count;
                resultDat.Docosapentaenoicacidn6 = KbnDat.Docosapentaenoicacidn6 / count;
                resultDat.Docosahexaenoicacid = KbnDat.Docosahexaenoicacid / count;
                resultDat.UnidentifiedFatty = KbnDat.UnidentifiedFatty / count;
                // The Car-sourced fields end the row, Starch through DietaryFiberGross.
                resultDat.Starch = KbnDat.Starch / count;
                resultDat.Glus = KbnDat.Glus / count;
                resultDat.Frus = KbnDat.Frus / count;
                resultDat.Gals = KbnDat.Gals / count;
                resultDat.Sucs = KbnDat.Sucs / count;
                resultDat.Mals = KbnDat.Mals / count;
                resultDat.Lacs = KbnDat.Lacs / count;
                resultDat.Tres = KbnDat.Tres / count;
                resultDat.ChoavlTotal = KbnDat.ChoavlTotal / count;
                resultDat.Sortl = KbnDat.Sortl / count;
                resultDat.Mantl = KbnDat.Mantl / count;
                resultDat.Forac = KbnDat.Forac / count;
                resultDat.Aceac = KbnDat.Aceac / count;
                resultDat.Glyclac = KbnDat.Glyclac / count;
                resultDat.Lacac = KbnDat.Lacac / count;
                resultDat.Glucac = KbnDat.Glucac / count;
                resultDat.Oxalac = KbnDat.Oxalac / count;
                resultDat.Malonicac = KbnDat.Malonicac / count;
                resultDat.Sucac = KbnDat.Sucac / count;
                resultDat.Fumac = KbnDat.Fumac / count;
                resultDat.Malac = KbnDat.Malac / count;
                resultDat.Tarac = KbnDat.Tarac / count;
                resultDat.Gluakac = KbnDat.Gluakac / count;
                resultDat.Citac = KbnDat.Citac / count;
                resultDat.Salac = KbnDat.Salac / count;
                resultDat.Pchouac = KbnDat.Pchouac / count;
                resultDat.Caffac = KbnDat.Caffac / count;
                resultDat.Ferac = KbnDat.Ferac / count;
                resultDat.Chlrac = KbnDat.Chlrac / count;
                resultDat.Quinac = KbnDat.Quinac / count;
                resultDat.Orotic = KbnDat.Orotic / count;
                resultDat.Pirogurutamin = KbnDat.Pirogurutamin / count;
                resultDat.Puropion = KbnDat.Puropion / count;
                resultDat.OaTotal = KbnDat.OaTotal / count;
                resultDat.Suiyousei = KbnDat.Suiyousei / count;
                resultDat.DietaryFiberInsolubility = KbnDat.DietaryFiberInsolubility / count;
                resultDat.LowDietaryFiberWaterSolubility = KbnDat.LowDietaryFiberWaterSolubility / count;
                resultDat.HighDietaryFiberWaterSolubility = KbnDat.HighDietaryFiberWaterSolubility / count;
                resultDat.Nansyoukasei = KbnDat.Nansyoukasei / count;
                resultDat.DietaryFiberGross = KbnDat.DietaryFiberGross / count;

            // resultDat is a new object, so KbnDat is unchanged. The caller can show the undivided
            // total and this averaged row side by side.
            return resultDat;
        }

        /// <summary>
        /// Sums weights and nutrient values across parallel arrays into one total, where index i in
        /// each array is the same item. Unlike the other members of this class, it is an instance
        /// method, so callers need a DataCalc object.
        /// </summary>
        public PrFoodKbnData TotalFoodKbnData(double[] Weight , FoodIngredientTomato[] Tomato,FoodIngredientFatty[] Fatty,FoodIngredientAmino[] Amino,FoodIngredientCar[] Car)
        {
            // All indexes go into this one row, so per-category detail is lost. For every field
            // other than VitaminB1, it adds the same values in the same order as SetFoodKbnData
            // with an empty inDat followed by the list TotalFoodKbnData. VitaminB1 is where the
            // two paths differ.
            PrFoodKbnData resultDat = new PrFoodKbnData();
            // Weight sets the number of items. Tomato, Fatty, Amino and Car must each hold at
            // least Weight.Length entries with no null ones, or the loop throws. If Weight is
            // empty, the result has nothing added to it.
            for (int i = 0; i < Weight.Length;i++ )
            {
                // AllWeight is summed from the Weight array. The nutrient values below are summed
                // as given, so they must already be scaled to each item's weight. For example,
                // weights 100 and 50 give an AllWeight of 150.
                resultDat.AllWeight += Weight[i];
                // Tomato[i] fields are added from Calorie onward, with names matching
                // PrFoodKbnData one to one.
                resultDat.Calorie += Tomato[i].Calorie;
                resultDat.CaloriekJ += Tomato[i].CaloriekJ;
                resultDat.Moisture += Tomato[i].Moisture;
                resultDat.AminoAcidProtein += Tomato[i].AminoAcidProtein;
                resultDat.Protein += Tomato[i].Protein;
                resultDat.Triacylglycerol += Tomato[i].Triacylglycerol;
                resultDat.Cholestrol += Tomato[i].Cholestrol;
                resultDat.Fat += Tomato[i].Fat;
                resultDat.Choavlm += Tomato[i].Choavlm;
                resultDat.Situryoutansui += Tomato[i].Situryoutansui;
                resultDat.Sasihikitansui += Tomato[i].Sasihikitansui;
                resultDat.Toualc += Tomato[i].Toualc;
                resultDat.Calcium += Tomato[i].Calcium;
                resultDat.Oa += Tomato[i].Oa;
                resultDat.Sugariness += Tomato[i].Sugariness;
                resultDat.Ash += Tomato[i].Ash;
                resultDat.Sodium += Tomato[i].Sodium;
                resultDat.Carbohydrate += Tomato[i].Carbohydrate;
                resultDat.Potassium += Tomato[i].Potassium;
                resultDat.Magnesium += Tomato[i].Magnesium;
                resultDat.Phosphorus += Tomato[i].Phosphorus;
                resultDat.Iron += Tomato[i].Iron;
                resultDat.Zinc += Tomato[i].Zinc;
                resultDat.Copper += Tomato[i].Copper;
                resultDat.Manganese += Tomato[i].Manganese;
                resultDat.Iodine += Tomato[i].Iodine;
                resultDat.Selenium += Tomato[i].Selenium;
                resultDat.Chromium += Tomato[i].Chromium;
                resultDat.Moriputen += Tomato[i].Moriputen;
                resultDat.Retinol += Tomato[i].Retinol;
                resultDat.CarotinAlpha += Tomato[i].CarotinAlpha;
                resultDat.CarotinBeta += Tomato[i].CarotinBeta;
                resultDat.Criptokisantin += Tomato[i].Criptokisantin;
                resultDat.BetaCarotinEquivalence += Tomato[i].BetaCarotinEquivalence;
                resultDat.RetinolEquivalance += Tomato[i].RetinolEquivalance;
                resultDat.VitaminD += Tomato[i].VitaminD;
                resultDat.TocopherolAlpha += Tomato[i].TocopherolAlpha;
                resultDat.TocopherolBeta += Tomato[i].TocopherolBeta;
                resultDat.TocopherolGamma += Tomato[i].TocopherolGamma;
                resultDat.TocopherolDelta += Tomato[i].TocopherolDelta;
                // VitaminK is the last Tomato field added before VitaminB1. VitaminB1 is handled
                // just below without being added to the total.
                resultDat.VitaminK += Tomato[i].VitaminK;
//元データにVitaminB1があり、加重計算により値となるためゼロとする。20170614
                resultDat.VitaminB1 = 0;
                // This writes into the caller's array element, not a copy. After this call, every
                // entry of the passed Tomato array reads zero for this field, including for any
                // later code that uses the same array.
                Tomato[i].VitaminB1 = 0;
                // Summing resumes with VitaminB2. The total's VitaminB1 is set to zero on every
                // pass instead of being added to. Whenever Weight is non-empty, the returned
                // VitaminB1 is zero whatever the inputs held. With an empty Weight, it keeps the
                // value a new PrFoodKbnData has.
                resultDat.VitaminB2 += Tomato[i].VitaminB2;
                resultDat.Niacin += Tomato[i].Niacin;
                resultDat.NiacinEquivalent += Tomato[i].NiacinEquivalent;
                resultDat.VitaminB6 += Tomato[i].VitaminB6;
                resultDat.VitaminB12 += Tomato[i].VitaminB12;
                resultDat.FolicAcid += Tomato[i].FolicAcid;
                resultDat.PantothenicAcid += Tomato[i].PantothenicAcid;
                resultDat.Piochin += Tomato[i].Piochin;
                resultDat.VitaminC += Tomato[i].VitaminC;
                resultDat.Alc += Tomato[i].Alc;
                resultDat.SaltSuitableQuantity += Tomato[i].SaltSuitableQuantity;
                // Amino[i] supplies the amino acid fields, with names identical on both sides. The
                // totals among them are summed as stored.
                resultDat.Isoleucine += Amino[i].Isoleucine;
                resultDat.Leucine += Amino[i].Leucine;
                resultDat.Lysine += Amino[i].Lysine;
                resultDat.Methionine += Amino[i].Methionine;
                resultDat.Cysteine += Amino[i].Cysteine;
                resultDat.Phenylalanine += Amino[i].Phenylalanine;
                resultDat.Thyrosin += Amino[i].Thyrosin;
                resultDat.Threonine += Amino[i].Threonine;
                resultDat.Triptophan += Amino[i].Triptophan;
                resultDat.Valine +=Amino[i].Valine;
                resultDat.Histidine += Amino[i].Histidine;
                resultDat.Arginine += Amino[i].Arginine;
                resultDat.Alanine += Amino[i].Alanine;
                resultDat.AsparticAcid += Amino[i].AsparticAcid;
                resultDat.GlutamicAcid += Amino[i].GlutamicAcid;
                resultDat.Glycine += Amino[i].Glycine;
                resultDat.Proline += Amino[i].Proline;
                resultDat.Ceric += Amino[i].Ceric;
                resultDat.Hydroxyproline += Amino[i].Hydroxyproline;
                resultDat.SulfurAminoAcidTotal += Amino[i].SulfurAminoAcidTotal;
                resultDat.AromaticAminoAcidTotal += Amino[i].AromaticAminoAcidTotal;
                resultDat.AminoAcidTotal += Amino[i].AminoAcidTotal;
                resultDat.Ammonia += Amino[i].Ammonia;
                resultDat.SurplusAmmonia += Amino[i].SurplusAmmonia;
                // The fatty acid names differ in case between source and target, as in
                // SetFoodKbnData: Butyricacid takes ButyricAcid, and Myristicacid takes
                // MyristicAcid.
                resultDat.FattyTotal += Fatty[i].FattyTotal;
                resultDat.FattyAcidSaturation += Fatty[i].FattyAcidSaturation;
                resultDat.FattyAcidMonobalency += Fatty[i].FattyAcidMonobalency;
                resultDat.FattyAcidPolyvalence += Fatty[i].FattyAcidPolyvalence;
                resultDat.N3polyvalent += Fatty[i].N3polyvalent;
                resultDat.N6polyvalent += Fatty[i].N6polyvalent;
                resultDat.Butyricacid += Fatty[i].ButyricAcid;
                resultDat.Hexanoicacid += Fatty[i].HexanoicAcid;
                resultDat.HeptanoicAcid += Fatty[i].HeptanoicAcid;
                resultDat.Octanoicacid += Fatty[i].OctanoicAcid;
                resultDat.Decanoicacid += Fatty[i].DecanoicAcid;
                resultDat.Lauricacid += Fatty[i].LauricAcid;
                resultDat.TridecanoicAcid += Fatty[i].TridecanoicAcid;
                resultDat.Myristicacid += Fatty[i].MyristicAcid;
                resultDat.Pentadecanoicacid += Fatty[i].PentaDecanoicAcid;
                resultDat.Ant150 += Fatty[i].Ant150;
                resultDat.Palmiticacid += Fatty[i].PalmiticAcid;
                resultDat.Iso160 += Fatty[i].Iso160;
                resultDat.Heptadecanoicacid += Fatty[i].HeptadecanoicAcid;
                resultDat.Ant170 += Fatty[i].Ant170;
                resultDat.Stearicacid += Fatty[i].StearicAcid;
                resultDat.Arachicacid += Fatty[i].ArachicAcid;
                resultDat.Behenicacid += Fatty[i].BehenicAcid;
                resultDat.Lignocericacid += Fatty[i].LignocericAcid;
                resultDat.Decenoicacid += Fatty[i].DecenoicAcid;
                resultDat.Myristoleicacid += Fatty[i].MyristoleicAcid;
                resultDat.Pentadecenoicacid += Fatty[i].PentaDecenoicAcid;
                resultDat.Palmetoleicacid += Fatty[i].PalmetoleicAcid;
                resultDat.Heptadecenoicacid += Fatty[i].HeptadecenoicAcid;
                // F18D1Total is summed as stored, separately from Oleicacid on the next line.
                resultDat.F18D1Total += Fatty[i].F18D1Total;
                resultDat.Oleicacid += Fatty[i].OleicAcid;
                resultDat.Shisubakusen += Fatty[i].Shisubakusen;
                resultDat.Icosenoicacid += Fatty[i].IcosenoicAcid;
                resultDat.Docosenoicacid += Fatty[i].DocosenoicAcid;
                resultDat.Tetracosenoicacid += Fatty[i].TetracosenoicAcid;
                resultDat.HexadecadienoicAcid += Fatty[i].HexadecadienoicAcid;
                resultDat.Hexadecatrienoicacid += Fatty[i].Hexadecatrienoicacid;
                resultDat.HexadecatetraenoicAcid += Fatty[i].HexadecatetraenoicAcid;
                resultDat.Linoleicacid += Fatty[i].LinoleicAcid;
                // The casing is reversed on these two lines. LinolenicAcid reads Linolenicacid,
                // and Ylinolenicacid reads ylinolenicAcid.
                resultDat.LinolenicAcid += Fatty[i].Linolenicacid;
                resultDat.Ylinolenicacid += Fatty[i].ylinolenicAcid;
                resultDat.Octadecatetraenoicacid += Fatty[i].OctadecatetraenoicAcid;
                resultDat.Icosadienoicacid += Fatty[i].IcosadienoicAcid;
                resultDat.Icosatrienoicacidn6 += Fatty[i].IcosatrienoicAcidn6;
                resultDat.Icosatrienoicacidn3 += Fatty[i].IcosatrienoicAcidn3;
                resultDat.Icosapentaenoicacid += Fatty[i].IcosapentaenoicAcid;
                resultDat.Arachidonicacid += Fatty[i].ArachidonicAcid;
                resultDat.Icosatetraenoicacid += Fatty[i].IcosatetraenoicAcid;
                resultDat.HenicosapentaenoicAcidn3 += Fatty[i].HenicosapentaenoicAcidn3;
                resultDat.Docosadienoicacid += Fatty[i].DocosadienoicAcid;
                resultDat.DocosatetraenoicAcid += Fatty[i].DocosatetraenoicAcid;
                resultDat.Docosapentaenoicacidn3 += Fatty[i].DocosapentaenoicAcidn3;
                resultDat.Docosapentaenoicacidn6 += Fatty[i].DocosapentaenoicAcidn6;
                resultDat.Docosahexaenoicacid += Fatty[i].DocosahexaenoicAcid;
                resultDat.UnidentifiedFatty += Fatty[i].UnidentifiedFatty;
                // Car[i] supplies Starch through DietaryFiberGross. Their names match, and
                // subtotals such as ChoavlTotal and OaTotal are summed directly.
                resultDat.Starch += Car[i].Starch;
                resultDat.Glus += Car[i].Glus;
                resultDat.Frus += Car[i].Frus;
                resultDat.Gals += Car[i].Gals;
                resultDat.Sucs += Car[i].Sucs;
                resultDat.Mals += Car[i].Mals;
                resultDat.Lacs += Car[i].Lacs;
                resultDat.Tres += Car[i].Tres;
                resultDat.ChoavlTotal += Car[i].ChoavlTotal;
                resultDat.Sortl += Car[i].Sortl;
                resultDat.Mantl += Car[i].Mantl;
                resultDat.Forac += Car[i].Forac;
                resultDat.Aceac += Car[i].Aceac;
                resultDat.Glyclac += Car[i].Glyclac;
                resultDat.Lacac += Car[i].Lacac;
                resultDat.Glucac += Car[i].Glucac;
                resultDat.Oxalac += Car[i].Oxalac;
                resultDat.Malonicac += Car[i].Malonicac;
                resultDat.Sucac += Car[i].Sucac;
                resultDat.Fumac += Car[i].Fumac;
                resultDat.Malac += Car[i].Malac;
                resultDat.Tarac += Car[i].Tarac;
                resultDat.Gluakac += Car[i].Gluakac;
                resultDat.Citac += Car[i].Citac;
                resultDat.Salac += Car[i].Salac;
                resultDat.Pchouac += Car[i].Pchouac;
                resultDat.Caffac += Car[i].Caffac;
                resultDat.Ferac += Car[i].Ferac;
                resultDat.Chlrac += Car[i].Chlrac;
                resultDat.Quinac += Car[i].Quinac;
                resultDat.Orotic += Car[i].Orotic;
                resultDat.Pirogurutamin += Car[i].Pirogurutamin;
                resultDat.Puropion += Car[i].Puropion;
                resultDat.OaTotal += Car[i].OaTotal;
                resultDat.Suiyousei += Car[i].Suiyousei;
                resultDat.DietaryFiberInsolubility += Car[i].DietaryFiberInsolubility;
                resultDat.LowDietaryFiberWaterSolubility += Car[i].LowDietaryFiberWaterSolubility;
                resultDat.HighDietaryFiberWaterSolubility += Car[i].HighDietaryFiberWaterSolubility;
                resultDat.Nansyoukasei += Car[i].Nansyoukasei;
                // DietaryFiberGross is summed as stored, not derived from the fiber fields just
                // above it.
                resultDat.DietaryFiberGross += Car[i].DietaryFiberGross;
            }
            // The returned row has AllWeight and the nutrient totals set, while FoodKbnMasterID,
            // FoodKbnName and Average keep their defaults. Nothing is stored on the DataCalc
            // instance, which has no fields, so repeated calls on one instance do not affect each
            // other. Only the VitaminB1 values in the caller's Tomato array are changed.
            return resultDat;
         }

    }
}
