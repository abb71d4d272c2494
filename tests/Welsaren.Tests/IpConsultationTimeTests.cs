using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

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

        static object field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static void call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        static object scalar(string sql, params object[] values)
        {
            using (SqlCommand cmd = new SqlCommand(sql, DbModule.con))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                object o = cmd.ExecuteScalar();
                return o == DBNull.Value ? null : o;
            }
        }

        /// <summary>
        /// The admitted patient of the register seed, put in the care of a yoga therapist, and an
        /// ayurveda doctor.
        /// </summary>
        static string seed()
        {
            string t = RoomAllotmentSearchTests.seed();
            if (scalar("select count(*) from designations where designation='DOCTOR'").ToString() == "0")
                scalar("insert into designations(designation,acronym) values('DOCTOR','DR')");
            if (scalar("select count(*) from categories where category='AYURVEDA'").ToString() == "0")
                scalar("insert into categories(category) values('AYURVEDA')");
            scalar("insert into employees(employee,employeeNo,deptId,designationId) values(@p0,@p1,91,0)", "YOGI " + t, "Y" + t);
            scalar("insert into employees(employee,employeeNo,deptId,designationId) select @p0,@p1,0,designationId from designations where designation='DOCTOR'", "VAIDYA " + t, "V" + t);
            scalar("SET IDENTITY_INSERT doctors ON;insert into doctors(doctorId,categoryId) select e.employeeId,c.categoryId from employees e,categories c where e.employee=@p0 and c.category='AYURVEDA';SET IDENTITY_INSERT doctors OFF", "VAIDYA " + t);
            scalar("insert into ipPatientVsEmployees(patientId,employeeId) select p.patientId,e.employeeId from patients p,employees e where p.patientNo=@p0 and e.employee=@p1", "PA" + t, "YOGI " + t);
            return t;
        }

        static void withScreen(List<string> boxes, Action<Form> job)
        {
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    boxes.Add(text == null ? f.Text : text.GetValue(f).ToString());
                    f.DialogResult = DialogResult.Yes;
                    f.Close();
                }
            };
            closer.Start();
            try
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Form f = main.openForm(scalar("select formName from menubar where formName like '%;IpConsultationTime;%'").ToString());
                    Assert.NotNull(f);
                    job(f);
                    f.Close();
                    main.Close();
                }
            }
            finally { closer.Stop(); }
        }

        /// <summary>The therapist's list, and the patient on it picked as a click picks it.</summary>
        static void pickPatient(Form f, string t)
        {
            ComboBox therapist = (ComboBox)field(f, "cmbEmployee");
            therapist.SelectedItem = therapist.Items.Cast<object>().First(i => i.ToString() == "YOGI " + t);
            DataGridView g1 = (DataGridView)field(f, "g1");
            Assert.Equal(2, g1.RowCount);
            Assert.Equal("ANIL " + t, g1.Rows[0].Cells[6].Value.ToString());
            g1.CurrentCell = g1.Rows[0].Cells[0];
            call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(0, 0));
        }

        /// <summary>A day's row clicked, the doctor chosen and the time typed.</summary>
        static void time(Form f, string t, int row, string hours)
        {
            DataGridView g0 = (DataGridView)field(f, "g0");
            g0.CurrentCell = g0.Rows[row].Cells[0];
            call(f, "g0_CellClick", g0, new DataGridViewCellEventArgs(0, row));
            ComboBox doctor = (ComboBox)field(f, "cmbEmployee2");
            doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "VAIDYA " + t);
            TextBox box = (TextBox)field(f, "txtTime");
            box.Text = hours;
            call(f, "txtTime_KeyUp", box, new KeyEventArgs(Keys.D0));
        }

        static int saved(string t)
        {
            return Convert.ToInt32(scalar("select count(*) from consultationTime ct join patients p on ct.patientId=p.patientId where p.patientNo=@p0", "PA" + t));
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
                call(f, "btnOK0_Click", field(f, "btnOK0"), EventArgs.Empty);
                Assert.Contains("OK..[2 entries]", boxes);
                Assert.Equal(2, saved(t));

                pickPatient(f, t);
                DataGridView g0 = (DataGridView)field(f, "g0");
                Assert.Equal("10", g0.Rows[0].Cells[4].Value.ToString());
                Assert.Equal("VAIDYA " + t, g0.Rows[0].Cells[6].Value.ToString());
                Assert.Equal("16.5", g0.Rows[1].Cells[4].Value.ToString());
                Assert.NotEqual("0", g0.Rows[1].Cells[2].Value.ToString());

                call(f, "btnRemove0_Click", field(f, "btnRemove0"), EventArgs.Empty);
                Assert.Equal(0, saved(t));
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
                call(f, "btnOK0_Click", field(f, "btnOK0"), EventArgs.Empty);
                Assert.Contains("No Consultation Entry Given.", boxes);

                time(f, t, 0, "25");
                call(f, "btnOK0_Click", field(f, "btnOK0"), EventArgs.Empty);
                Assert.Contains(boxes, b => b.StartsWith("ERROR!!!Time is Incorrect"));
                Assert.Equal(0, saved(t));
            });
        }
    }
}
