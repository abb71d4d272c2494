/*
 * Tests the purchase order screen's supplier-product list, its doctor page, mailing a printed
 * order, and saving column offsets to the config file. `products` inserts a commodity, a category
 * and three products under a shared counter `made`. `supplier` names its supplier from that same
 * counter, so it has to be called after `products` in each test. Each test opens the screen
 * through `withScreen`, sets controls, calls handlers by name, and then checks the database, the
 * collected messages, a local SMTP server or the config file. Shared settings that a test changes
 * (medicalStore, the two offsets) are put back in `finally` blocks.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The purchase order screen's other jobs, from its menu row: products listed against a
    /// supplier (Supplier Vs Items), an order mailed to the supplier once printed, and the column
    /// offsets of its Settings kept in the config file.
    /// </summary>
    [Collection("Start")]
    public class PurchasesOrderSupplierTests
    {
        StartFixture start;
        /// <summary>
        /// `Ticks / 10000` converts to milliseconds, and `% 1000000` keeps at most six digits; this
        /// is taken once per test run to tag every name made here.
        /// </summary>
        static readonly string run = (DateTime.Now.Ticks / 10000 % 1000000).ToString();
        const string menuRow = "Purchase Order;PurchasesOrder;2;menu";

        public PurchasesOrderSupplierTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A group of its own with a category of three products.</summary>
        static int made;

        static int[] products()
        {
            made++;
            string group = "VS GROUP " + run + made;
            // The commodity code is "V", then the letter for `made`, then a letter for run mod 26;
            // for example, made 1 and run 123456 give "VBS".
            scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", group, "V" + (char)('A' + made) + (char)('A' + int.Parse(run) % 26));
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) select cyId,@p0,'N',@p1,0 from commodities where commodity=@p2", "VS CATEGORY " + run + made, "VS" + run + made, group);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", "VS" + run + made));
            int[] p = new int[3];
            for (int k = 0; k < 3; k++)
            {
                // Each id is the current maximum plus one, taken just before its insert, so the
                // three ids rise in the order A, B, C.
                p[k] = int.Parse(scalar("select isnull(max(prodId),0)+1 from itemsMaster"));
                scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,@p1,@p2,@p3,1,1,5,6)", p[k], k + 1, "VS PRODUCT " + run + (char)('A' + k), igId);
                scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,discount) values(@p0,1,8,6,6,0)", p[k]);
                scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,0,0,0)", p[k]);
            }
            // Ties the category to the lowest schedule id from 2000-01-01 onwards.
            scalar("insert into schedulesWef(igId,scheduleId,wef) select @p0,min(scheduleId),'2000-01-01' from schedules", igId);
            return p;
        }

        static string supplier(string email)
        {
            // The name depends on `made`, so the supplier belongs to the latest `products` call.
            string name = "VS SUPPLIER " + run + made;
            // Inserts only when no supplier of that name exists; a second call with the same
            // `made` returns the existing name and ignores the new email.
            if (scalar("select count(*) from customers where customer=@p0", name) == "0")
            {
                scalar("insert into accounts(account,catId) values(@p0,1)", name);
                scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks,emailId,currencyId) select account,accId,'S',@p1,'NA','NA',0,'NA','NA',@p2,0 from accounts where account=@p0", name, "VS" + run + made, email);
            }
            return name;
        }

        [Fact]
        public void TwoProductsListedAgainstASupplierAreSavedAndShownAgain()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int[] p = products();
            string name = supplier("NA");
            List<string> boxes = new List<string>();
            withScreen(menuRow, boxes, screen =>
            {
                DataGridView g4 = get<DataGridView>(screen, "g4");
                get<ComboBox>(screen, "cmbCommodity4").Text = "VS GROUP " + run + made;
                get<ComboBox>(screen, "cmbCustomer4").Text = name;
                // no category: refused
                call(screen, "btAdd4_Click", get<Button>(screen, "btAdd4"));
                get<ComboBox>(screen, "cmbItemGroup4").Text = "VS CATEGORY " + run + made;
                // Choosing the category lists its products; the grid holds four rows after the
                // three products are inserted.
                Assert.Equal(4, g4.RowCount);
                Assert.Equal("VS PRODUCT " + run + "A", g4.Rows[0].Cells[3].Value);
                g4.Rows[0].Cells[5].Value = "Y";
                // The lower-case "y" is shown as "Y" on reopening, and it counts as a mark in the
                // table.
                g4.Rows[2].Cells[5].Value = "y";
                call(screen, "btAdd4_Click", get<Button>(screen, "btAdd4"));
            });
            // opened again: the category, then the supplier chosen, lists its products with their Y
            withScreen(menuRow, boxes, screen =>
            {
                DataGridView g4 = get<DataGridView>(screen, "g4");
                get<ComboBox>(screen, "cmbCommodity4").Text = "VS GROUP " + run + made;
                get<ComboBox>(screen, "cmbItemGroup4").Text = "VS CATEGORY " + run + made;
                // With a category chosen but no supplier, the mark column is blank.
                Assert.Equal("", g4.Rows[0].Cells[5].Value);
                get<ComboBox>(screen, "cmbCustomer4").Text = name;
                Assert.Equal(new object[] { "Y", "", "Y" }, new[] { g4.Rows[0].Cells[5].Value, g4.Rows[1].Cells[5].Value, g4.Rows[2].Cells[5].Value });
            });
            Assert.Equal(new List<string> { "Category Name Missing!", "OK.." }, boxes);
            string accId = scalar("select accId from customers where customer=@p0", name);
            // Exactly the first and third products are stored for the supplier: min is p[0] and
            // max is p[2], and the count below is 2.
            Assert.Equal(p[0] + "," + p[2], scalar("select convert(varchar,min(prodId))+','+convert(varchar,max(prodId)) from itemsVsSupplier where accId=@p0", int.Parse(accId)));
            Assert.Equal("2", scalar("select count(*) from itemsVsSupplier where accId=@p0", int.Parse(accId)));
        }

        /// <summary>
        /// Order Vs Doctor (a medical store's page): two products of a category marked Y for a doctor
        /// are listed Y when the category is chosen again (after Return on the last product); one unmarked
        /// leaves the other.
        /// </summary>
        [Fact]
        public void ProductsMarkedForADoctorAreListedWithTheirMarkAgain()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int[] p = products();
            // Keeps the current medicalStore value so that the `finally` block can restore it.
            string doctor = "VS DOCTOR " + run + made, medical = scalar("select entryValue from registryTable where fentry='medicalStore'");
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p1,0,1,designationId from designations where designation='DOCTOR'", doctor, "VD" + run + made);
            // Sets medicalStore to "1" for this test; the doctor page is used with this setting
            // on.
            value("update registryTable set entryValue='1' where fentry='medicalStore'");
            List<string> boxes = new List<string>();
            // Opens the screen, chooses the doctor, commodity and category, presses Enter on row
            // 2, reloads the category, lets `job` set or check the marks, and then saves.
            Action<Action<DataGridView>> page = job => withScreen(menuRow, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbDoctor2").Text = doctor;
                get<ComboBox>(screen, "cmbCommodity2").Text = "VS GROUP " + run + made;
                get<ComboBox>(screen, "cmbItemGroup2").Text = "VS CATEGORY " + run + made;
                DataGridView g21 = get<DataGridView>(screen, "g21");
                g21.CurrentCell = g21.Rows[2].Cells[3];
                // Sends Enter through the grid's dialog-key handling on the last product's row, as
                // a user would press Return there.
                invoke(g21, "ProcessDialogKey", Keys.Enter);
                call(screen, "cmbItemGroup_SelectedIndexChanged", get<ComboBox>(screen, "cmbItemGroup2"));
                job(g21);
                call(screen, "btAddOrderVsEmployee_Click", get<Button>(screen, "btAddOrderVsEmployee"));
            });
            try
            {
                // The first pass marks products 0 and 2.
                page(g21 => { g21.Rows[0].Cells[6].Value = "Y"; g21.Rows[2].Cells[6].Value = "Y"; });
                page(g21 =>
                {
                    Assert.Equal(new object[] { "Y", "N", "Y" }, new[] { g21.Rows[0].Cells[6].Value, g21.Rows[1].Cells[6].Value, g21.Rows[2].Cells[6].Value });
                    g21.Rows[0].Cells[6].Value = "N";
                });
            }
            finally { value("update registryTable set entryValue=@p0 where fentry='medicalStore'", medical); }
            Assert.Equal(new List<string> { "OK..", "OK.." }, boxes);
            // The expected text is "count:max prodId", so "1:" followed by p[2] means one stored
            // row, for the third product.
            Assert.Equal("1:" + p[2], scalar("select convert(varchar,count(*))+':'+convert(varchar,max(prodId)) from itemsVsPurOrderByDr where doctorId=(select employeeId from employees where employee=@p0)", doctor));
        }

        static void setEmailSetting(string fentry, string entryValue)
        {
            // Updates the setting if the fentry exists, and inserts it with typeId 14 otherwise.
            if (scalar("select count(*) from companyTableSms where fentry=@p0", fentry) == "0")
                scalar("insert into companyTableSms(fentry,entryValue,typeId) values(@p0,@p1,14)", fentry, entryValue);
            else
                scalar("update companyTableSms set entryValue=@p1 where fentry=@p0", fentry, entryValue);
        }

        [Fact]
        public void APrintedOrderIsMailedToTheSupplierThroughTheServerOfTheMailSettings()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int[] p = products();
            string name = supplier("orders" + run + "@supplier.test"), orderNo = "";
            List<string> boxes = new List<string>();
            using (MailTests.SmtpServer smtp = new MailTests.SmtpServer())
            {
                // Points the mail settings at the local test server's port before the screen sends
                // anything.
                setEmailSetting("emailServer", "localhost");
                setEmailSetting("emailPort", smtp.Port.ToString());
                withScreen(menuRow, boxes, screen =>
                {
                    get<ComboBox>(screen, "cmbCustomer").Text = name;
                    // Calls the handler directly after setting the text, which fills lblEmail with
                    // the supplier's address.
                    call(screen, "cmbCustomer_SelectedIndexChanged", get<ComboBox>(screen, "cmbCustomer"));
                    Assert.Equal("orders" + run + "@supplier.test", get<Label>(screen, "lblEmail").Text);
                    DataGridViewRow r = get<DataGridView>(screen, "g1").Rows[0];
                    // The item code is the category code followed by "1".
                    r.Cells[get<int>(screen, "ic")].Value = "VS" + run + made + "1";
                    r.Cells[get<int>(screen, "it")].Value = "VS PRODUCT " + run + "A";
                    r.Cells[get<int>(screen, "qy")].Value = "3";
                    r.Cells[get<int>(screen, "rt")].Value = "10";
                    r.Cells[get<int>(screen, "ruh")].Value = "1";
                    r.Cells[get<int>(screen, "pih")].Value = p[0].ToString();
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                    orderNo = get<TextBox>(screen, "txtOrderNo").Text;
                });
                // the order found again, printed and mailed
                withScreen(menuRow, boxes, screen =>
                {
                    get<TextBox>(screen, "txtOrderNo").Text = orderNo;
                    call(screen, "btnOrderNo_Click", get<Button>(screen, "btnOrderNo"));
                    Assert.Equal("orders" + run + "@supplier.test", get<Label>(screen, "lblEmail").Text);
                    // Email stays disabled until the order has been printed to PDF.
                    Assert.False(get<Button>(screen, "btnEmail").Enabled);
                    call(screen, "btnPdfOrder_Click", get<Button>(screen, "btnPdfOrder"));
                    // The collected messages are joined into the failure text, so a failed print
                    // shows why.
                    Assert.True(get<Button>(screen, "btnEmail").Enabled, string.Join("|", boxes));
                    call(screen, "btnEmail_Click", get<Button>(screen, "btnEmail"));
                });
                Assert.Contains("OK, Mail Sent Successfully..", boxes);
                // The server must have seen STARTTLS, the supplier as a recipient in angle
                // brackets, and the PDF attachment named PurchaseOrder.pdf.
                Assert.True(smtp.startTls);
                Assert.Contains("<orders" + run + "@supplier.test>", smtp.rcptTo);
                Assert.Contains("filename=PurchaseOrder.pdf", smtp.data);
            }
        }

        static string setting(string key)
        {
            XmlDocument config = new XmlDocument();
            // Reads the config file from disk, so the values checked are what a new start of the
            // program would read.
            config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // The key is placed inside the XPath quotes; a key with no matching element makes
            // `SelectSingleNode` return null, and the cast element then throws.
            return ((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).GetAttribute("value");
        }

        /// <summary>The offsets as the config file holds them: what the screen reads at the program's next start.</summary>
        [Fact]
        public void AColumnOffsetSavedInSettingsIsKeptInTheConfigFile()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            try
            {
                withScreen(menuRow, boxes, screen =>
                {
                    // Expects the stored offset to start at 0, which is the value the `finally`
                    // block below puts back.
                    Assert.Equal("0", get<TextBox>(screen, "txtProductNameOffset").Text);
                    get<TextBox>(screen, "txtProductNameOffset").Text = "40";
                    get<TextBox>(screen, "txtCodeOffset").Text = "10";
                    // The save handler is called with button3 as its sender.
                    call(screen, "btnOKLocal_Click", get<Button>(screen, "button3"));
                });
                Assert.Equal("40", setting("columResnOffsetPorderProd"));
                Assert.Equal("10", setting("columResnOffsetPorderCode"));
            }
            finally
            {
                DbModule.UpdateAppSettings("columResnOffsetPorderProd", "0");
                DbModule.UpdateAppSettings("columResnOffsetPorderCode", "0");
            }
            Assert.Equal(new List<string> { "OK.." }, boxes);
        }
    }
}
