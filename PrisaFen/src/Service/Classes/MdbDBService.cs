namespace PrisaFen.Service.Classes
{
    /// <summary>ローカルデータ（mdb）とオンラインデータベースの接続（V90MdbDBService と同じもの）。</summary>
    class MdbDBService : V90MdbDBService
    {
    }
}
