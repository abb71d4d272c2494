using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The product-list settings (SalesOptionsProductList), opened from its menu row: the
    /// purchase-rate column of the other pages' lists is saved to the config file from its own
    /// box, not the sales pages' one; a pricing flag goes to registryTable and the reopened screen
    /// shows it; Discount% with a previous-rate day count is refused and saves nothing.
    /// </summary>
    public class SalesOptionsProductListTests : IClassFixture<StartFixture>
    {
        const string row = "Product List Settings;SalesOptionsProductList;23;menu";

        public SalesOptionsProductListTests(StartFixture fixture)
        {
        }

        /// <summary>A setting as the config file holds it now: what the program reads at its next start.</summary>
        static string setting(string key)
        {
            XmlDocument config = new XmlDocument();
            config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            return ((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).GetAttribute("value");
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
                Assert.Equal("1", setting("showPurRateInOp"));
                Assert.Equal("0", setting("showPurRateInSp"));
                Assert.Equal("1", scalar("select entryValue from registryTable where fentry='duplicateAllowedInSales'"));
                withScreen(row, boxes, screen => Assert.True(get<CheckBox>(screen, "chkDuplicateInSales").Checked));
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
            string before = setting("showStockInSp");
            withScreen(row, boxes, screen =>
            {
                get<CheckBox>(screen, "chkShowDiscountRateInSales").Checked = true;
                get<TextBox>(screen, "txtCustPrevRateDays").Text = "5";
                get<CheckBox>(screen, "chkShowStockInSp").Checked = before != "1";
                call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
            });
            Assert.Contains(boxes, b => b.Contains("Mutually Exclusive"));
            Assert.Equal(before, setting("showStockInSp"));
        }
    }
}
