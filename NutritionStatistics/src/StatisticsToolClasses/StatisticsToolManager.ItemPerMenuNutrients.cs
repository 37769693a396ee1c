/*
 * Copies the nutrient values of one menu item into one row of two caller-owned buffers. The item's
 * name goes into the string buffer, and each numeric value goes into the double buffer in a fixed
 * column order. A single column counter is advanced after each write, so a column's meaning comes
 * only from the position of its statement; inserting, removing or reordering a line shifts every
 * column after it. The four ingredient objects are read side by side, one derived value is stored
 * back onto the first of them, and a few columns hold sums computed here. When TagetPr is above
 * zero, the filled part of the row grows from 57 to 191 columns.
 */
namespace NutritionStatistics.StatisticsToolClasses
{
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using System;
    using System.Windows.Forms;
    using NutritionService;

    /// <summary>
    /// 集計ツール管理用クラス
    /// </summary>
    public partial class StatisticsToolManager : IDisposable
    {

        

        //栄養詳細_献立 WORK
        private void Sf_献立毎栄養成分集計(
Int32 rDSIndex
, OneItemMenuMaster oneItemMenuMaster
, FoodIngredientTomato rFoodIngredientTomato
, FoodIngredientFatty rFoodIngredientFatty
, FoodIngredientAmino rFoodIngredientAmino
, FoodIngredientCar rFoodIngredientCar
, ref string[,] strBuff栄養詳細_献立
, ref double[,] dblBuff栄養詳細_献立
)
        {
            // Each call fills exactly one row, chosen by rDSIndex, which must be within the first
            // dimension of both buffers. Otherwise the indexer throws IndexOutOfRangeException,
            // and the columns that follow are not written. Both arrays are only written element by
            // element, and neither buffer is replaced by this method.
            Int32 intHeaderIndex = 0;
            // Only column 0 of the string buffer is filled. The two buffers share a row index but
            // not a column layout.
            strBuff栄養詳細_献立[rDSIndex, 0] = oneItemMenuMaster.Name;

            // The counter is set to zero before the first numeric write, so column 0 of the double
            // buffer holds Calorie no matter what the string buffer received.
            intHeaderIndex = 0;
            //糖質 = 炭水化物 - 食物繊維総量
            rFoodIngredientTomato.Sugariness = rFoodIngredientTomato.Carbohydrate - rFoodIngredientTomato.DietaryFiberGross;

            // Columns 0 to 6 come from the first object: the two energy values, moisture, the two
            // protein values, fat and triacylglycerol.
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Calorie;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.CaloriekJ;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Moisture;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Protein;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.AminoAcidProtein;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Fat;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Triacylglycerol;

            // Columns 7 to 9 switch to the fatty object for three fatty-acid values. The same
            // three fields are written again at columns 98 to 100 in the extended block.
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.FattyAcidSaturation;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.FattyAcidMonobalency;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.FattyAcidPolyvalence;
            //コレステロール
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Cholestrol;

            // Columns 11 to 56 are all read from the first object, with Carbohydrate at 11 and
            // Choavlm at 12, just before the derived value.
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Carbohydrate;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Choavlm;
            // Column 13 takes the value computed at the top of the method and stored on
            // rFoodIngredientTomato itself. For example, Carbohydrate 20.5 and DietaryFiberGross
            // 3.2 give 17.3. Nothing limits the result, so fiber larger than carbohydrate yields a
            // negative number here.
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Sugariness;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.HighDietaryFiberWaterSolubility;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.LowDietaryFiberWaterSolubility;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.DietaryFiberInsolubility;
            // DietaryFiberGross at column 17 is the same field that was subtracted to produce
            // column 13.
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.DietaryFiberGross;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Ash;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Sodium;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Potassium;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Calcium;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Magnesium;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Phosphorus;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Iron;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Zinc;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Copper;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Manganese;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Iodine;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Selenium;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Chromium;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Moriputen;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.CarotinAlpha;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.CarotinBeta;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Criptokisantin;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.BetaCarotinEquivalence;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Retinol;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Carotin;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.RetinolEquivalance;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.VitaminD;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.TocopherolAlpha;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.TocopherolBeta;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.TocopherolGamma;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.TocopherolDelta;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.VitaminE;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.VitaminK;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.VitaminB1;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.VitaminB2;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Niacin;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.NiacinEquivalent;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.VitaminB6;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.VitaminB12;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.FolicAcid;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.PantothenicAcid;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Piochin;
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.VitaminC;
            // SaltSuitableQuantity is the last column written in every call, at index 56. With
            // TagetPr at zero or below, the double buffer needs at least 57 columns, and the rest
            // of the row keeps whatever the caller put there.
            dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.SaltSuitableQuantity;

            // Only a TagetPr strictly greater than zero adds the extended columns 57 to 190; zero
            // and negative values both skip them. When the block runs, the buffer's second
            // dimension must be at least 191, or a write past the end throws.
            if (TagetPr > 0)
            {
                // Columns 57 to 65 still come from the first object. Its Aceac here is a different
                // field from the carbohydrate object's Aceac, which is written at column 171.
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Alc;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Nitra;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Thebrn;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Caffn;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Tan;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Polyphent;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Aceac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.CookingOil;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Oa;

                // Columns 66 to 87 come from the amino object, starting with its own moisture and
                // protein fields. These are read separately from the first object's fields of the
                // same names at columns 2 to 4.
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Moisture;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Protein;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.AminoAcidProtein;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Isoleucine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Leucine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Lysine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Methionine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Cysteine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Phenylalanine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Thyrosin;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Threonine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Triptophan;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Valine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Histidine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Arginine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Alanine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.AsparticAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.GlutamicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Glycine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Proline;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Ceric;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Hydroxyproline;

                // Columns 88 to 90 are sums computed here rather than stored fields. For example,
                // Valine 1.2, Leucine 2.0 and Isoleucine 1.0 give 4.2 at column 88.
                double dblFoodIngredient = rFoodIngredientAmino.Valine + rFoodIngredientAmino.Leucine + rFoodIngredientAmino.Isoleucine;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = dblFoodIngredient;
                // Column 89 is Phenylalanine plus Thyrosin. The same local is overwritten before
                // each sum is written.
                dblFoodIngredient = rFoodIngredientAmino.Phenylalanine + rFoodIngredientAmino.Thyrosin;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = dblFoodIngredient;
                // Methionine plus Cysteine is computed here but only stored by the next write, at
                // column 90.
                dblFoodIngredient = rFoodIngredientAmino.Methionine + rFoodIngredientAmino.Cysteine;

                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = dblFoodIngredient;
                // Columns 91 to 93 are amino-object totals read as stored, not recomputed from the
                // individual values written above.
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.AminoAcidTotal;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Ammonia;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.SurplusAmmonia;

                // Columns 94 to 154 form one block. It starts with the amino object's moisture and
                // the first object's fat and triacylglycerol, then continues through the fatty
                // object. Several of these values already appear in earlier columns; for example,
                // Fat is at both 5 and 95.
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientAmino.Moisture;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Fat;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientTomato.Triacylglycerol;
                // FattyTotal at column 97 is read as stored, and nothing here compares it with the
                // individual acids that follow.
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.FattyTotal;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.FattyAcidSaturation;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.FattyAcidMonobalency;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.FattyAcidPolyvalence;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.N3polyvalent;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.N6polyvalent;
                // From column 103 onward the individual fatty acids follow one per column, ending
                // with DocosahexaenoicAcid at column 154.
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.ButyricAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.HexanoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.HeptanoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.OctanoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.DecanoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.LauricAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.TridecanoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.MyristicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.PentaDecanoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.Ant150;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.PalmiticAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.Iso160;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.HeptadecanoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.Ant170;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.StearicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.ArachicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.BehenicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.LignocericAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.DecenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.MyristoleicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.PentaDecenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.PalmetoleicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.HeptadecenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.F18D1Total;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.OleicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.Shisubakusen;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.IcosenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.DocosenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.TetracosenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.HexadecadienoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.Hexadecatrienoicacid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.HexadecatetraenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.Heputadekajien;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.Octadecadienoic;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.LinoleicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.Octadecatrienoate;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.Linolenicacid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.LignocericAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.ylinolenicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.OctadecatetraenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.IcosadienoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.IcosatrienoicAcidn6;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.IcosatrienoicAcidn3;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.IcosatetraenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.ArachidonicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.IcosapentaenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.HenicosapentaenoicAcidn3;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.DocosadienoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.DocosatetraenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.DocosapentaenoicAcidn3;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.DocosapentaenoicAcidn6;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.DocosahexaenoicAcid;


                // Column 155 takes UnidentifiedFatty, which closes the per-acid columns before the
                // two computed sums.
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientFatty.UnidentifiedFatty;

                // Column 156 is the sum of six fatty-object fields. For example, 0.5, 0, 0, 0.1,
                // 0.05 and 0.2 give 0.85, and a field holding zero adds nothing.
                dblFoodIngredient = rFoodIngredientFatty.Linolenicacid + rFoodIngredientFatty.OctadecatetraenoicAcid + rFoodIngredientFatty.IcosatetraenoicAcid + rFoodIngredientFatty.IcosapentaenoicAcid + rFoodIngredientFatty.DocosapentaenoicAcidn3 + rFoodIngredientFatty.DocosahexaenoicAcid;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = dblFoodIngredient;
                // Column 157 sums a second set of six fields, including LinoleicAcid and
                // ArachidonicAcid. No field appears in both this sum and the one above.
                dblFoodIngredient = rFoodIngredientFatty.LinoleicAcid + rFoodIngredientFatty.ylinolenicAcid + rFoodIngredientFatty.IcosadienoicAcid + rFoodIngredientFatty.IcosatrienoicAcidn6 + rFoodIngredientFatty.ArachidonicAcid + rFoodIngredientFatty.DocosapentaenoicAcidn6;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = dblFoodIngredient;


                // Columns 158 to 190 come from the carbohydrate object. Its Choavlm is written
                // here, while column 12 took the first object's field of the same name.
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Choavlm;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Starch;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Glus;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Frus;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Gals;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Sucs;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Mals;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Lacs;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Tres;
                // ChoavlTotal at column 167 is read as stored, so it is not checked against the
                // individual sugar columns before it.
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.ChoavlTotal;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Sortl;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Mantl;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Forac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Aceac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Glyclac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Lacac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Glucac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Oxalac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Malonicac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Sucac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Fumac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Malac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Tarac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Gluakac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Citac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Salac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Pchouac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Caffac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Ferac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Chlrac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Quinac;
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.Orotic;
                // OaTotal is the last write, at column 190, which is why the extended layout needs
                // 191 columns. Adding a field after it requires a wider second dimension on the
                // double buffer.
                dblBuff栄養詳細_献立[rDSIndex, intHeaderIndex++] = rFoodIngredientCar.OaTotal;
            }
        }


    }
}
