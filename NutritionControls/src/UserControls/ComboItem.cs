namespace NutritionControls.UserControls
{
    /// <summary>コンボボックスの項目：コードと表示名（設定画面の選択肢）</summary>
    internal class ComboItem
    {
        public readonly int Value;
        private readonly string text;

        public ComboItem(int value, string text)
        {
            Value = value;
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }

        /// <summary>コンボで選ばれている項目のコード（選ばれていなければ 0）</summary>
        public static int Selected(System.Windows.Forms.ComboBox combo)
        {
            ComboItem item = combo.SelectedItem as ComboItem;
            return item != null ? item.Value : 0;
        }

        /// <summary>食品群を選択肢にする（all なら先頭に「全て」（-1））</summary>
        public static void FillFoodGroups(System.Windows.Forms.ComboBox combo, bool all)
        {
            combo.Items.Clear();
            if (all) combo.Items.Add(new ComboItem(-1, "全て"));
            foreach (NutritionService.BObject.FoodGroup group in NutritionService.BLogic.FoodGroupManager.GetList())
            {
                combo.Items.Add(new ComboItem(group.FoodGroupID, group.FoodGroupName));
            }
        }

        /// <summary>コードの項目を選ぶ（なければ選択なし）</summary>
        public static void Select(System.Windows.Forms.ComboBox combo, int value)
        {
            combo.SelectedIndex = -1;
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (((ComboItem)combo.Items[i]).Value == value) combo.SelectedIndex = i;
            }
        }
    }
}
