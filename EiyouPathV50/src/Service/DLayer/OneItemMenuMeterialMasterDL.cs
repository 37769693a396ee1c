/*
 * Reads and writes rows of the OneItemMenuMaterialMaster table, which holds the ingredients of
 * each one-item menu, through OLE DB. Every command created here runs on DBService.conMeister
 * inside DBService.trnMeister, so that connection and transaction must be ready before any method
 * is called. Read methods run a SELECT and map each row through FillDataRecord or
 * FillDataAllergyRecord. A read that matches nothing returns null rather than an empty list.
 * Insert paths take the new key from ContlorManager.GetContolor and build a positional VALUES list
 * by concatenation, with text passed through StringService.SQLInjection. Most delete and lookup
 * methods swallow exceptions and report them as a sentinel return value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;


using EiyouPathV50.Service.BObject;
using EiyouPathV50.Service.Classes;



namespace EiyouPathV50.Service.DLayer
{
    /// <summary>
    /// Keeps no database state between calls; the only resource an instance owns is the Component
    /// field, released through the standard dispose pattern.
    /// </summary>
    public class OneItemMenuMeterialMasterDL : IDisposable
    {
        /// <summary>
        /// Set once cleanup has run, so a second Dispose call or a later finalizer run does
        /// nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// The only object this class disposes; the database connection belongs to DBService and is
        /// never closed here.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();



        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        public void Dispose()
        {
            // Passing true lets the managed Component be disposed, which is allowed only on this
            // explicit path.
            Dispose(true);

            // Cleanup is already done, so the finalizer is removed to keep it from running
            // Dispose(false) later.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer; other managed objects may
        /// already be finalized on the finalizer path, so the Component is touched only when it is
        /// true.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                this.disposed = true;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Fallback for instances that are never disposed; it passes false so that only the flag
        /// changes.
        /// </summary>
        ~OneItemMenuMeterialMasterDL()
        {
            Dispose(false);
        }

        #endregion


        /// <summary>
        /// 指定したIDの一品献立食材を返す。
        /// </summary>
        /// <param name="foodId">一品献立食材ID</param>
        public OneItemMenuMeterialMaster GetItem(int foodId)
        {
            // Stays null when no row has the ID, so callers must check for null.
            OneItemMenuMeterialMaster omm = null;
            // The integer ID is concatenated into the SQL text; only the first returned row is
            // mapped.
            using (OleDbCommand cmd = new OleDbCommand(
                "SELECT * FROM OneItemMenuMaterialMaster WHERE OneItemMenuMaterialMasterID = " + foodId,
                DBService.conMeister,
                DBService.trnMeister))
            {

                using (OleDbDataReader dtrRecord = cmd.ExecuteReader())
                {

                    if (dtrRecord.Read())
                    {
                        omm = FillDataRecord(dtrRecord);
                    }
                    dtrRecord.Close();
                }
            }
            return omm;
        }

        /// <summary>
        /// 一品献立食材の全件リストを返す。
        /// </summary>
        public List<OneItemMenuMeterialMaster> GetList()
        {
            // Left null when the table has no rows, so callers get null instead of an empty list.
            List<OneItemMenuMeterialMaster> lstResult = null;
            using (OleDbCommand cmd = new OleDbCommand("SELECT * FROM OneItemMenuMaterialMaster",
                DBService.conMeister,
                DBService.trnMeister))
            {
                using (OleDbDataReader dtrRecord = cmd.ExecuteReader())
                {
                    // The list is created only once the reader reports rows, which is what makes
                    // the empty case return null.
                    if (dtrRecord.HasRows)
                    {
                        lstResult = new List<OneItemMenuMeterialMaster>();
                        while (dtrRecord.Read())
                        {
                            lstResult.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return lstResult;
        }



        /// <summary>
        /// 食材マスターテーブルを、指定した献立の食材と結合したリストを返す。
        /// </summary>
        /// <param name="oneItemMenuMasterId">献立ID</param>
        public List<OneItemMenuMeterialMaster> GetList(int oneItemMenuMasterId)
        {
            // Returns null when the menu has no ingredients.
            List<OneItemMenuMeterialMaster> lstResult = null;
            // The inner join drops ingredient rows whose FoodNumber has no entry in
            // FoodIngredientChart, and it adds the Allergy, FoodID and ScrappageRate columns that
            // FillDataRecord reads; rows come back in OrderNo order.
            using (OleDbCommand cmd = new OleDbCommand(
                  "SELECT OneItemMenuMaterialMaster.*, FoodIngredientChart.Allergy, FoodIngredientChart.FoodID, FoodIngredientChart.ScrappageRate " +
                      "FROM OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber " +
                      "WHERE OneItemMenuMaterialMaster.OneItemMenuMasterID = " + oneItemMenuMasterId + " ORDER BY OrderNo",
                DBService.conMeister,
                DBService.trnMeister))
            {
                using (OleDbDataReader dtrRecord = cmd.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        lstResult = new List<OneItemMenuMeterialMaster>();
                        while (dtrRecord.Read())
                        {
                            lstResult.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return lstResult;
        }



        /// <summary>
        /// Maps the current row to a new object. Numeric columns go through DBService.GetInt or
        /// GetDouble with 0 as the default, and text columns through GetString with "" as the
        /// default. OrderNo is read with GetByte, which throws if the column is null or not stored
        /// as a byte. All the query methods in this class share it.
        /// </summary>
        public OneItemMenuMeterialMaster FillDataRecord(IDataRecord r_dtrRecord)
        {
            OneItemMenuMeterialMaster oneItemMenuMaterialMaster = new OneItemMenuMeterialMaster();

            oneItemMenuMaterialMaster.OneItemMenuMaterialMasterID = Convert.ToInt32(DBService.GetInt("OneItemMenuMaterialMasterID", 0, r_dtrRecord));
            oneItemMenuMaterialMaster.OneItemMenuMasterID = Convert.ToInt32(DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord));
            oneItemMenuMaterialMaster.OrderNo = r_dtrRecord.GetByte(r_dtrRecord.GetOrdinal("OrderNo"));
            oneItemMenuMaterialMaster.FoodID = Convert.ToInt32(DBService.GetInt("FoodID", 0, r_dtrRecord));
            oneItemMenuMaterialMaster.FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord);
            oneItemMenuMaterialMaster.IngredientName = DBService.GetString("IngredientName", "", r_dtrRecord);
            oneItemMenuMaterialMaster.QuantityConsumed = Convert.ToDouble(DBService.GetDouble("QuantityConsumed", 0, r_dtrRecord));
            oneItemMenuMaterialMaster.StandardUnitID = Convert.ToInt32(DBService.GetInt("StandardUnitID", 0, r_dtrRecord));
            oneItemMenuMaterialMaster.Parenthesis = DBService.GetString("Parenthesis", "", r_dtrRecord);
            oneItemMenuMaterialMaster.GroupName = DBService.GetString("GroupName", "", r_dtrRecord);

            // Allergy and ScrappageRate come from FoodIngredientChart and appear only in the
            // joined result of GetList(int); for other queries these two values depend on how
            // DBService reads a column absent from the row.
            oneItemMenuMaterialMaster.Allergy = DBService.GetInt("Allergy", 0, r_dtrRecord);
            oneItemMenuMaterialMaster.Scrappage = DBService.GetDouble("ScrappageRate", 0, r_dtrRecord);

            try
            {
                oneItemMenuMaterialMaster.FoodID = Convert.ToInt32(DBService.GetInt("FoodID", 0, r_dtrRecord));
            }
            catch
            {
            }


            return oneItemMenuMaterialMaster;
        }

        /// <summary>
        /// Builds one row per ingredient and allergy pair of a menu. An ingredient with three
        /// allergy entries yields three rows. An ingredient with none still yields one row through
        /// the LEFT JOIN, and its AllergyCategory and AllergyKbn are then read with the defaults ""
        /// and 0. Returns null if the menu has no ingredients matching the chart.
        /// </summary>
        public List<OneItemFoodAllergy> GetAllergyList(int oneItemMenuMasterId)
        {

            string strCmd = "";

            List<OneItemFoodAllergy> lstResult = null;
            // Quantity is the menu's QuantityConsumed, while the food name and ID come from the
            // chart joined on FoodNumber.
            strCmd = "SELECT OneItemMenuMaterialMaster.OneItemMenuMasterID, FoodIngredientChart.FoodID, FoodIngredientChart.FoodName, OneItemMenuMaterialMaster.QuantityConsumed, AA.AllergyCategory, AA.AllergyKbn ";
            // Subquery AA pairs each FoodAllergyData entry with its AllergyMaster row so that
            // AllergyKbn is available per food.
            strCmd += " FROM (OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) LEFT JOIN (SELECT FoodAllergyData.FoodID AS Food, FoodAllergyData.AllergyCategory, AllergyMaster.AllergyKbn, AllergyMaster.AllergyName, AllergyMaster.ShortName ";
            strCmd += " FROM FoodAllergyData INNER JOIN AllergyMaster ON FoodAllergyData.AllergyCategory = AllergyMaster.AllergyCategory)  AS AA ON FoodIngredientChart.FoodID = AA.Food ";
            strCmd += " WHERE (((OneItemMenuMaterialMaster.OneItemMenuMasterID)= " + oneItemMenuMasterId + "))";
            // Ordering by FoodID keeps all allergy rows of one food next to each other.
            strCmd += " ORDER BY FoodIngredientChart.FoodID";

            using (OleDbCommand cmd = new OleDbCommand(strCmd, DBService.conMeister, DBService.trnMeister))
            {
                using (OleDbDataReader dtrRecord = cmd.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        lstResult = new List<OneItemFoodAllergy>();
                        while (dtrRecord.Read())
                        {
                            lstResult.Add(FillDataAllergyRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return lstResult;
        }

        /// <summary>
        /// Maps one allergy row and turns the numeric AllergyKbn into three separate flags for the
        /// caller.
        /// </summary>
        private OneItemFoodAllergy FillDataAllergyRecord(IDataRecord r_dtrRecord)
        {
            OneItemFoodAllergy oneItemFoodAllergy = new OneItemFoodAllergy();
            // The flags follow from this value: 1 sets AllergyKbn1, 2 sets AllergyKbn2, and
            // anything above 2 sets AllergyKbn3 (for example 5 sets only AllergyKbn3). 0, which is
            // the default when the ingredient has no allergy row, sets no flag, and neither does a
            // negative value.
            int KBN = 0;

            oneItemFoodAllergy.FoodId = DBService.GetInt("FoodID", 0, r_dtrRecord);
            oneItemFoodAllergy.FoodName = DBService.GetString("FoodName", "", r_dtrRecord);
            oneItemFoodAllergy.Quantity = DBService.GetDouble("QuantityConsumed", 0, r_dtrRecord);
            oneItemFoodAllergy.AllergyCategory = DBService.GetString("AllergyCategory", "", r_dtrRecord);
            KBN = DBService.GetInt("AllergyKbn", 0, r_dtrRecord);
            oneItemFoodAllergy.AllergyKbn = KBN;

            // 区分に合わせてフラグを立てる
            if (KBN == 1)
            {
                oneItemFoodAllergy.AllergyKbn1 = true;
            }
            if (KBN == 2)
            {
                oneItemFoodAllergy.AllergyKbn2 = true;
            }
            if(KBN > 2)
            {
                oneItemFoodAllergy.AllergyKbn3 = true;
            }
          

            return oneItemFoodAllergy;
        }

        /// <summary>
        /// Inserts the item as a new row under its own OneItemMenuMasterID and returns the key it
        /// was stored with. Any OneItemMenuMaterialMasterID already set on the object is ignored.
        /// </summary>
        public int Save(OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            int contlor = 0;
            object maxId;
            string str;
            StringBuilder strCmd = new StringBuilder();


            try
            {
                str = "SELECT MAX(OneItemMenuMaterialMasterID) FROM OneItemMenuMaterialMaster";
                using (OleDbCommand cmd = new OleDbCommand(str, DBService.conMeister, DBService.trnMeister))
                {
                    maxId = cmd.ExecuteScalar();
                    if (maxId == System.DBNull.Value)
                    {
                        contlor = 0;
                    }
                    else
                    {
                        contlor = Convert.ToInt32(maxId.ToString());
                    }
                    contlor = contlor + 1;
                }
            }
            catch
            {
                contlor = -1;
            }

            // ContlorManager supplies the key that is both inserted and returned.
            contlor = ContlorManager.GetContolor("OneItemMenuMaterialMasterID");

            // Empties the builder before the INSERT text is assembled.
            strCmd.Remove(0, strCmd.Length);
            //1件データ追加
            strCmd.Append("INSERT INTO OneItemMenuMaterialMaster VALUES (" + DBService.GetSqlGroupCode() + contlor + ",");
            strCmd.Append(oneItemMenuMeterialMaster.OneItemMenuMasterID + ",");
            // Numbers are written unquoted. Text fields are wrapped in single quotes after passing
            // through StringService.SQLInjection.
            strCmd.Append(oneItemMenuMeterialMaster.OrderNo + ",'");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.FoodNumber) + "','");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.IngredientName) + "',");

            strCmd.Append(oneItemMenuMeterialMaster.QuantityConsumed + ",'");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.Parenthesis) + "','");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.GroupName) + "',");
            // The text from GetSqlInsertAdd goes after StandardUnitID, right before the closing
            // parenthesis, so any trailing columns it supplies must line up with the table.
            strCmd.Append(oneItemMenuMeterialMaster.StandardUnitID + DBService.GetSqlInsertAdd() + ")");

            using (OleDbCommand cmd = new OleDbCommand(strCmd.ToString(), DBService.conMeister, DBService.trnMeister))
            {
                cmd.ExecuteNonQuery();
            }
            // Returning the key lets the caller relate later work to the inserted row.
            return contlor;
        }

        /// <summary>
        /// Same insert as Save(item), except that the parent menu ID comes from Id instead of the
        /// object's OneItemMenuMasterID. The same ingredient object can therefore be written under
        /// another menu without being changed.
        /// </summary>
        public int Save(int Id, OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            int contlor = 0;
            object maxId;
            string str;
            StringBuilder strCmd = new StringBuilder();


            try
            {
                str = "SELECT MAX(OneItemMenuMaterialMasterID) FROM OneItemMenuMaterialMaster";
                using (OleDbCommand cmd = new OleDbCommand(str, 
                    DBService.conMeister,
                    DBService.trnMeister))
                {
                    maxId = cmd.ExecuteScalar();
                    if (maxId == System.DBNull.Value)
                    {
                        contlor = 0;
                    }
                    else
                    {
                        contlor = Convert.ToInt32(maxId.ToString());
                    }
                    contlor = contlor + 1;
                }
            }
            catch
            {
                contlor = -1;
            }

            // The key stored and returned comes from ContlorManager, as in the other insert paths.
            contlor = ContlorManager.GetContolor("OneItemMenuMaterialMasterID");

            strCmd.Remove(0, strCmd.Length);
            //1件データ追加
            strCmd.Append("INSERT INTO OneItemMenuMaterialMaster VALUES (" + DBService.GetSqlGroupCode() + contlor + ",");
            // Id replaces the item's own menu ID in the second column.
            strCmd.Append(Id + ",");
            strCmd.Append(oneItemMenuMeterialMaster.OrderNo + ",'");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.FoodNumber) + "','");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.IngredientName) + "',");

            strCmd.Append(oneItemMenuMeterialMaster.QuantityConsumed + ",'");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.Parenthesis) + "','");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.GroupName) + "',");
            strCmd.Append(oneItemMenuMeterialMaster.StandardUnitID + DBService.GetSqlInsertAdd() + ")");

            using (OleDbCommand cmd = new OleDbCommand(strCmd.ToString(), 
                DBService.conMeister,
                DBService.trnMeister))
            {
                cmd.ExecuteNonQuery();
            }
            return contlor;
        }

        /// <summary>
        /// 献立IDの食材を全て削除
        /// </summary>
        /// <param name="Id">献立ID</param>
        public int delete(int Id)
        {
            int flg = 0;
             StringBuilder strCmd = new StringBuilder();
            strCmd.Remove(0, strCmd.Length);

            // The filter is on the parent menu ID, not on an ingredient key.
            strCmd.Append("DELETE * FROM OneItemMenuMaterialMaster WHERE OneItemMenuMasterID = " + Id);
            try
            {
                using (OleDbCommand cmd = new OleDbCommand(strCmd.ToString(), 
                    DBService.conMeister,
                    DBService.trnMeister))
                {
                    cmd.ExecuteNonQuery();
                }
                flg = 0;
            }
            catch
            {
                flg = -1;
            }
            return flg;
        }

        
        /// <summary>
        /// Despite its name, this inserts a new row with a fresh key exactly as Save(item) does and
        /// returns that key; no existing row is modified.
        /// </summary>
        public int Update(OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            int contlor = 0;
            object maxId;
            string str;
            StringBuilder strCmd = new StringBuilder();


            try
            {
                str = "SELECT MAX(OneItemMenuMaterialMasterID) FROM OneItemMenuMaterialMaster";
                using (OleDbCommand cmd = new OleDbCommand(str, 
                    DBService.conMeister,
                    DBService.trnMeister))
                {
                    maxId = cmd.ExecuteScalar();
                    if (maxId == System.DBNull.Value)
                    {
                        contlor = 0;
                    }
                    else
                    {
                        contlor = Convert.ToInt32(maxId.ToString());
                    }
                    contlor = contlor + 1;
                }
            }
            catch
            {
                contlor = -1;
            }

            // The newly issued ContlorManager key is used for the inserted row.
            contlor = ContlorManager.GetContolor("OneItemMenuMaterialMasterID");

            strCmd.Remove(0, strCmd.Length);
            //1件データ追加
            strCmd.Append("INSERT INTO OneItemMenuMaterialMaster VALUES (" + DBService.GetSqlGroupCode() + contlor + ",");
            strCmd.Append(oneItemMenuMeterialMaster.OneItemMenuMasterID + ",");
            strCmd.Append(oneItemMenuMeterialMaster.OrderNo + ",'");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.FoodNumber) + "','");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.IngredientName) + "',");

            strCmd.Append(oneItemMenuMeterialMaster.QuantityConsumed + ",'");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.Parenthesis) + "','");
            strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.GroupName) + "',");
            strCmd.Append(oneItemMenuMeterialMaster.StandardUnitID + DBService.GetSqlInsertAdd() + ")");

            using (OleDbCommand cmd = new OleDbCommand(strCmd.ToString(), 
                DBService.conMeister,
                DBService.trnMeister))
            {
                cmd.ExecuteNonQuery();
            }
            return contlor;
        }



        /// <summary>
        /// Upsert. The method first counts rows that match both the item's menu ID and its
        /// ingredient ID. For example, with menu 3 and ingredient 12: if that pair exists, the row
        /// with ID 12 is updated and 12 is returned. Otherwise a new row is inserted under a fresh
        /// ContlorManager key, and that key is returned.
        /// </summary>
        public int Save(OneItemMenuMeterialMaster oneItemMenuMeterialMaster, int dayMenu)
        {
            int contlor = 0;
            bool blnInsert = false;
            StringBuilder strCmd = new StringBuilder();
            string strSelect = "select count(*) from OneItemMenuMaterialMaster where OneItemMenuMasterID = " + oneItemMenuMeterialMaster.OneItemMenuMasterID + " AND OneItemMenuMaterialMasterID = " + oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID;
            int iCount = -1;
            using (OleDbCommand cmd = new OleDbCommand(strSelect,
                DBService.conMeister,
                DBService.trnMeister))
            {
                // count(*) always yields one value, so ExecuteScalar returns a number here, which
                // is then converted through NMService.ConvertToInt.
                iCount = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }

            // No matching pair, so the item is treated as new.
            if (iCount == 0)
            {
                contlor = DBService.GetMaxID("OneItemMenuMaterialMaster", "OneItemMenuMaterialMasterID");
                // ContlorManager supplies the key used for the insert and returned at the end.
                contlor = ContlorManager.GetContolor("OneItemMenuMaterialMasterID");

                strCmd.Remove(0, strCmd.Length);

                //1件データ追加
                strCmd.Append("INSERT INTO OneItemMenuMaterialMaster VALUES (" + DBService.GetSqlGroupCode() + contlor + ",");
                strCmd.Append(oneItemMenuMeterialMaster.OneItemMenuMasterID + ",");
                strCmd.Append(oneItemMenuMeterialMaster.OrderNo + ",'");
                strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.FoodNumber) + "','");
                strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.IngredientName) + "',");

                strCmd.Append(oneItemMenuMeterialMaster.QuantityConsumed + ",'");
                strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.Parenthesis) + "','");
                strCmd.Append(StringService.SQLInjection(oneItemMenuMeterialMaster.GroupName) + "',");
                strCmd.Append(oneItemMenuMeterialMaster.StandardUnitID + DBService.GetSqlInsertAdd() + ")");
                // Records which branch ran, so the method returns the new key rather than the
                // object's ID.
                blnInsert = true;
            }
            else
            {
                // An existing pair was found, so every column except the key is overwritten.
                strCmd.Remove(0, strCmd.Length);
                
                strCmd.Append("UPDATE OneItemMenuMaterialMaster SET ");
                strCmd.Append("OneItemMenuMasterID = " + oneItemMenuMeterialMaster.OneItemMenuMasterID + ",");
                strCmd.Append("OrderNo = " + oneItemMenuMeterialMaster.OrderNo + ",");
                strCmd.Append("FoodNumber = '" + StringService.SQLInjection(oneItemMenuMeterialMaster.FoodNumber) + "',");
                strCmd.Append("IngredientName = '" + StringService.SQLInjection(oneItemMenuMeterialMaster.IngredientName) + "',");
                strCmd.Append("QuantityConsumed = " + oneItemMenuMeterialMaster.QuantityConsumed + ",");
                strCmd.Append("Parenthesis = '" + StringService.SQLInjection(oneItemMenuMeterialMaster.Parenthesis) + "',");
                strCmd.Append("GroupName = '" + StringService.SQLInjection(oneItemMenuMeterialMaster.GroupName) + "',");
                strCmd.Append("StandardUnitID = " + oneItemMenuMeterialMaster.StandardUnitID);
                // Whatever GetSqlUpdateAdd returns sits between the last SET assignment and WHERE.
                strCmd.Append(DBService.GetSqlUpdateAdd());
                // The row is located by ingredient key alone; the menu ID is only written back.
                strCmd.Append(" WHERE OneItemMenuMaterialMasterID = " + oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID);

            }
           
            using (OleDbCommand cmd = new OleDbCommand(strCmd.ToString(), 
                DBService.conMeister,
                DBService.trnMeister))
            {
                cmd.ExecuteNonQuery();
            }
            // An insert reports the newly issued key, and an update reports the key that was
            // already on the object.
            if (blnInsert)
            {
                return contlor;
            }
            else
            {
                return oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID;
            }
            
        }

        /// <summary>
        /// Counts ingredient rows that have both the given FoodNumber and IngredientName, so a
        /// result above 0 means the pair is in use. Returns 0 if the query throws.
        /// </summary>
        public int GetIngredientName(string FoodNumber, string FoodName)
        {
            int count = 0;
            string cmd = "";
            cmd = "SELECT Count(*) "
            + " FROM OneItemMenuMaterialMaster"
            + " WHERE FoodNumber =  ? AND IngredientName = ?";
            try
            {
                using (OleDbCommand command = new OleDbCommand(cmd, 
                    DBService.conMeister,
                    DBService.trnMeister))
                {
                    // Null arguments are sent as DBNull, and an SQL comparison with NULL matches
                    // no row, so the count is 0.
                    command.Parameters.AddWithValue("@FoodNumber", (object)FoodNumber ?? DBNull.Value);
                    command.Parameters.AddWithValue("@IngredientName", (object)FoodName ?? DBNull.Value);
                    count = Convert.ToInt32(command.ExecuteScalar());
                }
                return count;
            }
            catch
            {
                return count;
            }
        }

        /// <summary>
        /// Renames IngredientName from OldFoodName to NewFoodName on every row with the given
        /// FoodNumber. Returns true whenever the command runs, even if no row matched, and false if
        /// it throws.
        /// </summary>
        public bool GetIngredientNameUpdate(string FoodNumber, string OldFoodName, string NewFoodName)
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Remove(0, cmd.Length);

            cmd.Append("UPDATE OneItemMenuMaterialMaster SET ");
            cmd.Append("IngredientName = '" + StringService.SQLInjection(NewFoodName) + "' ");
            // Any text from GetSqlUpdateAdd is placed after the new name and before WHERE.
            cmd.Append(DBService.GetSqlUpdateAdd());
            cmd.Append(" WHERE FoodNumber =  '" + StringService.SQLInjection(FoodNumber) + "' AND IngredientName = '" + StringService.SQLInjection(OldFoodName) + "'");
            try
            {
                using (OleDbCommand command = new OleDbCommand(cmd.ToString(), 
                    DBService.conMeister,
                    DBService.trnMeister))
                {
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lists ingredients across all menus whose Parenthesis is not blank. The inner join drops
        /// rows with no chart match, and FoodID is taken from the chart. Returns null when nothing
        /// qualifies.
        /// </summary>
        public List<OneItemMenuMeterialMaster> GetListDetail()
        {
            List<OneItemMenuMeterialMaster> lstResult = null;

            String strSql = "SELECT ";
            strSql += "OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID,";
            strSql += "OneItemMenuMaterialMaster.OneItemMenuMasterID,";
            strSql += "OneItemMenuMaterialMaster.OrderNo,";
            strSql += "FoodIngredientChart.FoodID,";
            strSql += "OneItemMenuMaterialMaster.FoodNumber,";
            strSql += "OneItemMenuMaterialMaster.IngredientName,";
            strSql += "OneItemMenuMaterialMaster.QuantityConsumed,";
            strSql += "OneItemMenuMaterialMaster.StandardUnitID,";
            strSql += "OneItemMenuMaterialMaster.Parenthesis,";
            strSql += "OneItemMenuMaterialMaster.GroupName ";              
            strSql += "FROM OneItemMenuMaterialMaster ";
            strSql += "INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber ";
            // TRIM makes a value of spaces only count as blank. A null Parenthesis makes the
            // comparison null, so that row is excluded as well.
            strSql += "WHERE TRIM(OneItemMenuMaterialMaster.Parenthesis) <> '' ";
            // Sorting by menu first keeps each menu's ingredients together, in OrderNo order, with
            // the key breaking ties.
            strSql += "ORDER BY OneItemMenuMaterialMaster.OneItemMenuMasterID, OneItemMenuMaterialMaster.OrderNo, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID";

            using (OleDbCommand cmd = new OleDbCommand(strSql,
                DBService.conMeister,
                DBService.trnMeister))
            {
                using (OleDbDataReader dtrRecord = cmd.ExecuteReader())
                {

                    if (dtrRecord.HasRows)
                    {
                        lstResult = new List<OneItemMenuMeterialMaster>();
                        while (dtrRecord.Read())
                        {
                            lstResult.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();

                }
            }
            return lstResult;
        }

        /// <summary>
        /// Lists one menu's ingredients straight from the table, with no join and no ORDER BY.
        /// Unlike GetList(int), it keeps rows without a chart match, and the row order is not
        /// fixed. Returns null when the menu has none.
        /// </summary>
        public List<OneItemMenuMeterialMaster> GetListDetail(int oneItemMenuMasterID)
        {
            List<OneItemMenuMeterialMaster> lstResult = null;

            String strSql = "SELECT * From OneItemMenuMaterialMaster " +
                "WHERE OneItemMenuMasterID = " + oneItemMenuMasterID;
            using (OleDbCommand cmd = new OleDbCommand(strSql,
                       DBService.conMeister,
                       DBService.trnMeister))
            {
                using (OleDbDataReader dtrRecord = cmd.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        lstResult = new List<OneItemMenuMeterialMaster>();
                        while (dtrRecord.Read())
                        {
                            lstResult.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return lstResult;
        }

        /// <summary>
        /// Gets the ID by condition.
        /// </summary>
        /// <param name="Condition">The condition.</param>
        public int GetIDByCondition(string Condition)
        {
            int contlor = 0;
            string strSql = "";
            // Condition is pasted after WHERE as is, so it must be a complete SQL boolean
            // expression such as "OneItemMenuMasterID = 5 AND OrderNo = 1".
            strSql = "SELECT * FROM  OneItemMenuMaterialMaster WHERE " + Condition;

            try
            {
                using (OleDbCommand cmd = new OleDbCommand(strSql, 
                    DBService.conMeister,
                    DBService.trnMeister))
                {
                    using (OleDbDataReader dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            if (dtrRecord.Read())
                            {
                                // Only the first row's key is taken, even if the condition matches
                                // several rows.
                                contlor = Convert.ToInt32(dtrRecord["OneItemMenuMaterialMasterID"].ToString());
                            }
                            dtrRecord.Close();
                        }
                        return contlor;
                    }
                }
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// The argument is compared with OneItemMenuMasterID, so this removes all ingredients of
        /// that menu, as delete does. Returns 0 on success and -1 when the command throws.
        /// </summary>
        public int Delete(int MaterialMasterID)
        {
            string strSql = "";
            strSql = "DELETE * FROM  OneItemMenuMaterialMaster WHERE OneItemMenuMasterID=" + MaterialMasterID;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand(strSql, 
                    DBService.conMeister,
                    DBService.trnMeister))
                {
                    cmd.ExecuteNonQuery();
                }
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Same deletion as Delete, reported as true or false instead of 0 or -1; success does not
        /// mean any row was removed.
        /// </summary>
        public bool DeleteByMenuMasterID(int MenulMasterID)
        {
            string strSql = "";
            strSql = "delete * FROM  OneItemMenuMaterialMaster WHERE OneItemMenuMasterID=" + MenulMasterID;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand(strSql, 
                    DBService.conMeister,
                    DBService.trnMeister))
                {
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the number of ingredients under the menu. A failed query also returns 0, so an
        /// error looks the same as an empty menu.
        /// </summary>
        public int GetCount(int menuMasterID)
        {
            int intResult = 0;
            String strSql = "SELECT count(*) FROM  OneItemMenuMaterialMaster WHERE OneItemMenuMasterID="
                + menuMasterID;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand(strSql, 
                    DBService.conMeister,
                    DBService.trnMeister))
                {
                    intResult = Convert.ToInt32(cmd.ExecuteScalar());
                }
                return intResult;
            }
            catch
            {
                return 0;
            }
        }
    }

}
