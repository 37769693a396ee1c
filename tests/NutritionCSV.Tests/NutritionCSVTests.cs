using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionCSV.Forms;
using NutritionSearchForm;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using Suite.Tests;
using Xunit;
using static Suite.Tests.TestForms;

namespace NutritionCSV.Tests
{
    /// <summary>
    /// The CSV panel on a form under Xvfb, as the main form hosts it, driven through its buttons; every dialog a
    /// click opens is answered as a user would (Click). The tests' menus are group T021, their foods T21…, their
    /// food kinds and portion units 021…; each test starts without them.
    /// </summary>
    public class NutritionCSVTests : IDisposable
    {
        const string Db = "eiyoudb";
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "NutritionCSV.Tests");
        static readonly string Day = DateTime.Today.AddDays(7).ToString("yyyy/MM/dd");
        readonly Form form = new Form { Width = 1000, Height = 700 };
        NutritionCSVcontrol panel;

        static NutritionCSVTests()
        {
            var s = ConfigurationManager.AppSettings;
            DBService.ConnStringSet(s["DbServer"], s["DbPort"], s["DbUser"], s["DbPassword"], s["DbName"]);
            NMService.isGroupId = "T021";
        }

        public NutritionCSVTests()
        {
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);   // a file left over would make the save dialog ask
            Directory.CreateDirectory(Dir);
            const string foods = " WHERE foodid IN (SELECT foodid FROM foodingredientchart WHERE foodnumber LIKE '%T21%');";
            TestDb.Execute(Db, string.Concat(new[] { "onedaymenudata", "onemealmenudata", "onemealmenumaster", "oneitemmenudata", "oneitemmenumaster", "oneitemmenumaterialmaster" }
                    .Select(t => "DELETE FROM " + t + " WHERE groupcode = 'T021';"))
                + string.Concat(new[] { "foodingredientcharttomato", "foodingredientchartaminoacid", "foodingredientchartfattyacid", "foodingredientchartcar", "foodstandardunit" }
                    .Select(t => "DELETE FROM " + t + foods))
                + "DELETE FROM foodingredientchart WHERE foodnumber LIKE '%T21%'; DELETE FROM foodkindmaster WHERE foodkindname LIKE '021%';"
                + "DELETE FROM standardunit WHERE perunit LIKE '021%'; UPDATE outputcsvmaster SET outputflag = true");
            OptionService.blOption[(int)OptionType.OP_NUTRIENT_MANAGEMENT_PART_TIME] = true;
            OptionService.blOption[(int)OptionType.OP_INDIVISUALRECORD] = false;
            Host();
        }

        void Host()
        {
            form.Controls.Clear();
            panel = new NutritionCSVcontrol();
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
        }

        public void Dispose() => form.Dispose();

        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        /// <summary>What a click showed: the message texts, the overwrite prompts and whether a file dialog opened.</summary>
        class Shown
        {
            public List<string> Messages = new List<string>();
            public List<string> Prompts = new List<string>();
            public bool FileDialog;
        }

        /// <summary>
        /// Clicks a panel button and answers what opens: a message with OK, the menu selection of an import with OK
        /// (every menu comes marked), an overwrite prompt with the next button of answers (上書き when none is left),
        /// the menu search with 全選択 and OK, the kind and portion lists by marking the tests' rows, the column
        /// settings by clearing the boxes named in answers, and a file dialog with file.
        /// </summary>
        Shown Click(string button, string file = null, params string[] answers)
        {
            var shown = new Shown();
            var next = new Queue<string>(answers);
            WhileModal(() => typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Button>(panel, button), new object[] { EventArgs.Empty }), top =>
            {
                if (top is DisplayMessage)
                {
                    shown.Messages.Add(Find<Label>(top, "lblMessage").Text);
                    Find<Button>(top, "btnOk").PerformClick();
                }
                else if (top is InportPresenceCheck)
                {
                    shown.Prompts.Add(Find<Label>(top, "lblMsg").Text);
                    Find<Button>(top, next.Count > 0 ? next.Dequeue() : "btnOverwrite").PerformClick();
                }
                else if (top is InportDaySelect) Find<Button>(top, "buttonOK").PerformClick();
                else if (top is StatisticsSearch)
                {
                    FindAll<Button>(top).First(b => b.Text == "全選択").PerformClick();
                    FindAll<Button>(top).First(b => b.Text == "OK").PerformClick();
                }
                else if (top is NutritionSearchFkCSV || top is FoodStandardUnitCSV)
                {
                    C1FlexGrid grid = FindAll<C1FlexGrid>(top).Single();
                    string key = top is NutritionSearchFkCSV ? "FoodKindName" : "FoodNumber";
                    for (int r = 1; r < grid.Rows.Count; r++)
                        if (Convert.ToString(grid[r, key]).StartsWith(top is NutritionSearchFkCSV ? "021" : "T21")) grid[r, "Selected"] = "●";
                    Find<Button>(top, "btnOK").PerformClick();
                }
                else if (top is OutputSettingKondate)
                {
                    foreach (string box in answers) Find<CheckBox>(top, box).Checked = false;
                    Find<Button>(top, "button_OK").PerformClick();
                }
                else if (top.GetType().FullName.Contains("CommonDialog"))
                {
                    shown.FileDialog = true;
                    FindAll<ComboBox>(top).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    ((Button)top.AcceptButton).PerformClick();
                }
            });
            return shown;
        }

        /// <summary>Picks the file with ファイル選択 and runs 取込.</summary>
        Shown Import(string file, params string[] answers)
        {
            Click("btnSelectInputFile", file);
            return Click("btnExecuteInput", null, answers);
        }

        /// <summary>Writes a CSV file as the program's files are: Shift_JIS, every field quoted.</summary>
        static string Csv(string name, params string[] lines)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllText(path, string.Concat(lines.Select(l => string.Join(",", l.Split(',').Select(c => "\"" + c + "\"")) + "\r\n")), Encoding.GetEncoding("Shift_JIS"));
            return path;
        }

        /// <summary>A written file read back through the program's own reader: the header and each row by column name.</summary>
        static (string[] Key, List<Dictionary<string, string>> Rows) Read(string path)
        {
            string[] key = null;
            string[,] value = null;
            CSVParser.ToArr(path, ref key, ref value);
            var rows = Enumerable.Range(0, value.GetLength(0)).Select(r => Enumerable.Range(0, key.Length).ToDictionary(c => key[c], c => value[r, c])).ToList();
            return (key, rows);
        }

        /// <summary>A day menu of two meals (breakfast: rice and miso soup; lunch: fish) with three new foods, per 100 g.</summary>
        static string DayFile() => Csv("day.csv",
            "Kondate,一日年月日,一日食種,一日献立名,一日廃棄率,一日重量変換率,一日コメント,一食年月日,一食食種,一食献立名,一食時間帯,一食登録,一品年月日,一品食種,一品献立名,登録,一品人数,五訂食品番号,食品名,使用量,廃棄率,エネルギー(kcal),一品たんぱく質(g),食塩相当量(g)",
            $"Kondate,{Day},021食,試験の一日,1,0,冬の献立,{Day},021食,朝の献立,1,1,{Day},021食,ごはん,1,1,T21001,試験の精白米,150,0,342,6.1,0",
            $"Kondate,{Day},021食,試験の一日,1,0,冬の献立,{Day},021食,朝の献立,1,1,{Day},021食,みそ汁,1,1,T21002,試験の味噌,12,0,192,12.5,12.4",
            $"Kondate,{Day},021食,試験の一日,1,0,冬の献立,{Day},021食,昼の献立,2,1,{Day},021食,焼き魚,1,1,T21003,試験のさけ,80,0,133,22.3,0.2");

        static object Scalar(string sql) => TestDb.Scalar(Db, sql);

        [Fact]
        public void ImportingADayMenuSavesItsMealsItemsAndFoods()
        {
            Shown shown = Import(DayFile());
            Assert.Equal(new[] { "取り込みが完了しました。" }, shown.Messages);
            Assert.Equal("試験の一日 冬の献立 1", Scalar("SELECT menuname || ' ' || remarks || ' ' || scrappageflag FROM onedaymenudata WHERE groupcode = 'T021'"));
            Assert.Equal("1:朝の献立 2:昼の献立", Scalar("SELECT string_agg(d.timezoneid || ':' || m.menuname, ' ' ORDER BY d.timezoneid) FROM onemealmenudata d"
                + " JOIN onemealmenumaster m ON m.mealmenumasterid = d.mealmenumasterid AND m.groupcode = 'T021' WHERE d.groupcode = 'T021'"));
            Assert.Equal("ごはん:T21001:150 みそ汁:T21002:12 焼き魚:T21003:80", Scalar("SELECT string_agg(i.menuname || ':' || m.foodnumber || ':' || m.quantityconsumed, ' ' ORDER BY m.foodnumber)"
                + " FROM oneitemmenumaster i JOIN oneitemmenumaterialmaster m ON m.oneitemmenumasterid = i.oneitemmenumasterid AND m.groupcode = 'T021' WHERE i.groupcode = 'T021'"));
            Assert.Equal(12.4, Scalar("SELECT t.saltsuitablequantity FROM foodingredientcharttomato t JOIN foodingredientchart f ON f.foodid = t.foodid WHERE f.foodnumber = 'T21002'"));
            Assert.Equal("冬の献立", Scalar("SELECT explanation FROM foodkindmaster WHERE foodkindname = '021食'"));
        }

        [Fact]
        public void ExportingTheDayMenuWritesItsColumnsAndFigures()
        {
            Import(DayFile());
            string kondate = Path.Combine(Dir, "kondate.csv"), seibun = Path.Combine(Dir, "seibun.csv");
            Shown shown = Click("btnOutputCSV_Menu01", kondate);
            Assert.True(shown.FileDialog);
            Assert.Equal(new[] { "出力が完了しました。" }, shown.Messages);
            var menu = Read(kondate);
            Assert.Equal(new[] { "Kondate", "一日年月日", "一日食種", "一日献立名" }, menu.Key.Take(4));
            Assert.Equal(new[] { "150 342 1", "12 192 1", "80 133 2" }, menu.Rows.Select(r => r["使用量"] + " " + r["エネルギー(kcal)"] + " " + r["一食時間帯"]));
            Assert.Equal(DateTime.Parse(Day), DateTime.Parse(menu.Rows[0]["一日年月日"]));

            Find<RadioButton>(panel, "radioSeibun").Checked = true;
            Click("btnOutputCSV_Menu01", seibun);
            var nutrients = Read(seibun);
            Assert.Equal(new[] { "Seibun", "一日年月日" }, nutrients.Key.Take(2));
            // 150 g of 342 kcal per 100 g is 513 kcal; breakfast adds the soup's 23, the day the fish's 106.
            Assert.Equal(new[] { "513 513 536 642", "23 23 536 642", "106 106 106 642" },
                nutrients.Rows.Select(r => string.Join(" ", r["エネルギー(kcal)"], r["一品エネルギー(kcal)"], r["一食エネルギー(kcal)"], r["一日エネルギー(kcal)"])));
            Assert.Equal("1.7", nutrients.Rows[0]["一日食塩相当量(g)"]);
        }

        [Fact]
        public void EachIngredientRowOfANutrientFileCarriesItsOwnFattyAcidRatiosAndTheWholeDish()
        {
            // One dish of 100 g rice (n-6 800 mg, n-3 400 mg, tocopherol α 0.5 mg, caffeine 0)
            // and 100 g sesame (n-6 600 mg, n-3 100 mg, 0.2 mg, caffeine 20 mg, 20 % waste: 125 g to buy).
            const string head = "Kondate,一食年月日,一食食種,一食献立名,一食時間帯,一食登録,一品年月日,一品食種,一品献立名,登録,一品人数,五訂食品番号,食品名,使用量,廃棄率,リノール酸(mg),リノレン酸(mg),トコフェロールα,カフェイン";
            Import(Csv("dish.csv", head, $"Kondate,{Day},021食,朝の献立,1,1,{Day},021食,ごはん,1,1,T21001,試験の精白米,100,0,800,400,0.5,0",
                $"Kondate,{Day},021食,朝の献立,1,1,{Day},021食,ごはん,1,1,T21004,試験のごま,100,20,600,100,0.2,20"));
            string seibun = Path.Combine(Dir, "dish_seibun.csv");
            Find<RadioButton>(panel, "radioSeibun").Checked = true;
            Click("btnOutputCSV_Menu03", seibun);
            Assert.Equal(new[] { "T21001 100 800 400 2.0 0.5 0 | 1400 500 2.8 0.7 20", "T21004 125 600 100 6.0 0.2 20 | 1400 500 2.8 0.7 20" }, Read(seibun).Rows.OrderBy(r => r["食品番号"], StringComparer.Ordinal)
                .Select(r => string.Join(" ", r["食品番号"], r["廃棄率「有」使用量"], r["ｎ-6(mg)"], r["ｎ-3(mg)"], r["n-6/n-3比"], r["トコフェロールα"], r["カフェイン"],
                    "|", r["一品ｎ-6(mg)"], r["一品ｎ-3(mg)"], r["一品n-6/n-3比"], r["一品トコフェロールα"], r["一品カフェイン"])));
        }

        [Fact]
        public void TheOldLayoutGivesEachFoodItsSeriesTotalsAGroupColumnAndItsWeightAsTheTotal()
        {
            // One dish: 100 g rice of group 1 (n-6 800 mg, n-3 400 mg) and 30 g of a ready-made food of group 31.
            const string head = "Kondate,一食年月日,一食食種,一食献立名,一食時間帯,一食登録,一品年月日,一品食種,一品献立名,登録,一品人数,五訂食品番号,食品名,使用量,廃棄率,リノール酸(mg),リノレン酸(mg)";
            Import(Csv("old.csv", head, $"Kondate,{Day},021食,朝の献立,1,1,{Day},021食,ごはん,1,1,01T21,試験の精白米,100,0,800,400",
                $"Kondate,{Day},021食,朝の献立,1,1,{Day},021食,ごはん,1,1,02T21,試験の惣菜,30,0,0,0"));
            TestDb.Execute(Db, "UPDATE foodingredientchart SET foodgroupid = 31 WHERE foodnumber = '02T21'");
            var old = new OldFileOutputService();
            using (var settings = new OutputSettingKondate { pr_MenuKind = 3 }) old.Initialize_ItemDataColumnArray_Menu(enum_OutputFileKind.Kondate, settings);
            old.LoadExportItemData("T021", Convert.ToInt32(Scalar("SELECT oneitemmenumasterid FROM oneitemmenumaster WHERE groupcode = 'T021'")), enum_OutputFileKind.Kondate, null, null, null);
            string file = Path.Combine(Dir, "old_out.csv");
            old.CSVExportItem(file, enum_OutputFileKind.Kondate);
            string[] key = null;
            string[,] value = null;
            CSVParser.ToArr(file, ref key, ref value);
            Assert.Equal(new[] { "01T21 400 800 100 0 100", "02T21 0 0 0 0 30" }, Enumerable.Range(0, value.GetLength(0)).Select(r => string.Join(" ",
                new[] { "食品番号", "ｎ-3(mg)", "ｎ-6(mg)", "穀類(g)", "その他の野菜類(g)", "食品合計(g)" }.Select(c => value[r, Array.IndexOf(key, c)]))).OrderBy(x => x, StringComparer.Ordinal));
        }

        [Fact]
        public void MealAndItemFilesStartWithTheirOwnMenu()
        {
            Import(DayFile());
            string meal = Path.Combine(Dir, "meal.csv"), item = Path.Combine(Dir, "item.csv");
            Click("btnOutputCSV_Menu02", meal);
            Click("btnOutputCSV_Menu03", item);
            var meals = Read(meal);
            Assert.Equal(new[] { "Kondate", "一食年月日", "一食食種", "一食献立名" }, meals.Key.Take(4));
            Assert.DoesNotContain("一日献立名", meals.Key);
            Assert.Equal(new[] { "昼の献立 焼き魚", "朝の献立 ごはん", "朝の献立 みそ汁" }, meals.Rows.Select(r => r["一食献立名"] + " " + r["一品献立名"]).OrderBy(x => x, StringComparer.Ordinal));
            var items = Read(item);
            Assert.Equal(new[] { "Kondate", "一品年月日", "一品食種", "一品献立名" }, items.Key.Take(4));
            Assert.DoesNotContain("一食献立名", items.Key);
            Assert.Equal(new[] { "ごはん 150", "みそ汁 12", "焼き魚 80" }, items.Rows.Select(r => r["一品献立名"] + " " + r["使用量"]).OrderBy(x => x, StringComparer.Ordinal));
        }

        [Fact]
        public void ABlankFoodGroupBeforeTheFoodNumberStillImportsTheFood()
        {
            Shown shown = Import(Csv("group.csv", "Kondate,一食年月日,一食食種,一食献立名,一食時間帯,一食登録,一品年月日,一品食種,一品献立名,登録,一品人数,食品群番号,五訂食品番号,食品名,使用量",
                $"Kondate,{Day},021食,朝の献立,1,1,{Day},021食,ごはん,1,1,,T21001,試験の精白米,150"));
            Assert.Equal(new[] { "取り込みが完了しました。" }, shown.Messages);
            Assert.Equal("試験の精白米", Scalar("SELECT foodname FROM foodingredientchart WHERE foodnumber = 'T21001'"));
        }

        [Fact]
        public void ImportingAnExistingMenuAsksBeforeOverwritingIt()
        {
            string file = DayFile();
            Import(file);
            object id = Scalar("SELECT onedaymenuid FROM onedaymenudata WHERE groupcode = 'T021'");

            Shown skipped = Import(file, "btnPass");
            Assert.Equal(DateTime.Parse(Day).ToString("yyyy/MM/dd") + " 021食 試験の一日\n\n既に存在します、上書きしますか。？", Assert.Single(skipped.Prompts));
            Assert.Equal(new[] { "取り込みが完了しました。" }, skipped.Messages);
            Assert.Equal(id, Scalar("SELECT onedaymenuid FROM onedaymenudata WHERE groupcode = 'T021'"));

            Shown overwritten = Import(file, "btnOverwrite", "btnAllOverwrite");
            Assert.Equal(2, overwritten.Prompts.Count);   // the day menu, then its first dish, which 全て上書き answers for all
            Assert.Contains("一品献立 = ごはん", overwritten.Prompts[1]);
            Assert.NotEqual(id, Scalar("SELECT onedaymenuid FROM onedaymenudata WHERE groupcode = 'T021'"));
            Assert.Equal(1L, Scalar("SELECT count(*) FROM onedaymenudata WHERE groupcode = 'T021'"));
            Assert.Equal(2L, Scalar("SELECT count(*) FROM onemealmenudata WHERE groupcode = 'T021'"));
        }

        [Fact]
        public void SkippingAnExistingMealKeepsTheNextMealWhole()
        {
            Import(DayFile());
            // Breakfast, which exists, then a new supper of two dishes a day later.
            string next = DateTime.Parse(Day).AddDays(1).ToString("yyyy/MM/dd");
            const string rice = "1,T21001,試験の精白米,150,0,342,6.1,0", soup = "1,T21002,試験の味噌,12,0,192,12.5,12.4";
            string again = Csv("meal_again.csv",
                "Kondate,一食年月日,一食食種,一食献立名,一食時間帯,一食登録,一品年月日,一品食種,一品献立名,登録,一品人数,五訂食品番号,食品名,使用量,廃棄率,エネルギー(kcal),一品たんぱく質(g),食塩相当量(g)",
                $"Kondate,{Day},021食,朝の献立,1,1,{Day},021食,ごはん,1,{rice}", $"Kondate,{Day},021食,朝の献立,1,1,{Day},021食,みそ汁,1,{soup}",
                $"Kondate,{next},021食,夕の献立,3,1,{next},021食,ごはん,1,{rice}", $"Kondate,{next},021食,夕の献立,3,1,{next},021食,みそ汁,1,{soup}");

            Shown shown = Import(again, "btnPass");
            Assert.Equal(new[] { "取り込みが完了しました。" }, shown.Messages);
            Assert.Equal(1L, Scalar("SELECT count(*) FROM onemealmenumaster WHERE groupcode = 'T021' AND menuname = '夕の献立'"));
            Assert.Equal(2L, Scalar("SELECT count(*) FROM oneitemmenudata d JOIN onemealmenumaster m ON m.mealmenumasterid = d.mealmenumasterid AND m.groupcode = 'T021'"
                + " WHERE d.groupcode = 'T021' AND m.menuname = '夕の献立'"));
        }

        [Fact]
        public void ColumnSettingsChooseTheColumnsOfANutrientFile()
        {
            Import(DayFile());
            Click("btnDay_OutputSetting", null, "check_2Calorie", "check_3AminoAcidAll");
            Assert.Equal("203:False 301:False", Scalar("SELECT string_agg(masterid || ':' || initcap(outputflag::text), ' ' ORDER BY masterid) FROM outputcsvmaster WHERE menukind = 1 AND NOT outputflag"));

            string seibun = Path.Combine(Dir, "chosen.csv");
            Find<RadioButton>(panel, "radioSeibun").Checked = true;
            Click("btnOutputCSV_Menu01", seibun);
            string[] key = Read(seibun).Key;
            Assert.DoesNotContain("一日エネルギー(kcal)", key);
            Assert.DoesNotContain("一日イソロイシン(mg)", key);
            Assert.Contains("一日エネルギー(kJ)", key);
            Assert.Contains("一食エネルギー(kcal)", key);   // the meal's settings are its own
            Assert.Contains("一食イソロイシン(mg)", key);

            string kondate = Path.Combine(Dir, "all.csv");   // a menu file keeps every column, to be read back
            Find<RadioButton>(panel, "radio_Kondate").Checked = true;
            Click("btnOutputCSV_Menu01", kondate);
            Assert.Contains("エネルギー(kcal)", Read(kondate).Key);
        }

        [Fact]
        public void FoodKindsGoOutAndComeBackByName()
        {
            string kinds = Csv("kinds.csv", "FoodKind,食種名,説明", "FoodKind,021特食,試験の食種");
            Assert.Equal(new[] { "取り込みが完了しました。" }, Import(kinds).Messages);
            Assert.Equal("試験の食種", Scalar("SELECT explanation FROM foodkindmaster WHERE foodkindname = '021特食'"));

            Assert.Contains("既に食種(021特食)は存在しています。", Import(kinds).Messages.Single());
            Assert.Equal(1L, Scalar("SELECT count(*) FROM foodkindmaster WHERE foodkindname = '021特食'"));

            string file = Path.Combine(Dir, "kinds_out.csv");
            Click("btnOutputCSV_Others01", file);
            var written = Read(file);
            Assert.Equal(new[] { "FoodKind", "食種名", "説明" }, written.Key);
            Assert.Equal("021特食 試験の食種", written.Rows.Select(r => r["食種名"] + " " + r["説明"]).Single());
        }

        [Fact]
        public void ARowWithATrailingCommaIsReadWithTheRest()
        {
            string kinds = Csv("kinds.csv", "FoodKind,食種名,説明", "FoodKind,021特食,試験の食種,", "FoodKind,021軟食,やわらかい食事");
            Assert.Equal(new[] { "取り込みが完了しました。" }, Import(kinds).Messages);
            Assert.Equal("021特食:試験の食種 021軟食:やわらかい食事", Scalar("SELECT string_agg(foodkindname || ':' || explanation, ' ' ORDER BY foodkindname) FROM foodkindmaster WHERE foodkindname LIKE '021%'"));
        }

        [Fact]
        public void PortionsAreAddedToKnownFoodsAndWrittenOut()
        {
            Import(DayFile());
            string portions = Csv("portions.csv", "FoodStandardUnit,食品番号,目安単位１,目安単位２,目安分量(g)",
                "FoodStandardUnit,T21001,021杯,杯,150", "FoodStandardUnit,T21009,021個,個,50");   // T21009 is no food: skipped
            Import(portions);
            Assert.Equal("T21001:021杯:杯:150", Scalar("SELECT string_agg(f.foodnumber || ':' || u.perunit || ':' || u.displayunit || ':' || s.standardquantity, ' ')"
                + " FROM foodstandardunit s JOIN foodingredientchart f ON f.foodid = s.foodid JOIN standardunit u ON u.standardunitid = s.standardunitid WHERE f.foodnumber LIKE 'T21%'"));
            Import(portions);
            Assert.Equal(1L, Scalar("SELECT count(*) FROM foodstandardunit s JOIN foodingredientchart f ON f.foodid = s.foodid WHERE f.foodnumber LIKE 'T21%'"));

            string file = Path.Combine(Dir, "portions_out.csv");
            Click("btnOutputCSV_Others02", file);
            var written = Read(file);
            Assert.Equal(new[] { "FoodStandardUnit", "食品番号", "目安単位１", "目安単位２", "目安分量(g)" }, written.Key);
            Assert.Equal("T21001 021杯 杯 150", written.Rows.Select(r => string.Join(" ", r["食品番号"], r["目安単位１"], r["目安単位２"], r["目安分量(g)"])).Single());
        }

        [Fact]
        public void PersonalRecordsGoToTheProgramThatHandlesThem()
        {
            Assert.False(Find<GroupBox>(panel, "grpPersonal").Visible);
            OptionService.blOption[(int)OptionType.OP_INDIVISUALRECORD] = true;
            Host();
            Assert.True(Find<GroupBox>(panel, "grpPersonal").Visible);

            int asked = 0;
            panel.outputPersonalRecordClicked += () => asked++;
            Click("btnPersonalRecord");
            Assert.Equal(1, asked);

            string[] keys = null;
            bool accept = false;
            panel.inputPersonalRecordClicked += (key, value) => { keys = key.Concat(new[] { value[0, 1] }).ToArray(); return accept; };
            string records = Csv("records.csv", "指導日付,氏名", $"{Day},試験太郎");
            Assert.Empty(Import(records).Messages);   // refused: no completion message
            Assert.Equal(new[] { "指導日付", "氏名", "試験太郎" }, keys);
            accept = true;
            Assert.Equal(new[] { "取り込みが完了しました。" }, Import(records).Messages);
        }

        [Fact]
        public void EveryActionWaitsForThePartTimeOption()
        {
            OptionService.blOption[(int)OptionType.OP_NUTRIENT_MANAGEMENT_PART_TIME] = false;
            OptionService.blOption[(int)OptionType.OP_INDIVISUALRECORD] = true;
            Host();
            foreach (string button in new[] { "btnSelectInputFile", "btnExecuteInput", "btnOutputCSV_Menu01", "btnOutputCSV_Others01", "btnDay_OutputSetting", "btnPersonalRecord" })
            {
                Shown shown = Click(button, Path.Combine(Dir, "refused.csv"));
                Assert.Equal(new[] { "この機能はご利用いただけません。" }, shown.Messages);
                Assert.False(shown.FileDialog);
            }
            Assert.False(File.Exists(Path.Combine(Dir, "refused.csv")));
        }
    }
}
