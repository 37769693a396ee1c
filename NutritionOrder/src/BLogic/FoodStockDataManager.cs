/*
 * Manages stock rows per group through FoodStockDataDL, covering plain reads, filtered searches
 * and writes that keep a history of superseded rows. Delete and Save both stamp rData.終了日 with
 * today. When ShireId is above zero they first copy the row into history with InsertHistory, and a
 * failed copy stops the method before the delete or save runs. Save then reopens the row with 開始日
 * set to today and 終了日 set to DateTime.MaxValue before writing it. Each database method disposes
 * the connection only when DBService.GetConnection returned true, and Delete alone calls
 * CommitTrans.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// 在庫情報データ取得クラス
    /// </summary>
    public class FoodStockDataManager
    {
        /// <summary>
        /// 原価取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="FoodId"></param>
        /// <returns></returns>
        public static List<FoodGenkaData> GetGenka(string pGroupCode, string FoodId)
        {
            // The list from FoodStockDataDL.GetGenka is returned as is, and FoodId is a string
            // here rather than an int.
            List<FoodGenkaData> retValue = new List<FoodGenkaData>();

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                retValue = dl.GetGenka(pGroupCode, FoodId);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// アイテム取得メソッド
        /// </summary>
        /// <param name="pGroupCode">会社コード</param>
        /// <param name="rFoodStockID">取得する食品在庫ID</param>
        /// <returns>取得した食品在庫情報</returns>
        public static FoodStockData GetItem(string pGroupCode, int rFoodStockID)
        {
            // This starts as null, unlike the empty defaults in the list methods, and is replaced
            // by whatever FoodStockDataDL.GetItem returns for rFoodStockID.
            FoodStockData retValue = null;

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                retValue = dl.GetItem(pGroupCode, rFoodStockID);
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
        /// <param name="pGroupCode">会社コード</param>
        /// <returns>食品在庫データリスト</returns>
        public static List<FoodStockData> GetList(string pGroupCode)
        {

            List<FoodStockData> retValue = new List<FoodStockData>();

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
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
        /// 食品来歴情報の取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public static List<FoodStockData> GetHistoryList(string pGroupCode)
        {
            List<FoodStockData> retValue = new List<FoodStockData>();

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                // History rows come back as FoodStockData, the same type as current rows, from
                // FoodStockDataDL.GetHistoryList.
                retValue = dl.GetHistoryList(pGroupCode);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 意味のない行を消した改良ＳＱＬで検索を行う。
        /// 廃棄食品区分が”0”もしくは”１”で食品在庫記録レベルが”0”以上のデータ
        /// 食品番号、食品名、企業ID、食品群ID、在庫食品名 で一部一致のあいまい検索
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rFoodNumber">8桁の食品番号の0~8桁</param>
        /// <param name="rFoodName">食品名(完全一致)</param>
        /// <param name="rCompanyID">企業ID</param>
        /// <param name="rFoodGroupID">食品群ID</param>
        /// <param name="rFoodStockName">食在庫食品名称(部分一致)</param>
        /// <returns></returns>
        public static List<FoodStockData> GetList(string pGroupCode, string rFoodNumber, string rFoodName, int rCompanyID, int rFoodGroupID, string rFoodStockName)
        {

            List<FoodStockData> retValue = new List<FoodStockData>();

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                // All six filters pass straight through, and FoodStockDataDL.GetList decides
                // whether an empty string or a zero ID disables a filter.
                retValue = dl.GetList(pGroupCode, rFoodNumber, rFoodName, rCompanyID, rFoodGroupID, rFoodStockName);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// セッティング情報リスト取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rFoodNumber"></param>
        /// <param name="rFoodName"></param>
        /// <param name="rCompanyID"></param>
        /// <param name="rFoodGroupID"></param>
        /// <param name="rFoodStockName"></param>
        /// <returns></returns>
        public static List<OrderSettingData> GetSettingList(string pGroupCode, string rFoodNumber, string rFoodName, int rCompanyID, int rFoodGroupID, string rFoodStockName)
        {
            List<OrderSettingData> retValue = new List<OrderSettingData>();

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                // Takes the same six filters as the search overload of GetList but returns
                // OrderSettingData rows.
                retValue = dl.GetSettingList(pGroupCode, rFoodNumber, rFoodName, rCompanyID, rFoodGroupID, rFoodStockName);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();

            }

            return retValue;

        }

        /// <summary>
        /// セッティング情報リスト取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rFoodNumber"></param>
        /// <param name="rFoodName"></param>
        /// <param name="rCompanyID"></param>
        /// <param name="rFoodGroupID"></param>
        /// <param name="rFoodStockName"></param>
        /// <returns></returns>
        public static DataTable GetSettingListDT(string pGroupCode, string rFoodNumber, string rFoodName, int rCompanyID, int rFoodGroupID, string rFoodStockName)
        {
            // No default is assigned, so the data layer's DataTable is the only value this method
            // can return.
            DataTable retValue;

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                retValue = dl.GetSettingListDT(pGroupCode, rFoodNumber, rFoodName, rCompanyID, rFoodGroupID, rFoodStockName);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 削除メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rData"></param>
        /// <returns></returns>
        public static bool Delete(string pGroupCode, FoodStockData rData)
        {
            bool retValue = false;

            bool isTrans = DBService.GetConnection();

            // Stamped before the archive so the history copy carries today as its end date. The
            // change is made on the caller's object and stays even when the delete fails.
            rData.終了日 = DateTime.Today;

            // Archive and delete share this one FoodStockDataDL instance and run in that order.
            // For example, with ShireId 0 no history is written and the row is deleted directly,
            // while with ShireId 3 InsertHistory must return true first.
            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                //来歴があればリターンしない
                if (rData.ShireId > 0)
                {
                    //在庫来歴に移動
                    if (!dl.InsertHistory(pGroupCode, rData))
                    {
                        // A failed archive returns false before the delete, so a stock row is
                        // never removed without its history copy. The connection opened here is
                        // released on this path.
                        if (isTrans)
                        {
                            DBService.DisposeConnection();
                        }
                        return retValue;
                    }
                }

                //食品在庫情報を削除
                retValue = dl.Delete(pGroupCode, rData);
            }

            // The commit runs only after both archive and delete succeed, so a partial archive is
            // never committed by this method. Inside a caller's transaction (this call did not
            // open the connection) the caller commits, so a later failing row undoes this one too.
            if (retValue && isTrans)
            {
                DBService.CommitTrans();
            }

            // This is reached with retValue false as well, so a failed delete still releases a
            // connection this call obtained.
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
        /// <param name="rData"></param>
        /// <returns></returns>
        public static FoodStockData Save(string pGroupCode, FoodStockData rData)
        {

            // Set before the connection is taken so the history row written below records today as
            // its end. If the archive fails, rData keeps this value.
            rData.終了日 = DateTime.Today;

            // Callers receive null when the history copy fails, and otherwise dl.Save's result
            // replaces it.
            FoodStockData retValue = null;

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                //来歴があればリターンしない
                if (rData.ShireId > 0)
                {
                    //在庫来歴に移動
                    if (!dl.InsertHistory(pGroupCode, rData))
                    {
                        // Releases a connection this call obtained before leaving early with null.
                        if (isTrans)
                        {
                            DBService.DisposeConnection();
                        }
                        return retValue;
                    }
                }

                // After archiving, rData is reused as the new row, replacing the today stamp set
                // above. For example, a row with ShireId 7 is first archived ending today, then
                // saved starting today with an end of DateTime.MaxValue.
                rData.開始日 = DateTime.Today;
                rData.終了日 = DateTime.MaxValue;

                //食品在庫情報を保存
                retValue = dl.Save(pGroupCode, rData);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;

        }

        /// <summary>
        /// 食品情報と食品在庫情報の対象食品を更新
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="食品番号"></param>
        /// <param name="食品名"></param>
        /// <returns></returns>
        public static bool FoodStockUpdate(string pGroupCode, string 食品番号, string 食品名)
        {
            bool retValue = false;

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                // The food number and name are passed together, and the bool returned is
                // FoodStockDataDL.FoodStockUpdate's result.
                retValue = dl.FoodStockUpdate(pGroupCode, 食品番号, 食品名);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 廃棄食品区分が”0”もしくは”１”（食品マスタ）で食品番号IDで仕入食品区分ごとの記録数を取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="r仕入情報ID"></param>
        /// <param name="r食品番号"></param>
        /// <param name="rShireId"></param>
        /// <returns></returns>
        public static int GetCount(string pGroupCode, int r仕入情報ID, string r食品番号, int rShireId)
        {
            int retValue = -1;

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                // All four keys go to the data layer, and the -1 start is overwritten by its
                // count.
                retValue = dl.GetCount(pGroupCode, r仕入情報ID, r食品番号, rShireId);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// OrderSettingDataクラスからFoodStockDataクラスへの複製
        /// </summary>
        /// <param name="rData"></param>
        /// <returns></returns>
        public static FoodStockData GetData(OrderSettingData rData)
        {
            // Builds a new FoodStockData from order-setting fields, and rData must not be null.
            var retValue = new FoodStockData();
            retValue.仕入情報ID = rData.仕入情報ID;
            retValue.食品番号 = rData.食品番号;
            retValue.ShireId = rData.ShireId;
            retValue.仕入食品名 = rData.仕入食品名;
            retValue.仕入単位 = rData.仕入単位;
            retValue.仕入食品規格g = rData.仕入食品規格g;
            retValue.単価 = rData.単価;
            retValue.発注の有無 = rData.発注の有無;
            retValue.予定日 = rData.予定日;
            retValue.発注日 = rData.発注日;
            retValue.納品日 = rData.納品日;
            retValue.発注量 = rData.発注量;
            retValue.発注対象 = rData.発注対象;
            retValue.仕入区分ID = rData.仕入区分ID;

            // A 仕入区分ID of zero or below is filled from the first two characters of 食品番号. For
            // example, "12345" gives "12", which NMService.ConvertToInt converts. 食品番号 must then
            // be non-null and at least two characters long, or Substring throws.
            if (retValue.仕入区分ID <= 0)
            {
                retValue.仕入区分ID = NMService.ConvertToInt(retValue.食品番号.Substring(0, 2));
            }

            retValue.メーカー名 = rData.メーカー名;
            retValue.食品コード = rData.食品コード;
            retValue.規格 = rData.規格;
            retValue.開始日 = rData.開始日;
            retValue.終了日 = rData.終了日;
            retValue.廃棄率 = rData.廃棄率;
            retValue.在庫食品 = rData.在庫食品;
            retValue.適正在庫量 = rData.適正在庫量;
            retValue.在庫量 = rData.在庫量;
            retValue.削除選択 = rData.削除選択;
            return retValue;

        }

        /// <summary>
        /// TableのデータをOrderDataに保管。
        /// </summary>
        /// <returns></returns>
        public static DataTable GetOrderTable()

        {
            // No group code is passed, so the table comes from FoodStockDataDL.GetOrderTable with
            // no filter argument.
            DataTable retValue;

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                retValue = dl.GetOrderTable();
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 来歴資の更新日によるリスト取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rMaxCount"></param>
        /// <param name="rDt"></param>
        /// <param name="rFoodNumberList"></param>
        /// <returns></returns>
        public static List<DateTime> GetHistoryDateList(string pGroupCode, int rMaxCount, DataTable rDt, List<string> rFoodNumberList)
        {
            List<DateTime> retValue = new List<DateTime>();

            bool isTrans = DBService.GetConnection();

            using (FoodStockDataDL dl = new FoodStockDataDL())
            {
                // rMaxCount, rDt and rFoodNumberList are handed over unchanged, and the DateTime
                // list is built entirely by FoodStockDataDL.GetHistoryDateList.
                retValue = dl.GetHistoryDateList(pGroupCode, rMaxCount, rDt, rFoodNumberList);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }
    }
}
