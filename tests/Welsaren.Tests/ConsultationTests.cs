/*
 * Exercises the consultation screen two ways: from the room menu row through withScreen, or inside
 * a MainForm as an MDI child through withPatient, with the patient and doctor carried in its Tag.
 * doctor() creates a doctor row with known fee terms, and patients come from
 * PatientSearchTests.register. Earlier history (consultations, tokens, demands, collections) is
 * inserted straight into the tables. openFor searches a patient and picks the doctor on an open
 * screen. Each test calls handlers by name through call and checks the collected messages and the
 * rows written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The doctor's consultation screen (Consultation). From its menu row (the consulting room) a
    /// registered patient's previous consultations are listed, one of them reviewed and the list
    /// narrowed to a doctor. Opened for a patient as a doctor's patient list opens it (Tag
    /// "inner:patientNo:doctorId:name:department:consultId:visitDate:...:mode", which no screen of
    /// the program builds yet), a referral to a doctor charges his fee on a first visit and none on
    /// a revisit within his terms, and a document is attached and listed, refused with no type. A
    /// consultation saved with a prescription and a test request shows in the patient's course and the
    /// lab's pending list, with its admission instructions; its save is refused with no patient or a
    /// complaint under 4 letters, and the admission instructions before it. A charge typed with it
    /// is edited and removed from its list.
    /// </summary>
    [Collection("Start")]
    public class ConsultationTests
    {
        StartFixture start;

        public ConsultationTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Menu row for the consulting room, used by every test that opens the screen through
        /// withScreen.
        /// </summary>
        const string room = "Consulting Room;Consultation;40;doctorConsult";

        /// <summary>A doctor (fee 200, a revisit free within 14 days and 3 visits); his id.</summary>
        static string doctor(string name)
        {
            // The DOCTOR designation is created only when absent, so repeated runs share one.
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            // The employee's number is his name too; names carry the clock ticks, so they are
            // unique.
            value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p0,0,1,designationId from designations where designation='DOCTOR'", name);
            // The new employee's id, taken as the highest id with that name, becomes his doctorId.
            string id = scalar("select max(employeeId) from employees where employee=@p0", name);
            // Consultation fee 200, reconsultation fee 100, valid for 14 days and 3 visits. The
            // Wef column is set a year before systemDate.
            value("insert into doctors(doctorId,categoryId,opDays,Wef,consultationFee,reconsultationFee,validDays,validVisits,reValidDays,reValidVisits,visitFee) values(@p0,0,'MON-SAT',@p1,200,100,14,3,0,0,0)", id, CModule.systemDate.AddYears(-1));
            return id;
        }

        static string patientId(string no)
        {
            return scalar("select patientId from patients where patientNo=@p0", no);
        }

        /// <summary>The screen opened for the patient with the doctor, as his patient list opens it.</summary>
        static void withPatient(string no, string doctorId, List<string> boxes, Action<Form> job)
        {
            // Messages shown while the job runs are collected into boxes.
            answering(boxes, () =>
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    // The patient name in the Tag is always MIRA whoever was registered, the
                    // consultId is 0 and the date is systemDate in long form.
                    Form f = new Consultation { MdiParent = main, Tag = "inner:" + no + ":" + doctorId + ":MIRA:GENERAL MEDICINE:0:" + CModule.systemDate.ToLongDateString() + ":0:treat" };
                    f.Show();
                    job(f);
                    // Called after the job and before Close.
                    finishWork(f);
                    f.Close();
                }
            });
        }

        [Fact]
        public void PreviousConsultationsAreListedReviewedAndNarrowedToADoctor()
        {
            Assert.Equal("Y", start.startResult);
            // Clock ticks make every name in the test new.
            string t = DateTime.Now.Ticks.ToString();
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("ANIL " + t, boxes);
            string dr1 = doctor("DR ASHA " + t), dr2 = doctor("DR BINU " + t);
            // Insert template used for both past consultations, marked consulted with patient type
            // O.
            string consult = "insert into consultRegister(doctorId,patientId,dutyDate,dutyTime,Complaint,Diagnos,Remarks,Weight,consulted,tockenId,patientType) values(@p0,@p1,@p2,'10:30:00',@p3,@p4,'NA',61,'Y',0,'O')";
            // dr1's cough consultation 20 days back and dr2's headache one 10 days back, so the
            // headache one is the newer.
            value(consult, dr1, patientId(no), CModule.systemDate.Date.AddDays(-20), "COUGH", "BRONCHITIS");
            value(consult, dr2, patientId(no), CModule.systemDate.Date.AddDays(-10), "HEADACHE", "MIGRAINE");
            // Findings are tied to the patient's highest consultId, the headache one, which the
            // review below shows as BP NORMAL.
            value("insert into clinicalFindings(patientId,consultId,findings) select patientId,max(consultId),'BP NORMAL' from consultRegister where patientId=@p0 group by patientId", patientId(no));
            withScreen(room, boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo4").Text = no;
                call(f, "btnSearch_Click", get<Button>(f, "btnSearchPatientNo4"));
                Assert.StartsWith("ANIL " + t, get<Label>(f, "lblDetails4").Text);
                DataGridView g31 = get<DataGridView>(f, "g31");
                // Three rows for the two inserted consultations, with the newer (HEADACHE, column
                // 8) on row 0.
                Assert.Equal(3, g31.RowCount);
                Assert.Equal("HEADACHE", g31.Rows[0].Cells[8].Value);

                ComboBox doctors = get<ComboBox>(f, "cmbDoctor5");
                // Doctor selection at index 0 before the review.
                doctors.SelectedIndex = 0;
                g31.CurrentCell = g31.Rows[0].Cells[0];
                call(f, "g31_CellClick", g31, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("HEADACHE", get<TextBox>(f, "txtComplaint2").Text);
                Assert.Equal("MIGRAINE", get<TextBox>(f, "txtDiagnos2").Text);
                Assert.Equal("BP NORMAL", get<TextBox>(f, "txtFindings2").Text);

                // Narrowing to dr1 leaves his cough consultation as row 0 and one row fewer.
                doctors.SelectedItem = doctors.Items.Cast<DataItem>().First(d => d.idField.ToString() == dr1);
                call(f, "btnSearch5_Click", get<Button>(f, "btnSearch5"));
                Assert.Equal(2, g31.RowCount);
                Assert.Equal("COUGH", g31.Rows[0].Cells[8].Value);
            });
            // No message shown during the test may mention an error or exception.
            Assert.DoesNotContain(boxes, b => b.Contains("Error") || b.Contains("Exception"));
        }

        /// <summary>
        /// A referral to a doctor: a first visit shows and charges his fee (a demand of 200 on the
        /// token), a revisit 5 days after a paid one is free (no demand).
        /// </summary>
        [Fact]
        public void AReferralChargesTheFeeOnAFirstVisitAndNoneOnAFreeRevisit()
        {
            Assert.Equal("Y", start.startResult);
            string t = DateTime.Now.Ticks.ToString();
            List<string> boxes = new List<string>();
            string first = PatientSearchTests.register("BEENA " + t, boxes), again = PatientSearchTests.register("CHITRA " + t, boxes);
            string dr = doctor("DR DEV " + t), referred = doctor("DR EAPEN " + t);
            // The paid visit is 5 days back, inside the 14-day term set by doctor().
            DateTime paid = CModule.systemDate.Date.AddDays(-5);
            // Seeds a token for CHITRA with the referred doctor on that date, feeStatus 2.
            value("insert into tockenRegister(tockenNo,dutyDate,sessionId,doctorId,patientId,patientType,feeStatus,bookingDate,consulted) values(1,@p0,1,@p1,@p2,'O',2,@p0,'Y')", paid, referred, patientId(again));
            // A demand of 200 (typeId 2) on that token, found as the patient's highest tockenId.
            value("insert into demandRegister(refId,patientId,typeId,demandDate,Amount,Discount) select max(tockenId),@p0,2,@p1,200,0 from tockenRegister where patientId=@p0", patientId(again), paid);
            // A collection of 200 against that demand, so the earlier visit counts as paid.
            value("insert into collectionRegister(crId,drId,patientId,collectionDate,amount,typeId) select 0,max(drId),@p0,@p1,200,2 from demandRegister where patientId=@p0", patientId(again), paid);

            Dictionary<string, string> fee = new Dictionary<string, string>();
            // Each patient is opened with dr as the consulting doctor and referred to the other
            // doctor.
            foreach (string no in new[] { first, again })
            {
                withPatient(no, dr, boxes, f =>
                {
                    ComboBox doctors = get<ComboBox>(f, "cmbDoctor45");
                    doctors.SelectedItem = doctors.Items.Cast<DataItem>().First(d => d.idField.ToString() == referred);
                    // The fee text is read right after the referred doctor is chosen, before the
                    // request is saved.
                    fee[no] = get<TextBox>(f, "lblFeeMsg45").Text;
                    get<TextBox>(f, "txtRequest45").Text = "PLEASE SEE";
                    call(f, "btnAddRequest4_Click", get<Button>(f, "btnRequest4"));
                });
            }
            Assert.StartsWith("CF: 200.00", fee[first]);
            Assert.StartsWith("FC: 0.00", fee[again]);
            Assert.Equal(2, boxes.Count(b => b == "1 Request[s] Generated/Modified.."));
            // {0} is the select list and {1} an optional join. dutyDate after the paid date
            // excludes the seeded token and leaves only the one made by the referral.
            string token = "select {0} from tockenRegister tr {1} where tr.patientId=@p0 and tr.doctorId=@p1 and tr.dutyDate>@p2";
            // The first visit's token gets feeStatus 2 with a demand of 200.
            Assert.Equal("2", scalar(string.Format(token, "tr.feeStatus", ""), patientId(first), referred, paid));
            Assert.Equal("200", scalar(string.Format(token, "dr.Amount", "join demandRegister dr on dr.refId=tr.tockenId"), patientId(first), referred, paid));
            // The free revisit's token gets feeStatus 3 and no demand at all.
            Assert.Equal("3", scalar(string.Format(token, "tr.feeStatus", ""), patientId(again), referred, paid));
            Assert.Equal("0", scalar(string.Format(token, "count(*)", "join demandRegister dr on dr.refId=tr.tockenId"), patientId(again), referred, paid));
        }

        /// <summary>
        /// A scanned case sheet is attached (a consultation opened for it) and listed with its
        /// type; with no document type it is refused.
        /// </summary>
        [Fact]
        public void ADocumentIsAttachedAndListedAndRefusedWithNoType()
        {
            Assert.Equal("Y", start.startResult);
            string t = DateTime.Now.Ticks.ToString();
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("DIVYA " + t, boxes);
            string dr = doctor("DR FAIZ " + t);
            if (scalar("select count(*) from consultImageType where imgType='CASE SHEET'") == "0")
                value("insert into consultImageType(imgType) values('CASE SHEET')");
            // A file path from the last 8 digits of the ticks, under /tmp.
            string file = "/tmp/scan" + t.Substring(t.Length - 8) + ".jpg";
            // A 2000-byte file, so the attached path exists.
            File.WriteAllBytes(file, new byte[2000]);
            withPatient(no, dr, boxes, f =>
            {
                ComboBox type = get<ComboBox>(f, "cmbImageType6");
                get<TextBox>(f, "txtDocumentFile6").Text = file;
                // The placeholder text counts as no type, which gives the refusal message.
                type.Text = "-Select One-";
                call(f, "btnAddImage6_Click", get<Button>(f, "btnAddImage6"));
                Assert.Contains("Specify Document Type [Ex. Case Sheet, Lab Result]", boxes);

                type.Text = "CASE SHEET";
                call(f, "btnAddImage6_Click", get<Button>(f, "btnAddImage6"));
                Assert.Contains("OK, Document Attached..", boxes);
                DataGridView g6 = get<DataGridView>(f, "g6");
                Assert.Equal("CASE SHEET", g6.Rows[0].Cells[2].Value.ToString());
                // The list shows the type in column 2 and the path exactly as typed in column 3.
                Assert.Equal(file, g6.Rows[0].Cells[3].Value.ToString());
            });
            // One consultImage row, joined to a consultation of this patient.
            Assert.Equal("1", scalar("select count(*) from consultImage ci join consultRegister cr on ci.consultId=cr.consultId where cr.patientId=@p0", patientId(no)));
        }

        /// <summary>
        /// The remarks of a test request come back in their box when the patient is opened
        /// again.
        /// </summary>
        [Fact]
        public void ATestRequestsRemarksAreShownWhenThePatientIsOpenedAgain()
        {
            Assert.Equal("Y", start.startResult);
            string t = DateTime.Now.Ticks.ToString();
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("GOPI " + t, boxes);
            string dr = doctor("DR HARI " + t);
            withPatient(no, dr, boxes, f =>
            {
                get<TextBox>(f, "txtRequest4").Text = "HAEMOGLOBIN";
                get<TextBox>(f, "txtRemarks4").Text = "FASTING SAMPLE";
                call(f, "btnAddRequest4_Click", get<Button>(f, "btnRequest4"));
            });
            Assert.Contains("1 Request[s] Generated/Modified..", boxes);
            // A second opening of the same patient must read the saved remarks back into
            // txtRemarks4.
            withPatient(no, dr, boxes, f => Assert.Equal("FASTING SAMPLE", get<TextBox>(f, "txtRemarks4").Text));
        }

        #region Save

        /// <summary>
        /// Searches the patient through btnPatientNo and selects the doctor by his listed text. If
        /// the name is not listed, FindIndex gives -1 and the combo is left with no selection.
        /// </summary>
        static void openFor(Form f, string no, string dr)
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
            // The last six digits of the ticks, shared by the doctor's and the medicine's names.
            string run = (DateTime.Now.Ticks % 1000000).ToString();
            string dr = "DR LEENA " + run, medicine = "AMOXYCILLIN " + run;
            doctor(dr);
            // New item with prodId and itemId one above the current highest, or 1 in an empty
            // table through isnull.
            scalar("insert into itemsMaster(prodId,itemId,item,igId) select isnull(max(prodId),0)+1,isnull(max(prodId),0)+1,@p0,1 from itemsMaster", medicine);
            withScreen(room, boxes, f =>
            {
                openFor(f, no, dr);
                get<TextBox>(f, "txtComplaint").Text = "Fever And Cough";
                get<TextBox>(f, "txtDiagnos").Text = "URTI";
                get<TextBox>(f, "txtTempr").Text = "100.2";
                TextBox instruction = get<TextBox>(f, "txtNursingInstruction");
                // A medicine and a plain instruction are each added for 5 days by Enter in the
                // instruction box.
                foreach (string s in new[] { medicine, "STEAM INHALATION" })
                {
                    instruction.Text = s;
                    get<TextBox>(f, "txtDays3").Text = "5";
                    call(f, "txtNursingInstruction_KeyDown", instruction, new KeyEventArgs(Keys.Enter));
                }
                // First save through the Add handler with btnAdd1 as sender.
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd1"));
                TextBox admission = get<TextBox>(f, "txtAdmnInstruction");
                admission.Text = "NIL BY MOUTH";
                // Enter (char 13) in the admission box, then its add button saves the instruction.
                call(f, "txtAdmnInstruction_KeyPress", admission, new KeyPressEventArgs((char)13));
                call(f, "btnAddAdmnInstruction_Click", get<Button>(f, "btnAddAdmnInstruction"));
                get<TextBox>(f, "txtDiagnos").Text = "PHARYNGITIS";
                // The same handler with btnEdit1 as sender saves the changed diagnosis. That gives
                // two saved messages but one consultRegister row with PHARYNGITIS.
                call(f, "btnAdd_Click", get<Button>(f, "btnEdit1"));
                get<TextBox>(f, "txtRequest4").Text = "HAEMOGLOBIN";
                call(f, "btnAddRequest4_Click", get<Button>(f, "btnRequest4"));
            });
            Assert.Equal(2, boxes.Count(b => b.StartsWith("OK, Consultation Details Saved..")));
            Assert.Contains("1 Request[s] Generated/Modified..", boxes);
            string id = scalar("select patientId from patients where patientNo=@p0", no);
            Assert.Equal("1|PHARYNGITIS|Y", scalar("select convert(varchar,count(*))+'|'+max(Diagnos)+'|'+max(consulted) from consultRegister where patientId=@p0", id));
            // Both instructions are stored, while the prescription list below shows only one
            // medicine row.
            Assert.Equal("2", scalar("select count(*) from nursingInstructionSub s join consultRegister c on s.consultId=c.consultId where c.patientId=@p0", id));
            Assert.Contains("OK, 1 Instruction[s] Saved..", boxes);
            Assert.Equal("NIL BY MOUTH", scalar("select instruction from admissionInstructionSub s join consultRegister c on s.consultId=c.consultId where c.patientId=@p0", id));

            withScreen("Patient History Details;PatientHistory;40;menu", boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = no;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                // Single requires exactly one history row marked pmId, the prescription.
                DataGridViewRow pm = g1.Rows.Cast<DataGridViewRow>().Single(r => (r.Cells[2].Value ?? "").ToString() == "pmId");
                Assert.StartsWith("Prescription, Doctor: " + dr, pm.Cells[4].Value.ToString());
                g1.CurrentCell = pm.Cells[3];
                call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(3, pm.Index));
                DataGridView g2 = get<DataGridView>(f, "g2");
                Assert.Equal(medicine + "|5", g2.Rows[0].Cells["Medicine"].Value + "|" + g2.Rows[0].Cells["Days"].Value);
                // Only the item from itemsMaster shows as a medicine; STEAM INHALATION does not.
                Assert.Equal(1, g2.Rows.Cast<DataGridViewRow>().Count(r => r.Cells["Medicine"].Value != null && r.Cells["Medicine"].Value.ToString() != ""));
            });
            withScreen("Lab Billing;LabMaster;40;Internal", boxes, f =>
            {
                DataGridView g2 = get<DataGridView>(f, "g2");
                // The lab's pending list must show the patient's number with #Single Test#.
                Assert.Contains(g2.Rows.Cast<DataGridViewRow>(), r => (r.Cells[3].Value ?? "").ToString() == no && r.Cells[5].Value.ToString() == "#Single Test#");
            });
        }

        /// <summary>Two patients searched and saved one after the other in one open screen: each keeps his own consultation.</summary>
        [Fact]
        public void ASecondPatientSearchedInTheOpenScreenGetsAConsultationOfHisOwn()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            // Two patients registered for the same screen, with one doctor for both.
            string first = PatientSearchTests.register("TESSY " + DateTime.Now.Ticks, boxes), second = PatientSearchTests.register("UMESH " + DateTime.Now.Ticks, boxes);
            string dr = "DR VINOD " + (DateTime.Now.Ticks % 1000000);
            doctor(dr);
            withScreen(room, boxes, f =>
            {
                foreach (string no in new[] { first, second })
                {
                    // Each is searched and saved in turn without reopening the screen.
                    openFor(f, no, dr);
                    get<TextBox>(f, "txtComplaint").Text = "Pain Of " + no;
                    call(f, "btnAdd_Click", get<Button>(f, "btnAdd1"));
                }
            });
            foreach (string no in new[] { first, second })
                Assert.Equal("1|Pain Of " + no, scalar("select convert(varchar,count(*))+'|'+max(c.Complaint) from consultRegister c join patients p on c.patientId=p.patientId where p.patientNo=@p0", no));
        }

        [Fact]
        public void ASaveWithoutAPatientOrWithAShortComplaintIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("SARALA " + DateTime.Now.Ticks, boxes);
            string dr = "DR RAVI " + (DateTime.Now.Ticks % 1000000);
            doctor(dr);
            withScreen(room, boxes, f =>
            {
                // No patient yet: the save gives "Patient Details Missing" and the admission
                // instruction gives "Save the Main Page First".
                get<TextBox>(f, "txtComplaint").Text = "Headache";
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd1"));
                call(f, "btnAddAdmnInstruction_Click", get<Button>(f, "btnAddAdmnInstruction"));
                openFor(f, no, dr);
                // With a patient, the three-letter complaint Flu is refused as under 4 characters.
                get<TextBox>(f, "txtComplaint").Text = "Flu";
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd1"));
            });
            Assert.Contains("Patient Details Missing.. [Type Patient No, Click Search]", boxes);
            Assert.Contains("Complaint Missing! [Min 4 Chars]", boxes);
            Assert.Contains("Save the Main Page First [Click OK..]", boxes);
            // None of the attempts saved a consultation for the patient.
            Assert.Equal("0", scalar("select count(*) from consultRegister c join patients p on c.patientId=p.patientId where p.patientNo=@p0", no));
        }

        [Fact]
        public void TheDepartmentsComplaintsAreOfferedAndATypedTermIsBroughtDown()
        {
            Assert.Equal("Y", start.startResult);
            string complaint = "BURNING MICTURITION " + (DateTime.Now.Ticks % 1000000);
            withScreen(room, new List<string>(), f =>
            {
                // Asks the screen for its department name, then makes sure that category exists
                // and links the new complaint to it with ftype C.
                string dept = (string)invoke(f, "category");
                if (scalar("select count(*) from categories where category=@p0", dept) == "0")
                    value("insert into categories(category) values(@p0)", dept);
                value("insert into complaints(complaint) values(@p0)", complaint);
                value("insert into complaintCatDoc(complaintId,catDocId,ftype) select complaintId,(select categoryId from categories where category=@p1),'C' from complaints where complaint=@p0", complaint, dept);
                TextBox t0 = get<TextBox>(f, "txtComplaint0");
                // Entering the box loads the department's complaints into its autocomplete list,
                // after which finishWork is run before the list is checked.
                call(f, "txtComplaint0_Enter", t0);
                finishWork(f);
                Assert.Contains(complaint, t0.AutoCompleteCustomSource.Cast<string>());
                // Enter adds each term to txtComplaint, joined by ", "; Fever, though not in the
                // list, is added too.
                foreach (string s in new[] { complaint, "Fever" })
                {
                    t0.Text = s;
                    call(f, "txtComplaint0_KeyDown", t0, new KeyEventArgs(Keys.Enter));
                }
                Assert.Equal(complaint + ", Fever", get<TextBox>(f, "txtComplaint").Text);
            });
        }

        [Fact]
        public void AChargeTypedWithTheConsultationIsEditedAndRemovedFromItsList()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            string no = PatientSearchTests.register("KAVYA " + DateTime.Now.Ticks, boxes);
            string dr = "DR NOBLE " + (DateTime.Now.Ticks % 1000000);
            doctor(dr);
            // "count|highest amount" of the patient's typeId 10 demands, which reads "0|0" when
            // none exist, through isnull.
            const string charge = "select convert(varchar,count(*))+'|'+convert(varchar,isnull(max(amount),0)) from demandRegister d join patients p on d.patientId=p.patientId where p.patientNo=@p0 and d.typeId=10";
            withScreen(room, boxes, f =>
            {
                openFor(f, no, dr);
                DataGridView g9 = get<DataGridView>(f, "g9");
                // The DRESSING row's index is read from g9 at the moment of each click.
                Func<int> dressing = () => g9.Rows.Cast<DataGridViewRow>().First(r => (r.Cells[2].Value ?? "").ToString() == "DRESSING").Index;
                get<TextBox>(f, "txtComplaint").Text = "Wound Dressing";
                get<TextBox>(f, "txtParticulars").Text = "DRESSING";
                get<TextBox>(f, "txtAmount1").Text = "150";
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd1"));
                call(f, "g9_CellClick", g9, new DataGridViewCellEventArgs(0, dressing()));
                get<TextBox>(f, "txtAmount1").Text = "200";
                call(f, "btnAdd_Click", get<Button>(f, "btnEdit1"));
                // The edit changes the one charge to 200 instead of adding a second.
                Assert.Equal("1|200", scalar(charge, no));
                call(f, "g9_CellClick", g9, new DataGridViewCellEventArgs(0, dressing()));
                // The remove handler is the one named btnRemove_Click_1; afterwards the charge
                // query must read "0|0".
                call(f, "btnRemove_Click_1", get<Button>(f, "btnRemove1"));
            });
            Assert.Contains("OK, Removed..", boxes);
            Assert.Equal("0|0", scalar(charge, no));
        }

        #endregion
    }
}
