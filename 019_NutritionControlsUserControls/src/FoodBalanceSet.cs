namespace NutritionControls.UserControls
{
    /// <summary>
    /// 基準値（栄養バランスの基準値）：the settings page of the balance targets, whose body is the balance
    /// panel of NutritionControlsBalance (age, sex, activity, height and weight give the targets, which
    /// are registered for the facility).
    /// </summary>
    public class FoodBalanceSet : NutritionControlsBalance.UserControls.NutritionControlBalance
    {
    }
}
