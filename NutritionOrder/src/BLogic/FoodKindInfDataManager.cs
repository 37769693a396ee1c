/*
 * Looks up, counts and saves food-kind information for a group through FoodKindInfDataDL.
 * GetOrderNo and GetName look up by a name, GetItem looks up by an ID, and UsedCount returns a
 * count for an order number. GetList and Save handle the whole list. Every method wraps one
 * data-layer call between DBService.GetConnection and a DisposeConnection that runs only when
 * GetConnection returned true.
 */
using System.Collections.Generic;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// 食品用途情報データ取得クラス
    /// </summary>
    public class FoodKindInfDataManager
    {
        /// <summary>
        /// 食品用途順取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public static int GetOrderNo(string pGroupCode, string Name)
        {
            // Zero is only a starting value, and the order number for Name comes from
            // FoodKindInfDataDL.GetOrderNo.
            int retValue = 0;

            bool isTrans = DBService.GetConnection();

            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                retValue = dl.GetOrderNo(pGroupCode, Name);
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
        /// <param name="Name"></param>
        /// <returns></returns>
        public static string GetName(string pGroupCode, string Name)
        {
            // This takes a name and returns a name, and the lookup and the meaning of the result
            // lie entirely in FoodKindInfDataDL.GetName.
            string retValue = "";

            bool isTrans = DBService.GetConnection();

            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                retValue = dl.GetName(pGroupCode, Name);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// レコード取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="FoodKindID"></param>
        /// <returns></returns>
        public static FoodKindInfData GetItem(string pGroupCode, int FoodKindID)
        {
            // The new FoodKindInfData is replaced by the data layer's result, so
            // FoodKindInfDataDL.GetItem decides what a missing FoodKindID yields.
            FoodKindInfData retValue = new FoodKindInfData();

            bool isTrans = DBService.GetConnection();

            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                retValue = dl.GetItem(pGroupCode, FoodKindID);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 用途小分類で使用しているかどうかを取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rOrderNo"></param>
        /// <returns></returns>
        public static int UsedCount(string pGroupCode, int rOrderNo)
        {
            // The result is an int count rather than a bool, and the zero start is overwritten by
            // the data layer's count for rOrderNo.
            int retValue = 0;

            bool isTrans = DBService.GetConnection();

            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                retValue = dl.UsedCount(pGroupCode, rOrderNo);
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
        public static List<FoodKindInfData> GetList(string pGroupCode)
        {
            // The empty list is replaced by the data layer's list for pGroupCode.
            List<FoodKindInfData> retValue = new List<FoodKindInfData>();

            bool isTrans = DBService.GetConnection();

            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                retValue = dl.GetList(pGroupCode);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 保存メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rFoodKindInfDataList"></param>
        /// <returns></returns>
        public static List<FoodKindInfData> Save(string pGroupCode, List<FoodKindInfData> rFoodKindInfDataList)
        {
            // The whole list is saved in one data-layer call, and callers receive the list the
            // data layer returns.
            List<FoodKindInfData> retValue = new List<FoodKindInfData>();

            bool isTrans = DBService.GetConnection();

            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                retValue = dl.Save(pGroupCode, rFoodKindInfDataList);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }
    }
}
