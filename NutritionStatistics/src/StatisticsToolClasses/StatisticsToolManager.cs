/*
 * Manages menu nutrition statistics: it reads menu data for the IDs in ListMenuID and can write
 * the results into named sheets of an open Excel workbook. Pf_Total has two overloads. The first
 * only calls Sf_GetMenuData and then Sf_SetMenuData. The second also binds the worksheet fields by
 * tab name, picks the output sheets for the search type, loads the data, formats the chosen
 * sheets, releases the worksheet COM references and saves the book. Both overloads need a
 * non-empty ID list and empty their working lists before returning true, so callers set ListMenuID
 * and the other properties before each run.
 */
using NutritionSearchForm;
using NutritionService;
using NutritionService.BObject;
using NutritionService.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using NutritionControls;

namespace NutritionStatistics.StatisticsToolClasses
{
    /// <summary>
    /// 献立統計ツールの集計と出力を管理するクラス
    /// </summary>
    public partial class StatisticsToolManager : IDisposable
    {
        #region メソッド

        #region "定数"
        /// <summary>
        /// Status codes for the Sf_ helpers; Pf_Total compares helper results only against pc_NG to
        /// decide whether to stop.
        /// </summary>
        public const int pc_OK = 1;                         // 正常終了
        public const int pc_NG = -1;                        // 異常終了
        public const int pc_CANCEL = 0;                     // キャンセル
        public const long pc_MaxSyukeiRowCount = 2000;      // 集計用シートの最大行数

        int serchKbn = 0;                                   //検索区分（検索オプションで駆動検索した場合1 それ以外0）

        /// <summary>
        /// Tab names used as keys in rBook.Worksheets[...] by Sf_OpenOutputFile, so the workbook
        /// passed to Pf_Total needs sheets whose names match these strings exactly.
        /// </summary>
        private const string pc_一日栄養成分統計グラフ = "一日栄養成分統計グラフ";
        private const string pc_栄養成分統計グラフ = "栄養成分統計グラフ";
        private const string pc_食品群別摂取量グラフ = "食品群別摂取量対比グラフ";
        private const string pc_食品群別使用量集計表 = "食品群別使用量集計表";
        private const string pc_食品群別栄養量集計表 = "食品群別栄養量表";
        private const string pc_食品群別荷重平均成分表 = "食品群別荷重平均成分表";
        private const string pc_献立一覧表 = "献立表";
        private const string pc_一日献立一覧表 = "献立表(一日)";
        private const string pc_一食献立一覧表 = "献立表(一食)";
        private const string pc_献立毎栄養成分集計表 = "献立栄養成分集計表";
        private const string pc_食品毎栄養成分詳細表 = "栄養成分詳細表";
        private const string pc_一日食品毎栄養成分詳細表 = "栄養成分詳細表(一日)";
        private const string pc_一食食品毎栄養成分詳細表 = "栄養成分詳細表(一食)";
        private const string pc_一品食品毎栄養成分詳細表 = "栄養成分詳細表(一品)";
        private const string pc_食品別使用量集計表 = "食品別使用量集計表";
        private const string pc_一食指定食品集計表 = "一食毎人数指定食品集計表";
        private const string pc_一日一食指定食品集計表 = "一食毎人数指定食品集計表(一日)";
        private const string pc_一食一食指定食品集計表 = "一食毎人数指定食品集計表(一食)";
        private const string pc_一品指定食品集計表 = "一品毎人数指定食品集計表";
        private const string pc_一日一品指定食品集計表 = "一品毎人数指定食品集計表(一日)";
        private const string pc_一食一品指定食品集計表 = "一品毎人数指定食品集計表(一食)";
        private const string pc_一品一品指定食品集計表 = "一品毎人数指定食品集計表(一品)";
        #endregion "定数"

        #region "Excelオブジェクト変数"

        /// <summary>
        /// COM references bound by Sf_OpenOutputFile and released by Sf_DisposeOutputFile, so they
        /// are meant for use only between those two calls within one workbook-writing Pf_Total run.
        /// </summary>
        Excel.Worksheet pv_栄養成分統計グラフ;
        Excel.Worksheet pv_一日栄養成分統計グラフ;
        Excel.Worksheet pv_食品群別荷重平均成分表;
        Excel.Worksheet pv_食品群別栄養量集計表;
        Excel.Worksheet pv_食品群別使用量集計表;
        Excel.Worksheet pv_食品群別摂取量グラフ;
        Excel.Worksheet pv_食品別使用量集計表;
        Excel.Worksheet pv_献立毎栄養成分集計表;
        Excel.Worksheet pv_食品毎栄養成分詳細表;
        Excel.Worksheet pv_一日食品毎栄養成分詳細表;
        Excel.Worksheet pv_一食食品毎栄養成分詳細表;
        Excel.Worksheet pv_一品食品毎栄養成分詳細表;
        Excel.Worksheet pv_献立一覧表;
        Excel.Worksheet pv_一日献立一覧表;
        Excel.Worksheet pv_一食献立一覧表;
        Excel.Worksheet pv_一食指定食品集計表;
        Excel.Worksheet pv_一日一食指定食品集計表;
        Excel.Worksheet pv_一食一食指定食品集計表;
        Excel.Worksheet pv_一品指定食品集計表;
        Excel.Worksheet pv_一日一品指定食品集計表;
        Excel.Worksheet pv_一食一品指定食品集計表;
        Excel.Worksheet pv_一品一品指定食品集計表;

        #endregion "Excelオブジェクト変数"

        /// <summary>
        /// 一品献立名の印
        /// </summary>
        private const string oneItemMenuNameStar = "★";

        #region プロパティ
        /// <summary>
        /// DataSetのリスト型
        /// </summary>
        private List<DataSet> ds;

        /// <summary>
        /// OneDayMenuDataのリスト型
        /// </summary>
        private List<OneDayMenuData> listDayMenuData;

        /// <summary>
        /// OneMealMenuMasterのリスト型
        /// </summary>
        private List<OneMealMenuMaster> listMealMenuMaster;

        /// <summary>
        /// DataTableのリスト型
        /// </summary>
        private List<DataTable> dataTable;

        /// <summary>
        /// OneItemMenuMasterのリスト型
        /// </summary>
        private List<OneItemMenuMaster> listItemMenuMaster;

        /// <summary>
        /// スクラップ区分
        /// </summary>
        private bool scrappage;

        /// <summary>
        /// 荷重を取得するか区別する
        /// </summary>
        private bool weightChange;

        /// <summary>
        /// 所要量の対象者が指定されているか
        /// </summary>
        private int balanceTargetCode;

        /// <summary>
        /// 推奨量の対象者
        /// </summary>
        private int foodKbnTagetCode;

        /// <summary>
        /// 削除フラグを指定する。
        /// </summary>
        private int DelFlg;

        /// <summary>
        /// オブジェクトが既に破棄されたか否かを示す
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Plain pass-through to the backing date field; these accessors do not check that
        /// StartDate is on or before ToDate.
        /// </summary>
        public DateTime StartDate
        {
            get { return m_開始年月日; }
            set { m_開始年月日 = value; }
        }

        public DateTime ToDate
        {
            get { return m_終了年月日; }
            set { m_終了年月日 = value; }
        }

        /// <summary>
        /// 食品一覧
        /// </summary>
        public List<FoodIngredient> PrFoodList
        {
            get { return m_食品一覧; }
            set { m_食品一覧 = value; }
        }

        /// <summary>
        /// 食品
        /// </summary>
        public List<PrItemMenuData> PrItem
        {
            get { return m_一品表; }
            set { m_一品表 = value; }
        }

        /// <summary>
        /// 献立
        /// </summary>
        public List<PrMenuData> PrMenu
        {
            get { return m_献立表; }
            set { m_献立表 = value; }
        }

        /// <summary>
        /// 食品グループ計のアミノ酸プロパティ
        /// </summary>
        public FoodIngredientAmino AminoAll
        {
            get { return m_IngredientAmino_All; }
            set { m_IngredientAmino_All = value; }
        }

        /// <summary>
        /// 食品グループ計の脂肪酸プロパティ
        /// </summary>
        public FoodIngredientFatty FattyAll
        {
            get { return m_IngredientFatty_All; }
            set { m_IngredientFatty_All = value; }
        }

        /// <summary>
        /// 食品グループ計のトコフェロールプロパティ
        /// </summary>
        public FoodIngredientTomato TomatoAll
        {
            get { return m_IngredientTomato_All; }
            set { m_IngredientTomato_All = value; }
        }

        /// <summary>
        /// 食品グループ計のデータ
        /// </summary>
        public FoodIngredientCar CarAll
        {
            get { return m_IngredientCar_All; }
            set { m_IngredientCar_All = value; }
        }

        /// <summary>
        /// 献立の栄養集計
        /// </summary>
        public List<PrFoodKbnData> MenuEiyouData
        {
            get { return m_献立栄養; }
            set { m_献立栄養 = value; }
        }

        /// <summary>
        /// 食品群使用量
        /// </summary>
        public List<PrFoodKbnDataAll> FoodKbnWeight
        {
            get { return m_食品群使用量; }
            set { m_食品群使用量 = value; }
        }

        /// <summary>
        /// 食品群データ
        /// </summary>
        public List<PrFoodKbnData> FoodKbnData
        {
            get { return m_食品群; }
            set { m_食品群 = value; }
        }

        /// <summary>
        /// 食品群別集計(栄養)
        /// </summary>
        public PrFoodKbnData FoodKbnDataAll
        {
            get { return m_食品群All; }
            set { m_食品群All = value; }
        }

        /// <summary>
        /// 検索区分を取得または設定する
        /// </summary>
        public int SerchKbn
        {
            get { return serchKbn; }
            set { serchKbn = value; }
        }

        /// <summary>
        /// 所要量の対象者
        /// </summary>
        public int BalanceTargetCode
        {
            get { return balanceTargetCode; }
            set { balanceTargetCode = value; }
        }

        /// <summary>
        /// 推奨量の対象者を取得する
        /// </summary>
        public int FoodKbnTagetCode
        {
            get { return foodKbnTagetCode; }
            set { foodKbnTagetCode = value; }
        }

        /// <summary>
        /// 栄養管理機能で利用するグループコード
        /// </summary>
        public string GroupCode
        {
            // The shown Pf_Total overloads take their group code as the pGroupCode parameter and
            // do not read this property.
            get { return groupCode; }
            set { groupCode = value; }
        }

        /// <summary>
        /// スクラップ区分を取得する
        /// </summary>
        public bool Scrappage
        {
            get { return scrappage; }
            set { scrappage = value; }
        }

        /// <summary>
        /// 荷重を取得するか区別する
        /// </summary>
        public bool WeightChange
        {
            get { return weightChange; }
            set { weightChange = value; }
        }


        /// <summary>
        /// MENU_IDSのの配列型
        /// </summary>
        public List<int> ListMenuID
        {
            get { return listMenuID; }
            set
            {
                listMenuID = value;
                // A null assignment is replaced by an empty list, so Pf_Total's Count check
                // returns false rather than throwing on a null list.
                if (listMenuID == null)
                {
                    listMenuID = new List<int>();
                }
            } 
        }

        /// <summary>
        /// 統計情報を計算する。
        /// </summary>
        /// <returns>結果</returns>
        public bool Pf_Total(string pGroupCode, SearchType rSearchType, int SettingKbnp)
        {
            // 最初に、入力パラメーターをチェックします。
            if (this.listMenuID.Count == 0)
            {
                // An empty ID list ends the call before the calendar is changed or any data is
                // fetched, so the class state stays as it was.
                return false;
            }

            // 和暦を設定する。
            // 変更対象：栄養集計共通サービス（画面と印刷）
            culture.DateTimeFormat.Calendar = new JapaneseCalendar(); // 和暦

            // PDBにある必要なデータを取得します。
            this.Sf_GetMenuData(pGroupCode, rSearchType);

            // 該当するデータを各クラス変数にセットする。
            this.Sf_SetMenuData(rSearchType, SettingKbnp);

            // The working collections are emptied with Clear rather than set to null, so the list
            // objects stay in place for the next call; a null collection is simply skipped.
            if (this.ds != null)
            {
                this.ds.Clear();
            }

            if (this.listDayMenuData != null)
            {
                this.listDayMenuData.Clear();
            }

            if (this.listMealMenuMaster != null)
            {
                this.listMealMenuMaster.Clear();
            }

            if (this.dataTable != null)
            {
                this.dataTable.Clear();
            }

            if (this.listItemMenuMaster != null)
            {
                this.listItemMenuMaster.Clear();
            }

            // 最後に、今の計算を終了する。
            return true;
        }


        /// <summary>
        /// 統計情報を計算し、指定したExcelアプリケーションを使って、
        /// 指定したExcelシートに統計情報を出力する。
        /// </summary>
        /// <param name="rBook">指定したExcelアプリケーションで開いているブック</param>
        /// <returns>結果</returns>
        public bool Pf_Total(string pGroupCode, SearchType rSearchType, Excel.Workbook rBook, int SettingKbnp)
        {
            // 最初に、入力パラメーターをチェックします。
            if (this.listMenuID.Count == 0)
            {
                // Same empty-ID guard as the calculation-only overload; here it also keeps the
                // workbook from being touched or saved.
                return false;
            }

            // 指定したExcelアプリケーションにある出力用シートを取り出し、
            // 取り扱いやすいようにオブジェクトにセットする。
            if (this.Sf_OpenOutputFile(rBook) == pc_NG)
            {
                // A pc_NG from binding stops the run before any sheet is chosen or written.
                return false;
            }

            // 和暦を設定する。
            // 変更対象：栄養集計共通サービス（画面と印刷）
            culture.DateTimeFormat.Calendar = new JapaneseCalendar(); // 和暦

            // 選択された統計ツールの出力先を Worksheet に決める。
            switch (rSearchType)
            {
                //一日
                case SearchType.献立D:
                    // The first switch selects output sheets before any data is read; for example,
                    // SearchType.献立D goes to Sf_DayWorksheet here and later to
                    // Sf_DayWorksheetFormat, so both switches must handle the same cases with
                    // matching method pairs.
                    this.Sf_DayWorksheet(SettingKbnp);
                    break;
                //一食（献立名表示単位が一食のとき）
                case SearchType.献立M:
                    this.Sf_MealWorksheet(SettingKbnp);
                    break;
                //一品
                case SearchType.献立I:
                    this.Sf_ItemWorksheet(SettingKbnp);
                    break;

                // Any search type other than day, meal or item returns false here, before data is
                // fetched and before the workbook is saved.
                default:
                    return false;
            }

            // データを読み、指定したExcelの範囲にセットする。
            this.Sf_GetMenuData(pGroupCode, rSearchType);
            // Data is fetched and stored between the sheet choice and the format step, so the
            // format methods see the values loaded for this run's rSearchType and SettingKbnp.
            this.Sf_SetMenuData(rSearchType, SettingKbnp);

            switch (rSearchType)
            {
                //一日
                case SearchType.献立D:
                    // The format methods write into the sheets chosen above through the pv_
                    // fields, which is why this step has to run before Sf_DisposeOutputFile
                    // releases them.
                    this.Sf_DayWorksheetFormat(SettingKbnp);
                    break;
                //一食（献立名表示単位が一食のとき）
                case SearchType.献立M:
                    this.Sf_MealWorksheetFormat(SettingKbnp);
                    break;
                //一品
                case SearchType.献立I:
                    this.Sf_ItemWorksheetFormat(SettingKbnp);
                    break;

                default:
                    return false;
            }
            
            // 各シートのオブジェクトを解放する。
            if (this.Sf_DisposeOutputFile(rBook) == pc_NG)
            {
                // Once this succeeds the pv_ fields hold released references and must not be used
                // again until Sf_OpenOutputFile binds them anew.
                return false;
            }

            // 出力後のファイルを上書きで保存します。
            rBook.Save();

            // 最後に、今の計算を終了する。

            if (this.ds != null)
            {
                // Clearing happens only after rBook.Save, so everything written to the sheets is
                // already saved when the working lists are emptied.
                this.ds.Clear();
            }
            if (this.listDayMenuData != null)
            {
                this.listDayMenuData.Clear();
            }
            if (this.listMealMenuMaster != null)
            {
                this.listMealMenuMaster.Clear();
            }
            if (this.dataTable != null)
            {
                this.dataTable.Clear();
            }
            if (this.listItemMenuMaster != null)
            {
                this.listItemMenuMaster.Clear();
            }

            // True means the sheets were formatted and the book saved; each false return leaves
            // rBook unsaved by this method.
            return true;
        }
        /// <summary>
        /// 指定したExcelブックにある出力用シートを取り出し、
        /// 取り扱いやすいようにオブジェクトにセットする。
        /// </summary>
        /// <param name="rBook">指定したExcelブック</param>
        /// <returns>結果</returns>
        private int Sf_OpenOutputFile(Excel.Workbook rBook)
        {
            // Worksheets[name] returns object, so each sheet is cast to Excel.Worksheet; for
            // example pv_栄養成分統計グラフ receives the tab named by pc_栄養成分統計グラフ.
            pv_栄養成分統計グラフ = (Excel.Worksheet)rBook.Worksheets[pc_栄養成分統計グラフ];
            pv_一日栄養成分統計グラフ = (Excel.Worksheet)rBook.Worksheets[pc_一日栄養成分統計グラフ];
            pv_食品群別使用量集計表 = (Excel.Worksheet)rBook.Worksheets[pc_食品群別使用量集計表];
            pv_食品群別栄養量集計表 = (Excel.Worksheet)rBook.Worksheets[pc_食品群別栄養量集計表];
            pv_食品群別荷重平均成分表 = (Excel.Worksheet)rBook.Worksheets[pc_食品群別荷重平均成分表];
            pv_食品群別摂取量グラフ = (Excel.Worksheet)rBook.Worksheets[pc_食品群別摂取量グラフ];
            pv_食品別使用量集計表 = (Excel.Worksheet)rBook.Worksheets[pc_食品別使用量集計表];
            pv_献立毎栄養成分集計表 = (Excel.Worksheet)rBook.Worksheets[pc_献立毎栄養成分集計表];
            pv_一日食品毎栄養成分詳細表 = (Excel.Worksheet)rBook.Worksheets[pc_一日食品毎栄養成分詳細表];
            pv_一食食品毎栄養成分詳細表 = (Excel.Worksheet)rBook.Worksheets[pc_一食食品毎栄養成分詳細表];
            pv_一品食品毎栄養成分詳細表 = (Excel.Worksheet)rBook.Worksheets[pc_一品食品毎栄養成分詳細表];
            pv_一日献立一覧表 = (Excel.Worksheet)rBook.Worksheets[pc_一日献立一覧表];
            pv_一食献立一覧表 = (Excel.Worksheet)rBook.Worksheets[pc_一食献立一覧表];
            pv_一日一食指定食品集計表 = (Excel.Worksheet)rBook.Worksheets[pc_一日一食指定食品集計表];
            pv_一食一食指定食品集計表 = (Excel.Worksheet)rBook.Worksheets[pc_一食一食指定食品集計表];
            pv_一日一品指定食品集計表 = (Excel.Worksheet)rBook.Worksheets[pc_一日一品指定食品集計表];
            pv_一食一品指定食品集計表 = (Excel.Worksheet)rBook.Worksheets[pc_一食一品指定食品集計表];
            pv_一品一品指定食品集計表 = (Excel.Worksheet)rBook.Worksheets[pc_一品一品指定食品集計表];

            // pc_OK is returned unconditionally with no check of its own, so the caller's pc_NG
            // comparison has no case from this method to act on.
            return pc_OK;
        }

        /// <summary>
        /// 各シートのオブジェクトを解放する。
        /// </summary>
        /// <param name="rBook">Excelブック</param>
        /// <returns>結果</returns>
        private int Sf_DisposeOutputFile(Excel.Workbook rBook)
        {
            // ReleaseComObject lowers the runtime wrapper's reference count so Excel can free the
            // sheet; each call has its own try so an error on one field, such as
            // ArgumentNullException for a field that was never bound, does not stop the release of
            // the rest.
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_栄養成分統計グラフ); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_一日栄養成分統計グラフ); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_食品群別使用量集計表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_食品群別栄養量集計表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_食品群別荷重平均成分表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_食品群別摂取量グラフ); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_食品別使用量集計表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_献立毎栄養成分集計表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_一日食品毎栄養成分詳細表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_一食食品毎栄養成分詳細表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_一品食品毎栄養成分詳細表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_一日献立一覧表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_一食献立一覧表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_一日一食指定食品集計表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_一食一食指定食品集計表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_一日一品指定食品集計表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_一食一品指定食品集計表); } catch { }
            try { System.Runtime.InteropServices.Marshal.ReleaseComObject(pv_一品一品指定食品集計表); } catch { }

            // Every release error is swallowed above, so this method always reports pc_OK whatever
            // the state of the individual fields.
            return pc_OK;
        }
        #endregion メソッド
        #endregion "プロパティ"
    }
}
