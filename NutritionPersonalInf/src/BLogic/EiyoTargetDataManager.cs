/*
 * Loads and saves a subject's nutrition target record for a group code through EiyoTargetDataDL.
 * Each call is wrapped in DBService.GetConnection, and DisposeConnection runs only when
 * GetConnection returned true.
 */
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.DLayer;
using NutritionService.Classes;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NutritionPersonalInf.BLogic
{
   /// <summary>栄養目標取得【DB】の業務ロジック層</summary>
   public class EiyoTargetDataManager : IDisposable
   {
      /// <summary>栄養目標取得データを取得する</summary>
      /// <param name="pGroupCode">グループコード</param>
      /// <param name="intID">対象者ID</param>
      /// <returns>栄養目標取得データ</returns>
      public NutritionPersonalInf.BObject.EiyoTargetData GetItem(string pGroupCode, int intID, bool flg)
      {
         bool isConn = false;
         EiyoTargetData result = new EiyoTargetData();

         isConn = DBService.GetConnection();

         // flg goes to EiyoTargetDataDL.GetItem unchanged, and the new EiyoTargetData created
         // above is replaced by whatever GetItem returns.
         using (EiyoTargetDataDL dl = new EiyoTargetDataDL())
         {
            //[栄養目標取得【DB】]テーブルを取得します
            result = dl.GetItem(pGroupCode, intID, flg);
         }

         if (isConn) DBService.DisposeConnection();
         return result;
      }

      /// <summary>栄養目標を登録・更新をする</summary>
      public bool Save(string pGroupCode, NutritionPersonalInf.BObject.EiyoTargetData rEiyoTargetData)
      {
         bool isConn = false;
         bool result = false;

         isConn = DBService.GetConnection();

         using (EiyoTargetDataDL dl = new EiyoTargetDataDL())
         {
            //[栄養目標取得【DB】]テーブルに登録・更新します
            result = dl.Save(pGroupCode, rEiyoTargetData);
         }

         // As in GetItem, the connection is closed only when this call's GetConnection returned
         // true, and the data layer's result is returned as it is.
         if (isConn) DBService.DisposeConnection();
         return result;
      }


      #region IDisposableメンバ

      private Component component = new Component();
      private bool disposed = false;
      //コンストラクタ
      public EiyoTargetDataManager() { }
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
      /// <summary>
      /// Only an explicit Dispose passes true and disposes component, while the finalizer passes
      /// false; the disposed flag keeps a second call from disposing again.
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
      ~EiyoTargetDataManager()
      {
         Dispose(false);
      }
      #endregion

   }
}
