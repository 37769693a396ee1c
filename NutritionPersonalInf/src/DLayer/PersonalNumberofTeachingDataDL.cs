using System;
using System.Data;
using GrapeCity.Win.Input.Interop;
using NutritionPersonalInf.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// Builds the session-number list 1 to 100 for a combo without touching the database.
    /// </summary>
    class PersonalNumberofTeachingDataDL : IDisposable
    {

        public void SetNumberofTeachingDataToCbo(ClassicComboBox combo, bool mode)
        {

            DataTable myDataTable = new DataTable();
            //*表示する項目名を作る
            myDataTable.Columns.Add("NUMID", typeof(Int32));
            myDataTable.Columns.Add("NUMOFTEACH", typeof(string));


            // With mode true, a blank entry valued -1 heads the list, giving 101 items: index 0 is
            // blank and index k holds k.
            if (mode)
            {
                //*新規で行を作ってデータテーブルに追加
                DataRow row = myDataTable.NewRow();
                //*rowに値をセット
                row["NUMID"] = -1;
                row["NUMOFTEACH"] = "";
                //*データテーブル先頭行に追加
                myDataTable.Rows.InsertAt(row, 0);
            }

            // InsertAt with a position past the current row count appends the row. Without the
            // blank row, i = 1 therefore lands at index 0, and the list still runs 1 to 100 in
            // order with index k holding k + 1.
            for (int i = 1; i < 101; i++)
            {
                //*新規で行を作ってデータテーブルに追加
                DataRow row = myDataTable.NewRow();
                //*rowに値をセット
                row["NUMID"] = i;
                // The display text is the number followed by 回目, so 3 shows as 3回目 while the value
                // stays 3.
                row["NUMOFTEACH"] = i + "回目";
                myDataTable.Rows.InsertAt(row, i);
            }
            // Value and text come from columns 0 and 1 by index, so the column order above must
            // stay NUMID then NUMOFTEACH.
            combo.ValueMember = myDataTable.Columns[0].ColumnName;
            combo.DisplayMember = myDataTable.Columns[1].ColumnName;
            combo.DataSource = myDataTable;
        }

        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        #region Dispose

        // Track whether Dispose has been called.
        private bool disposed = false;

        // This destructor will run only if the Dispose method 
        // does not get called.
        ~PersonalNumberofTeachingDataDL()
        {
            Dispose(false);
        }

        
        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the 
        // runtime from inside the finalizer and you should not reference 
        // other objects. Only unmanaged resources can be disposed.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    component.Dispose();
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
