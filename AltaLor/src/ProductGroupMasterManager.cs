/*
 * Wraps each ProductGroupMasterDL operation (insert, update, delete, single fetch, list fetch) in
 * the same connection pattern as static calls. Every method calls DBService.GetConnection first
 * and keeps its boolean result. It then creates a ProductGroupMasterDL in a using block, makes
 * exactly one call on it and keeps that call's result. After the block, it calls
 * DBService.DisposeConnection only when GetConnection had returned true, so the connection is left
 * open when GetConnection returned false. Each method returns the data-layer result unchanged,
 * with no checks or changes added here.
 */
using AltaLor.Classes;
using System.Collections.Generic;

namespace AltaLor
{
    /// <summary>
    /// 商品グループクラスの管理クラス
    /// </summary>
    public class ProductGroupMasterManager
    {
        /// <summary>
        /// 商品グループデータ登録
        /// </summary>
        /// <param name="productGroupMasterData">商品グループクラス</param>
        /// <returns>SQLステートメント実行結果</returns>
        public static int Insert(ProductGroupMaster productGroupMasterData)
        {
            // Holds the value returned by dl.Insert; the initial 0 is always overwritten by that
            // value before it is returned.
            int result = 0;

            //サービス用コネクション取得
            bool retGetCon = DBService.GetConnection();

            // The using block disposes the data-layer object before the connection check below
            // runs, so the object never outlives the connection step.
            using (var dl = new ProductGroupMasterDL())
            {
                //商品グループデータ登録
                result = dl.Insert(productGroupMasterData);
            }

            //サービス用コネクション開放
            if (retGetCon)
            {
                // Runs only when GetConnection returned true in this same call; with false, this
                // method leaves the connection alone.
                DBService.DisposeConnection();
            }

            return result;
        }
        

        /// <summary>
        /// 商品グループデータ更新
        /// </summary>
        /// <param name="productGroupMasterData">商品グループクラス</param>
        /// <returns>SQLステートメント実行結果</returns>
        public static int Update(ProductGroupMaster productGroupMasterData)
        {
            // Holds the value returned by dl.Update; the 0 here is replaced before it is returned.
            int result = 0;

            //サービス用コネクション取得
            bool retGetCon = DBService.GetConnection();

            using (var dl = new ProductGroupMasterDL())
            {
                //商品グループデータ更新
                result = dl.Update(productGroupMasterData);
            }

            //サービス用コネクション開放
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// 商品グループデータ削除
        /// </summary>
        /// <param name="productType">商品区分</param>
        /// <param name="groupId">グループ</param>
        /// <returns>SQLステートメント実行結果</returns>
        public static int Delete(int productType = 0, int groupId = 0)
        {
            // Both parameters default to 0, so Delete() with no arguments passes productType 0 and
            // groupId 0 to the data layer.
            int result = 0;

            //サービス用コネクション取得
            bool retGetCon = DBService.GetConnection();

            using (var dl = new ProductGroupMasterDL())
            {
                //商品グループデータ削除
                result = dl.Delete(productType, groupId);
            }

            //サービス用コネクション開放
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// 商品グループデータ取得
        /// </summary>
        /// <param name="productType">商品区分</param>
        /// <param name="groupId">グループ</param>
        /// <returns>商品グループクラス</returns>
        public static ProductGroupMaster GetProductGroupMasterData(int productType, int groupId)
        {
            // Left unassigned here because the using block always assigns it before the return.
            ProductGroupMaster result;

            //サービス用コネクション取得
            bool retGetCon = DBService.GetConnection();

            using (var dl = new ProductGroupMasterDL())
            {
                //商品グループデータ取得
                result = dl.GetProductGroupMasterData(productType,groupId);
            }

            //サービス用コネクション開放
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// 商品グループデータリスト取得
        /// </summary>
        /// <returns>商品グループデータリスト</returns>
        public static List<ProductGroupMaster> GetProductGroupMasterList()
        {
            // Set to whatever list the data layer returns; no copy, filter or sort is applied
            // here.
            List<ProductGroupMaster> result;

            //サービス用コネクション取得
            bool retGetCon = DBService.GetConnection();

            using (var dl = new ProductGroupMasterDL())
            {
                //商品グループデータリスト取得
                result = dl.GetProductGroupMasterList();
            }

            //サービス用コネクション開放
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
    }
}
