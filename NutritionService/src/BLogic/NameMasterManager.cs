/*
 * Each static method gets a database connection from DBService, makes one NameMasterDL call
 * (reading or saving the base unit, fetching a row by ID, or saving a row), disposes that
 * data-layer object, and then calls DisposeConnection only when GetConnection returned true.
 */
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    /// <summary>
    /// 言語名称マスタクラス
    /// </summary>
    public class NameMasterManager
    {

        #region 基準単位取得
        /// <summary>
        /// 基準単位を取得する。
        /// </summary>
         /// <returns>基準単位</returns>
        public static int BaseUnitGet()
        {
            // The flag from GetConnection is kept so that DisposeConnection below runs only when
            // this call returned true.
            bool isOpen = DBService.GetConnection();
            int unitSystem = 0;
            using (NameMasterDL DLayer = new NameMasterDL())
            {
                unitSystem = DLayer.BaseUnitGet();
            }
            // The connection is closed after the using block ends, so NameMasterDL is disposed
            // before the connection is released.
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return unitSystem;

        }
        #endregion

        #region 基準単位追加
        /// <summary>
        /// Stores rValue as the base unit through NameMasterDL.BaseUnitSave and returns its success
        /// flag; BaseUnitGet reads the stored value.
        /// </summary>
        public static bool BaseUnitSave(int rValue)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (NameMasterDL DLayer = new NameMasterDL())
            {
                flgSet = DLayer.BaseUnitSave(rValue);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        #endregion

        #region 指定
        /// <summary>
        /// Returns the row whose ID is rID, or null when there is none.
        /// </summary>
        public static NameMaster GetItem(int rID)
        {
            // Stays null if the data layer returns no row, and that null is returned unchanged.
            NameMaster nameMaster = null;
            bool isOpen = DBService.GetConnection();
            using (NameMasterDL DLayer = new NameMasterDL())
            {
                nameMaster = DLayer.GetItem(rID);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return nameMaster;
        }

        #endregion
        #region 文字列ﾏｽﾀ保存

        /// <summary>
        /// Saves the given NameMaster through NameMasterDL.Save and returns its success flag.
        /// </summary>
        public static bool Save00(NameMaster nameMaster)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (NameMasterDL DLayer = new NameMasterDL())
            {
                // The result is just the data layer's flag; this method adds no checks on
                // nameMaster.
                flgSet = DLayer.Save(nameMaster);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }

        #endregion
    }
}
