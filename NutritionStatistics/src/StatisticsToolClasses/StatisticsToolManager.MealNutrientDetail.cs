/*
 * Fills one row of a nutrient detail table, split across a string buffer and a double buffer, with
 * a single food ingredient's data. The data comes from five ingredient objects, each holding a
 * different group of values. Text (menu name, food name, food number) goes to the string buffer.
 * Weight, scrap rate and a long fixed run of nutrient values go to the double buffer, placed by a
 * column counter that advances after every write, so the order of statements is the column layout.
 * A few columns are computed here rather than read: sugar as carbohydrate minus total dietary
 * fiber, and sums for three amino acid groups and for the n-3 and n-6 fatty acids. The row index
 * and title flag are taken by ref but never assigned here, so moving to the next row and clearing
 * the flag are up to the caller.
 */
using System;
using NutritionService;
using NutritionService.BObject;
using System.Windows.Forms;
using DataRow = System.Data.DataRow;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : IDisposable
    {
        //***************************************//
        //*********　栄養成分詳細表　***********//
        //*************************************//
        private void Sf_栄養成分詳細表(ref int rRow, ref bool TitleOut,
            ref string[,] strBuff栄養詳細, ref double[,] dblBuff栄養詳細,
            FoodIngredient rFoodIngredient, FoodIngredientTomato rFoodIngredientTomato,
            FoodIngredientFatty rFoodIngredientFatty, FoodIngredientAmino rFoodIngredientAmino,
            FoodIngredientCar rFoodIngredientCar, string outMenuName
            )
        {
            // The menu name goes into string column 0 only while TitleOut is true; otherwise the
            // cell is set to an empty string. A caller that clears the flag after a menu's first
            // ingredient therefore shows the name once, with blank cells under it. Clearing the
            // cell explicitly also overwrites anything left in a reused buffer row.
            if (TitleOut)
            {
                strBuff栄養詳細[rRow, 0] = outMenuName;
            }
            else
            {
                strBuff栄養詳細[rRow, 0] = "";
            }
            // String columns 1 and 2 hold the food name and food number for every row, whatever
            // the title flag.
            strBuff栄養詳細[rRow, 1] = rFoodIngredient.FoodName;
            strBuff栄養詳細[rRow, 2] = rFoodIngredient.FoodNumber;
            // Double columns 0 and 1 hold weight and scrap rate, so nutrient values start at
            // column 2.
            dblBuff栄養詳細[rRow, 0] = rFoodIngredient.Weight;
            dblBuff栄養詳細[rRow, 1] = rFoodIngredient.ScrapageRate;
            // This writes back into the passed-in object, so the caller sees the new Sugariness
            // after the call. It must run before the Sugariness column is filled further down, or
            // that column would get whatever value the object held before. Example: Carbohydrate
            // 20.0 and DietaryFiberGross 3.5 give Sugariness 16.5.
            rFoodIngredientTomato.Sugariness = rFoodIngredientTomato.Carbohydrate - rFoodIngredientTomato.DietaryFiberGross;

            // Each line below writes at Clmn and then increments it, so inserting, removing or
            // reordering any line shifts every later column by one. Columns 2 through 192 are
            // written, so the double buffer's second dimension must be at least 193, or the final
            // writes throw IndexOutOfRangeException.
            int Clmn = 2;

            // This first block (columns 2 to 59) reads almost entirely from the Tomato object. The
            // exception is the three fatty acid class totals, which come from the Fatty object.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Calorie;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.CaloriekJ;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Moisture;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Protein;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.AminoAcidProtein;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Fat;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Triacylglycerol;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.FattyAcidSaturation;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.FattyAcidMonobalency;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.FattyAcidPolyvalence;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Cholestrol;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Carbohydrate;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Choavlm;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Sugariness;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.HighDietaryFiberWaterSolubility;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.LowDietaryFiberWaterSolubility;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.DietaryFiberInsolubility;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.DietaryFiberGross;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Ash;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Sodium;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Potassium;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Calcium;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Magnesium;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Phosphorus;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Iron;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Zinc;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Copper;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Manganese;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Iodine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Selenium;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Chromium;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Moriputen;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.CarotinAlpha;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.CarotinBeta;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Criptokisantin;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.BetaCarotinEquivalence;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Retinol;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Carotin;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.RetinolEquivalance;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.VitaminD;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.TocopherolAlpha;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.TocopherolBeta;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.TocopherolGamma;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.TocopherolDelta;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.VitaminE;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.VitaminK;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.VitaminB1;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.VitaminB2;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Niacin;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.NiacinEquivalent;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.VitaminB6;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.VitaminB12;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.FolicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.PantothenicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Piochin;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.VitaminC;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.SaltSuitableQuantity;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Alc;

            // Six more Tomato values continue the same sequence at columns 60 to 65, followed by
            // cooking oil and Oa at 66 and 67.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Nitra;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Thebrn;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Caffn;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Tan;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Polyphent;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Aceac;

            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.CookingOil;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Oa;
            //****** アミノ酸データ
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Moisture;
            // The amino acid block starts at column 68 with the moisture value on the line above.
            // Moisture, protein and amino acid protein here come from the Amino object, not the
            // Tomato object, so they can differ from the same-named columns written earlier.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Protein;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.AminoAcidProtein;

            // The individual amino acids occupy columns 71 to 89, in this exact order.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Isoleucine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Leucine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Lysine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Methionine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Cysteine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Phenylalanine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Thyrosin;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Threonine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Triptophan;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Valine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Histidine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Arginine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Alanine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.AsparticAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.GlutamicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Glycine;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Proline;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Ceric;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Hydroxyproline;

            // The group sums are computed from the Amino object's fields rather than read from it.
            // The branched-chain sum lands at column 90, right after hydroxyproline. Example:
            // valine 50, leucine 80 and isoleucine 40 give 170.
            double branchedSum = rFoodIngredientAmino.Valine + rFoodIngredientAmino.Leucine + rFoodIngredientAmino.Isoleucine;
            dblBuff栄養詳細[rRow, Clmn++] = branchedSum;//バリン＋ロイシン＋イソロイシン

            // The aromatic sum goes in column 91. Example: phenylalanine 45 plus tyrosine 35 gives
            // 80.
            double aromaticSum = rFoodIngredientAmino.Phenylalanine + rFoodIngredientAmino.Thyrosin;
            dblBuff栄養詳細[rRow, Clmn++] = aromaticSum;//フェニルアラニン＋チロシン

            // The sulfur-containing sum goes in column 92. Example: methionine 20 plus cysteine 15
            // gives 35.
            double sulfurSum = rFoodIngredientAmino.Methionine + rFoodIngredientAmino.Cysteine;
            dblBuff栄養詳細[rRow, Clmn++] = sulfurSum;//含硫アミノ酸合計

            // Unlike the group sums just above, the amino acid total is taken from the object as
            // stored, not recomputed from the individual columns. Ammonia and surplus ammonia
            // follow at 94 and 95.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.AminoAcidTotal;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Ammonia;//アンモニア
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.SurplusAmmonia;

            //****** 脂肪酸データ
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientAmino.Moisture;
            // The fatty acid block starts at column 96 with moisture from the Amino object on the
            // line above. Fat and triacylglycerol are read from the Tomato object again, so these
            // columns repeat values already written in the first block.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Fat;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientTomato.Triacylglycerol;
            // The Fatty object's stored total and the saturated, mono- and polyunsaturated totals
            // come first. The n-3 and n-6 polyunsaturated totals follow, before the individual
            // fatty acids.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.FattyTotal;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.FattyAcidSaturation;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.FattyAcidMonobalency;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.FattyAcidPolyvalence;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.N3polyvalent;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.N6polyvalent;
            // The individual fatty acids run from butyric acid here to the unidentified fatty
            // acids at column 157.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.ButyricAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.HexanoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.HeptanoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.OctanoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.DecanoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.LauricAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.TridecanoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.MyristicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.PentaDecanoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.Ant150;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.PalmiticAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.Iso160;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.HeptadecanoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.Ant170;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.StearicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.ArachicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.BehenicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.LignocericAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.DecenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.MyristoleicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.PentaDecenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.PalmetoleicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.HeptadecenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.F18D1Total;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.OleicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.Shisubakusen;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.IcosenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.DocosenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.TetracosenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.HexadecadienoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.Hexadecatrienoicacid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.HexadecatetraenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.Heputadekajien;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.Octadecadienoic;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.LinoleicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.Octadecatrienoate;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.Linolenicacid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.LignocericAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.ylinolenicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.OctadecatetraenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.IcosadienoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.IcosatrienoicAcidn6;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.IcosatrienoicAcidn3;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.IcosatetraenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.ArachidonicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.IcosapentaenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.HenicosapentaenoicAcidn3;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.DocosadienoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.DocosatetraenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.DocosapentaenoicAcidn3;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.DocosapentaenoicAcidn6;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.DocosahexaenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientFatty.UnidentifiedFatty;

            // The n-3 sum at column 158 adds exactly these six fields of the Fatty object. It is
            // computed here, separately from the stored N3polyvalent value written earlier, so the
            // two columns can disagree. Example: 1.2 + 0 + 0.1 + 0.3 + 0.05 + 0.4 gives 2.05.
            double n3Sum =
                rFoodIngredientFatty.Linolenicacid + rFoodIngredientFatty.OctadecatetraenoicAcid +
                rFoodIngredientFatty.IcosatetraenoicAcid + rFoodIngredientFatty.IcosapentaenoicAcid +
                rFoodIngredientFatty.DocosapentaenoicAcidn3 + rFoodIngredientFatty.DocosahexaenoicAcid;
            dblBuff栄養詳細[rRow, Clmn++] = n3Sum;

            // The n-6 sum at column 159 adds these six fields the same way, independently of the
            // stored N6polyvalent value. Example: 10.0 + 0.1 + 0.2 + 0.05 + 0.3 + 0.02 gives
            // 10.67.
            double n6Sum =
                rFoodIngredientFatty.LinoleicAcid + rFoodIngredientFatty.ylinolenicAcid +
                rFoodIngredientFatty.IcosadienoicAcid + rFoodIngredientFatty.IcosatrienoicAcidn6 +
                rFoodIngredientFatty.ArachidonicAcid + rFoodIngredientFatty.DocosapentaenoicAcidn6;
            dblBuff栄養詳細[rRow, Clmn++] = n6Sum;

            //****** 炭水化物データ
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Choavlm;
            // The carbohydrate and organic acid block starts at column 160 with Choavlm from the
            // Car object on the line above. That value may differ from the Tomato object's Choavlm
            // written in the first block.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Starch;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Glus;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Frus;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Gals;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Sucs;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Mals;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Lacs;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Tres;
            // The stored available carbohydrate total sits between the individual sugars and the
            // sugar alcohols. It is not recomputed from the sugar columns just written.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.ChoavlTotal;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Sortl;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Mantl;
            // The organic acids run from here to the stored organic acid total, each taking the
            // next column in this order.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Forac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Aceac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Glyclac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Lacac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Glucac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Oxalac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Malonicac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Sucac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Fumac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Malac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Tarac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Gluakac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Citac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Salac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Pchouac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Caffac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Ferac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Chlrac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Quinac;
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.Orotic;
            // This is the last write, at column 192, leaving Clmn at 193. Any column added after
            // it needs a buffer at least that much wider.
            dblBuff栄養詳細[rRow, Clmn++] = rFoodIngredientCar.OaTotal;
        }
    }

}
