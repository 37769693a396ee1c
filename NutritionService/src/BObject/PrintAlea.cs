/*
 * Holds a rectangular area as start and end row and column numbers. All four members are plain
 * ints that default to 0. Nothing checks that a start comes before its end or that the values are
 * non-negative.
 */
namespace NutritionService.BObject
{
    public class PrintAlea
    {
        #region 変数
        int prStartRow { get; set; }
        int prEndRow { get; set; }
        int prStartCol { get; set; }
        int prEndCol { get; set; }
        #endregion

        #region プロパティ
        /// <summary>
        /// A start row of 5 with an end row of 3 is stored as is; ordering the pair is left to the
        /// code that uses the area.
        /// </summary>
        public int PrStartRow
        {
            get
            {
                return prStartRow;
            }

            set
            {
                prStartRow = value;
            }
        }

        public int PrEndRow
        {
            get
            {
                return prEndRow;
            }

            set
            {
                prEndRow = value;
            }
        }

        /// <summary>
        /// The column pair follows the same rule as the row pair: each is an independent int with
        /// no range check.
        /// </summary>
        public int PrStartCol
        {
            get
            {
                return prStartCol;
            }

            set
            {
                prStartCol = value;
            }
        }

        public int PrEndCol
        {
            get
            {
                return prEndCol;
            }

            set
            {
                prEndCol = value;
            }
        }
        #endregion
    }
}
