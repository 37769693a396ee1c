/*
 * Reads, counts usage of and saves food slip count entries for a group through NoOfFoodSlipDataDL.
 * GetID maps an order number to an ID, GetName maps an ID to a name, and UsedCount returns the
 * data layer's count for an ID. Every method makes one data-layer call between
 * DBService.GetConnection and a DisposeConnection. That disposal runs only when GetConnection
 * returned true, so a connection obtained by an outer caller stays open.
 */
using System.Collections.Generic;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// 食品伝票数データ取得クラス
    /// </summary>
    public class NoOfFoodSlipDataManager
    {
        /// <summary>
        /// ID取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="OrderNo"></param>
        /// <returns></returns>
        public static int GetID(string pGroupCode, int OrderNo)
        {
            // Zero is only a starting value, and the data layer's ID for OrderNo replaces it.
            int retValue = 0;

            bool isTrans = DBService.GetConnection();

            using (NoOfFoodSlipDataDL dl = new NoOfFoodSlipDataDL())
            {
                retValue = dl.GetID(pGroupCode, OrderNo);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 名称取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static string GetName(string pGroupCode, int ID)
        {
            // The empty string is overwritten, so NoOfFoodSlipDataDL.GetName decides what an
            // unknown ID returns.
            string retValue = "";

            bool isTrans = DBService.GetConnection();

            using (NoOfFoodSlipDataDL dl = new NoOfFoodSlipDataDL())
            {
                retValue = dl.GetName(pGroupCode, ID);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 食数で使用しているかどうかを取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int UsedCount(string pGroupCode, int ID)
        {
            // The result is an int count from NoOfFoodSlipDataDL.UsedCount, not a yes/no flag.
            int retValue = 0;

            bool isTrans = DBService.GetConnection();

            using (NoOfFoodSlipDataDL dl = new NoOfFoodSlipDataDL())
            {
                retValue = dl.UsedCount(pGroupCode, ID);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// リスト取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public static List<NoOfFoodSlipData> GetList(string pGroupCode)
        {
            List<NoOfFoodSlipData> retValue = new List<NoOfFoodSlipData>();

            bool isTrans = DBService.GetConnection();

            using (NoOfFoodSlipDataDL dl = new NoOfFoodSlipDataDL())
            {
                // The empty list is replaced by the data layer's list for pGroupCode.
                retValue = dl.GetList(pGroupCode);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 保管メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rNoOfFoodSlipDataList"></param>
        /// <returns></returns>
        public static List<NoOfFoodSlipData> Save(string pGroupCode, List<NoOfFoodSlipData> rNoOfFoodSlipDataList)
        {
            // The whole list is saved in one data-layer call, and the list returned comes from
            // NoOfFoodSlipDataDL.Save rather than rNoOfFoodSlipDataList.
            List<NoOfFoodSlipData> retValue = new List<NoOfFoodSlipData>();

            bool isTrans = DBService.GetConnection();

            using (NoOfFoodSlipDataDL dl = new NoOfFoodSlipDataDL())
            {
                retValue = dl.Save(pGroupCode, rNoOfFoodSlipDataList);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }
    }
}
