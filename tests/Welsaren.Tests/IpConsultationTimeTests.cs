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
    /// The inpatients' consultation timetable (IpConsultationTime), opened from its menu row: a
    /// yoga therapist's admitted patient gets two days timed with an ayurveda doctor, which are
    /// saved, shown again and both removed; a time past 24 and a timetable with no time are refused.
    /// </summary>
    [Collection("Start")]
    public class IpConsultationTimeTests
    {
        StartFixture start;

        public IpConsultationTimeTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// The admitted patient of the register seed, put in the care of a yoga therapist, and an
        /// ayurveda doctor.
        /// </summary>
        static string seed()
        {
            string t = RoomAllotmentSearchTests.seed();
            if (value("select count(*) from designations where designation='DOCTOR'").ToString() == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            if (value("select count(*) from categories where category='AYURVEDA'").ToString() == "0")
                value("insert into categories(category) values('AYURVEDA')");
            value("insert into employees(employee,employeeNo,deptId,designationId) values(@p0,@p1,91,0)", "YOGI " + t, "Y" + t);
            value("insert into employees(employee,employeeNo,deptId,designationId) select @p0,@p1,0,designationId from designations where designation='DOCTOR'", "VAIDYA " + t, "V" + t);
            value("SET IDENTITY_INSERT doctors ON;insert into doctors(doctorId,categoryId) select e.employeeId,c.categoryId from employees e,categories c where e.employee=@p0 and c.category='AYURVEDA';SET IDENTITY_INSERT doctors OFF", "VAIDYA " + t);
            value("insert into ipPatientVsEmployees(patientId,employeeId) select p.patientId,e.employeeId from patients p,employees e where p.patientNo=@p0 and e.employee=@p1", "PA" + t, "YOGI " + t);
            return t;
        }

        static void withScreen(List<string> boxes, Action<Form> job)
        {
            Screens.withScreen(value("select formName from menubar where formName like '%;IpConsultationTime;%'").ToString(), boxes, job);
        }

        /// <summary>The therapist's list, and the patient on it picked as a click picks it.</summary>
        static void pickPatient(Form f, string t)
        {
            ComboBox therapist = (ComboBox)get<object>(f, "cmbEmployee");
            therapist.SelectedItem = therapist.Items.Cast<object>().First(i => i.ToString() == "YOGI " + t);
            DataGridView g1 = (DataGridView)get<object>(f, "g1");
            Assert.Equal(2, g1.RowCount);
            Assert.Equal("ANIL " + t, g1.Rows[0].Cells[6].Value.ToString());
            g1.CurrentCell = g1.Rows[0].Cells[0];
            invoke(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(0, 0));
        }

        /// <summary>A day's row clicked, the doctor chosen and the time typed.</summary>
        static void time(Form f, string t, int row, string hours)
        {
            DataGridView g0 = (DataGridView)get<object>(f, "g0");
            g0.CurrentCell = g0.Rows[row].Cells[0];
            invoke(f, "g0_CellClick", g0, new DataGridViewCellEventArgs(0, row));
            ComboBox doctor = (ComboBox)get<object>(f, "cmbEmployee2");
            doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "VAIDYA " + t);
            TextBox box = (TextBox)get<object>(f, "txtTime");
            box.Text = hours;
            invoke(f, "txtTime_KeyUp", box, new KeyEventArgs(Keys.D0));
        }

        static int saved(string t)
        {
            return Convert.ToInt32(value("select count(*) from consultationTime ct join patients p on ct.patientId=p.patientId where p.patientNo=@p0", "PA" + t));
        }

        [Fact]
        public void TwoDaysTimedAreSavedShownAgainAndRemoved()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(boxes, f =>
            {
                pickPatient(f, t);
                time(f, t, 0, "10");
                time(f, t, 1, "16.5");
                invoke(f, "btnOK0_Click", get<object>(f, "btnOK0"), EventArgs.Empty);
                Assert.Contains("OK..[2 entries]", boxes);
                Assert.Equal(2, saved(t));

                pickPatient(f, t);
                DataGridView g0 = (DataGridView)get<object>(f, "g0");
                Assert.Equal("10", g0.Rows[0].Cells[4].Value.ToString());
                Assert.Equal("VAIDYA " + t, g0.Rows[0].Cells[6].Value.ToString());
                Assert.Equal("16.5", g0.Rows[1].Cells[4].Value.ToString());
                Assert.NotEqual("0", g0.Rows[1].Cells[2].Value.ToString());

                invoke(f, "btnRemove0_Click", get<object>(f, "btnRemove0"), EventArgs.Empty);
                Assert.Equal(0, saved(t));
            });
        }

        /// <summary>
        /// A patient clicked in the list while the box still holds another patient's number is
        /// shown as the one clicked; a patient then found by his typed IP number gets his own
        /// timetable, shown and saved as his, the listed patient's left as it was.
        /// </summary>
        [Fact]
        public void TheTimetableIsThePatientShownNotTheListsCurrentRow()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = "PB" + t;
                pickPatient(f, t);
                Assert.Equal("PA" + t, get<TextBox>(f, "txtPatientNo").Text);
                time(f, t, 0, "10");
                invoke(f, "btnOK0_Click", get<object>(f, "btnOK0"), EventArgs.Empty);
                Assert.Equal(1, saved(t));

                get<TextBox>(f, "txtIpNo").Text = "IB" + t;
                invoke(f, "btnSearchIpNo_Click", get<object>(f, "btnSearchIpNo"), EventArgs.Empty);
                Assert.Equal("PB" + t, get<TextBox>(f, "txtPatientNo").Text);
                Assert.Equal("0", ((DataGridView)get<object>(f, "g0")).Rows[0].Cells[2].Value.ToString());
                time(f, t, 1, "11");
                invoke(f, "btnOK0_Click", get<object>(f, "btnOK0"), EventArgs.Empty);
            });
            Assert.Equal(1, saved(t));
            Assert.Equal("10", value("select ct.ftime from consultationTime ct join patients p on ct.patientId=p.patientId where p.patientNo=@p0", "PA" + t).ToString());
            Assert.Equal("11", value("select ct.ftime from consultationTime ct join patients p on ct.patientId=p.patientId join ipRegister ir on ct.ipId=ir.ipId where p.patientNo=@p0 and ir.ipNo=@p1", "PB" + t, "IB" + t).ToString());
        }

        /// <summary>
        /// A period longer than the day grid's 200 rows cannot be shown: the look-up says so,
        /// where it went on with no word and OK later said no entry was given.
        /// </summary>
        [Fact]
        public void APeriodLongerThanTheDayGridIsToldOnLookUp()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(boxes, f =>
            {
                get<DateTimePicker>(f, "dtpTo").Value = get<DateTimePicker>(f, "dtpFrom").Value.Date.AddDays(250);
                pickPatient(f, t);
                Assert.Single(boxes);
            });
        }

        [Fact]
        public void ATimePast24AndATimetableWithNoTimeAreRefused()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(boxes, f =>
            {
                pickPatient(f, t);
                invoke(f, "btnOK0_Click", get<object>(f, "btnOK0"), EventArgs.Empty);
                Assert.Contains("No Consultation Entry Given.", boxes);

                time(f, t, 0, "25");
                invoke(f, "btnOK0_Click", get<object>(f, "btnOK0"), EventArgs.Empty);
                Assert.Contains(boxes, b => b.StartsWith("ERROR!!!Time is Incorrect"));
                Assert.Equal(0, saved(t));
            });
        }

        /// <summary>
        /// A day's time saved, changed and saved again keeps one entry, at the new time; after
        /// Remove, a day timed and saved is kept.
        /// </summary>
        [Fact]
        public void ATimetableSavedAgainOrAfterRemoveKeepsWhatIsShown()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(boxes, f =>
            {
                pickPatient(f, t);
                time(f, t, 0, "10");
                invoke(f, "btnOK0_Click", get<object>(f, "btnOK0"), EventArgs.Empty);
                time(f, t, 0, "11");
                invoke(f, "btnOK0_Click", get<object>(f, "btnOK0"), EventArgs.Empty);
                Assert.Equal(1, saved(t));
                Assert.Equal("11", value("select ct.ftime from consultationTime ct join patients p on ct.patientId=p.patientId where p.patientNo=@p0", "PA" + t).ToString());

                invoke(f, "btnRemove0_Click", get<object>(f, "btnRemove0"), EventArgs.Empty);
                Assert.Equal(0, saved(t));
                time(f, t, 1, "12");
                invoke(f, "btnOK0_Click", get<object>(f, "btnOK0"), EventArgs.Empty);
                Assert.Equal("OK..[1 entries]", boxes.Last());
            });
            Assert.Equal(1, saved(t));
        }
    }
}
