/*
 * Fills a ClassicComboBox with division data by handing the combo and the mode flag to
 * PersonalDivisionDataDL, inside a DBService connection. DisposeConnection runs afterwards only if
 * GetConnection returned true.
 */
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.DLayer;
using NutritionService.Classes;
using GrapeCity.Win.Input.Interop;

namespace NutritionPersonalInf.BLogic
{
    public class PersonalDivisionDataManager
    {
        #region Methods

        public static void SetDivisionDataToCbo(ClassicComboBox combo, bool mode)
        {
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalDivisionDataDL objDL = new PersonalDivisionDataDL())
            {
                objDL.SetDivisionDataToCbo(combo, mode);
            }

            if (boolCreateConnection)
            {
                DBService.DisposeConnection();
            }
        }

        #endregion
    }
}
