using System.Collections.Generic;
using System.Linq;
using AltaLor;
using C1.Win.C1FlexGrid;
using MeisterControls.UserControls;
using Xunit;
using static MeisterControls.Tests.Meister;

namespace MeisterControls.Tests
{
    /// <summary>The product picker as the print, label and CSV screens embed it.</summary>
    [Collection("meister")]
    public class ProductSelectTests
    {
        public ProductSelectTests()
        {
            NewDataFile();
        }

        [Fact]
        public void FoundProductsArePickedAndHandedToTheHost()
        {
            ProductMaster egg = Product(1, "P001", "卵パン"), rice = Product(1, "P002", "米パン");
            Product(2, "H001", "卵ソース");
            var select = new ProductSelect();
            var types = new List<string>();
            var counts = new List<int>();
            select.NoticeProductTypeChanged += (type, name) => types.Add(type + name);
            select.NoticeProductSelectedChanged += count => counts.Add(count);
            using (Host(select, "productPrint1"))
            {
                var found = Find<C1FlexGrid>(select, "flexSearchList");
                Enter(select, "txtProductName", "卵");
                Assert.Equal(new object[] { "卵パン" }, Column(found, "ProductName"));
                Assert.Equal("1/1", Find<System.Windows.Forms.Control>(select, "lblProductRecord").Text);

                Enter(select, "txtProductName", "パン");
                found.Row = RowOf(found, "ProductName", "米パン");
                Raise(found, "OnDoubleClick");
                Assert.Equal(new[] { rice.ProductId }, select.GetSelectedData().Select(x => x.ProductId));
                Assert.Equal("製品", select.GetSelectedData()[0].ProductTypeName);
                Raise(found, "OnDoubleClick");                       // a second double-click takes it back
                Assert.Empty(select.GetSelectedData());

                Find<System.Windows.Forms.Button>(select, "btnSelect").PerformClick();
                Assert.Equal(new[] { egg.ProductId, rice.ProductId }, select.GetSelectedData().Select(x => x.ProductId).OrderBy(x => x));
                Assert.Equal(2, counts.Last());

                // Another kind loses the picks, so the user is asked first.
                var semi = Find<System.Windows.Forms.Control>(select, "radioHanseihin");
                Assert.Single(Answering(false, () => Raise(semi, "OnClick")));
                Assert.Equal(2, select.GetSelectedData().Count);
                Answering(true, () => Raise(semi, "OnClick"));
                Assert.Empty(select.GetSelectedData());
                Assert.Equal(new[] { "1製品", "2半製品" }, types);
                Enter(select, "txtProductName", "卵");
                Assert.Equal(new object[] { "卵ソース" }, Column(found, "ProductName"));
            }
        }

        [Fact]
        public void OnTheDeleteScreenProductsInUseAreLeftOut()
        {
            ProductMaster used = Product(2, "H001", "卵ソース"), free = Product(2, "H002", "米ソース");
            Product(1, "P001", "卵パン", new ProductDetail { ChildProductType = 2, ChildProductId = used.ProductId, Weight = 10 });
            var select = new ProductSelect();
            using (Host(select, "deleteProduct1"))
            {
                Raise(Find<System.Windows.Forms.Control>(select, "radioHanseihin"), "OnClick");
                Enter(select, "txtProductCode", "H");

                Assert.Equal(new object[] { free.ProductId }, Column(Find<C1FlexGrid>(select, "flexSearchList"), "ProductId"));
            }
        }
    }
}
