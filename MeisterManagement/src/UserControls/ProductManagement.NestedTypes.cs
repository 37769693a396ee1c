/*
 * Declares the private helper types and public delegate types nested in ProductManagement. There
 * are two plain holders for a nutrient or ingredient value with its unit and digit count, and
 * string constants naming the food detail columns. There are also style name keys with matching
 * background colors, a row state enumeration, and four parameterless void delegate types for list,
 * focus and product change notices. Because those delegates take no arguments, a handler has to
 * read any data it needs from the control itself.
 */
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Editors;
using MeisterControls;
using AltaLor;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace MeisterManagement.UserControls
{
    [Serializable]
    public partial class ProductManagement : UserControl
    {
        #region 内部クラス定義群

        /// <summary>
        /// 栄養成分情報を格納するクラス
        /// </summary>
        private class LabelNutrition
        {
            /// <summary>
            /// LabelNutrition has no constructor, so a new instance starts with null strings and
            /// zero for DecimalDigit and Value until each field is assigned.
            /// </summary>
            public string Code;

            public string Name;

            public string Unit;

            /// <summary>
            /// The count is stored beside Value but never applied here. Value stays an unrounded
            /// double, so any code that formats it has to use this count itself.
            /// </summary>
            public int DecimalDigit;

            public double Value;
        }

        /// <summary>
        /// 配合原料情報を格納するクラス
        /// </summary>
        private class LabelIngredient
        {
            public string Name;

            public string Unit;

            public double Value;

            public int DecimalDigit;

            /// <summary>
            /// Sets all four fields in one step, so unlike LabelNutrition an ingredient never keeps
            /// default field values. Null or negative arguments are stored as given, because
            /// nothing is checked.
            /// </summary>
            public LabelIngredient(string name, string unit, double value, int decimalDigit)
            {
                Name = name;
                Unit = unit;
                Value = value;
                DecimalDigit = decimalDigit;
            }
        }

        /// <summary>
        /// 食品明細の項目名
        /// </summary>
        private class ColumnNameFood
        {
            /// <summary>
            /// Each value is identical to its constant name, giving the food detail columns one
            /// fixed set of string keys. Since const strings are inlined into calling code at
            /// compile time, changing a value changes the key at every use of the constant.
            /// </summary>
            public const string RowState = "RowState";                          // 行状態

            public const string Outline = "Outline";                            // アウトライン列

            public const string ProductId = "ProductId";                        // 主キー（品番ID）

            public const string ChildProductType = "ChildProductType";          // 主キー（配合品番ID種別）

            public const string ChildProductId = "ChildProductId";              // 主キー（配合品番ID）

            public const string FoodId = "FoodId";                              // 主キー（食品ID）

            public const string FoodNumber = "FoodNumber";                      // 食品番号

            public const string FoodName = "FoodName";                          // 食品名

            public const string FoodDisp = "FoodDisp";                          // 食品名別名

            public const string Allergy = "Allergy";                            // アレルギー種別

            public const string CompoundingRate = "CompoundingRate";            // 配合率

            public const string Weight = "Weight";                              // 正味重量

            public const string Cost = "Cost";                                  // 原料単価

            public const string Origin = "Origin";                              // 原料原産地区分

            public const string UsageName = "UsageName";                        // 使用区分名

            public const string Gmo = "Gmo";                                    // GMO使用表示区分

            public const string DispOrder = "DispOrder";                        // 表示順序

            public const string DispOrder1 = "DispOrder1";                      // 表示順序1

            public const string DispOrder2 = "DispOrder2";                      // 表示順序2

            public const string DispOrder3 = "DispOrder3";                      // 表示順序3

            public const string IsBottom = "IsBottom";

            public const string ProductLevel = "ProductLevel";                  // 原材料構成レベル

            public const string ProductChild = "ProductChild";                  // 配合品種別

            public const string BaseWeight = "BaseWeight";                      // 原料基準配合量

            public const string BaseCost = "BaseCost";                          // 原料基準単価

            public const string AnbunKbn = "AnbunKbn";                          // 按分区分

            public const string AnbunOya = "AnbunOya";                          // 按分親

            public const string UpdateDate = "UpdateDate";                      // 最終更新日

            public const string UpdateUser = "UpdateUser";                      // 最終更新者

            public const string AddDate = "AddDate";                            // 登録日

            public const string AddUser = "AddUser";                            // 登録者

            public const string MajorClassificationId = "MajorClassificationId";  // 食品大分類ID

            public const string FoodAllergy = "FoodAllergy";

            /// <summary>
            /// The Reference keys and the PerWeight keys below form parallel sets of four, one for
            /// each group named in their comments. Adding a group therefore means adding a key to
            /// each set.
            /// </summary>
            public const string ReferenceTomato = "ReferenceTomato";            // トマトの基準配合量

            public const string ReferenceAmino = "ReferenceAmino";              // アミノ酸の基準配合量

            public const string ReferenceFatty = "ReferenceFatty";              // 脂肪酸の基準配合量

            public const string ReferenceCar = "ReferenceCar";                  // カロテノイドの基準配合量

            public const string PerWeightTomato = "PerWeightTomato";            // トマトの1個あたりの配合量

            public const string PerWeightAmino = "PerWeightAmino";              // アミノ酸の1個あたりの配合量

            public const string PerWeightFatty = "PerWeightFatty";              // 脂肪酸の1個あたりの配合量

            public const string PerWeightCar = "PerWeightCar";                  // カロテノイドの1個あたりの配合量

            public const string ControlWeight = "ControlWeight";

            public const string ControlUsage = "ControlUsage";
        }

        /// <summary>
        /// スタイル名
        /// </summary>
        private class StyleNames
        {
            /// <summary>
            /// These are static readonly rather than const, so the values are read at run time
            /// instead of being copied into calling code. Each one is the identifier prefixed with
            /// "Style.".
            /// </summary>
            public static readonly String Seihin = "Style.Seihin";

            public static readonly String Hanseihin = "Style.Hanseihin";

            public static readonly String Shikomihin = "Style.Shikomihin";

            public static readonly String Genzairyo = "Style.Genzairyo";

            public static readonly String Tenkabutsu = "Style.Tenkabutsu";

            public static readonly String AnbunOya = "Style.AnbunOya";
        }

        /// <summary>
        /// スタイルの色
        /// </summary>
        private class StyleColors
        {
            /// <summary>
            /// Seihin, Hanseihin and Shikomihin share the value (224, 255, 255), so those three
            /// kinds look alike. The three-argument FromArgb sets alpha to 255, which makes every
            /// color fully opaque.
            /// </summary>
            public static readonly Color Seihin = Color.FromArgb(224, 255, 255);

            public static readonly Color Hanseihin = Color.FromArgb(224, 255, 255);

            public static readonly Color Shikomihin = Color.FromArgb(224, 255, 255);

            /// <summary>
            /// Genzairyo and Tenkabutsu each get a distinct color. StyleNames.AnbunOya has no
            /// matching entry in this class.
            /// </summary>
            public static readonly Color Genzairyo = Color.FromArgb(255, 255, 240);

            public static readonly Color Tenkabutsu = Color.FromArgb(240, 240, 255);
        }

        /// <summary>
        /// 行状態
        /// </summary>
        private enum RowStates
        {
            /// <summary>
            /// The values are fixed explicitly from 0 to 3, so casting a RowStates to int and back
            /// yields the same member, and reordering the members would not renumber them.
            /// </summary>
            Unchanged = 0,

            Added = 1,

            Modified = 2,

            Linked = 3       // 配合品は編集不可
        }

        #endregion

        #region デリゲート

        /// <summary>
        /// リストに行を追加する処理のデリゲート
        /// </summary>
        public delegate void GridFoodListAppendHandler();

        /// <summary>
        /// フォーカス移動（行移動）時の処理のデリゲート
        /// </summary>
        public delegate void GridFoodListRowColChangeHandler();

        /// <summary>
        /// 食品一覧変更を親画面に通知するデリゲート（食品のコストが変更された）
        /// </summary>
        public delegate void NoticeFoodListChangedHandler();

        /// <summary>
        /// 品番情報変更を親画面に通知するデリゲート
        /// </summary>
        public delegate void NoticeProductDataChangedHandler();

        #endregion
    }
}
