/*
 * Reads and updates the VerMnt table, which holds a revision text Rev and a timestamp column dt.
 * GetData maps a row into a VerMnt object, and Update overwrites Rev. Errors are logged through
 * LogTblManager and never rethrown: GetData then returns a VerMnt anyway, and Update returns
 * false.
 */
using Npgsql;
using NutritionService.BLogic;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;

namespace NutritionService.DLayer
{
    class VerMntDL : IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// Reads every row, and each one replaces the previous result, so with several rows the
        /// last one read is returned. With no rows, or after a logged failure, the freshly
        /// constructed VerMnt is returned.
        /// </summary>
        public BObject.VerMnt GetData()
        {
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader dbDataReader = null;
            PosGreService pService = new PosGreService();
            string strSQL = "";
            strSQL = "SELECT * FROM VerMnt ";
            BObject.VerMnt retStd = new BObject.VerMnt();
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
                                retStd = FillDataRecord(dbDataReader);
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
                return retStd;
            }
            return retStd;
        }
        /// <summary>
        /// リビジョンを更新
        /// </summary>
        /// <param name="rev"></param>
        /// <returns></returns>
        public bool Update(string rev)
        {
            NpgsqlCommand dbCommand;
            PosGreService pService = new PosGreService();
            string strSQL = "";
            // The statement has no WHERE clause, so every row in VerMnt gets the new Rev, together
            // with the assignments appended by DBService.GetSqlUpdateAdd. A null rev is stored as
            // an empty string.
            strSQL = "UPDATE VerMnt SET";
            strSQL += " Rev = @Rev";
            strSQL += DBService.GetSqlUpdateAdd();
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    dbCommand.Parameters.AddWithValue("@Rev", rev ?? "");
                    dbCommand.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Dt comes from the column dt and defaults to DateTime.MinValue, while Rev defaults to an
        /// empty string.
        /// </summary>
        private BObject.VerMnt FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            return new BObject.VerMnt
            {
                Dt = DBService.GetDateTime("dt", DateTime.MinValue, r_dtrRecord),
                Rev = DBService.GetString("Rev", "", r_dtrRecord),
            };

        }

        private Component component = new Component();

        public VerMntDL()
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The guard flag makes a second Dispose harmless. Only the explicit path, disposing true,
        /// releases the Component.
        /// </summary>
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
        ~VerMntDL()
        {
            Dispose(false);
        }
    }
}
