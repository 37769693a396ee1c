/*
 * Computes weight-adjusted amounts for component calculation. WeightCalc multiplies a weight by a
 * scrappage factor and a weight-change factor, and applies each factor only when its flag is 1.
 * SeibunCalc builds on WeightCalc and scales a component value per 100 of the resulting weight.
 * RetuCalc returns the same combined factor without a weight, so WeightCalc(w, ...) equals w times
 * RetuCalc(...). All methods are static and share no state.
 */
using AltaLor.Enums;
using System.Windows.Forms;

namespace AltaLor.Classes
{
    public class CalcService
    {

        #region 成分計算
        /// <summary>
        /// 成分計算が可能な場合の成分計算値を算出
        /// 成分計算が可能な場合の計算式＝成分*重量*減耗%*変化%
        /// </summary>
        /// <param name="Seibun">成分変数（セット）</param>
        /// <param name="Weight">重量</param>
        /// <param name="Scrappage">減耗区分</param>
        /// <param name="WeightChange">変化区分</param>
        /// <param name="ScrappageRetu"></param>
        /// <param name="WeightChangeRetu"></param>
        /// <returns></returns>
        public static double SeibunCalc(double Seibun, double Weight, int Scrappage, int WeightChange, double ScrappageRetu, double WeightChangeRetu)
        {
            double weightRec = WeightCalc(Weight, Scrappage, WeightChange, ScrappageRetu, WeightChangeRetu);

            // Example: Seibun 5, Weight 200, both flags 1, ScrappageRetu 10 and WeightChangeRetu
            // 80 give weightRec 200 × 0.9 × 0.8 = 144, so the result is 5 × 144 / 100 = 7.2.
            return Seibun * weightRec / 100;

        }

        /// <summary>
        /// 成分計算が可能な場合の重量変化後の値を算出
        /// 成分計算が可能な場合の計算式＝重量*減耗%*変化%
        /// </summary>
        /// <param name="Weight">重量</param>
        /// <param name="Scrappage">減耗区分</param>
        /// <param name="WeightChange">変化区分</param>
        /// <param name="ScrappageRetu"></param>
        /// <param name="WeightChangeRetu"></param>
        /// <returns></returns>
        public static double WeightCalc(double Weight, int Scrappage, int WeightChange, double ScrappageRetu, double WeightChangeRetu)
        {
            double weightRec = 1;
            double weightChangeRec = 1;
            double scrappageRec = 1;

            //変化率計算
            if (WeightChange == 1)
            {
                // A rate of 0 leaves the factor at 1, so an unset change rate does not zero the
                // weight.
                if (WeightChangeRetu != 0)
                {
                    weightChangeRec = WeightChangeRetu / 100;
                }
            }

            // There is no range check here: ScrappageRetu 0 keeps the full weight, 100 gives 0,
            // and a value above 100 gives a negative factor.
            if (Scrappage == 1)
            {

                //減耗率計算
                scrappageRec = ((100 - ScrappageRetu) / 100);
            }

            weightRec = Weight * scrappageRec * weightChangeRec;

            return weightRec;

        }

        /// <summary>
        /// 成分計算が可能な場合の減耗計算と重量変化後の値を算出
        /// 成分計算が可能な場合の計算式＝減耗%*変化%
        /// </summary>
        /// <param name="Scrappage">減耗区分</param>
        /// <param name="WeightChange">変化区分</param>
        /// <param name="ScrappageRetu"></param>
        /// <param name="WeightChangeRetu"></param>
        /// <returns></returns>
        public static double RetuCalc(int Scrappage, int WeightChange, double ScrappageRetu, double WeightChangeRetu)
        {
            double weightChangeRec = 1;
            double scrappageRec = 1;

            //変化率計算
            if (WeightChange == 1)
            {
                if (WeightChangeRetu != 0)
                {
                    weightChangeRec = WeightChangeRetu / 100;
                }
            }

            if (Scrappage == 1)
            {

                //減耗率計算
                scrappageRec = ((100 - ScrappageRetu) / 100);
            }

            // This must stay in step with WeightCalc, which repeats these same factor rules
            // inline.
            return scrappageRec * weightChangeRec;

        }

        #endregion

    }

}
