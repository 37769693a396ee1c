/*
 * Imports a menu CSV into the nutrition database. Each flat row becomes part of a day menu, a meal
 * in that day, a dish in that meal, and one ingredient with its nutrient figures. CSVImportData
 * asks the user for a path. GetCsv loads that file into a DataTable after swapping its header for
 * one with unique column names. SaveData then walks the table level by level: day, meal, dish and
 * ingredient. Each level resolves or saves its own record first and passes the returned ID down to
 * the next, so the nested calls must keep this order. SaveData works only on rows whose Select
 * column holds ●, and it sets a day's rows to 済 once the user lets that day be saved.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms.VisualStyles;
using NutritionService.Enums;
using BLogic = NutritionService.BLogic;
using BObject = NutritionService.BObject;
using Forms = NutritionService.Forms;

namespace NutritionCSV {
    /// <summary>
    /// Every method here is static except PopulateDataTablefromCSV, and GroupCode is the only
    /// instance member besides it, so callers use the import methods without creating an instance.
    /// </summary>
    public class FileInputService {
        /// <summary>CSVインポート処理のデータ取得</summary>
        public static string CSVImportData()
        {
            var csv_file = "";　　　　// インポートファイル名
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = " 献立ファイル入力";
            // Two filter entries separated by |: CSV files first, then all files.
            ofd.Filter = "カンマ区切り(CSV)ファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*";
            ofd.FilterIndex = 0;
            // FileName is cleared before the dialog opens. An empty name afterwards means no file
            // was chosen. The DialogResult from ShowDialog is not checked, so this emptiness test
            // is the only cancel detection.
            ofd.FileName = "";
            ofd.InitialDirectory = @"";

            // ダイアログを表示する
            ofd.ShowDialog();

            //[キャンセル]選択時は、空白で返す
            if (ofd.FileName == "")
            {
                return "";
            }
            csv_file = ofd.FileName;
            ofd.Dispose();

            // Returns the full path of the chosen file.
            return csv_file;
        }


        /// <summary>
        /// Rewrites the file at path on disk so its first line is new_Header, and reads it through
        /// CSVService.GetCSVData. It then rewrites the file again with the first line it had
        /// before. The file is written twice, so the process needs write access to it. If the
        /// process ends between the two writes, the file is left carrying new_Header. When no file
        /// exists at path, the result is an empty DataTable with no columns.
        /// </summary>
        public static DataTable GetCsv(string path)
        {
            // The source export repeats several column names (年月日, 食種, 廃棄率, 画像, コメント, 登録, ふりがな,
            // たんぱく質(g)). A DataTable needs unique column names, so the file header is swapped for
            // one with prefixed names before it is read. The file's own first line, read below,
            // replaces this string.
            var old_Header = "年月日,食種,一日献立名,廃棄率,コメント,アミノレバンEN,年月日,食種,一食献立名,時間帯,登録,廃棄率,画像,コメント,一品献立名,ふりがな,登録,廃棄率,季節,種類,材料,調理,レシピ,画像,コメント,熱量,蛋白質,脂質,炭水化物,食塩,五訂食品番号,食品名,ふりがな,成分表での名称,緑黄色野菜,使用量,括弧,グループ名,廃棄率,エネルギー(kcal),エネルギー(kJ),水分(g),たんぱく質(g),脂質(g),炭水化物(g),灰分(g),ナトリウム(mg),カリウム(mg),カルシウム(mg),マグネシウム(mg),リン(mg),鉄(mg),亜鉛(mg),銅(mg),マンガン(mg),レチノール(μg),カロテン(μg),レチノール当量(μg),ビタミンD(μg),ビタミンE(mg),ビタミンK(μg),ビタミンB1(mg),ビタミンB2(mg),ナイアシン(mg),ビタミンB6(mg),ビタミンB12(μg),葉酸(μg),パントテン酸(mg),ビタミンC(mg),飽和脂肪酸(g),一価不飽和脂肪酸(g),多価不飽和脂肪酸(g),コレステロール(mg),水溶性食物繊維(g),不溶性食物繊維(g),食物繊維総量(g),食塩相当量(g),たんぱく質(g),イソロイシン(mg),ロイシン(mg),リジン(mg),メチオニン(mg),シスチン(mg),フェニルアラニン(mg),チロシン(mg),スレオニン(mg),トリプトファン(mg),バリン(mg),ヒスチジン(mg),アルギニン(mg),アラニン(mg),アスパラギン酸(mg),グルタミン酸(mg),グリシン(mg),プロリン(mg),セリン(mg),分枝鎖アミノ酸(mg),芳香族アミノ酸(mg),含硫アミノ酸(mg),酪酸(mg),ヘキサン酸(mg),オクタン酸(mg),デカン酸(mg),デセン酸(mg),ラウリン酸(mg),ミリスチン酸(mg),ミリストレイン酸(mg),ペンタデカン酸(mg),15:0ant(mg),ペンタデセン酸(mg),パルミチン酸(mg),16:0iso(mg),パルミトレイン酸(mg),ヘキサデカトリエン酸(mg),ヘプタデカン酸(mg),17:0ant(mg),ヘプタデセン酸(mg),ステアリン酸(mg),オレイン酸(mg),リノール酸(mg),リノレン酸(mg),γ-リノレン酸(mg),オクタデカテトラエン酸(mg),アラキジン酸(mg),イコセン酸(mg),イコサジエン酸(mg),イコサトリエン酸(mg),イコサテトラエン酸(mg),アラキドン酸(mg),イコサペンタエン酸(mg),ベヘン酸(mg),ドコセン酸(mg),ドコサジエン酸(mg),ドコサペンタエン酸n-3(mg),ドコサペンタエン酸n-6(mg),ドコサヘキサエン酸(mg),リグノセリン酸(mg),テトラコセン酸(mg)";
            if (old_Header == null)
            {
                old_Header = "";
            }

            // The new header applies by position: whatever the file's first line says, column n
            // takes the nth name here, so the data must come in this column order. For repeated
            // names, the earlier occurrences get a Day, Meal, Item or Tomato prefix and the last
            // keeps the plain name. For example, 廃棄率 becomes Day廃棄率, Meal廃棄率, Item廃棄率 and finally
            // 廃棄率 for the ingredient. The save methods below read these exact names. The last
            // eight names, 水分 through 未同定脂肪酸, have no counterpart in the literal above and are
            // read by SaveFattyData.
            var new_Header = "Day年月日,Day食種,一日献立名,Day廃棄率,Dayコメント,アミノレバンEN,年月日,食種,一食献立名,時間帯,Meal登録,Meal廃棄率,Meal画像,Mealコメント,一品献立名,Itemふりがな,登録,Item廃棄率,季節,種類,材料,調理,レシピ,画像,コメント,熱量,蛋白質,脂質,炭水化物,食塩,五訂食品番号,食品名,ふりがな,成分表での名称,緑黄色野菜,使用量,括弧,グループ名,廃棄率,エネルギー(kcal),エネルギー(kJ),水分(g),Tomatoたんぱく質(g),脂質(g),炭水化物(g),灰分(g),ナトリウム(mg),カリウム(mg),カルシウム(mg),マグネシウム(mg),リン(mg),鉄(mg),亜鉛(mg),銅(mg),マンガン(mg),レチノール(μg),カロテン(μg),レチノール当量(μg),ビタミンD(μg),ビタミンE(mg),ビタミンK(μg),ビタミンB1(mg),ビタミンB2(mg),ナイアシン(mg),ビタミンB6(mg),ビタミンB12(μg),葉酸(μg),パントテン酸(mg),ビタミンC(mg),飽和脂肪酸(g),一価不飽和脂肪酸(g),多価不飽和脂肪酸(g),コレステロール(mg),水溶性食物繊維(g),不溶性食物繊維(g),食物繊維総量(g),食塩相当量(g),たんぱく質(g),イソロイシン(mg),ロイシン(mg),リジン(mg),メチオニン(mg),シスチン(mg),フェニルアラニン(mg),チロシン(mg),スレオニン(mg),トリプトファン(mg),バリン(mg),ヒスチジン(mg),アルギニン(mg),アラニン(mg),アスパラギン酸(mg),グルタミン酸(mg),グリシン(mg),プロリン(mg),セリン(mg),分枝鎖アミノ酸(mg),芳香族アミノ酸(mg),含硫アミノ酸(mg),酪酸(mg),ヘキサン酸(mg),オクタン酸(mg),デカン酸(mg),デセン酸(mg),ラウリン酸(mg),ミリスチン酸(mg),ミリストレイン酸(mg),ペンタデカン酸(mg),15:0ant(mg),ペンタデセン酸(mg),パルミチン酸(mg),16:0iso(mg),パルミトレイン酸(mg),ヘキサデカトリエン酸(mg),ヘプタデカン酸(mg),17:0ant(mg),ヘプタデセン酸(mg),ステアリン酸(mg),オレイン酸(mg),リノール酸(mg),リノレン酸(mg),γ-リノレン酸(mg),オクタデカテトラエン酸(mg),アラキジン酸(mg),イコセン酸(mg),イコサジエン酸(mg),イコサトリエン酸(mg),イコサテトラエン酸(mg),アラキドン酸(mg),イコサペンタエン酸(mg),ベヘン酸(mg),ドコセン酸(mg),ドコサジエン酸(mg),ドコサペンタエン酸n-3(mg),ドコサペンタエン酸n-6(mg),ドコサヘキサエン酸(mg),リグノセリン酸(mg),テトラコセン酸(mg),水分,トリアシルグリセロール当量,シスバクセン酸,18:1 計,オクタデカトリエン酸,ヘプタデカジエン酸,オクタデカジエン酸,未同定脂肪酸";

            DataTable dtCSV;
            // CSVファイルヘッダーを書き換え
            if (File.Exists(path))
            {
                // The whole file is loaded into memory. Encoding.Default is used for every read
                // and write in this method, so the round trip keeps one encoding throughout.
                var csvList = new List<string>(File.ReadAllLines(path, Encoding.Default));
                // The file's own first line is kept in old_Header so that the restore below puts
                // back exactly what was there, and the new header takes its place.
                if (csvList.Count > 0)
                {
                    old_Header = csvList[0];
                    csvList.RemoveAt(0);
                }
                // The new header is inserted even when the file had no lines, so an empty file
                // becomes a header-only file for the read below.
                csvList.Insert(0, new_Header);

                // CSVファイルへ再登録
                File.WriteAllLines(path, csvList.ToArray(), Encoding.Default);
            }

            // CSVファイルをDataTableで取得
            dtCSV = new DataTable();
            if (File.Exists(path))
            {
                // This call reads the file while it still carries the unique header. If it throws,
                // the restore below still runs.
                try
                {
                    dtCSV = NutritionService.Classes.CSVService.GetCSVData(path);
                }
                finally
                {
                    // CSVファイルヘッダーを戻す
                    var csvList = new List<string>(File.ReadAllLines(path, Encoding.Default));
                    // The restore puts old_Header, the file's original first line, back in front.
                    csvList.Remove(new_Header);
                    // When the file had no lines, old_Header still holds the literal from the top
                    // of the method, and that literal is what gets written back as the first line.
                    csvList.Insert(0, old_Header);
                    // CSVファイルへ再登録
                    File.WriteAllLines(path, csvList.ToArray(), Encoding.Default);
                }
            }

            // Returns whatever GetCSVData produced. If that call threw, the exception reaches the
            // caller after the restore has run, and nothing is returned.
            return dtCSV;
        }

        private void PopulateDataTablefromCSV(Stream strm)
        {
            StreamReader reader = new StreamReader(strm);
            string data = string.Empty;
            int rowcount = 0;
            while (reader.ReadLine() != null)
            {
                if (rowcount++ == 0) continue;
            }
        }



        /// <summary>
        /// Takes the table from GetCsv and a group code, and saves every day that has ● rows. It
        /// returns false, with no message and nothing saved, when no row is marked ●. Otherwise it
        /// shows I2002 and returns true, even when the user declined every overwrite. All three
        /// distinct lists are built before any row is changed to 済, because ToTable makes copies
        /// that the later marking cannot reach. Exceptions from parsing or saving are not caught
        /// here and stop the import partway.
        /// </summary>
        public static bool SaveData(string pGroupCode, DataTable dtCSVData)
        {
            // 一日献立のみの一覧を作成
            DataTable dtDayMenu = new DataTable();

            // Distinct over these six columns. Two rows with the same day name that differ in,
            // say, Dayコメント give two entries in dtDayMenu, and so two passes through the loop
            // below.
            string[] dMenuFields = { "一日献立名", "Day年月日", "Day食種", "Day廃棄率", "Dayコメント", "アミノレバンEN" };
            // GetDistinctRecords leaves dtCSVData.DefaultView filtered on Select = '●'. Anything
            // bound to that view afterwards sees only the rows still marked ●.
            dtDayMenu = GetDistinctRecords(dtCSVData, "Select = '●'", dMenuFields);


            // With no ● row there is no day to save, so the method stops before building the meal
            // and dish lists.
            if (dtDayMenu.Rows.Count == 0)
            {
                return false;
            }

            // 一食献立のみの一覧を作成
            DataTable dtMeal = new DataTable();

            // The three day key columns are kept so that the day filter built in the loop can pick
            // this day's meals out of dtMeal.
            string[] mealFields = { "Day年月日", "Day食種", "一日献立名", "一食献立名", "年月日", "食種", "時間帯", "Meal登録", "Meal廃棄率", "Meal画像", "Mealコメント" };
            dtMeal = GetDistinctRecords(dtCSVData, "Select = '●'", mealFields);

            // 一品献立のみの一覧を作成
            DataTable dtItem = new DataTable();

            // The day and meal name columns are kept because the dish filter is the day filter
            // plus 一食献立名, and it is applied to dtItem.
            string[] itemFields = {
                "Day年月日"
                , "Day食種"
                , "一日献立名"
                , "一食献立名"
                , "一品献立名"
                , "Itemふりがな"
                , "登録"
                , "Item廃棄率"
                , "季節"
                , "種類"
                , "材料"
                , "調理"
                , "レシピ"
                , "画像"
                , "コメント"
                , "熱量"
                , "蛋白質"
                , "脂質"
                , "炭水化物"
                , "食塩"
            };
            dtItem = GetDistinctRecords(dtCSVData, "Select = '●'", itemFields);


            // For each day, the steps are: resolve the food kind, look for an existing day menu,
            // ask before overwriting, mark the rows, save the day, then pass its ID down to the
            // meal level.
            foreach (DataRow rowDay in dtDayMenu.Rows)
            {
                // 食種コードを取得
                var foodKindCode = BLogic.FoodKindMasterManager.GetFoodKindCode(rowDay["Day食種"].ToString());
                // 食種マスタに該当データがない場合登録
                if (foodKindCode == 0)
                {
                    // GetFoodKindCode returning 0 is treated as not in the master. The name is
                    // then added with an empty explanation, and the code returned by InsertFK is
                    // used from here on.
                    var foodKind = new BObject.FoodKindMaster();
                    foodKind.FoodKindName = rowDay["Day食種"].ToString();
                    foodKind.Explanation = "";
                    // InsertFK receives pGroupCode, so a food kind added here belongs to the
                    // importing group.
                    foodKindCode = BLogic.FoodKindMasterManager.InsertFK(pGroupCode, foodKind);
                }

                // 一日献立の取得
                var oneDayMenuDataID = BLogic.OneDayMenuDataManager.SearchOneDayMenu(pGroupCode, rowDay["一日献立名"].ToString(), foodKindCode, rowDay["Day年月日"].ToString());

                // A positive ID means the group already has a day menu with this name, food kind
                // code and date. In that case message C3001, filled with date, food kind and day
                // name, asks whether to overwrite it. An ID of 0 or less goes straight to saving
                // as new.
                if (0 < oneDayMenuDataID)
                {
                    // 献立が存在する場合、ユーザに上書き確認
                    if (!Forms.DisplayMessage.ShowDialogMessage("C3001", MessageType.YesNo, rowDay["Day年月日"] + " " + rowDay["Day食種"] + " " + rowDay["一日献立名"]))
                    {
                        // Answering No skips the whole day. Its rows stay ●, and none of its
                        // meals, dishes or ingredients are saved.
                        continue;
                    }
                }

                // 重複チェック済のdtDayMenu行は、上書き済と考えて対象外とする
                var rows = dtCSVData.Select("Day年月日 = \'" + rowDay["Day年月日"] +
                   "\' and Day食種 = \'" + rowDay["Day食種"] +
                   "\' and 一日献立名 = \'" + rowDay["一日献立名"] + "\'");
                // The filter above matches only the three day key columns and ignores Select, so
                // every row of the day is marked, whatever its meal or dish. The marking happens
                // before the saves, so a day whose save throws still has its rows at 済. The ID
                // returned by SaveDayMenuData then replaces the searched one, which gives a new
                // day its ID before any meal refers to it.
                foreach (var rw in rows)
                {
                    // csvファイルDataTableで再処理対象の行の先頭列(●)を"済"に変更
                    rw["Select"] = "済";
                }

                // 一日献立データの保存処理
                oneDayMenuDataID = SaveDayMenuData(pGroupCode, rowDay, oneDayMenuDataID, foodKindCode);

                // 献立作成データ→　1．一食献立、2．一品献立の順で献立情報を登録
                var mealMenuFilter = "Day年月日 = \'" + rowDay["Day年月日"] +
                   "\' And Day食種 = \'" + rowDay["Day食種"] +
                   "\' And 一日献立名 = \'" + rowDay["一日献立名"] + "\' ";

                // 一食献立と一食献立の献立材料の保存処理
                SaveOneMealMenuCSV(pGroupCode, dtCSVData, dtMeal, dtItem, mealMenuFilter, oneDayMenuDataID);

            }

            // Shown once after the loop, including when every day was skipped.
            Forms.DisplayMessage.ShowDialogMessage("I2002", MessageType.Information);
            return true;
        }

        /// <summary>一食献立＆一食献立別献立材料のデータ保存処理</summary>
        private static bool SaveOneMealMenuCSV(string pGroupCode, DataTable csvDataTable, DataTable dtMeal, DataTable dtItem, string mealMenuFilter, int oneDayMenuDataID)
        {
            // 一食献立データの保存処理
            foreach (DataRow rowMeal in dtMeal.Select(mealMenuFilter))
            {
                // 食種コードを取得
                var foodKindCode = BLogic.FoodKindMasterManager.GetFoodKindCode(rowMeal["食種"].ToString());
                // 食種マスタに該当データがない場合登録
                if (foodKindCode == 0)
                {
                    // A meal's 食種 is resolved on its own, separately from the day's Day食種. A meal
                    // kind missing from the master is added the same way as at the day level.
                    var foodKind = new BObject.FoodKindMaster();
                    foodKind.FoodKindName = rowMeal["食種"].ToString();
                    foodKind.Explanation = "";
                    foodKindCode = BLogic.FoodKindMasterManager.InsertFK(pGroupCode, foodKind);
                }

                // 一食献立の取得
                var oneMealMenuMasterID = BLogic.OneMealMenuMasterManager.SearchOneMealMenuMaster(pGroupCode, rowMeal["年月日"].ToString(), foodKindCode, rowMeal["一食献立名"].ToString(),System.Convert.ToBoolean(rowMeal["Meal登録"]));

                // 一食献立データの保存処理
                oneMealMenuMasterID = SaveMealMenuData(pGroupCode, rowMeal, oneDayMenuDataID, oneMealMenuMasterID, foodKindCode);

                // 一品献立と一品献立の献立材料の保存処理
                var itemMenuFilter = mealMenuFilter + " and 一食献立名 = \'" + rowMeal["一食献立名"].ToString() + "\'";
                // The item filter narrows the rows to one day and one meal name. Dishes found with
                // it are linked to the ID returned by SaveMealMenuData, which is the saved
                // master's ID rather than the one searched above.
                SaveOneItemMenuCSV(pGroupCode, csvDataTable, dtItem, itemMenuFilter, oneMealMenuMasterID);
            }
            // Always true. SaveData does not read the result.
            return true;
        }
        /// <summary>一品献立の存在チェック</summary>
        private static int SearchOneItemMenuMaster(string pGroupCode, DataRow rowItem, string itemMenuFilter, DataTable csvDataTable)
        {
            // 各分類別IDを取得
            var entity = new BObject.OneItemMenuMaster();
            // Each CSV classification cell holds an order number, and SearchByOrderNo turns it
            // into a classification ID within its type. The pairing Season to ID1, Cooking to ID2,
            // Ingredients to ID3 and Type to ID4 must match SaveItemMenuData, or a saved dish
            // would not be found again by this search. A non-numeric cell throws FormatException
            // in ToInt32.
            entity.ItemClassificationID1 = BLogic.ItemClassificationManager.SearchByOrderNo((int)ClassificationType.Season, System.Convert.ToInt32(rowItem["季節"].ToString()));
            entity.ItemClassificationID2 = BLogic.ItemClassificationManager.SearchByOrderNo((int)ClassificationType.Cooking, System.Convert.ToInt32(rowItem["調理"].ToString()));
            entity.ItemClassificationID3 = BLogic.ItemClassificationManager.SearchByOrderNo((int)ClassificationType.Ingredients, System.Convert.ToInt32(rowItem["材料"].ToString()));
            entity.ItemClassificationID4 = BLogic.ItemClassificationManager.SearchByOrderNo((int)ClassificationType.Type, System.Convert.ToInt32(rowItem["種類"].ToString()));

            bool isDisplayFlag;
            // Only a 登録 of exactly 1 counts as displayed. A value of 0, 2 or any other number
            // gives false.
            if (System.Convert.ToInt32(rowItem["登録"]) == 1)
            {
                isDisplayFlag = true;
            }
            else
            {
                isDisplayFlag = false;
            }

            // Where句を作成
            var filter =
                "MenuName=\'" + rowItem["一品献立名"].ToString()
                + "\' and Furigana=\'" +  rowItem["Itemふりがな"].ToString()
                + "\' and ScrappageFlag=" + System.Convert.ToInt32(rowItem["Item廃棄率"].ToString()) + 
                 " and ItemClassificationID1=" + entity.ItemClassificationID1 +
                 " and ItemClassificationID2=" + entity.ItemClassificationID2 +
                 " and ItemClassificationID3=" + entity.ItemClassificationID3 +
                 " and ItemClassificationID4=" + entity.ItemClassificationID4 +
                 " and DisplayFlag = " + isDisplayFlag.ToString()
                ;
            // The filter pairs each master column with one CSV value. For DisplayFlag,
            // bool.ToString writes True or False. The ID returned here is what SaveOneItemMenuCSV
            // passes to SaveItemMenuData as the dish to update.
            return BLogic.OneItemMenuMasterManager.SearchOneItemMenuMaster(pGroupCode, filter);
        }

        /// <summary>一品献立の献立材料情報を取得し、献立材料の存在チェック</summary>
        private static void SearchItemMenuMeterialMasters(string pGroupCode, DataRow[] rowIngredients, int oneItemMenuMasterID)
        {
            // orderNo starts at 1. It is the material's order number, and in the update branch it
            // also serves as the index into rowIngredients through orderNo-1.
            var orderNo = 1;
            // 献立材料のデータ件数と新規作成するデータ件数と比較して、
            // 上記が異なる場合献立料データを削除
            if (BLogic.OneItemMenuMeterialMasterManager.GetCount(pGroupCode, oneItemMenuMasterID) == rowIngredients.GetLength(0))
            {
                // This branch runs when the stored material count equals the number of CSV rows,
                // and updates in place: the nth stored record from GetListDetail takes the nth CSV
                // row. For example, 3 stored and 3 rows give three updates. With 2 stored and 3
                // rows, both stored records are deleted and 3 are inserted with orderNo 1 to 3.
                foreach (var meterial in BLogic.OneItemMenuMeterialMasterManager.GetListDetail(pGroupCode, oneItemMenuMasterID))
                {
                    // Passes the stored record's ID, where the insert branch below passes 0.
                    SaveItemMenuMaterialData(pGroupCode, rowIngredients[orderNo-1], oneItemMenuMasterID, meterial.OneItemMenuMaterialMasterID, orderNo);
                    orderNo++;
                }
            }
            else
            {
                // 元データを削除
                BLogic.OneItemMenuMeterialMasterManager.DeleteByMenuMasterID(pGroupCode, oneItemMenuMasterID);

                // 新規追加
                foreach (var rowIngre in rowIngredients)
                {

                    // Runs after DeleteByMenuMasterID has removed the dish's stored materials, so
                    // no stored row outlives the import when the CSV lists fewer ingredients. The
                    // material ID 0 marks each row as new.
                    SaveItemMenuMaterialData(pGroupCode, rowIngre, oneItemMenuMasterID, 0, orderNo);
                    orderNo++;
                }

            }

        }


        /// <summary>
        /// 五訂食品番号の値をゼロサプレスし5桁の文字列で返す
        /// </summary>
        /// <param name="Number">五訂食品番号</param>
        /// <returns></returns>
        private static string FoodNumberSetting(string Number)
        {
            var num = Number;
            var len = 0;

            // Pads on the left with zeros up to five characters: "1001" becomes "01001" and "123"
            // becomes "00123". A number of five or more characters comes back unchanged, because
            // len is then 0 or negative and the loop does not run.
            len = Number.Length;
            len = 5 - len;
            if (len > 0)
            {
                for (var i = 0; i < len; i++)
                {
                    num = "0" + num;
                }
            }

            return num;
        }

        /// <summary>一品献立データの保存処理</summary>
        private static bool SaveOneItemMenuCSV(string pGroupCode, DataTable csvDataTable, DataTable dtItem, string itemMenuFilter, int oneMealMenuMasterID)
        {
            // orderNo numbers the dishes within one meal from 1, in the order dtItem.Select
            // returns them. SaveItemMenuData stores it as the dish's position in the meal.
            var orderNo = 0;
            
            foreach (DataRow rowItem in dtItem.Select(itemMenuFilter))
            {
                orderNo++;
                //一品献立のマスタが存在するかチェックして、該当するのがあればOneItemMenuMasterのIDを返す
                var oneItemMenuMasterID = 0;
                // The search runs before the save, so a dish that matches on name, reading, scrap
                // flag, four classifications and display flag is saved under its existing ID. The
                // ingredient rows are then taken from the full CSV table: every row of this dish
                // in this day and meal, one ingredient each. No Select condition applies there,
                // because SaveData has already set these rows to 済. For each ingredient, the food
                // row is saved first, and its ID keys the Tomato, Amino, Fatty and Car saves that
                // follow.
                oneItemMenuMasterID = SearchOneItemMenuMaster(pGroupCode, rowItem, itemMenuFilter, csvDataTable);

                //  一品献立の材料を取得する
                DataRow[] rowIngredients = csvDataTable.Select(itemMenuFilter + " and 一品献立名 = \'" + rowItem["一品献立名"].ToString() + "\'");

                // 一品献立データの保存処理
                oneItemMenuMasterID = SaveItemMenuData(pGroupCode, rowItem, oneMealMenuMasterID, oneItemMenuMasterID, orderNo);
       
                // 献立材料のマスタを件数に応じて更新または再作成
                SearchItemMenuMeterialMasters(pGroupCode, rowIngredients, oneItemMenuMasterID);

                //献立材料の登録

                foreach (var rowIngredient in rowIngredients)
                {

                    // 食品テーブルのデータの保存処理
                    var foodID = SaveFoodIngredientData(rowIngredient);

                    // トマトテーブルのデータの保存処理
                    SaveTomatoData(rowIngredient, foodID);

                    // アミノテーブルのデータの保存処理
                    SaveAminoData(rowIngredient, foodID);

                    // 脂肪テーブルのデータの保存処理
                    SaveFattyData(rowIngredient, foodID);

                    // 炭水化物テーブルのデータの保存処理
                    SaveCarData(rowIngredient, foodID);

                }

            }
            // Always true, like SaveOneMealMenuCSV.
            return true;
        }

        private static DataTable GetDistinctRecords(DataTable dataTable, string filter, string[] fields)
        {
            // DefaultView is the table's own shared view, so the RowFilter set next stays on the
            // passed table after this method returns.
            DataView dv = dataTable.DefaultView;
            dv.RowFilter = filter;
            // ToTable(true, fields) copies only the listed columns of the filtered rows and drops
            // rows equal in all of them. For example, ten ingredient rows of one dish collapse to
            // one dtItem row. The result is a new table, so later edits to the source rows do not
            // reach it.
            return dv.ToTable(true, fields);

        }


        /// <summary>
        /// 文字列が日付かどうか判断する
        /// </summary>
        /// <param name="strDate">日付の判断をしたい文字列</param>
        /// <returns>・日付:true　・日付以外:false</returns>
        private static bool isDate(string strDate)
        {
            try
            {
                // DateTime.Parse reads the text using the current culture. Any exception it
                // raises, whatever the input, turns into false below.
                System.DateTime d = System.DateTime.Parse(strDate);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>一日献立データの保存処理</summary>
        private static int SaveDayMenuData(string pGroupCode, DataRow rowDay, int oneDayMenuDataID, int foodKindCode)
        {
            DateTime dDate;
            // Stays at DateTime's default value when Day年月日 does not parse, so an unreadable date
            // is saved with that value rather than rejected.
            dDate = new DateTime();

            var data = new BObject.OneDayMenuData();
            var updFlg = 2;
            // The ID from SearchOneDayMenu is passed in with the data. SaveData treats 0 or less
            // as no existing day.
            data.OneDayMenuID = oneDayMenuDataID;
            data.MenuName = rowDay["一日献立名"].ToString();
            if (isDate(rowDay["Day年月日"].ToString()))
            {
                dDate = System.Convert.ToDateTime(rowDay["Day年月日"].ToString());
            }
            data.MenuDate = dDate;
            data.FoodKind.FoodKindName = rowDay["Day食種"].ToString();
            data.FoodKindCode = foodKindCode;
            data.Furigana = "";
            // Convert.ToByte accepts only 0 to 255. A larger or negative Day廃棄率 throws
            // OverflowException and stops the import.
            data.ScrappageFlag = System.Convert.ToByte(rowDay["Day廃棄率"]);
            data.Remarks = rowDay["Dayコメント"].ToString();
            // アミノレバンEN must be whole-number text, or ToInt32 throws FormatException.
            data.AminolebanEN = System.Convert.ToInt32(rowDay["アミノレバンEN"].ToString());

            // Returns the saved day's ID, which SaveData passes to the meal level.
            oneDayMenuDataID = BLogic.OneDayMenuDataManager.SaveCSVDayData(pGroupCode, data, ref updFlg, false);
            return oneDayMenuDataID;

        }

        /// <summary>一食献立データの保存処理</summary>
        private static int SaveMealMenuData(string pGroupCode, DataRow rowMeal, int oneDayMenuDataID, int oneMealMenuMasterID, int foodKindCode)
        {
            DateTime dDate;
            // Same default-date rule as SaveDayMenuData, applied to the meal's own 年月日.
            dDate = new DateTime();

            var data = new BObject.OneMealMenuMaster();
            // The ID from SearchOneMealMenuMaster goes in with the data. The return of
            // SaveCSVMealMaster replaces it, and that return is the ID used from here on.
            data.MealMenuMasterID = oneMealMenuMasterID;
            data.MenuName = rowMeal["一食献立名"].ToString();
            if (isDate(rowMeal["年月日"].ToString()))
            {
                dDate = System.Convert.ToDateTime(rowMeal["年月日"].ToString());
            }
            data.MenuDate = dDate;
            data.FoodKindCode = foodKindCode;
            data.Furigana = "";
            // Meal廃棄率 has the same 0 to 255 limit as the day level, because of Convert.ToByte.
            data.ScrappageFlag = System.Convert.ToByte(rowMeal["Meal廃棄率"]);
            data.ImageFilePath = rowMeal["Meal画像"].ToString();
            data.Remarks = rowMeal["Mealコメント"].ToString();
            // Meal登録 goes through Convert.ToBoolean, while the dish-level 登録 is compared with 1
            // after ToInt32. The two flags are therefore expected in different forms.
            data.Displayflag = System.Convert.ToBoolean(rowMeal["Meal登録"]);

            // CSVから取得した一食献立データを、一食献立マスタに保存
            oneMealMenuMasterID = BLogic.OneMealMenuMasterManager.SaveCSVMealMaster(pGroupCode, data);

            // 献立を日付、食種、一日献立名、一食献立名から検索し、該当時間帯に一食献立名が登録されているかチェック
            var mealData = new BObject.OneMealMenuData();
            // Links a meal master to one day menu and to the time zone number in 時間帯.
            mealData.DayMenuDataID = oneDayMenuDataID;
            mealData.MealMenuMasterID = oneMealMenuMasterID;
            mealData.TimeZoneID = System.Convert.ToInt32(rowMeal["時間帯"].ToString());

            // 一食献立データのできているかIDのチェック
            var oneMealMenuDataID = BLogic.OneMealMenuDataManager.SearchOneMealMenuData(pGroupCode, oneDayMenuDataID, System.Convert.ToInt32(rowMeal["時間帯"].ToString()), oneMealMenuMasterID);
            mealData.MealMenuDataID = oneMealMenuDataID;

            // CSVから取得した一食献立データを、一食献立データに保存
            BLogic.OneMealMenuDataManager.SaveCSVMealData(pGroupCode, mealData);

            // Returns the master ID, not the meal data ID, because dishes are linked to the meal
            // master through MealMenuMasterID.
            return oneMealMenuMasterID;
        }

        /// <summary>一品献立データの保存処理</summary>
        private static int SaveItemMenuData(string pGroupCode, DataRow rowItem, int mealMasterID, int oneItemMenuMasterID,　int orderNo)
        {

            var data = new BObject.OneItemMenuMaster();
            // The ID from SearchOneItemMenuMaster. The return of SaveItemMenuMasterCSV replaces
            // it.
            data.OneItemMasterID = oneItemMenuMasterID;
            data.Name = rowItem["一品献立名"].ToString();
            data.Furigana = rowItem["Itemふりがな"].ToString();

            // Item廃棄率 is read as a whole number, the same way the search filter reads it as
            // ScrappageFlag, so both places stay comparable.
            data.ScrapFlag = System.Convert.ToInt32(rowItem["Item廃棄率"].ToString());

            //Itemテーブル登録が"1"だったら
            if (System.Convert.ToInt32(rowItem["登録"].ToString()) == 1)
            {
                data.DisplayFlag = true;
            }
            else
            {
                data.DisplayFlag = false;
            }
            data.Remarks = rowItem["コメント"].ToString();
            // Same order-number lookup and ID pairing as in SearchOneItemMenuMaster.
            data.ItemClassificationID1 = BLogic.ItemClassificationManager.SearchByOrderNo((int)ClassificationType.Season, System.Convert.ToInt32(rowItem["季節"].ToString()));
            data.ItemClassificationID2 = BLogic.ItemClassificationManager.SearchByOrderNo((int)ClassificationType.Cooking, System.Convert.ToInt32(rowItem["調理"].ToString()));
            data.ItemClassificationID3 = BLogic.ItemClassificationManager.SearchByOrderNo((int)ClassificationType.Ingredients, System.Convert.ToInt32(rowItem["材料"].ToString()));
            data.ItemClassificationID4 = BLogic.ItemClassificationManager.SearchByOrderNo((int)ClassificationType.Type, System.Convert.ToInt32(rowItem["種類"].ToString()));
            data.Pretreatment = "";
            data.Recipe = rowItem["レシピ"].ToString();
            data.ImageFileName = rowItem["画像"].ToString();
            data.Calorie = System.Convert.ToDouble(rowItem["熱量"].ToString());
            data.Protein = System.Convert.ToDouble(rowItem["蛋白質"].ToString());
            data.Fat = System.Convert.ToDouble(rowItem["脂質"].ToString());
            data.Sugar = System.Convert.ToDouble(rowItem["炭水化物"].ToString());
            data.Salt = System.Convert.ToDouble(rowItem["食塩"].ToString());

            // The returned ID is the one the dish's materials and its meal link attach to.
            oneItemMenuMasterID = BLogic.OneItemMenuMasterManager.SaveItemMenuMasterCSV(pGroupCode, data);

            // 一食献立に一品献立のデータを作る
            var itemMenu = new BObject.OneItemMenuData();
            itemMenu.MealMenuMasterID = mealMasterID;
            itemMenu.OneItemMenuMasterID = oneItemMenuMasterID;
            // Convert.ToByte throws OverflowException once a meal has more than 255 dishes.
            itemMenu.OrderNo = System.Convert.ToByte(orderNo);
            BLogic.OneItemMenuDataManager.SaveItemMenuDataCSV(pGroupCode, itemMenu);
            // SaveOneItemMenuCSV passes this ID to SearchItemMenuMeterialMasters for the material
            // records.
            return oneItemMenuMasterID;
        }

        /// <summary>一品献立に結びついた食品の献立材料データの保存処理</summary>
        private static int SaveItemMenuMaterialData(string pGroupCode, DataRow rowIngredient, int oneItemMenuMasterID, int oneItemMenuMeterialMasterID, int orderNo)
        {
            var num = "";

            var data = new BObject.OneItemMenuMeterialMaster();
            // 0 for a new material, or the stored ID when SearchItemMenuMeterialMasters pairs a
            // row with an existing record.
            data.OneItemMenuMaterialMasterID = oneItemMenuMeterialMasterID;
            data.OneItemMenuMasterID = oneItemMenuMasterID;
            data.OrderNo = orderNo;
            // SaveFoodIngredientData pads the same column the same way, so the material and the
            // food share one five-character number.
            num = FoodNumberSetting(rowIngredient["五訂食品番号"].ToString());
            data.FoodNumber = num.ToString();
            data.GroupName = rowIngredient["グループ名"].ToString();
            // 使用量 must be whole-number text. Convert.ToInt32 throws FormatException on a value
            // such as 12.5.
            data.QuantityConsumed = System.Convert.ToInt32(rowIngredient["使用量"].ToString());
            data.Parenthesis = rowIngredient["括弧"].ToString();
            data.IngredientName = rowIngredient["成分表での名称"].ToString();

            // Returns the manager's result, which neither caller reads.
            return BLogic.OneItemMenuMeterialMasterManager.SaveItemMenuMeterialMasterCSV(pGroupCode, data);
        }

        /// <summary>一品献立に結びついた食品の食品テーブルのCSVデータ保存処理</summary>
        private static int SaveFoodIngredientData(DataRow rowIngredient)
        {
            var data = new BObject.FoodIngredient();
            // The plain names 食品名, ふりがな and 廃棄率 used here are the ingredient-level columns after
            // the header swap, not the dish or meal ones.
            data.FoodNumber = FoodNumberSetting(rowIngredient["五訂食品番号"].ToString());
            data.FoodName = rowIngredient["食品名"].ToString();
            data.Furigana = rowIngredient["ふりがな"].ToString();
            data.IngradientName = rowIngredient["成分表での名称"].ToString();
            data.ScrapageRate = System.Convert.ToDouble(rowIngredient["廃棄率"]);
            // These fields have no CSV column and are saved as 0.
            data.WeightchngRate = 0;
            data.Allergy = 0;
            data.Weight = 0;
            data.StandardUnitID = 0;
            data.Classification = 0;

            // The returned ID is the FoodID key for this ingredient's Tomato, Amino, Fatty and Car
            // rows, so this save must come before those four.
            return BLogic.FoodIngredientManager.SaveFoodIngredientCSV(data);
        }

        /// <summary>一品献立に結びついた食品のTomatoデータ保存処理</summary>
        private static bool SaveTomatoData(DataRow rowIngredient, int foodID)
        {
            var data = new BObject.FoodIngredientTomato();
            data.FoodID = foodID;
            data.Calorie = System.Convert.ToDouble(rowIngredient["エネルギー(kcal)"]);
            data.CaloriekJ = System.Convert.ToDouble(rowIngredient["エネルギー(kJ)"]);
            data.Moisture = System.Convert.ToDouble(rowIngredient["水分(g)"]);
            // 蛋白質 is the dish-level column that SaveItemMenuData also reads.
            data.Protein = System.Convert.ToDouble(rowIngredient["蛋白質"]);
            data.Fat = System.Convert.ToDouble(rowIngredient["脂質(g)"]);
            data.Carbohydrate = System.Convert.ToDouble(rowIngredient["炭水化物(g)"]);
            data.Ash = System.Convert.ToDouble(rowIngredient["灰分(g)"]);
            data.Sodium = System.Convert.ToDouble(rowIngredient["ナトリウム(mg)"]);
            data.Potassium = System.Convert.ToDouble(rowIngredient["カリウム(mg)"]);
            data.Calcium = System.Convert.ToDouble(rowIngredient["カルシウム(mg)"]);
            data.Magnesium = System.Convert.ToDouble(rowIngredient["マグネシウム(mg)"]);
            data.Phosphorus = System.Convert.ToDouble(rowIngredient["リン(mg)"]);
            data.Iron = System.Convert.ToDouble(rowIngredient["鉄(mg)"]);
            data.Zinc = System.Convert.ToDouble(rowIngredient["亜鉛(mg)"]);
            data.Copper = System.Convert.ToDouble(rowIngredient["銅(mg)"]);
            data.Manganese = System.Convert.ToDouble(rowIngredient["マンガン(mg)"]);
            data.Retinol = System.Convert.ToDouble(rowIngredient["レチノール(μg)"]);
            data.Carotin = System.Convert.ToDouble(rowIngredient["カロテン(μg)"]);
            data.RetinolEquivalance = System.Convert.ToDouble(rowIngredient["レチノール当量(μg)"]);
            data.VitaminD = System.Convert.ToDouble(rowIngredient["ビタミンD(μg)"]);
            data.VitaminE = System.Convert.ToDouble(rowIngredient["ビタミンE(mg)"]);
            data.Copper = System.Convert.ToDouble(rowIngredient["銅(mg)"]);
            data.Manganese = System.Convert.ToDouble(rowIngredient["マンガン(mg)"]);
            data.Retinol = System.Convert.ToDouble(rowIngredient["レチノール(μg)"]);
            data.Carotin = System.Convert.ToDouble(rowIngredient["カロテン(μg)"]);
            data.RetinolEquivalance = System.Convert.ToDouble(rowIngredient["レチノール当量(μg)"]);
            data.VitaminD = System.Convert.ToDouble(rowIngredient["ビタミンD(μg)"]);
            data.VitaminE = System.Convert.ToDouble(rowIngredient["ビタミンE(mg)"]);
            data.VitaminK = System.Convert.ToDouble(rowIngredient["ビタミンK(μg)"]);
            data.VitaminB1 = System.Convert.ToDouble(rowIngredient["ビタミンB1(mg)"]);
            data.VitaminB2 = System.Convert.ToDouble(rowIngredient["ビタミンB2(mg)"]);
            data.Niacin = System.Convert.ToDouble(rowIngredient["ナイアシン(mg)"]);
            data.VitaminB6 = System.Convert.ToDouble(rowIngredient["ビタミンB6(mg)"]);
            data.VitaminB12 = System.Convert.ToDouble(rowIngredient["ビタミンB12(μg)"]);
            data.FolicAcid = System.Convert.ToDouble(rowIngredient["葉酸(μg)"]);
            data.PantothenicAcid = System.Convert.ToDouble(rowIngredient["パントテン酸(mg)"]);
            data.VitaminC = System.Convert.ToDouble(rowIngredient["ビタミンC(mg)"]);
            data.FattyAcidSaturation = System.Convert.ToDouble(rowIngredient["飽和脂肪酸(g)"]);
            data.FattyAcidMonobalency = System.Convert.ToDouble(rowIngredient["一価不飽和脂肪酸(g)"]);
            data.FattyAcidPolyvalence = System.Convert.ToDouble(rowIngredient["多価不飽和脂肪酸(g)"]);
            data.Cholestrol = System.Convert.ToDouble(rowIngredient["コレステロール(mg)"]);
            data.DietaryFiberGross = System.Convert.ToDouble(rowIngredient["食物繊維総量(g)"]);
            data.DietaryFiberWaterSolubility = System.Convert.ToDouble(rowIngredient["水溶性食物繊維(g)"]);
            data.DietaryFiberInsolubility = System.Convert.ToDouble(rowIngredient["不溶性食物繊維(g)"]);
            data.SaltSuitableQuantity = System.Convert.ToDouble(rowIngredient["食塩相当量(g)"]);
            // Protein is set a second time, so the value saved is the one from Tomatoたんぱく質(g),
            // which was the first of the two たんぱく質(g) columns in the original file.
            data.Protein = System.Convert.ToDouble(rowIngredient["Tomatoたんぱく質(g)"]);
            data.GreenAndYellowVegetableFlag = System.Convert.ToDouble(rowIngredient["緑黄色野菜"]);
            data.Flag1 = 0;
            data.Flag2 = 0;
            data.Flag3 = 0;
            data.Flag4 = 0;
            data.Flag5 = 0;
            data.Comment1 = "";
            data.Comment2 = "";
            // The file has no column for these (the header above names none of them), so they are saved
            // as 0, like the flags.
            data.CarotinAlpha = 0;  // カロテンα
            data.CarotinBeta = 0;  // カロテンβ
            data.Criptokisantin = 0;  // クリプトキサンチン
            data.BetaCarotinEquivalence = 0;  // βカロテン当量(μg)
            data.TocopherolAlpha = 0;  // トコフェロールα
            data.TocopherolBeta = 0;  // トコフェロールβ
            data.TocopherolGamma = 0;  // トコフェロールγ
            data.TocopherolDelta = 0;  // トコフェロールδ
            data.Choavlm = 0;  // 利用可能炭水化物
            data.Alc = 0;  // アルコール
            data.Nitra = 0;  // 硝酸イオン
            data.Thebrn = 0;  // テオブロミン
            data.Caffn = 0;  // カフェイン
            data.Tan = 0;  // タンニン
            data.Polyphent = 0;  // ポリフェノール
            data.Aceac = 0;  // 酢酸
            data.CookingOil = 0;  // 調理油
            data.Oa = 0;  // 有機酸
            // Only the FoodID link is passed with the data. No group code is given at this level.
            BLogic.FoodIngredientTomatoManager.Save(data);

           
            return true;
        }

        /// <summary>一品献立に結びついた食品のアミノデータ保存処理</summary>
        private static bool SaveAminoData(DataRow rowIngredient, int foodID)
        {
            var data = new BObject.FoodIngredientAmino();
            data.FoodID = foodID;
            // The plain たんぱく質(g) is the second column of that name in the original file, in the
            // amino acid block. The first one was renamed Tomatoたんぱく質(g) and is read by
            // SaveTomatoData.
            data.Protein = Convert.ToDouble(rowIngredient["たんぱく質(g)"]);
            data.Isoleucine = Convert.ToDouble(rowIngredient["イソロイシン(mg)"]);
            data.Leucine = Convert.ToDouble(rowIngredient["ロイシン(mg)"]);
            data.Lysine = Convert.ToDouble(rowIngredient["リジン(mg)"]);
            data.Methionine = Convert.ToDouble(rowIngredient["メチオニン(mg)"]);
            data.Cysteine = Convert.ToDouble(rowIngredient["シスチン(mg)"]);
            data.Phenylalanine = Convert.ToDouble(rowIngredient["フェニルアラニン(mg)"]);
            data.Thyrosin = Convert.ToDouble(rowIngredient["チロシン(mg)"]);
            data.Threonine = Convert.ToDouble(rowIngredient["スレオニン(mg)"]);
            data.Triptophan = Convert.ToDouble(rowIngredient["トリプトファン(mg)"]);
            data.Valine = Convert.ToDouble(rowIngredient["バリン(mg)"]);
            data.Histidine = Convert.ToDouble(rowIngredient["ヒスチジン(mg)"]);
            data.Arginine = Convert.ToDouble(rowIngredient["アルギニン(mg)"]);
            data.Alanine = Convert.ToDouble(rowIngredient["アラニン(mg)"]);
            data.AsparticAcid = Convert.ToDouble(rowIngredient["アスパラギン酸(mg)"]);
            data.GlutamicAcid = Convert.ToDouble(rowIngredient["グルタミン酸(mg)"]);
            data.Glycine = Convert.ToDouble(rowIngredient["グリシン(mg)"]);
            data.Proline = Convert.ToDouble(rowIngredient["プロリン(mg)"]);
            data.Ceric = Convert.ToDouble(rowIngredient["セリン(mg)"]);
            data.AromaticAminoAcidTotal = Convert.ToDouble(rowIngredient["芳香族アミノ酸(mg)"]);
            data.SulfurAminoAcidTotal = Convert.ToDouble(rowIngredient["含硫アミノ酸(mg)"]);
            // 水分(g) is the same column that SaveTomatoData reads as Moisture and SaveCarData reads
            // as Water.
            data.Moisture = Convert.ToDouble(rowIngredient["水分(g)"]);
            // These have no CSV column and are saved as 0.
            data.AminoAcidProtein = 0;  // アミノ酸組成によるたんぱく質(g)
            data.AminoAcidTotal = 0;  // アミノ酸合計(mg)
            data.Ammonia = 0;  // アンモニア(mg)
            data.Hydroxyproline = 0;  // ヒドロキシプロリン(g)
            data.SurplusAmmonia = 0;  // 剰余アンモニア(g)
            BLogic.FoodIngredientAminoManager.Save(data);

            return true;
        }

        /// <summary>一品献立に結びついた食品の脂肪酸データ保存処理</summary>
        private static bool SaveFattyData(DataRow rowIngredient, int foodID)
        {
            var data = new BObject.FoodIngredientFatty();
            // OldFoodNumber is left empty. The row is tied to its food by FoodID only.
            data.OldFoodNumber = "";
            data.FoodID = foodID;
            data.ButyricAcid = Convert.ToDouble(rowIngredient["酪酸(mg)"]);
            data.HexanoicAcid = Convert.ToDouble(rowIngredient["ヘキサン酸(mg)"]);
            data.OctanoicAcid = Convert.ToDouble(rowIngredient["オクタン酸(mg)"]);
            data.DecanoicAcid = Convert.ToDouble(rowIngredient["デカン酸(mg)"]);
            data.DecenoicAcid = Convert.ToDouble(rowIngredient["デセン酸(mg)"]);
            data.LauricAcid = Convert.ToDouble(rowIngredient["ラウリン酸(mg)"]);
            data.MyristicAcid = Convert.ToDouble(rowIngredient["ミリスチン酸(mg)"]);
            data.MyristoleicAcid = Convert.ToDouble(rowIngredient["ミリストレイン酸(mg)"]);
            data.PentaDecanoicAcid = Convert.ToDouble(rowIngredient["ペンタデカン酸(mg)"]);
            // Names such as 15:0ant(mg) contain a colon, and like every key here they must match
            // the header text exactly.
            data.Ant150 = Convert.ToDouble(rowIngredient["15:0ant(mg)"]);
            data.PentaDecenoicAcid = Convert.ToDouble(rowIngredient["ペンタデセン酸(mg)"]);
            data.PalmiticAcid = Convert.ToDouble(rowIngredient["パルミチン酸(mg)"]);
            data.Iso160 = Convert.ToDouble(rowIngredient["16:0iso(mg)"]);
            data.PalmetoleicAcid = Convert.ToDouble(rowIngredient["パルミトレイン酸(mg)"]);
            data.HexadecadienoicAcid = Convert.ToDouble(rowIngredient["ヘキサデカトリエン酸(mg)"]);
            data.HeptadecanoicAcid = Convert.ToDouble(rowIngredient["ヘプタデカン酸(mg)"]);
            data.Ant170 = Convert.ToDouble(rowIngredient["17:0ant(mg)"]);
            data.HeptadecenoicAcid = Convert.ToDouble(rowIngredient["ヘプタデセン酸(mg)"]);
            data.StearicAcid = Convert.ToDouble(rowIngredient["ステアリン酸(mg)"]);
            data.OleicAcid = Convert.ToDouble(rowIngredient["オレイン酸(mg)"]);
            data.LinoleicAcid = Convert.ToDouble(rowIngredient["リノール酸(mg)"]);
            data.Linolenicacid = Convert.ToDouble(rowIngredient["リノレン酸(mg)"]);
            data.ylinolenicAcid = Convert.ToDouble(rowIngredient["γ-リノレン酸(mg)"]);
            data.OctadecatetraenoicAcid = Convert.ToDouble(rowIngredient["オクタデカテトラエン酸(mg)"]);
            data.ArachicAcid = Convert.ToDouble(rowIngredient["アラキジン酸(mg)"]);
            data.IcosenoicAcid = Convert.ToDouble(rowIngredient["イコセン酸(mg)"]);
            data.IcosadienoicAcid = Convert.ToDouble(rowIngredient["イコサジエン酸(mg)"]);
            // The header has one イコサトリエン酸(mg) column. It fills the n-6 field on the line above,
            // and the n-3 field is saved as 0.
            data.IcosatrienoicAcidn6 = Convert.ToDouble(rowIngredient["イコサトリエン酸(mg)"]);
            data.IcosatrienoicAcidn3 = 0;  // イコサトリエン酸n-3(mg)
            data.IcosatetraenoicAcid = Convert.ToDouble(rowIngredient["イコサテトラエン酸(mg)"]);
            data.ArachidonicAcid = Convert.ToDouble(rowIngredient["アラキドン酸(mg)"]);
            data.IcosapentaenoicAcid = Convert.ToDouble(rowIngredient["イコサペンタエン酸(mg)"]);
            data.BehenicAcid = Convert.ToDouble(rowIngredient["ベヘン酸(mg)"]);
            data.DocosenoicAcid = Convert.ToDouble(rowIngredient["ドコセン酸(mg)"]);
            data.DocosadienoicAcid = Convert.ToDouble(rowIngredient["ドコサジエン酸(mg)"]);
            data.DocosapentaenoicAcidn3 = Convert.ToDouble(rowIngredient["ドコサペンタエン酸n-3(mg)"]);
            data.DocosapentaenoicAcidn6 = Convert.ToDouble(rowIngredient["ドコサペンタエン酸n-6(mg)"]);
            data.DocosahexaenoicAcid = Convert.ToDouble(rowIngredient["ドコサヘキサエン酸(mg)"]);
            data.LignocericAcid = Convert.ToDouble(rowIngredient["リグノセリン酸(mg)"]);
            data.TetracosenoicAcid = Convert.ToDouble(rowIngredient["テトラコセン酸(mg)"]);
            // 水分 without a unit is one of the eight trailing columns of new_Header, separate from
            // 水分(g).
            data.Water = Convert.ToDouble(rowIngredient["水分"]);
            data.Triacylglycerol = Convert.ToDouble(rowIngredient["トリアシルグリセロール当量"]);
            data.Shisubakusen = Convert.ToDouble(rowIngredient["シスバクセン酸"]);
            // The column name contains a space. It must match the header text exactly.
            data.F18D1Total = Convert.ToDouble(rowIngredient["18:1 計"]);
            data.Octadecatrienoate = Convert.ToDouble(rowIngredient["オクタデカトリエン酸"]);
            data.Heputadekajien = Convert.ToDouble(rowIngredient["ヘプタデカジエン酸"]);
            data.Octadecadienoic = Convert.ToDouble(rowIngredient["オクタデカジエン酸"]);
            data.UnidentifiedFatty = Convert.ToDouble(rowIngredient["未同定脂肪酸"]);
            BLogic.FoodIngredientFattyManager.Save(data);

            return true;
        }

        /// <summary>一品献立に結びついた食品の炭水化物データ保存処理</summary>
        private static bool SaveCarData(DataRow rowIngredient, int foodID)
        {
            var data = new BObject.FoodIngredientCar();
            data.OldFoodNumber = "";
            data.FoodID = foodID;
            // Water here comes from 水分(g), not from the trailing 水分 column that SaveFattyData
            // reads.
            data.Water = Convert.ToDouble(rowIngredient["水分(g)"]);
            // The file has no column for the rest, so they are saved as 0.
            data.Choavlm = 0;  // 単糖当量(g)
            data.Starch = 0;  // でん粉(g)
            data.Glus = 0;  // ぶどう糖(g)
            data.Frus = 0;  // 果糖(g)
            data.Gals = 0;  // ガラクトース(g)
            data.Sucs = 0;  // しょ糖(g)
            data.Mals = 0;  // 麦芽糖(g)
            data.Lacs = 0;  // 乳糖(g)
            data.Tres = 0;  // トレハロース(g)
            data.ChoavlTotal = 0;  // 利用可能炭水化物合計(g)
            data.Sortl = 0;  // ソルビトール(g)
            data.Mantl = 0;  // マンニトール(g)
            data.Forac = 0;  // ギ酸(g)
            data.Aceac = 0;  // 酢酸(g)
            data.Glyclac = 0;  // グリコール酸(g)
            data.Lacac = 0;  // 乳酸(g)
            data.Glucac = 0;  // グルコン酸(g)
            data.Oxalac = 0;  // シュウ酸(g)
            data.Malonicac = 0;  // マロン酸(g)
            data.Sucac = 0;  // コハク酸(g)
            data.Fumac = 0;  // フマル酸(g)
            data.Malac = 0;  // リンゴ酸(g)
            data.Tarac = 0;  // 酒石酸(g)
            data.Gluakac = 0;  // α‐ケトグルタル酸(g)
            data.Citac = 0;  // クエン酸(g)
            data.Salac = 0;  // サリチル酸(g)
            data.Pchouac = 0;  // p‐クマル酸(g)
            data.Caffac = 0;  // コーヒー酸(g)
            data.Ferac = 0;  // フェルラ酸(g)
            data.Chlrac = 0;  // クロロゲン酸(g)
            data.Quinac = 0;  // キナ酸(g)
            data.Orotic = 0;  // オロト酸(g)
            data.OaTotal = 0;  // 計(g)
            BLogic.FoodIngredientCarManager.Save(data);


   
            return true;
        }





        #region "CSVファイル入力　使わないかも"

        /// <summary>
        /// This is an instance field, so none of the static methods can read it. They take the
        /// group code as pGroupCode instead.
        /// </summary>
        private string GroupCode = NutritionService.Classes.NMService.isGroupId;

        #region "献立データ"
        /// <summary>一品献立テーブルと一品献立食品テーブルのCSVデータ保存処理</summary>
        public static void SaveItemMenuData(string pGroupCode, DataRow itemDataRow)
        {
            // Reads cells by position, 11 to 19, rather than by name, so it follows the raw column
            // order and not the names in new_Header.
            int ReturnItemMenuID = 0;
            var ingreObj = new BObject.OneItemMenuMeterialMaster();
            var oneitemObj = new BObject.OneItemMenuMaster();
            var mealObj = new BObject.OneItemMenuData();

            // 一品献立
            oneitemObj.Name = itemDataRow[11].ToString();
            oneitemObj.Furigana = itemDataRow[12].ToString();

            // The text 無 gives ScrapFlag 0. Any other text gives 1.
            if (itemDataRow[13].ToString() == "無")
            {
                oneitemObj.ScrapFlag = 0;
            }
            else
            {
                oneitemObj.ScrapFlag = 1;
            }

            // All four classifications are looked up by their cell text, with the same second
            // argument 1.
            oneitemObj.ItemClassificationID1 = BLogic.ItemClassificationManager.SearchItems(itemDataRow[14].ToString(), 1);
            oneitemObj.ItemClassificationID2 = BLogic.ItemClassificationManager.SearchItems(itemDataRow[15].ToString(), 1);
            oneitemObj.ItemClassificationID3 = BLogic.ItemClassificationManager.SearchItems(itemDataRow[16].ToString(), 1);
            oneitemObj.ItemClassificationID4 = BLogic.ItemClassificationManager.SearchItems(itemDataRow[17].ToString(), 1);

            oneitemObj.Recipe = itemDataRow[18].ToString();
            oneitemObj.ImageFileName = itemDataRow[19].ToString();

            // 既に一品献立が登録されていない場合は登録
            if (!BLogic.OneItemMenuMasterManager.Search(pGroupCode, oneitemObj.Name))
            {
                // 一品献立を登録し、一品献立テーブルのIDを取得
                ReturnItemMenuID = BLogic.OneItemMenuMasterManager.Save(pGroupCode, oneitemObj);

                // 一品献立
                ingreObj.OneItemMenuMasterID = ReturnItemMenuID;
                // Runs only when Search reports no dish with this name in the group. A dish found
                // by name is left as it is. Only the new master ID is set on the material object
                // before it is saved.
                BLogic.OneItemMenuMeterialMasterManager.Save(pGroupCode, ingreObj);

                // The dish data is saved with the new master ID only. No meal link or order number
                // is set here.
                mealObj.OneItemMenuMasterID = ReturnItemMenuID;
                BLogic.OneItemMenuDataManager.Save(pGroupCode, mealObj);
            }

        }
        #endregion

        #region "食品テーブルトマト"
        /// <summary>食品テーブルのTomatoデータ保存処理</summary>
        public static void SaveIngredientTomatoData_OLD(DataRow ingredientDataRow)
        {
            // Fills a FoodIngredient and a FoodIngredientTomato from fixed positions 22 to 25, 32
            // to 70 and 148, rather than from column names.
            var num = "";

            // 食品
            var dataIngre = new BObject.FoodIngredient();
            // Same five-character padding as the other food number reads.
            num = FoodNumberSetting(ingredientDataRow[22].ToString());
            dataIngre.FoodNumber = num.ToString();
            dataIngre.FoodGroup.FoodGroupName = ingredientDataRow[23].ToString();
            dataIngre.Furigana = ingredientDataRow[24].ToString();
            dataIngre.IngradientName = ingredientDataRow[25].ToString();

            // トマト
            var dataTomato = new BObject.FoodIngredientTomato();
            dataTomato.Calorie = Convert.ToDouble(ingredientDataRow[32].ToString());
            dataTomato.CaloriekJ = Convert.ToDouble(ingredientDataRow[33].ToString());
            dataTomato.Moisture = Convert.ToDouble(ingredientDataRow[34].ToString());
            dataTomato.Protein = Convert.ToDouble(ingredientDataRow[35].ToString());
            dataTomato.Fat = Convert.ToDouble(ingredientDataRow[36].ToString());
            dataTomato.Carbohydrate = Convert.ToDouble(ingredientDataRow[37].ToString());
            dataTomato.Ash = Convert.ToDouble(ingredientDataRow[38].ToString());
            dataTomato.Sodium = Convert.ToDouble(ingredientDataRow[39].ToString());
            dataTomato.Potassium = Convert.ToDouble(ingredientDataRow[40].ToString());
            dataTomato.Calcium = Convert.ToDouble(ingredientDataRow[41].ToString());
            dataTomato.Magnesium = Convert.ToDouble(ingredientDataRow[42].ToString());
            dataTomato.Phosphorus = Convert.ToDouble(ingredientDataRow[43].ToString());
            dataTomato.Iron = Convert.ToDouble(ingredientDataRow[44].ToString());
            dataTomato.Zinc = Convert.ToDouble(ingredientDataRow[45].ToString());
            dataTomato.Copper = Convert.ToDouble(ingredientDataRow[46].ToString());
            dataTomato.Manganese = Convert.ToDouble(ingredientDataRow[47].ToString());
            dataTomato.Retinol = Convert.ToDouble(ingredientDataRow[48].ToString());
            dataTomato.Carotin = Convert.ToDouble(ingredientDataRow[49].ToString());
            dataTomato.RetinolEquivalance = Convert.ToDouble(ingredientDataRow[50].ToString());
            dataTomato.VitaminD = Convert.ToDouble(ingredientDataRow[51].ToString());
            dataTomato.VitaminE = Convert.ToDouble(ingredientDataRow[52].ToString());
            dataTomato.VitaminK = Convert.ToDouble(ingredientDataRow[53].ToString());
            dataTomato.VitaminB1 = Convert.ToDouble(ingredientDataRow[54].ToString());
            dataTomato.VitaminB2 = Convert.ToDouble(ingredientDataRow[55].ToString());
            dataTomato.Niacin = Convert.ToDouble(ingredientDataRow[56].ToString());
            dataTomato.VitaminB6 = Convert.ToDouble(ingredientDataRow[57].ToString());
            dataTomato.VitaminB12 = Convert.ToDouble(ingredientDataRow[58].ToString());
            dataTomato.FolicAcid = Convert.ToDouble(ingredientDataRow[59].ToString());
            dataTomato.PantothenicAcid = Convert.ToDouble(ingredientDataRow[60].ToString());
            dataTomato.VitaminC = Convert.ToDouble(ingredientDataRow[61].ToString());
            dataTomato.FattyAcidSaturation = Convert.ToDouble(ingredientDataRow[62].ToString());
            dataTomato.FattyAcidMonobalency = Convert.ToDouble(ingredientDataRow[63].ToString());
            dataTomato.FattyAcidPolyvalence = Convert.ToDouble(ingredientDataRow[64].ToString());
            dataTomato.Cholestrol = Convert.ToDouble(ingredientDataRow[65].ToString());
            dataTomato.DietaryFiberWaterSolubility = Convert.ToDouble(ingredientDataRow[66].ToString());
            dataTomato.DietaryFiberInsolubility = Convert.ToDouble(ingredientDataRow[67].ToString());
            dataTomato.DietaryFiberGross = Convert.ToDouble(ingredientDataRow[68].ToString());
            dataTomato.SaltSuitableQuantity = Convert.ToDouble(ingredientDataRow[69].ToString());
            // Protein is set a second time from position 70, which replaces the value taken from
            // position 35.
            dataTomato.Protein = Convert.ToDouble(ingredientDataRow[70].ToString());
            dataTomato.GreenAndYellowVegetableFlag = Convert.ToDouble(ingredientDataRow[148].ToString());
        }
        #endregion
        #endregion

    }
}
