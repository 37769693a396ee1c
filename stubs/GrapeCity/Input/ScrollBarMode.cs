// Stand-in for GrapeCity ScrollBarMode (GrapeCity.Win.Input.Interop): kept by the controls that take it.
namespace GrapeCity.Win.Input.Interop
{
    public enum ScrollBarMode { Automatic, Fixed }
}
