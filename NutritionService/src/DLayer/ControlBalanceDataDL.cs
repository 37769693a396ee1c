/*
 * Reads, deletes and writes the nutrition-balance reference values stored for the current group in
 * the ControlBalanceData table. Each public method builds its SQL text, scoped by a group-code
 * column name and value supplied as text by DBService, and runs it through a new PosGreService
 * command. GetBalanceData maps a result row into a ControlBalanceData through FillSelectDataRecord
 * and returns null when nothing matches. Save first counts the group's rows to choose between
 * INSERT and UPDATE. Errors never reach callers: the read logs them and returns what it has, the
 * writes show a dialog and return false.
 */
using System;
using System.Data;
using Npgsql;
using NutritionService.BObject;
using NutritionService.Classes;

namespace NutritionService.DLayer
{
    /// <summary>
    /// 栄養バランス判定参考情報を扱うデータクラス
    /// </summary>
    public class ControlBalanceDataDL : IDisposable
    {
        /// <summary>
        /// Released by Dispose(bool) only when disposing is true, that is from an explicit
        /// Dispose() call and never from the finalizer.
        /// </summary>
        System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Guards Dispose(bool) so the component is released at most once, even if Dispose() is
        /// called twice or the finalizer runs after an explicit call.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// 栄養バランス判定参考情報を取得する。
        /// </summary>
        /// <returns>栄養バランス判定参考情報</returns>
        public ControlBalanceData GetBalanceData()
        {
            // Each method creates its own PosGreService and asks it for a command for its SQL
            // text, so no connection state is kept between calls on this object.
            PosGreService posTempService = new PosGreService();
            ControlBalanceData recControlBalanceData = new ControlBalanceData();
            // The object created just above is replaced by null at once. The method therefore
            // returns null when no row matches or when the query fails before any row is mapped,
            // and callers have to test for null.
            recControlBalanceData = null;
            string strSql = string.Empty;

            strSql = "SELECT ";
            strSql += "* ";
            strSql += "FROM ";
            strSql += "ControlBalanceData ";
            // The WHERE clause limits the select to the current group; both the column name and
            // the compared value are spliced into the SQL text exactly as DBService returns them.
            strSql += " WHERE " + DBService.GetSqlGroupCodeNameS() + " = " + DBService.GetSqlGroupCodeS();
            try
            {
                using (NpgsqlCommand command = posTempService.GetCommand(strSql))
                using (NpgsqlDataReader dataReader = command.ExecuteReader())
                {
                    if (dataReader.HasRows)
                    {
                        // Each row read replaces the previous result, so if several rows match the
                        // group the last one returned wins. Save's count-then-insert logic aims to
                        // keep a single row per group.
                        while (dataReader.Read())
                        {
                            recControlBalanceData = FillSelectDataRecord(dataReader);
                        }
                    }
                    dataReader.Close();
                }

                return recControlBalanceData;
            }
            catch (Exception ex)
            {
                // The error is logged with the full class name and method name joined by a comma,
                // plus the exception message, and then swallowed rather than rethrown.
                BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                     this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), ex.Message);
                // Returns whatever was assigned before the failure: null, unless a row had already
                // been mapped when a later read failed.
                return recControlBalanceData;
            }
        }

        /// <summary>
        /// 抽出したレコードの値を取得
        /// </summary>
        /// <param name="dataRecord">抽出したレコード</param>
        /// <returns></returns>
        private ControlBalanceData FillSelectDataRecord(NpgsqlDataReader dataRecord)
        {
            // Builds a new object from the reader's current row, reading every column by name.
            // Each DBService getter receives the column name, a number and the reader; that number
            // is 1 for Sex, -1 for PregnantKbn and 0 for every other column.
            ControlBalanceData recBalanceData = new ControlBalanceData();

            recBalanceData.性別 = DBService.GetInt("Sex", 1, dataRecord);
            // The column is spelled TergetBmi here and in the UPDATE statement, so renaming it
            // means changing both places.
            recBalanceData.BMI = DBService.GetDouble("TergetBmi", 0, dataRecord);
            recBalanceData.年齢 = DBService.GetInt("Age", 0, dataRecord);
            recBalanceData.身長 = DBService.GetDouble("Height", 0, dataRecord);
            recBalanceData.体重 = DBService.GetDouble("Weight", 0, dataRecord);
            recBalanceData.労作区分 = DBService.GetInt("ElaborationKbn", 0, dataRecord);
            // 労作区分 is capped at 2 on read, so a stored 3 is returned as 2. There is no lower
            // bound: a negative value passes through unchanged.
            if(recBalanceData.労作区分 > 2)
            {
                recBalanceData.労作区分 = 2;
            }
            recBalanceData.目標値00 = DBService.GetDouble("Target0", 0, dataRecord);         // 1日の総エネルギー量(kcal)
            recBalanceData.目標値01 = DBService.GetDouble("Target1", 0, dataRecord);         // 1日の総エネルギー量(kJ)
            recBalanceData.目標値02 = DBService.GetDouble("Target2", 0, dataRecord);         // 推定エネルギー必要量
            recBalanceData.目標値03 = DBService.GetDouble("Target3", 0, dataRecord);         // 基礎代謝量
            recBalanceData.目標値04 = DBService.GetDouble("Target4", 0, dataRecord);         // 脂質
            recBalanceData.目標値05 = DBService.GetDouble("Target5", 0, dataRecord);         // 飽和脂肪酸
            recBalanceData.目標値06 = DBService.GetDouble("Target6", 0, dataRecord);         // n-6系脂肪酸
            recBalanceData.目標値07 = DBService.GetDouble("Target7", 0, dataRecord);         // n-3系脂肪酸
            recBalanceData.目標値08 = DBService.GetDouble("Target8", 0, dataRecord);         // コレステロール
            recBalanceData.目標値09 = DBService.GetDouble("Target9", 0, dataRecord);         // 炭水化物
            recBalanceData.目標値10 = DBService.GetDouble("Target10", 0, dataRecord);        // 食物繊維
            recBalanceData.目標値11 = DBService.GetDouble("Target11", 0, dataRecord);        // 推定塩分摂取量
            recBalanceData.目標値12 = DBService.GetDouble("Target12", 0, dataRecord);        // 水分
            recBalanceData.目標値13 = DBService.GetDouble("Target13", 0, dataRecord);        // 食塩相当量
            recBalanceData.目標値14 = DBService.GetDouble("Target14", 0, dataRecord);        // たんぱく質
            recBalanceData.目標値15 = DBService.GetDouble("Target15", 0, dataRecord);        // ビタミンA
            recBalanceData.目標値16 = DBService.GetDouble("Target16", 0, dataRecord);        // ビタミンB1
            recBalanceData.目標値17 = DBService.GetDouble("Target17", 0, dataRecord);        // ビタミンB2
            recBalanceData.目標値18 = DBService.GetDouble("Target18", 0, dataRecord);        // ビタミンB６
            recBalanceData.目標値19 = DBService.GetDouble("Target19", 0, dataRecord);        // ビタミンＢ１２
            recBalanceData.目標値20 = DBService.GetDouble("Target20", 0, dataRecord);        // ビタミンＣ
            recBalanceData.目標値21 = DBService.GetDouble("Target21", 0, dataRecord);        // ビタミンＤ
            recBalanceData.目標値22 = DBService.GetDouble("Target22", 0, dataRecord);        // ビタミンＥ
            recBalanceData.目標値23 = DBService.GetDouble("Target23", 0, dataRecord);        // 葉酸
            recBalanceData.目標値24 = DBService.GetDouble("Target24", 0, dataRecord);        // ナイアシン
            recBalanceData.目標値25 = DBService.GetDouble("Target25", 0, dataRecord);        // 無機質
            recBalanceData.目標値26 = DBService.GetDouble("Target26", 0, dataRecord);        // ナトリウム
            recBalanceData.目標値27 = DBService.GetDouble("Target27", 0, dataRecord);        // カリウム
            recBalanceData.目標値28 = DBService.GetDouble("Target28", 0, dataRecord);        // カルシウム
            recBalanceData.目標値29 = DBService.GetDouble("Target29", 0, dataRecord);        // マグネシウム
            recBalanceData.目標値30 = DBService.GetDouble("Target30", 0, dataRecord);        // リン
            recBalanceData.目標値31 = DBService.GetDouble("Target31", 0, dataRecord);        // 鉄
            recBalanceData.目標値32 = DBService.GetDouble("Target32", 0, dataRecord);        // 亜鉛
            recBalanceData.目標値33 = DBService.GetDouble("Target33", 0, dataRecord);        // 銅
            recBalanceData.目標値34 = DBService.GetDouble("Target34", 0, dataRecord);        // マンガン
            recBalanceData.目標値35 = DBService.GetDouble("Target35", 0, dataRecord);        // ヨウ素
            recBalanceData.目標値36 = DBService.GetDouble("Target36", 0, dataRecord);        // セレン
            recBalanceData.目標値37 = DBService.GetDouble("Target37", 0, dataRecord);        // クロム
            recBalanceData.目標値38 = DBService.GetDouble("Target38", 0, dataRecord);        // モリブデン
            recBalanceData.目標値39 = DBService.GetDouble("Target39", 0, dataRecord);        // アルコール(g)
            recBalanceData.目標値40 = DBService.GetDouble("Target40", 0, dataRecord);        // アルコール(ml)
            // PregnantKbn is read last, matching its position after the extra columns in the
            // INSERT statement.
            recBalanceData.妊婦区分 = DBService.GetInt("PregnantKbn", -1, dataRecord);

            return recBalanceData;
        }


        /// <summary>
        /// 栄養バランス判定参考情報を削除する。
        /// </summary>
        /// <returns>成功<==>True/失敗<==>False</returns>
        public bool Delete()
        {
            // Delete shares the same group scoping as the select, so it removes every row for the
            // current group and not just one.
            PosGreService posTempService = new PosGreService();
            string sql = "";

            sql = "DELETE FROM ControlBalanceData WHERE " + DBService.GetSqlGroupCodeNameS() + " = " + DBService.GetSqlGroupCodeS();
            try
            {
                using (NpgsqlCommand cmd = posTempService.GetCommand(sql))
                {
                    // The number of affected rows is not checked, so deleting when no row exists
                    // still reports success.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // On failure an information dialog shows the exception message and the method
                // returns false. Unlike GetBalanceData, nothing is written to the log table.
                Forms.DisplayMessage.ShowDialogMessage(0, Constant.MessageID.I0001,
                Enums.MessageType.Information, ex.Message);
                return false;
            }
            return true;
        }

         /// <summary>
         /// 栄養バランス判定参考情報を保存する。
         /// </summary>
         /// <param name="BalanceData">栄養バランス判定参考情報</param>
         /// <returns>成功<==>True/失敗<==>False</returns>
        public bool Save(ControlBalanceData BalanceData)
        {
            PosGreService posTempService = new PosGreService();
            string sql;
            // Only checked against zero: zero rows produces an INSERT, while any other count
            // produces an UPDATE that rewrites every row of the group.
            int intRecCount = 0;

            try
            {
                // The count runs as a separate command before the write, so the row count and the
                // INSERT or UPDATE are two independent statements.
                sql = "SELECT COUNT(*) FROM ControlBalanceData ";
                sql += " WHERE " + DBService.GetSqlGroupCodeNameS() + " = " + DBService.GetSqlGroupCodeS();
                using (NpgsqlCommand cmd = posTempService.GetCommand(sql))
                {
                    // The scalar result is turned into a string and then into an int by NMService
                    // before the zero test.
                    intRecCount = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }

                if (intRecCount == 0)
                {
                    //INSERT文
                    sql = "INSERT INTO ControlBalanceData ";
                    // The INSERT names no columns, so the values must follow the table's physical
                    // column order. That order is: group code, Sex, TergetBmi, Age, Height,
                    // Weight, ElaborationKbn, Target0 through Target40, whatever GetSqlInsertAdd
                    // supplies, and finally PregnantKbn.
                    sql += "VALUES( ";
                    // No comma is appended between the group-code text and 性別. For valid SQL, the
                    // text from GetSqlGroupCode has to end with its own separator.
                    sql += DBService.GetSqlGroupCode();
                    // Numbers are appended with the default string conversion of C#, and every
                    // value except the group code goes in unquoted.
                    sql += BalanceData.性別;
                    sql += ", " + BalanceData.BMI;
                    sql += ", " + BalanceData.年齢;
                    sql += ", " + BalanceData.身長;
                    sql += ", " + BalanceData.体重;
                    sql += ", " + BalanceData.労作区分;
                    sql += ", " + BalanceData.目標値00;
                    sql += ", " + BalanceData.目標値01;
                    sql += ", " + BalanceData.目標値02;
                    sql += ", " + BalanceData.目標値03;
                    sql += ", " + BalanceData.目標値04;
                    sql += ", " + BalanceData.目標値05;
                    sql += ", " + BalanceData.目標値06;
                    sql += ", " + BalanceData.目標値07;
                    sql += ", " + BalanceData.目標値08;
                    sql += ", " + BalanceData.目標値09;
                    sql += ", " + BalanceData.目標値10;
                    sql += ", " + BalanceData.目標値11;
                    sql += ", " + BalanceData.目標値12;
                    sql += ", " + BalanceData.目標値13;
                    sql += ", " + BalanceData.目標値14;
                    sql += ", " + BalanceData.目標値15;
                    sql += ", " + BalanceData.目標値16;
                    sql += ", " + BalanceData.目標値17;
                    sql += ", " + BalanceData.目標値18;
                    sql += ", " + BalanceData.目標値19;
                    sql += ", " + BalanceData.目標値20;
                    sql += ", " + BalanceData.目標値21;
                    sql += ", " + BalanceData.目標値22;
                    sql += ", " + BalanceData.目標値23;
                    sql += ", " + BalanceData.目標値24;
                    sql += ", " + BalanceData.目標値25;
                    sql += ", " + BalanceData.目標値26;
                    sql += ", " + BalanceData.目標値27;
                    sql += ", " + BalanceData.目標値28;
                    sql += ", " + BalanceData.目標値29;
                    sql += ", " + BalanceData.目標値30;
                    sql += ", " + BalanceData.目標値31;
                    sql += ", " + BalanceData.目標値32;
                    sql += ", " + BalanceData.目標値33;
                    sql += ", " + BalanceData.目標値34;
                    sql += ", " + BalanceData.目標値35;
                    sql += ", " + BalanceData.目標値36;
                    sql += ", " + BalanceData.目標値37;
                    sql += ", " + BalanceData.目標値38;
                    sql += ", " + BalanceData.目標値39;
                    sql += ", " + BalanceData.目標値40;
                    // The extra INSERT text sits between Target40 and PregnantKbn, so its columns
                    // occupy those positions in the table order. It needs its own leading comma
                    // unless it is empty.
                    sql += DBService.GetSqlInsertAdd();
                    sql += ", " + BalanceData.妊婦区分;
                    sql += ");";
                }
                else
                { 
                    //UPDATE
                    sql = "UPDATE  ControlBalanceData SET ";
                    // Sex and ElaborationKbn are written as quoted literals in the UPDATE, while
                    // every other value is written unquoted, as in the INSERT.
                    sql += "Sex = '" + BalanceData.性別 + "'";
                    sql += ",TergetBmi = " + BalanceData.BMI;
                    sql += ",Age = " + BalanceData.年齢;
                    sql += ",Height = " + BalanceData.身長;
                    sql += ",Weight = " + BalanceData.体重;
                    sql += ",ElaborationKbn = '" + BalanceData.労作区分 + "'";
                    sql += ",Target0 = " + BalanceData.目標値00;
                    sql += ",Target1 = " + BalanceData.目標値01;
                    sql += ",Target2 = " + BalanceData.目標値02;
                    sql += ",Target3 = " + BalanceData.目標値03;
                    sql += ",Target4 = " + BalanceData.目標値04;
                    sql += ",Target5 = " + BalanceData.目標値05;
                    sql += ",Target6 = " + BalanceData.目標値06;
                    sql += ",Target7 = " + BalanceData.目標値07;
                    sql += ",Target8 = " + BalanceData.目標値08;
                    sql += ",Target9 = " + BalanceData.目標値09;
                    sql += ",Target10 = " + BalanceData.目標値10;
                    sql += ",Target11 = " + BalanceData.目標値11;
                    sql += ",Target12 = " + BalanceData.目標値12;
                    sql += ",Target13 = " + BalanceData.目標値13;
                    sql += ",Target14 = " + BalanceData.目標値14;
                    sql += ",Target15 = " + BalanceData.目標値15;
                    sql += ",Target16 = " + BalanceData.目標値16;
                    sql += ",Target17 = " + BalanceData.目標値17;
                    sql += ",Target18 = " + BalanceData.目標値18;
                    sql += ",Target19 = " + BalanceData.目標値19;
                    sql += ",Target20 = " + BalanceData.目標値20;
                    sql += ",Target21 = " + BalanceData.目標値21;
                    sql += ",Target22 = " + BalanceData.目標値22;
                    sql += ",Target23 = " + BalanceData.目標値23;
                    sql += ",Target24 = " + BalanceData.目標値24;
                    sql += ",Target25 = " + BalanceData.目標値25;
                    sql += ",Target26 = " + BalanceData.目標値26;
                    sql += ",Target27 = " + BalanceData.目標値27;
                    sql += ",Target28 = " + BalanceData.目標値28;
                    sql += ",Target29 = " + BalanceData.目標値29;
                    sql += ",Target30 = " + BalanceData.目標値30;
                    sql += ",Target31 = " + BalanceData.目標値31;
                    sql += ",Target32 = " + BalanceData.目標値32;
                    sql += ",Target33 = " + BalanceData.目標値33;
                    sql += ",Target34 = " + BalanceData.目標値34;
                    sql += ",Target35 = " + BalanceData.目標値35;
                    sql += ",Target36 = " + BalanceData.目標値36;
                    sql += ",Target37 = " + BalanceData.目標値37;
                    sql += ",Target38 = " + BalanceData.目標値38;
                    sql += ",Target39 = " + BalanceData.目標値39;
                    sql += ",Target40 = " + BalanceData.目標値40;
                    // Placed right before ",PregnantKbn", so whatever GetSqlUpdateAdd returns must
                    // begin with a comma-separated assignment or be empty for the SET list to stay
                    // valid.
                    sql += DBService.GetSqlUpdateAdd();
                    sql += ",PregnantKbn = " + BalanceData.妊婦区分;
                    // Uses the same group filter as the count, so the UPDATE touches every row
                    // that the count found.
                    sql += " WHERE " + DBService.GetSqlGroupCodeNameS() + " = " + DBService.GetSqlGroupCodeS();
                }

                // Both branches end here and execute one statement. A failure in the count or in
                // this write falls through to the same catch block.
                using (NpgsqlCommand cmd = posTempService.GetCommand(sql))
                {
                    cmd.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                // Failure is handled as in Delete: the exception message is shown in an
                // information dialog and false is returned, with nothing logged.
                Forms.DisplayMessage.ShowDialogMessage(0, Constant.MessageID.I0001,
                Enums.MessageType.Information, ex.Message);
                return false;
            }
            // True only means no exception occurred; the affected-row count is not checked.
            return true;

        }

        #region IDisposable Members

        /// <summary>
        /// オブジェクトを破棄する
        /// </summary>
        public void Dispose()
        {
            // Calls Dispose(true) so the held component is released. SuppressFinalize then keeps
            // the finalizer from calling Dispose(false) later.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトを破棄する
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // The component is disposed only on the explicit path, because during finalization
                // it may already have been finalized itself.
                if (disposing)
                {
                    this.component.Dispose();
                }
                // Set whether or not disposing was true, so a finalizer run after Dispose(), or a
                // second Dispose() call, does nothing more.
                this.disposed = true;
            }
        }

        #endregion

        #region デストラクタ
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ControlBalanceDataDL()
        {
            // Runs only if Dispose() was never called, and passes false so that only the disposed
            // flag is set.
            this.Dispose(false);
        }
        #endregion


    }
}
