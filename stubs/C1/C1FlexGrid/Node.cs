// Stand-in for C1FlexGrid's Node: a row's place in the outline tree (its level); collapsing a node hides the rows
// below it with a deeper level.
namespace C1.Win.C1FlexGrid
{
    public class Node
    {
        readonly Row row;
        bool collapsed;

        internal Node(Row row) { this.row = row; }

        public Row Row => row;
        public int Level { get; set; }

        public bool Collapsed
        {
            get => collapsed;
            set
            {
                if (collapsed == value) return;
                collapsed = value;
                row.Grid.ShowChildren(row, !value);
            }
        }

        public bool Expanded
        {
            get => !collapsed;
            set => Collapsed = !value;
        }
    }
}
