namespace NutritionCSV.UserControls
{
    partial class InportPresenceCheck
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnAllOverwrite = new System.Windows.Forms.Button();
            this.btnOverwrite = new System.Windows.Forms.Button();
            this.btnPass = new System.Windows.Forms.Button();
            this.btnAllPass = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMsg.Location = new System.Drawing.Point(15, 25);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(506, 79);
            this.lblMsg.TabIndex = 19;
            this.lblMsg.Text = "既に存在します。";
            // 
            // btnAllOverwrite
            // 
            this.btnAllOverwrite.BackColor = System.Drawing.Color.FromArgb(214, 160, 25);
            this.btnAllOverwrite.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnAllOverwrite.Location = new System.Drawing.Point(158, 143);
            this.btnAllOverwrite.Name = "btnAllOverwrite";
            this.btnAllOverwrite.Size = new System.Drawing.Size(81, 25);
            this.btnAllOverwrite.TabIndex = 1;
            this.btnAllOverwrite.Text = "全て上書き";
            this.btnAllOverwrite.UseVisualStyleBackColor = false;
            this.btnAllOverwrite.Click += new System.EventHandler(this.btnAllOverwrite_Click);
            // 
            // btnOverwrite
            // 
            this.btnOverwrite.BackColor = System.Drawing.Color.FromArgb(214, 160, 25);
            this.btnOverwrite.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnOverwrite.Location = new System.Drawing.Point(77, 143);
            this.btnOverwrite.Name = "btnOverwrite";
            this.btnOverwrite.Size = new System.Drawing.Size(81, 25);
            this.btnOverwrite.TabIndex = 0;
            this.btnOverwrite.Text = "上書き";
            this.btnOverwrite.UseVisualStyleBackColor = false;
            this.btnOverwrite.Click += new System.EventHandler(this.btnOverwrite_Click);
            // 
            // btnPass
            // 
            this.btnPass.BackColor = System.Drawing.Color.FromArgb(214, 160, 25);
            this.btnPass.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnPass.Location = new System.Drawing.Point(255, 143);
            this.btnPass.Name = "btnPass";
            this.btnPass.Size = new System.Drawing.Size(93, 25);
            this.btnPass.TabIndex = 2;
            this.btnPass.Text = "上書きしない";
            this.btnPass.UseVisualStyleBackColor = false;
            this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
            // 
            // btnAllPass
            // 
            this.btnAllPass.BackColor = System.Drawing.Color.FromArgb(214, 160, 25);
            this.btnAllPass.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnAllPass.Location = new System.Drawing.Point(348, 143);
            this.btnAllPass.Name = "btnAllPass";
            this.btnAllPass.Size = new System.Drawing.Size(111, 25);
            this.btnAllPass.TabIndex = 3;
            this.btnAllPass.Text = "全て上書きしない";
            this.btnAllPass.UseVisualStyleBackColor = false;
            this.btnAllPass.Click += new System.EventHandler(this.btnAllPass_Click);
            // 
            // InportPresenceCheck
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(253, 218, 62);
            this.ClientSize = new System.Drawing.Size(533, 176);
            this.ControlBox = false;
            this.Controls.Add(this.btnAllPass);
            this.Controls.Add(this.btnPass);
            this.Controls.Add(this.btnAllOverwrite);
            this.Controls.Add(this.btnOverwrite);
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InportPresenceCheck";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.InportPresenceCheck_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnAllOverwrite;
        private System.Windows.Forms.Button btnOverwrite;
        private System.Windows.Forms.Button btnPass;
        private System.Windows.Forms.Button btnAllPass;
    }
}
