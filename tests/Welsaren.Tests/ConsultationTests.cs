using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The doctor's consultation screen (Consultation) opened from its menu row.
    /// </summary>
    [Collection("Start")]
    public class ConsultationTests
    {
        const string row = "Consultation;Consultation;40;doctorConsult";
        StartFixture start;

        public ConsultationTests(StartFixture fixture)
        {
            start = fixture;
        }

        #region Save (i13b)

        /// <summary>A doctor for the consultation, known to the screen's doctor lists when it opens.</summary>
        static string doctor(string name)
        {
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                scalar("insert into designations(designation,acronym) values('DOCTOR','DR')");
            scalar("insert into employees(employee,employeeNo,designationId) select @p0,@p0,designationId from designations where designation='DOCTOR'", name);
            return name;
        }

        static void open(Form f, string no, string dr)
        {
            get<TextBox>(f, "txtPatientNo4").Text = no;
            call(f, "btnSearch_Click", get<Button>(f, "btnPatientNo"));
            ComboBox doctors = get<ComboBox>(f, "cmbDoctor5");
            doctors.SelectedIndex = doctors.Items.Cast<DataItem>().ToList().FindIndex(d => d.ToString() == dr);
        }

        [Fact]
        public void AConsultationWithAPrescriptionAndATestRequestShowsInTheCourseAndTheLabsPendingList()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("LATHA " + DateTime.Now.Ticks, boxes);
            string run = (DateTime.Now.Ticks % 1000000).ToString();
            string dr = doctor("DR ASHA " + run), medicine = "AMOXYCILLIN " + run;
            scalar("insert into itemsMaster(prodId,itemId,item,igId) select isnull(max(prodId),0)+1,isnull(max(prodId),0)+1,@p0,1 from itemsMaster", medicine);
            withScreen(row, boxes, f =>
            {
                open(f, no, dr);
                get<TextBox>(f, "txtComplaint").Text = "Fever And Cough";
                get<TextBox>(f, "txtDiagnos").Text = "URTI";
                get<TextBox>(f, "txtTempr").Text = "100.2";
                TextBox instruction = get<TextBox>(f, "txtNursingInstruction");
                foreach (string s in new[] { medicine, "STEAM INHALATION" })
                {
                    instruction.Text = s;
                    get<TextBox>(f, "txtDays3").Text = "5";
                    call(f, "txtNursingInstruction_KeyDown", instruction, new KeyEventArgs(Keys.Enter));
                }
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd1"));
                get<TextBox>(f, "txtDiagnos").Text = "PHARYNGITIS";
                call(f, "btnAdd_Click", get<Button>(f, "btnEdit1"));
                get<TextBox>(f, "txtRequest4").Text = "HAEMOGLOBIN";
                call(f, "btnAddRequest4_Click", get<Button>(f, "btnRequest4"));
            });
            Assert.Equal(2, boxes.Count(b => b.StartsWith("OK, Consultation Details Saved..")));
            Assert.Contains("1 Request[s] Generated/Modified..", boxes);
            string id = scalar("select patientId from patients where patientNo=@p0", no);
            Assert.Equal("1|PHARYNGITIS|Y", scalar("select convert(varchar,count(*))+'|'+max(Diagnos)+'|'+max(consulted) from consultRegister where patientId=@p0", id));
            Assert.Equal("2", scalar("select count(*) from nursingInstructionSub s join consultRegister c on s.consultId=c.consultId where c.patientId=@p0", id));

            withScreen("Patient History Details;PatientHistory;40;menu", boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                DataGridViewRow pm = g1.Rows.Cast<DataGridViewRow>().Single(r => (r.Cells[2].Value ?? "").ToString() == "pmId");
                Assert.StartsWith("Prescription, Doctor: " + dr, pm.Cells[4].Value.ToString());
                g1.CurrentCell = pm.Cells[3];
                call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(3, pm.Index));
                DataGridView g2 = get<DataGridView>(f, "g2");
                Assert.Equal(medicine + "|5", g2.Rows[0].Cells["Medicine"].Value + "|" + g2.Rows[0].Cells["Days"].Value);
                Assert.Equal(1, g2.Rows.Cast<DataGridViewRow>().Count(r => r.Cells["Medicine"].Value != null && r.Cells["Medicine"].Value.ToString() != ""));
            });
            withScreen("Lab Billing;LabMaster;40;Internal", boxes, f =>
            {
                DataGridView g2 = get<DataGridView>(f, "g2");
                Assert.Contains(g2.Rows.Cast<DataGridViewRow>(), r => (r.Cells[3].Value ?? "").ToString() == no && r.Cells[5].Value.ToString() == "#Single Test#");
            });
        }

        [Fact]
        public void ASaveWithoutAPatientOrWithAShortComplaintIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("SARALA " + DateTime.Now.Ticks, boxes);
            string dr = doctor("DR RAVI " + (DateTime.Now.Ticks % 1000000));
            withScreen(row, boxes, f =>
            {
                get<TextBox>(f, "txtComplaint").Text = "Headache";
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd1"));
                open(f, no, dr);
                get<TextBox>(f, "txtComplaint").Text = "Flu";
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd1"));
            });
            Assert.Contains("Patient Details Missing.. [Type Patient No, Click Search]", boxes);
            Assert.Contains("Complaint Missing! [Min 4 Chars]", boxes);
            Assert.Equal("0", scalar("select count(*) from consultRegister c join patients p on c.patientId=p.patientId where p.patientNo=@p0", no));
        }

        #endregion
    }
}
