/*
 * Has no data methods, only the dispose pattern, which releases one owned Component when Dispose
 * is called explicitly and does nothing more from the finalizer.
 */
using System;
using AltaLor.Classes;
using System.ComponentModel;

namespace AltaLor.IO
{
    class PhotoMasterDL : System.IDisposable
    {
        Component component = new Component();
        //コンストラクタ
        public PhotoMasterDL()
        {
        }
        #region Dispose
        bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposed is set on every call, so repeated Dispose calls skip the release.
        /// </summary>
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

        ~PhotoMasterDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
