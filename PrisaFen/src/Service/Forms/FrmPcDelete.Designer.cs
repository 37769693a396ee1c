namespace PrisaFen.Service.Forms
{
    partial class FrmPcDelete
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPcDelete));
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnAnother = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblAnotherUser = new System.Windows.Forms.Label();
            this.lblAnotherPc = new System.Windows.Forms.Label();
            this.btnMy = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMyUser = new System.Windows.Forms.Label();
            this.lblMyPc = new System.Windows.Forms.Label();
            this.lblActive = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDelete3 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblUser3 = new System.Windows.Forms.Label();
            this.lblPc3 = new System.Windows.Forms.Label();
            this.btnDelete4 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblUser4 = new System.Windows.Forms.Label();
            this.lblPc4 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEnd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEnd.Location = new System.Drawing.Point(645, 367);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(132, 45);
            this.btnEnd.TabIndex = 524;
            this.btnEnd.Text = "終了";
            this.btnEnd.UseVisualStyleBackColor = false;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnAnother
            // 
            this.btnAnother.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAnother.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAnother.Location = new System.Drawing.Point(91, 118);
            this.btnAnother.Name = "btnAnother";
            this.btnAnother.Size = new System.Drawing.Size(273, 45);
            this.btnAnother.TabIndex = 523;
            this.btnAnother.Text = "パソコン削除";
            this.btnAnother.UseVisualStyleBackColor = false;
            this.btnAnother.Click += new System.EventHandler(this.btnAnother_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblAnotherUser);
            this.panel2.Controls.Add(this.lblAnotherPc);
            this.panel2.Location = new System.Drawing.Point(91, 54);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(273, 64);
            this.panel2.TabIndex = 522;
            // 
            // lblAnotherUser
            // 
            this.lblAnotherUser.AutoSize = true;
            this.lblAnotherUser.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAnotherUser.Location = new System.Drawing.Point(17, 45);
            this.lblAnotherUser.Name = "lblAnotherUser";
            this.lblAnotherUser.Size = new System.Drawing.Size(0, 15);
            this.lblAnotherUser.TabIndex = 508;
            // 
            // lblAnotherPc
            // 
            this.lblAnotherPc.AutoSize = true;
            this.lblAnotherPc.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAnotherPc.Location = new System.Drawing.Point(17, 17);
            this.lblAnotherPc.Name = "lblAnotherPc";
            this.lblAnotherPc.Size = new System.Drawing.Size(0, 15);
            this.lblAnotherPc.TabIndex = 507;
            // 
            // btnMy
            // 
            this.btnMy.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMy.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnMy.Location = new System.Drawing.Point(431, 118);
            this.btnMy.Name = "btnMy";
            this.btnMy.Size = new System.Drawing.Size(273, 45);
            this.btnMy.TabIndex = 521;
            this.btnMy.Text = "パソコン削除";
            this.btnMy.UseVisualStyleBackColor = false;
            this.btnMy.Click += new System.EventHandler(this.btnMy_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblMyUser);
            this.panel1.Controls.Add(this.lblMyPc);
            this.panel1.Location = new System.Drawing.Point(431, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(273, 64);
            this.panel1.TabIndex = 520;
            // 
            // lblMyUser
            // 
            this.lblMyUser.AutoSize = true;
            this.lblMyUser.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMyUser.Location = new System.Drawing.Point(17, 45);
            this.lblMyUser.Name = "lblMyUser";
            this.lblMyUser.Size = new System.Drawing.Size(0, 15);
            this.lblMyUser.TabIndex = 508;
            // 
            // lblMyPc
            // 
            this.lblMyPc.AutoSize = true;
            this.lblMyPc.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMyPc.Location = new System.Drawing.Point(17, 17);
            this.lblMyPc.Name = "lblMyPc";
            this.lblMyPc.Size = new System.Drawing.Size(0, 15);
            this.lblMyPc.TabIndex = 507;
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = true;
            this.lblActive.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblActive.Location = new System.Drawing.Point(147, 30);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(0, 15);
            this.lblActive.TabIndex = 519;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(24, 333);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(763, 13);
            this.label5.TabIndex = 518;
            this.label5.Text = "ご注意：上記の「パソコン削除」ボタンをクリック後、新しいパソコンで認証作業（パソコン登録）を行ってください。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(278, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(264, 16);
            this.label3.TabIndex = 513;
            this.label3.Text = "登録済の、パソコンを削除します。";
            // 
            // btnDelete3
            // 
            this.btnDelete3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete3.Enabled = false;
            this.btnDelete3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDelete3.Location = new System.Drawing.Point(95, 251);
            this.btnDelete3.Name = "btnDelete3";
            this.btnDelete3.Size = new System.Drawing.Size(273, 45);
            this.btnDelete3.TabIndex = 528;
            this.btnDelete3.Text = "パソコン削除";
            this.btnDelete3.UseVisualStyleBackColor = false;
            this.btnDelete3.Click += new System.EventHandler(this.btnDelete3_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblUser3);
            this.panel3.Controls.Add(this.lblPc3);
            this.panel3.Location = new System.Drawing.Point(95, 187);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(273, 64);
            this.panel3.TabIndex = 527;
            // 
            // lblUser3
            // 
            this.lblUser3.AutoSize = true;
            this.lblUser3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUser3.Location = new System.Drawing.Point(17, 45);
            this.lblUser3.Name = "lblUser3";
            this.lblUser3.Size = new System.Drawing.Size(0, 15);
            this.lblUser3.TabIndex = 508;
            // 
            // lblPc3
            // 
            this.lblPc3.AutoSize = true;
            this.lblPc3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPc3.Location = new System.Drawing.Point(17, 17);
            this.lblPc3.Name = "lblPc3";
            this.lblPc3.Size = new System.Drawing.Size(0, 15);
            this.lblPc3.TabIndex = 507;
            // 
            // btnDelete4
            // 
            this.btnDelete4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete4.Enabled = false;
            this.btnDelete4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDelete4.Location = new System.Drawing.Point(435, 251);
            this.btnDelete4.Name = "btnDelete4";
            this.btnDelete4.Size = new System.Drawing.Size(273, 45);
            this.btnDelete4.TabIndex = 526;
            this.btnDelete4.Text = "パソコン削除";
            this.btnDelete4.UseVisualStyleBackColor = false;
            this.btnDelete4.Click += new System.EventHandler(this.btnDelete4_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblUser4);
            this.panel4.Controls.Add(this.lblPc4);
            this.panel4.Location = new System.Drawing.Point(435, 187);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(273, 64);
            this.panel4.TabIndex = 525;
            // 
            // lblUser4
            // 
            this.lblUser4.AutoSize = true;
            this.lblUser4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUser4.Location = new System.Drawing.Point(17, 45);
            this.lblUser4.Name = "lblUser4";
            this.lblUser4.Size = new System.Drawing.Size(0, 15);
            this.lblUser4.TabIndex = 508;
            // 
            // lblPc4
            // 
            this.lblPc4.AutoSize = true;
            this.lblPc4.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPc4.Location = new System.Drawing.Point(17, 17);
            this.lblPc4.Name = "lblPc4";
            this.lblPc4.Size = new System.Drawing.Size(0, 15);
            this.lblPc4.TabIndex = 507;
            // 
            // FrmPcDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(823, 425);
            this.Controls.Add(this.btnDelete3);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnDelete4);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnAnother);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnMy);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPcDelete";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パソコン変更（登録済パソコンの削除）";
            this.Load += new System.EventHandler(this.FrmPcDelete_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnAnother;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lblAnotherUser;
        internal System.Windows.Forms.Label lblAnotherPc;
        private System.Windows.Forms.Button btnMy;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label lblMyUser;
        internal System.Windows.Forms.Label lblMyPc;
        internal System.Windows.Forms.Label lblActive;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnDelete3;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Label lblUser3;
        internal System.Windows.Forms.Label lblPc3;
        private System.Windows.Forms.Button btnDelete4;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Label lblUser4;
        internal System.Windows.Forms.Label lblPc4;
    }
}
