namespace MeisterControls.UserControls {
    partial class IngradientGrids {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gctIngredient = new GrapeCity.Win.Containers.GcTabControl();
            this.tbpLabel = new GrapeCity.Win.Containers.GcTabPage();
            this.btnLabelCopy = new GrapeCity.Win.Buttons.GcButton();
            this.txtLabelEdit = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtLabelDisp = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.tbpIngredient = new GrapeCity.Win.Containers.GcTabPage();
            this.radioCar = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioFatty = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioAmino = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioTomato = new GrapeCity.Win.Buttons.GcRadioButton();
            this.chkShowAll = new GrapeCity.Win.Buttons.GcCheckBox();
            this.lblFoodName = new GrapeCity.Win.Buttons.GcLabel();
            this.tbpAdditive = new GrapeCity.Win.Containers.GcTabPage();
            this.tbpAllergy = new GrapeCity.Win.Containers.GcTabPage();
            this.tbpOrigin = new GrapeCity.Win.Containers.GcTabPage();
            this.gcShortcut1 = new GrapeCity.Win.Editors.GcShortcut(this.components);
            this.ctrlTomato = new MeisterControls.UserControls.IngredientTomato();
            this.ctrlAmino = new MeisterControls.UserControls.IngredientAmino();
            this.ctrlFatty = new MeisterControls.UserControls.IngredientFatty();
            this.ctrlCar = new MeisterControls.UserControls.IngredientCar();
            this.ctlListAdditive = new MeisterControls.UserControls.ListAdditive();
            this.ctlListAllergy = new MeisterControls.UserControls.ListAllergy();
            this.ctlListOrigin = new MeisterControls.UserControls.ListOrigin();
            ((System.ComponentModel.ISupportInitialize)(this.gctIngredient)).BeginInit();
            this.gctIngredient.SuspendLayout();
            this.tbpLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelDisp)).BeginInit();
            this.tbpIngredient.SuspendLayout();
            this.tbpAdditive.SuspendLayout();
            this.tbpAllergy.SuspendLayout();
            this.tbpOrigin.SuspendLayout();
            this.SuspendLayout();
            // 
            // gctIngredient
            // 
            this.gctIngredient.Appearance = GrapeCity.Win.Containers.TabAppearance.TabCard;
            this.gctIngredient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(224)))), ((int)(((byte)(210)))));
            this.gctIngredient.Cursor = System.Windows.Forms.Cursors.Default;
            this.gctIngredient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctIngredient.Flat = true;
            this.gctIngredient.Location = new System.Drawing.Point(0, 0);
            this.gctIngredient.Name = "gctIngredient";
            this.gctIngredient.NavigatorStyle = new GrapeCity.Win.Containers.NavigatorStyle(System.Drawing.Color.PaleTurquoise, System.Drawing.Color.Black, GrapeCity.Win.Containers.VisualStyle.Gcc2007, GrapeCity.Win.Containers.TabNavigatorType.DropDownMenu | GrapeCity.Win.Containers.TabNavigatorType.CloseButton, new System.Drawing.Size(0, 25), "", "", "", "");
            this.gctIngredient.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(224)))), ((int)(((byte)(210))))), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.Flat, GrapeCity.Win.Common.TextHAlign.Default, GrapeCity.Win.Common.TextVAlign.Default, GrapeCity.Win.Common.ImageAlign.Default, GrapeCity.Win.Common.TextWrapMode.Default, GrapeCity.Win.Common.EllipsisMode.Default, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gctIngredient.ShowFocus = false;
            this.gctIngredient.Size = new System.Drawing.Size(373, 682);
            this.gctIngredient.TabIndex = 0;
            this.gctIngredient.TabPages.Add(this.tbpLabel);
            this.gctIngredient.TabPages.Add(this.tbpIngredient);
            this.gctIngredient.TabPages.Add(this.tbpAdditive);
            this.gctIngredient.TabPages.Add(this.tbpAllergy);
            this.gctIngredient.TabPages.Add(this.tbpOrigin);
            this.gctIngredient.TabStop = false;
            this.gctIngredient.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(194)))), ((int)(((byte)(132))))), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.Flat, GrapeCity.Win.Common.TextHAlign.Default, GrapeCity.Win.Common.TextVAlign.Default, GrapeCity.Win.Common.ImageAlign.Default, GrapeCity.Win.Common.TextWrapMode.ClipText, GrapeCity.Win.Common.EllipsisMode.Default, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gctIngredient.TransparentBackground = true;
            this.gctIngredient.SelectedIndexChanged += new System.EventHandler(this.gctIngredient_SelectedIndexChanged);
            // 
            // tbpLabel
            // 
            this.tbpLabel.Controls.Add(this.btnLabelCopy);
            this.tbpLabel.Controls.Add(this.txtLabelEdit);
            this.tbpLabel.Controls.Add(this.txtLabelDisp);
            this.tbpLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpLabel.Location = new System.Drawing.Point(4, 24);
            this.tbpLabel.Name = "tbpLabel";
            this.tbpLabel.Size = new System.Drawing.Size(365, 654);
            this.tbpLabel.TabIndex = 7;
            this.tbpLabel.Text = "ラベル";
            this.tbpLabel.UseVisualStyleBackColor = true;
            // 
            // btnLabelCopy
            // 
            this.btnLabelCopy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnLabelCopy.Image = global::MeisterControls.Properties.Resources.下矢印1;
            this.btnLabelCopy.Location = new System.Drawing.Point(161, 312);
            this.btnLabelCopy.Name = "btnLabelCopy";
            this.btnLabelCopy.Size = new System.Drawing.Size(44, 27);
            this.btnLabelCopy.TabIndex = 2;
            this.btnLabelCopy.UseVisualStyleBackColor = false;
            this.btnLabelCopy.Click += new System.EventHandler(this.btnLabelCopy_Click);
            // 
            // txtLabelEdit
            // 
            this.txtLabelEdit.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLabelEdit.LineSpace = 2;
            this.txtLabelEdit.Location = new System.Drawing.Point(6, 341);
            this.txtLabelEdit.Multiline = true;
            this.txtLabelEdit.Name = "txtLabelEdit";
            this.txtLabelEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gcShortcut1.SetShortcuts(this.txtLabelEdit, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2}, new object[] {
            this.txtLabelEdit}, new string[] {
            "ShortcutClear"}));
            this.txtLabelEdit.Size = new System.Drawing.Size(353, 305);
            this.txtLabelEdit.TabIndex = 1;
            // 
            // txtLabelDisp
            // 
            this.txtLabelDisp.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLabelDisp.LineSpace = 2;
            this.txtLabelDisp.Location = new System.Drawing.Point(6, 10);
            this.txtLabelDisp.Multiline = true;
            this.txtLabelDisp.Name = "txtLabelDisp";
            this.txtLabelDisp.ReadOnly = true;
            this.txtLabelDisp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gcShortcut1.SetShortcuts(this.txtLabelDisp, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2}, new object[] {
            this.txtLabelDisp}, new string[] {
            "ShortcutClear"}));
            this.txtLabelDisp.Size = new System.Drawing.Size(353, 301);
            this.txtLabelDisp.TabIndex = 0;
            // 
            // tbpIngredient
            // 
            this.tbpIngredient.Controls.Add(this.radioCar);
            this.tbpIngredient.Controls.Add(this.radioFatty);
            this.tbpIngredient.Controls.Add(this.radioAmino);
            this.tbpIngredient.Controls.Add(this.radioTomato);
            this.tbpIngredient.Controls.Add(this.chkShowAll);
            this.tbpIngredient.Controls.Add(this.lblFoodName);
            this.tbpIngredient.Controls.Add(this.ctrlTomato);
            this.tbpIngredient.Controls.Add(this.ctrlAmino);
            this.tbpIngredient.Controls.Add(this.ctrlFatty);
            this.tbpIngredient.Controls.Add(this.ctrlCar);
            this.tbpIngredient.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpIngredient.Location = new System.Drawing.Point(4, 24);
            this.tbpIngredient.Name = "tbpIngredient";
            this.tbpIngredient.Size = new System.Drawing.Size(365, 654);
            this.tbpIngredient.TabIndex = 0;
            this.tbpIngredient.Text = "栄養詳細";
            this.tbpIngredient.UseVisualStyleBackColor = true;
            // 
            // radioCar
            // 
            this.radioCar.AutoCheck = false;
            this.radioCar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.radioCar.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioCar.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioCar.Location = new System.Drawing.Point(230, 6);
            this.radioCar.Name = "radioCar";
            this.radioCar.Size = new System.Drawing.Size(75, 24);
            this.radioCar.TabIndex = 24;
            this.radioCar.Text = "炭水化物";
            this.radioCar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioCar.UseVisualStyleBackColor = false;
            this.radioCar.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioCar.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioFatty
            // 
            this.radioFatty.AutoCheck = false;
            this.radioFatty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.radioFatty.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioFatty.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioFatty.Location = new System.Drawing.Point(155, 6);
            this.radioFatty.Name = "radioFatty";
            this.radioFatty.Size = new System.Drawing.Size(75, 24);
            this.radioFatty.TabIndex = 23;
            this.radioFatty.Text = "脂肪酸";
            this.radioFatty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioFatty.UseVisualStyleBackColor = false;
            this.radioFatty.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioFatty.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioAmino
            // 
            this.radioAmino.AutoCheck = false;
            this.radioAmino.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.radioAmino.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioAmino.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioAmino.Location = new System.Drawing.Point(80, 6);
            this.radioAmino.Name = "radioAmino";
            this.radioAmino.Size = new System.Drawing.Size(75, 24);
            this.radioAmino.TabIndex = 22;
            this.radioAmino.Text = "アミノ酸";
            this.radioAmino.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioAmino.UseVisualStyleBackColor = false;
            this.radioAmino.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioAmino.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioTomato
            // 
            this.radioTomato.AutoCheck = false;
            this.radioTomato.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.radioTomato.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioTomato.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioTomato.Location = new System.Drawing.Point(6, 6);
            this.radioTomato.Name = "radioTomato";
            this.radioTomato.Size = new System.Drawing.Size(75, 24);
            this.radioTomato.TabIndex = 21;
            this.radioTomato.Text = "成分表";
            this.radioTomato.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioTomato.UseVisualStyleBackColor = false;
            this.radioTomato.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioTomato.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // chkShowAll
            // 
            this.chkShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowAll.AutoSize = true;
            this.chkShowAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.chkShowAll.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.CheckBox;
            this.chkShowAll.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkShowAll.Location = new System.Drawing.Point(258, 32);
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chkShowAll.Size = new System.Drawing.Size(107, 26);
            this.chkShowAll.TabIndex = 20;
            this.chkShowAll.TabStop = false;
            this.chkShowAll.Text = "仕込品全体";
            this.chkShowAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkShowAll.UseVisualStyleBackColor = false;
            this.chkShowAll.CheckedChanged += new System.EventHandler(this.chkShowAll_CheckedChanged);
            // 
            // lblFoodName
            // 
            this.lblFoodName.Location = new System.Drawing.Point(1, 40);
            this.lblFoodName.Name = "lblFoodName";
            this.lblFoodName.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblFoodName.Size = new System.Drawing.Size(259, 18);
            this.lblFoodName.TabIndex = 19;
            this.lblFoodName.Text = "製品名";
            this.lblFoodName.TextVAlign = GrapeCity.Win.Common.TextVAlign.Center;
            // 
            // tbpAdditive
            // 
            this.tbpAdditive.Controls.Add(this.ctlListAdditive);
            this.tbpAdditive.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpAdditive.Location = new System.Drawing.Point(4, 24);
            this.tbpAdditive.Name = "tbpAdditive";
            this.tbpAdditive.Size = new System.Drawing.Size(365, 654);
            this.tbpAdditive.TabIndex = 8;
            this.tbpAdditive.Text = "添加物";
            this.tbpAdditive.UseVisualStyleBackColor = true;
            // 
            // tbpAllergy
            // 
            this.tbpAllergy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(224)))), ((int)(((byte)(210)))));
            this.tbpAllergy.Controls.Add(this.ctlListAllergy);
            this.tbpAllergy.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpAllergy.Location = new System.Drawing.Point(4, 24);
            this.tbpAllergy.Name = "tbpAllergy";
            this.tbpAllergy.Size = new System.Drawing.Size(365, 654);
            this.tbpAllergy.TabIndex = 6;
            this.tbpAllergy.Text = "アレルギー";
            this.tbpAllergy.UseVisualStyleBackColor = true;
            // 
            // tbpOrigin
            // 
            this.tbpOrigin.Controls.Add(this.ctlListOrigin);
            this.tbpOrigin.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpOrigin.Location = new System.Drawing.Point(4, 24);
            this.tbpOrigin.Name = "tbpOrigin";
            this.tbpOrigin.Size = new System.Drawing.Size(365, 654);
            this.tbpOrigin.TabIndex = 9;
            this.tbpOrigin.Text = "原産地";
            this.tbpOrigin.UseVisualStyleBackColor = true;
            // 
            // ctrlTomato
            // 
            this.ctrlTomato.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlTomato.Location = new System.Drawing.Point(1, 60);
            this.ctrlTomato.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.ctrlTomato.Name = "ctrlTomato";
            this.ctrlTomato.Size = new System.Drawing.Size(362, 547);
            this.ctrlTomato.TabIndex = 7;
            this.ctrlTomato.TabStop = false;
            // 
            // ctrlAmino
            // 
            this.ctrlAmino.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.ctrlAmino.Location = new System.Drawing.Point(1, 60);
            this.ctrlAmino.Name = "ctrlAmino";
            this.ctrlAmino.Size = new System.Drawing.Size(362, 258);
            this.ctrlAmino.TabIndex = 8;
            // 
            // ctrlFatty
            // 
            this.ctrlFatty.Location = new System.Drawing.Point(1, 60);
            this.ctrlFatty.Name = "ctrlFatty";
            this.ctrlFatty.Size = new System.Drawing.Size(362, 530);
            this.ctrlFatty.TabIndex = 9;
            // 
            // ctrlCar
            // 
            this.ctrlCar.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.ctrlCar.Location = new System.Drawing.Point(1, 60);
            this.ctrlCar.Name = "ctrlCar";
            this.ctrlCar.Size = new System.Drawing.Size(362, 370);
            this.ctrlCar.TabIndex = 10;
            // 
            // ctlListAdditive
            // 
            this.ctlListAdditive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlListAdditive.Location = new System.Drawing.Point(4, 8);
            this.ctlListAdditive.Name = "ctlListAdditive";
            this.ctlListAdditive.Size = new System.Drawing.Size(358, 642);
            this.ctlListAdditive.TabIndex = 0;
            // 
            // ctlListAllergy
            // 
            this.ctlListAllergy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlListAllergy.Location = new System.Drawing.Point(4, 8);
            this.ctlListAllergy.Name = "ctlListAllergy";
            this.ctlListAllergy.Size = new System.Drawing.Size(358, 642);
            this.ctlListAllergy.TabIndex = 27;
            // 
            // ctlListOrigin
            // 
            this.ctlListOrigin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlListOrigin.Location = new System.Drawing.Point(4, 8);
            this.ctlListOrigin.Name = "ctlListOrigin";
            this.ctlListOrigin.Size = new System.Drawing.Size(358, 642);
            this.ctlListOrigin.TabIndex = 0;
            // 
            // IngradientGrids
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gctIngredient);
            this.Name = "IngradientGrids";
            this.Size = new System.Drawing.Size(373, 682);
            this.Load += new System.EventHandler(this.IngradientGrids_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gctIngredient)).EndInit();
            this.gctIngredient.ResumeLayout(false);
            this.tbpLabel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelDisp)).EndInit();
            this.tbpIngredient.ResumeLayout(false);
            this.tbpIngredient.PerformLayout();
            this.tbpAdditive.ResumeLayout(false);
            this.tbpAllergy.ResumeLayout(false);
            this.tbpOrigin.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GrapeCity.Win.Containers.GcTabControl gctIngredient;
        private GrapeCity.Win.Containers.GcTabPage tbpIngredient;
        private GrapeCity.Win.Containers.GcTabPage tbpAllergy;
        private GrapeCity.Win.Containers.GcTabPage tbpLabel;
        private GrapeCity.Win.Containers.GcTabPage tbpAdditive;
        private MeisterControls.UserControls.IngredientTomato ctrlTomato;
        private MeisterControls.UserControls.IngredientAmino ctrlAmino;
        private MeisterControls.UserControls.IngredientFatty ctrlFatty;
        private MeisterControls.UserControls.IngredientCar ctrlCar;
        private MeisterControls.UserControls.ListAdditive ctlListAdditive;
        private MeisterControls.UserControls.ListAllergy ctlListAllergy;
        private GrapeCity.Win.Buttons.GcLabel lblFoodName;
        private GrapeCity.Win.Buttons.GcRadioButton radioCar;
        private GrapeCity.Win.Buttons.GcRadioButton radioFatty;
        private GrapeCity.Win.Buttons.GcRadioButton radioAmino;
        private GrapeCity.Win.Buttons.GcRadioButton radioTomato;
        private GrapeCity.Win.Buttons.GcCheckBox chkShowAll;
        private GrapeCity.Win.Editors.GcTextBox txtLabelEdit;
        private GrapeCity.Win.Editors.GcShortcut gcShortcut1;
        private GrapeCity.Win.Editors.GcTextBox txtLabelDisp;
        private GrapeCity.Win.Buttons.GcButton btnLabelCopy;
        private GrapeCity.Win.Containers.GcTabPage tbpOrigin;
        private MeisterControls.UserControls.ListOrigin ctlListOrigin;
    }
}
