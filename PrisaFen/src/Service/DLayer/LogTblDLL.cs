/*
 * Writes one row to the LogTbl table and reports success as a bool, with a standard Dispose
 * pattern that releases an owned Component. Savr puts the level number directly into the SQL text
 * and passes the class name, message and org code as parameters. It runs the statement on the
 * connection and transaction held by DBService, and calls DisposeConnection only when
 * EiyouDBService.GetConnection returned true.
 */
using System;
using PrisaFen.Service.Classes;
using System.ComponentModel;
using Npgsql;

namespace PrisaFen.Service.DLayer
{
    class LogTblDLL : IDisposable
    {
        #region メンバ
        private Boolean disposed = false;
        #endregion

        #region Method

        /// <summary>
        /// LogTblの登録
        /// </summary>
        /// <param name="Kbn"></param>
        /// <param name="ClassName"></param>
        /// <param name="Message"></param>
        /// <param name="OrgCode"></param>
        /// <returns></returns>
        public bool Savr(int Kbn, string ClassName, string Message, string OrgCode)
        {
            try
            {
                // No column list is given, so the values must follow LogTbl's column order: Kbn,
                // class name, message, org code, the literal 'System', then the timestamp SQL. For
                // example, Kbn 3 produces "VALUES(3,@ClassName,...".
                string strSql = 
                    "INSERT INTO LogTbl  " + 
                    "VALUES(" + 
                     Kbn + "," +
                    "@ClassName," + 
                    "@Message," + 
                    "@OrgCode," +
                    "'System'," +
                    EiyouDBService.GetSqlTimestanp() + ")";

                bool isConnection = EiyouDBService.GetConnection();
                var cmd = new NpgsqlCommand(strSql, DBService.conPosGre, DBService.trnPosGre);
                // Null arguments are stored as empty strings instead of database nulls.
                cmd.Parameters.AddWithValue("@ClassName", ClassName ?? string.Empty);
                cmd.Parameters.AddWithValue("@Message", Message ?? string.Empty);
                cmd.Parameters.AddWithValue("@OrgCode", OrgCode ?? string.Empty);
                cmd.ExecuteNonQuery();
                if(isConnection == true)
                {
                    DBService.DisposeConnection();
                }
                return true;
            }
            catch(Exception)
            {
                // Any error, whether from connecting or from the INSERT, is swallowed and reported
                // only as false.
                return false;
            }
        }
        
        #endregion

        #region IDisposable 実装（Disposeパターン）

        /// <summary>
        /// 破棄対象のコンポーネント。
        /// </summary>
        private readonly Component component = new Component();

        /// <summary>
        /// LogTblDLL のインスタンスを初期化します。
        /// </summary>
        public LogTblDLL()
        {   
        }

        /// <summary>
        /// このインスタンスが使用しているすべてのリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // After a full dispose, the finalizer is not needed and is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// このオブジェクトが使用しているマネージ リソースおよびアンマネージ リソースを解放します。
        /// </summary>
        /// <param name="disposing">
        /// アンマネージ リソースだけを解放する場合は、false。
        /// マネージ リソースとアンマネージ リソースの両方を解放する場合は、true。
        /// </param>
        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.component.Dispose();
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// オブジェクトが、ガベージ コレクションによってクリーンアップされる前に
        /// リソースを解放し実行する操作を試みることを可能にします。
        /// </summary>
        ~LogTblDLL()
        {
            // The finalizer passes false, so it does not touch the managed component.
            this.Dispose(false);
        }

        #endregion

    }

    }
