/*
 * Fills a combo box with a fixed list of division choices, inpatient and outpatient, optionally
 * preceded by a blank entry whose ID is -1. The list is built in memory on every call, so the
 * database is never queried. Apart from that, the class only holds a Component, which its dispose
 * pattern releases.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

using NutritionService.Classes;
using NutritionService.BLogic;
using GrapeCity.Win.Input.Interop;
using NutritionPersonalInf.BObject;
using Npgsql;

namespace NutritionPersonalInf.DLayer {
    /// 区分を取得、設定するクラス
    internal class PersonalDivisionDataDL : IDisposable {

        #region SetDivisionDataToCbo 区分を設定する

        /// <summary>
        ///  区分を設定する
        /// </summary>
        /// <param name="combo">ClassicComboBox</param>
        /// <param name="mode">true:あり、false:なし(出力先＆検索で使用)</param>
        public void SetDivisionDataToCbo(ClassicComboBox combo, bool mode) {
            DataTable dt = new DataTable();

            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("DIVISION", typeof(string));

            // Each row is a pair of ID text and label. Row 0 is the blank entry, and it is used
            // only when mode is true.
            string[,] cdlId = new string[,] { 
                { "-1", "" },
                { "1", "入院" },
                { "2", "外来" }
            };

            DataRow newrow;
            for(int i = 0; i < cdlId.GetLength(0); i++) {
                // When mode is false, the blank row 0 is skipped. The combo then gets 2 rows (IDs
                // 1 and 2) instead of 3.
                if(mode == false && i == 0) continue;

                newrow = dt.NewRow();

                newrow["ID"] = Convert.ToInt32(cdlId[i, 0]);
                newrow["DIVISION"] = cdlId[i, 1];

                dt.Rows.Add(newrow);
            }      

            // After binding, the selected value is the integer ID column and the shown text is the
            // DIVISION column.
            combo.ValueMember = dt.Columns[0].ColumnName;
            combo.DisplayMember = dt.Columns[1].ColumnName;
            combo.DataSource = dt;

        }
        #endregion

        #region コンストラクタ/デストラクタ/Dispose

        public PersonalDivisionDataDL() {

        }

        private Component component = new Component();

        public void Dispose() {

            Dispose(true);

            GC.SuppressFinalize(this);

        }

        private bool disposed = false;

        private void Dispose(bool disposing) {

            // The disposed flag turns repeated Dispose calls into no-ops. The component is
            // released only when disposing is true, that is, from Dispose(), never from the
            // finalizer.
            if(disposed == false) {

                if(disposing) {

                    component.Dispose();
                }

                disposed = true;
            }
        }
        ~PersonalDivisionDataDL() { Dispose(false); }

        #endregion
    }
}
