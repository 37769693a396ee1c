/*
 * Holds one food kind record as plain get/set properties with no logic of its own. The two text
 * setters pass values through DBService.ChangeString, while the integer setters store values
 * unchanged.
 */
using NutritionService;
using NutritionService.Classes;

using Npgsql;

namespace NutritionService.BObject
{
	///<summary>
	///食材種別マスタ
	///</summary>
	public class FoodKindMaster {

		private int foodKindID;

		private int foodKindCode;

		private string foodKindName;

		private string explanation;

		private int sortID;

		public int FoodKindID {
			get { return this.foodKindID; }
			set { this.foodKindID = value; }
		}
		public int FoodKindCode {
			get { return this.foodKindCode; }
			set { this.foodKindCode = value; }
		}
		public string FoodKindName {
			get { return this.foodKindName; }
			// Reading FoodKindName returns the value produced by DBService.ChangeString, not the
			// string that was assigned.
			set { this.foodKindName = DBService.ChangeString(value); }
		}
		public string Explanation {
			get { return this.explanation; }
			set { this.explanation = DBService.ChangeString(value); }
		}
		public int SortID {
			get { return this.sortID; }
			set { this.sortID = value; }
		}
	}
}
