// Stand-in for the C1FlexGrid before-mouse-down/double-click event arguments (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>A mouse press the grid is about to handle; Cancel stops the grid from handling it.</summary>
    public class BeforeMouseDownEventArgs : System.Windows.Forms.MouseEventArgs
    {
        public BeforeMouseDownEventArgs(System.Windows.Forms.MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta) { }
        public bool Cancel { get; set; }
    }
}
