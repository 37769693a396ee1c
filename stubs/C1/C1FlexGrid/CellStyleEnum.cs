// Stand-in for the C1FlexGrid built-in style names (see CellStyleCollection.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>The built-in styles; Styles[CellStyleEnum.X] is Styles["X"].</summary>
    public enum CellStyleEnum { Normal, Fixed, Highlight, Focus, Editor }
}
