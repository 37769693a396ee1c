using System.Windows.Forms;

namespace NutritionMenuExpand.UserControls
{
    /// <summary>
    /// 展開実施（献立展開の印刷画面）。Its print-outs (予定実施献立一覧表, 予定実施献立発注用, 実施献立表 and
    /// 実施献立指示表) are not among the part's files; the control holds what the main form calls when it closes.
    /// </summary>
    public class MenuExpandPrint : UserControl
    {
        /// <summary>
        /// Releases the print preview. The screen opens none, so there is nothing to release.
        /// </summary>
        public void axOfficeViewer_Dispose()
        {
        }

        /// <summary>
        /// Ends the "printing" message thread. The screen starts none, so there is nothing to end.
        /// </summary>
        public void ThreadB_Dispose()
        {
        }
    }
}
