/*
 * Maintains OrKindKbnInfo, the meal-kind category rows of one group code, where pGroupCode becomes
 * a WHERE fragment through DBService.SetWhereGroupCode. GetID, GetName and GetDispName each fetch
 * one value by sort position or ID. GetList returns all rows of the group in SortId order through
 * FillDataRecord. Save replaces the group's whole set inside one DBService transaction: it deletes
 * the group's rows, writes each item back, and commits only if every statement affects exactly one
 * row. Each method works through its own PosGreService and commands.
 */
using System;
using System.Data;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Common;

using Npgsql;

using C1.Win.C1FlexGrid;

using NutritionService.BObject;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionService.Classes;
using NutritionService.BLogic;

using NutritionMenuExpand.BObject;
using NutritionOrder.BObject;

namespace NutritionMenuExpand.DLayer
{
    /// <summary>
    /// 食種区分の読み込み用データクラス
    /// </summary>
    class FoodKindDevDataDL : IDisposable
    {
        #region IDisposable members
        /// <summary>
        /// Set once by Dispose(bool) so the Component is released at most once.
        /// </summary>
        private Boolean disposed = false;

        /// <summary>
        /// 順番から食種区分ＩＤを取得する
        /// </summary>
        /// <param name="OrderNo"></param>
        /// <returns></returns>
        public int GetID(int OrderNo,string pGroupCode)
        {
            PosGreService oracle = new PosGreService();
            // OrderNo is an int concatenated into the SQL text; the group filter comes from
            // SetWhereGroupCode.
            string wStrSQL = "SELECT KindKbnId FROM OrKindKbnInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND SortId = " + OrderNo;

            NpgsqlCommand myCommand = oracle.GetCommand(wStrSQL);
            Int32 kindKbnID = 0;
            // With no matching row ExecuteScalar returns null and the ID stays 0.
            if (myCommand.ExecuteScalar() != null)
            {
                kindKbnID = NMService.ConvertToInt(myCommand.ExecuteScalar().ToString());
            }

            myCommand.Dispose();

            return kindKbnID;
        }

        /// <summary>
        /// 食種区分ＩＤから食種区分名を取得する
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public string GetName(int ID,string pGroupCode)
        {
            PosGreService oracle = new PosGreService();
            string wStrSQL = "SELECT KindKbnName FROM OrKindKbnInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) +  " AND  KindKbnId = " + ID;
            // Stays empty when no row matches the ID in this group.
            string name = "";

            using (NpgsqlCommand myCommand = oracle.GetCommand(wStrSQL))
            {
                if (myCommand.ExecuteScalar() != null)
                {
                    name = myCommand.ExecuteScalar().ToString();
                }
            }
            return name;
        }

        /// <summary>
        /// 順番から食種区分名を取得する
        /// </summary>
        /// <param name="OrderNo"></param>
        /// <returns></returns>
        public string GetDispName(int OrderNo, string pGroupCode)
        {
            PosGreService oracle = new PosGreService();
            // Same lookup as GetName but keyed on SortId, the display position, instead of
            // KindKbnId.
            string wStrSQL = "SELECT KindKbnName from OrKindKbnInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  SortId = " + OrderNo;
            string name = "";

            using (NpgsqlCommand myCommand = oracle.GetCommand(wStrSQL))
            {
                if (myCommand.ExecuteScalar() != null)
                {
                    name = myCommand.ExecuteScalar().ToString();
                }
            }

            return name;
        }

        /// <summary>
        /// 食種区分情報リストを返す
        /// </summary>
        /// <returns></returns>
        /// <modify>2015/11/04 Added where clause</modify>
        public List<FoodKindDevData> GetList(string pGroupCode)
        {
            PosGreService oracle = new PosGreService();

            List<FoodKindDevData> FoodKindDevDataList = new List<FoodKindDevData>();

            // Rows come back ordered by SortId, so list order follows display order.
            string wStrSQL = "SELECT * from OrKindKbnInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " Order by SortId";

            using (NpgsqlCommand wCommand = oracle.GetCommand(wStrSQL))
            {
                using (NpgsqlDataReader wReader = wCommand.ExecuteReader())
                {
                    // With no rows the loop is skipped and an empty list is returned, never null.
                    if (wReader.HasRows)
                    {
                        while (wReader.Read())
                        {
                            FoodKindDevDataList.Add(FillDataRecord(wReader));
                        }
                    }
                    wReader.Close();
                }
            }

            return FoodKindDevDataList;
        }


        /// <summary>
        /// 登録・更新処理
        /// </summary>
        /// <param name="rFoodKindDevDataList"></param>
        /// <returns></returns>
        public List<FoodKindDevData> Save(List<FoodKindDevData> rFoodKindDevDataList, string pGroupCode)
        {
            PosGreService oracle = new PosGreService();

            // Null or empty input returns null before any transaction begins, so an empty list
            // never clears the group's rows.
            if (rFoodKindDevDataList == null)
            {
                return null;
            }

            if (rFoodKindDevDataList.Count == 0)
            {
                return null;
            }

            List<FoodKindDevData> rtnList = new List<FoodKindDevData>();

            // This transaction covers the delete and every write below; each exit path ends it
            // with RollbackTrans or CommitTrans.
            DBService.BeginTrans();

            //一旦既存レコード全件削除
            string wStrSQL = "";
            // Deleting the whole group first makes the saved list its complete contents; rows
            // absent from the list are gone after commit.
            wStrSQL = "DELETE  from OrKindKbnInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode);

            try
            {
                using (NpgsqlCommand wCommand = oracle.GetCommand(wStrSQL))
                {
                    wCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // A failed delete shows the error dialog, rolls back and returns null before any
                // item is written.
                DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.ERROR, ex.Message);
                DBService.RollbackTrans();
                return null;
            }

            // The delete above removed every row of this group inside the same transaction. This
            // count can therefore only find a row written earlier in this loop. Either way the item
            // is inserted under a fresh ID from GetMaxID, and the object's own ID is overwritten
            // with it.
            foreach (FoodKindDevData foodKindDev in rFoodKindDevDataList)
            {
                StringBuilder Sql = new StringBuilder();

                //レコード件数取得
                wStrSQL = "select count(*) from OrKindKbnInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  KindKbnId = " + foodKindDev.食種区分ID;

                // The count command is disposed right after use, and the variable is then reused
                // for the write.
                NpgsqlCommand wCommand = oracle.GetCommand(wStrSQL);

                Int32 result = NMService.ConvertToInt(wCommand.ExecuteScalar().ToString());
                wCommand.Dispose();

                if (result == 0 || rtnList.Exists(k => k.食種区分ID == foodKindDev.食種区分ID))
                {
                    // GetMaxID returns the group's current highest KindKbnId plus one; the item's
                    // ID is overwritten before the INSERT, so the returned list carries the new
                    // IDs.
                    foodKindDev.食種区分ID = GetMaxID(pGroupCode);
                    // Column order is the GetSqlGroupCode fragment, ID, sort position, name,
                    // default flag and KindNo, then whatever GetSqlInsertAdd appends.
                    Sql.Append("INSERT INTO OrKindKbnInfo VALUES(" + DBService.GetSqlGroupCode());
                    Sql.Append(foodKindDev.食種区分ID + ",");
                    Sql.Append(foodKindDev.順番 + ",");
                    // 食種区分名 must be non-null here, since Length is read; an empty name is written
                    // as SQL null.
                    Sql.Append((foodKindDev.食種区分名.Length == 0 ? "null," : "@KindKbnName,"));
                    Sql.Append(foodKindDev.既定食種区分.ToString() + ",");
                    Sql.Append(foodKindDev.対応 + DBService.GetSqlInsertAdd() + ")");
                }
                else
                {
                    // Rewrites sort position, name, default flag and KindNo for the existing ID
                    // within the group.
                    Sql.Append("UPDATE OrKindKbnInfo SET ");
                    Sql.Append("SortId = " + foodKindDev.順番 + ",");
                    Sql.Append("KindKbnName = " + (foodKindDev.食種区分名.Length == 0 ? "null," : "@KindKbnName,"));
                    Sql.Append("ZanteiKindKbn = " + foodKindDev.既定食種区分.ToString() + ",");
                    Sql.Append("KindNo = " + foodKindDev.対応 + DBService.GetSqlUpdateAdd());
                    Sql.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  KindKbnId = " + foodKindDev.食種区分ID);
                }

                try
                {
                    wCommand = oracle.GetCommand(Sql.ToString());
                    // The parameter is added even when the SQL wrote null instead of @KindKbnName.
                    wCommand.Parameters.AddWithValue("KindKbnName", foodKindDev.食種区分名);
                    Console.Write(Sql + "\r\n");

                    int exresult = wCommand.ExecuteNonQuery();
                    wCommand.Dispose();

                    // Any count other than one rolls back the whole save, including the initial
                    // delete, and returns null.
                    if (exresult != 1)
                    {
                        DBService.RollbackTrans();
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.ERROR, ex.Message);
                    DBService.RollbackTrans();
                    return null;
                }

                // Only items whose statement succeeded reach the returned list, which the
                // duplicate-ID check above also consults.
                rtnList.Add(foodKindDev);
            }

            // The commit runs only after every item has been written.
            DBService.CommitTrans();   //★ItemNo:0119 COMMIT漏れ 2013/11/25

            return rtnList;
        }

        /// <summary>
        /// 食種区分情報の最大のＩＤを取得する
        /// </summary>
        /// <returns></returns>
        /// <modify>2015/11/04 Added where clause</modify>
        public int GetMaxID(string pGroupCode)
        {
            PosGreService oracle = new PosGreService();

            StringBuilder wStrSQL = new StringBuilder() ;
            // MAX over a group with no rows gives DBNull, whose string is empty, so the result is
            // then whatever ConvertToInt makes of an empty string, plus one.
            wStrSQL.Append("SELECT MAX(KindKbnId) FROM OrKindKbnInfo");
            wStrSQL.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode));

            NpgsqlCommand wCommand = oracle.GetCommand(wStrSQL.ToString());
            Int32 result = NMService.ConvertToInt(wCommand.ExecuteScalar().ToString());
            wCommand.Dispose();

            // For example, a highest existing ID of 7 returns 8.
            return result + 1;
        }

        /// <summary>
        /// 食種区分保守データモデルの作成
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private FoodKindDevData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            FoodKindDevData objGRData = new FoodKindDevData();
            // Reads by the English column names, each with a fallback of 0, an empty string or
            // false passed alongside.
            objGRData.食種区分ID = DBService.GetInt("KindKbnId", 0, r_dtrRecord);
            objGRData.順番 = DBService.GetInt("SortId", 0, r_dtrRecord);
            objGRData.食種区分名 = DBService.GetString("KindKbnName", "", r_dtrRecord);
            objGRData.既定食種区分 = DBService.GetBool("ZanteiKindKbn", false, r_dtrRecord);
            objGRData.対応 = DBService.GetInt("KindNo", 0, r_dtrRecord);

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
        public FoodKindDevDataDL()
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
        ~FoodKindDevDataDL()
        {
            // From the finalizer disposing is false, so only the flag is set.
            this.Dispose(false);
        }

        #endregion
    }
}
