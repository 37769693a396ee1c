namespace PrisaFen.Service.Classes
{
    /// <summary>V90 用のフィールド取得（DBService と同じもの）。</summary>
    class V90DBService : DBService
    {
    }
}
