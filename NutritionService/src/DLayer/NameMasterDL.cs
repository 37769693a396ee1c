/*
 * Reads and writes rows of the NameMaster table and keeps a base-unit number in one of them as
 * text. BaseUnitGet and BaseUnitSave both go through GetItem and Save. GetItem returns the first
 * row its query yields, or null. Save chooses INSERT or UPDATE depending on whether the table
 * returns any row at all. When nothing is found, BaseUnitGet saves a row with ID 1 and value "0",
 * so the first call seeds the table. Read errors are logged and give null; write errors give
 * false.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using Npgsql;

namespace NutritionService.DLayer
{
    public class NameMasterDL : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// 基本単位のID
        /// </summary>
        private readonly int BaseUnitID = 1;

        /// <summary>
        /// GetItem is called without an ID, so the value comes from whichever row the unfiltered
        /// query returns first. When no row comes back, a new row is saved, the result of Save is
        /// not checked, and its value "0" gives 0. A Value of "5" gives 5, while a non-numeric
        /// Value such as "abc" gives 0.
        /// </summary>
        public int BaseUnitGet()
        {
            NameMaster item = GetItem();
            if (item == null)
            {
                item = new NameMaster();
                item.ID = BaseUnitID;
                item.Name = "1単位あたり";
                item.Value = "0";
                this.Save(item);
            }
            if (NMService.IsNumeric(item.Value))
            {
                return NMService.ConvertToInt(item.Value);
            }
            return 0;
        }
        /// <summary>
        /// 基本単位を保存します
        /// </summary>
        public bool BaseUnitSave(int rValue)
        {
            NameMaster item = GetItem();
            if (item == null)
            {
                item = new NameMaster();
                item.ID = BaseUnitID;
                item.Name = "1単位あたり";
            }
            item.Value = rValue.ToString();
            return Save(item);
        }

        /// <summary>
        /// 名称マスタを取得します
        /// </summary>
        /// <param name="rID">取得するID（省略時は先頭の行）</param>
        public NameMaster GetItem(int? rID = null)
        {
            NpgsqlCommand r_cmdCommand;
            NpgsqlDataReader r_dtrRecord;
            PosGreService objPos = new PosGreService();       //インスタンス

            string strSql = "";
            // Without rID there is no WHERE and no ORDER BY. Only the first row returned is used.
            strSql += "SELECT * FROM NameMaster ";
            if (rID != null)
            {
                strSql += "WHERE ID = @ID";
            }
            NameMaster namemaster = null;
            try
            {
                using (r_cmdCommand = objPos.GetCommand(strSql))
                {
                    if (rID != null)
                    {
                        // The WHERE clause and the @ID parameter are added under the same
                        // condition, so the command text and its parameters stay in step.
                        r_cmdCommand.Parameters.AddWithValue("@ID", rID.Value);
                    }
                    using (r_dtrRecord = r_cmdCommand.ExecuteReader())
                    {
                        if (r_dtrRecord.Read())
                        {
                            namemaster = FillDataRecord(r_dtrRecord);
                        }
                        r_dtrRecord.Close();
                    }
                }
                return namemaster;
            }
            catch (Exception ex)
            {
                // Errors are logged and null is returned, the same value as when no row exists.
                // Callers such as BaseUnitGet therefore treat a failed read like an empty table.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return namemaster;
            }
        }

        /// <summary>
        /// 名称マスタを登録します
        /// </summary>
        /// <param name="nameMaster">登録する情報</param>
        /// <returns>成功時true/失敗時false</returns>
        public bool Save(NameMaster nameMaster)
        {
            NpgsqlCommand r_comCommand;
            PosGreService objPos = new PosGreService();       //インスタンス

            if (nameMaster == null)
            {
                return false;
            }

            string strSql = "";

            // The test asks whether GetItem with no ID finds any row at all, not whether a row
            // with nameMaster.ID exists. When any row is present, the statement is an UPDATE on
            // nameMaster.ID, which affects zero rows and returns false if that ID is absent.
            if (this.GetItem() == null) //新規登録
            {
                strSql += "INSERT INTO NameMaster VALUES(";
                // The INSERT lists no column names, so the values follow the table's column order:
                // ID, Name, strValue, then whatever text DBService.GetSqlInsertAdd returns, placed
                // before the closing parenthesis.
                strSql += nameMaster.ID + ",";
                strSql += "'" + StringService.SQLInjection(nameMaster.Name) + "',";
                strSql += "'" + StringService.SQLInjection(nameMaster.Value) + "'";
                strSql += DBService.GetSqlInsertAdd();
                strSql += ")";
            }
            else
            {                           //変更時
                strSql += "UPDATE NameMaster SET";
                strSql += " Name='" + StringService.SQLInjection(nameMaster.Name) + "',";
                strSql += " strValue='" + StringService.SQLInjection(nameMaster.Value) + "'";
                // The GetSqlUpdateAdd text is placed after the strValue assignment and before
                // WHERE, so it lands inside the SET list.
                strSql += DBService.GetSqlUpdateAdd();
                strSql += " WHERE ID=" + nameMaster.ID;
            }

            using (r_comCommand = objPos.GetCommand(strSql))
            {
                try
                {
                    // Success means exactly one row was affected. Zero rows, more than one row, or
                    // an exception all give false.
                    if (r_comCommand.ExecuteNonQuery() == 1)
                        return true;
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// DBから取得した情報をオブジェクトにセットします
        /// </summary>
        private NameMaster FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            // Value is read from the strValue column, the same column Save writes.
            return new NameMaster()
            {
                ID = DBService.GetInt("ID", 0, r_dtrRecord),
                Name = DBService.GetString("Name", "", r_dtrRecord),
                Value = DBService.GetString("strValue", "", r_dtrRecord),
            };
        }

        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        #region コンストラクタ

        public NameMasterDL() { }

        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {    // デストラクタによって確定化が行われないようにする。
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {    // 一度だけ処理を実行する。
            if (!disposed)
            {
                if (disposing)
                {    // マネージリソースを開放する。
                    this.component.Dispose();
                }
                disposed = true;
            }
        }
        ~NameMasterDL()
        {    // ファイナライザによって確定化が行われる場合、アンマネージリソースだけを開放する。
            Dispose(false);
        }
        #endregion //IDisposable メンバ

    }
}
