namespace NutritionPersonalInf.UserControls
{
    partial class PersonalInfo
    {
        /// <summary> 
        /// 必要なデザイナー変数です。 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData1 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData2 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData3 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData4 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData5 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData6 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData1 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData2 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData3 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData4 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData5 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData6 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData7 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData8 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData9 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData10 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData11 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData12 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData7 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData8 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData9 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData10 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData11 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData12 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            this.gcTabControl1 = new GrapeCity.Win.Containers.GcTabControl();
            this.gcTabPage1 = new GrapeCity.Win.Containers.GcTabPage();
            this.infoIntegratedHistory1 = new InfoIntegratedHistory();
            this.gcTabPage2 = new GrapeCity.Win.Containers.GcTabPage();
            this.infoBodyData1 = new InfoBodyData();
            this.gcTabPage3 = new GrapeCity.Win.Containers.GcTabPage();
            this.infoIntakeHistory1 = new InfoIntakeHistory();
            this.gcTabPage4 = new GrapeCity.Win.Containers.GcTabPage();
            this.infoBalance1 = new InfoBalance();
            this.gcTabPage6 = new GrapeCity.Win.Containers.GcTabPage();
            this.infoFlail1 = new InfoFlail();
            this.gcTabPage5 = new GrapeCity.Win.Containers.GcTabPage();
            this.infoInspection1 = new InfoInspection();
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl1)).BeginInit();
            this.gcTabControl1.SuspendLayout();
            this.gcTabPage1.SuspendLayout();
            this.gcTabPage2.SuspendLayout();
            this.gcTabPage3.SuspendLayout();
            this.gcTabPage4.SuspendLayout();
            this.gcTabPage6.SuspendLayout();
            this.gcTabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcTabControl1
            // 
            this.gcTabControl1.Appearance = GrapeCity.Win.Containers.TabAppearance.Flat;
            this.gcTabControl1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.gcTabControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcTabControl1.Flat = true;
            this.gcTabControl1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabControl1.HotTrack = true;
            this.gcTabControl1.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Highlight;
            this.gcTabControl1.Location = new System.Drawing.Point(0, 0);
            this.gcTabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.gcTabControl1.Name = "gcTabControl1";
            this.gcTabControl1.NavigatorStyle = new GrapeCity.Win.Containers.NavigatorStyle(System.Drawing.Color.Empty, System.Drawing.Color.Empty, ((GrapeCity.Win.Containers.VisualStyle)(((GrapeCity.Win.Containers.VisualStyle.Custom | GrapeCity.Win.Containers.VisualStyle.Office2007)
                        | GrapeCity.Win.Containers.VisualStyle.Office2010))), ((GrapeCity.Win.Containers.TabNavigatorType)(((GrapeCity.Win.Containers.TabNavigatorType.RightArrow | GrapeCity.Win.Containers.TabNavigatorType.ContextMenu)
                        | GrapeCity.Win.Containers.TabNavigatorType.DropDown))), new System.Drawing.Size(0, 0), "", "", "", "");
            this.gcTabControl1.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.PaleTurquoise, System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.Default, GrapeCity.Win.Common.TextHAlign.Default, GrapeCity.Win.Common.TextVAlign.Default, GrapeCity.Win.Common.ImageAlign.Default, GrapeCity.Win.Common.TextWrapMode.Default, GrapeCity.Win.Common.EllipsisMode.Default, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gcTabControl1.ShowFocus = false;
            this.gcTabControl1.Size = new System.Drawing.Size(420, 597);
            this.gcTabControl1.TabIndex = 1;
            this.gcTabControl1.TabPages.Add(this.gcTabPage1);
            this.gcTabControl1.TabPages.Add(this.gcTabPage2);
            this.gcTabControl1.TabPages.Add(this.gcTabPage3);
            this.gcTabControl1.TabPages.Add(this.gcTabPage4);
            this.gcTabControl1.TabPages.Add(this.gcTabPage6);
            this.gcTabControl1.TabPages.Add(this.gcTabPage5);
            this.gcTabControl1.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.SkyBlue, System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.Default, GrapeCity.Win.Common.TextHAlign.Default, GrapeCity.Win.Common.TextVAlign.Default, GrapeCity.Win.Common.ImageAlign.Default, GrapeCity.Win.Common.TextWrapMode.Default, GrapeCity.Win.Common.EllipsisMode.Default, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gcTabControl1.TransparentBackground = true;
            // 
            // gcTabPage1
            // 
            this.gcTabPage1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.gcTabPage1.Controls.Add(this.infoIntegratedHistory1);
            this.gcTabPage1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabPage1.Location = new System.Drawing.Point(4, 23);
            this.gcTabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcTabPage1.Name = "gcTabPage1";
            this.gcTabPage1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcTabPage1.Size = new System.Drawing.Size(412, 570);
            this.gcTabPage1.TabIndex = 0;
            this.gcTabPage1.Text = "総合履歴";
            this.gcTabPage1.UseVisualStyleBackColor = true;
            // 
            // infoIntegratedHistory1
            // 
            this.infoIntegratedHistory1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.infoIntegratedHistory1.int個人情報データID = -1;
            this.infoIntegratedHistory1.IsLoad = false;
            this.infoIntegratedHistory1.Location = new System.Drawing.Point(8, 3);
            this.infoIntegratedHistory1.Name = "infoIntegratedHistory1";
            this.infoIntegratedHistory1.Size = new System.Drawing.Size(404, 550);
            this.infoIntegratedHistory1.TabIndex = 0;
            // 
            // gcTabPage2
            // 
            this.gcTabPage2.BackColor = System.Drawing.Color.PaleTurquoise;
            this.gcTabPage2.Controls.Add(this.infoBodyData1);
            this.gcTabPage2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabPage2.Location = new System.Drawing.Point(4, 23);
            this.gcTabPage2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcTabPage2.Name = "gcTabPage2";
            this.gcTabPage2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcTabPage2.Size = new System.Drawing.Size(412, 570);
            this.gcTabPage2.TabIndex = 1;
            this.gcTabPage2.Text = "身体履歴";
            this.gcTabPage2.UseVisualStyleBackColor = true;
            // 
            // infoBodyData1
            // 
            this.infoBodyData1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.infoBodyData1.int個人情報データID = -1;
            this.infoBodyData1.IsLoad = false;
            this.infoBodyData1.Location = new System.Drawing.Point(14, 5);
            this.infoBodyData1.Name = "infoBodyData1";
            this.infoBodyData1.Size = new System.Drawing.Size(395, 543);
            this.infoBodyData1.TabIndex = 0;
            // 
            // gcTabPage3
            // 
            this.gcTabPage3.BackColor = System.Drawing.Color.PaleTurquoise;
            this.gcTabPage3.Controls.Add(this.infoIntakeHistory1);
            this.gcTabPage3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabPage3.Location = new System.Drawing.Point(4, 23);
            this.gcTabPage3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcTabPage3.Name = "gcTabPage3";
            this.gcTabPage3.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcTabPage3.Size = new System.Drawing.Size(412, 570);
            this.gcTabPage3.TabIndex = 2;
            this.gcTabPage3.Text = "献立履歴";
            this.gcTabPage3.UseVisualStyleBackColor = true;
            // 
            // infoIntakeHistory1
            // 
            this.infoIntakeHistory1.int個人情報データID = -1;
            this.infoIntakeHistory1.Location = new System.Drawing.Point(10, 5);
            this.infoIntakeHistory1.Name = "infoIntakeHistory1";
            this.infoIntakeHistory1.Size = new System.Drawing.Size(400, 545);
            this.infoIntakeHistory1.TabIndex = 0;
            // 
            // gcTabPage4
            // 
            this.gcTabPage4.BackColor = System.Drawing.Color.PaleTurquoise;
            this.gcTabPage4.Controls.Add(this.infoBalance1);
            this.gcTabPage4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabPage4.Location = new System.Drawing.Point(4, 23);
            this.gcTabPage4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcTabPage4.Name = "gcTabPage4";
            this.gcTabPage4.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcTabPage4.Size = new System.Drawing.Size(412, 570);
            this.gcTabPage4.TabIndex = 3;
            this.gcTabPage4.Text = "バランス";
            this.gcTabPage4.UseVisualStyleBackColor = true;
            // 
            // infoBalance1
            // 
            this.infoBalance1.EiyoTargetData = null;
            this.infoBalance1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.infoBalance1.Instruction = 0;
            this.infoBalance1.int労作 = 1;
            this.infoBalance1.int妊婦加算 = 0;
            this.infoBalance1.int履歴データID = 0;
            this.infoBalance1.int年齢 = 30;
            this.infoBalance1.int性別 = 1;
            this.infoBalance1.IsLoad = false;
            this.infoBalance1.Location = new System.Drawing.Point(3, 2);
            this.infoBalance1.MDayId = 0;
            this.infoBalance1.MokuhyoAllSet = false;
            this.infoBalance1.MokuhyouData = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData[] {
        personalBalanceMokuhyouData1,
        personalBalanceMokuhyouData2,
        personalBalanceMokuhyouData3,
        personalBalanceMokuhyouData4,
        personalBalanceMokuhyouData5,
        personalBalanceMokuhyouData6};
            this.infoBalance1.Name = "infoBalance1";
            this.infoBalance1.SelectData = new NutritionPersonalInf.BObject.PersonalBalanceSelectData[] {
        personalBalanceSelectData1,
        personalBalanceSelectData2,
        personalBalanceSelectData3,
        personalBalanceSelectData4,
        personalBalanceSelectData5,
        personalBalanceSelectData6};
            this.infoBalance1.Size = new System.Drawing.Size(412, 636);
            this.infoBalance1.TabIndex = 0;
            this.infoBalance1.YakusokuData = null;
            // 
            // gcTabPage6
            // 
            this.gcTabPage6.Controls.Add(this.infoFlail1);
            this.gcTabPage6.Location = new System.Drawing.Point(4, 23);
            this.gcTabPage6.Name = "gcTabPage6";
            this.gcTabPage6.Size = new System.Drawing.Size(412, 570);
            this.gcTabPage6.TabIndex = 5;
            this.gcTabPage6.Text = "フレイル";
            this.gcTabPage6.UseVisualStyleBackColor = true;
            // 
            // infoFlail1
            // 
            this.infoFlail1.ActevDayId = 0;
            this.infoFlail1.EiyoTargetData = null;
            this.infoFlail1.foodAminoIngredient = null;
            this.infoFlail1.foodCarIngredient = null;
            this.infoFlail1.foodFattyIngredient = null;
            this.infoFlail1.SetfoodTomatoIngredient(null, null);
            this.infoFlail1.GAge = 0;
            this.infoFlail1.GAlbumin = 0D;
            this.infoFlail1.GCholesterol = 0D;
            this.infoFlail1.GHemoglobin = 0D;
            this.infoFlail1.GRousa = 0;
            this.infoFlail1.GSex = 0;
            this.infoFlail1.Instruction = 0;
            this.infoFlail1.int個人情報データID = -1;
            this.infoFlail1.int履歴データID = 0;
            this.infoFlail1.IsLoad = false;
            this.infoFlail1.IsLoad00 = false;
            this.infoFlail1.Location = new System.Drawing.Point(0, 3);
            this.infoFlail1.MDayId = 0;
            this.infoFlail1.MokuhyoAllSet = false;
            this.infoFlail1.MokuhyouData = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData[] {
        personalBalanceMokuhyouData7,
        personalBalanceMokuhyouData8,
        personalBalanceMokuhyouData9,
        personalBalanceMokuhyouData10,
        personalBalanceMokuhyouData11,
        personalBalanceMokuhyouData12};
            this.infoFlail1.Name = "infoFlail1";
            this.infoFlail1.PersonalKbn = false;
            this.infoFlail1.SelectData = new NutritionPersonalInf.BObject.PersonalBalanceSelectData[] {
        personalBalanceSelectData7,
        personalBalanceSelectData8,
        personalBalanceSelectData9,
        personalBalanceSelectData10,
        personalBalanceSelectData11,
        personalBalanceSelectData12};
            this.infoFlail1.Size = new System.Drawing.Size(414, 647);
            this.infoFlail1.TabIndex = 0;
            this.infoFlail1.YakusokuData = null;
            // 
            // gcTabPage5
            // 
            this.gcTabPage5.BackColor = System.Drawing.Color.PaleTurquoise;
            this.gcTabPage5.Controls.Add(this.infoInspection1);
            this.gcTabPage5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabPage5.Location = new System.Drawing.Point(4, 23);
            this.gcTabPage5.Name = "gcTabPage5";
            this.gcTabPage5.Size = new System.Drawing.Size(412, 570);
            this.gcTabPage5.TabIndex = 4;
            this.gcTabPage5.Text = "検査値";
            this.gcTabPage5.UseVisualStyleBackColor = true;
            // 
            // infoInspection1
            // 
            this.infoInspection1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.infoInspection1.int履歴データID = -1;
            this.infoInspection1.IsLoad = false;
            this.infoInspection1.Location = new System.Drawing.Point(10, 3);
            this.infoInspection1.Name = "infoInspection1";
            this.infoInspection1.Size = new System.Drawing.Size(406, 543);
            this.infoInspection1.TabIndex = 0;
            // 
            // PersonalInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcTabControl1);
            this.Name = "PersonalInfo";
            this.Size = new System.Drawing.Size(425, 596);
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl1)).EndInit();
            this.gcTabControl1.ResumeLayout(false);
            this.gcTabPage1.ResumeLayout(false);
            this.gcTabPage2.ResumeLayout(false);
            this.gcTabPage3.ResumeLayout(false);
            this.gcTabPage4.ResumeLayout(false);
            this.gcTabPage6.ResumeLayout(false);
            this.gcTabPage5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GrapeCity.Win.Containers.GcTabControl gcTabControl1;
        private GrapeCity.Win.Containers.GcTabPage gcTabPage1;
        private GrapeCity.Win.Containers.GcTabPage gcTabPage2;
        private GrapeCity.Win.Containers.GcTabPage gcTabPage3;
        private GrapeCity.Win.Containers.GcTabPage gcTabPage4;
        private GrapeCity.Win.Containers.GcTabPage gcTabPage5;
        private InfoInspection infoInspection1;
        private InfoBodyData infoBodyData1;
        private InfoIntegratedHistory infoIntegratedHistory1;
        private InfoIntakeHistory infoIntakeHistory1;
        private InfoBalance infoBalance1;
        private GrapeCity.Win.Containers.GcTabPage gcTabPage6;
        private InfoFlail infoFlail1;
    }
}
