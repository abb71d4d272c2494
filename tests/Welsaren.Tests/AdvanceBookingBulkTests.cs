/*
 * Opens the OP bulk booking screen through its menubar row, fills it the way a user would, then
 * checks both what the screen shows and what it wrote to the database. The seed rows are new on
 * each call and carry a time tag, so each test finds only its own rows. One test follows the full
 * path: search for the doctor, enter three patients, add them, then print the slip and the list.
 * The other adds with the cart empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// OP bulk booking (AdvanceBookingBulk), opened from its menu row: three patients booked with a
    /// doctor whose consultation fee is 200 get tokens 1 to 3 and a fee of 200 each, and the slip
    /// (whole, with sex and age) and the list print; a booking with no patient is refused.
    /// </summary>
    [Collection("Start")]
    public class AdvanceBookingBulkTests
    {
        /// <summary>
        /// The fixture shared by the "Start" collection; each test first checks that its
        /// startResult is "Y".
        /// </summary>
        StartFixture start;

        public AdvanceBookingBulkTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A doctor of a new department with a fee of 200, and three patients; names end with the tag.</summary>
        static string seed()
        {
            // Milliseconds since DateTime's epoch, kept to their last seven digits; if that count
            // ends in 81234567, t is "1234567".
            string t = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            // The employee insert below takes its designationId from this row, so the row is added
            // only if it is missing.
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p1,0,1,designationId from designations where designation='DOCTOR'", "DR " + t, "B" + t);
            value("insert into categories(category) values(@p0)", "CARDIO " + t);
            // The doctor's @p2 date is the day before CModule.systemDate. The fee of 200 is what
            // lblConsultingFee must show and what each demandRegister row must hold.
            value("insert into doctors(doctorId,categoryId,consultationFee,reconsultationFee,validDays,validVisits,reValidDays,reValidVisits,visitFee,Wef,opDays) select e.employeeId,c.categoryId,200,100,0,0,0,0,0,@p2,'ALL DAYS' from employees e,categories c where e.employee=@p0 and c.category=@p1",
                "DR " + t, "CARDIO " + t, CModule.systemDate.Date.AddDays(-1));
            // Patient numbers are "K" + i + tag, e.g. K11234567. The LIKE 'K_' + tag at the end of
            // the booking test matches exactly these three.
            for (int i = 1; i <= 3; i++)
                value("insert into patients(patientNo,patient,sex,dob,statusId,regDate,patientType,mobileNo) values(@p0,@p1,'M',@p2,1,@p2,'O','9900000000')", "K" + i + t, "PATIENT " + i + " " + t, CModule.systemDate.Date.AddYears(-30));
            return t;
        }

        static void doctor(Form f, string t)
        {
            get<ComboBox>(f, "cmbCategory").SelectedItem = "CARDIO " + t;
            ComboBox doctors = get<ComboBox>(f, "cmbDoctor");
            doctors.SelectedItem = doctors.Items.Cast<object>().First(i => i.ToString() == "DR " + t);
            Button search = get<Button>(f, "btnSearch");
            // After the handler is called, the message loop is pumped for up to 20 s until
            // btnSearch is enabled again.
            call(f, "btnSearch_Click", search);
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!search.Enabled && DateTime.Now < until) Application.DoEvents();
        }

        static void click(Form f, int row)
        {
            DataGridView g1 = get<DataGridView>(f, "g1");
            // Setting CurrentCell does not raise CellClick, so the handler is also called by hand
            // on column 1 of the row.
            g1.CurrentCell = g1.Rows[row].Cells[1];
            call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(1, row));
        }

        [Fact]
        public void ThreePatientsAreBookedWithTheDoctorsFee()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(scalar("select formName from menubar where formName like '%;AdvanceBookingBulk;%'"), boxes, f =>
            {
                doctor(f, t);
                Assert.Equal("200.00", get<Label>(f, "lblConsultingFee").Text);
                for (int i = 0; i < 3; i++)
                {
                    click(f, i);
                    get<TextBox>(f, "txtMrNo").Text = "K" + (i + 1) + t;
                    // A '\r' key press is the Enter that loads the patient typed into txtMrNo.
                    invoke(f, "txtPatientNo_KeyPress", get<TextBox>(f, "txtMrNo"), new KeyPressEventArgs('\r'));
                }
                DataGridView g1 = get<DataGridView>(f, "g1");
                Assert.Equal("PATIENT 3 " + t + ", CF", g1.Rows[2].Cells[3].Value.ToString());
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                // boxes collects the message texts the screen shows while withScreen runs.
                Assert.Contains("OK, 3 Patient[s] Added to OP/Reference List..[Total: 3]", boxes);

                // the slip goes to the billing printer (the PDF printer of .ci/run) and the list to OPlist.pdf
                string printed = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/PDF";
                // One second of slack so that a file written just as the test started still
                // counts.
                DateTime before = DateTime.Now.AddSeconds(-1);
                Func<bool> slipPrinted = () => System.IO.Directory.Exists(printed) && System.IO.Directory.GetFiles(printed).Any(p => System.IO.File.GetLastWriteTime(p) >= before);
                click(f, 2);
                get<CheckBox>(f, "chkPrintPreview").Checked = true;
                call(f, "btnWinPrintBill2_Click", get<Button>(f, "btnWinPrintBill2"));
                DateTime until = DateTime.Now.AddSeconds(20);
                while (!slipPrinted() && DateTime.Now < until) System.Threading.Thread.Sleep(200);
                Assert.True(slipPrinted());
                // the slip prints whole: the age box (sex, age) and the token line below it
                System.Threading.Thread.Sleep(1000);
                // The newest file in the folder is taken to be the slip.
                string slip = System.IO.Directory.GetFiles(printed).OrderBy(p => System.IO.File.GetLastWriteTime(p)).Last();
                // With "-" as its output, pdftotext writes the text to standard output, where it
                // is read.
                System.Diagnostics.Process text = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + slip + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                string words = text.StandardOutput.ReadToEnd();
                Assert.Contains("Male", words);
                Assert.Contains("Token No", words);
                string list = System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "OPlist.pdf";
                // The list is deleted first, so the Exists check proves that this click wrote it.
                System.IO.File.Delete(list);
                call(f, "btnPrintPdf_Click", get<Button>(f, "btnPrintPdf"));
                Assert.True(System.IO.File.Exists(list));
            });
            // Tokens 1, 2 and 3 give a minimum of 1, an average of 2 and a maximum of 3.
            Assert.Equal("1,2,3", scalar("select convert(varchar,min(tr.tockenNo)) + ',' + convert(varchar,avg(tr.tockenNo)) + ',' + convert(varchar,max(tr.tockenNo)) from tockenRegister tr join employees e on tr.doctorId=e.employeeId where e.employee=@p0", "DR " + t));
            // Three rows of typeId 2 at 200 each add up to 600.
            Assert.Equal("600", scalar("select sum(dr.Amount) from demandRegister dr join patients p on dr.patientId=p.patientId where p.patientNo like 'K_' + @p0 and dr.typeId=2", t));
        }

        [Fact]
        public void ABookingWithNoPatientIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(scalar("select formName from menubar where formName like '%;AdvanceBookingBulk;%'"), boxes, f =>
            {
                doctor(f, t);
                // btnAdd is clicked with no patient in the grid.
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
            });
            Assert.Contains("No Item in the OP/Reference Cart..", boxes);
            // The refusal must leave no token for this doctor.
            Assert.Equal("0", scalar("select count(*) from tockenRegister tr join employees e on tr.doctorId=e.employeeId where e.employee=@p0", "DR " + t));
        }
    }
}
