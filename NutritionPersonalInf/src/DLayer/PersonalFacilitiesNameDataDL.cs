/*
 * Reads and writes facility records in PrFacilityMaster, following the same pattern as the other
 * master-table classes but without a department column. GetData finds a single non-deleted
 * facility, either by numeric ID or by exact name; FillDataRecord maps it, and null is returned on
 * no match. Save checks whether the facility's ID exists, then either inserts under a key issued
 * by ContlorManager or updates that row, and reports failure as null. SetFacilitiesNameDataToCbo
 * lets DBService.FillCombo populate a combo from the non-deleted facilities.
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
    /// 施設名情報を取得、設定するクラス
    /// </summary>
    public class PersonalFacilitiesNameDataDL : IDisposable {

        #region GetData 施設名情報取得処理
        /// <summary>
        ///  施設名情報取得処理
        /// </summary>
        /// <param name="intFacilitiesNameId">施設名ID</param>
        /// <returns>施設名情報</returns>
        public PersonalFacilitiesNameData GetData(int intFacilitiesNameId)
        {

            PosGreService pgsService = new PosGreService();

            string sbSql = "SELECT ";
            sbSql += "* ";
            sbSql += "FROM ";
            sbSql += "PrFacilityMaster ";
            sbSql += "WHERE ";
            sbSql += "FacilityId = " + intFacilitiesNameId;
            sbSql += " AND ";
            sbSql += "DeleteFlg = false";
            PersonalFacilitiesNameData rPersonalFacilitiesNameData = new PersonalFacilitiesNameData();
            using(NpgsqlCommand comView = pgsService.GetCommand(sbSql)) {
                using(NpgsqlDataReader dtrRecord = comView.ExecuteReader()) {
                    // HasRows guards the single Read. Only the first matching row is mapped.
                    if(dtrRecord.HasRows == true) {
                        dtrRecord.Read();
                        rPersonalFacilitiesNameData = FillDataRecord(dtrRecord);
                    } else {
                        // A missing or deleted facility yields null instead of an empty object.
                        rPersonalFacilitiesNameData = null;
                    }
                    dtrRecord.Close();
                }
            }

            return rPersonalFacilitiesNameData;

        }
        #endregion

        #region 保存処理
        /// <summary>
        ///  保存処理
        /// </summary>
        /// <param name="rPersonalFacilitiesNameData">施設名情報</param>
        /// <returns>保存結果</returns>
        public PersonalFacilitiesNameData Save(string pGroupCode, PersonalFacilitiesNameData rPersonalFacilitiesNameData) {

            PosGreService pgsService = new PosGreService();
            StringBuilder sbSql = new StringBuilder();

            // The count includes rows whose DeleteFlg is true. Saving an ID that was logically
            // deleted therefore goes down the update path.
            string sbSqlw = "SELECT COUNT(*) FROM PrFacilityMaster WHERE FacilityId = " + rPersonalFacilitiesNameData.施設ID.ToString();

            NpgsqlCommand command = pgsService.GetCommand(sbSqlw);
            int intCount = NMService.ConvertToInt(command.ExecuteScalar().ToString());
            command.Dispose();

            // key holds the existing ID for updates. On insert it is overwritten with the issued
            // key, and after a successful write it is copied back into the object.
            int key = rPersonalFacilitiesNameData.施設ID;
            if(intCount == 0) { //挿入
                // The key is issued per group code, table and column. An ID that matches no row,
                // such as -1, is never inserted as given.
                key = ContlorManager.GetContolor(pGroupCode, "PrFacilityMaster", "FacilityId");
                // The column values are positional after the DBService.GetSqlGroupCode() text: ID,
                // name, delete flag, arrival flag, then the GetSqlInsertAdd text. The table's
                // column order must match.
                sbSql.Append("INSERT INTO PrFacilityMaster VALUES(" + DBService.GetSqlGroupCode());
                sbSql.Append(key + ",");
                // An empty facility name becomes SQL null, and the @FacilityName parameter is then
                // skipped below. The two length checks must agree.
                sbSql.Append((rPersonalFacilitiesNameData.施設名.Length == 0 ? "null," : "@FacilityName,"));
                sbSql.Append(rPersonalFacilitiesNameData.削除フラグ.ToString() + ",");
                sbSql.Append(rPersonalFacilitiesNameData.入荷時フラグ.ToString() ?? "");
                sbSql.Append(DBService.GetSqlInsertAdd());
                sbSql.Append(")");
            } else { //更新
                sbSql.Append("UPDATE PrFacilityMaster SET ");
                sbSql.Append("FacilityName = " + (rPersonalFacilitiesNameData.施設名.Length == 0 ? "null," : "@FacilityName,"));
                sbSql.Append("DeleteFlg = " + rPersonalFacilitiesNameData.削除フラグ.ToString() + ",");
                // True and False produced by bool.ToString are valid PostgreSQL boolean literals.
                sbSql.Append("NyukaFlg = " + rPersonalFacilitiesNameData.入荷時フラグ.ToString() ?? "");
                sbSql.Append(DBService.GetSqlUpdateAdd());
                sbSql.Append(" WHERE FacilityId = " + rPersonalFacilitiesNameData.施設ID);
            }

			// Both thrown errors and a row count other than 1 return null, so callers cannot tell
			// them apart.
			try{
				command = pgsService.GetCommand(sbSql.ToString());
				if(rPersonalFacilitiesNameData.施設名.Length != 0) {
					command.Parameters.AddWithValue("@FacilityName", rPersonalFacilitiesNameData.施設名);
				}

				intCount = command.ExecuteNonQuery();

				command.Dispose();

				// One affected row is the only success case. The object is returned with its ID
				// set to key.
				if(intCount == 1) {

					rPersonalFacilitiesNameData.施設ID = key;

					return rPersonalFacilitiesNameData;

				} else {
					return null;
				}
			} catch{
				return null;
			}
        }

        #endregion

        #region SetFacilitiesNameDataToCbo 施設名情報データを検索コンボボックスに設定する
        /// <summary>
        ///  施設名情報データを検索コンボボックスに設定する
        /// </summary>
        /// <param name="combo"></param>
        public void SetFacilitiesNameDataToCbo(ClassicComboBox combo) {
            string sbSql = string.Empty;
            sbSql += "SELECT ";
            sbSql += "FacilityId";
            sbSql += ",FacilityName ";
            sbSql += ",NyukaFlg ";
            sbSql += "FROM ";
            sbSql += "PrFacilityMaster ";
            sbSql += "WHERE ";
            // Deleted facilities are excluded, and the list is sorted by FacilityId.
            sbSql += "DeleteFlg = false ";

			sbSql += "ORDER BY ";
			sbSql += "FacilityId";

			DBService.FillCombo(combo, sbSql);
        }
        #endregion

        #region GetData 施設名情報を取得する

        /// <summary>
        ///  施設名情報を取得する
        /// </summary>
        /// <param name="name">名前</param>
        /// <returns></returns>
        public PersonalFacilitiesNameData GetData(string name) {

            PosGreService pgsService = new PosGreService();

            string sbSql = string.Empty;
            sbSql += "SELECT ";
            sbSql += "* ";
            sbSql += "FROM ";
            sbSql += "PrFacilityMaster ";
            sbSql += "WHERE ";
            sbSql += "FacilityName = @FacilityName";
			sbSql += " AND DeleteFlg = false ";
            PersonalFacilitiesNameData rPersonalFacilitiesNameData = new PersonalFacilitiesNameData();
            using( NpgsqlCommand comView = pgsService.GetCommand(sbSql)) {
                // A null name is replaced by an empty string, so the lookup can match only a
                // stored empty name, never a null one.
                comView.Parameters.AddWithValue("@FacilityName", name ?? string.Empty);
                using(NpgsqlDataReader dtrRecord = comView.ExecuteReader()) {
                    if(dtrRecord.HasRows == true) {
                        dtrRecord.Read();
                        rPersonalFacilitiesNameData = FillDataRecord(dtrRecord);
                    } else {
                        rPersonalFacilitiesNameData = null;
                    }
                    dtrRecord.Close();
                }
            }

            return rPersonalFacilitiesNameData;

        }
        #endregion

        #region FillDataRecord 施設名情報データの値を取得し、クラスのメンバに格納する
        /// <summary>
        /// FacilityName, FacilityId and NyukaFlg are copied, with fallbacks "", -1 and false; the
        /// delete flag keeps the object's default.
        /// </summary>
        private PersonalFacilitiesNameData FillDataRecord(NpgsqlDataReader r_dtrRecord) {
            PersonalFacilitiesNameData rPersonalFacilitiesNameData = new PersonalFacilitiesNameData();

            // The delete flag is not read, so an object returned from GetData carries its default
            // 削除フラグ. That default is what Save writes if the object is saved unchanged.
            rPersonalFacilitiesNameData.施設名 = DBService.GetString("FacilityName", "", r_dtrRecord);
            rPersonalFacilitiesNameData.施設ID = DBService.GetInt("FacilityId", -1, r_dtrRecord);
            rPersonalFacilitiesNameData.入荷時フラグ = DBService.GetBool("NyukaFlg", false, r_dtrRecord);

            return rPersonalFacilitiesNameData;

        }
        #endregion

        #region コンストラクタ/デストラクタ/Dispose
        public PersonalFacilitiesNameDataDL() {

        }

        private Component component = new Component();

        public void Dispose() {

            Dispose(true);

            GC.SuppressFinalize(this);

        }

        private bool disposed = false;

        private void Dispose(bool disposing) {

            // Repeated Dispose calls do nothing after the first. The component is released only
            // when disposing is true.
            if(disposed == false) {

                if(disposing) {

                    component.Dispose();

                }
                disposed = true;

            }
        }

        ~PersonalFacilitiesNameDataDL() { Dispose(false); }

        #endregion
    }
}
