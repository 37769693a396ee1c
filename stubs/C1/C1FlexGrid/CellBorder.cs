// Stand-in for C1FlexGrid's CellBorder: a cell style's border (CellStyle.Border.Style); kept.
namespace C1.Win.C1FlexGrid
{
    public class CellBorder
    {
        public BorderStyleEnum Style { get; set; } = BorderStyleEnum.Flat;
        public System.Drawing.Color Color { get; set; }
        public int Width { get; set; } = 1;
    }
}
