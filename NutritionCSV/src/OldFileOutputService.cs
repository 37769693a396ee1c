/*
 * Builds CSV exports of either food kinds or menu ingredient nutrition, where the menu export
 * writes a row for each material of a one-item menu. An Initialize_ItemDataColumnArray_* call
 * first picks the column layout and clears the shared static csvExportTable. The Load* methods
 * then fill that table from the layout: LoadExportDayData walks down to its meals,
 * LoadExportMealData to its item menus, and LoadExportItemData to each item's materials.
 * CSVExportItem finally writes a header and every table row to a file. The writer indexes the
 * layout array by the table's column positions, so the array and the table have to stay in step
 * between loading and writing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using NutritionService.BObject;
using NutritionCSV;
using NutritionService.BLogic;
using NutritionService.Classes;

namespace NutritionCSV
{
    /// <summary>
    /// クラス用処理を集約したもの
    /// </summary>
    public class OldFileOutputService
    {
        /// <summary>
        /// One export column. ColumnName is both the DataTable column name and the base of the CSV
        /// header. ColumnType picks the DataColumn type and how SetTypeAdjust parses a value.
        /// FileOut decides whether CSVExportItem writes the column at all.
        /// </summary>
        struct ColumnDefine
        {
            public string ColumnName;
            public enum_ColumDefineType ColumnType;
            /// <summary>
            /// Only CSVExportItem reads this flag, and every column defined in this class sets it
            /// to true.
            /// </summary>
            public bool FileOut;
            public ColumnDefine(string rColumnName, enum_ColumDefineType rColumnType, bool rFileOut)
            {
                this.ColumnName = rColumnName;
                this.ColumnType = rColumnType;
                this.FileOut = rFileOut;
            }
        }
        /// <summary>
        /// Kinds of column value. ConvertToTypeName maps each one to a System type name for
        /// DataTable columns, and SetTypeAdjust picks its parser from it.
        /// </summary>
        public enum enum_ColumDefineType
        {
            eString = 0,
            eDouble = 1,
            eInt32 = 2
        }
        /// <summary>
        /// Static, so every instance shares one table. The Initialize_* methods set it to null,
        /// LoadExportFoodKindData always rebuilds it, LoadExportItemData builds it only when it is
        /// null, and CSVExportItem reads it. Rows therefore pile up across Load calls until the
        /// next Initialize call.
        /// </summary>
        private static DataTable csvExportTable = null;

        /// <summary>
        /// Group id read once, when the object is created. LoadExportItemData uses it, not its
        /// pGroupCode argument, to fetch the item master and to walk that master's materials.
        /// </summary>
        private string GroupCode = DBService.GetGroupId();

        /// <summary>
        /// Current column layout. Its length and order set both the table's columns and the CSV
        /// column order. The Initialize_* methods replace the array, so these 134 default entries
        /// stand only until one of them runs.
        /// </summary>
        private ColumnDefine[] ItemDataColumnArray = new ColumnDefine[134];

        /// <summary>
        /// データ型を文字列に変更
        /// </summary>
        /// <param name="ItemDataColumn"></param>
        /// <returns></returns>
        private string ConvertToTypeName(enum_ColumDefineType ItemDataColumn)
        {
            // Any value outside the three members gives an empty type name.
            switch (ItemDataColumn)
            {
                case enum_ColumDefineType.eDouble: return "System.Double";
                case enum_ColumDefineType.eInt32: return "System.Int32";
                case enum_ColumDefineType.eString: return "System.String";
                default: return "";
            }
        }
        /// <summary>
        /// 食種項目変数の初期化
        /// </summary>
        public void Initialize_ItemDataColumnArray_FoodKind()
        {
            // Dropping the shared table makes the next load rebuild it with these two columns
            // instead of an earlier layout.
            csvExportTable = null;
            // Two string columns, both written to the file. SetTypeAdjustFoodKind handles exactly
            // these two keys, and LoadExportFoodKindData writes them by position 0 and 1.
            ItemDataColumnArray = new ColumnDefine[2];
            ItemDataColumnArray[0] = new ColumnDefine("食種名", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[1] = new ColumnDefine("説明", enum_ColumDefineType.eString, true);
        }
        /// <summary>
        /// 献立項目変数の初期化
        /// </summary>
        /// <param name="OutMode"></param>
        /// <param name="wSet"></param>
        public void Initialize_ItemDataColumnArray_Menu(enum_OutputFileKind OutMode, OutputSettingKondate wSet)
        {
            // Clearing the table here lets LoadExportItemData build a fresh one from the new
            // layout when it adds its first row.
            csvExportTable = null;
            // Write position in the array. Each column added below advances it by one, so the
            // order of the statements is the column order.
            int iCount = 0;
            //３食用の項目追加    一食１、２食どちらも使うから両方に追加（１、２食のみの場合は不要な項目は出ない）
            if (wSet.pr_MenuKind == 3)             //合計153
            {
                // Each size equals the number of entries written below: 153 common columns, plus 6
                // meal columns for kind 2, plus 5 day columns on top of those for kind 1 (153 + 6
                // + 5 = 164). Any other pr_MenuKind keeps whatever array the field already holds,
                // and the 153 common writes need at least that many slots.
                ItemDataColumnArray = new ColumnDefine[153];
            }
            //２食用
            else if (wSet.pr_MenuKind == 2)                  //合計159
            {
                ItemDataColumnArray = new ColumnDefine[159];
            }
            //１食用
            else if (wSet.pr_MenuKind == 1) //１食用のとき　                    //合計164
            {
                ItemDataColumnArray = new ColumnDefine[164];
            }

            // Day-level columns exist only for kind 1. setDataToDataRow writes them whenever it
            // receives a one-day menu, so day data belongs only with this layout.
            if (wSet.pr_MenuKind == 1)
            {
                ItemDataColumnArray[iCount++] = new ColumnDefine("年月日1", enum_ColumDefineType.eString, true);
                ItemDataColumnArray[iCount++] = new ColumnDefine("食種1", enum_ColumDefineType.eString, true);
                ItemDataColumnArray[iCount++] = new ColumnDefine("一日献立名", enum_ColumDefineType.eString, true);
                ItemDataColumnArray[iCount++] = new ColumnDefine("廃棄率1", enum_ColumDefineType.eString, true);
                ItemDataColumnArray[iCount++] = new ColumnDefine("コメント1", enum_ColumDefineType.eString, true);
            }

            // Meal-level columns, for kinds 1 and 2. setDataToDataRow fills them from the meal
            // master whenever a meal data object is passed to it.
            if (wSet.pr_MenuKind == 1 || wSet.pr_MenuKind == 2)
            {
                ItemDataColumnArray[iCount++] = new ColumnDefine("年月日2", enum_ColumDefineType.eString, true);
                ItemDataColumnArray[iCount++] = new ColumnDefine("食種2", enum_ColumDefineType.eString, true);
                ItemDataColumnArray[iCount++] = new ColumnDefine("一食献立名", enum_ColumDefineType.eString, true);
                ItemDataColumnArray[iCount++] = new ColumnDefine("廃棄率2", enum_ColumDefineType.eString, true);
                ItemDataColumnArray[iCount++] = new ColumnDefine("画像2", enum_ColumDefineType.eString, true);
                ItemDataColumnArray[iCount++] = new ColumnDefine("コメント2", enum_ColumDefineType.eString, true);
            }
            // Item-level columns, common to every menu kind. 季節, 種類, 材料 and 調理 are filled from
            // four classification lookups in setDataToDataRow.
            ItemDataColumnArray[iCount++] = new ColumnDefine("一品献立名", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ふりがな1", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("廃棄率3", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("季節", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("種類", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("材料", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("調理", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("レシピ", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("画像3", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("コメント3", enum_ColumDefineType.eString, true);

            // Per-material columns start here. 食品番号 through 食品群名 are strings, and the quantities
            // and nutrients that follow are doubles.
            ItemDataColumnArray[iCount++] = new ColumnDefine("食品番号", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("食品名", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ふりがな2", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("成分表での名称", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("食品群番号", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("食品群名", enum_ColumDefineType.eString, true);
            // Three quantity columns: the raw amount, the amount grossed up for waste, and the raw
            // amount again for the no-waste case.
            ItemDataColumnArray[iCount++] = new ColumnDefine("使用量", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("廃棄率「有」使用量", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("廃棄率「無」使用量", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("廃棄率", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("エネルギー(kcal)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("エネルギー(kJ)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("水分(g)", enum_ColumDefineType.eDouble, true);
            // This column and たんぱく質(g) further down hold the same protein value. The header writer
            // also prints this one as たんぱく質(g).
            ItemDataColumnArray[iCount++] = new ColumnDefine("一品たんぱく質(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("脂質(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("炭水化物(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("灰分(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ナトリウム(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("カリウム(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("カルシウム(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("マグネシウム(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("リン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("鉄(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("亜鉛(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("銅(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("マンガン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("レチノール(μg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("カロテン(μg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("レチノール当量(μg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ビタミンD(μg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ビタミンE(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ビタミンK(μg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ビタミンB1(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ビタミンB2(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ナイアシン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ナイアシン当量(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ビタミンB6(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ビタミンB12(μg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("葉酸(μg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("パントテン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ビタミンC(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("飽和脂肪酸(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("一価不飽和脂肪酸(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("多価不飽和脂肪酸(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("コレステロール(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("水溶性食物繊維(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("不溶性食物繊維(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("食物繊維総量(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("食塩相当量(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("たんぱく質(g)", enum_ColumDefineType.eDouble, true);
            // Amino acid columns, filled from the amino-acid ingredient object. Three derived
            // totals follow them.
            ItemDataColumnArray[iCount++] = new ColumnDefine("イソロイシン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ロイシン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("リジン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("メチオニン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("シスチン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("フェニルアラニン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("チロシン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("スレオニン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("トリプトファン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("バリン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ヒスチジン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("アルギニン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("アラニン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("アスパラギン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("グルタミン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("グリシン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("プロリン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("セリン(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("分枝鎖アミノ酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("芳香族アミノ酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("含硫アミノ酸(mg)", enum_ColumDefineType.eDouble, true);
            // Fatty acid columns, filled from the fatty-acid ingredient object in the same order.
            ItemDataColumnArray[iCount++] = new ColumnDefine("酪酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ヘキサン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("オクタン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("デカン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("デセン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ラウリン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ミリスチン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ミリストレイン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ペンタデカン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("15:0ant(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ペンタデセン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("パルミチン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("16:0iso(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("パルミトレイン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ヘキサデカトリエン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ヘプタデカン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("17:0ant(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ヘプタデセン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ステアリン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("オレイン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("リノール酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("リノレン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("γ-リノレン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("オクタデカテトラエン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("アラキジン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("イコセン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("イコサジエン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("イコサトリエン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("イコサトリエン酸n3(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("イコサテトラエン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("アラキドン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("イコサペンタエン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ベヘン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ドコセン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ドコサジエン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ドコサペンタエン酸n-3(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ドコサペンタエン酸n-6(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ドコサヘキサエン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("リグノセリン酸(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("テトラコセン酸(mg)", enum_ColumDefineType.eDouble, true);
            // The n-3 and n-6 totals, then the ratios. setDataToDataRow receives all of these as
            // strings from GetVariousRate, and apart from SMP比 they land in double columns.
            ItemDataColumnArray[iCount++] = new ColumnDefine("ｎ-3(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("ｎ-6(mg)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("穀物エネルギー比", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("動たんぱく比", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("PFC比(P)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("PFC比(F)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("PFC比(C)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("SMP比", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("P/S比", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("n-6/n-3比", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("フィッシャー比", enum_ColumDefineType.eDouble, true);

            // Food-group weight columns. setDataToDataRow reads them from fixed slots of
            // foodGroupWeight, and slot 0 feeds the total in the last column.
            ItemDataColumnArray[iCount++] = new ColumnDefine("穀類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("いも及びでん粉類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("砂糖及び甘味類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("豆類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("種実類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("緑黄色野菜類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("その他の野菜類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("果実類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("きのこ類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("藻類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("魚介類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("肉類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("卵類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("乳類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("油脂類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("菓子類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("し好飲料類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("調味料及び香辛料類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("調理加工食品類(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("特殊栄養食品(g)", enum_ColumDefineType.eDouble, true);
            ItemDataColumnArray[iCount++] = new ColumnDefine("食品合計(g)", enum_ColumDefineType.eDouble, true);
        }

        /// <summary>
        /// 栄養分計算後のデータテーブルの行にデータをセットする
        /// </summary>
        /// <param name="dr">データテーブルの行</param>
        /// <param name="oneItemMenuMaster">一品献立マスタ情報</param>
        /// <param name="foodIngredient">食品マスタ情報</param>
        /// <param name="oneItemMenuMeterialMaster">献立原材料取得</param>
        /// <param name="foodGroupWeight">食品群集計用</param>
        /// <param name="foodIngredientTomato">食材情報トマト法</param>
        /// <param name="foodIngredientAmino">食材情報アミノ酸法</param>
        /// <param name="foodIngredientFatty">食材情報脂肪酸法</param>
        /// <param name="oneDayMenuData">一日献立データ情報</param>
        /// <param name="oneMealMenuData">一食献立データ情報</param>
        /// <param name="oneMealMenuMaster">一食献立マスタ情報</param>
        private void setDataToDataRow(string pGroupCode, ref System.Data.DataRow dr, OneItemMenuMaster oneItemMenuMaster, FoodIngredient foodIngredient, OneItemMenuMeterialMaster oneItemMenuMeterialMaster, Double[] foodGroupWeight, FoodIngredientTomato foodIngredientTomato, FoodIngredientAmino foodIngredientAmino, FoodIngredientFatty foodIngredientFatty, OneDayMenuData oneDayMenuData, OneMealMenuData oneMealMenuData, OneMealMenuMaster oneMealMenuMaster)
        {
            // Outputs of FoodIngredientTomatoManager.GetVariousRate, filled by ref. They start
            // empty, so any output the call leaves alone is written as an empty value.
            String grainEnergyRatio = "";
            String animalProteinRatio = "";
            String smpRatio = "";
            String extraRate1 = "";
            String extraRate2 = "";
            String extraRate3 = "";
            String extraRate4 = "";
            String pfcRatioP = "";
            String pfcRatioF = "";
            String pfcRatioC = "";
            String psRatio = "";
            String n6n3Ratio = "";
            String extraRate5 = "";
            String extraRate6 = "";
            // Filled by FoodIngredientAminoManager.GetVariousRate and written to フィッシャー比.
            Double fischerRatio = 0;

            // If the item master, the material or a nutrient object is missing, the row is left
            // untouched. The caller still adds that row, so it appears in the CSV with empty
            // cells. foodIngredient and the menu objects are not part of this test.
            if (oneItemMenuMaster == null || oneItemMenuMeterialMaster == null || oneItemMenuMeterialMaster == null || foodIngredientTomato == null || foodIngredientAmino == null || foodIngredientFatty == null)
            {
                return;
            }
            // The tomato call computes the ratios and the n-3/n-6 totals from the tomato and
            // fatty-acid objects. The amino call gives the Fischer ratio.
            FoodIngredientTomatoManager.GetVariousRate(foodIngredientTomato, foodIngredientFatty, ref grainEnergyRatio, ref animalProteinRatio, ref smpRatio, ref extraRate1, ref extraRate2, ref extraRate3, ref extraRate4, ref pfcRatioP, ref pfcRatioF, ref pfcRatioC, ref psRatio, ref n6n3Ratio, ref extraRate5, ref extraRate6);
            FoodIngredientAminoManager.GetVariousRate(foodIngredientAmino, ref fischerRatio);
            // Day columns are set only when a day menu is given, and they exist only in the
            // pr_MenuKind 1 layout. The DataRow indexer throws for a column the table lacks, so a
            // day menu must not reach a table of another layout.
            if (oneDayMenuData != null)
            {
                dr["年月日1"] = oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");
                // The slash in the date format is the culture's date separator. The food kind
                // lookup result is used directly, so its code has to exist in the master.
                dr["食種1"] = NutritionService.BLogic.FoodKindMasterManager.GetItem(pGroupCode, oneDayMenuData.FoodKindCode).FoodKindName;
                dr["一日献立名"] = oneDayMenuData.MenuName;
                // Flag 2 means no waste and is written as 無. Every other value, including 0, is
                // written as 有.
                if (oneDayMenuData.ScrappageFlag == 2)
                {
                    dr["廃棄率1"] = "無";
                }
                else
                {
                    dr["廃棄率1"] = "有";
                }
                dr["コメント1"] = oneDayMenuData.Remarks;
            }
            // The test is on the meal data, but every value written below comes from
            // oneMealMenuMaster. That master must therefore be set whenever oneMealMenuData is.
            if (oneMealMenuData != null)
            {
                //２食データセット
                dr["年月日2"] = oneMealMenuMaster.MenuDate.ToString("yyyy/MM/dd");
                dr["食種2"] = NutritionService.BLogic.FoodKindMasterManager.GetItem(pGroupCode, oneMealMenuMaster.FoodKindCode).FoodKindName;
                dr["一食献立名"] = oneMealMenuMaster.MenuName;
                if (oneMealMenuMaster.ScrappageFlag == 2)
                {
                    dr["廃棄率2"] = "無";
                }
                else
                {
                    dr["廃棄率2"] = "有";
                }
                dr["画像2"] = oneMealMenuMaster.ImageFilePath;
                dr["コメント2"] = oneMealMenuMaster.Remarks;
            }
            dr["一品献立名"] = oneItemMenuMaster.Name;
            dr["ふりがな1"] = oneItemMenuMaster.Furigana;
            // Same rule as the day and meal flags: 2 gives 無, anything else gives 有.
            if (oneItemMenuMaster.ScrapFlag == 2)
            {
                dr["廃棄率3"] = "無";
            }
            else
            {
                dr["廃棄率3"] = "有";
            }
            // Each classification ID is resolved with a different second argument (2, 1, 4, 3), so
            // the four columns are not filled in ID order. Swapping an argument would put a name
            // under the wrong column.
            dr["季節"] = ItemClassificationManager.GetName(oneItemMenuMaster.ItemClassificationID1, 2);
            dr["調理"] = ItemClassificationManager.GetName(oneItemMenuMaster.ItemClassificationID2, 1);
            dr["材料"] = ItemClassificationManager.GetName(oneItemMenuMaster.ItemClassificationID3, 4);
            dr["種類"] = ItemClassificationManager.GetName(oneItemMenuMaster.ItemClassificationID4, 3);

            // None of the layouts built in this class defines 下処理. The write therefore happens
            // only for a table that has such a column; without the test the indexer would throw.
            if (dr.Table.Columns.Contains("下処理"))
            {
                dr["下処理"] = oneItemMenuMaster.Pretreatment;
            }
            dr["レシピ"] = oneItemMenuMaster.Recipe;
            dr["画像3"] = oneItemMenuMaster.ImageFileName;
            dr["コメント3"] = oneItemMenuMaster.Remarks;

            FoodIngredientTomatoManager.GetVariousRate(foodIngredientTomato, foodIngredientFatty, ref grainEnergyRatio, ref animalProteinRatio, ref smpRatio, ref extraRate1, ref extraRate2, ref extraRate3, ref extraRate4, ref pfcRatioP, ref pfcRatioF, ref pfcRatioC, ref psRatio, ref n6n3Ratio, ref extraRate5, ref extraRate6);
            FoodIngredientAminoManager.GetVariousRate(foodIngredientAmino, ref fischerRatio);
            // 食品情報　食品情報は求める値をセッティングして利用する  呼出し側で調整
            dr["食品番号"] = foodIngredient.FoodNumber;
            // Food number, name and group come from foodIngredient. The caller may pass a blank
            // object that holds only the food number, in which case the name columns stay at
            // whatever the blank object has.
            dr["食品名"] = foodIngredient.FoodName;
            dr["ふりがな2"] = foodIngredient.Furigana;
            dr["成分表での名称"] = foodIngredient.IngradientName;
            // The group number is the first two characters of the food number, so 06010 gives 06
            // and a group lookup for 6. The food number needs at least two characters, and those
            // two must parse as an integer.
            dr["食品群番号"] = foodIngredient.FoodNumber.Substring(0, 2);
            dr["食品群名"] = NutritionService.BLogic.FoodGroupManager.GetItem(Convert.ToInt32(foodIngredient.FoodNumber.Substring(0, 2))).FoodGroupName;
            // 献立原材料用情報
            dr["使用量"] = oneItemMenuMeterialMaster.QuantityConsumed;
            // Worked example: a QuantityConsumed of 40 with a ScrapageRate of 20 gives 40 * 100 /
            // (100 - 20) = 50. This is the amount including waste, while the "無" column repeats the
            // bare quantity. A rate of 0 makes both columns equal.
            dr["廃棄率「有」使用量"] = oneItemMenuMeterialMaster.QuantityConsumed * 100 / (100 - foodIngredient.ScrapageRate);
            // Without waste, the quantity is written unchanged.
            dr["廃棄率「無」使用量"] = oneItemMenuMeterialMaster.QuantityConsumed;

            // The stored waste rate is written as is, as a percentage, which is how the gross-up
            // above uses it.
            dr["廃棄率"] = foodIngredient.ScrapageRate;
            // トマト法処理
            dr["エネルギー(kcal)"] = foodIngredientTomato.Calorie;
            // Like the kcal value above, each nutrient is copied straight from the tomato object.
            // The caller has already passed that object through
            // FoodIngredientTomatoManager.GetItem with the material's quantity.
            dr["エネルギー(kJ)"] = foodIngredientTomato.CaloriekJ;
            dr["水分(g)"] = foodIngredientTomato.Moisture;
            dr["一品たんぱく質(g)"] = foodIngredientTomato.Protein;
            dr["脂質(g)"] = foodIngredientTomato.Fat;
            dr["炭水化物(g)"] = foodIngredientTomato.Carbohydrate;
            dr["灰分(g)"] = foodIngredientTomato.Ash;
            dr["ナトリウム(mg)"] = foodIngredientTomato.Sodium;
            dr["カリウム(mg)"] = foodIngredientTomato.Potassium;
            dr["カルシウム(mg)"] = foodIngredientTomato.Calcium;
            dr["マグネシウム(mg)"] = foodIngredientTomato.Magnesium;
            dr["リン(mg)"] = foodIngredientTomato.Phosphorus;
            dr["鉄(mg)"] = foodIngredientTomato.Iron;
            dr["亜鉛(mg)"] = foodIngredientTomato.Zinc;
            dr["銅(mg)"] = foodIngredientTomato.Copper;
            dr["マンガン(mg)"] = foodIngredientTomato.Manganese;
            dr["レチノール(μg)"] = foodIngredientTomato.Retinol;
            dr["カロテン(μg)"] = foodIngredientTomato.Carotin;
            dr["レチノール当量(μg)"] = foodIngredientTomato.RetinolEquivalance;
            dr["ビタミンD(μg)"] = foodIngredientTomato.VitaminD;
            dr["ビタミンE(mg)"] = foodIngredientTomato.VitaminE;
            dr["ビタミンK(μg)"] = foodIngredientTomato.VitaminK;
            dr["ビタミンB1(mg)"] = foodIngredientTomato.VitaminB1;
            dr["ビタミンB2(mg)"] = foodIngredientTomato.VitaminB2;
            dr["ナイアシン(mg)"] = foodIngredientTomato.Niacin;
            dr["ナイアシン当量(mg)"] = foodIngredientTomato.NiacinEquivalent;
            dr["ビタミンB6(mg)"] = foodIngredientTomato.VitaminB6;
            dr["ビタミンB12(μg)"] = foodIngredientTomato.VitaminB12;
            dr["葉酸(μg)"] = foodIngredientTomato.FolicAcid;
            dr["パントテン酸(mg)"] = foodIngredientTomato.PantothenicAcid;
            dr["ビタミンC(mg)"] = foodIngredientTomato.VitaminC;
            dr["飽和脂肪酸(g)"] = foodIngredientTomato.FattyAcidSaturation;
            // Mono- and polyunsaturated totals come from the fatty-acid object. Saturated fat, one
            // line above, comes from the tomato object.
            dr["一価不飽和脂肪酸(g)"] = foodIngredientFatty.FattyAcidMonobalency;
            dr["多価不飽和脂肪酸(g)"] = foodIngredientFatty.FattyAcidPolyvalence;
            dr["コレステロール(mg)"] = foodIngredientTomato.Cholestrol;
            dr["水溶性食物繊維(g)"] = foodIngredientTomato.Suiyousei;
            dr["不溶性食物繊維(g)"] = foodIngredientTomato.DietaryFiberInsolubility;
            dr["食物繊維総量(g)"] = foodIngredientTomato.DietaryFiberGross;
            dr["食塩相当量(g)"] = foodIngredientTomato.SaltSuitableQuantity;
            // Second copy of the tomato protein value, which is already written to 一品たんぱく質(g).
            dr["たんぱく質(g)"] = foodIngredientTomato.Protein;

            // アミノ酸法処理
            dr["イソロイシン(mg)"] = foodIngredientAmino.Isoleucine;
            dr["ロイシン(mg)"] = foodIngredientAmino.Leucine;
            dr["リジン(mg)"] = foodIngredientAmino.Lysine;
            dr["メチオニン(mg)"] = foodIngredientAmino.Methionine;
            dr["シスチン(mg)"] = foodIngredientAmino.Cysteine;
            dr["フェニルアラニン(mg)"] = foodIngredientAmino.Phenylalanine;
            dr["チロシン(mg)"] = foodIngredientAmino.Thyrosin;
            dr["スレオニン(mg)"] = foodIngredientAmino.Threonine;
            dr["トリプトファン(mg)"] = foodIngredientAmino.Triptophan;
            dr["バリン(mg)"] = foodIngredientAmino.Valine;
            dr["ヒスチジン(mg)"] = foodIngredientAmino.Histidine;
            dr["アルギニン(mg)"] = foodIngredientAmino.Arginine;
            dr["アラニン(mg)"] = foodIngredientAmino.Alanine;
            dr["アスパラギン酸(mg)"] = foodIngredientAmino.AsparticAcid;
            dr["グルタミン酸(mg)"] = foodIngredientAmino.GlutamicAcid;
            dr["グリシン(mg)"] = foodIngredientAmino.Glycine;
            dr["プロリン(mg)"] = foodIngredientAmino.Proline;
            dr["セリン(mg)"] = foodIngredientAmino.Ceric;

            // アミノ酸法用の指標化合物
            dr["分枝鎖アミノ酸(mg)"] = foodIngredientAmino.Leucine + foodIngredientAmino.Isoleucine + foodIngredientAmino.Valine;
            // The branched-chain total just above is summed here from three amino values; for
            // example leucine 100 + isoleucine 60 + valine 70 gives 230. The aromatic and sulfur
            // totals are read ready-made from the object.
            dr["芳香族アミノ酸(mg)"] = foodIngredientAmino.AromaticAminoAcidTotal;
            dr["含硫アミノ酸(mg)"] = foodIngredientAmino.SulfurAminoAcidTotal;

            // 脂肪酸法処理
            dr["酪酸(mg)"] = foodIngredientFatty.ButyricAcid;
            // Like butyric acid above, each fatty acid is copied from the fatty-acid object the
            // caller prepared with the material's quantity.
            dr["ヘキサン酸(mg)"] = foodIngredientFatty.HexanoicAcid;
            dr["オクタン酸(mg)"] = foodIngredientFatty.OctanoicAcid;
            dr["デカン酸(mg)"] = foodIngredientFatty.DecanoicAcid;
            dr["デセン酸(mg)"] = foodIngredientFatty.DecenoicAcid;
            dr["ラウリン酸(mg)"] = foodIngredientFatty.LauricAcid;
            dr["ミリスチン酸(mg)"] = foodIngredientFatty.MyristicAcid;
            dr["ミリストレイン酸(mg)"] = foodIngredientFatty.MyristoleicAcid;
            dr["ペンタデカン酸(mg)"] = foodIngredientFatty.PentaDecanoicAcid;
            dr["15:0ant(mg)"] = foodIngredientFatty.Ant150;
            dr["ペンタデセン酸(mg)"] = foodIngredientFatty.PentaDecenoicAcid;
            dr["パルミチン酸(mg)"] = foodIngredientFatty.PalmiticAcid;
            dr["16:0iso(mg)"] = foodIngredientFatty.Iso160;
            dr["パルミトレイン酸(mg)"] = foodIngredientFatty.PalmetoleicAcid;
            dr["ヘキサデカトリエン酸(mg)"] = foodIngredientFatty.Hexadecatrienoicacid;
            dr["ヘプタデカン酸(mg)"] = foodIngredientFatty.HeptadecanoicAcid;
            dr["17:0ant(mg)"] = foodIngredientFatty.Ant170;
            dr["ヘプタデセン酸(mg)"] = foodIngredientFatty.HeptadecenoicAcid;
            dr["ステアリン酸(mg)"] = foodIngredientFatty.StearicAcid;
            dr["オレイン酸(mg)"] = foodIngredientFatty.OleicAcid;
            dr["リノール酸(mg)"] = foodIngredientFatty.LinoleicAcid;
            dr["リノレン酸(mg)"] = foodIngredientFatty.Linolenicacid;
            dr["γ-リノレン酸(mg)"] = foodIngredientFatty.ylinolenicAcid;
            dr["オクタデカテトラエン酸(mg)"] = foodIngredientFatty.OctadecatetraenoicAcid;
            dr["アラキジン酸(mg)"] = foodIngredientFatty.ArachicAcid;
            dr["イコセン酸(mg)"] = foodIngredientFatty.IcosenoicAcid;
            dr["イコサジエン酸(mg)"] = foodIngredientFatty.IcosadienoicAcid;
            dr["イコサトリエン酸(mg)"] = foodIngredientFatty.IcosatrienoicAcidn6;
            dr["イコサトリエン酸n3(mg)"] = foodIngredientFatty.IcosatrienoicAcidn3;
            dr["イコサテトラエン酸(mg)"] = foodIngredientFatty.IcosatetraenoicAcid;
            dr["アラキドン酸(mg)"] = foodIngredientFatty.ArachidonicAcid;
            dr["イコサペンタエン酸(mg)"] = foodIngredientFatty.IcosapentaenoicAcid;
            dr["ベヘン酸(mg)"] = foodIngredientFatty.BehenicAcid;
            dr["ドコセン酸(mg)"] = foodIngredientFatty.DocosenoicAcid;
            dr["ドコサジエン酸(mg)"] = foodIngredientFatty.DocosadienoicAcid;
            dr["ドコサペンタエン酸n-3(mg)"] = foodIngredientFatty.DocosapentaenoicAcidn3;
            dr["ドコサペンタエン酸n-6(mg)"] = foodIngredientFatty.DocosapentaenoicAcidn6;
            dr["ドコサヘキサエン酸(mg)"] = foodIngredientFatty.DocosahexaenoicAcid;
            dr["リグノセリン酸(mg)"] = foodIngredientFatty.LignocericAcid;
            dr["テトラコセン酸(mg)"] = foodIngredientFatty.TetracosenoicAcid;

            // 脂肪酸法用の指標化合物: the n-3 and n-6 series totals GetVariousRate gave above
            dr["ｎ-3(mg)"] = extraRate6;
            dr["ｎ-6(mg)"] = extraRate5;

            // 各種、比率計算
            dr["穀物エネルギー比"] = grainEnergyRatio;
            dr["動たんぱく比"] = animalProteinRatio;
            // SMP比 is the only string column among these ratios. The others are double columns, so
            // the DataTable converts their text to double when it is assigned.
            dr["PFC比(P)"] = pfcRatioP;
            dr["PFC比(F)"] = pfcRatioF;
            dr["PFC比(C)"] = pfcRatioC;
            dr["SMP比"] = smpRatio;
            dr["P/S比"] = psRatio;
            dr["n-6/n-3比"] = n6n3Ratio;

            // 指標
            dr["フィッシャー比"] = fischerRatio;

            // 食品群単位の使用量の 集計
            dr["穀類(g)"] = foodGroupWeight[1];
            dr["いも及びでん粉類(g)"] = foodGroupWeight[2];
            dr["砂糖及び甘味類(g)"] = foodGroupWeight[3];
            dr["豆類(g)"] = foodGroupWeight[4];
            dr["種実類(g)"] = foodGroupWeight[5];
            dr["緑黄色野菜類(g)"] = foodGroupWeight[6];
            // This column reads slot 30 instead of the next number in sequence. The array has 31
            // slots, so the index is in range.
            dr["その他の野菜類(g)"] = foodGroupWeight[30];
            dr["果実類(g)"] = foodGroupWeight[7];
            dr["きのこ類(g)"] = foodGroupWeight[8];
            dr["藻類(g)"] = foodGroupWeight[9];
            dr["魚介類(g)"] = foodGroupWeight[10];
            dr["肉類(g)"] = foodGroupWeight[11];
            dr["卵類(g)"] = foodGroupWeight[12];
            dr["乳類(g)"] = foodGroupWeight[13];
            dr["油脂類(g)"] = foodGroupWeight[14];
            dr["菓子類(g)"] = foodGroupWeight[15];
            dr["し好飲料類(g)"] = foodGroupWeight[16];
            dr["調味料及び香辛料類(g)"] = foodGroupWeight[17];
            dr["調理加工食品類(g)"] = foodGroupWeight[18];
            dr["特殊栄養食品(g)"] = foodGroupWeight[19];
            // Slot 0 holds the total, which the caller sets to the material's quantity.
            dr["食品合計(g)"] = foodGroupWeight[0];
        }

        /// <summary>
        /// 保存対象のファイル名を取得する
        /// </summary>
        /// <returns></returns>
        static private string GetCSVExportFile()
        {
            string FileName;
            // A modal save dialog asks for the target path. The title, filter and blank start
            // values are set before it opens.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "一日 ファイル出力";
            saveFileDialog1.Filter = "カンマ区切り(CSV)ファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*";
            saveFileDialog1.FilterIndex = 0;

            saveFileDialog1.FileName = "";
            saveFileDialog1.InitialDirectory = "";

            // The dialog's return value is not read. A cancelled dialog leaves FileName empty, and
            // the test below relies on that.
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            {
                // An empty string tells the caller that no file was chosen.
                return "";
            }
            FileName = saveFileDialog1.FileName;

            saveFileDialog1.Dispose();
            return FileName;

        }

        /// <summary>
        /// 食種データを出力用テーブルに読み込む
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rFoodKindCode">出力対象の食種コード</param>
        /// <param name="rFoodKindID"></param>
        public void LoadExportFoodKindData(string pGroupCode, int rFoodKindCode, int rFoodKindID)
        {
            // The table is rebuilt from whatever layout the array holds, and any earlier rows are
            // discarded. The two writes below assume the food-kind layout, whose first two columns
            // are 食種名 and 説明.
            csvExportTable = new System.Data.DataTable();
            for (int iI = 0; iI < ItemDataColumnArray.Length; iI++)
            {
                csvExportTable.Columns.Add(ItemDataColumnArray[iI].ColumnName, Type.GetType(ConvertToTypeName(ItemDataColumnArray[iI].ColumnType)));
            }
            // The whole list is scanned instead of looked up by key. Every master with a matching
            // code adds a row, so duplicates give several rows, and no match leaves only the
            // header to write.
            List<FoodKindMaster> foodKindMasterList = NutritionService.BLogic.FoodKindMasterManager.GetList();

            foreach (FoodKindMaster foodKindMaster in foodKindMasterList)
            {
                if (foodKindMaster.FoodKindCode == rFoodKindCode)
                {
                    System.Data.DataRow dr = csvExportTable.NewRow();

                    dr[ItemDataColumnArray[0].ColumnName] = foodKindMaster.FoodKindName;
                    dr[ItemDataColumnArray[1].ColumnName] = foodKindMaster.Explanation;
                    csvExportTable.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// 一日献立データを出力用テーブルに読み込む
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="DayMenuID">一日献立ID</param>
        public void LoadExportDayData(string pGroupCode, int DayMenuID, enum_OutputFileKind rOutputKind, OneMealMenuMaster oneMealMenuMaster, OneMealMenuData oneMealMenuData, OneDayMenuData oneDayMenuData)
        {
            // The day menu is reloaded by ID and replaces the object passed in. This lookup uses
            // the group from DBService, while the meal list below uses pGroupCode.
            oneDayMenuData = OneDayMenuDataManager.GetItem(DBService.GetGroupId(), DayMenuID);
            List<OneMealMenuData> oneMealMenuDataList = OneMealMenuDataManager.GetList(pGroupCode, oneDayMenuData);

            foreach (OneMealMenuData oneMealMenu in oneMealMenuDataList)
            {
                // Each meal's master is fetched here, but LoadExportMealData replaces that
                // argument with its own lookup by the same ID. The meal data object is passed on,
                // and it makes the meal columns appear in every row of that meal.
                OneMealMenuMaster oneMealMenuMasterTemp = OneMealMenuMasterManager.GetItem(pGroupCode, oneMealMenu.MealMenuMasterID);

                this.LoadExportMealData(pGroupCode, oneMealMenu.MealMenuMasterID, rOutputKind, oneMealMenuMasterTemp, oneMealMenu, oneDayMenuData);
            }
        }

        /// <summary>
        /// 一食献立データを出力用テーブルに読み込む
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="MealMenuMasterID">一食献立マスタID</param>
        public void LoadExportMealData(string pGroupCode, int MealMenuMasterID, enum_OutputFileKind rOutputKind, OneMealMenuMaster oneMealMenuMaster, OneMealMenuData oneMealMenuData, OneDayMenuData oneDayMenuData)
        {
            // The master argument is replaced by a lookup of MealMenuMasterID, so only the ID
            // matters. The meal data and day data are passed on unchanged and end up in each row.
            oneMealMenuMaster = OneMealMenuMasterManager.GetItem(pGroupCode, MealMenuMasterID);

            List<OneItemMenuData> oneItemMenuDataList = OneItemMenuDataManager.GetList(pGroupCode, oneMealMenuMaster);

            // Each item of the meal adds its material rows to the shared table, in list order.
            foreach (OneItemMenuData oneItemMenuData in oneItemMenuDataList)
            {
                this.LoadExportItemData(pGroupCode, oneItemMenuData.OneItemMenuMasterID, rOutputKind, oneMealMenuMaster, oneMealMenuData, oneDayMenuData);
            }
        }

        /// <summary>
        /// 一品献立データを出力用テーブルに読み込む
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="OneItemMenuId">一品献立ID</param>
        public void LoadExportItemData(string pGroupCode, int OneItemMenuId, enum_OutputFileKind rOutputKind, OneMealMenuMaster oneMealMenuMaster, OneMealMenuData oneMealMenuData, OneDayMenuData oneDayMenuData)
        {
            // The table is built lazily, on the first item after an Initialize call. Rows from
            // several items, meals and days therefore collect in one table.
            if (csvExportTable == null)
            {
                csvExportTable = new System.Data.DataTable();
                for (int iI = 0; iI < ItemDataColumnArray.Length; iI++)
                {
                    csvExportTable.Columns.Add(ItemDataColumnArray[iI].ColumnName, Type.GetType(ConvertToTypeName(ItemDataColumnArray[iI].ColumnType)));
                }
            }

            // The item master is looked up with the instance's GroupCode. A missing master adds no
            // rows at all.
            OneItemMenuMaster oneItemMenuMaster = OneItemMenuMasterManager.GetItem(GroupCode, OneItemMenuId);
            if (oneItemMenuMaster == null)
            {
                return;
            }

            // This array is replaced for every material below.
            double[] foodGroupWeight = new Double[31];

            // The material list is fetched once with pGroupCode for this null test, and again with
            // GroupCode for the loop. If the first call returns null, no rows are added.
            if (OneItemMenuMeterialMasterManager.GetListDetail(pGroupCode, oneItemMenuMaster.OneItemMasterID) != null)
            {
                foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in OneItemMenuMeterialMasterManager.GetListDetail(GroupCode, oneItemMenuMaster.OneItemMasterID))
                {
                    // Fresh nutrient objects for each material, so values never carry over from
                    // the previous material.
                    FoodIngredientTomato foodIngredientTomato = new FoodIngredientTomato();
                    FoodIngredientFatty foodIngredientFatty = new FoodIngredientFatty();
                    FoodIngredientAmino foodIngredientAmino = new FoodIngredientAmino();
                    FoodIngredientCar foodIngredientCar = new FoodIngredientCar();

                    // The four objects are filled by ref from the food number. Each manager's
                    // GetItem then takes one of them with QuantityConsumed, and its return value
                    // replaces the object.
                    FoodIngredientManager.GetItems(oneItemMenuMeterialMaster.FoodNumber, ref foodIngredientTomato, ref foodIngredientFatty, ref foodIngredientAmino, ref foodIngredientCar);

                    foodIngredientTomato = FoodIngredientTomatoManager.GetItem(foodIngredientTomato, oneItemMenuMeterialMaster.QuantityConsumed);
                    foodIngredientAmino = FoodIngredientAminoManager.GetItem(foodIngredientAmino, oneItemMenuMeterialMaster.QuantityConsumed);
                    foodIngredientFatty = FoodIngredientFattyManager.GetItem(foodIngredientFatty, oneItemMenuMeterialMaster.QuantityConsumed);
                    foodIngredientCar = FoodIngredientCarManager.GetItem(foodIngredientCar, oneItemMenuMeterialMaster.QuantityConsumed);

                    //食品マスタ情報
                    FoodIngredient foodIngredient = FoodIngredientManager.GetItem(oneItemMenuMeterialMaster.FoodNumber);
                    // An unknown food number still gets a row: a blank master that carries only
                    // the food number, so the number-based columns can still be filled.
                    if (foodIngredient == null)
                    {
                        foodIngredient = new FoodIngredient();
                        foodIngredient.FoodNumber = oneItemMenuMeterialMaster.FoodNumber;
                    }
                    // Group IDs above 20 are capped at 20, which no group column reads.
                    if (foodIngredient.FoodGroupID > 20)
                    {
                        foodIngredient.FoodGroupID = 20;
                    }
                    // A new zeroed array for each material means a row carries only its own
                    // material's quantity, in its group slot and the total slot; it is not a
                    // running sum. For example, 30 g of a group-6 food gives 30 under 緑黄色野菜類 and
                    // 食品合計, and 0 elsewhere.
                    foodGroupWeight = new double[31];
                    // For a blank FoodIngredient, the ID is whatever the default constructor leaves.
                    foodGroupWeight[foodIngredient.FoodGroupID] = oneItemMenuMeterialMaster.QuantityConsumed;
                    foodGroupWeight[0] = oneItemMenuMeterialMaster.QuantityConsumed;      // 食品合計
                    // The row is filled by setDataToDataRow and added to the table even if that
                    // method returns early.
                    System.Data.DataRow dr = csvExportTable.NewRow();
                    this.setDataToDataRow(pGroupCode, ref dr, oneItemMenuMaster, foodIngredient, oneItemMenuMeterialMaster, foodGroupWeight, foodIngredientTomato, foodIngredientAmino, foodIngredientFatty, oneDayMenuData, oneMealMenuData, oneMealMenuMaster);
                    csvExportTable.Rows.Add(dr);


                }
            }
        }

        /// <summary>
        /// CSVファイルを出力する
        /// </summary>
        /// <returns></returns>
        public bool CSVExportItem(string fileName, enum_OutputFileKind rOutKind)
        {
            // Writes a header line and then every row of csvExportTable to fileName, replacing any
            // file already there. The return value is always true once writing finishes.
            string FILENAME = fileName;
            string outPut = "";
            // An existing file is deleted first. FileMode.Create below would also truncate it.
            if (System.IO.File.Exists(FILENAME))
            {
                System.IO.File.Delete(FILENAME);
            }
            // Writes with the platform's default encoding and a 60000-character buffer. Lines end
            // with a bare \n.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(new System.IO.FileStream(FILENAME, System.IO.FileMode.Create, System.IO.FileAccess.Write), Encoding.Default, 60000);

            outPut = "";
            // The header has one quoted name for each column whose FileOut is set, in array order.
            // Names that share a base across menu levels collapse to that base, so 年月日1 and 年月日2
            // both print as 年月日, and 画像2 prints as 画像.
            for (int i = 0; i < ItemDataColumnArray.Length; i++)
            {

                if (ItemDataColumnArray[i].FileOut == true)
                {
                    // Matching is by substring, so any name containing 年月日 or 食種 collapses. That
                    // includes 食種名 from the food-kind layout, which prints as 食種.
                    if (ItemDataColumnArray[i].ColumnName.IndexOf("年月日") >= 0)       //年月日を入力すると３項目該当するため「年月日」と出力
                    {
                        outPut = outPut + "\"年月日" + "\"";
                    }
                    else if (ItemDataColumnArray[i].ColumnName.IndexOf("食種") >= 0)
                    {
                        outPut = outPut + "\"食種" + "\"";
                    }
                    else if (ItemDataColumnArray[i].ColumnName.IndexOf("廃棄率") >= 0 && ItemDataColumnArray[i].ColumnName.Length == 4)
                    {
                        outPut = outPut + "\"廃棄率" + "\"";
                    }
                    else if (ItemDataColumnArray[i].ColumnName.IndexOf("画像") >= 0)
                    {
                        outPut = outPut + "\"画像" + "\"";
                    }
                    else if (ItemDataColumnArray[i].ColumnName.IndexOf("コメント") >= 0)
                    {
                        outPut = outPut + "\"コメント" + "\"";
                    }
                    else if (ItemDataColumnArray[i].ColumnName.IndexOf("ふりがな") >= 0)
                    {
                        outPut = outPut + "\"ふりがな" + "\"";
                    }
                    else if (ItemDataColumnArray[i].ColumnName == "一品たんぱく質(g)")
                    {
                        outPut = outPut + "\"たんぱく質(g)" + "\"";
                    }
                    else
                    {
                        outPut = outPut + "\"" + ItemDataColumnArray[i].ColumnName + "\"";
                    }
                    // Every written column is followed by a comma, and the last one is removed
                    // after the loop.
                    outPut += ",";
                }
            }
            // Drops the trailing comma. This needs at least one column with FileOut set; otherwise
            // the string is empty.
            outPut = outPut.Substring(0, outPut.Length - 1);
            sw.Write(outPut + "\n");

            // Rows are written in table order, one line each, and the writer is flushed after
            // every line.
            foreach (DataRow dr in csvExportTable.Rows)
            {
                outPut = "";
                // Cell i is matched to layout entry i, so the table must have been built from the
                // current array. Calling an Initialize method between loading and writing would
                // break that match.
                for (int i = 0; i < dr.ItemArray.Length; i++)
                {
                    if (ItemDataColumnArray[i].FileOut == true)
                    {
                        string temp = dr[i].ToString();
                        // Only string values are quoted. Numbers print through their default
                        // ToString under the current culture. An unset cell holds DBNull, whose
                        // text is empty, so it is written unquoted as nothing.
                        if (dr[i].GetType().Name == "String")
                        {

                            outPut = outPut + "\"" + (temp) + "\"";
                        }
                        else
                        {
                            outPut = outPut + ((temp == null) ? "" : (temp));
                        }
                        outPut += ",";
                    }
                }
                outPut = outPut.Substring(0, outPut.Length - 1);
                outPut += "\n";
                sw.Write(outPut);
                sw.Flush();
                outPut = String.Empty;
            }

            // Closing the writer flushes the rest of the buffer and closes the file stream under
            // it.
            sw.Close();
            sw.Dispose();

            return true;

        }


        /// <summary>
        /// Food-kind counterpart of SetTypeAdjust. All three outputs are reset first. Only 食種名 and
        /// 説明 copy the value into StrValue, and any other key leaves the outputs empty and zero.
        /// </summary>
        public void SetTypeAdjustFoodKind(string Key, string rValue, ref string StrValue, ref int IntValue, ref double DblValue)
        {
            StrValue = "";
            IntValue = 0;
            DblValue = 0;
            try
            {
                switch (Key)
                {
                    case "食種名": StrValue = rValue; break;
                    case "説明": StrValue = rValue; break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks up the key in the current layout and converts rValue, by that column's type, into
        /// exactly one of the three outputs. The other two outputs keep their reset values.
        /// </summary>
        public void SetTypeAdjust(string Key, string rValue, ref string StrValue, ref int IntValue, ref double DblValue)
        {
            StrValue = "";
            IntValue = 0;
            DblValue = 0;
            Int32 iParam = 0;
            Double dParam = 0;
            // The first column with an equal name wins. A key that is not in the layout leaves all
            // outputs at their reset values.
            for (int iI = 0; iI < ItemDataColumnArray.Length; iI++)
            {
                if (Key == ItemDataColumnArray[iI].ColumnName)
                {
                    switch (ItemDataColumnArray[iI].ColumnType)
                    {
                        case enum_ColumDefineType.eDouble:
                            // Text that does not parse gives 0: "12.5" for 使用量 gives 12.5, while
                            // "abc" gives 0. Both the test and the conversion use the current
                            // culture.
                            if (Double.TryParse(rValue, out dParam) == true)
                            {
                                DblValue = Convert.ToDouble(rValue);
                            }
                            else
                            {
                                DblValue = 0;
                            }

                            break;
                        case enum_ColumDefineType.eInt32:
                            // Same rule for integers, although none of the layouts built in this
                            // class uses eInt32.
                            if (int.TryParse(rValue, out iParam) == true)
                            {
                                IntValue = Convert.ToInt32(rValue);
                            }
                            else
                            {
                                IntValue = 0;
                            }
                            break;
                        // Strings pass through unchanged, including empty ones.
                        case enum_ColumDefineType.eString: StrValue = rValue; break;
                    }
                    // Returns after the first match, so later columns are never examined.
                    return;
                }
            }
        }
    }
}
