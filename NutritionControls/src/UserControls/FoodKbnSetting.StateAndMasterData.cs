using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 食品群設定：loading the page, the category list (食品区分) and the group target grids.
    /// </summary>
    public partial class FoodKbnSetting : UserControl
    {
        #region 変数
        /// <summary>食品群分類（grdFoodKindKbnMaster の行の順）</summary>
        List<FoodKbnGroupMaster> FoodKbnGroupMasterList = new List<FoodKbnGroupMaster>();
        bool editSettingFlg1;
        bool editSettingFlg2;
        bool editSettingFlg3;
        MenuItem Currentcheck = new MenuItem();
        bool isLoad;
        string groupCode = NMService.isGroupId;
        #endregion

        public FoodKbnSetting()
        {
            InitializeComponent();
        }

        /// <summary>施設コード</summary>
        public string GroupCode
        {
            get { return groupCode; }
            set { groupCode = value; }
        }

        /// <summary>true で画面を読み込み直す（食品区分、食品の区分設定、食品群目標）</summary>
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
                FillGridFoodKbnMaster();
                FillComboFoodKbn();
                FillGridFoodKbnData();
                List<FoodKbnGroupMaster> groups = FoodKbnGroupMasterManager.GetList(DBService.GetGroupId());
                for (int i = 1; i <= 20; i++)
                {
                    grdSet(i, FoodIngredientManager.GetFoodKbnGroupList(i), FoodKbnMokuhyoManager.GetList(DBService.GetGroupId(), i));
                    SetKbnName(i, groups);
                }
            }
        }

        /// <summary>一括設定のコンボに食品区分の名前を入れる（先頭は空欄：区分なし）</summary>
        private void FillComboFoodKbn()
        {
            cboUFoodKbn.Clear();
            cboUFoodKbn.Items.Add("");
            foreach (FoodKbnMaster kbn in KbnMsterDataGet())
            {
                cboUFoodKbn.Items.Add(kbn.FoodKbnName);
            }
        }

        /// <summary>食品区分の一覧（grdFoodKbnMaster の名前のある行）。新しい名前には空いている ID を振る。</summary>
        private List<FoodKbnMaster> KbnMsterDataGet()
        {
            List<FoodKbnMaster> list = new List<FoodKbnMaster>();
            int maxId = 0;
            for (int i = 1; i < grdFoodKbnMaster.Rows.Count; i++)
            {
                maxId = Math.Max(maxId, NMService.ConvertToInt(Convert.ToString(grdFoodKbnMaster.GetData(i, "FoodKbnID"))));
            }
            for (int i = 1; i < grdFoodKbnMaster.Rows.Count; i++)
            {
                string name = Convert.ToString(grdFoodKbnMaster.GetData(i, "FoodKbnName")).Trim();
                if (name.Length == 0)
                {
                    continue;
                }
                int id = NMService.ConvertToInt(Convert.ToString(grdFoodKbnMaster.GetData(i, "FoodKbnID")));
                if (id <= 0)
                {
                    id = ++maxId;
                    grdFoodKbnMaster.SetData(i, "FoodKbnID", id);
                }
                FoodKbnMaster kbn = new FoodKbnMaster();
                kbn.FoodKbnMasterID = id;
                kbn.FoodKbnName = name;
                kbn.SortID = list.Count + 1;
                list.Add(kbn);
            }
            return list;
        }

        /// <summary>食品群目標のグリッド groupNo に、その群の食品区分と目標を表示する</summary>
        private void grdSet(int groupNo, List<FoodKbnGroupData> kbnList, List<FoodKbnMokuhyo> mokuhyoList)
        {
            C1FlexGrid grid = GroupGrid(groupNo);
            grid.Rows.Count = 1;
            grid.Rows.Count = Math.Max(39, (kbnList?.Count ?? 0) + 1);
            int row = 1;
            foreach (FoodKbnGroupData kbn in kbnList ?? new List<FoodKbnGroupData>())
            {
                grid.SetData(row, 0, kbn.FoodKbnId);
                grid.SetData(row, 1, kbn.FoodKbnName);
                FoodKbnMokuhyo mokuhyo = mokuhyoList?.Find(m => m.FoodKbnId == kbn.FoodKbnId);
                if (mokuhyo != null)
                {
                    grid.SetData(row, 2, mokuhyo.Mokuhyo);
                }
                row++;
            }
        }

        /// <summary>食品群目標の見出し groupNo に食品群分類の名前を表示する</summary>
        private void SetKbnName(int groupNo, List<FoodKbnGroupMaster> groups)
        {
            FoodKbnGroupMaster group = groups?.Find(g => g.FoodKbnGroupId == groupNo);
            Label label = (Label)pnlBord.Controls.Find("lblName" + groupNo.ToString("00"), true)[0];
            label.Text = group != null ? group.FoodKbnGroupName : "";
        }

        private C1FlexGrid GroupGrid(int groupNo)
        {
            return (C1FlexGrid)pnlBord.Controls.Find("grdGroup" + groupNo.ToString("00"), true)[0];
        }

        #region Event
        /// <summary>食品区分の登録</summary>
        private void btnRegistMaster_Click(object sender, EventArgs e)
        {
            grdFoodKbnMaster.FinishEditing();
            if (!DisplayMessage.ShowDialogMessage(0, "C3024", MessageType.Question))
            {
                return;
            }
            if (FoodKbnMasterManager.Save(GroupCode, KbnMsterDataGet()))
            {
                DisplayMessage.ShowDialogMessage(0, "I2022", MessageType.Information);
                FillGridFoodKbnMaster();
                FillComboFoodKbn();
                FillGridFoodKbnData();
                return;
            }
            DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Information);
        }

        /// <summary>食品区分の入力を取り消す</summary>
        private void btnResetMaster_Click(object sender, EventArgs e)
        {
            FillGridFoodKbnMaster();
        }

        /// <summary>食品をすべて選択する</summary>
        private void btnSelectMenuAll_Click(object sender, EventArgs e)
        {
            SelectFoods(true);
        }

        /// <summary>食品の選択を解除する</summary>
        private void btnUnSelectMenuAll_Click(object sender, EventArgs e)
        {
            SelectFoods(false);
        }

        private void SelectFoods(bool selected)
        {
            for (int i = 1; i < grdFoodKbnSetting.Rows.Count; i++)
            {
                grdFoodKbnSetting.Rows[i].Selected = selected && Convert.ToString(grdFoodKbnSetting.GetData(i, "FoodNumber")).Length > 0;
            }
        }

        private void cboSFoodGroup_Click(object sender, EventArgs e)
        {
        }

        /// <summary>食品群で食品を絞り込む</summary>
        private void cboSFoodGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad)
            {
                FillGridFoodKbnData();
            }
        }

        /// <summary>食品区分の一覧の右クリックメニュー（削除・移動）</summary>
        private void grdFoodUnitMaster_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            ContextMenu menu = new ContextMenu();
            foreach (string text in new[] { "削除", "上へ移動", "下へ移動", "先頭へ移動", "最後尾へ移動" })
            {
                menu.MenuItems.Add(text, new EventHandler(popupFoodKbnMaster));
            }
            Currentcheck = menu.MenuItems[0];
            grdFoodKbnMaster.ContextMenu = menu;
        }

        private void grdFoodUnitSetting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>食品の区分を書き換えた行を登録の対象にする</summary>
        private void grdFoodUnitSetting_AfterEdit(object sender, RowColEventArgs e)
        {
            grdFoodKbnSetting.SetData(e.Row, "Check", "1");
            editSettingFlg1 = true;
            editSettingFlg2 = true;
            editSettingFlg3 = true;
        }
        #endregion
    }
}
