/*
 * Seeds a block of ward rooms, a doctor and two patients, then drives the room allotment screen
 * through its handlers by reflection inside withScreen. withScreen is given the allotment menu row
 * and a list, and the tests read the messages shown from that list. choose fills the admission and
 * allotment fields, search loads a patient, and vacate picks one of the patient's stays in grid g1
 * and runs the vacate handler. stays reads the patient's bed rows back from the database as one
 * string. The tests compare message counts and those strings with what each sequence of adds,
 * edits and vacates should leave.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Room allotment (RoomAllotment), opened from its menu row: two patients admitted to the two
    /// beds of a ward room, one moved to a single room after his bed is vacated and the other's bed
    /// vacated; a bed that another desk allots meanwhile is refused; a patient whose photo row holds
    /// no photo is found; a stay edited past the next stay on its bed is refused; a room vacated beside
    /// an occupied treatment bed leaves the treatment stay as the admission's default room.
    /// </summary>
    [Collection("Start")]
    public class RoomAllotmentTests
    {
        StartFixture start;

        public RoomAllotmentTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// A doctor, a ward of rent 500 with treatment in a new block: room 1 with beds 1 and 2, room 2
        /// with one bed, each used by a former patient till five days ago; patients PA and PB.
        /// </summary>
        internal static string seed()
        {
            // Milliseconds since the tick epoch, cut to seven digits, tag every name of this run
            // so the queries match only its rows.
            string t = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            DateTime today = CModule.systemDate.Date;
            // The designation is added only when missing, so all runs share one DOCTOR row. scalar
            // returns the count as a string, hence the comparison with "0".
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            // The doctor is named "DR " plus the tag, so choose can pick that exact item from the
            // doctor box.
            value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p1,0,1,designationId from designations where designation='DOCTOR'", "DR " + t, "D" + t);
            value("insert into itemsGroup(itemGroup,igCode) values(@p0,@p0)", "WARD " + t);
            // The category takes the item group's id and is flagged treatment 'Y'; the last test
            // adds a category flagged 'N' beside it.
            value("insert into roomcategories(categoryId,category,rent,treatment) select igId,itemGroup,500,'Y' from itemsGroup where itemGroup=@p0", "WARD " + t);
            value("insert into blocks(block) values(@p0)", "BLK " + t);
            // The cross join with a two-row union creates rooms '1' and '2' in the block, both in
            // the ward category.
            value("insert into rooms(roomNo,blockId,categoryId) select r.n,b.blockId,c.categoryId from blocks b,roomcategories c,(select '1' n union select '2') r where b.block=@p0 and c.category=@p1", "BLK " + t, "WARD " + t);
            // Every room of the block gets bed 1; the next line adds bed 2 to room 1 only, so room
            // 1 has two beds and room 2 has one.
            value("insert into beds(roomId,bedNo,vacant) select roomId,'1','Y' from rooms r join blocks b on r.blockId=b.blockId where b.block=@p0", "BLK " + t);
            value("insert into beds(roomId,bedNo,vacant) select roomId,'2','Y' from rooms r join blocks b on r.blockId=b.blockId where b.block=@p0 and r.roomNo='1'", "BLK " + t);
            // Each bed gets an earlier vacated stay with ipId 0, from ten days ago to five days
            // ago, which ends before any stay the tests allot.
            value("insert into bedRegister(bedId,ipId,Vacated,fromDate,fromtime,toDate,toTime) select bedId,0,'Y',@p1,9,@p2,9 from beds d join rooms r on d.roomId=r.roomId join blocks b on r.blockId=b.blockId where b.block=@p0",
                "BLK " + t, today.AddDays(-10), today.AddDays(-5));
            // Both patients are registered today with the same birth date and mobile number; only
            // their number and name differ.
            foreach (string p in new[] { "PA", "PB" })
                value("insert into patients(patientNo,patient,sex,dob,statusId,regDate,mobileNo) values(@p0,@p1,'M',@p2,1,@p3,'9800000000')", p + t, p + " NAME " + t, today.AddYears(-40), today);
            return t;
        }

        internal static string row()
        {
            // This is the menu row of the screen's allotment mode, which each test passes to
            // withScreen.
            return scalar("select formName from menubar where formName like '%;RoomAllotment;%;allotment'");
        }

        static void search(Form f, string patientNo)
        {
            get<TextBox>(f, "txtPatientNo").Text = patientNo;
            // The private handler is called with the button as sender.
            call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
        }

        /// <summary>The patient searched, then ward room and bed chosen from yesterday 10 to today 0 hours.</summary>
        internal static void choose(Form f, string t, string patientNo, string room, string bed)
        {
            DateTime today = CModule.systemDate.Date;
            search(f, patientNo);
            get<DateTimePicker>(f, "dtpAdmissionDate").Value = today.AddDays(-1);
            get<NumericUpDown>(f, "nudAdmissionTime").Value = 10;
            get<ComboBox>(f, "cmbStatus").Text = "Admitted-ICU";
            ComboBox doctor = get<ComboBox>(f, "cmbDoctor");
            // The doctor item is matched by its text, whatever object type the box holds.
            doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "DR " + t);
            // These are set through SelectedItem, so each value must already be an item of its
            // box.
            get<ComboBox>(f, "cmbBlock").SelectedItem = "BLK " + t;
            get<ComboBox>(f, "cmbRoomCategory").SelectedItem = "WARD " + t;
            get<ComboBox>(f, "cmbRoomNo").SelectedItem = room;
            // A null bed leaves the bed box as the room choice left it; the tests use this for
            // room 2, which has a single bed.
            if (bed != null) get<ComboBox>(f, "cmbBedNo").SelectedItem = bed;
            // Yesterday at 10 to today at hour 0 is one day, so the first add in the main test
            // shows "[1]" and a total of 500.
            get<DateTimePicker>(f, "dtpFromDate").Value = today.AddDays(-1);
            get<NumericUpDown>(f, "nudFromTime").Value = 10;
            get<DateTimePicker>(f, "dtpToDate").Value = today;
            get<NumericUpDown>(f, "nudToTime").Value = 0;
        }

        static void vacate(Form f, string patientNo, int stay)
        {
            search(f, patientNo);
            DataGridView g1 = get<DataGridView>(f, "g1");
            // stay is a row index in g1. The current cell is set to that row before the cell-click
            // handler is called with the same row.
            g1.CurrentCell = g1.Rows[stay].Cells[0];
            call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(0, stay));
            // The vacate handler acts on the stay that the cell click loaded.
            call(f, "btnVacate_Click", get<Button>(f, "btnVacate"));
        }

        /// <summary>A patient's stays in order: room-bed:vacated:bed's flag, comma separated.</summary>
        static string stays(string t, string patientNo)
        {
            List<string> all = new List<string>();
            // Each bed row of the patient reads as room-bed:Vacated:bed flag, ordered by brId,
            // with a null Vacated read as N. For example, "1-1:Y:C" is a vacated stay on bed 1 of
            // room 1 whose bed is now flagged C.
            using (SqlCommand cmd = new SqlCommand("select r.roomNo + '-' + d.bedNo + ':' + ISNULL(br.Vacated,'N') + ':' + d.vacant from bedRegister br join ipRegister ir on br.ipId=ir.ipId join patients p on ir.patientId=p.patientId join beds d on br.bedId=d.bedId join rooms r on d.roomId=r.roomId where p.patientNo=@p0 order by br.brId", DbModule.con))
            {
                cmd.Parameters.AddWithValue("@p0", patientNo);
                using (SqlDataReader r = cmd.ExecuteReader())
                    while (r.Read()) all.Add(r[0].ToString());
            }
            // A patient with no bed rows gives an empty string, which the refused-bed test
            // expects.
            return string.Join(",", all);
        }

        [Fact]
        public void TwoAdmittedOneMovedAndTheOtherVacated()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f =>
            {
                choose(f, t, "PA" + t, "1", "1");
                // One day at a rent of 500: the label shows the day count in brackets, the
                // currency and the amount.
                Assert.Equal("[1] " + DbModule.gCurrency + " 500", get<Label>(f, "lblTotal").Text);
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
                choose(f, t, "PB" + t, "1", "2");
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
                // Two "OK.." messages, one for each add.
                Assert.Equal(2, boxes.Count(b => b == "OK.."));
                Assert.Equal("1-1:N:N", stays(t, "PA" + t));
                Assert.Equal("1-2:N:N", stays(t, "PB" + t));
                // A's demand rows with typeId 5 sum to the one day's rent.
                Assert.Equal("500", scalar("select sum(dr.Amount) from demandRegister dr join patients p on dr.patientId=p.patientId where p.patientNo=@p0 and dr.typeId=5", "PA" + t));

                // A's first stay is vacated, then A is chosen for room 2 with no bed given and
                // added again; after that B's stay is vacated.
                vacate(f, "PA" + t, 0);
                choose(f, t, "PA" + t, "2", null);
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
                vacate(f, "PB" + t, 0);
                // Five "OK.." messages: three adds and two vacates.
                Assert.Equal(5, boxes.Count(b => b == "OK.."));
            });
            // A's first stay is vacated and its bed flagged C, then bed 1 of room 2 is occupied;
            // B's only stay is vacated and its bed flagged C.
            Assert.Equal("1-1:Y:C,2-1:N:N", stays(t, "PA" + t));
            Assert.Equal("1-2:Y:C", stays(t, "PB" + t));
            // The move added a bed row, not a second admission, so A still has one ipRegister row.
            Assert.Equal("1", scalar("select count(*) from ipRegister ir join patients p on ir.patientId=p.patientId where p.patientNo=@p0", "PA" + t));
            // The patient's status follows the status set in choose.
            Assert.Equal("Admitted-ICU", scalar("select ps.fstatus from patients p join patientStatus ps on p.statusId=ps.statusId where p.patientNo=@p0", "PA" + t));
        }

        [Fact]
        public void ABedAllottedMeanwhileByAnotherDeskIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f =>
            {
                // The screen is filled before the clashing row is written, so only the add meets
                // that row.
                choose(f, t, "PB" + t, "2", null);
                // A stay on room 2's bed from today at 8 to tomorrow at 8, not vacated, overlaps
                // the stay chosen for B.
                value("insert into bedRegister(bedId,ipId,Vacated,fromDate,fromtime,toDate,toTime) select d.bedId,0,'N',@p1,8,@p2,8 from beds d join rooms r on d.roomId=r.roomId join blocks b on r.blockId=b.blockId where b.block=@p0 and r.roomNo='2'",
                    "BLK " + t, CModule.systemDate.Date, CModule.systemDate.Date.AddDays(1));
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
                // The refusal names room-bed 2-1.
                Assert.Contains(boxes, b => b.StartsWith("Room/Bed 2-1 alloted upto "));
            });
            // Nothing was saved for B.
            Assert.Equal("", stays(t, "PB" + t));
        }

        [Fact]
        public void APatientWhosePhotoRowHoldsNoPhotoIsFoundOnBothPages()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // A photo row for A with no photo set; both search pages must still find A.
            value("insert into patientPhotoSub(patientId) select patientId from patients where patientNo=@p0", "PA" + t);
            withScreen(row(), new List<string>(), f =>
            {
                search(f, "PA" + t);
                Assert.Equal("PA NAME " + t, get<Label>(f, "lblPatient").Text);
                get<TextBox>(f, "txtPatientNo2").Text = "PA" + t;
                // The second page has its own patient number box and search handler.
                call(f, "btnSearchPatientNo2_Click", get<Button>(f, "btnSearchPatientNo2"));
                Assert.Equal("PA NAME " + t, get<Label>(f, "lblPatient2").Text);
            });
        }

        [Fact]
        public void AStayEditedPastTheNextStayOnItsBedIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f =>
            {
                choose(f, t, "PA" + t, "2", null);
                // A occupies room 2 from yesterday at 10 to today at 0.
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
                // A later stay on the same bed starts today at 8, after A's stay ends.
                value("insert into bedRegister(bedId,ipId,Vacated,fromDate,fromtime,toDate,toTime) select d.bedId,0,'N',@p1,8,@p2,8 from beds d join rooms r on d.roomId=r.roomId join blocks b on r.blockId=b.blockId where b.block=@p0 and r.roomNo='2'",
                    "BLK " + t, CModule.systemDate.Date, CModule.systemDate.Date.AddDays(1));
                search(f, "PA" + t);
                DataGridView g1 = get<DataGridView>(f, "g1");
                g1.CurrentCell = g1.Rows[0].Cells[0];
                call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(0, 0));
                // Moving A's end from hour 0 to 12 would run past the later stay's start at 8.
                get<NumericUpDown>(f, "nudToTime").Value = 12;
                // The edit goes through the same btAdd_Click handler, with btnEdit as sender.
                call(f, "btAdd_Click", get<Button>(f, "btnEdit"));
            });
            Assert.Contains(boxes, b => b.StartsWith("Room/Bed Alloted to another Patient on "));
            // A's toTime is still 0, so the refused edit left the bed row unchanged.
            Assert.Equal("0", scalar("select br.toTime from bedRegister br join ipRegister ir on br.ipId=ir.ipId join patients p on ir.patientId=p.patientId where p.patientNo=@p0", "PA" + t));
        }

        [Fact]
        public void VacatingTheRoomBesideAnOccupiedTreatmentBedKeepsTheTreatmentStayAsDefault()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // A second category, ROOM, with a rent of 300 and treatment 'N', gets room 3 with one
            // bed in the same block.
            value("insert into itemsGroup(itemGroup,igCode) values(@p0,@p0)", "ROOM " + t);
            value("insert into roomcategories(categoryId,category,rent,treatment) select igId,itemGroup,300,'N' from itemsGroup where itemGroup=@p0", "ROOM " + t);
            value("insert into rooms(roomNo,blockId,categoryId) select '3',b.blockId,c.categoryId from blocks b,roomcategories c where b.block=@p0 and c.category=@p1", "BLK " + t, "ROOM " + t);
            value("insert into beds(roomId,bedNo,vacant) select roomId,'1','Y' from rooms r join blocks b on r.blockId=b.blockId where b.block=@p0 and r.roomNo='3'", "BLK " + t);
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f =>
            {
                // A first takes bed 1 of room 1 in the treatment ward.
                choose(f, t, "PA" + t, "1", "1");
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
                // choose selects room 2 first, then the status, category and room are replaced so
                // that A goes into room 3 of the ROOM category.
                choose(f, t, "PA" + t, "2", null);
                get<ComboBox>(f, "cmbStatus").Text = "Admitted";
                get<ComboBox>(f, "cmbRoomCategory").SelectedItem = "ROOM " + t;
                get<ComboBox>(f, "cmbRoomNo").SelectedItem = "3";
                call(f, "btAdd_Click", get<Button>(f, "btnAdd"));
                search(f, "PA" + t);
                // The stay to vacate is found by its Treatment cell being N, which is room 3,
                // wherever its row lies.
                vacate(f, "PA" + t, get<DataGridView>(f, "g1").Rows.Cast<DataGridViewRow>().First(r => r.Cells["Treatment"].Value.ToString() == "N").Index);
                // Three "OK.." messages: two adds and the vacate.
                Assert.Equal(3, boxes.Count(b => b == "OK.."));
            });
            // Bed 1 of room 1 stays occupied, while the room 3 stay is vacated and its bed flagged
            // C.
            Assert.Equal("1-1:N:N,3-1:Y:C", stays(t, "PA" + t));
            // roomDetails holds a brId as text, hence the CONVERT; after the vacate it points at
            // the room 1 stay.
            Assert.Equal("1-1", scalar("select r.roomNo + '-' + d.bedNo from ipRegister ir join patients p on ir.patientId=p.patientId join bedRegister br on CONVERT(varchar,br.brId)=ir.roomDetails join beds d on br.bedId=d.bedId join rooms r on d.roomId=r.roomId where p.patientNo=@p0", "PA" + t));
        }

        /// <summary>
        /// A setting that the screen reads as it opens (the bill's print kind) missing: the failure's
        /// message is shown, where the screen opened half set up with no word.
        /// </summary>
        [Fact]
        public void AFailureWhileOpeningIsShown()
        {
            Assert.Equal("Y", start.startResult);
            // The setting's value is kept so it can be written back afterwards.
            string kind = scalar("select entryValue from registryTable where fentry='roomDeptWinPrintBill'");
            // With this row gone, the screen fails while opening.
            value("delete from registryTable where fentry='roomDeptWinPrintBill'");
            List<string> boxes = new List<string>();
            try
            {
                withScreen(row(), boxes, f => { });
            }
            finally
            {
                // The setting is restored in finally, so later tests see it even when opening
                // throws.
                value("insert into registryTable(fentry,entryValue) values('roomDeptWinPrintBill',@p0)", kind);
            }
            // The message shown begins with the text of a .NET NullReferenceException.
            Assert.Contains(boxes, b => b.StartsWith("Object reference not set"));
        }
    }
}
