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
    /// The billing screen (RetailSales), opened from its menu rows: a cash bill of three products
    /// saved with its stock and journal, opened again by its number and printed as PDF and DOS
    /// text; the same for a wholesale bill on its own page; a bill opened from the sales register; an
    /// estimate and the bill made from it; a return; the bill without items that the screen refuses;
    /// and the sector pages that their settings lay out.
    /// </summary>
    [Collection("Start")]
    public class RetailSalesTests
    {
        const string retail = "Billing [Retail Sales - GST Billing];RetailSales;3;normalSales";
        const string wholesale = "Billing [Whole Sales - GST Billing];RetailSales;3;normalSalesWs";
        StartFixture start;
        static readonly int run = new Random().Next(100, 999);
        static readonly string letters = new string(run.ToString().Select(c => (char)('A' + c - '0')).ToArray());

        public RetailSalesTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A product of its own letter-coded group (code = group code and 1, as the lookup splits it),
        /// sold at rate 10 retail and 9 wholesale (MRP 12) with the given tax, its batch B1 holding the stock at the head office.</summary>
        static string product(char k, float stock, float tax)
        {
            string code = "R" + letters + k;
            int prodId = 800000 + run * 10 + (k - 'A'), batchId = 20000 + run * 10 + (k - 'A');
            if (scalar("select count(*) from commodities where commodity=@p0", "SALES TEST " + letters) == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", "SALES TEST " + letters, "S" + letters.Substring(1));
            string cyId = scalar("select cyId from commodities where commodity=@p0", "SALES TEST " + letters);
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p2,0)", int.Parse(cyId), "SALES TEST " + code, code);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", code));
            int scheduleId = int.Parse(scalar("insert into schedules(scheduleWithEntryNo,salesTax,hsnCode) values(@p0,@p1,@p0); select max(scheduleId) from schedules", "GST " + code, tax));
            scalar("insert into schedulesWef(igId,scheduleId,wef) values(@p0,@p1,'2000-01-01')", igId, scheduleId);
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1,sp2,mwp) values(@p0,1,@p1,@p2,1,1,8,9,9,9)", prodId, "ITEM " + code, igId);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,partNo) values(@p0,1,12,10,10,10,'NA')", prodId);
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,@p1,0,@p1)", prodId, stock);
            scalar("insert into itemsBatchStock(batchId,batchNo,stockA,locationId,prodId,stock,opStock,opStockA,expiryDate,mrp,sp1) values(@p0,'B1',@p1,1,@p2,@p1,0,0,'2099-12-31',12,10)", batchId, stock, prodId);
            return code + "1";
        }

        /// <summary>A line as a user makes it: the code typed with Enter, the quantity typed with Enter.</summary>
        static void enter(Form screen, string code, string qty)
        {
            get<TextBox>(screen, "txtIc").Text = code;
            call(screen, "txtIc_KeyPress", get<TextBox>(screen, "txtIc"), new KeyPressEventArgs('\r'));
            get<TextBox>(screen, "txtQy").Text = qty;
            call(screen, "txtQy_KeyPress", get<TextBox>(screen, "txtQy"), new KeyPressEventArgs('\r'));
        }

        /// <summary>
        /// Opens the saved bill again by its number on the page of the menu row (a bill opens only
        /// within the financial year, which the settings screen sets as this one), lets check look
        /// at it, prints it as PDF and DOS text, and gives the PDF's size, the DOS text and the
        /// PDF's first page content, read from the print folder, which other runs share, as soon
        /// as each is written.
        /// </summary>
        static Tuple<int, string, string> reopenAndPrint(string row, string billNo, List<string> boxes, Action<Form> check)
        {
            int pdf = 0;
            string dos = "", pdfText = "";
            reopened(row, billNo, boxes, screen =>
            {
                check(screen);
                DateTime printed = DateTime.Now.AddSeconds(-1);
                // The PDF print ends in a box (no viewer can be started here): the file, written
                // by then, is read while that box is up, before another run's print replaces it.
                Timer reader = new Timer { Interval = 10 };
                reader.Tick += (s, e) =>
                {
                    if (pdf == 0 && Application.OpenForms.Cast<Form>().Any(f => f.Modal) && File.Exists("/tmp/RetailBill.pdf") && File.GetLastWriteTime("/tmp/RetailBill.pdf") >= printed)
                    {
                        byte[] file = File.ReadAllBytes("/tmp/RetailBill.pdf");
                        pdf = file.Length;
                        try { pdfText = System.Text.Encoding.ASCII.GetString(new iTextSharp.text.pdf.PdfReader(file).GetPageContent(1)); }
                        catch (IOException) { }
                    }
                };
                reader.Start();
                call(screen, "btnPrintPdf_Click", get<Button>(screen, "btnPdfPrint"));
                reader.Stop();
                // The DOS text is closed only after its box (no batch file here): it is read at once.
                call(screen, "btnPrintDos_Click", get<Button>(screen, "btnDosPrint"));
                dos = File.Exists("/tmp/printOutDoc.prn") ? File.ReadAllText("/tmp/printOutDoc.prn").ToUpper() : "";
            });
            return Tuple.Create(pdf, dos, pdfText);
        }

        static string stockOf(string code)
        {
            return scalar("select ik.stockA from itemsStock ik join itemsMaster im on ik.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId where ig.igCode+convert(varchar,im.itemId)=@p0 and ik.locationId=1", code);
        }

        [Fact]
        public void ACashBillOfThreeItemsPostsStockAndJournalOpensAgainAndPrints()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string[] p = { product('A', 10, 0), product('B', 20, 5), product('C', 30, 12) };
            string billNo = "";
            withScreen(retail, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, p[0], "2");
                enter(screen, p[1], "3");
                enter(screen, p[2], "4");
                Assert.Equal("ITEM " + p[1].TrimEnd('1'), get<DataGridView>(screen, "g1").Rows[1].Cells[get<int>(screen, "it")].Value);
                // 2 x 10 + 3 x 10 x 1.05 + 4 x 10 x 1.12 = 20 + 31.50 + 44.80
                Assert.Equal("96.30", get<Label>(screen, "lblGrandTotal").Text);
                get<TextBox>(screen, "txtCurrency").Text = "100.00";
                billNo = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.True(boxes.Any(b => b.Contains("Saved")), string.Join(" | ", boxes));
            string srcId = scalar("select srcId from salesMaster where entryNo=@p0", billNo);
            Assert.NotNull(srcId);
            Assert.Equal("3", scalar("select count(*) from salesSub where srcId=@p0", srcId));
            Assert.Equal(new[] { "8", "17", "26" }, p.Select(stockOf));
            Assert.Equal("96.3", scalar("select sum(amount) from journal where srcId=@p0 and creditAccId=2", srcId));
            boxes.Clear();
            var printed = reopenAndPrint(retail, billNo, boxes, screen =>
            {
                Assert.Equal("ITEM " + p[2].TrimEnd('1'), get<DataGridView>(screen, "g1").Rows[2].Cells[get<int>(screen, "it")].Value);
                Assert.Equal("96.30", get<Label>(screen, "lblGrandTotal").Text);
                Assert.True(winPrintInked(screen));
            });
            Assert.True(printed.Item1 > 0, string.Join(" | ", boxes));
            Assert.Contains(billNo, printed.Item2);
            Assert.Contains("ITEM " + p[0].TrimEnd('1'), printed.Item2);
            // the lines' amounts (tax apart), the tax and the total with tax (100.00 paid), in the DOS text and the PDF
            foreach (string amount in new[] { "20.00", "30.00", "40.00", "6.30", "96.30" })
            {
                Assert.Contains(amount, printed.Item2);
                Assert.Contains("(" + amount + ")", printed.Item3);
            }
        }

        /// <summary>A bill with an expense (the LOAD/UNLOAD box) and a cash discount (Less [Amt]) is saved at
        /// its payable amount, and its PDF foot lists both and closes with that amount, as its DOS text does.</summary>
        [Fact]
        public void ABillsChargeAndCashDiscountReachItsPdfNetTotal()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('R', 10, 0), billNo = "";
            withScreen(retail, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, code, "4");
                get<TextBox>(screen, "txtLessRs").Text = "3.50";
                get<TextBox>(screen, "txtExpense").Text = "6";
                call(screen, "txtCoverage_Leave", get<TextBox>(screen, "txtExpense"));
                // 4 x 10 + 6.00 - 3.50
                Assert.Equal("42.50", get<Label>(screen, "lblGrandTotal").Text);
                get<TextBox>(screen, "txtCurrency").Text = "50.00";
                billNo = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.Equal("6,3.5", scalar("select convert(varchar,expenses)+','+convert(varchar,discount) from salesMaster where entryNo=@p0", billNo));
            var printed = reopenAndPrint(retail, billNo, boxes, screen => { });
            Assert.True(printed.Item1 > 0, string.Join(" | ", boxes));
            Assert.Contains("LESS CASH DISCOUNT", printed.Item2);
            foreach (string text in new[] { "(6.00)", "(Less Cash Discount)", "(3.50)", "(42.50)" })
                Assert.Contains(text, printed.Item3);
            // the receiver's setting, 0, is no line of the foot
            Assert.DoesNotMatch(@"\(0\)Tj(?:[^(]|\(\))*\(" + scalar("select entryValue from registryTable where fentry='authorisedCaption'").Split(' ')[0], printed.Item3);
        }

        /// <summary>A greeting set without its size ("...;") stops the special and the ordinary PDF print of a bill with a message, before either writes the bill without its lines.</summary>
        [Fact]
        public void APdfWithAGreetingWithoutItsSizeSaysSo()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('|', 10, 0), billNo = "";
            withScreen(retail, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, code, "2");
                get<TextBox>(screen, "txtCurrency").Text = "20.00";
                billNo = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            string greetings = scalar("select entryValue from registryTable where fentry='greetings'");
            scalar("update registryTable set entryValue=@p0 where fentry='greetings'", greetings + ";");
            try
            {
                boxes.Clear();
                reopened(retail, billNo, boxes, screen =>
                {
                    call(screen, "btnPrintPdfSpecial_Click", get<Button>(screen, "btnPdfPrintS"));
                    Assert.True(boxes.Contains("Input string was not in a correct format."), string.Join(" | ", boxes));
                    boxes.Clear();
                    call(screen, "btnPrintPdf_Click", get<Button>(screen, "btnPdfPrint"));
                });
            }
            finally { scalar("update registryTable set entryValue=@p0 where fentry='greetings'", greetings); }
            Assert.True(boxes.Contains("Input string was not in a correct format."), string.Join(" | ", boxes));
        }

        /// <summary>Whether the page that the screen's Windows print (winPrint, as btnPrintWin_Click prints it) draws has any ink.</summary>
        internal static bool winPrintInked(Form screen)
        {
            System.Drawing.Printing.PrintDocument doc = get<System.Drawing.Printing.PrintDocument>(screen, "winPrint");
            System.Drawing.Printing.PreviewPrintController preview = new System.Drawing.Printing.PreviewPrintController();
            doc.PrintController = preview;
            get<CheckBox>(screen, "chkWinPreview").Checked = false;
            call(screen, "btnPrintWin_Click", get<Button>(screen, "btnWinPrint"));
            System.Drawing.Bitmap page = new System.Drawing.Bitmap(preview.GetPreviewPageInfo()[0].Image);
            for (int x = 0; x < page.Width; x += 2)
                for (int y = 0; y < page.Height; y += 2)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f) return true;
            return false;
        }

        /// <summary>With kg and pcs lines printed apart (packet separation) on pages of two lines, the pcs
        /// lines above the first page break still print after the kg line, and the page they break on
        /// carries the kg line's net forward.</summary>
        [Fact]
        public void PacketsPrintedApartKeepEveryLineAcrossPages()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string[] p = { product('^', 10, 0), product('`', 10, 0), product('~', 10, 0) };
            withScreen(retail, new List<string>(), screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, p[0], "1");
                enter(screen, p[1], "1");
                enter(screen, p[2], "2");
                DataGridView g1 = get<DataGridView>(screen, "g1");
                int ut = get<int>(screen, "ut");
                for (int r = 0; r < 3; r++) g1.Rows[r].Cells[ut].Value = r < 2 ? "Pcs" : "Kg";
                screen.GetType().GetField("packetSeperate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(screen, true);
                get<TextBox>(screen, "txtBillPageSize").Tag = "2";
                System.Drawing.Printing.PreviewPrintController preview = new System.Drawing.Printing.PreviewPrintController();
                get<System.Drawing.Printing.PrintDocument>(screen, "winPrint").PrintController = preview;
                get<CheckBox>(screen, "chkWinPreview").Checked = false;
                call(screen, "btnPrintWin_Click", get<Button>(screen, "btnWinPrint"));
                string[] state = get<Button>(screen, "btnWinPrint").Tag.ToString().Split(':');
                Assert.Equal(3, preview.GetPreviewPageInfo().Length);
                // the last break: row 2 of pass 2, three lines numbered, the kg line's net 20
                Assert.Equal(new[] { "2", "2", "3", "20" }, new[] { state[0], state[1], state[2], state.Length > 10 ? state[10] : "" });
            });
        }

        /// <summary>After a bill is saved, the open screen takes the next bill: Save is enabled again and the
        /// next bill is saved as a bill of its own (its own source), the first one left as it was.</summary>
        [Fact]
        public void TwoBillsAreSavedOneAfterTheOtherInOneOpenScreen()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('K', 10, 0);
            string[] bills = new string[2];
            withScreen(retail, boxes, screen =>
            {
                for (int i = 0; i < 2; i++)
                {
                    Assert.True(get<Button>(screen, "btnAdd").Enabled);
                    get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                    enter(screen, code, (i + 1).ToString());
                    get<TextBox>(screen, "txtCurrency").Text = get<Label>(screen, "lblGrandTotal").Text;
                    bills[i] = get<TextBox>(screen, "txtEntryNo").Text;
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                }
            });
            Assert.NotEqual(bills[0], bills[1]);
            Assert.Equal("10,20", scalar("select convert(varchar,min(amount))+','+convert(varchar,max(amount)) from salesMaster where entryNo in(@p0,@p1)", bills[0], bills[1]));
            Assert.Equal("2", scalar("select count(distinct srcId) from salesMaster where entryNo in(@p0,@p1)", bills[0], bills[1]));
            Assert.Equal("2", scalar("select count(*) from sources where entryNo in(@p0,@p1)", "Bill#:" + bills[0], "Bill#:" + bills[1]));
            Assert.Equal("7", stockOf(code));
        }

        /// <summary>A discount typed last in Less [Amt] (its box left for OK) comes off the payable amount that the bill is saved at.</summary>
        [Fact]
        public void ALessAmountTypedLastComesOffTheBill()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('S', 10, 0), billNo = "";
            withScreen(retail, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, code, "3");
                TextBox less = get<TextBox>(screen, "txtLessRs");
                less.Text = "10";
                invoke(less, "OnLeave", EventArgs.Empty);
                Assert.Equal("20.00", get<Label>(screen, "lblGrandTotal").Text);
                billNo = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            string srcId = scalar("select srcId from salesMaster where entryNo=@p0", billNo);
            Assert.True("10" == scalar("select discount from salesMaster where srcId=@p0", srcId), string.Join(" | ", boxes));
        }

        /// <summary>Sale Report, which the billing screens place while the quick-sale setting is off, opens the sales report of its menu row.</summary>
        [Fact]
        public void SaleReportOpensTheSalesReport()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            foreach (string row in new[] { retail, "Billing[GST - Retial Gold Sales];RetailSales2;3;normalSales" })
                withScreen(row, new List<string>(), screen =>
                {
                    get<Button>(screen, "btnSaleReport").PerformClick();
                    Form report = screen.MdiParent.MdiChildren.Single(f => f is SalesReport);
                    Assert.Equal("menuNormalSales", report.Tag);
                    report.Close();
                });
        }

        /// <summary>Repair Printer (enabled with DOS printing on a USB port) shows on the settings page, not in the token panel that only token printing shows.</summary>
        [Fact]
        public void RepairPrinterShowsOnTheSettingsPage()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            withScreen(retail, new List<string>(), screen =>
            {
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage6");
                Assert.True(get<Button>(screen, "btnRepairPrinter7").Visible);
            });
        }

        /// <summary>A saved bill opened again by its number and removed gives its stock back and is gone, and the
        /// screen offers its number to the next bill, as it was the last one given.</summary>
        [Fact]
        public void ABillOpenedAndRemovedGivesBackItsStockAndItsNumber()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('O', 10, 0), billNo = "", next = "";
            withScreen(retail, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, code, "3");
                get<TextBox>(screen, "txtCurrency").Text = "30.00";
                billNo = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.Equal("7", stockOf(code));
            reopened(retail, billNo, boxes, screen =>
            {
                get<Button>(screen, "btnRemove").PerformClick();
                next = get<TextBox>(screen, "txtEntryNo").Text;
            });
            Assert.True("10" == stockOf(code), string.Join(" | ", boxes));
            Assert.Equal("0", scalar("select count(*) from salesMaster where entryNo=@p0", billNo));
            Assert.Equal(billNo, next);
        }

        /// <summary>After the PDF print of an opened bill, Send Mail mails the bill's PDF to the address in the
        /// e-mail box through the mail server of the e-mail settings.</summary>
        [Fact]
        public void SendMailAfterThePdfPrintMailsTheBill()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('T', 10, 0), billNo = "";
            DateTime year = CModule.beginFinYear;
            CModule.beginFinYear = new DateTime(DateTime.Today.Month < 4 ? DateTime.Today.Year - 1 : DateTime.Today.Year, 4, 1);
            try
            {
                using (MailTests.SmtpServer smtp = new MailTests.SmtpServer())
                {
                    MailTests.setEmailSetting("emailSenderId", "bills@shop.test");
                    MailTests.setEmailSetting("emailSenderPwd", Convert.ToBase64String(DbModule.Encryption("mailPass1", DbModule.key)));
                    MailTests.setEmailSetting("emailServer", "localhost");
                    MailTests.setEmailSetting("emailPort", smtp.Port.ToString());
                    withScreen(retail, boxes, screen =>
                    {
                        get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                        enter(screen, code, "1");
                        get<TextBox>(screen, "txtCurrency").Text = "10.00";
                        billNo = get<TextBox>(screen, "txtEntryNo").Text;
                        call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                        get<TextBox>(screen, "txtEntryNo").Text = billNo;
                        call(screen, "btnEntryNo_Click", get<Button>(screen, "btnEntryNo"));
                        call(screen, "btnPrintPdf_Click", get<Button>(screen, "btnPdfPrint"));
                        get<TextBox>(screen, "txtEmail").Text = "buyer@customer.test";
                        get<Button>(screen, "btnSendMail").PerformClick();
                        // the mailed file is closed: the bill's PDF is written again
                        call(screen, "btnPrintPdf_Click", get<Button>(screen, "btnPdfPrint"));
                    });
                    Assert.DoesNotContain(boxes, b => b.Contains("Sharing violation"));
                    Assert.True(smtp.done.WaitOne(10000), string.Join(" | ", boxes));
                    Assert.Equal("<buyer@customer.test>", smtp.rcptTo.Single());
                    Assert.Contains("Bill [" + billNo + "]", smtp.data);
                    // the attachment: RetailBill.pdf, a PDF ("%PDF-" in base64)
                    Assert.Contains("RetailBill.pdf", smtp.data);
                    Assert.Contains("JVBERi0", smtp.data);
                }
            }
            finally { CModule.beginFinYear = year; }
        }

        /// <summary>An estimate is kept as an estimate (account 0); the bill made from it (its number typed in
        /// the estimate box, to a named customer) is a bill (account 1), moves the stock and marks the
        /// estimate billed.</summary>
        [Fact]
        public void AnEstimateTurnedIntoABillMarksTheEstimate()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('D', 10, 0), estimateNo = "", billNo = "";
            withScreen("Retails Sales Estimate;RetailSales;3;normalSalesEstimate", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, code, "2");
                estimateNo = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.True(boxes.Any(b => b.Contains("Saved")), string.Join(" | ", boxes));
            string estimate = scalar("select srcId from salesMaster where entryNo=@p0", estimateNo);
            Assert.Equal("0", scalar("select account from salesMaster where srcId=@p0", estimate));
            string stock = stockOf(code);
            boxes.Clear();
            // A bill from an estimate is made out to a named customer, not CASH.
            string customer = "CUSTOMER " + letters;
            int accId = int.Parse(scalar("insert into accounts(account,formalName,akount,closingBalance,parentAccId) values(@p0,@p0,1,0,0); select max(accId) from accounts", customer));
            scalar("insert into customers(customer,accId,custNo,adress,mobile) values(@p0,@p1,@p2,'Main Road','9000000000')", customer, accId, "C" + run);
            withScreen("Estimate to Retail Bill;RetailSales;3;normalSalesE2RB", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = customer;
                get<TextBox>(screen, "txtOrderNo").Text = estimateNo;
                enter(screen, code, "2");
                get<TextBox>(screen, "txtCurrency").Text = "20.00";
                billNo = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.True(boxes.Any(b => b.Contains("Saved")), string.Join(" | ", boxes));
            Assert.NotEqual(estimateNo, billNo);
            Assert.Equal((float.Parse(stock) - 2).ToString(), stockOf(code));
            Assert.Equal("1", scalar("select account from salesMaster where entryNo=@p0", billNo));
            Assert.Equal("Y", scalar("select e2bOk from salesMaster where srcId=@p0", estimate));
        }

        /// <summary>A wholesale bill of three products is priced at the wholesale rate, kept as wholesale,
        /// and opens again by its number on the wholesale page, from where it prints as PDF and DOS text.</summary>
        [Fact]
        public void AWholesaleBillTakesTheWholesaleRateOpensAgainAndPrints()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string[] p = { product('E', 10, 0), product('G', 10, 0), product('H', 10, 0) };
            string billNo = "";
            withScreen(wholesale, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, p[0], "3");
                enter(screen, p[1], "2");
                enter(screen, p[2], "1");
                Assert.Equal("54.00", get<Label>(screen, "lblGrandTotal").Text);
                get<TextBox>(screen, "txtCurrency").Text = "54.00";
                billNo = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.True(boxes.Any(b => b.Contains("Saved")), string.Join(" | ", boxes));
            Assert.Equal("Y", scalar("select wSale from salesMaster where entryNo=@p0", billNo));
            Assert.Equal(new[] { "7", "8", "9" }, p.Select(stockOf));
            boxes.Clear();
            var printed = reopenAndPrint(wholesale, billNo, boxes, screen =>
            {
                Assert.Equal("ITEM " + p[1].TrimEnd('1'), get<DataGridView>(screen, "g1").Rows[1].Cells[get<int>(screen, "it")].Value);
                Assert.Equal("54.00", get<Label>(screen, "lblGrandTotal").Text);
            });
            Assert.True(printed.Item1 > 0, string.Join(" | ", boxes));
            Assert.Contains(billNo, printed.Item2);
            Assert.Contains("ITEM " + p[2].TrimEnd('1'), printed.Item2);
        }

        /// <summary>With "open bill" ticked in the sales register, a click on a bill's number opens it in
        /// the billing screen in report mode, which reads the bill: its lines and total.</summary>
        [Fact]
        public void ABillClickedInTheSalesRegisterOpensWithItsLines()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('I', 10, 0), billNo = "";
            withScreen(retail, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, code, "2");
                get<TextBox>(screen, "txtCurrency").Text = "20.00";
                billNo = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            DateTime day = (DateTime)value("select salesDate from salesMaster where entryNo=@p0", billNo);
            RetailSales opened = null;
            // the register keeps its ticks in the registry as it lists: they are put back after
            string ticks = scalar("select entryValue from registryTable where fentry='refNo2BillPage'");
            DateTime year = CModule.beginFinYear;
            CModule.beginFinYear = new DateTime(day.Month < 4 ? day.Year - 1 : day.Year, 4, 1);
            try
            {
                withScreen("Sales Report;SalesReport;3;menuNormalSales", boxes, screen =>
                {
                    get<DateTimePicker>(screen, "dtpFromDate").Value = day;
                    get<DateTimePicker>(screen, "dtpToDate").Value = day;
                    call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                    DataGridView g1 = get<DataGridView>(screen, "g1");
                    DataGridViewRow bill = g1.Rows.Cast<DataGridViewRow>().Single(r => billNo.Equals(r.Cells[2].Value));
                    get<CheckBox>(screen, "chkRefNo2BillPage").Checked = true;
                    g1.CurrentCell = bill.Cells[2];
                    // the bill opens as a dialog, which the box closer closes; it is kept to be read after
                    Timer keeper = new Timer { Interval = 10 };
                    keeper.Tick += (s, e) => opened = opened ?? Application.OpenForms.OfType<RetailSales>().FirstOrDefault();
                    keeper.Start();
                    call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(2, bill.Index));
                    keeper.Stop();
                });
            }
            finally
            {
                CModule.beginFinYear = year;
                scalar("update registryTable set entryValue=@p0 where fentry='refNo2BillPage'", ticks);
            }
            Assert.NotNull(opened);
            Assert.Equal(billNo, get<TextBox>(opened, "txtEntryNo").Text);
            Assert.Equal("ITEM " + code.TrimEnd('1'), get<DataGridView>(opened, "g1").Rows[0].Cells[get<int>(opened, "it")].Value);
            Assert.Equal("20.00", get<Label>(opened, "lblGrandTotal").Text);
        }

        /// <summary>A return (credit note) from its menu row puts the stock back and debits the sales returns account.</summary>
        [Fact]
        public void AReturnRaisesStockAndPostsTheJournal()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('F', 10, 0), returnNo = "";
            withScreen("Sales Returns;RetailSales;3;normalReturnsSales", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, code, "2");
                returnNo = get<TextBox>(screen, "txtRetEntryNo").Text;
                call(screen, "btnReturnAdd_Click", get<Button>(screen, "btnReturnAdd"));
            });
            Assert.True(boxes.Any(b => b.Contains("Saved")), string.Join(" | ", boxes));
            string srcId = scalar("select srcId from salesReturnMaster where entryNo=@p0", returnNo);
            Assert.Equal("12", stockOf(code));
            Assert.Equal("20", scalar("select sum(amount) from journal where srcId=@p0 and debitAccId=2 and creditAccId=1", srcId));
        }

        /// <summary>A return saved once empties its page for the next under the next credit-note number, so a
        /// second click on its save saves no second credit note and puts no stock back again.</summary>
        [Fact]
        public void AReturnSavedOnceIsNotSavedAgain()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('L', 10, 0), returnNo = "";
            withScreen("Sales Returns;RetailSales;3;normalReturnsSales", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, code, "2");
                returnNo = get<TextBox>(screen, "txtRetEntryNo").Text;
                call(screen, "btnReturnAdd_Click", get<Button>(screen, "btnReturnAdd"));
                Assert.NotEqual(returnNo, get<TextBox>(screen, "txtRetEntryNo").Text);
                call(screen, "btnReturnAdd_Click", get<Button>(screen, "btnReturnAdd"));
            });
            Assert.Contains("Items should be Listed serially [1,2,3..], No Blank Rows allowed/Items Discarded after Blank Rows", boxes);
            Assert.Equal("1", scalar("select count(*) from salesReturnMaster where entryNo=@p0", returnNo));
            Assert.Equal("12", stockOf(code));
        }

        /// <summary>A credit note typed in its Ref No box opens again with its lines, and Return Remove takes
        /// its stock back off and deletes it with its journal; the page's Return buttons and Less [Amt] show their captions whole.</summary>
        [Fact]
        public void ACreditNoteOpensAgainByItsNumberAndIsRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('Z', 10, 0), returnNo = "", srcId = "";
            withScreen("Sales Returns;RetailSales;3;normalReturnsSales", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, code, "2");
                Assert.All(new[] { "btnReturnRefNo", "btnReturnAdd", "btnReturnRemove", "lblLessRs" }.Select(n => get<Control>(screen, n)),
                    c => Assert.True(TextRenderer.MeasureText(c.Text, c.Font).Width <= c.Width, c.Name + " " + c.Width));
                returnNo = get<TextBox>(screen, "txtRetEntryNo").Text;
                call(screen, "btnReturnAdd_Click", get<Button>(screen, "btnReturnAdd"));
                srcId = scalar("select srcId from salesReturnMaster where entryNo=@p0", returnNo);
                Assert.Equal("12", stockOf(code));
                get<TextBox>(screen, "txtRetEntryNo").Text = returnNo;
                call(screen, "btnReturnRefNo_Click", get<Button>(screen, "btnReturnRefNo"));
                Assert.Equal("ITEM " + code.TrimEnd('1'), get<DataGridView>(screen, "g1").Rows[0].Cells[get<int>(screen, "it")].Value);
                Assert.Equal("20.00", get<Label>(screen, "lblGrandTotal").Text);
                Assert.True(get<Button>(screen, "btnReturnRemove").Enabled);
                call(screen, "btnReturnRemove_Click", get<Button>(screen, "btnReturnRemove"));
            });
            Assert.Contains("Removed, Credit Note#: " + returnNo, boxes);
            Assert.Equal("10", stockOf(code));
            Assert.Equal("0", scalar("select count(*) from salesReturnMaster where srcId=@p0", int.Parse(srcId)));
            Assert.Equal("0", scalar("select count(*) from journal where srcId=@p0", int.Parse(srcId)));
        }

        /// <summary>A delivery note and a quotation, each to a named customer, are saved under their own series
        /// (D.., Q..) and open again by their numbers on their pages.</summary>
        [Fact]
        public void ADeliveryNoteAndAQuotationAreSavedAndReopened()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string customer = "DN CUSTOMER " + letters;
            int accId = int.Parse(scalar("insert into accounts(account,formalName,akount,closingBalance,parentAccId) values(@p0,@p0,1,0,0); select max(accId) from accounts", customer));
            scalar("insert into customers(customer,accId,custNo,adress,mobile) values(@p0,@p1,@p2,'Main Road','9000000000')", customer, accId, "D" + run);
            string code = product('M', 10, 0);
            foreach (string row in new[] { "Delivery Notes;RetailSales;3;normalSalesdelivery", "Issue Quotations before Sales;RetailSales;3;normalSalesRqtn" })
            {
                List<string> boxes = new List<string>();
                string no = "";
                withScreen(row, boxes, screen =>
                {
                    get<ComboBox>(screen, "cmbSaleTo").Text = customer;
                    enter(screen, code, "3");
                    no = get<TextBox>(screen, "txtEntryNo").Text;
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                });
                Assert.True(boxes.Any(b => b.Contains("Saved")), row + ": " + string.Join(" | ", boxes));
                Assert.Equal(row.Contains("delivery") ? "3" : "4", no.Substring(0, 1));
                Assert.Equal("30", scalar("select convert(varchar,amount) from salesMaster where entryNo=@p0", no));
                reopenAndPrint(row, no, boxes, screen =>
                {
                    Assert.Equal("ITEM " + code.TrimEnd('1'), get<DataGridView>(screen, "g1").Rows[0].Cells[get<int>(screen, "it")].Value);
                    Assert.Equal("30.00", get<Label>(screen, "lblGrandTotal").Text);
                });
            }
        }

        /// <summary>A sales order (the order page that a bill screen's quick button opens) and a quotation, each to a
        /// named customer, are listed in Quotations/Sales Order by its two ticks: Orders lists the order,
        /// Quotations the quotation.</summary>
        [Fact]
        public void OrdersAndQuotationsAreListedByTheirTicks()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string customer = "ODR CUSTOMER " + letters;
            int accId = int.Parse(scalar("insert into accounts(account,formalName,akount,closingBalance,parentAccId) values(@p0,@p0,1,0,0); select max(accId) from accounts", customer));
            scalar("insert into customers(customer,accId,custNo,adress,mobile,csb) values(@p0,@p1,@p2,'Main Road','9000000000','C')", customer, accId, "O" + run);
            string code = product('P', 10, 0);
            List<string> boxes = new List<string>(), nos = new List<string>();
            foreach (string row in new[] { "Sales Order;RetailSales;3;normalSalesodr", "Issue Quotations before Sales;RetailSales;3;normalSalesRqtn" })
            {
                withScreen(row, boxes, screen =>
                {
                    get<ComboBox>(screen, "cmbSaleTo").Text = customer;
                    enter(screen, code, "2");
                    nos.Add(get<TextBox>(screen, "txtEntryNo").Text);
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                });
            }
            Assert.True("3,2" == scalar("select convert(varchar,(select account from salesMaster where entryNo=@p0))+','+convert(varchar,(select account from salesMaster where entryNo=@p1))", nos[0], nos[1]), string.Join(" | ", boxes));
            // the report keeps its ticks in the registry as it lists: they are put back after
            string ticks = scalar("select entryValue from registryTable where fentry='refNo2BillPage'");
            try
            {
            withScreen("Quotations/Sales Order;SalesReport;3;menuSalesQtn", boxes, screen =>
            {
                CheckBox quotations = get<CheckBox>(screen, "chkCancelledOnly"), orders = get<CheckBox>(screen, "chkEstimateAlso");
                Assert.Equal("Quotations;Orders", quotations.Text + ";" + orders.Text);
                Func<bool, bool, List<object>> listed = (q, o) =>
                {
                    quotations.Checked = q;
                    orders.Checked = o;
                    call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                    return get<DataGridView>(screen, "g1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToList();
                };
                List<object> both = listed(true, true), onlyOrders = listed(false, true), onlyQuotations = listed(true, false);
                Assert.Contains(nos[0], both);
                Assert.Contains(nos[1], both);
                Assert.Contains(nos[0], onlyOrders);
                Assert.DoesNotContain(nos[1], onlyOrders);
                Assert.Contains(nos[1], onlyQuotations);
                Assert.DoesNotContain(nos[0], onlyQuotations);
            });
            }
            finally { scalar("update registryTable set entryValue=@p0 where fentry='refNo2BillPage'", ticks); }
        }

        /// <summary>With Show In Arabic on, the delivery page's Open Sales Order button stands in the cell Load gives it, under no other
        /// control of the strip, and opens the order page, where an order is saved.</summary>
        [Fact]
        public void OpenSalesOrderOnTheDeliveryPageOpensTheOrderPage()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string code = product('Q', 10, 0), no = "", customer = "ARABIC CUSTOMER " + letters;
            int accId = int.Parse(scalar("insert into accounts(account,formalName,akount,closingBalance,parentAccId) values(@p0,@p0,1,0,0); select max(accId) from accounts", customer));
            scalar("insert into customers(customer,accId,custNo,adress,mobile,csb) values(@p0,@p1,@p2,'Main Road','9000000000','C')", customer, accId, "Q" + run);
            List<string> boxes = new List<string>();
            scalar("update registryTable set entryValue='1' where fentry='showInArabic'");
            try
            {
                withScreen("Delivery Notes;RetailSales;3;normalSalesdelivery", boxes, screen =>
                {
                    Button open = get<Button>(screen, "btnQuickSale0");
                    Assert.Equal("Open Sales Order", open.Text);
                    TableLayoutPanel strip = get<TableLayoutPanel>(screen, "tabBottom");
                    Assert.True(open.Visible && strip.GetPositionFromControl(open).Equals(new TableLayoutPanelCellPosition(1, 0)), strip.GetPositionFromControl(open).ToString());
                    Assert.Empty(strip.Controls.Cast<Control>().Where(c => c != open && c.Visible && c.Bounds.IntersectsWith(open.Bounds)).Select(c => c.Name));
                    open.PerformClick();
                    Form order = screen.MdiParent.MdiChildren.Single(f => "normalSalesodr".Equals(f.Tag));
                    get<ComboBox>(order, "cmbSaleTo").Text = customer;
                    enter(order, code, "2");
                    no = get<TextBox>(order, "txtEntryNo").Text;
                    call(order, "btnAdd_Click", get<Button>(order, "btnAdd"));
                    finishWork(order);
                    order.Close();
                });
            }
            finally { scalar("update registryTable set entryValue='0' where fentry='showInArabic'"); }
            Assert.True("20" == scalar("select convert(varchar,amount) from salesMaster where entryNo=@p0", no), string.Join(" | ", boxes));
        }

        /// <summary>
        /// A patient admitted through Room Allotment is billed on the pharmacy's in-patient page (his
        /// number typed, Search) and on the hotel page (his stay picked from the guest list): each bill
        /// carries his id and charges him a demand row of its amount.
        /// </summary>
        [Fact]
        public void AnAdmittedPatientIsBilledOnThePharmacyAndHotelPages()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string t = RoomAllotmentTests.seed(), patientNo = "PA" + t, code = product('N', 10, 0);
            withScreen(RoomAllotmentTests.row(), boxes, f =>
            {
                RoomAllotmentTests.choose(f, t, patientNo, "1", "1");
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
            });
            string patientId = scalar("select patientId from patients where patientNo=@p0", patientNo);
            value("exec add_edit_roomStayMaster 0,@p0,@p1,10,'NA',1,0", int.Parse(patientId), CModule.systemDate.Date);
            foreach (string row in new[] { "Pharmacy - Sales [I];RetailSales;3;hosIntSales", "Hotel Billing;RetailSales;3;hotelSales" })
            {
                string no = "";
                withScreen(row, boxes, screen =>
                {
                    if (row.Contains("hotel"))
                    {
                        DataGridView g3 = get<DataGridView>(screen, "g3");
                        int guest = g3.Rows.Cast<DataGridViewRow>().Single(r => patientNo.Equals(r.Cells[3].Value)).Index;
                        call(screen, "g3_CellClick", g3, new DataGridViewCellEventArgs(4, guest));
                    }
                    else
                    {
                        get<TextBox>(screen, "txtMrNo").Text = patientNo;
                        call(screen, "btnPatientSearch_Click", get<Button>(screen, "btnPatientSearch"));
                        ComboBox doctor = get<ComboBox>(screen, "cmbEmployee");
                        doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "DR " + t);
                    }
                    enter(screen, code, "1");
                    no = get<TextBox>(screen, "txtEntryNo").Text;
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                });
                Assert.True(patientId == scalar("select patientId from salesMaster where entryNo=@p0", no), row + ": " + string.Join(" | ", boxes));
                Assert.Equal("10", scalar("select amount from demandRegister where patientId=@p0 and particulars like @p1", int.Parse(patientId), "%#:" + no));
            }
        }

        /// <summary>A pharmacy [I] bill paid in full, opened again by its number, saves with nothing received
        /// and without its patient searched again: its receipt goes, its journal and its patient stay.</summary>
        [Fact]
        public void AnInPatientBillOpenedAgainSavesUnpaidWithItsPatient()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string row = "Pharmacy - Sales [I];RetailSales;3;hosIntSales", t = RoomAllotmentTests.seed(), code = product('U', 10, 0), no = "";
            withScreen(row, boxes, screen =>
            {
                get<TextBox>(screen, "txtMrNo").Text = "PA" + t;
                call(screen, "btnPatientSearch_Click", get<Button>(screen, "btnPatientSearch"));
                ComboBox doctor = get<ComboBox>(screen, "cmbEmployee");
                doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "DR " + t);
                enter(screen, code, "4");
                get<TextBox>(screen, "txtCurrency").Text = "40.00";
                no = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            int srcId = int.Parse(scalar("select s.srcId from salesMaster s join patients p on s.patientId=p.patientId where s.entryNo=@p0 and p.patientNo=@p1", no, "PA" + t));
            Assert.Equal("1", scalar("select count(*) from collectionRegister where crId=@p0", srcId));
            reopened(row, no, boxes, screen =>
            {
                get<TextBox>(screen, "txtCurrency").Text = "0";
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.True("0" == scalar("select count(*) from collectionRegister where crId=@p0", srcId), string.Join(" | ", boxes));
            Assert.NotEqual("0", scalar("select count(*) from journal where srcId=@p0", srcId));
            Assert.Equal("PA" + t, scalar("select p.patientNo from salesMaster s join patients p on s.patientId=p.patientId where s.srcId=@p0", srcId));
        }

        /// <summary>A pharmacy [I] bill of two lines opened again by its number, its second line picked, its
        /// quantity changed with Enter and saved: the bill keeps the new quantity, amount and stock, and its patient.</summary>
        [Fact]
        public void AReopenedBillsLinePickedAndChangedIsSaved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string row = "Pharmacy - Sales [I];RetailSales;3;hosIntSales", t = RoomAllotmentTests.seed(), a = product('X', 10, 0), b = product('Y', 10, 0), no = "";
            withScreen(row, boxes, screen =>
            {
                get<TextBox>(screen, "txtMrNo").Text = "PA" + t;
                call(screen, "btnPatientSearch_Click", get<Button>(screen, "btnPatientSearch"));
                ComboBox doctor = get<ComboBox>(screen, "cmbEmployee");
                doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "DR " + t);
                enter(screen, a, "3");
                enter(screen, b, "2");
                no = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            reopened(row, no, boxes, screen =>
            {
                call(screen, "g1_CellClick", get<DataGridView>(screen, "g1"), new DataGridViewCellEventArgs(1, 1));
                get<TextBox>(screen, "txtQy").Text = "5";
                call(screen, "txtQy_KeyPress", get<TextBox>(screen, "txtQy"), new KeyPressEventArgs('\r'));
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            int srcId = int.Parse(scalar("select s.srcId from salesMaster s join patients p on s.patientId=p.patientId where s.entryNo=@p0 and p.patientNo=@p1", no, "PA" + t));
            Assert.True("5" == scalar("select quantity from salesSub where srcId=@p0 and slNo=2", srcId), string.Join(" | ", boxes));
            Assert.Equal("80", scalar("select amount from salesMaster where srcId=@p0", srcId));
            Assert.Equal("7", stockOf(a));
            Assert.Equal("5", stockOf(b));
        }

        /// <summary>F5 on a returns page, whose Save is hidden, saves no bill from its lines.</summary>
        [Fact]
        public void F5OnAReturnsPageSavesNoBill()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('J', 10, 0), bills = scalar("select count(*) from salesMaster");
            withScreen("Sales Returns;RetailSales;3;normalReturnsSales", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, code, "1");
                call(screen, "RetailSales_KeyDown", screen, new KeyEventArgs(Keys.F5));
            });
            Assert.Equal(bills, scalar("select count(*) from salesMaster"));
            Assert.Equal("10", stockOf(code));
        }

        [Fact]
        public void ABillWithoutItemsIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string bills = scalar("select count(*) from salesMaster");
            withScreen(retail, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.Contains("Items should be Listed serially [1,2,3..], No Blank Rows allowed/Items Discarded after Blank Rows", boxes);
            Assert.Equal(bills, scalar("select count(*) from salesMaster"));
        }

        /// <summary>On a new bill, a line picked and raised past its product's stock is refused with that stock, not the last looked-up product's.</summary>
        [Fact]
        public void APickedLineIsCheckedAgainstItsOwnStock()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string small = product('V', 5, 0), large = product('W', 20, 0), bills = scalar("select count(*) from salesMaster");
            withScreen(retail, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                enter(screen, small, "2");
                enter(screen, large, "3");
                call(screen, "g1_CellClick", get<DataGridView>(screen, "g1"), new DataGridViewCellEventArgs(1, 0));
                get<TextBox>(screen, "txtQy").Text = "10";
                call(screen, "txtQy_KeyPress", get<TextBox>(screen, "txtQy"), new KeyPressEventArgs('\r'));
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.True(boxes.Any(b => b.StartsWith("Invalid Qty/Rate OR Base Rate/Stock at S#:1 [Stock:5 ")), string.Join(" | ", boxes));
            Assert.Equal(bills, scalar("select count(*) from salesMaster"));
        }

        /// <summary>
        /// The sector pages that Load lays out open without a message and finish their Load: the
        /// pharmacy's bills to in-patients (the day's prescriptions in the side list) and to outside
        /// patients, the hotel's bills to guests, and the bill page with the optical shop's eye
        /// findings, the restaurant's tokens, the vehicle job cards and the gas agency's cylinders on.
        /// </summary>
        [Fact]
        public void TheSectorPagesOpenWithTheirSettingsOn()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string[] keys = { "opticalShop", "restaurent", "svcVehicleMgmnt" };
            string[] was = keys.Select(k => scalar("select entryValue from registryTable where fentry=@p0", k)).ToArray();
            bool gas = DbModule.gasAgency;
            List<string> boxes = new List<string>();
            try
            {
                foreach (string k in keys) scalar("update registryTable set entryValue='1' where fentry=@p0", k);
                DbModule.gasAgency = true;
                foreach (string row in new[] { "Pharmacy - Sales [I];RetailSales;3;hosIntSales", "Pharmacy - Sales [E];RetailSales;3;hosExtSales", "Hotel Billing;RetailSales;3;hotelSales", retail })
                {
                    withScreen(row, boxes, screen => Assert.True(get<bool>(screen, "formLoaded"), row));
                }
            }
            finally
            {
                DbModule.gasAgency = gas;
                for (int i = 0; i < keys.Length; i++) scalar("update registryTable set entryValue=@p1 where fentry=@p0", keys[i], was[i] ?? "0");
            }
            Assert.Empty(boxes);
        }

        [Fact]
        public void TheMenuTreeShowsAgainWhenTheHotelPageThatHidItCloses()
        {
            answering(() =>
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Form hotel = main.openForm("Hotel Billing;RetailSales;3;hotelSales");
                    Application.DoEvents();
                    Assert.False(main.tvw.Visible);
                    hotel.Close();
                    Application.DoEvents();
                    Assert.True(main.tvw.Visible);
                }
            });
        }
    }
}
