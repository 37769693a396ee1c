// Stand-in for GrapeCity's GcTabControl (GrapeCity.Win.Containers): a WinForms TabControl with the
// GrapeCity appearance settings the suite sets.
namespace GrapeCity.Win.Containers
{
    public class GcTabControl : System.Windows.Forms.TabControl, System.ComponentModel.ISupportInitialize
    {
        TabAppearance appearance;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Button draws the tabs as buttons; other values draw normal tabs.</summary>
        public new TabAppearance Appearance
        {
            get => appearance;
            set
            {
                appearance = value;
                base.Appearance = value == TabAppearance.Button ? System.Windows.Forms.TabAppearance.Buttons : System.Windows.Forms.TabAppearance.Normal;
            }
        }

        public bool Flat { get; set; }

        /// <summary>The tab scroll buttons' looks; kept.</summary>
        public NavigatorStyle NavigatorStyle { get; set; }

        /// <summary>Pixels between tabs.</summary>
        public int TabSpace { get; set; }

        /// <summary>Pixels before the first tab; kept.</summary>
        public int TabIndentation { get; set; }

        /// <summary>The looks of the tabs and of the selected tab; kept.</summary>
        public TabStyle TabStyle { get; set; }
        public TabStyle SelectedStyle { get; set; }

        /// <summary>Whether the focused tab shows a focus frame; kept.</summary>
        public bool ShowFocus { get; set; }

        /// <summary>Whether the tab area lets the parent's background show; kept.</summary>
        public bool TransparentBackground { get; set; }

        /// <summary>How a tab under the mouse is shown; kept.</summary>
        public HotTrackEffect HotTrackEffect { get; set; }
    }
}
