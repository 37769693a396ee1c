// Stand-in for GrapeCity's GrapeCity.Win.Buttons.GcDropDownButton: a button that opens a menu (its DropDown) below
// itself when clicked, raising DropDownOpening (which can cancel) and DropDownItemClicked.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GrapeCity.Win.Buttons
{
    public class GcDropDownButton : Button
    {
        ContextMenuStrip dropDown;

        public ContextMenuStrip DropDown
        {
            get => dropDown;
            set
            {
                if (dropDown != null) dropDown.ItemClicked -= OnItemClicked;
                dropDown = value;
                if (dropDown != null) dropDown.ItemClicked += OnItemClicked;
            }
        }

        public bool ShowDropDownArrow { get; set; } = true;

        public event CancelEventHandler DropDownOpening;
        public event ToolStripItemClickedEventHandler DropDownItemClicked;

        void OnItemClicked(object sender, ToolStripItemClickedEventArgs e) => DropDownItemClicked?.Invoke(this, e);

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (dropDown == null) return;
            var cancel = new CancelEventArgs();
            DropDownOpening?.Invoke(this, cancel);
            if (!cancel.Cancel) dropDown.Show(this, 0, Height);
        }
    }
}
