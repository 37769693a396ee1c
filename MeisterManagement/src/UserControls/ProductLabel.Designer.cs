namespace MeisterManagement.UserControls
{
	partial class ProductLabel
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
			this.btnPreview = new GrapeCity.Win.Buttons.GcButton();
			this.selectProduct1 = new MeisterControls.UserControls.ProductSelect();
			this.btnPreviewYoko = new GrapeCity.Win.Buttons.GcButton();
			this.SuspendLayout();
			// 
			// btnPreview
			// 
			this.btnPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
			this.btnPreview.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnPreview.Location = new System.Drawing.Point(13, 567);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Padding = new System.Windows.Forms.Padding(3);
			this.btnPreview.Size = new System.Drawing.Size(160, 27);
			this.btnPreview.TabIndex = 103;
			this.btnPreview.TabStop = false;
			this.btnPreview.Text = "ラベルデータ出力";
			this.btnPreview.UseVisualStyleBackColor = false;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// selectProduct1
			// 
			this.selectProduct1.BackColor = System.Drawing.Color.Transparent;
			this.selectProduct1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.selectProduct1.Location = new System.Drawing.Point(1, 1);
			this.selectProduct1.Name = "selectProduct1";
			this.selectProduct1.Size = new System.Drawing.Size(1220, 607);
			this.selectProduct1.TabIndex = 104;
			// 
			// btnPreviewYoko
			// 
			this.btnPreviewYoko.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
			this.btnPreviewYoko.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnPreviewYoko.Location = new System.Drawing.Point(179, 567);
			this.btnPreviewYoko.Name = "btnPreviewYoko";
			this.btnPreviewYoko.Padding = new System.Windows.Forms.Padding(3);
			this.btnPreviewYoko.Size = new System.Drawing.Size(160, 27);
			this.btnPreviewYoko.TabIndex = 105;
			this.btnPreviewYoko.TabStop = false;
			this.btnPreviewYoko.Text = "ラベルデータ出力(横)";
			this.btnPreviewYoko.UseVisualStyleBackColor = false;
			this.btnPreviewYoko.Click += new System.EventHandler(this.btnPreviewYoko_Click);
			// 
			// ProductLabel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.btnPreviewYoko);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.selectProduct1);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "ProductLabel";
			this.Size = new System.Drawing.Size(1220, 607);
			this.ResumeLayout(false);

		}

		#endregion

		private GrapeCity.Win.Buttons.GcButton btnPreview;
		private MeisterControls.UserControls.ProductSelect selectProduct1;
		private GrapeCity.Win.Buttons.GcButton btnPreviewYoko;


	}
}
