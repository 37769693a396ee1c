using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using AltaLor;

namespace MeisterControls.UserControls
{
    /// <summary>
    /// 食品の栄養成分表（成分表・アミノ酸・脂肪酸・炭水化物）の共通部分。
    /// 表示項目は栄養成分項目 (NutritionItem) のうち ItemType が表の種類のもので、DispCol、DispRow の順に
    /// 「項目名・値・単位」の行を並べる。
    /// 値は表示中の食品データ (FoodIngredientTomato など) から読み、編集された値はそのデータに書き戻して
    /// 再計算する。同じ項目を持つほかの表 (SetIngredientInstance) の食品データにも同じ値を書く。
    /// </summary>
    public abstract class IngredientGrid : UserControl
    {
        private class ItemCell
        {
            public NutritionItem Item;
            public int Row;
        }

        /// <summary>
        /// 値の列（0:項目名 1:値 2:単位）
        /// </summary>
        private const int ValueCol = 1;

        /// <summary>
        /// 栄養成分項目の種類 (1:成分表 2:アミノ酸 3:脂肪酸 4:炭水化物)
        /// </summary>
        private readonly int ItemType;

        private readonly C1FlexGrid grdIngredient;

        /// <summary>
        /// 項目ごとの値のセル。最初にデータが渡されたときに栄養成分項目から作る
        /// </summary>
        private List<ItemCell> Cells;

        /// <summary>
        /// 同じ食品の４つの表
        /// </summary>
        private IngredientGrid[] Instances = new IngredientGrid[0];

        protected IngredientGrid(int itemType)
        {
            ItemType = itemType;

            grdIngredient = new C1FlexGrid();
            grdIngredient.Name = "grdIngredient";
            grdIngredient.Dock = DockStyle.Fill;
            grdIngredient.AllowSorting = AllowSortingEnum.None;
            grdIngredient.ExtendLastCol = true;
            grdIngredient.Rows.Fixed = 0;
            grdIngredient.Rows.Count = 0;
            grdIngredient.Cols.Fixed = 0;
            grdIngredient.Cols.Count = 0;
            grdIngredient.StartEdit += grdIngredient_StartEdit;
            grdIngredient.AfterEdit += grdIngredient_AfterEdit;
            Controls.Add(grdIngredient);
        }

        /// <summary>
        /// 表示中の食品データ（なければ null）
        /// </summary>
        protected abstract object Ingredient { get; }

        protected abstract object GetValue(string itemCode);

        protected abstract void SetValue(string itemCode, object value);

        protected abstract List<string> Calc(string itemCode);

        /// <summary>
        /// 同じ食品を表示する４つの表を設定する
        /// </summary>
        public void SetIngredientInstance(IngredientTomato tomato, IngredientAmino amino, IngredientFatty fatty, IngredientCar car)
        {
            Instances = new IngredientGrid[] { tomato, amino, fatty, car };
        }

        /// <summary>
        /// 食品データの値を表示する
        /// </summary>
        protected void ShowData()
        {
            if (Cells == null)
            {
                InitializeGrid();
            }

            grdIngredient.Redraw = false;
            foreach (var cell in Cells)
            {
                ShowValue(cell);
            }
            grdIngredient.Redraw = true;
        }

        /// <summary>
        /// 栄養成分項目から表の行（DispCol、DispRow の順）と「項目名・値・単位」の列を作る
        /// </summary>
        private void InitializeGrid()
        {
            Cells = NutritionItemManager.GetNutritionItemList()
                .Where(x => x.ItemType == ItemType)
                .OrderBy(x => x.DispCol).ThenBy(x => x.DispRow)
                .Select((x, i) => new ItemCell { Item = x, Row = i })
                .ToList();

            grdIngredient.Cols.Count = 3;
            var width = grdIngredient.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            grdIngredient.Cols[0].Width = width * 5 / 10;
            grdIngredient.Cols[1].Width = width * 3 / 10;
            grdIngredient.Cols[2].Width = width - grdIngredient.Cols[0].Width - grdIngredient.Cols[1].Width;
            grdIngredient.Cols[0].AllowEditing = false;
            grdIngredient.Cols[2].AllowEditing = false;
            grdIngredient.Cols[0].TextAlign = TextAlignEnum.LeftCenter;
            grdIngredient.Cols[1].TextAlign = TextAlignEnum.RightCenter;
            grdIngredient.Cols[2].TextAlign = TextAlignEnum.LeftCenter;

            grdIngredient.Rows.Count = Cells.Count;
            foreach (var cell in Cells)
            {
                grdIngredient.SetData(cell.Row, 0, string.IsNullOrEmpty(cell.Item.DispName) ? cell.Item.ItemName : cell.Item.DispName);
                grdIngredient.SetData(cell.Row, 2, cell.Item.Unit);
            }
        }

        /// <summary>
        /// 項目の値を表示する。食品データがないとき、またはその項目がないときは空欄
        /// </summary>
        private void ShowValue(ItemCell cell)
        {
            object value = null;
            if (Ingredient != null && Ingredient.GetType().GetProperty(cell.Item.ItemCode) != null)
            {
                value = GetValue(cell.Item.ItemCode);
            }

            grdIngredient.SetData(cell.Row, ValueCol, value is double ? ((double)value).ToString("F" + cell.Item.DecimalDigit) : Convert.ToString(value));
        }

        /// <summary>
        /// 項目の値を食品データに書き、再計算された項目とともに表示を更新する。
        /// この表の食品データにその数値項目がなければ何もしない
        /// </summary>
        private void SetItemValue(string itemCode, double value)
        {
            if (Ingredient == null) return;
            var property = Ingredient.GetType().GetProperty(itemCode);
            if (property == null || property.PropertyType != typeof(double)) return;

            SetValue(itemCode, value);
            var codes = new List<string> { itemCode };
            codes.AddRange(Calc(itemCode));
            foreach (var cell in Cells.Where(x => codes.Contains(x.Item.ItemCode)))
            {
                ShowValue(cell);
            }
        }

        private ItemCell CellAt(int row, int col)
        {
            return (Cells == null || col != ValueCol) ? null : Cells.Find(x => x.Row == row);
        }

        /// <summary>
        /// 編集できるのは、食品データがあるときの、編集可能な項目の値だけ
        /// </summary>
        private void grdIngredient_StartEdit(object sender, RowColEventArgs e)
        {
            var cell = CellAt(e.Row, e.Col);
            if (cell == null || !cell.Item.IsEditable || Ingredient == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力された値を、この表と同じ食品のほかの表のデータに書く。数値でなければ元の値に戻す
        /// </summary>
        private void grdIngredient_AfterEdit(object sender, RowColEventArgs e)
        {
            var cell = CellAt(e.Row, e.Col);
            if (cell == null) return;

            double value;
            if (!double.TryParse(Convert.ToString(grdIngredient.GetData(e.Row, e.Col)), out value))
            {
                ShowValue(cell);
                return;
            }

            foreach (var grid in Instances.Union(new[] { this }))
            {
                grid.SetItemValue(cell.Item.ItemCode, value);
            }
        }
    }
}
