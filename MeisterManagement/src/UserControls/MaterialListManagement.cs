/*
 * Provides a search panel for food ingredients: three toggle buttons pick the category (fresh,
 * processed, additive), and the group combo plus the number and name boxes act as filters that
 * trigger a query through FoodIngredientManager. SearchFoodIngredientList turns the returned
 * ingredients, their allergy records and, for additives, their usage records into one grid row
 * each, then pads and sorts the grid. Loading the control or switching category runs Clear, which
 * resets the filters and the group combo for that category and empties the grid. Double-clicking a
 * filled row stores its id in SelectFoodId and raises FoodSelectOn and GridFoodListRowColChange so
 * a host can react. The category buttons set SelectedFoodType and its product type and label, and
 * the search reads them.
 */
namespace MeisterManagement.UserControls
{
    using C1.Win.C1FlexGrid;
    using MeisterControls.Classes;
    using AltaLor;
    using AltaLor.Enums;
    using GrapeCity.Win.Buttons;
    using GrapeCity.Win.Editors;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using AltaLor.Forms;
    using MasterCommon;

    public partial class MaterialListManagement : UserControl
    {
        #region"■ 定数"
        /// <summary>
        /// 画面に表示可能な最大行数
        /// </summary>
        private const int MaxShowCount = 29;
        #endregion
        #region"■ メンバ変数"
        /// <summary>
        /// [変数] 選択中ボタンの明るい色
        /// </summary>
        Color BackColorButtonActive;
        /// <summary>
        /// [変数] ボタンの通常色
        /// </summary>
        Color BackColorButtonNormal = Color.FromArgb(206, 185, 250);

        /// <summary>
        /// [変数] 原材料情報
        /// </summary>
        FoodIngredient FoodIngredientData;
        /// <summary>
        /// アレルギー項目
        /// </summary>
        Dictionary<string, GcCheckBox> DictionaryAllergy;

        /// <summary>
        /// 原材料番号から開いたか
        /// </summary>
        bool flgFoodCode = false;

        /// <summary>
        /// 用途名の列番号
        /// </summary>
        int ColumnIndexUsageName = 0;

        /// <summary>
        /// 検索結果件数
        /// </summary>
        int SearchCount = 0;

        #region "プロパティー"
        /// <summary>
        /// 新規
        /// </summary>
        bool IsNew { get; set; }

        /// <summary>
        /// 使用
        /// </summary>
        bool IsUsed { get; set; }

        /// <summary>
        /// 編集
        /// </summary>
        bool IsModified { get; set; }

        /// <summary>
        /// 原材料の商品種別
        /// </summary>
        int SelectedProductType { get; set; }

        /// <summary>
        /// 原材料の区分
        /// </summary>
        AltaLor.Enums.FoodTypes SelectedFoodType { get; set; }

        /// <summary>
        /// 原材料区分名
        /// </summary>
        string SelectedFoodTypeName { get; set; }

        #endregion

        #endregion

        #region"■ イベント"
        /// <summary>
        /// 原材料リストで選択
        /// </summary>
        public event EventHandler FoodSelectOn;

        /// <summary>
        /// 原材料リストが処理する前に発生する
        /// </summary>
        public event GridFoodListRowColChangeHandler GridFoodListRowColChange = delegate () { };

        /// <summary>
        /// 原材料リストからコントロールの原材料リストが参照するためのデリゲート
        /// </summary>
        public delegate void GridFoodListRowColChangeHandler();

        #endregion
        #region"■ パブリック変数"

        /// <summary>
        /// [変数] クラスのインスタンスから読み出されたコントロールの原材料リストセット
        /// </summary>
        public MaterialListManagement ControlIngradientGrids { get; set; }

        /// <summary>
        /// [変数] 選択したアイテムのID
        /// </summary>
        private int selectFoodId = 0; 
        /// <summary>
        /// [変数] 選択したアイテムのID
        /// </summary>
        public int SelectFoodId
        {
            get
            {
                return selectFoodId;
            }
            set
            {
                selectFoodId = value;
            }
        }
        #endregion

        #region"■ 実装"

        /// <summary>
        /// [構築] 初期化
        /// </summary>
        public MaterialListManagement()
        {
            // Builds the designer controls and hooks their events; the category state and the
            // empty grid are set up later in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// [読込] ロード
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void MaterialListManagement_Load(object sender, EventArgs e)
        {
            // Defaults the category to fresh food before Clear, because Clear passes
            // SelectedFoodType to the group combo, so the combo is set up for fresh food on first
            // display.
            SelectedFoodType = FoodTypes.SEISEN;
            // The active colour is a lightened form of the normal colour, so the two stay in the
            // same hue.
            BackColorButtonActive = ControlPaint.LightLight(BackColorButtonNormal);
            Clear();
        }

        #region "■ ラジオボタン"
        /// <summary>
        /// [読込] 生鮮食品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioSeisen_CheckedChanged(object sender, EventArgs e)
        {
            // The switch goes by the sender's name, not by which handler runs, so any of the three
            // CheckedChanged handlers handles any button; the body is repeated in all three, so a
            // change to the category mapping must be made in each.
            GcRadioButton rb = (GcRadioButton)sender;
            // Only the newly checked button updates the category state; a button being unchecked
            // just returns to the normal colour.
            if (rb.Checked == true)
            {
                rb.BackColor = BackColorButtonActive;
                switch (rb.Name)
                {
                    ////生鮮食品
                    case "radioSeisen":
                        // Fresh and processed food share the ingredient product type and differ
                        // only in SelectedFoodType, which the search later maps to major group 1
                        // or 2.
                        SelectedProductType = (int)ProductType.FOODINGREDIENT;
                        SelectedFoodType = AltaLor.Enums.FoodTypes.SEISEN;
                        SelectedFoodTypeName = "生鮮食品";
                        break;
                    ////加工食品
                    case "radioKakou":
                        SelectedProductType = (int)ProductType.FOODINGREDIENT;
                        SelectedFoodType = AltaLor.Enums.FoodTypes.KAKOU;
                        SelectedFoodTypeName = "加工食品";
                        break;
                    ////添加物
                    case "radioTenka":
                        // Additives use their own product type, and the search sets no major group
                        // for them.
                        SelectedProductType = (int)ProductType.ADDITIVE;
                        SelectedFoodType = AltaLor.Enums.FoodTypes.ADDITIVE;
                        SelectedFoodTypeName = "添加物";
                        break;
                }
                // Switching category empties the filters and the grid and resets the group combo
                // for the new category, so results from one category are not left under another.
                Clear();
            }
            else
                rb.BackColor = BackColorButtonNormal;
        }

        /// <summary>
        /// ラジオボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioSeisen_Click(object sender, EventArgs e)
        {
            // The designer turns AutoCheck off on all three buttons, so this Click handler is what
            // actually moves the checked state.
            GcRadioButton rb = (GcRadioButton)sender;
            //単独で押下された場合は何もしない
            if (rb.Checked == true) return;

            //登録済み情報を編集中の場合
            if (this.IsModified)
            {
                //メッセージ
                if (MessageBoxEx.Show(string.Format("現在、編集中の{0}情報が失われます。\r\n\r\nよろしいですか？", SelectedFoodTypeName), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    return;
            }
            // Exactly one button ends up checked, and each assignment can raise CheckedChanged.
            // For example, clicking processed while fresh is checked first unchecks fresh (normal
            // colour), then checks processed (active colour, category KAKOU, Clear). TabStop is
            // then turned off on all three buttons.
            this.radioSeisen.Checked = rb.Equals(this.radioSeisen);
            this.radioKakou.Checked = rb.Equals(this.radioKakou);
            this.radioTenka.Checked = rb.Equals(this.radioTenka);

            //--- フォーカス制御
            this.radioSeisen.TabStop = false;
            this.radioKakou.TabStop = false;
            this.radioTenka.TabStop = false;
        }

        /// <summary>
        /// [読込] 加工食品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioKakou_CheckedChanged(object sender, EventArgs e)
        {
            // Same body as the fresh-food handler; the category comes from the sender's name.
            GcRadioButton rb = (GcRadioButton)sender;
            if (rb.Checked == true)
            {
                rb.BackColor = BackColorButtonActive;
                switch (rb.Name)
                {
                    ////生鮮食品
                    case "radioSeisen":
                        SelectedProductType = (int)ProductType.FOODINGREDIENT;
                        SelectedFoodType = AltaLor.Enums.FoodTypes.SEISEN;
                        SelectedFoodTypeName = "生鮮食品";
                        break;
                    ////加工食品
                    case "radioKakou":
                        SelectedProductType = (int)ProductType.FOODINGREDIENT;
                        SelectedFoodType = AltaLor.Enums.FoodTypes.KAKOU;
                        SelectedFoodTypeName = "加工食品";
                        break;
                    ////添加物
                    case "radioTenka":
                        SelectedProductType = (int)ProductType.ADDITIVE;
                        SelectedFoodType = AltaLor.Enums.FoodTypes.ADDITIVE;
                        SelectedFoodTypeName = "添加物";
                        break;
                }
                Clear();
            }
            else
                rb.BackColor = BackColorButtonNormal;
        }

        /// <summary>
        /// ラジオボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioKakou_Click(object sender, EventArgs e)
        {
            // Same flow as the fresh-food Click handler, including the confirmation when
            // IsModified is set.
            GcRadioButton rb = (GcRadioButton)sender;
            //単独で押下された場合は何もしない
            if (rb.Checked == true) return;

            //登録済み情報を編集中の場合
            if (this.IsModified)
            {
                //メッセージ
                if (MessageBoxEx.Show(string.Format("現在、編集中の{0}情報が失われます。\r\n\r\nよろしいですか？", SelectedFoodTypeName), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    return;
            }
            // Checks only the clicked button; the resulting CheckedChanged events update colours
            // and category and run Clear.
            this.radioSeisen.Checked = rb.Equals(this.radioSeisen);
            this.radioKakou.Checked = rb.Equals(this.radioKakou);
            this.radioTenka.Checked = rb.Equals(this.radioTenka);

            //--- フォーカス制御
            this.radioSeisen.TabStop = false;
            this.radioKakou.TabStop = false;
            this.radioTenka.TabStop = false;
        }

        /// <summary>
        /// [読込] 添加物
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioTenka_CheckedChanged(object sender, EventArgs e)
        {
            // Same body as the other two CheckedChanged handlers; the sender's name picks the
            // category.
            GcRadioButton rb = (GcRadioButton)sender;
            if (rb.Checked == true)
            {
                rb.BackColor = BackColorButtonActive;
                switch (rb.Name)
                {
                    ////生鮮食品
                    case "radioSeisen":
                        SelectedProductType = (int)ProductType.FOODINGREDIENT;
                        SelectedFoodType = AltaLor.Enums.FoodTypes.SEISEN;
                        SelectedFoodTypeName = "生鮮食品";
                        break;
                    ////加工食品
                    case "radioKakou":
                        SelectedProductType = (int)ProductType.FOODINGREDIENT;
                        SelectedFoodType = AltaLor.Enums.FoodTypes.KAKOU;
                        SelectedFoodTypeName = "加工食品";
                        break;
                    ////添加物
                    case "radioTenka":
                        SelectedProductType = (int)ProductType.ADDITIVE;
                        SelectedFoodType = AltaLor.Enums.FoodTypes.ADDITIVE;
                        SelectedFoodTypeName = "添加物";
                        break;
                }
                Clear();
            }
            else
                rb.BackColor = BackColorButtonNormal;
        }

        /// <summary>
        /// ラジオボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioTenka_Click(object sender, EventArgs e)
        {
            // Same flow as the other Click handlers; a Cancel answer leaves the current category
            // and grid untouched.
            GcRadioButton rb = (GcRadioButton)sender;
            //単独で押下された場合は何もしない
            if (rb.Checked == true) return;

            //登録済み情報を編集中の場合
            if (this.IsModified)
            {
                //メッセージ
                if (MessageBoxEx.Show(string.Format("現在、編集中の{0}情報が失われます。\r\n\r\nよろしいですか？", SelectedFoodTypeName), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    return;
            }
            // Checks only the clicked button; the resulting CheckedChanged events update colours
            // and category and run Clear.
            this.radioSeisen.Checked = rb.Equals(this.radioSeisen);
            this.radioKakou.Checked = rb.Equals(this.radioKakou);
            this.radioTenka.Checked = rb.Equals(this.radioTenka);

            //--- フォーカス制御
            this.radioSeisen.TabStop = false;
            this.radioKakou.TabStop = false;
            this.radioTenka.TabStop = false;
        }
        #endregion

        #region"■ コンボボックス"
        /// <summary>
        /// [RD] 原材料分類変更時に検索する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSearchFoodGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of the selected group reruns the search with the current number and name
            // filters.
            SearchFoodIngredientList();
        }
        #endregion

        #region"■ テキストボックス"

        /// <summary>
        /// [編集] 変更フラグをリセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchFoodNumber_Enter(object sender, EventArgs e)
        {
            // Resetting Modified on entry means KeyUp and Leave search only when the text was
            // edited during this visit.
            txtSearchFoodNumber.Modified = false;
        }

        /// <summary>
        /// [RD] 検索原材料番号 検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Keyevent</param>
        private void txtSearchFoodNumber_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.txtSearchFoodNumber.Modified == true)
                {
                    SearchFoodIngredientList();
                    // Cleared after the search so that the Leave that follows does not run the
                    // same query a second time.
                    this.txtSearchFoodNumber.Modified = false;
                }
            }
        }

        /// <summary>
        /// TAB OR エンターでフォーカスが外れた場合に検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchFoodNumber_Leave(object sender, EventArgs e)
        {
            // Covers leaving the box by Tab or mouse without pressing Enter; a search already done
            // by Enter has reset Modified, so none runs here.
            if (this.txtSearchFoodNumber.Modified == true)
            {
                SearchFoodIngredientList();
                this.txtSearchFoodNumber.Modified = false;
            }
        }

        /// <summary>
        /// [編集] 変更フラグをリセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchFoodName_Enter(object sender, EventArgs e)
        {
            // Resetting Modified on entry limits searching to text edited during this visit.
            txtSearchFoodName.Modified = false;
        }

        /// <summary>
        /// [RD] 検索原材料名 検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Keyevent</param>
        private void txtSearchFoodName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.txtSearchFoodName.Modified == true)
                {
                    SearchFoodIngredientList();
                    // Cleared after the search so the following Leave does not repeat the query.
                    this.txtSearchFoodName.Modified = false;
                }
            }
        }

        /// <summary>
        /// TAB OR エンターでフォーカスが外れた場合に検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchFoodName_Leave(object sender, EventArgs e)
        {
            // Covers leaving the box without Enter; only an unsearched edit triggers a query.
            if (this.txtSearchFoodName.Modified == true)
            {
                SearchFoodIngredientList();
                this.txtSearchFoodName.Modified = false;
            }
        }
        #endregion

        #region "■ グリッド"

        /// <summary>
        /// [選択] 原材料リストの行を選択
        /// </summary>
        /// <param name="sender">C1FlexGrid</param>
        /// <param name="e">受け取ったEventArgs</param>
        private void flexSearchList_DoubleClick(object sender, EventArgs e)
        {
            // The designer wires only flexSearchList's DoubleClick to this handler, so the sender
            // is that grid.
            C1FlexGrid li = (C1FlexGrid)sender;

            // Ignores double-clicks on header rows or when no row is selected, since -1 is also
            // below the fixed count.
            if (li.Row < li.Rows.Fixed)
                return;
            // Padding rows added to reach the minimum row count carry no IsValid value, so GetData
            // yields no bool and the click is dropped; only rows written by the search hold true.
            if (li.GetData(li.Row, ColumnNameFood.IsValid) is bool == false)
                return;
            // Rows written by the search hold the int FoodId from FoodIngredient, so the cast
            // holds once the IsValid check passes.
            int foodId = (int)li.GetData(li.Row, ColumnNameFood.FoodId);
            SelectFoodId = foodId;
            // The id is stored before the events fire so handlers can read it through
            // SelectFoodId.
            onFoodSelectOn();

            // Raised without a null check because the event starts with an empty delegate.
            GridFoodListRowColChange();
        }

        /// <summary>
        /// [編集] 原材料リストで
        /// </summary>
        protected virtual void onFoodSelectOn()
        {
            // Listeners receive this control as sender and a null EventArgs, so handlers must not
            // read e.
            if (FoodSelectOn != null)
                FoodSelectOn(this, null);
        }

        #endregion

        #region"■ その他"

        /// <summary>
        /// 食材情報を抽出
        /// </summary>
        /// <param name="foodId">原材料ID</param>
        private void SearchFoodIngredientList(int foodId = 0)
        {
            // When no group is chosen (a null SelectedValue converts to 0) and both text boxes are
            // empty, no query is sent and the result list is empty, so an unfiltered search shows
            // nothing rather than every ingredient.
            FoodIngredientSearch SearchFood = new FoodIngredientSearch();
            List<FoodIngredient> foodList;
            int SelectedFoodTypes = 0;
            //検索画面で検索条件（何かしら）が入っていたら検索する
            if (Convert.ToInt32(cmbSearchFoodGroup.SelectedValue) == 0 && txtSearchFoodNumber.Text.Length == 0 && txtSearchFoodName.Text.Length == 0)
                foodList = new List<FoodIngredient>();
            else
            {
                // SelectedFoodTypes records the category as 1 fresh, 2 processed, 3 additive; it
                // is sent to the allergy query and decides whether usages are loaded, and stays 0
                // when the criteria are empty.
                if (SelectedFoodType == FoodTypes.SEISEN)                
                {
                    SearchFood.ProductType = (int)ProductType.FOODINGREDIENT;
                    SearchFood.MajorGroup = 1;                 // 区分(生鮮)
                    SelectedFoodTypes = 1;
                }
                else if (SelectedFoodType == FoodTypes.KAKOU)                
                {
                    SearchFood.ProductType = (int)ProductType.FOODINGREDIENT;
                    SearchFood.MajorGroup = 2;                 // 区分(加工)
                    SelectedFoodTypes = 2;
                }
                else if (SelectedFoodType == FoodTypes.ADDITIVE)
                {
                    SearchFood.ProductType = (int)ProductType.ADDITIVE;
                    SelectedFoodTypes = 3;
                }
                // Text filters are passed as typed; the group falls back to 0 when nothing is
                // selected.
                SearchFood.FoodNumber = txtSearchFoodNumber.Text;
                SearchFood.FoodName = txtSearchFoodName.Text;
                SearchFood.FoodGroup = (int)(cmbSearchFoodGroup.SelectedValue ?? 0);
                foodList = FoodIngredientManager.GetFoodIngredientList(SearchFood);
            }

            //原材料のリスト
            List<int> foodIngredientId = new List<int>();
            // strFoodItem collects every result id once, while the usage and allergy strings are
            // reset per row inside the fill loop.
            string strFoodItem = "";
            string strUsageName = "";
            string strFoodAllergy = "";
            // 原材料のＩＤ
            foreach (FoodIngredient foodIngredient in foodList)
            {
                // Builds a comma list of ids, e.g. ids 5, 9 and 12 give "5, 9, 12"; with no
                // results it stays empty.
                if (strFoodItem != "")
                {
                    strFoodItem = strFoodItem + ", " + foodIngredient.FoodId;
                }
                else
                {
                    strFoodItem = strFoodItem + foodIngredient.FoodId;
                }
            }

            List<FoodAdditiveUsage> foodAdditiveUsageList = new List<FoodAdditiveUsage>();
            List<FoodIngredientAllergy> foodIngredientAllergyList = new List<FoodIngredientAllergy>();

            //アレルギー
            foodIngredientAllergyList = FoodIngredientManager.GetFoodAllergy(SelectedFoodTypes, strFoodItem);
            // Usages are fetched only for additives; for other categories the list stays empty.
            if (SelectedFoodTypes == 3)
            {
                foodAdditiveUsageList = FoodIngredientManager.GetUsage(strFoodItem);
            }

            // SearchCount is the number of real results, not the grid row count that includes
            // padding.
            SearchCount = foodList.Count;

            // Redraw stays off while rows are replaced and sorted and comes back on once at the
            // end, so the grid is not repainted per row.
            flexSearchList.Redraw = false;
            // Cutting the grid back to its fixed rows removes every row of the previous search
            // before the new rows are added.
            flexSearchList.Rows.Count = flexSearchList.Rows.Fixed;

            for (int i = 0; i < foodList.Count; i++)
            {
                Row row = flexSearchList.Rows.Add();

                string gmo = "";
                string majorClassificationId = ""; 

                // IsValid true marks a real result row; the double-click check and the sort both
                // use it to tell results from padding.
                row[ColumnNameFood.IsValid] = true;
                row[ColumnNameFood.FoodId] = foodList[i].FoodId;
                row[ColumnNameFood.FoodNumber] = foodList[i].FoodNumber;
                row[ColumnNameFood.FoodName] = foodList[i].FoodName;
                row[ColumnNameFood.Furigana] = foodList[i].Furigana;
                row[ColumnNameFood.IngredientName] = foodList[i].IngredientName;
                row[ColumnNameFood.FoodDisp] = foodList[i].FoodDisp;

                // Builds a path label such as "加工食品 > " plus the group name; a classification id
                // outside 1 to 3 leaves just " > " and the group name.
                if (foodList[i].MajorClassificationId == 1)
                {
                    majorClassificationId = "生鮮食品";
                }
                else if (foodList[i].MajorClassificationId == 2)
                {
                    majorClassificationId = "加工食品";
                }
                else if (foodList[i].MajorClassificationId == 3)
                {
                    majorClassificationId = "添加物";
                }
                row[ColumnNameFood.MajorClassificationId] = majorClassificationId + " > " + foodList[i].MajorClassifiName;

                // The ban flag is shown as text, blank when the ingredient may be used.
                if (foodList[i].NotUse == true)
                {
                    row[ColumnNameFood.NotUse] = "使用禁止";
                }
                else
                {
                    row[ColumnNameFood.NotUse] = "";
                }

                // Codes 1 to 3 map to a GMO label; 0 and any other value leave the cell empty.
                switch (foodList[i].Gmo)
                {
                    ////なし
                    case 0:
                        gmo = "";
                        break;
                    ////遺伝子組み換えでない
                    case 1:
                        gmo = "遺伝子組換えでない";
                        break;
                    ////遺伝子組み換え
                    case 2:
                        gmo = "遺伝子組換え";
                        break;
                    ////遺伝子組換え不分別
                    case 3:
                        gmo = "遺伝子組換え不分別";
                        break;
                }
                row[ColumnNameFood.Gmo] = gmo;
                row[ColumnNameFood.Origin] = foodList[i].Origin;
                row[ColumnNameFood.Weight] = foodList[i].Weight;
                row[ColumnNameFood.Cost] = foodList[i].Cost;
                row[ColumnNameFood.ScrappageRate] = foodList[i].ScrappageRate;

                row[ColumnNameFood.WeightChangeRate] = foodList[i].WeightChangeRate;
                row[ColumnNameFood.Bikou] = foodList[i].Bikou;

                // Reset per row so usages of one additive do not carry into the next; the usage
                // cell is written only for classification 3.
                strUsageName = "";
                // 添加物の場合
                if (foodList[i].MajorClassificationId == 3)
                { 
                    // The early break assumes the usage list is ordered by FoodId ascending: usage
                    // ids 3, 3, 7 for a row with id 3 collect two names and stop at 7. Names
                    // placed after a larger id would be missed.
                    foreach (FoodAdditiveUsage ad in foodAdditiveUsageList)
                    {

                        if (ad.FoodId > foodList[i].FoodId)
                        {
                            break;
                        }

                        if (ad.FoodId == foodList[i].FoodId)
                        {
                            if (strUsageName != "")
                            {
                                strUsageName = strUsageName + ", " + ad.UsageName;
                            }
                            else
                            {
                                strUsageName = strUsageName + ad.UsageName;
                            }
                        }
                    }
                    row[ColumnNameFood.FoodUsage] = strUsageName;
                }

                // Allergies are matched by scanning the whole list for every row, so their order
                // does not matter, unlike the usages.
                strFoodAllergy = "";

                foreach (FoodIngredientAllergy fa in foodIngredientAllergyList) 
                {
                    if (fa.FoodId == foodList[i].FoodId)
                    {
                        if (strFoodAllergy != "")
                        {
                            strFoodAllergy = strFoodAllergy + ", " + fa.AllergyName;
                        }
                        else
                        {
                            strFoodAllergy = strFoodAllergy + fa.AllergyName;
                        }
                    }
                }
                row[ColumnNameFood.Allergy] = strFoodAllergy;
            }

            // AjustSearchList pads the grid and sorts it, then SortSearchList sorts again in the
            // same order.
            AjustSearchList();
            SortSearchList();

            // Redraw comes back on before the final padding, which tops the grid up to 30 rows;
            // with one fixed row this matches the padding AjustSearchList already added.
            flexSearchList.Redraw = true;

            //最低30行表示
            if (flexSearchList.Rows.Count < 30)
                flexSearchList.Rows.Count = 30;
        }

        /// <summary>
        /// [RD] 原材料リストで選択
        /// </summary>
        public void materialListManagement1_GridFoodListRowColChange()
        {

        }

        #endregion

        #region "■ グリッド"

        // *------------------------------------------------------------------
        // // [機能] 原材料検索画面のFlexをソートする
        // //
        // // [引数] なし
        // //
        // // [戻値] なし
        // //--------------------------------------------------------------------
        private void SortSearchList()
        {
            // The default order is by food name ascending.
            SortSearchList(SortFlags.Ascending, flexSearchList.Cols.IndexOf(ColumnNameFood.FoodName));
        }

        // *------------------------------------------------------------------
        // // [機能] 原材料検索画面のFlexをソートする
        // //
        // // [引数] order :ソート順
        // //        col   :ソート対象
        // //
        // // [戻値] なし
        // //--------------------------------------------------------------------
        private void SortSearchList(C1.Win.C1FlexGrid.SortFlags order, int col)
        {
            //名称でソート（IsValidで先にソート掛けないと、無効()が上に上がらない）
            flexSearchList.Sort(order, col);
            // A second sort on IsValid, descending, places rows holding true ahead of padding rows
            // with no value, keeping results above the empty rows; the name order within each
            // group then depends on how the grid treats equal keys.
            flexSearchList.Sort(C1.Win.C1FlexGrid.SortFlags.Descending, flexSearchList.Cols.IndexOf(ColumnNameFood.IsValid));
            // Shows the sort mark on the chosen column even though the last sort ran on IsValid.
            flexSearchList.ShowSortAt(order, col);

            //選択行解除
            flexSearchList.Row = -1;
            // Setting Row to -1 first clears the selection, so moving to the first data row
            // afterwards is always a real change; after an empty search that row is a padding row.
            flexSearchList.Row = flexSearchList.Rows.Fixed;
        }
        // *------------------------------------------------------------------
        // // [機能] 原材料検索画面のFlexを調整する
        // //
        // // [引数] なし
        // //
        // // [戻値] なし
        // //--------------------------------------------------------------------
        private void AjustSearchList()
        {
            //最低30行
            if (flexSearchList.Rows.Count < flexSearchList.Rows.Fixed + MaxShowCount)
                flexSearchList.Rows.Count = flexSearchList.Rows.Fixed + MaxShowCount;

            // Padding is added before sorting, so the sort moves padding rows below any result
            // rows.
            SortSearchList();
        }
        #endregion"■ グリッド"

        #region "■ メソッド"
        /// <summary>
        /// [RD] Form部品値初期化、検索条件初期化
        /// </summary>
        private void Clear()
        {
            //食材情報リスト作製
            FoodIngredientData = new FoodIngredient();

            //部品
            this.cmbSearchFoodGroup.SelectedIndex = -1;
            // The selection is cleared first so no group from the old category stays selected,
            // then SetComboFoodGroup is given the current category.
            this.cmbSearchFoodGroup.SetComboFoodGroup(SelectedFoodType);
            this.txtSearchFoodNumber.Text = "";
            this.txtSearchFoodName.Text = "";

            //検索結果件数をリセット
            SearchCount = 0;

            //ソート抑止
            flexSearchList.Redraw = false;
            // Empties the grid down to its fixed rows, then pads and sorts it, leaving an empty
            // list of the minimum height; Redraw is off meanwhile, as in the search.
            flexSearchList.Rows.Count = flexSearchList.Rows.Fixed;
            AjustSearchList();
            SortSearchList();
            flexSearchList.Redraw = true;

            // A cleared panel counts as new and unedited, so the next category switch asks for no
            // confirmation until IsModified is set again.
            this.IsNew = true;
            this.IsUsed = false;
            this.IsModified = false;
        }
        #endregion

        #endregion
    }
}
