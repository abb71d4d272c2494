/*
 * Handles bill entry for a lab test form. The grid g1 holds one row per test, and its columns are
 * read and written here as: 0 serial, 1 test code, 2 name, 3 normal value, 4 unit, 5 result, 6
 * charge, 7 insurance amount or rate, 8 test id and 9 group id. Users edit that grid through a
 * strip of text boxes. Loading a bill by entry number clears the form, fetches the patient,
 * header, payment and test rows through stored procedures on the shared command cmdR, and then
 * recalculates totals. Entering a test code fills the current row from the database, applies any
 * insurance rate, recalculates totals and removes a duplicate or blank row. Shared fields such as
 * g1R (the active grid row), formLoaded, patientType and oldEntryNo carry state between the
 * handlers, and clearControls resets chosen parts of the form before each load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace Welsaren
{
    public partial class LabMaster : Form
    {
        #region Control Events

        /// <summary>
        /// Shared key handler for the entry strip. Enter moves focus from txtNv to txtUt to txtRs,
        /// and from txtRs or txtCh it moves to the next grid row. Any other key typed into txtCh is
        /// filtered so only digits, backspace and a single decimal point get through.
        /// </summary>
        private void txtTv_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // 13 is the Enter (carriage return) key.
                if (e.KeyChar == 13)
                {
                    if (sender == txtNv)
                    {
                        txtUt.Focus();
                    }
                    else if (sender == txtUt)
                    {
                        txtRs.Focus();
                    }
                    else if (sender == txtRs || sender == txtCh)
                    {
                        
                        // With no test group chosen, each test is billed on its own charge, so a
                        // blank or zero charge keeps focus in txtCh. With a group, the charge is
                        // not needed here.
                        if (cmbTestGroup.Text.Equals("-Select One-"))
                        {
                            // A charge that is only "." makes float.Parse throw, and the catch
                            // below shows the message.
                            if (txtCh.Text.Equals("") || float.Parse(txtCh.Text) == 0)
                            {
                                txtCh.Focus();
                                return;
                            }
                        }
                        // Advancing g1R and calling g1_CellClick directly loads the next row into
                        // the entry boxes as if column 1 were clicked. CurrentCell is set first
                        // because g1_CellClick reads g1.CurrentRow. On the grid's last row the
                        // indexer throws and the message box appears.
                        g1R++;
                        g1.CurrentCell = g1.Rows[g1R].Cells[1];
                        g1_CellClick(sender, new DataGridViewCellEventArgs(1, g1R));
                    }
                }
                else if (sender == txtCh)
                {
                    // 8 is backspace; setting Handled drops the key so it never reaches the box.
                    if ((!(Char.IsDigit(e.KeyChar))) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtCh.Text.Contains(".")
                        && Convert.ToString(e.KeyChar) == ".")
                    {
                        // A second decimal point is rejected, so typing "." into "12.5" does
                        // nothing.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }//txtTv_KeyPress

        /// <summary>
        /// Keeps booking date ≤ sample date ≤ result date by pulling later dates forward. It does
        /// this only once formLoaded is true, so values loaded from the database are not clamped.
        /// TimeSpan.Days drops the fraction, so a sample date that is only hours earlier gives 0
        /// and is left alone.
        /// </summary>
        private void dtpBookingDate_ValueChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                // Example: with booking moved to the 10th and sample on the 8th, sample becomes
                // the 10th. The result date is then compared against that new sample date.
                if ((dtpSampleDate.Value - dtpBookingDate.Value).Days < 0)
                {
                    dtpSampleDate.Value = dtpBookingDate.Value;
                }
                if ((dtpResultDate.Value - dtpSampleDate.Value).Days < 0)
                {
                    dtpResultDate.Value = dtpSampleDate.Value;
                }
            }
        }//dtpBookingDate_ValueChanged
        #endregion

        #region Functions

        /// <summary>
        /// Closes a gap in the grid by copying columns 1 onward of each following row into the row
        /// above, starting at currRow. Column 0 (serial) is not touched. A row is overwritten only
        /// while its own test code is non-empty. Values are copied as strings, and every cell read
        /// must hold a non-null value because ToString is called on it.
        /// </summary>
        void moveRowsUp(int currRow)
        {
            DataGridViewRow gdr1;
            // Stopping one short of the last row keeps j + 1 inside the grid. The shared field gdr
            // is used as the scratch row.
            for (int j = currRow; j < g1.Rows.Count - 1; j++)
            {
                gdr = g1.Rows[j];
                gdr1 = g1.Rows[j + 1];
                if (gdr.Cells[1].Value.ToString() != "")
                {
                    for (int c = 1; c < g1.ColumnCount; c++)
                    {
                        gdr.Cells[c].Value = gdr1.Cells[c].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when every cell of the row checked is an empty string. The loop breaks with
        /// false at the first cell that holds text. With no columns it returns false.
        /// </summary>
        bool checkEmptyRow(int rowIndex)
        {
            bool isEmpty = false;
            DataGridViewRow gdr1;
            // The row tested is the one before rowIndex, so rowIndex must be at least 1 or the
            // indexer throws.
            gdr1 = g1.Rows[rowIndex - 1];
            for (int j = 0; j < g1.ColumnCount; j++)
            {
                if (gdr1.Cells[j].Value.ToString() != "")
                {
                    if (gdr1.Cells[j].Value.ToString() == "")
                    {
                        isEmpty = true;
                    }
                    else
                    {
                        isEmpty = false;
                        break;
                    }
                }
                else
                {
                    isEmpty = true;
                }
            }
            return isEmpty;
        }//checkEmptyRow

        /// <summary>
        /// Lays the entry text boxes side by side from the right edge of cmdPlus, in grid column
        /// order. Each box's Left is the previous box's Left plus its Width, so the statements must
        /// run in this order. Example: cmdPlus at Left 10 with Width 20 puts txtSl at 30, and if
        /// txtSl is 40 wide, txtTc goes to 70.
        /// </summary>
        void alignControls()
        {
            try
            {
                txtSl.Left = cmdPlus.Left + cmdPlus.Width;
                txtTc.Left = txtSl.Left + txtSl.Width;
                txtTn.Left = txtTc.Left + txtTc.Width;
                txtNv.Left = txtTn.Left + txtTn.Width;
                txtUt.Left = txtNv.Left + txtNv.Width;
                txtRs.Left = txtUt.Left + txtUt.Width;
                txtCh.Left = txtRs.Left + txtRs.Width;
                txtIns.Left = txtCh.Left + txtCh.Width;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Each flag selects one part of the form to reset. The button block always applies one of
        /// its two states, and requestId and the first serial cell are reset whatever the flags
        /// are. Exceptions are swallowed silently, so a failure part way leaves the later parts
        /// unreset.
        /// </summary>
        void clearControls(bool clearPatientNo, bool clearPatientDetails, bool clearLabDetails, bool clearGrid, bool newEntryNo, bool resetButton, bool resetPatientList)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                if (clearPatientNo)
                {
                    // Hospital companies get a freshly generated patient number for the login
                    // location; other companies get a default number stored in registryTable.
                    if (companyType == (int)companyTypes.Hospital)
                    {
                        txtPatientNo.Text = DbModule.getEntryNo("uRpatientNo", DbModule.loginLocationId);
                    }
                    else
                    {
                        txtPatientNo.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='defaultPatientNo'");
                    }
                }
                if (clearPatientDetails)
                {
                    txtPatient.Text = "";
                    txtAddress.Text = "";
                    txtMobile.Text = "";
                    lblStatus.Text = "";
                    lblWeight.Text = "";
                    btnSearch44.Tag = "0";
                    // These defaults feed fillColumnsFindDuplicateAndDeleteEmptyRows, which picks
                    // the test type from age and sex.
                    txtSex.Text = "F";
                    txtAge.Text = "50";
                    lblCategory.Text = "";
                    txtRemarks.Clear();

                }
                if (clearLabDetails)
                {
                    txtAmount.Text = "0.00";
                    txtDiscount.Text = "0.00";
                    txtBalance.Text = "0.00";
                    txtPaid.Text = "0.00";
                    txtInsurance.Text = "0.00";
                    cmbDoctor.Text = "SELF";
                    // "-Select One-" is the sentinel for "no test group". findTotals,
                    // txtTv_KeyPress and the insurance lookup compare against this exact text.
                    cmbTestGroup.Text = "-Select One-";
                    txtGroupAmount.Text = "0.00";
                    oldTestgroup = "";
                    txtTestGroup.Text = "";
                    // txtGroupAmount.Tag holds the group insurance rate that findTotals reads. A "
                    // [%]" suffix there marks it as a percentage.
                    ttpGroupAmount.SetToolTip(txtGroupAmount, "0.00");
                    txtGroupAmount.Tag = "0.00";
                }
                if (clearGrid)
                {
                    DataGridViewRow gdr1 = null;
                    txtSl.Text = "1";
                    txtTc.Text = "";
                    txtTn.Text = "";
                    txtNv.Text = "";
                    txtUt.Text = "";
                    txtRs.Text = "";
                    txtCh.Text = "0.00";
                    txtIns.Text = "0.00";
                    g1R = 0;
                    // g1R and the current cell go back to the first row before the rows are
                    // blanked.
                    g1.CurrentCell = g1.Rows[g1R].Cells[1];
                    txtTc.Focus();
                    // Every row except the last is blanked.
                    for (int j = 0; j < g1.RowCount - 1; j++)
                    {
                        gdr1 = g1.Rows[j];
                        for (int c = 0; c < g1.ColumnCount; c++)
                        {
                            gdr1.Cells[c].Value = "";
                        }
                        // Columns 8 and 9 (test id and group id) are then set to "0" instead of
                        // "", so they keep a numeric string.
                        for (int c = 8; c <= 9; c++)
                        {
                            gdr1.Cells[c].Value = "0";
                        }
                    }

                }

                if (newEntryNo)
                {
                    txtEntryNo.Text = DbModule.getEntryNo("labRefNo", DbModule.loginLocationId);
                    // oldEntryNo lets btnSearchBill_Click skip a reload when the entry number has
                    // not changed.
                    oldEntryNo = txtEntryNo.Text.Trim();
                }

                // True gives the new-bill state, with only Add enabled. False gives the
                // existing-bill state, with edit, remove and print enabled.
                if (resetButton)
                {
                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                    btnDosPrintBill.Enabled = false;
                    btnWinPrintBill.Enabled = false;
                    btnWinPrintReport.Enabled = false;
                    btnPdfPrintReport.Enabled = false;

                }
                else
                {
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                    btnDosPrintBill.Enabled = true;
                    btnWinPrintBill.Enabled = true;
                    btnWinPrintReport.Enabled = true;
                    btnPdfPrintReport.Enabled = true;

                }

                if (resetPatientList)
                {
                    // This is the same query as timer1_Tick: it refills g2 with today's LAB
                    // service requests, using CModule.systemDate as the date.
                    cmdR.CommandText = "select_serviceRequest_details_all";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pType", SqlDbType.VarChar).Value = "LAB";
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                    da.SelectCommand = cmdR; da.Fill(ds);
                    g2.DataSource = ds.Tables[0];
                }
                // These two resets run whatever flags were passed, and the first row's serial is
                // set back to "1".
                requestId = "0";
                g1.Rows[0].Cells[0].Value = "1";
                txtTc.Focus();
            }
            catch (Exception ex)
            {
            }
        }//clearControls
        /// <summary>
        /// Builds a single line from str, keeping at most strLength characters and at most 70
        /// positions. Carriage return (13) and line feed (10) are dropped but still use up a
        /// position. When a 71st position is reached within strLength, that character is added
        /// along with the result of DbModule2.spc(tmpStr.Length, 70), and the loop stops.
        /// </summary>
        string splitString(int strLength, string str, StreamWriter sw)
        {
            int index = 1;
            int asc;
            string tmpStr = "";
            try
            {
                foreach (char c in str)
                {
                    if (index <= strLength)
                    {
                        asc = (int)c;
                        // Example: for "AB\r\nCD" the index reaches 7 while only "ABCD" is kept.
                        if (index <= 70)
                        {
                            if (asc != 13 && asc != 10)
                            {
                                tmpStr += c.ToString();
                            }
                            index++;
                        }
                        else
                        {
                            tmpStr += c + DbModule2.spc((tmpStr.Length), 70);
                            break;
                        }
                    }
                }//for
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            return tmpStr;
        }

        #endregion

        #region Initialized Controls
        /// <summary>
        /// Loads a saved bill by entry number. It runs only when the entry number is non-blank and
        /// either differs from oldEntryNo or the click came from btnSearchBill itself. Steps: clear
        /// the form, find the patient number, load the patient, read the bill header, read the
        /// payment record, fill the test rows, then recalculate totals.
        /// </summary>
        private void btnSearchBill_Click(object sender, EventArgs e)
        {
            SqlDataReader drL1 = null;
            int labId = 0;
            if (!(txtEntryNo.Text.Trim().Equals("")))
            {
                if (!oldEntryNo.Equals(txtEntryNo.Text.Trim()) || sender == btnSearchBill)
                {
                    // The entry number is not cleared here.
                    clearControls(true, true, true, true, false, false, false);
                    // The call puts the buttons in the existing-bill state because resetButton is
                    // false, and it leaves the request list alone.
                    try
                    {
                        // formLoaded stays false while values are assigned, so
                        // dtpBookingDate_ValueChanged does not clamp the loaded dates. It is set
                        // back to true only after the grid is filled.
                        formLoaded = false;
                        cmdR.CommandText = "get_patientNo_Patients_on_EntryNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        drL1 = cmdR.ExecuteReader();
                        if (drL1.Read())
                        {
                            if (drL1["patientNo"] != DBNull.Value)
                            {
                                txtPatientNo.Text = drL1["patientNo"].ToString();
                            }
                        }
                        drL1.Close();
                        if (!txtPatientNo.Text.Equals(""))
                        {
                            // The sender passed on is not btnSearchPatientNo, so that method does
                            // not clear the form again.
                            btnSearchPatientNo_Click(sender, e);

                            // Cleared again because btnSearchPatientNo_Click can set formLoaded
                            // back to true while filling the card list.
                            formLoaded = false;
                            cmdR.CommandText = "get_labMaster_Report_EntryNo_PatientType";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                            // A form Tag containing "External" queries external bills ("E");
                            // anything else queries "I".
                            cmdR.Parameters.Add("@pPatientType", SqlDbType.Char).Value = ((this.Tag.ToString()).Contains("External") ? "E" : "I");
                            drL1 = cmdR.ExecuteReader();
                            if (drL1.Read())
                            {
                                // labId stays 0 if no header row is found, and then the demand
                                // lookup below runs with 0.
                                labId = int.Parse(drL1["labId"].ToString());
                                dtpBookingDate.Text = drL1["bookingDate"].ToString();
                                dtpSampleDate.Text = drL1["sampleDate"].ToString();
                                dtpSampleTime.Text = drL1["sampleTime"].ToString();
                                dtpResultDate.Text = drL1["resultDate"].ToString();
                                dtpResultTime.Text = drL1["resultTime"].ToString();
                                txtRemarks.Text = drL1["remarks"].ToString();
                                if (drL1["employee"] != DBNull.Value)
                                {
                                    cmbDoctor.Text = drL1["employee"].ToString();
                                }
                                if (drL1["testGroup"] != DBNull.Value)
                                {
                                    txtGroupAmount.Enabled = true;
                                    txtCh.Enabled = false;
                                    cmbTestGroup.Text = drL1["testGroup"].ToString();
                                    txtTestGroup.Text = drL1["testGroup2"].ToString();
                                }
                                else
                                {
                                    txtGroupAmount.Enabled = false;
                                    txtCh.Enabled = true;
                                }
                                // A null amount gives "" and float.Parse throws. The catch then
                                // closes the reader and the load stops at this point.
                                txtGroupAmount.Text = String.Format(fmtStr, float.Parse(drL1["groupAmount"].ToString()));
                                txtAmount.Text = String.Format(fmtStr, float.Parse(drL1["amount"].ToString()));
                                txtDiscount.Text = String.Format(fmtStr, float.Parse(drL1["discount"].ToString()));
                                txtPaid.Text = String.Format(fmtStr, float.Parse(drL1["received"].ToString()));
                                printed = int.Parse(drL1["printed"].ToString());
                            }//if (drL1.Read())
                            drL1.Close();
                            // txtAmount.Tag keeps the stored amount because findTotals rewrites
                            // txtAmount from the grid; it is put back after totals are
                            // recalculated.
                            txtAmount.Tag = txtAmount.Text;
                            // The demand register row for this lab id and the lab fee type
                            // replaces amount, paid and discount. It also supplies the insurance
                            // amount and the group rate, which goes into txtGroupAmount.Tag for
                            // findTotals.
                            cmdR.CommandText = "demandRegister_Amount_isPaid";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pRefId", SqlDbType.Int).Value = labId;
                            cmdR.Parameters.Add("@pTypeId", SqlDbType.Int).Value = (int)demandTypes.labFee;
                            drL1 = cmdR.ExecuteReader();
                            if (drL1.Read())
                            {
                                txtAmount.Text = String.Format(fmtStr, float.Parse(drL1["amount"].ToString()));
                                txtAmount.Tag = txtAmount.Text;
                                txtPaid.Text = String.Format(fmtStr, float.Parse(drL1["paid"].ToString()));
                                txtInsurance.Text = String.Format(fmtStr, float.Parse(drL1["camount"].ToString()));
                                txtDiscount.Text = String.Format(fmtStr, float.Parse(drL1["discount"].ToString()));
                                dtpCollectionDate.Text = drL1["collectionDate"].ToString();
                                txtGroupAmount.Tag = drL1["cAmountRate"].ToString();
                                ttpGroupAmount.SetToolTip(txtGroupAmount, txtGroupAmount.Tag.ToString());
                            }
                            drL1.Close();

                            cmdR.CommandText = "get_labSub_Report_EntryNo";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                            drL1 = cmdR.ExecuteReader();
                            // Starting at -1 puts the first test in row 0 with serial 1.
                            int i1 = -1;
                            while (drL1.Read())
                            {
                                i1++;
                                // Rows are filled in order. More tests than grid rows would make
                                // the indexer throw into the catch.
                                DataGridViewRow gdr1 = g1.Rows[i1]; gdr1.Cells[0].Value = (i1 + 1);
                                gdr1.Cells[8].Value = drL1["labTestId"].ToString();
                                gdr1.Cells[1].Value = drL1["testCode"].ToString();
                                gdr1.Cells[2].Value = drL1["testName"].ToString();
                                gdr1.Cells[4].Value = drL1["unit"].ToString();
                                gdr1.Cells[3].Value = drL1["normalValue"].ToString();
                                gdr1.Cells[5].Value = drL1["result"].ToString();
                                gdr1.Cells[7].Value = drL1["cAmountRate"].ToString(); //call rate
                                gdr1.Cells[6].Value = String.Format(fmtStr, float.Parse(drL1["amount"].ToString()));
                                gdr1.Cells[9].Value = drL1["tgId"].ToString();

                            }//while (drL1.Read())
                            drL1.Close();
                            // g1R ends on the first row after the loaded tests, ready for a new
                            // entry.
                            g1R = i1 + 1;
                            g1.CurrentCell = g1.Rows[g1R].Cells[1];
                            txtTc.Focus();
                            formLoaded = true;
                            // findTotals recalculates insurance and balance from the loaded rows
                            // and group rate. It also overwrites txtAmount, which the next line
                            // restores from the tag.
                            findTotals(true);
                            txtAmount.Text = txtAmount.Tag.ToString();
                            // Only a found bill makes the entry number read-only.
                            if (labId > 0)
                            {
                                btnAdd.Enabled = false;
                                btnEdit.Enabled = true;
                                btnRemove.Enabled = true;
                                btnDosPrintBill.Enabled = true;
                                btnWinPrintBill.Enabled = true;
                                btnWinPrintReport.Enabled = true;
                                btnPdfPrintReport.Enabled = true;
                                txtEntryNo.ReadOnly = true;
                            }
                        }//if (!patientNo.Equals(""))
                    }
                    catch (Exception ex)
                    {
                        // Errors are not shown; the reader is only closed so cmdR can run its next
                        // command.
                        if (drL1 != null && !drL1.IsClosed) drL1.Close();
                    }
                }//if(!oldEntryNo.Equals(txtEntryNo.Text.Trim()) 
            }//if (!(txtEntryNo.Text.Trim().Equals("")))            
        }//btnSearchBill_Click

        /// <summary>
        /// Fills the current grid row and the entry boxes for the test code in cellData. It then
        /// adds a per-test insurance amount when a card is chosen and no group is set, recalculates
        /// totals, and finally removes the current row if its code is blank or already appears
        /// higher up.
        /// </summary>
        void fillColumnsFindDuplicateAndDeleteEmptyRows(string cellData)
        {
            int counter = 0;
            int rCount = 0;
            SqlDataReader drL1 = null;
            string tempAge = "";
            DataGridViewRow currGdR = g1.CurrentRow;
            txtTn.Text = "";
            g1.CurrentRow.Cells[2].Value = "";
            // Only the first two characters of the age are used: "45" gives 45 and "7" gives 7. An
            // empty age makes float.Parse throw, so no fields are filled.
            tempAge = (txtAge.Text.Length >= 2 ? txtAge.Text.Substring(0, 2) : txtAge.Text).Trim();

            //transfer Level-I information
            try
            {
                cmdR.CommandText = "select_labTestDetails_on_testId_or_testCode";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCode", SqlDbType.Char, 10).Value = cellData;
                cmdR.Parameters.Add("@pIsCode", SqlDbType.SmallInt).Value = 1;
                // Patients under 18 use type "C". Everyone else uses the first letter of txtSex,
                // so the normal value fetched depends on age and sex.
                cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = ((float.Parse(tempAge) < 18) ? "C" : txtSex.Text.Substring(0, 1));
                drL1 = cmdR.ExecuteReader();
                if (drL1.Read())
                {
                    g1.CurrentRow.Cells[8].Value = drL1["labTestId"].ToString();
                    txtTn.Text = drL1["testName"].ToString();
                    txtNv.Text = drL1["normalValue"].ToString();
                    txtUt.Text = drL1["unit"].ToString();
                    // patientType is set by btnSearchPatientNo_Click: "I" uses the inpatient fee,
                    // and every other type uses the outpatient fee.
                    if (patientType == "I")
                    {
                        txtCh.Text = String.Format(fmtStr, float.Parse(drL1["ipFee"].ToString()));
                    }
                    else
                    {
                        txtCh.Text = String.Format(fmtStr, float.Parse(drL1["opFee"].ToString()));
                    }
                    g1.CurrentRow.Cells[2].Value = txtTn.Text;
                    g1.CurrentRow.Cells[3].Value = txtNv.Text;
                    g1.CurrentRow.Cells[4].Value = txtUt.Text;
                    g1.CurrentRow.Cells[6].Value = txtCh.Text;
                    // The insurance amount starts at 0.00 for each newly looked-up test and may be
                    // replaced below.
                    txtIns.Text = "0.00";
                    g1.CurrentRow.Cells[7].Value = txtIns.Text;

                }
                drL1.Close();
                // Per-test insurance applies only when a card is chosen and no test group is set;
                // with a group, findTotals uses the group rate instead.
                if (!cmbCardNo.Text.Equals("-Select One-") && cmbTestGroup.Text.Equals("-Select One-"))
                {
                    //insurance calculation
                    try
                    {
                        cmdR.CommandText = "get_cardNo_etc_on_cardNo_date_service";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCardNo", SqlDbType.VarChar).Value = cmbCardNo.Text;
                        cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpSampleDate.Value.ToLongDateString();
                        cmdR.Parameters.Add("@pService", SqlDbType.VarChar).Value = txtTn.Text;
                        cmdR.Parameters.Add("@pTypeId", SqlDbType.Int).Value =  (int)insuranceServices.labTest;
                        drL1 = cmdR.ExecuteReader();
                        if (drL1.Read())
                        {
                            // The raw rate goes into column 7 first. When isRate is "Y", it is
                            // taken as a percentage of the charge: a charge of 200.00 at rate 10
                            // gives 20.00, and column 7 then holds "20.00 [%]".
                            txtIns.Text = drL1["rate"].ToString();
                            currGdR.Cells[7].Value = txtIns.Text;
                            if (drL1["isRate"].ToString().Equals("Y"))
                            {
                                txtIns.Text = String.Format(fmtStr, float.Parse(txtCh.Text) * float.Parse(txtIns.Text) / 100);
                                g1.CurrentRow.Cells[7].Value = txtIns.Text + " [%]";
                            }
                        }//if (drL1.Read())
                        // Errors in the insurance lookup are swallowed, so the test details
                        // already filled stay in the row.
                        drL1.Close();
                    }
                    catch (Exception ex)
                    {
                    }
                }//insurance

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            // Totals are recalculated even if the lookup failed.
            findTotals(true);

            //find double entries in Test column
            try
            {
                // Counts rows whose code equals cellData, scanning from the top until the first
                // blank code. At the second match it reports that row's 1-based serial and removes
                // the current row. Example: "CBC" in rows 0 and 3 with row 3 current shows "S#4"
                // and removes row 3.
                if (cellData != "")
                {
                    for (rCount = 0; rCount < g1.RowCount - 1; rCount++)
                    {
                        gdr = g1.Rows[rCount];
                        if (gdr.Cells[1].Value.ToString() != "")
                        {
                            if (gdr.Cells[1].Value.ToString() == cellData)
                            {
                                counter += 1;
                            }
                            if (counter > 1)
                            {
                                MessageBox.Show("Duplicate Entry at S#" + (rCount + 1));
                                g1.Rows.Remove(g1.CurrentRow);
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // A blank code removes the current row.
                    g1.Rows.Remove(g1.CurrentRow);
                }
            }
            catch (Exception ex)
            {

            }
            // rowCount excludes the grid's last row, matching the other loops here.
            rowCount = g1.RowCount - 1;
        }//fillColumnsFindDuplicateAndDeleteEmptyRows

        /// <summary>
        /// Recalculates amount, insurance and balance. Per-test mode runs when no group is set or
        /// txtCh.Tag is "1"; otherwise group mode runs.
        /// </summary>
        void findTotals(bool full)
        {
            DataGridViewRow gdr1;
            string tempStr = "";
            float tempAmount = 0, tempDiscount = 0, tempTotal = 0;
            try
            {
                // Per-test mode: charges in column 6 are summed. Column 7 counts as a percentage
                // of the row's charge when it has " [%]", and as a flat amount otherwise, with
                // blank treated as 0.
                if (cmbTestGroup.Text.Equals("-Select One-") || txtCh.Tag.ToString().Equals("1"))
                {
                    for (int i = 0; i < g1.Rows.Count - 1; i++)
                    {
                        gdr1 = g1.Rows[i];
                        if (gdr1.Cells[6].Value.ToString() != "")
                        {
                            // Example: charges 100 and 200 with column 7 values "10 [%]" and "15"
                            // give a total of 300 and insurance of 10 + 15 = 25.
                            tempTotal += float.Parse(gdr1.Cells[6].Value.ToString());
                            if (gdr1.Cells[7].Value.ToString().Contains("[%]"))
                            {
                                tempStr = gdr1.Cells[7].Value.ToString().Replace(" [%]", "");
                                tempDiscount = float.Parse(tempStr);
                                tempDiscount = (float.Parse(gdr1.Cells[6].Value.ToString()) * tempDiscount) / 100;
                            }
                            else
                            {
                                tempStr = gdr1.Cells[7].Value.ToString().Equals("") ? "0" : gdr1.Cells[7].Value.ToString();
                                tempDiscount = float.Parse(tempStr);
                            }

                            tempAmount += tempDiscount;
                        }
                    }
                    // The group amount is added on top of the test total, and paid is set to equal
                    // the amount.
                    txtAmount.Text = String.Format(fmtStr, tempTotal + float.Parse(txtGroupAmount.Text));
                    txtPaid.Text = txtAmount.Text;
                    txtInsurance.Text = String.Format(fmtStr, tempAmount);
                }
                else  //group amount calc
                {
                    // Group mode leaves the amount as is and takes insurance from
                    // txtGroupAmount.Tag. Example: "20 [%]" on an amount of 500 gives 100; a plain
                    // "75" gives 75.
                    if (txtGroupAmount.Tag.ToString().Contains("[%]"))
                    {
                        tempStr = txtGroupAmount.Tag.ToString().Replace(" [%]", "");
                        tempDiscount = float.Parse(tempStr);
                        txtInsurance.Text = String.Format(fmtStr, (float.Parse(txtAmount.Text) * tempDiscount) / 100);
                    }
                    else
                    {
                        tempStr = txtGroupAmount.Tag.ToString();
                        tempStr = tempStr.Equals("") ? "0" : tempStr;
                        tempDiscount = float.Parse(tempStr);
                        txtInsurance.Text = String.Format(fmtStr, tempDiscount);
                    }
                }
                tabBottom1.Enabled = true;
                // Balance = amount − (insurance + discount), so 300 with 25 insurance and 5
                // discount gives 270.
                txtBalance.Text = String.Format(fmtStr, float.Parse(txtAmount.Text) - (float.Parse(txtInsurance.Text) + float.Parse(txtDiscount.Text)));

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }//findTotals

        /// <summary>
        /// Copies the clicked row into the entry strip. The boxes are cleared first, so empty cells
        /// show blank or 0.00. Only rows before the grid's last row are loaded; clicking the last
        /// row just clears the boxes and moves focus.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txtTc.Text = "";
            txtTn.Text = "";
            txtUt.Text = "";
            txtNv.Text = "";
            txtRs.Text = "";
            txtCh.Text = "0.00";
            txtIns.Text = "0.00";
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    g1R = e.RowIndex;
                    DataGridViewRow currentRow = g1.CurrentRow;
                    // The serial is rewritten from the row's position, so it stays in step after
                    // rows are removed.
                    currentRow.Cells[0].Value = (e.RowIndex + 1).ToString();
                    if (!currentRow.Cells[0].Value.ToString().Equals(""))
                    {
                        txtSl.Text = currentRow.Cells[0].Value.ToString(); ;
                    }
                    if (!currentRow.Cells[1].Value.ToString().Equals(""))
                    {
                        txtTc.Text = currentRow.Cells[1].Value.ToString();
                    }
                    if (!currentRow.Cells[2].Value.ToString().Equals(""))
                    {
                        txtTn.Text = currentRow.Cells[2].Value.ToString();
                    }
                    if (!currentRow.Cells[4].Value.ToString().Equals(""))
                    {
                        txtUt.Text = currentRow.Cells[4].Value.ToString();
                    }
                    if (!currentRow.Cells[3].Value.ToString().Equals(""))
                    {
                        txtNv.Text = currentRow.Cells[3].Value.ToString();
                    }
                    if (!currentRow.Cells[5].Value.ToString().Equals(""))
                    {
                        txtRs.Text = currentRow.Cells[5].Value.ToString();
                    }
                    if (!currentRow.Cells[6].Value.ToString().Equals(""))
                    {
                        txtCh.Text = currentRow.Cells[6].Value.ToString();
                    }
                    if (!currentRow.Cells[7].Value.ToString().Equals(""))
                    {
                        txtIns.Text = currentRow.Cells[7].Value.ToString();
                    }
                    // oldCellTestCode keeps the code shown so a later edit can be compared with
                    // it.
                    oldCellTestCode = txtTc.Text;
                    cmdPlus.Enabled = true;
                }
                // Focus follows the clicked column: result, charge, or the test code for any other
                // column.
                if (e.ColumnIndex == 5)
                {
                    txtRs.Focus();
                }
                else if (e.ColumnIndex == 6)
                {
                    txtCh.Focus();
                }
                else
                {
                    txtTc.Focus();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }//g1_CellClick

        /// <summary>
        /// Loads a patient by number into the form. The form is cleared first only when this
        /// method's own button is the sender. It then checks the patient type against the form's
        /// mode, fills the insurance card list, adds room details for admitted patients and shows
        /// payment details.
        /// </summary>
        private void btnSearchPatientNo_Click(object sender, EventArgs e)
        {
            int patientId = 0;
            string checkTime = "";
            SqlDataReader drL1 = null;
            try
            {
                if (!txtPatientNo.Text.Equals(""))
                {
                    if (sender == btnSearchPatientNo)
                    {
                        clearControls(false, true, true, true, true, true, false);
                    }
                    cmdR.CommandText = "select_patientDetails_on_patientNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = txtPatientNo.Text.Trim();
                    drL1 = cmdR.ExecuteReader();
                    if (drL1.Read())
                    {
                        txtPatient.Text = drL1["patient"].ToString();
                        if (drL1["adress"] != DBNull.Value && !drL1["adress"].ToString().Equals("NA"))
                        {
                            // checkTime is reused as scratch text for the address, status date,
                            // room and balance. Address and place are joined with a comma and "NA"
                            // parts are skipped, so "A" and "B" give "A,B".
                            checkTime += drL1["adress"].ToString();
                        }
                        if (drL1["place"] != DBNull.Value && !drL1["place"].ToString().Equals("NA"))
                        {
                            checkTime += (!checkTime.Equals(""))?",":"";
                            checkTime += drL1["place"].ToString();
                        }
                        txtAddress.Text = checkTime;
                        if (drL1["mobileNo"] != DBNull.Value)
                        {
                            txtMobile.Text = drL1["mobileNo"].ToString();
                        }
                        // The phone number replaces the mobile only when the mobile reads "NA".
                        if (drL1["phoneNo"] != DBNull.Value && txtMobile.Text.Equals("NA"))
                        {
                            txtMobile.Text = drL1["phoneNo"].ToString();
                        }
                        if (int.Parse(drL1["statusId"].ToString()) == (int)patientStatus.NotReported)
                        {
                            checkTime = drL1["statusDate"].ToString().Substring(0, 9);
                        }
                        lblStatus.Text = drL1["fstatus"].ToString();
                        patientType = drL1["patientType"].ToString();
                        lblCategory.Text = drL1["category"].ToString();
                        // dobChanging is true only while dtpDOB is assigned; txtAge_Leave skips
                        // recalculating the DOB while it is set.
                        dobChanging = true;
                        dtpDOB.Text = drL1["dob"].ToString();
                        dobChanging = false;
                        txtAge.Text = drL1["age"].ToString();
                        lblWeight.Text = string.Format("{0:0.00}", float.Parse(drL1["weight"].ToString()));
                        txtSex.Text = drL1["sex"].ToString();
                        patientId = int.Parse(drL1["patientId"].ToString());
                        btnSearch44.Tag = patientId;
                    }// if (drL1.Read())
                    drL1.Close();
                    tabBottom1.Enabled = true;
                    lblClose.Visible = false;
                    // The External form accepts only type "E". Any other form rejects "E" and "U".
                    // A rejection clears the details, disables the bottom tab, shows lblClose and
                    // stops.
                    if (this.Tag.ToString().Contains("External"))
                    {
                        if (patientType != "E" || patientType == "U")
                        {
                            MessageBox.Show("Invalid Patient No. Click [New Patient]", "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            clearControls(false, true, true, true, true, false, false);
                            tabBottom1.Enabled = false;
                            lblClose.Visible = true;
                            return;
                        }
                    }
                    else
                    {
                        if (patientType == "E" || patientType == "U")
                        {
                            MessageBox.Show("Invalid Patient No. Type in Regd. Patient No.", "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            clearControls(false, true, true, true, true, false, false);
                            tabBottom1.Enabled = false;
                            lblClose.Visible = true;
                            return;
                        }
                    }
                }//if (!txtPatientNo.Text.Equals(""))
                // The card list is filled only for a found patient, when cmbCardNo.Tag is "1" and
                // the type is neither "E" nor "U".
                if (patientId > 0 && cmbCardNo.Tag.ToString().Equals("1") && patientType != "E" && patientType != "U")
                {
                    formLoaded = false;
                    cmbCardNo.Items.Clear();
                    cmdR.CommandText = "get_cardNo_etc_on_patientId_date_service";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpBookingDate.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pService", SqlDbType.VarChar, 25).Value = "Laboratary";
                    cmdR.Parameters.Add("@pTypeId", SqlDbType.Int).Value = (int)insuranceServices.services;
                    drL1 = cmdR.ExecuteReader();
                    while (drL1.Read())
                    {
                        cmbCardNo.Items.Add(drL1["cardNo"].ToString());
                    }
                    drL1.Close();
                    cmbCardNo.Items.Add("-Select One-");
                    // "-Select One-" is appended last. With exactly one card the count is 2 and
                    // that card is preselected. With none, item 0 is "-Select One-". With several,
                    // "-Select One-" is shown.
                    cmbCardNo.Text = ((cmbCardNo.Items.Count > 2) ? "-Select One-" : cmbCardNo.Items[0].ToString());
                    formLoaded = true;
                }
                if (lblStatus.Text.Contains("Admitted"))
                {
                    cmdR.CommandText = "select_current_roomdetails_on_patientId_for_status";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    // For an admitted patient the room details are appended in brackets to the
                    // status.
                    checkTime = cmdR.ExecuteScalar().ToString();
                    lblStatus.Text = lblStatus.Text + " [" + checkTime + "]";
                }
                txtPatientNo.Enabled = false;

                //Find Payment Details
                if (!this.Tag.ToString().Contains("External"))
                {
                    cmdR.CommandText = "get_demand_Collection_balane_on_givenDate";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    // The cut-off is the day after the system date, so today's demands count
                    // toward the outstanding balance.
                    cmdR.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.AddDays(1).ToLongDateString();
                    checkTime = String.Format(fmtStr, float.Parse(cmdR.ExecuteScalar().ToString()));
                    cmdR.CommandText = "get_last_visit_date_before_today";
                    // The last-visit query reuses the parameters, replacing parameter 1 (the
                    // cut-off) with today's date.
                    cmdR.Parameters[1].Value = CModule.systemDate.ToLongDateString();
                    lblOb.Text = "Payment Details [Outstanding Balance [O/b]:" + checkTime + "/-\nLast Visit [L/v]:" 
                        + cmdR.ExecuteScalar().ToString() + "]";
                    txtPatientNo8.Text = txtPatientNo.Text.Trim();
                    // The patient number is copied to the other tabs and their search runs with
                    // it.
                    btnSearchPtNo8_Click(sender, e);
                    txtPatientNo44.Text = txtPatientNo.Text.Trim();
                }
            }//try
            catch (Exception ex)
            {
                // Errors are not shown; the reader is only closed so cmdR stays usable.
                if (drL1 != null && !drL1.IsClosed) drL1.Close();
            }
        }//btnSearchPatientNo_Click
        /// <summary>
        /// Refreshes g2 with today's LAB service requests on each tick. Errors are ignored, so the
        /// next tick simply tries again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                cmdR.CommandText = "select_serviceRequest_details_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pType", SqlDbType.VarChar).Value = "LAB";
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                da.SelectCommand = cmdR; da.Fill(ds);
                g2.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
            }
        }
        private void txtPatientNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the search button. Since 13 is not in the allowed set, the key
            // is also marked handled and is not inserted.
            if (e.KeyChar == 13)
            {
                btnSearchPatientNo.Focus();
            }
            // Only letters, digits, backspace (8) and '/' (47) are accepted.
            if ((!(Char.IsDigit(e.KeyChar))) && (!(Char.IsLetter(e.KeyChar))) && e.KeyChar != 8 && e.KeyChar != 47)
            {
                e.Handled = true;
            }
        }
        private void txtPatientNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // The search reruns only when the number changed and a previous number exists; the
                // first leave just records the number.
                if (!oldPatientNo.Equals(txtPatientNo.Text.Trim()) && !oldPatientNo.Equals(""))
                {
                    btnSearchPatientNo_Click(sender, e);
                }
                oldPatientNo = txtPatientNo.Text.Trim();
            }
            catch (Exception ex)
            {

            }
        }
        private void txtPatient_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtAge.Focus();
            }
        }
        /// <summary>
        /// Enter moves on to sex. Other keys are filtered to digits, backspace and a single decimal
        /// point.
        /// </summary>
        private void txtAge_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    txtSex.Focus();

                }
                else if ((!(Char.IsDigit(e.KeyChar))) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                {
                    e.Handled = true;
                }
                else if (txtAge.Text.Contains(".")
                    && Convert.ToString(e.KeyChar) == ".")
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {

            }
        }
        private void txtAge_Leave(object sender, EventArgs e)
        {
            // The date of birth is recalculated from the age unless the DOB is being set from a
            // load. ageChanging is raised only for the duration of getDob.
            if (!dobChanging && txtAge.Text != "")
            {
                ageChanging = true;
                getDob(false);
                ageChanging = false;
            }
        }

        #endregion   
    
    
    }//Labmaster
}//namespace
