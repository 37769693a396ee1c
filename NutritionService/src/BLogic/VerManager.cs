/*
 * Reads and updates version data through VerMntDL. Update hands a revision string to
 * VerMntDL.Update and returns its boolean. GetData returns the VerMnt read by VerMntDL.GetData.
 * Both methods release the DBService connection only when GetConnection returned true.
 */
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    /// <summary>
    /// バージョン情報の業務ロジッククラス
    /// </summary>
    public class VerManager
    {
        /// <param name="rev"></param>
        /// <returns></returns>
        public static bool Update(string rev)
        {
            bool ret = false;

            bool retBool = DBService.GetConnection();
            using (VerMntDL DL = new VerMntDL())
            {
                ret = DL.Update(rev);
            }
            if (retBool) DBService.DisposeConnection();

            return ret;
        }



        /// <summary>
        /// バージョン情報取得処理
        /// </summary>
        /// <returns></returns>
        public static VerMnt GetData()
        {
            // This new VerMnt is replaced by DL.GetData's result, so a null from the data layer
            // reaches the caller as null.
            VerMnt ver = new VerMnt();

            bool ret = DBService.GetConnection();
            using (VerMntDL DL = new VerMntDL())
            {
                ver = DL.GetData();
            }
            if (ret) DBService.DisposeConnection();

            return ver;
        }
    }
}
