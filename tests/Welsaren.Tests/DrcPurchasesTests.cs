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

        const string menuRow = "DRC Purchases [Latex];DrcPurchases;2;menu";

        /// <summary>A grower: his account and his customer row (csb S), made before the screen lists them.</summary>
        static string grower(string name)
        {
            scalar("insert into accounts(account,catId) values(@p0,1)", name);
            string accId = scalar("select accId from accounts where account=@p0", name);
            scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks) values(@p0,@p1,'S',@p2,'NA','NA',0,'NA','NA')", name, int.Parse(accId), "G" + accId);
            return accId;
        }

        /// <summary>A line of g0 clicked, then the grower, the latex, its DRC % 40 and the rate 150 typed as a user types them.</summary>
        static void line(Form screen, int row, string name, string latex)
        {
            DataGridView g0 = get<DataGridView>(screen, "g0");
            g0.CurrentCell = g0.Rows[row].Cells[get<int>(screen, "ac0")];
            call(screen, "g0_CellClick", g0, new DataGridViewCellEventArgs(get<int>(screen, "ac0"), row));
            get<TextBox>(screen, "txtAcName0").Text = name;
            call(screen, "txtAcName0_Leave", get<TextBox>(screen, "txtAcName0"));
            foreach (var box in new[] { new[] { "txtLatex0", latex }, new[] { "txtDrcRate0", "40" }, new[] { "txtRate0", "150" } })
            {
                get<TextBox>(screen, box[0]).Text = box[1];
                call(screen, "txtReceipt0_Leave", get<TextBox>(screen, box[0]));
            }
        }

        /// <summary>
        /// The screen cleared (Load lists today's lines) and set to a day of this run's own, k days
        /// apart for each test, so that the lines of one test are not on another's grid.
        /// </summary>
        static void day(Form screen, int k)
        {
            call(screen, "btnClear0_Click", get<Button>(screen, "btnClear0"));
            get<DateTimePicker>(screen, "dtpDate0").Value = DateTime.Today.AddDays(-k - 2 * (int.Parse(run) % 500));
        }

        static int rowOf(Form screen, string name)
        {
            return get<DataGridView>(screen, "g0").Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells[get<int>(screen, "ac0")].Value.ToString() == name).Index;
        }

        [Fact]
        public void ALatexPurchaseIsRecordedSettledAndItsVoucherPrinted()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string name = "GROWER " + run;
            string accId = grower(name);
            // the settlement numbers its entry as the last source + 1 (IDENT_CURRENT), which takes
            // for granted that the books hold an entry already
            if (scalar("select count(*) from sources") == "0")
                scalar("insert into sources(entryNo,fdate,locationId,entryNo2,tt,cb) values('OP',@p0,1,'NA','T','N')", CModule.beginFinYear);
            List<string> boxes = new List<string>();
            withScreen(menuRow, boxes, screen =>
            {
                line(screen, 0, name, "100");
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
                // the payment found again by its number, its particulars changed and saved by Edit
                call(screen, "btnEntryNo3_Click", get<Button>(screen, "btnEntryNo3"));
                get<TextBox>(screen, "txtParticulars8").Text = "EDITED " + run;
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage4");
                get<Button>(screen, "btnEdit8").PerformClick();
            });
            // the voucher is written, then opening it fails here (no program for the document
            // answers "Access denied")
            Assert.Equal(new List<string> { "Continue with Saving?", "OK..[1 Entries]", "Continue with Saving?", "OK..", "Access denied", "Continue with Saving?", "OK.." }, boxes);
            Assert.Equal("1", scalar("select count(*) from sources where entryNo2=@p0", "EDITED " + run));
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

        /// <summary>
        /// A day saved, then found again by Search: a second grower's line is saved by Add Plus, and
        /// the first grower's latex changed and saved by Edit.
        /// </summary>
        [Fact]
        public void ASavedDayTakesALineByAddPlusAndALineEdited()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string first = "GROWER E" + run, second = "GROWER P" + run;
            string a = grower(first), b = grower(second);
            List<string> boxes = new List<string>();
            withScreen(menuRow, boxes, screen =>
            {
                day(screen, 1);
                line(screen, 0, first, "100");
                call(screen, "btnAdd0_Click", get<Button>(screen, "btnAdd0"));
                call(screen, "btnSearch0_Click", get<Button>(screen, "btnSearch0"));
                line(screen, get<int>(screen, "g0R"), second, "50");
                get<Button>(screen, "btnAddPlus0").PerformClick();
                line(screen, rowOf(screen, first), first, "120");
                get<Button>(screen, "btnEdit0").PerformClick();
            });
            Assert.Equal("50", scalar("select latex from drcPurchaseMaster where accId=@p0", int.Parse(b)));
            Assert.Equal("120", scalar("select latex from drcPurchaseMaster where accId=@p0", int.Parse(a)));
            Assert.Contains("OK, Edited", boxes);
        }

        /// <summary>
        /// A saved line of a day found by Search is removed by Remove (the day loaded again without
        /// it); a line typed but not saved is dropped by X.
        /// </summary>
        [Fact]
        public void ASavedLineIsRemovedAndAnUnsavedLineDropped()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string saved = "GROWER R" + run, typed = "GROWER X" + run;
            string a = grower(saved);
            grower(typed);
            List<string> boxes = new List<string>();
            withScreen(menuRow, boxes, screen =>
            {
                DataGridView g0 = get<DataGridView>(screen, "g0");
                day(screen, 2);
                line(screen, 0, saved, "100");
                call(screen, "btnAdd0_Click", get<Button>(screen, "btnAdd0"));
                call(screen, "btnSearch0_Click", get<Button>(screen, "btnSearch0"));
                line(screen, rowOf(screen, saved), saved, "100");
                get<Button>(screen, "btnRemove0").PerformClick();
                Assert.Equal("0", scalar("select count(*) from drcPurchaseMaster where accId=@p0", int.Parse(a)));
                Assert.DoesNotContain(g0.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow && r.Cells[get<int>(screen, "ac0")].Value.ToString() == saved);
                string total = get<DataGridView>(screen, "g02").Columns[get<int>(screen, "am0")].HeaderText;
                line(screen, get<int>(screen, "g0R"), typed, "100");
                // Remove (enabled by the layout before a line is clicked) leaves an unsaved line
                invoke(get<Button>(screen, "btnRemove0"), "OnClick", EventArgs.Empty);
                Assert.DoesNotContain(boxes, b => b.Contains(typed));
                get<Button>(screen, "btnX0").PerformClick();
                Assert.DoesNotContain(g0.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow && r.Cells[get<int>(screen, "ac0")].Value.ToString() == typed);
                Assert.Equal(total, get<DataGridView>(screen, "g02").Columns[get<int>(screen, "am0")].HeaderText);
            });
            Assert.Contains("OK, Removed", boxes);
        }
    }
}
