/*
 * Computes adjusted weights and Seibun amounts from percentage rates for scrappage and weight
 * change. WeightCalc multiplies the weight by two factors. SeibunCalc calls it and scales Seibun
 * as a per-100 value. RetuCalc returns the same combined factor without a weight. A rate is used
 * only when its flag is exactly 1.
 */
using System.Windows.Forms;

namespace NutritionService.Classes
{
	/// <summary>
	/// ClassName:　CalcService 
	/// Xu ly tinh toan cac thanh phan/trong luong.
	/// </summary>
	public class CalcService
    {
        /// <summary>
        /// Ham tinh thanh phan
        /// </summary>
        public static double SeibunCalc(double Seibun, double Weight, int Scrappage, int WeightChange, double ScrappageRetu, double WeightChangeRetu)
        {
            // Seibun is scaled per 100 of adjusted weight. For example, Seibun 5 with Weight 200
            // and both flags off gives WCal 200, so 5 * 200 / 100 = 10.
            double WCal = CalcService.WeightCalc(Weight, Scrappage, WeightChange, ScrappageRetu, WeightChangeRetu);
            double sRtn = (Seibun * WCal) / 100;

            return (sRtn);
        }

        /// <summary>
        /// Ham tinh trong luong
        /// </summary>
        public static double WeightCalc(double Weight, int Scrappage, int WeightChange, double ScrappageRetu, double WeightChangeRetu)
        {
            // Both factors start at 1, so any flag value other than 1 leaves the weight unchanged.
            double iWeightChangeRetu = 1;
            double iScrappageRetu = 1;

            // A rate of 0 is skipped rather than zeroing the weight. A rate of 120 gives a factor
            // of 1.2.
            if ((WeightChange == 1) && (WeightChangeRetu != 0))
            {
                iWeightChangeRetu = WeightChangeRetu / 100;
            }

            // The scrappage percentage is removed, so 10 gives 0.9. There is no range check: 100
            // gives 0, and values above 100 give a negative factor.
            if (Scrappage == 1)
            {
                iScrappageRetu = (100 - ScrappageRetu) / 100;
            }

            // Weight 200 with scrappage 10 and weight change 120 gives 200 * 0.9 * 1.2 = 216.
            return (Weight * iScrappageRetu * iWeightChangeRetu);
        }

        /// <summary>
        /// Ham tinh ti le
        /// </summary>
        public static double RetuCalc(int Scrappage, int WeightChange, double ScrappageRetu, double WeightChangeRetu)
        {
            // Same factor rules as WeightCalc, so WeightCalc(w, ...) equals w * RetuCalc(...) for
            // the same arguments. Both copies must change together.
            double iWeightChangeRetu = 1;
            double iScrappageRetu = 1;

            if ((WeightChange == 1) && (WeightChangeRetu != 0))
            {
                iWeightChangeRetu = WeightChangeRetu / 100;
            }

            if (Scrappage == 1)
            {
                iScrappageRetu = (100 - ScrappageRetu) / 100;
            }

            // With scrappage 10 and weight change 120 the result is 0.9 * 1.2 = 1.08.
            return (iScrappageRetu * iWeightChangeRetu);
        }

    }
}
