/*
 * Runs the print screen of this user control. The report name in PrintName decides which of two
 * search panels is shown, and each panel's OK event collects the chosen menu IDs or period and
 * passes them to one print routine per report. Each routine creates a FrmSpPrint, loads the menu
 * into shared data-table fields through the Get_One*PrintData helpers, and hands those fields to
 * the matching Pr method. It then aborts the progress-message thread threadB, which the OK
 * handlers start before dispatch, and shows the form modally. The statistics panel's date range,
 * food kind and menu name are kept between report switches in the fields ending in 3.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using C1.Win.C1FlexGrid;
using System.Threading;
using System.Drawing.Printing;

using NutritionService.Classes;
using NutritionService.Forms;
using NutritionService.Enums;
using NutritionSearchForm;
using NutritionPrint.Forms;


namespace NutritionPrint
{
public partial class NutritionPrint : UserControl
{
	
	#region コントロール　イベントハンドラ
//'----------------------------------------------------------------------------------------------------
//' 1-6.検索メニューの表示初期化
//'----------------------------------------------------------------------------------------------------
	private void SetSearch(string kbn)
	{
		// kbn is the report name. Each case shows one of the two search panels, disables the other
		// and sets the visible panel's search mode. A name that matches no case leaves both panels
		// and searchType as they were.
		switch (kbn)
		{
//               '----------------
//               '献立表印刷
//               '----------------
			case "献立表印刷":
                usSearchMealOnly1.Visible = true;
				usSearchMealOnly1.Enabled = true;
				usStatisticsSearch1.Visible = false;
				usStatisticsSearch1.Enabled = false;
                // The form-level searchType, read later by the print path, is set to DayMenu while
                // the panel itself searches in Supplies mode. usSearchMealOnly1_OnOk sets
                // searchType to DayMenu again before printing either of these two reports.
                searchType = SearchType.DayMenu;
                usSearchMealOnly1.SearchMenuType = SearchType.Supplies;

				break;
//               '----------------
//               '検食簿印刷
//               '----------------
			case "検食簿印刷":
                usSearchMealOnly1.Visible = true;
				usSearchMealOnly1.Enabled = true;
				usStatisticsSearch1.Visible = false;
				usStatisticsSearch1.Enabled = false;
                searchType = SearchType.DayMenu;
                usSearchMealOnly1.SearchMenuType = SearchType.Supplies;
				break;
//               '----------------
//               '献立栄養印刷
//               '----------------
			case "献立栄養印刷":
			// Five per-menu reports share one setup: the meal panel in DayMenu mode. When OK is
			// pressed, the handler reads WSearchMenuType to decide whether the day, meal or
			// one-item ID is printed.
			case "栄養詳細印刷":
			case "レシピ材料印刷":
			case "食品単位印刷":
			case "料理カード印刷":
				usSearchMealOnly1.Visible = true;
				usSearchMealOnly1.Enabled = true;
				usStatisticsSearch1.Visible = false;
				usStatisticsSearch1.Enabled = false;
                usSearchMealOnly1.SearchMenuType = SearchType.DayMenu;
				// SearchMenuDspInit(0, 0) runs only while m_SchDsp is false. Once that flag is
				// set, the panel keeps what it last showed instead of being initialised again.
				if (m_SchDsp == false) SearchMenuDspInit(0, 0); //'検索タイプはメニュー
				break;
//             '----------------
//             '献立一覧印刷
//             '----------------
			case "献立一覧印刷":
			// Both list reports search by period and food kind in StatisticsMenu mode, with
			// results capped at 100 menus. SearchMenuDspInit(0, 1) runs only while m_SchDsp2 is
			// false.
			case "栄養一覧印刷":
				usSearchMealOnly1.Visible = true;
				usSearchMealOnly1.Enabled = true;
				usStatisticsSearch1.Visible = false;
				usStatisticsSearch1.Enabled = false;
				usSearchMealOnly1.SearchMenuType = SearchType.StatisticsMenu;
                usSearchMealOnly1.MaxMenuCount = 100;
				if (m_SchDsp2 == false) SearchMenuDspInit(0, 1);
				break;
//           '----------------
//           '栄養報告書用印刷
//           '----------------
			case "栄養状況報告書":
                // Switches to the statistics panel and shows its scrappage-rate selector. This is
                // the only case that also restores ScrappageRateIdx from m_ScrappageRateIdx3.
                usSearchMealOnly1.Visible = false;
                usSearchMealOnly1.Enabled = false;
                usStatisticsSearch1.Visible = true;
                usStatisticsSearch1.Enabled = true;
                usStatisticsSearch1.ScrappageRateShow = true;
                StatisticsSearch usStatisticsSearch = new StatisticsSearch(SearchType.Supplies, 0);

                // When m_SchDsp3 is true, the values that usStatisticsSearch1_OnOk saved after an
                // earlier day-menu search are copied back. Otherwise SearchMenuDspInit(3, 0) runs
                // first, and the same five fields are copied as they stand after that call. Both
                // branches end with the panel showing the fields ending in 3.
                if (m_SchDsp3)
                {
                    usStatisticsSearch1.ScrappageRateIdx = m_ScrappageRateIdx3;
                    usStatisticsSearch1.DateFrom = m_dateFrom3;
                    usStatisticsSearch1.DateTo = m_dateTo3;
                    usStatisticsSearch1.FoodKindIdx = m_FoodKindIdx3;
                    usStatisticsSearch1.MenuName = m_MenuName3;
                }
                else
                {
                    SearchMenuDspInit(3, 0);

                    usStatisticsSearch1.ScrappageRateIdx = m_ScrappageRateIdx3;
                    usStatisticsSearch1.DateFrom = m_dateFrom3;
                    usStatisticsSearch1.DateTo = m_dateTo3;
                    usStatisticsSearch1.FoodKindIdx = m_FoodKindIdx3;
                    usStatisticsSearch1.MenuName = m_MenuName3;
                }

                break;
//               '----------------
//               '買い物リスト
//               '----------------
			case "買い物リスト":
			case "栄養報告書用印刷":
                // The shopping list and this report share the statistics panel with the scrappage
                // selector hidden. They restore the date range, food kind and menu name the same
                // way as the report above, but never touch ScrappageRateIdx.
                usSearchMealOnly1.Visible = false;
                usSearchMealOnly1.Enabled = false;
                usStatisticsSearch1.Visible = true;
                usStatisticsSearch1.Enabled = true;
                usStatisticsSearch1.ScrappageRateShow = false;
                if (m_SchDsp3)
                {
                    usStatisticsSearch1.DateFrom = m_dateFrom3;
                    usStatisticsSearch1.DateTo = m_dateTo3;
                    usStatisticsSearch1.FoodKindIdx = m_FoodKindIdx3;
                    usStatisticsSearch1.MenuName = m_MenuName3;
                }
                else
                {
                    SearchMenuDspInit(3, 0);

                    usStatisticsSearch1.DateFrom = m_dateFrom3;
                    usStatisticsSearch1.DateTo = m_dateTo3;
                    usStatisticsSearch1.FoodKindIdx = m_FoodKindIdx3;
                    usStatisticsSearch1.MenuName = m_MenuName3;
                }

				break;
//               '----------------
//               '食事バランスガイド
//               '----------------
			case "食事バランスガイド":
                usSearchMealOnly1.Visible = true;
                usSearchMealOnly1.Enabled = true;
                usStatisticsSearch1.Visible = false;
                usStatisticsSearch1.Enabled = false;
                // The panel switches to DayMenu mode only when option PbService157 is on.
                // Otherwise it keeps whatever SearchMenuType the previously selected report left
                // on it.
                if (OptionService.blOption[((int)OptionType.PbService157)])
                {
                    usSearchMealOnly1.SearchMenuType = SearchType.DayMenu;
                }
				break;
		}
	}


	private void usSearchMealOnly1_Load(System.Object sender, System.EventArgs e)
	{
	}

	/// <summary>
	/// On load, both panels start at today's date and every print button gets the unselected
	/// colour. btnPrintMenu01 gets the selected colour, and the menu-table report is chosen, so
	/// SetSearch shows the meal panel before any button is clicked.
	/// </summary>
	private void NutritionPrint_Load(System.Object sender, System.EventArgs e)
	{
		//  コントロールの初期化を行う
		usSearchMealOnly1.SearchMenuType = SearchType.Supplies;
		usSearchMealOnly1.DateFrom = System.DateTime.Today;
		usSearchMealOnly1.InitDsp();

		usStatisticsSearch1.DateFrom = System.DateTime.Today;
		usStatisticsSearch1.DateTo = System.DateTime.Today;
		usStatisticsSearch1.InitDsp();

		Color colorMouseOff = Color.FromArgb(192, 192, 255);
		Color colorMouseOn = Color.FromArgb(255, 192, 192);
		btnPrintMenu01.BackColor = colorMouseOff;
		btnPrintMenu02.BackColor = colorMouseOff;
		btnPrintMenu03.BackColor = colorMouseOff;
		btnPrintMenu04.BackColor = colorMouseOff;
		btnPrintMenu05.BackColor = colorMouseOff;
		btnPrintMenu06.BackColor = colorMouseOff;
		btnPrintMenu07.BackColor = colorMouseOff;
		btnPrintMenu08.BackColor = colorMouseOff;
		btnPrintMenu09.BackColor = colorMouseOff;
		btnPrintMenu10.BackColor = colorMouseOff;
		btnPrintMenu11.BackColor = colorMouseOff;
		btnPrintMenu12.BackColor = colorMouseOff;
        btnWeeklyMenu.BackColor = colorMouseOff;
        btnPrintTestFood.BackColor = colorMouseOff;

		// btnPrintMenu01 is recoloured after all the buttons are reset, so it is the only button
		// showing the selected colour. This matches the default report chosen on the next lines.
		btnPrintMenu01.BackColor = colorMouseOn;
		
		PrintName = "献立表印刷";
		SetSearch(PrintName);
	}
	
	#endregion

	#region 検索メニュー以外イベント
//'===========================================================
//' メソッド名　　    usStatisticsSearch1_OnOk
//'
//' 処理概要　　　　　栄養状況確認画面　OKボタンイベント 栄養状況報告書用印刷
//'
//' 引数　　　　　    sender,e
//'
//' 作成日　　　　　　2019/01/08
//'===========================================================
	private void usStatisticsSearch1_OnOk(object sender, System.EventArgs e)
	{
		// With no report chosen, message I4044 is shown and nothing is searched, started or
		// printed.
		if (PrintName == "")
		{
			NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I4044", MessageType.Information);
			return;
		}

		Cursor.Current = Cursors.WaitCursor;
		// The shopping list opens its own ShoppingMemo dialog before printing, so the progress
		// thread is not started for it. Every other report starts the message thread here; the
		// nutrition reports have no print method here, so the end of this handler stops it.
		if (PrintName != "買い物リスト")
		{
			threadB = new Thread(new ThreadStart(ThreadB_Method));
			frmMessage = new NutritionAllergyInf.Forms.StatisticsMessages();
			threadB.Start();
		}
		// The first non-empty ID list wins, in the order day menus, meal menus, one-item menus.
		// For example, a search returning 2 day-menu IDs and 5 meal IDs uses only the 2 day menus
		// with searchType DayMenu. Only this day-menu branch stores the panel settings in the
		// fields ending in 3 and sets m_SchDsp3, which SetSearch then uses to restore them.
		if (usStatisticsSearch1.DayMenuIDList.Count > 0)
		{
			m_SchDsp3 = true;
			m_dateFrom3 = usStatisticsSearch1.DateFrom;
			m_dateTo3 = usStatisticsSearch1.DateTo;
			m_FoodKindIdx3 = usStatisticsSearch1.FoodKindIdx;
			m_MenuName3 = usStatisticsSearch1.MenuName;
			menuIdList = usStatisticsSearch1.DayMenuIDList;
			searchType = SearchType.DayMenu;
			// m_OldBtn records the button that started this run; the empty-result branch below
			// clears it instead.
			m_OldBtn = m_ClickBtn;
		}
		else if (usStatisticsSearch1.MealMenuMasterIDList.Count > 0)
		{
			menuIdList = usStatisticsSearch1.MealMenuMasterIDList;
			searchType = SearchType.MealMenu;
			m_OldBtn = m_ClickBtn;
		}
		else if (usStatisticsSearch1.OneItemMenuIdList.Count > 0)
		{
			menuIdList = usStatisticsSearch1.OneItemMenuIdList;
			searchType = SearchType.OneItemMenu;
			m_OldBtn = m_ClickBtn;
		}
		else
		{
			// When all three lists are empty, the panel is disposed and the remembered button is
			// cleared. ThreadB_Dispose stops the progress thread, and the handler returns without
			// printing.
			usStatisticsSearch1.Dispose();
			m_OldBtn = "";
			ThreadB_Dispose();
			return;   
		}
		if (menuIdList.Count == 0)
		{
			usStatisticsSearch1.Dispose();
			return; 
		}
		// For the shopping list, the ShoppingMemo dialog receives the IDs and search type. A
		// Result() of 0 disposes it without printing. Any other value prints through 買い物リスト印刷, and
		// the return then skips the final ThreadB_Dispose.
		if (PrintName == "買い物リスト")
		{
			
			ShoppingMemo frmShoppingMemo = new ShoppingMemo();

			 frmShoppingMemo = new ShoppingMemo();
			frmShoppingMemo.SetParam(menuIdList, searchType);//検索メニューのIDを渡す
			frmShoppingMemo.ShowDialog();
			if (frmShoppingMemo.Result() == 0)
			{
				frmShoppingMemo.Dispose();
				return;
			}
			else
			{
				買い物リスト印刷(frmShoppingMemo);
			}
			return;
		}
		ThreadB_Dispose();
	}
    #endregion


    #region 検索メニュー イベント
    /**************************************/
    /* usSearchMealOnly1_OnOk OKボタンイベント */
    /**************************************/
    private void usSearchMealOnly1_OnOk(object sender, System.EventArgs e)
	{
		// All three IDs are read from the panel together with WSearchMenuType. The per-menu
		// reports below pass only the ID that matches that type, and the other two stay at zero.
		int dayMenuId = 0;
		int oneMenuId = 0;
		int mealMenuId = 0;
		int fKindCode = 0;
		string fKindItem = "";
		SearchType selectedSearchType;
		// I4044 blocks the run when no report is selected. Otherwise the period and food kind are
		// copied, with the period going into m_dateFrom and m_dateTo, which the list reports print
		// from.
		if (PrintName == "")
		{
			NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I4044", MessageType.Information);
			return;
		}
		else
		{
			m_dateFrom = usSearchMealOnly1.DateFrom;
			m_dateTo = usSearchMealOnly1.DateTo;
			fKindCode = usSearchMealOnly1.FoodKindCode;
			fKindItem = usSearchMealOnly1.FoodKindItem;

			dayMenuId = usSearchMealOnly1.DayMenuID;
			oneMenuId = usSearchMealOnly1.OneItemMenuId;
			mealMenuId = usSearchMealOnly1.MealMenuMasterID;
			selectedSearchType = usSearchMealOnly1.WSearchMenuType;
			
		}

		// The progress message starts before dispatch. Each print routine aborts it just before
		// opening its form, so the message covers only the time spent loading data.
		Cursor.Current = Cursors.WaitCursor;
		threadB = new Thread(new ThreadStart(ThreadB_Method));
		frmMessage = new NutritionAllergyInf.Forms.StatisticsMessages();
		threadB.Start();

		// PrintName picks the report; a name matching no case prints nothing and leaves the
		// progress thread as started.
		switch (PrintName)
		{
//              '***************************
//              '献立表印刷
//              '***************************
			case "献立表印刷":
				// The two day-only reports read DayMenuID straight from the panel and ignore
				// WSearchMenuType.
				searchType = SearchType.DayMenu;
			献立表印刷(usSearchMealOnly1.DayMenuID);
				break;
//               '***************************
//               '検食簿印刷
//               '***************************
			case "検食簿印刷":
				searchType = SearchType.DayMenu;
				検索簿印刷(usSearchMealOnly1.DayMenuID);
				break;
//               '***************************
//               '献立栄養印刷
//               '***************************
			case "献立栄養印刷":
				switch (selectedSearchType)
				{
					case SearchType.DayMenu:
						献立栄養印刷(dayMenuId, selectedSearchType);
						break;
					case SearchType.MealMenu:
						献立栄養印刷(mealMenuId, selectedSearchType);
						break;
					case SearchType.OneItemMenu:
						献立栄養印刷(oneMenuId, selectedSearchType);
						break;
					// A search type other than the three menu kinds prints nothing and clears the
					// remembered button m_OldBtn. The same rule holds in each per-menu report
					// below.
					default:
						m_OldBtn = "";
						break;
				}
				break;
//               '***************************
//               '栄養詳細印刷
//               '***************************
			case "栄養詳細印刷":
					switch (selectedSearchType)
					{
						case SearchType.DayMenu:
							栄養詳細印刷(dayMenuId, selectedSearchType);
							break;
						case SearchType.MealMenu:
							栄養詳細印刷(mealMenuId, selectedSearchType);
							break;
						case SearchType.OneItemMenu:
							栄養詳細印刷(oneMenuId, selectedSearchType);
							break;
						default:
							m_OldBtn = "";
							break;
					}
				
				break;
//               '***************************
//               'レシピ材料印刷
//               '***************************
			case "レシピ材料印刷":
						switch (selectedSearchType)
					{
						case SearchType.DayMenu:
							レシピ材料印刷(dayMenuId, selectedSearchType);
							break;
						case SearchType.MealMenu:
							レシピ材料印刷(mealMenuId, selectedSearchType);
							break;
						case SearchType.OneItemMenu:
							レシピ材料印刷(oneMenuId, selectedSearchType);
							break;
						default:
							m_OldBtn = "";
							break;
					}
				break;
//               '***************************
//               '食品単位印刷
//               '***************************
			case "食品単位印刷":
				switch (selectedSearchType)
				{
					case SearchType.DayMenu:
						食品単位印刷(dayMenuId, selectedSearchType);
						break;
					case SearchType.MealMenu:
						食品単位印刷(mealMenuId, selectedSearchType);
						break;
					case SearchType.OneItemMenu:
						食品単位印刷(oneMenuId, selectedSearchType);
						break;
					default:
						m_OldBtn = "";
						break;
				}
				break;
//               '***************************
//               '料理カード印刷
//               '***************************
			case "料理カード印刷":
				// The panel is put back into DayMenu mode before dispatch. selectedSearchType was
				// captured earlier, so this run still prints with the type the user had chosen.
				usSearchMealOnly1.SearchMenuType = SearchType.DayMenu;
				switch (selectedSearchType)
				{
					case SearchType.DayMenu:
						料理カード印刷(dayMenuId, selectedSearchType);
						break;
					case SearchType.MealMenu:
						料理カード印刷(mealMenuId, selectedSearchType);
						break;
					case SearchType.OneItemMenu:
						料理カード印刷(oneMenuId, selectedSearchType);
						break;
					default:
						m_OldBtn = "";
						break;
				}
				break;
//               '***************************
//               '献立一覧印刷
//               '***************************
			case "献立一覧印刷":
				// Both list reports receive the food-kind code and name with the captured period,
				// instead of a single menu ID.
				献立一覧印刷(fKindCode, fKindItem, m_dateFrom, m_dateTo);
				break;
//               '***************************
//               '栄養一覧印刷
//               '***************************
			case "栄養一覧印刷":
				// The panel setup from SetSearch is applied again here. After this run the list
				// search still uses StatisticsMenu mode with the 100-menu cap.
				usSearchMealOnly1.Visible = true;
				usSearchMealOnly1.Enabled = true;
				usStatisticsSearch1.Visible = false;
				usStatisticsSearch1.Enabled = false;
				usSearchMealOnly1.SearchMenuType = SearchType.StatisticsMenu;
				usSearchMealOnly1.MaxMenuCount = 100;
				栄養一覧印刷(fKindCode, fKindItem, m_dateFrom, m_dateTo);
				break;
//                '***************************
//                '食事バランスガイド
//                '***************************
			case "食事バランスガイド":
				// The guide is printed only when option PbService157 is on. The shared searchType
				// is reset to its default value, and the print routine receives selectedSearchType
				// instead.
				if (OptionService.blOption[((int) OptionType.PbService157)])
				{
					FrmProdactPrint frm = new FrmProdactPrint();
                    searchType = default(SearchType);
                    if (OptionService.blOption[((int)OptionType.PbService157)])
                    {
                        switch (selectedSearchType)
                        {
                            case SearchType.DayMenu:
                                食事バランスガイド印刷(dayMenuId, selectedSearchType);
                                break;
                            case SearchType.MealMenu:
                                食事バランスガイド印刷(mealMenuId, selectedSearchType);
                                break;
                            case SearchType.OneItemMenu:
                                食事バランスガイド印刷(oneMenuId, selectedSearchType);
                                break;
                            default:
                                m_OldBtn = "";
                                break;
                        }
                    }
				}
				break;
		}
	}

	private void usStatisticsSearch1_Load(object sender, System.EventArgs e)
	{
	}
    #endregion


    #region  印刷ボタン　イベントハンドラ
    //'****************************************************************
	//' レシピ材料印刷（献立表）
	//'****************************************************************

	private void レシピ材料印刷(int menuid, SearchType searchType)
	{
        // Each branch loads one menu kind into the shared fields through ref parameters and passes
        // them to the Prレシピ材料 overload for that kind. The day branch passes the master table and
        // all four meal-time tables; the meal and item branches pass one master record and one
        // data table.
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        //献立表レシピ,材料編集
        switch (searchType)
        {
            case SearchType.DayMenu:
                // １献立
                Get_OneDayPrintData(menuid, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, ref oneDayMenuData);
                frmSpPrint.Prレシピ材料(menuid, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, oneDayMenuData);
               break;

            case SearchType.MealMenu:
                Get_OneMealPrintData(GroupCode, menuid, ref oneMealMenuMaster, ref dtMealMenuData);
                frmSpPrint.Prレシピ材料(menuid, ref oneMealMenuMaster, ref dtMealMenuData);
                break;

            case SearchType.OneItemMenu:
                Get_OneItemPrintData(GroupCode, menuid, ref oneItemMenuMaster, ref dtMealMenuData);
                frmSpPrint.Prレシピ材料(menuid, ref oneItemMenuMaster, ref dtMealMenuData);
                break;
            default:
                m_OldBtn = "";
                break;
        }
        frmSpPrint.TitleName = "レシピ材料";
        // Aborting threadB ends the progress message before the modal form opens. The empty catch
        // swallows any exception from the abort, for example when threadB is null, so the form
        // still opens. The same block appears in every routine below.
        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        // ShowDialog blocks until the user closes the print form, so control returns to the OK
        // handler only after that.
        frmSpPrint.ShowDialog();
		
	}

	//'****************************************************************
	//' 献立表印刷
	//'****************************************************************
	private void 献立表印刷(int menuid)
	{
      

        //クラスの初期化
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        // This routine and 献立栄養印刷 call SearchMenuDspGet before loading data. After that call, the
        // day menu is read into the shared tables and searchType is fixed at DayMenu.
        SearchMenuDspGet();
            Get_OneDayPrintData(menuid, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, ref oneDayMenuData);
            searchType = SearchType.DayMenu;
            // Pr献立表 receives the master table, all four meal-time tables, the data set and the day
            // record that Get_OneDayPrintData filled.
            frmSpPrint.Pr献立表(menuid, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, oneDayMenuData);
            frmSpPrint.TitleName = "献立表";
        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        frmSpPrint.ShowDialog();
		
	}
	//'****************************************************************
	//' 献立栄養印刷
	//'****************************************************************
	private void 献立栄養印刷(int menuid,SearchType searchType)
	{
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        SearchMenuDspGet();
        //献立表献立栄養
        
        switch (searchType)
        {
            
            // This switch has no default branch. For any other type nothing is loaded, and the
            // form is shown with only its title set.
            case SearchType.DayMenu:
                // １献立
                Get_OneDayPrintData(menuid, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid,ref ds, ref oneDayMenuData);
                frmSpPrint.Pr献立栄養(menuid, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, oneDayMenuData);
                break;

            case SearchType.MealMenu:
                Get_OneMealPrintData(GroupCode, menuid, ref oneMealMenuMaster, ref dtMealMenuData);
                frmSpPrint.Pr献立栄養(menuid, ref oneMealMenuMaster, ref dtMealMenuData);
              
                break;

            case SearchType.OneItemMenu:
                Get_OneItemPrintData(GroupCode, menuid, ref oneItemMenuMaster, ref dtMealMenuData);
                frmSpPrint.Pr献立栄養(menuid, ref oneItemMenuMaster, ref dtMealMenuData);
                break;
        }
        frmSpPrint.TitleName = "献立栄養";
        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        frmSpPrint.ShowDialog();
	}
	//'****************************************************************
	//' 栄養詳細印刷
	//'****************************************************************
	private void 栄養詳細印刷(int menuid, SearchType searchType)
	{
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        switch (searchType)
        {
            
            case SearchType.DayMenu:
                // 栄養詳細印刷
                Get_OneDayPrintData(menuid, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid,ref ds, ref oneDayMenuData);
                // The day branch passes OneDayMenuID from the freshly loaded day record, not the
                // menuid argument. Meal and item menus go to the separate Meal and Item variants
                // of the method.
                frmSpPrint.Pr栄養詳細(oneDayMenuData.OneDayMenuID, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, oneDayMenuData);
	            break;

            case SearchType.MealMenu:
                Get_OneMealPrintData(GroupCode, menuid, ref oneMealMenuMaster, ref dtMealMenuData);
                frmSpPrint.Pr栄養詳細Meal(menuid, ref oneMealMenuMaster, ref dtMealMenuData);
                break;

            case SearchType.OneItemMenu:
                Get_OneItemPrintData(GroupCode, menuid, ref oneItemMenuMaster, ref dtMealMenuData);
                frmSpPrint.Pr栄養詳細Item(menuid, ref oneItemMenuMaster, ref dtMealMenuData);
                break;
        }
        frmSpPrint.TitleName = "栄養詳細印刷";
        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        frmSpPrint.ShowDialog();
	}
	//'****************************************************************
	//' 検索簿印刷'
	//'****************************************************************
	private void 検索簿印刷(int menuid)
	{
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        
	    Get_OneDayPrintData(menuid, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, ref oneDayMenuData);
            // Pr検食簿 takes no master table: only the four meal-time tables, the data set and the
            // day record.
            frmSpPrint.Pr検食簿(menuid, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid,ref ds, oneDayMenuData);
            frmSpPrint.TitleName = "検索簿";

        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        frmSpPrint.ShowDialog();
	}
	//'****************************************************************
	//' 食品単位印刷
	//'****************************************************************
	private void 食品単位印刷(int menuid,SearchType searchType)
	{
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        switch (searchType)
        {

            case SearchType.DayMenu:
                // 食品単位印刷
                Get_OneDayPrintData(menuid, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid,ref ds, ref oneDayMenuData);
                // As in 栄養詳細印刷, the day ID passed here comes from the loaded day record.
                frmSpPrint.Pr食品単位(oneDayMenuData.OneDayMenuID, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, oneDayMenuData);
                break;

            case SearchType.MealMenu:
                Get_OneMealPrintData(GroupCode, menuid, ref oneMealMenuMaster, ref dtMealMenuData);
                // The meal and item branches also pass oneDayMenuData as it stands. In this
                // method, only the day branch reloads that field.
                frmSpPrint.Pr食品単位(menuid, ref oneMealMenuMaster, ref dtMealMenuData, oneDayMenuData);
               
                break;

            case SearchType.OneItemMenu:
                Get_OneItemPrintData(GroupCode, menuid, ref oneItemMenuMaster, ref dtMealMenuData);
                frmSpPrint.Pr食品単位(menuid, ref oneItemMenuMaster, ref dtMealMenuData, oneDayMenuData);//レシピシートの食品単位
                break;
        }
        frmSpPrint.TitleName = "食品単位印刷";
        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        frmSpPrint.ShowDialog();

	}
	//'****************************************************************
	//' 栄養一覧印刷
	//'****************************************************************
	private void 栄養一覧印刷(int kind, string kindName,DateTime dateFrom, DateTime dateTo)
	{
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        // No menu is loaded here: the food kind and period go straight to Pr栄養一覧印刷.
        frmSpPrint.Pr栄養一覧印刷(kind, kindName, dateFrom, dateTo);

        frmSpPrint.TitleName = "栄養一覧";
        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        frmSpPrint.ShowDialog();
	}
	//'****************************************************************
	//' 献立一覧印刷
	//'****************************************************************
	private void 献立一覧印刷(int kind, string kindName, DateTime dateFrom, DateTime dateTo)
	{
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        // The m_dateFrom and m_dateTo fields are passed instead of the dateFrom and dateTo
        // parameters. The only caller shown passes those same fields, so the values match.
        frmSpPrint.Pr献立一覧(kind, kindName, m_dateFrom,m_dateTo);
        frmSpPrint.TitleName = "献立一覧";
        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        frmSpPrint.ShowDialog();

    }
    //'****************************************************************
    //' 買い物リスト印刷
    //'****************************************************************
    private void 買い物リスト印刷(ShoppingMemo nShoppingMemo)
    {
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        // The confirmed ShoppingMemo dialog is the only input. When called from
        // usStatisticsSearch1_OnOk, no progress thread was started for this report, so the abort
        // below acts on whatever threadB holds, and the catch covers a null.
        frmSpPrint.Pr買い物リスト(nShoppingMemo);
       
			

        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        frmSpPrint.TitleName = "買い物リスト";
        frmSpPrint.ShowDialog();
    }

    #endregion

    #region コントロール　イベントハンドラ
    //'******************************************************************'
    //'  レシピ印刷                                                      '
    //'******************************************************************'
    public void レシピ印刷(int MenuId, SearchType searchType)
    {
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        System.Data.DataTable noMeal = new System.Data.DataTable();    // the other meal times of a meal or dish
        switch (searchType)
        {
            
            // The day branch works like the other routines. The meal and item branches reuse the
            // day-menu overload of Prレシピ印刷.
            case SearchType.DayMenu:
                Get_OneDayPrintData(MenuId, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, ref oneDayMenuData);
                
                frmSpPrint.Prレシピ印刷(MenuId, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, oneDayMenuData);
                break;

            case SearchType.MealMenu:
                // A meal or dish is printed as the first meal time of a day, for its own number of
                // persons.
                Get_OneMealPrintData(GroupCode, MenuId, ref oneMealMenuMaster, ref dtMealMenuData);
                // The same empty noMeal table fills the three remaining meal-time slots. The new
                // day record carries only NoOfPersons, and dtMaster is passed as it stands without
                // being reloaded.
                frmSpPrint.Prレシピ印刷(MenuId, ref dtMaster, ref dtMealMenuData, ref noMeal, ref noMeal, ref noMeal, ref ds, new NutritionService.BObject.OneDayMenuData { NoOfPersons = oneMealMenuMaster.NoOfPersons });
                break;

            case SearchType.OneItemMenu:
                Get_OneItemPrintData(GroupCode, MenuId, ref oneItemMenuMaster, ref dtMealMenuData);
                frmSpPrint.Prレシピ印刷(MenuId, ref dtMaster, ref dtMealMenuData, ref noMeal, ref noMeal, ref noMeal, ref ds, new NutritionService.BObject.OneDayMenuData { NoOfPersons = oneItemMenuMaster.NoOfPersons });
                break;

         }
        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        frmSpPrint.ShowDialog();
        frmSpPrint.TitleName = "レシピ印刷";
            
     }
    //'***************************
    //'料理カード印刷
    //'***************************	
    public void 料理カード印刷(int MenuId, SearchType searchType)
    {
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        switch (searchType)
        {

            case SearchType.DayMenu:
                Get_OneDayPrintData(MenuId, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, ref oneDayMenuData);

                // The day-menu card takes no master table. Meal and item menus go to the overloads
                // that take their master record and data table.
                frmSpPrint.pr料理カード(MenuId, ref dtBreakFast, ref dtLunch,ref dtDinner, ref dtMid,ref ds, oneDayMenuData);
                break;

            case SearchType.MealMenu:
                Get_OneMealPrintData(GroupCode, MenuId, ref oneMealMenuMaster, ref dtMealMenuData);
                frmSpPrint.pr料理カード(MenuId, ref oneMealMenuMaster, ref dtMealMenuData);
                break;

            case SearchType.OneItemMenu:
                Get_OneItemPrintData(GroupCode, MenuId, ref oneItemMenuMaster, ref dtMealMenuData);
                frmSpPrint.pr料理カード(MenuId, ref oneItemMenuMaster, ref dtMealMenuData);
                break;

        }
        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        frmSpPrint.ShowDialog();
        frmSpPrint.TitleName = "料理カード";
	}

    //''***************************
    //'' 食事バランスガイド
    //''***************************
    private void 食事バランスガイド印刷(int menuid, SearchType searchType)
    {
        FrmSpPrint frmSpPrint = new FrmSpPrint();
        switch (searchType)
        {

            case SearchType.DayMenu:
                Get_OneDayPrintData(menuid, ref dtMaster, ref dtBreakFast, ref dtLunch, ref dtDinner, ref dtMid, ref ds, 
                    ref  oneDayMenuData);
                // For a day menu, only the loaded day record is passed to PrMake食事バランスガイド印刷.
                frmSpPrint.PrMake食事バランスガイド印刷(oneDayMenuData);
                
                break;
            case SearchType.MealMenu:
                Get_OneMealPrintData(GroupCode, menuid, ref oneMealMenuMaster, ref dtMealMenuData);

                searchType = SearchType.MealMenu;
                // Only the meal and item branches record PrintName in m_OldBtn and set the window
                // text before printing.
                m_OldBtn = PrintName;//保存
                frmSpPrint.Text = "食事バランスガイド";
                // 食事ガイド印刷
                frmSpPrint.PrMake食事バランスガイド印刷(ref oneMealMenuMaster);
                break;

            case SearchType.OneItemMenu:
                Get_OneItemPrintData(GroupCode, menuid, ref oneItemMenuMaster, ref dtMealMenuData);

                searchType = SearchType.OneItemMenu;
                m_OldBtn = PrintName;//保存
                frmSpPrint.Text = "食事バランスガイド";
                frmSpPrint.PrMake食事バランスガイド印刷(ref oneItemMenuMaster);
                break;
            // A type other than the three menu kinds returns at once, so no title is set and no
            // form is shown.
            default:
                m_OldBtn = "";
                return;
        }
        frmSpPrint.TitleName = "食事バランスガイド";
        try
        {
            threadB.Abort();
            threadB = null;
        }
        catch
        {
        }
        frmSpPrint.ShowDialog();

    }
    #endregion
}
}
