/*
 * Forwards every read, save and delete for personal report data and nutrition care plan records to
 * PersonalReportDataDL, which does the actual work. Each method repeats one sequence: call
 * DBService.GetConnection, create the data-layer object in a using block for a single call, then
 * call DBService.DisposeConnection only if GetConnection returned true. The data-layer result is
 * handed back unchanged. No value is checked or adjusted here, so return codes, null results and
 * array lengths are exactly what the data layer produced. The only instance state is the component
 * and flag used for disposal.
 */
using System;
using NutritionService.Classes;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.DLayer;

namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// 個人レポートデータ管理クラス
    /// </summary>
    class PersonalReportDataManager : IDisposable
    {
        #region 公開メソッド
        /// <summary>
        /// 指定データ取得
        /// </summary>
        /// <returns>取得データ配列</returns>
        public PersonalReportData GetReportData(string pGroupCode, int rID)
        {
            // Replaced by the data-layer result, so if GetReportData in the data layer returns
            // null, the caller receives null rather than this empty object.
            PersonalReportData Result = new PersonalReportData();
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて判定処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                // The using block disposes the data-layer object before the disconnect below, so
                // its lifetime stays inside the connection window.
                Result = o_DL.GetReportData(pGroupCode, rID);
            }

            //DB切断
            if (con)
            {
                // Only a true value from GetConnection leads to a disconnect here; false leaves
                // the connection untouched by this method.
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 指定データ更新
        /// </summary>
        /// <returns>0：正常、-1：異常</returns>
        public int SaveGroupData(string pGroupCode, int rKbnID, string rValue)
        {
            // Overwritten by the data layer's return code; this method neither checks nor maps
            // that code.
            int Result = 0;
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                // Unlike SaveCommentData, which takes a long group ID, this method takes an int
                // rKbnID; both pass pGroupCode and rValue through unchanged.
                Result = o_DL.SaveGroupData(pGroupCode, rKbnID, rValue);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 指定データ更新
        /// </summary>
        /// <returns>0：正常、-1：異常</returns>
        public int SaveCommentData(string pGroupCode, long rGrpID, string rValue)
        {
            int Result = 0;
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                Result = o_DL.SaveCommentData(pGroupCode, rGrpID, rValue);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 指定データ削除
        /// </summary>
        /// <returns>0：正常、-1：異常</returns>
        public int DeleteGroupData(string pGroupCode, long rID)
        {
            int Result = 0;
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                // DeleteGroupData and DeleteCommentData have identical signatures and differ only
                // in which data-layer method they call, so a swapped call still compiles without
                // complaint.
                Result = o_DL.DeleteGroupData(pGroupCode, rID);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 指定データ削除
        /// </summary>
        /// <returns>0：正常、-1：異常</returns>
        public int DeleteCommentData(string pGroupCode, long rID)
        {
            int Result = 0;
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                Result = o_DL.DeleteCommentData(pGroupCode, rID);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 栄養ケア計画書達成状況配列取得
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rID">ID</param>
        /// <param name="select">栄養ケア計画書達成状況配列</param>
        /// <returns>栄養ケア計画書達成状況配列</returns>
        public PersonalBalanceSelectData[] GetSelectData(string pGroupCode, int rID, PersonalBalanceSelectData[] select)
        {
            // This six-slot array is discarded when the data layer returns, so the result's length
            // is whatever the data layer produces, not necessarily 6.
            PersonalBalanceSelectData[] Result = new PersonalBalanceSelectData[6];
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて判定処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                // select is also handed to the data layer, and arrays are references, so any
                // element the data layer changes inside it is visible to the caller apart from the
                // returned array.
                Result = o_DL.GetSelectData(pGroupCode, rID, select);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 栄養ケア計画書達成状況取得
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rID">ID</param>
        /// <param name="DayId">作成id</param>
        /// <returns>栄養ケア計画書達成状況配列</returns>
        public PersonalBalanceSelectData GetSelectData(string pGroupCode, int rID, int DayId, PersonalBalanceSelectData select)
        {
            PersonalBalanceSelectData Result = new PersonalBalanceSelectData();
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて判定処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                // This overload narrows the read to one record by DayId and returns a single item
                // instead of an array; the select argument is forwarded the same way.
                Result = o_DL.GetSelectData(pGroupCode, rID, DayId, select);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 栄養ケア計画書達成状況保存
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rID">ID</param>
        /// <param name="rReport">栄養ケア計画書達成状況配列</param>
        /// <returns>保存結果(true：正常、false：異常)</returns>
        public bool SelectSave(string pGroupCode, int rID, PersonalBalanceSelectData[] rReport)
        {
            // Whatever the data layer returns replaces this false, so a failure inside SelectSave
            // shows up only through its return value or an exception.
            bool Result = false;
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                Result = o_DL.SelectSave(pGroupCode, rID, rReport);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 栄養ケア計画書配列取得
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rID">ID</param>
        /// <param name="Mokuhyou">栄養ケア計画書配列</param>
        /// <returns>栄養ケア計画書配列</returns>
        public PersonalBalanceMokuhyouData[] GetMokuhyouData(string pGroupCode, int rID, PersonalBalanceMokuhyouData[] Mokuhyou)
        {
            // As in the array overload of GetSelectData, this six-element array is replaced, so
            // callers must not assume six entries.
            PersonalBalanceMokuhyouData[] Result = new PersonalBalanceMokuhyouData[6];
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて判定処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                Result = o_DL.GetMokuhyouData(pGroupCode, rID, Mokuhyou);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 栄養ケア計画書取得
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rID">情報ID</param>
        /// <param name="DayId">作成id</param>
        /// <returns>栄養ケア計画書</returns>
        public PersonalBalanceMokuhyouData GetMokuhyouData(string pGroupCode, int rID, int DayId, PersonalBalanceMokuhyouData Mokuhyou)
        {
            PersonalBalanceMokuhyouData Result = new PersonalBalanceMokuhyouData();
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて判定処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                // Uses the same single-record, DayId-keyed pattern as the second GetSelectData,
                // with the Mokuhyou argument forwarded.
                Result = o_DL.GetMokuhyouData(pGroupCode, rID, DayId, Mokuhyou);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 栄養ケア計画書保存
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rID">情報ID</param>
        /// <param name="rReport">栄養ケア計画書</param>
        /// <returns>保存結果(true：正常、false：異常)</returns>
        public bool MokuhyouSave(string pGroupCode, int rID, PersonalBalanceMokuhyouData[] rReport)
        {
            bool Result = false;
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                // The whole array goes to the data layer in one call; this layer neither splits it
                // nor checks its length.
                Result = o_DL.MokuhyouSave(pGroupCode, rID, rReport);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 栄養ケア計画書保存
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rID">情報ID</param>
        /// <param name="rReport">栄養ケア計画書</param>
        /// <returns>保存結果(true：正常、false：異常)</returns>
        public bool Save(string pGroupCode, long rID, PersonalReportData rReport)
        {
            bool Result = false;
            PersonalReportDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalReportDataDL())
            {
                // Unlike SelectSave and MokuhyouSave, which take an int rID and an array, Save
                // takes a long rID and a single PersonalReportData object.
                Result = o_DL.Save(pGroupCode, rID, rReport);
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
        /// A per-instance component, released only on the explicit Dispose path; data-layer objects
        /// are not stored here because each method disposes its own.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Guards against double disposal, so repeated Dispose calls and a later finalizer run do
        /// nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// オブジェクトの破棄
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from running once cleanup has already happened.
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
                // This is false on the finalizer path, where managed objects such as component may
                // already be finalized, so they are left alone.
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
        ~PersonalReportDataManager()
        {
            // Reached only when Dispose was never called; it marks the object disposed without
            // touching component.
            Dispose(false);
        }
        #endregion
    }
}
