/*
 * Handles the rent and bed-allotment side of the room allotment form. Clicking a grid row loads an
 * existing booking into the editing controls, the fee fields and the room category's insurance
 * figure are combined into a balance, and changes to the dates recompute rent from a daily rate
 * for each category. Database work goes through the shared commands cmdR (reads) and cmdW
 * (writes); each call replaces their CommandText and parameters, so readers are closed before the
 * command is reused. Form-level flags coordinate the handlers: searchActive makes btnRent_Click
 * and the date handler skip their work while a row loads, and checkDateValidity stops the date
 * handler from reacting to its own changes. Most failures are swallowed by empty catch blocks,
 * which can leave the controls partly updated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using ExcelLibrary.SpreadSheet;

namespace Welsaren
{
    public partial class RoomAllotment : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads the clicked booking row into the editing controls and switches the form to edit
        /// mode. Column positions come from the fields brh, fd, ft and the others. The grid's last
        /// row is skipped, but findTotals still runs for any click.
        /// </summary>
        private void g1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    try
                    {
                        clickedId = int.Parse(g1.CurrentRow.Cells[brh].Value.ToString());
                        // While this is true, btnRent_Click returns without doing anything, so a
                        // recomputed rent cannot overwrite the fee values loaded below.
                        searchActive = true;

                        // Substring(0, 10) keeps only the first ten characters of the cell text,
                        // which is the date part. Shorter text throws, and the inner catch then
                        // abandons the rest of the load.
                        dtpFromDate.Text = g1.CurrentRow.Cells[fd].Value.ToString().Substring(0, 10);
                        nudFromTime.Text = g1.CurrentRow.Cells[ft].Value.ToString();
                        dtpToDate.Text = g1.CurrentRow.Cells[td].Value.ToString().Substring(0, 10);
                        nudToTime.Text = g1.CurrentRow.Cells[tt].Value.ToString();
                        cmbBlock.Text = g1.CurrentRow.Cells[bk].Value.ToString();
                        cmbRoomCategory.Text = g1.CurrentRow.Cells[cy].Value.ToString();
                        // DropDown style lets the combo show text that is not in its item list.
                        // clearControls restores DropDownList.
                        cmbRoomNo.DropDownStyle = ComboBoxStyle.DropDown;
                        cmbRoomNo.Enabled = false;
                        cmbBedNo.DropDownStyle = ComboBoxStyle.DropDown;
                        cmbBedNo.Enabled = false;
                        // The room cell holds room and bed joined by '-', so "104-2" gives room
                        // "104" and bed "2". A value without '-' makes temp[1] throw, and the load
                        // stops here.
                        string[] temp = g1.CurrentRow.Cells[rn].Value.ToString().Split('-');
                        cmbRoomNo.Text = temp[0];
                        cmbBedNo.Text = temp[1];
                        txtFee.Text = "0.00";
                        txtDiscount.Text = "0.00";
                        txtPaid.Text = "0.00";
                        // When the drh cell is "0", fee, discount and paid keep the 0.00 set just
                        // above. Otherwise fee, discount and insurance are loaded, and the crh
                        // cell in the same way controls whether the paid amount and collection
                        // date are loaded.
                        if (!g1.CurrentRow.Cells[drh].Value.ToString().Equals("0"))
                        {
                            txtFee.Text = g1.CurrentRow.Cells[rt].Value.ToString();
                            txtDiscount.Text = g1.CurrentRow.Cells[dc].Value.ToString();
                            txtInsurance.Text = g1.CurrentRow.Cells[ia].Value.ToString();
                            if (!g1.CurrentRow.Cells[crh].Value.ToString().Equals("0"))
                            {
                                txtPaid.Text = g1.CurrentRow.Cells[pd].Value.ToString();
                                dtpCollectionDate.Text = g1.CurrentRow.Cells[cd].Value.ToString();
                            }
                        }

                        // These keep the booking's original room and bed for the edit. roomId
                        // starts out equal to the original room.
                        oldBedNo = int.Parse(cmbBedNo.Text);
                        oldRoomId = int.Parse(g1.CurrentRow.Cells[rmh].Value.ToString());

                        // Vacate is offered only when the vd cell is exactly "N".
                        btnVacate.Enabled = g1.CurrentRow.Cells[vd].Value.ToString().Equals("N");

                        roomId = oldRoomId;
                        clickedRow = e.RowIndex;
                        // In edit mode the placement, start date and admission time are locked, so
                        // only the fee details and the end of the period can change.
                        cmbBlock.Enabled = false;
                        cmbRoomCategory.Enabled = false;
                        cmbRoomNo.Enabled = false;
                        cmbBedNo.Enabled = false;
                        dtpFromDate.Enabled = false;
                        nudAdmissionTime.Enabled = false;
                        btnAdd.Enabled = false;
                        btnEdit.Enabled = true;
                        searchActive = false;
                    }
                    catch (Exception)
                    {
                    }
                }
                // Recomputes insurance and balance from the fee values just loaded.
                findTotals();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Swallows every key except backspace (character 8), so the text can only be deleted, not
        /// typed, while the combo is in DropDown style.
        /// </summary>
        private void cmbBed_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
                e.Handled = true;
        }

        private void cmbRoomNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
                e.Handled = true;
        }

        /// <summary>
        /// Resets groups of controls chosen by the flags, and then always puts the buttons back
        /// into add mode and clears the selected row.
        /// </summary>
        private void clearControls(bool clearPatientDetails, bool clearPatientNo, bool clearRoom, bool clearGrid, bool resetPatientList, bool admitSheet)
        {
            SqlDataAdapter dap = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                if (clearPatientNo)
                {
                    // The patient number is reset to the value stored under fentry
                    // 'defaultPatientNo' in registryTable.
                    txtPatientNo.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='defaultPatientNo'");
                    txtIpNo.Text = "";
                    lblAlloted.Text = "";
                }
                if (clearPatientDetails)
                {
                    lblAddress.Text = "";
                    lblPatient.Text = "";
                    lblGuardian.Text = "";
                    lblGender.Text = "";
                    lblDob.Text = "";
                    lblPhone.Text = "";
                    lblRegDate.Text = "";
                    lblRelation.Text = "";
                    lblTotal.Text = "0.0";
                    cmbDoctor.Text = "-Select One-";
                    cmbCategory.Text = "-Select One-";
                }
                if (resetPatientList)
                {
                    // Refills g2 with the ADMIT service requests for the system date and sets
                    // requestId back to 0, so no request is selected.
                    cmdR.CommandText = "select_serviceRequest_details_all";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pType", SqlDbType.VarChar).Value = "ADMIT";
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                    dap.SelectCommand = cmdR;
                    dap.Fill(ds);
                    g2.DataSource = ds.Tables[0];
                    requestId = 0;
                }
                if (clearRoom)
                {
                    cmbRoomNo.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbRoomNo.Enabled = true;
                    cmbBedNo.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbBedNo.Enabled = true;
                    // cmbBlock.Tag holds the block shown by default.
                    cmbBlock.Text = cmbBlock.Tag.ToString();
                    cmbRoomNo.Text = "-Select One-";
                    cmbBedNo.Text = "";
                    txtInsurance.Text = "0.00";
                    txtFee.Text = "0.00";
                    txtDiscount.Text = "0.00";
                    txtBalance.Text = "0.00";
                    txtPaid.Text = "0.00";
                    ttpGroupAmount.SetToolTip(cmbRoomCategory, "");
                    // cmbRoomCategory.Tag is the insurance value that findTotals reads, so "0.00"
                    // makes the insurance zero.
                    cmbRoomCategory.Tag = "0.00";
                }
                if (clearGrid)
                    g1.DataSource = null;

                // The status strip is touched only when the form's Tag does not contain "inner" in
                // any letter case.
                if (!this.Tag.ToString().ToLower().Contains("inner"))
                    ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "";

                btnAdd.Enabled = true;
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
                // -1 means no grid row is selected. dtpAdmissionDate_ValueChanged compares
                // clickedRow when deciding whether to move the from date.
                clickedRow = -1;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Derives the insurance and the balance from the fee, the discount and the category value
        /// in cmbRoomCategory.Tag. The Tag is either a fixed amount or a percentage ending in "
        /// [%]". Example: Tag "10 [%]", fee 2000 and discount 50 give insurance 200 and balance
        /// 2000 - (200 + 50) = 1750. With Tag "300", insurance is 300 whatever the fee. Any parse
        /// failure leaves the earlier values in place.
        /// </summary>
        private void findTotals()
        {
            string category = "";
            float categoryValue = 0;
            try
            {
                if (cmbRoomCategory.Tag.ToString().Contains("[%]"))
                {
                    category = cmbRoomCategory.Tag.ToString().Replace(" [%]", "");
                    categoryValue = float.Parse(category);
                    txtInsurance.Text = string.Format(fmtStr, (float.Parse(txtFee.Text) * categoryValue / 100));
                }
                else
                {
                    category = cmbRoomCategory.Tag.ToString();
                    categoryValue = float.Parse(category);
                    txtInsurance.Text = string.Format(fmtStr, categoryValue);
                }
                grpFee.Enabled = true;
                txtBalance.Text = string.Format(fmtStr, (float.Parse(txtFee.Text) - (float.Parse(txtInsurance.Text) + float.Parse(txtDiscount.Text))));
                // Outside an "Inner" host, the balance is also copied to status item 2 of the
                // parent MainForm.
                if (!this.Tag.ToString().Contains("Inner"))
                    ((MainForm)this.ParentForm).statusStrip.Items[2].Text = txtBalance.Text;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared Enter handler for the fee, discount and paid boxes. A zero value is blanked so
        /// the user can type a fresh number; text that does not parse is left as it is.
        /// </summary>
        private void txtFee_Enter(object sender, System.EventArgs e)
        {
            try
            {
                if (sender == txtFee)
                {
                    if (float.Parse(txtFee.Text) == 0)
                        txtFee.Text = "";
                }
                else if (sender == txtDiscount)
                {
                    if (float.Parse(txtDiscount.Text) == 0)
                        txtDiscount.Text = "";
                }
                else if (sender == txtPaid)
                {
                    if (float.Parse(txtPaid.Text) == 0)
                        txtPaid.Text = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared Leave handler for the same three boxes.
        /// </summary>
        private void txtFee_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (sender == txtFee)
                {
                    // An empty box gets a formatted zero before findTotals runs, because
                    // float.Parse("") would throw and skip the totals.
                    if (txtFee.Text.Equals(""))
                        txtFee.Text = string.Format(fmtStr, 0);
                }
                else if (sender == txtDiscount)
                {
                    if (txtDiscount.Text.Equals(""))
                        txtDiscount.Text = string.Format(fmtStr, 0);
                }
                else if (sender == txtPaid)
                {
                    if (txtPaid.Text.Equals(""))
                        txtPaid.Text = string.Format(fmtStr, 0);
                }
                findTotals();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the fee to the category's daily rate times the number of days charged. Nothing
        /// happens while a row is loading or when no category is selected. The date handler and
        /// btnCheckStatus_Click also call this method.
        /// </summary>
        private void btnRent_Click(object sender, System.EventArgs e)
        {
            float roomValue;
            int totalDays = 0;
            float total = 0;
            if (!searchActive && !cmbRoomCategory.Text.Equals("-Select One-"))
            {
                try
                {
                    cmdR.CommandText = "select_rent_on_category";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@category", SqlDbType.VarChar).Value = cmbRoomCategory.Text;
                    roomValue = float.Parse(cmdR.ExecuteScalar().ToString());

                    // Converting the decimal difference through its string means a fractional hour
                    // difference fails int.Parse, and the fee is left unchanged.
                    int hourDiff = int.Parse((nudToTime.Value - nudFromTime.Value).ToString());
                    TimeSpan diffResult = DateTime.Parse(dtpToDate.Text) - DateTime.Parse(dtpFromDate.Text);
                    int starTotal = diffResult.Days;
                    // A part day is charged as a full day when the end hour is later than the
                    // start hour. Example: from the 1st at 10 to the 4th at 14 gives 3 days plus 1
                    // = 4, so a rate of 500 makes 2000. From 10 to 8 stays at 3 days.
                    totalDays = (hourDiff>0? starTotal+1:starTotal);

                    total = roomValue * totalDays;
                    grpFee.Enabled = true;
                    txtFee.Text = total.ToString();
                    // The label shows the day count in brackets, then the currency and the fee,
                    // for example "[4] <currency> 2000".
                    lblTotal.Text = "[" + totalDays.ToString() + "] " + DbModule.gCurrency + " " + txtFee.Text;
                    findTotals();
                }
                catch (Exception)
                {
                }
            }
        }

        private string overLappingStay(int patientId, bool forEditing)
        {
            int[] brIds = new int[25];
            int cnt = 0;
            SqlDataReader rdr;
            string status = "N";
            try
            {
                cmdR.CommandText = "patient_records_in_bedRegister";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                rdr = cmdR.ExecuteReader();
                while (rdr.Read())
                {
                    brIds[cnt] = int.Parse(rdr["brId"].ToString());
                    cnt++;
                }
                rdr.Close();
                if (cnt > 0)
                {
                    cmdR.CommandText = "check_overLappingStay_on_brId_period";
                    cmdR.Parameters.Clear();
                    // @pBrId must be added first, because the loop sets its value through
                    // Parameters[0].
                    cmdR.Parameters.Add("@pBrId", SqlDbType.Int, 0);
                    cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pFromTime", SqlDbType.Int).Value = nudFromTime.Value;
                    cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime, 0).Value = dtpToDate.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pToTime", SqlDbType.Int).Value = nudToTime.Value;
                    for (int nn = 0; nn < cnt; nn++)
                    {
                        // When editing, the booking being edited (clickedId) is skipped, so it is
                        // not reported as overlapping itself.
                        if ((forEditing && brIds[nn] == clickedId) == false)
                        {
                            cmdR.Parameters[0].Value = brIds[nn];
                            rdr = cmdR.ExecuteReader();
                            if (rdr.Read() && rdr["overLapping"].ToString() == "Y")
                            {
                                status = "Y";
                                // Leaving the loop here skips the Close inside it; the Close after
                                // the loop shuts that reader.
                                break;
                            }
                            rdr.Close();
                        }
                    }
                    rdr.Close();
                }
            }
            catch (Exception)
            {
            }
            return status;
        }

        /// <summary>
        /// Returns the ipId of the first row matching the patient and IP number. It returns 0 when
        /// there is no row or the lookup fails.
        /// </summary>
        private int getIpId(int patientId, string ipNo)
        {
            SqlDataReader rdr;
            int ipid = 0;
            try
            {
                cmdR.CommandText = "select_ipDetails_on_patientId_ipNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                cmdR.Parameters.Add("@pIpNo", SqlDbType.VarChar).Value = ipNo;
                rdr = cmdR.ExecuteReader();
                if (rdr.Read())
                {
                    ipid = int.Parse(rdr["ipId"].ToString());
                }
                rdr.Close();
            }
            catch (Exception)
            {
            }
            return ipid;
        }

        /// <summary>
        /// Keeps the booking period consistent with the admission date and time, then recomputes
        /// the rent. Around each change the code makes itself, checkDateValidity is cleared, so any
        /// re-entry of this handler caused by that change does nothing.
        /// </summary>
        private void dtpAdmissionDate_ValueChanged(object sender, System.EventArgs e)
        {
            if (!searchActive && checkDateValidity)
            {
                try
                {
                    int compareResult;
                    // An end date before admission is moved to the admission date at one hour past
                    // the admission hour. Example: admission on the 5th at 10 with an end on the
                    // 4th becomes an end on the 5th at 11.
                    compareResult = dtpToDate.Value.CompareTo(dtpAdmissionDate.Value);
                    if (compareResult < 0)
                    {
                        checkDateValidity = false;
                        dtpToDate.Value = dtpAdmissionDate.Value;
                        nudToTime.Value = nudAdmissionTime.Value + 1;
                        checkDateValidity = true;
                    }
                    else if (compareResult == 0)
                    {
                        if (nudAdmissionTime.Value >= nudToTime.Value)
                        {
                            checkDateValidity = false;
                            nudToTime.Value = nudAdmissionTime.Value + 1;
                            checkDateValidity = true;
                        }
                    }
                    // A start before admission is pulled forward to the admission date and hour.
                    compareResult = dtpFromDate.Value.CompareTo(dtpAdmissionDate.Value);
                    if (compareResult < 0)
                    {
                        checkDateValidity = false;
                        dtpFromDate.Value = dtpAdmissionDate.Value;
                        nudFromTime.Value = nudAdmissionTime.Value;
                        checkDateValidity = true;
                    }
                    else if (compareResult == 0)
                    {
                        if (nudAdmissionTime.Value >= nudFromTime.Value)
                        {
                            checkDateValidity = false;
                            nudFromTime.Value = nudAdmissionTime.Value;
                            checkDateValidity = true;
                        }
                    }
                    // The start is then kept at least one hour before the end when both fall on
                    // the same date.
                    compareResult = dtpToDate.Value.CompareTo(dtpFromDate.Value);
                    if (compareResult < 0)
                    {
                        checkDateValidity = false;
                        dtpFromDate.Value = dtpToDate.Value;
                        nudFromTime.Value = nudToTime.Value - 1;
                        checkDateValidity = true;
                    }
                    else if (compareResult == 0)
                    {
                        if (nudFromTime.Value >= nudToTime.Value)
                        {
                            checkDateValidity = false;
                            nudFromTime.Value = nudToTime.Value - 1;
                            checkDateValidity = true;
                        }
                    }
                    compareResult = dtpFromDate.Value.CompareTo(dtpAdmissionDate.Value);
                    if (compareResult != 0)
                    {
                        // The start date is forced back to the admission date unless the status
                        // text contains "Admitted" and clickedRow is not 0. A cleared selection
                        // (-1) counts as not 0.
                        if ((cmbStatus.Text.Contains("Admitted") && clickedRow != 0) == false)
                        {
                            checkDateValidity = false;
                            dtpFromDate.Value = dtpAdmissionDate.Value;
                            checkDateValidity = true;
                        }
                    }
                }
                catch (Exception)
                {
                    // An out-of-range time, such as an hour past the spinner's maximum, lands
                    // here. Restoring the flag keeps the handler from staying disabled.
                    checkDateValidity = true;
                }
                this.btnRent_Click(sender, e);
            }
        }

        /// <summary>
        /// First asks the database to refresh vacancy status for the system date and current hour,
        /// ignoring any failure. It then requires a room, and a bed when the bed combo is enabled,
        /// before checking the selected room and bed.
        /// </summary>
        private void btnCheckStatus_Click(object sender, System.EventArgs e)
        {
            try
            {
                cmdW.CommandText = "update_vacant_status";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pCurrentDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                cmdW.Parameters.Add("@pCurrentTime", SqlDbType.Int).Value = System.DateTime.Now.Hour.ToString();
                cmdW.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
            if (cmbRoomNo.Text.Equals(""))
            {
                MessageBox.Show("Room No..");
                return;
            }
            if (cmbBedNo.Enabled && cmbBedNo.Text.Equals(""))
            {
                MessageBox.Show("Bed No?");
                return;
            }
            // Passing "0" means any row whose status is not "Y" and whose ipId is not "0" is
            // reported as already allotted. An empty result, from no row or an error, shows the
            // error text.
            string status = getAllotmentStatus("0");
            if (status != "" && !this.Tag.ToString().Contains("Inner"))
            {
                if (status == "Y")
                {
                    ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = System.Drawing.Color.Green;
                    ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "Room/Bed not Alloted";
                }
                else
                {
                    ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = System.Drawing.Color.Red;
                    ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "Room/Bed Already Alloted!";
                }
            }
            else
            {
                if (!this.Tag.ToString().Contains("Inner"))
                    ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "Error Occured, Try Again Later!!!";
            }
            // Recomputes the rent for the selected period after the check.
            this.btnRent_Click(sender, e);
        }

        /// <summary>
        /// Returns "Y" when get_allotment_status reports the selected block, category, room, bed
        /// and period with status "Y", or when the reported ipId equals the given ipId. It returns
        /// "N" for any other row, and "" when there is no row or the query fails.
        /// </summary>
        private string getAllotmentStatus(string ipId)
        {
            string status = "";
            SqlDataReader rdr = null;
            try
            {
                cmdR.CommandText = "get_allotment_status";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
                cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbRoomCategory.Text;
                cmdR.Parameters.Add("@pRoomNo", SqlDbType.VarChar).Value = cmbRoomNo.Text;
                // When the bed combo is disabled, bed "1" is sent.
                cmdR.Parameters.Add("@pBedNo", SqlDbType.SmallInt).Value = (cmbBedNo.Enabled ? cmbBedNo.Text : "1");
                cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
                cmdR.Parameters.Add("@pFromTime", SqlDbType.TinyInt).Value = nudFromTime.Value;
                cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.ToLongDateString();
                cmdR.Parameters.Add("@pToTime", SqlDbType.TinyInt).Value = nudToTime.Value;
                rdr = cmdR.ExecuteReader();
                if (rdr.Read())
                {
                    if (rdr["status"].ToString().Equals("Y"))
                    {
                        status = "Y";
                    }
                    else
                    {
                        status = (rdr["ipId"].ToString().Equals(ipId) ? "Y" : "N");
                    }
                }
                rdr.Close();
            }
            catch (Exception)
            {
            }
            return status;
        }
    }
}
