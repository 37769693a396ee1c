/*
 * Loads the navigation message entries for one GamenKbn value from the NaviMsg table, ordered by
 * SyoriKbn and then sort. Each row becomes a NaviMsgData holding its control name, message text
 * and the width, height, top and left numbers stored with it. GetList has no try/catch, so
 * database errors reach the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using Npgsql;

namespace NutritionService.DLayer
{
    public class NaviMsgDL : IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// 一覧を取得します
        /// </summary>
        /// <param name="GamenKbn">画面区分</param>
        /// <returns>リスト</returns>
        public List<NaviMsgData> GetList(int GamenKbn)
        {
            PosGreService objPos = new PosGreService();       //インスタンス
            NpgsqlCommand r_comCommand;
            NpgsqlDataReader r_dtrRecord;
            List<NaviMsgData> lst = new List<NaviMsgData>();

            // GamenKbn is an int concatenated into the text. A value with no rows gives an empty
            // list, not null.
            string strSql = "SELECT * FROM NaviMsg WHERE GamenKbn =" + GamenKbn;
            strSql += " ORDER BY SyoriKbn, sort";

            // The command and the reader are both in using blocks, so they are disposed even when
            // ExecuteReader or a mapping call throws.
            using (r_comCommand = objPos.GetCommand(strSql))
            {
                using (r_dtrRecord = r_comCommand.ExecuteReader())
                {
                    // Read alone would also stop at once on an empty result, so the list stays
                    // empty either way.
                    if (r_dtrRecord.HasRows)
                    {
                        while (r_dtrRecord.Read())
                        {
                            lst.Add(FillDataRecord(r_dtrRecord));
                        }
                    }
                    r_dtrRecord.Close();
                }
            }
            return lst;
        }
        /// <summary>
        /// DBから取得した情報をオブジェクトにセットします
        /// </summary>
        private NaviMsgData FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            // Only these seven columns are copied. GamenKbn and sort select and order the rows but
            // are not kept on the object.
            return new NaviMsgData()
            {
                SyoriKbn = DBService.GetInt("syoriKbn", 0, r_dtrRecord),
                ContlorName = DBService.GetString("contlorName", "", r_dtrRecord),
                Msg = DBService.GetString("msg", "", r_dtrRecord),
                Width = DBService.GetInt("width", 0, r_dtrRecord),
                Hight = DBService.GetInt("hight", 0, r_dtrRecord),
                Top = DBService.GetInt("top", 0, r_dtrRecord),
                Left = DBService.GetInt("left", 0, r_dtrRecord),
            };
        }

        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        #region コンストラクタ

        public NaviMsgDL() { }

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
        ~NaviMsgDL()
        {    // ファイナライザによって確定化が行われる場合、アンマネージリソースだけを開放する。
            Dispose(false);
        }
        #endregion //IDisposable メンバ

    }
}
