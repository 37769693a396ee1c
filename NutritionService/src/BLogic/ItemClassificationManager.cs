/*
 * Manages item classification entries, each addressed by an id together with a numeric type, by
 * forwarding reads, name and print-order searches, inserts, updates and deletes to
 * ItemClassificationDL. Each method brackets its work with DBService.GetConnection and a
 * DisposeConnection that runs only when GetConnection returned true. SearchItems and Search are
 * interchangeable, since both call SearchItemName with the same arguments. GetName has logic of
 * its own: it loads every entry and finds the name in memory.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;
using NutritionService.Enums;

namespace NutritionService.BLogic
{
    public class ItemClassificationManager
    {
        #region　有効データー取得
        /// <summary>
        /// 有効データー取得
        /// </summary>
        /// <returns>件数</returns>
        public static List<ItemClassification> GetList()
        {
            // The list created here is replaced by the data layer's full, unfiltered list.
            List<ItemClassification> itemList = new List<ItemClassification>();
            bool isOpen = DBService.GetConnection();
            using (ItemClassificationDL DLayer = new ItemClassificationDL())
            {
                itemList = DLayer.GetList();
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return itemList;

        }
        public static List<ItemClassification> GetList(int ItemClassificationType)
        {
            List<ItemClassification> itemList = new List<ItemClassification>();
            bool isOpen = DBService.GetConnection();
            using (ItemClassificationDL DLayer = new ItemClassificationDL())
            {
                // Narrows the read to a single classification type, whereas the overload above
                // returns entries of every type.
                itemList = DLayer.GetList(ItemClassificationType);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return itemList;
        }
        #endregion

        #region 検索
        /// <summary>
        /// 検索
        /// </summary>
        public static int SearchItems(string itemname, int Type)
        {
            int flgSet = 0;
            bool isOpen = DBService.GetConnection();
            using (ItemClassificationDL DLayer = new ItemClassificationDL())
            {
                // Returns the integer from SearchItemName unchanged; Search below makes the
                // identical call.
                flgSet = DLayer.SearchItemName(itemname, Type);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        #endregion

        /// <summary>
        /// 単位メーカー種類を追加する
        /// </summary>
        public static bool InsertItem(ItemClassification items)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (ItemClassificationDL DLayer = new ItemClassificationDL())
            {
                // Returns the data layer's success flag for the insert; no name check runs here,
                // and Search or SearchItems provide that lookup separately.
                flgSet = DLayer.Add(items);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }

        /// <summary>
        /// 単位メーカー種類を更新する
        /// </summary>
        public static bool UpdateItem(ItemClassification items)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (ItemClassificationDL DLayer = new ItemClassificationDL())
            {
                flgSet = DLayer.Update(items);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        /// <summary>
        /// 削除
        /// </summary>
        public static bool DeleteItem(int ItemID, int Type)
        {
            bool flgSet = false;

            bool isOpen = DBService.GetConnection();
            using (ItemClassificationDL DLayer = new ItemClassificationDL())
            {
                // Both the id and the type are forwarded to the data layer's Delete.
                flgSet = DLayer.Delete(ItemID, Type);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }

        /// <summary>
        /// 名称検索
        /// </summary>
        public static int Search(string ItemName, int Type)
        {
            int flgSet = 0;
            bool isOpen = DBService.GetConnection();
            using (ItemClassificationDL DLayer = new ItemClassificationDL())
            {
               flgSet = DLayer.SearchItemName(ItemName, Type);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }

        //印刷オーダーに変更有
        #region
        public static int SearchByOrderNo (int ItemType, int OrderNo)
        {
            int flgSet = 0;
            bool isOpen = DBService.GetConnection();
            using (ItemClassificationDL DLayer = new ItemClassificationDL())
            {
                // Returns the data layer's integer for the given type and print order number,
                // unchanged.
                flgSet = DLayer.SearchItemByOrderNo(ItemType, OrderNo);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }

        public static int GetOrderNoByItemID(ClassificationType classificationType, int ItemID)
        {
            int returnOrderNo = 0;
            bool isOpen = DBService.GetConnection();
            using (ItemClassificationDL DLayer = new ItemClassificationDL())
            {
                // Unlike the other methods, the type arrives as the ClassificationType enum rather
                // than an int and is forwarded in that form.
                returnOrderNo = DLayer.GetOrderNoByItemID(classificationType, ItemID);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return returnOrderNo;
        }
        #endregion

        public static string GetName(int ItemID, int ItemType)
        {
            string Name = "";
            bool isOpen = DBService.GetConnection();
            List<ItemClassification> Item;
            using (ItemClassificationDL DLayer = new ItemClassificationDL())
            {
                // Reads every classification of every type, then the data-layer object is disposed
                // before the scan; the connection is held until the scan finishes.
                Item = DLayer.GetList();
            }
            foreach (ItemClassification IC in Item)
            {
                // Both id and type must match, so an entry with the same id under another type is
                // skipped. For id 5 and type 2, the name of the first entry with both values is
                // returned; if none matches, the empty string set above is returned.
                if (IC.ItemClassificationID == ItemID && IC.ItemClassificationType == ItemType)
                {
                    Name = IC.ItemClassificationName;
                    break;
                }
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return Name;

        }
    }
}
