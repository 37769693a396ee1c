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
		Tenka = 3,
		// The names 015 uses for the same types.
		SEISEN = Seisen,
		KAKOU = Kakou,
		ADDITIVE = Tenka,
		生鮮食品 = Seisen,
		加工食品 = Kakou,
		添加物 = Tenka
	}
}
