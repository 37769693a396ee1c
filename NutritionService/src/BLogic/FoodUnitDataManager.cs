using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    /// <summary>
    /// 食品単位: static wrapper over FoodUnitDataDL that shares the caller's connection if one is open and
    /// otherwise opens and closes its own.
    /// </summary>
    public class FoodUnitDataManager
    {
        /// <summary>The calories of the materials totalled per food unit (index = FoodUnitMasterID - 1), in base units.</summary>
        public static List<double> GetValue(List<OneItemMenuMeterialMaster> rOneItemMenuMeterialMaster)
        {
            List<double> rList;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodUnitDataDL fudDL = new FoodUnitDataDL())
            {
                rList = fudDL.GetValue(rOneItemMenuMeterialMaster);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return rList;
        }
    }
}
