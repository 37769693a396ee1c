/*
 * Reads and maintains the FoodKindMaster table, where each food kind has an id, a code, a name, an
 * explanation and a sort position. Every method creates its own PosGreService command, runs one
 * statement and disposes the command in most paths; names and explanations are bound as
 * parameters, while ids and sort values are concatenated into the SQL. New rows take their id from
 * ContlorManager.GetContolor and store the same value as the code. Most methods turn failures into
 * return values (false, 0, an empty list, or true for Search) rather than throwing; AddFKItem also
 * shows the error in a message box, and GetFoodKindCode has no catch at all.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;
using NutritionService.Classes;

namespace NutritionService.DLayer
{
    /// <remarks>食品種別マスター情報を読み込みを担当するデータレイヤーです。</remarks>
    internal class FoodKindMasterDL : IDisposable
    {
        /// <summary>
        /// 食品種別マスター情報を取得する
        /// </summary>
        /// <remarks>食品種別マスター情報を読み込みを行います。</remarks>
        /// <returns>取得した食品種別マスター情報リスト</returns>
        /// <exception cref="">無し</exception>
        public List<NutritionService.BObject.FoodKindMaster> GetList()
        {
            NpgsqlCommand dbcCommand;
            NpgsqlDataReader dtrRecord;

            Classes.PosGreService posGre = new Classes.PosGreService();
            List<NutritionService.BObject.FoodKindMaster> foodKindList = null;
            // Without an open connection object the method returns an empty list without running
            // any query.
            if (DBService.conPosGre == null)
            {
                foodKindList = new List<NutritionService.BObject.FoodKindMaster>();
                return foodKindList;
            }
            string querySql = "";

            querySql = "SELECT * FROM FoodKindMaster ORDER BY SortID";
            // The command is created outside the try block, so a failure here reaches the caller
            // instead of producing an empty list.
            dbcCommand = posGre.GetCommand(querySql);
            foodKindList = new List<NutritionService.BObject.FoodKindMaster>();
            try
            {
                // An exception while reading is swallowed and the rows read so far are returned;
                // the finally block disposes the command in both cases.
                using (dtrRecord = dbcCommand.ExecuteReader())
                {
                    if (dtrRecord.HasRows == true)
                    {
                        while (dtrRecord.Read())
                        {
                            foodKindList.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            catch { }
            finally
            {
                dbcCommand.Dispose();
            }

            return foodKindList;

        }



        /// <summary>
        /// 食品種別マスター情報レコードを作る
        /// </summary>
        /// <remarks>編集中の食品種別リスト作成用の食品種別マスター情報レコードを作るメソッドです。</remarks>
        /// <param name="foodKindDataRecord">食品種別マスター情報DBレコード</param>
        /// <returns>食品種別マスター情報レコード</returns>
        /// <exception cref="">無し</exception>
        private NutritionService.BObject.FoodKindMaster FillDataRecord(NpgsqlDataReader foodKindDataRecord)
        {
            // Copies the five columns into a new object, using 0 or an empty string when a value
            // cannot be read.
            NutritionService.BObject.FoodKindMaster rFoodKind = new NutritionService.BObject.FoodKindMaster();
            rFoodKind.FoodKindID = NutritionService.Classes.DBService.GetInt("FoodKindID", 0, foodKindDataRecord);
            rFoodKind.FoodKindCode = NutritionService.Classes.DBService.GetInt("FoodKindCode", 0, foodKindDataRecord);
            rFoodKind.FoodKindName = NutritionService.Classes.DBService.GetString("FoodKindName", "", foodKindDataRecord);
            rFoodKind.Explanation = NutritionService.Classes.DBService.GetString("Explanation", "", foodKindDataRecord);
            rFoodKind.SortID = NutritionService.Classes.DBService.GetInt("SortID", 0, foodKindDataRecord);
            return rFoodKind;
        }

        /// <summary>
        /// 食品種別マスター情報を削除する
        /// </summary>
        /// <remarks>食品種別マスター情報を削除を行います。</remarks>
        /// <param name="FKID">食品種別ID</param>
        /// <returns>処理結果</returns>
        /// <exception cref="">無し</exception>
        public bool DeleteKind(int FKID)
        {
            NpgsqlCommand dbcCommand;
            Classes.PosGreService posGre = new Classes.PosGreService();

            string querySql = "";

            // Deletes by id only; true is returned whenever the statement runs, even if no row had
            // that id, because the affected-row count is ignored.
            querySql = "DELETE  FROM FoodKindMaster WHERE FoodKindID=" + FKID.ToString();
            dbcCommand = null;
            try
            {
                dbcCommand = posGre.GetCommand(querySql);
                dbcCommand.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                dbcCommand.Dispose();
            }

        }


        /// <summary>
        /// 食品種別コードを取得する
        /// </summary>
        /// <remarks>食品種別コードを取得を行います。</remarks>
        /// <param name="foodKindName">食品種別名</param>
        /// <returns>食品種別コード</returns>
        /// <exception cref="">無し</exception>
        public int GetFoodKindCode(string foodKindName)
        {

            PosGreService PosGre = new PosGreService();
            NpgsqlCommand dbcCommand;

            // When several rows share the name, the scalar result is the code from the first row
            // returned; with no row the result is 0.
            string querySql = "SELECT FoodKindCode FROM FoodKindMaster WHERE FoodKindName = @FoodKindName";
            dbcCommand = PosGre.GetCommand(querySql);
            dbcCommand.Parameters.AddWithValue("@FoodKindName", foodKindName);

            int result;
            if (dbcCommand.ExecuteScalar() == null)
            {
                result = 0;
            }
            else
            {
                // The scalar query runs a second time here to obtain the value it just checked.
                result = NMService.ConvertToInt(dbcCommand.ExecuteScalar().ToString());
            }
            dbcCommand.Dispose();
            return result;
        }

        /// <summary>
        /// 食品種別マスター情報を追加する
        /// </summary>
        /// <remarks>食品種別マスター情報の追加を行います。</remarks>
        /// <param name="pOrgCode">組織コード</param>
        /// <param name="fkMaster"></param>
        /// <returns>処理結果(成功：true、失敗：false)</returns>
        /// <exception cref="">無し</exception>
        public bool AddFKItem(string pOrgCode, NutritionService.BObject.FoodKindMaster fkMaster)
        {
            PosGreService PosGre = new PosGreService();

            string querySql = "";

            // The id is taken before the insert and written into the caller's object, so it stays
            // set even if the insert fails; the code is made equal to it.
            fkMaster.FoodKindID = NutritionService.BLogic.ContlorManager.GetContolor("", "FoodKindMaster", "FoodKindID");
            fkMaster.FoodKindCode = fkMaster.FoodKindID;

            // A null explanation is replaced with an empty string so a value is always bound to
            // @Explanation.
            if (fkMaster.Explanation == null)
                fkMaster.Explanation = "";

            // Positional VALUES: id, code, name, explanation and sort order, followed by whatever
            // GetSqlInsertAdd appends.
            querySql = "INSERT INTO FoodKindMaster VALUES("
                                + fkMaster.FoodKindID.ToString() + ","
                                + fkMaster.FoodKindCode.ToString() + ","
                                + "@FoodKindName,"
                                + "@Explanation,"
                                + fkMaster.SortID + DBService.GetSqlInsertAdd()
                                + ");";

            NpgsqlCommand command = null;
            try
            {
                command = PosGre.GetCommand(querySql);
                command.Parameters.AddWithValue("@FoodKindName", fkMaster.FoodKindName);
                command.Parameters.AddWithValue("@Explanation", fkMaster.Explanation);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                // On failure the exception text is shown to the user in a dialog and false is
                // returned.
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                command.Dispose();
            }
        }

        /// <summary>
        /// Performs the same insert as AddFKItem but returns the new id, or 0 on failure, and shows
        /// no dialog; the explanation is bound as given without the empty-string replacement.
        /// </summary>
        public int Insert(string pOrgCode, NutritionService.BObject.FoodKindMaster foodKindMaster)
        {
            PosGreService PosGre = new PosGreService();

            string querySql = "";

            // As in AddFKItem, the caller's object keeps the new id and code even when 0 is
            // returned.
            foodKindMaster.FoodKindID = NutritionService.BLogic.ContlorManager.GetContolor("", "FoodKindMaster", "FoodKindID");
            foodKindMaster.FoodKindCode = foodKindMaster.FoodKindID;


            querySql = "INSERT INTO FoodKindMaster VALUES("
                                + foodKindMaster.FoodKindID.ToString() + ","
                                + foodKindMaster.FoodKindCode.ToString()
                                + ","
                                + "@FoodKindName,"
                                + "@Explanation,"
                                + foodKindMaster.SortID + DBService.GetSqlInsertAdd()
                                + ");";

            NpgsqlCommand command = null;
            try
            {
                command = PosGre.GetCommand(querySql);
                command.Parameters.AddWithValue("@FoodKindName", foodKindMaster.FoodKindName);
                command.Parameters.AddWithValue("@Explanation", foodKindMaster.Explanation);
                command.ExecuteNonQuery();
                return foodKindMaster.FoodKindID;
            }
            catch
            {
                return 0;
            }
            finally
            {
                command.Dispose();
            }
        }

        /// <summary>
        /// 食品種別マスター情報を更新する
        /// </summary>
        /// <remarks>食品種別マスター情報の更新を行います。</remarks>
        /// <param name="fkMaster">食品種別マスター情報</param>
        /// <returns>処理結果</returns>
        /// <exception cref="">無し</exception>
        public bool UpdateFKItem(NutritionService.BObject.FoodKindMaster fkMaster)
        {
            PosGreService PosGre = new PosGreService();

            string querySql = "";

            // Updates name, explanation and sort order of the row with the given id; FoodKindCode
            // is left unchanged and GetSqlUpdateAdd appends its columns after SortID.
            querySql = "UPDATE FoodKindMaster set FoodKindName="
                                + "@FoodKindName"
                                + " ,Explanation="
                                + "@Explanation"
                                + ", SortID=" + fkMaster.SortID + DBService.GetSqlUpdateAdd() +
                                " WHERE FoodKindID=" + fkMaster.FoodKindID;

            NpgsqlCommand command = null;
            try
            {
                command = PosGre.GetCommand(querySql);
                command.Parameters.AddWithValue("@FoodKindName", fkMaster.FoodKindName);
                command.Parameters.AddWithValue("@Explanation", fkMaster.Explanation);
                command.ExecuteNonQuery();
                // True means the statement ran, not that a row with that id existed.
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                command.Dispose();
            }

        }

        /// <summary>
        /// 食品種別マスター情報に同一名称が存在するかどうかチェックする
        /// </summary>
        /// <remarks>食品種別マスター情報を検索し、
        /// 指定された名称に合致するレコードが存在するかどうかのチェックを行います。</remarks>
        /// <param name="FKName">食品種別名</param>
        /// <returns>存在するか否か(＝同一名称が存在する場合はＴｒｕｅ)</returns>
        /// <exception cref="">無し</exception>
        public bool Search(string FKName)
        {
            NpgsqlCommand dbcCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService PosGre = new PosGreService();

            string querySql = "";

            // Only the presence of a row matters; the reader is closed before returning either
            // result.
            querySql = "SELECT * FROM  FoodKindMaster WHERE FoodKindName = @FoodKindName";

            dbcCommand = null;
            dtrRecord = null;
            try
            {
                dbcCommand = PosGre.GetCommand(querySql);
                dbcCommand.Parameters.AddWithValue("@FoodKindName", FKName);
                dtrRecord = dbcCommand.ExecuteReader();
                if (dtrRecord.HasRows == true)
                {
                    dtrRecord.Close();
                    return true;
                }
                dtrRecord.Close();
                return false;
            }
            catch
            {
                // A failed query reports true, so a caller checking for a duplicate name treats
                // the error as "name already exists" and does not go on.
                return true;
            }
            finally
            {
                dtrRecord.Dispose();
                dbcCommand.Dispose();
            }

        }

        /// <summary>
        /// 食品種別マスター情報に同一名称かつ同一順序が存在するかどうかチェックする
        /// </summary>
        /// <remarks>食品種別マスター情報を検索し、
        /// 指定された名称に合致するレコードが存在するかどうかのチェックを行います。</remarks>
        /// <param name="FKName">食品草品名</param>
        ///<param name="SortID">順序</param>
        /// <returns>存在するか否か(＝同一名称が存在する場合はＴｒｕｅ)</returns>
        /// <exception cref="">無し</exception>
        public bool Search(string FKName, int SortID)
        {
            NpgsqlCommand dbcCommand;
            NpgsqlDataReader dtrRecord;
            PosGreService PosGre = new PosGreService();

            string querySql = "";

            // Matches rows having both the name and the sort position; the sort value is
            // concatenated while the name is bound as a parameter.
            querySql = "SELECT * FROM  FoodKindMaster WHERE FoodKindName = @FoodKindName and SortID=" + SortID;

            dbcCommand = null;
            dtrRecord = null;
            try
            {
                dbcCommand = PosGre.GetCommand(querySql);
                dbcCommand.Parameters.AddWithValue("@FoodKindName", FKName);
                dtrRecord = dbcCommand.ExecuteReader();
                if (dtrRecord.HasRows == true)
                {
                    dtrRecord.Close();
                    return true;
                }
                dtrRecord.Close();
                return false;
            }
            catch
            {
                // As in the one-argument Search, an error is reported as an existing match.
                return true;
            }
            finally
            {
                dtrRecord.Dispose();
                dbcCommand.Dispose();
            }

        }

        #region Dispose Methods

        /// <summary>
        /// Same dispose pattern as the other data-layer classes: an explicit Dispose releases the
        /// Component once, and the finalizer only sets the flag.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        private bool disposed = false;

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

        ~FoodKindMasterDL()
        {
            Dispose(false);
        }

        #endregion
    }
}
