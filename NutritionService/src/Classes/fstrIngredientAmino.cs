/*
 * One default string per amino field, with the same names as fintIngredientAmino. Fields default
 * to "0.0", "0.00" or "", and each format's decimal places match the int in that class.
 */
namespace NutritionService.Classes
{
	/// <summary>
	/// ClassName:　fstrIngredientAmino
	///アミノ酸アクセスで使用する文字列
	/// </summary>
	/// <remarks></remarks>

	public class fstrIngredientAmino
	{
		//アミノ酸系
		public string Protein = "0.0";
		/// <summary>
		/// An empty default pairs with an int field left at 0.
		/// </summary>
		public string Isoleucine = "";
		public string Lysine = "";
		public string Cysteine = "";
		public string Thyrosin = "";
		public string Triptophan = "";
		public string Histidine = "";
		public string Alanine = "";
		public string GlutamicAcid = "";
		public string Proline = "";
		public string bAmino = "";
		public string fAmino = "";
		public string Moisture = "0.0";
		public string AminoAcidProtein = "0.0";
		public string AminoAcidTotal = "";
		/// <summary>
		/// The "0.00" defaults (Ammonia, SurplusAmmonia, ff) pair with int fields set to 2.
		/// </summary>
		public string Ammonia = "0.00";
		public string Hydroxyproline = "0.0";
		public string SurplusAmmonia = "0.00";
		public string Leucine = "";
		public string Methionine = "";
		public string Phenylalanine = "";
		public string Threonine = "";
		public string Valine = "";
		public string Arginine = "";
		public string AsparticAcid = "";
		public string Glycine = "";
		public string Ceric = "";
		public string kAmino = "";
		public string ff = "0.00";
	}
}
