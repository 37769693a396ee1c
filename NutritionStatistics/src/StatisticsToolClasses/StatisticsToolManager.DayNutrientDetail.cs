/*
 * Fills one row of a per-food nutrient detail table held in two caller-owned 2-D buffers: text
 * cells (time and menu labels, food name and number) go to a string array, and numeric cells go to
 * a double array. The TagetPr member of this partial StatisticsToolManager sets the row width.
 * Every row has 59 numeric columns, and 134 more (extra, amino-acid, fatty-acid and
 * carbohydrate/organic-acid values) are added when TagetPr is above zero. The caller chooses the
 * row index and whether labels show, and must size both buffers for the widest layout it uses.
 */
using System;
using NutritionService.BObject;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : IDisposable
    {
        /// <summary>
        /// Writes row rRow from five ingredient records and two labels, leaving rRow and TitleOut
        /// unchanged, so the caller advances the row and decides labelling on each call.
        /// strBuff栄養詳細 needs at least four columns, and dblBuff栄養詳細 needs at least 59, or 193 when
        /// TagetPr &gt; 0. A smaller buffer or an out-of-range rRow throws IndexOutOfRangeException
        /// partway through, leaving the row half filled. The string and double arrays are indexed
        /// independently, so string column 2 and double column 2 hold unrelated values.
        /// </summary>
        private void Sf_栄養成分詳細表(ref int rRow, ref bool TitleOut, ref string[,] strBuff栄養詳細, ref double[,] dblBuff栄養詳細,
                                FoodIngredient rFoodIngredient, FoodIngredientTomato rFoodIngredientTomato,
                                FoodIngredientFatty rFoodIngredientFatty, FoodIngredientAmino rFoodIngredientAmino,
                                FoodIngredientCar rFoodIngredientCar, string outTimeName, string outMenuName)
        {
            // When TitleOut is false the two label cells are set to empty strings rather than
            // skipped, so anything left in the row from earlier use is cleared. This lets a caller
            // show the time and menu name on the first food of a group only.
            if (TitleOut)
            {
                strBuff栄養詳細[rRow, 0] = outTimeName;
                strBuff栄養詳細[rRow, 1] = outMenuName;
            }
            else
            {
                strBuff栄養詳細[rRow, 0] = "";
                strBuff栄養詳細[rRow, 1] = "";
            }
            // Food name and number take string columns 2 and 3; every numeric value goes to the
            // double buffer instead.
            strBuff栄養詳細[rRow, 2] = rFoodIngredient.FoodName;
            strBuff栄養詳細[rRow, 3] = rFoodIngredient.FoodNumber;
            // Column cursor for the double buffer. Each write uses i++, so a value's column equals
            // its position in the sequence below. Inserting, removing or reordering a line shifts
            // every later column and must be matched wherever these columns are read or headed.
            int i = 0;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredient.Weight;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredient.ScrapageRate;
            // Sugariness is written back onto the passed Tomato record before its column is
            // filled, so the value output at double column 15 is always Carbohydrate minus
            // DietaryFiberGross, replacing whatever the record held. For example, Carbohydrate
            // 20.5 and DietaryFiberGross 3.0 give 17.5. Nothing clamps the result, so fibre larger
            // than carbohydrate yields a negative value.
            rFoodIngredientTomato.Sugariness = rFoodIngredientTomato.Carbohydrate - rFoodIngredientTomato.DietaryFiberGross;//打出し時に計算
            // Energy columns start at index 2, after Weight (0) and ScrapageRate (1).
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Calorie;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.CaloriekJ;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Moisture;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Protein;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.AminoAcidProtein;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Fat;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Triacylglycerol;
            // The three fatty-acid class values come from the Fatty record and sit between the
            // Tomato fat and cholesterol columns, so the Fatty record is read even when TagetPr is
            // zero.
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidSaturation;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidMonobalency;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidPolyvalence;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Cholestrol;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Carbohydrate;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Choavlm;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Sugariness;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.HighDietaryFiberWaterSolubility;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.LowDietaryFiberWaterSolubility;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.DietaryFiberInsolubility;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.DietaryFiberGross;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Ash;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Sodium;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Potassium;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Calcium;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Magnesium;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Phosphorus;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Iron;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Zinc;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Copper;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Manganese;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Iodine;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Selenium;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Chromium;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Moriputen;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.CarotinAlpha;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.CarotinBeta;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Criptokisantin;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.BetaCarotinEquivalence;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Retinol;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Carotin;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.RetinolEquivalance;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminD;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.TocopherolAlpha;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.TocopherolBeta;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.TocopherolGamma;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.TocopherolDelta;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminE;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminK;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminB1;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminB2;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Niacin;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.NiacinEquivalent;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminB6;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminB12;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.FolicAcid;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.PantothenicAcid;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Piochin;
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminC;
            // Last column of the base layout, at index 58. When TagetPr is zero the method stops
            // here with i at 59, and no column beyond it is touched.
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.SaltSuitableQuantity;
            // TagetPr is a member of this class, not a parameter. Only when it is greater than
            // zero does the row get the extended columns 59 to 192, and the Amino and Car records
            // are read only inside this branch.
            if (TagetPr > 0)
            {
                // These extra Tomato values occupy columns 59 to 67, ahead of the amino-acid block
                // that starts at column 68.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Alc;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Nitra;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Thebrn;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Caffn;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Tan;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Polyphent;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Aceac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.CookingOil;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Oa;
                //ここから、アミノ酸表
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Moisture;
                // The amino-acid block covers columns 68 to 95. Moisture, Protein and
                // AminoAcidProtein are taken here from the Amino record, so a wide row carries
                // them twice: once from Tomato in the base layout and once from Amino here.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Protein;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.AminoAcidProtein;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Isoleucine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Leucine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Lysine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Methionine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Cysteine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Phenylalanine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Thyrosin;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Threonine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Triptophan;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Valine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Histidine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Arginine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Alanine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.AsparticAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.GlutamicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Glycine;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Proline;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Ceric;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Hydroxyproline;
                // These three sums are computed here rather than read from the record. Valine +
                // Leucine + Isoleucine goes to column 90; for example, 1.1 + 1.9 + 0.9 = 3.9.
                // Phenylalanine + Thyrosin follows at column 91, and Methionine + Cysteine at
                // column 92.
                double kBCAA = rFoodIngredientAmino.Valine + rFoodIngredientAmino.Leucine + rFoodIngredientAmino.Isoleucine;
                dblBuff栄養詳細[rRow, i++] = kBCAA;
                double kFT = rFoodIngredientAmino.Phenylalanine + rFoodIngredientAmino.Thyrosin;
                dblBuff栄養詳細[rRow, i++] = kFT;
                double kSC = rFoodIngredientAmino.Methionine + rFoodIngredientAmino.Cysteine;
                dblBuff栄養詳細[rRow, i++] = kSC;
                // AminoAcidTotal, Ammonia and SurplusAmmonia are copied as stored into columns 93
                // to 95; the total is not recomputed from the amino-acid columns above.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.AminoAcidTotal;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Ammonia;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.SurplusAmmonia;

                // The fat block runs from column 96 to 157. It starts with the Amino record's
                // Moisture and repeats Tomato Fat, Triacylglycerol and the three fatty-acid class
                // values, which therefore appear both here and in the base layout.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Moisture;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Fat;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Triacylglycerol;
                // FattyTotal is read as stored at column 99; it is not derived from the class
                // values that follow it.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyTotal;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidSaturation;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidMonobalency;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidPolyvalence;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.N3polyvalent;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.N6polyvalent;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.ButyricAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HexanoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HeptanoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.OctanoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DecanoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.LauricAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.TridecanoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.MyristicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.PentaDecanoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Ant150;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.PalmiticAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Iso160;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HeptadecanoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Ant170;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.StearicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.ArachicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.BehenicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.LignocericAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DecenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.MyristoleicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.PentaDecenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.PalmetoleicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HeptadecenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.F18D1Total;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.OleicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Shisubakusen;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.TetracosenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HexadecadienoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Hexadecatrienoicacid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HexadecatetraenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Heputadekajien;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Octadecadienoic;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.LinoleicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Octadecatrienoate;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Linolenicacid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.LignocericAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.ylinolenicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.OctadecatetraenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosadienoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosatrienoicAcidn6;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosatrienoicAcidn3;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosatetraenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.ArachidonicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosapentaenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HenicosapentaenoicAcidn3;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosadienoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosatetraenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosapentaenoicAcidn3;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosapentaenoicAcidn6;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosahexaenoicAcid;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.UnidentifiedFatty;
                // The n-3 total is computed here as the sum of six individual Fatty fields and
                // written at column 158. It is separate from the stored N3polyvalent written at
                // column 103, and nothing here checks that the two agree.
                double OmegaN3polyvalent = rFoodIngredientFatty.Linolenicacid + rFoodIngredientFatty.OctadecatetraenoicAcid + rFoodIngredientFatty.IcosatetraenoicAcid
                    + rFoodIngredientFatty.IcosapentaenoicAcid + rFoodIngredientFatty.DocosapentaenoicAcidn3 + rFoodIngredientFatty.DocosahexaenoicAcid;
                dblBuff栄養詳細[rRow, i++] = OmegaN3polyvalent;
                // The n-6 total likewise sums six Fatty fields into column 159, independent of the
                // stored N6polyvalent at column 104.
                double OmegaN6polyvalent = rFoodIngredientFatty.LinoleicAcid + rFoodIngredientFatty.ylinolenicAcid + rFoodIngredientFatty.IcosadienoicAcid
                    + rFoodIngredientFatty.IcosatrienoicAcidn6 + rFoodIngredientFatty.ArachidonicAcid + rFoodIngredientFatty.DocosapentaenoicAcidn6;
                dblBuff栄養詳細[rRow, i++] = OmegaN6polyvalent;
                //ここから炭水化物の表
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Choavlm;
                // The carbohydrate and organic-acid block begins at column 160 with the Car
                // record's Choavlm, written just above. It ends with OaTotal at column 192, the
                // last column of a wide row.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Starch;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Glus;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Frus;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Gals;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Sucs;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Mals;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Lacs;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Tres;
                // ChoavlTotal is copied from the Car record as stored at column 169; the
                // individual sugar columns before it are not summed here.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.ChoavlTotal;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Sortl;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Mantl;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Forac;
                // This Aceac, from the Car record, lands at column 173, separate from the Tomato
                // Aceac written at column 65.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Aceac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Glyclac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Lacac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Glucac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Oxalac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Malonicac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Sucac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Fumac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Malac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Tarac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Gluakac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Citac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Salac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Pchouac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Caffac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Ferac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Chlrac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Quinac;
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Orotic;
                // OaTotal is copied as stored rather than summed from the organic-acid columns
                // before it. After this write i is 193, which is the minimum column count a wide
                // row needs.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.OaTotal;
            }
        }
    }
}
