/*
 * Groups four lists of per-food nutrient detail records, one list for each detail type that
 * FoodIngredient also holds one of. Each list starts empty rather than null.
 */
using System.Collections.Generic;

namespace NutritionService.BObject
{
    public class EiyouData
    {
        /// <summary>
        /// These are public fields, so a caller can replace a list or set it to null. The
        /// initializer only guarantees a non-null list at construction.
        /// </summary>
        public System.Collections.Generic.List<FoodIngredientAmino> objAmino = new List<FoodIngredientAmino>();
        public System.Collections.Generic.List<FoodIngredientFatty> objFatty = new List<FoodIngredientFatty>();
        public System.Collections.Generic.List<FoodIngredientTomato> objTomato = new List<FoodIngredientTomato>();
        public System.Collections.Generic.List<FoodIngredientCar> objCar = new List<FoodIngredientCar>();
    }
}
