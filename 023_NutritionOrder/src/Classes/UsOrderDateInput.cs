using System.Windows.Forms;

namespace NutritionOrder.Classes
{
    /// <summary>
    /// 印刷対象日付入力
    /// </summary>
    public partial class UsOrderDateInput : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UsOrderDateInput()
        {
            // Builds the date prompt; OK and Cancel set the DialogResult of the hosting form.
            InitializeComponent();
        }
    }
}
