/*
 * Fills a combo box with number-of-teaching entries through PersonalNumberofTeachingDataDL,
 * wrapped in the same GetConnection and DisposeConnection steps as the other managers. Declared
 * without an access modifier, the class is internal to its assembly.
 */
namespace NutritionPersonalInf.BLogic
{
    class PersonalNumberofTeachingDataManager
    {
        /// <summary>
        /// PersonalNumberofTeachingData SetNumberofTeachingDataToCbo 
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="mode"></param>
        public static void SetNumberofTeachingDataToCbo(GrapeCity.Win.Input.Interop.ClassicComboBox combo, bool mode)
        {

            NutritionPersonalInf.BObject.PersonalMainFamilyData rPersonalMainFamilyData = new BObject.PersonalMainFamilyData();

            bool IsOpen = NutritionService.Classes.DBService.GetConnection();

            using (NutritionPersonalInf.DLayer.PersonalNumberofTeachingDataDL r = new DLayer.PersonalNumberofTeachingDataDL())
            {
                // The mode flag is passed to the data layer unchanged.
                r.SetNumberofTeachingDataToCbo(combo, mode);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
        }
    }
}
