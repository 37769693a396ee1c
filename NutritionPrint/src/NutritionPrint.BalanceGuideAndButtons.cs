/*
 * Fills Excel worksheets with a meal balance guide for one meal or one dish, and handles the
 * buttons of a user control that shows an office document in an embedded viewer. For the guide,
 * material quantities are divided by the day's number of persons and passed to
 * FoodGuideDataManager. The returned five values go into fixed cells, and each value also selects
 * a picture placed beside them. Other helpers turn DataSet tables into material lists, find sheets
 * by name and build unique, valid sheet names. The viewer handlers (save, zoom, print, path info)
 * all return early unless axOfficeViewer1 exists, is not disposed and has a document open. The
 * weekly handler chains a year/month dialog, a search dialog and a confirmation, then hands the
 * chosen IDs to WeekToolManager. Criteria carried between searches live in the m_ fields,
 * weekIdList, searchType and itemList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using NutritionSearchForm;
using NutritionControls.UserControlClasses;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.BObject;
using NutritionAllergyInf.Forms;
using NutritionService.Forms;
using NutritionService.BLogic;

namespace NutritionPrint
{
    /// <summary>ユーザコントロール</summary>
    public partial class NutritionPrint : UserControl
    {
        //---------------------------------------------------------------------
        // 食事バランスガイド印刷
        private void Make食事バランスガイド印刷(Worksheet rSheet, ref NutritionService.BObject.OneMealMenuMaster oneMealMenuMaster)
        {
            // Gathers every material of every dish in the given meal, scales it per person, and
            // writes the five guide values and their pictures into rSheet.
            Range rng = null;

            // A count of 1 or less keeps rate at 1. With 4 persons, rate is 0.25, so 200 g of a
            // material is counted as 50 g.
            int noOfPersons = this.oneDayMenuData.NoOfPersons;
            double rate = 1; // BUG5653
            if (noOfPersons > 1)
            {
                rate = ((double)1 / noOfPersons);
            }

            rng = rSheet.Cells;
            List<OneItemMenuMeterialMaster> iMMMs = new List<OneItemMenuMeterialMaster>();

            //印刷ページ右上に献立日を表示させる
            rSheet.PageSetup.RightHeader = "献立日:" + this.oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
            // Cells is indexed as [row, column], so this is row 3, column 4, which holds the menu
            // name.
            rng[3, 4] = oneMealMenuMaster.MenuName;
            // The dishes of the meal are loaded from GroupCode and the meal's ID. Each dish's
            // material list is fetched and stored on the dish before it is flattened into iMMMs.
            foreach (var item in OneItemMenuDataManager.GetList(this.GroupCode, oneMealMenuMaster.MealMenuMasterID))
            {
                item.ObjOneItemMenuMeterialMaster = OneItemMenuMeterialMasterManager.GetListDetail(this.GroupCode, item.OneItemMasterID);
                foreach (var detail in item.ObjOneItemMenuMeterialMaster)
                {
                    // The scaled quantity is written back onto the fetched material object, not
                    // onto a copy.
                    detail.QuantityConsumed = detail.QuantityConsumed * rate; // BUG5653
                    iMMMs.Add(detail);
                }
            }

            // BUG5653
            if (iMMMs.Count == 0)
            {
                // With no materials, the method returns before any guide value or picture is
                // written, leaving rows 14–18 of the sheet as they were.
                return;
            }

            // The five results are read by position: values[0] to values[4] go to rows 14 to 18 of
            // column 5, in that order.
            List<double> values = FoodGuideDataManager.GetValue(iMMMs);
            rng[14, 5] = values[0];
            rng[15, 5] = values[1];
            rng[16, 5] = values[2];
            rng[17, 5] = values[3];
            rng[18, 5] = values[4];

            // Only the first value is multiplied by 10 before truncation. The rest are truncated
            // as they are: 2.35 selects picture 23 for type 1, while 3.7 selects picture 3 for
            // type 2.
            Make食事バランスガイド印刷_SetImage(1, (int)(values[0] * 10), rSheet);
            Make食事バランスガイド印刷_SetImage(2, (int)values[1], rSheet);
            Make食事バランスガイド印刷_SetImage(3, (int)values[2], rSheet);
            Make食事バランスガイド印刷_SetImage(4, (int)values[3], rSheet);
            Make食事バランスガイド印刷_SetImage(5, (int)values[4], rSheet);

            Range rngB = null;
            // Builds a range from DBService.setExcel(1, 1) used on both sides of the colon, then
            // selects it. This moves the sheet's selection away from the last inserted picture.
            rngB = rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)];
            rngB.Select();

            // ReleaseComObject lowers the runtime-callable wrapper's reference count on the Cells
            // range so Excel can release it.
            if (rng != null)
            {
                //COMオブジェクトの参照カウンタを解放
                Marshal.ReleaseComObject(rng);
            }
        }
        //---------------------------------------------------------------------

        //---------------------------------------------------------------------
        // 食事バランスガイド印刷
        private void Make食事バランスガイド印刷(Worksheet rSheet, ref NutritionService.BObject.OneItemMenuMaster oneItemMenuMaster)
        {
            // Single-dish version of the guide. It uses the dish's own material list instead of
            // loading the dishes of a meal, and its cell layout is the same.
            Range rng = null;

            int noOfPersons = this.oneDayMenuData.NoOfPersons;
            double rate = 1; // BUG5653
            if (noOfPersons > 1)
            {
                // Same per-person rule as the meal version: for example, 2 persons give a rate of
                // 0.5.
                rate = ((double)1 / noOfPersons);
            }

            rng = rSheet.Cells;
            List<OneItemMenuMeterialMaster> iMMMs = new List<OneItemMenuMeterialMaster>();

            //印刷ページ右上に献立日を表示させる
            rSheet.PageSetup.RightHeader = "献立日:" + this.oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
            // The dish name goes into the same row 3, column 4 cell as the meal name.
            rng[3, 4] = oneItemMenuMaster.Name;
            foreach (var item in oneItemMenuMaster.ObjOneItemMenuMeterialMaster)
            {
                // The caller's material objects are scaled in place, so after this call
                // oneItemMenuMaster holds the per-person quantities.
                item.QuantityConsumed = item.QuantityConsumed * rate; // BUG5653
                iMMMs.Add(item);
            }

            // BUG5653
            if (iMMMs.Count == 0)
            {
                // An empty material list ends the method with no values or pictures written.
                return;
            }

            // Same five-value layout and picture selection as the meal version.
            List<double> values = FoodGuideDataManager.GetValue(iMMMs);
            rng[14, 5] = values[0];
            rng[15, 5] = values[1];
            rng[16, 5] = values[2];
            rng[17, 5] = values[3];
            rng[18, 5] = values[4];

            // Type 1 again uses ten times its value, truncated, to choose its picture.
            Make食事バランスガイド印刷_SetImage(1, (int)(values[0] * 10), rSheet);
            Make食事バランスガイド印刷_SetImage(2, (int)values[1], rSheet);
            Make食事バランスガイド印刷_SetImage(3, (int)values[2], rSheet);
            Make食事バランスガイド印刷_SetImage(4, (int)values[3], rSheet);
            Make食事バランスガイド印刷_SetImage(5, (int)values[4], rSheet);

            Range rngB = null;
            // Moves the selection off the inserted pictures, as in the meal version.
            rngB = rSheet.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)];
            rngB.Select();

            if (rng != null)
            {
                //COMオブジェクトの参照カウンタを解放
                Marshal.ReleaseComObject(rng);
            }
        }

        /// <summary>
        /// Places one guide picture on rSheet. The file path comes from the type (1–5) and the
        /// integer value. If no file exists at that path, nothing is inserted.
        /// </summary>
        private void Make食事バランスガイド印刷_SetImage(int type, int val, Worksheet rSheet)
        {
            string path = FoodGuideDataManager.GetImagePath(type, val);

            if (File.Exists(path))
            {
                Range rng = null;
                Range rng2 = null;

                // Pictures.Insert adds the image at the current selection. The code then sets its
                // position explicitly below.
                Pictures pics = (Pictures)rSheet.Pictures();
                Picture pic = pics.Insert(path);
                pic.Select();

                // Types 1–4 sit in rows 8–11 of column 4, shifted 60 points right of the cell's
                // left edge. Type 5 sits at row 11, column 6, flush with the cell.
                if (type != 5)
                {
                    rng = (Range)rSheet.Cells[7 + type, 4];
                    pic.Top = (double)rng.Top;
                    pic.Left = (double)rng.Left + 60;
                }
                else
                {
                    rng = (Range)rSheet.Cells[6 + type, 6];
                    pic.Top = (double)rng.Top;
                    pic.Left = (double)rng.Left;
                }

                //COMオブジェクトの参照カウンタを解放
                if (pic != null)
                {
                    // The picture, picture collection and anchor range are all COM objects, so
                    // each reference is released here.
                    Marshal.ReleaseComObject(pic);
                }

                if (pics != null)
                {
                    Marshal.ReleaseComObject(pics);
                }

                if (rng != null)
                {
                    Marshal.ReleaseComObject(rng);
                }

                if (rng2 != null)
                {
                    Marshal.ReleaseComObject(rng2);
                }
                
                
            }
            
        }
        //---------------------------------------------------------------------

        #region 
        /// <summary>
        /// 献立見本データの時間帯別のブロックの食材情報配列化処理
        /// </summary>
        /// <param name="timeID">時間帯</param>
        /// <returns>献立材料のリスト</returns>
        private List<OneItemMenuMeterialMaster> ItemMaterialMasterTime(Int32 timeID, DataSet ds)
        {
            // Builds a material list from one table of ds, picked by timeID used as the table
            // index. Only food number and quantity are filled in.
            List<OneItemMenuMeterialMaster> items = new List<OneItemMenuMeterialMaster>();

            System.Data.DataTable dtm = null;
            //時間によってデータセットのテーブルを替える
            dtm = ds.Tables[timeID];

            //食材配列化
            for (int i = 1; i < dtm.Rows.Count; i++)
            {
                // Rows with an empty FoodNumber, including DBNull, which Convert.ToString turns
                // into an empty string, or a FoodNumber equal to ITEM_MENU_NAME_STAR are skipped.
                // Only real food rows are kept.
                if (Convert.ToString(dtm.Rows[i]["FoodNumber"]) != "" && Convert.ToString(dtm.Rows[i]["FoodNumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)  //変換タイプ確認用
                {
                    //一日献立のデータを使用しているため、項目が異なる
                    OneItemMenuMeterialMaster item = new OneItemMenuMeterialMaster();
                    item.FoodNumber = Convert.ToString(dtm.Rows[i]["FoodNumber"]);
                    var val = 0.0;
                    val = Convert.ToDouble(dtm.Rows[i]["QuantityConsumed"]);
                    item.QuantityConsumed = val;
                    items.Add(item);
                }
            }
            return items;
        }
        // BUG4296 ADD START
        /// <summary>
        /// 献立見本データの時間帯別のブロックの食材情報配列化処理
        /// </summary>
        /// <param name="timeID">時間帯</param>
        /// <returns>献立材料のリスト</returns>
        private List<OneItemMenuMeterialMaster> ItemMaterialMasterTime(Int32 timeID, DataSet ds, double wRate)
        {
            // Same as the overload above, except that each quantity is multiplied by wRate.
            List<OneItemMenuMeterialMaster> items = new List<OneItemMenuMeterialMaster>();

            System.Data.DataTable dtm = null;
            //時間によってデータセットのテーブルを替える
            dtm = ds.Tables[timeID];

            //食材配列化
            for (int i = 1; i < dtm.Rows.Count; i++)
            {
                if (Convert.ToString(dtm.Rows[i]["FoodNumber"]) != "" && Convert.ToString(dtm.Rows[i]["FoodNumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)  //変換タイプ確認用
                {
                    //一日献立のデータを使用しているため、項目が異なる
                    OneItemMenuMeterialMaster item = new OneItemMenuMeterialMaster();
                    item.FoodNumber = Convert.ToString(dtm.Rows[i]["FoodNumber"]);
                    var val = 0.0;
                    val = Convert.ToDouble(dtm.Rows[i]["QuantityConsumed"]);
                    // For example, a row quantity of 120 with wRate 0.5 becomes 60. A wRate of 1
                    // gives the same result as the other overload.
                    item.QuantityConsumed = val * wRate;
                    items.Add(item);
                }
            }
            return items;
        }
        // BUG4296 ADD END
        #endregion

        /// <summary>
        /// シ?ト名の存在チェック
        /// </summary>
        /// <param name="sheetName">シ?ト名</param>
        /// <param name="shs">Excelのシ?ト?コク</param>
        /// <returns>シ?ト名の位置(1〜)</returns>
        private Int32 getSheetIndex(String sheetName, Sheets shs)
        {
            // Returns the 1-based position of the first worksheet named sheetName, or 0 when none
            // matches. The comparison is an exact, case-sensitive string equality.
            Int32 cnt = 0;
            foreach (Worksheet objSheet in shs)
            {
                if (sheetName == objSheet.Name)
                {
                    return cnt + 1;
                }
                cnt++;
            }
            return 0;
        }

        //***************************************
        // WebBrowserコントロールの破棄
        //***************************************
        /// <summary>
        /// WebBrowserコントロールの破棄
        /// </summary>
        public void axOfficeViewer_Dispose()
        {
            // Disposes the viewer and ignores any exception, so calling this on a viewer already
            // torn down does not throw.
            try
            {
                axOfficeViewer1.Dispose();
            }
            catch { }
        }

        #region イベント

        /// <summary>
        /// 保存ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void btnSaveExcel_Click(Object sender, EventArgs e)
        {
            // The same three guards appear on every viewer button: no viewer, a disposed viewer,
            // or no open document all make the click do nothing.
            if (axOfficeViewer1 == null)
            {
                return;
            }
            if (axOfficeViewer1.IsDisposed)
            {
                return;
            }
            if (!axOfficeViewer1.IsOpened)
            {
                return;
            }

            // データ取り込みオプション入力チェック
            if (OptionService.blOption[Convert.ToInt32(OptionType.データ取り込み区分)] != true)
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.なし);
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            //ファイルが既にある場合上書きするかどうかを尋ねる
            saveFileDialog.CheckFileExists = false;
            //保存ダイアログの初期ディレクトリを表示
            saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            //ファイル保存ダイアログのタイトルを指定する
            saveFileDialog.Title = "ファイルの保存先を指定します。";
            //ファイルの種類として'excel xls'を表示
            saveFileDialog.AddExtension = true;
            // Offers only .xls, starts on the desktop, and proposes the viewer's document name as
            // the file name.
            saveFileDialog.DefaultExt = "xls";
            saveFileDialog.Filter = "EXCEL files (*.xls)|*.xls";

            saveFileDialog.FileName = axOfficeViewer1.DocumentName;
            //OKボタンクリック
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //選択したファイル名を取得する
                string inputFileName = axOfficeViewer1.DocumentFullName;
                string fileName = saveFileDialog.FileName;
                // Copies the viewer's document file from disk to the chosen path. The third
                // argument, true, overwrites an existing file there, and I3085 is shown
                // afterwards.
                File.Copy(inputFileName, fileName, true);
                DisplayMessage.ShowDialogMessage(0, "I3085", MessageType.なし);
            }
        }

        /// <summary>
        /// ズームインボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void btnZoomIn_Click(Object sender, EventArgs e)
        {
            if (axOfficeViewer1 == null)
            {
                return;
            }
            if (axOfficeViewer1.IsDisposed)
            {
                return;
            }
            if (!axOfficeViewer1.IsOpened)
            {
                return;
            }

            // The zoom level lives only in lblZoom as text such as "100%". The percent sign is
            // stripped and the rest parsed.
            Int32 intZoom = Convert.ToInt32(lblZoom.Text.Replace("%", ""));

            // Zoom in goes up in steps of 25 to at most 200. For example, 175 becomes 200 and then
            // disables this button.
            if (intZoom < 200)
            {
                intZoom = intZoom + 25;
                lblZoom.Text = intZoom.ToString() + "%";
                ChangeZoom();

                if (intZoom == 200)
                {
                    btnZoomIn.Enabled = false;
                }
            }

            // Any zoom-in click re-enables zoom out, since the level can then go down again.
            btnZoomOut.Enabled = true;
        }

        /// <summary>
        /// ズームアウトボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void btnZoomOut_Click(Object sender, EventArgs e)
        {
            if (axOfficeViewer1 == null)
            {
                return;
            }
            if (axOfficeViewer1.IsDisposed)
            {
                return;
            }
            if (!axOfficeViewer1.IsOpened)
            {
                return;
            }

            // Zoom out goes down in steps of 25 to at least 50. For example, 75 becomes 50 and
            // then disables this button.
            Int32 intZoom = Convert.ToInt32(lblZoom.Text.Replace("%", ""));

            if (intZoom > 50)
            {
                intZoom = intZoom - 25;
                lblZoom.Text = intZoom.ToString() + "%";
                // The label is updated before ChangeZoom, because ChangeZoom reads the new level
                // back from the label.
                ChangeZoom();

                if (intZoom == 50)
                {
                    btnZoomOut.Enabled = false;
                }
            }

            // Any zoom-out click re-enables zoom in.
            btnZoomIn.Enabled = true;

        }

        /// <summary>
        /// Zoom変更時メソッド
        /// </summary>
        private void ChangeZoom() 
        {
            // Parses the label text, without its percent sign, and applies it to the viewer. A
            // label that is not a number makes int.Parse throw.
            axOfficeViewer1.OfficeViewZoomTo(int.Parse(lblZoom.Text.Replace("%", "")));
        }

        /// <summary>
        /// 印刷ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void btnPrint_Click(Object sender, EventArgs e)
        {
            if (axOfficeViewer1 == null)
            {
                return;
            }
            if (axOfficeViewer1.IsDisposed)
            {
                return;
            }
            if (!axOfficeViewer1.IsOpened)
            {
                return;
            }

            // データ取り込みオプション入力チェック
            if (OptionService.blOption[Convert.ToInt32(OptionType.データ取り込み区分)] != true)
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.なし);
                return;
            }

            axOfficeViewer1.PrintOut();
        }

        /// <summary>
        /// 印刷タイトル部文字列取得
        /// </summary>
        /// <returns>印刷タイトル部の文字列</returns>

        private String GetPrintTitle()
        {
            // Joins the fixed title text, the menu date as yyyy/MM/dd, the food kind name and the
            // menu name, with double spaces between them, inside 【】 brackets.
            return "【献立表" + "  " +
                   "献立日:" + this.oneDayMenuData.MenuDate.ToString("yyyy/MM/dd") + "  " +
                   this.oneDayMenuData.FoodKind.FoodKindName + " " +
                   this.oneDayMenuData.MenuName.ToString() + "】";
        }

        /// <summary>
        /// シ?ト名の存在チェック
        /// </summary>
        /// <param name="strSheetName">シ?ト名</param>
        /// <param name="book">Excelのブ?ク</param>
        /// <returns>存在チェック正常のシ?ト名</returns>
        private String getSheetName(String strSheetName, Workbook book)
        {
            // デフォルトのシ?ト名使用
            String newSheetName = "Sheet1";

            // A blank or whitespace-only name keeps "Sheet1". Otherwise the trimmed name loses
            // every half-width and full-width colon, backslash, yen sign, slash, question mark,
            // asterisk and opening square bracket.
            if (strSheetName.Trim().Length != 0)
            {
                // 指定されたシ?ト名を使用
                newSheetName = strSheetName.Trim();
                newSheetName = newSheetName.Replace(":", "");
                newSheetName = newSheetName.Replace("：", "");
                newSheetName = newSheetName.Replace("\\", "");
                newSheetName = newSheetName.Replace("￥", "");
                newSheetName = newSheetName.Replace("/", "");
                newSheetName = newSheetName.Replace("／", "");
                newSheetName = newSheetName.Replace("?", "");
                newSheetName = newSheetName.Replace("？", "");
                newSheetName = newSheetName.Replace("*", "");
                newSheetName = newSheetName.Replace("＊", "");
                newSheetName = newSheetName.Replace("[", "");
                newSheetName = newSheetName.Replace("［", "");
            }

            // Names longer than 31 characters are cut to their first 31.
            if (newSheetName.Length > 31)
            {
                // シ?ト名の最大文字数は31文字
                newSheetName = newSheetName.Substring(0, 31);
            }

            // シ?ト名重複時の代替処理
            Int32 chk = 0;
            String wSheetName = newSheetName;

            // On a clash, i is set to 0 so the loop's increment restarts the scan at sheet 1, and
            // the next numbered candidate is checked against every sheet. For example, if "Menu"
            // and "Menu 1" exist, the result is "Menu 2".
            for (Int32 i = 1; i <= book.Worksheets.Count; i++)
            {
                if (((Worksheet)book.Worksheets[i]).Name == wSheetName)
                {
                    // 同名シ?ト発見
                    i = 0;
                    chk++;

                    // Keeps the numbered name within 31 characters. For a 31-character base and
                    // chk 1, 31 + 1 + 1 = 33 is too long, so the base is cut to 29 and " 1" is
                    // added, for 31 in total.
                    if (newSheetName.Length + 1 + chk.ToString().Length > 31)
                    {
                        wSheetName = newSheetName.Substring(0, (30 - chk.ToString().Length));
                    }
                    else
                    {
                        wSheetName = newSheetName;
                    }

                    wSheetName = wSheetName + " " + chk.ToString();
                }
            }
            return wSheetName;
        }

        /// <summary>
        /// ファイル情報ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void lblPath_Click(Object sender, EventArgs e)
        {
            // Unlike the other viewer handlers, this one tells the user that no file is shown
            // instead of returning silently.
            if (axOfficeViewer1 == null)
            {
                MessageBox.Show("ファイルが表示されていません。");
                return;
            }
            if (axOfficeViewer1.IsDisposed)
            {
                MessageBox.Show("ファイルが表示されていません。");
                return;
            }
            if (!axOfficeViewer1.IsOpened)
            {
                MessageBox.Show("ファイルが表示されていません。");
                return;
            }

            String file, dir;
            String wTemp, wFileTemp;
            String dTemp, fTemp;
            String wDocName;

            file = Path.GetFileName(axOfficeViewer1.DocumentFullName);
            // The copy-source path is the data root's template folder plus "template_" and the
            // viewer document's file name.
            file = PathService.DataRoot() + "template" + "\\" + "template_" + file;
            dir = Path.GetDirectoryName(file);
            wTemp = "  ディレクトリ　" + (Directory.Exists(dir) ? "有" : "無");
            wFileTemp = "  ファイル　" + (File.Exists(file) ? "有" : "無");

            // "%20" in the viewer's full name is turned back into spaces before the destination's
            // folder and file are checked on disk.
            wDocName = axOfficeViewer1.DocumentFullName.Replace("%20", " ");

            dir = Path.GetDirectoryName(wDocName);
            dTemp = "  ディレクトリ　" + (Directory.Exists(dir) ? "有" : "無");
            fTemp = "  ファイル　" + (File.Exists(wDocName) ? "有" : "無");

            // Shows both paths, each followed by whether its folder and file exist (有 for present,
            // 無 for absent).
            MessageBox.Show(
                "コピー元\n" +
                file + "\n" +
                wTemp + "\n" +
                wFileTemp + "\n\n" +
                "コピー先\n" +
                wDocName + "\n" +
                dTemp + "\n" +
                fTemp + "\n");
        }

        /// <summary>
        /// 旧食材情報コンバート処理
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void btnDataConvert_Click(Object sender, EventArgs e)
        {
            // 旧データベース変換確認メッセージ
            if (DisplayMessage.ShowDialogMessage(0, "C3082", MessageType.確認) != true)
            {
                //処理キャンセル
                return;
            }

            // 旧食品分類（IngredientClassification）から新食品分類（FoodClassification）への変換
            if (FoodClassificationManager.ConvFoodIngredient() != true)
            {
                // 食材データベースを使用しているデータがあります。
                DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.なし);
                // If the classification conversion reports false, message I2021 is shown and the
                // convert button stays visible, so it can be tried again.
                return;
            }

            // 更新完了メッセージ
            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.なし);

            // コンバートボタンを非表示
            this.btnDataConvert01.Visible = false;
        }

        #region ExcelSheetActive
        /// <summary>
        /// Makes rSheet the active sheet of its workbook.
        /// </summary>
        private void ExcelSheetActive(Worksheet rSheet)
        {
            rSheet.Activate();
        }
        #endregion

        #endregion

        #region 画面検索機能

        /// <summary>
        /// Resets one group of saved search criteria. SckKbn 0 resets the menu search and 3 resets
        /// the material totals search; other values change nothing. kbn 0 leaves the end date open
        /// as DateTime.MaxValue, and any other kbn ends it today.
        /// </summary>
        private void SearchMenuDspInit(Int32 SckKbn, Int32 kbn)
        {
            switch (SckKbn)
            {
                case 0:                 // 検索条件
                    m_dateFrom = DateTime.Today;
                    if (kbn == 0)
                    {
                        m_dateTo = DateTime.MaxValue;
                    }
                    else
                    {
                        m_dateTo = DateTime.Today;
                    }
                    m_FoodKindIdx = 0;
                    m_MenuName = "";
                    break;
                case 3:                 // 材料集計
                    // The material totals reset also sets the scrappage-rate index to 1.
                    m_ScrappageRateIdx3 = 1;
                    m_dateFrom3 = DateTime.Today;
                    if (kbn == 0)
                    {
                        m_dateTo3 = DateTime.MaxValue;
                    }
                    else
                    {
                        m_dateTo3 = DateTime.Today;
                    }
                    m_FoodKindIdx3 = 0;
                    m_MenuName3 = "";
                    break;
            }
        }
        //---------------------------------------------------------------------

        //---------------------------------------------------------------------
        //検索献立情報画面Visibal-TRUE処理時のクライアント値情報更新処理
        private void SearchMenuDspSet()
        {

        }
        //---------------------------------------------------------------------

        //---------------------------------------------------------------------
        //検索献立情報画面Visibal-Falss処理時のサーバ値情報更新処理
        private void SearchMenuDspGet()
        {
            // Copies the criteria from m_nSearchMealOnly back into the saved search fields.
            m_dateFrom = m_nSearchMealOnly.DateFrom;
            m_dateTo = m_nSearchMealOnly.DateTo;
            m_FoodKindIdx = m_nSearchMealOnly.FoodKindIdx;
            m_MenuName = m_nSearchMealOnly.MenuName;
        }
        //---------------------------------------------------------------------

        #endregion

        //---------------------------------------------------------------------

        private void btnWeeklyMenu_Click(object sender, EventArgs e)
        {
            // The four allergy flags default to true and are overwritten only by the search
            // dialog's results.
            Boolean bl1 = true;
            Boolean bl2 = true;
            Boolean bl3 = true;
            Boolean bl4 = true;
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            Color colorNormal = Color.FromArgb(192, 192, 255);
            Color colorSelected = Color.FromArgb(255, 192, 192);
            // Every print-menu button, the weekly button and the test-food button are set to the
            // normal colour first, and then the clicked button is set to the selected colour.
            // Exactly one of them is highlighted.
            btnPrintMenu01.BackColor = colorNormal;
            btnPrintMenu02.BackColor = colorNormal;
            btnPrintMenu03.BackColor = colorNormal;
            btnPrintMenu04.BackColor = colorNormal;
            btnPrintMenu05.BackColor = colorNormal;
            btnPrintMenu06.BackColor = colorNormal;
            btnPrintMenu07.BackColor = colorNormal;
            btnPrintMenu08.BackColor = colorNormal;
            btnPrintMenu09.BackColor = colorNormal;
            btnPrintMenu10.BackColor = colorNormal;
            btnPrintMenu11.BackColor = colorNormal;
            btnPrintMenu12.BackColor = colorNormal;

            btnWeeklyMenu.BackColor = colorNormal;
            btnPrintTestFood.BackColor = colorNormal;
            btn.BackColor = colorSelected;

            // 対象年月日日の入力画面
            YyMmInput yyMm = new YyMmInput();
            yyMm.Date = DateTime.Today;
            // Only the year and month of the chosen date are used. Cancelling the dialog ends the
            // click with nothing changed.
            yyMm.ShowDialog();
            if (yyMm.DialogResult != DialogResult.OK)
            {
                yyMm.Dispose();
                return;
            }
            DateTime dateTime = yyMm.Date;
            int iyy = dateTime.Year;
            int imm = dateTime.Month;
            yyMm.Dispose();

            using (WeekSearch wsc = new WeekSearch(SearchType.週単位, 0, iyy, imm))
            {
                // 条件クリアを確認
                if (m_SchDsp == true)
                {
                    // 予めセットされている検索条件
                    wsc.FoodKindIdx = m_FoodKindIdx;
                    wsc.MenuName = m_MenuName;
                }
                else
                {
                    // 条件の初期化
                    SearchMenuDspInit(0, 1);  // 印刷は献立区分のみ
                    wsc.FoodKindIdx = m_FoodKindIdx;
                    wsc.MenuName = m_MenuName;
                }
                // アラジー状態で出力するかどうかの判定用
                wsc.AllergyChk1 = true;
                wsc.AllergyChk2 = true;
                wsc.AllergyChk3 = true;
                wsc.AllergyChk4 = true;

                wsc.ShowDialog();

                bl1 = wsc.AllergyChk1;
                bl2 = wsc.AllergyChk2;
                bl3 = wsc.AllergyChk3;
                bl4 = wsc.AllergyChk4;

                // The dialog's results are checked in order: day menus, then meal menus, then
                // single dishes. Only a day-menu result saves the criteria and sets m_SchDsp, and
                // no result at all ends the click.
                if (wsc.DayMenuIDList.Count > 0)
                {
                    // 設定された条件値の保存に使用
                    m_SchDsp = true;
                    m_dateFrom = wsc.DateFrom;
                    m_dateTo = wsc.DateTo;
                    m_FoodKindIdx = wsc.FoodKindIdx;
                    m_MenuName = wsc.MenuName;
                    this.weekIdList = wsc.DayMenuIDList;
                    this.searchType = SearchType.週単位;
                }
                else if (wsc.MealMenuMasterIDList.Count > 0)
                {
                    this.weekIdList = wsc.MealMenuMasterIDList;
                    this.searchType = SearchType.一食単位;
                }
                else if (wsc.OneItemMenuIdList.Count > 0)
                {
                    this.weekIdList = wsc.OneItemMenuIdList;
                    this.searchType = SearchType.一品単位;
                    // Single-dish totals also need the dish details, which are passed to the
                    // totals tool below.
                    this.itemList = wsc.ItemList;
                }
                else
                {
                    return;
                }
            }

            if (this.weekIdList.Count == 0)
            {
                return;
            }

            String wrkTitle = "";

            // Each search type asks its own confirmation (C3041, C3042, C3043) and sets the
            // matching title prefix. Declining ends the click.
            switch (this.searchType)
            {
                case SearchType.週単位:
                    if (DisplayMessage.ShowDialogMessage(0, "C3041", MessageType.確認) != true)//献立明細[週単位]を集計してもよろしいですか？
                    {
                        return;
                    }
                    wrkTitle = "一日献立　";
                    break;
                case SearchType.一食単位:
                    if (DisplayMessage.ShowDialogMessage(0, "C3042", MessageType.確認) != true)//献立明細[一食単位]を集計してもよろしいですか？
                    {
                        return;
                    }
                    wrkTitle = "一食献立　";
                    break;
                case SearchType.一品単位:
                    if (DisplayMessage.ShowDialogMessage(0, "C3043", MessageType.確認) != true)//献立明細[一品単位]を集計してもよろしいですか？ 
                    {
                        return;
                    }
                    wrkTitle = "一品献立　";

                    break;
                default:
                    return;
            }
            //印刷開始
            Cursor.Current = Cursors.WaitCursor;
            threadB = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadB_Method));
            frmMessageAlg = new NutritionAllergyInf.Forms.StatisticsMessages();
            wrkTitle = wrkTitle + weekIdList.Count + " 件　";
            frmMessageAlg.lblTitle.Text = wrkTitle + "集計中です．．．．．";

            threadB.Start();

            using (NutritionAllergyInf.UserControlsClass.WeekToolManager wtm = new NutritionAllergyInf.UserControlsClass.WeekToolManager())
            {
                wtm.ListMenuID = this.weekIdList;
                wtm.AllergyChk1 = bl1;
                wtm.AllergyChk2 = bl2;
                wtm.AllergyChk3 = bl3;
                wtm.AllergyChk4 = bl4;

                try
                {
                    // threadB is aborted and cleared before the totals run, and any exception from
                    // the abort is ignored.
                    threadB.Abort();
                    threadB = null;
                }
                catch
                {
                }

                switch (this.searchType)
                {
                    case SearchType.週単位:
                        wtm.Pf_WeekTotal(this.searchType, iyy, imm);
                        break;
                    case SearchType.一食単位:
                        wtm.Pf_WeekTotal(this.searchType, iyy, imm);
                        break;
                    case SearchType.一品単位:
                        // Only the single-dish path hands itemList to the tool. All three types
                        // then call Pf_WeekTotal with the chosen year and month.
                        wtm.ItemMenu = this.itemList;
                        wtm.Pf_WeekTotal(this.searchType, iyy, imm);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
