/*
 * Fills a ClassicComboBox with the fixed add / not-add choices. The choices are built in memory as
 * a two-column DataTable, without any database access.
 */
using System;
using GrapeCity.Win.Input.Interop;
using System.Data;

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// 加算非加算・非加算理由データアクセスレイヤークラス
    /// </summary>
    class PersonalAddNotAddDataDL : IDisposable
    {
        #region public メソッド

        /// <summary>
        /// 加算非加算のコンボボックスへデータをセットします。
        /// </summary>
        /// <param name="combo">対象コンボボックス</param>
        /// <param name="mode">TRUE:-1有　、FALSE：-1無</param>
        public void SetAddNotAddDataToCbo(ClassicComboBox combo, bool mode)
        {
            DataTable tempDt = new DataTable();

            tempDt.Columns.Add("ID", typeof(int));
            tempDt.Columns.Add("ADD", typeof(string));

            // Each pair is an ID and its display text; entry 0 is the blank -1 choice.
            string[,] ary = { { "-1", ""}, {"1", "加算"}, {"2", "非加算"} };

            for (int i = 0; i < ary.GetLength(0); i++)
            {
                // With mode false the blank -1 entry is skipped. Example: mode true binds three
                // rows (-1, 1, 2) and mode false binds two (1, 2).
                if (!mode && i == 0) continue;

                DataRow row = tempDt.NewRow();

                row["ID"] = Convert.ToInt32(ary[i, 0]);
                row["ADD"] = ary[i, 1];

                tempDt.Rows.Add(row);
            }

            // The combo's value comes from the ID column and its text from the ADD column.
            combo.ValueMember = tempDt.Columns[0].ColumnName;
            combo.DisplayMember = tempDt.Columns[1].ColumnName;
            combo.DataSource = tempDt;
        }

        #endregion

        #region リソース開放処理
        /// <summary>
        /// 別の開放可能なリソースを作成する
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// dispose　Flagです。
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// PersonalAddNotAddDataDLの　Constructorです。
        /// </summary>
        public PersonalAddNotAddDataDL()
        {
        }

        /// <summary>
        /// 別で開放出来ないリソースを開放する
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization after an explicit Dispose stops the finalizer from running
            // Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 作成した開放可能なリソースを開放する
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The flag turns a repeated Dispose into a no-op, and only the explicit path disposes
            // the component.
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            this.disposed = true;
        }
        /// <summary>
        /// リソースの開放を行わないときは忘れずにFarLizeの定義を行う
        /// </summary>
        ~PersonalAddNotAddDataDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
