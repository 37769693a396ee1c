/*
 * Fetches the list of PersonalSearchData rows that match a set of print search conditions, passing
 * the conditions to PersonalSearchDataDL while holding a DBService connection.
 */
using System.Collections.Generic;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.DLayer;
using NutritionService.Classes;

namespace NutritionPersonalInf.BLogic
{
    public class PersonalSearchDataManager
    {
        /// <summary>
        /// 一覧取得
        /// </summary>
        /// <param name="rPrintSearchData">条件</param>
        public static List<PersonalSearchData> GetList(PrintSearchData rPrintSearchData)
        {
            List<PersonalSearchData> List = new List<PersonalSearchData>();

            // The connection is disposed after the lookup only when this call returned true, so
            // the result of GetConnection decides who closes it.
            bool boolOpenNow = DBService.GetConnection();

            using (var tc = new PersonalSearchDataDL())
            {
                List = tc.GetList(rPrintSearchData);
            }

            if (boolOpenNow == true) DBService.DisposeConnection();

            return List;
        }
    }
}
