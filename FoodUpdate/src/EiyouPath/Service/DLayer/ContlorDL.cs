/*
 * Hands out and stores numeric counters kept in control tables, with each counter read and written
 * in the row for the current group code. GetContolorTblName maps an item name to its control
 * table, and the item name itself is used as the column. GetContolor and SetContolor both use that
 * mapping first and return -1 when it yields an empty name. GetContolor reads the stored value,
 * adds one, writes it back and returns it, while SetContolor overwrites the value directly. Both
 * run on the caller's connection, and neither opens nor closes it.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using EiyouPath.Service.Classes;

namespace EiyouPath.Service.DLayer
{
    public class ContlorDL : IDisposable
    {
        #region 関数
        /// <summary>
        /// コントロールマスターアイテムの取得
        /// </summary>
        /// <param name="ItemName"></param>
        /// <param name="cn"></param>
        /// <returns>-1 Exception</returns>
        public int GetContolor(String ItemName, OleDbConnection cn)
        {
            String sqlString = "";
            String tblName = "";
            int id = 0;

            // An unknown item name stops here with -1, before any SQL is built or sent.
            tblName = GetContolorTblName(ItemName);
            if (tblName == "")
            {
                return -1;
            }

            // The item name becomes the column in the SQL, so only names accepted by the table
            // lookup reach this point.
            sqlString = "SELECT " + ItemName + " FROM " + tblName;
            sqlString += " WHERE GroupCode = " + DBService.GetSqlGroupCodeS();

            try
            {
                using (OleDbCommand cmd = new OleDbCommand(sqlString, cn))
                {
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        // If several rows match the group, the last one read wins. If none match,
                        // nothing can be stored, so no ID is handed out and -1 is returned.
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                id = DBService.GetInt(ItemName, 0, dr);
                            }
                        }
                        dr.Close();
                    }
                }
                // Example: a stored value of 41 gives id 42, which is written back and returned.
                // With no row read, id becomes 1, but the update below then matches nothing.
                id++;
                sqlString = "UPDATE " + tblName + " SET " + ItemName + " = " + (id) + DBService.GetSqlUpdateAdd();
                sqlString += " WHERE GroupCode = " + DBService.GetSqlGroupCodeS();
                OleDbCommand cmdd = new OleDbCommand(sqlString, cn);
                int retui = cmdd.ExecuteNonQuery();
                cmdd.Dispose();
                // When no row was updated, the counter did not advance, so -1 tells the caller
                // that no ID was reserved.
                if (retui < 1)
                {
                    return -1;
                }
                return id;
            }
            catch
            {
                // Any exception from the reader or the update also gives -1, the same result as an
                // unknown item name, so callers cannot tell these cases apart.
                return -1;
            }
        }

		 /// <summary>
		 /// Overwrites the counter for ItemName with Id in the group's row without reading it
		 /// first. It returns the affected row count, which is 0 when the group has no row, and
		 /// unlike GetContolor it does not turn that 0 into -1. It returns -1 for an unknown name
		 /// or an exception.
		 /// </summary>
		 public int SetContolor(String ItemName, int Id, OleDbConnection cn)
        {
            String sqlString = "";
            String tblName = "";

            tblName = GetContolorTblName(ItemName);
            if (tblName == "")
            {
                return -1;
            }

            try
            {
                sqlString = "UPDATE " + tblName + " SET " + ItemName + " = " + (Id) + DBService.GetSqlUpdateAdd();
                sqlString += " WHERE GroupCode = " + DBService.GetSqlGroupCodeS();
                OleDbCommand cmdd = new OleDbCommand(sqlString, cn);
                int retui = cmdd.ExecuteNonQuery();
                cmdd.Dispose();
                return retui;
            }
            catch
            {
                return -1;
            }
        }
		
        /// <summary>
        /// コントロールマスターアイテムの取得企業コード登録対象テーブル名返却
        /// </summary>
        /// <param name="ItemName"></param>
        /// <returns>テーブル名（該当なしは空文字）</returns>
        public String GetContolorTblName(String ItemName)
        {
            // The empty string is the not-found result that both callers test for.
            String tblName = "";

            switch (ItemName)
            {
                case "AllergyCategory":
                    tblName = "ControlAllergyId";
                    break;

                case "OneDayMenuID":
                    tblName = "ControlDayMenuId";
                    break;

                case "FoodID":
                    tblName = "ControlFoodId";
                    break;

                case "FoodKindID":
                    tblName = "ControlFoodKind";
                    break;

                case "FoodStandardUnitID":
                    tblName = "ControlFoodStandardUnitId";
                    break;

                case "FoodUnitMasterID":
                    tblName = "ControlFoodUnitMasterId";
                    break;

                case "ItemMenuID":
                    tblName = "ControlItemMenuDataId";
                    break;

                case "OneItemMenuMasterID":
                    tblName = "ControlItemMenuMasterId";
                    break;

                case "OneItemMenuMaterialMasterID":
                    tblName = "ControlItemMenuMaterialMaster";
                    break;

                case "MealMenuDataID":
                    tblName = "ControlMealMenuDataId";
                    break;

                case "MealMenuMasterID":
                    tblName = "ControlMealMenuMasterId";
                    break;

                case "StandardUnitID":
                    tblName = "ControlStandardUnitId";
                    break;

                case "WeekMenuMasterGroupID":
                    tblName = "ControlWeekMenuId";
                    break;
               
                //番号管理値
                case "DayNumDenId":
                // These names share ControlOrderId, and each one is its own column there, since
                // the SQL always selects and sets the item name as the column.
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
                    tblName = "ControlOrderId";
                    break;

                //個人番号管理
                case "DoctorId":
                // These names share ControlPersonalId in the same way, each as a separate column.
                case "DiseaseId":
                case "FamilyId":
                case "NutritionistId":
                case "TargetId":
                case "LaboratoryId":
                case "InspectionStatisticsId":
                case "InspectionStatisticsDetailId":
                case "InspectionDateId":
                case "PersonalInfoId":
                case "CommentSelectId":
                case "FacilityId":
                case "OccupationId":
                case "HospitalRoomId":
                case "WardId":
                case "PromiseMealId":
                case "HistoryId":
                case "NotFoodId":
                case "CommentGroupId":
                case "CommentId":
                case "BalanceSelectId":
                case "BalanceTargetId":
                    tblName = "ControlPersonalId";
                    break;
            }
            // A name that matches no case returns empty. Matching is case-sensitive, so
            // "FoodKindID" maps to ControlFoodKind while "FoodKindId" maps to ControlOrderId.
            return tblName;
        }
        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// This flag makes repeated Dispose calls and the finalizer release resources only once.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// The internal Component is the only resource this class releases.
        /// </summary>
        private Component component = new Component();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposed == false)
            {
                // The component is disposed only on an explicit Dispose; the finalizer path skips
                // it.
                if (disposing == true)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// The finalizer runs only when Dispose was never called, because Dispose suppresses
        /// finalization.
        /// </summary>
        ~ContlorDL()
        {
            Dispose(false);
        }

        #endregion
    }
}
