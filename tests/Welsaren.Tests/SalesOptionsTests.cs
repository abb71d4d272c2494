using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The sales settings (SalesOptions), opened from its menu row: a feature flag, a caption and
    /// a rate type, and a default row count are each saved by their own button to registryTable
    /// and shown again by the reopened screen; the rate-type box takes whole numbers only.
    /// </summary>
    public class SalesOptionsTests : IClassFixture<StartFixture>
    {
        const string row = "Sales Settings;SalesOptions;23;menu";

        public SalesOptionsTests(StartFixture fixture)
        {
        }

        [Fact]
        public void AFlagIsSavedAndShownWhenReopened()
        {
            List<string> boxes = new List<string>();
            bool was = scalar("select entryValue from registryTable where fentry='estimateInSummary'") == "1";
            withScreen(row, boxes, screen =>
            {
                CheckBox chk = get<CheckBox>(screen, "chkEstimateInSummary");
                Assert.Equal(was, chk.Checked);
                chk.Checked = !was;
                call(screen, "cmdOk_Click", get<Button>(screen, "cmdOk"));
            });
            Assert.Contains("OK..", boxes);
            Assert.Equal(was ? "0" : "1", scalar("select entryValue from registryTable where fentry='estimateInSummary'"));
            withScreen(row, boxes, screen => Assert.Equal(!was, get<CheckBox>(screen, "chkEstimateInSummary").Checked));
        }

        [Fact]
        public void ACaptionAndARateTypeAreSavedAndShownWhenReopened()
        {
            List<string> boxes = new List<string>();
            withScreen(row, boxes, screen =>
            {
                get<TextBox>(screen, "txtStockAffectedBillCaption").Text = "GOLD BILL";
                get<TextBox>(screen, "txtWholeSaleRate").Text = "3";
                call(screen, "btnOK2_Click", get<Button>(screen, "btnOK2"));
            });
            Assert.Equal("GOLD BILL", scalar("select entryValue from registryTable where fentry='stockAffectedBillCaption'"));
            withScreen(row, boxes, screen =>
            {
                Assert.Equal("GOLD BILL", get<TextBox>(screen, "txtStockAffectedBillCaption").Text);
                Assert.Equal("3", get<TextBox>(screen, "txtWholeSaleRate").Text);
            });
        }

        [Fact]
        public void ADefaultRowCountIsSavedAndShownWhenReopened()
        {
            List<string> boxes = new List<string>();
            withScreen(row, boxes, screen =>
            {
                get<TextBox>(screen, "txtSalesRowCount").Text = "24";
                call(screen, "btnOk3_Click", get<Button>(screen, "btnOk3"));
            });
            Assert.Equal("24", scalar("select entryValue from registryTable where fentry='salesRowCount'"));
            withScreen(row, boxes, screen => Assert.Equal("24", get<TextBox>(screen, "txtSalesRowCount").Text));
        }

        /// <summary>A financial year box left blank is saved and then reported; the screen does not fail.</summary>
        [Fact]
        public void ABlankYearIsReportedAfterTheSave()
        {
            List<string> boxes = new List<string>();
            string year = scalar("select entryValue from registryTable where fentry='finYear'") ?? "", caption = DbModule.mainCaption;
            try
            {
                withScreen(row, boxes, screen =>
                {
                    get<ComboBox>(screen, "cmbFinYear").Text = "";
                    call(screen, "btnOk3_Click", get<Button>(screen, "btnOk3"));
                });
                Assert.Contains("OK..", boxes);
            }
            finally
            {
                scalar("update registryTable set entryValue=@p0 where fentry='finYear'", year);
                DbModule.mainCaption = caption;
            }
        }

        /// <summary>A tax rate saved as typed with two points is no number: the reopened screen says so, not leaving the settings after it unloaded without a word.</summary>
        [Fact]
        public void ARateThatIsNoNumberIsReportedWhenReopened()
        {
            List<string> boxes = new List<string>();
            string rate = scalar("select entryValue from registryTable where fentry='astRate'");
            try
            {
                withScreen(row, boxes, screen =>
                {
                    get<TextBox>(screen, "txtAstRate").Text = "5..5";
                    call(screen, "btnOK2_Click", get<Button>(screen, "btnOK2"));
                });
                Assert.Equal("5..5", scalar("select entryValue from registryTable where fentry='astRate'"));
                boxes.Clear();
                withScreen(row, boxes, screen => { });
            }
            finally { scalar("update registryTable set entryValue=@p0 where fentry='astRate'", rate); }
            Assert.Contains("format", Assert.Single(boxes));
        }

        /// <summary>
        /// A state whose name another country's state also has (PUNJAB) fails its city query; the
        /// failure is shown and leaves no reader open on the shared connection.
        /// </summary>
        [Fact]
        public void AStateThatFailsItsCityQueryIsReportedAndFreesTheConnection()
        {
            List<string> boxes = new List<string>();
            string stateId = scalar("insert into states(fstate,countryId) values('PUNJAB',2); select max(stateId) from states");
            try
            {
                withScreen(row, boxes, screen =>
                {
                    get<ComboBox>(screen, "cmbState").Text = "PUNJAB";
                    call(screen, "cmbState_SelectedIndexChanged", get<ComboBox>(screen, "cmbState"));
                    Assert.Equal("1", scalar("select 1"));
                });
            }
            finally { scalar("delete from states where stateId=@p0", int.Parse(stateId)); }
            Assert.Single(boxes);
        }

        [Fact]
        public void TheRateTypeBoxTakesWholeNumbersAndTheTaxRateBoxDecimals()
        {
            withScreen(row, new List<string>(), screen =>
            {
                KeyPressEventArgs dot = new KeyPressEventArgs('.');
                invoke(screen, "txtRetailRate_KeyPress", get<TextBox>(screen, "txtRetailRate"), dot);
                Assert.True(dot.Handled);
                dot = new KeyPressEventArgs('.');
                invoke(screen, "txtAstRate_KeyPress", get<TextBox>(screen, "txtAstRate"), dot);
                Assert.False(dot.Handled);
            });
        }
    }
}
