/*
 * Turns rows of an Npgsql data reader into FoodIngredientCar nutrient entities. The public
 * overload reads the row's scrappage and weight change rates and combines them with the caller's
 * Scrappage and WeightChange values through CalcService.RetuCalc into one factor. It multiplies
 * each nutrient column by that factor and rounds the result through a short-lived
 * FoodIngredientCarDL. The private overload accumulates instead: it reads a row into its own
 * entity, adds it into a running entity that the caller passes back in on each call, and rounds
 * the total. The class disposes a Component field through the standard dispose pattern, guarded by
 * a disposed flag.
 */
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input;
using Npgsql;
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.ComponentModel;
using System.Linq;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

namespace NutritionService.DLayer
{
    /// <summary>
    /// This class encapsulates the business logic for the Table FoodIngredientCar
    /// </summary>
    internal partial class FoodIngredientDL : IDisposable
    {
        /// <summary>
        /// Creates a business entity - Class FoodIngredientCar - from the current record,
        /// with every value scaled by the scrappage and weight change correction.
        /// </summary>
        /// <param name="r_dtrRecord">NpgsqlDataReader that contains specific record</param>
        /// <returns>A Car filled with data provided in the datareader</returns>
        public FoodIngredientCar FillDataRecordCar(NpgsqlDataReader r_dtrRecord, int Scrappage, int WeightChange)
        {
            //Creates a car business entity
            FoodIngredientCar foodIngredientCar = new FoodIngredientCar();

            //食材計算用補正値格納
            double adjustment = 1;
            //重量変化率
            double weightChangeRate = DBService.GetDouble("WeightChangeRate", 0, r_dtrRecord);
            //廃可食部率
            double scrappageRate = DBService.GetDouble("ScrappageRate", 0, r_dtrRecord);
            //補正値取得
            adjustment = CalcService.RetuCalc(Scrappage, WeightChange
                                             , scrappageRate, weightChangeRate);

            //Fill the entity from the Npgsql data reader record
            foodIngredientCar.ID = DBService.GetInt("CarId", default(int), r_dtrRecord);
            // Only the three identifier fields are copied as read. From Water onward every value
            // is multiplied by adjustment, so with adjustment 1.2 a Water of 80 becomes 96, while
            // a value that falls back to the default 0 stays 0.
            foodIngredientCar.OldFoodNumber = DBService.GetString("CarOldFoodNumber", "", r_dtrRecord);
            foodIngredientCar.FoodID = DBService.GetInt("CarFoodid", default(int), r_dtrRecord);
            foodIngredientCar.Water = DBService.GetDouble("Water", default(Double), r_dtrRecord) * adjustment;
            // Some column names carry a Car prefix (CarChoavlm, CarAceac) and others do not. The
            // string given to DBService must match the query's column alias, not the property
            // name.
            foodIngredientCar.Choavlm = DBService.GetDouble("CarChoavlm", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Starch = DBService.GetDouble("Starch", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Glus = DBService.GetDouble("Glus", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Frus = DBService.GetDouble("Frus", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Gals = DBService.GetDouble("Gals", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Sucs = DBService.GetDouble("Sucs", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Mals = DBService.GetDouble("Mals", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Lacs = DBService.GetDouble("Lacs", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Tres = DBService.GetDouble("Tres", default(Double), r_dtrRecord) * adjustment;
            // ChoavlTotal is read and scaled like its parts rather than summed from the sugar
            // fields above. It therefore matches them only as far as the stored total already did.
            foodIngredientCar.ChoavlTotal = DBService.GetDouble("ChoavlTotal", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Sortl = DBService.GetDouble("Sortl", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Mantl = DBService.GetDouble("Mantl", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Forac = DBService.GetDouble("Forac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Aceac = DBService.GetDouble("CarAceac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Glyclac = DBService.GetDouble("Glyclac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Lacac = DBService.GetDouble("Lacac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Glucac = DBService.GetDouble("Glucac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Oxalac = DBService.GetDouble("Oxalac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Malonicac = DBService.GetDouble("Malonicac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Sucac = DBService.GetDouble("Sucac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Fumac = DBService.GetDouble("Fumac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Malac = DBService.GetDouble("Malac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Tarac = DBService.GetDouble("Tarac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Gluakac = DBService.GetDouble("Gluakac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Citac = DBService.GetDouble("Citac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Salac = DBService.GetDouble("Salac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Pchouac = DBService.GetDouble("Pchouac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Caffac = DBService.GetDouble("Caffac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Ferac = DBService.GetDouble("Ferac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Chlrac = DBService.GetDouble("Chlrac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Quinac = DBService.GetDouble("Quinac", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Orotic = DBService.GetDouble("Orotic", default(Double), r_dtrRecord) * adjustment;
            // OaTotal is taken from the record and scaled, not recomputed from the organic acid
            // fields.
            foodIngredientCar.OaTotal = DBService.GetDouble("OaTotal", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Pirogurutamin = DBService.GetDouble("Pirogurutamin", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Puropion = DBService.GetDouble("Puropion", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Suiyousei = DBService.GetDouble("Suiyousei", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.LowDietaryFiberWaterSolubility = DBService.GetDouble("LowDietaryFiberWaterSolubility", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.Nansyoukasei = DBService.GetDouble("Nansyoukasei", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.DietaryFiberInsolubility = 
                DBService.GetDouble("DietaryFiberInsolubility", default(Double), r_dtrRecord) * adjustment;
            foodIngredientCar.HighDietaryFiberWaterSolubility = DBService.GetDouble("HighDietaryFiberWaterSolubility", default(Double), r_dtrRecord) * adjustment;
            // DietaryFiberGross is likewise read and scaled, not derived from the four fiber
            // fractions above.
            foodIngredientCar.DietaryFiberGross = DBService.GetDouble("DietaryFiberGross", default(Double), r_dtrRecord) * adjustment;

            //Return the business entity
            using (FoodIngredientCarDL dl = new FoodIngredientCarDL())
            {
                // Rounding comes after scaling, so the rounded figures are the scaled products.
                // The helper data layer is disposed as soon as RoundValue returns.
                return dl.RoundValue(foodIngredientCar);
            }

        }
        /// <summary>
        /// Adds the values of the current record to the given business entity - Class FoodIngredientCar.
        /// </summary>
        /// <param name="r_dtrRecord">NpgsqlDataReader that contains specific record</param>
        /// <returns>A Car filled with data provided in the datareader</returns>
        private FoodIngredientCar FillDataRecordCar(NpgsqlDataReader r_dtrRecord, FoodIngredientCar foodIngredientCar)
        {

            // A null accumulator means this is the first row, so the sum starts from a fresh
            // entity.
            if (foodIngredientCar == null)
            {
                //創建食材對象
                foodIngredientCar = new FoodIngredientCar();
            }

            // One helper instance serves both the Sum and RoundValue calls and is disposed when
            // the method returns.
            using (FoodIngredientCarDL dl = new FoodIngredientCarDL())
            {

                //行に食材栄養価を直接書く
                FoodIngredientCar recordCar = FillDataRecordCar(r_dtrRecord);

                //行を追加するときに食材栄養価を集計する
                dl.Sum(foodIngredientCar, recordCar);

                //小数点以下5桁未満を丸める
                return dl.RoundValue(foodIngredientCar);

            }
        }

        /// <summary>
        /// Owned by this instance and released only on explicit disposal, not from the finalizer.
        /// </summary>
        private Component component = new Component();

        public FoodIngredientDL()
        {
        }

        /// <summary>
        /// Public entry of the dispose pattern, which the using blocks elsewhere rely on.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once the component is released the finalizer has nothing left to do, so it is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call, or a finalizer after Dispose, a no-op.
            if (!disposed)
            {
                // Managed members are touched only on explicit disposal. During finalization they
                // may already have been finalized themselves.
                if (disposing)
                {
                    // Releasing the component here ties its lifetime to this data layer.
                    component.Dispose();
                }
                // Set whether or not disposing was true, so cleanup runs at most once.
                disposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~FoodIngredientDL()
        {
            // Passing false skips the managed component and only marks the object as disposed.
            Dispose(false);
        }
    }
}
