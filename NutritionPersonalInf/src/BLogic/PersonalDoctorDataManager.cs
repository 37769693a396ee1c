/*
 * Static entry points for doctor records. Each method gets a connection from DBService and
 * delegates the lookup, save or combo fill to a PersonalDoctorDataDL, which is disposed when its
 * using block ends. It then calls DisposeConnection only if GetConnection returned true. The two
 * GetData overloads differ only in the key passed through: an int id or a name.
 */
using System.Data;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.DLayer;
using NutritionService.Classes;
using GrapeCity.Win.Input.Interop;

namespace NutritionPersonalInf.BLogic
{
    public class PersonalDoctorDataManager
    {
        #region Methods

        /// <summary>
        /// The preset empty object is replaced by the data layer's result, so callers get exactly
        /// what PersonalDoctorDataDL.GetData returns for this id.
        /// </summary>
        public static PersonalDoctorData GetData(int intDoctorId)
        {
            PersonalDoctorData columnEditDoctorData = new PersonalDoctorData();
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalDoctorDataDL objDL = new PersonalDoctorDataDL())
            {
                columnEditDoctorData = objDL.GetData(intDoctorId);
            }

            // This runs after the data-layer object is disposed, so the connection is released
            // only once the data layer is done with it. A false flag leaves the connection
            // untouched.
            if (boolCreateConnection)
            {
                DBService.DisposeConnection();
            }

            return columnEditDoctorData;
        }
        public static PersonalDoctorData GetData(string name)
        {
            PersonalDoctorData columnEditDoctorData = new PersonalDoctorData();
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalDoctorDataDL objDL = new PersonalDoctorDataDL())
            {
                columnEditDoctorData = objDL.GetData(name);
            }

            if (boolCreateConnection)
            {
                DBService.DisposeConnection();
            }

            return columnEditDoctorData;
        }
        /// <summary>
        /// pGroupCode and the record go to the data layer unchanged, and the object its Save
        /// returns is handed back.
        /// </summary>
        public static PersonalDoctorData Save(string pGroupCode, PersonalDoctorData rPersonalDoctorData)
        {
            PersonalDoctorData ret = new PersonalDoctorData();
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalDoctorDataDL objDL = new PersonalDoctorDataDL())
            {
                ret = objDL.Save(pGroupCode, rPersonalDoctorData);
            }

            if (boolCreateConnection)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }

        #region 名寄せデータコンボ生成

        /// <summary>
        /// The combo box is filled in place through the data layer, and nothing is returned.
        /// </summary>
        public static void SetDoctorDataToCbo(ClassicComboBox combo)
        {
            bool boolCreateConnection = DBService.GetConnection();

            using (PersonalDoctorDataDL objDL = new PersonalDoctorDataDL())
            {
                objDL.SetDoctorDataToCbo(combo);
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
