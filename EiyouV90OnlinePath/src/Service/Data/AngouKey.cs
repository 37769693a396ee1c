/*
 * Holds the fields of one decoded key as plain get/set properties, with no validation, parsing or
 * logic between them. Each property only reads or writes its own backing field, and nothing ties
 * the fields together, so callers must set each one they need. The string fields start as empty
 * strings and the int fields as 0, so an instance read before it is filled returns those defaults
 * rather than null.
 */
namespace EiyouV90OnlinePath.Service.Data
{
    class AngouKey
    {
        /// <summary>
        /// This field starts as an empty string, but the setter stores any value given, null
        /// included. The empty default therefore holds only until the first assignment.
        /// </summary>
        private string userId = "";
        private string password = "";
        /// <summary>
        /// The int fields default to 0, and their setters accept any int with no range check, so 0
        /// cannot be told apart from "never set".
        /// </summary>
        private int systemKbn;
        private int onlineKbn;
        private string opt = "";
        private string user = "";
        private int netKbn;
        private string ver = "";
        private int no;

        /// <summary>
        /// 会社コード
        /// </summary>
        public string UserId
        {
            get
            {
                return userId;
            }

            set
            {
                userId = value;
            }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get
            {
                return password;
            }

            set
            {
                password = value;
            }
        }

        /// <summary>
        /// システム区分
        /// </summary>
        public int SystemKbn
        {
            get
            {
                return systemKbn;
            }

            set
            {
                systemKbn = value;
            }
        }

        /// <summary>
        /// オンライン区分
        /// </summary>
        public int OnlineKbn
        {
            get
            {
                return onlineKbn;
            }

            set
            {
                onlineKbn = value;
            }
        }

        /// <summary>
        /// O.P.T.
        /// </summary>
        public string Opt
        {
            get
            {
                return opt;
            }

            set
            {
                opt = value;
            }
        }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string User
        {
            get
            {
                return user;
            }

            set
            {
                user = value;
            }
        }

        /// <summary>
        /// ネット区分
        /// </summary>
        public int NetKbn
        {
            get
            {
                return netKbn;
            }

            set
            {
                netKbn = value;
            }
        }

        /// <summary>
        /// バージョン
        /// </summary>
        public string Ver
        {
            get
            {
                return ver;
            }

            set
            {
                ver = value;
            }
        }

        /// <summary>
        /// 連番
        /// </summary>
        public int No
        {
            get
            {
                return no;
            }

            set
            {
                no = value;
            }
        }
    }



}
