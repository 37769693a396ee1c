/*
 * Flattens one menu's nutrient results, held in four separate result objects, into one row of two
 * caller-owned buffers: the string buffer receives the menu name and the double buffer receives
 * nutrient values in a fixed column order. A running column index moves forward by one for every
 * value written, so the order of the assignments is the column layout, and adding or removing one
 * write shifts every later column. Columns 0 to 56 are always filled. When the class member
 * TagetPr is positive, 134 more columns follow, covering extra components, amino acids, fatty
 * acids, the carbohydrate breakdown and organic acids, for 191 in total. A few values are computed
 * here instead of copied: sugariness, three amino acid sums and two fatty acid family sums.
 */
using FarPoint.Excel;
using FarPoint.Win.Spread;
using NutritionService;
using NutritionService.BObject;
using System;
using System.Windows.Forms;
using XLSX = FarPoint.Win.Spread.FpSpread;

namespace NutritionStatistics.StatisticsToolClasses
{
    /// <summary>
    /// 集計ツールの窓枠から呼ばれて画面要素の初期化と利用を行う
    /// </summary>
    public partial class StatisticsToolManager : IDisposable
    {
        #region 栄養詳細計算

        /// <summary>
        /// 栄養詳細計算_献立
        /// </summary>
        /// <param name="rDSIndex"></param>
        /// <param name="oneDayMenuData"></param>
        /// <param name="rFoodIngredientTomato"></param>
        /// <param name="rFoodIngredientFatty"></param>
        /// <param name="rFoodIngredientAmino"></param>
        /// <param name="rFoodIngredientCar"></param>
        /// <param name="strBuff栄養詳細_献立"></param>
        /// <param name="dblBuff栄養詳細_献立"></param>
        private void Sf_献立毎栄養成分集計(int rDSIndex, OneDayMenuData oneDayMenuData, FoodIngredientTomato rFoodIngredientTomato, FoodIngredientFatty rFoodIngredientFatty, FoodIngredientAmino rFoodIngredientAmino, FoodIngredientCar rFoodIngredientCar, ref string[,] strBuff栄養詳細_献立, ref double[,] dblBuff栄養詳細_献立)
        {
            // Both buffers are filled in place at row rDSIndex, and neither array is reallocated.
            // The string buffer needs at least rDSIndex+1 rows and one column. The double buffer
            // needs at least 57 columns, or 191 when TagetPr is positive, otherwise an
            // IndexOutOfRangeException is thrown partway through and the row is left half written.
            // A null oneDayMenuData fails here, before any number is written.
            strBuff栄養詳細_献立[rDSIndex, 0] = oneDayMenuData.MenuName;
            // RetVal is not a return value but the column cursor into the double buffer. It starts
            // at 0, and every later value is preceded by one increment, so each write lands one
            // column to the right of the previous one.
            int RetVal = 0;
            // Sugariness is assigned on the passed Tomato object before it is read back into
            // column 13. For example, Carbohydrate 20.5 and DietaryFiberGross 3.0 give 17.5.
            // Nothing clamps the result, so it goes negative when total fiber exceeds
            // carbohydrate.
            rFoodIngredientTomato.Sugariness = rFoodIngredientTomato.Carbohydrate - rFoodIngredientTomato.DietaryFiberGross;

            // Column 0 holds Calorie. It is the only write not preceded by an increment, which is
            // why the cursor starts at 0 and not at -1.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Calorie;
            RetVal += 1;
            // Energy in kJ sits right after kcal at column 1.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.CaloriekJ;//エネルギーkj
            RetVal += 1;
            // Column 2, moisture from the Tomato result. The amino acid section later writes the
            // Amino result's own moisture value in a separate column.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Moisture;
            RetVal += 1;

            // Columns 3 and 4, protein and then amino-acid protein, both taken from the Tomato
            // result.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Protein;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.AminoAcidProtein;//アミノ酸プロテイン
            RetVal += 1;
            // Column 5, fat. Its value is written again, together with triacylglycerol, at column
            // 95 when the extended block runs.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Fat;
            //脂肪酸計算結果（脂肪酸シート以外
            RetVal += 1;
            // Columns 6 to 9 mix two sources: triacylglycerol from the Tomato result, then
            // saturated, monounsaturated and polyunsaturated fatty acids from the Fatty result.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Triacylglycerol;//トリアシルグリセロール量		
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.FattyAcidSaturation;				//飽和脂肪酸酸
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.FattyAcidMonobalency;			//一価不飽和脂肪酸
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.FattyAcidPolyvalence;			//多価不飽和脂肪酸

            RetVal += 1;
            // Column 10, cholesterol, which closes the lipid group of the base layout.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Cholestrol;


            RetVal += 1;
            // Columns 11 to 13 are carbohydrate, Choavlm and the sugariness computed at the start
            // of the method.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Carbohydrate;//炭水化物
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Choavlm;//炭水化物

            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Sugariness;//炭水化物

            RetVal += 1;
            // Columns 14 to 17 are the fiber values: water-soluble high, water-soluble low,
            // insoluble and total. The total is the same value that was subtracted to get
            // sugariness.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.HighDietaryFiberWaterSolubility;//食物繊維_水溶性
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.LowDietaryFiberWaterSolubility;//食物繊維_水溶性
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.DietaryFiberInsolubility;//食物繊維_不溶性

            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.DietaryFiberGross;	//食物繊維_総量


            RetVal += 1;
            // Columns 18 to 30 are ash followed by twelve minerals, from sodium through chromium,
            // all read from the Tomato result.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Ash;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Sodium;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Potassium;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Calcium;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Magnesium;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Phosphorus;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Iron;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Zinc;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Copper;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Manganese;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Iodine;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Selenium;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Chromium;
            //以下カロチノイド計算結果				
            RetVal += 1;
            // Columns 31 to 38 hold the carotenoid and retinol values, from Moriputen through the
            // retinol equivalent.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Moriputen;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.CarotinAlpha;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.CarotinBeta;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Criptokisantin;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.BetaCarotinEquivalence;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Retinol;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Carotin;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.RetinolEquivalance;
            RetVal += 1;
            // Columns 39 to 44 are vitamin D, the four tocopherols (alpha, beta, gamma, delta) and
            // vitamin E. Column 45 follows with vitamin K.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.VitaminD;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.TocopherolAlpha;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.TocopherolBeta;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.TocopherolGamma;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.TocopherolDelta;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.VitaminE;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.VitaminK;
            RetVal += 1;
            // Columns 46 to 55 run through the B vitamins, niacin and its equivalent, folic acid,
            // pantothenic acid, Piochin and vitamin C.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.VitaminB1;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.VitaminB2;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Niacin;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.NiacinEquivalent;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.VitaminB6;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.VitaminB12;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.FolicAcid;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.PantothenicAcid;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Piochin;
            RetVal += 1;
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.VitaminC;
            RetVal += 1;
            // Column 56, salt, is the last column of the base layout. When TagetPr is zero or
            // negative the method stops here, and columns from 57 onward keep whatever the
            // caller's array already held.
            dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.SaltSuitableQuantity;
            // TagetPr is a member of this class that is read but not changed here. Only a positive
            // value switches on the extended layout, which continues the same cursor from column
            // 57.
            if (TagetPr > 0)
            {

                RetVal += 1;
                // Columns 57 to 65 are nine further components from the Tomato result, ending with
                // Oa.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Alc;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Nitra;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Thebrn;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Caffn;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Tan;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Polyphent;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Aceac;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.CookingOil;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Oa;

                //アミノ酸計算結果
                RetVal += 1;
                // The amino acid section begins at column 66 with the Amino result's moisture,
                // then its protein and amino-acid protein at 67 and 68.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Moisture;

                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Protein;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.AminoAcidProtein;
                RetVal += 1;
                // Columns 69 to 87 list the individual amino acids from isoleucine through
                // hydroxyproline, in the order written below.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Isoleucine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Leucine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Lysine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Methionine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Cysteine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Phenylalanine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Thyrosin;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Threonine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Triptophan;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Valine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Histidine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Arginine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Alanine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.AsparticAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.GlutamicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Glycine;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Proline;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Ceric;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Hydroxyproline;
                // Column 88 is the sum of valine, leucine and isoleucine, computed from the same
                // fields already written at 78, 70 and 69. For example, 1.2 + 2.0 + 0.8 gives 4.0.
                double outputtedvalue1 = (rFoodIngredientAmino.Valine + rFoodIngredientAmino.Leucine + rFoodIngredientAmino.Isoleucine);
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = outputtedvalue1;
                // Column 89 is phenylalanine plus tyrosine, the fields written at 74 and 75.
                double outpuuttedvalue2 = (rFoodIngredientAmino.Phenylalanine + rFoodIngredientAmino.Thyrosin);
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = outpuuttedvalue2;
                // Column 90 is methionine plus cysteine, the fields written at 72 and 73.
                double outputtedvalue3 = (rFoodIngredientAmino.Methionine + rFoodIngredientAmino.Cysteine);
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = outputtedvalue3;
                RetVal += 1;
                // Columns 91 to 93 are the amino acid total, ammonia and surplus ammonia, copied
                // as given.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.AminoAcidTotal;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Ammonia;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.SurplusAmmonia;

                RetVal += 1;
                // Column 94 takes the Amino result's moisture a second time, so columns 66 and 94
                // hold the same value.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientAmino.Moisture;
                RetVal += 1;
                // Columns 95 to 100 repeat the fat, triacylglycerol and three fatty-acid-class
                // values from columns 5 to 9. FattyTotal is inserted at 97, between
                // triacylglycerol and the saturated value.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Fat;		//脂肪  脂肪計算結果（脂肪酸シート以外(脂肪転記)
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientTomato.Triacylglycerol;	//トリアシルグリセロール量		
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.FattyTotal;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.FattyAcidSaturation;					//飽和脂肪酸酸
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.FattyAcidMonobalency;				//一価不飽和脂肪酸
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.FattyAcidPolyvalence;				//多価不飽和脂肪酸

                RetVal += 1;
                // Columns 101 and 102 are the n-3 and n-6 polyunsaturated totals from the Fatty
                // result.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.N3polyvalent;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.N6polyvalent;
                RetVal += 1;
                // From column 103 onward, individual fatty acids are written one per column,
                // starting with butyric acid at 103 and reaching heptadecenoic acid at 125.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.ButyricAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.HexanoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.HeptanoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.OctanoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.DecanoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.LauricAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.TridecanoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.MyristicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.PentaDecanoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.Ant150;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.PalmiticAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.Iso160;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.HeptadecanoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.Ant170;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.StearicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.ArachicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.BehenicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.LignocericAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.DecenoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.MyristoleicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.PentaDecenoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.PalmetoleicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.HeptadecenoicAcid;
                RetVal += 1;
                // Column 126 is the F18D1Total value, followed by oleic acid at 127 and
                // Shisubakusen at 128.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.F18D1Total;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.OleicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.Shisubakusen;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.IcosenoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.DocosenoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.TetracosenoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.HexadecadienoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.Hexadecatrienoicacid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.HexadecatetraenoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.Heputadekajien;
                RetVal += 1;
                // Columns 136 to 139 are Octadecadienoic, linoleic acid, Octadecatrienoate and
                // linolenic acid. Linoleic (137) and linolenic (139) are also terms in the two
                // family sums below.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.Octadecadienoic;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.LinoleicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.Octadecatrienoate;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.Linolenicacid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.LignocericAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.ylinolenicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.OctadecatetraenoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.IcosadienoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.IcosatrienoicAcidn6;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.IcosatrienoicAcidn3;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.IcosatetraenoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.ArachidonicAcid;
                RetVal += 1;
                // Columns 148 to 154 cover the icosapentaenoic, henicosapentaenoic and docosa
                // acids, ending with docosahexaenoic acid at 154.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.IcosapentaenoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.HenicosapentaenoicAcidn3;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.DocosadienoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.DocosatetraenoicAcid;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.DocosapentaenoicAcidn3;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.DocosapentaenoicAcidn6;
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.DocosahexaenoicAcid;
                RetVal += 1;
                // Column 155, the unidentified fatty acid amount, is the last value copied
                // directly from the Fatty result.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientFatty.UnidentifiedFatty;
                // Column 156 adds six fields that were already written individually: linolenic,
                // octadecatetraenoic, icosatetraenoic, icosapentaenoic, docosapentaenoic n-3 and
                // docosahexaenoic acid. For example, 0.5 + 0.1 + 0 + 0.2 + 0.05 + 0.3 gives 1.15.
                double outputtedvalue4 = (rFoodIngredientFatty.Linolenicacid + rFoodIngredientFatty.OctadecatetraenoicAcid + rFoodIngredientFatty.IcosatetraenoicAcid + rFoodIngredientFatty.IcosapentaenoicAcid + rFoodIngredientFatty.DocosapentaenoicAcidn3 + rFoodIngredientFatty.DocosahexaenoicAcid);
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = outputtedvalue4;//リノレン酸系
                // Column 157 adds six other written fields: linoleic, ylinolenic, icosadienoic,
                // icosatrienoic n-6, arachidonic and docosapentaenoic n-6 acid. No field is shared
                // between this sum and column 156.
                double outputtedvalue5 = (rFoodIngredientFatty.LinoleicAcid + rFoodIngredientFatty.ylinolenicAcid + rFoodIngredientFatty.IcosadienoicAcid + rFoodIngredientFatty.IcosatrienoicAcidn6 + rFoodIngredientFatty.ArachidonicAcid + rFoodIngredientFatty.DocosapentaenoicAcidn6);
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = outputtedvalue5;//リノール酸系	

                //炭水化物内訳計算結果	
                RetVal += 1;
                // The carbohydrate breakdown reads the Car result and starts at column 158 with
                // its own Choavlm, which is a separate source from the Tomato Choavlm in column
                // 12.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Choavlm;			//炭水化物
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Starch;			//でん粉
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Glus;			//単糖類グルコース量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Frus;			//単糖類フラクトース量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Gals;			//単糖類ガラクトース量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Sucs;			//二糖類スクロース量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Mals;			//二糖類マルトース量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Lacs;			//二糖類ラクトース量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Tres;			//二糖類トレハロース量
                RetVal += 1;
                // Columns 159 to 166 are starch and the individual sugars. Column 167 is the
                // available-carbohydrate total, copied as given and not recomputed from those
                // columns.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.ChoavlTotal;		//利用可能炭水化物総量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Sortl;			//糖アルコールソルビトール量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Mantl;			//糖アルコールマンニトール量
                RetVal += 1;
                // Columns 168 and 169 are the two sugar alcohols. Organic acids then start at
                // column 170 with formic acid and continue one per column.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Forac;			//ぎ酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Aceac;			//酢酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Glyclac;			//乳酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Lacac;			//乳酸量(毎日の食事以外)
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Glucac;			//グルコン酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Oxalac;			//シュウ酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Malonicac;			//マロン酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Sucac;			//こはく酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Fumac;			//フマル酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Malac;			//リンゴ酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Tarac;			//酒石酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Gluakac;			//グルコン酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Citac;			//クエン酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Salac;			//サリチル酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Pchouac;			//キナ酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Caffac;			//カフェ酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Ferac;			//フェルラ酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Chlrac;			//クロロゲン酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Quinac;			//キニン酸量
                RetVal += 1;
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.Orotic;			//オロチン酸量
                RetVal += 1;
                // Column 190, the organic acid total, is the last write. The extended layout
                // therefore needs 191 double columns in the row.
                dblBuff栄養詳細_献立[rDSIndex, RetVal] = rFoodIngredientCar.OaTotal;			//有機酸総量 
            }

            // The method returns nothing. Its only outputs are the two buffers and the Sugariness
            // value set on the Tomato object.
            return;
        }
        #endregion

    }
}
