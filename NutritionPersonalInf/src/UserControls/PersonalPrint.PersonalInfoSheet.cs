/*
 * Fills a preformatted Excel worksheet with one person's record from m_個人情報データ, plus the facility
 * name from m_str施設名. Most groups of values are first packed into a single-column (or wider) array
 * and written to a matching block of cells in one assignment; each block's corners come from two
 * DBService.setExcel calls. If the photo file exists, the photo is stretched over a fixed cell
 * block. The method then sets the print area, turns off gridline printing and selects B2. It
 * reports success only as a bool, so callers never see the exception.
 */
using System;
using System.Data;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel; //Excel用

using NutritionService.Classes;
using NutritionPersonalInf.BObject;

using Microsoft.VisualBasic;


namespace NutritionPersonalInf.UserControls
{
    public partial class PersonalPrint : UserControl
    {


        /// <summery>*****************************************************</summery>
        /// <summery>          個人情報 Excel書き込みルーチン  　　　　  </summery>
        /// <summery>*****************************************************</summery>
        private bool Make個人情報一覧(Excel.Worksheet r_Sheet)
        {
            // A null sheet returns false before the try, so the finally block has nothing to
            // release.
            if (r_Sheet == null) { return false; }

            // These are declared outside the try so the finally block can reach the last COM
            // ranges held.
            String[,] r_strMaster = null;
            double[,] r_dblMaster = null;
            Excel.Range r_MyCell = null;
            Excel.Range r_Cells = null;

            try
            {

                r_Cells = r_Sheet.Cells;

                //指導日付
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(3, 8) + ":" + DBService.setExcel(3, 8));
                // The date is written as text with the 年/月/日 markers and two-digit month and day,
                // not as an Excel date value.
                r_MyCell.Value2 = m_個人情報データ.指導日付.ToString("yyyy年MM月dd日");
                //指導回数
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(4, 8) + ":" + DBService.setExcel(4, 8));
                r_MyCell.Value2 = m_個人情報データ.指導回数.ToString();
                //ID番号
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(4, 15) + ":" + DBService.setExcel(4, 15));
                r_MyCell.Value2 = m_個人情報データ.No;

                //個人情報
                r_strMaster = new String[4, 1];
                r_strMaster[0, 0] = m_個人情報データ.患者名.ToString();
                r_strMaster[1, 0] = m_個人情報データ.ふりがな.ToString();
                r_strMaster[2, 0] = m_個人情報データ.性別.ToString();
                // An empty or null birth date writes an empty cell. Otherwise DateTime.Parse runs,
                // and text it cannot parse throws, which ends the method with false.
                r_strMaster[3, 0] = String.IsNullOrEmpty(m_個人情報データ.生年月日) ? "" : DateTime.Parse(m_個人情報データ.生年月日).ToString("yyyy年MM月dd日");
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(6, 8) + ":" + DBService.setExcel(9, 8));
                // The array's [rows, columns] shape must match the range: four rows by one column
                // here, for the four cells between the two endpoints. A mismatch would leave cells
                // unfilled or repeat values.
                r_MyCell.Value2 = r_strMaster;
                r_strMaster = new String[2, 1];
                r_strMaster[0, 0] = m_個人情報データ.職業.ToString();
                r_strMaster[1, 0] = m_個人情報データ.年齢.ToString();
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(8, 25) + ":" + DBService.setExcel(9, 25));
                r_MyCell.Value2 = r_strMaster;
                r_strMaster = new String[6, 1];
                r_strMaster[0, 0] = m_個人情報データ.担当医師.ToString();
                r_strMaster[1, 0] = m_個人情報データ.担当管理栄養士.ToString();
                r_strMaster[2, 0] = m_個人情報データ.主病名.ToString();
                r_strMaster[3, 0] = m_個人情報データ.入院外来.ToString();
                r_strMaster[4, 0] = m_個人情報データ.既往歴.ToString();
                r_strMaster[5, 0] = m_個人情報データ.加算非加算.ToString();
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(11, 11) + ":" + DBService.setExcel(16, 11));
                r_MyCell.Value2 = r_strMaster;
                //連絡先
                r_strMaster = new String[6, 1];
                r_strMaster[0, 0] = m_個人情報データ.PostNo.ToString();
                r_strMaster[1, 0] = m_個人情報データ.Adr.ToString();
                r_strMaster[2, 0] = m_個人情報データ.Tel.ToString();
                r_strMaster[3, 0] = m_個人情報データ.Fax.ToString();
                r_strMaster[4, 0] = m_個人情報データ.携帯番号.ToString();
                r_strMaster[5, 0] = m_個人情報データ.メールアドレス.ToString();
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(18, 8) + ":" + DBService.setExcel(23, 8));
                r_MyCell.Value2 = r_strMaster;

                //エネルギー設定
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(4, 50) + ":" + DBService.setExcel(4, 50));
                r_MyCell.Value2 = m_個人情報データ.エネルギー設定.ToString();
                //三大栄養素
                r_strMaster = new String[4, 6];
                r_strMaster[0, 0] = m_個人情報データ.たんぱく質量.ToString() + "g";
                r_strMaster[0, 5] = m_個人情報データ.たんぱく質比.ToString() + "%";
                r_strMaster[1, 0] = m_個人情報データ.脂質量.ToString() + "g";
                r_strMaster[1, 5] = m_個人情報データ.脂質比.ToString() + "%";
                r_strMaster[2, 0] = m_個人情報データ.炭水化物量.ToString() + "g";
                r_strMaster[2, 5] = m_個人情報データ.炭水化物比.ToString() + "%";
                r_strMaster[3, 0] = m_個人情報データ.塩分.ToString() + "g";
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(5, 58) + ":" + DBService.setExcel(8, 63));
                r_MyCell.Value2 = r_strMaster;
                //健康情報
                r_dblMaster = new double[3, 1];
                r_dblMaster[0, 0] = m_個人情報データ.身長;
                r_dblMaster[1, 0] = m_個人情報データ.体重;
                r_dblMaster[2, 0] = m_個人情報データ.BMI値;
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(10, 44) + ":" + DBService.setExcel(12, 44));
                r_MyCell.Value2 = r_dblMaster;
                //BMI目標値
                String str_BMI目標値 = "";
                int int_Age = 0;
                // A stored target of 0 means none was entered. A nonzero value is formatted to one
                // decimal, so 22 becomes "22.0".
                if (m_個人情報データ.BMI目標値 != 0)
                {
                    str_BMI目標値 = m_個人情報データ.BMI目標値.ToString("0.0");
                }
                if (m_個人情報データ.生年月日 != String.Empty)
                {
                    DateTime dt生年月日 = DateTime.Parse(m_個人情報データ.生年月日);
                    // The age is taken at the guidance date (指導日付), not today, so a reprinted
                    // older sheet keeps the age it had then.
                    int_Age = PersonalRecord.IntCalcAge(dt生年月日.Year.ToString(), dt生年月日.Month.ToString(), dt生年月日.Day.ToString(), m_個人情報データ.指導日付);
                    //BMI目標値が未入力かつ年齢が算出できた場合は、NMService.CalcBmiAgeをセット
                    if (str_BMI目標値.Length == 0 && int_Age > 0)
                    {
                        str_BMI目標値 = NMService.CalcBmiAge(int_Age);
                    }
                }
                // If there is no stored target and no usable age, an empty string is written,
                // which clears the cell.
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(13, 44) + ":" + DBService.setExcel(13, 44));
                r_MyCell.Value2 = str_BMI目標値;
                //健康情報
                r_dblMaster = new double[2, 1];
                r_dblMaster[0, 0] = m_個人情報データ.標準体重;
                r_dblMaster[1, 0] = m_個人情報データ.肥満度;
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(10, 56) + ":" + DBService.setExcel(11, 56));
                r_MyCell.Value2 = r_dblMaster;
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(12, 56) + ":" + DBService.setExcel(12, 56));
                r_MyCell.Value2 = m_個人情報データ.労作.ToString();
                //食品アレルギー等
                r_strMaster = new String[3, 1];
                r_strMaster[0, 0] = m_個人情報データ.食品アレルギー.ToString();
                r_strMaster[1, 0] = m_個人情報データ.家族構成.ToString();
                r_strMaster[2, 0] = m_個人情報データ.料理担当.ToString();
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(10, 70) + ":" + DBService.setExcel(12, 70));
                r_MyCell.Value2 = r_strMaster;

                r_MyCell = r_Sheet.get_Range(DBService.setExcel(16, 38) + ":" + DBService.setExcel(16, 38));
                r_MyCell.Value2 = m_個人情報データ.投薬.ToString();
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(16, 54) + ":" + DBService.setExcel(16, 54));
                r_MyCell.Value2 = m_個人情報データ.合併症.ToString();

                //家族歴
                r_strMaster = new String[8, 1];
                r_strMaster[0, 0] = m_個人情報データ.家族歴01.ToString();
                r_strMaster[1, 0] = m_個人情報データ.家族歴02.ToString();
                r_strMaster[2, 0] = m_個人情報データ.家族歴03.ToString();
                r_strMaster[3, 0] = m_個人情報データ.家族歴04.ToString();
                r_strMaster[4, 0] = m_個人情報データ.家族歴05.ToString();
                r_strMaster[5, 0] = m_個人情報データ.家族歴06.ToString();
                r_strMaster[6, 0] = m_個人情報データ.家族歴07.ToString();
                r_strMaster[7, 0] = m_個人情報データ.家族歴08.ToString();
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(16, 69) + ":" + DBService.setExcel(23, 69));
                r_MyCell.Value2 = r_strMaster;

                //SOB
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(26, 2) + ":" + DBService.setExcel(26, 2));
                r_MyCell.Value2 = m_個人情報データ.SUBJECT.ToString();
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(26, 27) + ":" + DBService.setExcel(26, 27));
                r_MyCell.Value2 = m_個人情報データ.OBJECT.ToString();
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(26, 53) + ":" + DBService.setExcel(26, 53));
                r_MyCell.Value2 = m_個人情報データ.Bikou.ToString();
                //施設名
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(34, 2) + ":" + DBService.setExcel(34, 2));
                r_MyCell.Value2 = m_str施設名;

                //写真

                String photoFile = m_個人情報データ.写真ファイル名.ToString();
                // A path with ":\" at index 1 or later, such as "C:\img\a.jpg" (index 1), is kept
                // as given. One without it, such as "a.jpg" (index -1), is prefixed with
                // PathService.ImageRoot().
                if (photoFile.IndexOf(":\\") <= 0)
                {
                    //絶対パスが指定されていない場合は基本パスを書き足す
                    photoFile = PathService.ImageRoot() + photoFile;
                }
                FileInfo Fileinfo = new System.IO.FileInfo(photoFile);

                // A missing photo file is skipped silently and does not count as failure.
                if (Fileinfo.Exists == true)
                {

                    Excel.Range CRange1 = null; //基点となるセル
                    Excel.Range CRange2 = null; //基点となるセル

                    Excel.Pictures xlPics = (Excel.Pictures)r_Sheet.Pictures(Missing.Value); //画像セット
                    Excel.Picture xlPic = xlPics.Insert(photoFile, Missing.Value); //画像追加
                    xlPic.Select(Missing.Value);

                    // The picture's top-left corner is pinned to the cell at row 3, column 38.
                    CRange1 = r_Sheet.Cells[3, 38]; //基点セルを設定
                    xlPic.Top = (double)CRange1.Top; //画像追加の基準になるセルの上
                    xlPic.Left = (double)CRange1.Left; //画像追加の基準になるセルの左

                    CRange2 = r_Sheet.Cells[9, 49]; //基点セルの右下の位置を設定
                    // Height and width are the distances from the top-left of cell [3,38] to the
                    // top-left of cell [9,49]. The picture therefore covers rows 3–8 and columns
                    // 38–48, stretched to that box whatever its own proportions.
                    xlPic.Height = (double)CRange2.Top - (double)CRange1.Top; //Picture1が基点セルに収まるように高さを調整
                    xlPic.Width = (double)CRange2.Left - (double)CRange1.Left;  //Picture1が基点セルに収まるように横幅を調整

                    // The picture-related COM objects are released as soon as placement is done,
                    // inside the branch that created them.
                    if (xlPic != null) { Marshal.ReleaseComObject(xlPic); }
                    if (xlPics != null) { Marshal.ReleaseComObject(xlPics); }
                    if (CRange1 != null) { Marshal.ReleaseComObject(CRange1); }
                    if (CRange2 != null) { Marshal.ReleaseComObject(CRange2); }

                }

                //印刷範囲の指定 
                r_Sheet.PageSetup.PrintArea = "$B$2:$CD$34";
                //グリッドラインの表示をしない
                r_Sheet.PageSetup.PrintGridlines = false;

                //シートのB2セルにカーソルを移動する。
                r_MyCell = r_Sheet.get_Range(DBService.setExcel(2, 2) + ":" + DBService.setExcel(2, 2));
                // Selecting B2 leaves the cursor at the top of the sheet when the workbook is
                // shown or saved.
                r_MyCell.Select();

                return true;

            }
            catch
            {
                // Any failure, whether a parse error, a COM error or a missing path, is swallowed
                // here. The caller only learns that the sheet was not completed, and cells written
                // before the failure stay filled.
                return false;
            }
            finally
            {
                // The finally block runs after both return paths. It releases the range object
                // r_MyCell refers to last and the Cells range obtained at the start.
                if (r_MyCell != null) { Marshal.ReleaseComObject(r_MyCell); }
                if (r_Cells != null) { Marshal.ReleaseComObject(r_Cells); }
            }

        }

    }

}
