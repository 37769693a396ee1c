/*
 * Fetches nutrient tables (FoodIngredientTomato) by ID or food number, or builds one from the
 * ingredients of a dish, a meal or a day; it also scales them by quantity, saves, rounds and
 * totals them, and turns a table plus its fatty-acid record into ratio strings. Every method is
 * static and hands the real work to a fresh FoodIngredientTomatoDL, with FoodIngredientDL and
 * FoodIngredientManager used to resolve ingredients, each disposed by using. Lookup and save
 * methods wrap that work in DBService.GetConnection and call DisposeConnection only when the
 * returned flag is true. Nested calls follow the same rule, such as GetItem(string) inside the
 * per-material loop. Sum, Sum2, ReportSum, ReportCalc, RoundValue and the ratio methods take no
 * connection at all.
 */
namespace NutritionService.BLogic
{
    using NutritionService.BObject;
    using System.Collections.Generic;
    using NutritionService.DLayer;
    using NutritionService.Classes;

    /// <summary>
    /// 食材表検索クラス
    /// </summary>
	public class FoodIngredientTomatoManager
	{
        /// <summary>
        /// 食材表検索
        /// </summary>
        /// <param name="ID">ID</param>
        /// <param name="IDType">ID種類（0：食材ID、1：食材番号ID）</param>
        /// <returns>食材表検索結果
        /// <returns/>
        public static FoodIngredientTomato GetItem(int ID, int IDType)
        {
            FoodIngredientTomato rFoodIngredientTomato = null;
            // The flag is kept so that this call disposes the connection afterwards only if
            // GetConnection reported true.
            bool rFlag = DBService.GetConnection();
            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // IDType is passed through unchanged; the overloads that take a food ID or food
                // number fix it to 1.
                rFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetItem(ID, IDType);
            }
            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }
            return rFoodIngredientTomato;
        }

        /// <summary>
        /// 献立一品から食材表を作成して返す
        /// </summary>
        /// <param name="oneItemMenuMaster">献立一品情報</param>
        /// <returns>食材表</returns>
        public static FoodIngredientTomato GetItem(OneItemMenuMaster oneItemMenuMaster)
        {
            FoodIngredientTomato rFoodIngredientTomato = null;
            bool rFlag = DBService.GetConnection();

            // FoodIngredientManager.GetList expands the dish into its ingredient rows. A null list
            // skips the data layer and the method returns null, while an empty list is still
            // handed on.
            List<FoodIngredient> rFoodIngredientList = FoodIngredientManager.GetList(oneItemMenuMaster);

            if (rFoodIngredientList != null)
            {
                using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
                {
                    // The list overload of the data layer turns the whole ingredient list into the
                    // single table that is returned.
                    rFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetItem(rFoodIngredientList);
                }
            }

            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodIngredientTomato;
        }

        /// <summary>
        /// 1食分献立情報から食材表を作成して返す
        /// </summary>
        /// <param name="oneMealMenuMaster">1食分献立情報</param>
        /// <returns>食材表</returns>
        public static FoodIngredientTomato GetItem(OneMealMenuMaster oneMealMenuMaster)
        {
            FoodIngredientTomato rFoodIngredientTomato = null;
            bool rFlag = DBService.GetConnection();

            // Same flow as the dish overload, using the ingredients of one meal; a null list
            // yields null.
            List<FoodIngredient> rFoodIngredientList = FoodIngredientManager.GetList(oneMealMenuMaster);

            if (rFoodIngredientList != null)
            {
                using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
                {
                    rFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetItem(rFoodIngredientList);
                }
            }

            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodIngredientTomato;
        }

        /// <summary>
        /// 1日分献立情報から食材表を作成して返す
        /// </summary>
        /// <param name="oneDayMenuData">1日分献立情報</param>
        /// <returns>食材表</returns>
        public static FoodIngredientTomato GetItem(OneDayMenuData oneDayMenuData)
        {
            FoodIngredientTomato rFoodIngredientTomato = null;
            bool rFlag = DBService.GetConnection();

            // Same flow again for a whole day's menu; a null list yields null.
            List<FoodIngredient> rFoodIngredientList = FoodIngredientManager.GetList(oneDayMenuData);

            if (rFoodIngredientList != null)
            {
                using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
                {
                    rFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetItem(rFoodIngredientList);
                }
            }

            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodIngredientTomato;
        }

        /// <summary>
        /// 食材表検索
        /// </summary>
        /// <param name="foodNumber">食品番号</param>
        /// <returns>食材表検索結果
        /// <returns/>
        public static FoodIngredientTomato GetItem(string foodNumber)
        {
            FoodIngredientTomato rFoodIngredientTomato = null;
            bool rFlag = DBService.GetConnection();

            FoodIngredient rFoodIngredient = null;
            // The food number is first resolved to a FoodIngredient, because the table lookup
            // below is keyed by its FoodID.
            using (FoodIngredientDL lObjFoodIngredientDL = new FoodIngredientDL())
            {
                rFoodIngredient = lObjFoodIngredientDL.GetItem(foodNumber);
            }

            // An unknown food number leaves the result null without querying the table at all.
            if (rFoodIngredient != null)
            {
                using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
                {
                    // FoodID goes with the fixed IDType 1, the same pairing GetItem(int) uses.
                    rFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetItem(rFoodIngredient.FoodID, 1);
                }
            }
            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodIngredientTomato;
        }


        /// <summary>
        /// 食材表含む・含まないを見て全て食材表検索
        /// </summary>
        /// <param name="foodNumber">食品番号</param>
        /// <param name="Number">食品番号保管用</param>
        /// <returns>食材表検索結果
        /// <returns/>
        public static List<FoodIngredientTomato> GetItemAll(string foodNumber, ref List<string> Number)
        {
            // This empty list is replaced by whatever the data layer returns.
            List<FoodIngredientTomato> rFoodIngredientTomato = new List<FoodIngredientTomato>();
            bool rFlag = DBService.GetConnection();

            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // Number is passed by ref, so the data layer may fill or reassign the caller's
                // list; IDType is fixed at 1.
                rFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetItemAll(foodNumber, 1, ref Number);
            }

            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodIngredientTomato;
        }


        /// <summary>
        /// 個数換算用の食材表検索
        /// </summary>
        /// <param name="foodID">食材ID</param>
        /// <param name="QuantityConsumed">摂取量</param>
        /// <param name="Retu">量の調整</param>
        /// <returns>食材表検索結果
        /// <returns/>
        public static FoodIngredientTomato GetReportItem(int foodID, double QuantityConsumed, double Retu)
        {
            FoodIngredientTomato rFoodIngredientTomato = null;
            bool rFlag = DBService.GetConnection();

            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // QuantityConsumed and Retu are handed to the data layer together with IDType 1,
                // and any scaling happens there.
                rFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetReportItem(foodID, 1, QuantityConsumed, Retu);
            }

            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodIngredientTomato;
        }


        /// <summary>
        /// 食材表検索
        /// </summary>
        /// <param name="foodID">食材ID</param>
        /// <returns>食材表検索結果
        /// <returns/>
        public static FoodIngredientTomato GetItem(int foodID)
        {
            FoodIngredientTomato rFoodIngredientTomato = null;
            bool rFlag = DBService.GetConnection();

            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // Equivalent to GetItem(foodID, 1).
                rFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetItem(foodID, 1);
            }

            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodIngredientTomato;
        }


        /// <summary>
        /// 栄養価合計
        /// </summary>
        /// <param name="reportData">栄養価レポートデータ</param>
        /// <param name="foodIngredientTomato_2">摂取量を考慮した食材表</param>
        /// <param name="foodIngredientFatty">摂取量脂肪酸成分</param>
        /// <param name="QuantityConsumed">摂取量</param>
        public static void ReportSum(ref FoodKbnReportData reportData, FoodIngredientTomato foodIngredientTomato_2, FoodIngredientFatty foodIngredientFatty, double QuantityConsumed)
        {
            // Unlike the lookups, this takes no connection. reportData is passed by ref, so
            // changes the data layer makes to it, including replacing it, reach the caller.
            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                lObjFoodIngredientTomatoDL.ReportSum(ref reportData, foodIngredientTomato_2, foodIngredientFatty, QuantityConsumed);
            }
        }


        /// <summary>
        /// 確認画面用栄養出力計算
        /// </summary>
        /// <param name="ReportDataInit">栄養情報データリスト</param>
        /// <param name="MenuNum">献立数</param>
        public static void ReportCalc(ref List<FoodKbnReportData> ReportDataInit, int MenuNum)
        {
            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // One data-layer instance serves every row, and each element is replaced in place
                // by the data layer's result for MenuNum. An empty list makes no calls.
                for (int i = 0; i < ReportDataInit.Count; i++)
                {
                    ReportDataInit[i] = lObjFoodIngredientTomatoDL.ReportCalc(ReportDataInit[i], MenuNum);
                }
            }
        }


        /// <summary>
        /// OneItemMenuMeterialMasterから食材表作成
        /// </summary>
        /// <param name="oneItemMenuMeterialMasterList">献立一品食材情報リスト</param>
        /// <param name="displayMode">表示モード</param>
        /// <param name="retu">量の調整</param>
        /// <returns>食材表検索結果
        /// <returns/>
        public static FoodIngredientTomato GetItem(List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList, int displayMode, double retu)
        {
            FoodIngredientTomato rFoodIngredientTomato = null;
            bool rFlag = DBService.GetConnection();

            // Collects one table per material; a material whose result ends up null is dropped.
            List<FoodIngredientTomato> rFoodIngredients = new List<FoodIngredientTomato>();

            // The input list must not be null, because foreach would throw on it.
            foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in oneItemMenuMeterialMasterList)
            {
                // This is a nested lookup by food number, and it takes and releases the connection
                // by the same flag rule.
                FoodIngredientTomato lFoodIngredientTomato = FoodIngredientTomatoManager.GetItem(oneItemMenuMeterialMaster.FoodNumber);

                // Only display mode 1 scales the table by the material's QuantityConsumed and
                // retu; any other mode keeps the table as looked up. The scaling call receives the
                // lookup result even when it is null.
                if (displayMode == 1)
                {
                    using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
                    {
                        lFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetItem(lFoodIngredientTomato, oneItemMenuMeterialMaster.QuantityConsumed, retu);
                    }
                }

                // The null check runs after scaling, so it filters whatever the data layer
                // returned.
                if (lFoodIngredientTomato != null)
                {
                    rFoodIngredients.Add(lFoodIngredientTomato);
                }
            }

            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // All collected tables are combined into one by the list overload of the data
                // layer. With no materials, that list is empty.
                rFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetItem(rFoodIngredients);
            }

            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodIngredientTomato;
        }

        /// <summary>
        /// 食材トマト表検索
        /// </summary>
        /// <param name="foodIngredientTomato">食材表</param>
        /// <param name="quantityConsumed">摂取量</param>
        /// <returns>更新した食材トマト表検索結果
        /// <returns/>
        public static FoodIngredientTomato GetItem(FoodIngredientTomato foodIngredientTomato, double quantityConsumed)
        {
            FoodIngredientTomato rFoodIngredientTomato = null;
            bool rFlag = DBService.GetConnection();

            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // Same as the three-argument overload with Retu fixed at 1.
                rFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetItem(foodIngredientTomato, quantityConsumed, 1);
            }
            
            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }            

            return rFoodIngredientTomato;
        }

        /// <summary>
        /// 食材トマト表検索
        /// </summary>
        /// <param name="foodIngredientTomato">食材表</param>
        /// <param name="quantityConsumed">摂取量</param>
        /// <param name="Retu">量の調整</param>
        /// <returns>更新した食材トマト表検索結果
        /// <returns/>
        public static FoodIngredientTomato GetItem(FoodIngredientTomato foodIngredientTomato, double quantityConsumed, double Retu)
        {
            FoodIngredientTomato rFoodIngredientTomato = null;
            bool rFlag = DBService.GetConnection();

            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                rFoodIngredientTomato = lObjFoodIngredientTomatoDL.GetItem(foodIngredientTomato, quantityConsumed, Retu);
            }

            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodIngredientTomato;
        }

        /// <summary>
        /// 食材表検索
        /// </summary>
        /// <param name="oneItemMenuMeterialMaster">献立一品食材情報</param>
        /// <returns>食品番号での食材表検索と使用量を加算した食材表
        /// <returns/>
        public static FoodIngredientTomato GetItem(OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            // コネクション取得
            bool rFlag = DBService.GetConnection();
            // 食品番号での食材表検索
            FoodIngredientTomato rFoodIngredientTomato = FoodIngredientTomatoManager.GetItem(oneItemMenuMeterialMaster.FoodNumber);

            // 食品番号での食材表検索と使用量を加算する。
            using (FoodIngredientTomatoDL foodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // The lookup result is passed on even when the food number was not found, so the
                // data layer decides what a null table produces. Retu is fixed at 1.
                rFoodIngredientTomato = foodIngredientTomatoDL.GetItem(rFoodIngredientTomato, oneItemMenuMeterialMaster.QuantityConsumed, 1);
            }

            // コネクションの切断
            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodIngredientTomato;
        }

        /// <summary>
        /// 食材トマト表保存
        /// </summary>
        /// <param name="foodIngredientTomato">食材表</param>
        /// <returns>食材表検索結果
        /// <returns/>
        public static FoodIngredientTomato Save(FoodIngredientTomato foodIngredientTomato)
        {
            FoodIngredientTomato rFoodIngredientTomato = null;
            bool rFlag = DBService.GetConnection();

            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // The value returned is whatever FoodIngredientTomatoDL.Save gives back for this
                // table.
                rFoodIngredientTomato = lObjFoodIngredientTomatoDL.Save(foodIngredientTomato);
            }

            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodIngredientTomato;            
        }

        /// <summary>
        /// 摂取量で換算した食材表の四捨五入処理を行う
        /// </summary>
        /// <param name="foodIngredientTomato">食材表</param>
        /// <returns>四捨五入後の食材表
        /// <returns/>
        public static FoodIngredientTomato RoundValue(FoodIngredientTomato foodIngredientTomato)
        {
            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // Returning inside using still disposes the data-layer object; no connection is
                // taken here.
                return lObjFoodIngredientTomatoDL.RoundValue(foodIngredientTomato);
            }
        }

        /// <summary>
        /// 合計（栄養計算）
        /// </summary>
        /// <param name="foodIngredientTomato_1">計算元の食材表</param>
        /// <param name="foodIngredientTomato_2">合計項目の食材表</param>
        public static void Sum(FoodIngredientTomato foodIngredientTomato_1, FoodIngredientTomato foodIngredientTomato_2)
        {
            using (FoodIngredientTomatoDL foodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // Nothing is returned, so the total can only show through the objects that are
                // passed in.
                foodIngredientTomatoDL.Sum(foodIngredientTomato_1, foodIngredientTomato_2);

            }            
        }

        /// <summary>
        /// 合計（栄養計算）
        /// </summary>
        /// <param name="foodIngredientTomato_1">計算元の食材表</param>
        /// <param name="foodIngredientTomato_2">合計項目の食材表</param>
        public static void Sum2(ref FoodIngredientTomato foodIngredientTomato_1, FoodIngredientTomato foodIngredientTomato_2)
        {
            using (FoodIngredientTomatoDL lObjFoodIngredientTomatoDL = new FoodIngredientTomatoDL())
            {
                // foodIngredientTomato_1 is passed by ref, so the data layer may replace the
                // caller's object itself, which Sum cannot do.
                lObjFoodIngredientTomatoDL.Sum2(ref foodIngredientTomato_1, foodIngredientTomato_2);
            }
        }

        /// <summary>
        /// Turns a table and its fatty-acid record into display strings: cereal energy and animal
        /// protein as percentages, S:M:P on a scale of 10, P:S, P:F:C percentages, and n-6/n-3
        /// values. Outputs are reset to "0", except rCerealsCalorie and rAnimalProtein, which keep
        /// the caller's values when foodIngredientTomato is null. Each value is rounded by
        /// MathService.Round using a setting from fintIngredientTomato and formatted with a format
        /// string from fstrIngredientTomato.
        /// </summary>
        public static void GetVariousRate(FoodIngredientTomato foodIngredientTomato, FoodIngredientFatty foodIngredientFatty, ref string rCerealsCalorie, ref string rAnimalProtein,
                                          ref string rSMP, ref string rSMP_S, ref string rSMP_M, ref string rSMP_P, ref string rPFC, ref string rPFC_P, ref string rPFC_F, ref string rPFC_C,
                                          ref string rPS, ref string rN6N3, ref string rN6, ref string rN3)
        {
            // 戻り変数初期化
            rSMP = "0";
            rSMP_S = "0";
            rSMP_M = "0";
            rSMP_P = "0";
            rPFC = "0";
            rPFC_P = "0";
            rPFC_F = "0";
            rPFC_C = "0";
            rPS = "0";
            rN6N3 = "0";
            rN6 = "0";
            rN3 = "0";

            if (foodIngredientTomato == null)
            {
                return;
            }

            fstrIngredientTomato fstrIngredientTomato = new fstrIngredientTomato();
	        fintIngredientTomato fintIngredientTomato = new fintIngredientTomato();

            // 穀物エネルギー比
	        if (foodIngredientTomato.Calorie != 0)
	        {
                // Example: CerealsCalorie 300 and Calorie 600 give 300 / 600 * 100 = 50 before
                // rounding. A zero Calorie reports "0" instead of dividing.
                rCerealsCalorie = MathService.Round(((foodIngredientTomato.CerealsCalorie / foodIngredientTomato.Calorie) * 100), fintIngredientTomato.CerealsCalorie).ToString(fstrIngredientTomato.CerealsCalorie);
	        }
	        else
	        {
		        rCerealsCalorie = "0";
	        }

            // 動物蛋白質比
	        if (foodIngredientTomato.Protein != 0)
	        {
		        // Example: AnimalProtein 12 out of Protein 20 gives 60 before rounding.
		        rAnimalProtein = MathService.Round(((foodIngredientTomato.AnimalProtein / foodIngredientTomato.Protein) * 100), fintIngredientTomato.AnimalProtein).ToString(fstrIngredientTomato.AnimalProtein);
	        }
	        else
	        {
		        rAnimalProtein = "0";
	        }
	
	        // foodIngredientFatty is read here without a null check, so it must be non-null for
	        // this method.
	        double totalFat = foodIngredientFatty.FattyTotal;
	        double s = 0;
	        double m = 0;
            double p = 0;

	        if (totalFat != 0)
	        {
                // S and M are shares of total fat on a scale of 10. For example, saturated 3,
                // monounsaturated 4 and total 10 give s = 3 and m = 4.
                s = MathService.Round(((foodIngredientFatty.FattyAcidSaturation / totalFat) * 10), fintIngredientTomato.S);
	        }

	        if (totalFat != 0)
	        {
                m = MathService.Round(((foodIngredientFatty.FattyAcidMonobalency / totalFat) * 10), fintIngredientTomato.M);
	        }

            if (totalFat != 0)
	        {
		        // P is the remainder 10 - s - m after s and m are rounded, so the three parts add
		        // up to 10 before P's own rounding. The example gives p = 3 and an rSMP of 3:4:3
		        // in the configured formats.
		        p = MathService.Round((10 - s - m), fintIngredientTomato.P);
	        }

            // SMP比
	        if (totalFat == 0)
	        {
		        // With no total fat, every S:M:P output is zero and rSMP reads "0:0:0".
		        rSMP = "0:0:0";
		        rSMP_S = "0";
		        rSMP_M = "0";
		        rSMP_P = "0";
	        }
	        else 
	        {
		        rSMP_S = s.ToString(fstrIngredientTomato.S);
		        rSMP_M = m.ToString(fstrIngredientTomato.M);
		        rSMP_P = p.ToString(fstrIngredientTomato.P);
		        rSMP = s.ToString(fstrIngredientTomato.S) + ":" + m.ToString(fstrIngredientTomato.M) + ":" + p.ToString(fstrIngredientTomato.P);
	        }

	        double pfc_P = 0;
	        double pfc_F = 0;

	        // PS比
	        if (foodIngredientFatty.FattyAcidSaturation > 0)
	        {
	            // P:S is polyunsaturated over saturated, so 2 / 4 = 0.5. It is formatted with
	            // plain ToString() instead of a configured format, and it stays "0" when saturated
	            // fat is not positive.
	            double limInc = 0;

		        if (foodIngredientFatty.FattyAcidSaturation != 0)
		        {
		            limInc = foodIngredientFatty.FattyAcidPolyvalence / foodIngredientFatty.FattyAcidSaturation;
		        }

		        rPS = MathService.Round(limInc, fintIngredientTomato.ps).ToString();
	        }
	        else
	        {
		        rPS = "0";
	        }

            // PFC比Ｐ
            pfc_P = MathService.Round(((foodIngredientTomato.Protein * 4) / foodIngredientTomato.Calorie * 100), fintIngredientTomato.PFC_P);

            // pfc_P above is Protein * 4 / Calorie * 100 and is computed even when Calorie is 0;
            // only the string output is guarded, so rPFC_P stays "0" in that case. Example:
            // Protein 25 and Calorie 500 give 100 / 500 * 100 = 20.
            if (foodIngredientTomato.Calorie != 0)
            {
                rPFC_P = pfc_P.ToString(fstrIngredientTomato.PFC_P);
            }

            // PFC比Ｆ
            pfc_F = MathService.Round(((foodIngredientTomato.Fat * 9) / foodIngredientTomato.Calorie * 100), fintIngredientTomato.PFC_F);

            // Fat counts 9 per unit: Fat 20 and Calorie 500 give 180 / 500 * 100 = 36. Like pfc_P,
            // it is computed without a guard.
            if (foodIngredientTomato.Calorie != 0)
            {
                rPFC_F = pfc_F.ToString(fstrIngredientTomato.PFC_F);
            }

            // PFC比Ｃ
            rPFC_C = MathService.Round((100 - pfc_P - pfc_F), fintIngredientTomato.PFC_C).ToString(fstrIngredientTomato.PFC_C);

            // C is the remainder 100 - P - F, which is 44 in the example. When Protein, Fat and
            // Calorie are all 0, the divisions above are 0 / 0, which gives NaN. If the formatted
            // carbohydrate text equals this literal, "0" is reported instead.
            if (rPFC_C.ToString() == "NaN (非数値)")
            {
                rPFC_C = "0";
            }

            // n-6n-3比、n-6、n-3
            FattyCalculation(foodIngredientFatty, ref rN6N3, ref rN6, ref rN3);

        }

        /// <summary>
        /// Same calculation as GetVariousRate, except that cereal energy and animal protein are
        /// plain fractions rounded with MathService.Round(…, 3) and formatted "0.000" instead of
        /// percentages. For example, 300 / 600 gives "0.500". The S:M:P, P:S, P:F:C and n-6/n-3
        /// outputs follow the same rules, including the unguarded P and F divisions.
        /// </summary>
        public static void GetVariousRateRitu(FoodIngredientTomato foodIngredientTomato, FoodIngredientFatty foodIngredientFatty, ref string rCerealsCalorie, ref string rAnimalProtein,
                                          ref string rSMP, ref string rSMP_S, ref string rSMP_M, ref string rSMP_P, ref string rPFC, ref string rPFC_P, ref string rPFC_F, ref string rPFC_C,
                                          ref string rPS, ref string rN6N3, ref string rN6, ref string rN3)
        {
            // 戻り変数初期化
            rSMP = "0";
            rSMP_S = "0";
            rSMP_M = "0";
            rSMP_P = "0";
            rPFC = "0";
            rPFC_P = "0";
            rPFC_F = "0";
            rPFC_C = "0";
            rPS = "0";
            rN6N3 = "0";
            rN6 = "0";
            rN3 = "0";

            if (foodIngredientTomato == null)
            {
                return;
            }

            fstrIngredientTomato fstrIngredientTomato = new fstrIngredientTomato();
            fintIngredientTomato fintIngredientTomato = new fintIngredientTomato();

            // 穀物エネルギー比
            if (foodIngredientTomato.Calorie != 0)
            {
                rCerealsCalorie = MathService.Round((foodIngredientTomato.CerealsCalorie / foodIngredientTomato.Calorie), 3).ToString("0.000");
            }
            else
            {
                rCerealsCalorie = "0";
            }

            // 動物蛋白質比
            if (foodIngredientTomato.Protein != 0)
            {
                rAnimalProtein = MathService.Round((foodIngredientTomato.AnimalProtein / foodIngredientTomato.Protein), 3).ToString("0.000");
            }
            else
            {
                rAnimalProtein = "0";
            }

            // As in GetVariousRate, foodIngredientFatty must be non-null from here on.
            double totalFat = foodIngredientFatty.FattyTotal;
            double s = 0;
            double m = 0;
            double p = 0;

            if (totalFat != 0)
            {
                s = MathService.Round(((foodIngredientFatty.FattyAcidSaturation / totalFat) * 10), fintIngredientTomato.S);
            }

            if (totalFat != 0)
            {
                m = MathService.Round(((foodIngredientFatty.FattyAcidMonobalency / totalFat) * 10), fintIngredientTomato.M);
            }

            if (totalFat != 0)
            {
                p = MathService.Round((10 - s - m), fintIngredientTomato.P);
            }

            // SMP比
            if (totalFat == 0)
            {
                rSMP = "0:0:0";
                rSMP_S = "0";
                rSMP_M = "0";
                rSMP_P = "0";
            }
            else
            {
                rSMP_S = s.ToString(fstrIngredientTomato.S);
                rSMP_M = m.ToString(fstrIngredientTomato.M);
                rSMP_P = p.ToString(fstrIngredientTomato.P);
                rSMP = s.ToString(fstrIngredientTomato.S) + ":" + m.ToString(fstrIngredientTomato.M) + ":" + p.ToString(fstrIngredientTomato.P);
            }

            double pfc_P = 0;
            double pfc_F = 0;

            // PS比
            if (foodIngredientFatty.FattyAcidSaturation > 0)
            {
                double limInc = 0;

                if (foodIngredientFatty.FattyAcidSaturation != 0)
                {
                    limInc = foodIngredientFatty.FattyAcidPolyvalence / foodIngredientFatty.FattyAcidSaturation;
                }

                rPS = MathService.Round(limInc, fintIngredientTomato.ps).ToString();
            }
            else
            {
                rPS = "0";
            }

            // PFC比Ｐ
            pfc_P = MathService.Round(((foodIngredientTomato.Protein * 4) / foodIngredientTomato.Calorie * 100), fintIngredientTomato.PFC_P);

            if (foodIngredientTomato.Calorie != 0)
            {
                rPFC_P = pfc_P.ToString(fstrIngredientTomato.PFC_P);
            }

            // PFC比Ｆ
            pfc_F = MathService.Round(((foodIngredientTomato.Fat * 9) / foodIngredientTomato.Calorie * 100), fintIngredientTomato.PFC_F);

            if (foodIngredientTomato.Calorie != 0)
            {
                rPFC_F = pfc_F.ToString(fstrIngredientTomato.PFC_F);
            }

            // PFC比Ｃ
            rPFC_C = MathService.Round((100 - pfc_P - pfc_F), fintIngredientTomato.PFC_C).ToString(fstrIngredientTomato.PFC_C);

            // Same fallback to "0" on the literal NaN text as in GetVariousRate.
            if (rPFC_C.ToString() == "NaN (非数値)")
            {
                rPFC_C = "0";
            }

            // n-6n-3比、n-6、n-3
            FattyCalculation(foodIngredientFatty, ref rN6N3, ref rN6, ref rN3);

        }


        /// <summary>
        /// Like GetVariousRateRitu, but Calorie, Protein and Fat come from the arguments rather
        /// than from foodIngredientTomato. The table still supplies CerealsCalorie and
        /// AnimalProtein, which are divided by those argument totals. The P and F divisions are
        /// skipped when Calorie is 0, so pfc_P and pfc_F stay 0 and rPFC_C becomes 100 in its
        /// configured format.
        /// </summary>
        public static void GetGrahVariousRateRitu(double Calorie, double Protein, double Fat, FoodIngredientTomato foodIngredientTomato, FoodIngredientFatty foodIngredientFatty, ref string rCerealsCalorie, ref string rAnimalProtein,
                                  ref string rSMP, ref string rSMP_S, ref string rSMP_M, ref string rSMP_P, ref string rPFC, ref string rPFC_P, ref string rPFC_F, ref string rPFC_C,
                                  ref string rPS, ref string rN6N3, ref string rN6, ref string rN3)
        {
            // 戻り変数初期化
            rSMP = "0";
            rSMP_S = "0";
            rSMP_M = "0";
            rSMP_P = "0";
            rPFC = "0";
            rPFC_P = "0";
            rPFC_F = "0";
            rPFC_C = "0";
            rPS = "0";
            rN6N3 = "0";
            rN6 = "0";
            rN3 = "0";

            if (foodIngredientTomato == null)
            {
                return;
            }

            fstrIngredientTomato fstrIngredientTomato = new fstrIngredientTomato();
            fintIngredientTomato fintIngredientTomato = new fintIngredientTomato();

            // 穀物エネルギー比
            if (Calorie != 0)
            {
                // Example: CerealsCalorie 300 with a Calorie argument of 1200 gives 0.25, shown as
                // "0.250".
                rCerealsCalorie = MathService.Round((foodIngredientTomato.CerealsCalorie / Calorie), 3).ToString("0.000");
            }
            else
            {
                rCerealsCalorie = "0";
            }

            // 動物蛋白質比
            if (Protein != 0)
            {
                rAnimalProtein = MathService.Round((foodIngredientTomato.AnimalProtein / Protein), 3).ToString("0.000");
            }
            else
            {
                rAnimalProtein = "0";
            }

            double totalFat = foodIngredientFatty.FattyTotal;
            double s = 0;
            double m = 0;
            double p = 0;

            if (totalFat != 0)
            {
                s = MathService.Round(((foodIngredientFatty.FattyAcidSaturation / totalFat) * 10), fintIngredientTomato.S);
            }

            if (totalFat != 0)
            {
                m = MathService.Round(((foodIngredientFatty.FattyAcidMonobalency / totalFat) * 10), fintIngredientTomato.M);
            }

            if (totalFat != 0)
            {
                p = MathService.Round((10 - s - m), fintIngredientTomato.P);
            }

            // SMP比
            if (totalFat == 0)
            {
                rSMP = "0:0:0";
                rSMP_S = "0";
                rSMP_M = "0";
                rSMP_P = "0";
            }
            else
            {
                rSMP_S = s.ToString(fstrIngredientTomato.S);
                rSMP_M = m.ToString(fstrIngredientTomato.M);
                rSMP_P = p.ToString(fstrIngredientTomato.P);
                rSMP = s.ToString(fstrIngredientTomato.S) + ":" + m.ToString(fstrIngredientTomato.M) + ":" + p.ToString(fstrIngredientTomato.P);
            }

            double pfc_P = 0;
            double pfc_F = 0;

            // PS比
            if (foodIngredientFatty.FattyAcidSaturation > 0)
            {
                double limInc = 0;

                if (foodIngredientFatty.FattyAcidSaturation != 0)
                {
                    limInc = foodIngredientFatty.FattyAcidPolyvalence / foodIngredientFatty.FattyAcidSaturation;
                }

                rPS = MathService.Round(limInc, fintIngredientTomato.ps).ToString();
            }
            else
            {
                rPS = "0";
            }

            // PFC比Ｐ
            if (Calorie != 0)
            {
                // Guarded, unlike the other two methods: Protein 25 and Calorie 500 give 20, and
                // Calorie 0 leaves pfc_P at 0.
                pfc_P = MathService.Round(((Protein * 4) / Calorie * 100), fintIngredientTomato.PFC_P);
            }

            if (Calorie != 0)
            {
                rPFC_P = pfc_P.ToString(fstrIngredientTomato.PFC_P);
            }

            // PFC比Ｆ
            if (Calorie != 0)
            {
                pfc_F = MathService.Round(((Fat * 9) / Calorie * 100), fintIngredientTomato.PFC_F);
            }

            if (Calorie != 0)
            {
                rPFC_F = pfc_F.ToString(fstrIngredientTomato.PFC_F);
            }

            // PFC比Ｃ
            rPFC_C = MathService.Round((100 - pfc_P - pfc_F), fintIngredientTomato.PFC_C).ToString(fstrIngredientTomato.PFC_C);

            if (rPFC_C.ToString() == "NaN (非数値)")
            {
                rPFC_C = "0";
            }

            // n-6n-3比、n-6、n-3
            FattyCalculation(foodIngredientFatty, ref rN6N3, ref rN6, ref rN3);

        }

        /// <summary>
        /// n-6n-3比、n-6、n-3計算処理
        /// </summary>
        /// <param name="foodIngredientFatty">脂肪酸成分情報</param>
        /// <param name="rN6N3">n-6n-3比文字列</param>
        /// <param name="rN6">n-6文字列</param>
        /// <param name="rN3">n-3文字列</param>
        private static void FattyCalculation(FoodIngredientFatty foodIngredientFatty, ref string rN6N3, ref string rN6, ref string rN3)
        {
            // A null fatty-acid record leaves the three outputs as the callers set them, which is
            // "0" in every caller here.
            if (foodIngredientFatty == null)
            {
                return;
            }

            // n-6
            double n6 = 0;
            // n-3
            double n3 = 0;
            // n-6n-3比
            double n6n3 = 0;

            // n-6 sums six fatty acids and n-3 sums six others. For example, n6 = 8 and n3 = 2
            // give a ratio of 4.
            n6 = foodIngredientFatty.LinoleicAcid + foodIngredientFatty.ylinolenicAcid + foodIngredientFatty.IcosadienoicAcid + foodIngredientFatty.IcosatrienoicAcidn6 + foodIngredientFatty.ArachidonicAcid + foodIngredientFatty.DocosapentaenoicAcidn6;
            n3 = foodIngredientFatty.Linolenicacid + foodIngredientFatty.OctadecatetraenoicAcid + foodIngredientFatty.IcosatetraenoicAcid + foodIngredientFatty.IcosapentaenoicAcid + foodIngredientFatty.DocosapentaenoicAcidn3 + foodIngredientFatty.DocosahexaenoicAcid;

            // With no n-3, the ratio is reported as 0 instead of dividing by zero.
            if (n3 != 0)
            {
                n6n3 = n6 / n3;
            }
            else
            {
                n6n3 = 0;
            }

            fstrIngredientTomato fstrIngredientTomato = new fstrIngredientTomato();
            fintIngredientTomato fintIngredientTomato = new fintIngredientTomato();

            // Each value is rounded and formatted with its own setting from fintIngredientTomato
            // and fstrIngredientTomato.
            rN6 = MathService.Round(n6, fintIngredientTomato.n6).ToString(fstrIngredientTomato.n6);
            rN3 = MathService.Round(n3, fintIngredientTomato.n3).ToString(fstrIngredientTomato.n3);
            rN6N3 = MathService.Round(n6n3, fintIngredientTomato.n6n3).ToString(fstrIngredientTomato.n6n3);
        }

    }
}
