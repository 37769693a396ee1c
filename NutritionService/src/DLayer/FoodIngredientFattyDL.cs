/*
 * Reads, combines, scales and stores per-food fatty-acid rows in the FoodIngredientChartFattyAcid
 * table, using Npgsql commands from PosGreService. Every read goes through FillDataRecord, which
 * maps reader columns onto a FoodIngredientFatty and rounds it with RoundValue. The list overloads
 * of GetItem build running totals by passing records through Sum. The scaling GetItem overload
 * turns per-100 values into amounts for a consumed quantity, and Save chooses insert or update by
 * first looking the food up by FoodID. RoundValue and Sum change the objects passed to them in
 * place. Database failures are logged through LogTblManager and returned as null.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.BLogic;
using System.Windows.Forms;
using System.Reflection;
using NutritionService.Forms;
using NutritionService.Enums;
using NutritionService.Classes;
using Npgsql;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Stateless apart from the dispose flag and the Component. Each database method creates its
    /// own PosGreService and command, so one instance can serve several calls in a row. The same
    /// instance is also the one that owns the rounding and summing helpers used by the read paths.
    /// </summary>
    class FoodIngredientFattyDL : IDisposable
    {
        #region variables declaration

        //Doman  Variable Declaration with default value
        private Boolean disposed;
        /// <summary>
        /// The only member released by disposal. It is created with the object and disposed only on
        /// the explicit Dispose path.
        /// </summary>
        private Component component = new Component();
        #endregion

        #region Default Inherited Methods
        //Done: Default Inherited Methods
        public void Dispose()
        {
            // true marks an explicit call, so managed members such as component may still be
            // touched safely.
            Dispose(true);
            // Disposal is already done, so the finalizer is suppressed and does not run
            // Dispose(false) a second time during garbage collection.
            GC.SuppressFinalize(this);
        }

        //Done: default implemenation of IDispose interface
        private void Dispose(bool disposing)
        {
            // Guards against repeat disposal. A second Dispose call finds the flag set and does
            // nothing.
            if (!disposed)
            {
                // Only the explicit path disposes component. From the finalizer (disposing false),
                // other managed objects may already have been collected.
                if (disposing)
                {
                    component.Dispose();
                }
                // Set on both paths, so a finalizer run after an explicit Dispose is also a no-op.
                disposed = true;
            }
        }

        /// <summary>
        /// Safety net for callers that never call Dispose. It releases nothing managed.
        /// </summary>
        ~FoodIngredientFattyDL()
        {
            // false keeps the finalizer from touching component, which may already be finalized.
            Dispose(false);
        }
        #endregion

        #region Query section

        //Use 0 for PK and Use 1 for FK
        public FoodIngredientFatty GetItem(int ID,int IDType)
        {
            // Loads one fatty-acid record. IDType selects the key column: 0 matches the row's own
            // ID, and any other value matches FoodID. Returns the first matching row, mapped and
            // rounded by FillDataRecord, or null when no row matches or any step throws. Save
            // calls this with IDType 1 to find an existing row for a food.
            NpgsqlCommand cmdMySql = null;
            NpgsqlDataReader dtrRecord = null;
            // A new service per call. The command comes from it, and the connection handling is
            // left to GetCommand.
            PosGreService clsMysql = new PosGreService();
            String strSql = "";
            try
            {
                // Stays null unless a row is read, and that null is what tells the caller "not
                // found".
                FoodIngredientFatty foodIngredientFatty = null;

                // Only 0 selects the primary key. For example, IDType 1 with ID 42 runs the query
                // on FoodID = 42, and IDType 5 does the same.
                if (IDType == 0)
                {
                    // ID is an int, so the concatenated text is just its digits with an optional
                    // minus sign.
                    strSql = "Select * FROM FoodIngredientChartFattyAcid Where  ID = " + ID;
                }
                else
                {
                    strSql = "Select * FROM FoodIngredientChartFattyAcid Where  FoodID = " + ID;
                }
                // Builds the command from the finished SQL text. No parameters are added on this
                // path.
                cmdMySql = clsMysql.GetCommand(strSql);

                // The using block disposes the reader even if FillDataRecord or Read throws. The
                // explicit Close inside it only makes that earlier.
                using (dtrRecord = cmdMySql.ExecuteReader())
                {
                    // Read is called once, so if several rows share a FoodID, only the first one
                    // the database returns is used.
                    if (dtrRecord.Read())
                    {
                        // FillDataRecord logs its own failures and returns null, so this result
                        // can also be null after a row was found.
                        foodIngredientFatty = FillDataRecord(dtrRecord);
                    }
                    // Closed before the command is disposed, so the command is not disposed with
                    // an open reader.
                    dtrRecord.Close();
                }
                // Reached only on the success path. If an exception is thrown above, the command
                // is left to the catch path without disposal.
                cmdMySql.Dispose();
                // Either the mapped, rounded record or null when no row matched.
                return foodIngredientFatty;
            }
            catch (Exception ex)
            {
                // Any failure, such as a connection or SQL error, shows an information dialog and
                // then writes an error log naming this class and method. That makes this a
                // UI-blocking call on failure.
                DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.Information, ex.Message);
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
                // Callers cannot tell a failed lookup from a missing row: both give null.
                return null;
            }
        }

        /// <summary>
        /// Sums the fatty-acid records of every ingredient in the list into one
        /// FoodIngredientFatty. It runs one query per ingredient, keyed by FoodID, and folds each
        /// found row into the running total through the two-argument FillDataRecord. Ingredients
        /// with no row add nothing. The result is null for an empty list, when no ingredient has a
        /// row, or when an exception occurs.
        /// </summary>
        public FoodIngredientFatty GetItem(List<FoodIngredient> foodIngredientList)
        {
            NpgsqlCommand cmdMySql = null;
            NpgsqlDataReader dtrRecord = null;
            PosGreService clsMysql = new PosGreService();
            // The running total. It stays null until the first row is found, and the two-argument
            // FillDataRecord creates it on first use.
            FoodIngredientFatty foodIngredientFatty = null;
            try
            {
                // A null list throws on enumeration, which the catch turns into a dialog, a log
                // entry and a null result.
                foreach (FoodIngredient item in foodIngredientList)
                {
                    // FoodID is concatenated into the SQL as text, one separate query per
                    // ingredient.
                    String strSql = "Select * FROM FoodIngredientChartFattyAcid Where FoodID = "+ item.FoodID.ToString();
                    cmdMySql = clsMysql.GetCommand(strSql);

                    // The same reader variable is reused each iteration. using disposes it before
                    // the next command is built.
                    using (dtrRecord = cmdMySql.ExecuteReader())
                    {
                        // No row for this FoodID leaves the running total unchanged, including
                        // when it is still null.
                        if (dtrRecord.Read())
                        {
                            // Each call returns a new object holding this row plus the previous
                            // total. For example, with PalmiticAcid 1.2 in the first row and 0.8
                            // in the second, the total goes from null to 1.2, then to 2.0.
                            foodIngredientFatty = FillDataRecord(dtrRecord, foodIngredientFatty);
                        }
                        dtrRecord.Close();
                    }
                    // Disposed per iteration, so each ingredient gets a fresh command from
                    // clsMysql.
                    cmdMySql.Dispose();
                }
                // Null when the list was empty or no ingredient had a matching row.
                return foodIngredientFatty;
            }
            catch (Exception ex)
            {
                // Same failure handling as the single-record GetItem: a dialog, a log entry, then
                // null. Any partial total gathered before the failure is discarded.
                DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.Information, ex.Message);
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Adds up already-loaded records without touching the database. Null input returns null.
        /// An empty list returns a freshly constructed FoodIngredientFatty. There is no try/catch,
        /// so a null element reaching Sum throws to the caller.
        /// </summary>
        public FoodIngredientFatty GetItem(List<FoodIngredientFatty> foodIngredientFattyList)
        {
            if (foodIngredientFattyList == null)
            {
                return null;
            }
            // The accumulator that Sum adds into. It is new, so none of the list's items is used
            // as the running total.
            FoodIngredientFatty foodIngredientFatty = new FoodIngredientFatty();
            if (foodIngredientFattyList.Count > 0)
            {
                foreach (FoodIngredientFatty item in foodIngredientFattyList)
                {
                    // RoundValue rounds the list item itself and returns the same instance. After
                    // this call the caller's list holds rounded values.
                    FoodIngredientFatty foodIngredientFattyTempSum = RoundValue(item);
                    // Sum rounds both arguments again before adding, then adds each field of the
                    // item into the accumulator.
                    Sum(foodIngredientFatty, foodIngredientFattyTempSum);
                }
            }
            // The last addition is not followed by a rounding step, so the total carries whatever
            // floating-point sum the additions produced.
            return foodIngredientFatty;
        }

        /// <summary>
        /// Scales a per-100 record to a consumed amount: each listed field becomes value / 100 *
        /// quantityConsumed * Retu. The passed object is changed in place and returned after
        /// rounding, and a null input is replaced by a fresh object. Fat, ID, FoodID and
        /// OldFoodNumber are not scaled, though Fat is still rounded by RoundValue.
        /// </summary>
        public FoodIngredientFatty GetItem(FoodIngredientFatty foodIngredientFatty, double quantityConsumed,double Retu)
        {
            // With no record to scale, a new object is scaled instead, so the caller always gets a
            // non-null result.
            if (foodIngredientFatty == null)
            {
                // Whatever the new object's fields start at is what gets scaled and rounded below.
                foodIngredientFatty = new FoodIngredientFatty(); 
            }
            // Worked example: ButyricAcid 0.8 per 100, quantityConsumed 250 and Retu 1 gives 0.8 /
            // 100 * 250 * 1 = 2.0. With Retu 0.5 the result is 1.0, and with Retu 0 every scaled
            // field becomes 0.
            foodIngredientFatty.ButyricAcid =  foodIngredientFatty.ButyricAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.HexanoicAcid =  foodIngredientFatty.HexanoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.OctanoicAcid =  foodIngredientFatty.OctanoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.DecanoicAcid =  foodIngredientFatty.DecanoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.DecenoicAcid =  foodIngredientFatty.DecenoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.LauricAcid =  foodIngredientFatty.LauricAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.MyristicAcid =  foodIngredientFatty.MyristicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.MyristoleicAcid =  foodIngredientFatty.MyristoleicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.PentaDecanoicAcid =  foodIngredientFatty.PentaDecanoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.Ant150 =  foodIngredientFatty.Ant150 / 100 * quantityConsumed * Retu;
            foodIngredientFatty.PentaDecenoicAcid =  foodIngredientFatty.PentaDecenoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.PalmiticAcid =  foodIngredientFatty.PalmiticAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.Iso160 =  foodIngredientFatty.Iso160 / 100 * quantityConsumed * Retu;
            foodIngredientFatty.PalmetoleicAcid =  foodIngredientFatty.PalmetoleicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.Hexadecatrienoicacid =  foodIngredientFatty.Hexadecatrienoicacid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.HeptadecanoicAcid =  foodIngredientFatty.HeptadecanoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.Ant170 =  foodIngredientFatty.Ant170 / 100 * quantityConsumed * Retu;
            foodIngredientFatty.HeptadecenoicAcid =  foodIngredientFatty.HeptadecenoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.StearicAcid =  foodIngredientFatty.StearicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.OleicAcid =  foodIngredientFatty.OleicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.LinoleicAcid =  foodIngredientFatty.LinoleicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.Linolenicacid =  foodIngredientFatty.Linolenicacid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.ylinolenicAcid =  foodIngredientFatty.ylinolenicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.OctadecatetraenoicAcid =  foodIngredientFatty.OctadecatetraenoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.ArachicAcid =  foodIngredientFatty.ArachicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.IcosenoicAcid =  foodIngredientFatty.IcosenoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.IcosadienoicAcid =  foodIngredientFatty.IcosadienoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.IcosatrienoicAcidn6 =  foodIngredientFatty.IcosatrienoicAcidn6 / 100 * quantityConsumed * Retu;
            foodIngredientFatty.IcosatrienoicAcidn3 =  foodIngredientFatty.IcosatrienoicAcidn3 / 100 * quantityConsumed * Retu;
            foodIngredientFatty.IcosatetraenoicAcid =  foodIngredientFatty.IcosatetraenoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.ArachidonicAcid =  foodIngredientFatty.ArachidonicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.IcosapentaenoicAcid =  foodIngredientFatty.IcosapentaenoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.BehenicAcid =  foodIngredientFatty.BehenicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.DocosenoicAcid =  foodIngredientFatty.DocosenoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.DocosadienoicAcid =  foodIngredientFatty.DocosadienoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.DocosapentaenoicAcidn3 =  foodIngredientFatty.DocosapentaenoicAcidn3 / 100 * quantityConsumed * Retu;
            foodIngredientFatty.DocosapentaenoicAcidn6 =  foodIngredientFatty.DocosapentaenoicAcidn6 / 100 * quantityConsumed * Retu;
            foodIngredientFatty.DocosahexaenoicAcid =  foodIngredientFatty.DocosahexaenoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.LignocericAcid =  foodIngredientFatty.LignocericAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.TetracosenoicAcid =  foodIngredientFatty.TetracosenoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.HeptanoicAcid =  foodIngredientFatty.HeptanoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.TridecanoicAcid =  foodIngredientFatty.TridecanoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.HexadecadienoicAcid =  foodIngredientFatty.HexadecadienoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.HexadecatetraenoicAcid =  foodIngredientFatty.HexadecatetraenoicAcid / 100 * quantityConsumed * Retu;
            foodIngredientFatty.HenicosapentaenoicAcidn3 =  foodIngredientFatty.HenicosapentaenoicAcidn3 / 100 * quantityConsumed * Retu;
            foodIngredientFatty.DocosatetraenoicAcid =  foodIngredientFatty.DocosatetraenoicAcid / 100 * quantityConsumed * Retu;
            // The n-3 and n-6 totals are stored values scaled like the individual acids. They are
            // not recomputed from the components.
            foodIngredientFatty.N3polyvalent =  foodIngredientFatty.N3polyvalent / 100 * quantityConsumed * Retu;
            foodIngredientFatty.N6polyvalent =  foodIngredientFatty.N6polyvalent / 100 * quantityConsumed * Retu;
            // Water is scaled with the same per-100 rule as the acids.
            foodIngredientFatty.Water =  foodIngredientFatty.Water / 100 * quantityConsumed * Retu;
            foodIngredientFatty.Triacylglycerol =  foodIngredientFatty.Triacylglycerol / 100 * quantityConsumed * Retu;
            foodIngredientFatty.Shisubakusen =  foodIngredientFatty.Shisubakusen / 100 * quantityConsumed * Retu;
            foodIngredientFatty.F18D1Total =  foodIngredientFatty.F18D1Total / 100 * quantityConsumed * Retu;
            foodIngredientFatty.Heputadekajien =  foodIngredientFatty.Heputadekajien / 100 * quantityConsumed * Retu;
            foodIngredientFatty.Octadecadienoic =  foodIngredientFatty.Octadecadienoic / 100 * quantityConsumed * Retu;
            foodIngredientFatty.Octadecatrienoate =  foodIngredientFatty.Octadecatrienoate / 100 * quantityConsumed * Retu;
            foodIngredientFatty.UnidentifiedFatty =  foodIngredientFatty.UnidentifiedFatty / 100 * quantityConsumed * Retu;
            // The total and the saturation groups are also scaled from stored values, not derived
            // from the individual acids.
            foodIngredientFatty.FattyTotal = foodIngredientFatty.FattyTotal / 100 * quantityConsumed * Retu;
            foodIngredientFatty.FattyAcidSaturation = foodIngredientFatty.FattyAcidSaturation / 100 * quantityConsumed * Retu;
            foodIngredientFatty.FattyAcidMonobalency = foodIngredientFatty.FattyAcidMonobalency / 100 * quantityConsumed * Retu;
            foodIngredientFatty.FattyAcidPolyvalence = foodIngredientFatty.FattyAcidPolyvalence / 100 * quantityConsumed * Retu;
            // Rounding happens once, after all scaling, so intermediate products are not rounded.
            // The returned reference is the same object that was passed in, unless it was null.
            return RoundValue(foodIngredientFatty);
        }
        /// <summary>
        /// Writes one record, keyed by FoodID. It first looks for an existing row with that FoodID.
        /// If there is none, it inserts with ID set to FoodID. Otherwise it updates the existing
        /// row by its ID. Returns the passed object with ID filled in, or null after a dialog and
        /// log on failure.
        /// </summary>
        public FoodIngredientFatty Save(FoodIngredientFatty foodIngredientFatty)
        {
            // Used only for the write command. The lookup below creates its own service.
            PosGreService clsMysql = new PosGreService();
            string strQry = "";

            try
            {

                // IDType 1 makes GetItem match on FoodID. That lookup returns a rounded copy, so
                // the values being saved here are untouched by it.
                FoodIngredientFatty existingFatty = GetItem(foodIngredientFatty.FoodID, 1);
                // Null covers both "no row" and a failed lookup, and both go down the insert path.
                // A failed lookup also shows its own dialog first.
                if (existingFatty == null)
                {
                    // New rows reuse FoodID as their primary key, so each food's first saved row
                    // has ID equal to FoodID.
                    foodIngredientFatty.ID = foodIngredientFatty.FoodID;
                    strQry = GetInsertQuery(foodIngredientFatty);
                }
                else
                {
                    // Keeps the stored primary key, so the update's WHERE clause hits the row
                    // found by FoodID even when ID differs from FoodID.
                    foodIngredientFatty.ID = existingFatty.ID;
                    // The update also rewrites FoodID, with the same value that was used to find
                    // the row.
                    strQry = GetUpdateQuery(foodIngredientFatty);
                }

                // Both query builders place @OldFoodNumber in their text, so one parameter binding
                // serves either path.
                NpgsqlCommand cmdMysql = clsMysql.GetCommand(strQry);
                // OldFoodNumber is the only value sent as a command parameter. Every numeric value
                // is already written into the SQL text.
                cmdMysql.Parameters.AddWithValue("@OldFoodNumber", foodIngredientFatty.OldFoodNumber.ToString());
                // The affected row count is not checked, so an update that matches nothing still
                // returns the object.
                cmdMysql.ExecuteNonQuery();
                cmdMysql.Dispose();

                // The caller gets back the same instance it passed, now with ID set.
                return foodIngredientFatty;
            }
            catch (Exception ex)
            {
                DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.Information, ex.Message);
                // The log entry includes the full SQL text, so a failed statement can be read back
                // from the log table.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message + " SQL=" + strQry);
                // Null tells the caller nothing was written, though the object's ID may already
                // have been changed above.
                return null;
            }
        }

        /// <summary>
        /// Adds every listed field of the second record into the first, in place, after rounding
        /// both. Both arguments are changed: each is rounded, and the first also receives the sums.
        /// Neither may be null, because RoundValue passes null through and the first field access
        /// would then throw. ID, FoodID and OldFoodNumber are not combined.
        /// </summary>
        public void Sum(FoodIngredientFatty foodIngredientFatty_1, FoodIngredientFatty foodIngredientFatty_2)
        {
            // RoundValue changes and returns the same instance, so these reassignments only point
            // the parameters back at the caller's objects. The rounding itself is visible to the
            // caller.
            foodIngredientFatty_1 = RoundValue(foodIngredientFatty_1);
            foodIngredientFatty_2 = RoundValue(foodIngredientFatty_2);
            // Field-by-field addition into the first argument. For example, Ant150 0.1 plus 0.25
            // leaves 0.35 in the first record, with no rounding after the add.
            foodIngredientFatty_1.Ant150 += foodIngredientFatty_2.Ant150;
            foodIngredientFatty_1.Ant170 += foodIngredientFatty_2.Ant170;
            foodIngredientFatty_1.ArachicAcid += foodIngredientFatty_2.ArachicAcid;
            foodIngredientFatty_1.ArachidonicAcid += foodIngredientFatty_2.ArachidonicAcid;
            foodIngredientFatty_1.BehenicAcid += foodIngredientFatty_2.BehenicAcid;
            foodIngredientFatty_1.ButyricAcid += foodIngredientFatty_2.ButyricAcid;
            foodIngredientFatty_1.DecanoicAcid += foodIngredientFatty_2.DecanoicAcid;
            foodIngredientFatty_1.DecenoicAcid += foodIngredientFatty_2.DecenoicAcid;
            foodIngredientFatty_1.DocosadienoicAcid += foodIngredientFatty_2.DocosadienoicAcid;
            foodIngredientFatty_1.DocosahexaenoicAcid += foodIngredientFatty_2.DocosahexaenoicAcid;
            foodIngredientFatty_1.DocosapentaenoicAcidn3 += foodIngredientFatty_2.DocosapentaenoicAcidn3;
            foodIngredientFatty_1.DocosapentaenoicAcidn6 += foodIngredientFatty_2.DocosapentaenoicAcidn6;
            foodIngredientFatty_1.DocosatetraenoicAcid += foodIngredientFatty_2.DocosatetraenoicAcid;
            foodIngredientFatty_1.N3polyvalent += foodIngredientFatty_2.N3polyvalent;
            foodIngredientFatty_1.N6polyvalent += foodIngredientFatty_2.N6polyvalent;
            foodIngredientFatty_1.DocosenoicAcid += foodIngredientFatty_2.DocosenoicAcid;
            // Fat takes part in the sum, though the scaling overload of GetItem leaves it unscaled
            // and FillDataRecord does not read it.
            foodIngredientFatty_1.Fat += foodIngredientFatty_2.Fat;
            foodIngredientFatty_1.FattyAcidMonobalency += foodIngredientFatty_2.FattyAcidMonobalency;
            foodIngredientFatty_1.FattyAcidPolyvalence += foodIngredientFatty_2.FattyAcidPolyvalence;
            foodIngredientFatty_1.FattyAcidSaturation += foodIngredientFatty_2.FattyAcidSaturation;
            foodIngredientFatty_1.FattyTotal += foodIngredientFatty_2.FattyTotal;
            foodIngredientFatty_1.HenicosapentaenoicAcidn3 += foodIngredientFatty_2.HenicosapentaenoicAcidn3;
            foodIngredientFatty_1.HeptadecanoicAcid += foodIngredientFatty_2.HeptadecanoicAcid;
            foodIngredientFatty_1.HeptanoicAcid += foodIngredientFatty_2.HeptanoicAcid;
            foodIngredientFatty_1.HexadecadienoicAcid += foodIngredientFatty_2.HexadecadienoicAcid;
            foodIngredientFatty_1.HexadecatetraenoicAcid += foodIngredientFatty_2.HexadecatetraenoicAcid;
            foodIngredientFatty_1.Hexadecatrienoicacid += foodIngredientFatty_2.Hexadecatrienoicacid;
            foodIngredientFatty_1.HexanoicAcid += foodIngredientFatty_2.HexanoicAcid;
            foodIngredientFatty_1.IcosadienoicAcid += foodIngredientFatty_2.IcosadienoicAcid;
            foodIngredientFatty_1.IcosapentaenoicAcid += foodIngredientFatty_2.IcosapentaenoicAcid;
            foodIngredientFatty_1.IcosatetraenoicAcid += foodIngredientFatty_2.IcosatetraenoicAcid;
            foodIngredientFatty_1.IcosatrienoicAcidn6 += foodIngredientFatty_2.IcosatrienoicAcidn6;
            foodIngredientFatty_1.IcosatrienoicAcidn3 += foodIngredientFatty_2.IcosatrienoicAcidn3;
            foodIngredientFatty_1.IcosenoicAcid += foodIngredientFatty_2.IcosenoicAcid;
            foodIngredientFatty_1.Iso160 += foodIngredientFatty_2.Iso160;
            foodIngredientFatty_1.LauricAcid += foodIngredientFatty_2.LauricAcid;
            foodIngredientFatty_1.LignocericAcid += foodIngredientFatty_2.LignocericAcid;
            foodIngredientFatty_1.LinoleicAcid += foodIngredientFatty_2.LinoleicAcid;
            foodIngredientFatty_1.Linolenicacid += foodIngredientFatty_2.Linolenicacid;
            foodIngredientFatty_1.MyristicAcid += foodIngredientFatty_2.MyristicAcid;
            foodIngredientFatty_1.MyristoleicAcid += foodIngredientFatty_2.MyristoleicAcid;
            foodIngredientFatty_1.OctadecatetraenoicAcid += foodIngredientFatty_2.OctadecatetraenoicAcid;
            foodIngredientFatty_1.OctanoicAcid += foodIngredientFatty_2.OctanoicAcid;
            foodIngredientFatty_1.OleicAcid += foodIngredientFatty_2.OleicAcid;
            foodIngredientFatty_1.PalmetoleicAcid += foodIngredientFatty_2.PalmetoleicAcid;
            foodIngredientFatty_1.HeptadecenoicAcid += foodIngredientFatty_2.HeptadecenoicAcid;
            foodIngredientFatty_1.PalmiticAcid += foodIngredientFatty_2.PalmiticAcid;
            foodIngredientFatty_1.PentaDecanoicAcid += foodIngredientFatty_2.PentaDecanoicAcid;
            foodIngredientFatty_1.PentaDecenoicAcid += foodIngredientFatty_2.PentaDecenoicAcid;
            foodIngredientFatty_1.StearicAcid += foodIngredientFatty_2.StearicAcid;
            foodIngredientFatty_1.TetracosenoicAcid += foodIngredientFatty_2.TetracosenoicAcid;
            foodIngredientFatty_1.TridecanoicAcid += foodIngredientFatty_2.TridecanoicAcid;
            foodIngredientFatty_1.ylinolenicAcid += foodIngredientFatty_2.ylinolenicAcid;
            // Water and the remaining fields below are summed the same way as the acids.
            foodIngredientFatty_1.Water += foodIngredientFatty_2.Water;
            foodIngredientFatty_1.Triacylglycerol += foodIngredientFatty_2.Triacylglycerol;
            foodIngredientFatty_1.Shisubakusen += foodIngredientFatty_2.Shisubakusen;
            foodIngredientFatty_1.F18D1Total += foodIngredientFatty_2.F18D1Total;
            foodIngredientFatty_1.Heputadekajien += foodIngredientFatty_2.Heputadekajien;
            foodIngredientFatty_1.Octadecadienoic += foodIngredientFatty_2.Octadecadienoic;
            foodIngredientFatty_1.Octadecatrienoate += foodIngredientFatty_2.Octadecatrienoate;
            foodIngredientFatty_1.UnidentifiedFatty += foodIngredientFatty_2.UnidentifiedFatty;
            
        }
        /// <summary>
        /// Rounds each listed field of the record in place and returns the same instance. Null is
        /// returned unchanged. Each field is passed to MathService.Round together with the
        /// same-named member of a new fintIngredientFatty. ID, FoodID and OldFoodNumber are not
        /// touched.
        /// </summary>
        public FoodIngredientFatty RoundValue(FoodIngredientFatty foodIngredientFatty)
        {
            // Lets callers pass a possibly missing record through without a check. Sum relies on
            // this and then fails on the first field access.
            if (foodIngredientFatty == null)
            {
                return foodIngredientFatty;
            }
            // A new instance on every call. Its members supply the second argument to
            // MathService.Round, one per field.
            fintIngredientFatty fintIngredientFatty = new fintIngredientFatty();
            // Fat is rounded here even though the read and scaling paths never set it, so it keeps
            // whatever value the object already had.
            foodIngredientFatty.Fat = MathService.Round(foodIngredientFatty.Fat, fintIngredientFatty.Fat);
            foodIngredientFatty.FattyTotal = MathService.Round(foodIngredientFatty.FattyTotal, fintIngredientFatty.FattyTotal);
            foodIngredientFatty.FattyAcidMonobalency = MathService.Round(foodIngredientFatty.FattyAcidMonobalency, fintIngredientFatty.FattyAcidMonobalency);
            foodIngredientFatty.ButyricAcid = MathService.Round(foodIngredientFatty.ButyricAcid, fintIngredientFatty.ButyricAcid);
            foodIngredientFatty.HexanoicAcid = MathService.Round(foodIngredientFatty.HexanoicAcid, fintIngredientFatty.HexanoicAcid);
            foodIngredientFatty.HeptanoicAcid = MathService.Round(foodIngredientFatty.HeptanoicAcid, fintIngredientFatty.HeptanoicAcid);
            foodIngredientFatty.OctanoicAcid = MathService.Round(foodIngredientFatty.OctanoicAcid, fintIngredientFatty.OctanoicAcid);
            foodIngredientFatty.DecanoicAcid = MathService.Round(foodIngredientFatty.DecanoicAcid, fintIngredientFatty.DecanoicAcid);
            foodIngredientFatty.LauricAcid = MathService.Round(foodIngredientFatty.LauricAcid, fintIngredientFatty.LauricAcid);
            foodIngredientFatty.TridecanoicAcid = MathService.Round(foodIngredientFatty.TridecanoicAcid, fintIngredientFatty.TridecanoicAcid);
            foodIngredientFatty.MyristicAcid = MathService.Round(foodIngredientFatty.MyristicAcid, fintIngredientFatty.MyristicAcid);
            foodIngredientFatty.PentaDecanoicAcid = MathService.Round(foodIngredientFatty.PentaDecanoicAcid, fintIngredientFatty.PentaDecanoicAcid);
            foodIngredientFatty.Ant150 = MathService.Round(foodIngredientFatty.Ant150, fintIngredientFatty.Ant150);
            foodIngredientFatty.PalmiticAcid = MathService.Round(foodIngredientFatty.PalmiticAcid, fintIngredientFatty.PalmiticAcid);
            foodIngredientFatty.Iso160 = MathService.Round(foodIngredientFatty.Iso160, fintIngredientFatty.Iso160);
            foodIngredientFatty.HeptadecanoicAcid = MathService.Round(foodIngredientFatty.HeptadecanoicAcid, fintIngredientFatty.HeptadecanoicAcid);
            foodIngredientFatty.Ant170 = MathService.Round(foodIngredientFatty.Ant170, fintIngredientFatty.Ant170);
            foodIngredientFatty.StearicAcid = MathService.Round(foodIngredientFatty.StearicAcid, fintIngredientFatty.StearicAcid);
            foodIngredientFatty.ArachicAcid = MathService.Round(foodIngredientFatty.ArachicAcid, fintIngredientFatty.ArachicAcid);
            foodIngredientFatty.BehenicAcid = MathService.Round(foodIngredientFatty.BehenicAcid, fintIngredientFatty.BehenicAcid);
            foodIngredientFatty.LignocericAcid = MathService.Round(foodIngredientFatty.LignocericAcid, fintIngredientFatty.LignocericAcid);
            foodIngredientFatty.DecenoicAcid = MathService.Round(foodIngredientFatty.DecenoicAcid, fintIngredientFatty.DecenoicAcid);
            foodIngredientFatty.MyristoleicAcid = MathService.Round(foodIngredientFatty.MyristoleicAcid, fintIngredientFatty.MyristoleicAcid);
            foodIngredientFatty.PentaDecenoicAcid = MathService.Round(foodIngredientFatty.PentaDecenoicAcid, fintIngredientFatty.PentaDecenoicAcid);
            foodIngredientFatty.PalmetoleicAcid = MathService.Round(foodIngredientFatty.PalmetoleicAcid, fintIngredientFatty.PalmetoleicAcid);
            foodIngredientFatty.HeptadecenoicAcid = MathService.Round(foodIngredientFatty.HeptadecenoicAcid, fintIngredientFatty.HeptadecenoicAcid);
            // The saturation and polyvalence group totals are rounded with their own paired
            // members, like the individual acids.
            foodIngredientFatty.FattyAcidSaturation = MathService.Round(foodIngredientFatty.FattyAcidSaturation, fintIngredientFatty.FattyAcidSaturation);
            foodIngredientFatty.FattyAcidPolyvalence = MathService.Round(foodIngredientFatty.FattyAcidPolyvalence, fintIngredientFatty.FattyAcidPolyvalence);
            foodIngredientFatty.OleicAcid = MathService.Round(foodIngredientFatty.OleicAcid, fintIngredientFatty.OleicAcid);
            foodIngredientFatty.IcosenoicAcid = MathService.Round(foodIngredientFatty.IcosenoicAcid, fintIngredientFatty.IcosenoicAcid);
            foodIngredientFatty.DocosenoicAcid = MathService.Round(foodIngredientFatty.DocosenoicAcid, fintIngredientFatty.DocosenoicAcid);
            foodIngredientFatty.TetracosenoicAcid = MathService.Round(foodIngredientFatty.TetracosenoicAcid, fintIngredientFatty.TetracosenoicAcid);
            foodIngredientFatty.HexadecadienoicAcid = MathService.Round(foodIngredientFatty.HexadecadienoicAcid, fintIngredientFatty.HexadecadienoicAcid);
            foodIngredientFatty.Hexadecatrienoicacid = MathService.Round(foodIngredientFatty.Hexadecatrienoicacid, fintIngredientFatty.Hexadecatrienoicacid);
            foodIngredientFatty.HexadecatetraenoicAcid = MathService.Round(foodIngredientFatty.HexadecatetraenoicAcid, fintIngredientFatty.HexadecatetraenoicAcid);
            foodIngredientFatty.LinoleicAcid = MathService.Round(foodIngredientFatty.LinoleicAcid, fintIngredientFatty.LinoleicAcid);
            foodIngredientFatty.Linolenicacid = MathService.Round(foodIngredientFatty.Linolenicacid, fintIngredientFatty.Linolenicacid);
            foodIngredientFatty.ylinolenicAcid = MathService.Round(foodIngredientFatty.ylinolenicAcid, fintIngredientFatty.ylinolenicAcid);
            foodIngredientFatty.OctadecatetraenoicAcid = MathService.Round(foodIngredientFatty.OctadecatetraenoicAcid, fintIngredientFatty.OctadecatetraenoicAcid);
            foodIngredientFatty.IcosadienoicAcid = MathService.Round(foodIngredientFatty.IcosadienoicAcid, fintIngredientFatty.IcosadienoicAcid);
            foodIngredientFatty.IcosatrienoicAcidn6 = MathService.Round(foodIngredientFatty.IcosatrienoicAcidn6, fintIngredientFatty.IcosatrienoicAcidn6);
            foodIngredientFatty.IcosatrienoicAcidn3 = MathService.Round(foodIngredientFatty.IcosatrienoicAcidn3, fintIngredientFatty.IcosatrienoicAcidn3);
            foodIngredientFatty.IcosatetraenoicAcid = MathService.Round(foodIngredientFatty.IcosatetraenoicAcid, fintIngredientFatty.IcosatetraenoicAcid);
            foodIngredientFatty.ArachidonicAcid = MathService.Round(foodIngredientFatty.ArachidonicAcid, fintIngredientFatty.ArachidonicAcid);
            foodIngredientFatty.IcosapentaenoicAcid = MathService.Round(foodIngredientFatty.IcosapentaenoicAcid, fintIngredientFatty.IcosapentaenoicAcid);
            foodIngredientFatty.HenicosapentaenoicAcidn3 = MathService.Round(foodIngredientFatty.HenicosapentaenoicAcidn3, fintIngredientFatty.HenicosapentaenoicAcidn3);
            foodIngredientFatty.DocosadienoicAcid = MathService.Round(foodIngredientFatty.DocosadienoicAcid, fintIngredientFatty.DocosadienoicAcid);
            foodIngredientFatty.DocosatetraenoicAcid = MathService.Round(foodIngredientFatty.DocosatetraenoicAcid, fintIngredientFatty.DocosatetraenoicAcid);
            foodIngredientFatty.DocosapentaenoicAcidn3 = MathService.Round(foodIngredientFatty.DocosapentaenoicAcidn3, fintIngredientFatty.DocosapentaenoicAcidn3);
            foodIngredientFatty.DocosapentaenoicAcidn6 = MathService.Round(foodIngredientFatty.DocosapentaenoicAcidn6, fintIngredientFatty.DocosapentaenoicAcidn6);
            foodIngredientFatty.DocosahexaenoicAcid = MathService.Round(foodIngredientFatty.DocosahexaenoicAcid, fintIngredientFatty.DocosahexaenoicAcid);
            foodIngredientFatty.N3polyvalent = MathService.Round(foodIngredientFatty.N3polyvalent, fintIngredientFatty.N3polyvalent);
            foodIngredientFatty.N6polyvalent = MathService.Round(foodIngredientFatty.N6polyvalent, fintIngredientFatty.N6polyvalent);
            foodIngredientFatty.Water = MathService.Round(foodIngredientFatty.Water, fintIngredientFatty.Water);
            foodIngredientFatty.Triacylglycerol = MathService.Round(foodIngredientFatty.Triacylglycerol, fintIngredientFatty.Triacylglycerol);
            foodIngredientFatty.Shisubakusen = MathService.Round(foodIngredientFatty.Shisubakusen, fintIngredientFatty.Shisubakusen);
            foodIngredientFatty.F18D1Total = MathService.Round(foodIngredientFatty.F18D1Total, fintIngredientFatty.F18D1Total);
            foodIngredientFatty.Heputadekajien = MathService.Round(foodIngredientFatty.Heputadekajien, fintIngredientFatty.Heputadekajien);
            foodIngredientFatty.Octadecadienoic = MathService.Round(foodIngredientFatty.Octadecadienoic, fintIngredientFatty.Octadecadienoic);
            foodIngredientFatty.Octadecatrienoate = MathService.Round(foodIngredientFatty.Octadecatrienoate, fintIngredientFatty.Octadecatrienoate);
            foodIngredientFatty.UnidentifiedFatty = MathService.Round(foodIngredientFatty.UnidentifiedFatty, fintIngredientFatty.UnidentifiedFatty);
            // The same object the caller passed in, now rounded.
            return foodIngredientFatty;
        }

        #endregion

        #region Utilitility methods

        /// <summary>
        /// Maps the current reader row onto a new FoodIngredientFatty. It reads each column by name
        /// through DBService, with 0 or an empty string passed alongside the name, and returns the
        /// record after RoundValue. On any exception it logs and returns null without a dialog, so
        /// the calling GetItem decides what the user sees.
        /// </summary>
        private FoodIngredientFatty FillDataRecord(NpgsqlDataReader r_dtrRecord) 
        {
            try
            {
                // A new object per row. The two-argument overload depends on this when it adds a
                // running total into the result.
                FoodIngredientFatty foodIngredientFatty = new FoodIngredientFatty();
                // Column names are looked up by text, so renaming a table column means changing
                // the string here, in GetInsertQuery and in GetUpdateQuery.
                foodIngredientFatty.ID = DBService.GetInt("ID", 0, r_dtrRecord);
                foodIngredientFatty.OldFoodNumber = DBService.GetString("OldFoodNumber", "", r_dtrRecord);
                foodIngredientFatty.FoodID = DBService.GetInt("Foodid", 0, r_dtrRecord);
                foodIngredientFatty.ButyricAcid = DBService.GetDouble("Butyricacid", 0, r_dtrRecord);
                foodIngredientFatty.HexanoicAcid = DBService.GetDouble("Hexanoicacid", 0, r_dtrRecord);
                foodIngredientFatty.OctanoicAcid = DBService.GetDouble("Octanoicacid", 0, r_dtrRecord);
                foodIngredientFatty.DecanoicAcid = DBService.GetDouble("Decanoicacid", 0, r_dtrRecord);
                foodIngredientFatty.DecenoicAcid = DBService.GetDouble("Decenoicacid", 0, r_dtrRecord);
                foodIngredientFatty.LauricAcid = DBService.GetDouble("Lauricacid", 0, r_dtrRecord);
                foodIngredientFatty.MyristicAcid = DBService.GetDouble("Myristicacid", 0, r_dtrRecord);
                foodIngredientFatty.MyristoleicAcid = DBService.GetDouble("Myristoleicacid", 0, r_dtrRecord);
                foodIngredientFatty.PentaDecanoicAcid = DBService.GetDouble("Pentadecanoicacid", 0, r_dtrRecord);
                // Property and column names differ for some fields: Ant150 reads o15_0ant, Iso160
                // reads o16_0iso and Ant170 reads o17_0ant. The query builders use the same column
                // names.
                foodIngredientFatty.Ant150 = DBService.GetDouble("o15_0ant", 0, r_dtrRecord);
                foodIngredientFatty.PentaDecenoicAcid = DBService.GetDouble("Pentadecenoicacid", 0, r_dtrRecord);
                foodIngredientFatty.PalmiticAcid = DBService.GetDouble("Palmiticacid", 0, r_dtrRecord);
                foodIngredientFatty.Iso160 = DBService.GetDouble("o16_0iso", 0, r_dtrRecord);
                foodIngredientFatty.PalmetoleicAcid = DBService.GetDouble("Palmetoleicacid", 0, r_dtrRecord);
                foodIngredientFatty.Hexadecatrienoicacid = DBService.GetDouble("Hexadecatrienoicacid", 0, r_dtrRecord);
                foodIngredientFatty.HeptadecanoicAcid = DBService.GetDouble("Heptadecanoicacid", 0, r_dtrRecord);
                foodIngredientFatty.Ant170 = DBService.GetDouble("o17_0ant", 0, r_dtrRecord);
                foodIngredientFatty.HeptadecenoicAcid = DBService.GetDouble("Heptadecenoicacid", 0, r_dtrRecord);
                foodIngredientFatty.StearicAcid = DBService.GetDouble("Stearicacid", 0, r_dtrRecord);
                foodIngredientFatty.OleicAcid = DBService.GetDouble("Oleicacid", 0, r_dtrRecord);
                foodIngredientFatty.LinoleicAcid = DBService.GetDouble("Linoleicacid", 0, r_dtrRecord);
                foodIngredientFatty.Linolenicacid = DBService.GetDouble("Linolenicacid", 0, r_dtrRecord);
                // ylinolenicAcid is filled from the Gammalinolenicacid column, matching
                // GammaLinolenicAcid in the insert and update text.
                foodIngredientFatty.ylinolenicAcid = DBService.GetDouble("Gammalinolenicacid", 0, r_dtrRecord);
                foodIngredientFatty.OctadecatetraenoicAcid = DBService.GetDouble("Octadecatetraenoicacid", 0, r_dtrRecord);
                foodIngredientFatty.ArachicAcid = DBService.GetDouble("Arachicacid", 0, r_dtrRecord);
                foodIngredientFatty.IcosenoicAcid = DBService.GetDouble("Icosenoicacid", 0, r_dtrRecord);
                foodIngredientFatty.IcosadienoicAcid = DBService.GetDouble("Icosadienoicacid", 0, r_dtrRecord);
                // IcosatrienoicAcidn6 is read from the plain Icosatrienoicacid column, while the
                // n3 variant has its own suffixed column.
                foodIngredientFatty.IcosatrienoicAcidn6 = DBService.GetDouble("Icosatrienoicacid", 0, r_dtrRecord);
                foodIngredientFatty.IcosatrienoicAcidn3 = DBService.GetDouble("Icosatrienoicacidn3", 0, r_dtrRecord);
                foodIngredientFatty.IcosatetraenoicAcid = DBService.GetDouble("Icosatetraenoicacid", 0, r_dtrRecord);
                foodIngredientFatty.ArachidonicAcid = DBService.GetDouble("Arachidonicacid", 0, r_dtrRecord);
                foodIngredientFatty.IcosapentaenoicAcid = DBService.GetDouble("Icosapentaenoicacid", 0, r_dtrRecord);
                foodIngredientFatty.BehenicAcid = DBService.GetDouble("Behenicacid", 0, r_dtrRecord);
                foodIngredientFatty.DocosenoicAcid = DBService.GetDouble("Docosenoicacid", 0, r_dtrRecord);
                foodIngredientFatty.DocosadienoicAcid = DBService.GetDouble("Docosadienoicacid", 0, r_dtrRecord);
                foodIngredientFatty.DocosapentaenoicAcidn3 = DBService.GetDouble("DocosapentaenoicacidN3", 0, r_dtrRecord);
                foodIngredientFatty.DocosapentaenoicAcidn6 = DBService.GetDouble("DocosapentaenoicacidN6", 0, r_dtrRecord);
                foodIngredientFatty.DocosahexaenoicAcid = DBService.GetDouble("Docosahexaenoicacid", 0, r_dtrRecord);
                foodIngredientFatty.LignocericAcid = DBService.GetDouble("Lignocericacid", 0, r_dtrRecord);
                foodIngredientFatty.TetracosenoicAcid = DBService.GetDouble("Tetracosenoicacid", 0, r_dtrRecord);
                foodIngredientFatty.HeptanoicAcid = DBService.GetDouble("HeptanoicAcid", 0, r_dtrRecord);
                foodIngredientFatty.TridecanoicAcid = DBService.GetDouble("TridecanoicAcid", 0, r_dtrRecord);
                foodIngredientFatty.HexadecadienoicAcid = DBService.GetDouble("HexadecadienoicAcid", 0, r_dtrRecord);
                foodIngredientFatty.HexadecatetraenoicAcid = DBService.GetDouble("HexadecatetraenoicAcid", 0, r_dtrRecord);
                foodIngredientFatty.HenicosapentaenoicAcidn3 = DBService.GetDouble("HenicosapentaenoicAcidn3", 0, r_dtrRecord);
                foodIngredientFatty.DocosatetraenoicAcid = DBService.GetDouble("DocosatetraenoicAcid", 0, r_dtrRecord);
                foodIngredientFatty.N3polyvalent = DBService.GetDouble("N3polyvalent", 0, r_dtrRecord);
                foodIngredientFatty.N6polyvalent = DBService.GetDouble("N6polyvalent", 0, r_dtrRecord);
                foodIngredientFatty.Water = DBService.GetDouble("Water", 0, r_dtrRecord);
                foodIngredientFatty.Triacylglycerol = DBService.GetDouble("Triacylglycerol", 0, r_dtrRecord);
                // Shisubakusen is read from the SysVaccenicAcid column, which is also the column
                // written on insert and update.
                foodIngredientFatty.Shisubakusen = DBService.GetDouble("SysVaccenicAcid", 0, r_dtrRecord);
                foodIngredientFatty.F18D1Total = DBService.GetDouble("F18D1Total", 0, r_dtrRecord);
                foodIngredientFatty.Heputadekajien = DBService.GetDouble("Heputadekajien", 0, r_dtrRecord);
                foodIngredientFatty.Octadecadienoic = DBService.GetDouble("Octadecadienoic", 0, r_dtrRecord);
                foodIngredientFatty.Octadecatrienoate = DBService.GetDouble("Octadecatrienoate", 0, r_dtrRecord);
                foodIngredientFatty.UnidentifiedFatty = DBService.GetDouble("UnidentifiedFatty", 0, r_dtrRecord);
                // The total and the three group values are read as stored, not computed from the
                // individual acids.
                foodIngredientFatty.FattyTotal = DBService.GetDouble("FattyTotal", 0, r_dtrRecord);
                foodIngredientFatty.FattyAcidSaturation = DBService.GetDouble("FattyAcidSaturation", 0, r_dtrRecord);
                foodIngredientFatty.FattyAcidMonobalency = DBService.GetDouble("FattyAcidMonobalency", 0, r_dtrRecord);
                foodIngredientFatty.FattyAcidPolyvalence = DBService.GetDouble("FattyAcidPolyvalence", 0, r_dtrRecord);
                // Rounded before leaving the data layer, so every record returned by GetItem is
                // already rounded.
                return RoundValue(foodIngredientFatty);
            }
            catch (Exception ex)
            {
                // Only logs the failure. The null result becomes the caller's "no record" value.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Folds the current row into a running total. It creates the total when it is null, rounds
        /// it, reads the row into a new object, adds the total into that object through Sum and
        /// returns the rounded new object. The object passed in is not the one returned.
        /// </summary>
        private FoodIngredientFatty FillDataRecord(NpgsqlDataReader r_dtrRecord, FoodIngredientFatty foodIngredientFatty)
        {
            try
            {
                // The first found row starts from an empty object, so the result equals that row's
                // own values.
                if (foodIngredientFatty == null)
                {
                    foodIngredientFatty = new FoodIngredientFatty();
                }

                // Rounding in place. Sum rounds it again, so this step only adds a further pass
                // over the same values.
                foodIngredientFatty = RoundValue(foodIngredientFatty);

                // A fresh, rounded record for this row. If the mapping fails, this is null and Sum
                // throws, which the catch below logs.
                FoodIngredientFatty foodIngredientFattyTemp = this.FillDataRecord(r_dtrRecord);
                // Direction matters: the previous total is added into the new row's object, so the
                // new row becomes the running total and the old total object is left as it was.
                Sum(foodIngredientFattyTemp, foodIngredientFatty);
                // The caller stores this as its new running total for the next ingredient.
                return RoundValue(foodIngredientFattyTemp);
                
            }
            catch (Exception ex)
            {
                // On failure the running total is lost: null is returned, and the next found row
                // starts a new total.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
                return null;
            }
        }
        private string GetInsertQuery(FoodIngredientFatty foodIngredientFatty)
        {
            // DBService.GetSqlInsertName extends the column list and DBService.GetSqlInsertAdd
            // extends the value list at matching positions, so both must stay at the ends of their
            // lists together. Adding a field here means adding both a column and a value at the
            // same position.
            return "Insert into FoodIngredientChartFattyAcid( "
            +  "ID"
            +  ", OldFoodNumber"
            +  ",FoodID"
            +  ",ButyricAcid"
            +  ",HexanoicAcid"
            +  ",OctanoicAcid"
            +  ",DecanoicAcid"
            +  ",DecenoicAcid"
            +  ",LauricAcid"
            +  ",MyristicAcid"
            +  ",MyristoleicAcid"
            +  ",PentaDecanoicAcid"
            +  ",o15_0ant"
            +  ",PentaDecenoicAcid"
            +  ",PalmiticAcid"
            +  ",o16_0iso"
            +  ",PalmetoleicAcid"
            +  ",Hexadecatrienoicacid"
            +  ",HeptadecanoicAcid"
            +  ",o17_0ant"
            +  ",HeptadecenoicAcid"
            +  ",StearicAcid"
            +  ",OleicAcid"
            +  ",LinoleicAcid"
            +  ",LinolenicAcid"
            +  ",GammaLinolenicAcid"
            +  ",OctadecatetraenoicAcid"
            +  ",ArachicAcid"
            +  ",IcosenoicAcid"
            +  ",IcosadienoicAcid"
            +  ",IcosatrienoicAcid"
            +  ", IcosatrienoicAcidn3"
            +  ", IcosatetraenoicAcid"
            +  ", ArachidonicAcid"
            +  ",IcosapentaenoicAcid"
            +  ",BehenicAcid"
            +  ",DocosenoicAcid"
            +  ",DocosadienoicAcid"
            +  ",DocosapentaenoicAcidN3"
            +  ",DocosapentaenoicAcidN6"
            +  ",DocosahexaenoicAcid"
            +  ",LignocericAcid"
            +  ",TetracosenoicAcid"
            +  ",HeptanoicAcid"
            +  ",TridecanoicAcid"
            +  ",HexadecadienoicAcid"
            +  ",HexadecatetraenoicAcid"
            +  ",HenicosapentaenoicAcidn3"
            +  ",DocosatetraenoicAcid"
            +  ", N3polyvalent"
            +  ",N6polyvalent"
            +  ", Triacylglycerol"
            +  ", F18D1Total"
            +  ", SysVaccenicAcid"
            +  ", Octadecatrienoate"
            +  ", Heputadekajien"
            +  ", Octadecadienoic"
            +  ", UnidentifiedFatty"
            +  ", FattyTotal"
            +  ", FattyAcidSaturation"
            +  ", FattyAcidMonobalency"
            +  ", FattyAcidPolyvalence"
            + DBService.GetSqlInsertName() + ") "
            + "values ("
            + foodIngredientFatty.ID.ToString()
            + ",@OldFoodNumber"
            + "," + foodIngredientFatty.FoodID.ToString()
            + "," + foodIngredientFatty.ButyricAcid.ToString()
            + "," + foodIngredientFatty.HexanoicAcid.ToString()
            + "," + foodIngredientFatty.OctanoicAcid.ToString()
            + "," + foodIngredientFatty.DecanoicAcid.ToString()
            + "," + foodIngredientFatty.DecenoicAcid.ToString()
            + "," + foodIngredientFatty.LauricAcid.ToString()
            + "," + foodIngredientFatty.MyristicAcid.ToString()
            + "," + foodIngredientFatty.MyristoleicAcid.ToString()
            + "," + foodIngredientFatty.PentaDecanoicAcid.ToString()
            + "," + foodIngredientFatty.Ant150.ToString()
            + "," + foodIngredientFatty.PentaDecenoicAcid.ToString()
            + "," + foodIngredientFatty.PalmiticAcid.ToString()
            + "," + foodIngredientFatty.Iso160.ToString()
            + "," + foodIngredientFatty.PalmetoleicAcid.ToString()
            + "," + foodIngredientFatty.Hexadecatrienoicacid.ToString()
            + "," + foodIngredientFatty.HeptadecanoicAcid.ToString()
            + "," + foodIngredientFatty.Ant170.ToString()
            + "," + foodIngredientFatty.HeptadecenoicAcid.ToString()
            + "," + foodIngredientFatty.StearicAcid.ToString()
            + "," + foodIngredientFatty.OleicAcid.ToString()
            + "," + foodIngredientFatty.LinoleicAcid.ToString()
            + "," + foodIngredientFatty.Linolenicacid.ToString()
            + "," + foodIngredientFatty.ylinolenicAcid.ToString()
            + "," + foodIngredientFatty.OctadecatetraenoicAcid.ToString()
            + "," + foodIngredientFatty.ArachicAcid.ToString()
            + "," + foodIngredientFatty.IcosenoicAcid.ToString()
            + "," + foodIngredientFatty.IcosadienoicAcid.ToString()
            + "," + foodIngredientFatty.IcosatrienoicAcidn6.ToString()
            + "," + foodIngredientFatty.IcosatrienoicAcidn3.ToString()
            + "," + foodIngredientFatty.IcosatetraenoicAcid.ToString()
            + "," + foodIngredientFatty.ArachidonicAcid.ToString()
            + "," + foodIngredientFatty.IcosapentaenoicAcid.ToString()
            + "," + foodIngredientFatty.BehenicAcid.ToString()
            + "," + foodIngredientFatty.DocosenoicAcid.ToString()
            + "," + foodIngredientFatty.DocosadienoicAcid.ToString()
            + "," + foodIngredientFatty.DocosapentaenoicAcidn3.ToString()
            + "," + foodIngredientFatty.DocosapentaenoicAcidn6.ToString()
            + "," + foodIngredientFatty.DocosahexaenoicAcid.ToString()
            + "," + foodIngredientFatty.LignocericAcid.ToString()
            + "," + foodIngredientFatty.TetracosenoicAcid.ToString()
            + "," + foodIngredientFatty.HeptanoicAcid.ToString()
            + "," + foodIngredientFatty.TridecanoicAcid.ToString()
            + "," + foodIngredientFatty.HexadecadienoicAcid.ToString()
            + "," + foodIngredientFatty.HexadecatetraenoicAcid.ToString()
            + "," + foodIngredientFatty.HenicosapentaenoicAcidn3.ToString()
            + "," + foodIngredientFatty.DocosatetraenoicAcid.ToString()
            + "," + foodIngredientFatty.N3polyvalent.ToString()
            + "," + foodIngredientFatty.N6polyvalent.ToString()
            + "," + foodIngredientFatty.Triacylglycerol.ToString()
            + "," + foodIngredientFatty.F18D1Total.ToString()
            + "," + foodIngredientFatty.Shisubakusen.ToString()
            + "," + foodIngredientFatty.Octadecatrienoate.ToString()
            + "," + foodIngredientFatty.Heputadekajien.ToString()
            + "," + foodIngredientFatty.Octadecadienoic.ToString()
            + "," + foodIngredientFatty.UnidentifiedFatty.ToString()
            + "," + foodIngredientFatty.FattyTotal.ToString()
            + "," + foodIngredientFatty.FattyAcidSaturation.ToString()
            + "," + foodIngredientFatty.FattyAcidMonobalency.ToString()
            + "," + foodIngredientFatty.FattyAcidPolyvalence.ToString()
            + DBService.GetSqlInsertAdd()
            + ")";
        }
        private string GetUpdateQuery(FoodIngredientFatty foodIngredientFatty)
        {
            // DBService.GetSqlUpdateAdd is appended after the last SET item and before WHERE, so
            // extra assignments it supplies land in the SET list.
            return "Update FoodIngredientChartFattyAcid set OldFoodNumber=@OldFoodNumber"
            + ",FoodID=" + foodIngredientFatty.FoodID.ToString()
            + ",ButyricAcid=" + foodIngredientFatty.ButyricAcid.ToString()
            + ",HexanoicAcid=" + foodIngredientFatty.HexanoicAcid.ToString()
            + ",OctanoicAcid=" + foodIngredientFatty.OctanoicAcid.ToString()
            + ",DecanoicAcid=" + foodIngredientFatty.DecanoicAcid.ToString()
            + ",DecenoicAcid=" + foodIngredientFatty.DecenoicAcid.ToString()
            + ",LauricAcid=" + foodIngredientFatty.LauricAcid.ToString()
            + ",MyristicAcid=" + foodIngredientFatty.MyristicAcid.ToString()
            + ",MyristoleicAcid=" + foodIngredientFatty.MyristoleicAcid.ToString()
            + ",PentaDecanoicAcid=" + foodIngredientFatty.PentaDecanoicAcid.ToString()
            + ",o15_0ant=" + foodIngredientFatty.Ant150.ToString()
            + ",PentaDecenoicAcid=" + foodIngredientFatty.PentaDecenoicAcid.ToString()
            + ",PalmiticAcid=" + foodIngredientFatty.PalmiticAcid.ToString()
            + ",o16_0iso=" + foodIngredientFatty.Iso160.ToString()
            + ",PalmetoleicAcid=" + foodIngredientFatty.PalmetoleicAcid.ToString()
            + ",Hexadecatrienoicacid=" + foodIngredientFatty.Hexadecatrienoicacid.ToString()
            + ",HeptadecanoicAcid=" + foodIngredientFatty.HeptadecanoicAcid.ToString()
            + ",o17_0ant=" + foodIngredientFatty.Ant170.ToString()
            + ",HeptadecenoicAcid=" + foodIngredientFatty.HeptadecenoicAcid.ToString()
            + ",StearicAcid=" + foodIngredientFatty.StearicAcid.ToString()
            + ",OleicAcid=" + foodIngredientFatty.OleicAcid.ToString()
            + ",LinoleicAcid=" + foodIngredientFatty.LinoleicAcid.ToString()
            + ",LinolenicAcid=" + foodIngredientFatty.Linolenicacid.ToString()
            + ",GammaLinolenicAcid=" + foodIngredientFatty.ylinolenicAcid.ToString()
            + ",OctadecatetraenoicAcid=" + foodIngredientFatty.OctadecatetraenoicAcid.ToString()
            + ",ArachicAcid=" + foodIngredientFatty.ArachicAcid.ToString()
            + ",IcosenoicAcid=" + foodIngredientFatty.IcosenoicAcid.ToString()
            + ",IcosadienoicAcid=" + foodIngredientFatty.IcosadienoicAcid.ToString()
            + ",IcosatrienoicAcid=" + foodIngredientFatty.IcosatrienoicAcidn6.ToString()
            + ",IcosatrienoicAcidn3=" + foodIngredientFatty.IcosatrienoicAcidn3.ToString()
            + ",IcosatetraenoicAcid=" + foodIngredientFatty.IcosatetraenoicAcid.ToString()
            + ",ArachidonicAcid=" + foodIngredientFatty.ArachidonicAcid.ToString()
            + ",IcosapentaenoicAcid=" + foodIngredientFatty.IcosapentaenoicAcid.ToString()
            + ",BehenicAcid=" + foodIngredientFatty.BehenicAcid.ToString()
            + ",DocosenoicAcid=" + foodIngredientFatty.DocosenoicAcid.ToString()
            + ",DocosadienoicAcid=" + foodIngredientFatty.DocosadienoicAcid.ToString()
            + ",DocosapentaenoicAcidN3=" + foodIngredientFatty.DocosapentaenoicAcidn3.ToString()
            + ",DocosapentaenoicAcidN6=" + foodIngredientFatty.DocosapentaenoicAcidn6.ToString()
            + ",DocosahexaenoicAcid=" + foodIngredientFatty.DocosahexaenoicAcid.ToString()
            + ",LignocericAcid=" + foodIngredientFatty.LignocericAcid.ToString()
            + ",TetracosenoicAcid=" + foodIngredientFatty.TetracosenoicAcid.ToString()
            + ",HeptanoicAcid=" + foodIngredientFatty.HeptanoicAcid.ToString()
            + ",TridecanoicAcid=" + foodIngredientFatty.TridecanoicAcid.ToString()
            + ",HexadecadienoicAcid=" + foodIngredientFatty.HexadecadienoicAcid.ToString()
            + ",HexadecatetraenoicAcid=" + foodIngredientFatty.HexadecatetraenoicAcid.ToString()
            + ",HenicosapentaenoicAcidn3=" + foodIngredientFatty.HenicosapentaenoicAcidn3.ToString()
            + ",DocosatetraenoicAcid=" + foodIngredientFatty.DocosatetraenoicAcid.ToString()
            + ",N3polyvalent=" + foodIngredientFatty.N3polyvalent.ToString()
            + ",N6polyvalent=" + foodIngredientFatty.N6polyvalent.ToString()
            + ",Triacylglycerol=" + foodIngredientFatty.Triacylglycerol.ToString()
            + ",F18D1Total=" + foodIngredientFatty.F18D1Total.ToString()
            + ",Heputadekajien="+ foodIngredientFatty.Heputadekajien.ToString()
            + ",sysvaccenicacid="+ foodIngredientFatty.Shisubakusen.ToString()
            + ",Octadecadienoic="+foodIngredientFatty.Octadecadienoic.ToString()
            + ",Octadecatrienoate="+foodIngredientFatty.Octadecatrienoate.ToString()
            + ",UnidentifiedFatty="+foodIngredientFatty.UnidentifiedFatty.ToString()
            + ",FattyTotal="+foodIngredientFatty.FattyTotal.ToString()
            + ",FattyAcidSaturation="+foodIngredientFatty.FattyAcidSaturation.ToString()
            + ",FattyAcidMonobalency="+foodIngredientFatty.FattyAcidMonobalency.ToString()
            + ",FattyAcidPolyvalence="+foodIngredientFatty.FattyAcidPolyvalence.ToString()
            
            + DBService.GetSqlUpdateAdd()
            + " WHERE ID=" + foodIngredientFatty.ID.ToString();
        }

        /// <summary>
        /// Adjusts a per-100 component value (seibun) for weight, scrap and weightChange
        /// percentages. It returns seibun unchanged when scrap and weightChange are both 0.
        /// Otherwise it scales by (weight * 100 / (100 - scrap)) / 100 and by weightChange / 100,
        /// with weightChange 0 treated as 100.
        /// </summary>
        double ChangCalc(double weight,double seibun,double scrap,double weightChange)
        {
            // Overwritten before every return except the early one.
            double returnValue = 0;
            // Replaced below whenever the early return is not taken.
            double scrapCalc = 100;
            // Both 0 means no adjustment at all: seibun comes back as is, and weight is not used.
            if (scrap == 0 && weightChange == 0)
            {
                return seibun;
            }
            // Worked example: weight 50 and scrap 20 give 50 * 100 / 80 = 62.5. With scrap 0 this
            // is just weight, so weight 200 gives 200. A scrap of 100 divides by zero, which for
            // doubles gives Infinity or NaN rather than an exception.
            scrapCalc = weight * 100 / (100 - scrap);

            // 100 stands for an unchanged weight, so the factor below becomes 1.
            double weightChangeCalc = 100;
            // Only a non-zero weightChange replaces the neutral 100.
            if (weightChange != 0)
            {
                weightChangeCalc = weightChange;
            }

            // Example: seibun 2, weight 50, scrap 20 and weightChange 0 gives 2 * 0.625 * 1 =
            // 1.25. Seibun 2, weight 200, scrap 0 and weightChange 90 gives 2 * 2 * 0.9 = 3.6.
            returnValue = seibun * (scrapCalc / 100) * (weightChangeCalc / 100);
           // Not rounded here, unlike the record values passed through RoundValue.
           return returnValue;
        }

        #endregion
    }
}
