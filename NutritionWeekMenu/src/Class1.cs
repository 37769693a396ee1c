/*
 * Declares an empty public class with no members.
 */
namespace NutritionWeekMenu
{
    public class Class1
    {
    }
}
