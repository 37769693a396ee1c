/*
 * Reads, deletes and saves the balance-data and FFP target record for the current group code in
 * the ControlBalanceFlailData table, through Npgsql commands obtained from PosGreService.
 * GetBalanceData runs a SELECT filtered by group code and passes each row to FillSelectDataRecord,
 * which maps the columns onto a ControlBalanceFlailData object. Save counts the group's rows first
 * and then builds either an INSERT or an UPDATE from the object's fields, while Delete removes the
 * group's rows. Each method creates its own PosGreService and command, so the methods share no
 * query state. The instance fields are only the disposal flag and a Component released by Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NutritionService.Classes;
using System.Data;
using Npgsql;

using DBService = NutritionService.Classes.DBService;
using NMService = NutritionService.Classes.NMService;
using NutritionService.BObject;
using NutritionService.Forms;
using NutritionService.Enums;
using System.Reflection;

namespace NutritionService.DLayer
{
    /// <summary>
    /// バランスデータ、FFP目標値テーブルデータアクセスレイヤクラス
    /// </summary>
    public class ControlBalanceFlailDataDL : IDisposable
    {
        /// <summary>
        /// Set once Dispose(bool) has run, so a later call from Dispose or the finalizer does
        /// nothing more.
        /// </summary>
        private Boolean disposed = false;
        #region メソッド

        #region データ取得

        /// <summary>
        /// バランスデータ、FFP目標値テーブルの抽出を行う
        /// </summary>
        /// <returns>バランスデータ、FFP目標値 オブジェクト</returns>
        public ControlBalanceFlailData GetBalanceData()
        {
            // The command and reader are declared here so the using blocks below can dispose them
            // even if reading throws.
            NpgsqlCommand cmd;
            NpgsqlDataReader dr;
            NutritionService.Classes.PosGreService pos = new NutritionService.Classes.PosGreService();

            ControlBalanceFlailData objRec = new ControlBalanceFlailData();

            // The freshly created object is dropped so that null is the result when the group has
            // no row or the query fails before any row is read.
            objRec = null;
            string CommandString = String.Empty;

            CommandString = "SELECT ";
            CommandString += "* ";
            CommandString += "FROM ";
            CommandString += "ControlBalanceFlailData ";
            // Restricts the query to the rows of the current group code, the same filter used by
            // Delete and by the UPDATE in Save.
            CommandString += " WHERE " + DBService.GetSqlGroupCodeNameS() + " = " + DBService.GetSqlGroupCodeS();
            try
            {
                using (cmd = pos.GetCommand(CommandString))
                {
                    using (dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            // Each row replaces objRec, so if the group has several rows the last
                            // one the reader returns is the result.
                            while (dr.Read())
                            {
                                objRec = FillSelectDataRecord(dr);
                            }
                        }
                        dr.Close();
                    }
                }
                // Returns the mapped record, or null when HasRows was false.
                return objRec;
            }
            catch (Exception ex)
            {
                // Errors are written to the log table with the class's full name and
                // "GetBalanceData" joined by a comma, not shown to the user as in Delete and Save.
                BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);


                // Returns whatever objRec held when the exception occurred: null if it came before
                // or during the first row, otherwise the record from an earlier row.
                return objRec;
            }
        }

        /// <summary>
        /// レコードオブジェクト、バランスデータ、FFP目標値取得
        /// </summary>
        /// <param name="dataRecord">データレコード</param>
        /// <returns>バランスデータ、FFP目標値 オブジェクト</returns>
        private ControlBalanceFlailData FillSelectDataRecord(NpgsqlDataReader dataRecord)
        {
            // A new object is built for every row, so fields are never carried over from a
            // previous row.
            ControlBalanceFlailData objRec = new ControlBalanceFlailData();

            objRec.血清アルブミン = DBService.GetDouble("Albumin", 0, dataRecord);
            objRec.血清総コレステロール = DBService.GetDouble("Cholesterol", 0, dataRecord);
            objRec.血清ヘモグロビン = DBService.GetDouble("Hemoglobin", 0, dataRecord);
            // Sex is read with 1 as the second argument, while every other column in this method
            // passes 0.
            objRec.性別 = DBService.GetInt("Sex", 1, dataRecord);
            // The column name TergetBmi is read into the BMI property; the UPDATE in Save writes
            // the same column name.
            objRec.BMI = DBService.GetDouble("TergetBmi", 0, dataRecord);
            objRec.年齢 = DBService.GetInt("Age", 0, dataRecord);
            objRec.身長 = DBService.GetDouble("Height", 0, dataRecord);
            objRec.体重 = DBService.GetDouble("Weight", 0, dataRecord);
            objRec.労作区分 = DBService.GetInt("ElaborationKbn", 0, dataRecord);
            // Caps the exertion category at 2, so a stored 3 or 5 becomes 2; values below 0 are
            // left as read.
            if (objRec.労作区分 > 2)
            {
                objRec.労作区分 = 2;
            }

            #region FFP目標値
            // Columns Target0 through Target40 map one-to-one onto 目標値00 through 目標値40, 41 values
            // in all, and Save writes them back in the same order.
            objRec.目標値00 = DBService.GetDouble("Target0", 0, dataRecord);
            objRec.目標値01 = DBService.GetDouble("Target1", 0, dataRecord);
            objRec.目標値02 = DBService.GetDouble("Target2", 0, dataRecord);
            objRec.目標値03 = DBService.GetDouble("Target3", 0, dataRecord);
            objRec.目標値04 = DBService.GetDouble("Target4", 0, dataRecord);
            objRec.目標値05 = DBService.GetDouble("Target5", 0, dataRecord);
            objRec.目標値06 = DBService.GetDouble("Target6", 0, dataRecord);
            objRec.目標値07 = DBService.GetDouble("Target7", 0, dataRecord);
            objRec.目標値08 = DBService.GetDouble("Target8", 0, dataRecord);
            objRec.目標値09 = DBService.GetDouble("Target9", 0, dataRecord);
            objRec.目標値10 = DBService.GetDouble("Target10", 0, dataRecord);
            objRec.目標値11 = DBService.GetDouble("Target11", 0, dataRecord);
            objRec.目標値12 = DBService.GetDouble("Target12", 0, dataRecord);
            objRec.目標値13 = DBService.GetDouble("Target13", 0, dataRecord);
            objRec.目標値14 = DBService.GetDouble("Target14", 0, dataRecord);
            objRec.目標値15 = DBService.GetDouble("Target15", 0, dataRecord);
            objRec.目標値16 = DBService.GetDouble("Target16", 0, dataRecord);
            objRec.目標値17 = DBService.GetDouble("Target17", 0, dataRecord);
            objRec.目標値18 = DBService.GetDouble("Target18", 0, dataRecord);
            objRec.目標値19 = DBService.GetDouble("Target19", 0, dataRecord);
            objRec.目標値20 = DBService.GetDouble("Target20", 0, dataRecord);
            objRec.目標値21 = DBService.GetDouble("Target21", 0, dataRecord);
            objRec.目標値22 = DBService.GetDouble("Target22", 0, dataRecord);
            objRec.目標値23 = DBService.GetDouble("Target23", 0, dataRecord);
            objRec.目標値24 = DBService.GetDouble("Target24", 0, dataRecord);
            objRec.目標値25 = DBService.GetDouble("Target25", 0, dataRecord);
            objRec.目標値26 = DBService.GetDouble("Target26", 0, dataRecord);
            objRec.目標値27 = DBService.GetDouble("Target27", 0, dataRecord);
            objRec.目標値28 = DBService.GetDouble("Target28", 0, dataRecord);
            objRec.目標値29 = DBService.GetDouble("Target29", 0, dataRecord);
            objRec.目標値30 = DBService.GetDouble("Target30", 0, dataRecord);
            objRec.目標値31 = DBService.GetDouble("Target31", 0, dataRecord);
            objRec.目標値32 = DBService.GetDouble("Target32", 0, dataRecord);
            objRec.目標値33 = DBService.GetDouble("Target33", 0, dataRecord);
            objRec.目標値34 = DBService.GetDouble("Target34", 0, dataRecord);
            objRec.目標値35 = DBService.GetDouble("Target35", 0, dataRecord);
            objRec.目標値36 = DBService.GetDouble("Target36", 0, dataRecord);
            objRec.目標値37 = DBService.GetDouble("Target37", 0, dataRecord);
            objRec.目標値38 = DBService.GetDouble("Target38", 0, dataRecord);
            objRec.目標値39 = DBService.GetDouble("Target39", 0, dataRecord);
            objRec.目標値40 = DBService.GetDouble("Target40", 0, dataRecord);
            #endregion

            return objRec;
        }

        #endregion

        #region 削除

        /// <summary>
        /// バランスデータ、FFP目標値テーブル削除
        /// </summary>
        /// <returns>正常終了 true:正常 false:エラー</returns>
        public bool Delete()
        {
            // Deletes every row of the current group code; returns true on success and false after
            // showing an error dialog.
            PosGreService posSvc = new PosGreService();
            string CommandString = ""; ;


            CommandString = "DELETE FROM ControlBalanceFlailData WHERE " + DBService.GetSqlGroupCodeNameS() + " = " + DBService.GetSqlGroupCodeS();
            try
            {
                // The command is disposed only when ExecuteNonQuery succeeds; an exception jumps
                // straight to the catch block.
                NpgsqlCommand cmd = posSvc.GetCommand(CommandString);
                cmd.ExecuteNonQuery();
               
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                // Failures are shown to the user as information message I0001 with the exception
                // text, not written to the log table as in GetBalanceData.
                DisplayMessage.ShowDialogMessage(0, "I0001",
                             MessageType.Information, ex.Message);
                return false;
            }
            return true;
        }

        #endregion

        #region 保存

        #region 更新

        /// <summary>
        /// バランスデータ、FFP目標値テーブル保存
        /// </summary>
        /// <returns>正常終了 true:正常 false:エラー</returns>
        public bool Save(ControlBalanceFlailData BalanceData)
        {
            PosGreService posSvc = new PosGreService();
            string CommandString;
            // Number of rows already stored for the group; 0 selects INSERT, any other count
            // selects UPDATE.
            int isty = 0;

            try
            {
                #region 登録がされているかを判定する
                // Counts the group's rows so that Save can update an existing record and insert
                // one only when none exists.
                CommandString = "SELECT COUNT(*) FROM ControlBalanceFlailData ";
                CommandString += " WHERE " + DBService.GetSqlGroupCodeNameS() + " = " + DBService.GetSqlGroupCodeS();
                NpgsqlCommand cmdisty = posSvc.GetCommand(CommandString);
                // The scalar count is turned into a string and converted to int by
                // NMService.ConvertToInt before the branch below uses it.
                isty = NMService.ConvertToInt(cmdisty.ExecuteScalar().ToString());
                cmdisty.Dispose();
                #endregion

                #region バランスデータ、FFP目標値が存在しない場合は新規作成
                if (isty == 0)
                {
                    // The INSERT gives no column list, so the values must follow the table's
                    // column order: the group code, the nine measurement and profile values,
                    // Target0 to Target40, and then the text from GetSqlInsertAdd.
                    CommandString = "INSERT INTO ControlBalanceFlailData ";
                    CommandString += "VALUES( ";
                    // The group code comes first, matching the leading column that
                    // GetSqlGroupCodeNameS names in the WHERE filters.
                    CommandString += DBService.GetSqlGroupCode();                                           //グループコード
                    CommandString += " " + BalanceData.血清アルブミン;
                    CommandString += ", " + BalanceData.血清総コレステロール;
                    CommandString += ", " + BalanceData.血清ヘモグロビン;
                    CommandString += ", " + BalanceData.性別;
                    CommandString += ", " + BalanceData.BMI;
                    CommandString += ", " + BalanceData.年齢;
                    CommandString += ", " + BalanceData.身長;
                    CommandString += ", " + BalanceData.体重;
                    CommandString += ", " + BalanceData.労作区分;
                    CommandString += ", " + BalanceData.目標値00;
                    CommandString += ", " + BalanceData.目標値01;
                    CommandString += ", " + BalanceData.目標値02;
                    CommandString += ", " + BalanceData.目標値03;
                    CommandString += ", " + BalanceData.目標値04;
                    CommandString += ", " + BalanceData.目標値05;
                    CommandString += ", " + BalanceData.目標値06;
                    CommandString += ", " + BalanceData.目標値07;
                    CommandString += ", " + BalanceData.目標値08;
                    CommandString += ", " + BalanceData.目標値09;
                    CommandString += ", " + BalanceData.目標値10;
                    CommandString += ", " + BalanceData.目標値11;
                    CommandString += ", " + BalanceData.目標値12;
                    CommandString += ", " + BalanceData.目標値13;
                    CommandString += ", " + BalanceData.目標値14;
                    CommandString += ", " + BalanceData.目標値15;
                    CommandString += ", " + BalanceData.目標値16;
                    CommandString += ", " + BalanceData.目標値17;
                    CommandString += ", " + BalanceData.目標値18;
                    CommandString += ", " + BalanceData.目標値19;
                    CommandString += ", " + BalanceData.目標値20;
                    CommandString += ", " + BalanceData.目標値21;
                    CommandString += ", " + BalanceData.目標値22;
                    CommandString += ", " + BalanceData.目標値23;
                    CommandString += ", " + BalanceData.目標値24;
                    CommandString += ", " + BalanceData.目標値25;
                    CommandString += ", " + BalanceData.目標値26;
                    CommandString += ", " + BalanceData.目標値27;
                    CommandString += ", " + BalanceData.目標値28;
                    CommandString += ", " + BalanceData.目標値29;
                    CommandString += ", " + BalanceData.目標値30;
                    CommandString += ", " + BalanceData.目標値31;
                    CommandString += ", " + BalanceData.目標値32;
                    CommandString += ", " + BalanceData.目標値33;
                    CommandString += ", " + BalanceData.目標値34;
                    CommandString += ", " + BalanceData.目標値35;
                    CommandString += ", " + BalanceData.目標値36;
                    CommandString += ", " + BalanceData.目標値37;
                    CommandString += ", " + BalanceData.目標値38;
                    CommandString += ", " + BalanceData.目標値39;
                    CommandString += ", " + BalanceData.目標値40;
                    // Whatever GetSqlInsertAdd returns goes after the last target value and before
                    // the closing parenthesis, so it supplies the trailing columns of the row.
                    CommandString += DBService.GetSqlInsertAdd();
                    CommandString += ");";
                }
                #endregion
                #region バランスデータ、FFP目標値が存在する場合は更新
                else
                {
                    // The UPDATE names each column, so unlike the INSERT its order does not depend
                    // on the table layout.
                    CommandString = "UPDATE  ControlBalanceFlailData SET ";
                    CommandString += " Albumin = " + BalanceData.血清アルブミン;
                    CommandString += ", Cholesterol = " + BalanceData.血清総コレステロール;
                    CommandString += ", Hemoglobin = " + BalanceData.血清ヘモグロビン;
                    // Sex and ElaborationKbn are wrapped in single quotes here, while every other
                    // value, in both the INSERT and the UPDATE, is written unquoted.
                    CommandString += ",Sex = " + "'" + BalanceData.性別 + "'";
                    CommandString += ",TergetBmi = " + BalanceData.BMI;
                    CommandString += ",Age = " + BalanceData.年齢;
                    CommandString += ",Height = " + BalanceData.身長;
                    CommandString += ",Weight = " + BalanceData.体重;
                    CommandString += ",ElaborationKbn = " + "'" + BalanceData.労作区分 + "'";
                    CommandString += ",Target0 = " + BalanceData.目標値00;
                    CommandString += ",Target1 = " + BalanceData.目標値01;
                    CommandString += ",Target2 = " + BalanceData.目標値02;
                    CommandString += ",Target3 = " + BalanceData.目標値03;
                    CommandString += ",Target4 = " + BalanceData.目標値04;
                    CommandString += ",Target5 = " + BalanceData.目標値05;
                    CommandString += ",Target6 = " + BalanceData.目標値06;
                    CommandString += ",Target7 = " + BalanceData.目標値07;
                    CommandString += ",Target8 = " + BalanceData.目標値08;
                    CommandString += ",Target9 = " + BalanceData.目標値09;
                    CommandString += ",Target10 = " + BalanceData.目標値10;
                    CommandString += ",Target11 = " + BalanceData.目標値11;
                    CommandString += ",Target12 = " + BalanceData.目標値12;
                    CommandString += ",Target13 = " + BalanceData.目標値13;
                    CommandString += ",Target14 = " + BalanceData.目標値14;
                    CommandString += ",Target15 = " + BalanceData.目標値15;
                    CommandString += ",Target16 = " + BalanceData.目標値16;
                    CommandString += ",Target17 = " + BalanceData.目標値17;
                    CommandString += ",Target18 = " + BalanceData.目標値18;
                    CommandString += ",Target19 = " + BalanceData.目標値19;
                    CommandString += ",Target20 = " + BalanceData.目標値20;
                    CommandString += ",Target21 = " + BalanceData.目標値21;
                    CommandString += ",Target22 = " + BalanceData.目標値22;
                    CommandString += ",Target23 = " + BalanceData.目標値23;
                    CommandString += ",Target24 = " + BalanceData.目標値24;
                    CommandString += ",Target25 = " + BalanceData.目標値25;
                    CommandString += ",Target26 = " + BalanceData.目標値26;
                    CommandString += ",Target27 = " + BalanceData.目標値27;
                    CommandString += ",Target28 = " + BalanceData.目標値28;
                    CommandString += ",Target29 = " + BalanceData.目標値29;
                    CommandString += ",Target30 = " + BalanceData.目標値30;
                    CommandString += ",Target31 = " + BalanceData.目標値31;
                    CommandString += ",Target32 = " + BalanceData.目標値32;
                    CommandString += ",Target33 = " + BalanceData.目標値33;
                    CommandString += ",Target34 = " + BalanceData.目標値34;
                    CommandString += ",Target35 = " + BalanceData.目標値35;
                    CommandString += ",Target36 = " + BalanceData.目標値36;
                    CommandString += ",Target37 = " + BalanceData.目標値37;
                    CommandString += ",Target38 = " + BalanceData.目標値38;
                    CommandString += ",Target39 = " + BalanceData.目標値39;
                    CommandString += ",Target40 = " + BalanceData.目標値40;
                    // The text from GetSqlUpdateAdd is added after the last SET item and before
                    // the WHERE clause, so it must start with its own separator if it adds
                    // columns.
                    CommandString += DBService.GetSqlUpdateAdd();
                    // The same group filter as the count above, so the UPDATE changes exactly the
                    // rows that were counted.
                    CommandString += " WHERE " + DBService.GetSqlGroupCodeNameS() + " = " + DBService.GetSqlGroupCodeS();
                }
                #endregion

                // The INSERT and the UPDATE both run through this one command; the command is
                // disposed only on success.
                NpgsqlCommand cmd = posSvc.GetCommand(CommandString);
                cmd.ExecuteNonQuery();

                cmd.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure in the count, INSERT or UPDATE is shown as message I0001 and Save
                // returns false; nothing is logged.
                DisplayMessage.ShowDialogMessage(0, "I0001",
                             MessageType.Information, ex.Message);
                return false;
            }
            return true;
        }

        #endregion

        #endregion

        #endregion
        
        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~ControlBalanceFlailDataDL()
        {
            // Runs only if Dispose was never called, because Dispose suppresses finalization;
            // passing false skips releasing the managed Component.
            Dispose(false);
        }
        /// <summary>
        /// The Component is the only resource the class releases, and Dispose(true) disposes it.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// Dispose メソッドのオーバーロード
        /// </summary>
        public void Dispose()
        {
            // Releases the Component and marks the object disposed before finalization is
            // suppressed, so the finalizer never repeats the work.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Makes repeated calls harmless: after the first call the flag is set and nothing else
            // runs.
            if (!disposed)
            {
                // True only when called from the public Dispose; the finalizer passes false, so
                // the Component is not touched during finalization.
                if (disposing)
                {
                    //  マネージ リソースの解放
                    component.Dispose();
                }
                // Set whether or not disposing was true, so a finalizer run also blocks any later
                // release.
                disposed = true;
            }
        }

    }
}
