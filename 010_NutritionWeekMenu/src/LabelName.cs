using System.Collections.Generic;

namespace NutritionWeekMenu
{
    /// <summary>
    /// 表示ラベル: the rows of the week nutrient list (DlgTomatoList), in the order its SetGrid fills them
    /// (row 1 on): nutrient names, the figure shown before the totals arrive, and units.
    /// </summary>
    public class LabelName
    {
        public IEnumerable<string> WeekTomatoName
        {
            get
            {
                return new[] { "エネルギー", "たんぱく質", "脂質", "飽和脂肪酸", "炭水化物", "食物繊維総量", "ナトリウム",
                    "カリウム", "カルシウム", "マグネシウム", "鉄", "亜鉛", "レチノール", "β-カロテン当量", "α-トコフェロール",
                    "ビタミンB1", "ビタミンB2", "ビタミンB6", "ビタミンB12", "ビタミンC", "食塩相当量", "糖質" };
            }
        }

        public IEnumerable<string> WeekTomatoKeta
        {
            get
            {
                return new[] { "0", "0.0", "0.0", "0.00", "0.0", "0.0", "0", "0", "0", "0", "0.0", "0.0", "0", "0", "0.0",
                    "0.00", "0.00", "0.00", "0.0", "0", "0.0", "0.0" };
            }
        }

        public IEnumerable<string> WeekTomatoTani
        {
            get
            {
                return new[] { "kcal", "g", "g", "g", "g", "g", "mg", "mg", "mg", "mg", "mg", "mg", "μg", "μg", "mg",
                    "mg", "mg", "mg", "μg", "mg", "g", "g" };
            }
        }
    }
}
