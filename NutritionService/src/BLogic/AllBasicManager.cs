/*
 * Loads the AllBasic record through AllBasicDL. It opens the shared DBService connection first and
 * closes it afterward only when GetConnection returned true.
 */
using NutritionService.DLayer;
using NutritionService.Classes;
using NutritionService.BObject;

namespace NutritionService.BLogic
{
    public class AllBasicManager
    {
        public static AllBasic GetBasic()
        {
            AllBasic alldat = null;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (AllBasicDL dal = new AllBasicDL())
            {
                alldat = dal.GetAllBasic();
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return alldat;
        }
    }
}
