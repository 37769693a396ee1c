/*
 * Turns a one-item menu ingredient into a MenuFoodData and saves menu food rows. ConvMenuData
 * scales the ingredient's quantity by a rate and fills three usage figures. It calls
 * OneItemMenuMeterialMasterManager.GetScrapagedWeight0 for the waste-adjusted figures and makes no
 * connection of its own. Save passes one row to MenuFoodDataDL and disposes the connection only
 * when DBService.GetConnection returned true.
 */
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// 献立食品データ取得クラス
    /// </summary>
    public class MenuFoodDataManager
    {
        /// <summary>
        /// 一品献立食品原料から献立食品変換取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="prItemMeterial"></param>
        /// <param name="rRate"></param>
        /// <param name="Scr"></param>
        /// <returns></returns>
        public static MenuFoodData ConvMenuData(string pGroupCode, OneItemMenuMeterialMaster prItemMeterial, double rRate, int Scr)
        {
            MenuFoodData retValue = new MenuFoodData();

            // A null ingredient yields a MenuFoodData with default values rather than an
            // exception.
            if (prItemMeterial != null)
            {
                retValue.献立食品ID = -1;
                retValue.一品献立ID = prItemMeterial.OneItemMenuMasterID;
                retValue.食品番号 = prItemMeterial.FoodNumber;
                retValue.食品名 = prItemMeterial.IngredientName;
                retValue.番号 = prItemMeterial.OrderNo;
                // For example, QuantityConsumed 80 with rRate 1.5 gives a UseValue of 120, which
                // 無使用量 keeps unadjusted.
                double UseValue = prItemMeterial.QuantityConsumed * rRate;

                // Scr decides which figure 使用量 takes: 1 picks the GetScrapagedWeight0 result, and
                // any other value picks the unadjusted UseValue.
                if (Scr != 1)
                {
                    retValue.使用量 = UseValue;
                }
                else
                {
                    retValue.使用量 = OneItemMenuMeterialMasterManager.GetScrapagedWeight0(pGroupCode, prItemMeterial.FoodNumber, UseValue);
                }

                //有
                retValue.有使用量 = OneItemMenuMeterialMasterManager.GetScrapagedWeight0(pGroupCode, prItemMeterial.FoodNumber, UseValue);
                //無
                retValue.無使用量 = UseValue;

            }

            return retValue;
        }

        /// <summary>
        /// 保管メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="MenuKbn"></param>
        /// <param name="prMenuFoodData"></param>
        /// <returns></returns>
        public static int Save(string pGroupCode, int MenuKbn, MenuFoodData prMenuFoodData)
        {
            // This starts from the row's current ID and is replaced by dl.Save's return.
            // prMenuFoodData must not be null, or this line throws.
            int retValue = prMenuFoodData.献立食品ID;

            bool isTrans = DBService.GetConnection();

            using (MenuFoodDataDL dl = new MenuFoodDataDL())
            {
                retValue = dl.Save(pGroupCode, MenuKbn, prMenuFoodData);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }
    }
}
