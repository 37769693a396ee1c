/*
 * Two plain data holders for a one-item menu schedule. OneItemWeekMenu describes one scheduled
 * entry, and ItemWeekMenuFood links a schedule ID to a single food ID, so an entry with several
 * foods needs one ItemWeekMenuFood per food.
 */
namespace NutritionService.BObject
{
    // 1品献立
    public class OneItemWeekMenu
    {
        // 1品献立予定表ＩＤ
        private int menuId;
        public int MenuId
        {
            get { return this.menuId; }
            set { this.menuId = value; }
        }

        // 献立日
        private int day;
        /// <summary>
        /// Day is a plain int, not a date, so which calendar day it means depends on the caller.
        /// </summary>
        public int Day
        {
            get { return this.day; }
            set { this.day = value; }
        }

        // アレルギーマスク
        private string allergy = "";
        public string Allergy
        {
            get { return this.allergy; }
            set { this.allergy = value; }
        }

        // 1品献立名
        private string menuName = "";
        public string MenuName
        {
            get { return this.menuName; }
            set { this.menuName = value; }
        }
    }

    public class ItemWeekMenuFood {

        // 1品献立予定表ＩＤ
        private int itemMenuId;
        public int ItemMenuId
        {
            get { return this.itemMenuId; }
            set { this.itemMenuId = value; }
        }

        // 食品ID
        private int foodId;
        public int FoodId
        {
            get { return this.foodId; }
            set { this.foodId = value; }
        }

        public ItemWeekMenuFood() { }

    }

}
