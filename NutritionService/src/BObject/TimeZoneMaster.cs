namespace NutritionService.BObject
{
    /// <summary>
    /// 時間ゾーンマスタ
    /// </summary>
    public class TimeZoneMaster
    {
        /// <summary>
        /// ID zero means an unset time slot; the name stays null until assigned and is stored as
        /// given, without ChangeString.
        /// </summary>
        private int timeID = 0;//時間ID
        private string timeName;//時間名称

        /// <summary>
        /// 時間ID
        /// </summary>
        public int TimeID
        {
            get { return timeID; }
            set { timeID = value; }
        }
        /// <summary>
        /// 時間名称
        /// </summary>
        public string TimeName
        {
            get { return timeName; }
            set { timeName = value; }
        }
    }
}
