/*
 * Fills the help form when it loads. It writes step-by-step guide text into labels, adds a link
 * after each step's label that opens the screen named, and loads an errors-and-solutions grid from
 * a stored procedure. Two registry values read at the start steer the rest: the medicalStore value
 * picks pharmacy or general store wording, and the hospital value decides whether most tab pages
 * are removed. The lookups, the grid fill, the tab removal and the image loading each sit in their
 * own try with an empty catch, so a failure there keeps the defaults and Load goes on. formLoaded
 * is set only at the very end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;
using System.Drawing;

namespace Welsaren
{
    public partial class HospitalHelp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the whole setup in one pass from top to bottom. Order matters in two places. First,
        /// hospCode and storeCode must be read before the pharmacy section and the tab removal use
        /// them. Second, each label's Text is set before its Left and Width are read to place the
        /// link beside it.
        /// </summary>
        private void hospitalHelp_Load(System.Object sender, System.EventArgs e)
        {
            // cmdR is a form field reused for the grid query further down. Here it only gets the
            // shared DbModule.con connection and the stored-procedure command type; its procedure
            // name is set at the grid step.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            // "0" is the fallback for both codes. Both lookups share one try, so if the first
            // throws, the second is never tried and both stay "0". In that case the store wording
            // is shown below and the listed tab pages are removed near the end of Load.
            string hospCode = "0"; string storeCode = "0";
            try
            {
                // Reads entryValue from registryTable for the 'hospital' entry. Only the exact
                // string "0" makes the code near the end remove the tab pages; any other value
                // leaves every page in place.
                hospCode = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='hospital'");
                // The same lookup for the 'medicalStore' entry. Only the exact string "1" selects
                // the pharmacy guide below; "0", a failed lookup or any other value gives the
                // store guide.
                storeCode = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='medicalStore'");
            }
            catch (Exception) { }
            // Each "\n\n" leaves a blank line, so each numbered backup tip appears as its own
            // paragraph under the heading.
            lblBackup.Text = "See Backup->Backup" +
            "\n\n1. Regular Backup - Take Backup in every 30 Mins/1 Hour [Depending upon the tolerability of your Data Loss]- to External Device, Ex., Pen Drive/External Hard Disk etc" +
            "\n\n2. Auto Backup - Configure Auto Backup when Closing the Program - to a Local Hard Disk Drive, Ex., D/E Drive";

            #region HR
            // The HR steps below fill gpb1. Each step is a label ending in a menu path, followed
            // by a link named after the target screen.
            lblHelp.Text = " Get a Doctor to Consultation page:\n\n";
            lblHelp1.Text = "Step  (1)   Add his/her Name into Employee List: HR Management --> ";
            // This is the pattern for every link in the method. Create a LinkLabel, give it fixed
            // text and size, place it just past the right edge of the label it completes, add it
            // to a group box, and wire Click to the shared lnk_Click handler.
            lnkNewEmployee = new LinkLabel(); lnkNewEmployee.Text = "New Employee"; lnkNewEmployee.Size = new Size(150, 20);
            // X is the label's right edge and Y is 15 px above its bottom edge. Example: a label
            // at Left 20, Top 40, Width 400 and Height 20 puts the link at (420, 45).
            // lblHelp1.Text is set on the line above, so if the label sizes itself to its text,
            // the Width read here already fits the new text.
            lnkNewEmployee.Location = new Point(lblHelp1.Left + lblHelp1.Width, lblHelp1.Top + lblHelp1.Height - 15);
            // Location is measured inside the container the link is added to. The link therefore
            // lines up with lblHelp1 only when that label also sits in gpb1.
            gpb1.Controls.Add(lnkNewEmployee); lnkNewEmployee.Click += new EventHandler(this.lnk_Click);

            // This sub-step text has no link. Its trailing "\n " adds an empty line below the
            // step.
            lblHelpSub.Text = "Type FirstName,Select Designation as Doctor\n   Select Department as Medical then Click (OK) \n ";
            lblHelp2.Text = "(2)   Add his/her consultation details: HR Management --> ";
            // The link is 200 px wide, wider than the HR links on either side, to fit its longer
            // text.
            lnkConsultation = new LinkLabel(); lnkConsultation.Text = "Doctors Management"; lnkConsultation.Size = new Size(200, 20);
            // Same rule as above: lblHelp2's right edge, 15 px up from its bottom.
            lnkConsultation.Location = new Point(lblHelp2.Left + lblHelp2.Width, lblHelp2.Top + lblHelp2.Height - 15);
            gpb1.Controls.Add(lnkConsultation); lnkConsultation.Click += new EventHandler(this.lnk_Click);

            lblhelp2sub.Text = "[See Help given in the page] ";
            // This step is marked optional in its text; the code builds its link the same way as
            // the required steps.
            lblHelp3.Text = "(3) [Optional]  Create user account for the doctor: HR Management --> ";
            lnkAccount = new LinkLabel(); lnkAccount.Text = "User Management"; lnkAccount.Size = new Size(150, 20);
            // Anchored to lblHelp3, whose text was just set, so the link follows the end of that
            // longer line.
            lnkAccount.Location = new Point(lblHelp3.Left + lblHelp3.Width, lblHelp3.Top + lblHelp3.Height - 15);
            gpb1.Controls.Add(lnkAccount); lnkAccount.Click += new EventHandler(this.lnk_Click);

            lblhelp3sub.Text = " [See Help given in the page] ";
            // This step is also marked optional.
            lblHelp4.Text = "(4) [Optional] Grant Permission to doctor to access pages: HR Management --> ";
            lnkPermission = new LinkLabel(); lnkPermission.Text = "Permission Settings"; lnkPermission.Size = new Size(200, 20);
            // Placed the same way as the links before it, inside gpb1.
            lnkPermission.Location = new Point(lblHelp4.Left + lblHelp4.Width, lblHelp4.Top + lblHelp4.Height - 15);
            gpb1.Controls.Add(lnkPermission); lnkPermission.Click += new EventHandler(this.lnk_Click);

            lblhelp4sub.Text = " [See Help given in the page] ";
            // The last HR step points at the Duty Register menu rather than HR Management.
            lblHelp5.Text = "(5)   Add his/her name in Duty Register: Duty Register --> ";
            lnkDuty = new LinkLabel(); lnkDuty.Text = "Duty Regiser Bulk"; lnkDuty.Size = new Size(200, 20);
            // Same placement rule, based on lblHelp5.
            lnkDuty.Location = new Point(lblHelp5.Left + lblHelp5.Width, lblHelp5.Top + lblHelp5.Height - 15);
            gpb1.Controls.Add(lnkDuty); lnkDuty.Click += new EventHandler(this.lnk_Click);

            // lblHelp6 ends the HR block with no link; the two "\n" give spacing below it.
            lblHelp6.Text = "Select Doctor under Designation then Select Name, Click All(Y) then (OK) \n\n";
            #endregion

            #region Patients
            // The patient-flow steps also go into gpb1. lblLogOn's text starts with "\n", so its
            // words begin one line lower than the label's top.
            lblPatient1.Text = "Step   (1)   Registration -->  "; lblLogOn.Text = "\n   (2)   LogOn the Doctor to the Consulation Page  ";
            // lbl7Sub2 holds only "(2)" and is the anchor for the consulting-room link further
            // down.
            lbl7Sub1.Text = "(i) Login"; lbl7Sub2.Text = "(2)";
            lnkRegistration = new LinkLabel(); lnkRegistration.Text = "New Registration"; lnkRegistration.Size = new Size(200, 20);
            // Placed from lblPatient1 with the usual rule: its right edge, 15 px up from its
            // bottom.
            lnkRegistration.Location = new Point(lblPatient1.Left + lblPatient1.Width, lblPatient1.Top + lblPatient1.Height - 15);
            gpb1.Controls.Add(lnkRegistration); lnkRegistration.Click += new EventHandler(this.lnk_Click);

            // The three lines are joined with "\n" into one multi-line label. There is no link for
            // this sub-step.
            lblPatient1sub.Text = "Select Department[General Medicine/Dental/ENT etc.....]  then" +
            "\nSelect Main Consulting Doctor(If above Doctor is in the Department then" +
            "\nHis/Her Name will Appear there)  then Click(OK)\n  ";

            // This link is anchored to the short lbl7Sub2, not to lblLogOn, so it sits right after
            // the "(2)" text.
            lnkDoctorCosltn = new LinkLabel(); lnkDoctorCosltn.Text = "Consulting Room"; lnkDoctorCosltn.Size = new Size(200, 20);
            // X is lbl7Sub2's right edge and Y is its bottom minus 15, as for the other links in
            // gpb1.
            lnkDoctorCosltn.Location = new Point(lbl7Sub2.Left + lbl7Sub2.Width, lbl7Sub2.Top + lbl7Sub2.Height - 15);
            gpb1.Controls.Add(lnkDoctorCosltn); lnkDoctorCosltn.Click += new EventHandler(this.lnk_Click);

            #endregion

            #region Consultation
            // The consultation help and every link in this region go into gpb2.
            lblHelpC.Text = " How to add Complaints/Diagnosis to Dept/Doctor:\n";
            lblHelpC1.Text = " Step (1)  To Add New Complaints: Doctors Room --> ";
            // The link is 150 px wide by 20 px high, the same size as the HR list links.
            lnkNewComplaint = new LinkLabel(); lnkNewComplaint.Text = "New Complaints"; lnkNewComplaint.Size = new Size(150, 20);
            lnkNewComplaint.Location = new Point(lblHelpC1.Left + lblHelpC1.Width, lblHelpC1.Top + lblHelpC1.Height - 15);
            // Location is computed from lblHelpC1, so that label and this link must share gpb2 for
            // them to line up.
            gpb2.Controls.Add(lnkNewComplaint); lnkNewComplaint.Click += new EventHandler(this.lnk_Click);

            lblHelpC2.Text = " (2)  To Add Existing Complaints to Dept: Doctors Room -->";
            // Built over several lines, but this is the same create, size, place, add and wire
            // pattern as elsewhere.
            lnkComplaintInDept = new LinkLabel();
            lnkComplaintInDept.Text = "Complaints [In Dept]";
            lnkComplaintInDept.Size = new Size(150, 20);
            // Placed after lblHelpC2's right edge, 15 px above its bottom.
            lnkComplaintInDept.Location = new Point(lblHelpC2.Left + lblHelpC2.Width, lblHelpC2.Top + lblHelpC2.Height - 15);
            gpb2.Controls.Add(lnkComplaintInDept); lnkComplaintInDept.Click += new EventHandler(this.lnk_Click);

            // lblNote starts a sentence that three chained links finish on one row.
            lblNote.Text = "[Note: Similar way (1) Add New";
            lnkClinicalFindings = new LinkLabel(); lnkClinicalFindings.Text = "Clinical Findings"; lnkClinicalFindings.Size = new Size(125, 20);
            // The first link in the chain is placed from lblNote with the usual 15 px rule.
            lnkClinicalFindings.Location = new Point(lblNote.Left + lblNote.Width, lblNote.Top + lblNote.Height - 15);
            gpb2.Controls.Add(lnkClinicalFindings); lnkClinicalFindings.Click += new EventHandler(this.lnk_Click);

            lnkPatientHistory = new LinkLabel(); lnkPatientHistory.Text = "Patient History"; lnkPatientHistory.Size = new Size(115, 20);
            // This link is placed from the previous link, not from a label. X is
            // lnkClinicalFindings' right edge and Y is its Top + 20 − 20, which is the same Top
            // because the height is 20. Example: if lnkClinicalFindings sits at (300, 200) with
            // width 125, this link goes to (425, 200) and lnkDiagnosis after it to (540, 200).
            lnkPatientHistory.Location = new Point(lnkClinicalFindings.Left + lnkClinicalFindings.Width, lnkClinicalFindings.Top + lnkClinicalFindings.Height - 20);
            gpb2.Controls.Add(lnkPatientHistory); lnkPatientHistory.Click += new EventHandler(this.lnk_Click);

            lnkDiagnosis = new LinkLabel(); lnkDiagnosis.Text = "Provisional Diagnosis"; lnkDiagnosis.Size = new Size(200, 20);
            // Chained from lnkPatientHistory the same way. If that link's Width changes, this link
            // moves with it.
            lnkDiagnosis.Location = new Point(lnkPatientHistory.Left + lnkPatientHistory.Width, lnkPatientHistory.Top + lnkPatientHistory.Height - 20);
            gpb2.Controls.Add(lnkDiagnosis); lnkDiagnosis.Click += new EventHandler(this.lnk_Click);

            // The leading spaces indent the second note line under the first. A second chain of
            // links starts from this label.
            lblNoteSub.Text = "     (2) Add Existing";
            lnkFindingsInDept = new LinkLabel(); lnkFindingsInDept.Text = "Clinical Findings [In Dept]"; lnkFindingsInDept.Size = new Size(185, 20);
            // Starts the second chain at lblNoteSub's right edge, 15 px above its bottom.
            lnkFindingsInDept.Location = new Point(lblNoteSub.Left + lblNoteSub.Width, lblNoteSub.Top + lblNoteSub.Height - 15);
            gpb2.Controls.Add(lnkFindingsInDept); lnkFindingsInDept.Click += new EventHandler(this.lnk_Click);

            lnkHistoryInDept = new LinkLabel(); lnkHistoryInDept.Text = "Patient History [In Dept]"; lnkHistoryInDept.Size = new Size(175, 20);
            // Chained from lnkFindingsInDept, width 185. Example: if that link is at (x, y), this
            // one lands at (x+185, y) and lnkDiagnosisInDept at (x+360, y).
            lnkHistoryInDept.Location = new Point(lnkFindingsInDept.Left + lnkFindingsInDept.Width, lnkFindingsInDept.Top + lnkFindingsInDept.Height - 20);
            gpb2.Controls.Add(lnkHistoryInDept); lnkHistoryInDept.Click += new EventHandler(this.lnk_Click);

            lnkDiagnosisInDept = new LinkLabel(); lnkDiagnosisInDept.Text = "Provisional Diagnosis [In Dept]"; lnkDiagnosisInDept.Size = new Size(250, 20);
            // The 250 px width is the widest in the chain. Anything added after this link would
            // start 250 px further right.
            lnkDiagnosisInDept.Location = new Point(lnkHistoryInDept.Left + lnkHistoryInDept.Width, lnkHistoryInDept.Top + lnkHistoryInDept.Height - 20);
            gpb2.Controls.Add(lnkDiagnosisInDept); lnkDiagnosisInDept.Click += new EventHandler(this.lnk_Click);
            #endregion

            #region Service
            // The service-request steps also fill gpb2.
            lblServiceRequest.Text = "How to make a Service Request [Ex: Radiology,Endoscopy etc etc] by a Doctor";
            // The link for this step goes right after the "-->" at the end of this text.
            lblReqSub1.Text = " Step (1)  Add Service Names [Ex: X Ray,Endoscopy etc]: Service Management --> ";
            lnkServiceName = new LinkLabel(); lnkServiceName.Text = "Service Names"; lnkServiceName.Size = new Size(150, 20);
            // Same placement rule, based on lblReqSub1.
            lnkServiceName.Location = new Point(lblReqSub1.Left + lblReqSub1.Width, lblReqSub1.Top + lblReqSub1.Height - 15);
            gpb2.Controls.Add(lnkServiceName); lnkServiceName.Click += new EventHandler(this.lnk_Click);

            // The leading spaces line step (2) up under step (1); the link still goes after the
            // label's full width, spaces included.
            lblReqSub2.Text = "          (2)  Add Sub Service [Ex: Skull,Neck(X Ray) etc]: Service Management --> ";
            lnkSubService = new LinkLabel(); lnkSubService.Text = "Sub Services"; lnkSubService.Size = new Size(150, 20);
            // Placed from lblReqSub2.
            lnkSubService.Location = new Point(lblReqSub2.Left + lblReqSub2.Width, lblReqSub2.Top + lblReqSub2.Height - 15);
            gpb2.Controls.Add(lnkSubService); lnkSubService.Click += new EventHandler(this.lnk_Click);

            lblReqSub3.Text = "          (3)  Add Sub Service to Dept/Doctor: Service Management --> ";
            // The link is 180 px wide to fit the "[In Dept]" suffix.
            lnkSubServiceInDept = new LinkLabel(); lnkSubServiceInDept.Text = "Sub Services [In Dept]"; lnkSubServiceInDept.Size = new Size(180, 20);
            // Placed after lblReqSub3, 15 px above its bottom.
            lnkSubServiceInDept.Location = new Point(lblReqSub3.Left + lblReqSub3.Width, lblReqSub3.Top + lblReqSub3.Height - 15);
            gpb2.Controls.Add(lnkSubServiceInDept); lnkSubServiceInDept.Click += new EventHandler(this.lnk_Click);
            #endregion

            #region Surgery
            // The surgery regions and the admission region below put their links into gpb3.
            lblSurgeryNames.Text = "How to Add Surgery Names";
            lblSurgerySub1.Text = " Step (1)  To Add New Surgery Names: Theatre Management --> ";
            lnkSurgeryType = new LinkLabel(); lnkSurgeryType.Text = "Surgery Names"; lnkSurgeryType.Size = new Size(150, 20);
            // Same placement rule, based on lblSurgerySub1.
            lnkSurgeryType.Location = new Point(lblSurgerySub1.Left + lblSurgerySub1.Width, lblSurgerySub1.Top + lblSurgerySub1.Height - 15);
            gpb3.Controls.Add(lnkSurgeryType); lnkSurgeryType.Click += new EventHandler(this.lnk_Click);

            lblSurgerySub2.Text = "         (2)  To Add New Surgery Names to Dept/Doctor: Theatre Management --> ";
            lnkSurgeryTypeInDept = new LinkLabel(); lnkSurgeryTypeInDept.Text = "Surgery Names [In Dept]"; lnkSurgeryTypeInDept.Size = new Size(200, 20);
            // Placed from lblSurgerySub2; the link is 200 px wide.
            lnkSurgeryTypeInDept.Location = new Point(lblSurgerySub2.Left + lblSurgerySub2.Width, lblSurgerySub2.Top + lblSurgerySub2.Height - 15);
            gpb3.Controls.Add(lnkSurgeryTypeInDept); lnkSurgeryTypeInDept.Click += new EventHandler(this.lnk_Click);
            #endregion

            #region SurgeryNote
            // The surgery-note steps follow the same two-step shape: add new entries, then add
            // existing ones to a department or doctor.
            lblSurgeryNote.Text = "How to Add Surgery Notes";
            lblNoteSub1.Text = " Step (1)  To Add New Surgery Notes: Operation Theatre --> ";
            lnkSurgeryNote = new LinkLabel(); lnkSurgeryNote.Text = "New Surgery Notes"; lnkSurgeryNote.Size = new Size(150, 20);
            // Placed from lblNoteSub1 inside gpb3.
            lnkSurgeryNote.Location = new Point(lblNoteSub1.Left + lblNoteSub1.Width, lblNoteSub1.Top + lblNoteSub1.Height - 15);
            gpb3.Controls.Add(lnkSurgeryNote); lnkSurgeryNote.Click += new EventHandler(this.lnk_Click);

            lblNoteSub2.Text = "         (2)  To Add Existing Surgery Notes to Dept/Doctor: Operation Theatre --> ";
            // The link text matches the anaesthesia link at 176. The two are separate LinkLabel
            // objects in the same gpb3, so the shared handler must tell them apart by the object
            // it gets, not by its text.
            lnkSurgeryNoteInDept = new LinkLabel(); lnkSurgeryNoteInDept.Text = "Notes [In Dept]"; lnkSurgeryNoteInDept.Size = new Size(150, 20);
            // Placed from lblNoteSub2.
            lnkSurgeryNoteInDept.Location = new Point(lblNoteSub2.Left + lblNoteSub2.Width, lblNoteSub2.Top + lblNoteSub2.Height - 15);
            gpb3.Controls.Add(lnkSurgeryNoteInDept); lnkSurgeryNoteInDept.Click += new EventHandler(this.lnk_Click);
            #endregion

            #region Anaesthesia
            // The anaesthesia steps repeat the surgery-note layout with different labels and link
            // objects.
            lblAnaesthesia.Text = "How to Add Anaesthesia Notes";
            lblAnaesthesiaSub1.Text = " Step (1)  To Add New Anaesthesia Notes: Operation Theatre --> ";
            lnkAnaesthesiaNote = new LinkLabel(); lnkAnaesthesiaNote.Text = "New Anaesthesia Notes"; lnkAnaesthesiaNote.Size = new Size(200, 20);
            // Placed from lblAnaesthesiaSub1; the link is 200 px wide.
            lnkAnaesthesiaNote.Location = new Point(lblAnaesthesiaSub1.Left + lblAnaesthesiaSub1.Width, lblAnaesthesiaSub1.Top + lblAnaesthesiaSub1.Height - 15);
            gpb3.Controls.Add(lnkAnaesthesiaNote); lnkAnaesthesiaNote.Click += new EventHandler(this.lnk_Click);

            lblAnaesthesiaSub2.Text = "         (2)  To Add Existing Anaesthesia Notes to Dept/Doctor: Operation Theatre --> ";
            lnkAnaesthesiaNoteInDept = new LinkLabel(); lnkAnaesthesiaNoteInDept.Text = "Notes [In Dept]"; lnkAnaesthesiaNoteInDept.Size = new Size(150, 20);
            // Placed from lblAnaesthesiaSub2.
            lnkAnaesthesiaNoteInDept.Location = new Point(lblAnaesthesiaSub2.Left + lblAnaesthesiaSub2.Width, lblAnaesthesiaSub2.Top + lblAnaesthesiaSub2.Height - 15);
            gpb3.Controls.Add(lnkAnaesthesiaNoteInDept); lnkAnaesthesiaNoteInDept.Click += new EventHandler(this.lnk_Click);
            #endregion

            #region Lab
            // The lab steps come after the surgery groups in the code but add their links to gpb2,
            // next to consultation and service.
            lblLab.Text = "How to Make Lab Test Request [Ex: Albumin,Creatinine etc]";
            lblLab1.Text = " Step (1)  To Add New Test Names: Laboratory --> ";
            lnkTestNames = new LinkLabel(); lnkTestNames.Text = "Test Names"; lnkTestNames.Size = new Size(200, 20);
            // Placed from lblLab1.
            lnkTestNames.Location = new Point(lblLab1.Left + lblLab1.Width, lblLab1.Top + lblLab1.Height - 15);
            gpb2.Controls.Add(lnkTestNames); lnkTestNames.Click += new EventHandler(this.lnk_Click);

            lblLab2.Text = "         (2)  To Add Test Names to Test Group: Laboratory --> ";
            lnkTestGroup = new LinkLabel(); lnkTestGroup.Text = "Test Groups"; lnkTestGroup.Size = new Size(150, 20);
            // Placed from lblLab2.
            lnkTestGroup.Location = new Point(lblLab2.Left + lblLab2.Width, lblLab2.Top + lblLab2.Height - 15);
            gpb2.Controls.Add(lnkTestGroup); lnkTestGroup.Click += new EventHandler(this.lnk_Click);
            #endregion

            #region Prescription
            // The prescription help splits its first step across two labels. lblPrnSub1 holds the
            // long sentence and lblPrnLink holds only the menu path the link follows.
            lblPrescription.Text = "How to Issue Prescription";
            lblPrnSub1.Text = " Step (1)  First check intended Medicine/Brand Name [Ex: Dolo] or Products [Ex: Dolo 500,Dolo 650] are in the List ";
            lblPrnLink.Text = "         Doctors Room --> ";
            lnkPrescription = new LinkLabel(); lnkPrescription.Text = "Medicine/Drug List"; lnkPrescription.Size = new Size(200, 20);
            // Anchored to lblPrnLink, not to the long lblPrnSub1, so the link sits on the short
            // menu-path line.
            lnkPrescription.Location = new Point(lblPrnLink.Left + lblPrnLink.Width, lblPrnLink.Top + lblPrnLink.Height - 15);
            gpb2.Controls.Add(lnkPrescription); lnkPrescription.Click += new EventHandler(this.lnk_Click);
            // The closing note has no link.
            lblPrnSub2.Text = "         (2)  Follow the Help given in the Page ";
            #endregion

            #region Pharmacy

            // Exact string comparison: only "1" selects pharmacy wording. A failed lookup leaves
            // "0", which gives the store wording in the else branch.
            if (storeCode.Equals("1"))
            {
                // In the pharmacy branch tabPage4 keeps the title it already has. Only the group
                // box caption and labels change.
                gpb4.Text = "A Quick Guide to Pharmacy Management";
                lblPharmacy.Text = "How to Add Cateory/Brand Names/Product Names in Pharmacy";
                lblPharma1.Text = " Step (1)  Start with Group Names: Pharmacy Management --> ";
                // Both branches create lnkGroupNames, lnkCategories and lnkProductNames with the
                // same text and sizes. Whichever branch runs, these fields end up set and wired.
                lnkGroupNames = new LinkLabel(); lnkGroupNames.Text = "Group Names"; lnkGroupNames.Size = new Size(200, 20);
                // Placed from lblPharma1 inside gpb4, using the 15 px rule.
                lnkGroupNames.Location = new Point(lblPharma1.Left + lblPharma1.Width, lblPharma1.Top + lblPharma1.Height - 15);
                gpb4.Controls.Add(lnkGroupNames); lnkGroupNames.Click += new EventHandler(this.lnk_Click);

                lblPharmaSub1.Text = "[ All Items/Products/Services broadly classified into different Groups.]";
                lblPharma2.Text = "         (2)  Add Categories: Pharmacy Management --> ";
                // The field is named for categories, but the link text shown is "Brand Names".
                lnkCategories = new LinkLabel(); lnkCategories.Text = "Brand Names"; lnkCategories.Size = new Size(200, 20);
                // Placed from lblPharma2.
                lnkCategories.Location = new Point(lblPharma2.Left + lblPharma2.Width, lblPharma2.Top + lblPharma2.Height - 15);
                gpb4.Controls.Add(lnkCategories); lnkCategories.Click += new EventHandler(this.lnk_Click);

                // Two lines joined with "\n". The leading spaces on the second line indent the
                // example.
                lblPharmaSub2.Text = "[ Entries under Groups are further classified naturally into different Categories/Brand Names]" +
                "\n                  (Eg., Dolo is a Category/Brand Name, Ibuprofen is another Category/Brand Name).";

                lblPharma3.Text = "         (3)  Add Product Names: Pharmacy Management --> ";
                lnkProductNames = new LinkLabel(); lnkProductNames.Text = "New Product"; lnkProductNames.Size = new Size(200, 20);
                // Placed from lblPharma3.
                lnkProductNames.Location = new Point(lblPharma3.Left + lblPharma3.Width, lblPharma3.Top + lblPharma3.Height - 15);
                gpb4.Controls.Add(lnkProductNames); lnkProductNames.Click += new EventHandler(this.lnk_Click);

                // Two lines joined with "\n" into one label.
                lblPharmaSub3.Text = "[ Individual Items under a Category are referred to as Products (Eg., Dolo 500, Dolo 650, Ibuprofen 200 and so on.)" +
                "\nProduct Names used in Purchases,Sales,Services,Stock Transfer,Stock Receipt,Materia Request etc etc]";
                lblPharma4.Text = "         (4)  Add Batchwise Opening Stock of Existing Products : Store Management --> Opening Stock [Batch]";
            }
            else
            {
                // Only this branch renames tabPage4, so the tab title reflects the store setup.
                tabPage4.Text = "Store & Sales";
                gpb4.Text = "A Quick Guide to Store Management";
                lblPharmacy.Text = "How to Add Cateory/Brand Names/Product Names in Store";
                lblPharma1.Text = " Step (1)  Start with Group Names: Store Management --> ";
                // Same three links as the pharmacy branch. Only the menu name in the label texts
                // and the examples differ, so the links land after the "Store Management -->"
                // text.
                lnkGroupNames = new LinkLabel(); lnkGroupNames.Text = "Group Names"; lnkGroupNames.Size = new Size(200, 20);
                // Placed from lblPharma1 with the same rule as in the pharmacy branch.
                lnkGroupNames.Location = new Point(lblPharma1.Left + lblPharma1.Width, lblPharma1.Top + lblPharma1.Height - 15);
                gpb4.Controls.Add(lnkGroupNames); lnkGroupNames.Click += new EventHandler(this.lnk_Click);

                lblPharmaSub1.Text = "[ All Items/Products/Services broadly classified into different Groups.]";
                lblPharma2.Text = "         (2)  Add Categories: Store Management --> ";
                lnkCategories = new LinkLabel(); lnkCategories.Text = "Brand Names"; lnkCategories.Size = new Size(200, 20);
                // Placed from lblPharma2.
                lnkCategories.Location = new Point(lblPharma2.Left + lblPharma2.Width, lblPharma2.Top + lblPharma2.Height - 15);
                gpb4.Controls.Add(lnkCategories); lnkCategories.Click += new EventHandler(this.lnk_Click);

                // Same layout as the pharmacy text, with store examples.
                lblPharmaSub2.Text = "[ Entries under Groups are further classified naturally into different Categories/Brand Names]" +
                "\n                  (Eg., Note Book is a Category/Brand Name, Pencil is another Category/Brand Name).";

                lblPharma3.Text = "         (3)  Add Product Names: Store Management --> ";
                lnkProductNames = new LinkLabel(); lnkProductNames.Text = "New Product"; lnkProductNames.Size = new Size(200, 20);
                // Placed from lblPharma3.
                lnkProductNames.Location = new Point(lblPharma3.Left + lblPharma3.Width, lblPharma3.Top + lblPharma3.Height - 15);
                gpb4.Controls.Add(lnkProductNames); lnkProductNames.Click += new EventHandler(this.lnk_Click);

                lblPharmaSub3.Text = "[ Individual Items under a Category are referred to as Products (Eg., Classmate 200, Classmate 100, NatrajHB,Natraj 2HB so on.)" +
                "\nProduct Names used in Purchases,Sales,Services,Stock Transfer,Stock Receipt,Materia Request etc etc]";
            }
            // This runs after the branch for every store code, so this wording is what lblPharma4
            // shows whichever branch ran.
            lblPharma4.Text = "         (4)  Add Opening Stock of Existing Products : Store Management --> Opening Stock";
            // The closing step label gets no link.
            lblPharmaSub4.Text = "      {5)  Now go to Purchases, Sales, Stock Transfer, Stock Receipt etc";
            #endregion

            #region Admit

            // Admission steps go into gpb3, below the surgery groups.
            lblAdmit.Text = "How to Admit a Patient";
            lblAdmitSub1.Text = " Step (1) Add Room Details:Accomodation --> ";
            lnkNewRoom = new LinkLabel(); lnkNewRoom.Text = "New Room"; lnkNewRoom.Size = new Size(150, 20);
            // Placed from lblAdmitSub1 with the 15 px rule.
            lnkNewRoom.Location = new Point(lblAdmitSub1.Left + lblAdmitSub1.Width, lblAdmitSub1.Top + lblAdmitSub1.Height - 15);
            gpb3.Controls.Add(lnkNewRoom); lnkNewRoom.Click += new EventHandler(this.lnk_Click);
            lblAdmitSub2.Text = "         (2) Allot Rooms to Patients: Accomodation --> ";
            lnkAllotment = new LinkLabel(); lnkAllotment.Text = "Room Allotment"; lnkAllotment.Size = new Size(200, 20);
            // Placed from lblAdmitSub2; the link is 200 px wide.
            lnkAllotment.Location = new Point(lblAdmitSub2.Left + lblAdmitSub2.Width, lblAdmitSub2.Top + lblAdmitSub2.Height - 15);
            gpb3.Controls.Add(lnkAllotment); lnkAllotment.Click += new EventHandler(this.lnk_Click);
            #endregion

            #region Payments

            // The payment and discharge help go into gpb6.
            lblPayment.Text = "How to Make Payment";
            lblPaymentSub.Text = " Cash Counter -->";
            lnkPayment = new LinkLabel(); lnkPayment.Text = "Payments"; lnkPayment.Size = new Size(200, 20);
            // Placed from lblPaymentSub, 15 px above its bottom.
            lnkPayment.Location = new Point(lblPaymentSub.Left + lblPaymentSub.Width, lblPaymentSub.Top + lblPaymentSub.Height - 15);
            gpb6.Controls.Add(lnkPayment); lnkPayment.Click += new EventHandler(this.lnk_Click);

            // Lines joined with "\n" and indented by spaces to form a lettered list inside one
            // label.
            lblPaymentSub1.Text = "1. To make Partial Payment" +
            "\n                  a) Type Patient No & Click Search Button" +
            "\n                  b) Type the Amount in the Paid Column" +
            "\n                  c) Click Ok" +
            "\n                  d) Now, the Balance Amount will be carried forward to Next Day.";

            // Same layout as the partial-payment label above.
            lblPaymentSub2.Text = "2. To make Full Payment" +
            "\n                  a) Type Patient No & Click Search Button" +
            "\n                  b) Type the Amount Received in the Paid Column" +
            "\n                  c) Click Ok.";
            #endregion

            #region Disharge
            // The discharge help has a single link.
            lblDischarge.Text = "How to Discharge a Patient";
            lblDischargeSub.Text = " Discharges -->";
            lnkDischarge = new LinkLabel(); lnkDischarge.Text = "Discharge Summary"; lnkDischarge.Size = new Size(200, 20);
            // Placed from lblDischargeSub inside gpb6.
            lnkDischarge.Location = new Point(lblDischargeSub.Left + lblDischargeSub.Width, lblDischargeSub.Top + lblDischargeSub.Height - 15);
            gpb6.Controls.Add(lnkDischarge); lnkDischarge.Click += new EventHandler(this.lnk_Click);
            #endregion

            #region History
            // The history help and the patient-report links further down share gpb7.
            lblPatientHistory.Text = "1. Show Course of Patient in Hospital";
            lblHistorySub.Text = " Reports - Patients -->";
            lnkHistory = new LinkLabel(); lnkHistory.Text = "Course in Hospital"; lnkHistory.Size = new Size(200, 20);
            // Placed from lblHistorySub with the 15 px rule.
            lnkHistory.Location = new Point(lblHistorySub.Left + lblHistorySub.Width, lblHistorySub.Top + lblHistorySub.Height - 15);
            gpb7.Controls.Add(lnkHistory); lnkHistory.Click += new EventHandler(this.lnk_Click);
            #endregion

            #region UserTraining
            // From here to the end of the region, links use Y = label.Top with no 15 px offset, so
            // each link's top lines up with its label's top. Example: a label at (10, 30) with
            // width 120 puts its link at (130, 30).
            lblUserTraining1.Text = "1. Register a Patient";
            lblUserTraining2.Text = "Registration -> ";
            lnkNewRegistration = new LinkLabel(); lnkNewRegistration.Text = "New Registration"; lnkNewRegistration.Size = new Size(200, 20);
            // X is lblUserTraining2's right edge and Y is its Top.
            lnkNewRegistration.Location = new Point(lblUserTraining2.Left + lblUserTraining2.Width, lblUserTraining2.Top);
            // The training links in this group go into gpbTraining1.
            gpbTraining1.Controls.Add(lnkNewRegistration); lnkNewRegistration.Click += new EventHandler(this.lnk_Click);

            lblUserTConsult.Text = "2. Add Consultation Details";
            // Two labels are set on one line; lblUserTraining4 is the anchor for the next link.
            lblUserTraining3.Text = " (1)  Then, log on to a Doctor's UserId"; lblUserTraining4.Text = " (ii) Doctor's Room ->";
            lnkUserConsultation = new LinkLabel(); lnkUserConsultation.Text = "Consultation"; lnkUserConsultation.Size = new Size(200, 20);
            // Placed level with lblUserTraining4's top.
            lnkUserConsultation.Location = new Point(lblUserTraining4.Left + lblUserTraining4.Width, lblUserTraining4.Top);
            gpbTraining1.Controls.Add(lnkUserConsultation); lnkUserConsultation.Click += new EventHandler(this.lnk_Click);
            lblUserTraining5.Text = "      Select the above Patient";
            // The two labels together form one instruction over two rows.
            lblUserTraining6.Text = "(iii) Add Complaints, Diagnosis etc"; lblUserTraining7.Text = "      add Treatment with Products and check whether";
            lblUserTraining.Text = "      Product Names appearing in ->";
            lnkPharmacy = new LinkLabel(); lnkPharmacy.Text = "Pharmacy"; lnkPharmacy.Size = new Size(200, 20);
            // Anchored to lblUserTraining, whose text ends with "->".
            lnkPharmacy.Location = new Point(lblUserTraining.Left + lblUserTraining.Width, lblUserTraining.Top);
            gpbTraining1.Controls.Add(lnkPharmacy); lnkPharmacy.Click += new EventHandler(this.lnk_Click);
            lblUserTraining8.Text = "(iv) Make Service Request(Lab, Radiology etc)";
            lblUserTraining20.Text = "(v) Finally Click OK";

            // lblPrescription1 ends with "->  "; the two trailing spaces count in its Width and
            // widen the gap before the link.
            lblPrescription1.Text = "3.  How to get a Print of ->  ";
            lnkPrescription1 = new LinkLabel(); lnkPrescription1.Text = " Prescription"; lnkPrescription1.Size = new Size(200, 20);
            // Placed from lblPrescription1 at the same top.
            lnkPrescription1.Location = new Point(lblPrescription1.Left + lblPrescription1.Width, lblPrescription1.Top);
            gpbTraining1.Controls.Add(lnkPrescription1); lnkPrescription1.Click += new EventHandler(this.lnk_Click);
            lblPrescription2.Text = "(i) Type Patient# Click Search";
            lblPrescription3.Text = "(ii) Click S# of desired Prescription and Click Print Button ";

            // The lab-entry steps in gpbTraining1.
            lblUsrTLab.Text = "4.  Add Laboratory Testing Details";
            lblUserTraining9.Text = "(i)  Log on to Lab Technician's UserId."; lblUserTraining10.Text = "(ii) Then open ->";
            lnkLaboratory = new LinkLabel(); lnkLaboratory.Text = " Laboratory Pages"; lnkLaboratory.Size = new Size(200, 20);
            // Placed from lblUserTraining10.
            lnkLaboratory.Location = new Point(lblUserTraining10.Left + lblUserTraining10.Width, lblUserTraining10.Top);
            gpbTraining1.Controls.Add(lnkLaboratory); lnkLaboratory.Click += new EventHandler(this.lnk_Click);
            // Two labels are set on one line.
            lblUserTraining11.Text = "(iii) Type in above Patient# and Click Search"; lblUserTraining12.Text = "(iv) Enter Lab Test Details";
            lblUserTraining12.Text = "(v)  Finally Click OK";

            // lblU1 to lblU4 carry text only; lnkMasters, built a few lines down, is positioned
            // from lblU2.
            lblU1.Text = "How to add City/ District,State ,Country etc?";
            lblU2.Text = "Miscellaneous ->";
            lblU3.Text = "Then, Select appropriate Entry ";
            lblU4.Text = "Then, follow the instructions given in the page ";

            // lblU5 and lblU8 together name the registration page these settings affect.
            lblU5.Text = "To Set frequently used Entries [City/State etc] in ";
            lblU8.Text = "Patient Registeration";
            lblU6.Text = "Settings ->";
            lnkHospital = new LinkLabel(); lnkHospital.Text = "Hospital"; lnkHospital.Size = new Size(200, 20);
            // Placed from lblU6 inside gpbTraining.
            lnkHospital.Location = new Point(lblU6.Left + lblU6.Width, lblU6.Top);
            gpbTraining.Controls.Add(lnkHospital); lnkHospital.Click += new EventHandler(this.lnk_Click);
            lblU7.Text = "Select your Choice of Country,State,City/District";

            // Built after lnkHospital, but its position depends only on lblU2, so the order of
            // these two blocks does not change the layout.
            lnkMasters = new LinkLabel(); lnkMasters.Text = "Masters"; lnkMasters.Size = new Size(200, 20);
            lnkMasters.Location = new Point(lblU2.Left + lblU2.Width, lblU2.Top);
            gpbTraining.Controls.Add(lnkMasters); lnkMasters.Click += new EventHandler(this.lnk_Click);

            // The bracketed examples show accepted sequence formats; the code does not parse them.
            lblU9.Text = " How to Change Patient# Sequence? [Ex., 101,1001,14/101]";
            lblU10.Text = "Settings ->";
            lnkBill = new LinkLabel(); lnkBill.Text = "Bill/Receipt No"; lnkBill.Size = new Size(200, 20);
            // Placed from lblU10.
            lnkBill.Location = new Point(lblU10.Left + lblU10.Width, lblU10.Top);
            gpbTraining.Controls.Add(lnkBill); lnkBill.Click += new EventHandler(this.lnk_Click);
            lblU11.Text = "Select Patient No,Type in New Sequence, Finally Click Edit.";

            // The radiology, surgery, admission and payment training help use gpbTraining2.
            lblUserTRad.Text = "Add Radiology Details";
            lblUserTrn1.Text = "          1. Log on to X-Ray Technician's USerId.(for X-Ray,ECG etc.)";
            lblUserTrn2.Text = "          2. Then open -> ";
            lnkXrayLab = new LinkLabel(); lnkXrayLab.Text = "Radiology Pages"; lnkXrayLab.Size = new Size(200, 20);
            // Placed from lblUserTrn2 at its top.
            lnkXrayLab.Location = new Point(lblUserTrn2.Left + lblUserTrn2.Width, lblUserTrn2.Top);
            gpbTraining2.Controls.Add(lnkXrayLab); lnkXrayLab.Click += new EventHandler(this.lnk_Click);
            lblUserTrn3.Text = "          3. Type in above Patient#. Click Search";
            lblUserTrn4.Text = "            4.  Enter X-Ray Details  5. Finally Click OK";

            lblUserTDoc.Text = " Add Surgery Details";
            // Two labels are set on one line; lblUserTrn6 is the anchor.
            lblUserTrn5.Text = "          1. Log on To Doctor's UserId"; lblUserTrn6.Text = "          2. Then open ->";
            lnkSurgeryPage = new LinkLabel(); lnkSurgeryPage.Text = "Surgery Pages"; lnkSurgeryPage.Size = new Size(200, 20);
            // Placed from lblUserTrn6.
            lnkSurgeryPage.Location = new Point(lblUserTrn6.Left + lblUserTrn6.Width, lblUserTrn6.Top);
            gpbTraining2.Controls.Add(lnkSurgeryPage); lnkSurgeryPage.Click += new EventHandler(this.lnk_Click);
            lblUserTrn7.Text = "          3. Type in above Patient#. Click Search";
            lblUserTrn8.Text = "          4. Enter Surgery Details  5. Finally Click OK";

            // The admission labels are filled out of their numeric-name order; the numbers inside
            // the text set the order the user reads.
            lblUserTrnAdmit.Text = "How to Admit a Patient?";
            lblUserTrnAdmit4.Text = "     1.   Log on to Office Staff's UserId";
            lblUserTrnAdmit1.Text = "     2.   Then, Open Accomodation->";
            lnkAdmit = new LinkLabel(); lnkAdmit.Text = "Room Allotment"; lnkAdmit.Size = new Size(200, 20);
            // Anchored to lblUserTrnAdmit1, the label whose text ends with "->".
            lnkAdmit.Location = new Point(lblUserTrnAdmit1.Left + lblUserTrnAdmit1.Width, lblUserTrnAdmit1.Top);
            gpbTraining2.Controls.Add(lnkAdmit); lnkAdmit.Click += new EventHandler(this.lnk_Click);
            lblUserTrnAdmit5.Text = "     3. Type in Above Patient# Click Search";
            lblUserTrnAdmit2.Text = "     4. Select RoomCategory-Room No-Approximate Allotment Period.";
            lblUserTrnAdmit3.Text = "     5. Then Click OK";

            lblUserTPay.Text = "Add Payment Details";
            // Two labels are set on one line; lblUserTrn10 is the anchor.
            lblUserTrn9.Text = "         1. Log on to Office Staff's UserId"; lblUserTrn10.Text = "         2. Then open ->";
            lnkPayment2 = new LinkLabel(); lnkPayment2.Text = "Payment Pages"; lnkPayment2.Size = new Size(200, 20);
            // Placed from lblUserTrn10.
            lnkPayment2.Location = new Point(lblUserTrn10.Left + lblUserTrn10.Width, lblUserTrn10.Top);
            gpbTraining2.Controls.Add(lnkPayment2); lnkPayment2.Click += new EventHandler(this.lnk_Click);
            lblUserTrn11.Text = "         3. Type in above Staff Numbers. Click Search"; lblUserTrn12.Text = "         4. Enter Payment Details";

            // The report training entries go into gpbTraining3, one link each.
            lblUserT1.Text = "1.  Show Course in Hospital";
            lblUserT2.Text = "(All entries associated with a patient starting from Reg:)"; lblUserT3.Text = "Reports-Patients ->";
            lnkCourseHospital = new LinkLabel(); lnkCourseHospital.Text = "Course in Hospital"; lnkCourseHospital.Size = new Size(200, 20);
            // Placed from lblUserT3.
            lnkCourseHospital.Location = new Point(lblUserT3.Left + lblUserT3.Width, lblUserT3.Top);
            gpbTraining3.Controls.Add(lnkCourseHospital); lnkCourseHospital.Click += new EventHandler(this.lnk_Click);
            lblUserT4.Text = "Type Patient No and Click Search";

            lblTConsult.Text = "2.  Show Consultation Reports";
            lblTConsult1.Text = "Doctor's Room ->";
            lnkConsultRep = new LinkLabel(); lnkConsultRep.Text = "Consultation Report"; lnkConsultRep.Size = new Size(200, 20);
            // Placed from lblTConsult1.
            lnkConsultRep.Location = new Point(lblTConsult1.Left + lblTConsult1.Width, lblTConsult1.Top);
            gpbTraining3.Controls.Add(lnkConsultRep); lnkConsultRep.Click += new EventHandler(this.lnk_Click);
            lblTConsult2.Text = "Type Patient No and Click Search";

            lblTPres.Text = "3.  Show Prescription/Treatment Details";
            lblTPres1.Text = "Prescription->";
            lnkPres = new LinkLabel(); lnkPres.Text = "Prescription Details"; lnkPres.Size = new Size(200, 20);
            // Placed from lblTPres1.
            lnkPres.Location = new Point(lblTPres1.Left + lblTPres1.Width, lblTPres1.Top);
            gpbTraining3.Controls.Add(lnkPres); lnkPres.Click += new EventHandler(this.lnk_Click);
            lblTPres2.Text = "Type Patient No and Click Search";

            // Three labels are set on one line; lblUserT7 is the anchor for the lab-report link.
            lblUserT5.Text = "4. Show Lab Reports "; lblUserT6.Text = "(Entire lab reports of a patient)"; lblUserT7.Text = "Reports->";
            lnkLabReport = new LinkLabel(); lnkLabReport.Text = "Lab Reports"; lnkLabReport.Size = new Size(200, 20);
            // Placed from lblUserT7.
            lnkLabReport.Location = new Point(lblUserT7.Left + lblUserT7.Width, lblUserT7.Top);
            gpbTraining3.Controls.Add(lnkLabReport); lnkLabReport.Click += new EventHandler(this.lnk_Click);
            lblUserT8.Text = "Type Patient No and Click Search";

            // lblUserT10 is the anchor for the test-report link.
            lblUserT9.Text = "5.  Show Radiology Reports - Endoscopy Reports of a Patient"; lblUserT10.Text = "Service Management->";
            lnkTestReport = new LinkLabel(); lnkTestReport.Text = " Test Reports"; lnkTestReport.Size = new Size(200, 20);
            // Placed from lblUserT10.
            lnkTestReport.Location = new Point(lblUserT10.Left + lblUserT10.Width, lblUserT10.Top);
            gpbTraining3.Controls.Add(lnkTestReport); lnkTestReport.Click += new EventHandler(this.lnk_Click);
            lblUserT11.Text = "Type Patient No and Click Search";

            // lblUserT13 is the anchor for the surgery-report link.
            lblUserT12.Text = "6.  Show Surgery Reports"; lblUserT13.Text = "Surgery Pages-> ";
            lnkSurgeryReport = new LinkLabel(); lnkSurgeryReport.Text = "Surgery Reports"; lnkSurgeryReport.Size = new Size(200, 20);
            // Placed from lblUserT13.
            lnkSurgeryReport.Location = new Point(lblUserT13.Left + lblUserT13.Width, lblUserT13.Top);
            gpbTraining3.Controls.Add(lnkSurgeryReport); lnkSurgeryReport.Click += new EventHandler(this.lnk_Click);
            lblUserT14.Text = "Type Patient No and Click Search";
            #endregion

            #region Insurance

            // The insurance help uses gpbInsurance. It keeps the same-top placement used in the
            // training section.
            lblInsurance1.Text = " 1.  How To Handle Insurance"; lblInsurance2.Text = "Add ->";
            lnkInsuranceDtl = new LinkLabel(); lnkInsuranceDtl.Text = "Insurance Company Details"; lnkInsuranceDtl.Size = new Size(200, 20);
            // Placed from lblInsurance2.
            lnkInsuranceDtl.Location = new Point(lblInsurance2.Left + lblInsurance2.Width, lblInsurance2.Top);
            gpbInsurance.Controls.Add(lnkInsuranceDtl); lnkInsuranceDtl.Click += new EventHandler(this.lnk_Click);
            lblInsurance3.Text = "Type Company Details and Click OK";

            lblInsurance4.Text = "2.  Add Policy Rates";
            // lblInsuranceRate and lblInsuranceRate1 together hold one sentence split across two
            // labels.
            lblInsuranceRate.Text = "(Here enter Rate(%) or Amount(in Currency) given by Insurance Companies";
            lblInsuranceRate1.Text = "for a particular Caed or Policy Name for different Hospital Services.)";
            lblInsurance5.Text = "Policy Rates of Different Cards(Silver,Gold,Platinum)- or Policy Numbers ->";
            lnkInsuranceRate = new LinkLabel(); lnkInsuranceRate.Text = " Policy Rates"; lnkInsuranceRate.Size = new Size(200, 20);
            // Anchored to lblInsurance5, whose long text pushes this link far to the right.
            lnkInsuranceRate.Location = new Point(lblInsurance5.Left + lblInsurance5.Width, lblInsurance5.Top);
            gpbInsurance.Controls.Add(lnkInsuranceRate); lnkInsuranceRate.Click += new EventHandler(this.lnk_Click);

            lblInsurance6.Text = "3.  Attach patients with Insurance Coverage(Health Card)"; lblInsurance7.Text = "Insurance  ->";
            lnkInsuranceCov = new LinkLabel(); lnkInsuranceCov.Text = "Patient Coverage"; lnkInsuranceCov.Size = new Size(200, 20);
            // Placed from lblInsurance7.
            lnkInsuranceCov.Location = new Point(lblInsurance7.Left + lblInsurance7.Width, lblInsurance7.Top);
            gpbInsurance.Controls.Add(lnkInsuranceCov); lnkInsuranceCov.Click += new EventHandler(this.lnk_Click);
            lblInsurance8.Text = "Click Search ->Select Insurance Company ->Policy No,Validity ->Then Click OK";

            lblInsurance9.Text = "4.  Utilization Report";
            lblInsurance10.Text = "(To get a Report of Insurance Coverage Utilization by the patient during a Treatment Period.)  ";
            lblInsurance12.Text = "Insurance ->";
            lnkInsuranceUtilize = new LinkLabel(); lnkInsuranceUtilize.Text = "Utilization Reports"; lnkInsuranceUtilize.Size = new Size(200, 20);
            // Placed from lblInsurance12.
            lnkInsuranceUtilize.Location = new Point(lblInsurance12.Left + lblInsurance12.Width, lblInsurance12.Top);
            gpbInsurance.Controls.Add(lnkInsuranceUtilize); lnkInsuranceUtilize.Click += new EventHandler(this.lnk_Click);
            lblInsurance13.Text = "Enter Patient Details and Policy Details -> Select Services like ECG/MRI Scan/Pharmacy etc.";
            lblInsurance14.Text = "Then Click Search.";
            #endregion

            #region Patient Report

            // These report links go back to the 15 px bottom-offset rule and join the history link
            // already in gpb7.
            lblLabRepot.Text = "2. Show Lab Report of a Patient"; lblLabSub.Text = " Laboratory -->";
            lnkLabRepot = new LinkLabel(); lnkLabRepot.Text = "Lab Register"; lnkLabRepot.Size = new Size(200, 20);
            // Placed from lblLabSub.
            lnkLabRepot.Location = new Point(lblLabSub.Left + lblLabSub.Width, lblLabSub.Top + lblLabSub.Height - 15);
            gpb7.Controls.Add(lnkLabRepot); lnkLabRepot.Click += new EventHandler(this.lnk_Click);

            lblServiceRepot.Text = "3. Show Radiology/Endoscopy/Other Test Report of a Patient"; lblServiceSub.Text = " Service Management -->";
            lnkServiceRepot = new LinkLabel(); lnkServiceRepot.Text = "Service Registers"; lnkServiceRepot.Size = new Size(200, 20);
            // Placed from lblServiceSub.
            lnkServiceRepot.Location = new Point(lblServiceSub.Left + lblServiceSub.Width, lblServiceSub.Top + lblServiceSub.Height - 15);
            gpb7.Controls.Add(lnkServiceRepot); lnkServiceRepot.Click += new EventHandler(this.lnk_Click);
            #endregion

            #region DataGrid
            // g1 is added to gpb5 and styled before any data is bound, so the styles are already
            // in place when the rows appear.
            gpb5.Controls.Add(g1);
            // Headers use a 10 pt bold font and cells an 8 pt bold font, both sized in points.
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, 0);
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Rows alternate between two back colours, and a selected cell shows orange with
            // yellow text.
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            // Cells get only vertical borders.
            g1.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;

            // da and ds are local to this method; the grid keeps its reference to the table after
            // Load returns.
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                // Reuses cmdR from the start of Load. Clear removes any parameters left on the
                // shared command, since this procedure is called with none.
                cmdR.CommandText = "select_all_errorsAndSolutions";
                cmdR.Parameters.Clear();
                da.SelectCommand = cmdR;
                // Fill puts the first result set into ds.Tables[0], which is then bound to the
                // grid.
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];
                // Disposing the adapter does not unbind the data; ds and its table stay bound to
                // the grid.
                da.Dispose();
                // Headers are renamed by position, so the result needs at least four columns in
                // this order. With fewer columns the indexer throws, and the catch leaves the grid
                // with the data and headers it already had.
                g1.Columns[0].HeaderText = "S#"; g1.Columns[1].HeaderText = "Errors"; g1.Columns[2].HeaderText = "Solutions"; g1.Columns[3].HeaderText = "Remarks";
                // Column widths are 40 + 275 + 375 + 800 = 1490 px in total. If a column is
                // reordered in the procedure, it would get another column's width.
                g1.Columns[0].Width = 40; g1.Columns[1].Width = 275; g1.Columns[2].Width = 375; g1.Columns[3].Width = 800;
                // Only the first column is centred; the others keep the default alignment.
                g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception) { }

            #endregion

            // At load only the main help label shows, and lblError and lblSolution start hidden.
            lblMainHelp.Visible = true; lblError.Visible = false; lblSolution.Visible = false;
            // A long multi-line help text built by joining strings. The blank strings between
            // parts give spacing, and "&&" is used wherever one "&" should appear in the label.
            lblMainHelp.Text = "\nUnrestricted Access to Shared Folder\n" +
            "I. (a)Enable Guest Account in the Sharing System [My Computer->R/Musouse Click->Manage->Local Users && Groups->Users->Guest \n" +
            "(b)Folder->>R/Musouse Click->Properties->Sharing->Click Share Button->Select Everyone->Add->Click Share\n" +
            "[Anyway, share the folder, Enable Guest && Select Everyone]\n\n" +

            "II. Open the Group Policy Editor [Run->Type gpedit.msc]\n" +
            "Computer Configuration -> Windows Settings -> Security Settings -> Local Policies -> Security Options\n" +

            "(a) Accounts: Guest account status: Enabled\n" +
            "(b) Network access: Let Everyone permissions apply to anonymous users: Enabled\n" +
            "(c) Network access: Restrict anonymous access to Named Pipes and Shares: Disabled\n" +
            "(d) Share the folder as above\n" +
            "(e) Network access: Shares that can be accessed anonymously: <Type YOUR_SHARE_NAME>";

            try
            {
                // Only the exact string "0" removes pages, and "0" is also what hospCode keeps
                // when the lookup at the start failed. tabPage4 and tabPage7 are not in the list,
                // so they stay. If hospCode were null, Equals would throw, and the catch would
                // leave every page in place.
                if (hospCode.Equals("0"))
                {
                    // Remove takes the page objects themselves, so this code does not depend on
                    // the order of the tabs.
                    tabControl1.TabPages.Remove(tabPage1); tabControl1.TabPages.Remove(tabPage2);
                    tabControl1.TabPages.Remove(tabPage3); tabControl1.TabPages.Remove(tabPage5);
                    tabControl1.TabPages.Remove(tabPage6); tabControl1.TabPages.Remove(tabPage8);
                    tabControl1.TabPages.Remove(tabPage9); tabControl1.TabPages.Remove(tabPage10);
                    tabControl1.TabPages.Remove(tabPage11); tabControl1.TabPages.Remove(tabPage12);
                }
            }
            catch (Exception) { }
            // Lists the default accounts and the steps for adding a limited user. "\n" and "\n\n"
            // make the line and paragraph breaks inside the one label.
            lblLoginHelp.Text = "1. Admin User:  [UserId: admin] [Password: a]\n(Full permissions granted), change UserId/Pwd later\n" +
            "\n2. Normal User:  [UserId: staff] [Password: s]\n(Initially full HO permissions granted), change UserId/Pwd later" +
            "\n\n3. Create another Normal User with limited/specific permissions" +
            "\nStep i. Create Employee(Designation: OFFICE STAFF) [see HR Management->Employees]" +
            "\nStep ii. Create User [see HR Management->Users Management]" +
            "\n(if userId is created automatically in Step (i), skip this step}" +
            "\nStep iii. Grant necessary permissions [see HR Management->Permission Settings]" +
            "\n\n\n[Note: To Change Password, see HR Management->Change Password.\nTo Change Permissions, see HR Management->Permission Settings.\nPermissions granted to Admin/Staff cannot be altered].";

            // Describes the batch stock rules in text only; nothing in this method enforces them.
            lblBatchHelp.Text = "1.   When product is added, a Batch is created with Batch# as NA in HO.\nThis batch could  be renamed and stock given " +
            "through Opening Stock [Batch].\n[if not renamed, it will be shown in this page always as such.]   \n" +
            "\n2.   When Purchases made/Stock received from other Locations/Finished Products added  New Batch Nos added for this product. Subsequent purchase in same Batch# will increase stock on this Batch#\n. Similarly Sales/Stock Transfer/Consumption will decrease stock on this Batch#";

            // "\\" in the path is an escaped backslash, and "&&" stands for one "&" in the label.
            lblWebHelp.Text = "1. Control panel->Programs && Features->\n2. Turn On/Off Windows Features->See Pic1\n\n[Test IIS installed. IE://Localhost, \nsee IIS Window appears]" +
            "\n\n3. Copy WebApplication to C:\\Inetpub\\wwwroot\n\n4. Start->type IIS \n[Select IIS Management Console]" +
            "\n5. Browse to Default web site->\nselect Basic Settings from Right Pane\n6. Browse to WebApplication folder, Click OK. See Pic2" +
            "\n\n7. Click Default Document->Click Add from Right Pane,\n type Index.aspx\n\n\n[Test Application. IE://Localhost,\n see Application Window appears]";

            try
            {
                // The file is taken from the Images folder under the startup path. When
                // DbModule.rensalin is false the first name is used, and when it is true the
                // second. If the file is missing, FromFile throws and the catch skips every line
                // after it, so the tab pages and picWebHelp get no images.
                BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                // One Image object is shared by the form and each tab page listed, not loaded
                // again for each.
                tabPage1.BackgroundImage = BackgroundImage; tabPage2.BackgroundImage = BackgroundImage; tabPage3.BackgroundImage = BackgroundImage;
                tabPage4.BackgroundImage = BackgroundImage; tabPage5.BackgroundImage = BackgroundImage; tabPage6.BackgroundImage = BackgroundImage;
                tabPage7.BackgroundImage = BackgroundImage; tabPage8.BackgroundImage = BackgroundImage; tabPage9.BackgroundImage = BackgroundImage;
                tabPage10.BackgroundImage = BackgroundImage; tabPage11.BackgroundImage = BackgroundImage;
                // This image is loaded only if the form's own background image loaded first.
                picWebHelp.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\ASPNET1.png");
            }
            catch (Exception) { }
            // Set last, after all steps above; the caught failures do not stop it from being set.
            formLoaded = true;
        }
    }
}
