namespace FoodUpdate.Service.DLayer
{
    /// <summary>
    /// 食品番号の頭2桁ごとの最大番号と、新しい番号の連番
    /// </summary>
    internal class MaxNumberData
    {
        private string head;
        private string maxNumber;
        private int no;

        public string Head
        {
            get { return head; }
            set { head = value; }
        }

        public string MaxNumber
        {
            get { return maxNumber; }
            set { maxNumber = value; }
        }

        public int No
        {
            get { return no; }
            set { no = value; }
        }
    }
}
