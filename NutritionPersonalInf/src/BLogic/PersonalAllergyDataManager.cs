/*
 * Reads and saves a person's food-allergy ingredient records and checks an allergy list against
 * ingredient master data, forwarding each call to PersonalAllergyDataDL. Each method, including
 * the static IsAllergy, wraps one data-layer call between DBService.GetConnection and a
 * DisposeConnection that runs only when GetConnection returned true. The two GetList overloads
 * select differently: one by ID and a food-group string, the other by group code and ID. No
 * results are cached; every call goes to the data layer again.
 */
using System;
using System.Collections.Generic;
using NutritionPersonalInf.DLayer;
using NutritionPersonalInf.BObject;
using NutritionService;
using NutritionService.BObject;

namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// 個人アレルギー食材データ管理クラス
    /// </summary>
    public class PersonalAllergyDataManager : IDisposable
    {
        /// <summary>
        /// Exists only to be disposed on the Dispose(true) path; no data method uses it.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// Dispose Flag
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// 該当個人の食品アレルギー食材を取得する
        /// </summary>
        /// <returns></returns>
        public List<PersonalAllergyData> GetList(long rID, string sFoodGroup)
        {
            // rID together with sFoodGroup selects the records; the empty list set above is
            // replaced by the data-layer result.
            List<PersonalAllergyData> data = new List<PersonalAllergyData>();
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (PersonalAllergyDataDL dl = new PersonalAllergyDataDL())
            {
                data = dl.GetList(rID, sFoodGroup);
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return data;
        }

        /// <summary>
        /// 個人アレルギー食材データリストを取得します。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rID"></param>
        /// <returns></returns>
        public List<PersonalAllergyData> GetList(string pGroupCode, long rID)
        {
            // Overload selected by group code and ID instead of food group; note its parameter
            // order is the reverse of the other overload's string/long order.
            List<PersonalAllergyData> data = new List<PersonalAllergyData>();
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            // Each call gets its own data-layer object, disposed before the connection is
            // released.
            using (PersonalAllergyDataDL dl = new PersonalAllergyDataDL())
            {
                data = dl.GetList(pGroupCode, rID);
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return data;
        }

        /// <summary>
        /// 個人アレルギー食材データを保存します。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rID"></param>
        /// <param name="rData"></param>
        /// <returns></returns>
        public bool Save(string pGroupCode, int rID, List<PersonalAllergyData> rData)
        {
            bool result = false;
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (PersonalAllergyDataDL dl = new PersonalAllergyDataDL())
            {
                // The whole list goes to the data layer in one call, and the bool it returns is
                // passed back unchanged.
                result = dl.Save(pGroupCode, rID, rData);
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                // Released only when GetConnection returned true and the using block finished
                // without an exception.
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return result;
        }

        /// <summary>
        /// ２つのリスト中の食材名に同一文字列が存在する場合にtrueを返却する
        /// 尚、比較するのは指定されたアレルギーリストとマスターデータなので、2つ目のリストの項目数は無限に近い
        /// </summary>
        /// <param name="r_AllergyList"></param>
        /// <param name="r_MeterialList"></param>
        /// <returns></returns>
        public static bool IsAllergy(List<PersonalAllergyData> r_AllergyList, List<OneItemMenuMeterialMaster> r_MeterialList)
        {
            // Static, so it needs no manager instance, yet it still takes a connection and a
            // data-layer object exactly as the instance methods do.
            bool result = false;
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (PersonalAllergyDataDL dl = new PersonalAllergyDataDL())
            {
                // The comparison itself runs in PersonalAllergyDataDL.IsAllergy; both lists are
                // passed unchanged.
                result = dl.IsAllergy(r_AllergyList, r_MeterialList);
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return result;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // Disposes the Component once; GC.SuppressFinalize then keeps the finalizer from
            // running afterwards.
            Dispose(true);
            // 一度Dispose()が呼ばれたらファイナライズを抑制する
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // A repeated Dispose call finds the flag set and does nothing more.
            if (!disposed)
            {
                //disposingがtrueの場合のみ実行
                if (disposing)
                {
                    // Only on the explicit Dispose path; the finalizer does not touch the
                    // Component, which may already have been finalized.
                    component.Dispose();
                }
            }
            //解放済みであることを記録
            disposed = true;
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~PersonalAllergyDataManager()
        {
            //メソッドの再発生を防ぐ
            Dispose(false);
        }

    }
}
