/*
 * Main family records are read by ID or by name, saved, or loaded into a combo box, each through a
 * PersonalMainFamilyDataDL. Every method first calls DBService.GetConnection and keeps its boolean
 * result. It does the work inside a using block that disposes the data-layer object. It calls
 * DisposeConnection afterwards only when that result was true. The class keeps no state, and each
 * data-layer result is handed back as it is.
 */
namespace NutritionPersonalInf.BLogic
{
    public class PersonalMainFamilyDataManager
    {
        /// <summary>
        /// PersonalMainFamilyData Get 
        /// </summary>
        /// <param name="intFamilyId"></param>
        public static NutritionPersonalInf.BObject.PersonalMainFamilyData GetData(int intFamilyId)
        {
            // This new object is only a default, because the assignment inside the using block
            // replaces it with the lookup result.
            NutritionPersonalInf.BObject.PersonalMainFamilyData rPersonalMainFamilyData = new BObject.PersonalMainFamilyData();

            // Keeping the result lets the method release the connection only when GetConnection
            // signalled that it should.
            bool IsOpen = NutritionService.Classes.DBService.GetConnection();


            // The data-layer object is disposed at the end of this block, before any release of
            // the connection.
            using (NutritionPersonalInf.DLayer.PersonalMainFamilyDataDL r = new DLayer.PersonalMainFamilyDataDL())
            {
                rPersonalMainFamilyData = r.GetData(intFamilyId);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rPersonalMainFamilyData;
        }

        /// <summary>
        /// PersonalMainFamilyData Get 
        /// </summary>
        /// <param name="name"></param>
        public static NutritionPersonalInf.BObject.PersonalMainFamilyData GetData(string name)
        {
            // This overload follows the same sequence as the ID lookup but searches by name.
            NutritionPersonalInf.BObject.PersonalMainFamilyData rPersonalMainFamilyData = new BObject.PersonalMainFamilyData();

            bool IsOpen = NutritionService.Classes.DBService.GetConnection();


            using (NutritionPersonalInf.DLayer.PersonalMainFamilyDataDL r = new DLayer.PersonalMainFamilyDataDL())
            {
                rPersonalMainFamilyData = r.GetData(name);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rPersonalMainFamilyData;
        }

        /// <summary>
        /// PersonalMainFamilyData Save 
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rPersonalMainFamilyData"></param>
        public static NutritionPersonalInf.BObject.PersonalMainFamilyData Save(string pGroupCode, NutritionPersonalInf.BObject.PersonalMainFamilyData rPersonalMainFamilyData)
        {
            // The returned record is whatever PersonalMainFamilyDataDL.Save produces; the
            // pGroupCode value is passed on without being checked.
            NutritionPersonalInf.BObject.PersonalMainFamilyData personalMainFamilyData = new BObject.PersonalMainFamilyData();

            bool IsOpen = NutritionService.Classes.DBService.GetConnection();

            using (NutritionPersonalInf.DLayer.PersonalMainFamilyDataDL r = new DLayer.PersonalMainFamilyDataDL())
            {
                personalMainFamilyData = r.Save(pGroupCode, rPersonalMainFamilyData);
            }

            // When IsOpen is false, the connection stays as it was after the save.
            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return personalMainFamilyData;
        }

        /// <summary>
        /// PersonalMainFamilyData SetMainFamilyDataToCbo 
        /// </summary>
        /// <param name="combo"></param>
        public static void SetMainFamilyDataToCbo(GrapeCity.Win.Input.Interop.ClassicComboBox combo)
        {

            // The combo box passed in is filled by the data layer, and this method returns
            // nothing.
            bool IsOpen = NutritionService.Classes.DBService.GetConnection();

            using (NutritionPersonalInf.DLayer.PersonalMainFamilyDataDL r = new DLayer.PersonalMainFamilyDataDL())
            {
                r.SetMainFamilyDataToCbo(combo);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
        }

    }
}
