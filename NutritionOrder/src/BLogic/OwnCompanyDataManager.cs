/*
 * Loads and saves the company profile for a group through OwnCompanyDataDL. Each operation is
 * wrapped in DBService.GetConnection and a DisposeConnection that runs only when GetConnection
 * returned true.
 */
using NutritionService.Classes;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;

namespace NutritionOrder.BLogic
{
    // 自社情報データ取得Class
    public class OwnCompanyDataManager
    {
        //--------------------------------------------------------------
        //  6.1.1 Y 自社情報データ取得メソッド
        //--------------------------------------------------------------
        public static OwnCompanyData GetItem(string pGroupCode)
        {
            OwnCompanyData lists = new OwnCompanyData{ };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OwnCompanyDataDL())
            {
                // The returned object is the data layer's, replacing the empty OwnCompanyData made
                // above.
                lists = DL.GetItem(pGroupCode);
            }

            if (IsOpen)
            {
                DBService.DisposeConnection();
            }

            return lists;
        }

        //--------------------------------------------------------------
        //  6.1.2 Y 自社情報データ保存メソッド
        //--------------------------------------------------------------
        public static OwnCompanyData SaveData(string pGroupCode, OwnCompanyData rOwnCompanyData)
        {
            OwnCompanyData lists = new OwnCompanyData { };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OwnCompanyDataDL())
            {
                // The caller's rOwnCompanyData goes to the data layer as given, and the object the
                // data layer returns, not the argument, is passed back to the caller.
                lists = DL.SaveData(pGroupCode, rOwnCompanyData);
            }

            if (IsOpen)
            {
                DBService.DisposeConnection();
            }

            return lists;
        }
    }
}
