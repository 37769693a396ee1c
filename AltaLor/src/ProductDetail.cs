using System;

namespace AltaLor
{
    /// <summary>
    /// 商品詳細クラス
    /// </summary>
    public class ProductDetail
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// 詳細行番号
        /// </summary>
        public int DetailNo { get; set; }

        /// <summary>
        /// 子商品区分
        /// </summary>
        public int ChildProductType { get; set; }

        /// <summary>
        /// 子商品ID
        /// </summary>
        public int ChildProductId { get; set; }

        /// <summary>
        /// 食材ID
        /// </summary>
        public int FoodId { get; set; }

        /// <summary>
        /// 食材番号
        /// </summary>
        public string FoodNumber { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public double Weight { get; set; }

        /// <summary>
        /// 原産地
        /// </summary>
        public string Origin { get; set; }

        /// <summary>
        /// 使用区分名
        /// </summary>
        public string UsageName { get; set; }

        /// <summary>
        /// 遺伝子組み換え
        /// </summary>
        public int Gmo { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        public int DispOrder { get; set; }

        /// <summary>
        /// アレルギー情報
        /// </summary>
        public int Allergy { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime? UpdateDate { get; set; }

        /// <summary>
        /// 更新者
        /// </summary>
        public string UpdateUser { get; set; }

        /// <summary>
        /// 作成日時
        /// </summary>
        public DateTime? AddDate { get; set; }

        /// <summary>
        /// 作成者
        /// </summary>
        public string AddUser { get; set; }

        /// <summary>
        /// 商品案分区分
        /// </summary>
        public bool AnbunKbn { get; set; }

        /// <summary>
        /// 商品案分親
        /// </summary>
        public int AnbunOya { get; set; }

        /// <summary>
        /// 商品階層
        /// </summary>
        public int ProductLevel { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProductDetail()
        {
            // Numeric keys start at 0, so a new row has no product, child product or food assigned
            // until they are set.
            ProductId = 0;
            DetailNo = 0;
            ChildProductType = 0;
            ChildProductId = 0;
            FoodId = 0;
            // Text fields start as empty strings rather than null, so code reading a new row can
            // use them without a null check.
            FoodNumber = "";
            Weight = 0;
            Origin = "";
            UsageName = "";
            Gmo = 0;
            DispOrder = 0;
            Allergy = 0;
            // The audit dates stay null, not a default DateTime, so "never saved" can be told
            // apart from a real timestamp.
            UpdateDate = null;
            UpdateUser = "";
            AddDate = null;
            AddUser = "";
            // A new row starts with AnbunKbn off and AnbunOya set to 0.
            AnbunKbn = false;
            AnbunOya = 0;
            // ProductLevel starts at 0 until a value is assigned.
            ProductLevel = 0;

    }
    }
}
