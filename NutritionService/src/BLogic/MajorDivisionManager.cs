/*
 * Returns the full list of major divisions from MajorDivisionDL, inside a DBService connection
 * that is released only when GetConnection returned true. The empty list created first is replaced
 * by the data layer's result.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    public class MajorDivisionManager
    {
        #region 取得
        public static List<MajorDivision> GetList()
        {
            List<MajorDivision> closureList = new List<MajorDivision>();
            bool isOpen = DBService.GetConnection();
            using (MajorDivisionDL DLayer = new MajorDivisionDL())
            {
                closureList = DLayer.GetList();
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
