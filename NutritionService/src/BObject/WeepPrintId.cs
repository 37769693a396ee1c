/*
 * Holds an id and a day number; neither setter checks its value, so the day range noted below is
 * not enforced.
 */
namespace NutritionService.BObject
{
    public class WeepPrintId
    {
        int id;
        /// <summary>
        /// 0:月から日曜日まで1~7
        /// </summary>
        private int day;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int Day
        {
            get { return day; }
            set { day = value; }
        }
    }
}
