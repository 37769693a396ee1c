namespace AltaLor
{
    /// <summary>
    /// 会社マスタ (one row of CompanyMaster, read and written by CompanyMasterDL).
    /// </summary>
    public class CompanyMaster
    {
        /// <summary>会社ID</summary>
        public int CompanyId { get; set; }

        /// <summary>会社コード</summary>
        public string CompanyCode { get; set; }

        /// <summary>会社名</summary>
        public string CompanyName { get; set; }

        /// <summary>会社名カナ</summary>
        public string CompanyKana { get; set; }

        /// <summary>郵便番号</summary>
        public string PostNo { get; set; }

        /// <summary>住所１</summary>
        public string Address1 { get; set; }

        /// <summary>住所２</summary>
        public string Address2 { get; set; }

        /// <summary>販売者であるか</summary>
        public bool IsSeller { get; set; }

        /// <summary>加工者であるか</summary>
        public bool IsProcessor { get; set; }

        /// <summary>輸入者であるか</summary>
        public bool IsImporter { get; set; }

        /// <summary>製造者であるか</summary>
        public bool IsManufacturer { get; set; }

        /// <summary>製造者番号</summary>
        public string ManufacturerNo { get; set; }

        /// <summary>備考</summary>
        public string Remarks { get; set; }
    }
}
