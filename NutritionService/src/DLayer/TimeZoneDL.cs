/*
 * Loads and replaces the TimeZoneMaster table of meal time slots, each with a TimeID and a
 * TimeName. GetList reads every row ordered by TimeId and, when the read succeeds, also stores the
 * list in NMService.isTimeZone. Add rewrites the whole table: it deletes every row and inserts the
 * given list, all inside one transaction. Errors are logged through LogTblManager rather than
 * thrown.
 */
using Npgsql;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;

namespace NutritionService.DLayer
{
    class TimeZoneDL : IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// On a failed read, the rows gathered so far are returned and the static
        /// NMService.isTimeZone is left untouched. Only a complete read replaces the stored list.
        /// </summary>
        public List<BObject.TimeZoneMaster> GetList()
        {
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader dbDataReader = null;
            PosGreService pService = new PosGreService();
            List<BObject.TimeZoneMaster> retList = new List<BObject.TimeZoneMaster>();
            string strSQL = "";
            strSQL = "SELECT * FROM TimeZoneMaster ORDER BY TimeId";
            List<BObject.StandardUnit> retStdList = new List<BObject.StandardUnit>();
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    using (dbDataReader = dbCommand.ExecuteReader())
                    {
                        if (dbDataReader.HasRows)
                        {
                            while (dbDataReader.Read())
                            {
                                retList.Add(FillDataRecord(dbDataReader));
                            }
                        }
                        dbDataReader.Close();
                    }
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
                return retList;
            }
            //staticの変数にセットする続けて処理がsetします。
            NMService.isTimeZone = retList;
            return retList;
        }
        private BObject.TimeZoneMaster FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // The reader column is TimeId, and missing values default to 0 and an empty name.
            return new BObject.TimeZoneMaster
            {
                TimeID = DBService.GetInt("TimeId", 0, r_dtrRecord),
                TimeName = DBService.GetString("TimeName", "", r_dtrRecord),
            };

        }
        /// <summary>
        /// Replaces the table wholesale, so an empty zone list leaves TimeZoneMaster empty. Each
        /// entry in strSQLs pairs by index with the TimeName at the same index in timeNames.
        /// </summary>
        public bool Add(List<BObject.TimeZoneMaster> zone)
        {
            NpgsqlCommand dbCommand;
            PosGreService pService = new PosGreService();
            string strSQL = "";
            bool retVal = false;
            //datase情報登録用text作成
            var strSQLs = new List<String>(); //処理の全文をリストに入れる。
            //DeleteするSQL作成
            var timeNames = new List<String>();
            strSQLs.Add("DELETE FROM TimeZoneMaster;");
            // Adds a null placeholder so that the DELETE at index 0 gets no parameter and the
            // later indexes stay aligned. With two zones, strSQLs holds three statements and
            // timeNames holds null, "A" and "B".
            timeNames.Add(null);
            foreach (var tzList in zone)
            {
                strSQLs.Add("INSERT INTO TimeZoneMaster VALUES("
                 + tzList.TimeID + ",@TimeName"
                 + DBService.GetSqlInsertAdd()
                 + ");");
                timeNames.Add(tzList.TimeName ?? "");
            }

            //DELETE文とINSERT文を一つのトランザクション内で一つづつ実行
            try
            {
                // A single command is reused for every statement, with its text and parameters
                // swapped each time. It is bound to a transaction started on the command's own
                // connection.
                using (dbCommand = pService.GetCommand(strSQLs[0]))
                using (NpgsqlTransaction tran = dbCommand.Connection.BeginTransaction())
                {
                    dbCommand.Transaction = tran;
                    for (int i = 0; i < strSQLs.Count; i++)
                    {
                        dbCommand.CommandText = strSQLs[i];
                        // Clearing the parameters stops the previous @TimeName from being carried
                        // over into the next statement.
                        dbCommand.Parameters.Clear();
                        if (timeNames[i] != null)
                        {
                            dbCommand.Parameters.AddWithValue("@TimeName", timeNames[i]);
                        }
                        dbCommand.ExecuteNonQuery();
                    }
                    // Commit runs only after every statement has succeeded. If an INSERT throws,
                    // the transaction is disposed without commit, so the earlier DELETE is rolled
                    // back and the old rows remain.
                    tran.Commit();
                }
            }
            catch (Exception err)
            {
                //エラーのログ  Serviceのため。
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
                return retVal;
            }
            return true;
        }

        private Component component = new Component();

        public TimeZoneDL()
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }
        ~TimeZoneDL()
        {
            Dispose(false);
        }
    }
}
