/*
 * Maps food records between the OrFoodBasicInfo table and FoodInfoData objects, and merges them
 * with the food list that FoodIngredientManager supplies. The list methods take each food from
 * that manager and load any stored OrFoodBasicInfo row for its number through GetItem. They then
 * overwrite 食品名, ふりがな, 成分表での名称, the group fields and 廃棄率 from the manager's data, so the table
 * only contributes 在庫食品, 適正在庫量, 在庫量 and 削除選択. Save and Delete address rows by FoodId bound as a
 * parameter, and Save picks INSERT or UPDATE from a prior count.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Text;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionOrder.BObject;
using NutritionService.Classes;
using System.Collections.Generic;

namespace NutritionOrder.DLayer
{
    /// <summary>
    ///  食品情報データテーブルへのアクセスクラス
    /// </summary>
    public class FoodInfoDataDL : IDisposable
    {
        /// <summary>
        /// Set once by Dispose(bool), so the component is released at most once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// プライマリーキーで指定して、データフィールドを取得する
        /// </summary>
        /// <param name="rFoodNumber"></param>
        /// <returns></returns>
        public FoodInfoData GetItem(string rFoodNumber)
        {
            // Returns the row for this FoodId, or null when none exists; a null number is queried
            // as an empty string. The query has no group-code filter, although Save writes a group
            // code on insert.
            PosGreService l_gsService = new PosGreService();

            FoodInfoData l_objRet = null;
            string l_strSQL = "SELECT * from OrFoodBasicInfo WHERE FoodId = @FoodId";

            using (Npgsql.NpgsqlCommand l_pgCommand = l_gsService.GetCommand(l_strSQL))
            {
                l_pgCommand.Parameters.AddWithValue("@FoodId", rFoodNumber ?? "");
                using (Npgsql.NpgsqlDataReader l_pgDataReader = l_pgCommand.ExecuteReader())
                {
                    // Only the first matching row is read.
                    if (l_pgDataReader.Read())
                    {
                        l_objRet = FillDataRecord(l_pgDataReader);
                    }
                    l_pgDataReader.Close();
                }
            }
            return l_objRet;
        }

        /// <summary>
        /// 食材リストを取得する
        /// </summary>
        /// <returns></returns>
        public List<FoodInfoData> GetList()
        {
            List<FoodInfoData> l_lstRet = new List<FoodInfoData>();

            // 食品リスト取得
            List<FoodIngredient> l_lstFoodIngredient = FoodIngredientManager.GetListDetail("", 0, "");

            foreach (FoodIngredient l_objFI in l_lstFoodIngredient)
            {
                FoodInfoData l_objData = GetItem(l_objFI.FoodNumber);

                // A food with no OrFoodBasicInfo row still appears, as a new object that carries
                // its number and the fields set below. Its remaining fields keep the FoodInfoData
                // defaults.
                if (l_objData == null)
                {
                    l_objData = new FoodInfoData();
                    l_objData.食品番号 = l_objFI.FoodNumber;
                }

                // The manager's values replace whatever the table stored, so the table's copies of
                // these columns are never returned by this method.
                l_objData.食品名 = l_objFI.FoodName;
                l_objData.ふりがな = l_objFI.Furigana;
                l_objData.成分表での名称 = l_objFI.IngradientName;
                l_objData.食品群番号 = l_objFI.FoodGroup.FoodGroupID;
                l_objData.食品群名 = l_objFI.FoodGroup.FoodGroupName;
                l_objData.廃棄率 = l_objFI.ScrapageRate;

                l_lstRet.Add(l_objData);
            }

            l_lstFoodIngredient.Clear();

            return l_lstRet;
        }

        /// <summary>
        /// 食材リストを取得(詳細検索)
        /// </summary>
        /// <param name="rFoodNumber"></param>
        /// <param name="rFoodName"></param>
        /// <param name="rFoodGroupID"></param>
        /// <returns></returns>
        public List<FoodInfoData> GetList(string rFoodNumber, string rFoodName, int rFoodGroupID)
        {
            List<FoodInfoData> l_lstRet = new List<FoodInfoData>();

            // 食品リスト取得
            List<FoodIngredient> l_lstFoodIngredient = FoodIngredientManager.GetListDetail(rFoodNumber, rFoodGroupID, rFoodName);
            
            // A null list from the manager gives an empty result rather than an exception.
            if (l_lstFoodIngredient != null)
            {
                foreach (FoodIngredient l_objFI in l_lstFoodIngredient)
                {

                    FoodInfoData l_objData = GetItem(l_objFI.FoodNumber);

                    if (l_objData == null)
                    {
                        l_objData = new FoodInfoData();
                        l_objData.食品番号 = l_objFI.FoodNumber;
                    }

                    l_objData.食品名 = l_objFI.FoodName;
                    l_objData.ふりがな = l_objFI.Furigana;
                    l_objData.成分表での名称 = l_objFI.IngradientName;
                    l_objData.食品群番号 = l_objFI.FoodGroup.FoodGroupID;
                    l_objData.食品群名 = l_objFI.FoodGroup.FoodGroupName;
                    l_objData.廃棄率 = l_objFI.ScrapageRate;

                    l_lstRet.Add(l_objData);
                }

                l_lstFoodIngredient.Clear();
            }

            return l_lstRet;
        }

        /// <summary>
        /// プライマリーキーで指定して、データフィールドを削除する
        /// </summary>
        /// <param name="rData"></param>
        /// <returns></returns>
        public bool Delete(FoodInfoData rData)
        {
            PosGreService l_gsService = new PosGreService();
            string l_strSQL = "";

            // Deletes by FoodId bound as a parameter. It commits through DBService on success, and
            // on any exception rolls back and reports only false.
            l_strSQL = "DELETE  from OrFoodBasicInfo where FoodId=@FoodId";

            using (Npgsql.NpgsqlCommand l_pgCommand = l_gsService.GetCommand(l_strSQL))
            {
                l_pgCommand.Parameters.AddWithValue("@FoodId", rData.食品番号 ?? "");
                try
                {
                    l_pgCommand.ExecuteNonQuery();
                    DBService.CommitTrans();
                    return true;
                }
                catch
                {
                    DBService.RollbackTrans();
                    return false;
                }
            }
        }

        /// <summary>
        /// データフィールドの内容を更新登録する
        /// </summary>
        /// <param name="rData"></param>
        /// <returns></returns>
        public FoodInfoData Save(FoodInfoData rData)
        {
            PosGreService l_gsService = new PosGreService();

            // Null input returns null without touching the database. Otherwise the result is rData
            // only when exactly one row was affected, and any exception while writing also yields
            // null.
            if (rData == null)
            {
                return null;
            }

            var l_sbSql = new StringBuilder();

            // SQL文取得
            string l_strSQL = "SELECT count(*) FROM OrFoodBasicInfo WHERE FoodId = @FoodId";
            int l_intRet = 0;
            using (Npgsql.NpgsqlCommand l_pgCommand = l_gsService.GetCommand(l_strSQL))
            {
                l_pgCommand.Parameters.AddWithValue("@FoodId", rData.食品番号 ?? "");
                l_intRet = NMService.ConvertToInt(l_pgCommand.ExecuteScalar().ToString());
            }
            // A count of zero leads to INSERT; any other count updates the row, or rows, with this
            // FoodId.
            if (l_intRet == 0)
            {
                // データがない場合インサートする
                l_sbSql.Append("INSERT INTO OrFoodBasicInfo VALUES(" + DBService.GetSqlGroupCode());
                // No column list is given, so values follow the table order: the group code from
                // DBService.GetSqlGroupCode, FoodId, then the text, group, 廃棄率, stock and 削除選択
                // values, and finally GetSqlInsertAdd. GetSqlGroupCode's text is followed directly
                // by the FoodId placeholder, so it has to end with its own separator.
                l_sbSql.Append((rData.食品番号.Length == 0 ? "null," : "@FoodId,"));
                l_sbSql.Append((rData.食品名.Length == 0 ? "null," : "@FoodName,"));
                l_sbSql.Append((rData.ふりがな.Length == 0 ? "null," : "@Furigana,"));
                l_sbSql.Append((rData.成分表での名称.Length == 0 ? "null," : "@IngredientName,"));
                l_sbSql.Append(rData.食品群番号 + ",");
                l_sbSql.Append((rData.食品群名.Length == 0 ? "null," : "@FoodGroupName,"));
                l_sbSql.Append(rData.廃棄率 + ",");
                // bool.ToString gives True or False, which PostgreSQL accepts as boolean literals.
                // The double values are appended in their default string form.
                l_sbSql.Append(rData.在庫食品.ToString() + ",");
                l_sbSql.Append(rData.適正在庫量 + ",");
                l_sbSql.Append(rData.在庫量 + ",");
                l_sbSql.Append(rData.削除選択.ToString() + DBService.GetSqlInsertAdd() + ")");
            }
            else
            {
                // データがある場合アップデートする
                l_sbSql.Append("UPDATE OrFoodBasicInfo SET ");

                // 更新処理
                l_sbSql.Append("FoodName=" + (rData.食品名.Length == 0 ? "null," : "@FoodName,"));
                // The update rewrites every column except FoodId, so empty text fields become NULL
                // here as well.
                l_sbSql.Append("Furigana=" + (rData.ふりがな.Length == 0 ? "null," : "@Furigana,"));
                l_sbSql.Append("IngredientName=" + (rData.成分表での名称.Length == 0 ? "null," : "@IngredientName,"));
                l_sbSql.Append("FoodGroupId=" + rData.食品群番号 + ",");
                l_sbSql.Append("FoodGroupName=" + (rData.食品群名.Length == 0 ? "null," : "@FoodGroupName,"));
                // 廃棄率 is stored in the ScrappageFlag column, and FillDataRecord reads it back from
                // that column as a double.
                l_sbSql.Append("ScrappageFlag=" + rData.廃棄率 + ",");
                l_sbSql.Append("ZaikoKbn=" + rData.在庫食品.ToString() + ",");
                l_sbSql.Append("TekiZaiko=" + rData.適正在庫量 + ",");
                l_sbSql.Append("Zaiko=" + rData.在庫量 + ",");
                l_sbSql.Append("DeleteKbn=" + rData.削除選択.ToString() + DBService.GetSqlUpdateAdd());
                // The row is matched on FoodId alone, with no group-code condition.
                l_sbSql.Append(" WHERE FoodId = @FoodId");
            }

            using (Npgsql.NpgsqlCommand l_pgCommand = l_gsService.GetCommand(l_sbSql.ToString()))
            {
                try
                {
                    // Binds the five text values whichever placeholders remain, including @FoodId,
                    // which the UPDATE's WHERE clause always needs.
                    SetParameters(l_pgCommand, rData);
                    l_intRet = l_pgCommand.ExecuteNonQuery();
                    l_pgCommand.Dispose();

                    // Exactly one affected row counts as success. Zero, or more than one, returns
                    // null even though the statement has already run.
                    return (l_intRet == 1) ? rData : null;
                }
                catch
                {
                    // 登録できませんでした。処理を中止します。
                    return null;
                }
            }
        }

        /// <summary>
        /// 食品情報の値をパラメータに設定
        /// </summary>
        /// <param name="rCommand"></param>
        /// <param name="rData"></param>
        private void SetParameters(Npgsql.NpgsqlCommand rCommand, FoodInfoData rData)
        {
            // Unlike GetItem, these values are bound without null coalescing, so Save expects
            // non-null strings here just as its Length checks do.
            rCommand.Parameters.AddWithValue("@FoodId", rData.食品番号);
            rCommand.Parameters.AddWithValue("@FoodName", rData.食品名);
            rCommand.Parameters.AddWithValue("@Furigana", rData.ふりがな);
            rCommand.Parameters.AddWithValue("@IngredientName", rData.成分表での名称);
            rCommand.Parameters.AddWithValue("@FoodGroupName", rData.食品群名);
        }

        /// <summary>
        /// データフィールドを格納
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private FoodInfoData FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            // Reads each column by name with a fallback of an empty string, 0, 0.0 or false, given
            // to the matching DBService helper. Column names differ from property names; for
            // example, 在庫食品 comes from ZaikoKbn and 削除選択 from DeleteKbn.
            return new FoodInfoData
            {
                食品番号 = NutritionService.Classes.DBService.GetString("FoodId", "", r_dtrRecord),
                食品名 = NutritionService.Classes.DBService.GetString("FoodName", "", r_dtrRecord),
                ふりがな = NutritionService.Classes.DBService.GetString("Furigana", "", r_dtrRecord),
                成分表での名称 = NutritionService.Classes.DBService.GetString("IngredientName", "", r_dtrRecord),
                食品群番号 = NutritionService.Classes.DBService.GetInt("FoodGroupId", 0, r_dtrRecord),
                食品群名 = NutritionService.Classes.DBService.GetString("FoodGroupName", "", r_dtrRecord),
                廃棄率 = NutritionService.Classes.DBService.GetDouble("ScrappageFlag", 0.0, r_dtrRecord),
                在庫食品 = NutritionService.Classes.DBService.GetBool("ZaikoKbn", false, r_dtrRecord),
                適正在庫量 = NutritionService.Classes.DBService.GetDouble("TekiZaiko", 0.0, r_dtrRecord),
                在庫量 = NutritionService.Classes.DBService.GetDouble("Zaiko", 0.0, r_dtrRecord),
                削除選択 = NutritionService.Classes.DBService.GetBool("DeleteKbn", false, r_dtrRecord)
            };
        }

        /// <summary>
        /// Held only so Dispose has something to release; nothing else in the class uses it.
        /// </summary>
        private Component component = new Component();

        public FoodInfoDataDL()
        {
        }

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            // SuppressFinalize stops the finalizer from running again after an explicit dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Protected implementation of Dispose pattern.
        private void Dispose(bool disposing)
        {
            // The disposed flag turns every call after the first into a no-op.
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }

                disposed = true;
            }
        }

        ~FoodInfoDataDL()
        {
            // The finalizer passes false, so the managed component is left to its own
            // finalization.
            Dispose(false);
        }
    }
}
