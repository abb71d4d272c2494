/*
 * Resets, saves, prints and closes the discharge summary screen of this form. btnAdd_Click checks
 * the required fields and sends the IP number, doctor, status, dates and the fourteen summary
 * boxes to one stored procedure through the shared command cmdW. It then replays the IP search so
 * the form reloads what was stored. btnPdf_Click reads the same boxes, writes them with iTextSharp
 * into a file under the configured printing-media folder, and opens that file. clearControls
 * empties any chosen subset of the patient, discharge and nursing areas.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class DischargeSummary : Form
    {
        /// <summary>
        /// Empties what a patient search fills: the patient's details (patient), the discharge
        /// pages (discharge) and the nursing chart (nursing); with discharge, Add is enabled again
        /// and Edit and Remove disabled, as Load leaves them.
        /// </summary>
        private void clearControls(bool patient, bool discharge, bool nursing)
        {
            if (patient)
            {
                lblPatientDetails.Text = lblPatientDetails2.Text = lblAdmittedBy.Text = lblAdmittedDate.Text = "";
                txtAllergy.Text = txtHistory.Text = "";
                picPhoto.Image = null;
                cmbDoctor2.Items.Clear();
            }
            if (discharge)
            {
                // These fourteen boxes are the same ones, in the same order, that btnAdd_Click
                // sends as parameters, so a new summary box has to be added to both lists.
                foreach (TextBox t in new TextBox[] { txtFinalDiagnosis, txtRemarks1, txtSurgeryDate, txtLabInv, txtDisSymptoms, txtRadiologyInv, txtTreatment, txtDisDiagnosis, txtDisProcedures, txtDisConsultations, txtOthers, txtDisConditions, txtDisMedications, txtAdvice })
                    t.Text = "";
                btnAdd.Enabled = true;
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
            }
            if (nursing)
            {
                // Setting DataSource to null unbinds both nursing grids, which removes their rows.
                g21.DataSource = null;
                g22.DataSource = null;
            }
        }

        /// <summary>
        /// Add and Edit: the summary of the searched IP# is written to the discharge register in
        /// one call, which also gives the stay and the patient the chosen status (Discharged, 49)
        /// from the discharge date and hour.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // An empty IP number, the placeholder status, no selected doctor, or a doctor item
            // whose idField is 0 each stop the save with the same message.
            if (txtIpNo.Text.Trim().Equals("") || cmbStatus.Text.Equals("-Select One-") || cmbDoctor3.SelectedItem == null || ((DataItem)cmbDoctor3.SelectedItem).idField == 0)
            {
                MessageBox.Show("IP No, Doctor and Status?");
                return;
            }
            try
            {
                cmdW.CommandText = "add_edit_dischargeRegister";
                // cmdW is shared, so its parameters are cleared first; without this, parameters
                // left from an earlier call would also be sent to the procedure.
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pIpNo", SqlDbType.VarChar, 25).Value = txtIpNo.Text.Trim();
                cmdW.Parameters.Add("@pDoctorId", SqlDbType.Int).Value = ((DataItem)cmbDoctor3.SelectedItem).idField;
                cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = cmbStatus.Text;
                // Only the long date string is passed, so the time of day is dropped; the hour is
                // sent on its own as @pDischargeTime from nudAdmissionTime.
                cmdW.Parameters.Add("@pDischargeDate", SqlDbType.SmallDateTime).Value = dtpDischargeDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pDischargeTime", SqlDbType.Int).Value = nudAdmissionTime.Value;
                cmdW.Parameters.Add("@pFollowUpDate", SqlDbType.SmallDateTime).Value = dtpFollowDate.Value.ToLongDateString();
                // names and boxes are paired by index and must keep the same length and order; for
                // example, index 2 sends txtSurgeryDate as @pSurgeryDate.
                string[] names = { "@pFinalDiagnosis", "@pRemarks", "@pSurgeryDate", "@pLabReport", "@pClinicalFindings", "@pCheckupReport", "@pTreatment", "@pDisDiagnosis", "@pDisProcedure", "@pConsultation", "@pOthers", "@pDisCondition", "@pDisMedicines", "@pDisAdvice" };
                TextBox[] boxes = { txtFinalDiagnosis, txtRemarks1, txtSurgeryDate, txtLabInv, txtDisSymptoms, txtRadiologyInv, txtTreatment, txtDisDiagnosis, txtDisProcedures, txtDisConsultations, txtOthers, txtDisConditions, txtDisMedications, txtAdvice };
                for (int i = 0; i < names.Length; i++)
                    cmdW.Parameters.Add(names[i], SqlDbType.VarChar).Value = boxes[i].Text.Trim();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
                // Replaying the search after the save refreshes the screen from the stored record.
                btnSearchIpNo_Click(btnSearchIpNo, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The summary's sections, as btnExcel_Click lists them, to DischargeSummary.pdf under the
        /// printing media, which is then opened.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            // The setting is joined to the file name with nothing in between, so it has to end
            // with a path separator.
            string path = ConfigurationManager.AppSettings["printingMedia"] + "DischargeSummary.pdf";
            // itemList and itemValues pair by index, with twelve entries each; the remarks and
            // surgery date boxes are not printed.
            string[] itemList = { "Final Diagnosis", "Lab Investigations", "Radiology Investigations", "Treatment Summary", "Others", "Advice on Discharge", "Clinical Findings", "Diagnosis", "Procedures", "Consultations", "Condition at Discharge", "Discharge Medications" };
            string[] itemValues = { txtFinalDiagnosis.Text, txtLabInv.Text, txtRadiologyInv.Text, txtTreatment.Text, txtOthers.Text, txtAdvice.Text, txtDisSymptoms.Text, txtDisDiagnosis.Text, txtDisProcedures.Text, txtDisConsultations.Text, txtDisConditions.Text, txtDisMedications.Text };
            try
            {
                Document document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
                // FileMode.Create overwrites an earlier file. If that file is still open
                // elsewhere, creating the stream throws and the catch below reports it.
                PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
                document.Open();
                // The style argument 1 is bold and 0 is normal in iTextSharp, so headings are bold
                // and section text is plain.
                document.Add(new Paragraph(DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'"), FontFactory.GetFont(DbModule.pdfFontName, 15f, 1)));
                document.Add(new Paragraph("Discharge Summary", FontFactory.GetFont(DbModule.pdfFontName, 12f, 1)));
                document.Add(new Paragraph("IP No: " + txtIpNo.Text + "   Patient No: " + txtPatientNo.Text + "   Doctor: " + cmbDoctor3.Text + "   Discharged on: " + dtpDischargeDate.Text + " " + nudAdmissionTime.Value + " Hrs", FontFactory.GetFont(DbModule.pdfFontName, 10f, 0)));
                for (int i = 0; i < itemList.Length; i++)
                {
                    document.Add(new Paragraph(itemList[i], FontFactory.GetFont(DbModule.pdfFontName, 10f, 1)));
                    document.Add(new Paragraph("    " + itemValues[i], FontFactory.GetFont(DbModule.pdfFontName, 10f, 0)));
                }
                // Close finishes writing the file, which has to happen before Process.Start opens
                // it with the system's default viewer.
                document.Close();
                Process.Start(path);
            }
            catch (Exception ex)
            {
                // Any failure while building or opening the PDF lands here, and the message names
                // the target path and the setting that controls it.
                MessageBox.Show(ex.Message + " " + path + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The Close buttons of the discharge, nursing and staff pages. Opened from the help centre
        /// the screen is a dialog of its own, which only these close.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
