using AltaLor.Classes;
using System.Collections.Generic;
using System.Linq;

namespace AltaLor
{
    /// <summary>
    /// 製品マスタの管理クラス
    /// </summary>
    public class ProductMasterManager
    {
        public static List<ProductMaster> GetProductMasterList(ProductMasterSearch searchCondition)
        {
            List<ProductMaster> result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new ProductMasterDL())
            {
                result = dl.GetProductMasterList(searchCondition);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        /// <summary>
        /// 製品マスタ取得: 構成 (ObjProductDetail) とアレルギー (ObjProductAllergy) も読む
        /// </summary>
        public static ProductMaster GetProductMasterData(int productId)
        {
            ProductMaster result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new ProductMasterDL())
            {
                result = dl.GetProductMasterData(productId);
                result.ObjProductAllergy = dl.GetProductAllergyList(productId);
            }
            using (var dl = new ProductDetailDL())
            {
                result.ObjProductDetail = dl.GetProductDetailList(productId);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static bool Used(int productType, int productId)
        {
            bool result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new ProductMasterDL())
            {
                result = dl.Used(productType, productId);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static int GetProductId(string productCode)
        {
            int result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new ProductMasterDL())
            {
                result = dl.GetProductId(productCode);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static bool ExistsProductCode(int productType, string productCode, int withoutProductId)
        {
            bool result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new ProductMasterDL())
            {
                result = dl.ExistsProductCode(productType, productCode, withoutProductId);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static bool ExistsProductCodeName(int productType, string productCode, string productName, int withoutProductId)
        {
            bool result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new ProductMasterDL())
            {
                result = dl.ExistsProductCodeName(productType, productCode, productName, withoutProductId);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static int Insert(ProductMaster productMaster)
        {
            int result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new ProductMasterDL())
            {
                result = dl.Insert(productMaster);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static int Update(ProductMaster productMaster)
        {
            int result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new ProductMasterDL())
            {
                result = dl.Update(productMaster);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static int Delete(int productId)
        {
            int result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new ProductMasterDL())
            {
                result = dl.Delete(productId);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        /// <summary>
        /// 製品詳細の入れ替え: 明細を書き直す製品ごとに既存の明細を削除してから、明細を追加する
        /// (製品 (type 1) では DetailInsert が最上位の行だけを書くので、中の半製品・仕込品の明細はそのまま)
        /// </summary>
        public static int DeleteInsert(List<ProductDetail> productDetailList, int type)
        {
            int result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new ProductMasterDL())
            {
                foreach (int productId in productDetailList.Where(d => type != 1 || d.ProductLevel == 0).Select(d => d.ProductId).Distinct())
                {
                    dl.DeleteDetail(productId);
                }
                result = dl.DetailInsert(productDetailList, type);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }
    }
}
