// Stand-in for GrapeCity.Win.Input.Interop.TextChangingEventHandler (see TextChangingEventArgs.cs).
namespace GrapeCity.Win.Input.Interop
{
    public delegate void TextChangingEventHandler(object sender, TextChangingEventArgs e);
}
