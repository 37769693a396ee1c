// Stand-in for C1.Win.C1Chart.AnnotationMethodEnum (kept by the chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public enum AnnotationMethodEnum { Values, ValueLabels, DateTimeFormat, Mixed }
}
