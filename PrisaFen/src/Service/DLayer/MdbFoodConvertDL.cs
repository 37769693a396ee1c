/*
 * Looks up a user's group and organization codes in PostgreSQL and builds value lists for SQL
 * INSERT statements. GetUser runs a parameterized join and copies the first matching row into its
 * ref arguments. InsertSqlSet joins a quoted code and raw value fragments with commas, then
 * appends a shared tail from MdbFoodDBService.
 */
using System;
using System.Data;
using System.Windows.Forms;

using PrisaFen.Service;
using PrisaFen.Service.Classes;
using Npgsql;

namespace PrisaFen.Service.DLayer
{
    /// <summary>
    /// 帳票変換DLクラス
    /// </summary>
    partial class MdbFoodConvertDL : IDisposable
    {
        /// <summary>
        /// ディスポジブル
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// OrgCode
        /// </summary>
        private string OrgCode;

        /// <summary>
        /// グループマスタ[olgroupmaster]・組織マスタ[olorgmaster]から存在チェックを行う
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="OrgCode"></param>
        /// <param name="GroupCode"></param>
        /// <returns></returns>
        public bool GetUser(string userid, ref string OrgCode, ref string GroupCode)
        {
            MdbFoodPosGreService mfd = new MdbFoodPosGreService();

            NpgsqlDataReader sdr;
            NpgsqlCommand cmd;
            string strSQL = "";

            bool bextdata = false;

            strSQL = "SELECT olgroupmaster.groupcode, olorgmaster.orgcode FROM olgroupmaster INNER JOIN olorgmaster ON olgroupmaster.groupcode = olorgmaster.groupcode ";
            strSQL = strSQL + " WHERE userid = @userid";

            cmd = mfd.GetCommand(strSQL);
            // A null userid is sent as an empty string instead of a database null.
            cmd.Parameters.AddWithValue("@userid", userid ?? "");

            using (sdr = cmd.ExecuteReader())
            {
                // Only the first row is used; when there is no row, both ref arguments keep their
                // incoming values and false is returned.
                if (sdr.HasRows) {                    
                    while (sdr.Read()) {
                        GroupCode = MdbFoodDBService.GetString("groupcode", "", sdr); ;
                        OrgCode = MdbFoodDBService.GetString("orgcode", "", sdr);
                        bextdata = true;
                        break;
                    }
                } // if

                sdr.Close();

            } // using

            return bextdata;

        }

        /// <summary>
        /// Insert文作成
        /// </summary>
        /// <returns></returns>
        private string InsertSqlSet(System.Collections.Generic.List<string> sqlIns, string Code)
        {
            string strinssql = "";
            // An empty Code adds nothing, not even empty quotes; single quotes inside are doubled,
            // so O'Hara becomes 'O''Hara'.
            if (Code.Length > 0) {
                strinssql = "'" + Code.Replace("'", "''") + "'";
            }

            // Fragments are appended as given. For example, Code "A1" with ["1","'x'"] gives
            // 'A1',1,'x' before the tail.
            foreach (string str in sqlIns)
            {
                // This check keeps a leading comma out when Code was empty.
                if (strinssql == "") {
                    strinssql = strinssql + str;
                } else {
                    strinssql = strinssql + "," + str;
                }
            }

            //Insert文（共通部分）
            strinssql = strinssql + MdbFoodDBService.GetSqlInsertAdd();

            return strinssql;

        }


    }
}
