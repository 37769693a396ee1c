// Part of the C1FlexGrid stand-in: the preview dialog of PrintParameters. It is a WinForms PrintPreviewDialog that
// carries the tool strip "toolStrip1" of the .NET Framework dialog (print, zoom, one to six pages, close, page
// number), which callers rearrange by item index; Mono's own dialog has a different tool bar, which is hidden.
using System;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class GridPrintPreviewDialog : PrintPreviewDialog
    {
        public GridPrintPreviewDialog()
        {
            foreach (Control control in Controls)
                if (control is ToolBar || control is ToolStrip) control.Visible = false;

            var toolStrip = new ToolStrip { Name = "toolStrip1", Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            var pageCounter = new NumericUpDown { Minimum = 1, Maximum = 1000, Width = 50, TextAlign = HorizontalAlignment.Right };
            pageCounter.ValueChanged += (s, e) => PrintPreviewControl.StartPage = (int)pageCounter.Value - 1;
            var zoom = new ToolStripSplitButton("Zoom");
            zoom.ButtonClick += (s, e) => PrintPreviewControl.AutoZoom = true;
            toolStrip.Items.AddRange(new ToolStripItem[]
            {
                Button("Print", () => Document?.Print()),
                zoom,
                new ToolStripSeparator(),
                Button("1", () => Pages(1, 1)),
                Button("2", () => Pages(2, 1)),
                Button("3", () => Pages(3, 1)),
                Button("4", () => Pages(2, 2)),
                Button("6", () => Pages(3, 2)),
                new ToolStripSeparator(),
                Button("Close", Close),
                new ToolStripControlHost(pageCounter),
                new ToolStripLabel("Page"),
            });
            Controls.Add(toolStrip);
        }

        void Pages(int columns, int rows)
        {
            PrintPreviewControl.Columns = columns;
            PrintPreviewControl.Rows = rows;
        }

        static ToolStripButton Button(string text, Action click)
        {
            var button = new ToolStripButton(text);
            button.Click += (s, e) => click();
            return button;
        }
    }
}
