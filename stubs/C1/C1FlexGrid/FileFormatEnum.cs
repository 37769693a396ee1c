// Stand-in for C1FlexGrid's FileFormatEnum: the text formats LoadGrid and SaveGrid read and write.
namespace C1.Win.C1FlexGrid
{
    public enum FileFormatEnum
    {
        TextComma = 0,
        TextTab = 1,
        TextCustom = 2,
        Excel = 3,
    }
}
