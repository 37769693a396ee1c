/*
 * Links single dishes (OneItemMenuMaster) to meals through OneItemMenuData rows, and builds report
 * and allergy lists that join a dish with its materials and food chart entries. Each public method
 * creates its own PosGreService, builds SQL text, runs it through Npgsql commands and maps rows
 * with the private Fill helpers. New row IDs come from named counters in ContlorNewManageer. Each
 * insert path reads a counter, uses it for the rows it inserts, and only then writes a value back.
 * Most methods log failures through LogTblManager and return 0, -1, null or a partly filled list.
 * GetReportItems and the three-argument Save let exceptions reach the caller instead.
 */
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Keeps no query state between calls, because every method builds its own PosGreService. One
    /// instance can therefore serve several calls in turn. The only fields are the Component
    /// released by Dispose and the disposal flag.
    /// </summary>
    public class OneItemMenuDataDL : IDisposable
    {
        /// <summary>
        /// Counts the OneItemMenuData rows that point at dish ItemId inside the group chosen by
        /// pGroupCode. A failure is logged and returns 0, so an error reads the same as no rows.
        /// GetCountWithItemMenuId runs the same count but returns -1 on failure.
        /// </summary>
        public int GetCountByMenuData(string pGroupCode, int ItemId)
        {
            PosGreService DB = new PosGreService();
            string cmdText = "";

            cmdText = "SELECT Count(*) FROM  OneItemMenuData";
            // The group filter comes from DBService.SetWhereGroupCode with the caller's code. The
            // report, allergy and name queries use GetWhereGroupCode instead, which takes no code
            // argument.
            cmdText = cmdText + " WHERE " + NutritionService.Classes.DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + ItemId;
            try
            {
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
                {
                    // The scalar is turned into text and parsed by NMService.ConvertToInt rather
                    // than cast. Every count query in this class uses this same path.
                    return NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }
            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Builds one FoodKbnReportData for each joined row of dish oneItemMenuID: a material line,
        /// its food chart entry and any matching FoodKbnData row. There is no try block, so
        /// database errors reach the caller.
        /// </summary>
        public List<FoodKbnReportData> GetReportItems(int oneItemMenuID)
        {
            PosGreService DB = new PosGreService();
            Npgsql.NpgsqlDataReader dtrReader;
            List<FoodKbnReportData> oneItemMenuReportsList = new List<FoodKbnReportData>();
            string cmdText = "";
            cmdText = "SELECT OneItemMenuMaster.GroupCode, OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.ItemCreationDate, OneItemMenuMaster.MenuName, OneItemMenuMaster.ScrappageFlag, OneItemMenuMaster.WeightchangeFlag, FoodIngredientChart.FoodID, OneItemMenuMaterialMaster.QuantityConsumed, FoodIngredientChart.FoodName, FoodIngredientChart.ScrappageRate, FoodIngredientChart.WeightChangeRate, FoodIngredientChart.FoodGroupID, FoodKbnData.FoodKbnMasterID ";
            // The left join keeps foods that have no FoodKbnData row, with null kbn columns. A
            // food with several kbn rows appears once per row, so the list can hold more entries
            // than the dish has materials. The kbn table's group filter sits in the ON clause
            // rather than in WHERE. It limits which kbn rows match without dropping any food.
            cmdText += " FROM ((OneItemMenuMaster INNER   JOIN OneItemMenuMaterialMaster ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID ) INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) LEFT JOIN FoodKbnData ON FoodIngredientChart.FoodID = FoodKbnData.FoodID AND " + DBService.GetWhereGroupCode("FoodKbnData") + " ";
            cmdText = cmdText + " WHERE " + DBService.GetWhereGroupCode("OneItemMenuMaster") + " AND  " + DBService.GetWhereGroupCode("OneItemMenuMaterialMaster") + " AND OneItemMenuMaster.OneItemMenuMasterID = " + oneItemMenuID;
            // Rows are sorted by food group, then by kbn master ID from highest to lowest.
            // FillReportData later folds kbn IDs of 30 and above into 20, so this order is the raw
            // ID order, not the mapped one.
            cmdText += " ORDER BY FoodIngredientChart.FoodGroupID, FoodKbnData.FoodKbnMasterID DESC";

            using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
            {
                using (dtrReader = cmd.ExecuteReader())
                {
                    while (dtrReader.Read())
                    {
                        // One report entry is added per joined row, in the ORDER BY sequence.
                        oneItemMenuReportsList.Add(FillReportData(dtrReader));
                    }

                    dtrReader.Close();
                }
            }
            return oneItemMenuReportsList;
        }
        /// <summary>
        /// Lists each material of dish rOneItemMenuMasterID together with its allergy data. Both
        /// allergy joins are left joins. A food with no allergy rows still yields one record with
        /// null allergy columns, and a food in several allergy categories yields one record per
        /// category.
        /// </summary>
        public List<OneItemMenuAllergy> GetAllergyItem(int rOneItemMenuMasterID)
        {
            PosGreService DB = new PosGreService();

            List<OneItemMenuAllergy> oneItemMenuAllergyList = new List<OneItemMenuAllergy>();
            Npgsql.NpgsqlDataReader dtrReader;
            string cmdText = "SELECT OneItemMenuMaterialMaster.OneItemMenuMasterID, OneItemMenuMaster.ItemCreationDate AS ItemDate, OneItemMenuMaster.MenuName AS ItemName, FoodIngredientChart.FoodID, FoodIngredientChart.FoodName, OneItemMenuMaterialMaster.QuantityConsumed, FoodIngredientChart.Allergy, FoodAllergyData.AllergyCategory, AllergyMaster.AllergyKbn ";
            cmdText += " FROM OneItemMenuMaster INNER JOIN (((OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) LEFT JOIN FoodAllergyData ON FoodIngredientChart.FoodID = FoodAllergyData.FoodID ) LEFT JOIN AllergyMaster ON FoodAllergyData.AllergyCategory = AllergyMaster.AllergyCategory )  ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID ";
            // The dish ID filter uses the material table's column, which the inner join makes
            // equal to the master's ID. Both the master and the material tables are limited to the
            // current group.
            cmdText = cmdText +" WHERE (((OneItemMenuMaterialMaster.OneItemMenuMasterID)="+ rOneItemMenuMasterID +" AND "+ DBService.GetWhereGroupCode("OneItemMenuMaster") +" AND "+DBService.GetWhereGroupCode("OneItemMenuMaterialMaster")+"))";
            // Ordering by material OrderNo keeps the dish's ingredient order. The material row ID
            // breaks ties between equal order numbers.
            cmdText += " ORDER BY OneItemMenuMaterialMaster.OrderNo, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID";

            try
            {
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
                {
                    using (dtrReader = cmd.ExecuteReader())
                    {
                        if (dtrReader.HasRows)
                        {
                            while (dtrReader.Read())
                            {
                                oneItemMenuAllergyList.Add(FillAllergyDataRecord(dtrReader));
                            }
                        }
                        dtrReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The list is filled row by row. A failure partway through the read returns the
                // records already added, so the caller may get a partial list rather than an empty
                // one.
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return oneItemMenuAllergyList;
        }
        /// <summary>
        /// Maps one GetReportItems row by column name. Only the IDs, the date, the two flags, the
        /// quantity and the two rates are copied into the result.
        /// </summary>
        private FoodKbnReportData FillReportData(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            FoodKbnReportData theNewData = new FoodKbnReportData();
            int FoodKbnMaster = 0;

            theNewData.OneItemMenuData_OneItemMenuID = DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord);
            // DateTime.MinValue is the fallback handed to GetDateTime here. FillAllergyDataRecord
            // passes DateTime.Today for its date instead.
            theNewData.OneItemMenuData_MenuDate = DBService.GetDateTime("ItemCreationDate", DateTime.MinValue, r_dtrRecord);
            theNewData.ScrappageFlag = DBService.GetByte("ScrappageFlag", 0, r_dtrRecord);
            theNewData.WeightchangeFlag = DBService.GetByte("WeightchangeFlag", 0, r_dtrRecord);
            theNewData.FoodGroupID = DBService.GetInt("FoodGroupID", 0, r_dtrRecord);
            FoodKbnMaster= DBService.GetInt("FoodKbnMasterID", 0, r_dtrRecord);
            // Kbn master IDs of 30 or more collapse to kbn 20, and smaller IDs pass through
            // unchanged. For example, 35 becomes 20, 30 becomes 20, 12 stays 12, and a kbn read as
            // 0 stays 0.
            if (FoodKbnMaster >= 30) { theNewData.FoodKbnID = 20; } else { theNewData.FoodKbnID = FoodKbnMaster; }
            theNewData.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);
            theNewData.QuantityConsumed = DBService.GetDouble("QuantityConsumed", 0, r_dtrRecord);
            theNewData.ScrappageRate = DBService.GetDouble("ScrappageRate", 0, r_dtrRecord);
            theNewData.WeightChangeRate = DBService.GetDouble("WeightChangeRate", 0, r_dtrRecord);
            return theNewData;
        }
        /// <summary>
        /// Reads the aliased columns ItemDate and ItemName, so it fits only queries that use those
        /// aliases, as GetAllergyItem does. The other columns are read under their plain names.
        /// </summary>
        private OneItemMenuAllergy FillAllergyDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            return new OneItemMenuAllergy()
            {
                OneItemMenuMasterID = DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord),
                ItemDate = DBService.GetDateTime("ItemDate", DateTime.Today, r_dtrRecord),
                ItemMenuName = DBService.GetString("ItemName", "", r_dtrRecord),
                FoodId = DBService.GetInt("FoodID", 0, r_dtrRecord),
                FoodName = DBService.GetString("FoodName", "", r_dtrRecord),
                Quantity = DBService.GetDouble("QuantityConsumed", 0, r_dtrRecord),
                AllergyCategory = DBService.GetString("AllergyCategory","",r_dtrRecord),
                AllergyKbn=DBService.GetInt("AllergyKbn",0,r_dtrRecord)                
            };
        }

        /// <summary>
        /// Finds displayed dishes, linked from OneItemMenuData, whose name and creation date match,
        /// and returns how many rows matched. The ref arguments receive the IDs from the last row
        /// read. Rows are ordered by ItemMenuID, so that is the highest ID: matches 10 and 14
        /// return 2 and set ItemMenuID to 14. With no match, the ref values keep what the caller
        /// passed and 0 is returned.
        /// </summary>
        public int GetItemMenuName(string menuName, DateTime itemDate, ref int ItemMenuID, ref int OneItemMenuMasterID)
        {
            PosGreService DB = new PosGreService();
            Npgsql.NpgsqlDataReader dtrReader;
            int dataCount = 0;
            string cmdText = "";
            cmdText = "SELECT OneItemMenuData.ItemMenuID, OneItemMenuMaster.OneItemMenuMasterID ";
            cmdText += " FROM OneItemMenuMaster INNER JOIN OneItemMenuData ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID ";
            // The name goes in as the @menuName parameter. The date is formatted as yyyy/MM/dd and
            // turned into SQL text by DBService.GetSqlDate, so only the calendar day of itemDate
            // takes part in the match, not its time.
            cmdText += " WHERE " + DBService.GetWhereGroupCode("OneItemMenuData") + " AND " + DBService.GetWhereGroupCode("OneItemMenuMaster") + " AND OneItemMenuMaster.MenuName = @menuName AND ItemCreationDate = " + DBService.GetSqlDate(itemDate.ToString("yyyy/MM/dd")) + "  AND DisplayFlag = true";
            cmdText += " ORDER BY OneItemMenuData.ItemMenuID";

            try
            {
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
                {
                    // A null name is passed as an empty string, so the parameter always has a
                    // value.
                    cmd.Parameters.AddWithValue("@menuName", menuName ?? string.Empty);
                    using (dtrReader = cmd.ExecuteReader())
                    {
                        if (dtrReader.HasRows)
                        {
                            while (dtrReader.Read())
                            {
                                ItemMenuID = DBService.GetInt("ItemMenuID", 0, dtrReader);
                                OneItemMenuMasterID = DBService.GetInt("OneItemMenuMasterID", 0, dtrReader);
                                dataCount++;
                            }
                        }
                        dtrReader.Close();
                    }
                }
                return dataCount;
            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                // On failure the count reached so far is returned. The ref values may already hold
                // IDs from rows read before the error.
                return dataCount;
            }
        }
        /// <summary>
        /// Returns the OneItemMenuData row with the given ItemMenuID in the current group. It
        /// returns null when there is no such row or the query fails, and both cases are logged
        /// alike only when an exception occurs.
        /// </summary>
        public OneItemMenuData GetItem(int itemMenuID)
        {
            PosGreService DB = new PosGreService();
            Npgsql.NpgsqlDataReader dtrReader;
            OneItemMenuData oneItemMenuData = null;

            try
            {
                string cmdText = "SELECT * FROM OneItemMenuData WHERE ItemMenuID = " + itemMenuID + " AND " + DBService.GetWhereGroupCode();

                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
                {
                    using (dtrReader = cmd.ExecuteReader())
                    {
                        // Read is called once, so any second matching row is ignored.
                        if (dtrReader.Read())
                        {
                            oneItemMenuData = FillDataRecord(dtrReader);
                        }
                        dtrReader.Close();
                    }
                }
                return oneItemMenuData;
            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return oneItemMenuData;
            }
        }

        /// <summary>
        /// Returns every OneItemMenuData row of the current group, in no set order. When no row
        /// exists the result is null, not an empty list, and the same null comes back after a
        /// logged failure.
        /// </summary>
        public List<OneItemMenuData> GetList()
        {
            PosGreService DB = new PosGreService();
            Npgsql.NpgsqlDataReader dtrReader;
            List<OneItemMenuData> dataList = null;

            try
            {
                string cmdText = "SELECT * FROM OneItemMenuData " + " WHERE " + DBService.GetWhereGroupCode();

                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
                {
                    using (dtrReader = cmd.ExecuteReader())
                    {
                        if (dtrReader.HasRows)
                        {
                            dataList = new List<OneItemMenuData>();
                            while (dtrReader.Read())
                            {
                                dataList.Add(FillDataRecord(dtrReader));
                            }
                        }
                        dtrReader.Close();
                    }
                }
                return dataList;
            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return dataList;
            }
        }

        /// <summary>
        /// Returns the item rows of one meal in OrderNo order. It then fills each row's
        /// OneItemMenuMasterItem through OneItemMenuMasterManager.GetItem, one extra lookup per
        /// row. When the meal has no rows, the caller gets null.
        /// </summary>
        public List<OneItemMenuData> GetList(string pGroupCode, int mealMenuMasterID)
        {
            PosGreService DB = new PosGreService();
            Npgsql.NpgsqlDataReader dtrReader;
            List<OneItemMenuData> dataList = null;

            try
            {
                string cmdText = "SELECT * FROM OneItemMenuData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuMasterID = " + mealMenuMasterID + " Order By OneItemMenuData.OrderNo";

                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
                {
                    using (dtrReader = cmd.ExecuteReader())
                    {
                        if (dtrReader.HasRows)
                        {
                            dataList = new List<OneItemMenuData>();
                            while (dtrReader.Read())
                            {
                                OneItemMenuData aItem = FillDataRecord(dtrReader);
                                dataList.Add(aItem);
                            }
                        }
                        dtrReader.Close();
                    }
                }

                // The dish lookups run only after this method's reader has been disposed. No
                // reader from here is open while OneItemMenuMasterManager.GetItem runs its own
                // queries.
                for (int i = 0; i < dataList.Count; i++)
                {
                    dataList[i].OneItemMenuMasterItem = OneItemMenuMasterManager.GetItem(dataList[i].OneItemMenuMasterID, true);
                }

                return dataList;
            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return dataList;
            }
        }

        /// <summary>
        /// Copies the dish rows of meal FromId into meal ToId, keeping each source OrderNo, and
        /// returns how many rows were handled. A dish whose DisplayFlag is true is linked as it is.
        /// A dish whose DisplayFlag is false is duplicated into a new OneItemMenuMaster row
        /// together with its material rows, and the new meal points at that copy.
        /// </summary>
        public int ItemCopy(string pGroupCode, int FromId, int ToId)
        {
            PosGreService DB = new PosGreService();
            Npgsql.NpgsqlDataReader dtrReader;
            string cmdText = string.Empty;
            StringBuilder containerLoadNoCmdText = new StringBuilder();
            List<OneItemMenuData> dataList = new List<OneItemMenuData>();
            List<OneItemMenuMaster> menuMasters = new List<OneItemMenuMaster>();
            int n = 0;
            try
            {
                int itemMasterID = 0;
                int itemid = 0;
                // The next IDs for item rows and for dish rows are read once, up front. They
                // advance in memory as rows are inserted and are written back at the end only if
                // something was handled.
                itemMasterID = ContlorNewManageer.GetContolor("controlItemMenuDataID");
                itemid = ContlorNewManageer.GetContolor("controlItemMenuMasterId");
                // One joined SELECT pulls both the item columns and all the master columns. The
                // same reader row can then feed FillDataRecord and
                // OneItemMenuMasterDL.FillDataRecord.
                cmdText = "SELECT OneItemMenuData.itemmenuid, OneItemMenuData.mealmenumasterid, OneItemMenuData.orderno, OneItemMenuData.oneitemmenumasterid, ";
                cmdText += " oneitemmenumaster.menuname, oneitemmenumaster.furigana, oneitemmenumaster.scrappageflag, oneitemmenumaster.WeightchangeFlag, oneitemmenumaster.remarks, oneitemmenumaster.itemclassificationid1, oneitemmenumaster.itemclassificationid2, oneitemmenumaster.itemclassificationid3, oneitemmenumaster.itemclassificationid4, oneitemmenumaster.recipe, oneitemmenumaster.imagefilename, oneitemmenumaster.displayflag, oneitemmenumaster.calorie, oneitemmenumaster.protein, oneitemmenumaster.fat, oneitemmenumaster.sugar, oneitemmenumaster.salt, oneitemmenumaster.majordivisionid, oneitemmenumaster.minordivisionid, oneitemmenumaster.companyid, oneitemmenumaster.keyword, oneitemmenumaster.displayunit, oneitemmenumaster.perunit, oneitemmenumaster.perquantity, ";
                cmdText += " oneitemmenumaster.calorietargetrate, oneitemmenumaster.proteintargetrate, oneitemmenumaster.fattargetrate, oneitemmenumaster.sugartargetrate, oneitemmenumaster.salttargetrate, oneitemmenumaster.itemcreationdate, oneitemmenumaster.noofpersons, oneitemmenumaster.foodkind, oneitemmenumaster.weightchangeflag, oneitemmenumaster.foodkindcode, oneitemmenumaster.Pretreatment ";
                cmdText += " FROM OneItemMenuMaster INNER JOIN OneItemMenuData ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID";
                cmdText = cmdText + " WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode) +" AND "+ DBService.SetWhereGroupCode("OneItemMenuData", pGroupCode) + " AND OneItemMenuData.mealmenumasterid = " + FromId;
                cmdText += " ORDER BY OneItemMenuData.orderno";

                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
                {
                    using (dtrReader = cmd.ExecuteReader())
                    {
                        if (dtrReader.HasRows)
                        {
                            while (dtrReader.Read())
                            {
                                OneItemMenuData aItem = FillDataRecord(dtrReader);
                                OneItemMenuMaster danItem = new OneItemMenuMaster();
                                using (OneItemMenuMasterDL dl = new OneItemMenuMasterDL())
                                {
                                    danItem = dl.FillDataRecord(dtrReader);
                                }
                                // dataList and menuMasters get one entry per source row, in the
                                // same order. The loop below depends on this when it indexes
                                // menuMasters with n.
                                dataList.Add(aItem);
                                menuMasters.Add(danItem);
                            }
                        }
                        dtrReader.Close();
                    }
                }

                // n counts the handled rows and also serves as the index into menuMasters. Both
                // branches below increment it exactly once per item.
                n = 0;
                foreach (OneItemMenuData aItem in dataList)
                {
                    // Only dishes with DisplayFlag false get a fresh copy. The else branch links
                    // all other dishes without copying them.
                    if (!menuMasters[n].DisplayFlag)
                    {
                        // The new dish row takes ID itemid and copies every master field. Text
                        // fields go through parameters, while numbers and the creation date are
                        // concatenated into the SQL. The group code column comes first, matching
                        // pGroupCode as the first value. GetSqlInsertName pairs with
                        // GetSqlInsertAdd for any trailing columns.
                        cmdText = "INSERT INTO OneItemMenuMaster(" + DBService.GetSqlGroupCodeName() + "oneitemmenumasterid, menuname, furigana, scrappageflag, remarks, itemclassificationid1, itemclassificationid2, itemclassificationid3, itemclassificationid4, recipe, imagefilename, displayflag, calorie, protein, fat, sugar, salt, majordivisionid, minordivisionid, companyid, keyword, displayunit, perunit, perquantity, ";
                        cmdText += " calorietargetrate, proteintargetrate, fattargetrate, sugartargetrate, salttargetrate, itemcreationdate, noofpersons, foodkind, WeightchangeFlag, FoodKindCode, Pretreatment" + DBService.GetSqlInsertName() + " ) ";
                        cmdText += " VALUES('" + pGroupCode + "'," + itemid + ",@Name,@Furigana," + menuMasters[n].ScrapFlag + ",@Remarks," + menuMasters[n].ItemClassificationID1 + "," + menuMasters[n].ItemClassificationID2 + "," + menuMasters[n].ItemClassificationID3 + "," + menuMasters[n].ItemClassificationID4 + ",";
                        // DisplayFlag.ToString() yields False here, because this branch runs only
                        // for false flags. PostgreSQL reads the unquoted False as a boolean
                        // literal.
                        cmdText += "@Recipe,@ImageFileName," + menuMasters[n].DisplayFlag.ToString() + "," + menuMasters[n].Calorie + "," + menuMasters[n].Protein + "," + menuMasters[n].Fat + "," + menuMasters[n].Sugar + "," + menuMasters[n].Salt + "," + menuMasters[n].MajorDivisionID + "," + menuMasters[n].MinorDivisionID + "," + menuMasters[n].CompanyID + ",@Keyword,@DisplayUnit,@PerUnit," + menuMasters[n].PerQuantity + ",";
                        cmdText += " " + menuMasters[n].CalorieTargetRate + "," + menuMasters[n].ProteinTargetRate + "," + menuMasters[n].FatTargetRate + "," + menuMasters[n].SugarTargetRate + "," + menuMasters[n].SaltTargetRate + "," + DBService.GetSqlDate(menuMasters[n].ItemCreationDate) + "," + menuMasters[n].NoOfPersons + "," + menuMasters[n].FoodKind + "," + menuMasters[n].WeightchangeFlag + "," + menuMasters[n].FoodKindCode + ",@Pretreatment" + DBService.GetSqlInsertAdd() + ")";
                        using (Npgsql.NpgsqlCommand cm = DB.GetCommand(cmdText))
                        {
                            cm.Parameters.AddWithValue("@Name", menuMasters[n].Name ?? string.Empty);
                            cm.Parameters.AddWithValue("@Furigana", menuMasters[n].Furigana ?? string.Empty);
                            cm.Parameters.AddWithValue("@Remarks", menuMasters[n].Remarks ?? string.Empty);
                            cm.Parameters.AddWithValue("@Recipe", menuMasters[n].Recipe ?? string.Empty);
                            cm.Parameters.AddWithValue("@ImageFileName", menuMasters[n].ImageFileName ?? string.Empty);
                            cm.Parameters.AddWithValue("@Keyword", menuMasters[n].Keyword ?? string.Empty);
                            cm.Parameters.AddWithValue("@DisplayUnit", menuMasters[n].DisplayUnit ?? string.Empty);
                            cm.Parameters.AddWithValue("@PerUnit", menuMasters[n].PerUnit ?? string.Empty);
                            cm.Parameters.AddWithValue("@Pretreatment", menuMasters[n].Pretreatment ?? string.Empty);
                            cm.ExecuteNonQuery();
                        }

                        // The new item row takes ID itemMasterID and points at meal ToId. It keeps
                        // the source OrderNo and links to the dish copy just inserted under
                        // itemid.
                        cmdText = "INSERT INTO OneItemMenuData(" + DBService.GetSqlGroupCodeName() + "itemmenuid, mealmenumasterid, orderno, oneitemmenumasterid" + DBService.GetSqlInsertName() + " ) ";
                        cmdText += " VALUES('" + pGroupCode + "'," + itemMasterID + "," + ToId + "," + aItem.OrderNo + "," + itemid + DBService.GetSqlInsertAdd() + ")";
                        using (Npgsql.NpgsqlCommand cm = DB.GetCommand(cmdText))
                        {
                            cm.ExecuteNonQuery();
                        }
                        // All three counters advance before the materials are copied, so below the
                        // new dish ID is itemid - 1 and the source dish is menuMasters[n - 1]. For
                        // example, if itemid is 500 when this row starts, the dish copy is 500 and
                        // itemid becomes 501. The materials are then inserted for 501 - 1 = 500.
                        itemMasterID++;
                        itemid++;
                        n++;
                        List<OneItemMenuMeterialMaster> MeterialMasterdatalist = new List<OneItemMenuMeterialMaster>();
                        // Reads the source dish's materials by its old ID, in OrderNo order. This
                        // query filters on the dish ID only, with no group condition.
                        cmdText = "SELECT oneitemmenumaterialmasterid, oneitemmenumasterid, orderno, foodnumber,ingredientname, quantityconsumed, parenthesis, groupname, standardunitid FROM oneitemmenumaterialmaster WHERE oneitemmenumasterid =" + menuMasters[n-1].OneItemMasterID + " ORDER BY orderno";
                        using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
                        {
                            using (dtrReader = cmd.ExecuteReader())
                            {
                                if (dtrReader.HasRows)
                                {
                                    while (dtrReader.Read())
                                    {
                                        OneItemMenuMeterialMaster Meterialdanitem = new OneItemMenuMeterialMaster();
                                        using (OneItemMenuMeterialMasterDL dl = new OneItemMenuMeterialMasterDL())
                                        {
                                            Meterialdanitem = dl.FillDataRecord(dtrReader);
                                        }
                                        MeterialMasterdatalist.Add(Meterialdanitem);
                                    }
                                }
                                dtrReader.Close();
                            }
                        }
                        // A dish with no materials never touches the material counter, which is
                        // neither read nor written for it.
                        if (MeterialMasterdatalist.Count > 0)
                        {
                            int materialMasterId = 0;
                            // Material IDs come from their own counter. It is read for each copied
                            // dish and written back right after that dish's materials, so the next
                            // dish reads the advanced value. For example, counter 900 and three
                            // materials give IDs 900, 901 and 902, and 903 is written back.
                            materialMasterId = ContlorNewManageer.GetContolor("controlitemmenumaterialmasterid");
                            foreach (OneItemMenuMeterialMaster MeterialAitem in MeterialMasterdatalist)
                            {
                                // The insert names no columns, so the values are given in table
                                // order. That order is group code, material ID, dish ID, OrderNo,
                                // food number, ingredient name, quantity, parenthesis, group name
                                // and standard unit, followed by whatever GetSqlInsertAdd appends.
                                cmdText = "INSERT INTO oneitemmenumaterialmaster ";
                                cmdText += " VALUES('" + pGroupCode + "'," + materialMasterId + "," + (itemid - 1) + "," + MeterialAitem.OrderNo + ",@FoodNumber,@IngredientName," + MeterialAitem.QuantityConsumed + ",@Parenthesis,@GroupName," + MeterialAitem.StandardUnitID + DBService.GetSqlInsertAdd() + ")";

                                using (Npgsql.NpgsqlCommand cmdd = DB.GetCommand(cmdText))
                                {
                                    cmdd.Parameters.AddWithValue("@FoodNumber", MeterialAitem.FoodNumber ?? string.Empty);
                                    cmdd.Parameters.AddWithValue("@IngredientName", MeterialAitem.IngredientName ?? string.Empty);
                                    cmdd.Parameters.AddWithValue("@Parenthesis", MeterialAitem.Parenthesis ?? string.Empty);
                                    cmdd.Parameters.AddWithValue("@GroupName", MeterialAitem.GroupName ?? string.Empty);
                                    cmdd.ExecuteNonQuery();
                                }
                                materialMasterId++;
                            }
                            ContlorNewManageer.SetContolor("controlitemmenumaterialmasterid", materialMasterId);
                        }
                    }
                    else
                    {
                        // The new item row points at the same OneItemMenuMasterID as the source
                        // row, so both meals share one dish record. Only the item ID counter
                        // advances here.
                        cmdText = "INSERT INTO OneItemMenuData(" + DBService.GetSqlGroupCodeName() + "itemmenuid, mealmenumasterid, orderno, oneitemmenumasterid" + DBService.GetSqlInsertName() + " ) ";
                        cmdText += " VALUES('" + pGroupCode + "'," + itemMasterID + "," + ToId + "," + aItem.OrderNo + "," + aItem.OneItemMenuMasterID + DBService.GetSqlInsertAdd() + ")";
                        using (Npgsql.NpgsqlCommand cm = DB.GetCommand(cmdText))
                        {
                            cm.ExecuteNonQuery();
                        }

                        itemMasterID++;
                        n++;
                    }
                }
                // Counters are stored only when at least one row was handled. With no source rows,
                // nothing is written and 0 is returned.
                if (n > 0)
                {
                    ContlorNewManageer.SetContolor("controlItemMenuDataID", itemMasterID);
                    // Both counters are stored as the next unused value, one past the last ID
                    // inserted.
                    ContlorNewManageer.SetContolor("controlItemMenuMasterId", itemid);
                }
                return n;
            }
            catch (Exception ex)
            {
                // On failure the error is logged under the fixed name ItemCopy and a rollback is
                // requested from DBService. n, the count of rows handled before the error, is
                // returned. The counters are not written back on this path.
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + "ItemCopy", ex.Message);
                DBService.RollbackTrans();
                return n;
            }
        }
        /// <summary>
        /// Copies every item row of day menu OldId into day menu NewId and returns the number of
        /// rows inserted, or 0 if an insert fails. Meal IDs are shifted by the difference between
        /// the two days' lowest meal IDs. Afterwards, the new day's meals that received items are
        /// marked as displayed.
        /// </summary>
        public int Copy(string pGroupCode, int NewId, int OldId)
        {
            PosGreService DB = new PosGreService();
            Npgsql.NpgsqlDataReader dtrReader;

            StringBuilder containerLoadNoCmdText = new StringBuilder();
            StringBuilder cmdText = new StringBuilder();
            int ret = 0;

            try
            {
                int NewMin = 0;
                int OldMin = 0;
                // Finds the smallest meal ID attached to day NewId. The join also matches on group
                // code, so meals of another group with the same day ID are not counted.
                string cmdText1 = "SELECT MIN(OneMealMenuData.MealMenuMasterID) AS NewMin";
                cmdText1 = cmdText1 + "  FROM OneDayMenuData INNER JOIN OneMealMenuData ON OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID AND OneDayMenuData.GroupCode = OneMealMenuData.GroupCode";
                cmdText1 = cmdText1 + "  WHERE (" + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode) + " AND ((OneDayMenuData.OneDayMenuID)=" + NewId + "));";
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText1))
                {
                    NewMin = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }

                cmdText1 = "SELECT MIN(OneMealMenuData.MealMenuMasterID) AS OldMin";
                cmdText1 = cmdText1 + "  FROM OneDayMenuData INNER JOIN OneMealMenuData ON OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID AND OneDayMenuData.GroupCode = OneMealMenuData.GroupCode";
                cmdText1 = cmdText1 + "  WHERE (" + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode) + " AND ((OneDayMenuData.OneDayMenuID)=" + OldId + "));";
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText1))
                {
                    OldMin = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }

                //order info id取得
                int itemMenuMasterID = 0;
                // The counter value is used directly as the first new ItemMenuID and is
                // incremented after each insert.
                itemMenuMasterID = ContlorNewManageer.GetContolor("controlitemmenudataid");

                //INSERTデータ取得
                List<OneItemMenuData> datalist = new List<OneItemMenuData>();
                // Each source meal ID is shifted in SQL by NewMin - OldMin. For example, with
                // OldMin 100 and NewMin 120, an item of meal 103 is copied into meal 123. The
                // mapping lands on the matching meal only when the new day's meal IDs are spaced
                // like the old day's.
                cmdText1 = " SELECT  OneItemMenuData.MealMenuMasterID +" + (NewMin - OldMin) + " AS MealMenuMasterID, OneItemMenuData.OrderNo AS OrderNo, OneItemMenuData.OneItemMenuMasterID AS OneItemMenuMasterID";
                cmdText1 += " FROM ((OneDayMenuData INNER JOIN OneMealMenuData ON OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID) INNER JOIN OneMealMenuMaster ON OneMealMenuData.MealMenuMasterID = OneMealMenuMaster.MealMenuMasterID) INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID";
                // Only the day table is filtered by group here; the other joins match on IDs
                // alone.
                cmdText1 = cmdText1 + " WHERE (" + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode) + " AND ((OneDayMenuData.OneDayMenuID)= " + OldId + "))";
                cmdText1 += " ORDER BY OneItemMenuData.ItemMenuID";
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText1))
                {
                    using (dtrReader = cmd.ExecuteReader())
                    {
                        if (dtrReader.HasRows)
                        {
                            datalist = new List<OneItemMenuData>();
                            while (dtrReader.Read())
                            {
                                // FillDataRecord can map these rows because the SELECT aliases its
                                // columns to MealMenuMasterID, OrderNo and OneItemMenuMasterID.
                                // ItemMenuID is not selected, and the insert below uses the
                                // counter in its place.
                                OneItemMenuData aItem = FillDataRecord(dtrReader);
                                datalist.Add(aItem);
                            }
                        }
                        dtrReader.Close();
                    }
                }
                ret = 0;
                foreach (OneItemMenuData aItem in datalist)
                {
                    // Each copy gets the next counter value as ItemMenuID, plus the shifted meal
                    // ID, the same OrderNo and the same dish. Dishes are therefore shared, not
                    // duplicated.
                    var cmdText2 = "INSERT INTO OneItemMenuData  ( " + DBService.GetSqlGroupCodeName() + " ItemMenuID, MealMenuMasterID, OrderNo, OneItemMenuMasterID" + DBService.GetSqlInsertName() + " ) ";
                    cmdText2 += " VALUES('" + pGroupCode + "'," + itemMenuMasterID + "," + aItem.MealMenuMasterID + "," + aItem.OrderNo + "," + aItem.OneItemMenuMasterID + DBService.GetSqlInsertAdd() + ")";
                    
                    try 
                    {
                        using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText2))
                        {
                            cmd.ExecuteNonQuery();
                            itemMenuMasterID++;
                        }
                        ret++;
                    }
                    catch 
                    {
                        // A failed insert requests a rollback and returns 0 at once, without
                        // storing the advanced counter.
                        DBService.RollbackTrans();
                        return 0;
                    }
                }
                // Reached only after every insert succeeded. The stored value is one past the last
                // ID used.
                ContlorNewManageer.SetContolor("controlitemmenudataid", itemMenuMasterID);

                // Sets Displayflag on each meal of day NewId that now has at least one item row.
                // Meals without items keep their current flag.
                cmdText.Append("UPDATE OneMealMenuMaster SET Displayflag = True" + DBService.GetSqlUpdateAdd());
                cmdText.Append(" WHERE " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode) + " AND MealMenuMasterID IN (SELECT OneItemMenuData.MealMenuMasterID FROM OneMealMenuData INNER JOIN OneItemMenuData ON OneMealMenuData.MealMenuMasterID = OneItemMenuData.MealMenuMasterID WHERE OneMealMenuData.OneDayMenuID = " + NewId + ");");
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText.ToString()))
                {
                    cmd.ExecuteNonQuery();
                }
                
                return ret;
            }
            catch (Exception ex)
            {
                // Errors outside the per-row inserts are logged, followed by a rollback request,
                // and the method returns the number of rows inserted so far. This covers the MIN
                // queries, the read, the counter store and the final update.
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                DBService.RollbackTrans();
                return ret;
            }
        }

        /// <summary>
        /// Inserts or updates one item row and returns the ItemMenuID it wrote. It returns -1 when
        /// the dish is already linked to the same meal, when the write does not affect exactly one
        /// row, or on any error.
        /// </summary>
        public int Save(string pGroupCode, OneItemMenuData oneItemMenuData)
        {
            PosGreService DB = new PosGreService();
            string cmdText = "";
            int ret = 0;

            try
            {
                //PKの重複確認
                cmdText = "SELECT count(*) FROM OneItemMenuData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + oneItemMenuData.OneItemMenuMasterID + " AND MealMenuMasterID = " + oneItemMenuData.MealMenuMasterID;
                // The dish-and-meal pair must not already exist. The check runs before the
                // insert-or-update choice, so an update that keeps its current pair also returns
                // -1.
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
                {
                    ret = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }
                if (ret > 0)
                {
                    return -1;
                }

                StringBuilder sbCmd = new StringBuilder();
                bool NewFlag = false;

                //データの有無を調べる。
                cmdText = "SELECT count(*) FROM OneItemMenuData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ItemMenuID = " + oneItemMenuData.ItemMenuID;
                // Whether this ItemMenuID already exists decides the branch: a count of 0 means
                // insert under a new ID, anything else means update the existing row.
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
                {
                    ret = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }

                //IDを取得(採番)
                int itemMenuMasterID = 0;
                // The counter value itself becomes the new ID, and that same value is written back
                // after a successful insert. For example, counter 57 inserts ItemMenuID 57, stores
                // 57 and returns 57.
                itemMenuMasterID = ContlorNewManageer.GetContolor("controlItemMenuDataid");
                if (ret == 0)
                {
                    //新規
                    sbCmd.Append("INSERT INTO OneItemMenuData VALUES('" + pGroupCode + "',");
                    sbCmd.Append(itemMenuMasterID + ",");                               //ID
                    sbCmd.Append(oneItemMenuData.MealMenuMasterID + ",");
                    sbCmd.Append(oneItemMenuData.OrderNo + ",");
                    // The insert names no columns, so the values follow table order. That order is
                    // group code, ItemMenuID, MealMenuMasterID, OrderNo and OneItemMenuMasterID,
                    // then whatever GetSqlInsertAdd appends.
                    sbCmd.Append(oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlInsertAdd() + ")");
                    NewFlag = true;
                }
                else
                {
                    //修正
                    sbCmd.Append("UPDATE OneItemMenuData SET ");
                    sbCmd.Append("MealMenuMasterID = " + oneItemMenuData.MealMenuMasterID + ",");
                    sbCmd.Append("OrderNo = " + oneItemMenuData.OrderNo + ",");
                    sbCmd.Append("OneItemMenuMasterID = " + oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlUpdateAdd());
                    sbCmd.Append("WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ItemMenuID = " + oneItemMenuData.ItemMenuID);
                }

                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(sbCmd.ToString()))
                {
                    // ExecuteNonQuery returns the number of affected rows; exactly 1 counts as
                    // success.
                    ret = cmd.ExecuteNonQuery();
                }
                if (ret == 1)
                {
                    if (NewFlag)
                    {
                        ContlorNewManageer.SetContolor("controlItemMenuDataId", itemMenuMasterID);
                        ret = itemMenuMasterID;                                 //insertの場合は新しく発行されたIDを返す。
                    }
                    else
                    {
                        ret = oneItemMenuData.ItemMenuID;                           //updateの場合はDataのID
                    }
                    return ret;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Repoints every item row in the group that uses dish OldId to dish NewId. It returns how
        /// many rows changed, so 0 covers both an unused OldId and a failed update.
        /// </summary>
        public int DataUpdate(string pGroupCode, int NewId, int OldId)
        {
            PosGreService DB = new PosGreService();
            int ret = 0;

            StringBuilder sbCmd = new StringBuilder();

            sbCmd.Append("UPDATE OneItemMenuData SET ");
            sbCmd.Append("OneItemMenuMasterID = " + NewId);
            sbCmd.Append(DBService.GetSqlUpdateAdd());
            // Matches by dish ID only, so rows in every meal of the group change together.
            sbCmd.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + OldId);

            try
            {
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(sbCmd.ToString()))
                {
                    ret = cmd.ExecuteNonQuery();
                }

                return ret;
            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return ret;
            }
        }
        /// <summary>
        /// Deletes dish row OldId from OneItemMenuMaster. The OneItemMenuData rows that point at it
        /// are left untouched. Returns the number of rows deleted, or 0 on failure, so 0 also
        /// covers a missing ID.
        /// </summary>
        public int DataDelete(string pGroupCode, int OldId)
        {
            PosGreService DB = new PosGreService();
            int ret = 0;

            StringBuilder sbCmd = new StringBuilder();

            try
            {
                sbCmd.Append("DELETE  FROM OneItemMenuMaster ");
                sbCmd.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + OldId);
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(sbCmd.ToString()))
                {
                    ret = cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                ret =0;
            }
            return ret;
        }

        /// <summary>
        /// Performs the same insert-or-update by ItemMenuID as the two-argument Save, without its
        /// dish-and-meal duplicate check. An existing ItemMenuID is updated in place; otherwise a
        /// row is inserted under the counter's current value. Returns the written ID, or -1 when
        /// the count fails, the write does not affect exactly one row, or the write throws.
        /// </summary>
        public int DataInsert(string pGroupCode, OneItemMenuData oneItemMenuData)
        {
            PosGreService DB = new PosGreService();
            string cmdText = "";
            int ret = 0;

            bool NewFlag = false;

            StringBuilder insCmd = new StringBuilder();
            //データの有無を調べる。
            cmdText = "SELECT count(*) FROM OneItemMenuData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ItemMenuID = " + oneItemMenuData.ItemMenuID;
            try
            {
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
                {
                    ret = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }

            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
            
            //IDを取得(採番)
            int itemMenuMasterID = 0;
            // The counter read sits outside both try blocks. A failure in
            // ContlorNewManageer.GetContolor therefore reaches the caller instead of returning -1.
            itemMenuMasterID = ContlorNewManageer.GetContolor("controlItemMenuDataid");
            if (ret == 0)
            {
                //新規
                insCmd.Append("INSERT INTO OneItemMenuData VALUES('" + pGroupCode + "',");
                insCmd.Append(itemMenuMasterID + ",");                               //ID
                insCmd.Append(oneItemMenuData.MealMenuMasterID + ",");
                insCmd.Append(oneItemMenuData.OrderNo + ",");
                insCmd.Append(oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlInsertAdd() + ")");
                NewFlag = true;
            }
            else
            {
                //修正
                insCmd.Append("UPDATE OneItemMenuData SET ");
                insCmd.Append("MealMenuMasterID = " + oneItemMenuData.MealMenuMasterID + ",");
                insCmd.Append("OrderNo = " + oneItemMenuData.OrderNo + ",");
                // The trailing space keeps the text appended next apart from the dish ID.
                insCmd.Append("OneItemMenuMasterID = " + oneItemMenuData.OneItemMenuMasterID+" ");
                insCmd.Append(DBService.GetSqlUpdateAdd());
                insCmd.Append("WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ItemMenuID = " + oneItemMenuData.ItemMenuID);
            }

            try
            {
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(insCmd.ToString()))
                {
                    ret = cmd.ExecuteNonQuery();
                }
                // Only a single affected row counts as success. On an insert, the counter is then
                // stored as the same value that was used as the ID.
                if (ret == 1)
                {
                    if (NewFlag)
                    {
                        ContlorNewManageer.SetContolor("controlItemMenuDataId", itemMenuMasterID);
                        ret = itemMenuMasterID;                                 //insertの場合は新しく発行されたIDを返す。
                    }
                    else
                    {
                        ret = oneItemMenuData.ItemMenuID;                           //updateの場合はDataのID
                    }
                    return ret;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Insert-or-update keyed by both ItemMenuID and meal oneMealMasterID. It has no try block,
        /// so database errors reach the caller. Unlike the other save methods, a new row takes the
        /// counter value plus one, and that incremented value is stored back and returned: counter
        /// 57 gives ItemMenuID 58.
        /// </summary>
        public int Save(string pGroupCode, OneItemMenuData oneItemMenuData, int oneMealMasterID)
        {
            PosGreService DB = new PosGreService();
            int ret = 0;

            //PostgreSQLはLastIdがとれないので
            bool NewFlag = false;
            StringBuilder sbCmd = new StringBuilder();

            //データの有無を調べる。
            string cmdText = "SELECT count(*) from OneItemMenuData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ItemMenuID = " + oneItemMenuData.ItemMenuID + " AND MealMenuMasterID = " + oneMealMasterID;
            using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText))
            {
                ret = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }

            //IDを取得(採番)
            int itemMenuMasterID = 0;
            itemMenuMasterID = ContlorNewManageer.GetContolor("controlItemMenuDataid");
            if (ret == 0)
            {
                //新規
                sbCmd.Append("INSERT INTO OneItemMenuData VALUES(" + DBService.GetSqlGroupCode());
                // The group code value for this insert came from DBService.GetSqlGroupCode rather
                // than from pGroupCode. The update's WHERE still filters by pGroupCode.
                itemMenuMasterID = itemMenuMasterID + 1;
                sbCmd.Append(itemMenuMasterID + ",");
                sbCmd.Append(oneItemMenuData.MealMenuMasterID + ",");
                sbCmd.Append(oneItemMenuData.OrderNo + ",");
                sbCmd.Append(oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlInsertAdd() + ")");
                NewFlag = true;
            }
            else
            {
                //修正
                sbCmd.Append("UPDATE OneItemMenuData SET ");
                sbCmd.Append("OrderNo = " + oneItemMenuData.OrderNo + ",");
                sbCmd.Append("OneItemMenuMasterID = " + oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlUpdateAdd());
                // The update leaves MealMenuMasterID as it is, because the row was matched by that
                // meal.
                sbCmd.Append("WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ItemMenuID = " + oneItemMenuData.ItemMenuID + " AND MealMenuMasterID = " + oneMealMasterID);
            }
            using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(sbCmd.ToString()))
            {
                ret = cmd.ExecuteNonQuery();
            }
            if (ret == 1)
            {
                if (NewFlag)
                {
                    ContlorNewManageer.SetContolor("controlitemmenudataid", itemMenuMasterID);
                    ret = itemMenuMasterID;                                 //insertの場合は新しく発行されたIDを返す。
                }
                else
                {
                    ret = oneItemMenuData.ItemMenuID;                          //updateの場合はDataのID
                }
                return ret;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Performs the same insert-or-update by ItemMenuID as DataInsert, returning the written ID
        /// or -1. Here everything, the counter read included, sits inside one try, so any failure
        /// is logged and returns -1.
        /// </summary>
        public int SaveOneItemCSV(string pGroupCode, OneItemMenuData oneItemMenuData)
        {
            PosGreService DB = new PosGreService();
            int ret = 0;
            string cmdText = " ";
            //PostgreSQLはLastIdがとれないので
            bool NewFlag = false;
            StringBuilder sbCmd = new StringBuilder();

            //データの有無を調べる。
            cmdText = "select count(*) from OneItemMenuData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ItemMenuID = " + oneItemMenuData.ItemMenuID;
            try {
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText)) { 
                    ret = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }
                //IDを取得(採番)
                int itemMenuMasterID = 0;
                // Read inside the try, unlike in DataInsert, so a counter failure here also ends
                // in -1.
                itemMenuMasterID = ContlorNewManageer.GetContolor("controlItemMenuDataid");
                if (ret == 0)
                {
                    //新規
                    sbCmd.Append("INSERT INTO OneItemMenuData VALUES('" + pGroupCode + "',");
                    sbCmd.Append(itemMenuMasterID + ",");
                    sbCmd.Append(oneItemMenuData.MealMenuMasterID + ",");
                    sbCmd.Append(oneItemMenuData.OrderNo + ",");
                    sbCmd.Append(oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlInsertAdd()+")");
                    NewFlag = true;
                }
                else
                {
                    //修正
                    sbCmd.Append("UPDATE OneItemMenuData SET ");
                    sbCmd.Append("MealMenuMasterID = " + oneItemMenuData.MealMenuMasterID + ",");
                    sbCmd.Append("OrderNo = " + oneItemMenuData.OrderNo + ",");
                    sbCmd.Append("OneItemMenuMasterID = " + oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlUpdateAdd());
                    sbCmd.Append("WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ItemMenuID = " + oneItemMenuData.ItemMenuID);
                }
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(sbCmd.ToString().ToString()))
                {
                    ret = cmd.ExecuteNonQuery();
                }
                if (ret == 1)
                {
                    if (NewFlag)
                    {
                        // The counter is stored as the same value that was used as the new ID, as
                        // in DataInsert.
                        ContlorNewManageer.SetContolor("controlitemmenudataid", itemMenuMasterID);
                        ret = itemMenuMasterID;                                 //insertの場合は新しく発行されたIDを返す。
                    }
                    else
                    {
                        ret = oneItemMenuData.ItemMenuID;                          //updateの場合はDataのID
                    }
                    return ret;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Counts the item rows in the group that use dish oneItemMenuMasterID. It returns -1 on
        /// failure, so an error can be told apart from a real count of zero.
        /// </summary>
        public int GetCountWithItemMenuId(string pGroupCode, int oneItemMenuMasterID)
        {
            string cmdText = "SELECT COUNT(*) FROM OneItemMenuData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID=" + oneItemMenuMasterID.ToString();

            PosGreService DB = new PosGreService();

            try
            {
                using (Npgsql.NpgsqlCommand cmd = DB.GetCommand(cmdText)) {
                    // cmdText is reused to hold the scalar's text before it is converted.
                    cmdText = cmd.ExecuteScalar().ToString();
                }
                return NMService.ConvertToInt(cmdText);
            }
            catch (Exception ex)
            {
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Maps the four OneItemMenuData columns by name. GetItem, both GetList overloads, ItemCopy
        /// and Copy call it with rows that carry these names, either from SELECT *, from explicit
        /// column lists or from aliases.
        /// </summary>
        private OneItemMenuData FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            return new OneItemMenuData()
            {
                ItemMenuID = DBService.GetInt("ItemMenuID", 0, r_dtrRecord),
                MealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord),
                OneItemMenuMasterID = DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord),
                OrderNo = DBService.GetInt("OrderNo", 0, r_dtrRecord)
            };
        }
        /// <summary>
        /// Released by Dispose(true); it is the only object this class disposes.
        /// </summary>
        private Component component = new Component();
        #region IDisposable Support
        // Track whether Dispose has been called.
        private bool disposed = false;
        public OneItemMenuDataDL()
        {
        }
        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize stops the finalizer from running after an explicit Dispose, since
            // the cleanup is already done.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// disposing is true when called from Dispose() and false when called from the finalizer.
        /// Only the first path touches the Component, because during finalization other managed
        /// objects may already have been finalized. The disposed flag makes repeated calls do
        /// nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // スコットに依存するオブジェクトを解放します (マネージド オブジェクト)。
                    component.Dispose();
                }

                // 解放完了
                disposed = true;
            }
        }
        /// <summary>
        /// Runs only if Dispose was never called. It passes false, so managed members are left
        /// alone.
        /// </summary>
        ~OneItemMenuDataDL()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose (bool disposing) に記述します。
            Dispose(false);
        }
        #endregion
    }
}
