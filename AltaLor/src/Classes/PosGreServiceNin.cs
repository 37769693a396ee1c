/*
 * Creates Npgsql commands and data adapters over the shared connection held in DBNinsyou.
 */
namespace AltaLor.Classes
{
    using Npgsql;

    public class PosGreServiceNin
    {
        /// <summary>
        /// Binds the command to DBNinsyou.trnPosGre, so its work commits or rolls back with that
        /// transaction.
        /// </summary>
        public NpgsqlCommand GetCommand(string sql) => 
            new NpgsqlCommand(sql, DBNinsyou.conPosGre, DBNinsyou.trnPosGre);

        public NpgsqlDataAdapter GetdbAdapter(NpgsqlCommand dbcCommand) => 
            new NpgsqlDataAdapter(dbcCommand);

        /// <summary>
        /// The adapter's command gets only the connection, not trnPosGre, unlike commands made by
        /// GetCommand.
        /// </summary>
        public NpgsqlDataAdapter GetdbAdapter(string strSQL) => 
            new NpgsqlDataAdapter(strSQL, DBNinsyou.conPosGre);
    }
}
