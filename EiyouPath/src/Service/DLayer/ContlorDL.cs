/*
 * Issues per-group sequence numbers kept in control tables. GetContolorTblName maps a counter
 * column name to the table that holds it. GetContolor reads that column for NMService.isGroupId,
 * adds one and writes it back with the audit columns from DBService.GetSqlUpdateAdd, and
 * SetContolor writes a value the caller chooses in the same way. Both use the caller's connection
 * and attach no transaction to their commands, so cn must not have a pending transaction. Unknown
 * names and exceptions come back as -1.
 */
using System;

using System.Data.OleDb;

using EiyouPath.Service.Classes;
using System.ComponentModel;

namespace EiyouPath.Service.DLayer
{
    public class ContlorDL : IDisposable
    {
        private Component component = new Component();
        private bool disposed = false;

        #region ｺﾝﾄﾛｰﾘﾝｸﾞｴﾘｱ取得
        /// <summary>
        /// ｺﾝﾄﾛｰﾙ番号ﾃｰﾌﾞﾙ
        /// </summary>
        /// <param name="ItemName">集計項目名</param>
        /// <returns>ｺﾝﾄﾛｰﾙ番号</returns>
        public int GetContolor(string ItemName, OleDbConnection cn)
        {
            string sqlSt = "";
            string ContolorTblName = "";
            int ContolorId = 0;

            //テーブル名取得
            ContolorTblName = GetContolorTblName(ItemName);
            // Unknown names stop here, so only the column names listed in GetContolorTblName reach
            // the SQL text below.
            if (ContolorTblName == "")
            {
                return -1;
            }

            //取得
            sqlSt = "SELECT " + ItemName + " FROM " + ContolorTblName;
            // The group code is bound as a positional ? parameter. OleDb matches parameters by
            // order, so the name given to AddWithValue is only a label.
            sqlSt = sqlSt + " WHERE GroupCode = ?";

            try
            {
                using (OleDbCommand cmd1 = new OleDbCommand(sqlSt, cn))
                {
                    cmd1.Parameters.AddWithValue("GroupCode", NMService.isGroupId);
                    using (OleDbDataReader reader1 = cmd1.ExecuteReader())
                    {
                        if (reader1.HasRows == true)
                        {
                            // If several rows match the group, the last row read wins. If no row
                            // matches, the counter stays 0 and the update below finds no row.
                            while (reader1.Read())
                            {
                                ContolorId = DBService.GetInt(ItemName, 0, reader1);                            
                            }
                        }

                        reader1.Close();
                    }
                }

                //Idをカウントアップ
                ContolorId++;

                //コントローラを更新する
                sqlSt = "UPDATE " + ContolorTblName + " SET " + ItemName + " = " + ContolorId;
                // Appends UpdateDate and UpdateUser after the counter assignment, so the audit
                // stamp changes with every number issued.
                sqlSt = sqlSt + DBService.GetSqlUpdateAdd();
                sqlSt = sqlSt + " WHERE GroupCode = ?";

                OleDbCommand oCmd1 = new OleDbCommand(sqlSt, cn);
                oCmd1.Parameters.AddWithValue("GroupCode", NMService.isGroupId);
                int updatedRows = oCmd1.ExecuteNonQuery();
                oCmd1.Dispose();
                // The incremented number is returned once the update stores it. For example, a
                // stored 41 returns and writes 42. No updated row or an exception gives -1.
                if (updatedRows == 1)
                {
                    //新規処理
                    return ContolorId;
                }
                else
                {
                    // More than one updated row means several rows carry the group code, and the
                    // new number is still returned.
                    return updatedRows == 0 ? -1 : ContolorId;
                }

            }
            catch
            {
                return -1;
            }
            
        }

        /// <summary>
        /// ｺﾝﾄﾛｰﾙ番号更新
        /// </summary>
        /// <param name="ItemName">集計項目名</param>
        /// <param name="Id">ﾕﾆｰｸなｺﾝﾄﾛｰﾙ番号</param>
        /// <returns>-1:失敗　-1以外:成功</returns>
        public int SetContolor(string ItemName, int Id, OleDbConnection cn)
        {
            string sqlSt = "";
            string ContolorTblName = "";

            //テーブル名取得
            ContolorTblName = GetContolorTblName(ItemName);
            if (ContolorTblName == "")
            {
                return -1;
            }
            
            try
            {
                //コントローラを更新する
                sqlSt = "UPDATE " + ContolorTblName + " SET " + ItemName + " = " + Id;
                sqlSt = sqlSt + DBService.GetSqlUpdateAdd();
                sqlSt = sqlSt + " WHERE GroupCode = ?";

                OleDbCommand oCmd1 = new OleDbCommand(sqlSt, cn);
                oCmd1.Parameters.AddWithValue("GroupCode", NMService.isGroupId);
                // The row count is returned: 1 normally and 0 when no row has the group code. Only
                // -1 signals an exception or an unknown name.
                int updatedRows = oCmd1.ExecuteNonQuery();
                oCmd1.Dispose();

                //-1以外を返す
                return updatedRows;

            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 集計項目のテーブル名を取得
        /// </summary>
        /// <param name="ItemName">集計項目名称</param>
        /// <returns>テーブル名称</returns>
        public string GetContolorTblName(string ItemName)
        {
            string tblName = "";

            // The switch is case-sensitive, and some names map differently by case. FoodKindID
            // goes to ControlFoodKind but FoodKindId to ControlOrderId, and ItemMenuID goes to
            // ControlItemMenuDataId but ItemMenuId to ControlOrderId.
            switch (ItemName)
            {
                #region ｺﾝﾄﾛｰﾙﾃｰﾌﾞﾙ_個人ID
                case "DoctorId":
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
                    // All of these counters are columns of the same table, ControlPersonalId.
                    tblName = "ControlPersonalId";
                    break;
                #endregion

                #region ｺﾝﾄﾛｰﾙﾃｰﾌﾞﾙ_ｱﾚﾙｷﾞｰｴﾘｱ
                case "AllergyCategory":
                    tblName = "ControlAllergyId";
                    break;
                #endregion

                #region ｺﾝﾄﾛｰﾙﾃｰﾌﾞﾙ_Menu献立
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
                #endregion

                #region ｺﾝﾄﾛｰﾙﾃｰﾌﾞﾙ_ｵｰﾀﾞｰｴﾘｱ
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
                    tblName = "ControlOrderId";
                    break;
                #endregion

                default:

                    // Any other name leaves the empty string, which both callers turn into -1.
                    break;

            }

            return tblName;
        }
        #endregion

        #region Dispose
        
        /// <summary>
        /// Runs only if Dispose was not called. It passes false, so the managed Component is not
        /// touched from the finalizer thread.
        /// </summary>
        ~ContlorDL()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after an explicit Dispose means the finalizer above never
            // runs for this object.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Only the explicit Dispose path releases the owned Component.
                if (disposing)
                {
                    component.Dispose();
                }
            }
            // Set on both paths, so any later Dispose call does nothing.
            this.disposed = true;
        }
        #endregion
    }
}
