using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

using NutritionControls.UserControlClasses;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 一日献立：the day being edited (ds, see FoodMenuPlannerDayService), its events to the host,
    /// saving it, and the coefficient scaling.
    /// </summary>
    public partial class FoodMenuPlannerDay : UserControl
    {
        #region イベント
        public delegate void GridRowClickedEventHandler(ref bool flg);
        public delegate void PictureClickedEventHandler(int TimeZone);
        public delegate void GridDaySelectedEventHandler(List<OneItemMenuMeterialMaster> itemMaterialDaylist, int MenuId);
        public delegate void GridMealSelectedEventHandler(List<OneItemMenuMeterialMaster> itemMaterialMeallist);
        public delegate void GridItemSelectedEventHandler(List<OneItemMenuMeterialMaster> itemMaterialItemlist);
        public delegate void GridItemMatSelectedEventHandler(OneItemMenuMeterialMaster itemMaterialItem);
        public delegate void GridAfterEditEventHandler(C1FlexGrid Grid);
        public delegate void ChangeEventHandler(bool value);
        public delegate void DisplayMenuEventHandler(string value);

        /// <summary>空の行がクリックされた（食品の検索）。flg は括弧の終わりの行か。</summary>
        public event GridRowClickedEventHandler GridRowClicked;
        /// <summary>画像ボタンが押された（1 朝食〜4 間食）</summary>
        public event PictureClickedEventHandler PictureClicked;
        /// <summary>一日の材料（一人分）</summary>
        public event GridDaySelectedEventHandler GridDaySelected;
        /// <summary>一食の材料（一人分）</summary>
        public event GridMealSelectedEventHandler GridMealSelected;
        /// <summary>一品の材料（一人分）</summary>
        public event GridItemSelectedEventHandler GridItemSelected;
        /// <summary>一つの材料（一人分）</summary>
        public event GridItemMatSelectedEventHandler GridItemMatSelected;
        /// <summary>材料一覧が変わった</summary>
        public event GridAfterEditEventHandler GridAfterEdit;
        /// <summary>入力が変わった</summary>
        public event ChangeEventHandler Change;
        /// <summary>表示する栄養価の画面（"Item"、"Meal"、"Day"）</summary>
        public event DisplayMenuEventHandler DisplayMenu;
        #endregion

        #region 変数
        DataSet ds;
        List<OneItemMenuMeterialMaster> objOneItemMenuMeterialList;
        OneItemMenuMaster objOneItemMenuMasterItem;
        List<OneItemMenuData> objItemMenuDataList;
        OneDayMenuData objOneDayMenuData;
        List<OneItemMenuMeterialMaster> returnOneItemMenuMeterialMaster;
        int oneDayMenuId = -1;
        int dayMenuID;
        int itemMenuMasterID;
        int oneMealMenuMasterID;
        string imageBreakFast = "";
        string imageLunch = "";
        string imageDinner = "";
        string imageSnacks = "";
        int photoIdBreakFast;
        int photoIdLunch;
        int photoIdDinner;
        int photoIdSnacks;
        int scrapageRate = 2;
        int weightChangeRate = 2;
        double noOfPersons = 1;
        int foodId = -1;
        int balansGroupCode;
        int mokuhyoGroupCode;
        string m_ReMarks = "";
        bool isLoad;
        bool isPointExist;
        int itemSelectID;
        int bufTimezoneID;
        int bufItemMenuMasterID;
        bool PopMealKbn;
        DataTable qtyVal;
        bool wFoodEditFlag;
        bool wMenuEditFlag;
        string groupCode = NMService.isGroupId;
        #endregion

        public FoodMenuPlannerDay()
        {
            InitializeComponent();
            for (int i = NMService.minNoOfPersons; i <= NMService.maxNoOfPersons; i++)
            {
                if (i != 0 && i != -1)
                {
                    cboNoOfPersons.Items.Add(i.ToString());
                }
            }
            string[] labels = { "", "朝食", "昼食", "夕食", "間食", "合計", "目標", "充足率" };
            string[] captions = { "", "ｴﾈﾙｷﾞｰ", "たんぱく質", "脂質", "炭水化物", "塩分" };
            grdMealNutrient.Rows.Count = labels.Length;
            for (int r = 1; r < labels.Length; r++)
            {
                grdMealNutrient.SetData(r, 0, labels[r]);
            }
            for (int c = 1; c < captions.Length && c < grdMealNutrient.Cols.Count; c++)
            {
                grdMealNutrient.SetData(0, c, captions[c]);
            }
        }

        #region プロパティ
        /// <summary>true で画面を初期化する（食種の選択肢を読み込み、空の一日献立にする）</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (!isLoad)
                {
                    return;
                }
                LoadFoodKindList(GroupCode);
                ds = FoodMenuPlannerDayService.DayTables(GroupCode, null);
                oneDayMenuId = -1;
                dayMenuID = 0;
                m_ReMarks = "";
                txtMenuName.Text = "";
                dtMenuDate.Value = DateTime.Now.Date;
                cboScrappageFlg.SelectedIndex = 1;
                NoOfPersons = 1;
                PhotoIdBreakFast = PhotoIdLunch = PhotoIdDinner = PhotoIdSnacks = 0;
                ImageBreakFast = ImageLunch = ImageDinner = ImageSnacks = "";
                FoodMenuPlannerDayService.FillMealGrid(grdMenuList, ds.Tables[0]);
                GridMenuSettings();
                FoodMenuPlannerDayService.FillItemGrid(grdFoodList, ds.Tables[1], 1);
                GridFoodListSettings();
                GetTotalSum(grdFoodList);
                Calculatesum();
                wFoodEditFlag = false;
                wMenuEditFlag = false;
            }
        }

        /// <summary>献立名</summary>
        public string MenuName
        {
            get { return txtMenuName.Text; }
            set { txtMenuName.Text = value; }
        }

        /// <summary>人数：材料の使用量はこの人数分。設定すると栄養価を計算し直す。</summary>
        public double NoOfPersons
        {
            get { return noOfPersons; }
            set
            {
                noOfPersons = value;
                if (cboNoOfPersons.Text != ((int)value).ToString())
                {
                    cboNoOfPersons.Text = ((int)value).ToString();
                }
                RefreshTotals();
            }
        }

        /// <summary>廃棄率の扱い（1：廃棄分を除く）。設定すると栄養価を計算し直す。</summary>
        public int ScrapageRate
        {
            get { return scrapageRate; }
            set
            {
                scrapageRate = value;
                RefreshTotals();
            }
        }

        /// <summary>重量変化率の扱い（1：加える）。設定すると栄養価を計算し直す。</summary>
        public int WeightChangeRate
        {
            get { return weightChangeRate; }
            set
            {
                weightChangeRate = value;
                RefreshTotals();
            }
        }

        private void RefreshTotals()
        {
            if (isLoad && ds != null)
            {
                GetTotalSum(grdFoodList);
                Calculatesum();
            }
        }

        /// <summary>栄養バランスの基準値のグループ</summary>
        public int BalansGroupCode
        {
            get { return balansGroupCode; }
            set { balansGroupCode = value; }
        }

        /// <summary>食品群目標のグループ</summary>
        public int MokuhyoGroupCode
        {
            get { return mokuhyoGroupCode; }
            set { mokuhyoGroupCode = value; }
        }

        /// <summary>編集中の一日献立（表 0 献立一覧、1〜4 材料、5 画像）</summary>
        public DataSet DayMenuDS
        {
            get { return ds; }
        }

        /// <summary>献立一覧で選択中の食事区分</summary>
        public int DayTimeZoneID
        {
            get { return grdMenuList.Row > 0 ? NMService.ConvertToInt(Convert.ToString(grdMenuList.GetData(grdMenuList.Row, "TimeID"))) : 0; }
        }

        /// <summary>メモ</summary>
        public string Remarks
        {
            get { return m_ReMarks; }
            set { m_ReMarks = value ?? ""; }
        }

        /// <summary>施設コード</summary>
        public string GroupCode
        {
            get { return groupCode; }
            set { groupCode = value; }
        }

        /// <summary>食種の一覧を読み込む（選択中の食種は残す）</summary>
        public void LoadFoodKindList(string pGroupCode)
        {
            object val = cboFoodKind.SelectedValue;
            cboFoodKind.DataSource = FoodKindMasterManager.GetList();
            cboFoodKind.ValueMember = "FoodKindID";
            cboFoodKind.DisplayMember = "FoodKindName";
            if (val != null)
            {
                cboFoodKind.SelectedValue = val;
            }
        }
        #endregion

        #region 保存
        /// <summary>
        /// 一日献立を保存する。保存した一日献立のID、同じ日・食種・名前の別の一日献立があるときは -1、入力が足りないときは -2。
        /// </summary>
        public int Save(string pGroupCode, int BalansGroupCode, int MokuhyoGroupCode)
        {
            grdMenuList.FinishEditing();
            grdFoodList.FinishEditing();
            if (txtMenuName.Text.Trim().Length == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2023", MessageType.Warning);
                return -2;
            }
            if (cboFoodKind.SelectedValue == null)
            {
                DisplayMessage.ShowDialogMessage(0, "I2006", MessageType.Information);
                return -2;
            }
            int foodKind = Convert.ToInt32(cboFoodKind.SelectedValue);
            int sameMenuId = 0;
            if (OneDayMenuDataManager.GetCountByMenuName(pGroupCode, txtMenuName.Text, string.Format("{0:yyyy/MM/dd}", dtMenuDate.Value), foodKind, ref sameMenuId) > 0
                && sameMenuId != oneDayMenuId)
            {
                return -1;
            }
            OneDayMenuData day = new OneDayMenuData();
            day.BalanceTargetCode = BalansGroupCode;
            day.FoodKbnGroupID = MokuhyoGroupCode;
            if (MakeSaveData(pGroupCode, ref day, m_ReMarks) < 0)
            {
                return -2;
            }
            int id = OneDayMenuDataManager.Save(pGroupCode, day);
            if (id > 0)
            {
                balansGroupCode = BalansGroupCode;
                mokuhyoGroupCode = MokuhyoGroupCode;
                wFoodEditFlag = false;
                wMenuEditFlag = false;
            }
            return id;
        }
        #endregion

        #region 係数
        /// <summary>その食事区分の全材料の使用量に coefficient を掛ける</summary>
        private void KeisuCalc(double coefficient, int TimeID)
        {
            ScaleQuantities(coefficient, TimeID, -1, -1);
            KeisuMealTouroku(TimeID);
            AfterScaling(TimeID);
        }

        /// <summary>材料一覧で選択中の料理の材料の使用量に coefficient を掛ける</summary>
        private void ItemKeisuCalc(double coefficient, int TimeID)
        {
            int row = grdFoodList.Row;
            while (row > grdFoodList.Rows.Fixed && Convert.ToString(grdFoodList.GetData(row, "FoodNumber")) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
            {
                row--;
            }
            if (row < grdFoodList.Rows.Fixed || Convert.ToString(grdFoodList.GetData(row, "FoodNumber")) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
            {
                return;
            }
            string itemName = Convert.ToString(grdFoodList.GetData(row, "FoodName")).Trim();
            if (itemName.StartsWith("◆"))
            {
                itemName = itemName.Substring(1);
            }
            ScaleQuantities(coefficient, TimeID, NMService.ConvertToInt(Convert.ToString(grdFoodList.GetData(row, "OneItemMenuMasterID"))),
                NMService.ConvertToInt(Convert.ToString(grdFoodList.GetData(row, "EditStatus"))));
            KeisuItemTouroku(TimeID, itemName);
            AfterScaling(TimeID);
        }

        /// <summary>Multiplies the quantities of the meal's ingredient rows (of one dish when itemKey is not -1), rounded to 2 places.</summary>
        private void ScaleQuantities(double coefficient, int timeID, int itemKey, int editStatus)
        {
            if (ds == null || timeID < 1 || timeID > 4)
            {
                return;
            }
            foreach (DataRow dr in ds.Tables[timeID].Rows)
            {
                string foodNumber = Convert.ToString(dr["FoodNumber"]).Trim();
                if (foodNumber.Length == 0 || foodNumber == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    continue;
                }
                if (itemKey != -1 && (NMService.ConvertToInt(Convert.ToString(dr["OneItemMenuMasterID"])) != itemKey
                    || NMService.ConvertToInt(Convert.ToString(dr["EditStatus"])) != editStatus))
                {
                    continue;
                }
                double quantity = NMService.ConvertToDouble(Convert.ToString(dr["QuantityConsumed"]));
                dr["QuantityConsumed"] = NMService.RoundValues(MathService.Round(quantity * coefficient, 2).ToString());
            }
            ds.Tables[timeID].AcceptChanges();
        }

        private void AfterScaling(int timeID)
        {
            GetTotalSum(grdFoodList);
            Calculatesum();
            if (GridAfterEdit != null)
            {
                GridAfterEdit(grdFoodList);
            }
            if (Change != null)
            {
                Change(true);
            }
        }
        #endregion
    }
}
