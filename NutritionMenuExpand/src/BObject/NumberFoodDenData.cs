namespace NutritionMenuExpand.BObject
{
    /// <summary>
    /// 食数伝票データBObjectクラス（食数伝票・食種区分・食種ごとの朝食／昼食／夕食／間食の食数）
    /// </summary>
    public class NumberFoodDenData
    {
        public int 食数伝票ID;
        public string 食数伝票名 = "";
        public int 食種区分ID;
        public string 食種区分名 = "";
        public int 食種ID;
        public string 食種名 = "";
        public int 朝食;
        public int 昼食;
        public int 夕食;
        public int 間食;
    }
}
