/*
 * Pairs a company ID with its name as a plain data holder. Neither setter checks its value, and
 * the name stays null until it is assigned.
 */
using System;
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 会社
    /// </summary>
    public class Company
    {
        private Int32 companyID;
        private string companyName;
        /// <summary>会社ＩＤ</summary>
        public Int32 CompanyID
        {
            get { return companyID; }
            set { companyID = value; }
        }
        /// <summary>会社名称</summary>
        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }
    }
}
