/*
 * Looks up, saves and lists PersonalSickBuildingData records, handing each request to a new
 * PersonalSickBuildingDataDL that is disposed as soon as the call returns. Every method follows
 * the same connection pattern: it calls DBService.GetConnection first and calls DisposeConnection
 * at the end only if that call returned true. No state is kept between calls, so the methods can
 * be used in any order.
 */
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.DLayer;
using NutritionService.Classes;
using GrapeCity.Win.Input.Interop;

namespace NutritionPersonalInf.BLogic
{
    public class PersonalSickBuildingDataManager
    {
        /// <summary>
        /// 病材取得
        /// </summary>
        /// <param name="intSickBuildingId">ID</param>
        public static PersonalSickBuildingData GetData(int intSickBuildingId)
        {
            PersonalSickBuildingData rPersonalSickBuildingData = new PersonalSickBuildingData();

            // A true result here means this method runs the dispose step below. A false result
            // means that step is skipped.
            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PersonalSickBuildingDataDL())
            {
                rPersonalSickBuildingData = tc.GetData(intSickBuildingId);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return rPersonalSickBuildingData;
        }

        /// <summary>
        /// 病材取得
        /// </summary>
        /// <param name="name">名称</param>
        public static PersonalSickBuildingData GetData(string name)
        {
            PersonalSickBuildingData rPersonalSickBuildingData = new PersonalSickBuildingData();

            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PersonalSickBuildingDataDL())
            {
                // This is the same lookup as the ID overload, keyed by name instead. How the name
                // is matched is left entirely to PersonalSickBuildingDataDL.
                rPersonalSickBuildingData = tc.GetData(name);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return rPersonalSickBuildingData;
        }

        public static PersonalSickBuildingData Save(string pGroupCode, PersonalSickBuildingData rPersonalSickBuildingData)
        {
            PersonalSickBuildingData rData = new PersonalSickBuildingData();

            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PersonalSickBuildingDataDL())
            {
                // The saved record comes back from the DL, scoped by pGroupCode. This layer makes
                // no checks or changes of its own before or after the save.
                rData = tc.Save(pGroupCode, rPersonalSickBuildingData);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return rData;
        }

        public static void SetSickBuildingDataToCbo(ClassicComboBox combo)
        {
            bool boolOpenNow = DBService.GetConnection();

            using (var tc = new PersonalSickBuildingDataDL())
            {
                // The DL fills the given combo box directly, so nothing is returned. The caller
                // passes in a control that already exists.
                tc.SetSickBuildingDataToCbo(combo);
            }

            if (boolOpenNow == true) DBService.DisposeConnection();
        }
    }
}
