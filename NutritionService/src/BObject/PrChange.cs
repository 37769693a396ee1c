/*
 * Holds one row of a PR correction list: a PR number, a flag telling whether that PR has been
 * corrected, and a food name and unit.
 */
namespace NutritionService.BObject
{
    /// <summary>
    /// PR修正変換のリストを格納するクラスです。
    /// </summary>
    public class PrChange
    {
        private int prno;
        /// <summary>
        /// Defaults to false, the not-corrected state, while the name and unit strings start empty
        /// rather than null.
        /// </summary>
        private bool prKbn;
        private string eName = "";
        private string unitName = "";

        /// <summary>
        /// PR番号
        /// </summary>
        public int PrNo
        {
            get { return this.prno; }
            set { this.prno = value; }
        }

        /// <summary>
        /// PR修正区分
        /// PR修正されていない：false
        /// PR修正されている：true
        /// </summary>
        public bool PrKbn
        {
            get { return this.prKbn; }
            set { this.prKbn = value; }
        }

        /// <summary>
        /// 食品名
        /// </summary>
        public string EName
        {
            get { return this.eName; }
            set { this.eName = value; }
        }

        /// <summary>
        /// 食品単位
        /// </summary>
        public string UnitName
        {
            get { return this.unitName; }
            set { this.unitName = value; }
        }
    }
}
