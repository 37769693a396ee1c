using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NutritionService.BObject;
using NutritionService.BLogic;
using GrapeCity.Win.Input.Interop;
using C1.Win.C1FlexGrid;
using System.Data;

namespace NutritionSearchForm
{
    public partial class NutritionSearch : Form
    {
        /// <summary>
        /// Column indexes here must match the order of the columns in the day-menu data source.
        /// Captions 6 to 9 come from NMService.isTimeZone, so it needs at least four entries.
        /// </summary>
        private void SetStyleDayMenu()
        {
            grdDayMenu.Cols[0].Caption = "一日献立ID";
            grdDayMenu.Cols[1].Caption = "";
            grdDayMenu.Cols[2].Caption = "年月日";
            grdDayMenu.Cols[3].Caption = "食種コード";
            grdDayMenu.Cols[4].Caption = "食種";
            grdDayMenu.Cols[5].Caption = "献立名";
            grdDayMenu.Cols[6].Caption = NMService.isTimeZone[0].TimeName;
            grdDayMenu.Cols[7].Caption = NMService.isTimeZone[1].TimeName;
            grdDayMenu.Cols[8].Caption = NMService.isTimeZone[2].TimeName;
            grdDayMenu.Cols[9].Caption = NMService.isTimeZone[3].TimeName;
            // Columns 0 and 3 hold codes the user should not see. Their width is 0 here, and they
            // are also hidden below.
            grdDayMenu.Cols[0].Width = 0;
            grdDayMenu.Cols[1].Width = 20;
            grdDayMenu.Cols[2].Width = 80;
            grdDayMenu.Cols[3].Width = 0;
            grdDayMenu.Cols[4].Width = 90;
            grdDayMenu.Cols[5].Width = 110;
            grdDayMenu.Cols[6].Width = 110;
            grdDayMenu.Cols[7].Width = 110;
            grdDayMenu.Cols[8].Width = 110;
            grdDayMenu.Cols[9].Width = 105;
            grdDayMenu.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[8].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[9].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[0].Visible = false;

            // With the allergy option off, the marker column is hidden. The menu and time-zone
            // columns are widened to use the freed space.
            if (!OptionService.blOption[Convert.ToInt32(OptionType.Allergy)])
            {
                grdDayMenu.Cols[1].Width = 0;
                grdDayMenu.Cols[1].Visible = false;
                grdDayMenu.Cols[5].Width = 114;
                grdDayMenu.Cols[6].Width = 114;
                grdDayMenu.Cols[7].Width = 114;
                grdDayMenu.Cols[8].Width = 114;
                grdDayMenu.Cols[9].Width = 112;
            }

            grdDayMenu.Cols[3].Visible = false;
            // Row 0 is the fixed header row and takes the shared "StyleOneDay" style.
            grdDayMenu.Rows[0].Style = grdDayMenu.Styles["StyleOneDay"];
        }
        /// <summary>
        /// 一週献立グリッド設定
        /// </summary>
        private void FillOneWeekMenuGrid(bool rFlgDay)
        {
            // The flag is set before the query. Any later call returns here until something clears
            // changeFlgWeek.
            if (changeFlgWeek)
                return;
            // The caller passes false when the week tab should not be filled on this call.
            if (!rFlgDay)
                return;

            changeFlgWeek = true;

            int i;
            List<WeekMenuMaster> vWeekMenuMaster_list = new List<WeekMenuMaster>();

            // An empty period bound defaults to MinValue or MaxValue, so that side of the range is
            // left open.
            DateTime vDateFrom = DateTime.MinValue;
            DateTime vDateTo = DateTime.MaxValue;
            // A masked date box shows "_" for unfilled positions. Only a fully typed date is
            // parsed; a partial date is treated as empty.
            if (weekDateFrom.Text != null &&
                 weekDateFrom.Text.Trim().IndexOf("_") < 0)
                vDateFrom = Convert.ToDateTime(weekDateFrom.Text);
            if (weekDateTo.Text != null &&
                 weekDateTo.Text.Trim().IndexOf("_") < 0)
                vDateTo = Convert.ToDateTime(weekDateTo.Text);

            // An empty name is passed as an empty string, not null.
            string vName = txtWeekGroupName.Text.Trim();
            vWeekMenuMaster_list = WeekMenuMasterManager.GetListDetail(
                                                                        GroupCode,
                                                                        vDateFrom,
                                                                        vDateTo,
                                                                        vName
                                                                      );

            // The column order (ID, date, name) is what SetStyleWeekMenu addresses by index 0, 1
            // and 2.
            DataTable dt = new DataTable();

            DataColumn dt_OneDayMenuID = new DataColumn("OneDayMenuID", System.Type.GetType("System.Int32"));
            dt_OneDayMenuID.Caption = "OneDayMenuID";
            dt_OneDayMenuID.Caption = "一日献立ID";
            dt.Columns.Add(dt_OneDayMenuID);

            DataColumn dt_MenuDate = new DataColumn("MenuDate", System.Type.GetType("System.DateTime"));
            dt_MenuDate.Caption = "MenuDate";
            dt_MenuDate.Caption = "年月日";
            dt.Columns.Add(dt_MenuDate);

            DataColumn dt_MenuName = new DataColumn("MenuName", System.Type.GetType("System.String"));
            dt_MenuName.Caption = "MenuName";
            dt_MenuName.Caption = "グループ名";
            dt.Columns.Add(dt_MenuName);

            // A null result from GetListDetail leaves the table with no data rows. It is then
            // padded like an empty result.
            if (vWeekMenuMaster_list != null)
            {
                for (i = 0; i < vWeekMenuMaster_list.Count; i++)
                {
                    DataRow dr_row = dt.NewRow();
                    dr_row["OneDayMenuID"] = vWeekMenuMaster_list[i].WeekMenuMasterGroupID;
                    dr_row["MenuDate"] = vWeekMenuMaster_list[i].AddDate;
                    dr_row["MenuName"] = vWeekMenuMaster_list[i].WeekName;
                    dt.Rows.Add(dr_row);
                }
            }
            // The grid always shows at least 25 rows. Short results are padded with blank rows
            // whose cells are DBNull. For example, 3 matches give 22 blank rows.
            if (dt.Rows.Count > 25)
                grdWeekGroupMenu.DataSource = dt;
            else
            {
                j = dt.Rows.Count;
                while (j < 25)
                {
                    DataRow dr_row = dt.NewRow();
                    dt.Rows.Add(dr_row);
                    j++;
                }
                grdWeekGroupMenu.DataSource = dt;
            }
            // Styling runs after DataSource is set, because binding regenerates the grid columns.
            this.SetStyleWeekMenu();
        }

        private void SetStyleWeekMenu()
        {
            // Width 0 and Visible false keep the group ID bound for lookups without showing it.
            grdWeekGroupMenu.Cols[0].Caption = "一日献立ID";
            grdWeekGroupMenu.Cols[1].Caption = "年月日";
            grdWeekGroupMenu.Cols[2].Caption = "献立グループ名";
            grdWeekGroupMenu.Cols[0].Width = 0;
            grdWeekGroupMenu.Cols[1].Width = 110;
            grdWeekGroupMenu.Cols[2].Width = 775;
            grdWeekGroupMenu.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdWeekGroupMenu.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdWeekGroupMenu.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdWeekGroupMenu.Cols[0].Visible = false;
            // This uses the header style defined on grdDayMenu, so both grids share one header
            // look.
            grdWeekGroupMenu.Rows[0].Style = grdDayMenu.Styles["StyleOneDay"];
        }

        /// <summary>
        /// 単品グリッド設定
        /// </summary>
        private void FillItemMenuGrid(bool rFlgItem)
        {
            // Same one-shot guard as the week grid. The flag is set before searching, so a failing
            // query still leaves it set.
            if (changeFlgItem)
                return;
            if (!rFlgItem)
                return;

            changeFlgItem = true;

            OneItemMenuMaster vOneItemMenuMaster = new OneItemMenuMaster();

            // The calorie filter is the combo's position, not a calorie amount. GetList must
            // interpret the index.
            vOneItemMenuMaster.Calorie = cmbItemCal.SelectedIndex;
            // Blank text boxes become null so the search skips that criterion instead of matching
            // an empty string.
            if (edName.Text.Trim().Length != 0)
                vOneItemMenuMaster.Name = edName.Text.Trim();
            else
                vOneItemMenuMaster.Name = null;
            // A combo's filter is set only when it has items. Otherwise the property keeps its
            // default from the new OneItemMenuMaster.
            if (cmbMajorDiv.Items.Count != 0)
                vOneItemMenuMaster.MajorDivisionID = Convert.ToInt32(cmbMajorDiv.SelectedItem.Value);
            if (edKeyWord1.Text.Trim().Length != 0)
                vOneItemMenuMaster.MajorDivKW = edKeyWord1.Text.Trim();
            else
                vOneItemMenuMaster.MajorDivKW = null;
            if (edKeyWord2.Text.Trim().Length != 0)
                vOneItemMenuMaster.MinorDivKW = edKeyWord2.Text.Trim();
            else
                vOneItemMenuMaster.MinorDivKW = null;
            vOneItemMenuMaster.CompanyKW = null;
            if (cmbMinorDiv.Items.Count != 0)
                vOneItemMenuMaster.MinorDivisionID = Convert.ToInt32(cmbMinorDiv.SelectedItem.Value);
            if (cmbFoodKind.Items.Count != 0)
                vOneItemMenuMaster.FoodKind = Convert.ToInt32(cmbFoodKind.SelectedItem.Value);
            if (cmbCompany.Items.Count != 0)
                vOneItemMenuMaster.CompanyID = Convert.ToInt32(cmbCompany.SelectedItem.Value);
            if (cmbSeason.Items.Count != 0)
                vOneItemMenuMaster.ItemClassificationID1 = Convert.ToInt32(cmbSeason.SelectedItem.Value);
            if (cmbKind.Items.Count != 0)
                vOneItemMenuMaster.ItemClassificationID4 = Convert.ToInt32(cmbKind.SelectedItem.Value);
            if (cmbMaterial.Items.Count != 0)
                vOneItemMenuMaster.ItemClassificationID3 = Convert.ToInt32(cmbMaterial.SelectedItem.Value);
            if (cmbCook.Items.Count != 0)
                vOneItemMenuMaster.ItemClassificationID2 = Convert.ToInt32(cmbCook.SelectedItem.Value);
            // A date bound is set only when the masked box contains no "_". Otherwise the bound
            // stays at its default.
            if (itemDateFrom.Text.IndexOf("_") < 0)
                vOneItemMenuMaster.DateFrom = (DateTime)itemDateFrom.Value;
            if (itemDateTo.Text.IndexOf("_") < 0)
                vOneItemMenuMaster.DateTo = (DateTime)itemDateTo.Value;

            // The column names are the Japanese grid headers. Rows are filled by position, so
            // dr_row[0] to dr_row[8] must stay in this order.
            DataTable dt = new DataTable();

            DataColumn dt_OneItemMenuMasterID = new DataColumn("OneItemMenuMasterID");
            dt.Columns.Add(dt_OneItemMenuMasterID);
            DataColumn dt_Allergy = new DataColumn(" ");
            dt.Columns.Add(dt_Allergy);
            DataColumn dt_Name = new DataColumn("名称");
            dt.Columns.Add(dt_Name);
            DataColumn dt_FoodKindName = new DataColumn("食種");
            dt.Columns.Add(dt_FoodKindName);
            DataColumn dt_Calorie = new DataColumn("熱量");
            dt.Columns.Add(dt_Calorie);
            DataColumn dt_Protein = new DataColumn("蛋白質");
            dt.Columns.Add(dt_Protein);
            DataColumn dt_Fat = new DataColumn("脂質");
            dt.Columns.Add(dt_Fat);
            DataColumn dt_Sugar = new DataColumn("炭水化物");
            dt.Columns.Add(dt_Sugar);
            DataColumn dt_Salt = new DataColumn("食塩");
            dt.Columns.Add(dt_Salt);

            int iCount = 0;

            List<OneItemMenuMaster> OneItemMenuMaster_list = new List<OneItemMenuMaster>();
            List<OneItemMenuMaster> OneItemMenuMaster2_list = new List<OneItemMenuMaster>();
            // The third argument selects the query variant. Variant 2 is fetched only when variant
            // 1 returns null.
            OneItemMenuMaster_list = OneItemMenuMasterManager.GetList(GroupCode, vOneItemMenuMaster, 1);
            if (OneItemMenuMaster_list != null)
            {
                iCount = OneItemMenuMaster_list.Count;
                // When the combined count exceeds NMService.SearchMax, no rows are added. E4017 is
                // shown instead, and the grid shows only blank padding rows.
                if (iCount <= NMService.SearchMax)
                {
                    if (OneItemMenuMaster2_list != null)
                        iCount += OneItemMenuMaster2_list.Count;
                    if (iCount <= NMService.SearchMax)
                    {
                        for (int i = 0; i < OneItemMenuMaster_list.Count; i++)
                        {
                            DataRow dr_row = dt.NewRow();
                            dr_row[0] = OneItemMenuMaster_list[i].OneItemMasterID;
                            // Any positive Allergy value shows a "●" marker. Zero or negative
                            // values leave the cell empty.
                            if (OneItemMenuMaster_list[i].Allergy > 0)
                                dr_row[1] = "●";
                            else
                                dr_row[1] = "";
                            dr_row[2] = OneItemMenuMaster_list[i].Name;
                            dr_row[3] = OneItemMenuMaster_list[i].FoodKindName;
                            // Energy is rounded to whole units. Protein, fat, carbohydrate and
                            // salt are rounded to one decimal place.
                            dr_row[4] = ToHalfAdjust(OneItemMenuMaster_list[i].Calorie, 0);
                            dr_row[5] = ToHalfAdjust(OneItemMenuMaster_list[i].Protein, 1);
                            dr_row[6] = ToHalfAdjust(OneItemMenuMaster_list[i].Fat, 1);
                            dr_row[7] = ToHalfAdjust(OneItemMenuMaster_list[i].Sugar, 1);
                            dr_row[8] = ToHalfAdjust(OneItemMenuMaster_list[i].Salt, 1);
                            dt.Rows.Add(dr_row);
                        }
                        if (OneItemMenuMaster2_list != null)
                        {
                            for (int i2 = 0; i2 < OneItemMenuMaster2_list.Count; i2++)
                            {
                                DataRow dr_row = dt.NewRow();
                                dr_row[0] = OneItemMenuMaster2_list[i2].OneItemMasterID;
                                if (OneItemMenuMaster2_list[i2].Allergy > 0)
                                    dr_row[1] = "●";
                                else
                                    dr_row[1] = "";
                                dr_row[2] = OneItemMenuMaster2_list[i2].Name;
                                dr_row[3] = OneItemMenuMaster2_list[i2].FoodKindName;
                                dr_row[4] = ToHalfAdjust(OneItemMenuMaster2_list[i2].Calorie, 0);
                                dr_row[5] = ToHalfAdjust(OneItemMenuMaster2_list[i2].Protein, 1);
                                dr_row[6] = ToHalfAdjust(OneItemMenuMaster2_list[i2].Fat, 1);
                                dr_row[7] = ToHalfAdjust(OneItemMenuMaster2_list[i2].Sugar, 1);
                                dr_row[8] = ToHalfAdjust(OneItemMenuMaster2_list[i2].Salt, 1);
                                dt.Rows.Add(dr_row);
                            }
                        }
                    }
                    else
                    {
                        // ItemMsg lets a caller suppress the over-limit dialog for a single
                        // search.
                        if (ItemMsg)
                            DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.OKOnly, "");
                    }
                }
                else
                {
                    if (ItemMsg)
                        DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.OKOnly, "");
                }
            }
            else
            {
                OneItemMenuMaster2_list = OneItemMenuMasterManager.GetList(GroupCode, vOneItemMenuMaster, 2);
                if (OneItemMenuMaster2_list != null)
                    iCount += OneItemMenuMaster2_list.Count;
                if (OneItemMenuMaster2_list != null)
                {
                    if (iCount <= NMService.SearchMax)
                    {
                        for (int i2 = 0; i2 < OneItemMenuMaster2_list.Count; i2++)
                        {
                            DataRow dr_row = dt.NewRow();
                            dr_row[0] = OneItemMenuMaster2_list[i2].OneItemMasterID;
                            if (OneItemMenuMaster2_list[i2].Allergy > 0)
                                dr_row[1] = "●";
                            else
                                dr_row[1] = "";
                            dr_row[2] = OneItemMenuMaster2_list[i2].Name;
                            dr_row[3] = OneItemMenuMaster2_list[i2].FoodKindName;
                            dr_row[4] = ToHalfAdjust(OneItemMenuMaster2_list[i2].Calorie, 0);
                            dr_row[5] = ToHalfAdjust(OneItemMenuMaster2_list[i2].Protein, 1);
                            dr_row[6] = ToHalfAdjust(OneItemMenuMaster2_list[i2].Fat, 1);
                            dr_row[7] = ToHalfAdjust(OneItemMenuMaster2_list[i2].Sugar, 1);
                            dr_row[8] = ToHalfAdjust(OneItemMenuMaster2_list[i2].Salt, 1);
                            dt.Rows.Add(dr_row);
                        }
                    }
                    else
                    {
                        if (ItemMsg)
                            DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.OKOnly, "");
                    }
                }
            }

            // ItemMsg is reset after every search, so a suppressed message is suppressed only
            // once.
            ItemMsg = true;

            // The grid always shows at least 35 rows, padded the same way as the week grid.
            if (dt.Rows.Count > 35)
                grdItemMenu.DataSource = dt;
            else
            {
                for (int i = dt.Rows.Count; i < 35; i++)
                {
                    DataRow dr_row = dt.NewRow();
                    dt.Rows.Add(dr_row);
                }
                grdItemMenu.DataSource = dt;
            }

            // Column 0 carries OneItemMasterID for row lookups and is never shown.
            grdItemMenu.Cols[0].Visible = false;
            // The layout is reapplied after every bind, because setting DataSource rebuilds the
            // columns.
            if (OptionService.blOption[Convert.ToInt32(OptionType.Allergy)])
            {
                grdItemMenu.Cols[1].Width = 20;
                grdItemMenu.Cols[8].Width = 90;
            }
            else
            {
                // Hiding the 20-pixel allergy column moves that width to salt: 90 + 20 = 110, so
                // the total grid width stays the same.
                grdItemMenu.Cols[1].Width = 0;
                grdItemMenu.Cols[1].Visible = false;
                grdItemMenu.Cols[8].Width = 110;
            }
            grdItemMenu.Cols[2].Width = 149;
            grdItemMenu.Cols[3].Width = 100;
            grdItemMenu.Cols[4].Width = 100;
            grdItemMenu.Cols[5].Width = 100;
            grdItemMenu.Cols[6].Width = 100;
            grdItemMenu.Cols[7].Width = 100;
        }
    }
}
