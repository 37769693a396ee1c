namespace NutritionControlsBalance.UserControls
{
    partial class NutritionControlBalance
    {
        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonMale = new System.Windows.Forms.RadioButton();
            this.radioButtonFeMale = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxAge = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxRousa = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.maskedTextBoxTall = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.maskedTextBoxWeight = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtBmi = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAgeBmi = new System.Windows.Forms.TextBox();
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnInport = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this.c1ChartPFC = new C1.Win.C1Chart.C1Chart();
            this.c1ChartSMP = new C1.Win.C1Chart.C1Chart();
            this.label8 = new System.Windows.Forms.Label();
            this.label1AnimalProteinRate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelCerealsCalorie = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelN6N3Rate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelCholesterol = new System.Windows.Forms.Label();
            this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonMale);
            this.groupBox1.Controls.Add(this.radioButtonFeMale);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBoxAge);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBoxRousa);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.maskedTextBoxTall);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.maskedTextBoxWeight);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtBmi);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtAgeBmi);
            this.groupBox1.Location = new System.Drawing.Point(4, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(322, 98);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "対象者";
            // 
            // radioButtonMale
            // 
            this.radioButtonMale.Location = new System.Drawing.Point(10, 18);
            this.radioButtonMale.Name = "radioButtonMale";
            this.radioButtonMale.Size = new System.Drawing.Size(50, 20);
            this.radioButtonMale.TabIndex = 0;
            this.radioButtonMale.Text = "男性";
            this.radioButtonMale.CheckedChanged += new System.EventHandler(this.radioButtonSex_CheckedChanged);
            this.radioButtonMale.Leave += new System.EventHandler(this.radioButtonMale_Leave_1);
            // 
            // radioButtonFeMale
            // 
            this.radioButtonFeMale.Location = new System.Drawing.Point(62, 18);
            this.radioButtonFeMale.Name = "radioButtonFeMale";
            this.radioButtonFeMale.Size = new System.Drawing.Size(50, 20);
            this.radioButtonFeMale.TabIndex = 1;
            this.radioButtonFeMale.Text = "女性";
            this.radioButtonFeMale.Leave += new System.EventHandler(this.radioButtonFeMale_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(118, 22);
            this.label2.Name = "label2";
            this.label2.Text = "年齢";
            // 
            // comboBoxAge
            // 
            this.comboBoxAge.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19",
            "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35", "36", "37", "38", "39",
            "40", "41", "42", "43", "44", "45", "46", "47", "48", "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59",
            "60", "61", "62", "63", "64", "65", "66", "67", "68", "69", "70", "71", "72", "73", "74", "75", "76", "77", "78", "79",
            "80", "81", "82", "83", "84", "85", "86", "87", "88", "89", "90", "91", "92", "93", "94", "95", "96", "97", "98", "99",
            "100", "101", "102", "103", "104", "105", "106", "107", "108", "109", "110", "111", "112", "113", "114", "115", "116", "117", "118", "119",
            "120", "121", "122", "123", "124", "125", "126", "127", "128", "129", "130", "131", "132", "133", "134", "135", "136", "137", "138", "139",
            "140", "141", "142", "143", "144", "145", "146", "147", "148", "149", "150"});
            this.comboBoxAge.Location = new System.Drawing.Point(152, 18);
            this.comboBoxAge.MaxLength = 3;
            this.comboBoxAge.Name = "comboBoxAge";
            this.comboBoxAge.Size = new System.Drawing.Size(52, 20);
            this.comboBoxAge.TabIndex = 2;
            this.comboBoxAge.SelectedIndexChanged += new System.EventHandler(this.comboBoxAge_SelectedIndexChanged_1);
            this.comboBoxAge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxAge_KeyPress);
            this.comboBoxAge.Leave += new System.EventHandler(this.comboBoxAge_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(212, 22);
            this.label4.Name = "label4";
            this.label4.Text = "労作";
            // 
            // comboBoxRousa
            // 
            this.comboBoxRousa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRousa.Items.AddRange(new object[] {
            "Ⅰ 低い",
            "Ⅱ ふつう",
            "Ⅲ 高い"});
            this.comboBoxRousa.Location = new System.Drawing.Point(246, 18);
            this.comboBoxRousa.Name = "comboBoxRousa";
            this.comboBoxRousa.Size = new System.Drawing.Size(68, 20);
            this.comboBoxRousa.TabIndex = 3;
            this.comboBoxRousa.SelectedIndexChanged += new System.EventHandler(this.comboBoxRousa_SelectedIndexChanged);
            this.comboBoxRousa.Leave += new System.EventHandler(this.comboBoxRousa_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 48);
            this.label5.Name = "label5";
            this.label5.Text = "身長";
            // 
            // maskedTextBoxTall
            // 
            this.maskedTextBoxTall.Location = new System.Drawing.Point(44, 45);
            this.maskedTextBoxTall.Mask = "999";
            this.maskedTextBoxTall.Name = "maskedTextBoxTall";
            this.maskedTextBoxTall.PromptChar = ' ';
            this.maskedTextBoxTall.Size = new System.Drawing.Size(40, 19);
            this.maskedTextBoxTall.TabIndex = 4;
            this.maskedTextBoxTall.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxTall.Enter += new System.EventHandler(this.maskedTextBoxTall_Enter);
            this.maskedTextBoxTall.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBoxTall_KeyPress);
            this.maskedTextBoxTall.Leave += new System.EventHandler(this.maskedTextBoxTall_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(86, 48);
            this.label9.Name = "label9";
            this.label9.Text = "cm";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(118, 48);
            this.label7.Name = "label7";
            this.label7.Text = "体重";
            // 
            // maskedTextBoxWeight
            // 
            this.maskedTextBoxWeight.Location = new System.Drawing.Point(152, 45);
            this.maskedTextBoxWeight.Mask = "999";
            this.maskedTextBoxWeight.Name = "maskedTextBoxWeight";
            this.maskedTextBoxWeight.PromptChar = ' ';
            this.maskedTextBoxWeight.Size = new System.Drawing.Size(40, 19);
            this.maskedTextBoxWeight.TabIndex = 5;
            this.maskedTextBoxWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBoxWeight_KeyPress);
            this.maskedTextBoxWeight.Leave += new System.EventHandler(this.maskedTextBoxWeight_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(194, 48);
            this.label10.Name = "label10";
            this.label10.Text = "kg";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(212, 48);
            this.label12.Name = "label12";
            this.label12.Text = "BMI";
            // 
            // txtBmi
            // 
            this.txtBmi.Location = new System.Drawing.Point(246, 45);
            this.txtBmi.Name = "txtBmi";
            this.txtBmi.ReadOnly = true;
            this.txtBmi.Size = new System.Drawing.Size(68, 19);
            this.txtBmi.TabIndex = 6;
            this.txtBmi.TabStop = false;
            this.txtBmi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 74);
            this.label11.Name = "label11";
            this.label11.Text = "目標BMI";
            // 
            // txtAgeBmi
            // 
            this.txtAgeBmi.Location = new System.Drawing.Point(70, 71);
            this.txtAgeBmi.Name = "txtAgeBmi";
            this.txtAgeBmi.ReadOnly = true;
            this.txtAgeBmi.Size = new System.Drawing.Size(100, 19);
            this.txtAgeBmi.TabIndex = 7;
            this.txtAgeBmi.TabStop = false;
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(332, 10);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(76, 26);
            this.btnRegist.TabIndex = 1;
            this.btnRegist.Text = "登録";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(332, 40);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(76, 26);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "クリア";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnInport
            // 
            this.btnInport.Location = new System.Drawing.Point(332, 76);
            this.btnInport.Name = "btnInport";
            this.btnInport.Size = new System.Drawing.Size(76, 26);
            this.btnInport.TabIndex = 3;
            this.btnInport.Text = "取込";
            this.btnInport.Visible = false;
            this.btnInport.Click += new System.EventHandler(this.btnInport_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(332, 70);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(36, 26);
            this.button1.TabIndex = 4;
            this.button1.Text = "保存";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(372, 70);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(36, 26);
            this.button2.TabIndex = 5;
            this.button2.Text = "読込";
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(332, 70);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(76, 26);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.c1Chart1);
            this.panel1.Controls.Add(this.c1ChartPFC);
            this.panel1.Controls.Add(this.c1ChartSMP);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label1AnimalProteinRate);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelCerealsCalorie);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.labelN6N3Rate);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.labelCholesterol);
            this.panel1.Location = new System.Drawing.Point(4, 104);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 270);
            this.panel1.TabIndex = 7;
            // 
            // c1Chart1
            // 
            this.c1Chart1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.c1Chart1.Location = new System.Drawing.Point(0, 0);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.Size = new System.Drawing.Size(226, 226);
            this.c1Chart1.TabIndex = 0;
            // 
            // c1ChartPFC
            // 
            this.c1ChartPFC.BackColor = System.Drawing.Color.PaleTurquoise;
            this.c1ChartPFC.Location = new System.Drawing.Point(228, 0);
            this.c1ChartPFC.Name = "c1ChartPFC";
            this.c1ChartPFC.Size = new System.Drawing.Size(178, 112);
            this.c1ChartPFC.TabIndex = 1;
            // 
            // c1ChartSMP
            // 
            this.c1ChartSMP.BackColor = System.Drawing.Color.PaleTurquoise;
            this.c1ChartSMP.Location = new System.Drawing.Point(228, 114);
            this.c1ChartSMP.Name = "c1ChartSMP";
            this.c1ChartSMP.Size = new System.Drawing.Size(178, 112);
            this.c1ChartSMP.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 232);
            this.label8.Name = "label8";
            this.label8.Text = "動物性たんぱく質比";
            // 
            // label1AnimalProteinRate
            // 
            this.label1AnimalProteinRate.Location = new System.Drawing.Point(130, 232);
            this.label1AnimalProteinRate.Name = "label1AnimalProteinRate";
            this.label1AnimalProteinRate.Size = new System.Drawing.Size(60, 20);
            this.label1AnimalProteinRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(206, 232);
            this.label1.Name = "label1";
            this.label1.Text = "穀類エネルギー比";
            // 
            // labelCerealsCalorie
            // 
            this.labelCerealsCalorie.Location = new System.Drawing.Point(340, 232);
            this.labelCerealsCalorie.Name = "labelCerealsCalorie";
            this.labelCerealsCalorie.Size = new System.Drawing.Size(60, 20);
            this.labelCerealsCalorie.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 252);
            this.label3.Name = "label3";
            this.label3.Text = "n-6/n-3比";
            // 
            // labelN6N3Rate
            // 
            this.labelN6N3Rate.Location = new System.Drawing.Point(130, 252);
            this.labelN6N3Rate.Name = "labelN6N3Rate";
            this.labelN6N3Rate.Size = new System.Drawing.Size(60, 20);
            this.labelN6N3Rate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(206, 252);
            this.label6.Name = "label6";
            this.label6.Text = "ｺﾚｽﾃﾛｰﾙ(mg)";
            // 
            // labelCholesterol
            // 
            this.labelCholesterol.Location = new System.Drawing.Point(340, 252);
            this.labelCholesterol.Name = "labelCholesterol";
            this.labelCholesterol.Size = new System.Drawing.Size(60, 20);
            this.labelCholesterol.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // c1FlexGrid1
            // 
            this.c1FlexGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c1FlexGrid1.ColumnInfo = "8,1,0,0,0,60,Columns:0{Width:14;}\t1{Width:20;AllowEditing:False;}\t2{Caption:栄養素;Width:98;AllowEditing:False;}\t3{Caption:摂取量;}\t4{Caption:単位;Width:46;AllowEditing:False;}\t5{Caption:目標値;}\t6{Caption:単位;Width:46;AllowEditing:False;}\t7{Caption:充足率;Width:44;AllowEditing:False;}\t";
            this.c1FlexGrid1.Location = new System.Drawing.Point(4, 378);
            this.c1FlexGrid1.Name = "c1FlexGrid1";
            this.c1FlexGrid1.Rows.Count = 37;
            this.c1FlexGrid1.Size = new System.Drawing.Size(406, 449);
            this.c1FlexGrid1.TabIndex = 8;
            this.c1FlexGrid1.Click += new System.EventHandler(this.c1FlexGrid1_Click);
            this.c1FlexGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.c1FlexGrid1_KeyDown);
            this.c1FlexGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1FlexGrid1_KeyPress);
            this.c1FlexGrid1.Leave += new System.EventHandler(this.c1FlexGrid1_Leave);
            this.c1FlexGrid1.LeaveCell += new System.EventHandler(this.c1FlexGrid1_LeaveCell);
            this.c1FlexGrid1.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid1_StartEdit);
            this.c1FlexGrid1.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.c1FlexGrid1_ValidateEdit);
            this.c1FlexGrid1.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGrid1_LeaveEdit);
            // 
            // NutritionControlBalance
            // 
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnInport);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.c1FlexGrid1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "NutritionControlBalance";
            this.Size = new System.Drawing.Size(414, 831);
            this.Load += new System.EventHandler(this.NutritionControlBalance_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
