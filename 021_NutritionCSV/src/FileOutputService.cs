using System.Data;

namespace NutritionCSV
{
    public partial class FileOutputService
    {
        private static DataTable csvExportTable;

        #region 列定義
        private ColumnDefine[] ItemDataColumnArray;

        #region 取得メソッド
        /// <summary>
        /// Returns the .NET type name for a column type.
        /// </summary>
        private string ConvertToTypeName(enum_ColumDefineType ItemDataColumn)
        {
            switch (ItemDataColumn)
            {
                case enum_ColumDefineType.eDouble:
                    return "System.Double";
                case enum_ColumDefineType.eInt32:
                    return "System.Int32";
                case enum_ColumDefineType.eString:
                    return "System.String";
                default:
                    // Unmapped column types yield an empty name rather than throwing, so callers
                    // must handle it.
                    return "";
            }
        }
        #endregion

        #region インスタンス化メソッド
        public void Initialize_ItemDataColumnArray_FoodKind()
        {
            // Clears the shared static table so a table built for the previous layout is not
            // reused; being static, this reset affects every instance.
            csvExportTable = null;

            ItemDataColumnArray = new ColumnDefine[2];
            ItemDataColumnArray[0] = new ColumnDefine("食種名", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[1] = new ColumnDefine("説明", enum_ColumDefineType.eString, true);
        }

        public void Initialize_ItemDataColumnArray_FoodStandardUnit()
        {
            csvExportTable = null;

            // Column order here is the CSV column order; the last column is the only numeric one,
            // holding grams as a double.
            ItemDataColumnArray = new ColumnDefine[4];
            ItemDataColumnArray[0] = new ColumnDefine("食品番号", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[1] = new ColumnDefine("目安単位１", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[2] = new ColumnDefine("目安単位２", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[3] = new ColumnDefine("目安分量(g)", enum_ColumDefineType.eDouble, true);
        }
        
        #endregion

        #endregion
    }
}
