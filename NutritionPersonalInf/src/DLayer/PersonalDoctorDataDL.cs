/*
 * Reads and writes doctor records in PrDoctorMaster using commands from PosGreService. Both
 * GetData overloads look up a non-deleted row, one by ID and one by exact name, and map it with
 * FillDataRecord; they return null when nothing matches. Save counts rows carrying the object's ID
 * to choose between two paths: an INSERT under a fresh key from ContlorManager, or an UPDATE of
 * the existing row. Name and department are bound as parameters only when they are non-empty.
 * SetDoctorDataToCbo passes a query of non-deleted doctors to DBService.FillCombo.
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
    /// 担当医情報を取得、設定するクラス
    /// </summary>
    public class PersonalDoctorDataDL : IDisposable {

        #region GetData 担当医情報取得
        /// <summary>
        ///  担当医情報取得
        /// </summary>
        /// <param name="intDoctorId">担当医ID</param>
        /// <returns></returns>
        public PersonalDoctorData GetData(int intDoctorId) {

            PosGreService pgsService = new PosGreService();

            string sbSql = "SELECT ";
            sbSql += "* ";
            sbSql += "FROM ";
            sbSql += "PrDoctorMaster ";
            sbSql += "WHERE ";
            sbSql += "DoctorId = " + intDoctorId;
            sbSql += " AND ";
            sbSql += "DeleteFlg = false";
            PersonalDoctorData rPersonalDoctorData = new PersonalDoctorData();
            using(NpgsqlCommand comView = pgsService.GetCommand(sbSql)) {
                using(NpgsqlDataReader dtrRecord = comView.ExecuteReader()) {
                    // Only the first row is read, so when several rows match, the rest are
                    // ignored.
                    if(dtrRecord.HasRows == true) {
                        dtrRecord.Read();
                        rPersonalDoctorData = FillDataRecord(dtrRecord);
                    } else {
                        // When no non-deleted row has this ID, the result is null, and callers
                        // must check for it before use.
                        rPersonalDoctorData = null;
                    }
                    dtrRecord.Close();
                }
            }

            return rPersonalDoctorData;
            
        }
        #endregion

        #region Save 保存処理
        /// <summary>
        ///  保存処理
        /// </summary>
        /// <param name="rPersonalDoctorData">担当医情報</param>
        /// <returns></returns>
        public PersonalDoctorData Save(string pGroupCode, PersonalDoctorData rPersonalDoctorData) {

            PosGreService pgsService = new PosGreService();
            StringBuilder sbSql = new StringBuilder();

            // This existence check ignores DeleteFlg. A doctor whose row is marked deleted is
            // therefore updated rather than inserted again.
            string sbSqlw = "SELECT COUNT(*) FROM PrDoctorMaster WHERE DoctorId = " + rPersonalDoctorData.医師ID.ToString();

            NpgsqlCommand command = pgsService.GetCommand(sbSqlw);
            int intCount = NMService.ConvertToInt(command.ExecuteScalar().ToString());
            command.Dispose();

            // key starts as the caller's ID and is replaced only on the insert path. On success it
            // is written back to the object, so the returned object carries the newly issued ID.
            int key = rPersonalDoctorData.医師ID;
            if(intCount == 0) { //挿入
                // The caller's ID is not used for inserts. For example, an object with ID -1 (the
                // FillDataRecord fallback) counts 0 rows and receives the next key issued for this
                // group code, table and column.
                key = ContlorManager.GetContolor(pGroupCode, "PrDoctorMaster", "DoctorId");
                // The VALUES list is positional: the DBService.GetSqlGroupCode() text, then ID,
                // name, department, delete flag, arrival flag, then whatever GetSqlInsertAdd
                // appends. It therefore has to follow the table's column order.
                sbSql.Append("INSERT INTO PrDoctorMaster VALUES(" + DBService.GetSqlGroupCode());
                sbSql.Append(key + ",");
                // An empty name is written as SQL null, and no @DoctorName parameter is added
                // below. This test and the one in the parameter block must stay identical, or a
                // placeholder will be left without a value.
                sbSql.Append((rPersonalDoctorData.名前.Length == 0 ? "null," : "@DoctorName,"));
                sbSql.Append((rPersonalDoctorData.部署.Length == 0 ? "null," : "@Bu,"));
                sbSql.Append(rPersonalDoctorData.削除フラグ.ToString() + ",");
                sbSql.Append(rPersonalDoctorData.入荷時フラグ.ToString() ?? "");
                sbSql.Append(DBService.GetSqlInsertAdd());
                sbSql.Append(")");
            } else { //更新
                sbSql.Append("UPDATE PrDoctorMaster SET ");
                sbSql.Append("DoctorName = " + (rPersonalDoctorData.名前.Length == 0 ? "null," : "@DoctorName,"));
                sbSql.Append("Bu = " + (rPersonalDoctorData.部署.Length == 0 ? "null," : "@Bu,"));
                sbSql.Append("DeleteFlg = " + rPersonalDoctorData.削除フラグ.ToString() + ",");
                // The bool's ToString gives True or False, and PostgreSQL accepts both as boolean
                // literals.
                sbSql.Append("NyukaFlg = " + rPersonalDoctorData.入荷時フラグ.ToString() ?? "");
                sbSql.Append(DBService.GetSqlUpdateAdd());
                sbSql.Append(" WHERE DoctorId = " + rPersonalDoctorData.医師ID);
            }

			// Any exception while building or running the write is caught and reported as null,
			// the same result as an affected-row count other than 1.
			try{
				command = pgsService.GetCommand(sbSql.ToString());
				if(rPersonalDoctorData.名前.Length != 0) {
					command.Parameters.AddWithValue("@DoctorName", rPersonalDoctorData.名前);
				}
				if(rPersonalDoctorData.部署.Length != 0) {
					command.Parameters.AddWithValue("@Bu", rPersonalDoctorData.部署);
				}

				intCount = command.ExecuteNonQuery();

				command.Dispose();

				// Success means exactly one affected row. Both the insert and the keyed update
				// should touch one row, so 0 rows yields null.
				if(intCount == 1) {

					rPersonalDoctorData.医師ID = key;

					return rPersonalDoctorData;

				} else {
					return null;
				}
			} catch{
				return null;
			}
        }

        #endregion

        #region SetDoctorDataToCbo 担当医データを検索コンボボックスに設定する

        /// <summary>
        ///  担当医データを検索コンボボックスに設定する
        /// </summary>
        /// <param name="combo"></param>
        public void SetDoctorDataToCbo(ClassicComboBox combo) {
            string sbSql = string.Empty;
            sbSql += "SELECT ";
            sbSql += "DoctorId";
            sbSql += ",DoctorName ";
            sbSql += ",NyukaFlg ";
            sbSql += "FROM ";
            sbSql += "PrDoctorMaster ";
            sbSql += "WHERE ";
            // Only non-deleted doctors are listed, in DoctorId order, with NyukaFlg selected
            // alongside the ID and name.
            sbSql += "DeleteFlg = false ";

			sbSql += "ORDER BY ";
			sbSql += "DoctorId";

			DBService.FillCombo(combo, sbSql);
        }
        #endregion

        #region GetData 担当医情報を取得する

        /// <summary>
        ///  担当医情報を取得する
        /// </summary>
        /// <param name="name">名前</param>
        /// <returns></returns>
        public PersonalDoctorData GetData(string name) {

            PosGreService pgsService = new PosGreService();

            string sbSql = string.Empty;
            sbSql += "SELECT ";
            sbSql += "* ";
            sbSql += "FROM ";
            sbSql += "PrDoctorMaster ";
            sbSql += "WHERE ";
            sbSql += "DoctorName = @DoctorName";
			sbSql += " AND DeleteFlg = false ";

            PersonalDoctorData rPersonalDoctorData = new PersonalDoctorData();
            using(NpgsqlCommand comView = pgsService.GetCommand(sbSql)) {
                // A null name is sent as an empty string. Because of this, the lookup can never
                // match a row whose DoctorName is null.
                comView.Parameters.AddWithValue("@DoctorName", name ?? string.Empty);
                using(NpgsqlDataReader dtrRecord = comView.ExecuteReader()) {
                    if(dtrRecord.HasRows == true) {
                        dtrRecord.Read();
                        rPersonalDoctorData = FillDataRecord(dtrRecord);
                    } else {
                        rPersonalDoctorData = null;
                    }
                    dtrRecord.Close();
                }
            }

            return rPersonalDoctorData;

        }
        #endregion

        #region FillDataRecord 担当医データの値を取得し、クラスのメンバに格納する
        /// <summary>
        /// DoctorName, DeleteFlg, DoctorId and NyukaFlg are copied, with fallbacks "", false, -1 and
        /// false; 部署 keeps the object's default.
        /// </summary>
        private PersonalDoctorData FillDataRecord(NpgsqlDataReader r_dtrRecord) {
            PersonalDoctorData rPersonalDoctorData = new PersonalDoctorData();

            rPersonalDoctorData.名前 = DBService.GetString("DoctorName", "", r_dtrRecord);
            rPersonalDoctorData.削除フラグ = DBService.GetBool("DeleteFlg", false, r_dtrRecord);
            rPersonalDoctorData.医師ID = DBService.GetInt("DoctorId", -1, r_dtrRecord);
            rPersonalDoctorData.入荷時フラグ = DBService.GetBool("NyukaFlg", false, r_dtrRecord);

            return rPersonalDoctorData;
        }
        #endregion

        #region コンストラクタ/デストラクタ/Dispose
        public PersonalDoctorDataDL() {

        }

        private Component component = new Component();

        public void Dispose() {

            Dispose(true);

            GC.SuppressFinalize(this);

        }

        private bool disposed = false;

        /// <summary>
        /// The guard makes a second Dispose harmless. The owned component is disposed only on the
        /// explicit path, not from the finalizer.
        /// </summary>
        private void Dispose(bool disposing) {

            if(disposed == false) {

                if(disposing) {

                    component.Dispose();

                }

                disposed = true;

            }
        }

        ~PersonalDoctorDataDL() { Dispose(false); }

        #endregion
    }
}
