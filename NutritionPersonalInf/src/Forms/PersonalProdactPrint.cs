/*
 * Fills the flexPreview grid with one of several fixed-layout reports built on Excel templates,
 * and lets the user print, preview or save the result. Each public PrMake method sets ExcelName
 * and SheetName, builds the template path from PathService.DataRoot and loads that workbook twice:
 * into the grid with LoadExcel, and into a C1XLBook whose pictures and cell XLStyles are copied
 * onto the grid. The method then writes values, chart images and chart source rows into fixed
 * cells, and most methods finish by cutting the grid to a set size. flex_OwnerDrawCell reads the
 * stored styles back to draw borders whenever the grid paints. The button handlers pass the grid
 * and the current SheetName to Extention, so they act on whatever the last PrMake call left in the
 * grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using NutritionService;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionService.BObject;
using NutritionService.BLogic;

using NutritionControlsBalance.UserControlClasses;

using NutritionPersonalInf.BObject;
using NutritionPersonalInf.UserControls;

using C1.Win.C1FlexGrid;
using C1.C1Excel;
using NutritionPersonalInf.BLogic;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// 帳票の見本表示クラス
    /// </summary>
    public partial class PersonalProdactPrint : System.Windows.Forms.Form
    {
        //'***********************************************************************************
        // メンバー変数
        //'***********************************************************************************
        // 表示する表のＭＡＸ
        private const int GridMax = 1000;

        // 印刷スレッド用
        static private PrintDocument PrintDoc;
        /// <summary>
        /// Static like PrintDoc, so it is shared by every instance of this form.
        /// </summary>
        static private PrintPreviewDialog PrintDlg;

        // EXCEL
        private string execlName = "";
        /// <summary>
        /// Backing field for SheetName. It starts empty, so a save handler used before any PrMake
        /// call suggests a file name made of the extension alone, such as ".xlsx". Each PrMake
        /// method overwrites it, and the same value then selects the sheet both in LoadExcel and in
        /// the C1XLBook lookup. It must therefore match a sheet name inside the template exactly,
        /// or the lookup fails.
        /// </summary>
        private string sheetName = "";

        // 汎用帳票の設定
        private List<PrintHistoryList> m_履歴一覧 = new List<PrintHistoryList>();
        /// <summary>
        /// Plan data for energy and the three macronutrients. When it is not null, Get目標値 takes
        /// 目標値00 and 目標値02 to 目標値04 from it instead of from the standards computed by
        /// NutritionControlBalnceClass. PrMakeレポート also checks it when it chooses comparison
        /// values. Its value is read as it stands at the moment a report is built.
        /// </summary>
        private YakusokuSyokujiSenData pYakusokuData = null;
        /// <summary>
        /// Further nutrient targets, read only inside the branches where pYakusokuData is set. When
        /// both are set, Get目標値 fills 目標値05 to 目標値36 from this object with indexes five lower. When
        /// it is null, those targets come from the computed standards instead.
        /// </summary>
        private EiyoTargetData pEiyoTargetData = null;

        private int m_sex = 0;  // 0:女性 1:男性
        private int m_rousaku = -1;        // 労作区分

        /// <summary>
        /// Only builds the designer controls, flexPreview among them. The grid display settings and
        /// the owner-draw handler are attached later, in PersonalProdactPrint_Load.
        /// </summary>
        public PersonalProdactPrint()
        {
            InitializeComponent();
        }

        #region プロパティー

        /// <summary>
        /// フォームタイトルを設定（プロパティ）
        /// </summary>
        public string TitleName
        {
            // Write-only property that sets the window caption directly. There is no backing field
            // and no getter, so the caption can be read back only through Text.
            set{ this.Text = value; }
        }

        /// <summary>
        /// Excelフォルダ名を設定（プロパティ）
        /// </summary>
        public string ExcelName
        {
            // Template file name with extension. Each PrMake method sets it before building the
            // template path.
            get { return this.execlName; }
            set { this.execlName = value; }
        }

        /// <summary>
        /// Excelシート名を設定（プロパティ）
        /// </summary>
        public string SheetName
        {
            // Worksheet loaded from the template, also used as the print title and the default
            // save file name.
            get { return this.sheetName; }
            set { this.sheetName = value; }
        }

        #endregion

        /// <summary>
        /// 汎用帳票の設定
        /// </summary>
        /// <param name="value">設定値</param>
        public List<PrintHistoryList> 履歴一覧
        {
            // Returns the stored list itself rather than a copy. A caller that adds or removes
            // entries changes the list the form holds.
            get { return this.m_履歴一覧; }
            // Stores the reference as given, with no null check, so a null value is kept as null.
            set { this.m_履歴一覧 = value; }
        }

        //'***********************************************************************************
        //' イベント
        //'***********************************************************************************
        //'-----------------------------------------------------------------------------------
        //' 画面ロード時
        //'-----------------------------------------------------------------------------------
        private void PersonalProdactPrint_Load(object sender, EventArgs e)
        {
            // ワークシートの設定
            this.flexPreview.AllowEditing = false;
            this.flexPreview.FocusRect = FocusRectEnum.None;      // フォーカスセルの表示無し
            this.flexPreview.HighLight = HighLightEnum.Never;     // フォーカスセルの表示無し
            // With no fixed rows or columns, grid indexes line up with sheet row and column
            // numbers. While this holds, the Rows.Fixed and Cols.Fixed offsets used elsewhere add
            // zero.
            this.flexPreview.Rows.Fixed = 0;
            this.flexPreview.Cols.Fixed = 0;
            // Both the Normal style and the EmptyArea style lose their borders. Filled cells and
            // the area past the last row or column therefore show no grid lines of their own, and
            // every visible line comes from the template styles that flex_OwnerDrawCell draws.
            this.flexPreview.Styles.Normal.Border.Style = BorderStyleEnum.None;
            this.flexPreview.Styles.EmptyArea.Border.Style = BorderStyleEnum.None;
            // Owner draw is what makes flex_OwnerDrawCell run. It supplies the template borders,
            // because the grid's own borders are turned off above.
            this.flexPreview.DrawMode = DrawModeEnum.OwnerDraw;
            this.flexPreview.OwnerDrawCell += new OwnerDrawCellEventHandler(flex_OwnerDrawCell);

            this.flexPreview.DrawMode = DrawModeEnum.OwnerDraw;
        }

        /// <summary>
        /// フレックスグリッドのセルの値が必要になったときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static private void flex_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // The method is static, so the grid is taken from sender.
            C1FlexGrid flex = (C1FlexGrid)sender;
            // With no Graphics there is nothing to draw on. The method returns before e.Handled is
            // set, so the grid paints the cell by its usual path.
            if (e.Graphics == null) return;
            // The cell is drawn first so the border lines land on top of its background and text.
            e.DrawCell();

            // 罫線描画
            XLStyle style = (XLStyle)flex.GetUserData(e.Row, e.Col);
            // Cells without a stored XLStyle get no borders. Any line style other than None is
            // drawn as one thin black line, whatever its weight or colour.
            if (style != null)
            {
                // Each side is tested on its own, so a cell can get any mix of edges. For example,
                // a template cell with only a bottom border gets a single horizontal line along
                // the bottom of its bounds and nothing on the other three sides.
                if (style.BorderLeft != C1.C1Excel.XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Left, e.Bounds.Bottom);
                }
                if (style.BorderRight != C1.C1Excel.XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Right, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
                }
                if (style.BorderTop != C1.C1Excel.XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Top);
                }
                if (style.BorderBottom != C1.C1Excel.XLLineStyleEnum.None)
                {
                    e.Graphics.DrawLine(Pens.Black, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
                }
            }

            // Marks the cell as drawn so the grid does not paint over it again.
            e.Handled = true;
        }

        /// <summary>
        /// 検査日履歴一覧を作成
        /// </summary>
        /// <param name="HistoryList">履歴のリスト</param>
        public bool PrMake検査日履歴一覧(List<PrintHistoryList> HistoryList)
        {
            // With more than GridMax records only a warning is shown, and the list is still
            // written in full.
            if (HistoryList.Count > PersonalProdactPrint.GridMax)
                DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Warning);

            // ExcelName is set first because both paths below are built from it. For this report
            // the template file is template_検査日履歴一覧.xlsx in the template90 folder under the data
            // root. SheetName then selects the sheet inside that file.
            ExcelName = "検査日履歴一覧.xlsx";
            SheetName = "検査日履歴一覧";

            // EXCEL BOOK を作成
            C1XLBook c1XLBook = new C1XLBook();
            //「データルート」の取得
            string sTemplatePath = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string sDestinyPath = PathService.Temp() + @"work\" + ExcelName;
            // Load runs outside the try block, as do LoadExcel and the sheet lookup that follow. A
            // missing or unreadable template, or a sheet name that is not in it, therefore throws
            // to the caller instead of producing false.
            c1XLBook.Load(sTemplatePath);

            //結合を含める
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            //EXCELの範囲ロード
            this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.IncludeMergedRanges | FileFlags.RenderingOptimization);
            // The template is read twice. LoadExcel fills the grid, and this C1XLBook copy
            // supplies the pictures and cell styles that are then applied to the grid.
            C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[SheetName];

            //----------------------------
            //画像ロードメソッド
            //----------------------------
            //EXCELのイメージ
            foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
            {
                //イメージ配置
                CellStyle cellStyle = this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column);
                // The foreach casts every shape to XLPictureShape, so a template shape of any
                // other kind throws InvalidCastException. Each picture is scaled to fit the cell
                // at its anchor row and column.
                cellStyle.ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column, pic.Image);
            }

            //表の内容をスタイル設定
            for (int Row = flexPreview.Rows.Fixed; Row < HistoryList.Count + 4; Row++)
            {
                // Columns cover the whole loaded width, but rows stop at HistoryList.Count + 4
                // rather than at the grid's row count. Template rows further down keep no stored
                // style, and so draw no borders, unless CelCopy supplies one later.
                for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
                {
                    // When GetCell gives null, the grid cell is left without user data, and
                    // flex_OwnerDrawCell draws no borders for it. Subtracting Rows.Fixed and
                    // Cols.Fixed maps grid positions back to sheet positions. Both are 0 here, so
                    // the numbers are the same.
                    C1.C1Excel.XLCell cell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
                    // Each cell's XLStyle is kept as UserData, and flex_OwnerDrawCell reads it
                    // back to draw the borders. Rows stop at HistoryList.Count + 4 because the
                    // records start at row 4.
                    if (null != cell) this.flexPreview.SetUserData(Row, Col, cell.Style);
                }
            }

            //履歴数分ループ
            int o_row = 4;
            // o_Number is the running number printed in column 2 and starts at 1. o_row is the
            // sheet row and starts at 4, where the first record goes. Both advance once per
            // record, so they stay three apart.
            int o_Number = 0;
            try {
                foreach (PrintHistoryList history in HistoryList)
                {
                    o_Number++;
                    // Record n lands on row 3 + n, so the first record is on row 4 and the tenth
                    // on row 13. Columns 2 to 9 hold the running number and then the seven fields
                    // of the record.
                    this.flexPreview.SetData(o_row, 2, o_Number.ToString());        // No.
                    this.flexPreview.SetData(o_row, 3, history.日付);               // 日付
                    this.flexPreview.SetData(o_row, 4, history.患者名);             // 患者名
                    this.flexPreview.SetData(o_row, 5, history.入院外来);           // 入院･外来
                    this.flexPreview.SetData(o_row, 6, history.主病名);             // 主病名
                    this.flexPreview.SetData(o_row, 7, history.加算非加算);         // 加算･非加算
                    this.flexPreview.SetData(o_row, 8, history.担当医師);           // 担当医師
                    this.flexPreview.SetData(o_row, 9, history.担当管理栄養士);     // 担当管理栄養士
                    o_row++;
                }

                // 最終行の書式
                CelCopy(sheet, 1003, 2, 1003, 9, o_row, 2);
                // Rows.Count = o_row + 1 keeps rows 0 to o_row, so the styled closing row is the
                // last row left. With 5 records the grid ends up with 10 rows, numbered 0 to 9.
                this.flexPreview.Rows.Count = o_row + 1;

                return true;
            } catch {
                // Any exception while writing records or copying the closing style is swallowed
                // and reported only as false. Rows written before the failure stay in the grid.
                return false;
            }
        }

        /// <summary>
        /// 個人情報を作成
        /// </summary>
        /// <param name="PersonalData">個人情報データ</param>
        /// <param name="Facility">施設名</param>
        public bool PrMake個人情報一覧(PrintPersonalData PersonalData, string Facility)
        {
            // The cell positions used below follow this template's fixed form layout. Row 3,
            // column 8 holds the guidance date, column 44 the body measures, column 69 the family
            // history, and so on. The template and these row and column numbers have to change
            // together.
            ExcelName = "個人情報一覧.xlsx";
            SheetName = "個人情報一覧";

            // EXCEL BOOK を作成
            C1XLBook c1XLBook = new C1XLBook();
            //「データルート」の取得
            string sTemplatePath = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string sDestinyPath = PathService.Temp() + @"work\" + ExcelName;
            // As in the history list, loading and the style and picture passes run outside the try
            // block. Only failures in the filling step become false; a bad template throws to the
            // caller.
            c1XLBook.Load(sTemplatePath);

            //結合を含める
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            //EXCELの範囲ロード
            this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.IncludeMergedRanges | FileFlags.RenderingOptimization);
            C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[SheetName];

            //----------------------------
            //画像ロードメソッド
            //----------------------------
            //EXCELのイメージ
            foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
            {
                CellStyle cellStyle = this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column);
                cellStyle.ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column, pic.Image);
            }

            //表の内容をスタイル設定
            for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
            {
                for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
                {
                    C1.C1Excel.XLCell cell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
                    if (null != cell) this.flexPreview.SetUserData(Row, Col, cell.Style);
                }
            }

            try {
                // The guidance date is written with a four-digit year and two-digit month and day,
                // joined by 年, 月 and 日. The guidance count goes on the next row as plain text.
                this.flexPreview.SetData(3, 8, PersonalData.指導日付.ToString("yyyy年MM月dd日"));     // 指導日付
                this.flexPreview.SetData(4, 8, PersonalData.指導回数.ToString());                       // 指導回数
                this.flexPreview.SetData(4, 12, PersonalData.No);                                       // No.
                // The string fields here go through ToString, so any null field throws
                // NullReferenceException. The catch turns that into false, and the cells written
                // so far remain in the grid.
                this.flexPreview.SetData(6, 8, PersonalData.患者名.ToString());                         // 患者名　
                this.flexPreview.SetData(7, 8, PersonalData.ふりがな.ToString());                       // フリガナ　
                this.flexPreview.SetData(8, 8, PersonalData.性別.ToString());                           // 性別
                // An empty birth date leaves the date cell blank. DateTime.Parse throws on any
                // other text that is not a date, and the catch turns that into false.
                if (PersonalData.生年月日 != "")
                {
                    this.flexPreview.SetData(9, 8, DateTime.Parse(PersonalData.生年月日));              // 生年月日
                }
                this.flexPreview.SetData(8, 25, PersonalData.職業.ToString());                          // 職業
                // 年齢 is tested against null before use. When it is null, SetData is not called, so
                // the age cell keeps whatever LoadExcel put there from the template.
                if (PersonalData.年齢 != null)
                {
                    this.flexPreview.SetData(9, 25, PersonalData.年齢.ToString());                      // 年齢

                }
                this.flexPreview.SetData(11, 11, PersonalData.担当医師.ToString());			           // 担当医師
                this.flexPreview.SetData(12, 11, PersonalData.担当管理栄養士.ToString());		           // 担当管理栄養士
                this.flexPreview.SetData(13, 11, PersonalData.主病名.ToString());			               // 主病名
                this.flexPreview.SetData(14, 11, PersonalData.入院外来.ToString());			           // 入院･外来
                this.flexPreview.SetData(15, 11, PersonalData.既往歴.ToString());			               // 既往歴
                this.flexPreview.SetData(16, 11, PersonalData.加算非加算.ToString());			           // 加算･非加算

                // Contact details occupy rows 18 to 23 of column 8, one field per row: postal
                // code, address, telephone, fax, mobile and e-mail, in that order.
                this.flexPreview.SetData(18, 8, PersonalData.PostNo.ToString());			           // 郵便番号
                this.flexPreview.SetData(19, 8, PersonalData.Adr.ToString());	                       // 住所
                this.flexPreview.SetData(20, 8, PersonalData.Tel.ToString());			               // 電話番号
                this.flexPreview.SetData(21, 8, PersonalData.Fax.ToString());			                   // ＦＡＸ番号
                this.flexPreview.SetData(22, 8, PersonalData.携帯番号.ToString());			           // 携帯番号
                this.flexPreview.SetData(23, 8, PersonalData.メールアドレス.ToString());			       // Eメール

                // Energy is written bare. The protein, fat and carbohydrate amounts get a "g"
                // suffix in column 58, and their ratios a "%" suffix in column 63, one nutrient
                // per row from row 5 to row 7.
                this.flexPreview.SetData(4, 50, PersonalData.エネルギー設定.ToString());		           // エネルギー設定
                this.flexPreview.SetData(5, 58, PersonalData.たんぱく質量.ToString() + "g");			   // たんぱく質量
                this.flexPreview.SetData(5, 63, PersonalData.たんぱく質比.ToString() + "%");			   // たんぱく質比
                this.flexPreview.SetData(6, 58, PersonalData.脂質量.ToString() + "g");			           // 脂質量
                this.flexPreview.SetData(6, 63, PersonalData.脂質比.ToString() + "%");			           // 脂質比
                this.flexPreview.SetData(7, 58, PersonalData.炭水化物量.ToString() + "g");			   // 炭水化物量
                this.flexPreview.SetData(7, 63, PersonalData.炭水化物比.ToString() + "%");			       // 炭水化物比
                // Salt follows in row 8 of the gram column with the same "g" suffix. It has no
                // ratio cell in column 63.
                this.flexPreview.SetData(8, 58, PersonalData.塩分.ToString() + "g");			           // 塩分

                // Height, weight and BMI go to SetData as they are, with no ToString and no unit
                // suffix, in rows 10 to 12 of column 44.
                this.flexPreview.SetData(10, 44, PersonalData.身長);		                               // 身長
                this.flexPreview.SetData(11, 44, PersonalData.体重);			                           // 体重
                this.flexPreview.SetData(12, 44, PersonalData.BMI値);			                           // BMI値

                #region 目標BMI

                string strTargetBmi = "";
                // iAge stays 0 when there is no birth date. A value of 0 keeps the age-based
                // fallback below from running, so the cell then shows only a stored target, or
                // nothing.
                int iAge = 0;
                // A stored target BMI is shown with one decimal. When it is 0, a value from
                // NMService.CalcBmiAge is used for ages above 0. Without a birth date the cell
                // stays empty.
                if(PersonalData.BMI目標値 != 0)
                {
                    // A stored target takes priority even when an age is known, because the
                    // fallback only runs while strTargetBmi is still empty. A stored 22 prints as
                    // 22.0, and 21.75 prints with one decimal under the "0.0" format.
                    strTargetBmi = PersonalData.BMI目標値.ToString("0.0");
                }
                if (PersonalData.生年月日 != string.Empty)
                {
                    // The same text was already parsed for the birth date cell above, so a value
                    // that does not parse has thrown there before this point is reached.
                    DateTime dateDummy = DateTime.Parse(PersonalData.生年月日);

                    // IntCalcAge receives the birth year, month and day as strings, with the
                    // guidance date as the reference date, rather than the DateTime itself.
                    iAge = PersonalRecord.IntCalcAge(dateDummy.Year.ToString(),
                                                     dateDummy.Month.ToString(),
                                                     dateDummy.Day.ToString(),
                                                     PersonalData.指導日付);

                    if(strTargetBmi.Length == 0 &&
                       iAge > 0)
                    {
                        strTargetBmi = NMService.CalcBmiAge(iAge);
                    }
                }
                // An empty string is written when neither source gave a value, so this cell is set
                // to empty text, not left untouched.
                this.flexPreview.SetData(13, 44, strTargetBmi);

                #endregion

                // Standard weight and obesity go in as stored, while 労作 is converted with
                // ToString. Column 56 holds these three rows beside the body measures in column
                // 44.
                this.flexPreview.SetData(10, 56, PersonalData.標準体重);		                           // 標準体重
                this.flexPreview.SetData(11, 56, PersonalData.肥満度);			                           // 肥満度
                this.flexPreview.SetData(12, 56, PersonalData.労作.ToString());			                   // 労作

                // Allergy, family make-up and cooking responsibility fill rows 10 to 12 of column
                // 70, through ToString like the other text fields.
                this.flexPreview.SetData(10, 70, PersonalData.食品アレルギー.ToString());		           // 食品アレルギー
                this.flexPreview.SetData(11, 70, PersonalData.家族構成.ToString());			               // 家族構成
                this.flexPreview.SetData(12, 70, PersonalData.料理担当.ToString());			               // 料理担当
                // Medication and complications share row 16, at columns 38 and 54. The eight
                // family-history lines run down column 69 from row 16 to row 23, one per row.
                this.flexPreview.SetData(16, 38, PersonalData.投薬.ToString());			                   // 投薬
                this.flexPreview.SetData(16, 54, PersonalData.合併症.ToString());			               // 合併症
                this.flexPreview.SetData(16, 69, PersonalData.家族歴01.ToString());			               // 家族歴1
                this.flexPreview.SetData(17, 69, PersonalData.家族歴02.ToString());		    	           // 家族歴2
                this.flexPreview.SetData(18, 69, PersonalData.家族歴03.ToString());			               // 家族歴3
                this.flexPreview.SetData(19, 69, PersonalData.家族歴04.ToString());			               // 家族歴4
                this.flexPreview.SetData(20, 69, PersonalData.家族歴05.ToString());			               // 家族歴5
                this.flexPreview.SetData(21, 69, PersonalData.家族歴06.ToString());			               // 家族歴6
                this.flexPreview.SetData(22, 69, PersonalData.家族歴07.ToString());		    	           // 家族歴7
                this.flexPreview.SetData(23, 69, PersonalData.家族歴08.ToString());			               // 家族歴8

                // The three memo fields start on row 26, at columns 2, 27 and 53, each as one cell
                // value.
                this.flexPreview.SetData(26, 2, PersonalData.SUBJECT.ToString());			               // メモ欄
                this.flexPreview.SetData(26, 27, PersonalData.OBJECT.ToString());			               // メモ欄
                this.flexPreview.SetData(26, 53, PersonalData.Bikou.ToString());			               // メモ欄

                // The facility name goes to row 34, column 2, exactly as the caller passed it.
                this.flexPreview.SetData(34, 2, Facility);			               // 施設名

                // 写真ファイル名
                String picFileName = PersonalData.写真ファイル名.ToString();
                // A name without ":\" after its first character is taken as relative to
                // ImageRoot(). For example, "C:\img\a.jpg" has it at index 1 and is kept as is,
                // while "a.jpg" becomes ImageRoot() + "a.jpg".
                if (picFileName.IndexOf(":\\") <= 0)
                {
                    picFileName = PathService.ImageRoot() + picFileName;
                }
                FileInfo picFI = new FileInfo(picFileName);

                return true;
            } catch {
                // Any failure while filling returns false, such as a null field or a birth date
                // that does not parse. The cells written so far are left in place.
                return false;
            }
        }

        /// <summary>
        /// 摂取献立を作成
        /// </summary>
        /// <param name="r_listMenuDs">献立ＭＤＡの配列</param>
        /// <param name="r_listMenuData">１日の献立名情報</param>
        /// <param name="個人情報データ">個人情報データ</param>
        public bool PrMake摂取献立記録(ArrayList r_listMenuDs, ArrayList r_listMenuData, PrintPersonalData 個人情報データ)
        {
            // 200 rows match the OtRow limit in Make_KondateHyouTable_Upper. 60 columns hold the
            // right-hand block, which runs from column 28 up to column 53.
            string[,] HyouDataArray = new string[200, 60];
            // Only rows 7 to 11 are filled: one per meal, plus the total.
            string[,] AvgDataArray = new string[30, 60];
            // Allocated once, after the day loop, as 36 rows by 1 column of formatted averages
            // that go down column 3.
            string[,] strOtBL;
            // wRowMax is reused three ways: as the meal line index 7 to 11, as the row counter
            // when both arrays are copied to the grid, and as the index into strOtBL at the end.
            int wRowMax = 0;
            // OtRow is passed by ref, so each Make_KondateHyouTable_Upper call carries on from
            // where the previous meal in the same block ended.
            int OtRow = 0;
            int OtCol = 1;
            // After all four meals, wOtEndRow is the last row used by the taller of the two
            // blocks. The remarks and nutrient lines are placed relative to it.
            int wOtEndRow = 1;
            // Set from NoOfPersons for each day. It is used only to derive avgDenominator.
            long intPer;		// 人数
            double avgDenominator = 1;   // 平均の割る数
            // Index 0 is empty so that indexes 1 to 4 line up with meal passes 1 to 4 and with
            // tables 1 to 4. Index 5 labels the total row.
            string[] isMealName = new string[] { "", NMService.isTimeZone[0].TimeName, NMService.isTimeZone[1].TimeName, NMService.isTimeZone[2].TimeName, NMService.isTimeZone[3].TimeName, "合計" };
            // Holds each layout result. False means the 200-row limit was hit, and it ends the
            // whole report with false at once, before that day's nutrient lines are built.
            bool blRet = false;

            // Fourteen output strings for GetVariousRate, filled in argument order. Only numbers
            // 04, 05, 06, 08, 09, 10 and 12 are read later, for the meal lines and the sums across
            // days.
            string strIngredientPrint01 = "";
            string strIngredientPrint02 = "";
            string strIngredientPrint03 = "";
            string strIngredientPrint04 = "";
            string strIngredientPrint05 = "";
            string strIngredientPrint06 = "";
            string strIngredientPrint07 = "";
            string strIngredientPrint08 = "";
            string strIngredientPrint09 = "";
            string strIngredientPrint10 = "";
            string strIngredientPrint11 = "";
            string strIngredientPrint12 = "";
            string strIngredientPrint13 = "";
            string strIngredientPrint14 = "";

            DataTable dt = new DataTable();
            DataTable dtBrk = new DataTable();
            DataTable dtLun = new DataTable();
            DataTable dtDnr = new DataTable();
            DataTable dtSnk = new DataTable();

            OneDayMenuData ctlMenuData = new OneDayMenuData();
            DataSet ctlMenuDs = new DataSet();
            // The only ingredient object that lives across days. Each day's total row is added
            // into it, and after the loop the averages are taken from it by dividing by the day
            // count.
            FoodIngredientTomato tomatoTotalIngredient = new FoodIngredientTomato();

            // 栄養計の平均
            double CalcProEne = 0;
            double CalcFatEne = 0;
            double CalcCarEne = 0;
            double CalcCholestrol = 0;
            double CalcMoisture = 0;
            double CalcSalt = 0;
            double TotalCalorie = 0;

            // EXCEL BOOK を作成
            ExcelName = "一日摂取献立記録.xlsx";
            // The 摂取記録平均 sheet of this template is loaded into the grid and is also the sheet used
            // for the picture and style passes.
            SheetName = "摂取記録平均";

            // EXCEL BOOK を作成
            C1XLBook c1XLBook = new C1XLBook();
            //「データルート」の取得
            string sTemplatePath = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string sDestinyPath = PathService.Temp() + @"work\" + ExcelName;
            // The template load and the picture and style passes run outside the try block. Only
            // failures from the day loop onward become false.
            c1XLBook.Load(sTemplatePath);
            //結合を含める
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            //EXCELの範囲ロード
            this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.IncludeMergedRanges | FileFlags.RenderingOptimization);
            C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[SheetName];

            //----------------------------
            //画像ロードメソッド
            //----------------------------
            //EXCELのイメージ
            foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
            {
                //イメージ配置
                CellStyle cellStyle = this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column);
                cellStyle.ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column, pic.Image);
            }

            // The grid is enlarged to 31000 rows by 100 columns so that cells near row 30000 can
            // be addressed. The style copy below then visits all 3,100,000 cells.
            this.flexPreview.Rows.Count = 31000;
            this.flexPreview.Cols.Count = 100;

            //表の内容をスタイル設定
            for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
            {
                // Positions beyond the template's used area give no cell. They keep no style, so
                // only the template's own area gets borders drawn.
                for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
                {
                    C1.C1Excel.XLCell cell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
                    if (null != cell) this.flexPreview.SetUserData(Row, Col, cell.Style);
                }
            }

            try {
                // 献立名が取れた日数分処理する
                for (int iKondateListDayLength = 1; iKondateListDayLength <= r_listMenuDs.Count; iKondateListDayLength++)
                {
                    // Both arrays are reallocated for each day, so the previous day's layout and
                    // meal lines do not carry into this day's copy to the grid.
                    HyouDataArray = new string[200, 60];
                    AvgDataArray = new string[30, 60];

                    // The entry is cast to OneDayMenuData. Any other type throws
                    // InvalidCastException, which the catch turns into false.
                    ctlMenuData = (OneDayMenuData)r_listMenuData[iKondateListDayLength - 1];

                    // Every day writes to the same cells, so the menu tables left on the sheet are
                    // the last day's. Earlier days remain only through the cross-day sums.
                    this.flexPreview.SetData(1, 1, ctlMenuData.MenuName.ToString());

                    // データセットの変数に格納
                    ctlMenuDs = new DataSet();
                    dt = new DataTable();
                    dtBrk = new DataTable();
                    dtLun = new DataTable();
                    dtDnr = new DataTable();
                    dtSnk = new DataTable();

                    // The DataSet must hold at least five tables: the day in Tables[0], then one
                    // per meal slot in Tables[1] to Tables[4], in the order of isMealName[1] to
                    // isMealName[4].
                    ctlMenuDs = (DataSet)r_listMenuDs[iKondateListDayLength - 1];
                    dt = ctlMenuDs.Tables[0];
                    dtBrk = ctlMenuDs.Tables[1];
                    dtLun = ctlMenuDs.Tables[2];
                    dtDnr = ctlMenuDs.Tables[3];
                    dtSnk = ctlMenuDs.Tables[4];

                    intPer = ctlMenuData.NoOfPersons;

                    avgDenominator = 1;
                    // Quantities are scaled to one person: for 4 persons, each weight is
                    // multiplied by 0.25. A count of 0 or 1 leaves the factor at 1.
                    if (intPer > 1)
                    {
                        // The 1d literal makes this a floating-point division. With intPer as a
                        // long, 1 / intPer would be integer division and give 0 for every count
                        // above 1.
                        avgDenominator = 1d / intPer;
                    }

                    // Collapses runs of blank rows in each meal table before layout. Tables[0] is
                    // not used for the menu table.
                    this.Make_KondateTable(ref dtBrk);
                    this.Make_KondateTable(ref dtLun);
                    this.Make_KondateTable(ref dtDnr);
                    this.Make_KondateTable(ref dtSnk);

                    // The first two meals stack in the left block, starting at row 1 in column 1.
                    OtRow = 1;
                    OtCol = 1;
                    // The weight multiplier passed here is 1, so the menu table shows the recorded
                    // quantities. Only the nutrient calculation below scales them by
                    // avgDenominator.
                    blRet = this.Make_KondateHyouTable_Upper(isMealName[1], dtBrk, 1, ref OtRow, OtCol, HyouDataArray);
                    if (blRet == false)
                        return false;

                    blRet = this.Make_KondateHyouTable_Upper(isMealName[2], dtLun, 1, ref OtRow, OtCol, HyouDataArray);
                    if (blRet == false)
                        return false;

                    // Records where the left block (breakfast and lunch) ends, before the right
                    // block starts again at row 1.
                    wOtEndRow = OtRow;

                    // 夕食・間食は右側に並べる
                    OtRow = 1; OtCol = 28;
                    // Dinner and snack start again at row 1 in column 28. The two blocks sit side
                    // by side and can end on different rows.
                    blRet = this.Make_KondateHyouTable_Upper(isMealName[3], dtDnr, 1, ref OtRow, OtCol, HyouDataArray);
                    if (blRet == false)
                        return false;

                    blRet = this.Make_KondateHyouTable_Upper(isMealName[4], dtSnk, 1, ref OtRow, OtCol, HyouDataArray);
                    if (blRet == false)
                        return false;

                    // wOtEndRow is the end of the taller of the two blocks, so the remarks and the
                    // nutrient table start below both. For example, if the left block ends at 20
                    // and the right at 25, the remarks go to row 28 and the breakfast nutrient
                    // line to row 32.
                    if (wOtEndRow < OtRow) wOtEndRow = OtRow;

                    // 計算
                    fintIngredientTomato fintJunk = new fintIngredientTomato();
                    // Fresh totals for each day. Each meal is added into them on passes 1 to 4, so
                    // by pass 5 they hold the whole day.
                    FoodIngredientFatty totalIngredientFatty = new FoodIngredientFatty();
                    FoodIngredientTomato totalIngredientTomato = new FoodIngredientTomato();
                    FoodIngredientCar totalIngredientCar = new FoodIngredientCar();

                    // Passes 1 to 4 compute each meal and add it to the running totals. Pass 5
                    // reuses those total objects, so every Sum call must happen in passes 1 to 4,
                    // before the total row is formatted.
                    for (int iSyokujiCount = 1; iSyokujiCount <= 5; iSyokujiCount++)
                    {
                        // New objects on every pass keep one meal's values apart from the next. On
                        // pass 5 they are replaced by the day totals.
                        FoodIngredientFatty ingredientFatty = new FoodIngredientFatty(); //脂肪酸
                        FoodIngredientTomato ingredientTomato = new FoodIngredientTomato();   //トマト表
                        FoodIngredientCar ingredientCar = new FoodIngredientCar();    //カルテノイド類

                        if (iSyokujiCount != 5)
                        {
                            // アイテム数分処理する
                            List<OneItemMenuMeterialMaster> colFoodData = this.ItemMaterialMasterTime(iSyokujiCount, ctlMenuDs, avgDenominator);

                            //食材検索
                            FoodIngredientManager.GetItems(colFoodData, 1, ref ingredientTomato, ref ingredientFatty, ref ingredientCar);

                            FoodIngredientFattyManager.Sum(totalIngredientFatty, ingredientFatty);
                            FoodIngredientTomatoManager.Sum(totalIngredientTomato, ingredientTomato);
                            FoodIngredientCarManager.Sum(totalIngredientCar, ingredientCar);
                        }
                        else
                        {
                            // Assigns the total objects by reference. Nothing is summed on this
                            // pass, so the total is not counted twice.
                            ingredientFatty = totalIngredientFatty;
                            ingredientTomato = totalIngredientTomato;
                            ingredientCar = totalIngredientCar;
                        }

                        //摂取栄養素計算
                        FoodIngredientTomatoManager.GetVariousRate(ingredientTomato,
                                                                   ingredientFatty,
                                                                   ref strIngredientPrint01,
                                                                   ref strIngredientPrint02,
                                                                   ref strIngredientPrint03,
                                                                   ref strIngredientPrint04,
                                                                   ref strIngredientPrint05,
                                                                   ref strIngredientPrint06,
                                                                   ref strIngredientPrint07,
                                                                   ref strIngredientPrint08,
                                                                   ref strIngredientPrint09,
                                                                   ref strIngredientPrint10,
                                                                   ref strIngredientPrint11,
                                                                   ref strIngredientPrint12,
                                                                   ref strIngredientPrint13,
                                                                   ref strIngredientPrint14);

                        // Meal lines go to AvgDataArray rows 7 to 11 (6 + pass number) in
                        // isMealName order, with row 11 for the total.
                        wRowMax = 6 + iSyokujiCount;
                        // Column 1 holds the meal label. The values follow from column 7 to column
                        // 53, mostly three columns apart.
                        AvgDataArray[wRowMax, 1] = isMealName[iSyokujiCount];
                        // The numeric fields go in through ToString, with no rounding applied
                        // here.
                        AvgDataArray[wRowMax, 7] = ingredientTomato.Calorie.ToString();
                        AvgDataArray[wRowMax, 10] = ingredientTomato.Protein.ToString();
                        AvgDataArray[wRowMax, 13] = ingredientTomato.Fat.ToString();
                        AvgDataArray[wRowMax, 16] = ingredientTomato.Carbohydrate.ToString();
                        AvgDataArray[wRowMax, 19] = ingredientTomato.Calcium.ToString();
                        AvgDataArray[wRowMax, 22] = ingredientTomato.Iron.ToString();
                        AvgDataArray[wRowMax, 25] = ingredientTomato.RetinolEquivalance.ToString();
                        AvgDataArray[wRowMax, 27] = ingredientTomato.VitaminB1.ToString();
                        AvgDataArray[wRowMax, 30] = ingredientTomato.VitaminB2.ToString();
                        AvgDataArray[wRowMax, 33] = ingredientTomato.VitaminC.ToString();
                        AvgDataArray[wRowMax, 36] = ingredientTomato.Cholestrol.ToString();
                        // Dietary fiber comes from the carotenoid object, not from the Tomato
                        // object that supplies the other values.
                        AvgDataArray[wRowMax, 39] = ingredientCar.DietaryFiberGross.ToString();
                        AvgDataArray[wRowMax, 42] = ingredientTomato.SaltSuitableQuantity.ToString();
                        // Columns 45, 48, 51 and 53 take rate strings 04, 05, 06 and 12 exactly as
                        // GetVariousRate formatted them.
                        AvgDataArray[wRowMax, 45] = strIngredientPrint04;
                        AvgDataArray[wRowMax, 48] = strIngredientPrint05;
                        AvgDataArray[wRowMax, 51] = strIngredientPrint06;
                        AvgDataArray[wRowMax, 53] = strIngredientPrint12;

                        // Only the whole-day total is added to the cross-day sums used for the
                        // averages. The per-meal lines are display only.
                        if (iSyokujiCount == 5)
                        {
                            // Energy and the three macronutrients are summed as numbers. The
                            // energy ratios that follow come from rate strings 08 to 10 and are
                            // parsed before being added.
                            tomatoTotalIngredient.Calorie += ingredientTomato.Calorie;
                            tomatoTotalIngredient.Protein += ingredientTomato.Protein;
                            tomatoTotalIngredient.Fat += ingredientTomato.Fat;
                            tomatoTotalIngredient.Carbohydrate += ingredientTomato.Carbohydrate;
                            CalcProEne += NMService.ConvertToDouble(strIngredientPrint08);
                            CalcFatEne += NMService.ConvertToDouble(strIngredientPrint09);
                            CalcCarEne += NMService.ConvertToDouble(strIngredientPrint10);
                            tomatoTotalIngredient.Sodium += ingredientTomato.Sodium;
                            tomatoTotalIngredient.Potassium += ingredientTomato.Potassium;
                            tomatoTotalIngredient.Calcium += ingredientTomato.Calcium;
                            tomatoTotalIngredient.Magnesium += ingredientTomato.Magnesium;
                            tomatoTotalIngredient.Phosphorus += ingredientTomato.Phosphorus;
                            tomatoTotalIngredient.Iron += ingredientTomato.Iron;
                            tomatoTotalIngredient.Zinc += ingredientTomato.Zinc;
                            tomatoTotalIngredient.Copper += ingredientTomato.Copper;
                            tomatoTotalIngredient.Manganese += ingredientTomato.Manganese;
                            tomatoTotalIngredient.Retinol += ingredientTomato.Retinol;
                            tomatoTotalIngredient.Carotin += ingredientTomato.Carotin;
                            tomatoTotalIngredient.RetinolEquivalance += ingredientTomato.RetinolEquivalance;
                            tomatoTotalIngredient.VitaminD += ingredientTomato.VitaminD;
                            tomatoTotalIngredient.VitaminE += ingredientTomato.VitaminE;
                            tomatoTotalIngredient.VitaminK += ingredientTomato.VitaminK;
                            tomatoTotalIngredient.VitaminB1 += ingredientTomato.VitaminB1;
                            tomatoTotalIngredient.VitaminB2 += ingredientTomato.VitaminB2;
                            tomatoTotalIngredient.Niacin += ingredientTomato.Niacin;
                            tomatoTotalIngredient.NiacinEquivalent += ingredientTomato.NiacinEquivalent;
                            tomatoTotalIngredient.VitaminB6 += ingredientTomato.VitaminB6;
                            tomatoTotalIngredient.VitaminB12 += ingredientTomato.VitaminB12;
                            tomatoTotalIngredient.FolicAcid += ingredientTomato.FolicAcid;
                            tomatoTotalIngredient.PantothenicAcid += ingredientTomato.PantothenicAcid;
                            tomatoTotalIngredient.VitaminC += ingredientTomato.VitaminC;
                            // Rate strings 04, 05, 06 and 12 are parsed and summed on their own.
                            // After the loop they feed the combined cell and one of the two
                            // cholesterol averages.
                            CalcMoisture += NMService.ConvertToDouble(strIngredientPrint04);
                            CalcSalt += NMService.ConvertToDouble(strIngredientPrint05);
                            TotalCalorie += NMService.ConvertToDouble(strIngredientPrint06);
                            CalcCholestrol += NMService.ConvertToDouble(strIngredientPrint12);
                            tomatoTotalIngredient.Cholestrol += ingredientTomato.Cholestrol;
                            // Fiber is taken from the carotenoid object here too, the same source
                            // as the meal line.
                            tomatoTotalIngredient.DietaryFiberGross += ingredientCar.DietaryFiberGross;
                            tomatoTotalIngredient.SaltSuitableQuantity += ingredientTomato.SaltSuitableQuantity;
                        }
                    }

                    //献立表の内容を設定
                    for (wRowMax = 1; wRowMax < HyouDataArray.GetLength(0); wRowMax++)
                    {
                        // Row 0 and column 0 of the array are never copied, because both loops
                        // start at 1.
                        for (int Col = 1; Col < HyouDataArray.GetLength(1); Col++)
                        {
                            if (null != HyouDataArray[wRowMax, Col])
                            {
                                string strWk = HyouDataArray[wRowMax, Col];
                                if (strWk.Trim() != "")
                                {
                                    // The output row is shifted down one from the array row. Null
                                    // and blank entries are skipped so the template's own text
                                    // stays in those cells.
                                    this.flexPreview.SetData(wRowMax + 1, Col, HyouDataArray[wRowMax, Col]);
                                }
                            }
                        }
                    }
                    // The remarks cell sits three rows below wOtEndRow, in column 1. A block that
                    // ends at row 20 puts it on row 23.
                    this.flexPreview.SetData(wOtEndRow + 3, 1, ctlMenuData.Remarks);	//施設側配慮事項

                    //栄養計の内容を設定
                    for (wRowMax = 1; wRowMax < AvgDataArray.GetLength(0); wRowMax++)
                    {
                        // AvgDataArray rows 0 to 6 are never filled, so only the meal rows 7 to 11
                        // reach the grid.
                        for (int Col = 1; Col < AvgDataArray.GetLength(1); Col++)
                        {
                            if (null != AvgDataArray[wRowMax, Col])
                            {
                                string strWk = AvgDataArray[wRowMax, Col];
                                if (strWk.Trim() != "")
                                {
                                    // Nutrient lines land at array row + wOtEndRow, so rows 7 to
                                    // 11 follow directly under the remarks area.
                                    this.flexPreview.SetData(wRowMax + wOtEndRow, Col, AvgDataArray[wRowMax, Col]);
                                }
                            }
                        }
                    }
                }

                //-----------------------------------------------------
                // 汎用印刷
                //-----------------------------------------------------
                // 個人名、性別・年齢・病名を
                // 献立表のSheetの所定位置に表示
                this.flexPreview.SetData(2, 21, 個人情報データ.患者名 + "様  " +
                                                "(" + 個人情報データ.性別.Replace("性", "") + "：" + 個人情報データ.年齢 + "歳) " +
                                                "病名：" + 個人情報データ.主病名);

				// 栄養計の平均の算出
				strOtBL = new string[36, 1];
				// Averages are per day: each cross-day sum is divided by the number of days and
				// rounded to one decimal. For example, totals of 1800 and 2000 kcal over two days
				// give 1900.
				strOtBL[ 0, 0] = MathService.Round(tomatoTotalIngredient.Calorie / r_listMenuDs.Count, 1).ToString();
				// Every average divides by r_listMenuDs.Count, the number of days, so each figure
				// is a per-day value over the whole period.
				strOtBL[ 1, 0] = MathService.Round(tomatoTotalIngredient.Protein / r_listMenuDs.Count, 1).ToString();
				strOtBL[ 2, 0] = MathService.Round(tomatoTotalIngredient.Fat / r_listMenuDs.Count, 1).ToString();
				strOtBL[ 3, 0] = MathService.Round(tomatoTotalIngredient.Carbohydrate / r_listMenuDs.Count, 1).ToString();
				// The three energy ratios are averaged as numbers and only then given a "%"
				// suffix.
				strOtBL[ 4, 0] = MathService.Round(CalcProEne / r_listMenuDs.Count, 1).ToString() + "%";
				strOtBL[ 5, 0] = MathService.Round(CalcFatEne / r_listMenuDs.Count, 1).ToString() + "%";
				strOtBL[ 6, 0] = MathService.Round(CalcCarEne / r_listMenuDs.Count, 1).ToString() + "%";
				strOtBL[ 7, 0] = MathService.Round(tomatoTotalIngredient.Sodium / r_listMenuDs.Count, 1).ToString();
				strOtBL[ 8, 0] = MathService.Round(tomatoTotalIngredient.Potassium / r_listMenuDs.Count, 1).ToString();
				strOtBL[ 9, 0] = MathService.Round(tomatoTotalIngredient.Calcium / r_listMenuDs.Count, 1).ToString();
				strOtBL[10, 0] = MathService.Round(tomatoTotalIngredient.Magnesium / r_listMenuDs.Count, 1).ToString();
				strOtBL[11, 0] = MathService.Round(tomatoTotalIngredient.Phosphorus / r_listMenuDs.Count, 1).ToString();
				strOtBL[12, 0] = MathService.Round(tomatoTotalIngredient.Iron / r_listMenuDs.Count, 1).ToString();
				strOtBL[13, 0] = MathService.Round(tomatoTotalIngredient.Zinc / r_listMenuDs.Count, 1).ToString();
				strOtBL[14, 0] = MathService.Round(tomatoTotalIngredient.Copper / r_listMenuDs.Count, 1).ToString();
				strOtBL[15, 0] = MathService.Round(tomatoTotalIngredient.Manganese / r_listMenuDs.Count, 1).ToString();
				strOtBL[16, 0] = MathService.Round(tomatoTotalIngredient.Retinol / r_listMenuDs.Count, 1).ToString();
				strOtBL[17, 0] = MathService.Round(tomatoTotalIngredient.Carotin / r_listMenuDs.Count, 1).ToString();
				strOtBL[18, 0] = MathService.Round(tomatoTotalIngredient.RetinolEquivalance / r_listMenuDs.Count, 1).ToString();
				strOtBL[19, 0] = MathService.Round(tomatoTotalIngredient.VitaminD / r_listMenuDs.Count, 1).ToString();
				strOtBL[20, 0] = MathService.Round(tomatoTotalIngredient.VitaminE / r_listMenuDs.Count, 1).ToString();
				strOtBL[21, 0] = MathService.Round(tomatoTotalIngredient.VitaminK / r_listMenuDs.Count, 1).ToString();
				strOtBL[22, 0] = MathService.Round(tomatoTotalIngredient.VitaminB1 / r_listMenuDs.Count, 1).ToString();
				strOtBL[23, 0] = MathService.Round(tomatoTotalIngredient.VitaminB2 / r_listMenuDs.Count, 1).ToString();
				strOtBL[24, 0] = MathService.Round(tomatoTotalIngredient.Niacin / r_listMenuDs.Count, 1).ToString();
				strOtBL[25, 0] = MathService.Round(tomatoTotalIngredient.NiacinEquivalent / r_listMenuDs.Count, 1).ToString();
				strOtBL[26, 0] = MathService.Round(tomatoTotalIngredient.VitaminB6 / r_listMenuDs.Count, 1).ToString();
				strOtBL[27, 0] = MathService.Round(tomatoTotalIngredient.VitaminB12 / r_listMenuDs.Count, 1).ToString();
				strOtBL[28, 0] = MathService.Round(tomatoTotalIngredient.FolicAcid / r_listMenuDs.Count, 1).ToString();
				strOtBL[29, 0] = MathService.Round(tomatoTotalIngredient.PantothenicAcid / r_listMenuDs.Count, 1).ToString();
				strOtBL[30, 0] = MathService.Round(tomatoTotalIngredient.VitaminC / r_listMenuDs.Count, 1).ToString();
				// Three averages share one cell, joined with "：".
				strOtBL[31, 0] = MathService.Round(CalcMoisture / r_listMenuDs.Count, 1).ToString() + "：" + MathService.Round(CalcSalt / r_listMenuDs.Count, 1).ToString() + "：" + MathService.Round(TotalCalorie / r_listMenuDs.Count, 1).ToString();
				// Two cholesterol figures follow. Index 32 comes from rate string 12 and index 33
				// from the Tomato cholesterol field.
				strOtBL[32, 0] = MathService.Round(CalcCholestrol / r_listMenuDs.Count, 1).ToString();
				strOtBL[33, 0] = MathService.Round(tomatoTotalIngredient.Cholestrol / r_listMenuDs.Count, 1).ToString();
				strOtBL[34, 0] = MathService.Round(tomatoTotalIngredient.DietaryFiberGross / r_listMenuDs.Count, 1).ToString();
				strOtBL[35, 0] = MathService.Round(tomatoTotalIngredient.SaltSuitableQuantity / r_listMenuDs.Count, 1).ToString();

				for (wRowMax = 0; wRowMax <= strOtBL.GetUpperBound(0); wRowMax++)
                {
                    // Array rows 0 to 35 go to grid rows 4 to 39 of column 3.
                    this.flexPreview.SetData(wRowMax + 4, 3, strOtBL[wRowMax, 0]);
                }

                // ヘッダー部の平均の計算記述
                this.flexPreview.SetData(30006, 6, "=AVERAGE(F30001" + ":" + "F3000" + r_listMenuDs.Count + ")");
                this.flexPreview.SetData(30006, 7, "=AVERAGE(G30001" + ":" + "G3000" + r_listMenuDs.Count + ")");
                this.flexPreview.SetData(30006, 8, "=AVERAGE(H30001" + ":" + "H3000" + r_listMenuDs.Count + ")");
                this.flexPreview.SetData(30006, 9, "=AVERAGE(I30001" + ":" + "I3000" + r_listMenuDs.Count + ")");
                this.flexPreview.SetData(30006, 10, "=AVERAGE(J30001" + ":" + "J3000" + r_listMenuDs.Count + ")");

                // The grid is cut to 40 rows and 12 columns, so the average table, which ends at
                // row 39, is the last part kept.
                this.flexPreview.Rows.Count = 40;
                this.flexPreview.Cols.Count = 12;

                return true;
            } catch {
                // Any exception from the day loop onward returns false, such as a failed cast or a
                // missing table.
                return false;
            }
        }

        /// <summary>
        /// 個人食献立表作成共通ルーチン（食種データ>=0の配列判定）
        /// </summary>
        /// <param name="dt"></param>
        private bool Make_KondateTable(ref DataTable dt)
        {
            // A table with three or fewer rows never enters the loop and comes back unchanged.
            // Each step looks at row i and row i + 1, so the bound must leave at least one row
            // after i.
            for (int i = 0; i < dt.Rows.Count - 3; i++)
            {
                DataRow dr;
                bool b1, b2;

                // b1 and b2 record whether the current row and the next row carry a food number.
                dr = dt.Rows[i];
                b1 = false;
                b2 = false;
                // A DBNull value passes this null check and reads as an empty string through
                // ToString, so it counts as blank.
                if (dr["FoodNumber"] != null)
                {
                    if (dr["FoodNumber"].ToString().Trim().Length != 0)
                    {
                        b1 = true;
                    }
                }

                dr = dt.Rows[i + 1];
                if (dr["FoodNumber"] != null)
                {
                    if (dr["FoodNumber"].ToString().Trim().Length != 0)
                    {
                        b2 = true;
                    }
                }


                if (b1 == false && b2 == false)
                {
                    // Deletes a blank row only when the next row is blank too, so a run of blanks
                    // shrinks to one. i-- re-examines the same index. This assumes Delete removes
                    // the row from Rows, as it does for rows still in the Added state. The bound
                    // Rows.Count - 3 is re-evaluated as rows go, and the last three rows are never
                    // deleted.
                    dt.Rows[i].Delete();
                    i--;
                }
            }
            // Always returns true. Callers get no failure signal from it, and any exception goes
            // up to the caller.
            return true;
        }

        /// <summary>
        /// データテーブルをデータセットから取り出す
        /// </summary>
        /// <param name="timeID"></param>
        /// <param name="ds"></param>
        /// <param name="wRate"></param>
        private List<OneItemMenuMeterialMaster> ItemMaterialMasterTime(int timeID, DataSet ds, double wRate)
        {
            // A new list on every call. It comes back empty when the table has no qualifying rows.
            List<OneItemMenuMeterialMaster> wList = new List<OneItemMenuMeterialMaster>();
            DataTable dt = null;
            // timeID selects the table directly. The caller passes 1 to 4, which match Tables[1]
            // to Tables[4], loaded as breakfast to snack.
            dt = ds.Tables[timeID];
            // Row 0 of each meal table is skipped, as are rows with a blank FoodNumber or the star
            // menu-name marker. Quantities are scaled by wRate; for example, 80 g with wRate 0.25
            // gives 20 g.
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                if (Convert.ToString(dt.Rows[i]["FoodNumber"]) != "" && Convert.ToString(dt.Rows[i]["FoodNumber"]) != NutritionControls.UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    OneItemMenuMeterialMaster wOne = new OneItemMenuMeterialMaster();
                    wOne.FoodNumber = Convert.ToString(dt.Rows[i]["FoodNumber"]);
                    double s = 0;
                    s = Convert.ToDouble(dt.Rows[i]["QuantityConsumed"]);
                    wOne.QuantityConsumed = s * wRate;
                    wList.Add(wOne);
                }
            }
            return wList;
        }

        /// <summary>
        /// 表示アイテム作成（コロン以上）
        /// </summary>
        /// <param name="MealTitle">食事区分名</param>
        /// <param name="dt">ソート前の配列</param>
        /// <param name="wRate">重量の倍率</param>
        /// <param name="OtRow">出力行番号</param>
        /// <param name="OtCol">出力列番号</param>
        /// <param name="OtBL">出力配列</param>
        private bool Make_KondateHyouTable_Upper(string MealTitle, DataTable dt, double wRate, ref int OtRow, int OtCol, string[,] OtBL)
        {
            int i;
            // blFirst records whether the title has been written. Before the title, four rows are
            // needed for the title plus an item; after it, three.
            bool blFirst = false;

            // The last row of the table is never drawn. The meal title is written just before the
            // first drawn row, so a table with no drawable rows gets no title.
            for (i = 0; i < dt.Rows.Count - 1; i++)
            {
                // 行数制限
                if (OtRow + (blFirst ? 3 : 4) > 200)
                {
                    // Reached when the next item could pass row 200. An item can need up to three
                    // rows: a ┓ leader row, the item line and a standard-unit line. With the title
                    // already written and OtRow at 197, 197 + 3 = 200 still passes. At 198 the
                    // warning shows and false is returned.
                    DisplayMessage.ShowDialogMessage(0, "I3084", MessageType.Warning);
                    return false;
                }

                if (blFirst == false)
                {
                    // The title goes in the block's first column, OtCol, wrapped in << >>, on a
                    // row of its own.
                    OtBL[OtRow, OtCol] = "<< " + MealTitle + " >>";   // 食事区分
                    blFirst = true;
                    OtRow++;
                }

                // 食材行描画
                DataRow drw = dt.Rows[i];
                string wStr = "";
                //' 表示は方法が違う
                if (((string)drw[3]).Trim() == "★")
                {
                    // A ★ row carries a menu name at OtCol + 1 and does not advance OtRow, so the
                    // name shares its output row with the first food line that follows. Food lines
                    // run from OtCol + 12 to OtCol + 25. For example, with OtCol 28 the glyph goes
                    // to column 40, the name to 41, the weight to 52 and "g" to 53.
                    OtBL[OtRow, OtCol + 1] = (string)drw[4];    // メニュー名描画
                }
                else
                {
                    // drw[8] is cast to string, so a DBNull there throws InvalidCastException.
                    // Column 3 is cast the same way in the ★ test just above.
                    wStr = (string)drw[8];
                    // ' 左枠違いの２行が必要
                    if (wStr.Trim() == "┓")
                    {
                        // ┓ puts the leader from column 9 on a row of its own. The item line then
                        // follows on the next row with ┏ in its place, giving two output rows for
                        // one item.
                        OtBL[OtRow, OtCol + 12] = (string)drw[9];    // 段差引出線
                        OtRow = OtRow + 1;
                        // Writes the replacement glyph back into the DataRow, so the caller's
                        // table keeps ┏ and ┗ after this call.
                        drw[8] = "┏";
                    }
                    // Right-hand corner glyphs are swapped for left-hand ones before the item line
                    // is written. ┓ has already become ┏ above, and ┛ becomes ┗ here.
                    if ((string)drw[8] =="┛")
                    {
                        drw[8] = "┗";
                    }
                    OtBL[OtRow, OtCol + 12] = (string)drw[8];    // 段差引出線
                    OtBL[OtRow, OtCol + 13] = (string)drw[4];    // メニュー名描画
                    // Column 5 is read with Convert.ToString, so DBNull becomes an empty string
                    // and simply fails the parse below.
                    wStr = Convert.ToString(drw[5]);                // 重さ換算の食材重量と単位を表示
                    double wD;
                    // The weight is parsed with invariant culture. Text that does not parse leaves
                    // both weight cells empty and wD at 0, and 0 is then what the standard-unit
                    // lookup receives. Parsed weights are scaled by wRate and shown with two
                    // decimals; for example, 12.5 shows as "12.50".
                    if (double.TryParse(wStr, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out wD))
                    {
                        // Rounding happens after scaling, so 33.333 with wRate 1 becomes 33.33.
                        wD = MathService.Round(wD * wRate, 2);
                        OtBL[OtRow, OtCol + 24] = wD.ToString("0.00");
                        OtBL[OtRow, OtCol + 25] = "g";
                    }
                    OtRow = OtRow + 1;

                    // 標準量単位の表示
                    if (NMService.isSunitDsp == true)
                    {
                        // The lookup uses the food number and wD. A null result shows no standard
                        // unit and uses no extra row. Otherwise the unit text goes under the
                        // weight and OtRow moves on by one.
                        FoodStandardUnit FSunit = FoodStandardUnitManager.GetItem(drw["FoodNumber"].ToString(), wD);
                        if (FSunit != null)
                        {
                            OtBL[OtRow, OtCol + 24] = FSunit.PerUnit + " " + FSunit.DisplayUnit;
                            OtRow = OtRow + 1;
                        }
                    }
                }
            }

            // Returns false only when the row limit is hit. Exceptions are not caught here and
            // reach the caller.
            return true;
        }

        /// <summary>
        /// 検査基準値一覧を作成
        /// </summary>
        /// <param name="KensaKijuntiLis">検査基準値のリスト</param>
        public bool PrMake検査基準値一覧(List<PrintKensaKijuntiList> KensaKijuntiLis)
        {
            int col = 0;
            // row counts records from 0, so record n goes to sheet row n + 3.
            int row = 0;

            // EXCEL BOOK を作成
            ExcelName = "検査基準値一覧.xlsx";
            // The sheet inside the workbook is named 基準値一覧, which is shorter than the template
            // file name.
            SheetName = "基準値一覧";

            C1XLBook c1XLBook = new C1XLBook();

            // Failures while loading the template or copying styles are shown in a message box and
            // still return true. Failures while writing rows return false.
            try
            {
                //「データルート」の取得
                string sTemplatePath = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
                string sDestinyPath = PathService.Temp() + @"work\" + ExcelName;
                c1XLBook.Load(sTemplatePath);

                //結合を含める
                this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;

                //EXCELの範囲ロード
                this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.IncludeMergedRanges | FileFlags.RenderingOptimization);

                C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[SheetName];

                //----------------------------
                //画像ロードメソッド
                //----------------------------
                //EXCELのイメージ
                foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
                {
                    //イメージ配置
                    CellStyle cellStyle = this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column);
                    cellStyle.ImageAlign = ImageAlignEnum.Scale;
                    this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column, pic.Image);
                }

                // セルの書式設定
                for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
                {
                    for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
                    {
                        C1.C1Excel.XLCell cell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
                        if (null != cell) this.flexPreview.SetUserData(Row, Col, cell.Style);
                    }
                }

                try {
                    // 表のＤＢ取得イメージ
                    foreach (PrintKensaKijuntiList kan in KensaKijuntiLis)
                    {
                        col = row + 1;
                        // Records start at row 3, one per row, in columns 2 to 7.
                        this.flexPreview.SetData(row + 3, 2, kan.項目番号.ToString());          // 項目番
                        this.flexPreview.SetData(row + 3, 3, kan.項目名);                       // 項目名
                        this.flexPreview.SetData(row + 3, 4, kan.単位);                         // 単位
                        this.flexPreview.SetData(row + 3, 5, kan.基準値下限);                   // 基準値下限
                        this.flexPreview.SetData(row + 3, 6, kan.基準値上限);                    // 基準値上限
                        this.flexPreview.SetData(row + 3, 7, kan.コメント);                     // コメント
                        row++;
                    }

                    return true;
                } catch {
                    // A failure while writing rows returns false from this inner catch, so the
                    // outer catch never sees it.
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return true;
            }
        }

        /// <summary>
        /// 検査値統計一覧を作成
        /// </summary>
        /// <param name="個人情報データ">個人情報データ</param>
        /// <param name="r_dtTokei">検査値統計のデータ</param>
        /// <param name="str施設名">施設名</param>
        /// <param name="検査値統計">検査値統計データ</param>
        public bool PrMake検査値統計一覧(PrintPersonalData 個人情報データ, DataTable r_dtTokei, string str施設名, InspectionTokeiData 検査値統計)
        {
            // These arrays are reallocated for each section below, at the size that section needs.
            string[,] Row_String;           // 文字列格納
            string[,] Row_String_Coment;
            double[,] Row_Double;           // 数値格納
            double[,] Row_Graph;            // チャート用データ（グラフデータ）
            string strItemName;
            // The limits and the measured value of the current row, each converted from the cell
            // text with ConvertToDouble.
            double dblKensachi = 0.0;
            double dblKakaku_low = 0.0;
            double dblKakaku_high = 0.0;
            double dblGraphVal = 0.0;
            // Set through ref by CalcChartTokeiPoint and read right after each call.
            bool blnOut = false;
            // First holds a chart name. SetGraph then replaces it with the path that SetImage
            // loads.
            string strGraph_M = "";
            string[] strGraph_label;
            int iRow = 0;
            int iCol = 0;

            // EXCEL BOOK を作成
            ExcelName = "検査値統計.xlsx";
            SheetName = "検査値一覧";


            C1XLBook c1XLBook = new C1XLBook();
            //「データルート」の取得
            string sTemplatePath = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string sDestinyPath = PathService.Temp() + @"work\" + ExcelName;
            // Loading and the style pass run outside the try block, so only failures from the
            // header step onward return false.
            c1XLBook.Load(sTemplatePath);

            //結合を含める
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            //EXCELの範囲ロード
            this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.IncludeMergedRanges | FileFlags.RenderingOptimization);
            C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[SheetName];

            //----------------------------
            //画像ロードメソッド
            //----------------------------
            //EXCELのイメージ
            foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
            {
                //イメージ配置
                CellStyle cellStyle = this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column);
                cellStyle.ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column, pic.Image);
            }

            //表の内容をスタイル設定
            for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
            {
                for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
                {
                    C1.C1Excel.XLCell cell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
                    if (null != cell) this.flexPreview.SetUserData(Row, Col, cell.Style);
                }
            }

            try {
                // Starts as the bare prefix. The date range is added, and the cell written, only
                // when radar rows exist.
                string kenFori = "検査日：";
                // DefaultView is the table's single shared view, so the filter and sort set below
                // remain on r_dtTokei after this method returns.
                DataView dv = r_dtTokei.DefaultView;

                // One row of 15 slots, mapped to columns 2 to 16. Only slots 0 and 14 are set.
                Row_String = new string[1, 15];

                // Row 2, columns 2 to 16: the header line goes to column 2 and the date and
                // dietitian to column 16. The unset slots in between write null into their cells.
                Row_String[0, 0] = "No. " + 個人情報データ.No + "  " + 個人情報データ.患者名 + "様  " + 個人情報データ.性別 +
                "  " + 個人情報データ.年齢 + "歳  身長 " + 個人情報データ.身長 + "cm  体重 " + 個人情報データ.体重 +
                "kg  標準体重 " + 個人情報データ.標準体重 + "kg  BMI " + 個人情報データ.BMI値;
                Row_String[0, 14] = 個人情報データ.指導日付.ToString("yyyy年MM月dd日") + "  担当管理栄養士： " + 個人情報データ.担当管理栄養士;

                iRow = 0;
                // The outer loop runs once, for row 2 only.
                for (int jRow = 2; jRow <= 2; jRow++)
                {
                    iCol = 0;
                    for (int jCol = 2; jCol <= 16; jCol++)
                    {
                        this.flexPreview.SetData(jRow, jCol, Row_String[iRow, iCol]);
                        iCol += 1;
                    }
                    iRow += 1;
                }

                // 備考
                this.flexPreview.SetData(21, 13, 検査値統計.Bikou.ToString());
                // The facility name goes to row 43, column 16, whether or not either section below
                // has data.
                this.flexPreview.SetData(43, 16, str施設名);

                // 上段の数値表
                dv.RowFilter = "データ区分 = " + (int)InspectionTokeiData.enumDataKbn.RaderChart;
                // データ区分 is compared with the enum's integer value. With no matching rows, the
                // whole radar section is skipped, including the date range cell.
                if(dv.Count > 0){

                    // Each array has one row per filtered record.
                    Row_String = new string[dv.Count, 3];              // 文字列格納
                    Row_Double = new double[dv.Count, 3];              // 数値格納
                    Row_String_Coment = new string[dv.Count, 1];
                    Row_Graph = new double[dv.Count, 3];               // チャート用データ（グラフデータ）
                
                    // SORT（日付順）
                    dv.Sort = "検査日";

                    // 検査日
                    kenFori = "検査日：";
                    // Rows are sorted by date first, so the first and last rows give the date
                    // range.
                    kenFori = kenFori + String.Format("{0:yyyy年MM月dd}", dv[0]["検査日"]);
                    kenFori = kenFori + "～";
                    kenFori = kenFori + String.Format("{0:yyyy年MM月dd}", dv[dv.Count - 1]["検査日"]);

                    // One manager serves the whole loop and is disposed in the finally.
                    InspectionTokeiDataManager tog = new InspectionTokeiDataManager();
                    try
                    {
                        for (int iCnt = 0; iCnt < dv.Count; iCnt++)
                        {
                            strItemName = dv[iCnt]["検査項目名"].ToString().Trim();
                            // Cells are read through ToString, so DBNull arrives as an empty
                            // string before ConvertToDouble sees it.
                            dblKakaku_low = NMService.ConvertToDouble(dv[iCnt]["下限値"].ToString());
                            dblKakaku_high = NMService.ConvertToDouble(dv[iCnt]["上限値"].ToString());
                            dblKensachi = NMService.ConvertToDouble(dv[iCnt]["検査値"].ToString());
                            // 文字列配置
                            Row_String[iCnt, 0] = strItemName;
                            // Slot 1 is empty text, so column 4 is written blank on each item row.
                            Row_String[iCnt, 1] = "";
                            Row_String[iCnt, 2] = dv[iCnt]["単位"].ToString();
                            // 数値配置
                            Row_Double[iCnt, 0] = dblKakaku_low;
                            Row_Double[iCnt, 1] = dblKakaku_high;
                            Row_Double[iCnt, 2] = dblKensachi;
                            // グラフ値
                            dblGraphVal = tog.CalcChartTokeiPoint(dblKakaku_low, dblKakaku_high, dblKensachi,
                                                            tog.CHART_LOW, tog.CHART_HIGH, tog.CHART_MAX, ref blnOut);
                            // An out-of-range value is plotted at 100, and its label gets a ★
                            // prefix after CutString cuts it to 15 characters.
                            if (blnOut == true)
                            {
                                dblGraphVal = 100;
                            }
                            strItemName = tog.CutString(strItemName, 15);
                            if (blnOut == true)
                            {
                                strItemName = "★" + strItemName;
                            }
                            Row_String_Coment[iCnt, 0] = strItemName;
                            // Each item's graph row holds the plotted value, CHART_LOW and
                            // CHART_HIGH, which is why SetGraph is told there are 3 columns.
                            Row_Graph[iCnt, 0] = dblGraphVal;
                            Row_Graph[iCnt, 1] = tog.CHART_LOW;
                            Row_Graph[iCnt, 2] = tog.CHART_HIGH;
                        }
                    }
                    finally
                    {
                        // Disposed in finally so the manager is released even when a row fails to
                        // convert.
                        if (tog != null) ((IDisposable)tog).Dispose();
                    }

                    // The date range goes to row 4, column 2, once the loop has finished.
                    this.flexPreview.SetData(4, 2, kenFori);

                    iRow = 0;
                    // One table row per item, from row 6. For example, 3 items fill rows 6 to 8,
                    // with name, blank and unit in columns 3 to 5, and low, high and value in
                    // columns 6 to 8.
                    for (int jRow = 6; jRow <= dv.Count + 5; jRow++)
                    {
                        iCol = 0;
                        for (int jCol = 3; jCol <= 5; jCol++)
                        {
                            this.flexPreview.SetData(jRow, jCol, Row_String[iRow, iCol]);
                            iCol += 1;
                        }
                        iRow += 1;
                    }
                    iRow = 0;
                    for (int jRow = 6; jRow <= dv.Count + 5; jRow++)
                    {
                        iCol = 0;
                        for (int jCol = 6; jCol <= 8; jCol++)
                        {
                            this.flexPreview.SetData(jRow, jCol, Row_Double[iRow, iCol]);
                            iCol += 1;
                        }
                        iRow += 1;
                    }
                    iRow = 0;
                    // Chart source rows start at 30000: the label goes in column 3, then the
                    // plotted value, CHART_LOW and CHART_HIGH in columns 4 to 6.
                    for (int jRow = 30000; jRow <= dv.Count + 29999; jRow++)
                    {
                        iCol = 0;
                        for (int jCol = 3; jCol <= 3; jCol++)
                        {
                            this.flexPreview.SetData(jRow, jCol, Row_String_Coment[iRow, iCol]);
                            iCol += 1;
                        }
                        iRow += 1;
                    }
                    iRow = 0;
                    for (int jRow = 30000; jRow <= dv.Count + 29999; jRow++)
                    {
                        iCol = 0;
                        for (int jCol = 4; jCol <= 6; jCol++)
                        {
                            this.flexPreview.SetData(jRow, jCol, Row_Graph[iRow, iCol]);
                            iCol += 1;
                        }
                        iRow += 1;
                    }

                    // RADERチャート作成
                    strGraph_label = new string[dv.Count];
                    for (int iCnt = 0; iCnt < dv.Count; iCnt++)
                    {
                        strGraph_label[iCnt] = Row_String_Coment[iCnt, 0];
                    }
                    // Rader グラフ
                    strGraph_M = "ReaderGrah";
                    NutritionService.Forms.ChartRader charRader = new NutritionService.Forms.ChartRader();
                    // The returned string is used as an image file path by SetImage.
                    strGraph_M = charRader.SetGraph(strGraph_M, strGraph_label, Row_Graph, dv.Count, 3, 297, 203, 0, 200, 100);
                    // The chart form is closed once SetGraph has returned the image path.
                    charRader.Close();

                    // 画像セット
                    SetImage(29, 2, strGraph_M);
                }

                // 時系列数値表
                String kensaNum = "";
                // Counts the items already flushed. It picks the grid rows and the chart file name
                // for each item.
                int draw_cnt = 0;
                // Counts the dates gathered for the current item and goes back to 0 at each new
                // item.
                int column_cnt = 0;

                // The same view is filtered again, this time for the time-series rows, and sorted
                // below.
                dv.RowFilter = "データ区分 = " + (int)InspectionTokeiData.enumDataKbn.TokeiGraph;
                if (dv.Count > 0)
                {
                    // Each item holds up to 10 dates. Row_String slots 0 and 1 are the name and a
                    // blank, and slots 2 to 11 are the dates; the other arrays hold 10 columns. An
                    // item with more than 10 rows overruns these arrays, and the report returns
                    // false.
                    Row_String = new string[1, 12];           // 文字列格納
                    Row_Double = new double[1, 10];           // 数値格納
                    Row_String_Coment = new string[1, 10];
                    Row_Graph = new double[3, 10];            // チャート用データ

                    using (InspectionTokeiDataManager ittm = new InspectionTokeiDataManager())
                    {
                        //  SORT（項目番号順、時間順）
                        dv.Sort = "項目番号, 履歴データID, 検査日";

                        // The first row seeds the current item number and name, so the change test
                        // does not fire on row 0.
                        kensaNum = dv[0]["項目番号"].ToString();
                        Row_String[0, 0] = dv[0]["検査項目名"].ToString();
                        for (int iCnt = 0; iCnt < dv.Count; iCnt++)
                        {
                            // 項目番号変化ポイント
                            if (kensaNum != dv[iCnt]["項目番号"].ToString())
                            {
                                // When the item number changes, the finished item is flushed
                                // before the new row is taken in.
                                kensaNum = dv[iCnt]["項目番号"].ToString();

                                // 時系列データ
                                iRow = 0;
                                // Item k's labels go to row 2k + 5 and its values to row 2k + 6.
                                // Item 0 uses rows 5 and 6, and item 1 uses rows 7 and 8.
                                for (int jRow = draw_cnt * 2 + 5; jRow <= draw_cnt * 2 + 5; jRow++)
                                {
                                    iCol = 0;
                                    // Columns 11 to column_cnt + 12 take the name, the blank and
                                    // the dates. With 3 dates that is columns 11 to 15.
                                    for (int jCol = 11; jCol <= column_cnt + 12; jCol++)
                                    {
                                        this.flexPreview.SetData(jRow, jCol, Row_String[iRow, iCol]);
                                        iCol += 1;
                                    }
                                    iRow += 1;
                                }
                                iRow = 0;
                                for (int jRow = draw_cnt * 2 + 6; jRow <= draw_cnt * 2 + 6; jRow++)
                                {
                                    iCol = 0;
                                    // Values start at column 13, under the first date.
                                    for (int jCol = 13; jCol <= column_cnt + 12; jCol++)
                                    {
                                        this.flexPreview.SetData(jRow, jCol, Row_Double[iRow, iCol]);
                                        iCol += 1;
                                    }
                                    iRow += 1;
                                }
                                // Item names in label rows 5, 7, 9 and 11 are copied to rows 18,
                                // 25, 32 and 39 of column 11.
                                if (this.flexPreview.GetData(5, 11) != "")
                                {
                                    this.flexPreview.SetData(18, 11, this.flexPreview.GetData(5, 11));
                                }
                                if (this.flexPreview.GetData(7, 11) != "")
                                {
                                    this.flexPreview.SetData(25, 11, this.flexPreview.GetData(7, 11));
                                }
                                if (this.flexPreview.GetData(9, 11) != "")
                                {
                                    this.flexPreview.SetData(32, 11, this.flexPreview.GetData(9, 11));
                                }
                                if (this.flexPreview.GetData(11, 11) != "")
                                {
                                    this.flexPreview.SetData(39, 11, this.flexPreview.GetData(11, 11));
                                }
                                iRow = 0;
                                // Item k takes four chart rows from 30000: the dates on row 30000
                                // + 4k, then value, GRAPH_LOW and GRAPH_HIGH on the next three
                                // rows. Item 1 uses rows 30004 to 30007.
                                for (int jRow = draw_cnt * 4 + 30000; jRow <= draw_cnt * 4 + 30000; jRow++)
                                {
                                    iCol = 0;
                                    for (int jCol = 13; jCol <= column_cnt + 12; jCol++)
                                    {
                                        this.flexPreview.SetData(jRow, jCol, Row_String_Coment[iRow, iCol]);
                                        iCol += 1;
                                    }
                                    iRow += 1;
                                }
                                iRow = 0;
                                for (int jRow = draw_cnt * 4 + 30001; jRow <= draw_cnt * 4 + 30003; jRow++)
                                {
                                    iCol = 0;
                                    for (int jCol = 13; jCol <= column_cnt + 12; jCol++)
                                    {
                                        this.flexPreview.SetData(jRow, jCol, Row_Graph[iRow, iCol]);
                                        iCol += 1;
                                    }
                                    iRow += 1;
                                }
                                // The item's dates become the chart labels, one per point.
                                strGraph_label = new string[column_cnt];

                                for (int Labelcount = 0; Labelcount < column_cnt; Labelcount++)
                                {
                                    strGraph_label[Labelcount] = Row_String_Coment[0, Labelcount];
                                }

                                // The file name follows the item's position: LineGrah01 for the
                                // first item through LineGrah05 for the fifth.
                                switch (draw_cnt)
                                {
                                    case 0:
                                        strGraph_M = "LineGrah01";
                                        break;
                                    case 1:
                                        strGraph_M = "LineGrah02";
                                        break;
                                    case 2:
                                        strGraph_M = "LineGrah03";
                                        break;
                                    case 3:
                                        strGraph_M = "LineGrah04";
                                        break;
                                    case 4:
                                        strGraph_M = "LineGrah05";
                                        break;
                                }
                                // LINEグラフ
                                NutritionService.Forms.ChartLine charLine = new NutritionService.Forms.ChartLine();
                                // 3 and column_cnt are the series and point counts: value, low and
                                // high, over the item's dates.
                                strGraph_M = charLine.SetGraph(strGraph_M, strGraph_label, Row_Graph, 3, column_cnt, 450, 150, 0, 200, 100);
                                charLine.Close();

                                // Chart images for the first four items go to column 14 at rows
                                // 15, 22, 30 and 37. A later item gets no image.
                                switch (draw_cnt)
                                {
                                    case 0:
                                        SetImage(15, 14, strGraph_M);
                                        break;
                                    case 1:
                                        SetImage(22, 14, strGraph_M);
                                        break;
                                    case 2:
                                        SetImage(30, 14, strGraph_M);
                                        break;
                                    case 3:
                                        SetImage(37, 14, strGraph_M);
                                        break;
                                }
                                // Fresh arrays for the next item, so a shorter item shows no dates
                                // left over from a longer one.
                                Row_String = new string[1, 12];           // 文字列格納
                                Row_Double = new double[1, 10];           // 数値格納
                                Row_String_Coment = new string[1, 10];
                                Row_Graph = new double[3, 10];            // チャート用データ
                                draw_cnt += 1;
                                column_cnt = 0;
                                // The new item's name goes to slot 0 before its first date is
                                // added below.
                                Row_String[0, 0] = dv[iCnt]["検査項目名"].ToString();
                            }
                            dblKakaku_low = NMService.ConvertToDouble(dv[iCnt]["下限値"].ToString());
                            dblKakaku_high = NMService.ConvertToDouble(dv[iCnt]["上限値"].ToString());
                            dblKensachi = NMService.ConvertToDouble(dv[iCnt]["検査値"].ToString());
                            // 文字列配置
                            Row_String[0, column_cnt + 2] = String.Format("{0:yy/MM/dd}", dv[iCnt]["検査日"]);
                            // 数値配置
                            Row_Double[0, column_cnt] = dblKensachi;
                            // グラフ値
                            dblGraphVal = ittm.CalcChartTokeiPoint(dblKakaku_low, dblKakaku_high, dblKensachi,
                                                                   ittm.GRAPH_LOW, ittm.GRAPH_HIGH, ittm.GRAPH_MAX, ref blnOut);
                            Row_String_Coment[0, column_cnt] = String.Format("{0:yy/MM/dd}", dv[iCnt]["検査日"]);
                            // Time-series points use GRAPH_LOW, GRAPH_HIGH and GRAPH_MAX, not the
                            // CHART_ limits used by the radar.
                            Row_Graph[0, column_cnt] = dblGraphVal;
                            Row_Graph[1, column_cnt] = ittm.GRAPH_LOW;
                            Row_Graph[2, column_cnt] = ittm.GRAPH_HIGH;
                            column_cnt += 1;
                        }
                    }

                    // 最後の項目設定
                    iRow = 0;
                    // The last item is not followed by a change of 項目番号, so it is flushed here,
                    // without a chart.
                    for (int jRow = draw_cnt * 2 + 5; jRow <= draw_cnt * 2 + 5; jRow++)
                    {
                        iCol = 0;
                        for (int jCol = 11; jCol <= column_cnt + 12; jCol++)
                        {
                            this.flexPreview.SetData(jRow, jCol, Row_String[iRow, iCol]);
                            iCol += 1;
                        }
                        iRow += 1;
                    }
                    iRow = 0;
                    for (int jRow = draw_cnt * 2 + 6; jRow <= draw_cnt * 2 + 6; jRow++)
                    {
                        iCol = 0;
                        for (int jCol = 13; jCol <= column_cnt + 12; jCol++)
                        {
                            this.flexPreview.SetData(jRow, jCol, Row_Double[iRow, iCol]);
                            iCol += 1;
                        }
                        iRow += 1;
                    }
                    iRow = 0;
                    for (int jRow = draw_cnt * 4 + 30000; jRow <= draw_cnt * 4 + 30000; jRow++)
                    {
                        iCol = 0;
                        for (int jCol = 13; jCol <= column_cnt + 12; jCol++)
                        {
                            this.flexPreview.SetData(jRow, jCol, Row_String_Coment[iRow, iCol]);
                            iCol += 1;
                        }
                        iRow += 1;
                    }
                    iRow = 0;
                    for (int jRow = draw_cnt * 4 + 30001; jRow <= draw_cnt * 4 + 30003; jRow++)
                    {
                        iCol = 0;
                        for (int jCol = 13; jCol <= column_cnt + 12; jCol++)
                        {
                            this.flexPreview.SetData(jRow, jCol, Row_Graph[iRow, iCol]);
                            iCol += 1;
                        }
                        iRow += 1;
                    }
                    // The grid is trimmed to 42 by 23 only when series rows exist. Otherwise the
                    // method returns true at the end with the grid at its loaded size.
                    this.flexPreview.Rows.Count = 42;
                    this.flexPreview.Cols.Count = 23;
                    return true;
                }
            } catch {
                // Any exception in the header or in either section returns false, and the cells
                // written so far are left in place.
                return false;
            }
            // Reached when no time-series rows matched. Whatever the radar section wrote is kept,
            // and true is returned.
            return true;
        }

        /// <summary>
        /// フレイルの推移を作成
        /// </summary>
        /// <param name="個人情報データ">個人情報データ</param>
        /// <param name="推移_履歴">推移表示する履歴</param>
        /// <param name="推移_栄養">推移表示する栄養素</param>
        public bool PrMakeフレイルの推移(PrintPersonalData 個人情報データ, List<int> 推移_履歴, List<string> 推移_栄養)
        {

            // c is the history index in the gathering loop and is reused later as the column
            // counter.
            int c = 0;  // カウント変数
            int d = 0;      // 演算用変数
            double[,] Flail = new double[10, 10];

            // The arrays below hold 10 histories and the nutrient switch handles 4, so longer
            // lists are refused with a warning and false.
            if (推移_履歴.Count > 10)
            {
                DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Warning);
                return false;
            } else if (推移_栄養.Count > 4)
            {
                DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Warning);
                return false;
            } else {


            ExcelName = "フレイルの推移.xlsx";
            SheetName = "個人記録の推移";


            C1XLBook c1XLBook = new C1XLBook();
            //「データルート」の取得
            string sTemplatePath = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string sDestinyPath = PathService.Temp() + @"work\" + ExcelName;
            c1XLBook.Load(sTemplatePath);

            //結合を含める
            this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
            //EXCELの範囲ロード
            this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.IncludeMergedRanges | FileFlags.RenderingOptimization);
            C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[SheetName];

            //----------------------------
            //画像ロードメソッド
            //----------------------------
            //EXCELのイメージ
            foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
            {
                //イメージ配置
                CellStyle cellStyle = this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column);
                cellStyle.ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column, pic.Image);
            }

            //表の内容をスタイル設定
            for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
            {
                for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
                {
                    C1.C1Excel.XLCell cell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
                    if (null != cell) this.flexPreview.SetUserData(Row, Col, cell.Style);
                }
            }

            // 作図メソッド
            string[] Row_String = new string[10];           // 文字列格納
            // Every per-history array has 10 columns, the cap checked above, and is indexed by the
            // history's position c.
            double[,] Row_Double = new double[2, 10];     // 数値格納
            double[] Row_2 = new double[10]; // 筋肉
            // 13 rows for the values from GetEnoughData and 10 columns for histories.
            double[,] Row_Double_Grp = new double[13, 10];     // チャート用データ（グラフデータ）
            double[] Add_Graph_Albumin = new double[10];     // 栄養素データ
            double[] Add_Graph_Chorestoral = new double[10];     // 栄養素データ
            double[] Add_Graph_Hemoglovin = new double[10];     // 栄養素データ
            double[] Add_Graph_Calurie = new double[10];     // 栄養素データ
            // Ten rows, one per Shidou_com label, each holding a percent of the standard for every
            // history.
            double[,] Add_Graph_Circular = new double[10, 10];     // チャートレーダー用データ（グラフデータ）
            // P, F and C ratios from SetPFC, one column per history.
            double[,] Analyze_4_Circular = new double[3, 10];     // チャート３データ
            double[] tabelkey_Albumin = new double[10];
            double[] tabelkey_Chorestoral = new double[10];
            double[] tabelkey_Hemoglovin = new double[10];
            // These four totals run across all histories and feed the two ratios written to rows
            // 33 and 34.
            double TotalCalorie = 0;
            double TotalCereal = 0;
            double TotalProtein = 0;
            double AnimalProtein = 0;
            // Labels for the ten radar axes, in the order of Add_Graph_Circular rows 0 to 9.
            string[] Shidou_com = new string[] { "血清アルブミン", "血中コレステロール", "血中ヘモグロビン", "エネルギー", "たんぱく", "バリン", "ロイシン", "イソロイシン", "カルシウム", "ビタミンD" };

                for (c = 0; c < 推移_履歴.Count; c++)
                {
                    // Each history is fetched by its ID from 推移_履歴, with true as the second
                    // argument.
                    PersonalHistoryData wPerData = PersonalHistoryDataManager.GetData(推移_履歴[c], true);

                    // Dates show month and day only, so histories from different years can share a
                    // label.
                    Row_String[c] = wPerData.指導日付.ToString("MM/dd");   // 指導日 
                    Row_Double[0, c] = wPerData.体重;                // 体重
                    // Standard obesity is computed from height and weight and rounded to one
                    // decimal.
                    Row_Double[1, c] = MathService.Round(PersonalRecord.CalcStdObesity(wPerData.身長, wPerData.体重), 1);   // 標準肥満度
                    Row_2[c] = wPerData.筋肉;   // 筋肉
                    tabelkey_Albumin[c] = wPerData.血清アルブミン;
                    tabelkey_Chorestoral[c] = wPerData.血清総コレステロール;
                    tabelkey_Hemoglovin[c] = wPerData.血清ヘモグロビン;
                    // チャート用データの取得
                    List<double> Row_Double_List = FoodEnoughMasterManager.GetEnoughData(推移_履歴[c], false);
                    // Row_Double_Grp has 13 rows, so GetEnoughData must return at most 13 values.
                    for (int k = 0; k < Row_Double_List.Count; k++){
                        Row_Double_Grp[k, c] = Row_Double_List[k];
                    }

                    FoodIngredientAmino ingredientAmino = new FoodIngredientAmino();     //アミノ酸計算
                    FoodIngredientFatty ingredientFatty = new FoodIngredientFatty();     //脂肪酸
                    FoodIngredientTomato ingredientTomato = new FoodIngredientTomato();  //トマト表
                    FoodIngredientCar ingredientCar = new FoodIngredientCar();           //カルテノイド類
                    double CalcProEne = 0;
                    double CalcFatEne = 0;
                    double CalcCarEne = 0;
                    int[] intCnt;
                    int 魚_數量 = 0;
                    // This overload also returns the three energy ratio sums and the per-entry
                    // counts used below.
                    InfoIntakeDataManager.GetIngredient(推移_履歴[c], 
                                                        ref ingredientAmino,
                                                        ref ingredientFatty, 
                                                        ref ingredientTomato, 
                                                        ref ingredientCar, 
                                                        out CalcProEne, 
                                                        out CalcFatEne, 
                                                        out CalcCarEne, 
                                                        out intCnt);

                    // 魚カウント		
                    for (d = 0; d < intCnt.Length; d++)
                    {
                        // Counts the leading run of positive entries and stops at the first entry
                        // that is not positive, so later entries are ignored. For example, {3, 2,
                        // 0, 5} gives 2. An empty array or a leading zero gives 0, which skips the
                        // standard comparison below.
                        if (intCnt[d] > 0)
                        {
                            魚_數量 = d + 1;
                        }
                        else
                        {
                            break;
                        }
                    }

                    // 単体
                    TotalCalorie += ingredientTomato.Calorie;
                    TotalCereal += ingredientTomato.CerealsCalorie;
                    TotalProtein += ingredientTomato.Protein;
                    AnimalProtein += ingredientTomato.AnimalProtein;

                    // Only four positions have a slot, and the count check above keeps k below 4.
                    for (int k = 0; k < 推移_栄養.Count; k++)
                    {
                        switch (k)
                        {
                            case 0:
                                // 栄養素の取得
                                Add_Graph_Albumin[c] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                // 栄養素の取得
                                Flail[c, k] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                break;
                            case 1:
                                // 栄養素の取得
                                Add_Graph_Chorestoral[c] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                // 栄養素の取得
                                Flail[c, k] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                break;
                            case 2:
                                // 栄養素の取得
                                Add_Graph_Hemoglovin[c] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                // 栄養素の取得
                                Flail[c, k] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                break;
                            case 3:
                                // 栄養素の取得
                                Add_Graph_Calurie[c] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                // 栄養素の取得
                                Flail[c, k] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                break;
                        }
                    }

                    // ヘッダー部
                    // 割合50 25 25 個人の栄養率を計算
                    SetPFC(ingredientTomato, ingredientFatty, out Analyze_4_Circular[0, c], out Analyze_4_Circular[1, c], out Analyze_4_Circular[2, c]);  //'
                    // The standard comparison needs at least one counted entry. Without one, this
                    // history's radar column stays at 0.
                    if (魚_數量 > 0)
                    {
                        // 栄養プランナーより摂取栄養素取り出し
                        using (NutritionControlFlailClass 栄養基準 = new NutritionControlFlailClass())
                        {
                            // 性別設定
                            栄養基準.性別 = wPerData.性別;

                            // 年代
                            try
                            {
                                // A birth date that does not parse leaves 年齢 at whatever value the
                                // class starts with, and the comparison below still runs.
                                DateTime dateDummy = DateTime.Parse(wPerData.生年月日);
                                栄養基準.年齢 = NMService.ConvertToInt(PersonalRecord.CalcAge(dateDummy.Year.ToString(), dateDummy.Month.ToString(), dateDummy.Day.ToString(), wPerData.指導日付));
                            }
                            catch
                            {
                            }

                            // 労作
                            栄養基準.労作 = wPerData.労作区分;

                            // Same percent-of-standard formula as in the record trend: value * 100
                            // / count / standard, to one decimal. For example, 30 over 2 entries
                            // against 15 gives 100.0. This is only reached when the count is
                            // positive, so the count never divides by zero.
                            Add_Graph_Circular[0, c] = MathService.Round(CalcProEne * 100 / 魚_數量 / 栄養基準.血清アルブミン, 1);
                            Add_Graph_Circular[1, c] = MathService.Round(CalcFatEne * 100 / 魚_數量 / 栄養基準.血清総コレステロール, 1);
                            Add_Graph_Circular[2, c] = MathService.Round(CalcCarEne * 100 / 魚_數量 / 栄養基準.血清ヘモグロビン, 1);
                            Add_Graph_Circular[3, c] = MathService.Round(ingredientTomato.Calorie * 100 / 魚_數量 / 栄養基準.エネルギー, 1);
                            Add_Graph_Circular[4, c] = MathService.Round(ingredientTomato.Protein * 100 / 魚_數量 / 栄養基準.たんぱく質, 1);
                            Add_Graph_Circular[5, c] = MathService.Round(ingredientAmino.Valine * 100 / 魚_數量 / 栄養基準.バリン, 1);
                            Add_Graph_Circular[6, c] = MathService.Round(ingredientAmino.Leucine * 100 / 魚_數量 / 栄養基準.ロイシン, 1);
                            Add_Graph_Circular[7, c] = MathService.Round(ingredientAmino.Isoleucine * 100 / 魚_數量 / 栄養基準.イソロイシン, 1);
                            Add_Graph_Circular[8, c] = MathService.Round(ingredientTomato.Calcium * 100 / 魚_數量 / 栄養基準.カルシウム, 1);
                            Add_Graph_Circular[9, c] = MathService.Round(ingredientTomato.VitaminD * 100 / 魚_數量 / 栄養基準.ビタミンD, 1);
                        }
                    }
                }

            // Only the filling and drawing step is inside this try, so failures while gathering
            // the histories above reach the caller.
            try
            {
                // 目標BMI;
                string strTargetBmi = "";
                int iAge = 0;
                if (個人情報データ.BMI目標値 != 0)
                {
                    strTargetBmi = "目標BMI " + 個人情報データ.BMI目標値.ToString("0.0");
                }
                if (個人情報データ.生年月日 != string.Empty)
                {
                    DateTime dateDummy = DateTime.Parse(個人情報データ.生年月日);

                    iAge = PersonalRecord.IntCalcAge(dateDummy.Year.ToString(),
                                                     dateDummy.Month.ToString(),
                                                     dateDummy.Day.ToString(),
                                                     個人情報データ.指導日付);

                    if (strTargetBmi.Length == 0 &&
                       iAge > 0)
                    {
                        strTargetBmi = "目標BMI " + NMService.CalcBmiAge(iAge);
                    }
                }

                // 描画イメージ
                // 表の描画
                for (int DataCnt1 = 0; DataCnt1 < 推移_栄養.Count; DataCnt1++)
                {
                    // c is reset for each nutrient because it indexes the history arrays from 0.
                    c = 0;
                    // One column per history, from column 3. For example, 3 histories fill columns
                    // 3 to 5.
                    for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                    {
                        // Nutrient k uses row 30000 + 2k for the date labels and row 30001 + 2k
                        // for its values, with the nutrient name in column 2.
                        this.flexPreview.SetData(30000 + DataCnt1 * 2, ColCnt, Row_String[c]);
                        c += 1;
                    }
                    switch (DataCnt1)
                    {
                        case 0:
                            {
                                c = 0;
                                for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                                {
                                    this.flexPreview.SetData(30001 + DataCnt1 * 2, ColCnt, Add_Graph_Albumin[c]);
                                    c += 1;
                                }
                                break;
                            }
                        case 1:
                            {
                                c = 0;
                                for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                                {
                                    this.flexPreview.SetData(30001 + DataCnt1 * 2, ColCnt, Add_Graph_Chorestoral[c]);
                                    c += 1;
                                }
                                break;
                            }
                        case 2:
                            {
                                c = 0;
                                for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                                {
                                    this.flexPreview.SetData(30001 + DataCnt1 * 2, ColCnt, Add_Graph_Hemoglovin[c]);
                                    c += 1;
                                }
                                break;
                            }
                        case 3:
                            {
                                c = 0;
                                for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                                {
                                    this.flexPreview.SetData(30001 + DataCnt1 * 2, ColCnt, Add_Graph_Calurie[c]);
                                    c += 1;
                                }
                                break;
                            }
                    }
                    // The nutrient name labels its value row in column 2.
                    this.flexPreview.SetData(30001 + DataCnt1 * 2, 2, 推移_栄養[DataCnt1]);  //
                }
                // The date labels are repeated on rows 30022, 30032, 30042, 30052 and 30062, one
                // header per chart block.
                c = 0;
                for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                {
                    this.flexPreview.SetData(30022, ColCnt, Row_String[c]);
                    c += 1;
                }
                c = 0;
                for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                {
                    this.flexPreview.SetData(30032, ColCnt, Row_String[c]);
                    c += 1;
                }
                c = 0;
                for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                {
                    this.flexPreview.SetData(30042, ColCnt, Row_String[c]);
                    c += 1;
                }
                c = 0;
                for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                {
                    this.flexPreview.SetData(30052, ColCnt, Row_String[c]);
                    c += 1;
                }
                c = 0;
                for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                {
                    this.flexPreview.SetData(30062, ColCnt, Row_String[c]);
                    c += 1;
                }
          
                d = 0;
                // Weight goes to row 30023 and standard obesity to row 30024.
                for (int tabCnt = 30023; tabCnt <= 30024; tabCnt++)
                {
                    c = 0;
                    for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                    {
                        this.flexPreview.SetData(tabCnt, ColCnt, Row_Double[d, c]);
                        c += 1;
                    }
                    d += 1;
                }
                d = 0;
                // Rows 30001 to 30010 hold the ten radar axes, one row per axis and one column per
                // history.
                for (int tabCnt = 30001; tabCnt <= 30010; tabCnt++)
                {
                    c = 0;
                    for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                    {
                        this.flexPreview.SetData(tabCnt, ColCnt, Add_Graph_Circular[d, c]);
                        c += 1;
                    }
                    d += 1;
                }
                c = 0;
                // Muscle values go to row 30033, under their date row 30032.
                int tabCnt2 = 30033;
                for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                {
                    this.flexPreview.SetData(tabCnt2, ColCnt, Row_2[c]);
                    c += 1;
                }
                d = 0;
                // Albumin, cholesterol and hemoglobin readings each take one row, 30043, 30053 and
                // 30063, under their date rows.
                for (int tabCnt = 30043; tabCnt <= 30043; tabCnt++)
                {
                    c = 0;
                    for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                    {
                        this.flexPreview.SetData(tabCnt, ColCnt, tabelkey_Albumin[c]);
                        c += 1;
                    }
                    d += 1;
                }
                d = 0;
                for (int tabCnt = 30053; tabCnt <= 30053; tabCnt++)
                {
                    c = 0;
                    for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                    {
                        this.flexPreview.SetData(tabCnt, ColCnt, tabelkey_Chorestoral[c]);
                        c += 1;
                    }
                    d += 1;
                }
                d = 0;
                for (int tabCnt = 30063; tabCnt <= 30063; tabCnt++)
                {
                    c = 0;
                    for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                    {
                        this.flexPreview.SetData(tabCnt, ColCnt, tabelkey_Hemoglovin[c]);
                        c += 1;
                    }
                    d += 1;
                }

                // PFC
                if (TotalCalorie != 0)
                {
                    // These are ratios over all histories together, not averages of per-history
                    // ratios, and a zero denominator prints 0. For example, 600 cereal kcal out of
                    // 2000 kcal gives 0.3.
                    this.flexPreview.SetData(33, 7, (TotalCereal / TotalCalorie));      // 穀類エネルギー比
                }
                else
                {
                    this.flexPreview.SetData(33, 7, 0);
                }
                if (TotalProtein != 0)
                {
                    this.flexPreview.SetData(34, 7, (AnimalProtein / TotalProtein));     // 動物性たんぱく質比
                }
                else
                {
                    this.flexPreview.SetData(34, 7, 0);
                }

                // 栄養素グラフ
                string wFile = "ReaderGrah";
                NutritionService.Forms.ChartRader charRader = new NutritionService.Forms.ChartRader();
                // Radar with 10 axes labelled by Shidou_com, one series per history, drawn from
                // Add_Graph_Circular.
                wFile = charRader.SetGraph(wFile, Shidou_com, Add_Graph_Circular, 10, 推移_履歴.Count, 297, 203, 0, 200, 100);
                // Each chart form is closed right after SetGraph, and only the returned path is
                // kept.
                charRader.Close();
                // フレイル画像設定
                SetImage(5, 2, wFile);

                wFile = "LineGrah01";
                NutritionService.Forms.ChartLine charLine = new NutritionService.Forms.ChartLine();
                // Two series, weight and standard obesity, across all histories.
                wFile = charLine.SetGraph(wFile, Row_String, Row_Double, 2, 推移_履歴.Count, 297, 203, 0, 200, 100);
                charLine.Close();
                // 体重・標準肥満度
                SetImage(5, 7, wFile);

                // One single-series buffer, reused by the four line charts that follow. Each fill
                // overwrites the first 推移_履歴.Count entries.
                double[,] Add_Circular_Analyze_1 = new double[1, 10];     // チャート用データ（グラフデータ）

                NutritionService.Forms.ChartLine charLine2 = new NutritionService.Forms.ChartLine();
                for (int Labelcount = 0; Labelcount < 推移_履歴.Count; Labelcount++)
                {
                    Add_Circular_Analyze_1[0, Labelcount] = Row_2[Labelcount];
                }
                wFile = "LineGrah02";
                // These single-series charts pass 0, 4 and 0.5 as the last three arguments, where
                // the radar and the weight chart pass 0, 200 and 100.
                wFile = charLine2.SetGraph(wFile, Row_String, Add_Circular_Analyze_1, 1, 推移_履歴.Count, 297, 203, 0, 4, 0.5);
                charLine2.Close();
                // 筋肉
                SetImage(5, 12, wFile);

                NutritionService.Forms.ChartLine charLine3 = new NutritionService.Forms.ChartLine();
                for (int Labelcount = 0; Labelcount < 推移_履歴.Count; Labelcount++)
                {
                    Add_Circular_Analyze_1[0, Labelcount] = tabelkey_Albumin[Labelcount];
                }
                wFile = "LineGrah03";
                wFile = charLine3.SetGraph(wFile, Row_String, Add_Circular_Analyze_1, 1, 推移_履歴.Count, 297, 203, 0, 4, 0.5);
                charLine3.Close();
                // 血清アルブミン
                SetImage(23, 2, wFile);

                NutritionService.Forms.ChartLine charLine4 = new NutritionService.Forms.ChartLine();

                for (int Labelcount = 0; Labelcount < 推移_履歴.Count; Labelcount++)
                {
                    Add_Circular_Analyze_1[0, Labelcount] = tabelkey_Chorestoral[Labelcount];
                }

                wFile = "LineGrah04";
                wFile = charLine4.SetGraph(wFile, Row_String, Add_Circular_Analyze_1, 1, 推移_履歴.Count, 297, 203, 0, 4, 0.5);
                charLine4.Close();
                // 血清総コレステロール
                SetImage(23, 7, wFile);

                // 作図：血中ヘモグロビン
                NutritionService.Forms.ChartLine charLine5 = new NutritionService.Forms.ChartLine();
                for (int Labelcount = 0; Labelcount < 推移_履歴.Count; Labelcount++)
                {
                    Add_Circular_Analyze_1[0, Labelcount] = tabelkey_Hemoglovin[Labelcount];
                }
                wFile = "LineGrah05";
                wFile = charLine5.SetGraph(wFile, Row_String, Add_Circular_Analyze_1, 1, 推移_履歴.Count, 297, 203, 0, 4, 0.5);
                charLine5.Close();
                // 血清ヘモグロビン
                SetImage(23, 12, wFile);

                // The grid is cut to 39 rows and 16 columns before returning.
                this.flexPreview.Rows.Count = 39;
                this.flexPreview.Cols.Count = 16;

                return true;

            } catch (Exception ex) {
                // Exceptions while filling are shown in a message box, and the method still
                // returns true.
                MessageBox.Show(ex.Message);
                return true;
            }

            }
        }

        /// <summary>
        /// 個人記録の推移を作成
        /// </summary>
        /// <param name="個人情報データ">個人情報データ</param>
        /// <param name="推移_履歴">推移表示する履歴</param>
        /// <param name="推移_栄養">推移表示する栄養素</param>
        /// <param name="推移_BMI">推移表示のBMI</param>
        public bool PrMake個人記録の推移(PrintPersonalData 個人情報データ, List<int> 推移_履歴, List<string> 推移_栄養, bool 推移_BMI)
        {

            int c = 0;	// カウント変数
            int d = 0;      //演算用変数
            // Nine radar axis labels, matching Add_Graph_Circular rows 0 to 8.
            string[] Inspection = new string[] { "エネルギー", "たんぱく質", "脂質", "炭水化物", "食物繊維総量", "ビタミンB2", "ビタミンC", "カルシウム", "鉄" };

            // Axis labels for the PFC radar.
            string[] Fat = new string[] { "P", "F", "C" };
            // Food group labels for the Add_Graph radar.
            string[] Cereal = new string[] { "穀類", "魚類", "肉類", "卵類", "大豆・大豆製品", "乳類", "いも類", "緑黄色野菜類", "その他の野菜類", "海草類", "果物類", "砂糖類", "油脂類" };
            // Labels for the eating habit radar.
            string[] PFC_Taberu = new string[] { "食習慣", "総合判定", "食事時間", "食べ方と食事量", "食事傾向", "間食", "食環境" };
            string[] PFC = new string[] { "S", "M", "P" };

            // Same limits as the frailty trend: at most 10 histories and 4 nutrients, because the
            // arrays and the switch are sized for that.
            if (推移_履歴.Count > 10)
            {
                DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Warning);
                return false;
            } else{
                if (推移_栄養.Count > 4){
                    DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Warning);
                    return false;
                }

                // 作図メソッド
                string[] Row_String = new string[10];           // 文字列格納
                double[,] Row_Double = new double[2, 10];     // 数値格納
                // Up to 13 food-group values per history, taken from GetEnoughData.
                double[,] Add_Graph = new double[13, 10];     // チャート用データ（グラフデータ）
                double[] Add_Graph_Energy = new double[10];     // 栄養素データ
                double[] Add_Graph_Protain = new double[10];     // 栄養素データ
                double[] Add_Graph_Fat = new double[10];     // 栄養素データ
                double[] Add_Graph_Calurie = new double[10];     // 栄養素データ
                // Nine percent-of-standard rows, one per Inspection label.
                double[,] Add_Graph_Circular = new double[9, 10];     // チャートレーダー用データ（グラフデータ）
                double[,] Analyze_4_Circular = new double[3, 10];     // チャート３データ
                // The standard PFC ratio for the history being processed. It is reset on every
                // pass.
                double[] Analyze_3_Circular = new double[3];     // チャート３データ
                // Six eating habit scores per history, taken from CalcEatingHabits.
                double[,] Add_Circular_Analyze_2 = new double[6, 10];     // チャート３データ

                double TotalCalorie = 0;
                double TotalCereal = 0;
                double TotalProtein = 0;
                double AnimalProtein = 0;

                ExcelName = "個人記録の推移.xlsx";
                SheetName = "個人記録の推移";


                C1XLBook c1XLBook = new C1XLBook();
                //「データルート」の取得
                string sTemplatePath = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
                string sDestinyPath = PathService.Temp() + @"work\" + ExcelName;
                c1XLBook.Load(sTemplatePath);

                //結合を含める
                this.flexPreview.AllowMerging = AllowMergingEnum.Custom;
                //EXCELの範囲ロード
                this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.IncludeMergedRanges | FileFlags.RenderingOptimization);
                C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[SheetName];

                //----------------------------
                //画像ロードメソッド
                //----------------------------
                //EXCELのイメージ
                foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
                {
                    //イメージ配置
                    CellStyle cellStyle = this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column);
                    cellStyle.ImageAlign = ImageAlignEnum.Scale;
                    this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column, pic.Image);
                }

                //表の内容をスタイル設定
                for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
                {
                    for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
                    {
                        C1.C1Excel.XLCell cell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
                        if (null != cell) this.flexPreview.SetUserData(Row, Col, cell.Style);
                    }
                }

                for (c = 0; c < 推移_履歴.Count; c++)
                {

                    PersonalHistoryData wPerData = PersonalHistoryDataManager.GetData(推移_履歴[c], true);

                    // Dates use M月d日, without leading zeros.
                    Row_String[c] = wPerData.指導日付.ToString("M月d日");
                    Row_Double[0, c] = wPerData.体重;
                    // 推移_BMI switches the second series between BMI and standard obesity. The
                    // captions are switched to BMI at the end to match.
                    if (推移_BMI == true)
                    {
                        // BMI is rounded to one decimal with ToHalfAdjust, while standard obesity
                        // below uses MathService.Round.
                        Row_Double[1, c] = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(wPerData.身長, wPerData.体重), 1);   // BMI
                    }
                    else
                    {
                        Row_Double[1, c] = MathService.Round(PersonalRecord.CalcStdObesity(wPerData.身長, wPerData.体重), 1);   // 標準肥満度
                    }

                    // チャート用データの取得
                    List<double> Row_Double_List = FoodEnoughMasterManager.GetEnoughData(推移_履歴[c], false);
                    // Copies as many values as GetEnoughData returns into this history's column.
                    for (int k = 0; k < Row_Double_List.Count; k++)
                    {
                        Add_Graph[k, c] = Row_Double_List[k];
                    }

                    FoodIngredientAmino ingredientAmino = new FoodIngredientAmino();     //アミノ酸計算
                    FoodIngredientFatty ingredientFatty = new FoodIngredientFatty();     //脂肪酸
                    FoodIngredientTomato ingredientTomato = new FoodIngredientTomato();  //トマト表
                    FoodIngredientCar ingredientCar = new FoodIngredientCar();           //カルテノイド類
                    int[] intCnt;
                    int 魚_數量 = 0;

                    // This overload returns no energy ratio sums, only the ingredient objects and
                    // the counts.
                    InfoIntakeDataManager.GetIngredient(推移_履歴[c], 
                                                        ref ingredientAmino, 
                                                        ref ingredientFatty, 
                                                        ref ingredientTomato, 
                                                        ref ingredientCar, 
                                                        out intCnt);

                    // 魚カウント		
                    for (d = 0; d < intCnt.Length; d++)
                    {
                        // Same leading-run count as in the frailty trend; {3, 2, 0, 5} gives 2.
                        if (intCnt[d] > 0)
                        {
                            魚_數量 = d + 1;
                        }
                        else
                        {
                            break;
                        }
                    }

                    // 単体
                    TotalCalorie += ingredientTomato.Calorie;
                    TotalCereal += ingredientTomato.CerealsCalorie;
                    TotalProtein += ingredientTomato.Protein;
                    AnimalProtein += ingredientTomato.AnimalProtein;

                    // Each selected nutrient is picked by its display name through Select栄養Item.
                    // Only the first four names have a slot.
                    for (int k = 0; k < 推移_栄養.Count; k++)
                    {
                        switch (k)
                        {
                            case 0:
                                // 栄養素の取得
                                Add_Graph_Energy[c] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                break;
                            case 1:
                                // 栄養素の取得
                                Add_Graph_Protain[c] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                break;
                            case 2:
                                // 栄養素の取得
                                Add_Graph_Fat[c] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                break;
                            case 3:
                                // 栄養素の取得
                                Add_Graph_Calurie[c] = Select栄養Item(ingredientTomato, ingredientFatty, 推移_栄養[k]);
                                break;
                        }
                    }

                    // ヘッダー部
                    // 割合50 25 25 個人の栄養率を計算

                    SetPFC(ingredientTomato, ingredientFatty, out Analyze_4_Circular[0, c], out Analyze_4_Circular[1, c], out Analyze_4_Circular[2, c]);  //'

                    // Fallback standard ratio, used when no intake count is positive; otherwise
                    // SetPFC below replaces it. It is reset for every history so that one
                    // history's standard does not carry into the next.
                    Analyze_3_Circular[0] = 15;
                    Analyze_3_Circular[1] = 25;
                    Analyze_3_Circular[2] = 60;
                    
                    // With no positive count, the radar column stays 0 and the 15:25:60 fallback
                    // stays in place.
                    if (魚_數量 > 0)
                    {
                        // 栄養プランナーより摂取栄養素取り出し
                        using (NutritionControlBalnceClass 栄養基準 = new NutritionControlBalnceClass())
                        {
                            // 性別設定
                            栄養基準.性別 = wPerData.性別;

                            // 妊婦
                            栄養基準.妊婦区分 = wPerData.妊婦区分;

                            // 年代
                            try {
                                DateTime dateDummy = DateTime.Parse(wPerData.生年月日);
                            栄養基準.年齢 = NMService.ConvertToInt(PersonalRecord.CalcAge(dateDummy.Year.ToString(), dateDummy.Month.ToString(), dateDummy.Day.ToString(), wPerData.指導日付));
                            } catch {
                            }

                            // 労作
                            栄養基準.労作 = wPerData.労作区分;

                            // Percent of the daily standard, averaged over the counted entries:
                            // value * 100 / count / standard, to one decimal. For example, 3600
                            // kcal over 2 entries against 1800 kcal gives 100.0.
                            Add_Graph_Circular[0, c] = MathService.Round(ingredientTomato.Calorie * 100 / 魚_數量 / 栄養基準.エネルギー, 1);
                            Add_Graph_Circular[1, c] = MathService.Round(ingredientTomato.Protein * 100 / 魚_數量 / 栄養基準.たんぱく質, 1); //
                            Add_Graph_Circular[2, c] = MathService.Round(ingredientTomato.Fat * 100 / 魚_數量 / 栄養基準.脂質, 1); //
                            Add_Graph_Circular[3, c] = MathService.Round(ingredientTomato.Carbohydrate * 100 / 魚_數量 / 栄養基準.炭水化物, 1);  //
                            Add_Graph_Circular[4, c] = MathService.Round(ingredientTomato.DietaryFiberGross * 100 / 魚_數量 / 栄養基準.食物繊維総量, 1);  //
                            Add_Graph_Circular[5, c] = MathService.Round(ingredientTomato.VitaminB2 * 100 / 魚_數量 / 栄養基準.ビタミンB2, 1);  //
                            Add_Graph_Circular[6, c] = MathService.Round(ingredientTomato.VitaminC * 100 / 魚_數量 / 栄養基準.ビタミンC, 1); //
                            Add_Graph_Circular[7, c] = MathService.Round(ingredientTomato.Calcium * 100 / 魚_數量 / 栄養基準.カルシウム, 1); //
                            Add_Graph_Circular[8, c] = MathService.Round(ingredientTomato.Iron * 100 / 魚_數量 / 栄養基準.鉄, 1);   //

                            // 下段の2個の円グラフ （PFC）
                            ingredientTomato.Calorie = 栄養基準.エネルギー;
                            // The intake fields are overwritten only after the percent rows above
                            // have read them. SetPFC then gives the standard's own PFC ratio.
                            ingredientTomato.Protein = 栄養基準.たんぱく質;
                            ingredientTomato.Fat = 栄養基準.脂質;
                            ingredientTomato.Carbohydrate = 栄養基準.炭水化物;
                            SetPFC(ingredientTomato, ingredientFatty, out Analyze_3_Circular[0], out Analyze_3_Circular[1], out Analyze_3_Circular[2]);
                        }
                    }
                    // 栄養バランスの％表示を立式に変更
                    if (Analyze_3_Circular[0] > 0)
                    {
                        // The personal ratio becomes a percent of the standard ratio: a protein
                        // share of 18 against 15 gives 120.0. A zero standard leaves the raw ratio
                        // unchanged.
                        Analyze_4_Circular[0, c] = MathService.Round(Analyze_4_Circular[0, c] / Analyze_3_Circular[0] * 100, 1);             // 割合50 25 25 個人の栄養率を計算
                    }
                    if (Analyze_3_Circular[1] > 0)
                    {
                        Analyze_4_Circular[1, c] = MathService.Round(Analyze_4_Circular[1, c] / Analyze_3_Circular[1] * 100, 1);             // 割合50 25 25 個人の栄養率を計算
                    }
                    if (Analyze_3_Circular[2] > 0)
                    {
                        Analyze_4_Circular[2, c] = MathService.Round(Analyze_4_Circular[2, c] / Analyze_3_Circular[2] * 100, 1);             // 割合50 25 25 個人の栄養率を計算
                    }

                    // 中段の6個の円グラフ
                    List<double> Add_Circular_Wk_List = new List<double>();
                    //' 引数は指定する
                    Add_Circular_Wk_List = EatingHabitsDataManager.CalcEatingHabits(推移_履歴[c], true);

                    // Add_Circular_Analyze_2 has 6 rows, so CalcEatingHabits must return at most 6
                    // values.
                    for (d = 0; d < Add_Circular_Wk_List.Count; d++)
                    {
                        Add_Circular_Analyze_2[d, c] = Add_Circular_Wk_List[d];
                    }
                }

                // 栄養素グラフ
                string wFile = "ReaderGrah";
                NutritionService.Forms.ChartRader charRader = new NutritionService.Forms.ChartRader();
                // Nine axes, one series per history.
                wFile = charRader.SetGraph(wFile, Inspection, Add_Graph_Circular, 9, 推移_履歴.Count, 297, 203, 0, 200, 100);
                charRader.Close();
                SetImage(21, 2, wFile);  

                // 描画イメージ
                try {
                    // 目標BMI;
                    string strTargetBmi = "";
                    int iAge = 0;
                    if (個人情報データ.BMI目標値 != 0)
                    {
                        strTargetBmi = "目標BMI " + 個人情報データ.BMI目標値.ToString("0.0");
                    }
                    if (個人情報データ.生年月日 != string.Empty)
                    {
                        DateTime dateDummy = DateTime.Parse(個人情報データ.生年月日);

                        iAge = PersonalRecord.IntCalcAge(dateDummy.Year.ToString(),
                                                         dateDummy.Month.ToString(),
                                                         dateDummy.Day.ToString(),
                                                         個人情報データ.指導日付);

                        if (strTargetBmi.Length == 0 &&
                           iAge > 0)
                        {
                            strTargetBmi = "目標BMI " + NMService.CalcBmiAge(iAge);
                        }
                    }

                    // 表の描画
                    for (int DataCnt1 = 0; DataCnt1 < 推移_栄養.Count; DataCnt1++)
                    {
                        c = 0;
                        for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                        {
                            this.flexPreview.SetData(30000 + DataCnt1 * 2, ColCnt, Row_String[c]);
                            c += 1;
                        }
                        switch (DataCnt1)
                        {
                            case 0:
                                {
                                    c = 0;
                                    for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                                    {
                                        this.flexPreview.SetData(30001 + DataCnt1 * 2, ColCnt, Add_Graph_Energy[c]);
                                        c += 1;
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    c = 0;
                                    for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                                    {
                                        this.flexPreview.SetData(30001 + DataCnt1 * 2, ColCnt, Add_Graph_Protain[c]);
                                        c += 1;
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    c = 0;
                                    for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                                    {
                                        this.flexPreview.SetData(30001 + DataCnt1 * 2, ColCnt, Add_Graph_Fat[c]);
                                        c += 1;
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    c = 0;
                                    for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                                    {
                                        this.flexPreview.SetData(30001 + DataCnt1 * 2, ColCnt, Add_Graph_Calurie[c]);
                                        c += 1;
                                    }
                                    break;
                                }
                        }
                        // Column 2 of the value row names the nutrient.
                        this.flexPreview.SetData(30001 + DataCnt1 * 2, 2, 推移_栄養[DataCnt1]);
                    }

                    // Chart source rows: dates at 30001, weight and the second series at 30002 to
                    // 30003, the nine percent-of-standard rows at 30008 to 30016, PFC at 30019 to
                    // 30021, food groups at 30024 to 30036, and eating habits at 30039 to 30044.
                    c = 0;
                    // The dates for the chart block go to row 30001.
                    for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                    {
                        this.flexPreview.SetData(30001, ColCnt, Row_String[c]);
                        c += 1;
                    }
                    d = 0;
                    for (int tabCnt = 30002; tabCnt <= 30003; tabCnt++)
                    {
                        c = 0;
                        for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                        {
                            this.flexPreview.SetData(tabCnt, ColCnt, Row_Double[d, c]);  //
                            c += 1;
                        }
                        d += 1;
                    }

                    //  作図：体重 & BMI・標準肥満度
                    wFile = "LineGrah01";
                    NutritionService.Forms.ChartLine charLine = new NutritionService.Forms.ChartLine();
                    // Two series across all histories: weight, and either BMI or standard obesity.
                    wFile = charLine.SetGraph(wFile, Row_String, Row_Double, 2, 推移_履歴.Count, 297, 203, 0, 200, 100);
                    charLine.Close();
                    SetImage(4, 2, wFile);

                    d = 0;
                    for (int tabCnt = 30008; tabCnt <= 30016; tabCnt++)
                    {
                        c = 0;
                        for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                        {
                            this.flexPreview.SetData(tabCnt, ColCnt, Add_Graph_Circular[d, c]);
                            c += 1;
                        }
                        d += 1;
                    }
                    d = 0;
                    for (int tabCnt = 30019; tabCnt <= 30021; tabCnt++)
                    {
                        c = 0;
                        for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                        {
                            this.flexPreview.SetData(tabCnt, ColCnt, Analyze_4_Circular[d, c]);
                            c += 1;
                        }
                        d += 1;
                    }
                    // 作図：PFCバランス
                    wFile = "ReaderGrah02";
                    NutritionService.Forms.ChartRader charRader2 = new NutritionService.Forms.ChartRader();
                    // Three axes from Analyze_4_Circular, one series per history.
                    wFile = charRader2.SetGraph(wFile, Fat, Analyze_4_Circular, 3, 推移_履歴.Count, 267, 183, 0, 200, 100);
                    charRader2.Close();
                    SetImage(21, 6, wFile);

                    d = 0;
                    for (int tabCnt = 30024; tabCnt <= 30036; tabCnt++)
                    {
                        c = 0;
                        for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                        {
                            this.flexPreview.SetData(tabCnt, ColCnt, Add_Graph[d, c]);
                            c += 1;
                        }
                        d += 1;
                    }
                    wFile = "ReaderGrah03";
                    NutritionService.Forms.ChartRader charRader3 = new NutritionService.Forms.ChartRader();
                    wFile = charRader3.SetGraph(wFile, Cereal, Add_Graph, 12, 推移_履歴.Count, 267, 183, 0, 200, 100);
                    charRader3.Close();
                    SetImage(4, 9, wFile);

                    d = 0;
                    // 作図：食習慣
                    for (int tabCnt = 30039; tabCnt <= 30044; tabCnt++)
                    {
                        c = 0;
                        for (int ColCnt = 3; ColCnt <= 推移_履歴.Count + 2; ColCnt++)
                        {
                            this.flexPreview.SetData(tabCnt, ColCnt, Add_Circular_Analyze_2[d, c]);
                            c += 1;
                        }
                        d += 1;
                    }
                    wFile = "ReaderGrah04";
                    NutritionService.Forms.ChartRader charRader4 = new NutritionService.Forms.ChartRader();
                    wFile = charRader4.SetGraph(wFile, PFC_Taberu, Add_Circular_Analyze_2, 6, 推移_履歴.Count, 267, 183, 0, 200, 100);
                    charRader4.Close();
                    SetImage(21, 9, wFile);

                    // Only the BMI case changes the captions; otherwise the template's own text
                    // stays.
                    if (推移_BMI == true)
                    {
                        // These three cells carry the captions that are switched to BMI.
                        this.flexPreview.SetData(2, 2, "体重とBMI");
                        this.flexPreview.SetData(3, 7, "BMI");
                        this.flexPreview.SetData(30003, 2, "BMI");
                    }

                    // PFC
                    if (TotalCalorie != 0)
                    {
                        // Cereal energy share over all histories, as a fraction: 800 of 3200 kcal
                        // gives 0.25.
                        this.flexPreview.SetData(33, 7, (TotalCereal / TotalCalorie));
                    }
                    else
                    {
                        this.flexPreview.SetData(33, 7, 0);
                    }
                    if (TotalProtein != 0)
                    {
                        // Animal protein share, as a fraction: 30 of 75 g gives 0.4.
                        this.flexPreview.SetData(34, 7, (AnimalProtein / TotalProtein));
                    }
                    else
                    {
                        this.flexPreview.SetData(34, 7, 0);
                    }


                    return true;

                } catch (Exception ex) {
                    // Errors while filling and drawing are shown, and true is still returned. The
                    // gathering loop above is outside this try.
                    MessageBox.Show(ex.Message);
                    return true;
                }
            }
        }

        /// <summary>
        /// 食事調査表を作成
        /// </summary>
        public bool PrMake食事調査表()
        {
            int c = 0;	// カウント変数

            // EXCEL BOOK を作成
            ExcelName = "食事調査票.xlsx";
            // The sheet name ends in a full-width digit and has to match the template's sheet name
            // exactly.
            SheetName = "食事調査票１";

            C1XLBook c1XLBook = new C1XLBook();
            //「データルート」の取得
            string sTemplatePath = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string sDestinyPath = PathService.Temp() + @"work\" + ExcelName;
            c1XLBook.Load(sTemplatePath);

            //結合を含める
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            //EXCELの範囲ロード
            this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.IncludeMergedRanges | FileFlags.RenderingOptimization);
            C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[SheetName];

            //----------------------------
            //画像ロードメソッド
            //----------------------------
            //EXCELのイメージ
            foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
            {
                //イメージ配置
                CellStyle cellStyle = this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column);
                cellStyle.ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column, pic.Image);
            }

            // Rows are set to GridMax before the style copy so the first 1000 template rows get
            // their border styles. The grid is then cut to 60 rows by 13 columns.
            this.flexPreview.Rows.Count = PersonalProdactPrint.GridMax;

            //表の内容をスタイル設定
            for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
            {
                for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
                {
                    C1.C1Excel.XLCell cell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
                    if (null != cell) this.flexPreview.SetUserData(Row, Col, cell.Style);
                }
            }

            // The grid is cut to 60 rows and 13 columns. Nothing else is written, so the form is
            // shown as loaded.
            this.flexPreview.Rows.Count = 60;
            this.flexPreview.Cols.Count = 13;

            // Returns true whenever the template loads; failures there are not caught.
            return true;
        }

        /// <summary>
        /// 食習慣調査票を作成
        /// </summary>
        /// <param name="SyokuSyukan">食習慣の印刷オブジェクト</param>
        public bool PrMake食習慣調査表(List<PrintSyokuSyukan> SyokuSyukan)
        {
            int col = 0;
            // row counts questions from 0, so question n goes to row n + 5.
            int row = 0;

            // EXCEL BOOK を作成
            ExcelName = "食習慣調査表.xlsx";
            SheetName = "食習慣調査票";

            C1XLBook c1XLBook = new C1XLBook();
            //「データルート」の取得
            string sTemplatePath = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string sDestinyPath = PathService.Temp() + @"work\" + ExcelName;
            c1XLBook.Load(sTemplatePath);

            int iOtRowNum = 0;

            //結合を含める
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            //EXCELの範囲ロード
            this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.IncludeMergedRanges | FileFlags.RenderingOptimization);
            C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[SheetName];

            //----------------------------
            //画像ロードメソッド
            //----------------------------
            //EXCELのイメージ
            foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
            {
                //イメージ配置
                CellStyle cellStyle = this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column);
                cellStyle.ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column, pic.Image);

            }

            // Rows are raised to GridMax before the style pass, so long question lists still land
            // on styled rows.
            this.flexPreview.Rows.Count = PersonalProdactPrint.GridMax;
            
            //表の内容をスタイル設定
            for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
            {
                for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
                {
                    C1.C1Excel.XLCell cell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
                    if (null != cell) this.flexPreview.SetUserData(Row, Col, cell.Style);
                }
            }

            try {
                foreach (PrintSyokuSyukan syu in SyokuSyukan)
                {
                    col = row + 1;
                    // Questions start at row 5, and column 3 is cleared on each row.
                    flexPreview.SetData(row + 5, 2, syu.設問);          // 設問
                    flexPreview.SetData(row + 5, 3, "");                // 番号
                    flexPreview.SetData(row + 5, 4, syu.回答1);         // 回答1
                    flexPreview.SetData(row + 5, 5, syu.回答2);         // 回答2
                    flexPreview.SetData(row + 5, 6, syu.回答3);         // 回答3
                    flexPreview.SetData(row + 5, 7, syu.回答4);         // 回答4
                    row++;
                }

                // Keeps two rows below the last answer. For example, 10 questions fill rows 5 to
                // 14 and Rows.Count becomes 17.
                this.flexPreview.Rows.Count = row + 7;

                // Refresh repaints the grid after the row count changes.
                this.flexPreview.Refresh();

                col = 105;

                return true;
            } catch {
                // Any exception while writing the questions returns false.
                return false;
            }
        }

        /// <summary>
        /// レポートを作成
        /// </summary>
        /// <param name="HistoryID">履歴ID</param>
        /// <param name="レポートデータ">レポートのデータクラス</param>
        public bool PrMakeレポート(int HistoryID, PersonalReportData レポートデータ)
        {
            int c = 0;	// カウント変数
            int d = 0; //演算用変数
            // Fixed labels for the nine-axis radar of selected items.
            string[] Inspection = new string[] { "エネルギー", "たんぱく質", "脂質", "炭水化物", "食物繊維総量", "ビタミンB2", "ビタミンC", "カルシウム", "鉄" };
            string[] Fat = new string[] { "P", "F", "C" };
            string[] Cereal = new string[] { "穀類", "魚類", "肉類", "卵類", "大豆・大豆製品", "乳類", "いも類", "緑黄色野菜類", "その他の野菜類", "海草類", "果物類", "砂糖類", "油脂類" };
            string[] PFC_Taberu = new string[] { "食習慣", "総合判定", "食事時間", "食べ方と食事量", "食事傾向", "間食", "食環境" };
            string[] PFC = new string[] { "S", "M", "P" };
            string wFile;

            ExcelName = "レポート.xlsx";
            SheetName = "レポート";

            // 13 rows by 1 column: the food-group values of this one history.
            double[,] Row_Double  = new double[13, 1];     // 数値格納

            C1XLBook c1XLBook = new C1XLBook();
            //「データルート」の取得
            string sTemplatePath = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string sDestinyPath = PathService.Temp() + @"work\" + ExcelName;
            c1XLBook.Load(sTemplatePath);

            //結合を含める
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            //EXCELの範囲ロード
            this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.IncludeMergedRanges | FileFlags.RenderingOptimization);
            C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[SheetName];


            //----------------------------
            //画像ロードメソッド
            //----------------------------
            //EXCELのイメージ
            foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
            {
                //イメージ配置
                CellStyle cellStyle = this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column);
                cellStyle.ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column, pic.Image);
            }


            for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
            {
                for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
                {
                    C1.C1Excel.XLCell cell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
                    if (null != cell) this.flexPreview.SetUserData(Row, Col, cell.Style);
                }
            }


            try
            {
                string strTargetBmi = "";
                int iAge = 0;
                PrintPersonalData 個人情報データ = new PrintPersonalData();

                using (PersonalPrintDataManager personalPrint = new PersonalPrintDataManager())
                {
                    // The record is fetched by HistoryID. The age, standard weight and BMI
                    // computed below are written back into it for the header.
                    個人情報データ = personalPrint.GetPersonalData(HistoryID);

                    if (個人情報データ.BMI目標値 != 0)
                    {
                        strTargetBmi = "目標BMI " + 個人情報データ.BMI目標値.ToString("0.0");
                    }
                    
                    // 栄養計　→　標準体重、BMIを算出
                    if (個人情報データ.生年月日 != string.Empty)
                    {
                        DateTime dateDummy = DateTime.Parse(個人情報データ.生年月日);

                        iAge = PersonalRecord.IntCalcAge(dateDummy.Year.ToString(),
                                                         dateDummy.Month.ToString(),
                                                         dateDummy.Day.ToString(),
                                                         個人情報データ.指導日付);

                        // Age, standard weight and BMI are recomputed from birth date, height and
                        // weight rather than taken as stored. They stay as fetched when there is
                        // no birth date.
                        個人情報データ.年齢 = PersonalRecord.CalcAge(dateDummy.Year.ToString(),
                                                                    dateDummy.Month.ToString(),
                                                                    dateDummy.Day.ToString(),
                                                                    個人情報データ.指導日付);

                        // Standard weight and BMI are both rounded to one decimal with
                        // ToHalfAdjust.
                        個人情報データ.標準体重 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcStdWeight(個人情報データ.身長), 1);
                        個人情報データ.BMI値 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(個人情報データ.身長, 個人情報データ.体重), 1);

                        // 目標BMI未指定の場合　年齢から算出
                        if (strTargetBmi.Length == 0 &&
                           iAge > 0)
                        {
                            strTargetBmi = "目標BMI " + NMService.CalcBmiAge(iAge);
                        }
                    }
                }

                // One header line in row 2, column 2. strTargetBmi is empty when neither a stored
                // target nor an age above 0 is available.
                this.flexPreview.SetData(2, 2, "指導日付 " + 個人情報データ.指導日付.ToString("yyyy年MM月dd日") +
                                    "  No." + 個人情報データ.No + "  " + 個人情報データ.患者名 + "様  " +
                                    個人情報データ.性別 + "  身長" + 個人情報データ.身長 + "cm  体重" + 個人情報データ.体重 +
                                    "kg  BMI" + 個人情報データ.BMI値 + "  標準体重" + 個人情報データ.標準体重 + "kg  " + strTargetBmi);

                double TotalCalorie = 0;
                // 摂取表
                List<double> list = NutritionPersonalInf.BLogic.FoodEnoughMasterManager.GetEnoughData(HistoryID, true);
                for (int k = 0; k < list.Count; k++)
                {
                    // The first 13 values are food-group intakes for the radar. Values from index
                    // 13 on are printed with "kcal" from row 35 down and summed into the total at
                    // row 34. For example, 16 values put indexes 13 to 15 in rows 35 to 37.
                    if (k < 13)
                    {
                        Row_Double[k, 0] = list[k];
                    }
                    else
                    {
                        // Each extra value is printed with a kcal suffix on its own row, starting
                        // at row 35.
                        this.flexPreview.SetData(k - 13 + 35, 5, list[k] + "kcal");
                        TotalCalorie += list[k];
                    }
                }
                // The total at row 34 sums only the values from index 13 on.
                this.flexPreview.SetData(34, 5, TotalCalorie + "kcal");

                // 作図：食品群摂取量
                int Labelcount = 0;
                // Rows 30000 to 30012 of column 4 hold the 13 food-group values the radar reads.
                for (int StringCol = 30000; StringCol <= 30012; StringCol++)
                {
                    this.flexPreview.SetData(StringCol, 4, Row_Double[Labelcount, 0]);
                    Labelcount++;
                }

                wFile = "ReaderGrah03";
                NutritionService.Forms.ChartRader charRader = new NutritionService.Forms.ChartRader();
                // One series over thirteen axes.
                wFile = charRader.SetGraph(wFile, Cereal, Row_Double, 13, 1, 267, 183, 0, 200, 100);
                charRader.Close();

                SetImage(22, 3, wFile);

                // ＰＦＣ
                double[,] Analyze_3_Circular = new double[3, 1];     // チャート用データ（グラフデータ）
                // S, M and P ratios for the pie chart.
                double[] Analyze_3_Circular_2 = new double[3];     // チャート用データ（グラフデータ）
                // The standard PFC ratio, first set to the 15:25:60 fallback below.
                double[,] Analyze_3_Circular_3 = new double[3, 1];     // チャート用データ（グラフデータ）
                // Text labels such as "P 15.2" for rows 30000 to 30002 of column 9.
                string[,] Analyze_3_Circular_4 = new string[3, 1];     // チャート用データ（グラフデータ）
                int c_count = 0;

                string[] Inspection_2 = new string[] { "ｴﾈﾙｷﾞｰ", "水分", "ﾀﾝﾊﾟｸ質", "脂質", "炭水化物", "飽和脂肪酸", "n-6系脂肪酸", "n-3系脂肪酸", "ｺﾚｽﾃﾛｰﾙ", "食物繊維総量", "ビタミンB1", "ビタミンB2", "ナイアシン", "ナイアシン当量", "ビタミンB6", "葉酸", "ビタミンB12", "ビオチン", "パントテン酸", "ビタミンC", "レチノール活性当量", "ビタミンE", "ビタミンD", "ビタミンK", "マグネシウム", "カルシウム", "リン", "クロム", "モリブデン", "マンガン", "鉄", "銅", "亜鉛", "セレン", "ヨウ素", "ナトリウム", "カリウム" };

                // wk1 and wk2 first hold the n-6 and n-3 sums. Later, wk1 receives the n-6/n-3
                // ratio from SetPFC_SMP_N6N3.
                double wk1 = 0;
                double wk2 = 0;
                double dblN6N3 = 0;
                double Calorie_Cal = 0;
                double CerealsCalorie_Cal = 0;

                // 37 items by 3 columns: target, intake, and intake as a percent of target.
                double[,] Shidou_Rader = new double[37, 3];
                // Selection flags. Slots 0 to 36 are filled from the selection object.
                bool[] Sentaku = new bool[40];


                double[,] Row_Double_Grp = new double[12, 3];     // チャート用データ（グラフデータ）

                FoodIngredientAmino ingredientAmino = new FoodIngredientAmino();     //アミノ酸計算
                FoodIngredientFatty ingredientFatty = new FoodIngredientFatty();     //脂肪酸
                FoodIngredientTomato ingredientTomato = new FoodIngredientTomato();  //トマト表
                FoodIngredientCar ingredientCar = new FoodIngredientCar();           //カルテノイド類
                PersonalBalanceSelectData pReportEvalSelect = new PersonalBalanceSelectData();
                PersonalBalanceMokuhyouData pReportEvalMokuhyou = new PersonalBalanceMokuhyouData();

                int[] intCnt;
                int 魚_數量 = 0;
                // Fills the ingredient objects for this history by ref, with the per-entry counts
                // as an out array.
                InfoIntakeDataManager.GetIngredient(HistoryID, 
                                                    ref ingredientAmino, 
                                                    ref ingredientFatty, 
                                                    ref ingredientTomato, 
                                                    ref ingredientCar, 
                                                    out intCnt);
                // Sum of the six n-6 fatty acids from the fatty acid table. wk2 below sums the six
                // n-3 acids.
                wk1 = ingredientFatty.LinoleicAcid + ingredientFatty.ylinolenicAcid + ingredientFatty.IcosadienoicAcid +
                      ingredientFatty.IcosatrienoicAcidn6 + ingredientFatty.ArachidonicAcid + ingredientFatty.DocosapentaenoicAcidn6;

                wk2 = ingredientFatty.Linolenicacid + ingredientFatty.OctadecatetraenoicAcid + ingredientFatty.IcosatetraenoicAcid +
                      ingredientFatty.IcosapentaenoicAcid + ingredientFatty.DocosapentaenoicAcidn3 + ingredientFatty.DocosahexaenoicAcid;
                // When both fatty acid sums are zero, the same fields are read from the Tomato
                // table instead. dblN6N3 is wk1 / wk2, or 0 when wk2 is zero; for example, 9.0 and
                // 1.5 give 6.0.
                if (wk1 == 0 && wk2 == 0)
                {
                    // This fallback path checks the Tomato object for null before reading it.
                    if (ingredientTomato != null)
                    {
                        wk1 = ingredientTomato.LinoleicAcid + ingredientTomato.YlinolenicAcid + ingredientTomato.IcosadienoicAcid + ingredientTomato.IcosatrienoicAcidn6 + ingredientTomato.ArachidonicAcid + ingredientTomato.DocosapentaenoicAcidn6;
                        wk2 = ingredientTomato.Linolenicacid + ingredientTomato.OctadecatetraenoicAcid + ingredientTomato.IcosatetraenoicAcid + ingredientTomato.IcosapentaenoicAcid + ingredientTomato.DocosapentaenoicAcidn3 + ingredientTomato.DocosahexaenoicAcid;
                        if (wk2 != 0)
                        {
                            dblN6N3 = wk1 / wk2;
                        }
                        else
                        {
                            dblN6N3 = 0;
                        }
                    }
                }
                else
                {
                    if (wk2 != 0)
                    {
                        dblN6N3 = wk1 / wk2;
                    }
                    else
                    {
                        dblN6N3 = 0;
                    }
                }
                // Selection flags and targets come from Get選択 and Get目標値, which start from
                // defaults and pass them to the stored-data lookups.
                pReportEvalSelect = Get選択(HistoryID);
                pReportEvalMokuhyou = Get目標値(HistoryID);

                // Flags 00 to 36 are copied; flags 37 to 40 of the selection object are not read.
                Sentaku[0] = pReportEvalSelect.選択00;
                Sentaku[1] = pReportEvalSelect.選択01;
                Sentaku[2] = pReportEvalSelect.選択02;
                Sentaku[3] = pReportEvalSelect.選択03;
                Sentaku[4] = pReportEvalSelect.選択04;
                Sentaku[5] = pReportEvalSelect.選択05;
                Sentaku[6] = pReportEvalSelect.選択06;
                Sentaku[7] = pReportEvalSelect.選択07;
                Sentaku[8] = pReportEvalSelect.選択08;
                Sentaku[9] = pReportEvalSelect.選択09;
                Sentaku[10] = pReportEvalSelect.選択10;
                Sentaku[11] = pReportEvalSelect.選択11;
                Sentaku[12] = pReportEvalSelect.選択12;
                Sentaku[13] = pReportEvalSelect.選択13;
                Sentaku[14] = pReportEvalSelect.選択14;
                Sentaku[15] = pReportEvalSelect.選択15;
                Sentaku[16] = pReportEvalSelect.選択16;
                Sentaku[17] = pReportEvalSelect.選択17;
                Sentaku[18] = pReportEvalSelect.選択18;
                Sentaku[19] = pReportEvalSelect.選択19;
                Sentaku[20] = pReportEvalSelect.選択20;
                Sentaku[21] = pReportEvalSelect.選択21;
                Sentaku[22] = pReportEvalSelect.選択22;
                Sentaku[23] = pReportEvalSelect.選択23;
                Sentaku[24] = pReportEvalSelect.選択24;
                Sentaku[25] = pReportEvalSelect.選択25;
                Sentaku[26] = pReportEvalSelect.選択26;
                Sentaku[27] = pReportEvalSelect.選択27;
                Sentaku[28] = pReportEvalSelect.選択28;
                Sentaku[29] = pReportEvalSelect.選択29;
                Sentaku[30] = pReportEvalSelect.選択30;
                Sentaku[31] = pReportEvalSelect.選択31;
                Sentaku[32] = pReportEvalSelect.選択32;
                Sentaku[33] = pReportEvalSelect.選択33;
                Sentaku[34] = pReportEvalSelect.選択34;
                Sentaku[35] = pReportEvalSelect.選択35;
                Sentaku[36] = pReportEvalSelect.選択36;

                // Column 0 takes targets 00 to 36, in the item order of Inspection_2.
                Shidou_Rader[0, 0] = pReportEvalMokuhyou.目標値00;
                Shidou_Rader[1, 0] = pReportEvalMokuhyou.目標値01;
                Shidou_Rader[2, 0] = pReportEvalMokuhyou.目標値02;
                Shidou_Rader[3, 0] = pReportEvalMokuhyou.目標値03;
                Shidou_Rader[4, 0] = pReportEvalMokuhyou.目標値04;
                Shidou_Rader[5, 0] = pReportEvalMokuhyou.目標値05;
                Shidou_Rader[6, 0] = pReportEvalMokuhyou.目標値06;
                Shidou_Rader[7, 0] = pReportEvalMokuhyou.目標値07;
                Shidou_Rader[8, 0] = pReportEvalMokuhyou.目標値08;
                Shidou_Rader[9, 0] = pReportEvalMokuhyou.目標値09;
                Shidou_Rader[10, 0] = pReportEvalMokuhyou.目標値10;
                Shidou_Rader[11, 0] = pReportEvalMokuhyou.目標値11;
                Shidou_Rader[12, 0] = pReportEvalMokuhyou.目標値12;
                Shidou_Rader[13, 0] = pReportEvalMokuhyou.目標値13;
                Shidou_Rader[14, 0] = pReportEvalMokuhyou.目標値14;
                Shidou_Rader[15, 0] = pReportEvalMokuhyou.目標値15;
                Shidou_Rader[16, 0] = pReportEvalMokuhyou.目標値16;
                Shidou_Rader[17, 0] = pReportEvalMokuhyou.目標値17;
                Shidou_Rader[18, 0] = pReportEvalMokuhyou.目標値18;
                Shidou_Rader[19, 0] = pReportEvalMokuhyou.目標値19;
                Shidou_Rader[20, 0] = pReportEvalMokuhyou.目標値20;
                Shidou_Rader[21, 0] = pReportEvalMokuhyou.目標値21;
                Shidou_Rader[22, 0] = pReportEvalMokuhyou.目標値22;
                Shidou_Rader[23, 0] = pReportEvalMokuhyou.目標値23;
                Shidou_Rader[24, 0] = pReportEvalMokuhyou.目標値24;
                Shidou_Rader[25, 0] = pReportEvalMokuhyou.目標値25;
                Shidou_Rader[26, 0] = pReportEvalMokuhyou.目標値26;
                Shidou_Rader[27, 0] = pReportEvalMokuhyou.目標値27;
                Shidou_Rader[28, 0] = pReportEvalMokuhyou.目標値28;
                Shidou_Rader[29, 0] = pReportEvalMokuhyou.目標値29;
                Shidou_Rader[30, 0] = pReportEvalMokuhyou.目標値30;
                Shidou_Rader[31, 0] = pReportEvalMokuhyou.目標値31;
                Shidou_Rader[32, 0] = pReportEvalMokuhyou.目標値32;
                Shidou_Rader[33, 0] = pReportEvalMokuhyou.目標値33;
                Shidou_Rader[34, 0] = pReportEvalMokuhyou.目標値34;
                Shidou_Rader[35, 0] = pReportEvalMokuhyou.目標値35;
                Shidou_Rader[36, 0] = pReportEvalMokuhyou.目標値36;
                // レーダー１
                Shidou_Rader[0, 1] = ingredientTomato.Calorie;
                // Column 1 is the intake, in the same item order.
                Shidou_Rader[1, 1] = ingredientTomato.Moisture;
                Shidou_Rader[2, 1] = ingredientTomato.Protein;
                Shidou_Rader[3, 1] = ingredientTomato.Fat;
                Shidou_Rader[4, 1] = ingredientTomato.Carbohydrate;
                Shidou_Rader[5, 1] = ingredientFatty.FattyAcidSaturation;
                // Copies the n-6 and n-3 sums now, while wk1 and wk2 still hold them, because wk1
                // is overwritten by SetPFC_SMP_N6N3 further down.
                Shidou_Rader[6, 1] = wk1;
                Shidou_Rader[7, 1] = wk2;
                Shidou_Rader[8, 1] = ingredientTomato.Cholestrol;
                Shidou_Rader[9, 1] = ingredientTomato.DietaryFiberGross;
                Shidou_Rader[10, 1] = ingredientTomato.VitaminB1;
                Shidou_Rader[11, 1] = ingredientTomato.VitaminB2;
                Shidou_Rader[12, 1] = ingredientTomato.Niacin;
                Shidou_Rader[13, 1] = ingredientTomato.NiacinEquivalent;
                Shidou_Rader[14, 1] = ingredientTomato.VitaminB6;
                Shidou_Rader[15, 1] = ingredientTomato.FolicAcid;
                Shidou_Rader[16, 1] = ingredientTomato.VitaminB12;
                Shidou_Rader[17, 1] = ingredientTomato.Piochin;
                Shidou_Rader[18, 1] = ingredientTomato.PantothenicAcid;
                Shidou_Rader[19, 1] = ingredientTomato.VitaminC;
                Shidou_Rader[20, 1] = ingredientTomato.RetinolEquivalance;
                Shidou_Rader[21, 1] = ingredientTomato.VitaminE;
                Shidou_Rader[22, 1] = ingredientTomato.VitaminD;
                Shidou_Rader[23, 1] = ingredientTomato.VitaminK;
                Shidou_Rader[24, 1] = ingredientTomato.Magnesium;
                Shidou_Rader[25, 1] = ingredientTomato.Calcium;
                Shidou_Rader[26, 1] = ingredientTomato.Phosphorus;
                Shidou_Rader[27, 1] = ingredientTomato.Chromium;
                Shidou_Rader[28, 1] = ingredientTomato.Moriputen;
                Shidou_Rader[29, 1] = ingredientTomato.Manganese;
                Shidou_Rader[30, 1] = ingredientTomato.Iron;
                Shidou_Rader[31, 1] = ingredientTomato.Copper;
                Shidou_Rader[32, 1] = ingredientTomato.Zinc;
                Shidou_Rader[33, 1] = ingredientTomato.Selenium;
                Shidou_Rader[34, 1] = ingredientTomato.Iodine;
                Shidou_Rader[35, 1] = ingredientTomato.Sodium;
                Shidou_Rader[36, 1] = ingredientTomato.Potassium;

                for (int LabelCounter = 0; LabelCounter < 37; LabelCounter++)
                {
                    // Column 2 is reset before the test, so a zero target leaves 0.
                    Shidou_Rader[LabelCounter, 2] = 0;
                    // Column 2 is intake as a percent of target, to one decimal. A zero target
                    // gives 0 instead of a division. For example, intake 45 against a target of 60
                    // gives 75.0.
                    if (Shidou_Rader[LabelCounter, 0] != 0)
                    {
                        Shidou_Rader[LabelCounter, 2] = MathService.Round(Shidou_Rader[LabelCounter, 1] * 100 / Shidou_Rader[LabelCounter, 0], 1);
                    }
                }

                for (d = 0; d < intCnt.Length; d++)
                {
                    // Leading run of positive counts, as in the trend reports. Only a nonzero
                    // result lets the percent-of-target rows below be filled.
                    if (intCnt[d] > 0)
                    {
                        魚_數量 = d + 1;
                    }
                    else
                    {
                        break;
                    }
                }

                if (ingredientTomato.Calorie != 0)
                {
                    // Percent of energy from cereals, to one decimal; zero energy leaves 0. For
                    // example, 700 of 2000 kcal gives 35.0.
                    CerealsCalorie_Cal = MathService.Round(ingredientTomato.CerealsCalorie / ingredientTomato.Calorie * 100, 1);
                }
                if (ingredientTomato.Protein != 0)
                {
                    // Animal protein as a percent of all protein, to one decimal: 35 of 70 g gives
                    // 50.0.
                    Calorie_Cal = MathService.Round(ingredientTomato.AnimalProtein / ingredientTomato.Protein * 100, 1);
                }

                // Cholesterol is kept now, before the Tomato fields are replaced by standard
                // values further down.
                double Cholestoral = ingredientTomato.Cholestrol;

                //割合50 25 25 個人の栄養率を計算
                SetPFC_SMP_N6N3(ingredientTomato, ingredientFatty, out Analyze_3_Circular[0, 0], out Analyze_3_Circular[1, 0], out Analyze_3_Circular[2, 0], out Analyze_3_Circular_2[0], out Analyze_3_Circular_2[1], out Analyze_3_Circular_2[2], out wk1);

                // Fallback standard PFC ratio. SetPFC below replaces it with the ratio of the
                // standard intake.
                Analyze_3_Circular_3[0, 0] = 15;
                Analyze_3_Circular_3[1, 0] = 25;
                Analyze_3_Circular_3[2, 0] = 60;

                // 栄養プランナーより摂取栄養素取り出し
                using (NutritionControlBalnceClass 栄養基準 = new NutritionControlBalnceClass())
                {

                    // 性別設定
                    栄養基準.性別 = 個人情報データ.性別区分;

                    // 年代
                    栄養基準.年齢 = NMService.ConvertToInt(個人情報データ.年齢);

                    // 労作
                    栄養基準.労作 = 個人情報データ.労作区分;
					
					// 妊婦区分
					栄養基準.妊婦区分 = 個人情報データ.妊婦区分;

                    Row_Double_Grp[0, 0] = ingredientTomato.Calorie;
                    Row_Double_Grp[1, 0] = ingredientTomato.Protein;
                    Row_Double_Grp[2, 0] = ingredientTomato.Fat;
                    Row_Double_Grp[3, 0] = ingredientTomato.Carbohydrate;
                    Row_Double_Grp[4, 0] = ingredientTomato.Calcium;
                    Row_Double_Grp[5, 0] = ingredientTomato.Iron;
                    Row_Double_Grp[6, 0] = ingredientTomato.RetinolEquivalance;
                    Row_Double_Grp[7, 0] = ingredientTomato.VitaminB1;
                    Row_Double_Grp[8, 0] = ingredientTomato.VitaminB2;
                    Row_Double_Grp[9, 0] = ingredientTomato.VitaminC;
                    Row_Double_Grp[10, 0] = ingredientTomato.DietaryFiberGross;
                    Row_Double_Grp[11, 0] = MathService.Round(ingredientTomato.SaltSuitableQuantity, 1);

                    Row_Double_Grp[0, 1] = pReportEvalMokuhyou.目標値00;
                    Row_Double_Grp[1, 1] = pReportEvalMokuhyou.目標値02;
                    Row_Double_Grp[2, 1] = pReportEvalMokuhyou.目標値03;
                    Row_Double_Grp[3, 1] = pReportEvalMokuhyou.目標値04;
                    Row_Double_Grp[4, 1] = pReportEvalMokuhyou.目標値24;
                    Row_Double_Grp[5, 1] = pReportEvalMokuhyou.目標値29;
                    Row_Double_Grp[6, 1] = pReportEvalMokuhyou.目標値19;
                    Row_Double_Grp[7, 1] = pReportEvalMokuhyou.目標値10;
                    Row_Double_Grp[8, 1] = pReportEvalMokuhyou.目標値11;
                    Row_Double_Grp[9, 1] = pReportEvalMokuhyou.目標値18;
                    Row_Double_Grp[10, 1] = pReportEvalMokuhyou.目標値09;
                    Row_Double_Grp[11, 1] = MathService.Round(pReportEvalMokuhyou.目標値34 * 2.54d / 1000, 1);

                    if (pYakusokuData != null)
                    {
                        Row_Double_Grp[0, 1] = pYakusokuData.目標エネルギー;
                        Row_Double_Grp[1, 1] = pYakusokuData.基準たんぱく質g;
                        Row_Double_Grp[2, 1] = pYakusokuData.基準脂質g;
                        Row_Double_Grp[3, 1] = pYakusokuData.基準炭水化物g;

                        if (pEiyoTargetData != null) 
                        {
                            Row_Double_Grp[4, 1] = pEiyoTargetData.目標値19;
                            Row_Double_Grp[5, 1] = pEiyoTargetData.目標値24;
                            Row_Double_Grp[6, 1] = pEiyoTargetData.目標値14;
                            Row_Double_Grp[7, 1] = pEiyoTargetData.目標値05;
                            Row_Double_Grp[8, 1] = pEiyoTargetData.目標値06;
                            Row_Double_Grp[9, 1] = pEiyoTargetData.目標値13;
                            Row_Double_Grp[10, 1] = pEiyoTargetData.目標値04;
                            Row_Double_Grp[11, 1] = MathService.Round(pEiyoTargetData.目標値29 * 2.54d / 1000, 1);
                        }
                        else
                        {
                            Row_Double_Grp[4, 1] = 栄養基準.カルシウム;
                            Row_Double_Grp[5, 1] = 栄養基準.鉄;
                            Row_Double_Grp[6, 1] = 栄養基準.レチノール当量;
                            Row_Double_Grp[7, 1] = 栄養基準.ビタミンB1;
                            Row_Double_Grp[8, 1] = 栄養基準.ビタミンB2;
                            Row_Double_Grp[9, 1] = 栄養基準.ビタミンC;
                            Row_Double_Grp[10, 1] = 栄養基準.食物繊維総量;
                            Row_Double_Grp[11, 1] = MathService.Round(栄養基準.食塩相当量 * 2.54d / 1000, 1);
                        }
                    }
                    else
                    {
                        Row_Double_Grp[0, 1] = 栄養基準.エネルギー;
                        Row_Double_Grp[1, 1] = 栄養基準.たんぱく質;
                        Row_Double_Grp[2, 1] = 栄養基準.脂質;
                        Row_Double_Grp[3, 1] = 栄養基準.炭水化物;
                        Row_Double_Grp[4, 1] = 栄養基準.カルシウム;
                        Row_Double_Grp[5, 1] = 栄養基準.鉄;
                        Row_Double_Grp[6, 1] = 栄養基準.レチノール当量;
                        Row_Double_Grp[7, 1] = 栄養基準.ビタミンB1;
                        Row_Double_Grp[8, 1] = 栄養基準.ビタミンB2;
                        Row_Double_Grp[9, 1] = 栄養基準.ビタミンC;
                        Row_Double_Grp[10, 1] = 栄養基準.食物繊維総量;
                        Row_Double_Grp[11, 1] = MathService.Round(栄養基準.食塩相当量 * 2.54d / 1000, 1);
                    }

                    // 提案栄養素
                    Row_Double_Grp[0, 1] = pReportEvalMokuhyou.目標値00;
                    Row_Double_Grp[1, 1] = pReportEvalMokuhyou.目標値02;
                    Row_Double_Grp[2, 1] = pReportEvalMokuhyou.目標値03;
                    Row_Double_Grp[3, 1] = pReportEvalMokuhyou.目標値04;
                    Row_Double_Grp[4, 1] = pReportEvalMokuhyou.目標値24;
                    Row_Double_Grp[5, 1] = pReportEvalMokuhyou.目標値29;
                    Row_Double_Grp[6, 1] = pReportEvalMokuhyou.目標値19;
                    Row_Double_Grp[7, 1] = pReportEvalMokuhyou.目標値10;
                    Row_Double_Grp[8, 1] = pReportEvalMokuhyou.目標値11;
                    Row_Double_Grp[9, 1] = pReportEvalMokuhyou.目標値18;
                    Row_Double_Grp[10, 1] = pReportEvalMokuhyou.目標値09;
                    Row_Double_Grp[11, 1] = MathService.Round(pReportEvalMokuhyou.目標値34 * 2.54d / 1000, 1);
                    Row_Double_Grp[0, 2] = 0;
                    Row_Double_Grp[1, 2] = 0;
                    Row_Double_Grp[2, 2] = 0;
                    Row_Double_Grp[3, 2] = 0;
                    Row_Double_Grp[4, 2] = 0;
                    Row_Double_Grp[5, 2] = 0;
                    Row_Double_Grp[6, 2] = 0;
                    Row_Double_Grp[7, 2] = 0;
                    Row_Double_Grp[8, 2] = 0;
                    Row_Double_Grp[9, 2] = 0;
                    Row_Double_Grp[10, 2] = 0;
                    Row_Double_Grp[11, 2] = 0;
                    if (魚_數量 != 0)
                    {
                        if (Row_Double_Grp[0, 1] != 0)
                        {
                            Row_Double_Grp[0, 2] = MathService.Round(Row_Double_Grp[0, 0] * 100 / Row_Double_Grp[0, 1], 1);
                        }
                        if (Row_Double_Grp[1, 1] != 0)
                        {
                            Row_Double_Grp[1, 2] = MathService.Round(Row_Double_Grp[1, 0] * 100 / Row_Double_Grp[1, 1], 1);
                        }
                        if (Row_Double_Grp[2, 1] != 0)
                        {
                            Row_Double_Grp[2, 2] = MathService.Round(Row_Double_Grp[2, 0] * 100 / Row_Double_Grp[2, 1], 1);
                        }
                        if (Row_Double_Grp[3, 1] != 0)
                        {
                            Row_Double_Grp[3, 2] = MathService.Round(Row_Double_Grp[3, 0] * 100 / Row_Double_Grp[3, 1], 1);
                        }
                        if (Row_Double_Grp[4, 1] != 0)
                        {
                            Row_Double_Grp[4, 2] = MathService.Round(Row_Double_Grp[4, 0] * 100 / Row_Double_Grp[4, 1], 1);
                        }
                        if (Row_Double_Grp[5, 1] != 0)
                        {
                            Row_Double_Grp[5, 2] = MathService.Round(Row_Double_Grp[5, 0] * 100 / Row_Double_Grp[5, 1], 1);
                        }
                        if (Row_Double_Grp[6, 1] != 0)
                        {
                            Row_Double_Grp[6, 2] = MathService.Round(Row_Double_Grp[6, 0] * 100 / Row_Double_Grp[6, 1], 1);
                        }
                        if (Row_Double_Grp[7, 1] != 0)
                        {
                            Row_Double_Grp[7, 2] = MathService.Round(Row_Double_Grp[7, 0] * 100 / Row_Double_Grp[7, 1], 1);
                        }
                        if (Row_Double_Grp[8, 1] != 0)
                        {
                            Row_Double_Grp[8, 2] = MathService.Round(Row_Double_Grp[8, 0] * 100 / Row_Double_Grp[8, 1], 1);
                        }
                        if (Row_Double_Grp[9, 1] != 0)
                        {
                            Row_Double_Grp[9, 2] = MathService.Round(Row_Double_Grp[9, 0] * 100 / Row_Double_Grp[9, 1], 1);
                        }
                        if (Row_Double_Grp[10, 1] != 0)
                        {
                            Row_Double_Grp[10, 2] = MathService.Round(Row_Double_Grp[10, 0] * 100 / Row_Double_Grp[10, 1], 1);
                        }
                        if (Row_Double_Grp[11, 1] != 0)
                        {
                            Row_Double_Grp[11, 2] = MathService.Round(Row_Double_Grp[11, 0] * 100 / Row_Double_Grp[11, 1], 1);
                        }
                    }
                    // The intake fields are replaced by the standard values only after every use
                    // of the intake above, so SetPFC now returns the standard PFC ratio.
                    ingredientTomato.Calorie = 栄養基準.エネルギー;
                    ingredientTomato.Protein = 栄養基準.たんぱく質;
                    ingredientTomato.Fat = 栄養基準.脂質;
                    ingredientTomato.Carbohydrate = 栄養基準.炭水化物;

                    // Now writes the standard ratio into Analyze_3_Circular_3, replacing the
                    // fallback.
                    SetPFC(ingredientTomato, ingredientFatty, out Analyze_3_Circular_3[0, 0], out Analyze_3_Circular_3[1, 0], out Analyze_3_Circular_3[2, 0]);

                    wFile = "ReaderGrah02";
                    NutritionService.Forms.ChartRader charRader3 = new NutritionService.Forms.ChartRader();
                    // Personal PFC: three axes, one series.
                    wFile = charRader3.SetGraph(wFile, Fat, Analyze_3_Circular, 3, 1, 213, 146, 0, 200, 100);
                    charRader3.Close();
                    SetImage(17, 8, wFile);
                }

                // 提案項目
                double[,] Shidou_Rader_n2 = new double[9, 1];     // レーダー２本目用データ（グラフデータ）
                // n counts the selected items placed into Shidou_Rader_n2.
                int n = 0;
                // Each selected item gets the next row from row 5 and the next chart row from
                // 30000. Shidou_Rader_n2 has 9 slots, so more than 9 selected items throws and the
                // report returns false. The default selection in Get選択 turns on exactly 9.
                for (int a = 0; a < 36; a += 1)
                {
                    if (Sentaku[a] == true)
                    {
                        // Each selected item prints its name, intake, target and percent on the
                        // next row from row 5. Nine selections fill rows 5 to 13.
                        this.flexPreview.SetData(5 + c_count, 2, Inspection_2[a]);
                        this.flexPreview.SetData(5 + c_count, 4, Shidou_Rader[a, 1]);
                        this.flexPreview.SetData(5 + c_count, 5, Shidou_Rader[a, 0]);
                        this.flexPreview.SetData(5 + c_count, 6, Shidou_Rader[a, 2]);
                        // The same name and percent also go to the rows from 30000, in columns 6
                        // and 7.
                        this.flexPreview.SetData(30000 + c_count, 6, Inspection_2[a]);
                        this.flexPreview.SetData(30000 + c_count, 7, Shidou_Rader[a, 2]);
                        Shidou_Rader_n2[n, 0] = Shidou_Rader[a, 2];
                        n += 1;
                        c_count += 1;
                    }
                }

                wFile = "ReaderGrah";
                NutritionService.Forms.ChartRader charRader4 = new NutritionService.Forms.ChartRader();
                // Nine axes from Shidou_Rader_n2, labelled with the fixed Inspection names.
                wFile = charRader4.SetGraph(wFile, Inspection, Shidou_Rader_n2, 9, 1, 297, 203, 0, 200, 100);
                charRader4.Close();
                SetImage(4, 8, wFile);

                // Labels go in column 9, the personal ratio in column 10 and the standard ratio in
                // column 11, on rows 30000 to 30002. The S, M and P ratios go to rows 30004 to
                // 30006 of column 10.
                Analyze_3_Circular_4[0, 0] = "P " + Analyze_3_Circular[0, 0];
                Analyze_3_Circular_4[1, 0] = "F " + Analyze_3_Circular[1, 0];
                Analyze_3_Circular_4[2, 0] = "C " + Analyze_3_Circular[2, 0];
                Labelcount = 0;
                // Each of these three loops writes one column over rows 30000 to 30002; the inner
                // loop runs once.
                for (int DataCnt1 = 30000; DataCnt1 <= 30002; DataCnt1++)
                {
                    n = 0;
                    for (int DataCnt2 = 9; DataCnt2 <= 9; DataCnt2++)
                    {
                        this.flexPreview.SetData(DataCnt1,DataCnt2, Analyze_3_Circular_4[Labelcount, n]);
                        n += 1;
                    }
                    Labelcount += 1;
                }

                Labelcount = 0;
                for (int DataCnt1 = 30000; DataCnt1 <= 30002; DataCnt1++)
                {
                    n = 0;
                    for (int DataCnt2 = 10; DataCnt2 <= 10; DataCnt2++)
                    {
                        this.flexPreview.SetData(DataCnt1, DataCnt2, Analyze_3_Circular[Labelcount, n]);
                        n += 1;
                    }
                    Labelcount += 1;
                }

                Labelcount = 0;
                for (int DataCnt1 = 30000; DataCnt1 <= 30002; DataCnt1++)
                {
                    n = 0;
                    for (int DataCnt2 = 11; DataCnt2 <= 11; DataCnt2++)
                    {
                        this.flexPreview.SetData(DataCnt1, DataCnt2, Analyze_3_Circular_3[Labelcount, n]);
                        n += 1;
                    }
                    Labelcount += 1;
                }
                Labelcount = 0;
                for (int DataCnt1 = 30004; DataCnt1 <= 30006; DataCnt1++)
                {
                    // The S, M and P ratios go to rows 30004 to 30006.
                    this.flexPreview.SetData(DataCnt1, 10, Analyze_3_Circular_2[Labelcount]);
                    Labelcount += 1;
                }

                wFile = "ReaderGrah04";
                NutritionService.Forms.ChartRader charRader5 = new NutritionService.Forms.ChartRader();
                NutritionService.Forms.ChartPie charPie = new NutritionService.Forms.ChartPie();
                // The pie is drawn from Analyze_3_Circular_2, the S, M and P ratios.
                wFile = charPie.SetGraph(wFile, PFC, Analyze_3_Circular_2, 3, 1, 213, 146, 0, 100, 10);
                charRader5.Close();
                SetImage(17, 10 ,wFile);


                // Here cereal energy and animal protein are percents, while the trend reports
                // write fractions.
                this.flexPreview.SetData(24, 9, CerealsCalorie_Cal);    // 穀類エネルギー比
                this.flexPreview.SetData(25, 9, Calorie_Cal);           // 動物性たんぱく質比
                this.flexPreview.SetData(24, 11, Cholestoral);          // コレステロール
                // At this point wk1 holds the n-6/n-3 ratio from SetPFC_SMP_N6N3.
                this.flexPreview.SetData(25, 11, wk1);                  // n-6/n-3比

                // The raw sum of the habit scores. It is also the score graded below.
                double intPoint = 0;

                // The second argument is false here, while the personal record trend passes true.
                List<double> Add_Circular_Wk_List = EatingHabitsDataManager.CalcEatingHabits(HistoryID, false);
                // Row 0 for the total and rows 1 to 5 for the scores. They go to rows 30008 to
                // 30013 of column 10.
                Row_Double = new double[6, 1];
                for (int LabelCounter = 0; LabelCounter < Add_Circular_Wk_List.Count; LabelCounter++)
                {
                    intPoint += Add_Circular_Wk_List[LabelCounter];
                    // Each habit score is shown as a percent of 20, rounded to a whole number; for
                    // example, 15 shows as 75. Row_Double has 6 rows with row 0 for the total, so
                    // at most 5 scores fit.
                    Row_Double[LabelCounter + 1, 0] = MathService.Round(Add_Circular_Wk_List[LabelCounter] / 20 * 100, 0);
                }
                // intPoint / 100 * 100 leaves the summed score unchanged, apart from rounding to a
                // whole number.
                Row_Double[0, 0] = MathService.Round(intPoint / 100 * 100, 0);
                Labelcount = 0;
                for (int DataCnt1 = 30008; DataCnt1 <= 30013; DataCnt1++)
                {
                    c = 0;
                    for (int DataCnt2 = 10; DataCnt2 <= 10; DataCnt2++)
                    {
                        this.flexPreview.SetData(DataCnt1, DataCnt2, Row_Double[Labelcount, c]);
                        c += 1;
                    }
                    Labelcount += 1;
                }

                // Grades: 85 and up is 優, 70 to 84 is 良, 50 to 69 is 可, and anything lower is 不可.
                if (intPoint >= 85)
                {
                    // The score is followed by two full-width spaces and then the grade.
                    this.flexPreview.SetData(39, 10, intPoint + "点　　優");
                }
                else if (intPoint <= 84 && intPoint >= 70)
                {
                    this.flexPreview.SetData(39, 10, intPoint + "点　　良");
                }
                else if (intPoint <= 69 && intPoint >= 50)
                {
                    this.flexPreview.SetData(39, 10, intPoint + "点　　可");
                }
                else
                {
                    this.flexPreview.SetData(39, 10, intPoint + "点　　不可");
                }

                //  コメント
                this.flexPreview.SetData(4, 14, レポートデータ.留意点コメント);
                // The comment lines are joined with CRLF in one cell.
                this.flexPreview.SetData(10, 14, レポートデータ.栄養コメント1 + "\r\n" + レポートデータ.栄養コメント2 + "\r\n" + レポートデータ.栄養コメント3 + "\r\n" + レポートデータ.栄養コメント4);
                // Each block joins its lines with CRLF. A null line becomes empty text in the
                // concatenation.
                this.flexPreview.SetData(18, 14, レポートデータ.過不足コメント1 + "\r\n" + レポートデータ.過不足コメント2 + "\r\n" + レポートデータ.過不足コメント3);
                this.flexPreview.SetData(24, 14, レポートデータ.食習慣コメント1 + "\r\n" + レポートデータ.食習慣コメント2 + "\r\n" + レポートデータ.食習慣コメント3);
                // The overall and special remarks are single strings, in rows 30 and 36.
                this.flexPreview.SetData(30, 14, レポートデータ.総合評価コメント);
                this.flexPreview.SetData(36, 14, レポートデータ.特記事項コメント);

                // The grid is cut to 41 rows by 19 columns.
                this.flexPreview.Rows.Count = 41;
                this.flexPreview.Cols.Count = 19;


                return true;
            } catch {
                // Any failure returns false, including more than nine selected items. The cells
                // written so far are kept.
                return false;
            }

        }

        /// <summary>
        /// PersonalBalanceSelectDataのクラスを返す
        /// </summary>
        /// <param name="r_ID">データID</param>
        /// <returns>PersonalBalanceSelectDataのクラス</returns>
        private PersonalBalanceSelectData Get選択(long r_ID)
        {
            // Starts from a new object so that every flag has a known value before the lookup.
            PersonalBalanceSelectData cPersonalBalanceSelectData = new PersonalBalanceSelectData();

            // 履歴日ID is set to 0 here; the history ID is passed to GetSelectData separately.
            cPersonalBalanceSelectData.履歴日ID = 0;
            // Default selection handed to GetSelectData with the group and history IDs. Items 00,
            // 02, 03, 04, 09, 11, 18, 24 and 29 are on, nine in all, matching the nine slots used
            // in PrMakeレポート.
            cPersonalBalanceSelectData.選択00 = true;
            cPersonalBalanceSelectData.選択01 = false;
            cPersonalBalanceSelectData.選択02 = true;
            cPersonalBalanceSelectData.選択03 = true;
            cPersonalBalanceSelectData.選択04 = true;
            cPersonalBalanceSelectData.選択05 = false;
            cPersonalBalanceSelectData.選択06 = false;
            cPersonalBalanceSelectData.選択07 = false;
            cPersonalBalanceSelectData.選択08 = false;
            cPersonalBalanceSelectData.選択09 = true;
            cPersonalBalanceSelectData.選択10 = false;
            cPersonalBalanceSelectData.選択11 = true;
            cPersonalBalanceSelectData.選択12 = false;
            cPersonalBalanceSelectData.選択13 = false;
            cPersonalBalanceSelectData.選択14 = false;
            cPersonalBalanceSelectData.選択15 = false;
            cPersonalBalanceSelectData.選択16 = false;
            cPersonalBalanceSelectData.選択17 = false;
            cPersonalBalanceSelectData.選択18 = true;
            cPersonalBalanceSelectData.選択19 = false;
            cPersonalBalanceSelectData.選択20 = false;
            cPersonalBalanceSelectData.選択21 = false;
            cPersonalBalanceSelectData.選択22 = false;
            cPersonalBalanceSelectData.選択23 = false;
            cPersonalBalanceSelectData.選択24 = true;
            cPersonalBalanceSelectData.選択25 = false;
            cPersonalBalanceSelectData.選択26 = false;
            cPersonalBalanceSelectData.選択27 = false;
            cPersonalBalanceSelectData.選択28 = false;
            cPersonalBalanceSelectData.選択29 = true;
            cPersonalBalanceSelectData.選択30 = false;
            cPersonalBalanceSelectData.選択31 = false;
            cPersonalBalanceSelectData.選択32 = false;
            cPersonalBalanceSelectData.選択33 = false;
            cPersonalBalanceSelectData.選択34 = false;
            cPersonalBalanceSelectData.選択35 = false;
            cPersonalBalanceSelectData.選択36 = false;
            cPersonalBalanceSelectData.選択37 = false;
            cPersonalBalanceSelectData.選択38 = false;
            cPersonalBalanceSelectData.選択39 = false;
            cPersonalBalanceSelectData.選択40 = false;

            using (PersonalReportDataManager evalSerect = new PersonalReportDataManager())
            {
                // r_ID is cast to int and the third argument is 0. The returned object replaces
                // the default one.
                cPersonalBalanceSelectData = evalSerect.GetSelectData(NMService.isGroupId, (int)r_ID, 0, cPersonalBalanceSelectData);
            }

            return cPersonalBalanceSelectData;
        }

        /// <summary>
        /// PersonalBalanceMokuhyouDataのクラスを返す
        /// </summary>
        /// <param name="r_ID">データID</param>
        /// <returns>PersonalBalanceMokuhyouDataのクラス</returns>
        private PersonalBalanceMokuhyouData Get目標値(long r_ID)
        {
            // Filled from the computed standards or from the plan objects, then handed to
            // GetMokuhyouData.
            PersonalBalanceMokuhyouData cPersonalBalanceMokuhyouData = new PersonalBalanceMokuhyouData();

            using (NutritionControlsBalance.UserControlClasses.NutritionControlBalnceClass userNutritionControlBalance = new NutritionControlsBalance.UserControlClasses.NutritionControlBalnceClass())
            {
                PrintPersonalData PersonalData;
                using (PersonalPrintDataManager personalPrint = new PersonalPrintDataManager())
                {
                    // The personal record is fetched again by ID rather than passed in.
                    PersonalData = personalPrint.GetPersonalData(r_ID);
                }
                if (PersonalData.生年月日 != string.Empty)
                {
                    DateTime birthday = DateTime.Parse(PersonalData.生年月日);
                    // When a birth date exists, the age is recomputed as of the guidance date.
                    // Otherwise the stored age is used.
                    PersonalData.年齢 = PersonalRecord.CalcAge(birthday.Year.ToString(), birthday.Month.ToString(), birthday.Day.ToString(), PersonalData.指導日付);
                }
                // Sex, age, activity level and pregnancy class are all set before CalicurateTarget
                // runs.
                userNutritionControlBalance.性別 = PersonalData.性別区分;
                userNutritionControlBalance.年齢 = NMService.ConvertToInt(PersonalData.年齢);
                userNutritionControlBalance.労作 = PersonalData.労作区分;
                userNutritionControlBalance.妊婦区分 = PersonalData.妊婦区分;
                // 栄養素バランスの目標値を取得する
                userNutritionControlBalance.CalicurateTarget();

                // CalicurateTarget runs first so that the standard values read below are filled
                // in. When pYakusokuData is set, energy and the three macronutrients come from it,
                // and 目標値01 keeps its default.
                if (pYakusokuData != null)
                {
                    cPersonalBalanceMokuhyouData.目標値00 = pYakusokuData.目標エネルギー;   // エネルギー
                    cPersonalBalanceMokuhyouData.目標値02 = 0;
                    cPersonalBalanceMokuhyouData.目標値02 = pYakusokuData.基準たんぱく質g;  // たんぱく質
                    cPersonalBalanceMokuhyouData.目標値03 = pYakusokuData.基準脂質g;        // 脂質
                    cPersonalBalanceMokuhyouData.目標値04 = pYakusokuData.基準炭水化物g;    // 炭水化物

                    if (pEiyoTargetData != null) 
                    {
                        // pEiyoTargetData indexes run five lower than the target slots: 目標値05
                        // takes 目標値00, and so on up to 目標値36, which takes 目標値31.
                        cPersonalBalanceMokuhyouData.目標値05 = pEiyoTargetData.目標値00;
                        cPersonalBalanceMokuhyouData.目標値06 = pEiyoTargetData.目標値01;
                        cPersonalBalanceMokuhyouData.目標値07 = pEiyoTargetData.目標値02;
                        cPersonalBalanceMokuhyouData.目標値08 = pEiyoTargetData.目標値03;
                        cPersonalBalanceMokuhyouData.目標値09 = pEiyoTargetData.目標値04;
                        cPersonalBalanceMokuhyouData.目標値10 = pEiyoTargetData.目標値05;
                        cPersonalBalanceMokuhyouData.目標値11 = pEiyoTargetData.目標値06;
                        cPersonalBalanceMokuhyouData.目標値12 = pEiyoTargetData.目標値07;
                        cPersonalBalanceMokuhyouData.目標値13 = pEiyoTargetData.目標値08;
                        cPersonalBalanceMokuhyouData.目標値14 = pEiyoTargetData.目標値09;
                        cPersonalBalanceMokuhyouData.目標値15 = pEiyoTargetData.目標値10;
                        cPersonalBalanceMokuhyouData.目標値16 = pEiyoTargetData.目標値11;
                        cPersonalBalanceMokuhyouData.目標値17 = pEiyoTargetData.目標値12;
                        cPersonalBalanceMokuhyouData.目標値18 = pEiyoTargetData.目標値13;
                        cPersonalBalanceMokuhyouData.目標値19 = pEiyoTargetData.目標値14;
                        cPersonalBalanceMokuhyouData.目標値20 = pEiyoTargetData.目標値15;
                        cPersonalBalanceMokuhyouData.目標値21 = pEiyoTargetData.目標値16;
                        cPersonalBalanceMokuhyouData.目標値22 = pEiyoTargetData.目標値17;
                        cPersonalBalanceMokuhyouData.目標値23 = pEiyoTargetData.目標値18;
                        cPersonalBalanceMokuhyouData.目標値24 = pEiyoTargetData.目標値19;
                        cPersonalBalanceMokuhyouData.目標値25 = pEiyoTargetData.目標値20;
                        cPersonalBalanceMokuhyouData.目標値26 = pEiyoTargetData.目標値21;
                        cPersonalBalanceMokuhyouData.目標値27 = pEiyoTargetData.目標値22;
                        cPersonalBalanceMokuhyouData.目標値28 = pEiyoTargetData.目標値23;
                        cPersonalBalanceMokuhyouData.目標値29 = pEiyoTargetData.目標値24;
                        cPersonalBalanceMokuhyouData.目標値30 = pEiyoTargetData.目標値25;
                        cPersonalBalanceMokuhyouData.目標値31 = pEiyoTargetData.目標値26;
                        cPersonalBalanceMokuhyouData.目標値32 = pEiyoTargetData.目標値27;
                        cPersonalBalanceMokuhyouData.目標値33 = pEiyoTargetData.目標値28;
                        cPersonalBalanceMokuhyouData.目標値34 = pEiyoTargetData.目標値29;
                        cPersonalBalanceMokuhyouData.目標値35 = pEiyoTargetData.目標値30;
                        cPersonalBalanceMokuhyouData.目標値36 = pEiyoTargetData.目標値31;
                    }
                    else
                    {
                        cPersonalBalanceMokuhyouData.目標値05 = userNutritionControlBalance.飽和脂肪酸;       // 飽和脂肪酸
                        cPersonalBalanceMokuhyouData.目標値06 = userNutritionControlBalance.n6系脂肪酸;       // n-6系脂肪酸
                        cPersonalBalanceMokuhyouData.目標値07 = userNutritionControlBalance.n3系脂肪酸;       // n-3系脂肪酸
                        cPersonalBalanceMokuhyouData.目標値08 = userNutritionControlBalance.ｺﾚｽﾃﾛｰﾙ;       // ｺﾚｽﾃﾛｰﾙ
                        cPersonalBalanceMokuhyouData.目標値09 = userNutritionControlBalance.食物繊維総量;   // 食物繊維総量
                        cPersonalBalanceMokuhyouData.目標値10 = userNutritionControlBalance.ビタミンB1;     // ビタミンB1
                        cPersonalBalanceMokuhyouData.目標値11 = userNutritionControlBalance.ビタミンB2;     // ビタミンB2
                        cPersonalBalanceMokuhyouData.目標値12 = userNutritionControlBalance.ナイアシン;     // ナイアシン
                        cPersonalBalanceMokuhyouData.目標値13 = userNutritionControlBalance.ナイアシン当量; // ナイアシン当量
                        cPersonalBalanceMokuhyouData.目標値14 = userNutritionControlBalance.ビタミンB6;     // ビタミンB6
                        cPersonalBalanceMokuhyouData.目標値15 = userNutritionControlBalance.葉酸;           // 葉酸
                        cPersonalBalanceMokuhyouData.目標値16 = userNutritionControlBalance.ビタミンB12;    // ビタミンB12
                        cPersonalBalanceMokuhyouData.目標値17 = userNutritionControlBalance.ビオチン;       // ビオチン
                        cPersonalBalanceMokuhyouData.目標値18 = userNutritionControlBalance.パントテン酸;   // パントテン酸
                        cPersonalBalanceMokuhyouData.目標値19 = userNutritionControlBalance.ビタミンC;     // ビタミンC
                        cPersonalBalanceMokuhyouData.目標値20 = userNutritionControlBalance.レチノール当量; // レチノール当量
                        cPersonalBalanceMokuhyouData.目標値21 = userNutritionControlBalance.ビタミンE;     // ビタミンE
                        cPersonalBalanceMokuhyouData.目標値22 = userNutritionControlBalance.ビタミンD;     // ビタミンD
                        cPersonalBalanceMokuhyouData.目標値23 = userNutritionControlBalance.ビタミンK;     // ビタミンK
                        cPersonalBalanceMokuhyouData.目標値24 = userNutritionControlBalance.マグネシウム;   // マグネシウム
                        cPersonalBalanceMokuhyouData.目標値25 = userNutritionControlBalance.カルシウム;     // カルシウム
                        cPersonalBalanceMokuhyouData.目標値26 = userNutritionControlBalance.リン;           // リン
                        cPersonalBalanceMokuhyouData.目標値27 = userNutritionControlBalance.クロム;         // クロム
                        cPersonalBalanceMokuhyouData.目標値28 = userNutritionControlBalance.モリブデン;     // モリブデン
                        cPersonalBalanceMokuhyouData.目標値29 = userNutritionControlBalance.マンガン;       // マンガン
                        cPersonalBalanceMokuhyouData.目標値30 = userNutritionControlBalance.鉄;             // 鉄
                        cPersonalBalanceMokuhyouData.目標値31 = userNutritionControlBalance.銅;             // 銅
                        cPersonalBalanceMokuhyouData.目標値32 = userNutritionControlBalance.亜鉛;           // 亜鉛
                        cPersonalBalanceMokuhyouData.目標値33 = userNutritionControlBalance.セレン;         // セレン
                        cPersonalBalanceMokuhyouData.目標値34 = userNutritionControlBalance.ヨウ素;         // ヨウ素
                        cPersonalBalanceMokuhyouData.目標値35 = userNutritionControlBalance.ナトリウム;     // ナトリウム
                        cPersonalBalanceMokuhyouData.目標値36 = userNutritionControlBalance.カリウム;       // カリウム
                    }
                }
                else
                {
                    cPersonalBalanceMokuhyouData.目標値00 = userNutritionControlBalance.エネルギー;         // エネルギー
                    // Moisture has no standard here and is set to 0.
                    cPersonalBalanceMokuhyouData.目標値01 = 0;                                              // 水分（エネルギー算出用）
                    cPersonalBalanceMokuhyouData.目標値02 = userNutritionControlBalance.たんぱく質;         // たんぱく質
                    cPersonalBalanceMokuhyouData.目標値03 = userNutritionControlBalance.脂質;               // 脂質
                    cPersonalBalanceMokuhyouData.目標値04 = userNutritionControlBalance.炭水化物;           // 炭水化物
                    cPersonalBalanceMokuhyouData.目標値05 = userNutritionControlBalance.飽和脂肪酸;         // 飽和脂肪酸
                    cPersonalBalanceMokuhyouData.目標値06 = userNutritionControlBalance.n6系脂肪酸;         // n-6系脂肪酸
                    cPersonalBalanceMokuhyouData.目標値07 = userNutritionControlBalance.n3系脂肪酸;         // n-3系脂肪酸
                    cPersonalBalanceMokuhyouData.目標値08 = userNutritionControlBalance.ｺﾚｽﾃﾛｰﾙ;         // ｺﾚｽﾃﾛｰﾙ
                    cPersonalBalanceMokuhyouData.目標値09 = userNutritionControlBalance.食物繊維総量;     // 食物繊維総量
                    cPersonalBalanceMokuhyouData.目標値10 = userNutritionControlBalance.ビタミンB1;       // ビタミンB1
                    cPersonalBalanceMokuhyouData.目標値11 = userNutritionControlBalance.ビタミンB2;       // ビタミンB2
                    cPersonalBalanceMokuhyouData.目標値12 = userNutritionControlBalance.ナイアシン;       // ナイアシン
                    cPersonalBalanceMokuhyouData.目標値13 = userNutritionControlBalance.ナイアシン当量;   // ナイアシン当量
                    cPersonalBalanceMokuhyouData.目標値14 = userNutritionControlBalance.ビタミンB6;       // ビタミンB6
                    cPersonalBalanceMokuhyouData.目標値15 = userNutritionControlBalance.葉酸;             // 葉酸
                    cPersonalBalanceMokuhyouData.目標値16 = userNutritionControlBalance.ビタミンB12;      // ビタミンB12
                    cPersonalBalanceMokuhyouData.目標値17 = userNutritionControlBalance.ビオチン;         // ビオチン
                    cPersonalBalanceMokuhyouData.目標値18 = userNutritionControlBalance.パントテン酸;     // パントテン酸
                    cPersonalBalanceMokuhyouData.目標値19 = userNutritionControlBalance.ビタミンC;       // ビタミンC
                    cPersonalBalanceMokuhyouData.目標値20 = userNutritionControlBalance.レチノール当量;   // レチノール当量
                    cPersonalBalanceMokuhyouData.目標値21 = userNutritionControlBalance.ビタミンE;       // ビタミンE
                    cPersonalBalanceMokuhyouData.目標値22 = userNutritionControlBalance.ビタミンD;       // ビタミンD
                    cPersonalBalanceMokuhyouData.目標値23 = userNutritionControlBalance.ビタミンK;       // ビタミンK
                    cPersonalBalanceMokuhyouData.目標値24 = userNutritionControlBalance.マグネシウム;     // マグネシウム
                    cPersonalBalanceMokuhyouData.目標値25 = userNutritionControlBalance.カルシウム;       // カルシウム
                    cPersonalBalanceMokuhyouData.目標値26 = userNutritionControlBalance.リン;             // リン
                    cPersonalBalanceMokuhyouData.目標値27 = userNutritionControlBalance.クロム;           // クロム
                    cPersonalBalanceMokuhyouData.目標値28 = userNutritionControlBalance.モリブデン;       // モリブデン
                    cPersonalBalanceMokuhyouData.目標値29 = userNutritionControlBalance.マンガン;         // マンガン
                    cPersonalBalanceMokuhyouData.目標値30 = userNutritionControlBalance.鉄;               // 鉄
                    cPersonalBalanceMokuhyouData.目標値31 = userNutritionControlBalance.銅;               // 銅
                    cPersonalBalanceMokuhyouData.目標値32 = userNutritionControlBalance.亜鉛;             // 亜鉛
                    cPersonalBalanceMokuhyouData.目標値33 = userNutritionControlBalance.セレン;           // セレン
                    cPersonalBalanceMokuhyouData.目標値34 = userNutritionControlBalance.ヨウ素;           // ヨウ素
                    cPersonalBalanceMokuhyouData.目標値35 = userNutritionControlBalance.ナトリウム;       // ナトリウム
                    cPersonalBalanceMokuhyouData.目標値36 = userNutritionControlBalance.カリウム;         // カリウム
                }

            }

            using (PersonalReportDataManager evalMokuhyou = new PersonalReportDataManager())
            {
                // The values built above are passed to GetMokuhyouData with the group and history
                // IDs.
                cPersonalBalanceMokuhyouData = evalMokuhyou.GetMokuhyouData(NMService.isGroupId, (int)r_ID, 0, cPersonalBalanceMokuhyouData);
            }

            return cPersonalBalanceMokuhyouData;
        }

        /// <summary>
        /// 栄養素データを取得
        /// </summary>
        /// <param name="r_ctlTomato">食材クラス</param>
        /// <param name="r_栄養素名">栄養素の名称</param>
        private double Select栄養Item(FoodIngredientTomato r_ctlTomato,
                                       FoodIngredientFatty rFoodIngredientFatty,
                                       string r_栄養素名)
        {
            double dblWorkValue = 0;

            // Matches the exact display name, units included, for example "エネルギー(kcal)"; any other
            // name gives 0. Only the fatty acid entries read the second argument.
            switch (r_栄養素名)
            {
                case "エネルギー(kcal)":
                    dblWorkValue = r_ctlTomato.Calorie;
                    break;
                case "エネルギー(kJ)":
                    dblWorkValue = r_ctlTomato.CaloriekJ;
                    break;
                case "水分":
                    dblWorkValue = r_ctlTomato.Moisture;
                    break;
                case "たんぱく質":
                    dblWorkValue = r_ctlTomato.Protein;
                    break;
                case "脂質":
                    dblWorkValue = r_ctlTomato.Fat;
                    break;
                case "炭水化物":
                    dblWorkValue = r_ctlTomato.Carbohydrate;
                    break;
                case "灰分":
                    dblWorkValue = r_ctlTomato.Ash;
                    break;
                case "ナトリウム":
                    dblWorkValue = r_ctlTomato.Sodium;
                    break;
                case "カリウム":
                    dblWorkValue = r_ctlTomato.Potassium;
                    break;
                case "カルシウム":
                    dblWorkValue = r_ctlTomato.Calcium;
                    break;
                case "マグネシウム":
                    dblWorkValue = r_ctlTomato.Magnesium;
                    break;
                case "リン":
                    dblWorkValue = r_ctlTomato.Phosphorus;
                    break;
                case "鉄":
                    dblWorkValue = r_ctlTomato.Iron;
                    break;
                case "亜鉛":
                    dblWorkValue = r_ctlTomato.Zinc;
                    break;
                case "銅":
                    dblWorkValue = r_ctlTomato.Copper;
                    break;
                case "レチノール":
                    dblWorkValue = r_ctlTomato.Retinol;
                    break;
                case "カロテン":
                    dblWorkValue = r_ctlTomato.Carotin;
                    break;
                case "レチノール当量":
                    dblWorkValue = r_ctlTomato.RetinolEquivalance;
                    break;
                case "ビタミンD":
                    dblWorkValue = r_ctlTomato.VitaminD;
                    break;
                case "ビタミンE":
                    dblWorkValue = r_ctlTomato.VitaminE;
                    break;
                case "ビタミンK":
                    dblWorkValue = r_ctlTomato.VitaminK;
                    break;
                case "ビタミンB1":
                    dblWorkValue = r_ctlTomato.VitaminB1;
                    break;
                case "ビタミンB2":
                    dblWorkValue = r_ctlTomato.VitaminB2;
                    break;
                case "ナイアシン":
                    dblWorkValue = r_ctlTomato.Niacin;
                    break;
                case "ナイアシン当量":
                    dblWorkValue = r_ctlTomato.NiacinEquivalent;
                    break;
                case "ビタミンB6":
                    dblWorkValue = r_ctlTomato.VitaminB6;
                    break;
                case "ビタミンB12":
                    dblWorkValue = r_ctlTomato.VitaminB12;
                    break;
                case "葉酸":
                    dblWorkValue = r_ctlTomato.FolicAcid;
                    break;
                case "パントテン酸":
                    dblWorkValue = r_ctlTomato.PantothenicAcid;
                    break;
                case "ビタミンC":
                    dblWorkValue = r_ctlTomato.VitaminC;
                    break;
                case "飽和脂肪酸":
                    // Only the three fatty acid names read the second argument.
                    dblWorkValue = rFoodIngredientFatty.FattyAcidSaturation;
                    break;
                case "一価不飽和脂肪酸":
                    dblWorkValue = rFoodIngredientFatty.FattyAcidMonobalency;
                    break;
                case "多価不飽和脂肪酸":
                    dblWorkValue = rFoodIngredientFatty.FattyAcidPolyvalence;
                    break;
                case "コレステロール":
                    dblWorkValue = r_ctlTomato.Cholestrol;
                    break;
                case "食物繊維総量":
                    dblWorkValue = r_ctlTomato.DietaryFiberGross;
                    break;
                case "低分子量水溶性食物繊維":
                    dblWorkValue = r_ctlTomato.LowDietaryFiberWaterSolubility;
                    break;
                case "高分子量水溶性食物繊維":
                    dblWorkValue = r_ctlTomato.HighDietaryFiberWaterSolubility;
                    break;
                case "不溶性食物繊維":
                    dblWorkValue = r_ctlTomato.DietaryFiberInsolubility;
                    break;
                case "食塩相当量":
                    dblWorkValue = r_ctlTomato.SaltSuitableQuantity;
                    break;
                case "マンガン":
                    dblWorkValue = r_ctlTomato.Manganese;
                    break;
                case "カロテンα":
                    dblWorkValue = r_ctlTomato.CarotinAlpha;
                    break;
                case "カロテンβ":
                    dblWorkValue = r_ctlTomato.CarotinBeta;
                    break;
                case "クリプトキサンチン":
                    dblWorkValue = r_ctlTomato.Criptokisantin;
                    break;
                case "βカロテン当量":
                    dblWorkValue = r_ctlTomato.BetaCarotinEquivalence;
                    break;
                case "トコフェロールα":
                    dblWorkValue = r_ctlTomato.TocopherolAlpha;
                    break;
                case "トコフェロールβ":
                    dblWorkValue = r_ctlTomato.TocopherolBeta;
                    break;
                case "トコフェロールγ":
                    dblWorkValue = r_ctlTomato.TocopherolGamma;
                    break;
                case "トコフェロールδ":
                    dblWorkValue = r_ctlTomato.TocopherolDelta;
                    break;
            }
            return dblWorkValue;
        }

        /// <summary>
        /// 個人PFC,SMPを設定
        /// </summary>
        /// <param name="r_ctlTomato">食材トマト法のクラス</param>
        /// <param name="r_ctlFatty">脂肪酸のクラス</param>
        /// <param name="r_P">タンパク質</param>
        /// <param name="r_F">脂質</param>
        /// <param name="r_C">炭水化物</param>
        /// <param name="r_SMPS">飽和脂肪酸</param>
        /// <param name="r_SMPM">一価不飽和脂肪酸</param>
        /// <param name="r_SMPP">多価不飽和脂肪酸</param>
        /// <param name="r_N6N3">N-6/N-3比</param>
        private void SetPFC_SMP_N6N3(FoodIngredientTomato r_ctlTomato, 
                                     FoodIngredientFatty r_ctlFatty,
                                     out double r_P, 
                                     out double r_F, 
                                     out double r_C, 
                                     out double r_SMPS, 
                                     out double r_SMPM, 
                                     out double r_SMPP, 
                                     out double r_N6N3)
        {
            // All outputs are set to 0 first, because C# requires out parameters to be assigned
            // before the early returns below.
            r_P = 0;
            r_F = 0;
            r_C = 0;
            r_SMPS = 0;
            r_SMPM = 0;
            r_SMPP = 0;
            r_N6N3 = 0;

            // When either table is missing, all outputs stay 0.
            if (r_ctlTomato == null)
                return;

            if (r_ctlFatty == null)
                return;

            // Fourteen strings that GetVariousRate fills by position.
            string strEnerRateH = "";
            string strEnerRateEnerJ = "";
            string strEnerRateEnerAsh = "";
            string strEnerRateSuperMaku = "";       // 栄養素比率　飽和脂肪酸
            string strEnerRateSyoMaku = "";         // 栄養素比率　一価不飽和脂肪酸
            string strEnerRateTaMaku = "";          // 栄養素比率　多価不飽和脂肪酸
            string strEnerRateN6 =  "";
            string strEnerRateKh = "";              // 栄養素比率　たんぱく質
            string strEnerRateFat = "";             // 栄養素比率　脂肪
            string strEnerRateCarbohydrate = "";    // 栄養素比率　炭水化物
            string strEnerRateMonosaccharides = "";
            string strEnerRateC_N3 =  "";           // 栄養素比率　N-6/N-3比
            string strEnerRateN3 =  "";
            string strEnerRateOther = "";

            NutritionService.BLogic.FoodIngredientTomatoManager.GetVariousRate(r_ctlTomato, 
                                                                               r_ctlFatty,
                                                                               ref strEnerRateH,
                                                                               ref strEnerRateEnerJ, 
                                                                               ref strEnerRateEnerAsh, 
                                                                               ref strEnerRateSuperMaku, 
                                                                               ref strEnerRateSyoMaku, 
                                                                               ref strEnerRateTaMaku,
                                                                               ref strEnerRateN6, 
                                                                               ref strEnerRateKh, 
                                                                               ref strEnerRateFat,
                                                                               ref strEnerRateCarbohydrate, 
                                                                               ref strEnerRateMonosaccharides, 
                                                                               ref strEnerRateC_N3, 
                                                                               ref strEnerRateN3,
                                                                               ref strEnerRateOther);

            // GetVariousRate returns formatted strings. Positions 8, 9 and 10 give the P, F and C
            // ratios; 4, 5 and 6 give the S, M and P ratios; 12 gives the n-6/n-3 ratio. Each is
            // parsed back with ConvertToDouble.
            r_P = NMService.ConvertToDouble(strEnerRateKh);
            r_F = NMService.ConvertToDouble(strEnerRateFat);
            r_C = NMService.ConvertToDouble(strEnerRateCarbohydrate);
            r_SMPS = NMService.ConvertToDouble(strEnerRateSuperMaku);
            r_SMPM = NMService.ConvertToDouble(strEnerRateSyoMaku);
            r_SMPP = NMService.ConvertToDouble(strEnerRateTaMaku);
            r_N6N3 = NMService.ConvertToDouble(strEnerRateC_N3);

            return;
        }

        /// <summary>
        /// 個人PFCを設定
        /// </summary>
        /// <param name="r_ctlTomato">食材トマト法のクラス</param>
        /// <param name="r_P">タンパク質</param>
        /// <param name="r_F">脂質</param>
        /// <param name="r_C">炭水化物</param>
        private void SetPFC(FoodIngredientTomato r_ctlTomato, 
                            FoodIngredientFatty r_ctlFatty,
                            out double r_P, 
                            out double r_F, 
                            out double r_C)
        {
            // The outputs start at 0, so a null table gives 0, 0, 0.
            r_P = 0;
            r_F = 0;
            r_C = 0;
            double r_SMPS = 0;
            double r_SMPM = 0;
            double r_SMPP = 0;
            double r_N6N3 = 0;

            // Only P, F and C are passed on; the other outputs are dropped.
            SetPFC_SMP_N6N3(r_ctlTomato, r_ctlFatty, out r_P, out r_F, out r_C, out r_SMPS, out r_SMPM, out r_SMPP, out r_N6N3);

            return;
        }

        /// <summary>
        /// 簡易レポートを作成
        /// </summary>
        /// <param name="HistoryID">履歴ID</param>
        public bool PrMake簡易レポート(long HistoryID)
        {
            // EXCEL BOOK を作成
            ExcelName = "簡易レポート.xlsx";
            SheetName = "簡易";

            C1XLBook c1XLBook = new C1XLBook();
            //「データルート」の取得
            string sTemplatePath = PathService.DataRoot() + @"template90\" + "template_" + ExcelName;
            string sDestinyPath = PathService.Temp() + @"work\" + ExcelName;
            c1XLBook.Load(sTemplatePath);

            //結合を含める
            this.flexPreview.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            //EXCELの範囲ロード
            this.flexPreview.LoadExcel(sTemplatePath, SheetName, FileFlags.IncludeMergedRanges | FileFlags.RenderingOptimization);
            C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[SheetName];


            //----------------------------
            //画像ロードメソッド
            //----------------------------
            //EXCELのイメージ
            foreach (C1.C1Excel.XLPictureShape pic in sheet.Shapes)
            {
                //イメージ配置
                CellStyle cellStyle = this.flexPreview.GetCellStyle(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column);
                cellStyle.ImageAlign = ImageAlignEnum.Scale;
                this.flexPreview.SetCellImage(this.flexPreview.Rows.Fixed + pic.Row, this.flexPreview.Cols.Fixed + pic.Column, pic.Image);
            }


            for (int Row = flexPreview.Rows.Fixed; Row < flexPreview.Rows.Count; Row++)
            {
                for (int Col = flexPreview.Cols.Fixed; Col < flexPreview.Cols.Count; Col++)
                {
                    C1.C1Excel.XLCell cell = sheet.GetCell(Row - flexPreview.Rows.Fixed, Col - flexPreview.Cols.Fixed);
                    if (null != cell) this.flexPreview.SetUserData(Row, Col, cell.Style);
                }
            }


            try
            {
                string strTargetBmi = "";
                int iAge = 0;
                PrintPersonalData 個人情報データ = new PrintPersonalData();

                using (PersonalPrintDataManager personalPrint = new PersonalPrintDataManager())
                {
                    // As in the full report, age, standard weight and BMI are recomputed when a
                    // birth date exists.
                    個人情報データ = personalPrint.GetPersonalData(HistoryID);
                    if (個人情報データ.BMI目標値 != 0)
                    {
                        strTargetBmi = " 目標BMI " + 個人情報データ.BMI目標値.ToString("0.0");
                    }

                    // 栄養計　→　標準体重、BMIを算出
                    if (個人情報データ.生年月日 != string.Empty)
                    {
                        DateTime dateDummy = DateTime.Parse(個人情報データ.生年月日);

                        iAge = PersonalRecord.IntCalcAge(dateDummy.Year.ToString(),
                                                         dateDummy.Month.ToString(),
                                                         dateDummy.Day.ToString(),
                                                         個人情報データ.指導日付);

                        個人情報データ.年齢 = PersonalRecord.CalcAge(dateDummy.Year.ToString(),
                                                                    dateDummy.Month.ToString(),
                                                                    dateDummy.Day.ToString(),
                                                                    個人情報データ.指導日付);

                        個人情報データ.標準体重 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcStdWeight(個人情報データ.身長), 1);
                        個人情報データ.BMI値 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(個人情報データ.身長, 個人情報データ.体重), 1);

                        // 目標BMI未指定の場合　年齢から算出
                        if (strTargetBmi.Length == 0 &&
                           iAge > 0)
                        {
                            strTargetBmi = " 目標BMI " + NMService.CalcBmiAge(iAge);
                        }
                    }
                }

                // The target BMI text starts with a space, so it stands apart from the BMI value.
                this.flexPreview.SetData(2, 2, " No." + 個人情報データ.No + "  " + 個人情報データ.患者名 + "様  " +
                                    個人情報データ.性別 + "  身長" + 個人情報データ.身長 + "cm  体重" + 個人情報データ.体重 +
                                    "  標準体重" + 個人情報データ.標準体重 + "kg BMI " + 個人情報データ.BMI値 + strTargetBmi);
                // The second header line shows the guidance date and the doctor.
                this.flexPreview.SetData(3, 2, 個人情報データ.指導日付.ToString("yyyy年MM月dd日") + "  担当： " + 個人情報データ.担当医師);

                return true;

            } catch {
                // Any failure while fetching or writing returns false.
                return false;
            }
        }

        /// <summary>
        /// 行カット
        /// </summary>
        /// <param name="sheet">EXCEL</param>
        /// <param name="row">フレックス行</param>
        /// <param name="col">フレックス列</param>
        /// <param name="row2">フレックス行２</param>
        /// <param name="col2">フレックス列２</param>
        /// <param name="rowto">フレックス行to</param>
        /// <param name="colto">フレックス列to</param>
        private void CelCopy(C1.C1Excel.XLSheet sheet, int row, int col, int row2, int col2, int rowto, int colto)
        {
            // r and c walk the target while _r and _c walk the source. c restarts at colto on each
            // source row.
            int r = rowto;
            int c = colto;
            for (int _r = row; _r <= row2; _r++)
            {
                c = colto;
                for (int _c = col; _c <= col2; _c++)
                {
                    // Copies styles only, no values. Source cells are read by sheet row and
                    // column, and targets start at rowto and colto. For example, (1003, 2) to
                    // (1003, 9) copied to (7, 2) styles row 7, columns 2 to 9.
                    C1.C1Excel.XLCell cell = sheet.GetCell(_r - flexPreview.Rows.Fixed, _c - flexPreview.Cols.Fixed);
                    // A source cell missing from the template leaves the target's user data as it
                    // was.
                    if (null != cell) this.flexPreview.SetUserData(r, c, cell.Style);
                    c++;
                }
                r++;
            }
        }

        /// <summary>
        /// 指定範囲の背景色を設定
        /// </summary>
        private void SetColor(Color pColor, int row, int col, int row2, int col2)
        {
            // Adds a style named BlueCell with the given back colour and applies it to the whole
            // rectangle.
            CellRange workCellRange;

            // StyleをAdd
            CellStyle workCS = this.flexPreview.Styles.Add("BlueCell");

            //背景色設定
            workCS.BackColor = pColor;

            //対象開始位置と終了位置を指定
            workCellRange = this.flexPreview.GetCellRange(row, col, row2, col2);

            //背景色設定
            workCellRange.Style = workCS;
        }

        /// <summary>
        /// 指定範囲の文字配置と背景色を設定
        /// </summary>
        private void SetCelAlign(TextAlignEnum Ali, Color pColor, int row, int col, int row2, int col2)
        {
            // Works like SetColor, with a style named TextAlign that sets both alignment and back
            // colour.
            CellRange workCellRange;

            // StyleをAdd
            CellStyle workCS = this.flexPreview.Styles.Add("TextAlign");

            // 文字配置
            workCS.TextAlign = Ali;

            //背景色設定
            workCS.BackColor = pColor;

            //対象開始位置と終了位置を指定
            workCellRange = this.flexPreview.GetCellRange(row, col, row2, col2);

            //背景色設定
            workCellRange.Style = workCS;
        }

        /// <summary>
        /// 指定範囲を結合
        /// </summary>
        private void SetMagen(int row, int col, int row2, int col2)
        {

            // The merged range that contains (row, col) supplies the style, data and user data
            // copied to the new range.
            CellRange workCR = flexPreview.GetMergedRange(row, col);

            CellRange workCellRange;



            //対象開始位置と終了位置を指定
            workCellRange = this.flexPreview.GetCellRange(row, col, row2, col2);

            //結合設定
            workCellRange.Style = workCR.StyleNew;
            workCellRange.Data = workCR.Data;
            workCellRange.UserData = workCR.UserData;

            // With AllowMergingEnum.Custom, only ranges added to MergedRanges are merged. The new
            // range takes the style, data and user data of the merged range at (row, col).
            this.flexPreview.MergedRanges.Add(workCellRange);

        }

        /// <summary>
        /// 印刷ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // 印刷指示
            if (NutritionService.Classes.OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.Print)] == false)
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Warning);
            }
            Extention.ExPrint(this.flexPreview, SheetName);
        }

        /// <summary>
        /// 画像を入れる
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="FileName">ファイル名</param>
        private void SetImage(int row, int col, string FileName)
        {
            // Image.FromFile keeps the file open for the life of the Image, so a chart file stays
            // locked while the grid holds its picture.
            this.flexPreview.SetCellImage(row, col, Image.FromFile(FileName));
        }

        /// <summary>
        /// Excel(xls)出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Excel出力指示
            if (NutritionService.Classes.OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.Print)] == false)
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Warning);
            }
            // The suggested name ends in .xls here and in .xlsx in btnSave_Click_1. Both pass the
            // chosen path to ExSaveExcel.
            SaveFileDialog save = new SaveFileDialog();
            save.Title = "保存先のファイルを選択してください";
            save.FileName = SheetName + ".xls";
            // Starts in the user's Personal (Documents) folder.
            save.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            save.Filter = "EXCELファイル(*.xls)|*.xls|すべてのファイル(*.*)|*.*";
            save.FilterIndex = 1;
            save.RestoreDirectory = true;
            // OverwritePrompt asks before replacing a file, and CheckPathExists rejects a folder
            // that does not exist.
            save.OverwritePrompt = true;
            save.CheckPathExists = true;
            save.ShowHelp = false;
            if (save.ShowDialog() == DialogResult.OK)
            {
                Extention.ExSaveExcel(this.flexPreview, save.FileName, SheetName);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Closes the form.
            this.Close();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // 印刷指示
            if (NutritionService.Classes.OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.Print)] == false)
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Warning);
            }
            // ExPreview runs first. PrintGrid then prints the grid fitted to page width through
            // its own preview dialog, with an empty header and footer.
            Extention.ExPreview(this.flexPreview, SheetName);

            this.flexPreview.PrintGrid(SheetName, C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth | C1.Win.C1FlexGrid.PrintGridFlags.ShowPreviewDialog, "", "");
        }

        private void btnSave_Click_1(object sender, EventArgs e)
        {
            // Excel出力指示
            if (NutritionService.Classes.OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.Print)] == false)
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Warning);
            }
            SaveFileDialog save = new SaveFileDialog();
            save.Title = "保存先のファイルを選択してください";
            // The default file name is the SheetName set by the last PrMake call, for example
            // "レポート.xlsx".
            save.FileName = SheetName + ".xlsx";
            save.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            save.Filter = "EXCELファイル(*.xlsx)|*.xlsx|すべてのファイル(*.*)|*.*";
            save.FilterIndex = 1;
            save.RestoreDirectory = true;
            save.OverwritePrompt = true;
            save.CheckPathExists = true;
            save.ShowHelp = false;
            if (save.ShowDialog() == DialogResult.OK)
            {
                Extention.ExSaveExcel(this.flexPreview, save.FileName, SheetName);
            }
        }

        /// <summary>
        /// 既定のツールストリップ項目番号
        /// </summary>
        private class DefaultToolStripEnum
        {
            /// <summary>
            /// Positions on the standard print preview toolstrip, with separators counted.
            /// </summary>
            public const int Print = 0;
            public const int Zoom = 1;
            public const int Separator1 = 2;
            public const int OnePage = 3;
            public const int TwoPage = 4;
            public const int ThreePage = 5;
            public const int FourPage = 6;
            public const int SixPage = 7;
            public const int Separator2 = 8;
            public const int Close = 9;
            public const int PageNo = 10;
            public const int PageLabel = 11;
        }
    }
}
