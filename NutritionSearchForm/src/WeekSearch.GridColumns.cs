using System.Windows.Forms;

namespace NutritionSearchForm
{
    /// <summary>
    /// メニュー週検索画面
    /// </summary>
    public partial class WeekSearch : Form
    {
        /// <summary>
        /// カラム
        /// </summary>
        private enum GrdDayMenuCol
        {
            /// <summary>
            /// 選択
            /// </summary>
            Select,
            /// <summary>
            /// ID
            /// </summary>
            ID,
            /// <summary>
            /// 献立作成結果区分
            /// </summary>
            Allergy,
            /// <summary>
            /// 月日
            /// </summary>
            Date,
            /// <summary>
            /// 区分コード
            /// </summary>
            FoodKindCode,
            /// <summary>
            /// 区分
            /// </summary>
            FoodKind,
            /// <summary>
            /// 献立名
            /// </summary>
            MenuName,
            /// <summary>
            /// 朝食
            /// </summary>
            BreakFast,
            /// <summary>
            /// 昼食
            /// </summary>
            Lunch,
            /// <summary>
            /// 夕食
            /// </summary>
            Dinner,
            /// <summary>
            /// 間食
            /// </summary>
            Snacks,

            /// <summary>
            /// 最大値
            /// </summary>
            Max
        }

        /// <summary>
        /// 行
        /// </summary>
        private enum GrdDayMenuRow
        {
            /// <summary>
            /// 行目
            /// </summary>
            Title,

            /// <summary>
            /// Max is pinned to 26 rather than left to follow Title, so adding members between
            /// Title and Max never changes it. Unlike GrdDayMenuCol, where Max is one past Snacks
            /// and equals 11, it does not count the enum's members.
            /// </summary>
            Max = 26
        }
        /// <summary>
        /// カラム
        /// </summary>
        private enum GrdItemMenuCol
        {
            /// <summary>
            /// 選択
            /// </summary>
            Select,
            /// <summary>
            /// ID
            /// </summary>
            ID,
            /// <summary>
            /// 献立作成結果区分
            /// </summary>
            Allergy,
            /// <summary>
            /// 献立名
            /// </summary>
            MenuName,
            /// <summary>
            /// 区分
            /// </summary>
            FoodKind,
            /// <summary>
            /// エネルギー
            /// </summary>
            Calorie,
            /// <summary>
            /// たんぱく質
            /// </summary>
            Protein,
            /// <summary>
            /// 脂質
            /// </summary>
            Fat,
            /// <summary>
            /// 糖質
            /// </summary>
            Sugar,
            /// <summary>
            /// 食塩
            /// </summary>
            Salt,

            /// <summary>
            /// 最大値
            /// </summary>
            Max
        }
        /// <summary>
        /// 行
        /// </summary>
        private enum GrdItemMenuRow
        {
            /// <summary>
            /// 行目
            /// </summary>
            Title,

            /// <summary>
            /// Fixed at 26 like the other row enums, while GrdItemMenuCol.Max is implicit and comes
            /// to 10 after Salt. A member added after this line would take 27, and one set to 26
            /// would share Max's value.
            /// </summary>
            Max = 26
        }
        /// <summary>
        /// カラム
        /// </summary>
        private enum GrdMealMenuCol
        {
            /// <summary>
            /// 選択
            /// </summary>
            Select,
            /// <summary>
            /// ID
            /// </summary>
            ID,
            /// <summary>
            /// 献立作成結果区分
            /// </summary>
            Allergy,
            /// <summary>
            /// 月日
            /// </summary>
            Date,
            /// <summary>
            /// 区分コード
            /// </summary>
            FoodKindCode,
            /// <summary>
            /// 区分
            /// </summary>
            FoodKind,
            /// <summary>
            /// 献立名
            /// </summary>
            MenuName,
            /// <summary>
            /// 献立素材
            /// </summary>
            MenuMaterial,

            /// <summary>
            /// 最大値
            /// </summary>
            Max
        }

        /// <summary>
        /// 行
        /// </summary>
        private enum GrdMealMenuRow
        {
            /// <summary>
            /// 行目
            /// </summary>
            Title,

            /// <summary>
            /// Title is 0 and Max stays 26 whatever members sit between them. The three row enums
            /// have the same value, so changing one alone gives the grids different values for Max.
            /// </summary>
            Max = 26
        }
    }
}
