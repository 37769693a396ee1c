namespace MeisterManagement.UserControls
{
    partial class AllergyManagement
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllergyManagement));
            this.cmbFoodGroup = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton4 = new GrapeCity.Win.Editors.DropDownButton();
            this.txtFoodNumber = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtFoodName = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.lblFoodNumber = new GrapeCity.Win.Buttons.GcLabel();
            this.lblFoodName = new GrapeCity.Win.Buttons.GcLabel();
            this.lblFoodClass = new GrapeCity.Win.Buttons.GcLabel();
            this.radioGenzairyo = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioTenkabutsu = new GrapeCity.Win.Buttons.GcRadioButton();
            this.btnRegist = new GrapeCity.Win.Buttons.GcButton();
            this.grdFood = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFood)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbFoodGroup
            // 
            this.cmbFoodGroup.ActiveBackColor = System.Drawing.Color.FromArgb(255, 240, 240);
            this.cmbFoodGroup.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbFoodGroup.DropDown.AllowResize = false;
            this.cmbFoodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFoodGroup.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbFoodGroup.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cmbFoodGroup.ListHeaderPane.Height = 19;
            this.cmbFoodGroup.ListHeaderPane.Visible = false;
            this.cmbFoodGroup.Location = new System.Drawing.Point(422, 6);
            this.cmbFoodGroup.Name = "cmbFoodGroup";
            this.cmbFoodGroup.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cmbFoodGroup.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton4});
            this.cmbFoodGroup.Size = new System.Drawing.Size(195, 19);
            this.cmbFoodGroup.TabIndex = 44;
            this.cmbFoodGroup.UseCompatibleDrawing = true;
            this.cmbFoodGroup.SelectedIndexChanged += new System.EventHandler(this.condition_SelectedIndexChanged);
            this.cmbFoodGroup.Enter += new System.EventHandler(this.condition_Enter);
            // 
            // dropDownButton4
            // 
            this.dropDownButton4.Name = "dropDownButton4";
            // 
            // txtFoodNumber
            // 
            this.txtFoodNumber.ActiveBackColor = System.Drawing.Color.FromArgb(255, 240, 240);
            this.txtFoodNumber.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFoodNumber.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFoodNumber.HighlightText = true;
            this.txtFoodNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFoodNumber.Location = new System.Drawing.Point(714, 6);
            this.txtFoodNumber.Name = "txtFoodNumber";
            this.txtFoodNumber.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.txtFoodNumber.Size = new System.Drawing.Size(69, 19);
            this.txtFoodNumber.TabIndex = 46;
            this.txtFoodNumber.Enter += new System.EventHandler(this.condition_Enter);
            this.txtFoodNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.condition_KeyUp);
            this.txtFoodNumber.Leave += new System.EventHandler(this.condition_Leave);
            // 
            // txtFoodName
            // 
            this.txtFoodName.ActiveBackColor = System.Drawing.Color.FromArgb(255, 240, 240);
            this.txtFoodName.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFoodName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFoodName.HighlightText = true;
            this.txtFoodName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFoodName.Location = new System.Drawing.Point(867, 6);
            this.txtFoodName.Name = "txtFoodName";
            this.txtFoodName.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.txtFoodName.Size = new System.Drawing.Size(270, 19);
            this.txtFoodName.TabIndex = 48;
            this.txtFoodName.Enter += new System.EventHandler(this.condition_Enter);
            this.txtFoodName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.condition_KeyUp);
            this.txtFoodName.Leave += new System.EventHandler(this.condition_Leave);
            // 
            // lblFoodNumber
            // 
            this.lblFoodNumber.AutoSize = true;
            this.lblFoodNumber.Location = new System.Drawing.Point(640, 9);
            this.lblFoodNumber.Name = "lblFoodNumber";
            this.lblFoodNumber.Size = new System.Drawing.Size(68, 16);
            this.lblFoodNumber.TabIndex = 45;
            this.lblFoodNumber.Text = "原材料番号";
            // 
            // lblFoodName
            // 
            this.lblFoodName.AutoSize = true;
            this.lblFoodName.Location = new System.Drawing.Point(805, 9);
            this.lblFoodName.Name = "lblFoodName";
            this.lblFoodName.Size = new System.Drawing.Size(56, 16);
            this.lblFoodName.TabIndex = 47;
            this.lblFoodName.Text = "原材料名";
            // 
            // lblFoodClass
            // 
            this.lblFoodClass.AutoSize = true;
            this.lblFoodClass.Location = new System.Drawing.Point(348, 10);
            this.lblFoodClass.Name = "lblFoodClass";
            this.lblFoodClass.Size = new System.Drawing.Size(68, 16);
            this.lblFoodClass.TabIndex = 43;
            this.lblFoodClass.Text = "原材料分類";
            // 
            // radioGenzairyo
            // 
            this.radioGenzairyo.AutoCheck = false;
            this.radioGenzairyo.BackColor = System.Drawing.Color.FromArgb(206, 185, 250);
            this.radioGenzairyo.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioGenzairyo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioGenzairyo.Location = new System.Drawing.Point(3, 3);
            this.radioGenzairyo.Name = "radioGenzairyo";
            this.radioGenzairyo.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioGenzairyo.Size = new System.Drawing.Size(102, 27);
            this.radioGenzairyo.TabIndex = 49;
            this.radioGenzairyo.Text = "食品";
            this.radioGenzairyo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioGenzairyo.UseVisualStyleBackColor = false;
            this.radioGenzairyo.CheckedChanged += new System.EventHandler(this.radioFoodType_CheckedChanged);
            this.radioGenzairyo.Click += new System.EventHandler(this.radioFoodType_Click);
            // 
            // radioTenkabutsu
            // 
            this.radioTenkabutsu.AutoCheck = false;
            this.radioTenkabutsu.BackColor = System.Drawing.Color.FromArgb(206, 185, 250);
            this.radioTenkabutsu.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioTenkabutsu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioTenkabutsu.Location = new System.Drawing.Point(111, 3);
            this.radioTenkabutsu.Name = "radioTenkabutsu";
            this.radioTenkabutsu.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioTenkabutsu.Size = new System.Drawing.Size(102, 27);
            this.radioTenkabutsu.TabIndex = 51;
            this.radioTenkabutsu.Text = "添加物";
            this.radioTenkabutsu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioTenkabutsu.UseVisualStyleBackColor = false;
            this.radioTenkabutsu.CheckedChanged += new System.EventHandler(this.radioFoodType_CheckedChanged);
            this.radioTenkabutsu.Click += new System.EventHandler(this.radioFoodType_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnRegist.Location = new System.Drawing.Point(1106, 564);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Padding = new System.Windows.Forms.Padding(3);
            this.btnRegist.Size = new System.Drawing.Size(81, 27);
            this.btnRegist.TabIndex = 106;
            this.btnRegist.TabStop = false;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = false;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // grdFood
            // 
            this.grdFood.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFood.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFood.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFood.ColumnInfo = resources.GetString("grdFood.ColumnInfo");
            this.grdFood.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdFood.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdFood.Location = new System.Drawing.Point(3, 36);
            this.grdFood.Name = "grdFood";
            this.grdFood.Rows.Count = 26;
            this.grdFood.Rows.DefaultSize = 17;
            this.grdFood.Rows.MinSize = 20;
            this.grdFood.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFood.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.grdFood.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFood.Size = new System.Drawing.Size(1182, 522);
            this.grdFood.StyleInfo = resources.GetString("grdFood.StyleInfo");
            this.grdFood.TabIndex = 42;
            this.grdFood.GridChanged += new C1.Win.C1FlexGrid.GridChangedEventHandler(this.grdFood_GridChanged);
            this.grdFood.BeforeRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdFood_BeforeRowColChange);
            this.grdFood.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFood_CellChanged);
            // 
            // AllergyManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.radioGenzairyo);
            this.Controls.Add(this.radioTenkabutsu);
            this.Controls.Add(this.cmbFoodGroup);
            this.Controls.Add(this.txtFoodNumber);
            this.Controls.Add(this.txtFoodName);
            this.Controls.Add(this.lblFoodNumber);
            this.Controls.Add(this.lblFoodName);
            this.Controls.Add(this.lblFoodClass);
            this.Controls.Add(this.grdFood);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "AllergyManagement";
            this.Size = new System.Drawing.Size(1190, 656);
            this.Load += new System.EventHandler(this.AllergyManagement_Load);
            this.VisibleChanged += new System.EventHandler(this.AllergyManagement_VisibleChanged);
            this.Validated += new System.EventHandler(this.AllergyManagement_Validated);
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFood)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GrapeCity.Win.Editors.GcComboBox cmbFoodGroup;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton4;
        private GrapeCity.Win.Editors.GcTextBox txtFoodNumber;
        private GrapeCity.Win.Editors.GcTextBox txtFoodName;
        private GrapeCity.Win.Buttons.GcLabel lblFoodNumber;
        private GrapeCity.Win.Buttons.GcLabel lblFoodName;
        private GrapeCity.Win.Buttons.GcLabel lblFoodClass;
        private GrapeCity.Win.Buttons.GcRadioButton radioGenzairyo;
        private GrapeCity.Win.Buttons.GcRadioButton radioTenkabutsu;
        private GrapeCity.Win.Buttons.GcButton btnRegist;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFood;
    }
}
