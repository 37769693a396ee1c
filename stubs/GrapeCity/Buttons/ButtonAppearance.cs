// Stand-in for GrapeCity's GrapeCity.Win.Buttons.ButtonAppearance: whether a check or radio button looks like a
// push button (Button, Explorer) or a plain box (Normal, CheckBox).
namespace GrapeCity.Win.Buttons
{
    public enum ButtonAppearance
    {
        Normal = 0,
        Button = 1,
        CheckBox = 2,
        Explorer = 3,
    }
}
