/*
 * Plain data holder that pairs an index number with a group code; both properties can be set
 * freely and default to 0.
 */
namespace EiyouPath.Service.Classes
{
    public class GroupIndxData
    {
        #region フィールド

        private int indxNo;
        private int groupCode;

        #endregion

        #region プロパティ

        public int IndxNo
        {
            set { indxNo = value; }
            get { return indxNo; }
        }

        /// <summary>
        /// 種目ID
        /// </summary>
        public int GroupCode
        {
            set { groupCode = value; }
            get { return groupCode; }
        }
        #endregion
    }
}
