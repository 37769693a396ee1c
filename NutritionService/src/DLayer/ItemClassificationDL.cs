/*
 * Gives create, read, update and delete access to the ItemClassification table, where a row is
 * picked by ItemClassificationID together with ItemClassificationType. Each method opens a
 * PosGreService command and builds its SQL text with numeric values inlined and names bound as
 * parameters. Most methods catch exceptions, log them through LogTblManager and return a fallback
 * value instead of throwing. Add assigns new IDs and order numbers through DBService.GetMaxID
 * before inserting. FillDataRecord maps a reader row for both GetList overloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using System.Reflection;
using System.ComponentModel;			//IDisposable

using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Enums;				//列挙定数
using NutritionService.Classes;				//個別文字列を取る

//*******************************************************************
//
//		ｸﾗｽ概要			:		献立分類マスタのDLクラス
//*******************************************************************
namespace NutritionService.DLayer
{
    class ItemClassificationDL : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// 全アイテムの取得
        /// </summary>
        /// <returns></returns>
        public List<ItemClassification> GetList()
        {
            PosGreService pgu = new PosGreService();
            string str = "SELECT * FROM ItemClassification ORDER BY SortID";

            List<ItemClassification> foodUnitMasterList = null;

            try
            {
                using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
                {
                    using (NpgsqlDataReader dtrRecord = cmdToDo.ExecuteReader())
                    {
                        // The list is created only once the reader is open. If the command or
                        // reader fails to open, the catch returns null after logging. If a read
                        // fails partway, the catch returns the rows read so far.
                        foodUnitMasterList = new List<ItemClassification>();
                        if (dtrRecord.HasRows)
                        {
                            while (dtrRecord.Read())
                            {
                                //１件ごとにデータセットにデータを追加
                                foodUnitMasterList.Add(FillDataRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }

                return foodUnitMasterList;
            }
            catch (Exception ce)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ce.Message);
                return foodUnitMasterList;
            }
        }

        /// <summary>
        /// 全アイテムの取得
        /// </summary>
        /// <param name="ItemClassificationType"></param>
        /// <returns></returns>
        public List<ItemClassification> GetList(int ItemClassificationType)
        {
            PosGreService pgu = new PosGreService();
            string str = "";
            str = "select * FROM ItemClassification where ItemClassificationType=" + ItemClassificationType + " order by sortID";

            List<ItemClassification> foodUnitMasterList = null;

            try
            {
                using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
                {
                    using (NpgsqlDataReader dtrRecord = cmdToDo.ExecuteReader())
                    {
                        foodUnitMasterList = new List<ItemClassification>();

                        if (dtrRecord.HasRows)
                        {
                            while (dtrRecord.Read())
                            {
                                //１件ごとにデータセットにデータを追加
                                foodUnitMasterList.Add(FillDataRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
                return foodUnitMasterList;
            }
            catch (Exception ce)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ce.Message);
                return foodUnitMasterList;
            }
        }

        /// <summary>
        /// ItemClassificationインスタンスにデータをセットする
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private ItemClassification FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // OrderNo is not read here, so items from GetList keep whatever the
            // ItemClassification instance holds for it.
            ItemClassification ret = new ItemClassification();
            // 0 and an empty string are the defaults handed to DBService for these column reads.
            ret.ItemClassificationID = DBService.GetInt("ItemClassificationID", 0, r_dtrRecord);
            ret.ItemClassificationName = DBService.GetString("ItemClassificationName", "", r_dtrRecord);
            ret.ItemClassificationType = DBService.GetInt("ItemClassificationType", 0, r_dtrRecord);
            ret.SortID = DBService.GetInt("SortID", 0, r_dtrRecord);
            return ret;
        }

        /// <summary>
        /// 献立分類マスタの削除
        /// </summary>
        /// <param name="ItemID"></param>
        /// <param name="itemType"></param>
        /// <returns></returns>
        public bool Delete(int ItemID, int itemType)
        {
            PosGreService pgu = new PosGreService();
            string str = "";
            str = "DELETE  FROM ItemClassification where ItemClassificationID=" + ItemID + " and ItemClassificationType=" + itemType;
            try
            {
                using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
                {
                    cmdToDo.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 献立分類マスタの追加
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public bool Add(ItemClassification items)
        {
            PosGreService pgu = new PosGreService();
            string str = "";
            items.ItemClassificationID = DBService.GetMaxID("ItemClassification", "ItemClassificationID");
            // The ID is taken across every type, but the OrderNo is taken only within the item's
            // own type, through the added WHERE text.
            items.OrderNo = DBService.GetMaxID("ItemClassification", "OrderNo", " where ItemClassificationType=" + items.ItemClassificationType);

            // The VALUES are positional: ID, name, type, OrderNo, SortID, then the columns
            // appended by GetSqlInsertAdd. The table's column order must match this sequence.
            str = "insert into ItemClassification values("
                    + items.ItemClassificationID.ToString() + "," +
                    "@ItemClassificationName," +
                    items.ItemClassificationType + "," +
                    items.OrderNo + "," +
                    items.SortID +
                    DBService.GetSqlInsertAdd() +
                    ")";
            try
            {
                using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
                {
                    cmdToDo.Parameters.AddWithValue("ItemClassificationName", items.ItemClassificationName ?? "");
                    cmdToDo.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ce)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ce.Message);
                return false;
            }
        }

        /// <summary>
        /// 献立分類マスタの更新
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public bool Update(ItemClassification items)
        {
            PosGreService pgu = new PosGreService();
            string str = "";
            str = "UPDATE ItemClassification set "
                + "ItemClassificationName=@ItemClassificationName, sortID=" + items.SortID
                    + DBService.GetSqlUpdateAdd()
                    + "  where ItemClassificationID=" + items.ItemClassificationID + " and  ItemClassificationType=" + items.ItemClassificationType;
            try
            {
                using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
                {
                    cmdToDo.Parameters.AddWithValue("ItemClassificationName", items.ItemClassificationName ?? "");
                    cmdToDo.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ce)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ce.Message);
                return false;
            }
        }

        /// <summary>
        /// 献立分類マスタの検索
        /// </summary>
        /// <param name="ItemName"></param>
        /// <param name="itemType"></param>
        /// <param name="SortID"></param>
        /// <returns></returns>
        public bool Search(string ItemName, int itemType, int SortID)
        {
            PosGreService pgu = new PosGreService();
            string str = "";
            // The name is bound as a parameter, while the integer type and SortID are written into
            // the text.
            str = "Select * FROM  ItemClassification where ItemClassificationName=@ItemClassificationName and ItemClassificationType=" + itemType + " and SortID=" + SortID;

            try
            {
                using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
                {
                    cmdToDo.Parameters.AddWithValue("ItemClassificationName", ItemName ?? "");
                    using (NpgsqlDataReader dtrRecord = cmdToDo.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            dtrRecord.Close();
                            return true;
                        }
                        else
                        {
                            dtrRecord.Close();
                            return false;
                        }
                    }
                }
            }
            catch (Exception ce)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ce.Message);
                return true;
            }

        }

        /// <summary>
        /// 献立分類マスタのIdの取得
        /// </summary>
        /// <param name="RecordName"></param>
        /// <param name="ItemType"></param>
        /// <returns></returns>
        public int SearchItemName(string RecordName, int ItemType)
        {
            PosGreService pgu = new PosGreService();
            string str = "";
            short Id = 0;
            str = "Select ItemClassificationID from  ItemClassification where ItemClassificationName=@ItemClassificationName" +
                " and ItemClassificationType=" + ItemType;

            try
            {
                using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
                {
                    cmdToDo.Parameters.AddWithValue("ItemClassificationName", RecordName ?? "");
                    // Convert.ToInt16 turns a null scalar, meaning no row, into 0, so 0 stands for
                    // not found. An ID above 32767 overflows Int16; the catch logs that and also
                    // returns 0.
                    Id = System.Convert.ToInt16(cmdToDo.ExecuteScalar());
                }
                return Id;
            }
            catch (Exception ce)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ce.Message);
                return Id;
            }

        }

        /// <summary>
        /// 献立分類マスタの取得
        /// </summary>
        /// <param name="ItemType"></param>
        /// <param name="OrderNo"></param>
        /// <returns></returns>
        public int SearchItemByOrderNo(int ItemType, int OrderNo)
        {
            string str = "";
            short Id = 0;
            str = "Select ItemClassificationID from  ItemClassification where OrderNo=" + OrderNo + " and ItemClassificationType=" + ItemType;

            PosGreService pgu = new PosGreService();
            using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
            {
                Id = System.Convert.ToInt16(cmdToDo.ExecuteScalar());
            }
            return Id;
        }


        /// <summary>
        /// オーダー番号の取得
        /// </summary>
        /// <param name="classificationType"></param>
        /// <param name="ItemID"></param>
        /// <returns></returns>
        public int GetOrderNoByItemID(ClassificationType classificationType, int ItemID)
        {
            PosGreService pgu = new PosGreService();
            string str = "";
            short Id = 0;
            // The enum is converted to its integer value to match the ItemClassificationType
            // column. With no matching row, Convert.ToInt16 of the null scalar yields 0.
            str = "Select OrderNo from ItemClassification where ItemClassificationID=" + ItemID
                + " and ItemClassificationType = " + Convert.ToInt32(classificationType);

            try
            {
                using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
                {
                    Id = System.Convert.ToInt16(cmdToDo.ExecuteScalar());
                }
                return Id;
            }
            catch (Exception ce)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ce.Message);
                return ItemID;
            }
        }

        // 独自デストラクタ
        #region.DisposableDestructor.
        private Component component = new Component();//何かしら継承しないとIDisposableを使えないから
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose passes true and frees the helper Component, while the finalizer passes false and
        /// skips it. The disposed flag turns any later call into a no-op.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!(this.disposed))
            {
                if (disposing)
                {
                    component.Dispose();
                }
                this.disposed = true;
            }
        }
        ~ItemClassificationDL()
        {
            Dispose(false);
        }
        #endregion

    }
}
