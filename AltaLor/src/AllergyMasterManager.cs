using AltaLor.Classes;
using System.Collections.Generic;

namespace AltaLor
{
    /// <summary>
    /// アレルギーマスタの管理クラス
    /// </summary>
    public class AllergyMasterManager
    {
        /// <summary>
        /// アレルギーマスタリスト取得
        /// </summary>
        public static List<AllergyMaster> GetAllergyMasterList()
        {
            List<AllergyMaster> result;

            bool retGetCon = DBService.GetConnection();

            using (var dl = new AllergyMasterDL())
            {
                result = dl.GetAllergyMasterList();
            }

            if (retGetCon)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// 推奨表示の登録 (true: 区分2の表示名を空にする / false: 既定の表示名に戻す)
        /// </summary>
        public static int UpdateLabel(bool label)
        {
            int result;

            bool retGetCon = DBService.GetConnection();

            using (var dl = new AllergyMasterDL())
            {
                result = dl.UpdateLabelIn(label);
            }

            if (retGetCon)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// 推奨表示の取得: 区分2の表示名があれば true (UpdateLabel(false) の状態)
        /// </summary>
        public static bool GetLabelIn()
        {
            string result;

            bool retGetCon = DBService.GetConnection();

            using (var dl = new AllergyMasterDL())
            {
                result = dl.GetLabelIn();
            }

            if (retGetCon)
            {
                DBService.DisposeConnection();
            }

            return result != "";
        }
    }
}
