using System.Collections.Generic;

namespace NutritionService.Classes
{
    /// <summary>
    /// 表示ラベル: the rows of the week nutrient list (DlgTomatoList), in the order its SetGrid fills them
    /// (row 1 on): nutrient names, the figure shown before the totals arrive, and units; and the rows of the
    /// personal frailty panel (NutritionPersonalInf InfoFlail, 42 rows): names and units.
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

        public IEnumerable<string> FoodFlailName
        {
            get
            {
                return new[] { "血清アルブミン", "血清総コレステロール", "血清ヘモグロビン", "エネルギー", "たんぱく質", "バリン",
                    "ロイシン", "イソロイシン", "カルシウム", "ビタミンD", "脂質", "炭水化物", "飽和脂肪酸", "n-6系脂肪酸",
                    "n-3系脂肪酸", "コレステロール", "食物繊維総量", "ビタミンB1", "ビタミンB2", "ナイアシン", "ナイアシン当量",
                    "ビタミンB6", "葉酸", "ビタミンB12", "ビオチン", "パントテン酸", "ビタミンC", "レチノール活性当量", "ビタミンE",
                    "ビタミンK", "マグネシウム", "リン", "クロム", "モリブデン", "マンガン", "鉄", "銅", "亜鉛", "セレン", "ヨウ素",
                    "ナトリウム", "カリウム" };
            }
        }

        public IEnumerable<string> FoodFlailTani
        {
            get
            {
                return new[] { "g/dL", "mg/dL", "g/dL", "kcal", "g", "mg", "mg", "mg", "mg", "μg", "g", "g", "g", "g", "g", "mg",
                    "g", "mg", "mg", "mg", "mgNE", "mg", "μg", "μg", "μg", "mg", "mg", "μgRAE", "mg", "μg", "mg", "mg", "μg", "μg",
                    "mg", "mg", "mg", "mg", "μg", "μg", "mg", "mg" };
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
