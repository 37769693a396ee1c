/*
 * Fills two Excel worksheets for personal-information printing: one with inspection-value
 * statistics and per-item trend charts, and one with a history list. Both methods build 2-D arrays
 * in memory and assign each block to a range through Value2 in one write. Cell addresses come from
 * DBService.setExcel, called with a row and a column number. The chart source values sit from row
 * 30000, far below the print area. Each method returns false on a null sheet or on any exception,
 * and in finally releases the range objects held in rng and rng_all.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NutritionService;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionService.Classes;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;
using NutritionControls;
using Microsoft.Office.Interop.Excel;


namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// 個人情報プリントクラス
    /// </summary>
    public partial class PersonalPrint : System.Windows.Forms.UserControl
    {
        #region 印刷（個人情報出力）
        #region Excel印刷（個人情報出力）処理
        /// <summary>
        /// 検査値統計一覧印刷
        /// </summary>
        /// <param name="r_Sheet">Excelx1</param>
        /// <returns>処理結果</returns>
		bool Make検査値統計一覧(Worksheet r_Sheet, System.Data.DataTable r_dtTokei)
		{
			// 定数設定
			string OTHER_TYPE = "★";

			string str検査日 = @"検査日：";                 //検査日見出し
			string str検査項目名 = ""; ;                    //検査項目名
			double d下限値 = 0;                             //検査項目の下限値
			double d上限値 = 0;                             //検査項目の上限値
			double d検査値 = 0;                             //今回検査値
			double d変換位置 = 0;                           //変換位置
			// Set through ref by CalcChartTokeiPoint; when true, the marker position is forced to
			// 100 and the item name gets the ★ prefix.
			bool bln最上下値しきい値フラグ = false;         //最上下値しきい値フラグ
			Range rng = null;								// Excel範囲指定
			Range rng_all = null;							// Excel全セル範囲

			rng_all = r_Sheet.Cells;

			try
			{
				// RowFilter and Sort are set on the table's own DefaultView, so after this returns
				// the caller's view keeps the last filter (データ区分 = 2) and the last sort.
				DataView dv = r_dtTokei.DefaultView;            //次で使用するRowFilterを指定するにはDefaultViewが必要

				if (r_Sheet == null)
					return false;

				// 個人情報を設定
				string[,] cels = new string[1, 15];
				// Only the first and last of the 15 cells are filled; the array spans row 2,
				// columns 2 to 16, so the patient line lands in column 2 and the date/dietitian
				// line in column 16.
				cels[0, 0] = string.Format(@"No. {0}  {1}様  {2}  {3}歳  身長 {4}cm  体重 {5}kg  標準体重 {6}kg  BMI {7}"
					, m_個人情報データ.No, m_個人情報データ.患者名, m_個人情報データ.性別, m_個人情報データ.年齢
					, m_個人情報データ.身長, m_個人情報データ.体重, m_個人情報データ.標準体重, m_個人情報データ.BMI値);
				cels[0, 14] = string.Format(@"{0}  担当管理栄養士： {1}"
					, m_個人情報データ.指導日付.ToString(@"yyyy年MM月dd日"), m_個人情報データ.担当管理栄養士);
				rng = r_Sheet.get_Range(DBService.setExcel(2, 2) + @":" + DBService.setExcel(2, 16));
				rng.Value2 = cels;
				rng = r_Sheet.get_Range(DBService.setExcel(21, 3) + @":" + DBService.setExcel(21, 3));
				rng.Value2 = m_検査値統計.Bikou.ToString();
				rng = r_Sheet.get_Range(DBService.setExcel(43, 16) + @":" + DBService.setExcel(43, 16));
				rng.Value2 = m_str施設名;

				// Type 1 rows form the statistics table, one row per item. Sorting by inspection
				// date lets the first and last rows supply the earliest and latest dates for the
				// heading.
				dv.RowFilter = "データ区分 = " + 1.ToString();
				if (dv.Count > 0)
				{
					string[,] data = new string[dv.Count, 3];
					double[,] values = new double[dv.Count, 3];
					string[,] items = new string[dv.Count, 1];
					double[,] points = new double[dv.Count, 3];

					//並び替える列名
					dv.Sort = "検査日";

					//検査日見出し設定
					str検査日 = @"検査日：";
					str検査日 = str検査日 + string.Format("{0:yyyy年MM月dd}", dv[0]["検査日"]);
					str検査日 = str検査日 + "～";
					str検査日 = str検査日 + string.Format("{0:yyyy年MM月dd}", dv[dv.Count - 1]["検査日"]);

					using (InspectionTokeiDataManager logicItem = new InspectionTokeiDataManager())
					{
						for (int intRowNo = 0; intRowNo < dv.Count; intRowNo++)
						{
							//最上下値フラグ更新
							str検査項目名 = dv[intRowNo]["検査項目名"].ToString().Trim();
							d下限値 = NMService.ConvertToDouble(dv[intRowNo]["下限値"].ToString());
							d上限値 = NMService.ConvertToDouble(dv[intRowNo]["上限値"].ToString());
							d検査値 = NMService.ConvertToDouble(dv[intRowNo]["検査値"].ToString());

							//チャート出力
							data[intRowNo, 0] = str検査項目名;
							data[intRowNo, 1] = "";                                             //チャート表用のtitleイメージ
							data[intRowNo, 2] = dv[intRowNo]["単位"].ToString();//単位
							values[intRowNo, 0] = d下限値;
							values[intRowNo, 1] = d上限値;
							values[intRowNo, 2] = d検査値;

							//チャートポイントを計算
							d変換位置 = logicItem.CalcChartTokeiPoint(d下限値, d上限値, d検査値, 
								logicItem.CHART_LOW, logicItem.CHART_HIGH, logicItem.CHART_MAX, ref bln最上下値しきい値フラグ);
							// CalcChartTokeiPoint maps the value between the lower and upper
							// limits onto the CHART_LOW/CHART_HIGH/CHART_MAX scale. When it
							// reports the threshold flag, the position is pinned to 100.
							if (bln最上下値しきい値フラグ)
								d変換位置 = 100d; //上限値0 下限値0 の場合は上限よりマーカーを表示
							
							// The name is cut to 15 before the ★ is added, so a flagged name can
							// reach 16 characters.
							str検査項目名 = logicItem.CutString(str検査項目名, 15);

							if (bln最上下値しきい値フラグ)
								str検査項目名 = OTHER_TYPE + str検査項目名;

							items[intRowNo, 0] = str検査項目名;
							points[intRowNo, 0] = d変換位置;
							points[intRowNo, 1] = logicItem.CHART_LOW;  //低
							points[intRowNo, 2] = logicItem.CHART_HIGH; //高
						}
					}

					rng = r_Sheet.get_Range(DBService.setExcel(4, 2) + @":" + DBService.setExcel(4, 2));
					rng.Value2 = str検査日;
					// Table block: rows 6 to Count+5, with columns 3-5 holding name, blank and
					// unit, and columns 6-8 holding lower limit, upper limit and value. For
					// example, 4 items fill rows 6-9.
					rng = r_Sheet.get_Range(DBService.setExcel(6, 3) + @":" + DBService.setExcel(dv.Count + 5, 5));
					rng.Value2 = data;
					rng = r_Sheet.get_Range(DBService.setExcel(6, 6) + @":" + DBService.setExcel(dv.Count + 5, 8));
					rng.Value2 = values;
					// The statistics chart source starts at row 30000: column 3 holds labels, and
					// columns 4-6 hold position, low and high.
					rng = r_Sheet.get_Range(DBService.setExcel(30000, 3) + @":" + DBService.setExcel(dv.Count + 29999, 3) );
					rng.Value2 = items;
					rng = r_Sheet.get_Range(DBService.setExcel(30000, 4) + @":" + DBService.setExcel(dv.Count + 29999, 6));
					rng.Value2 = points;
				}

				//項目別の検査値推移
				string strバックアップ項目名 = "";
				int intRowNo2 = 0;
				int intRowCount = 0;

				//チャート出力用の変数を宣言および初期化
				dv.RowFilter = "データ区分 = " + 2.ToString();
				if (dv.Count > 0)
				{
					// Per-group buffers hold at most 10 dates. An 11th row for one item indexes
					// past the arrays, and the catch then returns false.
					string[,] data = new string[1, 12];
					double[,] values = new double[1, 10];
					string[,] items = new string[1, 10];
					double[,] points = new double[3, 10];

					using (InspectionTokeiDataManager logicItem = new InspectionTokeiDataManager())
					{
						dv.Sort = "項目番号" + @", " + "履歴データID" + @", " + "検査日";
						strバックアップ項目名 = dv[0]["項目番号"].ToString();
						data[0, 0] = dv[0]["検査項目名"].ToString();

						//実際にExcel表に出力
						for (int intRowNo = 0; intRowNo < dv.Count; intRowNo++)
						{
							if (strバックアップ項目名 != dv[intRowNo]["項目番号"].ToString())
							{
								//出力
								strバックアップ項目名 = dv[intRowNo]["項目番号"].ToString();
								
								// Group n (intRowNo2) uses sheet row n*2+5 (name in column 11,
								// dates from column 13) and row n*2+6 (values from column 13). The
								// chart source uses row n*4+30000 for date labels and rows
								// n*4+30001 to 30003 for position, low and high. With 3 dates,
								// columns 11-15 and 13-15 are written, and Excel takes only the
								// array cells that fit each range.
								rng = r_Sheet.get_Range(DBService.setExcel(intRowNo2 * 2 + 5, 11) + @":" + DBService.setExcel(intRowNo2 * 2 + 5, intRowCount + 12));
								rng.Value2 = data;
								rng = r_Sheet.get_Range(DBService.setExcel(intRowNo2 * 2 + 6, 13) + @":" + DBService.setExcel(intRowNo2 * 2 + 6, intRowCount + 12));
								rng.Value2 = values;
								rng = r_Sheet.get_Range(DBService.setExcel(intRowNo2 * 4 + 30000, 13) + @":" + DBService.setExcel(intRowNo2 * 4 + 30000, intRowCount + 12));
								rng.Value2 = items;
								rng = r_Sheet.get_Range(DBService.setExcel(intRowNo2 * 4 + 30001, 13) + @":" + DBService.setExcel(intRowNo2 * 4 + 30003, intRowCount + 12));
								rng.Value2 = points;

								//データ初期化
								data = new string[1, 12];
								values = new double[1, 10];
								items = new string[1, 10];
								points = new double[3, 10];

								intRowNo2 = intRowNo2 + 1;
								intRowCount = 0;

	                            data[0, 0] = dv[intRowNo]["検査項目名"].ToString();
							}

							d下限値 = NMService.ConvertToDouble(dv[intRowNo]["下限値"].ToString());
							d上限値 = NMService.ConvertToDouble(dv[intRowNo]["上限値"].ToString());
							d検査値 = NMService.ConvertToDouble(dv[intRowNo]["検査値"].ToString());

							//チャート出力
	                        data[0, intRowCount + 2] = string.Format("{0:yy/MM/dd}", dv[intRowNo]["検査日"]);
							values[0, intRowCount] = d検査値;

							//チャートポイントを計算
							d変換位置 = logicItem.CalcChartTokeiPoint(d下限値, d上限値, d検査値, 
								logicItem.GRAPH_LOW, logicItem.GRAPH_HIGH, logicItem.GRAPH_MAX, ref bln最上下値しきい値フラグ);

							items[0, intRowCount] = string.Format("{0:yy/MM/dd}", dv[intRowNo]["検査日"]);

							points[0, intRowCount] = d変換位置;
							points[1, intRowCount] = logicItem.GRAPH_LOW;  //低
							points[2, intRowCount] = logicItem.GRAPH_HIGH; //高
							intRowCount = intRowCount + 1;
						}
					}

					// Writes the final group, which the loop never flushes because no later item
					// number follows it.
					rng = r_Sheet.get_Range(DBService.setExcel(intRowNo2 * 2 + 5, 11) + @":" + DBService.setExcel(intRowNo2 * 2 + 5, intRowCount + 12));
					rng.Value2 = data;
					rng = r_Sheet.get_Range(DBService.setExcel(intRowNo2 * 2 + 6, 13) + @":" + DBService.setExcel(intRowNo2 * 2 + 6, intRowCount + 12));
					rng.Value2 = values;
					rng = r_Sheet.get_Range(DBService.setExcel(intRowNo2 * 4 + 30000, 13) + @":" + DBService.setExcel(intRowNo2 * 4 + 30000, intRowCount + 12));
					rng.Value2 = items;
					rng = r_Sheet.get_Range(DBService.setExcel(intRowNo2 * 4 + 30001, 13) + @":" + DBService.setExcel(intRowNo2 * 4 + 30003, intRowCount + 12));
					rng.Value2 = points;
				}

				// 印刷TOP座標
				r_Sheet.PageSetup.PrintArea = @"$B$2:$V$43";
				r_Sheet.PageSetup.PrintGridlines = false;

				rng = r_Sheet.get_Range(DBService.setExcel(1, 1) + @":" + DBService.setExcel(1, 1));
				rng.Select();

				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				if (rng != null)
					System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);

				if (rng_all != null)
					System.Runtime.InteropServices.Marshal.ReleaseComObject(rng_all);
			}
		}

        /// <summary>
        /// 履歴一覧印刷
        /// </summary>
        /// <param name="r_Sheet">Excelx1</param>
        /// <returns>処理結果</returns>
		bool Make検査日履歴一覧(Worksheet r_Sheet)
		{
			if (r_Sheet == null)
				return false;

			// More than 1000 entries only triggers message I3083; printing continues with the
			// first 1000.
			if (m_履歴一覧.Count > 1000)
			{
				DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Exclamation);
			}

			// A fixed 1000-row buffer matches template rows 4-1003. Unused rows stay null and are
			// hidden below.
			string[,] listCel = new string[1000, 8];

			int intRow = 0;
			int intCntRow = 0;

			Range rng = null;								// Excel範囲指定
			Range rng_all = null;							// Excel全セル範囲

			try
			{
				foreach (PrintHistoryList dtlRow in m_履歴一覧)
				{
					if (intRow >= 1000)
						break;

					//詳細部データ
					intCntRow = intRow + 1;
					// Column 0 is a 1-based sequence number.
					listCel[intRow, 0] = intCntRow.ToString();
					listCel[intRow, 1] = dtlRow.日付;
					listCel[intRow, 2] = dtlRow.患者名;
					listCel[intRow, 3] = dtlRow.入院外来;
					listCel[intRow, 4] = dtlRow.主病名;
					listCel[intRow, 5] = dtlRow.加算非加算;
					listCel[intRow, 6] = dtlRow.担当医師;
					listCel[intRow, 7] = dtlRow.担当管理栄養士;

					intRow = intRow + 1;
				}

				rng_all = r_Sheet.Cells;

				// All 1000 buffer rows are written to B4:I1003 in one assignment.
				rng = r_Sheet.get_Range(DBService.setExcel(4, 2) + @":" + DBService.setExcel(1003, 9));
				rng.Value2 = listCel;
				intCntRow = intRow + 4;
				// Rows after the last entry, up to 1003, are hidden. For example, 25 entries fill
				// rows 4-28 and hide rows 29:1003; with no entries, rows 4:1003 are hidden.
				rng = rng_all.get_Range(intCntRow.ToString() + @":1003", Type.Missing);
				// 不要行の非表示化
				rng.EntireRow.Hidden = true;

				// The last used row is intRow+3. The print area runs from header row 3 down to it
				// (B3:I28 for 25 entries), and a double bottom border closes that row across
				// columns 2-9.
				intCntRow = intRow + 3;
				r_Sheet.PageSetup.PrintArea = @"$B$3:$I$" + intCntRow.ToString();
				r_Sheet.PageSetup.PrintGridlines = false;

				SetBorderLines(r_Sheet, intCntRow, intCntRow, 2, 9, XlLineStyle.xlDouble, XlBorderWeight.xlThin, XlBordersIndex.xlEdgeBottom);

				// Selects the header row, columns 2 to 21, before returning.
				rng = r_Sheet.get_Range(DBService.setExcel(3, 2) + @":" + DBService.setExcel(3, 21));//見出しセル
				rng.Select();
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				if (rng != null)
					System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);

				if (rng_all != null)
					System.Runtime.InteropServices.Marshal.ReleaseComObject(rng_all);
			}
		}
        #endregion
        #endregion
    }
}
