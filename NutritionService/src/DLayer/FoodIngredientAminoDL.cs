/*
 * Reads, scales, sums and writes rows of the FoodIngredientChartAminoAcid table over PostgreSQL
 * through Npgsql. Every row that is read goes through FillDataRecord, which maps its columns onto
 * a FoodIngredientAmino and rounds it with RoundValue. The list overloads of GetItem and
 * PosGreGetItem fold several such objects into one running total with Sum, which adds field by
 * field into its first argument. The three-argument GetItem turns per-100 values into amounts for
 * a consumed quantity. Save picks insert or update by first looking up the FoodID with GetItem.
 * Objects are changed in place throughout, and the methods that query or write log their
 * exceptions through LogTblManager and return null or a partial result instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Npgsql;
using System.Collections.Generic;
using System.Reflection;

using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.BLogic;

namespace NutritionService.DLayer
{
	/// <summary>
	/// FoodIngredientAmino との関連データベース処理を行います。
	/// FoodIngredientAminoDL の概要の説明です。
	/// </summary>
	internal class FoodIngredientAminoDL : IDisposable
    {
        #region IDisposable データメンバ

        /// <summary>
        /// Set once Dispose has run, so a second call or the finalizer does nothing more.
        /// </summary>
        private bool disposed = false;

        #endregion

        /// <summary>
        /// 食品IDより、該当のデータを取得します。
        /// </summary>
        /// <param name="ID">ID</param>
        /// <param name="IDType">IDの種類</param>
        /// <returns></returns>
        public FoodIngredientAmino GetItem(int ID, int IDType)
        {
            NpgsqlDataReader dtrReader;
            // Each method that touches the database creates its own PosGreService instead of
            // sharing one.
            PosGreService oPosGre = new PosGreService();
            string strSQL = "";
            FoodIngredientAmino oFoodIngredientAmino = null;

            // IDType 0 matches the key column ID, and any other value matches FoodID. Save relies
            // on the FoodID branch by passing 1.
            if ( IDType == 0 )
            { 
                //食品CD
                strSQL = "Select * FROM FoodIngredientChartAminoAcid Where  ID = " + ID;
            }
            else
            {
                //食品CD
                strSQL = "Select * FROM FoodIngredientChartAminoAcid Where FoodID = " + ID;
            }
            try
            {
                // Only the first row is read, so other rows with the same FoodID are ignored. If
                // no row is found, the method returns null.
                using (dtrReader = oPosGre.GetCommand(strSQL).ExecuteReader())
                {
                    if (dtrReader.Read())
                    {
                        oFoodIngredientAmino = FillDataRecord(dtrReader);
                    }
                    dtrReader.Close();
                }
                dtrReader.Dispose();
                return oFoodIngredientAmino;
            }
            catch (Exception ex)
            {
                // Any failure is logged with the class and method name, and the caller gets
                // whatever was built before it, normally null.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return oFoodIngredientAmino;
            }
        }

        /// <summary>
        /// 該当のデータを取得します。そしてリストから内容を合計する
        /// </summary>
        /// <param name="foodIngredientList"></param>
        /// <returns></returns>
        public FoodIngredientAmino GetItem(List<FoodIngredient> foodIngredientList)
        {
            // Delegates to PosGreGetItem. The FoodIngredient entries contribute only their FoodID,
            // not any quantity they carry.
            return PosGreGetItem(foodIngredientList);
        }

        /// <summary>
        /// 該当のデータを取得します。そしてリストから内容を合計する
        /// </summary>
        /// <param name="foodIngredientList"></param>
        /// <returns></returns>
        public FoodIngredientAmino PosGreGetItem(List<FoodIngredient> foodIngredientList)
        {
            NpgsqlCommand dtrCommand;
            NpgsqlDataReader dtrReader;
            PosGreService oPosGre = new PosGreService();
            string strSQL = "";
            // Stays null until the first matching row, so a list whose FoodIDs match no rows
            // returns null rather than a zero total.
            FoodIngredientAmino oFoodIngredientAmino = null;

            dtrCommand = null;
            try
            {
                // Runs one query per ingredient, so a FoodID listed twice is read and added twice.
                // The running total is passed back into FillDataRecord, which creates it on the
                // first hit, adds the new row and rounds the sum. For example, two foods with
                // Protein 5.2 and 3.1 give 8.3.
                foreach (var item in foodIngredientList)
                {
                    //食品CD
                    strSQL = "Select * FROM FoodIngredientChartAminoAcid Where  FoodID = " + item.FoodID.ToString();

                    // A new command is built for each ingredient, and the using block closes each
                    // reader before the next query runs.
                    dtrCommand = oPosGre.GetCommand(strSQL);
                    using (dtrReader = dtrCommand.ExecuteReader())
                    {
                        if (dtrReader.Read())
                        {
                            oFoodIngredientAmino = FillDataRecord(dtrReader, oFoodIngredientAmino);
                        }
                        dtrReader.Close();
                    }
                }
                dtrCommand.Dispose();
                return oFoodIngredientAmino;
            }
            catch (Exception ex)
            {
                // Errors, including a null list reaching the foreach, are logged and the total
                // gathered before the failure is returned.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return oFoodIngredientAmino;
            }
        }

        /// <summary>
        /// FoodIngredientAmino一覧より情報を合計する
        /// </summary>
        /// <param name="foodIngredientAminoList">FoodIngredientAmino一覧</param>
        /// <returns></returns>
        public FoodIngredientAmino GetItem(List<FoodIngredientAmino> foodIngredientAminoList)
        {
            // A null list gives null, while an empty list gives a newly constructed
            // FoodIngredientAmino with nothing added to it.
            if (foodIngredientAminoList == null)
            {
                return null;
            }

            FoodIngredientAmino foodIngredientAmino = new FoodIngredientAmino();
            if (foodIngredientAminoList.Count > 0)
            {
                foreach (FoodIngredientAmino item in foodIngredientAminoList)
                {
                    // RoundValue rounds the list element itself and returns that same instance, so
                    // the caller's items come back rounded; Sum then adds every numeric field into
                    // the accumulator. A null element throws inside Sum, because this method
                    // catches nothing.
                    FoodIngredientAmino foodIngredientAmino_2 = this.RoundValue(item);
                    this.Sum(foodIngredientAmino, foodIngredientAmino_2);
                }
            }
            return foodIngredientAmino;
        }


        /// <summary>
        /// FoodIngredientAminoから摂取量を含めたFoodIngredientAminoに変更する
        /// </summary>
        /// <param name="foodIngredientAmino">FoodIngredientAmino</param>
        /// <param name="quantityConsumed">摂取量</param>
        /// <param name="Retu">％</param>
        /// <returns></returns>
        public FoodIngredientAmino GetItem(FoodIngredientAmino foodIngredientAmino, double quantityConsumed, double Retu)
        {
            // A null input is replaced by a fresh object, so this method never returns null.
            if (foodIngredientAmino == null)
            {
                foodIngredientAmino = new FoodIngredientAmino(); //new
            }
            // Each stored value is treated as an amount per 100 units and scaled by the consumed
            // quantity and by Retu. For example, Protein 20 with quantityConsumed 150 and Retu 1
            // gives 20 / 100 * 150 * 1 = 30, and Retu 0.5 gives 15. Fields are overwritten in
            // place, so calling this twice on one object scales it twice; ID, FoodID and
            // OldFoodNumber are not touched.
            foodIngredientAmino.Protein = (foodIngredientAmino.Protein / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Isoleucine = (foodIngredientAmino.Isoleucine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Leucine = (foodIngredientAmino.Leucine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Lysine = (foodIngredientAmino.Lysine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Methionine = (foodIngredientAmino.Methionine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Cysteine = (foodIngredientAmino.Cysteine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.SulfurAminoAcidTotal = (foodIngredientAmino.SulfurAminoAcidTotal / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Phenylalanine = (foodIngredientAmino.Phenylalanine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Thyrosin = (foodIngredientAmino.Thyrosin / 100) * quantityConsumed * Retu;
            foodIngredientAmino.AromaticAminoAcidTotal = (foodIngredientAmino.AromaticAminoAcidTotal / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Threonine = (foodIngredientAmino.Threonine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Triptophan = (foodIngredientAmino.Triptophan / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Valine = (foodIngredientAmino.Valine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Histidine = (foodIngredientAmino.Histidine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Arginine = (foodIngredientAmino.Arginine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Alanine = (foodIngredientAmino.Alanine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.AsparticAcid = (foodIngredientAmino.AsparticAcid / 100) * quantityConsumed * Retu;
            foodIngredientAmino.GlutamicAcid = (foodIngredientAmino.GlutamicAcid / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Glycine = (foodIngredientAmino.Glycine / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Proline = (foodIngredientAmino.Proline / 100) * quantityConsumed * Retu;

            foodIngredientAmino.Ceric = (foodIngredientAmino.Ceric / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Moisture = (foodIngredientAmino.Moisture / 100) * quantityConsumed * Retu;
            foodIngredientAmino.AminoAcidProtein = (foodIngredientAmino.AminoAcidProtein / 100) * quantityConsumed * Retu;
            foodIngredientAmino.AminoAcidTotal = (foodIngredientAmino.AminoAcidTotal / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Ammonia = (foodIngredientAmino.Ammonia / 100) * quantityConsumed * Retu;
            foodIngredientAmino.Hydroxyproline = (foodIngredientAmino.Hydroxyproline / 100) * quantityConsumed * Retu;
            foodIngredientAmino.SurplusAmmonia = (foodIngredientAmino.SurplusAmmonia / 100) * quantityConsumed * Retu;

            // The scaled values are rounded to each field's precision, and the instance passed in
            // is the one returned.
            return RoundValue(foodIngredientAmino);
        }

        /// <summary>
        /// データレコードから、オブジェクトを作成します。
        /// </summary>
        /// <param name="r_dtrRecord">データレコード</param>
        /// <returns>データオブジェクト</returns>
        public FoodIngredientAmino FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            FoodIngredientAmino o;
            o = new FoodIngredientAmino();

            // Columns are read by name, so their order in the SELECT * result does not matter.
            // Each DBService getter is given 0, or an empty string for OldFoodNumber, as its
            // second argument.
            o.ID = DBService.GetInt("ID", 0, r_dtrRecord);
            o.OldFoodNumber = DBService.GetString("OldFoodNumber", "", r_dtrRecord);
            o.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);
            o.Protein = DBService.GetDouble("Protein", 0, r_dtrRecord);
            o.Isoleucine = DBService.GetDouble("Isoleucine", 0, r_dtrRecord);
            o.Leucine = DBService.GetDouble("Leucine", 0, r_dtrRecord);
            o.Lysine = DBService.GetDouble("Lysine", 0, r_dtrRecord);
            o.Methionine = DBService.GetDouble("Methionine", 0, r_dtrRecord);
            o.Cysteine = DBService.GetDouble("Cysteine", 0, r_dtrRecord);
            o.SulfurAminoAcidTotal = DBService.GetDouble("SulfurAminoAcidTotal", 0, r_dtrRecord);
            o.Phenylalanine = DBService.GetDouble("Phenylalanine", 0, r_dtrRecord);
            o.Thyrosin = DBService.GetDouble("Thyrosin", 0, r_dtrRecord);
            o.AromaticAminoAcidTotal = DBService.GetDouble("AromaticAminoAcidTotal", 0, r_dtrRecord);
            o.Threonine = DBService.GetDouble("Threonine", 0, r_dtrRecord);
            o.Triptophan = DBService.GetDouble("Triptophan", 0, r_dtrRecord);
            o.Valine = DBService.GetDouble("Valine", 0, r_dtrRecord);
            o.Histidine = DBService.GetDouble("Histidine", 0, r_dtrRecord);
            o.Arginine = DBService.GetDouble("Arginine", 0, r_dtrRecord);
            o.Alanine = DBService.GetDouble("Alanine", 0, r_dtrRecord);
            o.AsparticAcid = DBService.GetDouble("AsparticAcid", 0, r_dtrRecord);
            o.GlutamicAcid = DBService.GetDouble("GlutamicAcid", 0, r_dtrRecord);
            o.Glycine = DBService.GetDouble("Glycine", 0, r_dtrRecord);
            o.Proline = DBService.GetDouble("Proline", 0, r_dtrRecord);

            o.Ceric = DBService.GetDouble("Ceric", 0, r_dtrRecord);
            o.Moisture = DBService.GetDouble("Moisture", 0, r_dtrRecord);
            o.AminoAcidProtein = DBService.GetDouble("AminoAcidProtein", 0, r_dtrRecord);
            o.AminoAcidTotal = DBService.GetDouble("AminoAcidTotal", 0, r_dtrRecord);
            o.Ammonia = DBService.GetDouble("Ammonia", 0, r_dtrRecord);
            o.Hydroxyproline = DBService.GetDouble("Hydroxyproline", 0, r_dtrRecord);
            o.SurplusAmmonia = DBService.GetDouble("SurplusAmmonia", 0, r_dtrRecord);

            // Values are rounded at load time, so everything later summed or scaled starts from
            // rounded figures.
            return RoundValue(o);
        }

        /// <summary>
        /// データレコードから、オブジェクトを作成します。
        /// </summary>
        /// <param name="r_dtrRecord">データレコード</param>
        /// <returns>データオブジェクト</returns>
        private FoodIngredientAmino FillDataRecord(NpgsqlDataReader r_dtrRecord, FoodIngredientAmino foodIngredientAmino)
        {
            // Creates the accumulator on the first row, which lets PosGreGetItem start its total
            // from null.
            if (foodIngredientAmino == null)
            {
                foodIngredientAmino = new FoodIngredientAmino();
            }
            // The row is mapped and rounded on its own and added into the accumulator. The sum is
            // rounded again because Sum leaves added values unrounded.
            FoodIngredientAmino foodIngredient_1 = this.FillDataRecord(r_dtrRecord);
            this.Sum(foodIngredientAmino, foodIngredient_1);
            return RoundValue(foodIngredientAmino);
        }

        /// <summary>
        /// オブジェクトをデータベースに書き込みます。
        /// </summary>
        /// <param name="foodIngredientAmino">データ・オブジェクト</param>
        public FoodIngredientAmino Save(FoodIngredientAmino foodIngredientAmino)
        {
            PosGreService oPosGre = new PosGreService();
            string strSQL = "";
            try
            {
                // Existence is checked by FoodID, and the update below matches on ID, so the stored
                // row's ID is copied to this object before updating. If the
                // lookup itself fails, it logs and returns null, which sends the save down the
                // insert path.
                FoodIngredientAmino existingAmino = GetItem(foodIngredientAmino.FoodID, 1);
                // No row exists for this FoodID, so the new row's ID is set equal to its FoodID
                // and both columns hold the same number for rows inserted here.
                if (existingAmino == null)
                {
                    foodIngredientAmino.ID = foodIngredientAmino.FoodID;

                    //INSERT のSQLを取得します。
                    strSQL = GetInsertQuery(foodIngredientAmino);
                }
                else
                {
                    foodIngredientAmino.ID = existingAmino.ID;

                    //UPDATE のSQLを取得します。
                    strSQL = GetUpdateQuery(foodIngredientAmino);

                }
                //SQLの実行
                NpgsqlCommand dtrCommand = oPosGre.GetCommand(strSQL);
                // Both generated statements reference @OldFoodNumber, so it must be bound before
                // execution; all other values are already embedded in the SQL text. A null
                // argument or a null OldFoodNumber throws on the way here and ends in the catch
                // below.
                dtrCommand.Parameters.AddWithValue("OldFoodNumber", foodIngredientAmino.OldFoodNumber.ToString());
                dtrCommand.ExecuteNonQuery();
                dtrCommand.Dispose();

                // The same object comes back with its ID matching the stored row. Save does not
                // round it.
                return foodIngredientAmino;
            }
            catch (Exception ex)
            {
                // The SQL text is appended to the logged message, and null tells the caller the
                // save failed.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message + " SQL=" + strSQL);
                return null;
            }
        }
        /// <summary>
        /// Rounds every numeric field of the given object in place and returns the same instance,
        /// while null passes through unchanged. A new fintIngredientAmino is created on each call,
        /// and its members supply the digits for each field.
        /// </summary>
        public FoodIngredientAmino RoundValue(FoodIngredientAmino foodIngredientAmino)
        {
            if (foodIngredientAmino == null)
            {
                return foodIngredientAmino;
            }

            fintIngredientAmino fint = new fintIngredientAmino();
            foodIngredientAmino.Protein = MathService.Round(Convert.ToDouble(foodIngredientAmino.Protein), fint.Protein);
            foodIngredientAmino.Isoleucine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Isoleucine), fint.Isoleucine);
            foodIngredientAmino.Leucine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Leucine), fint.Leucine);
            foodIngredientAmino.Lysine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Lysine), fint.Lysine);
            foodIngredientAmino.Methionine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Methionine), fint.Methionine);
            foodIngredientAmino.Cysteine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Cysteine), fint.Cysteine);
            foodIngredientAmino.Phenylalanine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Phenylalanine), fint.Phenylalanine);
            foodIngredientAmino.Thyrosin = MathService.Round(Convert.ToDouble(foodIngredientAmino.Thyrosin), fint.Thyrosin);
            foodIngredientAmino.Threonine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Threonine), fint.Threonine);
            foodIngredientAmino.Triptophan = MathService.Round(Convert.ToDouble(foodIngredientAmino.Triptophan), fint.Triptophan);
            foodIngredientAmino.Valine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Valine), fint.Valine);
            foodIngredientAmino.Histidine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Histidine), fint.Histidine);
            foodIngredientAmino.Arginine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Arginine), fint.Arginine);
            foodIngredientAmino.Alanine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Alanine), fint.Alanine);
            foodIngredientAmino.AsparticAcid = MathService.Round(Convert.ToDouble(foodIngredientAmino.AsparticAcid), fint.AsparticAcid);
            foodIngredientAmino.GlutamicAcid = MathService.Round(Convert.ToDouble(foodIngredientAmino.GlutamicAcid), fint.GlutamicAcid);
            foodIngredientAmino.Glycine = MathService.Round(Convert.ToDouble(foodIngredientAmino.Glycine), fint.Glycine);
            foodIngredientAmino.Proline = MathService.Round(Convert.ToDouble(foodIngredientAmino.Proline), fint.Proline);

            foodIngredientAmino.Ceric = MathService.Round(Convert.ToDouble(foodIngredientAmino.Ceric), fint.Ceric);
            // The two total fields take their digits from fAmino and bAmino rather than from
            // members with matching names.
            foodIngredientAmino.SulfurAminoAcidTotal = MathService.Round(Convert.ToDouble(foodIngredientAmino.SulfurAminoAcidTotal), fint.fAmino);
            foodIngredientAmino.AromaticAminoAcidTotal = MathService.Round(Convert.ToDouble(foodIngredientAmino.AromaticAminoAcidTotal), fint.bAmino);
            foodIngredientAmino.Moisture = MathService.Round(Convert.ToDouble(foodIngredientAmino.Moisture), fint.Moisture);
            foodIngredientAmino.AminoAcidProtein = MathService.Round(Convert.ToDouble(foodIngredientAmino.AminoAcidProtein), fint.AminoAcidProtein);
            foodIngredientAmino.AminoAcidTotal = MathService.Round(Convert.ToDouble(foodIngredientAmino.AminoAcidTotal), fint.AminoAcidTotal);
            foodIngredientAmino.Ammonia = MathService.Round(Convert.ToDouble(foodIngredientAmino.Ammonia), fint.Ammonia);
            foodIngredientAmino.Hydroxyproline = MathService.Round(Convert.ToDouble(foodIngredientAmino.Hydroxyproline), fint.Hydroxyproline);
            foodIngredientAmino.SurplusAmmonia = MathService.Round(Convert.ToDouble(foodIngredientAmino.SurplusAmmonia), fint.SurplusAmmonia);

            return foodIngredientAmino;
        }

        /// <summary>
        /// Adds all 27 numeric fields of the second object into the first and leaves the first
        /// object's ID, FoodID and OldFoodNumber untouched. Both objects are rounded in place
        /// first, and the reassigned parameters still refer to the caller's instances, so the
        /// additions reach the caller even though nothing is returned. A null argument throws at
        /// the first addition. The sums are not rounded afterwards, so 0.1 + 0.2 can leave
        /// 0.30000000000000004 until a caller rounds.
        /// </summary>
        public void Sum(FoodIngredientAmino foodIngredientAmino_1, FoodIngredientAmino foodIngredientAmino_2)
        {
            foodIngredientAmino_1 = this.RoundValue(foodIngredientAmino_1);
            foodIngredientAmino_2 = this.RoundValue(foodIngredientAmino_2);

            foodIngredientAmino_1.Alanine += foodIngredientAmino_2.Alanine;
            foodIngredientAmino_1.Arginine += foodIngredientAmino_2.Arginine;
            foodIngredientAmino_1.AromaticAminoAcidTotal += foodIngredientAmino_2.AromaticAminoAcidTotal;
            foodIngredientAmino_1.AsparticAcid += foodIngredientAmino_2.AsparticAcid;
            foodIngredientAmino_1.Ceric += foodIngredientAmino_2.Ceric;
            foodIngredientAmino_1.Cysteine += foodIngredientAmino_2.Cysteine;
            foodIngredientAmino_1.GlutamicAcid += foodIngredientAmino_2.GlutamicAcid;
            foodIngredientAmino_1.Glycine += foodIngredientAmino_2.Glycine;
            foodIngredientAmino_1.Histidine += foodIngredientAmino_2.Histidine;
            foodIngredientAmino_1.Isoleucine += foodIngredientAmino_2.Isoleucine;
            foodIngredientAmino_1.Leucine += foodIngredientAmino_2.Leucine;
            foodIngredientAmino_1.Lysine += foodIngredientAmino_2.Lysine;
            foodIngredientAmino_1.Methionine += foodIngredientAmino_2.Methionine;
            foodIngredientAmino_1.Phenylalanine += foodIngredientAmino_2.Phenylalanine;
            foodIngredientAmino_1.Proline += foodIngredientAmino_2.Proline;
            foodIngredientAmino_1.Protein += foodIngredientAmino_2.Protein;
            foodIngredientAmino_1.SulfurAminoAcidTotal += foodIngredientAmino_2.SulfurAminoAcidTotal;
            foodIngredientAmino_1.Threonine += foodIngredientAmino_2.Threonine;
            foodIngredientAmino_1.Thyrosin += foodIngredientAmino_2.Thyrosin;
            foodIngredientAmino_1.Triptophan += foodIngredientAmino_2.Triptophan;
            foodIngredientAmino_1.Valine += foodIngredientAmino_2.Valine;

            foodIngredientAmino_1.Moisture += foodIngredientAmino_2.Moisture;
            foodIngredientAmino_1.AminoAcidProtein += foodIngredientAmino_2.AminoAcidProtein;
            foodIngredientAmino_1.AminoAcidTotal += foodIngredientAmino_2.AminoAcidTotal;
            foodIngredientAmino_1.Ammonia += foodIngredientAmino_2.Ammonia;
            foodIngredientAmino_1.Hydroxyproline += foodIngredientAmino_2.Hydroxyproline;
            foodIngredientAmino_1.SurplusAmmonia += foodIngredientAmino_2.SurplusAmmonia;


        }

        private string GetInsertQuery(FoodIngredientAmino foodIngredientAmino)
        {
            return "Insert into FoodIngredientChartAminoAcid(ID,OldFoodNumber,FoodID,Protein,Isoleucine,Leucine,Lysine,Methionine,Cysteine,SulfurAminoAcidTotal,Phenylalanine,Thyrosin,AromaticAminoAcidTotal,Threonine,Triptophan,Valine,Histidine,Arginine,Alanine,AsparticAcid,GlutamicAcid,Glycine,Proline,Ceric,Moisture, AminoAcidProtein, AminoAcidTotal, Ammonia, Hydroxyproline, SurplusAmmonia" + DBService.GetSqlInsertName() + ") values (" + foodIngredientAmino.ID.ToString() + ",@OldFoodNumber," + foodIngredientAmino.FoodID.ToString() + "," + foodIngredientAmino.Protein.ToString() + "," + foodIngredientAmino.Isoleucine.ToString() + "," + foodIngredientAmino.Leucine.ToString() + "," + foodIngredientAmino.Lysine.ToString() + "," + foodIngredientAmino.Methionine.ToString() + "," + foodIngredientAmino.Cysteine.ToString() + "," + foodIngredientAmino.SulfurAminoAcidTotal.ToString() + "," + foodIngredientAmino.Phenylalanine.ToString() + "," + foodIngredientAmino.Thyrosin.ToString() + "," + foodIngredientAmino.AromaticAminoAcidTotal.ToString() + "," + foodIngredientAmino.Threonine.ToString() + "," + foodIngredientAmino.Triptophan.ToString() + "," + foodIngredientAmino.Valine.ToString() + "," + foodIngredientAmino.Histidine.ToString() + "," + foodIngredientAmino.Arginine.ToString() + "," + foodIngredientAmino.Alanine.ToString() + "," + foodIngredientAmino.AsparticAcid.ToString() + "," + foodIngredientAmino.GlutamicAcid.ToString() + "," + foodIngredientAmino.Glycine.ToString() + "," + foodIngredientAmino.Proline.ToString() + "," + foodIngredientAmino.Ceric.ToString() + "," + foodIngredientAmino.Moisture.ToString() + "," + foodIngredientAmino.AminoAcidProtein.ToString() + "," + foodIngredientAmino.AminoAcidTotal.ToString() + "," + foodIngredientAmino.Ammonia.ToString() + "," + foodIngredientAmino.Hydroxyproline.ToString() + "," + foodIngredientAmino.SurplusAmmonia.ToString() + DBService.GetSqlInsertAdd() + ")";
        }

        /// <summary>
        /// Sets every column except ID, including FoodID, and matches the row on ID, which Save
        /// copies from the stored row beforehand. Text from GetSqlUpdateAdd goes after the last
        /// assignment and before WHERE.
        /// </summary>
        private string GetUpdateQuery(FoodIngredientAmino foodIngredientAmino)
        {
            return "Update FoodIngredientChartAminoAcid set OldFoodNumber=@OldFoodNumber,FoodID=" + foodIngredientAmino.FoodID.ToString() + ",Protein=" + foodIngredientAmino.Protein.ToString() + ",Isoleucine=" + foodIngredientAmino.Isoleucine.ToString() + ",Leucine=" + foodIngredientAmino.Leucine.ToString() + ",Lysine=" + foodIngredientAmino.Lysine.ToString() + ",Methionine=" + foodIngredientAmino.Methionine.ToString() + ",Cysteine=" + foodIngredientAmino.Cysteine.ToString() + ",SulfurAminoAcidTotal=" + foodIngredientAmino.SulfurAminoAcidTotal.ToString() + ",Phenylalanine=" + foodIngredientAmino.Phenylalanine.ToString() + ",Thyrosin=" + foodIngredientAmino.Thyrosin.ToString() + ",AromaticAminoAcidTotal=" + foodIngredientAmino.AromaticAminoAcidTotal.ToString() + ",Threonine=" + foodIngredientAmino.Threonine.ToString() + ",Triptophan=" + foodIngredientAmino.Triptophan.ToString() + ",Valine=" + foodIngredientAmino.Valine.ToString() + ",Histidine=" + foodIngredientAmino.Histidine.ToString() + ",Arginine=" + foodIngredientAmino.Arginine.ToString() + ",Alanine=" + foodIngredientAmino.Alanine.ToString() + ",AsparticAcid=" + foodIngredientAmino.AsparticAcid.ToString() + ",GlutamicAcid=" + foodIngredientAmino.GlutamicAcid.ToString() + ",Glycine=" + foodIngredientAmino.Glycine.ToString() + ",Proline=" + foodIngredientAmino.Proline.ToString() + ",Ceric =" + foodIngredientAmino.Ceric.ToString() + ",Moisture=" + foodIngredientAmino.Moisture.ToString() + ",AminoAcidProtein=" + foodIngredientAmino.AminoAcidProtein.ToString() + ",AminoAcidTotal=" + foodIngredientAmino.AminoAcidTotal.ToString() + ",Ammonia =" + foodIngredientAmino.Ammonia.ToString() + ",Hydroxyproline =" + foodIngredientAmino.Hydroxyproline.ToString() + ",SurplusAmmonia =" + foodIngredientAmino.SurplusAmmonia.ToString() + DBService.GetSqlUpdateAdd() + " WHERE  ID=" + foodIngredientAmino.ID.ToString();
        }

        // Instantiate a Component object.
        private System.ComponentModel.Component component =
            new System.ComponentModel.Component();

        /// <summary>
        /// Runs only if Dispose was never called. It passes false, so the managed component is left
        /// alone and only the flag is set.
        /// </summary>
        ~FoodIngredientAminoDL()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal for readability and maintainability.
            Dispose(false);
        }

        /// <summary>
        /// Releases the component and takes this object off the finalization queue. Further calls
        /// do nothing because of the disposed flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Take yourself off of the finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is false, as from the finalizer, the managed component is not touched,
        /// since it may already have been finalized itself.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // The Component field is the only member this class releases.
                    component.Dispose();
                }

                // Note disposing has been done.
                disposed = true;
            }
        }
    }
}
