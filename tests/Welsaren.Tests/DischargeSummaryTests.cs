/*
 * Drives the discharge summary screen against the database. seed makes a doctor and an admitted
 * patient tagged with a run string t, and write fills in and saves a summary on an open screen.
 * Each test then checks the screen, the tables and, in the first, the discharge register opened
 * from the main form. The tests share only the Start collection fixture, whose startResult must be
 * Y first.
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
    /// The discharge summary (DischargeSummary), opened from its menu row: an admitted patient's
    /// summary written, saved with the status Discharged, reopened, printed and the stay found in
    /// the discharge register.
    /// </summary>
    [Collection("Start")]
    public class DischargeSummaryTests
    {
        StartFixture start;

        public DischargeSummaryTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// A doctor, and patient PD (status 14, Admitted) admitted four
        /// days ago under IP# ID (patients.ipId his stay).
        /// </summary>
        static string seed()
        {
            // Ticks / 10000 counts milliseconds, and the remainder keeps the last seven digits, so
            // t changes every millisecond. A count ending 1234567 gives patient PD1234567 and
            // doctor DR 1234567.
            string t = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            // Twice the last six millisecond digits plus 300000000 gives an even id from 300000000
            // to 301999998, which fits in an int. A count ending 123456 gives 300246912.
            int ipId = (int)(DateTime.Now.Ticks / 10000 % 1000000) * 2 + 300000000;
            DateTime today = CModule.systemDate.Date;
            // The doctor insert below takes its designationId from the DOCTOR row. Without that
            // row its select yields nothing and no doctor is made.
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p1,0,1,designationId from designations where designation='DOCTOR'", "DR " + t, "D" + t);
            // The patient gets status 14 and the same ipId as the stay inserted next, which is how
            // patients.ipId points at his stay.
            value("insert into patients(patientNo,patient,sex,dob,statusId,regDate,ipId,patientType) values(@p0,@p1,'M',@p2,14,@p3,@p4,'I')", "PD" + t, "DEV " + t, today.AddYears(-50), today.AddDays(-4), ipId);
            value("insert into ipRegister(ipId,patientId,ipNo,admittedDate,admittedTime,Remarks,balance,statusId) select @p0,patientId,@p1,@p2,'10','NA',0,14 from patients where patientNo=@p3",
                ipId, "ID" + t, today.AddDays(-4), "PD" + t);
            return t;
        }

        /// <summary>
        /// The menubar row is found by its DischargeSummary form name and its trailing discharge
        /// tag, so the screen opens as that menu row opens it.
        /// </summary>
        static string row()
        {
            return scalar("select formName from menubar where formName like '%;DischargeSummary;%;discharge'");
        }

        /// <summary>
        /// The patient is found by number, with the IP number cleared. The doctor is picked by
        /// display text, so First throws if the seeded doctor is not listed. The status text is
        /// read from patientStatus for statusId 49, the status the first test expects. The 11 set
        /// in nudAdmissionTime is the dischargeTime checked later.
        /// </summary>
        static void write(Form f, string t, string diagnosis)
        {
            get<TextBox>(f, "txtPatientNo").Text = "PD" + t;
            get<TextBox>(f, "txtIpNo").Text = "";
            call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
            ComboBox doctor = get<ComboBox>(f, "cmbDoctor3");
            doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "DR " + t);
            get<ComboBox>(f, "cmbStatus").Text = scalar("select fstatus from patientStatus where statusId=49");
            get<DateTimePicker>(f, "dtpDischargeDate").Value = CModule.systemDate.Date;
            get<NumericUpDown>(f, "nudAdmissionTime").Value = 11;
            get<TextBox>(f, "txtFinalDiagnosis").Text = diagnosis;
            get<TextBox>(f, "txtAdvice").Text = "REST FOR A WEEK";
            call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
        }

        [Fact]
        public void ASummarySavedDischargesThePatientAndIsReopenedPrintedAndRegistered()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // The path is the printingMedia setting with the file name appended directly, so the
            // setting must end with a separator.
            string pdf = System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "DischargeSummary.pdf";
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f =>
            {
                write(f, t, "ENTERIC FEVER");
                Assert.Contains("OK..", boxes);
                // The diagnosis is cleared before the IP number search, so the checks below pass
                // only if the search reloaded the saved summary.
                get<TextBox>(f, "txtFinalDiagnosis").Text = "";
                call(f, "btnSearchIpNo_Click", get<Button>(f, "btnSearchIpNo"));
                Assert.Equal("ENTERIC FEVER", get<TextBox>(f, "txtFinalDiagnosis").Text);
                Assert.Equal("REST FOR A WEEK", get<TextBox>(f, "txtAdvice").Text);
                Assert.True(get<Button>(f, "btnEdit").Enabled);
                // Any earlier PDF is deleted first, so the %PDF header read below comes from this
                // click.
                System.IO.File.Delete(pdf);
                call(f, "btnPdf_Click", get<Button>(f, "btnPdf"));
                Assert.StartsWith("%PDF", System.IO.File.ReadAllText(pdf));
            });
            // After the screen closes, the patient and the stay both carry status 49. The stay's
            // dischargeTime is the 11 typed in write, read as 49|11.
            Assert.Equal("49", scalar("select statusId from patients where patientNo=@p0", "PD" + t));
            Assert.Equal("49|11", scalar("select convert(varchar,statusId) + '|' + convert(varchar,dischargeTime) from ipRegister where ipNo=@p0", "ID" + t));
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = main.openForm(scalar("select formName from menubar where formName like '%;RoomAllotmentSearch;%;Discharge'"));
                get<DateTimePicker>(f, "dtpFromDate").Value = CModule.systemDate.AddDays(-1);
                get<DateTimePicker>(f, "dtpToDate").Value = CModule.systemDate;
                get<TextBox>(f, "txtPatientNo").Text = "";
                call(f, "btnAdmissionSearch_Click", get<Button>(f, "btnAdmissionSearch"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                // Each row is flattened to its cell texts joined by |, with null cells as empty
                // text, so the IP number and patient name are found as neighbouring cells.
                string rows = string.Join("\n", g1.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString()))));
                Assert.Contains("|ID" + t + "|DEV " + t + "|", rows);
                f.Close();
                main.Close();
            }
        }

        [Fact]
        public void APatientPickedFromTheDoctorsListOpensHisRadiologyAndConsultationRegisters()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // Linking the patient to the seeded doctor is what puts him in that doctor's list on
            // the screen.
            value("insert into ipPatientVsEmployees(patientId,employeeId) select p.patientId,e.employeeId from patients p,employees e where p.patientNo=@p0 and e.employee=@p1", "PD" + t, "DR " + t);
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f =>
            {
                ComboBox doctor = get<ComboBox>(f, "cmbEmployee");
                doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "DR " + t);
                DataGridView g1 = get<DataGridView>(f, "g1");
                Assert.Equal(2, g1.RowCount);
                g1.CurrentCell = g1.Rows[0].Cells[6];
                call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(6, 0));
                Assert.Equal("PD" + t, get<TextBox>(f, "txtPatientNo").Text);
                call(f, "lnk_Click", get<LinkLabel>(f, "lnkRadiology"));
                call(f, "lnk_Click", get<LinkLabel>(f, "lnkOtherDept"));
                // Last picks the most recently opened form of each type, and its Tag carries what
                // the link passed on.
                Form checkups = Application.OpenForms.Cast<Form>().Last(o => o.GetType().Name == "CheckupSearches");
                Form consultations = Application.OpenForms.Cast<Form>().Last(o => o.GetType().Name == "ConsultationSearch");
                Assert.Equal("PD" + t + ";DEV " + t + ";-Select One-;Radiology", checkups.Tag);
                Assert.Equal("innerP;PD" + t + ";DEV " + t, consultations.Tag);
                checkups.Close();
                consultations.Close();
            });
        }

        [Fact]
        public void AnEditedSummaryReplacesTheSavedOne()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f =>
            {
                write(f, t, "ENTERIC FEVER");
                write(f, t, "MALARIA");
            });
            // One row holding MALARIA shows the second save replaced the first. An added row would
            // make the count read 2.
            Assert.Equal("1|MALARIA", scalar("select convert(varchar,count(*)) + '|' + max(d.finalDiagnosis) from dischargeRegister d join ipRegister ir on d.ipId=ir.ipId where ir.ipNo=@p0", "ID" + t));
        }
    }
}
