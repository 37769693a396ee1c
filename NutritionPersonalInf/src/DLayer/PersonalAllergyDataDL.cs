/*
 * Reads and saves the prohibited foods of a nutrition history in prnotfooddata, and checks a
 * menu's materials against such a list. Both GetList overloads start from GetSavedFoodNumbers. One
 * merges the saved entries into the food list of a group, and the other returns the saved entries
 * alone. Save replaces a history's entries by a delete and a series of inserts inside one
 * DBService transaction. IsAllergy compares a list of entries with the allergy data that
 * FoodAllergyDataManager derives from the materials.
 */
using System;
using System.Data.SqlClient;
using Npgsql;
using System.Collections.Generic;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.Classes;
using NutritionService.Classes;
using NutritionService;
using NutritionService.Forms;
using NutritionService.Enums;
using NutritionService.BObject;
using NutritionService.BLogic;

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// アレルギー データアクセスレイヤー
    /// </summary>
    public class PersonalAllergyDataDL : IDisposable
    {
        /// <summary>
        /// アレルギーデータを取得する。
        /// </summary>
        /// <param name="rID">食品アレルギーID</param>
        /// <param name="sFoodGroup">食品群</param>
        /// <returns></returns>
        public List<PersonalAllergyData> GetList(long rID, string sFoodGroup)
        {
            List<PersonalAllergyData> returnList = new List<PersonalAllergyData>();

            // The foods of the group (all foods for ""), each flagged when it is saved as
            // prohibited for this history.
            List<string> saved = GetSavedFoodNumbers(rID);
            // A null list from FoodIngredientManager is handled as empty and gives an empty
            // result.
            foreach (FoodIngredient food in FoodIngredientManager.GetList(sFoodGroup) ?? new List<FoodIngredient>())
            {
                PersonalAllergyData data = new PersonalAllergyData();
                data.食品ID = food.FoodID;
                data.食品群ID = food.FoodGroupID;
                data.食品番号 = food.FoodNumber;
                data.食品名称 = food.FoodName;
                // Matching is an exact string comparison on FoodNumber, so a saved entry flags
                // only a food whose number is identical.
                data.禁止フラグ = saved.Contains(food.FoodNumber) ? 1 : 0;
                returnList.Add(data);
            }

            return returnList;
        }

        /// <summary>
        /// 物理名、論理名共に入力されたアレルギーのリストを取得する。
        /// </summary>
        /// <param name="rID"></param>
        /// <returns></returns>
        public List<PersonalAllergyData> GetList(string pGroupCode, long rID)
        {
            List<PersonalAllergyData> returnList = new List<PersonalAllergyData>();

            // Every saved entry of the history as it was saved (the check boxes match them by
            // their item names).
            foreach (string foodNumber in GetSavedFoodNumbers(rID))
            {
                PersonalAllergyData data = new PersonalAllergyData();
                data.食品番号 = foodNumber;
                // The saved string fills both the number and the name, because no food lookup is
                // made here.
                data.食品名称 = foodNumber;
                data.禁止フラグ = 1;
                returnList.Add(data);
            }

            return returnList;
        }

        /// <summary>
        /// 履歴に保存された禁止食品の食品番号（品目名）
        /// </summary>
        private List<string> GetSavedFoodNumbers(long rID)
        {
            List<string> list = new List<string>();
            using (NpgsqlCommand command = new PosGreService().GetCommand("SELECT FoodId FROM prnotfooddata WHERE groupcode = @group AND HistoryId = @id ORDER BY NotFoodId"))
            {
                // The group comes from NMService.isGroupId rather than from a parameter. The rows
                // are ordered by NotFoodId.
                command.Parameters.AddWithValue("@group", NMService.isGroupId);
                command.Parameters.AddWithValue("@id", rID);
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // FoodId holds the strings that InsertAllergyData writes from 食品番号.
                        list.Add(DBService.GetString("FoodId", "", reader));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// アレルギーデータを保存する。
        /// </summary>
        /// <param name="pGroupCode">Groupid</param>
        /// <param name="rID">食品ID</param>
        /// <param name="rData">アレルギー情報リスト</param>
        /// <returns></returns>
        public bool Save(string pGroupCode, int rID, List<PersonalAllergyData> rData)
        {
            // The delete and the inserts share one transaction. If either step fails, everything
            // rolls back, so the old entries remain after a failed save.
            DBService.BeginTrans();

            if (!DeleteAllergyData(rID))
            {
                DBService.RollbackTrans();
                return false;
            }

            if (!InsertAllergyData(pGroupCode, rID, rData))
            {
                DBService.RollbackTrans();
                return false;
            }

            DBService.CommitTrans();
            return true;
        }


        public bool IsAllergy(List<PersonalAllergyData> r_AllergyList,List<OneItemMenuMeterialMaster> r_MeterialList)
        {
            bool returnFlag = false;

            // The materials are turned into allergy data once, before the loops run.
            List<FoodAllergyData> madeAllergyData = FoodAllergyDataManager.GetList(r_MeterialList);
            // The scan stops at the first prohibited entry that matches. Example: an entry with
            // 食品ID 0 and 禁止フラグ 1, whose 食品番号 equals some material's AllergyCategory, returns true;
            // the same entry with flag 0 is passed over.
            foreach (PersonalAllergyData rdata in r_AllergyList)
            {
                // 食品IDが0の場合、食品番号で比べる。（記号があったらアアレルギー番号で比べる）
                if (rdata.食品ID == 0)
                {
                    foreach (FoodAllergyData madeAlerg in madeAllergyData)
                    {
                        if (rdata.食品番号 == madeAlerg.AllergyCategory)
                        {
                            if (rdata.禁止フラグ == 1)
                            {
                                returnFlag = true;
                                break;
                            }
                        }
                    }
                    if (returnFlag) break;
                }
                else
                {
                    // A nonzero 食品ID is compared with the material's FoodID.
                    foreach (FoodAllergyData madeAlerg in madeAllergyData)
                    {
                        if (rdata.食品ID == madeAlerg.FoodID)
                        {
                            if (rdata.禁止フラグ == 1)
                            {
                                returnFlag = true;
                                break;
                            }
                        }
                    }
                    if (returnFlag) break;
                }
            }
            // The result is false for an empty entry list, or when no prohibited entry matches.
            return returnFlag;
        }
        #region プライベートメソッド

        /// <summary>
        /// アレルギー情報削除処理
        /// </summary>
        /// <param name="rID">食品ID</param>
        private bool DeleteAllergyData(long rID)
        {
            PosGreService posGre = new PosGreService();
            string strSQL = string.Empty;

            strSQL = "DELETE ";
            strSQL += "FROM ";
            strSQL += "prnotfooddata ";
            strSQL += "WHERE ";
            // The only condition is HistoryId.
            strSQL += "HistoryId = " + rID;

            using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
            {

                try
                {
                    // The count is not checked, so deleting zero rows still counts as success.
                    int rCnt = posGreCommand.ExecuteNonQuery();
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// アレルギー情報登録処理
        /// </summary>
        /// <param name="rID">栄養計算履歴Id</param>
        /// <param name="rData">アレルギー情報リスト</param>
        private bool InsertAllergyData(string pGroupCode, long rID, List<PersonalAllergyData> rData)
        {
            PosGreService posGre = new PosGreService();

            long newId;
            string strSQL = string.Empty;

            foreach (PersonalAllergyData tempData in rData)
            {
                // A fresh id is drawn for each entry.
                newId = ContlorManager.GetContolor(pGroupCode,"prnotfooddata", "NotFoodId");
                
                strSQL = "";
                strSQL += "INSERT INTO prnotfooddata";
                // Positional values: group code, id, HistoryId, the food number string, then the
                // insert columns.
                strSQL += " VALUES ( '" + StringService.SQLInjection(pGroupCode) + "', ";
                strSQL += newId;
                strSQL += "," + rID;
                strSQL += ",'" + StringService.SQLInjection(tempData.食品番号) + "'";
                strSQL += DBService.GetSqlInsertAdd();
                strSQL += ")";

                using(NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
                {
                    try
                    {
                        int rCnt = posGreCommand.ExecuteNonQuery();

                        // Anything other than exactly one inserted row ends the loop with false.
                        // Rows already inserted stay until Save rolls back.
                        if (rCnt != 1)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }

            // An empty rData inserts nothing and returns true, which leaves the history with no
            // entries after the delete.
            return true;
        }

        #endregion

        #region リソース開放処理
        /// <summary>
        /// 別の開放可能なリソースを作成する
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// dispose　Flagです。
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// PersonalAllergyDataDLの　Constructorです。
        /// </summary>
        public PersonalAllergyDataDL()
        {
        }

        /// <summary>
        /// 別で開放出来ないリソースを開放する
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization after an explicit Dispose stops the finalizer from running
            // Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 作成した開放可能なリソースを開放する
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The flag turns a repeated Dispose into a no-op, and only the explicit path disposes
            // the component.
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
        /// リソースの開放を行わないときは忘れずにFarLizeの定義を行う
        /// </summary>
        ~PersonalAllergyDataDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
