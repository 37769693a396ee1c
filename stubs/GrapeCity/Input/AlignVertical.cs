// Stand-in for GrapeCity AlignVertical (GrapeCity.Win.Input.Interop): kept by the controls that take it.
namespace GrapeCity.Win.Input.Interop
{
    public enum AlignVertical { Top, Middle, Center, Bottom }
}
