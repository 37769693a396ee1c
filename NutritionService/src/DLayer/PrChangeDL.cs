/*
 * Reads and updates, for one group, the rows of a table whose name the caller passes in. Each row
 * carries a PrNo number, a PrKbn flag, an EName and a UnitName. GetList selects the group's rows
 * ordered by PrNo and maps each one through FillDataRecord. Save writes back only the PrKbn flag
 * of each item, matched by group and PrNo. Each call creates its own PosGreService, so the calls
 * share no state beyond the disposal flag.
 */
using Npgsql;
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace NutritionService.DLayer
{
    public class PrChangeDL : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// TableName goes into the SQL text exactly as given, so it must be a complete table name.
        /// The group filter text comes from DBService.SetWhereGroupCode. When no row matches, the
        /// result is an empty list, never null.
        /// </summary>
        public List<PrChange> GetList(string pGroupCode, string TableName)
        {
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader dbDataReader = null;
            PosGreService pService = new PosGreService();
            List<PrChange> retList = new List<PrChange>();

            string strSQL = "SELECT * FROM " + TableName + " WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            strSQL += " ORDER BY PrNo";

            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    using (dbDataReader = dbCommand.ExecuteReader())
                    {
                        if (dbDataReader.HasRows)
                        {
                            while (dbDataReader.Read())
                            {
                                retList.Add(FillDataRecord(dbDataReader));
                            }
                        }
                        dbDataReader.Close();
                    }
                }
            }
            catch (System.Exception err)
            {
                // Database errors are rethrown unchanged, so the caller sees the original
                // exception instead of an empty list.
                throw;
            }
            return retList;
        }
        /// <summary>
        /// Missing column values fall back to the defaults passed to DBService: 0, false and empty
        /// strings.
        /// </summary>
        private PrChange FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            return new PrChange
            {
                PrNo = DBService.GetInt("PrNo", 0, r_dtrRecord),
                PrKbn = DBService.GetBool("PrKbn", false, r_dtrRecord),
                EName = DBService.GetString("EName", "", r_dtrRecord),
                UnitName = DBService.GetString("UnitName", "", r_dtrRecord)

            };
        }

        /// <summary>
        /// Runs one UPDATE per item, with no shared transaction. If the third item fails, the first
        /// two stay written and false is returned. An empty list runs nothing and returns true.
        /// </summary>
        public bool Save(string pGroupCode, List<PrChange> PrChangeList, string TAbleName)
        {
            NpgsqlCommand dbCommand;
            PosGreService pService = new PosGreService();
            string strSQL = "";

            try
            {
                foreach (var item in PrChangeList)
                {
                    // C# renders the bool as True or False, and PostgreSQL reads both as boolean
                    // literals. For PrKbn true and PrNo 12 the statement ends with "SET PrKbn=True
                    // WHERE <group filter> AND PrNo = 12".
                    strSQL = "UPDATE "+ TAbleName + " SET PrKbn=" + item.PrKbn + " WHERE " + DBService.SetWhereGroupCode(pGroupCode);
                    strSQL += " AND PrNo = " + item.PrNo;
                    using (dbCommand = pService.GetCommand(strSQL))
                    {
                        dbCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception err)
            {
                return false;
            }
            return true;
        }

        private Component component = new Component();

        public PrChangeDL()
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag turns repeat calls into no-ops. An explicit Dispose passes true, which
        /// also releases the Component, and then skips finalization. The finalizer passes false, so
        /// it only sets the flag.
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
        ~PrChangeDL()
        {
            Dispose(false);
        }
    }
}
