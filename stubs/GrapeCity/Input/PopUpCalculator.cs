// Stand-in for the pop-up calculator settings of the GrapeCity Number control (GrapeCity.Win.Input.Interop; see Number.cs).
namespace GrapeCity.Win.Input.Interop
{
    /// <summary>Kept as the designers set it; the stand-in Number shows no calculator.</summary>
    public class PopUpCalculator
    {
        public decimal Value { get; set; }
    }
}
