namespace AltaLor
{
	/// <summary>
	/// GMO種類区分
	/// </summary>
	public enum GmoTypes
	{
		/// <summary>
		/// None is 0, the value of an uninitialized field, unlike NotGmo.
		/// </summary>
		None = 0,
		NotGmo = 1,
		Gmo = 2,
		Unsorted = 3,
		// The names 015 uses for the same choices.
		Unselectable = None,
		Designated = None,
		NonGmo = NotGmo,
		Hanbetsu = Unsorted,
		Segregated = Unsorted
	}
}
