/*
 * Holds one row of a menu import: a selection flag, a planned menu date, a kind and a menu name,
 * each read and written straight through its property.
 */
using System;
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// メニューインポート用
    /// </summary>
    public class CsvInport
    {
        #region

        /// <summary>
        /// Defaults to false, so a new row starts unselected.
        /// </summary>
        private bool selectKbn;
        /// <summary>
        /// Defaults to DateTime.MinValue until a date is assigned.
        /// </summary>
        private DateTime menuDate;        //  献立予定日
        private string kind;             //  種別
        private string menuName;      //  メニュー
      
        #endregion

        #region

        /// <summary>選択区分</summary>
        public bool SelectKbn
        { get { return selectKbn; } set { selectKbn = value; } }

        /// <summary>献立予定日</summary>
        public DateTime MenuDate
        { get { return menuDate; } set { menuDate = value; } }

        /// <summary>種別</summary>
        public string Kind
        { get { return kind; } set { kind = value; } }

        /// <summary>メニュー</summary>
        public string MenuName
        { get { return menuName; } set { menuName = value; } }
        #endregion


    }
}
