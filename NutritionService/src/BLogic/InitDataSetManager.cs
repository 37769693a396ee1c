/*
 * Registers the initial data set for a group code through one call to InitDataSetDL. The call is
 * wrapped in a DBService connection that is released only when GetConnection returned true, and
 * the data layer's success flag is returned.
 */
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    public class InitDataSetManager
    {
        /// <summary>
        /// 初期データ登録
        /// </summary>
        /// <returns>True　ｾｯﾄ完了、False　ｾｯﾄ失敗</returns>

        public static bool SetInitData(string pGroupCode)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (InitDataSetDL DLayer = new InitDataSetDL())
            {
                flgSet = DLayer.SetInitData(pGroupCode);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
    }
}
