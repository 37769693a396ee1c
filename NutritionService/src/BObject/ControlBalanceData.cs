namespace NutritionService.BObject
{
    /// <summary>
    /// コントロールバランスデータ
    /// </summary>
    public class ControlBalanceData
    {
        /// <summary>BMI</summary>
        public double BMI = 0;

        /// <summary>年齢</summary>
        public int 年齢 = 0;

        /// <summary>性別</summary>
        public int 性別 = 1;

        /// <summary>身長</summary>
        public double 身長 = 0;

        /// <summary>体重</summary>
        public double 体重 = 0;

        /// <summary>労作区分</summary>
        public int 労作区分 = 0;


        /// <summary>妊婦区分</summary>
        public int 妊婦区分 = 0;


        #region 目標値１～４１

        /// <summary>目標値１</summary>
        public double 目標値00 = 0;

        /// <summary>目標値２</summary>
        public double 目標値01 = 0;

        /// <summary>目標値３</summary>
        public double 目標値02 = 0;

        /// <summary>目標値４</summary>
        public double 目標値03 = 0;

        /// <summary>目標値５</summary>
        public double 目標値04 = 0;

        /// <summary>目標値６</summary>
        public double 目標値05 = 0;

        /// <summary>目標値７</summary>
        public double 目標値06 = 0;

        /// <summary>目標値８</summary>
        public double 目標値07 = 0;

        /// <summary>目標値９</summary>
        public double 目標値08 = 0;

        /// <summary>目標値１０</summary>
        public double 目標値09 = 0;

        /// <summary>目標値１１</summary>
        public double 目標値10 = 0;

        /// <summary>目標値１２</summary>
        public double 目標値11 = 0;

        /// <summary>目標値１３</summary>
        public double 目標値12 = 0;

        /// <summary>目標値１４</summary>
        public double 目標値13 = 0;

        /// <summary>目標値１５</summary>
        public double 目標値14 = 0;

        /// <summary>目標値１６</summary>
        public double 目標値15 = 0;

        /// <summary>目標値１７</summary>
        public double 目標値16 = 0;

        /// <summary>目標値１８</summary>
        public double 目標値17 = 0;

        /// <summary>目標値１９</summary>
        public double 目標値18 = 0;

        /// <summary>目標値２０</summary>
        public double 目標値19 = 0;

        /// <summary>目標値２１</summary>
        public double 目標値20 = 0;

        /// <summary>目標値２２</summary>
        public double 目標値21 = 0;

        /// <summary>目標値２３</summary>
        public double 目標値22 = 0;

        /// <summary>目標値２４</summary>
        public double 目標値23 = 0;

        /// <summary>目標値２５</summary>
        public double 目標値24 = 0;

        /// <summary>目標値２６</summary>
        public double 目標値25 = 0;

        /// <summary>目標値２７</summary>
        public double 目標値26 = 0;

        /// <summary>目標値２８</summary>
        public double 目標値27 = 0;

        /// <summary>目標値２９</summary>
        public double 目標値28 = 0;

        /// <summary>目標値３０</summary>
        public double 目標値29 = 0;

        /// <summary>目標値３１</summary>
        public double 目標値30 = 0;

        /// <summary>目標値３２</summary>
        public double 目標値31 = 0;

        /// <summary>目標値３３</summary>
        public double 目標値32 = 0;

        /// <summary>目標値３４</summary>
        public double 目標値33 = 0;

        /// <summary>目標値３５</summary>
        public double 目標値34 = 0;

        /// <summary>目標値３６</summary>
        public double 目標値35 = 0;

        /// <summary>目標値３７</summary>
        public double 目標値36 = 0;

        /// <summary>目標値３８</summary>
        public double 目標値37 = 0;

        /// <summary>目標値３９</summary>
        public double 目標値38 = 0;

        /// <summary>目標値４０</summary>
        public double 目標値39 = 0;

        /// <summary>目標値４１</summary>
        public double 目標値40 = 0;
        #endregion
    }
}
