/*
 * Drives the DischargeSummary screen through the Screens helpers, which reach its private controls
 * and handlers by name, and reads the results back from the database. Each test first calls seed,
 * which inserts a fresh doctor, nurse and two admitted patients under one suffix, so its rows can
 * be told apart from earlier runs. The screen is opened either directly with Tag "inner" inside
 * answering, or through its menubar row with withScreen. Saves are checked with SQL through chart,
 * scalar and rows, and by the message texts the helpers collect, such as "OK..". All tests share
 * one StartFixture through the "Start" collection and stop at once unless its startResult is "Y".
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
    /// The discharge summary's nursing chart, staff and consultation pages (DischargeSummary): opened
    /// as the help centre opens it (Tag "inner", all pages), a day's vitals and a drug given are
    /// charted for an admitted patient, listed, edited and removed, and its Close closes it; the drug
    /// chart's Medicine box lists the medicines beginning with the typed letters, its and the dose
    /// list's rows whole under their headings; Enter in Extra moves on to Extra 2; from its
    /// menu row two patients are put on a nurse's list and listed ticked, and a consultation of the
    /// stay is listed and shown.
    /// </summary>
    [Collection("Start")]
    public class DischargeSummaryPagesTests
    {
        /// <summary>
        /// Shared start-up state; its startResult holds "Y" when the program started, and otherwise
        /// the text the first assert reports.
        /// </summary>
        StartFixture start;

        public DischargeSummaryPagesTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// A doctor DS..., a nurse NS..., patients QA... and QB... admitted (status Admitted) under
        /// stays QIA... and QIB..., the route ORAL and the dose 1 TAB.
        /// </summary>
        static string seed()
        {
            // Milliseconds since year one, cut to their last seven digits, e.g. 63_812_345_678_901
            // ms gives "5678901". The suffix has no leading zeros, so it can be shorter than seven
            // characters, and it repeats only after about 2.8 hours.
            string t = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            // Dates come from the program's own system date, not the clock, so they match the
            // dates the screen uses.
            DateTime today = CModule.systemDate.Date;
            // Status 15 is created only when absent; every patient and stay below is given it.
            if (scalar("select count(*) from patientStatus where statusId=15") == "0")
                value("insert into patientStatus(statusId,fstatus) values(15,'Admitted')");
            // Each employee's name and number are both its prefix plus t, with the designation
            // found by name; if no such designation row exists, the insert-select adds nothing.
            foreach (string d in new[] { "DOCTOR;DS", "NURSE;NS" })
                value("insert into employees(employee,employeeNo,deptId,firmId,designationId,statusId) select @p0,@p0,1,1,designationId,2 from designations where designation=@p1", d.Split(';')[1] + t, d.Split(';')[0]);
            foreach (string p in new[] { "A", "B" })
            {
                value("insert into patients(patientNo,patient,sex,dob,statusId,regDate,patientType) values(@p0,@p1,'F',@p2,15,@p3,'I')", "Q" + p + t, "PATIENT " + p + t, today.AddYears(-30), today);
                // The stay is inserted before the patient's ipId is set, because the next
                // statement finds the stay by its ipNo.
                value("insert into ipRegister(patientId,ipNo,admittedDate,admittedTime,Remarks,balance,statusId) select patientId,@p0,@p1,'9','NA',0,15 from patients where patientNo=@p2", "QI" + p + t, today, "Q" + p + t);
                value("update patients set ipId=(select ipId from ipRegister where ipNo=@p0) where patientNo=@p1", "QI" + p + t, "Q" + p + t);
            }
            // The route and dose are added only when missing, so repeated runs leave a single row
            // of each.
            if (scalar("select count(*) from medicineRoute where froute='ORAL'") == "0") value("insert into medicineRoute(froute) values('ORAL')");
            if (scalar("select count(*) from ncDosages where dosage='1 TAB'") == "0") value("insert into ncDosages(dosage) values('1 TAB')");
            return t;
        }

        /// <summary>
        /// Selects the item whose text matches; First throws when none does, which fails the test.
        /// </summary>
        static void pick(ComboBox c, string text)
        {
            c.SelectedItem = c.Items.Cast<object>().First(i => i.ToString() == text);
        }

        static string rows(DataGridView g)
        {
            // Skips the grid's new-row placeholder and turns nulls into "". For example, cells
            // null, "QA1", "QIA1" become "|QA1|QIA1", with rows joined by newlines.
            return string.Join("\n", g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString()))));
        }

        /// <summary>Patient QA's chart: vitals rows/drug rows/dose.</summary>
        static string chart(string t)
        {
            // The shared joins narrow each count to the chart rows of patient QA+t.
            string of = " join nursingCareMaster m on s.ncId=m.ncId join patients p on m.patientId=p.patientId where p.patientNo=@p0";
            // Gives "vitals count/drug count/highest dose". With one vitals row and one drug of 1
            // TAB this is "1/1/1 TAB"; with no drug rows isnull leaves the dose empty, as in
            // "0/0/".
            return scalar("select convert(varchar,(select count(*) from nursingCareSub s" + of + ")) + '/' + convert(varchar,(select count(*) from nursingCareSub2 s" + of + ")) + '/' + isnull((select max(s.dose) from nursingCareSub2 s" + of + "),'')", "QA" + t);
        }

        [Fact]
        public void ANursingChartIsSavedListedEditedAndRemovedAndCloseClosesTheScreen()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = answering(() =>
            {
                DischargeSummary f = new DischargeSummary { Tag = "inner" };
                f.Show();
                get<TextBox>(f, "txtPatientNo").Text = "QA" + t;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                pick(get<ComboBox>(f, "cmbEmployee"), "DS" + t);
                Button add = get<Button>(f, "btnNursingCareAdd");
                // The vitals alone, the drug chart's time left as the screen starts it.
                get<TextBox>(f, "txtTime").Text = "10";
                get<TextBox>(f, "txtTempr").Text = "99";
                get<TextBox>(f, "txtPulse").Text = "80";
                // Enter in Extra moves on to Extra 2.
                get<TabControl>(f, "tabControl1").SelectedTab = get<TabPage>(f, "tabPage2");
                get<TextBox>(f, "txtExtra").Focus();
                // Enter is the carriage return '\r'; the box is focused first so that moving focus
                // shows up in ActiveControl.
                invoke(get<TextBox>(f, "txtExtra"), "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Same(get<TextBox>(f, "txtExtra2"), f.ActiveControl);
                call(f, "btnNursingCareAdd_Click", add);
                // Skips the first two cells, drops the cell at index 3, and keeps the next three:
                // time, temperature and pulse.
                Assert.Equal("10|99|80", string.Join("|", get<DataGridView>(f, "g21").Rows[0].Cells.Cast<DataGridViewCell>().Skip(2).Where((c, i) => i != 1).Take(3).Select(c => c.Value.ToString())));
                // A drug given at 10.
                get<TextBox>(f, "txtTime2").Text = "10";
                get<TextBox>(f, "txtMedicine").Text = "PARACETAMOL";
                get<TextBox>(f, "txtDose").Text = "1 TAB";
                Assert.Contains("ORAL", get<ComboBox>(f, "cmbRoute").Items.Cast<object>().Select(o => o.ToString()));
                get<ComboBox>(f, "cmbRoute").Text = "ORAL";
                call(f, "btnNursingCareAdd_Click", add);
                DataGridView g22 = get<DataGridView>(f, "g22");
                Assert.Equal("PARACETAMOL|1 TAB|ORAL", string.Join("|", g22.Rows[0].Cells.Cast<DataGridViewCell>().Skip(4).Take(3).Select(c => c.Value.ToString())));
                Assert.Equal("1/1/1 TAB", chart(t));
                // The drug's dose edited.
                g22.CurrentCell = g22.Rows[0].Cells[4];
                call(f, "g22_CellClick", g22, new DataGridViewCellEventArgs(4, 0));
                get<TextBox>(f, "txtDose").Text = "2 TAB";
                // The add handler is called with the Edit button as sender. The count stays at one
                // drug row while its dose changes.
                call(f, "btnNursingCareAdd_Click", get<Button>(f, "btnNursingCareEdit"));
                Assert.Equal("1/1/2 TAB", chart(t));
                // The vitals removed, the drug kept.
                DataGridView g21 = get<DataGridView>(f, "g21");
                g21.CurrentCell = g21.Rows[0].Cells[4];
                call(f, "g21_CellClick", g21, new DataGridViewCellEventArgs(4, 0));
                call(f, "btnRemoveNursingCare_Click", get<Button>(f, "btnNursingCareRemove"));
                Assert.Equal(1, g21.RowCount);
                Assert.Equal("0/1/2 TAB", chart(t));
                get<TabControl>(f, "tabControl1").SelectedTab = get<TabPage>(f, "tabPage2");
                // PerformClick does nothing when the button cannot be selected, so its page is
                // brought forward first.
                get<Button>(f, "btnClose4").PerformClick();
                Assert.True(f.IsDisposed);
            });
            // One "OK.." each for the vitals save, the drug save, the edit and the remove.
            Assert.Equal(4, boxes.Count(b => b == "OK.."));
        }

        [Fact]
        public void TheMedicineBoxListsTheMedicinesBeginningWithTheTypedLetters()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // The new item gets prodId and itemId both one past the highest prodId, or 1 when the
            // table is empty.
            value("insert into itemsMaster(prodId,itemId,item,igId) select isnull(max(prodId),0)+1,isnull(max(prodId),0)+1,@p0,1 from itemsMaster", "PARACETAMOL " + t);
            // The cross join links the item to every category with type 'C'.
            value("insert into treatmentsCatDoc(prodId,catDocId,ftype) select prodId,categoryId,'C' from itemsMaster,categories where item=@p0", "PARACETAMOL " + t);
            answering(() =>
            {
                DischargeSummary f = new DischargeSummary { Tag = "inner" };
                f.Show();
                get<TabControl>(f, "tabControl1").SelectedTab = get<TabPage>(f, "tabPage2");
                get<CheckBox>(f, "chkShowList").Checked = true;
                // The typed text is the full name plus the first three digits of t, so only this
                // run's item should match. Items from other runs are filtered out by their suffix.
                get<TextBox>(f, "txtMedicine").Text = "PARACETAMOL " + t.Substring(0, 3);
                Assert.Equal(new[] { "PARACETAMOL " + t }, get<ListView>(f, "lvwMedicine").Items.Cast<ListViewItem>().Select(i => i.Text).Where(i => i.EndsWith(t)));
                // Both lists show their rows under the heading, each row as wide as the heading's column.
                call(f, "txtDose_KeyPress", get<TextBox>(f, "txtDose"), new KeyPressEventArgs('1'));
                foreach (ListView l in new[] { get<ListView>(f, "lvwMedicine"), get<ListView>(f, "lvwDose") })
                {
                    ListViewItem i = l.Items.Cast<ListViewItem>().First(o => o.Text == "PARACETAMOL " + t || o.Text == "1 TAB");
                    // Each row must span the first column exactly, and that column must be wider
                    // than the row's text.
                    Assert.True(l.GetItemRect(i.Index).Width == l.Columns[0].Width && l.Columns[0].Width > TextRenderer.MeasureText(i.Text, l.Font).Width, l.Name);
                }
                f.Close();
            });
        }

        [Fact]
        public void TwoPatientsPutOnANursesListAreListedTicked()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // A patient of the nurse with no open stay stays hers.
            value("insert into ipPatientVsEmployees(patientId,employeeId) select 0,employeeId from employees where employee=@p0", "NS" + t);
            List<string> boxes = new List<string>();
            // The screen is opened from the menubar row whose formName names DischargeSummary with
            // the discharge tag.
            withScreen(scalar("select formName from menubar where formName like '%;DischargeSummary;%;discharge'"), boxes, f =>
            {
                ComboBox nurse = get<ComboBox>(f, "cmbEmployee4");
                DataGridView g7 = get<DataGridView>(f, "g7");
                pick(nurse, "NS" + t);
                Assert.Equal("Name|Y/N", g7.Columns[5].HeaderText + "|" + g7.Columns[6].HeaderText);
                // Cell 3 holds the patient number, so only this run's two patients are ticked, and
                // each must start unticked.
                foreach (DataGridViewRow r in g7.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Cells[3].Value.ToString().EndsWith(t)))
                {
                    Assert.Equal("N", r.Cells[6].Value);
                    r.Cells[6].Value = "Y";
                }
                call(f, "btnOk2_Click", get<Button>(f, "btnOk2"));
                Assert.Equal("OK..", boxes.Last());
                // Choosing another employee and then the nurse again reloads the grid from what
                // was saved.
                pick(nurse, "DS" + t);
                pick(nurse, "NS" + t);
                Assert.Contains("|QA" + t + "|QIA" + t + "|PATIENT A" + t + "|Y|", rows(g7));
                Assert.Contains("|QB" + t + "|QIB" + t + "|PATIENT B" + t + "|Y|", rows(g7));
            });
            // Three list rows for the nurse: the patientId-0 row, which the left join keeps with a
            // null patientNo, plus QA and QB. Only those two are counted by count(p.patientNo).
            Assert.Equal("3|2", scalar("select convert(varchar,count(*)) + '|' + convert(varchar,count(p.patientNo)) from ipPatientVsEmployees pe left join patients p on pe.patientId=p.patientId join employees e on pe.employeeId=e.employeeId where e.employee=@p0", "NS" + t));
        }

        [Fact]
        public void AConsultationOfTheStayIsListedAndShown()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // One consultation for QA by the seeded doctor on the system date.
            value("insert into consultRegister(doctorId,patientId,dutyDate,Complaint,Diagnos,Remarks,Weight,dutyTime,patientType) select e.employeeId,p.patientId,@p0,'COUGH','BRONCHITIS','NA',60,'11:00:00','I' from employees e,patients p where e.employee=@p1 and p.patientNo=@p2",
                CModule.systemDate.Date, "DS" + t, "QA" + t);
            withScreen(scalar("select formName from menubar where formName like '%;DischargeSummary;%;discharge'"), new List<string>(), f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = "QA" + t;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                // The doctor list holds only this stay's consulting doctor, then the "-Select
                // One-" entry.
                Assert.Equal(new[] { "DS" + t, "-Select One-" }, get<ComboBox>(f, "cmbDoctor2").Items.Cast<object>().Select(o => o.ToString()));
                DataGridView g31 = get<DataGridView>(f, "g31");
                // The complaint box is cleared first, so the click is what refills it.
                get<TextBox>(f, "txtComplaint2").Text = "";
                g31.CurrentCell = g31.Rows[0].Cells[4];
                call(f, "g31_CellClick", g31, new DataGridViewCellEventArgs(4, 0));
                Assert.Equal("COUGH|BRONCHITIS", get<TextBox>(f, "txtComplaint2").Text + "|" + get<TextBox>(f, "txtDiagnos2").Text);
            });
        }
    }
}
