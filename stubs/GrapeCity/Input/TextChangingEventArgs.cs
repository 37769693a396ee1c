// Stand-in for GrapeCity.Win.Input.Interop.TextChangingEventArgs: raised by ClassicComboBox before a typed key changes
// its text.
using System;

namespace GrapeCity.Win.Input.Interop
{
    public class TextChangingEventArgs : EventArgs
    {
    }
}
