/*
 * Wraps PersonalHistoryDataDL for guidance-history records with static methods. Each public method
 * calls DBService.GetConnection, creates a PersonalHistoryDataDL in a using block, forwards its
 * arguments, and calls DBService.DisposeConnection only if GetConnection returned true. The two
 * partial Save overloads read a record by history ID, change only the intake-menu ID slots, and
 * write it back through the same data-layer instance. The search methods replace each row's
 * patient field with a looked-up name before the disconnect step, and HistoryDayDeleteAll chains
 * HistoryDayDelete over slots 5 down to 1. The instance dispose members touch only a private
 * Component and a flag, and no static method uses them.
 */
using System;
using System.Collections.Generic;
using NutritionPersonalInf.DLayer;
using NutritionPersonalInf.BObject;
using System.Data;

namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// Every data method is static, so callers need no instance; Dispose only releases the private
    /// component field declared below.
    /// </summary>
    public class PersonalHistoryDataManager : System.IDisposable
    {
        //単一対象者情報抽出
        //(In)対象者ID
        //(In)利用日付
        //戻り値:履歴データ情報
        public static NutritionPersonalInf.BObject.PersonalHistoryData GetData(int personalID, DateTime guidanceDate)
        {
            // The new object is only a starting value; it is replaced by whatever DLayer.GetData
            // returns, so a null from the data layer is returned as null.
            NutritionPersonalInf.BObject.PersonalHistoryData rPersonalHistoryData = new PersonalHistoryData();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            // The using block disposes the data-layer object before the connection step below
            // runs.
            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL())
            {
                rPersonalHistoryData = DLayer.GetData(personalID, guidanceDate);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rPersonalHistoryData;
        }

        //単一対象者情報抽出（生年月日付）
        //(In)対象者ID
        //(In)利用日付
        //(In)生年月日(表示用)
        //戻り値:履歴データ情報
        public static NutritionPersonalInf.BObject.PersonalHistoryData GetData(int personalID, DateTime guidanceDate, string str生年月日)
        {
            NutritionPersonalInf.BObject.PersonalHistoryData rPersonalHistoryData = new PersonalHistoryData();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL())
            {
                // The birth-date string is passed through as given; this layer neither checks nor
                // formats it.
                rPersonalHistoryData = DLayer.GetData(personalID, guidanceDate, str生年月日);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return rPersonalHistoryData;
        }
        //履歴データ情報抽出
        //戻り値:履歴データ情報
        public static System.Data.DataTable GetDataTable()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL())
            {
                dt = DLayer.GetDataTable();
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return dt;
        }


        //選択IDに対するデータ抽出
        //(In)選択された指導履歴ID
        //(In)モード
        //戻り値:履歴データ情報
        public static NutritionPersonalInf.BObject.PersonalHistoryData GetData(int selectID, bool mode)
        {
            NutritionPersonalInf.BObject.PersonalHistoryData rPersonalHistoryData = new PersonalHistoryData();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL())
            {
                // mode is forwarded unchanged; the two partial Save overloads below call the same
                // DLayer.GetData with mode true to load a record by history ID.
                rPersonalHistoryData = DLayer.GetData(selectID, mode);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return rPersonalHistoryData;
        }


        //保存処理
        //(In)所属機関ID
        //(In)履歴データ情報
        //戻り値:履歴データ情報
        public static NutritionPersonalInf.BObject.PersonalHistoryData Save(string pGroupCode, NutritionPersonalInf.BObject.PersonalHistoryData rPersonalHistoryData)
        {
            NutritionPersonalInf.BObject.PersonalHistoryData rPersonalHistoryData3 = new PersonalHistoryData();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL())
            {
                // The caller gets back the record that DLayer.Save returns, not necessarily the
                // object it passed in.
                rPersonalHistoryData3 = DLayer.Save(pGroupCode, rPersonalHistoryData);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return rPersonalHistoryData3;
        }

        //保存処理（日毎ＩＤ更新用）
        //(In)所属機関ID
        //(In)主キー
        //(In)日毎指定ID
        //戻り値:履歴データ情報
        public static NutritionPersonalInf.BObject.PersonalHistoryData Save(string pGroupCode, int intHistoryID, int[] intMenuID)
        {
            NutritionPersonalInf.BObject.PersonalHistoryData rPersonalHistoryData3 = new PersonalHistoryData();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL()) {
                // Loads the stored record by primary key with mode true, so every field not set
                // below keeps its stored value when saved.
                PersonalHistoryData rPersonalHistoryData = DLayer.GetData(intHistoryID, true);
                // intMenuID needs at least five elements: index 0 goes to slot 1 and index 4 to
                // slot 5. A shorter array throws IndexOutOfRangeException before anything is
                // saved, and any extra elements are ignored.
                rPersonalHistoryData.摂取献立１ID = intMenuID[0];
                rPersonalHistoryData.摂取献立２ID = intMenuID[1];
                rPersonalHistoryData.摂取献立３ID = intMenuID[2];
                rPersonalHistoryData.摂取献立４ID = intMenuID[3];
                rPersonalHistoryData.摂取献立５ID = intMenuID[4];

                // Saves through the same DLayer instance that read the record.
                rPersonalHistoryData3 = DLayer.Save(pGroupCode, rPersonalHistoryData);
            }

            //DB切断
            if (bRet) {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return rPersonalHistoryData3;
        }

        //保存処理
        //(In)所属機関ID
        //(In)主キー
        //(In)日毎指定ID
        //(In)日付タイプ
        //戻り値:履歴データ情報
        public static NutritionPersonalInf.BObject.PersonalHistoryData Save(string pGroupCode, int intHistoryID, int intMenuID, int intDayType)
        {
            NutritionPersonalInf.BObject.PersonalHistoryData rPersonalHistoryData3 = new PersonalHistoryData();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL())
            {
                PersonalHistoryData rPersonalHistoryData = DLayer.GetData(intHistoryID, true);

                // intDayType picks the one slot that receives intMenuID. For example, intDayType 3
                // with intMenuID 42 sets 摂取献立３ID to 42 and leaves slots 1, 2, 4 and 5 as loaded. A
                // value outside 1 to 5 matches no case, and the record is still saved unchanged.
                switch (intDayType)
                {
                    case 1:
                        rPersonalHistoryData.摂取献立１ID = intMenuID;
                        break;
                    case 2:
                        rPersonalHistoryData.摂取献立２ID = intMenuID;
                        break;
                    case 3:
                        rPersonalHistoryData.摂取献立３ID = intMenuID;
                        break;
                    case 4:
                        rPersonalHistoryData.摂取献立４ID = intMenuID;
                        break;
                    case 5:
                        rPersonalHistoryData.摂取献立５ID = intMenuID;
                        break;
                }
                
                rPersonalHistoryData3 = DLayer.Save(pGroupCode, rPersonalHistoryData);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return rPersonalHistoryData3;
        }

        //コンボに履歴データをセット
        //(In)combo:セット先コンボ
        //(In)id:ID
        public static void SetHistoryDataToCbo(GrapeCity.Win.Input.Interop.ClassicComboBox combo, int id)
        {
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL())
            {
                // The data layer fills combo directly; nothing is returned to the caller.
                DLayer.SetHistoryDataToCbo(combo, id);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
        }

        //指定IDリストの栄養指導履歴を削除
        //(In)指定IDリスト
        //(Out)true->削除成功 false->削除失敗
        public static bool DelHistoryData(List<int> id)
        {
            bool ret = false;
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL())
            {
                // ret is the data layer's single true or false result for the whole id list.
                ret = DLayer.DelHistoryData(id);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return ret;
        }

        //検索日付Fromと日付Toに対する保存データ抽出
        //(Ref)dateFrom:検索開始日付
        //(Ref)dateTo:検索終了日付
        //戻り値:検索結果リスト
        public static List<PersonalHistoryDataSearch> GetDataSearch(string dateFrom, string dateTo)
        {
            List<PersonalHistoryDataSearch> rList = new List<PersonalHistoryDataSearch>();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL())
            {
                rList = DLayer.GetDataSearch(dateFrom, dateTo);
            }

            //対象者ID→氏名変換
            if (rList != null) {
                using (PrNameConvertDL DLayer2 = new PrNameConvertDL()) {
                    // idx advances in step with the foreach, so rList[idx] is the same entry as
                    // prs.
                    int idx = 0;
                    foreach(PersonalHistoryDataSearch prs in rList) {
                        string name = "";
                        string kana = "";
                        bool isOk = false;
                        // Looks up name and kana for the patient ID under NMService.isGroupId; the
                        // kana value is discarded.
                        isOk = DLayer2.GetInfoConvert(NutritionService.Classes.NMService.isGroupId, prs.患者ID, ref name, ref kana);
                        // If the lookup fails, the entry keeps the 患者 value the search returned.
                        if (isOk) {
                            rList[idx].患者 = name;
                        }
                        idx++;
                    }
                }
            }

            //DB切断
            if (bRet)
            {
                // Disconnecting happens only after the name-conversion loop has finished.
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rList;
        }

        //検索日付Fromと日付Toに対する保存データ抽出
        //(Ref)dateFrom:検索開始日付
        //(Ref)dateTo:検索終了日付
        //(Ref)DoctorID
        //(Ref)GuidanceID
        //(Ref)NameID
        //(Ref)PreDiseaseID
        //(Ref)NumberofTeaching
        //(Ref)DivisionID
        //(Ref)AddNotAddID
        //戻り値:検索結果リスト
        public static List<PersonalHistoryDataSearch> GetDataSearch(string dateFrom, string dateTo, int DoctorID, int GuidanceID, int NameID, int PreDiseaseID, int NumberofTeaching, int DivisionID, int AddNotAddID)
        {
            List<PersonalHistoryDataSearch> rList = new List<PersonalHistoryDataSearch>();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL()) {
                // Each filter value is forwarded unchanged; the data layer decides how a given
                // value such as 0 restricts the search.
                rList = DLayer.GetDataSearch(dateFrom, dateTo, DoctorID, GuidanceID, NameID, PreDiseaseID, NumberofTeaching, DivisionID, AddNotAddID);
            }

            //対象者ID→氏名変換
            if (rList != null) {
                // Same patient-name conversion as in the two-argument overload above.
                using (PrNameConvertDL DLayer2 = new PrNameConvertDL()) {
                    int idx = 0;
                    foreach (PersonalHistoryDataSearch prs in rList) {
                        string name = "";
                        string kana = "";
                        bool isOk = false;
                        isOk = DLayer2.GetInfoConvert(NutritionService.Classes.NMService.isGroupId, prs.患者ID, ref name, ref kana);
                        if (isOk) {
                            rList[idx].患者 = name;
                        }
                        idx++;
                    }
                }
            }

            //DB切断
            if (bRet) {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rList;
        }

        //(In)対象者ID
        //(In)日付From
        //(In)日付Ｔｏ
        //戻り値:履歴データ情報
        public static List<PersonalHistoryData> GetBodyData(int personalID, DateTime DateFrom, DateTime DateTo) {
            List<PersonalHistoryData> rData = new List<PersonalHistoryData>();
            bool bRet = NutritionService.Classes.DBService.GetConnection();
            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL()) {
                // Returns the history records the data layer selects for this person between
                // DateFrom and DateTo.
                rData = DLayer.GetBodyData(personalID, DateFrom, DateTo);
            }
            if (bRet) {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return rData;
        }

        /// <summary>
        /// Returns the data layer's history list for one person, with the same connect and
        /// disconnect pairing as the methods above.
        /// </summary>
        public static List<PersonalHistoryData> GetList(int personalID) {
            List<PersonalHistoryData> rData = new List<PersonalHistoryData>();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL()) {
                rData = DLayer.GetList(personalID);
            }

            //DB切断
            if (bRet) {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return rData;
        }

        /// <summary>
        /// historyID starts at 0 and becomes whatever DLayer.CheckIntakeRecord returns for the
        /// one-day menu ID.
        /// </summary>
        public static int CheckIntakeRecord(int oneDayMenuID) {
            int historyID = 0;
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL()) {
                historyID = DLayer.CheckIntakeRecord(oneDayMenuID);
            }

            //DB切断
            if (bRet) {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return historyID;
        }

        /// <summary>
        /// Runs HistoryDayDelete for slots 5, 4, 3, 2 and 1 in that order, each with its own
        /// connect and disconnect. A negative row count stops the loop and returns false, while 0
        /// rows counts as success. For example, if slot 3 returns -1, slots 5 and 4 have already
        /// run and slots 2 and 1 are never tried.
        /// </summary>
        public static bool HistoryDayDeleteAll(int oneDayMenuID) {
            bool bRet = true;
            for (int idx = 5; idx > 0; idx--) {
                if(HistoryDayDelete(oneDayMenuID,idx) < 0) {
                    bRet = false;
                    break;
                }
            }
            return bRet;
        }

        public static int HistoryDayDelete(int oneDayMenuID, int indx) {
            int rowCount = 0;
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalHistoryDataDL DLayer = new PersonalHistoryDataDL()) {
                // rowCount is the data layer's count for this one slot index; HistoryDayDeleteAll
                // treats a negative value as failure.
                rowCount = DLayer.HistoryDayDelete(oneDayMenuID, indx);
            }

            //DB切断
            if (bRet) {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return rowCount;
        }


        //
        // 以下はdispose処理　
        //
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        // Track whether Dispose has been called.
        private bool disposed = false;

        // Implement IDisposable.
        public void Dispose()
        {
            // Dispose(true) releases the component, and SuppressFinalize then keeps the finalizer
            // from running for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Overload Dispose() to handle the resource cleanup
        private void Dispose(bool disposing)
        {
            // The disposed flag turns every repeated call into a no-op.
            if (!this.disposed)
            {
                // The component is released only on an explicit Dispose; on the finalizer path
                // disposing is false and the component is left alone.
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~PersonalHistoryDataManager() {
            // The finalizer path only marks the object disposed and does not touch the managed
            // component.
            Dispose(false);
        }
    }
}
