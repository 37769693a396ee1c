/*
 * Loads and stores VariousSettingsData through VariousSettingsDataDL with no key or group id,
 * opening a fresh instance per call. The class has no access modifier, so it is internal to its
 * assembly.
 */
using NutritionMenuExpand.BObject;
using NutritionMenuExpand.DLayer;

namespace NutritionMenuExpand.Blogic
{
    /// <summary>
    /// 各種設定BLクラス
    /// </summary>
    class VariousSettingsDataManeger
    {
        /// <summary>
        /// 各種設定取得
        /// </summary>
        /// <returns>各種設定BObjectクラス</returns>
        public static VariousSettingsData GetItem()
        {
            using (VariousSettingsDataDL dl = new VariousSettingsDataDL())
            {
                return dl.GetItem();
            }
        }

        /// <summary>
        /// 各種設定保存
        /// </summary>
        /// <param name="rVariousSettingsData">各種設定BObjectクラス</param>
        /// <returns>各種設定BObjectクラス</returns>
        public static VariousSettingsData SaveData(VariousSettingsData rVariousSettingsData)
        {
            // The DL instance is disposed only after SaveData returns, and the caller receives
            // that returned object.
            using (VariousSettingsDataDL dl = new VariousSettingsDataDL())
            {
                return dl.SaveData(rVariousSettingsData);
            }
        }
    }
}
