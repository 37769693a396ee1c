namespace NutritionControls.UserControls
{
    /// <summary>
    /// 基準値（栄養バランスの基準値）：the settings page of the balance targets, whose body is the balance
    /// panel of NutritionControlsBalance (age, sex, activity, height and weight give the targets, which
    /// are registered for the facility). The page opens with what was registered.
    /// </summary>
    public class FoodBalanceSet : NutritionControlsBalance.UserControls.NutritionControlBalance
    {
        /// <summary>The panel's Load sets the defaults; the registered targets are then read over them.</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            MokuhyouDsp();
        }
    }
}
