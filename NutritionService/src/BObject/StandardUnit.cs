/*
 * Describes one standard unit: its id, the text shown, the reference unit text, a weight per unit
 * and a sort position. The two text properties pass through DBService.ChangeString on every
 * assignment, while the numeric ones store values unchecked.
 */
using System.Windows.Forms;
using NutritionService.Properties;
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 標準単位マスタ
    /// </summary>
    public class StandardUnit
    {
        private int standardUnitID = 0;//標準単位ID
        private string displayUnit = "";//表示単位
        private string perUnit = "";//基準単位
        private double unitQty = 0;//重量
        private int sortID = 0;//並び順

        /// <summary>
        /// 標準単位ID	
        /// </summary>
        public int StandardUnitID
        {
            get { return standardUnitID; }
            set { standardUnitID = value; }
        }

        /// <summary>
        /// 表示単位
        /// </summary>
        public string DisplayUnit
        {
            get { return displayUnit; }
            set
            {
                displayUnit = DBService.ChangeString(value);
            }
        }

        /// <summary>
        /// 基準単位
        /// </summary>
        public string PerUnit
        {
            get { return perUnit; }
            set
            {
                perUnit = DBService.ChangeString(value);
            }
        }

        /// <summary>
        /// 重量
        /// </summary>
        public double UnitQty
        {
            // Stored as given; nothing keeps it positive, so a weight of zero per unit is
            // accepted.
            get { return unitQty; }
            set { unitQty = value; }
        }

        /// <summary>
        /// 並び順
        /// </summary>
        public int SortID
        {
            // SortID is a plain stored int; duplicate sort positions across units are not
            // prevented here.
            get { return sortID; }
            set { sortID = value; }
        }

        
    }
}
