using System.Collections.Generic;
using AltaLor;

namespace MeisterControls.UserControls
{
    /// <summary>
    /// アミノ酸の栄養成分表（栄養成分項目の ItemType 2）
    /// </summary>
    public class IngredientAmino : IngredientGrid
    {
        private FoodIngredientAmino Data;

        public IngredientAmino() : base(2)
        {
        }

        /// <summary>
        /// 表示する食品データを設定する。編集された値はこのデータに書かれる
        /// </summary>
        public void SetIngredientAmino(FoodIngredientAmino amino)
        {
            Data = amino;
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
