// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.EditBase, the base of its editors. The stand-in editors
// derive from different WinForms controls (TextBox, ComboBox), so here it is what they share: Modified.
namespace GrapeCity.Win.Editors
{
    public interface EditBase
    {
        /// <summary>Whether the user changed the text since Modified was last set false.</summary>
        bool Modified { get; set; }
    }
}
