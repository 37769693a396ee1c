namespace PrisaFen.Service.Classes
{
    /// <summary>V90 のオンラインデータベース（EiyouDBService と同じ接続）。</summary>
    class V90EiyouDBService : EiyouDBService
    {
        /// <summary>V90 の表は public の雛形（*_def）から作る。</summary>
        public static new bool GetConnection()
        {
            return GetConnection(false);
        }
    }
}
