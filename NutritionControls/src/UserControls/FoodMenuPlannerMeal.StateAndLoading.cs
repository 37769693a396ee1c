using C1.Win.C1FlexGrid;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 一食献立：the meal being edited, its events to the host, and loading it.
    /// </summary>
    public partial class FoodMenuPlannerMeal : UserControl
    {
        #region 列と印
        // 材料一覧（grdFoodList）の列
        const int grdNumber = 3;
        const int grdName = 4;
        const int grdQuantity = 5;
        const int grdstandardqty = 6;
        const int grdstandardqty1 = 7;
        const int grdParethisis = 8;
        const int grdGroup = 9;

        /// <summary>材料一覧で料理の見出し行を示す印</summary>
        public const string oneItemMenuNameStar = FoodMenuPlannerMealService.oneItemMenuNameStar;
        /// <summary>台帳に登録済みの料理を示す印</summary>
        const string oneItemMenuNameDot = FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT;
        #endregion

        #region イベント
        public delegate void ChangeEventHandler(bool value);
        public delegate void GridAfterEditEventHandler(C1FlexGrid Grid);
        public delegate void GridItemMasterClickedEventHandler();
        public delegate void GridItemMasterItemSelectedEventHandler(List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList);
        public delegate void GridItemMenuMaterialSelectedEventHandler(string FoodNumber, double Quantity, int FoodId, string FoodName);
        public delegate void PictureClickedEventHandler();
        public delegate void DisplayMenuEventHandler(string value);

        /// <summary>入力が変わった</summary>
        public event ChangeEventHandler Change;
        /// <summary>材料一覧が変わった</summary>
        public event GridAfterEditEventHandler GridAfterEdit;
        /// <summary>空の行がクリックされた（食品の検索）</summary>
        public event GridItemMasterClickedEventHandler GridItemMasterClicked;
        /// <summary>料理が選ばれた（その料理の一人分の材料）</summary>
        public event GridItemMasterItemSelectedEventHandler GridItemMasterItemSelected;
        /// <summary>材料がダブルクリックされた（一人分の使用量）</summary>
        public event GridItemMenuMaterialSelectedEventHandler GridItemMenuMaterialSelected;
        /// <summary>画像ボタンが押された</summary>
        public event PictureClickedEventHandler PictureClicked;
        /// <summary>表示する栄養価の画面（"Item"、"Meal"）</summary>
        public event DisplayMenuEventHandler DisplayMenu;
        #endregion

        #region 変数
        OneMealMenuMaster oneMealMenuMaster;
        List<OneItemMenuMeterialMaster> returnOneItemMenuMeterialMaster;
        int scrapFlag = 2;
        int weightChangeFlag = 2;
        DataTable qtyVal;
        MenuItem checkAby;
        MenuItem Currentcheck = new MenuItem();
        bool wFoodEditFlag;
        bool wMenuEditFlag;
        bool isLoad;
        int photoId;
        #endregion

        #region プロパティ
        /// <summary>true で画面を初期化する（食種の選択肢を読み込み、一食献立 MealMenuMasterID を表示する）</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (isLoad)
                {
                    if (cboNoOfPersons.Items.Count == 0)
                    {
                        for (int i = NMService.minNoOfPersons; i <= NMService.maxNoOfPersons; i++)
                        {
                            if (i != 0 && i != -1)
                            {
                                cboNoOfPersons.Items.Add(i.ToString());
                            }
                        }
                    }
                    grdMealNutrient.SetData(1, 0, "合計");
                    grdMealNutrient.SetData(2, 0, "目標");
                    grdMealNutrient.SetData(3, 0, "充足率");
                    LoadFoodKindList(GroupCode);
                    MealMenuMasterID = oneMealMenuMasterID;
                }
            }
        }

        /// <summary>一食献立ID：設定すると、その一食献立を読み込む（0 以下は空の一食献立）</summary>
        public int MealMenuMasterID
        {
            get { return oneMealMenuMasterID; }
            set
            {
                oneMealMenuMasterID = value;
                if (!isLoad)
                {
                    return;
                }
                GridClear = true;
                OneMealMenuMaster master = value > 0 ? OneMealMenuMasterManager.GetItem(GroupCode, value, true) : null;
                if (master == null)
                {
                    oneMealMenuMasterID = -1;
                    return;
                }
                oneMealMenuMaster = master;
                lblId.Text = value.ToString();
                txtMenuName.Text = master.MenuName;
                if (master.MenuDate > dtMenuDate.MinDate && master.MenuDate < dtMenuDate.MaxDate)
                {
                    dtMenuDate.Value = master.MenuDate;
                }
                cboFoodKind.SelectedValue = master.FoodKindCode;
                NoOfPersons = master.NoOfPersons > 0 ? master.NoOfPersons : 1;
                cboScrappageFlg.SelectedIndex = master.WeightchangeFlag == 1 ? (master.ScrappageFlag == 1 ? 2 : 3) : (master.ScrappageFlag == 1 ? 0 : 1);
                PhotoId = master.PhotoId;
                ImagePath = string.IsNullOrEmpty(master.ImageFileName) ? PathService.NoImagePath() : PathService.ImageRoot() + master.ImageFileName;

                int menuRow = 1, foodRow = 1;
                foreach (OneItemMenuData dish in master.ObjOneItemMenuData ?? new List<OneItemMenuData>())
                {
                    OneItemMenuMaster item = dish.OneItemMenuMasterItem;
                    if (item == null)
                    {
                        continue;
                    }
                    if (menuRow >= grdMenuList.Rows.Count - 1)
                    {
                        grdMenuList.Rows.Count = menuRow + 2;
                    }
                    grdMenuList.SetData(menuRow, "MenuDataId", dish.ItemMenuID);
                    grdMenuList.SetData(menuRow, "ID", item.OneItemMasterID);
                    grdMenuList.SetData(menuRow, "Name", item.Name);
                    grdMenuList.SetData(menuRow, "Status", item.DisplayFlag ? oneItemMenuNameDot : "");
                    grdMenuList.SetData(menuRow, "Recipe", item.Recipe ?? "");
                    menuRow++;

                    foodRow = SetDishRows(foodRow, dish.ItemMenuID, item) + 1;
                }
                GridSetting(grdMenuList, 2);
                GridSetting(grdFoodList, 1);
                grdMealNutrient.SetData(2, 1, master.CalorieTargetRate);
                grdMealNutrient.SetData(2, 2, master.ProteinTargetRate);
                grdMealNutrient.SetData(2, 3, master.FatTargetRate);
                grdMealNutrient.SetData(2, 4, master.SugarTargetRate);
                grdMealNutrient.SetData(2, 5, master.SaltTargetRate);
                FoodMenuPlannerMealService.ShowIngredients(grdFoodList, grdMealNutrient, 0);
                calculateSum();
                wFoodEditFlag = false;
                wMenuEditFlag = false;
            }
        }

        /// <summary>Writes a dish header row at row, its materials below it and a blank row; gives the blank row.</summary>
        private int SetDishRows(int row, int menuDataId, OneItemMenuMaster item)
        {
            EnsureFoodRows(row + 1);
            grdFoodList.SetData(row, "MenuDataId", menuDataId);
            grdFoodList.SetData(row, "ID", item.OneItemMasterID);
            grdFoodList.SetData(row, grdNumber, oneItemMenuNameStar);
            grdFoodList.SetData(row, grdName, item.Name);
            grdFoodList.Rows[row].Style = grdFoodList.Styles["ItemRowStyle"];
            foreach (OneItemMenuMeterialMaster material in item.ObjOneItemMenuMeterialMaster ?? new List<OneItemMenuMeterialMaster>())
            {
                row++;
                EnsureFoodRows(row + 1);
                grdFoodList.SetData(row, 0, material.FoodID > 0 ? material.FoodID : FoodIngredientManager.GetFoodId(material.FoodNumber));
                grdFoodList.SetData(row, "ID", "0");
                grdFoodList.SetData(row, grdNumber, material.FoodNumber);
                string name = material.IngredientName ?? "";
                grdFoodList.SetData(row, grdName, material.Allergy > 0 && OptionService.blOption[(int)OptionType.Allergy] ? "◆" + name : name);
                grdFoodList.SetData(row, grdQuantity, NMService.RoundValues(material.QuantityConsumed.ToString()));
                if (material.StandardUnitID > 0 && NMService.isSunitDsp)
                {
                    StandardUnit unit = StandardUnitManager.GetItem(GroupCode, material.StandardUnitID);
                    if (unit != null)
                    {
                        grdFoodList.SetData(row, grdstandardqty, unit.PerUnit);
                        grdFoodList.SetData(row, grdstandardqty1, unit.DisplayUnit);
                    }
                }
                grdFoodList.SetData(row, grdParethisis, material.Parenthesis ?? "");
                grdFoodList.SetData(row, grdGroup, material.GroupName ?? "");
            }
            return row + 1;
        }

        private void EnsureFoodRows(int row)
        {
            if (row >= grdFoodList.Rows.Count)
            {
                grdFoodList.Rows.Count = row + 1;
            }
        }

        /// <summary>true で献立一覧・材料一覧・栄養価・入力欄を空にする</summary>
        public bool GridClear
        {
            get { return false; }
            set
            {
                if (!value)
                {
                    return;
                }
                ClearGrid(grdFoodList, 0);
                ClearGrid(grdMenuList, 1);
                ClearGrid(grdMealNutrient, 3);
                ClearGrid(grdItemNutrient, 4);
                ClearGrid(grdFoodNutrient, 2);
                GridSetting(grdMenuList, 2);
                oneMealMenuMaster = null;
                lblId.Text = "0";
                txtMenuName.Text = "";
                dtMenuDate.Value = DateTime.Now.Date;
                cboScrappageFlg.SelectedIndex = 1;
                NoOfPersons = 1;
                PhotoId = 0;
                ImagePath = PathService.NoImagePath();
                nowItemMenuID = -1;
                wFoodEditFlag = false;
                wMenuEditFlag = false;
            }
        }

        /// <summary>一品献立ID：設定すると、その一品献立を料理として献立の最後に加える</summary>
        public int ItemMasterID
        {
            get { return oneItemMenuMasterID; }
            set
            {
                oneItemMenuMasterID = value;
                OneItemMenuMaster item = value > 0 ? OneItemMenuMasterManager.GetItem(GroupCode, value) : null;
                if (item == null)
                {
                    return;
                }
                int row = 1;
                while (row < grdMenuList.Rows.Count && Convert.ToString(grdMenuList.GetData(row, "Name")).Trim().Length > 0)
                {
                    row++;
                }
                if (row >= grdMenuList.Rows.Count - 1)
                {
                    grdMenuList.Rows.Count = row + 2;
                }
                grdMenuList.SetData(row, "ID", item.OneItemMasterID);
                grdMenuList.SetData(row, "Name", item.Name);
                grdMenuList.SetData(row, "Status", item.DisplayFlag ? oneItemMenuNameDot : "");
                grdMenuList.SetData(row, "Recipe", item.Recipe ?? "");
                grdMenuList.Row = row;
                AfterEdit();
                GridSetting(grdMenuList, 2);
                FoodMenuPlannerMealService.ShowIngredients(grdFoodList, grdMealNutrient, 0);
                calculateSum();
                Change?.Invoke(true);
            }
        }

        /// <summary>食品ID：設定すると、その食品を選択中の料理に加える</summary>
        public int FoodId
        {
            get { return foodId; }
            set
            {
                foodId = value;
                if (foodId > 0 && isLoad)
                {
                    GrdItemMasterAddRow(foodId);
                    FoodMenuPlannerMealService.ShowIngredients(grdFoodList, grdMealNutrient, 0);
                    calculateSum();
                    Change?.Invoke(true);
                }
            }
        }

        /// <summary>廃棄率の扱い（1：廃棄分を除く）。設定すると栄養価を計算し直す。</summary>
        public int ScrapageRate
        {
            get { return scrapFlag; }
            set
            {
                scrapFlag = value;
                if (isLoad)
                {
                    FoodMenuPlannerMealService.ShowIngredients(grdFoodList, grdMealNutrient, 0);
                    calculateSum();
                }
            }
        }

        /// <summary>画像のパス（null は変更なし）</summary>
        public string ImagePath
        {
            get { return imagefile.Length == 0 ? PathService.NoImageName() : imagefile; }
            set
            {
                if (value != null)
                {
                    imagefile = value;
                    if (imagefile.Trim().Length > 0 && photoId == 0)
                    {
                        CtrlService.SetImage(picMenuImage, imagefile, true);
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

        public string MenuName
        {
            get { return txtMenuName.Text; }
            set { txtMenuName.Text = value; }
        }

        /// <summary>読み込んだ（保存する）一食献立</summary>
        public OneMealMenuMaster MealMenuMaster
        {
            get { return oneMealMenuMaster; }
            set { oneMealMenuMaster = value; }
        }

        /// <summary>施設コード</summary>
        public string GroupCode
        {
            get { return groupCode; }
            set { groupCode = value; }
        }
        #endregion
    }
}
