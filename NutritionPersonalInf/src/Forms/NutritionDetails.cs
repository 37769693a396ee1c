using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NutritionControls.UserControls;
using NutritionService.BObject;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// 栄養詳細：材料の一覧の栄養素、材料、食品群、アレルギーを、献立画面と同じ一覧（IngradientGrids）で表示する。
    /// </summary>
    public class NutritionDetails : Form
    {
        private Label lblMenuName;
        private IngradientGrids ingradientGrids;

        public NutritionDetails()
        {
            InitializeComponent();
        }

        /// <summary>表示する献立の名前</summary>
        public string MenuName
        {
            get { return lblMenuName.Text; }
            set { lblMenuName.Text = value; }
        }

        /// <summary>表示する材料の一覧</summary>
        public List<OneItemMenuMeterialMaster> Meterial
        {
            get { return ingradientGrids.ItemMeterial; }
            set
            {
                ingradientGrids.IsLoad = true;
                ingradientGrids.ItemMeterial = value;
            }
        }

        private void InitializeComponent()
        {
            lblMenuName = new Label { Name = "lblMenuName", Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            ingradientGrids = new IngradientGrids { Name = "ingradientGrids", Dock = DockStyle.Fill, Display_Menu = "Item" };
            Controls.Add(ingradientGrids);
            Controls.Add(lblMenuName);
            ClientSize = new Size(760, 560);
            StartPosition = FormStartPosition.CenterParent;
            Text = "栄養詳細";
        }
    }
}
