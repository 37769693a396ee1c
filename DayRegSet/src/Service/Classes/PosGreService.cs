/*
 * Creates Npgsql commands and adapters bound to DBService's static connection, so a connection
 * must be opened through DBService first. Commands also take the current transaction, which is
 * null outside one.
 */
using Npgsql;

namespace DayRegSet.Service.Classes
{
    class PosGreService
    {
        /// <summary>
        /// NpgsqlCommand返却
        /// </summary>
        /// <param name="sql">実行するSQL</param>
        public NpgsqlCommand GetCommand(string sql)
        {
            return new NpgsqlCommand(sql, DBService.conPosGre, DBService.trnPosGre);
        }

        /// <summary>
        /// NpgsqlDataAdapter返却
        /// </summary>
        /// <param name="dbcCommand">使用するコマンド</param>
        public NpgsqlDataAdapter GetdbAdapter(NpgsqlCommand dbcCommand)
        {
            return new NpgsqlDataAdapter(dbcCommand);
        }

        /// <summary>
        /// NpgsqlDataAdapter返却
        /// </summary>
        public NpgsqlDataAdapter GetdbAdapter(string strSQL)
        {
            // This overload is given the connection but not DBService.trnPosGre.
            return new NpgsqlDataAdapter(strSQL, DBService.conPosGre);
        }
    }
}
