/*
 * Static facade over the material-master data layer. Each method creates its own
 * OneItemMenuMeterialMasterDL inside a using block, passes its arguments on unchanged and returns
 * the data layer's result as it is. No state is kept between calls, so the methods can be called
 * in any order, and each data-layer object is disposed as soon as its call returns or throws.
 * Lookups, saves, searches, name queries and deletes all follow this one pattern, so behaviour on
 * missing rows, duplicates or failures is whatever the data layer does.
 */
using System.Collections.Generic;
using EiyouPathV50.Service.BObject;
using EiyouPathV50.Service.DLayer;

namespace EiyouPathV50.Service.BLogic
{
    public class OneItemMenuMeterialMasterManager
    {

        /// <summary>
        /// DBから献立材料マスタ情報を取得する
        /// </summary>
        /// <param name="OneItemMenuMaterialMasterId"></param>
        /// <returns></returns>
        public static OneItemMenuMeterialMaster GetItem(int OneItemMenuMaterialMasterId)
        {
            // The using block disposes the data-layer object even when GetItem throws, so the
            // exception reaches the caller after cleanup.
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.GetItem(OneItemMenuMaterialMasterId);
            }
        }

        #region　Ｓａｖｅ
        /// <summary>
        /// DBへ献立材料マスタ登録 or 更新を行う
        /// </summary>
        /// <param name="oneItemMenuMeterialMaster"></param>
        /// <returns></returns>
        public static int Save(OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            // The data layer decides whether this inserts or updates; the int it returns is passed
            // back unchanged.
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.Save(oneItemMenuMeterialMaster);
            }
        }

        /// <summary>
        /// DBへ献立材料マスタ登録 or 更新を行う
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="oneItemMenuMeterialMaster"></param>
        /// <returns></returns>
        public static int Save(int Id, OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            // The explicit Id goes to the data layer together with the record, and the data layer
            // decides how the two are used.
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.Save(Id, oneItemMenuMeterialMaster);
            }
        }
        #endregion

        /// <summary>
        /// DBから献立材料マスタ一覧を取得する 
        /// </summary>
        /// <returns></returns>
        public static List<OneItemMenuMeterialMaster> GetListDetail()
        {
            // This call passes no argument to the data layer; the overload below passes a
            // menu-master ID to the data layer's overload of the same method.
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.GetListDetail();
            }
        }

        /// <summary>
        /// DBからデータベースから献立材料マスタ一覧
        /// </summary>
        /// <param name="oneItemMenuMasterID"></param>
        /// <returns></returns>
        public static List<OneItemMenuMeterialMaster> GetListDetail(int oneItemMenuMasterID)
        {
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.GetListDetail(oneItemMenuMasterID);
            }
        }

        /// <summary>
        /// 献立材料マスタ検索
        /// </summary>
        /// <param name="Qry">WHERE句</param>
        /// <returns></returns>
        public static int SearchOneMenuMeterialMaster(string Qry)
        {
            // Qry reaches the data layer untouched, so the caller must supply text in the form
            // GetIDByCondition expects; this method returns that call's int.
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.GetIDByCondition(Qry);
            }
        }

        /// <summary>
        /// Get由来の食品名称
        /// </summary>
        /// <param name="FoodNumber">数字コード</param>
        /// <param name="FoodName">食品名称</param>
        /// <returns></returns>
        public static int GetIngredientName(string FoodNumber, string FoodName)
        {
            // Returns the data layer's int result for the given food number and name pair.
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.GetIngredientName(FoodNumber, FoodName);
            }
        }

        /// <summary>
        /// Get由来の食品名称
        /// </summary>
        /// <param name="FoodNumber">数字コード</param>
        /// <param name="OldFoodName">変更前の食品名称</param>
        /// <param name="NewFoodName">変更後の食品名称</param>
        /// <returns></returns>
        public static bool GetIngredientNameUpdate(string FoodNumber, string OldFoodName, string NewFoodName)
        {
            // Both the old and the new name go to the data layer, which returns the bool this
            // method passes back.
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.GetIngredientNameUpdate(FoodNumber, OldFoodName, NewFoodName);
            }
        }

        /// <summary>
        /// DBから献立材料マスタを削除する
        /// </summary>
        /// <param name="MaterialMasterID"></param>
        /// <returns></returns>
        public static int Delete(int MaterialMasterID)
        {
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.Delete(MaterialMasterID);
            }
        }

        /// <summary>
        /// 献立材料削除[メニューマスター使用]
        /// </summary>
        /// <param name="MenuMasterID">メニューマスターID</param>
        /// <returns>成功成功＝True</returns>
        public static bool DeleteByMenuMasterID(int MenuMasterID)
        {
            // Delete returns the data layer's int, while this variant returns a bool.
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.DeleteByMenuMasterID(MenuMasterID);
            }
        }

        /// <summary>
        /// 食品集計メニュー単位数取得（メニューマスター使用）
        /// </summary>
        /// <param name="MenuMasterID">メニューマスター</param>
        /// <returns></returns>
        public static int GetCount(int MenuMasterID)
        {
            // The count comes straight from the data layer for the given menu-master ID.
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.GetCount(MenuMasterID);
            }
        }

        /// <summary>
        /// DBから献立材料マスタ一覧を取得する
        /// </summary>
        /// <param name="oneItemMenuMasterId"></param>
        /// <returns></returns>
        public static List<OneItemMenuMeterialMaster> GetList(int oneItemMenuMasterId)
        {
            // GetList and GetListDetail(int) take the same kind of argument but call different
            // data-layer methods, so check both before swapping one for the other.
            using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
            {
                return dl.GetList(oneItemMenuMasterId);
            }
        }
    }
}
