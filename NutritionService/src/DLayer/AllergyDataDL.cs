/*
 * Reads and writes allergy data in a PostgreSQL database through Npgsql. It lists, inserts,
 * updates and deletes rows of the AllergyMaster table, and runs join queries that report the
 * allergies found in one item menu, one meal menu, one day menu, or in foods matching a filter.
 * Each method creates its own PosGreService, builds its SQL text, gets a command from that
 * service, and then either maps rows through FillDataRecord or FillDataRecord2 or runs a
 * non-query. The write methods catch every exception and return false, while the read methods let
 * exceptions reach the caller. The only state kept between calls is the Component released by
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Npgsql;
using NutritionService.Classes;
using NutritionService.BObject;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Implements IDisposable so callers can wrap it in a using block, but database resources are
    /// opened and released inside each method.
    /// </summary>
    class AllergyDataDL : IDisposable
    {
        #region AllergyMaster

        /// <summary>
        /// AllergyKbn chooses the filter. 0 returns rows whose AllergyKbn is 1 or 2, a positive
        /// value returns only that exact AllergyKbn, and a negative value adds no WHERE clause and
        /// returns every row. For example, -1 returns the whole table ordered by AllergyKbn and
        /// then Sort.
        /// </summary>
        public List<AllergyMasterData> GetMasterList(int AllergyKbn)
        {
            PosGreService oPos = new PosGreService();
            String strSql = "";

            List<AllergyMasterData> lstRecord = new List<AllergyMasterData>();

            strSql = "SELECT *  FROM AllergyMaster";
            if (AllergyKbn == 0)
            {
                strSql += " WHERE (AllergyKbn = 1 OR AllergyKbn = 2 ) ";
            }
            else if (AllergyKbn > 0)
            {
                strSql += " WHERE (AllergyKbn = " + AllergyKbn + ") ";
            }
            strSql += " ORDER BY AllergyKbn, Sort";

            // The using blocks dispose the reader and the command even when reading throws. The
            // exception is not caught, so a failed query reaches the caller instead of returning
            // an empty list.
            using (NpgsqlCommand cmd = oPos.GetCommand(strSql))
            using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
            {
                // When no rows match, the method returns the empty list it created, never null.
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        AllergyMasterData AllergyData = new AllergyMasterData();
                        AllergyData.AllergyCategory = DBService.GetString("AllergyCategory", "", dtrRecord);
                        AllergyData.AllergyKbn = DBService.GetInt("AllergyKbn", 0, dtrRecord);
                        AllergyData.AllergyName = DBService.GetString("AllergyName", "", dtrRecord);
                        AllergyData.ShortName = DBService.GetString("ShortName", "", dtrRecord);
                        AllergyData.Sort = DBService.GetInt("Sort", 0, dtrRecord);
                        lstRecord.Add(AllergyData);
                    }
                }
                dtrRecord.Close();
            }
            return lstRecord;
        }

        /// <summary>
        /// Matches Id against AllergyCategory, and a null Id is sent as "". The affected row count
        /// is ignored, so the method returns true even when nothing was deleted, and false only
        /// when an exception occurs.
        /// </summary>
        public bool DeleteMaster(string Id)
        {
            PosGreService oPos = new PosGreService();
            string strSql = "";
            strSql = "DELETE  FROM AllergyMaster WHERE AllergyCategory = @AllergyCategory";

            NpgsqlCommand cmd = null;

            try
            {
                cmd = oPos.GetCommand(strSql);
                cmd.Parameters.AddWithValue("@AllergyCategory", Id ?? "");
                cmd.ExecuteNonQuery();
                return true;

            }
            catch
            {
                return false;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
            }
        }

        /// <summary>
        /// Finds the row by AllergyCategory and rewrites its name, short name and sort. The SET
        /// clause writes the literal 3 into AllergyKbn, whatever value Allergy.AllergyKbn holds.
        /// </summary>
        public bool UpdateMaster(AllergyMasterData Allergy)
        {
            PosGreService oPos = new PosGreService();
            string strSql = "";
            strSql = "UPDATE AllergyMaster SET";
            strSql += " AllergyKbn = 3";
            strSql += ", AllergyName = @AllergyName";
            strSql += ", ShortName = @ShortName";
            // Sort is an int, so it enters the SQL text as plain digits, for example ", Sort =
            // 12".
            strSql += ", Sort = " + Allergy.Sort;
            // Whatever this returns is placed after the Sort assignment and before WHERE, so it
            // becomes part of the SET list.
            strSql += DBService.GetSqlUpdateAdd();
            strSql += " WHERE AllergyCategory = @AllergyCategory";

            NpgsqlCommand cmd = null;

            try
            {
                cmd = oPos.GetCommand(strSql);
                cmd.Parameters.AddWithValue("@AllergyName", Allergy.AllergyName ?? "");
                cmd.Parameters.AddWithValue("@ShortName", Allergy.ShortName ?? "");
                cmd.Parameters.AddWithValue("@AllergyCategory", Allergy.AllergyCategory ?? "");
                cmd.ExecuteNonQuery();
                return true;

            }
            catch
            {
                return false;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
            }
        }

        /// <summary>
        /// The VALUES list has no column names, so it depends on the table's column order:
        /// category, kbn, name, short name, sort, then whatever GetSqlInsertAdd appends. AllergyKbn
        /// is written as a quoted literal, for example '2'.
        /// </summary>
        public bool InsertMaster(AllergyMasterData Allergy)
        {
            PosGreService oPos = new PosGreService();
            string strSql = "";
            strSql = "INSERT INTO AllergyMaster VALUES( @AllergyCategory,'" + Allergy.AllergyKbn + "',@AllergyName,@ShortName," + Allergy.Sort + DBService.GetSqlInsertAdd()+")";

            NpgsqlCommand cmd = null;

            try
            {
                cmd = oPos.GetCommand(strSql);
                cmd.Parameters.AddWithValue("@AllergyCategory", Allergy.AllergyCategory ?? "");
                cmd.Parameters.AddWithValue("@AllergyName", Allergy.AllergyName ?? "");
                cmd.Parameters.AddWithValue("@ShortName", Allergy.ShortName ?? "");
                cmd.ExecuteNonQuery();
                return true;


            }
            catch
            {
                return false;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
            }
        }

        #endregion

        #region Display Allergy


        /// <summary>
        /// Get the allergies contained in an item menu
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public List<AllergyData> GetItemList(int ItemId)
        {
            PosGreService oPos = new PosGreService();
            String strSql = "";

            List<AllergyData> lstRecord = new List<AllergyData>();

            // All the joins are inner joins, so only materials whose food has at least one
            // FoodAllergyData row appear. A food with two allergens produces two rows. MenuName is
            // the empty string here, and Sort orders the rows.
            strSql = "SELECT AllergyMaster.AllergyCategory, AllergyMaster.AllergyKbn, AllergyMaster.AllergyName, FoodIngredientChart.FoodName,  '' as MenuName, FoodIngredientChart.FoodID, FoodIngredientChart.FoodNumber, AllergyMaster.Sort ";
            strSql += " FROM ((OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) INNER JOIN FoodAllergyData ON FoodIngredientChart.FoodID = FoodAllergyData.FoodID) INNER JOIN AllergyMaster ON FoodAllergyData.AllergyCategory = AllergyMaster.AllergyCategory";
            strSql += " WHERE (((OneItemMenuMaterialMaster.OneItemMenuMasterID)="+ItemId+"))";
            strSql += " ORDER BY AllergyMaster.Sort";

            using (NpgsqlCommand cmd = oPos.GetCommand(strSql))
            using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
            {
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        lstRecord.Add(FillDataRecord(dtrRecord));
                    }
                }
                dtrRecord.Close();
            }
            return lstRecord;
        }

        /// <summary>
        /// The where argument is appended as raw SQL after " WHERE ", and an empty string means no
        /// filter. The RIGHT JOIN keeps foods that have no allergy rows, so those foods appear once
        /// with an empty AllergyCategory. A food with three allergens appears three times, ordered
        /// by FoodNumber.
        /// </summary>
        public List<AllergyData> GetFoodList(String where)
        {
            PosGreService oPos = new PosGreService();
            String strSql = "";

            List<AllergyData> lstRecord = new List<AllergyData>();

            strSql = "SELECT FoodIngredientChart.FoodID, FoodIngredientChart.FoodNumber,  FoodIngredientChart.FoodName, FoodAllergyData.AllergyCategory, FoodIngredientChart.FoodGroupID ";
            strSql += " FROM FoodAllergyData RIGHT JOIN FoodIngredientChart ON FoodAllergyData.FoodID = FoodIngredientChart.FoodID";
            // An empty filter is skipped here so the query never ends with a bare WHERE.
            if (where != "")
            {
                strSql += " WHERE " + @where;
            }
            strSql += " ORDER BY FoodIngredientChart.FoodNumber";

            using (NpgsqlCommand cmd = oPos.GetCommand(strSql))
            using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
            {
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        lstRecord.Add(FillDataRecord2(dtrRecord));
                    }
                }
                dtrRecord.Close();
            }
            return lstRecord;
        }

        /// <summary>
        /// Goes from the meal through OneItemMenuData to each item menu and its materials. It
        /// yields one row per item, material and allergen combination, with MenuName holding the
        /// item menu name. FoodID is fixed to 0.
        /// </summary>
        public List<AllergyData> GetMealList(int MealId)
        {
            PosGreService oPos = new PosGreService();
            String strSql = "";

            List<AllergyData> lstRecord = new List<AllergyData>();
            strSql = "SELECT AllergyMaster.AllergyCategory, AllergyMaster.AllergyKbn, AllergyMaster.AllergyName, OneItemMenuMaster.MenuName, FoodIngredientChart.FoodName, 0 AS  FoodID, FoodIngredientChart.FoodNumber, AllergyMaster.Sort ";
            strSql += " FROM OneItemMenuMaster INNER JOIN (((((OneMealMenuMaster INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID) INNER JOIN OneItemMenuMaterialMaster ON OneItemMenuData.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) INNER JOIN FoodAllergyData ON FoodIngredientChart.FoodID = FoodAllergyData.FoodID) INNER JOIN AllergyMaster ON FoodAllergyData.AllergyCategory = AllergyMaster.AllergyCategory) ON (OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID) AND (OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) ";
            strSql += " WHERE (((OneMealMenuMaster.MealMenuMasterID)=" + MealId + ")) ";
            strSql += " ORDER BY AllergyMaster.Sort";

            using (NpgsqlCommand cmd = oPos.GetCommand(strSql))
            using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
            {
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        lstRecord.Add(FillDataRecord(dtrRecord));
                    }
                }
                dtrRecord.Close();
            }
            return lstRecord;
        }

        /// <summary>
        /// Goes one level higher: day, then meals, then items, then materials and allergens. The
        /// columns shift up one level, so MenuName holds the meal menu name and FoodName holds the
        /// item menu name. FoodID is 0 and rows are ordered by allergy Sort.
        /// </summary>
        public List<AllergyData> GetDayList(int DayId)
        {
            PosGreService oPos = new PosGreService();
            String strSql = "";

            List<AllergyData> lstRecord = new List<AllergyData>();
            strSql = "SELECT AllergyMaster.AllergyCategory, AllergyMaster.AllergyKbn, AllergyMaster.AllergyName, OneMealMenuMaster.MenuName  AS MenuName, OneItemMenuMaster.MenuName AS FoodName, 0 AS  FoodID, FoodIngredientChart.FoodNumber, AllergyMaster.Sort ";
            strSql += " FROM ((OneItemMenuMaster INNER JOIN ((OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) INNER JOIN FoodAllergyData ON FoodIngredientChart.FoodID = FoodAllergyData.FoodID) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) INNER JOIN (((OneDayMenuData INNER JOIN OneMealMenuData ON OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID) INNER JOIN OneMealMenuMaster ON OneMealMenuData.MealMenuMasterID = OneMealMenuMaster.MealMenuMasterID) INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID) INNER JOIN AllergyMaster ON FoodAllergyData.AllergyCategory = AllergyMaster.AllergyCategory ";
            strSql += " WHERE (((OneDayMenuData.OneDayMenuID)=" + DayId + "))";
            strSql += " ORDER BY AllergyMaster.Sort";

            using (NpgsqlCommand cmd = oPos.GetCommand(strSql))
            using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
            {
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        lstRecord.Add(FillDataRecord(dtrRecord));
                    }
                }
                dtrRecord.Close();
            }
            return lstRecord;
        }

        /// <summary>
        /// Shared by GetItemList, GetMealList and GetDayList, whose queries all return these eight
        /// column aliases. A missing value takes the fallback passed here, either "" or 0.
        /// </summary>
        private AllergyData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            return new AllergyData
            {
                AllergyCategory = DBService.GetString("AllergyCategory", "", r_dtrRecord),
                AllergyKbn = DBService.GetInt("AllergyKbn", 0, r_dtrRecord),
                AllergyName = DBService.GetString("AllergyName", "", r_dtrRecord),
                FoodName = DBService.GetString("FoodName", "", r_dtrRecord),
                MenuName = DBService.GetString("MenuName", "", r_dtrRecord),
                FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord),
                FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord),
                Sort = DBService.GetInt("Sort", 0, r_dtrRecord)
            };
        }

        /// <summary>
        /// Used by GetFoodList, whose query has no AllergyKbn, AllergyName, MenuName or Sort
        /// columns. Those properties keep whatever AllergyData gives them by default.
        /// </summary>
        private AllergyData FillDataRecord2(NpgsqlDataReader r_dtrRecord)
        {
            return new AllergyData
            {
                AllergyCategory = DBService.GetString("AllergyCategory", "", r_dtrRecord),
                FoodName = DBService.GetString("FoodName", "", r_dtrRecord),
                FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord),
                FoodID = DBService.GetInt("FoodId", 0, r_dtrRecord)
            };
        }

        #endregion

        #region  IDisposable Support

        /// <summary>
        /// The only resource this class releases on Dispose. Connections and commands are handled
        /// inside each method.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        private bool disposed = false;

        /// <summary>
        /// When disposing is true, the call came from Dispose() and the managed Component is
        /// released. When it is false, the call came from the finalizer and the Component is not
        /// touched. The disposed flag makes repeated calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Runs only if Dispose() was never called. It passes false so other managed objects are
        /// left to their own finalization.
        /// </summary>
        ~AllergyDataDL()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already done the cleanup, so this stops the finalizer from running
            // for this object.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
