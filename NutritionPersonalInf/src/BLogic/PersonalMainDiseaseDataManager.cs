/*
 * Each method here runs one operation on main disease records and wraps it in the shared
 * connection handling. It opens or joins a connection through DBService.GetConnection and forwards
 * the call to a PersonalMainDiseaseDataDL created in a using block. It releases the connection
 * only if GetConnection returned true. Lookups by ID or name, saves and combo filling all follow
 * this sequence, and none of them keeps any state between calls.
 */
namespace NutritionPersonalInf.BLogic
{
    public class PersonalMainDiseaseDataManager
    {
        /// <summary>
        /// PersonalMainDiseaseData Get 
        /// </summary>
        /// <param name="intDiseaseId"></param>
        public static NutritionPersonalInf.BObject.PersonalMainDiseaseData GetData(int intDiseaseId)
        {
            // The placeholder is overwritten by the data layer's result for this disease ID.
            NutritionPersonalInf.BObject.PersonalMainDiseaseData rPersonalMainDiseaseData = new BObject.PersonalMainDiseaseData();

            // Only a true result from GetConnection leads to DisposeConnection below, so a false
            // result leaves the connection as it was.
            bool IsOpen = NutritionService.Classes.DBService.GetConnection();


            // The data-layer object is disposed when the block ends, before the connection is
            // released.
            using (NutritionPersonalInf.DLayer.PersonalMainDiseaseDataDL r = new DLayer.PersonalMainDiseaseDataDL())
            {
                rPersonalMainDiseaseData = r.GetData(intDiseaseId);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rPersonalMainDiseaseData;
        }

        /// <summary>
        /// PersonalMainDiseaseData Get 
        /// </summary>
        /// <param name="name"></param>
        public static NutritionPersonalInf.BObject.PersonalMainDiseaseData GetData(string name)
        {
            // The name overload differs from the ID lookup only in the key it hands to
            // PersonalMainDiseaseDataDL.GetData.
            NutritionPersonalInf.BObject.PersonalMainDiseaseData rPersonalMainDiseaseData = new BObject.PersonalMainDiseaseData();

            bool IsOpen = NutritionService.Classes.DBService.GetConnection();


            using (NutritionPersonalInf.DLayer.PersonalMainDiseaseDataDL r = new DLayer.PersonalMainDiseaseDataDL())
            {
                rPersonalMainDiseaseData = r.GetData(name);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rPersonalMainDiseaseData;
        }


        /// <summary>
        /// PersonalMainDiseaseData Save 
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rPersonalMainDiseaseData"></param>
        public static NutritionPersonalInf.BObject.PersonalMainDiseaseData Save(string pGroupCode, NutritionPersonalInf.BObject.PersonalMainDiseaseData rPersonalMainDiseaseData)
        {
            // Callers receive what the data layer's Save returns, not this placeholder and not
            // necessarily the object they passed.
            NutritionPersonalInf.BObject.PersonalMainDiseaseData personalMainDisease = new BObject.PersonalMainDiseaseData();

            bool IsOpen = NutritionService.Classes.DBService.GetConnection();

            using (NutritionPersonalInf.DLayer.PersonalMainDiseaseDataDL r = new DLayer.PersonalMainDiseaseDataDL())
            {
                personalMainDisease = r.Save(pGroupCode, rPersonalMainDiseaseData);
            }
            // The connection is released only if this call was the one told to release it, in the
            // same way as in the getters.
            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return personalMainDisease;
        }

        /// <summary>
        /// PersonalMainDiseaseData SetMainDiseaseDataToCbo 
        /// </summary>
        /// <param name="combo"></param>
        public static void SetMainDiseaseDataToCbo(GrapeCity.Win.Input.Interop.ClassicComboBox combo)
        {

            // The combo box is filled in place by the data layer, and no value is returned.
            bool IsOpen = NutritionService.Classes.DBService.GetConnection();

            using (NutritionPersonalInf.DLayer.PersonalMainDiseaseDataDL r = new DLayer.PersonalMainDiseaseDataDL())
            {
                r.SetMainDiseaseDataToCbo(combo);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
        }

    }
}
