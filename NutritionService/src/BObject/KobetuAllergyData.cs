/*
 * Groups food fields, menu fields, an allergy string, a group ID and an update flag in one object,
 * marked Serializable so the standard .NET serializers accept it.
 */
using System;
using NutritionService;
using NutritionService.Classes;

namespace NutritionService.BObject
{
	[Serializable]
	public class KobetuAllergyData
	{
		/// <summary>
		/// foodID starts at -1 rather than 0, and the strings start empty, so getters return no
		/// null until null is assigned; menuKbn, menuId, groupId and updateFlg default to 0 and
		/// false.
		/// </summary>
		private int foodID = -1;
		private string foodNumber = "";
		private string foodName = "";
		private int menuKbn;
		private int menuId;
		private string menuName = "";
		private string allergy = "";
		private int groupId;
		private bool updateFlg;

		public int MenuKbn
		{
			get { return menuKbn; }
			set { menuKbn = value; }
		}

		public int MenuId
		{
			get { return menuId; }
			set { menuId = value; }
		}

		public int FoodID
		{
			get { return foodID; }
			set { foodID = value; }
		}

		public string FoodNumber
		{
			get { return foodNumber; }
			set { foodNumber = value; }
		}

		public string FoodName
		{
			get { return foodName; }
			set { foodName = value; }
		}

		public string MenuName
		{
			get { return menuName; }
			set { menuName = value; }
		}

		public string Allergy
		{
			get { return allergy; }
			set { allergy = value; }
		}

		public int GroupId
		{
			get { return groupId; }
			set { groupId = value; }
		}

		public bool UpdateFlg
		{
			get { return updateFlg; }
			set { updateFlg = value; }
		}
	}
}
