using System.Windows.Forms;
using NutritionService.Forms;

namespace NutritionAllergyInf.Forms
{
    /// <summary>
    /// 集計中画面: the progress window of the allergy and weekly totals. It is 026's PrintMessages
    /// (the public lblTitle above a running progress bar) under the name these callers use.
    /// </summary>
    public class StatisticsMessages : PrintMessages
    {
        /// <summary>
        /// The callers show it from a worker thread and end that thread with Abort while the totals
        /// finish. It runs as that thread's own window rather than a modal one: Mono's modal loop
        /// disables every window of the program and an abort never enables them again.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            Application.Run(this);
            return DialogResult;
        }
    }
}
