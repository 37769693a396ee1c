/*
 * Static entry points for guidance-person records. Every method wraps one
 * PersonalGuidancePersonDataDL call between DBService.GetConnection and a DisposeConnection that
 * runs only when that call returned true. The data-layer object is disposed by its using block
 * before the connection is released. GetData accepts either an int id or a name. Save takes a
 * group code with the record, and SetGuidancePersonDataToCbo fills a combo box. Each returns what
 * the data layer yields, or nothing for the combo fill.
 */
using System.Data;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.DLayer;
using NutritionService.Classes;
using GrapeCity.Win.Input.Interop;

namespace NutritionPersonalInf.BLogic
{
    public class PersonalGuidancePersonDataManager
    {
        #region Methods

        /// <summary>
        /// The empty object created first is overwritten by the data layer's result for this id,
        /// which is what gets returned.
        /// </summary>
        public static PersonalGuidancePersonData GetData(int intGuidancePersonId)
        {
            PersonalGuidancePersonData columnEditGuidancePersonData = new PersonalGuidancePersonData();
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalGuidancePersonDataDL objDL = new PersonalGuidancePersonDataDL())
            {
                columnEditGuidancePersonData = objDL.GetData(intGuidancePersonId);
            }

            // Conditional release: only a true flag from GetConnection leads to DisposeConnection,
            // and only after the data-layer object is gone.
            if (boolCreateConnection)
            {
                DBService.DisposeConnection();
            }

            return columnEditGuidancePersonData;
        }
        /// <summary>
        /// Identical to the id overload except that the name is passed through as the lookup key.
        /// </summary>
        public static PersonalGuidancePersonData GetData(string name)
        {
            PersonalGuidancePersonData columnEditGuidancePersonData = new PersonalGuidancePersonData();
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalGuidancePersonDataDL objDL = new PersonalGuidancePersonDataDL())
            {
                columnEditGuidancePersonData = objDL.GetData(name);
            }

            if (boolCreateConnection)
            {
                DBService.DisposeConnection();
            }

            return columnEditGuidancePersonData;
        }
        /// <summary>
        /// Hands pGroupCode and the record to the data layer's Save and returns its result.
        /// </summary>
        public static PersonalGuidancePersonData Save(string pGroupCode, PersonalGuidancePersonData rPersonalGuidancePersonData)
        {
            PersonalGuidancePersonData ret = new PersonalGuidancePersonData();
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalGuidancePersonDataDL objDL = new PersonalGuidancePersonDataDL())
            {
                ret = objDL.Save(pGroupCode, rPersonalGuidancePersonData);
            }

            if (boolCreateConnection)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }

        #region 名寄せデータコンボ生成

        /// <summary>
        /// The combo box is populated in place by the data layer; this method returns nothing.
        /// </summary>
        public static void SetGuidancePersonDataToCbo(ClassicComboBox combo)
        {
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalGuidancePersonDataDL objDL = new PersonalGuidancePersonDataDL())
            {
                objDL.SetGuidancePersonDataToCbo(combo);
            }

            if (boolCreateConnection)
            {
                DBService.DisposeConnection();
            }
        }

        #endregion

        #endregion
    }
}
