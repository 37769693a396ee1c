namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// One printed question row with an answer for each of the four meal times.
    /// </summary>
    public class PrintSyokuSyukan
    {
        //食習慣情報　帳票印刷用 格納クラス
        public string 設問;
        public string 回答1;    //朝ごはん
        public string 回答2;    //昼ごはん
        public string 回答3;    //夕ごはん
        public string 回答4;    //間食

    }
}
