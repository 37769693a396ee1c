/*
 * Reads and writes one-meal menu rows (OneMealMenuData) in PostgreSQL through Npgsql, together
 * with the meal master, dish, ingredient, food-category and allergy tables they join to. Each
 * public method creates its own PosGreService, builds a SQL string, gets a command from that
 * service, and maps result rows into business objects through the private Fill helpers. Most
 * methods catch exceptions, log them through LogTblManager and return an empty list, null, 0 or -1
 * instead of throwing. New IDs come from named counters: a method reads the counter through
 * ContlorNewManageer before inserting and writes it back afterwards. Delete opens a transaction
 * through DBService and commits or rolls it back, and CopySave rolls back through DBService when
 * it fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.BLogic;
using Npgsql;
using System.Data.Odbc;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Implements IDisposable with the usual dispose pattern. The only resource the class owns is
    /// the Component field, so disposing an instance releases that and nothing else; each query
    /// method opens and closes its own command and reader.
    /// </summary>
    public class OneMealMenuDataDL : IDisposable
    {
        /// <summary>
        /// Owned by this instance and disposed only on the Dispose(true) path.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        #region IDisposable 実装
        /// <summary>
        /// Dispose 
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup first, then SuppressFinalize stops the finalizer from
            // running again on an object that is already disposed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Once this is true, later calls to Dispose skip the cleanup, so calling Dispose twice is
        /// harmless.
        /// </summary>
        private bool disposed = false;     //重複呼出検出用
        /// <summary>
        /// disposing is true when called from Dispose() and false when called from the finalizer.
        /// The Component is touched only when it is true, because during finalization it may
        /// already have been finalized.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    this.component.Dispose();
                }
            }
            // Set outside the check, so it stays true even after a repeated call.
            this.disposed = true;
        }
        ~OneMealMenuDataDL()
        {
            // Passes false so that the finalizer never touches other managed objects.
            Dispose(false);
        }
        #endregion

        public List<FoodKbnReportData> GetReportItems(string pGroupCode, int oneMealMenuID)
        {
            // Declared outside the using so that the using statement can assign it; the using
            // still disposes it.
            NpgsqlDataReader r_dtrRecord = null;
            PosGreService posGreService = new PosGreService();

            List< FoodKbnReportData> objList = new List<FoodKbnReportData>();
            string strWhere = "";

            // Returns one row per ingredient of the one meal given by oneMealMenuID, with the
            // meal's scrappage and weight-change flags and the ingredient's rates. FillReportData
            // reads these columns back by name. This method has no try/catch, so a failed query
            // throws to the caller instead of being logged.
            strWhere = @"SELECT OneMealMenuMaster.GroupCode, OneMealMenuMaster.MealMenuMasterID, OneMealMenuMaster.MenuDate, OneMealMenuMaster.MenuName, OneMealMenuMaster.ScrappageFlag, OneMealMenuMaster.WeightchangeFlag, FoodIngredientChart.FoodID, OneItemMenuMaterialMaster.QuantityConsumed, FoodIngredientChart.FoodName, FoodIngredientChart.ScrappageRate, FoodIngredientChart.WeightChangeRate, FoodIngredientChart.FoodGroupID, FoodKbnData.FoodKbnMasterID ";
            // The join runs meal master, dish links, dish master, dish materials, then food chart.
            // FoodKbnData is left-joined, and the group-code condition built for it sits in the ON
            // clause. A food with no category row for this group therefore still appears, with
            // FoodKbnMasterID null. A food with several category rows appears once per row.
            strWhere += " FROM (((OneItemMenuMaster INNER JOIN (OneMealMenuMaster INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID AND OneMealMenuMaster.GroupCode = OneItemMenuData.GroupCode) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID AND OneItemMenuMaster.GroupCode = OneItemMenuData.GroupCode) INNER JOIN OneItemMenuMaterialMaster ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID AND OneItemMenuMaster.GroupCode = OneItemMenuMaterialMaster.GroupCode) INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) LEFT JOIN FoodKbnData ON FoodIngredientChart.FoodID = FoodKbnData.FoodID AND " + DBService.SetWhereGroupCode("FoodKbnData", pGroupCode) + " ";
            // The group-code filter is applied to each of the four joined menu tables. The meal ID
            // is an int, so concatenating it yields a plain numeric literal.
            strWhere += " WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode) + " AND  " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode) + " AND  " + DBService.SetWhereGroupCode("OneItemMenuData", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode) + " AND OneMealMenuMaster.MealMenuMasterID = " + oneMealMenuID;
            // Rows for the same food group come out next to each other, with higher category IDs
            // first inside each group.
            strWhere += " ORDER BY FoodIngredientChart.FoodGroupID, FoodKbnData.FoodKbnMasterID DESC";

            using (NpgsqlCommand dbCommand = posGreService.GetCommand(strWhere))
            {
                // The reader is disposed by the using block; the explicit Close before that ends
                // the result set as soon as the loop finishes.
                using (r_dtrRecord = dbCommand.ExecuteReader())
                {
                    while (r_dtrRecord.Read())
                    {
                        // Each row becomes a new object, so the list holds one entry per joined
                        // row, with no merging of repeated foods.
                        objList.Add(FillReportData(r_dtrRecord));
                    }
                    r_dtrRecord.Close();
                }
            }
                   
        
            // Returns an empty list when the meal has no ingredients or does not exist.
            return objList;      

               
        }


        /// <summary>
    /// 週献立取得
    /// </summary>
    /// <param name="rOneDayMenuMasterID"></param>
    /// <returns></returns>
    public List<OneMealWeekMenu> GetWeekItem(string pGroupCode, WeepPrintId rOneDayMenuMasterID)
    {
        NpgsqlDataReader r_dtrRecord = null;
        PosGreService posGreService = new PosGreService();
        List<OneMealWeekMenu> objList = new List<OneMealWeekMenu>();
        try
        {
            // Lists the dishes of one meal with an allergy mark. Grouping by dish ID, OrderNo and
            // AllergyKbn collapses the ingredient rows, so each dish appears once per distinct
            // AllergyKbn. Max(Allergy) takes the highest value among that dish's ingredients.
            string strWhere = "SELECT OneMealMenuMaster.MealMenuMasterID AS MenuId, OneMealMenuMaster.MenuDate, OneMealMenuMaster.MenuName, OneItemMenuMaster.MenuName AS ItemName, Max(FoodIngredientChart.Allergy) AS Allergy, AllergyMaster.AllergyKbn, OneItemMenuMaster.OneItemMenuMasterID AS ItemMenuId";
                    // Dish master, dish materials, meal master and dish links are inner-joined on
                    // ID and GroupCode, so a dish appears only if it has at least one material.
                    strWhere += " FROM ((OneItemMenuMaster INNER JOIN OneItemMenuMaterialMaster ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID AND OneItemMenuMaster.GroupCode = OneItemMenuMaterialMaster.GroupCode) INNER JOIN (OneMealMenuMaster INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID AND OneMealMenuMaster.GroupCode = OneItemMenuData.GroupCode) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID AND OneItemMenuMaster.GroupCode = OneItemMenuData.GroupCode)";
                    // FoodAllergyData and AllergyMaster are left-joined, so ingredients with no
                    // allergy data still give rows, with a null AllergyKbn. The fallback 0 passed
                    // to GetInt in FillWeekDataRecord applies to those rows.
                    strWhere += " INNER JOIN ((FoodIngredientChart LEFT JOIN FoodAllergyData ON FoodIngredientChart.FoodID = FoodAllergyData.FoodID) LEFT JOIN AllergyMaster ON FoodAllergyData.AllergyCategory = AllergyMaster.AllergyCategory) ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber";
                    // The group code is checked on OneItemMenuMaster and OneMealMenuMaster; the
                    // other tables are tied to them through the join conditions.
                    strWhere += " WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode);
                    strWhere += " GROUP BY OneMealMenuMaster.MealMenuMasterID, OneMealMenuMaster.MenuDate, OneMealMenuMaster.MenuName, OneItemMenuMaster.MenuName, OneMealMenuMaster.MealMenuMasterID, OneItemMenuData.OrderNo, AllergyMaster.AllergyKbn, OneItemMenuMaster.OneItemMenuMasterID";
                    // The meal ID filter is applied in HAVING, after grouping. It takes Id from
                    // the WeepPrintId argument, while Day from the same argument goes to each row.
                    strWhere += " HAVING (((OneMealMenuMaster.MealMenuMasterID)=" + rOneDayMenuMasterID.Id + "))";
                    // Dishes come out in their display order within the meal.
                    strWhere += " ORDER BY OneItemMenuData.OrderNo";
                 
                    using (NpgsqlCommand dbCommand = posGreService.GetCommand(strWhere))
                    {
                        using (r_dtrRecord = dbCommand.ExecuteReader())
                        {
                            if (r_dtrRecord.HasRows)
                            {
                                while (r_dtrRecord.Read())
                                {
                                    // Day is not read from the database; every row gets the same
                                    // value from the argument.
                                    objList.Add(FillWeekDataRecord(r_dtrRecord, rOneDayMenuMasterID.Day));
                                }
                            } 
                            r_dtrRecord.Close();
                        }
                    }
        }
        catch (Exception e)
        {
            // On failure the error is logged and any rows already added are returned, so a caller
            // can receive a partial list.
            LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            return objList;
        }
        return objList;
    }

    /// <summary>
    /// 週献立取得
    /// </summary>
    /// <param name="menuId"></param>
    /// <returns></returns>
    public List<MealWeekMenuFood> GetFoodList(string pGroupCode, int menuId)
    {
        NpgsqlDataReader r_dtrRecord = null;
        PosGreService posGreService = new PosGreService();
        List<MealWeekMenuFood> objList = new List<MealWeekMenuFood>();
        NutritionService.BObject.MealWeekMenuFood objData = null;
        try
        {
        // Returns (dish ID, food ID) pairs for every ingredient of meal menuId, in dish display
        // order. A food used in two dishes appears twice, once per dish.
        string strWhere = "SELECT OneItemMenuMaster.OneItemMenuMasterID AS ItemMenuId, FoodIngredientChart.FoodID ";
            strWhere += " FROM ((OneItemMenuMaster INNER JOIN OneItemMenuMaterialMaster ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID AND OneItemMenuMaster.GroupCode = OneItemMenuMaterialMaster.GroupCode) INNER JOIN (OneMealMenuMaster INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID AND OneMealMenuMaster.GroupCode = OneItemMenuData.GroupCode) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID AND OneItemMenuMaster.GroupCode = OneItemMenuData.GroupCode) INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber ";
            // The group code is checked only on OneItemMenuMaster; the meal ID is matched on
            // OneMealMenuMaster.
            strWhere += " WHERE (" + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode) + " AND ((OneMealMenuMaster.MealMenuMasterID)=" + menuId + ")) ";
            strWhere += " ORDER BY OneItemMenuData.OrderNo";

            using (NpgsqlCommand dbCommand = posGreService.GetCommand(strWhere))
            {
                using (r_dtrRecord = dbCommand.ExecuteReader())
                {
                    if (r_dtrRecord.HasRows)
                    {
                        while (r_dtrRecord.Read())
                        {
                            // A new object is created on each pass so that list entries do not
                            // share state.
                            objData = new NutritionService.BObject.MealWeekMenuFood();

                            // Column names are read with the fallback 0 passed to
                            // DBService.GetInt.
                            objData.ItemMenuId = DBService.GetInt("ItemMenuId", 0, r_dtrRecord);
                            objData.FoodId = DBService.GetInt("FoodID", 0, r_dtrRecord);

                            objList.Add(objData);
                        }
                    }
                    r_dtrRecord.Close();
                }
            }
        }
        catch (Exception e)
        {
            // Errors are logged and the rows collected so far are returned.
            LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
        }
        return objList;
    }

    /// <summary>
    /// 食事名の取得
    /// </summary>
    /// <param name="menuName"></param>
    /// <param name="MealDate"></param>
    /// <param name="MealMenuID"></param>
    /// <param name="OneMealMenuMasterID"></param>
    public int GetMealMenuName(string pGroupCode, string menuName, DateTime MealDate, ref int MealMenuID, ref int OneMealMenuMasterID)
    {
        NpgsqlDataReader r_dtrRecord = null;
        PosGreService posGreService = new PosGreService();
        // The return value is the number of matching rows. The ref arguments receive the IDs from
        // the last row read. Because rows are ordered by MealMenuDataID, that row has the highest
        // data ID. For example, rows with data IDs 5 and 9 return 2 and set MealMenuID to 9. With
        // no rows, the ref arguments keep the values the caller passed in.
        int iMealMenuCount = 0;

        string strWhere = "";
        strWhere = "SELECT OneMealMenuData.MealMenuDataID, OneMealMenuMaster.MealMenuMasterID ";
        strWhere += " FROM OneMealMenuMaster INNER JOIN OneMealMenuData ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID AND OneMealMenuMaster.GroupCode = OneMealMenuData.GroupCode";
        // The menu name is bound as a parameter. The date is formatted as yyyy/MM/dd and wrapped
        // by DBService.GetSqlDate. Only meals with DisplayFlag true match.
        strWhere += " WHERE OneMealMenuMaster.MenuName = @menuName AND MenuDate = " + DBService.GetSqlDate(MealDate.ToString("yyyy/MM/dd")) + "  AND DisplayFlag = true";
        strWhere += " ORDER BY OneMealMenuData.MealMenuDataID";
        try
        {
            using (NpgsqlCommand dbCommand = posGreService.GetCommand(strWhere))
            {
                // A null name is sent as an empty string, so it matches only meals whose name is
                // empty.
                dbCommand.Parameters.AddWithValue("@menuName", menuName ?? "");
                using (r_dtrRecord = dbCommand.ExecuteReader())
                {
                    if (r_dtrRecord.HasRows)
                    {
                        while (r_dtrRecord.Read())
                        {
                            // Overwritten on every row; only the last row's values survive the
                            // loop.
                            MealMenuID = DBService.GetInt("MealMenuDataID", 0, r_dtrRecord);
                            OneMealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
                            iMealMenuCount += 1;
                        }
                    }

                    r_dtrRecord.Close();
                }
            }
        }
        catch (Exception e)
        {
            // On failure the count reached so far is returned, and the ref arguments may already
            // hold values from rows read before the error.
            LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
        }
        return iMealMenuCount;
    }

    /// <summary>
    /// 食事名から食事IDを返す
    /// </summary>
    /// <param name="menuName"></param>
    /// <param name="MealDate"></param>
    /// <param name="Kind"></param>
    /// <returns></returns>
    public int GetIdByMenuName(string pGroupCode, string menuName, string MealDate, int Kind)
    {
        NpgsqlDataReader r_dtrRecord = null;
        PosGreService posGreService = new PosGreService();
        int iCount = 0;
        // Holds the master ID of the last row read; stays 0 when nothing matches or the query
        // fails.
        int iMealMenuID = 0;

        string strWhere = "";
        strWhere = "SELECT MealMenuMasterID";
        strWhere += " FROM OneMealMenuMaster ";
        // MealDate is a string passed straight to DBService.GetSqlDate. Unlike GetMealMenuName,
        // the caller must supply the date already formatted. Kind is matched against FoodKindCode.
        // There is no ORDER BY, so when several meals match, the query does not fix which one is
        // read last.
        strWhere += " WHERE  OneMealMenuMaster.MenuName = @menuName AND MenuDate = " + DBService.GetSqlDate(MealDate) + "  AND FoodKindCode = " + Kind + " AND DisplayFlag = true";
        try
        {
            using (NpgsqlCommand dbCommand = posGreService.GetCommand(strWhere))
            {
                // A null name is sent as an empty string.
                dbCommand.Parameters.AddWithValue("@menuName", menuName ?? "");
                using (r_dtrRecord = dbCommand.ExecuteReader())
                {
                    if (r_dtrRecord.HasRows)
                    {
                        while (r_dtrRecord.Read())
                        {                            
                            // Overwritten on each row, so only the last row's ID is returned.
                            iMealMenuID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
                            iCount += 1;
                        }
                    }

                    r_dtrRecord.Close();
                }
            }
        }
        catch (Exception e)
        {
            LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
        }
        // Returns the master ID, not the row count; 0 means no match or an error.
        return iMealMenuID;
    }

    /// <summary>
    /// 同名の他のアイテムを持っているものに移す 
    /// </summary>
    /// <param name="NewId"></param>
    /// <param name="OldId"></param>
    /// <returns>更新件数（異常時は0）</returns>
    public int DataUpdate(string pGroupCode, int NewId, int OldId)
    {
        // Repoints every OneMealMenuData row that uses master OldId to master NewId. It returns
        // the number of rows changed, which is 0 both when nothing matched and when the update
        // failed.
        NpgsqlCommand dbCommand; 
        PosGreService posGreService = new PosGreService();                
        int retValue = 0;
        StringBuilder query = new StringBuilder();
        query.Append("UPDATE OneMealMenuData SET ");
        query.Append("MealMenuMasterID = " + NewId);
        // The text returned by DBService.GetSqlUpdateAdd is appended to the SET list before the
        // WHERE clause.
        query.Append(DBService.GetSqlUpdateAdd());
        // Only the master ID is matched; rows are not filtered by group code here.
        query.Append(" WHERE MealMenuMasterID = " + OldId);
        try
        {
            using (dbCommand = posGreService.GetCommand(query.ToString()))
            {
                retValue = dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();
            }
        }
        catch (Exception e)
        {
            LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
        }
        // IdChg runs the same update but returns -1 on failure, so callers there can tell an error
        // from "no rows".
        return retValue;     
    }

    /// <summary>
    /// 1食献立マスタを削除する
    /// </summary>
    /// <param name="OldId"></param>
    /// <returns>削除件数（異常時は0）</returns>
    public int DataDelete(string pGroupCode, int OldId)
    {
        // Deletes one OneMealMenuMaster row by ID and returns the number of rows deleted, or 0 on
        // failure. OneMealMenuData rows that point at this master are not touched here; DataUpdate
        // or IdChg can repoint them first.
        NpgsqlCommand dbCommand;
        PosGreService posGreService = new PosGreService();
        int retValue = 0;
        StringBuilder query = new StringBuilder();
        try
        {
           
            query.Append("DELETE FROM OneMealMenuMaster ");
            query.Append(" WHERE MealMenuMasterID = " + OldId);

            using (dbCommand = posGreService.GetCommand(query.ToString()))
            {
                retValue = dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();
            }
        }
        catch (Exception e)
        {
            LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            // Forces 0 on failure even if the ExecuteNonQuery result had been assigned.
            retValue = 0;
        }
        return retValue;
    }
        /// <summary>
        /// 1食献立を1件取得
        /// </summary>
        /// <param name="mealMenuDataID">ID</param>
        /// <returns>1食献立</returns>
        public OneMealMenuData GetItem(string pGroupCode, int mealMenuDataID)
        {
            // Loads a single OneMealMenuData row by its ID. It returns null when no row matches or
            // the query fails.
            NpgsqlDataReader r_dtrRecord = null;
            PosGreService posGreService = new PosGreService();
            NutritionService.BObject.OneMealMenuData objData = null;
            try 
            {
                string strWhere = "SELECT * FROM OneMealMenuData WHERE MealMenuDataID = " + mealMenuDataID;
                using (NpgsqlCommand dbCommand = posGreService.GetCommand(strWhere))
                {
                    using (r_dtrRecord = dbCommand.ExecuteReader())
                    {
                        // Read is called only once, so at most the first row is used.
                        if (r_dtrRecord.Read())
                        {
                            objData = this.FillDataRecord(r_dtrRecord);
                        } 

                        r_dtrRecord.Close();
                    }
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            }
            // Null tells the caller that nothing was found or an error occurred; the two cases are
            // not distinguished.
            return objData;
        }

        /// <summary>
        /// アレルギー情報取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rOneMealMenuMasterID"></param>
        /// <returns></returns>
        public List<OneMealMenuAllergy> GetAllergyItem(string pGroupCode, int rOneMealMenuMasterID)
        {
            // Returns one row per ingredient and allergy category for one meal, with the meal's
            // date, name and kind name and the dish name. The list is empty when nothing matches
            // or the query fails.
            NpgsqlDataReader r_dtrRecord = null;
            PosGreService posGreService = new PosGreService();
            List<OneMealMenuAllergy> objList = new List<OneMealMenuAllergy>();
            try
            {
                string strWhere = "SELECT OneMealMenuMaster.MealMenuMasterID, OneMealMenuMaster.MenuDate, OneMealMenuMaster.MenuName, FoodKindMaster.FoodKindName, OneItemMenuMaster.MenuName AS ItemName, OneItemMenuMaterialMaster.OneItemMenuMasterID, FoodIngredientChart.FoodID, FoodIngredientChart.FoodName, OneItemMenuMaterialMaster.QuantityConsumed, FoodIngredientChart.Allergy, FoodAllergyData.AllergyCategory, AllergyMaster.AllergyKbn ";
                        // FoodKindMaster is joined on FoodKindCode to supply the kind name, so a
                        // meal whose kind code has no entry there yields no rows.
                        strWhere += " FROM (OneItemMenuMaster INNER JOIN (FoodKindMaster INNER JOIN (OneMealMenuMaster INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID AND OneMealMenuMaster.GroupCode = OneItemMenuData.GroupCode) ON FoodKindMaster.FoodKindCode = OneMealMenuMaster.FoodKindCode)";
                        // FoodAllergyData and AllergyMaster are left-joined, so ingredients with
                        // no allergy data still appear with empty category values. An ingredient
                        // with several categories appears once per category.
                        strWhere += " ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID) INNER JOIN (((OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) LEFT JOIN FoodAllergyData ON FoodIngredientChart.FoodID = FoodAllergyData.FoodID ) LEFT JOIN AllergyMaster ON FoodAllergyData.AllergyCategory = AllergyMaster.AllergyCategory ) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID"; 
                        // Only the meal master ID is filtered; rows are not filtered by group code
                        // in this query.
                        strWhere += " WHERE ((OneMealMenuMaster.MealMenuMasterID)=" + rOneMealMenuMasterID + ")";
                        // Rows are grouped by dish in display order, then by ingredient order,
                        // with the material ID as the final tie-breaker so that the order is
                        // stable.
                        strWhere += " ORDER BY  OneItemMenuData.OrderNo, OneItemMenuMaterialMaster.OneItemMenuMasterID, OneItemMenuMaterialMaster.OrderNo, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID";
                using (NpgsqlCommand dbCommand = posGreService.GetCommand(strWhere))
                {
                    using (r_dtrRecord = dbCommand.ExecuteReader())
                    {
                        if (r_dtrRecord.HasRows)
                        {
                            while (r_dtrRecord.Read())
                            {
                                // Each joined row is mapped as-is; no grouping is done in code.
                                objList.Add(FillAllergyDataRecord(r_dtrRecord));
                            }
                        } 

                        r_dtrRecord.Close();
                    }
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            }
            // An error leaves whatever rows were already added in the list.
            return objList;
            
        }

        /// <summary>
        /// Maps one row from the GetReportItems query. It reads the columns by the names selected
        /// there.
        /// </summary>
        private FoodKbnReportData FillReportData(NpgsqlDataReader r_dtrRecord)
        {
            NutritionService.BObject.FoodKbnReportData objData = new FoodKbnReportData();
            int FoodKbnMasterID = 0;


            // The MealMenuMasterID column goes into the property named
            // OneMealMenuData_OneMealMenuID.
            objData.OneMealMenuData_OneMealMenuID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
            objData.OneMealMenuData_MenuDate = DBService.GetDateTime("MenuDate", DateTime.MinValue, r_dtrRecord);
            // Both flags are read as bytes, with 0 as the fallback.
            objData.ScrappageFlag = DBService.GetByte("ScrappageFlag", 0, r_dtrRecord);
            objData.WeightchangeFlag = DBService.GetByte("WeightchangeFlag", 0, r_dtrRecord);
            objData.FoodGroupID = DBService.GetInt("FoodGroupID", 0, r_dtrRecord);
            // A null category from the LEFT JOIN arrives here with the fallback 0 passed to
            // GetInt.
            FoodKbnMasterID = DBService.GetInt("FoodKbnMasterID", 0, r_dtrRecord);
            
            // Category IDs of 30 or more are all stored as 20, and lower IDs are kept. For
            // example, 35 becomes 20, 30 becomes 20, 29 stays 29, and 0 stays 0.
            if (FoodKbnMasterID >= 30)
            {
                objData.FoodKbnID = 20; 
            }
            else
            {
                objData.FoodKbnID = FoodKbnMasterID;
            }
            // FoodName is selected by the query but not copied into the object here.
            objData.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);
            // Amounts and rates are read as doubles, with 0 as the fallback.
            objData.QuantityConsumed = DBService.GetDouble("QuantityConsumed", 0, r_dtrRecord);
            objData.ScrappageRate = DBService.GetDouble("ScrappageRate", 0, r_dtrRecord);
            objData.WeightChangeRate = DBService.GetDouble("WeightChangeRate", 0, r_dtrRecord);

            return objData;
        }

        /// <summary>
        /// Maps one grouped dish row from GetWeekItem. It attaches the day passed by the caller,
        /// because that value is not a column.
        /// </summary>
        private OneMealWeekMenu FillWeekDataRecord(NpgsqlDataReader r_dtrRecord, int day)
        {
            NutritionService.BObject.OneMealWeekMenu objData = new OneMealWeekMenu();

            // The query aliases this column as MenuId; the lookup here uses the spelling MenuID.
            objData.MenuId = DBService.GetInt("MenuID", 0, r_dtrRecord);
            objData.Day = day;

            // Allergy holds the highest value among the dish's ingredients. Any positive value
            // shows the "●" mark, and 0 or null shows nothing.
            if (DBService.GetInt("Allergy", 0, r_dtrRecord) > 0)
                objData.Allergy = "●";
            else
                objData.Allergy = "";
            
            objData.AllergyKbn = DBService.GetInt("AllergyKbn", 0, r_dtrRecord);
            objData.ItemMenuId = DBService.GetInt("ItemMenuId", 0, r_dtrRecord);
            // MenuName receives the dish name (ItemName), not the meal's name.
            objData.MenuName = DBService.GetString("ItemName", "", r_dtrRecord);
            // The fallback when no date is present is today's date, not DateTime.MinValue as in
            // FillReportData.
            objData.DayDate = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord);

            return objData;
        }

        /// <summary>
        /// Maps one row from GetAllergyItem using the column names and aliases selected there. Text
        /// columns fall back to an empty string and numbers to 0.
        /// </summary>
        private OneMealMenuAllergy FillAllergyDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            return new OneMealMenuAllergy() 
            { 
                OneMealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord)
                , MealDate = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord)
                , KindName = DBService.GetString("FoodKindName", "", r_dtrRecord)
                , MealMenuName = DBService.GetString("MenuName", "", r_dtrRecord)
                , ItemMenuName = DBService.GetString("ItemName", "", r_dtrRecord)
                , FoodId = DBService.GetInt("FoodID", 0, r_dtrRecord)
                , FoodName = DBService.GetString("FoodName", "", r_dtrRecord)
                , Quantity = DBService.GetDouble("QuantityConsumed", 0, r_dtrRecord)
                , AllergyCategory = DBService.GetString("AllergyCategory", "", r_dtrRecord)
                , AllergyKbn = DBService.GetInt("AllergyKbn", 0, r_dtrRecord)
            };
            
        }

    

        /// <summary>
        /// 一食献立情報取得
        /// </summary>
        /// <param name="rMenuName"></param>
        /// <returns></returns>
        public OneMealMenuData GetItem(string pGroupCode, string rMenuName)
        {
            // Finds the meal master whose name equals rMenuName, then returns the first
            // OneMealMenuData row that uses it. It returns null when nothing matches or the query
            // fails.
            NpgsqlDataReader r_dtrRecord = null;
            PosGreService posGreService = new PosGreService();
            NutritionService.BObject.OneMealMenuData objData = null;
            try
            {
                // The name is passed through StringService.SQLInjection before it is placed inside
                // quotes. In PostgreSQL, if more than one master has that name, the scalar
                // subquery raises an error, which is caught below and gives null. If no master has
                // the name, the subquery yields NULL and no row matches.
                string strWhere = "SELECT * FROM OneMealMenuData WHERE MealMenuMasterID=(SELECT MealMenuMasterID FROM OneMealMenuMaster WHERE MenuName='" + StringService.SQLInjection(rMenuName) + "')";

                using (NpgsqlCommand dbCommand = posGreService.GetCommand(strWhere))
                {
                    using (r_dtrRecord = dbCommand.ExecuteReader())
                    {
                        // Only the first row is used, even when several OneMealMenuData rows share
                        // that master.
                        if (r_dtrRecord.Read())
                        {
                            objData = this.FillDataRecord(r_dtrRecord);
                        } 
                        r_dtrRecord.Close();
                    }
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            }
            return objData;
        }


        /// <summary>
        /// 1食献立情報取得
        /// </summary>
        /// <returns></returns>
        public List<OneMealMenuData> GetList(string pGroupCode)
        {
            // Returns every OneMealMenuData row. It returns null rather than an empty list when
            // the table is empty or the query fails.
            NpgsqlDataReader r_dtrRecord = null;
            PosGreService posGreService = new PosGreService();
            // Stays null unless at least one row exists, so callers must check for null before
            // using Count.
            List<OneMealMenuData> objList = null;
            try
            {
                // There is no WHERE clause, so rows are not filtered by group code.
                string strWhere = "SELECT * FROM OneMealMenuData ";
                using (NpgsqlCommand dbCommand = posGreService.GetCommand(strWhere))
                {
                    using (r_dtrRecord = dbCommand.ExecuteReader())
                    {
                        if (r_dtrRecord.HasRows)
                        {
                            objList = new List<OneMealMenuData>();
                            while (r_dtrRecord.Read())
                            {
                                objList.Add(this.FillDataRecord(r_dtrRecord));
                            }
                        } 
                        r_dtrRecord.Close();
                    }
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            }
            return objList;
        }

        /// <summary>
        /// 1日献立情報リスト取得
        /// </summary>
        /// <param name="oneDayMenuID"></param>
        /// <returns></returns>
        public List<OneMealMenuData> GetList(string pGroupCode, int oneDayMenuID)
        {
            NpgsqlDataReader r_dtrRecord = null;
            PosGreService posGreService = new PosGreService();
            // Returns the meal rows for one day menu, each with its master attached. It returns
            // null when the day has no rows or when the row query fails.
            List<OneMealMenuData> objList = null;
            try 
            {
                // Filters only on OneDayMenuID.
                string strWhere = "SELECT * FROM OneMealMenuData WHERE OneDayMenuID = " + oneDayMenuID;

                using (NpgsqlCommand dbCommand = posGreService.GetCommand(strWhere))
                {
                    using (r_dtrRecord = dbCommand.ExecuteReader())
                    {
                        if (r_dtrRecord.HasRows)
                        {
                            objList = new List<OneMealMenuData>();
                            while (r_dtrRecord.Read())
                            {
                                OneMealMenuData record = this.FillDataRecord(r_dtrRecord);
                                objList.Add(record);
                            }
                        } 
                        r_dtrRecord.Close();
                    }
                }

                // Masters are loaded in a second pass after the reader is closed, so each lookup's
                // query does not run while this reader is still open.
                if (objList != null)
                {
                    for (int i=0; i<objList.Count; i++)
                    {
                        // Each row triggers its own lookup through
                        // OneMealMenuMasterManager.GetItem, so a day with n meals runs n extra
                        // queries.
                        objList[i].ObjOneMealMenuMaster = OneMealMenuMasterManager.GetItem(pGroupCode, objList[i].MealMenuMasterID, true);
                    }
                }
            }
            catch (Exception e)
            {
                // If a master lookup fails, the list is still returned, with the masters loaded
                // before the failure attached and the rest left unset.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            }
            return objList;
        }

        /// <summary>
        /// 1食献立情報の一覧があるかを検索する
        /// </summary>
        /// <param name="OneDayMenuID"></param>
        /// <param name="TimeZoneID"></param>
        /// <param name="mealMenuMasterID"></param>
        /// <returns></returns>
        public int SearchOneMealMenuData(string pGroupCode, int OneDayMenuID, int TimeZoneID, int mealMenuMasterID)
        {
            // Returns the MealMenuDataID of a row with the given day, time zone and master, or 0
            // when there is none or on error. A nonzero result therefore means the combination
            // already exists.
            NpgsqlCommand dbCommand;
            PosGreService posGreService = new PosGreService();
            string strQuery = "SELECT MealMenuDataID FROM OneMealMenuData WHERE OneDayMenuID = " + OneDayMenuID + " AND TimeZoneID = " + TimeZoneID + " AND MealMenuMasterID = " + mealMenuMasterID;
            int iReturn = 0;
            try
            {
                using (dbCommand = posGreService.GetCommand(strQuery))
                {
                    // ExecuteScalar returns null when there are no rows. The scalar query runs
                    // once for this check and again to read the value.
                    if (dbCommand.ExecuteScalar() == null)
                        iReturn = 0;
                    else
                        iReturn = NMService.ConvertToInt(dbCommand.ExecuteScalar().ToString());
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            }
            // If several rows match, the query does not fix which row's ID is returned.
            return iReturn;
        }

        /// <summary>
        /// 1食献立情報の一覧があるかを検索する
        /// </summary>
        /// <param name="mealMenuMasterID"></param>
        /// <returns></returns>
        public int SearchOneMealMenuDataWithMealMenuMasterID(string pGroupCode, int mealMenuMasterID)
        {
            // Returns the ID of some OneMealMenuData row that uses the given master, or 0 when
            // none does or the query fails.
            NpgsqlCommand dbCommand;
            PosGreService posGreService = new PosGreService();
            string strQuery = "SELECT MealMenuDataID FROM OneMealMenuData WHERE MealMenuMasterID = " + mealMenuMasterID;
            int iReturn = 0;
            try
            {
                using (dbCommand = posGreService.GetCommand(strQuery))
                {
                    // Same two-call pattern as SearchOneMealMenuData: one execution tests for null
                    // and a second reads the value.
                    if (dbCommand.ExecuteScalar() == null)
                        iReturn = 0;
                    else
                        iReturn = NMService.ConvertToInt(dbCommand.ExecuteScalar().ToString());
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            }
            return iReturn;
        }
        /// <summary>
        /// 前Excelのデータ取り込み
        /// </summary>
        /// <param name="oneMealMenuData"></param>
        /// <returns></returns>
        public int SaveCSVMealData(string pGroupCode, OneMealMenuData oneMealMenuData)
        {
            // Inserts the record when MealMenuDataID is 0 and updates it by ID otherwise. It
            // returns the record's ID, or 0 if the statement fails.
            PosGreService posGreService = new PosGreService();
            StringBuilder strQuery = new StringBuilder();
            int id = 0;
            bool isInsert = false;

            if (oneMealMenuData.MealMenuDataID == 0)
            {
                // Reads the next data ID from the named counter before building the INSERT.
                id = ContlorNewManageer.GetContolor("controlMealMenuDataId");

                // The column list is explicit. DBService supplies the group-code column and value
                // and any extra insert columns and values around the four fixed ones.
                strQuery.Append("INSERT INTO OneMealMenuData(" + DBService.GetSqlGroupCodeName() + " MealMenuDataID, OneDayMenuID,TimeZoneID,MealMenuMasterID" + DBService.GetSqlInsertName()  + ") VALUES(" + DBService.GetSqlGroupCode());
                strQuery.Append(id + "," + oneMealMenuData.DayMenuDataID + ",");
                strQuery.Append(oneMealMenuData.TimeZoneID + ",");
                strQuery.Append(oneMealMenuData.MealMenuMasterID + DBService.GetSqlInsertAdd() + ")");

                // The ID is written into the object before the INSERT runs. If the insert then
                // fails, the object keeps the new ID even though the method returns 0.
                oneMealMenuData.MealMenuDataID = id;
                isInsert = true;
            }
            else
            {
                // The update rewrites day, time zone and master for the existing ID; the ID itself
                // never changes.
                strQuery.Append("UPDATE OneMealMenuData SET ");
                strQuery.Append("OneDayMenuID = " + oneMealMenuData.DayMenuDataID + ",");
                strQuery.Append("TimeZoneID = " + oneMealMenuData.TimeZoneID + ",");
                strQuery.Append("MealMenuMasterID = " + oneMealMenuData.MealMenuMasterID + DBService.GetSqlUpdateAdd());
                strQuery.Append("WHERE MealMenuDataID = " + oneMealMenuData.MealMenuDataID);
            }

            try
            {
                NpgsqlCommand dbCommand = posGreService.GetCommand(strQuery.ToString());
                dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();

                if (isInsert)
                {
                    // Writes id back to the counter only when an insert succeeded; updates leave
                    // the counter alone.
                    ContlorNewManageer.SetContolor("controlMealMenuDataId", id);
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
                // 0 marks failure, and it cannot collide with a real ID here because the insert
                // branch is taken only for ID 0.
                return 0;
            }

            // On success this is the newly assigned ID for an insert or the unchanged ID for an
            // update.
            return oneMealMenuData.MealMenuDataID;
        }

        /// <summary>
        /// 1食献立情報を保存を行う
        /// </summary>
        /// <param name="oneMealMenuData"></param>
        /// <returns></returns>
        public int Save(string pGroupCode, OneMealMenuData oneMealMenuData)
        {
            // Decides between insert and update by checking whether a row with the object's
            // MealMenuDataID exists, rather than by testing for 0 as SaveCSVMealData does. It
            // returns the saved row's ID, or -1 when the save fails or affects anything other than
            // exactly one row.
            PosGreService posGreService = new PosGreService();
            int retValue = 0;
            bool isInsert = false;
            StringBuilder strQuery = new StringBuilder();
            // This existence check runs outside the try block, so an error here throws to the
            // caller instead of returning -1.
            string sSQL = "SELECT count(*) from OneMealMenuData WHERE  MealMenuDataID = " + oneMealMenuData.MealMenuDataID;
            NpgsqlCommand dbCommand = posGreService.GetCommand(sSQL);
            retValue = NMService.ConvertToInt(dbCommand.ExecuteScalar().ToString());
            dbCommand.Dispose();

            int id = 0;
            // The counter is read on both paths, even though only the insert uses it.
            id = ContlorNewManageer.GetContolor("controlMealMenuDataId");

            if (retValue == 0)
            {
                // The INSERT has no column list, so the values must follow the table's column
                // order: group code, ID, day menu, time zone, master, then whatever
                // DBService.GetSqlInsertAdd adds.
                strQuery.Append("INSERT INTO OneMealMenuData VALUES(" + DBService.GetSqlGroupCode());
                // The new row gets the counter value, not the object's own MealMenuDataID.
                strQuery.Append(id + ",");
                strQuery.Append(oneMealMenuData.DayMenuDataID + ",");
                strQuery.Append(oneMealMenuData.TimeZoneID + ",");
                strQuery.Append(oneMealMenuData.MealMenuMasterID + DBService.GetSqlInsertAdd() + ")");
                isInsert = true;
            }
            else
            {
                // The update path keeps the existing ID and rewrites the other three columns.
                strQuery.Append("UPDATE OneMealMenuData SET ");
                strQuery.Append("OneDayMenuID = " + oneMealMenuData.DayMenuDataID + ",");
                strQuery.Append("TimeZoneID = " + oneMealMenuData.TimeZoneID + ",");
                strQuery.Append("MealMenuMasterID = " + oneMealMenuData.MealMenuMasterID + DBService.GetSqlUpdateAdd());
                strQuery.Append("WHERE MealMenuDataID = " + oneMealMenuData.MealMenuDataID);
            }
            
            try
            {
                NpgsqlCommand dbCommand2 = posGreService.GetCommand(strQuery.ToString());
                retValue = dbCommand2.ExecuteNonQuery();
                dbCommand2.Dispose();

                // Writes id back to the counter whenever a row was affected, on the update path as
                // well as the insert path.
                if (retValue > 0)
                {
                    ContlorNewManageer.SetContolor("controlMealMenuDataId", id);
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
                retValue = 0;
            }

            // For example, inserting with counter value 41 returns 41, updating existing row 12
            // returns 12, and a failed or zero-row statement returns -1.
            if (retValue == 1)
            {
                if (isInsert)
                {
                    retValue = id;
                }
                else
                {
                    retValue = oneMealMenuData.MealMenuDataID;
                }

                return retValue;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// IDを元に献立メニューマスタのIDを返す
        /// </summary>
        /// <param name="OneDayMenuID"></param>
        /// <returns></returns>
        public int GetMealMenuMasterID(string pGroupCode, int OneDayMenuID)
        {
            // Returns the smallest master ID among the meals of one day menu, or 0 when the query
            // fails. For example, masters 7, 3 and 9 give 3.
            NpgsqlDataReader r_dtrRecord = null;
            PosGreService posGreService = new PosGreService();
            int iReturn = 0;
            try
            {
                // MIN always returns one row, holding NULL when the day has no meals. Read
                // therefore succeeds, and GetInt is called with the fallback 0.
                string strWhere = "SELECT MIN(MealMenuMasterID) AS ID FROM OneMealMenuData WHERE  OneDayMenuID = " + OneDayMenuID;
                using (NpgsqlCommand dbCommand = posGreService.GetCommand(strWhere))
                {
                    using (r_dtrRecord = dbCommand.ExecuteReader())
                    {
                        if (r_dtrRecord.Read())
                        {
                            iReturn = DBService.GetInt("ID", 0, r_dtrRecord);
                        } 

                        r_dtrRecord.Close();
                    }
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            }
            return iReturn;
        }

        /// <summary>
        /// 同名の他のアイテムを持っているものに移す 
        /// </summary>
        /// <param name="NewId"></param>
        /// <param name="OldId"></param>
        /// <returns>0以外は更新・-1は異常</returns>
        public int IdChg(string pGroupCode, int NewId, int OldId)
        {
            // Repoints all meal rows from master OldId to master NewId. It returns the number of
            // rows changed, so 0 means nothing matched and -1 means the update failed.
            PosGreService posGreService = new PosGreService();
            StringBuilder query = new StringBuilder();
            // DBService.GetSqlUpdateAdd text is placed between the new master ID and the WHERE
            // clause.
            query.Append("UPDATE OneMealMenuData SET MealMenuMasterID = " + NewId + DBService.GetSqlUpdateAdd() + " WHERE MealMenuMasterID = " + OldId);
            try
            {
                NpgsqlCommand dbCommand = posGreService.GetCommand(query.ToString());
                int retValue = dbCommand.ExecuteNonQuery();

                if(dbCommand != null)
                  dbCommand.Dispose();

                // The command is disposed before returning on success; on the exception path it is
                // not reached.
                return retValue;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
                return -1;
            }
        }

        /// <summary>
        /// コピーを行う
        /// </summary>
        /// <param name="NewId"></param>
        /// <param name="OneDayMenuID"></param>
        /// <param name="MealMenuMasterID"></param>
        /// <returns></returns>
        public int CopySave(string pGroupCode, int NewId, int OneDayMenuID, int MealMenuMasterID)
        {
            // Copies every meal of day OneDayMenuID into day NewId. Meals whose master has
            // displayflag true get new data rows that still point to the same shared master. Meals
            // with displayflag false get a new master row, a new data row pointing to it, and
            // copies of their dish rows through OneItemMenuDataDL.ItemCopy.
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader r_dtrRecord = null;
            PosGreService posGreService = new PosGreService();
            string strWhere = "";
            string strQuery = "";
            // Reset to 0 before the second phase, so the return value counts only the duplicated
            // non-displayed meals. For example, 3 displayed and 2 non-displayed meals return 2.
            int iReturnCount;
            int iMasterID = 0;
            int iMeMasterID = 0;
            List<OneMealMenuData> DataObjList = new List<OneMealMenuData>();
            List<OneMealMenuData> NMDataObjList = new List<OneMealMenuData>();
            List<OneMealMenuMaster> NMMasterObjList = new List<OneMealMenuMaster>();

            // NewId is selected as a constant aliased OneDayMenuID, so FillDataRecord puts the
            // target day straight into DayMenuDataID. The source MealMenuDataID is read too, but a
            // fresh ID replaces it at insert.
            strWhere = "SELECT " + NewId + " AS OneDayMenuID, OneMealMenuData.TimeZoneID, OneMealMenuData.MealMenuDataID, OneMealMenuData.MealMenuMasterID, ";					
            // The master columns use lowercase names so that FillMenuDataRecord can read them from
            // the same row.
            strWhere += " OneMealMenuMaster.menudate, OneMealMenuMaster.foodkindcode, OneMealMenuMaster.menuname, OneMealMenuMaster.furigana, OneMealMenuMaster.scrappageflag, OneMealMenuMaster.remarks, OneMealMenuMaster.ImageFileName,  OneMealMenuMaster.displayflag, OneMealMenuMaster.calorietargetrate,";
            strWhere += " OneMealMenuMaster.proteintargetrate, OneMealMenuMaster.fattargetrate, OneMealMenuMaster.sugartargetrate, OneMealMenuMaster.salttargetrate, OneMealMenuMaster.noofpersons, OneMealMenuMaster.weightchangeflag";
            strWhere += " FROM OneMealMenuData INNER JOIN OneMealMenuMaster ON OneMealMenuData.MealMenuMasterID = OneMealMenuMaster.MealMenuMasterID  ";
            strWhere += " WHERE (OneMealMenuData.OneDayMenuID=" + OneDayMenuID + " ) " ;
            // The copies are processed in time-zone order, then by source ID, so the new IDs are
            // handed out in that order.
            strWhere += " ORDER BY OneMealMenuData.TimeZoneID, OneMealMenuData.MealMenuDataID";

            try 
            {
                using (dbCommand = posGreService.GetCommand(strWhere))
                {
                    using (r_dtrRecord = dbCommand.ExecuteReader())
                    {
                        if (r_dtrRecord.HasRows)
                        {
                            DataObjList = new List<OneMealMenuData>();
                            
                            while (r_dtrRecord.Read())
                            {
                                OneMealMenuData ObjData = this.FillDataRecord(r_dtrRecord);
                                // The same row is mapped twice: once as the meal data row and once
                                // as its master.
                                OneMealMenuMaster ObjNDMData = this.FillMenuDataRecord(r_dtrRecord);

                                // The two non-displayed lists grow together, so index i of
                                // NMDataObjList belongs to index i of NMMasterObjList; the second
                                // phase relies on that pairing.
                                if (ObjNDMData.Displayflag)
                                    DataObjList.Add(ObjData);
                                else
                                {
                                    NMDataObjList.Add(ObjData);
                                    NMMasterObjList.Add(ObjNDMData);
                                }                            
                            }
                        } 

                        r_dtrRecord.Close();
                        dbCommand.Dispose();
                    }
                }

                iReturnCount = 0;
                List<int> MealMenuMasterIDList = new List<int>();

                if (DataObjList.Count > 0)
                {
                    // The counter is read once and then advanced locally for each insert.
                    iMasterID = ContlorNewManageer.GetContolor("controlMealMenuDataId");
 
                    foreach (OneMealMenuData MasterData in DataObjList)
                    {
                        strQuery = "INSERT INTO OneMealMenuData (" + DBService.GetSqlGroupCodeName() + "MealMenuDataID, OneDayMenuID, TimeZoneID, MealMenuMasterID" + DBService.GetSqlInsertName() + " ) ";
                        strQuery += " VALUES(" + DBService.GetSqlGroupCode() + iMasterID + "," + MasterData.DayMenuDataID + "," + MasterData.TimeZoneID + "," + MasterData.MealMenuMasterID + DBService.GetSqlInsertAdd() + ")";
                        try
                        {
                            using (dbCommand = posGreService.GetCommand(strQuery))
                            {
                                dbCommand.ExecuteNonQuery();
                            }
                            // Recorded for each copied displayed meal; the list is not read later
                            // in this method.
                            MealMenuMasterIDList.Add(MasterData.MealMenuMasterID);
                            iMasterID = iMasterID + 1;
                            iReturnCount = iReturnCount + 1;
                        }
                        catch
                        {
                            // The first failed insert rolls back through DBService and returns -1
                            // at once, before the counter is saved, so the counter is not
                            // advanced.
                            DBService.RollbackTrans();
                            return -1;
                        }
                    }
                    // Stores the next unused ID. For example, starting at 100 with three inserts
                    // stores 103.
                    if(iReturnCount > 0 )
                     ContlorNewManageer.SetContolor("controlMealMenuDataId", iMasterID);

                    if (dbCommand != null)
                        dbCommand.Dispose();              
                }

                iReturnCount = 0;
                int intcount = 0;
                if (NMMasterObjList.Count > 0)
                {
                    // Both counters are read after the first phase has saved its own, so the data
                    // IDs continue from where that phase ended.
                    iMeMasterID = ContlorNewManageer.GetContolor("controlMealMenuMasterId");
                    iMasterID = ContlorNewManageer.GetContolor("controlMealMenuDataId");

                    foreach (OneMealMenuMaster mMasterData in NMMasterObjList)
                    {
                        // Counts from 1, so intcount - 1 below is the index of this master's
                        // paired data row.
                        intcount = intcount + 1;

                        strQuery = "INSERT INTO OneMealMenuMaster (" + DBService.GetSqlGroupCodeName() + "mealmenumasterid,menudate,foodkindcode,menuname,furigana,scrappageflag,remarks,imagefilename,displayflag,calorietargetrate,proteintargetrate,fattargetrate,sugartargetrate,salttargetrate,noofpersons,weightchangeflag" + DBService.GetSqlInsertName() + " ) ";
                        // The text fields are bound as parameters; dates go through
                        // DBService.GetSqlDate, and the numbers and flags are concatenated
                        // directly.
                        strQuery += " VALUES(" + DBService.GetSqlGroupCode() + iMeMasterID + "," + DBService.GetSqlDate(mMasterData.MenuDate) + "," + mMasterData.FoodKindCode + ",@MenuName,@Furigana," + mMasterData.ScrappageFlag + ",@Remarks,@ImageFileName," + mMasterData.Displayflag + "," + mMasterData.CalorieTargetRate + "," + mMasterData.ProteinTargetRate + "," + mMasterData.FatTargetRate + "," + mMasterData.SugarTargetRate + "," + mMasterData.SaltTargetRate + "," + mMasterData.NoOfPersons + "," + mMasterData.WeightchangeFlag + DBService.GetSqlInsertAdd() + ")";

                        using (dbCommand = posGreService.GetCommand(strQuery))
                        {
                            // Null text is stored as an empty string.
                            dbCommand.Parameters.AddWithValue("@MenuName", mMasterData.MenuName ?? "");
                            dbCommand.Parameters.AddWithValue("@Furigana", mMasterData.Furigana ?? "");
                            dbCommand.Parameters.AddWithValue("@Remarks", mMasterData.Remarks ?? "");
                            dbCommand.Parameters.AddWithValue("@ImageFileName", mMasterData.ImageFileName ?? "");
                            dbCommand.ExecuteNonQuery();
                        } 

                        strQuery = "INSERT INTO OneMealMenuData (" + DBService.GetSqlGroupCodeName() + "MealMenuDataID, OneDayMenuID, TimeZoneID, MealMenuMasterID" + DBService.GetSqlInsertName() + " ) ";
                        // The new data row points to the newly created master iMeMasterID, not to
                        // the source master.
                        strQuery += " VALUES(" + DBService.GetSqlGroupCode() + iMasterID + "," + NMDataObjList[intcount - 1].DayMenuDataID + "," + NMDataObjList[intcount - 1].TimeZoneID + "," + iMeMasterID + DBService.GetSqlInsertAdd() + ")";

                        using (dbCommand = posGreService.GetCommand(strQuery))
                        {
                            dbCommand.ExecuteNonQuery();
                        } 

                        // Copies the dish rows of the source master onto the new master, after the
                        // new master row exists.
                        using (OneItemMenuDataDL objOneItemDL = new OneItemMenuDataDL())
                        {
                            objOneItemDL.ItemCopy(pGroupCode, mMasterData.MealMenuMasterID, iMeMasterID);
                        }

                        // Both local counters advance together, one per duplicated meal.
                        iMeMasterID = iMeMasterID + 1;
                        iMasterID = iMasterID + 1;
                        iReturnCount = iReturnCount + 1;
                    }

                    // Both counters are saved only after the loop completes. An exception partway
                    // through goes to the outer catch, which rolls back without saving them.
                    ContlorNewManageer.SetContolor("controlMealMenuMasterId", iMeMasterID);
                    ContlorNewManageer.SetContolor("controlMealMenuDataId", iMasterID);

                    if(dbCommand != null)
                        dbCommand.Dispose();
                }

                return iReturnCount;
            }
            catch (Exception e)
            {
                // Any other error, including one in the second phase, is logged and rolled back,
                // and the method returns -1.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
                DBService.RollbackTrans();
                return -1;
            }
        }

        /// <summary>
        /// 1食マスタの削除
        /// </summary>
        /// <param name="DayMenuID"></param>
        /// <returns></returns>
        public Boolean Delete(string pGroupCode, int DayMenuID)
        {
            // Deletes all meal rows of day DayMenuID, then deletes the masters of that day whose
            // displayflag is false. Displayed masters are left in place because, as CopySave
            // shows, other days can share them. It returns true on success and false after a
            // rollback.
            PosGreService posGreService = new PosGreService();
            Boolean blnFlag = false;
            // BeginTrans reports whether a transaction was started; commit and rollback below run
            // only when it was.
            blnFlag = DBService.BeginTrans();
            string strQuery = "";

            //1食マスタ情報を削除する前に、1食データ情報を削除する。
            strQuery = "DELETE FROM OneMealMenuData WHERE OneDayMenuID=" + DayMenuID.ToString();
            try
            {
                List<OneMealMenuMaster> iMMMObject;
                // The day's masters are fetched before the data rows are deleted; swapping the
                // order would run this lookup after those rows are gone.
                using (OneMealMenuMasterDL objData = new OneMealMenuMasterDL())
                {
                    iMMMObject = objData.GetList(pGroupCode, DayMenuID);
                }
                // Removes the meal rows first, so the master deletions that follow do not leave
                // data rows pointing at deleted masters.
                posGreService.GetCommand(strQuery).ExecuteNonQuery();

                if (iMMMObject != null)
                {
                    foreach (var NDMData in iMMMObject)
                    {
                        if (NDMData.Displayflag == false)
                        {
                            using (OneMealMenuMasterDL objNDMData = new OneMealMenuMasterDL())
                            {
                                // The first master that fails to delete rolls everything back,
                                // including the meal-row delete, and ends the method with false.
                                if (!objNDMData.Delete(pGroupCode, NDMData.MealMenuMasterID))
                                {
                                    if(blnFlag)
                                        DBService.RollbackTrans();
                                    return false;
                                }
                            }
                        }
                    }
                }

                // Commits only when this method started the transaction.
                if (blnFlag)
                {
                    DBService.CommitTrans();
                }

                return true;
            }
            catch (Exception e)
            {
                // Errors are logged, rolled back when a transaction was started, and reported as
                // false.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
                if(blnFlag)
                    DBService.RollbackTrans();
                return false;
            }
        }
        #region プライベートメソッド
        /// <summary>
        /// 1食献立情報抽出レコードを戻り値用クラスに格納
        /// </summary>
        /// <param name="r_dtrRecord">抽出レコード</param>
        /// <returns>設定値</returns>
        private OneMealMenuData FillDataRecord(NpgsqlDataReader r_dtrRecord) 
        {
            // Maps the four OneMealMenuData columns; the OneDayMenuID column goes into
            // DayMenuDataID. It is used by the SELECT * queries and by CopySave's joined query,
            // and any other columns in the row are ignored.
            return new OneMealMenuData() 
            { 
                MealMenuDataID = DBService.GetInt("MealMenuDataID", 0, r_dtrRecord) 
                , MealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord)
                , TimeZoneID = DBService.GetInt("TimeZoneID", 0, r_dtrRecord)
                , DayMenuDataID = DBService.GetInt("OneDayMenuID", 0, r_dtrRecord)
                
            };
        }
        private OneMealMenuMaster FillMenuDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Maps the master columns selected by CopySave. Dates fall back to today, text to an
            // empty string and numbers to 0. Both flags are read as int and cast to byte, so any
            // value above 255 wraps around; for example, 256 becomes 0.
            return new OneMealMenuMaster() 
            { 
                MealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord)
                , MenuDate = DBService.GetDateTime("menudate", DateTime.Today, r_dtrRecord)
                , FoodKindCode = DBService.GetInt("foodkindcode", 0, r_dtrRecord)
                , MenuName = DBService.GetString("menuname", "", r_dtrRecord)
                , Furigana = DBService.GetString("furigana", "", r_dtrRecord)
                , ScrappageFlag = (byte)DBService.GetInt("scrappageflag", 0, r_dtrRecord)
                , Remarks = DBService.GetString("remarks", "", r_dtrRecord)
                , ImageFileName = DBService.GetString("ImageFileName", "", r_dtrRecord)
                , Displayflag = DBService.GetBool("displayflag", false, r_dtrRecord)
                , CalorieTargetRate = DBService.GetDouble("calorietargetrate", 0, r_dtrRecord)
                , ProteinTargetRate = DBService.GetDouble("proteintargetrate", 0, r_dtrRecord)
                , FatTargetRate = DBService.GetDouble("fattargetrate", 0, r_dtrRecord)
                , SugarTargetRate = DBService.GetDouble("sugartargetrate", 0, r_dtrRecord)
                , SaltTargetRate = DBService.GetDouble("salttargetrate", 0, r_dtrRecord)
                , NoOfPersons =  DBService.GetInt("noofpersons", 0, r_dtrRecord)
                , WeightchangeFlag= (byte)DBService.GetInt("WeightchangeFlag", 0, r_dtrRecord)
            };
        }
        #endregion
   }
}
