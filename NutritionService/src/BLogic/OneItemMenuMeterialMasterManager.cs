/*
 * Wraps each query or update on one-item menu material records in the same connection bracket.
 * Each method asks DBService for a connection, creates a OneItemMenuMeterialMasterDL inside a
 * using block, and forwards its arguments to one data layer method. It then calls
 * DBService.DisposeConnection only when GetConnection returned true. The class keeps no state of
 * its own and any shared connection state is held by DBService, so each static method stands
 * alone. Results come back from the data layer unchanged, whether a record, a list, a count, an
 * id, a flag or a weight.
 */
using System.Collections.Generic;
using NutritionService.Classes;
using NutritionService.DLayer;
using NutritionService.BObject;

namespace NutritionService.BLogic
{
    /// <summary>
    /// OneItemMenuMeterialMaster manager
    /// </summary>
    public class OneItemMenuMeterialMasterManager
    {
        /// <summary>
        /// Get data item by OneItemMenuMaterialMasterId
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="OneItemMenuMaterialMasterId"></param>
        /// <returns></returns>
        public static OneItemMenuMeterialMaster GetItem(string pGroupCode, int OneItemMenuMaterialMasterId)
        {
            // This stays null only if the data layer returns null, because the call below
            // overwrites it on every path that reaches the return.
            OneItemMenuMeterialMaster oneItemMenuMeterialMaster = null;

            // The flag returned here decides whether this method releases the connection later.
            // When GetConnection returns true, both GetConnection and DisposeConnection run. When
            // it returns false, only GetConnection runs.
            bool hasConnection = DBService.GetConnection();
            // The using block disposes the data layer object as soon as its call returns or
            // throws, which is before the connection step below.
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                oneItemMenuMeterialMaster = oD.GetItem(pGroupCode, OneItemMenuMaterialMasterId);
            }
            // There is no try/finally here. If the data layer call throws, the exception leaves
            // the method before this check and DisposeConnection is not reached.
            if (hasConnection)
            {
                // This runs only after the using block has already disposed the data layer object,
                // so no data layer work is pending when the connection is released.
                DBService.DisposeConnection();
            }

            return oneItemMenuMeterialMaster;
        }

        /// <summary>
        /// Save data.
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="oneItemMenuMeterialMaster"></param>
        /// <returns></returns>
        public static int Save(string pGroupCode, OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            // Zero is only the starting value, because the data layer's integer replaces it on
            // every path that returns.
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                // The integer the data layer reports for this save is returned to the caller
                // unchanged.
                result = oD.Save(pGroupCode, oneItemMenuMeterialMaster);
            }
            if (hasConnection)
            {
                // The same rule applies as in GetItem: with a false flag, the connection is left
                // as it is.
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Save data.
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="Id"></param>
        /// <param name="oneItemMenuMeterialMaster"></param>
        /// <returns></returns>
        public static int Save(string pGroupCode, int Id, OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                // Unlike the two-argument overload, this one passes Id to the data layer as a
                // separate argument alongside the record object.
                result = oD.Save(pGroupCode, Id, oneItemMenuMeterialMaster);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// This uses the same bracket as Save, but routes the record to the data layer's
        /// SaveItemMenuMeterialCSV method instead of Save.
        /// </summary>
        public static int SaveItemMenuMeterialMasterCSV(string pGroupCode, OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                result = oD.SaveItemMenuMeterialCSV(pGroupCode, oneItemMenuMeterialMaster);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// ItemMenuDetail Get
        /// </summary>
        /// <returns></returns>
        public static List<OneItemMenuMeterialMaster> GetListDetail(string pGroupCode)
        {
            // This empty list is replaced by the data layer's result, so callers get exactly what
            // GetListDetail returns rather than this instance.
            List<OneItemMenuMeterialMaster> listOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                listOneItemMenuMeterialMaster = oD.GetListDetail(pGroupCode);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return listOneItemMenuMeterialMaster;
        }

        /// <summary>
        /// ItemMenuDetail Get
        /// </summary>
        /// <returns></returns>
        public static List<OneItemMenuMeterialMaster> GetListDetail(string pGroupCode, int oneItemMenuMasterID)
        {
            // This narrows the detail query by oneItemMenuMasterID and otherwise matches the
            // overload that takes only the group code.
            List<OneItemMenuMeterialMaster> listOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                listOneItemMenuMeterialMaster = oD.GetListDetail(pGroupCode, oneItemMenuMasterID);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return listOneItemMenuMeterialMaster;
        }

        /// <summary>
        /// SearchOneMenuMeterialMaster
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="Qry"></param>
        /// <returns></returns>
        public static int SearchOneMenuMeterialMaster(string pGroupCode, string Qry)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                // Qry is handed to GetIDByCondition as it is, and the integer it yields is
                // returned without any checks in this method.
                result = oD.GetIDByCondition(pGroupCode, Qry);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// GetIngredientName
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="FoodNumber"></param>
        /// <param name="FoodName"></param>
        /// <returns></returns>
        public static int GetIngredientName(string pGroupCode, string FoodNumber, string FoodName)
        {
            // This returns an integer from the data layer rather than a name, after forwarding
            // both FoodNumber and FoodName.
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                result = oD.GetIngredientName(pGroupCode, FoodNumber, FoodName);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// GetIngredientNameUpdate
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="FoodNumber"></param>
        /// <param name="OldFoodName"></param>
        /// <param name="NewFoodName"></param>
        /// <returns></returns>
        public static bool GetIngredientNameUpdate(string pGroupCode, string FoodNumber, string OldFoodName, string NewFoodName)
        {
            // False is only the starting value, because the data layer's boolean overwrites it on
            // every path that returns.
            bool result = false;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                // The data layer receives both the old and the new food name for FoodNumber, and
                // its boolean result is returned unchanged.
                result = oD.GetIngredientNameUpdate(pGroupCode, FoodNumber, OldFoodName, NewFoodName);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="MaterialMasterID"></param>
        /// <returns></returns>
        public static int Delete(string pGroupCode, int MaterialMasterID)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                // This removes a record by MaterialMasterID within the group, and the integer
                // result comes straight from the data layer.
                result = oD.Delete(pGroupCode, MaterialMasterID);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// DeleteByMenuMasterID
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="MenuMasterID"></param>
        /// <returns></returns>
        public static bool DeleteByMenuMasterID(string pGroupCode, int MenuMasterID)
        {
            bool result = false;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                // The deletion is keyed on the menu master id instead of a single material id, and
                // it returns a boolean rather than an integer.
                result = oD.DeleteByMenuMasterID(pGroupCode, MenuMasterID);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// GetCount
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="MenuMasterID"></param>
        /// <returns></returns>
        public static int GetCount(string pGroupCode, int MenuMasterID)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                // The count is scoped by both the group code and MenuMasterID.
                result = oD.GetCount(pGroupCode, MenuMasterID);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// GetScrapagedWeight0
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="FoodId"></param>
        /// <param name="Weight"></param>
        /// <returns></returns>
        public static double GetScrapagedWeight0(string pGroupCode, int FoodId, double Weight)
        {
            double result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                // This overload makes exactly the same data layer call as GetScrapagedWeight
                // below, passing only FoodId and Weight.
                result = oD.GetScrapagedWeight(FoodId, Weight);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// GetScrapagedWeight0
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="FoodNumber"></param>
        /// <param name="Weight"></param>
        /// <returns></returns>
        public static double GetScrapagedWeight0(string pGroupCode, string FoodNumber, double Weight)
        {
            double result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                // The string overload reaches a different data layer method, GetScrapagedWeight0,
                // and is keyed by FoodNumber instead of a numeric food id.
                result = oD.GetScrapagedWeight0(FoodNumber, Weight);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// GetScrapagedWeight
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="FoodId"></param>
        /// <param name="Weight"></param>
        /// <returns></returns>
        public static double GetScrapagedWeight(string pGroupCode, int FoodId, double Weight)
        {
            double result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                // Only FoodId and Weight reach the data layer, which supplies the double returned
                // here.
                result = oD.GetScrapagedWeight(FoodId, Weight);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// This uses the same bracket as the other methods and returns the data layer's list for
        /// one oneItemMenuMasterId.
        /// </summary>
        public static List<OneItemMenuMeterialMaster> GetList(string pGroupCode, int oneItemMenuMasterId)
        {
            List<OneItemMenuMeterialMaster> collection = new List<OneItemMenuMeterialMaster>();

            // As in GetItem, a true flag here means DisposeConnection is called once the list has
            // been fetched.
            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                collection = oD.GetList(pGroupCode, oneItemMenuMasterId);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return collection;
        }

        public static int GetAllergyKbn(string pGroupCode, int OneItemMenuMasterID)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneItemMenuMeterialMasterDL oD = new OneItemMenuMeterialMasterDL())
            {
                // The allergy value is looked up for OneItemMenuMasterID and returned exactly as
                // the data layer gives it.
                result = oD.GetAllergyKbn(pGroupCode, OneItemMenuMasterID);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;

        }
    }
}
