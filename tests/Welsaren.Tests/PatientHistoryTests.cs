/*
 * Tests the patient course screen by putting rows straight into the database with SQL, opening the
 * screen from its menu row through the shared Screens helpers, and calling its handlers by name as
 * a user's clicks would. Each test first needs the shared start fixture to report "Y". It then
 * searches by patient number so that grid g1 fills with the patient's lines. Clicking a line's
 * cell fills the detail grid g2, and the opened helper triggers a line's icon and collects the
 * titles of the forms that opened. Names and bill numbers carry tick-based suffixes so repeated
 * runs against one database do not collide.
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
    /// A patient's course (PatientHistory) opened from its menu row: the rows of the patient's lab
    /// bill, check-up and prescription, their details, and each row opening its source screen; a room
    /// allotment's line and its details; an unknown number refused.
    /// </summary>
    [Collection("Start")]
    public class PatientHistoryTests
    {
        /// <summary>
        /// The menu row every test opens the screen from; its second semicolon-separated field
        /// names the form that withScreen opens.
        /// </summary>
        const string row = "Patient History Details;PatientHistory;40;menu";
        /// <summary>
        /// Shared fixture of the "Start" collection; each test fails at once unless its startResult
        /// is "Y".
        /// </summary>
        StartFixture start;

        /// <summary>
        /// xUnit hands in the one fixture instance shared by every class in the collection.
        /// </summary>
        public PatientHistoryTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>The titles of the forms (the row's screen, its message boxes) that the row's icon opened.</summary>
        static List<string> opened(Form f, List<string> boxes, DataGridView g1, int r)
        {
            // The box list only grows, so counting it first lets the result hold just the titles
            // added by this click; with 2 boxes already present, Skip(2) returns only the new
            // ones.
            int n = boxes.Count;
            // The handler gets only the grid as sender, so the line to open is chosen by making
            // that line's icon cell (column 3) current first.
            g1.CurrentCell = g1.Rows[r].Cells[3];
            // Opening a row may put up message boxes, which the helpers record into the same boxes
            // list.
            call(f, "linkLabel1_Click", g1);
            return boxes.Skip(n).ToList();
        }

        /// <summary>
        /// Seeds one lab bill, one service check-up and one prescription for a new patient, then
        /// checks their lines, the lab details and the screen each line opens.
        /// </summary>
        [Fact]
        public void ALabBillAndACheckUpShowInTheCourseAndOpenTheirScreens()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            // A new patient is registered through the real registration screen, so the course
            // starts from what that screen saves.
            string no = PatientSearchTests.register("MEERA " + DateTime.Now.Ticks, boxes);
            string id = scalar("select patientId from patients where patientNo=@p0", no);
            string code = LabMasterTests.tests()[0];
            // Ticks modulo 100000 gives 0 to 99999, so the bill number is "H" plus up to five
            // digits and differs between runs.
            string bill = "H" + (DateTime.Now.Ticks % 100000);
            scalar("insert into labMaster(entryNo,patientId,doctorId,remarks,patientType,sampleDate,resultDate,bookingDate,feeStatus) values(@p0,@p1,0,'FASTING','O',getdate(),getdate(),getdate(),0)", bill, id);
            string labId = scalar("select labId from labMaster where entryNo=@p0", bill);
            // The one labSub line copies the lab test's id from its code and stores the result
            // 13.2 that the details grid shows later.
            scalar("insert into labSub(labId,amount,labTestId,result,slNo) select @p0,100,labTestId,'13.2',1 from labTests where testCode=@p1", labId, code);
            scalar("insert into demandRegister(refId,patientId,typeId,demandDate,Amount,Discount,cAmount,particulars) values(@p0,@p1,3,getdate(),100,0,0,'LAB')", labId, id);
            // Links the lab bill to its demand; max(drId) takes the newest demand of type 3 for
            // this bill, which is the one inserted just before.
            scalar("update labMaster set drId=(select max(drId) from demandRegister where refId=@p0 and typeId=3) where labId=@p0", labId);
            string service = "ECG " + (DateTime.Now.Ticks % 100000);
            scalar("insert into services(serviceName,groupId,amount,bhId,entryValue,serviceGroup,typeId) values(@p0,0,0,0,'E100','OTHER TESTS',0)", service);
            scalar("insert into demandRegister(refId,patientId,typeId,demandDate,Amount,Discount,cAmount,particulars) values(0,@p0,4,getdate(),250,0,0,'ECG')", id);
            // The drId subquery takes this patient's newest demand, the ECG demand inserted by the
            // previous statement.
            scalar("insert into serviceRegister(doctorId,patientId,entryNo,patientType,serviceId,srDate,advice,drId) select 0,@p0,'E101','O',serviceId,getdate(),'REST',(select max(drId) from demandRegister where patientId=@p0) from services where serviceName=@p1", id, service);
            // pmId is given the patient's id, and the entry number P1 and its remarks are what the
            // course line shows.
            scalar("insert into prescriptionMaster(patientId,doctorId,entryNo,pmId,remarks,issued,prescriptionDate) values(@p0,0,'P1',@p0,'AFTER FOOD','N',getdate())", id);
            withScreen(row, boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                // Only lines whose column 2 holds a key name are kept; Single then requires
                // exactly one line each for labId, srId and pmId.
                List<DataGridViewRow> rows = g1.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[2].Value != null).ToList();
                DataGridViewRow lab = rows.Single(r => r.Cells[2].Value.ToString() == "labId");
                DataGridViewRow srv = rows.Single(r => r.Cells[2].Value.ToString() == "srId");
                Assert.Contains("Bill No: " + bill, lab.Cells[4].Value.ToString());
                // The stored amount 100 is shown with two decimals, as "100.00".
                Assert.Contains("Amount: 100.00", lab.Cells[4].Value.ToString());
                Assert.Contains("No: P1, Remarks: AFTER FOOD", rows.Single(r => r.Cells[2].Value.ToString() == "pmId").Cells[4].Value.ToString());
                Assert.StartsWith(service + ", Adviced by: SELF Bill No:E101", srv.Cells[4].Value.ToString());

                // The cell is made current and CellClick is raised with the same column and row,
                // so g2 loads this lab bill's details.
                g1.CurrentCell = lab.Cells[3];
                call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(3, lab.Index));
                DataGridView g2 = get<DataGridView>(f, "g2");
                // Row 0 of g2 is the single labSub line, whose result was seeded as 13.2.
                Assert.Equal("13.2", g2.Rows[0].Cells["Result"].Value.ToString());

                // the check-up first: the lab screen, closed by the box closer while its Load reads,
                // can leave a reader open on the shared connection for the next click
                Assert.Contains("Service Check-Up", opened(f, boxes, g1, srv.Index));
                // The lab screen is opened last, after the check-up screen.
                Assert.Contains("LabMaster", opened(f, boxes, g1, lab.Index));
            });
        }

        /// <summary>
        /// Seeds an in-patient admission and one bed allotment from yesterday to today, then checks
        /// the room line's details.
        /// </summary>
        [Fact]
        public void ARoomAllotmentLineShowsItsRoomBedAndDates()
        {
            Assert.Equal("Y", start.startResult);
            // The seed helper returns the suffix t used to name the patient (PA+t) and the block
            // (BLK+t).
            string t = RoomAllotmentTests.seed();
            // Dates come from the application's system date, not the clock, so they match what the
            // screen shows.
            DateTime today = CModule.systemDate.Date;
            // The screen passes the allotment's id as a smallint: one within it, as a room allotted on a new database gets.
            value("insert into ipRegister(patientId,ipNo,admittedDate,admittedTime,Remarks,balance,statusId) select patientId,@p0,@p1,'10','NA',0,15 from patients where patientNo=@p2", "IA" + t, today.AddDays(-1), "PA" + t);
            // Ticks/10000 is milliseconds; modulo 30000 plus 1 gives a brId from 1 to 30000, below
            // the smallint limit of 32767.
            value("insert into bedRegister(bedId,ipId,brId,Vacated,fromDate,fromtime,toDate,toTime) select d.bedId,ir.ipId,@p0,'N',@p1,10,@p2,0 from beds d join rooms r on d.roomId=r.roomId join blocks b on r.blockId=b.blockId,ipRegister ir where b.block=@p3 and r.roomNo='1' and d.bedNo='1' and ir.ipNo=@p4",
                (int)(DateTime.Now.Ticks / 10000 % 30000) + 1, today.AddDays(-1), today, "BLK " + t, "IA" + t);
            withScreen(row, new List<string>(), f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = "PA" + t;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                // Calling Equals on the literal lets lines whose key cell is null be skipped
                // without an exception.
                DataGridViewRow room = g1.Rows.Cast<DataGridViewRow>().Single(r => "brId".Equals(r.Cells[2].Value));
                g1.CurrentCell = room.Cells[3];
                call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(3, room.Index));
                DataGridViewRow g2 = get<DataGridView>(f, "g2").Rows[0];
                // Expected: room 1, bed 1, yesterday, from-time 10, today, with both dates as
                // dd/MM/yyyy, joined by "|" in the column order listed.
                Assert.Equal("1|1|" + CModule.systemDate.AddDays(-1).ToString("dd/MM/yyyy") + "|10|" + CModule.systemDate.ToString("dd/MM/yyyy"),
                    string.Join("|", new[] { "Room No", "Bed No", "From Date", "From Time", "To Date" }.Select(c => g2.Cells[c].Value.ToString())));
            });
        }

        /// <summary>Every line of a course, the last one too, gets its number.</summary>
        [Fact]
        public void EveryLineOfTheCourseIsNumbered()
        {
            // A new patient plus one prescription gives a course of two lines.
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("LATHA " + DateTime.Now.Ticks, boxes);
            scalar("insert into prescriptionMaster(patientId,doctorId,entryNo,pmId,remarks,issued,prescriptionDate) select patientId,0,'P2',patientId,'NIGHT','N',getdate() from patients where patientNo=@p0", no);
            withScreen(row, boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                // Both lines must carry their numbers in column 0, so a course of two reads "1",
                // "2" with none left blank.
                Assert.Equal(new[] { "1", "2" }, g1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
            });
        }

        /// <summary>
        /// A number that no patient has must fill no lines and report the refusal on the main
        /// window.
        /// </summary>
        [Fact]
        public void AnUnknownNumberLeavesTheCourseEmpty()
        {
            Assert.Equal("Y", start.startResult);
            withScreen(row, new List<string>(), f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = "NO-SUCH-1";
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                // Item 4 of the parent MainForm's status strip carries the screen's message.
                Assert.Equal("Invalid Patient No..", ((MainForm)f.MdiParent).statusStrip.Items[4].Text);
                // After the refused search g1 holds exactly one row.
                Assert.Equal(1, get<DataGridView>(f, "g1").RowCount);
            });
        }
    }
}
