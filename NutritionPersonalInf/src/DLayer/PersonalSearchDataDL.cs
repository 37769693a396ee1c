/*
 * Searches guidance history records for a list of patients, joining each history row to its
 * patient and to the disease, doctor and nutritionist masters, and turns each row into a
 * PersonalSearchData. GetList builds one SQL string from fixed conditions plus optional criteria
 * in the PrintSearchData argument, runs it through a PosGreService command, and hands each row to
 * FillDataRecord. FillDataRecord reads the aliased columns and gets an age from ageCalc, which
 * measures the birth date against the guidance date. The Dispose region only disposes an internal
 * Component.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using NutritionService.Classes;
using System.Data.SqlClient;
using NutritionPersonalInf.BObject;

using Npgsql;


namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// Keeps no query state between calls: each GetList call creates its own PosGreService and
    /// command, so one instance can be reused for several searches.
    /// </summary>
    internal class PersonalSearchDataDL : IDisposable
    {
        /// <summary>
        /// Returns the matching rows in date order, or an empty list when nothing matches; it never
        /// returns null.
        /// </summary>
        public List<PersonalSearchData> GetList(PrintSearchData hJoken)
        {
            PosGreService cs = new PosGreService();
            var ageFrom = -1;
            var age = -1;

            List<PersonalSearchData> rPersonalSearchData = new List<PersonalSearchData>();
            StringBuilder tSb = new StringBuilder();

            tSb.Remove(0, tSb.Length);
            tSb.Append("SELECT");
            tSb.Append("       a.HistoryId                AS HistoryId");
            tSb.Append("      ,b.Name                        AS KName");
            tSb.Append("      ,b.PersonalInfoId              AS PasoId");
            tSb.Append("      ,a.GuidanceNum                    AS GuidanceNum");
            tSb.Append("      ,to_char(a.GuidanceDate, 'yyyy/mm/dd') AS GuidDate");
            // Reports the first intake day whose menu column holds -1. Because the WHERE clause
            // also requires IngestionMenuId5 = -1, some branch always matches; for example, menus
            // 1 and 2 set and menu 3 at -1 give '３日目'.
            tSb.Append("      ,CASE WHEN a.IngestionMenuId1=-1 THEN '１日目' WHEN a.IngestionMenuId2=-1 THEN '２日目' WHEN a.IngestionMenuId3=-1 THEN '３日目' WHEN a.IngestionMenuId4=-1 THEN '４日目' WHEN a.IngestionMenuId5=-1  THEN '５日目' ELSE '' END AS Ingestion");
            tSb.Append("      ,c.DiseaseName                 AS MainDiseaseName");
            tSb.Append("      ,a.Umare                    AS Umare");
            tSb.Append("      ,d.DoctorName                  AS TanDoctorName");
            tSb.Append("      ,e.NutritionistName            AS TanNutritionistName");
            tSb.Append("      ,CASE WHEN a.Sex = 1 THEN '男' WHEN a.Sex = 2 THEN '女' ELSE '' END AS Sex");
            tSb.Append("      ,CASE WHEN a.Inpatient = 1 THEN '入院' WHEN  a.Inpatient = 2 THEN '外来' ELSE '' END AS Inpatient");
            tSb.Append("      ,CASE WHEN a.Adding = 1 THEN '加算' WHEN a.Adding = 2 THEN '非加算' ELSE '' END AS Addin");
            // Only the patient join is INNER, so history rows without a patient record are
            // dropped. Missing disease, doctor or nutritionist rows still return the history row
            // with null names, and FillDataRecord turns those nulls into "".
            tSb.Append(" FROM ((((PrHistoryData a");
            tSb.Append(" INNER JOIN PrPersonalInfoData b ON a.PersonalInfoId = b.PersonalInfoId)");
            tSb.Append(" LEFT  JOIN PrDiseaseMaster c ON a.DiseaseId = c.DiseaseId)");
            tSb.Append(" LEFT  JOIN PrDoctorMaster d ON a.DoctorId = d.DoctorId)");
            tSb.Append(" LEFT  JOIN PrNutritionistMaster e ON a.NutritionistId = e.NutritionistId)");

            // These conditions always apply: the patient must not be flagged deleted, the guidance
            // count must be above zero, and the fifth intake menu must be -1.
            tSb.Append(" WHERE b.DeleteFlg = false");

            tSb.Append(" AND a.GuidanceNum > 0");
            tSb.Append(" AND a.IngestionMenuId5 = -1");
            // Each numeric criterion uses -1 to mean "not set". Only the criteria that are set add
            // an AND clause, so a PrintSearchData with every field at -1 and both dates at
            // MinValue returns all rows that pass the fixed conditions.
            if (hJoken.医師ID != -1)
            {
                tSb.Append(" AND a.DoctorId = " + hJoken.医師ID);
            }

            if (hJoken.栄養士ID != -1)
            {
                tSb.Append(" AND a.NutritionistId = " + hJoken.栄養士ID);
            }

            if (hJoken.患者ID != -1)
            {
                tSb.Append(" AND a.PersonalInfoId = " + hJoken.患者ID);
            }

            if (hJoken.病名ID != -1)
            {
                tSb.Append(" AND a.DiseaseId = " + hJoken.病名ID);
            }

            // DateTime.MinValue leaves that side of the range open. Both bounds are inclusive, and
            // each date is formatted as yyyy/MM/dd before DBService.GetSqlDate turns it into the
            // SQL literal.
            if (hJoken.日付FROM != DateTime.MinValue)
            {
                tSb.Append(" AND a.GuidanceDate >= " + DBService.GetSqlDate(hJoken.日付FROM.ToString("yyyy/MM/dd")));
            }

            if (hJoken.日付To != DateTime.MinValue)
            {
                tSb.Append(" AND a.GuidanceDate <= " + DBService.GetSqlDate(hJoken.日付To.ToString("yyyy/MM/dd")));
            }

            if (hJoken.指導回数 != -1)
            {
                tSb.Append(" AND a.GuidanceNum = " + hJoken.指導回数);
            }

            if (hJoken.入院外来区分 != -1)
            {
                tSb.Append(" AND a.Inpatient = " + hJoken.入院外来区分);
            }

            if (hJoken.加算非加算区分 != -1)
            {
                tSb.Append(" AND a.Adding = " + hJoken.加算非加算区分);
            }


            // Orders by guidance date and then by patient, so several patients on the same day are
            // listed by PersonalInfoId.
            tSb.Append(" ORDER BY a.GuidanceDate, a.PersonalInfoId");

            using (var sqlcommand = cs.GetCommand(tSb.ToString()))
            {
                using (var r_dtrRecord = sqlcommand.ExecuteReader())
                {
                    // With no rows, the reader loop is skipped and the empty list made above is
                    // returned.
                    if (r_dtrRecord.HasRows)
                    {
                        while (r_dtrRecord.Read())
                        {
                            PersonalSearchData rTmpPersonalSearchData = new PersonalSearchData();
                            //年齢計算の為に指導日を読み込む
                            DateTime ShidoDay = DBService.GetDateTime("GuidDate", DateTime.Today, r_dtrRecord);
                     
                            if (age != -1)
                            {
                                //年齢計算(DB計算は性能が悪すぎたため)
                                tSb.Append(" AND DATEDIFF('yyyy', a.Umare, a.GuidanceDate) <= " + age);
                            }

                            // FillDataRecord already fills 年齢 from the birth date and guidance
                            // date, so each row has an age even when no age bound is set.
                            rTmpPersonalSearchData = FillDataRecord(r_dtrRecord);
                            //年齢から絞り込み(～以上)
                            if (ageFrom != -1)
                            {
                                rTmpPersonalSearchData.年齢 = ageCalc(rTmpPersonalSearchData.生年月日, ShidoDay);
                                if (rTmpPersonalSearchData.年齢 < ageFrom)
                                {
                                    continue;
                                }
                            }

                            //年齢から絞り込み(～以下)
                            if (age != -1)
                            {
                                rTmpPersonalSearchData.年齢 = ageCalc(rTmpPersonalSearchData.生年月日, ShidoDay);
                                if (rTmpPersonalSearchData.年齢 > age)
                                {
                                    continue;
                                }
                            }

                            rPersonalSearchData.Add(rTmpPersonalSearchData);
                        }
                    }

                    r_dtrRecord.Close();
                }

            }

            return rPersonalSearchData;
        }

        /// <summary>
        /// Copies one reader row into a new PersonalSearchData using the column aliases from
        /// GetList's SELECT. Missing or null ints become 0 and missing or null strings become "".
        /// Sex, inpatient and addition come back as the text labels produced by the CASE
        /// expressions, not as their codes.
        /// </summary>
        private PersonalSearchData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            PersonalSearchData rPersonalSearchData = new PersonalSearchData();

            rPersonalSearchData.履歴データID = DBService.GetInt("HistoryId", 0, r_dtrRecord);
            rPersonalSearchData.患者 = DBService.GetString("KName", "", r_dtrRecord);
            rPersonalSearchData.性別 = DBService.GetString("Sex","",r_dtrRecord);
            rPersonalSearchData.回数 = DBService.GetInt("GuidanceNum", 0, r_dtrRecord);
            rPersonalSearchData.指導日 = DBService.GetString("GuidDate","",r_dtrRecord);
            rPersonalSearchData.摂取日 = DBService.GetString("Ingestion", "", r_dtrRecord);
            rPersonalSearchData.主病名 = DBService.GetString("MainDiseaseName", "", r_dtrRecord);
            rPersonalSearchData.生年月日 = DBService.GetString("Umare","",r_dtrRecord);
            rPersonalSearchData.年齢 = ageCalc(rPersonalSearchData.生年月日, DBService.GetDateTime("GuidDate", DateTime.Today, r_dtrRecord));
            rPersonalSearchData.担当医師 = DBService.GetString("TanDoctorName", "", r_dtrRecord);
            rPersonalSearchData.担当栄養士 = DBService.GetString("TanNutritionistName", "", r_dtrRecord);
            rPersonalSearchData.入院外来 = DBService.GetString("Inpatient", "", r_dtrRecord);
            rPersonalSearchData.加算非加算 = DBService.GetString("Addin", "", r_dtrRecord);
            rPersonalSearchData.患者Id = DBService.GetInt("PasoId", 0, r_dtrRecord);

            return rPersonalSearchData;
        }

        /// <summary>
        /// Returns whole years between strBd and Kiten. It starts from the difference in years and
        /// subtracts one when the birthday has not yet come round in Kiten's year. Example: birth
        /// on day 10 of month 5 and Kiten on day 1 of month 3, 24 years later, gives now = 24.
        /// Kiten.AddYears(-24) then falls before the birth date, so the result is 23.
        /// </summary>
        private int ageCalc(string strBd, DateTime Kiten)
        {
            try
            {
                DateTime TmpBirthDay = DateTime.Parse(strBd);
                int age = 0;
                int now = Kiten.Year - TmpBirthDay.Year;
                if (TmpBirthDay > Kiten.AddYears(-now)) --now;
                age = now;
                return age;
            }
            catch
            {
                // An unparsable or empty birth date gives 0 instead of an exception, so one bad
                // row does not stop the whole search.
                return 0;
            }
        }

        #region Dispose処理
        //内部コンポーネント
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        //重複する呼び出しを検出するには
        private bool disposed = false;

        /// <summary>
        /// Runs the managed cleanup and then removes the finalizer from the queue, because nothing
        /// remains for it to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes component only on an explicit Dispose call, not when the finalizer runs. Sets
        /// disposed in every case, so repeated calls do nothing more.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            this.disposed = true;
        }

        /// <summary>
        /// Passes false so that the finalizer does not touch component, which may already have been
        /// finalized.
        /// </summary>
        ~PersonalSearchDataDL()
        {
            Dispose(false);
        }
        #endregion


    }
}
