/*
 * A user control that lets the user pick products and exports their label data into a spreadsheet
 * preview, in one of two layouts. In the vertical export, each selected product fills its own copy
 * of the template's loop block with the ProductMaster property named by each template field. In
 * the horizontal export, the label text is split by LabelSch into nine fixed columns plus one
 * column per nutrition item, with one row per product. Columns and rows the products do not use
 * are then trimmed. The selection control's change event enables the vertical export button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;

using AltaLor;
using AltaLor.Enums;
using MeisterManagement.Forms;

namespace MeisterManagement.UserControls
{
	public partial class ProductLabel : UserControl
	{
		//日本語カルチャ
		private CultureInfo CultureInfoJP = new CultureInfo("ja-JP", false);
		private List<NutritionItem> NutritionItemList = NutritionItemManager.GetNutritionItemList();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ProductLabel()
		{
			InitializeComponent();
			// InitializeForm must follow InitializeComponent, because it hooks events on
			// selectProduct1 and sets btnPreview.Enabled, and both controls are created there.
			InitializeForm();
		}

		/// <summary>
		///ラベルデータ出力ボタンクリックイベント
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			ProductPreview form = new ProductPreview("食品マイスター_一括表示ラベル.xlsx", "一括表示ラベル", true);
			form.Text = this.ParentForm.Text;//常に追加(フォームアイコン表示)
			form.Icon = this.ParentForm.Icon;

			// The grid's ExGetControl supplies the loop block's first and last rows and the
			// template fields to fill.
			C1.Win.C1FlexGrid.C1FlexGrid flex = form.GetFlexGrid(this.ParentForm);
			int BaseTop = flex.ExGetControl().LoopTop;    //ループ開始行
			int BaseBottom = flex.ExGetControl().LoopBottom;  //ループ終了行
			// DataTop starts at the loop's first row and moves down one block height for each
			// product.
			int DataTop = flex.ExGetControl().LoopTop;    //ループセルの残りの行数
			int i = 0;

			List<AllergyMaster> AllergyMasterList = AllergyMasterManager.GetAllergyMasterList();

			foreach (SelectedProductData Product in selectProduct1.GetSelectedData())
			{
				ProductMaster ResultData = ProductMasterManager.GetProductMasterData(Product.ProductId);

				if (i > 0)
				{
					// The first product uses the template's own block, so a block is appended only
					// for each later product.
					flex.ExAddLoop();				// ループに沿ったワークブック書き込みで行追加書き込み
				}

				//Excelテンプレート変数名に一致する変数名のプロパティ値を取得し、それを設定する
				foreach (var field in flex.ExGetControl().Fields)
				{
					if (field.IsValid)
					{
						object val = "";
						switch (field.Name)
						{
							case "ProductMasterData":
								// field.Data names a ProductMaster property; if no property
								// matches, val stays "" and an empty string is written.
								PropertyInfo dataProductMasterUnConvert = typeof(ProductMaster).GetProperty(field.Data);
								if (dataProductMasterUnConvert != null)
								{
									val = (dataProductMasterUnConvert.GetValue(ResultData));
								}
								break;
						}

						//設定場所指定位置に結果出力
						SetData(flex, field, BaseTop, DataTop, val);
					}
				}
				// Example: LoopTop 5 and LoopBottom 7 give a block height of 3, so products start
				// at rows 5, 8 and 11.
				DataTop += (BaseBottom - BaseTop) + 1;
				i++;
			}
			form.ShowDialog();
		}

		/// <summary>
		/// 画面初期表示
		/// </summary>
		private void InitializeForm()
		{
			CultureInfoJP.DateTimeFormat.Calendar = new JapaneseCalendar();
			// 製品選択UserCtlに対するEvent割当
			selectProduct1.NoticeProductTypeChanged += new MeisterControls.UserControls.ProductSelect.NoticeProductTypeChangedHandler(foodProduct_NoticeProductTypeChanged);
			selectProduct1.NoticeProductSelectedChanged += new MeisterControls.UserControls.ProductSelect.NoticeProductSelectedChangedHandler(foodProduct_NoticeProductSelectedChanged);

			//初期情報セット
			foodProduct_NoticeProductTypeChanged(1, "製品");	// 製品情報表示
			// Passing 0 disables btnPreview until the selection control reports a selected
			// product.
			foodProduct_NoticeProductSelectedChanged(0);	// ボタン制御
		}

		///// 通知を受けるイベント
		/// <summary>
		/// 種別切り替えイベント
		/// </summary>
		public void foodProduct_NoticeProductTypeChanged(int productType = 1, string productTypeName = "製品")
		{
		}

		/// <summary>
		/// 一覧表選択切り替えイベント
		/// </summary>
		public void foodProduct_NoticeProductSelectedChanged(int selectedCount = 0)
		{
			//選択件数が1件以上あれば、プレビューボタンを押下可能とする
			this.btnPreview.Enabled = selectedCount > 0 ? true : false;
		}

		/// <summary>
		/// Shifts the field's template row by the current block's offset: baseTop 5, dataTop 8 and
		/// field.Row 6 give row 9. A merged range takes the value through the range, so the whole
		/// merge shows it.
		/// </summary>
		private void SetData(C1.Win.C1FlexGrid.C1FlexGrid flex, MeisterManagement.Forms.Extention.ExcelFields field, int baseTop, int dataTop, object dataValue)
		{
			int top = dataTop - baseTop + field.Row;    //ループ設定用の開始行からのズレをセット位置に適用
			C1.Win.C1FlexGrid.CellRange crg = flex.GetMergedRange(top, field.Col);
			if (crg.IsSingleCell)
			{
				flex.SetData(top, field.Col, dataValue);
			}
			else
			{
				crg.Data = dataValue;
			}
		}

		/// <summary>
		/// For a single cell, field.Col is used only for the merge check. Headers go to row 0 from
		/// column 9, and values go to row top+1 from column 0. With ColNum 2, headers fill columns
		/// 9 and 10 and values fill columns 0 to 10.
		/// </summary>
		private void SetDataYoko(C1.Win.C1FlexGrid.C1FlexGrid flex, MeisterManagement.Forms.Extention.ExcelFields field, int baseTop, int dataTop, string[] dataValue, string[] dataHead, int ColNum)
		{
			int top = dataTop - baseTop + field.Row;    //ループ設定用の開始行からのズレをセット位置に適用
			C1.Win.C1FlexGrid.CellRange crg = flex.GetMergedRange(top, field.Col);
			if (crg.IsSingleCell)
			{
				for (int i = 0; i < ColNum; i++)
				{
					flex.SetData(0, i + 9, dataHead[i]);
				}
				for (int i = 0; i < 9 + ColNum; i++)
				{
					flex.SetData(top + 1, i, dataValue[i]);
				}
			}
			else
			{
				crg.Data = dataValue;
			}
		}

		/// <summary>
		///ラベルデータ出力（横）ボタンクリックイベント
		/// </summary>
		private void btnPreviewYoko_Click(object sender, EventArgs e)
		{
			ProductPreview form = new ProductPreview("食品マイスター_ラベル_横.xlsx", "一括表示ラベル", true);
			form.Text = this.ParentForm.Text;//常に追加(フォームアイコン表示)
			form.Icon = this.ParentForm.Icon;
			form.preview(false);
			C1.Win.C1FlexGrid.C1FlexGrid flex = form.GetFlexGrid(this.ParentForm);

			// Back and colNum keep their last values, so a field that is not ProductMasterData
			// writes the previous parse again.
			string[] Back = new string[70];

			int BaseTop = flex.ExGetControl().LoopTop;    //ループ開始行
			int BaseBottom = flex.ExGetControl().LoopBottom;  //ループ終了行
			int DataTop = flex.ExGetControl().LoopTop;    //ループセルの残りの行数
			int i = 0;

			// LabelSch fills labelData in place with the nutrition names it finds, and SetDataYoko
			// writes them as header cells.
			string[] labelData = new string[30];
			int maxColNum = 0;
			int colNum = 0;

			List<AllergyMaster> AllergyMasterList = AllergyMasterManager.GetAllergyMasterList();
			// SelectNum decides how many rows survive the trimming below.
			int SelectNum = selectProduct1.GetSelectedData().Count;
			foreach (var Product in selectProduct1.GetSelectedData())
			{
				ProductMaster ResultData = ProductMasterManager.GetProductMasterData(Product.ProductId);

				if (i > 0)
				{
					flex.ExAddLoop();                // ループに沿ったワークブック書き込みで行追加書き込み
				}

				//Excelテンプレート変数名に一致する変数名のプロパティ値を取得し、それを設定する
				foreach (var field in flex.ExGetControl().Fields)
				{
					if (field.IsValid)
					{
						object val = "";
						switch (field.Name)
						{
							case "ProductMasterData":
								PropertyInfo dataProductMasterUnConvert = typeof(ProductMaster).GetProperty(field.Data);
								if (dataProductMasterUnConvert != null)
								{
									val = (dataProductMasterUnConvert.GetValue(ResultData));
									Back = LabelSch(val.ToString(), labelData, out colNum);
								}
								break;
						}

						// maxColNum keeps the widest nutrition count over all products, so the
						// column trimming below keeps every product's values.
						if (maxColNum < colNum)
						{
							maxColNum = colNum;
						}

						//設定場所指定位置に結果出力
						SetDataYoko(flex, field, BaseTop, DataTop, Back, labelData, colNum);
					}
				}

				DataTop += (BaseBottom - BaseTop) + 1;
				i++;
			}

			//未使用となった列を削除
			flex.Cols.RemoveRange(maxColNum + 9, 39 - maxColNum - 9);
			// With maxColNum = 2 the grid ends at 12 columns: 9 fixed, 2 nutrition and one more.
			flex.Cols.Count = maxColNum + 9 + 1;

			// With SelectNum 3, rows 4 to 31 are removed, and Count is then set to 5.
			flex.Rows.RemoveRange(SelectNum + 1, 31 - SelectNum);
			flex.Rows.Count = SelectNum + 1 + 1;

			form.ShowDialog();
		}

		/// <summary>
		///ラベル文字列を項目ごとに分解する
		/// </summary>
		private string[] LabelSch(string data, string[] dataHead,out int ColNum)
		{
			// Headers are searched in this order, and each search starts after the text already
			// consumed, so a header that appears earlier in the text than one already found is not
			// matched.
			string[] Head ={"名    称：", "原材料名：", "添 加 物：", "内 容 量：", "消費期限：", "賞味期限：","保存方法：", "製 造 者：", "栄養成分表示：" };

			// Body gives each header's slot in Back. Both expiry headers share slot 5, so the
			// later one overwrites it. Slot 4 takes the unit split off the content amount, and
			// slot 7 is never set.
			int[] Body = { 0, 1, 2, 3,5, 5, 6, 8, 9 };//Headリストとは非対応
			string[] Back = new string[70];

			int TempSch = 0;
			int TempCnt = 0;
			string SchBuff = data;
			string NutBuff = "";

			for (int i = 0; i < Head.Length; i++)
			{
				TempSch = SchBuff.IndexOf(Head[i]);
				if (TempSch >= 0)
				{
					TempCnt = Head[i].Length;
					// Drops everything up to and including the header, so the value starts at
					// index 0.
					SchBuff = SchBuff.Substring(TempCnt + TempSch);
					TempSch = SchBuff.IndexOf("\r\n");
					if (TempSch >= 0)
					{
						if (Head[i] == "内 容 量：")
						{
							string amountText = SchBuff.Substring(0, TempSch);
							Back[Body[i]] = SchBuff.Substring(0, TempSch);
							int digitCount = 0;
							bool KFlg = false;
							foreach (char c in amountText)
							{
								// 半角数字チェック
								if ((c >= '0' && c <= '9') || c == ',' || c == '.')
									digitCount = digitCount + 1;
								else
									KFlg = true;
							}
							// Example "300g": digitCount 3 gives Back[3] "300" and Back[4] "g". An
							// all-digit amount stays whole in Back[3], and Back[4] stays null.
							if (KFlg == true)
							{
								Back[Body[i]] = amountText.Substring(0,digitCount);
								Back[Body[i]+1] = amountText.Substring(digitCount);
								
							}
							// The +2 skips the "\r\n" so the next search starts on the following
							// line.
							SchBuff = SchBuff.Substring(TempSch + 2);
						}
						else
						{
							Back[Body[i]] = SchBuff.Substring(0, TempSch);
							SchBuff = SchBuff.Substring(TempSch + 2);
						}
					}
					else
					{
						// With no line break, the rest of the text is the value and SchBuff is not
						// advanced.
						Back[Body[i]] = SchBuff;
					}

					if (Head[i] == "栄養成分表示：")
					{
						// Holds the text after the nutrition header's line, or the whole remainder
						// if that line has no break.
						NutBuff = SchBuff;
					}

				}
			}

			// Nutrition values start at slot 9 and overwrite the header-line text stored there.
			TempCnt = Body[Body.Length - 1];
			ColNum = 0;
			SchBuff = NutBuff;
			if (SchBuff.Length > 0)
			{
				// Items are "name value" pairs; a value ends at a half-width space or at "\r\n", so the
				// items may stand on one line or on several. "熱量 100kcal 蛋白質 5g" gives dataHead {熱量, 蛋白質}, Back[9] =
				// "100kcal", Back[10] = "5g" and ColNum 2. The items end where no name followed by a space
				// is left, such as the standard's text on the line after the values.
				while (true)
				{
					TempSch = SchBuff.IndexOf(" ");
					if (TempSch < 0)
					{
						break;
					}
					dataHead[ColNum] = SchBuff.Substring(0, TempSch);
					ColNum++;
					SchBuff = SchBuff.Substring(TempSch + 1);
					TempSch = SchBuff.IndexOf(" ");
					int TempEnd = SchBuff.IndexOf("\r\n");
					if (TempSch >= 0 && (TempEnd < 0 || TempSch < TempEnd))
					{ 
						Back[TempCnt] = SchBuff.Substring(0, TempSch);
						SchBuff = SchBuff.Substring(TempSch + 1);
					}
					else if (TempEnd >= 0)
					{
						Back[TempCnt] = SchBuff.Substring(0, TempEnd);
						SchBuff = SchBuff.Substring(TempEnd + 2);
					}
					else
					{
						Back[TempCnt] = SchBuff;
						break;
					}
					TempCnt = TempCnt + 1;
				}
			}
			// Slots never filled stay null, and SetDataYoko writes them as they are.
			return Back;
		}

	}
}
