// Part of the GrapeCity stand-in: an editor whose drop-down a DropDownButton opens.
namespace GrapeCity.Win.Editors
{
    public interface IDropDownOwner
    {
        void Drop();
    }
}
