/*
 * Maps rows of the PrOccupationMaster table to PersonalOccupationData objects and writes them
 * back, using a fresh PosGreService command for each query. GetData finds a single non-deleted
 * occupation either by its numeric id or by its name parameter, and both overloads copy the
 * current row through FillDataRecord, returning null when no row matches. Save counts rows with
 * the DTO's id to decide between inserting under a newly issued id and updating in place, and
 * reports failure as null. SetOccupationDataToCbo passes a query over the non-deleted rows to
 * DBService.FillCombo, which fills the given combo box.
 */
using System;
using System.Data;
using GrapeCity.Win.Input.Interop;
using NutritionPersonalInf.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using System.Text;

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// Keeps no database state between calls; the held Component is the only thing Dispose
    /// releases.
    /// </summary>
    public class PersonalOccupationDataDL : IDisposable
    {

        /// <summary>
        /// Because the id parameter is an int, concatenating it into the WHERE clause gives a
        /// numeric literal; the DeleteFlg = false condition keeps soft-deleted occupations out.
        /// </summary>
        public PersonalOccupationData GetData(int intOccupationId)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT ");
            sbSql.Append("* ");
            sbSql.Append("FROM ");
            sbSql.Append("PrOccupationMaster ");
            sbSql.Append("WHERE ");
            sbSql.Append("OccupationId = ");
            sbSql.Append(intOccupationId);
            sbSql.Append(" AND ");
            sbSql.Append("DeleteFlg = false");
            var PosGreService = new PosGreService();

            using (var command = PosGreService.GetCommand(sbSql.ToString()))
            using (var dtrRecord = command.ExecuteReader())
            {
                PersonalOccupationData imfDto = new PersonalOccupationData();
                // With no rows the result is null rather than an empty DTO; with rows, only the
                // first is read.
                if (dtrRecord.HasRows)
                {
                    dtrRecord.Read();
                    imfDto = FillDataRecord(dtrRecord);
                }
                else
                {
                    imfDto = null;
                }
                dtrRecord.Close();
                return imfDto;
            }
        }

        /// <summary>
        /// Save returns the same DTO instance on success, or null if the write affects other than
        /// one row or throws; the COUNT query and the Length checks outside the try let their
        /// exceptions escape.
        /// </summary>
        public PersonalOccupationData Save(string pGroupCode, PersonalOccupationData rPersonalOccupationData)
        {
            StringBuilder sbSql = new StringBuilder();
            var PosGreService = new PosGreService();

            // DeleteFlg is not filtered here, so an id whose row is soft-deleted is still treated
            // as existing and updated.
            var command = PosGreService.GetCommand("SELECT COUNT(*) FROM PrOccupationMaster WHERE OccupationId = " + rPersonalOccupationData.職業ID);

            // PostgreSQL returns COUNT(*) as a bigint; it is converted through its text form by
            // NMService.ConvertToInt.
            int upd = NMService.ConvertToInt(command.ExecuteScalar().ToString());
            command.Dispose();

            int OccupationId = rPersonalOccupationData.職業ID;

            //0件の場合は新規でインサート
            if (upd == 0)
            {
                // The DTO's id is replaced by one issued by ContlorManager for this group code,
                // table and column. For example, a new occupation with 職業ID 0 inserted under an
                // issued id of 7 comes back from Save with 職業ID 7.
                OccupationId = ContlorManager.GetContolor(pGroupCode, "PrOccupationMaster", "OccupationId");

                // The INSERT lists no columns, so values must appear in table column order:
                // DBService group-code fragment, id, name, delete flag, NyukaFlg, then the
                // GetSqlInsertAdd fragment.
                sbSql.Append("INSERT INTO PrOccupationMaster VALUES(" + DBService.GetSqlGroupCode());
                sbSql.Append(OccupationId + ",");
                //*非共通項目
                sbSql.Append(rPersonalOccupationData.職業.Length == 0 ? "null," : "@OccupationName,");
                // Flags are appended as True or False, the C# bool text, which PostgreSQL accepts
                // as boolean literals.
                sbSql.Append(rPersonalOccupationData.削除フラグ + ",");
                sbSql.Append(rPersonalOccupationData.入荷時フラグ + "");
                sbSql.Append(DBService.GetSqlInsertAdd());
                sbSql.Append(")");
            }
            else
            {
                // The update keeps the DTO's own id: the same value goes into the WHERE clause and
                // back onto the DTO on success.
                sbSql.Append("UPDATE PrOccupationMaster SET ");
                sbSql.Append(
                    "OccupationName = " +
                    (rPersonalOccupationData.職業.Length == 0
                        ? "null,"
                        : "@OccupationName,"));
                sbSql.Append("DeleteFlg = " + rPersonalOccupationData.削除フラグ + ",");
                sbSql.Append("NyukaFlg = " + rPersonalOccupationData.入荷時フラグ + "");
                // The DBService update fragment is placed after the last SET item and before
                // WHERE.
                sbSql.Append(DBService.GetSqlUpdateAdd());
                sbSql.Append(" WHERE OccupationId = " + rPersonalOccupationData.職業ID);
            }



            try
            {

                //SQLを実行
                command = command = PosGreService.GetCommand(sbSql.ToString());
                // This mirrors the Length test that built the SQL: @OccupationName gets a value
                // only when the placeholder was emitted, and an empty name was written as SQL null
                // instead.
                if (rPersonalOccupationData.職業.Length != 0)
                {
                    command.Parameters.AddWithValue("@OccupationName", rPersonalOccupationData.職業);
                }
                upd = command.ExecuteNonQuery();
                command.Dispose();

                // A single affected row is success; any other count, including zero when the
                // UPDATE finds no row, yields null.
                if (upd == 1)
                {
                    rPersonalOccupationData.職業ID = OccupationId;

                    return rPersonalOccupationData;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Selects id, name and NyukaFlg for every non-deleted occupation, ordered by id, for
        /// DBService.FillCombo to bind.
        /// </summary>
        public void SetOccupationDataToCbo(ClassicComboBox combo)
        {
            string sSql = string.Empty;

            sSql += "SELECT ";
            sSql += "OccupationId";
            sSql += ",OccupationName ";
            sSql += ",NyukaFlg ";
            sSql += "FROM ";
            sSql += "PrOccupationMaster ";
            sSql += "WHERE ";
            sSql += "DeleteFlg = false ";
            sSql += "ORDER BY ";
            sSql += "OccupationId";


            DBService.FillCombo(combo, sSql);
        }

        /// <summary>
        /// Matches the name through a bound parameter; a null name becomes DBNull, and
        /// OccupationName = NULL is never true, so the method returns null.
        /// </summary>
        public PersonalOccupationData GetData(string name)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT ");
            sbSql.Append("* ");
            sbSql.Append("FROM ");
            sbSql.Append("PrOccupationMaster ");
            sbSql.Append("WHERE ");
            sbSql.Append("OccupationName = @OccupationName");
            sbSql.Append(" AND DeleteFlg = false ");
            PosGreService PosGreService = new PosGreService();
            using (var command = PosGreService.GetCommand(sbSql.ToString()))
            {
                command.Parameters.AddWithValue("@OccupationName", (object)name ?? DBNull.Value);
                using (var dtrRecord = command.ExecuteReader())
                {
                    PersonalOccupationData imfDto = new PersonalOccupationData();
                    // If several live rows share the name, only the first returned is used; with
                    // no ORDER BY, which row that is is not fixed.
                    if (dtrRecord.HasRows)
                    {
                        dtrRecord.Read();
                        imfDto = FillDataRecord(dtrRecord);
                    }
                    else
                    {
                        imfDto = null;
                    }
                    dtrRecord.Close();
                    return imfDto;
                }
            }
        }

        /// <summary>
        /// Name, id, delete flag and 入荷時フラグ are read, so a later Save writes back the stored NyukaFlg.
        /// </summary>
        private PersonalOccupationData FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            var dto = new PersonalOccupationData();
            dto.職業 = DBService.GetString("OccupationName", "", r_dtrRecord);
            dto.職業ID = DBService.GetInt("OccupationId", -1, r_dtrRecord);
            dto.削除フラグ = DBService.GetBool("DeleteFlg", false, r_dtrRecord);
            dto.入荷時フラグ = DBService.GetBool("NyukaFlg", false, r_dtrRecord);
            return dto;
        }

        /// <summary>
        /// The one disposable member; released only when Dispose is called by user code, not from
        /// the finalizer.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        #region Dispose

        // Track whether Dispose has been called.
        private bool disposed = false;

        // This destructor will run only if the Dispose method 
        // does not get called.
        ~PersonalOccupationDataDL()
        {
            Dispose(false);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the 
        // runtime from inside the finalizer and you should not reference 
        // other objects. Only unmanaged resources can be disposed.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    component.Dispose();
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);

            // Cleanup is complete at this point, so the finalizer is suppressed and Dispose(false)
            // will not run.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
