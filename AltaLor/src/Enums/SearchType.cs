/*
 * Numbers the search modes 1 through 11; no member is 0, so default(SearchType) matches none.
 */
namespace AltaLor.Enums
{
	/// <summary>
	/// 検索のタイプを表す列挙体です。
	/// </summary>
	public enum SearchType
	{
		Food = 1,
		ItemMenu = 2,
		MealMenu = 3,
		DayMenu = 4,
		FoodGroup = 5,
		DayMenuOnly = 6,
		MealMenuOnly = 7,
		ItemMenuOnly = 8,
		DayMenuOnlyDateSelect = 9,
		CookingData = 10,
		WeekMenu = 11
	};
}
