using System;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionControls.Forms
{
    /// <summary>
    /// 一品献立登録：registers the given dish (with its materials) as a dish of the ledger under the
    /// entered name, furigana and food kind. OK gives DialogResult.OK, the saved dish (with its new
    /// IDs) in ItemMenuMaster and its ID in OneItemMenuMasterId.
    /// </summary>
    public partial class FoodMenuItem : Form
    {
        OneItemMenuMaster itemMenuMaster;
        bool isLoad;

        public FoodMenuItem()
        {
            InitializeComponent();
        }

        /// <summary>true で食種の選択肢を読み込む</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (isLoad)
                {
                    cboFoodKind.DataSource = FoodKindMasterManager.GetList();
                    cboFoodKind.ValueMember = "FoodKindID";
                    cboFoodKind.DisplayMember = "FoodKindName";
                }
            }
        }

        /// <summary>登録する一品献立（登録後は保存した一品献立）</summary>
        public OneItemMenuMaster ItemMenuMaster
        {
            get { return itemMenuMaster; }
            set
            {
                itemMenuMaster = value;
                if (value != null)
                {
                    txtMenuName.Text = value.Name;
                    txtFurigana.Text = value.Furigana;
                    if (value.FoodKindCode > 0)
                    {
                        cboFoodKind.SelectedValue = value.FoodKindCode;
                    }
                }
            }
        }

        /// <summary>登録した一品献立のID</summary>
        public int OneItemMenuMasterId
        {
            get { return itemMenuMaster != null ? itemMenuMaster.OneItemMasterID : 0; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string groupCode = NMService.isGroupId;
            if (txtMenuName.Text.Trim().Length == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2023", MessageType.Warning);
                return;
            }
            if (cboFoodKind.SelectedValue == null)
            {
                DisplayMessage.ShowDialogMessage(0, "I2006", MessageType.Warning);
                return;
            }
            int foodKind = Convert.ToInt32(cboFoodKind.SelectedValue);
            if (OneItemMenuMasterManager.GetCountByMenuName(groupCode, 0, txtMenuName.Text.Trim(), foodKind) > 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2020", MessageType.Information);
                return;
            }
            itemMenuMaster.OneItemMasterID = 0;
            itemMenuMaster.Name = txtMenuName.Text.Trim();
            itemMenuMaster.Furigana = txtFurigana.Text;
            itemMenuMaster.FoodKindCode = foodKind;
            itemMenuMaster.FoodKind = foodKind;
            itemMenuMaster.DisplayFlag = true;
            if (itemMenuMaster.ItemCreationDate == DateTime.MinValue)
            {
                itemMenuMaster.ItemCreationDate = DateTime.Now.Date;
            }
            foreach (OneItemMenuMeterialMaster material in itemMenuMaster.ObjOneItemMenuMeterialMaster)
            {
                material.OneItemMenuMaterialMasterID = 0;
            }
            int id = OneItemMenuMasterManager.Save(groupCode, itemMenuMaster);
            if (id <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Information);
                return;
            }
            itemMenuMaster = OneItemMenuMasterManager.GetItem(groupCode, id) ?? itemMenuMaster;
            itemMenuMaster.OneItemMasterID = id;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
