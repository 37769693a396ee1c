namespace AltaLor.Enums
{
	/// <summary>
	/// 食材区分
	/// </summary>
	public enum FoodTypes
	{
		/// <summary>
		/// Numbering starts at 1, so a default 0 matches no named value.
		/// </summary>
		Seisen = 1,
		Kakou = 2,
		Tenka = 3
	}
}
