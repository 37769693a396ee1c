/*
 * Holds the allergy data for one meal menu: its id, kind and name, its date, and a list of
 * per-item allergy entries. The fields also carry one food's id, name, allergy class and quantity.
 * OneMealMenuMasterManager.GetAllergyItem returns an object of this type filled by the data layer.
 */
using System;
using System.Collections.Generic;
using EiyouPathV50.Service.Classes;

namespace EiyouPathV50.Service.BObject
{
	public class OneMealMenuAllergy
	{
		private int oneMealMenuMasterID;
		/// <summary>
		/// String fields start as empty strings, so a fresh object returns "" rather than null for
		/// any property the data layer does not set.
		/// </summary>
		private string kindName = "";
		private string mealMenuName = "";
		private DateTime mealDate;
		/// <summary>
		/// The item list is created up front, so callers can add to or loop over ItemMenuAllergy
		/// without a null check unless a setter assigns null.
		/// </summary>
		private List<OneItemMenuAllergy> itemMenuAllergy = new List<OneItemMenuAllergy>();	
		private string itemMenuName = "";
		private int foodId;
		private int allergyKbn;
		private string allergyCategory = "";
		private string foodName = "";
		private double quantity;

		public int OneMealMenuMasterID
		{
			get { return oneMealMenuMasterID; }
			set { oneMealMenuMasterID = value; }
		}
		public string KindName
		{
			get { return kindName; }
			set { kindName = value; }
		}
		public string MealMenuName
		{
			get { return mealMenuName; }
			set { mealMenuName = value; }
		}
		public DateTime MealDate
		{
			get { return mealDate; }
			set { mealDate = value; }
		}
		public List<OneItemMenuAllergy> ItemMenuAllergy
		{
			get { return itemMenuAllergy; }
			set { itemMenuAllergy = value; }
		}
		public string ItemMenuName
		{
			get { return itemMenuName; }
			set { itemMenuName = value; }
		}
		public int FoodId
		{
			get { return foodId; }
			set { foodId = value; }
		}
		public int AllergyKbn
		{
			get { return allergyKbn; }
			set { allergyKbn = value; }
		}
		public string AllergyCategory
		{
			get { return allergyCategory; }
			set { allergyCategory = value; }
		}
		public string FoodName
		{
			get { return foodName; }
			set { foodName = value; }
		}
		public double Quantity
		{
			get { return quantity; }
			set { quantity = value; }
		}
	}
}
