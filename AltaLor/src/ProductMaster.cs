/*
 * Holds one product record as plain settable properties: identifiers and text, expiration data,
 * capacity and label weight, the ids of related parties alongside their display names, and the
 * lists of detail rows and allergy strings. The nested enum gives the expiration kinds, with
 * several alias names per value.
 */
using System;
using System.Collections.Generic;

namespace AltaLor
{
    public class ProductMaster
    {
        /// <summary>
        /// Only five distinct values exist, 0 to 4, and every alias equals one of the first four.
        /// For example, 賞味期限 and SellByDate are both 3, so comparing either with SyomiDate is true,
        /// and Enum.ToString on such a value can return any of the names that share it.
        /// </summary>
        public enum ExpirationTypes
        {
            None = 0,
            SyohiDate = 1,
            SyohiText = 2,
            SyomiDate = 3,
            SyomiText = 4,
            // The names 015 uses for the same types.
            SyohiKigen = SyohiDate,
            SyohiNoBi = SyohiText,
            SyohiNoKikan = SyomiDate,
            SyohiNoKikanDays = SyomiText,
            消費期限 = SyohiDate,
            消費期限_期限なし = SyohiText,
            賞味期限 = SyomiDate,
            賞味期限_期限なし = SyomiText,
            ConsumerDate = SyohiDate,
            ConsumerText = SyohiText,
            SellByDate = SyomiDate,
            SellByText = SyomiText,
        }

        public int ProductId { get; set; }
        public int ProductType { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string ProductDisp { get; set; }
        public string ProductKana { get; set; }
        public int ProductGroup { get; set; }
        public DateTime? CreationDate { get; set; }
        /// <summary>
        /// Stored as int rather than ExpirationTypes, so code must cast between the two, e.g.
        /// (int)ExpirationTypes.SyomiDate gives 3.
        /// </summary>
        public int ExpirationType { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string ExpirationText { get; set; }
        public double CapacityValue { get; set; }
        public string CapacityUnit { get; set; }
        public bool ContaminationShow { get; set; }
        public string ContaminationText { get; set; }
        public string StorageProcedure { get; set; }
        public string LabelWeightText { get; set; }
        public double LabelWeightValue { get; set; }
        public int SellerId { get; set; }
        public int ProcessorId { get; set; }
        public int ImporterId { get; set; }
        public int ManufacturerId { get; set; }
        public string Label { get; set; }
        public string Recipe { get; set; }
        public string Remarks { get; set; }
        public bool Assortment { get; set; }
        public int NutritionLabelIndx { get; set; }
        public string ProductGroupName { get; set; }
        public string SellerName { get; set; }
        public string ProcessorName { get; set; }
        public string ImporterName { get; set; }
        public string ManufacturerName { get; set; }
        public int Allergy { get; set; }
        public double SumWeith { get; set; }
        /// <summary>
        /// Neither list is initialized here, so both stay null until assigned.
        /// </summary>
        public List<ProductDetail> ObjProductDetail { get; set; }
        public List<string> ObjProductAllergy { get; set; }
    }
}
