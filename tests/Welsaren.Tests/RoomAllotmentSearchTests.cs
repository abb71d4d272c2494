/*
 * Seeds two inpatient stays with tagged names, then opens the admission and discharge modes of the
 * register screen from their menu rows and reads the grid back as text. seed writes the block,
 * room, beds, patients, stays and bed rows straight to the database through value. register sets a
 * ten-day period, clears the patient filter, calls the search handler by reflection and keeps only
 * the grid rows that carry the tag or the TOTAL row. seed must therefore run before the screens
 * open, and the tag keeps rows of other runs out of the match.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The admission and discharge registers (RoomAllotmentSearch), each opened from its menu
    /// row: two stays in the period, one of them discharged with a balance; the admission register
    /// lists both with the room they were admitted to, the discharge register the discharged one
    /// and its balance in the TOTAL row.
    /// </summary>
    [Collection("Start")]
    public class RoomAllotmentSearchTests
    {
        StartFixture start;

        public RoomAllotmentSearchTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Patient A admitted two days ago to bed 1 of room 101 and still in; patient B admitted
        /// five days ago to bed 2 and discharged yesterday with 250 to pay. Names end with tag.
        /// </summary>
        internal static string seed()
        {
            // Ticks divided by 10000 gives milliseconds, and the modulus keeps their last seven
            // digits, so each run's names carry a tag that register can match.
            string tag = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            // The ipRegister ids are set here, not generated: milliseconds mod 1000000, doubled,
            // plus 100000000 gives an even id from 100000000 to 101999998, and the second stay
            // takes the next odd number.
            int ipId = (int)(DateTime.Now.Ticks / 10000 % 1000000) * 2 + 100000000;
            // The dates come from the application's system date, the same value register uses to
            // set the screen's period.
            DateTime today = CModule.systemDate.Date;
            value("insert into itemsGroup(itemGroup,igCode) values(@p0,@p0)", "WARD " + tag);
            // The new group's id is read back by its tagged name and reused as the room category's
            // id.
            object catId = value("select igId from itemsGroup where itemGroup=@p0", "WARD " + tag);
            value("insert into roomcategories(categoryId,category,rent,treatment) values(@p0,@p1,500,'N')", catId, "WARD " + tag);
            value("insert into blocks(block) values(@p0)", "BLOCK " + tag);
            object blockId = value("select blockId from blocks where block=@p0", "BLOCK " + tag);
            value("insert into rooms(roomNo,blockId,categoryId) values('101',@p0,@p1)", blockId, catId);
            object roomId = value("select roomId from rooms where blockId=@p0", blockId);
            // Bed 1 is marked occupied and bed 2 vacant, because A is still in and B has been
            // discharged.
            value("insert into beds(roomId,bedNo,vacant) values(@p0,'1','N')", roomId);
            value("insert into beds(roomId,bedNo,vacant) values(@p0,'2','Y')", roomId);
            value("insert into patients(patientNo,patient,sex,dob,statusId,regDate) values(@p0,@p1,'M',@p2,14,@p3)", "PA" + tag, "ANIL " + tag, today.AddYears(-40), today.AddDays(-2));
            value("insert into patients(patientNo,patient,sex,dob,statusId,regDate) values(@p0,@p1,'F',@p2,49,@p3)", "PB" + tag, "BINA " + tag, today.AddYears(-30), today.AddDays(-5));
            // The insert-select takes patientId from the patient row just seeded, so no stay is
            // written if that patient number is not found.
            value("insert into ipRegister(ipId,patientId,ipNo,admittedDate,admittedTime,Remarks,balance,statusId) select @p0,patientId,@p1,@p2,'10','NA',0,14 from patients where patientNo=@p3",
                ipId, "IA" + tag, today.AddDays(-2), "PA" + tag);
            // The discharged stay carries a balance of 250 and yesterday's discharge date, which
            // the discharge register lists and totals.
            value("insert into ipRegister(ipId,patientId,ipNo,admittedDate,admittedTime,Remarks,balance,statusId,dischargeDate,dischargeTime) select @p0,patientId,@p1,@p2,'9','NA',250,49,@p3,'17' from patients where patientNo=@p4",
                ipId + 1, "IB" + tag, today.AddDays(-5), today.AddDays(-1), "PB" + tag);
            // brId is set to the stay's ipId, and Vacated 'N' keeps A on bed 1.
            value("insert into bedRegister(bedId,ipId,brId,Vacated,fromDate,fromtime,toDate,toTime) select bedId,@p0,@p0,'N',@p1,10,@p1,10 from beds where roomId=@p2 and bedNo='1'",
                ipId, today.AddDays(-2), roomId);
            value("insert into bedRegister(bedId,ipId,brId,Vacated,fromDate,fromtime,toDate,toTime) select bedId,@p0,@p0,'Y',@p1,9,@p2,17 from beds where roomId=@p3 and bedNo='2'",
                ipId + 1, today.AddDays(-5), today.AddDays(-1), roomId);
            return tag;
        }

        /// <summary>
        /// Opens one mode of the register, for example "Admission" or "Discharge", and returns its
        /// rows, each as its cells joined by '|'.
        /// </summary>
        static string[] register(MainForm main, string mode, string tag)
        {
            // The pattern matches a menu row naming RoomAllotmentSearch between semicolons whose
            // last part is the mode.
            Form f = main.openForm(value("select formName from menubar where formName like '%;RoomAllotmentSearch;%;' + @p0", mode).ToString());
            Assert.NotNull(f);
            ((DateTimePicker)get<object>(f, "dtpFromDate")).Value = CModule.systemDate.AddDays(-10);
            ((DateTimePicker)get<object>(f, "dtpToDate")).Value = CModule.systemDate;
            ((TextBox)get<object>(f, "txtPatientNo")).Text = "";
            // The handler is invoked directly, with the button as sender, rather than through a
            // click.
            invoke(f, "btnAdmissionSearch_Click", get<object>(f, "btnAdmissionSearch"), EventArgs.Empty);
            DataGridView g1 = (DataGridView)get<object>(f, "g1");
            // RowCount - 1 skips the grid's trailing new row, and null cells become empty strings.
            // Rows from other data in the period are dropped unless they are the TOTAL row.
            string[] rows = Enumerable.Range(0, g1.RowCount - 1)
                .Select(r => string.Join("|", g1.Rows[r].Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString())))
                .Where(r => r.Contains(tag) || r.Contains("T O T A L")).ToArray();
            f.Close();
            return rows;
        }

        [Fact]
        public void TheAdmissionRegisterListsBothStaysAndTheDischargeRegisterTheDischargedOne()
        {
            // The shared start fixture must report "Y" before any screen is opened.
            Assert.Equal("Y", start.startResult);
            string t = seed();
            using (MainForm main = new MainForm())
            {
                main.Show();
                string[] admitted = register(main, "Admission", t);
                // Exactly two rows means the admission grid has no TOTAL row here; A's row is
                // first and B's second.
                Assert.Equal(2, admitted.Length);
                Assert.Contains("|PA" + t + "|IA" + t + "|ANIL " + t + "|", admitted[0]);
                Assert.Contains("BLOCK " + t + " - Room: 101 - Bed: 1", admitted[0]);
                Assert.Contains("|PB" + t + "|IB" + t + "|BINA " + t + "|", admitted[1]);
                Assert.Contains("BLOCK " + t + " - Room: 101 - Bed: 2", admitted[1]);

                string[] discharged = register(main, "Discharge", t);
                // B's stay and the TOTAL row; A has no discharge date and is not listed.
                Assert.Equal(2, discharged.Length);
                Assert.Contains("|IB" + t + "|BINA " + t + "|", discharged[0]);
                Assert.Contains("|250.00|", discharged[0]);
                Assert.Contains("||T O T A L|", discharged[1]);
                // The indexes count the '|'-separated cells of the TOTAL row: column 7 must hold a
                // value and column 9 must be empty.
                Assert.NotEqual("", discharged[1].Split('|')[7]);
                Assert.Equal("", discharged[1].Split('|')[9]);
                main.Close();
            }
        }
    }
}
