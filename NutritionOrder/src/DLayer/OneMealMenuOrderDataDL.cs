/*
 * Stores one-meal menu rows in OrMealMenuInfo and turns selected, not-yet-ordered menus into
 * purchase rows in OrFoodHatuInfo. Save inserts or updates a single menu row, depending on whether
 * its group code and MealMenuId already exist. Order first calls GetHatuList, which runs two
 * aggregate queries over the menu, food and supplier tables and maps each result row through
 * FillDataHistorySearch. Order then inserts one purchase row per item and marks the source menus
 * as ordered. GetHatuList reports failure only through the hatuListError field, so Order must read
 * that field straight after the call. DeleteTempMenu and SetDate act only on rows whose HatuDate
 * is null, and every error path calls DBService.RollbackTrans.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

using Npgsql;

using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.Enums;
using NutritionService.Forms;

using NutritionOrder.BObject;


namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 一食献立の発注データ
    /// </summary>
    public class OneMealMenuOrderDataDL : IDisposable
    {
        #region<--登録-->
        /// <summary>
        /// Counts existing rows for this group and 一食献立ID, then builds an INSERT when the count is
        /// 0 and an UPDATE otherwise. Returns the id of the written row, or -1 after a rollback
        /// when the affected-row count is not 1. Example: if 一食献立ID 15 already exists, the UPDATE
        /// runs and 15 is returned; if it is absent and the controller issues 42, a row with
        /// MealMenuId 42 is inserted and 42 is returned.
        /// </summary>
        public int Save(string pGroupCode, OneMealMenuOrderData oneMealMenuData)
        {
            PosGreService _posGre = new PosGreService();

            // Only the insert path assigns this, so it stays 0 on update.
            int _NameId = 0;                       //主キーの値
            bool _InsertKbn = false;               //Insert区分

            NpgsqlCommand _command;
            int _ret;

            StringBuilder _sql = new StringBuilder();
            string _strSql;

            //*** 登録判定 ***
            _strSql = "SELECT COUNT(*) FROM OrMealMenuInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuId = " + oneMealMenuData.一食献立ID;
            _command = _posGre.GetCommand(_strSql);

            // The COUNT(*) scalar is turned into a string and converted with
            // NMService.ConvertToInt.
            _ret = NMService.ConvertToInt(_command.ExecuteScalar().ToString());
            _command.Dispose();

            if (_ret == 0)
            {
                // The new key comes from the controller, not from 一食献立ID, so a caller that inserts
                // must use the return value to learn the row's id.
                _NameId = ContlorManager.GetContolor(pGroupCode, "OrMealMenuInfo", "MealMenuId");

                // The INSERT has no column list, so the values must follow the table's own column
                // order, ending with whatever DBService.GetSqlInsertAdd appends.
                _sql.Append("INSERT INTO OrMealMenuInfo VALUES(@GroupCode, ");
                _sql.Append(_NameId + ",");
                _sql.Append("@MealDate,");

                // A null property becomes a literal null and gets no parameter below; these tests
                // must match the AddWithValue tests after the statement is built, or a placeholder
                // would be left without a value.
                _sql.Append((oneMealMenuData.食種名 == null ? "null," : "@Kind,"));
                _sql.Append((oneMealMenuData.一食献立名 == null ? "null," : "@MealMenuName,"));
                // A null 廃棄率 is stored as the literal '無', not as null, in both the insert and the
                // update.
                _sql.Append((oneMealMenuData.廃棄率 == null ? "'無'," : "@ScrappageFlag,"));

                // bool.ToString gives True or False, which PostgreSQL reads as boolean keywords
                // without quotes.
                _sql.Append(oneMealMenuData.献立選択.ToString() + ",");
                _sql.Append(oneMealMenuData.発注済.ToString() + ",");
                _sql.Append(oneMealMenuData.削除選択.ToString() + ",");

                _sql.Append(oneMealMenuData.食数 + ",");                                  //int
                _sql.Append(oneMealMenuData.食数予備 + ",");                              //int
                // DateTime.MinValue stands for "no order date" and becomes null; any other date is
                // written as a quoted yyyy/MM/dd literal.
                _sql.Append((oneMealMenuData.発注日 == DateTime.MinValue ? "null," : "'" + oneMealMenuData.発注日.ToString("yyyy/MM/dd") + "',"));
                _sql.Append(oneMealMenuData.一日献立ID + ",");                            //int
                _sql.Append(oneMealMenuData.朝昼夕間区分 + ",");                          //int

                _sql.Append(oneMealMenuData.インポート.ToString() + ",");
                _sql.Append(oneMealMenuData.食種区分 == null ? "null" : "@KindKbnName");

                _sql.Append(DBService.GetSqlInsertAdd() + ")");                   //追加情報

                _InsertKbn = true;
            }
            else
            {
                //更新
                _sql.Append("UPDATE OrMealMenuInfo SET MealDate = @MealDate,");

                _sql.Append("Kind = " + (oneMealMenuData.食種名 == null ? "null," : "@Kind,"));
                _sql.Append("MealMenuName = " + (oneMealMenuData.一食献立名 == null ? "null," : "@MealMenuName,"));
                _sql.Append("ScrappageFlag = " + (oneMealMenuData.廃棄率 == null ? "'無'," : "@ScrappageFlag,"));

                _sql.Append("MenuKbn = " + oneMealMenuData.献立選択.ToString() + ",");
                _sql.Append("HatuKbn = " + oneMealMenuData.発注済.ToString() + ",");
                _sql.Append("DeleteKbn = " + oneMealMenuData.削除選択.ToString() + ",");

                _sql.Append("Num = " + oneMealMenuData.食数 + ",");                                 //int
                _sql.Append("NumYobi = " + oneMealMenuData.食数予備 + ",");                         //int
                _sql.Append("HatuDate = " + (oneMealMenuData.発注日 == DateTime.MinValue ? "null," : "'" + oneMealMenuData.発注日.ToString("yyyy/MM/dd") + "',"));
                _sql.Append("DayMenuId = " + oneMealMenuData.一日献立ID + ",");                     //int
                _sql.Append("TimeZone = " + oneMealMenuData.朝昼夕間区分 + ",");                    //int

                _sql.Append("InportKbn = " + oneMealMenuData.インポート.ToString() + ",");
                _sql.Append("KindKbnName = " + (oneMealMenuData.食種区分 == null ? "null" : "@KindKbnName"));

                _sql.Append(DBService.GetSqlUpdateAdd());                                           //追加情報

                // Uses the same group filter and id as the count query above, so it hits the row
                // that was counted.
                _sql.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuId = " + oneMealMenuData.一食献立ID);       //更新するＩＤ
            }

            _command = _posGre.GetCommand(_sql.ToString());
            // Only the INSERT text contains @GroupCode; the UPDATE filters on the group through
            // SetWhereGroupCode instead.
            if (_InsertKbn)
            {
                _command.Parameters.AddWithValue("@GroupCode", pGroupCode);
            }
            // @MealDate appears in both statements, so it is added unconditionally.
            _command.Parameters.AddWithValue("@MealDate", oneMealMenuData.年月日);
            if (oneMealMenuData.食種名 != null)
            {
                _command.Parameters.AddWithValue("@Kind", oneMealMenuData.食種名);
            }
            if (oneMealMenuData.一食献立名 != null)
            {
                _command.Parameters.AddWithValue("@MealMenuName", oneMealMenuData.一食献立名);
            }
            if (oneMealMenuData.廃棄率 != null)
            {
                _command.Parameters.AddWithValue("@ScrappageFlag", oneMealMenuData.廃棄率);
            }
            if (oneMealMenuData.食種区分 != null)
            {
                _command.Parameters.AddWithValue("@KindKbnName", oneMealMenuData.食種区分);
            }
            _ret = _command.ExecuteNonQuery();
            _command.Dispose();

            // Exactly one affected row counts as success; zero rows leads to a rollback and -1.
            if (_ret == 1)
            {
                if (_InsertKbn)
                {
                    _ret = _NameId;
                }
                else
                {
                    _ret = oneMealMenuData.一食献立ID;
                }

                return _ret ; 
            }
            else
            {
                DBService.RollbackTrans();
                return -1;
            }
           

        }
        #endregion

        #region <--発注情報の作成-->
        /// <summary>
        /// Returns true after inserting one OrFoodHatuInfo row per HatuData item and flagging the
        /// menus; returns false when GetHatuList failed or an insert or update throws. OrderDate is
        /// used only to choose the tax value. An empty list still runs the final UPDATE.
        /// </summary>
        public bool Order(string pGroupCode, DateTime OrderDate)
        {
            PosGreService _posGre = new PosGreService();

            string _strSql = "";

            List<HatuData> _lstHatuData = new List<HatuData>();
            //一食献立の材料渡し
            int _NamdId = 1;
            int _No = 0;
            int _TaxKbn = 0;

            _TaxKbn = NMService.GetTax(OrderDate);
            // Called outside the try block; GetHatuList handles its own errors, and Order then
            // returns false without writing anything.
            _lstHatuData = GetHatuList(pGroupCode);
            if (hatuListError)
            {
                return false;
            }

            try
            {
                // Ids are consecutive from the controller value: with 100 and three items, the
                // rows get 100, 101 and 102.
                _NamdId = ContlorManager.GetContolor(pGroupCode, "OrFoodHatuInfo", "FoodHatuId");
                _No = _NamdId;

                foreach (var pro in _lstHatuData)
                {
                    _strSql = "INSERT INTO OrFoodHatuInfo (GroupCode , FoodHatuId, ShireId, ShireName, ShireFoodName, ShireTani, Kikaku, Tanka, Tax, HatuNum, HatuKbn, YoteiDate, HatuDate, NouhinDate, MakerName, FoodCode";
                    _strSql = _strSql + ", MakerKikaku, KindId, ZaikoKbn, FoodId, ShireKbn, CalcKbn" + DBService.GetSqlInsertName() + " )";
                    // Text values pass through StringService.SQLInjection and are quoted, while
                    // numbers are concatenated directly.
                    _strSql = _strSql + " VALUES('" + StringService.SQLInjection(pGroupCode) + "', " + _No;
                    _strSql = _strSql + "," + pro.ShireId;
                    _strSql = _strSql + ",'" + StringService.SQLInjection(pro.ShireName) + "'";
                    _strSql = _strSql + ",'" + StringService.SQLInjection(pro.ShireFoodName) + "'";
                    _strSql = _strSql + ",'" + StringService.SQLInjection(pro.ShireTani) + "'";
                    _strSql = _strSql + "," + pro.Kikaku;
                    _strSql = _strSql + "," + pro.Tanka;
                    // Every row gets the same tax value, which is taken from OrderDate.
                    _strSql = _strSql + "," + _TaxKbn;
                    _strSql = _strSql + "," + pro.HatuNum;
                    _strSql = _strSql + "," + pro.HatuKbn.ToString();
                    // YoteiDate is always null here; NouhinDate, two values later, is too.
                    _strSql = _strSql + "," + "null";
                    if (pro.HatuDate != DateTime.MinValue)
                    {
                        _strSql = _strSql + "," + DBService.GetSqlDate(pro.HatuDate);
                    }
                    else
                    {
                        _strSql = _strSql + "," + "null";
                    }
                    _strSql = _strSql + "," + "null";
                    // FillDataHistorySearch defaults text to "", so an empty maker name is what
                    // selects the null branch.
                    if (pro.MeakerName.Length > 0)
                    {
                        _strSql = _strSql + ",'" + StringService.SQLInjection(pro.MeakerName) + "'";
                    }
                    else
                    {
                        _strSql = _strSql + "," + "null";
                    }
                    _strSql = _strSql + ",'" + StringService.SQLInjection(pro.FoodCode) + "'";
                    if (pro.MakerKikaku.Length > 0)
                    {
                        _strSql = _strSql + ",'" + StringService.SQLInjection(pro.MakerKikaku) + "'";
                    }
                    else
                    {
                        _strSql = _strSql + "," + "null";
                    }
                    // The values follow the column list in order, so KindId receives KindKbnId,
                    // ShireKbn receives FoodGroupName and CalcKbn receives NMService.TaxCalcKbn.
                    _strSql = _strSql + "," + pro.KindKbnId;
                    _strSql = _strSql + "," + pro.ZaikoKbn.ToString();
                    _strSql = _strSql + ",'" + StringService.SQLInjection(pro.FoodId) + "'";
                    _strSql = _strSql + ",'" + StringService.SQLInjection(pro.FoodGroupName) + "'";
                    _strSql = _strSql + "," + NMService.TaxCalcKbn;
                    _strSql = _strSql + DBService.GetSqlInsertAdd();           //追加情報
                    _strSql = _strSql + ")";

                    NpgsqlCommand _command = _posGre.GetCommand(_strSql);

                    // The INSERT runs through ExecuteReader, and the reader is disposed at once so
                    // the next command can run.
                    _command.ExecuteReader().Dispose();
                    _command.Dispose();
                    _No = _No + 1;
                }

                // Its filter matches GetHatuList's menu conditions (HatuKbn false, MenuKbn true,
                // HatuDate null), so the menus read for ordering are the ones flagged, including
                // menus that produced no purchase rows.
                _strSql = "UPDATE OrMealMenuInfo SET HatuKbn = True" + DBService.GetSqlUpdateAdd();
                _strSql = _strSql + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND (((OrMealMenuInfo.HatuKbn)=False) AND ((OrMealMenuInfo.MenuKbn)=True) AND ((OrMealMenuInfo.HatuDate) Is Null))";

                NpgsqlCommand _command1 = _posGre.GetCommand(_strSql);
                _command1.ExecuteReader().Dispose();
                _command1.Dispose();

            }
            catch (Exception ex)
            {
                // A failure partway through the loop can follow earlier inserts; RollbackTrans is
                // called before false is returned.
                DisplayMessage.ShowDialogMessage(0, " ", MessageType.ERROR_DIALOG, ex.Message);
                DBService.RollbackTrans();
                return false;
            }
            return true;
        }


        /// <summary>
        /// Set by GetHatuList and read by Order. Each GetHatuList call resets it to false first, so
        /// it only reflects the latest call.
        /// </summary>
        private bool hatuListError;

        //発注前の検索
        public List<HatuData> GetHatuList(string pGroupCode)
        {
            hatuListError = false;
            PosGreService _posGre = new PosGreService();

            List<HatuData> _lstHatuData = new List<HatuData>();

            string _strSql = "";

            //仕入先
            _strSql = "SELECT OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, Sum((OrMealMenuInfo.Num+OrMealMenuInfo.NumYobi)*Usa) AS HatuNum, OrFoodShireInfo.HatuKbn, OrMealMenuInfo.HatuDate, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrKindInfo.FoodKindid, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, OrMealMenuInfo.MealDate";
            // OrKindInfo is joined by name (Kind = FoodKindName), so a menu whose Kind is null or
            // has no match drops out of both queries.
            _strSql = _strSql + " FROM (((OrShireMst INNER JOIN (FoodGroup INNER JOIN OrFoodShireInfo ON FoodGroup.FoodGroupID = OrFoodShireInfo.ShireKbn) ON OrShireMst.ShireId = OrFoodShireInfo.ShireId) INNER JOIN (OrItemMenuInfo INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId) ON OrFoodShireInfo.FoodId = OrMenuFoodInfo.FoodId) INNER JOIN OrMealMenuInfo ON OrItemMenuInfo.MealMenuId = OrMealMenuInfo.MealMenuId) INNER JOIN OrKindInfo ON OrMealMenuInfo.Kind = OrKindInfo.FoodKindName";
            _strSql = _strSql + " WHERE (" + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrMealMenuInfo", pGroupCode) + " AND ((OrMealMenuInfo.HatuKbn)=False) AND ((OrFoodShireInfo.HatuTaisyouKbn)=True) AND ((OrMealMenuInfo.MenuKbn)=True))";
            _strSql = _strSql + " GROUP BY OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, OrFoodShireInfo.HatuKbn, OrMealMenuInfo.HatuDate, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrKindInfo.FoodKindid, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, OrMealMenuInfo.MealDate";
            // HatuDate is a grouping column, so this HAVING keeps only menus that have no order
            // date yet.
            _strSql = _strSql + " HAVING (((OrMealMenuInfo.HatuDate) Is Null))";

            try
            {
                using (NpgsqlCommand _command = _posGre.GetCommand(_strSql))
                using (NpgsqlDataReader dReader = _command.ExecuteReader())
                {
                    if (dReader.HasRows)       //データがあった場合の処理
                    {
                        while (dReader.Read())
                        {
                            // Each row is mapped by column name, so the SELECT aliases must match
                            // the names read in FillDataHistorySearch.
                            _lstHatuData.Add(FillDataHistorySearch(dReader));
                        }
                    }

                    dReader.Close();
                }

                //在庫
                _strSql = "SELECT OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, Sum((OrMealMenuInfo.Num+OrMealMenuInfo.NumYobi)*Usa) AS HatuNum, OrFoodShireInfo.HatuKbn, OrMealMenuInfo.HatuDate, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrKindInfo.FoodKindid, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, OrMealMenuInfo.MealDate";
                _strSql = _strSql + " FROM (((OrShireMst INNER JOIN (FoodGroup INNER JOIN OrFoodShireInfo ON FoodGroup.FoodGroupID = OrFoodShireInfo.ShireKbn) ON OrShireMst.ShireId = OrFoodShireInfo.ShireId) INNER JOIN (OrItemMenuInfo INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId) ON OrFoodShireInfo.FoodId = OrMenuFoodInfo.FoodId) INNER JOIN OrMealMenuInfo ON OrItemMenuInfo.MealMenuId = OrMealMenuInfo.MealMenuId) INNER JOIN OrKindInfo ON OrMealMenuInfo.Kind = OrKindInfo.FoodKindName";
                _strSql = _strSql + " WHERE (" + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrMealMenuInfo", pGroupCode) + " AND ((OrMealMenuInfo.HatuKbn)=False) AND ((OrFoodShireInfo.ZaikoKbn)=True) AND ((OrMealMenuInfo.MenuKbn)=True))";
                _strSql = _strSql + " GROUP BY OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, OrFoodShireInfo.HatuKbn, OrMealMenuInfo.HatuDate, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrKindInfo.FoodKindid, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, OrMealMenuInfo.MealDate";
                _strSql = _strSql + " HAVING (((OrMealMenuInfo.HatuDate) Is Null))";

                using (NpgsqlCommand _command = _posGre.GetCommand(_strSql))
                using (NpgsqlDataReader dReader = _command.ExecuteReader())
                {
                    if (dReader.HasRows)       //データがあった場合の処理
                    {
                        while (dReader.Read())
                        {
                            _lstHatuData.Add(FillDataHistorySearch(dReader));
                        }
                    }

                    dReader.Close();
                }

                return _lstHatuData;
            }
            catch (Exception ex)
            {
                DisplayMessage.ShowDialogMessage(0, " ", MessageType.ERROR_DIALOG, ex.Message);
                DBService.RollbackTrans();
                // The partial list is still returned, so callers must check this flag and not rely
                // on the list's contents.
                hatuListError = true;
                return _lstHatuData;
            }
        }

         /// <summary>
         /// Maps one reader row by column name, passing a fallback value for each column: -1 for
         /// ShireId and Tanka, "" for text and DateTime.MinValue for HatuDate. Tanka is read as an
         /// int, while Kikaku and HatuNum are doubles. KindKbnId comes from the FoodKindid column.
         /// </summary>
         private HatuData FillDataHistorySearch(NpgsqlDataReader dataRecord)
         {
             return new HatuData()
             {
                 ShireId = DBService.GetInt("ShireId", -1, dataRecord),
                 ShireName = DBService.GetString("ShireName", "", dataRecord),
                 ShireFoodName = DBService.GetString("ShireFoodName", "", dataRecord),
                 ShireTani = DBService.GetString("ShireTani", "", dataRecord),
                 Kikaku = DBService.GetDouble("Kikaku", 0, dataRecord),
                 Tanka = DBService.GetInt("Tanka", -1, dataRecord),
                 HatuNum = DBService.GetDouble("HatuNum", 0, dataRecord),
                 HatuKbn = DBService.GetBool("HatuKbn", false, dataRecord),
                 HatuDate = DBService.GetDateTime("HatuDate", DateTime.MinValue, dataRecord),
                 MeakerName = DBService.GetString("MeakerName", "", dataRecord),
                 FoodCode = DBService.GetString("FoodCode", "", dataRecord),
                 MakerKikaku = DBService.GetString("MakerKikaku", "", dataRecord),
                 ZaikoKbn = DBService.GetBool("ZaikoKbn", false, dataRecord), 
                 FoodId = DBService.GetString("FoodId", "", dataRecord), 
                 FoodGroupName = DBService.GetString("FoodGroupName", "", dataRecord), 
                 KindKbnId = DBService.GetInt("FoodKindid", 0, dataRecord),
             };
         }

        #endregion

         #region <--献立未発注依頼Temp作成用-->
         //献立未発注依頼Temp作成用
         //対象店の献立未発注依頼Tempを全て削除します
         public bool DeleteTempMenu(string pGroupCode)
         {
             // Deletes every row of the group whose HatuDate is null, whether or not it was
             // created as a temp menu.
             PosGreService _posGre = new PosGreService();

             string _strSql = "";

             _strSql = "DELETE  from OrMealMenuInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode);
             _strSql = _strSql + " AND HatuDate Is Null";

             try
             {
                 using (NpgsqlCommand _command = _posGre.GetCommand(_strSql))
                 {
                     _command.ExecuteNonQuery();
                 }
             }
             catch (Exception ex)
             {
                 // The error is shown with code I0001 as an info dialog, unlike the error dialogs
                 // used in the ordering methods.
                 DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.INFO_DIALOG, ex.Message);
                 DBService.RollbackTrans();
                 return false;
             }

             return true;
         }


         //対象店の献立未発注依頼Tempの発注日を一括でセットします
         public bool SetDate(string pGroupCode, DateTime rDate)
         {
             // Gives every row of the group that still has a null HatuDate the same date.
             // Afterwards those rows no longer match GetHatuList's HAVING clause or Order's
             // UPDATE, and DeleteTempMenu no longer deletes them.
             PosGreService _posGre = new PosGreService();

             string _strSql = "";

             _strSql = "UPDATE OrMealMenuInfo SET ";
             // A formatted string is passed to GetSqlDate here, while Order passes a DateTime.
             _strSql = _strSql + " HatuDate = " + DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd")) ;
             _strSql = _strSql + DBService.GetSqlUpdateAdd();
             _strSql = _strSql + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND HatuDate Is Null";

             try
             {
                 using (NpgsqlCommand _command = _posGre.GetCommand(_strSql))
                 {
                     _command.ExecuteNonQuery();
                 }
             }
             catch (Exception ex)
             {
                 DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.INFO_DIALOG, ex.Message);
                 DBService.RollbackTrans();
                 return false;
             }

             return true;
         }
         #endregion

        #region <--Dispose-->
        /// <summary>
        /// The only thing released is this Component; each method creates its own PosGreService, so
        /// the instance holds no database objects.
        /// </summary>
        private bool disposed;
        private Component component = new Component();

        public OneMealMenuOrderDataDL()
        {
        }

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

        ~OneMealMenuOrderDataDL()
        {
            // The finalizer passes false, which only sets the disposed flag and does not touch
            // component.
            Dispose(false);
        }
        #endregion

    }
}
