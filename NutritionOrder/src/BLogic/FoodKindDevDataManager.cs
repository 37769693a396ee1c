/*
 * Reads and saves food-kind development rows for a group through FoodKindDevDataDL. GetID maps an
 * order number to an ID, GetName maps an ID to a name, and GetList and Save work on whole lists.
 * Each method gets a connection from DBService and makes one data-layer call in a using block. It
 * disposes the connection afterwards only if GetConnection returned true, so calls made under a
 * caller's connection leave it open.
 */
using System.Collections.Generic;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// 食品用途開発データ取得クラス
    /// </summary>
    public class FoodKindDevDataManager
    {
        /// <summary>
        /// ID取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="OrderNo"></param>
        /// <returns></returns>
        public static int GetID(string pGroupCode, int OrderNo)
        {
            // Zero is replaced by the data layer's ID for OrderNo, so when no row matches the
            // caller gets whatever FoodKindDevDataDL.GetID returns.
            int retValue = 0;

            bool isTrans = DBService.GetConnection();

            using (FoodKindDevDataDL dl = new FoodKindDevDataDL())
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
            // The empty string is overwritten, and the name returned for an unknown ID is decided
            // by the data layer.
            string retValue = "";

            bool isTrans = DBService.GetConnection();

            using (FoodKindDevDataDL dl = new FoodKindDevDataDL())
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
        /// リスト取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public static List<FoodKindDevData> GetList(string pGroupCode)
        {
            List<FoodKindDevData> retValue = new List<FoodKindDevData>();

            bool isTrans = DBService.GetConnection();

            using (FoodKindDevDataDL dl = new FoodKindDevDataDL())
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
        /// 保存
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rFoodKindDevDataList"></param>
        /// <returns></returns>
        public static List<FoodKindDevData> Save(string pGroupCode, List<FoodKindDevData> rFoodKindDevDataList)
        {
            // The whole list goes to the data layer in one call, and the list returned is the data
            // layer's rather than rFoodKindDevDataList.
            List<FoodKindDevData> retValue = new List<FoodKindDevData>();

            bool isTrans = DBService.GetConnection();

            using (FoodKindDevDataDL dl = new FoodKindDevDataDL())
            {
                retValue = dl.Save(pGroupCode, rFoodKindDevDataList);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

    }
}
