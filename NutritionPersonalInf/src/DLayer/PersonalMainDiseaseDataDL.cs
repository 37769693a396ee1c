/*
 * Reads and writes the PrDiseaseMaster table as PersonalMainDiseaseData objects. The lookups by id
 * and by name skip rows whose DeleteFlg is true, map the first hit through FillDataRecord, and
 * return null when nothing matches. Save inserts or updates depending on whether any row with the
 * given DiseaseId exists, and returns the object with its stored id or null.
 * SetMainDiseaseDataToCbo hands the non-deleted rows to DBService.FillCombo.
 */
using System;
using System.Data;
using System.Text;
using NutritionService.Classes;
using NutritionService.BLogic;
using GrapeCity.Win.Input.Interop;
using NutritionPersonalInf.BObject;
using Npgsql;

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// The two GetData overloads and Save each create a new PosGreService per call, so apart from
    /// the disposal fields an instance keeps nothing between calls.
    /// </summary>
    public class PersonalMainDiseaseDataDL : IDisposable
    {
        /// <summary>
        /// 主病名データを取得
        /// </summary>
        /// <param name="intDiseaseId">主病名ID</param>
        /// <returns>主病名データ</returns>
        public PersonalMainDiseaseData GetData(int intDiseaseId)
        {
            PosGreService ps = new PosGreService();

            //SQL
            string strSql = "SELECT ";
            strSql += "* ";
            strSql += "FROM ";
            strSql += "PrDiseaseMaster ";

            strSql += "WHERE ";
            strSql += "DiseaseId = " + intDiseaseId;

            strSql += " AND ";
            strSql += "DeleteFlg = false";

            PersonalMainDiseaseData Data = new PersonalMainDiseaseData();

            //検索
            using (NpgsqlCommand cmd = ps.GetCommand(strSql))
            {
                using (NpgsqlDataReader dtrDeta = cmd.ExecuteReader())
                {
                    // A missing or deleted id yields null rather than an empty object.
                    if (dtrDeta.HasRows == true)
                    {
                        dtrDeta.Read();
                        Data = FillDataRecord(dtrDeta);
                    }
                    else
                    {
                        Data = null;
                    }
                    dtrDeta.Close();
                }
            }

            return Data;
        }

        /// <summary>
        /// 主病名データを保存
        /// </summary>
        /// <param name="rPersonalMainDiseaseData">主病名オブジェクト</param>
        /// <returns>主病名オブジェクト</returns>
        public PersonalMainDiseaseData Save(string pGroupCode, PersonalMainDiseaseData rPersonalMainDiseaseData)
        {
            PosGreService ps = new PosGreService();

            StringBuilder strBuilder = new StringBuilder();

            //A.主病名ID(DiseaseId)がマスタテーブルに存在するかどうか調べる
            string strSql = "SELECT COUNT(*) FROM PrDiseaseMaster WHERE DiseaseId = " + rPersonalMainDiseaseData.病名ID;
            NpgsqlCommand cmd = ps.GetCommand(strSql);
            // The existence check ignores DeleteFlg, so a deleted row with this id is updated
            // instead of a new row being inserted. This command runs outside the try below, so its
            // errors reach the caller instead of returning null.
            int iRecordCount = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            cmd.Dispose();

            //DiseaseIdを画面に返すために格納しておく変数を用意
            int intDiseaseId = rPersonalMainDiseaseData.病名ID;
            // Example: with 病名ID 12 and a row for 12 present, even one marked deleted, the UPDATE
            // path runs and the returned 病名ID stays 12; with no such row, a new id from
            // ContlorManager replaces it.
            if (iRecordCount == 0)
            {
                //存在していない場合はINSERT

                //新IDを取得
                intDiseaseId = ContlorManager.GetContolor(pGroupCode, "PrDiseaseMaster", "DiseaseId");

                strBuilder.Append("INSERT INTO PrDiseaseMaster VALUES(" + DBService.GetSqlGroupCode());

                strBuilder.Append(intDiseaseId + ",");     //DiseaseId
                // An empty 病名 is stored as null and the @DiseaseName placeholder is left out,
                // which matches the parameter being added below only for a non-empty name; 病名
                // itself must not be null.
                strBuilder.Append((rPersonalMainDiseaseData.病名.Length == 0 ? "null," : "@DiseaseName,")); ; //PrDiseaseName
                // Flags are written inline through bool.ToString as True or False, positioned
                // after GetSqlGroupCode's fragment and the new id in table column order.
                strBuilder.Append(rPersonalMainDiseaseData.削除フラグ.ToString() + ",");   //DeleteFlg
                strBuilder.Append((rPersonalMainDiseaseData.入荷時フラグ.ToString() ?? ""));    //NyukaFlg
                strBuilder.Append(DBService.GetSqlInsertAdd());
                strBuilder.Append(")");
            }
            else
            {
                //存在している場合はUPDATE

                strBuilder.Append("UPDATE PrDiseaseMaster SET ");

                strBuilder.Append("DiseaseName = " + (rPersonalMainDiseaseData.病名.Length == 0 ? "null," : "@DiseaseName,")); //PrDiseaseName
                strBuilder.Append("DeleteFlg = " + rPersonalMainDiseaseData.削除フラグ.ToString() + ",");   //DeleteFlg
                strBuilder.Append("NyukaFlg = " + (rPersonalMainDiseaseData.入荷時フラグ.ToString() ?? ""));   //NyukaFlg
                strBuilder.Append(DBService.GetSqlUpdateAdd());
                // The WHERE clause uses the incoming 病名ID, which on this path equals intDiseaseId.
                strBuilder.Append(" WHERE DiseaseId = " + rPersonalMainDiseaseData.病名ID);
            }

            //SQLの実行
            try
            {
                cmd = ps.GetCommand(strBuilder.ToString());
                if (rPersonalMainDiseaseData.病名.Length != 0)
                {
                    cmd.Parameters.AddWithValue("@DiseaseName", rPersonalMainDiseaseData.病名);
                }
                iRecordCount = cmd.ExecuteNonQuery();
                cmd.Dispose();
                // Exactly one affected row returns the same object with 病名ID set to the stored id;
                // any other count or an exception returns null.
                if (iRecordCount == 1)
                {
                    rPersonalMainDiseaseData.病名ID = intDiseaseId;
                    return rPersonalMainDiseaseData;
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
        /// マスタコンボボックスに主病名データを設定
        /// </summary>
        /// <param name="combo">マスタコンボボックス</param>
        public void SetMainDiseaseDataToCbo(ClassicComboBox combo)
        {
            string strSql = string.Empty;

            strSql += "SELECT ";
            strSql += "DiseaseId";
            strSql += ",DiseaseName ";
            strSql += ",NyukaFlg ";

            strSql += "FROM ";
            strSql += "PrDiseaseMaster ";

            strSql += "WHERE ";
            // Only rows not marked deleted, ordered by id, with the three columns DiseaseId,
            // DiseaseName and NyukaFlg passed on to FillCombo.
            strSql += "DEleteFlg = false ";

            strSql += "ORDER BY ";
            strSql += "DiseaseId";

            //コンボボックスにデータをセット
            DBService.FillCombo(combo, strSql);
        }

        /// <summary>
        /// 主病名データを取得
        /// </summary>
        /// <param name="name">主病名</param>
        /// <returns>主病名データ</returns>
        public PersonalMainDiseaseData GetData(string name)
        {
            PosGreService ps = new PosGreService();

            //SQL
            string strSql = "SELECT ";
            strSql += "* ";
            strSql += "FROM ";
            strSql += "PrDiseaseMaster ";

            strSql += "WHERE ";
            strSql += "DiseaseName = @DiseaseName";

            strSql += " AND DeleteFlg = false";

            PersonalMainDiseaseData Data = new PersonalMainDiseaseData();

            //検索
            using (NpgsqlCommand cmd = ps.GetCommand(strSql))
            {
                // A null name is sent as an empty string; rows that Save stored with a null name
                // never match, because SQL equality with NULL is never true.
                cmd.Parameters.AddWithValue("@DiseaseName", name ?? string.Empty);
                using (NpgsqlDataReader dtrDeta = cmd.ExecuteReader())
                {
                    if (dtrDeta.HasRows == true)
                    {
                        dtrDeta.Read();
                        Data = FillDataRecord(dtrDeta);
                    }
                    else
                    {
                        Data = null;
                    }
                    dtrDeta.Close();
                }
            }

            return Data;
        }

        /// <summary>
        /// レコードからオブジェクトにフィルする
        /// </summary>
        /// <param name="r_dtrRecord">レコード</param>
        /// <returns>主病名オブジェクト</returns>
        private PersonalMainDiseaseData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            PersonalMainDiseaseData PMDD = new PersonalMainDiseaseData();

            // Each column falls back to a default when it has no value: an empty name and false
            // for both flags.
            PMDD.病名 = DBService.GetString("DiseaseName", "", r_dtrRecord);
            // -1 when DiseaseId has no value.
            PMDD.病名ID = DBService.GetInt("DiseaseId", -1, r_dtrRecord);
            PMDD.削除フラグ = DBService.GetBool("DeleteFlg", false, r_dtrRecord);
            PMDD.入荷時フラグ = DBService.GetBool("NyukaFlg", false, r_dtrRecord);

            return PMDD;
        }

        #region IDisposable メンバ
        #region "Dispose"

        // Flag: Has Dispose already been called?
        private bool disposed = false;
        /// <summary>
        /// Released only by an explicit Dispose call; the finalizer path skips it, and the disposed
        /// flag makes later calls no-ops.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        // Use C# destructor syntax for finalization code.
        ~PersonalMainDiseaseDataDL()
        {
            // Simply call Dispose(false).
            Dispose(false);
        }

        // Implement IDisposable.
        public void Dispose()
        {
            // SuppressFinalize after the managed cleanup keeps the finalizer from running
            // Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Free managed resources
                    component.Dispose();
                }
                disposed = true;
            }
        }

        #endregion
    }
    #endregion
}
