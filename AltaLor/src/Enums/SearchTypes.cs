namespace AltaLor.Enums
{
	/// <summary>
	/// 検索種類を表す列挙体です。
	/// </summary>
	public enum SearchTypes
	{
		/// <summary>
		/// Values are powers of two (no 8), so they can be combined as bit flags.
		/// </summary>
		Seihin = 1,
		Hanseihin = 2,
		Shikomihin = 4,
		Genzairyo = 16,
		Tenkabutsu = 32,
		// The names 014 uses for the same choices.
		Product = Seihin,
		SemiProduct = Hanseihin,
		Prepare = Shikomihin
	};
}
