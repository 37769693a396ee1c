/*
 * Holds one per-user authentication row with a user ID, a number, a key, a device ID, PC and user
 * names, and two dates. NinsyouData keeps a list of these under its Ninsyou header, whose Key,
 * DeviceId, Pcname, Username, AddDate and UpdDate members have the same names and types.
 * Properties pass values straight through with no checks.
 */
using System;

namespace PrisaFen.Service.Data
{
    class UserNinsyou
    {
        private string userId = "";
        private int no = 0;
        private string key = "";
        /// <summary>
        /// deviceId has no initializer, so DeviceId is null until set, unlike the other strings,
        /// which start as "".
        /// </summary>
        private string deviceId;
        private string pcname = "";
        private string username = "";
        /// <summary>
        /// Both dates start at DateTime.MinValue and are never updated automatically; they change
        /// only when a caller assigns them.
        /// </summary>
        private DateTime addDate = new DateTime();
        private DateTime updDate = new DateTime();

        /// <summary>
        /// ユーザID。
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        /// <summary>
        /// Ｎｏ。
        /// </summary>
        public int No
        {
            get { return no; }
            set { no = value; }
        }
        /// <summary>
        /// パスワード等の暗号キー。
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        /// <summary>
        /// デバイスID。
        /// </summary>
        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        /// <summary>
        /// ＰＣ名称。
        /// </summary>
        public string Pcname
        {
            get { return pcname; }
            set { pcname = value; }
        }

        /// <summary>
        /// 使用者名称。
        /// </summary>
        public string Username
        {
            get { return username; }
            set { username = value; }
        }
        /// <summary>
        /// 最初登録日。
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }

        /// <summary>
        /// 更新日。
        /// </summary>
        public DateTime UpdDate
        {
            get { return updDate; }
            set { updDate = value; }
        }
    }
}
