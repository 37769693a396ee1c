using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Editors;
using FarPoint.Win.Spread;
using System.Data;
using FarPoint.Win.Spread.Model;
using NutritionService;
using NutritionControls;


namespace NutritionWeekMenu.Forms
{
    /// <summary>
    /// WeekMenuFrm 週間献立展開画面
    /// </summary>
    public partial class WeekMenuFrm : System.Windows.Forms.Form
    {
        #region Designer

        /// <summary>
        /// Builds the seven identical day panels (name, date, category, button) plus the grid;
        /// handlers wired here must exist in the form's other partial file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeekMenuFrm));
            this.grdFoodList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnGroupAdd = new System.Windows.Forms.Button();
            this.btnGroupSearch = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTomato1 = new System.Windows.Forms.Button();
            this.dtMenuDate1 = new GrapeCity.Win.Input.Interop.Date();
            this.cboFoodKind1 = new System.Windows.Forms.ComboBox();
            this.txtMenuName1 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnTomato2 = new System.Windows.Forms.Button();
            this.dtMenuDate2 = new GrapeCity.Win.Input.Interop.Date();
            this.cboFoodKind2 = new System.Windows.Forms.ComboBox();
            this.txtMenuName2 = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnTomato3 = new System.Windows.Forms.Button();
            this.dtMenuDate3 = new GrapeCity.Win.Input.Interop.Date();
            this.cboFoodKind3 = new System.Windows.Forms.ComboBox();
            this.txtMenuName3 = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnTomato4 = new System.Windows.Forms.Button();
            this.dtMenuDate4 = new GrapeCity.Win.Input.Interop.Date();
            this.cboFoodKind4 = new System.Windows.Forms.ComboBox();
            this.txtMenuName4 = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnTomato5 = new System.Windows.Forms.Button();
            this.dtMenuDate5 = new GrapeCity.Win.Input.Interop.Date();
            this.cboFoodKind5 = new System.Windows.Forms.ComboBox();
            this.txtMenuName5 = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnTomato6 = new System.Windows.Forms.Button();
            this.dtMenuDate6 = new GrapeCity.Win.Input.Interop.Date();
            this.cboFoodKind6 = new System.Windows.Forms.ComboBox();
            this.txtMenuName6 = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnTomato7 = new System.Windows.Forms.Button();
            this.dtMenuDate7 = new GrapeCity.Win.Input.Interop.Date();
            this.cboFoodKind7 = new System.Windows.Forms.ComboBox();
            this.txtMenuName7 = new System.Windows.Forms.TextBox();
            this.txtWeekMenuName = new System.Windows.Forms.TextBox();
            this.dtWeekMenuDate = new GrapeCity.Win.Input.Interop.Date();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodList)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate2)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate3)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate4)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate5)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate6)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtWeekMenuDate)).BeginInit();
            this.SuspendLayout();
            // 
            // grdFoodList
            // 
            this.grdFoodList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFoodList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFoodList.ColumnInfo = resources.GetString("grdFoodList.ColumnInfo");
            this.grdFoodList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.grdFoodList.Location = new System.Drawing.Point(5, 95);
            this.grdFoodList.Name = "grdFoodList";
            this.grdFoodList.Rows.DefaultSize = 17;
            this.grdFoodList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFoodList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFoodList.Size = new System.Drawing.Size(1412, 550);
            this.grdFoodList.StyleInfo = resources.GetString("grdFoodList.StyleInfo");
            this.grdFoodList.TabIndex = 100;
            this.grdFoodList.EnterCell += new System.EventHandler(this.grdFoodList_EnterCell);
            this.grdFoodList.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_BeforeEdit);
            this.grdFoodList.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_AfterEdit);
            this.grdFoodList.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_SetupEditor);
            this.grdFoodList.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grdFoodList_ValidateEdit);
            this.grdFoodList.ChangeEdit += new System.EventHandler(this.grdFoodList_ChangeEdit);
            this.grdFoodList.ComboCloseUp += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_ComboCloseUp);
            this.grdFoodList.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.grdFoodList_KeyPressEdit);
            this.grdFoodList.Click += new System.EventHandler(this.grdFoodList_Click);
            this.grdFoodList.DoubleClick += new System.EventHandler(this.grdFoodList_DoubleClick);
            this.grdFoodList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdFoodList_KeyPress);
            this.grdFoodList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdFoodList_KeyUp);
            this.grdFoodList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdFoodList_MouseDown);
            // 
            // btnGroupAdd
            // 
            this.btnGroupAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGroupAdd.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroupAdd.Location = new System.Drawing.Point(425, 12);
            this.btnGroupAdd.Name = "btnGroupAdd";
            this.btnGroupAdd.Size = new System.Drawing.Size(140, 23);
            this.btnGroupAdd.TabIndex = 105;
            this.btnGroupAdd.Text = "献立グループ登録";
            this.btnGroupAdd.UseVisualStyleBackColor = false;
            this.btnGroupAdd.Click += new System.EventHandler(this.btnGroupAdd_Click);
            // 
            // btnGroupSearch
            // 
            this.btnGroupSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGroupSearch.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroupSearch.Location = new System.Drawing.Point(28, 12);
            this.btnGroupSearch.Name = "btnGroupSearch";
            this.btnGroupSearch.Size = new System.Drawing.Size(131, 23);
            this.btnGroupSearch.TabIndex = 104;
            this.btnGroupSearch.Text = "献立グループ検索";
            this.btnGroupSearch.UseVisualStyleBackColor = false;
            this.btnGroupSearch.Click += new System.EventHandler(this.btnGroupSearch_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnEnd.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEnd.Location = new System.Drawing.Point(661, 12);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(55, 23);
            this.btnEnd.TabIndex = 103;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.UseVisualStyleBackColor = false;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.panel1.Controls.Add(this.btnTomato1);
            this.panel1.Controls.Add(this.dtMenuDate1);
            this.panel1.Controls.Add(this.cboFoodKind1);
            this.panel1.Controls.Add(this.txtMenuName1);
            this.panel1.Location = new System.Drawing.Point(35, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(195, 42);
            this.panel1.TabIndex = 106;
            // 
            // btnTomato1
            // 
            this.btnTomato1.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTomato1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTomato1.Location = new System.Drawing.Point(174, 0);
            this.btnTomato1.Name = "btnTomato1";
            this.btnTomato1.Size = new System.Drawing.Size(20, 20);
            this.btnTomato1.TabIndex = 129;
            this.btnTomato1.UseVisualStyleBackColor = false;
            this.btnTomato1.Click += new System.EventHandler(this.btnTomato1_Click);
            // 
            // dtMenuDate1
            // 
            this.dtMenuDate1.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate1.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate1.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.OuterRectangle;
            this.dtMenuDate1.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate1.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dtMenuDate1.DropDownCalendar.TodayImage = null;
            this.dtMenuDate1.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtMenuDate1.Location = new System.Drawing.Point(0, 21);
            this.dtMenuDate1.Name = "dtMenuDate1";
            this.dtMenuDate1.Size = new System.Drawing.Size(88, 20);
            this.dtMenuDate1.TabIndex = 114;
            this.dtMenuDate1.Value = null;
            this.dtMenuDate1.ValueChanged += new System.EventHandler(this.dtMenuDate1_ValueChanged);
            // 
            // cboFoodKind1
            // 
            this.cboFoodKind1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFoodKind1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboFoodKind1.FormattingEnabled = true;
            this.cboFoodKind1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFoodKind1.Location = new System.Drawing.Point(86, 20);
            this.cboFoodKind1.Name = "cboFoodKind1";
            this.cboFoodKind1.Size = new System.Drawing.Size(109, 21);
            this.cboFoodKind1.TabIndex = 128;
            this.cboFoodKind1.SelectedIndexChanged += new System.EventHandler(this.cboFoodKind1_SelectedIndexChanged);
            // 
            // txtMenuName1
            // 
            this.txtMenuName1.BackColor = System.Drawing.Color.Pink;
            this.txtMenuName1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.txtMenuName1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName1.Location = new System.Drawing.Point(0, 0);
            this.txtMenuName1.Name = "txtMenuName1";
            this.txtMenuName1.Size = new System.Drawing.Size(175, 20);
            this.txtMenuName1.TabIndex = 127;
            this.txtMenuName1.TextChanged += new System.EventHandler(this.txtMenuName1_TextChanged);
            this.txtMenuName1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMenuName1_MouseDown);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.panel2.Controls.Add(this.btnTomato2);
            this.panel2.Controls.Add(this.dtMenuDate2);
            this.panel2.Controls.Add(this.cboFoodKind2);
            this.panel2.Controls.Add(this.txtMenuName2);
            this.panel2.Location = new System.Drawing.Point(230, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(195, 42);
            this.panel2.TabIndex = 107;
            // 
            // btnTomato2
            // 
            this.btnTomato2.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTomato2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTomato2.Location = new System.Drawing.Point(174, 0);
            this.btnTomato2.Name = "btnTomato2";
            this.btnTomato2.Size = new System.Drawing.Size(20, 20);
            this.btnTomato2.TabIndex = 130;
            this.btnTomato2.UseVisualStyleBackColor = false;
            this.btnTomato2.Click += new System.EventHandler(this.btnTomato2_Click);
            // 
            // dtMenuDate2
            // 
            this.dtMenuDate2.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate2.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate2.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.OuterRectangle;
            this.dtMenuDate2.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate2.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dtMenuDate2.DropDownCalendar.TodayImage = null;
            this.dtMenuDate2.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtMenuDate2.Location = new System.Drawing.Point(0, 20);
            this.dtMenuDate2.Name = "dtMenuDate2";
            this.dtMenuDate2.Size = new System.Drawing.Size(88, 20);
            this.dtMenuDate2.TabIndex = 129;
            this.dtMenuDate2.Value = null;
            this.dtMenuDate2.ValueChanged += new System.EventHandler(this.dtMenuDate2_ValueChanged);
            // 
            // cboFoodKind2
            // 
            this.cboFoodKind2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFoodKind2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboFoodKind2.FormattingEnabled = true;
            this.cboFoodKind2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFoodKind2.Location = new System.Drawing.Point(86, 20);
            this.cboFoodKind2.Name = "cboFoodKind2";
            this.cboFoodKind2.Size = new System.Drawing.Size(109, 21);
            this.cboFoodKind2.TabIndex = 128;
            this.cboFoodKind2.SelectedIndexChanged += new System.EventHandler(this.cboFoodKind2_SelectedIndexChanged);
            // 
            // txtMenuName2
            // 
            this.txtMenuName2.BackColor = System.Drawing.Color.Pink;
            this.txtMenuName2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.txtMenuName2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName2.Location = new System.Drawing.Point(0, 0);
            this.txtMenuName2.Name = "txtMenuName2";
            this.txtMenuName2.Size = new System.Drawing.Size(175, 20);
            this.txtMenuName2.TabIndex = 127;
            this.txtMenuName2.TextChanged += new System.EventHandler(this.txtMenuName2_TextChanged);
            this.txtMenuName2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMenuName2_MouseDown);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.panel3.Controls.Add(this.btnTomato3);
            this.panel3.Controls.Add(this.dtMenuDate3);
            this.panel3.Controls.Add(this.cboFoodKind3);
            this.panel3.Controls.Add(this.txtMenuName3);
            this.panel3.Location = new System.Drawing.Point(425, 48);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(195, 42);
            this.panel3.TabIndex = 108;
            // 
            // btnTomato3
            // 
            this.btnTomato3.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTomato3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTomato3.Location = new System.Drawing.Point(174, 0);
            this.btnTomato3.Name = "btnTomato3";
            this.btnTomato3.Size = new System.Drawing.Size(20, 20);
            this.btnTomato3.TabIndex = 131;
            this.btnTomato3.UseVisualStyleBackColor = false;
            this.btnTomato3.Click += new System.EventHandler(this.btnTomato3_Click);
            // 
            // dtMenuDate3
            // 
            this.dtMenuDate3.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate3.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate3.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.OuterRectangle;
            this.dtMenuDate3.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate3.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dtMenuDate3.DropDownCalendar.TodayImage = null;
            this.dtMenuDate3.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtMenuDate3.Location = new System.Drawing.Point(0, 20);
            this.dtMenuDate3.Name = "dtMenuDate3";
            this.dtMenuDate3.Size = new System.Drawing.Size(88, 20);
            this.dtMenuDate3.TabIndex = 129;
            this.dtMenuDate3.Value = null;
            this.dtMenuDate3.ValueChanged += new System.EventHandler(this.dtMenuDate3_ValueChanged);
            // 
            // cboFoodKind3
            // 
            this.cboFoodKind3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFoodKind3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboFoodKind3.FormattingEnabled = true;
            this.cboFoodKind3.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFoodKind3.Location = new System.Drawing.Point(86, 20);
            this.cboFoodKind3.Name = "cboFoodKind3";
            this.cboFoodKind3.Size = new System.Drawing.Size(109, 21);
            this.cboFoodKind3.TabIndex = 128;
            this.cboFoodKind3.SelectedIndexChanged += new System.EventHandler(this.cboFoodKind3_SelectedIndexChanged);
            // 
            // txtMenuName3
            // 
            this.txtMenuName3.BackColor = System.Drawing.Color.Pink;
            this.txtMenuName3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.txtMenuName3.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName3.Location = new System.Drawing.Point(0, 0);
            this.txtMenuName3.Name = "txtMenuName3";
            this.txtMenuName3.Size = new System.Drawing.Size(175, 20);
            this.txtMenuName3.TabIndex = 127;
            this.txtMenuName3.TextChanged += new System.EventHandler(this.txtMenuName3_TextChanged);
            this.txtMenuName3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMenuName3_MouseDown);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.panel4.Controls.Add(this.btnTomato4);
            this.panel4.Controls.Add(this.dtMenuDate4);
            this.panel4.Controls.Add(this.cboFoodKind4);
            this.panel4.Controls.Add(this.txtMenuName4);
            this.panel4.Location = new System.Drawing.Point(620, 48);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(195, 42);
            this.panel4.TabIndex = 109;
            // 
            // btnTomato4
            // 
            this.btnTomato4.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTomato4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTomato4.Location = new System.Drawing.Point(174, 0);
            this.btnTomato4.Name = "btnTomato4";
            this.btnTomato4.Size = new System.Drawing.Size(20, 20);
            this.btnTomato4.TabIndex = 132;
            this.btnTomato4.UseVisualStyleBackColor = false;
            this.btnTomato4.Click += new System.EventHandler(this.btnTomato4_Click);
            // 
            // dtMenuDate4
            // 
            this.dtMenuDate4.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate4.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate4.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.OuterRectangle;
            this.dtMenuDate4.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate4.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dtMenuDate4.DropDownCalendar.TodayImage = null;
            this.dtMenuDate4.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtMenuDate4.Location = new System.Drawing.Point(0, 20);
            this.dtMenuDate4.Name = "dtMenuDate4";
            this.dtMenuDate4.Size = new System.Drawing.Size(88, 20);
            this.dtMenuDate4.TabIndex = 129;
            this.dtMenuDate4.Value = null;
            this.dtMenuDate4.ValueChanged += new System.EventHandler(this.dtMenuDate4_ValueChanged);
            // 
            // cboFoodKind4
            // 
            this.cboFoodKind4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFoodKind4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboFoodKind4.FormattingEnabled = true;
            this.cboFoodKind4.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFoodKind4.Location = new System.Drawing.Point(86, 20);
            this.cboFoodKind4.Name = "cboFoodKind4";
            this.cboFoodKind4.Size = new System.Drawing.Size(109, 21);
            this.cboFoodKind4.TabIndex = 128;
            this.cboFoodKind4.SelectedIndexChanged += new System.EventHandler(this.cboFoodKind4_SelectedIndexChanged);
            // 
            // txtMenuName4
            // 
            this.txtMenuName4.BackColor = System.Drawing.Color.Pink;
            this.txtMenuName4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.txtMenuName4.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName4.Location = new System.Drawing.Point(0, 0);
            this.txtMenuName4.Name = "txtMenuName4";
            this.txtMenuName4.Size = new System.Drawing.Size(175, 20);
            this.txtMenuName4.TabIndex = 127;
            this.txtMenuName4.TextChanged += new System.EventHandler(this.txtMenuName4_TextChanged);
            this.txtMenuName4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMenuName4_MouseDown);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.panel5.Controls.Add(this.btnTomato5);
            this.panel5.Controls.Add(this.dtMenuDate5);
            this.panel5.Controls.Add(this.cboFoodKind5);
            this.panel5.Controls.Add(this.txtMenuName5);
            this.panel5.Location = new System.Drawing.Point(815, 48);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(195, 42);
            this.panel5.TabIndex = 110;
            // 
            // btnTomato5
            // 
            this.btnTomato5.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTomato5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTomato5.Location = new System.Drawing.Point(174, 0);
            this.btnTomato5.Name = "btnTomato5";
            this.btnTomato5.Size = new System.Drawing.Size(20, 20);
            this.btnTomato5.TabIndex = 131;
            this.btnTomato5.UseVisualStyleBackColor = false;
            this.btnTomato5.Click += new System.EventHandler(this.btnTomato5_Click);
            // 
            // dtMenuDate5
            // 
            this.dtMenuDate5.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate5.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate5.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.OuterRectangle;
            this.dtMenuDate5.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate5.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dtMenuDate5.DropDownCalendar.TodayImage = null;
            this.dtMenuDate5.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtMenuDate5.Location = new System.Drawing.Point(0, 20);
            this.dtMenuDate5.Name = "dtMenuDate5";
            this.dtMenuDate5.Size = new System.Drawing.Size(88, 20);
            this.dtMenuDate5.TabIndex = 129;
            this.dtMenuDate5.Value = null;
            this.dtMenuDate5.ValueChanged += new System.EventHandler(this.dtMenuDate5_ValueChanged);
            // 
            // cboFoodKind5
            // 
            this.cboFoodKind5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFoodKind5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboFoodKind5.FormattingEnabled = true;
            this.cboFoodKind5.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFoodKind5.Location = new System.Drawing.Point(86, 20);
            this.cboFoodKind5.Name = "cboFoodKind5";
            this.cboFoodKind5.Size = new System.Drawing.Size(109, 21);
            this.cboFoodKind5.TabIndex = 128;
            this.cboFoodKind5.SelectedIndexChanged += new System.EventHandler(this.cboFoodKind5_SelectedIndexChanged);
            // 
            // txtMenuName5
            // 
            this.txtMenuName5.BackColor = System.Drawing.Color.Pink;
            this.txtMenuName5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.txtMenuName5.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName5.Location = new System.Drawing.Point(0, 0);
            this.txtMenuName5.Name = "txtMenuName5";
            this.txtMenuName5.Size = new System.Drawing.Size(175, 20);
            this.txtMenuName5.TabIndex = 127;
            this.txtMenuName5.TextChanged += new System.EventHandler(this.txtMenuName5_TextChanged);
            this.txtMenuName5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMenuName5_MouseDown);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.panel6.Controls.Add(this.btnTomato6);
            this.panel6.Controls.Add(this.dtMenuDate6);
            this.panel6.Controls.Add(this.cboFoodKind6);
            this.panel6.Controls.Add(this.txtMenuName6);
            this.panel6.Location = new System.Drawing.Point(1010, 48);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(195, 42);
            this.panel6.TabIndex = 111;
            // 
            // btnTomato6
            // 
            this.btnTomato6.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTomato6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTomato6.Location = new System.Drawing.Point(174, 0);
            this.btnTomato6.Name = "btnTomato6";
            this.btnTomato6.Size = new System.Drawing.Size(20, 20);
            this.btnTomato6.TabIndex = 131;
            this.btnTomato6.UseVisualStyleBackColor = false;
            this.btnTomato6.Click += new System.EventHandler(this.btnTomato6_Click);
            // 
            // dtMenuDate6
            // 
            this.dtMenuDate6.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate6.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate6.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.OuterRectangle;
            this.dtMenuDate6.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate6.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dtMenuDate6.DropDownCalendar.TodayImage = null;
            this.dtMenuDate6.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate6.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtMenuDate6.Location = new System.Drawing.Point(0, 20);
            this.dtMenuDate6.Name = "dtMenuDate6";
            this.dtMenuDate6.Size = new System.Drawing.Size(88, 20);
            this.dtMenuDate6.TabIndex = 129;
            this.dtMenuDate6.Value = null;
            this.dtMenuDate6.ValueChanged += new System.EventHandler(this.dtMenuDate6_ValueChanged);
            // 
            // cboFoodKind6
            // 
            this.cboFoodKind6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFoodKind6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboFoodKind6.FormattingEnabled = true;
            this.cboFoodKind6.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFoodKind6.Location = new System.Drawing.Point(86, 20);
            this.cboFoodKind6.Name = "cboFoodKind6";
            this.cboFoodKind6.Size = new System.Drawing.Size(109, 21);
            this.cboFoodKind6.TabIndex = 128;
            this.cboFoodKind6.SelectedIndexChanged += new System.EventHandler(this.cboFoodKind6_SelectedIndexChanged);
            // 
            // txtMenuName6
            // 
            this.txtMenuName6.BackColor = System.Drawing.Color.Pink;
            this.txtMenuName6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.txtMenuName6.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName6.Location = new System.Drawing.Point(0, 0);
            this.txtMenuName6.Name = "txtMenuName6";
            this.txtMenuName6.Size = new System.Drawing.Size(175, 20);
            this.txtMenuName6.TabIndex = 127;
            this.txtMenuName6.TextChanged += new System.EventHandler(this.txtMenuName6_TextChanged);
            this.txtMenuName6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMenuName6_MouseDown);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.panel7.Controls.Add(this.btnTomato7);
            this.panel7.Controls.Add(this.dtMenuDate7);
            this.panel7.Controls.Add(this.cboFoodKind7);
            this.panel7.Controls.Add(this.txtMenuName7);
            this.panel7.Location = new System.Drawing.Point(1205, 48);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(195, 42);
            this.panel7.TabIndex = 112;
            // 
            // btnTomato7
            // 
            this.btnTomato7.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTomato7.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTomato7.Location = new System.Drawing.Point(174, 0);
            this.btnTomato7.Name = "btnTomato7";
            this.btnTomato7.Size = new System.Drawing.Size(20, 20);
            this.btnTomato7.TabIndex = 131;
            this.btnTomato7.UseVisualStyleBackColor = false;
            this.btnTomato7.Click += new System.EventHandler(this.btnTomato7_Click);
            // 
            // dtMenuDate7
            // 
            this.dtMenuDate7.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate7.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate7.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.OuterRectangle;
            this.dtMenuDate7.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate7.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dtMenuDate7.DropDownCalendar.TodayImage = null;
            this.dtMenuDate7.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate7.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtMenuDate7.Location = new System.Drawing.Point(0, 20);
            this.dtMenuDate7.Name = "dtMenuDate7";
            this.dtMenuDate7.Size = new System.Drawing.Size(88, 20);
            this.dtMenuDate7.TabIndex = 129;
            this.dtMenuDate7.Value = null;
            this.dtMenuDate7.ValueChanged += new System.EventHandler(this.dtMenuDate7_ValueChanged);
            // 
            // cboFoodKind7
            // 
            this.cboFoodKind7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFoodKind7.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboFoodKind7.FormattingEnabled = true;
            this.cboFoodKind7.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFoodKind7.Location = new System.Drawing.Point(86, 20);
            this.cboFoodKind7.Name = "cboFoodKind7";
            this.cboFoodKind7.Size = new System.Drawing.Size(109, 21);
            this.cboFoodKind7.TabIndex = 128;
            this.cboFoodKind7.SelectedIndexChanged += new System.EventHandler(this.cboFoodKind7_SelectedIndexChanged);
            // 
            // txtMenuName7
            // 
            this.txtMenuName7.BackColor = System.Drawing.Color.Pink;
            this.txtMenuName7.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.txtMenuName7.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName7.Location = new System.Drawing.Point(0, 0);
            this.txtMenuName7.Name = "txtMenuName7";
            this.txtMenuName7.Size = new System.Drawing.Size(175, 20);
            this.txtMenuName7.TabIndex = 127;
            this.txtMenuName7.TextChanged += new System.EventHandler(this.txtMenuName7_TextChanged);
            this.txtMenuName7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMenuName7_MouseDown);
            // 
            // txtWeekMenuName
            // 
            this.txtWeekMenuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtWeekMenuName.Location = new System.Drawing.Point(162, 13);
            this.txtWeekMenuName.MaxLength = 100;
            this.txtWeekMenuName.Name = "txtWeekMenuName";
            this.txtWeekMenuName.Size = new System.Drawing.Size(157, 19);
            this.txtWeekMenuName.TabIndex = 113;
            this.txtWeekMenuName.TextChanged += new System.EventHandler(this.txtWeekMenuName_TextChanged);
            // 
            // dtWeekMenuDate
            // 
            this.dtWeekMenuDate.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dtWeekMenuDate.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtWeekMenuDate.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.OuterRectangle;
            this.dtWeekMenuDate.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtWeekMenuDate.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dtWeekMenuDate.DropDownCalendar.TodayImage = null;
            this.dtWeekMenuDate.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dtWeekMenuDate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtWeekMenuDate.Location = new System.Drawing.Point(325, 13);
            this.dtWeekMenuDate.Name = "dtWeekMenuDate";
            this.dtWeekMenuDate.Size = new System.Drawing.Size(92, 20);
            this.dtWeekMenuDate.TabIndex = 114;
            this.dtWeekMenuDate.Value = null;
            this.dtWeekMenuDate.ValueChanged += new System.EventHandler(this.dtWeekMenuDate_ValueChanged);
            // 
            // WeekMenuFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1424, 646);
            this.Controls.Add(this.dtWeekMenuDate);
            this.Controls.Add(this.txtWeekMenuName);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnGroupAdd);
            this.Controls.Add(this.btnGroupSearch);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.grdFoodList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WeekMenuFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "栄養マイスター - 献立展開";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WeekMenuFrm_FormClosing);
            this.Load += new System.EventHandler(this.WeekMenuFrm_Load);
            this.SizeChanged += new System.EventHandler(this.WeekMenuFrm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate3)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate4)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate5)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate6)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtWeekMenuDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
