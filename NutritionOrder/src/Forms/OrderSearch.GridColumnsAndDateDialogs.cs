/*
 * Adds column and row layout enums for the OrderSearch grids and defines two fixed modal date
 * dialogs that close through their OK and Cancel buttons' DialogResult. OrderDatePeriodInput takes
 * a list of dates into two combo boxes and reads back a start and an end date. OrderDeleteDate
 * reads both dates from two date pickers instead. In both dialogs StartDate and EndDate parse the
 * control text and return DateTime.MaxValue when NMService.IsDate rejects it, so callers must
 * check for that value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NutritionService.Classes;
using System.Drawing;

namespace NutritionOrder.Forms
{ 
    public partial class OrderSearch : Form
    {
        /// <summary>
        /// 食事箋日単位表示列
        /// </summary>
        private enum GrdDayMenuCol
        {
            /// <summary>
            /// Numbering starts at 0, so each member is its grid column index and Max is the column
            /// count (9 here).
            /// </summary>
            Select = 0,         // 選択
            ID,                 // ID
            TimeZone,           // 時間帯
            Date,               // 日付
            FoodKindCode,       // 材料コード
            FoodKind,           // 材料
            FoodKindDev,        // 材料区分
            MenuName,           // 献立
            TimeZoneName,       // 時間帯
            Max,
        };

        /// <summary>
        /// 食事箋日単位列
        /// </summary>
        private enum GrdDayMenuRow
        {
            Title,		// タイトル行
            /// <summary>
            /// Title is row 0; Max is fixed at 22 rather than following from the members.
            /// </summary>
            Max = 22,
        };


        /// <summary>
        /// 料理献立検索表示列
        /// </summary>
        private enum GrdItemMenuCol
        {
            /// <summary>
            /// Select is column 0, so Max evaluates to 9 (Select through Salt).
            /// </summary>
            Select = 0,         // 選択
            ID,                 // ID
            MenuName,           // 献立名
            FoodKind,           // 材料
            Calorie,            // カロリー
            Protein,            // タンパク質
            Fat,                // 脂質
            Sugar,              // 糖質
            Salt,               // 食塩
            Max,
        };

        /// <summary>
        /// 料理献立検索列
        /// </summary>
        private enum GrdItemMenuRow
        {
            Title,		// タイトル行
            /// <summary>
            /// Max is set explicitly to 18, not derived from Title.
            /// </summary>
            Max = 18,
        };


        /// <summary>
        /// 食事箋材料単位表示列
        /// </summary>
        private enum GrdMealMenuCol
        {
            /// <summary>
            /// Seven columns, Select through MenuMaterial, so Max evaluates to 7.
            /// </summary>
            Select = 0,         // 選択
            ID,                 // ID
            Date,               // 日付
            FoodKindCode,       // 材料コード
            FoodKind,           // 材料
            MenuName,           // 献立名
            MenuMaterial,       // 材料名
            Max,
        };

        /// <summary>
        /// 食事箋材料単位列
        /// </summary>
        private enum GrdMealMenuRow
        {
            Title,		// タイトル行
            /// <summary>
            /// Max is set explicitly to 22, not derived from Title.
            /// </summary>
            Max = 22,
        };
    }

    /// <summary>
    /// 対象日付入力
    /// </summary>
    public class OrderDatePeriodInput : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnOk;
        private Panel pnlMessage;
        private Button btnCancel;
        /// <summary>
        /// dtDateStart1 and dtDateEnd2 are created hidden at the combo boxes' positions, and no
        /// property here reads them.
        /// </summary>
        private DateTimePicker dtDateStart1;
        private Label lblMessage1;
        private Label label1;
        private Label label2;
        private DateTimePicker dtDateEnd2;
        /// <summary>
        /// Despite the dtDate prefix these are combo boxes; StartDate, EndDate, CustomFormat and
        /// DateList all work through them.
        /// </summary>
        private ComboBox dtDateEnd;
        private ComboBox dtDateStart;

        /// <summary>
        /// 対象日付入力
        /// </summary>
        public OrderDatePeriodInput()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 開始年月日
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // Text that is not a date yields DateTime.MaxValue rather than an exception, so an
                // unchanged result must be checked before use.
                if (NMService.IsDate(dtDateStart.Text))
                {
                    return Convert.ToDateTime(dtDateStart.Text);
                }
                return DateTime.MaxValue;
            }
            set
            {
                // The value goes in as the culture's default string with the time part, and the
                // getter parses it back with Convert.ToDateTime.
                dtDateStart.Text = value.ToString();
            }
        }
        /// <summary>
        /// 終了年月日
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                if (NMService.IsDate(dtDateEnd.Text))
                {
                    return Convert.ToDateTime(dtDateEnd.Text);
                }
                return DateTime.MaxValue;
            }
            set
            {
                dtDateEnd.Text = value.ToString();
            }
        }
        /// <summary>
        /// 書式
        /// </summary>
        public string CustomFormat
        {
            get
            {
                // FormatString formats each listed item because FormattingEnabled is true; the
                // getter reports only the start box, as the setter keeps both equal.
                return dtDateStart.FormatString;
            }
            set
            {
                dtDateStart.FormatString = value;
                dtDateEnd.FormatString = value;
            }
        }

        /// <summary>
        /// Write-only: there is no getter, and a null list throws at value.Count.
        /// </summary>
        public List<DateTime> DateList
        {
            set
            {
                // Each combo box gets its own array, because two lists bound to one shared source
                // share a currency manager and would move their selections together.
                var objAry1 = new DateTime[value.Count];
                value.CopyTo(objAry1);
                dtDateStart.DataSource = objAry1;
                var objAry2 = new DateTime[value.Count];
                value.CopyTo(objAry2);
                dtDateEnd.DataSource = objAry2;
            }
        }
        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing">解放の可否</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeComponent()
        {
            btnOk = new Button();
            pnlMessage = new Panel();
            dtDateEnd = new ComboBox();
            dtDateStart = new ComboBox();
            label2 = new Label();
            dtDateEnd2 = new DateTimePicker();
            label1 = new Label();
            lblMessage1 = new Label();
            dtDateStart1 = new DateTimePicker();
            btnCancel = new Button();
            pnlMessage.SuspendLayout();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.BackColor = Color.FromArgb(214, 160, 25);
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            btnOk.Location = new Point(105, 152);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(70, 25);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            // 
            // pnlMessage
            // 
            pnlMessage.BackColor = Color.FromArgb(253, 218, 62);
            pnlMessage.Controls.Add(dtDateEnd);
            pnlMessage.Controls.Add(dtDateStart);
            pnlMessage.Controls.Add(label2);
            pnlMessage.Controls.Add(dtDateEnd2);
            pnlMessage.Controls.Add(label1);
            pnlMessage.Controls.Add(lblMessage1);
            pnlMessage.Controls.Add(dtDateStart1);
            pnlMessage.Controls.Add(btnCancel);
            pnlMessage.Controls.Add(btnOk);
            pnlMessage.Location = new Point(7, 7);
            pnlMessage.Name = "pnlMessage";
            pnlMessage.Size = new Size(370, 185);
            pnlMessage.TabIndex = 0;
            // 
            // dtDateEnd
            // 
            dtDateEnd.FormattingEnabled = true;
            dtDateEnd.Location = new Point(195, 65);
            dtDateEnd.Name = "dtDateEnd";
            dtDateEnd.Size = new Size(121, 20);
            dtDateEnd.TabIndex = 23;
            // 
            // dtDateStart
            // 
            dtDateStart.FormattingEnabled = true;
            dtDateStart.Location = new Point(45, 65);
            dtDateStart.Name = "dtDateStart";
            dtDateStart.Size = new Size(121, 20);
            dtDateStart.TabIndex = 22;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(172, 70);
            label2.Name = "label2";
            label2.Size = new Size(17, 12);
            label2.TabIndex = 21;
            label2.Text = "～";
            // 
            // dtDateEnd2
            // 
            dtDateEnd2.CustomFormat = "yyyy/MM/dd";
            dtDateEnd2.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            dtDateEnd2.Format = DateTimePickerFormat.Custom;
            dtDateEnd2.ImeMode = ImeMode.Off;
            dtDateEnd2.Location = new Point(195, 65);
            dtDateEnd2.Name = "dtDateEnd2";
            dtDateEnd2.Size = new Size(100, 20);
            dtDateEnd2.TabIndex = 20;
            dtDateEnd2.Visible = false;
            // 
            // label1
            // 
            label1.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label1.Location = new Point(53, 103);
            label1.Name = "label1";
            label1.Size = new Size(242, 36);
            label1.TabIndex = 19;
            label1.Text = "日付が確定したら、「OK」ボタンをクリックしてください。";
            // 
            // lblMessage1
            // 
            lblMessage1.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblMessage1.Location = new Point(53, 12);
            lblMessage1.Name = "lblMessage1";
            lblMessage1.Size = new Size(242, 36);
            lblMessage1.TabIndex = 18;
            lblMessage1.Text = "印刷の対象となる日付を下記に入力してください。";
            // 
            // dtDateStart1
            // 
            dtDateStart1.CustomFormat = "yyyy/MM/dd";
            dtDateStart1.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            dtDateStart1.Format = DateTimePickerFormat.Custom;
            dtDateStart1.ImeMode = ImeMode.Off;
            dtDateStart1.Location = new Point(66, 65);
            dtDateStart1.Name = "dtDateStart1";
            dtDateStart1.Size = new Size(100, 20);
            dtDateStart1.TabIndex = 17;
            dtDateStart1.Visible = false;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(214, 160, 25);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            btnCancel.Location = new Point(190, 152);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(70, 25);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "ｷｬﾝｾﾙ";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // OrderDatePeriodInput
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(253, 218, 62);
            ClientSize = new Size(381, 198);
            ControlBox = false;
            Controls.Add(pnlMessage);
            Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OrderDatePeriodInput";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            pnlMessage.ResumeLayout(false);
            pnlMessage.PerformLayout();
            ResumeLayout(false);

        }

    }

    /// <summary>
    /// 対象日付入力
    /// </summary>
    public class OrderDeleteDate : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnOk;
        private Panel pnlMessage;
        private Button btnCancel;
        private DateTimePicker dtDateStart;
        private Label lblMessage1;
        private Label label1;
        private Label label2;
        private DateTimePicker dtDateEnd;
        
        /// <summary>
        /// 対象日付入力
        /// </summary>
        public OrderDeleteDate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 開始年月日
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                if (NMService.IsDate(dtDateStart.Text))
                {
                    return Convert.ToDateTime(dtDateStart.Text);
                }
                return DateTime.MaxValue;
            }
            set
            {
                // Like the combo version, this writes the default string form; the picker then
                // shows it in its CustomFormat.
                dtDateStart.Text = value.ToString();
            }
        }
        /// <summary>
        /// 終了年月日
        /// </summary>
        public DateTime EndDate
        {
            // Same MaxValue result as StartDate when the end picker's text fails NMService.IsDate.
            get
            {
                if (NMService.IsDate(dtDateEnd.Text))
                {
                    return Convert.ToDateTime(dtDateEnd.Text);
                }
                return DateTime.MaxValue;
            }
            set
            {
                dtDateEnd.Text = value.ToString();
            }
        }
        /// <summary>
        /// 書式
        /// </summary>
        public string CustomFormat
        {
            get
            {
                // CustomFormat affects display only while Format is Custom, which
                // InitializeComponent sets on both pickers.
                return dtDateStart.CustomFormat;
            }
            set
            {
                dtDateStart.CustomFormat = value;
                dtDateEnd.CustomFormat = value;
            }
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing">解放の可否</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch runs only if it
            // is set elsewhere.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeComponent()
        {
            btnOk = new Button();
            pnlMessage = new Panel();
            label2 = new Label();
            dtDateEnd = new DateTimePicker();
            label1 = new Label();
            lblMessage1 = new Label();
            dtDateStart = new DateTimePicker();
            btnCancel = new Button();
            pnlMessage.SuspendLayout();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.BackColor = Color.FromArgb(214, 160, 25);
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            btnOk.Location = new Point(105, 152);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(70, 25);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = false;
            // 
            // pnlMessage
            // 
            pnlMessage.BackColor = Color.FromArgb(253, 218, 62);
            pnlMessage.Controls.Add(label2);
            pnlMessage.Controls.Add(dtDateEnd);
            pnlMessage.Controls.Add(label1);
            pnlMessage.Controls.Add(lblMessage1);
            pnlMessage.Controls.Add(dtDateStart);
            pnlMessage.Controls.Add(btnCancel);
            pnlMessage.Controls.Add(btnOk);
            pnlMessage.Location = new Point(7, 7);
            pnlMessage.Name = "pnlMessage";
            pnlMessage.Size = new Size(370, 185);
            pnlMessage.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(172, 70);
            label2.Name = "label2";
            label2.Size = new Size(17, 12);
            label2.TabIndex = 21;
            label2.Text = "～";
            // 
            // dtDateEnd
            // 
            dtDateEnd.CustomFormat = "yyyy/MM/dd";
            dtDateEnd.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            dtDateEnd.Format = DateTimePickerFormat.Custom;
            dtDateEnd.ImeMode = ImeMode.Off;
            dtDateEnd.Location = new Point(195, 65);
            dtDateEnd.Name = "dtDateEnd";
            dtDateEnd.Size = new Size(100, 20);
            dtDateEnd.TabIndex = 20;
            // 
            // label1
            // 
            label1.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label1.Location = new Point(53, 103);
            label1.Name = "label1";
            label1.Size = new Size(242, 36);
            label1.TabIndex = 19;
            label1.Text = "日付が確定したら、「OK」ボタンをクリックしてください。";
            // 
            // lblMessage1
            // 
            lblMessage1.Font = new Font("ＭＳ Ｐゴシック", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblMessage1.Location = new Point(53, 12);
            lblMessage1.Name = "lblMessage1";
            lblMessage1.Size = new Size(242, 36);
            lblMessage1.TabIndex = 18;
            lblMessage1.Text = "削除の対象となる日付を下記に入力してください。";
            // 
            // dtDateStart
            // 
            dtDateStart.CustomFormat = "yyyy/MM/dd";
            dtDateStart.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            dtDateStart.Format = DateTimePickerFormat.Custom;
            dtDateStart.ImeMode = ImeMode.Off;
            dtDateStart.Location = new Point(66, 65);
            dtDateStart.Name = "dtDateStart";
            dtDateStart.Size = new Size(100, 20);
            dtDateStart.TabIndex = 17;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(214, 160, 25);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            btnCancel.Location = new Point(190, 152);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(70, 25);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "ｷｬﾝｾﾙ";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // OrderDeleteDate
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(253, 218, 62);
            ClientSize = new Size(381, 198);
            ControlBox = false;
            Controls.Add(pnlMessage);
            Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OrderDeleteDate";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            pnlMessage.ResumeLayout(false);
            pnlMessage.PerformLayout();
            ResumeLayout(false);

        }
    }
}
