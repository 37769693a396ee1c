#region □ using statement
using System.Data.OleDb;

using EiyouPathV90.Service.Classes;
#endregion

namespace EiyouPathV90.Service.Classes
{
    /// <summary>
    /// ACCESSデータベースサービスクラス
    /// </summary>
    public class MdbService
    {
        /// <summary>コマンドクラスを返す</summary>
        public OleDbCommand GetCommand(string sql)
        {
	        return new OleDbCommand(sql,DBService.conMeister,DBService.trnMeister);
        }

        /// <summary>ＳＱＬコマンドクラスを返す</summary>
        public OleDbDataAdapter GetdbAdapter(OleDbCommand dbcCommand)
        {
	        return new OleDbDataAdapter(dbcCommand);
        }

        /// <summary>ＳＱＬコマンドクラスを返す</summary>
        public OleDbDataAdapter GetdbAdapter(string strSQL)
        {
	        return new OleDbDataAdapter(strSQL, DBService.conMeister);
        }
    }
}
