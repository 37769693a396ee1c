/*
 * Represents one item classification entry with an ID, a name, a type and two ordering values,
 * exposed as get/set properties without validation.
 */
using NutritionService;
using NutritionService.Classes;

using Npgsql;

namespace NutritionService.BObject
{
	///<summary>
	///項目区分テーブル
	///</summary>
	public class ItemClassification {

		private int itemClassificationID;

		private string itemClassificationName;

		private int itemClassificationType;

		private int orderNo;

		private int sortID;

		public int ItemClassificationID {
			get { return this.itemClassificationID; }
			set { this.itemClassificationID = value; }
		}
		public int SortID {
			get { return this.sortID; }
			set { this.sortID = value; }
		}
		public int OrderNo {
			get { return this.orderNo; }
			set { this.orderNo = value; }
		}
		public string ItemClassificationName {
			get { return this.itemClassificationName; }
			// The name passes through DBService.ChangeString on assignment, so the getter returns
			// the converted text; the other properties keep values exactly as set.
			set { this.itemClassificationName = DBService.ChangeString(value); }
		}
		public int ItemClassificationType {
			get { return this.itemClassificationType; }
			set { this.itemClassificationType = value; }
		}
	}


}
