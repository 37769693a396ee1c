/*
 * Holds one food-kind master row as plain properties. The exception is the FoodKindName and
 * Explanation setters, which pass the value through ChangeString to replace every single quote
 * with a backquote before storing it.
 */
using System;

namespace EiyouPathV50.Service.BObject
{
    public class FoodKindMaster
    {

        private int foodKindID;
        private int foodKindCode;
        private string foodKindName;
        private string explanation;
        private int sortID;

        public int FoodKindID
        {
            get
            {
                return this.foodKindID;
            }
            set
            {
                this.foodKindID = value;
            }
        }

        public int FoodKindCode
        {
            get
            {
                return this.foodKindCode;
            }
            set
            {
                this.foodKindCode = value;
            }
        }

        public string FoodKindName
        {
            get
            {
                return this.foodKindName;
            }
            set
            {
                // For example, "a'b" is stored as "a`b". Assigning null throws
                // NullReferenceException because Replace is called on the value.
                this.foodKindName = ChangeString(value);
            }
        }

        public string Explanation
        {
            get
            {
                return this.explanation;
            }
            set
            {
                // The same conversion applies here, so both strings hold no single quote once set
                // through their setters, unlike name fields in the other classes, which store
                // values as given.
                this.explanation = ChangeString(value);
            }
        }

        public int SortID
        {
            get
            {
                return this.sortID;
            }
            set
            {
                this.sortID = value;
            }
        }

        #region 一般関数

        /// <summary>
		/// 文字列加工(シングルクオートをバッククオートに変換)
		/// </summary>
		/// <param name="r_strOriginal">加工対象文字列</param>
		/// <returns>加工後文字列</returns>
        public static string ChangeString(string r_strOriginal)
        {
            //シングルクオートをバッククオートに変換する。
            return r_strOriginal.Replace("'", "`");
        }

        #endregion 一般関数

    }
}
