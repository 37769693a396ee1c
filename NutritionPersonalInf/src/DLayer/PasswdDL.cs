/*
 * Handles the single application password kept in PrPasswdTable. Auth checks whether the table has
 * any row to choose between the form that registers a new password and the form that asks for it,
 * and returns true only when that form closes with OK. GetItem reads the stored value and passes
 * it through Angou.GetPassword. Save passes a password through Angou.SetPassword and then updates
 * or inserts it. Create first tries to create the table and then calls Save.
 */
using System;
using System.Text;
using NutritionPersonalInf.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using Npgsql;
using System.Data;
using NutritionPersonalInf.Classes;
using NutritionService;

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// パスワードデータアクセスレイヤークラス
    /// </summary>
    class PasswdDL : IDisposable
    {
        /// <summary>
        /// パスワード認証処理
        /// </summary>
        /// <returns></returns>
        public bool Auth()
        {
            bool returnVal = false;
            bool noData = false;

            try
            {
                // A missing table is handled like an empty one: any exception while reading it
                // leaves noData false.
                DataTable table = DBService.getTable("PrPasswdTable");
                // noData ends true only when the table has rows, and true leads to the password
                // entry form.
                if (table.Rows.Count == 0) noData = false;
                else noData = true;
            }
            catch
            {
                noData = false;
            }

            if (!noData)
            {
                // フォームが作成され、登録を促すメッセージを表示
                Forms.NewPasswd frmNewPasswd = new Forms.NewPasswd();

                if (frmNewPasswd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    returnVal = true;
                }
                else
                {
                    returnVal = false;
                }
            }
            else
            {
                // パスワード入力画面を開き、ユーザーに入力を促す

                Forms.PasswdBox frmPasswdBox = new Forms.PasswdBox();

                if (frmPasswdBox.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    returnVal = true;
                }
                else
                {
                    returnVal = false;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// パスワードを取得する
        /// </summary>
        /// <returns></returns>
        public PasswdData GetItem()
        {
            PosGreService posGre = new PosGreService();
            PasswdData rItem = new PasswdData();
            string strSQL = "SELECT * FROM prpasswdtable";

            using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
            using (NpgsqlDataReader dataReader = posGreCommand.ExecuteReader())
            {
                if (dataReader.HasRows)
                {
                    // Only the first row is read. With no rows, rItem stays a new PasswdData, and
                    // its Passwd still goes through Angou.GetPassword.
                    dataReader.Read();
                    rItem = FillDataRecord(dataReader);
                }
                dataReader.Close();
            }

            rItem.Passwd = Angou.GetPassword(rItem.Passwd);

            return rItem;
        }

        /// <summary>
        /// パスワードを新規登録する
        /// </summary>
        /// <param name="rPasswd">パスワードデータクラス</param>
        /// <returns></returns>
        public bool Create(PasswdData rPasswd)
        {
            PosGreService posGre = new PosGreService();

            try
            {
                // Errors from CREATE TABLE, which PostgreSQL raises when the table already exists,
                // are ignored, so Create also goes on to Save for an existing table.
                string strSQL = "CREATE TABLE PrPasswdTable (GroupCode varchar(10), Passwd varchar(20), UpdateDate timestamp, UpdateUser varchar(10), AddDate timestamp, AddUser varchar(10));";
                using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
                {
                    posGreCommand.ExecuteNonQuery();
                }
            }
            catch
            {
            }

            return Save(rPasswd);
        }

        /// <summary>
        /// パスワードを保存する
        /// </summary>
        /// <param name="rPasswd">パスワードデータクラス</param>
        /// <returns></returns>
        public bool Save(PasswdData rPasswd)
        {
            PosGreService posGre = new PosGreService();
            string strSQL = "";
            string angou = "";

            if (rPasswd == null) return false;

            try
            {
                angou = Angou.SetPassword(rPasswd.Passwd);

                int count = 0;

                strSQL = "SELECT COUNT(*) FROM PrPasswdTable";
                using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
                {
                    // The scalar count is turned into text and then converted with
                    // NMService.ConvertToInt.
                    count = NMService.ConvertToInt(posGreCommand.ExecuteScalar().ToString());
                }

                // Any existing row leads to an UPDATE with no WHERE clause, which sets Passwd on
                // every row. Zero rows lead to an INSERT whose group code and insert columns come
                // from DBService.
                if (count > 0) strSQL = "UPDATE PrPasswdTable SET Passwd = '" + StringService.SQLInjection(angou) + "'" + DBService.GetSqlUpdateAdd();
                else strSQL = "INSERT INTO PrPasswdTable (" + DBService.GetSqlGroupCodeName() + " Passwd" + DBService.GetSqlInsertName() + ") VALUES (" + DBService.GetSqlGroupCode() + "'" + StringService.SQLInjection(angou) + "'" + DBService.GetSqlInsertAdd() + ");";

                using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
                {
                    posGreCommand.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                // Any exception, from Angou.SetPassword or from either statement, shows message
                // I2021 and returns false.
                DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Error);
                return false;
            }

        }


        /// <summary>
        /// データレコードからフィールド値を取得する
        /// <br>Note	: 指定されたデータレコードからPasswdDataクラスにフィールドの値を格納する</br>
        /// </summary>
        /// <param name="dataRecord">データレコード</param>
        /// <returns>格納したPasswdDataクラス</returns>
        private PasswdData FillDataRecord(NpgsqlDataReader dataRecord)
        {
            PasswdData rItem = new PasswdData();

            // Only Passwd is read; every other column of the row is ignored.
            rItem.Passwd = DBService.GetString("Passwd", "", dataRecord);

            return rItem;
        }

        /// <summary>
        /// 別の開放可能なリソースを作成する
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// dispose　Flagです。
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// PasswdDLの　Constructorです。
        /// </summary>
        public PasswdDL()
        {
        }

        /// <summary>
        /// 別で開放出来ないリソースを開放する
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization after an explicit Dispose stops the finalizer from running
            // Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 作成した開放可能なリソースを開放する
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The flag turns a repeated Dispose into a no-op, and only the explicit path disposes
            // the component.
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            this.disposed = true;
        }
        /// <summary>
        /// リソースの開放を行わないときは忘れずにFarLizeの定義を行う
        /// </summary>
        ~PasswdDL()
        {
            Dispose(false);
        }
    }
}
