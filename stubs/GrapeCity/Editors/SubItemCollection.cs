// Stand-in for the SubItems of a GrapeCity InputMan ListItem; a plain value added becomes a SubItem.
using System.Collections.Generic;

namespace GrapeCity.Win.Editors
{
    public class SubItemCollection : List<SubItem>
    {
        public void Add(object value) => base.Add(value as SubItem ?? new SubItem(value));
    }
}
