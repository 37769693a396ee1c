/*
 * Reads and rewrites the OrKindKbnInfo rows of one group code, each row holding an ID (KindKbnId),
 * a display position (SortId), a name, a boolean flag (ZanteiKindKbn) and a KindNo value. Every
 * query is scoped by the WHERE fragment from DBService.SetWhereGroupCode, and each query method
 * builds its own PosGreService and command, so no connection is kept in a field between calls.
 * Lookups either return one scalar, by SortId or by ID, or map reader rows through FillDataRecord
 * or FillSchDataRecord. Save replaces the whole group inside a DBService transaction and calls
 * GetMaxID once for each row it inserts to hand out its ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using NutritionService.Classes;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// FoodKindInfDataDL.GetName creates this class in a using block; Dispose releases only the
    /// internal Component field, not any database object.
    /// </summary>
    internal class  FoodKindDevDataDL :  IDisposable 
    {
        /// <summary>
        /// Set once by Dispose(bool), so later calls, and the finalizer, do nothing further.
        /// </summary>
        bool disposed = false;
 
        /// <summary>
        /// Maps a display position to its ID: returns KindKbnId of the row whose SortId equals
        /// OrderNo, or 0 when no row matches, because ExecuteScalar then returns null. The query
        /// runs twice, once for the null test and once for the value.
        /// </summary>
        public int GetID( string pGroupCode , int OrderNo)
        {
            string mySQL;

            PosGreService baseDb = new PosGreService();

            mySQL = string.Format("SELECT KindKbnId FROM OrKindKbnInfo WHERE " +
                DBService.SetWhereGroupCode(pGroupCode) + " AND SortId = {0}",OrderNo);

            var comm = baseDb.GetCommand(mySQL);
            int rValue = 0;
            if (comm.ExecuteScalar() != null)
            {
                rValue = NutritionService.Classes.NMService.ConvertToInt(comm.ExecuteScalar().ToString());
            }
            comm.Dispose();
            return rValue;
        }

        /// <summary>
        /// Returns the KindKbnName of the row with KindKbnId equal to ID, or "" when no such row
        /// exists.
        /// </summary>
        public string GetName( string pGroupCode , int ID)
        {
            string mySQL;

            PosGreService baseDb = new PosGreService();

            mySQL = string.Format("SELECT KindKbnName FROM OrKindKbnInfo  WHERE  " +
                DBService.SetWhereGroupCode(pGroupCode) + " AND KindKbnId = {0}",ID);

            string rValue = "";
            using (var comm = baseDb.GetCommand(mySQL))
            {
                if (comm.ExecuteScalar() != null)
                {
                    rValue = comm.ExecuteScalar().ToString();
                }
            }
            return rValue;
        }

        /// <summary>
        /// Loads every row of the group and maps each through FillSchDataRecord. The query has no
        /// ORDER BY, so the order is not fixed. It returns an empty list, never null, when nothing
        /// matches.
        /// </summary>
        public List<OrderSearchData> GetDispNameAll(string pGroupCode)
        {
            PosGreService baseDb = new PosGreService();
            string mySQL  = "SELECT * FROM OrKindKbnInfo  WHERE  " 
                + DBService.SetWhereGroupCode(pGroupCode);
            
            using (var comm = baseDb.GetCommand(mySQL))
            using (var myData = comm.ExecuteReader())
            {
                List<OrderSearchData> rList = new List<OrderSearchData>();
                if (myData.HasRows == true)
                {
                    while (myData.Read() == true)
                    {
                        rList.Add(this.FillSchDataRecord(myData));
                    }
                }
                myData.Close();
                return rList;
            }
        }


        /// <summary>
        /// Same lookup as GetName, but keyed by SortId instead of KindKbnId.
        /// FoodKindInfDataDL.GetName calls it with positions 1 to 5 to name the first filled
        /// category slot.
        /// </summary>
        public string GetDispName( string pGroupCode , int OrderNo)
        {
            string mySQL;

            PosGreService baseDb = new PosGreService();

            mySQL = string.Format("SELECT KindKbnName FROM OrKindKbnInfo WHERE  " +
                DBService.SetWhereGroupCode(pGroupCode) + " AND SortId = {0}",OrderNo);

             string rValue = "";
            using (var comm = baseDb.GetCommand(mySQL))
            {
                if (comm.ExecuteScalar() != null)
                {
                    rValue = comm.ExecuteScalar().ToString();
                }
            }
            return rValue;
        }

        

        /// <summary>
        /// Returns the group's rows ordered by SortId and mapped through FillDataRecord, or an
        /// empty list when there are none.
        /// </summary>
        public List<FoodKindDevData> GetList(string pGroupCode)
        {
            string mySQL;
            PosGreService baseDb = new PosGreService();
            mySQL =
               "SELECT * FROM OrKindKbnInfo WHERE  " + DBService.SetWhereGroupCode(pGroupCode) +
                " ORDER BY SortId";
                
            using (var comm = baseDb.GetCommand(mySQL))
            using (var myData = comm.ExecuteReader())
            {
                List<FoodKindDevData> rFoodKindDevDataList = new List<FoodKindDevData>();
                if (myData.HasRows == true)
                {
                    while (myData.Read() == true)
                    {
                        rFoodKindDevDataList.Add(this.FillDataRecord(myData));
                    }
                }
                myData.Close();
                return rFoodKindDevDataList;
            }
        }

        /// <summary>
        /// Replaces all rows of the group with the given list inside one DBService transaction. It
        /// returns the written items, or null for a null or empty list, or null after a rollback
        /// when any insert or update fails. Inserted items get a new KindKbnId from GetMaxID,
        /// written back into the caller's own object, so IDs can change on save.
        /// </summary>
        public List<FoodKindDevData> Save(string pGroupCode , List<FoodKindDevData> rFoodKindDevDataList)
        {
            string mySQL;
            PosGreService baseDb = new PosGreService();

            // Returning before BeginTrans keeps a null or empty list from deleting the group's
            // existing rows.
            if (rFoodKindDevDataList == null) return null;
            if (rFoodKindDevDataList.Count == 0) return null;
            List<FoodKindDevData> rKindList = new List<FoodKindDevData>();
            DBService.BeginTrans();
            
            mySQL = "";
            // The delete runs first, so every item below takes the insert branch, even when an
            // earlier item in this same list already produced a row with its ID.
            mySQL = "DELETE   FROM OrKindKbnInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode);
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

            foreach (FoodKindDevData rKind in rFoodKindDevDataList)
            {
                StringBuilder sb = new StringBuilder();
                mySQL  = "SELECT count(*) FROM OrKindKbnInfo WHERE  "  + 
                    DBService.SetWhereGroupCode(pGroupCode) +  " AND KindKbnId = " + rKind.食種区分ID;
                   
                var comm = baseDb.GetCommand(mySQL);
                // count(*) always yields one row, so ExecuteScalar returns a value here even when
                // nothing matches.
                int resi = NMService.ConvertToInt(comm.ExecuteScalar().ToString());
                comm.Dispose();

                // Insert when no row has this ID, or when an item earlier in the list already used
                // it. The new ID is the current maximum plus one, so duplicate IDs in the input
                // end up as distinct rows. Example: if rows 1 and 2 exist and the item carries ID
                // 2, it is inserted as ID 3.
                if(resi == 0 || rKindList.Exists(k => k.食種区分ID == rKind.食種区分ID))
                {
                    rKind.食種区分ID = GetMaxID(pGroupCode);
                    // No column list is given, so the VALUES order must match the table: group
                    // code, ID, SortId, name, flag, KindNo, then whatever GetSqlInsertAdd appends.
                    sb.Append("INSERT INTO OrKindKbnInfo VALUES(" + "@GroupCode, ");
                    sb.Append(rKind.食種区分ID + "," + rKind.順番 + ",");
                    // An empty name is written as SQL null instead of being bound through
                    // @KindKbnName.
                    sb.Append((rKind.食種区分名.Length == 0) ? "null,": "@KindKbnName,");
                    sb.Append(rKind.既定食種区分.ToString() + ",");
                    sb.Append(rKind.対応 + DBService.GetSqlInsertAdd() + ")");
                }
                else
                {
                    sb.Append("UPDATE OrKindKbnInfo SET ");
                    sb.Append("SortId = " + rKind.順番 + ",");
                    sb.Append("KindKbnName = " + ((rKind.食種区分名.Length == 0) ? "null,": "@KindKbnName,"));
                    sb.Append("ZanteiKindKbn = " + rKind.既定食種区分.ToString() + ",");
                    sb.Append("KindNo = " + rKind.対応 + DBService.GetSqlUpdateAdd() );
                    sb.Append(" WHERE  " + DBService.SetWhereGroupCode(pGroupCode)
                        +" AND KindKbnId = " + rKind.食種区分ID );   
                }
                try
                {
                    comm = baseDb.GetCommand(sb.ToString());
                    comm.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                    comm.Parameters.AddWithValue("@KindKbnName", rKind.食種区分名);
                    Console.Write( sb.ToString() + "\r\n");
                    int rResult = comm.ExecuteNonQuery();
                    comm.Dispose();
                    // Any statement that does not touch exactly one row rolls back the whole save,
                    // including the delete.
                    if (rResult != 1)
                    {                        
                        DBService.RollbackTrans();
                        return null;
                    }
                }
                catch
                {
                    DBService.RollbackTrans();
                    return null;
                }
                // Only items already written are collected here, and the Exists check above
                // searches this list.
                rKindList.Add(rKind);
            }
            DBService.CommitTrans();
            return rKindList;

        }

        /// <summary>
        /// Returns one more than the largest KindKbnId of the group; for example, with IDs 1, 4 and
        /// 7 it returns 8. Save calls it once per inserted row, so each insert sees the row written
        /// just before it.
        /// </summary>
        public int GetMaxID(string pGroupCode)
        {
            string mySQL;

            PosGreService baseDb = new PosGreService();

            mySQL = "SELECT max(KindKbnId) FROM  OrKindKbnInfo WHERE " + 
                DBService.SetWhereGroupCode(pGroupCode);
            var comm = baseDb.GetCommand(mySQL);
            int rValue = NMService.ConvertToInt(comm.ExecuteScalar().ToString());
            comm.Dispose();

            return rValue + 1 ;
        }


        /// <summary>
        /// Builds an item from the current reader row, using the defaults 0, "" and false handed to
        /// the DBService getters.
        /// </summary>
        private FoodKindDevData FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            return new FoodKindDevData
            {
                食種区分ID = DBService.GetInt("KindKbnId", 0, r_dtrRecord),
                順番 = DBService.GetInt("SortId", 0, r_dtrRecord),
                食種区分名 = DBService.GetString("KindKbnName", "", r_dtrRecord),
                既定食種区分 = DBService.GetBool("ZanteiKindKbn", false, r_dtrRecord),
                対応 = DBService.GetInt("KindNo", 0, r_dtrRecord),

            };
        }

        /// <summary>
        /// Fills an OrderSearchData from the current row. 食種区分ID is read from the SortId column,
        /// and the time-slot name is derived from TimeZoneID below.
        /// </summary>
        private OrderSearchData FillSchDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            OrderSearchData rSearch = new OrderSearchData();
            rSearch.一日献立ID = DBService.GetInt("OneDayMenuID", 0, r_dtrRecord);
            rSearch.時間帯ID = DBService.GetByte("TimeZoneID", 0, r_dtrRecord);
            rSearch.年月日 = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord);
            rSearch.食種コード = DBService.GetInt("FoodKindCode", 0, r_dtrRecord);
            rSearch.食種 = DBService.GetString("FoodKindName", "", r_dtrRecord);
            rSearch.食種区分ID = DBService.GetInt("SortId", 0, r_dtrRecord);
            rSearch.食種区分 = DBService.GetString("KindKbnName", "", r_dtrRecord);
            rSearch.献立名 = DBService.GetString("MenuName", "", r_dtrRecord);

            // Time-slot IDs 1 to 4 map to entries 0 to 3 of NMService.isTimeZone, so ID 3 takes
            // isTimeZone[2].TimeName. Any other ID, including the default 0, leaves the name
            // empty.
            switch( rSearch.時間帯ID)
            {
                case 1:
                    rSearch.時間帯 = NutritionService.Classes.NMService.isTimeZone[0].TimeName;
                    break;
                case 2:
                    rSearch.時間帯 = NutritionService.Classes.NMService.isTimeZone[1].TimeName;
                    break;
                case 3:
                    rSearch.時間帯 = NutritionService.Classes.NMService.isTimeZone[2].TimeName;
                    break;
                case 4:
                     rSearch.時間帯 = NutritionService.Classes.NMService.isTimeZone[3].TimeName;
                   break; 
                default:
                   rSearch.時間帯 = "";
                   break;
            }
            return rSearch;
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

        System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// disposing is true only when called from the public Dispose. The finalizer passes false,
        /// so the component is then left alone and only the flag is set.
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

        ~FoodKindDevDataDL()
        {
            Dispose( false);
        }
        #endregion
    }
}
