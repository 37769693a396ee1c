namespace MeisterManagement.UserControls
{
    using C1.Win.C1FlexGrid;
    using MeisterControls.Classes;
    using AltaLor;
    using AltaLor.Enums;
    using GrapeCity.Win.Buttons;
    using GrapeCity.Win.Editors;
    using System.Windows.Forms;
    using AltaLor.Forms;
    using MasterCommon;

    public partial class MaterialListManagement
    {
        // ********************************************************************
        // // ✩MaterialListManagement
        // //   原材料情報コントロール
        // ********************************************************************

        #region"■ 列名の定義"

        /// <summary>
        /// [列名] 原材料
        /// </summary>
        private class ColumnNameFood
        {
            /// <summary>
            /// 有効/無効
            /// </summary>
            public const string IsValid = "IsValid";
            /// <summary>
            /// 原材料ID
            /// </summary>
            public const string FoodId = "FoodId";
            /// <summary>
            /// 原材料番号
            /// </summary>
            public const string FoodNumber = "FoodNumber";
            /// <summary>
            /// 原材料名
            /// </summary>
            public const string FoodName = "FoodName";
            /// <summary>
            /// かな
            /// </summary>
            public const string Furigana = "Furigana";
            /// <summary>
            /// 食品添加物名
            /// </summary>
            public const string IngredientName = "IngredientName";
            /// <summary>
            /// 表示用
            /// </summary>
            public const string FoodDisp = "FoodDisp";
            /// <summary>
            /// 原材料分類
            /// </summary>
            public const string MajorClassificationId = "MajorClassificationId";
            /// <summary>
            /// 使用禁止
            /// </summary>
            public const string NotUse = "NotUse";
            /// <summary>
            /// 遺伝子組換え
            /// </summary>
            public const string Gmo = "Gmo";
            /// <summary>
            /// 原産国
            /// </summary>
            public const string Origin = "Origin";
            /// <summary>
            /// 用途
            /// </summary>
            public const string FoodUsage = "FoodUsage";
            /// <summary>
            /// 重量
            /// </summary>
            public const string Weight = "Weight";
            /// <summary>
            /// 価格
            /// </summary>
            public const string Cost = "Cost";
            /// <summary>
            /// 歩留率
            /// </summary>
            public const string ScrappageRate = "ScrappageRate";
            /// <summary>
            /// 重量変化比率
            /// </summary>
            public const string WeightChangeRate = "WeightChangeRate";
            /// <summary>
            /// 備考
            /// </summary>
            public const string Bikou = "Bikou";
            /// <summary>
            /// アレルギー
            /// </summary>
            public const string Allergy = "Allergy";
        }

        /// <summary>
        /// 添加物用途
        /// </summary>
        private class ColumnNameUsage
        {
            /// <summary>
            /// 用途ID
            /// </summary>
            public const string UsageId = "UsageId";
            /// <summary>
            /// 用途名
            /// </summary>
            public const string UsageName = "UsageName";
            /// <summary>
            /// 表示区分
            /// </summary>
            public const string DispType = "DispType";
            /// <summary>
            /// 表示区分名
            /// </summary>
            public const string DispTypeName = "DispTypeName";
            /// <summary>
            /// 表示順
            /// </summary>
            public const string DispOrder = "DispOrder";

        }
        #endregion
    }
}
