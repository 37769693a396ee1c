namespace PrisaFen.Service.Classes
{
    /// <summary>
    /// 栄養（eiyoudb）・食品（fooddb）のオンラインデータベースへの接続。接続は DBService と共有。
    /// </summary>
    class EiyouDBService : DBService
    {
        public static new bool GetConnection()
        {
            return GetConnection(false);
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
