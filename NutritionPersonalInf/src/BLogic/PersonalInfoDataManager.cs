/*
 * Every method here runs personal info reads, searches, saves and combo filling through the same
 * steps. It asks DBService.GetConnection for a connection and creates a PersonalInfoDataDL in a
 * using block. It then passes the arguments straight to the matching data-layer method, and calls
 * DisposeConnection only if GetConnection returned true. The methods are static and keep no state
 * of their own; the only thing they share is whatever connection DBService holds.
 */
using System.Collections.Generic;

namespace NutritionPersonalInf.BLogic
{
    public class PersonalInfoDataManager
    {
        /// <summary>
        /// PersonalInfoData Get 
        /// </summary>
        /// <param name="name"></param>
        public static NutritionPersonalInf.BObject.PersonalInfoData GetData(string name)
        {
            // This empty instance is overwritten by the data layer's result, so callers get
            // exactly what PersonalInfoDataDL.GetData returns.
            NutritionPersonalInf.BObject.PersonalInfoData rPersonalInfoData = new BObject.PersonalInfoData();

            // The flag decides whether this method releases the connection at the end; when it is
            // false, the connection is not touched here.
            bool IsOpen = NutritionService.Classes.DBService.GetConnection();


            // The using block disposes the data-layer object before the connection is released, so
            // it is finished before DisposeConnection runs.
            using (NutritionPersonalInf.DLayer.PersonalInfoDataDL r = new DLayer.PersonalInfoDataDL())
            {
                rPersonalInfoData = r.GetData(name);
            }

            // DisposeConnection runs only when GetConnection reported true.
            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rPersonalInfoData;
        }

        /// <summary>
        /// PersonalInfoData Get 
        /// </summary>
        /// <param name="name"></param>
        public static List<NutritionPersonalInf.BObject.PersonalInfoData> GetSearchData(string name)
        {
            // The empty list is replaced by the list the data layer returns for this search name.
            List<NutritionPersonalInf.BObject.PersonalInfoData> rPersonalInfoDatas = new List<BObject.PersonalInfoData>();

            bool IsOpen = NutritionService.Classes.DBService.GetConnection();


            using (NutritionPersonalInf.DLayer.PersonalInfoDataDL r = new DLayer.PersonalInfoDataDL())
            {
                rPersonalInfoDatas = r.GetSearchData(name);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rPersonalInfoDatas;
        }

        /// <summary>
        /// PersonalInfoData Get 
        /// </summary>
        /// <param name="intPersonalID"></param>
        public static NutritionPersonalInf.BObject.PersonalInfoData GetData(int intPersonalID)
        {
            // Same sequence as the name overload, but keyed by the numeric personal ID.
            NutritionPersonalInf.BObject.PersonalInfoData rPersonalInfoData = new BObject.PersonalInfoData();

            bool IsOpen = NutritionService.Classes.DBService.GetConnection();


            using (NutritionPersonalInf.DLayer.PersonalInfoDataDL r = new DLayer.PersonalInfoDataDL())
            {
                rPersonalInfoData = r.GetData(intPersonalID);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rPersonalInfoData;
        }

        /// <summary>
        /// PersonalInfoData DataTable Get 
        /// </summary>
        public static NutritionPersonalInf.BObject.PersonalInfoData GetDataTable()
        {
            // Despite the method's name, the result is a single PersonalInfoData, whatever the
            // data layer's GetDataTable builds.
            NutritionPersonalInf.BObject.PersonalInfoData rPersonalInfoData = new BObject.PersonalInfoData();

            bool IsOpen = NutritionService.Classes.DBService.GetConnection();


            using (NutritionPersonalInf.DLayer.PersonalInfoDataDL r = new DLayer.PersonalInfoDataDL())
            {
                rPersonalInfoData = r.GetDataTable();
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return rPersonalInfoData;
        }

        /// <summary>
        /// PersonalInfoData Save 
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rPersonalInfoData"></param>
        public static NutritionPersonalInf.BObject.PersonalInfoData Save(string pGroupCode, NutritionPersonalInf.BObject.PersonalInfoData rPersonalInfoData)
        {
            // The value returned is the data layer's Save result, not necessarily the instance
            // passed in, so callers should use the return value.
            NutritionPersonalInf.BObject.PersonalInfoData personalInfoData = new BObject.PersonalInfoData();

            bool IsOpen = NutritionService.Classes.DBService.GetConnection();

            using (NutritionPersonalInf.DLayer.PersonalInfoDataDL r = new DLayer.PersonalInfoDataDL())
            {
                // The group code and record go through unchanged; this layer adds no checks of its
                // own.
                personalInfoData = r.Save(pGroupCode, rPersonalInfoData);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return personalInfoData;
        }

        /// <summary>
        /// PersonalInfoData SetPersonalInfoDataToCbo 
        /// </summary>
        /// <param name="combo"></param>
        public static void SetPersonalInfoDataToCbo(GrapeCity.Win.Input.Interop.ClassicComboBox combo)
        {

            // Nothing is returned; the data layer fills the combo box passed in, and the
            // connection is handled as in the getters.
            bool IsOpen = NutritionService.Classes.DBService.GetConnection();

            using (NutritionPersonalInf.DLayer.PersonalInfoDataDL r = new DLayer.PersonalInfoDataDL())
            {
                r.SetPersonalInfoDataToCbo(combo);
            }

            if (IsOpen)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
        }

    }
}
