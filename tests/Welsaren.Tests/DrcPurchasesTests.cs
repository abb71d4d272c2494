using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Latex purchases from growers (DrcPurchases), opened from its menu row: a grower's day of
    /// latex recorded, then settled and paid, its voucher printed; the grower's ledger shows the
    /// purchase and the payment.
    /// </summary>
    [Collection("Start")]
    public class DrcPurchasesTests
    {
        StartFixture start;
        static readonly string run = (DateTime.Now.Ticks / 10000 % 1000000).ToString();

        public DrcPurchasesTests(StartFixture fixture)
        {
            start = fixture;
        }

        [Fact]
        public void ALatexPurchaseIsRecordedSettledAndItsVoucherPrinted()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string name = "GROWER " + run;
            scalar("insert into accounts(account,catId) values(@p0,1)", name);
            string accId = scalar("select accId from accounts where account=@p0", name);
            scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks) values(@p0,@p1,'S',@p2,'NA','NA',0,'NA','NA')", name, int.Parse(accId), "G" + run);
            // the settlement numbers its entry as the last source + 1 (IDENT_CURRENT), which takes
            // for granted that the books hold an entry already
            if (scalar("select count(*) from sources") == "0")
                scalar("insert into sources(entryNo,fdate,locationId,entryNo2,tt,cb) values('OP',@p0,1,'NA','T','N')", CModule.beginFinYear);
            List<string> boxes = new List<string>();
            withScreen("DRC Purchases [Latex];DrcPurchases;2;menu", boxes, screen =>
            {
                // the grower typed on the first line, then the latex, its DRC % and the rate
                get<DataGridView>(screen, "g0").CurrentCell = get<DataGridView>(screen, "g0").Rows[0].Cells[get<int>(screen, "ac0")];
                get<TextBox>(screen, "txtAcName0").Text = name;
                call(screen, "txtAcName0_Leave", get<TextBox>(screen, "txtAcName0"));
                foreach (var box in new[] { new[] { "txtLatex0", "100" }, new[] { "txtDrcRate0", "40" }, new[] { "txtRate0", "150" } })
                {
                    get<TextBox>(screen, box[0]).Text = box[1];
                    call(screen, "txtReceipt0_Leave", get<TextBox>(screen, box[0]));
                }
                Assert.Equal("6,000.00", get<DataGridView>(screen, "g02").Columns[get<int>(screen, "am0")].HeaderText);
                call(screen, "btnAdd0_Click", get<Button>(screen, "btnAdd0"));
                Assert.Equal("1", scalar("select count(*) from drcPurchaseMaster where accId=@p0 and closed='N'", int.Parse(accId)));

                get<ComboBox>(screen, "cmbAcName8").Text = name;
                call(screen, "cmbAcName8_SelectedIndexChanged", get<ComboBox>(screen, "cmbAcName8"));
                get<TextBox>(screen, "txtPayment8").Text = "6000.00";
                call(screen, "txtAmount1_Leave", get<TextBox>(screen, "txtPayment8"));
                call(screen, "btnAdd8_Click", get<Button>(screen, "btnAdd8"));
                File.Delete("/tmp/DrcPurchase.pdf");
                call(screen, "btnPrintPymtVoucher8_Click", get<Button>(screen, "btnPrintPymtVoucher8"));
                Assert.True(File.Exists("/tmp/DrcPurchase.pdf"));
            });
            // the voucher is written, then opening it fails here (no program for the document
            // answers "Access denied")
            Assert.Equal(new List<string> { "Continue with Saving?", "OK..[1 Entries]", "Continue with Saving?", "OK..", "Access denied" }, boxes);
            Assert.Equal("0", scalar("select count(*) from drcPurchaseMaster where accId=@p0 and closed='N'", int.Parse(accId)));
            // the grower's ledger: the purchase credited, the payment debited
            withScreen("MAIN LEDGER;LedgerReport;12;menu", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbAccount").Text = name;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                Assert.Equal("By PURCHASE A/C", g1.Rows[1].Cells[1].Value);
                Assert.Equal("6000.00", g1.Rows[1].Cells[4].Value);
                Assert.Equal("6000.00", g1.Rows[2].Cells[3].Value);
                Assert.Equal("Balance Receivable 0.00", get<Label>(screen, "lblBalance").Text);
            });
        }
    }
}
