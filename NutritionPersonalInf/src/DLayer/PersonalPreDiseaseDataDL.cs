/*
 * Loads and stores rows of the PrDiseaseMaster table as PersonalPreDiseaseData objects, with each
 * method building its own PosGreService command and disposing it. One GetData overload matches a
 * non-deleted disease by numeric id and the other by name; both fill the object through
 * FillDataRecord and return null when nothing matches. Save counts rows with the object's id, then
 * either inserts under an id issued by ContlorManager or updates the existing row, returning the
 * object or null. SetPreDiseaseDataToCbo gives DBService.FillCombo a query over the non-deleted
 * diseases so it can fill a combo box.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using GrapeCity.Win.Input.Interop;
using NutritionPersonalInf.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// An instance carries no connection or row data; each call talks to the database on its own.
    /// </summary>
    class PersonalPreDiseaseDataDL : IDisposable
    {
        /// <summary>
        /// The int id goes into the SQL as a numeric literal, and rows marked DeleteFlg true are
        /// excluded.
        /// </summary>
        public PersonalPreDiseaseData GetData(int intDiseaseId)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT ");
            sbSql.Append("* ");
            sbSql.Append("FROM ");
            sbSql.Append("PrDiseaseMaster ");
            sbSql.Append("WHERE ");
            sbSql.Append("DiseaseId = ");
            sbSql.Append(intDiseaseId);
            sbSql.Append(" AND ");
            sbSql.Append("DeleteFlg = false");

            PosGreService PosGreService = new PosGreService();
            using (var command = PosGreService.GetCommand(sbSql.ToString()))
            using (var dtrRecord = command.ExecuteReader())
            {
                PersonalPreDiseaseData imfDto = new PersonalPreDiseaseData();
                // Only the first row is read; an empty result makes the method return null, not an
                // empty DTO.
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
        /// Save gives back the same object with its id set if exactly one row changes, and null
        /// otherwise or on an exception inside the try; the COUNT query is outside the try, so its
        /// failure propagates.
        /// </summary>
        public PersonalPreDiseaseData Save(string pGroupCode, PersonalPreDiseaseData rPersonalPreDiseaseData)
        {
            StringBuilder sbSql = new StringBuilder();
            var PosGreService = new PosGreService();

            // No DeleteFlg filter here, so a soft-deleted row with this id counts as existing and
            // takes the UPDATE path.
            var command = PosGreService.GetCommand("SELECT COUNT(*) FROM PrDiseaseMaster WHERE DiseaseId = " + rPersonalPreDiseaseData.病名ID);

            // The bigint from COUNT(*) passes through its string form into NMService.ConvertToInt.
            int upd = NMService.ConvertToInt(command.ExecuteScalar().ToString());
            command.Dispose();

            int DiseaseId = rPersonalPreDiseaseData.病名ID;


            //0件の場合は新規でインサート
            if (upd == 0)
            {
                // A new id is issued by ContlorManager for the group, table and column, overriding
                // the DTO's id. For example, a disease submitted with 病名ID 0 and issued id 30 is
                // inserted as 30, and Save returns it with 病名ID 30.
                DiseaseId = ContlorManager.GetContolor(pGroupCode, "PrDiseaseMaster", "DiseaseId");

                // Values are positional and must follow the table's column order: group-code
                // fragment, id, name, delete flag, NyukaFlg, then the GetSqlInsertAdd fragment.
                sbSql.Append("INSERT INTO PrDiseaseMaster VALUES(" + DBService.GetSqlGroupCode());
                sbSql.Append(DiseaseId + ",");
                //*非共通項目
                sbSql.Append(rPersonalPreDiseaseData.病名.Length == 0 ? "null," : "@DiseaseName,");
                // The bools are appended as True or False, which PostgreSQL treats as boolean
                // literals.
                sbSql.Append(rPersonalPreDiseaseData.削除フラグ + ",");
                sbSql.Append(rPersonalPreDiseaseData.入荷時フラグ + "");
                sbSql.Append(DBService.GetSqlInsertAdd());
                sbSql.Append(")");
            }
            else
            {
                sbSql.Append("UPDATE PrDiseaseMaster SET ");
                sbSql.Append(
                    "DiseaseName = " +
                    (rPersonalPreDiseaseData.病名.Length == 0
                        ? "null,"
                        : "@DiseaseName,"));
                sbSql.Append("DeleteFlg = " + rPersonalPreDiseaseData.削除フラグ + ",");
                sbSql.Append("NyukaFlg = " + rPersonalPreDiseaseData.入荷時フラグ + "");
                // The update fragment from DBService is inserted between the last SET item and the
                // WHERE clause.
                sbSql.Append(DBService.GetSqlUpdateAdd());
                sbSql.Append(" WHERE DiseaseId = " + rPersonalPreDiseaseData.病名ID);
            }



            try
            {

                //SQLを実行
                command = command = PosGreService.GetCommand(sbSql.ToString());
                // The value is bound only when the SQL above used the @DiseaseName placeholder;
                // both decisions rest on the same Length test.
                if (rPersonalPreDiseaseData.病名.Length != 0)
                {
                    command.Parameters.AddWithValue("@DiseaseName", rPersonalPreDiseaseData.病名);
                }
                upd = command.ExecuteNonQuery();
                command.Dispose();

                // One affected row is success; on the update path DiseaseId still holds the DTO's
                // own id, so the id is unchanged.
                if (upd == 1)
                {
                    rPersonalPreDiseaseData.病名ID = DiseaseId;

                    return rPersonalPreDiseaseData;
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
        /// Passes id, name and NyukaFlg of every non-deleted disease, ordered by id, to
        /// DBService.FillCombo.
        /// </summary>
        public void SetPreDiseaseDataToCbo(ClassicComboBox combo)
        {
            string sSql = string.Empty;

            sSql += "SELECT ";
            sSql += "DiseaseId";
            sSql += ",DiseaseName ";
            sSql += ",NyukaFlg ";
            sSql += "FROM ";
            sSql += "PrDiseaseMaster ";
            sSql += "WHERE ";
            sSql += "DeleteFlg = false ";
            sSql += "ORDER BY ";
            sSql += "DiseaseId";


            DBService.FillCombo(combo, sSql);
        }

        /// <summary>
        /// The name is parameterised; a null name is sent as DBNull, and DiseaseName = NULL matches
        /// nothing, so the result is null.
        /// </summary>
        public PersonalPreDiseaseData GetData(string name)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT ");
            sbSql.Append("* ");
            sbSql.Append("FROM ");
            sbSql.Append("PrDiseaseMaster ");
            sbSql.Append("WHERE ");
            sbSql.Append("DiseaseName = @DiseaseName");
            sbSql.Append(" AND DeleteFlg = false ");
            PosGreService PosGreService = new PosGreService();
            using (var command = PosGreService.GetCommand(sbSql.ToString()))
            {
                command.Parameters.AddWithValue("@DiseaseName", (object)name ?? DBNull.Value);
                using (var dtrRecord = command.ExecuteReader())
                {
                    PersonalPreDiseaseData imfDto = new PersonalPreDiseaseData();
                    // With duplicate names among live rows, only the first row read is returned;
                    // the query has no ORDER BY, so that row is not fixed.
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
        /// Fills name, id, delete flag and 入荷時フラグ from the current row.
        /// </summary>
        private PersonalPreDiseaseData FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            var dto = new PersonalPreDiseaseData();
            dto.病名 = DBService.GetString("DiseaseName", "", r_dtrRecord);
            dto.病名ID = DBService.GetInt("DiseaseId", -1, r_dtrRecord);
            dto.削除フラグ = DBService.GetBool("DeleteFlg", false, r_dtrRecord);
            dto.入荷時フラグ = DBService.GetBool("NyukaFlg", false, r_dtrRecord);
            return dto;
        }

        /// <summary>
        /// The only disposable resource of the class; Dispose(true) releases it, while the
        /// finalizer path skips it.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        #region Dispose

        // Track whether Dispose has been called.
        private bool disposed = false;

        // This destructor will run only if the Dispose method 
        // does not get called.
        ~PersonalPreDiseaseDataDL()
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

            // After Dispose has done its work, the finalizer is suppressed so Dispose(false) never
            // runs for this instance.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
