/*
 * These tests open the developers' sales options screen through MainForm by its menu row, call its
 * handlers by name through the Screens helpers, and then check the database with scalar queries.
 * withScreen collects the text of each message box into a list, and refusing answers every box No,
 * so a test can check both what was said and what was written. Tests that change shared settings
 * or menu rows restore them in finally blocks. Inserted rows get ids offset by run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The developers' sales options (SalesOptionsHidden), opened from its menu row: a business
    /// switch is saved and shown when reopened; the mid-way clean-up clears the ticked group only
    /// after its two Yes; the removal up to a cut-off date deletes the bills before it and keeps
    /// the later ones; the finance menus come and go; payment on approval only brings its menu
    /// row and permissions; the batch conversion and the bulk removal of
    /// all transactions change nothing when their confirmation is answered No.
    /// </summary>
    public class SalesOptionsHiddenTests : IClassFixture<StartFixture>
    {
        /// <summary>
        /// The same row string goes to openForm and withScreen unchanged.
        /// </summary>
        const string row = "Sales Options[Hidden, for Developers Only];SalesOptionsHidden;9;menu";
        /// <summary>
        /// Chosen once per class load. Next's upper bound is exclusive, so run lies in 100..998.
        /// For example, run 512 gives prodId 970512 in the clean-up test and bills 9700512 and
        /// 9710512 in the cut-off test.
        /// </summary>
        static readonly int run = new Random().Next(100, 999);

        /// <summary>
        /// The fixture is taken only so xUnit builds the shared StartFixture before these tests
        /// run. The class keeps nothing from it.
        /// </summary>
        public SalesOptionsHiddenTests(StartFixture fixture)
        {
        }

        /// <summary>The screen from its menu row with every message box answered No.</summary>
        static void refusing(Action<Form> job)
        {
            // The main form is built inside answering, so the No answer also covers any box raised
            // by Show or openForm, not only those raised by job.
            answering(() =>
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Form screen = main.openForm(row);
                    job(screen);
                    // The screen is closed while main is still alive, before the using block
                    // disposes main.
                    screen.Close();
                }
            }, DialogResult.No);
        }

        [Fact]
        public void ABusinessSwitchIsSavedAndShownWhenReopened()
        {
            List<string> boxes = new List<string>();
            // Any value other than "1", including a missing row, counts as off. For example, with
            // was "0" the box must start unticked, is ticked, and the saved value must become "1".
            string was = scalar("select entryValue from registryTable where fentry='jewellery'");
            try
            {
                withScreen(row, boxes, screen =>
                {
                    Assert.Equal(was == "1", get<CheckBox>(screen, "chkJewelley").Checked);
                    get<CheckBox>(screen, "chkJewelley").Checked = was != "1";
                    call(screen, "cmdOk_Click", get<Button>(screen, "cmdOk"));
                });
                Assert.Contains("OK [GENERAL]", boxes);
                Assert.Equal(was == "1" ? "0" : "1", scalar("select entryValue from registryTable where fentry='jewellery'"));
                // The reopened screen must show the flipped value read back from registryTable.
                withScreen(row, boxes, screen => Assert.Equal(was != "1", get<CheckBox>(screen, "chkJewelley").Checked));
            }
            finally
            {
                // Runs even when an assertion fails, so the next test starts from the original
                // switch.
                scalar("update registryTable set entryValue=@p0 where fentry='jewellery'", was);
            }
        }

        [Fact]
        public void TheMidWayCleanUpClearsTheTickedGroupOnlyAfterTwoYes()
        {
            int prodId = 970000 + run;
            // Both stock columns start at 5. The checks below show that the clean-up zeroes
            // opStockA only and leaves stockA at 5.
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,5,5,5,5)", prodId);
            // First pass refused: with every confirmation answered No, opStockA must still be 5.
            refusing(screen =>
            {
                get<CheckBox>(screen, "chkClearStock").Checked = true;
                call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
            });
            Assert.Equal("5", scalar("select opStockA from itemsStock where prodId=@p0", prodId));
            List<string> boxes = new List<string>();
            withScreen(row, boxes, screen =>
            {
                get<CheckBox>(screen, "chkClearStock").Checked = true;
                call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
            });
            // The second pass goes through withScreen, whose answers let the clean-up finish.
            Assert.Contains("OK..", boxes);
            Assert.Equal("0", scalar("select opStockA from itemsStock where prodId=@p0", prodId));
            Assert.Equal("5", scalar("select stockA from itemsStock where prodId=@p0", prodId));
        }

        [Fact]
        public void TheRemovalToACutOffDateKeepsTheLaterBills()
        {
            // The two ids differ by 10000, so they never collide for any run value.
            int old = 9700000 + run, recent = 9710000 + run;
            scalar("insert into salesMaster(srcId,entryNo,salesdate,locationId,amount) values(@p0,'OLD',@p1,1,10)", old, new DateTime(2001, 3, 1));
            scalar("insert into salesMaster(srcId,entryNo,salesdate,locationId,amount) values(@p0,'NEW',@p1,1,10)", recent, DateTime.Today);
            List<string> boxes = new List<string>();
            withScreen(row, boxes, screen =>
            {
                // 31 March 2001 falls after the old bill (1 March 2001) and before the bill dated
                // today.
                get<DateTimePicker>(screen, "dtpDate").Value = new DateTime(2001, 3, 31);
                call(screen, "btnRemoveToDate_Click", get<Button>(screen, "btnRemoveToDate"));
            });
            // Only the start of the message is fixed; the rest varies, so StartsWith is used.
            Assert.Contains(boxes, b => b.StartsWith("OK, Deleted"));
            Assert.Equal("0", scalar("select count(*) from salesMaster where srcId=@p0", old));
            Assert.Equal("1", scalar("select count(*) from salesMaster where srcId=@p0", recent));
        }

        [Fact]
        public void TheFinanceMenusComeAndGo()
        {
            // Copies the finance menu rows to a temp table. The finally block reads it back, which
            // works only while the same session still holds #finance.
            scalar("select * into #finance from menubar where displayOrder between 12800 and 12899");
            try
            {
                withScreen(row, new List<string>(), screen =>
                {
                    CheckBox chk = get<CheckBox>(screen, "chkFinAccounting");
                    chk.Checked = false;
                    call(screen, "btnFinAccounting_Click", get<Button>(screen, "btnFinAccounting"));
                    // Checked while the screen is still open: unticking and pressing the button
                    // leaves no rows in the range.
                    Assert.Equal("0", scalar("select count(*) from menubar where displayOrder between 12800 and 12899"));
                    chk.Checked = true;
                    call(screen, "btnFinAccounting_Click", get<Button>(screen, "btnFinAccounting"));
                });
                // After re-ticking, the main ledger row must exist exactly once, not zero or two
                // times.
                Assert.Equal("1", scalar("select count(*) from menubar where formName='MAIN LEDGER;LedgerReport;12;menu'"));
            }
            finally
            {
                // Deleting the whole range before reinserting puts back exactly the saved rows,
                // whatever the button added or removed.
                scalar("delete from menubar where displayOrder between 12800 and 12899; insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) select mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId from #finance; drop table #finance");
            }
        }

        /// <summary>Payment on approval only, ticked and saved, brings the approvals' menu row, its two
        /// permissions and the request numbers; unticked and saved, takes them away.</summary>
        [Fact]
        public void PaymentOnApprovalOnlyBringsThePaymentApprovals()
        {
            List<string> boxes = new List<string>();
            // The true pass must come first, so the false pass checks that the rows and settings
            // it created are taken away again.
            foreach (bool ticked in new[] { true, false })
            {
                withScreen(row, boxes, screen =>
                {
                    get<CheckBox>(screen, "chkPaymentOnApprovalOnly").Checked = ticked;
                    call(screen, "cmdOk_Click", get<Button>(screen, "cmdOk"));
                });
                Assert.Equal(ticked ? "1" : "0", scalar("select entryValue from registryTable where fentry='paymentOnApprovalOnly'"));
                // Both permissions 801 and 805 must be present, giving "2", or neither.
                Assert.Equal(ticked ? "2" : "0", scalar("select count(*) from permissionss where permissionId in(801,805)"));
                Assert.Equal(ticked ? "1" : "0", scalar("select count(*) from menubar where displayOrder=12640 and formName like '%PaymentRequestMaster;801;menu'"));
                Assert.Equal(ticked ? "1" : "0", scalar("select count(*) from locations where fentry='pyRequestNo' and locationId=1"));
            }
            // Boxes accumulate over both passes, so this holds if either save reported it.
            Assert.Contains("OK [GENERAL]", boxes);
        }

        [Fact]
        public void TheBatchConversionAndTheBulkRemovalChangeNothingWhenRefused()
        {
            int prodId = 980000 + run;
            // A bill dated today that the bulk removal would delete if it ran unrefused.
            scalar("insert into salesMaster(srcId,entryNo,salesdate,locationId,amount) values(@p0,'KEEP',@p1,1,10)", prodId, DateTime.Today);
            // The number of groups flagged bhMust='Y' before the batch actions, compared again
            // afterwards.
            string groups = scalar("select count(*) from itemsGroup where bhMust='Y'");
            refusing(screen =>
            {
                // This handler is called with btnTranRemoveALL as its sender.
                call(screen, "btnTranRemove_Click", get<Button>(screen, "btnTranRemoveALL"));
                call(screen, "btnBatchOnly_Click", get<Button>(screen, "btnBatchOnly"));
                // The link handler receives null event arguments, so nothing in its refused path
                // may read them.
                invoke(screen, "lnkConvertBatch_LinkClicked", get<LinkLabel>(screen, "lnkConvertBatch"), null);
            });
            Assert.Equal("1", scalar("select count(*) from salesMaster where srcId=@p0", prodId));
            Assert.Equal(groups, scalar("select count(*) from itemsGroup where bhMust='Y'"));
        }
    }
}
