/*
 * Holds one row of a PR deletion list: a main PR number, two further PR numbers, a nutrient-value
 * category, a deletion flag and a food name. All fields are independent and unvalidated.
 */
namespace NutritionService.BObject
{
    /// <summary>
    /// PR削除のリストを格納するクラスです。
    /// </summary>
    public class PrDelete
    {
        private int prno;
        private int eiyouKbn;
        /// <summary>
        /// delKbn defaults to false and every int field to 0, and eName starts as an empty string.
        /// </summary>
        private bool delKbn;
        private string eName = "";
        /// <summary>
        /// PrNo2 and PrNo3 are separate from PrNo and default to 0; nothing here links the three.
        /// </summary>
        private int prno2;
        private int prno3;

        /// <summary>
        /// PR番号
        /// </summary>
        public int PrNo
        {
            get { return this.prno; }
            set { this.prno = value; }
        }

        /// <summary>
        /// 栄養価区分
        /// </summary>
        public int EiyouKbn
        {
            get { return this.eiyouKbn; }
            set { this.eiyouKbn = value; }
        }

        /// <summary>
        /// 削除区分
        /// </summary>
        public bool DelKbn
        {
            get { return this.delKbn; }
            set { this.delKbn = value; }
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
        /// PR番号２
        /// </summary>
        public int PrNo2
        {
            get { return this.prno2; }
            set { this.prno2 = value; }
        }

        /// <summary>
        /// ＰＲ番号３
        /// </summary>
        public int PrNo3
        {
            get { return this.prno3; }
            set { this.prno3 = value; }
        }
    }

}
