namespace EiyouPath
{
    partial class FrmUpdate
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblFileCap = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.lblRevCap = new System.Windows.Forms.Label();
            this.lblRev = new System.Windows.Forms.Label();
            this.lstResult = new System.Windows.Forms.ListBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(281, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "データファイルを現行のリビジョンに更新します。";
            // 
            // lblFileCap
            // 
            this.lblFileCap.AutoSize = true;
            this.lblFileCap.Location = new System.Drawing.Point(12, 40);
            this.lblFileCap.Name = "lblFileCap";
            this.lblFileCap.Size = new System.Drawing.Size(77, 12);
            this.lblFileCap.TabIndex = 1;
            this.lblFileCap.Text = "データファイル";
            // 
            // lblFile
            // 
            this.lblFile.AutoEllipsis = true;
            this.lblFile.Location = new System.Drawing.Point(100, 40);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(400, 12);
            this.lblFile.TabIndex = 2;
            // 
            // lblRevCap
            // 
            this.lblRevCap.AutoSize = true;
            this.lblRevCap.Location = new System.Drawing.Point(12, 62);
            this.lblRevCap.Name = "lblRevCap";
            this.lblRevCap.Size = new System.Drawing.Size(53, 12);
            this.lblRevCap.TabIndex = 3;
            this.lblRevCap.Text = "リビジョン";
            // 
            // lblRev
            // 
            this.lblRev.AutoSize = true;
            this.lblRev.Location = new System.Drawing.Point(100, 62);
            this.lblRev.Name = "lblRev";
            this.lblRev.Size = new System.Drawing.Size(0, 12);
            this.lblRev.TabIndex = 4;
            // 
            // lstResult
            // 
            this.lstResult.FormattingEnabled = true;
            this.lstResult.ItemHeight = 12;
            this.lstResult.Location = new System.Drawing.Point(12, 86);
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new System.Drawing.Size(488, 232);
            this.lstResult.TabIndex = 5;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(320, 328);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(86, 28);
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(414, 328);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(86, 28);
            this.btnEnd.TabIndex = 7;
            this.btnEnd.Text = "終了";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 368);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lstResult);
            this.Controls.Add(this.lblRev);
            this.Controls.Add(this.lblRevCap);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lblFileCap);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ更新";
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblFileCap;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Label lblRevCap;
        private System.Windows.Forms.Label lblRev;
        private System.Windows.Forms.ListBox lstResult;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnEnd;
    }
}
