using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NutritionCSV {
    partial class NutritionCSVcontrol
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.txtInputFile = new System.Windows.Forms.TextBox();
            this.btnExecuteInput = new System.Windows.Forms.Button();
            this.btnSelectInputFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.grpPersonal = new System.Windows.Forms.GroupBox();
            this.btnPersonalRecord = new System.Windows.Forms.Button();
            this.grpOutputOthers = new System.Windows.Forms.GroupBox();
            this.btnOutputCSV_Others02 = new System.Windows.Forms.Button();
            this.btnOutputCSV_Others01 = new System.Windows.Forms.Button();
            this.grpOutputOldMenu = new System.Windows.Forms.GroupBox();
            this.btnOutputOldCSV_Others01 = new System.Windows.Forms.Button();
            this.btnOutputOldCSV_Menu03 = new System.Windows.Forms.Button();
            this.btnOutputOldCSV_Menu02 = new System.Windows.Forms.Button();
            this.btnOutputOldCSV_Menu01 = new System.Windows.Forms.Button();
            this.grpOutputSetting = new System.Windows.Forms.GroupBox();
            this.btnFood_OutputSetting = new System.Windows.Forms.Button();
            this.btnItem_OutputSetting = new System.Windows.Forms.Button();
            this.btnMeal_OutputSetting = new System.Windows.Forms.Button();
            this.btnDay_OutputSetting = new System.Windows.Forms.Button();
            this.grpOutputMenu = new System.Windows.Forms.GroupBox();
            this.radioSeibun = new System.Windows.Forms.RadioButton();
            this.radio_Kondate = new System.Windows.Forms.RadioButton();
            this.btnOutputCSV_Menu03 = new System.Windows.Forms.Button();
            this.btnOutputCSV_Menu02 = new System.Windows.Forms.Button();
            this.btnOutputCSV_Menu01 = new System.Windows.Forms.Button();
            this.grpInput.SuspendLayout();
            this.grpOutput.SuspendLayout();
            this.grpPersonal.SuspendLayout();
            this.grpOutputOthers.SuspendLayout();
            this.grpOutputOldMenu.SuspendLayout();
            this.grpOutputSetting.SuspendLayout();
            this.grpOutputMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInput
            // 
            this.grpInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.grpInput.Controls.Add(this.txtInputFile);
            this.grpInput.Controls.Add(this.btnExecuteInput);
            this.grpInput.Controls.Add(this.btnSelectInputFile);
            this.grpInput.Controls.Add(this.label1);
            this.grpInput.Controls.Add(this.label5);
            this.grpInput.Location = new System.Drawing.Point(231, 49);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(748, 201);
            this.grpInput.TabIndex = 1;
            this.grpInput.TabStop = false;
            // 
            // txtInputFile
            // 
            this.txtInputFile.Location = new System.Drawing.Point(70, 115);
            this.txtInputFile.Name = "txtInputFile";
            this.txtInputFile.Size = new System.Drawing.Size(570, 19);
            this.txtInputFile.TabIndex = 4;
            // 
            // btnExecuteInput
            // 
            this.btnExecuteInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnExecuteInput.Location = new System.Drawing.Point(70, 140);
            this.btnExecuteInput.Name = "btnExecuteInput";
            this.btnExecuteInput.Size = new System.Drawing.Size(161, 26);
            this.btnExecuteInput.TabIndex = 3;
            this.btnExecuteInput.Text = "取込";
            this.btnExecuteInput.UseVisualStyleBackColor = false;
            this.btnExecuteInput.Click += new System.EventHandler(this.btnExecuteInput_Click);
            // 
            // btnSelectInputFile
            // 
            this.btnSelectInputFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSelectInputFile.Location = new System.Drawing.Point(70, 81);
            this.btnSelectInputFile.Name = "btnSelectInputFile";
            this.btnSelectInputFile.Size = new System.Drawing.Size(161, 25);
            this.btnSelectInputFile.TabIndex = 2;
            this.btnSelectInputFile.Text = "ファイル選択";
            this.btnSelectInputFile.UseVisualStyleBackColor = false;
            this.btnSelectInputFile.Click += new System.EventHandler(this.btnSelectInputFile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(44, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "ファイル入力";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(67, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "入力ファイル";
            // 
            // grpOutput
            // 
            this.grpOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.grpOutput.Controls.Add(this.grpPersonal);
            this.grpOutput.Controls.Add(this.grpOutputOthers);
            this.grpOutput.Controls.Add(this.grpOutputOldMenu);
            this.grpOutput.Controls.Add(this.grpOutputSetting);
            this.grpOutput.Controls.Add(this.grpOutputMenu);
            this.grpOutput.Location = new System.Drawing.Point(231, 265);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Size = new System.Drawing.Size(748, 331);
            this.grpOutput.TabIndex = 5;
            this.grpOutput.TabStop = false;
            // 
            // grpPersonal
            // 
            this.grpPersonal.Controls.Add(this.btnPersonalRecord);
            this.grpPersonal.Location = new System.Drawing.Point(436, 192);
            this.grpPersonal.Name = "grpPersonal";
            this.grpPersonal.Size = new System.Drawing.Size(280, 52);
            this.grpPersonal.TabIndex = 8;
            this.grpPersonal.TabStop = false;
            this.grpPersonal.Text = "出力する個人記録情報";
            // 
            // btnPersonalRecord
            // 
            this.btnPersonalRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPersonalRecord.Location = new System.Drawing.Point(60, 18);
            this.btnPersonalRecord.Name = "btnPersonalRecord";
            this.btnPersonalRecord.Size = new System.Drawing.Size(162, 24);
            this.btnPersonalRecord.TabIndex = 2;
            this.btnPersonalRecord.Text = "個人記録出力";
            this.btnPersonalRecord.UseVisualStyleBackColor = false;
            this.btnPersonalRecord.Click += new System.EventHandler(this.btnPersonalRecord_Click);
            // 
            // grpOutputOthers
            // 
            this.grpOutputOthers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.grpOutputOthers.Controls.Add(this.btnOutputCSV_Others02);
            this.grpOutputOthers.Controls.Add(this.btnOutputCSV_Others01);
            this.grpOutputOthers.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpOutputOthers.Location = new System.Drawing.Point(47, 192);
            this.grpOutputOthers.Name = "grpOutputOthers";
            this.grpOutputOthers.Size = new System.Drawing.Size(377, 52);
            this.grpOutputOthers.TabIndex = 6;
            this.grpOutputOthers.TabStop = false;
            this.grpOutputOthers.Text = "出力する設定情報";
            // 
            // btnOutputCSV_Others02
            // 
            this.btnOutputCSV_Others02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOutputCSV_Others02.Location = new System.Drawing.Point(190, 18);
            this.btnOutputCSV_Others02.Name = "btnOutputCSV_Others02";
            this.btnOutputCSV_Others02.Size = new System.Drawing.Size(162, 24);
            this.btnOutputCSV_Others02.TabIndex = 1;
            this.btnOutputCSV_Others02.Text = "目安分量出力";
            this.btnOutputCSV_Others02.UseVisualStyleBackColor = false;
            this.btnOutputCSV_Others02.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnOutputCSV_Others01
            // 
            this.btnOutputCSV_Others01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOutputCSV_Others01.Location = new System.Drawing.Point(23, 18);
            this.btnOutputCSV_Others01.Name = "btnOutputCSV_Others01";
            this.btnOutputCSV_Others01.Size = new System.Drawing.Size(161, 24);
            this.btnOutputCSV_Others01.TabIndex = 0;
            this.btnOutputCSV_Others01.Text = "食種出力";
            this.btnOutputCSV_Others01.UseVisualStyleBackColor = false;
            this.btnOutputCSV_Others01.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // grpOutputOldMenu
            // 
            this.grpOutputOldMenu.BackColor = System.Drawing.Color.Moccasin;
            this.grpOutputOldMenu.Controls.Add(this.btnOutputOldCSV_Others01);
            this.grpOutputOldMenu.Controls.Add(this.btnOutputOldCSV_Menu03);
            this.grpOutputOldMenu.Controls.Add(this.btnOutputOldCSV_Menu02);
            this.grpOutputOldMenu.Controls.Add(this.btnOutputOldCSV_Menu01);
            this.grpOutputOldMenu.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpOutputOldMenu.Location = new System.Drawing.Point(47, 258);
            this.grpOutputOldMenu.Name = "grpOutputOldMenu";
            this.grpOutputOldMenu.Size = new System.Drawing.Size(669, 52);
            this.grpOutputOldMenu.TabIndex = 7;
            this.grpOutputOldMenu.TabStop = false;
            this.grpOutputOldMenu.Text = "旧オプションへのファイル出力";
            this.grpOutputOldMenu.Visible = false;
            // 
            // btnOutputOldCSV_Others01
            // 
            this.btnOutputOldCSV_Others01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOutputOldCSV_Others01.Enabled = false;
            this.btnOutputOldCSV_Others01.Location = new System.Drawing.Point(514, 16);
            this.btnOutputOldCSV_Others01.Name = "btnOutputOldCSV_Others01";
            this.btnOutputOldCSV_Others01.Size = new System.Drawing.Size(130, 24);
            this.btnOutputOldCSV_Others01.TabIndex = 4;
            this.btnOutputOldCSV_Others01.Text = "食種出力";
            this.btnOutputOldCSV_Others01.UseVisualStyleBackColor = false;
            this.btnOutputOldCSV_Others01.Visible = false;
            this.btnOutputOldCSV_Others01.Click += new System.EventHandler(this.btnOldOutput_Click);
            // 
            // btnOutputOldCSV_Menu03
            // 
            this.btnOutputOldCSV_Menu03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOutputOldCSV_Menu03.Enabled = false;
            this.btnOutputOldCSV_Menu03.Location = new System.Drawing.Point(350, 16);
            this.btnOutputOldCSV_Menu03.Name = "btnOutputOldCSV_Menu03";
            this.btnOutputOldCSV_Menu03.Size = new System.Drawing.Size(130, 24);
            this.btnOutputOldCSV_Menu03.TabIndex = 3;
            this.btnOutputOldCSV_Menu03.Text = "一品献立出力";
            this.btnOutputOldCSV_Menu03.UseVisualStyleBackColor = false;
            this.btnOutputOldCSV_Menu03.Visible = false;
            this.btnOutputOldCSV_Menu03.Click += new System.EventHandler(this.btnOldOutput_Click);
            // 
            // btnOutputOldCSV_Menu02
            // 
            this.btnOutputOldCSV_Menu02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOutputOldCSV_Menu02.Enabled = false;
            this.btnOutputOldCSV_Menu02.Location = new System.Drawing.Point(186, 16);
            this.btnOutputOldCSV_Menu02.Name = "btnOutputOldCSV_Menu02";
            this.btnOutputOldCSV_Menu02.Size = new System.Drawing.Size(130, 24);
            this.btnOutputOldCSV_Menu02.TabIndex = 2;
            this.btnOutputOldCSV_Menu02.Text = "一食献立出力";
            this.btnOutputOldCSV_Menu02.UseVisualStyleBackColor = false;
            this.btnOutputOldCSV_Menu02.Visible = false;
            this.btnOutputOldCSV_Menu02.Click += new System.EventHandler(this.btnOldOutput_Click);
            // 
            // btnOutputOldCSV_Menu01
            // 
            this.btnOutputOldCSV_Menu01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOutputOldCSV_Menu01.Enabled = false;
            this.btnOutputOldCSV_Menu01.Location = new System.Drawing.Point(22, 16);
            this.btnOutputOldCSV_Menu01.Name = "btnOutputOldCSV_Menu01";
            this.btnOutputOldCSV_Menu01.Size = new System.Drawing.Size(130, 24);
            this.btnOutputOldCSV_Menu01.TabIndex = 1;
            this.btnOutputOldCSV_Menu01.Text = "一日献立出力";
            this.btnOutputOldCSV_Menu01.UseVisualStyleBackColor = false;
            this.btnOutputOldCSV_Menu01.Visible = false;
            this.btnOutputOldCSV_Menu01.Click += new System.EventHandler(this.btnOldOutput_Click);
            // 
            // grpOutputSetting
            // 
            this.grpOutputSetting.Controls.Add(this.btnFood_OutputSetting);
            this.grpOutputSetting.Controls.Add(this.btnItem_OutputSetting);
            this.grpOutputSetting.Controls.Add(this.btnMeal_OutputSetting);
            this.grpOutputSetting.Controls.Add(this.btnDay_OutputSetting);
            this.grpOutputSetting.Location = new System.Drawing.Point(426, 33);
            this.grpOutputSetting.Name = "grpOutputSetting";
            this.grpOutputSetting.Size = new System.Drawing.Size(290, 146);
            this.grpOutputSetting.TabIndex = 5;
            this.grpOutputSetting.TabStop = false;
            this.grpOutputSetting.Text = "成分出力項目設定";
            // 
            // btnFood_OutputSetting
            // 
            this.btnFood_OutputSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFood_OutputSetting.Location = new System.Drawing.Point(60, 109);
            this.btnFood_OutputSetting.Name = "btnFood_OutputSetting";
            this.btnFood_OutputSetting.Size = new System.Drawing.Size(185, 24);
            this.btnFood_OutputSetting.TabIndex = 0;
            this.btnFood_OutputSetting.Text = "食品成分出力項目設定";
            this.btnFood_OutputSetting.UseVisualStyleBackColor = false;
            this.btnFood_OutputSetting.Click += new System.EventHandler(this.btnOutputSetting_Click);
            // 
            // btnItem_OutputSetting
            // 
            this.btnItem_OutputSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnItem_OutputSetting.Location = new System.Drawing.Point(60, 79);
            this.btnItem_OutputSetting.Name = "btnItem_OutputSetting";
            this.btnItem_OutputSetting.Size = new System.Drawing.Size(185, 24);
            this.btnItem_OutputSetting.TabIndex = 0;
            this.btnItem_OutputSetting.Text = "一品成分出力項目設定";
            this.btnItem_OutputSetting.UseVisualStyleBackColor = false;
            this.btnItem_OutputSetting.Click += new System.EventHandler(this.btnOutputSetting_Click);
            // 
            // btnMeal_OutputSetting
            // 
            this.btnMeal_OutputSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnMeal_OutputSetting.Location = new System.Drawing.Point(60, 49);
            this.btnMeal_OutputSetting.Name = "btnMeal_OutputSetting";
            this.btnMeal_OutputSetting.Size = new System.Drawing.Size(185, 24);
            this.btnMeal_OutputSetting.TabIndex = 0;
            this.btnMeal_OutputSetting.Text = "一食成分出力項目設定";
            this.btnMeal_OutputSetting.UseVisualStyleBackColor = false;
            this.btnMeal_OutputSetting.Click += new System.EventHandler(this.btnOutputSetting_Click);
            // 
            // btnDay_OutputSetting
            // 
            this.btnDay_OutputSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDay_OutputSetting.Location = new System.Drawing.Point(60, 19);
            this.btnDay_OutputSetting.Name = "btnDay_OutputSetting";
            this.btnDay_OutputSetting.Size = new System.Drawing.Size(185, 24);
            this.btnDay_OutputSetting.TabIndex = 0;
            this.btnDay_OutputSetting.Text = "一日成分出力項目設定";
            this.btnDay_OutputSetting.UseVisualStyleBackColor = false;
            this.btnDay_OutputSetting.Click += new System.EventHandler(this.btnOutputSetting_Click);
            // 
            // grpOutputMenu
            // 
            this.grpOutputMenu.Controls.Add(this.radioSeibun);
            this.grpOutputMenu.Controls.Add(this.radio_Kondate);
            this.grpOutputMenu.Controls.Add(this.btnOutputCSV_Menu03);
            this.grpOutputMenu.Controls.Add(this.btnOutputCSV_Menu02);
            this.grpOutputMenu.Controls.Add(this.btnOutputCSV_Menu01);
            this.grpOutputMenu.Location = new System.Drawing.Point(47, 32);
            this.grpOutputMenu.Name = "grpOutputMenu";
            this.grpOutputMenu.Size = new System.Drawing.Size(333, 147);
            this.grpOutputMenu.TabIndex = 4;
            this.grpOutputMenu.TabStop = false;
            this.grpOutputMenu.Text = "出力する献立種別";
            // 
            // radioSeibun
            // 
            this.radioSeibun.AutoSize = true;
            this.radioSeibun.Location = new System.Drawing.Point(210, 83);
            this.radioSeibun.Name = "radioSeibun";
            this.radioSeibun.Size = new System.Drawing.Size(105, 16);
            this.radioSeibun.TabIndex = 2;
            this.radioSeibun.TabStop = true;
            this.radioSeibun.Text = "成分ファイル出力";
            this.radioSeibun.UseVisualStyleBackColor = true;
            // 
            // radio_Kondate
            // 
            this.radio_Kondate.AutoSize = true;
            this.radio_Kondate.Location = new System.Drawing.Point(210, 53);
            this.radio_Kondate.Name = "radio_Kondate";
            this.radio_Kondate.Size = new System.Drawing.Size(105, 16);
            this.radio_Kondate.TabIndex = 1;
            this.radio_Kondate.TabStop = true;
            this.radio_Kondate.Text = "献立ファイル出力";
            this.radio_Kondate.UseVisualStyleBackColor = true;
            // 
            // btnOutputCSV_Menu03
            // 
            this.btnOutputCSV_Menu03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOutputCSV_Menu03.Location = new System.Drawing.Point(22, 97);
            this.btnOutputCSV_Menu03.Name = "btnOutputCSV_Menu03";
            this.btnOutputCSV_Menu03.Size = new System.Drawing.Size(161, 24);
            this.btnOutputCSV_Menu03.TabIndex = 0;
            this.btnOutputCSV_Menu03.Text = "一品献立出力";
            this.btnOutputCSV_Menu03.UseVisualStyleBackColor = false;
            this.btnOutputCSV_Menu03.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnOutputCSV_Menu02
            // 
            this.btnOutputCSV_Menu02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOutputCSV_Menu02.Location = new System.Drawing.Point(22, 65);
            this.btnOutputCSV_Menu02.Name = "btnOutputCSV_Menu02";
            this.btnOutputCSV_Menu02.Size = new System.Drawing.Size(161, 24);
            this.btnOutputCSV_Menu02.TabIndex = 0;
            this.btnOutputCSV_Menu02.Text = "一食献立出力";
            this.btnOutputCSV_Menu02.UseVisualStyleBackColor = false;
            this.btnOutputCSV_Menu02.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnOutputCSV_Menu01
            // 
            this.btnOutputCSV_Menu01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOutputCSV_Menu01.Location = new System.Drawing.Point(22, 33);
            this.btnOutputCSV_Menu01.Name = "btnOutputCSV_Menu01";
            this.btnOutputCSV_Menu01.Size = new System.Drawing.Size(161, 24);
            this.btnOutputCSV_Menu01.TabIndex = 0;
            this.btnOutputCSV_Menu01.Text = "一日献立出力";
            this.btnOutputCSV_Menu01.UseVisualStyleBackColor = false;
            this.btnOutputCSV_Menu01.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // NutritionCSVcontrol
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(243)))), ((int)(((byte)(170)))));
            this.Controls.Add(this.grpOutput);
            this.Controls.Add(this.grpInput);
            this.Name = "NutritionCSVcontrol";
            this.Size = new System.Drawing.Size(1084, 637);
            this.Load += new System.EventHandler(this.NutritionCSVcontrol_Load);
            this.grpInput.ResumeLayout(false);
            this.grpInput.PerformLayout();
            this.grpOutput.ResumeLayout(false);
            this.grpPersonal.ResumeLayout(false);
            this.grpOutputOthers.ResumeLayout(false);
            this.grpOutputOldMenu.ResumeLayout(false);
            this.grpOutputSetting.ResumeLayout(false);
            this.grpOutputMenu.ResumeLayout(false);
            this.grpOutputMenu.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpInput;
        private System.Windows.Forms.Button btnExecuteInput;
        private System.Windows.Forms.Button btnSelectInputFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.GroupBox grpOutputSetting;
        private System.Windows.Forms.Button btnFood_OutputSetting;
        private System.Windows.Forms.Button btnItem_OutputSetting;
        private System.Windows.Forms.Button btnMeal_OutputSetting;
        private System.Windows.Forms.Button btnDay_OutputSetting;
        private System.Windows.Forms.GroupBox grpOutputMenu;
        private System.Windows.Forms.RadioButton radioSeibun;
        private System.Windows.Forms.RadioButton radio_Kondate;
        private System.Windows.Forms.Button btnOutputCSV_Others01;
        private System.Windows.Forms.Button btnOutputCSV_Menu03;
        private System.Windows.Forms.Button btnOutputCSV_Menu02;
        private System.Windows.Forms.Button btnOutputCSV_Menu01;
        private System.Windows.Forms.TextBox txtInputFile;
        private System.Windows.Forms.GroupBox grpOutputOldMenu;
        private System.Windows.Forms.Button btnOutputOldCSV_Others01;
        private System.Windows.Forms.Button btnOutputOldCSV_Menu03;
        private System.Windows.Forms.Button btnOutputOldCSV_Menu02;
        private System.Windows.Forms.Button btnOutputOldCSV_Menu01;
        private System.Windows.Forms.GroupBox grpOutputOthers;
        private System.Windows.Forms.Button btnOutputCSV_Others02;
        private System.Windows.Forms.Button btnPersonalRecord;
        protected internal System.Windows.Forms.GroupBox grpPersonal;
    }
}
