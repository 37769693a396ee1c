using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using Npgsql;
using NutritionPersonalInf.BObject;
using NutritionService.Classes;

namespace NutritionPersonalInf.DLayer
{
    internal class PersonalPrintDataDL : IDisposable
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private Component component = new Component();

        private bool disposed = false;

        /// <summary>
        /// 施設を取得する
        /// </summary>
        /// <param name="r_ID">受診日付データID</param>
        /// <returns>取得するデータ</returns>
        public string GetShisetu(long r_ID)
        {
            NpgsqlCommand cm;
            NpgsqlDataReader dr;
            PosGreService pg = new PosGreService();
            string sql = string.Empty;
            string a_strShisetu = "";

            if (r_ID < 0)
            {
                //健康診断
                return "";
            }

            sql = string.Empty;
            sql += "SELECT b.FacilityName         AS FacilityName";
            sql += " FROM (PrHistoryData a INNER JOIN PrFacilityMaster b ON a.FacilityId = b.FacilityId)";
            sql += " WHERE a.HistoryId = " + r_ID;

            try
            {
                using (cm = pg.GetCommand(sql))
                {
                    using (dr = cm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            dr.Read();
                            //データ取得
                            a_strShisetu = DBService.GetString("FacilityName", "", dr);
                        }

                        dr.Close();
                    }
                }
                return a_strShisetu;
            }
            catch
            {
                return a_strShisetu;
            }
        }

        /// <summary>
        /// 統計データを取得する
        /// </summary>
        /// <param name="r_ID">ユニークID</param>
        /// <returns>データ</returns>
        public InspectionTokeiData GetTokeiData(long r_ID, ref DataTable r_dt)
        {
            NpgsqlCommand cm;
            NpgsqlDataReader dr;
            PosGreService pg = new PosGreService();
            InspectionTokeiData a_cRet = new InspectionTokeiData();
            string sql = string.Empty;

            r_dt = new DataTable();
            r_dt.Columns.Add("履歴データID", typeof(long));
            r_dt.Columns.Add("検査日付データID", typeof(long));
            r_dt.Columns.Add("検査日", typeof(DateTime));
            r_dt.Columns.Add("データ区分", typeof(long));
            r_dt.Columns.Add("項目番号", typeof(long));
            r_dt.Columns.Add("検査項目名", typeof(string));
            r_dt.Columns.Add("単位", typeof(string));
            r_dt.Columns.Add("下限値", typeof(string));
            r_dt.Columns.Add("上限値", typeof(string));
            r_dt.Columns.Add("検査値", typeof(string));

            sql = string.Empty;
            sql += "SELECT a.InspectionStatisticsId, a.Bikou";
            sql += "      ,b.InspectionDateId, b.InspectionDate, b.DataKbn AS kbn, b.ItemNo, b.HistoryId";
            sql += " FROM PrInspectionStatisticsData a";
            sql += "      LEFT OUTER JOIN (SELECT b1.*, b2.InspectionDate, b2.HistoryId";
            sql += "                        FROM PrInspectionStatisticsDetailData b1";
            sql += "                             INNER JOIN PrInspectionDateData b2";
            sql += "                             ON b1.InspectionDateId = b2.InspectionDateId";
            sql += "                      ) b";
            sql += "      ON a.InspectionStatisticsId = b.InspectionStatisticsId";
            sql += " WHERE a.HistoryId = " + r_ID;
            sql += " ORDER BY a.InspectionStatisticsId, b.DataKbn, b.InspectionDateId, b.ItemNo";

            try
            {
                using (cm = pg.GetCommand(sql))
                {
                    using (dr = cm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                //データ取得
                                a_cRet.検査統計データID = DBService.GetInt("InspectionStatisticsId", -1, dr);
                                a_cRet.Bikou = DBService.GetString("Bikou", "", dr);
                                if (a_cRet.検査統計データID > -1)
                                {
                                    DataRow dw = r_dt.NewRow();
                                    dw["履歴データID"] = DBService.GetInt("HistoryId", 0, dr);
                                    dw["検査日付データID"] = DBService.GetInt("InspectionDateId", 0, dr);
                                    dw["検査日"] = DBService.GetDateTime("InspectionDate", DateTime.Today, dr);
                                    dw["データ区分"] = DBService.GetInt("Kbn", 0, dr);
                                    dw["項目番号"] = DBService.GetInt("ItemNo", 0, dr);
                                    r_dt.Rows.Add(dw);
                                }
                            }
                        }
                        else
                        {
                            a_cRet.検査統計データID = -1;
                            a_cRet.Bikou = "";
                        }

                        dr.Close();
                    }
                }
            }
            catch
            {
                return a_cRet;
            }

            if (r_dt.Rows.Count == 0)
            {
                return a_cRet;
            }

            List<PersonalInspectionData> a_cDataList = new List<PersonalInspectionData>();
            DataView dv = r_dt.DefaultView;
            dv.Sort = "検査日付データID";

            sql = string.Empty;
            sql += "SELECT *";
            sql += " FROM PrLaboratoryData";
            sql += " WHERE LaboratoryDateId BETWEEN " + dv[0]["検査日付データID"];
            sql += "                            AND " + dv[dv.Count - 1]["検査日付データID"];
            sql += " ORDER BY LaboratoryDateId, ItemNo1";

            try
            {
                using (cm = pg.GetCommand(sql))
                {
                    using (dr = cm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                for (int index = 1; index <= 25; index++)
                                {
                                    PersonalInspectionData team = new PersonalInspectionData();
                                    //データ取得
                                    team.検査日付データID = DBService.GetInt("LaboratoryDateId", 0, dr);
                                    team.項目番号 = DBService.GetInt("ItemNo" + index, 0, dr);
                                    team.項目名 = DBService.GetString("ItemName" + index, "", dr);
                                    team.単位 = DBService.GetString("Tani" + index, "", dr);
                                    team.基準値下限 = DBService.GetString("LowLimit" + index, "", dr);
                                    team.基準値上限 = DBService.GetString("UpperLimit" + index, "", dr);
                                    team.検査値 = DBService.GetString("Laborator" + index, "", dr);
                                    a_cDataList.Add(team);
                                }
                            }
                        }

                        dr.Close();
                    }
                }
            }
            catch
            {
                return a_cRet;
            }

            for (int i = 0; i < dv.Count; i++)
            {
                foreach (PersonalInspectionData team in a_cDataList)
                {
                    if (dv[i]["検査日付データID"].Equals(team.検査日付データID)
                        && dv[i]["項目番号"].Equals((long)team.項目番号))
                    {
                        dv[i]["検査項目名"] = team.項目名.Trim();
                        dv[i]["単位"] = team.単位;
                        dv[i]["下限値"] = team.基準値下限;
                        dv[i]["上限値"] = team.基準値上限;
                        dv[i]["検査値"] = team.検査値;
                        break;
                    }
                }
            }
            dv.Sort = "";

            return a_cRet;
        }

        /// <summary>
        /// 印刷個人情報を取得する
        /// </summary>
        /// <param name="r_ID">ユニークID</param>
        /// <returns>取得するデータ</returns>
        public PrintPersonalData GetPersonalData(long r_ID)
        {
            NpgsqlCommand cm;
            NpgsqlDataReader dr;
            PosGreService pg = new PosGreService();
            PrintPersonalData a_ret = new PrintPersonalData();
            string sql = string.Empty;

            sql += "SELECT a.PersonalInfoId";               //個人情報ID
            sql += " ,a.YoyakuNo";                          //診察券番号
            sql += " ,a.GuidanceDate";                      //指導日付
            sql += " ,a.Umare";                             //誕生日
            sql += " ,a.PhotoPhts";                         //写真
            sql += " ,a.Height";                            //身長
            sql += " ,a.Weight";                              //体重
            sql += " ,a.Sex AS SexId";
            sql += " ,a.ElaborationKbn AS ElaborationKbn";
            sql += " ,CASE WHEN a.Sex = 1 THEN  '男性' WHEN  a.Sex = 2 THEN  '女性' ELSE  '' END AS Sex";
            sql += " ,CASE WHEN a.Inpatient = 1  THEN '入院' WHEN a.Inpatient = 2 THEN  '外来' ELSE  '' END  AS InpatientKbn";
            sql += " ,CASE WHEN a.Adding = 1  THEN '加算' WHEN  a.Adding = 2 THEN  '非加算' ELSE  '' END  AS AddingKbn";
            sql += " ,CASE WHEN a.FoodAllgerKbn = 1  THEN 'なし' WHEN  a.FoodAllgerKbn = 2 THEN  'あり' ELSE  '' END  AS FoodAllger";
            sql += " ,CASE WHEN a.ElaborationKbn = 1  THEN '低い'";
            sql += "         WHEN a.ElaborationKbn = 2  THEN '普通'";
            sql += "         WHEN a.ElaborationKbn = 3  THEN '高い' ELSE  '' END  AS Elaboration";


            //家族情報
            sql += " , j.familyname  AS Family ";
            sql += " ,CASE WHEN a.CookingKbn = 1 THEN  '自分'";
            sql += "         WHEN a.CookingKbn = 2  THEN '配偶者'";
            sql += "         WHEN a.CookingKbn = 3  THEN '子供'";
            sql += "         WHEN a.CookingKbn = 4  THEN '家族'";
            sql += "         WHEN a.CookingKbn = 5  THEN '他人'";
            sql += "         WHEN a.CookingKbn = 6  THEN '母' ELSE  '' END  AS CookingTan";

            sql += " ,a.GuidanceNum";                       //指導回数
            sql += " ,a.PostNo";                            //郵便番号
            sql += " ,a.Adr";                               //住所
            sql += " ,a.Tel";                               //電話
            sql += " ,a.Fax";                               //FAX
            sql += " ,a.MobileTel";                          //携帯番号
            sql += " ,a.Mail";                              //メールアドレス
            sql += " ,a.MemoDosing";                        //投薬
            sql += " ,a.MemoComplications";                 //合併症
            sql += " ,a.Bikou";                             //備考
            sql += " ,a.SubjectInfo";                       //主観的情報
            sql += " ,a.ObjectInfo";                        //客観的情報
            //家族歴
            sql += " ,a.FamilyHistory1, a.FamilyHistory2, a.FamilyHistory3, a.FamilyHistory4, a.FamilyHistory5, a.FamilyHistory6";
            sql += " ,a.FamilyHistory7, a.FamilyHistory8, a.FamilyHistory9, a.FamilyHistory10, a.FamilyHistory11, a.FamilyHistory12";
            sql += " ,c.Name AS KName";                     //氏名
            sql += " ,c.Furigana";                          //フリガナ
            sql += " ,d.DiseaseName AS MainDiseaseName";    //主病名
            sql += " ,e.DoctorName AS TanDoctorName";       //担当医師
            sql += " ,f.NutritionistName AS TanNutritionistName";   //担当栄養士
            sql += " ,g.OccupationName AS OccupationName";  //職業
            sql += " ,h.DiseaseName AS DiseaseHistory";     //既往歴

            sql += " ,a.EnSetKbn";                          // エネルギー設定区分
            sql += " ,a.EnChange";                          // エネルギー設定
            sql += " ,a.EnMount";                           // エネルギー量

            sql += " ,a.TergetBmi";                          // 目標BMI
            sql += " ,a.TergetWeight";                      // 目標体重
            sql += " ,a.Exercise";                          // 運動量
            sql += " ,a.Pregnant";                          // 妊婦区分

            sql += " ,a.Muscle";
            sql += " ,a.Albumin";
            sql += " ,a.Cholesterol";
            sql += " ,a.Hemoglobin";

            sql += " FROM (((((((PrHistoryData a";
            sql += " INNER JOIN PrPersonalInfoData c ON a.PersonalInfoId = c.PersonalInfoId)";
            sql += " LEFT  JOIN PrDiseaseMaster d     ON a.DiseaseId = d.DiseaseId)";
            sql += " LEFT  JOIN PrDoctorMaster e     ON a.DoctorId = e.DoctorId)";
            sql += " LEFT  JOIN PrNutritionistMaster f   ON a.NutritionistId = f.NutritionistId)";
            sql += " LEFT  JOIN PrOccupationMaster g     ON a.OccupationId = g.OccupationId)";
            sql += " LEFT  JOIN PrDiseaseMaster h     ON a.AnamnesisId = h.DiseaseId)";
            sql += " LEFT JOIN prfamilymaster AS j ON (a.FamilyKbn = j.Familyid))";

            sql += " WHERE c.DeleteFlg = false";
            sql += " AND a.HistoryId = " + r_ID;
            try
            {
                using (cm = pg.GetCommand(sql))
                {
                    using (dr = cm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            dr.Read();

                            //データ取得

                            a_ret.個人情報データID = DBService.GetInt("PersonalInfoId", 0, dr);
                            a_ret.No = DBService.GetString("YoyakuNo", "", dr);
                            a_ret.患者名 = DBService.GetString("KName", "", dr);
                            a_ret.ふりがな = DBService.GetString("Furigana", "", dr);
                            a_ret.性別 = DBService.GetString("Sex", "", dr);
                            a_ret.指導回数 = DBService.GetInt("GuidanceNum", 0, dr);
                            a_ret.生年月日 = DBService.GetString("Umare", "", dr);
                            a_ret.身長 = DBService.GetDouble("Height", 0, dr);
                            a_ret.体重 = DBService.GetDouble("Weight", 0, dr);
                            a_ret.指導日付 = DBService.GetDateTime("GuidanceDate", DateTime.Today, dr);
                            a_ret.担当医師 = DBService.GetString("TanDoctorName", "", dr);
                            a_ret.担当管理栄養士 = DBService.GetString("TanNutritionistName", "", dr);
                            a_ret.職業 = DBService.GetString("OccupationName", "", dr);
                            a_ret.指導回数 = DBService.GetInt("GuidanceNum", 0, dr);
                            a_ret.主病名 = DBService.GetString("MainDiseaseName", "", dr);
                            a_ret.入院外来 = DBService.GetString("InpatientKbn", "", dr);
                            a_ret.既往歴 = DBService.GetString("DiseaseHistory", "", dr);
                            a_ret.加算非加算 = DBService.GetString("AddingKbn", "", dr);
                            a_ret.PostNo = DBService.GetString("PostNo", "", dr);
                            a_ret.Adr = DBService.GetString("Adr", "", dr);
                            a_ret.Tel = DBService.GetString("Tel", "", dr);
                            a_ret.Fax = DBService.GetString("Fax", "", dr);
                            a_ret.携帯番号 = DBService.GetString("MobileTel", "", dr);
                            a_ret.メールアドレス = DBService.GetString("Mail", "", dr);
                            a_ret.食品アレルギー = DBService.GetString("FoodAllger", "", dr);
                            a_ret.家族構成 = DBService.GetString("Family", "", dr);
                            a_ret.料理担当 = DBService.GetString("CookingTan", "", dr);
                            a_ret.労作 = DBService.GetString("Elaboration", "", dr);
                            a_ret.投薬 = DBService.GetString("MemoDosing", "", dr);
                            a_ret.合併症 = DBService.GetString("MemoComplications", "", dr);
                            a_ret.家族歴01 = DBService.GetString("FamilyHistory1", "", dr);
                            a_ret.家族歴02 = DBService.GetString("FamilyHistory2", "", dr);
                            a_ret.家族歴03 = DBService.GetString("FamilyHistory3", "", dr);
                            a_ret.家族歴04 = DBService.GetString("FamilyHistory4", "", dr);
                            a_ret.家族歴05 = DBService.GetString("FamilyHistory5", "", dr);
                            a_ret.家族歴06 = DBService.GetString("FamilyHistory6", "", dr);
                            a_ret.家族歴07 = DBService.GetString("FamilyHistory7", "", dr);
                            a_ret.家族歴08 = DBService.GetString("FamilyHistory8", "", dr);
                            a_ret.家族歴09 = DBService.GetString("FamilyHistory9", "", dr);
                            a_ret.家族歴10 = DBService.GetString("FamilyHistory10", "", dr);
                            a_ret.家族歴11 = DBService.GetString("FamilyHistory11", "", dr);
                            a_ret.家族歴12 = DBService.GetString("FamilyHistory12", "", dr);
                            a_ret.SUBJECT = DBService.GetString("SubjectInfo", "", dr);
                            a_ret.OBJECT = DBService.GetString("ObjectInfo", "", dr);
                            a_ret.Bikou = DBService.GetString("Bikou", "", dr);
                            a_ret.EN設定区分 = DBService.GetInt("EnSetKbn", 0, dr);
                            a_ret.EN変更 = DBService.GetInt("EnChange", 0, dr);
                            a_ret.EN指定量 = DBService.GetDouble("EnMount", 0, dr);
                            a_ret.性別区分 = DBService.GetInt("SexId", 1, dr);
                            a_ret.労作区分 = DBService.GetInt("ElaborationKbn", -1, dr);
                            a_ret.写真ファイル名 = DBService.GetString("PhotoPhts", "", dr);
                            a_ret.BMI目標値 = DBService.GetDouble("TergetBmi", 0, dr);
                            a_ret.目標体重 = DBService.GetString("TergetWeight", "", dr);
                            a_ret.運動 = DBService.GetString("Exercise", "", dr);
                            a_ret.妊婦区分 = DBService.GetInt("Pregnant", 0, dr);

                            a_ret.筋肉 = DBService.GetDouble("Muscle", 0, dr);
                            a_ret.血清アルブミン = DBService.GetDouble("Albumin", 0, dr);
                            a_ret.血清総コレステロール = DBService.GetDouble("Cholesterol", 0, dr);
                            a_ret.血清ヘモグロビン = DBService.GetDouble("Hemoglobin", 0, dr);
                        }

                        dr.Close();
                    }
                }
            }
            catch
            {
                return a_ret;
            }

            sql = string.Empty;
            sql += "SELECT a.HistoryId";
            sql += "      ,i.KindName          AS KindName";
            sql += "      ,i.TagetCalorie      AS TagetCalorie";
            sql += "      ,i.Proteing          AS Protein";
            sql += "      ,i.Fatg              AS Fat";
            sql += "      ,i.CarboHydrateg     AS CarboHydrate";
            sql += "      ,i.Saltg             AS Salt";
            sql += "      ,j.KindName          AS SijiKindName";
            sql += "      ,j.TagetCalorie      AS SijiTagetCalorie";
            sql += "      ,j.Proteing          AS SijiProtein";
            sql += "      ,j.Fatg              AS SijiFat";
            sql += "      ,j.CarboHydrateg     AS SijiCarboHydrate";
            sql += "      ,j.Saltg             AS SijiSalt";
            sql += " FROM ((PrHistoryData a";
            sql += " LEFT  JOIN PrPromiseMealData i ON a.EnChange = i.PromiseMealId)";
            sql += " LEFT  JOIN PrPromiseMealData j ON a.HistoryId = j.HistoryId)";
            sql += " WHERE a.HistoryId = " + r_ID;

            try
            {
                using (cm = pg.GetCommand(sql))
                {
                    using (dr = cm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            dr.Read();
                            //データ取得
                            if (a_ret.EN設定区分 == 3)
                            {
                                a_ret.エネルギー設定 = DBService.GetString("SijiKindName", "", dr);
                                a_ret.目標エネルギー = DBService.GetDouble("SijiTagetCalorie", 0, dr);
                                a_ret.たんぱく質量 = DBService.GetDouble("SijiProtein", 0, dr);
                                a_ret.たんぱく質比 = 0;
                                a_ret.脂質量 = DBService.GetDouble("SijiFat", 0, dr);
                                a_ret.脂質比 = 0;
                                a_ret.炭水化物量 = DBService.GetDouble("SijiCarboHydrate", 0, dr);
                                a_ret.炭水化物比 = 0;
                                a_ret.塩分 = DBService.GetDouble("SijiSalt", 0, dr);
                            }
                            else
                            {
                                a_ret.エネルギー設定 = DBService.GetString("KindName", "", dr);
                                a_ret.目標エネルギー = DBService.GetDouble("TagetCalorie", 0, dr);
                                a_ret.たんぱく質量 = DBService.GetDouble("Protein", 0, dr);
                                a_ret.たんぱく質比 = 0;
                                a_ret.脂質量 = DBService.GetDouble("Fat", 0, dr);
                                a_ret.脂質比 = 0;
                                a_ret.炭水化物量 = DBService.GetDouble("CarboHydrate", 0, dr);
                                a_ret.炭水化物比 = 0;
                                a_ret.塩分 = DBService.GetDouble("Salt", 0, dr);
                            }
                        }

                        dr.Close();
                    }
                }
            }
            catch
            {
                return a_ret;
            }

            return a_ret;
        }

        /// <summary>
        /// メニューID配列を取得する
        /// </summary>
        /// <param name="r_ID">データユニークID</param>
        /// <returns>取得するデータ</returns>
        public int[] GetMenuIDList(long r_ID)
        {
            NpgsqlCommand cm;
            NpgsqlDataReader dr;
            PosGreService pg = new PosGreService();
            int[] a_intRet = new int[5];
            string sql = string.Empty;

            sql += "SELECT a.IngestionMenuId1";
            sql += "      ,a.IngestionMenuId2";
            sql += "      ,a.IngestionMenuId3";
            sql += "      ,a.IngestionMenuId4";
            sql += "      ,a.IngestionMenuId5";
            sql += " FROM  PrHistoryData a";
            sql += " WHERE a.HistoryId = " + r_ID;

            try
            {
                using (cm = pg.GetCommand(sql))
                {
                    using (dr = cm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            dr.Read();
                            a_intRet[0] = DBService.GetInt("IngestionMenuId1", -1, dr);
                            a_intRet[1] = DBService.GetInt("IngestionMenuId2", -1, dr);
                            a_intRet[2] = DBService.GetInt("IngestionMenuId3", -1, dr);
                            a_intRet[3] = DBService.GetInt("IngestionMenuId4", -1, dr);
                            a_intRet[4] = DBService.GetInt("IngestionMenuId5", -1, dr);
                        }

                        dr.Close();
                    }
                }

                return a_intRet;
            }
            catch
            {
                return a_intRet;
            }
        }

        /// <summary>
        /// 履歴リストを取得する
        /// </summary>
        /// <param name="r_hJoken">検索条件</param>
        /// <param name="r_intType">TYPE(0=栄養診断書入力 1=個別検査値)</param>
        /// <returns>取得したデータ</returns>
        public List<PrintHistoryList> GetHistoryList(PrintSearchData r_hJoken, int r_intType)
        {
            NpgsqlCommand cm;
            NpgsqlDataReader dr;
            PosGreService pg = new PosGreService();
            List<PrintHistoryList> ret = new List<PrintHistoryList>();
            string sql = string.Empty;

            //検索パターン
            switch (r_intType)
            {
                case 0:
                    {
                        sql += "SELECT c.PersonalInfoId, a.HistoryId, a.GuidanceDate, to_char(a.GuidanceDate, 'yyyy/mm/dd') AS Hizuke";
                        sql += "      ,c.Name           AS KName";
                        sql += "      ,CASE WHEN a.Inpatient = 1 THEN '入院' WHEN  a.Inpatient = 2 THEN  '外来' ELSE '' END AS InpatientKbn";
                        sql += "      ,CASE WHEN a.Adding = 1    THEN '加算' WHEN  a.Adding = 2    THEN  '非加算' ELSE '' END AS AddingKbn";
                        sql += "      ,d.DiseaseName    AS MainDiseaseName";
                        sql += "      ,e.DoctorName           AS TanDoctorName";
                        sql += "      ,f.NutritionistName    AS TanNutritionistName";
                        sql += " FROM ((((PrHistoryData a";
                        sql += " INNER JOIN PrPersonalInfoData c ON a.PersonalInfoId = c.PersonalInfoId)";
                        sql += " LEFT  JOIN PrDiseaseMaster d ON a.DiseaseId = d.DiseaseId)";
                        sql += " LEFT  JOIN PrDoctorMaster e ON a.DoctorId = e.DoctorId)";
                        sql += " LEFT  JOIN PrNutritionistMaster f ON a.NutritionistId = f.NutritionistId)";
                    }
                    break;
                case 1:
                    {
                        sql += "SELECT c.PersonalInfoId, a.HistoryId, a.GuidanceDate, to_char(b.InspectionDate, 'yyyy/mm/dd') AS Hizuke";
                        sql += "      ,c.Name           AS KName";
                        sql += "      ,CASE WHEN a.Inpatient = 1 THEN '入院' WHEN  a.Inpatient = 2 THEN  '外来' ELSE '' END AS InpatientKbn";
                        sql += "      ,CASE WHEN a.Adding = 1    THEN '加算' WHEN  a.Adding = 2    THEN  '非加算' ELSE '' END AS AddingKbn";
                        sql += "      ,d.DiseaseName    AS MainDiseaseName";
                        sql += "      ,e.DoctorName     AS TanDoctorName";
                        sql += "      ,f.NutritionistName           AS TanNutritionistName";
                        sql += " FROM (((((PrHistoryData a";
                        sql += " INNER JOIN PrInspectionDateData b ON a.HistoryId = b.HistoryId)";
                        sql += " INNER JOIN PrPersonalInfoData c ON a.PersonalInfoId = c.PersonalInfoId)";
                        sql += " LEFT  JOIN PrDiseaseMaster d ON a.DiseaseId = d.DiseaseId)";
                        sql += " LEFT  JOIN PrDoctorMaster e ON a.DoctorId = e.DoctorId)";
                        sql += " LEFT  JOIN PrNutritionistMaster f ON a.NutritionistId = f.NutritionistId)";
                    }
                    break;
            }

            sql += " WHERE c.DeleteFlg = false";

            //医師
            if (r_hJoken.医師ID != -1)
            {
                sql += " AND a.DoctorId = " + r_hJoken.医師ID;
            }

            //栄養管理士
            if (r_hJoken.栄養士ID != -1)
            {
                sql += " AND a.NutritionistId = " + r_hJoken.栄養士ID;
            }

            //患者
            if (r_hJoken.患者ID != -1)
            {
                sql += " AND a.PersonalInfoId = " + r_hJoken.患者ID;
            }

            //病名
            if (r_hJoken.病名ID != -1)
            {
                sql += " AND a.DiseaseId = " + r_hJoken.病名ID;
            }

            switch (r_intType)
            {
                case 0:
                    {
                        if (r_hJoken.日付FROM != DateTime.MinValue)
                        {
                            sql += " AND a.GuidanceDate >= " + DBService.GetSqlDate(r_hJoken.日付FROM.ToString("yyyy/MM/dd"));
                        }

                        if (r_hJoken.日付To != DateTime.MinValue)
                        {
                            sql += " AND a.GuidanceDate <= " + DBService.GetSqlDate(r_hJoken.日付To.ToString("yyyy/MM/dd"));
                        }
                    }
                    break;
                case 1:
                    {
                        if (r_hJoken.日付FROM != DateTime.MinValue)
                        {
                            sql += " AND b.InspectionDate >= " + DBService.GetSqlDate(r_hJoken.日付FROM.ToString("yyyy/MM/dd"));
                        }

                        if (r_hJoken.日付To != DateTime.MinValue)
                        {
                            sql += " AND b.InspectionDate <= " + DBService.GetSqlDate(r_hJoken.日付To.ToString("yyyy/MM/dd"));
                        }
                    }
                    break;
            }

            //年齢条件: the birth date is kept only in the converted table, so the age at the guidance
            // date is worked out from it after the read, as PersonalSearch does.
            List<KeyValuePair<int, DateTime>> ageKeys = new List<KeyValuePair<int, DateTime>>();

            //指導回数
            if (r_hJoken.指導回数 != -1)
            {
                sql += " AND a.GuidanceNum = " + r_hJoken.指導回数;
            }

            //入院外来区分
            if (r_hJoken.入院外来区分 != -1)
            {
                sql += " AND a.Inpatient = " + r_hJoken.入院外来区分;
            }

            //加算非加算区分
            if (r_hJoken.加算非加算区分 != -1)
            {
                sql += " AND a.Adding = " + r_hJoken.加算非加算区分;
            }

            //並び順を入れる
            switch (r_intType)
            {
                case 0:
                    {
                        sql += " ORDER BY a.GuidanceDate, c.Name";
                    }
                    break;
                case 1:
                    {
                        sql += " ORDER BY b.InspectionDate, c.Name";
                    }
                    break;
            }

            try
            {
                using (cm = pg.GetCommand(sql))
                {
                    using (dr = cm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                PrintHistoryList team = new PrintHistoryList();
                                //データ取得
                                team.個人情報データID = DBService.GetInt("PersonalInfoId", 0, dr);
                                team.日付 = DBService.GetString("Hizuke", "", dr);
                                team.患者名 = DBService.GetString("KName", "", dr);
                                team.主病名 = DBService.GetString("MainDiseaseName", "", dr);
                                team.担当医師 = DBService.GetString("TanDoctorName", "", dr);
                                team.担当管理栄養士 = DBService.GetString("TanNutritionistName", "", dr);
                                team.入院外来 = DBService.GetString("InpatientKbn", "", dr);
                                team.加算非加算 = DBService.GetString("AddingKbn", "", dr);
                                ret.Add(team);
                                ageKeys.Add(new KeyValuePair<int, DateTime>(DBService.GetInt("HistoryId", 0, dr), DBService.GetDateTime("GuidanceDate", DateTime.MinValue, dr)));
                            }
                        }

                        dr.Close();
                    }
                }

                if (r_hJoken.年齢From != -1 || r_hJoken.年齢To != -1)
                {
                    for (int i = ret.Count - 1; i >= 0; i--)
                    {
                        string postno = "", adr = "", umare = "", tel = "", mobiletel = "", fax = "", mail = "";
                        BLogic.PrNameConvertManager.GetHistryConvert(NMService.isGroupId, ageKeys[i].Key, ref postno, ref adr, ref umare, ref tel, ref mobiletel, ref fax, ref mail);
                        int age = 0;
                        if (umare.Length > 0)
                        {
                            DateTime birthday = DateTime.Parse(umare);
                            age = Forms.PersonalSearch.IntCalcAge(birthday.Year.ToString(), birthday.Month.ToString(), birthday.Day.ToString(), ageKeys[i].Value);
                        }
                        if ((r_hJoken.年齢From != -1 && age < r_hJoken.年齢From) || (r_hJoken.年齢To != -1 && age > r_hJoken.年齢To))
                        {
                            ret.RemoveAt(i);
                        }
                    }
                }

                return ret;
            }
            catch
            {
                return ret;
            }
        }

        /// <summary>
        /// 検査基準値リストを取得する
        /// </summary>
        /// <returns>検索したデータ</returns>
        public List<PrintKensaKijuntiList> GetKensaKijuntiList()
        {
            NpgsqlCommand cm;
            NpgsqlDataReader dr;
            PosGreService pg = new PosGreService();
            List<PrintKensaKijuntiList> ret = new List<PrintKensaKijuntiList>();
            string sql = string.Empty;

            int LaboratoryID = 0;

            try
            {
                sql = "SELECT COUNT(*) AS RecNum FROM PrInspectionDateData";
                using (cm = pg.GetCommand(sql))
                {
                    using (dr = cm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                LaboratoryID = DBService.GetInt("RecNum", 0, dr);
                            }
                        }
                    }
                }
            }
            catch
            {
                return ret;
            }


            //まだ未入力の場合は、ID 0 の基準値を使用する
            if (LaboratoryID != 0)
            {
                //最新の検査履歴IDを取得する
                try
                {
                    sql = "SELECT InspectionDateId,HistoryId,InspectionDate FROM PrInspectionDateData ORDER BY InspectionDate desc, HistoryId DESC";
                    using (cm = pg.GetCommand(sql))
                    {
                        using (dr = cm.ExecuteReader())
                        {
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    LaboratoryID = DBService.GetInt("InspectionDateId", 0, dr);
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    return ret;
                }

            }

            sql = "SELECT * FROM PrLaboratoryData";
            sql += " WHERE LaboratoryDateId = " + LaboratoryID;
            sql += " ORDER BY LaboratoryId";

            try
            {
                using (cm = pg.GetCommand(sql))
                {
                    using (dr = cm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                for (int index = 1; index <= 25; index++)
                                {
                                    PrintKensaKijuntiList team = new PrintKensaKijuntiList();
                                    //データ取得
                                    team.項目番号 = DBService.GetInt("ItemNo" + index, 0, dr);
                                    team.項目名 = DBService.GetString("ItemName" + index, "", dr);
                                    team.単位 = DBService.GetString("Tani" + index, "", dr);
                                    team.基準値下限 = DBService.GetString("LowLimit" + index, "", dr);
                                    team.基準値上限 = DBService.GetString("UpperLimit" + index, "", dr);
                                    team.コメント = DBService.GetString("Comment" + index, "", dr);
                                    team.反映フラグ = DBService.GetBool("ReflectFlg" + index, false, dr);
                                    ret.Add(team);
                                }
                            }
                        }

                        dr.Close();
                    }
                }
                return ret;
            }
            catch
            {
                return ret;
            }
        }

        /// <summary>
        /// 食生活習慣を取得する
        /// </summary>
        /// <returns>取得するデータ</returns>
        public List<PrintSyokuSyukan> GetSyokuSyukan()
        {
            NpgsqlCommand cm;
            NpgsqlDataReader dr;
            PosGreService pg = new PosGreService();
            List<PrintSyokuSyukan> ret = new List<PrintSyokuSyukan>();
            string sql = string.Empty;

            sql = "SELECT * FROM PrFoodHabitMaster";
            sql += " ORDER BY PrFoodHabitMaster.No";

            try
            {
                using (cm = pg.GetCommand(sql))
                {
                    using (dr = cm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                PrintSyokuSyukan team = new PrintSyokuSyukan();
                                //データ取得
                                team.設問 = DBService.GetString("Question", "", dr);
                                team.回答1 = DBService.GetString("Answer1", "", dr);
                                team.回答2 = DBService.GetString("Answer2", "", dr);
                                team.回答3 = DBService.GetString("Answer3", "", dr);
                                team.回答4 = DBService.GetString("Answer4", "", dr);
                                ret.Add(team);
                            }
                        }

                        dr.Close();
                    }
                }
                return ret;
            }
            catch
            {
                return ret;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>使用されているリソースに後処理を実行します。</summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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

        ~PersonalPrintDataDL()
        {
            this.Dispose(false);
        }
    }
}
