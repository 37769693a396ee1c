/*
 * Carries one history record of personal contact details, tied to a personal-info ID and a group
 * code, as plain get/set properties with no checks or conversions. The identifying fields start as
 * an empty string and zero. Every contact field starts as null, so code that reads an unset
 * contact property must handle null.
 */
namespace NutritionPersonalInf.BObject
{
    class PrHistory
    {
        /// <summary>
        /// With its empty-string default, GroupCode reads as "" rather than null until a value is
        /// assigned.
        /// </summary>
        private string groupCode = "";
        /// <summary>
        /// Both IDs default to 0, and no setter rejects 0 or negatives, so 0 does not by itself
        /// show that the record was loaded.
        /// </summary>
        private int historyId = 0;
        private int personalInfoId = 0;
        /// <summary>
        /// These eight fields have no initializer, so each property returns null until set, unlike
        /// the group code and IDs above.
        /// </summary>
        private string postno;
        private string adr;
        private string umare;
        private string tel;
        private string mobiletel;
        private string fax;
        private string mail;

        /// <summary>
        /// 会社コード
        /// </summary>
        public string GroupCode
        {
            get
            {
                return groupCode;
            }

            set
            {
                groupCode = value;
            }
        }

        /// <summary>
        /// 履歴ID
        /// </summary>
        public int HistoryId
        {
            get
            {
                return historyId;
            }

            set
            {
                historyId = value;
            }
        }

        /// <summary>
        /// 個別情報ID
        /// </summary>
        public int PersonalInfoId
        {
            get
            {
                return personalInfoId;
            }

            set
            {
                personalInfoId = value;
            }
        }

        /// <summary>
        /// 郵便番号
        /// </summary>
        public string Postno
        {
            get
            {
                return postno;
            }

            set
            {
                postno = value;
            }
        }

        /// <summary>
        /// 住所
        /// </summary>
        public string Adr
        {
            get
            {
                return adr;
            }

            set
            {
                adr = value;
            }
        }

        /// <summary>
        /// 生年月日
        /// </summary>
        public string Umare
        {
            // This value is kept as a string exactly as assigned: the getter does no date parsing
            // or format check, so any text can be stored.
            get
            {
                return umare;
            }

            set
            {
                umare = value;
            }
        }

        /// <summary>
        /// 電話番号
        /// </summary>
        public string Tel
        {
            get
            {
                return tel;
            }

            set
            {
                tel = value;
            }
        }

        /// <summary>
        /// 携帯電話番号
        /// </summary>
        public string Mobiletel
        {
            get
            {
                return mobiletel;
            }

            set
            {
                mobiletel = value;
            }
        }

        /// <summary>
        /// FAX番号
        /// </summary>
        public string Fax
        {
            get
            {
                return fax;
            }

            set
            {
                fax = value;
            }
        }

        /// <summary>
        /// メールアドレス
        /// </summary>
        public string Mail
        {
            get
            {
                return mail;
            }

            set
            {
                mail = value;
            }
        }
    }
}
