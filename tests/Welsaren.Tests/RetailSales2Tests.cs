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
    /// The gold bill (RetailSales2), opened from its menu rows: two bills of two gold items each,
    /// typed by code with their weights, are saved with their gold lines and reopened by number
    /// with them, and printed as PDF, DOS text and on the Windows printer; an estimate becomes a bill; a line without its
    /// weights is refused; the "kind:billNo" Tag opens a saved bill.
    /// </summary>
    public class RetailSales2Tests : IClassFixture<StartFixture>
    {
        const string bills = "Billing[GST - Retial Gold Sales];RetailSales2;3;normalSales";
        const string estimates = "Retail Gold Estimates;RetailSales2;3;normalSalesEstimate";
        const string e2b = "Gold Estimate to Bill;RetailSales2;3;normalSalesE2RB";
        static readonly int run = new Random().Next(100, 999);
        static readonly string letters = new string(run.ToString().Select(c => (char)('A' + c - '0')).ToArray());
        StartFixture start;

        public RetailSales2Tests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A gold product of its own group (code the group code and 1) with stock at the head office.</summary>
        static string product(char k)
        {
            string code = "G" + letters + k;
            int prodId = 950000 + run * 10 + (k - 'A');
            if (scalar("select count(*) from commodities where commodity=@p0", "GOLD " + letters) == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,'G',0,'Y','N')", "GOLD " + letters);
            string cyId = scalar("select cyId from commodities where commodity=@p0", "GOLD " + letters);
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p2,0)", int.Parse(cyId), "GOLD " + code, code);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", code));
            int scheduleId = int.Parse(scalar("insert into schedules(scheduleWithEntryNo,salesTax,hsnCode) values(@p0,3,@p0); select max(scheduleId) from schedules", "GST3 " + code));
            scalar("insert into schedulesWef(igId,scheduleId,wef) values(@p0,@p1,'2000-01-01')", igId, scheduleId);
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,0,0)", prodId, "RING " + code, igId);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,partNo) values(@p0,1,0,0,0,0,'NA')", prodId);
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA,grweight,ntweight) values(@p0,1,0,5,0,5,100,90)", prodId);
            scalar("insert into itemsBatchStock(batchId,batchNo,stockA,locationId,prodId,stock,opStock,opStockA) values(@p0,'NA',5,1,@p0,5,0,0)", prodId);
            return code + "1";
        }

        /// <summary>A line as a user types it: the code with Enter, the weights, the VA%, then Enter on the discount.</summary>
        static void line(Form screen, string code, string grams, string mg, string netGrams, string va)
        {
            get<TextBox>(screen, "txtIc").Text = code;
            call(screen, "txtIc_KeyPress", get<TextBox>(screen, "txtIc"), new KeyPressEventArgs('\r'));
            get<TextBox>(screen, "txtGwt").Text = grams;
            get<TextBox>(screen, "txtGwt2").Text = mg;
            call(screen, "txtQy_Leave", get<TextBox>(screen, "txtGwt2"));
            get<TextBox>(screen, "txtNwt").Text = netGrams;
            call(screen, "txtQy_Leave", get<TextBox>(screen, "txtNwt"));
            get<TextBox>(screen, "txtVa").Text = va;
            call(screen, "txtQy_Leave", get<TextBox>(screen, "txtVa"));
            call(screen, "txtQy_KeyPress", get<TextBox>(screen, "txtDc"), new KeyPressEventArgs('\r'));
        }

        /// <summary>A bill of the two products saved from the screen; its entry number.</summary>
        static string bill(string row, List<string> boxes, string a, string b, Action<Form> before = null, string buyer = "CASH")
        {
            withScreen(row, boxes, screen =>
            {
                get<TextBox>(screen, "txtGmRateG").Text = "5000";
                if (before != null) before(screen);
                line(screen, a, "10", "500", "10", "10");
                line(screen, b, "4", "0", "3", "0");
                get<ComboBox>(screen, "cmbSaleTo").Text = buyer;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            return scalar("select entryNo from salesMaster where srcId=(select max(sb.srcId) from salesSub sb join itemsMaster im on sb.prodId=im.prodId where im.item=@p0)", "RING " + a.Substring(0, a.Length - 1));
        }

        /// <summary>The financial year set in the sales settings, as a user sets it there.</summary>
        static void financialYear(string year)
        {
            withScreen("Sales Settings;SalesOptions;23;menu", new List<string>(), screen =>
            {
                get<ComboBox>(screen, "cmbFinYear").Text = year;
                call(screen, "btnOk3_Click", get<Button>(screen, "btnOk3"));
            });
        }

        [Fact]
        public void TwoGoldBillsAreSavedReopenedAndPrinted()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int y = DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1;
            string year = scalar("select entryValue from registryTable where fentry='finYear'");
            financialYear(y + "-" + (y + 1));
            try { billsSavedReopenedAndPrinted(); }
            finally { financialYear(year); }
        }

        /// <summary>Bills of today, reopened in today's financial year (a bill of another year stays locked).</summary>
        void billsSavedReopenedAndPrinted()
        {
            string a = product('A'), b = product('B');
            List<string> boxes = new List<string>();
            string first = bill(bills, boxes, a, b), second = bill(bills, boxes, b, a);
            Assert.True(boxes.Count(x => x.StartsWith("OK, Saved")) == 2, string.Join(" | ", boxes));
            Assert.NotEqual(first, second);
            string srcId = scalar("select max(srcId) from salesMaster where entryNo=@p0 and account=1", first);
            // net 10 g at 5000 with 10% VA and net 3 g at 5000, 3% tax: (50000 + 5000 + 15000) * 1.03
            Assert.Equal("72100", scalar("select amount from salesMaster where srcId=@p0", int.Parse(srcId)));
            Assert.Equal("2", scalar("select count(*) from saleGoldSub where srcId=@p0", int.Parse(srcId)));
            Assert.Equal("10.5", scalar("select grweight from saleGoldSub where srcId=@p0 and slNo=1", int.Parse(srcId)));
            withScreen(bills, boxes, screen =>
            {
                get<TextBox>(screen, "txtEntryNo").Text = first;
                call(screen, "btnEntryNo_Click", get<Button>(screen, "btnEntryNo"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                Assert.True(a == g1.Rows[0].Cells[get<int>(screen, "ic")].Value.ToString(), string.Join(" | ", boxes));
                Assert.Equal("500", g1.Rows[0].Cells[get<int>(screen, "gw2")].Value.ToString());
                Assert.Equal(b, g1.Rows[1].Cells[get<int>(screen, "ic")].Value.ToString());
                string media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                File.Delete(media + "RetailBill.pdf");
                call(screen, "btnPrintPdf_Click", get<Button>(screen, "btnPdfPrint"));
                Assert.True(File.Exists(media + "RetailBill.pdf") && new FileInfo(media + "RetailBill.pdf").Length > 1000, string.Join(" | ", boxes));
                // the net total closes the PDF bill's totals; the foot spans the page with its signatory line, and
                // prints no total of its own (no caption of it, no words setting)
                string page = System.Text.Encoding.ASCII.GetString(new iTextSharp.text.pdf.PdfReader(media + "RetailBill.pdf").GetPageContent(1));
                Assert.Contains("(72100.00)", page);
                Assert.Contains("(" + scalar("select entryValue from registryTable where fentry='authorisedCaption'") + ")", page);
                Assert.DoesNotContain(scalar("select entryValue from registryTable where fentry='gtParticularsCaption'"), page);
                Assert.DoesNotContain("1;0", page);
                // nor the receiver's setting while it is 0
                Assert.DoesNotMatch(@"\(0\)Tj(?:[^(]|\(\))*\(" + scalar("select entryValue from registryTable where fentry='authorisedCaption'").Split(' ')[0], page);
                call(screen, "btnPrintDos_Click", get<Button>(screen, "btnDosPrint"));
                Assert.Contains(("Ring " + a.Substring(0, a.Length - 1)).ToLower(), File.ReadAllText(media + "printOutDoc.prn").ToLower());
                Assert.True(RetailSalesTests.winPrintInked(screen));
            });
            withScreen("Billing[GST - Retial Gold Sales];RetailSales2;3;normalSales:" + second, boxes,
                screen => Assert.Equal(b, get<DataGridView>(screen, "g1").Rows[0].Cells[get<int>(screen, "ic")].Value.ToString()));
        }

        /// <summary>A gold bill's PDF with a cash discount and a load/unload charge closes with its Net Invoice Amount row and that amount in words.</summary>
        [Fact]
        public void TheGoldBillPdfStatesThePayableAmountWithADiscountAndACharge()
        {
            string a = product('W');
            List<string> boxes = new List<string>();
            withScreen(bills, boxes, screen =>
            {
                get<TextBox>(screen, "txtGmRateG").Text = "5000";
                line(screen, a, "10", "0", "10", "10");
                get<TextBox>(screen, "txtLessRs").Text = "10";
                invoke(get<TextBox>(screen, "txtLessRs"), "OnLeave", EventArgs.Empty);
                get<TextBox>(screen, "txtExpense").Text = "20";
                invoke(get<TextBox>(screen, "txtExpense"), "OnLeave", EventArgs.Empty);
                // net 10 g at 5000 with 10% VA, 3% tax, less 10, load/unload 20: 55000 * 1.03 - 10 + 20
                Assert.Equal("56660.00", get<Label>(screen, "lblGrandTotal").Text);
                string media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                File.Delete(media + "RetailBill.pdf");
                call(screen, "btnPrintPdf_Click", get<Button>(screen, "btnPdfPrint"));
                string page = System.Text.Encoding.ASCII.GetString(new iTextSharp.text.pdf.PdfReader(media + "RetailBill.pdf").GetPageContent(1));
                Assert.Matches(@"\(Net Invoice Amount\)Tj[^(]*\(56660\.00\)Tj", page);
                Assert.Contains("Fifty Six Thousand Six Hundred and Sixty Only", page);
            });
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        static extern int symlink(string target, string linkPath);
        [System.Runtime.InteropServices.DllImport("libc")]
        static extern int unlink(string path);

        /// <summary>
        /// With Show In Arabic on and an Arabic bill caption, the gold bill's PDF is written with the Unicode font
        /// that the build copies to Images (linked beside the runner under both the names that Mono checks and opens) embedded.
        /// </summary>
        [Fact]
        public void AGoldBillPdfWithArabicOnEmbedsTheUnicodeFont()
        {
            string a = product('X');
            List<string> boxes = new List<string>();
            string built = Path.Combine(Path.GetDirectoryName(typeof(DbModule).Assembly.Location), "Images", "ARIALUNI.TTF");
            Directory.CreateDirectory(Application.StartupPath + "/Images");
            string[] links = { Application.StartupPath + "/Images/ARIALUNI.TTF", Application.StartupPath + "\\Images\\ARIALUNI.TTF" };
            string caption = scalar("select entryValue from registryTable where fentry='retailBillCaption'");
            scalar("update registryTable set entryValue='1' where fentry='showInArabic'");
            scalar("update registryTable set entryValue=@p0 where fentry='retailBillCaption'", "\u0641\u0627\u062A\u0648\u0631\u0629");
            try
            {
                foreach (string l in links) { unlink(l); symlink(built, l); }
                withScreen(bills, boxes, screen =>
                {
                    get<TextBox>(screen, "txtGmRateG").Text = "5000";
                    line(screen, a, "10", "0", "10", "10");
                    string media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                    File.Delete(media + "RetailBill.pdf");
                    call(screen, "btnPrintPdf_Click", get<Button>(screen, "btnPdfPrint"));
                    Assert.True(File.Exists(media + "RetailBill.pdf") && File.ReadAllText(media + "RetailBill.pdf").Contains("DejaVuSans"), string.Join(" | ", boxes));
                });
            }
            finally
            {
                scalar("update registryTable set entryValue='0' where fentry='showInArabic'");
                scalar("update registryTable set entryValue=@p0 where fentry='retailBillCaption'", caption);
                foreach (string l in links) unlink(l);
            }
        }

        /// <summary>With a surcharge rate set, a charge typed after the lines keeps the surcharge on the gold bill's tax.</summary>
        [Fact]
        public void AChargeTypedAfterTheLinesKeepsTheSurcharge()
        {
            string a = product('P');
            scalar("update registryTable set entryValue='1' where fentry='astRate'");
            try
            {
                withScreen(bills, new List<string>(), screen =>
                {
                    get<TextBox>(screen, "txtGmRateG").Text = "5000";
                    line(screen, a, "10", "0", "10", "10");
                    get<TextBox>(screen, "txtExpense").Text = "20";
                    invoke(get<TextBox>(screen, "txtExpense"), "OnLeave", EventArgs.Empty);
                    // 55000 * 1.03, 1% of the tax 1650, load/unload 20
                    Assert.Equal("16.50", get<TextBox>(screen, "txtAst").Text);
                    Assert.Equal("56686.50", get<Label>(screen, "lblGrandTotal").Text);
                });
            }
            finally { scalar("update registryTable set entryValue='0' where fentry='astRate'"); }
        }

        /// <summary>A discount typed last in the Less box (left for OK) comes off the gold bill's total.</summary>
        [Fact]
        public void ALessAmountTypedLastComesOffTheGoldBill()
        {
            string a = product('F');
            List<string> boxes = new List<string>();
            string no = "";
            withScreen(bills, boxes, screen =>
            {
                get<TextBox>(screen, "txtGmRateG").Text = "5000";
                line(screen, a, "10", "0", "10", "10");
                TextBox less = get<TextBox>(screen, "txtLessRs");
                less.Text = "100";
                invoke(less, "OnLeave", EventArgs.Empty);
                // net 10 g at 5000 with 10% VA, 3% tax, less 100: 55000 * 1.03 - 100
                Assert.Equal("56550.00", get<Label>(screen, "lblGrandTotal").Text);
                no = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            string srcId = scalar("select max(srcId) from salesMaster where entryNo=@p0 and account=1", no);
            Assert.True("100" == scalar("select discount from salesMaster where srcId=@p0", int.Parse(srcId)), string.Join(" | ", boxes));
        }

        /// <summary>With no account set for the Less amount nor for sales, a gold bill saved while its Less box is left empty is refused, not posted.</summary>
        [Fact]
        public void AnEmptiedLessBoxLeavesNoAccountUnchecked()
        {
            string a = product('`');
            List<string> boxes = new List<string>();
            string[] keys = { "discountAllowedId", "salesAccId" };
            string[] was = keys.Select(k => scalar("select entryValue from registryTable where fentry=@p0", k)).ToArray();
            try
            {
                foreach (string k in keys) scalar("update registryTable set entryValue='0' where fentry=@p0", k);
                withScreen(bills, boxes, screen =>
                {
                    get<TextBox>(screen, "txtGmRateG").Text = "5000";
                    line(screen, a, "10", "0", "10", "0");
                    get<TextBox>(screen, "txtLessRs").Text = "";
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                });
            }
            finally
            {
                for (int i = 0; i < keys.Length; i++) scalar("update registryTable set entryValue=@p1 where fentry=@p0", keys[i], was[i]);
            }
            Assert.True("0" == scalar("select count(*) from salesSub sb join itemsMaster im on sb.prodId=im.prodId where im.item=@p0", "RING " + a.Substring(0, a.Length - 1)), string.Join(" | ", boxes));
            Assert.Contains("Input string was not in a correct format.", boxes);
        }

        /// <summary>With Show In Arabic and Two Rsales on, the gold bill's Open Delivery and Open Sales Order buttons stand
        /// side by side, each wide enough for its caption, and Open Delivery opens the delivery page.</summary>
        [Fact]
        public void OpenDeliveryOpensTheDeliveryPage()
        {
            scalar("update registryTable set entryValue='1' where fentry in ('showInArabic','twoRsales')");
            try
            {
                withScreen(bills, new List<string>(), screen =>
                {
                    Button open = get<Button>(screen, "btnQuickSale0"), order = get<Button>(screen, "btnQuickSale");
                    Assert.Equal("Open Delivery", open.Text);
                    Assert.Equal("Open Sales Order", order.Text);
                    Assert.True(open.Parent == order.Parent && open.Top == order.Top && !open.Bounds.IntersectsWith(order.Bounds), open.Bounds + " " + order.Bounds);
                    Assert.All(new[] { open, order }, b => Assert.True(TextRenderer.MeasureText(b.Text, b.Font).Width <= b.Width, b.Name + " " + b.Width));
                    open.PerformClick();
                    Form page = screen.MdiParent.MdiChildren.Single(f => "normalSalesdelivery".Equals(f.Tag));
                    Assert.IsType<RetailSales>(page);
                    page.Close();
                });
            }
            finally { scalar("update registryTable set entryValue='0' where fentry in ('showInArabic','twoRsales')"); }
        }

        /// <summary>A gold bill opened again and cancelled is kept, marked cancelled, with no journal rows left.</summary>
        [Fact]
        public void AGoldBillOpenedAndCancelledIsKeptOutOfTheLedger()
        {
            string a = product('G'), b = product('H');
            List<string> boxes = new List<string>();
            int srcId = int.Parse(scalar("select srcId from salesMaster where entryNo=@p0", bill(bills, boxes, a, b)));
            Assert.NotEqual("0", scalar("select count(*) from journal where srcId=@p0", srcId));
            reopened(bills, scalar("select entryNo from salesMaster where srcId=@p0", srcId), boxes, screen => get<Button>(screen, "btnCancel").PerformClick());
            Assert.True("1" == scalar("select cancel from salesMaster where srcId=@p0", srcId), string.Join(" | ", boxes));
            Assert.Equal("0", scalar("select count(*) from journal where srcId=@p0", srcId));
        }

        /// <summary>After a saved bill the same screen saves the next one, and after an opened bill is removed its Bill No box takes a number again.</summary>
        [Fact]
        public void TheNextBillIsSavedOnTheSameScreen()
        {
            string a = product('I'), b = product('J');
            List<string> boxes = new List<string>();
            DateTime year = CModule.beginFinYear;
            CModule.beginFinYear = new DateTime(DateTime.Today.Month < 4 ? DateTime.Today.Year - 1 : DateTime.Today.Year, 4, 1);
            try
            {
                withScreen(bills, boxes, screen =>
                {
                    get<TextBox>(screen, "txtGmRateG").Text = "5000";
                    line(screen, a, "10", "0", "10", "0");
                    get<Button>(screen, "btnAdd").PerformClick();
                    line(screen, b, "4", "0", "3", "0");
                    get<Button>(screen, "btnAdd").PerformClick();
                    get<TextBox>(screen, "txtEntryNo").Text = scalar("select max(entryNo) from salesMaster where srcId in(select srcId from salesSub sb join itemsMaster im on sb.prodId=im.prodId where im.item=@p0)", "RING G" + letters + "J");
                    call(screen, "btnEntryNo_Click", get<Button>(screen, "btnEntryNo"));
                    get<Button>(screen, "btnRemove").PerformClick();
                    Assert.False(get<TextBox>(screen, "txtEntryNo").ReadOnly);
                });
            }
            finally { CModule.beginFinYear = year; }
            Assert.True(boxes.Count(x => x.StartsWith("OK, Saved")) == 2, string.Join(" | ", boxes));
            Assert.Contains(boxes, x => x.Contains("Removed"));
        }

        /// <summary>A cancelled bill whose lines fill the grid's rows (a Sales Row Count of 2) opens with its lines, locked, as any cancelled bill does.</summary>
        [Fact]
        public void ACancelledBillThatFillsTheGridOpensLocked()
        {
            List<string> boxes = new List<string>();
            string a = product('_'), b = product('^'), no = bill(bills, boxes, a, b);
            reopened(bills, no, boxes, screen => get<Button>(screen, "btnCancel").PerformClick());
            string rows = scalar("select entryValue from registryTable where fentry='salesRowCount'");
            scalar("update registryTable set entryValue='2' where fentry='salesRowCount'");
            try
            {
                boxes.Clear();
                reopened(bills, no, boxes, screen =>
                {
                    Assert.True(b == Convert.ToString(get<DataGridView>(screen, "g1").Rows[1].Cells[get<int>(screen, "ic")].Value), "lines: " + string.Join(" | ", boxes));
                    Assert.False(get<Button>(screen, "btnAdd").Enabled, "locked: " + string.Join(" | ", boxes));
                });
            }
            finally { scalar("update registryTable set entryValue=@p0 where fentry='salesRowCount'", rows); }
            Assert.Contains(boxes, x => x.Contains("was Cancelled"));
        }

        /// <summary>Clear after an opened bill readies the screen for a new one: the Bill No box takes a number again, and the lines lose the red of a changed tax rate.</summary>
        [Fact]
        public void ClearAfterAnOpenedBillFreesTheBillNoBox()
        {
            List<string> boxes = new List<string>();
            string q = product('Q'), no = bill(bills, boxes, q, product('R'));
            // The tax rate changed since the bill: its line opens red.
            scalar("update schedules set salesTax=5 where hsnCode=@p0", "GST3 " + q.Substring(0, q.Length - 1));
            reopened(bills, no, boxes, screen =>
            {
                Assert.True(get<TextBox>(screen, "txtEntryNo").ReadOnly, string.Join(" | ", boxes));
                get<Button>(screen, "btnClear").PerformClick();
                Assert.False(get<TextBox>(screen, "txtEntryNo").ReadOnly);
                DataGridView g1 = get<DataGridView>(screen, "g1");
                Assert.NotEqual(System.Drawing.Color.Red, g1.Rows[0].DefaultCellStyle.ForeColor);
            });
        }

        /// <summary>Clear after a bill with transport and bank charges is opened, and Less % typed, leaves those boxes 0.00 for the next bill.</summary>
        [Fact]
        public void ClearAfterABillWithChargesEmptiesTheirBoxes()
        {
            List<string> boxes = new List<string>();
            string[] names = { "txtExpense2", "txtBankCharges", "txtBankCharges2", "txtLessRate" };
            string no = bill(bills, boxes, product('K'), product('L'));
            scalar("update salesMaster set fittings=30,bankcharges=5,bankcharges2=5 where entryNo=@p0 and account=1", no);
            reopened(bills, no, boxes, screen =>
            {
                Assert.True("30.00" == get<TextBox>(screen, "txtExpense2").Text, string.Join(" | ", boxes));
                get<TextBox>(screen, "txtLessRate").Text = "5";
                get<Button>(screen, "btnClear").PerformClick();
                Assert.All(names, n => Assert.Equal("0.00", get<TextBox>(screen, n).Text));
            });
        }

        /// <summary>Gold Sales' settings page holds the language options, the printers and the preview, each shown within the page.</summary>
        [Fact]
        public void TheSettingsPageHoldsTheLanguageAndPrinterSettings()
        {
            withScreen(bills, new List<string>(), screen =>
            {
                TabPage page = get<TabPage>(screen, "tabPage6");
                get<TabControl>(screen, "tabControl1").SelectedTab = page;
                Application.DoEvents();
                Assert.All("optEnglish optArabic optBoth optXtraName optEnglish2 optArabic2 optBoth2 optEnglish3 optArabic3 cmbPrinter cmbPrinter3 chk2Printers chkWinPreview chkType0b4Dot chkArabicColumnCap".Split(' '), n =>
                {
                    Control c = get<Control>(screen, n);
                    System.Drawing.Rectangle r = page.RectangleToClient(c.RectangleToScreen(c.ClientRectangle));
                    Assert.True(c.Visible && r.Width > 0 && r.Height > 0 && page.ClientRectangle.Contains(r), n + " " + r + " in " + page.ClientRectangle);
                });
            });
        }

        /// <summary>The bank charges collected and paid are typed on the bill's strip, as on the retail bill.</summary>
        [Fact]
        public void TheBankChargesStandOnTheBillsStrip()
        {
            withScreen(bills, new List<string>(), screen =>
                Assert.All(new[] { "lblBankCharges", "txtBankCharges", "txtBankCharges2" }, n => Assert.Same(get<Control>(screen, "tabBottom"), get<Control>(screen, n).Parent)));
        }

        /// <summary>A product's extra name (kept by product id) is taken for its line when a bill is printed with Xtra Name on.</summary>
        [Fact]
        public void APrintedLineTakesItsProductsExtraName()
        {
            string a = product('M');
            scalar("insert into itemsXtraNames(prodId,xtraName,xtraName2) select prodId,@p1,'NA' from itemsMaster where item=@p0", "RING " + a.Substring(0, a.Length - 1), "KHATAM " + letters);
            withScreen(bills, new List<string>(), screen =>
            {
                get<TextBox>(screen, "txtGmRateG").Text = "5000";
                line(screen, a, "10", "0", "10", "0");
                get<CheckBox>(screen, "optXtraName").Checked = true;
                call(screen, "btnPrintDos_Click", get<Button>(screen, "btnDosPrint"));
                Assert.Equal("KHATAM " + letters, get<DataGridView>(screen, "g1").Rows[0].Cells[get<int>(screen, "xnh")].Value);
            });
        }

        /// <summary>A reopened bill printed with Both (Xtra Name off, Show In Arabic on) takes its line's extra name; one of "NA" is none.</summary>
        [Fact]
        public void AReopenedBillPrintedWithBothTakesItsLinesExtraName()
        {
            List<string> boxes = new List<string>();
            string a = product('N'), b = product('O'), no = bill(bills, boxes, a, b);
            scalar("insert into itemsXtraNames(prodId,xtraName,xtraName2) select prodId,@p1,'NA' from itemsMaster where item=@p0", "RING " + a.Substring(0, a.Length - 1), "KHATAM " + letters);
            scalar("insert into itemsXtraNames(prodId,xtraName,xtraName2) select prodId,'NA','NA' from itemsMaster where item=@p0", "RING " + b.Substring(0, b.Length - 1));
            reopened(bills, no, boxes, screen =>
            {
                get<CheckBox>(screen, "optArabic").Tag = "1";
                get<CheckBox>(screen, "optBoth").Checked = true;
                get<CheckBox>(screen, "optXtraName").Checked = false;
                call(screen, "btnPrintPdf_Click", get<Button>(screen, "btnPdfPrint"));
                Assert.True(("KHATAM " + letters).Equals(get<DataGridView>(screen, "g1").Rows[0].Cells[get<int>(screen, "xnh")].Value), string.Join(" | ", boxes));
                Assert.Equal("", get<DataGridView>(screen, "g1").Rows[1].Cells[get<int>(screen, "xnh")].Value);
            });
        }

        /// <summary>A reopened bill shows each line's stone weight (gross less net) on its own line.</summary>
        [Fact]
        public void AReopenedBillKeepsEachLinesStoneWeight()
        {
            List<string> boxes = new List<string>();
            reopened(bills, bill(bills, boxes, product('S'), product('T')), boxes, screen =>
            {
                DataGridView g1 = get<DataGridView>(screen, "g1");
                Assert.True("0.500" == Convert.ToString(g1.Rows[0].Cells[get<int>(screen, "sw")].Value), string.Join(" | ", boxes));
                Assert.Equal("1.000", g1.Rows[1].Cells[get<int>(screen, "sw")].Value.ToString());
                Assert.NotEqual(System.Drawing.Color.Red, g1.Rows[1].DefaultCellStyle.ForeColor);
            });
        }

        /// <summary>A bill saved in CASH (stored with no payment mode) reopens in CASH.</summary>
        [Fact]
        public void AReopenedCashBillReadsCash()
        {
            List<string> boxes = new List<string>();
            reopened(bills, bill(bills, boxes, product('U'), product('V')), boxes, screen => Assert.Equal("CASH", get<ComboBox>(screen, "cmbMode").Text));
        }

        [Fact]
        public void AnEstimateBecomesABill()
        {
            string a = product('C'), b = product('D');
            List<string> boxes = new List<string>();
            string estimate = bill(estimates, boxes, a, b);
            string srcId = scalar("select max(srcId) from salesMaster where entryNo=@p0 and account=0", estimate);
            Assert.Equal("N", scalar("select e2bOk from salesMaster where srcId=@p0", int.Parse(srcId)));
            string buyer = "GOLD BUYER " + letters;
            scalar("insert into accounts(account,catId) values(@p0,1)", buyer);
            scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks) select account,accId,'C',@p1,'NA','NA',0,'NA','NA' from accounts where account=@p0", buyer, "G" + letters);
            bill(e2b, boxes, a, b, screen => get<TextBox>(screen, "txtOrderNo").Text = estimate, buyer);
            Assert.True("Y" == scalar("select e2bOk from salesMaster where srcId=@p0", int.Parse(srcId)), string.Join(" | ", boxes));
        }

        /// <summary>
        /// A gold bill removed with its gold weights gives back those of its own lines alone: both lines of a product
        /// on it twice (duplicates allowed), none to the product on line 1 of another bill.
        /// </summary>
        [Fact]
        public void ARemovedGoldBillGivesBackItsOwnLinesWeights()
        {
            string y = product('Y'), z = product('Z');
            List<string> boxes = new List<string>();
            scalar("update registryTable set entryValue='1' where fentry='duplicateAllowedInSales'");
            string no;
            try { no = bill(bills, boxes, y, y); }
            finally { scalar("update registryTable set entryValue='0' where fentry='duplicateAllowedInSales'"); }
            withScreen(bills, boxes, screen =>
            {
                get<TextBox>(screen, "txtGmRateG").Text = "5000";
                line(screen, z, "4", "0", "3", "0");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            string weights = "select convert(varchar,grweight)+'/'+convert(varchar,ntweight) from itemsStock where locationId=1 and prodId=(select prodId from itemsMaster where item=@p0)";
            Assert.True("85.5/77" == scalar(weights, "RING " + y.Substring(0, y.Length - 1)), string.Join(" | ", boxes));
            Assert.Equal("96/87", scalar(weights, "RING " + z.Substring(0, z.Length - 1)));
            scalar("exec update_stock_on_sales_remove @p0,1,'Y'", int.Parse(scalar("select max(srcId) from salesMaster where entryNo=@p0 and account=1", no)));
            Assert.Equal("100/90", scalar(weights, "RING " + y.Substring(0, y.Length - 1)));
            Assert.Equal("96/87", scalar(weights, "RING " + z.Substring(0, z.Length - 1)));
        }

        [Fact]
        public void ALineWithoutItsWeightIsRefused()
        {
            string a = product('E');
            List<string> boxes = new List<string>();
            withScreen(bills, boxes, screen =>
            {
                line(screen, a, "", "", "", "0");
                Assert.True(Convert.ToString(get<DataGridView>(screen, "g1").Rows[0].Cells[get<int>(screen, "ic")].Value) == "", string.Join(" | ", boxes));
            });
            Assert.Contains("Gross and Net Weight are Compulsory..", boxes);
        }
    }
}
