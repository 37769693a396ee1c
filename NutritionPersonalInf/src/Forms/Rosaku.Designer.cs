using System.Windows.Forms;

namespace NutritionPersonalInf.Forms
{
    partial class Rosaku
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Rosaku ) );
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlBase1 = new System.Windows.Forms.Panel();
            this.pnlSelected1 = new System.Windows.Forms.Panel();
            this.lblComment14 = new System.Windows.Forms.Label();
            this.lblComment13 = new System.Windows.Forms.Label();
            this.lblComment11 = new System.Windows.Forms.Label();
            this.lblComment12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlBase2 = new System.Windows.Forms.Panel();
            this.pnlSelected2 = new System.Windows.Forms.Panel();
            this.lblComment24 = new System.Windows.Forms.Label();
            this.lblComment23 = new System.Windows.Forms.Label();
            this.lblComment21 = new System.Windows.Forms.Label();
            this.lblComment22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.pnlBase3 = new System.Windows.Forms.Panel();
            this.pnlSelected3 = new System.Windows.Forms.Panel();
            this.lblComment34 = new System.Windows.Forms.Label();
            this.lblComment33 = new System.Windows.Forms.Label();
            this.lblComment31 = new System.Windows.Forms.Label();
            this.lblComment32 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlBase1.SuspendLayout();
            this.pnlSelected1.SuspendLayout();
            this.pnlBase2.SuspendLayout();
            this.pnlSelected2.SuspendLayout();
            this.pnlBase3.SuspendLayout();
            this.pnlSelected3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 202 ) ) ) ), ( (int) ( ( (byte) ( 255 ) ) ) ), ( (int) ( ( (byte) ( 202 ) ) ) ) );
            this.label1.Font = new System.Drawing.Font( "MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 128 ) ) );
            this.label1.Location = new System.Drawing.Point( 12, 9 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 667, 28 );
            this.label1.TabIndex = 0;
            this.label1.Text = "参考表　生活活動強度の区分（目安）";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point( 16, 67 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 114, 63 );
            this.label2.TabIndex = 1;
            this.label2.Text = "生活活動強度と指数（基礎代謝量の倍数）";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point( 129, 67 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 356, 32 );
            this.label3.TabIndex = 2;
            this.label3.Text = "日常生活活動の例";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point( 129, 98 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 260, 32 );
            this.label4.TabIndex = 3;
            this.label4.Text = "日常生活活動の例";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point( 388, 98 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 98, 32 );
            this.label5.TabIndex = 4;
            this.label5.Text = "時間";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point( 483, 67 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 183, 63 );
            this.label6.TabIndex = 5;
            this.label6.Text = "日常生活の内容";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBase1
            // 
            this.pnlBase1.BackColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 220 ) ) ) ), ( (int) ( ( (byte) ( 255 ) ) ) ), ( (int) ( ( (byte) ( 255 ) ) ) ) );
            this.pnlBase1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBase1.Controls.Add( this.pnlSelected1 );
            this.pnlBase1.Controls.Add( this.label9 );
            this.pnlBase1.Controls.Add( this.label10 );
            this.pnlBase1.Controls.Add( this.label7 );
            this.pnlBase1.Location = new System.Drawing.Point( 16, 129 );
            this.pnlBase1.Name = "pnlBase1";
            this.pnlBase1.Size = new System.Drawing.Size( 650, 89 );
            this.pnlBase1.TabIndex = 6;
            this.pnlBase1.Click += new System.EventHandler( this.pnlBase1_Click );
            this.pnlBase1.MouseEnter += new System.EventHandler( this.pnlBase1_MouseEnter );
            this.pnlBase1.MouseLeave += new System.EventHandler( this.pnlBase1_MouseLeave );
            // 
            // pnlSelected1
            // 
            this.pnlSelected1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelected1.Controls.Add( this.lblComment14 );
            this.pnlSelected1.Controls.Add( this.lblComment12 );
            this.pnlSelected1.Controls.Add( this.lblComment13 );
            this.pnlSelected1.Controls.Add( this.lblComment11 );
            this.pnlSelected1.Controls.Add( this.label8 );
            this.pnlSelected1.Location = new System.Drawing.Point( 3, 3 );
            this.pnlSelected1.Name = "pnlSelected1";
            this.pnlSelected1.Size = new System.Drawing.Size( 641, 80 );
            this.pnlSelected1.TabIndex = 7;
            this.pnlSelected1.Click += new System.EventHandler( this.pnlBase1_Click );
            this.pnlSelected1.MouseEnter += new System.EventHandler( this.pnlBase1_MouseEnter );
            this.pnlSelected1.MouseLeave += new System.EventHandler( this.pnlBase1_MouseLeave );
            // 
            // lblComment14
            // 
            this.lblComment14.BackColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 220 ) ) ) ), ( (int) ( ( (byte) ( 255 ) ) ) ), ( (int) ( ( (byte) ( 255 ) ) ) ) );
            this.lblComment14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment14.Location = new System.Drawing.Point( 462, -1 );
            this.lblComment14.Name = "lblComment14";
            this.lblComment14.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment14.Size = new System.Drawing.Size( 180, 81 );
            this.lblComment14.TabIndex = 10;
            this.lblComment14.Text = "　";
            this.lblComment14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblComment14.Click += new System.EventHandler( this.pnlBase1_Click );
            this.lblComment14.MouseEnter += new System.EventHandler( this.pnlBase1_MouseEnter );
            this.lblComment14.MouseLeave += new System.EventHandler( this.pnlBase1_MouseLeave );
            // 
            // lblComment13
            // 
            this.lblComment13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment13.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 128 ) ) );
            this.lblComment13.Location = new System.Drawing.Point( 367, -1 );
            this.lblComment13.Name = "lblComment13";
            this.lblComment13.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment13.Size = new System.Drawing.Size( 96, 81 );
            this.lblComment13.TabIndex = 9;
            this.lblComment13.Text = "　";
            this.lblComment13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComment13.Click += new System.EventHandler( this.pnlBase1_Click );
            this.lblComment13.MouseEnter += new System.EventHandler( this.pnlBase1_MouseEnter );
            this.lblComment13.MouseLeave += new System.EventHandler( this.pnlBase1_MouseLeave );
            // 
            // lblComment11
            // 
            this.lblComment11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment11.Font = new System.Drawing.Font( "MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 128 ) ) );
            this.lblComment11.Location = new System.Drawing.Point( -2, -1 );
            this.lblComment11.Name = "lblComment11";
            this.lblComment11.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment11.Size = new System.Drawing.Size( 111, 81 );
            this.lblComment11.TabIndex = 7;
            this.lblComment11.Text = "　";
            this.lblComment11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComment11.Click += new System.EventHandler( this.pnlBase1_Click );
            this.lblComment11.MouseEnter += new System.EventHandler( this.pnlBase1_MouseEnter );
            this.lblComment11.MouseLeave += new System.EventHandler( this.pnlBase1_MouseLeave );
            // 
            // lblComment12
            // 
            this.lblComment12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment12.Location = new System.Drawing.Point( 108, -1 );
            this.lblComment12.Name = "lblComment12";
            this.lblComment12.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment12.Size = new System.Drawing.Size( 260, 81 );
            this.lblComment12.TabIndex = 8;
            this.lblComment12.Text = "　";
            this.lblComment12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComment12.Click += new System.EventHandler( this.pnlBase1_Click );
            this.lblComment12.MouseEnter += new System.EventHandler( this.pnlBase1_MouseEnter );
            this.lblComment12.MouseLeave += new System.EventHandler( this.pnlBase1_MouseLeave );
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point( 466, -1 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 183, 90 );
            this.label7.TabIndex = 10;
            this.label7.Text = "　";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label7.Click += new System.EventHandler( this.pnlBase1_Click );
            this.label7.MouseEnter += new System.EventHandler( this.pnlBase1_MouseEnter );
            this.label7.MouseLeave += new System.EventHandler( this.pnlBase1_MouseLeave );
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point( 367, -1 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 96, 90 );
            this.label8.TabIndex = 9;
            this.label8.Text = "　";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label8.Click += new System.EventHandler( this.pnlBase1_Click );
            this.label8.MouseEnter += new System.EventHandler( this.pnlBase1_MouseEnter );
            this.label8.MouseLeave += new System.EventHandler( this.pnlBase1_MouseLeave );
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point( -1, -1 );
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size( 114, 89 );
            this.label10.TabIndex = 7;
            this.label10.Text = "　";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label10.Click += new System.EventHandler( this.pnlBase1_Click );
            this.label10.MouseEnter += new System.EventHandler( this.pnlBase1_MouseEnter );
            this.label10.MouseLeave += new System.EventHandler( this.pnlBase1_MouseLeave );
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point( 112, -1 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 260, 90 );
            this.label9.TabIndex = 8;
            this.label9.Text = "　";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label9.Click += new System.EventHandler( this.pnlBase1_Click );
            this.label9.MouseEnter += new System.EventHandler( this.pnlBase1_MouseEnter );
            this.label9.MouseLeave += new System.EventHandler( this.pnlBase1_MouseLeave );
            // 
            // pnlBase2
            // 
            this.pnlBase2.BackColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 255 ) ) ) ), ( (int) ( ( (byte) ( 255 ) ) ) ), ( (int) ( ( (byte) ( 220 ) ) ) ) );
            this.pnlBase2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBase2.Controls.Add( this.pnlSelected2 );
            this.pnlBase2.Controls.Add( this.label21 );
            this.pnlBase2.Controls.Add( this.label19 );
            this.pnlBase2.Controls.Add( this.label20 );
            this.pnlBase2.Controls.Add( this.label22 );
            this.pnlBase2.Location = new System.Drawing.Point( 16, 217 );
            this.pnlBase2.Name = "pnlBase2";
            this.pnlBase2.Size = new System.Drawing.Size( 650, 89 );
            this.pnlBase2.TabIndex = 7;
            this.pnlBase2.Click += new System.EventHandler( this.pnlBase2_Click );
            this.pnlBase2.MouseEnter += new System.EventHandler( this.pnlBase2_MouseEnter );
            this.pnlBase2.MouseLeave += new System.EventHandler( this.pnlBase2_MouseLeave );
            // 
            // pnlSelected2
            // 
            this.pnlSelected2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelected2.Controls.Add( this.lblComment24 );
            this.pnlSelected2.Controls.Add( this.lblComment21 );
            this.pnlSelected2.Controls.Add( this.lblComment23 );
            this.pnlSelected2.Controls.Add( this.lblComment22 );
            this.pnlSelected2.Location = new System.Drawing.Point( 3, 3 );
            this.pnlSelected2.Name = "pnlSelected2";
            this.pnlSelected2.Size = new System.Drawing.Size( 641, 80 );
            this.pnlSelected2.TabIndex = 7;
            this.pnlSelected2.Click += new System.EventHandler( this.pnlBase2_Click );
            this.pnlSelected2.MouseEnter += new System.EventHandler( this.pnlBase2_MouseEnter );
            this.pnlSelected2.MouseLeave += new System.EventHandler( this.pnlBase2_MouseLeave );
            // 
            // lblComment24
            // 
            this.lblComment24.BackColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 255 ) ) ) ), ( (int) ( ( (byte) ( 255 ) ) ) ), ( (int) ( ( (byte) ( 220 ) ) ) ) );
            this.lblComment24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment24.Location = new System.Drawing.Point( 462, -1 );
            this.lblComment24.Name = "lblComment24";
            this.lblComment24.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment24.Size = new System.Drawing.Size( 180, 81 );
            this.lblComment24.TabIndex = 10;
            this.lblComment24.Text = "　";
            this.lblComment24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblComment24.Click += new System.EventHandler( this.pnlBase2_Click );
            this.lblComment24.MouseEnter += new System.EventHandler( this.pnlBase2_MouseEnter );
            this.lblComment24.MouseLeave += new System.EventHandler( this.pnlBase2_MouseLeave );
            // 
            // lblComment23
            // 
            this.lblComment23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment23.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 128 ) ) );
            this.lblComment23.Location = new System.Drawing.Point( 367, -1 );
            this.lblComment23.Name = "lblComment23";
            this.lblComment23.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment23.Size = new System.Drawing.Size( 99, 81 );
            this.lblComment23.TabIndex = 9;
            this.lblComment23.Text = "　";
            this.lblComment23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComment23.Click += new System.EventHandler( this.pnlBase2_Click );
            this.lblComment23.MouseEnter += new System.EventHandler( this.pnlBase2_MouseEnter );
            this.lblComment23.MouseLeave += new System.EventHandler( this.pnlBase2_MouseLeave );
            // 
            // lblComment21
            // 
            this.lblComment21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment21.Font = new System.Drawing.Font( "MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 128 ) ) );
            this.lblComment21.Location = new System.Drawing.Point( -2, -1 );
            this.lblComment21.Name = "lblComment21";
            this.lblComment21.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment21.Size = new System.Drawing.Size( 111, 81 );
            this.lblComment21.TabIndex = 7;
            this.lblComment21.Text = "　";
            this.lblComment21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComment21.Click += new System.EventHandler( this.pnlBase2_Click );
            this.lblComment21.MouseEnter += new System.EventHandler( this.pnlBase2_MouseEnter );
            this.lblComment21.MouseLeave += new System.EventHandler( this.pnlBase2_MouseLeave );
            // 
            // lblComment22
            // 
            this.lblComment22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment22.Location = new System.Drawing.Point( 108, -1 );
            this.lblComment22.Name = "lblComment22";
            this.lblComment22.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment22.Size = new System.Drawing.Size( 260, 81 );
            this.lblComment22.TabIndex = 8;
            this.lblComment22.Text = "　";
            this.lblComment22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComment22.Click += new System.EventHandler( this.pnlBase2_Click );
            this.lblComment22.MouseEnter += new System.EventHandler( this.pnlBase2_MouseEnter );
            this.lblComment22.MouseLeave += new System.EventHandler( this.pnlBase2_MouseLeave );
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Location = new System.Drawing.Point( 466, -1 );
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size( 183, 90 );
            this.label19.TabIndex = 10;
            this.label19.Text = "　";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label19.Click += new System.EventHandler( this.pnlBase2_Click );
            this.label19.MouseEnter += new System.EventHandler( this.pnlBase2_MouseEnter );
            this.label19.MouseLeave += new System.EventHandler( this.pnlBase2_MouseLeave );
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Location = new System.Drawing.Point( 371, -1 );
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size( 96, 90 );
            this.label20.TabIndex = 9;
            this.label20.Text = "　";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label20.Click += new System.EventHandler( this.pnlBase2_Click );
            this.label20.MouseEnter += new System.EventHandler( this.pnlBase2_MouseEnter );
            this.label20.MouseLeave += new System.EventHandler( this.pnlBase2_MouseLeave );
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Location = new System.Drawing.Point( -1, -1 );
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size( 114, 89 );
            this.label21.TabIndex = 7;
            this.label21.Text = "　";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label21.Click += new System.EventHandler( this.pnlBase2_Click );
            this.label21.MouseEnter += new System.EventHandler( this.pnlBase2_MouseEnter );
            this.label21.MouseLeave += new System.EventHandler( this.pnlBase2_MouseLeave );
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Location = new System.Drawing.Point( 112, -1 );
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size( 260, 90 );
            this.label22.TabIndex = 8;
            this.label22.Text = "　";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label22.Click += new System.EventHandler( this.pnlBase2_Click );
            this.label22.MouseEnter += new System.EventHandler( this.pnlBase2_MouseEnter );
            this.label22.MouseLeave += new System.EventHandler( this.pnlBase2_MouseLeave );
            // 
            // pnlBase3
            // 
            this.pnlBase3.BackColor = System.Drawing.Color.Honeydew;
            this.pnlBase3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBase3.Controls.Add( this.pnlSelected3 );
            this.pnlBase3.Controls.Add( this.label27 );
            this.pnlBase3.Controls.Add( this.label29 );
            this.pnlBase3.Controls.Add( this.label30 );
            this.pnlBase3.Controls.Add( this.label28 );
            this.pnlBase3.Location = new System.Drawing.Point( 16, 305 );
            this.pnlBase3.Name = "pnlBase3";
            this.pnlBase3.Size = new System.Drawing.Size( 650, 89 );
            this.pnlBase3.TabIndex = 8;
            this.pnlBase3.Click += new System.EventHandler( this.pnlBase3_Click );
            this.pnlBase3.MouseEnter += new System.EventHandler( this.pnlBase3_MouseEnter );
            this.pnlBase3.MouseLeave += new System.EventHandler( this.pnlBase3_MouseLeave );
            // 
            // pnlSelected3
            // 
            this.pnlSelected3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelected3.Controls.Add( this.lblComment34 );
            this.pnlSelected3.Controls.Add( this.lblComment33 );
            this.pnlSelected3.Controls.Add( this.lblComment31 );
            this.pnlSelected3.Controls.Add( this.lblComment32 );
            this.pnlSelected3.Location = new System.Drawing.Point( 3, 3 );
            this.pnlSelected3.Name = "pnlSelected3";
            this.pnlSelected3.Size = new System.Drawing.Size( 641, 80 );
            this.pnlSelected3.TabIndex = 7;
            this.pnlSelected3.Click += new System.EventHandler( this.pnlBase3_Click );
            this.pnlSelected3.MouseEnter += new System.EventHandler( this.pnlBase3_MouseEnter );
            this.pnlSelected3.MouseLeave += new System.EventHandler( this.pnlBase3_MouseLeave );
            // 
            // lblComment34
            // 
            this.lblComment34.BackColor = System.Drawing.Color.Honeydew;
            this.lblComment34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment34.Location = new System.Drawing.Point( 462, -1 );
            this.lblComment34.Name = "lblComment34";
            this.lblComment34.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment34.Size = new System.Drawing.Size( 180, 81 );
            this.lblComment34.TabIndex = 10;
            this.lblComment34.Text = "　";
            this.lblComment34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblComment34.Click += new System.EventHandler( this.pnlBase3_Click );
            this.lblComment34.MouseEnter += new System.EventHandler( this.pnlBase3_MouseEnter );
            this.lblComment34.MouseLeave += new System.EventHandler( this.pnlBase3_MouseLeave );
            // 
            // lblComment33
            // 
            this.lblComment33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment33.Font = new System.Drawing.Font( "MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 128 ) ) );
            this.lblComment33.Location = new System.Drawing.Point( 367, -1 );
            this.lblComment33.Name = "lblComment33";
            this.lblComment33.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment33.Size = new System.Drawing.Size( 99, 81 );
            this.lblComment33.TabIndex = 9;
            this.lblComment33.Text = "　";
            this.lblComment33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComment33.Click += new System.EventHandler( this.pnlBase3_Click );
            this.lblComment33.MouseEnter += new System.EventHandler( this.pnlBase3_MouseEnter );
            this.lblComment33.MouseLeave += new System.EventHandler( this.pnlBase3_MouseLeave );
            // 
            // lblComment31
            // 
            this.lblComment31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment31.Font = new System.Drawing.Font( "MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 128 ) ) );
            this.lblComment31.Location = new System.Drawing.Point( -2, -1 );
            this.lblComment31.Name = "lblComment31";
            this.lblComment31.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment31.Size = new System.Drawing.Size( 111, 81 );
            this.lblComment31.TabIndex = 7;
            this.lblComment31.Text = "　";
            this.lblComment31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComment31.Click += new System.EventHandler( this.pnlBase3_Click );
            this.lblComment31.MouseEnter += new System.EventHandler( this.pnlBase3_MouseEnter );
            this.lblComment31.MouseLeave += new System.EventHandler( this.pnlBase3_MouseLeave );
            // 
            // lblComment32
            // 
            this.lblComment32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment32.Location = new System.Drawing.Point( 108, -1 );
            this.lblComment32.Name = "lblComment32";
            this.lblComment32.Padding = new System.Windows.Forms.Padding( 3 );
            this.lblComment32.Size = new System.Drawing.Size( 260, 81 );
            this.lblComment32.TabIndex = 8;
            this.lblComment32.Text = "　";
            this.lblComment32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComment32.Click += new System.EventHandler( this.pnlBase3_Click );
            this.lblComment32.MouseEnter += new System.EventHandler( this.pnlBase3_MouseEnter );
            this.lblComment32.MouseLeave += new System.EventHandler( this.pnlBase3_MouseLeave );
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Location = new System.Drawing.Point( 466, -1 );
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size( 183, 90 );
            this.label27.TabIndex = 10;
            this.label27.Text = "　";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label27.Click += new System.EventHandler( this.pnlBase3_Click );
            this.label27.MouseEnter += new System.EventHandler( this.pnlBase3_MouseEnter );
            this.label27.MouseLeave += new System.EventHandler( this.pnlBase3_MouseLeave );
            // 
            // label28
            // 
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label28.Location = new System.Drawing.Point( 369, -1 );
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size( 98, 90 );
            this.label28.TabIndex = 9;
            this.label28.Text = "　";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label28.Click += new System.EventHandler( this.pnlBase3_Click );
            this.label28.MouseEnter += new System.EventHandler( this.pnlBase3_MouseEnter );
            this.label28.MouseLeave += new System.EventHandler( this.pnlBase3_MouseLeave );
            // 
            // label29
            // 
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label29.Location = new System.Drawing.Point( -1, -1 );
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size( 114, 89 );
            this.label29.TabIndex = 7;
            this.label29.Text = "　";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label29.Click += new System.EventHandler( this.pnlBase3_Click );
            this.label29.MouseEnter += new System.EventHandler( this.pnlBase3_MouseEnter );
            this.label29.MouseLeave += new System.EventHandler( this.pnlBase3_MouseLeave );
            // 
            // label30
            // 
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Location = new System.Drawing.Point( 112, -1 );
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size( 260, 90 );
            this.label30.TabIndex = 8;
            this.label30.Text = "　";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label30.Click += new System.EventHandler( this.pnlBase3_Click );
            this.label30.MouseEnter += new System.EventHandler( this.pnlBase3_MouseEnter );
            this.label30.MouseLeave += new System.EventHandler( this.pnlBase3_MouseLeave );
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.SpringGreen;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 573, 399 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 93, 33 );
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // Rosaku
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size( 694, 444 );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.pnlBase3 );
            this.Controls.Add( this.pnlBase2 );
            this.Controls.Add( this.pnlBase1 );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ( (System.Drawing.Icon) ( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Rosaku";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "労作";
            this.pnlBase1.ResumeLayout( false );
            this.pnlSelected1.ResumeLayout( false );
            this.pnlBase2.ResumeLayout( false );
            this.pnlSelected2.ResumeLayout( false );
            this.pnlBase3.ResumeLayout( false );
            this.pnlSelected3.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Panel pnlBase1;
        private Panel pnlSelected1;
        private Label lblComment14;
        private Label lblComment13;
        private Label lblComment11;
        private Label lblComment12;
        private Label label7;
        private Label label8;
        private Label label10;
        private Label label9;
        private Panel pnlBase2;
        private Panel pnlSelected2;
        private Label lblComment24;
        private Label lblComment23;
        private Label lblComment21;
        private Label lblComment22;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Panel pnlBase3;
        private Panel pnlSelected3;
        private Label lblComment34;
        private Label lblComment33;
        private Label lblComment31;
        private Label lblComment32;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Button btnCancel;
    }
}
