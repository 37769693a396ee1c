// Stand-in for C1FlexGrid's TextDirectionEnum: Up and Down draw a cell's text turned (Down: read from the top).
namespace C1.Win.C1FlexGrid
{
    public enum TextDirectionEnum
    {
        Normal = 0,
        Up = 1,
        Down = 2,
    }
}
