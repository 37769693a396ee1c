using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionManagement.Forms
{
    /// <summary>
    /// 一品献立を食品として登録する：献立の一人分の栄養量合計（成分・アミノ酸・脂肪酸・炭水化物）を一人分の総使用量で
    /// 100g あたりに直し、食品番号・食品名・ふりがな・食品群をつけて食品に保存する（食品管理と同じ保存）。
    /// </summary>
    public class ItemFoodSave : Form
    {
        private TextBox txtFoodNumber;
        private TextBox txtFoodName;
        private TextBox txtFurigana;
        private ComboBox cboFoodGroup;
        private Button btnRegist;
        private Button btnCancel;

        private FoodIngredientAmino amino;
        private FoodIngredientFatty fatty;
        private FoodIngredientTomato tomato;
        private FoodIngredientCar car;

        public ItemFoodSave()
        {
            InitializeComponent();
        }

        /// <summary>true で食品群の一覧を読む</summary>
        public bool IsLoad
        {
            set
            {
                if (!value) return;
                cboFoodGroup.Items.Clear();
                foreach (FoodGroup group in FoodGroupManager.GetList())
                {
                    cboFoodGroup.Items.Add(group);
                }
                cboFoodGroup.DisplayMember = "FoodGroupName";
            }
        }

        /// <summary>一品献立の材料（総使用量で 100g あたりに直す）</summary>
        public List<OneItemMenuMeterialMaster> OneItemMenuMeterialMasterList { get; set; }

        /// <summary>登録した食品（登録しなければ null）</summary>
        public FoodIngredient SavedFood { get; private set; }

        /// <summary>献立名・ふりがなと、献立の栄養量合計を受け取る</summary>
        public void FormSet(string menuName, string furigana, FoodIngredientAmino amino, FoodIngredientFatty fatty,
            FoodIngredientTomato tomato, FoodIngredientCar car)
        {
            txtFoodName.Text = menuName;
            txtFurigana.Text = furigana;
            this.amino = amino;
            this.fatty = fatty;
            this.tomato = tomato;
            this.car = car;
        }

        private void btnRegist_Click(object sender, EventArgs e)
        {
            double weight = 0;
            foreach (OneItemMenuMeterialMaster material in OneItemMenuMeterialMasterList ?? new List<OneItemMenuMeterialMaster>())
            {
                // 栄養量合計は一人分なので、使用量も一人分にする
                if (!string.IsNullOrEmpty(material.FoodNumber)) weight += material.QuantityConsumed / Math.Max(1, material.NoOfPersons);
            }
            if (txtFoodNumber.Text.Trim().Length == 0 || txtFoodName.Text.Trim().Length == 0 || cboFoodGroup.SelectedIndex < 0 || weight <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2006", MessageType.Information);
                return;
            }

            FoodIngredient food = FoodIngredientManager.GetItem(txtFoodNumber.Text.Trim());
            if (food != null)
            {
                if (!DisplayMessage.ShowDialogMessage(0, "C3029", MessageType.Question)) return;
                food = FoodIngredientManager.GetItem(food.FoodID, true);
            }
            else
            {
                food = new FoodIngredient { FoodID = -1 };
            }
            food.FoodNumber = txtFoodNumber.Text.Trim();
            food.FoodName = txtFoodName.Text.Trim();
            food.IngradientName = txtFoodName.Text.Trim();
            food.Furigana = txtFurigana.Text.Trim();
            food.FoodGroupID = ((FoodGroup)cboFoodGroup.SelectedItem).FoodGroupID;
            double rate = 100 / weight;
            food.FdIngAmino = Per100g(amino, food.FdIngAmino ?? new FoodIngredientAmino(), rate);
            food.FdIngFatty = Per100g(fatty, food.FdIngFatty ?? new FoodIngredientFatty(), rate);
            food.FdIngTomato = Per100g(tomato, food.FdIngTomato ?? new FoodIngredientTomato(), rate);
            food.FdIngCar = Per100g(car, food.FdIngCar ?? new FoodIngredientCar(), rate);
            food.FdIngTomato.FoodGroupID = food.FoodGroupID;

            FoodIngredient saved = FoodManagementService.SaveIngredient(NMService.isGroupId, food);
            if (saved == null || saved.FoodID <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Error);
                return;
            }
            SavedFood = saved;
            NMService.isFoodManagementChanged = true;
            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>合計の数値（double の項目）を rate 倍して保存先に写す</summary>
        private static T Per100g<T>(T total, T target, double rate)
        {
            if (total == null) return target;
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                if (property.PropertyType == typeof(double) && property.CanRead && property.CanWrite)
                {
                    property.SetValue(target, (double)property.GetValue(total, null) * rate, null);
                }
            }
            return target;
        }

        private void InitializeComponent()
        {
            string[] captions = { "食品番号", "食品名", "ふりがな", "食品群" };
            this.txtFoodNumber = new TextBox();
            this.txtFoodName = new TextBox();
            this.txtFurigana = new TextBox();
            this.cboFoodGroup = new ComboBox();
            this.btnRegist = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            Control[] inputs = { this.txtFoodNumber, this.txtFoodName, this.txtFurigana, this.cboFoodGroup };
            string[] names = { "txtFoodNumber", "txtFoodName", "txtFurigana", "cboFoodGroup" };
            for (int i = 0; i < inputs.Length; i++)
            {
                Label label = new Label();
                label.Location = new Point(12, 15 + i * 30);
                label.Size = new Size(70, 20);
                label.Text = captions[i];
                inputs[i].Location = new Point(88, 12 + i * 30);
                inputs[i].Size = new Size(280, 20);
                inputs[i].Name = names[i];
                this.Controls.Add(label);
                this.Controls.Add(inputs[i]);
            }
            this.txtFoodNumber.MaxLength = 20;
            this.txtFoodName.ImeMode = ImeMode.Hiragana;
            this.txtFurigana.ImeMode = ImeMode.Hiragana;
            this.cboFoodGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.btnRegist.Location = new Point(212, 135);
            this.btnRegist.Size = new Size(75, 25);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Text = "登録";
            this.btnRegist.Click += new EventHandler(this.btnRegist_Click);
            this.btnCancel.Location = new Point(293, 135);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnRegist;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 170);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemFoodSave";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "食品として登録";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
