// Stand-in for GrapeCity's GrapeCity.Win.Common.PatternEffect: a hatch background (kept, not drawn).
namespace GrapeCity.Win.Common
{
    public class PatternEffect
    {
    }
}
