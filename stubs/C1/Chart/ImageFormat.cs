// Stand-in for the C1 FlexChart image format (C1.Win.Chart; see FlexChartBase.SaveImage).
namespace C1.Win.Chart
{
    /// <summary>The suite writes both spellings of the JPEG format.</summary>
    public enum ImageFormat { Jpg, Jpeg = Jpg }
}
