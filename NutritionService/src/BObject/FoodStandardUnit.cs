/*
 * Carries one food standard unit record as a plain property bag: a food, a standard unit and a
 * quantity, plus display text and the food's number and name. Every setter stores its value
 * exactly as given, with no string conversion.
 */
using NutritionService;
using NutritionService.Classes;

using Npgsql;

namespace NutritionService.BObject
{
	///<summary>
	///食材標準単位テーブル
	///</summary>
	public class FoodStandardUnit {

		private int foodStandardUnitID;

		private int foodID;

		private int standardUnitID;

		/// <summary>
		/// StandardQuantity is a double, so fractional amounts are kept; it reads 0 when never set.
		/// </summary>
		private double standardQuantity;

		private string displayUnit;

		private string perUnit;

		private string foodNumber;

		private string foodName;

		public int FoodStandardUnitID {
			get { return this.foodStandardUnitID; }
			set { this.foodStandardUnitID = value; }
		}
		public int FoodID {
			get { return this.foodID; }
			set { this.foodID = value; }
		}
		public int StandardUnitID {
			get { return this.standardUnitID; }
			set { this.standardUnitID = value; }
		}
		public double StandardQuantity {
			get { return this.standardQuantity; }
			set { this.standardQuantity = value; }
		}
		public string DisplayUnit {
			get { return this.displayUnit; }
			set { this.displayUnit = value; }
		}
		public string PerUnit {
			get { return this.perUnit; }
			set { this.perUnit = value; }
		}
		public string FoodNumber {
			get { return this.foodNumber; }
			set { this.foodNumber = value; }
		}
		public string FoodName {
			get { return this.foodName; }
			set { this.foodName = value; }
		}
	}
}
