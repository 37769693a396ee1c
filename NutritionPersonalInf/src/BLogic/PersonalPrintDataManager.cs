/*
 * Serves the printing screens for personal records by passing each request to PersonalPrintDataDL.
 * Every public method follows the same sequence: get the database connection, create a data-layer
 * object in a using block for one call, then disconnect only if GetConnection returned true.
 * GetHistoryList and GetPersonalData also do a second pass after the query, filling patient names
 * from PersonalInfoDataManager. GetPersonalData also fills contact details and the birth date
 * through PrNameConvertManager. The manager keeps no query state between calls; its only instance
 * state serves the disposal pattern, so the methods can be called in any order.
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
    /// 健康診断印刷管理クラス
    /// </summary>
    class PersonalPrintDataManager : IDisposable
    {
        /// <summary>
        /// 施設名取得
        /// </summary>
        /// <param name="r_ID">ID</param>
        /// <returns>施設名</returns>
        public string GetShisetu(long r_ID)
        {
            string Result = "";
            PersonalPrintDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalPrintDataDL())
            {
                // The using block disposes the data-layer object here, before the connection is
                // closed below, so its lifetime stays inside the connection window.
                Result = o_DL.GetShisetu(r_ID);
            }

            //DB切断
            if (con)
            {
                // The disconnect happens only when GetConnection returned true; when it returned
                // false, this method leaves the connection as it found it.
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 履歴一覧データ取得
        /// </summary>
        /// <param name="r_hJoken">検索条件</param>
        /// <param name="r_intType">健康調査票区分</param>
        /// <returns>履歴一覧データ</returns>
        public List<PrintHistoryList> GetHistoryList(PrintSearchData r_hJoken, int r_intType)
        {
            // This list is discarded once the data layer returns; the loop below edits the items
            // of the data layer's own list in place.
            List<PrintHistoryList> Result = new List<PrintHistoryList>();

            PersonalInfoData w_hPInfoData = new PersonalInfoData();
            PersonalPrintDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalPrintDataDL())
            {
                Result = o_DL.GetHistoryList(r_hJoken, r_intType);
            }

            // iCnt follows the position of data in Result, so Result[iCnt] and data are the same
            // item; the loop changes only item fields and never the list, so the enumeration stays
            // valid.
            int iCnt = 0;

            foreach (PrintHistoryList data in Result)
            {
                // Looks up each row's personal record by its 個人情報データID (cast to int) and copies 氏名
                // into 患者名. If no record comes back, the row keeps whatever name the data layer
                // gave it. A list of 3 rows makes 3 separate lookups.
                w_hPInfoData = PersonalInfoDataManager.GetData((int)data.個人情報データID);
                if (w_hPInfoData != null)
                {
                    Result[iCnt].患者名 = w_hPInfoData.氏名;
                }
                iCnt++;
            }

            //DB切断
            if (con)
            {
                // The per-row name lookups above run before this disconnect, while this method's
                // connection state is still in place.
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 検査統計データ取得
        /// </summary>
        /// <param name="r_ID">情報ID</param>
        /// <param name="r_dt">DataTable参照渡し</param>
        /// <returns>検査統計データ</returns>
        public InspectionTokeiData GetTokeiData(long r_ID, ref DataTable r_dt)
        {
            InspectionTokeiData w_hData = new InspectionTokeiData();
            PersonalPrintDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalPrintDataDL())
            {
                // r_dt is forwarded by reference, so whatever table the data layer fills or
                // assigns is what the caller holds after return, alongside the returned statistics
                // object.
                w_hData = o_DL.GetTokeiData(r_ID, ref r_dt);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }


            return w_hData;
        }

        /// <summary>
        /// 患者情報印刷用データ取得
        /// </summary>
        /// <param name="r_ID">ID</param>
        /// <returns>患者情報印刷用データ</returns>
        public PrintPersonalData GetPersonalData(long r_ID)
        {
            PrintPersonalData Result = new PrintPersonalData();

            PersonalInfoData wPerData = new PersonalInfoData();

            PersonalPrintDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalPrintDataDL())
            {
                Result = o_DL.GetPersonalData(r_ID);
            }

            // If the data layer returns null, all enrichment is skipped and null goes back to the
            // caller.
            if (Result != null)
            {
                // The personal record is keyed by the row's 個人情報データID, while the history
                // conversion below is keyed by r_ID narrowed to int.
                wPerData = PersonalInfoDataManager.GetData((int)(Result.個人情報データID));

                if (wPerData != null)
                {
                    // The name, reading and contact fields are written only when the personal
                    // record exists; otherwise the object keeps what PersonalPrintDataDL filled
                    // in.
                    Result.患者名 = wPerData.氏名;
                    Result.ふりがな = wPerData.ふりがな;

                    //患者履歴データから郵便番号、住所、電話番号、Fax、携帯番号、メールアドレス、生年月日を取得
                    string strPostNo = "";
                    string strAdr = "";
                    string strBirthDay = "";
                    string strTel = "";
                    string strKeitai = "";
                    string strFax = "";
                    string strMail = "";

                    // Each ref string starts as "", so any output this call leaves unset reaches
                    // Result as an empty string and overwrites the data-layer value. The group
                    // comes from NMService.isGroupId.
                    PrNameConvertManager.GetHistryConvert(NutritionService.Classes.NMService.isGroupId, (int)r_ID, ref strPostNo, ref strAdr, ref strBirthDay, ref strTel, ref strKeitai, ref strFax, ref strMail);

                    // The call passes the strings in the order Tel, Keitai, Fax, Mail, but the
                    // assignments here pair fields by name in a different order, so match by name
                    // when editing.
                    Result.PostNo = strPostNo;
                    Result.Adr = strAdr;
                    Result.Tel = strTel;
                    Result.Fax = strFax;
                    Result.携帯番号 = strKeitai;
                    Result.メールアドレス = strMail;
                    Result.生年月日 = strBirthDay;
                }
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 献立作成ID配列取得
        /// </summary>
        /// <param name="r_ID">ID</param>
        /// <returns>献立作成ID配列</returns>
        public int[] GetMenuIDList(long r_ID)
        {
            // Left unassigned until the data layer returns, so whatever array or null it gives
            // passes straight to the caller.
            int[] Result;
            PersonalPrintDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalPrintDataDL())
            {
                Result = o_DL.GetMenuIDList(r_ID);
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return Result;
        }

        /// <summary>
        /// 検査基準値配置
        /// </summary>
        /// <returns>検査基準値一覧</returns>
        public List<PrintKensaKijuntiList> GetKensaKijuntiList()
        {
            List<PrintKensaKijuntiList> w_Result = new List<PrintKensaKijuntiList>();

            PersonalPrintDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();


            // DataLayerにて処理を行う
            using (o_DL = new PersonalPrintDataDL())
            {
                w_Result = o_DL.GetKensaKijuntiList();
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return w_Result;
        }

        /// <summary>
        /// 食習慣アンケート取得
        /// </summary>
        /// <returns>食習慣アンケート一覧</returns>
        public List<PrintSyokuSyukan> GetSyokuSyukan()
        {
            List<PrintSyokuSyukan> w_Result = new List<PrintSyokuSyukan>();

            PersonalPrintDataDL o_DL;

            //接続確認
            var con = DBService.GetConnection();

            // DataLayerにて処理を行う
            using (o_DL = new PersonalPrintDataDL())
            {
                w_Result = o_DL.GetSyokuSyukan();
            }

            //DB切断
            if (con)
            {
                DBService.DisposeConnection();
            }

            return w_Result;
        }

        #region IDisposable 実装
        /// <summary>
        /// Created per manager and disposed only through Dispose(true); each data-layer object is
        /// disposed inside its own method, so nothing else is held here.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Makes disposal idempotent: a second Dispose call, or the finalizer after an explicit
        /// Dispose, does nothing.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// オブジェクトの破棄
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Called after cleanup so that the finalizer does not run again for an object that is
            // already disposed.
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
                // Managed members are touched only on the explicit path, because on the finalizer
                // path component may already have been finalized.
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
        ~PersonalPrintDataManager()
        {
            // Runs only if Dispose was never called, and then only sets the flag.
            Dispose(false);
        }
        #endregion
    }
}
