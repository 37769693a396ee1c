namespace PrisaFen.Service.Classes
{
    /// <summary>
    /// 食品のローカルデータ（mdb）と食品データベースの接続。mdb・接続・フィールド取得は V90MdbDBService と共有。
    /// </summary>
    class MdbFoodDBService : V90MdbDBService
    {
        public static string Ver = "";

        public static new string PhatData
        {
            get { return FoodPhatData; }
            set { FoodPhatData = value; }
        }

        /// <summary>
        /// 食品データベース（と dbMdb が true なら mdb）に接続。食品データベースをこの呼び出しで開いた時だけ true
        /// </summary>
        public static bool GetFoodConnection(bool dbMdb)
        {
            bool ret = DBService.GetFoodConnection();
            GetConnection(dbMdb);
            return ret;
        }
    }
}
