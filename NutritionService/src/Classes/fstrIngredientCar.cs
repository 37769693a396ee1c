/*
 * One default string per carbohydrate, organic acid and fiber field, with the same names as
 * fintIngredientCar. Every field starts as "0.0", one decimal place, matching the value 1 set for
 * every field there.
 */
namespace NutritionService.Classes
{
	/// <summary>
	/// ClassName:　fstrIngredientCar
	/// 糖質系・食物繊維系で使用する文字列	
	/// </summary>
	public class fstrIngredientCar
	{
		//糖質系
		public string Water = "0.0";
		/// <summary>
		/// No field in this class starts empty, unlike most amino and fatty-acid fields.
		/// </summary>
		public string Choavlm = "0.0";
		public string Starch = "0.0";
		public string Glus = "0.0";
		public string Frus = "0.0";
		public string Gals = "0.0";
		public string Sucs = "0.0";
		public string Mals = "0.0";
		public string Lacs = "0.0";
		public string Tres = "0.0";
		public string ChoavlTotal = "0.0";
		public string Sortl = "0.0";
		public string Mantl = "0.0";
		public string Forac = "0.0";
		public string Aceac = "0.0";
		public string Glyclac = "0.0";
		public string Lacac = "0.0";
		public string Glucac = "0.0";
		public string Oxalac = "0.0";
		public string Malonicac = "0.0";
		public string Sucac = "0.0";
		public string Fumac = "0.0";
		public string Malac = "0.0";
		public string Tarac = "0.0";
		public string Gluakac = "0.0";
		public string Citac = "0.0";
		public string Salac = "0.0";
		public string Pchouac = "0.0";
		public string Caffac = "0.0";
		public string Ferac = "0.0";
		public string Chlrac = "0.0";
		public string Quinac = "0.0";
		public string Orotic = "0.0";
		public string OaTotal = "0.0";
		public string Pirogurutamin = "0.0";
		public string Puropion = "0.0";
		public string Suiyousei = "0.0";
		/// <summary>
		/// The fiber fields use the same "0.0" default as the sugar and acid fields above.
		/// </summary>
		public string LowDietaryFiberWaterSolubility = "0.0";
		public string Nansyoukasei = "0.0";
		public string DietaryFiberInsolubility = "0.0";
		public string HighDietaryFiberWaterSolubility = "0.0";
		public string DietaryFiberGross = "0.0";
	}
}
