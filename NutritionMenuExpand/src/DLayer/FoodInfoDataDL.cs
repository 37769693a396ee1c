/*
 * Reads, writes and deletes OrFoodBasicInfo rows for one food number at a time and maps them to
 * FoodInfoData objects. GetItem runs a parameterized select and passes the first row to
 * FillDataRecord. Both GetList overloads fetch ingredients from
 * FoodIngredientManager.GetListDetail and look each one up through GetItem. They then overwrite
 * the name, reading, component-table name, group and scrapage fields from the ingredient, so every
 * listed ingredient appears even without a table row. Save counts rows for the food number to
 * choose between INSERT and UPDATE. Each method makes its own PosGreService and commands; the
 * instance holds only the disposal flag and a Component released by Dispose.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Npgsql;

using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Enums;
using NutritionService.Forms;

using NutritionMenuExpand.BObject;
using NutritionOrder.BObject;

namespace NutritionMenuExpand.DLayer
{
    /// <summary>
    /// 食材データリスト詳細管理のデータ取得クラス
    /// </summary>
    /// <create>2013/09/30</create>
    /// <update>2015/01/12</update>
    public class FoodInfoDataDL : IDisposable
    {
        #region IDisposable members and cunstructor
        /// <summary>
        /// Set once by Dispose(bool), so the Component is released at most once, whether disposal
        /// comes from the caller or from the finalizer.
        /// </summary>
        private Boolean disposed = false;
        /// <summary>
        /// 指定した食品番号の食材データを返します。データがなければnullを返します。
        /// </summary>
        /// <param name="rFoodNumber"></param>
        /// <returns></returns>
        /// <create>2015/01/12</create>
        /// <update>2015/01/12</update>
        public FoodInfoData GetItem(string rFoodNumber)
        {
            PosGreService oracle = new PosGreService();
            FoodInfoData wFoodInfoData = null;

            string wSQL = "select * from OrFoodBasicInfo WHERE FoodId = @FoodId";

            using (NpgsqlCommand wCommand = oracle.GetCommand(wSQL))
            {
                // A null food number is bound as an empty string, so the parameter is never null
                // and the query then matches only rows whose FoodId is empty.
                wCommand.Parameters.AddWithValue("FoodId", rFoodNumber ?? "");
                using (NpgsqlDataReader wReader = wCommand.ExecuteReader())
                {
                    // Only the first row is read and any further rows with the same FoodId are
                    // ignored; with no row the method returns null, which GetList takes as the cue
                    // to build a blank record.
                    if (wReader.Read())
                    {
                        wFoodInfoData = FillDataRecord(wReader);
                    }
                    wReader.Close();
                }
            }
            return  wFoodInfoData;
        }

        /// <summary>
        /// 食材リストを返す（材料Ｍを"食品番号"で結合する）
        /// </summary>
        /// <returns></returns>
        /// <create>2013/09/30</create>
        /// <update>2013/10/18</update>
        public List<FoodInfoData> GetList()
        {
            List<FoodInfoData> wFoodInfoDataList = new List<FoodInfoData>();

            # region 材料Ｍから食材情報を取る

            // Empty number, group 0 and empty name are passed as the filter values; how
            // GetListDetail treats them is decided there.
            List<FoodIngredient> wFoodIngredientList
                = FoodIngredientManager.GetListDetail("", 0, "");

            foreach (FoodIngredient wFoodIngredient in wFoodIngredientList)
            {
                // One GetItem query runs per ingredient, so a list of N ingredients costs N
                // additional selects.
                FoodInfoData wFoodInfoData = GetItem(wFoodIngredient.FoodNumber);
                // Ingredients with no OrFoodBasicInfo row still appear: a new FoodInfoData gets
                // only the food number here, and its stock fields keep the defaults FoodInfoData
                // gives them.
                if (wFoodInfoData == null)
                {
                    wFoodInfoData = new FoodInfoData();
                    wFoodInfoData.食品番号 = wFoodIngredient.FoodNumber;
                }

                // These master fields always replace what was read from OrFoodBasicInfo, so only
                // 在庫食品, 適正在庫量, 在庫量 and 削除選択 actually come from the table.
                wFoodInfoData.食品名 = wFoodIngredient.FoodName;
                wFoodInfoData.ふりがな = wFoodIngredient.Furigana;
                wFoodInfoData.成分表での名称 = wFoodIngredient.IngradientName;

                //食品群番号を取得する
                wFoodInfoData.食品群番号 = wFoodIngredient.FoodGroup.FoodGroupID;

                //食品群名を取得する
                wFoodInfoData.食品群名 = wFoodIngredient.FoodGroup.FoodGroupName;

                wFoodInfoData.廃棄率 = wFoodIngredient.ScrapageRate;

                wFoodInfoDataList.Add(wFoodInfoData);
            }
            //リストの解放
            wFoodIngredientList.Clear();

            # endregion
            return wFoodInfoDataList;
        }


        /// <summary>
        /// 食材リストから食品番号、食品群、食品名で絞り込む
        /// </summary>
        /// <returns></returns>
        /// <update>2013/11/08</update>
        public List<FoodInfoData> GetList(string rFoodNumber, string rFoodName, int rFoodGroupID)
        {
            List<FoodInfoData> wFoodInfoDataList = new List<FoodInfoData>();

            # region 材料Ｍから食材情報を取る

            // The caller's filters go straight to GetListDetail; a null result yields an empty
            // list rather than null.
            List<FoodIngredient> wFoodIngredientList
                = FoodIngredientManager.GetListDetail(rFoodNumber, rFoodGroupID, rFoodName);

            if (wFoodIngredientList != null)
            {
                foreach (FoodIngredient wFoodIngredient in wFoodIngredientList)
                {
                    FoodInfoData wFoodInfoData = GetItem(wFoodIngredient.FoodNumber);
                    if (wFoodInfoData == null)
                    {
                        wFoodInfoData = new FoodInfoData();
                        wFoodInfoData.食品番号 = wFoodIngredient .FoodNumber ;
                    }

                    wFoodInfoData.食品名 = wFoodIngredient.FoodName;
                    wFoodInfoData.ふりがな = wFoodIngredient.Furigana;
                    wFoodInfoData.成分表での名称 = wFoodIngredient.IngradientName;
                    //食品群番号を取得する
                    wFoodInfoData.食品群番号 = wFoodIngredient.FoodGroup.FoodGroupID;
                    //食品群名を取得する
                    wFoodInfoData.食品群名 = wFoodIngredient.FoodGroup.FoodGroupName;

                    wFoodInfoData.廃棄率 = wFoodIngredient.ScrapageRate;

                    wFoodInfoDataList.Add(wFoodInfoData);
                }

                //リストの解放
                wFoodIngredientList.Clear();
            }

            # endregion 材料Ｍから食材情報を取る

            return wFoodInfoDataList;
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        /// <param name="rData"></param>
        /// <returns></returns>
        public Boolean Delete(FoodInfoData rData)
        {
            PosGreService oracle = new PosGreService();
            string wStrSQL = "";
            wStrSQL = "DELETE  from OrFoodBasicInfo where FoodId=@FoodId";
               
            using (NpgsqlCommand wCmd = oracle.GetCommand(wStrSQL))
            {
                // A null 食品番号 is bound as an empty string, so the delete then targets rows whose
                // FoodId is empty.
                wCmd.Parameters.AddWithValue("FoodId", rData.食品番号 ?? "");
                try
                {
                    // The affected-row count is not checked, so deleting a number that has no row
                    // still commits and returns true.
                    wCmd.ExecuteNonQuery();
                    DBService.CommitTrans();
                    return true;
                }
                catch (Exception ex)
                {
                    // The error dialog is shown before the rollback, and the method returns false
                    // after both.
                    DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.ERROR, ex.Message);
                    DBService.RollbackTrans();
                    return false;
                }
            }
        }

        /// <summary>
        /// 登録・更新処理
        /// </summary>
        /// <param name="rData"></param>
        /// <returns></returns>
        /// <update>2013/10/31</update>
        public FoodInfoData Save(FoodInfoData rData)
        {

            PosGreService oracle = new PosGreService();
            // A null argument returns null before any query is sent.
            if (rData == null)
                return null;

            StringBuilder sb = new StringBuilder();

            //レコード件数取得
            string wStrSQL = "select count(*) from OrFoodBasicInfo WHERE FoodId = @FoodId";

            Int32 result = 0;
            using (NpgsqlCommand cmd = oracle.GetCommand(wStrSQL))
            {
                cmd.Parameters.AddWithValue("FoodId", rData.食品番号 ?? "");
                // The count comes back as a single scalar and is converted through its string
                // form; 0 leads to INSERT, any other count to UPDATE.
                result = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }

            if (result == 0)
            {
                // The INSERT relies on the table's column order: the fragment from GetSqlGroupCode
                // first, then the values in the order FillDataRecord reads them, then whatever
                // GetSqlInsertAdd appends before the closing parenthesis. The string fields must
                // be non-null here, since Length is read before the ?? fallbacks used at binding.
                sb.Append("INSERT INTO OrFoodBasicInfo VALUES(" + DBService.GetSqlGroupCode());
                // An empty text value is written as SQL null instead of its parameter; the
                // parameter is still added below but is then unused.
                sb.Append((rData.食品番号.Length == 0 ? "null," : "@FoodNumber,"));
                sb.Append((rData.食品名.Length == 0 ? "null," : "@FoodName,"));
                sb.Append((rData.ふりがな.Length == 0 ? "null," : "@Furigana,"));
                sb.Append((rData.成分表での名称.Length == 0 ? "null," : "@IngredientName,"));
                // Numeric and boolean fields are concatenated into the SQL text as literals rather
                // than bound as parameters.
                sb.Append(rData.食品群番号 + ",");
                sb.Append((rData.食品群名.Length == 0 ? "null," : "@FoodGroupName,"));
                sb.Append(rData.廃棄率 + ",");
                // bool.ToString gives True or False, which PostgreSQL reads as boolean literals.
                sb.Append(rData.在庫食品.ToString() + ",");
                sb.Append(rData.適正在庫量 + ",");
                sb.Append(rData.在庫量 + ",");
                sb.Append(rData.削除選択.ToString() + DBService.GetSqlInsertAdd() + ")");
            }
            else
            {
                // Every non-key column is rewritten, with the same empty-to-null rule as the
                // INSERT; GetSqlUpdateAdd supplies whatever follows 削除選択 before the WHERE.
                sb.Append("UPDATE OrFoodBasicInfo SET ");

                sb.Append("食品名=" + (rData.食品名.Length == 0 ? "null," : "@FoodName,"));
                sb.Append("ふりがな=" + (rData.ふりがな.Length == 0 ? "null," : "@Furigana,"));
                sb.Append("成分表での名称=" + (rData.成分表での名称.Length == 0 ? "null," : "@IngredientName,"));
                sb.Append("食品群番号=" + rData.食品群番号 + ",");
                sb.Append("食品群名=" + (rData.食品群名.Length == 0 ? "null," : "@FoodGroupName,"));
                sb.Append("廃棄率=" + rData.廃棄率 + ",");
                sb.Append("在庫食品=" + rData.在庫食品.ToString() + ",");
                sb.Append("適正在庫量=" + rData.適正在庫量 + ",");
                sb.Append("在庫量=" + rData.在庫量 + ",");
                sb.Append("削除選択=" + rData.削除選択.ToString() + DBService.GetSqlUpdateAdd());

                sb.Append(" WHERE 食品番号 = @FoodNumber");
            }

            // All five parameters are always added, including ones the SQL replaced with null and
            // no longer references.
            using (NpgsqlCommand cmd = oracle.GetCommand(sb.ToString()))
            {
                cmd.Parameters.AddWithValue("FoodNumber", rData.食品番号 ?? "");
                cmd.Parameters.AddWithValue("FoodName", rData.食品名 ?? "");
                cmd.Parameters.AddWithValue("Furigana", rData.ふりがな ?? "");
                cmd.Parameters.AddWithValue("IngredientName", rData.成分表での名称 ?? "");
                cmd.Parameters.AddWithValue("FoodGroupName", rData.食品群名 ?? "");
                try
                {
                    result = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    // Exactly one affected row counts as success and returns the same object; any
                    // other count returns null, and no commit or rollback is issued here.
                    if (result == 1)
                    {
                        return rData;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Errors show the message dialog and return null; no transaction call is made
                    // on this path.
                    DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.ERROR, ex.Message);
                    return null;
                }
            }
        }
        /// <summary>
        /// 食材データモデルの作成
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private FoodInfoData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Columns are read by their Japanese names, each with a fallback of an empty string, 0
            // or false passed alongside.
            FoodInfoData objGRData = new FoodInfoData();
            objGRData.食品番号 = DBService.GetString("食品番号", "", r_dtrRecord);
            objGRData.食品名 = DBService.GetString("食品名", "", r_dtrRecord);
            objGRData.ふりがな = DBService.GetString("ふりがな", "", r_dtrRecord);
            objGRData.成分表での名称 = DBService.GetString("成分表での名称", "", r_dtrRecord);
            objGRData.食品群番号 = DBService.GetInt("食品群番号", 0, r_dtrRecord);
            objGRData.食品群名 = DBService.GetString("食品群名", "", r_dtrRecord);
            objGRData.廃棄率 = DBService.GetDouble("廃棄率", 0, r_dtrRecord);
            objGRData.在庫食品 = DBService.GetBool("在庫食品", false, r_dtrRecord);
            objGRData.適正在庫量 = DBService.GetDouble("適正在庫量", 0, r_dtrRecord);
            objGRData.在庫量 = DBService.GetDouble("在庫量", 0, r_dtrRecord);
            objGRData.削除選択 = DBService.GetBool("削除選択", false, r_dtrRecord);

            return objGRData;
        }
        #endregion IDisposable members

        #region finalize実装

        /// <summary>
        /// The only disposable member, released by Dispose(true).
        /// </summary>
        private System.ComponentModel.Component component = new Component();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FoodInfoDataDL()
        {
        }

        /// <summary>
        /// IDisposableインターフェイス実装
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // Suppressing finalization after Dispose(true) stops the finalizer from later running
            // Dispose(false).
            System.GC.SuppressFinalize(this);

        }

        /// <summary>
        /// DisposeメソッドからFinalizeと共用され保護されたデストラクタを実行
        /// </summary>
        /// <param name="disposing">マネージリソース:true アンマネージリソース:false</param>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                //2回連続のdisposingを抑止
                if (disposing)
                {
                    this.component.Dispose();
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FoodInfoDataDL()
        {
            // From the finalizer disposing is false, so the Component is left to its own
            // finalization and only the flag is set.
            this.Dispose(false);
        }

        #endregion
    }
}
