using Npgsql;

namespace PrisaFen.Service.Classes
{
    /// <summary>
    /// 共有の接続（DBService.conPosGre）とトランザクションでコマンドを作る。先に接続しておくこと。
    /// </summary>
    class PosGreService
    {
        public NpgsqlCommand GetCommand(string sql)
        {
            return new NpgsqlCommand(sql, DBService.conPosGre, DBService.trnPosGre);
        }
    }
}
