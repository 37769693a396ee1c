/*
 * Lays out a fixed-size user control with a column of print buttons on the left, an embedded web
 * browser, and zoom, page-setup and print controls below it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NutritionStatistics
{
    public class NutritionCookingExecution : UserControl
    {
        private IContainer components;
        private Button button5;
        private WebBrowser webBrowser1;
        private Button btnPrint;
        private Button button12;
        private Label lblZoom;
        private Button btnZoomOut;
        private Button btnZoomIn;
        private Button button7;
        private Button button6;
        private Button button4;
        private Button button3;
        private Button button2;
        private Button button_Kondate;

        public NutritionCookingExecution()
        {
            InitializeComponent();
        }

        private void button_Kondate_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, not during finalization,
        /// then lets the base class release child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are created and positioned, so it doesn't
        /// recalculate after every property change.
        /// </summary>
        private void InitializeComponent()
        {
            this.button5 = new Button();
            this.webBrowser1 = new WebBrowser();
            this.btnPrint = new Button();
            this.button12 = new Button();
            this.lblZoom = new Label();
            this.btnZoomOut = new Button();
            this.btnZoomIn = new Button();
            this.button7 = new Button();
            this.button6 = new Button();
            this.button4 = new Button();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button_Kondate = new Button();
            this.SuspendLayout();
            // 
            // button5
            // 
            this.button5.BackColor = Color.FromArgb(192, 192, 255);
            this.button5.Location = new Point(845, 7);
            this.button5.Name = "button5";
            this.button5.Size = new Size(162, 22);
            this.button5.TabIndex = 37;
            this.button5.Text = "EXCELファイル出力";
            this.button5.UseVisualStyleBackColor = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new Point(219, 35);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(807, 485);
            this.webBrowser1.TabIndex = 36;
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnPrint.Location = new Point(544, 543);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(83, 22);
            this.btnPrint.TabIndex = 35;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            // 
            // button12
            // 
            this.button12.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button12.Location = new Point(454, 543);
            this.button12.Name = "button12";
            this.button12.Size = new Size(83, 22);
            this.button12.TabIndex = 34;
            this.button12.Text = "ページ設定";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Visible = false;
            // 
            // lblZoom
            // 
            this.lblZoom.BackColor = Color.White;
            this.lblZoom.BorderStyle = BorderStyle.FixedSingle;
            this.lblZoom.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblZoom.Location = new Point(346, 543);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new Size(40, 22);
            this.lblZoom.TabIndex = 33;
            this.lblZoom.Text = "100%";
            this.lblZoom.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnZoomOut.Location = new Point(283, 543);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new Size(57, 22);
            this.btnZoomOut.TabIndex = 32;
            this.btnZoomOut.Text = "縮小";
            this.btnZoomOut.UseVisualStyleBackColor = true;
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnZoomIn.Location = new Point(220, 543);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new Size(57, 22);
            this.btnZoomIn.TabIndex = 31;
            this.btnZoomIn.Text = "拡大";
            this.btnZoomIn.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.BackColor = Color.FromArgb(192, 192, 255);
            this.button7.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button7.Location = new Point(30, 160);
            this.button7.Name = "button7";
            this.button7.Size = new Size(162, 25);
            this.button7.TabIndex = 30;
            this.button7.Text = "栄養一覧印刷";
            this.button7.TextAlign = ContentAlignment.MiddleLeft;
            this.button7.UseVisualStyleBackColor = false;
            // 
            // button6
            // 
            this.button6.BackColor = Color.FromArgb(192, 192, 255);
            this.button6.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button6.Location = new Point(30, 135);
            this.button6.Name = "button6";
            this.button6.Size = new Size(162, 25);
            this.button6.TabIndex = 29;
            this.button6.Text = "献立一覧印刷";
            this.button6.TextAlign = ContentAlignment.MiddleLeft;
            this.button6.UseVisualStyleBackColor = false;
            // 
            // button4
            // 
            this.button4.BackColor = Color.FromArgb(192, 192, 255);
            this.button4.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button4.Location = new Point(30, 110);
            this.button4.Name = "button4";
            this.button4.Size = new Size(162, 25);
            this.button4.TabIndex = 28;
            this.button4.Text = "レシピ材料印刷";
            this.button4.TextAlign = ContentAlignment.MiddleLeft;
            this.button4.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            this.button3.BackColor = Color.FromArgb(192, 192, 255);
            this.button3.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button3.Location = new Point(30, 85);
            this.button3.Name = "button3";
            this.button3.Size = new Size(162, 25);
            this.button3.TabIndex = 27;
            this.button3.Text = "栄養詳細印刷";
            this.button3.TextAlign = ContentAlignment.MiddleLeft;
            this.button3.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = Color.FromArgb(192, 192, 255);
            this.button2.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button2.Location = new Point(30, 60);
            this.button2.Name = "button2";
            this.button2.Size = new Size(162, 25);
            this.button2.TabIndex = 26;
            this.button2.Text = "献立栄養印刷";
            this.button2.TextAlign = ContentAlignment.MiddleLeft;
            this.button2.UseVisualStyleBackColor = false;
            // 
            // button_Kondate
            // 
            this.button_Kondate.BackColor = Color.FromArgb(192, 192, 255);
            this.button_Kondate.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button_Kondate.Location = new Point(30, 35);
            this.button_Kondate.Name = "button_Kondate";
            this.button_Kondate.Size = new Size(162, 25);
            this.button_Kondate.TabIndex = 25;
            this.button_Kondate.Text = "献立表印刷";
            this.button_Kondate.TextAlign = ContentAlignment.MiddleLeft;
            this.button_Kondate.UseVisualStyleBackColor = false;
            this.button_Kondate.Click += new EventHandler(this.button_Kondate_Click);
            // 
            // NutritionCookingExecution
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(241, 243, 170);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.lblZoom);
            this.Controls.Add(this.btnZoomOut);
            this.Controls.Add(this.btnZoomIn);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button_Kondate);
            this.Name = "NutritionCookingExecution";
            this.Size = new Size(1084, 637);
            this.ResumeLayout(false);
        }
    }
}
