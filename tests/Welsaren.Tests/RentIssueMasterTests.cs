/*
 * Drives the tool-rent screen, opened through MainForm from its menubar row, over a live database.
 * seed inserts a rent category, two stocked tools, a salesman and a customer under a time-based
 * tag, so each test works on rows of its own. typeIssueRow and chooseCustomer replay the handlers
 * a user's typing would fire. answeringYes wraps any call that may show message boxes, answering
 * each one and recording its title and text. The tests issue on the first tab and return on tab 1,
 * then check the rows, stock, journal entries and payments written, and which refusals appear.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Tool rent (RentIssueMaster), opened from its menu row: tools issued to a customer and taken
    /// back with the rent settled, and the checks that refuse a return of an issue never made and
    /// an issue beyond the stock.
    /// </summary>
    [Collection("Start")]
    public class RentIssueMasterTests
    {
        StartFixture start;

        public RentIssueMasterTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// GetField returns null when the type has no such field, so a wrong name throws a
        /// NullReferenceException at SetValue.
        /// </summary>
        static void setField(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        /// <summary>
        /// Runs the action with every message box answered Yes, and returns the boxes' titles and
        /// texts.
        /// </summary>
        static List<string> answeringYes(Action action)
        {
            // Each entry is the box's title, a bar, then its text.
            List<string> boxes = new List<string>();
            // A Windows Forms timer ticks on the UI thread's message loop, which a modal box's own
            // loop keeps running. That lets it close boxes shown from inside action.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 150 };
            closer.Tick += (s, e) =>
            {
                // Copied with ToList because closing a form changes OpenForms while it is being
                // walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only modal forms are answered; the screen and the main window are not modal,
                    // so they stay open.
                    if (f.Modal)
                    {
                        // Mono's message box keeps its text in msgbox_text.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        boxes.Add(f.Text + "|" + (text == null ? "" : text.GetValue(f)));
                        // Setting DialogResult on a modal form closes it with Yes, returning
                        // control to the code that showed it.
                        f.DialogResult = DialogResult.Yes;
                    }
                }
            };
            // Started before action so that a box shown at once is still caught; ticks come every
            // 150 ms.
            closer.Start();
            // The timer is stopped and disposed in the finally, so a failing action leaves no
            // timer running to close boxes elsewhere.
            try { action(); }
            finally { closer.Stop(); closer.Dispose(); }
            // Boxes in the order the ticks found them.
            return boxes;
        }

        /// <summary>
        /// A rent category (daily unless given) with two tools in stock (codes prefixed by tag), a
        /// salesman and a registered customer.
        /// </summary>
        static string seed(string rentFor = "D")
        {
            // The last seven digits of the millisecond count, so seeds made at different
            // milliseconds get different names and codes. The value wraps about every 2.8 hours.
            string tag = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            // rentFor is "D" by default and "H" for the hourly test.
            value("insert into rentcategory(fcategory,rentfor) values(@p0,@p1)", "TOOLS " + tag, rentFor);
            // catId is not given in the insert, so it is read back by name.
            object catId = value("select catId from rentcategory where fcategory=@p0", "TOOLS " + tag);
            // The ladder rents at 50 and the scaffold at 120, the figures behind the 510 total in
            // the return test.
            value("insert into rentitems(fitem,rent,remarks,catId) values(@p0,50,'NA',@p1)", "LADDER " + tag, catId);
            value("insert into rentitems(fitem,rent,remarks,catId) values(@p0,120,'NA',@p1)", "SCAFFOLD " + tag, catId);
            // Two ladders in stock under the code "L" + tag, with status 'R', at location 1.
            value("insert into rentitemsStock(itemId,code,rent,remarks,fstatus,locationId,opstock,curstock) select itemId,@p0,0,'NA','R',1,2,2 from rentitems where fitem=@p1", "L" + tag, "LADDER " + tag);
            // Only one scaffold is stocked under "S" + tag, so an issue of two goes over stock.
            value("insert into rentitemsStock(itemId,code,rent,remarks,fstatus,locationId,opstock,curstock) select itemId,@p0,0,'NA','R',1,1,1 from rentitems where fitem=@p1", "S" + tag, "SCAFFOLD " + tag);
            // Employee 1 is the misc entry the screen leaves out of the salesman list.
            if (value("select count(*) from employees").ToString().Equals("0"))
                value("insert into employees(employee,employeeNo) values('MISC','MISC')");
            // The salesman that the issue rows name by employeeNo "E" + tag.
            value("insert into employees(employee,employeeNo) values(@p0,@p1)", "SALES " + tag, "E" + tag);
            value("insert into accounts(account,catId) values(@p0,1)", "BUILDERS " + tag);
            // The customer's custNo is "C" + tag, the number the by-number test types.
            value("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks) select account,accId,'C',@p1,'9000000000','MAIN ROAD',0,'9000000000','NA' from accounts where account=@p0", "BUILDERS " + tag, "C" + tag);
            return tag;
        }

        static Form openFromMenu(MainForm main)
        {
            // Opens the screen with the formName of its menubar row, in the form MainForm.openForm
            // takes.
            string row = value("select formName from menubar where formName like '%;RentIssueMaster;%'").ToString();
            return main.openForm(row);
        }

        /// <summary>
        /// Types one row of the issue cart the way the screen takes it: the code, then the qty,
        /// then the salesman number; Enter in the name box moves on to the next row.
        /// </summary>
        static void typeIssueRow(Form f, string code, string qty, string empNo)
        {
            // Each box's handler is called with that box as sender, in the order a user leaves
            // them. The final KeyPress of '\r' on the name box ends the row.
            get<TextBox>(f, "txtCode").Text = code;
            invoke(f, "txtAcName0_Leave", get<TextBox>(f, "txtCode"), EventArgs.Empty);
            get<TextBox>(f, "txtQty").Text = qty;
            invoke(f, "txtAcName0_KeyUp", get<TextBox>(f, "txtQty"), new KeyEventArgs(Keys.D1));
            get<TextBox>(f, "txtEmpNo").Text = empNo;
            invoke(f, "txtEmpNo_Leave", get<TextBox>(f, "txtEmpNo"), EventArgs.Empty);
            invoke(f, "txtEmpNo_KeyPress", get<TextBox>(f, "txtEmpName"), new KeyPressEventArgs('\r'));
        }

        static void chooseCustomer(Form f, string customer)
        {
            ComboBox cmbSaleTo = get<ComboBox>(f, "cmbSaleTo");
            cmbSaleTo.Text = customer;
            // The handler is invoked after Text is set. The first test's check of lblSaleTo.Tag
            // against the accId depends on it.
            invoke(f, "cmbSaleTo_SelectedIndexChanged", cmbSaleTo, EventArgs.Empty);
        }

        [Fact]
        public void TwoToolsIssuedToACustomerComeBackWithTheirRentSettled()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // The customer's accId, used to find the saved issue and to check the screen's choice.
            object accId = value("select accId from customers where customer=@p0", "BUILDERS " + t);
            using (MainForm main = new MainForm())
            {
                // Shown first, so openForm runs against a live main window.
                main.Show();
                Form f = openFromMenu(main);
                Assert.NotNull(f);

                // Issued two days ago at 9.00: a ladder and the scaffold, 100.00 advance.
                chooseCustomer(f, "BUILDERS " + t);
                // lblSaleTo.Tag holds the chosen customer's accId.
                Assert.Equal(accId.ToString(), get<Label>(f, "lblSaleTo").Tag.ToString());
                // CModule.systemDate is the screen's today; the issue is dated two days before it.
                get<DateTimePicker>(f, "dtpDate").Value = CModule.systemDate.AddDays(-2);
                // Times are typed as hours with a dot, 9.0 for 9.00.
                get<TextBox>(f, "txtTime").Text = "9.0";
                typeIssueRow(f, "L" + t, "1", "E" + t);
                typeIssueRow(f, "S" + t, "1", "E" + t);
                get<TextBox>(f, "txtAdvance").Text = "100.00";
                string issueNo = get<TextBox>(f, "txtEntryNo").Text;
                // The save's boxes are answered Yes, and one of them carries the count of rows
                // issued.
                List<string> boxes = answeringYes(() => invoke(f, "btnAdd_Click", get<Button>(f, "btnAdd"), EventArgs.Empty));
                Assert.Contains(boxes, b => b.Contains("2 Entries Issued"));

                // This fresh customer has only this issue, so the accId finds it.
                object srcId = value("select srcId from rentIssueMaster where accId=@p0", accId);
                Assert.NotNull(srcId);
                Assert.Equal(issueNo, value("select entryNo from rentIssueMaster where srcId=@p0", srcId).ToString());
                Assert.Equal(2, Convert.ToInt32(value("select count(*) from rentIssueSub where srcId=@p0", srcId)));
                // Ladder stock of 2 less one issued gives 1; scaffold stock of 1 less one gives 0.
                Assert.Equal(1, Convert.ToInt32(value("select curstock from rentitemsStock where code=@p0", "L" + t)));
                Assert.Equal(0, Convert.ToInt32(value("select curstock from rentitemsStock where code=@p0", "S" + t)));
                // The 100.00 advance is posted to the journal under the issue's srcId.
                Assert.Equal(100.0, Convert.ToDouble(value("select amount from journal where srcId=@p0", srcId)));

                // Both come back today at 17.00: three days of rent each (two days and a later
                // hour), 3*50 + 3*120 = 510, of which 410 is left after the advance.
                get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                // The return tab finds the issue by the number shown when it was saved.
                get<TextBox>(f, "txtIssueNo2").Text = issueNo;
                invoke(f, "btnSearch2_Click", get<Button>(f, "btnSearch2"), EventArgs.Empty);
                DataGridView g2 = get<DataGridView>(f, "g2");
                // cd2, yn2 and du02 are column indexes read from the form's fields. Rows come in
                // the order the tools were issued.
                Assert.Equal("L" + t, g2.Rows[0].Cells[(int)get<object>(f, "cd2")].Value.ToString());
                Assert.Equal("S" + t, g2.Rows[1].Cells[(int)get<object>(f, "cd2")].Value.ToString());
                for (int r = 0; r < 2; r++)
                {
                    // CurrentCell is set to the return column as a click would leave it, then the
                    // click handler runs for that cell.
                    g2.CurrentCell = g2.Rows[r].Cells[(int)get<object>(f, "yn2")];
                    invoke(f, "g2_CellClick", g2, new DataGridViewCellEventArgs((int)get<object>(f, "yn2"), r));
                    // Y marks the row as returned.
                    get<TextBox>(f, "txtReturn2").Text = "Y";
                    invoke(f, "txtReturn2_KeyUp", get<TextBox>(f, "txtReturn2"), new KeyEventArgs(Keys.Y));
                    // The return time is 17.0; leaving the time box works out the duration shown
                    // in du02.
                    get<TextBox>(f, "txtTime22").Text = "17.0";
                    invoke(f, "txtReturn2_KeyUp", get<TextBox>(f, "txtTime22"), new KeyEventArgs(Keys.D7));
                    invoke(f, "txtTime22_Leave", get<TextBox>(f, "txtTime22"), EventArgs.Empty);
                    // Asserted before the duration box is typed, so the 3 comes from the screen
                    // and not from the test.
                    Assert.Equal("3", g2.Rows[r].Cells[(int)get<object>(f, "du02")].Value.ToString());
                    // The duration box is then filled with the same 3 and its KeyUp sent, as a
                    // user confirming it would.
                    get<TextBox>(f, "txtDur2").Text = "3";
                    invoke(f, "txtReturn2_KeyUp", get<TextBox>(f, "txtDur2"), new KeyEventArgs(Keys.D3));
                    // The return's salesman is given on the first row only.
                    if (r == 0)
                    {
                        get<TextBox>(f, "txtEmpNo2").Text = "E" + t;
                        invoke(f, "txtEmpNo2_Leave", get<TextBox>(f, "txtEmpNo2"), EventArgs.Empty);
                    }
                }
                // The total due after the advance is taken off.
                Assert.Equal("410.00", get<Label>(f, "lblGrandTotal2").Text);
                get<TextBox>(f, "txtPayment2").Text = "410.00";
                // Paying the full 410.00 settles the issue.
                boxes = answeringYes(() => invoke(f, "btnAdd2_Click", get<Button>(f, "btnAdd2"), EventArgs.Empty));
                Assert.Contains(boxes, b => b.Contains("2 Entries Returned"));

                // The rent lines hold the full 510, before the advance is taken off.
                Assert.Equal(510.0, Convert.ToDouble(value("select sum(rent) from rentReturnSub where srcId=@p0", srcId)));
                // Both tools are marked returned, one each.
                Assert.Equal(2, Convert.ToInt32(value("select sum(rtnQty) from rentIssueSub where srcId=@p0", srcId)));
                Assert.Equal(410.0, Convert.ToDouble(value("select payment from rentIssueMaster where srcId=@p0", srcId)));
                // Stock is back to the seeded 2 and 1.
                Assert.Equal(2, Convert.ToInt32(value("select curstock from rentitemsStock where code=@p0", "L" + t)));
                Assert.Equal(1, Convert.ToInt32(value("select curstock from rentitemsStock where code=@p0", "S" + t)));

                // The receipts list, on its tab as the user sees it: the advance and the final
                // payment, 510.00 under the list.
                get<TabControl>(f, "tabControl1").SelectedIndex = 4;
                // DoEvents lets the newly selected tab lay out before its boxes are used.
                Application.DoEvents();
                // Starts two days back so that the advance falls inside the list.
                get<DateTimePicker>(f, "dtpFrom5").Value = CModule.systemDate.AddDays(-2);
                get<TextBox>(f, "txtName5").Text = "BUILDERS " + t;
                invoke(f, "btnSearch5_Click", get<Button>(f, "btnSearch5"), EventArgs.Empty);
                DataGridView g52 = get<DataGridView>(f, "g52");
                // The amount column's header carries the sum of the listed receipts: 100 advance +
                // 410 payment = 510.00.
                Assert.Equal("510.00", g52.Columns[4].HeaderText);
                // Painting the grid to a bitmap runs its drawing code, so an exception while
                // painting fails the test.
                using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(g52.Width, g52.Height))
                    g52.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, shot.Width, shot.Height));
                f.Close();
                main.Close();
            }
        }

        /// <summary>
        /// A ladder hired by the hour, issued yesterday at 10.00 and back today at 8.00: 22 hours.
        /// </summary>
        [Fact]
        public void AnHourlyToolBackAtAnEarlierHourCountsTheHoursBetween()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed("H");
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = openFromMenu(main);
                chooseCustomer(f, "BUILDERS " + t);
                // Issued at 10.0, one day before systemDate.
                get<DateTimePicker>(f, "dtpDate").Value = CModule.systemDate.AddDays(-1);
                get<TextBox>(f, "txtTime").Text = "10.0";
                typeIssueRow(f, "L" + t, "1", "E" + t);
                string issueNo = get<TextBox>(f, "txtEntryNo").Text;
                Assert.Contains(answeringYes(() => invoke(f, "btnAdd_Click", get<Button>(f, "btnAdd"), EventArgs.Empty)), b => b.Contains("1 Entries Issued"));
                get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                get<TextBox>(f, "txtIssueNo2").Text = issueNo;
                invoke(f, "btnSearch2_Click", get<Button>(f, "btnSearch2"), EventArgs.Empty);
                DataGridView g2 = get<DataGridView>(f, "g2");
                // The time column tm2 is used here, as only the return time is changed.
                g2.CurrentCell = g2.Rows[0].Cells[(int)get<object>(f, "tm2")];
                invoke(f, "g2_CellClick", g2, new DataGridViewCellEventArgs((int)get<object>(f, "tm2"), 0));
                get<TextBox>(f, "txtTime22").Text = "8.0";
                // From 10.00 yesterday to 10.00 today is 24 hours, and returning at 8.00 takes off
                // 2, giving 22.
                invoke(f, "txtTime22_Leave", get<TextBox>(f, "txtTime22"), EventArgs.Empty);
                Assert.Equal("22", g2.Rows[0].Cells[(int)get<object>(f, "du02")].Value.ToString());
                f.Close();
                main.Close();
            }
        }

        /// <summary>
        /// The customer given by his number (Cust No, then leaving it) is the issue's account, as
        /// when picked from the list, and the issue is saved on it.
        /// </summary>
        [Fact]
        public void ACustomerGivenByNumberIsTheAccountOfTheIssue()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            object accId = value("select accId from customers where customer=@p0", "BUILDERS " + t);
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = openFromMenu(main);
                get<TextBox>(f, "txtCustNo").Text = "C" + t;
                // Leaving the number box runs txtPartyNo_Leave. It must fill both the name box and
                // lblSaleTo.Tag, as a pick from the list would.
                invoke(f, "txtPartyNo_Leave", get<TextBox>(f, "txtCustNo"), EventArgs.Empty);
                Assert.Equal("BUILDERS " + t, get<ComboBox>(f, "cmbSaleTo").Text);
                Assert.Equal(accId.ToString(), get<Label>(f, "lblSaleTo").Tag.ToString());
                typeIssueRow(f, "L" + t, "1", "E" + t);
                List<string> boxes = answeringYes(() => invoke(f, "btnAdd_Click", get<Button>(f, "btnAdd"), EventArgs.Empty));
                Assert.Contains(boxes, b => b.Contains("1 Entries Issued"));
                // Exactly one issue is saved on that accId.
                Assert.Equal(1, Convert.ToInt32(value("select count(*) from rentIssueMaster where accId=@p0", accId)));
                f.Close();
                main.Close();
            }
        }

        /// <summary>
        /// The buttons whose handlers the screen holds, on the issue page: each is there and does
        /// its job (the helps, the payment approval screen, the blank payment voucher as PDF, the
        /// printer settings).
        /// </summary>
        [Fact]
        public void TheRestoredButtonsDoTheirJobs()
        {
            Assert.Equal("Y", start.startResult);
            // The voucher path is the printingMedia setting followed by PersonalLedger.pdf.
            string voucher = System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "PersonalLedger.pdf";
            // Deleted first, so the %PDF check below can only pass on a file written by this
            // click.
            System.IO.File.Delete(voucher);
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = openFromMenu(main);
                // tabPage0 is the issue page where the buttons must sit.
                TabPage settings = get<TabPage>(f, "tabPage0");
                // Lets the form finish showing before the buttons are looked up and clicked.
                Application.DoEvents();
                string[] names = { "btnAcHelp", "button30", "btnPymtApproval", "btnPrintPymtVoucher", "btnPrinterSettings" };
                // Contains checks that the button is a descendant of the page; the button's name
                // is the failure message.
                foreach (string name in names) Assert.True(settings.Contains(get<Button>(f, name)), name);
                List<string> boxes = answeringYes(() =>
                {
                    // All five clicks run under answeringYes, so each help box and the modal
                    // approval screen is answered and recorded.
                    foreach (string name in names) get<Button>(f, name).PerformClick();
                });
                Assert.Contains(boxes, b => b.StartsWith("[Help?]|Step 1. Click New A/c"));
                Assert.Contains(boxes, b => b.StartsWith("[Help]|[Help] .  1.  See Payment Approval"));
                // The approval screen is recorded by its title, taken from a new
                // PaymentRequestMaster instance.
                Assert.Contains(boxes, b => b.StartsWith(new PaymentRequestMaster().Text));
                Assert.StartsWith("%PDF", System.IO.File.ReadAllText(voucher));
                // The printer settings form is still open after the clicks, and exactly one must
                // exist. It is closed so that later tests start without it.
                Form printer = Application.OpenForms.OfType<PrinterSetting>().Single();
                printer.Close();
                f.Close();
                main.Close();
            }
        }

        [Fact]
        public void ReturnOfAnIssueNeverMadeIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = openFromMenu(main);
                // No issue carries this number.
                get<TextBox>(f, "txtIssueNo2").Text = "NEVER-ISSUED";
                List<string> boxes = answeringYes(() => invoke(f, "btnSearch2_Click", get<Button>(f, "btnSearch2"), EventArgs.Empty));
                Assert.Contains(boxes, b => b.StartsWith("[Invalid Issue/Bill No!]"));
                // btnSearch2.Tag reads "0" and the grid's first code cell is empty, so nothing was
                // loaded for return.
                Assert.Equal("0", get<Button>(f, "btnSearch2").Tag.ToString());
                Assert.Equal("", get<DataGridView>(f, "g2").Rows[0].Cells[(int)get<object>(f, "cd2")].Value.ToString());
                f.Close();
                main.Close();
            }
        }

        [Fact]
        public void IssueBeyondTheStockIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = openFromMenu(main);
                chooseCustomer(f, "BUILDERS " + t);
                // Two scaffolds are asked for against the one in stock.
                typeIssueRow(f, "S" + t, "2", "E" + t);
                List<string> boxes = answeringYes(() => invoke(f, "btnAdd_Click", get<Button>(f, "btnAdd"), EventArgs.Empty));
                Assert.Contains(boxes, b => b.StartsWith("[Invalid Issuing Qty!]"));
                // Nothing is saved for this customer, and the scaffold stock is still 1.
                Assert.Equal(0, Convert.ToInt32(value("select count(*) from rentIssueMaster rm join customers c on rm.accId=c.accId where c.customer=@p0", "BUILDERS " + t)));
                Assert.Equal(1, Convert.ToInt32(value("select curstock from rentitemsStock where code=@p0", "S" + t)));
                f.Close();
                main.Close();
            }
        }
    }
}
