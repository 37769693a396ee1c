// Stand-in helper: the text box the C1FlexGrid stand-in edits a cell with. Mono's TextBox puts the caret one place past
// a one-character text (such as the 0 a new quantity holds) when the mouse is exactly on that character's right edge, and
// a double-click there (SelectWord) or BackSpace after it (UndoManager) then throws; the mouse there is taken one pixel
// further right, where the caret goes after the text.
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    internal class CellTextBox : TextBox
    {
        protected override void OnMouseDown(MouseEventArgs e) => base.OnMouseDown(AfterText(e));

        protected override void OnMouseMove(MouseEventArgs e) => base.OnMouseMove(AfterText(e));

        MouseEventArgs AfterText(MouseEventArgs e) =>
            e.X == GetPositionFromCharIndex(TextLength).X ? new MouseEventArgs(e.Button, e.Clicks, e.X + 1, e.Y, e.Delta) : e;
    }
}
