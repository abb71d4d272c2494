/*
 * Registers a patient, inserts a consultation for him dated CModule.systemDate, then searches the
 * register by his number and checks the listed diagnosis and the total label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The consultation register (ConsultationSearch) opened from its menu row lists a
    /// registered patient's consultation of today, found by the patient's number.
    /// </summary>
    [Collection("Start")]
    public class ConsultationSearchTests
    {
        StartFixture start;

        public ConsultationSearchTests(StartFixture fixture)
        {
            start = fixture;
        }

        [Fact]
        public void APatientsConsultationIsListed()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("MIRA " + DateTime.Now.Ticks, boxes);
            // A single consultation for a freshly registered patient, so the register must show
            // exactly one, with VIRAL FEVER in column 6.
            scalar("insert into consultRegister(doctorId,patientId,dutyDate,complaint,diagnos,remarks,patientType,tokenNo) select 0,patientId,@p1,'FEVER','VIRAL FEVER','NA','O',3 from patients where patientNo=@p0", no, CModule.systemDate);
            withScreen("Consultation Register;ConsultationSearch;47;menu", boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearch_Click", get<Button>(f, "btnSearch"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                Assert.Equal("VIRAL FEVER", g1.Rows[0].Cells[6].Value.ToString());
                Assert.Equal("1 consultation(s)", get<Label>(f, "lblTotal").Text);
            });
        }
    }
}
