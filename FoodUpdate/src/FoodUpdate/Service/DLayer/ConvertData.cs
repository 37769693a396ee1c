namespace FoodUpdate.Service.DLayer
{
    /// <summary>
    /// 食品番号の変換データ（NewFoodNumber が空なら変換なし）
    /// </summary>
    internal class ConvertData
    {
        private int foodId;
        private string foodNumber;
        private string head;
        private int minorClassificationId;
        private int groupId;
        private string newFoodNumber;

        public int FoodId
        {
            get { return foodId; }
            set { foodId = value; }
        }

        public string FoodNumber
        {
            get { return foodNumber; }
            set { foodNumber = value; }
        }

        public string Head
        {
            get { return head; }
            set { head = value; }
        }

        public int MinorClassificationId
        {
            get { return minorClassificationId; }
            set { minorClassificationId = value; }
        }

        public int GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }

        public string NewFoodNumber
        {
            get { return newFoodNumber; }
            set { newFoodNumber = value; }
        }
    }
}
