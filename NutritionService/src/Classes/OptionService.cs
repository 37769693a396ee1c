using System.Data.OleDb;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.Forms;

namespace NutritionService.Classes
{
    public class OptionService
    {
        public static bool[] blOption = new bool[30];
        public bool WeekMenuDsp;
    }

    public class WeekMenu
    {
        public static bool WeekMenuDsp = false;
    }

}
