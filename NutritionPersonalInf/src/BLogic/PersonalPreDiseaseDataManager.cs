/*
 * Looks up, saves and lists past-illness records by passing each request to a
 * PersonalPreDiseaseDataDL data-layer object. Each public method follows the same order: it asks
 * DBService.GetConnection for a database connection, creates the data-layer object in a using
 * block, delegates the work to it, and then closes the connection. The connection is closed only
 * when GetConnection returned true. The class holds no fields; the only state its methods share is
 * the connection kept by DBService. Results are returned exactly as the data layer produces them,
 * and callers are expected to use no members beyond these four static entry points.
 */
using NutritionPersonalInf.BObject;
using GrapeCity.Win.Input.Interop;

namespace NutritionPersonalInf.BLogic
{
	/// <summary>
	/// 既往病データの保持クラス
	/// 	[説明]
	/// 	既往病データの保持クラス
	/// </summary>
	public class PersonalPreDiseaseDataManager
	{
        /// <summary>
        /// 基本データを取得
        /// </summary>
        /// <param name="intDiseaseId"></param>
        /// <returns></returns>
        public static PersonalPreDiseaseData GetData(int intDiseaseId)
        {
            // 返却用のデータ
            PersonalPreDiseaseData objPersonalPreDiseaseData = new PersonalPreDiseaseData();

            // DB接続
            bool blnNewConnection = NutritionService.Classes.DBService.GetConnection();

            // 既往病データを取得
            using (NutritionPersonalInf.DLayer.PersonalPreDiseaseDataDL clsPersonalPreDiseaseDataDL = new NutritionPersonalInf.DLayer.PersonalPreDiseaseDataDL())
            {
                // 取得
                objPersonalPreDiseaseData = clsPersonalPreDiseaseDataDL.GetData(intDiseaseId);
            }

            // DB切断
            if (blnNewConnection)
            {
                // The connection is closed only when GetConnection returned true; when it returned
                // false, it is left open. The close comes after the using block, so the data-layer
                // object has already been disposed before the connection goes away.
                NutritionService.Classes.DBService.DisposeConnection();
            }

            // 返却用の既往病データを返す
            return objPersonalPreDiseaseData;
        }

        /// <summary>
        /// 基本データを取得
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static PersonalPreDiseaseData GetData(string name)
        {
            // 返却用のデータ
            PersonalPreDiseaseData objPersonalPreDiseaseData = new PersonalPreDiseaseData();

            // DB接続
            bool blnNewConnection = NutritionService.Classes.DBService.GetConnection();

            // 既往病データを取得
            using (NutritionPersonalInf.DLayer.PersonalPreDiseaseDataDL clsPersonalPreDiseaseDataDL = new NutritionPersonalInf.DLayer.PersonalPreDiseaseDataDL())
            {
                // 取得
                objPersonalPreDiseaseData = clsPersonalPreDiseaseDataDL.GetData(name);
            }

            // DB切断
            if (blnNewConnection)
            {
                // This overload finds the record by a name string instead of an integer id, and
                // the connection handling is the same. It returns whatever the data layer's
                // GetData(name) produced, which replaces the empty object created at the top of
                // the method.
                NutritionService.Classes.DBService.DisposeConnection();
            }

            // 返却用の既往病データを返す
            return objPersonalPreDiseaseData;
        }

        /// <summary>
        /// 指定データを保存
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rPersonalPreDiseaseData"></param>
        /// <returns></returns>
        public static PersonalPreDiseaseData Save(string pGroupCode, PersonalPreDiseaseData rPersonalPreDiseaseData)
        {
            // 返却用のデータ
            PersonalPreDiseaseData objPersonalPreDiseaseData = new PersonalPreDiseaseData();

            // DB接続
            bool blnNewConnection = NutritionService.Classes.DBService.GetConnection();

            // 既往病データを保存
            using (NutritionPersonalInf.DLayer.PersonalPreDiseaseDataDL clsPersonalPreDiseaseDataDL = new NutritionPersonalInf.DLayer.PersonalPreDiseaseDataDL())
            {
                // 保存
                objPersonalPreDiseaseData = clsPersonalPreDiseaseDataDL.Save(pGroupCode, rPersonalPreDiseaseData);
            }

            // DB切断
            if (blnNewConnection)
            {
                // Save passes pGroupCode and the caller's record to the data layer unchanged. It
                // returns the object the data layer produced, which may be a different instance
                // from rPersonalPreDiseaseData, so callers should use the returned value.
                NutritionService.Classes.DBService.DisposeConnection();
            }

            // 返却用の既往病データを返す
            return objPersonalPreDiseaseData;
        }

        /// <summary>
        /// リストを作成
        /// </summary>
        /// <param name="combo"></param>
        public static void SetPreDiseaseDataToCbo(ClassicComboBox combo)
        {
            // DB接続
            bool blnNewConnection = NutritionService.Classes.DBService.GetConnection();

            // 既往病データを取得
            using (NutritionPersonalInf.DLayer.PersonalPreDiseaseDataDL clsPersonalPreDiseaseDataDL = new NutritionPersonalInf.DLayer.PersonalPreDiseaseDataDL())
            {
                // 作成
                clsPersonalPreDiseaseDataDL.SetPreDiseaseDataToCbo(combo);
            }

            // DB切断
            if (blnNewConnection)
            {
                // The data layer fills the given combo box directly and nothing is returned. The
                // connection is opened and closed the same way as in the other methods.
                NutritionService.Classes.DBService.DisposeConnection();
            }
        }
    }
}
