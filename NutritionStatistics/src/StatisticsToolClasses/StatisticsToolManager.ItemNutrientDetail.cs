/*
 * Copies one food's nutrient values into a single row of two caller-owned grids. The name and
 * number go into a string grid, and the numbers go into a parallel double grid whose column
 * meanings are fixed only by the order of the writes. Values come from five ingredient objects and
 * are copied without scaling, except for a few group totals that are derived here. A base block of
 * 59 columns (0–58) is always filled. When TagetPr is greater than zero, 134 more columns (59–192)
 * follow, holding minor components, amino acids, detailed fatty acids, and carbohydrate and
 * organic acid breakdowns.
 */
using System;
using NutritionService.BObject;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : IDisposable
    {
        /// <summary>
        /// Fills row rRow and does not advance it, so the caller moves to the next row. rRow must
        /// lie inside the first dimension of both arrays, and the string grid needs at least two
        /// columns. The double grid needs at least 59 columns, or 193 when TagetPr is positive;
        /// otherwise an IndexOutOfRangeException stops the method partway and leaves the row half
        /// filled. rFoodIngredient, rFoodIngredientTomato and rFoodIngredientFatty are always
        /// dereferenced, while rFoodIngredientAmino and rFoodIngredientCar are read only inside the
        /// TagetPr branch.
        /// </summary>
        private void Sf_栄養成分詳細表(ref int rRow, ref string[,] strBuff栄養詳細, ref double[,] dblBuff栄養詳細, FoodIngredient rFoodIngredient, FoodIngredientTomato rFoodIngredientTomato, FoodIngredientFatty rFoodIngredientFatty, FoodIngredientAmino rFoodIngredientAmino, FoodIngredientCar rFoodIngredientCar)
        {
            // The string grid uses only columns 0 and 1, and its indexes are unrelated to the
            // numeric counter i below, which starts again at 0 for the double grid.
            strBuff栄養詳細[rRow, 0] = rFoodIngredient.FoodName;
            strBuff栄養詳細[rRow, 1] = rFoodIngredient.FoodNumber;
            // i is the running column index of the double grid and every write post-increments it,
            // so inserting, removing or reordering one line shifts every later column by one and
            // breaks anything that reads the grid by position.
            int i = 0;
            // Columns 0 and 1 (weight and waste rate) come from the general ingredient object;
            // every nutrient column from 2 onward comes from the composition, fatty acid, amino
            // acid or carbohydrate objects.
            dblBuff栄養詳細[rRow, i++] = rFoodIngredient.Weight;                            //食品重量（可食部100g当たりの量）
            dblBuff栄養詳細[rRow, i++] = rFoodIngredient.ScrapageRate;                      //廃棄部率(%)
            // The difference-method carbohydrate is derived first and stored back into Sugariness,
            // so column 15 gets the derived value instead of the loaded one. For example,
            // carbohydrate 12.0 g minus total fiber 2.5 g gives 7.5 g. This line must stay above
            // the Sugariness write. A fiber total larger than the carbohydrate gives a negative
            // value, which is written as is.
            rFoodIngredientTomato.Sugariness = rFoodIngredientTomato.Carbohydrate - rFoodIngredientTomato.DietaryFiberGross;                  //差引き法による炭水化物(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Calorie;                     //エネルギー(kcal)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.CaloriekJ;                   //エネルギー(kJ)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Moisture;                    //水分(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Protein;                     //たんぱく質(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.AminoAcidProtein;            //アミノ酸組成(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Fat;                         //脂質(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Triacylglycerol;             //トリアシルグリセロール等量(g)

            // Columns 9–11 take the saturated, monounsaturated and polyunsaturated totals from the
            // fatty acid object, so rFoodIngredientFatty is needed even when TagetPr is zero or
            // negative. Column 12 goes back to the composition object.
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidSaturation;          //脂肪酸(飽和)(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidMonobalency;         //脂肪酸(一価不飽和)(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidPolyvalence;         //脂肪酸(多価不飽和)(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Cholestrol;                  //コレステロール(mg)
            // Column 13 is the carbohydrate as loaded and column 14 the composition object's
            // monosaccharide-equivalent value; column 160 later carries the carbohydrate object's
            // own Choavlm.
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Carbohydrate;                //炭水化物(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Choavlm;                     //炭水化物計(単糖当量)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Sugariness;                  //炭水化物(差引き法)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.HighDietaryFiberWaterSolubility;     //食物繊維(水溶性)(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.LowDietaryFiberWaterSolubility;      //食物繊維(不溶性)(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.DietaryFiberInsolubility;            //食物繊維（アルコール可溶性）
            // Column 19 holds the same total fiber that was subtracted at the top of the method to
            // produce column 15.
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.DietaryFiberGross;                   //食物繊維総量(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Ash;                         //灰分(g)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Sodium;                      //ナトリウム(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Potassium;                   //カリウム(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Calcium;                     //カルシウム(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Magnesium;                   //マグネシウム(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Phosphorus;                  //リン(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Iron;                        //鉄(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Zinc;                        //亜鉛(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Copper;                      //銅(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Manganese;                   //マンガン(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Iodine;                      //ヨウ素(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Selenium;                    //セレン(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Chromium;                    //クロム(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Moriputen;                   //モリブデン(μg)
            // Columns 34–40 copy the carotenoids and retinol as stored; the β-carotene and retinol
            // activity equivalents are not recomputed from the individual carotene columns.
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.CarotinAlpha;                  //α-カロテン(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.CarotinBeta;                   //β-カロテン(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Criptokisantin;               //β-クリプトキサンチン(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.BetaCarotinEquivalence;      //β-カロテン当量(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Retinol;                     //レチノール(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Carotin;                     //カロテン(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.RetinolEquivalance;          //レチノール活性当量(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminD;                    //ビタミンD(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.TocopherolAlpha;             //α-トコフェロール(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.TocopherolBeta;              //β-トコフェロール(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.TocopherolGamma;             //γ-トコフェロール(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.TocopherolDelta;             //δ-トコフェロール(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminE;                    //ビタミンE(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminK;                    //ビタミンK(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminB1;                   //ビタミンB1(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminB2;                   //ビタミンB2(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Niacin;                      //ナイアシン(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.NiacinEquivalent;            //ナイアシン当量(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminB6;                   //ビタミンB6(mg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminB12;                  //ビタミンB12(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.FolicAcid;                   //葉酸(μg)    
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.PantothenicAcid;             //パントテン酸(mg)    
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Piochin;                     //ビオチン(μg)
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.VitaminC;                    //ビタミンC(mg)
            // Column 58 is the last base column, so after this write i is 59.
            dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.SaltSuitableQuantity;        //食塩相当量(g)
            // TagetPr works as a switch. When it is zero or negative, columns 59 and up of this
            // row are not touched and keep whatever the array already held. Any positive value
            // writes all extended columns through 192.
            if (TagetPr > 0)
            {
                // Columns 59–67 come from the same composition object as the base block. The
                // acetic acid here (column 65) is the composition object's Aceac, which is
                // separate from the carbohydrate object's Aceac written at column 173.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Alc;                    //アルコール(g)  
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Nitra;                  //硝酸イオン(mg)    
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Thebrn;                 //テオブロミン(mg) 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Caffn;                  //カフェイン(mg)     
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Tan;                    //タンニン(mg)     
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Polyphent;              //ポリフェノール（mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Aceac;                  //酢酸(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.CookingOil;             //食用油(g)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Oa;                      //有機酸(mg)

                // The amino acid block spans columns 68–96. It reads moisture, protein and
                // amino-acid protein from rFoodIngredientAmino rather than the composition object
                // used for columns 4–6, so these can differ from the base values if the two
                // objects hold different numbers. Individual amino acids fill columns 71–89.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Moisture;                     //水分(g)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Protein;                      //たんぱく質(g)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.AminoAcidProtein;             //アミノ酸組成による（g）
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Isoleucine;                   //イソロイシン(mg)     
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Leucine;                      //ロイシン(mg)      
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Lysine;                       //リジン(mg)        
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Methionine;                   //メチオニン(mg)    
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Cysteine;                     //システイン(mg)    
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Phenylalanine;                //フェニルアラニン(mg)  
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Thyrosin;                     //チロシン(mg)    
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Threonine;                    //スレオニン(mg)    
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Triptophan;                   //トリプトファン(mg)        
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Valine;                       //バリン(mg)        
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Histidine;                    //ヒスチジン(mg)    
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Arginine;                     //アルギニン(mg)     
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Alanine;                      //アラニン(mg)       
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.AsparticAcid;                 //アスパラギン酸(mg)    
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.GlutamicAcid;                 //グルタミン酸(mg)   
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Glycine;                      //グリシン(mg)       
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Proline;                      //プロリン(mg)       
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Ceric;                        //セリン(mg)         
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Hydroxyproline;              //ヒドロキシプロリン(mg)      
                // Columns 90–92 are group sums computed here from values already written in this
                // block, not read from the object. Branched-chain is valine plus leucine plus
                // isoleucine, e.g. 300 + 500 + 250 = 1050 mg, written at column 90.
                double aminoBranch = rFoodIngredientAmino.Valine + rFoodIngredientAmino.Leucine + rFoodIngredientAmino.Isoleucine;              //分技アミノ酸(EAAA、VBAA)
                dblBuff栄養詳細[rRow, i++] = aminoBranch;                    //分技アミノ酸(EAAA、VBAA)
                // Aromatic is phenylalanine plus tyrosine, e.g. 280 + 200 = 480 mg, written at
                // column 91.
                double aminoAro = rFoodIngredientAmino.Phenylalanine + rFoodIngredientAmino.Thyrosin;                                           //芳香族アミノ酸(EAAA、VBAA)
                dblBuff栄養詳細[rRow, i++] = aminoAro;                        //芳香族アミノ酸(EAAA、VBAA)
                // Sulfur-containing is methionine plus cysteine, e.g. 150 + 120 = 270 mg, written
                // at column 92. These are plain double additions, so a NaN in any term makes the
                // sum NaN.
                double aminoSulfur = rFoodIngredientAmino.Methionine + rFoodIngredientAmino.Cysteine;                                           //含硫アミノ酸(GAA、SAA)
                dblBuff栄養詳細[rRow, i++] = aminoSulfur;                    //含硫アミノ酸(GAA、SAA)
                // Columns 93–96 return to stored values: the object's own amino acid total (not a
                // sum of columns 71–89), ammonia, surplus ammonia and moisture.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.AminoAcidTotal;              //アミノ酸総量(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Ammonia;                      //アンモニア(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.SurplusAmmonia;               //過剰アンモニア(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientAmino.Moisture;                     //水分(g)

                // The fat block spans columns 97–157. It starts with total fat and
                // triacylglycerol, the same values as columns 7 and 8, followed by the fatty acid
                // class totals at 99–104 and then individual acids by chain length and double
                // bonds.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Fat;                         //総量(g)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientTomato.Triacylglycerol;             //トリアシルグリセロール等量(g)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyTotal;                   //脂肪酸総量(g)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidSaturation;          //飽和(g)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidMonobalency;         //一価不飽和(g)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.FattyAcidPolyvalence;         //多価不飽和(g)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.N3polyvalent;                 //n-3系多価不飽和(g)  
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.N6polyvalent;                 //n-6系多価不飽和(g)  
                // Saturated acids occupy columns 105–122, from butyric to lignoceric.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.ButyricAcid;                  //酪酸(4：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HexanoicAcid;                 //ヘキサン酸(6：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HeptanoicAcid;                //ヘプタン酸(7：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.OctanoicAcid;                 //オクタン酸(8：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DecanoicAcid;                 //デカン酸(10：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.LauricAcid;                   //ラウリン酸(12：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.TridecanoicAcid;              //トリデカン酸(13：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.MyristicAcid;                 //ミリスチン酸(14：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.PentaDecanoicAcid;            //ペンタデカン酸(15：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Ant150;                       //ｱﾝﾃｲｿﾍﾟﾝﾀﾃﾞｶﾝ酸(a-15:0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.PalmiticAcid;                 //パルミチン酸(16：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Iso160;                       //ｲｿﾊﾟﾙﾐﾁﾝ酸(i-16:0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HeptadecanoicAcid;            //ヘプタデカン酸(17：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Ant170;                       //ｱﾝﾃｲｿﾍﾌﾟﾀﾃﾞｶﾝ酸(a-17:0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.StearicAcid;                  //ステアリン酸(18：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.ArachicAcid;                  //アラキン酸(20：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.BehenicAcid;                  //ベヘン酸(22：0)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.LignocericAcid;               //リグノセリン酸(24：0)(mg)
                // Monounsaturated acids occupy columns 123–133.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DecenoicAcid;                 //デセン酸(10：1)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.MyristoleicAcid;              //ミリストレイン酸(14：1)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.PentaDecenoicAcid;            //ペンタデセン酸(15：1)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.PalmetoleicAcid;              //パルミトレイン酸(16：1)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HeptadecenoicAcid;            //ヘプタデセン酸(17：1)(mg)
                // Column 128 holds the 18:1 total, followed by oleic acid at 129 and cis-vaccenic
                // acid at 130.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.F18D1Total;                   //18：1(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.OleicAcid;                    //オレイン酸(18：1)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Shisubakusen;                 //シス-バクセン酸
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosenoicAcid;                //イコセン酸(20：1)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosenoicAcid;               //ドコセン酸(22：1)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.TetracosenoicAcid;            //テトラコセン酸(24：1)(mg)
                // Polyunsaturated acids occupy columns 134–156, and column 157 holds the
                // unidentified fatty acids.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HexadecadienoicAcid;          //ヘキサデカジエン酸(16:2n)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Hexadecatrienoicacid;         //ヘキサデカトリエン酸(16:3n)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HexadecatetraenoicAcid;       //ヘキサデカテトラエン酸(16:4n-1)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Heputadekajien;               //ヘプタデカジエン酸(17:2n)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Octadecadienoic;              //シス-オクタデカジエン酸(18:2n)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.LinoleicAcid;                 //リノール酸(18:2n-6)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Octadecatrienoate;            //オクタデカトリエン酸(18:3n)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.Linolenicacid;                //α-リノレン酸(18:3n-3)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.LignocericAcid;               //リグノセリン酸
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.ylinolenicAcid;               //γ-リノレン酸
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.OctadecatetraenoicAcid;       //オクタデカテトラエン酸(18:4n-3)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosadienoicAcid;             //エイコサジエン酸(20:2n-6)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosatrienoicAcidn6;          //ジホモリノレン酸(20:3n-6)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosatrienoicAcidn3;          //エイコサトリエン酸(20:3n-3)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosatetraenoicAcid;          //エイコサテトラエン酸(20:4n-3)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.ArachidonicAcid;              //アラキドン酸(20:4n-6)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.IcosapentaenoicAcid;          //エイコサペンタエン酸(20:5n-3)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.HenicosapentaenoicAcidn3;     //ヘンエイコサペンタエン酸(21:5n-3)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosadienoicAcid;            //ドコサジエン酸(22:2n-6)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosatetraenoicAcid;         //ドコサテトラエン酸(22:4n-6)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosapentaenoicAcidn3;       //ドコサペンタエン酸(22:5n-3)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosapentaenoicAcidn6;       //ドコサペンタエン酸(22:5n-6)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.DocosahexaenoicAcid;          //ドコサヘキサエン酸(22:6n-3)(mg)
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientFatty.UnidentifiedFatty;            //未同定脂肪酸(C240以下)(mg)
                // Columns 158 and 159 are n-3 and n-6 totals, each summed here from six individual
                // acids. They are separate from N3polyvalent and N6polyvalent at columns 103 and
                // 104. The n-3 total adds α-linolenic, octadecatetraenoic, eicosatetraenoic,
                // eicosapentaenoic, docosapentaenoic n-3 and docosahexaenoic acids, e.g. 120 + 0 +
                // 5 + 30 + 10 + 40 = 205 mg.
                double n3 = rFoodIngredientFatty.Linolenicacid + rFoodIngredientFatty.OctadecatetraenoicAcid + rFoodIngredientFatty.IcosatetraenoicAcid + rFoodIngredientFatty.IcosapentaenoicAcid + rFoodIngredientFatty.DocosapentaenoicAcidn3 + rFoodIngredientFatty.DocosahexaenoicAcid;
                dblBuff栄養詳細[rRow, i++] = n3;                                                 //n-3系（総計）
                // The n-6 total adds linoleic, γ-linolenic, eicosadienoic, dihomo-linolenic,
                // arachidonic and docosapentaenoic n-6 acids, e.g. 8000 + 10 + 40 + 30 + 150 + 20
                // = 8250 mg.
                double n6 = rFoodIngredientFatty.LinoleicAcid + rFoodIngredientFatty.ylinolenicAcid + rFoodIngredientFatty.IcosadienoicAcid + rFoodIngredientFatty.IcosatrienoicAcidn6 + rFoodIngredientFatty.ArachidonicAcid + rFoodIngredientFatty.DocosapentaenoicAcidn6;
                dblBuff栄養詳細[rRow, i++] = n6;                                                   //n-6系（総計）


                // The carbohydrate and organic acid block, columns 160–192, reads only
                // rFoodIngredientCar. Available carbohydrate, starch and seven sugars fill
                // 160–168, the total is at 169, sugar alcohols at 170–171, and organic acids at
                // 172–191.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Choavlm;                        //炭水化物                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Starch;                        //でん粉                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Glus;                           //ブドウ糖                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Frus;                           //果糖                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Gals;                           //ガラクトース                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Sucs;                           //ショ糖                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Mals;                           //麦芽糖                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Lacs;                           //乳糖                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Tres;                           //トレハロース                     - 
                // Column 169 takes the object's stored monosaccharide-equivalent total rather than
                // summing columns 161–168.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.ChoavlTotal;                    //炭水化物量（単糖当量）                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Sortl;                          //糖アルコール                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Mantl;                          //マンニトール                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Forac;                          //蟻酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Aceac;                          //酢酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Glyclac;                        //グリコール酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Lacac;                          //乳酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Glucac;                         //グルコン酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Oxalac;                         //しゅう酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Malonicac;                      //マロン酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Sucac;                          //こはく酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Fumac;                          //フマル酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Malac;                          //リンゴ酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Tarac;                          //酒石酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Gluakac;                        //グルタル酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Citac;                          //クエン酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Salac;                          //サリチル酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Pchouac;                        //ピロリドンカルボン酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Caffac;                         //カフェー酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Ferac;                          //フェルラ酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Chlrac;                         //クロロゲン酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Quinac;                         //キナ酸                     - 
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.Orotic;                         //オロチン酸                     - 
                // Column 192, the organic acid total, is the last column written, so the double
                // grid needs at least 193 columns whenever this branch runs. The value is read
                // from the object, not summed from columns 172–191.
                dblBuff栄養詳細[rRow, i++] = rFoodIngredientCar.OaTotal;                        //有機酸合計              - 
            }
        }
    }
}
