/*
 * Runs the setup of an online database for the current group. Each method builds its SQL by
 * joining list entries with group-code text from DBService, then runs it through a PosGreService
 * it creates itself. The steps depend on one another in a fixed order. SetCntlor takes maxima only
 * from rows that already carry the current group code, so SetGroupId or SetGroupCodeInit should
 * run before it. SetCntlor also raises counters with UPDATE, which changes nothing in a counter
 * table that has no row for the group; SetCntlorInit inserts those rows for three of the counter
 * tables. Failures are shown in dialogs, and only SetGroupId reports them to its caller, by
 * returning false.
 */
using System;
using System.Collections.Generic;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionService.BLogic;
using Npgsql;
using System.Reflection;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Prepares an online database for the current group: stamps the group code onto data rows
    /// that have none, adds the group's rows to the counter tables, and raises each counter to the
    /// highest id stored. Table and column names are joined straight into SQL text, so every list
    /// entry must be a literal table or column name.
    /// </summary>
    public class OnlineInitSetDL : IDisposable
    {
        /// <summary>
        /// Set once Dispose(bool) has run, so any later call, including the one from the finalizer,
        /// does nothing.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// オンライン版 初期化用 GroupCodeの設定
        /// </summary>
        /// <param name="FileList"></param>
        /// <returns></returns>
        public bool SetGroupId(List<string> FileList)
        {
            // Sets GroupCode to the current group on the rows of each listed table that have no
            // group code (NULL or empty); rows of any group, this one or another, keep theirs.
            // An empty list returns true without touching the database.
            PosGreService service = new PosGreService();
            string strSQL = "";
            try
            {
                // The whole loop is inside one try. A failure on any table ends the loop, so the
                // tables after it in FileList are not stamped, while the tables before it have
                // already run their UPDATE.
                foreach (string table in FileList)
                {
                    // COALESCE is needed because NULL = '' is never true in SQL; without it, rows
                    // whose GroupCode is NULL would be skipped. The table name is joined in
                    // unquoted, so PostgreSQL folds it to lower case.
                    strSQL = "UPDATE " + table + " SET GroupCode = " + DBService.GetSqlGroupCodeS() + " WHERE COALESCE(GroupCode, '') = ''";
                    NpgsqlCommand cmd = service.GetCommand(strSQL);
                    // An UPDATE returns no rows. The reader is disposed at once so it is not left
                    // open on the connection when the next table's command runs.
                    cmd.ExecuteReader().Dispose();
                    cmd.Dispose();
                }
                return true;
            }
            catch (Exception ex)
            {
                // On error the message is shown, written to the log table with the class and
                // method name, and DBService.RollbackTrans is called before false is returned.
                DisplayMessage.ShowDialogMessage(0, " ", MessageType.Error, ex.Message);
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                DBService.RollbackTrans();
                return false;
            }
        }

        /// <summary>
        /// オンライン版 初期化用 Systemテーブル初期化
        /// </summary>
        public void SetCntlorInit()
        {
            PosGreService service = new PosGreService();
            // Counter tables that each get one row for the current group. SetCntlor later raises
            // columns in these rows; an UPDATE there finds nothing to change if the row was never
            // inserted.
            List<String> _List = new List<String>() { "ControlWeekMenuId",
                                                            "ControlOrderId",
                                                            "ControlPersonalId"
                                                        };

            String cmdText = "";
            try
            {
                foreach (string table in _List)
                {
                    // The column list is the group-code column name followed by whatever
                    // DBService.GetSqlInsertName adds. The VALUES list built next comes from
                    // GetSqlGroupCodeS and GetSqlInsertAdd and must match it item for item, so a
                    // change to one helper needs the matching change in its partner.
                    cmdText = "INSERT INTO " + table + "( " +
                                                DBService.GetSqlGroupCodeNameS() +
                                                DBService.GetSqlInsertName() +
                                                ") VALUES (";
                    cmdText = cmdText +
                                DBService.GetSqlGroupCodeS() +
                                DBService.GetSqlInsertAdd() +
                                ")";
                    // Each INSERT runs on its own command, which the using block disposes even
                    // when ExecuteNonQuery throws.
                    using (Npgsql.NpgsqlCommand cmd = service.GetCommand(cmdText))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the loop, so the counter tables after the failing one get no
                // row. The error is only shown as an information dialog: nothing is logged, no
                // rollback is made, and the caller is not told.
                DisplayMessage.ShowDialogMessage(0, " ", MessageType.Information, "DBエラー：" + ex.Message);
            }

        }

        /// <summary>
        /// オンライン版 初期化用 GroupCode初期化
        /// </summary>
        public void SetGroupCodeInit()
        {
            // Sets the group-code column to the current group on the rows of each listed table that
            // have no group code (NULL or empty), so other groups' rows keep theirs. A name listed
            // twice is simply updated twice with the same value.
            PosGreService service = new PosGreService();
            // Data tables to stamp. Each name is joined into the SQL unquoted, so an entry must be
            // a literal table name, and PostgreSQL matches it in lower case.
            List<String> _List = new List<String>() {"Basic",
                                                        "FoodGuideData",
                                                        "FoodIngredientChart",
                                                        "FoodIngredientChartAminoAcid",
                                                        "FoodIngredientChartFattyAcid",
                                                        "FoodIngredientChartTomato",
                                                        "FoodKindMaster",
                                                        "FoodStandardUnit",
                                                        "FoodUnitData",
                                                        "FoodUnitMaster",
                                                        "OneDayMenuData",
                                                        "OneItemMenuData",
                                                        "OneItemMenuMaster",
                                                        "OneItemMenuMaterialMaster",
                                                        "OneMealMenuData",
                                                        "OneMealMenuMaster",
                                                        "OutputCSVMaster",
                                                        "OrBasicInfo",
                                                        "OrDayMenuInfo",
                                                        "OrDayNumDen",
                                                        "OrFoodBasicInfo",
                                                        "OrFoodHatuInfo",
                                                        "OrFoodShireHistory",
                                                        "OrFoodShireInfo",
                                                        "OrItemMenuInfo",
                                                        "OrKindInfo",
                                                        "OrKindKbnInfo",
                                                        "OrMealMenuInfo",
                                                        "OrMenuFoodInfo",
                                                        "OrNumDenInfo",
                                                        "OrShireMst",
                                                        "PrBalanceSelectData",
                                                        "PrBalanceTargetData",
                                                        "PrDiseaseMaster",
                                                        "PrFamilyMaster",
                                                        "PrDoctorMaster",
                                                        "PrLaboratoryData",
                                                        "PrFacilityMaster",
                                                        "PrFoodHabitAnswerNoData",
                                                        "PrGuidanceCommentSelectData",
                                                        "PrHistoryData",
                                                        "PrHospitalRoomMaster",
                                                        "PrInspectionDateData",
                                                        "PrInspectionStatisticsData",
                                                        "PrInspectionStatisticsDetailData",
                                                        "PrNotFoodData",
                                                        "PrNutritionistMaster",
                                                        "PrOccupationMaster",
                                                        "PrPasswdTable",
                                                        "PrPersonalInfoData",
                                                        "PrPromiseMealData",
                                                        "PrTagetData",
                                                        "PrWardMaster",
                                                        "PrGuidanceCommentGroupMaster",
                                                        "PrGuidanceCommentMaster",
                                                        "PrBalanceSelectData",
                                                        "PrBalanceTargetData",
                                                        "StandardUnit",
                                                        "WeekMenuData",
                                                        "WeekMenuMaster"
                                                        };

            String cmdText = "";
            try
            {
                foreach (string table in _List)
                {
                    // The group-code column name from GetSqlGroupCodeNameS is used both as the SET
                    // target and inside COALESCE. COALESCE turns NULL into '' so that NULL and
                    // empty values are caught by one test.
                    cmdText = "UPDATE " + table + " SET " + DBService.GetSqlGroupCodeNameS() + " = " + DBService.GetSqlGroupCodeS() + " WHERE COALESCE(" + DBService.GetSqlGroupCodeNameS() + ", '') = ''";
                    using (Npgsql.NpgsqlCommand cmd = service.GetCommand(cmdText))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // The SQL that failed is shown with the error. The loop stops there, so the
                // remaining tables are left as they were. This catch does no rollback and writes
                // no log.
                DisplayMessage.ShowDialogMessage(0, " ", MessageType.Information, "DBエラー：" + ex.Message + ", SQL=" + cmdText);
            }

        }

        /// <summary>
        /// For each id column in _List, reads the largest value of that column among the current
        /// group's rows of a data table. If the counter column of the same name in the counter
        /// table's group row is lower, it is raised to that value. Counters are only raised, never
        /// lowered, so running the method again changes nothing once the counters are current.
        /// </summary>
        public void SetCntlor()
        {
            PosGreService service = new PosGreService();
            string strSQL = "";
            string tName = "";
            string fieldName = "";
            // Holds the largest id found in the data table for the entry being processed. It is
            // declared outside the loop, so it is only replaced when the first SELECT of an entry
            // reads a row.
            int _recMax = 0;

            // Each entry is an id column name. The switch below maps it to the data table to scan
            // (fieldName) and to the counter table holding a column of the same name (tName).
            // Entries that differ only in letter case, such as FoodKindID and FoodKindId, are
            // separate, because a C# string switch compares case-sensitively.
            List<String> _List = new List<string>();
            _List.Add("OneDayMenuID");
            _List.Add("FoodID");
            _List.Add("FoodKindID");
            _List.Add("FoodStandardUnitID");
            _List.Add("FoodUnitMasterID");
            _List.Add("ItemMenuID");
            _List.Add("OneItemMenuMasterID");
            _List.Add("OneItemMenuMaterialMasterID");
            _List.Add("MealMenuDataID");
            _List.Add("MealMenuMasterID");
            _List.Add("StandardUnitID");
            _List.Add("WeekMenuMasterGroupID");
            _List.Add("DayNumDenId");
            _List.Add("MenuFoodId");
            _List.Add("ShireId");
            _List.Add("FoodKindId");
            _List.Add("NumDenId");
            _List.Add("ShireInfoId");
            _List.Add("DayMenuId");
            _List.Add("MealMenuId");
            _List.Add("ItemMenuId");
            _List.Add("FoodHatuId");
            _List.Add("NumDenDataId");
            _List.Add("DoctorId");
            _List.Add("DiseaseId");
            _List.Add("FamilyId");
            _List.Add("NutritionistId");
            _List.Add("TargetId");
            _List.Add("LaboratoryId");
            _List.Add("InspectionStatisticsId");
            _List.Add("InspectionStatisticsDetailId");
            _List.Add("InspectionDateId");
            _List.Add("PersonalInfoId");
            _List.Add("CommentSelectId");
            _List.Add("FacilityId");
            _List.Add("OccupationId");
            _List.Add("HospitalRoomId");
            _List.Add("WardId");
            _List.Add("PromiseMealId");
            _List.Add("HistoryId");
            _List.Add("NotFoodId");
            _List.Add("CommentGroupId");
            _List.Add("CommentId");
            _List.Add("BalanceSelectId");
            _List.Add("BalanceTargetId");

            foreach (string table in _List)
            {

                // Several entries share ControlOrderId or ControlPersonalId, and each one updates
                // its own column in that table's group row. The switch has no default, so an entry
                // added to _List without a case here would reuse the previous entry's fieldName
                // and tName; add both together.
                switch (table)
                {
                    case "AllergyCategory":
                        fieldName = "AllergyMaster";
                        tName = "ControlAllergyId";
                        break;
                    case "OneDayMenuID":
                        fieldName = "OneDayMenuData";
                        tName = "ControlDayMenuId";
                        break;
                    case "FoodID":
                        fieldName = "FoodIngredientChart";
                        tName = "ControlFoodId";
                        break;
                    case "FoodKindID":
                        fieldName = "FoodKindMaster";
                        tName = "ControlFoodKind";
                        break;
                    case "FoodStandardUnitID":
                        fieldName = "FoodStandardUnit";
                        tName = "ControlFoodStandardUnitId";
                        break;
                    case "FoodUnitMasterID":
                        fieldName = "FoodUnitData";
                        tName = "ControlFoodUnitMasterId";
                        break;
                    case "ItemMenuID":
                        fieldName = "OneItemMenuData";
                        tName = "ControlItemMenuDataId";
                        break;
                    case "OneItemMenuMasterID":
                        fieldName = "OneItemMenuMaster";
                        tName = "ControlItemMenuMasterId";
                        break;
                    case "OneItemMenuMaterialMasterID":
                        fieldName = "OneItemMenuMaterialMaster";
                        tName = "ControlItemMenuMaterialMaster";
                        break;
                    case "MealMenuDataID":
                        fieldName = "OneMealMenuData";
                        tName = "ControlMealMenuDataId";
                        break;
                    case "MealMenuMasterID":
                        fieldName = "OneMealMenuMaster";
                        tName = "ControlMealMenuMasterId";
                        break;
                    case "StandardUnitID":
                        fieldName = "StandardUnit";
                        tName = "ControlStandardUnitId";
                        break;
                    case "WeekMenuMasterGroupID":
                        fieldName = "WeekMenuData";
                        tName = "ControlWeekMenuId";
                        break;
                    case "DayNumDenId":
                        fieldName = "OrDayNumDen";
                        tName = "ControlOrderId";
                        break;
                    case "MenuFoodId":
                        fieldName = "OrMenuFoodInfo";
                        tName = "ControlOrderId";
                        break;
                    case "ShireId":
                        fieldName = "OrShireMst";
                        tName = "ControlOrderId";
                        break;
                    case "FoodKindId":
                        fieldName = "OrKindInfo";
                        tName = "ControlOrderId";
                        break;
                    case "NumDenId":
                        fieldName = "OrNumDenInfo";
                        tName = "ControlOrderId";
                        break;
                    case "ShireInfoId":
                        fieldName = "OrFoodShireHistory";
                        tName = "ControlOrderId";
                        break;
                    case "DayMenuId":
                        fieldName = "OrDayMenuInfo";
                        tName = "ControlOrderId";
                        break;
                    case "MealMenuId":
                        fieldName = "OrMealMenuInfo";
                        tName = "ControlOrderId";
                        break;
                    case "ItemMenuId":
                        fieldName = "OrItemMenuInfo";
                        tName = "ControlOrderId";
                        break;
                    case "FoodHatuId":
                        fieldName = "OrFoodHatuInfo";
                        tName = "ControlOrderId";
                        break;
                    case "NumDenDataId":
                        fieldName = "OrNumDenData";
                        tName = "ControlOrderId";
                        break;
                    case "DoctorId":
                        fieldName = "PrDoctorMaster";
                        tName = "ControlPersonalId";
                        break;
                    case "DiseaseId":
                        fieldName = "PrDiseaseMaster";
                        tName = "ControlPersonalId";
                        break;
                    case "FamilyId":
                        fieldName = "PrFamilyMaster";
                        tName = "ControlPersonalId";
                        break;
                    case "NutritionistId":
                        fieldName = "PrNutritionistMaster";
                        tName = "ControlPersonalId";
                        break;
                    case "TargetId":
                        fieldName = "PrTagetData";
                        tName = "ControlPersonalId";
                        break;
                    case "LaboratoryId":
                        fieldName = "PrLaboratoryData";
                        tName = "ControlPersonalId";
                        break;
                    case "InspectionStatisticsId":
                        fieldName = "PrInspectionStatisticsData";
                        tName = "ControlPersonalId";
                        break;
                    case "InspectionStatisticsDetailId":
                        fieldName = "PrInspectionStatisticsDetailData";
                        tName = "ControlPersonalId";
                        break;
                    case "InspectionDateId":
                        fieldName = "PrInspectionDateData";
                        tName = "ControlPersonalId";
                        break;
                    case "PersonalInfoId":
                        fieldName = "PrPersonalInfoData";
                        tName = "ControlPersonalId";
                        break;
                    case "CommentSelectId":
                        fieldName = "PrGuidanceCommentSelectData";
                        tName = "ControlPersonalId";
                        break;
                    case "FacilityId":
                        fieldName = "PrFacilityMaster";
                        tName = "ControlPersonalId";
                        break;
                    case "OccupationId":
                        fieldName = "PrOccupationMaster";
                        tName = "ControlPersonalId";
                        break;
                    case "HospitalRoomId":
                        fieldName = "PrHospitalRoomMaster";
                        tName = "ControlPersonalId";
                        break;
                    case "WardId":
                        fieldName = "PrWardMaster";
                        tName = "ControlPersonalId";
                        break;
                    case "PromiseMealId":
                        fieldName = "PrPromiseMealData";
                        tName = "ControlPersonalId";
                        break;
                    case "HistoryId":
                        fieldName = "PrHistoryData";
                        tName = "ControlPersonalId";
                        break;
                    case "NotFoodId":
                        fieldName = "PrNotFoodData";
                        tName = "ControlPersonalId";
                        break;
                    case "CommentGroupId":
                        fieldName = "PrGuidanceCommentGroupMaster";
                        tName = "ControlPersonalId";
                        break;
                    case "CommentId":
                        fieldName = "PrGuidanceCommentMaster";
                        tName = "ControlPersonalId";
                        break;
                    case "BalanceSelectId":
                        fieldName = "PrBalanceSelectData";
                        tName = "ControlPersonalId";
                        break;
                    case "BalanceTargetId":
                        fieldName = "PrBalanceTargetData";
                        tName = "ControlPersonalId";
                        break;
                }

                int maxRecNo = 0;
                // MAX counts only the group's rows, so rows still without a group code are
                // ignored. When the group has no rows at all, MAX still returns one row, whose
                // value is NULL.
                strSQL = "SELECT Max(" + table + ") AS MaxRec " + " FROM " + fieldName;
                strSQL = strSQL + " WHERE GroupCode = " + DBService.GetSqlGroupCodeS();
                // Each entry has its own try block, so a failure on one entry is reported and the
                // loop goes on with the next.
                try
                {
                    using (NpgsqlCommand cmd = service.GetCommand(strSQL))
                    {
                        using (NpgsqlDataReader rs = cmd.ExecuteReader())
                        {
                            if (rs.HasRows)
                            {
                                while (rs.Read())
                                {
                                    // The aggregate query returns a single row, so this loop body
                                    // runs once.
                                    _recMax = DBService.GetInt("MaxRec", 0, rs);
                                }
                            }
                            rs.Close();
                        }
                    }

                    // This read is filtered by GroupCode, and maxRecNo keeps the value from
                    // the last row returned. The UPDATE below is likewise limited to the current
                    // group.
                    strSQL = "SELECT " + table + " AS RecId FROM " + tName;
                    strSQL = strSQL + " WHERE GroupCode = " + DBService.GetSqlGroupCodeS();
                    using (NpgsqlCommand cmd = service.GetCommand(strSQL))
                    {
                        using (NpgsqlDataReader rs = cmd.ExecuteReader())
                        {
                            if (rs.HasRows)
                            {
                                while (rs.Read())
                                {
                                    maxRecNo = DBService.GetInt("RecId", 0, rs);
                                }
                            }
                            rs.Close();
                        }
                    }

                    // Example: if the group's largest DoctorId in PrDoctorMaster is 42 and
                    // ControlPersonalId.DoctorId is 30, the counter becomes 42; if it is 50, it
                    // stays 50. When tName has no row for the group, maxRecNo stays 0, and the
                    // UPDATE then matches no row.
                    if (_recMax > maxRecNo)
                    {
                        // Only the entry's own column in this group's row of tName is changed;
                        // other groups' counters keep their values.
                        strSQL = "UPDATE " + tName + " SET " + table + " = " + _recMax + " WHERE GroupCode = " + DBService.GetSqlGroupCodeS();
                        using (NpgsqlCommand cmd = service.GetCommand(strSQL))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is shown and DBService.RollbackTrans is called, after which the
                    // loop carries on with the next entry.
                    DisplayMessage.ShowDialogMessage(0, " ", MessageType.Error, ex.Message);
                    DBService.RollbackTrans();
                }
            }
        }

        /// <summary>
        /// The only object that Dispose(true) releases. Database work uses a PosGreService that
        /// each method creates locally.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public OnlineInitSetDL()
        {
        }

        /// <summary>
        /// Releases component and suppresses the finalizer. A second call does nothing because
        /// disposed is already set.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is false only when called from the finalizer. In that case component is not
        /// touched, since it may already have been finalized.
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

        /// <summary>
        /// Runs only when Dispose was never called, and leaves component to its own finalization.
        /// </summary>
        ~OnlineInitSetDL()
        {
            Dispose(false);
        }
    }
}
