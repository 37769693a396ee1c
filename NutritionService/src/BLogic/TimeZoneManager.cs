/*
 * Static wrappers over TimeZoneDL for time-zone master rows. GetList reads the rows, and Add
 * writes a list of TimeZoneMaster items and returns DL.Add's boolean. Both get a DBService
 * connection, use the data-layer object in a using block, and dispose the connection only if
 * GetConnection returned true.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;


namespace NutritionService.BLogic
{
    public class TimeZoneManager
    {

        //時間帯情報を、全項目取得する
        public static List<TimeZoneMaster> GetList()
        {
            bool retBool = DBService.GetConnection();
            List<TimeZoneMaster> zone = new List<TimeZoneMaster>();

            using (TimeZoneDL DL = new TimeZoneDL())
            {
                zone = DL.GetList();
            }
            if (retBool) DBService.DisposeConnection();
            return zone;
        }

        /// <summary>
        /// 時間帯情報を、登録する
        /// </summary>
        /// <returns></returns>
        public static bool Add(List<TimeZoneMaster> zone)
        {
            bool ret = false;

            bool retBool = DBService.GetConnection();
            using (TimeZoneDL DL = new TimeZoneDL())
            {
                ret = DL.Add(zone);
            }
            if (retBool) DBService.DisposeConnection();

            return ret;
        }
    
    }
}
