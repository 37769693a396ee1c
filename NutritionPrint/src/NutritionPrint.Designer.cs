namespace NutritionPrint
{
    partial class NutritionPrint
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NutritionPrint));
            this.btnPrintMenu01 = new System.Windows.Forms.Button();
            this.btnPrintMenu02 = new System.Windows.Forms.Button();
            this.btnPrintMenu03 = new System.Windows.Forms.Button();
            this.btnPrintMenu04 = new System.Windows.Forms.Button();
            this.btnPrintMenu05 = new System.Windows.Forms.Button();
            this.btnPrintMenu06 = new System.Windows.Forms.Button();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.lblZoom = new System.Windows.Forms.Label();
            this.button12 = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblPath = new System.Windows.Forms.Label();
            this.btnPrintMenu07 = new System.Windows.Forms.Button();
            this.btnDataConvert01 = new System.Windows.Forms.Button();
            this.btnPrintMenu08 = new System.Windows.Forms.Button();
            this.btnPrintMenu09 = new System.Windows.Forms.Button();
            this.btnPrintMenu10 = new System.Windows.Forms.Button();
            this.btnPrintMenu11 = new System.Windows.Forms.Button();
            this.btnPrintTestFood = new System.Windows.Forms.Button();
            this.btnWeeklyMenu = new System.Windows.Forms.Button();
            this.ptnPrintNutritionReport = new System.Windows.Forms.Button();
            this.btnPrintMenu12 = new System.Windows.Forms.Button();
            this.usSearchMealOnly1 = new NutritionSearchForm.UserControls.UsSearchMealOnly();
            this.usStatisticsSearch1 = new NutritionSearchForm.UserControls.UsStatisticsSearch();
            this.usWeekSearch1 = new NutritionSearchForm.UserControls.UsWeekSearch();
            this.usWeekSearch2 = new NutritionSearchForm.UserControls.UsWeekSearch();
            this.usWeekSearch3 = new NutritionSearchForm.UserControls.UsWeekSearch();
            this.usWeekSearch4 = new NutritionSearchForm.UserControls.UsWeekSearch();
            this.usWeekSearch5 = new NutritionSearchForm.UserControls.UsWeekSearch();
            this.usWeekSearch6 = new NutritionSearchForm.UserControls.UsWeekSearch();
            this.SuspendLayout();
            // 
            // btnPrintMenu01
            // 
            this.btnPrintMenu01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu01.Location = new System.Drawing.Point(30, 22);
            this.btnPrintMenu01.Name = "btnPrintMenu01";
            this.btnPrintMenu01.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu01.TabIndex = 0;
            this.btnPrintMenu01.Text = "献立表印刷";
            this.btnPrintMenu01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu01.UseVisualStyleBackColor = false;
            this.btnPrintMenu01.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu02
            // 
            this.btnPrintMenu02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu02.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu02.Location = new System.Drawing.Point(30, 47);
            this.btnPrintMenu02.Name = "btnPrintMenu02";
            this.btnPrintMenu02.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu02.TabIndex = 1;
            this.btnPrintMenu02.Text = "献立栄養印刷";
            this.btnPrintMenu02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu02.UseVisualStyleBackColor = false;
            this.btnPrintMenu02.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu03
            // 
            this.btnPrintMenu03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu03.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu03.Location = new System.Drawing.Point(30, 72);
            this.btnPrintMenu03.Name = "btnPrintMenu03";
            this.btnPrintMenu03.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu03.TabIndex = 2;
            this.btnPrintMenu03.Text = "栄養詳細印刷";
            this.btnPrintMenu03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu03.UseVisualStyleBackColor = false;
            this.btnPrintMenu03.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu04
            // 
            this.btnPrintMenu04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu04.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu04.Location = new System.Drawing.Point(30, 97);
            this.btnPrintMenu04.Name = "btnPrintMenu04";
            this.btnPrintMenu04.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu04.TabIndex = 3;
            this.btnPrintMenu04.Text = "レシピ材料印刷";
            this.btnPrintMenu04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu04.UseVisualStyleBackColor = false;
            this.btnPrintMenu04.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu05
            // 
            this.btnPrintMenu05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu05.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu05.Location = new System.Drawing.Point(30, 122);
            this.btnPrintMenu05.Name = "btnPrintMenu05";
            this.btnPrintMenu05.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu05.TabIndex = 5;
            this.btnPrintMenu05.Text = "献立一覧印刷";
            this.btnPrintMenu05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu05.UseVisualStyleBackColor = false;
            this.btnPrintMenu05.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu06
            // 
            this.btnPrintMenu06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu06.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu06.Location = new System.Drawing.Point(30, 147);
            this.btnPrintMenu06.Name = "btnPrintMenu06";
            this.btnPrintMenu06.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu06.TabIndex = 6;
            this.btnPrintMenu06.Text = "栄養一覧印刷";
            this.btnPrintMenu06.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu06.UseVisualStyleBackColor = false;
            this.btnPrintMenu06.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnZoomIn.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnZoomIn.Location = new System.Drawing.Point(220, 543);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(57, 22);
            this.btnZoomIn.TabIndex = 10;
            this.btnZoomIn.Text = "拡大";
            this.btnZoomIn.UseVisualStyleBackColor = false;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnZoomOut.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnZoomOut.Location = new System.Drawing.Point(283, 543);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(57, 22);
            this.btnZoomOut.TabIndex = 11;
            this.btnZoomOut.Text = "縮小";
            this.btnZoomOut.UseVisualStyleBackColor = false;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // lblZoom
            // 
            this.lblZoom.BackColor = System.Drawing.Color.White;
            this.lblZoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZoom.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblZoom.Location = new System.Drawing.Point(346, 543);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(40, 22);
            this.lblZoom.TabIndex = 12;
            this.lblZoom.Text = "100%";
            this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button12
            // 
            this.button12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button12.Location = new System.Drawing.Point(500, 543);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(83, 22);
            this.button12.TabIndex = 21;
            this.button12.Text = "ページ設定";
            this.button12.UseVisualStyleBackColor = false;
            this.button12.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrint.Enabled = false;
            this.btnPrint.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrint.Location = new System.Drawing.Point(598, 543);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(83, 22);
            this.btnPrint.TabIndex = 22;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(4, 3);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(9, 12);
            this.lblPath.TabIndex = 25;
            this.lblPath.Text = " ";
            this.lblPath.Click += new System.EventHandler(this.lblPath_Click);
            // 
            // btnPrintMenu07
            // 
            this.btnPrintMenu07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu07.Enabled = false;
            this.btnPrintMenu07.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu07.Location = new System.Drawing.Point(30, 460);
            this.btnPrintMenu07.Name = "btnPrintMenu07";
            this.btnPrintMenu07.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu07.TabIndex = 26;
            this.btnPrintMenu07.Text = "食品構成印刷";
            this.btnPrintMenu07.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu07.UseCompatibleTextRendering = true;
            this.btnPrintMenu07.UseVisualStyleBackColor = false;
            this.btnPrintMenu07.Visible = false;
            this.btnPrintMenu07.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnDataConvert01
            // 
            this.btnDataConvert01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDataConvert01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDataConvert01.Location = new System.Drawing.Point(30, 382);
            this.btnDataConvert01.Name = "btnDataConvert01";
            this.btnDataConvert01.Size = new System.Drawing.Size(162, 25);
            this.btnDataConvert01.TabIndex = 27;
            this.btnDataConvert01.Text = "食品分類一括設定";
            this.btnDataConvert01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDataConvert01.UseVisualStyleBackColor = false;
            this.btnDataConvert01.Visible = false;
            this.btnDataConvert01.Click += new System.EventHandler(this.btnDataConvert_Click);
            // 
            // btnPrintMenu08
            // 
            this.btnPrintMenu08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu08.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu08.Location = new System.Drawing.Point(30, 173);
            this.btnPrintMenu08.Name = "btnPrintMenu08";
            this.btnPrintMenu08.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu08.TabIndex = 28;
            this.btnPrintMenu08.Text = "食品単位印刷";
            this.btnPrintMenu08.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu08.UseVisualStyleBackColor = false;
            this.btnPrintMenu08.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu09
            // 
            this.btnPrintMenu09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu09.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu09.Location = new System.Drawing.Point(30, 199);
            this.btnPrintMenu09.Name = "btnPrintMenu09";
            this.btnPrintMenu09.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu09.TabIndex = 29;
            this.btnPrintMenu09.Text = "買い物リスト";
            this.btnPrintMenu09.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu09.UseVisualStyleBackColor = false;
            this.btnPrintMenu09.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu10
            // 
            this.btnPrintMenu10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu10.Location = new System.Drawing.Point(30, 305);
            this.btnPrintMenu10.Name = "btnPrintMenu10";
            this.btnPrintMenu10.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu10.TabIndex = 30;
            this.btnPrintMenu10.Text = "食事バランスガイド";
            this.btnPrintMenu10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu10.UseVisualStyleBackColor = false;
            this.btnPrintMenu10.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu11
            // 
            this.btnPrintMenu11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu11.Location = new System.Drawing.Point(30, 357);
            this.btnPrintMenu11.Name = "btnPrintMenu11";
            this.btnPrintMenu11.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu11.TabIndex = 37;
            this.btnPrintMenu11.Text = "栄養状況報告書";
            this.btnPrintMenu11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu11.UseVisualStyleBackColor = false;
            this.btnPrintMenu11.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintTestFood
            // 
            this.btnPrintTestFood.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintTestFood.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintTestFood.Location = new System.Drawing.Point(30, 225);
            this.btnPrintTestFood.Name = "btnPrintTestFood";
            this.btnPrintTestFood.Size = new System.Drawing.Size(162, 25);
            this.btnPrintTestFood.TabIndex = 38;
            this.btnPrintTestFood.Text = "検食簿印刷";
            this.btnPrintTestFood.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintTestFood.UseVisualStyleBackColor = false;
            this.btnPrintTestFood.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnWeeklyMenu
            // 
            this.btnWeeklyMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnWeeklyMenu.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnWeeklyMenu.Location = new System.Drawing.Point(30, 251);
            this.btnWeeklyMenu.Name = "btnWeeklyMenu";
            this.btnWeeklyMenu.Size = new System.Drawing.Size(162, 25);
            this.btnWeeklyMenu.TabIndex = 70;
            this.btnWeeklyMenu.Text = "週間献立 印刷";
            this.btnWeeklyMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWeeklyMenu.UseVisualStyleBackColor = false;
            this.btnWeeklyMenu.Click += new System.EventHandler(this.btnWeeklyMenu_Click);
            // 
            // ptnPrintNutritionReport
            // 
            this.ptnPrintNutritionReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ptnPrintNutritionReport.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ptnPrintNutritionReport.Location = new System.Drawing.Point(30, 331);
            this.ptnPrintNutritionReport.Name = "ptnPrintNutritionReport";
            this.ptnPrintNutritionReport.Size = new System.Drawing.Size(162, 25);
            this.ptnPrintNutritionReport.TabIndex = 71;
            this.ptnPrintNutritionReport.Text = "栄養報告書用印刷";
            this.ptnPrintNutritionReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ptnPrintNutritionReport.UseVisualStyleBackColor = false;
            this.ptnPrintNutritionReport.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // btnPrintMenu12
            // 
            this.btnPrintMenu12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintMenu12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintMenu12.Location = new System.Drawing.Point(30, 278);
            this.btnPrintMenu12.Name = "btnPrintMenu12";
            this.btnPrintMenu12.Size = new System.Drawing.Size(162, 25);
            this.btnPrintMenu12.TabIndex = 72;
            this.btnPrintMenu12.Text = "料理カード印刷";
            this.btnPrintMenu12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMenu12.UseVisualStyleBackColor = false;
            this.btnPrintMenu12.Click += new System.EventHandler(this.btnPrintMenu_Click);
            // 
            // usSearchMealOnly1
            // 
            this.usSearchMealOnly1.BackColor = System.Drawing.Color.Honeydew;
            this.usSearchMealOnly1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usSearchMealOnly1.DateFrom = new System.DateTime(((long)(0)));
            this.usSearchMealOnly1.DateTo = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.usSearchMealOnly1.DayMenuID = -1;
            this.usSearchMealOnly1.DayMsg = false;
            this.usSearchMealOnly1.FoodKindIdx = 0;
            this.usSearchMealOnly1.GroupCode = "0000";
            this.usSearchMealOnly1.ItemMsg = true;
            this.usSearchMealOnly1.Location = new System.Drawing.Point(210, 22);
            this.usSearchMealOnly1.MealMenuMasterID = -1;
            this.usSearchMealOnly1.MealMsg = false;
            this.usSearchMealOnly1.MenuName = null;
            this.usSearchMealOnly1.Name = "usSearchMealOnly1";
            this.usSearchMealOnly1.OneItemMenuId = -1;
            this.usSearchMealOnly1.SearchMenuType = NutritionService.Enums.SearchType.MEAL_MENU;
            this.usSearchMealOnly1.Size = new System.Drawing.Size(1000, 515);
            this.usSearchMealOnly1.TabIndex = 73;
            this.usSearchMealOnly1.WSearchMenuType = NutritionService.Enums.SearchType.MEAL_MENU;
            this.usSearchMealOnly1.OnOk += new System.EventHandler(this.usSearchMealOnly1_OnOk);
            this.usSearchMealOnly1.Load += new System.EventHandler(this.usSearchMealOnly1_Load);
            // 
            // usStatisticsSearch1
            // 
            this.usStatisticsSearch1.AllergyChk1 = false;
            this.usStatisticsSearch1.AllergyChk2 = false;
            this.usStatisticsSearch1.AllergyChk3 = false;
            this.usStatisticsSearch1.AllergyChk4 = false;
            this.usStatisticsSearch1.AllergyShow = false;
            this.usStatisticsSearch1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.usStatisticsSearch1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usStatisticsSearch1.DateFrom = new System.DateTime(2021, 1, 6, 0, 0, 0, 0);
            this.usStatisticsSearch1.DateTo = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.usStatisticsSearch1.DayMenuIDList = ((System.Collections.Generic.List<int>)(resources.GetObject("usStatisticsSearch1.DayMenuIDList")));
            this.usStatisticsSearch1.DayMsg = false;
            this.usStatisticsSearch1.FoodKindIdx = ((byte)(0));
            this.usStatisticsSearch1.GridWidth = 0;
            this.usStatisticsSearch1.GroupCode = "0000";
            this.usStatisticsSearch1.ItemMsg = false;
            this.usStatisticsSearch1.ListSelectMax = 9999;
            this.usStatisticsSearch1.Location = new System.Drawing.Point(210, 22);
            this.usStatisticsSearch1.MaxStaCount = 31;
            this.usStatisticsSearch1.MealMenuMasterIDList = ((System.Collections.Generic.List<int>)(resources.GetObject("usStatisticsSearch1.MealMenuMasterIDList")));
            this.usStatisticsSearch1.MealMsg = false;
            this.usStatisticsSearch1.MenuName = null;
            this.usStatisticsSearch1.Name = "usStatisticsSearch1";
            this.usStatisticsSearch1.OneItemMenuIdList = ((System.Collections.Generic.List<int>)(resources.GetObject("usStatisticsSearch1.OneItemMenuIdList")));
            this.usStatisticsSearch1.ScrappageRate = false;
            this.usStatisticsSearch1.ScrappageRateIdx = 1;
            this.usStatisticsSearch1.ScrappageRateShow = true;
            this.usStatisticsSearch1.SearchMenuType = NutritionService.Enums.SearchType.MEAL_MENU;
            this.usStatisticsSearch1.Setting = false;
            this.usStatisticsSearch1.SettingKbn = NutritionSearchForm.UserControls.UsStatisticsSearch.SETTING_KBN.NORMAL;
            this.usStatisticsSearch1.Size = new System.Drawing.Size(1000, 515);
            this.usStatisticsSearch1.TabIndex = 74;
            this.usStatisticsSearch1.Visible = false;
            this.usStatisticsSearch1.OnOk += new System.EventHandler(this.usStatisticsSearch1_OnOk);
            this.usStatisticsSearch1.Load += new System.EventHandler(this.usStatisticsSearch1_Load);
            // 
            // usWeekSearch1
            // 
            this.usWeekSearch1.AllergyChk1 = false;
            this.usWeekSearch1.AllergyChk2 = false;
            this.usWeekSearch1.AllergyChk3 = false;
            this.usWeekSearch1.AllergyChk4 = false;
            this.usWeekSearch1.BackColor = System.Drawing.Color.Honeydew;
            this.usWeekSearch1.DayMsg = false;
            this.usWeekSearch1.GroupCode = "0000";
            this.usWeekSearch1.ItemMsg = false;
            this.usWeekSearch1.Location = new System.Drawing.Point(0, 0);
            this.usWeekSearch1.MealMsg = false;
            this.usWeekSearch1.Month = 0;
            this.usWeekSearch1.Name = "usWeekSearch1";
            this.usWeekSearch1.Size = new System.Drawing.Size(960, 609);
            this.usWeekSearch1.TabIndex = 0;
            this.usWeekSearch1.Year = 0;
            // 
            // usWeekSearch2
            // 
            this.usWeekSearch2.AllergyChk1 = false;
            this.usWeekSearch2.AllergyChk2 = false;
            this.usWeekSearch2.AllergyChk3 = false;
            this.usWeekSearch2.AllergyChk4 = false;
            this.usWeekSearch2.BackColor = System.Drawing.Color.Honeydew;
            this.usWeekSearch2.DayMsg = false;
            this.usWeekSearch2.GroupCode = "0000";
            this.usWeekSearch2.ItemMsg = false;
            this.usWeekSearch2.Location = new System.Drawing.Point(0, 0);
            this.usWeekSearch2.MealMsg = false;
            this.usWeekSearch2.Month = 0;
            this.usWeekSearch2.Name = "usWeekSearch2";
            this.usWeekSearch2.Size = new System.Drawing.Size(1113, 609);
            this.usWeekSearch2.TabIndex = 0;
            this.usWeekSearch2.Year = 0;
            // 
            // usWeekSearch3
            // 
            this.usWeekSearch3.AllergyChk1 = false;
            this.usWeekSearch3.AllergyChk2 = false;
            this.usWeekSearch3.AllergyChk3 = false;
            this.usWeekSearch3.AllergyChk4 = false;
            this.usWeekSearch3.BackColor = System.Drawing.Color.Honeydew;
            this.usWeekSearch3.DayMsg = false;
            this.usWeekSearch3.GroupCode = "0000";
            this.usWeekSearch3.ItemMsg = false;
            this.usWeekSearch3.Location = new System.Drawing.Point(0, 0);
            this.usWeekSearch3.MealMsg = false;
            this.usWeekSearch3.Month = 0;
            this.usWeekSearch3.Name = "usWeekSearch3";
            this.usWeekSearch3.Size = new System.Drawing.Size(1113, 609);
            this.usWeekSearch3.TabIndex = 0;
            this.usWeekSearch3.Year = 0;
            // 
            // usWeekSearch4
            // 
            this.usWeekSearch4.AllergyChk1 = false;
            this.usWeekSearch4.AllergyChk2 = false;
            this.usWeekSearch4.AllergyChk3 = false;
            this.usWeekSearch4.AllergyChk4 = false;
            this.usWeekSearch4.BackColor = System.Drawing.Color.Honeydew;
            this.usWeekSearch4.DayMsg = false;
            this.usWeekSearch4.GroupCode = "0000";
            this.usWeekSearch4.ItemMsg = false;
            this.usWeekSearch4.Location = new System.Drawing.Point(0, 0);
            this.usWeekSearch4.MealMsg = false;
            this.usWeekSearch4.Month = 0;
            this.usWeekSearch4.Name = "usWeekSearch4";
            this.usWeekSearch4.Size = new System.Drawing.Size(1113, 609);
            this.usWeekSearch4.TabIndex = 0;
            this.usWeekSearch4.Year = 0;
            // 
            // usWeekSearch5
            // 
            this.usWeekSearch5.AllergyChk1 = false;
            this.usWeekSearch5.AllergyChk2 = false;
            this.usWeekSearch5.AllergyChk3 = false;
            this.usWeekSearch5.AllergyChk4 = false;
            this.usWeekSearch5.BackColor = System.Drawing.Color.Honeydew;
            this.usWeekSearch5.DayMsg = false;
            this.usWeekSearch5.GroupCode = "0000";
            this.usWeekSearch5.ItemMsg = false;
            this.usWeekSearch5.Location = new System.Drawing.Point(0, 0);
            this.usWeekSearch5.MealMsg = false;
            this.usWeekSearch5.Month = 0;
            this.usWeekSearch5.Name = "usWeekSearch5";
            this.usWeekSearch5.Size = new System.Drawing.Size(1113, 609);
            this.usWeekSearch5.TabIndex = 0;
            this.usWeekSearch5.Year = 0;
            // 
            // usWeekSearch6
            // 
            this.usWeekSearch6.AllergyChk1 = false;
            this.usWeekSearch6.AllergyChk2 = false;
            this.usWeekSearch6.AllergyChk3 = false;
            this.usWeekSearch6.AllergyChk4 = false;
            this.usWeekSearch6.BackColor = System.Drawing.Color.Honeydew;
            this.usWeekSearch6.DayMsg = false;
            this.usWeekSearch6.GroupCode = "0000";
            this.usWeekSearch6.ItemMsg = false;
            this.usWeekSearch6.Location = new System.Drawing.Point(0, 0);
            this.usWeekSearch6.MealMsg = false;
            this.usWeekSearch6.Month = 0;
            this.usWeekSearch6.Name = "usWeekSearch6";
            this.usWeekSearch6.Size = new System.Drawing.Size(1113, 609);
            this.usWeekSearch6.TabIndex = 0;
            this.usWeekSearch6.Year = 0;
            // 
            // NutritionPrint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.Controls.Add(this.usStatisticsSearch1);
            this.Controls.Add(this.usSearchMealOnly1);
            this.Controls.Add(this.btnPrintMenu12);
            this.Controls.Add(this.ptnPrintNutritionReport);
            this.Controls.Add(this.btnWeeklyMenu);
            this.Controls.Add(this.btnPrintTestFood);
            this.Controls.Add(this.btnPrintMenu11);
            this.Controls.Add(this.btnPrintMenu10);
            this.Controls.Add(this.btnPrintMenu09);
            this.Controls.Add(this.btnPrintMenu08);
            this.Controls.Add(this.btnDataConvert01);
            this.Controls.Add(this.btnPrintMenu07);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.lblZoom);
            this.Controls.Add(this.btnZoomOut);
            this.Controls.Add(this.btnZoomIn);
            this.Controls.Add(this.btnPrintMenu06);
            this.Controls.Add(this.btnPrintMenu05);
            this.Controls.Add(this.btnPrintMenu04);
            this.Controls.Add(this.btnPrintMenu03);
            this.Controls.Add(this.btnPrintMenu02);
            this.Controls.Add(this.btnPrintMenu01);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NutritionPrint";
            this.Size = new System.Drawing.Size(1230, 637);
            this.Load += new System.EventHandler(this.NutritionPrint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPrintMenu01;
        private System.Windows.Forms.Button btnPrintMenu02;
        private System.Windows.Forms.Button btnPrintMenu03;
        private System.Windows.Forms.Button btnPrintMenu04;
        private System.Windows.Forms.Button btnPrintMenu05;
        private System.Windows.Forms.Button btnPrintMenu06;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Button btnPrintMenu07;
        private System.Windows.Forms.Button btnDataConvert01;
        private System.Windows.Forms.Button btnPrintMenu08;
        private System.Windows.Forms.Button btnPrintMenu09;
        private System.Windows.Forms.Button btnPrintMenu10;
        private System.Windows.Forms.Button btnPrintMenu11;
        private System.Windows.Forms.Button btnPrintTestFood;
        private System.Windows.Forms.Button btnWeeklyMenu;
        private System.Windows.Forms.Button ptnPrintNutritionReport;
        private System.Windows.Forms.Button btnPrintMenu12;
        private NutritionSearchForm.UserControls.UsSearchMealOnly usSearchMealOnly1;
        private NutritionSearchForm.UserControls.UsWeekSearch usWeekSearch1;
        private NutritionSearchForm.UserControls.UsStatisticsSearch usStatisticsSearch1;
        private NutritionSearchForm.UserControls.UsWeekSearch usWeekSearch3;
        private NutritionSearchForm.UserControls.UsWeekSearch usWeekSearch4;
        private NutritionSearchForm.UserControls.UsWeekSearch usWeekSearch5;
        private NutritionSearchForm.UserControls.UsWeekSearch usWeekSearch6;
        private NutritionSearchForm.UserControls.UsWeekSearch usWeekSearch2;
    }
}
