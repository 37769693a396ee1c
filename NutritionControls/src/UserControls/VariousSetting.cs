using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 各種設定：表示の設定（目安量・ナビ・下処理・係数の表示、検索件数の上限）、時間帯の名称、食種、目安単位、
    /// 献立の分類（料理種・食材種・調理法・旬）を一覧で入力・変更し、ページごとの「登録」で保存する。
    /// 一覧で名称を空にした行は削除する。
    /// </summary>
    public partial class VariousSetting : UserControl
    {
        private bool isLoad;

        public VariousSetting()
        {
            InitializeComponent();
            cboClassType.Items.Add(new ComboItem((int)ClassificationType.FoodKind, "料理種"));
            cboClassType.Items.Add(new ComboItem((int)ClassificationType.Material, "食材種"));
            cboClassType.Items.Add(new ComboItem((int)ClassificationType.Cooking, "調理法"));
            cboClassType.Items.Add(new ComboItem((int)ClassificationType.Season, "旬"));
        }

        /// <summary>true で全てのページを読み直す</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (!value) return;
                Basic basic = BasicManager.GetBasic();
                chkSunitDsp.Checked = basic.SunitDsp;
                chkNaviDsp.Checked = basic.NaviDsp;
                chkPretreatmentDsp.Checked = basic.PretreatmentDsp;
                chkKeisuDsp.Checked = basic.KeisuDsp;
                txtSchMax.Text = basic.SchMax.ToString();
                ShowTimeZones();
                ShowFoodKinds();
                ShowStandardUnits();
                if (cboClassType.SelectedIndex == 0) ShowClassifications(); else cboClassType.SelectedIndex = 0;
            }
        }

        /// <summary>目安単位を変更したか</summary>
        public bool MeyasuFlg { get; set; }

        /// <summary>食種を変更したか</summary>
        public bool SyokusyuFlg { get; set; }

        private static void Done(bool ok)
        {
            DisplayMessage.ShowDialogMessage(0, ok ? "I2000" : "I2001", ok ? MessageType.Information : MessageType.Error);
        }

        #region 表示設定

        private void btnBasicRegist_Click(object sender, EventArgs e)
        {
            if (!NMService.IsNumeric(txtSchMax.Text) || NMService.ConvertToInt(txtSchMax.Text) <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2006", MessageType.Information);
                return;
            }
            if (!DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            Basic basic = BasicManager.GetBasic();
            basic.SunitDsp = chkSunitDsp.Checked;
            basic.NaviDsp = chkNaviDsp.Checked;
            basic.PretreatmentDsp = chkPretreatmentDsp.Checked;
            basic.KeisuDsp = chkKeisuDsp.Checked;
            basic.SchMax = NMService.ConvertToInt(txtSchMax.Text);
            bool ok = BasicManager.Update(basic);
            if (ok)
            {
                NMService.isSunitDsp = basic.SunitDsp;
                NMService.isNaviDsp = basic.NaviDsp;
                NMService.isPretreatmentDsp = basic.PretreatmentDsp;
                NMService.isKeisuDsp = basic.KeisuDsp;
                NMService.SearchMax = basic.SchMax;
            }
            Done(ok);
        }

        #endregion

        #region 時間帯

        private void ShowTimeZones()
        {
            DataTable table = GridTable.Create("TimeID", typeof(int), "TimeName", typeof(string));
            foreach (TimeZoneMaster zone in TimeZoneManager.GetList())
            {
                table.Rows.Add(zone.TimeID, zone.TimeName);
            }
            GridTable.Bind(grdTimeZone, table, 0);
        }

        private void btnTimeZoneRegist_Click(object sender, EventArgs e)
        {
            DataTable table = grdTimeZone.DataSource as DataTable;
            if (table == null || !DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            List<TimeZoneMaster> zones = new List<TimeZoneMaster>();
            foreach (DataRow row in table.Rows)
            {
                zones.Add(new TimeZoneMaster { TimeID = GridTable.Int(row, "TimeID"), TimeName = GridTable.Text(row, "TimeName") });
            }
            bool ok = TimeZoneManager.Add(zones);
            if (ok) NMService.isTimeZone = zones;
            Done(ok);
            ShowTimeZones();
        }

        #endregion

        #region 食種

        private void ShowFoodKinds()
        {
            DataTable table = GridTable.Create("FoodKindID", typeof(int), "FoodKindCode", typeof(int), "FoodKindName", typeof(string), "Explanation", typeof(string));
            foreach (FoodKindMaster kind in FoodKindMasterManager.GetList())
            {
                table.Rows.Add(kind.FoodKindID, kind.FoodKindCode, kind.FoodKindName, kind.Explanation);
            }
            GridTable.Bind(grdFoodKind, table, 10);
        }

        /// <summary>食種を追加・変更・削除する。献立で使われている食種は削除しない</summary>
        private void btnFoodKindRegist_Click(object sender, EventArgs e)
        {
            DataTable table = grdFoodKind.DataSource as DataTable;
            if (table == null || !DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            bool ok = true;
            bool inUse = false;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                FoodKindMaster kind = new FoodKindMaster
                {
                    FoodKindID = GridTable.Int(row, "FoodKindID"),
                    FoodKindCode = GridTable.Int(row, "FoodKindCode"),
                    FoodKindName = GridTable.Text(row, "FoodKindName"),
                    Explanation = GridTable.Text(row, "Explanation"),
                    SortID = i + 1,
                };
                if (kind.FoodKindID <= 0)
                {
                    if (kind.FoodKindName.Length > 0) ok &= FoodKindMasterManager.Insert(NMService.isGroupId, kind);
                }
                else if (row.RowState == DataRowState.Modified && kind.FoodKindName.Length == 0)
                {
                    if (OneMealMenuMasterManager.SearchFoodKindCode(NMService.isGroupId, kind.FoodKindCode)
                        || OneDayMenuDataManager.SearchFoodKindCode(NMService.isGroupId, kind.FoodKindCode))
                    {
                        inUse = true;
                        continue;
                    }
                    ok &= FoodKindMasterManager.Delete(kind.FoodKindID);
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    ok &= FoodKindMasterManager.Update(kind);
                }
            }
            if (inUse) DisplayMessage.ShowDialogMessage(0, "I3057", MessageType.Information);
            SyokusyuFlg = true;
            Done(ok);
            ShowFoodKinds();
        }

        #endregion

        #region 目安単位

        private void ShowStandardUnits()
        {
            DataTable table = GridTable.Create("StandardUnitID", typeof(int), "PerUnit", typeof(string), "DisplayUnit", typeof(string));
            foreach (StandardUnit unit in StandardUnitManager.GetList(NMService.isGroupId) ?? new List<StandardUnit>())
            {
                table.Rows.Add(unit.StandardUnitID, unit.PerUnit, unit.DisplayUnit);
            }
            GridTable.Bind(grdStandardUnit, table, 10);
        }

        /// <summary>目安単位を追加・変更・削除する。目安分量の画面は次に開くとき読み直す</summary>
        private void btnStandardUnitRegist_Click(object sender, EventArgs e)
        {
            DataTable table = grdStandardUnit.DataSource as DataTable;
            if (table == null || !DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            bool ok = true;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                StandardUnit unit = new StandardUnit
                {
                    StandardUnitID = GridTable.Int(row, "StandardUnitID"),
                    PerUnit = GridTable.Text(row, "PerUnit"),
                    DisplayUnit = GridTable.Text(row, "DisplayUnit"),
                    SortID = i + 1,
                };
                if (unit.StandardUnitID <= 0)
                {
                    if (unit.DisplayUnit.Length > 0) ok &= StandardUnitManager.Insert(NMService.isGroupId, unit);
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    ok &= unit.DisplayUnit.Length == 0 ? StandardUnitManager.Delete(NMService.isGroupId, unit.StandardUnitID)
                        : StandardUnitManager.Update(NMService.isGroupId, unit);
                }
            }
            MeyasuFlg = true;
            NMService.isFoodSettingChanged = true;
            Done(ok);
            ShowStandardUnits();
        }

        #endregion

        #region 献立分類

        private void ShowClassifications()
        {
            DataTable table = GridTable.Create("ItemClassificationID", typeof(int), "ItemClassificationName", typeof(string));
            foreach (ItemClassification item in ItemClassificationManager.GetList(ComboItem.Selected(cboClassType)) ?? new List<ItemClassification>())
            {
                table.Rows.Add(item.ItemClassificationID, item.ItemClassificationName);
            }
            GridTable.Bind(grdClassification, table, 10);
        }

        private void cboClassType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad) ShowClassifications();
        }

        /// <summary>選んだ種類の分類を追加・変更・削除する</summary>
        private void btnClassificationRegist_Click(object sender, EventArgs e)
        {
            DataTable table = grdClassification.DataSource as DataTable;
            if (table == null || !DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            int type = ComboItem.Selected(cboClassType);
            bool ok = true;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                ItemClassification item = new ItemClassification
                {
                    ItemClassificationID = GridTable.Int(row, "ItemClassificationID"),
                    ItemClassificationName = GridTable.Text(row, "ItemClassificationName"),
                    ItemClassificationType = type,
                    SortID = i + 1,
                };
                if (item.ItemClassificationID <= 0)
                {
                    if (item.ItemClassificationName.Length > 0) ok &= ItemClassificationManager.InsertItem(item);
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    ok &= item.ItemClassificationName.Length == 0 ? ItemClassificationManager.DeleteItem(item.ItemClassificationID, type)
                        : ItemClassificationManager.UpdateItem(item);
                }
            }
            Done(ok);
            ShowClassifications();
        }

        #endregion
    }
}
