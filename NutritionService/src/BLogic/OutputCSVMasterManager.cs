/*
 * Reads and saves OutputCSVMaster records through OutputCSVDL. Each call is bracketed by
 * GetConnection and a DisposeConnection that runs only when GetConnection returned true. GetList
 * is keyed by a menu kind alone, with no group code, and Save returns whatever the data layer
 * hands back.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;


namespace NutritionService.BLogic
{
    /// <summary>
    /// CSV出力
    /// </summary>
    public class OutputCSVMasterManager
    {
        /// <summary>
        /// csv取得
        /// </summary>
        /// <param name="r_intMenuKind"></param>
        /// <returns></returns>
        public static List<OutputCSVMaster> GetList(int r_intMenuKind)
        {            
            List<OutputCSVMaster> OutputCSVMasterList = new List<OutputCSVMaster>();
            bool ret = NutritionService.Classes.DBService.GetConnection();

            using (OutputCSVDL OutputCSVDLInstance = new OutputCSVDL())
            {
                // The empty list created above is replaced by the data layer's list for this menu
                // kind.
                OutputCSVMasterList = OutputCSVDLInstance.GetList(r_intMenuKind);
            }

            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return OutputCSVMasterList;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="r_ctrOutputCSVMaster"></param>
        /// <returns></returns>
        public static OutputCSVMaster Save(OutputCSVMaster r_ctrOutputCSVMaster)
        { 
            bool ret = NutritionService.Classes.DBService.GetConnection();
            OutputCSVMaster SelectDest = null;
            using (OutputCSVDL OutputCSVDLInstance = new OutputCSVDL())
            {
                // The caller receives OutputCSVDL.Save's return value, which starts here as null,
                // rather than the argument that was passed in.
                SelectDest = OutputCSVDLInstance.Save(r_ctrOutputCSVMaster);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return SelectDest;
        }         
    }
}
