namespace MeisterManagement.UserControls
{
	using C1.Win.C1FlexGrid;
	using C1.Win.C1FlexGrid.Util;
	using GrapeCity.Win.Buttons;
	using GrapeCity.Win.Editors;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class MaterialListManagement
	{
		// ********************************************************************
		// // ✩MaterialListManagement
		// //   原材料情報コントロール Designer
		// //	
		// //	表示処理専用、ロジックを入れない！
		// ********************************************************************

		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MaterialListManagement));
			this.radioSeisen = new GrapeCity.Win.Buttons.GcRadioButton();
			this.radioKakou = new GrapeCity.Win.Buttons.GcRadioButton();
			this.radioTenka = new GrapeCity.Win.Buttons.GcRadioButton();
			this.flexSearchList = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.cmbSearchFoodGroup = new GrapeCity.Win.Editors.GcComboBox(this.components);
			this.dropDownButton4 = new GrapeCity.Win.Editors.DropDownButton();
			this.txtSearchFoodNumber = new GrapeCity.Win.Editors.GcTextBox(this.components);
			this.txtSearchFoodName = new GrapeCity.Win.Editors.GcTextBox(this.components);
			this.lblSearchFoodNumber = new GrapeCity.Win.Buttons.GcLabel();
			this.lblSearchFoodName = new GrapeCity.Win.Buttons.GcLabel();
			this.lblSearchFoodClass = new GrapeCity.Win.Buttons.GcLabel();
			((System.ComponentModel.ISupportInitialize)(this.flexSearchList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSearchFoodGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSearchFoodNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSearchFoodName)).BeginInit();
			this.SuspendLayout();
			// 
			// radioSeisen
			// 
			this.radioSeisen.AutoCheck = false;
			this.radioSeisen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
			this.radioSeisen.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
			this.radioSeisen.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radioSeisen.Location = new System.Drawing.Point(35, 19);
			this.radioSeisen.Name = "radioSeisen";
			this.radioSeisen.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.radioSeisen.Size = new System.Drawing.Size(102, 27);
			this.radioSeisen.TabIndex = 3;
			this.radioSeisen.Text = "生鮮食品";
			this.radioSeisen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioSeisen.UseVisualStyleBackColor = false;
			this.radioSeisen.CheckedChanged += new System.EventHandler(this.radioSeisen_CheckedChanged);
			this.radioSeisen.Click += new System.EventHandler(this.radioSeisen_Click);
			// 
			// radioKakou
			// 
			this.radioKakou.AutoCheck = false;
			this.radioKakou.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
			this.radioKakou.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
			this.radioKakou.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radioKakou.Location = new System.Drawing.Point(143, 19);
			this.radioKakou.Name = "radioKakou";
			this.radioKakou.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.radioKakou.Size = new System.Drawing.Size(102, 27);
			this.radioKakou.TabIndex = 4;
			this.radioKakou.Text = "加工食品";
			this.radioKakou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioKakou.UseVisualStyleBackColor = false;
			this.radioKakou.CheckedChanged += new System.EventHandler(this.radioKakou_CheckedChanged);
			this.radioKakou.Click += new System.EventHandler(this.radioKakou_Click);
			// 
			// radioTenka
			// 
			this.radioTenka.AutoCheck = false;
			this.radioTenka.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
			this.radioTenka.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
			this.radioTenka.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radioTenka.Location = new System.Drawing.Point(251, 19);
			this.radioTenka.Name = "radioTenka";
			this.radioTenka.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.radioTenka.Size = new System.Drawing.Size(102, 27);
			this.radioTenka.TabIndex = 5;
			this.radioTenka.Text = "添加物";
			this.radioTenka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioTenka.UseVisualStyleBackColor = false;
			this.radioTenka.CheckedChanged += new System.EventHandler(this.radioTenka_CheckedChanged);
			this.radioTenka.Click += new System.EventHandler(this.radioTenka_Click);
			// 
			// flexSearchList
			// 
			this.flexSearchList.AllowEditing = false;
			this.flexSearchList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.flexSearchList.ColumnInfo = resources.GetString("flexSearchList.ColumnInfo");
			this.flexSearchList.ExtendLastCol = true;
			this.flexSearchList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.flexSearchList.Location = new System.Drawing.Point(18, 52);
			this.flexSearchList.Name = "flexSearchList";
			this.flexSearchList.Rows.Count = 30;
			this.flexSearchList.Rows.DefaultSize = 18;
			this.flexSearchList.Rows.MinSize = 19;
			this.flexSearchList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.flexSearchList.Size = new System.Drawing.Size(1189, 591);
			this.flexSearchList.StyleInfo = resources.GetString("flexSearchList.StyleInfo");
			this.flexSearchList.TabIndex = 7;
			this.flexSearchList.TabStop = false;
			this.flexSearchList.UseCompatibleTextRendering = true;
			this.flexSearchList.DoubleClick += new System.EventHandler(this.flexSearchList_DoubleClick);
			// 
			// cmbSearchFoodGroup
			// 
			this.cmbSearchFoodGroup.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.cmbSearchFoodGroup.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmbSearchFoodGroup.DropDown.AllowResize = false;
			this.cmbSearchFoodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSearchFoodGroup.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbSearchFoodGroup.ListHeaderPane.Height = 19;
			this.cmbSearchFoodGroup.ListHeaderPane.Visible = false;
			this.cmbSearchFoodGroup.Location = new System.Drawing.Point(435, 24);
			this.cmbSearchFoodGroup.Name = "cmbSearchFoodGroup";
			this.cmbSearchFoodGroup.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cmbSearchFoodGroup.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton4});
			this.cmbSearchFoodGroup.Size = new System.Drawing.Size(157, 19);
			this.cmbSearchFoodGroup.TabIndex = 13;
			this.cmbSearchFoodGroup.UseCompatibleDrawing = true;
			this.cmbSearchFoodGroup.SelectedIndexChanged += new System.EventHandler(this.cmbSearchFoodGroup_SelectedIndexChanged);
			// 
			// dropDownButton4
			// 
			this.dropDownButton4.Name = "dropDownButton4";
			// 
			// txtSearchFoodNumber
			// 
			this.txtSearchFoodNumber.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.txtSearchFoodNumber.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtSearchFoodNumber.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtSearchFoodNumber.HighlightText = true;
			this.txtSearchFoodNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtSearchFoodNumber.Location = new System.Drawing.Point(704, 23);
			this.txtSearchFoodNumber.Name = "txtSearchFoodNumber";
			this.txtSearchFoodNumber.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.txtSearchFoodNumber.Size = new System.Drawing.Size(69, 19);
			this.txtSearchFoodNumber.TabIndex = 15;
			this.txtSearchFoodNumber.Enter += new System.EventHandler(this.txtSearchFoodNumber_Enter);
			this.txtSearchFoodNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchFoodNumber_KeyUp);
			this.txtSearchFoodNumber.Leave += new System.EventHandler(this.txtSearchFoodNumber_Leave);
			// 
			// txtSearchFoodName
			// 
			this.txtSearchFoodName.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.txtSearchFoodName.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtSearchFoodName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtSearchFoodName.HighlightText = true;
			this.txtSearchFoodName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtSearchFoodName.Location = new System.Drawing.Point(854, 25);
			this.txtSearchFoodName.Name = "txtSearchFoodName";
			this.txtSearchFoodName.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.txtSearchFoodName.Size = new System.Drawing.Size(230, 19);
			this.txtSearchFoodName.TabIndex = 17;
			this.txtSearchFoodName.Enter += new System.EventHandler(this.txtSearchFoodName_Enter);
			this.txtSearchFoodName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchFoodName_KeyUp);
			this.txtSearchFoodName.Leave += new System.EventHandler(this.txtSearchFoodName_Leave);
			// 
			// lblSearchFoodNumber
			// 
			this.lblSearchFoodNumber.AutoSize = true;
			this.lblSearchFoodNumber.Location = new System.Drawing.Point(640, 26);
			this.lblSearchFoodNumber.Name = "lblSearchFoodNumber";
			this.lblSearchFoodNumber.Size = new System.Drawing.Size(68, 16);
			this.lblSearchFoodNumber.TabIndex = 14;
			this.lblSearchFoodNumber.Text = "原材料番号";
			// 
			// lblSearchFoodName
			// 
			this.lblSearchFoodName.AutoSize = true;
			this.lblSearchFoodName.Location = new System.Drawing.Point(792, 28);
			this.lblSearchFoodName.Name = "lblSearchFoodName";
			this.lblSearchFoodName.Size = new System.Drawing.Size(56, 16);
			this.lblSearchFoodName.TabIndex = 16;
			this.lblSearchFoodName.Text = "原材料名";
			// 
			// lblSearchFoodClass
			// 
			this.lblSearchFoodClass.AutoSize = true;
			this.lblSearchFoodClass.Location = new System.Drawing.Point(370, 26);
			this.lblSearchFoodClass.Name = "lblSearchFoodClass";
			this.lblSearchFoodClass.Size = new System.Drawing.Size(68, 16);
			this.lblSearchFoodClass.TabIndex = 12;
			this.lblSearchFoodClass.Text = "原材料分類";
			// 
			// MaterialListManagement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmbSearchFoodGroup);
			this.Controls.Add(this.txtSearchFoodNumber);
			this.Controls.Add(this.txtSearchFoodName);
			this.Controls.Add(this.lblSearchFoodNumber);
			this.Controls.Add(this.lblSearchFoodName);
			this.Controls.Add(this.lblSearchFoodClass);
			this.Controls.Add(this.flexSearchList);
			this.Controls.Add(this.radioSeisen);
			this.Controls.Add(this.radioKakou);
			this.Controls.Add(this.radioTenka);
			this.Name = "MaterialListManagement";
			this.Size = new System.Drawing.Size(1222, 656);
			this.Load += new System.EventHandler(this.MaterialListManagement_Load);
			((System.ComponentModel.ISupportInitialize)(this.flexSearchList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSearchFoodGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSearchFoodNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSearchFoodName)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		// Field
		private GrapeCity.Win.Buttons.GcRadioButton radioSeisen;
		private GrapeCity.Win.Buttons.GcRadioButton radioKakou;
		private GrapeCity.Win.Buttons.GcRadioButton radioTenka;

		private C1.Win.C1FlexGrid.C1FlexGrid flexSearchList;

		private GrapeCity.Win.Editors.GcComboBox cmbSearchFoodGroup;
		private GrapeCity.Win.Editors.DropDownButton dropDownButton4;
		private GrapeCity.Win.Editors.GcTextBox txtSearchFoodNumber;
		private GrapeCity.Win.Editors.GcTextBox txtSearchFoodName;
		private GrapeCity.Win.Buttons.GcLabel lblSearchFoodNumber;
		private GrapeCity.Win.Buttons.GcLabel lblSearchFoodName;
		private GrapeCity.Win.Buttons.GcLabel lblSearchFoodClass;
	}
}
