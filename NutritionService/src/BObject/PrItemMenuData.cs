/*
 * Holds one dated menu with its name, kind name and a list of PrItemMenuMei lines. The list starts
 * out empty. MenuDate starts at DateTime.MinValue and the two names start as null until assigned.
 */
using System;
using System.Collections.Generic;

namespace NutritionService.BObject
{
    public class PrItemMenuData
    {
        #region 変数
        System.DateTime menuDate { get; set; }
        string menuName { get; set; }
        string kindName { get; set; }
        /// <summary>
        /// Created here so lines can be added straight away. The setter can still replace the list,
        /// null included.
        /// </summary>
        List<PrItemMenuMei> menuMei = new List<PrItemMenuMei>();
        #endregion

        #region プロパティ
        public System.DateTime MenuDate
        {
            get
            {
                return menuDate;
            }
            set
            {
                menuDate = value;
            }
        }

        public string MenuName
        {
            get
            {
                return menuName;
            }
            set
            {
                menuName = value;
            }
        }

        public string KindName
        {
            get
            {
                return kindName;
            }
            set
            {
                kindName = value;
            }
        }

        public List<PrItemMenuMei> MenuMei
        {
            get
            {
                return menuMei;
            }
            set
            {
                menuMei = value;
            }
        }
        #endregion
    }
}
