/*
 * Drives the service request screen as a user would and checks what it saves. Each test seeds its
 * own doctor and patient through seed and opens the screen from the menu row that row finds, using
 * withScreen. It sets the screen's controls and runs its handlers by reflection. It then checks
 * the message box texts gathered in boxes and counts that patient's serviceRequest rows. Every
 * test first requires that the shared start returned "Y", since the tables and menu rows it uses
 * come from that start.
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
    /// Service requests (ServiceRequest), opened from its menu row: a doctor's two lab tests for a
    /// patient are saved as two requests and come back in the patient's request list when he is
    /// searched again; two picked from the lab lists (one ticked, one chosen) are saved as two
    /// requests; a request with no requesting doctor is refused; a department chosen, and My
    /// Entries ticked, list the surgery types and the lab tests.
    /// </summary>
    [Collection("Start")]
    public class ServiceRequestTests
    {
        /// <summary>
        /// The "Start" collection's fixture, built once for the collection; its startResult is "Y"
        /// when the program's start succeeded.
        /// </summary>
        StartFixture start;

        public ServiceRequestTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A doctor and a patient; names end with the tag.</summary>
        static string seed()
        {
            // Ticks / 10000 is milliseconds, and % 10000000 keeps the last seven digits:
            // 638400000001234567 ticks give 63840000000123 ms and the tag "123". Counts by "R"+t
            // then see only this test's patient, as long as no two seeds get the same tag.
            string t = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            // The employee insert below takes its designationId by the name DOCTOR, so that row is
            // added when it is missing.
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            // cmbDoctor lists the doctor as "DR "+t, and the tests pick the doctor by that text.
            value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p1,0,1,designationId from designations where designation='DOCTOR'", "DR " + t, "S" + t);
            // @p2 fills both dob and regDate, fifty years before systemDate; the tests find the
            // patient by its patientNo "R"+t.
            value("insert into patients(patientNo,patient,sex,dob,statusId,regDate,patientType) values(@p0,@p1,'M',@p2,1,@p2,'O')", "R" + t, "RAMU " + t, CModule.systemDate.Date.AddYears(-50));
            return t;
        }

        /// <summary>
        /// Types the patient number, then runs the search handler with the patient-number button as
        /// its sender.
        /// </summary>
        static void search(Form f, string t)
        {
            get<TextBox>(f, "txtPatientNo").Text = "R" + t;
            call(f, "btnSearch_Click", get<Button>(f, "btnSearchPatientNo"));
        }

        /// <summary>
        /// The menubar row whose class part is ServiceRequest and whose mode is menu; scalar gives
        /// the first match, or null when there is none.
        /// </summary>
        static string row()
        {
            return scalar("select formName from menubar where formName like '%;ServiceRequest;%;menu'");
        }

        [Fact]
        public void TwoLabTestsAreRequestedAndShownAgain()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f =>
            {
                search(f, t);
                // The patient's name in lblPatient8 shows that the search found the seeded
                // patient.
                Assert.StartsWith("RAMU " + t, get<Label>(f, "lblPatient8").Text);
                ComboBox doctor = get<ComboBox>(f, "cmbDoctor");
                doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "DR " + t);
                // Two tests in one request text, separated by ';'.
                get<TextBox>(f, "txtRequest1").Text = "HAEMOGLOBIN;BLOOD SUGAR";
                call(f, "btnAddRequest_Click", get<Button>(f, "btnAddRequest"));
                // The box reports one request generated, while the count after the screen closes
                // expects two LAB rows, one for each test name.
                Assert.Contains("1 Request[s] Generated..", boxes);

                search(f, t);
                DataGridView g2 = get<DataGridView>(f, "g2");
                // The last grid row is left out as the empty new row; column 3 holds each
                // request's test name.
                List<string> tests = Enumerable.Range(0, g2.RowCount - 1).Select(r => g2.Rows[r].Cells[3].Value.ToString()).ToList();
                Assert.Contains("HAEMOGLOBIN", tests);
                Assert.Contains("BLOOD SUGAR", tests);
            });
            // Counted after withScreen returns, by patient number and LAB type, so rows from other
            // tests don't count.
            Assert.Equal("2", scalar("select count(*) from serviceRequest sr join patients p on sr.patientId=p.patientId join serviceRequestType t on sr.typeId=t.typeId where p.patientNo=@p0 and t.ftype='LAB'", "R" + t));
        }

        [Fact]
        public void TwoLabTestsPickedFromTheLabListsAreRequested()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // The lab test codes that LabMasterTests.tests returns, turned into their names,
            // because both lab lists on the screen show names.
            string[] names = LabMasterTests.tests().Select(c => scalar("select testName from labTests where testCode=@p0", c)).ToArray();
            withScreen(row(), new List<string>(), f =>
            {
                search(f, t);
                ComboBox doctor = get<ComboBox>(f, "cmbDoctor");
                doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "DR " + t);
                // One ticked in the single-test list, one chosen in the drop-down.
                CheckedListBox single = get<CheckedListBox>(f, "chkSingleTest");
                // names[1] is ticked and also made the selected item of the single-test list.
                single.SetItemChecked(single.Items.IndexOf(names[1]), true);
                single.SelectedIndex = single.Items.IndexOf(names[1]);
                get<ComboBox>(f, "cmbTestName").SelectedItem = names[0];
                call(f, "btnAddRequest_Click", get<Button>(f, "btnAddRequest"));
            });
            // One row for the ticked name and one for the name chosen in the drop-down, matched on
            // request1.
            Assert.Equal("2", scalar("select count(*) from serviceRequest sr join patients p on sr.patientId=p.patientId where p.patientNo=@p0 and sr.request1 in (@p1,@p2)", "R" + t, names[0], names[1]));
        }

        [Fact]
        public void TheSurgeryListHoldsTheSurgeryTypesOnADepartmentAndOnMyEntries()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed(), code = LabMasterTests.tests()[0];
            value("insert into surgeryTypes(surgeryType,surgeryId,fee) values(@p0,7,0)", "HERNIA REPAIR " + t);
            withScreen(row(), new List<string>(), f =>
            {
                ComboBox surgery = get<ComboBox>(f, "cmbService5");
                // Choosing AYURVEDA fills the surgery list and the test list that are checked
                // next.
                get<ComboBox>(f, "cmbCategory").SelectedItem = "AYURVEDA";
                Assert.Contains("HERNIA REPAIR " + t, surgery.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Contains(scalar("select testName from labTests where testCode=@p0", code), get<ComboBox>(f, "cmbTestName").Items.Cast<object>().Select(o => o.ToString()));
                // The surgery list is emptied so that the check after ticking My Entries shows
                // that the tick refilled it.
                surgery.Items.Clear();
                get<CheckBox>(f, "chkMyEntries").Checked = true;
                Assert.Contains("HERNIA REPAIR " + t, surgery.Items.Cast<object>().Select(o => o.ToString()));
            });
        }

        [Fact]
        public void ARequestWithNoDoctorIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f =>
            {
                search(f, t);
                // A request text is given, but no doctor is chosen in cmbDoctor.
                get<TextBox>(f, "txtRequest1").Text = "HAEMOGLOBIN";
                call(f, "btnAddRequest_Click", get<Button>(f, "btnAddRequest"));
            });
            Assert.Contains("Test Requesting Doctor Missing.. [Check *Compulsory  Entries]", boxes);
            // The refusal leaves no serviceRequest row for the patient.
            Assert.Equal("0", scalar("select count(*) from serviceRequest sr join patients p on sr.patientId=p.patientId where p.patientNo=@p0", "R" + t));
        }
    }
}
