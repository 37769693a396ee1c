/*
 * Defines integer codes for menu kinds and output file kinds; the import selection form compares
 * its menu kind with OneItem (3).
 */
namespace NutritionCSV
{
    /// <summary>
    /// 献立区分
    /// </summary>
    internal enum enum_MenuKind : int
    {
        OneDay = 1,
        OneMeal = 2,
        OneItem = 3,
        OneFood = 4,
    }

    /// <summary>
    /// 出力ファイル区分
    /// </summary>
    public enum enum_OutputFileKind : int
    {
        Kondate = 0,
        Seibun = 1,
        FoodKind = 2,
        FoodStandardUnit = 3,
    }
}
