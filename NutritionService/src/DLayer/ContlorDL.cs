/*
 * Hands out and stores numeric ID counters for the nutrition database. One GetContolor overload
 * computes MAX plus one straight from a data table. The other overload, GetContolorId and
 * SetContolor read or write a counter column in a control table. GetContolorTblName maps an item
 * name to that control table, and GetContolorCodeName builds the matching group-code condition;
 * those three counter methods call both to build their SQL. GetTagetTable seeds a control row for
 * one item, and GetTagetOrTable seeds ControlOrderId and ControlPersonalId rows from the current
 * maxima of the order and personal tables. The int methods log failures and return -1, while the
 * seeding methods return false without logging.
 */
using System;
using System.Collections.Generic;
using NutritionService.Classes;
using Npgsql;
using System.Data.Common; 

namespace NutritionService.DLayer
{
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// Each database method creates its own PosGreService. The only thing Dispose releases is the
    /// internal Component field, so an instance holds no open connection between calls.
    /// </summary>
    public class ContlorDL : IDisposable
    {
        //2021/10/29 stDisposeパターンの実装 ここから
        //Disposeフラグ
        private bool disposed = false;
        //2021/10/29 　Disposeパターンの実装ここまで（１／７）

        /// <summary>
        /// 最大値取得
        /// </summary>
        /// <param name="pCode">検索キー値</param>
        /// <param name="TblName">検索テーブル名</param>
        /// <param name="ItemName">検索フィールド名</param>
        /// <returns>最大値</returns>
        public int GetContolor( string pCode , string TblName , string ItemName ) {
            NpgsqlDataReader sqlReader;
            // A new PosGreService is built for this call only, and nothing is stored on the
            // instance. Calls to the different counter methods therefore do not depend on each
            // other through this class.
            PosGreService pg = new PosGreService();

            string strSql= "";
            int id =0;

            // ItemName and TblName are written into the SQL text as given, while pCode travels
            // only as the @code parameter. For example, ("G1", "OneDayMenuData", "OneDayMenuID")
            // gives SELECT MAX(OneDayMenuID) AS maxcode FROM OneDayMenuData WHERE groupcode =
            // @code.
            strSql = "SELECT MAX("+ ItemName +") AS maxcode FROM " + TblName;

            // A null pCode also takes this branch, because null is not equal to the empty string.
            // The parameter below then turns null into '', so the query looks for rows whose
            // groupcode is empty.
            if(pCode !=""){
                strSql = strSql + " WHERE groupcode = @code";
            }

            try{
                NpgsqlCommand cmd = pg.GetCommand(strSql);
                cmd.Parameters.AddWithValue("@code", pCode ?? "");
                using (sqlReader = cmd.ExecuteReader())
                {
                    // An aggregate without GROUP BY returns one row even when no data row matches,
                    // so this loop reads exactly one value. When nothing matches, MAX is NULL, and
                    // DBService.GetInt receives 0 as its default for that case.
                    if (sqlReader.HasRows)
                    {
                        while (sqlReader.Read())
                        {
                            id = DBService.GetInt( "maxcode" , 0 , sqlReader );
                        }
                    }
                    sqlReader.Close();
                }

                // The result is one above the current maximum: a largest OneDayMenuID of 41 yields
                // 42. Nothing is written back, so the value reflects only the rows present when
                // the query ran.
                id ++;
            
            }catch (Exception ex){
                // The log entry carries the class and method name together with the exception
                // message. The -1 returned here is the failure value callers have to test for.
                BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG ,GetType().FullName + "," + MethodBase.GetCurrentMethod().Name,ex.Message);
                return -1;
            }
            return id;
        }

        /// <summary>
        /// 最大値取得
        /// </summary>
        /// <param name="pCode">検索キー値</param>
        /// <param name="ItemName">検索フィールド名</param>
        /// <returns>最大値</returns>
        public int GetContolor( string pCode, string ItemName )
        {
            // Issues the next ID. It reads the stored counter, adds 1, writes the new value back
            // and returns it, so a stored 41 gives 42 and the table then holds 42. With no control
            // row for the code, the UPDATE matches nothing and -1 is returned. The row therefore
            // has to be seeded first by GetTagetTable or GetTagetOrTable. Any error returns -1,
            // which callers must test for before using the value.
            NpgsqlDataReader sqlReader;
            PosGreService pg = new PosGreService();

            string strGetSql = "";
            string strSetSql = "";
            string strTblName = "";
            string strCode = "";
            int id = 0;
            int intRetCode = 0;

            // For an item name not listed in GetContolorTblName, the table name comes back empty.
            // The SELECT then ends in FROM with nothing after it, fails, and the catch returns -1.
            strTblName = GetContolorTblName( ItemName );			// テーブル名の取得
            // For the allergy and food items the condition comes back empty, so both the read and
            // the UPDATE below cover every row of their control table.
            strCode = GetContolorCodeName( ItemName , pCode );		// 検索条件名の取得

            strGetSql = "SELECT " + ItemName + " FROM " + strTblName;	// SQL文の作成

            if ( strCode != "" ) {
                strGetSql = strGetSql + " WHERE " + strCode;
            }

            try {
                // For a grouped item, the WHERE clause narrows the read to the caller's control
                // row. With no condition, the loop keeps the value of the last row read.
                using ( sqlReader = pg.GetCommand( strGetSql ).ExecuteReader() ) {
                    if ( sqlReader.HasRows ) {
                        while ( sqlReader.Read() ) {
                            id = DBService.GetInt( ItemName , 0 , sqlReader );	// 取得値
                        }
                    }
                    sqlReader.Close();
                }

                // The UPDATE built next increments the counter inside the database with
                // COALESCE(x, 0) + 1, so a counter seeded as NULL becomes 1. Whenever the UPDATE
                // matches a row, the value returned by RETURNING replaces this locally incremented
                // one.
                id++;		                                                    // カウントアップ

                // 2007.11.11  ------------------ Start
                strSetSql = "UPDATE " + strTblName + " SET " + ItemName + " = COALESCE(" + ItemName + ", 0) + 1" + DBService.GetSqlUpdateAdd();

                // The same condition as the SELECT limits the UPDATE to the caller's group.
                // RETURNING has to follow the WHERE clause in PostgreSQL, which is why it is
                // appended last.
                if ( strCode != "" ) {
                    strSetSql = strSetSql + " WHERE " + strCode;
                }
                strSetSql = strSetSql + " RETURNING " + ItemName;

                using ( NpgsqlCommand cmd = pg.GetCommand( strSetSql ) ) {
                    // ExecuteScalar yields the first column of the first returned row, or null
                    // when the UPDATE matched nothing. With no condition and several rows, every
                    // row is incremented, and only the first returned value is used.
                    object objRet = cmd.ExecuteScalar();		                    // UPDATEの実行
                    if ( objRet != null && objRet != DBNull.Value ) {
                        id = Convert.ToInt32( objRet );
                        intRetCode = 1;
                    }
                }

                // The new value is returned once the UPDATE matched a row.
                return intRetCode == 0 ? -1 : id;
            } catch ( Exception ex ) {
                BLogic.LogTblManager.Save( (int)MessageIndex.ERROR_MSG , GetType().FullName + "," + MethodBase.GetCurrentMethod().Name , ex.Message );
                return -1;
            }
        }


        /// <summary>
        /// 最大値取得 UPDATEをしない
        /// </summary>
        /// <param name="pCode">検索キー値</param>
        /// <param name="ItemName">検索フィールド名</param>
        /// <returns>最大値</returns>
        public int GetContolorId( string pCode , string ItemName ) {
            NpgsqlDataReader sqlReader;
            PosGreService pg = new PosGreService();

            string strGetSql = "";
            string strTblName = "";
            string strCode = "";
            // id starts at 0 and stays 0 when the SELECT returns no row. A missing control row
            // therefore reads as 0 here rather than as -1.
            int id = 0;

            strTblName = GetContolorTblName( ItemName );          // テーブル名の取得

            strCode = GetContolorCodeName( ItemName , pCode );    // 検索条件名の取得

            strGetSql = "SELECT " + ItemName + " FROM " + strTblName;       // SQL文の作成

            if ( strCode != "" ) {
                strGetSql = strGetSql + " WHERE " + strCode;
            }

            try {
                using ( NpgsqlCommand cmd = pg.GetCommand( strGetSql ) ) {
                    using ( sqlReader = cmd.ExecuteReader() ) {
                        if ( sqlReader.HasRows ) {
                            while ( sqlReader.Read() ) {
                                // With several rows, as for an item without a group condition, the
                                // value of the last row read is the one kept.
                                id = DBService.GetInt( ItemName , 0 , sqlReader );  // 取得値
                            }
                        }
                        sqlReader.Close();
                    }
                }

                // Unlike the two-argument GetContolor, the stored value is returned as is, without
                // adding 1 and without touching the table, so a stored 41 returns 41.
                return id;
            } catch ( Exception ex ) {
                BLogic.LogTblManager.Save( (int)MessageIndex.ERROR_MSG , GetType().FullName + "," + MethodBase.GetCurrentMethod().Name , ex.Message );
                return -1;
            }
        }


        /// <summary>
        /// 最大値をセットする
        /// </summary>
        /// <param name="pCode">検索キー値</param>
        /// <param name="ItemName">検索フィールド名</param>
        /// <param name="Id">最大値</param>
        /// <returns></returns>
        public int SetContolor( string pCode , string ItemName , int Id ) {
            // The counter is overwritten with the given Id rather than incremented, and it is not
            // compared with the current value, so a smaller number is stored just the same.
            PosGreService pg = new PosGreService();

            string strSetSql = "";
            string strTblName = "";
            string strCode = "";
            int intRetCode = 1;

            strTblName = GetContolorTblName( ItemName );		                    // テーブル名の取得

            strCode = GetContolorCodeName( ItemName , pCode );	                    // 検索条件名の取得

            strSetSql = "SELECT " + ItemName + " FROM " + strTblName;               // SQL文の作成
            if ( strCode != "" ) {
                strSetSql = strSetSql + " WHERE " + strCode;
            }

            // Id goes into the SQL as an integer literal. SetContolor("G1", "MealMenuDataID", 57)
            // produces UPDATE ControlMealMenuDataId SET MealMenuDataID = 57, followed by the
            // DBService.GetSqlUpdateAdd text, and then WHERE GroupCode = 'G1'.
            try {
                // 2007.11.16  ------------------ Start
                strSetSql = "UPDATE " + strTblName + " SET " + ItemName + " = " + Id + DBService.GetSqlUpdateAdd();

                if ( strCode != "" ) {
                    strSetSql = strSetSql + " WHERE " + strCode;
                }

                using ( NpgsqlCommand cmd = pg.GetCommand( strSetSql ) ) {
                    // The result is the number of rows updated. It is 0 when no control row exists
                    // for the code, and above 1 when an item without a condition has several
                    // control rows.
                    intRetCode = cmd.ExecuteNonQuery();		                        // UPDATEの実行
                }
                // 2007.11.16  ------------------ End

                return intRetCode;
            } catch ( Exception ex ) {
                // A table name that does not resolve also ends up here, because the UPDATE text is
                // invalid without it.
                BLogic.LogTblManager.Save( (int)MessageIndex.ERROR_MSG , GetType().FullName + "," + MethodBase.GetCurrentMethod().Name , ex.Message );
                return -1;
            }
        }


        /// <summary>
        /// ターゲットテーブルを取得する
        /// </summary>
        /// <param name="ItemNamePb"></param>
        /// <param name="Code"></param>
        /// <returns></returns>
        public bool GetTagetTable( string ItemNamePb , string Code ) {
            NpgsqlDataReader sqlReader;

            // This method seeds the control row that the two-argument GetContolor later
            // increments, so it has to run for a code before counters for that code can be issued.
            var pg = new PosGreService();
            string strSql = "";
            string strTblName = "";
            string strCodeName = "";
            string strOrderName = "";

            // Each supported item name picks three things: the data table whose maximum seeds the
            // counter, the control table that receives the row, and the key column. The key column
            // name carries a trailing space that keeps the SQL spaced. Matching is case-sensitive,
            // and an unlisted name leaves the table name empty, so the SELECT fails and false is
            // returned.
            switch ( ItemNamePb ) {
                case "AllergyCategory":
                    strTblName = "AllergyMaster";
                    strOrderName = "ControlAllergyId";
                    strCodeName = "orgcode ";
                    break;
                case "OneDayMenuID":
                    strTblName = "OneDayMenuData";
                    strOrderName = "ControlDayMenuId";
                    strCodeName = "groupcode ";
                    break;
                case "FoodID":
                    strTblName = "FoodIngredientChart";
                    strOrderName = "ControlFoodId";
                    strCodeName = "orgcode ";
                    break;
                case "FoodKindID":
                    strTblName = "FoodKindMaster";
                    strOrderName = "ControlFoodKind";
                    strCodeName = "orgcode ";
                    break;
                case "FoodStandardUnitID":
                    strTblName = "FoodStandardUnit";
                    strOrderName = "ControlFoodStandardUnitId";
                    strCodeName = "orgcode ";
                    break;
                case "FoodUnitMasterID":
                    strTblName = "FoodUnitData";
                    strOrderName = "ControlFoodUnitMasterId";
                    strCodeName = "orgcode ";
                    break;
                case "ItemMenuID":
                    strTblName = "OneItemMenuData";
                    strOrderName = "ControlItemMenuDataId";
                    strCodeName = "groupcode ";
                    break;
                case "OneItemMenuMasterID":
                    strTblName = "OneItemMenuMaster";
                    strOrderName = "ControlItemMenuMasterId";
                    strCodeName = "groupcode ";
                    break;
                case "OneItemMenuMaterialMasterID":
                    strTblName = "OneItemMenuMaterialMaster";
                    strOrderName = "ControlItemMenuMaterialMaster";
                    strCodeName = "groupcode ";
                    break;
                case "MealMenuDataID":
                    strTblName = "OneMealMenuData";
                    strOrderName = "ControlMealMenuDataId";
                    strCodeName = "groupcode ";
                    break;
                case "MealMenuMasterID":
                    strTblName = "OneMealMenuMaster";
                    strOrderName = "ControlMealMenuMasterId";
                    strCodeName = "groupcode ";
                    break;
                case "StandardUnitID":
                    strTblName = "StandardUnit";
                    strOrderName = "ControlStandardUnitId";
                    strCodeName = "orgcode ";
                    break;
                case "WeekMenuMasterGroupID":
                    strTblName = "WeekMenuData";
                    strOrderName = "ControlWeekMenuId";
                    strCodeName = "groupcode ";
                    break;

                case "DayNumDenId":
                    strTblName = "OrDayNumDen";
                    strOrderName = "ControlOrderId";
                    strCodeName = "groupcode ";
                    break;
                case "MenuFoodId":
                    strTblName = "OrMenuFoodInfo";
                    strOrderName = "ControlOrderId";
                    strCodeName = "groupcode ";
                    break;
                case "ShireId":
                    strTblName = "OrShireMst";
                    strOrderName = "ControlOrderId";
                    strCodeName = "groupcode ";
                    break;
                case "FoodKindId":
                    strTblName = "OrKindInfo";
                    strOrderName = "ControlOrderId";
                    strCodeName = "groupcode ";
                    break;
                case "NumDenId":
                    strTblName = "OrNumDenInfo";
                    strOrderName = "ControlOrderId";
                    strCodeName = "groupcode ";
                    break;
                case "ShireInfoId":
                    strTblName = "OrFoodShireInfo";
                    strOrderName = "ControlOrderId";
                    strCodeName = "groupcode ";
                    break;
                case "DayMenuId":
                    strTblName = "OrDayMenuInfo";
                    strOrderName = "ControlOrderId";
                    strCodeName = "groupcode ";
                    break;
                case "MealMenuId":
                    strTblName = "OrMealMenuInfo";
                    strOrderName = "ControlOrderId";
                    strCodeName = "groupcode ";
                    break;
                case "ItemMenuId":
                    strTblName = "OrItemMenuInfo";
                    strOrderName = "ControlOrderId";
                    strCodeName = "groupcode ";
                    break;
                case "FoodHatuId":
                    strTblName = "OrFoodHatuInfo";
                    strOrderName = "ControlOrderId";
                    strCodeName = "groupcode ";
                    break;
                case "NumDenDataId":
                    strTblName = "OrNumDenData";
                    strOrderName = "ControlOrderId";
                    strCodeName = "groupcode ";
                    break;

                case "DoctorId":
                    strTblName = "PrDoctorMaster";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "DiseaseId":
                    strTblName = "PrDiseaseMaster";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "FamilyId":
                    strTblName = "PrFamilyMaster";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "NutritionistId":
                    strTblName = "PrNutritionistMaster";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "TargetId":
                    strTblName = "PrTagetData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "LaboratoryId":
                    strTblName = "PrLaboratoryData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "InspectionStatisticsId":
                    strTblName = "PrInspectionStatisticsData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "InspectionStatisticsDetailId":
                    strTblName = "PrInspectionStatisticsDetailData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "InspectionDateId":
                    strTblName = "PrInspectionDateData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "PersonalInfoId":
                    strTblName = "PrPersonalInfoData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "CommentSelectId":
                    strTblName = "PrGuidanceCommentSelectData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "FacilityId":
                    strTblName = "PrFacilityMaster";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "OccupationId":
                    strTblName = "PrOccupationMaster";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "HospitalRoomId":
                    strTblName = "PrHospitalRoomMaster";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "WardId":
                    strTblName = "PrWardMaster";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "PromiseMealId":
                    strTblName = "PrPromiseMealData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "HistoryId":
                    strTblName = "PrHistoryData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "NotFoodId":
                    strTblName = "PrNotFoodData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "CommentGroupId":
                    strTblName = "PrGuidanceCommentGroupMaster";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "CommentId":
                    strTblName = "PrGuidanceCommentMaster";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "BalanceSelectId":
                    strTblName = "PrBalanceSelectData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
                case "BalanceTargetId":
                    strTblName = "PrBalanceTargetData";
                    strOrderName = "ControlPersonalId";
                    strCodeName = "groupcode ";
                    break;
            }

            // For FoodID and code "G1" this reads SELECT MAX(FoodID) AS MaxRec FROM
            // FoodIngredientChart WHERE orgcode = @code, with @code set to G1.
            strSql = "SELECT MAX(" + ItemNamePb + ") AS MaxRec FROM " + strTblName + " WHERE " + strCodeName + "= @code";

            try {
                // 一行ずつ呼ぶ
                int intMax = 0;
                using ( NpgsqlCommand cmd = pg.GetCommand( strSql ) ) {
                    // The code is passed as a parameter in both statements here, so a quote in it
                    // needs no escaping, unlike the text built by GetContolorCodeName.
                    cmd.Parameters.AddWithValue( "@code" , Code ?? "" );
                    using ( sqlReader = cmd.ExecuteReader() ) {
                        if ( sqlReader.HasRows ) {
                            while ( sqlReader.Read() ) {
                                intMax = DBService.GetInt( "MaxRec" , 0 , sqlReader );
                            }
                        }
                        sqlReader.Close();
                    }
                }

                var strInsert = GetContolorTblName( ItemNamePb );
                // The new control row takes the code and the current maximum, so a maximum of 41
                // is stored and the next two-argument GetContolor returns 42. The names from
                // DBService.GetSqlInsertName must pair up one for one with the values from
                // DBService.GetSqlInsertAdd, as SQL requires equal counts. For order and personal
                // items, whose counters share one control table, only this one counter column is
                // filled. The other columns receive their defaults.
                strSql = "INSERT INTO " + strOrderName + "(" + strCodeName + "," + ItemNamePb + DBService.GetSqlInsertName() + ")";
                strSql = strSql + " VALUES (";
                strSql = strSql + "@code," + intMax + DBService.GetSqlInsertAdd();
                strSql = strSql + ")";

                using ( NpgsqlCommand cmd = pg.GetCommand( strSql ) ) {
                    cmd.Parameters.AddWithValue( "@code" , Code ?? "" );
                    cmd.ExecuteNonQuery();
                }
                return true;
            } catch ( Exception ex ) {
                // Failures here are not logged; the caller only sees false. If the INSERT is the
                // statement that fails, no control row has been written.
                return false;
            }
        }


        /// <summary>
        /// オーダーのターゲットテーブルを取得する
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public bool GetTagetOrTable( string Code ) {
            NpgsqlDataReader sqlReader;

            var pg = new PosGreService();
            string strSql = "";
            List<string> strTblName = new List<string>();
            int intNum = 0;
            // There is one slot per query below: 11 order counters followed by 22 personal
            // counters, 33 in all. A slot's index is its query's position in strTblName. A query
            // added to the list therefore also needs a larger array and an updated OrRowMax or
            // PrRowMax.
            int[] intMaxNum = new int[33];

            // 2008.09.11  ORデータ--------------------- Start
            string OrSql17 = "SELECT MAX( DayNumDenId ) AS MaxRec FROM OrDayNumDen WHERE groupcode = @code";
            // The order of these Add calls is the order of the values in the INSERT INTO
            // ControlOrderId below. That INSERT has no column list, so this order has to match the
            // table's column order after the code column.
            strTblName.Add( OrSql17 );
            string OrSql18 = "SELECT MAX( menufoodid ) AS MaxRec FROM OrMenuFoodInfo  WHERE groupcode = @code";
            strTblName.Add( OrSql18 );
            string OrSql19 = "SELECT MAX( ShireId ) AS MaxRec FROM OrShireMst  WHERE groupcode = @code";
            strTblName.Add( OrSql19 );
            string OrSql20 = "SELECT MAX( FoodKindId ) AS MaxRec FROM OrKindInfo  WHERE groupcode = @code";
            strTblName.Add( OrSql20 );
            string OrSql21 = "SELECT MAX( NumDenId ) AS MaxRec FROM OrNumDenInfo WHERE groupcode = @code";
            strTblName.Add( OrSql21 );
            string OrSql22 = "SELECT MAX( ShireInfoId ) AS MaxRec FROM OrFoodShireInfo WHERE groupcode = @code";
            strTblName.Add( OrSql22 );
            string OrSql23 = "SELECT MAX( DayMenuId ) AS MaxRec FROM OrDayMenuInfo WHERE groupcode = @code";
            strTblName.Add( OrSql23 );
            string OrSql24 = "SELECT MAX( MealMenuId ) AS MaxRec FROM OrMealMenuInfo WHERE groupcode = @code";
            strTblName.Add( OrSql24 );
            string OrSql25 = "SELECT MAX( ItemMenuId ) AS MaxRec FROM OrItemMenuInfo WHERE groupcode = @code";
            strTblName.Add( OrSql25 );
            string OrSql26 = "SELECT MAX( FoodHatuId ) AS MaxRec FROM OrFoodHatuInfo WHERE groupcode = @code";
            strTblName.Add( OrSql26 );
            string OrSql27 = "SELECT MAX( NumDenDataId ) AS MaxRec FROM OrNumDenData WHERE groupcode = @code";
            strTblName.Add( OrSql27 );
            // 2008.09.11  ORデータ--------------------- End

            // 2008.09.10  PRデータ--------------------- Start
            string sql1 = "SELECT MAX( DoctorId ) AS MaxRec FROM PrDoctorMaster  WHERE groupcode = @code";
            strTblName.Add( sql1 );
            string sql2 = "SELECT MAX( DiseaseId ) AS MaxRec FROM PrDiseaseMaster  WHERE groupcode = @code";
            strTblName.Add( sql2 );
            string sql3 = "SELECT MAX( FamilyId ) AS MaxRec FROM PrFamilyMaster  WHERE groupcode = @code";
            strTblName.Add( sql3 );
            string sql4 = "SELECT MAX( NutritionistId ) AS MaxRec FROM PrNutritionistMaster  WHERE groupcode = @code";
            strTblName.Add( sql4 );
            string sql5 = "SELECT MAX( TargetId ) AS MaxRec FROM PrTagetData  WHERE groupcode = @code";
            strTblName.Add( sql5 );
            string sql6 = "SELECT MAX( LaboratoryId ) AS MaxRec FROM PrLaboratoryData  WHERE groupcode = @code";
            strTblName.Add( sql6 );
            string sql7 = "SELECT MAX( InspectionStatisticsId ) AS MaxRec FROM PrInspectionStatisticsData  WHERE groupcode = @code";
            strTblName.Add( sql7 );
            string sql8 = "SELECT MAX( InspectionStatisticsDetailId ) AS MaxRec FROM PrInspectionStatisticsDetailData  WHERE groupcode = @code";
            strTblName.Add( sql8 );
            string sql9 = "SELECT MAX( InspectionDateId ) AS MaxRec FROM PrInspectionDateData  WHERE groupcode = @code";
            strTblName.Add( sql9 );
            string sql10 = "SELECT MAX( PersonalInfoId ) AS MaxRec FROM PrPersonalInfoData  WHERE groupcode = @code";
            strTblName.Add( sql10 );
            string sql11 = "SELECT MAX( CommentSelectId ) AS MaxRec FROM PrGuidanceCommentSelectData  WHERE groupcode = @code";
            strTblName.Add( sql11 );
            string sql12 = "SELECT MAX( FacilityId ) AS MaxRec FROM PrFacilityMaster  WHERE groupcode = @code";
            strTblName.Add( sql12 );
            string sql13 = "SELECT MAX( OccupationId ) AS MaxRec FROM PrOccupationMaster  WHERE groupcode = @code";
            strTblName.Add( sql13 );
            string sql14 = "SELECT MAX( HospitalRoomId ) AS MaxRec FROM PrHospitalRoomMaster  WHERE groupcode = @code";
            strTblName.Add( sql14 );
            string sql15 = "SELECT MAX( WardId ) AS MaxRec FROM PrWardMaster  WHERE groupcode = @code";
            strTblName.Add( sql15 );
            string sql16 = "SELECT MAX( PromiseMealId ) AS MaxRec FROM PrPromiseMealData  WHERE groupcode = @code";
            strTblName.Add( sql16 );
            string sql17 = "SELECT MAX( HistoryId ) AS MaxRec FROM PrHistoryData  WHERE groupcode = @code";
            strTblName.Add( sql17 );
            string sql18 = "SELECT MAX( NotFoodId ) AS MaxRec FROM PrNotFoodData  WHERE groupcode = @code";
            strTblName.Add( sql18 );
            string sql19 = "SELECT MAX( CommentGroupId ) AS MaxRec FROM PrGuidanceCommentGroupMaster  WHERE groupcode = @code";
            strTblName.Add( sql19 );
            string sql20 = "SELECT MAX( CommentId ) AS MaxRec FROM PrGuidanceCommentMaster  WHERE groupcode = @code";
            strTblName.Add( sql20 );
            string sql21 = "SELECT MAX( BalanceSelectId ) AS MaxRec FROM PrBalanceSelectData  WHERE groupcode = @code";
            strTblName.Add( sql21 );
            string sql22 = "SELECT MAX( BalanceTargetId ) AS MaxRec FROM PrBalanceTargetData  WHERE groupcode = @code";
            strTblName.Add( sql22 );

            // 2008.09.10  PRデータ--------------------- End

            //2016/04/23 ----------------- ここから
            int OrRowMax = 11;  //OR系最大数
            // These two counts split intMaxNum: indexes 0 to 10 go to ControlOrderId and indexes
            // 11 to 32 go to ControlPersonalId.
            int PrRowMax = 22;  //PR系最大数


            // Each query runs with the same code. A failing query returns false at once, before
            // either INSERT, so no control row has been written at that point.
            foreach ( var strSql1 in strTblName ) {

                try {
                    using ( NpgsqlCommand cmd = pg.GetCommand( strSql1 ) ) {
                        // Every statement in the list uses the same @code placeholder, so one
                        // parameter per command covers it.
                        cmd.Parameters.AddWithValue( "@code" , Code ?? "" );
                        using ( sqlReader = cmd.ExecuteReader() ) {
                            if ( sqlReader.HasRows ) {
                                while ( sqlReader.Read() ) {
                                    // Each aggregate returns one row, so each slot is assigned
                                    // once from its own query, with 0 given to DBService.GetInt as
                                    // the default for a NULL maximum.
                                    intMaxNum[intNum] = DBService.GetInt( "MaxRec" , 0 , sqlReader );
                                }
                            }
                            sqlReader.Close();
                        }
                    }
                }
                catch ( Exception ex ) {
                    return false;
                }
                // intNum advances after the try block, so the slot index stays in step with the
                // query's position in the list.
                intNum += 1;

            }


            // OR系
            if ( strTblName.Count != 0 ) {
                try {

                    // OrPr系
                    strSql = "INSERT INTO ControlOrderId VALUES(";
                    strSql = strSql + "@code";
                    // The loop bound is OrRowMax, so only the first 11 slots are written into this
                    // row.
                    for ( int i = 0 ; i < OrRowMax ; i++ ) {
                        strSql = strSql + "," + intMaxNum[i];
                    }
                    // The text from GetSqlInsertAdd follows the counters, so its values fill the
                    // columns that come after them.
                    strSql = strSql + DBService.GetSqlInsertAdd() + ")";

                    using ( NpgsqlCommand cmd = pg.GetCommand( strSql ) ) {
                        cmd.Parameters.AddWithValue( "@code" , Code ?? "" );
                        cmd.ExecuteNonQuery();
                    }

                    // PR系
                    strSql = "INSERT INTO ControlPersonalId VALUES(";

                    strSql += "@code";
                    // Indexes 11 to 32 carry the personal maxima, so this row holds the code
                    // followed by 22 counters in the order of sql1 to sql22.
                    for ( int i = OrRowMax ; i < OrRowMax + PrRowMax ; i++ ) {
                        strSql = strSql + "," + intMaxNum[i];
                    }
                    strSql += DBService.GetSqlInsertAdd() + ")";

                    using ( NpgsqlCommand cmd = pg.GetCommand( strSql ) ) {
                        cmd.Parameters.AddWithValue( "@code" , Code ?? "" );
                        cmd.ExecuteNonQuery();
                    }

                }
                catch ( Exception ex ) {
                    // If the ControlPersonalId insert fails after the ControlOrderId insert
                    // succeeded, false is returned. This method does not remove the first row.
                    return false;
                }

            }
            // Reaching here means all 33 maxima were read and both control rows were inserted.
            return true;
        }


        /// <summary>
        /// コントロールテーブル名を取得
        /// </summary>
        /// <param name="ItemName"></param>
        /// <returns>コントロールテーブル名</returns>
        public string GetContolorTblName( string ItemName ) {
            // The result names the control table that the counter methods read and update for an
            // item.
            string strRetName = "";	// テーブル名


            // Matching is case-sensitive. FoodKindID maps to ControlFoodKind while FoodKindId maps
            // to ControlOrderId, and ItemMenuID and ItemMenuId likewise reach different tables.
            // The all-lowercase spellings accepted for some items map to the same table as their
            // mixed-case forms.
            switch ( ItemName ) {
                case "AllergyCategory":                 // アレルギー
                    strRetName = "ControlAllergyId";
                    break;
                case "OneDayMenuID":                    // 日献立情報
                case "onedaymenuid":
                    strRetName = "ControlDayMenuId";
                    break;
                case "FoodID":                          // 食品情報
                    strRetName = "ControlFoodId";
                    break;
                case "FoodKindID":                      // 食品種類
                    strRetName = "ControlFoodKind";
                    break;
                case "FoodStandardUnitID":              // 食品単位
                    strRetName = "ControlFoodStandardUnitId";
                    break;
                case "FoodUnitMasterID":                // 食品単位情報
                    strRetName = "ControlFoodUnitMasterId";
                    break;
                case "ItemMenuID":                       // 料理献立
                case "itemmenuid":
                    strRetName = "ControlItemMenuDataId";
                    break;
                case "OneItemMenuMasterID":                     // 料理献立情報
                case "oneitemmenumasterid":
                    strRetName = "ControlItemMenuMasterId";
                    break;
                case "OneItemMenuMaterialMasterID":     // 料理献立材料
                case "oneitemmenumaterialmasterid":
                    strRetName = "ControlItemMenuMaterialMaster";
                    break;
                case "MealMenuDataID":                  // 献立献立
                case "mealmenudataid":
                    strRetName = "ControlMealMenuDataId";
                    break;
                case "MealMenuMasterID":                // 献立献立情報
                case "mealmenumasterid":
                    strRetName = "ControlMealMenuMasterId";
                    break;
                case "StandardUnitID":                  // 献立単位
                    strRetName = "ControlStandardUnitId";
                    break;
                case "WeekMenuMasterGroupID":           // 週献立情報
                    strRetName = "ControlWeekMenuId";
                    break;
                // PhotoID appears only in this mapping, not in GetTagetTable or
                // GetContolorCodeName. Its counter is therefore read and updated without a group
                // condition.
                case "PhotoID":                         // 写真
                case "photoid":
                    strRetName = "ControlPhotoMasterId";
                    break;

                // オーダー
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
                    // All 11 order items share this control table. Each one keeps its own counter
                    // column, named after the item, because the callers use ItemName as the
                    // column.
                    strRetName = "ControlOrderId";
                    break;
                // 患者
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
                    // All 22 personal items share ControlPersonalId in the same way, one counter
                    // column per item.
                    strRetName = "ControlPersonalId";
                    break;
            }

            // An unlisted name returns the empty string, which makes the counter methods' SQL
            // invalid, so they return -1.
            return strRetName;

        }

        /// <summary>
        /// コントロールキー条件名を取得
        /// </summary>
        /// <param name="ItemName"></param>
        /// <param name="pCode"></param>
        /// <returns>コントロールキー条件名</returns>
        public string GetContolorCodeName( string ItemName , string pCode ) {
            // The returned text is placed directly after WHERE by the counter methods. An empty
            // result means they add no WHERE clause at all.
            string strRetName = "";	// テーブル名


            // The allergy and food items, PhotoID and any unlisted name get no condition. Every
            // menu, order and personal item is keyed on GroupCode.
            switch ( ItemName ) {
                case "AllergyCategory":                 // アレルギー
                case "FoodID":                          // 食品情報
                case "FoodKindID":                      // 食品種類
                case "FoodStandardUnitID":              // 食品単位
                case "FoodUnitMasterID":                // 食品単位情報
                case "StandardUnitID":                  // 献立単位
                    strRetName = "";
                    break;
                case "ItemMenuID":                      // 料理献立
                case "itemmenuid":
                case "OneDayMenuID":                    // 日献立情報
                case "onedaymenuid":
                case "OneItemMenuMasterID":                     // 料理献立情報
                case "oneitemmenumasterid":
                case "OneItemMenuMaterialMasterID":     // 料理献立材料
                case "oneitemmenumaterialmasterid":
                case "MealMenuDataID":                  // 献立献立
                case "mealmenudataid":
                case "MealMenuMasterID":                // 献立献立情報
                case "mealmenumasterid":
                case "WeekMenuMasterGroupID":           // 週献立情報
                    strRetName = "GroupCode";
                    break;

                // オーダー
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
                    strRetName = "GroupCode";
                    break;

                // 患者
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
                    strRetName = "GroupCode";
                    break;
            }

            // ここから 2007.11.11 --------- Start
            if ( strRetName != "" ) {
                // The code is written into the SQL between single quotes, with each quote inside
                // it doubled. A pCode of A'1 gives GroupCode = 'A''1', and a null pCode gives
                // GroupCode = ''.
                return ( strRetName + " = '" + ( pCode ?? "" ).Replace( "'" , "''" ) + "'" );
            } else {
                return ( "" );
            }
        }

        //厄介なものの一時避け用
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        //パブリックメソッド
        public void Dispose()
        {
            //Disposeメソッド呼出し
            Dispose(true);

            //ガベージコレクション抑制
            GC.SuppressFinalize(this);
        }

        //仮想メソッド
        private void Dispose(bool disposing)
        {
            //二重に開放していないか判定
            if (!this.disposed)
            {
                //マネージリソース解放
                if (disposing)
                {
                    //厄介なものの一時避け用　省略不可
                    component.Dispose();
                }

                //Disposeフラグを開放済みに設定(済み　＝　ｔｒｕｅ)
                this.disposed = true;
            }
        }

        //デストラクタ
        ~ContlorDL()
        {
            //Disposeメソッドコード呼出し
            Dispose(false);
        }

    }
}
