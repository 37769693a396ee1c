/*
 * Exposes standard serving units for foods by forwarding each request to FoodStandardUnitDL,
 * returning either typed FoodStandardUnit objects or raw DataTables depending on the overload.
 * Each method acquires the DBService connection first and disposes the DL object at the end of its
 * using block. It then releases the connection only when GetConnection returned true. Overloads
 * are chosen by argument type: an int food id and a string food number reach different data-layer
 * queries, as do the unit-id and food-number-plus-quantity forms of GetItem.
 */
using System.Data;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    #region ＢＬクラス
    /// <summary>
    /// ＢＬクラス
    /// </summary>
    public class FoodStandardUnitManager
    {
        #region 有効データー取得
        /// <summary>
        /// 有効データー取得
        /// </summary>
        /// <returns>件数</returns>
        public static List<FoodStandardUnit> GetList()
        {
            bool isOpen = DBService.GetConnection();
            List<FoodStandardUnit> foodStandardUnitList = new List<FoodStandardUnit>();
            using (FoodStandardUnitDL DLayer = new FoodStandardUnitDL())
            {
                // The pre-built empty list is discarded in favour of the data layer's list.
                foodStandardUnitList = DLayer.GetList();
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return foodStandardUnitList;

        }
        /// <summary>
        /// 有効データー取得 表示順
        /// </summary>
        /// <param name="FoodId">食品のIDで絞る</param>
        /// <returns>件数</returns>
        public static DataTable GetList(int FoodId)
        {
            DataTable dt = null;
            bool isOpen = DBService.GetConnection();
            using (FoodStandardUnitDL DLayer = new FoodStandardUnitDL())
            {
                // Passing an int selects this id-based query, while a string argument selects the
                // food-number query below instead.
                dt = DLayer.GetList(FoodId);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return dt;
        }

        public static DataTable GetList(string FoodNumber)
        {
            DataTable dt = null;
            bool isOpen = DBService.GetConnection();
            using (FoodStandardUnitDL DLayer = new FoodStandardUnitDL())
            {
                dt = DLayer.GetList(FoodNumber);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return dt;
        }

        #endregion

        #region 指定標準ｺﾞﾙｰﾌﾟ区分

        /// <summary>
        /// 指定標準ｺﾞﾙｰﾌﾟ区分
        /// </summary>
        /// <param name="StandardUnitID">標準単位ID</param>
        /// <returns>True　存在あり、False　存在なし</returns>
        public static bool GetByStandardUnitID(int StandardUnitID)
        {
            bool isOpen = DBService.GetConnection();
            bool result = false;
            using (FoodStandardUnitDL DLayer = new FoodStandardUnitDL())
            {
                // Returns only the existence flag from the data layer; to get the row itself,
                // GetItem takes the same id.
                result = DLayer.GetByStandardUnitID(StandardUnitID);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        /// <summary>
        /// 指定ｺｰﾄﾞ区分ﾃﾞｰﾀ取得
        /// </summary>
        /// <param name="StandardUnitID">標準単位ID</param>
        /// <returns>標準出し単位データ</returns>
        public static FoodStandardUnit GetItem(int StandardUnitID)
        {
            FoodStandardUnit foodStandardUnit = null;
            bool isOpen = DBService.GetConnection();
            using (FoodStandardUnitDL DLayer = new FoodStandardUnitDL())
            {
                // The null initializer is replaced by the data layer's result, so what a missing
                // id yields is decided there.
                foodStandardUnit = DLayer.GetItem(StandardUnitID);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return foodStandardUnit;
        }

        /// <summary>
        /// 指定ｺｰﾄﾞ区分ﾃﾞｰﾀ取得
        /// </summary>
        /// <param name="rFoodNumber">食品番号</param>
        /// <param name="rQuantityConsumed">使用量</param>
        /// <returns>標準出し単位データ</returns>
        public static FoodStandardUnit GetItem(string rFoodNumber, double rQuantityConsumed)
        {
            FoodStandardUnit foodStandardUnit = null;
            bool isOpen = DBService.GetConnection();
            using (FoodStandardUnitDL DLayer = new FoodStandardUnitDL())
            {
                // Both the food number and the consumed quantity are forwarded unchanged; this
                // layer does no rounding or range checking on the quantity.
                foodStandardUnit = DLayer.GetItem(rFoodNumber, rQuantityConsumed);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return foodStandardUnit;
        }
 
        /// <summary>
        /// 全ての項目を取得するメソッド
        /// </summary>
        public static List<FoodStandardUnit> GetListDetail()
        {
            List<FoodStandardUnit> foodStandardUnitList = new List<FoodStandardUnit>();
            bool isOpen = DBService.GetConnection();
            using (FoodStandardUnitDL DLayer = new FoodStandardUnitDL())
            {
                // Passes -1 to the data layer, so this parameterless form is the same as calling
                // GetListDetail(-1) below.
                foodStandardUnitList = DLayer.GetListDetail(-1);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return foodStandardUnitList;
        }

        public static List<FoodStandardUnit> GetListDetail(int intFoodGroupID)
        {
            List<FoodStandardUnit> foodStandardUnitList = new List<FoodStandardUnit>();
            bool isOpen = DBService.GetConnection();
            using (FoodStandardUnitDL DLayer = new FoodStandardUnitDL())
            {
               // The food group id is forwarded as is, including -1, which is the value the
               // parameterless overload sends.
               foodStandardUnitList = DLayer.GetListDetail(intFoodGroupID);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return foodStandardUnitList;
        }
        public static bool SearchItem(int rFoodID, int rStandardUnitID)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (FoodStandardUnitDL DLayer = new FoodStandardUnitDL())
            {
                // Returns the data layer's flag for the food id and standard unit id pair, with
                // both values forwarded unchanged.
                flgSet = DLayer.SearchItem(rFoodID, rStandardUnitID);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        #endregion
    }
    #endregion
}
