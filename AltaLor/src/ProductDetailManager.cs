/*
 * Wraps each ProductDetailDL operation in the same connection handling. The method asks
 * DBService.GetConnection for a flag, runs the data-layer call inside a using block so the
 * ProductDetailDL instance is disposed first, and then calls DBService.DisposeConnection only when
 * that flag was true. The integer results of Insert, Update and Delete are passed back unchanged
 * from the data layer. InsertUpdate chooses between update and insert by asking the data layer
 * whether the record exists. GetProductDetailData skips the DBService calls and works with
 * whatever connection state is already in place.
 */
using AltaLor.Classes;

namespace AltaLor
{
    public class ProductDetailManager
    {
        public static int Insert(ProductDetail productDetailData)
        {
            var isExistsConnection = DBService.GetConnection();
            var resolution = 0;
            using (var pdDL = new ProductDetailDL())
            {
                resolution = pdDL.Insert(productDetailData);
            }

            if (isExistsConnection)
            {
                DBService.DisposeConnection();
            }

            return resolution;
        }

        public static int Update(ProductDetail productDetailData)
        {
            var isExistsConnection = DBService.GetConnection();
            int resolution;
            using (var pdDL = new ProductDetailDL())
            {
                resolution = pdDL.Update(productDetailData);
            }

            if (isExistsConnection)
            {
                DBService.DisposeConnection();
            }

            return resolution;
        }

        public static int Delete(int productId)
        {
            var resolution = 0;
            var isExistsConnection = DBService.GetConnection();

            using (var pdDL = new ProductDetailDL())
            {
                resolution = pdDL.Delete(productId);
            }
            
            if (isExistsConnection)
            {
                DBService.DisposeConnection();
            }
            return resolution;
        }

        /// <summary>
        /// Returns true on every path that finishes; the values returned by Update and Insert are
        /// discarded.
        /// </summary>
        public static bool InsertUpdate(ProductDetail productDetailData)
        {
            var isExistsConnection = DBService.GetConnection();

            using (var pdDL = new ProductDetailDL())
            {
                if (pdDL.Exists(productDetailData))
                {
                    pdDL.Update(productDetailData);
                }
                else
                {
                    pdDL.Insert(productDetailData);
                }
            }

            if (isExistsConnection)
            {
                DBService.DisposeConnection();
            }

            return true;
        }

        public static ProductDetail GetProductDetailData(int productId, int detailNo)
        {
            using (var pdDL = new ProductDetailDL())
            {
                return pdDL.GetProductDetailData(productId, detailNo);
            }
        }
    }
}
