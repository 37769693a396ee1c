using System.ComponentModel;
using System.Windows.Forms;

namespace NutritionPersonalInf.Forms
{

    public partial class TargetSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NutritionPersonalInf.Forms.TargetSetting));
			this.grdTarget = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblSyutten1 = new System.Windows.Forms.Label();
			this.lblSyutten2 = new System.Windows.Forms.Label();
			this.lblSyutten3 = new System.Windows.Forms.Label();
			this.grdOtherTarget = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.txtFoodKind = new System.Windows.Forms.TextBox();
			this.lblFoodKind = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.grdTarget)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOtherTarget)).BeginInit();
			this.SuspendLayout();
			// 
			// grdTarget
			// 
			this.grdTarget.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdTarget.AutoClipboard = true;
			this.grdTarget.AutoResize = false;
			this.grdTarget.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.grdTarget.ColumnInfo = resources.GetString("grdTarget.ColumnInfo");
			this.grdTarget.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grdTarget.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.grdTarget.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.grdTarget.Location = new System.Drawing.Point(12, 42);
			this.grdTarget.Name = "grdTarget";
			this.grdTarget.Rows.Count = 24;
			this.grdTarget.Rows.DefaultSize = 16;
			this.grdTarget.Rows.Fixed = 0;
			this.grdTarget.Rows.MinSize = 18;
			this.grdTarget.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grdTarget.Size = new System.Drawing.Size(269, 434);
			this.grdTarget.StyleInfo = resources.GetString("grdTarget.StyleInfo");
			this.grdTarget.TabIndex = 1;
			this.grdTarget.Click += new System.EventHandler(this.grdTarget_Click);
			this.grdTarget.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdTarget_StartEdit);
			this.grdTarget.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdTarget_CellChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.SpringGreen;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(209, 497);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(78, 27);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.SpringGreen;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(125, 497);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(78, 27);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "ＯＫ";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblSyutten1
			// 
			this.lblSyutten1.AutoSize = true;
			this.lblSyutten1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSyutten1.Location = new System.Drawing.Point(9, 531);
			this.lblSyutten1.Name = "lblSyutten1";
			this.lblSyutten1.Size = new System.Drawing.Size(136, 9);
			this.lblSyutten1.TabIndex = 8;
			this.lblSyutten1.Text = "食品群別荷重平均成分表の出展：";
			// 
			// lblSyutten2
			// 
			this.lblSyutten2.AutoSize = true;
			this.lblSyutten2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSyutten2.Location = new System.Drawing.Point(9, 544);
			this.lblSyutten2.Name = "lblSyutten2";
			this.lblSyutten2.Size = new System.Drawing.Size(215, 9);
			this.lblSyutten2.TabIndex = 9;
			this.lblSyutten2.Text = "「Plan-Do-Seeにそった給食管理実習のてびき　第3版」";
			// 
			// lblSyutten3
			// 
			this.lblSyutten3.AutoSize = true;
			this.lblSyutten3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSyutten3.Location = new System.Drawing.Point(9, 558);
			this.lblSyutten3.Name = "lblSyutten3";
			this.lblSyutten3.Size = new System.Drawing.Size(182, 9);
			this.lblSyutten3.TabIndex = 10;
			this.lblSyutten3.Text = "（西川貴子　他著） 医歯薬出版株式会社 2002";
			// 
			// grdOtherTarget
			// 
			this.grdOtherTarget.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdOtherTarget.AutoClipboard = true;
			this.grdOtherTarget.AutoResize = false;
			this.grdOtherTarget.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.grdOtherTarget.ColumnInfo = resources.GetString("grdOtherTarget.ColumnInfo");
			this.grdOtherTarget.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grdOtherTarget.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.grdOtherTarget.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.grdOtherTarget.Location = new System.Drawing.Point(305, 14);
			this.grdOtherTarget.Name = "grdOtherTarget";
			this.grdOtherTarget.Rows.Count = 31;
			this.grdOtherTarget.Rows.DefaultSize = 16;
			this.grdOtherTarget.Rows.Fixed = 0;
			this.grdOtherTarget.Rows.MinSize = 18;
			this.grdOtherTarget.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grdOtherTarget.Size = new System.Drawing.Size(269, 560);
			this.grdOtherTarget.StyleInfo = resources.GetString("grdOtherTarget.StyleInfo");
			this.grdOtherTarget.TabIndex = 2;
			// 
			// txtFoodKind
			// 
			this.txtFoodKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtFoodKind.Location = new System.Drawing.Point(51, 11);
			this.txtFoodKind.MaxLength = 100;
			this.txtFoodKind.Name = "txtFoodKind";
			this.txtFoodKind.Size = new System.Drawing.Size(228, 19);
			this.txtFoodKind.TabIndex = 0;
			// 
			// lblFoodKind
			// 
			this.lblFoodKind.AutoSize = true;
			this.lblFoodKind.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFoodKind.Location = new System.Drawing.Point(10, 13);
			this.lblFoodKind.Name = "lblFoodKind";
			this.lblFoodKind.Size = new System.Drawing.Size(33, 13);
			this.lblFoodKind.TabIndex = 261;
			this.lblFoodKind.Text = "食種";
			// 
			// TargetSetting
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(586, 533);
			this.Controls.Add(this.txtFoodKind);
			this.Controls.Add(this.lblFoodKind);
			this.Controls.Add(this.grdOtherTarget);
			this.Controls.Add(this.lblSyutten3);
			this.Controls.Add(this.lblSyutten2);
			this.Controls.Add(this.lblSyutten1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grdTarget);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TargetSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "栄養目標量　指示量（約束食事箋）入力";
			this.Load += new System.EventHandler(this.TargetSetting_Load);
			((System.ComponentModel.ISupportInitialize)(this.grdTarget)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOtherTarget)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid grdTarget;
        private Button btnCancel;
        private Button btnOK;
        private Label lblSyutten1;
        private Label lblSyutten2;
        private Label lblSyutten3;
        private C1.Win.C1FlexGrid.C1FlexGrid grdOtherTarget;
        private TextBox txtFoodKind;
        private Label lblFoodKind;

 
    }
}
