#region nameSpaces
using Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using NutritionService;
using GrapeCity.Win.Editors;
using NutritionService.Forms;
using NutritionPrint.Forms;
#endregion

namespace NutritionPrint
{
    public partial class NutritionPrint : UserControl
    {
        /// <summary>
        /// Static, so one search dialog is created when the class is first used and is shared by
        /// every NutritionPrint control in the process rather than rebuilt per control.
        /// </summary>
        private static NutritionSearchForm.NutritionSearchMealOnly m_nSearchMealOnly = new NutritionSearchForm.NutritionSearchMealOnly();

        private static FrmProdactPrint FmPrint = new FrmProdactPrint();

        /// <summary>
        /// Starts null, unlike the two dialogs above, so the message window exists only once
        /// something assigns it. It is 007's progress window, which the worker thread runs as its
        /// own window (a modal one on that thread would freeze the program under Mono once aborted).
        /// </summary>
        private static NutritionAllergyInf.Forms.StatisticsMessages frmMessage = null;

        /// <summary>
        /// A struct, so copying an entry copies every field and changing the copy leaves the
        /// original untouched.
        /// </summary>
        private struct FoodNameWeight
        {
            public int ID;
            public int Order;
            public String FoodNumber;
            public String ItemName;
            public String MaterialName;
            public double Weight;
            public String GroupName;
            public String Parentheses;
            public String StandardUnit;
            public String Pretreatment;
        }
    }
}
