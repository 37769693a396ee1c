/*
 * Computes cost statistics for one food within one group from its stock cost records: average,
 * lowest, highest and existing cost, each scaled by a scrappage coefficient when scrappage
 * handling is enabled. If no record with the order flag exists, the existing cost falls back to
 * the average.
 */
using System.Collections.Generic;

using NutritionOrder.BLogic;
using NutritionOrder.BObject;
using NutritionService.Classes;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 原価情報関連の処理を行うクラスです
    /// </summary>
    public class Genka
    {
        /// <summary>
        /// 原価情報を取得します
        /// </summary>
        /// <param name="GroupCode">班コード</param>
        /// <param name="FoodCode">食品番号</param>
        /// <returns>原価情報</returns>
        public MenuFoodData GetGenka (string GroupCode , string FoodCode)
        {
            // Sentinel value meaning no ordered record was found; it is checked after the loop.
            double motoGenka = - 99999999;
            double avg = 0;
            double min = 99999999;
            double max = -99999999;
            double scrappagecoefficient = 1;
            MenuFoodData ret = new MenuFoodData();
            List<FoodGenkaData> buffer = FoodStockDataManager.GetGenka(GroupCode , FoodCode);
            int count=0;
            foreach (FoodGenkaData data in buffer)
            {
                if(NMService.isScrappage == 1 && data.ScrappageRate > 0)
                {
                    // The coefficient is reassigned on every record, so the last record's rate
                    // scales all results; for example, a rate of 20 gives 0.8.
                    scrappagecoefficient = (100-data.ScrappageRate)/100;
                }
                else
                {
                    scrappagecoefficient = 1;
                }
                 if ( data.HatutyuKbn == true )
                 {
                     // With several ordered records, the last one wins.
                     motoGenka = data.Genka;
                 }
                avg += data.Genka;
                if ( min > data.Genka)
                {
                    min = data.Genka;
                }

                if ( max < data.Genka)
                {
                    max = data.Genka;
                }
                count ++;
            }
            // With no records, the result is returned with no fields set.
            if (count > 0)
            {
                ret.食品番号 = FoodCode;
                // For example, costs of 100 and 200 with a coefficient of 0.8 give 150 × 0.8 =
                // 120.
                ret.原価平均 = avg / count * scrappagecoefficient;
                ret.原価安い = min * scrappagecoefficient;
                ret.原価高い = max * scrappagecoefficient;
                if (motoGenka == -99999999)
                {
                    ret.原価既存 = ret.原価平均 ;
                }
                else
                {
                    ret.原価既存 = motoGenka * scrappagecoefficient;
                }
            }
            return ret;
        }
    }
}
