using Npgsql;

namespace PrisaFen.Service.Classes
{
    /// <summary>
    /// 栄養（eiyoudb）・食品（fooddb）のオンラインデータベースへの接続。接続は DBService と共有。
    /// </summary>
    class EiyouDBService : DBService
    {
        /// <summary>
        /// V80 の接続。V80 の表は V80 の並びの雛形（スキーマ v80 の *_def、db/001）から作るので、開いた接続はそれを public より先に探す。
        /// </summary>
        public static new bool GetConnection()
        {
            bool ret = GetConnection(false);
            if (ret) new NpgsqlCommand("SET search_path TO v80, public", conPosGre).ExecuteNonQuery();
            return ret;
        }

        /// <summary>
        /// 食品データベースに接続。val は食品の版（"1"/"2"）で、接続先は同じ。
        /// </summary>
        public static bool GetFoodConnection(string val)
        {
            return GetFoodConnection();
        }
    }
}
