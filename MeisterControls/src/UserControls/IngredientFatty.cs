using System.Collections.Generic;
using AltaLor;

namespace MeisterControls.UserControls
{
    /// <summary>
    /// 脂肪酸の栄養成分表（栄養成分項目の ItemType 3）
    /// </summary>
    public class IngredientFatty : IngredientGrid
    {
        private FoodIngredientFatty Data;

        public IngredientFatty() : base(3)
        {
        }

        /// <summary>
        /// 表示する食品データを設定する。編集された値はこのデータに書かれる
        /// </summary>
        public void SetIngredientFatty(FoodIngredientFatty fatty)
        {
            Data = fatty;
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
