namespace MeisterManagement.UserControls
{
    partial class ConfigManagement
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigManagement));
            this.menuFlex = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemUp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDown = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.gcContainer1 = new GrapeCity.Win.Containers.GcContainer();
            this.chkAllegy = new System.Windows.Forms.CheckBox();
            this.gcLabel1 = new GrapeCity.Win.Buttons.GcLabel();
            this.btnRegistAllegy = new GrapeCity.Win.Buttons.GcButton();
            this.btnCancelAllegy = new GrapeCity.Win.Buttons.GcButton();
            this.btnRegistUnit = new GrapeCity.Win.Buttons.GcButton();
            this.flexLabel = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.flexNutrition = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblLabel = new GrapeCity.Win.Buttons.GcLabel();
            this.flexUnit = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.flexGroup3 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnCancelLabel = new GrapeCity.Win.Buttons.GcButton();
            this.btnRegistGroup2 = new GrapeCity.Win.Buttons.GcButton();
            this.btnRegistGroup3 = new GrapeCity.Win.Buttons.GcButton();
            this.lblGroup1 = new GrapeCity.Win.Buttons.GcLabel();
            this.lblNutrition = new GrapeCity.Win.Buttons.GcLabel();
            this.lblUnit = new GrapeCity.Win.Buttons.GcLabel();
            this.btnCancelGroup3 = new GrapeCity.Win.Buttons.GcButton();
            this.btnRegistNutrition = new GrapeCity.Win.Buttons.GcButton();
            this.flexGroup2 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnCancelGroup2 = new GrapeCity.Win.Buttons.GcButton();
            this.btnCancelUnit = new GrapeCity.Win.Buttons.GcButton();
            this.lblGroup2 = new GrapeCity.Win.Buttons.GcLabel();
            this.flexGroup1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnRegistGroup1 = new GrapeCity.Win.Buttons.GcButton();
            this.btnCancelGroup1 = new GrapeCity.Win.Buttons.GcButton();
            this.lblGroup3 = new GrapeCity.Win.Buttons.GcLabel();
            this.btnRegistLabel = new GrapeCity.Win.Buttons.GcButton();
            this.btnCancelNutrition = new GrapeCity.Win.Buttons.GcButton();
            this.menuFlex.SuspendLayout();
            this.gcContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexNutrition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuFlex
            // 
            this.menuFlex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDelete,
            this.menuItemSeparator,
            this.menuItemUp,
            this.menuItemDown,
            this.menuItemTop,
            this.menuItemBottom});
            this.menuFlex.Name = "contextMenuStrip1";
            this.menuFlex.Size = new System.Drawing.Size(118, 120);
            this.menuFlex.Opening += new System.ComponentModel.CancelEventHandler(this.menuFlex_Opening);
            this.menuFlex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuFlex_ItemClicked);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Name = "menuItemDelete";
            this.menuItemDelete.Size = new System.Drawing.Size(117, 22);
            this.menuItemDelete.Text = "削除";
            // 
            // menuItemSeparator
            // 
            this.menuItemSeparator.Name = "menuItemSeparator";
            this.menuItemSeparator.Size = new System.Drawing.Size(114, 6);
            // 
            // menuItemUp
            // 
            this.menuItemUp.Name = "menuItemUp";
            this.menuItemUp.Size = new System.Drawing.Size(117, 22);
            this.menuItemUp.Text = "１つ上へ";
            // 
            // menuItemDown
            // 
            this.menuItemDown.Name = "menuItemDown";
            this.menuItemDown.Size = new System.Drawing.Size(117, 22);
            this.menuItemDown.Text = "１つ下へ";
            // 
            // menuItemTop
            // 
            this.menuItemTop.Name = "menuItemTop";
            this.menuItemTop.Size = new System.Drawing.Size(117, 22);
            this.menuItemTop.Text = "先頭へ";
            // 
            // menuItemBottom
            // 
            this.menuItemBottom.Name = "menuItemBottom";
            this.menuItemBottom.Size = new System.Drawing.Size(117, 22);
            this.menuItemBottom.Text = "末尾へ";
            // 
            // gcContainer1
            // 
            this.gcContainer1.Controls.Add(this.chkAllegy);
            this.gcContainer1.Controls.Add(this.gcLabel1);
            this.gcContainer1.Controls.Add(this.btnRegistAllegy);
            this.gcContainer1.Controls.Add(this.btnCancelAllegy);
            this.gcContainer1.Controls.Add(this.btnRegistUnit);
            this.gcContainer1.Controls.Add(this.flexLabel);
            this.gcContainer1.Controls.Add(this.flexNutrition);
            this.gcContainer1.Controls.Add(this.lblLabel);
            this.gcContainer1.Controls.Add(this.flexUnit);
            this.gcContainer1.Controls.Add(this.flexGroup3);
            this.gcContainer1.Controls.Add(this.btnCancelLabel);
            this.gcContainer1.Controls.Add(this.btnRegistGroup2);
            this.gcContainer1.Controls.Add(this.btnRegistGroup3);
            this.gcContainer1.Controls.Add(this.lblGroup1);
            this.gcContainer1.Controls.Add(this.lblNutrition);
            this.gcContainer1.Controls.Add(this.lblUnit);
            this.gcContainer1.Controls.Add(this.btnCancelGroup3);
            this.gcContainer1.Controls.Add(this.btnRegistNutrition);
            this.gcContainer1.Controls.Add(this.flexGroup2);
            this.gcContainer1.Controls.Add(this.btnCancelGroup2);
            this.gcContainer1.Controls.Add(this.btnCancelUnit);
            this.gcContainer1.Controls.Add(this.lblGroup2);
            this.gcContainer1.Controls.Add(this.flexGroup1);
            this.gcContainer1.Controls.Add(this.btnRegistGroup1);
            this.gcContainer1.Controls.Add(this.btnCancelGroup1);
            this.gcContainer1.Controls.Add(this.lblGroup3);
            this.gcContainer1.Controls.Add(this.btnRegistLabel);
            this.gcContainer1.Controls.Add(this.btnCancelNutrition);
            this.gcContainer1.Location = new System.Drawing.Point(3, 3);
            this.gcContainer1.Name = "gcContainer1";
            this.gcContainer1.Size = new System.Drawing.Size(1169, 682);
            this.gcContainer1.TabIndex = 126;
            this.gcContainer1.Paint += new System.Windows.Forms.PaintEventHandler(this.gcContainer1_Paint);
            // 
            // chkAllegy
            // 
            this.chkAllegy.AutoSize = true;
            this.chkAllegy.Location = new System.Drawing.Point(1055, 75);
            this.chkAllegy.Name = "chkAllegy";
            this.chkAllegy.Size = new System.Drawing.Size(72, 16);
            this.chkAllegy.TabIndex = 129;
            this.chkAllegy.Text = "推奨表示";
            this.chkAllegy.UseVisualStyleBackColor = true;
            this.chkAllegy.CheckedChanged += new System.EventHandler(this.chkAllegy_CheckedChanged);
            // 
            // gcLabel1
            // 
            this.gcLabel1.AutoSize = true;
            this.gcLabel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcLabel1.Location = new System.Drawing.Point(1043, 48);
            this.gcLabel1.Name = "gcLabel1";
            this.gcLabel1.Size = new System.Drawing.Size(123, 17);
            this.gcLabel1.TabIndex = 126;
            this.gcLabel1.Text = "アレルギー推奨表示";
            // 
            // btnRegistAllegy
            // 
            this.btnRegistAllegy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRegistAllegy.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnRegistAllegy.Enabled = false;
            this.btnRegistAllegy.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnRegistAllegy.Location = new System.Drawing.Point(1043, 18);
            this.btnRegistAllegy.Name = "btnRegistAllegy";
            this.btnRegistAllegy.Padding = new System.Windows.Forms.Padding(2);
            this.btnRegistAllegy.Size = new System.Drawing.Size(55, 24);
            this.btnRegistAllegy.TabIndex = 127;
            this.btnRegistAllegy.TabStop = false;
            this.btnRegistAllegy.Text = "登録";
            this.btnRegistAllegy.UseVisualStyleBackColor = false;
            this.btnRegistAllegy.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnCancelAllegy
            // 
            this.btnCancelAllegy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCancelAllegy.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnCancelAllegy.Enabled = false;
            this.btnCancelAllegy.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCancelAllegy.Location = new System.Drawing.Point(1097, 18);
            this.btnCancelAllegy.Name = "btnCancelAllegy";
            this.btnCancelAllegy.Padding = new System.Windows.Forms.Padding(2);
            this.btnCancelAllegy.Size = new System.Drawing.Size(55, 24);
            this.btnCancelAllegy.TabIndex = 128;
            this.btnCancelAllegy.TabStop = false;
            this.btnCancelAllegy.Text = "取消";
            this.btnCancelAllegy.UseVisualStyleBackColor = false;
            this.btnCancelAllegy.Click += new System.EventHandler(this.btnCancelAllegy_Click);
            // 
            // btnRegistUnit
            // 
            this.btnRegistUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRegistUnit.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnRegistUnit.Enabled = false;
            this.btnRegistUnit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnRegistUnit.Location = new System.Drawing.Point(16, 18);
            this.btnRegistUnit.Name = "btnRegistUnit";
            this.btnRegistUnit.Padding = new System.Windows.Forms.Padding(2);
            this.btnRegistUnit.Size = new System.Drawing.Size(55, 24);
            this.btnRegistUnit.TabIndex = 119;
            this.btnRegistUnit.TabStop = false;
            this.btnRegistUnit.Text = "登録";
            this.btnRegistUnit.UseVisualStyleBackColor = false;
            this.btnRegistUnit.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // flexLabel
            // 
            this.flexLabel.BackColor = System.Drawing.Color.White;
            this.flexLabel.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexLabel.ColumnInfo = resources.GetString("flexLabel.ColumnInfo");
            this.flexLabel.ContextMenuStrip = this.menuFlex;
            this.flexLabel.ExtendLastCol = true;
            this.flexLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flexLabel.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flexLabel.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.flexLabel.Location = new System.Drawing.Point(638, 65);
            this.flexLabel.Name = "flexLabel";
            this.flexLabel.Rows.Count = 25;
            this.flexLabel.Rows.DefaultSize = 18;
            this.flexLabel.Rows.Fixed = 0;
            this.flexLabel.Rows.MinSize = 20;
            this.flexLabel.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexLabel.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.flexLabel.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexLabel.Size = new System.Drawing.Size(150, 502);
            this.flexLabel.StyleInfo = resources.GetString("flexLabel.StyleInfo");
            this.flexLabel.TabIndex = 36;
            this.flexLabel.TabStop = false;
            this.flexLabel.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeMouseDown);
            this.flexLabel.BeforeDoubleClick += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeDoubleClick);
            this.flexLabel.EnterCell += new System.EventHandler(this.flex_EnterCell);
            this.flexLabel.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_StartEdit);
            this.flexLabel.ChangeEdit += new System.EventHandler(this.flex_ChangeEdit);
            this.flexLabel.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.flex_KeyDownEdit);
            this.flexLabel.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_CellChanged);
            this.flexLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flex_MouseClick);
            // 
            // flexNutrition
            // 
            this.flexNutrition.BackColor = System.Drawing.Color.White;
            this.flexNutrition.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexNutrition.ColumnInfo = resources.GetString("flexNutrition.ColumnInfo");
            this.flexNutrition.ContextMenuStrip = this.menuFlex;
            this.flexNutrition.ExtendLastCol = true;
            this.flexNutrition.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flexNutrition.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.flexNutrition.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.flexNutrition.Location = new System.Drawing.Point(809, 65);
            this.flexNutrition.Name = "flexNutrition";
            this.flexNutrition.Rows.Count = 25;
            this.flexNutrition.Rows.DefaultSize = 18;
            this.flexNutrition.Rows.Fixed = 0;
            this.flexNutrition.Rows.MinSize = 20;
            this.flexNutrition.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexNutrition.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.flexNutrition.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexNutrition.Size = new System.Drawing.Size(218, 502);
            this.flexNutrition.StyleInfo = resources.GetString("flexNutrition.StyleInfo");
            this.flexNutrition.TabIndex = 40;
            this.flexNutrition.TabStop = false;
            this.flexNutrition.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeMouseDown);
            this.flexNutrition.BeforeDoubleClick += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeDoubleClick);
            this.flexNutrition.EnterCell += new System.EventHandler(this.flex_EnterCell);
            this.flexNutrition.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_StartEdit);
            this.flexNutrition.ChangeEdit += new System.EventHandler(this.flex_ChangeEdit);
            this.flexNutrition.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.flex_KeyDownEdit);
            this.flexNutrition.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_CellChanged);
            this.flexNutrition.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flex_MouseClick);
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLabel.Location = new System.Drawing.Point(636, 48);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(124, 17);
            this.lblLabel.TabIndex = 116;
            this.lblLabel.Text = "ラベル表示項目登録";
            // 
            // flexUnit
            // 
            this.flexUnit.BackColor = System.Drawing.Color.White;
            this.flexUnit.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexUnit.ColumnInfo = "2,0,0,0,0,90,Columns:0{Width:40;Name:\"Id\";Visible:False;Style:\"DataType:System.Int32;TextAlign:GeneralCenter;\";}\t1{Name:\"Name\";Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t";
            this.flexUnit.ContextMenuStrip = this.menuFlex;
            this.flexUnit.ExtendLastCol = true;
            this.flexUnit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flexUnit.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flexUnit.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.flexUnit.Location = new System.Drawing.Point(16, 65);
            this.flexUnit.Name = "flexUnit";
            this.flexUnit.Rows.Count = 25;
            this.flexUnit.Rows.DefaultSize = 18;
            this.flexUnit.Rows.Fixed = 0;
            this.flexUnit.Rows.MinSize = 20;
            this.flexUnit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexUnit.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.flexUnit.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.flexUnit.Size = new System.Drawing.Size(94, 502);
            this.flexUnit.StyleInfo = resources.GetString("flexUnit.StyleInfo");
            this.flexUnit.TabIndex = 125;
            this.flexUnit.TabStop = false;
            this.flexUnit.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeMouseDown);
            this.flexUnit.BeforeDoubleClick += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeDoubleClick);
            this.flexUnit.EnterCell += new System.EventHandler(this.flex_EnterCell);
            this.flexUnit.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_StartEdit);
            this.flexUnit.ChangeEdit += new System.EventHandler(this.flex_ChangeEdit);
            this.flexUnit.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.flex_KeyDownEdit);
            this.flexUnit.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_CellChanged);
            this.flexUnit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flex_MouseClick);
            // 
            // flexGroup3
            // 
            this.flexGroup3.BackColor = System.Drawing.Color.White;
            this.flexGroup3.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexGroup3.ColumnInfo = "2,0,0,0,0,90,Columns:0{Width:40;Name:\"Id\";Visible:False;Style:\"DataType:System.Int32;TextAlign:GeneralCenter;\";}\t1{Name:\"Name\";Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t";
            this.flexGroup3.ContextMenuStrip = this.menuFlex;
            this.flexGroup3.ExtendLastCol = true;
            this.flexGroup3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flexGroup3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flexGroup3.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.flexGroup3.Location = new System.Drawing.Point(158, 65);
            this.flexGroup3.Name = "flexGroup3";
            this.flexGroup3.Rows.Count = 25;
            this.flexGroup3.Rows.DefaultSize = 18;
            this.flexGroup3.Rows.Fixed = 0;
            this.flexGroup3.Rows.MinSize = 20;
            this.flexGroup3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexGroup3.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.flexGroup3.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.flexGroup3.Size = new System.Drawing.Size(139, 502);
            this.flexGroup3.StyleInfo = resources.GetString("flexGroup3.StyleInfo");
            this.flexGroup3.TabIndex = 24;
            this.flexGroup3.TabStop = false;
            this.flexGroup3.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeMouseDown);
            this.flexGroup3.BeforeDoubleClick += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeDoubleClick);
            this.flexGroup3.EnterCell += new System.EventHandler(this.flex_EnterCell);
            this.flexGroup3.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_StartEdit);
            this.flexGroup3.ChangeEdit += new System.EventHandler(this.flex_ChangeEdit);
            this.flexGroup3.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.flex_KeyDownEdit);
            this.flexGroup3.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_CellChanged);
            this.flexGroup3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flex_MouseClick);
            // 
            // btnCancelLabel
            // 
            this.btnCancelLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCancelLabel.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnCancelLabel.Enabled = false;
            this.btnCancelLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCancelLabel.Location = new System.Drawing.Point(697, 18);
            this.btnCancelLabel.Name = "btnCancelLabel";
            this.btnCancelLabel.Padding = new System.Windows.Forms.Padding(2);
            this.btnCancelLabel.Size = new System.Drawing.Size(55, 24);
            this.btnCancelLabel.TabIndex = 122;
            this.btnCancelLabel.TabStop = false;
            this.btnCancelLabel.Text = "取消";
            this.btnCancelLabel.UseVisualStyleBackColor = false;
            this.btnCancelLabel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRegistGroup2
            // 
            this.btnRegistGroup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRegistGroup2.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnRegistGroup2.Enabled = false;
            this.btnRegistGroup2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnRegistGroup2.Location = new System.Drawing.Point(317, 18);
            this.btnRegistGroup2.Name = "btnRegistGroup2";
            this.btnRegistGroup2.Padding = new System.Windows.Forms.Padding(2);
            this.btnRegistGroup2.Size = new System.Drawing.Size(55, 24);
            this.btnRegistGroup2.TabIndex = 109;
            this.btnRegistGroup2.TabStop = false;
            this.btnRegistGroup2.Text = "登録";
            this.btnRegistGroup2.UseVisualStyleBackColor = false;
            this.btnRegistGroup2.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnRegistGroup3
            // 
            this.btnRegistGroup3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRegistGroup3.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnRegistGroup3.Enabled = false;
            this.btnRegistGroup3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnRegistGroup3.Location = new System.Drawing.Point(158, 18);
            this.btnRegistGroup3.Name = "btnRegistGroup3";
            this.btnRegistGroup3.Padding = new System.Windows.Forms.Padding(2);
            this.btnRegistGroup3.Size = new System.Drawing.Size(55, 24);
            this.btnRegistGroup3.TabIndex = 107;
            this.btnRegistGroup3.TabStop = false;
            this.btnRegistGroup3.Text = "登録";
            this.btnRegistGroup3.UseVisualStyleBackColor = false;
            this.btnRegistGroup3.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // lblGroup1
            // 
            this.lblGroup1.AutoSize = true;
            this.lblGroup1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup1.Location = new System.Drawing.Point(475, 48);
            this.lblGroup1.Name = "lblGroup1";
            this.lblGroup1.Size = new System.Drawing.Size(87, 17);
            this.lblGroup1.TabIndex = 113;
            this.lblGroup1.Text = "製品分類登録";
            // 
            // lblNutrition
            // 
            this.lblNutrition.AutoSize = true;
            this.lblNutrition.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNutrition.Location = new System.Drawing.Point(810, 48);
            this.lblNutrition.Name = "lblNutrition";
            this.lblNutrition.Size = new System.Drawing.Size(141, 17);
            this.lblNutrition.TabIndex = 117;
            this.lblNutrition.Text = "栄養成分表示項目登録";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnit.Location = new System.Drawing.Point(16, 48);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(60, 17);
            this.lblUnit.TabIndex = 118;
            this.lblUnit.Text = "単位登録";
            // 
            // btnCancelGroup3
            // 
            this.btnCancelGroup3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCancelGroup3.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnCancelGroup3.Enabled = false;
            this.btnCancelGroup3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCancelGroup3.Location = new System.Drawing.Point(219, 18);
            this.btnCancelGroup3.Name = "btnCancelGroup3";
            this.btnCancelGroup3.Padding = new System.Windows.Forms.Padding(2);
            this.btnCancelGroup3.Size = new System.Drawing.Size(55, 24);
            this.btnCancelGroup3.TabIndex = 108;
            this.btnCancelGroup3.TabStop = false;
            this.btnCancelGroup3.Text = "取消";
            this.btnCancelGroup3.UseVisualStyleBackColor = false;
            this.btnCancelGroup3.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRegistNutrition
            // 
            this.btnRegistNutrition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRegistNutrition.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnRegistNutrition.Enabled = false;
            this.btnRegistNutrition.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnRegistNutrition.Location = new System.Drawing.Point(810, 18);
            this.btnRegistNutrition.Name = "btnRegistNutrition";
            this.btnRegistNutrition.Padding = new System.Windows.Forms.Padding(2);
            this.btnRegistNutrition.Size = new System.Drawing.Size(55, 24);
            this.btnRegistNutrition.TabIndex = 123;
            this.btnRegistNutrition.TabStop = false;
            this.btnRegistNutrition.Text = "登録";
            this.btnRegistNutrition.UseVisualStyleBackColor = false;
            this.btnRegistNutrition.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // flexGroup2
            // 
            this.flexGroup2.BackColor = System.Drawing.Color.White;
            this.flexGroup2.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexGroup2.ColumnInfo = "2,0,0,0,0,90,Columns:0{Width:40;Name:\"Id\";Visible:False;Style:\"DataType:System.Int32;TextAlign:GeneralCenter;\";}\t1{Name:\"Name\";Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t";
            this.flexGroup2.ContextMenuStrip = this.menuFlex;
            this.flexGroup2.ExtendLastCol = true;
            this.flexGroup2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flexGroup2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flexGroup2.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.flexGroup2.Location = new System.Drawing.Point(318, 65);
            this.flexGroup2.Name = "flexGroup2";
            this.flexGroup2.Rows.Count = 25;
            this.flexGroup2.Rows.DefaultSize = 18;
            this.flexGroup2.Rows.Fixed = 0;
            this.flexGroup2.Rows.MinSize = 20;
            this.flexGroup2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexGroup2.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.flexGroup2.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.flexGroup2.Size = new System.Drawing.Size(139, 502);
            this.flexGroup2.StyleInfo = resources.GetString("flexGroup2.StyleInfo");
            this.flexGroup2.TabIndex = 28;
            this.flexGroup2.TabStop = false;
            this.flexGroup2.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeMouseDown);
            this.flexGroup2.BeforeDoubleClick += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeDoubleClick);
            this.flexGroup2.EnterCell += new System.EventHandler(this.flex_EnterCell);
            this.flexGroup2.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_StartEdit);
            this.flexGroup2.ChangeEdit += new System.EventHandler(this.flex_ChangeEdit);
            this.flexGroup2.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.flex_KeyDownEdit);
            this.flexGroup2.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_CellChanged);
            this.flexGroup2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flex_MouseClick);
            // 
            // btnCancelGroup2
            // 
            this.btnCancelGroup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCancelGroup2.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnCancelGroup2.Enabled = false;
            this.btnCancelGroup2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCancelGroup2.Location = new System.Drawing.Point(378, 18);
            this.btnCancelGroup2.Name = "btnCancelGroup2";
            this.btnCancelGroup2.Padding = new System.Windows.Forms.Padding(2);
            this.btnCancelGroup2.Size = new System.Drawing.Size(55, 24);
            this.btnCancelGroup2.TabIndex = 110;
            this.btnCancelGroup2.TabStop = false;
            this.btnCancelGroup2.Text = "取消";
            this.btnCancelGroup2.UseVisualStyleBackColor = false;
            this.btnCancelGroup2.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCancelUnit
            // 
            this.btnCancelUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCancelUnit.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnCancelUnit.Enabled = false;
            this.btnCancelUnit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCancelUnit.Location = new System.Drawing.Point(77, 18);
            this.btnCancelUnit.Name = "btnCancelUnit";
            this.btnCancelUnit.Padding = new System.Windows.Forms.Padding(2);
            this.btnCancelUnit.Size = new System.Drawing.Size(55, 24);
            this.btnCancelUnit.TabIndex = 120;
            this.btnCancelUnit.TabStop = false;
            this.btnCancelUnit.Text = "取消";
            this.btnCancelUnit.UseVisualStyleBackColor = false;
            this.btnCancelUnit.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblGroup2
            // 
            this.lblGroup2.AutoSize = true;
            this.lblGroup2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup2.Location = new System.Drawing.Point(317, 48);
            this.lblGroup2.Name = "lblGroup2";
            this.lblGroup2.Size = new System.Drawing.Size(101, 17);
            this.lblGroup2.TabIndex = 114;
            this.lblGroup2.Text = "半製品分類登録";
            // 
            // flexGroup1
            // 
            this.flexGroup1.BackColor = System.Drawing.Color.White;
            this.flexGroup1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexGroup1.ColumnInfo = "2,0,0,0,0,90,Columns:0{Width:40;Name:\"Id\";Visible:False;Style:\"DataType:System.Int32;TextAlign:GeneralCenter;\";}\t1{Name:\"Name\";Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t";
            this.flexGroup1.ContextMenuStrip = this.menuFlex;
            this.flexGroup1.ExtendLastCol = true;
            this.flexGroup1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flexGroup1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flexGroup1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.flexGroup1.Location = new System.Drawing.Point(478, 65);
            this.flexGroup1.Name = "flexGroup1";
            this.flexGroup1.Rows.Count = 25;
            this.flexGroup1.Rows.DefaultSize = 18;
            this.flexGroup1.Rows.Fixed = 0;
            this.flexGroup1.Rows.MaxSize = 20;
            this.flexGroup1.Rows.MinSize = 20;
            this.flexGroup1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexGroup1.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.flexGroup1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.flexGroup1.Size = new System.Drawing.Size(139, 502);
            this.flexGroup1.StyleInfo = resources.GetString("flexGroup1.StyleInfo");
            this.flexGroup1.TabIndex = 32;
            this.flexGroup1.TabStop = false;
            this.flexGroup1.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeMouseDown);
            this.flexGroup1.BeforeDoubleClick += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.flex_BeforeDoubleClick);
            this.flexGroup1.EnterCell += new System.EventHandler(this.flex_EnterCell);
            this.flexGroup1.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_StartEdit);
            this.flexGroup1.ChangeEdit += new System.EventHandler(this.flex_ChangeEdit);
            this.flexGroup1.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.flex_KeyDownEdit);
            this.flexGroup1.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.flex_CellChanged);
            this.flexGroup1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flex_MouseClick);
            // 
            // btnRegistGroup1
            // 
            this.btnRegistGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRegistGroup1.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnRegistGroup1.Enabled = false;
            this.btnRegistGroup1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnRegistGroup1.Location = new System.Drawing.Point(475, 18);
            this.btnRegistGroup1.Name = "btnRegistGroup1";
            this.btnRegistGroup1.Padding = new System.Windows.Forms.Padding(2);
            this.btnRegistGroup1.Size = new System.Drawing.Size(55, 24);
            this.btnRegistGroup1.TabIndex = 111;
            this.btnRegistGroup1.TabStop = false;
            this.btnRegistGroup1.Text = "登録";
            this.btnRegistGroup1.UseVisualStyleBackColor = false;
            this.btnRegistGroup1.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnCancelGroup1
            // 
            this.btnCancelGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCancelGroup1.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnCancelGroup1.Enabled = false;
            this.btnCancelGroup1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCancelGroup1.Location = new System.Drawing.Point(536, 18);
            this.btnCancelGroup1.Name = "btnCancelGroup1";
            this.btnCancelGroup1.Padding = new System.Windows.Forms.Padding(2);
            this.btnCancelGroup1.Size = new System.Drawing.Size(55, 24);
            this.btnCancelGroup1.TabIndex = 112;
            this.btnCancelGroup1.TabStop = false;
            this.btnCancelGroup1.Text = "取消";
            this.btnCancelGroup1.UseVisualStyleBackColor = false;
            this.btnCancelGroup1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblGroup3
            // 
            this.lblGroup3.AutoSize = true;
            this.lblGroup3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup3.Location = new System.Drawing.Point(158, 48);
            this.lblGroup3.Name = "lblGroup3";
            this.lblGroup3.Size = new System.Drawing.Size(101, 17);
            this.lblGroup3.TabIndex = 115;
            this.lblGroup3.Text = "仕込品分類登録";
            // 
            // btnRegistLabel
            // 
            this.btnRegistLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRegistLabel.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnRegistLabel.Enabled = false;
            this.btnRegistLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnRegistLabel.Location = new System.Drawing.Point(636, 18);
            this.btnRegistLabel.Name = "btnRegistLabel";
            this.btnRegistLabel.Padding = new System.Windows.Forms.Padding(2);
            this.btnRegistLabel.Size = new System.Drawing.Size(55, 24);
            this.btnRegistLabel.TabIndex = 121;
            this.btnRegistLabel.TabStop = false;
            this.btnRegistLabel.Text = "登録";
            this.btnRegistLabel.UseVisualStyleBackColor = false;
            this.btnRegistLabel.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnCancelNutrition
            // 
            this.btnCancelNutrition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCancelNutrition.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnCancelNutrition.Enabled = false;
            this.btnCancelNutrition.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCancelNutrition.Location = new System.Drawing.Point(871, 18);
            this.btnCancelNutrition.Name = "btnCancelNutrition";
            this.btnCancelNutrition.Padding = new System.Windows.Forms.Padding(2);
            this.btnCancelNutrition.Size = new System.Drawing.Size(55, 24);
            this.btnCancelNutrition.TabIndex = 124;
            this.btnCancelNutrition.TabStop = false;
            this.btnCancelNutrition.Text = "取消";
            this.btnCancelNutrition.UseVisualStyleBackColor = false;
            this.btnCancelNutrition.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ConfigManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gcContainer1);
            this.Name = "ConfigManagement";
            this.Size = new System.Drawing.Size(1172, 682);
            this.Load += new System.EventHandler(this.ConfigManagement_Load);
            this.SizeChanged += new System.EventHandler(this.ConfigManagement_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.ConfigManagement_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ConfigManagement_Layout);
            this.Resize += new System.EventHandler(this.ConfigManagement_Resize);
            this.menuFlex.ResumeLayout(false);
            this.gcContainer1.ResumeLayout(false);
            this.gcContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexNutrition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexGroup1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip menuFlex;
        private System.Windows.Forms.ToolStripMenuItem menuItemDelete;
        private System.Windows.Forms.ToolStripSeparator menuItemSeparator;
        private System.Windows.Forms.ToolStripMenuItem menuItemUp;
        private System.Windows.Forms.ToolStripMenuItem menuItemDown;
        private System.Windows.Forms.ToolStripMenuItem menuItemTop;
        private System.Windows.Forms.ToolStripMenuItem menuItemBottom;
        private GrapeCity.Win.Containers.GcContainer gcContainer1;
        private GrapeCity.Win.Buttons.GcButton btnRegistUnit;
        private C1.Win.C1FlexGrid.C1FlexGrid flexLabel;
        private C1.Win.C1FlexGrid.C1FlexGrid flexNutrition;
        private GrapeCity.Win.Buttons.GcLabel lblLabel;
        private C1.Win.C1FlexGrid.C1FlexGrid flexUnit;
        private C1.Win.C1FlexGrid.C1FlexGrid flexGroup3;
        private GrapeCity.Win.Buttons.GcButton btnCancelLabel;
        private GrapeCity.Win.Buttons.GcButton btnRegistGroup2;
        private GrapeCity.Win.Buttons.GcButton btnRegistGroup3;
        private GrapeCity.Win.Buttons.GcLabel lblGroup1;
        private GrapeCity.Win.Buttons.GcLabel lblUnit;
        private GrapeCity.Win.Buttons.GcButton btnCancelGroup3;
        private C1.Win.C1FlexGrid.C1FlexGrid flexGroup2;
        private GrapeCity.Win.Buttons.GcButton btnCancelGroup2;
        private GrapeCity.Win.Buttons.GcButton btnCancelUnit;
        private GrapeCity.Win.Buttons.GcLabel lblGroup2;
        private C1.Win.C1FlexGrid.C1FlexGrid flexGroup1;
        private GrapeCity.Win.Buttons.GcButton btnRegistGroup1;
        private GrapeCity.Win.Buttons.GcButton btnCancelGroup1;
        private GrapeCity.Win.Buttons.GcLabel lblGroup3;
        private GrapeCity.Win.Buttons.GcButton btnRegistLabel;
        private GrapeCity.Win.Buttons.GcLabel gcLabel1;
        private GrapeCity.Win.Buttons.GcButton btnRegistAllegy;
        private GrapeCity.Win.Buttons.GcButton btnCancelAllegy;
        private GrapeCity.Win.Buttons.GcLabel lblNutrition;
        private GrapeCity.Win.Buttons.GcButton btnRegistNutrition;
        private GrapeCity.Win.Buttons.GcButton btnCancelNutrition;
        private System.Windows.Forms.CheckBox chkAllegy;
    }
}
