// Stand-in for the columns of GrapeCity InputMan's GcComboBox (ListColumns) and GcListBox (Columns).
using System.Collections.Generic;

namespace GrapeCity.Win.Editors
{
    public class ListColumnCollection : List<ListColumn>
    {
    }
}
