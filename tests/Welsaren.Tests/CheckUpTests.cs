/*
 * Tests of the CheckUp screen, driven by calling its event handlers directly through the Screens
 * helpers (get, call, withScreen, scalar), with each message box's text collected into a list that
 * the tests check. Each test first checks the shared start fixture, registers its own patient
 * through PatientSearchTests.register and usually builds a fresh radiology service with service().
 * It then drives open, mark and Add, and checks both the screen's boxes and grids and the rows
 * written to serviceRegister, serviceSub, demandRegister and collectionRegister. The tests share
 * the database, the registryTable showCustomerLogo entry (set to '1' and put back to '0' in
 * finally blocks) and the single PatientHistoryReport.pdf file under the printingMedia setting.
 */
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
    /// Service check-ups (CheckUp) opened from the Radiology row: a registered patient's X-ray
    /// view given its result, its report made as a PDF, billed and paid, and found in the check-up register; a bill with no
    /// sub-service marked refused. A radiology service made with its two views on Service Names
    /// (a repeated or fee-less view refused) is listed, billed for both, reopened by its bill
    /// number and reported; a minor procedure of two lines is charged their sum. A saved entry is
    /// removed, and Remove of an unknown number leaves the screen working. A report that failed
    /// leaves its file free for the next; a Windows report or bill that fails tells of it.
    /// </summary>
    [Collection("Start")]
    public class CheckUpTests
    {
        /// <summary>
        /// Fixture shared across the "Start" collection; every test asserts its startResult is "Y"
        /// before touching the screens, so a failed start shows up as that assertion.
        /// </summary>
        StartFixture start;

        public CheckUpTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A radiology service with two views and its bill counter; returns its name.</summary>
        static string service()
        {
            // The tick suffix changes from call to call, e.g. ticks ending in 12345 give "XRAY
            // 12345", so name lookups below usually find this call's service rather than one left
            // by an earlier test.
            string name = "XRAY " + (DateTime.Now.Ticks % 100000);
            // 'X100' is the service's starting bill counter; the Service Names test shows a
            // counter of CT100 giving CT101 as the first bill.
            scalar("insert into services(serviceName,groupId,amount,bhId,entryValue,serviceGroup,typeId) values(@p0,0,0,0,'X100','RADIOLOGY',0)", name);
            // The new service's id is read back by name so the two sub-services can be tied to it.
            string id = scalar("select serviceId from services where serviceName=@p0", name);
            // PA VIEW is inserted first and lists as grid row 0; the tests expect its opFee of
            // 300, not the ipFee of 350, as the fee for a registered patient.
            scalar("insert into subService(serviceId,ssName,ipFee,opFee) values(@p0,'PA VIEW',350,300)", id);
            scalar("insert into subService(serviceId,ssName,ipFee,opFee) values(@p0,'LATERAL VIEW',300,250)", id);
            return name;
        }

        /// <summary>
        /// Patient search has to come before the service pick, because the service selection is
        /// what loads the sub-service lines into g1 for the patient already found.
        /// </summary>
        static void open(Form f, string no, string name)
        {
            get<TextBox>(f, "txtPatientNo").Text = no;
            call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
            ComboBox cmbService = get<ComboBox>(f, "cmbService");
            cmbService.Text = name;
            // The selection handler is called directly instead of relying on the Text change to
            // raise it, so the grid is reloaded every time open runs.
            call(f, "cmbService_SelectedIndexChanged", cmbService);
        }

        [Fact]
        public void AnXrayViewIsBilledPaidAndReported()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("LATA " + DateTime.Now.Ticks, boxes);
            string name = service();
            withScreen("Radiology;CheckUp;40;InternalRadio", boxes, f =>
            {
                open(f, no, name);
                DataGridView g1 = get<DataGridView>(f, "g1");
                // Column 3 of g1 holds the sub-service name.
                Assert.Equal("PA VIEW", g1.Rows[0].Cells[3].Value.ToString());
                // Column 2 is the [Y/N] column; making it current before the click mirrors what a
                // user's click does.
                g1.CurrentCell = g1.Rows[0].Cells[2];
                call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(2, 0));
                // The same txtYn_KeyUp handler serves both the [Y/N] box and the result box, with
                // the typed box passed as sender.
                foreach (string[] box in new[] { new[] { "txtYn", "Y" }, new[] { "txtRs", "NO ACTIVE LESION" } })
                {
                    TextBox t = get<TextBox>(f, box[0]);
                    t.Text = box[1];
                    call(f, "txtYn_KeyUp", t, new KeyEventArgs(Keys.A));
                }
                // Enter pressed in the result box commits the marked line with its result.
                call(f, "txtYn_KeyPress", get<TextBox>(f, "txtRs"), new KeyPressEventArgs('\r'));
                // 300.00 is PA VIEW's opFee; LATERAL VIEW was not marked and adds nothing.
                Assert.Equal("300.00", get<TextBox>(f, "txtFee").Text);
                get<TextBox>(f, "txtPaid").Text = "300.00";
                // Taken one second early, so a file written within the same second as this clock
                // reading still passes the >= check.
                DateTime before = DateTime.Now.AddSeconds(-1);
                call(f, "btnPrintReportPdf_Click", get<Button>(f, "btnPdfPrintReport"));
                // The setting is joined directly to the file name, so it has to end with a path
                // separator.
                string report = System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "PatientHistoryReport.pdf";
                Assert.True(File.GetLastWriteTime(report) >= before);
                // the patient line under the blank full-width cells of Rowspan 2, and the service line above the items' head, not over their first row
                string text = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + report + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
                Assert.Contains("Patient#:" + no, text);
                // The service name followed by whitespace and then "S#" shows that the service
                // line sits just above the items' heading.
                Assert.Matches(name + "\\s+S#\\s", text);
                // The entry number is read before Add so the queries below look up the bill that
                // Add saves.
                string entryNo = get<TextBox>(f, "txtEntryNo").Text;
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
                // The typed result is stored on the serviceSub line under the serviceRegister row
                // for this service and entry number.
                Assert.Equal("NO ACTIVE LESION", scalar("select sb.result from serviceSub sb join serviceRegister sr on sb.srId=sr.srId join services s on sr.serviceId=s.serviceId where s.serviceName=@p0 and sr.entryNo=@p1", name, entryNo));
                // Payments reach the bill through demandRegister.refId = serviceRegister.srId; the
                // 300 paid is the only collection.
                Assert.Equal("300", scalar("select sum(c.amount) from collectionRegister c join demandRegister d on c.drId=d.drId join serviceRegister sr on d.refId=sr.srId join services s on sr.serviceId=s.serviceId where s.serviceName=@p0 and sr.entryNo=@p1", name, entryNo));
            });
            // The register is searched by the same patient number and must show the line, its
            // result and the totals just saved.
            withScreen("Check-up Register;CheckupSearches;40;menu", boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearch_Click", get<Button>(f, "btnSearch"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                Assert.Equal("PA VIEW", g1.Rows[0].Cells[5].Value.ToString());
                Assert.Equal("NO ACTIVE LESION", g1.Rows[0].Cells[6].Value.ToString());
                Assert.Equal("1 line(s)   Fee: 300.00   Paid: 300.00", get<Label>(f, "lblTotal").Text);
            });
        }

        /// <summary>Row r clicked and Y typed into its [Y/N] box, as a user marks a line.</summary>
        static void mark(Form f, int r)
        {
            // Column 2 is clicked first so txtYn is tied to row r before the Y is typed.
            DataGridView g1 = get<DataGridView>(f, "g1");
            g1.CurrentCell = g1.Rows[r].Cells[2];
            call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(2, r));
            TextBox yn = get<TextBox>(f, "txtYn");
            yn.Text = "Y";
            call(f, "txtYn_KeyUp", yn, new KeyEventArgs(Keys.Y));
        }

        [Fact]
        public void AServiceMadeOnServiceNamesIsBilledForTwoViewsReopenedByItsBillNoAndReported()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("NEENA " + DateTime.Now.Ticks, boxes);
            string name = "CT SCAN " + (DateTime.Now.Ticks % 100000);
            // The service is built through the Service Names screen rather than by SQL, so its
            // creation path is exercised too.
            withScreen("Service Names;ServiceNames;33;menu", boxes, f =>
            {
                get<TextBox>(f, "txtServiceName").Text = name;
                get<TextBox>(f, "txtEntryValue").Text = "CT100";
                get<ComboBox>(f, "cmbServiceGroup").Text = "RADIOLOGY";
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                // The services grid lists every service, so the new one is found by its name in
                // column 2.
                int row = g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value.ToString() == name).Index;
                call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(2, row));
                // Four views: BRAIN and CHEST are accepted, the second BRAIN is a duplicate, and
                // NECK has an empty OP fee (view[1] goes to txtOpFee, view[2] to txtIpFee); those
                // last two must each be refused with a message.
                foreach (string[] view in new[] { new[] { "BRAIN", "1000", "1200" }, new[] { "CHEST", "800", "900" }, new[] { "BRAIN", "1000", "1200" }, new[] { "NECK", "", "500" } })
                {
                    get<TextBox>(f, "txtSsName").Text = view[0];
                    get<TextBox>(f, "txtOpFee").Text = view[1];
                    get<TextBox>(f, "txtIpFee").Text = view[2];
                    call(f, "btnAddSs_Click", get<Button>(f, "btnAddSs"));
                }
                // Only the two accepted views end up in g2, in the order they were added.
                Assert.Equal(new[] { "BRAIN", "CHEST" }, get<DataGridView>(f, "g2").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToArray());
            });
            // Message raised by the repeated BRAIN.
            Assert.Contains("Duplicate Sub Service", boxes);
            // Message raised by NECK's empty fee.
            Assert.Contains("Check Compulsory Entries", boxes);
            string entryNo = null;
            withScreen("Radiology;CheckUp;40;InternalRadio", boxes, f =>
            {
                // A service added on Service Names appears in CheckUp's list with no further step.
                Assert.Contains(name, get<ComboBox>(f, "cmbService").Items.Cast<object>().Select(i => i.ToString()));
                TextBox yn = get<TextBox>(f, "txtYn");
                // No other visible control may overlap the [Y/N] box, which would hide it from a
                // user.
                Assert.DoesNotContain(yn.Parent.Controls.Cast<Control>(), c => c != yn && c.Visible && c.Bounds.IntersectsWith(yn.Bounds));
                open(f, no, name);
                mark(f, 0);
                mark(f, 1);
                // 1800.00 = 1000 (BRAIN's OP fee) + 800 (CHEST's OP fee), with both lines marked.
                Assert.Equal("1800.00", get<TextBox>(f, "txtFee").Text);
                get<TextBox>(f, "txtPaid").Text = "1800.00";
                entryNo = get<TextBox>(f, "txtEntryNo").Text;
                // The counter CT100 stored on Service Names gives CT101 for the first bill.
                Assert.Equal("CT101", entryNo);
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));

                // The service is picked again before the bill number is typed, then the bill is
                // searched by that number.
                ComboBox cmbService = get<ComboBox>(f, "cmbService");
                cmbService.Text = name;
                call(f, "cmbService_SelectedIndexChanged", cmbService);
                get<TextBox>(f, "txtEntryNo").Text = entryNo;
                call(f, "btnSearchBillNo_Click", get<Button>(f, "btnSearchBillNo"));
                Assert.Equal(no, get<TextBox>(f, "txtPatientNo").Text);
                DataGridView g1 = get<DataGridView>(f, "g1");
                // Reopening the bill restores the Y on both lines.
                Assert.Equal("Y|Y", g1.Rows[0].Cells[2].Value + "|" + g1.Rows[1].Cells[2].Value);
                Assert.Equal("1800.00|1800.00", get<TextBox>(f, "txtFee").Text + "|" + get<TextBox>(f, "txtPaid").Text);
                DateTime before = DateTime.Now.AddSeconds(-1);
                call(f, "btnPrintReportPdf_Click", get<Button>(f, "btnPdfPrintReport"));
                Assert.True(File.GetLastWriteTime(System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "PatientHistoryReport.pdf") >= before);
            });
            // This join also requires demandRegister.typeId to equal the serviceId, so it counts
            // only demands recorded against this service.
            Assert.Equal("1800", scalar("select sum(c.amount) from collectionRegister c join demandRegister d on c.drId=d.drId join serviceRegister sr on d.refId=sr.srId join services s on sr.serviceId=s.serviceId and d.typeId=s.serviceId where s.serviceName=@p0 and sr.entryNo=@p1", name, entryNo));
            // "rror" matches both "Error" and "error"; "Input string" catches number-format
            // failures shown as messages.
            Assert.DoesNotContain(boxes, b => b.Contains("Input string") || b.Contains("rror"));
        }

        /// <summary>Each line's Y typed counts at once: two lines of 100 and 150 are charged 250.</summary>
        [Fact]
        public void AMinorProcedureOfTwoLinesIsChargedTheirSum()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("OMANA " + DateTime.Now.Ticks, boxes);
            string name = "DRESSING " + (DateTime.Now.Ticks % 100000);
            // Built by SQL with two lines, 100 and 150, and no bill counter read back.
            scalar("insert into services(serviceName,groupId,amount,bhId,entryValue,serviceGroup,typeId) values(@p0,0,0,0,'MP100','MINOR PROCEDURES',0)", name);
            // The sub-services find their service through a select on its name, so no id is read
            // back.
            scalar("insert into subService(serviceId,ssName,ipFee,opFee) select serviceId,'SMALL WOUND',100,100 from services where serviceName=@p0", name);
            scalar("insert into subService(serviceId,ssName,ipFee,opFee) select serviceId,'SUTURE REMOVAL',150,150 from services where serviceName=@p0", name);
            withScreen("Minor Procedures;CheckUp;40;InternalMinor", boxes, f =>
            {
                open(f, no, name);
                mark(f, 0);
                mark(f, 1);
                // 250.00 = 100 + 150, so each line's Y is counted as soon as it is typed.
                Assert.Equal("250.00", get<TextBox>(f, "txtFee").Text);
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
            });
            // A single demand row carries the whole 250.
            Assert.Equal("250", scalar("select d.amount from demandRegister d join serviceRegister sr on d.refId=sr.srId join services s on sr.serviceId=s.serviceId and d.typeId=s.serviceId where s.serviceName=@p0", name));
        }

        /// <summary>An X-ray bill of a registered patient is stored with that patient's type.</summary>
        [Fact]
        public void AnXrayBillKeepsThePatientsType()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("REMA " + DateTime.Now.Ticks, boxes);
            string name = service();
            withScreen("Radiology;CheckUp;40;InternalRadio", boxes, f =>
            {
                open(f, no, name);
                mark(f, 0);
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
            });
            // The patient type saved on the bill must equal the one stored for the patient.
            Assert.Equal(scalar("select patientType from patients where patientNo=@p0", no), scalar("select sr.patientType from serviceRegister sr join services s on sr.serviceId=s.serviceId where s.serviceName=@p0", name));
        }

        /// <summary>Two X-ray bills in a row get two numbers, the screen opened with Auto ticked.</summary>
        [Fact]
        public void TwoXrayBillsGetTwoNumbers()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("ASHA " + DateTime.Now.Ticks, boxes);
            string name = service();
            withScreen("Radiology;CheckUp;40;InternalRadio", boxes, f =>
            {
                // The same open, mark and Add run twice on one open screen, without reopening it.
                for (int i = 0; i < 2; i++)
                {
                    open(f, no, name);
                    mark(f, 0);
                    call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
                }
            });
            // Two saves must give two different entry numbers, not one number reused.
            Assert.Equal("2", scalar("select count(distinct sr.entryNo) from serviceRegister sr join services s on sr.serviceId=s.serviceId where s.serviceName=@p0", name));
        }

        /// <summary>Remove of an unknown number leaves the screen listing; a saved X-ray entry removed loses its rows.</summary>
        [Fact]
        public void AnEntryIsRemovedAndAnUnknownNumberLeavesTheScreenWorking()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("SINDHU " + DateTime.Now.Ticks, boxes);
            string name = service();
            withScreen("Radiology;CheckUp;40;InternalRadio", boxes, f =>
            {
                open(f, no, name);
                mark(f, 0);
                string entryNo = get<TextBox>(f, "txtEntryNo").Text;
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
                int srId = int.Parse(scalar("select sr.srId from serviceRegister sr join services s on sr.serviceId=s.serviceId where s.serviceName=@p0 and sr.entryNo=@p1", name, entryNo));
                // The unknown number goes first; after each Remove the screen is reopened to show
                // it still loads PA VIEW.
                foreach (string n in new[] { "X109", entryNo })
                {
                    // Cleared so Last() below is the message from this Remove.
                    boxes.Clear();
                    get<TextBox>(f, "txtEntryNo").Text = n;
                    call(f, "btnRemove_Click", get<Button>(f, "btnRemove"));
                    // The unknown number and the real one give the same "Deleted" message.
                    Assert.Equal(name + " :" + n + " Deleted", boxes.Last());
                    open(f, no, name);
                    Assert.Equal("PA VIEW", get<DataGridView>(f, "g1").Rows[0].Cells[3].Value.ToString());
                }
                // Both the bill row and its sub-service lines are gone for the removed srId.
                Assert.Equal("0|0", scalar("select count(*) from serviceRegister where srId=@p0", srId) + "|" + scalar("select count(*) from serviceSub where srId=@p0", srId));
            });
        }

        /// <summary>
        /// A report asked with the customer logo on and no logo file fails with a message and leaves
        /// its file free; asked again with the logo off, it is written.
        /// </summary>
        [Fact]
        public void AReportThatFailedLeavesItsFileFreeForTheNext()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("BINDU " + DateTime.Now.Ticks, boxes);
            string name = service();
            string report = System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "PatientHistoryReport.pdf";
            withScreen("Radiology;CheckUp;40;InternalRadio", boxes, f =>
            {
                open(f, no, name);
                mark(f, 0);
                // Showing the customer logo with no logo file present makes the report fail.
                scalar("update registryTable set entryValue='1' where fentry='showCustomerLogo'");
                boxes.Clear();
                try
                {
                    call(f, "btnPrintReportPdf_Click", get<Button>(f, "btnPdfPrintReport"));
                    Assert.NotEmpty(boxes);
                }
                finally
                {
                    // Put back in finally so a failed assertion does not leave the logo on for the
                    // tests that follow.
                    scalar("update registryTable set entryValue='0' where fentry='showCustomerLogo'");
                }
                // the failed report holds its file no longer
                using (new FileStream(report, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                boxes.Clear();
                call(f, "btnPrintReportPdf_Click", get<Button>(f, "btnPdfPrintReport"));
                // The collected messages are joined into the failure text, so the reason is shown
                // if the file is empty.
                Assert.True(new FileInfo(report).Length > 0, string.Join(" | ", boxes));
            });
        }

        /// <summary>The Windows report and bill drawn with the customer logo on and no logo file each tell of the error.</summary>
        [Fact]
        public void AWindowsReportAndBillThatFailTellOfIt()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("DEEPA " + DateTime.Now.Ticks, boxes);
            string name = service();
            withScreen("Radiology;CheckUp;40;InternalRadio", boxes, f =>
            {
                open(f, no, name);
                mark(f, 0);
                scalar("update registryTable set entryValue='1' where fentry='showCustomerLogo'");
                boxes.Clear();
                try
                {
                    // Both print documents are drawn, one after the other, while the logo setting
                    // is on.
                    foreach (string document in new[] { "winPrintReport", "winPrintBill" })
                    {
                        System.Drawing.Printing.PrintDocument page = get<System.Drawing.Printing.PrintDocument>(f, document);
                        // PreviewPrintController renders the pages in memory, so no printer is
                        // needed.
                        page.PrintController = new System.Drawing.Printing.PreviewPrintController();
                        page.Print();
                    }
                }
                finally
                {
                    scalar("update registryTable set entryValue='0' where fentry='showCustomerLogo'");
                }
                // Each document's failure message names the logo file, giving exactly two such
                // messages.
                Assert.Equal(2, boxes.Count(b => b.Contains("LOGO100x60.jpg")));
            });
        }

        /// <summary>
        /// A patient whose card's policy rates the X-ray 10 % and its PA VIEW 50 picks the X-ray:
        /// the coverage box shows the 10 %, the view its 50, and the marked view of 300 is covered
        /// 30.00, with no message. A second X-ray that the policy does not rate, picked next, is
        /// covered nothing.
        /// </summary>
        [Fact]
        public void APatientWithACardPicksARatedServiceAndIsShownItsInsurance()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            // One suffix names the patient, the company and card, and the card number, so the
            // lookups below match them to each other.
            string run = (DateTime.Now.Ticks % 100000).ToString();
            string no = PatientSearchTests.register("LEELA " + run, boxes);
            string name = service(), other = service();
            // The sponsor company and the card share the same name, which the policy insert uses
            // to find both.
            scalar("insert into sponserCompanies(companyName) values(@p0); insert into cards(fCard) values(@p0)", "STAR " + run);
            // The policy is valid from a year ago to a year ahead, so today falls within it; its
            // new pmId is read back in the same batch.
            int pmId = int.Parse(scalar("insert into policyMaster(companyId,cardId,calcId,fromDate,toDate,serviceOnly) select (select insId from sponserCompanies where companyName=@p0)," +
                "(select cardId from cards where fCard=@p0),1,@p1,@p2,'N'; select max(pmId) from policyMaster", "STAR " + run, DateTime.Today.AddYears(-1), DateTime.Today.AddYears(1)));
            scalar("insert into coverages(cardNo,patientId,pmId) select @p0,patientId,@p1 from patients where patientNo=@p2", "S-" + run, pmId, no);
            // The service is entered with typeId 1 and rated 10 with isRate 'Y'; the 10 is what
            // the screen shows as "10 [%]".
            scalar("insert into insuranceServices(serviceId,typeId) select serviceId,1 from services where serviceName=@p0; insert into policySub(pmId,insId,rate,isRate) select @p1,max(ssId),10,'Y' from insuranceServices", name, pmId);
            // PA VIEW alone is entered with typeId 2 and rated 50 with isRate 'N'; the screen
            // shows it as a plain 50 in the grid.
            scalar("insert into insuranceServices(serviceId,typeId) select b.ssId,2 from subService b join services s on b.serviceId=s.serviceId where s.serviceName=@p0 and b.ssName='PA VIEW';" +
                "insert into policySub(pmId,insId,rate,isRate) select @p1,max(ssId),50,'N' from insuranceServices", name, pmId);
            withScreen("Radiology;CheckUp;40;InternalRadio", boxes, f =>
            {
                boxes.Clear();
                open(f, no, name);
                // The card number comes from the coverage row tied to this patient and policy.
                Assert.Equal("S-" + run, get<ComboBox>(f, "cmbCardNo").Text);
                // The coverage box shows the service's 10 % and grid column 7 shows the view's 50.
                Assert.Equal("10 [%]|50", get<TextBox>(f, "txtCoverageRate").Text + "|" + get<DataGridView>(f, "g1").Rows[0].Cells[7].Value);
                mark(f, 0);
                // 30.00 = 10 % of PA VIEW's 300 once the line is marked.
                Assert.Equal("30.00", get<TextBox>(f, "txtInsurance").Text);
                ComboBox cmbService = get<ComboBox>(f, "cmbService");
                cmbService.Text = other;
                call(f, "cmbService_SelectedIndexChanged", cmbService);
                mark(f, 0);
                // The unrated service clears all three values to zero.
                Assert.Equal("0.00|0|0.00", get<TextBox>(f, "txtCoverageRate").Text + "|" + get<DataGridView>(f, "g1").Rows[0].Cells[7].Value + "|" + get<TextBox>(f, "txtInsurance").Text);
            });
            // The whole insurance flow must raise no message box.
            Assert.Empty(boxes);
        }

        [Fact]
        public void ABillWithNoSubServiceMarkedIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("UMA " + DateTime.Now.Ticks, boxes);
            string name = service();
            withScreen("Radiology;CheckUp;40;InternalRadio", boxes, f =>
            {
                open(f, no, name);
                // Add is pressed with no line marked.
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
            });
            Assert.Contains(boxes, b => b.StartsWith("No item in the Sub-service Cart"));
            // The refusal must also leave no serviceRegister row for this patient.
            Assert.Equal("0", scalar("select count(*) from serviceRegister sr join patients p on sr.patientId=p.patientId where p.patientNo=@p0", no));
        }
    }
}
