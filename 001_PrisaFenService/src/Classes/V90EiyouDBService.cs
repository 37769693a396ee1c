namespace PrisaFen.Service.Classes
{
    /// <summary>V90 のオンラインデータベース（EiyouDBService と同じ接続）。</summary>
    class V90EiyouDBService : EiyouDBService
    {
    }
}
