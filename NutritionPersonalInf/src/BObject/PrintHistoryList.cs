/*
 * One line of the printed history list; the text fields have no initializer and stay null until
 * set, while 個人情報データID is a long starting at -1.
 */
namespace NutritionPersonalInf.BObject
{
    public class PrintHistoryList
    {
        public string 日付;//PersonalHistoryData
        public string 患者名;//PersonalHistoryData
        public string 入院外来;//PersonalHistoryData
        public string 主病名;//PersonalHistoryData
        public string 加算非加算;//PersonalHistoryData
        public string 担当医師;//PersonalHistoryData
        public string 担当管理栄養士;//PersonalHistoryData
        public long 個人情報データID=-1;//PersonalHistoryData
        
    }
}
