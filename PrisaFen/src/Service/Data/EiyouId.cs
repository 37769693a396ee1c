/*
 * Carries a current user ID, group ID and mail address alongside a new user ID, a new group ID and
 * two dates. All are pass-through properties over private fields, with no checks and no side
 * effects.
 */
using System;

namespace PrisaFen.Service.Data
{
    class EiyouId
    {
        /// <summary>
        /// The string fields start empty rather than null, but their setters also accept null.
        /// </summary>
        private string userId = "";
        private string groupId = "";
        private string maile = "";
        private string newUserId = "";
        private string newGroupId = "";
        /// <summary>
        /// The two DateTime fields have no initializer, so until they are set they hold
        /// DateTime.MinValue, and an unset date cannot be told apart from an explicit MinValue.
        /// </summary>
        private DateTime newDate;
        private DateTime addDate;

        /// <summary>
        /// ユーザID。
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// グループID。
        /// </summary>
        public string GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }

        /// <summary>
        /// mailアドレス。
        /// </summary>
        public string Maile
        {
            get { return maile; }
            set { maile = value; }
        }

        /// <summary>
        /// NEWユーザID。
        /// </summary>
        public string NewUserId
        {
            get { return newUserId; }
            set { newUserId = value; }
        }

        /// <summary>
        /// NEWグループID。
        /// </summary>
        public string NewGroupId
        {
            get { return newGroupId; }
            set { newGroupId = value; }
        }
        /// <summary>
        /// NEW登録日。
        /// </summary>
        public DateTime NewDate
        {
            get { return newDate; }
            set { newDate = value; }
        }
        /// <summary>
        /// 追加日。
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }


    }
}
