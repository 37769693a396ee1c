/*
 * Builds and runs PostgreSQL inserts for converted data, and looks up a user's organisation and
 * group codes. InsertSqlSet joins an escaped facility code and pre-formatted value items into one
 * comma-separated list, then appends a suffix from MdbDBService. InsertServer wraps that list in
 * an INSERT statement and runs it on the connection and transaction that MdbDBService shares.
 * GetUser runs a parameterised join query and returns the first row's codes through its ref
 * parameters.
 */
using System;
using System.Collections.Generic;
using PrisaFen.Service.BLogic;
using PrisaFen.Service.Classes;
using Npgsql;
/// <summary>
/// 国保データコンバータ用データレイヤ
/// </summary>
namespace PrisaFen.Service.DLayer
{
    internal partial class MdbConvertDL : IDisposable
    {
        private bool disposed;
        /// <summary>
        /// INSERT文作成
        /// </summary>
        /// <param name="sqlIns">データ部の配列</param>
        /// <param name="Code">施設CD</param>
        private string InsertSqlSet(List<string> sqlIns, string Code)
        {
            string values = "";
            // An empty Code adds no leading column, so the list starts with the first item; a Code
            // of A'1 becomes 'A''1' because single quotes are doubled.
            if (Code != "")
                values = "'" + Code.Replace("'", "''") + "'";
            int itemCount = 0;
            foreach (string item in sqlIns)
            {
                // A comma goes only between entries, so with no code and the items 1 and 2 the
                // result is 1,2 followed by the suffix.
                if (values != "")
                    values = values + "," + item;
                else
                    values += item;
                ++itemCount;
            }
            return values + MdbDBService.GetSqlInsertAdd();
        }

        /// <summary>
        ///【情報INSERT（PSQL）】
        /// </summary>
        /// <param name="TblName">テーブル名</param>
        /// <param name="Sql">追加SQL文</param>
        /// <returns></returns>
        private int InsertServer(string TblName, string Sql, string OrgCode)
        {
            int rowCount = 0;
            // The table name and value list are concatenated into the command text as given, with
            // the schema prefix from EiyouDL.SetSchema(OrgCode).
            using (NpgsqlCommand npgsqlCommand = new NpgsqlCommand("INSERT INTO " + EiyouDL.SetSchema(OrgCode) + TblName + " VALUES (" + Sql + ")", MdbDBService.conPosGre, MdbDBService.trnPosGre))
            {
                try
                {
                    rowCount = npgsqlCommand.ExecuteNonQuery();
                    npgsqlCommand.Dispose();
                }
                catch
                {
                    // Any failure is logged with code 910 and the table name and reported as 0
                    // rows instead of being thrown, so callers must check the return value.
                    LogTblManager.Save(910, "INSERT NG", "TBLName=" + TblName);
                    return 0;
                }
                return rowCount;
            }
        }

        /// <summary>
        /// 連携ユーザマスター情報取得
        /// </summary>
        /// <param name="userid">ユーザID</param>
        /// <param name="OrgCode">施設CD</param>
        /// <param name="GroupCode">施設グループCD</param>
        /// <returns></returns>
        public bool GetUser(string userid, ref string OrgCode, ref string GroupCode)
        {
            MdbPosGreService mdbPosGreService = new MdbPosGreService();
            NpgsqlDataReader npgsqlDataReader;
            string cmdText = "";
            bool flg = false;

            // SQL文作成
            cmdText = "SELECT olgroupmaster.groupcode, olorgmaster.orgcode FROM olgroupmaster INNER JOIN olorgmaster ON olgroupmaster.groupcode = olorgmaster.groupcode ";
            cmdText +=  " WHERE userid = @userid";

            NpgsqlCommand npgsqlCommand = mdbPosGreService.GetCommand(cmdText);
            // A null userid is sent as an empty string.
            npgsqlCommand.Parameters.AddWithValue("@userid", userid ?? "");

            using (npgsqlDataReader = npgsqlCommand.ExecuteReader())
            {
                if (npgsqlDataReader.HasRows)
                {
                    // Only the first row is read because of the break; with no ORDER BY, which row
                    // comes first for a user in several organisations is not fixed.
                    while (npgsqlDataReader.Read())
                    {
                        GroupCode = DBService.GetString("groupcode", "", npgsqlDataReader);
                        OrgCode = DBService.GetString("orgcode", "", npgsqlDataReader);
                        flg = true;
                        break;
                    }
                }
                npgsqlDataReader.Close();
            }
            // False means no row matched, and the ref arguments keep their incoming values.
            return flg;
        }
    }
}
