/*
 * Reads and rewrites the OrKindInfo rows of one group code: for each food kind, an ID, a name, an
 * explanation, a SortId and five category slot strings, Kbn1 to Kbn5. Every query is scoped by
 * DBService.SetWhereGroupCode; name lookups pass the name as a parameter, while ID lookups put the
 * number straight into the SQL text. GetList joins these rows onto the food kind master list.
 * GetName and UsedCount turn a slot position from 1 to 5 into a FoodKindDevDataDL SortId or a Kbn
 * column. Save replaces the whole group inside a DBService transaction, keeping IDs as given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NutritionService.Classes;
using NutritionService.Forms;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// Each query method creates its own PosGreService and command. Dispose only releases the
    /// internal Component field.
    /// </summary>
    public   class FoodKindInfDataDL:IDisposable 
    {
        /// <summary>
        /// Set once by Dispose(bool), so later calls, and the finalizer, have no further effect.
        /// </summary>
        bool disposed = false;
 
        /// <summary>
        /// Returns the SortId of the row whose FoodKindName equals Name, or 0 when no row matches.
        /// A null name is searched as "". ExecuteScalar runs twice, once for the null test and once
        /// for the value.
        /// </summary>
        public int GetOrderNo(string pGroupCode , string Name)
        {
            string mySQL;
            PosGreService baseDb = new PosGreService();
            mySQL = "SELECT SortId FROM OrKindInfo WHERE " +
                DBService.SetWhereGroupCode(pGroupCode) + " AND FoodKindName = @FoodKindName";
            
            var comm = baseDb.GetCommand(mySQL);
            comm.Parameters.AddWithValue("@FoodKindName", Name ?? "");
            int rValue = 0;
            if (comm.ExecuteScalar() != null)
            {
                rValue = NutritionService.Classes.NMService.ConvertToInt(comm.ExecuteScalar().ToString());
            }
            comm.Dispose();
            return rValue;
        }


        /// <summary>
        /// Finds the category display name for a food kind. It reads the first row with this name,
        /// takes the first slot among Kbn1 to Kbn5 whose trimmed text is not empty, and returns
        /// FoodKindDevDataDL.GetDispName for that slot's position. Example: with Kbn1 blank and
        /// Kbn2 set, it returns the name of the OrKindKbnInfo row with SortId 2. It returns "" when
        /// no row matches or every slot is blank.
        /// </summary>
        public string  GetName(string pGroupCode ,string  Name)
        {
            string mySQL;
            PosGreService baseDb = new PosGreService();
            mySQL = "SELECT * FROM OrKindInfo WHERE " +
                DBService.SetWhereGroupCode(pGroupCode) + " AND FoodKindName = @FoodKindName";

            using (var comm = baseDb.GetCommand(mySQL))
            {
                comm.Parameters.AddWithValue("@FoodKindName", Name ?? "");
                using (var myData = comm.ExecuteReader())
                {
                    List<FoodKindInfData> rFoodKindInfDataList = new List<FoodKindInfData>();
                    string re = "";

                    if (myData.HasRows == true)
                    {
                        while (myData.Read() == true)
                        {
                            rFoodKindInfDataList.Add(this.FillDataRecord(myData));
                            // Only the first matching row is used; the break ends the read loop
                            // right after it.
                            break;
                        }
                    }
                    myData.Close();

                    if (rFoodKindInfDataList.Count == 0) return re;

                    using (FoodKindDevDataDL db = new FoodKindDevDataDL())
                    {
                        if ( rFoodKindInfDataList[0].一般食区分設定.Trim().Length > 0)
                        {
                            re= db.GetDispName(pGroupCode, 1);
                        }
                        else if (rFoodKindInfDataList[0].特別食区分設定.Trim().Length > 0)
                        {
                            re = db.GetDispName(pGroupCode, 2);
                        }
                        else if (rFoodKindInfDataList[0].他食１区分設定.Trim().Length > 0)
                        {
                            re = db.GetDispName(pGroupCode, 3);
                        }
                        else if (rFoodKindInfDataList[0].他食２区分設定.Trim().Length > 0)
                        {
                            re = db.GetDispName(pGroupCode, 4);
                        }
                        else if (rFoodKindInfDataList[0].他食３区分設定.Trim().Length > 0)
                        {
                            re = db.GetDispName(pGroupCode, 5);
                        }
                    }
               
                    return re;
                }
            }
        }
 

        /// <summary>
        /// Returns the row with this FoodKindId, or null when none exists or when the query throws,
        /// since the catch swallows the error.
        /// </summary>
        public FoodKindInfData  GetItem(string pGroupCode , int rFoodKindID)
        {
            string mySQL;
            PosGreService baseDb = new PosGreService();
            mySQL = "SELECT * FROM OrKindInfo WHERE " +
                DBService.SetWhereGroupCode(pGroupCode) + " AND FoodKindId = " + rFoodKindID;
            FoodKindInfData rFoodKindData = null;
           try
            {
                using (var comm = baseDb.GetCommand(mySQL))
                using (var myData = comm.ExecuteReader())
                {
                    if (myData.HasRows == true)
                    {
                        while (myData.Read() == true)
                        {
                            rFoodKindData = this.FillDataRecord(myData);
                            break;
                        }
                    }
                    myData.Close();
                    return rFoodKindData;
                }
            }
            catch 
            {               
                return rFoodKindData;
            }
        }

        /// <summary>
        /// Returns every row of the group, with no ORDER BY. If reading fails partway, the catch
        /// returns the rows read so far, so a short list does not prove the table holds fewer rows.
        /// </summary>
        public List<FoodKindInfData> GetItemAll(string pGroupCode )
        {
            string mySQL;
            PosGreService baseDb = new PosGreService();
            mySQL = "SELECT * FROM OrKindInfo WHERE " +
                DBService.SetWhereGroupCode(pGroupCode);
            
            List<FoodKindInfData> rFoodKindDataList = new List<FoodKindInfData>();
            try
            {
                using (var comm = baseDb.GetCommand(mySQL))
                using (var myData = comm.ExecuteReader())
                {
                    if (myData.HasRows == true)
                    {
                        while (myData.Read() == true)
                        {

                            rFoodKindDataList.Add(this.FillDataRecord(myData)); 
                        }
                    }
                    myData.Close();
                    return rFoodKindDataList;
                }
            }
            catch
            {
                return rFoodKindDataList;
            }
        }

        
        /// <summary>
        /// Like GetItem, but keyed by FoodKindName, passed as a parameter (null becomes ""). It
        /// returns the first match or null. It has no catch, so database errors reach the caller.
        /// </summary>
        public FoodKindInfData  GetItem00(string pGroupCode ,string rFoodKind)
        {
            string mySQL;

            PosGreService baseDb = new PosGreService();

            mySQL = "SELECT * FROM OrKindInfo WHERE " +
                DBService.SetWhereGroupCode(pGroupCode) + " AND FoodKindName = @FoodKindName";
            
            using (var comm = baseDb.GetCommand(mySQL))
            {
                comm.Parameters.AddWithValue("@FoodKindName", rFoodKind ?? "");
                using (var myData = comm.ExecuteReader())
                {
                    FoodKindInfData rFoodKindData = null;
                    if (myData.HasRows == true)
                    {
                        while (myData.Read() == true)
                        {
                            rFoodKindData  = this.FillDataRecord(myData); 
                            break;               
                        }
                    }
                    myData.Close();
                    return rFoodKindData;
                }
            }
        }

        /// <summary>
        /// Counts the group's food kinds whose slot column for position rOrderNo (1 to 5, meaning
        /// Kbn1 to Kbn5) is non-blank after trimming; for example, 3 counts rows with text in Kbn3.
        /// Any other position returns -1 without querying, a value a real count never takes.
        /// </summary>
        public int UsedCount(string pGroupCode ,int rOrderNo)
        {
            string mySQL;

            PosGreService baseDb = new PosGreService();

            mySQL = "select count(*) from OrKindInfo WHERE " +
                DBService.SetWhereGroupCode(pGroupCode) +  " AND ";

            switch(rOrderNo)
            {
                case 1:
                    mySQL += "length(Trim(Kbn1))<>0";
                    break;
                case 2:
                    mySQL += "length(Trim(Kbn2))<>0";
                    break;
                case 3:
                    mySQL += "length(Trim(Kbn3))<>0";
                    break;
                case 4:
                    mySQL += "length(Trim(Kbn4))<>0";
                    break;
                case 5:
                    mySQL += "length(Trim(Kbn5))<>0";
                    break;
                default :
                    return -1;
            }
            int rValue = -1;

            using (var comm = baseDb.GetCommand(mySQL))
            {
                rValue = NMService.ConvertToInt(comm.ExecuteScalar().ToString());
            }
            
            return rValue;
        }


        /// <summary>
        /// Builds one item per entry of FoodKindMasterManager.GetList, in that list's order. It
        /// uses the stored row for the master's FoodKindID if GetItem finds one, and a fresh
        /// FoodKindInfData otherwise. ID, name, explanation and order are then overwritten from the
        /// master, so only the Kbn slots come from OrKindInfo, and stored rows with no master entry
        /// are left out. This issues one query per master entry.
        /// </summary>
        public List<FoodKindInfData> GetList(string pGroupCode)
        {
 
            List<FoodKindInfData> rFoodKindInfDataList = new List<FoodKindInfData>();

            List<NutritionService.BObject.FoodKindMaster> rFoodKindMasterList;
            rFoodKindMasterList = NutritionService.BLogic.FoodKindMasterManager.GetList();

            foreach(NutritionService.BObject.FoodKindMaster KindMaster in rFoodKindMasterList )
            {
                FoodKindInfData rFoodKindData = GetItem(pGroupCode ,KindMaster.FoodKindID);
                if (rFoodKindData == null)
                {
                    rFoodKindData = new FoodKindInfData();
                }              
                rFoodKindData.食種ID = KindMaster.FoodKindID ;
                rFoodKindData.食種名 = KindMaster.FoodKindName;
                rFoodKindData.説明 = KindMaster.Explanation ;
                rFoodKindData.順番 = KindMaster.SortID; 

                rFoodKindInfDataList.Add(rFoodKindData);
            }          
            rFoodKindMasterList.Clear();

            return rFoodKindInfDataList;
        }

        /// <summary>
        /// Replaces every OrKindInfo row of the group with the given list in one DBService
        /// transaction. It returns the list of written items, or null for a null or empty list, or
        /// null after rolling back when any insert or update fails. Unlike the OrKindKbnInfo save,
        /// FoodKindId values are written as given and never renumbered.
        /// </summary>
        public List<FoodKindInfData> Save(string pGroupCode , List<FoodKindInfData> rFoodKindInfDataList)
        {
            string mySQL;
            PosGreService baseDb = new PosGreService();

            // Returning before BeginTrans keeps a null or empty list from clearing the group's
            // rows.
            if (rFoodKindInfDataList == null) return null;
            if (rFoodKindInfDataList.Count == 0) return null;
            List<FoodKindInfData> rKindList = new List<FoodKindInfData>();
            DBService.BeginTrans();

            mySQL = "";
            mySQL = "delete  from OrKindInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            try
            {


                using (var comm = baseDb.GetCommand(mySQL))
                {


                    comm.ExecuteNonQuery();
                }
          
            }
            catch
            {
                DBService.RollbackTrans();
                return null;
            }

            // After the delete, the count is 0 for each ID seen for the first time, so that item
            // is inserted. A repeated ID finds the row inserted by the earlier item and takes the
            // UPDATE branch, overwriting it, so the last item with a given ID wins.
            foreach (FoodKindInfData rKind in rFoodKindInfDataList)
            {
                mySQL = "select count(*) from OrKindInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND FoodKindId = " + rKind.食種ID;
                   
                var comm = baseDb.GetCommand(mySQL);
                int resi = NMService.ConvertToInt(comm.ExecuteScalar().ToString());
                comm.Dispose();

                if (resi == 0)
                {
                    mySQL = "INSERT INTO OrKindInfo VALUES(" + "@GroupCode, ";
                    mySQL = mySQL + rKind.食種ID + ",";
                    mySQL = mySQL + "@FoodKindName,";
                    // A null explanation becomes a literal SQL null in the text. Otherwise
                    // @Explanation is bound below, where a null value would also map to DBNull.
                    if (rKind.説明 != null)
                    {
                        mySQL = mySQL + "@Explanation,";
                    }
                    else
                    {
                        mySQL = mySQL + "null,";
                    }
                    mySQL = mySQL + rKind.順番 + ",";
                    mySQL = mySQL + "@Kbn1,";
                    mySQL = mySQL + "@Kbn2,";
                    mySQL = mySQL + "@Kbn3,";
                    mySQL = mySQL + "@Kbn4,";
                    // No column list is given, so the VALUES order must match the table: group
                    // code, ID, name, explanation, SortId, Kbn1 to Kbn5, then whatever
                    // GetSqlInsertAdd appends.
                    mySQL = mySQL + "@Kbn5" + DBService.GetSqlInsertAdd() + ")";
                }
                else
                {
                    mySQL = "UPDATE OrKindInfo SET ";
                    mySQL = mySQL + "FoodKindName = @FoodKindName,";
                    if (rKind.説明 != null)
                    {
                        mySQL = mySQL + "Explanation = @Explanation,";
                    }
                    else
                    {
                        mySQL += "Explanation = null,";
                    }
                    mySQL = mySQL + "SortId = " + rKind.順番 + ",";
                    mySQL = mySQL + "Kbn1 = @Kbn1,";
                    mySQL = mySQL + "Kbn2 = @Kbn2,";
                    mySQL = mySQL + "Kbn3 = @Kbn3,";
                    mySQL = mySQL + "Kbn4 = @Kbn4,";
                    mySQL = mySQL + "Kbn5 = @Kbn5" + DBService.GetSqlUpdateAdd() + " )";

                    mySQL = mySQL + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND FoodKindId = " + rKind.食種ID;
                }


                try
                {
                    comm = baseDb.GetCommand(mySQL);
                    // Every parameter is bound for either statement. Null name and slot values
                    // become "", so an unset slot is stored as empty text, which UsedCount and
                    // GetName both treat as blank.
                    comm.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                    comm.Parameters.AddWithValue("@FoodKindName", rKind.食種名 ?? "");
                    comm.Parameters.AddWithValue("@Explanation", (object)rKind.説明 ?? DBNull.Value);
                    comm.Parameters.AddWithValue("@Kbn1", rKind.一般食区分設定 ?? "");
                    comm.Parameters.AddWithValue("@Kbn2", rKind.特別食区分設定 ?? "");
                    comm.Parameters.AddWithValue("@Kbn3", rKind.他食１区分設定 ?? "");
                    comm.Parameters.AddWithValue("@Kbn4", rKind.他食２区分設定 ?? "");
                    comm.Parameters.AddWithValue("@Kbn5", rKind.他食３区分設定 ?? "");

                    int rResult = comm.ExecuteNonQuery();
                    comm.Dispose();
                    // A statement that touches anything other than exactly one row undoes the
                    // whole save, the delete included.
                    if (rResult != 1)
                    {
                        DBService.RollbackTrans();
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other failure paths, this one shows an error dialog with message
                    // code I0001 and the exception text before rolling back.
                    DisplayMessage.ShowDialogMessageErr("I0001", NutritionService.Enums.MessageType.補足, ex.Message);
                    DBService.RollbackTrans();
                    return null;
                }
                rKindList.Add(rKind);
            }
            DBService.CommitTrans();
            return rKindList;

        }

        /// <summary>
        /// Maps the current row, using the defaults 0 or "" handed to the DBService getters. Kbn1
        /// to Kbn5 fill 一般食区分設定, 特別食区分設定 and 他食１ to ３区分設定 in that order, which is the slot order
        /// GetName and UsedCount rely on.
        /// </summary>
        private FoodKindInfData FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            return new FoodKindInfData
            {
                食種ID = DBService.GetInt("FoodKindId", 0, r_dtrRecord),
                食種名 = DBService.GetString("FoodKindName", "", r_dtrRecord),
                説明 = DBService.GetString("Explanation", "", r_dtrRecord),
                順番 = DBService.GetInt("SortId", 0, r_dtrRecord),
                一般食区分設定 = DBService.GetString("Kbn1", "", r_dtrRecord),
                特別食区分設定 = DBService.GetString("Kbn2", "", r_dtrRecord),
                他食１区分設定 = DBService.GetString("Kbn3", "", r_dtrRecord),
                他食２区分設定 = DBService.GetString("Kbn4", "", r_dtrRecord),
                他食３区分設定 = DBService.GetString("Kbn5", "", r_dtrRecord)
            };
        }



        #region Dispose Pattern
        /// <summary>
        /// Runs the disposing path and stops the finalizer from running later.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The only object this class disposes; each query disposes or leaves its own command
        /// separately.
        /// </summary>
        System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// disposing is true only from the public Dispose. When called from the finalizer, the
        /// component is left alone and only the flag is set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, and then just marks the instance disposed.
        /// </summary>
        ~FoodKindInfDataDL()
        {
            Dispose( false);
        }
        #endregion

    }

}
