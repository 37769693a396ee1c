/*
 * Copies one menu's nutrient figures into one row of two buffers. The menu name goes to column 0
 * of a string buffer. The numbers go, in a fixed order, into the same row of a double buffer. The
 * four ingredient objects passed in already hold the menu's figures, and the method reads them in
 * turn, adding a few sums along the way. It also writes a sugar value back into one of those
 * objects. The class member TagetPr decides the width of the row: either the 57 base columns only,
 * or those plus 134 more for amino acids, fatty acids, carbohydrate detail and organic acids.
 */
using System;
using NutritionService;
using NutritionService.BObject;
using FarPoint.Win.Spread;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : IDisposable
    {
        /// <summary>
        /// Fills row rDSIndex of both buffers for one menu. The row must already exist in both
        /// arrays. The double buffer needs at least 57 columns, or 191 when TagetPr is greater than
        /// zero; with fewer, the first write past the end throws IndexOutOfRangeException, and the
        /// columns before it keep what was just written. The method only assigns elements and never
        /// replaces either array, so the caller's arrays receive the values.
        /// </summary>
        private void Sf_献立毎栄養成分集計(int rDSIndex, OneMealMenuMaster oneMealMenuMaster,
                                           FoodIngredientTomato rFoodIngredientTomato,
                                           FoodIngredientFatty rFoodIngredientFatty,
                                           FoodIngredientAmino rFoodIngredientAmino,
                                           FoodIngredientCar rFoodIngredientCar,
                                           ref string[,] strBuff栄養詳細_献立, ref double[,] dblBuff栄養詳細_献立)
        {
                    // The string buffer carries only the name, at column 0. Its numbering is
                    // separate from the double buffer, which also starts at column 0 below.
                    strBuff栄養詳細_献立[rDSIndex, 0] = oneMealMenuMaster.MenuName;
                    // Running column cursor for the double buffer. Each write uses the current
                    // value and then advances it, so a value's column is set only by how many
                    // writes come before it. Adding, removing or reordering any line shifts every
                    // later column.
                    int listIndex = 0;
                    // Column 0 of the numeric row. The tomato-named object supplies most base
                    // values, and energy, water, protein and fat fill columns 0 to 6.
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Calorie;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.CaloriekJ;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Moisture;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Protein;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.AminoAcidProtein;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Fat;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Triacylglycerol;
                    // Columns 7 to 9 come from the fatty-acid object, placed in the middle of the
                    // base values. That object is therefore read even when the extended section is
                    // skipped, and a null argument would throw here.
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.FattyAcidSaturation;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.FattyAcidMonobalency;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.FattyAcidPolyvalence;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Cholestrol;
                    // Derives sugar as carbohydrate minus total fibre and stores it back on the
                    // passed object, replacing whatever value it held. For example, Carbohydrate
                    // 30.0 and DietaryFiberGross 4.5 give 25.5. Nothing clamps the result, so
                    // fibre larger than carbohydrate gives a negative value. This must run before
                    // the Sugariness write two lines down, or that column would hold the object's
                    // earlier value.
                    rFoodIngredientTomato.Sugariness = rFoodIngredientTomato.Carbohydrate - rFoodIngredientTomato.DietaryFiberGross;
                    // Carbohydrate lands in column 11, Choavlm in 12 and the freshly computed
                    // Sugariness in 13. The three fibre fractions and total fibre follow in
                    // columns 14 to 17.
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Carbohydrate;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Choavlm;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Sugariness;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.HighDietaryFiberWaterSolubility;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.LowDietaryFiberWaterSolubility;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.DietaryFiberInsolubility;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.DietaryFiberGross;
                    // Ash at column 18 begins the minerals. Sodium to Chromium run from column 19
                    // to 30, and Moriputen follows at 31.
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Ash;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Sodium;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Potassium;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Calcium;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Magnesium;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Phosphorus;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Iron;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Zinc;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Copper;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Manganese;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Iodine;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Selenium;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Chromium;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Moriputen;
                    // Vitamin values start at column 32 with the carotene group. They run through
                    // the vitamin E, K and B entries to VitaminC at column 55.
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.CarotinAlpha;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.CarotinBeta;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Criptokisantin;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.BetaCarotinEquivalence;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Retinol;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Carotin;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.RetinolEquivalance;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.VitaminD;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.TocopherolAlpha;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.TocopherolBeta;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.TocopherolGamma;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.TocopherolDelta;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.VitaminE;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.VitaminK;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.VitaminB1;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.VitaminB2;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Niacin;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.NiacinEquivalent;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.VitaminB6;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.VitaminB12;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.FolicAcid;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.PantothenicAcid;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Piochin;
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.VitaminC;
                    // Column 56, the last base column. When TagetPr is not greater than zero the
                    // method ends here with the cursor at 57, and columns 57 onward of this row
                    // are not touched, keeping whatever the caller left there.
                    dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.SaltSuitableQuantity;
                    // Gate for the extended columns. The amino-acid and carbohydrate-detail
                    // objects are read only inside this block, so when TagetPr is zero or negative
                    // they are never dereferenced and may be null without error.
                    if (TagetPr > 0)
                    {
                        // Extended section starts at column 57. Nine further tomato-object values
                        // fill columns 57 to 65.
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Alc;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Nitra;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Thebrn;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Caffn;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Tan;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Polyphent;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Aceac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.CookingOil;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Oa;
                        // Amino-acid section starts at column 66. Water, protein and amino-acid
                        // protein are taken again, this time from the amino object, separately
                        // from base columns 2 to 4, which came from the tomato object. The
                        // individual amino acids follow through Hydroxyproline at column 87.
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Moisture;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Protein;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.AminoAcidProtein;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Isoleucine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Leucine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Lysine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Methionine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Cysteine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Phenylalanine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Thyrosin;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Threonine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Triptophan;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Valine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Histidine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Arginine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Alanine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.AsparticAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.GlutamicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Glycine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Proline;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Ceric;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Hydroxyproline;
                        // Sum of the three amino acids read on this line, written to column 88.
                        // For example, Valine 1.0, Leucine 1.6 and Isoleucine 0.8 give 3.4.
                        double v61 = rFoodIngredientAmino.Valine + rFoodIngredientAmino.Leucine + rFoodIngredientAmino.Isoleucine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = v61;
                        // Phenylalanine plus Thyrosin, column 89. For example, 0.9 + 0.7 = 1.6.
                        double v62 = rFoodIngredientAmino.Phenylalanine + rFoodIngredientAmino.Thyrosin;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = v62;
                        // Methionine plus Cysteine, column 90. For example, 0.5 + 0.3 = 0.8.
                        double v63 = rFoodIngredientAmino.Methionine + rFoodIngredientAmino.Cysteine;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = v63;
                        // AminoAcidTotal, column 91, is read as stored on the object and not
                        // recomputed from the columns above. Ammonia and SurplusAmmonia follow at
                        // 92 and 93.
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.AminoAcidTotal;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Ammonia;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.SurplusAmmonia;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientAmino.Moisture;
                        // Fat section starts at column 95. It repeats Fat and Triacylglycerol from
                        // the tomato object, then the fatty-acid totals.
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Fat;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientTomato.Triacylglycerol;
                        // FattyTotal at column 97, then saturated, mono and poly values at 98 to
                        // 100. N3polyvalent and N6polyvalent follow at 101 and 102, as stored on
                        // the object.
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.FattyTotal;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.FattyAcidSaturation;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.FattyAcidMonobalency;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.FattyAcidPolyvalence;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.N3polyvalent;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.N6polyvalent;
                        // Individual fatty acids begin at column 103 and run, one per line in this
                        // exact order, through UnidentifiedFatty at column 155.
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.ButyricAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.HexanoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.HeptanoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.OctanoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.DecanoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.LauricAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.TridecanoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.MyristicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.PentaDecanoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.Ant150;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.PalmiticAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.Iso160;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.HeptadecanoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.Ant170;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.StearicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.ArachicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.BehenicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.LignocericAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.DecenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.MyristoleicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.PentaDecenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.PalmetoleicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.HeptadecenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.F18D1Total;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.OleicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.Shisubakusen;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.IcosenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.DocosenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.TetracosenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.HexadecadienoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.Hexadecatrienoicacid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.HexadecatetraenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.Heputadekajien;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.Octadecadienoic;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.LinoleicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.Octadecatrienoate;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.Linolenicacid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.LignocericAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.ylinolenicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.OctadecatetraenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.IcosadienoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.IcosatrienoicAcidn6;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.IcosatrienoicAcidn3;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.IcosatetraenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.ArachidonicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.IcosapentaenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.HenicosapentaenoicAcidn3;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.DocosadienoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.DocosatetraenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.DocosapentaenoicAcidn3;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.DocosapentaenoicAcidn6;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.DocosahexaenoicAcid;
                        // Column 155, the last value copied directly from the fatty-acid object
                        // before the two sums below.
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientFatty.UnidentifiedFatty;

                        // n-3 sum written to column 156. It is added up here from the six acids
                        // named on this line, not taken from N3polyvalent in column 101, so the
                        // two columns reflect different sources. For example, 0.2 + 0.0 + 0.0 +
                        // 0.1 + 0.05 + 0.15 = 0.5.
                        double n3b = rFoodIngredientFatty.Linolenicacid + rFoodIngredientFatty.OctadecatetraenoicAcid + rFoodIngredientFatty.IcosatetraenoicAcid +
                                     rFoodIngredientFatty.IcosapentaenoicAcid + rFoodIngredientFatty.DocosapentaenoicAcidn3 + rFoodIngredientFatty.DocosahexaenoicAcid;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = n3b;

                        // n-6 sum written to column 157, built the same way from the six acids
                        // named on this line. For example, LinoleicAcid 2.0, ylinolenicAcid 0.1,
                        // ArachidonicAcid 0.05 and the rest zero give 2.15.
                        double n6b = rFoodIngredientFatty.LinoleicAcid + rFoodIngredientFatty.ylinolenicAcid + rFoodIngredientFatty.IcosadienoicAcid +
                                     rFoodIngredientFatty.IcosatrienoicAcidn6 + rFoodIngredientFatty.ArachidonicAcid + rFoodIngredientFatty.DocosapentaenoicAcidn6;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = n6b;

                        // Carbohydrate-detail section from its own object, starting at column 158
                        // with Choavlm. Starch and the sugar values follow through Tres at column
                        // 166.
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Choavlm;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Starch;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Glus;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Frus;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Gals;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Sucs;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Mals;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Lacs;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Tres;
                        // ChoavlTotal at column 167 is read as stored, not summed from columns 158
                        // to 166. Sortl and Mantl follow at 168 and 169.
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.ChoavlTotal;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Sortl;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Mantl;
                        // Organic acids start at column 170 with Forac and continue one per line
                        // through Quinac at column 188. Orotic follows at 189.
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Forac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Aceac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Glyclac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Lacac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Glucac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Oxalac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Malonicac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Sucac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Fumac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Malac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Tarac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Gluakac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Citac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Salac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Pchouac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Caffac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Ferac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Chlrac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Quinac;
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.Orotic;
                        // Column 190, the final write. After it the cursor stands at 191, the
                        // width the buffer must have whenever TagetPr is greater than zero.
                        dblBuff栄養詳細_献立[rDSIndex, listIndex++] = rFoodIngredientCar.OaTotal;
                    }
        }
    }
}
