using System.Collections.Generic;
using NutritionSearchForm.UserControls;
using NutritionService.Enums;

namespace NutritionSearchForm
{
    /// <summary>
    /// 集計用献立検索 dialog: the UsStatisticsSearch panel on its own. After ShowDialog the ID list
    /// of the kind searched holds the menus marked; all lists are empty when it was cancelled.
    /// </summary>
    public class StatisticsSearch : NutritionSearchMealOnly
    {
        private UsStatisticsSearch usStatistics;

        /// <param name="flg">1: the CSV output's large lists.</param>
        public StatisticsSearch(SearchType type, int flg) : base(new UsStatisticsSearch(), type)
        {
            usStatistics = (UsStatisticsSearch)usSearch;
            usStatistics.flg = flg;
            Load += (s, e) =>
            {
                usStatistics.DayMenuIDList = new List<int>();
                usStatistics.MealMenuMasterIDList = new List<int>();
                usStatistics.OneItemMenuIdList = new List<int>();
            };
        }

        public int ScrappageRateIdx { get { return usStatistics.ScrappageRateIdx; } set { usStatistics.ScrappageRateIdx = value; } }
        public bool ScrappageRateShow { get { return usStatistics.ScrappageRateShow; } set { usStatistics.ScrappageRateShow = value; } }
        public bool AllergyShow { get { return usStatistics.AllergyShow; } set { usStatistics.AllergyShow = value; } }
        public bool AllergyChk1 { get { return usStatistics.AllergyChk1; } set { usStatistics.AllergyChk1 = value; } }
        public bool AllergyChk2 { get { return usStatistics.AllergyChk2; } set { usStatistics.AllergyChk2 = value; } }
        public bool AllergyChk3 { get { return usStatistics.AllergyChk3; } set { usStatistics.AllergyChk3 = value; } }
        public bool AllergyChk4 { get { return usStatistics.AllergyChk4; } set { usStatistics.AllergyChk4 = value; } }
        public List<int> DayMenuIDList { get { return usStatistics.DayMenuIDList; } }
        public List<int> MealMenuMasterIDList { get { return usStatistics.MealMenuMasterIDList; } }
        public List<int> OneItemMenuIdList { get { return usStatistics.OneItemMenuIdList; } }
    }
}
