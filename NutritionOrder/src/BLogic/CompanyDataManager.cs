/*
 * Gives static, per-group access to company records by handing each request to a newly created
 * CompanyDataDL and returning its result unchanged. Every method first calls
 * DBService.GetConnection and runs one data-layer call inside a using block, so the CompanyDataDL
 * is disposed when the block ends. It then calls DBService.DisposeConnection only when
 * GetConnection returned true. When GetConnection returned false, the connection is left to the
 * code that obtained it, so these methods can run inside a caller's wider unit of work without
 * closing it. No state is kept between calls, and pGroupCode passes straight through to the data
 * layer.
 */
using System.Collections.Generic;
using System.Data;
using Npgsql;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;


namespace NutritionOrder.BLogic
{
    /// <summary>
    /// 企業情報データ取得クラス
    /// </summary>
    public class CompanyDataManager
    {
        /// <summary>
        /// ID取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rName">名称</param>
        /// <returns></returns>
        public static int GetID(string pGroupCode, string rName)
        {
            // The -1 is overwritten by the data layer's answer, so any not-found value a caller
            // sees is whatever CompanyDataDL.GetID yields, not this default.
            int retValue = -1;

            // isTrans records whether this call must release the connection, and the same flag
            // drives the DisposeConnection check below.
            bool isTrans = DBService.GetConnection();

            using (CompanyDataDL dl = new CompanyDataDL())
            {
                retValue = dl.GetID(pGroupCode, rName);
            }

            // Skipping disposal when GetConnection returned false keeps an outer caller's
            // connection, and any work it holds, open for that caller's later steps.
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
        /// <param name="rID">ID</param>
        /// <returns></returns>
        public static string GetName(string pGroupCode, int rID)
        {
            // The empty string is replaced by CompanyDataDL.GetName's result, so the text returned
            // for an unknown rID is decided there.
            string retValue = "";

            bool isTrans = DBService.GetConnection();

            using (CompanyDataDL dl = new CompanyDataDL())
            {
                retValue = dl.GetName(pGroupCode, rID);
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
        /// <returns>取得した企業情報リスト</returns>
        public static List<CompanyData> GetList(string pGroupCode)
        {
            List<CompanyData> retValue = new List<BObject.CompanyData>();

            bool isTrans = DBService.GetConnection();

            using (CompanyDataDL dl = new CompanyDataDL())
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
        /// リスト取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns>取得した企業情報リスト</returns>
        public static DataTable GetDataTable(string pGroupCode)
        {
            // This empty DataTable is replaced by the data layer's table and is not what the
            // caller receives once the call completes.
            DataTable retValue = new DataTable();

            bool isTrans = DBService.GetConnection();

            using (CompanyDataDL dl = new CompanyDataDL())
            {
                retValue = dl.GetDataTable(pGroupCode);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// Uses the same connection handling as GetList, but the rows come from
        /// CompanyDataDL.GetListPlural, which decides how its result set differs.
        /// </summary>
        public static List<CompanyData> GetListPlural(string pGroupCode)
        {
            List<CompanyData> retValue = new List<BObject.CompanyData>();

            bool isTrans = DBService.GetConnection();

            using (CompanyDataDL dl = new CompanyDataDL())
            {
                retValue = dl.GetListPlural(pGroupCode);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 新規ID取得メソッド
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public static int GetNewID(string pGroupCode)
        {
            // As in GetID, -1 is only a starting value that the data layer's new ID replaces.
            int retValue = -1;

            bool isTrans = DBService.GetConnection();

            using (CompanyDataDL dl = new CompanyDataDL())
            {
                retValue = dl.GetNewID(pGroupCode);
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
        /// <param name="rCompanyData"></param>
        /// <returns></returns>
        public static CompanyData Save(string pGroupCode, CompanyData rCompanyData)
        {
            // The blank CompanyData is discarded when dl.Save returns, and callers receive the
            // object dl.Save returns rather than rCompanyData itself.
            CompanyData retValue = new CompanyData();

            bool isTrans = DBService.GetConnection();

            using (CompanyDataDL dl = new CompanyDataDL())
            {
                retValue = dl.Save(pGroupCode, rCompanyData);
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
        /// <param name="rID">削除するID</param>
        /// <returns>失敗：false　成功：true</returns>
        public static bool Delete(string pGroupCode, int rID)
        {
            // false is replaced by the data layer's result, so the success flag comes from
            // CompanyDataDL.Delete.
            bool retValue = false;

            bool isTrans = DBService.GetConnection();

            using (CompanyDataDL dl = new CompanyDataDL())
            {
                retValue = dl.Delete(pGroupCode, rID);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 会社情報リストで指定した名称の件数を取得（名称）
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rCompanyName">チェックする名称</param>
        /// <returns>件数</returns>
        public static int GetCountByName(string pGroupCode, string rCompanyName)
        {
            // reValue takes the count of rCompanyName within pGroupCode straight from
            // CompanyDataDL.GetCountByName, and the -1 start is overwritten.
            int reValue = -1;

            bool isTrans = DBService.GetConnection();

            using (CompanyDataDL dl = new CompanyDataDL())
            {
                reValue = dl.GetCountByName(pGroupCode, rCompanyName);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return reValue;
        }
        /// <summary>
        /// This overload also forwards rID, and CompanyDataDL.GetCountByName decides how the ID
        /// narrows the count; connection handling matches the two-argument form.
        /// </summary>
        public static int GetCountByName(string pGroupCode, string rCompanyName, int rID)
        {
            int reValue = -1;

            bool isTrans = DBService.GetConnection();

            using (CompanyDataDL dl = new CompanyDataDL())
            {
                reValue = dl.GetCountByName(pGroupCode, rCompanyName, rID);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return reValue;
        }
    }
}
