/*
 * Fills a ClassicComboBox with supplement or no-supplement entries by delegating to
 * PersonalAddNotAddDataDL while a database connection is held.
 */
using GrapeCity.Win.Input.Interop;
using NutritionService.Classes;

namespace NutritionPersonalInf.BLogic
{
    public class PersonalAddNotAddDataManager
    {
        /// <summary>
        /// 栄養補充データ、栄養補充していないデータを設定する
        /// </summary>
        /// <param name="combo">入れ物</param>
        /// <param name="mode">栄養補充データなら真＝補充,栄養補充していないなら偽＝該当なし</param>
        public static void SetAddNotAddDataToCbo(ClassicComboBox combo,bool mode)
        {
            bool cnn = DBService.GetConnection();

            using (NutritionPersonalInf.DLayer.PersonalAddNotAddDataDL work
                = new NutritionPersonalInf.DLayer.PersonalAddNotAddDataDL())
            {
                work.SetAddNotAddDataToCbo(combo,mode);
            }
            // The connection is disposed only when GetConnection returned true here.
            if (cnn)
            {
                DBService.DisposeConnection();
            }
        }
    }
}
