/*
 * One int per carbohydrate, organic acid and fiber field, with the same names as
 * fstrIngredientCar. Every field is 1, matching the one-decimal "0.0" default of each string
 * counterpart. A field whose string default used another format would break this one-to-one match.
 */
namespace NutritionService.Classes
{
	/// <summary>
	/// ClassName:　fintIngredientCar
	/// 糖質系・食物繊維系で使用する数値
	/// </summary>
	public class fintIngredientCar
	{
		//糖質系
		public int Water = 1;
		/// <summary>
		/// Field names match fstrIngredientCar one to one. Adding or renaming a field in only one
		/// of the two classes breaks that pairing.
		/// </summary>
		public int Choavlm = 1;
		public int Starch = 1;
		public int Glus = 1;
		public int Frus = 1;
		public int Gals = 1;
		public int Sucs = 1;
		public int Mals = 1;
		public int Lacs = 1;
		public int Tres = 1;
		public int ChoavlTotal = 1;
		public int Sortl = 1;
		public int Mantl = 1;
		public int Forac = 1;
		public int Aceac = 1;
		public int Glyclac = 1;
		public int Lacac = 1;
		public int Glucac = 1;
		public int Oxalac = 1;
		public int Malonicac = 1;
		public int Sucac = 1;
		public int Fumac = 1;
		public int Malac = 1;
		public int Tarac = 1;
		public int Gluakac = 1;
		public int Citac = 1;
		public int Salac = 1;
		public int Pchouac = 1;
		public int Caffac = 1;
		public int Ferac = 1;
		public int Chlrac = 1;
		public int Quinac = 1;
		public int Orotic = 1;
		public int OaTotal = 1;
		public int Pirogurutamin = 1;
		public int Puropion = 1;
		public int Suiyousei = 1;
		public int LowDietaryFiberWaterSolubility = 1;
		public int Nansyoukasei = 1;
		public int DietaryFiberInsolubility = 1;
		public int HighDietaryFiberWaterSolubility = 1;
		public int DietaryFiberGross = 1;
	}
}
