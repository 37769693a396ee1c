/*
 * Wraps the data-layer classes for menu master records behind static methods. Each method opens
 * its own OneItemMenuMasterDL or OneItemMenuMeterialMasterDL in a using block, makes one call and
 * disposes it before returning, so no connection or state is held between calls. Reads fetch the
 * header first and make a second call for its ingredient or allergy rows only when the header is
 * found. Save and Update write the header first and then every ingredient, stamping a header ID
 * into each one. Both skip all writes when DisplayFlag is true and the master already has a
 * positive ID.
 */
using System;
using System.Collections.Generic;
using EiyouPathV50.Service.BObject;
using EiyouPathV50.Service.DLayer;
using EiyouPathV50.Service.Common;

namespace EiyouPathV50.Service.BLogic
{
    /// <summary>オーダー献立マスターの業務管理クラス</summary>
    public class OneItemMenuMasterManager
    {
        #region "登録・取得・変更・削除処理"

        /// <summary>献立マスター情報を取得します。（通常使用しない）</summary>
        /// <param name="oneItemMenuMasterId">マスターID</param>
        /// <returns>献立マスター情報</returns>
        public static OneItemMenuMaster GetItem(int oneItemMenuMasterId)
        {
            // Passes true, so the ingredient rows are loaded along with the header.
            return GetItem(oneItemMenuMasterId, true);
        }

        /// <summary>アレルギー献立マスター情報を取得します。</summary>
        /// <param name="oneItemMenuMasterId">マスターID</param>
        /// <returns>献立マスター情報</returns>
        public static OneItemMenuAllergy GetAllergyItem(int oneItemMenuMasterId)
        {
            // Stays null when the data layer finds no record, and that null is returned to the
            // caller.
            OneItemMenuAllergy oneItemMenuAllergy = null;

            //献立マスター取得
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                oneItemMenuAllergy = daoOneItemMenuMasterDL.GetAllergyItem(oneItemMenuMasterId);
            }

            // The allergy rows are queried only for a found header, so a miss opens no second
            // data-layer object.
            if (oneItemMenuAllergy != null)
            {
                //アレルギー献立材料取得
                using (OneItemMenuMeterialMasterDL daoOneItemMenuMeterialMasterDL = new OneItemMenuMeterialMasterDL())
                {
                    // The list is looked up by the requested ID, not by any ID read back into the
                    // returned object.
                    oneItemMenuAllergy.FoodAllergy = daoOneItemMenuMeterialMasterDL.GetAllergyList(oneItemMenuMasterId);
                }
            }

            return oneItemMenuAllergy;
        }

        /// <summary>献立マスター情報を取得します。（通常使用しない）</summary>
        /// <param name="oneItemMenuMasterId">マスターID</param>
        /// <param name="getDetailRecords">子レコードの取得フラグ（個の献立については不要なので、使わない）</param>
        /// <returns>献立マスター情報</returns>
        public static OneItemMenuMaster GetItem(int oneItemMenuMasterId, bool getDetailRecords)
        {
            OneItemMenuMaster oneItemMenuMaster = null;

            //献立マスター取得
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                oneItemMenuMaster = daoOneItemMenuMasterDL.GetItem(oneItemMenuMasterId);
            }

            // A missing header skips both lookups, so getDetailRecords has no effect when null is
            // returned.
            if (oneItemMenuMaster != null)
            {
                if (getDetailRecords == true)
                {
                    //献立材料取得
                    using (OneItemMenuMeterialMasterDL daoOneItemMenuMeterialMasterDL = new OneItemMenuMeterialMasterDL())
                    {
                        // When getDetailRecords is false this property is not assigned here, so
                        // callers get whatever the object held after the header load.
                        oneItemMenuMaster.ObjOneItemMenuMeterialMaster = daoOneItemMenuMeterialMasterDL.GetList(oneItemMenuMasterId);
                    }
                }
            }

            return oneItemMenuMaster;
        }

        /// <summary>献立マスター情報の一覧を取得します。（通常使用しない）</summary>
        /// <returns>オーダー献立マスター情報のリスト</returns>
        public static List<OneItemMenuMaster> GetList()
        {
            // The return inside using still disposes the data-layer object after the list has been
            // produced.
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                return daoOneItemMenuMasterDL.GetList();
            }
        }
        /// <summary>献立マスター情報の一覧を取得します。（献立_回数切替よりコンボボックス表示） 1:献立OIM 0:個人OIM</summary>
        /// <returns>オーダー献立マスター情報のリスト</returns>
        public static List<OneItemMenuMaster> GetList(OneItemMenuMaster SearchOIM, int mode)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // SearchOIM and mode reach the data layer unchanged, and this layer adds no
                // filtering of its own.
                return daoOneItemMenuMasterDL.GetList(SearchOIM, mode);
            }
        }
        /// <summary>個人OIM検索_検索登録後、登録検索内コンボボックス表示用</summary>
        /// <returns>オーダー献立マスター情報のリスト</returns>
        public static List<OneItemMenuMaster> GetListForPersonal(OneItemMenuMaster SearchOIM, int mode)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // This is the same pass-through as GetList(SearchOIM, mode), but it calls the data
                // layer's separate personal-list query.
                return daoOneItemMenuMasterDL.GetListForPersonal(SearchOIM, mode);
            }
        }
        /// <summary>献立マスター情報の一覧を取得します。</summary>
        /// <param name="sDate">献立日(開始日)</param>
        /// <param name="eDate">献立日(終了日)</param>
        /// <returns>オーダー献立マスター情報のリスト</returns>
        public static List<OneItemMenuMaster> GetList(DateTime sDate, DateTime eDate)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The date range is handed over as is, with no check here that sDate comes before
                // eDate.
                return daoOneItemMenuMasterDL.GetList(sDate, eDate);
            }
        }

        /// <summary>献立マスター情報を登録します。</summary>
        /// <param name="oneItemMenuMaster">献立マスター情報</param>
        /// <returns>登録したDBレコードのID</returns>
        public static int Save(OneItemMenuMaster oneItemMenuMaster)
        {
            // Starts from the caller's ID so that, when the write is skipped, the existing ID is
            // still returned.
            int intDBId = oneItemMenuMaster.OneItemMasterID; //既存編集モードの場合

            // Writes happen unless the flag is set on a record that already exists. For example,
            // DisplayFlag true with ID 15 writes nothing and returns 15, while DisplayFlag true
            // with ID 0 is still saved.
            if ((oneItemMenuMaster.DisplayFlag == false) || (intDBId <= 0)) //表示用献立ダミー登録の場合はパス
            {
                //献立マスター情報の登録
                using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
                {
                    // From here on intDBId is the ID the data layer reports for the saved header,
                    // which can differ from the one passed in.
                    intDBId = daoOneItemMenuMasterDL.Save(oneItemMenuMaster);
                }

                //献立材料マスター情報の登録
                foreach (OneItemMenuMeterialMaster item in oneItemMenuMaster.ObjOneItemMenuMeterialMaster)
                {
                    // Each ingredient is linked to the header by overwriting its parent ID before
                    // it is saved, so any parent ID the caller set is replaced. The list must not
                    // be null, since the foreach would throw NullReferenceException.
                    item.OneItemMenuMasterID = intDBId;
                    // Ingredients are saved one call at a time through the ingredient manager,
                    // always after the header.
                    OneItemMenuMeterialMasterManager.Save(item);
                }
            }

            return intDBId;
        }


        /// <summary>献立マスター情報を更新します。</summary>
        /// <param name="Id">DBのID</param>
        /// <param name="oneItemMenuMaster">献立マスター情報</param>
        /// <returns>更新したDBレコードのID</returns>
        public static int Update(int Id, OneItemMenuMaster oneItemMenuMaster)
        {
            // Counts the ingredients saved so far, which decides whether the old ingredient rows
            // still need deleting.
            int intCnt = 0;
            // As in Save, the write below is skipped for a DisplayFlag record that already has a
            // positive ID.
            int intDBId = oneItemMenuMaster.OneItemMasterID; //既存編集モードの場合

            if ((oneItemMenuMaster.DisplayFlag == false) || (intDBId <= 0)) //表示用献立ダミー登録の場合はパス
            {
                //献立マスター情報の更新
                using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
                {
                    // intDBId now holds the data layer's return value. It is stamped into each
                    // ingredient, while the delete, the save and the method's result all use the
                    // Id argument.
                    intDBId = daoOneItemMenuMasterDL.Update(Id, oneItemMenuMaster);
                }

                //献立材料マスター情報の登録
                foreach (OneItemMenuMeterialMaster item in oneItemMenuMaster.ObjOneItemMenuMeterialMaster)
                {
                    item.OneItemMenuMasterID = intDBId;

                    // Existing ingredients for Id are deleted once, just before the first new row.
                    // If the list is empty, they are deleted after the loop instead.
                    if (intCnt == 0)
                    {
                        OneItemMenuMeterialMasterManager.Delete(Id);
                    }

                    // Each item is saved under Id through the two-argument overload. For a list of
                    // three items, Delete runs once and Save runs three times.
                    OneItemMenuMeterialMasterManager.Save(Id, item);

                    intCnt = intCnt + 1;
                }

                if (intCnt == 0)
                {
                    OneItemMenuMeterialMasterManager.Delete(Id);
                }
            }

            // Returns the Id argument on every path, including when the writes were skipped, and
            // never the value returned by the data layer.
            return Id;
        }
        #endregion

        #region "存在チェック"

        /// <summary>指定した献立名が献立マスター情報に存在するか判定する。</summary>
        /// <param name="MenuName">献立名</param>
        /// <returns>存在する＝true</returns>
        public static bool Search(string MenuName)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // Returns the data layer's existence result for the exact name given, with no
                // trimming or normalising here.
                return daoOneItemMenuMasterDL.Search(MenuName);
            }
        }

        /// <summary>指定した献立名が献立マスター情報に存在するか判定する。</summary>
        /// <param name="MenuName">献立名</param>
        /// <returns>見つかった場合＝ID</returns>
        public static int GetByID(string MenuName)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // Despite its name, this looks up by name and returns the data layer's ID for that
                // name.
                return daoOneItemMenuMasterDL.GetIDByName(MenuName);
            }
        }

        /// <summary>指定した条件に合う献立が献立マスター情報に存在するか判定する。</summary>
        /// <param name="Qry">Where文</param>
        /// <returns>見つかった場合＝ID</returns>
        public static int SearchOneItemMenuMaster(string Qry)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // Qry reaches GetIDByCondition unchanged; this layer neither builds nor checks the
                // condition text.
                return daoOneItemMenuMasterDL.GetIDByCondition(Qry);
            }
        }
        #endregion

        #region "削除処理"

        /// <summary>献立マスター情報の一覧を取得します。</summary>
        /// <param name="MealMenuMasterID">ID</param>
        /// <returns>オーダー献立マスター情報のリスト</returns>
        public static List<OneItemMenuMaster> GetList(int MealMenuMasterID)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // MealMenuMasterID is a different key from the menu master ID that GetItem uses.
                return daoOneItemMenuMasterDL.GetList(MealMenuMasterID);
            }
        }

        /// <summary>指定した献立食事区分の献立情報を削除する。</summary>
        /// <param name="ItemMenuId">献立ID</param>
        /// <returns>true=削除成功</returns>
        public static bool Delete(int ItemMenuId)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // Delete and DataDelete call separate data-layer methods, and which rows each
                // removes is decided there.
                return daoOneItemMenuMasterDL.Delete(ItemMenuId);
            }
        }

        /// <summary>指定した献立食事区分の献立情報を削除する。</summary>
        /// <param name="Id">献立ID</param>
        /// <returns>true=削除成功</returns>
        public static bool DataDelete(int Id)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                return daoOneItemMenuMasterDL.DataDelete(Id);
            }
        }

        #endregion 削除処理

        #region "指定チェック"
        /// <summary>指定された献立名の献立数を取得する</summary>
        /// <param name="strMenuName">検索対象の献立名</param>
        public static int GetCountByMenuName(string strMenuName)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // Counts by name only; the overload below also hands an Id to a separate
                // data-layer overload.
                return daoOneItemMenuMasterDL.GetCountByMenuName(strMenuName);
            }
        }

        /// <summary>指定された献立名のIDを取得する</summary>
        /// <param name="strMenuName">検索対象の献立名</param>
        public static int GetIdByMenuName(string strMenuName)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                return daoOneItemMenuMasterDL.GetIdByMenuName(strMenuName);
            }
        }

        /// <summary>指定された献立名のコードを取得する</summary>
        /// <param name="strMenuName">検索対象の献立名</param>
        public static int GetCodeByMenuName(string strMenuName)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                return daoOneItemMenuMasterDL.GetCodeByMenuName(strMenuName);
            }
        }

        /// <summary>重複していない指定された献立名の献立数を取得する</summary>
        /// <param name="Id">献立マスタID</param>
        /// <param name="strMenuName">検索対象の献立名</param>
        public static int GetCountByMenuName(int Id, string strMenuName)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                return daoOneItemMenuMasterDL.GetCountByMenuName(Id, strMenuName);
            }
        }

        /// <summary>指定された献立名の調理法を取得する</summary>
        /// <param name="intOneItemMenuMasterID">献立マスタID</param>
        public static string GetRecipe(int intOneItemMenuMasterID)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                return daoOneItemMenuMasterDL.GetRecipe(intOneItemMenuMasterID);
            }
        }

        /// <summary>指定された献立名のファイル名が登録されているのかどうかを取得する</summary>
        /// <param name="strImageFileName">画像ファイル名</param>
        public static int GetCountByImage(string strImageFileName)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                return daoOneItemMenuMasterDL.GetCountByImage(strImageFileName);
            }
        }

        /// <summary>指定された献立マスター情報を取得する</summary>
        /// <param name="OneItemMenuMasterID">献立マスタID</param>
        public static OneItemMenuMaster GetItem(int OneItemMenuMasterID, int mode)
        {
            using (OneItemMenuMasterDL daoOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // Fetches only the header through the same data-layer call that GetItem(id, false)
                // makes, and never loads ingredients.
                return daoOneItemMenuMasterDL.GetItem(OneItemMenuMasterID);
            }
        }
        #endregion 指定チェック
    }
}
