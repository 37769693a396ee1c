/*
 * One int per amino field, with the same names as fstrIngredientAmino. Each value matches the
 * decimal places in that class's default string: 1 pairs with "0.0", 2 with "0.00", and 0 with "".
 */
namespace NutritionService.Classes
{
	/// <summary>
	/// ClassName:　fintIngredientAmino
	///アミノ酸アクセスで使用する数値
	/// </summary>
	/// <remarks></remarks>

	public class fintIngredientAmino
	{
		//アミノ酸系
		public int Protein = 1;
		/// <summary>
		/// Fields without an initializer default to 0, and their string counterparts default to "".
		/// </summary>
		public int Isoleucine;
		public int Lysine;
		public int Cysteine;
		public int Thyrosin;
		public int Triptophan;
		public int Histidine;
		public int Alanine;
		public int GlutamicAcid;
		public int Proline;
		public int bAmino;
		public int fAmino;
		public int Moisture = 1;
		public int AminoAcidProtein = 1;
		public int AminoAcidTotal;
		public int Ammonia = 2;
		public int Hydroxyproline = 1;
		public int SurplusAmmonia = 2;
		public int Leucine;
		public int Methionine;
		public int Phenylalanine;
		public int Threonine;
		public int Valine;
		public int Arginine;
		public int AsparticAcid;
		public int Glycine;
		public int Ceric;
		public int kAmino;
		public int ff = 2;
	}
}
