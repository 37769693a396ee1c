namespace NutritionService.BObject
{
    /// <summary>
    /// CSVファイル出力用に指定するマスタの情報を格納するクラスです。
    /// </summary>
    public class OutputCSVMaster
    {
        /// <summary>
        /// 献立種類（1:1日、2:1食、3:1品1:1日、4:1品1食）
        /// </summary>
        public int MenuKind;

        /// <summary>
        /// マスタID
        /// </summary>
        public int MasterID;

        /// <summary>
        /// 栄養価修正フラグ
        /// 修正(栄養価修正)：true
        /// 非修正地点：false
        /// </summary>
        public bool OutputFlag;

        /// <summary>
        /// 初期栄養価修正フラグ
        /// 初期栄養価修正：true
        /// 非修正地点：false
        /// </summary>
        public bool InitialFlag;
    }

}
