using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The product-list settings (SalesOptionsProductList), opened from its menu row: the
    /// purchase-rate column of the other pages' lists is saved from its own box, shown by the
    /// reopened screen and by the stock transfer's product list; a pricing flag goes to
    /// registryTable; Discount% with a previous-rate day count is refused and saves nothing.
    /// </summary>
    [Collection("Start")]
    public class SalesOptionsProductListTests
    {
        const string row = "Product List Settings;SalesOptionsProductList;23;menu";

        public SalesOptionsProductListTests(StartFixture fixture)
        {
        }

        [Fact]
        public void TheOtherPagesPurchaseRateColumnIsSavedAndShown()
        {
            List<string> boxes = new List<string>();
            try
            {
                withScreen(row, boxes, screen =>
                {
                    get<CheckBox>(screen, "chkShowPurRateInSp").Checked = false;
                    get<CheckBox>(screen, "chkShowPurRateInOp").Checked = true;
                    get<CheckBox>(screen, "chkDuplicateInSales").Checked = true;
                    call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
                });
                Assert.Contains("OK..", boxes);
                Assert.Equal("1", ConfigurationManager.AppSettings["showPurRateInOp"]);
                Assert.Equal("0", ConfigurationManager.AppSettings["showPurRateInSp"]);
                Assert.Equal("1", scalar("select entryValue from registryTable where fentry='duplicateAllowedInSales'"));
                withScreen(row, boxes, screen =>
                {
                    Assert.True(get<CheckBox>(screen, "chkShowPurRateInOp").Checked);
                    Assert.False(get<CheckBox>(screen, "chkShowPurRateInSp").Checked);
                    Assert.True(get<CheckBox>(screen, "chkDuplicateInSales").Checked);
                });
                withScreen("Stock Transfer;StockTransfer;5;transfer", boxes,
                    screen => Assert.Equal(70, get<ListView>(screen, "lvwDetails").Columns[16].Width));
            }
            finally
            {
                DbModule.UpdateAppSettings("showPurRateInOp", "0");
            }
        }

        [Fact]
        public void DiscountPercentWithPreviousRateDaysIsRefused()
        {
            List<string> boxes = new List<string>();
            string before = ConfigurationManager.AppSettings["showStockInSp"];
            withScreen(row, boxes, screen =>
            {
                get<CheckBox>(screen, "chkShowDiscountRateInSales").Checked = true;
                get<TextBox>(screen, "txtCustPrevRateDays").Text = "5";
                get<CheckBox>(screen, "chkShowStockInSp").Checked = before != "1";
                call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
            });
            Assert.Contains(boxes, b => b.Contains("Mutually Exclusive"));
            Assert.Equal(before, ConfigurationManager.AppSettings["showStockInSp"]);
        }
    }
}
