/*
 * Static helpers for a menu search screen: query and grid-filling calls are handed to a
 * SearchControlDL, while grid headers and the calorie combo are set up here. Each data call
 * creates its own SearchControlDL in a using block, forwards every argument unchanged and disposes
 * it before returning, so no connection state is shared between calls. The search conditions
 * (SearchData or OneItemMenuMaster) come back to the caller, which can pass them into the matching
 * Fill method to load a C1FlexGrid.
 */
using System.Windows.Forms;
using GrapeCity.Win.Input.Interop;
using NutritionSearchForm.Properties;
using NutritionService.BObject;
using NutritionService.Common;
using NutritionService.DataAccessObject.DA;
using NutritionService.DataAccessObject.Oracle.DA;
using C1.Win.C1FlexGrid;
using NutritionService.Services;
using NutritionService.Classes;

namespace NutritionSearchForm
{
    class SearchControl
    {
        public string GroupCode
        {
            // The getter reads NMService.isGroupId fresh on every access.
            get { return NMService.isGroupId; }
            set { groupCode = value; }
        }
        //グループコード
        private string groupCode = NMService.isGroupId;


        /// <summary>
        /// セット全体の条件セット
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <param name="rDateFrom">期間(指定日より)</param>
        /// <param name="rDateTo">期間(指定日まで)</param>
        /// <param name="cmbFoodKind">食種</param>
        /// <param name="txtMenuName">献立名</param>
        public static SearchData GetSearchData(string GroupCode, Date rDateFrom, Date rDateTo, Combo cmbFoodKind, TextBox txtMenuName)
        {
            // The data layer object lives only for this call and is disposed even if the query
            // throws.
            using (SearchControlDL dl = new SearchControlDL())
            {
                // The controls themselves are passed, not their values, so reading dates, the
                // food-kind selection and the menu name happens inside the data layer.
                return dl.GetSearchData(GroupCode, rDateFrom, rDateTo, cmbFoodKind, txtMenuName);
            }
        }

        /// <summary>
        /// 料理の条件セット
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="cmbItemCal">カロリー数</param>
        /// <param name="edName">料理名称</param>
        /// <param name="cmbMajorDiv">料理大分類</param>
        /// <param name="edKeyWord1">キーワード１</param>
        /// <param name="edKeyWord2">キーワード２</param>
        /// <param name="cmbMinorDiv">料理中分類</param>
        /// <param name="cmbCompany">業社</param>
        /// <param name="cmbSeason">季節</param>
        /// <param name="cmbKind">料理種</param>
        /// <param name="cmbMaterial">材料</param>
        /// <param name="cmbCook">調理法</param>
        /// <param name="itemDateFrom">作成日時開始</param>
        /// <param name="itemDateTo">作成日時終了</param>
        public static OneItemMenuMaster GetSearchData(string pGroupCode, Combo cmbItemCal, Edit edName, Combo cmbMajorDiv, Edit edKeyWord1, Edit edKeyWord2, Combo cmbMinorDiv, Combo cmbCompany, Combo cmbSeason, Combo cmbKind, Combo cmbMaterial, Combo cmbCook, Date itemDateFrom, Date itemDateTo)
        {
            // This overload differs from the one above only by its parameter list and return type,
            // which here holds dish conditions rather than whole-day menu conditions.
            using (SearchControlDL dl = new SearchControlDL())
            {
                return dl.GetSearchData(pGroupCode, cmbItemCal, edName, cmbMajorDiv, edKeyWord1, edKeyWord2, cmbMinorDiv, cmbCompany, cmbSeason, cmbKind, cmbMaterial, cmbCook, itemDateFrom, itemDateTo);
            }
        }



        /// <summary>
        /// 献立一覧グリッドスタイル用メソッド
        /// </summary>
        /// <param name="grdDayMenu">スタイルを設定したいグリッド</param>
        public static void SetStyleDayMenu(C1FlexGrid grdDayMenu)
        {
            #region ヘッダの情報を設定する
            // The grid must already have at least nine columns (indexes 0 to 8) and a row 0, or
            // these indexers will fail.
            grdDayMenu.Cols[0].Caption = "一日献立ID";
            grdDayMenu.Cols[1].Caption = "年月日";
            grdDayMenu.Cols[2].Caption = "食種コード";
            grdDayMenu.Cols[3].Caption = "食種";
            grdDayMenu.Cols[4].Caption = "献立名";
            grdDayMenu.Cols[5].Caption = "朝食";
            grdDayMenu.Cols[6].Caption = "昼食";
            grdDayMenu.Cols[7].Caption = "夕食";
            grdDayMenu.Cols[8].Caption = "間食";
            #endregion

            #region 列幅設定
            // Columns 0 and 2 get width 0 and are also hidden below, so the ID and food-kind code
            // stay in the grid for lookups without being shown.
            grdDayMenu.Cols[0].Width = 0;
            grdDayMenu.Cols[1].Width = 80;
            grdDayMenu.Cols[2].Width = 0;
            grdDayMenu.Cols[3].Width = 90;
            grdDayMenu.Cols[4].Width = 110;
            grdDayMenu.Cols[5].Width = 110;
            grdDayMenu.Cols[6].Width = 110;
            grdDayMenu.Cols[7].Width = 110;
            grdDayMenu.Cols[8].Width = 105;
            #endregion

            #region ヘッダの位置を設定する
            // Header alignment is set for columns 1 to 8 only, since column 0 is never displayed.
            grdDayMenu.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[8].TextAlignFixed = TextAlignEnum.CenterCenter;
            #endregion

            #region ヘッダ表示列を非表示にする
            grdDayMenu.Cols[0].Visible = false;
            grdDayMenu.Cols[2].Visible = false;
            #endregion

            // Row 0 is restyled with the grid's named style "StyleOneDay", which must already be
            // defined on the grid.
            grdDayMenu.Rows[0].Style = grdDayMenu.Styles["StyleOneDay"];
        }

        /// <summary>
        /// カロリーコンボボックスを作成
        /// </summary>
        public static void FillItemComboCal(Combo cmbItemCal)
        {
            // Returning once more than two items exist keeps repeated calls from adding the ranges
            // twice. For example, a combo holding one blank item gets nine items on the first
            // call, and a second call sees 9 > 2 and stops.
            if (cmbItemCal.Items.Count > 2)
            {
                return;
            }

            //料理検索 カロリーコンボボックス
            cmbItemCal.Items.Insert(1,"50カロリー以下");
            cmbItemCal.Items.Insert(2, "51-100カロリー");
            cmbItemCal.Items.Insert(3, "101-150カロリー");
            cmbItemCal.Items.Insert(4, "151-200カロリー");
            cmbItemCal.Items.Insert(5, "201-250カロリー");
            cmbItemCal.Items.Insert(6, "251-300カロリー");
            cmbItemCal.Items.Insert(7, "301-350カロリー");
            cmbItemCal.Items.Insert(8, "350カロリー以上");
        }

        /// <summary>
        /// 献立一覧グリッド作成メソッド
        /// </summary>
        /// <param name="grdMealMenu">作成したいグリッド</param>
        public static void FillMealMenuGrid(string pGroupCode, C1FlexGrid grdMealMenu, SearchData rSearchData)
        {
            // The grid is filled in place by the data layer, and nothing is returned.
            using (SearchControlDL dl = new SearchControlDL())
            {
                dl.FillMealMenuGrid(pGroupCode, grdMealMenu, rSearchData);
            }
        }

        /// <summary>
        /// 一日献立一覧グリッド作成メソッド
        /// </summary>
        /// <param name="grdDayMenu">作成したいグリッド</param>
        public static void FillDayMenuGrid(string pGroupCode, C1FlexGrid grdDayMenu, SearchData rSearchData)
        {
            // This follows the same pattern as FillMealMenuGrid, but the data layer loads the
            // one-day menu list instead.
            using (SearchControlDL dl = new SearchControlDL())
            {
                dl.FillDayMenuGrid(pGroupCode, grdDayMenu, rSearchData);
            }
        }

        /// <summary>
        /// 料理一覧グリッド作成メソッド
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="grdItemMenu">料理一覧グリッド</param>
        public static void FillItemMenuGrid(string pGroupCode, C1FlexGrid grdItemMenu, OneItemMenuMaster SearchOIM)
        {
            // SearchOIM carries the dish conditions that the overload returning OneItemMenuMaster
            // builds.
            using (SearchControlDL dl = new SearchControlDL())
            {
                dl.FillItemMenuGrid(pGroupCode, grdItemMenu, SearchOIM);
            }
        }
    }
}
