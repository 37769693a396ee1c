/*
 * Reads and writes PrPromiseMealData rows in PostgreSQL through Npgsql commands from
 * PosGreService, turning each row into a YakusokuSyokujiSenData with FillDataRecord. The readers
 * split the table by PromiseMealId: some match only IDs below 21, others only IDs above 20, and
 * the history fallback in GetItem(int, int) has no range at all. Save counts rows with the
 * object's 約束食事箋ID to choose UPDATE or INSERT, takes a new ID from ContlorManager on insert and
 * writes the ID back to the object. Each method builds its own PosGreService, so no connection
 * state is shared between calls.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using NutritionPersonalInf.BObject;
using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.Forms;
using Npgsql;


namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// Implements IDisposable so callers can wrap it in a using block. The only resource it
    /// releases is the component field.
    /// </summary>
    class YakusokuSyokujiSenDataDL:IDisposable
    {
        public List<YakusokuSyokujiSenData> GetList()
        {
            PosGreService db = new PosGreService();
            string strSQL = "";
            // Lists every row whose PromiseMealId is below 21 and whose HistoryId is 0. Rows above
            // 20 are reached only through the GetItem overloads.
            strSQL = "SELECT * FROM PrPromiseMealData WHERE PromiseMealId<21 AND HistoryId=0 ";

            List<YakusokuSyokujiSenData> listSyokujiKaishaEigyouJikan = new List<YakusokuSyokujiSenData>();
            // Any exception is caught and discarded, so the caller gets the rows collected before
            // the failure, or an empty list, never null.
            try
            {
                using (NpgsqlCommand pcm = db.GetCommand(strSQL))
                using (NpgsqlDataReader r_dtrRecord = pcm.ExecuteReader())
                {
                    if (r_dtrRecord.HasRows)
                    {
                        while (r_dtrRecord.Read())
                        {
                            listSyokujiKaishaEigyouJikan.Add(FillDataRecord(r_dtrRecord));
                        }
                    }
                    r_dtrRecord.Close();
                }
            }
            catch
            {
            }
            return listSyokujiKaishaEigyouJikan;
        }

        /// <summary>
        /// Matches only PromiseMealId above 20. With flg true, intID is compared to HistoryId,
        /// otherwise to PromiseMealId; for example, GetItem(7, true) looks for a row above 20 with
        /// HistoryId 7.
        /// </summary>
        public YakusokuSyokujiSenData GetItem(int intID, bool flg)
        {
            PosGreService db = new PosGreService();
            string strSQL = "";
            strSQL = "SELECT * FROM PrPromiseMealData WHERE PromiseMealId>20 AND ";
            if (flg)
            {
                strSQL += "HistoryId=" + intID;
            }
            else
            {
                strSQL += "PromiseMealId=" + intID;
            }
            // The blank object is returned only when the query throws before a row is read. A
            // query that finds no row returns null instead.
            YakusokuSyokujiSenData dtrLocal =new YakusokuSyokujiSenData();
            try
            {
                using (NpgsqlCommand pcm = db.GetCommand(strSQL))
                using (NpgsqlDataReader r_dtrRecord = pcm.ExecuteReader())
                {
                    if (r_dtrRecord.HasRows)
                    {
                        // Only the first row is used when several rows match.
                        r_dtrRecord.Read();
                        dtrLocal = FillDataRecord(r_dtrRecord);
                    }
                    else
                    {
                        dtrLocal = null;
                    }
                    r_dtrRecord.Close();
                }
            }
            catch
            {
            }
            return dtrLocal;
        }

        /// <summary>
        /// Unlike the two-argument overload, this one returns a blank object rather than null when
        /// nothing matches. GetItem(25) always gives a blank object, because 25 fails the below-21
        /// filter.
        /// </summary>
        public YakusokuSyokujiSenData GetItem(int intID)
        {
            PosGreService db = new PosGreService();
            string strSQL = "";
            strSQL = "SELECT * FROM PrPromiseMealData WHERE PromiseMealId<21 AND ";
            strSQL += "PromiseMealId=" + intID;
            YakusokuSyokujiSenData dtrLocal = new YakusokuSyokujiSenData();
            try
            {
                using (NpgsqlCommand pcm = db.GetCommand(strSQL))
                using (NpgsqlDataReader r_dtrRecord = pcm.ExecuteReader())
                {
                    if (r_dtrRecord.HasRows)
                    {
                        r_dtrRecord.Read();
                        dtrLocal = FillDataRecord(r_dtrRecord);
                    }
                    r_dtrRecord.Close();
                }
            }
            catch
            {
            }
            return dtrLocal;
        }

        /// <summary>
        /// Looks a row up by KindName. blnFlg true searches PromiseMealId below 21 and false
        /// searches above 20.
        /// </summary>
        public YakusokuSyokujiSenData GetItem(string str食種名, bool blnFlg)
        {
            PosGreService db = new PosGreService();
            string strSQL = "";
            if (blnFlg)
            {
                strSQL = "SELECT * FROM PrPromiseMealData WHERE PromiseMealId<21 AND ";
            }
            else
            {
                strSQL = "SELECT * FROM PrPromiseMealData WHERE PromiseMealId>20 AND ";
            }

            strSQL += "KindName=@KindName";
            YakusokuSyokujiSenData rPromiseMealData = new YakusokuSyokujiSenData(); ;
            try
            {
                using (NpgsqlCommand pcm = db.GetCommand(strSQL))
                {
                    // The name is passed as a parameter, not spliced into the text, and a null
                    // name is sent as an empty string.
                    pcm.Parameters.AddWithValue("@KindName", str食種名 ?? "");
                    using (NpgsqlDataReader r_dtrRecord = pcm.ExecuteReader())
                    {
                        if (r_dtrRecord.HasRows)
                        {
                            r_dtrRecord.Read();
                            rPromiseMealData = FillDataRecord(r_dtrRecord);
                        }
                        else
                        {
                            // Null tells the caller that no row has this name. The blank object
                            // from the line above survives only if the query throws.
                            rPromiseMealData = null;
                        }
                        r_dtrRecord.Close();
                    }
                }
            }
            catch
            {
            }
            return rPromiseMealData;
        }

        /// <summary>
        /// First looks for a row above 20 tied to the history ID. If there is none, it loads the
        /// history record and fetches the row that the record's EN変更 names. intMode does not affect
        /// the result.
        /// </summary>
        public YakusokuSyokujiSenData GetItem(int int履歴データID, int intMode)
        {
            PosGreService db = new PosGreService();
            // If this lookup throws, it returns a blank object rather than null, so the history
            // fallback below is skipped.
            YakusokuSyokujiSenData YakusokuSyokujiSen = GetItem(int履歴データID,true);
            if (YakusokuSyokujiSen == null)
            {
                PersonalHistoryData rPersonalHistoryData = null;
                //履歴データを取得する
                using (PersonalHistoryDataDL da = new PersonalHistoryDataDL())
                {
                    // GetData is called with true as its second argument. A null result ends the
                    // lookup with null.
                    rPersonalHistoryData = da.GetData(int履歴データID, true);
                }

                if (rPersonalHistoryData == null)
                {
                    return null;
                }
                string strSQL = "";
                strSQL = "SELECT * FROM PrPromiseMealData ";
                // This query has no PromiseMealId range, so the ID stored in EN変更 can point to a
                // row on either side of 20.
                strSQL += "WHERE PromiseMealId=" + rPersonalHistoryData.EN変更;
                try
                {
                    using (NpgsqlCommand pcm = db.GetCommand(strSQL))
                    using (NpgsqlDataReader r_dtrRecord = pcm.ExecuteReader())
                    {
                        if (r_dtrRecord.HasRows)
                        {
                            r_dtrRecord.Read();
                            YakusokuSyokujiSen = FillDataRecord(r_dtrRecord);
                        }
                        else
                        {
                            YakusokuSyokujiSen = null;
                        }
                        r_dtrRecord.Close();

                    }
                }
                catch
                {
                }
                
            }
            return YakusokuSyokujiSen;
        }

        //delete
        public bool Delete(YakusokuSyokujiSenData rYakusokuSyokujiSenData)
        {
            // A null argument is refused before any database work and reported as false.
            if(rYakusokuSyokujiSenData == null) return false;
            PosGreService db = new PosGreService();
            try
            {
                string strSQL = "DELETE ";
                strSQL += " FROM PrPromiseMealData";
                // Removes every row that shares this object's HistoryId, not only the row with its
                // PromiseMealId.
                strSQL += " WHERE HistoryId=" + rYakusokuSyokujiSenData.履歴データID.ToString();

                using (NpgsqlCommand pcm = db.GetCommand(strSQL))
                {
                    pcm.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                // On failure the I2021 dialog is shown and DBService.RollbackTrans is called
                // before returning false. Whether that rollback covers this command depends on
                // DBService, which is not tied to the PosGreService used here.
                DisplayMessage.ShowDialogMessage(0, "I2021", NutritionService.Enums.MessageType.Error);
                //トランザクションのロールバック
                DBService.RollbackTrans();
                return false;
            }
        }

        //save
        public bool Save(string pGroupCode, YakusokuSyokujiSenData rYakusokuSyokujiSenData)
        {
            // Returns true only after the UPDATE or INSERT has run; null input and any exception
            // both give false.
            if (rYakusokuSyokujiSenData == null) return false;
            PosGreService db = new PosGreService();
            try
            {
                int intRecordCount = 0;
                //レコードが存在しているかチェック
                using (NpgsqlCommand cm = db.GetCommand("SELECT COUNT(*) FROM PrPromiseMealData WHERE PromiseMealId = " + rYakusokuSyokujiSenData.約束食事箋ID))
                {
                    // The scalar is turned into text and then into an int. Any count above zero
                    // picks UPDATE.
                    intRecordCount = NMService.ConvertToInt(cm.ExecuteScalar().ToString());
                }

                // Updates keep the object's own ID. The insert branch replaces this value with a
                // newly issued ID.
                int intContlorID = rYakusokuSyokujiSenData.約束食事箋ID;
                string strSQL = "";
                if (intRecordCount > 0)
                {
                    strSQL = "UPDATE PrPromiseMealData SET ";
                    strSQL += "HistoryId=" + rYakusokuSyokujiSenData.履歴データID.ToString() + ",";
                    // Text values go through StringService.SQLInjection and are written inside
                    // single quotes; numeric values are written with ToString.
                    strSQL += "KindName='" + StringService.SQLInjection(rYakusokuSyokujiSenData.食種名) + "',";
                    strSQL += "TagetCalorie=" + rYakusokuSyokujiSenData.目標エネルギー.ToString() + ",";
                    strSQL += "Proteing=" + rYakusokuSyokujiSenData.基準たんぱく質g.ToString() + ",";
                    strSQL += "Fatg=" + rYakusokuSyokujiSenData.基準脂質g.ToString() + ",";
                    strSQL += "CarboHydrateg=" + rYakusokuSyokujiSenData.基準炭水化物g.ToString() + ",";
                    strSQL += "Saltg=" + rYakusokuSyokujiSenData.基準塩分g.ToString() + ",";
                    strSQL += "FoodConfiguration0=" + rYakusokuSyokujiSenData.食品構成00g.ToString() + ",";
                    strSQL += "FoodConfiguration1=" + rYakusokuSyokujiSenData.食品構成01g.ToString() + ",";
                    strSQL += "FoodConfiguration2=" + rYakusokuSyokujiSenData.食品構成02g.ToString() + ",";
                    strSQL += "FoodConfiguration3=" + rYakusokuSyokujiSenData.食品構成03g.ToString() + ",";
                    strSQL += "FoodConfiguration4=" + rYakusokuSyokujiSenData.食品構成04g.ToString() + ",";
                    strSQL += "FoodConfiguration5=" + rYakusokuSyokujiSenData.食品構成05g.ToString() + ",";
                    strSQL += "FoodConfiguration6=" + rYakusokuSyokujiSenData.食品構成06g.ToString() + ",";
                    strSQL += "FoodConfiguration7=" + rYakusokuSyokujiSenData.食品構成07g.ToString() + ",";
                    strSQL += "FoodConfiguration8=" + rYakusokuSyokujiSenData.食品構成08g.ToString() + ",";
                    strSQL += "FoodConfiguration9=" + rYakusokuSyokujiSenData.食品構成09g.ToString() + ",";
                    strSQL += "FoodConfiguration10=" + rYakusokuSyokujiSenData.食品構成10g.ToString() + ",";
                    strSQL += "FoodConfiguration11=" + rYakusokuSyokujiSenData.食品構成11g.ToString() + ",";
                    strSQL += "FoodConfiguration12=" + rYakusokuSyokujiSenData.食品構成12g.ToString() + ",";
                    strSQL += "AmountProtein=" + rYakusokuSyokujiSenData.栄養量たんぱく質.ToString() + ",";
                    strSQL += "AmountFat=" + rYakusokuSyokujiSenData.栄養量脂質.ToString() + ",";
                    strSQL += "AmountCarboHydrate=" + rYakusokuSyokujiSenData.栄養量炭水化物.ToString() + ",";
                    // An empty Bikou is stored as a single space instead of an empty string. The
                    // insert branch does the same.
                    if (StringService.SQLInjection(rYakusokuSyokujiSenData.Bikou).Length > 0)
                    {
                        strSQL += "Bikou='" + StringService.SQLInjection(rYakusokuSyokujiSenData.Bikou) + "'";
                    }
                    else
                    {
                        strSQL += "Bikou= ' '";
                    }

                    // Whatever GetSqlUpdateAdd returns follows Bikou directly with no comma added
                    // here. For the statement to parse, it must be empty or begin with its own
                    // separator.
                    strSQL += DBService.GetSqlUpdateAdd();
                    strSQL += " WHERE PromiseMealId=" + rYakusokuSyokujiSenData.約束食事箋ID;

                }
                else
                {
                    //コンロトール番号管理より新規IDを取得
                    intContlorID = ContlorManager.GetContolor(pGroupCode, "PrPromiseMealData", "PromiseMealId");
                    strSQL = "INSERT INTO PrPromiseMealData ";
                    // GetSqlGroupCodeName comes directly before PromiseMealId, and GetSqlGroupCode
                    // before the ID value. Each must be empty or end in a comma, and the two must
                    // match so that columns and values stay the same length.
                    strSQL += "(" + DBService.GetSqlGroupCodeName() + " PromiseMealId,HistoryId,KindName,TagetCalorie,Proteing,Fatg,CarboHydrateg,Saltg,FoodConfiguration0,FoodConfiguration1,FoodConfiguration2,FoodConfiguration3,FoodConfiguration4,FoodConfiguration5,FoodConfiguration6,FoodConfiguration7,FoodConfiguration8,FoodConfiguration9,FoodConfiguration10,FoodConfiguration11,FoodConfiguration12,AmountProtein,AmountFat,AmountCarboHydrate,Bikou" + DBService.GetSqlInsertName() + ") ";
                    strSQL += "VALUES (" + DBService.GetSqlGroupCode();
                    strSQL += intContlorID + ",";
                    strSQL += rYakusokuSyokujiSenData.履歴データID + ",";
                    strSQL += "'" + StringService.SQLInjection(rYakusokuSyokujiSenData.食種名) + "',";
                    strSQL += rYakusokuSyokujiSenData.目標エネルギー.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.基準たんぱく質g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.基準脂質g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.基準炭水化物g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.基準塩分g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成00g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成01g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成02g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成03g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成04g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成05g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成06g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成07g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成08g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成09g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成10g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成11g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.食品構成12g.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.栄養量たんぱく質.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.栄養量脂質.ToString() + ",";
                    strSQL += rYakusokuSyokujiSenData.栄養量炭水化物.ToString() + ",";
                    if (StringService.SQLInjection(rYakusokuSyokujiSenData.Bikou).Length > 0)
                    {
                        strSQL += "'" + StringService.SQLInjection(rYakusokuSyokujiSenData.Bikou) + "'";
                    }
                    else
                    {
                        strSQL += "' '";
                    }

                    // GetSqlInsertAdd must supply values matching the columns that
                    // GetSqlInsertName added to the column list.
                    strSQL += DBService.GetSqlInsertAdd();
                    strSQL += ");";
                }

                using (NpgsqlCommand pcm = db.GetCommand(strSQL))
                {
                    pcm.ExecuteNonQuery();
                }
                // Writing the ID back only after ExecuteNonQuery succeeds means a failed insert
                // leaves the object's old ID in place. After a successful insert, the caller holds
                // the new key.
                rYakusokuSyokujiSenData.約束食事箋ID = intContlorID;
                return true;
            }
            catch
            {
                // Same failure handling as Delete: message I2021, a rollback request, then false.
                DisplayMessage.ShowDialogMessage(0, "I2021", NutritionService.Enums.MessageType.Error);
                //トランザクションのロールバック
                DBService.RollbackTrans();
                return false;
            }
        }

        /// <summary>
        /// Copies one row into a new object, column by column. A missing or unreadable column falls
        /// back to 0 or an empty string, depending on the DBService helper used.
        /// </summary>
        private static YakusokuSyokujiSenData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            YakusokuSyokujiSenData rYakusokuSyokujiSenData = new YakusokuSyokujiSenData();
            rYakusokuSyokujiSenData.約束食事箋ID = DBService.GetInt("PromiseMealId", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.履歴データID = DBService.GetInt("HistoryId", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食種名 = DBService.GetString("KindName", "", r_dtrRecord);
            // TagetCalorie is read as an int while the other nutrient columns are read as doubles.
            rYakusokuSyokujiSenData.目標エネルギー = DBService.GetInt("TagetCalorie", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.基準たんぱく質g = DBService.GetDouble("Proteing", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.基準脂質g = DBService.GetDouble("Fatg", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.基準炭水化物g = DBService.GetDouble("CarboHydrateg", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.基準塩分g = DBService.GetDouble("Saltg", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成00g = DBService.GetDouble("FoodConfiguration0", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成01g = DBService.GetDouble("FoodConfiguration1", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成02g = DBService.GetDouble("FoodConfiguration2", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成03g = DBService.GetDouble("FoodConfiguration3", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成04g = DBService.GetDouble("FoodConfiguration4", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成05g = DBService.GetDouble("FoodConfiguration5", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成06g = DBService.GetDouble("FoodConfiguration6", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成07g = DBService.GetDouble("FoodConfiguration7", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成08g = DBService.GetDouble("FoodConfiguration8", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成09g = DBService.GetDouble("FoodConfiguration9", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成10g = DBService.GetDouble("FoodConfiguration10", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成11g = DBService.GetDouble("FoodConfiguration11", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.食品構成12g = DBService.GetDouble("FoodConfiguration12", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.栄養量たんぱく質 = DBService.GetDouble("AmountProtein", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.栄養量脂質 = DBService.GetDouble("AmountFat", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.栄養量炭水化物 = DBService.GetDouble("AmountCarboHydrate", 0, r_dtrRecord);
            rYakusokuSyokujiSenData.Bikou = DBService.GetString("Bikou", "", r_dtrRecord);

            return rYakusokuSyokujiSenData;
        }

        /// <summary>
        /// The component is the only managed resource that Dispose releases.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Records that Dispose has already run, so the component is disposed at most once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// このメソッドは、アプリケーションで使用中のリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Passing true releases managed resources. SuppressFinalize then stops the finalizer
            // from running the cleanup a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// このメソッドは、アプリケーションで使用中のリソースを解放します。
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // 多重解放防止チェック
            if (!this.disposed)
            {
                // The component is disposed only on the explicit Dispose path, not from the
                // finalizer, where managed objects may already be collected.
                if (disposing)
                {
                    component.Dispose(); // マネージ 
                }
            }
            // 解放済みにする
            disposed = true;
        }

        /// <summary>
        /// The finalizer passes false, so it only marks the object as released and leaves the
        /// component alone.
        /// </summary>
        ~YakusokuSyokujiSenDataDL() { Dispose(false); }

    }
}
