using C1.Win.C1FlexGrid;
using GrapeCity.Win.Containers;
using GrapeCity.Win.Editors;
using NutritionCSV;
using NutritionControls.UserControls;
using NutritionManagement.Properties;
using NutritionMenuExpand;
using NutritionMenuExpand.UserControls;
using NutritionOrder.UserControls;
using NutritionPersonalInf.UserControls;
using NutritionPrint;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NutritionManagement.Forms
{
	partial class NutritionMain
	{
		/// <summary>
		/// 必要なデザイナ変数です。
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

		#region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NutritionMain));
            this.lblMenu01 = new System.Windows.Forms.Label();
            this.gctAllrgey = new GrapeCity.Win.Containers.GcTabControl();
            this.tbpPMenuCreate = new GrapeCity.Win.Containers.GcTabPage();
            this.btnCopy2 = new System.Windows.Forms.Button();
            this.btnFunction = new System.Windows.Forms.Button();
            this.btnCost = new System.Windows.Forms.Button();
            this.btnItemSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnDay = new System.Windows.Forms.Button();
            this.btnMeal = new System.Windows.Forms.Button();
            this.btnItem = new System.Windows.Forms.Button();
            this.ingradientGrids1 = new NutritionControls.UserControls.IngradientGrids();
            this.foodMenuPlannerItem1 = new NutritionControls.UserControls.FoodMenuPlannerItem();
            this.foodMenuPlannerDay1 = new NutritionControls.UserControls.FoodMenuPlannerDay();
            this.foodMenuPlannerMeal1 = new NutritionControls.UserControls.FoodMenuPlannerMeal();
            this.tabPMaster = new GrapeCity.Win.Containers.GcTabPage();
            this.lblOptionCheck = new System.Windows.Forms.Label();
            this.gctMaster = new GrapeCity.Win.Containers.GcTabControl();
            this.tbpVariousSetting = new GrapeCity.Win.Containers.GcTabPage();
            this.variousSetting1 = new NutritionControls.UserControls.VariousSetting();
            this.tbpAddFood = new GrapeCity.Win.Containers.GcTabPage();
            this.foodManagement1 = new NutritionControls.UserControls.FoodManagement();
            this.tbpSetFood = new GrapeCity.Win.Containers.GcTabPage();
            this.foodSetting1 = new NutritionControls.UserControls.FoodSetting();
            this.gcTabPage2 = new GrapeCity.Win.Containers.GcTabPage();
            this.nutritionCSVcontrol1 = new NutritionCSV.NutritionCSVcontrol();
            this.tbpFoodUnitSetting = new GrapeCity.Win.Containers.GcTabPage();
            this.foodUnitSetting1 = new NutritionControls.UserControls.FoodUnitSetting();
            this.tbpFoodKbnSetting = new GrapeCity.Win.Containers.GcTabPage();
            this.foodKbnSetting1 = new NutritionControls.UserControls.FoodKbnSetting();
            this.tbpFoodGuideSettings = new GrapeCity.Win.Containers.GcTabPage();
            this.foodGuideSTSetting1 = new NutritionControls.UserControls.FoodGuideSetting();
            this.tbpFoodBaranseSettings = new GrapeCity.Win.Containers.GcTabPage();
            this.foodBalanceSet1 = new NutritionControls.UserControls.FoodBalanceSet();
            this.tbpFlailTarget = new GrapeCity.Win.Containers.GcTabPage();
            this.flailSet1 = new NutritionControls.UserControls.FlailSet();
            this.tbpItemAllDeleteSettings = new GrapeCity.Win.Containers.GcTabPage();
            this.itemAllDelete1 = new NutritionControls.UserControls.ItemAllDelete();
            this.tbpKbnGroupMoku = new GrapeCity.Win.Containers.GcTabPage();
            this.itemKindSet1 = new NutritionControls.UserControls.ItemKindSet();
            this.tbpPPrint = new GrapeCity.Win.Containers.GcTabPage();
            this.nutritionPrint1 = new NutritionPrint.NutritionPrint();
            this.tbpPersonalInf = new GrapeCity.Win.Containers.GcTabPage();
            this.btnPersonal04 = new System.Windows.Forms.Button();
            this.btnPersonal03 = new System.Windows.Forms.Button();
            this.btnPersonal02 = new System.Windows.Forms.Button();
            this.btnPersonal01 = new System.Windows.Forms.Button();
            this.gctPersonalInfo = new GrapeCity.Win.Containers.GcTabControl();
            this.tbpPersonalRecord = new GrapeCity.Win.Containers.GcTabPage();
            this.personalInfo1 = new NutritionPersonalInf.UserControls.PersonalInfo();
            this.personalRecord1 = new NutritionPersonalInf.UserControls.PersonalRecord();
            this.tbpPersonalHistory = new GrapeCity.Win.Containers.GcTabPage();
            this.personalAllHistory1 = new NutritionPersonalInf.UserControls.PersonalAllHistory();
            this.tbpPersonalReport = new GrapeCity.Win.Containers.GcTabPage();
            this.personalReport1 = new NutritionPersonalInf.UserControls.PersonalReport();
            this.tbpPersonalPrint = new GrapeCity.Win.Containers.GcTabPage();
            this.personalPrint1 = new NutritionPersonalInf.UserControls.PersonalPrint();
            this.tbpPStatistics = new GrapeCity.Win.Containers.GcTabPage();
            this.gctStatistics = new GrapeCity.Win.Containers.GcTabControl();
            this.tbpStatisticsTool = new GrapeCity.Win.Containers.GcTabPage();
            this.nutritionStatisticsTool1 = new NutritionStatistics.NutritionStatisticsTool();
            this.tbpPOrder = new GrapeCity.Win.Containers.GcTabPage();
            this.gctOrder = new GrapeCity.Win.Containers.GcTabControl();
            this.tbpOrder = new GrapeCity.Win.Containers.GcTabPage();
            this.nutritionOrder1 = new NutritionOrder.UserControls.NutritionOrder();
            this.tbpOrderPrint = new GrapeCity.Win.Containers.GcTabPage();
            this.orderPrint1 = new NutritionOrder.UserControls.OrderPrint();
            this.tbpOrderHistory = new GrapeCity.Win.Containers.GcTabPage();
            this.nutritionOrderHistory1 = new NutritionOrder.UserControls.NutritionOrderHistory();
            this.tbpOrderInfo = new GrapeCity.Win.Containers.GcTabPage();
            this.orderSetting1 = new NutritionOrder.UserControls.OrderSetting();
            this.tbpOrderInfo2 = new GrapeCity.Win.Containers.GcTabPage();
            this.orderCompany1 = new NutritionOrder.UserControls.OrderCompany();
            this.tbpOrderInfo3 = new GrapeCity.Win.Containers.GcTabPage();
            this.orderSettingMaster1 = new NutritionOrder.UserControls.OrderSettingMaster();
            this.gcTabPage1 = new GrapeCity.Win.Containers.GcTabPage();
            this.gcTabControl1 = new GrapeCity.Win.Containers.GcTabControl();
            this.gcTabPage3 = new GrapeCity.Win.Containers.GcTabPage();
            this.menuExpandPrint1 = new NutritionMenuExpand.UserControls.MenuExpandPrint();
            this.gcTabPage4 = new GrapeCity.Win.Containers.GcTabPage();
            this.menuExpandSet1 = new NutritionMenuExpand.UserControls.MenuExpandSet();
            this.gcTabPage5 = new GrapeCity.Win.Containers.GcTabPage();
            this.gcTabAllgey = new GrapeCity.Win.Containers.GcTabControl();
            this.gcTabPage6 = new GrapeCity.Win.Containers.GcTabPage();
            this.allergyFoodMnt1 = new NutritionControls.UserControls.AllergyFoodMnt();
            this.gcTabPage9 = new GrapeCity.Win.Containers.GcTabPage();
            this.AllergyKobetuSet1 = new NutritionControls.UserControls.AllergyKobetuSet();
            this.gcTabPage10 = new GrapeCity.Win.Containers.GcTabPage();
            this.allergyMst1 = new NutritionControls.UserControls.AllergyMst();
            this.gcTabPage11 = new GrapeCity.Win.Containers.GcTabPage();
            this.allergyPrint1 = new NutritionAllergyInf.UserControls.AllergyPrint();
            this.gcTabPage17 = new GrapeCity.Win.Containers.GcTabPage();
            this.gcTabWeekMenu = new GrapeCity.Win.Containers.GcTabControl();
            this.gcTabWeekSet = new GrapeCity.Win.Containers.GcTabPage();
            this.weekMenuSet1 = new NutritionWeekMenu.UserControls.WeekMenuSet();
            this.gcTabWeekGroup = new GrapeCity.Win.Containers.GcTabPage();
            this.weekMenuGroup1 = new NutritionWeekMenu.UserControls.WeekMenuGroup();
            this.gcTabWeekPrint = new GrapeCity.Win.Containers.GcTabPage();
            this.weekMenuPrint1 = new NutritionWeekMenu.UserControls.WeekMenuPrint();
            this.menuExpandSeting3 = new NutritionMenuExpand.MenuExpandSeting();
            this.btnBackUp = new System.Windows.Forms.Button();
            this.btnRecovery = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabFileInputOutput = new GrapeCity.Win.Containers.GcTabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.tbpPersonalStatistics = new GrapeCity.Win.Containers.GcTabPage();
            this.menuExpandSeting = new NutritionMenuExpand.MenuExpandSeting();
            this.nutritionStatisticsTool2 = new NutritionStatistics.NutritionStatisticsTool();
            this.btnCopy = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCopySet = new System.Windows.Forms.Button();
            this.gcTabControl2 = new GrapeCity.Win.Containers.GcTabControl();
            this.gcTabPage7 = new GrapeCity.Win.Containers.GcTabPage();
            this.menuExpandPrint2 = new NutritionMenuExpand.UserControls.MenuExpandPrint();
            this.gcTabPage8 = new GrapeCity.Win.Containers.GcTabPage();
            this.menuExpandSet2 = new NutritionMenuExpand.UserControls.MenuExpandSet();
            this.gctCommon = new GrapeCity.Win.Containers.GcTabControl();
            this.gcTabControl3 = new GrapeCity.Win.Containers.GcTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.gctAllrgey)).BeginInit();
            this.gctAllrgey.SuspendLayout();
            this.tbpPMenuCreate.SuspendLayout();
            this.tabPMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gctMaster)).BeginInit();
            this.gctMaster.SuspendLayout();
            this.tbpVariousSetting.SuspendLayout();
            this.tbpAddFood.SuspendLayout();
            this.tbpSetFood.SuspendLayout();
            this.gcTabPage2.SuspendLayout();
            this.tbpFoodUnitSetting.SuspendLayout();
            this.tbpFoodKbnSetting.SuspendLayout();
            this.tbpFoodGuideSettings.SuspendLayout();
            this.tbpFoodBaranseSettings.SuspendLayout();
            this.tbpFlailTarget.SuspendLayout();
            this.tbpItemAllDeleteSettings.SuspendLayout();
            this.tbpKbnGroupMoku.SuspendLayout();
            this.tbpPPrint.SuspendLayout();
            this.tbpPersonalInf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gctPersonalInfo)).BeginInit();
            this.gctPersonalInfo.SuspendLayout();
            this.tbpPersonalRecord.SuspendLayout();
            this.tbpPersonalHistory.SuspendLayout();
            this.tbpPersonalReport.SuspendLayout();
            this.tbpPersonalPrint.SuspendLayout();
            this.tbpPStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gctStatistics)).BeginInit();
            this.gctStatistics.SuspendLayout();
            this.tbpStatisticsTool.SuspendLayout();
            this.tbpPOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gctOrder)).BeginInit();
            this.gctOrder.SuspendLayout();
            this.tbpOrder.SuspendLayout();
            this.tbpOrderPrint.SuspendLayout();
            this.tbpOrderHistory.SuspendLayout();
            this.tbpOrderInfo.SuspendLayout();
            this.tbpOrderInfo2.SuspendLayout();
            this.tbpOrderInfo3.SuspendLayout();
            this.gcTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl1)).BeginInit();
            this.gcTabControl1.SuspendLayout();
            this.gcTabPage3.SuspendLayout();
            this.gcTabPage4.SuspendLayout();
            this.gcTabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTabAllgey)).BeginInit();
            this.gcTabAllgey.SuspendLayout();
            this.gcTabPage6.SuspendLayout();
            this.gcTabPage9.SuspendLayout();
            this.gcTabPage10.SuspendLayout();
            this.gcTabPage11.SuspendLayout();
            this.gcTabPage17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTabWeekMenu)).BeginInit();
            this.gcTabWeekMenu.SuspendLayout();
            this.gcTabWeekSet.SuspendLayout();
            this.gcTabWeekGroup.SuspendLayout();
            this.gcTabWeekPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl2)).BeginInit();
            this.gcTabControl2.SuspendLayout();
            this.gcTabPage7.SuspendLayout();
            this.gcTabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gctCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl3)).BeginInit();
            this.SuspendLayout();
            this.lblMenu01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(194)))), ((int)(((byte)(1)))));
            this.lblMenu01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMenu01.Location = new System.Drawing.Point(323, 15);
            this.lblMenu01.Name = "lblMenu01";
            this.lblMenu01.Size = new System.Drawing.Size(12, 14);
            this.lblMenu01.TabIndex = 0;
            this.lblMenu01.Tag = "献立作成";
            this.lblMenu01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gctAllrgey
            // 
            this.gctAllrgey.Appearance = GrapeCity.Win.Containers.TabAppearance.Seven;
            this.gctAllrgey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gctAllrgey.Cursor = System.Windows.Forms.Cursors.Default;
            this.gctAllrgey.Flat = true;
            this.gctAllrgey.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12.5F);
            this.gctAllrgey.HotTrack = true;
            this.gctAllrgey.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Front;
            this.gctAllrgey.Location = new System.Drawing.Point(4, 12);
            this.gctAllrgey.Name = "gctAllrgey";
            this.gctAllrgey.Padding = new System.Drawing.Point(0, 3);
            this.gctAllrgey.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(217, 249, 179), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gctAllrgey.ShowFocus = false;
            this.gctAllrgey.Size = new System.Drawing.Size(1240, 694);
            this.gctAllrgey.TabIndentation = 7;
            this.gctAllrgey.TabIndex = 8;
            this.gctAllrgey.TabPages.Add(this.tbpPMenuCreate);
            this.gctAllrgey.TabPages.Add(this.tabPMaster);
            this.gctAllrgey.TabPages.Add(this.tbpPPrint);
            this.gctAllrgey.TabPages.Add(this.tbpPersonalInf);
            this.gctAllrgey.TabPages.Add(this.tbpPStatistics);
            this.gctAllrgey.TabPages.Add(this.tbpPOrder);
            this.gctAllrgey.TabPages.Add(this.gcTabPage1);
            this.gctAllrgey.TabPages.Add(this.gcTabPage5);
            this.gctAllrgey.TabPages.Add(this.gcTabPage17);
            this.gctAllrgey.TabSpace = 7;
            this.gctAllrgey.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(104, 221, 98), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(126, 25), new System.Drawing.Size(0, 0));
            this.gctAllrgey.SelectedIndexChanged += new System.EventHandler(this.gctCommon_SelectedIndexChanged);
            // 
            // tbpPMenuCreate
            // 
            this.tbpPMenuCreate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.tbpPMenuCreate.Controls.Add(this.btnCopy2);
            this.tbpPMenuCreate.Controls.Add(this.btnFunction);
            this.tbpPMenuCreate.Controls.Add(this.btnCost);
            this.tbpPMenuCreate.Controls.Add(this.btnItemSave);
            this.tbpPMenuCreate.Controls.Add(this.btnDelete);
            this.tbpPMenuCreate.Controls.Add(this.label4);
            this.tbpPMenuCreate.Controls.Add(this.label3);
            this.tbpPMenuCreate.Controls.Add(this.label2);
            this.tbpPMenuCreate.Controls.Add(this.label15);
            this.tbpPMenuCreate.Controls.Add(this.btnRegister);
            this.tbpPMenuCreate.Controls.Add(this.btnClear);
            this.tbpPMenuCreate.Controls.Add(this.btnSearch);
            this.tbpPMenuCreate.Controls.Add(this.btnDay);
            this.tbpPMenuCreate.Controls.Add(this.btnMeal);
            this.tbpPMenuCreate.Controls.Add(this.btnItem);
            this.tbpPMenuCreate.Controls.Add(this.ingradientGrids1);
            this.tbpPMenuCreate.Controls.Add(this.foodMenuPlannerItem1);
            this.tbpPMenuCreate.Controls.Add(this.foodMenuPlannerDay1);
            this.tbpPMenuCreate.Controls.Add(this.foodMenuPlannerMeal1);
            this.tbpPMenuCreate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpPMenuCreate.Location = new System.Drawing.Point(4, 28);
            this.tbpPMenuCreate.Name = "tbpPMenuCreate";
            this.tbpPMenuCreate.Size = new System.Drawing.Size(1232, 662);
            this.tbpPMenuCreate.TabIndex = 0;
            this.tbpPMenuCreate.Text = "\u3000献立作成\u3000";
            // 
            // btnCopy2
            // 
            this.btnCopy2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCopy2.BackgroundImage = global::NutritionManagement.Properties.Resources.コピー1;
            this.btnCopy2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCopy2.Enabled = false;
            this.btnCopy2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCopy2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCopy2.Location = new System.Drawing.Point(323, 15);
            this.btnCopy2.Name = "btnCopy2";
            this.btnCopy2.Size = new System.Drawing.Size(26, 26);
            this.btnCopy2.TabIndex = 107;
            this.btnCopy2.UseVisualStyleBackColor = false;
            this.btnCopy2.Visible = false;
            this.btnCopy2.Click += new System.EventHandler(this.btnCopy2_Click);
            // 
            // btnFunction
            // 
            this.btnFunction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnFunction.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFunction.Location = new System.Drawing.Point(364, 15);
            this.btnFunction.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFunction.Name = "btnFunction";
            this.btnFunction.Size = new System.Drawing.Size(51, 26);
            this.btnFunction.TabIndex = 104;
            this.btnFunction.Text = "機能";
            this.btnFunction.UseVisualStyleBackColor = false;
            this.btnFunction.Visible = false;
            this.btnFunction.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // btnCost
            // 
            this.btnCost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnCost.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCost.Location = new System.Drawing.Point(422, 15);
            this.btnCost.Name = "btnCost";
            this.btnCost.Size = new System.Drawing.Size(72, 26);
            this.btnCost.TabIndex = 103;
            this.btnCost.Text = "原価計算";
            this.btnCost.UseVisualStyleBackColor = false;
            this.btnCost.Visible = false;
            this.btnCost.Click += new System.EventHandler(this.btnCost_Click);
            // 
            // btnItemSave
            // 
            this.btnItemSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnItemSave.BackgroundImage = global::NutritionManagement.Properties.Resources.ItemSave;
            this.btnItemSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnItemSave.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnItemSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnItemSave.Location = new System.Drawing.Point(315, 15);
            this.btnItemSave.Name = "btnItemSave";
            this.btnItemSave.Size = new System.Drawing.Size(28, 26);
            this.btnItemSave.TabIndex = 105;
            this.btnItemSave.UseVisualStyleBackColor = false;
            this.btnItemSave.Click += new System.EventHandler(this.btnItemSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(106)))), ((int)(((byte)(253)))));
            this.btnDelete.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnDelete.Location = new System.Drawing.Point(499, 15);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(139, 26);
            this.btnDelete.TabIndex = 102;
            this.btnDelete.Text = "データベースから削除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(521, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(333, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 50;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(198, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 49;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(438, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0, 13);
            this.label15.TabIndex = 46;
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnRegister.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRegister.Location = new System.Drawing.Point(653, 15);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(65, 26);
            this.btnRegister.TabIndex = 3;
            this.btnRegister.Text = "登録";
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnClear.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnClear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClear.Location = new System.Drawing.Point(724, 15);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(65, 26);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSearch.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch.Location = new System.Drawing.Point(250, 15);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(58, 26);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDay
            // 
            this.btnDay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDay.Location = new System.Drawing.Point(163, 15);
            this.btnDay.Name = "btnDay";
            this.btnDay.Size = new System.Drawing.Size(65, 26);
            this.btnDay.TabIndex = 7;
            this.btnDay.Text = "一日";
            this.btnDay.UseVisualStyleBackColor = false;
            this.btnDay.Click += new System.EventHandler(this.btnDay_Click);
            // 
            // btnMeal
            // 
            this.btnMeal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnMeal.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnMeal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMeal.Location = new System.Drawing.Point(90, 15);
            this.btnMeal.Name = "btnMeal";
            this.btnMeal.Size = new System.Drawing.Size(65, 26);
            this.btnMeal.TabIndex = 6;
            this.btnMeal.Text = "一食";
            this.btnMeal.UseVisualStyleBackColor = false;
            this.btnMeal.Click += new System.EventHandler(this.btnMeal_Click);
            // 
            // btnItem
            // 
            this.btnItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnItem.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnItem.Location = new System.Drawing.Point(18, 15);
            this.btnItem.Name = "btnItem";
            this.btnItem.Size = new System.Drawing.Size(65, 26);
            this.btnItem.TabIndex = 5;
            this.btnItem.Text = "一品";
            this.btnItem.UseVisualStyleBackColor = false;
            this.btnItem.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // ingradientGrids1
            // 
            this.ingradientGrids1.BalansGroupCode = 0;
            this.ingradientGrids1.DayMeterial = null;
            this.ingradientGrids1.Display_Menu = "";
            this.ingradientGrids1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            NutritionService.BObject.FoodIngredientAmino foodIngredientAmino1 = new NutritionService.BObject.FoodIngredientAmino();
            foodIngredientAmino1.Alanine = 0D;
            foodIngredientAmino1.AminoAcidProtein = 0D;
            foodIngredientAmino1.AminoAcidTotal = 0D;
            foodIngredientAmino1.Ammonia = 0D;
            foodIngredientAmino1.Arginine = 0D;
            foodIngredientAmino1.AromaticAminoAcidTotal = 0D;
            foodIngredientAmino1.AsparticAcid = 0D;
            foodIngredientAmino1.Ceric = 0D;
            foodIngredientAmino1.Cysteine = 0D;
            foodIngredientAmino1.FoodID = 0;
            foodIngredientAmino1.GlutamicAcid = 0D;
            foodIngredientAmino1.Glycine = 0D;
            foodIngredientAmino1.Histidine = 0D;
            foodIngredientAmino1.Hydroxyproline = 0D;
            foodIngredientAmino1.ID = 0;
            foodIngredientAmino1.Isoleucine = 0D;
            foodIngredientAmino1.Leucine = 0D;
            foodIngredientAmino1.Lysine = 0D;
            foodIngredientAmino1.Methionine = 0D;
            foodIngredientAmino1.Moisture = 0D;
            foodIngredientAmino1.OldFoodNumber = "";
            foodIngredientAmino1.Phenylalanine = 0D;
            foodIngredientAmino1.Proline = 0D;
            foodIngredientAmino1.Protein = 0D;
            foodIngredientAmino1.SulfurAminoAcidTotal = 0D;
            foodIngredientAmino1.SurplusAmmonia = 0D;
            foodIngredientAmino1.Threonine = 0D;
            foodIngredientAmino1.Thyrosin = 0D;
            foodIngredientAmino1.Triptophan = 0D;
            foodIngredientAmino1.Valine = 0D;
            this.ingradientGrids1.IngredientAmino = foodIngredientAmino1;
            NutritionService.BObject.FoodIngredientCar foodIngredientCar1 = new NutritionService.BObject.FoodIngredientCar();
            foodIngredientCar1.Aceac = 0D;
            foodIngredientCar1.Caffac = 0D;
            foodIngredientCar1.Chlrac = 0D;
            foodIngredientCar1.Choavlm = 0D;
            foodIngredientCar1.ChoavlTotal = 0D;
            foodIngredientCar1.Citac = 0D;
            foodIngredientCar1.DietaryFiberGross = 0D;
            foodIngredientCar1.DietaryFiberInsolubility = 0D;
            foodIngredientCar1.Ferac = 0D;
            foodIngredientCar1.FoodID = 0;
            foodIngredientCar1.Forac = 0D;
            foodIngredientCar1.Frus = 0D;
            foodIngredientCar1.Fumac = 0D;
            foodIngredientCar1.Gals = 0D;
            foodIngredientCar1.Gluakac = 0D;
            foodIngredientCar1.Glucac = 0D;
            foodIngredientCar1.Glus = 0D;
            foodIngredientCar1.Glyclac = 0D;
            foodIngredientCar1.HighDietaryFiberWaterSolubility = 0D;
            foodIngredientCar1.ID = 0;
            foodIngredientCar1.Lacac = 0D;
            foodIngredientCar1.Lacs = 0D;
            foodIngredientCar1.LowDietaryFiberWaterSolubility = 0D;
            foodIngredientCar1.Malac = 0D;
            foodIngredientCar1.Malonicac = 0D;
            foodIngredientCar1.Mals = 0D;
            foodIngredientCar1.Mantl = 0D;
            foodIngredientCar1.Nansyoukasei = 0D;
            foodIngredientCar1.OaTotal = 0D;
            foodIngredientCar1.OldFoodNumber = "";
            foodIngredientCar1.Orotic = 0D;
            foodIngredientCar1.Oxalac = 0D;
            foodIngredientCar1.Pchouac = 0D;
            foodIngredientCar1.Pirogurutamin = 0D;
            foodIngredientCar1.Puropion = 0D;
            foodIngredientCar1.Quinac = 0D;
            foodIngredientCar1.Salac = 0D;
            foodIngredientCar1.Sortl = 0D;
            foodIngredientCar1.Starch = 0D;
            foodIngredientCar1.Sucac = 0D;
            foodIngredientCar1.Sucs = 0D;
            foodIngredientCar1.Suiyousei = 0D;
            foodIngredientCar1.Tarac = 0D;
            foodIngredientCar1.Tres = 0D;
            foodIngredientCar1.Water = 0D;
            this.ingradientGrids1.IngredientCar = foodIngredientCar1;
            NutritionService.BObject.FoodIngredientFatty foodIngredientFatty1 = new NutritionService.BObject.FoodIngredientFatty();
            foodIngredientFatty1.Ant150 = 0D;
            foodIngredientFatty1.Ant170 = 0D;
            foodIngredientFatty1.ArachicAcid = 0D;
            foodIngredientFatty1.ArachidonicAcid = 0D;
            foodIngredientFatty1.BehenicAcid = 0D;
            foodIngredientFatty1.ButyricAcid = 0D;
            foodIngredientFatty1.ButyricAcid00 = 0D;
            foodIngredientFatty1.DecanoicAcid = 0D;
            foodIngredientFatty1.DecenoicAcid = 0D;
            foodIngredientFatty1.DocosadienoicAcid = 0D;
            foodIngredientFatty1.DocosahexaenoicAcid = 0D;
            foodIngredientFatty1.DocosapentaenoicAcidn3 = 0D;
            foodIngredientFatty1.DocosapentaenoicAcidn6 = 0D;
            foodIngredientFatty1.DocosatetraenoicAcid = 0D;
            foodIngredientFatty1.DocosenoicAcid = 0D;
            foodIngredientFatty1.F18D1Total = 0D;
            foodIngredientFatty1.Fat = 0D;
            foodIngredientFatty1.FattyAcidMonobalency = 0D;
            foodIngredientFatty1.FattyAcidPolyvalence = 0D;
            foodIngredientFatty1.FattyAcidSaturation = 0D;
            foodIngredientFatty1.FattyTotal = 0D;
            foodIngredientFatty1.FoodID = 0;
            foodIngredientFatty1.HenicosapentaenoicAcidn3 = 0D;
            foodIngredientFatty1.HeptadecanoicAcid = 0D;
            foodIngredientFatty1.HeptadecenoicAcid = 0D;
            foodIngredientFatty1.HeptanoicAcid = 0D;
            foodIngredientFatty1.Heputadekajien = 0D;
            foodIngredientFatty1.HexadecadienoicAcid = 0D;
            foodIngredientFatty1.HexadecatetraenoicAcid = 0D;
            foodIngredientFatty1.Hexadecatrienoicacid = 0D;
            foodIngredientFatty1.HexanoicAcid = 0D;
            foodIngredientFatty1.IcosadienoicAcid = 0D;
            foodIngredientFatty1.IcosapentaenoicAcid = 0D;
            foodIngredientFatty1.IcosatetraenoicAcid = 0D;
            foodIngredientFatty1.IcosatrienoicAcidn3 = 0D;
            foodIngredientFatty1.IcosatrienoicAcidn6 = 0D;
            foodIngredientFatty1.IcosenoicAcid = 0D;
            foodIngredientFatty1.ID = 0;
            foodIngredientFatty1.Iso160 = 0D;
            foodIngredientFatty1.LauricAcid = 0D;
            foodIngredientFatty1.LignocericAcid = 0D;
            foodIngredientFatty1.LinoleicAcid = 0D;
            foodIngredientFatty1.Linolenicacid = 0D;
            foodIngredientFatty1.MyristicAcid = 0D;
            foodIngredientFatty1.MyristoleicAcid = 0D;
            foodIngredientFatty1.N3polyvalent = 0D;
            foodIngredientFatty1.N6polyvalent = 0D;
            foodIngredientFatty1.Octadecadienoic = 0D;
            foodIngredientFatty1.OctadecatetraenoicAcid = 0D;
            foodIngredientFatty1.Octadecatrienoate = 0D;
            foodIngredientFatty1.OctanoicAcid = 0D;
            foodIngredientFatty1.OldFoodNumber = "";
            foodIngredientFatty1.OleicAcid = 0D;
            foodIngredientFatty1.PalmetoleicAcid = 0D;
            foodIngredientFatty1.PalmiticAcid = 0D;
            foodIngredientFatty1.PentaDecanoicAcid = 0D;
            foodIngredientFatty1.PentaDecenoicAcid = 0D;
            foodIngredientFatty1.Shisubakusen = 0D;
            foodIngredientFatty1.StearicAcid = 0D;
            foodIngredientFatty1.TetracosenoicAcid = 0D;
            foodIngredientFatty1.Triacylglycerol = 0D;
            foodIngredientFatty1.TridecanoicAcid = 0D;
            foodIngredientFatty1.UnidentifiedFatty = 0D;
            foodIngredientFatty1.Water = 0D;
            foodIngredientFatty1.ylinolenicAcid = 0D;
            this.ingradientGrids1.IngredientFatty = foodIngredientFatty1;
            NutritionService.BObject.FoodIngredientTomato foodIngredientTomato1 = new NutritionService.BObject.FoodIngredientTomato();
            foodIngredientTomato1.Aceac = 0D;
            foodIngredientTomato1.Alc = 0D;
            foodIngredientTomato1.AminoAcidProtein = 0D;
            foodIngredientTomato1.AnimalProtein = 0D;
            foodIngredientTomato1.ArachidonicAcid = 0D;
            foodIngredientTomato1.Ash = 0D;
            foodIngredientTomato1.BetaCarotinEquivalence = 0D;
            foodIngredientTomato1.Caffn = 0D;
            foodIngredientTomato1.Calcium = 0D;
            foodIngredientTomato1.Calorie = 0D;
            foodIngredientTomato1.CaloriekJ = 0D;
            foodIngredientTomato1.Carbohydrate = 0D;
            foodIngredientTomato1.Carotin = 0D;
            foodIngredientTomato1.CarotinAlpha = 0D;
            foodIngredientTomato1.CarotinBeta = 0D;
            foodIngredientTomato1.CerealsCalorie = 0D;
            foodIngredientTomato1.Choavlm = 0D;
            foodIngredientTomato1.Cholestrol = 0D;
            foodIngredientTomato1.Chromium = 0D;
            foodIngredientTomato1.Comment1 = "";
            foodIngredientTomato1.Comment2 = "";
            foodIngredientTomato1.CookingOil = 0D;
            foodIngredientTomato1.Copper = 0D;
            foodIngredientTomato1.Criptokisantin = 0D;
            foodIngredientTomato1.DietaryFiberGross = 0D;
            foodIngredientTomato1.DietaryFiberInsolubility = 0D;
            foodIngredientTomato1.DocosahexaenoicAcid = 0D;
            foodIngredientTomato1.DocosapentaenoicAcidn3 = 0D;
            foodIngredientTomato1.DocosapentaenoicAcidn6 = 0D;
            foodIngredientTomato1.Fat = 0D;
            foodIngredientTomato1.Flag1 = 0D;
            foodIngredientTomato1.Flag2 = 0D;
            foodIngredientTomato1.Flag3 = 0D;
            foodIngredientTomato1.Flag4 = 0D;
            foodIngredientTomato1.Flag5 = 0D;
            foodIngredientTomato1.FolicAcid = 0D;
            foodIngredientTomato1.FoodGroupID = 0;
            foodIngredientTomato1.FoodID = 0;
            foodIngredientTomato1.FoodKbnID = 0;
            foodIngredientTomato1.GreenAndYellowVegetableFlag = 0D;
            foodIngredientTomato1.HighDietaryFiberWaterSolubility = 0D;
            foodIngredientTomato1.IcosadienoicAcid = 0D;
            foodIngredientTomato1.IcosapentaenoicAcid = 0D;
            foodIngredientTomato1.IcosatetraenoicAcid = 0D;
            foodIngredientTomato1.IcosatrienoicAcidn3 = 0D;
            foodIngredientTomato1.IcosatrienoicAcidn6 = 0D;
            foodIngredientTomato1.ID = 0;
            foodIngredientTomato1.Iodine = 0D;
            foodIngredientTomato1.Iron = 0D;
            foodIngredientTomato1.LinoleicAcid = 0D;
            foodIngredientTomato1.Linolenicacid = 0D;
            foodIngredientTomato1.LowDietaryFiberWaterSolubility = 0D;
            foodIngredientTomato1.Magnesium = 0D;
            foodIngredientTomato1.Manganese = 0D;
            foodIngredientTomato1.Moisture = 0D;
            foodIngredientTomato1.Moriputen = 0D;
            foodIngredientTomato1.Nansyoukasei = 0D;
            foodIngredientTomato1.Niacin = 0D;
            foodIngredientTomato1.NiacinEquivalent = 0D;
            foodIngredientTomato1.Nitra = 0D;
            foodIngredientTomato1.Oa = 0D;
            foodIngredientTomato1.OctadecatetraenoicAcid = 0D;
            foodIngredientTomato1.PantothenicAcid = 0D;
            foodIngredientTomato1.Phosphorus = 0D;
            foodIngredientTomato1.Piochin = 0D;
            foodIngredientTomato1.Polyphent = 0D;
            foodIngredientTomato1.Potassium = 0D;
            foodIngredientTomato1.Protein = 0D;
            foodIngredientTomato1.Retinol = 0D;
            foodIngredientTomato1.RetinolEquivalance = 0D;
            foodIngredientTomato1.SaltSuitableQuantity = 0D;
            foodIngredientTomato1.Sasihikitansui = 0D;
            foodIngredientTomato1.Selenium = 0D;
            foodIngredientTomato1.Situryoutansui = 0D;
            foodIngredientTomato1.Sodium = 0D;
            foodIngredientTomato1.Sugariness = 0D;
            foodIngredientTomato1.Suiyousei = 0D;
            foodIngredientTomato1.Tan = 0D;
            foodIngredientTomato1.Thebrn = 0D;
            foodIngredientTomato1.TocopherolAlpha = 0D;
            foodIngredientTomato1.TocopherolBeta = 0D;
            foodIngredientTomato1.TocopherolDelta = 0D;
            foodIngredientTomato1.TocopherolGamma = 0D;
            foodIngredientTomato1.Toualc = 0D;
            foodIngredientTomato1.Triacylglycerol = 0D;
            foodIngredientTomato1.VitaminB1 = 0D;
            foodIngredientTomato1.VitaminB12 = 0D;
            foodIngredientTomato1.VitaminB2 = 0D;
            foodIngredientTomato1.VitaminB6 = 0D;
            foodIngredientTomato1.VitaminC = 0D;
            foodIngredientTomato1.VitaminD = 0D;
            foodIngredientTomato1.VitaminE = 0D;
            foodIngredientTomato1.VitaminK = 0D;
            foodIngredientTomato1.YlinolenicAcid = 0D;
            foodIngredientTomato1.Zinc = 0D;
            this.ingradientGrids1.IngredientTomato = foodIngredientTomato1;
            this.ingradientGrids1.IsEdit = false;
            this.ingradientGrids1.IsLoad = false;
            this.ingradientGrids1.ItemId = -1;
            this.ingradientGrids1.ItemMeterial = null;
            this.ingradientGrids1.Location = new System.Drawing.Point(807, 10);
            this.ingradientGrids1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ingradientGrids1.MealKobetuAllergyList = null;
            this.ingradientGrids1.MealMessage = "";
            this.ingradientGrids1.MealMeterial = null;
            this.ingradientGrids1.MenuDayId = 0;
            this.ingradientGrids1.MenuItemId = 0;
            this.ingradientGrids1.MenuKbn = 2;
            this.ingradientGrids1.MenuMealId = 0;
            this.ingradientGrids1.MokuGroupCode = 1;
            this.ingradientGrids1.MokuhyoGroupCode = 1;
            this.ingradientGrids1.Name = "ingradientGrids1";
            this.ingradientGrids1.NoOfPerson = -1D;
            this.ingradientGrids1.ScrapFlag = -1;
            this.ingradientGrids1.Size = new System.Drawing.Size(424, 649);
            this.ingradientGrids1.TabIndex = 2;
            this.ingradientGrids1.WeightchangeFlag = 0;
            // 
            // foodMenuPlannerItem1
            // 
            this.foodMenuPlannerItem1.GridRowClicked += new NutritionControls.UserControls.FoodMenuPlannerItem.GridRowClickedEventHandler(this.foodMenuPlannerItem1_GridRowClicked);
            this.foodMenuPlannerItem1.GridItemMenuSelected += new NutritionControls.UserControls.FoodMenuPlannerItem.GridItemMenuSelectedEventHandler(this.foodMenuPlannerItem1_GridItemMenuSelected);
            this.foodMenuPlannerItem1.PictureClicked += new NutritionControls.UserControls.FoodMenuPlannerItem.PictureClickedEventHandler(this.foodMenuPlannerItem1_PictureClicked);
            this.foodMenuPlannerItem1.GridAfterEdit += new NutritionControls.UserControls.FoodMenuPlannerItem.GridAfterEditEventHandler(this.foodMenuPlannerItem1_GridAfterEdit);
            this.foodMenuPlannerItem1.Change += new NutritionControls.UserControls.FoodMenuPlannerItem.ChangeEventHandler(this.foodMenuPlannerItem1_Change);
            this.foodMenuPlannerItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.foodMenuPlannerItem1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.foodMenuPlannerItem1.FoodId = -1;
            this.foodMenuPlannerItem1.GroupCode = "0000";
            this.foodMenuPlannerItem1.ImageName = "Noimage.jpg";
            this.foodMenuPlannerItem1.IsLoad = false;
            this.foodMenuPlannerItem1.ItemMenuId = -1;
            this.foodMenuPlannerItem1.Location = new System.Drawing.Point(0, 40);
            this.foodMenuPlannerItem1.Name = "foodMenuPlannerItem1";
            this.foodMenuPlannerItem1.NoOfPersons = 1D;
            this.foodMenuPlannerItem1.PhotoId = 0;
            this.foodMenuPlannerItem1.ReturnOneItemMenuMeterialMaster = null;
            this.foodMenuPlannerItem1.ScrapageRate = 0;
            this.foodMenuPlannerItem1.Size = new System.Drawing.Size(810, 630);
            this.foodMenuPlannerItem1.TabIndex = 0;
            this.foodMenuPlannerItem1.WeightChangeRate = 2;
            this.foodMenuPlannerItem1.Load += new System.EventHandler(this.foodMenuPlannerItem1_Load);
            // 
            // foodMenuPlannerDay1
            // 
            this.foodMenuPlannerDay1.GridRowClicked += new NutritionControls.UserControls.FoodMenuPlannerDay.GridRowClickedEventHandler(this.foodMenuPlannerDay1_GridRowClicked);
            this.foodMenuPlannerDay1.PictureClicked += new NutritionControls.UserControls.FoodMenuPlannerDay.PictureClickedEventHandler(this.foodMenuPlannerDay1_PictureClicked);
            this.foodMenuPlannerDay1.GridDaySelected += new NutritionControls.UserControls.FoodMenuPlannerDay.GridDaySelectedEventHandler(this.foodMenuPlannerDay1_GridDaySelected);
            this.foodMenuPlannerDay1.GridMealSelected += new NutritionControls.UserControls.FoodMenuPlannerDay.GridMealSelectedEventHandler(this.foodMenuPlannerDay1_GridMealSelected);
            this.foodMenuPlannerDay1.GridItemSelected += new NutritionControls.UserControls.FoodMenuPlannerDay.GridItemSelectedEventHandler(this.foodMenuPlannerDay1_GridItemSelected);
            this.foodMenuPlannerDay1.GridItemMatSelected += new NutritionControls.UserControls.FoodMenuPlannerDay.GridItemMatSelectedEventHandler(this.foodMenuPlannerDay1_GridItemMatSelected);
            this.foodMenuPlannerDay1.GridAfterEdit += new NutritionControls.UserControls.FoodMenuPlannerDay.GridAfterEditEventHandler(this.foodMenuPlannerDay1_GridAfterEdit);
            this.foodMenuPlannerDay1.Change += new NutritionControls.UserControls.FoodMenuPlannerDay.ChangeEventHandler(this.foodMenuPlannerDay1_Change);
            this.foodMenuPlannerDay1.DisplayMenu += new NutritionControls.UserControls.FoodMenuPlannerDay.DisplayMenuEventHandler(this.foodMenuPlannerDay1_Display_Menu);
            this.foodMenuPlannerDay1.AutoScroll = true;
            this.foodMenuPlannerDay1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(243)))), ((int)(((byte)(170)))));
            this.foodMenuPlannerDay1.BalansGroupCode = 0;
            this.foodMenuPlannerDay1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.foodMenuPlannerDay1.FoodId = -1;
            this.foodMenuPlannerDay1.ImageBreakFast = "Noimage.jpg";
            this.foodMenuPlannerDay1.ImageDinner = "Noimage.jpg";
            this.foodMenuPlannerDay1.ImageLunch = "Noimage.jpg";
            this.foodMenuPlannerDay1.ImageSnacks = "Noimage.jpg";
            this.foodMenuPlannerDay1.IsLoad = false;
            this.foodMenuPlannerDay1.ItemMenuDataList = null;
            this.foodMenuPlannerDay1.Location = new System.Drawing.Point(0, 40);
            this.foodMenuPlannerDay1.MenuName = "";
            this.foodMenuPlannerDay1.MokuhyoGroupCode = 1;
            this.foodMenuPlannerDay1.Name = "foodMenuPlannerDay1";
            this.foodMenuPlannerDay1.NoOfPersons = 1D;
            this.foodMenuPlannerDay1.OneDayMenuID = -1;
            this.foodMenuPlannerDay1.PhotoIdBreakFast = 0;
            this.foodMenuPlannerDay1.PhotoIdDinner = 0;
            this.foodMenuPlannerDay1.PhotoIdLunch = 0;
            this.foodMenuPlannerDay1.PhotoIdSnacks = 0;
            this.foodMenuPlannerDay1.ReturnOneItemMenuMeterialMaster = null;
            this.foodMenuPlannerDay1.ScrapageRate = 0;
            this.foodMenuPlannerDay1.Size = new System.Drawing.Size(807, 630);
            this.foodMenuPlannerDay1.TabIndex = 0;
            this.foodMenuPlannerDay1.WeightChangeRate = 0;
            // 
            // foodMenuPlannerMeal1
            // 
            this.foodMenuPlannerMeal1.Change += new NutritionControls.UserControls.FoodMenuPlannerMeal.ChangeEventHandler(this.foodMenuPlannerMeal1_Change);
            this.foodMenuPlannerMeal1.GridAfterEdit += new NutritionControls.UserControls.FoodMenuPlannerMeal.GridAfterEditEventHandler(this.foodMenuPlannerMeal1_GridAfterEdit);
            this.foodMenuPlannerMeal1.GridItemMasterClicked += new NutritionControls.UserControls.FoodMenuPlannerMeal.GridItemMasterClickedEventHandler(this.foodMenuPlannerMeal1_GridItemMasterClicked);
            this.foodMenuPlannerMeal1.GridItemMasterItemSelected += new NutritionControls.UserControls.FoodMenuPlannerMeal.GridItemMasterItemSelectedEventHandler(this.foodMenuPlannerMeal1_GridItemMasterItemSelected);
            this.foodMenuPlannerMeal1.GridItemMenuMaterialSelected += new NutritionControls.UserControls.FoodMenuPlannerMeal.GridItemMenuMaterialSelectedEventHandler(this.foodMenuPlannerMeal1_GridItemMenuMaterialSelected);
            this.foodMenuPlannerMeal1.PictureClicked += new NutritionControls.UserControls.FoodMenuPlannerMeal.PictureClickedEventHandler(this.foodMenuPlannerMeal1_PictureClicked);
            this.foodMenuPlannerMeal1.DisplayMenu += new NutritionControls.UserControls.FoodMenuPlannerMeal.DisplayMenuEventHandler(this.foodMenuPlannerMeal1_Display_Menu);
            this.foodMenuPlannerMeal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(243)))), ((int)(((byte)(170)))));
            this.foodMenuPlannerMeal1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.foodMenuPlannerMeal1.FoodId = -1;
            this.foodMenuPlannerMeal1.GroupCode = "0000";
            this.foodMenuPlannerMeal1.ImagePath = "Noimage.jpg";
            this.foodMenuPlannerMeal1.IsLoad = false;
            this.foodMenuPlannerMeal1.Location = new System.Drawing.Point(0, 40);
            this.foodMenuPlannerMeal1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.foodMenuPlannerMeal1.MealMenuMaster = null;
            this.foodMenuPlannerMeal1.MealMenuMasterID = -1;
            this.foodMenuPlannerMeal1.Name = "foodMenuPlannerMeal1";
            this.foodMenuPlannerMeal1.NoOfPersons = 1D;
            this.foodMenuPlannerMeal1.PhotoId = 0;
            this.foodMenuPlannerMeal1.ReturnOneItemMenuMeterialMaster = ((System.Collections.Generic.List<NutritionService.BObject.OneItemMenuMeterialMaster>)(resources.GetObject("foodMenuPlannerMeal1.ReturnOneItemMenuMeterialMaster")));
            this.foodMenuPlannerMeal1.ScrapageRate = 0;
            this.foodMenuPlannerMeal1.Size = new System.Drawing.Size(1043, 630);
            this.foodMenuPlannerMeal1.TabIndex = 0;
            // 
            // tabPMaster
            // 
            this.tabPMaster.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.tabPMaster.Controls.Add(this.lblOptionCheck);
            this.tabPMaster.Controls.Add(this.gctMaster);
            this.tabPMaster.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tabPMaster.Location = new System.Drawing.Point(4, 28);
            this.tabPMaster.Name = "tabPMaster";
            this.tabPMaster.Size = new System.Drawing.Size(1232, 662);
            this.tabPMaster.TabIndex = 1;
            this.tabPMaster.Text = "\u3000\u3000設定\u3000\u3000";
            // 
            // lblOptionCheck
            // 
            this.lblOptionCheck.AutoSize = true;
            this.lblOptionCheck.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOptionCheck.Location = new System.Drawing.Point(3, 3);
            this.lblOptionCheck.Name = "lblOptionCheck";
            this.lblOptionCheck.Size = new System.Drawing.Size(0, 9);
            this.lblOptionCheck.TabIndex = 103;
            this.lblOptionCheck.Click += new System.EventHandler(this.lblOptionCheck_Click);
            // 
            // gctMaster
            // 
            this.gctMaster.Appearance = GrapeCity.Win.Containers.TabAppearance.Seven;
            this.gctMaster.Cursor = System.Windows.Forms.Cursors.Default;
            this.gctMaster.Flat = true;
            this.gctMaster.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gctMaster.HotTrack = true;
            this.gctMaster.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Front;
            this.gctMaster.Location = new System.Drawing.Point(1, 12);
            this.gctMaster.Name = "gctMaster";
            this.gctMaster.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(144, 248, 187), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gctMaster.ShowFocus = false;
            this.gctMaster.Size = new System.Drawing.Size(1230, 649);
            this.gctMaster.TabIndex = 0;
            this.gctMaster.TabPages.Add(this.tbpVariousSetting);
            this.gctMaster.TabPages.Add(this.tbpAddFood);
            this.gctMaster.TabPages.Add(this.tbpSetFood);
            this.gctMaster.TabPages.Add(this.gcTabPage2);
            this.gctMaster.TabPages.Add(this.tbpFoodUnitSetting);
            this.gctMaster.TabPages.Add(this.tbpFoodKbnSetting);
            this.gctMaster.TabPages.Add(this.tbpFoodGuideSettings);
            this.gctMaster.TabPages.Add(this.tbpFoodBaranseSettings);
            this.gctMaster.TabPages.Add(this.tbpFlailTarget);
            this.gctMaster.TabPages.Add(this.tbpItemAllDeleteSettings);
            this.gctMaster.TabPages.Add(this.tbpKbnGroupMoku);
            this.gctMaster.TabSpace = 15;
            this.gctMaster.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(154, 239, 236), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gctMaster.SelectedIndexChanged += new System.EventHandler(this.gcMaster_SelectedIndexChanged);
            // 
            // tbpVariousSetting
            // 
            this.tbpVariousSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpVariousSetting.Controls.Add(this.variousSetting1);
            this.tbpVariousSetting.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpVariousSetting.Location = new System.Drawing.Point(4, 24);
            this.tbpVariousSetting.Name = "tbpVariousSetting";
            this.tbpVariousSetting.Size = new System.Drawing.Size(1222, 621);
            this.tbpVariousSetting.TabIndex = 3;
            this.tbpVariousSetting.Text = "各種設定";
            this.tbpVariousSetting.UseVisualStyleBackColor = true;
            // 
            // variousSetting1
            // 
            this.variousSetting1.BackColor = System.Drawing.Color.PaleGreen;
            this.variousSetting1.IsLoad = false;
            this.variousSetting1.Location = new System.Drawing.Point(19, 12);
            this.variousSetting1.Margin = new System.Windows.Forms.Padding(4);
            this.variousSetting1.MeyasuFlg = false;
            this.variousSetting1.Name = "variousSetting1";
            this.variousSetting1.Size = new System.Drawing.Size(1200, 585);
            this.variousSetting1.SyokusyuFlg = false;
            this.variousSetting1.TabIndex = 0;
            // 
            // tbpAddFood
            // 
            this.tbpAddFood.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpAddFood.Controls.Add(this.foodManagement1);
            this.tbpAddFood.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpAddFood.Location = new System.Drawing.Point(4, 24);
            this.tbpAddFood.Name = "tbpAddFood";
            this.tbpAddFood.Size = new System.Drawing.Size(1222, 621);
            this.tbpAddFood.TabIndex = 0;
            this.tbpAddFood.Text = "食品管理";
            this.tbpAddFood.UseVisualStyleBackColor = true;
            // 
            // foodManagement1
            // 
            this.foodManagement1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.foodManagement1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.foodManagement1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.foodManagement1.IsLoad = false;
            this.foodManagement1.Location = new System.Drawing.Point(3, 3);
            this.foodManagement1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.foodManagement1.Name = "foodManagement1";
            this.foodManagement1.Size = new System.Drawing.Size(1216, 615);
            this.foodManagement1.TabIndex = 0;
            this.foodManagement1.Load += new System.EventHandler(this.foodManagement1_Load);
            // 
            // tbpSetFood
            // 
            this.tbpSetFood.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpSetFood.Controls.Add(this.foodSetting1);
            this.tbpSetFood.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpSetFood.Location = new System.Drawing.Point(4, 24);
            this.tbpSetFood.Name = "tbpSetFood";
            this.tbpSetFood.Size = new System.Drawing.Size(1222, 621);
            this.tbpSetFood.TabIndex = 1;
            this.tbpSetFood.Text = "目安分量";
            this.tbpSetFood.UseVisualStyleBackColor = true;
            // 
            // foodSetting1
            // 
            this.foodSetting1.AutoScroll = true;
            this.foodSetting1.EditFlg = false;
            this.foodSetting1.IsLoad = false;
            this.foodSetting1.Location = new System.Drawing.Point(262, 12);
            this.foodSetting1.Margin = new System.Windows.Forms.Padding(4);
            this.foodSetting1.Name = "foodSetting1";
            this.foodSetting1.Size = new System.Drawing.Size(685, 617);
            this.foodSetting1.TabIndex = 0;
            // 
            // gcTabPage2
            // 
            this.gcTabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabPage2.Controls.Add(this.nutritionCSVcontrol1);
            this.gcTabPage2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabPage2.Location = new System.Drawing.Point(4, 24);
            this.gcTabPage2.Name = "gcTabPage2";
            this.gcTabPage2.Size = new System.Drawing.Size(1222, 621);
            this.gcTabPage2.TabIndex = 6;
            this.gcTabPage2.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gcTabPage2.Text = "ファイル入出力";
            this.gcTabPage2.UseVisualStyleBackColor = true;
            // 
            // nutritionCSVcontrol1
            // 
            this.nutritionCSVcontrol1.outputPersonalRecordClicked += new NutritionCSV.NutritionCSVcontrol.OutputPersonalRecordHandler(this.nutritionCSVcontrol1_PersonalRecordOutput);
            this.nutritionCSVcontrol1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.nutritionCSVcontrol1.Location = new System.Drawing.Point(-101, -26);
            this.nutritionCSVcontrol1.Name = "nutritionCSVcontrol1";
            this.nutritionCSVcontrol1.Size = new System.Drawing.Size(1197, 637);
            this.nutritionCSVcontrol1.TabIndex = 0;
            // 
            // tbpFoodUnitSetting
            // 
            this.tbpFoodUnitSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpFoodUnitSetting.Controls.Add(this.foodUnitSetting1);
            this.tbpFoodUnitSetting.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpFoodUnitSetting.Location = new System.Drawing.Point(4, 24);
            this.tbpFoodUnitSetting.Name = "tbpFoodUnitSetting";
            this.tbpFoodUnitSetting.Size = new System.Drawing.Size(1222, 621);
            this.tbpFoodUnitSetting.TabIndex = 5;
            this.tbpFoodUnitSetting.Text = "単位設定";
            this.tbpFoodUnitSetting.UseVisualStyleBackColor = true;
            // 
            // foodUnitSetting1
            // 
            this.foodUnitSetting1.IsLoad = false;
            this.foodUnitSetting1.Location = new System.Drawing.Point(6, 6);
            this.foodUnitSetting1.Name = "foodUnitSetting1";
            this.foodUnitSetting1.Size = new System.Drawing.Size(943, 569);
            this.foodUnitSetting1.TabIndex = 0;
            // 
            // tbpFoodKbnSetting
            // 
            this.tbpFoodKbnSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpFoodKbnSetting.Controls.Add(this.foodKbnSetting1);
            this.tbpFoodKbnSetting.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpFoodKbnSetting.Location = new System.Drawing.Point(4, 24);
            this.tbpFoodKbnSetting.Name = "tbpFoodKbnSetting";
            this.tbpFoodKbnSetting.Size = new System.Drawing.Size(1222, 621);
            this.tbpFoodKbnSetting.TabIndex = 7;
            this.tbpFoodKbnSetting.Text = "食品群設定";
            this.tbpFoodKbnSetting.UseVisualStyleBackColor = true;
            // 
            // foodKbnSetting1
            // 
            this.foodKbnSetting1.IsLoad = true;
            this.foodKbnSetting1.Location = new System.Drawing.Point(0, 14);
            this.foodKbnSetting1.Name = "foodKbnSetting1";
            this.foodKbnSetting1.Size = new System.Drawing.Size(4143, 1216);
            this.foodKbnSetting1.TabIndex = 0;
            // 
            // tbpFoodGuideSettings
            // 
            this.tbpFoodGuideSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpFoodGuideSettings.Controls.Add(this.foodGuideSTSetting1);
            this.tbpFoodGuideSettings.Location = new System.Drawing.Point(4, 24);
            this.tbpFoodGuideSettings.Name = "tbpFoodGuideSettings";
            this.tbpFoodGuideSettings.Size = new System.Drawing.Size(1222, 621);
            this.tbpFoodGuideSettings.TabIndex = 7;
            this.tbpFoodGuideSettings.Text = "食事バランスガイド";
            this.tbpFoodGuideSettings.UseVisualStyleBackColor = true;
            // 
            // foodGuideSTSetting1
            // 
            this.foodGuideSTSetting1.IsLoad = false;
            this.foodGuideSTSetting1.Location = new System.Drawing.Point(17, 15);
            this.foodGuideSTSetting1.Name = "foodGuideSTSetting1";
            this.foodGuideSTSetting1.Size = new System.Drawing.Size(726, 539);
            this.foodGuideSTSetting1.TabIndex = 0;
            // 
            // tbpFoodBaranseSettings
            // 
            this.tbpFoodBaranseSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpFoodBaranseSettings.Controls.Add(this.foodBalanceSet1);
            this.tbpFoodBaranseSettings.Location = new System.Drawing.Point(4, 24);
            this.tbpFoodBaranseSettings.Name = "tbpFoodBaranseSettings";
            this.tbpFoodBaranseSettings.Size = new System.Drawing.Size(1222, 621);
            this.tbpFoodBaranseSettings.TabIndex = 8;
            this.tbpFoodBaranseSettings.Text = "基準値";
            this.tbpFoodBaranseSettings.UseVisualStyleBackColor = true;
            // 
            // foodBalanceSet1
            // 
            this.foodBalanceSet1.Location = new System.Drawing.Point(10, 5);
            this.foodBalanceSet1.Name = "foodBalanceSet1";
            this.foodBalanceSet1.Size = new System.Drawing.Size(1190, 615);
            this.foodBalanceSet1.TabIndex = 0;
            // 
            // tbpFlailTarget
            // 
            this.tbpFlailTarget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpFlailTarget.Controls.Add(this.flailSet1);
            this.tbpFlailTarget.Location = new System.Drawing.Point(4, 24);
            this.tbpFlailTarget.Name = "tbpFlailTarget";
            this.tbpFlailTarget.Size = new System.Drawing.Size(1222, 621);
            this.tbpFlailTarget.TabIndex = 11;
            this.tbpFlailTarget.Text = "フレイル目標";
            // 
            // flailSet1
            // 
            this.flailSet1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.flailSet1.Location = new System.Drawing.Point(0, 2);
            this.flailSet1.Name = "flailSet1";
            this.flailSet1.Size = new System.Drawing.Size(1234, 660);
            this.flailSet1.TabIndex = 0;
            // 
            // tbpItemAllDeleteSettings
            // 
            this.tbpItemAllDeleteSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpItemAllDeleteSettings.Controls.Add(this.itemAllDelete1);
            this.tbpItemAllDeleteSettings.Location = new System.Drawing.Point(4, 24);
            this.tbpItemAllDeleteSettings.Name = "tbpItemAllDeleteSettings";
            this.tbpItemAllDeleteSettings.Size = new System.Drawing.Size(1222, 621);
            this.tbpItemAllDeleteSettings.TabIndex = 9;
            this.tbpItemAllDeleteSettings.Text = "一括削除";
            this.tbpItemAllDeleteSettings.UseVisualStyleBackColor = true;
            // 
            // itemAllDelete1
            // 
            this.itemAllDelete1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.itemAllDelete1.DayMsg = true;
            this.itemAllDelete1.ItemMsg = false;
            this.itemAllDelete1.Location = new System.Drawing.Point(10, 15);
            this.itemAllDelete1.MealMsg = false;
            this.itemAllDelete1.Name = "itemAllDelete1";
            this.itemAllDelete1.Size = new System.Drawing.Size(1180, 739);
            this.itemAllDelete1.TabIndex = 0;
            // 
            // tbpKbnGroupMoku
            // 
            this.tbpKbnGroupMoku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpKbnGroupMoku.Controls.Add(this.itemKindSet1);
            this.tbpKbnGroupMoku.Location = new System.Drawing.Point(4, 24);
            this.tbpKbnGroupMoku.Name = "tbpKbnGroupMoku";
            this.tbpKbnGroupMoku.Size = new System.Drawing.Size(1222, 621);
            this.tbpKbnGroupMoku.TabIndex = 10;
            this.tbpKbnGroupMoku.Text = "一品食種登録";
            this.tbpKbnGroupMoku.UseVisualStyleBackColor = true;
            // 
            // itemKindSet1
            // 
            this.itemKindSet1.GroupCode = "0000";
            this.itemKindSet1.ItemMsg = true;
            this.itemKindSet1.Location = new System.Drawing.Point(1, 6);
            this.itemKindSet1.Name = "itemKindSet1";
            this.itemKindSet1.Size = new System.Drawing.Size(1205, 600);
            this.itemKindSet1.TabIndex = 0;
            // 
            // tbpPPrint
            // 
            this.tbpPPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.tbpPPrint.Controls.Add(this.nutritionPrint1);
            this.tbpPPrint.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpPPrint.Location = new System.Drawing.Point(4, 28);
            this.tbpPPrint.Name = "tbpPPrint";
            this.tbpPPrint.Size = new System.Drawing.Size(1232, 662);
            this.tbpPPrint.TabIndex = 3;
            this.tbpPPrint.Text = "\u3000\u3000印刷\u3000\u3000";
            // 
            // nutritionPrint1
            // 
            this.nutritionPrint1.AutoSize = true;
            this.nutritionPrint1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.nutritionPrint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.nutritionPrint1.FilePath = "";
            this.nutritionPrint1.GroupCode = "0000";
            this.nutritionPrint1.Location = new System.Drawing.Point(0, 0);
            this.nutritionPrint1.Margin = new System.Windows.Forms.Padding(0);
            this.nutritionPrint1.Name = "nutritionPrint1";
            this.nutritionPrint1.Padding = new System.Windows.Forms.Padding(3);
            this.nutritionPrint1.Size = new System.Drawing.Size(1369, 653);
            this.nutritionPrint1.TabIndex = 0;
            // 
            // tbpPersonalInf
            // 
            this.tbpPersonalInf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.tbpPersonalInf.Controls.Add(this.btnPersonal04);
            this.tbpPersonalInf.Controls.Add(this.btnPersonal03);
            this.tbpPersonalInf.Controls.Add(this.btnPersonal02);
            this.tbpPersonalInf.Controls.Add(this.btnPersonal01);
            this.tbpPersonalInf.Controls.Add(this.gctPersonalInfo);
            this.tbpPersonalInf.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpPersonalInf.Location = new System.Drawing.Point(4, 28);
            this.tbpPersonalInf.Name = "tbpPersonalInf";
            this.tbpPersonalInf.Size = new System.Drawing.Size(1232, 662);
            this.tbpPersonalInf.TabIndex = 4;
            this.tbpPersonalInf.Text = "\u3000個人管理\u3000";
            this.tbpPersonalInf.Visible = false;
            // 
            // btnPersonal04
            // 
            this.btnPersonal04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(143)))), ((int)(((byte)(229)))));
            this.btnPersonal04.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnPersonal04.Location = new System.Drawing.Point(733, 14);
            this.btnPersonal04.Name = "btnPersonal04";
            this.btnPersonal04.Size = new System.Drawing.Size(85, 24);
            this.btnPersonal04.TabIndex = 105;
            this.btnPersonal04.Text = "検査値統計";
            this.btnPersonal04.UseVisualStyleBackColor = false;
            this.btnPersonal04.Visible = false;
            this.btnPersonal04.Click += new System.EventHandler(this.btnPersonal04_Click);
            // 
            // btnPersonal03
            // 
            this.btnPersonal03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(143)))), ((int)(((byte)(229)))));
            this.btnPersonal03.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnPersonal03.Location = new System.Drawing.Point(640, 14);
            this.btnPersonal03.Name = "btnPersonal03";
            this.btnPersonal03.Size = new System.Drawing.Size(85, 24);
            this.btnPersonal03.TabIndex = 104;
            this.btnPersonal03.Text = "検査値入力";
            this.btnPersonal03.UseVisualStyleBackColor = false;
            this.btnPersonal03.Visible = false;
            this.btnPersonal03.Click += new System.EventHandler(this.btnPersonal03_Click);
            // 
            // btnPersonal02
            // 
            this.btnPersonal02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(143)))), ((int)(((byte)(229)))));
            this.btnPersonal02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnPersonal02.Location = new System.Drawing.Point(547, 14);
            this.btnPersonal02.Name = "btnPersonal02";
            this.btnPersonal02.Size = new System.Drawing.Size(85, 24);
            this.btnPersonal02.TabIndex = 103;
            this.btnPersonal02.Text = "食習慣調査";
            this.btnPersonal02.UseVisualStyleBackColor = false;
            this.btnPersonal02.Visible = false;
            this.btnPersonal02.Click += new System.EventHandler(this.btnPersonal02_Click);
            // 
            // btnPersonal01
            // 
            this.btnPersonal01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(143)))), ((int)(((byte)(229)))));
            this.btnPersonal01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnPersonal01.Location = new System.Drawing.Point(456, 14);
            this.btnPersonal01.Name = "btnPersonal01";
            this.btnPersonal01.Size = new System.Drawing.Size(85, 24);
            this.btnPersonal01.TabIndex = 102;
            this.btnPersonal01.Text = "食事記録";
            this.btnPersonal01.UseVisualStyleBackColor = false;
            this.btnPersonal01.Visible = false;
            this.btnPersonal01.Click += new System.EventHandler(this.btnPersonal01_Click);
            // 
            // gctPersonalInfo
            // 
            this.gctPersonalInfo.Appearance = GrapeCity.Win.Containers.TabAppearance.Seven;
            this.gctPersonalInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.gctPersonalInfo.Flat = true;
            this.gctPersonalInfo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gctPersonalInfo.HotTrack = true;
            this.gctPersonalInfo.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Front;
            this.gctPersonalInfo.Location = new System.Drawing.Point(9, 22);
            this.gctPersonalInfo.Name = "gctPersonalInfo";
            this.gctPersonalInfo.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(221, 251, 197), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gctPersonalInfo.ShowFocus = false;
            this.gctPersonalInfo.Size = new System.Drawing.Size(1220, 640);
            this.gctPersonalInfo.TabIndex = 1;
            this.gctPersonalInfo.TabPages.Add(this.tbpPersonalRecord);
            this.gctPersonalInfo.TabPages.Add(this.tbpPersonalHistory);
            this.gctPersonalInfo.TabPages.Add(this.tbpPersonalReport);
            this.gctPersonalInfo.TabPages.Add(this.tbpPersonalPrint);
            this.gctPersonalInfo.TabSpace = 15;
            this.gctPersonalInfo.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(148, 230, 166), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gctPersonalInfo.Visible = false;
            this.gctPersonalInfo.SelectedIndexChanged += new System.EventHandler(this.gctPersonalInfo_SelectedIndexChanged);
            // 
            // tbpPersonalRecord
            // 
            this.tbpPersonalRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.tbpPersonalRecord.Controls.Add(this.personalInfo1);
            this.tbpPersonalRecord.Controls.Add(this.personalRecord1);
            this.tbpPersonalRecord.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.tbpPersonalRecord.Location = new System.Drawing.Point(4, 24);
            this.tbpPersonalRecord.Name = "tbpPersonalRecord";
            this.tbpPersonalRecord.Size = new System.Drawing.Size(1212, 612);
            this.tbpPersonalRecord.TabIndex = 3;
            this.tbpPersonalRecord.Text = "個人記録";
            this.tbpPersonalRecord.UseVisualStyleBackColor = true;
            // 
            // personalInfo1
            // 
            this.personalInfo1.EiyoTargetData = null;
            this.personalInfo1.Instruction = 0;
            this.personalInfo1.int個人情報データID = -1;
            this.personalInfo1.int労作 = -1;
            this.personalInfo1.int妊婦加算 = 0;
            this.personalInfo1.int履歴データID = -1;
            this.personalInfo1.int年齢 = 30;
            this.personalInfo1.int性別 = 1;
            this.personalInfo1.IsLoad = false;
            this.personalInfo1.Location = new System.Drawing.Point(790, 9);
            this.personalInfo1.MokuhyoAllSet = false;
            this.personalInfo1.Name = "personalInfo1";
            this.personalInfo1.Size = new System.Drawing.Size(426, 597);
            this.personalInfo1.TabIndex = 1;
            this.personalInfo1.YakusokuData = null;
            // 
            // personalRecord1
            // 
            this.personalRecord1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.personalRecord1.EditFlg = false;
            this.personalRecord1.EiyoTargetData = null;
            this.personalRecord1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.personalRecord1.ImageName = "C:\\ProgramData\\GallaNia\\栄養マイスターV90\\Noimage.jpg";
            this.personalRecord1.int個人情報データID = -1;
            this.personalRecord1.int履歴データID = -1;
            this.personalRecord1.IsLoad = false;
            this.personalRecord1.Location = new System.Drawing.Point(2, 1);
            this.personalRecord1.Name = "personalRecord1";
            this.personalRecord1.Pregnant = 0;
            this.personalRecord1.RdbAutoSet = true;
            this.personalRecord1.Rousaku = -1;
            this.personalRecord1.Sex = 1;
            this.personalRecord1.Size = new System.Drawing.Size(790, 607);
            this.personalRecord1.TabIndex = 0;
            this.personalRecord1.YakusokuData = null;
            this.personalRecord1.PersonalDataChanged += new NutritionPersonalInf.UserControls.PersonalRecord.PersonalDataChangedHandler(this.personalRecord1_PersonalDataChanged);
            this.personalRecord1.PersonalDataRegisted += new NutritionPersonalInf.UserControls.PersonalRecord.PersonalDataRegistedHandler(this.personalRecord1_PersonalDataChanged);
            this.personalRecord1.PersonalDataAgeChanged += new NutritionPersonalInf.UserControls.PersonalRecord.PersonalDataAgeChangedHandler(this.personalRecord1_PersonalDataAgeChanged);
            this.personalRecord1.PersonalDataSexChanged += new NutritionPersonalInf.UserControls.PersonalRecord.PersonalDataSexChangedHandler(this.personalRecord1_PersonalDataSexChanged);
            this.personalRecord1.PersonalDataRousaChanged += new NutritionPersonalInf.UserControls.PersonalRecord.PersonalDataRousaChangedHandler(this.personalRecord1_PersonalDataRousaChanged);
            this.personalRecord1.PersonalDataPregnantChanged += new NutritionPersonalInf.UserControls.PersonalRecord.PersonalDataPregnantChangedHandler(this.personalRecord1_PersonalDataPregnantChanged);
            // 
            // tbpPersonalHistory
            // 
            this.tbpPersonalHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.tbpPersonalHistory.Controls.Add(this.personalAllHistory1);
            this.tbpPersonalHistory.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpPersonalHistory.Location = new System.Drawing.Point(4, 24);
            this.tbpPersonalHistory.Name = "tbpPersonalHistory";
            this.tbpPersonalHistory.Size = new System.Drawing.Size(1212, 612);
            this.tbpPersonalHistory.TabIndex = 0;
            this.tbpPersonalHistory.Text = "全体履歴";
            // 
            // personalAllHistory1
            // 
            this.personalAllHistory1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.personalAllHistory1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.personalAllHistory1.IsLoad = false;
            this.personalAllHistory1.Location = new System.Drawing.Point(6, 3);
            this.personalAllHistory1.Name = "personalAllHistory1";
            this.personalAllHistory1.Size = new System.Drawing.Size(1196, 600);
            this.personalAllHistory1.TabIndex = 0;
            // 
            // tbpPersonalReport
            // 
            this.tbpPersonalReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.tbpPersonalReport.Controls.Add(this.personalReport1);
            this.tbpPersonalReport.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbpPersonalReport.Location = new System.Drawing.Point(4, 24);
            this.tbpPersonalReport.Name = "tbpPersonalReport";
            this.tbpPersonalReport.Size = new System.Drawing.Size(1212, 612);
            this.tbpPersonalReport.TabIndex = 6;
            this.tbpPersonalReport.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.tbpPersonalReport.Text = "レポート";
            // 
            // personalReport1
            // 
            this.personalReport1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.personalReport1.EiyoTargetData = null;
            this.personalReport1.Instruction = 0;
            this.personalReport1.IsLoad = false;
            this.personalReport1.Location = new System.Drawing.Point(2, 1);
            this.personalReport1.MokuhyoAllSet = false;
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData1 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData2 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData3 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData4 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData5 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData personalBalanceMokuhyouData6 = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            this.personalReport1.MokuhyouData = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData[] {
        personalBalanceMokuhyouData1,
        personalBalanceMokuhyouData2,
        personalBalanceMokuhyouData3,
        personalBalanceMokuhyouData4,
        personalBalanceMokuhyouData5,
        personalBalanceMokuhyouData6};
            this.personalReport1.Name = "personalReport1";
            this.personalReport1.Rousaku = -1;
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData1 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData2 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData3 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData4 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData5 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            NutritionPersonalInf.BObject.PersonalBalanceSelectData personalBalanceSelectData6 = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
            this.personalReport1.SelectData = new NutritionPersonalInf.BObject.PersonalBalanceSelectData[] {
        personalBalanceSelectData1,
        personalBalanceSelectData2,
        personalBalanceSelectData3,
        personalBalanceSelectData4,
        personalBalanceSelectData5,
        personalBalanceSelectData6};
            this.personalReport1.Sex = 0;
            this.personalReport1.Size = new System.Drawing.Size(1208, 609);
            this.personalReport1.TabIndex = 0;
            this.personalReport1.YakusokuData = null;
            this.personalReport1.履歴データID = -1;
            // 
            // tbpPersonalPrint
            // 
            this.tbpPersonalPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.tbpPersonalPrint.Controls.Add(this.personalPrint1);
            this.tbpPersonalPrint.Location = new System.Drawing.Point(4, 24);
            this.tbpPersonalPrint.Name = "tbpPersonalPrint";
            this.tbpPersonalPrint.Size = new System.Drawing.Size(1212, 612);
            this.tbpPersonalPrint.TabIndex = 7;
            this.tbpPersonalPrint.Text = "\u3000\u3000印刷\u3000\u3000";
            // 
            // personalPrint1
            // 
            this.personalPrint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.personalPrint1.EiyoTargetData = null;
            this.personalPrint1.FilePath = "";
            this.personalPrint1.Instruction = 0;
            this.personalPrint1.Location = new System.Drawing.Point(3, 3);
            this.personalPrint1.Name = "personalPrint1";
            this.personalPrint1.Rousaku = -1;
            this.personalPrint1.Sex = 0;
            this.personalPrint1.Size = new System.Drawing.Size(1246, 578);
            this.personalPrint1.TabIndex = 0;
            this.personalPrint1.YakusokuData = null;
            this.personalPrint1.個人情報ID = -1;
            this.personalPrint1.履歴データID = ((long)(-1));
            this.personalPrint1.患者情報 = "";
            // 
            // tbpPStatistics
            // 
            this.tbpPStatistics.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.tbpPStatistics.Controls.Add(this.gctStatistics);
            this.tbpPStatistics.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpPStatistics.Location = new System.Drawing.Point(4, 28);
            this.tbpPStatistics.Name = "tbpPStatistics";
            this.tbpPStatistics.Size = new System.Drawing.Size(1232, 662);
            this.tbpPStatistics.TabIndex = 6;
            this.tbpPStatistics.Text = "\u3000\u3000統計\u3000\u3000";
            this.tbpPStatistics.Visible = false;
            // 
            // gctStatistics
            // 
            this.gctStatistics.Appearance = GrapeCity.Win.Containers.TabAppearance.Seven;
            this.gctStatistics.Cursor = System.Windows.Forms.Cursors.Default;
            this.gctStatistics.Flat = true;
            this.gctStatistics.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gctStatistics.HotTrack = true;
            this.gctStatistics.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Front;
            this.gctStatistics.Location = new System.Drawing.Point(3, 13);
            this.gctStatistics.Name = "gctStatistics";
            this.gctStatistics.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(144, 248, 187), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gctStatistics.ShowFocus = false;
            this.gctStatistics.Size = new System.Drawing.Size(1217, 627);
            this.gctStatistics.TabIndex = 1;
            this.gctStatistics.TabPages.Add(this.tbpStatisticsTool);
            this.gctStatistics.TabSpace = 15;
            this.gctStatistics.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(154, 239, 236), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            // 
            // tbpStatisticsTool
            // 
            this.tbpStatisticsTool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpStatisticsTool.Controls.Add(this.nutritionStatisticsTool1);
            this.tbpStatisticsTool.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpStatisticsTool.Location = new System.Drawing.Point(4, 24);
            this.tbpStatisticsTool.Name = "tbpStatisticsTool";
            this.tbpStatisticsTool.Size = new System.Drawing.Size(1209, 599);
            this.tbpStatisticsTool.TabIndex = 3;
            this.tbpStatisticsTool.Text = "\u3000\u3000\u3000統\u3000計\u3000\u3000\u3000";
            this.tbpStatisticsTool.UseVisualStyleBackColor = true;
            // 
            // nutritionStatisticsTool1
            // 
            this.nutritionStatisticsTool1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.nutritionStatisticsTool1.FilePath = "";
            this.nutritionStatisticsTool1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nutritionStatisticsTool1.Location = new System.Drawing.Point(6, 6);
            this.nutritionStatisticsTool1.Name = "nutritionStatisticsTool1";
            this.nutritionStatisticsTool1.Size = new System.Drawing.Size(1193, 589);
            this.nutritionStatisticsTool1.TabIndex = 0;
            // 
            // tbpPOrder
            // 
            this.tbpPOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.tbpPOrder.Controls.Add(this.gctOrder);
            this.tbpPOrder.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tbpPOrder.Location = new System.Drawing.Point(4, 28);
            this.tbpPOrder.Name = "tbpPOrder";
            this.tbpPOrder.Size = new System.Drawing.Size(1232, 662);
            this.tbpPOrder.TabIndex = 8;
            this.tbpPOrder.Text = "\u3000\u3000\u3000発注\u3000\u3000\u3000";
            this.tbpPOrder.Visible = false;
            // 
            // gctOrder
            // 
            this.gctOrder.Appearance = GrapeCity.Win.Containers.TabAppearance.Seven;
            this.gctOrder.Cursor = System.Windows.Forms.Cursors.Default;
            this.gctOrder.Flat = true;
            this.gctOrder.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gctOrder.HotTrack = true;
            this.gctOrder.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Front;
            this.gctOrder.Location = new System.Drawing.Point(3, 13);
            this.gctOrder.Name = "gctOrder";
            this.gctOrder.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(144, 248, 187), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gctOrder.ShowFocus = false;
            this.gctOrder.Size = new System.Drawing.Size(1217, 627);
            this.gctOrder.TabIndex = 2;
            this.gctOrder.TabPages.Add(this.tbpOrder);
            this.gctOrder.TabPages.Add(this.tbpOrderPrint);
            this.gctOrder.TabPages.Add(this.tbpOrderHistory);
            this.gctOrder.TabPages.Add(this.tbpOrderInfo);
            this.gctOrder.TabPages.Add(this.tbpOrderInfo2);
            this.gctOrder.TabPages.Add(this.tbpOrderInfo3);
            this.gctOrder.TabSpace = 15;
            this.gctOrder.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(154, 239, 236), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gctOrder.SelectedIndexChanged += new System.EventHandler(this.gctOrder_SelectedIndexChanged);
            // 
            // tbpOrder
            // 
            this.tbpOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpOrder.Controls.Add(this.nutritionOrder1);
            this.tbpOrder.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbpOrder.Location = new System.Drawing.Point(4, 24);
            this.tbpOrder.Name = "tbpOrder";
            this.tbpOrder.Size = new System.Drawing.Size(1209, 599);
            this.tbpOrder.TabIndex = 3;
            this.tbpOrder.Text = "\u3000\u3000\u3000発\u3000注\u3000\u3000\u3000";
            this.tbpOrder.UseVisualStyleBackColor = true;
            // 
            // nutritionOrder1
            // 
            this.nutritionOrder1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.nutritionOrder1.Location = new System.Drawing.Point(6, 20);
            this.nutritionOrder1.Name = "nutritionOrder1";
            this.nutritionOrder1.Size = new System.Drawing.Size(1181, 575);
            this.nutritionOrder1.TabIndex = 0;
            // 
            // tbpOrderPrint
            // 
            this.tbpOrderPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpOrderPrint.Controls.Add(this.orderPrint1);
            this.tbpOrderPrint.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbpOrderPrint.Location = new System.Drawing.Point(4, 24);
            this.tbpOrderPrint.Name = "tbpOrderPrint";
            this.tbpOrderPrint.Size = new System.Drawing.Size(1209, 599);
            this.tbpOrderPrint.TabIndex = 0;
            this.tbpOrderPrint.Text = "\u3000\u3000\u3000印\u3000刷\u3000\u3000\u3000";
            this.tbpOrderPrint.UseVisualStyleBackColor = true;
            // 
            // orderPrint1
            // 
            this.orderPrint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.orderPrint1.FilePath = "";
            this.orderPrint1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.orderPrint1.GroupCode = "0000";
            this.orderPrint1.Location = new System.Drawing.Point(6, 6);
            this.orderPrint1.Name = "orderPrint1";
            this.orderPrint1.Size = new System.Drawing.Size(1172, 592);
            this.orderPrint1.TabIndex = 0;
            // 
            // tbpOrderHistory
            // 
            this.tbpOrderHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpOrderHistory.Controls.Add(this.nutritionOrderHistory1);
            this.tbpOrderHistory.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbpOrderHistory.Location = new System.Drawing.Point(4, 24);
            this.tbpOrderHistory.Name = "tbpOrderHistory";
            this.tbpOrderHistory.Size = new System.Drawing.Size(1209, 599);
            this.tbpOrderHistory.TabIndex = 4;
            this.tbpOrderHistory.Text = "\u3000\u3000発注履歴\u3000\u3000";
            this.tbpOrderHistory.UseVisualStyleBackColor = true;
            // 
            // nutritionOrderHistory1
            // 
            this.nutritionOrderHistory1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.nutritionOrderHistory1.Location = new System.Drawing.Point(24, 13);
            this.nutritionOrderHistory1.Name = "nutritionOrderHistory1";
            this.nutritionOrderHistory1.Size = new System.Drawing.Size(1095, 589);
            this.nutritionOrderHistory1.TabIndex = 0;
            // 
            // tbpOrderInfo
            // 
            this.tbpOrderInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpOrderInfo.Controls.Add(this.orderSetting1);
            this.tbpOrderInfo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbpOrderInfo.Location = new System.Drawing.Point(4, 24);
            this.tbpOrderInfo.Name = "tbpOrderInfo";
            this.tbpOrderInfo.Size = new System.Drawing.Size(1209, 599);
            this.tbpOrderInfo.TabIndex = 8;
            this.tbpOrderInfo.Text = "発注原価情報";
            this.tbpOrderInfo.UseVisualStyleBackColor = true;
            // 
            // orderSetting1
            // 
            this.orderSetting1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.orderSetting1.IsLoad = false;
            this.orderSetting1.Location = new System.Drawing.Point(6, 22);
            this.orderSetting1.Name = "orderSetting1";
            this.orderSetting1.Size = new System.Drawing.Size(1193, 573);
            this.orderSetting1.TabIndex = 0;
            // 
            // tbpOrderInfo2
            // 
            this.tbpOrderInfo2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpOrderInfo2.Controls.Add(this.orderCompany1);
            this.tbpOrderInfo2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbpOrderInfo2.Location = new System.Drawing.Point(4, 24);
            this.tbpOrderInfo2.Name = "tbpOrderInfo2";
            this.tbpOrderInfo2.Size = new System.Drawing.Size(1209, 599);
            this.tbpOrderInfo2.TabIndex = 9;
            this.tbpOrderInfo2.Text = "発注基本情報";
            this.tbpOrderInfo2.UseVisualStyleBackColor = true;
            // 
            // orderCompany1
            // 
            this.orderCompany1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.orderCompany1.Location = new System.Drawing.Point(6, 6);
            this.orderCompany1.Name = "orderCompany1";
            this.orderCompany1.Size = new System.Drawing.Size(1193, 595);
            this.orderCompany1.TabIndex = 0;
            // 
            // tbpOrderInfo3
            // 
            this.tbpOrderInfo3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.tbpOrderInfo3.Controls.Add(this.orderSettingMaster1);
            this.tbpOrderInfo3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbpOrderInfo3.Location = new System.Drawing.Point(4, 24);
            this.tbpOrderInfo3.Name = "tbpOrderInfo3";
            this.tbpOrderInfo3.Size = new System.Drawing.Size(1209, 599);
            this.tbpOrderInfo3.TabIndex = 10;
            this.tbpOrderInfo3.Text = "発注食数情報";
            this.tbpOrderInfo3.UseVisualStyleBackColor = true;
            // 
            // orderSettingMaster1
            // 
            this.orderSettingMaster1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.orderSettingMaster1.Location = new System.Drawing.Point(3, 3);
            this.orderSettingMaster1.Name = "orderSettingMaster1";
            this.orderSettingMaster1.Size = new System.Drawing.Size(1196, 583);
            this.orderSettingMaster1.TabIndex = 0;
            // 
            // gcTabPage1
            // 
            this.gcTabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.gcTabPage1.Controls.Add(this.gcTabControl1);
            this.gcTabPage1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.gcTabPage1.Location = new System.Drawing.Point(4, 28);
            this.gcTabPage1.Name = "gcTabPage1";
            this.gcTabPage1.Size = new System.Drawing.Size(1232, 662);
            this.gcTabPage1.TabIndex = 9;
            this.gcTabPage1.Text = " 調理実施指示 ";
            // 
            // gcTabControl1
            // 
            this.gcTabControl1.Appearance = GrapeCity.Win.Containers.TabAppearance.Seven;
            this.gcTabControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcTabControl1.Flat = true;
            this.gcTabControl1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabControl1.HotTrack = true;
            this.gcTabControl1.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Front;
            this.gcTabControl1.Location = new System.Drawing.Point(3, 13);
            this.gcTabControl1.Name = "gcTabControl1";
            this.gcTabControl1.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(144, 248, 187), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gcTabControl1.ShowFocus = false;
            this.gcTabControl1.Size = new System.Drawing.Size(1217, 627);
            this.gcTabControl1.TabIndex = 2;
            this.gcTabControl1.TabPages.Add(this.gcTabPage3);
            this.gcTabControl1.TabPages.Add(this.gcTabPage4);
            this.gcTabControl1.TabSpace = 15;
            this.gcTabControl1.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(154, 239, 236), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            // 
            // gcTabPage3
            // 
            this.gcTabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabPage3.Controls.Add(this.menuExpandPrint1);
            this.gcTabPage3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.gcTabPage3.Location = new System.Drawing.Point(4, 24);
            this.gcTabPage3.Name = "gcTabPage3";
            this.gcTabPage3.Size = new System.Drawing.Size(1209, 599);
            this.gcTabPage3.TabIndex = 0;
            this.gcTabPage3.Text = "展開実施";
            // 
            // menuExpandPrint1
            // 
            this.menuExpandPrint1.AutoSize = true;
            this.menuExpandPrint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.menuExpandPrint1.Location = new System.Drawing.Point(7, 5);
            this.menuExpandPrint1.Name = "menuExpandPrint1";
            this.menuExpandPrint1.Size = new System.Drawing.Size(1196, 594);
            this.menuExpandPrint1.TabIndex = 0;
            // 
            // gcTabPage4
            // 
            this.gcTabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabPage4.Controls.Add(this.menuExpandSet1);
            this.gcTabPage4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.gcTabPage4.Location = new System.Drawing.Point(4, 24);
            this.gcTabPage4.Name = "gcTabPage4";
            this.gcTabPage4.Redraw = false;
            this.gcTabPage4.Size = new System.Drawing.Size(1209, 599);
            this.gcTabPage4.TabIndex = 1;
            this.gcTabPage4.Text = "展開情報";
            // 
            // menuExpandSet1
            // 
            this.menuExpandSet1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.menuExpandSet1.Location = new System.Drawing.Point(19, 20);
            this.menuExpandSet1.Name = "menuExpandSet1";
            this.menuExpandSet1.Size = new System.Drawing.Size(4095, 1120);
            this.menuExpandSet1.TabIndex = 0;
            // 
            // gcTabPage5
            // 
            this.gcTabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.gcTabPage5.Controls.Add(this.gcTabAllgey);
            this.gcTabPage5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.gcTabPage5.Location = new System.Drawing.Point(4, 28);
            this.gcTabPage5.Name = "gcTabPage5";
            this.gcTabPage5.Size = new System.Drawing.Size(1232, 662);
            this.gcTabPage5.TabIndex = 10;
            this.gcTabPage5.Text = "\u3000アレルギー\u3000";
            this.gcTabPage5.UseVisualStyleBackColor = true;
            this.gcTabPage5.Visible = false;
            // 
            // gcTabAllgey
            // 
            this.gcTabAllgey.Appearance = GrapeCity.Win.Containers.TabAppearance.Seven;
            this.gcTabAllgey.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcTabAllgey.Flat = true;
            this.gcTabAllgey.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabAllgey.HotTrack = true;
            this.gcTabAllgey.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Front;
            this.gcTabAllgey.Location = new System.Drawing.Point(3, 8);
            this.gcTabAllgey.Name = "gcTabAllgey";
            this.gcTabAllgey.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(144, 248, 187), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gcTabAllgey.ShowFocus = false;
            this.gcTabAllgey.Size = new System.Drawing.Size(1217, 650);
            this.gcTabAllgey.TabIndex = 1;
            this.gcTabAllgey.TabPages.Add(this.gcTabPage6);
            this.gcTabAllgey.TabPages.Add(this.gcTabPage9);
            this.gcTabAllgey.TabPages.Add(this.gcTabPage10);
            this.gcTabAllgey.TabPages.Add(this.gcTabPage11);
            this.gcTabAllgey.TabSpace = 15;
            this.gcTabAllgey.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(154, 239, 236), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            // 
            // gcTabPage6
            // 
            this.gcTabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabPage6.Controls.Add(this.allergyFoodMnt1);
            this.gcTabPage6.Location = new System.Drawing.Point(4, 24);
            this.gcTabPage6.Name = "gcTabPage6";
            this.gcTabPage6.Size = new System.Drawing.Size(1209, 622);
            this.gcTabPage6.TabIndex = 7;
            this.gcTabPage6.Text = " アレルギー食品登録 ";
            this.gcTabPage6.UseVisualStyleBackColor = true;
            // 
            // allergyFoodMnt1
            // 
            this.allergyFoodMnt1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.allergyFoodMnt1.Location = new System.Drawing.Point(3, 3);
            this.allergyFoodMnt1.Name = "allergyFoodMnt1";
            this.allergyFoodMnt1.Size = new System.Drawing.Size(1210, 617);
            this.allergyFoodMnt1.TabIndex = 0;
            // 
            // gcTabPage9
            // 
            this.gcTabPage9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabPage9.Controls.Add(this.AllergyKobetuSet1);
            this.gcTabPage9.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.gcTabPage9.Location = new System.Drawing.Point(4, 24);
            this.gcTabPage9.Name = "gcTabPage9";
            this.gcTabPage9.Size = new System.Drawing.Size(1209, 622);
            this.gcTabPage9.TabIndex = 0;
            this.gcTabPage9.Text = " アレルギー献立登録 ";
            this.gcTabPage9.UseVisualStyleBackColor = true;
            // 
            // AllergyKobetuSet1
            // 
            this.AllergyKobetuSet1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.AllergyKobetuSet1.GroupCode = "0000";
            this.AllergyKobetuSet1.IsLoad = false;
            this.AllergyKobetuSet1.Location = new System.Drawing.Point(0, 0);
            this.AllergyKobetuSet1.Name = "AllergyKobetuSet1";
            this.AllergyKobetuSet1.Size = new System.Drawing.Size(4147, 1140);
            this.AllergyKobetuSet1.TabIndex = 0;
            // 
            // gcTabPage10
            // 
            this.gcTabPage10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabPage10.Controls.Add(this.allergyMst1);
            this.gcTabPage10.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.gcTabPage10.Location = new System.Drawing.Point(4, 24);
            this.gcTabPage10.Name = "gcTabPage10";
            this.gcTabPage10.Size = new System.Drawing.Size(1209, 622);
            this.gcTabPage10.TabIndex = 1;
            this.gcTabPage10.Text = " アレルギー情報登録 ";
            this.gcTabPage10.UseVisualStyleBackColor = true;
            // 
            // allergyMst1
            // 
            this.allergyMst1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.allergyMst1.Location = new System.Drawing.Point(3, 3);
            this.allergyMst1.Name = "allergyMst1";
            this.allergyMst1.Size = new System.Drawing.Size(4070, 1108);
            this.allergyMst1.SyokusyuFlg = false;
            this.allergyMst1.TabIndex = 0;
            // 
            // gcTabPage11
            // 
            this.gcTabPage11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabPage11.Controls.Add(this.allergyPrint1);
            this.gcTabPage11.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabPage11.Location = new System.Drawing.Point(4, 24);
            this.gcTabPage11.Name = "gcTabPage11";
            this.gcTabPage11.Size = new System.Drawing.Size(1209, 622);
            this.gcTabPage11.TabIndex = 6;
            this.gcTabPage11.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gcTabPage11.Text = "\u3000\u3000印刷\u3000\u3000";
            // 
            // allergyPrint1
            // 
            this.allergyPrint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.allergyPrint1.FilePath = "";
            this.allergyPrint1.Location = new System.Drawing.Point(7, 3);
            this.allergyPrint1.Name = "allergyPrint1";
            this.allergyPrint1.Size = new System.Drawing.Size(4082, 1120);
            this.allergyPrint1.TabIndex = 0;
            // 
            // gcTabPage17
            // 
            this.gcTabPage17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.gcTabPage17.Controls.Add(this.gcTabWeekMenu);
            this.gcTabPage17.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.gcTabPage17.Location = new System.Drawing.Point(4, 28);
            this.gcTabPage17.Name = "gcTabPage17";
            this.gcTabPage17.Size = new System.Drawing.Size(1232, 662);
            this.gcTabPage17.TabIndex = 10;
            this.gcTabPage17.Text = "\u3000献立展開\u3000";
            this.gcTabPage17.UseVisualStyleBackColor = true;
            this.gcTabPage17.Visible = false;
            // 
            // gcTabWeekMenu
            // 
            this.gcTabWeekMenu.Appearance = GrapeCity.Win.Containers.TabAppearance.Seven;
            this.gcTabWeekMenu.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcTabWeekMenu.Flat = true;
            this.gcTabWeekMenu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabWeekMenu.HotTrack = true;
            this.gcTabWeekMenu.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Front;
            this.gcTabWeekMenu.Location = new System.Drawing.Point(3, 10);
            this.gcTabWeekMenu.Name = "gcTabWeekMenu";
            this.gcTabWeekMenu.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(144, 248, 187), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gcTabWeekMenu.ShowFocus = false;
            this.gcTabWeekMenu.Size = new System.Drawing.Size(1217, 627);
            this.gcTabWeekMenu.TabIndex = 1;
            this.gcTabWeekMenu.TabPages.Add(this.gcTabWeekSet);
            this.gcTabWeekMenu.TabPages.Add(this.gcTabWeekGroup);
            this.gcTabWeekMenu.TabPages.Add(this.gcTabWeekPrint);
            this.gcTabWeekMenu.TabSpace = 16;
            this.gcTabWeekMenu.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(154, 239, 236), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            // 
            // gcTabWeekSet
            // 
            this.gcTabWeekSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabWeekSet.Controls.Add(this.weekMenuSet1);
            this.gcTabWeekSet.Location = new System.Drawing.Point(4, 23);
            this.gcTabWeekSet.Name = "gcTabWeekSet";
            this.gcTabWeekSet.Size = new System.Drawing.Size(1209, 600);
            this.gcTabWeekSet.TabIndex = 17;
            this.gcTabWeekSet.Text = " 展開設定 ";
            this.gcTabWeekSet.UseVisualStyleBackColor = true;
            // 
            // weekMenuSet1
            // 
            this.weekMenuSet1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.weekMenuSet1.Location = new System.Drawing.Point(3, 3);
            this.weekMenuSet1.Name = "weekMenuSet1";
            this.weekMenuSet1.Size = new System.Drawing.Size(1186, 583);
            this.weekMenuSet1.TabIndex = 0;
            // 
            // gcTabWeekGroup
            // 
            this.gcTabWeekGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabWeekGroup.Controls.Add(this.weekMenuGroup1);
            this.gcTabWeekGroup.Location = new System.Drawing.Point(4, 23);
            this.gcTabWeekGroup.Name = "gcTabWeekGroup";
            this.gcTabWeekGroup.Size = new System.Drawing.Size(1209, 600);
            this.gcTabWeekGroup.TabIndex = 18;
            this.gcTabWeekGroup.Text = " 献立グループ ";
            this.gcTabWeekGroup.UseVisualStyleBackColor = true;
            // 
            // weekMenuGroup1
            // 
            this.weekMenuGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.weekMenuGroup1.GroupCode = "0000";
            this.weekMenuGroup1.Location = new System.Drawing.Point(3, 3);
            this.weekMenuGroup1.Name = "weekMenuGroup1";
            this.weekMenuGroup1.Size = new System.Drawing.Size(1186, 583);
            this.weekMenuGroup1.TabIndex = 0;
            // 
            // gcTabWeekPrint
            // 
            this.gcTabWeekPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabWeekPrint.Controls.Add(this.weekMenuPrint1);
            this.gcTabWeekPrint.Location = new System.Drawing.Point(4, 23);
            this.gcTabWeekPrint.Name = "gcTabWeekPrint";
            this.gcTabWeekPrint.Size = new System.Drawing.Size(1209, 600);
            this.gcTabWeekPrint.TabIndex = 19;
            this.gcTabWeekPrint.Text = " 印刷 ";
            this.gcTabWeekPrint.UseVisualStyleBackColor = true;
            // 
            // weekMenuPrint1
            // 
            this.weekMenuPrint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.weekMenuPrint1.FilePath = "";
            this.weekMenuPrint1.Location = new System.Drawing.Point(3, 3);
            this.weekMenuPrint1.Name = "weekMenuPrint1";
            this.weekMenuPrint1.Size = new System.Drawing.Size(1186, 583);
            this.weekMenuPrint1.TabIndex = 0;
            // 
            // menuExpandSeting3
            // 
            this.menuExpandSeting3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.menuExpandSeting3.Location = new System.Drawing.Point(-459, -89);
            this.menuExpandSeting3.Margin = new System.Windows.Forms.Padding(4);
            this.menuExpandSeting3.Name = "menuExpandSeting3";
            this.menuExpandSeting3.Size = new System.Drawing.Size(2126, 777);
            this.menuExpandSeting3.TabIndex = 1;
            // 
            // btnBackUp
            // 
            this.btnBackUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(106)))), ((int)(((byte)(253)))));
            this.btnBackUp.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnBackUp.Location = new System.Drawing.Point(1020, 8);
            this.btnBackUp.Name = "btnBackUp";
            this.btnBackUp.Size = new System.Drawing.Size(90, 26);
            this.btnBackUp.TabIndex = 98;
            this.btnBackUp.Text = "バックアップ";
            this.btnBackUp.UseVisualStyleBackColor = false;
            this.btnBackUp.Click += new System.EventHandler(this.btnBackUp_Click);
            // 
            // btnRecovery
            // 
            this.btnRecovery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(106)))), ((int)(((byte)(253)))));
            this.btnRecovery.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnRecovery.Location = new System.Drawing.Point(1120, 8);
            this.btnRecovery.Name = "btnRecovery";
            this.btnRecovery.Size = new System.Drawing.Size(51, 26);
            this.btnRecovery.TabIndex = 99;
            this.btnRecovery.Text = "復旧";
            this.btnRecovery.UseVisualStyleBackColor = false;
            this.btnRecovery.Click += new System.EventHandler(this.btnRecovery_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(106)))), ((int)(((byte)(253)))));
            this.btnEnd.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnEnd.Location = new System.Drawing.Point(1180, 8);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(51, 26);
            this.btnEnd.TabIndex = 100;
            this.btnEnd.Text = "終了";
            this.btnEnd.UseVisualStyleBackColor = false;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(106)))), ((int)(((byte)(253)))));
            this.btnHelp.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnHelp.Location = new System.Drawing.Point(941, 8);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(50, 26);
            this.btnHelp.TabIndex = 101;
            this.btnHelp.Text = "HELP";
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Visible = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tabFileInputOutput
            // 
            this.tabFileInputOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.tabFileInputOutput.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.tabFileInputOutput.Location = new System.Drawing.Point(4, 28);
            this.tabFileInputOutput.Name = "tabFileInputOutput";
            this.tabFileInputOutput.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabFileInputOutput.Size = new System.Drawing.Size(1222, 643);
            this.tabFileInputOutput.TabIndex = 4;
            this.tabFileInputOutput.Text = "\u3000\u3000個人記録\u3000\u3000";
            this.tabFileInputOutput.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(8, 9);
            this.label1.TabIndex = 102;
            this.label1.Text = " ";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // tbpPersonalStatistics
            // 
            this.tbpPersonalStatistics.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.tbpPersonalStatistics.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbpPersonalStatistics.Location = new System.Drawing.Point(4, 22);
            this.tbpPersonalStatistics.Name = "tbpPersonalStatistics";
            this.tbpPersonalStatistics.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbpPersonalStatistics.Size = new System.Drawing.Size(1205, 587);
            this.tbpPersonalStatistics.TabIndex = 6;
            this.tbpPersonalStatistics.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.tbpPersonalStatistics.Text = "全体統計";
            // 
            // menuExpandSeting
            // 
            this.menuExpandSeting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.menuExpandSeting.Location = new System.Drawing.Point(0, 7);
            this.menuExpandSeting.Name = "menuExpandSeting";
            this.menuExpandSeting.Size = new System.Drawing.Size(1417, 583);
            this.menuExpandSeting.TabIndex = 0;
            // 
            // nutritionStatisticsTool2
            // 
            this.nutritionStatisticsTool2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.nutritionStatisticsTool2.FilePath = "";
            this.nutritionStatisticsTool2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nutritionStatisticsTool2.Location = new System.Drawing.Point(6, 6);
            this.nutritionStatisticsTool2.Name = "nutritionStatisticsTool2";
            this.nutritionStatisticsTool2.Size = new System.Drawing.Size(1193, 589);
            this.nutritionStatisticsTool2.TabIndex = 0;
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCopy.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCopy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCopy.Location = new System.Drawing.Point(178, 137);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(50, 26);
            this.btnCopy.TabIndex = 105;
            this.btnCopy.Text = "コピー";
            this.btnCopy.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(317, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 106;
            this.label5.Text = "label5";
            // 
            // btnCopySet
            // 
            this.btnCopySet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCopySet.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCopySet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCopySet.Location = new System.Drawing.Point(311, 15);
            this.btnCopySet.Name = "btnCopySet";
            this.btnCopySet.Size = new System.Drawing.Size(126, 126);
            this.btnCopySet.TabIndex = 107;
            this.btnCopySet.UseVisualStyleBackColor = false;
            this.btnCopySet.Click += new System.EventHandler(this.btnCopySet_Click);
            // 
            // gcTabControl2
            // 
            this.gcTabControl2.Appearance = GrapeCity.Win.Containers.TabAppearance.Seven;
            this.gcTabControl2.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcTabControl2.Flat = true;
            this.gcTabControl2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabControl2.HotTrack = true;
            this.gcTabControl2.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Front;
            this.gcTabControl2.Location = new System.Drawing.Point(3, 13);
            this.gcTabControl2.Name = "gcTabControl2";
            this.gcTabControl2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcTabControl2.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(144, 248, 187), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gcTabControl2.ShowFocus = false;
            this.gcTabControl2.Size = new System.Drawing.Size(1217, 627);
            this.gcTabControl2.TabIndex = 2;
            this.gcTabControl2.TabPages.Add(this.gcTabPage7);
            this.gcTabControl2.TabPages.Add(this.gcTabPage8);
            this.gcTabControl2.TabSpace = 15;
            this.gcTabControl2.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(154, 239, 236), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            // 
            // gcTabPage7
            // 
            this.gcTabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabPage7.Controls.Add(this.menuExpandPrint2);
            this.gcTabPage7.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.gcTabPage7.Location = new System.Drawing.Point(4, 24);
            this.gcTabPage7.Name = "gcTabPage7";
            this.gcTabPage7.Size = new System.Drawing.Size(1209, 599);
            this.gcTabPage7.TabIndex = 0;
            this.gcTabPage7.Text = " 展開実施 ";
            // 
            // menuExpandPrint2
            // 
            this.menuExpandPrint2.AutoSize = true;
            this.menuExpandPrint2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.menuExpandPrint2.Location = new System.Drawing.Point(7, 5);
            this.menuExpandPrint2.Name = "menuExpandPrint2";
            this.menuExpandPrint2.Size = new System.Drawing.Size(1196, 594);
            this.menuExpandPrint2.TabIndex = 0;
            // 
            // gcTabPage8
            // 
            this.gcTabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabPage8.Controls.Add(this.menuExpandSet2);
            this.gcTabPage8.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.gcTabPage8.Location = new System.Drawing.Point(4, 24);
            this.gcTabPage8.Name = "gcTabPage8";
            this.gcTabPage8.Redraw = false;
            this.gcTabPage8.Size = new System.Drawing.Size(1209, 599);
            this.gcTabPage8.TabIndex = 1;
            this.gcTabPage8.Text = " 展開情報 ";
            // 
            // menuExpandSet2
            // 
            this.menuExpandSet2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.menuExpandSet2.Location = new System.Drawing.Point(6, 11);
            this.menuExpandSet2.Name = "menuExpandSet2";
            this.menuExpandSet2.Size = new System.Drawing.Size(1193, 590);
            this.menuExpandSet2.TabIndex = 0;
            // 
            // gctCommon
            // 
            this.gctCommon.Appearance = GrapeCity.Win.Containers.TabAppearance.Seven;
            this.gctCommon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.gctCommon.Cursor = System.Windows.Forms.Cursors.Default;
            this.gctCommon.Flat = true;
            this.gctCommon.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12.5F);
            this.gctCommon.HotTrack = true;
            this.gctCommon.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Front;
            this.gctCommon.Location = new System.Drawing.Point(4, 12);
            this.gctCommon.Name = "gctCommon";
            this.gctCommon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gctCommon.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(217, 249, 179), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gctCommon.ShowFocus = false;
            this.gctCommon.Size = new System.Drawing.Size(1230, 675);
            this.gctCommon.TabIndentation = 7;
            this.gctCommon.TabIndex = 8;
            this.gctCommon.TabSpace = 7;
            this.gctCommon.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(238, 194, 0), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(126, 25), new System.Drawing.Size(0, 0));
            this.gctCommon.SelectedIndexChanged += new System.EventHandler(this.gctCommon_SelectedIndexChanged);
            // 
            // gcTabControl3
            // 
            this.gcTabControl3.Appearance = GrapeCity.Win.Containers.TabAppearance.Seven;
            this.gcTabControl3.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcTabControl3.Flat = true;
            this.gcTabControl3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTabControl3.HotTrack = true;
            this.gcTabControl3.HotTrackEffect = GrapeCity.Win.Containers.HotTrackEffect.Front;
            this.gcTabControl3.Location = new System.Drawing.Point(3, 8);
            this.gcTabControl3.Name = "gcTabControl3";
            this.gcTabControl3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcTabControl3.SelectedStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(144, 248, 187), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            this.gcTabControl3.ShowFocus = false;
            this.gcTabControl3.Size = new System.Drawing.Size(1217, 627);
            this.gcTabControl3.TabIndex = 1;
            this.gcTabControl3.TabSpace = 15;
            this.gcTabControl3.TabStyle = new GrapeCity.Win.Containers.TabStyle(System.Drawing.Color.FromArgb(154, 239, 236), System.Drawing.Color.Empty, System.Drawing.Color.Empty, null, GrapeCity.Win.Common.TextEffect.None, GrapeCity.Win.Common.TextHAlign.Center, GrapeCity.Win.Common.TextVAlign.Middle, GrapeCity.Win.Common.ImageAlign.BeforeText, GrapeCity.Win.Common.TextWrapMode.NoWrap, GrapeCity.Win.Common.EllipsisMode.End, null, null, new GrapeCity.Win.Common.Margins(0, 0, 0, 0), new System.Drawing.Size(0, 0), new System.Drawing.Size(0, 0));
            // 
            // NutritionMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1245, 711);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnRecovery);
            this.Controls.Add(this.btnBackUp);
            this.Controls.Add(this.gctAllrgey);
            this.Controls.Add(this.lblMenu01);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "NutritionMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "栄養マイスター ver9.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NutritionMain_Closing);
            this.Load += new System.EventHandler(this.NutritionMain_Load);
            this.ResizeEnd += new System.EventHandler(this.NutritionMain_ResizeEnd);
            this.Resize += new System.EventHandler(this.NutritionMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gctAllrgey)).EndInit();
            this.gctAllrgey.ResumeLayout(false);
            this.tbpPMenuCreate.ResumeLayout(false);
            this.tbpPMenuCreate.PerformLayout();
            this.tabPMaster.ResumeLayout(false);
            this.tabPMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gctMaster)).EndInit();
            this.gctMaster.ResumeLayout(false);
            this.tbpVariousSetting.ResumeLayout(false);
            this.tbpAddFood.ResumeLayout(false);
            this.tbpSetFood.ResumeLayout(false);
            this.gcTabPage2.ResumeLayout(false);
            this.tbpFoodUnitSetting.ResumeLayout(false);
            this.tbpFoodKbnSetting.ResumeLayout(false);
            this.tbpFoodGuideSettings.ResumeLayout(false);
            this.tbpFoodBaranseSettings.ResumeLayout(false);
            this.tbpFlailTarget.ResumeLayout(false);
            this.tbpItemAllDeleteSettings.ResumeLayout(false);
            this.tbpKbnGroupMoku.ResumeLayout(false);
            this.tbpPPrint.ResumeLayout(false);
            this.tbpPPrint.PerformLayout();
            this.tbpPersonalInf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gctPersonalInfo)).EndInit();
            this.gctPersonalInfo.ResumeLayout(false);
            this.tbpPersonalRecord.ResumeLayout(false);
            this.tbpPersonalHistory.ResumeLayout(false);
            this.tbpPersonalReport.ResumeLayout(false);
            this.tbpPersonalPrint.ResumeLayout(false);
            this.tbpPStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gctStatistics)).EndInit();
            this.gctStatistics.ResumeLayout(false);
            this.tbpStatisticsTool.ResumeLayout(false);
            this.tbpPOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gctOrder)).EndInit();
            this.gctOrder.ResumeLayout(false);
            this.tbpOrder.ResumeLayout(false);
            this.tbpOrderPrint.ResumeLayout(false);
            this.tbpOrderHistory.ResumeLayout(false);
            this.tbpOrderInfo.ResumeLayout(false);
            this.tbpOrderInfo2.ResumeLayout(false);
            this.tbpOrderInfo3.ResumeLayout(false);
            this.gcTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl1)).EndInit();
            this.gcTabControl1.ResumeLayout(false);
            this.gcTabPage3.ResumeLayout(false);
            this.gcTabPage3.PerformLayout();
            this.gcTabPage4.ResumeLayout(false);
            this.gcTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTabAllgey)).EndInit();
            this.gcTabAllgey.ResumeLayout(false);
            this.gcTabPage6.ResumeLayout(false);
            this.gcTabPage9.ResumeLayout(false);
            this.gcTabPage10.ResumeLayout(false);
            this.gcTabPage11.ResumeLayout(false);
            this.gcTabPage17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTabWeekMenu)).EndInit();
            this.gcTabWeekMenu.ResumeLayout(false);
            this.gcTabWeekSet.ResumeLayout(false);
            this.gcTabWeekGroup.ResumeLayout(false);
            this.gcTabWeekPrint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl2)).EndInit();
            this.gcTabControl2.ResumeLayout(false);
            this.gcTabPage7.ResumeLayout(false);
            this.gcTabPage7.PerformLayout();
            this.gcTabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gctCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl3)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

		private Label lblMenu01;
		private GcTabControl gctAllrgey;
		private GcTabPage tbpPMenuCreate;
		private GcTabPage tabPMaster;
		private GrapeCity.Win.Containers.GcTabControl gctMaster;
		private GcTabPage tbpAddFood;
		private GcTabPage tbpSetFood;
		private GcTabPage tbpVariousSetting;
		private FoodManagement foodManagement1;
		private FoodSetting foodSetting1;
        private VariousSetting variousSetting1;
        private GcTabPage tbpFoodUnitSetting;
        private FoodUnitSetting foodUnitSetting1;
        private GcTabPage tbpFoodKbnSetting;
        private FoodKbnSetting foodKbnSetting1;
        private GcTabPage tbpPPrint;
        private NutritionCSVcontrol nutritionCSVcontrol1;
        private GcTabPage gcTabPage2;
        private GcTabPage tbpPersonalInf;
        private GcTabControl gctPersonalInfo;
        private GcTabPage tbpPersonalRecord;
        private GcTabPage tbpPersonalHistory;
        private GcTabPage tbpPStatistics;
        private GcTabPage tbpFoodGuideSettings;
        private FoodGuideSetting foodGuideSTSetting1;
        private GcTabPage tbpPersonalReport;
        private GcTabPage tbpFoodBaranseSettings;
        private FoodBalanceSet foodBalanceSet1;
        private GcTabControl gctStatistics;
        private GcTabPage tbpStatisticsTool;
        private NutritionStatistics.NutritionStatisticsTool nutritionStatisticsTool1;
        private GcTabPage tbpPOrder;
        private GcTabControl gctOrder;
        private GcTabPage tbpOrder;
        private NutritionOrder.UserControls.NutritionOrder nutritionOrder1;
        private GcTabPage tbpOrderPrint;
        private OrderPrint orderPrint1;
        private GcTabPage tbpItemAllDeleteSettings;
        private ItemAllDelete itemAllDelete1;
        private GcTabPage tbpKbnGroupMoku;
        private ItemKindSet itemKindSet1;
        private GcTabPage tbpOrderHistory;
        private NutritionOrderHistory nutritionOrderHistory1;
        private GcTabPage tbpOrderInfo;
        private GcTabPage tbpOrderInfo2;
        private OrderSetting orderSetting1;
        private OrderCompany orderCompany1;
        private GcTabPage tbpOrderInfo3;
        private OrderSettingMaster orderSettingMaster1;
        private IngradientGrids ingradientGrids1;
        private FoodMenuPlannerItem foodMenuPlannerItem1;
        private GcTabPage tbpFlailTarget;
        private FlailSet flailSet1;
        private System.Windows.Forms.Button btnCopy2;
        private System.Windows.Forms.Button btnFunction;
        private System.Windows.Forms.Button btnCost;
        private System.Windows.Forms.Button btnItemSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnDay;
        private System.Windows.Forms.Button btnMeal;
        private System.Windows.Forms.Button btnItem;
        private GcTabPage gcTabPage1;
        private GcTabControl gcTabControl1;
        private GcTabPage gcTabPage3;
        private GcTabPage gcTabPage4;
        private FoodMenuPlannerDay foodMenuPlannerDay1;
        private FoodMenuPlannerMeal foodMenuPlannerMeal1;
        private MenuExpandPrint menuExpandPrint1;
        private MenuExpandSet menuExpandSet1;
        private GcTabPage gcTabPage5;
        private GcTabControl gcTabAllgey;
        private GcTabPage gcTabPage6;
        private GcTabPage gcTabPage9;
        private GcTabPage gcTabPage10;
        private AllergyFoodMnt allergyFoodMnt1;
        private AllergyKobetuSet AllergyKobetuSet1;
        private AllergyMst allergyMst1;
        private PersonalInfo personalInfo1;
        private PersonalRecord personalRecord1;
        private PersonalAllHistory personalAllHistory1;
        private PersonalReport personalReport1;
        private GcTabPage tbpPersonalPrint;
        private PersonalPrint personalPrint1;
        private GcTabPage gcTabPage11;
        private NutritionAllergyInf.UserControls.AllergyPrint allergyPrint1;
        private GcTabPage gcTabPage17;
        private GcTabControl gcTabWeekMenu;
        private GcTabPage gcTabWeekSet;
        private GcTabPage gcTabWeekGroup;
        private GcTabPage gcTabWeekPrint;
        private NutritionWeekMenu.UserControls.WeekMenuSet weekMenuSet1;
        private NutritionWeekMenu.UserControls.WeekMenuGroup weekMenuGroup1;
        private NutritionWeekMenu.UserControls.WeekMenuPrint weekMenuPrint1;
        private MenuExpandSeting menuExpandSeting3;
        private System.Windows.Forms.Button btnBackUp;
        private System.Windows.Forms.Button btnRecovery;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private GcTabPage tabFileInputOutput;
        private System.Windows.Forms.Label label1;
        private GcTabPage tbpPersonalStatistics;
        private MenuExpandSeting menuExpandSeting;
        private NutritionStatistics.NutritionStatisticsTool nutritionStatisticsTool2;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnPersonal04;
        private System.Windows.Forms.Button btnPersonal03;
        private System.Windows.Forms.Button btnPersonal02;
        private System.Windows.Forms.Button btnPersonal01;
        private System.Windows.Forms.Button btnCopySet;
        private GcTabControl gcTabControl2;
        private GcTabPage gcTabPage7;
        private MenuExpandPrint menuExpandPrint2;
        private GcTabPage gcTabPage8;
        private MenuExpandSet menuExpandSet2;
        private GcTabControl gctCommon;
        private GcTabControl gcTabControl3;
        private NutritionPrint.NutritionPrint nutritionPrint1;
        private Label lblOptionCheck;
    }
}
