namespace AltaLor
{
	/// <summary>
	/// 使用方法表示区分
	/// </summary>
	public enum UsageDispTypes
	{
		WithUsage = 1,
		ShowUsage = 2,
		ShowFood = 3,
		/// <summary>
		/// Hidden is 9, leaving a gap after 3.
		/// </summary>
		Hidden = 9,
		// The names 015 uses for the same display types.
		Kyougimei = WithUsage,
		Yousikimei = ShowUsage,
		Both = ShowFood,
		NotUse = Hidden
	}
}
