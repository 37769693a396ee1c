/*
 * Owns one System.ComponentModel.Component and releases it through the standard dispose pattern.
 * The public Dispose and the finalizer both go through Dispose(bool), and the disposed flag makes
 * repeated calls harmless.
 */
using System;
using System.ComponentModel;
using NutritionService.Classes;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 基本情報テーブルへのアクセスクラス
    /// </summary>
    public class BasicInfoDL : IDisposable
    {
        private bool disposed;
        private Component component = new Component();

        public BasicInfoDL()
        {
        }

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Protected implementation of Dispose pattern.
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Only the public Dispose passes true. The finalizer passes false, so this
                    // branch never touches a managed object that may already have been collected.
                    component.Dispose();
                }

                disposed = true;
            }
        }

        ~BasicInfoDL()
        {
            Dispose(false);
        }
    }
}
