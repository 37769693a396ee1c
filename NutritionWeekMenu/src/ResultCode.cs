namespace NutritionWeekMenu
{
    /// <summary>
    /// The first argument of DisplayMessage.ShowDialogMessage under a name: INFORMATION is a plain message
    /// with no print choice (0, as the other calls pass).
    /// </summary>
    public static class ResultCode
    {
        public const int INFORMATION = 0;
    }
}
