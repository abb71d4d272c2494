/*
 * Tests the revenue evaluation screen, which adds up a doctor's demand amounts per month and shows
 * them as table rows or as bars. The seed helpers insert doctors, patients, tokens, demands and
 * lab rows straight into the database; each returns early if its doctor already exists, so the
 * rows are added once per run of the class. The search helper sets the filters, asks for the table
 * view and returns each row as "month amount". Tests then change the view to bars and read the
 * btnBed button array of the screen. Each test needs the start fixture to report "Y" and, except
 * where a box is expected, no message boxes.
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
    /// The revenue evaluation (PerformanceEvaluation), opened from its menu row: a doctor's lab and
    /// consultation demands of this month are shown as this month's revenue, in the table and as
    /// a bar, and with consultations picked only the consultation fees; a doctor with nothing in
    /// the period shows no row.
    /// </summary>
    [Collection("Start")]
    public class PerformanceEvaluationTests
    {
        /// <summary>
        /// Shared fixture of the "Start" collection.
        /// </summary>
        StartFixture start;
        /// <summary>
        /// One random number from 100 to 998, fixed for the whole class, added to every seeded
        /// name; the seed helpers check for it so their rows are inserted once per run.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();
        /// <summary>
        /// Four doctors: one with a lab test and a consultation, one with nothing, one with large
        /// amounts, and one with a visit in each of 13 months.
        /// </summary>
        static readonly string doctor = "DR ANIL " + run, idle = "DR BINU " + run, big = "DR CHITRA " + run, yearly = "DR DEVI " + run;

        public PerformanceEvaluationTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Two doctors, and for the first a patient's consultation fee of 300 on a token and a
        /// lab test of 200 today, as the booking and lab screens leave them.
        /// </summary>
        static void seed()
        {
            // If the first doctor of this run already exists, the rest was seeded too, so nothing
            // is inserted twice.
            if (scalar("select count(*) from employees where employee=@p0", doctor) != "0") return;
            // The DOCTOR designation is created only when missing; the employee inserts below take
            // its id.
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                scalar("insert into designations(designation,acronym) values('DOCTOR','DR')");
            foreach (string d in new[] { doctor, idle })
                scalar("insert into employees(employee,employeeNo,designationId,firmId) select @p0,@p1,designationId,1 from designations where designation='DOCTOR'", d, "D" + run + d.Length);
            string id = scalar("select employeeId from employees where employee=@p0", doctor);
            scalar("insert into patients(patient,doctorId) values(@p0,@p1)", "RAVI " + run, id);
            // max(patientId) is taken as the patient just inserted.
            string patient = scalar("select max(patientId) from patients");
            scalar("insert into tockenRegister(tockenNo,dutyDate,doctorId,patientId,patientType) values(1,@p0,@p1,@p2,'O')", DateTime.Today, id, patient);
            string token = scalar("select max(tockenId) from tockenRegister");
            // The demand id is worked out by hand as the highest one plus 1; the lab demand takes
            // the next number after it.
            string dr = scalar("select isnull(max(drId),0)+1 from demandRegister");
            // Type 2, refId pointing at the token: the consultation fee of 300.
            scalar("insert into demandRegister(drId,refId,patientId,typeId,demandDate,Amount) values(@p0,@p1,@p2,2,@p3,300)", dr, token, patient, DateTime.Today);
            // Type 3 with refId 0: the lab demand of 200.
            scalar("insert into demandRegister(drId,refId,patientId,typeId,demandDate,Amount) values(@p0,0,@p1,3,@p2,200)", int.Parse(dr) + 1, patient, DateTime.Today);
            // The lab row reuses the lab demand's number as both labId and drId, which ties the
            // 200 to this doctor through doctorId.
            scalar("insert into labMaster(labId,patientId,doctorId,drId) values(@p0,@p1,@p2,@p3)", int.Parse(dr) + 1, patient, id, int.Parse(dr) + 1);
        }

        /// <summary>
        /// A third doctor with a consultation fee of 20000 and a room visit of 5000 today.
        /// </summary>
        static void seedBig()
        {
            // Runs once per run, as seed does; it relies on the DOCTOR designation that seed
            // creates, so seed is always called first.
            if (scalar("select count(*) from employees where employee=@p0", big) != "0") return;
            scalar("insert into employees(employee,employeeNo,designationId,firmId) select @p0,@p1,designationId,1 from designations where designation='DOCTOR'", big, "D" + run + "C");
            string id = scalar("select employeeId from employees where employee=@p0", big);
            scalar("insert into patients(patient,doctorId) values(@p0,@p1)", "MANU " + run, id);
            string patient = scalar("select max(patientId) from patients");
            scalar("insert into tockenRegister(tockenNo,dutyDate,doctorId,patientId,patientType) values(2,@p0,@p1,@p2,'O')", DateTime.Today, id, patient);
            string token = scalar("select max(tockenId) from tockenRegister");
            string dr = scalar("select isnull(max(drId),0)+1 from demandRegister");
            // Type 2 for 20000 on the token, then type 6 for 5000 with refId 0; the tests call
            // these a consultation and a room visit.
            scalar("insert into demandRegister(drId,refId,patientId,typeId,demandDate,Amount) values(@p0,@p1,@p2,2,@p3,20000)", dr, token, patient, DateTime.Today);
            scalar("insert into demandRegister(drId,refId,patientId,typeId,demandDate,Amount) values(@p0,0,@p1,6,@p2,5000)", int.Parse(dr) + 1, patient, DateTime.Today);
        }

        /// <summary>
        /// Sets every filter as a user would, with category cleared and the table view chosen, then
        /// searches. The result is one "month amount" string for each row of g1, leaving out the
        /// new row; with nothing found it is empty.
        /// </summary>
        static List<string> search(Form screen, string name, string service)
        {
            get<ComboBox>(screen, "cmbCategory").Text = "-Select One-";
            get<ComboBox>(screen, "cmbDoctor").Text = name;
            get<ComboBox>(screen, "cmbServices").Text = service;
            get<RadioButton>(screen, "optTable").Checked = true;
            call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
            DataGridView g1 = get<DataGridView>(screen, "g1");
            return g1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Month"].Value + " " + r.Cells["Amount"].Value).ToList();
        }

        /// <summary>
        /// Opens this screen from its menu row; it hides the statically imported
        /// Screens.withScreen, so the tests here call this one.
        /// </summary>
        static void withScreen(List<string> boxes, Action<Form> job) => Screens.withScreen("Performance Evaluation;PerformanceEvaluation;33;menu", boxes, job);

        /// <summary>
        /// The first doctor's month total is 300 + 200 = 500. Choosing OP ROOM keeps only the 300
        /// consultation, and the idle doctor gives no row.
        /// </summary>
        [Fact]
        public void ADoctorsRevenueOfThePeriodIsShown()
        {
            // Assert.True with the result as its message shows what the start fixture reported
            // when it was not "Y".
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            seed();
            // The month is formatted with the invariant culture (English month abbreviation and
            // year) to match the screen's Month column.
            string month = DateTime.Today.ToString("MMM yyyy", System.Globalization.CultureInfo.InvariantCulture);
            List<string> boxes = new List<string>();
            withScreen(boxes, screen =>
            {
                Assert.Equal(new[] { month + " 500" }, search(screen, doctor, "-Select One-"));
                Assert.Equal(new[] { month + " 300" }, search(screen, doctor, "OP ROOM"));
                Assert.Empty(search(screen, idle, "-Select One-"));

                // The table search is repeated so the bar view then draws the same figures; bar 0
                // must read 500.
                search(screen, doctor, "-Select One-");
                get<RadioButton>(screen, "optVisual").Checked = true;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                Assert.Equal("500", get<Button[]>(screen, "btnBed")[0].Text);
            });
            // None of these searches may raise a message box.
            Assert.Empty(boxes);
        }

        /// <summary>
        /// OP/IP shows the doctor's consultations and room visits together, in the table and as a
        /// bar, and not the figures of the search before it.
        /// </summary>
        [Fact]
        public void OpIpShowsConsultationsAndRoomVisits()
        {
            // Both seeds are needed: the first gives figures for the earlier search, the second
            // gives the big doctor's amounts.
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            seed(); seedBig();
            string month = DateTime.Today.ToString("MMM yyyy", System.Globalization.CultureInfo.InvariantCulture);
            List<string> boxes = new List<string>();
            withScreen(boxes, screen =>
            {
                // A search of the first doctor, whose total is 500, comes first so that figures
                // left over from it would show in the next result.
                search(screen, doctor, "-Select One-");
                // With OP/IP the consultation of 20000 and the room visit of 5000 add up to 25000.
                Assert.Equal(new[] { month + " 25000" }, search(screen, big, "OP/IP"));

                search(screen, doctor, "-Select One-");
                get<ComboBox>(screen, "cmbDoctor").Text = big;
                get<ComboBox>(screen, "cmbServices").Text = "OP/IP";
                get<RadioButton>(screen, "optVisual").Checked = true;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                // The first bar must be visible and carry the same 25000 as the table.
                Assert.True(get<Button[]>(screen, "btnBed")[0].Visible);
                Assert.Equal("25000", get<Button[]>(screen, "btnBed")[0].Text);
            });
            Assert.Empty(boxes);
        }

        /// <summary>
        /// Each scale gives a bar of 5 px per full unit: 25000 is 250 hundreds, 25 thousands and
        /// 2 ten-thousands.
        /// </summary>
        [Fact]
        public void EachScaleSizesTheBarByItsOwnUnit()
        {
            // Uses the big doctor's month total of 25000 for each scale.
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            seed(); seedBig();
            List<string> boxes = new List<string>();
            withScreen(boxes, screen =>
            {
                search(screen, big, "-Select One-");
                get<RadioButton>(screen, "optVisual").Checked = true;
                List<int> heights = new List<int>();
                foreach (string scale in new[] { "optHundred", "optThousand", "optTenThousand" })
                {
                    get<RadioButton>(screen, scale).Checked = true;
                    call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                    // Bar 0's height is read after each search, once for each scale in the order
                    // hundred, thousand, ten thousand.
                    heights.Add(get<Button[]>(screen, "btnBed")[0].Height);
                }
                // 25000/100 = 250 units × 5 = 1250; 25000/1000 = 25 × 5 = 125; 25000/10000 = 2
                // full units × 5 = 10.
                Assert.Equal(new[] { 1250, 125, 10 }, heights);
            });
            Assert.Empty(boxes);
        }

        /// <summary>
        /// A room visit in each of 13 months: the table shows all 13, the chart has 12 bars, and
        /// its search says that it could not draw the last month.
        /// </summary>
        [Fact]
        public void AChartOfMoreMonthsThanBarsSaysItStoppedShort()
        {
            // seed is called first so the DOCTOR designation used below exists.
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            seed();
            if (scalar("select count(*) from employees where employee=@p0", yearly) == "0")
            {
                scalar("insert into employees(employee,employeeNo,designationId,firmId) select @p0,@p1,designationId,1 from designations where designation='DOCTOR'", yearly, "D" + run + "Y");
                scalar("insert into patients(patient,doctorId) select @p0,employeeId from employees where employee=@p1", "ASHA " + run, yearly);
                string patient = scalar("select max(patientId) from patients");
                // k runs from 0 to 12: 13 demands of 1000, one in each month back from today.
                for (int k = 0; k < 13; k++)
                    scalar("insert into demandRegister(drId,refId,patientId,typeId,demandDate,Amount) select isnull(max(drId),0)+1,0,@p0,6,@p1,1000 from demandRegister", patient, DateTime.Today.AddMonths(-k));
            }
            List<string> boxes = new List<string>();
            withScreen(boxes, screen =>
            {
                // The from date is set 12 months back so that the search covers all 13 months.
                get<DateTimePicker>(screen, "dtpFromDate").Value = DateTime.Today.AddMonths(-12);
                // The table has no limit here: all 13 months are listed.
                Assert.Equal(13, search(screen, yearly, "-Select One-").Count);
                get<RadioButton>(screen, "optVisual").Checked = true;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                // Bar index 11, the twelfth, is drawn; the thirteenth month has no bar.
                Assert.True(get<Button[]>(screen, "btnBed")[11].Visible);
            });
            // Unlike the other tests, a message box is expected here: the note that the last month
            // could not be drawn.
            Assert.NotEmpty(boxes);
        }

        /// <summary>
        /// A database without the default-department row: the screen still opens whole, and the
        /// chart shows the doctor's bar.
        /// </summary>
        [Fact]
        public void TheChartIsDrawnWithoutADefaultDepartmentRow()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            seed();
            // The registry value is kept so it can be put back after the test; with no row, scalar
            // gives null.
            string old = scalar("select entryValue from registryTable where fentry='dfMedicalDeptId'");
            // With the row removed, the screen must still open and draw bars.
            scalar("delete from registryTable where fentry='dfMedicalDeptId'");
            List<string> boxes = new List<string>();
            try
            {
                withScreen(boxes, screen =>
                {
                    search(screen, doctor, "-Select One-");
                    get<RadioButton>(screen, "optVisual").Checked = true;
                    call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                    Assert.NotNull(get<Button[]>(screen, "btnBed"));
                    Assert.Equal("500", get<Button[]>(screen, "btnBed")[0].Text);
                });
            }
            finally
            {
                // The row is put back only if there was one before, and even when the test fails,
                // so later tests see the registry as it was.
                if (old != null) scalar("insert into registryTable(fentry,entryValue) values('dfMedicalDeptId',@p0)", old);
            }
            // The missing row must not raise any message box.
            Assert.Empty(boxes);
        }
    }
}
