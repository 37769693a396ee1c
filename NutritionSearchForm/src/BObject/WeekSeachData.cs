using System;

namespace NutritionSearchForm.BObject
{
    /// <summary>一日献立 placed on a calendar day (Day 0 and Id 0: taken off again).</summary>
    public class DayWeekSeachData
    {
        public int Day { get; set; }
        public int Id { get; set; }
        public string Allergy { get; set; } = "";
        public DateTime Date { get; set; }
        public string Kind { get; set; } = "";
        public string Menu { get; set; } = "";
    }

    /// <summary>一食献立 placed on a calendar day.</summary>
    public class MealWeekSeachData : DayWeekSeachData
    {
    }

    /// <summary>一品献立 placed on a calendar day.</summary>
    public class ItemWeekSeachData
    {
        public int Day { get; set; }
        public int Id { get; set; }
        public string Allergy { get; set; } = "";
        public string Menu { get; set; } = "";
    }
}
