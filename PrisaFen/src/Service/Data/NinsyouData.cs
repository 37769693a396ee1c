/*
 * Groups one header Ninsyou with a list of UserNinsyou rows; both start non-null as a new Ninsyou
 * and an empty list, and the getters return those same references, so adding to User changes this
 * object.
 */
using System.Collections.Generic;

namespace PrisaFen.Service.Data
{
    class NinsyouData
    {
        private Ninsyou head = new Ninsyou();
        private List<UserNinsyou> user = new List<UserNinsyou>();

        /// <summary>
        /// ヘッダ認証データ（信頼データ）。
        /// </summary>
        public Ninsyou Head
        {
            get { return head; }
            set { head = value; }
        }
        /// <summary>
        /// ユーザ認証データ（信頼データ）表示。
        /// </summary>
        public List<UserNinsyou> User
        {
            get { return user; }
            set { user = value; }
        }

    }
}
