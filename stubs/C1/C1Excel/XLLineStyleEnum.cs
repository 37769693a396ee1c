// Stand-in for ComponentOne's C1.C1Excel.XLLineStyleEnum: a cell border's line (the numbers of Excel's own
// border styles, as NPOI's BorderStyle has them).
namespace C1.C1Excel
{
    public enum XLLineStyleEnum
    {
        None = 0,
        Thin = 1,
        Medium = 2,
        Dashed = 3,
        Dotted = 4,
        Thick = 5,
        Double = 6,
        Hair = 7,
    }
}
