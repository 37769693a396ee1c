// Stand-in for GrapeCity's NavigatorStyle (GrapeCity.Win.Containers): the tab scroll buttons' looks, as the designers give them.
using System.Drawing;

namespace GrapeCity.Win.Containers
{
    public class NavigatorStyle
    {
        public NavigatorStyle(Color backColor, Color foreColor, VisualStyle visualStyle, TabNavigatorType navigatorType,
            Size buttonSize, string firstToolTip, string previousToolTip, string nextToolTip, string lastToolTip)
        {
        }
    }
}
