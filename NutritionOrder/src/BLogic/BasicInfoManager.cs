/*
 * Declares a class that holds no state and has only an empty parameterless constructor.
 */
using System.Data.OleDb;
using C1.Win.C1FlexGrid;
using NutritionOrder.BObject;
using NutritionService.Classes;
using Npgsql;
using System.Windows.Forms;

namespace NutritionOrder.BLogic
{
    public class BasicInfoManager
    {
        public BasicInfoManager()
        {
        }
    }
}
