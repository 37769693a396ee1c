/*
 * Holds the report layout that ExLoadExcel reads: the name, page bounds and repeat-row bounds from
 * the Control sheet, and one ExcelFields entry per row of the Fields sheet and of the optional
 * FieldsEx sheet.
 */
using System.Collections.Generic;

namespace MeisterManagement.Forms
{
    public static partial class Extention
    {
        /// <summary>
        /// EXCEL連携管理用クラス
        /// </summary>
        public class ExcelControl
        {
            public string Name;
            /// <summary>
            /// Page and loop bounds are zero-based grid indexes, because ExLoadExcel subtracts one
            /// from the sheet's 1-based rows and column letters, so column C becomes 2.
            /// </summary>
            public int PageLeft;
            public int PageRight;
            public int PageTop;
            public int PageBottom;
            public int LoopTop;
            public int LoopBottom;
            //フィールド定義
            public List<ExcelFields> Fields;
            public List<ExcelFields> FieldsEx;
        }
        /// <summary>
        /// EXCEL連携用フィールド定義
        /// </summary>
        public class ExcelFields
        {
            public bool IsValid;
            public int Row;
            public int Col;
            public string Name;
            public string Data;
        }
    }
}
