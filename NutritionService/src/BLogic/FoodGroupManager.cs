/*
 * Business-layer entry points for food groups, all delegated to FoodGroupDL: listing, lookup by
 * id, listing by a group code, name search, and insert, update and delete. The unfiltered list is
 * cached in NMService.isFoodGroup. GetList fills that cache on demand, and the three write methods
 * empty it so the next GetList reads the table again. Each method takes the connection through
 * DBService.GetConnection and disposes it only when that call returned true.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    public class FoodGroupManager
    {
        public static List<FoodGroup> GetList()
        {
            List<FoodGroup> FGList = new List<FoodGroup>();
            // An empty cache is read as "not loaded yet". If the table has no rows, the cache
            // stays empty and every call queries again.
            if (NMService.isFoodGroup.Count == 0)
            {
                bool isTemporaryCon = DBService.GetConnection();
                using (FoodGroupDL fgdl = new FoodGroupDL())
                {
                    NMService.isFoodGroup = fgdl.GetList();
                }
                if (isTemporaryCon)
                {
                    DBService.DisposeConnection();
                }
            }
            // The cached items are copied into a fresh list, so callers can add or remove entries
            // without changing the shared cache; the elements themselves are added as they are,
            // not cloned.
            foreach (FoodGroup fItem in NMService.isFoodGroup)
            {
                FGList.Add(fItem);
            }
            return FGList;
        }
        public static List<FoodGroup> GetKbnGroupNameLists(String pGroupCode)
        {
            List<FoodGroup> rValue = new List<FoodGroup>();

            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGroupDL fgdl = new FoodGroupDL())
            {
                rValue = fgdl.GetKbnGroupNameLists(pGroupCode);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return rValue;
        }
        public static List<FoodGroup> GetLists(String pGroupCode, int GropuId)
        {
            List<FoodGroup> rvalue = new List<FoodGroup>();

            bool isTemporaryCon = DBService.GetConnection();
            // The query runs only for a GropuId of zero or below. Any positive id returns the
            // empty list, though the connection is still taken and released.
            if (GropuId <= 0)
            {
                using (FoodGroupDL fgdl = new FoodGroupDL())
                {
                    rvalue = fgdl.GetLists(pGroupCode);
                }
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return rvalue;

        }

        /// <summary>
        /// Insert, Update and Delete clear NMService.isFoodGroup, so GetList reloads the groups
        /// after a change.
        /// </summary>
        public static bool Insert(FoodGroup Fgroup)
        {
            bool bFlg = false;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGroupDL fgdl = new FoodGroupDL())
            {
                bFlg = fgdl.Add(Fgroup);
                // The cache is cleared whether or not Add succeeded, so the next GetList reloads
                // either way.
                NMService.isFoodGroup.Clear();
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return bFlg;
        }
        public static bool Update(FoodGroup Fgroup)
        {
            bool bFlg = false;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGroupDL fgdl = new FoodGroupDL())
            {
                bFlg = fgdl.Update(Fgroup);
                NMService.isFoodGroup.Clear();
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return bFlg;
        }
        public static bool Delete(String pGroupCode, int GroupID)
        {
            bool bFlg = false;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGroupDL fgdl = new FoodGroupDL())
            {
                // Both the group code and the id go to the data layer, and the cache is emptied
                // afterwards exactly as in Insert.
                bFlg = fgdl.Delete(pGroupCode, GroupID);
                NMService.isFoodGroup.Clear();
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return bFlg;
        }

        public static bool Search(String FGName)
        {
            bool bFlg = false;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGroupDL fgdl = new FoodGroupDL())
            {
                // Returns the data layer's boolean for the given name; FoodGroupDL decides what
                // counts as a match.
                bFlg = fgdl.Search(FGName);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return bFlg;
        }

        public static FoodGroup GetItem(int FoodGroupID)
        {
            FoodGroup rValue = null;

            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGroupDL fgdl = new FoodGroupDL())
            {
                rValue = fgdl.GetItem(FoodGroupID);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return rValue;
        }

        /// <summary>
        /// Unlike the parameterless GetList, this overload bypasses NMService.isFoodGroup and
        /// queries the data layer on every call.
        /// </summary>
        public static List<FoodGroup> GetList(int FoodGroupID)
        {
            List<FoodGroup> rValue = new List<FoodGroup>();
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGroupDL fgdl = new FoodGroupDL())
            {
                rValue = fgdl.GetList(FoodGroupID);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return rValue;
        }
    }
}
