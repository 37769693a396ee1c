/*
 * Carries search criteria for product masters; the two creation-date properties are nullable so
 * either can be left unset.
 */
using System;

namespace AltaLor
{
    public class ProductMasterSearch
    {
        public int ProductType { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public int ProductGroup { get; set; }
        public DateTime? CreationDateF { get; set; }
        public DateTime? CreationDateT { get; set; }
    }
}
