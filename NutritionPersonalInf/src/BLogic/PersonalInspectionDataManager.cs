/*
 * Wraps PersonalInspectionDataDL for a person's basic data, 問診 records and guidance history. Each
 * method calls DBService.GetConnection, runs one data-layer call inside a using block, and calls
 * DBService.DisposeConnection only if GetConnection returned true. Apart from the dispose members
 * the class has no fields, so one instance can serve any sequence of calls. Save and SaveNoTran
 * differ only in the boolean they pass as the fourth argument to the data layer's Save.
 */
using System;
using System.Collections.Generic;
using NutritionPersonalInf.DLayer;
using NutritionPersonalInf.BObject;
using System.Data;
using NutritionService.Classes;

namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly. Its methods
    /// are instance methods, so callers must create an object, ideally in a using block.
    /// </summary>
    class PersonalInspectionDataManager : System.IDisposable
    {
        //選択された対象者の基本情報
        //戻り値:対象者の基本情報
        //(Ref)対象者ID
        public NutritionPersonalInf.BObject.PersonalData GetPersonalData(Int64 rID)
        {
            NutritionPersonalInf.BObject.PersonalData retTable = new PersonalData();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalInspectionDataDL DLayer = new PersonalInspectionDataDL())
            {
                // The person ID here is Int64, while the history manager's lookups take int IDs.
                retTable = DLayer.GetPersonalData(rID);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return retTable;

        }

        //全情報抽出
        //(In)対象者ID
        //戻り値:対象者の問診情報
        public DataTable GetDataTable(Int64 rID)
        {
            DataTable retTable = new DataTable();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalInspectionDataDL DLayer = new PersonalInspectionDataDL())
            {
                // The empty table created above is replaced by the data layer's table for this
                // person.
                retTable = DLayer.GetDataTable(rID);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return retTable;

        }
              
        //選択された対象者の問診リスト
        //戻り値:対象者の問診リスト
        //(In)対象者ID
        public List<PersonalInspectionData> GetList(Int64 rID)
        {
            List<PersonalInspectionData> rData = new List<PersonalInspectionData>();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalInspectionDataDL DLayer = new PersonalInspectionDataDL())
            {
                rData = DLayer.GetList(rID);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return rData;

        }

        //栄養指導履歴の取得
        //戻り値:栄養指導履歴
        public List<PersonalInspectionHistory> GetHistory()
        {
            List<PersonalInspectionHistory> rHistory = new List<PersonalInspectionHistory>();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalInspectionDataDL DLayer = new PersonalInspectionDataDL())
            {
                // This overload takes no person ID; the data layer decides which history rows come
                // back.
                rHistory = DLayer.GetHistory();
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return rHistory;

        }

        //栄養指導履歴の取得
        //戻り値:栄養指導履歴
        public List<PersonalInspectionHistory> GetHistory(int rID) {
            List<PersonalInspectionHistory> rHistory = new List<PersonalInspectionHistory>();
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalInspectionDataDL DLayer = new PersonalInspectionDataDL()) {
                // This overload takes an int ID, not the Int64 used by the other lookups in this
                // class.
                rHistory = DLayer.GetHistory(rID);
            }

            //DB切断
            if (bRet) {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return rHistory;

        }

        //保存処理
        //戻り値:true->成功 false->失敗
        //(In)所属機関ID
        //(In)対象者の問診情報
        //(In)栄養指導履歴
        //(Out)bDupliFlg:MACアドレス、ホスト名の重複チェック true->成功 false->失敗
        public bool Save(string pGroupCode, List<PersonalInspectionData> rData, PersonalInspectionHistory rHistory, ref bool bDupliFlg)
        {
            bool retFlg = false;
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalInspectionDataDL DLayer = new PersonalInspectionDataDL())
            {
                // Passing true as the fourth argument is what separates this method from
                // SaveNoTran. bDupliFlg is passed by ref, so the data layer's duplicate-check
                // result reaches the caller directly.
                retFlg = DLayer.Save(pGroupCode, rData, rHistory , true, ref bDupliFlg);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return retFlg;

        }

        //トランザクションなしでの保存処理
        //戻り値:true->成功 false->失敗
        //(In)所属機関ID
        //(In)対象者の問診情報
        //(In)栄養指導履歴
        //(Out)bDupliFlg:重複チェック結果
        public bool SaveNoTran(string pGroupCode, List<PersonalInspectionData> rData, PersonalInspectionHistory rHistory, ref bool bDupliFlg) {
            bool retFlg = false;
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalInspectionDataDL DLayer = new PersonalInspectionDataDL()) {
                // Same call as Save, but with false as the fourth argument.
                retFlg = DLayer.Save(pGroupCode, rData, rHistory, false, ref bDupliFlg);
            }

            //DB切断
            if (bRet) {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return retFlg;

        }

        //削除処理
        //戻り値:true->成功 false->失敗
        //(In)対象者ID
        public bool Delete(Int64 rID)
        {
            bool retFlg = false;
            //DB接続
            bool bRet = NutritionService.Classes.DBService.GetConnection();

            using (PersonalInspectionDataDL DLayer = new PersonalInspectionDataDL())
            {
                // Deletes by person ID and returns the data layer's success flag unchanged.
                retFlg = DLayer.Delete(rID);
            }

            //DB切断
            if (bRet)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return retFlg;

        }

        //
        // 以下はdispose
        // 
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        // Track whether Dispose has been called.
        private bool disposed = false;

        // Implement IDisposable.
        public void Dispose()
        {
            // Same dispose pattern as in the history manager: releases the component once, then
            // suppresses finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Overload Dispose() to handle the resource cleanup
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~PersonalInspectionDataManager()
        {
            // The finalizer path leaves the managed component alone and only sets the disposed
            // flag.
            Dispose(false);
        }

    }
}
