/*
 * Exports to or imports from an external file through OrderInOutDL. It passes the DL a bracketed
 * data-source string built from the file name and DBService.PASSWORD, and disposes the connection
 * only when GetConnection returned true.
 */
using System;

using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    public class OrderInOutManager
    {
        #region Export
        public static bool Export(string OutFileName)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            String DataSource = "";
            // For OutFileName "orders" the string becomes "[orders; pwd=" followed by
            // DBService.PASSWORD and "]". The file name is inserted unaltered, and Inport builds
            // the same form from InFileName.
            DataSource = "[" + OutFileName + "; pwd=" + DBService.PASSWORD + "]";

            using (OrderInOutDL objDL = new OrderInOutDL())
            {
                iRes = objDL.Export(DataSource);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }
        #endregion

        #region Inport
        public static bool Inport(string InFileName)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            String DataSource =  "";
            DataSource = "[" + InFileName + "; pwd=" + DBService.PASSWORD + "]";

            using (OrderInOutDL objDL = new OrderInOutDL())
            {
                iRes = objDL.Inport(DataSource);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }
        #endregion

    }
}
