/*
 * Reads and writes nutritionist (guidance person) records in PrNutritionistMaster. The GetData
 * overloads fetch one non-deleted nutritionist, by ID or by exact name; FillDataRecord turns the
 * current reader row into an object, and null is returned when nothing matches. Save decides
 * between insert and update from a count of rows with the object's ID. On insert it draws a new
 * key from ContlorManager, binds the name and department only when they are non-empty, and writes
 * the final key back on success. SetGuidancePersonDataToCbo fills a combo with the non-deleted
 * nutritionists through DBService.FillCombo.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.Common;

using NutritionService.Classes;
using NutritionService.BLogic;
using GrapeCity.Win.Input.Interop;
using NutritionPersonalInf.BObject;
using Npgsql;

namespace NutritionPersonalInf.DLayer {
    /// <summary>
    /// 栄養指導者情報を取得、設定するクラス
    /// </summary>
    public class PersonalGuidancePersonDataDL : IDisposable {

        #region GetData 栄養指導者情報取得
        /// <summary>
        ///  栄養指導者情報取得
        /// </summary>
        /// <param name="intGuidancePersonId">栄養指導者ID</param>
        /// <returns></returns>
        public PersonalGuidancePersonData GetData(int intGuidancePersonId) {

            PosGreService pgsService = new PosGreService();

            string sbSql = "SELECT ";
            sbSql += "* ";
            sbSql += "FROM ";
            sbSql += "PrNutritionistMaster ";
            sbSql += "WHERE ";
            sbSql += "NutritionistId = " + intGuidancePersonId;
            sbSql += " AND ";
            // PostgreSQL folds unquoted identifiers to lower case, so DEleteFlg names the same
            // column as DeleteFlg.
            sbSql += "DEleteFlg = false";
            PersonalGuidancePersonData rPersonalGuidancePersonData = new PersonalGuidancePersonData();
            using(NpgsqlCommand comView = pgsService.GetCommand(sbSql)) {
                using(NpgsqlDataReader dtrRecord = comView.ExecuteReader()) {
                    // Only the first matching row is mapped, and any further rows are left unread.
                    if(dtrRecord.HasRows == true) {
                        dtrRecord.Read();
                        rPersonalGuidancePersonData = FillDataRecord(dtrRecord);
                    } else {
                        // With no non-deleted match, the caller receives null.
                        rPersonalGuidancePersonData = null;
                    }
                    dtrRecord.Close();
                }
            }

            return rPersonalGuidancePersonData;

        }
        #endregion

        #region Save 保存処理

        /// <summary>
        ///  保存処理
        /// </summary>
        /// <param name="rPersonalGuidancePersonData">栄養指導者情報</param>
        /// <returns></returns>
        public PersonalGuidancePersonData Save(string pGroupCode, PersonalGuidancePersonData rPersonalGuidancePersonData) {

            PosGreService pgsService = new PosGreService();
            StringBuilder sbSql = new StringBuilder();

            // DeleteFlg is not part of this count. A nutritionist marked deleted still exists
            // here, so saving it runs an UPDATE.
            string sbSqlw = "SELECT COUNT(*) FROM PrNutritionistMaster WHERE NutritionistId = " + rPersonalGuidancePersonData.栄養士ID.ToString();

            NpgsqlCommand command = pgsService.GetCommand(sbSqlw);
            int intCount = NMService.ConvertToInt(command.ExecuteScalar().ToString());
            command.Dispose();

            // key stays equal to the object's ID on the update path. It changes only when a new
            // row is inserted.
            int key = rPersonalGuidancePersonData.栄養士ID;

            if(intCount == 0) { //挿入

                // New nutritionists get their ID from ContlorManager for this group code, table
                // and column. For example, an object whose ID is -1 matches 0 rows and is inserted
                // under the issued key.
                key = ContlorManager.GetContolor(pGroupCode, "PrNutritionistMaster", "NutritionistId");
                // The values are positional: the DBService.GetSqlGroupCode() text, then ID, name,
                // department, delete flag, arrival flag, and the GetSqlInsertAdd text. Changing
                // the table's columns means changing this order too.
                sbSql.Append("INSERT INTO PrNutritionistMaster VALUES(" + DBService.GetSqlGroupCode());
                sbSql.Append(key + ",");
                // Empty name or department text is stored as SQL null, with no matching parameter
                // added later. The length tests here and below must stay in step.
                sbSql.Append((rPersonalGuidancePersonData.名前.Length == 0 ? "null," : "@NutritionistName,"));
                sbSql.Append((rPersonalGuidancePersonData.部署.Length == 0 ? "null," : "@Bu,"));
                sbSql.Append(rPersonalGuidancePersonData.削除フラグ.ToString() + ",");
                sbSql.Append(rPersonalGuidancePersonData.入荷時フラグ.ToString() ?? "");
                sbSql.Append(DBService.GetSqlInsertAdd());
                sbSql.Append(")");
            } else { //更新
                sbSql.Append("UPDATE PrNutritionistMaster SET ");
                // The update applies the same empty-to-null rule as the insert, so clearing a name
                // or department in the object sets the column to null.
                sbSql.Append("NutritionistName = " + (rPersonalGuidancePersonData.名前.Length == 0 ? "null," : "@NutritionistName,"));
                sbSql.Append("Bu = " + (rPersonalGuidancePersonData.部署.Length == 0 ? "null," : "@Bu,"));
                sbSql.Append("DeleteFlg = " + rPersonalGuidancePersonData.削除フラグ.ToString() + ",");
                // bool.ToString yields True or False, which PostgreSQL parses as booleans.
                sbSql.Append("NyukaFlg = " + rPersonalGuidancePersonData.入荷時フラグ.ToString() ?? "");
                sbSql.Append(DBService.GetSqlUpdateAdd());
                sbSql.Append(" WHERE NutritionistId = " + rPersonalGuidancePersonData.栄養士ID);
            }

			// Any exception during the write is swallowed and turned into a null result.
			try{
				command = pgsService.GetCommand(sbSql.ToString());
				if(rPersonalGuidancePersonData.名前.Length != 0) {
					command.Parameters.AddWithValue("@NutritionistName", rPersonalGuidancePersonData.名前);
				}
				if(rPersonalGuidancePersonData.部署.Length != 0) {
					command.Parameters.AddWithValue("@Bu", rPersonalGuidancePersonData.部署);
				}

				intCount = command.ExecuteNonQuery();

				command.Dispose();

				// The write succeeds only when exactly one row is affected, and only then is the
				// ID updated to key.
				if(intCount == 1) {

					rPersonalGuidancePersonData.栄養士ID = key;

					return rPersonalGuidancePersonData;

				} else {

					return null;
				}
			} catch{
				return null;
			}
        }
        #endregion

        #region SetGuidancePersonDataToCbo 栄養指導者データを検索コンボボックスに設定する
        /// <summary>
        ///  栄養指導者データを検索コンボボックスに設定する
        /// </summary>
        /// <param name="combo"></param>
        public void SetGuidancePersonDataToCbo(ClassicComboBox combo) {
            string sbSql = string.Empty;
            sbSql += "SELECT ";
            sbSql += "NutritionistId";
            sbSql += ",NutritionistName ";
            sbSql += ",NyukaFlg ";
            sbSql += "FROM ";
            sbSql += "PrNutritionistMaster ";
            sbSql += "WHERE ";
            // Only nutritionists not marked deleted are listed, ordered by NutritionistId, with
            // NyukaFlg as an extra column.
            sbSql += "DeleteFlg = false ";

			sbSql += "ORDER BY ";
			sbSql += "NutritionistId";

			DBService.FillCombo(combo, sbSql);

        }
        #endregion

        #region GetData 栄養指導者情報を取得する

        /// <summary>
        ///  栄養指導者情報を取得する
        /// </summary>
        /// <param name="name">名前</param>
        /// <returns></returns>
        public PersonalGuidancePersonData GetData(string name) {

            PosGreService pgsService = new PosGreService();

            string sbSql = string.Empty;
            sbSql += "SELECT ";
            sbSql += "* ";
            sbSql += "FROM ";
            sbSql += "PrNutritionistMaster ";
            sbSql += "WHERE ";
            sbSql += "NutritionistName = @NutritionistName";
			sbSql += " AND DeleteFlg = false ";
            PersonalGuidancePersonData rPersonalGuidancePersonData = new PersonalGuidancePersonData();
            using(NpgsqlCommand comView = pgsService.GetCommand(sbSql)) {
                // A null name is sent as an empty string, so the lookup never matches a row whose
                // NutritionistName is null.
                comView.Parameters.AddWithValue("@NutritionistName", name ?? string.Empty);
                using(NpgsqlDataReader dtrRecord = comView.ExecuteReader()) {
                    if(dtrRecord.HasRows == true) {
                        dtrRecord.Read();
                        rPersonalGuidancePersonData = FillDataRecord(dtrRecord);
                    } else {
                        rPersonalGuidancePersonData = null;
                    }
                    dtrRecord.Close();
                }
            }

            return rPersonalGuidancePersonData;

        }
        #endregion

        #region FillDataRecord 栄養指導者データの値を取得し、クラスのメンバに格納する
        /// <summary>
        /// NutritionistName, NutritionistId and NyukaFlg are copied, with fallbacks "", -1 and false;
        /// 部署 and the delete flag keep the object's defaults.
        /// </summary>
        private PersonalGuidancePersonData FillDataRecord(NpgsqlDataReader r_dtrRecord) {

            PersonalGuidancePersonData rPersonalGuidancePersonData = new PersonalGuidancePersonData();

            // The department and delete flag are not read, so a fetched object has default values
            // for both. Saving it back unchanged writes those defaults.
            rPersonalGuidancePersonData.名前 = DBService.GetString("NutritionistName", "", r_dtrRecord);
            rPersonalGuidancePersonData.栄養士ID = DBService.GetInt("NutritionistId", -1, r_dtrRecord);
            rPersonalGuidancePersonData.入荷時フラグ = DBService.GetBool("NyukaFlg", false, r_dtrRecord);

            return rPersonalGuidancePersonData;
        }
        #endregion

        #region コンストラクタ/デストラクタ/Dispose
        public PersonalGuidancePersonDataDL() {

        }

        private Component component = new Component();

        public void Dispose() {

            Dispose(true);

            GC.SuppressFinalize(this);

        }

        private bool disposed = false;

        private void Dispose(bool disposing) {

            // After the first call the flag blocks any further work. The owned component is
            // disposed only on the explicit Dispose path.
            if(disposed == false) {

                if(disposing) {

                    component.Dispose();

                }

                disposed = true;

            }
        }

        ~PersonalGuidancePersonDataDL() { Dispose(false); }

        #endregion
    }
}
