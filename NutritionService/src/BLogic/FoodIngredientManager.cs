/*
 * Static pass-through layer between callers and the food-composition data-access classes. Most
 * methods ask DBService for a connection, make one or more calls on a short-lived FoodIngredientDL
 * (or the Tomato, Fatty, Amino and Car DL classes) disposed by using, and then dispose the
 * connection only if GetConnection returned true. Because nested calls follow the same flag rule,
 * the menu-level methods can call GetList and GetItem while they already hold a connection. Menu
 * data flows from day to meal to dish to material: GetList flattens the ingredient records at each
 * level, and the GetItems overloads pass that flat list to the data layer, which fills the
 * nutrient records given by ref. Two methods build a quoted SQL IN list from food numbers before
 * they call the data layer.
 */
using System;
using System.Collections.Generic;
using System.Data;

using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    /// <summary>
    /// The class declares no fields, so the methods share no state of their own and can be called
    /// in any order; the only shared resource is the connection handled through DBService.
    /// </summary>
    public class FoodIngredientManager
    {
        /// <summary>
        /// 廃棄率マスタより、廃棄率データの取得
        /// </summary>
        /// <param name="strFoodCode">食品標準コード</param>
        /// <returns></returns>
        public static double GetScrappage(string strFoodCode)
        {
            // Stays 0 only if the data layer call does not assign it; otherwise the data layer's
            // value is returned unchanged.
            double value = 0;

            // The flag acts as ownership: this method disposes the connection only when the flag
            // is true, so a connection already held by an outer caller is left for that caller to
            // close.
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // The data layer object is disposed by using before the connection is released, so
                // the connection outlives every data object made in this method.
                value = foodIngredient.GetScrappage(strFoodCode);
            }

            // Same ownership rule as above; when the flag is false the connection stays open after
            // this method returns.
            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        /// <summary>
        /// This reads the weight-change value for the code through the data layer's scrappage-rate
        /// lookup.
        /// </summary>
        public static double GetweightchangeFlag(string strFoodCode)
        {
            // Receives the weight-change output of the data layer call, and this is the value the
            // method returns.
            double value = 0;
            // Filled by the same call but then discarded; GetScrappageRate below returns both
            // rates to a caller that needs the scrappage rate too.
            double scrappageRate = 0;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // The data layer's own return value is ignored here; only the two ref outputs are
                // used.
                foodIngredient.GetScrappageRate(ref scrappageRate, ref value, strFoodCode);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        /// <summary>
        /// 食品成分表データを「並び順絵」で整列し、指定の食品群で絞込みを行う
        /// </summary>
        /// <param name="strFoodGroup"></param>
        /// <returns></returns>
        public static List<FoodIngredient> GetList(string strFoodGroup)
        {
            List<FoodIngredient> value = null;
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // The food group string goes to the data layer unchanged, so any filtering or
                // ordering happens there.
                value = foodIngredient.GetIngradientList(strFoodGroup);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        /// <summary>
        /// 食品成分表データを処理
        /// </summary>
        /// <param name="foodID"></param>
        /// <returns></returns>
        public static FoodIngredient GetItem(int foodID)
        {
            // Delegates with getIngredientRecords false, so only the base record is loaded and
            // FdIngTomato, FdIngFatty, FdIngAmino and FdIngCar are not filled by this call.
            return GetItem(foodID, false);
        }

        public static DataTable GetData()
        {
            // Returns the DataTable built by the data layer as is; null is returned only if that
            // call returns null.
            DataTable value = null;
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                value = foodIngredient.GetData();
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static List<FoodIngredient> GetItemAll(List<string> foodNumberList)
        {
            // Collects the food numbers as a parenthesised, comma-separated SQL list of quoted
            // literals for the data layer's GetItemAll.
            string strFoodNumber = "";
            // Starts as an empty list, so a caller that passes no food numbers gets an empty list
            // back, not null.
            List<FoodIngredient> value = new List<FoodIngredient>();
            foreach (string s in foodNumberList)
            {
                // The first element opens the parenthesis; each later one is appended after a
                // comma.
                if (strFoodNumber.Length == 0)
                {
                    strFoodNumber = "('" + (s ?? "").Replace("'", "''") + "'";
                }
                else
                {
                    strFoodNumber = strFoodNumber + ", '" + (s ?? "").Replace("'", "''") + "'";
                }
            }

            // With an empty input list, no connection is opened and no query is run.
            if (strFoodNumber.Length > 0)
            {
                // Closes the list, giving a string of the form ('a', 'b').
                strFoodNumber = strFoodNumber + ")";

                bool blnOpenConnection = DBService.GetConnection();

                using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
                {
                    // Replaces the empty starting list with the data layer's result.
                    value = foodIngredient.GetItemAll(strFoodNumber);
                }

                if (blnOpenConnection)
                {
                    DBService.DisposeConnection();
                }
            }

            return value;
        }

        public static FoodIngredient GetItem(string foodNumber)
        {
            FoodIngredient value;
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // Looks the record up by food number; several GetItems overloads below use this
                // lookup as an existence check before they load nutrient records.
                value = foodIngredient.GetItem(foodNumber);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static List<FoodKbnGroupData> GetFoodKbnGroupList()
        {
            // The data layer's result replaces this starting list, so it is returned only if that
            // call does not assign.
            List<FoodKbnGroupData> value = new List<FoodKbnGroupData>();

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredientDL = new FoodIngredientDL())
            {
                // The parameterless overload passes no group, while the overload below passes
                // GroupId to narrow the list.
                value = foodIngredientDL.GetFoodKbnGroupList();
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static List<FoodKbnGroupData> GetFoodKbnGroupList(int GroupId)
        {
            List<FoodKbnGroupData> value = new List<FoodKbnGroupData>();

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredientDL = new FoodIngredientDL())
            {
                // GroupId goes to the data layer unchanged.
                value = foodIngredientDL.GetFoodKbnGroupList(GroupId);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static FoodIngredient GetItem(int foodId, bool getIngredientRecords)
        {
            // One connection covers the base lookup and up to four more data layer objects when
            // getIngredientRecords is true.
            bool blnOpenConnection = DBService.GetConnection();
            FoodIngredient value;

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // Loads the base record by numeric ID; a null result skips all the detail loading
                // below.
                value = foodIngredient.GetItem(foodId);
            }

            // Detail records are loaded only when the base record exists and the caller asked for
            // them; otherwise the base record (or null) is returned as is.
            if (value != null && getIngredientRecords)
            {
                using (FoodIngredientTomatoDL FoodIngredientTomato = new FoodIngredientTomatoDL())
                {
                    // The Tomato, Fatty, Amino and Car loads each pass foodId with the same second
                    // argument, 1.
                    value.FdIngTomato = FoodIngredientTomato.GetItem(foodId, 1);
                }

                // The base record's FoodGroupID is copied onto the Tomato record so that the
                // record carries the group of its parent food.
                value.FdIngTomato.FoodGroupID = value.FoodGroupID;

                using (FoodIngredientFattyDL FoodIngredientFatty = new FoodIngredientFattyDL())
                {
                    // The Fatty record is loaded before the copy blocks because they read from it.
                    value.FdIngFatty = FoodIngredientFatty.GetItem(foodId, 1);
                }

                // Each copy is wrapped in its own try with an empty catch, so an exception in one
                // copy does not stop the later copies or the Amino and Car loads.
                try
                {
                    // トマト連携テーブルの値をコピー
                    value.FdIngFatty.Fat = value.FdIngTomato.Fat;
                }
                catch
                {
                }
                try
                {
                    value.FdIngFatty.FattyAcidMonobalency = value.FdIngFatty.FattyAcidMonobalency;
                }
                catch
                {
                }
                try
                {
                    // From here the fatty-acid values read from the Fatty record are copied onto
                    // the matching Tomato properties, so the Tomato record holds them as well.
                    value.FdIngTomato.FattyAcidSaturation = value.FdIngFatty.FattyAcidSaturation;
                }
                catch
                {
                }
                try
                {
                    value.FdIngFatty.FattyAcidPolyvalence = value.FdIngFatty.FattyAcidPolyvalence;
                }
                catch
                {
                }
                try
                {
                    value.FdIngFatty.FattyTotal = value.FdIngFatty.FattyTotal;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.LinoleicAcid = value.FdIngFatty.LinoleicAcid;
                }
                catch
                {
                }
                try
                {
                    // The source property name is lower-case ylinolenicAcid while the target is
                    // YlinolenicAcid; both are used exactly as spelled.
                    value.FdIngTomato.YlinolenicAcid = value.FdIngFatty.ylinolenicAcid;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.IcosadienoicAcid = value.FdIngFatty.IcosadienoicAcid;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.IcosatrienoicAcidn6 = value.FdIngFatty.IcosatrienoicAcidn6;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.IcosatrienoicAcidn3 = value.FdIngFatty.IcosatrienoicAcidn3;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.ArachidonicAcid = value.FdIngFatty.ArachidonicAcid;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.DocosapentaenoicAcidn6 = value.FdIngFatty.DocosapentaenoicAcidn6;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.Linolenicacid = value.FdIngFatty.Linolenicacid;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.OctadecatetraenoicAcid = value.FdIngFatty.OctadecatetraenoicAcid;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.IcosatetraenoicAcid = value.FdIngFatty.IcosatetraenoicAcid;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.IcosapentaenoicAcid = value.FdIngFatty.IcosapentaenoicAcid;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.DocosapentaenoicAcidn3 = value.FdIngFatty.DocosapentaenoicAcidn3;
                }
                catch
                {
                }
                try
                {
                    value.FdIngTomato.DocosahexaenoicAcid = value.FdIngFatty.DocosahexaenoicAcid;
                }
                catch
                { }

                // The Amino and Car loads are not inside try blocks, so an exception from either
                // reaches the caller.
                using (FoodIngredientAminoDL FoodIngredientAmino = new FoodIngredientAminoDL())
                {
                    value.FdIngAmino = FoodIngredientAmino.GetItem(foodId, 1);
                }

                using (FoodIngredientCarDL FoodIngredientCar = new FoodIngredientCarDL())
                {
                    value.FdIngCar = FoodIngredientCar.GetItem(foodId, 1);
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool Exist(int foodID, int StdUnitID)
        {
            // Stays false only if the data layer call does not assign it.
            bool existingTag = false;
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // Checks the pairing of food ID and standard unit ID; the data layer decides what
                // counts as a match.
                existingTag = foodIngredient.Exist(foodID, StdUnitID);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return existingTag;
        }

        public static List<FoodIngredient> GetListDetail(string Foodnumber, int FoodGroupID, string Furigana)
        {
            List<FoodIngredient> value = null;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // All three filters (food number, group ID, furigana) go to the data layer
                // unchanged.
                value = foodIngredient.GetListDetail(Foodnumber, FoodGroupID, Furigana);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static int SaveFoodKbn(List<FoodIngredient> foodingredientList)
        {
            // Holds the data layer's integer result, which is passed straight back to the caller.
            int value = 0;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // The whole list goes to the data layer in one call, not one call per item.
                value = foodIngredient.SaveFoodKbn(foodingredientList);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }
        /// <summary>
        /// 食品成分表の更新
        /// </summary>
        /// <param name="foodIngredient"></param>
        /// <returns></returns>
        public static int Save(string pGroupCode, FoodIngredient foodIngredient)
        {
            // Passes the group code and record to the data layer and returns its integer result
            // unchanged.
            int value = 0;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredientDL = new FoodIngredientDL())
            {
                value = foodIngredientDL.Save(pGroupCode, foodIngredient);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        /// <summary>
        /// フードナンバー単位の更新
        /// </summary>
        /// <param name="foodIngredient"></param>
        /// <returns></returns>
        public static int SaveFoodStandardUnit(string pGroupCode, FoodIngredient foodIngredient)
        {
            // Same shape as Save, but calls the data layer's SaveFoodStandardUnit with the group
            // code and record.
            int value = 0;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredientDL = new FoodIngredientDL())
            {
                value = foodIngredientDL.SaveFoodStandardUnit(pGroupCode, foodIngredient);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static int SaveFoodIngredientCSV(FoodIngredient foodIngredient)
        {
            // Returns the data layer's integer result for saving one record that came from a CSV
            // import.
            int value = 0;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredientDL = new FoodIngredientDL())
            {
                value = foodIngredientDL.SaveFoodIngredientCSV(foodIngredient);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static List<FoodIngredient> GetList(OneItemMenuMaster oneItemMenuMaster)
        {
            // Created up front, so this overload returns an empty list, not null, when the dish or
            // its material list is null.
            List<FoodIngredient> value = new List<FoodIngredient>();

            if (oneItemMenuMaster != null)
            {
                // This overload opens no connection itself; each GetItem(string) call below
                // obtains and releases one by the flag rule unless a caller already holds it.
                List<OneItemMenuMeterialMaster> meterialList = oneItemMenuMaster.ObjOneItemMenuMeterialMaster;
                if (meterialList != null)
                {
                    foreach (OneItemMenuMeterialMaster meterial in meterialList)
                    {
                        // Adds one lookup result per material, in material order; a food number
                        // that appears twice produces two entries.
                        value.Add(GetItem(meterial.FoodNumber));
                    }
                    // The dish's material list is only read, so the passed dish keeps its
                    // materials.
                }
            }

            return value;
        }

        public static List<FoodIngredient> GetList(OneMealMenuMaster oneMealMenuMaster)
        {
            // Stays null if the meal is null or has no dish entries; callers such as GetItems
            // check for null before they total.
            List<FoodIngredient> value = null;

            // Opened before the loop, so the per-material lookups inside
            // GetList(OneItemMenuMaster) run under this method's connection by the flag rule.
            bool blnOpenConnection = DBService.GetConnection();

            if (oneMealMenuMaster != null)
            {
                List<OneItemMenuData> mealMenuList = oneMealMenuMaster.ObjOneItemMenuData;
                if (mealMenuList != null)
                {
                    foreach (OneItemMenuData d in mealMenuList)
                    {
                        // The dish overload returns an empty list for a null dish master, so each
                        // dish entry still leads to a list being created.
                        List<FoodIngredient> ingredientList = GetList(d.OneItemMenuMasterItem);
                        if (ingredientList != null)
                        {
                            if (value == null)
                            {
                                // The result list is created only when the first dish's list
                                // arrives, so the null return stays distinct from an empty result.
                                value = new List<FoodIngredient>();
                            }
                            foreach (FoodIngredient ingredient in ingredientList)
                            {
                                value.Add(ingredient);
                            }
                            // Each dish's temporary list is cleared once its items are copied; the
                            // meal's dish list is left as passed in.
                            ingredientList.Clear();
                        }
                    }
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static List<FoodIngredient> GetList(OneDayMenuData oneDayMenuData)
        {
            // Stays null for a null day, a null or empty meal list, or when every meal returns
            // null from GetList.
            List<FoodIngredient> value = null;

            // A null day returns null at once, without opening a connection.
            if (oneDayMenuData != null)
            {
                bool blnOpenConnection = DBService.GetConnection();

                List<OneMealMenuData> oneMealMenuDataList = oneDayMenuData.OneMealMenuDataList;
                if (oneMealMenuDataList != null)
                {
                    foreach (OneMealMenuData oneMealMenuData in oneMealMenuDataList)
                    {
                        // Each meal's master goes through GetList(OneMealMenuMaster), which can
                        // return null; such meals add nothing.
                        List<FoodIngredient> ingredientList = GetList(oneMealMenuData.ObjOneMealMenuMaster);
                        if (ingredientList != null)
                        {
                            if (value == null)
                            {
                                value = new List<FoodIngredient>();
                            }
                            foreach (FoodIngredient ingredient in ingredientList)
                            {
                                value.Add(ingredient);
                            }
                            // Clearing empties only the list built for this meal; the
                            // FoodIngredient objects it held stay referenced from value.
                            ingredientList.Clear();
                        }
                    }
                    // The day's meal list is only read, so the passed OneDayMenuData keeps its
                    // meals.
                }

                // The connection is released inside the null check because it is only obtained
                // inside it.
                if (blnOpenConnection)
                {
                    DBService.DisposeConnection();
                }
            }

            return value;
        }

        public static int GetFoodId(string FoodNo)
        {
            // Holds the ID found for the food number; the data layer decides the value for an
            // unknown number.
            int value = 0;
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                value = foodIngredient.GetFoodId(FoodNo);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }
        public static List<int> GetFoodId(List<string> FoodNo)
        {
            List<int> value = new List<int>();
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // The data layer's list replaces the empty starting list; how its order relates to
                // FoodNo is set by the data layer.
                value = foodIngredient.GetFoodId(FoodNo);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }
        public static string GetFoodNumber(int FoodID)
        {
            // The reverse lookup of GetFoodId: maps a numeric food ID back to its food number.
            string value = "";
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                value = foodIngredient.GetFoodNumber(FoodID);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }


        public static int GetCorrespondenceFoodID(string fourthFoodNumber)
        {
            int value = 0;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // The fourthFoodNumber string goes to the data layer unchanged, and the integer
                // food ID it returns is passed back as is.
                value = foodIngredient.GetCorrespondenceFoodID(fourthFoodNumber);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool SearchQuery(string Qry)
        {
            bool value = false;
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // The Qry string goes unchanged to the data layer's SearchItems, and its boolean
                // result is passed back.
                value = foodIngredient.SearchItems(Qry);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static double GetScrappageRate00(ref double ScrappageRate, ref double WeightChangeRate, int FoodId)
        {
            // Returns the data layer's own value, and also passes the scrappage and weight-change
            // rates for the numeric FoodId back through the ref arguments.
            double value = 0;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                value = foodIngredient.GetScrappageRate(ref ScrappageRate, ref WeightChangeRate, FoodId);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static List<double> GetScrappageRate(ref List<double> ScrappageRate, ref List<double> WeightChangeRate, ref List<int> code, List<int> FoodId)
        {
            // The returned list and the three ref lists are all produced by one data layer call
            // for the given food IDs.
            List<double> value;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // ScrappageRate, WeightChangeRate and code are passed by ref, so the data layer
                // can replace the caller's list instances as well as fill them.
                value = foodIngredient.GetScrappageRate(ref ScrappageRate, ref WeightChangeRate, ref code, FoodId);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static double GetScrappageRateAll(ref List<double> ScrappageRateList, ref List<double> WeightChangeRateList, ref List<string> rNumber, List<string> FoodNumberList)
        {
            // Returned as 0 when FoodNumberList is empty.
            double value = 0;
            string FoodNumber = "";

            //字列を作る
            foreach (string s in FoodNumberList)
            {
                if (FoodNumber.Length == 0)
                {
                    // Builds the same quoted IN-list form as GetItemAll, with quotes doubled and
                    // nulls made empty; for example, ["A", "B"] becomes ('A', 'B').
                    FoodNumber = "('" + (s ?? "").Replace("'", "''") + "'";
                }
                else
                {
                    FoodNumber = FoodNumber + ", '" + (s ?? "").Replace("'", "''") + "'";
                }
            }

            if (FoodNumber.Length > 0)
            {
                FoodNumber = FoodNumber + ")";
            }
            else
            {
                // Returns before opening a connection, so the ref lists keep whatever the caller
                // passed in.
                return value;
            }

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // The ref lists come back filled by the data layer; rNumber receives food numbers
                // alongside the rates.
                value = foodIngredient.GetScrappageRateAll(ref ScrappageRateList, ref WeightChangeRateList, ref rNumber, FoodNumber);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static double GetScrappageRate(ref double ScrappageRate, ref double WeightChangeRate, string FoodNumber)
        {
            // The string-keyed version of GetScrappageRate00: the two rates go back by ref and the
            // data layer's own return value is returned.
            double value = 0;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                value = foodIngredient.GetScrappageRate(ref ScrappageRate, ref WeightChangeRate, FoodNumber);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static List<double> GetScrappageRate(ref List<double> ScrappageRate, ref List<double> WeightChangeRate, ref List<string> code, List<string> FoodNumber)
        {
            // Replaced by the data layer's list; the ref lists and code are filled in the same
            // call.
            List<double> value = new List<double>();

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                value = foodIngredient.GetScrappageRate(ref ScrappageRate, ref WeightChangeRate, ref code, FoodNumber);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool GetWeekTomato(List<WeekTomato> weekList, int displayMode, ref FoodIngredientTomato foodIngredientTomato)
        {
            // Returns the data layer's flag; the Tomato record given by ref is filled from
            // weekList according to displayMode.
            bool value = false;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // foodIngredientTomato is passed by ref, so the data layer can replace the
                // caller's instance.
                value = foodIngredient.GetWeekTomato(weekList, displayMode, ref foodIngredientTomato);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool GetItems(List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList, int displayMode, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar)
        {
            // Reports the data layer's result for totalling a list of materials into the four ref
            // records under the given displayMode.
            bool value = false;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                value = foodIngredient.GetItems(oneItemMenuMeterialMasterList, displayMode, ref foodIngredientTomato, ref foodIngredientFatty, ref foodIngredientAmino, ref foodIngredientCar);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static List<FoodIngredient> GetFoodKbnList(int foodKbnID, int GroupCode)
        {
            bool blnOpenConnection = DBService.GetConnection();
            // The data layer's result replaces this starting list.
            List<FoodIngredient> IList = new List<FoodIngredient>();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                // Lists the foods for one food category ID within one group code.
                IList = foodIngredient.GetFoodKbnList(foodKbnID, GroupCode);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return IList;
        }

        public static bool GetItems(string foodNumber, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar)
        {
            // Stays false when the food number is not found, and the four ref records are then
            // left as the caller passed them.
            bool value = false;
            FoodIngredient ingredient;
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL FoodIngredient = new FoodIngredientDL())
            {
                // Existence check: the loaded record is used only to decide whether the nutrient
                // load below runs.
                ingredient = FoodIngredient.GetItem(foodNumber);
            }

            if (ingredient != null)
            {
                using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
                {
                    // A second data layer object is created for the load; both run under the same
                    // connection.
                    value = foodIngredient.GetItems(foodNumber, ref foodIngredientTomato, ref foodIngredientFatty, ref foodIngredientAmino, ref foodIngredientCar);
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool GetTomatoItems(string foodNumber, ref FoodIngredientTomato foodIngredientTomato, int scrappage, int WeightChange)
        {
            FoodIngredient ingredient;
            // Stays false, and foodIngredientTomato is left untouched, when the food number has no
            // base record.
            bool value = false;
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL FoodIngredient = new FoodIngredientDL())
            {
                ingredient = FoodIngredient.GetItem(foodNumber);
            }

            if (ingredient != null)
            {
                using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
                {
                    // The scrappage and WeightChange integers are passed through for the data
                    // layer to use when it fills the Tomato record.
                    value = foodIngredient.GetTomatoItems(foodNumber, ref foodIngredientTomato, scrappage, WeightChange);
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool GetItems(string foodNumber, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar, int scrappage, int WeightChange)
        {
            FoodIngredient ingredient;
            // Same existence-checked flow as the overload above, but it fills all four records and
            // passes scrappage and WeightChange.
            bool value = false;
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL FoodIngredient = new FoodIngredientDL())
            {
                ingredient = FoodIngredient.GetItem(foodNumber);
            }

            if (ingredient != null)
            {
                using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
                {
                    value = foodIngredient.GetItems(foodNumber, ref foodIngredientTomato, ref foodIngredientFatty,
                                                    ref foodIngredientAmino, ref foodIngredientCar, scrappage, WeightChange);
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool GetItems(int foodID, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar)
        {
            // Unlike the string-keyed overloads, this one does no existence check first; the
            // result comes entirely from the data layer.
            bool value = false;
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                value = foodIngredient.GetItems(foodID, ref foodIngredientTomato, ref foodIngredientFatty, ref foodIngredientAmino, ref foodIngredientCar);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool GetItems(OneItemMenuMeterialMaster oneItemMenuMeterialMaster, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar)
        {
            // oneItemMenuMeterialMaster is dereferenced without a null check, so the caller must
            // pass a material.
            bool blnOpenConnection = DBService.GetConnection();

            // The caller's four records are replaced with new instances, so nothing the caller
            // held leaks into this material's values.
            foodIngredientTomato = new FoodIngredientTomato();
            foodIngredientFatty = new FoodIngredientFatty();
            foodIngredientAmino = new FoodIngredientAmino();
            foodIngredientCar = new FoodIngredientCar();

            // The return value is ignored; for an unknown food number the records stay the new
            // empty instances and are still passed on below.
            GetItems(oneItemMenuMeterialMaster.FoodNumber, ref foodIngredientTomato, ref foodIngredientFatty, ref foodIngredientAmino, ref foodIngredientCar);

            using (FoodIngredientTomatoDL FoodIngredientTomato = new FoodIngredientTomatoDL())
            {
                // Each record is handed with the material's QuantityConsumed to its own DL class,
                // and the ref is replaced with what that class returns.
                foodIngredientTomato = FoodIngredientTomato.GetItem(foodIngredientTomato, oneItemMenuMeterialMaster.QuantityConsumed, 1);
            }

            using (FoodIngredientFattyDL FoodIngredientFatty = new FoodIngredientFattyDL())
            {
                foodIngredientFatty = FoodIngredientFatty.GetItem(foodIngredientFatty, oneItemMenuMeterialMaster.QuantityConsumed, 1);
            }

            using (FoodIngredientAminoDL FoodIngredientAmino = new FoodIngredientAminoDL())
            {
                foodIngredientAmino = FoodIngredientAmino.GetItem(foodIngredientAmino, oneItemMenuMeterialMaster.QuantityConsumed, 1);
            }

            using (FoodIngredientCarDL FoodIngredientCar = new FoodIngredientCarDL())
            {
                foodIngredientCar = FoodIngredientCar.GetItem(foodIngredientCar, oneItemMenuMeterialMaster.QuantityConsumed, 1);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            // Returns true whenever it completes, whether or not the food number was found.
            return true;
        }

        /// <summary>
        /// Dish, meal and day overloads first collect the ingredient records, leaving the
        /// passed-in lists intact, then total them in one data layer call; false when nothing
        /// could be collected.
        /// </summary>
        public static bool GetItems(OneItemMenuMaster oneItemMenuMaster, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar)
        {
            bool value = false;
            bool blnOpenConnection = DBService.GetConnection();

            // GetList(OneItemMenuMaster) opens no connection itself, so the per-material lookups
            // run under the connection obtained just above.
            List<FoodIngredient> foodIngredientList = GetList(oneItemMenuMaster);
            if (foodIngredientList != null)
            {
                using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
                {
                    // The flat list for the dish goes to the data layer in one call, which fills
                    // the four ref records.
                    value = foodIngredient.GetItems(foodIngredientList, ref foodIngredientTomato, ref foodIngredientFatty, ref foodIngredientAmino, ref foodIngredientCar);
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        /// <summary>
        /// 献立の登録画面で献立を登録するときに使用
        /// </summary>
        /// <param name="oneMealMenuMaster"></param>
        /// <param name="foodIngredientTomato"></param>
        /// <param name="foodIngredientFatty"></param>
        /// <param name="foodIngredientAmino"></param>
        /// <param name="foodIngredientCar"></param>
        /// <returns></returns>
        public static bool GetItems(OneMealMenuMaster oneMealMenuMaster, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar)
        {
            // Stays false when GetList returns null, i.e. a null meal or one with no dish entries;
            // the ref records are then untouched.
            bool value = false;
            bool blnOpenConnection = DBService.GetConnection();

            // Flattens every dish of the meal into one list; duplicates across dishes are kept, so
            // each occurrence goes to the data layer.
            List<FoodIngredient> foodIngredientList = GetList(oneMealMenuMaster);
            if (foodIngredientList != null)
            {
                using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
                {
                    value = foodIngredient.GetItems(foodIngredientList, ref foodIngredientTomato, ref foodIngredientFatty, ref foodIngredientAmino, ref foodIngredientCar);
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        /// <summary>
        /// 献立の登録画面で献立を登録するときに使用
        /// </summary>
        /// <param name="oneDayMenuData"></param>
        /// <param name="foodIngredientTomato"></param>
        /// <param name="foodIngredientFatty"></param>
        /// <param name="foodIngredientAmino"></param>
        /// <param name="foodIngredientCar"></param>
        /// <returns></returns>
        public static bool GetItems(OneDayMenuData oneDayMenuData, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientAmino foodIngredientAmino, ref FoodIngredientCar foodIngredientCar)
        {
            // Stays false when GetList returns null for the day, and the ref records are then left
            // as passed.
            bool value = false;
            bool blnOpenConnection = DBService.GetConnection();

            // Flattens day to meal to dish to material into one list before a single data layer
            // call.
            List<FoodIngredient> foodIngredientList = GetList(oneDayMenuData);
            if (foodIngredientList != null)
            {
                using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
                {
                    value = foodIngredient.GetItems(foodIngredientList, ref foodIngredientTomato, ref foodIngredientFatty, ref foodIngredientAmino, ref foodIngredientCar);
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool GetItems(List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList, int displayMode, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientCar totalIngredientCar)
        {
            // The three-record variant of the materials overload above: it fills Tomato, Fatty and
            // Car, but not Amino.
            bool value = false;

            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                value = foodIngredient.GetItems(oneItemMenuMeterialMasterList, displayMode, ref foodIngredientTomato, ref foodIngredientFatty, ref totalIngredientCar);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool GetItems(string foodNumber, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientCar IngredientCar)
        {
            bool value = false;
            // Unlike the four-record string overload, one data layer object handles both the
            // existence check and the load.
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                FoodIngredient ingredient = foodIngredient.GetItem(foodNumber);
                // For an unknown food number, false is returned and the three ref records are not
                // touched.
                if (ingredient != null)
                {
                    value = foodIngredient.GetItems(foodNumber, ref foodIngredientTomato, ref foodIngredientFatty, ref IngredientCar);
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool GetItems00(int foodID, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty)
        {
            // Fills only the Tomato and Fatty records for a numeric food ID, with no existence
            // check.
            bool value = false;
            bool blnOpenConnection = DBService.GetConnection();

            using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
            {
                value = foodIngredient.GetItems(foodID, ref foodIngredientTomato, ref foodIngredientFatty);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        public static bool GetItems(OneItemMenuMeterialMaster oneItemMenuMeterialMaster, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty, ref FoodIngredientCar IngredientCar)
        {
            bool blnOpenConnection = DBService.GetConnection();

            // Only Tomato and Fatty are replaced with new instances; IngredientCar keeps the
            // caller's object, which is then passed into GetItems and scaled below.
            foodIngredientTomato = new FoodIngredientTomato();
            foodIngredientFatty = new FoodIngredientFatty();

            // The return value is ignored here as well; an unknown food number leaves the records
            // as they were before this call.
            GetItems(oneItemMenuMeterialMaster.FoodNumber, ref foodIngredientTomato, ref foodIngredientFatty, ref IngredientCar);
            using (FoodIngredientTomatoDL FoodIngredientTomato = new FoodIngredientTomatoDL())
            {
                foodIngredientTomato = FoodIngredientTomato.GetItem(foodIngredientTomato, oneItemMenuMeterialMaster.QuantityConsumed, 1);
            }

            using (FoodIngredientFattyDL FoodIngredientFatty = new FoodIngredientFattyDL())
            {
                foodIngredientFatty = FoodIngredientFatty.GetItem(foodIngredientFatty, oneItemMenuMeterialMaster.QuantityConsumed, 1);
            }

            using (FoodIngredientCarDL FoodIngredientCar = new FoodIngredientCarDL())
            {
                // The Car record is handed with QuantityConsumed to its DL class, and
                // IngredientCar is replaced with the returned object.
                IngredientCar = FoodIngredientCar.GetItem(IngredientCar, oneItemMenuMeterialMaster.QuantityConsumed, 1);
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            // Returns true whenever it completes, as the four-record version does.
            return true;
        }

        public static bool GetItems(OneItemMenuMaster oneItemMenuMaster, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty)
        {
            // Two-record dish overload: stays false if no list is collected, otherwise holds the
            // data layer's result for Tomato and Fatty.
            bool value = false;
            bool blnOpenConnection = DBService.GetConnection();

            List<FoodIngredient> foodIngredientList = GetList(oneItemMenuMaster);
            if (foodIngredientList != null)
            {
                using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
                {
                    // Only Tomato and Fatty are filled; the data layer's two-record GetItems
                    // overload is used.
                    value = foodIngredient.GetItems(foodIngredientList, ref foodIngredientTomato, ref foodIngredientFatty);
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        /// <summary>
        /// 献立の登録画面で献立を登録するときに使用
        /// </summary>
        /// <param name="oneMealMenuMaster"></param>
        /// <param name="foodIngredientTomato"></param>
        /// <param name="foodIngredientFatty"></param>
        /// <returns></returns>
        public static bool GetItems(OneMealMenuMaster oneMealMenuMaster, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty)
        {
            // Two-record meal overload: false when GetList returns null, otherwise the data
            // layer's result for Tomato and Fatty.
            bool value = false;
            bool blnOpenConnection = DBService.GetConnection();

            List<FoodIngredient> foodIngredientList = GetList(oneMealMenuMaster);
            if (foodIngredientList != null)
            {
                using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
                {
                    value = foodIngredient.GetItems(foodIngredientList, ref foodIngredientTomato, ref foodIngredientFatty);
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }

        /// <summary>
        /// 献立の登録画面で献立を登録するときに使用
        /// </summary>
        /// <param name="oneDayMenuData"></param>
        /// <param name="foodIngredientTomato"></param>
        /// <param name="foodIngredientFatty"></param>
        /// <returns></returns>
        public static bool GetItems(OneDayMenuData oneDayMenuData, ref FoodIngredientTomato foodIngredientTomato, ref FoodIngredientFatty foodIngredientFatty)
        {
            // Two-record day overload: false when GetList returns null for the day, otherwise the
            // data layer's result for Tomato and Fatty.
            bool value = false;
            bool blnOpenConnection = DBService.GetConnection();

            List<FoodIngredient> foodIngredientList = GetList(oneDayMenuData);
            if (foodIngredientList != null)
            {
                using (FoodIngredientDL foodIngredient = new FoodIngredientDL())
                {
                    value = foodIngredient.GetItems(foodIngredientList, ref foodIngredientTomato, ref foodIngredientFatty);
                }
            }

            if (blnOpenConnection)
            {
                DBService.DisposeConnection();
            }

            return value;
        }
    }
}
