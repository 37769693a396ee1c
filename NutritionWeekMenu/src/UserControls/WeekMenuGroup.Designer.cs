using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Win.Input.Interop;
using System;
using C1.Win.C1FlexGrid;
using System.Data;

namespace NutritionWeekMenu.UserControls
{
    partial class WeekMenuGroup
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeekMenuGroup));
            this.btnWeekMenu = new System.Windows.Forms.Button();
            this.pnlWeekMenuSearch = new System.Windows.Forms.Panel();
            this.btnShow = new System.Windows.Forms.Button();
            this.weekDateTo = new GrapeCity.Win.Input.Interop.Date();
            this.weekDateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtWeekGroupName = new System.Windows.Forms.TextBox();
            this.grdWeekGroupMenu = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlWeekMenuSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weekDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWeekGroupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // btnWeekMenu
            // 
            this.btnWeekMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnWeekMenu.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnWeekMenu.Location = new System.Drawing.Point(25, 26);
            this.btnWeekMenu.Name = "btnWeekMenu";
            this.btnWeekMenu.Size = new System.Drawing.Size(142, 25);
            this.btnWeekMenu.TabIndex = 104;
            this.btnWeekMenu.Text = "献立展開起動";
            this.btnWeekMenu.UseVisualStyleBackColor = false;
            this.btnWeekMenu.Click += new System.EventHandler(this.btnWeekMenu_Click);
            // 
            // pnlWeekMenuSearch
            // 
            this.pnlWeekMenuSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.pnlWeekMenuSearch.Controls.Add(this.btnShow);
            this.pnlWeekMenuSearch.Controls.Add(this.weekDateTo);
            this.pnlWeekMenuSearch.Controls.Add(this.weekDateFrom);
            this.pnlWeekMenuSearch.Controls.Add(this.label1);
            this.pnlWeekMenuSearch.Controls.Add(this.label3);
            this.pnlWeekMenuSearch.Controls.Add(this.label9);
            this.pnlWeekMenuSearch.Controls.Add(this.txtWeekGroupName);
            this.pnlWeekMenuSearch.Controls.Add(this.grdWeekGroupMenu);
            this.pnlWeekMenuSearch.Location = new System.Drawing.Point(25, 65);
            this.pnlWeekMenuSearch.Name = "pnlWeekMenuSearch";
            this.pnlWeekMenuSearch.Size = new System.Drawing.Size(941, 522);
            this.pnlWeekMenuSearch.TabIndex = 105;
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnShow.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnShow.Location = new System.Drawing.Point(673, 13);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(65, 25);
            this.btnShow.TabIndex = 105;
            this.btnShow.Text = "再表示";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // weekDateTo
            // 
            this.weekDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.weekDateTo.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.weekDateTo.DropDownCalendar.TodayImage = null;
            this.weekDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.weekDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.weekDateTo.Location = new System.Drawing.Point(170, 14);
            this.weekDateTo.Name = "weekDateTo";
            this.weekDateTo.Size = new System.Drawing.Size(102, 20);
            this.weekDateTo.TabIndex = 1;
            this.weekDateTo.Value = null;
            this.weekDateTo.ValueChanged += new System.EventHandler(this.weekDateTo_ValueChanged);
            this.weekDateTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.weekDateTo_KeyDown);
            this.weekDateTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.weekDateTo_KeyUp);
            this.weekDateTo.Leave += new System.EventHandler(this.weekDateTo_Leave);
            // 
            // weekDateFrom
            // 
            this.weekDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.weekDateFrom.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.weekDateFrom.DropDownCalendar.TodayImage = null;
            this.weekDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.weekDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.weekDateFrom.Location = new System.Drawing.Point(56, 14);
            this.weekDateFrom.Name = "weekDateFrom";
            this.weekDateFrom.Size = new System.Drawing.Size(92, 20);
            this.weekDateFrom.TabIndex = 0;
            this.weekDateFrom.Value = null;
            this.weekDateFrom.ValueChanged += new System.EventHandler(this.weekDateFrom_ValueChanged);
            this.weekDateFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.weekDateFrom_KeyDown);
            this.weekDateFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.weekDateFrom_KeyUp);
            this.weekDateFrom.Leave += new System.EventHandler(this.weekDateFrom_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(292, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "献立展開グループ名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Book Antiqua", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(150, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 23);
            this.label3.TabIndex = 9;
            this.label3.Text = "~";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(12, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "年月日";
            // 
            // txtWeekGroupName
            // 
            this.txtWeekGroupName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtWeekGroupName.Location = new System.Drawing.Point(420, 14);
            this.txtWeekGroupName.MaxLength = 100;
            this.txtWeekGroupName.Name = "txtWeekGroupName";
            this.txtWeekGroupName.Size = new System.Drawing.Size(196, 19);
            this.txtWeekGroupName.TabIndex = 3;
            this.txtWeekGroupName.TextChanged += new System.EventHandler(this.txtWeekGroupName_TextChanged);
            this.txtWeekGroupName.Enter += new System.EventHandler(this.txtWeekGroupName_Enter);
            this.txtWeekGroupName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtWeekGroupName_KeyUp);
            this.txtWeekGroupName.Leave += new System.EventHandler(this.txtWeekGroupName_Leave);
            // 
            // grdWeekGroupMenu
            // 
            this.grdWeekGroupMenu.AllowEditing = false;
            this.grdWeekGroupMenu.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            this.grdWeekGroupMenu.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdWeekGroupMenu.ColumnInfo = "11,0,0,0,0,85,Columns:10{Width:185;}\t";
            this.grdWeekGroupMenu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.grdWeekGroupMenu.Location = new System.Drawing.Point(8, 44);
            this.grdWeekGroupMenu.Name = "grdWeekGroupMenu";
            this.grdWeekGroupMenu.Rows.DefaultSize = 17;
            this.grdWeekGroupMenu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdWeekGroupMenu.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdWeekGroupMenu.Size = new System.Drawing.Size(730, 410);
            this.grdWeekGroupMenu.StyleInfo = resources.GetString("grdWeekGroupMenu.StyleInfo");
            this.grdWeekGroupMenu.TabIndex = 4;
            this.grdWeekGroupMenu.DoubleClick += new System.EventHandler(this.grdWeekGroupMenu_DoubleClick);
            this.grdWeekGroupMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdWeekGroupMenu_KeyDown);
            this.grdWeekGroupMenu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdWeekGroupMenu_KeyUp);
            // 
            // WeekMenuGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.Controls.Add(this.pnlWeekMenuSearch);
            this.Controls.Add(this.btnWeekMenu);
            this.Name = "WeekMenuGroup";
            this.Size = new System.Drawing.Size(1190, 590);
            this.Load += new System.EventHandler(this.WeekMenuGroup_Load);
            this.pnlWeekMenuSearch.ResumeLayout(false);
            this.pnlWeekMenuSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weekDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWeekGroupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Button btnWeekMenu;
        private Panel pnlWeekMenuSearch;
        private Date weekDateTo;
        private Date weekDateFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private TextBox txtWeekGroupName;
        private C1FlexGrid grdWeekGroupMenu;
        private Button btnShow;
    }
}
