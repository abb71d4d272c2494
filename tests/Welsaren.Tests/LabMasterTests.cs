/*
 * Drives the lab billing screen and its neighbours through their private event handlers with the
 * shared Screens helpers, then checks the database and the texts of the message boxes gathered in
 * a list. Every test first asserts that the shared start fixture came up with "Y". Most tests
 * register a fresh patient whose name carries the clock ticks, and add two fresh lab tests through
 * tests(), so each run works on rows of its own. The helpers patient, test and result replay a
 * user's clicks and keys in the order the screen handles them. Bills are found again later by the
 * entry number read off the screen before saving.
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
    /// Lab billing (LabMaster) opened from its menu row: a registered patient's two tests booked
    /// and paid, their results entered and the report made as a PDF; a doctor's test request
    /// taken up from today's request list and closed by the booking; a booking with no test
    /// refused. An external patient's bill saved and its report printed; a Windows report or bill
    /// that fails tells of it; a bill removed; a payment
    /// taken at the cash counter under a typed receipt number; a test group of two tests made on
    /// Lab Tests and billed.
    /// </summary>
    [Collection("Start")]
    public class LabMasterTests
    {
        /// <summary>
        /// Given by xUnit from the "Start" collection; every class in that collection gets the same
        /// fixture instance.
        /// </summary>
        StartFixture start;

        /// <summary>
        /// xUnit calls this with the collection's fixture; the tests only read startResult from it.
        /// </summary>
        public LabMasterTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Two lab tests with their OP and IP fees; returns their codes, of five characters, since
        /// the code box finds a test by the first five characters of what is typed.
        /// </summary>
        public static string[] tests()
        {
            // Ticks / 10000 is whole milliseconds; % 10000 keeps the last four digits, padded to
            // four. For example, 63845123456789 ms gives "6789", so the codes become "H6789" and
            // "R6789".
            string t = (DateTime.Now.Ticks / 10000 % 10000).ToString("0000");
            // The haemoglobin test: OP fee 100, IP fee 120, with its own normal range in each of
            // the four normal-value columns. Unit and sample ids are 0, and @p0 and @p1 take the
            // code and the name in order.
            scalar("insert into labTests(testCode,unitId,testName,ipFee,opFee,normalValue,normalValueC,normalValueF,normalValueM,sampleId) values(@p0,0,@p1,120,100,'12-16','11-14','12-15','13-17',0)", "H" + t, "HAEMOGLOBIN " + t);
            // The sugar test: OP fee 80, IP fee 90. Together with the first test's OP fee of 100,
            // this makes the 180.00 that the booking test expects.
            scalar("insert into labTests(testCode,unitId,testName,ipFee,opFee,normalValue,normalValueC,normalValueF,normalValueM,sampleId) values(@p0,0,@p1,90,80,'70-140','70-140','70-140','70-140',0)", "R" + t, "BLOOD SUGAR " + t);
            // codes[0] is always the haemoglobin test and codes[1] the sugar test; the tests rely
            // on this order.
            return new[] { "H" + t, "R" + t };
        }

        /// <summary>The patient's number typed and searched, as the screen's search button does.</summary>
        static void patient(Form f, string no)
        {
            get<TextBox>(f, "txtPatientNo").Text = no;
            // The search handler is called directly, with the button as sender, once the number is
            // in the box.
            call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
        }

        /// <summary>A test code typed into row r and Enter pressed.</summary>
        static void test(Form f, int r, string code)
        {
            DataGridView g1 = get<DataGridView>(f, "g1");
            // The cell is made current and clicked before the code is typed, the order in which a
            // user reaches the code box.
            g1.CurrentCell = g1.Rows[r].Cells[1];
            call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(1, r));
            TextBox txtTc = get<TextBox>(f, "txtTc");
            txtTc.Text = code;
            // Keys.A stands for any ordinary key-up. The Enter that books the test comes next, as
            // a KeyPress carrying '\r'.
            call(f, "txtTc_KeyUp", txtTc, new KeyEventArgs(Keys.A));
            call(f, "txtTc_KeyPress", txtTc, new KeyPressEventArgs('\r'));
        }

        /// <summary>A result typed into row r's result box.</summary>
        static void result(Form f, int r, string value)
        {
            DataGridView g1 = get<DataGridView>(f, "g1");
            // Column 5 of row r is the result cell, which opens txtRs.
            g1.CurrentCell = g1.Rows[r].Cells[5];
            call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(5, r));
            TextBox txtRs = get<TextBox>(f, "txtRs");
            txtRs.Text = value;
            // The result box has no handler of its own in this call: txtTc_KeyUp receives it, with
            // txtRs as sender, and no Enter follows.
            call(f, "txtTc_KeyUp", txtRs, new KeyEventArgs(Keys.A));
        }

        /// <summary>
        /// Books and pays two tests, enters their results, makes the PDF report, and finds the bill
        /// on the lab register.
        /// </summary>
        [Fact]
        public void TwoTestsAreBookedPaidGivenResultsAndReportedAsPdf()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("RAMA " + DateTime.Now.Ticks, boxes);
            string[] codes = tests();
            withScreen("Lab Billing;LabMaster;40;Internal", boxes, f =>
            {
                patient(f, no);
                test(f, 0, codes[0]);
                test(f, 1, codes[1]);
                // 100 + 80, the two OP fees, gives 180.00. The IP fees would give 210.
                Assert.Equal("180.00", get<TextBox>(f, "txtAmount").Text);
                get<TextBox>(f, "txtPaid").Text = "180.00";
                // Read before Add, because it is the only handle on the saved bill later.
                string entryNo = get<TextBox>(f, "txtEntryNo").Text;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                // One labSub row per booked test, found through the master row of this entry
                // number.
                Assert.Equal("2", scalar("select count(*) from labSub s join labMaster m on s.labId=m.labId where m.entryNo=@p0", entryNo));
                // The fee goes to demandRegister with typeId 3 and refId set to the lab id. The
                // payments against it in collectionRegister must add up to 180.
                Assert.Equal("180", scalar("select sum(c.amount) from collectionRegister c join demandRegister d on c.drId=d.drId join labMaster m on d.refId=m.labId and d.typeId=3 where m.entryNo=@p0", entryNo));

                // The number is typed again so the bill can be reopened, because the search loads
                // the saved bill back into the grid.
                get<TextBox>(f, "txtEntryNo").Text = entryNo;
                call(f, "btnSearchBill_Click", get<Button>(f, "btnSearchBill"));
                result(f, 0, "13.5");
                result(f, 1, "110");
                // The edit button is served by btnAdd_Click as well; the sender tells the handler
                // that this is an edit.
                call(f, "btnAdd_Click", get<Button>(f, "btnEdit"));
                Assert.Equal("13.5", scalar("select result from labSub s join labMaster m on s.labId=m.labId join labTests t on s.labTestId=t.labTestId where m.entryNo=@p0 and t.testCode=@p1", entryNo, codes[0]));

                get<TextBox>(f, "txtEntryNo").Text = entryNo;
                call(f, "btnSearchBill_Click", get<Button>(f, "btnSearchBill"));
                // One second is taken off, so a file time that is stored less precisely than the
                // clock still counts as written by this print.
                DateTime before = DateTime.Now.AddSeconds(-1);
                call(f, "btnPrintReportPdf_Click", get<Button>(f, "btnPdfPrintReport"));
                // The report is written to the printingMedia folder from app settings, as
                // "LabResult_" + entry number + ".pdf".
                string pdf = System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "LabResult_" + entryNo + ".pdf";
                Assert.True(File.GetLastWriteTime(pdf) >= before);
            });
            withScreen("Lab Register;LabSearches;40;menu;0", boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearch_Click", get<Button>(f, "btnSearch"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                // Row 1 follows the single bill row. It is the totals row, with its label in
                // column 2 and the sum, 180.00, in column 10.
                Assert.Equal("T O T A L", g1.Rows[1].Cells[2].Value.ToString());
                Assert.Equal("180.00", g1.Rows[1].Cells[10].Value.ToString());
            });
            // "rror" matches both "Error" and "error" in any box title or text.
            Assert.Empty(boxes.FindAll(b => b.Contains("rror")));
        }

        /// <summary>
        /// Bills a walk-in patient through the screen's External mode and prints the report.
        /// </summary>
        [Fact]
        public void AnExternalPatientsBillIsSavedAndItsReportPrinted()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string[] codes = tests();
            string name = "WALKIN " + codes[0];
            withScreen("Lab Billing External;LabMaster;40;External", boxes, f =>
            {
                // In External mode the name box is typed into, not filled by a search, and the
                // patient number starts with "OP".
                Assert.False(get<TextBox>(f, "txtPatient").ReadOnly);
                Assert.StartsWith("OP", get<TextBox>(f, "txtPatientNo").Text);
                get<TextBox>(f, "txtPatient").Text = name;
                get<TextBox>(f, "txtSex").Text = "F";
                test(f, 0, codes[0]);
                get<TextBox>(f, "txtPaid").Text = "100.00";
                string entryNo = get<TextBox>(f, "txtEntryNo").Text;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                // Name, patient type and amount are joined with "|". One test at its OP fee of 100
                // gives "|E|100".
                Assert.Equal(name + "|E|100", scalar("select p.patient+'|'+m.patientType+'|'+convert(varchar,m.amount) from labMaster m join patients p on m.patientId=p.patientId where m.entryNo=@p0", entryNo));

                get<TextBox>(f, "txtEntryNo").Text = entryNo;
                call(f, "btnSearchBill_Click", get<Button>(f, "btnSearchBill"));
                DateTime before = DateTime.Now.AddSeconds(-1);
                call(f, "btnPrintReportPdf_Click", get<Button>(f, "btnPdfPrintReport"));
                Assert.True(File.GetLastWriteTime(System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "LabResult_" + entryNo + ".pdf") >= before);
            });
            // Besides error boxes, any box that speaks of something missing fails the test.
            Assert.Empty(boxes.FindAll(b => b.Contains("rror") || b.Contains("Missing")));
        }

        /// <summary>A bill's Windows report and bill printed while a setting is missing each tell of the error.</summary>
        [Fact]
        public void AWindowsReportThatFailsTellsOfIt()
        {
            // With showDoctorInPrint removed from registryTable, both print documents are expected
            // to show an error box.
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("HEMA " + DateTime.Now.Ticks, boxes);
            string[] codes = tests();
            withScreen("Lab Billing;LabMaster;40;Internal", boxes, f =>
            {
                patient(f, no);
                test(f, 0, codes[0]);
                get<TextBox>(f, "txtPaid").Text = "100.00";
                string entryNo = get<TextBox>(f, "txtEntryNo").Text;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                get<TextBox>(f, "txtEntryNo").Text = entryNo;
                call(f, "btnSearchBill_Click", get<Button>(f, "btnSearchBill"));
                // The value is kept so the finally block can put the row back for the other tests.
                string showDoctor = scalar("select entryValue from registryTable where fentry='showDoctorInPrint'");
                scalar("delete from registryTable where fentry='showDoctorInPrint'");
                try
                {
                    // Cleared so that only boxes raised by the two prints are counted.
                    boxes.Clear();
                    foreach (string document in new[] { "winReport", "winPrintBill" })
                    {
                        System.Drawing.Printing.PrintDocument page = get<System.Drawing.Printing.PrintDocument>(f, document);
                        // PreviewPrintController draws the pages in memory, so Print runs the
                        // document's page handlers without a printer.
                        page.PrintController = new System.Drawing.Printing.PreviewPrintController();
                        page.Print();
                    }
                }
                finally
                {
                    scalar("insert into registryTable(fentry,entryValue) values('showDoctorInPrint',@p0)", showDoctor);
                }
                // Exactly two boxes with "Object reference" in them, one from each of the two
                // documents.
                Assert.Equal(2, boxes.Count(b => b.Contains("Object reference")));
            });
        }

        /// <summary>A paid bill removed: its lines, its fee and the payment go with it.</summary>
        [Fact]
        public void ABillIsRemovedWithItsFeeAndPayment()
        {
            // Removes a paid bill and checks that the master row, its lines and the paid fee are
            // all gone.
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("SUMA " + DateTime.Now.Ticks, boxes);
            string[] codes = tests();
            withScreen("Lab Billing;LabMaster;40;Internal", boxes, f =>
            {
                patient(f, no);
                test(f, 0, codes[0]);
                get<TextBox>(f, "txtPaid").Text = "100.00";
                string entryNo = get<TextBox>(f, "txtEntryNo").Text;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                // Taken before the removal, because once the bill is gone the entry number no
                // longer leads to it.
                string labId = scalar("select labId from labMaster where entryNo=@p0", entryNo);
                get<TextBox>(f, "txtEntryNo").Text = entryNo;
                call(f, "btnSearchBill_Click", get<Button>(f, "btnSearchBill"));
                call(f, "btnRemove_Click", get<Button>(f, "btnRemove"));
                // Three counts joined with "|": master rows, line rows, and paid fee rows of
                // typeId 3 for this lab id. "0|0|0" means none is left.
                Assert.Equal("0|0|0", scalar("select convert(varchar,(select count(*) from labMaster where labId=@p0))+'|'+convert(varchar,(select count(*) from labSub where labId=@p0))+'|'+convert(varchar,(select count(*) from demandRegister d join collectionRegister c on c.drId=d.drId where d.typeId=3 and d.refId=@p0))", labId));
            });
            Assert.Contains("OK...", boxes);
        }

        /// <summary>A payment taken at the cash counter under a receipt number the user types.</summary>
        [Fact]
        public void APaymentIsTakenAtTheCashCounterUnderATypedReceiptNo()
        {
            // Takes a payment at the cash counter, whose controls end in "8", under a receipt
            // number typed by hand.
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("TINA " + DateTime.Now.Ticks, boxes);
            // The last six digits of the ticks, at most, so the receipt is "TR" plus up to six
            // digits and changes from run to run.
            string receipt = "TR" + (DateTime.Now.Ticks % 1000000);
            withScreen("Lab Billing;LabMaster;40;Internal", boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo8").Text = no;
                call(f, "btnSearchPtNo8_Click", get<Button>(f, "btnSearchPtNo8"));
                // With automatic numbering off, the typed receipt number is used.
                get<CheckBox>(f, "chkAuto8").Checked = false;
                get<TextBox>(f, "txtEntryNo8").Text = receipt;
                get<TextBox>(f, "txtPayment8").Text = "75.00";
                call(f, "btnAdd8_Click", get<Button>(f, "btnAdd8"));
            });
            Assert.Contains("OK..", boxes);
            Assert.DoesNotContain(boxes, b => b.Contains("Object reference"));
            // The payment is stored with particulars "Paid#:" + receipt, and its amount must read
            // 75.
            Assert.Equal("75", scalar("select c.amount from collectionRegister c join patients p on c.patientId=p.patientId where p.patientNo=@p0 and c.particulars=@p1", no, "Paid#:" + receipt));
        }

        /// <summary>
        /// A group of two tests made on Lab Tests (a repeated test refused) is listed by Lab
        /// Billing and billed as one item at its OP fee.
        /// </summary>
        [Fact]
        public void ATestGroupOfTwoTestsIsMadeAndBilled()
        {
            // Makes a two-test group on the Lab Tests screen, then bills the group on the billing
            // screen.
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("VEENA " + DateTime.Now.Ticks, boxes);
            string[] codes = tests();
            string group = "LIPID PROFILE " + codes[0];
            withScreen("Lab Tests;LabTestManagement;40;menu", boxes, f =>
            {
                get<TextBox>(f, "txtTestGroup").Text = group;
                get<TextBox>(f, "txtGroupOpFee").Text = "350";
                get<TextBox>(f, "txtGroupIpFee").Text = "400";
                // The group is saved first; the tests are then added to it through btnAddToGroup.
                call(f, "btnSaveGroup_Click", get<Button>(f, "btnSaveGroup"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                // codes[0] comes a third time so that the repeated test is refused, leaving two
                // rows in g3.
                foreach (string code in new[] { codes[0], codes[1], codes[0] })
                {
                    // Finds the grid row whose column 1 holds the code. First throws if the code
                    // is not listed.
                    int r = g1.Rows.Cast<DataGridViewRow>().First(x => x.Cells[1].Value.ToString() == code).Index;
                    call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(1, r));
                    call(f, "btnAddToGroup_Click", get<Button>(f, "btnAddToGroup"));
                }
                Assert.Equal(2, get<DataGridView>(f, "g3").Rows.Count);
            });
            // The refusal names the repeated code.
            Assert.Contains("The test " + codes[0] + " is in the group already", boxes);
            withScreen("Lab Billing;LabMaster;40;Internal", boxes, f =>
            {
                patient(f, no);
                ComboBox cmbTestGroup = get<ComboBox>(f, "cmbTestGroup");
                Assert.Contains(group, cmbTestGroup.Items.Cast<object>().Select(i => i.ToString()));
                cmbTestGroup.Text = group;
                // The handler is called directly after the text is set, since setting Text here
                // raises no event.
                call(f, "cmbTestGroup_SelectedIndexChanged", cmbTestGroup);
                DataGridView g1 = get<DataGridView>(f, "g1");
                // The group fills g1 with its tests in the order they were added.
                Assert.Equal(codes[0] + "|" + codes[1], g1.Rows[0].Cells[1].Value + "|" + g1.Rows[1].Cells[1].Value);
                // The group is billed at its own OP fee of 350, not at the sum of its tests' fees,
                // 180.
                Assert.Equal("350.00", get<TextBox>(f, "txtAmount").Text);
                string entryNo = get<TextBox>(f, "txtEntryNo").Text;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                // Group name, number of lines and fee amount joined with "|": the bill keeps the
                // group id, two lines, and a fee of 350.
                Assert.Equal(group + "|2|350", scalar("select g.testGroup+'|'+convert(varchar,(select count(*) from labSub s where s.labId=m.labId))+'|'+convert(varchar,d.amount) from labMaster m join labTestGroupMaster g on m.tgId=g.tgId join demandRegister d on d.refId=m.labId and d.typeId=3 where m.entryNo=@p0", entryNo));
            });
        }

        /// <summary>
        /// Saving with no test in the cart gives a box and writes no bill.
        /// </summary>
        [Fact]
        public void ABookingWithNoTestIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("GITA " + DateTime.Now.Ticks, boxes);
            withScreen("Lab Billing;LabMaster;40;Internal", boxes, f =>
            {
                patient(f, no);
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
            });
            Assert.Contains("No item in the Lab Cart..", boxes);
            // No labMaster row may exist for this patient.
            Assert.Equal("0", scalar("select count(*) from labMaster m join patients p on m.patientId=p.patientId where p.patientNo=@p0", no));
        }

        [Fact]
        public void ADoctorsRequestIsTakenUpFromTheRequestListAndClosed()
        {
            // A doctor's request for the haemoglobin test, dated on the program's system date, is
            // taken from the request grid, billed, and closed.
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("RENU " + DateTime.Now.Ticks, boxes);
            string[] codes = tests();
            string doctor = "DR JOHN " + codes[0];
            // The DOCTOR designation is added only when it is absent, so repeated runs do not add
            // it twice.
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                scalar("insert into designations(designation,acronym) values('DOCTOR','DR')");
            // The doctor's employeeNo is codes[0], which makes this employee row as fresh as the
            // test codes.
            scalar("insert into employees(employee,employeeNo,designationId) select @p0,@p1,designationId from designations where designation='DOCTOR'", doctor, codes[0]);
            // request1 is "HAEMOGLOBIN " + the code without its letter. For "H6789" that is
            // "HAEMOGLOBIN 6789", the name that tests() gave the test. @p2 fills both fdate and
            // proposedDate.
            scalar("insert into serviceRequest(patientId,doctorId,fdate,remarks,request1,request2,typeId,emergenci,extraId,proposedDate) select p.patientId,e.employeeId,@p2,'FASTING','HAEMOGLOBIN ' + @p3,'NA',1,'N',0,@p2 from patients p,employees e where p.patientNo=@p0 and e.employee=@p1",
                no, doctor, CModule.systemDate.Date, codes[0].Substring(1));
            withScreen("Lab Billing;LabMaster;40;Internal", boxes, f =>
            {
                DataGridView g2 = get<DataGridView>(f, "g2");
                int row = -1;
                // The grid's last row is left out. The last row holding this patient's number in
                // column 3 is taken. If none holds it, row stays -1 and the next line throws.
                for (int i = 0; i < g2.RowCount - 1; i++)
                    if (g2.Rows[i].Cells[3].Value.ToString() == no) row = i;
                // Column 5 marks the request as a single test.
                Assert.Equal("#Single Test#", g2.Rows[row].Cells[5].Value.ToString());
                g2.CurrentCell = g2.Rows[row].Cells[1];
                call(f, "g2_CellClick", g2, new DataGridViewCellEventArgs(1, row));
                // Clicking the request puts the requested test's code in g1's first row.
                Assert.Equal(codes[0], get<DataGridView>(f, "g1").Rows[0].Cells[1].Value.ToString());
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
            });
            Assert.Equal("1", scalar("select count(*) from labSub s join labMaster m on s.labId=m.labId join patients p on m.patientId=p.patientId where p.patientNo=@p0", no));
            // Saving the booking sets the request's closed column to "Y".
            Assert.Equal("Y", scalar("select closed from serviceRequest sr join patients p on sr.patientId=p.patientId where p.patientNo=@p0", no));
        }

        /// <summary>A bill of two tests opened, then a bill of one test: only its own test is listed.</summary>
        [Fact]
        public void ABillOpenedAfterALongerOneListsOnlyItsOwnTests()
        {
            // A two-test bill is opened, then a one-test bill; the second must not keep the first
            // bill's second row.
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("LEENA " + DateTime.Now.Ticks, boxes);
            string[] codes = tests();
            withScreen("Lab Billing;LabMaster;40;Internal", boxes, f =>
            {
                string[] bills = new string[2];
                for (int b = 0; b < 2; b++)
                {
                    patient(f, no);
                    test(f, 0, codes[0]);
                    // Only the first pass adds the second test, so the first bill has two tests
                    // and the second bill has one.
                    if (b == 0) test(f, 1, codes[1]);
                    // Each bill is paid exactly its amount.
                    get<TextBox>(f, "txtPaid").Text = get<TextBox>(f, "txtAmount").Text;
                    bills[b] = get<TextBox>(f, "txtEntryNo").Text;
                    call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                }
                foreach (string bill in bills)
                {
                    get<TextBox>(f, "txtEntryNo").Text = bill;
                    call(f, "btnSearchBill_Click", get<Button>(f, "btnSearchBill"));
                }
                DataGridView g1 = get<DataGridView>(f, "g1");
                // Row 1 is expected to hold no value in column 1, so the joined text ends with the
                // "|" alone.
                Assert.Equal(codes[0] + "|", g1.Rows[0].Cells[1].Value + "|" + g1.Rows[1].Cells[1].Value);
                // 100.00 is the one test's OP fee, not the two-test total of 180.00.
                Assert.Equal("100.00", get<TextBox>(f, "txtAmount").Text);
            });
        }

        /// <summary>A receipt number typed again at the cash counter is refused as a duplicate.</summary>
        [Fact]
        public void AReceiptNoTypedAgainIsRefusedAsADuplicate()
        {
            // The same typed receipt number is used for two payments in a row.
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("MEERA " + DateTime.Now.Ticks, boxes);
            string receipt = "TD" + (DateTime.Now.Ticks % 1000000);
            withScreen("Lab Billing;LabMaster;40;Internal", boxes, f =>
            {
                // Each pass searches the patient again and fills the cash counter from scratch, as
                // a second payment would.
                for (int i = 0; i < 2; i++)
                {
                    get<TextBox>(f, "txtPatientNo8").Text = no;
                    call(f, "btnSearchPtNo8_Click", get<Button>(f, "btnSearchPtNo8"));
                    get<CheckBox>(f, "chkAuto8").Checked = false;
                    get<TextBox>(f, "txtEntryNo8").Text = receipt;
                    get<TextBox>(f, "txtPayment8").Text = "75.00";
                    call(f, "btnAdd8_Click", get<Button>(f, "btnAdd8"));
                }
            });
            // The second save is refused with a box that starts with "Duplicate Ref#:" and the
            // receipt number.
            Assert.Contains(boxes, b => b.StartsWith("Duplicate Ref#:" + receipt));
            // Only the first payment is stored under "Paid#:" + receipt.
            Assert.Equal("1", scalar("select count(*) from collectionRegister c join patients p on c.patientId=p.patientId where p.patientNo=@p0 and c.particulars=@p1", no, "Paid#:" + receipt));
        }
    }
}
