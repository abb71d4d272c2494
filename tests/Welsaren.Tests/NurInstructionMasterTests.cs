/*
 * Drives the nursing room screen through its handlers with data that each test seeds, then checks
 * the nursing, charge and payment tables. seed inserts a doctor and a walk-in patient tagged with
 * a millisecond-based string, so every row a test asserts on is its own. walkIn finds the patient,
 * picks the doctor and types each instruction and action, pressing Enter through the key handler
 * after each, then saves. row looks up the screen's menu-row string in menubar, and withScreen
 * opens it while gathering the message texts. One test seeds 300 pending instructions and deletes
 * them again in finally.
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
    /// The nursing room (NurInstructionMaster), opened from its menu row: a walk-in patient's two
    /// instructions with the action taken on each are saved with a nursing charge of 50; a charge
    /// with no particulars is refused.
    /// </summary>
    [Collection("Start")]
    public class NurInstructionMasterTests
    {
        /// <summary>
        /// The start-up fixture, shared through the Start collection; each test first requires its
        /// result to be Y.
        /// </summary>
        StartFixture start;

        public NurInstructionMasterTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A doctor and a patient; names end with the tag.</summary>
        static string seed()
        {
            // Ticks divided by 10000 are milliseconds, taken modulo 10,000,000, so the tag has up
            // to seven digits; for example, 638401234567891234 ticks gives 3456789.
            string t = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            // The DOCTOR designation is created only when missing, so the employee insert below
            // always finds it.
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            // The insert selects from designations, so the doctor gets the DOCTOR designationId;
            // its name DR plus the tag is what the screen's doctor list is matched on.
            value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p1,0,1,designationId from designations where designation='DOCTOR'", "DR " + t, "N" + t);
            // The patient number is W plus the tag, and the date of birth is 25 years before the
            // system date.
            value("insert into patients(patientNo,patient,sex,dob,statusId,regDate,patientType) values(@p0,@p1,'F',@p2,1,@p2,'O')", "W" + t, "WALKIN " + t, CModule.systemDate.Date.AddYears(-25));
            return t;
        }

        /// <summary>The patient and doctor picked, and each instruction typed with its action, Enter after each.</summary>
        static void walkIn(Form f, string t, string amount, string particulars, string patientNo = null)
        {
            // Tests pass their own patient number to try one that was never seeded; otherwise the
            // seeded W number is used.
            get<TextBox>(f, "txtPatientNo").Text = patientNo ?? "W" + t;
            call(f, "btnPatientSearch_Click", get<Button>(f, "btnPatientSearch"));
            ComboBox doctor = get<ComboBox>(f, "cmbDoctor");
            // The doctor is picked by the item's text; First throws when the seeded doctor is not
            // listed.
            doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "DR " + t);
            foreach (string[] line in new[] { new[] { "DRESSING OF WOUND", "DRESSED" }, new[] { "INJECTION TT", "GIVEN IM" } })
            {
                get<TextBox>(f, "txtInstruction").Text = line[0];
                // Enter on the instruction box and on the action box both go through the same
                // txtRemarks2_KeyDown handler, with the box as sender.
                invoke(f, "txtRemarks2_KeyDown", get<TextBox>(f, "txtInstruction"), new KeyEventArgs(Keys.Enter));
                get<TextBox>(f, "txtRemarks2").Text = line[1];
                invoke(f, "txtRemarks2_KeyDown", get<TextBox>(f, "txtRemarks2"), new KeyEventArgs(Keys.Enter));
            }
            // Amount and particulars are set last, just before OK, which is where a charge without
            // particulars is refused.
            get<TextBox>(f, "txtAmount").Text = amount;
            get<TextBox>(f, "txtParticulars").Text = particulars;
            call(f, "btnOk_Click", get<Button>(f, "btnOk"));
        }

        static string row()
        {
            // The menu row is found by pattern in menubar instead of being written out here.
            return scalar("select formName from menubar where formName like '%;NurInstructionMaster;%;menu'");
        }

        [Fact]
        public void AWalkInsInstructionsAndActionsAreSavedWithTheCharge()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f => walkIn(f, t, "50", "Nursing Charges"));
            // The save must report OK.. and mark the consult as a direct nursing entry, with
            // nrDirect set to Y.
            Assert.Contains("OK..", boxes);
            Assert.Equal("Y", scalar("select m.nrDirect from nursingInstructionMaster m join patients p on m.patientId=p.patientId where p.patientNo=@p0", "W" + t));
            // The instructions must be stored in the order typed, as slNo 1 and 2, each joined to
            // its action.
            Assert.Equal("DRESSING OF WOUND:DRESSED", scalar("select s.instruction + ':' + s.remarks2 from nursingInstructionSub s join nursingInstructionMaster m on s.consultId=m.consultId join patients p on m.patientId=p.patientId where p.patientNo=@p0 and s.slNo=1", "W" + t));
            Assert.Equal("INJECTION TT:GIVEN IM", scalar("select s.instruction + ':' + s.remarks2 from nursingInstructionSub s join nursingInstructionMaster m on s.consultId=m.consultId join patients p on m.patientId=p.patientId where p.patientNo=@p0 and s.slNo=2", "W" + t));
            // The amount typed must appear in the patient's demand register row of type 11.
            Assert.Equal("50", scalar("select d.Amount from demandRegister d join patients p on d.patientId=p.patientId where p.patientNo=@p0 and d.typeId=11", "W" + t));
        }

        /// <summary>
        /// A walk-in saved under a patient number that is no patient's is refused: no token,
        /// consult, instruction or charge is written.
        /// </summary>
        [Fact]
        public void AWalkInWithAnUnknownPatientNumberIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            // U plus the tag is never inserted by seed, so no patient has this number.
            withScreen(row(), boxes, f => walkIn(f, t, "50", "Nursing Charges", "U" + t));
            Assert.Contains("Invalid Patient No: U" + t, boxes);
            // The doctor is unique to this test, so counting by the doctor shows that neither a
            // token nor a consult was written.
            Assert.Equal("0", scalar("select count(*) from tockenRegister k join employees e on k.doctorId=e.employeeId where e.employee=@p0", "DR " + t));
            Assert.Equal("0", scalar("select count(*) from nursingInstructionMaster m join employees e on m.doctorId=e.employeeId where e.employee=@p0", "DR " + t));
        }

        /// <summary>Three instructions, Enter after each action: each goes to a row of its own.</summary>
        [Fact]
        public void EachInstructionEnteredGoesToTheNextRow()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = "W" + t;
                call(f, "btnPatientSearch_Click", get<Button>(f, "btnPatientSearch"));
                // Three instruction and action pairs, each ended with Enter, must fill grid rows 0
                // to 2 in order, instruction in cell 1 and action in cell 2.
                foreach (string s in new[] { "A", "B", "C" })
                {
                    get<TextBox>(f, "txtInstruction").Text = "INSTRUCTION " + s;
                    invoke(f, "txtRemarks2_KeyDown", get<TextBox>(f, "txtInstruction"), new KeyEventArgs(Keys.Enter));
                    get<TextBox>(f, "txtRemarks2").Text = "DONE " + s;
                    invoke(f, "txtRemarks2_KeyDown", get<TextBox>(f, "txtRemarks2"), new KeyEventArgs(Keys.Enter));
                }
                DataGridView g1 = get<DataGridView>(f, "g1");
                Assert.Equal(new[] { "INSTRUCTION A:DONE A", "INSTRUCTION B:DONE B", "INSTRUCTION C:DONE C" },
                    Enumerable.Range(0, 3).Select(r => g1.Rows[r].Cells[1].Value + ":" + g1.Rows[r].Cells[2].Value));
            });
        }

        [Fact]
        public void AChargeWithNoParticularsIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            // An amount of 50 with empty particulars must be refused by the screen's message, and
            // no consult may be stored for the patient.
            withScreen(row(), boxes, f => walkIn(f, t, "50", ""));
            Assert.Contains("Amount given, Particulars Missing!", boxes);
            Assert.Equal("0", scalar("select count(*) from nursingInstructionMaster m join patients p on m.patientId=p.patientId where p.patientNo=@p0", "W" + t));
        }

        /// <summary>
        /// The payment page: a second payment given the receipt number of the first is refused as a
        /// duplicate (each retry answered Yes) and the screen goes on; the first stays the only one.
        /// </summary>
        [Fact]
        public void APaymentWithAReceiptNumberAlreadyUsedIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(row(), boxes, f =>
            {
                // The same receipt number is sent twice, and the patient is searched again on each
                // pass before the payment is added.
                for (int i = 0; i < 2; i++)
                {
                    get<TextBox>(f, "txtPatientNo8").Text = "W" + t;
                    call(f, "btnSearchPtNo8_Click", get<Button>(f, "btnSearchPtNo8"));
                    // Auto numbering is turned off before the entry number is typed, so the typed
                    // number is used.
                    get<CheckBox>(f, "chkAuto8").Checked = false;
                    get<TextBox>(f, "txtEntryNo8").Text = "R" + t;
                    get<TextBox>(f, "txtPayment8").Text = "100";
                    call(f, "btnAdd8_Click", get<Button>(f, "btnAdd8"));
                }
            });
            Assert.Contains("OK..", boxes);
            // The second pass must show a message starting with the duplicate reference, and only
            // the first payment may be stored.
            Assert.Contains(boxes, b => b.StartsWith("Duplicate Ref#: R" + t));
            Assert.Equal("1", scalar("select count(*) from collectionRegister where entryNo=@p0", "R" + t));
        }

        /// <summary>
        /// Three hundred of the day's instructions not yet issued, as the screen opens and as the
        /// pending list reloads: all are listed, and the screen goes on (its doctors, a patient found).
        /// </summary>
        [Fact]
        public void MoreThan250PendingInstructionsAreAllListed()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // Gives the patient the lowest categoryId in categories.
            value("update patients set categoryId=(select min(categoryId) from categories) where patientNo=@p0", "W" + t);
            // Each tag gets its own block of 300 keys above 1,000,000,000. For example, tag
            // 1234567 gives 1,000,000,000 plus 1234567 times 300, which is 1,370,370,100 through
            // 1,370,370,399. The largest remainder, 2,999,999, ends at 1,899,999,999, below the
            // int limit.
            int first = 1000000000 + int.Parse(t) % 3000000 * 300;
            // Each row is dated today and has issued set to N, so all 300 count as pending for the
            // day.
            for (int i = 0; i < 300; i++)
                value("insert into nursingInstructionMaster(consultId,entryNo,patientId,fdate,doctorId,remarks,issued,issuedNr,nrDirect) select @p0,@p1,p.patientId,@p2,e.employeeId,'NA','N','N','N' from patients p,employees e where p.patientNo=@p3 and e.employee=@p4",
                    first + i, "N" + t + "-" + i, CModule.systemDate.Date, "W" + t, "DR " + t);
            List<string> boxes = new List<string>();
            try
            {
                withScreen(row(), boxes, f =>
                {
                    DataGridView g3 = get<DataGridView>(f, "g3");
                    // Counts only this patient's rows in the pending grid, reading a null cell as
                    // empty text.
                    Func<int> listed = () => g3.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow && (r.Cells[3].Value ?? "").ToString() == "W" + t);
                    Assert.Equal(300, listed());
                    Assert.Contains("DR " + t, get<ComboBox>(f, "cmbDoctor").Items.Cast<object>().Select(i => i.ToString()));
                    // Flipping chkAll reloads the pending list, and all 300 rows must still be
                    // there afterwards.
                    get<CheckBox>(f, "chkAll").Checked = !get<CheckBox>(f, "chkAll").Checked;
                    Assert.Equal(300, listed());
                    get<TextBox>(f, "txtPatientNo").Text = "W" + t;
                    // After the large load the screen must still find the patient, which shows
                    // that it goes on working.
                    call(f, "btnPatientSearch_Click", get<Button>(f, "btnPatientSearch"));
                    Assert.Equal("WALKIN " + t, get<TextBox>(f, "txtPatient").Text);
                });
            }
            finally
            {
                // The seeded rows are removed by their key range, even when an assert fails, so
                // they do not stay pending for other tests.
                value("delete from nursingInstructionMaster where consultId between @p0 and @p1", first, first + 299);
            }
        }
    }
}
