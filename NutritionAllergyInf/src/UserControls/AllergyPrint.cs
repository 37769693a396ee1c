/*
 * Runs an allergy report screen: the user picks day, meal or single-item menus through a search
 * dialog or the embedded search control, confirms, and the menu IDs plus four allergy-category
 * flags go to the report builders AllergyToolManager, AllergySpPrint and WeekToolManager. On the
 * Excel path, a template is copied into the Temp work folder and filled by AllergyToolManager
 * through Excel automation. The result is then loaded into axOfficeViewer1, where the zoom, print
 * and export buttons act on it. While totals are computed, a second thread shows a progress dialog
 * and is aborted afterwards. Shared fields carry the last search from the search handlers to the
 * report buttons, and ChangeButtonEnabled leaves clickable only the report buttons that match
 * searchType.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NutritionAllergyInf.UserControlsClass;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace NutritionAllergyInf.UserControls
{
	/// <summary>
	/// 献立集計表（週間献立作成）画面クラス
	/// </summary>
	[Serializable]
	public class AllergyPrint : System.Windows.Forms.UserControl
	{
		// 検索タイプ
		private SearchType searchType;

		#region フィールド

		/// <summary>
		/// IDs from the last day, meal or item search. The search form's list replaces it
		/// wholesale, and it is read by the report builders and by the count in the progress title.
		/// </summary>
		List<int> menuIdList = new List<int>();
		/// <summary>
		/// Week-search results, filled only by btnWeeklyMenu_Click and handed to WeekToolManager.
		/// </summary>
		List<WeepPrintId> weekIdList = new List<WeepPrintId>();

		/// <summary>
		/// 0 after a day/meal/item search and 1 after a weekly search; btnExcelOutput_Click uses it
		/// to choose between the アレルギー and 週間献立 default file names.
		/// </summary>
		int printType = 0;

		/// <summary>
		/// Item list from WeekSearch, set only when a weekly search returns single-item menus and
		/// then passed to WeekToolManager.ItemMenu.
		/// </summary>
		List< OneItemWeekMenu> itemList = new List<OneItemWeekMenu>();
		
		// 202101019 スレッド追加 --- ここから
		System.Threading.Thread threadB;
		// 集計中画面
		NutritionAllergyInf.Forms.StatisticsMessages frmMessage;

		// アレルギーチェック
		// 特定原材料２８品目
		private bool Allergy1 = true;

		// 特定原材料に準ずるもの
		private bool Allergy2 = true;

		// 推奨２０品目
		private bool Allergy3 = true;

		// 特定原材料２８品目を含む製品
		private bool Allergy4 = true;

		/// <summary>
		/// Becomes true only when a day-menu search succeeds. From then on the search dialogs are
		/// pre-filled from m_dateFrom to m_MenuName instead of from SearchMenuDspInit defaults.
		/// </summary>
		bool m_SchDsp = false;					// 初期表示フラグ
		DateTime m_dateFrom;
		DateTime m_dateTo;
		int m_FoodKindIdx = 0;		// 献立区分
		string m_MenuName;	// 献立名

		// ボタン背景色
		private Color defColor = Color.FromArgb( 192, 192, 255 );
		/// <summary>
		/// defColor marks report buttons that are usable for the current search type and chgColor
		/// the ones switched off; ChangeButtonEnabled applies both.
		/// </summary>
		private Color chgColor = Color.FromArgb( 212, 212, 255 );
		
		#endregion

		#region コンストラクタ

		/// <summary>
		/// 画面Newクラス
		/// </summary>
		public AllergyPrint()
		{
			// Only builds the designer controls; the search defaults are applied later in
			// AllergyPrint_Load.
			InitializeComponent();
		}

		#endregion

		/// <summary>
		/// 集計する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSerch_Click( object sender, EventArgs e )
		{
			
			// strTitle names both files: the template is template90\template_アレルギー.xls under
			// DataRoot and the work copy is work\アレルギー.xls under Temp.
			string strTitle = "アレルギー";
			
			// 集計開始
			Cursor curTmp = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			// 初期表示を75%にする
			lblZoom.Text = "75%";
			// Both zoom buttons start enabled because 75% lies inside the 50–200% range the zoom
			// handlers allow; they step from the label value.
			btnZoomIn.Enabled = true;
			btnZoomOut.Enabled = true;

			string strTplPath = PathService.DataRoot() + @"template90\" + "template_" + strTitle + ".xls";
			string strWorkPath = PathService.Temp() + @"work\" + strTitle + ".xls";

			// The work folder is created on demand with the same file attributes as the Temp
			// folder. If that fails, an E0301 message is shown and the method ends.
			if ( !System.IO.Directory.Exists( PathService.Temp() + @"work" ) )
			{
				try
				{
					System.IO.Directory.CreateDirectory( PathService.Temp() + @"work" );
					System.IO.File.SetAttributes( PathService.Temp() + @"work",
							System.IO.File.GetAttributes( PathService.Temp() ) );
				}
				catch
				{
					DisplayMessage.ShowDialogMessage( 0, "E0301", MessageType.ERR, "作成先\n" + PathService.Temp() + @"work\" );
					return ;
				}
			}
			// Excel帳票作成先にコピー
			try
			{
				// Overwrites any earlier work copy, so each aggregation starts from a fresh
				// template. A copy failure shows E0302 with the exception text and restores the
				// cursor.
				System.IO.File.Copy( strTplPath, strWorkPath, true );
			}
			catch ( Exception excp )
			{
				DisplayMessage.ShowDialogMessage( 0, "E0302", MessageType.ERR, "作成先\n" + PathService.Temp() + @"work\" + excp.Message );
				Cursor.Current = curTmp;
				return ;
			}
			Cursor.Current = curTmp;


			// 検索画面の初期表示
			using ( NutritionSearchForm.StatisticsSearch frm = new NutritionSearchForm.StatisticsSearch(
				SearchType.ONEDAYMENU, 0 ) )
			{
				// Until a day search has succeeded, the dialog gets the SearchMenuDspInit(0)
				// defaults: today to DateTime.MaxValue, kind 0 and an empty menu name.
				if ( m_SchDsp == true )
				{
					frm.DateFrom      = m_dateFrom;
					frm.DateTo        = m_dateTo;
					frm.FoodKindIdx   = m_FoodKindIdx;
					frm.MenuName      = m_MenuName;
				}
				else
				{
					// 初期表示
					SearchMenuDspInit( 0 );
					frm.DateFrom      = m_dateFrom;
					frm.DateTo        = m_dateTo;
					frm.FoodKindIdx   = m_FoodKindIdx;
					frm.MenuName      = m_MenuName;
				}

				// 喫食率非表示
				frm.ScrappageRateShow = false;

				// アレルギーチェック
				frm.AllergyChk1 = true;
				frm.AllergyChk2 = true;
				frm.AllergyChk3 = true;
				frm.AllergyChk4 = true;
				frm.AllergyShow = true;

				// The dialog result is not checked; whether anything was chosen is judged only by
				// which ID list comes back non-empty.
				frm.ShowDialog();

				// アレルギーチェック
				Allergy1 = frm.AllergyChk1;
				// The flags are copied back before the ID lists are examined, so they change even
				// when the search finds nothing and the method returns.
				Allergy2 = frm.AllergyChk2;
				Allergy3 = frm.AllergyChk3;
				Allergy4 = frm.AllergyChk4;


				// 検索情報取得
				// 一日献立が検索された場合は一日献立のIDリストを設定
				if ( frm.DayMenuIDList.Count > 0 )
				{
					// 初期表示
					m_SchDsp        = true;
					// Only a day-menu result stores the search conditions; meal and item results
					// keep whatever these fields held before.
					m_dateFrom      = frm.DateFrom;            // 検索開始日
					m_dateTo        = frm.DateTo;              // 検索終了日
					m_FoodKindIdx   = frm.FoodKindIdx;         // 献立区分
					m_MenuName      = frm.MenuName;            // 献立名

					// Lists are tried in the order day, meal, item, and the first non-empty one
					// sets searchType, so day wins over meal and meal wins over item.
					menuIdList      = frm.DayMenuIDList;
					searchType      = SearchType.ONEDAYMENU;
					printType       = 0;
				}
				// 一食献立が検索された場合は一食献立のIDリストを設定
				else if ( frm.MealMenuMasterIDList.Count > 0 )
				{
					menuIdList      = frm.MealMenuMasterIDList;
					searchType      = SearchType.MEALMENU;
					printType       = 0;
				}
				// 一品献立が検索された場合は一品献立のIDリストを設定
				else if ( frm.OneItemMenuIdList.Count > 0 )
				{
					menuIdList      = frm.OneItemMenuIdList;
					searchType      = SearchType.ONEITEMMENU;
					printType       = 0;
				}
				else
				{
					// No list has entries, so the method ends before any confirmation or Excel
					// work.
					return ;
				}
			}

			// 検索結果が0件ならここで終了
			if ( menuIdList.Count == 0 )
			{
				return ;
			}


			string strTitle1    = "";

			// 集計はここから
			switch ( searchType )
			{
			// 一日献立
			case SearchType.ONEDAYMENU:
				// Each menu level asks its own C304x confirmation, and answering no ends the
				// method. strTitle1 supplies the level label for the progress dialog.
				if ( !DisplayMessage.ShowDialogMessage( 0, "C3041", MessageType.QST ) )
				{
					return ;
				}
				strTitle1 = "一日献立　";
				break;
			// 一食献立
			case SearchType.MEALMENU:
				if ( !DisplayMessage.ShowDialogMessage( 0, "C3042", MessageType.QST ) )
				{
					return ;
				}
				strTitle1 = "一食献立　";
				break;
			// 一品献立献立
			case SearchType.ONEITEMMENU:
				if ( !DisplayMessage.ShowDialogMessage( 0, "C3043", MessageType.QST ) )
				{
					return ;
				}
				strTitle1 = "一品献立　";
				break;
			default:
				return;
			}
			
			Cursor.Current = Cursors.WaitCursor;
			// 集計中画面を表示するためのスレッド追加
			threadB = new System.Threading.Thread(ThreadB_Method);
			frmMessage = new NutritionAllergyInf.Forms.StatisticsMessages();
			strTitle1 = strTitle1 + menuIdList.Count + " 件　";
			frmMessage.lblTitle.Text = strTitle1 + "集計中です．．．．．";
			// The progress form is created on this thread but shown by ThreadB_Method on threadB,
			// so its modal loop doesn't block the aggregation below.
			threadB.Start();

			
			// Excelの起動
			Excel.Application excelApplication;
			try
			{
				// Creates Excel through COM from a CLSID and casts it to Excel.Application. If
				// this fails, the progress thread is aborted and E0303 is shown.
				excelApplication = ( Excel.Application )System.Activator.CreateInstance(
							System.Runtime.InteropServices.Marshal.GetTypeFromCLSID( new Guid( "00024500-0000-0000-C000-000000000046" ) ) );
			}
			catch
			{
				try
				{
					threadB.Abort();
					threadB = null;
				}
				catch
				{}
				DisplayMessage.ShowDialogMessage( 0, "E0303", MessageType.ERR );
				return ;
			}

#pragma warning disable 0219
			// Missing.Value fills the optional parameters of the COM Open and Close calls.
			object missing = System.Reflection.Missing.Value;
#pragma warning restore 0219
			// With DisplayAlerts off, Excel raises no prompts while the workbook is opened and
			// filled.
			excelApplication.DisplayAlerts = false;

			Excel.Workbooks excelWorkbooks = excelApplication.Workbooks;
			Excel.Workbook excelWorkbook = excelWorkbooks.Open( strWorkPath, missing, missing,
				missing, missing, missing, missing, missing,
				missing, missing, missing, missing, missing,
				Type.Missing, Type.Missing );

			// AllergyToolManager is disposed at the end of this block, after Pf_Total has written
			// into excelWorkbook; the workbook stays open until the Close call below.
			using ( UserControlsClass.AllergyToolManager Pf_Class = new UserControlsClass.AllergyToolManager() )
			{
				Pf_Class.ListMenuID  = menuIdList;
				Pf_Class.AllergyChk1 = Allergy1;
				Pf_Class.AllergyChk2 = Allergy2;
				Pf_Class.AllergyChk3 = Allergy3;
				Pf_Class.AllergyChk4 = Allergy4;
				// GetMasterList(-1) is called once for the tool here and again for the form.
				Pf_Class.AllergyMaster = FoodAllergyDataManager.GetMasterList( -1 );
				// An AllergySpPrint form is also built from the same inputs and totalled with kind
				// 2, the value GetPrintKbn gives the detail reports; this method doesn't show it.
				NutritionAllergyInf.Forms.AllergySpPrint frm = new NutritionAllergyInf.Forms.AllergySpPrint();
				frm.ListMenuID  = menuIdList;
				frm.AllergyChk1 = Allergy1;
				frm.AllergyChk2 = Allergy2;
				frm.AllergyChk3 = Allergy3;
				frm.AllergyChk4 = Allergy4;
				frm.AllergyMaster = FoodAllergyDataManager.GetMasterList( -1 );
				frm.Pf_Total(searchType, 2);

				// Each case fills the workbook, then enables only the report buttons for its
				// level: 3 for day, 2 for meal, 1 for item.
				switch (searchType)
				{
						
					// 一日献立
					case SearchType.ONEDAYMENU:
						Pf_Class.Pf_Total(searchType, excelWorkbook);
						ChangeButtonEnabled(3);
						break;

					// 一食献立
					case SearchType.MEALMENU:
						Pf_Class.Pf_Total(searchType, excelWorkbook);
						ChangeButtonEnabled(2);
						break;

					// 一品献立献立
					case SearchType.ONEITEMMENU:
						Pf_Class.Pf_Total(searchType, excelWorkbook);
						ChangeButtonEnabled(1);
						break;

					default:
						return;
				}
			}
			// Excel保存
			excelWorkbook.Close( false, missing, missing );
			// Close(false) discards unsaved changes. The COM objects are then released from
			// workbook up to application and Excel is told to quit before the viewer opens the
			// file.
			System.Runtime.InteropServices.Marshal.ReleaseComObject( excelWorkbook );
			excelWorkbooks.Close();
			System.Runtime.InteropServices.Marshal.ReleaseComObject( excelWorkbooks );
			excelApplication.Quit();
			System.Runtime.InteropServices.Marshal.ReleaseComObject( excelApplication );
			// リッチテキストボックスにExcelファイルを開く
			try
			{
				// The viewer opens the work copy from disk; an open failure is swallowed and
				// leaves the viewer as it was.
				axOfficeViewer1.Open( strWorkPath );
			}
			catch
			{
			}

			try
			{
				// The progress thread is aborted once the viewer is loaded; any exception from
				// Abort is ignored.
				threadB.Abort();
				threadB = null;
			}
			catch
			{}
			
			Cursor.Current = curTmp;
			
		}

		/// <summary>
		/// Shared Click handler for all nine report buttons in panel1. The clicked button's Text
		/// picks the report kind through GetPrintKbn, while searchType picks the menu level.
		/// </summary>
		private void btnDetailItem_Click(object sender, EventArgs e)
		{
			Button btn = new Button();
			btn = (Button)sender;


			// 選択ボタンの表示色＋クリック不能化
			if ( searchType == SearchType.ONEITEMMENU )
			{
				// 一品献立
				ChangeButtonEnabled(1);
			}
			else if ( searchType == SearchType.MEALMENU )
			{
				// 一食献立
				ChangeButtonEnabled(2);
			}
			else if ( searchType == SearchType.ONEDAYMENU )
			{
				// 一日献立
				ChangeButtonEnabled(3);
			}
			// The clicked button is drawn in chgColor and disabled after the group reset above.
			btn.BackColor = chgColor;
			btn.Enabled   = false;
			
			// 説明書
			NutritionAllergyInf.Forms.AllergySpPrint frm = new NutritionAllergyInf.Forms.AllergySpPrint();
			// The form receives the shared search state: the IDs from the last search and the four
			// allergy flags.
			frm.ListMenuID = menuIdList;
			frm.AllergyChk1 = Allergy1;
			frm.AllergyChk2 = Allergy2;
			frm.AllergyChk3 = Allergy3;
			frm.AllergyChk4 = Allergy4;
			frm.AllergyMaster = FoodAllergyDataManager.GetMasterList( -1 );

			// Example: the caption アレルギー食品簡易一食 印刷 gives kind 3.
			int intPrintKbn = GetPrintKbn(btn.Text);

			switch ( searchType )
			{
			// 一日献立
			case SearchType.ONEDAYMENU:
				frm.Pf_Total(searchType, intPrintKbn);
				ChangeButtonEnabled(3);
				break;
			// 一食献立
			case SearchType.MEALMENU:
				frm.Pf_Total(searchType, intPrintKbn);
				ChangeButtonEnabled(2);
				break;
			// 一品献立献立
			case SearchType.ONEITEMMENU:
				frm.Pf_Total(searchType, intPrintKbn);
				ChangeButtonEnabled(1);
				break;
			default:
				return ;
			}
			// The report form is shown modally only after its totals have been built.
			frm.ShowDialog();
		}

		/// <summary>
		/// Maps a button caption to a report kind: detail captions give 2, simple captions 3,
		/// menu-table captions 1, and any other text 0. Captions must match the designer Text
		/// values exactly, including the space before 印刷.
		/// </summary>
		private int GetPrintKbn(string btnName)
		{
			int intRtn = 0;

			if ( btnName == "アレルギー食品詳細一品 印刷" )
			{
				intRtn = 2;
			}
			else if ( btnName == "アレルギー食品詳細一食 印刷" )
			{
				intRtn = 2;
			}
			else if ( btnName == "アレルギー食品詳細一日 印刷" )
			{
				intRtn = 2;
			}
			else if ( btnName == "アレルギー食品簡易一品 印刷" )
			{
				intRtn = 3;
			}
			else if ( btnName == "アレルギー食品簡易一食 印刷" )
			{
				intRtn = 3;
			}
			else if ( btnName == "アレルギー食品簡易一日 印刷" )
			{
				intRtn = 3;
			}
			else if ( btnName == "アレルギー献立表一品 印刷" )
			{
				intRtn = 1;
			}
			else if ( btnName == "アレルギー献立表一食 印刷" )
			{
				intRtn = 1;
			}
			else if ( btnName == "アレルギー献立表一日 印刷" )
			{
				intRtn = 1;
			}

			return intRtn;
		}

		
		/// <summary>
		/// 献立検索条件初期表示
		/// </summary>
		private void SearchMenuDspInit( int kbn )
		{
			// 検索開始日付
			m_dateFrom = DateTime.Today;
			// 検索終了日付
			if ( kbn == 0 )
			{
				// 空白
				m_dateTo = DateTime.MaxValue;
			}
			else
			{
				// システム日付
				m_dateTo = DateTime.Today;
			}
			// 献立区分
			m_FoodKindIdx = 0;
			// 献立名
			m_MenuName = "";
		}
		

		/// <summary>
		/// Runs on threadB and shows the progress form modally, so the form has its own message
		/// loop. An exception raised while it is up, such as the one threadB.Abort raises in this
		/// thread, is caught, and the form is then closed.
		/// </summary>
		private void ThreadB_Method()
		{
			try
			{
				frmMessage.ShowDialog();

			}
			catch
			{
				if ( frmMessage != null )
				{
					frmMessage.Close();
				}
			}
		}

		/// <summary>
		/// 画面クローズ
		/// </summary>
		public void ThreadB_Dispose()
		{
			// Public teardown for the progress dialog. It closes the form from the caller's
			// thread, then aborts threadB, and swallows every failure so it can be called whether
			// or not a thread is running.
			try
			{
				frmMessage.Close();
				frmMessage = null;
				
			}
			catch
			{}
			try
			{
				threadB.Abort();
				threadB = null;
			}
			catch
			{}
		}
		
		// 202101019 スレッド追加 --- ここまで

		public void axOfficeViewer_Dispose()
		{
			try
			{
				// Any exception from disposing the viewer is swallowed.
				this.axOfficeViewer1.Dispose();
			}
			catch
			{
			}
		}

		/// <summary>
		/// ファイル名取得
		/// </summary>
		public string FilePath
		{
			// Returns the full path of the document open in the viewer, or an empty string when
			// nothing is open.
			get
			{
				string strFileName = "";
				if ( this.axOfficeViewer1 != null && this.axOfficeViewer1.IsOpened )
				{
					strFileName = this.axOfficeViewer1.DocumentFullName;
				}
				return strFileName;
			}
			set
			{
				// A value that isn't an existing path is retried as a name inside the Temp work
				// folder. Example: アレルギー.xls resolves to work\アレルギー.xls under PathService.Temp().
				string strFileName = value;
				if ( !System.IO.File.Exists( strFileName ) )
				{
					strFileName = PathService.Temp() + @"work\" + strFileName;
				}

				// If neither path exists, the setter does nothing; otherwise any open document is
				// closed first so that only one file is shown.
				if ( System.IO.File.Exists( strFileName ) && this.axOfficeViewer1 != null )
				{
					if ( this.axOfficeViewer1.IsOpened )
					{
						this.axOfficeViewer1.Close();
					}
					this.axOfficeViewer1.Open( strFileName );

					// An empty zoom label falls back to 100%. The label value, with % removed, is
					// then applied to the viewer.
					if ( this.lblZoom.Text.Trim().Length == 0  )
					{
						lblZoom.Text = "100%";
					}
					this.axOfficeViewer1.OfficeViewZoomTo(int.Parse(this.lblZoom.Text.Replace("%", "")));
				}
			}
		}
		
		/// <summary>
		/// 画面のファイルを閉じる
		/// </summary>
		public void axOfficeViewer_Close()
		{
			if ( this.axOfficeViewer1 != null && this.axOfficeViewer1.IsOpened )
			{
				this.axOfficeViewer1.Close();
			}
		}

		/// <summary>
		/// 自身のボタンのBackColorを変更＆
		/// 自身のボタンの可否を変更
		/// </summary>
		/// <param name="flg"></param>
		public void ChangeButtonEnabled(int flg)
		{
			// flg picks the usable report buttons. 1, 2 and 3 leave only the item, meal or day
			// column enabled, 0 enables everything, and 5 disables all nine report buttons. Any
			// other value also disables export, print and zoom. btnWeeklyMenu stays enabled in
			// every case.
			switch (flg)
			{
				//0の場合印刷後はすべて可能
				case 0 :
					btnDetailItem.BackColor = defColor;
					btnDetailMeal.BackColor = defColor;
					btnDetailDay.BackColor = defColor;
					
					btnSimplicityItem.BackColor = defColor;
					btnSimplicityMeal.BackColor = defColor;
					btnSimplicityDay.BackColor = defColor;
					
					btnMenuItem.BackColor = defColor;
					btnMenuMeal.BackColor = defColor;
					btnMenuDay.BackColor = defColor;
					
					btnWeeklyMenu.BackColor = defColor;

					btnDetailItem.Enabled = true;
					btnDetailMeal.Enabled = true;
					btnDetailDay.Enabled = true;

					btnSimplicityItem.Enabled = true;
					btnSimplicityMeal.Enabled = true;
					btnSimplicityDay.Enabled = true;

					btnMenuItem.Enabled = true;
					btnMenuMeal.Enabled = true;
					btnMenuDay.Enabled = true;

					btnWeeklyMenu.Enabled = true;

					btnExcelOutput.Enabled = true;
					btnZoomIn.Enabled = true;
					btnZoomOut.Enabled = true;
					btnPrint.Enabled = true;
					break;

				//1の場合一品献立
				case 1 :
					btnDetailItem.BackColor = defColor;
					btnDetailMeal.BackColor = chgColor;
					btnDetailDay.BackColor = chgColor;

					btnSimplicityItem.BackColor = defColor;
					btnSimplicityMeal.BackColor = chgColor;
					btnSimplicityDay.BackColor = chgColor;

					btnMenuItem.BackColor = defColor;
					btnMenuMeal.BackColor = chgColor;
					btnMenuDay.BackColor = chgColor;
					
					btnWeeklyMenu.BackColor = defColor;

					btnDetailItem.Enabled = true;
					btnDetailMeal.Enabled = false;
					btnDetailDay.Enabled = false;

					btnSimplicityItem.Enabled = true;
					btnSimplicityMeal.Enabled = false;
					btnSimplicityDay.Enabled = false;

					btnMenuItem.Enabled = true;
					btnMenuMeal.Enabled = false;
					btnMenuDay.Enabled = false;

					btnWeeklyMenu.Enabled = true;

					btnExcelOutput.Enabled = true;
					btnZoomIn.Enabled = true;
					btnZoomOut.Enabled = true;
					btnPrint.Enabled = true;
					break;

				//2の場合一食献立
				case 2 :
					btnDetailItem.BackColor = chgColor;
					btnDetailMeal.BackColor = defColor;
					btnDetailDay.BackColor = chgColor;

					btnSimplicityItem.BackColor = chgColor;
					btnSimplicityMeal.BackColor = defColor;
					btnSimplicityDay.BackColor = chgColor;

					btnMenuItem.BackColor = chgColor;
					btnMenuMeal.BackColor = defColor;
					btnMenuDay.BackColor = chgColor;

					btnWeeklyMenu.BackColor = defColor;

					btnDetailItem.Enabled = false;
					btnDetailMeal.Enabled = true;
					btnDetailDay.Enabled = false;

					btnSimplicityItem.Enabled = false;
					btnSimplicityMeal.Enabled = true;
					btnSimplicityDay.Enabled = false;

					btnMenuItem.Enabled = false;
					btnMenuMeal.Enabled = true;
					btnMenuDay.Enabled = false;

					btnWeeklyMenu.Enabled = true;

					btnExcelOutput.Enabled = true;
					btnZoomIn.Enabled = true;
					btnZoomOut.Enabled = true;
					btnPrint.Enabled = true;
					break;

				//3の場合一日献立
				case 3 :
					btnDetailItem.BackColor = chgColor;
					btnDetailMeal.BackColor = chgColor;
					btnDetailDay.BackColor = defColor;

					btnSimplicityItem.BackColor = chgColor;
					btnSimplicityMeal.BackColor = chgColor;
					btnSimplicityDay.BackColor = defColor;

					btnMenuItem.BackColor = chgColor;
					btnMenuMeal.BackColor = chgColor;
					btnMenuDay.BackColor = defColor;

					btnWeeklyMenu.BackColor = defColor;

					btnDetailItem.Enabled = false;
					btnDetailMeal.Enabled = false;
					btnDetailDay.Enabled = true;

					btnSimplicityItem.Enabled = false;
					btnSimplicityMeal.Enabled = false;
					btnSimplicityDay.Enabled = true;

					btnMenuItem.Enabled = false;
					btnMenuMeal.Enabled = false;
					btnMenuDay.Enabled = true;

					btnWeeklyMenu.Enabled = true;

					btnExcelOutput.Enabled = true;
					btnZoomIn.Enabled = true;
					btnZoomOut.Enabled = true;
					btnPrint.Enabled = true;
					break;

				//4の場合週間献立
				case 4 :
					// Case 4 sets exactly the same colours and states as case 3.
					btnDetailItem.BackColor = chgColor;
					btnDetailMeal.BackColor = chgColor;
					btnDetailDay.BackColor = defColor;

					btnSimplicityItem.BackColor = chgColor;
					btnSimplicityMeal.BackColor = chgColor;
					btnSimplicityDay.BackColor = defColor;

					btnMenuItem.BackColor = chgColor;
					btnMenuMeal.BackColor = chgColor;
					btnMenuDay.BackColor = defColor;

					btnWeeklyMenu.BackColor = defColor;

					btnDetailItem.Enabled = false;
					btnDetailMeal.Enabled = false;
					btnDetailDay.Enabled = true;

					btnSimplicityItem.Enabled = false;
					btnSimplicityMeal.Enabled = false;
					btnSimplicityDay.Enabled = true;

					btnMenuItem.Enabled = false;
					btnMenuMeal.Enabled = false;
					btnMenuDay.Enabled = true;

					btnWeeklyMenu.Enabled = true;

					btnExcelOutput.Enabled = true;
					btnZoomIn.Enabled = true;
					btnZoomOut.Enabled = true;
					btnPrint.Enabled = true;
					break;

				//5の場合週間献立完了後
				case 5 :
					btnDetailItem.BackColor = chgColor;
					btnDetailMeal.BackColor = chgColor;
					btnDetailDay.BackColor = chgColor;

					btnSimplicityItem.BackColor = chgColor;
					btnSimplicityMeal.BackColor = chgColor;
					btnSimplicityDay.BackColor = chgColor;

					btnMenuItem.BackColor = chgColor;
					btnMenuMeal.BackColor = chgColor;
					btnMenuDay.BackColor = chgColor;
					
					btnWeeklyMenu.BackColor = defColor;

					btnDetailItem.Enabled = false;
					btnDetailMeal.Enabled = false;
					btnDetailDay.Enabled = false;

					btnSimplicityItem.Enabled = false;
					btnSimplicityMeal.Enabled = false;
					btnSimplicityDay.Enabled = false;

					btnMenuItem.Enabled = false;
					btnMenuMeal.Enabled = false;
					btnMenuDay.Enabled = false;

					btnWeeklyMenu.Enabled = true;

					btnExcelOutput.Enabled = true;
					btnZoomIn.Enabled = true;
					btnZoomOut.Enabled = true;
					btnPrint.Enabled = true;
					break;

				// The fallback also turns off Excel output, zoom and print, leaving only the
				// weekly button usable.
				default:
					btnDetailItem.BackColor = chgColor;
					btnDetailMeal.BackColor = chgColor;
					btnDetailDay.BackColor = chgColor;

					btnSimplicityItem.BackColor = chgColor;
					btnSimplicityMeal.BackColor = chgColor;
					btnSimplicityDay.BackColor = chgColor;

					btnMenuItem.BackColor = chgColor;
					btnMenuMeal.BackColor = chgColor;
					btnMenuDay.BackColor = chgColor;

					btnWeeklyMenu.BackColor = defColor;

					btnDetailItem.Enabled = false;
					btnDetailMeal.Enabled = false;
					btnDetailDay.Enabled = false;

					btnSimplicityItem.Enabled = false;
					btnSimplicityMeal.Enabled = false;
					btnSimplicityDay.Enabled = false;

					btnMenuItem.Enabled = false;
					btnMenuMeal.Enabled = false;
					btnMenuDay.Enabled = false;

					btnWeeklyMenu.Enabled = true;

					btnExcelOutput.Enabled = false;
					btnZoomIn.Enabled = false;
					btnZoomOut.Enabled = false;
					btnPrint.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Excelシートを対象シートに切り替える
		/// </summary>
		/// <param name="strSheetName"></param>
		private void ChangeSheet(string strSheetName)
		{
			// ファイルパス
			string strFilePath = this.axOfficeViewer1.DocumentFullName;
			// The path is captured before the viewer closes so the same file can be reopened at
			// the end.
			this.axOfficeViewer1.Close();
			
			// Excelオブジェクトの生成
			Excel.Application excelApplication = ( Excel.Application )System.Activator.CreateInstance( 
				System.Runtime.InteropServices.Marshal.GetTypeFromCLSID( new Guid( "00024500-0000-0000-C000-000000000046" ) ) );
#pragma warning disable 0219
			object missing = System.Reflection.Missing.Value;
#pragma warning restore 0219
			
			Excel.Workbooks excelWorkbooks = excelApplication.Workbooks;
			Excel.Workbook excelWorkbook = excelWorkbooks.Open( strFilePath, missing, missing,
				missing, missing, missing, missing, missing,
				missing, missing, missing, missing, missing,
				Type.Missing, Type.Missing );

			// When the target sheet is already active, nothing is changed and the workbook is
			// closed without saving.
			Excel.Worksheet destSheet = ( Excel.Worksheet )excelWorkbook.ActiveSheet;
			if ( destSheet.Name != strSheetName )
			{
				// Every sheet is made visible first because Excel needs at least one visible
				// sheet; the target must therefore be visible before the others are hidden.
				foreach ( Excel.Worksheet excelWorkSheet in excelWorkbook.Worksheets )
				{
					excelWorkSheet.Visible = Excel.XlSheetVisibility.xlSheetVisible;
				}
				foreach ( Excel.Worksheet excelWorkSheet in excelWorkbook.Worksheets )
				{
					if ( excelWorkSheet.Name != strSheetName )
					{
						excelWorkSheet.Visible = Excel.XlSheetVisibility.xlSheetHidden;
					}
					else
					{
						Excel.Range top = (Excel.Range)excelWorkSheet.Range[DBService.setExcel(1, 1) + ":"
								+ DBService.setExcel(1, 1), Type.Missing];
					}
				}
				// Zoom 75 is saved into the file, and lblZoom and the zoom buttons are set to
				// match it.
				excelWorkbook.Application.ActiveWindow.Zoom = 75;
				excelWorkbook.Save();
				// 初期表示を75%にする
				lblZoom.Text = "75%";
				btnZoomIn.Enabled = true;
				btnZoomOut.Enabled = true;

			}
			System.Runtime.InteropServices.Marshal.ReleaseComObject( destSheet );

			// Excel保存
			excelWorkbook.Close( false, missing, missing );
			System.Runtime.InteropServices.Marshal.ReleaseComObject( excelWorkbook );
			excelWorkbooks.Close();
			System.Runtime.InteropServices.Marshal.ReleaseComObject( excelWorkbooks );
			excelApplication.Quit();
			System.Runtime.InteropServices.Marshal.ReleaseComObject( excelApplication );
			
			this.axOfficeViewer1.Open( strFilePath );
		}

		private void ExcelSheetActive(Excel.Worksheet rSheet)
		{
			rSheet.Activate();
		}

		/// <summary>
		/// Excel出力(手動)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnExcelOutput_Click(object sender, EventArgs e)
		{
			// Export needs an open, undisposed viewer and the Excel option flag. Otherwise the
			// method returns, showing I3032 only when the option is missing.
			if ( this.axOfficeViewer1 == null )
			{
				return ;
			}
			if ( this.axOfficeViewer1.IsDisposed )
			{
				return ;
			}
			if ( !this.axOfficeViewer1.IsOpened )
			{
				return ;
			}
			if ( !OptionService.blOption[ Convert.ToInt32( OptionType.EXCEL ) ] )
			{
				// Excel出力権限ありでない場合は、ここでメッセージ
				DisplayMessage.ShowDialogMessage( 0, "I3032", MessageType.ERR );
				return ;
			}
			
			// With AddExtension and DefaultExt set, .xls is appended when the user types a name
			// without an extension.
			SaveFileDialog excelFileDialog = new SaveFileDialog();
			excelFileDialog.CheckFileExists = false;
			excelFileDialog.InitialDirectory = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Desktop );
			excelFileDialog.Title = "ファイルの保存先を指定します。";
			excelFileDialog.AddExtension = true;
			excelFileDialog.DefaultExt = "xls";
			excelFileDialog.Filter = "EXCEL files (*.xlsx)|*.xls";
			
			// printType picks the default name: 0 gives アレルギー一日/一食/一品.xls and 1 gives 週間献立 names.
			// For any other searchType, FileName stays unset.
			if ( printType == 0 )
			{
				switch ( searchType )
				{
				case SearchType.ONEDAYMENU:
					excelFileDialog.FileName = "アレルギー一日.xls";
					break;
				case SearchType.MEALMENU:
					excelFileDialog.FileName = "アレルギー一食.xls";
					break;
				case SearchType.ONEITEMMENU:
					excelFileDialog.FileName = "アレルギー一品.xls";
					break;
				}
			}
			else
			{
				switch ( searchType )
				{
				case SearchType.ONEDAYMENU:
					excelFileDialog.FileName = "週間献立一日.xls";
					break;
				case SearchType.MEALMENU:
					excelFileDialog.FileName = "週間献立一食.xls";
					break;
				case SearchType.ONEITEMMENU:
					excelFileDialog.FileName = "週間献立一品.xls";
					break;
				}
			}

			if ( excelFileDialog.ShowDialog() == DialogResult.OK )
			{
				// ファイルパス
				string strFilePath = this.axOfficeViewer1.DocumentFullName;

				string strFileName = excelFileDialog.FileName;
				// The viewer's file is copied to the chosen path, overwriting any existing file.
				// Only the copy is edited below, and the viewer later reopens the original.
				System.IO.File.Copy( strFilePath, strFileName, true );

				this.axOfficeViewer1.Close();
				
				// Excelオブジェクトの生成
				Excel.Application excelApplication = ( Excel.Application )System.Activator.CreateInstance( 
					System.Runtime.InteropServices.Marshal.GetTypeFromCLSID( new Guid( "00024500-0000-0000-C000-000000000046" ) ) );
#pragma warning disable 0219
				object missing = System.Reflection.Missing.Value;
#pragma warning restore 0219
				Excel.Workbooks excelWorkbooks = excelApplication.Workbooks;
				Excel.Workbook excelWorkbook = excelWorkbooks.Open( strFileName, missing, missing, missing, missing, missing, missing, missing,
																	missing, missing, missing, missing, missing, Type.Missing, Type.Missing );

				// シートのVisibleを表示状態にする
				foreach (Excel.Worksheet vSheet in excelWorkbook.Worksheets)
				{
					// Each sheet is unhidden and activated in turn so the 100% zoom reaches every
					// sheet, which means sheets hidden by ChangeSheet are visible in the export.
					vSheet.Visible = Excel.XlSheetVisibility.xlSheetVisible;
					this.ExcelSheetActive(vSheet);

					// 拡大率100%
					excelWorkbook.Application.ActiveWindow.Zoom = 100;
				}
				
 				// Worksheets is 1-based, so index 1 is the first sheet, and it is left active when
 				// the copy is saved.
 				Excel.Worksheet destSheet = ( Excel.Worksheet )excelWorkbook.Worksheets[1];

				this.ExcelSheetActive(destSheet);

				// Excel保存
				excelWorkbook.Save();
				
				// Save has just written the changes, so Close(false) only closes the copy.
				excelWorkbook.Close( false, missing, missing );
				System.Runtime.InteropServices.Marshal.ReleaseComObject( excelWorkbook );
				excelWorkbooks.Close();
				System.Runtime.InteropServices.Marshal.ReleaseComObject( excelWorkbooks );
				excelApplication.Quit();
				System.Runtime.InteropServices.Marshal.ReleaseComObject( excelApplication );
				
				this.axOfficeViewer1.Open( strFilePath );
				
				// Excel出力完了のメッセージ
				DisplayMessage.ShowDialogMessage( 0, "I3085", MessageType.ERR );
			}
		}

		/// <summary>
		/// ズーム拡大
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnZoomIn_Click(object sender, EventArgs e)
		{
			if ( this.axOfficeViewer1 == null )
			{
				return ;
			}
			if ( this.axOfficeViewer1.IsDisposed )
			{
				return ;
			}
			if ( !this.axOfficeViewer1.IsOpened )
			{
				return ;
			}
			
			// The label holds the current zoom and must contain a number followed by %.
			int intZoom = System.Convert.ToInt32( lblZoom.Text.Replace( "%", "" ) );
			// Zoom moves in 25-point steps up to 200%. Example: from 175% one click gives 200% and
			// disables zoom-in; at 200% the label stays as it is and zoom-out is re-enabled.
			if ( intZoom < 200 )
			{
				intZoom += 25;
				lblZoom.Text = intZoom.ToString() + "%";
				// 拡大
				ChangeZoom();
				
				if ( intZoom == 200 )
				{
					btnZoomIn.Enabled = false;
				}
			}

			btnZoomOut.Enabled = true;
		}

		/// <summary>
		/// ズーム縮小
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnZoomOut_Click(object sender, EventArgs e)
		{
			if ( this.axOfficeViewer1 == null )
			{
				return ;
			}
			if ( this.axOfficeViewer1.IsDisposed )
			{
				return ;
			}
			if ( !this.axOfficeViewer1.IsOpened )
			{
				return ;
			}
			
			int intZoom = System.Convert.ToInt32( lblZoom.Text.Replace( "%", "" ) );
			// Example: from 75% one click gives 50%, which disables zoom-out; below 50% nothing
			// changes.
			if ( intZoom > 50 )
			{
				intZoom -= 25;
				lblZoom.Text = intZoom.ToString() + "%";
				// 縮小
				ChangeZoom();
				
				if ( intZoom == 50 )
				{
					btnZoomOut.Enabled = false;
				}
			}

			btnZoomIn.Enabled = true;
		}

		private void lblZoom_Click(object sender, EventArgs e)
		{

		}

		private void button12_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// 印刷ボタンを押した時の処理を行います。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			if ( this.axOfficeViewer1 == null )
			{
				return ;
			}
			if ( this.axOfficeViewer1.IsDisposed )
			{
				return ;
			}
			if ( !this.axOfficeViewer1.IsOpened )
			{
				return ;
			}
			// Printing is gated by the same Excel option flag as file export.
			if ( !OptionService.blOption[ Convert.ToInt32( OptionType.EXCEL ) ] )
			{
				// Excel出力権限ありでない場合は、ここでメッセージ
				DisplayMessage.ShowDialogMessage( 0, "I3032", MessageType.ERR );
				return ;
			}
			this.axOfficeViewer1.PrintOut();
		}

		/// <summary>
		/// Applies the label's percentage to the viewer, so callers must update lblZoom first.
		/// </summary>
		private void ChangeZoom()
		{
			this.axOfficeViewer1.OfficeViewZoomTo(int.Parse(this.lblZoom.Text.Replace("%", "")));
		}

		/// <summary>
		/// Weekly report: asks for a year and month, runs WeekSearch for that month and passes the
		/// result to WeekToolManager. The allergy flags are kept in locals, so Allergy1–Allergy4
		/// are left unchanged.
		/// </summary>
		private void btnWeeklyMenu_Click(object sender, EventArgs e)
		{
			// アレルギーチェック
			bool bnChk1 = true;
			bool bnChk2 = true;
			bool bnChk3 = true;
			bool bnChk4 = true;

			// 対象年月(DatePicker)の表示
			NutritionAllergyInf.Forms.YyMmInput frmDate = new NutritionAllergyInf.Forms.YyMmInput();
			frmDate.Date = DateTime.Today;

			frmDate.ShowDialog();
			
			// Any result other than OK disposes the month dialog and ends the handler.
			if ( frmDate.DialogResult != DialogResult.OK )
			{
				frmDate.Dispose();
				return ;
			}

			// 対象年月
			DateTime dtm = frmDate.Date;
			int nYear  = dtm.Year;
			int nMonth = dtm.Month;
			frmDate.Dispose();

			// 検索画面の初期表示
			using ( NutritionSearchForm.WeekSearch frm = new NutritionSearchForm.WeekSearch(
				SearchType.ONEDAYMENU, 0, nYear, nMonth ) )
			{
				if ( m_SchDsp == true )
				{
					frm.FoodKindIdx   = m_FoodKindIdx;
					frm.MenuName      = m_MenuName;
				}
				else
				{
					// 初期表示
					SearchMenuDspInit( 0 );
					frm.FoodKindIdx   = m_FoodKindIdx;
					frm.MenuName      = m_MenuName;
				}

				// アレルギーチェック
				frm.AllergyChk1 = true;
				frm.AllergyChk2 = true;
				frm.AllergyChk3 = true;
				frm.AllergyChk4 = true;

				frm.ShowDialog();

				bnChk1 = frm.AllergyChk1;
				bnChk2 = frm.AllergyChk2;
				bnChk3 = frm.AllergyChk3;
				bnChk4 = frm.AllergyChk4;

				// 検索情報取得
				// 一日献立が検索された場合は一日献立のIDリストを設定
				if ( frm.DayMenuIDList.Count > 0 )
				{
					// 初期表示
					m_SchDsp        = true;
					m_dateFrom      = frm.DateFrom;            // 検索開始日
					m_dateTo        = frm.DateTo;              // 検索終了日
					m_FoodKindIdx   = frm.FoodKindIdx;         // 献立区分
					m_MenuName      = frm.MenuName;            // 献立名

					weekIdList      = frm.DayMenuIDList;
					searchType      = SearchType.ONEDAYMENU;
					printType       = 1;
				}
				// 一食献立が検索された場合は一食献立のIDリストを設定
				else if ( frm.MealMenuMasterIDList.Count > 0 )
				{
					weekIdList      = frm.MealMenuMasterIDList;
					searchType      = SearchType.MEALMENU;
					printType       = 1;
				}
				// 一品献立が検索された場合は一品献立のIDリストを設定
				else if ( frm.OneItemMenuIdList.Count > 0 )
				{
					weekIdList      = frm.OneItemMenuIdList;
					searchType      = SearchType.ONEITEMMENU;
					// Only the single-item result also takes frm.ItemList, which the item case
					// below hands to WeekToolManager.ItemMenu.
					itemList        = frm.ItemList;
					printType       = 1;
				}
				else
				{
					return ;
				}
			}

			// 検索結果が0件ならここで終了
			if ( weekIdList.Count == 0 )
			{
				return ;
			}

			// 集計はここから
			switch ( searchType )
			{
			// 一日献立
			case SearchType.ONEDAYMENU:
				// The same C304x confirmations as the daily path are asked, but no progress dialog
				// is started in this handler.
				if ( !DisplayMessage.ShowDialogMessage ( 0, "C3041", MessageType.QST ) )
				{
					return ;
				}
				break;
			// 一食献立
			case SearchType.MEALMENU:
				if ( !DisplayMessage.ShowDialogMessage ( 0, "C3042", MessageType.QST ) )
				{
					return ;
				}
				break;
			// 一品献立
			case SearchType.ONEITEMMENU:
				if ( !DisplayMessage.ShowDialogMessage ( 0, "C3043", MessageType.QST ) )
				{
					return ;
				}
				break;
			default:
				return ;
			}

			using ( NutritionAllergyInf.UserControlsClass.WeekToolManager Pf_Class = new NutritionAllergyInf.UserControlsClass.WeekToolManager() )
			{
				Pf_Class.ListMenuID = weekIdList;
				Pf_Class.AllergyChk1 = bnChk1;
				Pf_Class.AllergyChk2 = bnChk2;
				Pf_Class.AllergyChk3 = bnChk3;
				Pf_Class.AllergyChk4 = bnChk4;

				// スレッド閉じる
				try
				{
					// This handler starts no thread, so threadB holds whatever an earlier
					// aggregation left, possibly null; any exception from Abort is ignored.
					threadB.Abort();
					threadB = null;
				}
				catch
				{}

				switch ( searchType )
				{
				// 一日献立
				case SearchType.ONEDAYMENU:
					Pf_Class.Pf_WeekTotal( searchType, nYear, nMonth );
					// Every weekly case ends with ChangeButtonEnabled(5), which disables the nine
					// daily report buttons.
					ChangeButtonEnabled(5);
					break;
				// 一食献立
				case SearchType.MEALMENU:
					Pf_Class.Pf_WeekTotal( searchType, nYear, nMonth );
					ChangeButtonEnabled(5);
					break;
				// 一品献立
				case SearchType.ONEITEMMENU:
					Pf_Class.ItemMenu = itemList;
					Pf_Class.Pf_WeekTotal( searchType, nYear, nMonth );
					ChangeButtonEnabled(5);
					break;
				default:
					return ;
				}
			}


		}

		/// <summary>
		/// Gives the embedded search control the same defaults the dialogs get: today as start,
		/// DateTime.MaxValue as end, day menus, kind 0 and an empty name. It also hides the
		/// scrappage dropdown and checks all four allergy categories.
		/// </summary>
		private void AllergyPrint_Load(object sender, EventArgs e)
		{
			// 初期表示
			SearchMenuDspInit( 0 );

			usStatisticsSearch1.flg = 0;

			// アレルギー表示有無
			usStatisticsSearch1.AllergyShow = true;

			// 検索終了日付
			usStatisticsSearch1.DateTo        = DateTime.MaxValue;
			// 対象献立
			usStatisticsSearch1.SearchMenuType = SearchType.ONEDAYMENU;
			// 献立区分
			usStatisticsSearch1.FoodKindIdx   = m_FoodKindIdx;
			// 献立名
			usStatisticsSearch1.MenuName = m_MenuName;
			// 廃棄率ドロップダウン有無
			usStatisticsSearch1.ScrappageRateShow = false;
			// アレルギーチェック
			usStatisticsSearch1.AllergyChk1       = true;
			usStatisticsSearch1.AllergyChk2       = true;
			usStatisticsSearch1.AllergyChk3       = true;
			usStatisticsSearch1.AllergyChk4       = true;
			usStatisticsSearch1.AllergyShow       = true;
		}

		/// <summary>
		/// OK handler of the embedded search control. It follows the same selection and
		/// confirmation steps as btnSerch_Click but builds an AllergySpPrint report instead of an
		/// Excel file.
		/// </summary>
		private void usStatisticsSearch1_OnOk(object sender, EventArgs e)
		{
			// アレルギーチェック
			Allergy1 = usStatisticsSearch1.AllergyChk1;
			Allergy2 = usStatisticsSearch1.AllergyChk2;
			Allergy3 = usStatisticsSearch1.AllergyChk3;
			Allergy4 = usStatisticsSearch1.AllergyChk4;


			// 検索情報取得
			// 一日献立が検索された場合は一日献立のIDリストを設定
			if ( usStatisticsSearch1.DayMenuIDList.Count > 0 )
			{
				// 初期表示
				m_SchDsp        = true;
				m_dateFrom      = usStatisticsSearch1.DateFrom;            // 検索開始日
				m_dateTo        = usStatisticsSearch1.DateTo;              // 検索終了日
				m_FoodKindIdx   = usStatisticsSearch1.FoodKindIdx;         // 献立区分
				m_MenuName      = usStatisticsSearch1.MenuName;            // 献立名

				menuIdList      = usStatisticsSearch1.DayMenuIDList;
				searchType      = SearchType.ONEDAYMENU;
				printType       = 0;
			}
			// 一食献立が検索された場合は一食献立のIDリストを設定
			else if ( usStatisticsSearch1.MealMenuMasterIDList.Count > 0 )
			{
				menuIdList      = usStatisticsSearch1.MealMenuMasterIDList;
				searchType      = SearchType.MEALMENU;
				printType       = 0;
			}
			// 一品献立が検索された場合は一品献立のIDリストを設定
			else if ( usStatisticsSearch1.OneItemMenuIdList.Count > 0 )
			{
				menuIdList      = usStatisticsSearch1.OneItemMenuIdList;
				searchType      = SearchType.ONEITEMMENU;
				printType       = 0;
			}
			else
			{
				return ;
			}

			// 検索結果が0件ならここで終了
			if ( menuIdList.Count == 0 )
			{
				return ;
			}


			string strTitle1    = "";

			// 集計はここから
			switch ( searchType )
			{
			// 一日献立
			case SearchType.ONEDAYMENU:
				if ( !DisplayMessage.ShowDialogMessage( 0, "C3041", MessageType.QST ) )
				{
					return ;
				}
				strTitle1 = "一日献立　";
				break;
			// 一食献立
			case SearchType.MEALMENU:
				if ( !DisplayMessage.ShowDialogMessage( 0, "C3042", MessageType.QST ) )
				{
					return ;
				}
				strTitle1 = "一食献立　";
				break;
			// 一品献立献立
			case SearchType.ONEITEMMENU:
				if ( !DisplayMessage.ShowDialogMessage( 0, "C3043", MessageType.QST ) )
				{
					return ;
				}
				strTitle1 = "一品献立　";
				break;
			default:
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			// 集計中画面を表示するためのスレッド追加
			threadB = new System.Threading.Thread(ThreadB_Method);
			frmMessage = new NutritionAllergyInf.Forms.StatisticsMessages();
			strTitle1 = strTitle1 + menuIdList.Count + " 件　";
			frmMessage.lblTitle.Text = strTitle1 + "集計中です．．．．．";
			threadB.Start();

			// Kind 2 is what GetPrintKbn gives the detail buttons, so the report shown right after
			// a search is the detail report.
			int intkBN = 2;

			NutritionAllergyInf.Forms.AllergySpPrint frm = new NutritionAllergyInf.Forms.AllergySpPrint();
			frm.ListMenuID = menuIdList;
			frm.AllergyChk1 = Allergy1;
			frm.AllergyChk2 = Allergy2;
			frm.AllergyChk3 = Allergy3;
			frm.AllergyChk4 = Allergy4;
			frm.AllergyMaster = FoodAllergyDataManager.GetMasterList( -1 );

			switch ( searchType )
			{
			// 一日献立
			case SearchType.ONEDAYMENU:
				frm.Pf_Total(searchType, intkBN);
				ChangeButtonEnabled(3);
				break;
			// 一食献立
			case SearchType.MEALMENU:
				frm.Pf_Total(searchType, intkBN);
				ChangeButtonEnabled(2);
				break;
			// 一品献立
			case SearchType.ONEITEMMENU:
				frm.Pf_Total(searchType, intkBN);
				ChangeButtonEnabled(1);
				break;
			default:
				return ;
			}

			// スレッド閉じる
			try
			{
				// The progress thread is aborted before frm.ShowDialog, so the progress dialog is
				// gone when the report appears.
				threadB.Abort();
				threadB = null;
			}
			catch
			{}
			// 印刷画面を表示
			frm.ShowDialog();
		}

		#region コンポーネント デザイナ

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnWeeklyMenu;
		private System.Windows.Forms.Button btnMenuDay;
		private System.Windows.Forms.Button btnMenuMeal;
		private System.Windows.Forms.Button btnMenuItem;
		private System.Windows.Forms.Button btnSimplicityDay;
		private AxOfficeViewer.AxOfficeViewer axOfficeViewer1;
		private System.Windows.Forms.Button btnExcelOutput;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button button12;
		private System.Windows.Forms.Label lblZoom;
		private System.Windows.Forms.Button btnZoomOut;
		private System.Windows.Forms.Button btnZoomIn;
		private System.Windows.Forms.Button btnSimplicityItem;
		private System.Windows.Forms.Button btnDetailDay;
		private System.Windows.Forms.Button btnDetailMeal;
		private System.Windows.Forms.Button btnDetailItem;
		private System.Windows.Forms.Button btnSimplicityMeal;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.Panel panel1;
		private NutritionSearchForm.UserControls.UsStatisticsSearch usStatisticsSearch1;
		private NutritionSearchForm.UserControls.UsWeekSearch usWeekSearch1;
		private NutritionSearchForm.UserControls.UsWeekSearch usWeekSearch2;
		private NutritionSearchForm.UserControls.UsWeekSearch usWeekSearch3;
		private NutritionSearchForm.UserControls.UsWeekSearch usWeekSearch4;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is disposed here. The Office viewer has its own
			// dispose method, axOfficeViewer_Dispose.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: all nine report buttons are wired to btnDetailItem_Click, and btnPrint
		/// starts disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnWeeklyMenu = new System.Windows.Forms.Button();
			this.btnMenuDay = new System.Windows.Forms.Button();
			this.btnMenuMeal = new System.Windows.Forms.Button();
			this.btnMenuItem = new System.Windows.Forms.Button();
			this.btnSimplicityDay = new System.Windows.Forms.Button();
			this.btnExcelOutput = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.button12 = new System.Windows.Forms.Button();
			this.lblZoom = new System.Windows.Forms.Label();
			this.btnZoomOut = new System.Windows.Forms.Button();
			this.btnZoomIn = new System.Windows.Forms.Button();
			this.btnSimplicityItem = new System.Windows.Forms.Button();
			this.btnDetailDay = new System.Windows.Forms.Button();
			this.btnDetailMeal = new System.Windows.Forms.Button();
			this.btnDetailItem = new System.Windows.Forms.Button();
			this.btnSimplicityMeal = new System.Windows.Forms.Button();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.usStatisticsSearch1 = new NutritionSearchForm.UserControls.UsStatisticsSearch();
			this.usWeekSearch1 = new NutritionSearchForm.UserControls.UsWeekSearch();
			this.usWeekSearch2 = new NutritionSearchForm.UserControls.UsWeekSearch();
			this.usWeekSearch3 = new NutritionSearchForm.UserControls.UsWeekSearch();
			this.usWeekSearch4 = new NutritionSearchForm.UserControls.UsWeekSearch();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnWeeklyMenu
			// 
			this.btnWeeklyMenu.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnWeeklyMenu.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnWeeklyMenu.Location = new System.Drawing.Point(3, 282);
			this.btnWeeklyMenu.Name = "btnWeeklyMenu";
			this.btnWeeklyMenu.Size = new System.Drawing.Size(158, 25);
			this.btnWeeklyMenu.TabIndex = 69;
			this.btnWeeklyMenu.Text = "週間献立 印刷";
			this.btnWeeklyMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnWeeklyMenu.UseVisualStyleBackColor = false;
			this.btnWeeklyMenu.Click += new System.EventHandler(this.btnWeeklyMenu_Click);
			// 
			// btnMenuDay
			// 
			this.btnMenuDay.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnMenuDay.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnMenuDay.Location = new System.Drawing.Point(0, 209);
			this.btnMenuDay.Name = "btnMenuDay";
			this.btnMenuDay.Size = new System.Drawing.Size(158, 25);
			this.btnMenuDay.TabIndex = 68;
			this.btnMenuDay.Text = "アレルギー献立表一日 印刷";
			this.btnMenuDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMenuDay.UseVisualStyleBackColor = false;
			this.btnMenuDay.Click += new System.EventHandler(this.btnDetailItem_Click);
			// 
			// btnMenuMeal
			// 
			this.btnMenuMeal.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnMenuMeal.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnMenuMeal.Location = new System.Drawing.Point(0, 183);
			this.btnMenuMeal.Name = "btnMenuMeal";
			this.btnMenuMeal.Size = new System.Drawing.Size(158, 25);
			this.btnMenuMeal.TabIndex = 67;
			this.btnMenuMeal.Text = "アレルギー献立表一食 印刷";
			this.btnMenuMeal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMenuMeal.UseVisualStyleBackColor = false;
			this.btnMenuMeal.Click += new System.EventHandler(this.btnDetailItem_Click);
			// 
			// btnMenuItem
			// 
			this.btnMenuItem.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnMenuItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnMenuItem.Location = new System.Drawing.Point(0, 157);
			this.btnMenuItem.Name = "btnMenuItem";
			this.btnMenuItem.Size = new System.Drawing.Size(158, 25);
			this.btnMenuItem.TabIndex = 66;
			this.btnMenuItem.Text = "アレルギー献立表一品 印刷";
			this.btnMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMenuItem.UseVisualStyleBackColor = false;
			this.btnMenuItem.Click += new System.EventHandler(this.btnDetailItem_Click);
			// 
			// btnSimplicityDay
			// 
			this.btnSimplicityDay.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnSimplicityDay.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSimplicityDay.Location = new System.Drawing.Point(0, 132);
			this.btnSimplicityDay.Name = "btnSimplicityDay";
			this.btnSimplicityDay.Size = new System.Drawing.Size(158, 25);
			this.btnSimplicityDay.TabIndex = 65;
			this.btnSimplicityDay.Text = "アレルギー食品簡易一日 印刷";
			this.btnSimplicityDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSimplicityDay.UseVisualStyleBackColor = false;
			this.btnSimplicityDay.Click += new System.EventHandler(this.btnDetailItem_Click);
			// 
			// btnExcelOutput
			// 
			this.btnExcelOutput.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnExcelOutput.Location = new System.Drawing.Point(737, 522);
			this.btnExcelOutput.Name = "btnExcelOutput";
			this.btnExcelOutput.Size = new System.Drawing.Size(142, 22);
			this.btnExcelOutput.TabIndex = 58;
			this.btnExcelOutput.Text = "EXCELファイル出力";
			this.btnExcelOutput.UseVisualStyleBackColor = false;
			this.btnExcelOutput.Click += new System.EventHandler(this.btnExcelOutput_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.AllowDrop = true;
			this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPrint.Enabled = false;
			this.btnPrint.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnPrint.Location = new System.Drawing.Point(547, 522);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(83, 22);
			this.btnPrint.TabIndex = 62;
			this.btnPrint.Text = "印刷";
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// button12
			// 
			this.button12.AllowDrop = true;
			this.button12.BackColor = System.Drawing.Color.WhiteSmoke;
			this.button12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button12.Location = new System.Drawing.Point(457, 522);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(83, 22);
			this.button12.TabIndex = 61;
			this.button12.Text = "ページ設定";
			this.button12.UseVisualStyleBackColor = false;
			this.button12.Visible = false;
			this.button12.Click += new System.EventHandler(this.button12_Click);
			// 
			// lblZoom
			// 
			this.lblZoom.BackColor = System.Drawing.Color.White;
			this.lblZoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblZoom.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblZoom.Location = new System.Drawing.Point(349, 522);
			this.lblZoom.Name = "lblZoom";
			this.lblZoom.Size = new System.Drawing.Size(40, 22);
			this.lblZoom.TabIndex = 63;
			this.lblZoom.Text = "100%";
			this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblZoom.Click += new System.EventHandler(this.lblZoom_Click);
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.AllowDrop = true;
			this.btnZoomOut.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnZoomOut.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnZoomOut.Location = new System.Drawing.Point(286, 522);
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Size = new System.Drawing.Size(57, 22);
			this.btnZoomOut.TabIndex = 60;
			this.btnZoomOut.Text = "縮小";
			this.btnZoomOut.UseVisualStyleBackColor = false;
			this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.AllowDrop = true;
			this.btnZoomIn.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnZoomIn.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnZoomIn.Location = new System.Drawing.Point(223, 522);
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Size = new System.Drawing.Size(57, 22);
			this.btnZoomIn.TabIndex = 59;
			this.btnZoomIn.Text = "拡大";
			this.btnZoomIn.UseVisualStyleBackColor = false;
			this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
			// 
			// btnSimplicityItem
			// 
			this.btnSimplicityItem.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnSimplicityItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSimplicityItem.Location = new System.Drawing.Point(0, 82);
			this.btnSimplicityItem.Name = "btnSimplicityItem";
			this.btnSimplicityItem.Size = new System.Drawing.Size(158, 25);
			this.btnSimplicityItem.TabIndex = 56;
			this.btnSimplicityItem.Text = "アレルギー食品簡易一品 印刷";
			this.btnSimplicityItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSimplicityItem.UseVisualStyleBackColor = false;
			this.btnSimplicityItem.Click += new System.EventHandler(this.btnDetailItem_Click);
			// 
			// btnDetailDay
			// 
			this.btnDetailDay.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnDetailDay.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnDetailDay.Location = new System.Drawing.Point(0, 57);
			this.btnDetailDay.Name = "btnDetailDay";
			this.btnDetailDay.Size = new System.Drawing.Size(158, 25);
			this.btnDetailDay.TabIndex = 55;
			this.btnDetailDay.Text = "アレルギー食品詳細一日 印刷";
			this.btnDetailDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDetailDay.UseVisualStyleBackColor = false;
			this.btnDetailDay.Click += new System.EventHandler(this.btnDetailItem_Click);
			// 
			// btnDetailMeal
			// 
			this.btnDetailMeal.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnDetailMeal.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnDetailMeal.Location = new System.Drawing.Point(0, 32);
			this.btnDetailMeal.Name = "btnDetailMeal";
			this.btnDetailMeal.Size = new System.Drawing.Size(158, 25);
			this.btnDetailMeal.TabIndex = 54;
			this.btnDetailMeal.Text = "アレルギー食品詳細一食 印刷";
			this.btnDetailMeal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDetailMeal.UseVisualStyleBackColor = false;
			this.btnDetailMeal.Click += new System.EventHandler(this.btnDetailItem_Click);
			// 
			// btnDetailItem
			// 
			this.btnDetailItem.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnDetailItem.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnDetailItem.Location = new System.Drawing.Point(0, 7);
			this.btnDetailItem.Name = "btnDetailItem";
			this.btnDetailItem.Size = new System.Drawing.Size(158, 25);
			this.btnDetailItem.TabIndex = 53;
			this.btnDetailItem.Text = "アレルギー食品詳細一品 印刷";
			this.btnDetailItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDetailItem.UseVisualStyleBackColor = false;
			this.btnDetailItem.Click += new System.EventHandler(this.btnDetailItem_Click);
			// 
			// btnSimplicityMeal
			// 
			this.btnSimplicityMeal.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.btnSimplicityMeal.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSimplicityMeal.Location = new System.Drawing.Point(0, 107);
			this.btnSimplicityMeal.Name = "btnSimplicityMeal";
			this.btnSimplicityMeal.Size = new System.Drawing.Size(158, 25);
			this.btnSimplicityMeal.TabIndex = 57;
			this.btnSimplicityMeal.Text = "アレルギー食品簡易一食 印刷";
			this.btnSimplicityMeal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSimplicityMeal.UseVisualStyleBackColor = false;
			this.btnSimplicityMeal.Click += new System.EventHandler(this.btnDetailItem_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnMenuDay);
			this.panel1.Controls.Add(this.btnMenuMeal);
			this.panel1.Controls.Add(this.btnMenuItem);
			this.panel1.Controls.Add(this.btnSimplicityDay);
			this.panel1.Controls.Add(this.btnSimplicityItem);
			this.panel1.Controls.Add(this.btnDetailDay);
			this.panel1.Controls.Add(this.btnDetailMeal);
			this.panel1.Controls.Add(this.btnDetailItem);
			this.panel1.Controls.Add(this.btnSimplicityMeal);
			this.panel1.Location = new System.Drawing.Point(2, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(167, 252);
			this.panel1.TabIndex = 70;
			// 
			// usStatisticsSearch1
			// 
			this.usStatisticsSearch1.AllergyChk1 = false;
			this.usStatisticsSearch1.AllergyChk2 = false;
			this.usStatisticsSearch1.AllergyChk3 = false;
			this.usStatisticsSearch1.AllergyChk4 = false;
			this.usStatisticsSearch1.AllergyShow = false;
			this.usStatisticsSearch1.BackColor = System.Drawing.Color.FromArgb(144, 248, 187);
			this.usStatisticsSearch1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.usStatisticsSearch1.DateFrom = new System.DateTime(2021, 1, 19, 9, 23, 39, 0);
			this.usStatisticsSearch1.DateTo = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
			this.usStatisticsSearch1.DayMenuIDList = new System.Collections.Generic.List<int>();
			this.usStatisticsSearch1.DayMsg = false;
			this.usStatisticsSearch1.FoodKindIdx = 0;
			this.usStatisticsSearch1.GridWidth = 0;
			this.usStatisticsSearch1.GroupCode = "0000";
			this.usStatisticsSearch1.ItemMsg = false;
			this.usStatisticsSearch1.ListSelectMax = 9999;
			this.usStatisticsSearch1.Location = new System.Drawing.Point(175, 12);
			this.usStatisticsSearch1.MaxStaCount = 31;
			this.usStatisticsSearch1.MealMenuMasterIDList = new System.Collections.Generic.List<int>();
			this.usStatisticsSearch1.MealMsg = false;
			this.usStatisticsSearch1.MenuName = null;
			this.usStatisticsSearch1.Name = "usStatisticsSearch1";
			this.usStatisticsSearch1.OneItemMenuIdList = new System.Collections.Generic.List<int>();
			this.usStatisticsSearch1.ScrappageRate = false;
			this.usStatisticsSearch1.ScrappageRateIdx = 1;
			this.usStatisticsSearch1.ScrappageRateShow = true;
			this.usStatisticsSearch1.SearchMenuType = SearchType.KONDATE;
			this.usStatisticsSearch1.Setting = false;
			this.usStatisticsSearch1.SettingKbn = 0;
			this.usStatisticsSearch1.Size = new System.Drawing.Size(885, 505);
			this.usStatisticsSearch1.TabIndex = 71;
			this.usStatisticsSearch1.OnOk += new System.EventHandler(this.usStatisticsSearch1_OnOk);
			// 
			// usWeekSearch1
			// 
			this.usWeekSearch1.AllergyChk1 = false;
			this.usWeekSearch1.AllergyChk2 = false;
			this.usWeekSearch1.AllergyChk3 = false;
			this.usWeekSearch1.AllergyChk4 = false;
			this.usWeekSearch1.BackColor = System.Drawing.Color.Honeydew;
			this.usWeekSearch1.DayMsg = false;
			this.usWeekSearch1.GroupCode = "0000";
			this.usWeekSearch1.ItemMsg = false;
			this.usWeekSearch1.Location = new System.Drawing.Point(0, 0);
			this.usWeekSearch1.MealMsg = false;
			this.usWeekSearch1.Month = 0;
			this.usWeekSearch1.Name = "usWeekSearch1";
			this.usWeekSearch1.Size = new System.Drawing.Size(1107, 592);
			this.usWeekSearch1.TabIndex = 0;
			this.usWeekSearch1.Year = 0;
			// 
			// usWeekSearch2
			// 
			this.usWeekSearch2.AllergyChk1 = false;
			this.usWeekSearch2.AllergyChk2 = false;
			this.usWeekSearch2.AllergyChk3 = false;
			this.usWeekSearch2.AllergyChk4 = false;
			this.usWeekSearch2.BackColor = System.Drawing.Color.Honeydew;
			this.usWeekSearch2.DayMsg = false;
			this.usWeekSearch2.GroupCode = "0000";
			this.usWeekSearch2.ItemMsg = false;
			this.usWeekSearch2.Location = new System.Drawing.Point(0, 0);
			this.usWeekSearch2.MealMsg = false;
			this.usWeekSearch2.Month = 0;
			this.usWeekSearch2.Name = "usWeekSearch2";
			this.usWeekSearch2.Size = new System.Drawing.Size(1107, 592);
			this.usWeekSearch2.TabIndex = 0;
			this.usWeekSearch2.Year = 0;
			// 
			// usWeekSearch3
			// 
			this.usWeekSearch3.AllergyChk1 = false;
			this.usWeekSearch3.AllergyChk2 = false;
			this.usWeekSearch3.AllergyChk3 = false;
			this.usWeekSearch3.AllergyChk4 = false;
			this.usWeekSearch3.BackColor = System.Drawing.Color.Honeydew;
			this.usWeekSearch3.DayMsg = false;
			this.usWeekSearch3.GroupCode = "0000";
			this.usWeekSearch3.ItemMsg = false;
			this.usWeekSearch3.Location = new System.Drawing.Point(0, 0);
			this.usWeekSearch3.MealMsg = false;
			this.usWeekSearch3.Month = 0;
			this.usWeekSearch3.Name = "usWeekSearch3";
			this.usWeekSearch3.Size = new System.Drawing.Size(1107, 592);
			this.usWeekSearch3.TabIndex = 0;
			this.usWeekSearch3.Year = 0;
			// 
			// usWeekSearch4
			// 
			this.usWeekSearch4.AllergyChk1 = false;
			this.usWeekSearch4.AllergyChk2 = false;
			this.usWeekSearch4.AllergyChk3 = false;
			this.usWeekSearch4.AllergyChk4 = false;
			this.usWeekSearch4.BackColor = System.Drawing.Color.Honeydew;
			this.usWeekSearch4.DayMsg = false;
			this.usWeekSearch4.GroupCode = "0000";
			this.usWeekSearch4.ItemMsg = false;
			this.usWeekSearch4.Location = new System.Drawing.Point(0, 0);
			this.usWeekSearch4.MealMsg = false;
			this.usWeekSearch4.Month = 0;
			this.usWeekSearch4.Name = "usWeekSearch4";
			this.usWeekSearch4.Size = new System.Drawing.Size(1107, 592);
			this.usWeekSearch4.TabIndex = 0;
			this.usWeekSearch4.Year = 0;
			// 
			// AllergyPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(144, 248, 187);
			this.Controls.Add(this.usStatisticsSearch1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnWeeklyMenu);
			this.Controls.Add(this.btnExcelOutput);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.button12);
			this.Controls.Add(this.lblZoom);
			this.Controls.Add(this.btnZoomOut);
			this.Controls.Add(this.btnZoomIn);
			this.Name = "AllergyPrint";
			this.Size = new System.Drawing.Size(1208, 590);
			this.Load += new System.EventHandler(this.AllergyPrint_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
