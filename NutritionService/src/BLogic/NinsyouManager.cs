/*
 * Sets an authentication value for a user id through NinsyouDL. Unlike the other managers, it
 * brackets the call with DBNinsyou rather than DBService, releasing only when
 * DBNinsyou.GetConnection returned true.
 */
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    public class NinsyouManager
    {
        public static bool SetNinsyu(string pUsersId, int Use)
        {
            bool flgSet = false;
            bool isOpen = DBNinsyou.GetConnection();
            using (NinsyouDL DLayer = new NinsyouDL())
            {
                flgSet = DLayer.SetNinsyu(pUsersId, Use);
            }
            if (isOpen == true)
            {
                DBNinsyou.DisposeConnection();
            }
            return flgSet;
        }
    }
}
