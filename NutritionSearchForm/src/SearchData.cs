/*
 * Holds search criteria in public fields, with their defaults set by field initializers.
 */
using System;
using C1.Win.C1FlexGrid;

using NutritionService.Sqlite;



namespace NutritionSearchForm {

    internal class SearchData {
        /// <summary>
        /// rDate1 and rDate2 start at DateTime's extremes, so the default range covers every date.
        /// </summary>
        public DateTime rDate1 = DateTime.MinValue;
        public DateTime rDate2 = DateTime.MaxValue;
        public int FoodKindId = -1;
        public string MenuName = "";


        public SearchData() {	

        }
    }
}
