/*
 * Reads, scales, rounds, sums and saves rows of the FoodIngredientChartCar table. Each row holds
 * an ID, a FoodID, an OldFoodNumber and a long fixed list of numeric nutrient columns. Loaded rows
 * pass through FillDataRecord, which rounds them with RoundValue. Totals go through Sum, which
 * rounds both sides in place and then adds field by field. The three-argument GetItem scales
 * amounts per 100 units by a quantity, and Save looks a row up by FoodID to choose between an
 * INSERT and an UPDATE. The same field list is repeated in the reader, both query builders, Sum,
 * RoundValue and the scaling method, so a new column must be added to every one of them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.ComponentModel;
using System.Reflection;
using Npgsql;


using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.BLogic;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Data-access class for FoodIngredientChartCar. Each method gets its own command from a new
    /// PosGreService, so an instance carries no query state between calls; only the disposal flag
    /// and component persist.
    /// </summary>
    class FoodIngredientCarDL :
        System.IDisposable
    {    

        /// <summary>
        /// Set once Dispose(bool) has run, so a later call does not dispose component a second
        /// time.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Owned by this instance and released only on the explicit Dispose path; the finalizer
        /// path leaves it alone.
        /// </summary>
        private Component component = new Component();

        #region メソッド一覧
        #region 取得

        /// <summary>
        /// Returns the first matching row as a rounded FoodIngredientCar, or null when nothing
        /// matches. IDType 0 searches the ID column and every other value searches FoodID, which is
        /// why Save passes 1 to look up by food. Example: GetItem(12, 0) reads the row whose ID is
        /// 12, while GetItem(12, 1) reads the first row whose FoodID is 12.
        /// </summary>
        public FoodIngredientCar GetItem(int ID, int IDType)
        {
            NpgsqlCommand r_dbcmdCommand;
            NpgsqlDataReader r_dtrRecord;
            PosGreService pDBService = new PosGreService();
            FoodIngredientCar pRet = null;
            try
            {
                string r_strSql = "";
                if (IDType == 0)
                {
                    r_strSql = "SELECT * FROM FoodIngredientChartCar Where ID = " + ID;
                }
                else
                {
                    r_strSql = "SELECT * FROM FoodIngredientChartCar Where FoodID = " + ID;
                }
                r_dbcmdCommand = pDBService.GetCommand(r_strSql);

                using (r_dtrRecord = r_dbcmdCommand.ExecuteReader())
                {
                    // Only one Read is made, so if several rows share a FoodID, only the first one
                    // the database returns is used.
                    if (r_dtrRecord.Read())
                    {
                        // FillDataRecord already rounds the values and gives null if any column
                        // read throws, so pRet can stay null even when a row exists.
                        pRet = FillDataRecord(r_dtrRecord);
                    }
                    r_dtrRecord.Close();
                }
                r_dbcmdCommand.Dispose();

                return pRet;
            }
            catch (Exception eException)
            {
                // Failures are logged with the class and method name instead of being rethrown.
                // The caller gets whatever pRet held at that moment, which is null unless the row
                // had already been read before the error.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, eException.Message);
                return pRet;
            }
        }
        /// <summary>
        /// Totals the stored rows for a list of ingredients, running one query per FoodID and
        /// adding each row found into a running total. Ingredients with no row are skipped, and an
        /// empty list or a list with no matches gives null. There is no try block here, so a
        /// failing query or a null list throws to the caller.
        /// </summary>
        public FoodIngredientCar GetItem(List<FoodIngredient> foodIngredientList)
        {
            NpgsqlCommand r_dbcmdCommand;
            NpgsqlDataReader r_dtrRecord;
            PosGreService pDBService = new PosGreService();
            FoodIngredientCar pRet = null;
            foreach (FoodIngredient pFoodIng in foodIngredientList)
            {
                string r_strSql = "SELECT * FROM FoodIngredientChartCar WHERE FoodID = " + pFoodIng.FoodID.ToString();          
        
                r_dbcmdCommand = pDBService.GetCommand(r_strSql);
                using (r_dtrRecord = r_dbcmdCommand.ExecuteReader())
                {
                    if (r_dtrRecord.Read())
                    {
                        // Passing the running total in lets the two-argument FillDataRecord create
                        // it on the first hit and add each later row to it. The result is a fresh
                        // object every time, and it replaces pRet. Example: rows with Water 10.0
                        // and 5.5 for two foods leave pRet.Water at 15.5 after rounding.
                        pRet = FillDataRecord(r_dtrRecord,pRet);

                    }
                    r_dtrRecord.Close();
                }
            }

            return pRet;
        }

        /// <summary>
        /// Adds up FoodIngredientCar objects that are already loaded. A null list gives null, and
        /// an empty list gives a new FoodIngredientCar with nothing added to it. Each element is
        /// rounded in place before summing, so this call changes the items in the caller's list.
        /// </summary>
        public FoodIngredientCar GetItem(List<FoodIngredientCar> foodIngredientCarList)
        {
            if (foodIngredientCarList == null) return null;
            FoodIngredientCar total = new FoodIngredientCar();

            if (foodIngredientCarList.Count > 0)
            {
                foreach (FoodIngredientCar pFoodIng in foodIngredientCarList)
                {
                    // RoundValue returns the same instance it was given, so part is the list
                    // element itself, now rounded.
                    FoodIngredientCar part = RoundValue(pFoodIng);
                    // Sum writes into its first argument, so total accumulates across iterations
                    // while part is only read after its own rounding.
                    Sum(total, part);
                }
            }


            return total;
        }
        /// <summary>
        /// 食材ごとの栄養成分計算
        /// </summary>
        /// <param name="foodIngredientCar"></param>
        /// <param name="quantityConsumed"></param>
        /// <param name="Retu"></param>
        public FoodIngredientCar GetItem(FoodIngredientCar foodIngredientCar, double quantityConsumed, double Retu)
        {
            // Each field is treated as an amount per 100 units and becomes value / 100 ×
            // quantityConsumed × Retu. Example: Water 80 with quantityConsumed 150 and Retu 0.9
            // gives 80 / 100 × 150 × 0.9 = 108. The object passed in is overwritten in place and
            // also returned, and a null argument is replaced by a new object. ID, FoodID and
            // OldFoodNumber are left untouched.
            if (foodIngredientCar == null) foodIngredientCar = new FoodIngredientCar();

            // Every field below uses this same formula, so a new nutrient column needs its own
            // line here as well as in Sum, RoundValue, FillDataRecord and both query builders.
            foodIngredientCar.Water = (foodIngredientCar.Water / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Choavlm = (foodIngredientCar.Choavlm / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Starch = (foodIngredientCar.Starch / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Glus = (foodIngredientCar.Glus / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Frus = (foodIngredientCar.Frus / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Gals = (foodIngredientCar.Gals / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Sucs = (foodIngredientCar.Sucs / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Mals = (foodIngredientCar.Mals / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Lacs = (foodIngredientCar.Lacs / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Tres = (foodIngredientCar.Tres / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.ChoavlTotal = (foodIngredientCar.ChoavlTotal / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Sortl = (foodIngredientCar.Sortl / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Mantl = (foodIngredientCar.Mantl / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Forac = (foodIngredientCar.Forac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Aceac = (foodIngredientCar.Aceac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Glyclac = (foodIngredientCar.Glyclac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Lacac = (foodIngredientCar.Lacac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Glucac = (foodIngredientCar.Glucac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Oxalac = (foodIngredientCar.Oxalac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Malonicac = (foodIngredientCar.Malonicac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Sucac = (foodIngredientCar.Sucac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Fumac = (foodIngredientCar.Fumac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Malac = (foodIngredientCar.Malac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Tarac = (foodIngredientCar.Tarac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Gluakac = (foodIngredientCar.Gluakac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Citac = (foodIngredientCar.Citac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Salac = (foodIngredientCar.Salac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Pchouac = (foodIngredientCar.Pchouac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Caffac = (foodIngredientCar.Caffac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Ferac = (foodIngredientCar.Ferac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Chlrac = (foodIngredientCar.Chlrac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Quinac = (foodIngredientCar.Quinac / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Orotic = (foodIngredientCar.Orotic / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.OaTotal = (foodIngredientCar.OaTotal / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Pirogurutamin = (foodIngredientCar.Pirogurutamin / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Puropion = (foodIngredientCar.Puropion / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Suiyousei = (foodIngredientCar.Suiyousei / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.LowDietaryFiberWaterSolubility = (foodIngredientCar.LowDietaryFiberWaterSolubility / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.Nansyoukasei = (foodIngredientCar.Nansyoukasei / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.DietaryFiberInsolubility = (foodIngredientCar.DietaryFiberInsolubility / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.HighDietaryFiberWaterSolubility = (foodIngredientCar.HighDietaryFiberWaterSolubility / 100.0) * quantityConsumed * Retu;
            foodIngredientCar.DietaryFiberGross = (foodIngredientCar.DietaryFiberGross / 100.0) * quantityConsumed * Retu;

            // Rounding happens once, after all scaling, so the intermediate products keep full
            // double precision.
            return RoundValue(foodIngredientCar);
        }

        #endregion

        #region 保存(編集)
        /// <summary>
        /// Inserts or updates the row for foodIngredientCar.FoodID and returns the same object with
        /// its ID set, or null if anything throws. The SQL text is written into the log so a
        /// failing statement can be inspected.
        /// </summary>
        public FoodIngredientCar Save(FoodIngredientCar foodIngredientCar)
        {
            PosGreService pDBService = new PosGreService();

            string r_strSql = "";
            try
            {
                // The existing-row check looks up by FoodID (IDType 1), and the update below
                // matches on ID, so the stored row's ID is copied to the argument before updating.
                FoodIngredientCar pResult = GetItem(foodIngredientCar.FoodID,1);
                if (pResult == null)
                {
                    // A new row takes its FoodID as its ID, so for inserted rows the two columns
                    // hold the same number.
                    foodIngredientCar.ID = foodIngredientCar.FoodID; 
                    r_strSql = GetInsertQuery(foodIngredientCar);
                }
                else
                {
                    foodIngredientCar.ID = pResult.ID;
                    r_strSql = GetUpdateQuery(foodIngredientCar);
                }

                NpgsqlCommand r_dbcmdCommand = pDBService.GetCommand(r_strSql);
                // Both query builders reference @OldFoodNumber, so this one parameter serves the
                // insert and the update alike. It is the only value that is not concatenated into
                // the SQL text.
                r_dbcmdCommand.Parameters.AddWithValue("@OldFoodNumber", foodIngredientCar.OldFoodNumber.ToString());
                // The affected-row count from ExecuteNonQuery is not checked, so the method
                // returns the object whether or not a row changed.
                r_dbcmdCommand.ExecuteNonQuery();
                r_dbcmdCommand.Dispose();

                return foodIngredientCar;
            }
            catch (Exception eException)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, eException.Message + " SQL=" + r_strSql);
                return null;
            }
        }

        #endregion

        #region 集計

        /// <summary>
        /// Adds every nutrient field of the second object into the first; ID, FoodID and
        /// OldFoodNumber are not touched. Both arguments are rounded in place first, because
        /// RoundValue changes and returns the same instance, so the caller also sees the second
        /// object's fields rounded. Neither argument may be null, since RoundValue passes null
        /// through and the first field access then throws. Example: if a field rounds to one
        /// decimal, 1.04 and 2.03 become 1.0 and 2.0 and sum to 3.0.
        /// </summary>
        public void Sum(FoodIngredientCar foodIngredientCar_1, FoodIngredientCar foodIngredientCar_2)
        {
            // Reassigning the parameters does not replace the caller's objects; the rounding still
            // reaches them because the same instances come back.
            foodIngredientCar_1 = RoundValue(foodIngredientCar_1);
            foodIngredientCar_2 = RoundValue(foodIngredientCar_2);

            foodIngredientCar_1.Water += foodIngredientCar_2.Water;
            foodIngredientCar_1.Choavlm += foodIngredientCar_2.Choavlm;
            foodIngredientCar_1.Starch += foodIngredientCar_2.Starch;
            foodIngredientCar_1.Glus += foodIngredientCar_2.Glus;
            foodIngredientCar_1.Frus += foodIngredientCar_2.Frus;
            foodIngredientCar_1.Gals += foodIngredientCar_2.Gals;
            foodIngredientCar_1.Sucs += foodIngredientCar_2.Sucs;
            foodIngredientCar_1.Mals += foodIngredientCar_2.Mals;
            foodIngredientCar_1.Lacs += foodIngredientCar_2.Lacs;
            foodIngredientCar_1.Tres += foodIngredientCar_2.Tres;
            foodIngredientCar_1.ChoavlTotal += foodIngredientCar_2.ChoavlTotal;
            foodIngredientCar_1.Sortl += foodIngredientCar_2.Sortl;
            foodIngredientCar_1.Mantl += foodIngredientCar_2.Mantl;
            foodIngredientCar_1.Forac += foodIngredientCar_2.Forac;
            foodIngredientCar_1.Aceac += foodIngredientCar_2.Aceac;
            foodIngredientCar_1.Glyclac += foodIngredientCar_2.Glyclac;
            foodIngredientCar_1.Lacac += foodIngredientCar_2.Lacac;
            foodIngredientCar_1.Glucac += foodIngredientCar_2.Glucac;
            foodIngredientCar_1.Oxalac += foodIngredientCar_2.Oxalac;
            foodIngredientCar_1.Malonicac += foodIngredientCar_2.Malonicac;
            foodIngredientCar_1.Sucac += foodIngredientCar_2.Sucac;
            foodIngredientCar_1.Fumac += foodIngredientCar_2.Fumac;
            foodIngredientCar_1.Malac += foodIngredientCar_2.Malac;
            foodIngredientCar_1.Tarac += foodIngredientCar_2.Tarac;
            foodIngredientCar_1.Gluakac += foodIngredientCar_2.Gluakac;
            foodIngredientCar_1.Citac += foodIngredientCar_2.Citac;
            foodIngredientCar_1.Salac += foodIngredientCar_2.Salac;
            foodIngredientCar_1.Pchouac += foodIngredientCar_2.Pchouac;
            foodIngredientCar_1.Caffac += foodIngredientCar_2.Caffac;
            foodIngredientCar_1.Ferac += foodIngredientCar_2.Ferac;
            foodIngredientCar_1.Chlrac += foodIngredientCar_2.Chlrac;
            foodIngredientCar_1.Quinac += foodIngredientCar_2.Quinac;
            foodIngredientCar_1.Orotic += foodIngredientCar_2.Orotic;
            foodIngredientCar_1.OaTotal += foodIngredientCar_2.OaTotal;
            foodIngredientCar_1.Pirogurutamin += foodIngredientCar_2.Pirogurutamin;
            foodIngredientCar_1.Puropion += foodIngredientCar_2.Puropion;
            foodIngredientCar_1.Suiyousei += foodIngredientCar_2.Suiyousei;
            foodIngredientCar_1.LowDietaryFiberWaterSolubility += foodIngredientCar_2.LowDietaryFiberWaterSolubility;
            foodIngredientCar_1.Nansyoukasei += foodIngredientCar_2.Nansyoukasei;
            foodIngredientCar_1.DietaryFiberInsolubility += foodIngredientCar_2.DietaryFiberInsolubility;
            foodIngredientCar_1.HighDietaryFiberWaterSolubility += foodIngredientCar_2.HighDietaryFiberWaterSolubility;
            foodIngredientCar_1.DietaryFiberGross += foodIngredientCar_2.DietaryFiberGross;

        }

        #endregion

        #region private
        /// <summary>
        /// 精度調整
        /// </summary>
        /// <param name="foodIngredientCar"></param>
        /// <returns></returns>
        public FoodIngredientCar RoundValue(FoodIngredientCar foodIngredientCar)
        {
            // Null passes straight through, so callers can round a lookup result without checking
            // it first. Otherwise each nutrient field is replaced by MathService.Round of its
            // value, using a setting taken from a fintIngredientCar. The same instance is
            // returned, which the other methods rely on when they ignore or reassign the return
            // value.
            if (foodIngredientCar == null) return foodIngredientCar;

            // A new fintIngredientCar is built on every call, so the rounding settings are
            // whatever its construction gives.
            fintIngredientCar fint = new fintIngredientCar();

            foodIngredientCar.Water = MathService.Round(foodIngredientCar.Water, fint.Water);
            foodIngredientCar.Choavlm = MathService.Round(foodIngredientCar.Choavlm, fint.Choavlm);
            foodIngredientCar.Starch = MathService.Round(foodIngredientCar.Starch, fint.Starch);
            foodIngredientCar.Glus = MathService.Round(foodIngredientCar.Glus, fint.Glus);
            foodIngredientCar.Frus = MathService.Round(foodIngredientCar.Frus, fint.Frus);
            foodIngredientCar.Gals = MathService.Round(foodIngredientCar.Gals, fint.Gals);
            foodIngredientCar.Sucs = MathService.Round(foodIngredientCar.Sucs, fint.Sucs);
            foodIngredientCar.Mals = MathService.Round(foodIngredientCar.Mals, fint.Mals);
            foodIngredientCar.Lacs = MathService.Round(foodIngredientCar.Lacs, fint.Lacs);
            foodIngredientCar.Tres = MathService.Round(foodIngredientCar.Tres, fint.Tres);
            foodIngredientCar.ChoavlTotal = MathService.Round(foodIngredientCar.ChoavlTotal, fint.ChoavlTotal);
            foodIngredientCar.Sortl = MathService.Round(foodIngredientCar.Sortl, fint.Sortl);
            foodIngredientCar.Mantl = MathService.Round(foodIngredientCar.Mantl, fint.Mantl);
            foodIngredientCar.Forac = MathService.Round(foodIngredientCar.Forac, fint.Forac);
            foodIngredientCar.Aceac = MathService.Round(foodIngredientCar.Aceac, fint.Aceac);
            foodIngredientCar.Glyclac = MathService.Round(foodIngredientCar.Glyclac, fint.Glus);
            foodIngredientCar.Lacac = MathService.Round(foodIngredientCar.Lacac, fint.Frus);
            foodIngredientCar.Glucac = MathService.Round(foodIngredientCar.Glucac, fint.Gals);
            foodIngredientCar.Oxalac = MathService.Round(foodIngredientCar.Oxalac, fint.Sucs);
            foodIngredientCar.Malonicac = MathService.Round(foodIngredientCar.Malonicac, fint.Mals);
            foodIngredientCar.Sucac = MathService.Round(foodIngredientCar.Sucac, fint.Lacs);
            foodIngredientCar.Fumac = MathService.Round(foodIngredientCar.Fumac, fint.Tres);
            foodIngredientCar.Malac = MathService.Round(foodIngredientCar.Malac, fint.Malac);
            foodIngredientCar.Tarac = MathService.Round(foodIngredientCar.Tarac, fint.Starch);
            foodIngredientCar.Gluakac = MathService.Round(foodIngredientCar.Gluakac, fint.Glus);
            foodIngredientCar.Citac = MathService.Round(foodIngredientCar.Citac, fint.Frus);
            foodIngredientCar.Salac = MathService.Round(foodIngredientCar.Salac, fint.Gals);
            foodIngredientCar.Pchouac = MathService.Round(foodIngredientCar.Pchouac, fint.Sucs);
            foodIngredientCar.Caffac = MathService.Round(foodIngredientCar.Caffac, fint.Mals);
            foodIngredientCar.Ferac = MathService.Round(foodIngredientCar.Ferac, fint.Lacs);
            foodIngredientCar.Chlrac = MathService.Round(foodIngredientCar.Chlrac, fint.Tres);
            foodIngredientCar.Quinac = MathService.Round(foodIngredientCar.Quinac, fint.Orotic);
            foodIngredientCar.Orotic = MathService.Round(foodIngredientCar.Orotic, fint.Starch);
            foodIngredientCar.OaTotal = MathService.Round(foodIngredientCar.OaTotal, fint.Glus);
            foodIngredientCar.Pirogurutamin = MathService.Round(foodIngredientCar.Pirogurutamin, fint.Pirogurutamin);
            foodIngredientCar.Puropion = MathService.Round(foodIngredientCar.Puropion, fint.Puropion);
            foodIngredientCar.Suiyousei = MathService.Round(foodIngredientCar.Suiyousei, fint.Suiyousei);
            foodIngredientCar.LowDietaryFiberWaterSolubility = MathService.Round(foodIngredientCar.LowDietaryFiberWaterSolubility, fint.LowDietaryFiberWaterSolubility);
            foodIngredientCar.Nansyoukasei = MathService.Round(foodIngredientCar.Nansyoukasei, fint.Nansyoukasei);
            foodIngredientCar.DietaryFiberInsolubility = MathService.Round(foodIngredientCar.DietaryFiberInsolubility, fint.DietaryFiberInsolubility);
            foodIngredientCar.HighDietaryFiberWaterSolubility = MathService.Round(foodIngredientCar.HighDietaryFiberWaterSolubility, fint.HighDietaryFiberWaterSolubility);
            foodIngredientCar.DietaryFiberGross = MathService.Round(foodIngredientCar.DietaryFiberGross, fint.DietaryFiberGross);

            return foodIngredientCar;
        }
        #endregion
        #endregion


        #region 各DLayer共通
        /// <summary>
        /// Maps the reader's current row to a new FoodIngredientCar by column name and rounds it;
        /// the caller must already have called Read. Any exception while reading, such as a missing
        /// column, is swallowed and becomes null.
        /// </summary>
        private FoodIngredientCar FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            try
            {
                FoodIngredientCar pItem = new FoodIngredientCar();
                pItem.ID = DBService.GetInt("ID", 0, r_dtrRecord);
                // OldFoodNumber is read as a string and the two ID columns as ints; every nutrient
                // column is read as a double.
                pItem.OldFoodNumber = DBService.GetString("OldFoodNumber", "", r_dtrRecord);
                pItem.FoodID = DBService.GetInt("Foodid", 0, r_dtrRecord);
                pItem.Water = DBService.GetDouble("Water", 0.0, r_dtrRecord);
                pItem.Choavlm = DBService.GetDouble("Choavlm", 0.0, r_dtrRecord);
                pItem.Starch = DBService.GetDouble("Starch", 0.0, r_dtrRecord);
                pItem.Glus = DBService.GetDouble("Glus", 0.0, r_dtrRecord);
                pItem.Frus = DBService.GetDouble("Frus", 0.0, r_dtrRecord);
                pItem.Gals = DBService.GetDouble("Gals", 0.0, r_dtrRecord);
                pItem.Sucs = DBService.GetDouble("Sucs", 0.0, r_dtrRecord);
                pItem.Mals = DBService.GetDouble("Mals", 0.0, r_dtrRecord);
                pItem.Lacs = DBService.GetDouble("Lacs", 0.0, r_dtrRecord);
                pItem.Tres = DBService.GetDouble("Tres", 0.0, r_dtrRecord);
                pItem.ChoavlTotal = DBService.GetDouble("ChoavlTotal", 0.0, r_dtrRecord);
                pItem.Sortl = DBService.GetDouble("Sortl", 0.0, r_dtrRecord);
                pItem.Mantl = DBService.GetDouble("Mantl", 0.0, r_dtrRecord);
                pItem.Forac = DBService.GetDouble("Forac", 0.0, r_dtrRecord);
                pItem.Aceac = DBService.GetDouble("Aceac", 0.0, r_dtrRecord);
                pItem.Glyclac = DBService.GetDouble("Glyclac", 0.0, r_dtrRecord);
                pItem.Lacac = DBService.GetDouble("Lacac", 0.0, r_dtrRecord);
                pItem.Glucac = DBService.GetDouble("Glucac", 0.0, r_dtrRecord);
                pItem.Oxalac = DBService.GetDouble("Oxalac", 0.0, r_dtrRecord);
                pItem.Malonicac = DBService.GetDouble("Malonicac", 0.0, r_dtrRecord);
                pItem.Sucac = DBService.GetDouble("Sucac", 0.0, r_dtrRecord);
                pItem.Fumac = DBService.GetDouble("Fumac", 0.0, r_dtrRecord);
                pItem.Malac = DBService.GetDouble("Malac", 0.0, r_dtrRecord);
                pItem.Tarac = DBService.GetDouble("Tarac", 0.0, r_dtrRecord);
                pItem.Gluakac = DBService.GetDouble("Gluakac", 0.0, r_dtrRecord);
                pItem.Citac = DBService.GetDouble("Citac", 0.0, r_dtrRecord);
                pItem.Salac = DBService.GetDouble("Salac", 0.0, r_dtrRecord);
                pItem.Pchouac = DBService.GetDouble("Pchouac", 0.0, r_dtrRecord);
                pItem.Caffac = DBService.GetDouble("Caffac", 0.0, r_dtrRecord);
                pItem.Ferac = DBService.GetDouble("Ferac", 0.0, r_dtrRecord);
                pItem.Chlrac = DBService.GetDouble("Chlrac", 0.0, r_dtrRecord);
                pItem.Quinac = DBService.GetDouble("Quinac", 0.0, r_dtrRecord);
                pItem.Orotic = DBService.GetDouble("Orotic", 0.0, r_dtrRecord);
                pItem.OaTotal = DBService.GetDouble("OaTotal", 0.0, r_dtrRecord);
                pItem.Pirogurutamin = DBService.GetDouble("Pirogurutamin", 0.0, r_dtrRecord);
                pItem.Puropion = DBService.GetDouble("Puropion", 0.0, r_dtrRecord);
                pItem.Suiyousei = DBService.GetDouble("Suiyousei", 0.0, r_dtrRecord);
                pItem.LowDietaryFiberWaterSolubility = DBService.GetDouble("LowDietaryFiberWaterSolubility", 0.0, r_dtrRecord);
                pItem.Nansyoukasei = DBService.GetDouble("Nansyoukasei", 0.0, r_dtrRecord);
                pItem.DietaryFiberInsolubility = DBService.GetDouble("DietaryFiberInsolubility", 0.0, r_dtrRecord);
                pItem.HighDietaryFiberWaterSolubility = DBService.GetDouble("HighDietaryFiberWaterSolubility", 0.0, r_dtrRecord);
                pItem.DietaryFiberGross = DBService.GetDouble("DietaryFiberGross", 0.0, r_dtrRecord);
                return RoundValue(pItem);
            }
            catch
            {
                return null;
            }
        }

        private string GetInsertQuery(FoodIngredientCar foodIngredientCar)
        {
            string r_strQuery = "";

            r_strQuery = "Insert into FoodIngredientChartCar( " +
                            "ID, OldFoodNumber,FoodID, Water, Choavlm, Starch, Glus, Frus, Gals, Sucs, Mals, Lacs, Tres, ChoavlTotal, Sortl, Mantl, Forac, Aceac, Glyclac, Lacac, Glucac, Oxalac, Malonicac, Sucac, Fumac, Malac, Tarac, Gluakac, Citac, Salac, Pchouac, Caffac, Ferac, Chlrac, Quinac, Orotic, OaTotal," +
                            "Pirogurutamin, Puropion, Suiyousei,LowDietaryFiberWaterSolubility, Nansyoukasei, DietaryFiberInsolubility, HighDietaryFiberWaterSolubility, DietaryFiberGross" + DBService.GetSqlInsertName() +
                            ") values (" 
                + foodIngredientCar.ID.ToString() + ",@OldFoodNumber," + foodIngredientCar.FoodID.ToString() + "," + foodIngredientCar.Water.ToString() + "," + foodIngredientCar.Choavlm.ToString()
                + "," + foodIngredientCar.Starch.ToString() + "," + foodIngredientCar.Glus.ToString() + "," + foodIngredientCar.Frus.ToString()
                + "," + foodIngredientCar.Gals.ToString() + "," + foodIngredientCar.Sucs.ToString() + "," + foodIngredientCar.Mals.ToString()
                + "," + foodIngredientCar.Lacs.ToString() + "," + foodIngredientCar.Tres.ToString() + "," + foodIngredientCar.ChoavlTotal.ToString()
                + "," + foodIngredientCar.Sortl.ToString() + "," + foodIngredientCar.Mantl.ToString() + "," + foodIngredientCar.Forac.ToString()
                + "," + foodIngredientCar.Aceac.ToString() + "," + foodIngredientCar.Glyclac.ToString() + "," + foodIngredientCar.Lacac.ToString()
                + "," + foodIngredientCar.Glucac.ToString() + "," + foodIngredientCar.Oxalac.ToString() + "," + foodIngredientCar.Malonicac.ToString()
                + "," + foodIngredientCar.Sucac.ToString() + "," + foodIngredientCar.Fumac.ToString() + "," + foodIngredientCar.Malac.ToString()
                + "," + foodIngredientCar.Tarac.ToString() + "," + foodIngredientCar.Gluakac.ToString() + "," + foodIngredientCar.Citac.ToString()
                + "," + foodIngredientCar.Salac.ToString() + "," + foodIngredientCar.Pchouac.ToString() + "," + foodIngredientCar.Caffac.ToString()
                + "," + foodIngredientCar.Ferac.ToString() + "," + foodIngredientCar.Chlrac.ToString() + "," + foodIngredientCar.Quinac.ToString()
                + "," + foodIngredientCar.Orotic.ToString() + "," + foodIngredientCar.OaTotal.ToString() + "," + foodIngredientCar.Pirogurutamin.ToString() + "," + foodIngredientCar.Puropion.ToString()
                + "," + foodIngredientCar.Suiyousei.ToString() + "," + foodIngredientCar.LowDietaryFiberWaterSolubility.ToString() + "," + foodIngredientCar.Nansyoukasei.ToString() + ","
                + foodIngredientCar.DietaryFiberInsolubility.ToString() + "," + foodIngredientCar.HighDietaryFiberWaterSolubility.ToString() + "," + foodIngredientCar.DietaryFiberGross.ToString() + DBService.GetSqlInsertAdd() + ")";

            return r_strQuery;
        }

        /// <summary>
        /// Builds an UPDATE that sets every column except ID and appends DBService.GetSqlUpdateAdd
        /// to the SET list. The row is keyed on ID, which Save has already copied from the stored
        /// row. FoodID is written back with its own value, because the row was found by it.
        /// </summary>
        private string GetUpdateQuery(FoodIngredientCar foodIngredientCar)
        {
            string r_strQuery = "";

            r_strQuery = "UPDATE FoodIngredientChartCar SET " +
                    "OldFoodNumber=@OldFoodNumber,FoodID=" + foodIngredientCar.FoodID.ToString() + ",Water=" + foodIngredientCar.Water.ToString() + ",Choavlm=" + foodIngredientCar.Choavlm.ToString() + ",Starch=" + foodIngredientCar.Starch.ToString() + ",Glus=" + foodIngredientCar.Glus.ToString() +
                    ",Frus=" + foodIngredientCar.Frus.ToString() + ",Gals=" + foodIngredientCar.Gals.ToString() + ",Sucs=" + foodIngredientCar.Sucs.ToString() + ",Mals=" + foodIngredientCar.Mals.ToString() + ",Lacs=" + foodIngredientCar.Lacs.ToString() +
                    ",Tres=" + foodIngredientCar.Tres.ToString() + ",ChoavlTotal=" + foodIngredientCar.ChoavlTotal.ToString() + ",Sortl=" + foodIngredientCar.Sortl.ToString() + ",Mantl=" + foodIngredientCar.Mantl.ToString() + ",Forac=" + foodIngredientCar.Forac.ToString() +
                    ",Aceac=" + foodIngredientCar.Aceac.ToString() + ",Glyclac=" + foodIngredientCar.Glyclac.ToString() + ",Lacac=" + foodIngredientCar.Lacac.ToString() + ",Glucac=" + foodIngredientCar.Glucac.ToString() + ",Oxalac=" + foodIngredientCar.Oxalac.ToString() +
                    ",Malonicac=" + foodIngredientCar.Malonicac.ToString() + ",Sucac=" + foodIngredientCar.Sucac.ToString() + ",Fumac=" + foodIngredientCar.Fumac.ToString() + ",Malac=" + foodIngredientCar.Malac.ToString() + ",Tarac=" + foodIngredientCar.Tarac.ToString() +
                    ",Gluakac=" + foodIngredientCar.Gluakac.ToString() + ",Citac=" + foodIngredientCar.Citac.ToString() + ",Salac=" + foodIngredientCar.Salac.ToString() + ",Pchouac=" + foodIngredientCar.Pchouac.ToString() + ",Caffac=" + foodIngredientCar.Caffac.ToString() +
                    ",Ferac= " + foodIngredientCar.Ferac.ToString() + ",Chlrac=" + foodIngredientCar.Chlrac.ToString() + ",Quinac=" + foodIngredientCar.Quinac.ToString() + ",Orotic=" + foodIngredientCar.Orotic.ToString() + ",OaTotal=" + foodIngredientCar.OaTotal.ToString() +
                 ",Pirogurutamin=" + foodIngredientCar.Pirogurutamin.ToString() + ",Puropion=" + foodIngredientCar.Puropion.ToString() + ",Suiyousei=" + foodIngredientCar.Suiyousei.ToString() + ",LowDietaryFiberWaterSolubility=" + foodIngredientCar.LowDietaryFiberWaterSolubility.ToString() + ",Nansyoukasei=" + foodIngredientCar.Nansyoukasei.ToString() +
                    ",DietaryFiberInsolubility=" + foodIngredientCar.DietaryFiberInsolubility.ToString() + ",HighDietaryFiberWaterSolubility=" + foodIngredientCar.HighDietaryFiberWaterSolubility.ToString() + ",DietaryFiberGross=" + foodIngredientCar.DietaryFiberGross.ToString() + DBService.GetSqlUpdateAdd() +
                    " WHERE ID=" + foodIngredientCar.ID.ToString();

            return r_strQuery;
        }

        /// <summary>
        /// Adds the reader's current row to a running total and returns the result as a new object;
        /// the total passed in is only rounded in place, not grown. A null total starts from a new
        /// FoodIngredientCar, so the first row comes back unchanged apart from rounding. Any
        /// exception gives null, including a row that fails to read and leaves pItem null, since
        /// Sum then touches a null object.
        /// </summary>
        private FoodIngredientCar FillDataRecord(NpgsqlDataReader r_dtrRecord ,FoodIngredientCar foodIngredientCar)
        {
            try
            {
                if (foodIngredientCar == null) foodIngredientCar = new FoodIngredientCar();
                foodIngredientCar = RoundValue(foodIngredientCar);

                FoodIngredientCar pItem = FillDataRecord(r_dtrRecord);
                // The new row is the target of Sum, so the total lands in pItem while
                // foodIngredientCar stays as it was after rounding.
                Sum(pItem, foodIngredientCar);

                // A final rounding keeps the summed fields at the same precision as freshly read
                // rows.
                return RoundValue(pItem);
            }
            catch
            {
                return null;
            }
        }
     
        #region IDisposable メンバ

        /// <summary>
        /// Disposes owned resources and then suppresses the finalizer, so on this path component is
        /// released once and the finalizer does not run afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true only when called from Dispose(); from the finalizer it is false and
        /// component is left alone.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~FoodIngredientCarDL()
        {
            Dispose(false);
        }


        #endregion
        #endregion
    }
}
