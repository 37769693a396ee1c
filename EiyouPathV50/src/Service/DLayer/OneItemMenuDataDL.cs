/*
 * Reads and writes OneItemMenuData rows, which place a one-item dish (OneItemMenuMasterID) in a
 * meal (MealMenuMasterID) at a sort position (OrderNo), and gathers per-ingredient allergy rows
 * for a dish. Each method builds SQL text and runs it through OleDbCommand objects bound to
 * DBService.conMeister and DBService.trnMeister. Result rows are mapped through FillDataRecord or
 * FillAllergyDataRecord. The class never opens, commits or rolls back anything, so every read and
 * write joins whatever transaction DBService currently holds. The three save methods share one
 * pattern: count existing rows to choose INSERT or UPDATE, run it, then return the row's
 * ItemMenuID if exactly one row was affected, or -1 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Data;
using EiyouPathV50.Service.Classes;
using System.ComponentModel;
using EiyouPathV50.Service.BObject;

namespace EiyouPathV50.Service.DLayer
{
    /// <summary>
    /// 1品メニューデータデータ層
    /// </summary>
    public class OneItemMenuDataDL : IDisposable
    {

        /// <summary>
        /// 1品の材料からアレルギー情報を探し出します
        /// </summary>
        /// <param name="rOneItemMenuMasterID">1品メニューID</param>
        /// <returns>アレルギー情報</returns>
        public List<OneItemMenuAllergy> GetAllergyItem(int rOneItemMenuMasterID)
        {
            // アレルギーの一覧を作る
            List<OneItemMenuAllergy> wRes = new List<OneItemMenuAllergy>();
            // Any failure while querying or reading is passed on to the caller, so an empty list
            // is a read that found no rows, never a failed one.
            try
            {
                // The ItemDate and ItemName aliases are the column names FillAllergyDataRecord
                // reads, so they must change together.
                string wSql = "SELECT OneItemMenuMaterialMaster.OneItemMenuMasterID, OneItemMenuMaster.ItemCreationDate AS ItemDate, OneItemMenuMaster.MenuName AS ItemName, FoodIngredientChart.FoodID, FoodIngredientChart.FoodName, OneItemMenuMaterialMaster.QuantityConsumed, FoodIngredientChart.Allergy, FoodAllergyData.AllergyCategory, AllergyMaster.AllergyKbn ";
                // The INNER JOIN to FoodIngredientChart drops any material whose FoodNumber has no
                // chart entry. The two LEFT JOINs keep ingredients without allergy data, with null
                // allergy columns. An ingredient with two FoodAllergyData rows produces two result
                // rows.
                wSql += " FROM OneItemMenuMaster INNER JOIN (((OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) LEFT JOIN FoodAllergyData ON FoodIngredientChart.FoodID = FoodAllergyData.FoodID) LEFT JOIN AllergyMaster ON FoodAllergyData.AllergyCategory = AllergyMaster.AllergyCategory) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID ";
                // The integer ID is concatenated into the text, so only this one dish's materials
                // are read.
                wSql += " WHERE (((OneItemMenuMaterialMaster.OneItemMenuMasterID)=" + rOneItemMenuMasterID + "))";
                // Sorting by OrderNo, then by material row ID, returns ingredients in their stored
                // sequence and gives equal OrderNo values a fixed order.
                wSql += " ORDER BY OneItemMenuMaterialMaster.OrderNo, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID";

                // Bound to the shared connection and transaction, so the query sees changes made
                // earlier in that same transaction.
                using (OleDbCommand wCom = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader wRec = wCom.ExecuteReader())
                    {
                        // With no rows the list is returned empty, never null, unlike the GetList
                        // methods below.
                        if (wRec.HasRows)
                        {
                            while (wRec.Read())
                            {
                                wRes.Add(FillAllergyDataRecord(wRec));
                            }
                        }
                        wRec.Close();
                    }
                }
            }
            catch
            {
                throw;
            }
            return wRes;
        }

        /// <summary>
        /// 1品メニュのデータからアレルギ情報を取得するためのサブルーチン
        /// </summary>
        /// <param name="r_dtrRecord">OneItemMenuMaster</param>
        /// <returns>OneItemMenuMasterクラス</returns>
        private OneItemMenuAllergy FillAllergyDataRecord(IDataRecord r_dtrRecord)
        {
            // Columns are read by the names and aliases in GetAllergyItem's SELECT. Each DBService
            // getter is given a fallback: 0 for IDs, quantity and AllergyKbn, "" for text, and
            // today's date for ItemDate.
            OneItemMenuAllergy wClass = new OneItemMenuAllergy();
            wClass.OneItemMenuMasterID =
            DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord);
            wClass.ItemDate =
            DBService.GetDateTime("ItemDate", DateTime.Today, r_dtrRecord);
            wClass.ItemMenuName =
            DBService.GetString("ItemName", "", r_dtrRecord);
            wClass.FoodId =
            DBService.GetInt("FoodID", 0, r_dtrRecord);
            wClass.FoodName =
            DBService.GetString("FoodName", "", r_dtrRecord);
            // QuantityConsumed is read as a double, so fractional amounts are kept.
            wClass.Quantity =
            DBService.GetDouble("QuantityConsumed", 0, r_dtrRecord);
            wClass.AllergyCategory =
            DBService.GetString("AllergyCategory", "", r_dtrRecord);
            wClass.AllergyKbn =
            DBService.GetInt("AllergyKbn", 0, r_dtrRecord);

            return wClass;
        }


        /// <summary>
        /// 1品メニュ取得
        /// </summary>
        /// <param name="menuName"></param>
        /// <param name="itemDate"></param>
        /// <param name="ItemMenuID"></param>
        /// <param name="OneItemMenuMasterID"></param>
        /// <returns></returns>
        public int GetItemMenuName(string menuName, DateTime itemDate, ref int ItemMenuID, ref int OneItemMenuMasterID)
        {
            // Counts matching rows while the loop copies each row's IDs into the ref outputs.
            int wRes = 0;
            string wSql = "";

            wSql = "SELECT OneItemMenuData.ItemMenuID, OneItemMenuMaster.OneItemMenuMasterID ";
            wSql += " FROM OneItemMenuMaster INNER JOIN OneItemMenuData ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID ";
            // MenuName is bound as an OLE DB positional parameter. The date is formatted
            // yyyy/MM/dd and turned into a literal by DBService.GetSqlDate, and only rows with
            // DisplayFlag true match.
            wSql += " WHERE OneItemMenuMaster.MenuName = ? " +
                    "AND ItemCreationDate = " + DBService.GetSqlDate(itemDate.ToString("yyyy/MM/dd"))
                    + "  AND DisplayFlag = true";
            // The order matters because each row overwrites the ref outputs. They end holding the
            // highest matching ItemMenuID and its master ID.
            wSql += " ORDER BY OneItemMenuData.ItemMenuID";

            using (OleDbCommand wOleCom = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister))
            {
                // OLE DB binds parameters by position, not by the @MenuName label; a null menuName
                // is sent as an empty string.
                wOleCom.Parameters.AddWithValue("@MenuName", menuName ?? "");
                using (OleDbDataReader wDtr = wOleCom.ExecuteReader())
                {
                    if (wDtr.HasRows)
                    {
                        // Example: three matches with ItemMenuIDs 4, 9 and 15 return 3 with
                        // ItemMenuID set to 15. With no match the method returns 0 and leaves both
                        // ref values as the caller passed them.
                        while (wDtr.Read())
                        {
                            ItemMenuID = DBService.GetInt("ItemMenuID", 0, wDtr); 
                            OneItemMenuMasterID = DBService.GetInt("OneItemMenuMasterID", 0, wDtr);                       
                            wRes++;
                        }
                    }
                    wDtr.Close();
                }
            }
            return wRes;
        }

        /// <summary>
        /// 1品メニュ取得
        /// </summary>
        /// <param name="itemMenuID"></param>
        /// <returns></returns>
        public OneItemMenuData GetItem(int itemMenuID)
        {
            // Stays null when no row has this ID, which is what callers receive.
            OneItemMenuData arlTemp = null;
            using (OleDbCommand wOleCom = new OleDbCommand("SELECT * FROM OneItemMenuData WHERE ItemMenuID = " + itemMenuID, DBService.conMeister, DBService.trnMeister))
            {
                using (OleDbDataReader wDtr = wOleCom.ExecuteReader())
                {
                    // Only the first row is mapped; if several rows shared the ID, the rest would
                    // be ignored.
                    if (wDtr.Read())
                    {
                        arlTemp = FillDataRecord(wDtr);
                    }
                    wDtr.Close();
                }
            }
            return arlTemp;
        }

        /// <summary>
        /// 1品メニュ一覧取得
        /// </summary>
        /// <returns></returns>
        public List<OneItemMenuData> GetList()
        {
            // Stays null when the table is empty, so callers get null, not an empty list.
            List<OneItemMenuData> arlTemp = null;
            using (OleDbCommand wOleCom = new OleDbCommand("SELECT * FROM OneItemMenuData", DBService.conMeister, DBService.trnMeister))
            {
                using (OleDbDataReader wDtr = wOleCom.ExecuteReader())
                {
                    if (wDtr.HasRows)
                    {
                        arlTemp = new List<OneItemMenuData>();
                        while (wDtr.Read())
                        {
                            arlTemp.Add(FillDataRecord(wDtr));
                        }
                    }
                    wDtr.Close();
                }
            }
            return arlTemp;
        }

        /// <summary>
        /// 1食メニュ献立IDから食事メニュID一覧を取得
        /// </summary>
        /// <param name="mealMenuMasterID"></param>
        /// <returns></returns>
        public List<OneItemMenuData> GetList(int mealMenuMasterID)
        {
            List<OneItemMenuData> arlTemp = null;
            // Rows come back in OrderNo order within the meal.
            using (OleDbCommand wOleCom = new OleDbCommand("SELECT * FROM OneItemMenuData Where MealMenuMasterID = " + mealMenuMasterID +
                  " Order By OneItemMenuData.OrderNo", DBService.conMeister, DBService.trnMeister))
            {
                using (OleDbDataReader wDtr = wOleCom.ExecuteReader())
                {
                    if (wDtr.HasRows)
                    {
                        arlTemp = new List<OneItemMenuData>();
                        while (wDtr.Read())
                        {
                            OneItemMenuData arlObj = FillDataRecord(wDtr);
                            // One further OneItemMenuMasterManager.GetItem call with true is made
                            // per row while this reader is still open, so N rows mean N extra
                            // calls.
                            arlObj.OneItemMenuMasterItem = EiyouPathV50.Service.BLogic.OneItemMenuMasterManager.GetItem(arlObj.OneItemMenuMasterID, true);
                            arlTemp.Add(arlObj);
                        }
                    }
                    wDtr.Close();
                }
            }
            return arlTemp;
        }


        /// <summary>
        /// 1品メニュ保存
        /// </summary>
        /// <param name="oneItemMenuData"></param>
        /// <returns></returns>
        public int Save(OneItemMenuData oneItemMenuData)
        {
            // Counts other rows that already place the same dish in the same meal. Example: saving
            // ItemMenuID 12 with master 30 in meal 5, while row 8 already has master 30 in meal 5,
            // gives 1, and the method returns -1 without writing.
            string wSql = "SELECT count(*) FROM OneItemMenuData WHERE " +
                          "OneItemMenuMasterID = " + oneItemMenuData.OneItemMenuMasterID +
                          " AND MealMenuMasterID = " + oneItemMenuData.MealMenuMasterID +
                          " AND ItemMenuID <> " + oneItemMenuData.ItemMenuID;
            OleDbCommand wComm = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister);
            // The scalar is turned into text and converted by NMService.ConvertToInt.
            int wCount = NMService.ConvertToInt(wComm.ExecuteScalar().ToString());
            wComm.Dispose();
            if (wCount > 0)
            {
                return -1;
            }

            bool wInsert = false;
            StringBuilder wSB = new StringBuilder();
            // Whether this ItemMenuID exists decides the path: a count of 0 inserts, anything else
            // updates. A new object with ItemMenuID 0 inserts unless a row with ID 0 exists.
            wSql = "SELECT count(*) FROM OneItemMenuData WHERE ItemMenuID = " + oneItemMenuData.ItemMenuID;
            wComm = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister);
            wCount = NMService.ConvertToInt(wComm.ExecuteScalar().ToString());
            wComm.Dispose();
            int wNextNo = 0;
            wSql = "SELECT MAX(ItemMenuID) FROM OneItemMenuData";
            wComm = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister);
            wNextNo = NMService.ConvertToInt(wComm.ExecuteScalar().ToString());
            // The ItemMenuID value placed in the INSERT is taken from
            // ContlorManager.GetContolor("ItemMenuID").
            wNextNo = ContlorManager.GetContolor("ItemMenuID");
            wComm.Dispose();

            if (wCount == 0)
            {
                // VALUES is positional, so the pieces must stay in the table's column order. That
                // order is the DBService.GetSqlGroupCode text, the new ID, MealMenuMasterID,
                // OrderNo, OneItemMenuMasterID, then the DBService.GetSqlInsertAdd text.
                wSB.Append("INSERT INTO OneItemMenuData VALUES(" + DBService.GetSqlGroupCode());
                wSB.Append(wNextNo + ",");
                wSB.Append(oneItemMenuData.MealMenuMasterID + ",");
                wSB.Append(oneItemMenuData.OrderNo + ",");
                wSB.Append(oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlInsertAdd() + ")");
                wInsert = true;
            }
            else
            {
                // This UPDATE can move the row to another meal as well as change its order and
                // dish. DBService.GetSqlUpdateAdd text follows the last assigned column.
                wSB.Append("UPDATE OneItemMenuData SET ");
                wSB.Append("MealMenuMasterID = " + oneItemMenuData.MealMenuMasterID + ",");
                wSB.Append("OrderNo = " + oneItemMenuData.OrderNo + ",");
                wSB.Append("OneItemMenuMasterID = " + oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlUpdateAdd());
                wSB.Append("WHERE ItemMenuID = " + oneItemMenuData.ItemMenuID);
            }

            wComm = new OleDbCommand(wSB.ToString(), DBService.conMeister, DBService.trnMeister);
            // ExecuteNonQuery returns the affected row count; anything other than exactly 1 ends
            // in -1.
            wCount = wComm.ExecuteNonQuery();
            wComm.Dispose();

            if (wCount == 1)
            {
                if (wInsert == true)
                {
                    // After an INSERT, the returned ID is the largest ItemMenuID in the table,
                    // read inside the same transaction.
                    wSql = "SELECT MAX(ItemMenuID) FROM OneItemMenuData";
                    wComm = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister);
                    wCount = NMService.ConvertToInt(wComm.ExecuteScalar().ToString());
                    wComm.Dispose();
                }
                else
                {
                    // An UPDATE keeps the caller's ItemMenuID, so that value is returned.
                    wCount = oneItemMenuData.ItemMenuID;
                }
                return wCount;
            }
            return -1;
        }

        /// <summary>
        /// 1品メニュ最新データ更新
        /// </summary>
        /// <param name="NewId"></param>
        /// <param name="OldId"></param>
        /// <returns></returns>
        public int DataUpdate(int NewId,int OldId)
        {
            // Repoints every row that references OldId to NewId. Example: three rows using dish 7
            // all switch to dish 9, and the method returns 3. No matching row gives 0.
            int wCount = 0;
            StringBuilder wSB = new StringBuilder();
            wSB.Append("UPDATE OneItemMenuData SET ");
            wSB.Append("OneItemMenuMasterID = " + NewId);
            wSB.Append(DBService.GetSqlUpdateAdd());
            wSB.Append(" WHERE OneItemMenuMasterID = " + OldId);
            OleDbCommand wComm = new OleDbCommand(wSB.ToString(), DBService.conMeister, DBService.trnMeister);
            wCount = wComm.ExecuteNonQuery();
            wComm.Dispose();

            return wCount;
        }

        /// <summary>
        /// 1品メニュ削除
        /// </summary>
        /// <param name="OldId"></param>
        /// <returns></returns>
        public int DataDelete(int OldId)
        {
            int wCount = 0;
            StringBuilder wSB = new StringBuilder();
            // Any exception is caught and reported as 0 and is not rethrown, so 0 means either
            // nothing matched or the command failed.
            try
            {
                // The rows removed are in OneItemMenuMaster, keyed by OneItemMenuMasterID.
                wSB.Append("DELETE * FROM OneItemMenuMaster ");
                wSB.Append(" WHERE OneItemMenuMasterID = " + OldId);
                OleDbCommand wComm = new OleDbCommand(wSB.ToString(), DBService.conMeister, DBService.trnMeister);
                wCount = wComm.ExecuteNonQuery();
                wComm.Dispose();
            }
            catch 
            {
                wCount = 0;
            }
            return wCount;
        }

        /// <summary>
        ///  1品メニュ追加
        /// </summary>
        /// <param name="oneItemMenuData"></param>
        /// <returns></returns>
        public int DataInsert(OneItemMenuData oneItemMenuData)
        {
            // Follows the same steps as Save(OneItemMenuData) but without the duplicate-dish
            // check. An existing ItemMenuID is updated, otherwise a row is inserted; the ID or -1
            // is returned.
            string wSql = "";
            int wCount = 0;
            int wNextNo = 0;
            bool wInsert = false;
            StringBuilder wSB = new StringBuilder();
            wSql = "SELECT count(*) FROM OneItemMenuData WHERE ItemMenuID = " + oneItemMenuData.ItemMenuID;
            OleDbCommand wComm = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister);
            wCount = NMService.ConvertToInt(wComm.ExecuteScalar().ToString());
            wComm.Dispose();
            wSql = "SELECT MAX(ItemMenuID) FROM OneItemMenuData";
            wComm = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister);
            wNextNo = NMService.ConvertToInt(wComm.ExecuteScalar().ToString());
            wNextNo = ContlorManager.GetContolor("ItemMenuID");
            wComm.Dispose();

            if (wCount == 0)
            {
                wSB.Append("INSERT INTO OneItemMenuData VALUES(" + DBService.GetSqlGroupCode());
                wSB.Append(wNextNo + ",");
                wSB.Append(oneItemMenuData.MealMenuMasterID + ",");
                wSB.Append(oneItemMenuData.OrderNo + ",");
                wSB.Append(oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlInsertAdd() + ")");
                wInsert = true;
            }
            else
            {
                wSB.Append("UPDATE OneItemMenuData SET ");
                wSB.Append("MealMenuMasterID = " + oneItemMenuData.MealMenuMasterID + ",");
                wSB.Append("OrderNo = " + oneItemMenuData.OrderNo + ",");
                // A space separates the last value from the DBService.GetSqlUpdateAdd text.
                wSB.Append("OneItemMenuMasterID = " + oneItemMenuData.OneItemMenuMasterID + " ");
                wSB.Append(DBService.GetSqlUpdateAdd());
                wSB.Append("WHERE ItemMenuID = " + oneItemMenuData.ItemMenuID);
            }

            wComm = new OleDbCommand(wSB.ToString(), DBService.conMeister, DBService.trnMeister);
            wCount = wComm.ExecuteNonQuery();
            wComm.Dispose();

            if (wCount == 1)
            {
                if (wInsert == true)
                {
                    wSql = "SELECT MAX(ItemMenuID) FROM OneItemMenuData";
                    wComm = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister);
                    wCount = NMService.ConvertToInt(wComm.ExecuteScalar().ToString());
                    wComm.Dispose();
                }
                else
                {
                    wCount = oneItemMenuData.ItemMenuID;
                }
                return wCount;
            }
            return -1;
        }



        /// <summary>
        /// 1品メニュ保存
        /// </summary>
        /// <param name="oneItemMenuData"></param>
        /// <param name="oneMealMasterID"></param>
        /// <returns></returns>
        public int Save(OneItemMenuData oneItemMenuData, int oneMealMasterID)
        {
            // The existence check matches both ItemMenuID and the given meal. A row with this ID
            // in another meal therefore counts as absent, and the INSERT path is taken.
            bool wInsert = false;
            StringBuilder wSB = new StringBuilder();
            string wSql = "select count(*) from OneItemMenuData where ItemMenuID = " + oneItemMenuData.ItemMenuID +
                          " AND MealMenuMasterID = " + oneMealMasterID;
            OleDbCommand wComm = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister);
            int wCount = NMService.ConvertToInt(wComm.ExecuteScalar().ToString());
            wComm.Dispose();
            int wNextNo = 0;
            wSql = "SELECT MAX(ItemMenuID) FROM OneItemMenuData";
            wComm = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister);
            wNextNo = NMService.ConvertToInt(wComm.ExecuteScalar().ToString());
            wNextNo = ContlorManager.GetContolor("ItemMenuID");
            wComm.Dispose();

            if (wCount == 0)
            {
                // The inserted row takes its meal from oneItemMenuData.MealMenuMasterID;
                // oneMealMasterID only scopes the check above and the UPDATE below.
                wSB.Append("INSERT INTO OneItemMenuData VALUES(" + DBService.GetSqlGroupCode());
                wSB.Append(wNextNo + ",");
                wSB.Append(oneItemMenuData.MealMenuMasterID + ",");
                wSB.Append(oneItemMenuData.OrderNo + ",");
                wSB.Append(oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlInsertAdd() + ")");
                wInsert = true;
            }
            else
            {
                // This UPDATE changes only OrderNo and OneItemMenuMasterID, never the meal, and
                // touches only the row in oneMealMasterID.
                wSB.Append("UPDATE OneItemMenuData SET ");
                wSB.Append("OrderNo = " + oneItemMenuData.OrderNo + ",");
                wSB.Append("OneItemMenuMasterID = " + oneItemMenuData.OneItemMenuMasterID + DBService.GetSqlUpdateAdd());
                wSB.Append("WHERE ItemMenuID = " + oneItemMenuData.ItemMenuID + 
                           " AND MealMenuMasterID = " + oneMealMasterID);
            }

            wComm = new OleDbCommand(wSB.ToString(), DBService.conMeister, DBService.trnMeister);
            wCount = wComm.ExecuteNonQuery();
            wComm.Dispose();

            if (wCount == 1)
            {
                if (wInsert == true)
                {
                    wSql = "SELECT MAX(ItemMenuID) FROM OneItemMenuData";
                    wComm = new OleDbCommand(wSql, DBService.conMeister, DBService.trnMeister);
                    wCount = NMService.ConvertToInt(wComm.ExecuteScalar().ToString());
                    wComm.Dispose();
                }
                else
                {
                    wCount = oneItemMenuData.ItemMenuID;
                }
                return wCount;
            }
            return -1;
        }

        /// <summary>
        /// 1品メニュデータ数取得
        /// </summary>
        /// <param name="oneItemMenuMasterID"></param>
        /// <returns></returns>
        public int GetCountWithItemMenuId(int oneItemMenuMasterID)
        {
            // Counts the meal placements that use this dish, e.g. a dish placed in two meals gives
            // 2. The string variable is reused to hold the scalar's text before conversion.
            string sqlString;
            sqlString = "SELECT COUNT(*) FROM OneItemMenuData WHERE OneItemMenuMasterID=" + oneItemMenuMasterID.ToString();
            using (OleDbCommand comm = new OleDbCommand(sqlString, DBService.conMeister, DBService.trnMeister))
            {
                sqlString = comm.ExecuteScalar().ToString();
            }
            return NMService.ConvertToInt(sqlString);
        }

        /// <summary>
        /// 1品メニューデータレコード取得
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private OneItemMenuData FillDataRecord(IDataRecord r_dtrRecord)
        {
            // Maps the four columns by name, with 0 as each fallback. OneItemMenuMasterItem is
            // left unset here; only GetList(int) fills it.
            OneItemMenuData wClass = new OneItemMenuData();
            wClass.ItemMenuID =
            DBService.GetInt("ItemMenuID", 0, r_dtrRecord);
            wClass.MealMenuMasterID =
            DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
            wClass.OneItemMenuMasterID =
            DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord);
            wClass.OrderNo =
            DBService.GetInt("OrderNo", 0, r_dtrRecord);
            return wClass;
        }

        /// <summary>
        /// The only object this class disposes. Commands and readers are disposed within each call,
        /// and the shared DBService connection is never touched here.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// 1品メニューデータ層クラスのコンストラクタ
        /// </summary>
        public OneItemMenuDataDL()
        {
        }

        #region IDisposable メンバ

        /// <summary>
        /// 片付け
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization after an explicit Dispose stops the finalizer from calling
            // Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // The bulk of the clean-up code is implemented in Dispose(bool)
        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing: component is disposed only on the
            // first explicit call.
            if (!this.disposed)
            {
                // From the finalizer, disposing is false and component is left alone.
                if (disposing)
                {
                    component.Dispose();
                }
            }
            disposed = true;
        }
        #endregion

        /// <summary>
        /// Set by the first Dispose(bool) call, whether explicit or from the finalizer.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// 1品メニューデータ層クラスのデストラクタ
        /// </summary>
        ~OneItemMenuDataDL()
        {
            // 保守性を高めるためにこのメソッドへのコードの追加を変更しないでください。
            // この Dispose(bool disposing) メソッド内でクリーンアップ コードを入れます
            Dispose(false);
        }
    }
}
