namespace NutritionControls.UserControls
{
    partial class VariousSetting
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tabSetting = new GrapeCity.Win.Containers.GcTabControl();
            this.tbpBasic = new GrapeCity.Win.Containers.GcTabPage();
            this.tbpTimeZone = new GrapeCity.Win.Containers.GcTabPage();
            this.tbpFoodKind = new GrapeCity.Win.Containers.GcTabPage();
            this.tbpStandardUnit = new GrapeCity.Win.Containers.GcTabPage();
            this.tbpClassification = new GrapeCity.Win.Containers.GcTabPage();
            this.chkSunitDsp = new System.Windows.Forms.CheckBox();
            this.chkNaviDsp = new System.Windows.Forms.CheckBox();
            this.chkPretreatmentDsp = new System.Windows.Forms.CheckBox();
            this.chkKeisuDsp = new System.Windows.Forms.CheckBox();
            this.lblSchMax = new System.Windows.Forms.Label();
            this.txtSchMax = new System.Windows.Forms.TextBox();
            this.btnBasicRegist = new System.Windows.Forms.Button();
            this.grdTimeZone = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnTimeZoneRegist = new System.Windows.Forms.Button();
            this.grdFoodKind = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnFoodKindRegist = new System.Windows.Forms.Button();
            this.grdStandardUnit = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnStandardUnitRegist = new System.Windows.Forms.Button();
            this.cboClassType = new System.Windows.Forms.ComboBox();
            this.grdClassification = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClassificationRegist = new System.Windows.Forms.Button();
            this.tabSetting.SuspendLayout();
            this.SuspendLayout();
            this.chkSunitDsp.Location = new System.Drawing.Point(20, 20);
            this.chkSunitDsp.Size = new System.Drawing.Size(300, 22);
            this.chkSunitDsp.Name = "chkSunitDsp";
            this.chkSunitDsp.Text = "献立に目安量（目安単位）を表示する";
            this.chkNaviDsp.Location = new System.Drawing.Point(20, 46);
            this.chkNaviDsp.Size = new System.Drawing.Size(300, 22);
            this.chkNaviDsp.Name = "chkNaviDsp";
            this.chkNaviDsp.Text = "ナビを表示する";
            this.chkPretreatmentDsp.Location = new System.Drawing.Point(20, 72);
            this.chkPretreatmentDsp.Size = new System.Drawing.Size(300, 22);
            this.chkPretreatmentDsp.Name = "chkPretreatmentDsp";
            this.chkPretreatmentDsp.Text = "下処理を表示する";
            this.chkKeisuDsp.Location = new System.Drawing.Point(20, 98);
            this.chkKeisuDsp.Size = new System.Drawing.Size(300, 22);
            this.chkKeisuDsp.Name = "chkKeisuDsp";
            this.chkKeisuDsp.Text = "係数を表示する";
            this.lblSchMax.Location = new System.Drawing.Point(20, 131);
            this.lblSchMax.Size = new System.Drawing.Size(150, 18);
            this.lblSchMax.Name = "lblSchMax";
            this.lblSchMax.Text = "検索結果の上限件数";
            this.txtSchMax.Location = new System.Drawing.Point(172, 128);
            this.txtSchMax.Size = new System.Drawing.Size(70, 20);
            this.txtSchMax.Name = "txtSchMax";
            this.btnBasicRegist.Location = new System.Drawing.Point(20, 170);
            this.btnBasicRegist.Size = new System.Drawing.Size(90, 28);
            this.btnBasicRegist.Name = "btnBasicRegist";
            this.btnBasicRegist.Text = "登録";
            this.btnBasicRegist.Click += new System.EventHandler(this.btnBasicRegist_Click);
            this.grdTimeZone.ColumnInfo = "2,0,0,0,0,80,Columns:0{Name:TimeID;Caption:番号;Width:40;AllowEditing:False;}\t1{Name:TimeName;Caption:時間帯名;Width:160;}\t";
            this.grdTimeZone.Location = new System.Drawing.Point(10, 40);
            this.grdTimeZone.Size = new System.Drawing.Size(240, 500);
            this.grdTimeZone.Name = "grdTimeZone";
            this.grdTimeZone.Rows.Count = 1;
            this.btnTimeZoneRegist.Location = new System.Drawing.Point(260, 40);
            this.btnTimeZoneRegist.Size = new System.Drawing.Size(90, 28);
            this.btnTimeZoneRegist.Name = "btnTimeZoneRegist";
            this.btnTimeZoneRegist.Text = "登録";
            this.btnTimeZoneRegist.Click += new System.EventHandler(this.btnTimeZoneRegist_Click);
            this.grdFoodKind.ColumnInfo = "4,0,0,0,0,80,Columns:0{Name:FoodKindID;Visible:False;}\t1{Name:FoodKindCode;Caption:コード;Width:50;AllowEditing:False;}\t2{Name:FoodKindName;Caption:食種名;Width:160;}\t3{Name:Explanation;Caption:説明;Width:260;}\t";
            this.grdFoodKind.Location = new System.Drawing.Point(10, 40);
            this.grdFoodKind.Size = new System.Drawing.Size(500, 500);
            this.grdFoodKind.Name = "grdFoodKind";
            this.grdFoodKind.Rows.Count = 1;
            this.btnFoodKindRegist.Location = new System.Drawing.Point(520, 40);
            this.btnFoodKindRegist.Size = new System.Drawing.Size(90, 28);
            this.btnFoodKindRegist.Name = "btnFoodKindRegist";
            this.btnFoodKindRegist.Text = "登録";
            this.btnFoodKindRegist.Click += new System.EventHandler(this.btnFoodKindRegist_Click);
            this.grdStandardUnit.ColumnInfo = "3,0,0,0,0,80,Columns:0{Name:StandardUnitID;Visible:False;}\t1{Name:PerUnit;Caption:数量;Width:60;}\t2{Name:DisplayUnit;Caption:目安単位;Width:120;}\t";
            this.grdStandardUnit.Location = new System.Drawing.Point(10, 40);
            this.grdStandardUnit.Size = new System.Drawing.Size(240, 500);
            this.grdStandardUnit.Name = "grdStandardUnit";
            this.grdStandardUnit.Rows.Count = 1;
            this.btnStandardUnitRegist.Location = new System.Drawing.Point(260, 40);
            this.btnStandardUnitRegist.Size = new System.Drawing.Size(90, 28);
            this.btnStandardUnitRegist.Name = "btnStandardUnitRegist";
            this.btnStandardUnitRegist.Text = "登録";
            this.btnStandardUnitRegist.Click += new System.EventHandler(this.btnStandardUnitRegist_Click);
            this.cboClassType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClassType.Location = new System.Drawing.Point(10, 10);
            this.cboClassType.Size = new System.Drawing.Size(150, 21);
            this.cboClassType.Name = "cboClassType";
            this.cboClassType.SelectedIndexChanged += new System.EventHandler(this.cboClassType_SelectedIndexChanged);
            this.grdClassification.ColumnInfo = "2,0,0,0,0,80,Columns:0{Name:ItemClassificationID;Visible:False;}\t1{Name:ItemClassificationName;Caption:分類名;Width:200;}\t";
            this.grdClassification.Location = new System.Drawing.Point(10, 40);
            this.grdClassification.Size = new System.Drawing.Size(240, 500);
            this.grdClassification.Name = "grdClassification";
            this.grdClassification.Rows.Count = 1;
            this.btnClassificationRegist.Location = new System.Drawing.Point(260, 40);
            this.btnClassificationRegist.Size = new System.Drawing.Size(90, 28);
            this.btnClassificationRegist.Name = "btnClassificationRegist";
            this.btnClassificationRegist.Text = "登録";
            this.btnClassificationRegist.Click += new System.EventHandler(this.btnClassificationRegist_Click);
            this.tabSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.TabPages.Add(this.tbpBasic);
            this.tbpBasic.Name = "tbpBasic";
            this.tbpBasic.Text = "表示設定";
            this.tbpBasic.Controls.Add(this.chkSunitDsp);
            this.tbpBasic.Controls.Add(this.chkNaviDsp);
            this.tbpBasic.Controls.Add(this.chkPretreatmentDsp);
            this.tbpBasic.Controls.Add(this.chkKeisuDsp);
            this.tbpBasic.Controls.Add(this.lblSchMax);
            this.tbpBasic.Controls.Add(this.txtSchMax);
            this.tbpBasic.Controls.Add(this.btnBasicRegist);
            this.tabSetting.TabPages.Add(this.tbpTimeZone);
            this.tbpTimeZone.Name = "tbpTimeZone";
            this.tbpTimeZone.Text = "時間帯";
            this.tbpTimeZone.Controls.Add(this.grdTimeZone);
            this.tbpTimeZone.Controls.Add(this.btnTimeZoneRegist);
            this.tabSetting.TabPages.Add(this.tbpFoodKind);
            this.tbpFoodKind.Name = "tbpFoodKind";
            this.tbpFoodKind.Text = "食種";
            this.tbpFoodKind.Controls.Add(this.grdFoodKind);
            this.tbpFoodKind.Controls.Add(this.btnFoodKindRegist);
            this.tabSetting.TabPages.Add(this.tbpStandardUnit);
            this.tbpStandardUnit.Name = "tbpStandardUnit";
            this.tbpStandardUnit.Text = "目安単位";
            this.tbpStandardUnit.Controls.Add(this.grdStandardUnit);
            this.tbpStandardUnit.Controls.Add(this.btnStandardUnitRegist);
            this.tabSetting.TabPages.Add(this.tbpClassification);
            this.tbpClassification.Name = "tbpClassification";
            this.tbpClassification.Text = "献立分類";
            this.tbpClassification.Controls.Add(this.cboClassType);
            this.tbpClassification.Controls.Add(this.grdClassification);
            this.tbpClassification.Controls.Add(this.btnClassificationRegist);
            this.Controls.Add(this.tabSetting);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "VariousSetting";
            this.Size = new System.Drawing.Size(660, 600);
            this.tabSetting.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private GrapeCity.Win.Containers.GcTabControl tabSetting;
        private GrapeCity.Win.Containers.GcTabPage tbpBasic;
        private GrapeCity.Win.Containers.GcTabPage tbpTimeZone;
        private GrapeCity.Win.Containers.GcTabPage tbpFoodKind;
        private GrapeCity.Win.Containers.GcTabPage tbpStandardUnit;
        private GrapeCity.Win.Containers.GcTabPage tbpClassification;
        private System.Windows.Forms.CheckBox chkSunitDsp;
        private System.Windows.Forms.CheckBox chkNaviDsp;
        private System.Windows.Forms.CheckBox chkPretreatmentDsp;
        private System.Windows.Forms.CheckBox chkKeisuDsp;
        private System.Windows.Forms.Label lblSchMax;
        private System.Windows.Forms.TextBox txtSchMax;
        private System.Windows.Forms.Button btnBasicRegist;
        private C1.Win.C1FlexGrid.C1FlexGrid grdTimeZone;
        private System.Windows.Forms.Button btnTimeZoneRegist;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodKind;
        private System.Windows.Forms.Button btnFoodKindRegist;
        private C1.Win.C1FlexGrid.C1FlexGrid grdStandardUnit;
        private System.Windows.Forms.Button btnStandardUnitRegist;
        private System.Windows.Forms.ComboBox cboClassType;
        private C1.Win.C1FlexGrid.C1FlexGrid grdClassification;
        private System.Windows.Forms.Button btnClassificationRegist;
    }
}
