namespace AltaLor
{
    /// <summary>
    /// 食品群マスタ (one row of FoodGroupMaster, read by FoodGroupMasterDL).
    /// </summary>
    public class FoodGroupMaster
    {
        /// <summary>大分類ID</summary>
        public int MajorGroupId { get; set; }

        /// <summary>大分類名</summary>
        public string MajorGroupName { get; set; }

        /// <summary>小分類ID</summary>
        public int MinorGroupId { get; set; }

        /// <summary>小分類名</summary>
        public string MinorGroupName { get; set; }

        /// <summary>食品群名</summary>
        public string GroupName { get; set; }

        /// <summary>動物性であるか</summary>
        public bool IsAnimal { get; set; }

        /// <summary>穀類であるか</summary>
        public bool IsCereals { get; set; }
    }
}
