/*
 * Writes one log record, made of a category number, a class name and a message, by calling the
 * data layer's Savr. The call runs inside a DBService connection released only when GetConnection
 * returned true, and Savr's flag is returned.
 */
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    public class LogTblManager
    {
        public static bool Save(int Kbn, string ClassName, string Message)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (LogTblDL DLayer = new LogTblDL())
            {
                flgSet = DLayer.Savr(Kbn, ClassName, Message);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
    }
}
