/*
 * Returns the minor divisions for one major division id from MinorDivisionDL, inside a DBService
 * connection that is released only when GetConnection returned true. The id is forwarded
 * unchanged, and the pre-built empty list is replaced by the result.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;


namespace NutritionService.BLogic
{
    public class MinorDivisionManager
    {
        #region 取得
        public static List<MinorDivision> GetList(int majorDivisionId)
        {
            bool isOpen = DBService.GetConnection();
            List<MinorDivision> closureList = new List<MinorDivision>();
            using (MinorDivisionDL DLayer = new MinorDivisionDL())
            {
                closureList = DLayer.GetList(majorDivisionId);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return closureList;

        }

        #endregion
    }
}
