/*
 * Each method here handles one operation on occupation records: a lookup by ID, a lookup by name,
 * a save, or filling a combo box. It calls DBService.GetConnection, forwards the call to a
 * PersonalOccupationDataDL inside a using block, and calls DisposeConnection only if GetConnection
 * returned true. The methods are static, keep no state, and return the data layer's results
 * unchanged.
 */
namespace NutritionPersonalInf.BLogic
{
    public class PersonalOccupationDataManager
    {
        /// <summary>
        /// PersonalOccupationData Get 
        /// </summary>
        /// <param name="intOccupationId"></param>
        public static NutritionPersonalInf.BObject.PersonalOccupationData GetData(int intOccupationId)
        {
            // This default instance is replaced by the data layer's result for the given
            // occupation ID.
            NutritionPersonalInf.BObject.PersonalOccupationData rPersonalOccupationData = new BObject.PersonalOccupationData();

            // The boolean decides whether this method releases the connection once the lookup is
            // done.
            bool IsOpen = NutritionService.Classes.DBService.GetConnection();


            // Because of the using block, the data-layer object is disposed before the connection
            // check below.
            using (NutritionPersonalInf.DLayer.PersonalOccupationDataDL r = new DLayer.PersonalOccupationDataDL())
            {
                rPersonalOccupationData = r.GetData(intOccupationId);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rPersonalOccupationData;
        }

        /// <summary>
        /// PersonalOccupationData Get 
        /// </summary>
        /// <param name="name"></param>
        public static NutritionPersonalInf.BObject.PersonalOccupationData GetData(string name)
        {
            // This overload uses the same flow as the ID lookup, keyed by name instead.
            NutritionPersonalInf.BObject.PersonalOccupationData rPersonalOccupationData = new BObject.PersonalOccupationData();

            bool IsOpen = NutritionService.Classes.DBService.GetConnection();


            using (NutritionPersonalInf.DLayer.PersonalOccupationDataDL r = new DLayer.PersonalOccupationDataDL())
            {
                rPersonalOccupationData = r.GetData(name);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rPersonalOccupationData;
        }


        /// <summary>
        /// PersonalOccupationData Save 
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rPersonalOccupationData"></param>
        public static NutritionPersonalInf.BObject.PersonalOccupationData Save(string pGroupCode, NutritionPersonalInf.BObject.PersonalOccupationData rPersonalOccupationData)
        {
            // What is returned is the data layer's Save result rather than the
            // rPersonalOccupationData argument.
            NutritionPersonalInf.BObject.PersonalOccupationData personalOccupation = new BObject.PersonalOccupationData();

            bool IsOpen = NutritionService.Classes.DBService.GetConnection();

            using (NutritionPersonalInf.DLayer.PersonalOccupationDataDL r = new DLayer.PersonalOccupationDataDL())
            {
                personalOccupation = r.Save(pGroupCode, rPersonalOccupationData);
            }

            // The connection is released only when GetConnection returned true.
            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return personalOccupation;
        }

        /// <summary>
        /// PersonalOccupationData SetOccupationDataToCbo 
        /// </summary>
        /// <param name="combo"></param>
        public static void SetOccupationDataToCbo(GrapeCity.Win.Input.Interop.ClassicComboBox combo)
        {

            // The data layer fills the combo box in place, so there is no return value to check.
            bool IsOpen = NutritionService.Classes.DBService.GetConnection();

            using (NutritionPersonalInf.DLayer.PersonalOccupationDataDL r = new DLayer.PersonalOccupationDataDL())
            {
                r.SetOccupationDataToCbo(combo);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
        }

    }
}
