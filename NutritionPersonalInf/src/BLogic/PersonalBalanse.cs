using NutritionService;
using NutritionService.Classes;

using NutritionControlsBalance.UserControlClasses;

namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// 栄養バランス画面 Update
    /// </summary>
    internal partial class PersonalBalanse
    {

    }
}
