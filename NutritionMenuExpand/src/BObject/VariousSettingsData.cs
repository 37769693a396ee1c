namespace NutritionMenuExpand.BObject
{
    /// <summary>
    /// 各種設定保存BObjectクラス
    /// </summary>
    public class VariousSettingsData
    {
        /// <summary>
        /// 予定実施献立一覧表
        /// </summary>
        public int 予定実施献立一覧廃棄率 = 2;

        /// <summary>
        /// 予定実施献立発注用
        /// </summary>
        public int 予定実施献立発注用廃棄率 = 2;

        /// <summary>
        /// 実施献立表・実施献立指示表
        /// </summary>
        public int 実施献立表示廃棄率 = 2;

        /// <summary>
        /// 実施献立指示表
        /// </summary>
        public int 実施献立指示横献立数 = 4;
    }
}
