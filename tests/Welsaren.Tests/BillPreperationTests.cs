/*
 * Drives the patient bills and payments screen over an in-patient admitted by admitted. Charges
 * are entered on one page and payments on another, and their effects are checked in
 * demandRegister, collectionRegister and the printed files. The tests that take a payment run
 * inside thisYear. thisYear sets the shared financial year start to the one containing the system
 * date, and sets it back afterwards even when the test fails. Each admitted patient gets its own
 * number from the clock, so the tests' patients, wards and rooms do not collide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Patient bills and payments (BillPreperation) opened from its In Patient row: a room
    /// patient's charge entered, a receipt taken against it, the receipt printed as DOS text and
    /// the charges report as PDF; a payment of nothing refused.
    /// </summary>
    [Collection("Start")]
    public class BillPreperationTests
    {
        /// <summary>
        /// The screen's menu row that withScreen opens in every test.
        /// </summary>
        const string row = "Patient Bills and Payments;BillPreperation;47;menu";
        StartFixture start;

        public BillPreperationTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A patient admitted yesterday to bed 1 of a ward room of rent 400; returns the patient#.</summary>
        static string admitted()
        {
            // Milliseconds from the clock, modulo 10,000,000, giving up to seven digits; names
            // repeat only after about 2.8 hours.
            string t = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            DateTime today = CModule.systemDate.Date;
            // The patient is 30 years old and registered the day before the system date.
            value("insert into patients(patientNo,patient,sex,dob,statusId,regDate,mobileNo) values(@p0,@p1,'F',@p2,1,@p3,'9800000001')", "BP" + t, "BP NAME " + t, today.AddYears(-30), today.AddDays(-1));
            value("insert into itemsGroup(itemGroup,igCode) values(@p0,@p0)", "BPWARD " + t);
            // The room category uses the new group's id as its own id, with a rent of 400.
            value("insert into roomcategories(categoryId,category,rent,treatment) select igId,itemGroup,400,'Y' from itemsGroup where itemGroup=@p0", "BPWARD " + t);
            value("insert into rooms(roomNo,blockId,categoryId) select @p0,0,categoryId from roomcategories where category=@p1", "R" + t, "BPWARD " + t);
            // Bed 1 is marked occupied; the payment page later shows it as Bed:1.
            value("insert into beds(roomId,bedNo,vacant) select roomId,'1','N' from rooms where roomNo=@p0", "R" + t);
            // The ip id is the highest existing id plus 1, or 1 on an empty table; the ip number
            // is the patient number.
            value("insert into ipRegister(ipId,patientId,ipNo,admittedDate,admittedTime,balance,statusId) select (select isnull(max(ipId),0)+1 from ipRegister),patientId,patientNo,@p1,'10',0,15 from patients where patientNo=@p0", "BP" + t, today.AddDays(-1));
            // Links the bed to the admission from the previous day, which makes the patient a room
            // patient.
            value("insert into bedRegister(bedId,ipId,Vacated,fromDate,fromtime) select d.bedId,ir.ipId,'N',@p2,10 from beds d join rooms r on d.roomId=r.roomId,ipRegister ir where r.roomNo=@p0 and ir.ipNo=@p1", "R" + t, "BP" + t, today.AddDays(-1));
            return "BP" + t;
        }

        /// <summary>
        /// Runs the job with the firm's financial year today's, so that the bill date (which the
        /// screen keeps within the year) is today, as the receipt requires.
        /// </summary>
        static void thisYear(Action job)
        {
            DateTime finYear = CModule.beginFinYear;
            // The year starts on the first of April: a system date from April to December gives
            // that calendar year, and one from January to March gives the year before.
            CModule.beginFinYear = new DateTime(CModule.systemDate.Month > 3 ? CModule.systemDate.Year : CModule.systemDate.Year - 1, 4, 1);
            // The previous start is restored in finally because beginFinYear is static and read by
            // the other tests.
            try { job(); }
            finally { CModule.beginFinYear = finYear; }
        }

        [Fact]
        public void ARoomPatientsChargeIsPaidAndTheReceiptPrinted()
        {
            Assert.Equal("Y", start.startResult);
            string no = admitted();
            List<string> boxes = new List<string>();
            // The printing media setting is used as the folder prefix for both the DOS text
            // receipt and the PDF.
            string media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
            thisYear(() => withScreen(row, boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo1").Text = no;
                call(f, "btnSearchPatientNo1_Click", get<Button>(f, "btnSearchPatientNo1"));
                get<TextBox>(f, "txtParticulars").Text = "DRESSING";
                get<TextBox>(f, "txtAmount1").Text = "250";
                get<TextBox>(f, "txtDiscount1").Text = "0";
                get<TextBox>(f, "txtInsurance").Text = "0";
                // The charge of 250, with no discount or insurance, is saved on the charges page;
                // its grid g2 then lists it first.
                call(f, "btnAdd1_Click", get<Button>(f, "btnAdd1"));
                Assert.Contains("OK..", boxes);
                Assert.Equal("DRESSING", get<DataGridView>(f, "g2").Rows[0].Cells[2].Value.ToString());

                // The payment page has its own patient number box and search, separate from the
                // charges page.
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                Assert.Contains("Bed:1", get<TextBox>(f, "txtRoomDetails").Text);
                Assert.Equal("DRESSING", get<DataGridView>(f, "g1").Rows[0].Cells[2].Value.ToString());
                get<TextBox>(f, "txtPayment").Text = "250";
                get<TextBox>(f, "txtDiscount").Text = "0";
                // The leave handler is called with the payment box as sender to work out the
                // balance: 250 due minus 250 paid leaves 0.00.
                call(f, "txtDiscount_Leave", get<TextBox>(f, "txtPayment"));
                Assert.Equal("0.00", get<Label>(f, "lblBalance").Text);
                // The receipt number is read before saving, because the database check and the
                // printed receipt both need it.
                string entryNo = get<TextBox>(f, "txtEntryNo").Text.Trim();
                // With printing ticked, saving writes the receipt as text to printOutDoc.prn under
                // the media folder.
                get<CheckBox>(f, "chkPrint").Checked = true;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                Assert.Equal("250", scalar("select sum(c.amount) from collectionRegister c join patients p on c.patientId=p.patientId where p.patientNo=@p0 and c.entryNo=@p1", no, entryNo));
                string receipt = File.ReadAllText(media + "printOutDoc.prn");
                Assert.Contains("Bill No:" + entryNo, receipt);
                Assert.Contains("Balance:" + DbModule.gCurrency + " 0.00/-", receipt);

                get<CheckBox>(f, "chkPrintCharges").Checked = true;
                get<CheckBox>(f, "chkPrintRemittances").Checked = true;
                call(f, "btnPritReportPdf_Click", get<Button>(f, "btnPritPdfReport"));
                // A complete PDF file ends with the %%EOF marker, so this shows the report was
                // fully written.
                Assert.EndsWith("%%EOF", File.ReadAllText(media + "PaymentReport.pdf").TrimEnd());
            }));
        }

        /// <summary>A payment saved and then removed by its receipt number, both prompts answered Yes, keeps its row with amount 0.</summary>
        [Fact]
        public void APaymentIsRemovedByItsReceiptNo()
        {
            Assert.Equal("Y", start.startResult);
            string no = admitted();
            List<string> boxes = new List<string>();
            // A sum over no rows would be NULL, so a result of 0 shows that the payment row is
            // still there.
            string sum = "select sum(c.amount) from collectionRegister c join patients p on c.patientId=p.patientId where p.patientNo=@p0 and c.entryNo=@p1";
            thisYear(() => withScreen(row, boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                get<TextBox>(f, "txtPayment").Text = "100";
                get<TextBox>(f, "txtDiscount").Text = "0";
                string entryNo = get<TextBox>(f, "txtEntryNo").Text.Trim();
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                Assert.Equal("100", scalar(sum, no, entryNo));
                // The patient is searched again and the saved receipt number entered, so that the
                // removal targets that payment.
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                get<TextBox>(f, "txtEntryNo").Text = entryNo;
                call(f, "btnRemove_Click", get<Button>(f, "btnRemove"));
                Assert.Contains("Remove Payment Entry?", boxes);
                Assert.Equal("0", scalar(sum, no, entryNo));
            }));
        }

        /// <summary>A patient's 101 charges of the year are all listed on the charges page, with their grand total below.</summary>
        [Fact]
        public void ChargesBeyondAHundredAreListedWithTheirTotal()
        {
            Assert.Equal("Y", start.startResult);
            string no = admitted();
            // 101 charges of 10 each, dated today, give a grand total of 1010.
            for (int i = 1; i <= 101; i++)
                value("insert into demandRegister(patientId,typeId,demandDate,amount,discount,cAmount,particulars) select patientId,1,@p1,10,0,0,@p2 from patients where patientNo=@p0", no, DateTime.Today, "CHARGE " + i);
            List<string> boxes = new List<string>();
            withScreen(row, boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo1").Text = no;
                call(f, "btnSearchPatientNo1_Click", get<Button>(f, "btnSearchPatientNo1"));
                DataGridView g2 = get<DataGridView>(f, "g2");
                // Row 100 is the 101st charge, which shows the list does not stop at a hundred
                // rows.
                Assert.Equal("CHARGE 101", g2.Rows[100].Cells[2].Value.ToString());
                // The row right after the last charge is the total row.
                Assert.Equal("GRAND TOTAL|1010.00", g2.Rows[101].Cells[2].Value + "|" + g2.Rows[101].Cells[3].Value);
            });
        }

        /// <summary>Remove on the guest page with no payment chosen, both prompts answered Yes, does not say that one was removed.</summary>
        [Fact]
        public void AGuestRemovalWithNoPaymentChosenDoesNotSayRemoved()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            // Remove is pressed on the guest page without any payment being loaded first.
            withScreen(row, boxes, f => call(f, "btnRemove3_Click", get<Button>(f, "btnRemove3")));
            Assert.DoesNotContain("OK, Removed..", boxes);
        }

        [Fact]
        public void APaymentOfNothingIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            string no = admitted();
            List<string> boxes = new List<string>();
            thisYear(() => withScreen(row, boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                // A payment of 0 must be refused before anything is saved.
                get<TextBox>(f, "txtPayment").Text = "0";
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
            }));
            Assert.Contains("Invalid Patient/Receipt No/Payment Amount..", boxes);
            // No collection row exists for the patient, so the refusal saved nothing.
            Assert.Equal("0", scalar("select count(*) from collectionRegister c join patients p on c.patientId=p.patientId where p.patientNo=@p0", no));
        }
    }
}
