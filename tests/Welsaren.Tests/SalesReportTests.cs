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
    /// The sales register (SalesReport) from its menu row: the bills of the chosen period with
    /// their net amounts and total, for a user who may change the report date; none for a period
    /// that ends before it starts.
    /// </summary>
    public class SalesReportTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        static readonly int run = new Random().Next(100, 999);

        public SalesReportTests(StartFixture fixture)
        {
            start = fixture;
        }

        static List<string> register(DateTime from, DateTime to, List<string> totals)
        {
            List<string> rows = new List<string>();
            // the administrator, who may change the report's date (permission 905); a test of the
            // start leaves no one logged in
            int user = DbModule.loginUserId;
            DbModule.loginUserId = 1;
            try
            {
            withScreen("Sales Report;SalesReport;3;menuNormalSales", new List<string>(), screen =>
            {
                Assert.True(get<DateTimePicker>(screen, "dtpFromDate").Enabled);
                get<DateTimePicker>(screen, "dtpFromDate").Value = from;
                get<DateTimePicker>(screen, "dtpToDate").Value = to;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g1").Rows)
                    if (!r.IsNewRow) rows.Add(string.Join(";", r.Cells[2].Value, r.Cells[10].Value));
                DataGridView g12 = get<DataGridView>(screen, "g12");
                totals.AddRange(g12.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            });
            }
            finally { DbModule.loginUserId = user; }
            return rows;
        }

        /// <summary>A product of its own group (code = the group code and 1), 5 in stock, sold at 10 retail and 9 wholesale, tax 0 or the tax given.</summary>
        static string product(string prefix, int k, int tax = 0)
        {
            string code = prefix + new string(run.ToString().Select(c => (char)('A' + c - '0')).ToArray());
            int prodId = 950000 + run * 3 + k, batchId = 40000 + run * 3 + k;
            string cyId = scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N'); select max(cyId) from commodities", "REGISTER " + code, "UJI"[k] + code.Substring(3));
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p2,0)", int.Parse(cyId), "REGISTER " + code, code);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", code));
            int scheduleId = int.Parse(scalar("insert into schedules(scheduleWithEntryNo,salesTax,hsnCode) values(@p0,@p1,@p0); select max(scheduleId) from schedules", "GST " + code, tax));
            scalar("insert into schedulesWef(igId,scheduleId,wef) values(@p0,@p1,'2000-01-01')", igId, scheduleId);
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1,sp2,mwp) values(@p0,1,@p1,@p2,1,1,8,9,9,9)", prodId, "ITEM " + code, igId);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,partNo) values(@p0,1,12,10,10,10,'NA')", prodId);
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,5,0,5)", prodId);
            scalar("insert into itemsBatchStock(batchId,batchNo,stockA,locationId,prodId,stock,opStock,opStockA,expiryDate,mrp,sp1) values(@p0,'B1',5,1,@p1,5,0,0,'2099-12-31',12,10)", batchId, prodId);
            return code + "1";
        }

        [Fact]
        public void TheRegisterListsThePeriodsBillsWithTheirTotal()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into userPermissions(userId,permissionId) select 1,permissionId from permissionss where permission='Change Date in Sales Report' and permissionId not in(select permissionId from userPermissions where userId=1)");
            DateTime day = new DateTime(2016, 1 + run % 12, 8);
            // two bills as the sales save leaves them: 250 less 10 and 100, one line each
            for (int b = 0; b < 2; b++)
            {
                value("insert into salesSub(srcId,prodId,quantity,rate,discountRs,taxRs,taxRate,utt,account,locationId) values(@p0,1,1,@p1,0,0,0,'R',1,1)", run * 10 + b + 500000, b == 0 ? 250 : 100);
                value("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,discount,expenses,fittings,rounded,received,lmyUserId,wSale,orderNo) values(@p0,1,@p1,0,@p2,1,1,0,@p3,@p4,0,0,0,@p3,1,'N','NA')",
                    run * 10 + b + 500000, "SR" + run + b, day.AddDays(b), b == 0 ? 250 : 100, b == 0 ? 10 : 0);
            }
            List<string> totals = new List<string>();
            List<string> rows = register(day, day.AddDays(1), totals);
            Assert.Equal(new[] { "SR" + run + "0;240.00", "SR" + run + "1;100.00" }, rows.Where(r => r.StartsWith("SR" + run)));
            Assert.Contains("340.00", totals);
            Assert.DoesNotContain(register(day.AddDays(1), day, new List<string>()), r => r.StartsWith("SR" + run));
        }

        /// <summary>A settings row that is missing (refNo2BillPage) stops the register's load, and the screen says so.</summary>
        [Fact]
        public void ALoadThatFailsIsReported()
        {
            List<string> boxes = new List<string>();
            string was = scalar("select entryValue from registryTable where fentry='refNo2BillPage'");
            value("delete from registryTable where fentry='refNo2BillPage'");
            try { withScreen("Sales Report;SalesReport;3;menuNormalSales", boxes, screen => { }); }
            finally { value("insert into registryTable values('refNo2BillPage',@p0)", was); }
            Assert.Single(boxes);
        }

        /// <summary>
        /// A firm that charges taxes (taxesFirm 1, not shown in Arabic) has the GST Register tab; one
        /// that does not (the start's 0) has not.
        /// </summary>
        [Fact]
        public void TheGstRegisterTabIsThereForAFirmThatChargesTaxes()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<bool> shown = new List<bool>();
            string was = scalar("select entryValue from registryTable where fentry='taxesFirm'");
            try
            {
                foreach (string taxes in new[] { "1", "0" })
                {
                    value("update registryTable set entryValue=@p0 where fentry='taxesFirm'", taxes);
                    withScreen("Sales Report;SalesReport;3;menuNormalSales", new List<string>(), screen =>
                        shown.Add(get<TabControl>(screen, "tabControl1").TabPages.Contains(get<TabPage>(screen, "tabPage5"))));
                }
            }
            finally { value("update registryTable set entryValue=@p0 where fentry='taxesFirm'", was); }
            Assert.Equal(new[] { true, false }, shown);
        }

        /// <summary>
        /// A cash bill of one product (tax 0, 2 at 10) saved through the billing screen's own code is
        /// listed in the register with its amount, and with "open bill" ticked a click on its number
        /// opens it in the billing screen as a tax bill, which reads it (and warns when its date lies
        /// outside the financial year).
        /// </summary>
        [Fact]
        public void ABillSavedInBillingIsListedAndOpensFromTheRegister()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string code = product("WQ", 0);
            List<string> boxes = new List<string>();
            string billNo = "";
            withScreen("Billing [Retail Sales - GST Billing];RetailSales;3;normalSales", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                get<TextBox>(screen, "txtIc").Text = code;
                call(screen, "txtIc_KeyPress", get<TextBox>(screen, "txtIc"), new KeyPressEventArgs('\r'));
                get<TextBox>(screen, "txtQy").Text = "2";
                call(screen, "txtQy_KeyPress", get<TextBox>(screen, "txtQy"), new KeyPressEventArgs('\r'));
                get<TextBox>(screen, "txtCurrency").Text = "20.00";
                billNo = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            DateTime day = (DateTime)value("select salesDate from salesMaster where entryNo=@p0", billNo);
            List<string> opened = new List<string>();
            withScreen("Sales Report;SalesReport;3;menuNormalSales", opened, screen =>
            {
                get<DateTimePicker>(screen, "dtpFromDate").Value = day;
                get<DateTimePicker>(screen, "dtpToDate").Value = day;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                DataGridViewRow bill = g1.Rows.Cast<DataGridViewRow>().Single(r => billNo.Equals(r.Cells[2].Value));
                Assert.Equal("20.00", bill.Cells[10].Value);
                opened.Clear();
                get<CheckBox>(screen, "chkRefNo2BillPage").Checked = true;
                g1.CurrentCell = bill.Cells[2];
                call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(2, bill.Index));
            });
            // the bill read, its date is checked against the login's financial year (2016-2017 here)
            string year = CModule.isDateValid(day);
            Assert.Equal(year == "Y" ? new[] { "TAX Billing [Retail Sales]" } : new[] { "TAX Billing [Retail Sales]", year }, opened);
        }

        /// <summary>
        /// The e-invoice file: a wholesale bill of 3 (at rate 2, 9, tax 0) saved through the billing screen to
        /// a customer with a GST number is listed by the wholesale register, and its JSON is written
        /// with the bill, the buyer and the bill's line with its value (the line's excise duty, which
        /// the save leaves out, is 0, not NULL).
        /// </summary>
        [Fact]
        public void TheEInvoiceFileHoldsTheWholesaleBillWithItsLine()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string code = product("WJ", 1), billNo = "";
            string json = eInvoice(code, "E-INVOICED " + run, 0, out billNo);
            Assert.Contains("\"No\":\"" + billNo + "\"", json);
            Assert.Contains("\"Gstin\":\"32ABCDE1234F1Z5\"", json);
            Assert.Contains("\"PrdDesc\":\"ITEM " + code.TrimEnd('1') + "\"", json);
            Assert.Contains("\"Qty\":3", json);
            Assert.Contains("\"TotInvVal\":27.00", json);
            Assert.Contains("\"TotItemVal\":27.00", json);
        }

        /// <summary>
        /// A bill to a customer marked interstate has its tax as IGST in the e-invoice file, with
        /// no CGST or SGST, in its values and on its line.
        /// </summary>
        [Fact]
        public void TheEInvoiceOfAnInterstateBillHasItsTaxAsIgst()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string billNo;
            string json = eInvoice(product("WI", 2, 18), "E-INVOICE IGST " + run, 1, out billNo);
            Assert.Contains("\"No\":\"" + billNo + "\"", json);
            Assert.DoesNotContain("\"IgstVal\":0.00,", json);
            Assert.Contains("\"CgstVal\":0.00,", json);
            Assert.Contains("\"SgstVal\":0.00,", json);
            Assert.DoesNotContain("\"IgstAmt\":0.00,", json);
            Assert.Contains("\"CgstAmt\":0.00,", json);
        }

        /// <summary>
        /// A wholesale bill of 3 of the product (at rate 2) saved through the billing screen to a new
        /// customer with a GST number (interstate 0 or 1), listed by the wholesale register, and the
        /// e-invoice file that the register then writes (else the texts of its boxes).
        /// </summary>
        static string eInvoice(string code, string customer, int interstate, out string billNo)
        {
            string no = "";
            int accId = Convert.ToInt32(value("insert into accounts(account,formalName,akount,closingBalance,parentAccId) values(@p0,@p0,1,0,0); select max(accId) from accounts", customer));
            value("insert into customers(customer,accId,csb,custNo,adress,localStNo,mobile,stateCode,website,stateId,interstate) values(@p0,@p1,'C',@p2,'Main Road','32ABCDE1234F1Z5','9000000000','32','682001',0,@p3)", customer, accId, "EI" + interstate + run, interstate);
            List<string> boxes = new List<string>();
            withScreen("Billing [Whole Sales - GST Billing];RetailSales;3;normalSalesWs", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = customer;
                get<ComboBox>(screen, "cmbRate").Text = "2";
                get<TextBox>(screen, "txtIc").Text = code;
                call(screen, "txtIc_KeyPress", get<TextBox>(screen, "txtIc"), new KeyPressEventArgs('\r'));
                get<TextBox>(screen, "txtQy").Text = "3";
                call(screen, "txtQy_KeyPress", get<TextBox>(screen, "txtQy"), new KeyPressEventArgs('\r'));
                get<TextBox>(screen, "txtCurrency").Text = "27.00";
                no = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.True(boxes.Any(b => b.Contains("Saved")), string.Join(" | ", boxes));
            DateTime day = (DateTime)value("select salesDate from salesMaster where entryNo=@p0", no);
            File.Delete("/tmp/E-INVOICEfile/E-INVOICE_V2_JSON.json");
            withScreen("Sales Report;SalesReport;3;menuNormalSales", boxes, screen =>
            {
                get<DateTimePicker>(screen, "dtpFromDate").Value = day;
                get<DateTimePicker>(screen, "dtpToDate").Value = day;
                get<CheckBox>(screen, "chkRetail").Checked = false;
                get<CheckBox>(screen, "chkWholeSale").Checked = true;
                get<ComboBox>(screen, "cmbSaleTo").Text = customer;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                Assert.True(get<Button>(screen, "btnJson").Enabled);
                call(screen, "btnJson_Click", get<Button>(screen, "btnJson"));
            });
            billNo = no;
            return File.Exists("/tmp/E-INVOICEfile/E-INVOICE_V2_JSON.json") ? File.ReadAllText("/tmp/E-INVOICEfile/E-INVOICE_V2_JSON.json") : string.Join("|", boxes);
        }

        /// <summary>
        /// The date-wise tab's bulk removal, for a user holding the bulk-removal permission: a
        /// reversed period lists nothing and leaves removal off; the day's two bills, once listed and
        /// both confirmations answered, are gone with their lines and journal.
        /// </summary>
        [Fact]
        public void BulkRemovalDeletesTheListedBillsAfterBothConfirmations()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into userPermissions(userId,permissionId) select 1,permissionId from permissionss where permission='SALES/PURCHASE BULK REMOVAL' and permissionId not in(select permissionId from userPermissions where userId=1)");
            DateTime day = new DateTime(2009, 1 + run % 12, 1 + run % 28);
            int srcId = run * 10 + 510000;
            for (int b = 0; b < 2; b++)
            {
                value("insert into salesSub(srcId,prodId,quantity,rate,discountRs,taxRs,taxRate,utt,account,locationId) values(@p0,1,1,50,0,0,0,'R',1,1)", srcId + b);
                value("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,wSale,dpNo,sa,ja) values(@p0,1,@p1,0,@p2,1,1,0,50,'N',@p0,1,1)", srcId + b, "BR" + run + b, day);
                value("insert into journal(srcId,debitAccId,creditAccId,amount) values(@p0,1,2,50)", srcId + b);
            }
            List<string> boxes = new List<string>();
            withScreen("Sales Report;SalesReport;3;menuNormalSales", boxes, screen =>
            {
                DataGridView g3 = get<DataGridView>(screen, "g3");
                get<DateTimePicker>(screen, "dtpFromDate2").Value = day.AddDays(1);
                get<DateTimePicker>(screen, "dtpToDate2").Value = day;
                call(screen, "btnSearchDate_Click", get<Button>(screen, "btnSearchDate"));
                Assert.Equal(1, g3.RowCount);
                Assert.False(get<Button>(screen, "btnRemoveAll").Enabled);
                get<DateTimePicker>(screen, "dtpFromDate2").Value = day;
                call(screen, "btnSearchDate_Click", get<Button>(screen, "btnSearchDate"));
                Assert.Equal(3, g3.RowCount);
                Assert.True(get<Button>(screen, "btnRemoveAll").Enabled);
                boxes.Clear();
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemoveAll"));
            });
            Assert.Equal(new[] { "Delete Selected Sales Details?", "When Bill Removed" }, boxes.Take(2).Select(b => b.Substring(0, Math.Min(b.Length, b.StartsWith("When") ? 17 : 30))));
            Assert.Contains("OK, Deleted [2 Entries..]", boxes);
            Assert.Equal("0", scalar("select count(*) from salesMaster where srcId in(@p0,@p1)", srcId, srcId + 1));
            Assert.Equal("0", scalar("select count(*) from salesSub where srcId in(@p0,@p1)", srcId, srcId + 1));
            Assert.Equal("0", scalar("select count(*) from journal where srcId in(@p0,@p1)", srcId, srcId + 1));
        }

        /// <summary>
        /// A date-wise search that fails (sorted on the bill number, one with a letter after its
        /// digits) says so and leaves none of the earlier search's bills up for bulk removal.
        /// </summary>
        [Fact]
        public void AFailedDateWiseSearchLeavesNoBillsToRemove()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into userPermissions(userId,permissionId) select 1,permissionId from permissionss where permission='SALES/PURCHASE BULK REMOVAL' and permissionId not in(select permissionId from userPermissions where userId=1)");
            DateTime day = new DateTime(2004, 1 + run % 12, 1 + run % 28);
            for (int b = 0; b < 2; b++)
                value("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,wSale,dpNo,sa,ja) values(@p0,1,@p1,0,@p2,1,1,0,50,'N',@p0,1,1)", run * 10 + 550000 + b, "SF" + run + (b == 0 ? "" : "A"), day);
            List<string> boxes = new List<string>();
            int user = DbModule.loginUserId;
            DbModule.loginUserId = 1;
            try
            {
                withScreen("Sales Report;SalesReport;3;menuNormalSales", boxes, screen =>
                {
                    get<DateTimePicker>(screen, "dtpFromDate2").Value = day;
                    get<DateTimePicker>(screen, "dtpToDate2").Value = day;
                    get<CheckBox>(screen, "chkSortEntryNo2").Checked = false;
                    call(screen, "btnSearchDate_Click", get<Button>(screen, "btnSearchDate"));
                    Assert.True(get<Button>(screen, "btnRemoveAll").Enabled);
                    boxes.Clear();
                    get<CheckBox>(screen, "chkSortEntryNo2").Checked = true;
                    call(screen, "btnSearchDate_Click", get<Button>(screen, "btnSearchDate"));
                    Assert.False(get<Button>(screen, "btnRemoveAll").Enabled);
                    Assert.Equal(0, get<DataGridView>(screen, "g3").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                });
            }
            finally { DbModule.loginUserId = user; }
            Assert.NotEmpty(boxes);
        }

        /// <summary>
        /// The date-wise tab's renumbering: of the day's two bills, the one given a new number in its
        /// row is saved under it (its order number the number's digits, its source "Bill#:" and the
        /// number); the other is left as it was.
        /// </summary>
        [Fact]
        public void RenumberingGivesTheEditedBillItsNewNumber()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            DateTime day = new DateTime(2005, 1 + run % 12, 1 + run % 28);
            int[] srcId = new int[2];
            for (int b = 0; b < 2; b++)
            {
                srcId[b] = Convert.ToInt32(value("insert into sources(entryNo,fdate,locationId,entryNo2) values(@p0,@p1,1,'NA'); select scope_identity()", "Bill#:RN" + run + b, day));
                value("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,wSale,dpNo,sa,ja) values(@p0,1,@p1,0,@p2,1,1,0,50,'N',@p3,1,1)", srcId[b], "RN" + run + b, day, run * 10 + b);
            }
            List<string> boxes = new List<string>();
            withScreen("Sales Report;SalesReport;3;menuNormalSales", boxes, screen =>
            {
                get<DateTimePicker>(screen, "dtpFromDate2").Value = day;
                get<DateTimePicker>(screen, "dtpToDate2").Value = day;
                call(screen, "btnSearchDate_Click", get<Button>(screen, "btnSearchDate"));
                get<DataGridView>(screen, "g3").Rows.Cast<DataGridViewRow>().Single(r => ("RN" + run + "1").Equals(r.Cells[3].Value)).Cells[4].Value = "RN" + run + "7";
                call(screen, "btnChangeBillNo_Click", get<Button>(screen, "btnChangeBillNo"));
            });
            Assert.Contains("OK, [1 Entrie[s]..]", boxes);
            Assert.Equal(new[] { "RN" + run + "0;" + (run * 10), "RN" + run + "7;" + (run * 10 + 7) },
                srcId.Select(id => scalar("select entryNo+';'+convert(varchar,dpNo) from salesMaster where srcId=@p0", id)));
            Assert.Equal("Bill#:RN" + run + "7", scalar("select entryNo from sources where srcId=@p0", srcId[1]));
        }

        /// <summary>
        /// The cash book repair: a cash bill of 80 (received 80) left with no source and no journal is
        /// listed date-wise and, both confirmations answered, gets its source ("Bill#:" and its
        /// number) and its sale and receipt postings back.
        /// </summary>
        [Fact]
        public void RecoveryRebuildsTheSourceAndJournalOfABillThatLacksThem()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into userPermissions(userId,permissionId) select 1,permissionId from permissionss where permission='SALES/PURCHASE BULK REMOVAL' and permissionId not in(select permissionId from userPermissions where userId=1)");
            DateTime day = new DateTime(2008, 1 + run % 12, 1 + run % 28);
            int srcId = run * 10 + 520000;
            for (int b = 0; b < 2; b++)
                value("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,discount,expenses,fittings,received,lmyUserId,lmyDateId,wSale,dpNo,sa,ja) values(@p0,1,@p1,0,@p2,1,1,0,80,0,0,0,80,1,1,'N',@p0,1,1)", srcId + b, "RC" + run + b, day);
            List<string> boxes = new List<string>();
            withScreen("Sales Report;SalesReport;3;menuNormalSales", boxes, screen =>
            {
                get<DateTimePicker>(screen, "dtpFromDate2").Value = day;
                get<DateTimePicker>(screen, "dtpToDate2").Value = day;
                call(screen, "btnSearchDate_Click", get<Button>(screen, "btnSearchDate"));
                Assert.True(get<Button>(screen, "btnRecovery").Enabled);
                call(screen, "btnRecovery_Click", get<Button>(screen, "btnRecovery"));
            });
            Assert.Contains(boxes, b => b.StartsWith("OK, 4 Recovered"));
            Assert.Equal("Bill#:RC" + run + "0", scalar("select entryNo from sources where srcId=@p0", srcId));
            string salesAccId = scalar("select entryValue from registryTable where fentry='salesAccId'");
            Assert.Equal(new[] { "1;" + salesAccId + ";80", "1;1;80" },
                new[] { 1, 5 }.Select(n => scalar("select convert(varchar,debitAccId)+';'+convert(varchar,creditAccId)+';'+convert(varchar,convert(int,amount)) from journal where srcId=@p0 and slNo=@p1", srcId, n)));
        }
    
        /// <summary>
        /// The estimate register (estimates, quotations, orders and delivery notes run the same
        /// search with their own account): the period's two estimates with their net amounts and
        /// total, not the bill of that day, and its PDF and Excel written to the printing folder.
        /// </summary>
        [Fact]
        public void TheEstimateRegisterListsThePeriodsEstimatesAndWritesItsFiles()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into userPermissions(userId,permissionId) select 1,permissionId from permissionss where permission='Change Date in Sales Report' and permissionId not in(select permissionId from userPermissions where userId=1)");
            DateTime day = new DateTime(2007, 1 + run % 12, 5);
            int srcId = run * 10 + 530000;
            for (int b = 0; b < 3; b++)
            {
                value("insert into salesSub(srcId,prodId,quantity,rate,discountRs,taxRs,taxRate,utt,account,locationId) values(@p0,1,1,@p1,0,0,0,'R',@p2,1)", srcId + b, 100 * (b + 1), b < 2 ? 0 : 1);
                value("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,discount,expenses,fittings,rounded,received,lmyUserId,wSale,orderNo) values(@p0,1,@p1,0,@p2,@p3,1,0,@p4,0,5,0,0,0,1,'N','NA')",
                    srcId + b, "ES" + run + b, day, b < 2 ? 0 : 1, 100 * (b + 1));
            }
            List<string> boxes = new List<string>(), rows = new List<string>(), totals = new List<string>();
            DateTime began = DateTime.Now.AddSeconds(-2);
            withScreen("Estimate Report;SalesReport;3;menuSalesEstimate", boxes, screen =>
            {
                get<DateTimePicker>(screen, "dtpFromDate").Value = day;
                get<DateTimePicker>(screen, "dtpToDate").Value = day;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                Assert.Equal("Estimate Report", get<TabPage>(screen, "tabPage1").Text);
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g1").Rows)
                    if (!r.IsNewRow) rows.Add(string.Join(";", r.Cells[2].Value, r.Cells[10].Value));
                totals.AddRange(get<DataGridView>(screen, "g12").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                call(screen, "btnPdfMain_Click", get<Button>(screen, "btnPdfMain"));
                call(screen, "btnExporttoExcel_Click", get<Button>(screen, "btnExcelMain"));
            });
            Assert.Equal(new[] { "ES" + run + "0;105.00", "ES" + run + "1;205.00" }, rows.Where(r => r.StartsWith("ES" + run)).OrderBy(r => r));
            Assert.Contains("310.00", totals);
            Assert.True(File.GetLastWriteTime("/tmp/SalesReport.pdf") > began, string.Join("|", boxes));
            Assert.True(File.GetLastWriteTime("/tmp/Sales_Report.xls") > began, string.Join("|", boxes));
        }

        /// <summary>
        /// The delivery return register runs the returns search: the period's return with its net
        /// amount (amount less discount plus expenses) and the totals row.
        /// </summary>
        [Fact]
        public void TheReturnRegisterListsThePeriodsReturnsWithTheirTotal()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into userPermissions(userId,permissionId) select 1,permissionId from permissionss where permission='Change Date in Sales Report' and permissionId not in(select permissionId from userPermissions where userId=1)");
            DateTime day = new DateTime(2006, 1 + run % 12, 9);
            for (int b = 0; b < 2; b++)
                value("insert into salesReturnMaster(srcId,accId,entryNo,cancel,returnDate,account,locationId,patientId,amount,discount,expenses,rounded,lmyUserId,wSale) values(@p0,1,@p1,0,@p2,1,1,0,@p3,@p4,2,0,1,'N')",
                    run * 10 + b + 540000, "RT" + run + b, day.AddDays(b * 3), 60 + b, b == 0 ? 10 : 0);
            List<string> rows = new List<string>();
            withScreen("Delivery Return Report;SalesReport;3;menuReturnsDelivery", new List<string>(), screen =>
            {
                Assert.True(get<Button>(screen, "btnSearchReturn").Visible);
                get<DateTimePicker>(screen, "dtpFromDate").Value = day;
                get<DateTimePicker>(screen, "dtpToDate").Value = day.AddDays(1);
                call(screen, "btnSearchReturn_Click", get<Button>(screen, "btnSearchReturn"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g1").Rows)
                    if (!r.IsNewRow) rows.Add(string.Join(";", r.Cells[2].Value, r.Cells[4].Value, r.Cells[10].Value));
            });
            Assert.Equal(new[] { "RT" + run + "0;Cash;52.00" }, rows.Where(r => r.StartsWith("RT" + run)));
        }
    }
}
