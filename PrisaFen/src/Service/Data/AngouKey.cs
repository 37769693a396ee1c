/*
 * Holds one set of values as plain mutable properties: a user ID, a password, system, online and
 * net Kbn codes, an option string, a user name, a version and a number. Each property reads and
 * writes its private backing field directly, with no validation, conversion or change
 * notification. Whatever a caller assigns, including null strings or negative numbers, is stored
 * and returned unchanged.
 */
namespace PrisaFen.Service.Data
{
    class AngouKey
    {
        /// <summary>
        /// String fields start as empty strings and int fields start at 0, so a new instance
        /// returns "" or 0 rather than null until a setter assigns something else.
        /// </summary>
        private string userId = "";
        private string password = "";
        private int systemKbn = 0;
        private int onlineKbn = 0;
        private string opt = "";
        private string user = "";
        private int netKbn = 0;
        private string ver = "";
        /// <summary>
        /// No is a plain int, and nothing in this class keeps it unique, positive or in any range.
        /// </summary>
        private int no = 0;

        /// <summary>
        /// ユーザID。
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// パスワード。
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// システム区分。
        /// </summary>
        public int SystemKbn
        {
            get { return systemKbn; }
            set { systemKbn = value; }
        }

        /// <summary>
        /// オンライン区分。
        /// </summary>
        public int OnlineKbn
        {
            get { return onlineKbn; }
            set { onlineKbn = value; }
        }

        /// <summary>
        /// オプション区分。
        /// </summary>
        public string Opt
        {
            get { return opt; }
            set { opt = value; }
        }

        /// <summary>
        /// ユーザ名。
        /// </summary>
        public string User
        {
            get { return user; }
            set { user = value; }
        }

        /// <summary>
        /// ネット区分。
        /// </summary>
        public int NetKbn
        {
            get { return netKbn; }
            set { netKbn = value; }
        }

        /// <summary>
        /// バージョン。
        /// </summary>
        public string Ver
        {
            get { return ver; }
            set { ver = value; }
        }

        /// <summary>
        /// NO。
        /// </summary>
        public int No
        {
            get { return no; }
            set { no = value; }
        }

    }
}
