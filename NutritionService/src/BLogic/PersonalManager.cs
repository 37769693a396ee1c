/*
 * Deletes stored day records for one day menu, index by index, through PersonalDataDL.
 * HistoryDayDeleteAll opens the connection once and calls HistoryDayDelete for each index from 5
 * down to 1. HistoryDayDelete does not call GetConnection itself.
 */
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    /// <summary>
    /// 喫食
    /// </summary>
    public class PersonalManager
    {
        /// <summary>
        /// すべての日記録を削除する
        /// </summary> 
        public static bool HistoryDayDeleteAll(int oneDayMenuID)
        {
            bool ret = NutritionService.Classes.DBService.GetConnection();
            bool isSucceeded = true;

            // 5～1日前の記録を1つずつ削除する
            for (int i = 5; i > 0; i--)
            {
                // A negative result stops the loop and makes the method return false. For example,
                // if index 3 returns -1, indexes 2 and 1 are never tried, while 5 and 4 have
                // already run.
                if (HistoryDayDelete(oneDayMenuID, i) < 0)
                {
                    isSucceeded = false;
                    break;
                }
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return isSucceeded;
        }
        /// <summary>
        /// "指定した日以前をすべて削除する"
        /// </summary>
        public static int HistoryDayDelete(int oneDayMenuID, int indx)
        {            
            // No connection bracket here, so a direct call relies on whatever connection state the
            // caller has set up.
            using (PersonalDataDL rePersonalDLInstance = new PersonalDataDL())
            {
                return rePersonalDLInstance.HistoryDayDelete(oneDayMenuID, indx);
            }
        }
    }
}
