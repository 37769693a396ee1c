/*
 * Copies order data between unqualified PostgreSQL tables and tables of the same names in another
 * schema whose name the caller passes in. Inport replaces each of 17 unqualified tables with the
 * rows of the schema's copy, and Export does the reverse. Both methods check the schema name with
 * IsValidSchemaName and build a list of DELETE and INSERT ... SELECT * statements in a fixed table
 * order. They run the statements one at a time through commands from a new PosGreService and stop
 * at the first exception, showing a dialog and calling DBService.RollbackTrans. Between calls the
 * object keeps only the dispose flag and an internal Component.
 */
using System;
using System.ComponentModel;
using GrapeCity.Win.Editors;
using Npgsql;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Common;

using NutritionService.Classes;
using NutritionService.Forms;
using NutritionService.Enums;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 献立情報のインポート・エクスポートに関するデータベースへのアクセスを行います。
    /// </summary>
	public class OrderInOutDL : System.IDisposable
	{
        // 破棄済みかどうか
        private bool disposed;

        /// <summary>
        /// インポート
        /// </summary>
        /// <param name="InFileName">献立情報ファイル名 </param>
        /// <returns>処理に成功した場合 true</returns>
        public Boolean Inport(string InFileName)
        {
            // Schema names cannot be sent as Npgsql parameters, so the name is concatenated into
            // every statement below and is checked by IsValidSchemaName first. A null, empty or
            // non-matching name returns false before any SQL runs, and no message is shown.
            if (!IsValidSchemaName(InFileName))
            {
                return false;
            }

            PosGreService objPos = new PosGreService();
            string sql = "";
            // Statement texts in execution order; each table adds a DELETE followed by its INSERT,
            // so 17 tables give 34 statements.
            List<string> rows = new List<string>();

            // Emptying the local table first leaves it holding exactly the schema's rows; without
            // the DELETE the INSERT would append to the existing rows.
            sql = "DELETE   FROM ControlOrderId";
            rows.Add(sql);
            // INSERT ... SELECT * pairs columns by position, so the schema's table must have the
            // same number of columns, in the same order and with compatible types, as the local
            // one; the unqualified target resolves through the connection's search_path.
            sql = "INSERT INTO ControlOrderId SELECT * FROM " + InFileName + ".ControlOrderId";
            rows.Add(sql);

            sql = "DELETE  FROM OrBasicInfo";
            rows.Add(sql);
            sql = "INSERT INTO OrBasicInfo SELECT * FROM " + InFileName + ".OrBasicInfo";
            rows.Add(sql);

            sql = "DELETE   FROM OrDayMenuInfo";
            rows.Add(sql);
            sql = "INSERT INTO OrDayMenuInfo SELECT * FROM " + InFileName + ".OrDayMenuInfo";
            rows.Add(sql);

            sql = "DELETE  FROM OrDayNumDen";
            rows.Add(sql);
            sql = "INSERT INTO OrDayNumDen SELECT * FROM " + InFileName + ".OrDayNumDen";
            rows.Add(sql);

            sql = "DELETE  FROM OrFoodBasicInfo";
            rows.Add(sql);
            sql = "INSERT INTO OrFoodBasicInfo SELECT * FROM " + InFileName + ".OrFoodBasicInfo";
            rows.Add(sql);

            sql = "DELETE  FROM OrFoodHatuInfo";
            rows.Add(sql);
            sql = "INSERT INTO OrFoodHatuInfo SELECT * FROM " + InFileName + ".OrFoodHatuInfo";
            rows.Add(sql);

            sql = "DELETE  FROM OrFoodShireHistory";
            rows.Add(sql);
            sql = "INSERT INTO OrFoodShireHistory SELECT * FROM " + InFileName + ".OrFoodShireHistory";
            rows.Add(sql);

            sql = "DELETE  FROM OrFoodShireInfo";
            rows.Add(sql);
            sql = "INSERT INTO OrFoodShireInfo SELECT * FROM " + InFileName + ".OrFoodShireInfo";
            rows.Add(sql);

            sql = "DELETE  FROM OrItemMenuInfo";
            rows.Add(sql);
            sql = "INSERT INTO OrItemMenuInfo SELECT * FROM " + InFileName + ".OrItemMenuInfo";
            rows.Add(sql);

            sql = "DELETE  FROM OrKindInfo";
            rows.Add(sql);
            sql = "INSERT INTO OrKindInfo SELECT * FROM " + InFileName + ".OrKindInfo";
            rows.Add(sql);

            sql = "DELETE  FROM OrKindKbnInfo";
            rows.Add(sql);
            sql = "INSERT INTO OrKindKbnInfo SELECT * FROM " + InFileName + ".OrKindKbnInfo";
            rows.Add(sql);

            sql = "DELETE  FROM OrMealMenuInfo";
            rows.Add(sql);
            sql = "INSERT INTO OrMealMenuInfo SELECT * FROM " + InFileName + ".OrMealMenuInfo";
            rows.Add(sql);

            sql = "DELETE  FROM OrMenuFoodInfo";
            rows.Add(sql);
            sql = "INSERT INTO OrMenuFoodInfo SELECT * FROM " + InFileName + ".OrMenuFoodInfo";
            rows.Add(sql);

            sql = "DELETE  FROM OrNumDenData";
            rows.Add(sql);
            sql = "INSERT INTO OrNumDenData SELECT * FROM " + InFileName + ".OrNumDenData";
            rows.Add(sql);

            sql = "DELETE  FROM OrNumDenInfo";
            rows.Add(sql);
            sql = "INSERT INTO OrNumDenInfo SELECT * FROM " + InFileName + ".OrNumDenInfo";
            rows.Add(sql);

            sql = "DELETE  FROM OrSettings";
            rows.Add(sql);
            sql = "INSERT INTO OrSettings SELECT * FROM " + InFileName + ".OrSettings";
            rows.Add(sql);

            sql = "DELETE  FROM OrShireMst";
            rows.Add(sql);
            // OrShireMst is the last pair, so a failure at any earlier statement leaves it
            // untouched by this call.
            sql = "INSERT INTO OrShireMst SELECT * FROM " + InFileName + ".OrShireMst";
            rows.Add(sql);

            // Statements run strictly in list order, and the first one that throws ends the loop,
            // so later tables are not touched.
            foreach (string querry in rows)
            {
                try
                {
                    // Each statement gets its own NpgsqlCommand from the same PosGreService
                    // instance and is run only for its effect; the affected-row count is
                    // discarded.
                    NpgsqlCommand listCommand = objPos.GetCommand(querry);
                    listCommand.ExecuteNonQuery();
                    listCommand.Dispose();
                }
                catch (Exception ex)
                {
                    // The dialog text is the failing SQL with the exception message appended
                    // directly after it, which shows the table at which the copy stopped.
                    DisplayMessage.ShowDialogMessage(0, " ", MessageType.Stop, querry + ex.Message);
                    //ロールバック
                    DBService.RollbackTrans();

                    // The statements after the failing one in the list are never run.
                    return false;
                }
            }

            // Reached only when all 34 statements ran without an exception.
            return true;
        }

        /// <summary>
        /// エクスポート
        /// </summary>
        /// <param name="OutFileName">献立情報ファイル名 </param>
        /// <returns>処理に成功した場合 true</returns>
        public Boolean Export(string OutFileName)
        {
            // Same check as in Inport; here the name qualifies the target tables, so a rejected
            // name stops the export before any schema table is emptied.
            if (!IsValidSchemaName(OutFileName))
            {
                return false;
            }

            PosGreService objPos = new PosGreService();
            string sql = "";
            List<string> rows = new List<string>();

            // Mirror of Inport: each schema table is emptied and refilled from the local one, so
            // the tables must already exist in that schema, otherwise PostgreSQL rejects the
            // DELETE and the catch block below ends the export.
            sql = "DELETE   FROM " + OutFileName + ".ControlOrderId";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".ControlOrderId SELECT * FROM ControlOrderId";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrBasicInfo";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrBasicInfo SELECT * FROM OrBasicInfo";
            rows.Add(sql);

            sql = "DELETE   FROM " + OutFileName + ".OrDayMenuInfo";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrDayMenuInfo SELECT * FROM OrDayMenuInfo";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrDayNumDen";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrDayNumDen SELECT * FROM OrDayNumDen";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrFoodBasicInfo";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrFoodBasicInfo SELECT * FROM OrFoodBasicInfo";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrFoodHatuInfo";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrFoodHatuInfo SELECT * FROM OrFoodHatuInfo";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrFoodShireHistory";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrFoodShireHistory SELECT * FROM OrFoodShireHistory";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrFoodShireInfo";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrFoodShireInfo SELECT * FROM OrFoodShireInfo";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrItemMenuInfo";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrItemMenuInfo SELECT * FROM OrItemMenuInfo";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrKindInfo";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrKindInfo SELECT * FROM OrKindInfo";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrKindKbnInfo";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrKindKbnInfo SELECT * FROM OrKindKbnInfo";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrMealMenuInfo";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrMealMenuInfo SELECT * FROM OrMealMenuInfo";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrMenuFoodInfo";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrMenuFoodInfo SELECT * FROM OrMenuFoodInfo";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrNumDenData";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrNumDenData SELECT * FROM OrNumDenData";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrNumDenInfo";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrNumDenInfo SELECT * FROM OrNumDenInfo";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrSettings";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrSettings SELECT * FROM OrSettings";
            rows.Add(sql);

            sql = "DELETE  FROM " + OutFileName + ".OrShireMst";
            rows.Add(sql);
            sql = "INSERT INTO " + OutFileName + ".OrShireMst SELECT * FROM OrShireMst";
            rows.Add(sql);

            // Same sequential run and stop at the first failure as in Inport.
            foreach (string querry in rows)
            {
                try
                {
                    NpgsqlCommand listCommand = objPos.GetCommand(querry);
                    listCommand.ExecuteNonQuery();
                    listCommand.Dispose();
                }
                catch (Exception ex)
                {
                    DisplayMessage.ShowDialogMessage(0, " ", MessageType.Stop, querry + ex.Message);
                    //ロールバック
                    DBService.RollbackTrans();

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// スキーマ名として SQL に埋め込める名前かどうかを判定します。
        /// </summary>
        private static bool IsValidSchemaName(string name)
        {
            // Accepts either a double-quoted name of at least one character with no double quote
            // inside, or a bare name that starts with a Unicode letter or underscore followed by
            // letters, numbers, underscores or dollar signs. For example, my_schema and "My
            // Schema" pass, while 1abc and a.b fail. In PostgreSQL the quoted form keeps case and
            // spaces, and a bare name is folded to lowercase.
            return !string.IsNullOrEmpty(name)
                && Regex.IsMatch(name, @"^(""[^""]+""|[\p{L}_][\p{L}\p{N}_$]*)$");
        }



        // 内部コンポーネント
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public OrderInOutDL()
        {
        }

        #region IDisposable メンバ

        /// <summary>
        /// オブジェクトのリソースを解釈するのに使用されます。
        /// </summary>
        public void Dispose()
        {
            // ガベージ コレクションにより、このオブジェクトのファイナライザから Dispose() が呼び出されないようにします。
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトのリソースを解釈します。
        /// </summary>
        /// <param name="disposing">Dispose() メソッドからリソースを解釈する場合に true。ファイナライザからリソースを解釈する場合は false。</param>
        private void Dispose(bool disposing)
        {
            // The flag turns a second Dispose call, or a later finalizer run, into a no-op.
            if (!this.disposed)
            {
                // 内部の子 Component をディスポーズします。
                if (disposing)
                {
                    // The Component is disposed only on the Dispose() path; from the finalizer it
                    // is left alone because managed objects it refers to may already have been
                    // finalized.
                    component.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// ガベージ コレクションから Dispose() が呼び出されない場合に、オブジェクトのリソースを解釈します。
        /// </summary>
        ~OrderInOutDL()
        {
            // Runs only when Dispose() was never called, since Dispose() suppresses finalization;
            // passing false skips the Component.
            Dispose(false);
        }
        #endregion
    }
}
