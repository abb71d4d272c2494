/*
 * Code-behind for a doctor consultation-terms screen, a partial of a Windows Form. Fees, validity
 * limits, W.e.f. date, department and OP days are entered for an employee number and saved through
 * stored procedures. A row clicked in grid g1 is loaded back into the editors for editing or
 * removal, and a PDF list of doctors can be printed. Per-doctor headings and checked entries are
 * saved from grids g2 and g22. g1_CellClick sets clickedId, which btnAdd_Click and btnRemove_Click
 * then read. The SQL commands cmdW and cmdT, the shared DbModule connection, and the refresh
 * helpers showItems and clearControls are shared across handlers. The PDF body reads g1 cells by
 * fixed position, so it depends on the grid's column order.
 */
namespace Welsaren
{
    using CDO;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using Microsoft.Win32;
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    public partial class EmployeeDoctors1 : Form
    {
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int selectedIndex = 0;
            // The sentinel text "-Select One-" means no department is chosen, so nothing is
            // written.
            if (this.cmbCategory.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Department Missing!", "* Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    // Single quotes in the number are doubled before going into the filter text.
                    // If the lookup fails or returns non-numeric text, the error is swallowed and
                    // selectedIndex stays 0. That 0 then becomes @pDoctorId for every seed call
                    // below.
                    selectedIndex = int.Parse(DbModule.getSingleFieldT("employees", "employeeId", "employeeNo='" + this.txtEmpNo.Text.Replace("'", "''") + "'"));
                }
                catch (Exception)
                {
                }
                // Attaching the transaction to cmdW before any call is what makes the main save
                // and all seed calls commit or roll back as one unit.
                SqlTransaction transaction = DbModule.con.BeginTransaction();
                this.cmdW.Transaction = transaction;
                try
                {
                    this.cmdW.CommandText = "add_edit_Doctors";
                    this.cmdW.Parameters.Clear();
                    this.cmdW.Parameters.Add("@pCfId", System.Data.SqlDbType.SmallInt).Value = this.clickedId;
                    this.cmdW.Parameters.Add("@pEmployeeNo", System.Data.SqlDbType.VarChar).Value = this.txtEmpNo.Text.Trim();
                    // An empty fee box sends the text "0"; otherwise the raw text is sent and
                    // converted to float by the parameter when the command runs. Text that cannot
                    // convert fails at execution and lands in the rollback path.
                    this.cmdW.Parameters.Add("@pConsultationFee", System.Data.SqlDbType.Float).Value = this.txtConsultingFee.Text.Equals("") ? "0" : this.txtConsultingFee.Text;
                    this.cmdW.Parameters.Add("@pValidDays", System.Data.SqlDbType.Int).Value = (int)this.nudValidDays.Value;
                    this.cmdW.Parameters.Add("@pValidVisits", System.Data.SqlDbType.Int).Value = (int)this.nudValidVisits.Value;
                    this.cmdW.Parameters.Add("@pReconsultationFee", System.Data.SqlDbType.Float).Value = this.txtReConsultingFee.Text.Equals("") ? "0" : this.txtReConsultingFee.Text;
                    this.cmdW.Parameters.Add("@pVisitFee", System.Data.SqlDbType.Float).Value = this.txtVisitFee.Text.Equals("") ? "0" : this.txtVisitFee.Text;
                    // The picker's long date text is sent and converted to SmallDateTime when the
                    // command runs, so the conversion depends on the machine's current date
                    // format.
                    this.cmdW.Parameters.Add("@pWef", System.Data.SqlDbType.SmallDateTime).Value = this.dtpWef.Value.ToLongDateString();
                    this.cmdW.Parameters.Add("@pCategory", System.Data.SqlDbType.VarChar).Value = this.cmbCategory.Text;
                    // Empty OP days, remarks and print qualification are stored as the text "NA"
                    // rather than as empty strings.
                    this.cmdW.Parameters.Add("@pOpDays", System.Data.SqlDbType.VarChar).Value = this.txtOpDays.Text.Equals("") ? "NA" : this.txtOpDays.Text;
                    this.cmdW.Parameters.Add("@pReValidDays", System.Data.SqlDbType.Int).Value = (int)this.nudReValidDays.Value;
                    this.cmdW.Parameters.Add("@pReValidVisits", System.Data.SqlDbType.Int).Value = (int)this.nudReValidVisits.Value;
                    this.cmdW.Parameters.Add("@pRemarks", System.Data.SqlDbType.VarChar).Value = this.txtRemarks.Text.Equals("") ? "NA" : this.txtRemarks.Text;
                    this.cmdW.Parameters.Add("@pQlfnInPrint", System.Data.SqlDbType.VarChar).Value = this.txtQlfnInPrint.Text.Equals("") ? "NA" : this.txtQlfnInPrint.Text;
                    this.cmdW.ExecuteNonQuery();
                    // Default records are created only when this handler runs from btnAdd; from
                    // any other sender only add_edit_Doctors runs.
                    if (sender == this.btnAdd)
                    {
                        this.cmdW.CommandText = "add_edit_doctors2";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pDoctorId", System.Data.SqlDbType.SmallInt).Value = selectedIndex;
                        this.cmdW.Parameters.Add("@pComplaint", System.Data.SqlDbType.VarChar).Value = "Complaint";
                        this.cmdW.Parameters.Add("@pHistory", System.Data.SqlDbType.VarChar).Value = "Patient History";
                        this.cmdW.Parameters.Add("@pFinding", System.Data.SqlDbType.VarChar).Value = "Clinical Findings";
                        this.cmdW.Parameters.Add("@pDiagnosis", System.Data.SqlDbType.VarChar).Value = "Provisional Diagnosis";
                        this.cmdW.Parameters.Add("@pTreatment", System.Data.SqlDbType.VarChar).Value = "Treatment/Prescription";
                        this.cmdW.Parameters.Add("@pOp", System.Data.SqlDbType.Char).Value = "Y";
                        this.cmdW.ExecuteNonQuery();
                        // Parameters[6] is @pOp, the seventh one added after doctor id, complaint,
                        // history, finding, diagnosis and treatment. The second call therefore
                        // stores the same headings with op "N".
                        this.cmdW.Parameters[6].Value = "N";
                        this.cmdW.ExecuteNonQuery();
                        this.cmdW.CommandText = "add_doctors3_from_mainpage";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pDoctorId", System.Data.SqlDbType.SmallInt).Value = selectedIndex;
                        this.cmdW.Parameters.Add("@pOp", System.Data.SqlDbType.Char).Value = "Y";
                        this.cmdW.ExecuteNonQuery();
                        // Parameters[1] is @pOp here, so doctors3 is seeded once for op "Y" and
                        // once for "N".
                        this.cmdW.Parameters[1].Value = "N";
                        this.cmdW.ExecuteNonQuery();
                        this.cmdW.CommandText = "add_edit_doctors4";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pDoctorId", System.Data.SqlDbType.SmallInt).Value = selectedIndex;
                        this.cmdW.Parameters.Add("@pLine1", System.Data.SqlDbType.VarChar).Value = this.lblDoctor.Text;
                        this.cmdW.ExecuteNonQuery();
                    }
                    // Commit happens only after every call above succeeded. Refreshing with "NA"
                    // reloads the grid without a department filter, the same value
                    // btnDeptSearch_Click uses for the sentinel.
                    transaction.Commit();
                    MessageBox.Show("OK..");
                    this.showItems("NA");
                    this.clearControls(true);
                }
                catch (Exception exception)
                {
                    transaction.Rollback();
                    // Any exception whose text contains "PK" is treated as a primary-key clash and
                    // reported as a duplicate doctor and W.e.f. pair. Every other error shows its
                    // plain message.
                    if (exception.ToString().Contains("PK"))
                    {
                        MessageBox.Show("Duplicate Entry [Same Doctor/Wef]", this.lblDoctor.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(exception.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Copies the clicked g1 row into the editors, using the column index fields en, na, we and
        /// so on. Rows outside the range 0 to RowCount-2 are ignored, so the last grid row never
        /// loads. If any cell is null or fails to parse, the rest is skipped silently. The editors
        /// are then left partly filled, and clickedId and the button states are unchanged.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string phone = "";
            string mobile = "";
            try
            {
                if ((e.RowIndex >= 0) && (e.RowIndex < (this.g1.RowCount - 1)))
                {
                    this.txtEmpNo.Text = this.g1.CurrentRow.Cells[this.en].Value.ToString();
                    this.lblDoctor.Text = this.g1.CurrentRow.Cells[this.na].Value.ToString();
                    this.dtpWef.Text = this.g1.CurrentRow.Cells[this.we].Value.ToString();
                    this.txtConsultingFee.Text = this.g1.CurrentRow.Cells[this.csf].Value.ToString();
                    this.nudValidVisits.Value = decimal.Parse(this.g1.CurrentRow.Cells[this.vv].Value.ToString());
                    this.nudValidDays.Value = decimal.Parse(this.g1.CurrentRow.Cells[this.vd].Value.ToString());
                    // Only the re-consultation fee is reformatted through fmtStr here. The other
                    // fee boxes show the stored text until their Leave handler reformats them.
                    this.txtReConsultingFee.Text = string.Format(this.fmtStr, float.Parse(this.g1.CurrentRow.Cells[this.rf].Value.ToString()));
                    this.txtVisitFee.Text = this.g1.CurrentRow.Cells[this.vf].Value.ToString();
                    // An empty phone or mobile shows as "NA", so an empty phone with mobile "123"
                    // gives the label "NA/123".
                    phone = this.g1.CurrentRow.Cells[this.ph].Value.ToString().Equals("") ? "NA" : this.g1.CurrentRow.Cells[this.ph].Value.ToString();
                    mobile = this.g1.CurrentRow.Cells[this.mb].Value.ToString().Equals("") ? "NA" : this.g1.CurrentRow.Cells[this.mb].Value.ToString();
                    this.lblPhoneNo.Text = phone + "/" + mobile;
                    this.txtQlfnInPrint.Text = this.g1.CurrentRow.Cells[this.qp].Value.ToString();
                    this.cmbCategory.Text = this.g1.CurrentRow.Cells[this.dp].Value.ToString();
                    this.txtOpDays.Text = this.g1.CurrentRow.Cells[this.op].Value.ToString();
                    this.nudReValidVisits.Value = decimal.Parse(this.g1.CurrentRow.Cells[this.rvv].Value.ToString());
                    this.nudReValidDays.Value = decimal.Parse(this.g1.CurrentRow.Cells[this.rvd].Value.ToString());
                    this.txtRemarks.Text = this.g1.CurrentRow.Cells[this.rm].Value.ToString();
                    this.clickedRow = e.RowIndex;
                    // clickedId is the key that btnAdd_Click passes as @pCfId and that
                    // btnRemove_Click deletes by. Edit and Remove are enabled while Add is
                    // disabled until the editors are cleared.
                    this.clickedId = int.Parse(this.g1.CurrentRow.Cells[this.cf].Value.ToString());
                    this.btnEdit.Enabled = true;
                    this.btnRemove.Enabled = true;
                    this.btnAdd.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enter handler shared by the three fee boxes. A box whose text parses to zero, such as
        /// "0.00", is emptied so the user can type a fresh value. Empty or non-numeric text makes
        /// float.Parse throw; the error is swallowed and the text is left as is.
        /// </summary>
        private void txtConsultingFee_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == this.txtConsultingFee)
                {
                    if (float.Parse(this.txtConsultingFee.Text) == 0f)
                    {
                        this.txtConsultingFee.Text = "";
                    }
                }
                else if (sender == this.txtReConsultingFee)
                {
                    if (float.Parse(this.txtReConsultingFee.Text) == 0f)
                    {
                        this.txtReConsultingFee.Text = "";
                    }
                }
                else if ((sender == this.txtVisitFee) && (float.Parse(this.txtVisitFee.Text) == 0f))
                {
                    this.txtVisitFee.Text = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Leave handler shared by the three fee boxes; it puts the value back in fmtStr form. An
        /// empty box gets fmtStr applied to 0, and any other text is parsed as float and
        /// reformatted. Unparsable text throws, is swallowed, and stays as typed.
        /// </summary>
        private void txtConsultingFee_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == this.txtConsultingFee)
                {
                    if (this.txtConsultingFee.Text.Equals(""))
                    {
                        this.txtConsultingFee.Text = string.Format(this.fmtStr, 0);
                    }
                    else
                    {
                        this.txtConsultingFee.Text = string.Format(this.fmtStr, float.Parse(this.txtConsultingFee.Text));
                    }
                }
                else if (sender == this.txtReConsultingFee)
                {
                    if (this.txtReConsultingFee.Text.Equals(""))
                    {
                        this.txtReConsultingFee.Text = string.Format(this.fmtStr, 0);
                    }
                    else
                    {
                        this.txtReConsultingFee.Text = string.Format(this.fmtStr, float.Parse(this.txtReConsultingFee.Text));
                    }
                }
                else if (sender == this.txtVisitFee)
                {
                    if (this.txtVisitFee.Text.Equals(""))
                    {
                        this.txtVisitFee.Text = string.Format(this.fmtStr, 0);
                    }
                    else
                    {
                        this.txtVisitFee.Text = string.Format(this.fmtStr, float.Parse(this.txtVisitFee.Text));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// KeyPress filter shared by the three fee boxes; it accepts digits, backspace and a
        /// decimal point. A second point is rejected once the text already contains one, so "12.5"
        /// followed by "." is blocked. Text pasted into a box does not go through this filter.
        /// </summary>
        private void txtConsultingFee_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == this.txtConsultingFee)
                {
                    if (!char.IsDigit(e.KeyChar) && ((e.KeyChar != '\b') && (Convert.ToString(e.KeyChar) != ".")))
                    {
                        e.Handled = true;
                    }
                    else if (this.txtConsultingFee.Text.Contains(".") && (Convert.ToString(e.KeyChar) == "."))
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == this.txtReConsultingFee)
                {
                    if (!char.IsDigit(e.KeyChar) && ((e.KeyChar != '\b') && (Convert.ToString(e.KeyChar) != ".")))
                    {
                        e.Handled = true;
                    }
                    else if (this.txtReConsultingFee.Text.Contains(".") && (Convert.ToString(e.KeyChar) == "."))
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == this.txtVisitFee)
                {
                    if (!char.IsDigit(e.KeyChar) && ((e.KeyChar != '\b') && (Convert.ToString(e.KeyChar) != ".")))
                    {
                        e.Handled = true;
                    }
                    else if (this.txtVisitFee.Text.Contains(".") && (Convert.ToString(e.KeyChar) == "."))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The form's Tag holds ';'-separated parts, and the second part is an integer looked up in
        /// CModule.displayorder. The first matching slot is reset to 0. A Tag without a second part
        /// skips the loop, and a parse error is swallowed. The form closes in every case.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                string[] strArray = this.Tag.ToString().Split(new char[] { ';' });
                for (int i = 0; (i < CModule.displayorder.Length) && (strArray.Length > 1); i++)
                {
                    if (CModule.displayorder[i] == int.Parse(strArray[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            this.Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int validDays = 0;
                int validVisits = 0;
                int doctorId = 0;
                float consultationFee = 0f;
                float reconsultationFee = 0f;
                float visitFee = 0f;
                // An empty fee box counts as 0. A non-parsable fee throws, and the whole update is
                // skipped with the error's message.
                consultationFee = this.txtConsultingFee.Text != "" ? float.Parse(this.txtConsultingFee.Text) : 0f;
                reconsultationFee = this.txtReConsultingFee.Text != "" ? float.Parse(this.txtReConsultingFee.Text) : 0f;
                visitFee = this.txtVisitFee.Text != "" ? float.Parse(this.txtVisitFee.Text) : 0f;
                // NumericUpDown values are decimals, and the cast keeps only the integer part.
                validDays = (int)this.nudValidDays.Value;
                validVisits = (int)this.nudValidVisits.Value;
                this.cmdW.CommandText = "update_Doctors";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pCfId", System.Data.SqlDbType.SmallInt).Value = 0;
                this.cmdW.Parameters.Add("@pDoctorId", System.Data.SqlDbType.SmallInt).Value = doctorId;
                this.cmdW.Parameters.Add("@pConsultationFee", System.Data.SqlDbType.Float).Value = consultationFee;
                this.cmdW.Parameters.Add("@pValidDays", System.Data.SqlDbType.Int).Value = validDays;
                this.cmdW.Parameters.Add("@pValidVisits", System.Data.SqlDbType.Int).Value = validVisits;
                this.cmdW.Parameters.Add("@pReconsultationFee", System.Data.SqlDbType.Float).Value = reconsultationFee;
                this.cmdW.Parameters.Add("@pVisitFee", System.Data.SqlDbType.Float).Value = visitFee;
                this.cmdW.Parameters.Add("@pOpDays", System.Data.SqlDbType.VarChar).Value = this.txtOpDays.Text;
                this.cmdW.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        /// <summary>
        /// Needs a non-empty employee number and two Yes answers before anything is deleted. It
        /// deletes the doctors row for clickedId, then purges doctors2, doctors3 and doctors4 rows
        /// whose doctorId no longer appears in doctors. On success the editors are cleared and the
        /// grid reloaded. Any failure is swallowed with no message.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if ((this.txtEmpNo.Text != "") && (MessageBox.Show("Delete Doctor Detais under Emp No: " + this.txtEmpNo.Text, "[Delete Doctor Detais]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
            {
                if (MessageBox.Show("Are you sure?", "[Delete Doctor Detais]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // The statements run in batch order, so the doctors row is gone before the
                        // NOT IN subqueries run. Because clickedId is an int, the concatenated
                        // text holds only digits at that point.
                        this.cmdT.CommandText = "DELETE FROM doctors WHERE cfId=" + this.clickedId + ";delete from doctors2 WHERE doctorId not in(select doctorid from doctors);delete from doctors3 WHERE doctorId not in(select doctorid from doctors);delete from doctors4 WHERE doctorId not in(select doctorid from doctors);";
                        this.cmdT.ExecuteNonQuery();
                        MessageBox.Show("OK, Doctor Detais under Emp No:" + this.txtEmpNo.Text + " deleted..", "[Delete Doctor Detais]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.clearControls(true);
                        this.showItems("NA");
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the grid for the chosen department, or unfiltered via "NA" when the sentinel is
        /// shown.
        /// </summary>
        private void btnDeptSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.cmbCategory.Text.Equals("-Select One-"))
                {
                    this.showItems("NA");
                }
                else
                {
                    this.showItems(this.cmbCategory.Text);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Re-runs the employee search when the number has changed from a previous non-empty value.
        /// The first time the box is left, old is empty, so the value is only recorded. Old is
        /// stored trimmed but compared against the untrimmed text, so old "E1" and current "E1 "
        /// still count as a change.
        /// </summary>
        private void txtEmployeeNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!this.oldEmployeeNo.Equals(this.txtEmpNo.Text) && !this.oldEmployeeNo.Equals(""))
                {
                    this.btnSearch_Click(sender, e);
                }
                this.oldEmployeeNo = this.txtEmpNo.Text.Trim();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads company lines and report settings, writes EmployeeDoctors1.pdf into the
        /// printingMedia folder, and opens it with its default viewer. The file has a header table
        /// and a body table with one line per g1 row. Errors are mapped to drive or open-file hints
        /// by matching text in the exception.
        /// </summary>
        private void btnPrintPdf_Click(object sender, EventArgs e)
        {
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            DataGridViewRow row;
            string path = "";
            string companyName = "";
            string secondLine = "";
            string privilegeHint = "";
            int columnCount = 5;
            DataSet dataSet = new DataSet();
            string fourthHeading = "";
            TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;
            string title = this.cmbCategory.Text.Equals("-Select One-") ? "LIST OF DOCTORS" : "LIST OF DOCTORS    " + this.cmbCategory.Text;
            string contentBold = "0";
            int contentSize = 0;
            string pdfFontName = DbModule.pdfFontName;
            Document document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font fontAwt = FontFactory.GetFont(pdfFontName, 20f, 1);
            iTextSharp.text.Font font2 = FontFactory.GetFont(pdfFontName, 0f);
            iTextSharp.text.Font font3 = FontFactory.GetFont(pdfFontName, 15f, 1);
            iTextSharp.text.Font font4 = FontFactory.GetFont(pdfFontName, 10f, 0);
            iTextSharp.text.Font font5 = FontFactory.GetFont(pdfFontName, 10f, 1);
            iTextSharp.text.Font font6 = FontFactory.GetFont(pdfFontName, 12f, 1);
            iTextSharp.text.Font font7 = FontFactory.GetFont(pdfFontName, 9f, 0);
            // With no department filter, the fourth column lists each doctor's department. With a
            // filter, every row shares the department, so OP days are listed there instead.
            fourthHeading = this.cmbCategory.Text.Equals("-Select One-") ? "Department" : "OP Days";
            try
            {
                string showBorderInLogo = "";
                // The UNION result is read as key/value pairs, with column 0 as the key and column
                // 1 as the value. A key that never appears leaves its variable at the default set
                // above, for example contentBold "0".
                string cmdText = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                this.cmdT.CommandText = cmdText;
                SqlDataReader reader = this.cmdT.ExecuteReader();
                while (reader.Read())
                {
                    if (reader[0].ToString().Equals("companyName"))
                    {
                        companyName = reader[1].ToString();
                        continue;
                    }
                    if (reader[0].ToString().Equals("secondLine"))
                    {
                        secondLine = reader[1].ToString();
                        continue;
                    }
                    if (reader[0].ToString().Equals("thirdLine"))
                    {
                        reader[1].ToString();
                        continue;
                    }
                    if (reader[0].ToString().Equals("reportContentBold"))
                    {
                        contentBold = reader[1].ToString();
                        continue;
                    }
                    if (reader[0].ToString().Equals("reportContentSize"))
                    {
                        // A reportContentSize value that is not an integer throws here, and the
                        // outer catch shows its message.
                        contentSize = int.Parse(reader[1].ToString());
                        continue;
                    }
                    if (reader[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                        showBorderInLogo = reader[1].ToString();
                    }
                }
                reader.Close();
                // The output folder comes from the application's config settings. It is joined to
                // the file name by plain concatenation, so it must end with a path separator.
                path = ConfigurationManager.AppSettings["printingMedia"];
                // The body font is bold only when reportContentBold is "1". Its size is
                // reportContentSize, or 0 when that setting is absent.
                iTextSharp.text.Font font9 = FontFactory.GetFont(pdfFontName, (float)contentSize, contentBold.Equals("1") ? 1 : 0);
                try
                {
                    // If the file cannot be created or the document cannot open, a message is
                    // shown and the method returns before anything else runs. A message containing
                    // "privilege" gets the drive hint.
                    PdfWriter.GetInstance(document, new FileStream(path + "EmployeeDoctors1.pdf", FileMode.Create)).PageEvent = new TwoColumnHeaderFooter();
                    document.Open();
                }
                catch (Exception exception)
                {
                    privilegeHint = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exception.ToString().Contains("privilege") ? privilegeHint : exception.Message.ToString() + " " + path + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The header table has five columns. When showCustomerLogo is "1", the logo image
                // under the startup folder is scaled to 100 by 61 and placed in a cell spanning
                // five rows. It gets a 1-point border only when showBorderInLogoPdf is "1".
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100f;
                PdfPCell cell = new PdfPCell();
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    string filename = System.Windows.Forms.Application.StartupPath + @"\Images\LOGO100x60.jpg";
                    System.Drawing.Image image2 = System.Drawing.Image.FromFile(filename);
                    iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(image2, ImageFormat.Jpeg);
                    image.ScaleAbsolute(100f, 61f);
                    image.Border = 15;
                    image.BorderColor = BaseColor.BLACK;
                    image.BorderWidth = showBorderInLogo.Equals("1") ? 1f : 0f;
                    cell = new PdfPCell(image);
                    cell.Rowspan = 5;
                    table.AddCell(cell);
                }
                // Company name and second line each span all five columns and are centred
                // (alignment 1).
                cell = new PdfPCell(new Phrase(companyName, fontAwt));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(secondLine, font5));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                // These empty full-width cells only add vertical space around the title.
                for (num3 = 0; num3 < 3; num3++)
                {
                    cell = new PdfPCell(new Phrase("", font5));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(title, font9));
                cell.BorderWidth = 0f;
                cell.HorizontalAlignment = 1;
                cell.Colspan = 5;
                table.AddCell(cell);
                for (num3 = 0; num3 < 3; num3++)
                {
                    cell = new PdfPCell(new Phrase("", font5));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                for (num3 = 0; num3 < 2; num3++)
                {
                    cell = new PdfPCell(new Phrase("", font5));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                // The five widths are relative, for serial, name, W.e.f, the fourth column and
                // mobile, and must match columnCount.
                PdfPTable table2 = new PdfPTable(columnCount);
                table2.WidthPercentage = 100f;
                table2.SetWidths(new float[] { 0.75f, 4.85f, 1.9f, 5f, 3.25f });
                table2.SpacingBefore = 4f;
                // Must hold exactly columnCount (5) headings, one per column width.
                string[] headings = new string[] { "S#", "Name of Doctor", "W.e.f", fourthHeading, "Mobile No." };
                string phrase = "";
                for (num2 = 0; num2 < columnCount; num2++)
                {
                    cell = new PdfPCell(new Phrase(headings[num2]));
                    cell.BackgroundColor = new BaseColor(0xcc, 0xcc, 0xcc);
                    cell.HorizontalAlignment = 1;
                    table2.AddCell(cell);
                }
                // num3 is reused as the printed serial number, starting at 1. HeaderRows set to 1
                // repeats the heading row on every page.
                num3 = 1;
                table2.HeaderRows = 1;
                // Uses fixed grid positions of get_doctors' columns: 1, 2 (Emp#), 3 (name), 5
                // (W.e.f), 14 (mobile), 15 (department) and 16 (OP days), so the column order
                // produced by showItems must stay in step. Printing stops at the first row with an
                // empty cell 1 or before the last grid row, whichever comes first.
                for (num = 0; num < this.g1.RowCount - 1; num++)
                {
                    row = this.g1.Rows[num];
                    if (row.Cells[1].Value.ToString().Equals(""))
                    {
                        break;
                    }
                    cell = new PdfPCell(new Phrase(num3.ToString(), font9));
                    cell.HorizontalAlignment = 1;
                    table2.AddCell(cell);
                    // Employee number and name are joined with a dash, so cells "E1" and "X" print
                    // as "E1-X".
                    cell = new PdfPCell(new Phrase(row.Cells[2].Value.ToString() + "-" + row.Cells[3].Value.ToString(), font9));
                    table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(row.Cells[5].Value.ToString(), font9));
                    cell.HorizontalAlignment = 1;
                    table2.AddCell(cell);
                    phrase = fourthHeading.Equals("Department") ? row.Cells[15].Value.ToString() : row.Cells[16].Value.ToString();
                    cell = new PdfPCell(new Phrase(phrase, font9));
                    table2.AddCell(cell);
                    // The mobile cell is read through the mb column field, unlike the fixed
                    // indexes used for the other columns.
                    cell = new PdfPCell(new Phrase(row.Cells[mb].Value.ToString(), font9));
                    table2.AddCell(cell);
                    num3++;
                }
                document.Add(table);
                document.Add(table2);
                document.Close();
                // Starting a process on the file path opens the PDF with whatever program is
                // associated with it.
                Process process = new Process();
                ProcessStartInfo info2 = new ProcessStartInfo(path + "EmployeeDoctors1.pdf");
                process.StartInfo = info2;
                process.Start();
            }
            catch (Exception exception2)
            {
                // Text in the exception decides the message. A locked file asks the user to close
                // the open document, and access errors suggest another printing drive.
                if (exception2.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (exception2.ToString().Contains("required privilege") || exception2.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(exception2.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Shows fixed usage steps for adding, editing and removing a doctor's OP details.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string text = "1. How to Add a Doctor's OP Details?\n\n  (i) Type in Employee# and Click Search.\n  (ii) Select Medical Dept.\n  (iii) Enter OP Days,Consultation Fee Details etc.\n  (ii) Finally Click OK.\n\n\n2. How to Change Existing Consultation Details?\n\n  (i) Select corresponding Employee#.\n  (ii) Make Changes.\n  (iii) Finally Click Edit\n\n\n3. How to Remove OP Details of Doctors?\n\n  (i) Follow Steps 2(i)\n  (ii) Finally Click Remove";
            MessageBox.Show(text, "[Help?]");
        }

        /// <summary>
        /// Resets the editors through clearControls, with the same argument the save paths use.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.clearControls(true);
        }

        private void btnAdd2_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = null;
            SqlTransaction transaction = null;
            try
            {
                // The headings, the delete and the inserts commit or roll back together.
                transaction = DbModule.con.BeginTransaction();
                this.cmdW.Transaction = transaction;
                this.cmdW.CommandText = "add_edit_doctors2";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pDoctorId", System.Data.SqlDbType.SmallInt).Value = this.clickedDoctorId;
                this.cmdW.Parameters.Add("@pComplaint", System.Data.SqlDbType.VarChar).Value = this.txtComplaint2.Text;
                this.cmdW.Parameters.Add("@pHistory", System.Data.SqlDbType.VarChar).Value = this.txtHistory2.Text;
                this.cmdW.Parameters.Add("@pFinding", System.Data.SqlDbType.VarChar).Value = this.txtFinding2.Text;
                this.cmdW.Parameters.Add("@pDiagnosis", System.Data.SqlDbType.VarChar).Value = this.txtDiagnosis2.Text;
                this.cmdW.Parameters.Add("@pTreatment", System.Data.SqlDbType.VarChar).Value = this.txtTreatment2.Text;
                this.cmdW.Parameters.Add("@pop", System.Data.SqlDbType.VarChar).Value = "Y";
                this.cmdW.Parameters.Add("@pAdd", System.Data.SqlDbType.VarChar).Value = "N";
                this.cmdW.ExecuteNonQuery();
                this.cmdW.CommandText = "delete_doctors3";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pDoctorId", System.Data.SqlDbType.SmallInt).Value = this.clickedDoctorId;
                this.cmdW.Parameters.Add("@pOp", System.Data.SqlDbType.Char).Value = "Y";
                this.cmdW.ExecuteNonQuery();
                this.cmdW.CommandText = "insert_doctors3";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pDoctorId", System.Data.SqlDbType.SmallInt).Value = this.clickedDoctorId;
                // @pEntry is added without a value and is filled for each checked row before each
                // insert.
                this.cmdW.Parameters.Add("@pEntry", System.Data.SqlDbType.Char);
                this.cmdW.Parameters.Add("@pOp", System.Data.SqlDbType.Char).Value = "Y";
                // The last g22 row is skipped. A row counts as checked only when column 2 holds
                // exactly "Y", and a null cell there throws and rolls the save back.
                for (int i = 0; i < (this.g22.RowCount - 1); i++)
                {
                    row = this.g22.Rows[i];
                    if (row.Cells[2].Value.ToString().Equals("Y"))
                    {
                        // Only the first character of column 1 is stored. An empty name throws,
                        // and the whole save is rolled back with the error's message.
                        this.cmdW.Parameters[1].Value = row.Cells[1].Value.ToString().Substring(0, 1);
                        this.cmdW.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
                MessageBox.Show("OK..");
                this.g2.CurrentRow.Cells[this.ct2].Value = this.txtComplaint2.Text;
                this.g2.CurrentRow.Cells[this.hy2].Value = this.txtHistory2.Text;
                this.g2.CurrentRow.Cells[this.fg2].Value = this.txtFinding2.Text;
                this.g2.CurrentRow.Cells[this.dg2].Value = this.txtDiagnosis2.Text;
                this.g2.CurrentRow.Cells[this.tt2].Value = this.txtTreatment2.Text;
            }
            catch (Exception exception)
            {
                // After Commit the transaction's Connection is null. An error raised while
                // updating g2 therefore skips the rollback and only shows its message.
                if (transaction != null && transaction.Connection != null) transaction.Rollback();
                MessageBox.Show(exception.Message.ToString());
            }
        }
    }
}
