using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Npgsql;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;

namespace NutritionService.DLayer
{
    /// <summary>
    /// 食品アレルギーデータ（FoodAllergyData：食品ごとのアレルギー分類）のデータレイヤ
    /// </summary>
    public class FoodAllergyDataDL : IDisposable
    {
        private bool disposed = false;
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        #region 料理の材料のアレルギー
        /// <summary>
        /// 材料の食品に登録されたアレルギー（アレルギーマスタの分類）を食品ごとに返す
        /// </summary>
        public List<AllergyFoodData> GetItemFoodAllergy(List<OneItemMenuMeterialMaster> ItemDatList)
        {
            string strSql = "SELECT FoodIngredientChart.FoodID, FoodIngredientChart.FoodNumber, FoodIngredientChart.FoodName,";
            strSql += " AllergyMaster.AllergyCategory, AllergyMaster.AllergyKbn, AllergyMaster.AllergyName";
            strSql += " FROM (FoodIngredientChart INNER JOIN FoodAllergyData ON FoodIngredientChart.FoodID = FoodAllergyData.FoodID)";
            strSql += " INNER JOIN AllergyMaster ON FoodAllergyData.AllergyCategory = AllergyMaster.AllergyCategory";
            strSql += " WHERE FoodIngredientChart.FoodNumber = ANY(@FoodNumber)";
            strSql += " ORDER BY FoodIngredientChart.FoodNumber, AllergyMaster.Sort";

            return GetAllergyFoodList(strSql, ItemDatList, false);
        }

        /// <summary>
        /// 材料のうちアレルギー食品（FoodIngredientChart.Allergy > 0）を個別アレルギー（区分4、分類は食品ID）として返す
        /// </summary>
        public List<AllergyFoodData> GetItemMenuAllergy(List<OneItemMenuMeterialMaster> ItemDatList)
        {
            string strSql = "SELECT FoodID, FoodNumber, FoodName FROM FoodIngredientChart";
            strSql += " WHERE Allergy > 0 AND FoodNumber = ANY(@FoodNumber)";
            strSql += " ORDER BY FoodNumber";

            return GetAllergyFoodList(strSql, ItemDatList, true);
        }

        private List<AllergyFoodData> GetAllergyFoodList(string strSql, List<OneItemMenuMeterialMaster> ItemDatList, bool kobetu)
        {
            PosGreService pgs = new PosGreService();
            List<AllergyFoodData> lstRecord = new List<AllergyFoodData>();

            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand(strSql))
                {
                    cmd.Parameters.AddWithValue("@FoodNumber", GetFoodNumbers(ItemDatList));
                    using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
                    {
                        while (dtrRecord.Read())
                        {
                            AllergyFoodData data = new AllergyFoodData();
                            data.FoodID = DBService.GetInt("FoodID", 0, dtrRecord);
                            data.FoodNumber = DBService.GetString("FoodNumber", "", dtrRecord);
                            data.FoodName = DBService.GetString("FoodName", "", dtrRecord);
                            if (kobetu)
                            {
                                data.AllergyCategory = data.FoodID.ToString();
                                data.AllergyKbn = 4;
                                data.AllergyName = data.FoodName;
                            }
                            else
                            {
                                data.AllergyCategory = DBService.GetString("AllergyCategory", "", dtrRecord);
                                data.AllergyKbn = DBService.GetInt("AllergyKbn", 0, dtrRecord);
                                data.AllergyName = DBService.GetString("AllergyName", "", dtrRecord);
                            }
                            lstRecord.Add(data);
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return lstRecord;
        }

        private static string[] GetFoodNumbers(List<OneItemMenuMeterialMaster> ItemDatList)
        {
            if (ItemDatList == null)
            {
                return new string[0];
            }
            return ItemDatList.Select(m => m.FoodNumber ?? "").Distinct().ToArray();
        }
        #endregion

        #region Get
        /// <summary>
        /// 食品IDのアレルギー分類一覧
        /// </summary>
        public List<FoodAllergyData> GetList(int FoodID)
        {
            string strSql = "SELECT FoodID, AllergyCategory FROM FoodAllergyData WHERE FoodID = @FoodID ORDER BY AllergyCategory";
            return GetFoodAllergyList(strSql, "@FoodID", FoodID);
        }

        /// <summary>
        /// 食品番号のアレルギー分類一覧
        /// </summary>
        public List<FoodAllergyData> GetList(string FoodNumber)
        {
            string strSql = "SELECT FoodAllergyData.FoodID, FoodAllergyData.AllergyCategory";
            strSql += " FROM FoodAllergyData INNER JOIN FoodIngredientChart ON FoodAllergyData.FoodID = FoodIngredientChart.FoodID";
            strSql += " WHERE FoodIngredientChart.FoodNumber = @FoodNumber ORDER BY FoodAllergyData.AllergyCategory";
            return GetFoodAllergyList(strSql, "@FoodNumber", FoodNumber ?? "");
        }

        /// <summary>
        /// 材料の食品すべてのアレルギー分類一覧
        /// </summary>
        public List<FoodAllergyData> GetList(List<OneItemMenuMeterialMaster> r_lstMeterialMaster)
        {
            string strSql = "SELECT FoodAllergyData.FoodID, FoodAllergyData.AllergyCategory";
            strSql += " FROM FoodAllergyData INNER JOIN FoodIngredientChart ON FoodAllergyData.FoodID = FoodIngredientChart.FoodID";
            strSql += " WHERE FoodIngredientChart.FoodNumber = ANY(@FoodNumber) ORDER BY FoodAllergyData.FoodID, FoodAllergyData.AllergyCategory";
            return GetFoodAllergyList(strSql, "@FoodNumber", GetFoodNumbers(r_lstMeterialMaster));
        }

        private List<FoodAllergyData> GetFoodAllergyList(string strSql, string paramName, object value)
        {
            PosGreService pgs = new PosGreService();
            List<FoodAllergyData> lstRecord = new List<FoodAllergyData>();

            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand(strSql))
                {
                    cmd.Parameters.AddWithValue(paramName, value);
                    using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
                    {
                        while (dtrRecord.Read())
                        {
                            FoodAllergyData data = new FoodAllergyData();
                            data.FoodID = DBService.GetInt("FoodID", 0, dtrRecord);
                            data.AllergyCategory = DBService.GetString("AllergyCategory", "", dtrRecord);
                            lstRecord.Add(data);
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
            }
            return lstRecord;
        }

        /// <summary>
        /// アレルギー分類が食品に使われているか
        /// </summary>
        public bool SearchAllergyCode(string Id)
        {
            PosGreService pgs = new PosGreService();
            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand("SELECT COUNT(*) FROM FoodAllergyData WHERE AllergyCategory = @AllergyCategory"))
                {
                    cmd.Parameters.AddWithValue("@AllergyCategory", Id ?? "");
                    return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return false;
            }
        }
        #endregion

        #region Delete, Insert, SetAllergy
        /// <summary>
        /// 食品IDのアレルギー分類をすべて削除
        /// </summary>
        public bool Delete(int FoodID)
        {
            return Execute("DELETE FROM FoodAllergyData WHERE FoodID = @FoodID", FoodID, null);
        }

        /// <summary>
        /// 食品IDにアレルギー分類を追加
        /// </summary>
        public bool Insert(int FoodID, string Cutegory)
        {
            return Execute("INSERT INTO FoodAllergyData (FoodID, AllergyCategory) VALUES (@FoodID, @AllergyCategory)", FoodID, Cutegory ?? "");
        }

        /// <summary>
        /// 食品成分表のアレルギー区分を更新
        /// </summary>
        public bool SetAllergy(int FoodID, int Allergy)
        {
            return Execute("UPDATE FoodIngredientChart SET Allergy = @AllergyCategory WHERE FoodID = @FoodID", FoodID, Allergy);
        }

        private bool Execute(string strSql, int FoodID, object category)
        {
            PosGreService pgs = new PosGreService();
            try
            {
                using (NpgsqlCommand cmd = pgs.GetCommand(strSql))
                {
                    cmd.Parameters.AddWithValue("@FoodID", FoodID);
                    if (category != null)
                    {
                        cmd.Parameters.AddWithValue("@AllergyCategory", category);
                    }
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return false;
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// 食品IDのアレルギー分類を一覧の内容に置き換える
        /// </summary>
        public bool Save(List<FoodAllergyData> foodAllergyDataList, int FoodID)
        {
            bool result = Delete(FoodID);
            foreach (FoodAllergyData data in foodAllergyDataList)
            {
                result = result && Insert(FoodID, data.AllergyCategory);
            }
            return result;
        }

        /// <summary>
        /// 一覧に含まれる食品ごとに、アレルギー分類を一覧の内容に置き換える
        /// </summary>
        public bool Save(List<FoodAllergyData> foodAllergyDataList)
        {
            bool result = true;
            foreach (int foodID in foodAllergyDataList.Select(d => d.FoodID).Distinct().ToList())
            {
                result = result && Save(foodAllergyDataList.Where(d => d.FoodID == foodID).ToList(), foodID);
            }
            return result;
        }
        #endregion

        #region IDisposable メンバ
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~FoodAllergyDataDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
