using System.Collections.Generic;
using AltaLor;

namespace MeisterControls.UserControls
{
    /// <summary>
    /// 成分表の栄養成分表（栄養成分項目の ItemType 1）
    /// </summary>
    public class IngredientTomato : IngredientGrid
    {
        private FoodIngredientTomato Data;

        public IngredientTomato() : base(1)
        {
        }

        /// <summary>
        /// 表示する食品データを設定する。編集された値はこのデータに書かれる
        /// </summary>
        public void SetIngredientTomato(FoodIngredientTomato tomato)
        {
            Data = tomato;
            ShowData();
        }

        protected override object Ingredient
        {
            get { return Data; }
        }

        protected override object GetValue(string itemCode)
        {
            return Data.GetValue(itemCode);
        }

        protected override void SetValue(string itemCode, object value)
        {
            Data.SetValue(itemCode, value);
        }

        protected override List<string> Calc(string itemCode)
        {
            return Data.Calc(itemCode);
        }
    }
}
