/*
 * Drives the purchase request screen through its own event handlers, as a user would: it saves
 * requests, passes them through their stages, reloads, prints and removes stages, and then checks
 * the database and the screen's messages. Each test seeds its rows with SQL through scalar and
 * works inside withScreen, which opens the screen from a menu row string. The boxes list passed to
 * withScreen is what the assertions read the screen's messages from. line builds a fresh product
 * for each grid row and enters it through the code lookup. The constructor links the
 * installation's pictures beside the runner, and Dispose removes the links after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The purchase request in general (WoPurchaseRequest, Tag gen), opened from its menu row: a
    /// request of two products raised for a supplier picked from its category's list, then checked,
    /// over-checked, approved, passed and cleared by the store, each stage with its notice, found again by its reference and printed (the quantity under Qty). A request
    /// with no preparer is refused. On a work order (Tag worder) a request's checking is undone.
    /// </summary>
    [Collection("Start")]
    public class WoPurchaseRequestTests : IDisposable
    {
        StartFixture start;
        /// <summary>
        /// Drawn once per process from 100 to 998, since the upper bound is exclusive. It suffixes
        /// every seeded name and number so that rows from earlier runs, which stay in the database,
        /// don't collide with this run's rows.
        /// </summary>
        static readonly int run = new Random().Next(100, 999);
        /// <summary>
        /// Turns each digit of run into a letter counted from A. For example, run 305 gives "DAF":
        /// 3 gives D, 0 gives A and 5 gives F.
        /// </summary>
        static readonly string letters = new string(run.ToString().Select(c => (char)('A' + c - '0')).ToArray());
        /// <summary>
        /// Fields are separated by semicolons: the title, the screen's name, 5 and the tag. The
        /// first test asserts that the screen's Tag comes back as "gen".
        /// </summary>
        const string row = "Purchase Request for General Purpose [Not Related to Workorder];WoPurchaseRequest;5;gen";
        static readonly string[] pictures = { "search1.JPG", "LOGO100x60.jpg" };

        /// <summary>
        /// These are the Unix C library calls, so the setup only works where libc is present. Their
        /// return codes (0 on success, -1 on failure) are ignored.
        /// </summary>
        [DllImport("libc")]
        static extern int symlink(string target, string linkPath);
        [DllImport("libc")]
        static extern int unlink(string path);

        /// <summary>
        /// The installation's pictures (src/Images, built beside the program) where the screen reads
        /// them, StartupPath + "\\Images\\X", beside the runner for these tests only: Mono checks that
        /// a file exists with the backslashes turned into slashes (Images/X), while its drawing
        /// library opens the path as written, so each stands under both names.
        /// </summary>
        public WoPurchaseRequestTests(StartFixture fixture)
        {
            start = fixture;
            // The source directory is the Images folder beside the assembly that holds DbModule.
            string built = Path.Combine(Path.GetDirectoryName(typeof(DbModule).Assembly.Location), "Images");
            // Only the slash form needs this folder. On Unix a backslash is an ordinary character,
            // so the backslash name is a single file in StartupPath's parent directory.
            Directory.CreateDirectory(Application.StartupPath + "/Images");
            foreach (string p in pictures)
                foreach (string name in names(p))
                {
                    // symlink fails if the name already exists, so any link left by an earlier
                    // test or run is removed first.
                    unlink(name);
                    symlink(Path.Combine(built, p), name);
                }
        }

        static string[] names(string picture)
        {
            return new[] { Application.StartupPath + "/Images/" + picture, Application.StartupPath + "\\Images\\" + picture };
        }

        /// <summary>
        /// xUnit builds and disposes the class once per test, so the links are made and removed
        /// around every test.
        /// </summary>
        public void Dispose()
        {
            foreach (string p in pictures)
                foreach (string name in names(p)) unlink(name);
        }

        /// <summary>
        /// A product of a group of its own (a code of letters, as the lookup splits a code at its first
        /// digit; with the schedule, sub and stock rows the lookup joins), its
        /// code typed into the line's code box with Enter and picked from the list that shows, as a user
        /// enters it; quantity, rate and amount then put in the row as the line boxes leave them.
        /// </summary>
        static void line(Form screen, int r, char k, string qty, string rate)
        {
            // For example, with run 305 and k 'A' the code is "YDAFA" and prodId is 833050.
            // Letters A to H add 0 to 7, so each run keeps to its own block of ten ids.
            string code = "Y" + letters + k;
            int prodId = 830000 + run * 10 + (k - 'A');
            // The commodity is created only once per run. Every later line reuses it and gets its
            // own item group.
            if (scalar("select count(*) from commodities where commodity=@p0", "REQUEST " + run) == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", "REQUEST " + run, "Q" + run);
            string cyId = scalar("select cyId from commodities where commodity=@p0", "REQUEST " + run);
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p2,0)", int.Parse(cyId), "REQUEST " + code, code);
            string igId = scalar("select igId from itemsGroup where igCode=@p0", code);
            // Gives the group a schedule row using the lowest scheduleId in schedules.
            scalar("insert into schedulesWef(igId,scheduleId,wef) select @p0,min(scheduleId),'2000-01-01' from schedules", int.Parse(igId));
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,5,6)", prodId, "PRODUCT " + code, int.Parse(igId));
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,partNo) values(@p0,1,7,6,6,6,'NA')", prodId);
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,0,0,0)", prodId);
            DataGridView g1 = get<DataGridView>(screen, "g1");
            // Puts the grid's current cell on row r so that the lookup fills that row and not
            // another.
            g1.CurrentCell = g1.Rows[r].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // A trailing digit is appended so the lookup's split at the first digit leaves exactly
            // the letter code.
            get<TextBox>(screen, "txtIc").Text = code + "1";
            call(screen, "txtIc_KeyPress", get<TextBox>(screen, "txtIc"), new KeyPressEventArgs('\r'));
            ListView list = get<ListView>(screen, "lvwDetails");
            list.Items[0].Selected = true;
            call(screen, "lvwDetails_KeyPress", list, new KeyPressEventArgs('\r'));
            DataGridViewRow g = g1.Rows[r];
            // Cells 2, 9, 14 and 16 must hold the typed code, the product's name, its group id and
            // "1" before the row is completed by hand.
            Assert.Equal(new[] { code + "1", "PRODUCT " + code, igId, "1" }, new[] { 2, 9, 14, 16 }.Select(c => g.Cells[c].Value.ToString()));
            g.Cells[0].Value = (r + 1).ToString(); g.Cells[3].Value = qty; g.Cells[4].Value = rate;
            // Amount is quantity times rate. For example, 3 × 10 = 30 and 2 × 25 = 50, which gives
            // the 80.00 total set in the first test.
            g.Cells[10].Value = "NOS"; g.Cells[11].Value = (float.Parse(qty) * float.Parse(rate)).ToString();
        }

        [Fact]
        public void ARequestPassesItsFiveStagesEachWithItsNotice()
        {
            // Every test stops here, with the fixture's result as the message, unless start-up
            // reported "Y".
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string emp = "PR" + run, supplier = "SUPPLIER " + run;
            scalar("insert into employees(employeeNo,employee) values(@p0,@p1)", emp, "BUYER " + run);
            // The category id 1000 + run ties this supplier alone to the category the screen lists
            // it under.
            scalar("insert into accountCategories(fcategory,catId) values(@p0,@p1)", "VENDORS " + run, 1000 + run);
            scalar("insert into accounts(account,mainHeadId,catId) values(@p0,1,1)", supplier);
            scalar("insert into customers(accId,customer,custNo,csb,currencyId) select accId,@p0,@p1,'S',0 from accounts where account=@p0", supplier, "V" + run);
            scalar("insert into accountVsCategory(accId,catId) select accId,@p1 from accounts where account=@p0", supplier, 1000 + run);
            List<string> boxes = new List<string>();
            withScreen(row, boxes, screen =>
            {
                Assert.Equal("gen", screen.Tag.ToString());
                get<ComboBox>(screen, "cmbEmpNo").Text = emp;
                get<ComboBox>(screen, "cmbLocation").Text = "HEAD OFFICE";
                // the supplier picked from its category's list
                get<ComboBox>(screen, "cmbCustomerType").Text = "VENDORS " + run;
                call(screen, "cmbCustomerType_SelectedIndexChanged", get<ComboBox>(screen, "cmbCustomerType"));
                // The list must hold exactly the new supplier followed by the placeholder entry,
                // in that order.
                Assert.Equal(new object[] { supplier, "-Select One-" }, get<ComboBox>(screen, "cmbSupplier").Items.Cast<object>());
                get<ComboBox>(screen, "cmbSupplier").SelectedItem = supplier;
                line(screen, 0, 'A', "3", "10");
                line(screen, 1, 'B', "2", "25");
                get<TextBox>(screen, "txtTotal").Text = "80.00";
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                Assert.Contains("OK..", boxes);
                // The run-suffixed supplier name picks out this request's master row.
                string srcId = scalar("select srcId from WoPurchaseRequestMaster where supplier=@p0", supplier);
                Assert.Equal("2", scalar("select count(*) from woPurchaseRequestSub where srcId=@p0", int.Parse(srcId)));
                get<TextBox>(screen, "txtReqRefNo").Text = scalar("select entryNo from WoPurchaseRequestMaster where srcId=@p0", int.Parse(srcId));
                // Each entry gives the control suffix, the button, the handler and the table
                // infix. The approval and passing handlers are not named after their buttons.
                string[][] stages = {
                    new[] { "2", "btnAddChecking", "btnAddChecking_Click", "Checking" }, new[] { "3", "btnAddOverChecking", "btnAddOverChecking_Click", "OverChecking" },
                    new[] { "4", "btnAddApproval", "btnApproval_Click", "Approval" }, new[] { "5", "btnAddPassed", "btnPassed_Click", "Passing" },
                    new[] { "6", "btnAddStoreClearance", "btnAddStoreClearance_Click", "StoreApproval" } };
                foreach (string[] s in stages)
                {
                    // Cleared so that each stage must give exactly one "OK.." of its own.
                    boxes.Clear();
                    get<ComboBox>(screen, "cmbEmpNo" + s[0]).Text = emp;
                    get<RadioButton>(screen, "optApproved" + s[0]).Checked = true;
                    call(screen, s[2], get<Button>(screen, s[1]));
                    Assert.Equal(new[] { "OK.." }, boxes.ToArray());
                    // The table name is built from the infix; for example, "Checking" reads
                    // WoPurchaseRequestCheckingSub.
                    Assert.Equal("Y", scalar("select approved from WoPurchaseRequest" + s[3] + "Sub where srcId=@p0", int.Parse(srcId)));
                }
                Assert.Equal("GM Approved", scalar("select fstatus from WoPurchaseRequestMaster where srcId=@p0", int.Parse(srcId)));
                // Counts message rows for this srcId whose form name carries the screen's name and
                // the gen tag.
                Assert.Equal("6", scalar("select count(*) from messageMaster where srcId=@p0 and formName like '%;WoPurchaseRequest;gen;%'", int.Parse(srcId)));
                // found again by its reference: its lines, its stages and its status
                call(screen, "cmbReqestNo_SelectedIndexChanged", get<Button>(screen, "cmdRefNoSearch"));
                Assert.Equal("Y" + letters + "B1", get<DataGridView>(screen, "g1").Rows[1].Cells[2].Value.ToString());
                Assert.Equal(emp, get<ComboBox>(screen, "cmbEmpNo4").Text);
                Assert.True(get<RadioButton>(screen, "optApproved5").Checked);
                Assert.StartsWith("Request Status:GM Approved", get<TabPage>(screen, "tabPage7").Text);
                // printed: the PDF in the printing media folder, with the logo in it
                string pdf = System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "PurchaseRequest.pdf";
                // Deleted first so that an older PDF can't satisfy the checks below.
                File.Delete(pdf);
                call(screen, "btnPdf_Click", get<Button>(screen, "btnPDF"));
                // ISO-8859-1 maps every byte to one character, so the binary file reads without
                // loss.
                string text = File.ReadAllText(pdf, System.Text.Encoding.GetEncoding("iso-8859-1"));
                Assert.StartsWith("%PDF", text);
                Assert.Contains("/Subtype/Image", text);
                // Page 1's content, read by iTextSharp's PdfReader, must show the first line's
                // quantity 3 as a string, followed by BOTTLE with no other string in between.
                Assert.Matches(@"\(3\)[^(]*\(BOTTLE\)", System.Text.Encoding.ASCII.GetString(new iTextSharp.text.pdf.PdfReader(pdf).GetPageContent(1)));
            });
        }

        /// <summary>
        /// A saved request checked and over-checked, reopened by a user (linked to an employee) who
        /// holds every stage: the checking stage, passed, is locked, the over-checking stage stays
        /// open, and the progress bar is hidden again.
        /// </summary>
        [Fact]
        public void AReopenedRequestLocksItsPassedStages()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string emp = "PL" + run, supplier = "LOCKED " + run;
            scalar("insert into employees(employeeNo,employee) values(@p0,@p1)", emp, "REVIEWER " + run);
            // User 1's account link is kept here so the finally block can put it back.
            string accId = scalar("select accId from users where userId=1");
            scalar("update users set accId=(select employeeId from employees where employeeNo=@p0) where userId=1", emp);
            // The logged-in user is switched to 1 and restored in finally, even if an assertion
            // fails.
            int user = DbModule.loginUserId;
            List<string> boxes = new List<string>();
            try
            {
                DbModule.loginUserId = 1;
                withScreen(row, boxes, screen =>
                {
                    Assert.True(get<GroupBox>(screen, "gpbChecking").Enabled);
                    get<ComboBox>(screen, "cmbLocation").Text = "HEAD OFFICE";
                    get<ComboBox>(screen, "cmbSupplier").Text = supplier;
                    line(screen, 0, 'E', "2", "10");
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                    get<TextBox>(screen, "txtReqRefNo").Text = scalar("select entryNo from WoPurchaseRequestMaster where supplier=@p0", supplier);
                    // No employee is typed into these stages. After the reload, cmbEmpNo3 must
                    // show the employee now linked to user 1.
                    foreach (string[] s in new[] { new[] { "2", "btnAddChecking", "btnAddChecking_Click" }, new[] { "3", "btnAddOverChecking", "btnAddOverChecking_Click" } })
                    {
                        get<RadioButton>(screen, "optApproved" + s[0]).Checked = true;
                        call(screen, s[2], get<Button>(screen, s[1]));
                    }
                    call(screen, "cmbReqestNo_SelectedIndexChanged", get<Button>(screen, "cmdRefNoSearch"));
                    Assert.Equal(emp, get<ComboBox>(screen, "cmbEmpNo3").Text);
                    Assert.False(get<GroupBox>(screen, "gpbChecking").Enabled);
                    Assert.True(get<GroupBox>(screen, "gpbOverChecking").Enabled);
                    // Available is false both when the bar is hidden and when it can't be shown.
                    Assert.False(get<ToolStripProgressBar>(screen, "mainPgbar").Available);
                });
            }
            finally
            {
                DbModule.loginUserId = user;
                scalar("update users set accId=@p0 where userId=1", int.Parse(accId));
            }
            // Checked after the screen closes: the save's question comes first, then one "OK.."
            // each for the save and the two stages.
            Assert.Equal(new[] { "Continue with Saving?", "OK..", "OK..", "OK.." }, boxes.ToArray());
        }

        /// <summary>
        /// The work order and its first request number typed into their boxes (a number picked from
        /// the list clears the box again as the screen reloads the request).
        /// </summary>
        static void request(Form screen, string order)
        {
            get<TextBox>(screen, "txtEntryNo").Text = order;
            ComboBox numbers = get<ComboBox>(screen, "cmbRequestNo");
            // The items are emptied so that setting Text can't match and select a list entry,
            // which would make the screen reload the request.
            numbers.Items.Clear();
            numbers.Text = order + "/1";
        }

        [Fact]
        public void AWorkOrderRequestsCheckingIsUndone()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string emp = "PW" + run, customer = "CLIENT " + run, order = "WO" + run + "R";
            scalar("insert into employees(employeeNo,employee) values(@p0,@p1)", emp, "CHECKER " + run);
            scalar("insert into accounts(account,mainHeadId,catId) values(@p0,1,1)", customer);
            scalar("insert into customers(accId,customer,custNo,csb) select accId,@p0,@p1,'C' from accounts where account=@p0", customer, "R" + run);
            // Seeds the work order directly with srcId 1300000 + run. getdate() is SQL Server's
            // current time.
            scalar("insert into workOrders(srcId,entryNo,partyId,fdate,statusId,locationId) select @p0,@p1,accId,getdate(),1,1 from customers where customer=@p2", 1300000 + run, order, customer);
            List<string> boxes = new List<string>();
            // The same screen, opened with the worder:1 tag.
            withScreen("Purchase Request on Work Order;WoPurchaseRequest;5;worder:1", boxes, screen =>
            {
                get<TextBox>(screen, "txtEntryNo").Text = order;
                // The search fills cmbRequestNo; the order's first request number must be order +
                // "/1".
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                Assert.Equal(order + "/1", get<ComboBox>(screen, "cmbRequestNo").Items[0]);
                request(screen, order);
                get<ComboBox>(screen, "cmbEmpNo").Text = emp;
                get<ComboBox>(screen, "cmbLocation").Text = "HEAD OFFICE";
                get<ComboBox>(screen, "cmbSupplier").Text = "CONTRACTOR " + run;
                line(screen, 0, 'D', "4", "10");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                Assert.Contains("OK..", boxes);
                // woSrcId ties the saved request to the seeded work order.
                string srcId = scalar("select srcId from WoPurchaseRequestMaster where entryNo=@p0 and woSrcId=@p1", order + "/1", 1300000 + run);
                // The order and request number are typed again before each stage.
                request(screen, order);
                get<ComboBox>(screen, "cmbEmpNo2").Text = emp;
                get<RadioButton>(screen, "optApproved2").Checked = true;
                call(screen, "btnAddChecking_Click", get<Button>(screen, "btnAddChecking"));
                Assert.Equal("Y", scalar("select approved from WoPurchaseRequestCheckingSub where srcId=@p0", int.Parse(srcId)));
                boxes.Clear();
                call(screen, "btnRemoveChecking_Click", get<Button>(screen, "btnRemoveChecking"));
                // Compared letter for letter with the screen's last message.
                Assert.Equal("Work Purchase Request Checking for No" + order + " Deleted Permenantly..", boxes.Last());
                Assert.Equal("0", scalar("select count(*) from WoPurchaseRequestCheckingSub where srcId=@p0", int.Parse(srcId)));
                // the store's clearance given, then undone by its own Remove
                request(screen, order);
                get<ComboBox>(screen, "cmbEmpNo6").Text = emp;
                get<RadioButton>(screen, "optApproved6").Checked = true;
                call(screen, "btnAddStoreClearance_Click", get<Button>(screen, "btnAddStoreClearance"));
                Assert.Equal("Y", scalar("select approved from WoPurchaseRequestStoreApprovalSub where srcId=@p0", int.Parse(srcId)));
                // The button's own OnClick is raised, so whatever handler is wired to it runs
                // rather than a handler named here.
                invoke(get<Button>(screen, "btnRemoveStoreClearance"), "OnClick", EventArgs.Empty);
                Assert.Equal("0", scalar("select count(*) from WoPurchaseRequestStoreApprovalSub where srcId=@p0", int.Parse(srcId)));
            });
        }

        /// <summary>
        /// A line left without its quantity above a full one: the full one is the request's line.
        /// </summary>
        [Fact]
        public void ALineWithoutQuantityLeavesTheNextOneSaved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string emp = "PQ" + run, supplier = "PARTLY " + run;
            scalar("insert into employees(employeeNo,employee) values(@p0,@p1)", emp, "ASKER " + run);
            List<string> boxes = new List<string>();
            withScreen(row, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbEmpNo").Text = emp;
                get<ComboBox>(screen, "cmbLocation").Text = "HEAD OFFICE";
                get<ComboBox>(screen, "cmbSupplier").Text = supplier;
                line(screen, 0, 'F', "1", "5");
                // The first row's quantity is emptied after it has been filled, leaving only row 1
                // complete.
                get<DataGridView>(screen, "g1").Rows[0].Cells[3].Value = "";
                line(screen, 1, 'G', "2", "10");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                // scalar returns one item name, so the request must hold only product G's line.
                Assert.Equal("PRODUCT Y" + letters + "G", scalar("select i.item from woPurchaseRequestSub s join WoPurchaseRequestMaster m on s.srcId=m.srcId join itemsMaster i on s.prodId=i.prodId where m.supplier=@p0", supplier));
            });
        }

        /// <summary>
        /// The last line's code cleared again: the line goes and the screen goes on.
        /// </summary>
        [Fact]
        public void TheLastLineWhoseCodeIsClearedGoes()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            withScreen(row, boxes, screen =>
            {
                DataGridView g1 = get<DataGridView>(screen, "g1");
                // This is the row just above the grid's bottom row. For example, with 5 rows, last
                // is 3, and after the removal RowCount - 1 must also be 3.
                int last = g1.RowCount - 2;
                line(screen, last, 'H', "1", "5");
                get<TextBox>(screen, "txtIc").Text = "";
                call(screen, "txtIc_Leave", get<TextBox>(screen, "txtIc"));
                Assert.Equal(last, g1.RowCount - 1);
            });
        }

        [Fact]
        public void ARequestWithNoPreparerIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            withScreen(row, boxes, screen =>
            {
                // The placeholder entry counts as no preparer.
                get<ComboBox>(screen, "cmbEmpNo").Text = "-Select One-";
                get<ComboBox>(screen, "cmbLocation").Text = "HEAD OFFICE";
                get<ComboBox>(screen, "cmbSupplier").Text = "NOBODY " + run;
                line(screen, 0, 'C', "1", "5");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                Assert.Contains("Prepared by [Emp No] is Compulsory..", boxes);
                // The refusal must leave no master row for this supplier.
                Assert.Equal("0", scalar("select count(*) from WoPurchaseRequestMaster where supplier=@p0", "NOBODY " + run));
            });
        }
    }
}
