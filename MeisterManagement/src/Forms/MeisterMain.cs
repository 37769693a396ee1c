using System;
using System.Drawing;
using System.Windows.Forms;
using AltaLor;
using AltaLor.Enums;
using MeisterControls.UserControls;
using MeisterManagement.UserControls;
using MeisterSearch;

namespace MeisterManagement.Forms
{
    /// <summary>
    /// 食品表示プログラムの画面: 各機能の画面をタブに並べ、製品登録画面と成分表示・検索画面をつなぎます
    /// </summary>
    public class MeisterMain : Form
    {
        private readonly TabControl tabMain = new TabControl { Name = "tabMain", Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel panelProductCommand = new FlowLayoutPanel { Name = "panelProductCommand", Dock = DockStyle.Top, Height = 34 };
        private readonly ProductManagement productManagement1 = new ProductManagement { Name = "productManagement1", Dock = DockStyle.Fill };
        private readonly IngradientGrids ingradientGrids1 = new IngradientGrids { Name = "ingradientGrids1", Dock = DockStyle.Right };
        private readonly DeleteProduct deleteProduct1 = new DeleteProduct { Name = "deleteProduct1" };
        private readonly MaterialManagement materialManagement1 = new MaterialManagement { Name = "materialManagement1" };
        private readonly MaterialListManagement materialListManagement1 = new MaterialListManagement { Name = "materialListManagement1" };
        private readonly AllergyManagement allergyManagement1 = new AllergyManagement { Name = "allergyManagement1" };
        private readonly CompanyManagement companyManagement1 = new CompanyManagement { Name = "companyManagement1" };
        private readonly ConfigManagement configManagement1 = new ConfigManagement { Name = "configManagement1" };
        private readonly ProductLabel productLabel1 = new ProductLabel { Name = "productLabel1" };
        private readonly ProductPrint productPrint1 = new ProductPrint { Name = "productPrint1" };
        private readonly ProductCSV productCSV1 = new ProductCSV { Name = "productCSV1" };

        /// <summary>製品登録画面で編集中の区分 (製品 1・半製品 2・仕込品 3)</summary>
        private int productType = ProductTypes.Seihin;

        public MeisterMain()
        {
            Text = "食品表示";
            ClientSize = new Size(1260, 740);
            StartPosition = FormStartPosition.CenterScreen;

            productManagement1.ControlIngradientGrids = ingradientGrids1;
            productManagement1.GridFoodListRowColChange += ShowIngredient;
            productManagement1.NoticeFoodListChanged += ShowIngredient;
            productManagement1.NoticeProductDataChanged += ShowLabel;
            productManagement1.GridFoodListAppend += AppendFood;
            materialListManagement1.FoodSelectOn += (s, e) =>
            {
                tabMain.SelectedTab = (TabPage)materialManagement1.Parent;
                materialManagement1.SearchFoodIngredientData(materialListManagement1.SelectFoodId);
            };

            AddCommand("cmdNewSeihin", "新規製品", (s, e) => NewProduct(ProductTypes.Seihin));
            AddCommand("cmdNewHanseihin", "新規半製品", (s, e) => NewProduct(ProductTypes.Hanseihin));
            AddCommand("cmdNewShikomihin", "新規仕込品", (s, e) => NewProduct(ProductTypes.Shikomihin));
            AddCommand("cmdOpen", "開く", (s, e) => OpenProduct());
            AddCommand("cmdRegist", "登録", (s, e) => productManagement1.RegistProduct());
            AddCommand("cmdDelete", "削除", (s, e) => DeleteProduct());

            var pageProduct = AddPage("製品登録", productManagement1);
            pageProduct.Controls.Add(ingradientGrids1);
            pageProduct.Controls.Add(panelProductCommand);
            AddPage("製品削除", deleteProduct1);
            AddPage("原材料・添加物", materialManagement1);
            AddPage("原材料一覧", materialListManagement1);
            AddPage("アレルギー", allergyManagement1);
            AddPage("業者", companyManagement1);
            AddPage("ラベル", productLabel1);
            AddPage("印刷", productPrint1);
            AddPage("CSV", productCSV1);
            AddPage("設定", configManagement1);
            Controls.Add(tabMain);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            NewProduct(ProductTypes.Seihin);
        }

        private TabPage AddPage(string text, Control screen)
        {
            var page = new TabPage(text) { Name = "tab" + screen.Name, AutoScroll = true };
            page.Controls.Add(screen);
            tabMain.TabPages.Add(page);
            return page;
        }

        private void AddCommand(string name, string text, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            panelProductCommand.Controls.Add(button);
        }

        /// <summary>新しい製品・半製品・仕込品の入力を始めます</summary>
        private void NewProduct(int type)
        {
            productType = type;
            productManagement1.ClearProduct();
            productManagement1.SetProductType(type);
            ingradientGrids1.SetProductType(type);
        }

        /// <summary>編集中の区分の製品を検索して開きます</summary>
        private void OpenProduct()
        {
            using (var search = new FoodSearch())
            {
                search.SearchTypeVisibled = search.SearchTypeSelected = SearchTypeOf(productType);
                if (search.ShowDialog(this) != DialogResult.OK || search.SelectedList == null || search.SelectedList.Count == 0)
                {
                    return;
                }
                NewProduct(search.SelectedList[0].ProductType);
                productManagement1.CreateFoodList(search.SelectedList);
            }
        }

        /// <summary>開いている製品を削除し、削除されたら新しい入力に戻ります</summary>
        private void DeleteProduct()
        {
            productManagement1.DeleteProduct();
            if (!productManagement1.IsNew && !ProductMasterManager.ExistsProductCode(productType, productManagement1.IsCode, 0))
            {
                NewProduct(productType);
            }
        }

        /// <summary>調合一覧の空き行: 区分に応じた半製品・仕込品・原材料・添加物を検索して追加します</summary>
        private void AppendFood()
        {
            var visible = SearchTypes.Genzairyo | SearchTypes.Tenkabutsu;
            if (productType == ProductTypes.Seihin) visible |= SearchTypes.Hanseihin | SearchTypes.Shikomihin;
            if (productType == ProductTypes.Hanseihin) visible |= SearchTypes.Shikomihin;
            using (var search = new FoodSearch())
            {
                search.SearchTypeVisibled = visible;
                search.SearchTypeSelected = SearchTypes.Genzairyo;
                if (search.ShowDialog(this) == DialogResult.OK && search.SelectedList != null)
                {
                    productManagement1.AppendFoodList(search.SelectedList);
                }
            }
        }

        /// <summary>選択行と製品全体の成分・添加物・アレルギー・原産地・一括表示を成分表示画面に渡します</summary>
        private void ShowIngredient()
        {
            var pm = productManagement1;
            ingradientGrids1.SetFoodIngredientData(pm.CurFoodName, pm.AllFoodName);
            ingradientGrids1.SetFoodIngredientData(pm.CurFoodTomato, pm.AllFoodTomato);
            ingradientGrids1.SetFoodIngredientData(pm.CurFoodAmino, pm.AllFoodAmino);
            ingradientGrids1.SetFoodIngredientData(pm.CurFoodFatty, pm.AllFoodFatty);
            ingradientGrids1.SetFoodIngredientData(pm.CurFoodCar, pm.AllFoodCar);
            ingradientGrids1.SetListAdditive(pm.GetListAdditive());
            ingradientGrids1.SetListAllergy(pm.GetListAllergy());
            ingradientGrids1.SetListOrigin(pm.GetListOrigin());
            ShowLabel();
        }

        /// <summary>製品の一括表示を作り直して成分表示画面に渡します</summary>
        private void ShowLabel()
        {
            ingradientGrids1.SetFoodLabelDisp(productManagement1.GetFoodLabel(productManagement1.IsAssortment));
        }

        private static SearchTypes SearchTypeOf(int type)
        {
            switch (type)
            {
                case ProductTypes.Hanseihin: return SearchTypes.Hanseihin;
                case ProductTypes.Shikomihin: return SearchTypes.Shikomihin;
                default: return SearchTypes.Seihin;
            }
        }
    }
}
