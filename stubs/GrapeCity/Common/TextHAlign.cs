// Stand-in for GrapeCity's GrapeCity.Win.Common.TextHAlign: horizontal text alignment of a GcLabel.
namespace GrapeCity.Win.Common
{
    public enum TextHAlign
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Default = 3,
    }
}
