/*
 * Holds a date and a revision string; Dt reads DateTime.MinValue and Rev reads null until each is
 * assigned.
 */
using System;


namespace NutritionService.BObject
{
    public class VerMnt
    {
        private DateTime dt = DateTime.MinValue;
        private string rev;

        public DateTime Dt
        {
            get { return dt; }
            set { dt = value; }
        }

        public string Rev
        {
            get { return rev; }
            set { rev = value; }
        }
    }
}
