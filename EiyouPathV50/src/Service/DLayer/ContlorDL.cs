/*
 * Hands out sequential IDs from per-group control tables. GetContolorTblName maps an item name to
 * its control table; GetContolor reads the stored value for the current group, adds one, writes it
 * back and returns it; SetContolor writes a given value. Both data methods use the caller's
 * OleDbConnection, which they neither open nor close. Both report any failure, including an
 * unknown item name, as -1. Disposing only releases an internal Component.
 */
using System;
using System.Data.OleDb;
using EiyouPathV50.Service.Classes;

namespace EiyouPathV50.Service.DLayer
{
    /// <summary>
    /// 汎用項目をコントロールテーブルより取得する
    /// </summary>
    public class ContlorDL : IDisposable
    {
        /// <summary>
        /// Set after the first Dispose call, so repeated calls do nothing further.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// ID番号を登録する（更新＋１）
        /// </summary>
        /// <param name="ItemName"></param>
        /// <param name="cn"></param>
        /// <returns></returns>
        public int GetContolor(string ItemName, OleDbConnection cn)
        {
            string sql = "";
            string TblName = "";
            int iId = 0;

            // Only names listed in GetContolorTblName get past this check, so only those names are
            // placed into the SQL text below.
            TblName = GetContolorTblName(ItemName);
            if (TblName == "")
            {
                return -1;
            }

            sql = "SELECT " + ItemName + " FROM " + TblName;
            sql += " WHERE GroupCode = " + DBService.GetSqlGroupCodeS();

            try
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, cn))
                {
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        // If several rows match the group, the loop keeps the last row's value;
                        // with no rows, iId stays 0.
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                iId = DBService.GetInt(ItemName, 0, dr);
                            }
                        }
                        dr.Close();
                    }
                }

                // idの更新
                iId++;

                // The new value is written with a separate UPDATE: if the stored value was 41, the
                // row becomes 42 and 42 is returned.
                sql = "UPDATE " + TblName + " SET " + ItemName + " = " + iId + DBService.GetSqlUpdateAdd();
                sql += " WHERE GroupCode = " + DBService.GetSqlGroupCodeS();

                OleDbCommand olecmd = new OleDbCommand(sql, cn);

                // ExecuteNonQuery returns the number of rows the UPDATE changed.
                int iold = olecmd.ExecuteNonQuery();

                olecmd.Dispose();

                // -1 is returned when the UPDATE changed no rows, for example
                // when no control row exists for the group.
                if (iold > 0)
                {
                    return iId;
                }

                return -1;
            }
            catch
            {
                // Any exception, such as a closed connection or a missing table or column, is
                // swallowed and reported as -1, the same as an unmapped name.
                return -1;
            }
        }

        /// <summary>
        /// ID番号を登録する
        /// </summary>
        /// <param name="ItemName"></param>
        /// <param name="cn"></param>
        /// <returns></returns>
        public int SetContolor(string ItemName, int Id, OleDbConnection cn)
        {
            string sql = "";
            string TblName = "";

            TblName = GetContolorTblName(ItemName);
            if (TblName == "")
            {
                return -1;
            }

            sql = "SELECT " + ItemName + " FROM " + TblName;
            sql += " WHERE GroupCode = " + DBService.GetSqlGroupCodeS();

            try
            {

                // idの更新
                sql = "UPDATE " + TblName + " SET " + ItemName + " = " + Id + DBService.GetSqlUpdateAdd();
                sql += " WHERE GroupCode = " + DBService.GetSqlGroupCodeS();

                OleDbCommand olecmd = new OleDbCommand(sql, cn);

                // Unlike GetContolor, this returns the row count itself, so 0 (nothing updated) is
                // a possible result and is not turned into -1.
                int iold = olecmd.ExecuteNonQuery();

                olecmd.Dispose();

                return iold;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 汎用項目名からコントロールテーブル名を取得する
        /// </summary>
        /// <param name="ItemName"></param>
        /// <returns></returns>
        public string GetContolorTblName(string ItemName)
        {
            string TblName = "";

            // The switch is case sensitive: FoodKindID maps to ControlFoodKind but FoodKindId maps
            // to ControlOrderId, and ItemMenuID and ItemMenuId likewise go to different tables.
            switch (ItemName)
            {
                case "PersonalInfoId":
                case "DoctorId":
                case "DiseaseId":
                case "FamilyId":
                case "NutritionistId":
                case "TargetId":
                case "LaboratoryId":
                case "InspectionStatisticsId":
                case "InspectionStatisticsDetailId":
                case "InspectionDateId":
                case "CommentSelectId":
                case "BalanceSelectId":
                case "BalanceTargetId":
                case "CommentId":
                case "CommentGroupId":
                case "FacilityId":
                case "OccupationId":
                case "HospitalRoomId":
                case "WardId":
                case "PromiseMealId":
                case "HistoryId":
                case "NotFoodId":
                    // All these personal-record ID names share one control table, so each one
                    // needs a column of the same name there.
                    TblName = "ControlPersonalId";
                    break;
                case "AllergyCategory":
                    TblName = "ControlAllergyId";
                    break;
                case "OneDayMenuID":
                    TblName = "ControlDayMenuId";
                    break;
                case "FoodID":
                    TblName = "ControlFoodId";
                    break;
                case "FoodKindID":
                    TblName = "ControlFoodKind";
                    break;
                case "FoodStandardUnitID":
                    TblName = "ControlFoodStandardUnitId";
                    break;
                case "FoodUnitMasterID":
                    TblName = "ControlFoodUnitMasterId";
                    break;
                case "ItemMenuID":
                    TblName = "ControlItemMenuDataId";
                    break;
                case "OneItemMenuMasterID":
                    TblName = "ControlItemMenuMasterId";
                    break;
                case "OneItemMenuMaterialMasterID":
                    TblName = "ControlItemMenuMaterialMaster";
                    break;
                case "MealMenuDataID":
                    TblName = "ControlMealMenuDataId";
                    break;
                case "MealMenuMasterID":
                    TblName = "ControlMealMenuMasterId";
                    break;
                case "StandardUnitID":
                    TblName = "ControlStandardUnitId";
                    break;
                case "WeekMenuMasterGroupID":
                    TblName = "ControlWeekMenuId";
                    break;
                case "DayNumDenId":
                case "MenuFoodId":
                case "ShireId":
                case "FoodKindId":
                case "NumDenId":
                case "ShireInfoId":
                case "DayMenuId":
                case "MealMenuId":
                case "ItemMenuId":
                case "FoodHatuId":
                case "NumDenDataId":
                    TblName = "ControlOrderId";
                    break;
            }
            // An unmapped name returns the empty string, which both callers treat as failure.
            return TblName;
        }

        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// Calling Dispose disposes the component and stops the finalizer from running.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The component is disposed only on an explicit Dispose call; the finalizer leaves
                // it alone, because other managed objects may already have been finalized.
                if (disposing)
                {
                    component.Dispose();
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Runs only if Dispose was never called, and then only marks the object as disposed.
        /// </summary>
        ~ContlorDL()
        {
            Dispose(false);
        }
    }
}
