/*
 * Reads and writes the food-kind master by delegating to FoodKindMasterDL, bracketing each call
 * with DBService.GetConnection and a DisposeConnection that runs only when GetConnection returned
 * true. The lookups by code or name, and the maximum sort id, run no query of their own. Instead
 * they load the complete list through GetList and scan it in memory, so each one costs a full read
 * and its own connection cycle. Update and UpdateItem are interchangeable, since both reach
 * UpdateFKItem.
 */
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.DLayer;
using System.Collections.Generic;

namespace NutritionService.BLogic
{
    /// <summary>
    /// 食品種別マスタｸﾗｽ
    /// </summary>
    public class FoodKindMasterManager
    {
        #region 食品種別有効ﾃﾞｰﾀ取得
        /// <summary>
        /// 食品種別ﾃﾞｰﾀ取得
        /// </summary>
        /// <returns>食品種別ﾃﾞｰﾀ一覧</returns>
        public static List<FoodKindMaster> GetList()
        {
            List<FoodKindMaster> foodKindMasterList = new List<FoodKindMaster>();
            bool isOpen = DBService.GetConnection();
            using (FoodKindMasterDL DLayer = new FoodKindMasterDL())
            {
                // The empty list created above is replaced by the data layer's result, not merged
                // with it.
                foodKindMasterList = DLayer.GetList();
            }
            if (isOpen == true) 
            {
                DBService.DisposeConnection();
            }
            return foodKindMasterList;

        }

        #endregion

        #region 指定食品種別区分
       
        /// <summary>
        /// 指定食品種別区分
        /// </summary>
        /// <param name="rFoodKindCode">食品種別ｺｰﾄﾞ</param>
        /// <returns>食品種別マスタ</returns>
        public static FoodKindMaster GetItem(string pGroupCode, int rFoodKindCode)
        {
            FoodKindMaster foodKindMaster = new FoodKindMaster();
            // Loads every food kind and scans it linearly; the first entry whose FoodKindCode
            // equals the requested code is returned, so with duplicate codes later entries are
            // never reached. When nothing matches, null is returned, so callers must check for it.
            List<FoodKindMaster> foodList = GetList();
            foreach (FoodKindMaster item in foodList)
            {
                if (item.FoodKindCode == rFoodKindCode)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 指定食品種別区分
        /// </summary>
        /// <param name="rFoodKindName">食品種別名</param>
        /// <returns>食品種別マスタ</returns>
        public static FoodKindMaster GetItem(string pGroupCode, string rFoodKindName)
        {
            List<FoodKindMaster> foodList = GetList();
            foreach (FoodKindMaster item in foodList)
            {
                // Names are compared with string equality, so the match is exact and
                // case-sensitive, and a name differing only in width or trailing spaces is not
                // found. As above, the first match wins and null means no match.
                if (item.FoodKindName == rFoodKindName)
                {
                    return item;
                }
            }
            return null;
        }
        #endregion

        #region 食品種別を追加する

        /// <summary>
        /// 食品種別を追加する
        /// </summary>
        /// <param name="pGroupCode">ｸﾞﾙｰﾌﾟｺｰﾄﾞ</param>
        /// <param name="foodKindMaster">食品種別マスタ</param>
        /// <returns>True　登録完了、False　登録失敗</returns>
        public static bool Insert(string pGroupCode, FoodKindMaster foodKindMaster)
        {
            bool isOpen = DBService.GetConnection();
            bool flgSet = false;
            using (FoodKindMasterDL DLayer = new FoodKindMasterDL())
            {
                // Returns AddFKItem's success flag, whereas InsertFK below goes through the data
                // layer's Insert and returns an integer instead.
                flgSet = DLayer.AddFKItem(pGroupCode, foodKindMaster);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }

        public static int InsertFK(string pGroupCode, FoodKindMaster foodKindMaster)
        {
            bool isOpen = DBService.GetConnection();
            int insertFlg = 0;
            using (FoodKindMasterDL DLayer = new FoodKindMasterDL())
            {
             // The integer comes straight from FoodKindMasterDL.Insert, and this wrapper does not
             // interpret it.
             insertFlg = DLayer.Insert(pGroupCode, foodKindMaster);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return insertFlg;
        }

    #endregion

        #region 最大の食品SortID取得
        /// <summary>
        /// 最大の食品SortID取得
        /// </summary>
        /// <param name="pGroupCode">ｸﾞﾙｰﾌﾟｺｰﾄﾞ</param>
        /// <returns>最大SortID</returns>
        public static int GetMaxSortId(string pGroupCode)
        {
            // A connection is acquired here, and GetList below performs its own GetConnection and
            // conditional release inside that span; the release at the end depends only on the
            // flag returned here.
            bool isOpen = DBService.GetConnection();
            int foodSortID = 0;
            List<FoodKindMaster> list = GetList();
            foreach (FoodKindMaster item in list)
            {
                // Starts from 0 and keeps the largest SortID using >=; for SortIDs 3, 7 and 5 the
                // result is 7. An empty list, or one whose values are all negative, yields 0.
                if (item.SortID >= foodSortID)
                {
                    foodSortID = item.SortID;
                }
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return foodSortID;
        }

        #endregion

        #region 食品種別有効ﾃﾞｰﾀ更新
        public static bool Update(FoodKindMaster foodKindManager)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (FoodKindMasterDL DLayer = new FoodKindMasterDL())
            {
                // Makes the same data-layer call as UpdateItem below, so either method gives
                // identical results.
                flgSet = DLayer.UpdateFKItem(foodKindManager);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }

        public static bool UpdateItem(FoodKindMaster foodKindManager)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (FoodKindMasterDL DLayer = new FoodKindMasterDL())
            {
                flgSet = DLayer.UpdateFKItem(foodKindManager);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        #endregion

        #region 削除
        public static bool Delete(int FoodKindID)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (FoodKindMasterDL DLayer = new FoodKindMasterDL())
            {
                // Deletes by the numeric FoodKindID and returns the data layer's success flag.
                flgSet = DLayer.DeleteKind(FoodKindID);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        #endregion

        #region 検索
        /// <summary>
        /// 検索
        /// </summary>
        public static bool Search(string FoodKindName)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (FoodKindMasterDL DLayer = new FoodKindMasterDL())
            {
                // Returns the boolean produced by the data layer's name search, with the name
                // passed unchanged.
                flgSet = DLayer.Search(FoodKindName);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        #endregion

        #region 食品種別ｺｰﾄﾞ取得
        /// <summary>
        /// 食品種別ｺｰﾄﾞ取得
        /// </summary>
        /// <param name="foodKindName">食品種別</param>
        /// <returns>食品種別ｺｰﾄﾞ</returns>
        public static int GetFoodKindCode(string foodKindName)
        {
            bool isOpen = DBService.GetConnection();
            int foodKindCode = 0;
            using (FoodKindMasterDL DLayer = new FoodKindMasterDL())
            {
                // The default 0 is overwritten by the data layer's value, so the result for an
                // unknown name is whatever the data layer's GetFoodKindCode returns.
                foodKindCode = DLayer.GetFoodKindCode(foodKindName);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return foodKindCode;
        }

        #endregion
    }
}
