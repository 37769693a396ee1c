/*
 * Runs a single update of the kanrininsyou table on the PostgreSQL server through Npgsql, inside a
 * dispose pattern that releases one owned Component.
 */
using AltaLor.Classes;
using AltaLor.BObject;
using Npgsql;
using System.ComponentModel;

namespace AltaLor.IO
{
    /// <summary>
    /// Sets the inUse flag for a user in the server table kanrininsyou through PosGreServiceNin.
    /// </summary>
    class NinsyouDL : System.IDisposable
    {
        Component component = new Component();

        //コンストラクタ
        public NinsyouDL()
        {
        }
        #region Dispose
        bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            disposed = true;
        }

        ~NinsyouDL()
        {
            Dispose(false);
        }
        #endregion

        public bool SetNinsyu(string UserId, int Use )
        {
            NpgsqlCommand cmd;
            PosGreServiceNin ol = new PosGreServiceNin();
            bool bReturn = false;

            string strSql = "";

            // Use is joined into the SQL as an integer literal, so 1 gives inUse =1. The user id
            // is bound as the named Npgsql parameter @userid.
            strSql = "UPDATE kanrininsyou SET inUse =" + Use + " WHERE Userid = @userid";

           
            cmd = null;

            try
            {
                cmd = ol.GetCommand( strSql);
                // A null UserId is sent as "".
                cmd.Parameters.AddWithValue("userid", UserId ?? "");
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (System.Exception)
            {
                // Any failure returns false without logging. The finally block still disposes the
                // command if it was created.
                return false;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
        }
    }
}
