/*
 * Builds and runs single-row inserts into master tables over the shared PostgreSQL connection and
 * transaction held by V90MdbDBService, and looks up a user's group and organisation codes.
 * InsertSqlSet joins an optional quoted code and prepared value fragments into a VALUES list,
 * which InsertServer wraps in an INSERT statement. The fragments are appended unchanged, so each
 * must already be a valid SQL literal. GetUser runs its own parameterised join query.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Npgsql;
using PrisaFen.Service.Classes;
using NpgsqlTypes;
using System.Data;
using PrisaFen.Service.BLogic;
using System.Windows;
using System.Windows.Forms;

namespace PrisaFen.Service.DLayer
{
    partial class V90MdbConvertDL : IDisposable
    {
        #region 各マスタに挿入するSQL作成
        private String InsertSqlSet(List<String> sqlIns, String Code)
        {
            string ret = "";
            // An empty Code adds no leading column, so the list starts with the first fragment.
            if (Code != "")
            {
                // Doubling quotes keeps the code one string literal: ab'c becomes 'ab''c'.
                ret = "'" + Code.Replace("'", "''") + "'";
            }

            int j = 0;
            foreach (String v in sqlIns)
            {
                // Commas go only between items: Code "A" with fragments 1 and 2 gives 'A',1,2.
                if (ret != "")
                {
                    ret = ret + "," + v;
                }
                else
                {
                    ret = ret + v;
                }
                j++;
            }

            ret = ret + V90MdbDBService.GetSqlInsertAdd();

            return ret;
        }

        private int InsertServer(String TblName, String Sql, String OrgCode)
        {
            int ret = 0;
            string szSql = "";
            // The schema prefix is chosen from OrgCode, so the same table name lands in a
            // different schema per organisation.
            szSql = "INSERT INTO " + EiyouDL.SetSchema(OrgCode) + TblName + " VALUES (" + Sql + ")";
            using (NpgsqlCommand cmd = new NpgsqlCommand(szSql, V90MdbDBService.conPosGre, V90MdbDBService.trnPosGre))
            {
                try
                {
                    // The command joins the shared transaction, so its row is kept or undone along
                    // with that transaction.
                    ret = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                catch
                {
                    // A failure is logged with code 910 and reported as 0, the same value as zero
                    // rows affected.
                    LogTblManager.Save(910, "INSERT NG", "TBLName="+TblName);

                    return 0;
                }
                return ret;
            }
        }

        #endregion 各マスタに挿入するSQL作成

        private bool disposed = false;

        /****************************** ユーザーCD取得 *********************************/
        public bool GetUser(String userid, ref String OrgCode, ref String GroupCode)
        {
            V90EiyouPosGreService dbService = new V90EiyouPosGreService();
            NpgsqlDataReader dr;

            string sql = "";
            bool bRtn = false;
            sql = "SELECT olgroupmaster.groupcode, olorgmaster.orgcode FROM olgroupmaster INNER JOIN olorgmaster ON olgroupmaster.groupcode = olorgmaster.groupcode ";
            sql = sql + " WHERE userid = @userid";

            NpgsqlCommand cmd = dbService.GetCommand(sql);
            // A null userid is sent as an empty string.
            cmd.Parameters.AddWithValue("userid", userid ?? "");

            using (dr = cmd.ExecuteReader())
            {
                if (dr.HasRows)
                {
                    // Only the first row is used; the break stops further reads.
                    while (dr.Read())
                    {
                        GroupCode = V90DBService.GetString("groupcode", "", dr);
                        OrgCode = V90DBService.GetString("orgcode", "", dr);
                        // With no matching row, the ref codes keep their incoming values and false
                        // is returned.
                        bRtn = true;
                        break;
                    }
                }
                dr.Close();
            }
            return bRtn;
        }
    }
}
