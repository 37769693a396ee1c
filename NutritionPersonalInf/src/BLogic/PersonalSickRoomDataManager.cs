/*
 * Looks up, saves and lists PersonalSickRoomData records through PersonalSickRoomDataDL, using a
 * new data-layer instance for each call. Every method takes a DBService connection first and
 * disposes it afterward only when GetConnection returned true. It mirrors the sick-building
 * manager, with room types in place of building types.
 */
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.DLayer;
using NutritionService.Classes;
using GrapeCity.Win.Input.Interop;

namespace NutritionPersonalInf.BLogic
{
    public class PersonalSickRoomDataManager
    {
        /// <summary>
        /// 病材取得
        /// </summary>
        /// <param name="intSickRoomId">ID</param>
        public static PersonalSickRoomData GetData(int intSickRoomId)
        {
            PersonalSickRoomData rPersonalSickRoomData = new PersonalSickRoomData();

            // The dispose step below runs only when this flag is true. A false result leaves the
            // connection undisposed by this method.
            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PersonalSickRoomDataDL())
            {
                rPersonalSickRoomData = tc.GetData(intSickRoomId);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return rPersonalSickRoomData;
        }

        /// <summary>
        /// 病材取得
        /// </summary>
        /// <param name="name">名称</param>
        public static PersonalSickRoomData GetData(string name)
        {
            PersonalSickRoomData rPersonalSickRoomData = new PersonalSickRoomData();

            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PersonalSickRoomDataDL())
            {
                // This is the name-keyed counterpart of the ID lookup above. Name matching is left
                // to the DL.
                rPersonalSickRoomData = tc.GetData(name);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return rPersonalSickRoomData;
        }

        public static PersonalSickRoomData Save(string pGroupCode, PersonalSickRoomData rPersonalSickRoomData)
        {
            PersonalSickRoomData rData = new PersonalSickRoomData();

            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PersonalSickRoomDataDL())
            {
                // Returns the DL's save result for pGroupCode unchanged. The record passed in is
                // sent on as is.
                rData = tc.Save(pGroupCode, rPersonalSickRoomData);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return rData;
        }

        public static void SetSickRoomDataToCbo(ClassicComboBox combo)
        {
            bool boolOpenNow = DBService.GetConnection();

            using (var tc = new PersonalSickRoomDataDL())
            {
                // Items are added to the combo box by the DL itself. This method only supplies the
                // connection around that call.
                tc.SetSickRoomDataToCbo(combo);
            }

            if (boolOpenNow == true) DBService.DisposeConnection();
        }
    }
}
