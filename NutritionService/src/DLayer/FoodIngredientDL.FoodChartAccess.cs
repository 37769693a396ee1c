using Npgsql;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace NutritionService.DLayer
{
    /// <summary>
    /// 食品成分表（FoodIngredientChart）のデータレイヤ。栄養成分は Tomato, Fatty, Amino, Car の各データレイヤから取る。
    /// </summary>
    internal partial class FoodIngredientDL : IDisposable
    {
        private bool disposed = false;

        #region 食品の取得
        /// <summary>
        /// 食品IDで食品を取得（無ければ null）
        /// </summary>
        public FoodIngredient GetItem(int foodId)
        {
            List<FoodIngredient> list = GetFoodList(" WHERE FoodIngredientChart.FoodID = @p", foodId);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 食品番号で食品を取得（無ければ null）
        /// </summary>
        public FoodIngredient GetItem(string foodNumber)
        {
            List<FoodIngredient> list = GetFoodList(" WHERE FoodIngredientChart.FoodNumber = @p", foodNumber ?? "");
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 食品番号の一覧（"('A', 'B')" の形）の食品を取得
        /// </summary>
        public List<FoodIngredient> GetItemAll(string FoodNumberAll)
        {
            return GetFoodList(" WHERE FoodIngredientChart.FoodNumber IN " + FoodNumberAll, null);
        }

        /// <summary>
        /// 食品群の食品を並び順（IndxNo）で取得。食品群が空白なら全食品。
        /// </summary>
        public List<FoodIngredient> GetIngradientList(string strFoodGroup)
        {
            if (NMService.IsNumeric(strFoodGroup))
            {
                return GetFoodList(" WHERE FoodIngredientChart.FoodGroupID = @p", NMService.ConvertToInt(strFoodGroup));
            }
            return GetFoodList("", null);
        }

        /// <summary>
        /// 食品検索：食品番号（前方一致）、食品群（-1 は全て）、ふりがな・食品名（部分一致）
        /// </summary>
        public List<FoodIngredient> GetListDetail(string Foodnumber, int FoodGroupID, string Furigana)
        {
            string strWhere = " WHERE COALESCE(FoodIngredientChart.FoodNumber, '') LIKE @p";
            strWhere += " AND (@group < 0 OR FoodIngredientChart.FoodGroupID = @group)";
            strWhere += " AND (COALESCE(FoodIngredientChart.Furigana, '') LIKE @name OR COALESCE(FoodIngredientChart.FoodName, '') LIKE @name)";

            NpgsqlParameter[] extra = {
                new NpgsqlParameter("@group", FoodGroupID),
                new NpgsqlParameter("@name", "%" + LikeValue(Furigana) + "%") };
            return GetFoodList(strWhere, LikeValue(Foodnumber) + "%", extra);
        }

        /// <summary>
        /// LIKE の検索値（「\」「%」「_」をエスケープ）
        /// </summary>
        private static string LikeValue(string value)
        {
            return (value ?? "").Trim().Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        }

        /// <summary>
        /// 食品区分の設定画面用：食品群（0以下は全て）、食品区分（0以下は全て）で絞った食品
        /// </summary>
        public List<FoodIngredient> GetFoodKbnList(int foodKbnID, int GroupCode)
        {
            string strWhere = " WHERE (@p <= 0 OR FoodIngredientChart.FoodGroupID = @p)";
            strWhere += " AND (@kbn <= 0 OR @kbn IN (FoodKbnID1, FoodKbnID2, FoodKbnID3, FoodKbnID4, FoodKbnID5, FoodKbnID6, FoodKbnID7,";
            strWhere += " FoodKbnID8, FoodKbnID9, FoodKbnID10, FoodKbnID11, FoodKbnID12, FoodKbnID13, FoodKbnID14, FoodKbnID15,";
            strWhere += " FoodKbnID16, FoodKbnID17, FoodKbnID18, FoodKbnID19, FoodKbnID20))";
            return GetFoodList(strWhere, GroupCode, new NpgsqlParameter("@kbn", foodKbnID));
        }

        /// <summary>
        /// 食品成分表の全件（並び順）
        /// </summary>
        public DataTable GetData()
        {
            return DBService.SelectSQL("SELECT * FROM FoodIngredientChart ORDER BY IndxNo, FoodNumber");
        }

        private List<FoodIngredient> GetFoodList(string strWhere, object param, params NpgsqlParameter[] extra)
        {
            PosGreService pgs = new PosGreService();
            List<FoodIngredient> list = new List<FoodIngredient>();
            string strSql = "SELECT FoodIngredientChart.*, FoodGroup.FoodGroupName";
            strSql += " FROM FoodIngredientChart LEFT JOIN FoodGroup ON FoodIngredientChart.FoodGroupID = FoodGroup.FoodGroupID";
            strSql += strWhere + " ORDER BY FoodIngredientChart.IndxNo, FoodIngredientChart.FoodNumber";

            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand(strSql))
                {
                    if (param != null)
                    {
                        cmd.Parameters.AddWithValue("@p", param);
                    }
                    cmd.Parameters.AddRange(extra);
                    using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
                    {
                        while (dtrRecord.Read())
                        {
                            list.Add(FillDataRecord(dtrRecord));
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return list;
        }

        private FoodIngredient FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            FoodIngredient food = new FoodIngredient();
            food.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);
            food.IndxNo = DBService.GetInt("IndxNo", 0, r_dtrRecord);
            food.FourthFoodNumber = DBService.GetString("FourthFoodNumber", "", r_dtrRecord);
            food.FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord);
            food.FoodGroupID = DBService.GetInt("FoodGroupID", 0, r_dtrRecord);
            food.GroupName = DBService.GetString("GroupName", "", r_dtrRecord);
            food.FoodName = DBService.GetString("FoodName", "", r_dtrRecord);
            food.IngradientName = DBService.GetString("IngredientName", "", r_dtrRecord);
            food.Furigana = DBService.GetString("Furigana", "", r_dtrRecord);
            food.ScrapageRate = DBService.GetDouble("ScrappageRate", 0, r_dtrRecord);
            food.WeightchngRate = DBService.GetDouble("WeightChangeRate", 0, r_dtrRecord);
            food.Allergy = DBService.GetInt("Allergy", 0, r_dtrRecord);
            food.Classification = DBService.GetInt("ClassificationID", 0, r_dtrRecord);
            food.Weight = DBService.GetDouble("Weight", 0, r_dtrRecord);
            food.StandardUnitID = DBService.GetInt("StandardUnitID", 0, r_dtrRecord);
            food.Bikou = DBService.GetString("Bikou", "", r_dtrRecord);
            for (int i = 0; i < 20; i++)
            {
                food.FoodKbnID[i] = DBService.GetInt("FoodKbnID" + (i + 1), 0, r_dtrRecord);
            }
            food.FoodGroup.FoodGroupID = food.FoodGroupID;
            food.FoodGroup.FoodGroupName = DBService.GetString("FoodGroupName", "", r_dtrRecord);
            food.FoodStandardUnit.FoodID = food.FoodID;
            food.FoodStandardUnit.FoodNumber = food.FoodNumber;
            food.FoodStandardUnit.FoodName = food.FoodName;
            food.FoodStandardUnit.StandardUnitID = food.StandardUnitID;
            return food;
        }
        #endregion

        #region 食品ID・番号・食品群・廃棄率
        /// <summary>
        /// 食品番号から食品IDを取得（無ければ 0）
        /// </summary>
        public int GetFoodId(string FoodNo)
        {
            return NMService.ConvertToInt(Convert.ToString(GetValue("SELECT FoodID FROM FoodIngredientChart WHERE FoodNumber = @p", FoodNo ?? "")));
        }

        /// <summary>
        /// 食品番号の一覧から食品IDの一覧を取得（見つからない番号は 0）
        /// </summary>
        public List<int> GetFoodId(List<string> FoodNo)
        {
            List<int> list = new List<int>();
            foreach (string no in FoodNo)
            {
                list.Add(GetFoodId(no));
            }
            return list;
        }

        /// <summary>
        /// 食品IDから食品番号を取得（無ければ空白）
        /// </summary>
        public string GetFoodNumber(int FoodID)
        {
            return Convert.ToString(GetValue("SELECT FoodNumber FROM FoodIngredientChart WHERE FoodID = @p", FoodID));
        }

        /// <summary>
        /// 食品IDから食品群IDを取得（無ければ 0）
        /// </summary>
        public int GetFoodGroupID(int foodId)
        {
            return NMService.ConvertToInt(Convert.ToString(GetValue("SELECT FoodGroupID FROM FoodIngredientChart WHERE FoodID = @p", foodId)));
        }

        /// <summary>
        /// 四訂食品番号に対応する食品IDを取得（無ければ 0）
        /// </summary>
        public int GetCorrespondenceFoodID(string fourthFoodNumber)
        {
            return NMService.ConvertToInt(Convert.ToString(GetValue("SELECT FoodID FROM FoodIngredientChart WHERE FourthFoodNumber = @p", fourthFoodNumber ?? "")));
        }

        /// <summary>
        /// 食品番号の廃棄率を取得（無ければ 0）
        /// </summary>
        public double GetScrappage(string strFoodCode)
        {
            return NMService.ConvertToDouble(Convert.ToString(GetValue("SELECT ScrappageRate FROM FoodIngredientChart WHERE FoodNumber = @p", strFoodCode ?? "")));
        }

        /// <summary>
        /// 条件に合う食品があるか
        /// </summary>
        public bool SearchItems(string Qry)
        {
            return Convert.ToInt64(GetValue("SELECT COUNT(*) FROM FoodIngredientChart WHERE " + Qry, null) ?? 0L) > 0;
        }

        /// <summary>
        /// 食品ID・標準単位IDの食品があるか
        /// </summary>
        public bool Exist(int foodID, int StdUnitID)
        {
            return Convert.ToInt64(GetValue("SELECT COUNT(*) FROM FoodIngredientChart WHERE FoodID = @p AND StandardUnitID = @unit", foodID, new NpgsqlParameter("@unit", StdUnitID)) ?? 0L) > 0;
        }

        /// <summary>
        /// 食品IDの廃棄率・重量変化率を取得し、廃棄率を返す
        /// </summary>
        public double GetScrappageRate(ref double ScrappageRate, ref double WeightChangeRate, int FoodId)
        {
            return GetRates(ref ScrappageRate, ref WeightChangeRate, "FoodID", FoodId);
        }

        /// <summary>
        /// 食品番号の廃棄率・重量変化率を取得し、廃棄率を返す
        /// </summary>
        public double GetScrappageRate(ref double ScrappageRate, ref double WeightChangeRate, string FoodNumber)
        {
            return GetRates(ref ScrappageRate, ref WeightChangeRate, "FoodNumber", FoodNumber ?? "");
        }

        /// <summary>
        /// 食品IDごとの廃棄率・重量変化率を一覧に追加する（見つかった食品だけ code に追加）
        /// </summary>
        public List<double> GetScrappageRate(ref List<double> ScrappageRate, ref List<double> WeightChangeRate, ref List<int> code, List<int> FoodId)
        {
            foreach (int id in FoodId)
            {
                double sr = 0, wcr = 0;
                if (GetRates(ref sr, ref wcr, "FoodID", id) >= 0)
                {
                    ScrappageRate.Add(sr);
                    WeightChangeRate.Add(wcr);
                    code.Add(id);
                }
            }
            return ScrappageRate;
        }

        /// <summary>
        /// 食品番号ごとの廃棄率・重量変化率を一覧に追加する（見つかった食品だけ code に追加）
        /// </summary>
        public List<double> GetScrappageRate(ref List<double> ScrappageRate, ref List<double> WeightChangeRate, ref List<string> code, List<string> FoodNumber)
        {
            foreach (string no in FoodNumber)
            {
                double sr = 0, wcr = 0;
                if (GetRates(ref sr, ref wcr, "FoodNumber", no ?? "") >= 0)
                {
                    ScrappageRate.Add(sr);
                    WeightChangeRate.Add(wcr);
                    code.Add(no);
                }
            }
            return ScrappageRate;
        }

        /// <summary>
        /// 食品番号の一覧（"('A', 'B')" の形）の廃棄率・重量変化率を一度に取得し、件数を返す
        /// </summary>
        public double GetScrappageRateAll(ref List<double> ScrappageRateList, ref List<double> WeightChangeRateList, ref List<string> rNumber, string FoodNumber)
        {
            PosGreService pgs = new PosGreService();
            int count = 0;
            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand("SELECT FoodNumber, ScrappageRate, WeightChangeRate FROM FoodIngredientChart WHERE FoodNumber IN " + FoodNumber))
                using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
                {
                    while (dtrRecord.Read())
                    {
                        rNumber.Add(DBService.GetString("FoodNumber", "", dtrRecord));
                        ScrappageRateList.Add(DBService.GetDouble("ScrappageRate", 0, dtrRecord));
                        WeightChangeRateList.Add(DBService.GetDouble("WeightChangeRate", 0, dtrRecord));
                        count++;
                    }
                    dtrRecord.Close();
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return count;
        }

        /// <summary>
        /// 廃棄率・重量変化率を取得。見つからなければ -1 を返し、値は変えない。
        /// </summary>
        private double GetRates(ref double ScrappageRate, ref double WeightChangeRate, string keyName, object key)
        {
            PosGreService pgs = new PosGreService();
            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand("SELECT ScrappageRate, WeightChangeRate FROM FoodIngredientChart WHERE " + keyName + " = @p"))
                {
                    cmd.Parameters.AddWithValue("@p", key);
                    using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            ScrappageRate = DBService.GetDouble("ScrappageRate", 0, dtrRecord);
                            WeightChangeRate = DBService.GetDouble("WeightChangeRate", 0, dtrRecord);
                            return ScrappageRate;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return -1;
        }

        private object GetValue(string strSql, object param, params NpgsqlParameter[] extra)
        {
            PosGreService pgs = new PosGreService();
            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand(strSql))
                {
                    if (param != null)
                    {
                        cmd.Parameters.AddWithValue("@p", param);
                    }
                    cmd.Parameters.AddRange(extra);
                    object value = cmd.ExecuteScalar();
                    return value == DBNull.Value ? null : value;
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return null;
            }
        }
        #endregion

        #region 食品区分
        /// <summary>
        /// 全食種（1～20）の食品区分一覧
        /// </summary>
        public List<FoodKbnGroupData> GetFoodKbnGroupList()
        {
            List<FoodKbnGroupData> list = new List<FoodKbnGroupData>();
            for (int groupId = 1; groupId <= 20; groupId++)
            {
                list.AddRange(GetFoodKbnGroupList(groupId));
            }
            return list;
        }

        /// <summary>
        /// 食種（1～20）で食品に使われている食品区分（食品区分マスタの名称付き）
        /// </summary>
        public List<FoodKbnGroupData> GetFoodKbnGroupList(int GroupId)
        {
            PosGreService pgs = new PosGreService();
            List<FoodKbnGroupData> list = new List<FoodKbnGroupData>();
            if (GroupId < 1 || GroupId > 20)
            {
                return list;
            }
            string strSql = "SELECT FoodKbnMaster.FoodKbnMasterID, FoodKbnMaster.FoodKbnName FROM FoodKbnMaster";
            strSql += " WHERE " + DBService.GetWhereGroupCode("FoodKbnMaster");
            strSql += " AND FoodKbnMaster.FoodKbnMasterID IN (SELECT FoodKbnID" + GroupId + " FROM FoodIngredientChart)";
            strSql += " ORDER BY FoodKbnMaster.SortID, FoodKbnMaster.FoodKbnMasterID";
            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand(strSql))
                using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
                {
                    while (dtrRecord.Read())
                    {
                        list.Add(new FoodKbnGroupData()
                        {
                            FoodKbnGroupId = GroupId,
                            FoodKbnId = DBService.GetInt("FoodKbnMasterID", 0, dtrRecord),
                            FoodKbnName = DBService.GetString("FoodKbnName", "", dtrRecord),
                        });
                    }
                    dtrRecord.Close();
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return list;
        }

        /// <summary>
        /// 食品番号ごとに食品区分（FoodKbnID1～20）を更新し、更新した件数を返す
        /// </summary>
        public int SaveFoodKbn(List<FoodIngredient> foodingredientList)
        {
            PosGreService pgs = new PosGreService();
            int count = 0;
            string strSql = "UPDATE FoodIngredientChart SET ";
            for (int i = 1; i <= 20; i++)
            {
                strSql += "FoodKbnID" + i + " = @k" + i + ", ";
            }
            strSql += "UpdateDate = now(), UpdateUser = @user WHERE FoodNumber = @p";
            try
            {
                foreach (FoodIngredient food in foodingredientList)
                {
                    using (NpgsqlCommand cmd = pgs.GetCommand(strSql))
                    {
                        for (int i = 1; i <= 20; i++)
                        {
                            cmd.Parameters.AddWithValue("@k" + i, i <= food.FoodKbnID.Length ? food.FoodKbnID[i - 1] : 0);
                        }
                        cmd.Parameters.AddWithValue("@user", NMService.isUserId);
                        cmd.Parameters.AddWithValue("@p", food.FoodNumber ?? "");
                        count += cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
            return count;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 食品を保存する。食品IDが 0 以下なら新しい食品ID（食品IDカウンタ）で追加し、あれば更新する。
        /// </summary>
        /// <returns>食品ID（失敗したとき -1）</returns>
        public int Save(string pGroupCode, FoodIngredient foodIngredient)
        {
            if (foodIngredient.FoodID <= 0 || GetItem(foodIngredient.FoodID) == null)
            {
                if (foodIngredient.FoodID <= 0)
                {
                    using (ContlorDL contlor = new ContlorDL())
                    {
                        foodIngredient.FoodID = contlor.GetContolor(pGroupCode, "FoodID");
                    }
                    if (foodIngredient.FoodID <= 0)
                    {
                        return -1;
                    }
                }
                return Insert(foodIngredient) ? foodIngredient.FoodID : -1;
            }
            return Update(foodIngredient) ? foodIngredient.FoodID : -1;
        }

        /// <summary>
        /// CSV取込みの食品を保存する（食品番号が既にあれば更新）。食品IDを返す。
        /// </summary>
        public int SaveFoodIngredientCSV(FoodIngredient foodIngredient)
        {
            foodIngredient.FoodID = GetFoodId(foodIngredient.FoodNumber);
            return Save(NMService.isGroupId, foodIngredient);
        }

        /// <summary>
        /// 食品の標準単位（FoodStandardUnit）を保存する。単位IDが 0 以下なら新しいIDで追加する。
        /// </summary>
        /// <returns>食品単位ID（失敗したとき -1）</returns>
        public int SaveFoodStandardUnit(string pGroupCode, FoodIngredient foodIngredient)
        {
            FoodStandardUnit unit = foodIngredient.FoodStandardUnit;
            string strSql;
            if (unit.FoodStandardUnitID <= 0)
            {
                using (ContlorDL contlor = new ContlorDL())
                {
                    unit.FoodStandardUnitID = contlor.GetContolor(pGroupCode, "FoodStandardUnitID");
                }
                if (unit.FoodStandardUnitID <= 0)
                {
                    return -1;
                }
                strSql = "INSERT INTO FoodStandardUnit (FoodStandardUnitID, FoodID, StandardUnitID, StandardQuantity" + DBService.GetSqlInsertName() + ")";
                strSql += " VALUES (@id, @food, @unit, @quantity" + DBService.GetSqlInsertAdd() + ")";
            }
            else
            {
                strSql = "UPDATE FoodStandardUnit SET FoodID = @food, StandardUnitID = @unit, StandardQuantity = @quantity" + DBService.GetSqlUpdateAdd();
                strSql += " WHERE FoodStandardUnitID = @id";
            }
            PosGreService pgs = new PosGreService();
            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand(strSql))
                {
                    cmd.Parameters.AddWithValue("@id", unit.FoodStandardUnitID);
                    cmd.Parameters.AddWithValue("@food", unit.FoodID);
                    cmd.Parameters.AddWithValue("@unit", unit.StandardUnitID);
                    cmd.Parameters.AddWithValue("@quantity", unit.StandardQuantity);
                    cmd.ExecuteNonQuery();
                }
                return unit.FoodStandardUnitID;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }

        private bool Insert(FoodIngredient food)
        {
            string strSql = "INSERT INTO FoodIngredientChart (FoodID, IndxNo, FourthFoodNumber, FoodNumber, FoodGroupID, GroupName, FoodName,";
            strSql += " IngredientName, Furigana, ScrappageRate, WeightChangeRate, Allergy, ClassificationID, Weight, StandardUnitID, Bikou, OrgCode";
            strSql += DBService.GetSqlInsertName() + ")";
            strSql += " VALUES (@FoodID, @IndxNo, @FourthFoodNumber, @FoodNumber, @FoodGroupID, @GroupName, @FoodName,";
            strSql += " @IngredientName, @Furigana, @ScrappageRate, @WeightChangeRate, @Allergy, @ClassificationID, @Weight, @StandardUnitID, @Bikou, @OrgCode";
            strSql += DBService.GetSqlInsertAdd() + ")";
            return Execute(strSql, food);
        }

        private bool Update(FoodIngredient food)
        {
            string strSql = "UPDATE FoodIngredientChart SET IndxNo = @IndxNo, FourthFoodNumber = @FourthFoodNumber, FoodNumber = @FoodNumber,";
            strSql += " FoodGroupID = @FoodGroupID, GroupName = @GroupName, FoodName = @FoodName, IngredientName = @IngredientName,";
            strSql += " Furigana = @Furigana, ScrappageRate = @ScrappageRate, WeightChangeRate = @WeightChangeRate, Allergy = @Allergy,";
            strSql += " ClassificationID = @ClassificationID, Weight = @Weight, StandardUnitID = @StandardUnitID, Bikou = @Bikou";
            strSql += DBService.GetSqlUpdateAdd() + " WHERE FoodID = @FoodID";
            return Execute(strSql, food);
        }

        private bool Execute(string strSql, FoodIngredient food)
        {
            PosGreService pgs = new PosGreService();
            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand(strSql))
                {
                    cmd.Parameters.AddWithValue("@FoodID", food.FoodID);
                    cmd.Parameters.AddWithValue("@IndxNo", food.IndxNo);
                    cmd.Parameters.AddWithValue("@FourthFoodNumber", food.FourthFoodNumber ?? "");
                    cmd.Parameters.AddWithValue("@FoodNumber", food.FoodNumber ?? "");
                    cmd.Parameters.AddWithValue("@FoodGroupID", food.FoodGroupID);
                    cmd.Parameters.AddWithValue("@GroupName", food.GroupName ?? "");
                    cmd.Parameters.AddWithValue("@FoodName", food.FoodName ?? "");
                    cmd.Parameters.AddWithValue("@IngredientName", food.IngradientName ?? "");
                    cmd.Parameters.AddWithValue("@Furigana", food.Furigana ?? "");
                    cmd.Parameters.AddWithValue("@ScrappageRate", food.ScrapageRate);
                    cmd.Parameters.AddWithValue("@WeightChangeRate", food.WeightchngRate);
                    cmd.Parameters.AddWithValue("@Allergy", food.Allergy);
                    cmd.Parameters.AddWithValue("@ClassificationID", food.Classification);
                    cmd.Parameters.AddWithValue("@Weight", food.Weight);
                    cmd.Parameters.AddWithValue("@StandardUnitID", food.StandardUnitID);
                    cmd.Parameters.AddWithValue("@Bikou", food.Bikou ?? "");
                    cmd.Parameters.AddWithValue("@OrgCode", NMService.OrgCode ?? "");
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return false;
            }
        }
        #endregion

        #region 栄養成分
        /// <summary>
        /// 食品番号の100gあたりの栄養成分（トマト・脂肪酸・アミノ酸・炭水化物）
        /// </summary>
        public bool GetItems(string foodNumber, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar)
        {
            return GetItems(GetFoodId(foodNumber), ref foodIngredientTomato, ref foodIngredientFatty, ref foodIngredientAmino, ref foodIngredientCar);
        }

        /// <summary>
        /// 食品IDの100gあたりの栄養成分（トマト・脂肪酸・アミノ酸・炭水化物）
        /// </summary>
        public bool GetItems(int foodID, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar)
        {
            if (!GetItems(foodID, ref foodIngredientTomato, ref foodIngredientFatty))
            {
                return false;
            }
            using (FoodIngredientAminoDL dl = new FoodIngredientAminoDL())
            {
                foodIngredientAmino = dl.GetItem(foodID, 1) ?? new FoodIngredientAmino();
            }
            using (FoodIngredientCarDL dl = new FoodIngredientCarDL())
            {
                foodIngredientCar = dl.GetItem(foodID, 1) ?? new FoodIngredientCar();
            }
            return true;
        }

        /// <summary>
        /// 食品番号の100gあたりの栄養成分（トマト・脂肪酸・炭水化物）
        /// </summary>
        public bool GetItems(string foodNumber, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientCar IngredientCar)
        {
            int foodID = GetFoodId(foodNumber);
            if (!GetItems(foodID, ref foodIngredientTomato, ref foodIngredientFatty))
            {
                return false;
            }
            using (FoodIngredientCarDL dl = new FoodIngredientCarDL())
            {
                IngredientCar = dl.GetItem(foodID, 1) ?? new FoodIngredientCar();
            }
            return true;
        }

        /// <summary>
        /// 食品IDの100gあたりの栄養成分（トマト・脂肪酸）。食品が無ければ false。
        /// </summary>
        public bool GetItems(int foodID, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty)
        {
            FoodIngredientTomato tomato;
            using (FoodIngredientTomatoDL dl = new FoodIngredientTomatoDL())
            {
                tomato = foodID > 0 ? dl.GetItem(foodID, 1) : null;
            }
            if (tomato == null)
            {
                return false;
            }
            foodIngredientTomato = tomato;
            using (FoodIngredientFattyDL dl = new FoodIngredientFattyDL())
            {
                foodIngredientFatty = dl.GetItem(foodID, 1) ?? new FoodIngredientFatty();
            }
            return true;
        }

        /// <summary>
        /// 食品番号の栄養成分を、廃棄率・重量変化率で補正した100gあたりの値で取得
        /// </summary>
        /// <param name="scrappage">廃棄率を使う（1）</param>
        /// <param name="WeightChange">重量変化率を使う（1）</param>
        public bool GetItems(string foodNumber, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar, int scrappage, int WeightChange)
        {
            if (!GetItems(foodNumber, ref foodIngredientTomato, ref foodIngredientFatty, ref foodIngredientAmino, ref foodIngredientCar))
            {
                return false;
            }
            double retu = GetRetu(foodNumber, scrappage, WeightChange);
            using (FoodIngredientTomatoDL dl = new FoodIngredientTomatoDL())
            {
                foodIngredientTomato = dl.GetItem(foodIngredientTomato, 100, retu);
            }
            using (FoodIngredientFattyDL dl = new FoodIngredientFattyDL())
            {
                foodIngredientFatty = dl.GetItem(foodIngredientFatty, 100, retu);
            }
            using (FoodIngredientAminoDL dl = new FoodIngredientAminoDL())
            {
                foodIngredientAmino = dl.GetItem(foodIngredientAmino, 100, retu);
            }
            foodIngredientCar = GetCar(foodNumber, scrappage, WeightChange) ?? new FoodIngredientCar();
            return true;
        }

        /// <summary>
        /// 食品番号のトマト成分を、廃棄率・重量変化率で補正した100gあたりの値で取得
        /// </summary>
        public bool GetTomatoItems(string foodNumber, ref FoodIngredientTomato foodIngredientTomato, int scrappage, int WeightChange)
        {
            FoodIngredientTomato tomato;
            using (FoodIngredientTomatoDL dl = new FoodIngredientTomatoDL())
            {
                tomato = dl.GetItem(foodNumber, 1);
                if (tomato == null)
                {
                    return false;
                }
                foodIngredientTomato = dl.GetItem(tomato, 100, GetRetu(foodNumber, scrappage, WeightChange));
            }
            return true;
        }

        /// <summary>
        /// 食品一覧の100gあたりの栄養成分の合計（トマト・脂肪酸・アミノ酸・炭水化物）
        /// </summary>
        public bool GetItems(List<FoodIngredient> foodIngredientList, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar)
        {
            if (!GetItems(foodIngredientList, ref foodIngredientTomato, ref foodIngredientFatty))
            {
                return false;
            }
            using (FoodIngredientAminoDL dl = new FoodIngredientAminoDL())
            {
                foodIngredientAmino = dl.GetItem(foodIngredientList) ?? new FoodIngredientAmino();
            }

            // 炭水化物は一件ずつ読みながら集計する
            FoodIngredientCar car = null;
            PosGreService pgs = new PosGreService();
            try
            {
                foreach (FoodIngredient food in foodIngredientList)
                {
                    using (NpgsqlCommand cmd = pgs.GetCommand(GetCarQuery("FoodIngredientChart.FoodID")))
                    {
                        cmd.Parameters.AddWithValue("@p", food.FoodID);
                        using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
                        {
                            if (dtrRecord.Read())
                            {
                                car = FillDataRecordCar(dtrRecord, car);
                            }
                            dtrRecord.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            foodIngredientCar = car ?? new FoodIngredientCar();
            return true;
        }

        /// <summary>
        /// 食品一覧の100gあたりの栄養成分の合計（トマト・脂肪酸）。一覧が null なら false。
        /// </summary>
        public bool GetItems(List<FoodIngredient> foodIngredientList, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty)
        {
            if (foodIngredientList == null)
            {
                return false;
            }
            using (FoodIngredientTomatoDL dl = new FoodIngredientTomatoDL())
            {
                foodIngredientTomato = dl.GetItem(foodIngredientList) ?? new FoodIngredientTomato();
            }
            using (FoodIngredientFattyDL dl = new FoodIngredientFattyDL())
            {
                foodIngredientFatty = dl.GetItem(foodIngredientList) ?? new FoodIngredientFatty();
            }
            return true;
        }

        /// <summary>
        /// 材料一覧の使用量に応じた栄養成分の合計（トマト・脂肪酸・アミノ酸・炭水化物）
        /// </summary>
        /// <param name="displayMode">使用量に掛ける率（1：使用量どおり）</param>
        public bool GetItems(List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList, int displayMode, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar)
        {
            FoodIngredientTomato totalTomato = new FoodIngredientTomato();
            FoodIngredientFatty totalFatty = new FoodIngredientFatty();
            FoodIngredientAmino totalAmino = new FoodIngredientAmino();
            FoodIngredientCar totalCar = new FoodIngredientCar();

            foreach (OneItemMenuMeterialMaster meterial in oneItemMenuMeterialMasterList)
            {
                FoodIngredientTomato tomato = null;
                FoodIngredientFatty fatty = null;
                FoodIngredientAmino amino = null;
                FoodIngredientCar car = null;
                if (!GetItems(meterial.FoodNumber, ref tomato, ref fatty, ref amino, ref car))
                {
                    continue;
                }
                AddQuantity(totalTomato, totalFatty, totalCar, tomato, fatty, car, meterial.QuantityConsumed, displayMode);
                using (FoodIngredientAminoDL dl = new FoodIngredientAminoDL())
                {
                    dl.Sum(totalAmino, dl.GetItem(amino, meterial.QuantityConsumed, displayMode));
                }
            }

            foodIngredientTomato = totalTomato;
            foodIngredientFatty = totalFatty;
            using (FoodIngredientAminoDL dl = new FoodIngredientAminoDL())
            {
                foodIngredientAmino = dl.RoundValue(totalAmino);
            }
            foodIngredientCar = totalCar;
            return true;
        }

        /// <summary>
        /// 材料一覧の使用量に応じた栄養成分の合計（トマト・脂肪酸・炭水化物）
        /// </summary>
        /// <param name="displayMode">使用量に掛ける率（1：使用量どおり）</param>
        public bool GetItems(List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList, int displayMode, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientCar totalIngredientCar)
        {
            FoodIngredientTomato totalTomato = new FoodIngredientTomato();
            FoodIngredientFatty totalFatty = new FoodIngredientFatty();
            FoodIngredientCar totalCar = new FoodIngredientCar();

            foreach (OneItemMenuMeterialMaster meterial in oneItemMenuMeterialMasterList)
            {
                FoodIngredientTomato tomato = null;
                FoodIngredientFatty fatty = null;
                FoodIngredientCar car = null;
                if (GetItems(meterial.FoodNumber, ref tomato, ref fatty, ref car))
                {
                    AddQuantity(totalTomato, totalFatty, totalCar, tomato, fatty, car, meterial.QuantityConsumed, displayMode);
                }
            }

            foodIngredientTomato = totalTomato;
            foodIngredientFatty = totalFatty;
            totalIngredientCar = totalCar;
            return true;
        }

        /// <summary>
        /// 週献立の食品と重量からトマト成分の合計を求める
        /// </summary>
        /// <param name="displayMode">重量に掛ける率（1：重量どおり）</param>
        public bool GetWeekTomato(List<WeekTomato> weekList, int displayMode, ref FoodIngredientTomato foodIngredientTomato)
        {
            FoodIngredientTomato total = new FoodIngredientTomato();
            using (FoodIngredientTomatoDL dl = new FoodIngredientTomatoDL())
            {
                foreach (WeekTomato week in weekList)
                {
                    FoodIngredientTomato tomato = dl.GetItem(week.FoodNumber, 1);
                    if (tomato != null)
                    {
                        dl.Sum(total, dl.GetItem(tomato, week.Weight, displayMode));
                    }
                }
                foodIngredientTomato = dl.RoundValue(total);
            }
            return true;
        }

        /// <summary>
        /// 100gあたりの成分を使用量に換算して合計に加える
        /// </summary>
        private void AddQuantity(FoodIngredientTomato totalTomato, FoodIngredientFatty totalFatty, FoodIngredientCar totalCar,
                                 FoodIngredientTomato tomato, FoodIngredientFatty fatty, FoodIngredientCar car, double quantity, double retu)
        {
            using (FoodIngredientTomatoDL dl = new FoodIngredientTomatoDL())
            {
                dl.Sum(totalTomato, dl.GetItem(tomato, quantity, retu));
            }
            using (FoodIngredientFattyDL dl = new FoodIngredientFattyDL())
            {
                dl.Sum(totalFatty, dl.GetItem(fatty, quantity, retu));
            }
            using (FoodIngredientCarDL dl = new FoodIngredientCarDL())
            {
                dl.Sum(totalCar, dl.GetItem(car, quantity, retu));
            }
        }

        /// <summary>
        /// 食品番号の廃棄率・重量変化率による補正率
        /// </summary>
        private double GetRetu(string foodNumber, int scrappage, int WeightChange)
        {
            double scrappageRate = 0, weightChangeRate = 0;
            GetScrappageRate(ref scrappageRate, ref weightChangeRate, foodNumber);
            return CalcService.RetuCalc(scrappage, WeightChange, scrappageRate, weightChangeRate);
        }

        /// <summary>
        /// 炭水化物成分（FoodIngredientChartCar）を廃棄率・重量変化率で補正して取得
        /// </summary>
        private FoodIngredientCar GetCar(string foodNumber, int scrappage, int WeightChange)
        {
            PosGreService pgs = new PosGreService();
            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand(GetCarQuery("FoodIngredientChart.FoodNumber")))
                {
                    cmd.Parameters.AddWithValue("@p", foodNumber ?? "");
                    using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            return FillDataRecordCar(dtrRecord, scrappage, WeightChange);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return null;
        }

        /// <summary>
        /// FillDataRecordCar が読む列（Car で始まる別名と廃棄率・重量変化率）を返す SQL
        /// </summary>
        private static string GetCarQuery(string keyName)
        {
            string strSql = "SELECT FoodIngredientChart.ScrappageRate, FoodIngredientChart.WeightChangeRate,";
            strSql += " FoodIngredientChartCar.ID AS CarId, FoodIngredientChartCar.OldFoodNumber AS CarOldFoodNumber,";
            strSql += " FoodIngredientChartCar.FoodID AS CarFoodid, FoodIngredientChartCar.Choavlm AS CarChoavlm,";
            strSql += " FoodIngredientChartCar.Aceac AS CarAceac, FoodIngredientChartCar.*";
            strSql += " FROM FoodIngredientChart INNER JOIN FoodIngredientChartCar ON FoodIngredientChart.FoodID = FoodIngredientChartCar.FoodID";
            strSql += " WHERE " + keyName + " = @p";
            return strSql;
        }

        /// <summary>
        /// 補正なし（100gあたり）で炭水化物成分を読む
        /// </summary>
        public FoodIngredientCar FillDataRecordCar(NpgsqlDataReader r_dtrRecord)
        {
            return FillDataRecordCar(r_dtrRecord, 0, 0);
        }
        #endregion
    }
}
