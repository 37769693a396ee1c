/*
 * Service methods for food guide master records: reading the full list, and saving either one
 * record or a whole list through FoodGuideMasterDL. Each call takes the connection from
 * DBService.GetConnection and disposes it afterwards only when that call returned true.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    public class FoodGuideMasterManager
    {

        public static List<FoodGuideMaster> GetList()
        {
            List<FoodGuideMaster> rList = new List<FoodGuideMaster>();

            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGuideMasterDL fgmDL = new FoodGuideMasterDL())
            {

                rList = fgmDL.GetList();
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return rList;
        }
        /// <summary>
        /// Saves a single record through the same FoodGuideMasterDL.Save name as the list overload;
        /// the argument type selects the overload.
        /// </summary>
        public static Boolean Save000(FoodGuideMaster rFoodGuideMaster)
        {
            Boolean bflg = false;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGuideMasterDL fgmDL = new FoodGuideMasterDL())
            {

                bflg = fgmDL.Save(rFoodGuideMaster);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return bflg;
        }

        /// <summary>
        /// FoodGuideData　→　FoodGuideMasterを作る。
        /// </summary>
        /// <param name="rFoodGuideMasterList"></param>
        /// <returns></returns>
        public static Boolean Save(List<FoodGuideMaster> rFoodGuideMasterList)
        {
            Boolean bflg = false;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGuideMasterDL fgmDL = new FoodGuideMasterDL())
            {

                // The whole list goes to the data layer in one call, so every record is saved
                // under one connection.
                bflg = fgmDL.Save(rFoodGuideMasterList);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return bflg;
        }
    }
}
