/*
 * Static entry points for facilities-name records, built on the same pattern as the other
 * managers. Each method obtains a DBService connection and delegates to a
 * PersonalFacilitiesNameDataDL that is disposed at the end of its using block. It then calls
 * DisposeConnection only when GetConnection reported true. Lookups by id or by name, saving, and
 * filling a combo box all follow this order: connect, call the data layer, dispose it, then
 * conditionally release the connection.
 */
using System.Data;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.DLayer;
using NutritionService.Classes;
using GrapeCity.Win.Input.Interop;

namespace NutritionPersonalInf.BLogic
{
    public class PersonalFacilitiesNameDataManager
    {
        #region Methods

        /// <summary>
        /// The data layer's lookup result for the numeric id replaces the empty object created
        /// first, and that result is returned.
        /// </summary>
        public static PersonalFacilitiesNameData GetData(int intFacilitiesNameId)
        {
            PersonalFacilitiesNameData columnEditFacilitiesNameData = new PersonalFacilitiesNameData();
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalFacilitiesNameDataDL objDL = new PersonalFacilitiesNameDataDL())
            {
                columnEditFacilitiesNameData = objDL.GetData(intFacilitiesNameId);
            }

            // Release happens only after the using block has disposed the data-layer object. When
            // GetConnection returned false, the connection is not disposed here.
            if (boolCreateConnection)
            {
                DBService.DisposeConnection();
            }

            return columnEditFacilitiesNameData;
        }
        /// <summary>
        /// Same flow as the id overload, but the name string is the key passed to the data layer.
        /// </summary>
        public static PersonalFacilitiesNameData GetData(string name)
        {
            PersonalFacilitiesNameData columnEditFacilitiesNameData = new PersonalFacilitiesNameData();
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalFacilitiesNameDataDL objDL = new PersonalFacilitiesNameDataDL())
            {
                columnEditFacilitiesNameData = objDL.GetData(name);
            }

            if (boolCreateConnection)
            {
                DBService.DisposeConnection();
            }

            return columnEditFacilitiesNameData;
        }
        /// <summary>
        /// Forwards pGroupCode and the record as given and returns whatever object
        /// PersonalFacilitiesNameDataDL.Save produces.
        /// </summary>
        public static PersonalFacilitiesNameData Save(string pGroupCode, PersonalFacilitiesNameData rPersonalFacilitiesNameData)
        {
            PersonalFacilitiesNameData ret = new PersonalFacilitiesNameData();
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalFacilitiesNameDataDL objDL = new PersonalFacilitiesNameDataDL())
            {
                ret = objDL.Save(pGroupCode, rPersonalFacilitiesNameData);
            }

            if (boolCreateConnection)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }

        #region 名寄せデータコンボ生成

        /// <summary>
        /// Fills the passed combo box in place; the data layer decides its contents.
        /// </summary>
        public static void SetFacilitiesNameDataToCbo(ClassicComboBox combo)
        {
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalFacilitiesNameDataDL objDL = new PersonalFacilitiesNameDataDL())
            {
                objDL.SetFacilitiesNameDataToCbo(combo);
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
