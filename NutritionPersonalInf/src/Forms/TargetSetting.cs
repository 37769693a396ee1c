/*
 * Lets the user edit one diet's energy target, macronutrient amounts, thirteen food-group weights
 * and thirty-one other nutrient targets in two C1FlexGrid tables, and hands the result back as a
 * YakusokuSyokujiSenData and an EiyoTargetData. Data comes in either as ready objects through the
 * Item properties or as ids whose setters load records through the BLogic managers and refill the
 * grids. While the user edits, grdTarget_CellChanged recomputes energy ratios and gram amounts in
 * column 3, and EiyouCalc turns food-group weights into protein, fat and carbohydrate using
 * per-100 g values that SetGridStyle loaded into FoodConstitution. btnOK_Click copies every grid
 * value back into pData and pOtherData. The form's own code never saves them.
 */
using System;
using System.Windows.Forms;
using NutritionPersonalInf.BObject;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// 栄養目標値設定
    /// </summary>
    public partial class TargetSetting : Form
    {

        #region コンストラクタ
        /// <summary>
        /// The order matters: SetGridStyle lays out labels and merges and fills FoodConstitution
        /// before any values are written. pData and pOtherData are still null here, so the two fill
        /// calls put in the default 1200 kcal figures and zero the other-nutrient column.
        /// </summary>
        public TargetSetting()
        {
            this.InitializeComponent();

            this.SetGridStyle();
            this.FillGridTarget();
            this.FillGridOtherTarget();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// The three ids start at -1, and their setters accept only larger values. An id that is
        /// never set stays -1 and is passed as-is by GetOtherData.
        /// </summary>
        private int pint約束食事箋ID = -1;
        private int pint履歴データID = -1;
        private int pint栄養目標値データID = -1;
        /// <summary>
        /// Both records are replaced wholesale by GetData/GetOtherData or the Item setters.
        /// btnOK_Click creates them when they are still null.
        /// </summary>
        private BObject.YakusokuSyokujiSenData pData = null;
        private BObject.EiyoTargetData pOtherData = null;

        /// <summary>
        /// Assigning null is ignored and leaves the current record and grid in place. A non-null
        /// value refills grdTarget at once but does not touch grdOtherTarget.
        /// </summary>
        public YakusokuSyokujiSenData ItemYakusokuSyokujiSen
        {
            get { return this.pData; }
            set
            {
                if (value != null)
                {
                    this.pData = value;
                    this.FillGridTarget();
                }
            }
        }
        /// <summary>
        /// Assigning null is ignored. A non-null value refills grdOtherTarget and also overwrites
        /// grdTarget rows 0, 2, 4 and 6 (see FillGridOtherTarget).
        /// </summary>
        public EiyoTargetData ItemEiyoTarget
        {
            get { return this.pOtherData; }
            set
            {
                if (value != null)
                {
                    this.pOtherData = value;
                    this.FillGridOtherTarget();
                }
            }
        }

        /// <summary>
        /// Values of 20 or less, and a value equal to the current one, are ignored, so setting the
        /// same id twice does not reload. A new id loads pData and then pOtherData through GetData.
        /// Both grids are then refilled, FillGridOtherTarget last, so its energy and gram figures
        /// win over pData's when pOtherData is non-null.
        /// </summary>
        public int int約束食事箋ID
        {
            get { return pint約束食事箋ID; }
            set
            {
                if (value > 20)
                {
                    if (pint約束食事箋ID != value)
                    {
                        pint約束食事箋ID = value;

                        this.GetData(this.GroupCode,false);
                        this.FillGridTarget();
                        this.FillGridOtherTarget();
                    }
                }
            }
        }
        /// <summary>
        /// Setting a history id greater than 0 loads pData from history, and GetData also updates
        /// the meal-plan id field. Because GetData writes the field and not the int約束食事箋ID
        /// property, no second load is triggered.
        /// </summary>
        public int int履歴データID
        {
            get { return pint履歴データID; }
            set
            {
                if (value > 0)
                {
                    if (pint履歴データID != value)
                    {
                        pint履歴データID = value;

                        this.GetData(this.GroupCode, true);
                        this.FillGridTarget();
                        this.FillGridOtherTarget();
                    }
                }
            }
        }
        /// <summary>
        /// Only reloads pOtherData and grdOtherTarget, plus the grdTarget cells FillGridOtherTarget
        /// writes. pData is left as it is.
        /// </summary>
        public int int栄養目標値データID
        {
            get { return pint栄養目標値データID; }
            set
            {
                if (value > 0)
                {
                    if (pint栄養目標値データID != value)
                    {
                        pint栄養目標値データID = value;
                        this.GetOtherData(this.GroupCode, false);
                        this.FillGridOtherTarget();
                    }
                }
            }
        }
        /// <summary>
        /// Returns pData.Bikou, which btnOK_Click builds as name, a space, energy and "kcal" (for
        /// example "X 1800kcal"). pData must be non-null before this is read.
        /// </summary>
        public string str食種名
        {
            get { return pData.Bikou; }

        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// code[i] is the 分類区分 value for grdTarget row i + 8. It follows the same order as the
        /// 食品構成NNg fields that FillGridTarget writes to rows 8 to 20: for example, row 9 uses
        /// code[1] = 5 and 食品構成05g.
        /// </summary>
        private byte[] code = { 0, 5, 6, 7, 4, 8, 1, 9, 10, 12, 11, 2, 3 };
        /// <summary>
        /// Row i matches code[i]. Column 0 holds the grams from grdTarget row i + 8, and columns 1
        /// to 3 hold protein, fat and carbohydrate per 100 g. A group with no matching list item
        /// keeps 0 and adds nothing in EiyouCalc.
        /// </summary>
        private double[,] FoodConstitution = new double[13, 4];
        System.Collections.Generic.List<BObject.PersonalWeightedAverageData> itemList = new System.Collections.Generic.List<BObject.PersonalWeightedAverageData>();

        /// <summary>
        /// Read once when the form is built. It is passed to both GetData and GetOtherData as the
        /// group code for EiyoTargetDataManager.
        /// </summary>
        private string GroupCode = NutritionService.Classes.NMService.isGroupId;
        /// <summary>
        /// グリッドのＳＴＹＬＥを設定
        /// </summary>
        private void SetGridStyle()
        {
            // Reused for each merged block. Each GetCellRange call returns a new range, and that
            // range is added to MergedRanges.
            C1.Win.C1FlexGrid.CellRange range;

            #region 栄養基準値目標設定
            // With Custom merging, only the ranges added to MergedRanges are merged, so
            // neighbouring cells with equal values stay separate.
            grdTarget.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;

            grdTarget.Rows[0].Style = grdTarget.Styles["CustomStyle1"];
            grdTarget[0, 0] = "";
            range = grdTarget.GetCellRange(0, 1, 0, 2);
            range.Data = "エネルギー　kcal";
            this.grdTarget.MergedRanges.Add(range);
            // stl1 is the named CustomStyle1 object itself, not a copy made here, so setting
            // Format "N0" affects every cell using that style. Values show as whole numbers, but
            // the stored doubles keep their decimals.
            C1.Win.C1FlexGrid.CellStyle stl1 = grdTarget.Styles["CustomStyle1"];
            stl1.Format = "N0";
            grdTarget.SetCellStyle(0, 3, stl1);

            grdTarget.Rows[1].Style = grdTarget.Styles["CustomStyle2"];
            grdTarget.Rows[2].Style = grdTarget.Styles["CustomStyle2"];
            grdTarget.Rows[3].Style = grdTarget.Styles["CustomStyle2"];
            grdTarget.Rows[4].Style = grdTarget.Styles["CustomStyle2"];
            grdTarget.Rows[5].Style = grdTarget.Styles["CustomStyle2"];
            grdTarget.Rows[6].Style = grdTarget.Styles["CustomStyle2"];
            grdTarget.Rows[7].Style = grdTarget.Styles["CustomStyle2"];

            // Same for CustomStyle2, the style of rows 1 to 7. Gram rows such as 2 and 4 therefore
            // also display rounded, even when CellChanged stores 67.5.
            C1.Win.C1FlexGrid.CellStyle stl2 = grdTarget.Styles["CustomStyle2"];
            stl2.Format = "N0";

            // Column 0 holds the section captions, merged vertically. The newlines put one
            // character per line so the text reads top to bottom.
            range = grdTarget.GetCellRange(1, 0, 7, 0);
            range.Data = "栄\n養\n基\n準\n量";
            this.grdTarget.MergedRanges.Add(range);
            grdTarget.SetCellStyle(1, 0, grdTarget.Styles["CustomStyle6"]);
            range = grdTarget.GetCellRange(1, 1, 2, 1);
            range.Data = "たんぱく質";
            this.grdTarget.MergedRanges.Add(range);
            grdTarget[1, 2] = "エネルギー比％";
            grdTarget[2, 2] = "数量ｇ";
            grdTarget.SetCellStyle(1, 3, stl2);
            range = grdTarget.GetCellRange(3, 1, 4, 1);
            range.Data = "脂質";
            this.grdTarget.MergedRanges.Add(range);
            grdTarget[3, 2] = "エネルギー比％";
            grdTarget[4, 2] = "数量ｇ";
            grdTarget.SetCellStyle(3, 3, stl2);
            range = grdTarget.GetCellRange(5, 1, 6, 1);
            range.Data = "炭水化物";
            this.grdTarget.MergedRanges.Add(range);
            grdTarget[5, 2] = "エネルギー比％";
            grdTarget[6, 2] = "数量ｇ";
            grdTarget.SetCellStyle(5, 3, stl2);
            grdTarget[7, 1] = "塩分";
            grdTarget[7, 2] = "数量ｇ";

            grdTarget.Rows[8].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[9].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[10].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[11].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[12].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[13].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[14].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[15].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[16].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[17].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[18].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[19].Style = grdTarget.Styles["CustomStyle3"];
            grdTarget.Rows[20].Style = grdTarget.Styles["CustomStyle3"];

            // Rows 8 to 20 are the thirteen food-group weights that feed FoodConstitution and
            // EiyouCalc.
            range = grdTarget.GetCellRange(8, 0, 20, 0);
            range.Data = "食\n品\n構\n成";
            this.grdTarget.MergedRanges.Add(range);
            grdTarget.SetCellStyle(8, 0, grdTarget.Styles["CustomStyle7"]);
            grdTarget[8, 1] = "主食";
            grdTarget[8, 2] = "穀類ｇ";
            range = grdTarget.GetCellRange(9, 1, 13, 1);
            range.Data = "主菜";
            this.grdTarget.MergedRanges.Add(range);
            grdTarget[9, 2] = "魚介類ｇ";
            grdTarget[10, 2] = "肉類ｇ";
            grdTarget[11, 2] = "卵類ｇ";
            grdTarget[12, 2] = "豆類ｇ";
            grdTarget[13, 2] = "乳類ｇ";
            range = grdTarget.GetCellRange(14, 1, 17, 1);
            range.Data = "副菜";
            this.grdTarget.MergedRanges.Add(range);
            grdTarget[14, 2] = "いも類ｇ";
            grdTarget[15, 2] = "緑黄色野菜ｇ";
            grdTarget[16, 2] = "その他の野菜ｇ";
            grdTarget[17, 2] = "海藻類ｇ";
            grdTarget[18, 1] = "デザート";
            grdTarget[18, 2] = "果実類ｇ";
            range = grdTarget.GetCellRange(19, 1, 20, 1);
            range.Data = "調味料";
            this.grdTarget.MergedRanges.Add(range);
            grdTarget[19, 2] = "砂糖類ｇ";
            grdTarget[20, 2] = "油脂類ｇ";

            // Rows 21 to 23 show the results of EiyouCalc or the stored 栄養量 values.
            // grdTarget_StartEdit blocks editing of these rows.
            grdTarget.Rows[21].Style = grdTarget.Styles["CustomStyle4"];
            grdTarget.Rows[22].Style = grdTarget.Styles["CustomStyle4"];
            grdTarget.Rows[23].Style = grdTarget.Styles["CustomStyle4"];

            range = grdTarget.GetCellRange(21, 0, 23, 0);
            range.Data = "栄\n養\n量";
            this.grdTarget.MergedRanges.Add(range);
            grdTarget.SetCellStyle(21, 0, grdTarget.Styles["CustomStyle8"]);
            range = grdTarget.GetCellRange(21, 1, 21, 2);
            range.Data = "たんぱく質　　ｇ";
            this.grdTarget.MergedRanges.Add(range);
            range = grdTarget.GetCellRange(22, 1, 22, 2);
            range.Data = "脂質　　　　　ｇ";
            this.grdTarget.MergedRanges.Add(range);
            range = grdTarget.GetCellRange(23, 1, 23, 2);
            range.Data = "炭水化物　　　ｇ";
            this.grdTarget.MergedRanges.Add(range);
            #endregion

            #region その他の栄養素設定
            // Places the cursor on the value column (column 2) of the first nutrient row.
            grdOtherTarget.Row = 0;
            grdOtherTarget.Col = 2;

            grdOtherTarget.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;

            // Rows 0 to 30 match 目標値00 to 目標値30 one to one in FillGridOtherTarget and btnOK_Click.
            range = grdOtherTarget.GetCellRange(0, 0, 30, 0);
            range.Data = "そ\nの\n他\nの\n栄\n養\n素";
            this.grdOtherTarget.MergedRanges.Add(range);
            grdOtherTarget[0, 1] = "飽和脂肪酸";
            grdOtherTarget[1, 1] = "n-6系脂肪酸";
            grdOtherTarget[2, 1] = "n-3系脂肪酸";
            grdOtherTarget[3, 1] = "コレステロール";
            grdOtherTarget[4, 1] = "食物繊維";
            grdOtherTarget[5, 1] = "ビタミンB1";
            grdOtherTarget[6, 1] = "ビタミンB2";
            grdOtherTarget[7, 1] = "ナイアシン";
            grdOtherTarget[8, 1] = "ビタミンB6";
            grdOtherTarget[9, 1] = "葉酸";
            grdOtherTarget[10, 1] = "ビタミンB12";
            grdOtherTarget[11, 1] = "ビオチン";
            grdOtherTarget[12, 1] = "パントテン酸";
            grdOtherTarget[13, 1] = "ビタミンC";
            grdOtherTarget[14, 1] = "ビタミンA";
            grdOtherTarget[15, 1] = "ビタミンE";
            grdOtherTarget[16, 1] = "ビタミンD";
            grdOtherTarget[17, 1] = "ビタミンK";
            grdOtherTarget[18, 1] = "マグネシウム";
            grdOtherTarget[19, 1] = "カルシウム";
            grdOtherTarget[20, 1] = "リン";
            grdOtherTarget[21, 1] = "クロム";
            grdOtherTarget[22, 1] = "モリブデン";
            grdOtherTarget[23, 1] = "マンガン";
            grdOtherTarget[24, 1] = "鉄";
            grdOtherTarget[25, 1] = "銅";
            grdOtherTarget[26, 1] = "亜鉛";
            grdOtherTarget[27, 1] = "セレン";
            grdOtherTarget[28, 1] = "ヨウ素";
            grdOtherTarget[29, 1] = "ナトリウム";
            grdOtherTarget[30, 1] = "カリウム";

            //食品構成をもとに栄養素計算
            using (BLogic.PersonalWeightedAverageDataManager manager = new BLogic.PersonalWeightedAverageDataManager())
            {
                // The manager is disposed by the using block as soon as the list has been read.
                // Only itemList outlives it.
                itemList = manager.GetListData();
            }
            // For each weighted-average record, the inner loop finds the FoodConstitution row
            // whose code matches 分類区分. If two records share a category, the later one overwrites
            // the earlier.
            foreach (PersonalWeightedAverageData t in itemList)
            {
                for (int i = 0; i < 13; i++)
                {
                    // Column 0 (grams) is not touched here. It is filled only when a food-group
                    // cell changes.
                    if (t.分類区分 == code[i])
                    {
                        this.FoodConstitution[i, 1] = t.たんぱく質;
                        this.FoodConstitution[i, 2] = t.脂質;
                        this.FoodConstitution[i, 3] = t.炭水化物;
                        break;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 栄養目標値設定データをグリッドへセットする
        /// </summary>
        private void FillGridTarget()
        {
            //データチェック
            if (this.pData != null)
            {
                //データセット
                this.txtFoodKind.Text = pData.食種名;
                // The fixed row-to-field mapping: energy in row 0, grams in the even rows 2, 4 and
                // 6, salt in row 7, food groups in rows 8 to 20 in code order, and nutrient totals
                // in rows 21 to 23. Rows 1, 3 and 5 are filled by CalcRate.
                grdTarget[0, 3] = pData.目標エネルギー;
                grdTarget[2, 3] = pData.基準たんぱく質g;
                grdTarget[4, 3] = pData.基準脂質g;
                grdTarget[6, 3] = pData.基準炭水化物g;
                grdTarget[7, 3] = pData.基準塩分g;
                grdTarget[8, 3] = pData.食品構成00g;
                grdTarget[9, 3] = pData.食品構成05g;
                grdTarget[10, 3] = pData.食品構成06g;
                grdTarget[11, 3] = pData.食品構成07g;
                grdTarget[12, 3] = pData.食品構成04g;
                grdTarget[13, 3] = pData.食品構成08g;
                grdTarget[14, 3] = pData.食品構成01g;
                grdTarget[15, 3] = pData.食品構成09g;
                grdTarget[16, 3] = pData.食品構成10g;
                grdTarget[17, 3] = pData.食品構成12g;
                grdTarget[18, 3] = pData.食品構成11g;
                grdTarget[19, 3] = pData.食品構成02g;
                grdTarget[20, 3] = pData.食品構成03g;
                grdTarget[21, 3] = pData.栄養量たんぱく質;
                grdTarget[22, 3] = pData.栄養量脂質;
                grdTarget[23, 3] = pData.栄養量炭水化物;

                // With flg false, CalcRate fills only the ratio rows 1, 3 and 5 and leaves the
                // stored carbohydrate grams in row 6 as they are.
                CalcRate(false);
            }
            else //食品構成栄養素計算後データを表示しないようにする
            {
                // Clears every value in column 3, including food groups and nutrient totals,
                // before the defaults are written. txtFoodKind is not cleared.
                for (int i = 0; i < grdTarget.Rows.Count; i++)
                {
                    grdTarget[i, 3] = 0;
                }
                // Traced through CalcRate: protein 45 × 4 / 1200 × 100 = 15 %, and fat 33 × 9 /
                // 1200 × 100 = 24.75, rounded to 25 %. Carbohydrate is 100 − 15 − 25 = 60 %, and
                // row 6 stays 181 because flg is false.
                grdTarget[0, 3] = 1200;     //エネルギー
                grdTarget[2, 3] = 45;       //たんぱく質-数量ｇ
                grdTarget[4, 3] = 33;       //脂質-数量ｇ
                grdTarget[6, 3] = 181;      //炭水化物-数量ｇ

                CalcRate(false);
            }
        }
        /// <summary>
        /// 栄養目標値設定データをグリッドへセットする
        /// </summary>
        private void FillGridOtherTarget()
        {
            //データチェック
            if (this.pOtherData != null)
            {
                // These four cells overwrite what FillGridTarget wrote from pData. They are not
                // passed through CalcRate here.
                grdTarget[0, 3] = pOtherData.目標値31;
                grdTarget[2, 3] = pOtherData.目標値33;
                grdTarget[4, 3] = pOtherData.目標値34;
                grdTarget[6, 3] = pOtherData.目標値35;

                // 目標値00 to 目標値30 go to rows 0 to 30 of the value column in grdOtherTarget.
                grdOtherTarget[0, 2] = pOtherData.目標値00;
                grdOtherTarget[1, 2] = pOtherData.目標値01;
                grdOtherTarget[2, 2] = pOtherData.目標値02;
                grdOtherTarget[3, 2] = pOtherData.目標値03;
                grdOtherTarget[4, 2] = pOtherData.目標値04;
                grdOtherTarget[5, 2] = pOtherData.目標値05;
                grdOtherTarget[6, 2] = pOtherData.目標値06;
                grdOtherTarget[7, 2] = pOtherData.目標値07;
                grdOtherTarget[8, 2] = pOtherData.目標値08;
                grdOtherTarget[9, 2] = pOtherData.目標値09;
                grdOtherTarget[10, 2] = pOtherData.目標値10;
                grdOtherTarget[11, 2] = pOtherData.目標値11;
                grdOtherTarget[12, 2] = pOtherData.目標値12;
                grdOtherTarget[13, 2] = pOtherData.目標値13;
                grdOtherTarget[14, 2] = pOtherData.目標値14;
                grdOtherTarget[15, 2] = pOtherData.目標値15;
                grdOtherTarget[16, 2] = pOtherData.目標値16;
                grdOtherTarget[17, 2] = pOtherData.目標値17;
                grdOtherTarget[18, 2] = pOtherData.目標値18;
                grdOtherTarget[19, 2] = pOtherData.目標値19;
                grdOtherTarget[20, 2] = pOtherData.目標値20;
                grdOtherTarget[21, 2] = pOtherData.目標値21;
                grdOtherTarget[22, 2] = pOtherData.目標値22;
                grdOtherTarget[23, 2] = pOtherData.目標値23;
                grdOtherTarget[24, 2] = pOtherData.目標値24;
                grdOtherTarget[25, 2] = pOtherData.目標値25;
                grdOtherTarget[26, 2] = pOtherData.目標値26;
                grdOtherTarget[27, 2] = pOtherData.目標値27;
                grdOtherTarget[28, 2] = pOtherData.目標値28;
                grdOtherTarget[29, 2] = pOtherData.目標値29;
                grdOtherTarget[30, 2] = pOtherData.目標値30;

            }
            else //食品構成栄養素計算後データを表示しないようにする
            {
                // When pOtherData is null, the whole value column is zeroed.
                for (int i = 0; i < grdOtherTarget.Rows.Count; i++)
                {
                    grdOtherTarget[i, 2] = 0;
                }
            }
        }

        /// <summary>
        /// flg picks which id drives the lookup: true loads by history id, false by meal-plan id.
        /// The other id is then taken from the loaded record. Both are written to the backing
        /// fields, so no property setter runs again.
        /// </summary>
        private void GetData(string pGroupCode,bool flg)
        {
            using (BLogic.YakusokuSyokujiSenDataManager manager = new BLogic.YakusokuSyokujiSenDataManager())
            {
                if (flg)
                {
                    // pData is dereferenced right after GetItem, so the manager must return a
                    // record for the id.
                    pData = manager.GetItem(pint履歴データID, flg);
                    pint約束食事箋ID = pData.約束食事箋ID;
                }
                else
                {
                    // When the loaded record has no history id greater than 0, the branch below
                    // loads the nutrient targets by pint栄養目標値データID instead.
                    pData = manager.GetItem(pint約束食事箋ID, flg);
                    pint履歴データID = pData.履歴データID;
                }
            }
            if (pint履歴データID > 0)
            {
                this.GetOtherData(pGroupCode, true); //履歴が選択されていたら栄養目標データも履歴から取得する
            }
            else
            {
                this.GetOtherData(pGroupCode, false);
            }
        }

        /// <summary>
        /// Replaces pOtherData using pGroupCode and either the history id (flg true) or the
        /// nutrient-target id (flg false). It does not refill any grid; callers do that afterwards.
        /// </summary>
        private void GetOtherData(string pGroupCode,bool flg)
        {
            using (BLogic.EiyoTargetDataManager manager = new BLogic.EiyoTargetDataManager())
            {
                if (flg)
                {
                    pOtherData = manager.GetItem(pGroupCode, pint履歴データID, flg);
                }
                else
                {
                    pOtherData = manager.GetItem(pGroupCode, pint栄養目標値データID, flg);
                }
            }
        }

        /// <summary>
        /// 基準値の目標ｅｒの場合、栄養比若しくは数量を元に、もう１セットの栄養比若しくは数量を求める
        /// </summary>
        private void CalcRate(bool flg)
        {
            // Holds the energy value in row 0. Ratios use 4 kcal/g for protein and carbohydrate
            // and 9 kcal/g for fat.
            double aryTarget;	//抽出した入力値

            #region エネルギー

            // Row 0 must hold a value, because it is converted with ToString() before
            // ConvertToDouble.
            aryTarget = NutritionService.Classes.NMService.ConvertToDouble(grdTarget[0, 3].ToString());

            // Zero energy would make the divisions below divide by zero, so rows 1 to 6, including
            // the gram rows, are all reset to 0.
            if (aryTarget == 0)
            {
                grdTarget[1, 3] = 0;
                grdTarget[2, 3] = 0;
                grdTarget[3, 3] = 0;
                grdTarget[4, 3] = 0;
                grdTarget[5, 3] = 0;
                grdTarget[6, 3] = 0;
            }
            else
            {
	            double[] ary = new double[3];
                ary[0] = 0.0;	//蛋白質（ｅｒ）
                ary[1] = 0.0;	//脂質（ｅｒ）
                ary[2] = 0.0;	//炭水化物（ｅｒ）

	            //たんぱく質（ｅｒ）
                ary[0] = NutritionService.Classes.NMService.ConvertToDouble(grdTarget[2, 3].ToString());
                // Protein energy ratio: grams × 4 kcal / energy × 100, rounded to a whole percent.
                // For example, 67.5 g at 1800 kcal gives 15.
                ary[0] = (ary[0] * 4) / aryTarget * 100;
                ary[0] = NutritionService.Classes.MathService.Round(ary[0], 0);
                grdTarget[1, 3] = ary[0];

	            //脂質（ｅｒ）
                ary[1] = NutritionService.Classes.NMService.ConvertToDouble(grdTarget[4, 3].ToString());
                // Fat ratio with 9 kcal/g. For example, 50 g at 1800 kcal gives 25.
                ary[1] = (ary[1] * 9) / aryTarget * 100;
                ary[1] = NutritionService.Classes.MathService.Round(ary[1], 0);
                grdTarget[3, 3] = ary[1];

	            //炭水化物（ｅｒ）
                ary[2] = 100 - ary[0] - ary[1];
                // Carbohydrate is the remainder, so the three ratios always add up to 100 after
                // rounding. For example, 100 − 15 − 25 = 60.
                grdTarget[5, 3] = ary[2];

	            //栄養量
                if (flg)
                {
                    // Carbohydrate grams = ratio × energy / 400, which is the same as ratio % of
                    // energy divided by 4 kcal/g, rounded to one decimal. For example, 60 × 1200 /
                    // 400 = 180. Every call in this class passes false, so this branch does not
                    // run.
                    ary[2] = (ary[2] * aryTarget) / 400;
                    ary[2] = NutritionService.Classes.MathService.Round(ary[2], 1);
                    grdTarget[6, 3] = ary[2];
                }
            }
            #endregion

        }
        #endregion

        #region ボタンイベント

        /// <summary>
        /// btnOK has DialogResult.OK, so a click closes the dialog unless this handler resets
        /// DialogResult. The method saves nothing itself. The updated objects are reached through
        /// ItemYakusokuSyokujiSen and ItemEiyoTarget.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            //食種名チェック
            if (txtFoodKind.Text.Trim().Length == 0)
            {
                //食種名が未入力です。
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2006", NutritionService.Enums.MessageType.Information);

                // Returns focus to the empty name box so the user can type right away.
                txtFoodKind.Focus();
                // Setting None cancels the close that btnOK's DialogResult.OK would cause, so the
                // form stays open for correction.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            //変更点を取得
            #region 変更点データ
            if (pData == null)
            {
                // When the dialog was opened without data, a fresh record is built from the grid
                // alone.
                pData = new BObject.YakusokuSyokujiSenData();
            }
            pData.食種名 = txtFoodKind.Text.Trim();
            // Energy goes through ConvertToInt, unlike the other cells. Every empty cell becomes
            // 0. The ratio rows 1, 3 and 5 are not stored.
            pData.目標エネルギー = grdTarget.GetData(0, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToInt(grdTarget.GetData(0, 3).ToString());
            pData.基準たんぱく質g = grdTarget.GetData(2, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(2, 3).ToString());
            pData.基準脂質g = grdTarget.GetData(4, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(4, 3).ToString());
            pData.基準炭水化物g = grdTarget.GetData(6, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(6, 3).ToString());
            pData.基準塩分g = grdTarget.GetData(7, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(7, 3).ToString());
            pData.食品構成00g = grdTarget.GetData(8, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(8, 3).ToString());
            pData.食品構成05g = grdTarget.GetData(9, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(9, 3).ToString());
            pData.食品構成06g = grdTarget.GetData(10, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(10, 3).ToString());
            pData.食品構成07g = grdTarget.GetData(11, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(11, 3).ToString());
            pData.食品構成04g = grdTarget.GetData(12, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(12, 3).ToString());
            pData.食品構成08g = grdTarget.GetData(13, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(13, 3).ToString());
            pData.食品構成01g = grdTarget.GetData(14, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(14, 3).ToString());
            pData.食品構成09g = grdTarget.GetData(15, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(15, 3).ToString());
            pData.食品構成10g = grdTarget.GetData(16, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(16, 3).ToString());
            pData.食品構成12g = grdTarget.GetData(17, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(17, 3).ToString());
            pData.食品構成11g = grdTarget.GetData(18, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(18, 3).ToString());
            pData.食品構成02g = grdTarget.GetData(19, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(19, 3).ToString());
            pData.食品構成03g = grdTarget.GetData(20, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(20, 3).ToString());
            pData.栄養量たんぱく質 = grdTarget.GetData(21, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(21, 3).ToString());
            pData.栄養量脂質 = grdTarget.GetData(22, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(22, 3).ToString());
            pData.栄養量炭水化物 = grdTarget.GetData(23, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(23, 3).ToString());
            // Depends on 食種名 and 目標エネルギー already being set by the lines above. str食種名 returns this
            // string.
            pData.Bikou = pData.食種名 + " " + pData.目標エネルギー + "kcal";

            if (pOtherData == null)
            {
                pOtherData = new BObject.EiyoTargetData();
            }
            // Energy and the protein, fat and carbohydrate grams are copied into pOtherData as
            // well, as 目標値31 and 目標値33 to 目標値35. FillGridOtherTarget writes these same four values
            // back into grdTarget.
            pOtherData.目標値31 = grdTarget.GetData(0, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(0, 3).ToString());
            // 目標値32 is always written as 0. No grid cell feeds it.
            pOtherData.目標値32 = 0;
            pOtherData.目標値33 = grdTarget.GetData(2, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(2, 3).ToString());
            pOtherData.目標値34 = grdTarget.GetData(4, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(4, 3).ToString());
            pOtherData.目標値35 = grdTarget.GetData(6, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(6, 3).ToString());
            pOtherData.目標値00 = grdOtherTarget.GetData(0, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(0, 2).ToString());
            pOtherData.目標値01 = grdOtherTarget.GetData(1, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(1, 2).ToString());
            pOtherData.目標値02 = grdOtherTarget.GetData(2, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(2, 2).ToString());
            pOtherData.目標値03 = grdOtherTarget.GetData(3, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(3, 2).ToString());
            pOtherData.目標値04 = grdOtherTarget.GetData(4, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(4, 2).ToString());
            pOtherData.目標値05 = grdOtherTarget.GetData(5, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(5, 2).ToString());
            pOtherData.目標値06 = grdOtherTarget.GetData(6, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(6, 2).ToString());
            pOtherData.目標値07 = grdOtherTarget.GetData(7, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(7, 2).ToString());
            pOtherData.目標値08 = grdOtherTarget.GetData(8, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(8, 2).ToString());
            pOtherData.目標値09 = grdOtherTarget.GetData(9, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(9, 2).ToString());
            pOtherData.目標値10 = grdOtherTarget.GetData(10, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(10, 2).ToString());
            pOtherData.目標値11 = grdOtherTarget.GetData(11, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(11, 2).ToString());
            pOtherData.目標値12 = grdOtherTarget.GetData(12, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(12, 2).ToString());
            pOtherData.目標値13 = grdOtherTarget.GetData(13, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(13, 2).ToString());
            pOtherData.目標値14 = grdOtherTarget.GetData(14, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(14, 2).ToString());
            pOtherData.目標値15 = grdOtherTarget.GetData(15, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(15, 2).ToString());
            pOtherData.目標値16 = grdOtherTarget.GetData(16, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(16, 2).ToString());
            pOtherData.目標値17 = grdOtherTarget.GetData(17, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(17, 2).ToString());
            pOtherData.目標値18 = grdOtherTarget.GetData(18, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(18, 2).ToString());
            pOtherData.目標値19 = grdOtherTarget.GetData(19, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(19, 2).ToString());
            pOtherData.目標値20 = grdOtherTarget.GetData(20, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(20, 2).ToString());
            pOtherData.目標値21 = grdOtherTarget.GetData(21, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(21, 2).ToString());
            pOtherData.目標値22 = grdOtherTarget.GetData(22, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(22, 2).ToString());
            pOtherData.目標値23 = grdOtherTarget.GetData(23, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(23, 2).ToString());
            pOtherData.目標値24 = grdOtherTarget.GetData(24, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(24, 2).ToString());
            pOtherData.目標値25 = grdOtherTarget.GetData(25, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(25, 2).ToString());
            pOtherData.目標値26 = grdOtherTarget.GetData(26, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(26, 2).ToString());
            pOtherData.目標値27 = grdOtherTarget.GetData(27, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(27, 2).ToString());
            pOtherData.目標値28 = grdOtherTarget.GetData(28, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(28, 2).ToString());
            pOtherData.目標値29 = grdOtherTarget.GetData(29, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(29, 2).ToString());
            pOtherData.目標値30 = grdOtherTarget.GetData(30, 2) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdOtherTarget.GetData(30, 2).ToString());
            #endregion
        }
        #endregion

        #region グリッドイベント
        /// <summary>
        /// Starts editing on a single click in the value column. Clicks on label columns do
        /// nothing.
        /// </summary>
        private void grdTarget_Click(object sender, EventArgs e)
        {
            if (grdTarget.Col == 3)
            {
                grdTarget.StartEditing();
            }
        }

        /// <summary>
        /// Each branch tests the grid cursor (grdTarget.Row and grdTarget.Col), not e.Row and
        /// e.Col, to decide which recalculation to run. The energy branch keeps the ratios and
        /// rescales grams. The protein and fat branches recompute their own ratio and the
        /// carbohydrate remainder. The food-group branch reruns EiyouCalc.
        /// </summary>
        private void grdTarget_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            double vTarget, vRate;	//抽出した入力値

            //─────────────────
            //エネルギーが入力された場合
            //─────────────────
            if (grdTarget.Col == 3 && grdTarget.Row == 0)
            {
                // Energy changed: the ratio rows 1, 3 and 5 stay as they are and the gram rows 2,
                // 4 and 6 are rebuilt from the new energy.
                vTarget = grdTarget.GetData(grdTarget.Row, grdTarget.Col) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(grdTarget.Row, grdTarget.Col).ToString());
                vRate = grdTarget.GetData(grdTarget.Row + 1, grdTarget.Col) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(grdTarget.Row +  1, grdTarget.Col).ToString());
                // Protein grams = energy × ratio% ÷ 4. For example, 1800 kcal at 15 % gives 67.5.
                grdTarget[grdTarget.Row + 2, grdTarget.Col] = (vTarget * (vRate * 0.01) * 0.25);
                vRate = grdTarget.GetData(grdTarget.Row + 3, grdTarget.Col) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(grdTarget.Row + 3, grdTarget.Col).ToString());
                // Fat grams = energy × ratio ÷ 9 ÷ 100. For example, 1800 kcal at 25 % gives 50.
                grdTarget[grdTarget.Row + 4, grdTarget.Col] = (vTarget * (vRate / 9) / 100);
                vRate = grdTarget.GetData(grdTarget.Row + 5, grdTarget.Col) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(grdTarget.Row + 5, grdTarget.Col).ToString());
                // Carbohydrate grams use 4 kcal/g like protein. For example, 1800 kcal at 60 %
                // gives 270.
                grdTarget[grdTarget.Row + 6, grdTarget.Col] = (vTarget * (vRate * 0.01) * 0.25);
            }

            //─────────────────
            //たんぱく質（ｇ）が入力された場合
            //─────────────────
            if (grdTarget.Col == 3 && grdTarget.Row == 2)
            {
                double d1;	//たんぱく質、脂質（ｅｒ）の数値
                double d2;	//ﾁｪｯｸ用のたんぱく質、脂質（ｅｒ）の数値

                // Energy is read as a whole number here, so a fractional value in row 0 is dropped
                // before the ratio is worked out.
                vTarget = grdTarget.GetData(0, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToInt(grdTarget.GetData(0, 3).ToString());
                d1 = grdTarget.GetData(grdTarget.Row, grdTarget.Col) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(grdTarget.Row, grdTarget.Col).ToString());

                // A zero gram value gives a 0 % ratio directly, which avoids 0 ÷ 0 = NaN when
                // energy is also 0. A non-zero value with zero energy still divides by zero.
                if (d1 != 0)
                {
                    vRate = (d1 * 4) / vTarget * 100;
                }
                else
                {
                    vRate = 0;
                }
                // Unlike CalcRate, this ratio is stored unrounded, for example 16.6666… for 75 g
                // at 1800 kcal.
                grdTarget[grdTarget.Row - 1, grdTarget.Col] = vRate;

                //脂質、炭水化物（ｅｒ）
                d2 = grdTarget.GetData(grdTarget.Row + 1, grdTarget.Col) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(grdTarget.Row + 1, grdTarget.Col).ToString());
                // Carbohydrate gets the remaining percentage only while protein and fat ratios
                // together stay under 100. Otherwise both carbohydrate cells are set to 0. For
                // example, protein 20 % and fat 25 % give 55 %, which is 1800 × 0.55 ÷ 4 = 247.5 g
                // at 1800 kcal.
                if ((vRate + d2) < 100)
                {
                    grdTarget[grdTarget.Row + 3, grdTarget.Col] = (100 - vRate - d2);
                    grdTarget[grdTarget.Row + 4, grdTarget.Col] = (vTarget * ((100 - vRate - d2) * 0.01) * 0.25);
                }
                else
                {
                    grdTarget[grdTarget.Row + 3, grdTarget.Col] = 0.0;
                    grdTarget[grdTarget.Row + 4, grdTarget.Col] = 0.0;
                }
            }

            //─────────────────
            //脂質（ｇ）が入力された場合
            //─────────────────
            if (grdTarget.Col == 3 && grdTarget.Row == 4)
            {
                double d1;	//たんぱく質、脂質（ｅｒ）の数値
                double d2;	//ﾁｪｯｸ用のたんぱく質、脂質（ｅｒ）の数値

                // Mirrors the protein branch with 9 kcal/g. Row − 1 is the fat ratio, row − 3 the
                // protein ratio, and rows + 1 and + 2 the carbohydrate ratio and grams.
                vTarget = grdTarget.GetData(0, 3) == null ? 0 : NutritionService.Classes.NMService.ConvertToInt(grdTarget.GetData(0, 3).ToString());
                d1 = grdTarget.GetData(grdTarget.Row, grdTarget.Col) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(grdTarget.Row, grdTarget.Col).ToString());

                if (d1 != 0)
                {
                    // For example, 60 g of fat at 1800 kcal gives 60 × 9 / 1800 × 100 = 30 %.
                    vRate = (d1 * 9) / vTarget * 100;
                }
                else
                {
                    vRate = 0;
                }
                grdTarget[grdTarget.Row - 1, grdTarget.Col] = vRate;

                //たんぱく質、炭水化物（ｅｒ）
                d2 = grdTarget.GetData(grdTarget.Row - 3, grdTarget.Col) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble(grdTarget.GetData(grdTarget.Row - 3, grdTarget.Col).ToString());
                // With protein at 15 % and fat at 30 %, carbohydrate becomes 55 % and 247.5 g at
                // 1800 kcal. A total of 100 % or more zeroes both carbohydrate cells.
                if ((vRate + d2) < 100)
                {
                    grdTarget[grdTarget.Row + 1, grdTarget.Col] = (100 - vRate - d2);
                    grdTarget[grdTarget.Row + 2, grdTarget.Col] = (vTarget * ((100 - vRate - d2) * 0.01) * 0.25);
                }
                else
                {
                    grdTarget[grdTarget.Row + 1, grdTarget.Col] = 0.0;
                    grdTarget[grdTarget.Row + 2, grdTarget.Col] = 0.0;
                }
            }

            //─────────────────
            //食品構成量が変更された場合
            //─────────────────
            if (grdTarget.Col == 3 && (grdTarget.Row >= 8 && grdTarget.Row <= 20))
            {
                // All thirteen weights are reread, not only the changed one, so FoodConstitution
                // column 0 always matches rows 8 to 20 before EiyouCalc runs. Empty cells count as
                // 0.
                for (int i = 0; i < 13; i++)
                {
                    FoodConstitution[i, 0] = grdTarget.GetData(i + 8, grdTarget.Col) == null ? 0 : NutritionService.Classes.NMService.ConvertToDouble((grdTarget.GetData(i + 8, grdTarget.Col)).ToString());
                }

                //食品構成を元に、栄養量を求める
                EiyouCalc();
            }
        }



        /// <summary>
        /// Rows 1, 3 and 5 (ratios), row 6 (carbohydrate grams) and rows 21 to 23 (nutrient totals)
        /// are computed by CellChanged, CalcRate or EiyouCalc, so editing them is cancelled. The
        /// check uses the cursor row and ignores the column.
        /// </summary>
        private void grdTarget_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (grdTarget.Row == 1 || grdTarget.Row == 3 || grdTarget.Row == 5 || grdTarget.Row == 6)
                e.Cancel = true;
            if (grdTarget.Row == 21 || grdTarget.Row == 22 || grdTarget.Row == 23)
                e.Cancel = true;
        }
        #endregion

        #region その他

        /// <summary>
        /// 食品構成量を基に栄養量を求める
        /// </summary>
        private void EiyouCalc()
        {
            // Each nutrient total is the sum over all thirteen groups of grams × per-100 g value ÷
            // 100. For example, 200 g of a group with 6.0 in column 1 adds 12.0 g of protein.
            double[] ary = new double[3];

            ary[0] = 0.0;   //蛋白質
            ary[1] = 0.0;   //脂質
            ary[2] = 0.0;   //炭水化物

            for (int i = 0; i < 13; i++)
            {
                ary[0] = ary[0] + ((FoodConstitution[i, 0] * FoodConstitution[i, 1]) / 100);
                ary[1] = ary[1] + ((FoodConstitution[i, 0] * FoodConstitution[i, 2]) / 100);
                ary[2] = ary[2] + ((FoodConstitution[i, 0] * FoodConstitution[i, 3]) / 100);
            }

            // Totals are written unrounded. Rows 21 to 23 use CustomStyle4, whose display format
            // this class does not set.
            grdTarget[21, 3] = ary[0];
            grdTarget[22, 3] = ary[1];
            grdTarget[23, 3] = ary[2];
        }


        #endregion

        /// <summary>
        /// 画面サイズをディスプレイの大きさに合わせる
        /// </summary>
        private void TargetSetting_Load(object sender, EventArgs e)
        {
            // Only the primary screen's height is checked, not the screen the form opens on.
            var ScreenHeight = Screen.PrimaryScreen.Bounds.Height;
	        var ScreenWidth = Screen.PrimaryScreen.Bounds.Width;
	        // On screens taller than 611 pixels, the form height is set to 611 and the width is
	        // kept. On smaller screens the designer size stays, and the form's AutoScroll lets the
	        // user reach controls that do not fit.
	        if (ScreenHeight > 611)
	        {
                this.Size = new System.Drawing.Size(this.Size.Width, 611);
	        }
        }
    }
}
