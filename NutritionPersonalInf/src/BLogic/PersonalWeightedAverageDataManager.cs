/*
 * Reads the data handled by PersonalWeightedAverageDataDL either into a DataTable supplied by the
 * caller or as a typed list. Both methods get the connection, use a short-lived data-layer object
 * for one call, and disconnect only when GetConnection returned true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NutritionService.Classes;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.DLayer;

namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// 加重平均エネルギー推定必要量管理クラス
    /// </summary>
    class PersonalWeightedAverageDataManager : IDisposable
    {
        #region 公開メソッド
        /// <summary>
        /// 指定データ取得
        /// </summary>
        /// <param name="rDt">DataTable参照渡し</param>
        /// <returns>取得結果</returns>
        public bool GetData(ref DataTable rDt)
        {
            bool Result = false;
            PersonalWeightedAverageDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalWeightedAverageDataDL())
            {
                // rDt is passed by reference, so whatever table the data layer fills or assigns is
                // what the caller holds afterward; the bool is the data layer's own success flag,
                // returned unchanged.
                Result = o_DL.GetData(ref rDt);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 指定データ取得
        /// </summary>
        /// <returns>加重平均エネルギー推定必要量データ</returns>
        public List<PersonalWeightedAverageData> GetListData()
        {
            // This empty list is replaced by the data layer's list, so a null from the data layer
            // reaches the caller as null.
            List<PersonalWeightedAverageData> Result = new List<PersonalWeightedAverageData>();
            PersonalWeightedAverageDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalWeightedAverageDataDL())
            {
                Result = o_DL.GetListData();
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }
        #endregion

        #region IDisposable 実装
        /// <summary>
        /// Released only by an explicit Dispose call; the finalizer path skips it and only sets the
        /// disposed flag.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        private bool disposed = false;

        /// <summary>
        /// オブジェクトの破棄
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトの破棄
        /// </summary>
        /// <param name="disposing">マネージドオブジェクト破棄の有無</param>
        private void Dispose(bool disposing)
        {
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
        /// ファイナライザ
        /// </summary>
        ~PersonalWeightedAverageDataManager()
        {
            Dispose(false);
        }
        #endregion
    }
}
