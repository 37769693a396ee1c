using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AltaLor;
using AltaLor.Classes;
using C1.Win.C1FlexGrid;
using MeisterManagement.Forms;
using MeisterManagement.UserControls;
using NPOI.SS.UserModel;
using Xunit;
using static MeisterManagement.Tests.Labelling;

namespace MeisterManagement.Tests
{
    /// <summary>
    /// The label, print and CSV screens: products picked there fill the report templates and the CSV file. Saving and
    /// printing stay behind the trial check; the tests that save clear it themselves.
    /// </summary>
    [Collection("labelling")]
    public class OutputTests
    {
        const string Label = "名    称：卵パン\r\n原材料名：小麦粉、鶏卵\r\n内 容 量：300g\r\n製 造 者：販売株式会社\r\n";
        readonly string file = Path.Combine(Path.GetTempPath(), "labelling-output");

        public OutputTests()
        {
            NewDataFile();
            var flour = Food(8, "01015", "小麦粉", 101, 350, 8, "04");
            var egg = Food(8, "12004", "鶏卵", 112, 150, 12, "06");
            var product = new ProductMaster { ProductType = 1, ProductCode = "P001", ProductName = "卵パン", ProductDisp = "卵パン", Label = Label, CreationDate = new System.DateTime(2024, 4, 1) };
            ProductMasterManager.Insert(product);
            ProductMasterManager.DeleteInsert(new List<ProductDetail>
            {
                new ProductDetail { ProductId = product.ProductId, DetailNo = 1, ChildProductType = 8, FoodId = flour.FoodId, FoodNumber = flour.FoodNumber, Weight = 200 },
                new ProductDetail { ProductId = product.ProductId, DetailNo = 2, ChildProductType = 8, FoodId = egg.FoodId, FoodNumber = egg.FoodNumber, Weight = 50 },
            }, 1);
        }

        /// <summary>Picks the product in the product picker of an output screen.</summary>
        static void Pick(Control screen)
        {
            Enter(screen, "txtProductCode", "P001");
            Click(screen, "btnSelect");
        }

        /// <summary>Opens a preview with a button of the screen; the handler gets the preview while it shows.</summary>
        static void Preview(Control screen, string button, System.Action<ProductPreview, C1FlexGrid> handler)
        {
            Dialog<ProductPreview>(preview =>
            {
                handler(preview, Find<C1FlexGrid>(preview, "flexPreview"));
                preview.Close();
            }, () => Click(screen, button));
        }

        static ISheet Saved(string file, string sheet)
        {
            using (var stream = File.OpenRead(file)) return WorkbookFactory.Create(stream).GetSheet(sheet);
        }

        static string Text(ISheet sheet, int row, int col) => sheet.GetRow(row)?.GetCell(col)?.ToString();

        [Fact]
        public void LabelOfAPickedProductFillsTheLabelTemplate()
        {
            using (var main = Main())
            {
                var screen = Screen<ProductLabel>(main, "productLabel1");
                Pick(screen);
                Preview(screen, "btnPreview", (preview, flex) =>
                {
                    Assert.Equal("卵パン", flex[0, 1]);
                    Assert.Equal(Label, flex[1, 1]);
                    Assert.Equal(main.Text, preview.Text);
                    NMService.IsTrial = false;
                    Extention.ExSaveExcel(flex, file + ".xls", "一括表示ラベル");
                });
            }
            var sheet = Saved(file + ".xls", "一括表示ラベル");
            Assert.Equal("卵パン", Text(sheet, 0, 1));
            Assert.Equal(Label, Text(sheet, 1, 1));
        }

        [Fact]
        public void ALabelMadeOnTheProductScreenIsSplitIntoItsItemsByTheHorizontalLabelData()
        {
            using (var main = Main())
            {
                // The label the product screen builds from the label items of the data file.
                var product = Screen<ProductManagement>(main, "productManagement1");
                Enter(product, "txtProductCode", "P002");
                Enter(product, "txtProductName", "食パン");
                ProductTests.AppendFoods(product, "小麦粉");
                var list = Find<C1FlexGrid>(product, "flexFoodList");
                Edit(list, RowOf(list, "FoodName", "小麦粉"), "Weight", "200");
                Enter(product, "numCapacityValue", "300");
                Enter(product, "txtStorageProcedure", "直射日光を避けて保存");
                var grids = Find<MeisterControls.UserControls.IngradientGrids>(main, "ingradientGrids1");
                string[] lines = Find<Control>(grids, "txtLabelDisp").Text.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None);
                Assert.Equal(new[] { "名    称：食パン", "原材料名：小麦粉、（一部に小麦を含む）", "内 容 量：300", "保存方法：直射日光を避けて保存" }, lines);
                // Taken into the label box with its button, and saved.
                Click(grids, "btnLabelCopy");
                Assert.Equal("製品を登録しました。", Answering(true, () => Click(main, "cmdRegist")).Last());

                var screen = Screen<ProductLabel>(main, "productLabel1");
                Enter(screen, "txtProductCode", "P002");
                Click(screen, "btnSelect");
                Preview(screen, "btnPreviewYoko", (preview, flex) =>
                {
                    int row = Enumerable.Range(0, flex.Rows.Count).Single(r => Equals(flex[r, 0], "食パン"));
                    Assert.Equal("小麦粉、（一部に小麦を含む）", flex[row, 1]);
                    Assert.Equal("300", flex[row, 3]);
                    Assert.Equal("直射日光を避けて保存", flex[row, 6]);
                });
            }
        }

        [Fact]
        public void PrintScreenListsTheProductAndDetailsItsNutrientsAndAllergens()
        {
            using (var main = Main())
            {
                var screen = Screen<ProductPrint>(main, "productPrint1");
                Pick(screen);
                Preview(screen, "btnPreview1", (preview, flex) =>
                {
                    Assert.Equal("P001", flex[2, 0]);
                    Assert.Equal("卵パン", flex[2, 1]);
                    Assert.Equal("製品名", flex[1, 1]);
                });
                Preview(screen, "btnPreview2", (preview, flex) =>
                {
                    Assert.Equal("エネルギー", flex[8, 0]);
                    Assert.Equal((350 * 2 + 150 * 0.5).ToString("N0"), flex[8, 1]);
                    Assert.Equal(new object[] { "○", "", "○" }, new[] { flex[14, 3], flex[14, 4], flex[14, 5] });
                    NMService.IsTrial = false;
                    Extention.ExSaveExcel(flex, file + ".xlsx", "製品詳細");
                });
            }
            var sheet = Saved(file + ".xlsx", "製品詳細");
            Assert.Equal("卵パン", Text(sheet, 1, 1));
            Assert.Equal("小麦", Text(sheet, 13, 3));
        }

        static void Call(Control screen, string method, params object[] args) =>
            screen.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, args);

        [Fact]
        public void ProductExportedToCsvIsImportedBackWithItsMaterials()
        {
            using (var main = Main())
            {
                var screen = Screen<ProductCSV>(main, "productCSV1");
                Raise(Find<Control>(screen, "radioExport"), "OnClick");
                Pick(Find<Control>(screen, "controlProductSelect1"));
                NMService.IsTrial = false;
                Answering(true, () => Call(screen, "ExportCsv", file + ".csv"));   // the file the save dialog names
                var lines = File.ReadAllLines(file + ".csv", Encoding.GetEncoding(932));
                Assert.Equal("V1.0 A02 CSV", lines[0].Split(',')[0]);
                Assert.Contains(lines, x => x.Contains("P001") && x.Contains("卵パン"));

                int id = ProductMasterManager.GetProductId("P001");
                ProductMasterManager.Delete(id);
                ProductDetailManager.Delete(id);
                Raise(Find<Control>(screen, "radioImport"), "OnClick");
                Answering(true, () => Call(screen, "ImportCsv", file + ".csv"));   // the file the open dialog names
                var list = Find<C1FlexGrid>(screen, "flexFoodList");
                int root = RowOf(list, "FoodName", "卵パン");
                Assert.Equal("更新しない", list[root, "RegistMessage"]);
                ClickCell(list, root, list.Cols["Regist"].Index);
                Assert.Equal("更新する（追加）", list[root, "RegistMessage"]);
                Answering(true, () => Click(screen, "btnImport"));
            }
            var imported = ProductMasterManager.GetProductMasterData(ProductMasterManager.GetProductId("P001"));
            Assert.Equal("卵パン", imported.ProductName);
            Assert.Equal(new[] { 200.0, 50.0 }, imported.ObjProductDetail.Select(x => x.Weight));
        }

        [Fact]
        public void SecondProductOfACsvFileCanBeImportedAlone()
        {
            ProductMasterManager.Insert(new ProductMaster { ProductType = 1, ProductCode = "P002", ProductName = "食パン", ProductDisp = "食パン" });
            using (var main = Main())
            {
                var screen = Screen<ProductCSV>(main, "productCSV1");
                Raise(Find<Control>(screen, "radioExport"), "OnClick");
                var select = Find<Control>(screen, "controlProductSelect1");
                Pick(select);
                Enter(select, "txtProductCode", "P002");
                Click(select, "btnSelect");
                NMService.IsTrial = false;
                Answering(true, () => Call(screen, "ExportCsv", file + ".csv"));
                int id = ProductMasterManager.GetProductId("P002");
                ProductMasterManager.Delete(id);

                Raise(Find<Control>(screen, "radioImport"), "OnClick");
                Answering(true, () => Call(screen, "ImportCsv", file + ".csv"));
                var list = Find<C1FlexGrid>(screen, "flexFoodList");
                Assert.True(RowOf(list, "FoodName", "卵パン") < RowOf(list, "FoodName", "小麦粉"));
                int second = RowOf(list, "FoodName", "食パン");
                ClickCell(list, second, list.Cols["Regist"].Index);
                Assert.Equal("更新する（追加）", list[second, "RegistMessage"]);
                Assert.True(Find<Button>(screen, "btnImport").Enabled);
                Answering(true, () => Click(screen, "btnImport"));
            }
            Assert.Equal("食パン", ProductMasterManager.GetProductMasterData(ProductMasterManager.GetProductId("P002")).ProductName);
        }

        [Fact]
        public void TrialBlocksPrintingSavingAndTheCsvFiles()
        {
            var blocked = new[] { "この機能は、体験版では利用できません。" };
            using (var main = Main())
            {
                var label = Screen<ProductLabel>(main, "productLabel1");
                Pick(label);
                Preview(label, "btnPreview", (preview, flex) =>
                {
                    foreach (var button in new[] { "btnPrint", "btnPreview", "btnExcel", "btnCsv" })
                        Assert.Equal(blocked, Answering(true, () => Click(preview, button)));
                });
                var csv = Screen<ProductCSV>(main, "productCSV1");
                Assert.Equal(blocked, Answering(true, () => Click(csv, "btnImportFile")));
                Raise(Find<Control>(csv, "radioExport"), "OnClick");
                Pick(Find<Control>(csv, "controlProductSelect1"));
                Assert.Equal(blocked, Answering(true, () => Click(csv, "btnExport")));
            }
        }
    }
}
