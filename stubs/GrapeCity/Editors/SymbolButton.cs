// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.SymbolButton: a side button showing a symbol (as text).
namespace GrapeCity.Win.Editors
{
    public class SymbolButton : SideButtonBase
    {
        Symbols symbol;
        SymbolDirection direction = SymbolDirection.Left;

        public SymbolButton() { Draw(); }

        public Symbols Symbol
        {
            get => symbol;
            set { symbol = value; Draw(); }
        }

        public SymbolDirection SymbolDirection
        {
            get => direction;
            set { direction = value; Draw(); }
        }

        void Draw()
        {
            Text = symbol == Symbols.ChevronLeft ? (direction == SymbolDirection.Right ? ">" : "<") : "…";
        }
    }
}
