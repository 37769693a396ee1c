/*
 * Builds the column layout of each CSV export as ColumnDefine entries (name, value type, and
 * whether the column is written) and stores it in ItemDataColumnArray. The food-kind and
 * standard-unit layouts are fixed, with every column written. The menu layout is assembled in row
 * order from day, meal and item information, optional nutrient totals per level, and food columns.
 * Each column's write flag comes from the settings checkbox whose id is paired with it. Every
 * Initialize method also clears the static csvExportTable, so a layout change drops any table held
 * from the earlier one.
 */
using System.Collections.Generic;
using System.Data;

namespace NutritionCSV
{
    public partial class FileOutputService
    {
        /// <summary>
        /// Static, so one table is shared by every instance of this class; each Initialize method
        /// sets it to null before replacing the column layout.
        /// </summary>
        private static DataTable csvExportTable;

        #region 列定義

        #region 取得メソッド
        /// <summary>
        /// Maps a column type to a fully qualified .NET type name, e.g. eDouble gives
        /// "System.Double". Any enum value without a case falls to the default and yields an empty
        /// string.
        /// </summary>
        private string ConvertToTypeName(enum_ColumDefineType ItemDataColumn)
        {
            // Only the three listed types have a name; adding a new enum member needs a new case
            // here or it maps to "".
            switch (ItemDataColumn)
            {
                case enum_ColumDefineType.eDouble:
                    return "System.Double";
                case enum_ColumDefineType.eInt32:
                    return "System.Int32";
                case enum_ColumDefineType.eString:
                    return "System.String";
                default:
                    return "";
            }
        }
        #endregion

        #region インスタンス化メソッド
        public void Initialize_ItemDataColumnArray_FoodKind()
        {
            // Cleared first so the shared table is not kept alongside the two-column layout built
            // below.
            csvExportTable = null;

            // Replaces the whole array; the third argument true marks each column as written, with
            // no checkbox involved.
            ItemDataColumnArray = new ColumnDefine[2];
            ItemDataColumnArray[0] = new ColumnDefine("食種名", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[1] = new ColumnDefine("説明", enum_ColumDefineType.eString, true);
        }

        public void Initialize_ItemDataColumnArray_FoodStandardUnit()
        {
            // Same reset as the food-kind layout; the previous table is dropped before the four
            // columns are set.
            csvExportTable = null;

            ItemDataColumnArray = new ColumnDefine[4];
            ItemDataColumnArray[0] = new ColumnDefine("食品番号", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[1] = new ColumnDefine("目安単位１", enum_ColumDefineType.eString, true);
            ItemDataColumnArray[2] = new ColumnDefine("目安単位２", enum_ColumDefineType.eString, true);
            // The only numeric column of this layout; the other three are text.
            ItemDataColumnArray[3] = new ColumnDefine("目安分量(g)", enum_ColumDefineType.eDouble, true);
        }
        
        #endregion

        #region 献立・成分ファイルの列
        /// <summary>
        /// 各種成分: the nutrient columns in file order, each written when the box of the same
        /// index in SeibunCheckIds is checked.
        /// </summary>
        private static readonly string[] SeibunColumns = {
            "エネルギー(kcal)", "エネルギー(kJ)", "水分(g)", "たんぱく質(g)", "アミノ酸組成たんぱく(g)", "脂質(g)",
            "ﾄﾘｱｼﾙｸﾞﾘｾﾛｰﾙ当量(g)", "炭水化物(g)", "灰分(g)", "ナトリウム(mg)", "カリウム(mg)", "カルシウム(mg)",
            "マグネシウム(mg)", "リン(mg)", "鉄(mg)", "亜鉛(mg)", "銅(mg)", "マンガン(mg)",
            "ヨウ素(μg)", "セレン(μg)", "クロム(μg)", "モリプテン(μg)", "レチノール(μg)", "カロテン(μg)",
            "レチノール当量(μg)", "ビタミンD(μg)", "ビタミンE(mg)", "ビタミンK(μg)", "ビタミンB1(mg)", "ビタミンB2(mg)",
            "ナイアシン(mg)", "ナイアシン当量(mg)", "ビタミンB6(mg)", "ビタミンB12(μg)", "葉酸(μg)", "パントテン酸(mg)",
            "ピオチン(μg)", "ビタミンC(mg)", "飽和脂肪酸(g)", "一価不飽和脂肪酸(g)", "多価不飽和脂肪酸(g)", "コレステロール(mg)",
            "水溶性食物繊維(g)", "不溶性食物繊維(g)", "食物繊維総量(g)", "食塩相当量(g)", "βカロテン当量(μg)", "トコフェロールα",
            "トコフェロールβ", "トコフェロールγ", "トコフェロールδ", "クリプトキサンチン", "利用可能炭水化物", "アルコール",
            "硝酸イオン", "テオブロミン", "カフェイン", "タンニン", "ポリフェノール", "酢酸",
            "調理油", "有機酸"
        };
        /// <summary>
        /// Paired with SeibunColumns by index, so both arrays must keep the same length (62) and
        /// order. For example, i = 0 pairs エネルギー(kcal) with box 203, and i = 23 pairs カロテン(μg) with
        /// box 206.
        /// </summary>
        private static readonly int[] SeibunCheckIds = {
            203, 204, 217, 225, 621, 212, 622, 205, 201, 230, 224, 202, 215, 222, 214, 239, 208, 216, 623, 624, 625, 626, 226, 206, 227, 236, 237, 238, 231, 233, 219, 220, 234, 232, 213, 221, 627, 235, 229, 218, 223, 207, 211, 210, 209, 228, 240, 241, 242, 243, 244, 245, 246, 247, 248, 249, 250, 251, 252, 253, 254, 255
        };
        /// <summary>アミノ酸組成 (box 301)</summary>
        private static readonly string[] AminoColumns = {
            "たんぱく質(g)_アミノ", "イソロイシン(mg)", "ロイシン(mg)", "リジン(mg)", "メチオニン(mg)", "シスチン(mg)",
            "フェニルアラニン(mg)", "チロシン(mg)", "スレオニン(mg)", "トリプトファン(mg)", "バリン(mg)", "ヒスチジン(mg)",
            "アルギニン(mg)", "アラニン(mg)", "アスパラギン酸(mg)", "グルタミン酸(mg)", "グリシン(mg)", "プロリン(mg)",
            "セリン(mg)", "分枝鎖アミノ酸(mg)", "芳香族アミノ酸(mg)", "含硫アミノ酸(mg)", "アミノ酸水分(g)", "アミノ酸組成によるたんぱく質(g)",
            "アミノ酸合計(mg)", "アンモニア(mg)", "ヒドロキシプロリン(g)", "剰余アンモニア(g)"
        };
        /// <summary>脂肪酸組成 (box 401)</summary>
        private static readonly string[] FattyColumns = {
            "酪酸(mg)", "ヘキサン酸(mg)", "オクタン酸(mg)", "デカン酸(mg)", "デセン酸(mg)", "ラウリン酸(mg)",
            "ミリスチン酸(mg)", "ミリストレイン酸(mg)", "ペンタデカン酸(mg)", "15:0ant(mg)", "ペンタデセン酸(mg)", "パルミチン酸(mg)",
            "16:0iso(mg)", "パルミトレイン酸(mg)", "ヘキサデカトリエン酸(mg)", "ヘプタデカン酸(mg)", "17:0ant(mg)", "ヘプタデセン酸(mg)",
            "ステアリン酸(mg)", "オレイン酸(mg)", "リノール酸(mg)", "リノレン酸(mg)", "γ-リノレン酸(mg)", "オクタデカテトラエン酸(mg)",
            "アラキジン酸(mg)", "イコセン酸(mg)", "イコサジエン酸(mg)", "イコサトリエン酸(mg)", "イコサトリエン酸n3(mg)", "イコサテトラエン酸(mg)",
            "アラキドン酸(mg)", "イコサペンタエン酸(mg)", "ベヘン酸(mg)", "ドコセン酸(mg)", "ドコサジエン酸(mg)", "ドコサペンタエン酸n-3(mg)",
            "ドコサペンタエン酸n-6(mg)", "ドコサヘキサエン酸(mg)", "リグノセリン酸(mg)", "テトラコセン酸(mg)", "ヘプタン酸(mg)", "トリデカン酸(mg)",
            "ヘキサデカジエン酸(mg)", "ヘキサデカテトラエン酸(mg)", "ヘンイコサペンタエン酸n-3(mg)", "ドコサテトラエン酸(mg)", "トリアシルグリセロール当量(mg)", "シスバクセン酸(mg)",
            "18:1 計(mg)", "オクタデカトリエン酸(mg)", "ヘプタデカジエン酸(mg)", "オクタデカジエン酸(mg)", "未同定脂肪酸(mg)"
        };
        /// <summary>炭水化物組成 (box 411)</summary>
        private static readonly string[] CarColumns = {
            "水分_炭水化物(mg)", "単糖当量(mg)", "でん粉(mg)", "ぶどう糖(mg)", "果糖(mg)", "ガラクトース(mg)",
            "しょ糖(mg)", "麦芽糖(mg)", "乳糖(mg)", "トレハロース(mg)", "利用可能炭水化物合計(mg)", "ソルビトール(mg)",
            "マンニトール(mg)", "ギ酸(mg)", "酢酸_炭水化物(mg)", "グリコール酸(mg)", "乳酸(mg)", "グルコン酸(mg)",
            "シュウ酸(mg)", "マロン酸(mg)", "コハク酸(mg)", "フマル酸(mg)", "リンゴ酸(mg)", "酒石酸(mg)",
            "α‐ケトグルタル酸(mg)", "クエン酸(mg)", "サリチル酸(mg)", "p‐クマル酸(mg)", "コーヒー酸(mg)", "フェルラ酸(mg)",
            "クロロゲン酸(mg)", "キナ酸(mg)", "オロト酸(mg)", "有機酸計(mg)"
        };
        /// <summary>各種比率 (boxes 501-509)</summary>
        private static readonly string[] RateColumns = { "穀物エネルギー比", "動たんぱく比", "PFC比(P)", "PFC比(F)", "PFC比(C)", "SMP比", "P/S比", "n-6/n-3比", "フィッシャー比" };
        /// <summary>
        /// Paired with RateColumns by index, so the ids are not in ascending order: 穀物エネルギー比 uses
        /// box 502, 動たんぱく比 box 501, and フィッシャー比, the last, box 503.
        /// </summary>
        private static readonly int[] RateCheckIds = { 502, 501, 507, 506, 505, 509, 508, 504, 503 };
        /// <summary>食品群別合計 (box 601)</summary>
        private static readonly string[] FoodGroupColumns = {
            "穀類(g)", "いも及びでん粉類(g)", "砂糖及び甘味類(g)", "豆類(g)", "種実類(g)", "緑黄色野菜類(g)",
            "その他の野菜類(g)", "果実類(g)", "きのこ類(g)", "藻類(g)", "魚介類(g)", "肉類(g)",
            "卵類(g)", "乳類(g)", "油脂類(g)", "菓子類(g)", "し好飲料類(g)", "調味料及び香辛料類(g)",
            "調理加工食品類(g)", "特殊栄養食品(g)", "食品合計(g)"
        };

        /// <summary>
        /// Adds one column. It is written to the file when CheckId is 0 (a column without a box) or
        /// when that box of the settings is checked.
        /// </summary>
        private static void AddColumn(List<ColumnDefine> columns, string ColumnName, enum_ColumDefineType ColumnType, OutputSettingKondate wSet, int CheckId)
        {
            // Box id 0 always gives true. For any other id, the entry at that index must be
            // reachable, and a null entry counts as unchecked, so the column stays in the layout
            // but is not written.
            bool fileOut = CheckId == 0 || (wSet.check_CheckBoxList[CheckId] != null && wSet.check_CheckBoxList[CheckId].Checked);
            columns.Add(new ColumnDefine(ColumnName, ColumnType, fileOut));
        }

        /// <summary>
        /// 一日・一食の献立情報 (boxes 101-108 of the day or meal settings).
        /// </summary>
        private static void AddMenuColumns(List<ColumnDefine> columns, string Prefix, OutputSettingKondate wSet)
        {
            // Each level's columns share one settings object, so checking box 105 in the day
            // settings affects only the 一日 columns.
            AddColumn(columns, Prefix + "年月日", enum_ColumDefineType.eString, wSet, 105);
            AddColumn(columns, Prefix + "食種", enum_ColumDefineType.eString, wSet, 102);
            AddColumn(columns, Prefix + "献立名", enum_ColumDefineType.eString, wSet, 104);
            // The meal level alone gets the time-slot and registration columns, unprefixed and
            // always written, placed between 献立名 and 廃棄率.
            if (Prefix == "一食")
            {
                AddColumn(columns, "一食時間帯", enum_ColumDefineType.eInt32, wSet, 0);
                AddColumn(columns, "一食登録", enum_ColumDefineType.eString, wSet, 0);
            }
            AddColumn(columns, Prefix + "廃棄率", enum_ColumDefineType.eInt32, wSet, 103);
            AddColumn(columns, Prefix + "重量変換率", enum_ColumDefineType.eInt32, wSet, 106);
            AddColumn(columns, Prefix + "食品群目標", enum_ColumDefineType.eInt32, wSet, 107);
            AddColumn(columns, Prefix + "バランス目標", enum_ColumDefineType.eInt32, wSet, 108);
            // The meal image column likewise exists only at meal level, just before the comment.
            if (Prefix == "一食")
            {
                AddColumn(columns, "一食画像", enum_ColumDefineType.eString, wSet, 0);
            }
            AddColumn(columns, Prefix + "コメント", enum_ColumDefineType.eString, wSet, 101);
        }

        /// <summary>
        /// The nutrient, composition, ratio and food-group columns of a nutrient file, with the
        /// prefix of their level (一日, 一食, 一品, or none for a food).
        /// </summary>
        private static void AddSeibunColumns(List<ColumnDefine> columns, string Prefix, OutputSettingKondate wSet)
        {
            // Indexes both parallel arrays with the same i; a length mismatch would raise an index
            // error or skip boxes.
            for (int i = 0; i < SeibunColumns.Length; i++)
            {
                AddColumn(columns, Prefix + SeibunColumns[i], enum_ColumDefineType.eDouble, wSet, SeibunCheckIds[i]);
            }
            // Each composition group is switched as a whole by one box: every amino-acid column
            // follows 301, every fatty-acid column 401, and every carbohydrate column 411.
            foreach (string name in AminoColumns) { AddColumn(columns, Prefix + name, enum_ColumDefineType.eDouble, wSet, 301); }
            foreach (string name in FattyColumns) { AddColumn(columns, Prefix + name, enum_ColumDefineType.eDouble, wSet, 401); }
            foreach (string name in CarColumns) { AddColumn(columns, Prefix + name, enum_ColumDefineType.eDouble, wSet, 411); }
            // These four polyunsaturated totals follow the fatty-acid box 401 rather than a box of
            // their own.
            foreach (string name in new[] { "n-3系多価(mg)", "n-6系多価(mg)", "ｎ-3(mg)", "ｎ-6(mg)" })
            {
                AddColumn(columns, Prefix + name, enum_ColumDefineType.eDouble, wSet, 401);
            }
            // The ratios are filled as text (an S:M:P ratio reads 3:4:3), Fisher's ratio as a number.
            for (int i = 0; i < RateColumns.Length; i++)
            {
                // Only the last entry (フィッシャー比) is typed Double; the other eight are String.
                AddColumn(columns, Prefix + RateColumns[i], i == RateColumns.Length - 1 ? enum_ColumDefineType.eDouble : enum_ColumDefineType.eString, wSet, RateCheckIds[i]);
            }
            foreach (string name in FoodGroupColumns) { AddColumn(columns, Prefix + name, enum_ColumDefineType.eDouble, wSet, 601); }
        }

        /// <summary>
        /// 献立項目変数の初期化: the columns of a day (MenuKind 1), meal (2) or item (3) file, in the
        /// order the rows are filled: day, meal and item information (a nutrient file adds the totals
        /// of each level after its information), then the food columns. The data table holds every
        /// column; the settings of each level (wSetDay, wSetMeal, wSetItem, wSetFood) decide which
        /// are written.
        /// </summary>
        public void Initialize_ItemDataColumnArray_Menu(enum_OutputFileKind OutMode, OutputSettingKondate wSetDay, OutputSettingKondate wSetMeal, OutputSettingKondate wSetItem, OutputSettingKondate wSetFood, int MenuKind)
        {
            csvExportTable = null;
            // True for a menu file. Otherwise the file is a nutrient file, which adds
            // AddSeibunColumns totals after each level's information.
            bool isKondate = (OutMode == enum_OutputFileKind.Kondate);
            List<ColumnDefine> columns = new List<ColumnDefine>();
            // Short aliases that keep the long runs of AddColumn calls below readable.
            const enum_ColumDefineType S = enum_ColumDefineType.eString;
            const enum_ColumDefineType I = enum_ColumDefineType.eInt32;
            const enum_ColumDefineType D = enum_ColumDefineType.eDouble;

            // MenuKind arrives as an int and is compared with the enum's values. With MenuKind = 1
            // the day block is added and the next test also adds the meal block. With 2 only the
            // meal block is added, and with 3 the file starts at the item columns.
            if (MenuKind == (int)enum_MenuKind.OneDay)
            {
                AddMenuColumns(columns, "一日", wSetDay);
                if (!isKondate) AddSeibunColumns(columns, "一日", wSetDay);
            }
            if (MenuKind == (int)enum_MenuKind.OneDay || MenuKind == (int)enum_MenuKind.OneMeal)
            {
                // The meal block uses wSetMeal, so its boxes are independent of the day settings
                // even inside a day file.
                AddMenuColumns(columns, "一食", wSetMeal);
                if (!isKondate) AddSeibunColumns(columns, "一食", wSetMeal);
            }

            //一品献立
            if (isKondate)
            {
                // A menu file repeats the date and kind at item level; a nutrient file omits them
                // there.
                AddColumn(columns, "一品年月日", S, wSetItem, 105);
                AddColumn(columns, "一品食種", S, wSetItem, 102);
            }
            AddColumn(columns, "一品献立名", S, wSetItem, 104);
            // Reading and classification columns have box 0, so they are always written when
            // present.
            AddColumn(columns, "一品ふりがな", S, wSetItem, 0);
            if (isKondate) AddColumn(columns, "登録", S, wSetItem, 0);
            AddColumn(columns, "一品廃棄率", I, wSetItem, 103);
            AddColumn(columns, "一品重量変換率", I, wSetItem, 106);
            foreach (string name in new[] { "季節", "調理", "材料", "種類" }) { AddColumn(columns, name, I, wSetItem, 0); }
            AddColumn(columns, "下処理", S, wSetItem, 0);
            AddColumn(columns, "レシピ", S, wSetItem, 0);
            if (isKondate)
            {
                AddColumn(columns, "大分類", I, wSetItem, 0);
                AddColumn(columns, "小分類", I, wSetItem, 0);
                AddColumn(columns, "キーワード", S, wSetItem, 0);
                AddColumn(columns, "一品人数", I, wSetItem, 0);
                // Headcount columns appear only for the levels that the chosen MenuKind includes,
                // e.g. a meal file gets 一食人数 but not 一日人数.
                if (MenuKind == (int)enum_MenuKind.OneDay || MenuKind == (int)enum_MenuKind.OneMeal) AddColumn(columns, "一食人数", I, wSetItem, 0);
                if (MenuKind == (int)enum_MenuKind.OneDay) AddColumn(columns, "一日人数", I, wSetItem, 0);
            }
            AddColumn(columns, "画像", S, wSetItem, 0);
            AddColumn(columns, "一品食品群目標", I, wSetItem, 107);
            AddColumn(columns, "一品バランス目標", I, wSetItem, 108);
            AddColumn(columns, "コメント", S, wSetItem, 101);
            if (isKondate)
            {
                // In a menu file the item level carries these six summary values, always written,
                // instead of the full nutrient set.
                foreach (string name in new[] { "熱量", "蛋白質", "脂質", "糖質", "炭水化物", "食塩" }) { AddColumn(columns, name, D, wSetItem, 0); }
            }
            else
            {
                // In a nutrient file the item totals take the 一品 prefix, which keeps them apart
                // from the unprefixed food nutrient columns added later.
                AddSeibunColumns(columns, "一品", wSetItem);
            }

            //食品
            AddColumn(columns, isKondate ? "五訂食品番号" : "食品番号", S, wSetFood, 151);
            // The food name and reading follow boxes 152 and 153 of wSetFood.
            AddColumn(columns, "食品名", S, wSetFood, 152);
            AddColumn(columns, "ふりがな", S, wSetFood, 153);
            AddColumn(columns, "成分表での名称", S, wSetFood, 154);
            if (isKondate)
            {
                // These menu-file food columns have no box and are always written, except 使用量,
                // which follows box 157.
                AddColumn(columns, "緑黄色野菜", D, wSetFood, 0);
                AddColumn(columns, "使用量", D, wSetFood, 157);
                AddColumn(columns, "括弧", S, wSetFood, 0);
                AddColumn(columns, "グループ名", S, wSetFood, 0);
                AddColumn(columns, "廃棄率", D, wSetFood, 0);
                // A menu file holds the food's own nutrients (up to n-6系多価) and carotene α and β;
                // its two protein columns are named 一品たんぱく質(g) and, among the amino acids, たんぱく質(g).
                for (int i = 0; i < SeibunColumns.Length; i++)
                {
                    // Uses the same parallel index as AddSeibunColumns, so each food nutrient
                    // keeps the box of its totals counterpart, but checked in wSetFood.
                    AddColumn(columns, SeibunColumns[i] == "たんぱく質(g)" ? "一品たんぱく質(g)" : SeibunColumns[i], D, wSetFood, SeibunCheckIds[i]);
                }
                foreach (string name in AminoColumns) { AddColumn(columns, name == "たんぱく質(g)_アミノ" ? "たんぱく質(g)" : name, D, wSetFood, 301); }
                foreach (string name in FattyColumns) { AddColumn(columns, name, D, wSetFood, 401); }
                foreach (string name in CarColumns) { AddColumn(columns, name, D, wSetFood, 411); }
                AddColumn(columns, "n-3系多価(mg)", D, wSetFood, 401);
                AddColumn(columns, "n-6系多価(mg)", D, wSetFood, 401);
                // Both carotene columns follow box 206, the box that SeibunCheckIds pairs with
                // カロテン(μg).
                AddColumn(columns, "カロテンα(μg)", D, wSetFood, 206);
                AddColumn(columns, "カロテンβ(μg)", D, wSetFood, 206);
            }
            else
            {
                // In a nutrient file the food group and the three amounts each follow their own
                // box (155–159), and 廃棄率 is always written.
                AddColumn(columns, "食品群番号", I, wSetFood, 155);
                AddColumn(columns, "食品群名", S, wSetFood, 156);
                AddColumn(columns, "使用量", D, wSetFood, 157);
                AddColumn(columns, "廃棄率「有」使用量", D, wSetFood, 158);
                AddColumn(columns, "廃棄率「無」使用量", D, wSetFood, 159);
                AddColumn(columns, "廃棄率", D, wSetFood, 0);
                // An empty prefix leaves the food nutrient names unprefixed, e.g. エネルギー(kcal)
                // rather than 一品エネルギー(kcal).
                AddSeibunColumns(columns, "", wSetFood);
            }
            // The list order becomes the column order of the file, so the calls above must stay in
            // the order the rows are filled.
            ItemDataColumnArray = columns.ToArray();
        }
        #endregion

        #endregion
    }
}
