/*
 * Keeps counters stored in the id column of control tables. ContolorInit inserts one row into each
 * of six menu control tables, holding the current MAX of the matching data table. GetControl reads
 * a table's id and returns it plus one without changing the table, and SetControl writes a given
 * id back. The table name goes straight into the SQL text, and errors are logged and returned as
 * -1.
 */
using System;
using System.Collections.Generic;
using NutritionService.Classes;
using Npgsql;
using NutritionService.BLogic;
using System.Reflection;

namespace NutritionService.DLayer
{
    using System.ComponentModel;


    /// <summary>
    /// 2021/04/26
    /// コントローラーコントロールデータレイヤ
    /// </summary>
    public class ContlorNewDL : IDisposable
    {
        //2021/10/29 ここからDisposeパターンの実装 ここから
        //Disposeフラグ
        private bool disposed = false;
        //2021/10/29 ここからDisposeパターンの実装 ここから

        /// <summary>
        /// IControl初期化
        /// </summary>
        /// <returns></returns>
        public int ContolorInit()
        {
            // ret ends up holding only the row count of the last statement run, which is 1 for a
            // successful INSERT ... SELECT over an aggregate.
            int ret = 0;
            NpgsqlCommand cmd;

            var pg = new PosGreService();
            var normalControlList = new List<string>();

            try
            {
                // No column list is given, so each row is filled positionally: the maximum, then
                // now() and '0000' twice. An empty data table inserts a NULL maximum.
                normalControlList.Add("INSERT INTO controldaymenuid SELECT  MAX(onedaymenuid), now(),'0000', now(), '0000' FROM onedaymenudata;");
                normalControlList.Add("INSERT INTO controlitemmenudataid SELECT MAX(itemmenuid), now(),'0000', now(), '0000' FROM oneitemmenudata;");
                normalControlList.Add("INSERT INTO controlitemmenumasterid SELECT MAX(oneitemmenumasterid), now(),'0000', now(), '0000' FROM oneitemmenumaster;");
                normalControlList.Add("INSERT INTO controlitemmenumaterialmasterid SELECT MAX(oneitemmenumaterialmasterid), now(),'0000', now(), '0000' FROM oneitemmenumaterialmaster;");

                normalControlList.Add("INSERT INTO controlmealmenudataid SELECT MAX(mealmenudataid), now(),'0000', now(), '0000' FROM onemealmenudata;");
                normalControlList.Add("INSERT INTO controlmealmenumasterid SELECT MAX(mealmenumasterid), now(),'0000', now(), '0000' FROM onemealmenumaster;");

                // Statements run one after another. If one fails, the rows inserted before it
                // remain, and -1 is returned.
                foreach (var sqlStatement in normalControlList)
                {
                    //こちらはマスタ登録なのでトランザクションに入れない
                    using (cmd = pg.GetCommand(sqlStatement))
                    {
                        ret = cmd.ExecuteNonQuery();
                    }

                    cmd.Dispose();
                }

            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
            return ret;
        }

        /// <summary>
        /// IControlコントロール取得
        /// </summary>
        /// <param name="tblName"></param>
        /// <returns></returns>
        public int GetControl(string tblName)
        {
            int id = 0;
            NpgsqlCommand cmd;
            var pg = new PosGreService();

            string strSql = "";
            strSql = "SELECT id FROM " + tblName;

            try
            {
                using (cmd = pg.GetCommand(strSql))
                {
                    // ExecuteScalar returns the id from the first row. With an empty table it
                    // returns null, so ToString throws and the catch returns -1.
                    id = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }
                // A stored 41 yields 42. The table itself is not changed here; SetControl is the
                // method that writes a value back.
                id++;
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
            return id;
        }

        public int SetControl(string tblName, int id)
        {

            int ret = 0;
            NpgsqlCommand cmd;
            var pg = new PosGreService();

            string strSql = "";
            // There is no WHERE clause, so every row in the table receives the id.
            // SetControl("controldaymenuid", 42) sets id = 42 on all of its rows.
            strSql = "UPDATE " + tblName + " SET id = " + id;

            try
            {
                using (cmd = pg.GetCommand(strSql))
                {
                    // The result is the number of rows updated, which is 0 for an empty table.
                    ret = cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
            return ret;
        }

        //厄介なものの一時避け用
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        //---- ここまで（１／１０）

        //パブリックメソッド
        public void Dispose()
        {
            //Disposeメソッド呼出し
            Dispose(true);

            //ガベージコレクション抑制
            GC.SuppressFinalize(this);
        }

        //仮想メソッド
        private void Dispose(bool disposing)
        {
            //二重に開放していないか判定
            if (!this.disposed)
            {
                //マネージリソース解放
                if (disposing)
                {
                    //厄介なものの一時避け用　省略不可
                    component.Dispose();
                }

                //Disposeフラグを開放済みに設定(済み　＝　ｔｒｕｅ)
                this.disposed = true;
            }
        }

        //デストラクタ
        ~ContlorNewDL()
        {
            //Disposeメソッドコード呼出し
            Dispose(false);
        }
        //---- ここまで

    }

}
