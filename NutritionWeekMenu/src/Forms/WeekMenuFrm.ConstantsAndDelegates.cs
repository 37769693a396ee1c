using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionControls.UserControlClasses;
using C1.Win.C1FlexGrid;
using NutritionSearchForm;
using FarPoint.Win;
using FarPoint.Win.Spread;
using System.Drawing.Printing;

namespace NutritionWeekMenu.Forms
{
    /// <summary>栄養サポートシステム　週献立入力</summary>
    public partial class WeekMenuFrm : Form
    {
        #region 定数宣言
        /// <summary>使用頻度にセットする名称 (the dish mark of the day tables, which the other checks compare with)</summary>
        private static readonly string ITEM_MENU_NAME_STAR = FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR;
        /// <summary>
        /// Set to 23, while the named column indexes below run only from 0 to 20.
        /// </summary>
        private static readonly int GRD_COL = 23;

        /// <summary>The seven day blocks of the grid; max is their count.</summary>
        private enum Week_Day { Day1, Day2, Day3, Day4, Day5, Day6, Day7, max }

        /// <summary>The four meal-time sections of a day; max is their count. Nested, so it is found before System.TimeZone.</summary>
        private enum TimeZone { TimeZone1, TimeZone2, TimeZone3, TimeZone4, max }

        #region 列定数
        /// <summary>
        /// Grid column indexes. Each must be unique and match the grid's column order. The trailing
        /// notes give the stored type and length.
        /// </summary>
        private static readonly int COL_TIME = 0;	//時間帯名
        private static readonly int COL_MEAL_DATAID = 1;	//献立展開DATAID	VARCHAR2	40		OK
        private static readonly int COL_MEALID = 2;	//献立ID	VARCHAR2	17		OK
        private static readonly int COL_ITEMID = 3;	//献立品目ID	VARCHAR2	17		OK
        /// <summary>
        /// Columns 4 to 6 hold boolean flags rather than text.
        /// </summary>
        private static readonly int COL_MEALADD = 4;	//献立行追加フラグ		BOOLEAN 				OK
        private static readonly int COL_ITEMADD = 5;	//献立品目行追加フラグ		BOOLEAN 				OK
        private static readonly int COL_ITEMEDIT = 6;	//献立品目行編集フラグ		BOOLEAN 				OK
        private static readonly int COL_MEAL_IMAGEFILE = 7;	//献立行紐付け画像ファイル名	VARCHAR2	260
        private static readonly int COL_ITEM_IMAGEFILE = 8;	//献立品目行紐付け画像ファイル名	VARCHAR2	260
        private static readonly int COL_RECIPE = 9;	//レシピID　(献立品目表)	
        private static readonly int COL_ID = 10;	//献立品目表ID
        private static readonly int COL_ORDERNO = 11;	//献立品目表オーダーNO
        private static readonly int COL_FOODNO = 12;	//献立品目表食品番号
        private static readonly int COL_FOODNAME = 13;	//献立品目表食品名
        private static readonly int COL_NUM = 14;	//献立品目表使用量
        private static readonly int COL_STAN_NUM = 15;	//献立品目表標準量
        private static readonly int COL_STAN_UNIT = 16;	//献立品目表単位
        private static readonly int COL_GROUP_WAK = 17;	//献立品目表群別輪換食品群
        private static readonly int COL_GROUP_NAME = 18;	//献立品目団体別食品群
        private static readonly int COL_ITEM_DATAID = 19;	//献立品目展開DATAID
        private static readonly int COL_FOODID = 20;	//食品マスタへのリンク

        /// <summary>
        /// Start, continuation and end marks that are meant to be used together as one set.
        /// </summary>
        private static string paranthesisStart = "┓";
        private static string paranthesisCont = "┃";
        private static string paranthesisEnd = "┛";
        #endregion
        #endregion

        #region EVENT宣言

        /// <summary>行変更の際発生するイベントハンドラ</summary>
        /// <param name="flg"></param>
        public delegate void GridRowClickedHandler(ref bool flg);

        /// <summary>行変更の際発生するイベントハンドラ</summary>
        /// <param name="itemMaterialItem"></param>
        public delegate void GridItemMatSelectedHandler(OneItemMenuMeterialMaster itemMaterialItem);

        /// <summary>行変更の際発生するイベントハンドラ</summary>
        /// <param name="itemMaterialItemlist"></param>
        public delegate void GridItemSelectedHandler(List<OneItemMenuMeterialMaster> itemMaterialItemlist);

        /// <summary>行変更の際発生するイベントハンドラ</summary>
        /// <param name="itemMaterialDaylist"></param>
        public delegate void GridDaySelectedHandler(List<OneItemMenuMeterialMaster> itemMaterialDaylist, int MenuId);

        /// <summary>行変更の際発生するイベントハンドラ</summary>
        /// <param name="itemMaterialMeallist"></param>
        public delegate void GridMealSelectedHandler(List<OneItemMenuMeterialMaster> itemMaterialMeallist);

        /// <summary>
        /// Unlike the other handlers this one returns an int. With several subscribers, only the
        /// last one's result reaches the caller.
        /// </summary>
        public delegate int SavePersonalHandler(OneDayMenuData r_OneDayMenuData);

        /// <summary>行変更の際発生するイベントハンドラ</summary>
        /// <param name="TimeZone"></param>
        public delegate void PictureClickedHandler(int TimeZone);

        /// <summary>行変更の際発生するイベントハンドラ</summary>
        public delegate void DisplayMenuHandler(string value);

        #endregion
    }
}
