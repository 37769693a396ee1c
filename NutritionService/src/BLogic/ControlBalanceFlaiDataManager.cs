/*
 * Saves, reads and deletes ControlBalanceFlailData through ControlBalanceFlailDataDL. Delete and
 * GetBalanceData take no key, so what they touch is chosen entirely by the data layer. Each method
 * brackets one data-layer call with DBService.GetConnection and, if that returned true,
 * DisposeConnection.
 */
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    public class ControlBalanceFlaiDataManager
    {
        #region Save
        public static bool Save(ControlBalanceFlailData BalanceData)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (ControlBalanceFlailDataDL dal = new ControlBalanceFlailDataDL())
            {
                // The data layer's bool is returned unchanged; nothing here checks BalanceData for
                // null first.
                result = dal.Save(BalanceData);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        #endregion

        #region Delete
        /// <summary>
        ///　削除
        /// </summary>
        /// <returns>成功（true）否（false）</returns>
        public static bool Delete()
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (ControlBalanceFlailDataDL dal = new ControlBalanceFlailDataDL())
            {
                // Takes no key, so the scope of this delete is decided entirely inside
                // ControlBalanceFlailDataDL.
                result = dal.Delete();
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        #endregion

        public static ControlBalanceFlailData GetBalanceData()
        {
            // The method returns exactly what GetBalanceData yields, null included.
            ControlBalanceFlailData balance = null;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (ControlBalanceFlailDataDL dal = new ControlBalanceFlailDataDL())
            {
                balance = dal.GetBalanceData();
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return balance;
        }
    }
}
