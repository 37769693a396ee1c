using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input.Interop;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 一品献立：the dish being edited, its events to the host, and loading and saving it.
    /// </summary>
    public partial class FoodMenuPlannerItem : UserControl
    {
        #region 括弧の印
        /// <summary>括弧の始まり・途中・終わりの印（材料一覧の括弧欄）</summary>
        public const string paranthesisStart = "┌";
        public const string paranthesisCont = "│";
        public const string paranthesisEnd = "└";
        #endregion

        #region イベント
        public delegate void GridRowClickedEventHandler();
        public delegate void GridItemMenuSelectedEventHandler(string FoodNumber, double Quantity, int FoodId, string FoodName);
        public delegate void PictureClickedEventHandler();
        public delegate void GridAfterEditEventHandler(C1FlexGrid GridData);
        public delegate void ChangeEventHandler(bool value);

        /// <summary>空の行がクリックされた（食品の検索）</summary>
        public event GridRowClickedEventHandler GridRowClicked;
        /// <summary>材料がダブルクリックされた（一人分の使用量）</summary>
        public event GridItemMenuSelectedEventHandler GridItemMenuSelected;
        /// <summary>画像ボタンが押された</summary>
        public event PictureClickedEventHandler PictureClicked;
        /// <summary>材料一覧が変わった</summary>
        public event GridAfterEditEventHandler GridAfterEdit;
        /// <summary>入力が変わった</summary>
        public event ChangeEventHandler Change;
        #endregion

        #region 変数
        bool wEditFlag;
        bool isLoad;
        int scrapageRate = 2;
        int weightChangeRate = 2;
        double noOfPersons = 1;
        DataTable qtyVal;
        ContextMenu popUpMenu;
        int majorDivSelVal;
        string imageName = "";
        string menuName = "";
        string furigana = "";
        int foodId = -1;
        int itemMenuId = -1;
        int photoId;
        string itemMasterID = "";
        string mealMessage = "";
        string groupCode = NMService.isGroupId;
        #endregion

        public FoodMenuPlannerItem()
        {
            InitializeComponent();
            for (int i = NMService.minNoOfPersons; i <= NMService.maxNoOfPersons; i++)
            {
                if (i != 0 && i != -1)
                {
                    cboNoOfPersons.Items.Add(i.ToString());
                }
            }
        }

        #region プロパティ
        /// <summary>true で画面を初期化する（一覧の選択肢を読み込み、空の一品献立にする）</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (isLoad)
                {
                    LoadFoodKindList(GroupCode);
                    FoodMenuPlannerItemService.FillCombo(cboMajorDivision, "MajorDivision", 0);
                    FillClassification(cboClassificationSeason, ClassificationType.Season);
                    FillClassification(cboClassificationCooking, ClassificationType.Cooking);
                    FillClassification(cboClassificationMeterial, ClassificationType.Material);
                    FillClassification(cboClassificationKind, ClassificationType.FoodKind);
                    InitializeItems();
                    SetGridColumnWidth();
                    GetTotalSum();
                    wEditFlag = false;
                }
            }
        }

        static void FillClassification(ClassicComboBox combo, ClassificationType type)
        {
            List<ItemClassification> list = ItemClassificationManager.GetList((int)type) ?? new List<ItemClassification>();
            ItemClassification none = new ItemClassification();
            none.ItemClassificationID = 99;
            none.ItemClassificationName = "指定なし";
            list.Add(none);
            combo.Clear();
            combo.DataSource = list;
            combo.DisplayMember = "ItemClassificationName";
            combo.ValueMember = "ItemClassificationID";
        }

        /// <summary>一品献立ID：設定すると、その一品献立を読み込む（0 以下は空の一品献立）</summary>
        public int ItemMenuId
        {
            get { return itemMenuId; }
            set
            {
                itemMenuId = value;
                if (!isLoad)
                {
                    return;
                }
                InitializeItems();
                OneItemMenuMaster item = itemMenuId > 0 ? OneItemMenuMasterManager.GetItem(GroupCode, itemMenuId) : null;
                if (item == null)
                {
                    itemMenuId = -1;
                    itemMasterID = "";
                    lblId.Text = "0";
                }
                else
                {
                    FoodMenuPlannerItemService.FillFlexGrid(GroupCode, grdFoodList, true, false, 0, true, itemMenuId);
                    lblId.Text = itemMenuId.ToString();
                    itemMasterID = itemMenuId.ToString();
                    txtMenuName.Text = item.Name;
                    txtFurigana.Text = item.Furigana;
                    txtKeyword.Text = item.Keyword;
                    txtRecipe.Text = item.Recipe;
                    txtPretreatment.Text = item.Pretreatment;
                    mealMessage = item.Remarks ?? "";
                    if (item.ItemCreationDate > dtMenuDate.MinDate && item.ItemCreationDate < dtMenuDate.MaxDate)
                    {
                        dtMenuDate.Value = item.ItemCreationDate;
                    }
                    cboFoodKind.SelectedValue = item.FoodKindCode;
                    NoOfPersons = item.NoOfPersons > 0 ? item.NoOfPersons : 1;
                    cboScrappageFlg.SelectedIndex = item.WeightchangeFlag == 1 ? (item.ScrapFlag == 1 ? 2 : 3) : (item.ScrapFlag == 1 ? 0 : 1);
                    cboClassificationSeason.SelectedValue = item.ItemClassificationID1;
                    cboClassificationCooking.SelectedValue = item.ItemClassificationID2;
                    cboClassificationMeterial.SelectedValue = item.ItemClassificationID3;
                    cboClassificationKind.SelectedValue = item.ItemClassificationID4;
                    if (item.MajorDivisionID > 0)
                    {
                        cboMajorDivision.SelectedValue = item.MajorDivisionID;
                        FoodMenuPlannerItemService.FillCombo(cboMinorDivision, "MinorDivision", item.MajorDivisionID);
                        cboMinorDivision.SelectedValue = item.MinorDivisionID;
                    }
                    PhotoId = item.PhotoId;
                    ImageName = string.IsNullOrEmpty(item.ImageFileName) ? PathService.NoImagePath() : PathService.ImageRoot() + item.ImageFileName;
                }
                SetGridColumnWidth();
                GetTotalSum();
                wEditFlag = false;
            }
        }

        /// <summary>食品ID：設定すると、その食品を材料一覧の空いた行に加える</summary>
        public int FoodId
        {
            get { return foodId; }
            set
            {
                foodId = value;
                if (foodId <= 0 || !isLoad)
                {
                    return;
                }
                FoodIngredient food = FoodIngredientManager.GetItem(foodId);
                if (food == null)
                {
                    return;
                }
                OneItemMenuMeterialMaster material = new OneItemMenuMeterialMaster();
                material.FoodNumber = food.FoodNumber;
                material.IngredientName = food.FoodName;
                material.Allergy = food.Allergy;
                material.FoodID = foodId;
                int row = AddMaterial(material, grdFoodList.Row);
                grdFoodList.Row = row;
                grdFoodList.Col = 6;
                RefreshAfterMaterials();
            }
        }

        /// <summary>
        /// 材料の一覧：取得は材料一覧の食品の行、設定はその材料を空いた行に加える。
        /// </summary>
        public List<OneItemMenuMeterialMaster> ReturnOneItemMenuMeterialMaster
        {
            get
            {
                List<OneItemMenuMeterialMaster> list = new List<OneItemMenuMeterialMaster>();
                DataTable table = grdFoodList.DataSource as DataTable;
                if (table == null)
                {
                    return list;
                }
                foreach (DataRow dr in table.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted || Convert.ToString(dr["FoodNumber"]).Trim().Length == 0)
                    {
                        continue;
                    }
                    OneItemMenuMeterialMaster material = new OneItemMenuMeterialMaster();
                    material.OneItemMenuMaterialMasterID = NMService.ConvertToInt(Convert.ToString(dr["OneItemMenuMaterialMasterID"]));
                    material.OneItemMenuMasterID = itemMenuId > 0 ? itemMenuId : 0;
                    material.OrderNo = list.Count + 1;
                    material.FoodNumber = Convert.ToString(dr["FoodNumber"]).Trim();
                    material.IngredientName = GetNameAllergy(Convert.ToString(dr["FoodName"]));
                    material.QuantityConsumed = NMService.ConvertToDouble(Convert.ToString(dr["QuantityConsumed"]).Replace("g", "").Trim());
                    material.StandardUnitID = StandardUnitManager.GetId(GroupCode, Convert.ToString(dr["StandardQty"]).Trim(), Convert.ToString(dr["StandardUnit"]).Trim());
                    material.Parenthesis = Convert.ToString(dr["Parenthesis"]);
                    material.GroupName = Convert.ToString(dr["GroupName"]);
                    material.FoodID = NMService.ConvertToInt(Convert.ToString(dr["FoodId"]));
                    material.NoOfPersons = (int)noOfPersons;
                    list.Add(material);
                }
                return list;
            }
            set
            {
                if (value == null || !isLoad)
                {
                    return;
                }
                int row = grdFoodList.Row;
                foreach (OneItemMenuMeterialMaster material in value)
                {
                    row = AddMaterial(material, row) + 1;
                }
                RefreshAfterMaterials();
            }
        }

        /// <summary>
        /// Puts a material on the grid row at or after preferredRow whose food number is blank (a new
        /// row when there is none), keeps a blank row below the last material, and gives the grid row.
        /// </summary>
        private int AddMaterial(OneItemMenuMeterialMaster material, int preferredRow)
        {
            DataTable table = (DataTable)grdFoodList.DataSource;
            int index = Math.Max(0, preferredRow - grdFoodList.Rows.Fixed);
            while (index < table.Rows.Count && Convert.ToString(table.Rows[index]["FoodNumber"]).Trim().Length > 0)
            {
                index++;
            }
            if (index >= table.Rows.Count)
            {
                table.Rows.Add(table.NewRow());
            }
            table.Rows[index].ItemArray = FoodMenuPlannerDayService.MaterialRow(GroupCode, table, 0, itemMenuId > 0 ? itemMenuId : 0, 0, 0, material).ItemArray;
            if (index == table.Rows.Count - 1)
            {
                table.Rows.Add(table.NewRow());
            }
            table.AcceptChanges();
            return index + grdFoodList.Rows.Fixed;
        }

        private void RefreshAfterMaterials()
        {
            SetGridColumnWidth();
            bool editFlag = wEditFlag;
            wEditFlag = true;
            grdFoodList_AfterEdit(null, null);
            wEditFlag = editFlag;
            Change?.Invoke(true);
        }

        public string MenuName
        {
            get { return txtMenuName.Text; }
            set { txtMenuName.Text = value; }
        }

        public string Furigana
        {
            get { return txtFurigana.Text; }
            set { txtFurigana.Text = value; }
        }

        /// <summary>人数</summary>
        public double NoOfPersons
        {
            get { return noOfPersons; }
            set
            {
                noOfPersons = value;
                cboNoOfPersons.Text = ((int)value).ToString();
            }
        }

        /// <summary>画像のパス（null は変更なし）</summary>
        public string ImageName
        {
            get { return imageName.Length == 0 ? PathService.NoImageName() : imageName; }
            set
            {
                if (value != null)
                {
                    imageName = value;
                    if (imageName.Trim().Length > 0 && photoId == 0)
                    {
                        CtrlService.SetImage(picMenuImage, imageName, true);
                    }
                }
            }
        }

        /// <summary>写真ID（0 以下は画像なし）</summary>
        public int PhotoId
        {
            get { return photoId; }
            set
            {
                photoId = value;
                if (value > 0)
                {
                    CtrlService.SetImage(picMenuImage, photoId, true);
                }
                else
                {
                    CtrlService.SetImage(picMenuImage, PathService.NoImageName(), true);
                }
            }
        }

        /// <summary>保存した一品献立のID（文字列）</summary>
        public string ItemMasterID
        {
            get { return itemMasterID; }
            set { itemMasterID = value; }
        }

        /// <summary>食事の注意点（一品献立の備考）</summary>
        public string MealMessage
        {
            get { return mealMessage; }
            set { mealMessage = value ?? ""; }
        }

        /// <summary>施設コード</summary>
        public string GroupCode
        {
            get { return groupCode; }
            set { groupCode = value; }
        }
        #endregion

        #region 保存
        /// <summary>
        /// 一品献立を保存する。保存した一品献立のID、同じ名前の一品献立があるときは -1、入力が足りないときは -2。
        /// </summary>
        public int Save(string pGroupCode, int BalansGroupCode, int MokuhyoGroupCode)
        {
            grdFoodList.FinishEditing();
            if (txtMenuName.Text.Trim().Length == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2023", MessageType.Warning);
                return -2;
            }
            if (cboFoodKind.SelectedValue == null)
            {
                DisplayMessage.ShowDialogMessage(0, "I2006", MessageType.Warning);
                return -2;
            }
            List<OneItemMenuMeterialMaster> materials = ReturnOneItemMenuMeterialMaster;
            if (materials.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2045", MessageType.Information);
                return -2;
            }
            int foodKind = Convert.ToInt32(cboFoodKind.SelectedValue);
            int id = itemMenuId > 0 ? itemMenuId : 0;
            if (OneItemMenuMasterManager.GetCountByMenuName(pGroupCode, id, txtMenuName.Text.Trim(), foodKind) > 0)
            {
                return -1;
            }

            OneItemMenuMaster item = new OneItemMenuMaster();
            item.Name = txtMenuName.Text.Trim();
            item.Furigana = txtFurigana.Text;
            item.Keyword = txtKeyword.Text;
            item.Recipe = txtRecipe.Text;
            item.Pretreatment = txtPretreatment.Text;
            item.Remarks = mealMessage;
            item.ScrapFlag = scrapageRate;
            item.WeightchangeFlag = weightChangeRate;
            item.ItemCreationDate = dtMenuDate.Value.Date;
            item.FoodKindCode = foodKind;
            item.FoodKind = foodKind;
            item.NoOfPersons = (int)noOfPersons;
            item.ItemClassificationID1 = NMService.ConvertToInt(Convert.ToString(cboClassificationSeason.SelectedValue));
            item.ItemClassificationID2 = NMService.ConvertToInt(Convert.ToString(cboClassificationCooking.SelectedValue));
            item.ItemClassificationID3 = NMService.ConvertToInt(Convert.ToString(cboClassificationMeterial.SelectedValue));
            item.ItemClassificationID4 = NMService.ConvertToInt(Convert.ToString(cboClassificationKind.SelectedValue));
            item.MajorDivisionID = cboMajorDivision.SelectedValue != null ? Convert.ToInt32(cboMajorDivision.SelectedValue) : -1;
            item.MinorDivisionID = cboMinorDivision.SelectedValue != null ? Convert.ToInt32(cboMinorDivision.SelectedValue) : -1;
            item.PhotoId = photoId;
            item.ImageFileName = imageName.Length == 0 || imageName.IndexOf(PathService.NoImageName()) >= 0 ? "" : imageName.Replace(PathService.ImageRoot(), "").Trim();
            item.BalanceTargetCode = BalansGroupCode;
            item.FoodKbnGroupID = MokuhyoGroupCode;
            item.DisplayFlag = true;
            item.ObjOneItemMenuMeterialMaster = materials;
            FoodIngredientTomato total = FoodMenuPlannerDayService.Total(materials);
            item.Calorie = total.Calorie;
            item.Protein = total.Protein;
            item.Fat = total.Fat;
            item.Sugar = total.Carbohydrate;
            item.Salt = total.SaltSuitableQuantity;

            int savedId = id > 0 ? OneItemMenuMasterManager.Update(pGroupCode, id, item) : OneItemMenuMasterManager.Save(pGroupCode, item);
            if (savedId > 0)
            {
                itemMenuId = savedId;
                lblId.Text = savedId.ToString();
                wEditFlag = false;
            }
            return savedId;
        }

        /// <summary>材料を食品として保存できるか（献立名と材料があるか）</summary>
        public bool ItemFoodSaveChk()
        {
            grdFoodList.FinishEditing();
            if (txtMenuName.Text.Trim().Length == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2023", MessageType.Warning);
                return false;
            }
            if (ReturnOneItemMenuMeterialMaster.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2045", MessageType.Information);
                return false;
            }
            return true;
        }

        /// <summary>材料一覧に、count 件の食品を加えられるだけの空いた行を用意する</summary>
        public void GrdSet(int count)
        {
            DataTable table = grdFoodList.DataSource as DataTable;
            if (table == null)
            {
                return;
            }
            int blank = 0;
            foreach (DataRow dr in table.Rows)
            {
                if (Convert.ToString(dr["FoodNumber"]).Trim().Length == 0)
                {
                    blank++;
                }
            }
            for (; blank <= count; blank++)
            {
                table.Rows.Add(table.NewRow());
            }
            table.AcceptChanges();
        }
        #endregion

        #region 材料一覧
        /// <summary>列の幅と表示（CreateTable("ItemMenuData") の列）</summary>
        private void SetGridColumnWidth()
        {
            if (grdFoodList.Cols["QuantityConsumed"] == null)
            {
                return;
            }
            int width = grdFoodList.Width - (grdFoodList.Rows.Count > 18 ? 18 : 0);
            int[] percent = { 0, 0, 0, 0, 10, 30, 13, 10, 10, 5, 18 };
            for (int c = 0; c < grdFoodList.Cols.Count; c++)
            {
                Column col = grdFoodList.Cols[c];
                int p = c < percent.Length ? percent[c] : 0;
                col.Width = width * p / 100;
                col.Visible = p > 0;
            }
            grdFoodList.Cols[4].AllowEditing = false;
            grdFoodList.Cols[5].AllowEditing = false;
            grdFoodList.Cols["QuantityConsumed"].TextAlign = TextAlignEnum.RightCenter;
            grdFoodList.Cols["Parenthesis"].TextAlign = TextAlignEnum.CenterCenter;
            grdFoodList.Cols["StandardQty"].AllowEditing = NMService.isSunitDsp;
            grdFoodList.Cols["StandardUnit"].AllowEditing = NMService.isSunitDsp;
        }

        /// <summary>括弧欄で選べる印：現在行の下に括弧の途中・終わりがなければ終わりの印</summary>
        private void SetParanthesis()
        {
            for (int i = grdFoodList.Row + 1; i < grdFoodList.Rows.Count - 1; i++)
            {
                string mark = Convert.ToString(grdFoodList[i, "Parenthesis"]);
                if (mark.Trim().Length == 0 || mark == paranthesisCont)
                {
                    grdFoodList.Cols["Parenthesis"].ComboList = paranthesisEnd;
                }
            }
        }

        /// <summary>現在行が括弧の中なら I2048 を表示して true</summary>
        private bool IsExistParanthesis()
        {
            string mark = Convert.ToString(grdFoodList[grdFoodList.Row, "Parenthesis"]);
            if (mark == paranthesisStart || mark == paranthesisCont || mark == paranthesisEnd)
            {
                DisplayMessage.ShowDialogMessage(0, "I2048", MessageType.Information);
                return true;
            }
            return false;
        }

        /// <summary>食品の行に表示順（1から）を振る</summary>
        private void DispOrder()
        {
            DataTable table = grdFoodList.DataSource as DataTable;
            if (table == null)
            {
                return;
            }
            int order = 1;
            foreach (DataRow dr in table.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && Convert.ToString(dr["FoodNumber"]).Trim().Length > 0)
                {
                    dr["Order"] = order++;
                }
            }
        }

        /// <summary>基準量を選んだ：その基準量の単位を選択肢にし、単位を空にする</summary>
        private void PerUnitCloseUp()
        {
            if (grdFoodList.Cols[grdFoodList.Col].Name != "StandardQty" || qtyVal == null)
            {
                return;
            }
            string qty = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, "StandardQty")).Trim();
            string units = "";
            foreach (DataRow dr in qtyVal.Rows)
            {
                if (dr["PerUnit"].ToString().Trim() == qty)
                {
                    units = units + dr["DisplayUnit"] + " |";
                }
            }
            grdFoodList.SetData(grdFoodList.Row, "StandardUnit", "");
            grdFoodList.Cols["StandardUnit"].ComboList = units;
        }

        /// <summary>単位を選んだ：基準量と単位に当たる重量を使用量にする</summary>
        private void PerQuantityCloseUp()
        {
            if (grdFoodList.Cols[grdFoodList.Col].Name != "StandardUnit" || qtyVal == null)
            {
                return;
            }
            string qty = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, "StandardQty")).Trim();
            string unit = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, "StandardUnit")).Trim();
            foreach (DataRow dr in qtyVal.Rows)
            {
                if (dr["PerUnit"].ToString().Trim() == qty && dr["DisplayUnit"].ToString().Trim() == unit)
                {
                    grdFoodList.SetData(grdFoodList.Row, "QuantityConsumed", NMService.RoundValues(dr["StandardQuantity"].ToString()));
                    break;
                }
            }
        }

        /// <summary>栄養価の充足率（3行目）を、合計（1行目）と目標（2行目）から求める</summary>
        private void calculateSum()
        {
            for (int c = 1; c < grdMealNutrient.Cols.Count && grdMealNutrient.Rows.Count > 3; c++)
            {
                double total = NMService.ConvertToDouble(Convert.ToString(grdMealNutrient.GetData(1, c)));
                double target = NMService.ConvertToDouble(Convert.ToString(grdMealNutrient.GetData(2, c)));
                if (grdMealNutrient.GetData(1, c) != null)
                {
                    grdMealNutrient.SetData(3, c, FoodMenuPlannerItemService.ProcessGridTotals(target, total));
                }
            }
        }
        #endregion
    }
}
