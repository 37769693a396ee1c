/*
 * Holds one personal-info entry (group code, ID, name and its furigana reading) as plain get/set
 * properties with no checks. Each field starts as an empty string or 0 rather than null, though
 * the setters accept null.
 */
namespace NutritionPersonalInf.BObject
{
    class PrInfo
    {
        /// <summary>
        /// No setter trims or validates, so whitespace or an empty name is stored exactly as given.
        /// </summary>
        private string groupCode = "";
        private int personalInfoId = 0;
        private string name = "";
        private string furigana = "";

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
        /// 個別ID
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
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        /// <summary>
        /// フリガナ
        /// </summary>
        public string Furigana
        {
            get
            {
                return furigana;
            }

            set
            {
                furigana = value;
            }
        }
    }
}
