using System;
using System.Windows.Forms;

namespace MeisterManagement.Forms
{
    /// <summary>
    /// 按分入力画面: 食品の重量のうち按分する重量を入力し、按分率 (按分重量 ÷ 重量) を返します
    /// </summary>
    public class FoodAnbun : Form
    {
        private readonly Label lblFood = new Label { Left = 12, Top = 12, Width = 280 };
        private readonly NumericUpDown numAnbun = new NumericUpDown { Left = 12, Top = 40, Width = 120, DecimalPlaces = 2, Maximum = 999999 };
        private readonly Button btnOK = new Button { Text = "OK", Left = 140, Top = 80, DialogResult = DialogResult.OK };
        private readonly Button btnCancel = new Button { Text = "キャンセル", Left = 220, Top = 80, DialogResult = DialogResult.Cancel };

        /// <summary>食品の重量</summary>
        public double Weight { get; set; }

        /// <summary>按分率</summary>
        public double AnbunRitu { get; private set; }

        public FoodAnbun()
        {
            Text = "按分";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(310, 120);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblFood, numAnbun, btnOK, btnCancel });
            btnOK.Click += (s, e) => AnbunRitu = Weight == 0 ? 0 : (double)numAnbun.Value / Weight;
        }

        protected override void OnShown(EventArgs e)
        {
            lblFood.Text = Name + "  " + Weight + "g";
            numAnbun.Value = (decimal)Weight;
            base.OnShown(e);
        }
    }
}
