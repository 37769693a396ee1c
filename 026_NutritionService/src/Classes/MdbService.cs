using System.Windows.Forms;
using System.Data.OleDb;
using NutritionService.BLogic;
using NutritionService.Forms;

namespace NutritionService.Classes
{
    public class MdbService
    {
        public MdbService() {}
    }
}
