/*
 * Runs NinsyouDL.SetNinsyu against the shared DBNinsyou connection and opens that connection first
 * if needed.
 */
using AltaLor.Classes;

namespace AltaLor.IO
{

    public class NinsyouManager
    {
        #region SetNinsyu
        /// <summary>
        /// 認証対象のサーバーかセットし、認証対象のサーバーかどうかチェックします。
        /// </summary>
        /// <param name="pUsersId"></param>
        /// <param name="Use"></param>
        /// <returns></returns>
        public static bool SetNinsyu(string pUsersId, int Use)
        {
            bool vOpenFlg = false;
            bool ret = false;

            //DBが開いてなければ開く
            vOpenFlg = DBNinsyou.GetConnection();

            using (NinsyouDL ooDL = new NinsyouDL())
            {
                ret = ooDL.SetNinsyu(pUsersId, Use);
            }

            // Only a connection this call opened is closed, so a caller that already held one
            // keeps it open. NinsyouDL has been disposed before this point.
            if (vOpenFlg)
            {
                //DBを閉じる
                DBNinsyou.DisposeConnection();
            }
            return ret;
        }
        #endregion
    }
}
