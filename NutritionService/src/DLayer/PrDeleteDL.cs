/*
 * Reads and updates, for one group, the rows of the EiyouDelete table. Each row holds PrNo,
 * EiyouKbn, a DelKbn flag, EName, PrNo2 and PrNo3. GetList returns the group's rows ordered by
 * PrNo, each built by FillDataRecord. Save writes back only each item's DelKbn flag, located by
 * group and PrNo. Every call creates its own PosGreService, so the calls share no state beyond the
 * disposal flag.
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
    public class PrDeleteDL : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// When the group has no rows, the result is an empty list rather than null. The group
        /// condition text is supplied by DBService.SetWhereGroupCode.
        /// </summary>
        public List<PrDelete> GetList(string pGroupCode)
        {
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader dbDataReader = null;
            PosGreService pService = new PosGreService();
            List<PrDelete> retList = new List<PrDelete>();

            string strSQL = "SELECT * FROM EiyouDelete WHERE " + DBService.SetWhereGroupCode(pGroupCode);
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
                // Rethrows the original exception, so a failed read is never reported as an empty
                // list.
                throw;
            }
            return retList;
        }
        /// <summary>
        /// Absent or empty columns take the fallbacks passed to DBService: 0 for the three numbers,
        /// false for DelKbn and an empty EName.
        /// </summary>
        private PrDelete FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            return new PrDelete
            {
                PrNo = DBService.GetInt("PrNo", 0, r_dtrRecord),
                EiyouKbn = DBService.GetInt("EiyouKbn", 0, r_dtrRecord),
                DelKbn = DBService.GetBool("DelKbn", false, r_dtrRecord),
                EName = DBService.GetString("EName", "", r_dtrRecord),
                PrNo2 = DBService.GetInt("PrNo2", 0, r_dtrRecord),
                PrNo3 = DBService.GetInt("PrNo3", 0, r_dtrRecord)
            };
        }

        /// <summary>
        /// Each item gets its own UPDATE, with no enclosing transaction. If a later item fails, the
        /// earlier ones remain saved while false is returned. An empty list returns true without
        /// touching the table.
        /// </summary>
        public bool Save(string pGroupCode, List<PrDelete> PrDeleteList)
        {
            NpgsqlCommand dbCommand;
            PosGreService pService = new PosGreService();
            string strSQL = "";

            try
            {
                foreach (var item in PrDeleteList)
                {
                    // The bool becomes the text True or False, which PostgreSQL accepts as a
                    // boolean. For DelKbn false and PrNo 7 the statement is "UPDATE EiyouDelete
                    // SET DelKbn=False WHERE <group filter> AND PrNo = 7".
                    strSQL = "UPDATE EiyouDelete SET DelKbn=" + item.DelKbn + " WHERE " + DBService.SetWhereGroupCode(pGroupCode);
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

        public PrDeleteDL()
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls do nothing once the disposed flag is set. Only an explicit Dispose
        /// (disposing true) releases the Component. The finalizer path only marks the object
        /// disposed.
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
        ~PrDeleteDL()
        {
            Dispose(false);
        }
    }
}
