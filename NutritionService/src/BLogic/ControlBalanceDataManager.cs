using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    public class ControlBalanceDataManager
    {
        #region Save
        /// <summary>
        /// 栄養バランス判定参考情報を保存する
        /// </summary>
        /// <returns>成功（true）否（false）</returns>
        public static bool Save(ControlBalanceData BalanceData)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (ControlBalanceDataDL dal = new ControlBalanceDataDL())
            {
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

            using (ControlBalanceDataDL dal = new ControlBalanceDataDL())
            {
                result = dal.Delete();
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        #endregion

        /// <summary>
        /// 栄養バランス判定参考情報を取得する（無ければ null）
        /// </summary>
        public static ControlBalanceData GetBalanceData()
        {
            ControlBalanceData balance = null;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (ControlBalanceDataDL dal = new ControlBalanceDataDL())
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
