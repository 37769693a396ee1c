/*
 * Reads and updates food order rows in a PostgreSQL database through Npgsql commands from
 * PosGreService, and maps reader rows into FoodInfoData and OrderedFoodsData objects. GetList and
 * GetListHistory build filtered SELECT text and pass each row to FillDataRecord. GetItem loads a
 * single food joined with its ingredient chart entry through FillDataRecordGet. SaveOrederFlg,
 * FoodOrder and the delete methods change OrFoodHatuInfo or OrFoodHatuInfoTemp rows, several of
 * them inside transactions that DBService begins, commits or rolls back. Each method creates its
 * own PosGreService, so the instance keeps no query state, and the only resource it owns is a
 * Component released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Data.Sql;
using System.Data.Common;
using Npgsql;

using MsgType = NutritionService.Enums.MessageType;
using System.ComponentModel;
using NutritionOrder.BObject;
using C1.Win.C1FlexGrid;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Forms;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// Methods can be called in any order because nothing is cached between calls; the class is
    /// disposable only because it owns the Component field handled at the end of the class.
    /// </summary>
    public class OrderedFoodsDataDL : IDisposable
    {
        /// <summary>
        /// Set once Dispose(bool) has run, so a second Dispose call or the finalizer does not
        /// dispose the Component again.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// 食品発注情報
        /// </summary>
        public FoodInfoData GetItem(string rFoodNumber)
        {

            PosGreService posGre = new PosGreService();

            NpgsqlCommand cmd;

            NpgsqlDataReader dataReader = null;

            FoodInfoData rFoodInfoData = null;

            // Joins OrFoodShireInfo to FoodIngredientChart on FoodId = FoodNumber; with the INNER
            // JOIN a FoodId that has no chart row returns nothing, and GetItem then returns null.
            string strSql = "SELECT OrFoodShireInfo.FoodId, FoodIngredientChart.FoodName, FoodIngredientChart.Furigana, FoodIngredientChart.IngredientName, FoodIngredientChart.FoodGroupID AS FoodGroupId, FoodIngredientChart.GroupName AS FoodGroupName, OrFoodShireInfo.ScrappageFlag, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.TekiZaiko, OrFoodShireInfo.Zaiko, OrFoodShireInfo.DeleteKbn ";
            strSql += " FROM OrFoodShireInfo INNER JOIN FoodIngredientChart ON OrFoodShireInfo.FoodId = FoodIngredientChart.FoodNumber ";
            strSql += "WHERE FoodId = @FoodId";


            using (cmd = posGre.GetCommand(strSql))
            {
                // A null food number is replaced before binding, so the parameter always carries a
                // string value and the query text never changes with the input.
                cmd.Parameters.AddWithValue("@FoodId", rFoodNumber ?? "");
                using (dataReader = cmd.ExecuteReader())
                {
                    // Only the first matching row is read, and any later rows for the same FoodId
                    // are ignored; with no row, rFoodInfoData stays null and null is returned.
                    if (dataReader.Read())
                    {
                        rFoodInfoData = FillDataRecordGet(dataReader);
                    }
                    dataReader.Close();
                }
            }
            return rFoodInfoData;
        }

        /// <summary>
        /// 取得データのフィールドを現在のデータ行にセット
        /// </summary>
        /// <param name="r_dtrRecord">取得データ</param>
        private FoodInfoData FillDataRecordGet(NpgsqlDataReader r_dtrRecord)
        {
            // Each column is read by name through a DBService getter given a default of empty
            // string, 0 or false, so the column order of the SELECT does not matter here.
            FoodInfoData FoodInfoData = new FoodInfoData();

            FoodInfoData.食品番号 = DBService.GetString("FoodId", "", r_dtrRecord);
            FoodInfoData.食品名 = DBService.GetString("FoodName", "", r_dtrRecord);
            FoodInfoData.ふりがな = DBService.GetString("Furigana", "", r_dtrRecord);
            FoodInfoData.成分表での名称 = DBService.GetString("IngredientName", "", r_dtrRecord);
            FoodInfoData.食品群番号 = DBService.GetInt("FoodGroupId", 0, r_dtrRecord);
            FoodInfoData.食品群名 = DBService.GetString("FoodGroupName", "", r_dtrRecord);
            // ScrappageFlag is read as a double, not a bool, and stored as the rate field.
            FoodInfoData.廃棄率 = DBService.GetDouble("ScrappageFlag", 0, r_dtrRecord);
            FoodInfoData.在庫食品 = DBService.GetBool("ZaikoKbn", false, r_dtrRecord);
            FoodInfoData.適正在庫量 = DBService.GetDouble("TekiZaiko", 0, r_dtrRecord);
            FoodInfoData.在庫量 = DBService.GetDouble("Zaiko", 0, r_dtrRecord);
            FoodInfoData.削除選択 = DBService.GetBool("DeleteKbn", false, r_dtrRecord);

            return FoodInfoData;
        }


        /// <summary>
        /// 発注対象データの取得
        /// </summary>
        /// <param name="rOrderTarget">取得Flag　1：在庫食品　else：特殊食品</param>
        /// <param name="rCompanyID">仕入先CD</param>
        /// <param name="rFoodGroup">食品群</param>
        /// <returns>発注対象データ</returns>
        public List<OrderedFoodsData> GetList(int rOrderTarget, int rCompanyID, int rFoodGroup)
        {
            NpgsqlCommand cmd;

            NpgsqlDataReader dataReader = null;

            PosGreService posGre = new PosGreService();

            string strSql = "";

            // A value of 1 selects rows with ZaikoKbn true; any other value, including 0 or a
            // negative number, selects rows with ZaikoKbn false. The two branches differ only in
            // that last condition.
            if (rOrderTarget == 1)
            {
                strSql = "SELECT OrFoodHatuInfo.FoodHatuId, OrFoodHatuInfo.ShireId, OrFoodHatuInfo.ShireName, OrFoodHatuInfo.ShireFoodName, OrFoodHatuInfo.KindSort, OrFoodHatuInfo.ShireTani, OrFoodHatuInfo.Kikaku, OrFoodHatuInfo.Tanka, OrFoodHatuInfo.Tax, OrFoodHatuInfo.HatuNum, OrFoodHatuInfo.HatuTani, OrFoodHatuInfo.HatuKbn, OrFoodHatuInfo.YoteiDate, OrFoodHatuInfo.HatuDate, OrFoodHatuInfo.NouhinDate, OrFoodHatuInfo.FoodName, OrFoodHatuInfo.MakerName, OrFoodHatuInfo.FoodCode, OrFoodHatuInfo.MakerKikaku, FoodIngredientChart.FoodGroupID, OrFoodHatuInfo.KindId, OrFoodHatuInfo.KindName, OrFoodHatuInfo.ZaikoKbn, FoodIngredientChart.GroupName,  OrFoodHatuInfo.FoodId, OrFoodHatuInfo.DeleteKbn, OrFoodHatuInfo.ShireKbn, OrFoodHatuInfo.Syori, OrFoodHatuInfo.TekiZaiko, OrFoodHatuInfo.Zaiko";
                strSql += " FROM OrFoodHatuInfo INNER JOIN FoodIngredientChart ON OrFoodHatuInfo.FoodId = FoodIngredientChart.FoodNumber";
                // The WHERE clause opens three parentheses and closes two, leaving one open so the
                // optional filters appended below stay inside it until the closing ')' added
                // before ORDER BY.
                strSql += " WHERE (((OrFoodHatuInfo.HatuKbn)=False) AND ((OrFoodHatuInfo.Syori)=False)  AND ((OrFoodHatuInfo.DeleteKbn)=False)";
                strSql += " AND OrFoodHatuInfo.ZaikoKbn = true";
            }
            else
            {
                strSql = "SELECT OrFoodHatuInfo.FoodHatuId, OrFoodHatuInfo.ShireId, OrFoodHatuInfo.ShireName, OrFoodHatuInfo.ShireFoodName, OrFoodHatuInfo.KindSort, OrFoodHatuInfo.ShireTani, OrFoodHatuInfo.Kikaku, OrFoodHatuInfo.Tanka, OrFoodHatuInfo.Tax, OrFoodHatuInfo.HatuNum, OrFoodHatuInfo.HatuTani, OrFoodHatuInfo.HatuKbn, OrFoodHatuInfo.YoteiDate, OrFoodHatuInfo.HatuDate, OrFoodHatuInfo.NouhinDate, OrFoodHatuInfo.FoodName, OrFoodHatuInfo.MakerName, OrFoodHatuInfo.FoodCode, OrFoodHatuInfo.MakerKikaku, FoodIngredientChart.FoodGroupID, OrFoodHatuInfo.KindId, OrFoodHatuInfo.KindName, OrFoodHatuInfo.ZaikoKbn, FoodIngredientChart.GroupName, OrFoodHatuInfo.FoodId, OrFoodHatuInfo.DeleteKbn, OrFoodHatuInfo.ShireKbn, OrFoodHatuInfo.Syori, OrFoodHatuInfo.TekiZaiko, OrFoodHatuInfo.Zaiko";
                strSql += " FROM OrFoodHatuInfo INNER JOIN FoodIngredientChart ON OrFoodHatuInfo.FoodId = FoodIngredientChart.FoodNumber";
                strSql += " WHERE (((OrFoodHatuInfo.HatuKbn)=False) AND ((OrFoodHatuInfo.Syori)=False)  AND ((OrFoodHatuInfo.DeleteKbn)=False)";
                strSql += " AND OrFoodHatuInfo.ZaikoKbn = false";
            }

            // Zero or a negative ID means no supplier filter; a positive ID is appended as a
            // numeric literal. For example rCompanyID 5 with rFoodGroup 0 adds only " AND
            // OrFoodHatuInfo.ShireId = 5".
            if (rCompanyID > 0)
            {
                strSql += " AND OrFoodHatuInfo.ShireId = " + rCompanyID;
            }

            // The food group filter follows the same rule: 0 or less leaves it out.
            if (rFoodGroup > 0)
            {
                strSql += " AND FoodGroupID = " + rFoodGroup;
            }
            // Closes the parenthesis left open in the WHERE clause, then sorts by supplier name
            // and KindSort.
            strSql += ") ORDER BY OrFoodHatuInfo.ShireName, OrFoodHatuInfo.KindSort";


            List<OrderedFoodsData> returnListData = new List<OrderedFoodsData>();
            try
            {
                using (cmd = posGre.GetCommand(strSql))
                {
                    using (dataReader = cmd.ExecuteReader())
                    {
                        // Each row is mapped by FillDataRecord, the same mapper GetListHistory
                        // uses, so both lists hold identically shaped objects.
                        if (dataReader.HasRows)
                        {
                            while (dataReader.Read())
                            {
                                returnListData.Add(FillDataRecord(dataReader));
                            }
                        }
                        dataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged rather than shown, and the rows read before the failure are
                // returned, so an empty or short list does not by itself mean there was no
                // matching data.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + ",", ex.Message);
                return returnListData;
            }

            return returnListData;
        }

        /// <summary>
        /// 更新対象データの発注の有無項目を更新
        /// </summary>
        /// <param name="rOrderedFoodsData">画面値</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool SaveOrederFlg(List<OrderedFoodsData> rOrderedFoodsData)
        {
            PosGreService posGre = new PosGreService();
            // Null or empty input returns false before any transaction is begun.
            if (rOrderedFoodsData == null)
            {
                return false;
            }

            if (rOrderedFoodsData.Count == 0)
            {
                return false;
            }

            // All items are updated inside one transaction. A missing row, an unexpected update
            // count or an exception from an UPDATE rolls back the earlier updates and returns
            // false. CommitTrans runs only after every item has passed.
            DBService.BeginTrans();
            foreach (OrderedFoodsData i_ioDto in rOrderedFoodsData)
            {
                StringBuilder strSql = new StringBuilder();
                // Checks that the row still exists before updating it; a count of 0 for any item
                // aborts the whole batch.
                string strWhere = "SELECT count(*) FROM OrFoodHatuInfo WHERE FoodHatuId = " + i_ioDto.食品発注情報ID;
                var cmd = posGre.GetCommand(strWhere);
                int iret = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                cmd.Dispose();
                if (iret == 0)
                {
                    DBService.RollbackTrans();
                    return false;
                }

                strSql.Append("UPDATE OrFoodHatuInfo SET ");
                // bool.ToString() yields True or False, which PostgreSQL accepts as unquoted
                // boolean literals; HatuTani is written from the value's default string form.
                strSql.Append("HatuKbn = " + i_ioDto.発注の有無.ToString() + ",");
                strSql.Append("HatuTani = " + i_ioDto.発注量単位当 + "");
                // The text from GetSqlUpdateAdd goes after the last SET assignment and before
                // WHERE.
                strSql.Append(DBService.GetSqlUpdateAdd());
                strSql.Append(" WHERE FoodHatuId = " + i_ioDto.食品発注情報ID);
                try
                {
                    var cmd2 = posGre.GetCommand(strSql.ToString());
                    iret = cmd2.ExecuteNonQuery();
                    cmd2.Dispose();
                    // FoodHatuId is expected to match exactly one row, so zero or several updated
                    // rows both count as failure.
                    if (iret != 1)
                    {
                        DBService.RollbackTrans();
                        return false;
                    }
                }
                catch
                {
                    DBService.RollbackTrans();
                    return false;
                }
            }
            DBService.CommitTrans();
            return true;
        }


        /// <summary>
        /// 取得データのフィールドを現在のデータ行にセット
        /// </summary>
        /// <param name="r_dtrRecord">取得データ</param>
        private OrderedFoodsData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            OrderedFoodsData OrderedFoodsData = new OrderedFoodsData();
            OrderedFoodsData.食品発注情報ID = DBService.GetInt("FoodHatuId", 0, r_dtrRecord);
            OrderedFoodsData.ShireId = DBService.GetInt("ShireId", 0, r_dtrRecord);
            OrderedFoodsData.ShireName = DBService.GetString("ShireName", "", r_dtrRecord);
            OrderedFoodsData.仕入食品名 = DBService.GetString("ShireFoodName", "", r_dtrRecord);
            OrderedFoodsData.仕入単位 = DBService.GetString("ShireTani", "", r_dtrRecord);
            OrderedFoodsData.仕入食品規格g = DBService.GetDouble("Kikaku", 0, r_dtrRecord);
            // The unit price is read as an int, while tax and quantities are read as doubles.
            OrderedFoodsData.単価 = DBService.GetInt("Tanka", 0, r_dtrRecord);
            OrderedFoodsData.Tax = DBService.GetDouble("Tax", 0, r_dtrRecord);
            OrderedFoodsData.発注量 = DBService.GetDouble("HatuNum", 0, r_dtrRecord);
            // HatuTani is not copied directly. A value equal to MathService.ToRoundDown(value, 0)
            // is kept as read, and any other value is replaced by MathService.RoundUp(value, 0).
            double m_dbHatuTani = DBService.GetDouble("HatuTani", 0, r_dtrRecord);

            if (m_dbHatuTani == NutritionService.Classes.MathService.ToRoundDown(m_dbHatuTani, 0))
            {
                OrderedFoodsData.発注量単位当 = m_dbHatuTani;
            }
            else
            {
                OrderedFoodsData.発注量単位当 = NutritionService.Classes.MathService.RoundUp(m_dbHatuTani, 0);
            }
            OrderedFoodsData.発注の有無 = DBService.GetBool("HatuKbn", false, r_dtrRecord);
            // Dates default to DateTime.MinValue, the same value GetListHistory and DeleteHistory
            // treat as "no date".
            OrderedFoodsData.予定日 = DBService.GetDateTime("YoteiDate", DateTime.MinValue, r_dtrRecord);
            OrderedFoodsData.発注日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord);
            OrderedFoodsData.納品日 = DBService.GetDateTime("NouhinDate", DateTime.MinValue, r_dtrRecord);
            OrderedFoodsData.食品名称 = DBService.GetString("FoodName", "", r_dtrRecord);
            OrderedFoodsData.メーカー名 = DBService.GetString("MakerName", "", r_dtrRecord);

            OrderedFoodsData.食品コード = DBService.GetString("FoodCode", "", r_dtrRecord);
            OrderedFoodsData.規格 = DBService.GetString("MakerKikaku", "", r_dtrRecord);
            OrderedFoodsData.食品群名 = DBService.GetString("GroupName", "", r_dtrRecord);
            OrderedFoodsData.在庫食品 = DBService.GetBool("ZaikoKbn", false, r_dtrRecord);
            // In GetListHistory these two columns come from the grouped subquery, where the LEFT
            // JOIN leaves them null for a food with no OrFoodShireInfo row, and 0 is the fallback
            // passed here.
            OrderedFoodsData.適正在庫量 = DBService.GetDouble("TekiZaiko", 0, r_dtrRecord);
            OrderedFoodsData.在庫量 = DBService.GetDouble("Zaiko", 0, r_dtrRecord);
            OrderedFoodsData.食品番号 = DBService.GetString("FoodId", "", r_dtrRecord);
            OrderedFoodsData.削除選択 = DBService.GetBool("DeleteKbn", false, r_dtrRecord);
            OrderedFoodsData.仕入区分 = DBService.GetString("ShireKbn", "", r_dtrRecord);

            return OrderedFoodsData;
        }

        /// <summary>
        /// 食材発注情報に対し発注をかける
        /// </summary>
        /// <param name="rOrderTarget">1：在庫食品へ　else 特殊食品へ</param>
        /// <param name="r予定日"></param>
        /// <param name="r発注日"></param>
        /// <returns></returns>
        public bool FoodOrder(int rOrderTarget, DateTime r予定日, DateTime r発注日)
        {
            NpgsqlCommand cmd;

            NpgsqlDataReader dataReader = null;

            PosGreService posGre = new PosGreService();

            string strSql = "";

            try
            {
                // Stamps the planned date and the order date on rows that are marked for order
                // (HatuKbn true), not yet processed and not yet dated. Stock foods are used when
                // rOrderTarget is 1 and the other foods otherwise. Because YoteiDate IS NULL is
                // required, rows dated by an earlier run keep their dates when this runs again.
                if (rOrderTarget == 1)
                {
                    // Dates become yyyy/MM/dd text literals, which drops the time of day of both
                    // arguments; '/' in a .NET custom format is the current culture's date
                    // separator.
                    strSql = "UPDATE OrFoodHatuInfo SET YoteiDate = '" + r予定日.ToString("yyyy/MM/dd")+ "', HatuDate = '" + r発注日.ToString("yyyy/MM/dd") + "'" + DBService.GetSqlUpdateAdd() + " WHERE YoteiDate IS NULL AND Syori=False AND HatuKbn=True AND ZaikoKbn=True";

                    cmd = posGre.GetCommand(strSql);

                    dataReader = cmd.ExecuteReader();
                }
                else    // 特殊食品の場合
                {
                    strSql = "UPDATE OrFoodHatuInfo SET YoteiDate = '" + r予定日.ToString("yyyy/MM/dd")+ "', HatuDate = '" + r発注日.ToString("yyyy/MM/dd") + "'" + DBService.GetSqlUpdateAdd() + " WHERE YoteiDate IS NULL AND Syori=False AND HatuKbn=True AND ZaikoKbn=False";

                    cmd = posGre.GetCommand(strSql);

                    dataReader = cmd.ExecuteReader();                    
                }                      

                dataReader.Dispose();
                cmd.Dispose();

            }
            catch (Exception ex)
            {
                // Failures are shown to the user in a stop-type dialog rather than logged, and
                // false is returned.
                DisplayMessage.ShowDialogMessage(0, " ", MsgType.Stop, ex.Message);
                DBService.RollbackTrans();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 履歴一覧の表示
        /// </summary>
        /// <param name="rOrderTarget">1：在庫食品　else：特殊食品</param>
        /// <param name="rDate">期間</param>
        /// <param name="rCompanyID">仕入先</param>
        /// <param name="rFoodGroup">食品群</param>
        /// <returns></returns>
        public List<OrderedFoodsData> GetListHistory(int rOrderTarget, DateTime rDate, int rCompanyID, int rFoodGroup)
        {
            NpgsqlCommand cmd;

            NpgsqlDataReader dataReader = null;

            PosGreService posGre = new PosGreService();

            // Unlike GetList, the food chart is LEFT JOINed, so order rows whose food is missing
            // from the chart still appear. Stock levels come from a subquery that takes the
            // maximum TekiZaiko and Zaiko per FoodId, so there is at most one stock row per food
            // and the join does not repeat order rows.
            string strSql = "SELECT OrFoodHatuInfo.FoodHatuId, OrFoodHatuInfo.ShireId, OrFoodHatuInfo.ShireName, OrFoodHatuInfo.ShireFoodName, OrFoodHatuInfo.KindSort, OrFoodHatuInfo.ShireTani, OrFoodHatuInfo.Kikaku, OrFoodHatuInfo.Tanka, OrFoodHatuInfo.Tax, OrFoodHatuInfo.HatuNum, OrFoodHatuInfo.HatuTani, OrFoodHatuInfo.HatuKbn, OrFoodHatuInfo.YoteiDate, OrFoodHatuInfo.HatuDate, OrFoodHatuInfo.NouhinDate, OrFoodHatuInfo.FoodName, OrFoodHatuInfo.MakerName, OrFoodHatuInfo.FoodCode, FoodIngredientChart.FoodGroupID, OrFoodHatuInfo.MakerKikaku, OrFoodHatuInfo.KindId, OrFoodHatuInfo.KindName, OrFoodHatuInfo.ZaikoKbn, FoodIngredientChart.GroupName, A.TekiZaiko, A.Zaiko, OrFoodHatuInfo.FoodId, OrFoodHatuInfo.DeleteKbn, OrFoodHatuInfo.ShireKbn, OrFoodHatuInfo.Syori";
            strSql += " FROM (OrFoodHatuInfo LEFT JOIN FoodIngredientChart ON OrFoodHatuInfo.FoodId = FoodIngredientChart.FoodNumber) LEFT JOIN (SELECT OrFoodShireInfo.FoodId, Max(OrFoodShireInfo.TekiZaiko) AS TekiZaiko, Max(OrFoodShireInfo.Zaiko) AS Zaiko";
            strSql += " FROM OrFoodShireInfo";
            strSql += " GROUP BY OrFoodShireInfo.FoodId) A  ON OrFoodHatuInfo.FoodId = A.FoodId";
            // Only ordered rows (HatuKbn true) are listed. Unlike GetList, processed (Syori) rows
            // are not filtered out.
            strSql += " WHERE (((OrFoodHatuInfo.HatuKbn)=True)";

            if (rOrderTarget == 1)
            {
                strSql +=" AND OrFoodHatuInfo.ZaikoKbn = true";
            }
            else
            {
                strSql += " AND OrFoodHatuInfo.ZaikoKbn = false";
            }

            // DateTime.MinValue means no date filter. Otherwise both BETWEEN bounds are built from
            // the same date string, which limits the result to that single order date.
            if (rDate > DateTime.MinValue)
            {

                strSql += " AND HatuDate BETWEEN " + NutritionService.Classes.DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd")) + " AND " + NutritionService.Classes.DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd"));
            }

            // Supplier and food group filters follow the same "0 or less means all" rule as
            // GetList.
            if (rCompanyID > 0)
            {
                strSql += " AND OrFoodHatuInfo.ShireId = " + rCompanyID;
            }

            if (rFoodGroup > 0)
            {
                strSql += " AND FoodGroupID = " + rFoodGroup;
            }

            // 削除区分=Falseは条件に含めない
            strSql += " ) ORDER BY OrFoodHatuInfo.ShireFoodName, OrFoodHatuInfo.KindSort";

            List<OrderedFoodsData> returnListData = new List<OrderedFoodsData>();
            try
            {
                using (cmd = posGre.GetCommand(strSql))
                {
                    using (dataReader = cmd.ExecuteReader())
                    {
                        if (dataReader.HasRows)
                        {
                            while (dataReader.Read())
                            {
                                returnListData.Add(FillDataRecord(dataReader));
                            }
                        }
                        dataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog, and the rows collected before the error are still
                // returned.
                DisplayMessage.ShowDialogMessage(0, " ", MsgType.Stop, ex.Message);
            }

            return returnListData;
        }

        /// <summary>
        /// データの削除処理
        /// </summary>
        /// <param name="IDList">発注食品情報ID</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool DeleteDataSet(List<int> IDList)
        {
            PosGreService posGre = new PosGreService();

            string strSql = "";

            try
            {
                // 削除
                foreach (int id in IDList)
                {
                    strSql = "UPDATE OrFoodHatuInfo SET DeleteKbn = true" + DBService.GetSqlUpdateAdd() + " WHERE FoodHatuId = " + id;
                  
                    var cmd = posGre.GetCommand(strSql);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }

                // True is also returned for an empty list. A null list throws when it is
                // enumerated, and the catch turns that into a dialog and false.
                return true;
            }
            catch (Exception ex)
            {
                DisplayMessage.ShowDialogMessage(0, " ", MsgType.Stop, ex.Message);
                DBService.RollbackTrans();
                return false;
            }
        }

        /// <summary>
        /// 発注データのみを削除
        /// </summary>
        /// <param name="IDList">食品発注情報IDの一覧</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool DeleteTempData(List<int> IDList)
        {
            PosGreService posGre = new PosGreService();

            // The transaction starts before the null check, so both the clear-all path and the
            // per-ID path commit or roll back as a unit.
            DBService.BeginTrans();

            string strSql = "";

            // A null list deletes every row of OrFoodHatuInfoTemp. An empty list deletes nothing
            // but still commits and returns true.
            if (IDList == null)
            {
                strSql = @"DELETE  from OrFoodHatuInfoTemp";

                try
                {
                    // データベース更新
                    using (var cmd = posGre.GetCommand(strSql))
                    {

                        cmd.ExecuteNonQuery();
                    }
                }
                catch
                {
                    DBService.RollbackTrans();
                    return false;
                }
            }
            else
            {
                // Per-ID deletes share the one transaction, so the first failing DELETE rolls back
                // the deletes already done for earlier IDs.
                foreach (var item in IDList)
                {
                    strSql = @"DELETE  from OrFoodHatuInfoTemp WHERE FoodHatuId = " + item;

                    try
                    {
                        // データベース更新
                        using (var cmd = posGre.GetCommand(strSql))
                        {

                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch
                    {
                        DBService.RollbackTrans();
                        return false;
                    }
                }
            }
            DBService.CommitTrans();

            return true;
        }

        /// <summary>
        /// 履歴依頼書情報をDBから全て削除
        /// </summary>
        /// <param name="rs発注日"></param>
        /// <param name="re発注日"></param>
        /// <returns></returns>
        public bool DeleteHistory(DateTime rs発注日, DateTime re発注日) 
        {
            PosGreService posGre = new PosGreService();

            // Both bounds are required; DateTime.MinValue for either one returns false before any
            // transaction begins.
            if (rs発注日 == DateTime.MinValue)
            {
                return false;
            }
            if (re発注日 == DateTime.MinValue)
            {
                return false;
            }          
            
            DBService.BeginTrans();

            string strSql = "";
            
            // Removes order rows whose HatuDate lies in the inclusive range, whatever their
            // DeleteKbn, HatuKbn or ZaikoKbn. A start date after the end date matches no rows but
            // still commits and returns true.
            strSql = @"DELETE  from OrFoodHatuInfo ";
            strSql +=  " WHERE HatuDate BETWEEN " + NutritionService.Classes.DBService.GetSqlDate(rs発注日.ToString("yyyy/MM/dd")) + " AND " + NutritionService.Classes.DBService.GetSqlDate(re発注日.ToString("yyyy/MM/dd"));


            try
            {
                // データベース更新
                using (var cmd = posGre.GetCommand(strSql))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                DBService.RollbackTrans();
                return false;
            }

            DBService.CommitTrans();
            return true;
        }

        /// <summary>
        /// Counts every OrFoodHatuInfo row for the supplier, including deleted, processed and
        /// history rows, because no other condition is applied.
        /// </summary>
        public int GetOrderCount(int ShireId)
        {
            PosGreService posGre = new PosGreService();
            string strSql = "SELECT COUNT(*) FROM OrFoodHatuInfo WHERE ShireId=" + ShireId;

            var cmd = posGre.GetCommand(strSql);
            // The scalar is converted through its string form by NMService.ConvertToInt, and that
            // int is returned as the count.
            int iret = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            cmd.Dispose();

            return iret;
        }

        /// <summary>
        /// Released only on the Dispose(true) path; the finalizer path does not touch it.
        /// </summary>
        private Component component = new Component();

        public OrderedFoodsDataDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is true the call came from Dispose(), so the managed Component can be
        /// disposed. The finalizer passes false and only sets the flag.
        /// </summary>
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

        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
        /// </summary>
        ~OrderedFoodsDataDL()
        {
            Dispose(false);
        }

    }
}
