using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Patients registered from the Patient Registration row and found again from the Patient
    /// Search row, by name and by number; a registration without a name is refused; a patient
    /// never seen is listed, in readable columns, among the inactive ones of page 4.
    /// </summary>
    [Collection("Start")]
    public class PatientSearchTests
    {
        StartFixture start;

        public PatientSearchTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Registers a patient through the registration screen as a user fills it; returns the
        /// number the screen gave.
        /// </summary>
        public static string register(string name, List<string> boxes)
        {
            string no = null;
            withScreen("Patient Registration;PatientRegistration;40;newregn", boxes, f =>
            {
                no = get<TextBox>(f, "txtPatientNo").Text;
                get<TextBox>(f, "txtPatient").Text = name;
                get<ComboBox>(f, "cmbSex").Text = "F";
                get<DateTimePicker>(f, "dtpDOB").Value = DateTime.Today.AddYears(-30);
                get<TextBox>(f, "txtMobileNo").Text = "9847000001";
                get<TextBox>(f, "txtAddress").Text = "MG ROAD";
                call(f, "btnSave_Click", get<Button>(f, "btnSave"));
            });
            return no;
        }

        static DataGridView search(Form f, string no, string name)
        {
            get<TextBox>(f, "txtPatientNo").Text = no;
            get<TextBox>(f, "txtPatient").Text = name;
            Button btnSearch = get<Button>(f, "btnSearch");
            call(f, "cmdSearch_Click", btnSearch);
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!btnSearch.Enabled && DateTime.Now < until) Application.DoEvents();
            return get<DataGridView>(f, "g1");
        }

        [Fact]
        public void ANeverSeenPatientIsListedInReadableColumnsOnPage4()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = register("IDLE " + DateTime.Now.Ticks, boxes);
            withScreen("Patient Search;PatientSearch;40;menu", boxes, f =>
            {
                get<TextBox>(f, "txtMonths4").Text = "1";
                call(f, "btnSearch4_Click", get<Button>(f, "btnSearch4"));
                finishWork(f);
                DataGridView g4 = get<DataGridView>(f, "g4");
                Assert.Contains(g4.Rows.Cast<DataGridViewRow>(), r => (r.Cells["Patient#"].Value ?? "").ToString() == no);
                Assert.All(g4.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible), c => Assert.True(c.Width >= 30, c.HeaderText + ": " + c.Width));
            });
        }

        [Fact]
        public void ARegisteredPatientIsFoundByNameAndByNumber()
        {
            Assert.Equal("Y", start.startResult);
            string name = "SITA " + DateTime.Now.Ticks;
            List<string> boxes = new List<string>();
            string no = register(name, boxes);
            Assert.StartsWith("OP1", no);
            Assert.Contains("Patient " + no + " registered", boxes);
            Assert.Equal(name, scalar("select patient from patients where patientNo=@p0", no));
            Assert.Equal(no, scalar("select entryValue from locations where fentry='uRpatientNo' and locationId=1"));

            withScreen("Patient Search;PatientSearch;40;menu", boxes, f =>
            {
                DataGridView g1 = search(f, "", name);
                Assert.Equal(no, g1.Rows[0].Cells[1].Value.ToString());
                Assert.Equal(name, g1.Rows[0].Cells[3].Value.ToString());
                g1 = search(f, no, "");
                Assert.Equal(name, g1.Rows[0].Cells[3].Value.ToString());
                Assert.Equal(1, g1.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            });
        }

        /// <summary>
        /// Page 1's labels, which once stood after their boxes ("Doctor" right before the City list,
        /// "Modified By" before the phone box). Each, and the Age and Date ticks, stands right
        /// before the box it names, in its row, read left to right.
        /// </summary>
        [Fact]
        public void EachLabelStandsRightBeforeItsBox()
        {
            Assert.Equal("Y", start.startResult);
            withScreen("Patient Search;PatientSearch;40;menu", new List<string>(), f =>
            {
                foreach (string row in new[] { "lblPatient txtPatient", "lblPatientNo txtPatientNo", "label16 cmbCategory", "chkAge nudAgeFrom nudAgeTo",
                    "label7 cmbModifiedBy", "label5 cmbDoctor", "City cmbCity", "lblHeading txtHeading", "label1 txtAddress", "chkDate dtpFromDate dtpToDate",
                    "label15 txtPatientNoFrom", "label9 txtPatientNoTo", "lblState cmbState" })
                {
                    string[] n = row.Split(' ');
                    for (int i = 1; i < n.Length; i++)
                    {
                        Control a = get<Control>(f, n[i - 1]), b = get<Control>(f, n[i]);
                        Assert.True(a.Top == b.Top && b.Left > a.Right && b.Left - a.Right <= 10, row);
                    }
                }
            });
        }

        [Fact]
        public void ARegistrationWithoutANameIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string count = scalar("select count(*) from patients");
            string no = register("", boxes);
            Assert.Contains("Enter the patient's name", boxes);
            Assert.Equal(count, scalar("select count(*) from patients"));
        }
    }
}
