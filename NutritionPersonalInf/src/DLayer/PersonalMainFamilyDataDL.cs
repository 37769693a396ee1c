/*
 * Reads and writes rows of the PrFamilyMaster table in PostgreSQL through PosGreService commands,
 * mapping each row to a PersonalMainFamilyData object. The two GetData overloads look up one
 * non-deleted row, by numeric id or by name, and both pass the current reader row to
 * FillDataRecord; each returns null when nothing matches. Save chooses between INSERT and UPDATE
 * by counting rows that have the object's id. SetMainFamilyDataToCbo feeds the non-deleted rows to
 * a combo box through DBService.FillCombo. Every method creates and disposes its own command, so
 * nothing from the database is kept between calls.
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
    /// Holds only a Component and a disposed flag; no connection, command or row is cached on the
    /// instance.
    /// </summary>
    public class PersonalMainFamilyDataDL : IDisposable
    {

        /// <summary>
        /// The id is an int, so appending it into the SQL text yields a plain numeric literal; rows
        /// with DeleteFlg true are never returned.
        /// </summary>
        public PersonalMainFamilyData GetData(int intFamilyId)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT ");
            sbSql.Append("* ");
            sbSql.Append("FROM ");
            sbSql.Append("PrFamilyMaster ");
            sbSql.Append("WHERE ");
            sbSql.Append("FamilyId = ");
            sbSql.Append(intFamilyId);
            sbSql.Append(" AND ");
            sbSql.Append("DeleteFlg = false");

            PosGreService PosGreService = new PosGreService();
            using (var command = PosGreService.GetCommand(sbSql.ToString()))
            using (var dtrRecord = command.ExecuteReader())
            {
                PersonalMainFamilyData imfDto = new PersonalMainFamilyData();
                // Only the first row is read; when there are no rows the method returns null
                // rather than an empty DTO, so callers must check for null.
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
        /// Returns the same DTO object with its id set when exactly one row is affected, and null
        /// for any other row count or a thrown exception; the COUNT query runs before the try, so
        /// its errors reach the caller.
        /// </summary>
        public PersonalMainFamilyData Save(string pGroupCode, PersonalMainFamilyData rPersonalMainFamilyData)
        {
            StringBuilder sbSql = new StringBuilder();
            var PosGreService = new PosGreService();

            // The count does not filter on DeleteFlg, so an existing soft-deleted row with this id
            // goes down the UPDATE path instead of being inserted again.
            var command = PosGreService.GetCommand("SELECT COUNT(*) FROM PrFamilyMaster WHERE FamilyId = " + rPersonalMainFamilyData.家族ID);

            // COUNT(*) comes back from PostgreSQL as a bigint, which is turned into text and then
            // into an int by NMService.ConvertToInt.
            int upd = NMService.ConvertToInt(command.ExecuteScalar().ToString());
            command.Dispose();

            int FamilyId = rPersonalMainFamilyData.家族ID;


            //0件の場合は新規でインサート
            if (upd == 0)
            {
                // On this path the new id comes from ContlorManager for this group, table and
                // column, and the id on the DTO is ignored. For example, a DTO with id 0 and no
                // matching row is inserted under whatever id this call returns, say 12, and Save
                // hands it back with 家族ID 12.
                FamilyId = ContlorManager.GetContolor(pGroupCode, "PrFamilyMaster", "FamilyId");

                // VALUES is positional, so the order here must match the table's columns: the
                // group-code fragment from DBService, id, name, delete flag, NyukaFlg, then the
                // fragment from GetSqlInsertAdd.
                sbSql.Append("INSERT INTO PrFamilyMaster VALUES(" + DBService.GetSqlGroupCode());
                sbSql.Append(FamilyId + ",");
                // An empty name is written as SQL null and no placeholder is used; the name must
                // not be null, because its Length is read here, outside the try.
                sbSql.Append(rPersonalMainFamilyData.家族名.Length == 0 ? "null," : "@FamilyName,");
                // A C# bool concatenates as True or False, which PostgreSQL reads as boolean
                // literals.
                sbSql.Append(rPersonalMainFamilyData.削除フラグ + ",");
                sbSql.Append(rPersonalMainFamilyData.入荷時フラグ + "");
                sbSql.Append(DBService.GetSqlInsertAdd());
                sbSql.Append(")");
            }
            else
            {
                sbSql.Append("UPDATE PrFamilyMaster SET ");
                sbSql.Append(
                    "FamilyName = " +
                    (rPersonalMainFamilyData.家族名.Length == 0
                        ? "null,"
                        : "@FamilyName,"));
                sbSql.Append("DeleteFlg = " + rPersonalMainFamilyData.削除フラグ + ",");
                sbSql.Append("NyukaFlg = " + rPersonalMainFamilyData.入荷時フラグ + "");
                // The extra SET fragment from DBService goes between the NyukaFlg assignment and
                // the WHERE clause.
                sbSql.Append(DBService.GetSqlUpdateAdd());
                sbSql.Append(" WHERE FamilyId = " + rPersonalMainFamilyData.家族ID);
            }



            try
            {

                //SQLを実行
                command = command = PosGreService.GetCommand(sbSql.ToString());
                // The parameter is added under the same Length test that chose between null and
                // @FamilyName above, so the placeholder and its value stay paired.
                if (rPersonalMainFamilyData.家族名.Length != 0)
                {
                    command.Parameters.AddWithValue("@FamilyName", rPersonalMainFamilyData.家族名);
                }

                upd = command.ExecuteNonQuery();
                command.Dispose();

                // On insert the DTO now receives the newly issued id; on update FamilyId still
                // equals the DTO's own id.
                if (upd == 1)
                {
                    rPersonalMainFamilyData.家族ID = FamilyId;

                    return rPersonalMainFamilyData;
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
        /// Binds id, name and NyukaFlg of non-deleted rows in id order; PostgreSQL folds unquoted
        /// identifiers to lower case, so DEleteFlg names the same column as DeleteFlg.
        /// </summary>
        public void SetMainFamilyDataToCbo(ClassicComboBox combo)
        {
            string sSql = string.Empty;

            sSql += "SELECT ";
            sSql += "FamilyId";
            sSql += ",FamilyName ";
            sSql += ",NyukaFlg ";
            sSql += "FROM ";
            sSql += "PrFamilyMaster ";
            sSql += "WHERE ";
            sSql += "DEleteFlg = false ";
            sSql += "ORDER BY ";
            sSql += "FamilyId";


            DBService.FillCombo(combo, sSql);
        }

        /// <summary>
        /// The name is bound as a parameter; a null name is sent as DBNull, and FamilyName = NULL
        /// matches no row, so the method then returns null.
        /// </summary>
        public PersonalMainFamilyData GetData(string name)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT ");
            sbSql.Append("* ");
            sbSql.Append("FROM ");
            sbSql.Append("PrFamilyMaster ");
            sbSql.Append("WHERE ");
            sbSql.Append("FamilyName = @FamilyName");
            sbSql.Append(" AND DeleteFlg = false");

            PosGreService PosGreService = new PosGreService();
            using (var command = PosGreService.GetCommand(sbSql.ToString()))
            {
                command.Parameters.AddWithValue("@FamilyName", (object)name ?? DBNull.Value);
                using (var dtrRecord = command.ExecuteReader())
                {
                    PersonalMainFamilyData imfDto = new PersonalMainFamilyData();
                    // When several non-deleted rows share the name, only the first one the reader
                    // yields is used; the query has no ORDER BY, so which row that is is not
                    // fixed.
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
        /// Reads name, id, delete flag and 入荷時フラグ, so saving a fetched DTO writes back the stored
        /// NyukaFlg.
        /// </summary>
        private PersonalMainFamilyData FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            var dto = new PersonalMainFamilyData();
            dto.家族名 = DBService.GetString("FamilyName", "", r_dtrRecord);
            dto.家族ID = DBService.GetInt("FamilyId", -1, r_dtrRecord);
            dto.削除フラグ = DBService.GetBool("DeleteFlg", false, r_dtrRecord);
            dto.入荷時フラグ = DBService.GetBool("NyukaFlg", false, r_dtrRecord);
            return dto;
        }

        /// <summary>
        /// The only disposable member; Dispose(true) releases it, while the finalizer path leaves
        /// it untouched.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        #region Dispose

        // Track whether Dispose has been called.
        private bool disposed = false;

        // This destructor will run only if the Dispose method 
        // does not get called.
        ~PersonalMainFamilyDataDL()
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

            // After cleanup has run, the finalizer is suppressed, so the runtime does not call
            // Dispose(false) later.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
