// Stand-in for GrapeCity's GrapeCity.Win.Components.MouseWheelTarget: where GcMouse sends the wheel.
namespace GrapeCity.Win.Components
{
    public enum MouseWheelTarget
    {
        Default = 0,
        SpecifiedControl = 1,
    }
}
