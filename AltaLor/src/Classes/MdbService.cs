using System.Data.OleDb;

namespace AltaLor.Classes
{
    /// <summary>
    /// ACCESSデータベースサービスクラス
    /// </summary>
    public class MdbService
    {
        /// <summary>コマンドクラスを返す</summary>
        public OleDbCommand GetCommand(string sql)
        {
            return new OleDbCommand(sql, DBService.conMeister, DBService.trnMeister);
        }
    }
}
