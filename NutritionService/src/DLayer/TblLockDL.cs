/*
 * Runs a caller-built list of SQL statements one after another, each on a fresh command from
 * PosGreService, and reports success as 0 or failure as -1. Nothing in this code wraps the
 * statements in a transaction. The disposal members follow the same flag-guarded pattern as the
 * other data classes.
 */
using Npgsql;
using NutritionService.BLogic;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace NutritionService.DLayer
{
    public class TblLockDL : IDisposable
    {
        private bool disposed = false;
        private Component component = new Component();

        public TblLockDL()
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
        ~TblLockDL()
        {
            Dispose(false);
        }


        //テーブルのロック
        public int tabeLock(List<string> tblName)
        {
            int ret = 0;

            NpgsqlCommand dbCommand;
            PosGreService pService = new PosGreService();

            string strSQL = "";
            try
            {
                {
                    foreach (var sqlitem in tblName)
                    {
                        using (dbCommand = pService.GetCommand(sqlitem))
                        {
                            dbCommand.ExecuteNonQuery();
                        }
                        dbCommand.Dispose();
                    }
                }
            }
            catch (System.Exception exp)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, exp.Message);

                //update失敗
                return -1;

            }
            return ret;

        }
    }
}
