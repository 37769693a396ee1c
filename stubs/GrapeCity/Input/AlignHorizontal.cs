// Stand-in for GrapeCity AlignHorizontal (GrapeCity.Win.Input.Interop): kept by the controls that take it.
namespace GrapeCity.Win.Input.Interop
{
    public enum AlignHorizontal { Left, Center, Right }
}
