/*
 * Builds a shared DataTable of export rows and writes it to a quoted CSV file. LoadExportItemData
 * looks up one item menu and picks scrappage and weight-change flags from the day data, the meal
 * master or the item itself. It then adds one row per child material, filled by the Kondate or
 * Seibun setters, with day and meal totals added in Seibun mode. LoadExportFoodStandardUnitData
 * adds one row from a food standard unit. CSVExportItem writes every row currently in the table,
 * so the loaders must run first; a wCnt of 0 starts a new file with a header and later counts
 * append.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;

namespace NutritionCSV
{
    /// <summary>
    /// １件分（献立１食分(朝昼夕){1行}、１腕分(５食分）)のＣＳＶ出力クラス
    /// </summary>
    public partial class FileOutputService
    {
        /// <summary>
        /// データテーブルに本体データを設定
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="OneItemMenuId"></param>
        /// <param name="rOutputKind"></param>
        /// <param name="oneMealMenuMaster"></param>
        /// <param name="oneMealMenuData"></param>
        /// <param name="oneDayMenuData"></param>
        public void LoadExportItemData(string pGroupCode, int OneItemMenuId, enum_OutputFileKind rOutputKind
            , OneMealMenuMaster oneMealMenuMaster, OneMealMenuData oneMealMenuData, OneDayMenuData oneDayMenuData
            , FoodIngredientTomato foodIngredientTomato_Day, FoodIngredientAmino foodIngredientAmino_Day, FoodIngredientFatty foodIngredientFatty_Day, FoodIngredientCar foodIngredientCar_Day
            , double[] foodGroupWeight_Day
            , FoodIngredientTomato foodIngredientTomato_Meal, FoodIngredientAmino foodIngredientAmino_Meal, FoodIngredientFatty foodIngredientFatty_Meal, FoodIngredientCar foodIngredientCar_Meal
            , double[] foodGroupWeight_Meal
            )
        {

            // Both flags default to 0 when no day, meal master or item supplies them.
            int rScrappageFlag = 0;
            int rWeightchangeFlag = 0;
            // Placeholder only: it is recomputed for each child material before it is used.
            double retuCalc = 1.0d;

            // The table is created lazily on first use with every column of ItemDataColumnArray,
            // whatever its FileOut flag. Column position i therefore matches
            // ItemDataColumnArray[i], and CSVExportItem relies on that when it filters by FileOut.
            if (csvExportTable == null)
            {
                csvExportTable = new DataTable();
                for (int i = 0; i < ItemDataColumnArray.Length; i++)
                {
                    //出力データ格納用データテーブルに全項目追加（ファイル出力フラグの状態で、出力部分に出力する）
                    csvExportTable.Columns.Add(ItemDataColumnArray[i].ColumnName, Type.GetType(ConvertToTypeName(ItemDataColumnArray[i].ColumnType)));
                }
            }

            //品目より献立情報（使用量）を算出
            OneItemMenuMaster oneItemManuMaster_Item = OneItemMenuMasterManager.GetItem(pGroupCode, OneItemMenuId);
            // When the item is not found, no row is added and the table keeps its earlier rows.
            if (oneItemManuMaster_Item == null)
            {
                return; // 最終子品目削除時がある。。
            }

            //廃棄　加熱変重
            if (oneDayMenuData != null)
            {
                // Day data takes priority over the meal master, which takes priority over the
                // item's own flags. oneMealMenuData plays no part in choosing the flags.
                rScrappageFlag = oneDayMenuData.ScrappageFlag;
                rWeightchangeFlag = oneDayMenuData.WeightchangeFlag;
            }
            else if (oneMealMenuMaster != null)
            {
                rScrappageFlag = oneMealMenuMaster.ScrappageFlag;
                rWeightchangeFlag = oneMealMenuMaster.WeightchangeFlag;
            }
            else if (oneItemManuMaster_Item != null)
            {
                // Reached only when neither day data nor a meal master was passed. The item's
                // ScrapFlag then stands in for the scrappage flag.
                rScrappageFlag = oneItemManuMaster_Item.ScrapFlag;
                rWeightchangeFlag = oneItemManuMaster_Item.WeightchangeFlag;
            }

            // Item-level totals start empty and are only filled in Seibun mode. In Kondate mode
            // they stay at their defaults and are not passed to the row setter.
            FoodIngredientTomato foodIngredientTomato_Item = new FoodIngredientTomato();
            FoodIngredientAmino foodIngredientAmino_Item = new FoodIngredientAmino();
            FoodIngredientFatty foodIngredientFatty_Item = new FoodIngredientFatty();
            FoodIngredientCar foodIngredientCar_Item = new FoodIngredientCar();
            // 31 slots, indexes 0 to 30, sized to receive the per-group weights from
            // SumOneItemSeibunData.
            double[] foodGroupWeight_Item = new double[31];

            // 成分の時はその品目は食品群別重量を算出しておく
            if (rOutputKind == enum_OutputFileKind.Seibun)
            {
                // Totals for the whole item are computed once, before any row is built. Every
                // child row of this item then carries the same item totals.
                SumOneItemSeibunData(pGroupCode, rScrappageFlag, rWeightchangeFlag, OneItemMenuId
                            , ref foodIngredientTomato_Item, ref foodIngredientAmino_Item, ref foodIngredientFatty_Item, ref foodIngredientCar_Item
                            , ref foodGroupWeight_Item);
            }

            // A null list means no rows are added for this item.
            List<OneItemMenuMeterialMaster> oneItemManuMeterial_ChildItem = OneItemMenuMeterialMasterManager.GetListDetail(pGroupCode, oneItemManuMaster_Item.OneItemMasterID);
            if (oneItemManuMeterial_ChildItem != null)
            {
                foreach (OneItemMenuMeterialMaster rOneItemMenuMeterialMaster in oneItemManuMeterial_ChildItem)
                {
                    // 成分データを取得できない場合は0で表示
                    FoodIngredientAmino foodIngredientAmino_ChildItem = new FoodIngredientAmino();
                    FoodIngredientFatty foodIngredientFatty_ChildItem = new FoodIngredientFatty();
                    FoodIngredientTomato foodIngredientTomato_ChildItem = new FoodIngredientTomato();
                    FoodIngredientCar foodIngredientCar_ChildItem = new FoodIngredientCar();
                    FoodIngredientManager.GetItems(rOneItemMenuMeterialMaster.FoodNumber
                        , ref foodIngredientTomato_ChildItem
                        , ref foodIngredientFatty_ChildItem
                        , ref foodIngredientAmino_ChildItem
                        , ref foodIngredientCar_ChildItem);

                    //カロリー計算、食品群別重量計算用補正率取得
                    retuCalc = CalcService.RetuCalc(rScrappageFlag, rWeightchangeFlag, rOneItemMenuMeterialMaster.Scrappage, rOneItemMenuMeterialMaster.WeightChange);

                    // retuCalc comes from the flags together with this material's own Scrappage
                    // and WeightChange. In Seibun mode the nutrient values are scaled by the
                    // consumed quantity and this factor. Otherwise they are expressed per 100 g,
                    // and the factor is not used.
                    if (rOutputKind == enum_OutputFileKind.Seibun)
                    {
                        //分量
                        foodIngredientTomato_ChildItem = FoodIngredientTomatoManager.GetItem(foodIngredientTomato_ChildItem, rOneItemMenuMeterialMaster.QuantityConsumed, retuCalc);
                        foodIngredientAmino_ChildItem = FoodIngredientAminoManager.GetItem(foodIngredientAmino_ChildItem, rOneItemMenuMeterialMaster.QuantityConsumed, retuCalc);
                        foodIngredientFatty_ChildItem = FoodIngredientFattyManager.GetItem(foodIngredientFatty_ChildItem, rOneItemMenuMeterialMaster.QuantityConsumed, retuCalc);
                        foodIngredientCar_ChildItem = FoodIngredientCarManager.GetItem(foodIngredientCar_ChildItem, rOneItemMenuMeterialMaster.QuantityConsumed, retuCalc);
                    }
                    else
                    {
                        //100g当たり
                        foodIngredientTomato_ChildItem = FoodIngredientTomatoManager.GetItem(foodIngredientTomato_ChildItem, 100d);
                        foodIngredientAmino_ChildItem = FoodIngredientAminoManager.GetItem(foodIngredientAmino_ChildItem, 100d);
                        foodIngredientFatty_ChildItem = FoodIngredientFattyManager.GetItem(foodIngredientFatty_ChildItem, 100d);
                        foodIngredientCar_ChildItem = FoodIngredientCarManager.GetItem(foodIngredientCar_ChildItem, 100d);
                    }

                    // 食品テーブルから取得
                    FoodIngredient foodIngredient_Item = FoodIngredientManager.GetItem(rOneItemMenuMeterialMaster.FoodNumber);
                    // A missing food record is replaced by an empty object carrying only the food
                    // number, so the row is still written.
                    if (foodIngredient_Item == null)
                    {
                        foodIngredient_Item = new FoodIngredient();
                        foodIngredient_Item.FoodNumber = rOneItemMenuMeterialMaster.FoodNumber;
                    }

                    // The group ID is overwritten with 30 after scaling, and the setters receive
                    // this value for every child row.
                    foodIngredientTomato_ChildItem.FoodGroupID = 30; //食品群：集計部
                    DataRow row = csvExportTable.NewRow();

                    // For any output kind other than Kondate or Seibun, the new row reaches
                    // Rows.Add with no values set.
                    if (rOutputKind == enum_OutputFileKind.Kondate)
                    {
                        //献立表データをセット
                        setDataToDataRow_Kondate(pGroupCode, rOutputKind, ref row, oneItemManuMaster_Item, foodIngredient_Item, rOneItemMenuMeterialMaster
                                                        , foodIngredientTomato_ChildItem, foodIngredientAmino_ChildItem, foodIngredientFatty_ChildItem, foodIngredientCar_ChildItem
                                                        , oneMealMenuData, oneMealMenuMaster, oneDayMenuData
                                                        );
                    }
                    else if (rOutputKind == enum_OutputFileKind.Seibun)
                    {
                        //成分表データをセット
                        setDataToDataRow_Seibun(pGroupCode, ref row, oneItemManuMaster_Item, foodIngredient_Item, rOneItemMenuMeterialMaster
                                                        , foodIngredientTomato_Item, foodIngredientAmino_Item, foodIngredientFatty_Item, foodIngredientCar_Item, foodGroupWeight_Item
                                                        , foodIngredientTomato_ChildItem, foodIngredientAmino_ChildItem, foodIngredientFatty_ChildItem, foodIngredientCar_ChildItem
                                                        , oneDayMenuData, oneMealMenuData, oneMealMenuMaster
                                                        );

                        // 日のデータを追加
                        if (oneDayMenuData != null)
                        {
                            // Day totals are copied into the row only when day data was given.
                            // They are taken as passed in, not recomputed here.
                            setDataToDataRow_Seibun_Day(ref row
                                   , foodIngredientTomato_Day
                                   , foodIngredientAmino_Day
                                   , foodIngredientFatty_Day
                                   , foodIngredientCar_Day
                                   , foodGroupWeight_Day
                                        );
                        }

                        // 食のデータを追加
                        if (oneMealMenuData != null)
                        {
                            // Meal totals are added on the same terms, only when meal data was
                            // given.
                            setDataToDataRow_Seibun_Meal(ref row
                                   , foodIngredientTomato_Meal
                                   , foodIngredientAmino_Meal
                                   , foodIngredientFatty_Meal
                                   , foodIngredientCar_Meal
                                   , foodGroupWeight_Meal
                                        );
                        }
                    }

                    // Exactly one row is added per child material, so an item with three materials
                    // adds three rows.
                    csvExportTable.Rows.Add(row);

                }

            }
        }

        /// <summary>
        /// 使用量ＣＳＶ出力
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="rOutKind"></param>
        /// <param name="wCnt"></param>
        /// <returns></returns>
        public bool CSVExportItem(string fileName, enum_OutputFileKind rOutKind, int wCnt)
        {
            string file_buff = fileName;
            string outbuff = "";

            // On the first write (wCnt 0), an existing file is deleted first. If deletion fails,
            // the message and path are shown and false is returned without writing anything.
            if (wCnt == 0 && System.IO.File.Exists(file_buff)) { 
                try
                {
                    System.IO.File.Delete(file_buff);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + file_buff);
                    return false;
                }
            }

            FileStream fs;
            StreamWriter sw;
            string rec;

            // wCnt 0 creates the file and writes a header, while any other value appends with no
            // header. The header starts with the output kind name, then each FileOut column name,
            // all in quotes. For example, kind Kondate with FileOut columns A and B gives
            // "Kondate","A","B". Header names are not passed through ConvCSVString.
            if (wCnt == 0)
            {
                //ストリーム開始
                fs = new FileStream(file_buff, FileMode.Create, FileAccess.Write);
                // The writer uses the platform default encoding and a 60000-character buffer.
                sw = new StreamWriter(fs, System.Text.Encoding.Default, 60000);

                //ヘッダレ
                outbuff = "\"" + rOutKind.ToString() + "\",";
                for (int j = 0; j < ItemDataColumnArray.Length; j++)
                {
                    if (ItemDataColumnArray[j].FileOut == true)
                    {
                        outbuff = outbuff + "\"" + ItemDataColumnArray[j].ColumnName + "\"";
                        outbuff += ",";
                    }
                }
                //末尾のカンマ削除
                outbuff = outbuff.Substring(0, outbuff.Length - 1);
                // The trimmed line always keeps at least the quoted kind field, and CRLF ends it.
                sw.Write(outbuff + "\r\n");
            }
            else
            {
                //ストリーム開始
                fs = new FileStream(file_buff, FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(fs, System.Text.Encoding.Default, 60000);
            }

            //行単位
            foreach (DataRow frow in csvExportTable.Rows)
            {
                //明細カラム単位

                rec = "\"" + rOutKind.ToString() + "\",";
                // i indexes both the row and ItemDataColumnArray. This holds only because the
                // table columns were built from that array in the same order.
                for (int i = 0; i < frow.ItemArray.Length; i++)
                {
                    if (ItemDataColumnArray[i].FileOut == true)
                    {
                        // A DBNull cell converts to an empty string, so unset columns are written
                        // as "".
                        string colDataStr = frow[i].ToString();

                        //CSVエスケープ文字（カンマ、ダブルクォートがあった場合、『"』で囲う※ダブルクォートは2つになる）CSVパースクラスでは、ダブルクォートで囲われた場合はシングルコーテーションに修正される
                        colDataStr = NutritionCSV.CSVParser.ConvCSVString(colDataStr, true);

                        // Every value is quoted after escaping, including numbers, so with kind
                        // Seibun a value of 12.5 is written as "12.5" after the leading "Seibun",
                        // field.
                        rec = rec + "\"" + colDataStr + "\"";
                        rec += ",";
                    }
                }
                //末尾のカンマ削除
                rec = rec.Substring(0, rec.Length - 1);
                rec += "\r\n";
                // Each line repeats the kind name as its first field, matching the header layout.
                sw.Write(rec);
                // The writer is flushed after every row, so rows written before any later failure
                // are already on disk.
                sw.Flush();
                rec = string.Empty;

            }

            //ストリーム終了
            sw.Close();
            // The writer is closed before the stream it wraps.
            sw.Dispose();
            fs.Close();
            fs.Dispose();

            // true is returned once all rows are written. The delete failure above is the only
            // path that returns false.
            return true;
        }

        #region データ格納用データテーブル作成

        /// <summary>
        /// データテーブルに食品標準単位のデータを設定
        /// </summary>
        /// <param name="rFoodStandardUnitID"></param>
        public void LoadExportFoodStandardUnitData(int rFoodStandardUnitID)
        {
            // When the unit is not found, nothing is added and the table is not created.
            FoodStandardUnit rFoodStandardUnit = FoodStandardUnitManager.GetItem(rFoodStandardUnitID);
            if (rFoodStandardUnit != null)
            {
                // This is the same lazy creation as in LoadExportItemData, so whichever loader
                // runs first builds the column set.
                if (csvExportTable == null)
                {
                    csvExportTable = new DataTable();
                    for (int i = 0; i < ItemDataColumnArray.Length; i++)
                    {
                        //出力データ格納用データテーブルに全項目追加（ファイル出力フラグの状態で、出力部分に出力する）
                        csvExportTable.Columns.Add(ItemDataColumnArray[i].ColumnName, Type.GetType(ConvertToTypeName(ItemDataColumnArray[i].ColumnType)));

                    }
                }

                DataRow row = csvExportTable.NewRow();

                // Values go by position into the first four columns of ItemDataColumnArray. For
                // this export, that array must list food number, unit 1, unit 2 and standard
                // quantity in that order.
                row[ItemDataColumnArray[0].ColumnName] = rFoodStandardUnit.FoodNumber;
                row[ItemDataColumnArray[1].ColumnName] = rFoodStandardUnit.PerUnit;
                row[ItemDataColumnArray[2].ColumnName] = rFoodStandardUnit.DisplayUnit;
                row[ItemDataColumnArray[3].ColumnName] = rFoodStandardUnit.StandardQuantity;

                csvExportTable.Rows.Add(row);
            }

        }

        /// <summary>
        /// 成分値をオブジェクトに格納する（食種）
        /// </summary>
        /// <param name="foodKindMaster"></param>
        public void setSeibunToObjectFoodKind(string Key, string StrValue, int IntValue, double DblValue, ref FoodKindMaster foodKindMaster)
        {
            // The key is a column label. Only the two listed labels change the object, both from
            // StrValue, and any other key leaves it unchanged.
            switch (Key)
            {
                case "食種名":
                    foodKindMaster.FoodKindName = StrValue;
                    break;
                case "説明":
                    foodKindMaster.Explanation = StrValue;
                    break;
            }
        }

        /// <summary>
        /// 成分値をオブジェクトに格納する（食品標準単位）
        /// </summary>
        /// <param name="foodStandardUnit"></param>
        public void setSeibunToObjectFoodStandardUnit(string Key, string StrValue, int IntValue, double DblValue, ref FoodStandardUnit foodStandardUnit)
        {
            // The three text labels take StrValue, and the gram quantity label takes DblValue. Any
            // other key leaves the object unchanged.
            switch (Key)
            {
                case "食品番号":
                    foodStandardUnit.FoodNumber = StrValue;
                    break;
                case "目安単位１":
                    foodStandardUnit.PerUnit = StrValue;
                    break;
                case "目安単位２":
                    foodStandardUnit.DisplayUnit = StrValue;
                    break;
                case "目安分量(g)":
                    foodStandardUnit.StandardQuantity = DblValue;
                    break;
            }
        }

        #endregion

    }
}
