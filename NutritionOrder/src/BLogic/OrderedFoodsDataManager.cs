/*
 * Passes reads, flag saves, ordering and deletions of ordered-food data to OrderedFoodsDataDL,
 * using one DL instance per call. Each method takes the DBService connection first, disposes it
 * only when GetConnection returned true, and returns the DL's result unchanged; lists from the DL
 * replace the empty lists allocated here. The single-date DeleteHistory calls the DL with the same
 * date as both start and end.
 */
using System;
using System.Collections.Generic;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// OrderedFoodsDataのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class OrderedFoodsDataManager
    {
        /// <summary>
        /// Lists current ordered-food rows filtered by order target, company ID and food group, all
        /// passed to the DL as given.
        /// </summary>
        public static List<OrderedFoodsData> GetList(int rOrderTarget, int rCompanyID, int rFoodGroup)
        {
            List<OrderedFoodsData> list = new List<OrderedFoodsData>();


            bool iRet = DBService.GetConnection();

            using (OrderedFoodsDataDL objDL = new OrderedFoodsDataDL())
            {
                list = objDL.GetList(rOrderTarget, rCompanyID, rFoodGroup);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return list;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public static bool SaveOrederFlg(List<OrderedFoodsData> rOrderedFoodsData)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OrderedFoodsDataDL objDL = new OrderedFoodsDataDL())
            {
                // The whole list goes to the DL in one call, and only a single bool result comes
                // back, with no per-row outcome.
                iRes = objDL.SaveOrederFlg(rOrderedFoodsData);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }
        public static bool FoodOrder(int rOrderTarget, DateTime r予定日, DateTime r発注日)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OrderedFoodsDataDL objDL = new OrderedFoodsDataDL())
            {
                // The two dates are separate DateTime arguments, so swapping r予定日 and r発注日 at a
                // call site would not be caught here.
                iRes = objDL.FoodOrder(rOrderTarget, r予定日, r発注日);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }

        /// <summary>
        /// Unlike GetList, the history read also takes rDate, placed second among the DL arguments.
        /// </summary>
        public static List<OrderedFoodsData> GetListHistory(int rOrderTarget, DateTime rDate, int rCompanyID, int rFoodGroup)
        {
            List<OrderedFoodsData> list = new List<OrderedFoodsData>();


            bool iRet = DBService.GetConnection();

            using (OrderedFoodsDataDL objDL = new OrderedFoodsDataDL())
            {
                list = objDL.GetListHistory(rOrderTarget, rDate, rCompanyID, rFoodGroup);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return list;
        }


        /// <summary>
        /// DeleteDataSet and DeleteTempData00 both take a list of IDs; the latter calls the DL
        /// method DeleteTempData, whose name lacks the 00 suffix.
        /// </summary>
        public static bool DeleteDataSet(List<int> IDList)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OrderedFoodsDataDL objDL = new OrderedFoodsDataDL())
            {
                iRes = objDL.DeleteDataSet(IDList);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }

        public static bool DeleteTempData00(List<int> IDList)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OrderedFoodsDataDL objDL = new OrderedFoodsDataDL())
            {
                iRes = objDL.DeleteTempData(IDList);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }
        
        /// <summary>
        /// 履歴データ全てを削除する
        /// </summary>
        /// <param name="r発注日">対象の日付</param>
        /// <returns>データベースによる結果</returns>
        public static bool DeleteHistory(DateTime r発注日)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OrderedFoodsDataDL objDL = new OrderedFoodsDataDL())
            {
                // Passing r発注日 as both start and end limits the deletion to the range from that
                // date to itself.
                iRes = objDL.DeleteHistory(r発注日, r発注日);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }
        
        /// <summary>
        /// 履歴データ全てを削除する
        /// </summary>
        /// <param name="rs発注日">対象の日付（開始日）</param>
        /// <param name="re発注日">対象の日付（終了日）</param>
        /// <returns>データベースによる結果</returns>
        public static bool DeleteHistory(DateTime rs発注日, DateTime re発注日)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OrderedFoodsDataDL objDL = new OrderedFoodsDataDL())
            {
                // The start and end dates go to the DL in the given order; nothing here swaps them
                // if rs発注日 is later than re発注日.
                iRes = objDL.DeleteHistory(rs発注日, re発注日);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }

        /// <summary>
        /// 仕入先ごとのカウント
        /// </summary>
        /// <param name="仕入先">対象の仕入先</param>
        /// <returns>データベースによる結果</returns>
        public static int GetOrderCount(int 仕入先)
        {
            int res;

            bool iRet = DBService.GetConnection();

            using (OrderedFoodsDataDL objDL = new OrderedFoodsDataDL())
            {
                // 仕入先 is an int key passed unchanged, and the DL's int count is returned without
                // adjustment.
                res = objDL.GetOrderCount(仕入先);
            }
            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return res;
        }

    }
}
