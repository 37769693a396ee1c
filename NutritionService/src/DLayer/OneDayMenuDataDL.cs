/*
 * Reads, writes, copies and deletes one-day menu rows (table onedaymenudata) in PostgreSQL through
 * Npgsql. It also reads those rows joined down through meals, dishes, dish materials and food
 * ingredient tables, for week views, allergy lists, reports and per-person nutrient figures. Each
 * public method builds an SQL string, takes a command from a fresh PosGreService, reads rows with
 * a data reader and maps each row through one of the private Fill helpers near the end of the
 * class. Most methods log exceptions through LogTblManager and return their default or partly
 * built result instead of throwing. New menu IDs come from the ContlorNewManageer counter named
 * controldaymenuid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Npgsql;
using System.Text;
using System.Reflection;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;

namespace NutritionService.DLayer {

	/// <summary>
	// クラス                    ： OneDayMenuDataDL
	// メソッド名                ： GetItem
	// メソッド機能              ： １日献立献立データ情報を取得する
	/// </summary>
	public class OneDayMenuDataDL : IDisposable
	{
		#region 週メニュー情報取得
		/// <summary>
		/// Lists the dishes of one day menu for a week view: one row per dish and time zone,
		/// carrying the highest Allergy value among the dish's foods, ordered by TimeZoneID then
		/// OrderNo. The query does not return the week-view day number, so rOneDayMenuMasterID.Day
		/// is stamped onto every returned row. An empty list comes back both when the menu has no
		/// dishes and when the query fails, so the result alone does not tell the two apart.
		/// </summary>
		public List<OneDayWeekMenu> GetWeekItem(string pGroupCode, WeepPrintId rOneDayMenuMasterID)
		{
			NpgsqlCommand ctrCommand;
			NpgsqlDataReader dtrRecord;
			// A new PosGreService is created on every call, and the class holds no connection
			// field, so these methods share no database state through the instance.
			PosGreService conPosGreService = new PosGreService();
			// The list is created before the try so the catch block can return it; a failure in
			// the middle of reading returns the rows read so far.
			List<OneDayWeekMenu> lstItem = new List<OneDayWeekMenu>();
			try
			{
				// Max(Allergy) together with the GROUP BY below folds the material rows of a dish
				// into one row. AllergyKbn is a grouping column from a left-joined table, so a
				// dish whose foods hit several allergy categories yields one row per distinct
				// AllergyKbn, and foods with no allergy record group under a null AllergyKbn.
				// Example: a dish made of foods with Allergy 0 and 3 and no allergy records
				// returns one row with Allergy 3.
				string strSQL = "SELECT onedaymenudata.OneDayMenuID AS DayDataMenuID, onedaymenudata.MenuDate AS DayDate, oneitemmenumaster.MenuName AS ItemName, Max(foodingredientchart.Allergy) AS Allergy, onemealmenudata.TimeZoneID, oneitemmenudata.OrderNo, allergymaster.AllergyKbn, oneitemmenumaster.OneItemMenuMasterID AS ItemMenuId ";
				// The LEFT JOINs to foodallergydata and allergymaster keep foods that have no
				// allergy record; with inner joins there, those foods would drop out, and with
				// them any dish made only of such foods.
				strSQL += " FROM(oneitemmenumaster INNER JOIN(((oneitemmenumaterialmaster INNER JOIN foodingredientchart ON oneitemmenumaterialmaster.FoodNumber = foodingredientchart.FoodNumber) LEFT JOIN foodallergydata ON foodingredientchart.FoodID = foodallergydata.FoodID)";
				// Besides the IDs, these joins also match GroupCode between the day, meal and dish
				// tables, so links are only followed within one group.
				strSQL += " LEFT JOIN allergymaster ON foodallergydata.AllergyCategory = allergymaster.AllergyCategory) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenumaterialmaster.OneItemMenuMasterID AND oneitemmenumaster.GroupCode = oneitemmenumaterialmaster.GroupCode) INNER JOIN(((onedaymenudata INNER JOIN onemealmenudata ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID AND onedaymenudata.GroupCode = onemealmenudata.GroupCode)";
				strSQL += " INNER JOIN(onemealmenumaster INNER JOIN oneitemmenudata ON onemealmenumaster.MealMenuMasterID = oneitemmenudata.MealMenuMasterID AND onemealmenumaster.GroupCode = oneitemmenudata.GroupCode) ON onemealmenudata.MealMenuMasterID = onemealmenumaster.MealMenuMasterID AND onemealmenudata.GroupCode = onemealmenumaster.GroupCode) INNER JOIN foodkindmaster ON onedaymenudata.FoodKindCode = foodkindmaster.FoodKindCode) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID AND oneitemmenumaster.GroupCode = oneitemmenudata.GroupCode";
				// Only oneitemmenumaster is filtered by the caller's group code here; the other
				// menu tables are tied to it through the GroupCode equalities in the join
				// conditions.
				strSQL += " WHERE " + DBService.SetWhereGroupCode("oneitemmenumaster", pGroupCode);
				strSQL += " GROUP BY onedaymenudata.OneDayMenuID, onedaymenudata.MenuDate, oneitemmenumaster.MenuName, onemealmenudata.TimeZoneID, oneitemmenudata.OrderNo, allergymaster.AllergyKbn, oneitemmenumaster.OneItemMenuMasterID ";
				// The day-menu filter sits in HAVING. Because OneDayMenuID is a grouping column,
				// this keeps the same rows a WHERE condition would. The Id value is concatenated
				// into the SQL text as a number.
				strSQL += " HAVING (((onedaymenudata.OneDayMenuID)=" + rOneDayMenuMasterID.Id + "))";
				// Meals come out in time-zone order and dishes by OrderNo within each meal, which
				// is the display order the week view receives.
				strSQL += " ORDER BY onemealmenudata.TimeZoneID, oneitemmenudata.OrderNo";
				using (ctrCommand = conPosGreService.GetCommand(strSQL))
				{
					using (dtrRecord = ctrCommand.ExecuteReader())
					{
						if (dtrRecord.HasRows)
						{
							while (dtrRecord.Read())
							{
								// FillWeekDataRecord turns the numeric Allergy maximum into a mark
								// string and copies the caller's day number onto the row.
								lstItem.Add(FillWeekDataRecord(dtrRecord, rOneDayMenuMasterID.Day));
							}
						}
						dtrRecord.Close();
					}
				}
				return lstItem;
			}
			catch (Exception err)
			{
				// The log entry names this class and the current method, then the exception is
				// swallowed and the list built so far is returned.
				LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
					+ MethodInfo.GetCurrentMethod().Name, err.Message);
				return lstItem;
			}
		}
		#endregion
		#region 週単位品目情報取得
		/// <summary>
		/// Lists which foods each dish of one day menu uses, one entry per distinct combination of
		/// time zone, dish and food. Only the dish ID and food ID are copied into the result;
		/// TimeZoneID serves only for grouping and ordering. The result is an empty list when
		/// nothing matches or the query fails.
		/// </summary>
		public List<DayWeekMenuFood> GetFoodList(int menuId)
		{
			NpgsqlCommand ctrCommand;
			NpgsqlDataReader dtrRecord;
			PosGreService conPosGreService = new PosGreService();
			List<DayWeekMenuFood> lstFood = new List<DayWeekMenuFood>();
			try
			{
				string strSQL = "SELECT onemealmenudata.TimeZoneID, oneitemmenumaster.OneItemMenuMasterID AS ItemMenuId, foodingredientchart.FoodID ";
				// Unlike GetWeekItem, the joins here match on IDs only and no group-code condition
				// is added, so rows are picked by OneDayMenuID alone.
				strSQL += " FROM(oneitemmenumaster INNER JOIN(oneitemmenumaterialmaster INNER JOIN foodingredientchart ON oneitemmenumaterialmaster.FoodNumber = foodingredientchart.FoodNumber) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenumaterialmaster.OneItemMenuMasterID) INNER JOIN((onedaymenudata INNER JOIN onemealmenudata ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID) INNER JOIN(onemealmenumaster INNER JOIN oneitemmenudata ON onemealmenumaster.MealMenuMasterID = oneitemmenudata.MealMenuMasterID) ON onemealmenudata.MealMenuMasterID = onemealmenumaster.MealMenuMasterID) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID ";
				// GROUP BY without aggregates acts as DISTINCT, so a food used twice in the same
				// dish and time zone appears once. OneDayMenuID is grouped so that the HAVING
				// clause can filter on it.
				strSQL += " GROUP BY onemealmenudata.TimeZoneID, oneitemmenumaster.OneItemMenuMasterID, foodingredientchart.FoodID, onedaymenudata.OneDayMenuID ";
				strSQL += " HAVING (((onedaymenudata.OneDayMenuID)=" + menuId + ")) ";
				// Ordered by time zone then FoodID, so the same food can appear again under a
				// later time zone or under another dish.
				strSQL += " ORDER BY onemealmenudata.TimeZoneID, foodingredientchart.FoodID";
				using (ctrCommand = conPosGreService.GetCommand(strSQL))
				{
					using (dtrRecord = ctrCommand.ExecuteReader())
					{
						if (dtrRecord.HasRows)
						{
							while (dtrRecord.Read())
							{
								// Each entry carries only ItemMenuId and FoodId, both read with 0
								// as the fallback value passed to DBService.GetInt.
								DayWeekMenuFood fd = new DayWeekMenuFood();
								fd.ItemMenuId = DBService.GetInt("ItemMenuId", 0, dtrRecord);
								fd.FoodId = DBService.GetInt("FoodID", 0, dtrRecord);
								lstFood.Add(fd);
							}
						}
						dtrRecord.Close();
					}
				}
				return lstFood;
			}
			catch (Exception err)
			{
				// As in the other readers here, a failure is logged and the partly filled list is
				// returned instead of an exception.
				LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
					+ MethodInfo.GetCurrentMethod().Name, err.Message);
				return lstFood;
			}
		}
		#endregion
		#region 献立アレルギー情報取得
		/// <summary>
		/// Lists every material of every dish in one day menu together with its allergy data: day
		/// header fields, dish name, food, quantity consumed, allergy category and AllergyKbn. Rows
		/// are not aggregated, so a food linked to several allergy categories appears once per
		/// category. A food with no allergy record appears once with null category fields. The
		/// result is empty when nothing matches and on error.
		/// </summary>
		public List<OneDayMenuAllergy> GetAllergyItem(int rOneDayMenuMasterID)
		{
			NpgsqlCommand ctrCommand;
			NpgsqlDataReader dtrRecord;
			PosGreService conPosGreService = new PosGreService();
			List<OneDayMenuAllergy> lstItem = new List<OneDayMenuAllergy>();
			try
			{
				string strSQL = "SELECT onedaymenudata.OneDayMenuID, onedaymenudata.MenuDate AS DayDate, onedaymenudata.MenuName AS DayName, foodkindmaster.FoodKindName AS KindName, oneitemmenumaster.MenuName AS ItemName, foodingredientchart.FoodID, foodingredientchart.FoodName, oneitemmenumaterialmaster.QuantityConsumed, foodingredientchart.Allergy, foodallergydata_1.AllergyCategory, allergymaster_2.AllergyKbn, onemealmenudata.TimeZoneID";
				// foodallergydata and allergymaster are wrapped in SELECT * subqueries aliased
				// foodallergydata_1 and allergymaster_2. The outer column list refers to those
				// aliases, so renaming one means renaming it in both places.
				strSQL += " FROM (((oneitemmenumaster INNER JOIN (oneitemmenumaterialmaster INNER JOIN foodingredientchart ON oneitemmenumaterialmaster.FoodNumber = foodingredientchart.FoodNumber) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenumaterialmaster.OneItemMenuMasterID) INNER JOIN (((onedaymenudata INNER JOIN onemealmenudata ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID) INNER JOIN (onemealmenumaster INNER JOIN oneitemmenudata ON onemealmenumaster.MealMenuMasterID = oneitemmenudata.MealMenuMasterID) ON onemealmenudata.MealMenuMasterID = onemealmenumaster.MealMenuMasterID) INNER JOIN foodkindmaster ON onedaymenudata.FoodKindCode = foodkindmaster.FoodKindCode) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID)" +
					"  LEFT JOIN (SELECT * FROM foodallergydata " + ") AS foodallergydata_1 ON foodingredientchart.FoodID = foodallergydata_1.FoodID) LEFT JOIN (SELECT * FROM allergymaster " + ") AS allergymaster_2 ON foodallergydata_1.AllergyCategory = allergymaster_2.AllergyCategory";
				// Group scoping uses the parameterless DBService.GetWhereGroupCode on six of the
				// joined tables, so the group code comes from DBService rather than from an
				// argument. foodingredientchart, foodkindmaster and the allergy tables get no
				// group condition.
				strSQL += "  WHERE onedaymenudata.OneDayMenuID =" + rOneDayMenuMasterID + " AND " + DBService.GetWhereGroupCode("oneitemmenumaster") + " AND " + DBService.GetWhereGroupCode("oneitemmenumaterialmaster") + " AND " + DBService.GetWhereGroupCode("onemealmenudata") + "  AND " + DBService.GetWhereGroupCode("onemealmenumaster") + " AND " + DBService.GetWhereGroupCode("onedaymenudata") + " AND " + DBService.GetWhereGroupCode("oneitemmenudata");
				// Within a dish, materials follow their OrderNo, with OneItemMenuMaterialMasterID
				// as tie-breaker, so two materials with equal OrderNo still come out in a fixed
				// order.
				strSQL += "  ORDER BY onemealmenudata.TimeZoneID, oneitemmenudata.OrderNo, oneitemmenumaterialmaster.OrderNo, oneitemmenumaterialmaster.OneItemMenuMaterialMasterID";
				using (ctrCommand = conPosGreService.GetCommand(strSQL))
				{
					using (dtrRecord = ctrCommand.ExecuteReader())
					{
						if (dtrRecord.HasRows)
						{
							while (dtrRecord.Read())
							{
								lstItem.Add(FillAllergyDataRecord(dtrRecord));
							}
						}
						dtrRecord.Close();
					}
				}
				return lstItem;
			}
			catch (Exception err)
			{
				LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
					+ MethodInfo.GetCurrentMethod().Name, err.Message);
				return lstItem;
			}
		}
		#endregion
        #region 情報取得
        /// <summary>
        /// 情報取得
        /// </summary>
        /// <param name="oneDayMenuID">一日献立コード</param>
        /// <returns>一日献立データクラス</returns>
        public OneDayMenuData GetItem(int oneDayMenuID)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            OneDayMenuData ctrOneDayMenuData = null;

            try
            {
                // Selects the day row by ID within the current group. Because of SELECT *,
                // FillDataRecord reads the table's own column names.
                string strSQL = "SELECT * FROM onedaymenudata WHERE OneDayMenuID = " + oneDayMenuID +
                                " AND " + DBService.GetWhereGroupCode("onedaymenudata");
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        // Only the first row is mapped. The method returns null when no row
                        // matches and also when the query throws, since ctrOneDayMenuData stays
                        // null in both cases.
                        if (dtrRecord.Read())
                        {
                            ctrOneDayMenuData = FillDataRecord(dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                return ctrOneDayMenuData;
            }
            catch (Exception err)
            {
                // On error the log entry names this class and method, and null or the already
                // mapped object is returned.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return ctrOneDayMenuData;
            }
        }
        #endregion
        #region 献立コードリスト取得
        /// <summary>
        /// Returns, in ascending order, the IDs of day menus that contain at least one food with
        /// Allergy greater than 0. Grouping is by day menu and Allergy value, so an ID repeats once
        /// per distinct positive Allergy value: a menu 7 whose foods carry Allergy 2 and 5
        /// contributes 7 twice. Callers wanting each ID once need to collapse the repeats.
        /// </summary>
        public List<int> GetAllergyList()
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            List<int> lstOneDayMenuData = new List<int>();
            // The SQL is assembled before the try block; only execution and reading are guarded by
            // it.
            string strSQL = "";
            strSQL = "SELECT onedaymenudata.OneDayMenuID, foodingredientchart_1.Allergy";
            // Because foodkindmaster is joined with INNER JOIN, a day menu whose FoodKindCode has
            // no foodkindmaster row is not listed, even if its foods carry allergies.
            strSQL += " FROM (oneitemmenumaster INNER JOIN (oneitemmenumaterialmaster INNER JOIN foodingredientchart AS foodingredientchart_1 ON oneitemmenumaterialmaster.FoodNumber = foodingredientchart_1.FoodNumber) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenumaterialmaster.OneItemMenuMasterID) INNER JOIN (((onedaymenudata INNER JOIN onemealmenudata ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID) INNER JOIN (onemealmenumaster INNER JOIN oneitemmenudata ON onemealmenumaster.MealMenuMasterID = oneitemmenudata.MealMenuMasterID) ON onemealmenudata.MealMenuMasterID = onemealmenumaster.MealMenuMasterID) INNER JOIN foodkindmaster ON onedaymenudata.FoodKindCode = foodkindmaster.FoodKindCode) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID";
				strSQL += " WHERE foodingredientchart_1.Allergy > 0 AND " + DBService.GetWhereGroupCode("oneitemmenumaster") + " AND " + DBService.GetWhereGroupCode("oneitemmenumaterialmaster") + " AND " + DBService.GetWhereGroupCode("oneitemmenudata") + " AND " + DBService.GetWhereGroupCode("onemealmenumaster") + " AND " + DBService.GetWhereGroupCode("onemealmenudata") + " AND " + DBService.GetWhereGroupCode("onedaymenudata");
			strSQL += " GROUP BY onedaymenudata.OneDayMenuID, foodingredientchart_1.Allergy ";
			strSQL += " ORDER BY onedaymenudata.OneDayMenuID";
			try
			{
				using (ctrCommand = conPosGreService.GetCommand(strSQL))
				{
					using (dtrRecord = ctrCommand.ExecuteReader())
					{
						while (dtrRecord.Read())
						{
							// Only OneDayMenuID is read; the Allergy column selected beside it
							// only shapes the grouping.
							lstOneDayMenuData.Add(DBService.GetInt("OneDayMenuID", 0, dtrRecord));
						}
						dtrRecord.Close();
					}
				}
				return lstOneDayMenuData;
			}
			catch (Exception err)
			{
				LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
					+ MethodInfo.GetCurrentMethod().Name, err.Message);
				return lstOneDayMenuData;
			}
		}

        /// <summary>
        /// Returns the first Allergy value greater than 0 found among the foods of one day menu. It
        /// returns 0 when none is positive, when no rows match, or when the query fails. The query
        /// has no ORDER BY, so when foods carry different positive values, which one is returned
        /// depends on the row order PostgreSQL produces. Example: rows with Allergy 0, 0, 4, 2 in
        /// that order return 4.
        /// </summary>
        public int GetAllergy(int oneDayMenuID)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            int intResult = 0;
            string strSQL = "";
            strSQL = "SELECT foodingredientchart_1.Allergy";
            strSQL += " FROM (oneitemmenumaster INNER JOIN (oneitemmenumaterialmaster INNER JOIN foodingredientchart AS foodingredientchart_1 ON oneitemmenumaterialmaster.FoodNumber = foodingredientchart_1.FoodNumber) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenumaterialmaster.OneItemMenuMasterID) INNER JOIN (((onedaymenudata INNER JOIN onemealmenudata ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID) INNER JOIN (onemealmenumaster INNER JOIN oneitemmenudata ON onemealmenumaster.MealMenuMasterID = oneitemmenudata.MealMenuMasterID) ON onemealmenudata.MealMenuMasterID = onemealmenumaster.MealMenuMasterID) INNER JOIN foodkindmaster ON onedaymenudata.FoodKindCode = foodkindmaster.FoodKindCode) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID";
            // Uses the same join chain and group filters as GetAllergyList, narrowed to one
            // OneDayMenuID and without the Allergy > 0 condition, so the loop below does that
            // filtering.
            strSQL += " WHERE onedaymenudata.OneDayMenuID= " + oneDayMenuID + " AND " + DBService.GetWhereGroupCode("oneitemmenumaster") + " AND " + DBService.GetWhereGroupCode("oneitemmenumaterialmaster") + " AND " + DBService.GetWhereGroupCode("oneitemmenudata") + " AND " + DBService.GetWhereGroupCode("onemealmenumaster") + " AND " + DBService.GetWhereGroupCode("onemealmenudata") + " AND " + DBService.GetWhereGroupCode("onedaymenudata");
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        while (dtrRecord.Read())
                        {
                            // intResult is overwritten on each row. If the loop ends without a
                            // positive value, it holds the last row's value, which is not
                            // positive.
                            intResult = DBService.GetInt("Allergy", 0, dtrRecord);
                            if (intResult > 0)
                            {
                                // Stops at the first positive value. The reader is closed here,
                                // and the using blocks still dispose reader and command on the way
                                // out.
                                dtrRecord.Close();
                                return intResult;
                            }
                        }
                        dtrRecord.Close();
                    }
                }
                return intResult;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return intResult;
            }
        }

        #endregion
        #region 献立報告情報取得
        /// <summary>
        /// 献立報告情報取得
        /// </summary>
        /// <param name="oneDayMenuID">一日献立コード</param>
        /// <returns>一日献立報告情報クラスリスト</returns>
        public List<FoodKbnReportData> GetReportItems(int oneDayMenuID)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            List<FoodKbnReportData> lstFoodKbnReportData = new List<FoodKbnReportData>();
            string strSQL = "";
            // Collects one row per material of every dish in the day menu, with the food's group,
            // scrap rate, weight-change rate and its FoodKbnData entry. The WHERE clause has no
            // group-code condition. FoodKbnData is left-joined on FoodID, so a food with several
            // FoodKbnData rows appears once per row, and a food with none appears once with a null
            // FoodKbnMasterID.
            strSQL = "SELECT onedaymenudata.GroupCode, onedaymenudata.OneDayMenuID, onedaymenudata.MenuDate, onedaymenudata.MenuName, onedaymenudata.ScrappageFlag, onedaymenudata.WeightchangeFlag, " +
                     " onedaymenudata.FoodKbnGroupID, onedaymenudata.BalanceTargetCode, foodingredientchart_1.FoodID, oneitemmenumaterialmaster.QuantityConsumed, foodingredientchart_1.FoodName, " +
                     " foodingredientchart_1.ScrappageRate, foodingredientchart_1.WeightChangeRate, foodingredientchart_1.FoodGroupID, FoodKbnData.FoodKbnMasterID ";
				strSQL += " FROM ((oneitemmenumaster INNER JOIN ((onedaymenudata INNER JOIN onemealmenudata ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID) INNER JOIN (onemealmenumaster INNER JOIN oneitemmenudata ON onemealmenumaster.MealMenuMasterID = oneitemmenudata.MealMenuMasterID) ON onemealmenudata.MealMenuMasterID = onemealmenumaster.MealMenuMasterID) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID) INNER JOIN (oneitemmenumaterialmaster INNER JOIN foodingredientchart AS foodingredientchart_1 ON oneitemmenumaterialmaster.FoodNumber = foodingredientchart_1.FoodNumber) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenumaterialmaster.OneItemMenuMasterID) LEFT JOIN FoodKbnData ON foodingredientchart_1.FoodID = FoodKbnData.FoodID ";
                strSQL += " WHERE onedaymenudata.OneDayMenuID = " + oneDayMenuID;
                // Sorted by food group, then by FoodKbnMasterID from highest to lowest. Within a
                // group, the rows that FillReportData folds into 20 therefore come before lower
                // IDs. Rows with a null FoodKbnMasterID sort ahead of all others, since PostgreSQL
                // places nulls first in descending order.
                strSQL += " ORDER BY foodingredientchart_1.FoodGroupID, FoodKbnData.FoodKbnMasterID DESC";
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        while (dtrRecord.Read())
                        {
                            // FillReportData maps the row and folds FoodKbnMasterID values of 30
                            // and above into 20.
                            lstFoodKbnReportData.Add(FillReportData(dtrRecord));
                        }
                        dtrRecord.Close();
                    }
                }
                return lstFoodKbnReportData;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return lstFoodKbnReportData;
            }
        }
        #endregion
        #region 情報取得
        /// <summary>
        /// 情報取得
        /// </summary>
        /// <param name="oneDayMenuID">一日献立コード</param>
        /// <returns>一日献立データクラス</returns>
        public OneDayMenuData GetItems(int oneDayMenuID)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            OneDayMenuData ctrOneDayMenuData = null;

            string strSQL = "";

            // Columns get prefixed aliases (day, mealmst, meal, itemdat, item, mata) because
            // several tables share names such as MenuName, Furigana and NoOfPersons. The private
            // Fill helpers read these aliases, so an alias changed here has to be changed in the
            // matching helper as well.
            strSQL = "SELECT foodingredientchart_1.FoodId, onedaymenudata.OneDayMenuID As daymenuid, onedaymenudata.MenuName AS daymenuname, onedaymenudata.MenuDate as daymenudate, onedaymenudata.FoodKindCode as dayfoodkindcode, onedaymenudata.Furigana as dayfurigana, onedaymenudata.ScrappageFlag as dayscrappageflag, onedaymenudata.Remarks as dayremarks, onedaymenudata.NoOfPersons as daynoofpersons, onedaymenudata.WeightchangeFlag as dayweightchangeflag, onedaymenudata.FoodKbnGroupID as dayfoodkbngroupid, onedaymenudata.BalanceTargetCode as daybalancetargetcode,";
            // foodkindmaster.* supplies FoodKindName for FillDataRecordDay. Allergy, ScrappageRate
            // and WeightChangeRate are read per material by FillDataRecordItemMenuMeterialMaster.
            strSQL += " foodkindmaster.*, foodingredientchart_1.Allergy, foodingredientchart_1.ScrappageRate, foodingredientchart_1.WeightChangeRate,";
            strSQL += " oneitemmenudata.ItemMenuID AS itemdatItemMenuID, oneitemmenudata.MealMenuMasterID AS itemdatMealMenuMasterID, oneitemmenudata.OneItemMenuMasterID AS itemdatOneItemMenuMasterID, oneitemmenudata.OrderNo AS itemdatOrderNo,";
            strSQL += " onemealmenumaster.MealMenuMasterID AS mealmstMealMenuMasterID,onemealmenumaster.FoodKindCode AS mealmstFoodKindCode,onemealmenumaster.MenuName AS mealmstMenuName,onemealmenumaster.Furigana AS mealmstFurigana,onemealmenumaster.ScrappageFlag AS mealmstScrappageFlag,";
            strSQL += " onemealmenumaster.ImageFileName  AS mealmstImageFileName, onemealmenumaster.PhotoId  AS mealmstPhotoId, ";
            strSQL += " onemealmenumaster.Displayflag AS mealmstDisplayflag,onemealmenumaster.NoOfPersons AS mealmstNoOfPersons,onemealmenumaster.WeightchangeFlag AS mealmstWeightchangeFlag,onemealmenumaster.FoodKbnGroupID AS mealmstFoodKbnGroupID,onemealmenumaster.BalanceTargetCode AS mealmstBalanceTargetCode,";
            strSQL += " onemealmenudata.MealMenuDataID AS mealMealMenuDataID,onemealmenudata.OneDayMenuID AS mealOneDayMenuID,onemealmenudata.TimeZoneID AS mealTimeZoneID,onemealmenudata.MealMenuMasterID AS mealMealMenuMasterID,";
            strSQL += " oneitemmenumaster.OneItemMenuMasterID,oneitemmenumaster.MenuName AS itemmenuname,oneitemmenumaster.Furigana AS itemfurigana,oneitemmenumaster.ScrappageFlag AS itemscrappageflag,oneitemmenumaster.Remarks AS itemremarks,oneitemmenumaster.ItemClassificationID1,oneitemmenumaster.ItemClassificationID2,oneitemmenumaster.ItemClassificationID3,oneitemmenumaster.ItemClassificationID4,oneitemmenumaster.Recipe,oneitemmenumaster.ImageFileName AS itemimagefilename,oneitemmenumaster.DisplayFlag AS itemdisplayflag,oneitemmenumaster.Calorie,oneitemmenumaster.Protein,oneitemmenumaster.Fat,oneitemmenumaster.Sugar,oneitemmenumaster.Salt,oneitemmenumaster.MajorDivisionID,oneitemmenumaster.MinorDivisionID,oneitemmenumaster.CompanyID,oneitemmenumaster.Keyword,oneitemmenumaster.DisplayUnit,oneitemmenumaster.PerUnit,oneitemmenumaster.PerQuantity,oneitemmenumaster.CalorieTargetRate AS itemcalorietargetrate,oneitemmenumaster.ProteinTargetRate AS itemproteintargetrate,oneitemmenumaster.FatTargetRate AS itemfattargetrate,oneitemmenumaster.SugarTargetRate AS itemsugartargetrate,oneitemmenumaster.SaltTargetRate AS itemsalttargetrate,oneitemmenumaster.ItemCreationDate,oneitemmenumaster.NoOfPersons  AS itemnoofpersons,oneitemmenumaster.FoodKind AS itemFoodKind, oneitemmenumaster.WeightchangeFlag AS itemweightchangeflag,oneitemmenumaster.FoodKindCode AS itemfoodkindcode,oneitemmenumaster.Pretreatment AS itempretreatment,oneitemmenumaster.FoodKbnGroupID AS itemfoodkbngroupid,oneitemmenumaster.BalanceTargetCode AS itembalancetargetcode,";
            strSQL += " oneitemmenumaterialmaster.OneItemMenuMaterialMasterID, oneitemmenumaterialmaster.OneItemMenuMasterID AS mataoneitemmenumasterid,oneitemmenumaterialmaster.OrderNo AS mataorderno,oneitemmenumaterialmaster.FoodNumber AS matafoodnumber,oneitemmenumaterialmaster.IngredientName AS mataingredientname,oneitemmenumaterialmaster.QuantityConsumed AS mataquantityconsumed,oneitemmenumaterialmaster.StandardUnitID AS matastandardunitid,oneitemmenumaterialmaster.Parenthesis AS mataparenthesis,oneitemmenumaterialmaster.GroupName AS matagroupname";
            // Every join is INNER, so a dish with no material rows, or a material whose FoodNumber
            // has no foodingredientchart row, does not appear in the resulting tree at all.
            strSQL += " FROM ((oneitemmenumaster INNER JOIN oneitemmenumaterialmaster ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenumaterialmaster.OneItemMenuMasterID) INNER JOIN (((onedaymenudata INNER JOIN onemealmenudata ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID) INNER JOIN (onemealmenumaster INNER JOIN oneitemmenudata ON onemealmenumaster.MealMenuMasterID = oneitemmenudata.MealMenuMasterID)";
			strSQL += " ON onemealmenudata.MealMenuMasterID = onemealmenumaster.MealMenuMasterID) INNER JOIN foodkindmaster ON onedaymenudata.FoodKindCode = foodkindmaster.FoodKindCode) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID) INNER JOIN foodingredientchart AS foodingredientchart_1 ON oneitemmenumaterialmaster.FoodNumber = foodingredientchart_1.FoodNumber";
			// Each of the six menu tables is tied to the group code from
			// DBService.GetSqlGroupCodeS; foodkindmaster and foodingredientchart_1 get no group
			// condition.
			strSQL += " WHERE onedaymenudata.OneDayMenuID = " + oneDayMenuID + " AND onedaymenudata.groupcode = " + DBService.GetSqlGroupCodeS() + " AND onemealmenumaster.groupcode =" + DBService.GetSqlGroupCodeS() + " AND oneitemmenumaster.groupcode = " + DBService.GetSqlGroupCodeS();
            strSQL += "  AND oneitemmenumaterialmaster.groupcode = " + DBService.GetSqlGroupCodeS() + " AND onemealmenudata.groupcode = " + DBService.GetSqlGroupCodeS() + " AND oneitemmenudata.groupcode = " + DBService.GetSqlGroupCodeS();
            // FillDataRecordAll only merges a row into the last meal and last dish it built, so it
            // needs this order. All rows of one meal must be adjacent, and within a meal all rows
            // of one dish. Sorting by TimeZoneID first keeps a meal's rows together as long as
            // each meal of the day has its own TimeZoneID.
            strSQL += " ORDER BY onemealmenudata.TimeZoneID, oneitemmenudata.OrderNo, oneitemmenumaterialmaster.OrderNo, oneitemmenumaterialmaster.OneItemMenuMaterialMasterID";
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        // The first row builds the day header with FillDataRecordDay, then adds
                        // its first meal, dish and material; every later row is merged in by
                        // FillDataRecordAll. With no rows the result stays null.
                        if (dtrRecord.Read())
                        {
                            ctrOneDayMenuData = FillDataRecordDay(dtrRecord);
                            ctrOneDayMenuData = FillDataRecordAll(dtrRecord, ctrOneDayMenuData);
                            while (dtrRecord.Read())
                            {
                                ctrOneDayMenuData = FillDataRecordAll(dtrRecord, ctrOneDayMenuData);
                            }
                        }
                        dtrRecord.Close();
                    }
                }
                return ctrOneDayMenuData;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return ctrOneDayMenuData;
            }
        }
        #endregion
        #region 条件指定情報取得
        /// <summary>
        /// 日付・食種・献立名で一日献立を取得
        /// </summary>
        public OneDayMenuData GetItem(string pGroupCode, DateTime menuDate, int foodKindCode, string menuName)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            OneDayMenuData ctrOneDayMenuData = null;
            // Finds one day menu by group, date, food kind and name, skipping the row whose
            // OneDayMenuID is 0. menuDate is embedded as text through DateTime's default ToString
            // inside quotes, so its format follows the current culture and has to be one
            // PostgreSQL can parse. Group code and menu name go in as parameters.
            string strSQL = "SELECT *  FROM onedaymenudata WHERE GroupCode = @GroupCode AND OneDayMenuID <> 0  AND MenuDate = '" + menuDate + "' AND FoodKindCode = " + foodKindCode + " AND MenuName = @MenuName";
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    // A null group code is sent as an empty string. A null menu name becomes SQL
                    // NULL, and MenuName = NULL is never true in SQL, so a null name finds nothing
                    // and the method returns null.
                    ctrCommand.Parameters.AddWithValue("@GroupCode", pGroupCode ?? string.Empty);
                    ctrCommand.Parameters.AddWithValue("@MenuName", (object)menuName ?? DBNull.Value);
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        // When several rows share date, kind and name, only the first one read is
                        // used.
                        if (dtrRecord.Read())
                        {
                            ctrOneDayMenuData = FillDataRecord(dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                return ctrOneDayMenuData;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return ctrOneDayMenuData;
            }
        }
        #endregion
        #region 件数取得
        public int GetCount(string pGroupCode, DateTime menuDate, int kindCode, string menuName)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            int intResult = 0;
            string strSQL = "";
            // Counts rows with the same group, date, name and food kind. Unlike the lookup above,
            // it does not exclude OneDayMenuID 0, so that row is counted if it matches. The date
            // is embedded in the same culture-dependent way.
            strSQL = "SELECT COUNT(*) As RECCOUNT  FROM onedaymenudata WHERE  GroupCode = @GroupCode AND MenuDate = '" + menuDate + "' AND MenuName = @MenuName AND FoodKindCode = " + kindCode;
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    ctrCommand.Parameters.AddWithValue("@GroupCode", pGroupCode ?? string.Empty);
                    // As in the lookup above, a null name becomes SQL NULL and makes the count 0.
                    ctrCommand.Parameters.AddWithValue("@MenuName", (object)menuName ?? DBNull.Value);
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            // COUNT(*) always returns exactly one row, so a 0 here means no match.
                            // A failure also yields 0, since the catch returns the initial value.
                            intResult = DBService.GetInt("RECCOUNT", 0, dtrRecord);
                        }
                        dtrRecord.Close();
                        ctrCommand.Dispose();
                    }
                }
                return intResult;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return intResult;
            }
        }
        #endregion
        #region 一覧取得
        /// <summary>
        /// Returns every day menu of the current group, in no set order. It returns null when the
        /// group has none or the query fails, so callers check for null rather than for an empty
        /// list.
        /// </summary>
        public List<OneDayMenuData> GetList()
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            string strSQL = "";
            strSQL = "SELECT * FROM onedaymenudata WHERE " + DBService.GetWhereGroupCode("onedaymenudata");
            List<OneDayMenuData> lstOneDayMenuData = null;
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            // The list is allocated only once HasRows is true, which is what makes
                            // the no-row result null instead of empty.
                            lstOneDayMenuData = new List<OneDayMenuData>();
                            while (dtrRecord.Read())
                            {
                                lstOneDayMenuData.Add(FillDataRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
                return lstOneDayMenuData;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return lstOneDayMenuData;
            }
        }

        /// <summary>
        /// Returns day menus of the current group, excluding OneDayMenuID 0, whose MenuDate lies
        /// within the inclusive range. Passing DateTime.MinValue or DateTime.MaxValue leaves that
        /// end open, and leaving both open gives every nonzero menu of the group. Null is returned
        /// for no rows and on error.
        /// </summary>
        public List<OneDayMenuData> GetList(DateTime sDate, DateTime eDate)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            List<OneDayMenuData> lstOneDayMenuData = null;
            string strSQL = "";
            strSQL = "SELECT * FROM onedaymenudata";
            strSQL += " WHERE " + DBService.GetWhereGroupCode("onedaymenudata") + " AND onedaymenudata.OneDayMenuID <> 0 ";
            if (sDate != DateTime.MinValue)
            {
                // The date is cut to yyyy/MM/dd before DBService.GetSqlDate, so any time of day in
                // sDate or eDate is ignored.
                strSQL += " AND onedaymenudata.MenuDate >= " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd"));
            }
            if (eDate != DateTime.MaxValue)
            {
                strSQL += " AND onedaymenudata.MenuDate <= " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd"));
            }
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            lstOneDayMenuData = new List<OneDayMenuData>();
                            while (dtrRecord.Read())
                            {
                                lstOneDayMenuData.Add(FillDataRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
                return lstOneDayMenuData;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return lstOneDayMenuData;
            }
        }
        #endregion
        #region 検索件数取得
        /// <summary>
        /// Counts day menus of one group that match optional filters: date range, food kind and a
        /// substring of the menu name. It counts onedaymenudata rows, one per day menu, whereas
        /// GetListDetail with the same filters returns one row per dish, so the two numbers
        /// generally differ.
        /// </summary>
        public int GetListDetailCount(string pGroupCode, DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName)
        {
            NpgsqlCommand ctrCommand;
            PosGreService conPosGreService = new PosGreService();
            int intResult = 0;
            string strSQL = "";
            string strDate1 = "";
            // Convert.ToString of a DateTime is never an empty string, so only the MinValue and
            // MaxValue tests decide whether a bound is added; those two values mean no bound.
            if (Convert.ToString(rDate1) != "" && rDate1 != DateTime.MinValue)
            {
                strDate1 = " And onedaymenudata.MenuDate >= " + DBService.GetSqlDate(rDate1);
            }
            string strDate2 = "";
            if (Convert.ToString(rDate2) != "" && rDate2 != DateTime.MaxValue)
            {
                strDate2 = " And onedaymenudata.MenuDate <=" + DBService.GetSqlDate(rDate2);
            }
            string strFoodKind = "";
            // A FoodKindId of zero or less means any food kind.
            if (FoodKindId > 0)
            {
                strFoodKind = " And onedaymenudata.FoodKindCode=" + FoodKindId;
            }
            string strMenuName = "";
            // An empty MenuName means no name filter. Otherwise the text, passed through
            // StringService.SearchString, is matched anywhere in the name with LIKE '%...%'.
            if (MenuName != "")
            {
                strMenuName = " And onedaymenudata.MenuName LIKE '%" + StringService.SearchString(MenuName) + "%' ";
            }
            strSQL = "SELECT count(*)  FROM OneDayMenuData WHERE OneDayMenuData.GroupCode = @GroupCode";
            strSQL += strDate1;
            strSQL += strDate2;
            strSQL += strFoodKind;
            strSQL += strMenuName;
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    ctrCommand.Parameters.AddWithValue("@GroupCode", pGroupCode ?? string.Empty);
                    // ExecuteScalar returns the single count, which NMService.ConvertToInt
                    // converts through its string form.
                    intResult = NMService.ConvertToInt(ctrCommand.ExecuteScalar().ToString());
                }
                return intResult;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return intResult;
            }
        }
        #endregion
        #region 食事献立名件数取得
        /// <summary>
        /// Counts the meals linked to day menu DayId whose meal master has exactly the given name.
        /// Neither the joins nor the WHERE clause carry a group-code condition. A null MenuName
        /// becomes SQL NULL, so the count is then 0; errors are logged and also give 0.
        /// </summary>
        public int GetMealName(string pGroupCode, int DayId, string MenuName)
        {
            NpgsqlCommand ctrCommand;
            PosGreService conPosGreService = new PosGreService();
            int intResult = 0;
            string strSQL = "SELECT Count(*) AS RecNum ";
            strSQL += " FROM(OneDayMenuData INNER JOIN OneMealMenuData ON OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID) INNER JOIN OneMealMenuMaster ON OneMealMenuData.MealMenuMasterID = OneMealMenuMaster.MealMenuMasterID";
            strSQL += " WHERE(((OneDayMenuData.OneDayMenuID) = " + DayId + ") AND((OneMealMenuMaster.MenuName) = @MenuName))";
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    ctrCommand.Parameters.AddWithValue("@MenuName", (object)MenuName ?? DBNull.Value);
                    intResult = NMService.ConvertToInt(ctrCommand.ExecuteScalar().ToString());
                }
                return intResult;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return intResult;
            }
        }
        #endregion
        #region 詳細一覧取得
        /// <summary>
        /// Builds the search list for day menus: one row per dish of each matching day menu,
        /// carrying day fields, the dish name, its time zone and the highest Allergy among the
        /// dish's foods. Filters work as in GetListDetailCount. OrderBY 0 sorts by menu ID, 1 by
        /// date ascending, 2 by date descending, each followed by time zone and dish order. Null is
        /// returned when nothing matches and on error.
        /// </summary>
        public List<OneDayMenuData> GetListDetail(string pGroupCode, DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName, int OrderBY)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            List<OneDayMenuData> lstOneDayMenuData = null;
            string strSQL = "";
            string strDate1 = "";
            if (Convert.ToString(rDate1) != "" && rDate1 != DateTime.MinValue)
            {
                strDate1 = " And onedaymenudata.MenuDate >=" + DBService.GetSqlDate(rDate1);
            }
            string strDate2 = "";
            if (Convert.ToString(rDate2) != "" && rDate2 != DateTime.MaxValue)
            {
                strDate2 = " And onedaymenudata.MenuDate <=" + DBService.GetSqlDate(rDate2);
            }
            string strFoodKind = "";
            if (FoodKindId > 0)
            {
                strFoodKind = " And onedaymenudata.FoodKindCode=" + FoodKindId;
            }
            string strMenuName = "";
            if (MenuName != "")
            {
                strMenuName = " And onedaymenudata.MenuName LIKE '%" + StringService.SearchString(MenuName) + "%' ";
            }
            // MAX(allergy) is aliased allergykbn and read by FillDataSearchRecord under the name
            // AllergyKbn. ItemMenuName and TimeZoneID decide which time-zone field the dish name
            // lands in.
            strSQL = "SELECT MAX(FoodIngredientChart.allergy) AS allergykbn, OneDayMenuData.OneDayMenuID, OneMealMenuData.OneDayMenuID, OneDayMenuData.MenuDate, OneDayMenuData.FoodKindCode, FoodKindMaster.FoodKindName, OneDayMenuData.MenuName, OneItemMenuMaster.MenuName AS ItemMenuName, OneItemMenuData.OrderNo, OneMealMenuData.TimeZoneID";
            // All joins are INNER, including those to the materials and FoodIngredientChart, so a
            // dish without materials, or a day menu without dishes, is not listed.
            strSQL += " FROM ((OneItemMenuMaster INNER JOIN ((FoodKindMaster INNER JOIN OneDayMenuData ON FoodKindMaster.FoodKindCode = OneDayMenuData.FoodKindCode) INNER JOIN ((OneMealMenuMaster INNER JOIN OneMealMenuData ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID) INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID) ON  (OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID)) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID) INNER JOIN OneItemMenuMaterialMaster ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber";
            // The one @GroupCode parameter bound below serves all six group conditions;
            // FoodKindMaster and FoodIngredientChart get no group condition.
            strSQL += " WHERE OneDayMenuData.GroupCode = @GroupCode AND OneMealMenuMaster.GroupCode = @GroupCode AND OneMealMenuData.GroupCode = @GroupCode AND OneItemMenuData.GroupCode = @GroupCode  AND OneItemMenuMaster.GroupCode = @GroupCode  AND OneItemMenuMaterialMaster.groupcode = @GroupCode";
            strSQL += strDate1;
            strSQL += strDate2;
            strSQL += strFoodKind;
            strSQL += strMenuName;
            // Grouping by every selected non-aggregate column leaves one row per day menu, time
            // zone and dish order, with the allergy maximum taken over that dish's foods. Repeated
            // columns in this list do not change the groups.
            strSQL += " GROUP BY OneDayMenuData.OneDayMenuID, OneMealMenuData.OneDayMenuID, OneDayMenuData.MenuDate, OneDayMenuData.FoodKindCode, FoodKindMaster.FoodKindName, OneDayMenuData.MenuName, OneItemMenuMaster.MenuName, OneItemMenuData.OrderNo, OneMealMenuData.TimeZoneID, OneDayMenuData.OneDayMenuID, OneMealMenuData.TimeZoneID, OneItemMenuData.OrderNo";
            // Any OrderBY other than 0, 1 or 2 appends no ORDER BY, so rows come back in whatever
            // order PostgreSQL produces.
            switch (OrderBY)
            {
                case 0:
                    strSQL += " ORDER BY OneDayMenuData.OneDayMenuID, OneMealMenuData.TimeZoneID,  OneItemMenuData.OrderNo;";
                    break;
                case 1:
                    strSQL += " ORDER BY OneDayMenuData.MenuDate ASC, OneDayMenuData.OneDayMenuID, OneMealMenuData.TimeZoneID,  OneItemMenuData.OrderNo;";
                    break;
                case 2:
                    strSQL += " ORDER BY OneDayMenuData.MenuDate DESC, OneDayMenuData.OneDayMenuID, OneMealMenuData.TimeZoneID, OneItemMenuData.OrderNo;";
                    break;
            }
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    ctrCommand.Parameters.AddWithValue("@GroupCode", pGroupCode ?? string.Empty);
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            lstOneDayMenuData = new List<OneDayMenuData>();
                            while (dtrRecord.Read())
                            {
                                lstOneDayMenuData.Add(FillDataSearchRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
                return lstOneDayMenuData;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return lstOneDayMenuData;
            }
        }

        /// <summary>
        /// Builds a pivot: one row per day menu and dish position (OrderNo), with the dish names
        /// for time zones 1 to 4 side by side in BreakFast, Lunch, Dinner and Snacks columns. An
        /// empty ID list returns null without touching the database. This overload has no
        /// try/catch, so database errors reach the caller instead of being logged.
        /// </summary>
        public List<OneDayMenuData> GetListDetail(List<int> MenuIDList)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            List<OneDayMenuData> lstOneDayMenuData = null;
            string strSQL = "";
            string strMenuIdList = "";
            // Builds the ID list text. For IDs 3, 8 and 12 the loop gives "3,8,12,", and the
            // Substring below drops the trailing comma to give " AND onedaymenudata.OneDayMenuID
            // IN (3,8,12)".
            foreach (int menuid in MenuIDList)
            {
                strMenuIdList = strMenuIdList + menuid.ToString() + ",";
            }
            if (strMenuIdList.Length > 0)
            {
                strMenuIdList = " AND onedaymenudata.OneDayMenuID IN (" + strMenuIdList.Substring(0, strMenuIdList.Length - 1) + ")";
            }
            else
            {
                // Returning here, before any SQL is built, keeps an empty IN () list out of the
                // query.
                return lstOneDayMenuData;
            }
            strSQL += "SELECT";
            strSQL += " Q_OneDayDetail.OneDayMenuID,";
            strSQL += " Q_OneDayDetail.MenuDate,";
            strSQL += " Q_OneDayDetail.FoodKindCode,";
            strSQL += " Q_OneDayDetail.FoodKindName,";
            strSQL += " Q_OneDayDetail.MenuName,";
            strSQL += " Q_OneDayBF.BreakFast,";
            strSQL += " Q_OneDayLunch.Lunch,";
            strSQL += " Q_OneDayDinner.Dinner,";
            strSQL += " Q_OneDaySnacks.Snacks";
            strSQL += " FROM (((";
            // Q_OneDayDetail is the row skeleton: one row per day menu, time zone and dish OrderNo
            // for the listed menus, together with the day fields and the food kind name.
            strSQL += " (SELECT";
            strSQL += " onedaymenudata.OneDayMenuID,";
            strSQL += " onedaymenudata.MenuDate,";
            strSQL += " onedaymenudata.FoodKindCode,";
            strSQL += " foodkindmaster.FoodKindName,";
            strSQL += " onedaymenudata.MenuName,";
            strSQL += " onemealmenudata.TimeZoneID,";
            strSQL += " oneitemmenudata.OrderNo";
            strSQL += " FROM";
            strSQL += " (";
            strSQL += "   (onedaymenudata";
            strSQL += "      INNER JOIN onemealmenudata";
            strSQL += "      ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID)";
            strSQL += "    INNER JOIN ";
            strSQL += "       oneitemmenudata";
            // This subquery ties dishes to meals by MealMenuMasterID only, so the skeleton holds
            // the OrderNo of every dish in every meal of the day.
            strSQL += "    ON onemealmenudata.MealMenuMasterID = oneitemmenudata.MealMenuMasterID)";
            strSQL += "    INNER JOIN foodkindmaster";
            strSQL += "    ON onedaymenudata.FoodKindCode = foodkindmaster.FoodKindCode";
            strSQL += " WHERE 1=1";
            strSQL += strMenuIdList;
            strSQL += " ORDER BY onedaymenudata.MenuDate, onemealmenudata.TimeZoneID, oneitemmenudata.OrderNo)";
            strSQL += " Q_OneDayDetail ";
            strSQL += " LEFT JOIN ";
            // Q_OneDayBF returns the dish names of time zone 1 with their OrderNo. The same shape
            // repeats below for time zones 2, 3 and 4 under the aliases Q_OneDayLunch,
            // Q_OneDayDinner and Q_OneDaySnacks.
            strSQL += " (SELECT";
            strSQL += " onedaymenudata.OneDayMenuID,";
            strSQL += " oneitemmenumaster.MenuName AS BreakFast,";
            strSQL += " oneitemmenudata.OrderNo";
            strSQL += " FROM";
            strSQL += " (";
            strSQL += "   (onedaymenudata";
            strSQL += "      INNER JOIN onemealmenudata";
            strSQL += "      ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID)";
            strSQL += "    INNER JOIN ";
            strSQL += "       (oneitemmenumaster";
            strSQL += "         INNER JOIN oneitemmenudata";
            strSQL += "         ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID";
            strSQL += "       )";
            strSQL += "    ON onemealmenudata.MealMenuMasterID = oneitemmenudata.MealMenuMasterID)";
            strSQL += " WHERE onemealmenudata.TimeZoneID=1";
            // The same ID filter text is repeated in every subquery, so each one reads only the
            // listed menus.
            strSQL += strMenuIdList;
            strSQL += " ORDER BY onedaymenudata.MenuDate, onemealmenudata.TimeZoneID, oneitemmenudata.OrderNo)";
            strSQL += " Q_OneDayBF";
            // Each time-zone subquery is left-joined on OrderNo and day menu ID, so dish k of
            // breakfast lines up with dish k of the other time zones. A time zone with fewer
            // dishes leaves nulls in its column.
            strSQL += " ON (Q_OneDayDetail.OrderNo = Q_OneDayBF.OrderNo)";
            strSQL += " AND (Q_OneDayDetail.OneDayMenuID = Q_OneDayBF.OneDayMenuID))";
            strSQL += " LEFT JOIN";
            strSQL += " (SELECT";
            strSQL += " onedaymenudata.OneDayMenuID,";
            strSQL += " oneitemmenumaster.MenuName AS Lunch,";
            strSQL += " oneitemmenudata.OrderNo";
            strSQL += " FROM";
            strSQL += " (";
            strSQL += "   (onedaymenudata";
            strSQL += "      INNER JOIN onemealmenudata";
            strSQL += "      ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID)";
            strSQL += "    INNER JOIN ";
            strSQL += "       (oneitemmenumaster";
            strSQL += "         INNER JOIN oneitemmenudata";
            strSQL += "         ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID";
            strSQL += "       )";
            strSQL += "    ON onemealmenudata.MealMenuMasterID = oneitemmenudata.MealMenuMasterID)";
            strSQL += " WHERE onemealmenudata.TimeZoneID=2";
            strSQL += strMenuIdList;
            strSQL += " ORDER BY onedaymenudata.MenuDate, onemealmenudata.TimeZoneID, oneitemmenudata.OrderNo)";
            strSQL += " Q_OneDayLunch";
            strSQL += " ON (Q_OneDayDetail.OrderNo = Q_OneDayLunch.OrderNo)";
            strSQL += " AND (Q_OneDayDetail.OneDayMenuID = Q_OneDayLunch.OneDayMenuID))";
            strSQL += " LEFT JOIN";
            strSQL += " (SELECT";
            strSQL += " onedaymenudata.OneDayMenuID,";
            strSQL += " oneitemmenumaster.MenuName AS Dinner,";
            strSQL += " oneitemmenudata.OrderNo";
            strSQL += " FROM";
            strSQL += " (";
            strSQL += "   (onedaymenudata";
            strSQL += "      INNER JOIN onemealmenudata";
            strSQL += "      ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID)";
            strSQL += "    INNER JOIN ";
            strSQL += "       (oneitemmenumaster";
            strSQL += "         INNER JOIN oneitemmenudata";
            strSQL += "         ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID";
            strSQL += "       )";
            strSQL += "    ON onemealmenudata.MealMenuMasterID = oneitemmenudata.MealMenuMasterID)";
            strSQL += " WHERE onemealmenudata.TimeZoneID=3";
            strSQL += strMenuIdList;
            strSQL += " ORDER BY onedaymenudata.MenuDate, onemealmenudata.TimeZoneID, oneitemmenudata.OrderNo)";
            strSQL += " Q_OneDayDinner";
            strSQL += " ON (Q_OneDayDetail.OrderNo = Q_OneDayDinner.OrderNo)";
            strSQL += " AND (Q_OneDayDetail.OneDayMenuID = Q_OneDayDinner.OneDayMenuID))";
            strSQL += " LEFT JOIN";
            strSQL += " (SELECT";
            strSQL += " onedaymenudata.OneDayMenuID,";
            strSQL += " oneitemmenumaster.MenuName AS Snacks,";
            strSQL += " oneitemmenudata.OrderNo";
            strSQL += " FROM";
            strSQL += " (";
            strSQL += "   (onedaymenudata";
            strSQL += "      INNER JOIN onemealmenudata";
            strSQL += "      ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID)";
            strSQL += "    INNER JOIN ";
            strSQL += "       (oneitemmenumaster";
            strSQL += "         INNER JOIN oneitemmenudata";
            strSQL += "         ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID";
            strSQL += "       )";
            strSQL += "    ON onemealmenudata.MealMenuMasterID = oneitemmenudata.MealMenuMasterID)";
            strSQL += " WHERE onemealmenudata.TimeZoneID=4";
            strSQL += strMenuIdList;
            strSQL += " ORDER BY onedaymenudata.MenuDate, onemealmenudata.TimeZoneID, oneitemmenudata.OrderNo";
            strSQL += ") Q_OneDaySnacks";
            strSQL += " ON (Q_OneDayDetail.OrderNo = Q_OneDaySnacks.OrderNo)";
            strSQL += " AND (Q_OneDayDetail.OneDayMenuID = Q_OneDaySnacks.OneDayMenuID)";
            // Grouping over the output columns plus OrderNo merges the duplicate skeleton rows
            // that arise when several time zones have a dish at the same position. Example:
            // breakfast and lunch both having OrderNo 1 give two identical skeleton rows, which
            // collapse into one.
            strSQL += " GROUP BY Q_OneDayDetail.MenuDate, Q_OneDayDetail.OneDayMenuID, Q_OneDayDetail.MenuDate, Q_OneDayDetail.FoodKindCode, Q_OneDayDetail.FoodKindName, Q_OneDayDetail.MenuName, Q_OneDayBF.BreakFast, Q_OneDayLunch.Lunch, Q_OneDayDinner.Dinner, Q_OneDaySnacks.Snacks, Q_OneDayDetail.OrderNo";
            // The final order is newest date first, then menu ID and dish position.
            strSQL += " ORDER BY Q_OneDayDetail.MenuDate DESC, Q_OneDayDetail.OneDayMenuID, Q_OneDayDetail.OrderNo;";
            using (ctrCommand = conPosGreService.GetCommand(strSQL))
            {
                using (dtrRecord = ctrCommand.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        lstOneDayMenuData = new List<OneDayMenuData>();
                        while (dtrRecord.Read())
                        {
                            // Rows are mapped with the same helper as the search list above.
                            lstOneDayMenuData.Add(FillDataSearchRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return lstOneDayMenuData;
        }

        /// <summary>
        /// Returns the plain day rows of the listed menus, ordered by date then ID, with no join to
        /// meals or dishes and no group-code condition. Each row is mapped by FillDataSearchRecord,
        /// so only the fields that helper reads are filled. An empty ID list returns null before
        /// any query runs.
        /// </summary>
        public List<OneDayMenuData> GetListDetail(List<int> MenuIDList, bool flg)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            List<OneDayMenuData> lstOneDayMenuData = null;
            string strSQL = "";
            string strMenuIdList = "";
            foreach (int menuid in MenuIDList)
            {
                strMenuIdList = strMenuIdList + menuid.ToString() + ",";
            }
            if (strMenuIdList.Length > 0)
            {
                strMenuIdList = " AND onedaymenudata.OneDayMenuID IN (" + strMenuIdList.Substring(0, strMenuIdList.Length - 1) + ")";
            }
            else
            {
                return lstOneDayMenuData;
            }
            strSQL += "SELECT";
            strSQL += " *";
            strSQL += " FROM onedaymenudata";
            strSQL += " WHERE 1=1";
            strSQL += strMenuIdList;
            strSQL += " ORDER BY onedaymenudata.MenuDate, onedaymenudata.OneDayMenuID";
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            lstOneDayMenuData = new List<OneDayMenuData>();
                            while (dtrRecord.Read())
                            {
                                lstOneDayMenuData.Add(FillDataSearchRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
                return lstOneDayMenuData;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return lstOneDayMenuData;
            }
        }
        #endregion
        #region 保存
        /// <summary>
        /// 一日献立の登録・更新
        /// </summary>
        /// <returns>一日献立コード（失敗時は-1）</returns>
        public int Save(string pGroupCode, OneDayMenuData oneDayMenuData)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            int intResult = 0;
            bool blnInsert = false;
            StringBuilder sbSQL = new StringBuilder();
            // First step of an upsert: count rows of this group that have the object's
            // OneDayMenuID. Zero means the object is new and is inserted under a fresh ID; any
            // other count means it is updated in place.
            string strSQL = "SELECT count(*) As RecNum from onedaymenudata WHERE GroupCode = @GroupCode AND OneDayMenuID = " + oneDayMenuData.OneDayMenuID;
            try
            {
                // This first command is not in a using block, so it is disposed explicitly once
                // its reader is closed. intResult is reused below for the affected-row count.
                ctrCommand = conPosGreService.GetCommand(strSQL);
                ctrCommand.Parameters.AddWithValue("@GroupCode", pGroupCode ?? string.Empty);
                using (dtrRecord = ctrCommand.ExecuteReader())
                {
                    if (dtrRecord.Read())
                    {
                        intResult = DBService.GetInt("RecNum", 0, dtrRecord);
                    }
                    dtrRecord.Close();
                }
                ctrCommand.Dispose();
                int intNewID = 0;
                // The next ID is read from the controldaymenuid counter before the
                // insert-or-update decision, so it is fetched on updates too. It is written back
                // only after an insert that changes exactly one row, so a failed insert leaves the
                // counter as it was.
                intNewID = ContlorNewManageer.GetContolor("controldaymenuid");
                if (intResult == 0)
                {
                    // The INSERT lists no column names, so the values have to follow the table's
                    // column order: group code, ID, date, food kind, name, furigana, scrap flag,
                    // remarks, AminolebanEN, persons, weight-change flag, FoodKbn group and
                    // balance target. After those come whatever DBService.GetSqlInsertAdd appends
                    // before the closing parenthesis.
                    sbSQL.Append("INSERT INTO onedaymenudata VALUES(@GroupCode, ");
                    sbSQL.Append(intNewID + ",'");
                    // MenuDate and the numeric values are written through their ToString. Text
                    // fields pass through StringService.SQLInjection and are wrapped in single
                    // quotes.
                    sbSQL.Append(oneDayMenuData.MenuDate + "',");
                    sbSQL.Append(oneDayMenuData.FoodKindCode + ",'");
                    sbSQL.Append(StringService.SQLInjection(oneDayMenuData.MenuName) + "','");
                    sbSQL.Append(StringService.SQLInjection(oneDayMenuData.Furigana) + "',");
                    sbSQL.Append(oneDayMenuData.ScrappageFlag + ",'");
                    sbSQL.Append(StringService.SQLInjection(oneDayMenuData.Remarks) + "',");
                    sbSQL.Append(oneDayMenuData.AminolebanEN + ",");
                    sbSQL.Append(oneDayMenuData.NoOfPersons + ",");
                    sbSQL.Append(oneDayMenuData.WeightchangeFlag + ",");
                    sbSQL.Append(oneDayMenuData.FoodKbnGroupID + ",");
                    sbSQL.Append(oneDayMenuData.BalanceTargetCode + DBService.GetSqlInsertAdd() + ")");
                    blnInsert = true;
                }
                else
                {
                    // The UPDATE sets the same fields as the insert except ID and group code,
                    // which stay as the row key in the WHERE clause. DBService.GetSqlUpdateAdd
                    // appends its text after BalanceTargetCode.
                    sbSQL.Append("UPDATE onedaymenudata SET MenuDate = '" + oneDayMenuData.MenuDate + "',");
                    sbSQL.Append("FoodKindCode = " + oneDayMenuData.FoodKindCode + ",");
                    sbSQL.Append("MenuName = '" + StringService.SQLInjection(oneDayMenuData.MenuName) + "',");
                    sbSQL.Append("Furigana = '" + StringService.SQLInjection(oneDayMenuData.Furigana) + "',");
                    sbSQL.Append("ScrappageFlag = " + oneDayMenuData.ScrappageFlag + ",");
                    sbSQL.Append("Remarks = '" + StringService.SQLInjection(oneDayMenuData.Remarks) + "',");
                    sbSQL.Append("AminolebanEN = " + oneDayMenuData.AminolebanEN + ",");
                    sbSQL.Append("NoOfPersons = " + oneDayMenuData.NoOfPersons + ",");
                    sbSQL.Append("WeightchangeFlag = " + oneDayMenuData.WeightchangeFlag + ",");
                    sbSQL.Append("FoodKbnGroupID = " + oneDayMenuData.FoodKbnGroupID + ",");
                    sbSQL.Append("BalanceTargetCode = " + oneDayMenuData.BalanceTargetCode + DBService.GetSqlUpdateAdd());
                    sbSQL.Append(" WHERE GroupCode = @GroupCode AND OneDayMenuID = " + oneDayMenuData.OneDayMenuID);
                }
                ctrCommand = conPosGreService.GetCommand(sbSQL.ToString());
                ctrCommand.Parameters.AddWithValue("@GroupCode", pGroupCode ?? string.Empty);
                // ExecuteNonQuery returns the number of rows changed, and only exactly 1 counts as
                // success below.
                intResult = ctrCommand.ExecuteNonQuery();
                ctrCommand.Dispose();
                // On success an insert returns the new ID and an update returns the object's
                // existing ID. Zero or several changed rows give -1, as does any exception.
                // Example: an update whose row disappeared after the count check changes 0 rows
                // and returns -1.
                if (intResult == 1)
                {
                    if (blnInsert)
                    {
                        ContlorNewManageer.SetContolor("controldaymenuid", intNewID);
                        intResult = intNewID;
                    }
                    else
                    {
                        intResult = oneDayMenuData.OneDayMenuID;
                    }
                    return intResult;
                }
                return -1;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                // Errors are logged and reported as -1, the same value as a statement that changed
                // the wrong number of rows.
                return -1;
            }
        }
        #endregion
        #region 複写保存
        /// <summary>
        /// Copies one day-menu row of the group to a new ID and a new MenuDate with INSERT ...
        /// SELECT, keeping every other listed column. Only the onedaymenudata row is copied; meal
        /// links are not touched here. Returns the new ID, or -1 when the source row is absent (0
        /// rows inserted) or the statement fails; in both of those cases the controldaymenuid
        /// counter is left unchanged.
        /// </summary>
        public int CopySave(string pGroupCode, int OneDayMenuID, DateTime MenuDate)
        {
            PosGreService conPosGreService = new PosGreService();
            StringBuilder sbSQL = new StringBuilder();
            int intNewID = 0;
            int intResult = 0;
            intNewID = ContlorNewManageer.GetContolor("controldaymenuid");
            // DBService.GetSqlGroupCodeName and GetSqlGroupCode supply the group part of the
            // column list and of the selected values. GetSqlInsertName and GetSqlInsertAdd supply
            // the matching trailing parts, so each name helper and its value helper must stay in
            // step.
            sbSQL.Append("INSERT INTO onedaymenudata  (" + DBService.GetSqlGroupCodeName() + " OneDayMenuID,  MenuDate, FoodKindCode, MenuName, Furigana, ScrappageFlag, Remarks, AminoLebanEN, NoOfPersons, WeightchangeFlag,  FoodKbnGroupID, BalanceTargetCode" + DBService.GetSqlInsertName() + ") ");
            // The new ID is written as a literal and the new date goes through
            // DBService.GetSqlDate; every other value is read from the source row.
            sbSQL.Append("SELECT " + DBService.GetSqlGroupCode() + intNewID + "," + DBService.GetSqlDate(MenuDate));
            sbSQL.Append(" ,FoodKindCode, MenuName, Furigana, ScrappageFlag, Remarks, AminoLebanEN, NoOfPersons, WeightchangeFlag,  FoodKbnGroupID, BalanceTargetCode " + DBService.GetSqlInsertAdd());
            sbSQL.Append(" FROM onedaymenudata WHERE groupcode = @GroupCode AND OneDayMenuID = " + OneDayMenuID);
            try
            {
                NpgsqlCommand ctrCommand = conPosGreService.GetCommand(sbSQL.ToString());
                ctrCommand.Parameters.AddWithValue("@GroupCode", pGroupCode ?? string.Empty);
                intResult = ctrCommand.ExecuteNonQuery();
                ctrCommand.Dispose();
                if (intResult == 1)
                {
                    ContlorNewManageer.SetContolor("controldaymenuid", intNewID);
                    return intNewID;
                }
                return -1;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return -1;
            }
        }
        #endregion
        #region 検索
        /// <summary>
        /// Returns the ID of a day menu in the group with the given name, food kind and date, or 0
        /// when none matches or the query fails. ExecuteScalar yields the first column of the first
        /// row and the query has no ORDER BY, so with several matches the ID returned depends on
        /// row order.
        /// </summary>
        public int SearchOneDayMenu(string pGroupCode, string menuName, int foodKindCode, string menuDate)
        {
            NpgsqlCommand ctrCommand;
            PosGreService conPosGreService = new PosGreService();
            string strSQL = "SELECT OneDayMenuID FROM onedaymenudata WHERE GroupCode = @GroupCode AND MenuName = '" + StringService.SQLInjection(menuName) + "' AND FoodKindCode = " + foodKindCode + " AND MenuDate = " + DBService.GetSqlDate(menuDate);
            int intResult = 0;
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    ctrCommand.Parameters.AddWithValue("@GroupCode", pGroupCode ?? string.Empty);
                    // A null result means no row. Otherwise the query is executed a second time to
                    // read the value.
                    if (ctrCommand.ExecuteScalar() == null)
                    {
                        intResult = 0;
                    }
                    else
                    {
                        intResult = NMService.ConvertToInt(ctrCommand.ExecuteScalar().ToString());
                    }
                }
                return intResult;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return intResult;
            }
        }

        /// <summary>
        /// Returns true when the first day menu found in the group with this food kind has an ID
        /// above 0. Example: if the only match is the row with OneDayMenuID 0, the result is false.
        /// Errors are logged and also return false, so a failed check reads the same as no use.
        /// </summary>
        public bool SearchFoodKindCode(string pGroupCode, int rFoodKindCode)
        {
            NpgsqlCommand ctrCommand;
            PosGreService conPosGreService = new PosGreService();
            // This uses the one-argument DBService.SetWhereGroupCode with the caller's code,
            // unlike the two-argument form taking a table name used elsewhere.
            string strSQL = "SELECT OneDayMenuID FROM onedaymenudata WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND FoodKindCode=" + rFoodKindCode;
            try
            {
                int intResult;
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    if (ctrCommand.ExecuteScalar() == null)
                    {
                        intResult = 0;
                    }
                    else
                    {
                        intResult = NMService.ConvertToInt(ctrCommand.ExecuteScalar().ToString());
                    }
                }
                if (intResult > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return false;
            }
        }
        #endregion
        #region 削除
        /// <summary>
        /// Deletes a day menu inside a transaction, in this order: its onedaymenudata row, then its
        /// onemealmenudata links, then every meal master attached to it whose Displayflag is false.
        /// Returns true after the commit step and false after a rollback.
        /// </summary>
        public bool Delete(string pGroupCode, int DayMenuID)
        {
            NpgsqlCommand ctrCommand;
            PosGreService conPosGreService = new PosGreService();
            // blnTrans holds what DBService.BeginTrans returned. The commit, and the rollback
            // after a failed meal-master delete, run only when it is true, while the catch block
            // rolls back regardless.
            bool blnTrans = DBService.BeginTrans();
            string strSQL = "";
            // Both DELETE statements are built up front with the caller's group code and the day
            // ID.
            strSQL = "DELETE FROM onedaymenudata WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneDayMenuID=" + DayMenuID.ToString();
            string strMealSQL = "";
            strMealSQL = "DELETE FROM onemealmenudata WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneDayMenuID=" + DayMenuID.ToString();
            try
            {
                List<OneMealMenuMaster> lstOneMealMenuMaster;
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    ctrCommand.ExecuteNonQuery();
                }
                // The meal masters are listed after the day row is deleted but before the link
                // rows are removed. Keep that order when changing these steps, because the list is
                // taken while the onemealmenudata rows for DayMenuID still exist.
                using (OneMealMenuMasterDL ctrOneMealMenuMasterDL = new OneMealMenuMasterDL())
                {
                    lstOneMealMenuMaster = ctrOneMealMenuMasterDL.GetList(pGroupCode, DayMenuID);
                }
                using (ctrCommand = conPosGreService.GetCommand(strMealSQL))
                {
                    ctrCommand.ExecuteNonQuery();
                }
                if (lstOneMealMenuMaster != null)
                {
                    foreach (OneMealMenuMaster ctrOneMealMenuMaster in lstOneMealMenuMaster)
                    {
                        // Meal masters with Displayflag true are kept; only those with it false
                        // are removed along with the day menu.
                        if (!ctrOneMealMenuMaster.Displayflag)
                        {
                            using (OneMealMenuMasterDL ctrOneMealMenuMasterDL = new OneMealMenuMasterDL())
                            {
                                // A failed meal-master delete rolls back (when blnTrans is true)
                                // and stops at once, so later meal masters in the list are left
                                // alone.
                                if (!ctrOneMealMenuMasterDL.Delete(pGroupCode, ctrOneMealMenuMaster.MealMenuMasterID))
                                {
                                    if (blnTrans)
                                    {
                                        DBService.RollbackTrans();
                                    }
                                    return false;
                                }
                            }
                        }
                    }
                }
                if (blnTrans)
                {
                    DBService.CommitTrans();
                }
                return true;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                // Any exception rolls back the work done since BeginTrans and returns false.
                DBService.RollbackTrans();
                return false;
            }
        }
        #endregion
        #region 件数取得
        /// <summary>
        /// Counts day menus with this name, optionally also limited by date and food kind, through
        /// the six-argument overload and discards the highest matching ID; -1 means an error.
        /// </summary>
        public int GetCountByMenuName(string pGroupCode, string strMenuName, int intMenuID, string MenuDate, int intFoodKind)
        {
            int intSameMenuID = 0;
            return GetCountByMenuName(pGroupCode, strMenuName, intMenuID, MenuDate, intFoodKind, ref intSameMenuID);
        }

        /// <summary>
        /// Returns the highest OneDayMenuID among rows with this name, optionally limited by date
        /// and food kind, from the six-argument overload. With no match it returns -1, the fallback
        /// used when MAX yields NULL. On a query error the ref value is never set, so 0 comes back.
        /// </summary>
        public int GetIdByMenuName(string pGroupCode, string strMenuName, int intMenuID, string MenuDate, int intFoodKind)
        {
            int intSameMenuID = 0;
            GetCountByMenuName(pGroupCode, strMenuName, intMenuID, MenuDate, intFoodKind, ref intSameMenuID);
            return intSameMenuID;
        }

        /// <summary>
        /// Counts the joined material rows of day menus whose oneitemmenudata.OneItemMenuMasterID
        /// equals the intFoodKind argument. Example: one dish with three materials, used once in
        /// each of two day menus, gives 6. Errors return -1.
        /// </summary>
        public int GetCountByItemMenu(int intFoodKind, int num)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            int intResult = 0;
            string strSQL = "";
            strSQL = "SELECT Count(*) AS Rec ";
            strSQL += " FROM (oneitemmenumaster INNER JOIN oneitemmenumaterialmaster ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenumaterialmaster.OneItemMenuMasterID) INNER JOIN ((onedaymenudata INNER JOIN onemealmenudata ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID) INNER JOIN (onemealmenumaster INNER JOIN oneitemmenudata ON onemealmenumaster.MealMenuMasterID = oneitemmenudata.MealMenuMasterID) ON onemealmenudata.MealMenuMasterID = onemealmenumaster.MealMenuMasterID) ON oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID";
            strSQL += " WHERE (((oneitemmenudata.OneItemMenuMasterID)=" + intFoodKind + " AND " + DBService.GetWhereGroupCode("oneitemmenumaster") + " AND " + DBService.GetWhereGroupCode("oneitemmenumaterialmaster") + " AND " + DBService.GetWhereGroupCode("onedaymenudata") + " AND " + DBService.GetWhereGroupCode("onemealmenudata") + " AND " + DBService.GetWhereGroupCode("onemealmenumaster") + " AND " + DBService.GetWhereGroupCode("oneitemmenudata") + "))";
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            intResult = DBService.GetInt("Rec", 0, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                    // The return sits inside the using block; the command is still disposed on the
                    // way out.
                    return intResult;
                }
            }
            catch
            {
                // Unlike the neighbouring methods, this catch writes nothing to the log before
                // returning -1.
                return -1;
            }
        }

        /// <summary>
        /// Counts the links between day menus and the meal master MealMenuMasterID, counting only
        /// when that meal master also has the given food kind code, all within the current group. 0
        /// means no day menu uses it, and errors are logged and give -1.
        /// </summary>
        public int GetCountByMealMenu(int MealMenuMasterID, int num, int kindCode)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            int intResult = 0;
            string strSQL = "";
            strSQL = "SELECT Count(*) AS Rec ";
            strSQL += " FROM (onedaymenudata INNER JOIN onemealmenudata ON onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID) INNER JOIN onemealmenumaster ON onemealmenudata.MealMenuMasterID = onemealmenumaster.MealMenuMasterID";
            strSQL += " WHERE (((onemealmenumaster.MealMenuMasterID)=" + MealMenuMasterID + " AND onemealmenumaster.foodkindcode=" + kindCode + ") AND " + DBService.GetWhereGroupCode("onedaymenudata") + " AND " + DBService.GetWhereGroupCode("onemealmenudata") + " AND " + DBService.GetWhereGroupCode("onemealmenumaster") + ")";
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            intResult = DBService.GetInt("Rec", 0, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                    return intResult;
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return -1;
            }
        }

        /// <summary>
        /// Counts day menus of the group with exactly this name, optionally limited to one date
        /// (when MenuDate is not empty) and one food kind (when intFoodKind is above 0). The
        /// highest OneDayMenuID among them is passed back through intSameMenuID. On error the
        /// method returns -1 and leaves intSameMenuID as the caller passed it.
        /// </summary>
        public int GetCountByMenuName(string pGroupCode, string strMenuName, int intMenuID, string MenuDate, int intFoodKind, ref int intSameMenuID)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            string strSQL = "";
            // COUNT and MAX together always give one row; MAX is NULL when nothing matches.
            strSQL = "SELECT Count(*) AS Cnt, Max(OneDayMenuID) AS MAXOneDayMenuID FROM  onedaymenudata WHERE GroupCode = @GroupCode AND  MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
            if (MenuDate != "")
            {
                strSQL += " AND MenuDate = " + DBService.GetSqlDate(MenuDate);
            }
            if (intFoodKind > 0)
            {
                strSQL += " AND FoodKindCode = " + intFoodKind.ToString();
            }
            try
            {
                int intResult = 0;
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    ctrCommand.Parameters.AddWithValue("@GroupCode", pGroupCode ?? string.Empty);
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            intResult = DBService.GetInt("Cnt", 0, dtrRecord);
                            // -1 is the fallback given to DBService.GetInt for when MAX has no
                            // rows to work on and yields NULL.
                            intSameMenuID = DBService.GetInt("MAXOneDayMenuID", -1, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                return intResult;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                // -1 works as the error marker because a real count is never negative.
                return -1;
            }
        }
        #endregion
        #region 献立栄養データ取得
        /// <summary>
        /// Returns one row per material of every dish of every day menu in the group and date
        /// range. Each row carries per-person nutrient amounts worked out by FillKondateEiyouData
        /// from the food composition tables. Null is returned when nothing matches and on error,
        /// including a strWhere_FoodKindID that is not a number.
        /// </summary>
        public List<KondateEiyouData> GetListKondateEiyouData(string pGroupCode, DateTime rDate1, DateTime rDate2, string strWhere_FoodKindID)
        {
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            List<KondateEiyouData> lstKondateEiyouData = null;
            string strSQL = "SELECT ";
            strSQL += " onedaymenudata.OneDayMenuID AS DayMenuID,";
            strSQL += " onedaymenudata.ScrappageFlag,";
            strSQL += " onedaymenudata.WeightchangeFlag,";
            strSQL += " onedaymenudata.FoodKbnGroupID,";
            strSQL += " onedaymenudata.BalanceTargetCode,";
            strSQL += " onemealmenudata.OneDayMenuID,";
            strSQL += " onedaymenudata.MenuDate,";
            strSQL += " onedaymenudata.FoodKindCode,";
            strSQL += " foodkindmaster.FoodKindName,";
            strSQL += " onedaymenudata.MenuName,";
            strSQL += " onedaymenudata.NoOfPersons,";
            strSQL += " oneitemmenumaster.MenuName AS ItemMenuName,";
            strSQL += " oneitemmenudata.OrderNo AS OrderNo,";
            strSQL += " onemealmenudata.TimeZoneID,";
            strSQL += " oneitemmenumaterialmaster.QuantityConsumed,";
            strSQL += " foodingredientchart.FoodName,";
            strSQL += " foodingredientchart.FoodGroupID,";
            strSQL += " foodingredientchart.ScrappageRate,";
            strSQL += " foodingredientchart.WeightChangeRate,";
            strSQL += " foodingredientcharttomato.Calorie,";
            strSQL += " foodingredientcharttomato.CalorieKJ,";
            strSQL += " foodingredientcharttomato.Moisture,";
            strSQL += " foodingredientcharttomato.Protein,";
            strSQL += " foodingredientcharttomato.Fat,";
            strSQL += " foodingredientcharttomato.CarboHydrate,";
            strSQL += " foodingredientcharttomato.Ash,";
            strSQL += " foodingredientcharttomato.Sodium,";
            strSQL += " foodingredientcharttomato.Potassium,";
            strSQL += " foodingredientcharttomato.Calcium,";
            strSQL += " foodingredientcharttomato.Magnesium,";
            strSQL += " foodingredientcharttomato.Phosphorus,";
            strSQL += " foodingredientcharttomato.Iron,";
            strSQL += " foodingredientcharttomato.Zinc,";
            strSQL += " foodingredientcharttomato.Copper,";
            strSQL += " foodingredientcharttomato.Retinol,";
            strSQL += " foodingredientcharttomato.Carotin,";
            strSQL += " foodingredientcharttomato.RetinolEquivalance,";
            strSQL += " foodingredientcharttomato.VitaminD,";
            strSQL += " foodingredientcharttomato.VitaminE,";
            strSQL += " foodingredientcharttomato.VitaminK,";
            strSQL += " foodingredientcharttomato.VitaminB1,";
            strSQL += " foodingredientcharttomato.VitaminB2,";
            strSQL += " foodingredientcharttomato.Niacin,";
            strSQL += " foodingredientcharttomato.NiacinEquivalent,";
            strSQL += " foodingredientcharttomato.VitaminB6,";
            strSQL += " foodingredientcharttomato.VitaminB12,";
            strSQL += " foodingredientcharttomato.FolicAcid,";
            strSQL += " foodingredientcharttomato.PantothenicAcid,";
            strSQL += " foodingredientcharttomato.VitaminC,";
            strSQL += " foodingredientcharttomato.Cholestrol,";
            strSQL += " foodingredientcharttomato.SaltSuitableQuantity,";
            strSQL += " foodingredientcharttomato.Manganese,";
            strSQL += " foodingredientcharttomato.GreenAndYellowVegetableFlag,";
            strSQL += " foodingredientcharttomato.CarotinAlpha,";
            strSQL += " foodingredientcharttomato.CarotinBeta,";
            strSQL += " foodingredientcharttomato.Criptokisantin,";
            strSQL += " foodingredientcharttomato.BetaCarotinEquivalence,";
            strSQL += " foodingredientcharttomato.TocopherolAlpha,";
            strSQL += " foodingredientcharttomato.TocopherolBeta,";
            strSQL += " foodingredientcharttomato.TocopherolGamma,";
            strSQL += " foodingredientcharttomato.TocopherolDelta,";
            strSQL += " foodingredientcharttomato.AminoAcidProtein,";
            strSQL += " foodingredientcharttomato.Triacylglycerol,";
            strSQL += " foodingredientcharttomato.Iodine,";
            strSQL += " foodingredientcharttomato.Selenium,";
            strSQL += " foodingredientcharttomato.Chromium,";
            strSQL += " foodingredientcharttomato.Moriputen,";
            strSQL += " foodingredientcharttomato.Piochin,";
            strSQL += " foodingredientcharttomato.Choavlm,";
            strSQL += " foodingredientcharttomato.Alc,";
            strSQL += " foodingredientcharttomato.Nitra,";
            strSQL += " foodingredientcharttomato.Thebrn,";
            strSQL += " foodingredientcharttomato.Caffn,";
            strSQL += " foodingredientcharttomato.Tan,";
            strSQL += " foodingredientcharttomato.Polyphent,";
            strSQL += " foodingredientcharttomato.Aceac,";
            strSQL += " foodingredientcharttomato.CookingOil,";
            strSQL += " foodingredientcharttomato.Oa,";
            strSQL += " foodingredientcharttomato.Situryoutansui,";
            strSQL += " foodingredientcharttomato.Sasihikitansui,";
            strSQL += " foodingredientcharttomato.Toualc,";
            strSQL += " foodingredientchartfattyacid.LinoleicAcid,";
            strSQL += " foodingredientchartfattyacid.gammalinolenicacid,";
            strSQL += " foodingredientchartfattyacid.IcosadienoicAcid,";
            strSQL += " foodingredientchartfattyacid.IcosatrienoicAcid,";
            strSQL += " foodingredientchartfattyacid.ArachidonicAcid,";
            strSQL += " foodingredientchartfattyacid.DocosapentaenoicAcidn6,";
            strSQL += " foodingredientchartfattyacid.Linolenicacid,";
            strSQL += " foodingredientchartfattyacid.OctadecatetraenoicAcid,";
            strSQL += " foodingredientchartfattyacid.IcosatetraenoicAcid,";
            strSQL += " foodingredientchartfattyacid.IcosapentaenoicAcid,";
            strSQL += " foodingredientchartfattyacid.DocosapentaenoicAcidn3,";
            strSQL += " foodingredientchartfattyacid.DocosahexaenoicAcid,";
            strSQL += " foodingredientchartfattyacid.FattyTotal,";
            strSQL += " foodingredientchartfattyacid.FattyAcidSaturation,";
            strSQL += " foodingredientchartfattyacid.FattyAcidMonobalency,";
            strSQL += " foodingredientchartfattyacid.FattyAcidPolyvalence,";
            // Fiber is taken from foodingredientchartCar under the alias DietaryFiberGrossCar,
            // which FillKondateEiyouData uses both as the fiber figure and for the derived sugar
            // figure.
            strSQL += " foodingredientchartCar.DietaryFiberGross AS DietaryFiberGrossCar";
            // The nutrient tables are left-joined on FoodID, so a food missing from one of them
            // still appears, and the values from that table fall back to the 0 defaults in
            // FillKondateEiyouData.
            strSQL += " FROM ((oneitemmenumaster INNER JOIN (((oneitemmenumaterialmaster INNER JOIN foodingredientchart ON oneitemmenumaterialmaster.FoodNumber = foodingredientchart.FoodNumber) LEFT JOIN foodingredientcharttomato ON foodingredientchart.FoodID = foodingredientcharttomato.FoodID) LEFT JOIN foodingredientchartFattyAcid ON foodingredientchart.FoodID = foodingredientchartFattyAcid.FoodID) ON (oneitemmenumaster.GroupCode = oneitemmenumaterialmaster.GroupCode) AND (oneitemmenumaster.OneItemMenuMasterID = oneitemmenumaterialmaster.OneItemMenuMasterID)) INNER JOIN ((foodkindmaster INNER JOIN onedaymenudata ON foodkindmaster.FoodKindCode = onedaymenudata.FoodKindCode) INNER JOIN ((onemealmenumaster INNER JOIN onemealmenudata ON (onemealmenumaster.GroupCode = onemealmenudata.GroupCode) AND (onemealmenumaster.MealMenuMasterID = onemealmenudata.MealMenuMasterID)) INNER JOIN oneitemmenudata ON (onemealmenumaster.GroupCode = oneitemmenudata.GroupCode) AND (onemealmenumaster.MealMenuMasterID = oneitemmenudata.MealMenuMasterID)) ON (onedaymenudata.GroupCode = onemealmenudata.GroupCode) AND (onedaymenudata.OneDayMenuID = onemealmenudata.OneDayMenuID)) ON (oneitemmenumaster.GroupCode = oneitemmenudata.GroupCode) AND (oneitemmenumaster.OneItemMenuMasterID = oneitemmenudata.OneItemMenuMasterID)) LEFT JOIN FoodIngredientChartCar ON foodingredientchart.FoodID = FoodIngredientChartCar.FoodID ";
            // Only materials, dishes and day menus are filtered by pGroupCode here; the meal
            // tables are tied to them through the GroupCode equalities in the joins.
            strSQL += " WHERE " + DBService.SetWhereGroupCode("oneitemmenumaterialmaster", pGroupCode) + " AND " + DBService.SetWhereGroupCode("oneitemmenumaster", pGroupCode) + " AND " + DBService.SetWhereGroupCode("onedaymenudata", pGroupCode);
            // Convert.ToString of a DateTime is never empty, so both bounds are always added, even
            // for DateTime.MinValue or MaxValue, and callers need to pass a real range.
            if (Convert.ToString(rDate1) != "")
            {
                strSQL += " And onedaymenudata.MenuDate >=" + DBService.GetSqlDate(Convert.ToDateTime(rDate1));
            }
            if (Convert.ToString(rDate2) != "")
            {
                strSQL += " And onedaymenudata.MenuDate <=" + DBService.GetSqlDate(Convert.ToDateTime(rDate2)) + " ";
            }
            // A non-empty strWhere_FoodKindID adds a filter on foodkindmaster.FoodKindID, not on
            // FoodKindCode. The value is parsed with int.Parse inside the try, so text that is not
            // an integer throws, is logged and yields null.
            if (strWhere_FoodKindID.Length != 0)
            {
                strSQL += " And foodkindmaster.FoodKindID = @FoodKindID";
            }
            // Rows of one day menu stay together by date and name, then follow time zone and dish
            // order.
            strSQL += " ORDER BY onedaymenudata.MenuDate, onedaymenudata.MenuName, onedaymenudata.OneDayMenuID, onemealmenudata.TimeZoneID, oneitemmenudata.OrderNo";
            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    if (strWhere_FoodKindID.Length != 0)
                    {
                        ctrCommand.Parameters.AddWithValue("@FoodKindID", int.Parse(strWhere_FoodKindID));
                    }
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            lstKondateEiyouData = new List<KondateEiyouData>();
                            while (dtrRecord.Read())
                            {
                                lstKondateEiyouData.Add(FillKondateEiyouData(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
                return lstKondateEiyouData;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return lstKondateEiyouData;
            }
        }
        #endregion
        #region 材料リスト取得
        /// <summary>
        /// Flattens the material lists of every dish of every meal in the given day menu into one
        /// list, in tree order, skipping meals or dishes whose list is null. A null
        /// OneMealMenuDataList makes the outer foreach throw, which is logged and returns the empty
        /// list.
        /// </summary>
        public List<OneItemMenuMeterialMaster> GetMetelialList(OneDayMenuData r_OneDayMenuData)
        {
            List<OneItemMenuMeterialMaster> lstMeterial = new List<OneItemMenuMeterialMaster>();
            try
            {
                foreach (OneMealMenuData ctrMealMenuData in r_OneDayMenuData.OneMealMenuDataList)
                {
                    if (ctrMealMenuData.ObjOneItemMenuDataList != null)
                    {
                        foreach (OneItemMenuData ctrItemMenuData in ctrMealMenuData.ObjOneItemMenuDataList)
                        {
                            if (ctrItemMenuData.ObjOneItemMenuMeterialMasterList != null)
                            {
                                foreach (OneItemMenuMeterialMaster ctrMeterial in ctrItemMenuData.ObjOneItemMenuMeterialMasterList)
                                {
                                    lstMeterial.Add(ctrMeterial);
                                }
                            }
                        }
                    }
                }
                return lstMeterial;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return lstMeterial;
            }
        }
        #endregion
        #region データ設定
        /// <summary>
        /// Maps one FoodKbn report row. MenuDate falls back to DateTime.MinValue here, whereas the
        /// other helpers fall back to today.
        /// </summary>
        private FoodKbnReportData FillReportData(NpgsqlDataReader r_dtrRecord)
        {
            FoodKbnReportData ctrReportData = new FoodKbnReportData();
            int intFoodKbnMasterID = 0;
            ctrReportData.OneDayMenuData_OneDayMenuID = DBService.GetInt("OneDayMenuID", 0, r_dtrRecord);
            ctrReportData.OneDayMenuData_MenuDate = DBService.GetDateTime("MenuDate", DateTime.MinValue, r_dtrRecord);
            ctrReportData.ScrappageFlag = DBService.GetByte("ScrappageFlag", 0, r_dtrRecord);
            ctrReportData.WeightchangeFlag = DBService.GetByte("WeightchangeFlag", 0, r_dtrRecord);
            ctrReportData.FoodGroupID = DBService.GetInt("FoodGroupID", 0, r_dtrRecord);
            intFoodKbnMasterID = DBService.GetInt("FoodKbnMasterID", 0, r_dtrRecord);
            // FoodKbnMasterID values of 30 or more are stored as FoodKbnID 20; smaller values, and
            // 0 when the column is null, pass through unchanged. Example: 35 becomes 20, and 12
            // stays 12.
            if (intFoodKbnMasterID >= 30)
            {
                ctrReportData.FoodKbnID = 20;
            }
            else
            {
                ctrReportData.FoodKbnID = intFoodKbnMasterID;
            }
            ctrReportData.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);
            ctrReportData.QuantityConsumed = DBService.GetDouble("QuantityConsumed", 0d, r_dtrRecord);
            ctrReportData.ScrappageRate = DBService.GetDouble("ScrappageRate", 0d, r_dtrRecord);
            ctrReportData.WeightChangeRate = DBService.GetDouble("WeightChangeRate", 0d, r_dtrRecord);
            return ctrReportData;
        }

        /// <summary>
        /// Turns one material row into per-person nutrient amounts. The consumed quantity is
        /// divided by NoOfPersons when that is above 1. Every nutrient value is then multiplied by
        /// quantity / 100 and rounded with the setting held in the matching property of a new
        /// fintIngredientTomato (or fintIngredientFatty for fatty acids). Example: QuantityConsumed
        /// 150 for 3 persons gives 50 and a rate of 0.5, so a stored Calorie of 120 becomes 60
        /// before rounding.
        /// </summary>
        private KondateEiyouData FillKondateEiyouData(NpgsqlDataReader r_dtrRecord)
        {
            double dblRate, dblQuantity;
            int intPersons;
            KondateEiyouData ctrKondate = new KondateEiyouData();
            // ctrTomato is created only for its properties, each passed to MathService.Round as
            // the rounding setting for one nutrient.
            fintIngredientTomato ctrTomato = new fintIngredientTomato();
            ctrKondate.OneDayMenuData_OneDayMenuID = DBService.GetInt("DayMenuID", 0, r_dtrRecord);
            ctrKondate.OneDayMenuData_ScrappageFlag = DBService.GetInt("ScrappageFlag", 0, r_dtrRecord);
            ctrKondate.OneDayMenuData_WeightChangeFlag = DBService.GetInt("WeightChangeFlag", 0, r_dtrRecord);
            ctrKondate.OneDayMenuData_FoodKindCode = DBService.GetInt("FoodKindCode", 0, r_dtrRecord);
            ctrKondate.FoodKindMaster_FoodKindName = DBService.GetString("FoodKindName", "", r_dtrRecord);
            ctrKondate.OneDayMenuData_MenuName = DBService.GetString("MenuName", "", r_dtrRecord);
            ctrKondate.OneItemMenuMaster_MenuName = DBService.GetString("ItemMenuName", "", r_dtrRecord);
            ctrKondate.OneItemMenuData_OrderNo = (byte)DBService.GetInt("OrderNo", 0, r_dtrRecord);
            ctrKondate.OneMealMenuData_TimeZoneID = DBService.GetInt("TimeZoneID", 0, r_dtrRecord);
            ctrKondate.FoodIngredientChart_FoodName = DBService.GetString("FoodName", "", r_dtrRecord);
            ctrKondate.FoodIngredientChart_ScrappageRate = DBService.GetDouble("ScrappageRate", 0d, r_dtrRecord);
            ctrKondate.FoodIngredientChart_WeightChangeRate = DBService.GetDouble("WeightChangeRate", 0d, r_dtrRecord);
            // MenuDate falls back to today rather than DateTime.MinValue as in FillReportData.
            ctrKondate.OneDayMenuData_MenuDate = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord);
            dblQuantity = DBService.GetDouble("QuantityConsumed", 0d, r_dtrRecord);
            intPersons = DBService.GetInt("NoOfPersons", 0, r_dtrRecord);
            // 一人分の使用量に換算
            if (intPersons > 1)
            {
                // A NoOfPersons of 0 or 1 leaves the quantity as it is, which also keeps 0 from
                // ever being the divisor.
                dblQuantity /= intPersons;
            }
            // Nutrient values are scaled against a base of 100 quantity units: a rate of 0.25
            // means a quarter of each stored value.
            dblRate = dblQuantity / 100d;
            // The quantity stored on the result is the per-person figure, not the raw
            // QuantityConsumed.
            ctrKondate.OneItemMenuMaterialMaster_QuantityConsumed = dblQuantity;
            // The Car fiber is scaled and rounded here but stored only near the end, where it
            // replaces the DietaryFiberGross computed further down and is subtracted from
            // carbohydrate.
            double dblFiberCar = DBService.GetDouble("DietaryFiberGrossCar", 0d, r_dtrRecord) * dblRate;
            dblFiberCar = MathService.Round(dblFiberCar, ctrTomato.DietaryFiberGross);
            // Each nutrient follows the same two steps: scale by dblRate, then round with that
            // nutrient's setting. Adding a nutrient means adding both lines here and the matching
            // column in the SELECT of GetListKondateEiyouData.
            ctrKondate.FoodIngredientChartTomato_Calorie = DBService.GetDouble("Calorie", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Calorie = MathService.Round(ctrKondate.FoodIngredientChartTomato_Calorie, ctrTomato.Calorie);
            ctrKondate.FoodIngredientChartTomato_CalorieKJ = DBService.GetDouble("CalorieKJ", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_CalorieKJ = MathService.Round(ctrKondate.FoodIngredientChartTomato_CalorieKJ, ctrTomato.CaloriekJ);
            ctrKondate.FoodIngredientChartTomato_Protein = DBService.GetDouble("Protein", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Protein = MathService.Round(ctrKondate.FoodIngredientChartTomato_Protein, ctrTomato.Protein);
            ctrKondate.FoodIngredientChartTomato_Moisture = DBService.GetDouble("Moisture", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Moisture = MathService.Round(ctrKondate.FoodIngredientChartTomato_Moisture, ctrTomato.Moisture);
            ctrKondate.FoodIngredientChartTomato_Fat = DBService.GetDouble("Fat", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Fat = MathService.Round(ctrKondate.FoodIngredientChartTomato_Fat, ctrTomato.Fat);
            ctrKondate.FoodIngredientChartTomato_CarboHydrate = DBService.GetDouble("CarboHydrate", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_CarboHydrate = MathService.Round(ctrKondate.FoodIngredientChartTomato_CarboHydrate, ctrTomato.Carbohydrate);
            ctrKondate.FoodIngredientChartTomato_Ash = DBService.GetDouble("Ash", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Ash = MathService.Round(ctrKondate.FoodIngredientChartTomato_Ash, ctrTomato.Ash);
            ctrKondate.FoodIngredientChartTomato_Sodium = DBService.GetDouble("Sodium", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Sodium = MathService.Round(ctrKondate.FoodIngredientChartTomato_Sodium, ctrTomato.Sodium);
            ctrKondate.FoodIngredientChartTomato_Potassium = DBService.GetDouble("Potassium", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Potassium = MathService.Round(ctrKondate.FoodIngredientChartTomato_Potassium, ctrTomato.Potassium);
            ctrKondate.FoodIngredientChartTomato_Calcium = DBService.GetDouble("Calcium", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Calcium = MathService.Round(ctrKondate.FoodIngredientChartTomato_Calcium, ctrTomato.Calcium);
            ctrKondate.FoodIngredientChartTomato_Magnesium = DBService.GetDouble("Magnesium", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Magnesium = MathService.Round(ctrKondate.FoodIngredientChartTomato_Magnesium, ctrTomato.Magnesium);
            ctrKondate.FoodIngredientChartTomato_Phosphorus = DBService.GetDouble("Phosphorus", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Phosphorus = MathService.Round(ctrKondate.FoodIngredientChartTomato_Phosphorus, ctrTomato.Phosphorus);
            ctrKondate.FoodIngredientChartTomato_Iron = DBService.GetDouble("Iron", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Iron = MathService.Round(ctrKondate.FoodIngredientChartTomato_Iron, ctrTomato.Iron);
            ctrKondate.FoodIngredientChartTomato_Zinc = DBService.GetDouble("Zinc", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Zinc = MathService.Round(ctrKondate.FoodIngredientChartTomato_Zinc, ctrTomato.Zinc);
            ctrKondate.FoodIngredientChartTomato_Copper = DBService.GetDouble("Copper", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Copper = MathService.Round(ctrKondate.FoodIngredientChartTomato_Copper, ctrTomato.Copper);
            ctrKondate.FoodIngredientChartTomato_Retinol = DBService.GetDouble("Retinol", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Retinol = MathService.Round(ctrKondate.FoodIngredientChartTomato_Retinol, ctrTomato.Retinol);
            ctrKondate.FoodIngredientChartTomato_Carotin = DBService.GetDouble("Carotin", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Carotin = MathService.Round(ctrKondate.FoodIngredientChartTomato_Carotin, ctrTomato.Carotin);
            ctrKondate.FoodIngredientChartTomato_RetinolEquivalance = DBService.GetDouble("RetinolEquivalance", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_RetinolEquivalance = MathService.Round(ctrKondate.FoodIngredientChartTomato_RetinolEquivalance, ctrTomato.RetinolEquivalance);
            ctrKondate.FoodIngredientChartTomato_VitaminD = DBService.GetDouble("VitaminD", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_VitaminD = MathService.Round(ctrKondate.FoodIngredientChartTomato_VitaminD, ctrTomato.VitaminD);
            ctrKondate.FoodIngredientChartTomato_VitaminE = DBService.GetDouble("VitaminE", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_VitaminE = MathService.Round(ctrKondate.FoodIngredientChartTomato_VitaminE, ctrTomato.VitaminE);
            ctrKondate.FoodIngredientChartTomato_VitaminK = DBService.GetDouble("VitaminK", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_VitaminK = MathService.Round(ctrKondate.FoodIngredientChartTomato_VitaminK, ctrTomato.VitaminK);
            ctrKondate.FoodIngredientChartTomato_VitaminB1 = DBService.GetDouble("VitaminB1", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_VitaminB1 = MathService.Round(ctrKondate.FoodIngredientChartTomato_VitaminB1, ctrTomato.VitaminB1);
            ctrKondate.FoodIngredientChartTomato_VitaminB2 = DBService.GetDouble("VitaminB2", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_VitaminB2 = MathService.Round(ctrKondate.FoodIngredientChartTomato_VitaminB2, ctrTomato.VitaminB2);
            ctrKondate.FoodIngredientChartTomato_Niacin = DBService.GetDouble("Niacin", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Niacin = MathService.Round(ctrKondate.FoodIngredientChartTomato_Niacin, ctrTomato.Niacin);
            ctrKondate.FoodIngredientChartTomato_NiacinEquivalent = DBService.GetDouble("NiacinEquivalent", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_NiacinEquivalent = MathService.Round(ctrKondate.FoodIngredientChartTomato_NiacinEquivalent, ctrTomato.NiacinEquivalent);
            ctrKondate.FoodIngredientChartTomato_VitaminB6 = DBService.GetDouble("VitaminB6", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_VitaminB6 = MathService.Round(ctrKondate.FoodIngredientChartTomato_VitaminB6, ctrTomato.VitaminB6);
            ctrKondate.FoodIngredientChartTomato_VitaminB12 = DBService.GetDouble("VitaminB12", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_VitaminB12 = MathService.Round(ctrKondate.FoodIngredientChartTomato_VitaminB12, ctrTomato.VitaminB12);
            ctrKondate.FoodIngredientChartTomato_FolicAcid = DBService.GetDouble("FolicAcid", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_FolicAcid = MathService.Round(ctrKondate.FoodIngredientChartTomato_FolicAcid, ctrTomato.FolicAcid);
            ctrKondate.FoodIngredientChartTomato_PantothenicAcid = DBService.GetDouble("PantothenicAcid", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_PantothenicAcid = MathService.Round(ctrKondate.FoodIngredientChartTomato_PantothenicAcid, ctrTomato.PantothenicAcid);
            ctrKondate.FoodIngredientChartTomato_VitaminC = DBService.GetDouble("VitaminC", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_VitaminC = MathService.Round(ctrKondate.FoodIngredientChartTomato_VitaminC, ctrTomato.VitaminC);
            // These three fatty-acid totals come from the fatty-acid table's columns but are
            // stored in the Tomato-named fields.
            ctrKondate.FoodIngredientChartTomato_FattyAcidSaturation = DBService.GetDouble("FattyAcidSaturation", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_FattyAcidSaturation = MathService.Round(ctrKondate.FoodIngredientChartTomato_FattyAcidSaturation, ctrTomato.FattyAcidSaturation);
            ctrKondate.FoodIngredientChartTomato_FattyAcidMonobalency = DBService.GetDouble("FattyAcidMonobalency", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_FattyAcidMonobalency = MathService.Round(ctrKondate.FoodIngredientChartTomato_FattyAcidMonobalency, ctrTomato.FattyAcidMonobalency);
            ctrKondate.FoodIngredientChartTomato_FattyAcidPolyvalence = DBService.GetDouble("FattyAcidPolyvalence", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_FattyAcidPolyvalence = MathService.Round(ctrKondate.FoodIngredientChartTomato_FattyAcidPolyvalence, ctrTomato.FattyAcidPolyvalence);
            ctrKondate.FoodIngredientChartTomato_Cholestrol = DBService.GetDouble("Cholestrol", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Cholestrol = MathService.Round(ctrKondate.FoodIngredientChartTomato_Cholestrol, ctrTomato.Cholestrol);
            ctrKondate.FoodIngredientChartTomato_DietaryFiberGross = DBService.GetDouble("DietaryFiberGross", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_DietaryFiberGross = MathService.Round(ctrKondate.FoodIngredientChartTomato_DietaryFiberGross, ctrTomato.DietaryFiberGross);
            ctrKondate.FoodIngredientChartTomato_HighDietaryFiberWaterSolubility = DBService.GetDouble("HighDietaryFiberWaterSolubility", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_HighDietaryFiberWaterSolubility = MathService.Round(ctrKondate.FoodIngredientChartTomato_HighDietaryFiberWaterSolubility, ctrTomato.HighDietaryFiberWaterSolubility);
            ctrKondate.FoodIngredientChartTomato_LowDietaryFiberWaterSolubility = DBService.GetDouble("LowDietaryFiberWaterSolubility", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_LowDietaryFiberWaterSolubility = MathService.Round(ctrKondate.FoodIngredientChartTomato_LowDietaryFiberWaterSolubility, ctrTomato.LowDietaryFiberWaterSolubility);
            ctrKondate.FoodIngredientChartTomato_DietaryFiberInsolubility = DBService.GetDouble("DietaryFiberInsolubility", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_DietaryFiberInsolubility = MathService.Round(ctrKondate.FoodIngredientChartTomato_DietaryFiberInsolubility, ctrTomato.DietaryFiberInsolubility);
            ctrKondate.FoodIngredientChartTomato_SaltSuitableQuantity = DBService.GetDouble("SaltSuitableQuantity", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_SaltSuitableQuantity = MathService.Round(ctrKondate.FoodIngredientChartTomato_SaltSuitableQuantity, ctrTomato.SaltSuitableQuantity);
            ctrKondate.FoodIngredientChartTomato_Manganese = DBService.GetDouble("Manganese", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Manganese = MathService.Round(ctrKondate.FoodIngredientChartTomato_Manganese, ctrTomato.Manganese);
            // GreenAndYellowVegetableFlag is read as an integer and multiplied by the rate without
            // rounding, so a flag of 1 on a 50-unit portion is stored as 0.5.
            ctrKondate.FoodIngredientChartTomato_GreenAndYellowVegetableFlag = DBService.GetInt("GreenAndYellowVegetableFlag", 0, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_CarotinAlpha = DBService.GetDouble("CarotinAlpha", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_CarotinAlpha = MathService.Round(ctrKondate.FoodIngredientChartTomato_CarotinAlpha, ctrTomato.CarotinAlpha);
            ctrKondate.FoodIngredientChartTomato_CarotinBeta = DBService.GetInt("CarotinBeta", 0, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_CarotinBeta = MathService.Round(ctrKondate.FoodIngredientChartTomato_CarotinBeta, ctrTomato.CarotinBeta);
            ctrKondate.FoodIngredientChartTomato_Criptokisantin = DBService.GetInt("Criptokisantin", 0, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Criptokisantin = MathService.Round(ctrKondate.FoodIngredientChartTomato_Criptokisantin, ctrTomato.Criptokisantin);
            ctrKondate.FoodIngredientChartTomato_BetaCarotinEquivalence = DBService.GetInt("BetaCarotinEquivalence", 0, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_BetaCarotinEquivalence = MathService.Round(ctrKondate.FoodIngredientChartTomato_BetaCarotinEquivalence, ctrTomato.BetaCarotinEquivalence);
            ctrKondate.FoodIngredientChartTomato_TocopherolAlpha = DBService.GetDouble("TocopherolAlpha", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_TocopherolAlpha = MathService.Round(ctrKondate.FoodIngredientChartTomato_TocopherolAlpha, ctrTomato.TocopherolAlpha);
            ctrKondate.FoodIngredientChartTomato_TocopherolBeta = DBService.GetDouble("TocopherolBeta", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_TocopherolBeta = MathService.Round(ctrKondate.FoodIngredientChartTomato_TocopherolBeta, ctrTomato.TocopherolBeta);
            ctrKondate.FoodIngredientChartTomato_TocopherolGamma = DBService.GetDouble("TocopherolGamma", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_TocopherolGamma = MathService.Round(ctrKondate.FoodIngredientChartTomato_TocopherolGamma, ctrTomato.TocopherolGamma);
            ctrKondate.FoodIngredientChartTomato_TocopherolDelta = DBService.GetDouble("TocopherolDelta", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_TocopherolDelta = MathService.Round(ctrKondate.FoodIngredientChartTomato_TocopherolDelta, ctrTomato.TocopherolDelta);
            ctrKondate.FoodIngredientChartTomato_AminoAcidProtein = DBService.GetDouble("AminoAcidProtein", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_AminoAcidProtein = MathService.Round(ctrKondate.FoodIngredientChartTomato_AminoAcidProtein, ctrTomato.AminoAcidProtein);
            ctrKondate.FoodIngredientChartTomato_Triacylglycerol = DBService.GetDouble("Triacylglycerol", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Triacylglycerol = MathService.Round(ctrKondate.FoodIngredientChartTomato_Triacylglycerol, ctrTomato.Triacylglycerol);
            ctrKondate.FoodIngredientChartTomato_Iodine = DBService.GetDouble("Iodine", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Iodine = MathService.Round(ctrKondate.FoodIngredientChartTomato_Iodine, ctrTomato.Iodine);
            ctrKondate.FoodIngredientChartTomato_Selenium = DBService.GetDouble("Selenium", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Selenium = MathService.Round(ctrKondate.FoodIngredientChartTomato_Selenium, ctrTomato.Selenium);
            ctrKondate.FoodIngredientChartTomato_Chromium = DBService.GetDouble("Chromium", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Chromium = MathService.Round(ctrKondate.FoodIngredientChartTomato_Chromium, ctrTomato.Chromium);
            ctrKondate.FoodIngredientChartTomato_Moriputen = DBService.GetDouble("Moriputen", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Moriputen = MathService.Round(ctrKondate.FoodIngredientChartTomato_Moriputen, ctrTomato.Moriputen);
            ctrKondate.FoodIngredientChartTomato_Piochin = DBService.GetDouble("Piochin", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Piochin = MathService.Round(ctrKondate.FoodIngredientChartTomato_Piochin, ctrTomato.Piochin);
            ctrKondate.FoodIngredientChartTomato_Alc = DBService.GetDouble("Alc", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Alc = MathService.Round(ctrKondate.FoodIngredientChartTomato_Alc, ctrTomato.Alc);
            ctrKondate.FoodIngredientChartTomato_Nitra = DBService.GetDouble("Nitra", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Nitra = MathService.Round(ctrKondate.FoodIngredientChartTomato_Nitra, ctrTomato.Nitra);
            ctrKondate.FoodIngredientChartTomato_Thebrn = DBService.GetDouble("Thebrn", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Thebrn = MathService.Round(ctrKondate.FoodIngredientChartTomato_Thebrn, ctrTomato.Thebrn);
            ctrKondate.FoodIngredientChartTomato_Caffn = DBService.GetDouble("Caffn", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Caffn = MathService.Round(ctrKondate.FoodIngredientChartTomato_Caffn, ctrTomato.Caffn);
            ctrKondate.FoodIngredientChartTomato_Tan = DBService.GetDouble("Tan", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Tan = MathService.Round(ctrKondate.FoodIngredientChartTomato_Tan, ctrTomato.Tan);
            ctrKondate.FoodIngredientChartTomato_Polyphent = DBService.GetDouble("Polyphent", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Polyphent = MathService.Round(ctrKondate.FoodIngredientChartTomato_Polyphent, ctrTomato.Polyphent);
            ctrKondate.FoodIngredientChartTomato_Aceac = DBService.GetDouble("Aceac", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Aceac = MathService.Round(ctrKondate.FoodIngredientChartTomato_Aceac, ctrTomato.Aceac);
            ctrKondate.FoodIngredientChartTomato_CookingOil = DBService.GetDouble("CookingOil", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_CookingOil = MathService.Round(ctrKondate.FoodIngredientChartTomato_CookingOil, ctrTomato.CookingOil);
            ctrKondate.FoodIngredientChartTomato_Oa = DBService.GetDouble("Oa", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Oa = MathService.Round(ctrKondate.FoodIngredientChartTomato_Oa, ctrTomato.Oa);
            ctrKondate.FoodIngredientChartTomato_Situryoutansui = DBService.GetDouble("Situryoutansui", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Situryoutansui = MathService.Round(ctrKondate.FoodIngredientChartTomato_Situryoutansui, ctrTomato.Situryoutansui);
            ctrKondate.FoodIngredientChartTomato_Sasihikitansui = DBService.GetDouble("Sasihikitansui", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Sasihikitansui = MathService.Round(ctrKondate.FoodIngredientChartTomato_Sasihikitansui, ctrTomato.Sasihikitansui);
            ctrKondate.FoodIngredientChartTomato_Toualc = DBService.GetDouble("Toualc", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Toualc = MathService.Round(ctrKondate.FoodIngredientChartTomato_Toualc, ctrTomato.Toualc);
            ctrKondate.FoodIngredientChartTomato_Choavlm = DBService.GetDouble("Choavlm", 0d, r_dtrRecord) * dblRate;
            ctrKondate.FoodIngredientChartTomato_Choavlm = MathService.Round(ctrKondate.FoodIngredientChartTomato_Choavlm, ctrTomato.Choavlm);
            // Sugariness is the rounded carbohydrate minus the rounded Car fiber. Example:
            // carbohydrate 12.3 and fiber 2.1 give 10.2. It goes negative when the fiber figure
            // exceeds carbohydrate.
            ctrKondate.FoodIngredientChartTomato_Sugariness = ctrKondate.FoodIngredientChartTomato_CarboHydrate - dblFiberCar;
            // The Car fiber overwrites the DietaryFiberGross value computed above.
            ctrKondate.FoodIngredientChartTomato_DietaryFiberGross = dblFiberCar;
            // ビタミンＥ未設定時はトコフェロールから算出
            if (ctrKondate.FoodIngredientChartTomato_VitaminE == 0d)
            {
                // Weighted sum of the four rounded tocopherols: alpha at full weight, beta at 40
                // %, gamma at 10 %, delta at 1 %. Example: alpha 1.0, beta 0.5, gamma 2.0 and
                // delta 0.4 give 1.0 + 0.2 + 0.2 + 0.004 = 1.404. It runs only when VitaminE is
                // exactly 0 after rounding, and the sum itself is not rounded.
                ctrKondate.FoodIngredientChartTomato_VitaminE = ctrKondate.FoodIngredientChartTomato_TocopherolAlpha + ctrKondate.FoodIngredientChartTomato_TocopherolBeta * 40d / 100d + ctrKondate.FoodIngredientChartTomato_TocopherolGamma * 10d / 100d + ctrKondate.FoodIngredientChartTomato_TocopherolDelta * 1d / 100d;
            }
            // The N6 and N3 totals are built by adding six rounded fatty acids each, so each total
            // is a sum of rounded parts. They start from whatever a new KondateEiyouData holds in
            // those fields.
            double dblFatty = 0d;
            fintIngredientFatty ctrFatty = new fintIngredientFatty();
            dblFatty = DBService.GetDouble("LinoleicAcid", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.LinoleicAcid);
            ctrKondate.FoodIngredientChartFatty_N6 += dblFatty;
            // The Gammalinolenicacid column is rounded with the ylinolenicAcid setting of
            // fintIngredientFatty.
            dblFatty = DBService.GetDouble("Gammalinolenicacid", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.ylinolenicAcid);
            ctrKondate.FoodIngredientChartFatty_N6 += dblFatty;
            dblFatty = DBService.GetDouble("IcosadienoicAcid", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.IcosadienoicAcid);
            ctrKondate.FoodIngredientChartFatty_N6 += dblFatty;
            dblFatty = DBService.GetDouble("IcosatrienoicAcid", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.IcosatrienoicAcidn6);
            ctrKondate.FoodIngredientChartFatty_N6 += dblFatty;
            dblFatty = DBService.GetDouble("ArachidonicAcid", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.ArachidonicAcid);
            ctrKondate.FoodIngredientChartFatty_N6 += dblFatty;
            dblFatty = DBService.GetDouble("DocosapentaenoicAcidn6", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.DocosapentaenoicAcidn6);
            ctrKondate.FoodIngredientChartFatty_N6 += dblFatty;
            // From here on the acids are added to N3 instead of N6.
            dblFatty = DBService.GetDouble("Linolenicacid", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.Linolenicacid);
            ctrKondate.FoodIngredientChartFatty_N3 += dblFatty;
            dblFatty = DBService.GetDouble("OctadecatetraenoicAcid", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.OctadecatetraenoicAcid);
            ctrKondate.FoodIngredientChartFatty_N3 += dblFatty;
            dblFatty = DBService.GetDouble("IcosatetraenoicAcid", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.IcosatetraenoicAcid);
            ctrKondate.FoodIngredientChartFatty_N3 += dblFatty;
            dblFatty = DBService.GetDouble("IcosapentaenoicAcid", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.IcosapentaenoicAcid);
            ctrKondate.FoodIngredientChartFatty_N3 += dblFatty;
            dblFatty = DBService.GetDouble("DocosapentaenoicAcidn3", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.DocosapentaenoicAcidn3);
            ctrKondate.FoodIngredientChartFatty_N3 += dblFatty;
            dblFatty = DBService.GetDouble("DocosahexaenoicAcid", 0d, r_dtrRecord) * dblRate;
            dblFatty = MathService.Round(dblFatty, ctrFatty.DocosahexaenoicAcid);
            ctrKondate.FoodIngredientChartFatty_N3 += dblFatty;
            // FoodGroupID 1 copies the rounded calorie into CerealsCalorie, and groups 10 to 13
            // copy the rounded protein into AnimalProtein. Every other group leaves both fields as
            // a new object holds them, so sums of these fields only count those groups.
            switch (DBService.GetInt("FoodGroupID", 0, r_dtrRecord))
            {
                case 1:
                    ctrKondate.FoodIngredientChartTomato_CerealsCalorie = ctrKondate.FoodIngredientChartTomato_Calorie;
                    break;
                case 10:
                case 11:
                case 12:
                case 13:
                    ctrKondate.FoodIngredientChartTomato_AnimalProtein = ctrKondate.FoodIngredientChartTomato_Protein;
                    break;
            }
            return ctrKondate;
        }

        /// <summary>
        /// Maps a search-list row into a OneDayMenuData carrying a single dish, together with the
        /// day ID, date, food kind, name and the allergy value read as AllergyKbn.
        /// </summary>
        private OneDayMenuData FillDataSearchRecord(NpgsqlDataReader r_dtrRecord)
        {
            OneDayMenuData ctrOneDayMenuData = new OneDayMenuData();
            int intTimeZoneID = DBService.GetInt("TimeZoneID", 0, r_dtrRecord);
            ctrOneDayMenuData.OneDayMenuID = DBService.GetInt("OneDayMenuID", 0, r_dtrRecord);
            ctrOneDayMenuData.MenuDate = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord);
            ctrOneDayMenuData.FoodKindCode = DBService.GetInt("FoodKindCode", 0, r_dtrRecord);
            ctrOneDayMenuData.FoodKind.FoodKindName = DBService.GetString("FoodKindName", "", r_dtrRecord);
            ctrOneDayMenuData.MenuName = DBService.GetString("MenuName", "", r_dtrRecord);
            ctrOneDayMenuData.ItemMenu.Allergy = DBService.GetInt("AllergyKbn", 0, r_dtrRecord);
            // TimeZoneID 1 to 4 puts the dish name into BreakFast, Lunch, Dinner or Snacks of
            // ItemMenu. Any other value, including 0 from the fallback, leaves all four as a new
            // object holds them.
            switch (intTimeZoneID)
            {
                case 1:
                    ctrOneDayMenuData.ItemMenu.BreakFast = DBService.GetString("ItemMenuName", "", r_dtrRecord);
                    break;
                case 2:
                    ctrOneDayMenuData.ItemMenu.Lunch = DBService.GetString("ItemMenuName", "", r_dtrRecord);
                    break;
                case 3:
                    ctrOneDayMenuData.ItemMenu.Dinner = DBService.GetString("ItemMenuName", "", r_dtrRecord);
                    break;
                case 4:
                    ctrOneDayMenuData.ItemMenu.Snacks = DBService.GetString("ItemMenuName", "", r_dtrRecord);
                    break;
            }
            return ctrOneDayMenuData;
        }

        /// <summary>
        /// Maps a week-view row. Day is the value the caller passed, and TimeZoneID falls back to
        /// 1.
        /// </summary>
        private OneDayWeekMenu FillWeekDataRecord(NpgsqlDataReader r_dtrRecord, int day)
        {
            OneDayWeekMenu ctrWeekMenu = new OneDayWeekMenu();
            ctrWeekMenu.MenuId = DBService.GetInt("DayDataMenuID", 0, r_dtrRecord);
            ctrWeekMenu.Day = day;
            // The numeric Allergy maximum is reduced to a mark: any value above 0 gives "●" and
            // anything else an empty string, while AllergyKbn keeps the numeric category.
            if (DBService.GetInt("Allergy", 0, r_dtrRecord) > 0)
            {
                ctrWeekMenu.Allergy = "●";
            }
            else
            {
                ctrWeekMenu.Allergy = "";
            }
            ctrWeekMenu.ItemMenuId = DBService.GetInt("ItemMenuId", 0, r_dtrRecord);
            ctrWeekMenu.MenuName = DBService.GetString("ItemName", "", r_dtrRecord);
            ctrWeekMenu.DayDate = DBService.GetDateTime("DayDate", DateTime.Today, r_dtrRecord);
            ctrWeekMenu.TimeZoonId = DBService.GetInt("TimeZoneID", 1, r_dtrRecord);
            ctrWeekMenu.AllergyKbn = DBService.GetInt("AllergyKbn", 0, r_dtrRecord);
            return ctrWeekMenu;
        }

        /// <summary>
        /// Maps an allergy-report row. Foods without allergy data arrive with null category columns
        /// from the left joins and get an empty AllergyCategory and AllergyKbn 0 from the
        /// fallbacks.
        /// </summary>
        private OneDayMenuAllergy FillAllergyDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            OneDayMenuAllergy ctrAllergy = new OneDayMenuAllergy();
            ctrAllergy.OneDayMenuMasterID = DBService.GetInt("OneDayMenuID", 0, r_dtrRecord);
            ctrAllergy.DayDate = DBService.GetDateTime("DayDate", DateTime.Today, r_dtrRecord);
            ctrAllergy.KindName = DBService.GetString("KindName", "", r_dtrRecord);
            ctrAllergy.DayMenuName = DBService.GetString("DayName", "", r_dtrRecord);
            ctrAllergy.TimeZoonId = DBService.GetInt("TimeZoneID", 1, r_dtrRecord);
            ctrAllergy.ItemMenuName = DBService.GetString("ItemName", "", r_dtrRecord);
            ctrAllergy.FoodId = DBService.GetInt("FoodID", 0, r_dtrRecord);
            ctrAllergy.FoodName = DBService.GetString("FoodName", "", r_dtrRecord);
            ctrAllergy.Quantity = DBService.GetDouble("QuantityConsumed", 0d, r_dtrRecord);
            ctrAllergy.AllergyCategory = DBService.GetString("AllergyCategory", "", r_dtrRecord);
            ctrAllergy.AllergyKbn = DBService.GetInt("AllergyKbn", 0, r_dtrRecord);
            return ctrAllergy;
        }

        /// <summary>
        /// Maps the plain onedaymenudata columns used by the SELECT * queries. Fallbacks differ by
        /// field: ScrappageFlag 2, NoOfPersons 1, FoodKbnGroupID 1, and 0, empty or today for the
        /// rest. Keep them in step with FillDataRecordDay, which reads the same fields under
        /// aliased names.
        /// </summary>
        private OneDayMenuData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            OneDayMenuData ctrOneDayMenuData = new OneDayMenuData();
            ctrOneDayMenuData.OneDayMenuID = DBService.GetInt("OneDayMenuID", 0, r_dtrRecord);
            ctrOneDayMenuData.MenuDate = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord);
            ctrOneDayMenuData.FoodKindCode = DBService.GetInt("FoodKindCode", 0, r_dtrRecord);
            ctrOneDayMenuData.FoodKind.FoodKindName = DBService.GetString("FoodKindName", "", r_dtrRecord);
            ctrOneDayMenuData.MenuName = DBService.GetString("MenuName", "", r_dtrRecord);
            ctrOneDayMenuData.Furigana = DBService.GetString("Furigana", "", r_dtrRecord);
            ctrOneDayMenuData.ScrappageFlag = DBService.GetByte("ScrappageFlag", 2, r_dtrRecord);
            ctrOneDayMenuData.Remarks = DBService.GetString("Remarks", "", r_dtrRecord);
            ctrOneDayMenuData.NoOfPersons = DBService.GetInt("NoOfPersons", 1, r_dtrRecord);
            ctrOneDayMenuData.WeightchangeFlag = DBService.GetByte("WeightchangeFlag", 0, r_dtrRecord);
            ctrOneDayMenuData.FoodKbnGroupID = DBService.GetInt("FoodKbnGroupID", 1, r_dtrRecord);
            ctrOneDayMenuData.BalanceTargetCode = DBService.GetInt("BalanceTargetCode", 0, r_dtrRecord);
            return ctrOneDayMenuData;
        }

        /// <summary>
        /// Reads the same fields as FillDataRecord from the day-prefixed aliases of GetItems, with
        /// FoodKindName taken from foodkindmaster.* in that query.
        /// </summary>
        private OneDayMenuData FillDataRecordDay(NpgsqlDataReader r_dtrRecord)
        {
            OneDayMenuData ctrOneDayMenuData = new OneDayMenuData();
            ctrOneDayMenuData.OneDayMenuID = DBService.GetInt("daymenuid", 0, r_dtrRecord);
            ctrOneDayMenuData.MenuDate = DBService.GetDateTime("daymenudate", DateTime.Today, r_dtrRecord);
            ctrOneDayMenuData.FoodKindCode = DBService.GetInt("dayfoodkindcode", 0, r_dtrRecord);
            ctrOneDayMenuData.MenuName = DBService.GetString("daymenuname", "", r_dtrRecord);
            ctrOneDayMenuData.Furigana = DBService.GetString("dayfurigana", "", r_dtrRecord);
            ctrOneDayMenuData.ScrappageFlag = DBService.GetByte("dayscrappageflag", 2, r_dtrRecord);
            ctrOneDayMenuData.Remarks = DBService.GetString("dayremarks", "", r_dtrRecord);
            ctrOneDayMenuData.NoOfPersons = DBService.GetInt("daynoofpersons", 1, r_dtrRecord);
            ctrOneDayMenuData.WeightchangeFlag = DBService.GetByte("dayweightchangeflag", 0, r_dtrRecord);
            ctrOneDayMenuData.FoodKind.FoodKindName = DBService.GetString("FoodKindName", "", r_dtrRecord);
            ctrOneDayMenuData.FoodKbnGroupID = DBService.GetInt("dayfoodkbngroupid", 1, r_dtrRecord);
            ctrOneDayMenuData.BalanceTargetCode = DBService.GetInt("daybalancetargetcode", 0, r_dtrRecord);
            return ctrOneDayMenuData;
        }

        /// <summary>
        /// Merges one row of the GetItems query into the tree of day menu, meal, dish and material.
        /// A row joins the last meal when its MealMenuDataID matches, otherwise it starts a new
        /// meal; within that meal it joins the last dish when ItemMenuID matches, otherwise it
        /// starts a new dish; its material is always appended. Example: rows (meal 5, dish 11, A),
        /// (5, 11, B), (5, 12, C), (6, 13, D) give meal 5 with dishes 11 [A, B] and 12 [C], and
        /// meal 6 with dish 13 [D].
        /// </summary>
        private OneDayMenuData FillDataRecordAll(NpgsqlDataReader r_dtrRecord, OneDayMenuData r_ctrOneDayMenu)
        {
            if (r_ctrOneDayMenu == null)
            {
                // A null header is replaced by one read with FillDataRecord's unaliased names;
                // GetItems avoids this path by passing the header it built from the first row.
                r_ctrOneDayMenu = FillDataRecord(r_dtrRecord);
            }
            if (r_ctrOneDayMenu.OneMealMenuDataList == null)
            {
                r_ctrOneDayMenu.OneMealMenuDataList = new List<OneMealMenuData>();
            }
            bool blnNewMeal = true;
            OneMealMenuData ctrMealMenuData;
            bool blnNewItem;
            OneItemMenuData ctrItemMenuData;
            // 直前の食事と同じか判定
            if (r_ctrOneDayMenu.OneMealMenuDataList.Count > 0)
            {
                int intMealMenuDataID = DBService.GetInt("mealMealMenuDataID", 0, r_dtrRecord);
                int intLastMeal = r_ctrOneDayMenu.OneMealMenuDataList.Count - 1;
                // Only the last meal is compared, so merging depends on the rows of one meal being
                // adjacent, as the ORDER BY in GetItems arranges.
                if (r_ctrOneDayMenu.OneMealMenuDataList[intLastMeal].MealMenuDataID == intMealMenuDataID)
                {
                    blnNewMeal = false;
                }
            }
            if (blnNewMeal)
            {
                ctrMealMenuData = FillDataRecordMealMenuData(r_dtrRecord);
                // A new meal gets its meal master from the same row. Dishes hang under that
                // master, in ObjOneMealMenuMaster.ObjOneItemMenuData, not directly under the meal.
                ctrMealMenuData.ObjOneMealMenuMaster = FillDataRecordMealMenuMaster(r_dtrRecord);
            }
            else
            {
                ctrMealMenuData = r_ctrOneDayMenu.OneMealMenuDataList[r_ctrOneDayMenu.OneMealMenuDataList.Count - 1];
            }
            if (ctrMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData == null)
            {
                ctrMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData = new List<OneItemMenuData>();
            }
            // 直前の品目と同じか判定
            blnNewItem = true;
            if (ctrMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData.Count > 0)
            {
                int intItemMenuID = DBService.GetInt("itemdatItemMenuID", 0, r_dtrRecord);
                int intLastItem = ctrMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData.Count - 1;
                // Again only the last dish is compared, so if another dish's rows came between two
                // rows of one dish, that dish would be started twice.
                if (ctrMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData[intLastItem].ItemMenuID == intItemMenuID)
                {
                    blnNewItem = false;
                }
            }
            if (blnNewItem)
            {
                ctrItemMenuData = FillDataRecordItemMenuData(r_dtrRecord);
                // A new dish reads its dish-master fields from this row; later rows of the same
                // dish only add materials.
                ctrItemMenuData.OneItemMenuMasterItem = FillDataRecordItemMenuMaster(r_dtrRecord);
            }
            else
            {
                ctrItemMenuData = ctrMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData[ctrMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData.Count - 1];
            }
            if (ctrItemMenuData.OneItemMenuMasterItem.ObjOneItemMenuMeterialMaster == null)
            {
                ctrItemMenuData.OneItemMenuMasterItem.ObjOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();
            }
            // Every row adds exactly one material, so the number of materials in the tree equals
            // the number of rows read.
            ctrItemMenuData.OneItemMenuMasterItem.ObjOneItemMenuMeterialMaster.Add(FillDataRecordItemMenuMeterialMaster(r_dtrRecord));
            if (blnNewItem)
            {
                ctrMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData.Add(ctrItemMenuData);
            }
            else
            {
                // A reused dish or meal is written back into the last slot it was taken from,
                // while a new one is appended.
                ctrMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData[ctrMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData.Count - 1] = ctrItemMenuData;
            }
            if (blnNewMeal)
            {
                r_ctrOneDayMenu.OneMealMenuDataList.Add(ctrMealMenuData);
            }
            else
            {
                r_ctrOneDayMenu.OneMealMenuDataList[r_ctrOneDayMenu.OneMealMenuDataList.Count - 1] = ctrMealMenuData;
            }
            return r_ctrOneDayMenu;
        }

        /// <summary>
        /// Reads the meal-link fields from the meal-prefixed aliases of GetItems; MealMenuDataID is
        /// the key FillDataRecordAll compares to detect a new meal.
        /// </summary>
        private OneMealMenuData FillDataRecordMealMenuData(NpgsqlDataReader r_dtrRecord)
        {
            OneMealMenuData ctrMealMenuData = new OneMealMenuData();
            ctrMealMenuData.MealMenuDataID = DBService.GetInt("mealMealMenuDataID", 0, r_dtrRecord);
            ctrMealMenuData.DayMenuDataID = DBService.GetInt("mealOneDayMenuID", 0, r_dtrRecord);
            ctrMealMenuData.TimeZoneID = DBService.GetInt("mealTimeZoneID", 0, r_dtrRecord);
            ctrMealMenuData.MealMenuMasterID = DBService.GetInt("mealMealMenuMasterID", 0, r_dtrRecord);
            return ctrMealMenuData;
        }

        /// <summary>
        /// Reads meal-master fields from the mealmst aliases. ScrappageFlag falls back to 2, and
        /// NoOfPersons and FoodKbnGroupID to 1, matching the day-level fallbacks.
        /// </summary>
        private OneMealMenuMaster FillDataRecordMealMenuMaster(NpgsqlDataReader r_dtrRecord)
        {
            OneMealMenuMaster ctrMealMenuMaster = new OneMealMenuMaster();
            ctrMealMenuMaster.MealMenuMasterID = DBService.GetInt("mealmstMealMenuMasterID", 0, r_dtrRecord);
            ctrMealMenuMaster.FoodKindCode = DBService.GetInt("mealmstFoodKindCode", 0, r_dtrRecord);
            ctrMealMenuMaster.MenuName = DBService.GetString("mealmstMenuName", "", r_dtrRecord);
            ctrMealMenuMaster.Furigana = DBService.GetString("mealmstFurigana", "", r_dtrRecord);
            ctrMealMenuMaster.ScrappageFlag = DBService.GetByte("mealmstScrappageFlag", 2, r_dtrRecord);
            ctrMealMenuMaster.ImageFileName = DBService.GetString("mealmstImageFileName", "", r_dtrRecord);
            ctrMealMenuMaster.PhotoId = DBService.GetInt("mealmstPhotoId", 0, r_dtrRecord);
            ctrMealMenuMaster.Displayflag = DBService.GetBool("mealmstDisplayflag", false, r_dtrRecord);
            ctrMealMenuMaster.NoOfPersons = DBService.GetInt("mealmstNoOfPersons", 1, r_dtrRecord);
            ctrMealMenuMaster.WeightchangeFlag = DBService.GetByte("mealmstWeightchangeFlag", 0, r_dtrRecord);
            ctrMealMenuMaster.FoodKbnGroupID = DBService.GetInt("mealmstFoodKbnGroupID", 1, r_dtrRecord);
            ctrMealMenuMaster.BalanceTargetCode = DBService.GetInt("mealmstBalanceTargetCode", 0, r_dtrRecord);
            return ctrMealMenuMaster;
        }

        /// <summary>
        /// Reads the dish link from the itemdat aliases; its ItemMenuID is the key
        /// FillDataRecordAll compares to detect a new dish.
        /// </summary>
        private OneItemMenuData FillDataRecordItemMenuData(NpgsqlDataReader r_dtrRecord)
        {
            OneItemMenuData ctrItemMenuData = new OneItemMenuData();
            ctrItemMenuData.ItemMenuID = DBService.GetInt("itemdatItemMenuID", 0, r_dtrRecord);
            ctrItemMenuData.MealMenuMasterID = DBService.GetInt("itemdatMealMenuMasterID", 0, r_dtrRecord);
            ctrItemMenuData.OneItemMenuMasterID = DBService.GetInt("itemdatOneItemMenuMasterID", 0, r_dtrRecord);
            ctrItemMenuData.OrderNo = DBService.GetInt("itemdatOrderNo", 0, r_dtrRecord);
            return ctrItemMenuData;
        }

        /// <summary>
        /// Reads dish-master fields from the item-prefixed aliases and the unaliased
        /// oneitemmenumaster columns of GetItems. ItemCreationDate falls back to today,
        /// FoodKbnGroupID to 1 and NoOfPersons to 0.
        /// </summary>
        private OneItemMenuMaster FillDataRecordItemMenuMaster(NpgsqlDataReader r_dtrRecord)
        {
            OneItemMenuMaster ctrItemMenuMaster = new OneItemMenuMaster();
            ctrItemMenuMaster.OneItemMasterID = DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord);
            ctrItemMenuMaster.Name = DBService.GetString("itemmenuname", "", r_dtrRecord);
            ctrItemMenuMaster.Furigana = DBService.GetString("itemFurigana", "", r_dtrRecord);
            ctrItemMenuMaster.ScrapFlag = DBService.GetInt("itemScrappageFlag", 0, r_dtrRecord);
            ctrItemMenuMaster.Remarks = DBService.GetString("itemRemarks", "", r_dtrRecord);
            ctrItemMenuMaster.ItemClassificationID1 = DBService.GetInt("ItemClassificationID1", 0, r_dtrRecord);
            ctrItemMenuMaster.ItemClassificationID2 = DBService.GetInt("ItemClassificationID2", 0, r_dtrRecord);
            ctrItemMenuMaster.ItemClassificationID3 = DBService.GetInt("ItemClassificationID3", 0, r_dtrRecord);
            ctrItemMenuMaster.ItemClassificationID4 = DBService.GetInt("ItemClassificationID4", 0, r_dtrRecord);
            ctrItemMenuMaster.Recipe = DBService.GetString("Recipe", "", r_dtrRecord);
            ctrItemMenuMaster.ImageFileName = DBService.GetString("itemimagefilename", "", r_dtrRecord);
            ctrItemMenuMaster.DisplayFlag = DBService.GetBool("itemDisplayFlag", false, r_dtrRecord);
            ctrItemMenuMaster.Calorie = DBService.GetDouble("Calorie", 0d, r_dtrRecord);
            ctrItemMenuMaster.Protein = DBService.GetDouble("Protein", 0d, r_dtrRecord);
            ctrItemMenuMaster.Fat = DBService.GetDouble("Fat", 0d, r_dtrRecord);
            ctrItemMenuMaster.Sugar = DBService.GetDouble("Sugar", 0d, r_dtrRecord);
            ctrItemMenuMaster.Salt = DBService.GetDouble("Salt", 0d, r_dtrRecord);
            ctrItemMenuMaster.MajorDivisionID = DBService.GetInt("MajorDivisionID", 0, r_dtrRecord);
            ctrItemMenuMaster.MinorDivisionID = DBService.GetInt("MinorDivisionID", 0, r_dtrRecord);
            ctrItemMenuMaster.CompanyID = DBService.GetInt("CompanyID", 0, r_dtrRecord);
            ctrItemMenuMaster.Keyword = DBService.GetString("Keyword", "", r_dtrRecord);
            ctrItemMenuMaster.DisplayUnit = DBService.GetString("DisplayUnit", "", r_dtrRecord);
            ctrItemMenuMaster.PerUnit = DBService.GetString("PerUnit", "", r_dtrRecord);
            ctrItemMenuMaster.PerQuantity = DBService.GetDouble("PerQuantity", 0d, r_dtrRecord);
            ctrItemMenuMaster.CalorieTargetRate = DBService.GetDouble("itemCalorieTargetRate", 0d, r_dtrRecord);
            ctrItemMenuMaster.ProteinTargetRate = DBService.GetDouble("itemProteinTargetRate", 0d, r_dtrRecord);
            ctrItemMenuMaster.FatTargetRate = DBService.GetDouble("itemFatTargetRate", 0d, r_dtrRecord);
            ctrItemMenuMaster.SugarTargetRate = DBService.GetDouble("itemSugarTargetRate", 0d, r_dtrRecord);
            ctrItemMenuMaster.SaltTargetRate = DBService.GetDouble("itemSaltTargetRate", 0d, r_dtrRecord);
            ctrItemMenuMaster.ItemCreationDate = DBService.GetDateTime("ItemCreationDate", DateTime.Now.Date, r_dtrRecord);
            ctrItemMenuMaster.NoOfPersons = DBService.GetInt("itemNoOfPersons", 0, r_dtrRecord);
            ctrItemMenuMaster.FoodKind = DBService.GetInt("itemFoodKind", 0, r_dtrRecord);
            ctrItemMenuMaster.WeightchangeFlag = DBService.GetInt("itemWeightchangeFlag", 0, r_dtrRecord);
            ctrItemMenuMaster.FoodKindCode = DBService.GetInt("itemFoodKindCode", 0, r_dtrRecord);
            ctrItemMenuMaster.Pretreatment = DBService.GetString("itemPretreatment", "", r_dtrRecord);
            ctrItemMenuMaster.FoodKbnGroupID = DBService.GetInt("itemFoodKbnGroupID", 1, r_dtrRecord);
            ctrItemMenuMaster.BalanceTargetCode = DBService.GetInt("itemBalanceTargetCode", 0, r_dtrRecord);
            return ctrItemMenuMaster;
        }

        /// <summary>
        /// Reads one material: its own fields from the mata aliases, and FoodID, Allergy,
        /// ScrappageRate and WeightChangeRate from foodingredientchart_1 in the same row.
        /// </summary>
        private OneItemMenuMeterialMaster FillDataRecordItemMenuMeterialMaster(NpgsqlDataReader r_dtrRecord)
        {
            OneItemMenuMeterialMaster ctrMeterial = new OneItemMenuMeterialMaster();
            ctrMeterial.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);
            ctrMeterial.OneItemMenuMaterialMasterID = DBService.GetInt("OneItemMenuMaterialMasterID", 0, r_dtrRecord);
            ctrMeterial.OneItemMenuMasterID = DBService.GetInt("mataoneitemmenumasterid", 0, r_dtrRecord);
            ctrMeterial.OrderNo = DBService.GetInt("mataorderno", 0, r_dtrRecord);
            ctrMeterial.FoodNumber = DBService.GetString("matafoodnumber", "", r_dtrRecord);
            ctrMeterial.IngredientName = DBService.GetString("mataingredientname", "", r_dtrRecord);
            ctrMeterial.QuantityConsumed = DBService.GetDouble("mataquantityconsumed", 0d, r_dtrRecord);
            ctrMeterial.StandardUnitID = DBService.GetInt("matastandardunitid", 0, r_dtrRecord);
            ctrMeterial.Parenthesis = DBService.GetString("mataparenthesis", "", r_dtrRecord);
            ctrMeterial.GroupName = DBService.GetString("matagroupname", "", r_dtrRecord);
            ctrMeterial.Allergy = DBService.GetInt("Allergy", 0, r_dtrRecord);
            ctrMeterial.Scrappage = DBService.GetDouble("ScrappageRate", 0d, r_dtrRecord);
            ctrMeterial.WeightChange = DBService.GetDouble("WeightChangeRate", 0d, r_dtrRecord);
            return ctrMeterial;
        }
        #endregion
        #region 献立区基準
        /// <summary>
        /// 献立区基準
        /// </summary>
        /// <param name="pMenuIdList">献立コードリスト</param>
        /// <param name="FoodKbnGroupID">食品区分グループＩＤ</param>
        /// <param name="BalanceTargetCode">バランス目標コード</param>
        /// <returns>取得結果</returns>
        public int GetKijyunCode(string pGroupCode, List<int> pMenuIdList, ref int FoodKbnGroupID, ref int BalanceTargetCode)
        {
            // Reports through the ref arguments the FoodKbnGroupID and BalanceTargetCode shared by
            // all listed day menus of the group, using one MIN/MAX query. When MIN equals MAX,
            // every menu has the same value and it is returned; otherwise the output is -1.
            // Example: group IDs 1 and 1 give 1, while 1 and 2 give -1. The return value is 0 on
            // success and -1 on error.
            NpgsqlCommand ctrCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService conPosGreService = new PosGreService();
            int intResult = 0;
            string strSQL = "";
            string strMenuIdList = "";
            int intWk = 0;
            int MinFoodKbnGroupID = -1;
            int MaxFoodKbnGroupID = -1;
            int MinBalanceTargetCode = -1;
            int MaxBalanceTargetCode = -1;

            FoodKbnGroupID = -1;
            BalanceTargetCode = -1;

            // Builds "(3, 8, 12" for IDs 3, 8 and 12; the closing parenthesis is added when the
            // SQL is assembled. An empty list leaves the text empty, so the SQL ends in "in )",
            // the query fails, and the method returns -1 with both outputs at -1.
            foreach (int menuid in pMenuIdList)
            {
                if (intWk == 0)
                {
                    strMenuIdList = "(" + menuid;
                }
                else
                {
                    strMenuIdList = strMenuIdList + ", " + menuid;
                }
                intWk++;
            }
            strSQL = "SELECT Min(FoodKbnGroupID) AS MinFoodKbnGroupID, Max(FoodKbnGroupID) AS MaxFoodKbnGroupID, Min(BalanceTargetCode) AS MinBalanceTargetCode, Max(BalanceTargetCode) AS MaxBalanceTargetCode";
            strSQL += " FROM OneDayMenuData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneDayMenuID in " + strMenuIdList + ")";

            try
            {
                using (ctrCommand = conPosGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = ctrCommand.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            // -1 is the fallback for a NULL MIN or MAX, as when none of the listed
                            // IDs exists in the group; both ends then equal -1, so the outputs
                            // stay -1.
                            MinFoodKbnGroupID = DBService.GetInt("MinFoodKbnGroupID", -1, dtrRecord);
                            MaxFoodKbnGroupID = DBService.GetInt("MaxFoodKbnGroupID", -1, dtrRecord);
                            MinBalanceTargetCode = DBService.GetInt("MinBalanceTargetCode", -1, dtrRecord);
                            MaxBalanceTargetCode = DBService.GetInt("MaxBalanceTargetCode", -1, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }

                // Equal minimum and maximum mean every listed menu carries the same value, so only
                // then is it passed out.
                if (MinFoodKbnGroupID == MaxFoodKbnGroupID)
                {
                    FoodKbnGroupID = MinFoodKbnGroupID;
                }

                if (MinBalanceTargetCode == MaxBalanceTargetCode)
                {
                    BalanceTargetCode = MinBalanceTargetCode;
                }

                // intResult is never changed from 0, so 0 means the query ran and the outputs were
                // set by the rule above.
                return intResult;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ","
                    + MethodInfo.GetCurrentMethod().Name, err.Message);
                return -1;
            }
        }
        #endregion
        #region 破棄
        /// <summary>
        /// Set once the first dispose has run, so later calls do nothing.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// The only resource this instance owns; database commands and readers are created and
        /// released inside each method.
        /// </summary>
        private Component component = new Component();

        public OneDayMenuDataDL()
        {
        }

        /// <summary>
        /// Disposes the Component and then tells the runtime to skip the finalizer, since cleanup
        /// is already done.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true when called from Dispose and false from the finalizer. In the
        /// finalizer case only the flag is set, following the usual .NET pattern of not touching
        /// other managed objects during finalization.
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
        /// Runs only if Dispose was never called, and then releases nothing beyond setting the
        /// flag.
        /// </summary>
        ~OneDayMenuDataDL()
        {
            Dispose(false);
        }
        #endregion

    }
}
