namespace PrisaFen.Service.Classes
{
    /// <summary>PosGreService と同じ共有の接続でコマンドを作る。</summary>
    class MdbFoodPosGreService : PosGreService
    {
    }
}
