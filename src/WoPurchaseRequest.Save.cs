/*
 * Loads, validates and saves a purchase request whose mode comes from the form's Tag: text
 * containing "worder" ties the request to a work order, and "gen" marks a standalone request.
 * Loading reads the master row, up to four stage rows and the line items into g1, then locks the
 * groups of stages already recorded. Saving checks the grid and resolves the ids needed. It then
 * writes the master row, the lines, the entry-number counter and a service message inside one
 * transaction on DbModule.con. cmdR carries the reads and cmdW the transactional writes.
 * clearControls resets the form after a save or a clear, and it calls toggleButtons(true) to put
 * the buttons back into add mode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class WoPurchaseRequest : Form
    {
        /// <summary>
        /// Lowercases the whole text first and then title-cases it, so "URGENT pump SEAL" becomes
        /// "Urgent Pump Seal". Lowering first matters because ToTitleCase leaves words written
        /// entirely in capitals unchanged. Passing false for useUserOverride makes the result
        /// ignore any user changes to the en-US culture settings.
        /// </summary>
        private void txtRemarks5_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
                txtRemarks5.Text = myTI.ToTitleCase(myTI.ToLower(txtRemarks5.Text));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies the same lowercase-then-title-case step as txtRemarks5_Leave to the sixth
        /// remarks box, so "NEEDS REVIEW" becomes "Needs Review".
        /// </summary>
        private void txtRemarks6_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
                txtRemarks6.Text = myTI.ToTitleCase(myTI.ToLower(txtRemarks6.Text));
            }
            catch (Exception)
            {
            }
        }

        #region 300 Quit Clicks

        /// <summary>
        /// Each of the four quit handlers in this region only calls Close on the form, so any of
        /// these buttons ends the form in the same way.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button21_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button15_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion 300 Quit Clicks

        /// <summary>
        /// Switches the eighteen stage buttons between two modes. True enables all six Add buttons
        /// and disables every Edit and Remove button, which clearControls uses to get ready for a
        /// new entry. False is the exact inverse and suits a loaded record. The loader does not
        /// call this method; it sets each stage's buttons one by one.
        /// </summary>
        private void toggleButtons(bool enableAdd)
        {
            try
            {
                if (enableAdd)
                {
                    btnAdd.Enabled = true;
                    btnAddChecking.Enabled = true;
                    btnAddOverChecking.Enabled = true;
                    btnAddApproval.Enabled = true;
                    btnAddPassed.Enabled = true;
                    btnAddStoreClearance.Enabled = true;

                    btnEdit.Enabled = false;
                    btnEditChecking.Enabled = false;
                    btnEditOverChecking.Enabled = false;
                    btnEditApproval.Enabled = false;
                    btnEditPassed.Enabled = false;
                    btnEditStoreClearance.Enabled = false;

                    btnRemove.Enabled = false;
                    btnRemoveChecking.Enabled = false;
                    btnRemoveOverChecking.Enabled = false;
                    btnRemoveApproval.Enabled = false;
                    btnRemovePassed.Enabled = false;
                    btnRemoveStoreClearance.Enabled = false;
                }
                else
                {
                    btnAdd.Enabled = false;
                    btnAddChecking.Enabled = false;
                    btnAddOverChecking.Enabled = false;
                    btnAddApproval.Enabled = false;
                    btnAddPassed.Enabled = false;
                    btnAddStoreClearance.Enabled = false;

                    btnEdit.Enabled = true;
                    btnEditChecking.Enabled = true;
                    btnEditOverChecking.Enabled = true;
                    btnEditApproval.Enabled = true;
                    btnEditPassed.Enabled = true;
                    btnEditStoreClearance.Enabled = true;

                    btnRemove.Enabled = true;
                    btnRemoveChecking.Enabled = true;
                    btnRemoveOverChecking.Enabled = true;
                    btnRemoveApproval.Enabled = true;
                    btnRemovePassed.Enabled = true;
                    btnRemoveStoreClearance.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        #region 430 Disable Control Panel //ApprovalStage

        /// <summary>
        /// Disables stage group boxes cumulatively: stage 4 disables gpbChecking and
        /// gpbOverChecking, and stage 6 adds gpbApproval and gpbPassing. Any other value, including
        /// 0 and 2, changes nothing. The method only turns groups off and never turns them back on.
        /// </summary>
        private void disableControlPanel(int approvalStage)
        {
            //May 25,16: disable groups based on the approval.
            //operator will be able to edit only the command for his turn
            try
            {
                // The loader sets the stage to 2 after a checking row, 3 after over-checking, 4
                // after approval and 5 after passing. From that caller the highest value is 5, so
                // gpbPassing stays enabled.
                switch (approvalStage)
                {
                    case 3:
                        gpbChecking.Enabled = false;
                        break;
                    case 4:
                        gpbChecking.Enabled = false;
                        gpbOverChecking.Enabled = false;
                        break;
                    case 5:
                        gpbChecking.Enabled = false;
                        gpbOverChecking.Enabled = false;
                        gpbApproval.Enabled = false;
                        break;
                    case 6:
                        gpbChecking.Enabled = false;
                        gpbOverChecking.Enabled = false;
                        gpbApproval.Enabled = false;
                        gpbPassing.Enabled = false;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion 430 Disable Control Panel //ApprovalStage

        #region 480 Clear Other Controls

        /// <summary>
        /// Resets the form in layers chosen by four flags. clearEntryNo blanks the current entry
        /// number. clearDetails empties the detail labels. clearGrid resets the header choices and
        /// blanks the grid. newEntryNo, together with chkAuto, fetches the next request number. The
        /// item entry boxes are reset on every call, whatever the flags.
        /// </summary>
        private void clearControls(bool clearEntryNo, bool clearDetails, bool clearGrid, bool newEntryNo)
        {
            try
            {
                if (clearEntryNo)
                {
                    // Tag must hold a value here, because ToString on a null Tag throws. In
                    // general mode the request number box is blanked, while in work-order mode the
                    // work order box goes back to its "Press Enter" prompt.
                    if (!Tag.ToString().Contains("worder"))
                    {
                        txtReqRefNo.Text = "";
                    }
                    else
                    {
                        txtEntryNo.Text = "Press Enter";
                    }
                }

                if (clearDetails)
                {
                    lblDetails2.Text = "";
                    lblDetails3.Text = "";
                    lblDetails4.Text = "";
                    lblDetails5.Text = "";
                    lblDetails6.Text = "";
                }

                if (!Tag.ToString().Contains("worder"))
                {
                    //June 26, 16: add options for next Purchase Request No.
                    if (newEntryNo && chkAuto.Checked)
                    {
                        // Offers the next number from the "purchaseReqNo" counter at location 1.
                        // btnAdd_Click writes the used number back to that counter only after a
                        // new request with auto numbering is saved.
                        txtReqRefNo.Text = DbModule.getEntryNoWithYear("purchaseReqNo", 1);
                    }
                }
                else
                {
                    if (newEntryNo && chkAuto.Checked)
                    {
                        string wSrcId;
                        string wMrNo;

                        // The returned value is the work order's srcId, not an entry number, even
                        // though the variable is named wmrEntryNo. A result of "0" means no work
                        // order matched, and then no request number is built.
                        string wmrEntryNo = DbModule.getSingleFieldT("workOrders", "srcId", "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'");
                        if (!wmrEntryNo.Equals("0"))
                        {
                            //July 27: call the stored procs to get next req no..
                            cmdR.CommandText = "get_next_wo_mrEntryNo_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = wmrEntryNo;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                            // The procedure returns the next request sequence for that work order.
                            // The request number is the work order entry, a slash and that
                            // sequence: entry "WO-15" with sequence 3 gives "WO-15/3", which is
                            // added to cmbRequestNo and selected.
                            wMrNo = cmdR.ExecuteScalar().ToString();
                            wSrcId = txtEntryNo.Text + "/" + wMrNo;
                            cmbRequestNo.Items.Add(wSrcId);
                            cmbRequestNo.Text = wSrcId;
                        }
                        //July 27 ends
                    }
                }

                // These item entry fields are cleared on every call. When clearGrid is set, the
                // block below writes them again, with quantity becoming "0" instead of "0.00".
                txtCy.Text = "";
                txtIc.Text = "";
                txtQy.Text = "0.00";
                txtRt.Text = "0.00";
                txtDu.Text = "";
                txtAm.Text = "0.00";
                txtUt.Text = "";
                txtIt.Text = "";
                txtCc.Text = "";

                // The rate and unit boxes get their white background back.
                txtRt.BackColor = Color.White;
                txtUt.BackColor = Color.White;

                // A full reset: header choices go back to "-Select One-", priority goes back to
                // Normal, ASAP is ticked, Full delivery is unticked and the total is zero.
                if (clearGrid)
                {
                    cmbCustomerType.Text = "-Select One-";
                    cmbSupplier.Text = "-Select One-";
                    cmbReason.Text = "-Select One-";
                    txtSl.Text = "";

                    txtCy.Text = "";
                    txtIc.Text = "";
                    txtQy.Text = "0";
                    txtRt.Text = "0.00";
                    txtIt.Text = "";
                    txtAm.Text = "0.00";
                    txtDu.Text = "";
                    txtUt.Text = "";
                    chkExpired.Checked = false;

                    cmbEmpNo.Text = "-Select One-";
                    cmbRequestNo.Text = "-Select One-";
                    cmbJobNo.Text = "-Select One-";
                    cmbLocation.Text = "-Select One-";
                    chkAsap.Checked = true;
                    chkFull.Checked = false;
                    txtTotal.Text = "0.00";
                    optNormal.Checked = true;
                    optUrgent.Checked = false;
                    optCritical.Checked = false;
                    txtRemarks.Text = "";

                    DataGridViewRow r;
                    // Stops at RowCount - 1, so the last row is left untouched. Cells are set to
                    // "" and not to null because btnAdd_Click calls Value.ToString() on these
                    // cells and would fail on a null.
                    for (int i = 0; i < g1.RowCount - 1; i++)
                    {
                        r = g1.Rows[i];
                        for (int j = 0; j < g1.ColumnCount; j++)
                        {
                            r.Cells[j].Value = "";
                        }
                    }
                }
                // Row 0 always gets serial "1", even when the grid was not cleared, and the serial
                // box starts again at 1.
                g1.Rows[0].Cells[0].Value = "1";
                txtSl.Text = "1";

                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "";
                // The cast of ParentForm to MainForm throws if the form is not hosted in a
                // MainForm. The catch below then swallows the error, so toggleButtons(true) is
                // never reached.
                toggleButtons(true);
            }
            catch (Exception)
            {
            }
        }
        #endregion 480 Clear Other Controls

        /// <summary>
        /// Performs a full reset that also asks for a fresh request number when auto numbering is
        /// on.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                clearControls(true, true, true, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marks every key press as handled, so typed characters never reach the unit box, while
        /// code can still set its Text.
        /// </summary>
        private void txtUt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Loads an existing request into the form. It runs when cmbRequestNo changes, or when the
        /// handler is called with cmdRefNoSearch as sender, which forces a load even with an empty
        /// combo. The request srcId decides whether anything is loaded; on success the stage groups
        /// are locked with disableControlPanel.
        /// </summary>
        private void cmbReqestNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;

            SqlDataReader DR = null;
            int i = -1;
            int j = 0;
            int chkStage = 0;
            string wDetails = "";

            string wWoSrcId = "0";
            string wPrSrcId = "0";

            string wUrgent = "N";

            bool bEstimate = false;

            // searchActive is set back to false at the end of a successful load and in the catch
            // block.
            searchActive = true;
            tabPage7.Text = "";
            if (cmbRequestNo.Text != "" || sender == cmdRefNoSearch)
            {
                try
                {
                    // Clears the details and the grid but keeps the entry number and asks for no
                    // new number, because an existing request is being shown.
                    clearControls(false, true, true, false);

                    // Only a change in cmbRequestNo resolves the work order srcId; the search path
                    // looks up the request by txtReqRefNo, so wWoSrcId stays "0" there.
                    if (sender == cmbRequestNo)
                    {
                        wWoSrcId = DbModule.getSingleFieldT("workOrders", "srcId", "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'");
                        wPrSrcId = DbModule.getSingleFieldT("WoPurchaseRequestMaster", "srcId", "entryNo='" + cmbRequestNo.Text.Replace("'", "''") + "'");
                    }
                    else
                    {
                        wPrSrcId = DbModule.getSingleFieldT("WoPurchaseRequestMaster", "srcId", "entryNo='" + txtReqRefNo.Text.Replace("'", "''") + "'");
                    }
                }
                catch (Exception)
                {
                }

                try
                {
                    // When no request row matches, wPrSrcId stays "0" and nothing below runs, not
                    // even the grid reset.
                    if (!wPrSrcId.Equals("0"))
                    {
                        if (!wPrSrcId.Equals("0"))
                        {
                            // The @pSrcId and @pLocationId set here stay in the collection and are
                            // reused by the four stage procedures below, which only change
                            // CommandText.
                            cmdR.CommandText = "select_woPurchaseRequestMaster_on_SrcId_LocationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = wPrSrcId;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;

                            // A connection allows one open reader at a time unless multiple active
                            // result sets are enabled, so each reader is closed before the next
                            // ExecuteReader on cmdR.
                            DR = cmdR.ExecuteReader();
                            if (DR.Read())
                            {
                                cmbEmpNo.Text = DR["employeeNo"].ToString();
                                lblEmployee.Text = DR["employee"].ToString();
                                dtpDate.Text = DR["fdate"].ToString();
                                txtTime.Text = DR["ftime"].ToString();
                                wUrgent = DR["priority"].ToString();
                                // "NA" is how btnAdd_Click stores empty remarks, so it is shown
                                // again as an empty box.
                                txtRemarks.Text = DR["remarks"].ToString().Equals("NA") ? "" : DR["remarks"].ToString();
                                dtpDeliveryDate.Text = DR["deliverydate"].ToString();
                                // Only a "Y" ticks Full; the earlier clearControls call already
                                // unticked it, so any other value leaves it off.
                                if (DR["deliveryfull"].ToString() == "Y")
                                {
                                    chkFull.Checked = true;
                                }
                                if (DR["location"] != DBNull.Value)
                                {
                                    cmbLocation.Text = DR["location"].ToString();
                                }
                                if (DR["reason"] != DBNull.Value)
                                {
                                    cmbReason.Text = DR["reason"].ToString();
                                }
                                if (DR["account"] != DBNull.Value)
                                {
                                    cmbSupplier.Text = DR["account"].ToString();
                                }
                                if (DR["poEntries"] != DBNull.Value)
                                {
                                    wDetails = " [Purchase Orders:" + DR["poEntries"].ToString() + "]";
                                }

                                // Builds the tab caption from status, status date and any purchase
                                // order list. For example, status "Pending", date D and orders
                                // "P1" give "Request Status:Pending on D [Purchase Orders:P1]".
                                tabPage7.Text = "Request Status:" + DR["fstatus"].ToString() + " on " + DR["statusDate"].ToString() + wDetails;
                                // Priority codes follow btnAdd_Click: "N" is Normal, "U" is
                                // Urgent, and any other value, including "C", selects Critical.
                                if (wUrgent.Equals("N"))
                                {
                                    optNormal.Checked = true;
                                }
                                else if (wUrgent.Equals("U"))
                                {
                                    optUrgent.Checked = true;
                                }
                                else
                                {
                                    optCritical.Checked = true;
                                }

                                // bEstimate records that a master row was found; it later chooses
                                // the request lines over the work order estimate lines.
                                bEstimate = true;
                                btnAdd.Enabled = false;
                                btnEdit.Enabled = true;
                                btnRemove.Enabled = true;
                                // The match is a plain substring search in the caption, so any
                                // status text containing "GM Approved" locks editing and removing
                                // of the master.
                                if (tabPage7.Text.Contains("GM Approved"))
                                {
                                    btnEdit.Enabled = false;
                                    btnRemove.Enabled = false;
                                }
                                btnPDF.Enabled = true;//July 16 : allow to print even if any tab is empty..
                            }
                            DR.Close();
                            mainPgbar.Value = 100;

                            // Check Checking Sub..
                            cmdR.CommandText = "select_WoPurchaseRequestCheckingSub_on_SrcId_LocationId";
                            // Each stage that has a row overwrites chkStage, so the value that
                            // remains comes from the last stage found in this fixed order. For
                            // example, a checking row and an approval row without an over-checking
                            // row give 4.
                            DR = cmdR.ExecuteReader();
                            if (DR.Read())
                            {
                                cmbEmpNo2.Text = DR["employeeNo"].ToString();
                                lblEmployee2.Text = DR["employee"].ToString();
                                dtpDate2.Text = DR["fdate"].ToString();
                                txtTime2.Text = DR["ftime"].ToString();
                                txtRemarks2.Text = DR["remarks"].ToString().Equals("NA") ? "" : DR["remarks"].ToString();
                                // Any approved value other than "Y" selects Rejected.
                                if (DR["approved"].ToString().Equals("Y"))
                                {
                                    optApproved2.Checked = true;
                                }
                                else
                                {
                                    optRejected2.Checked = true;
                                }
                                btnAddChecking.Enabled = false;
                                btnEditChecking.Enabled = true;
                                btnRemoveChecking.Enabled = true;
                                chkStage = 2;
                            }
                            DR.Close();

                            // Check OverChecking Sub..
                            cmdR.CommandText = "select_WoPurchaseRequestOverCheckingSub_on_SrcId_LocationId";
                            // Uses the same two parameters; over-checking found sets the stage to
                            // 3.
                            DR = cmdR.ExecuteReader();
                            if (DR.Read())
                            {
                                cmbEmpNo3.Text = DR["employeeNo"].ToString();
                                lblEmployee3.Text = DR["employee"].ToString();
                                dtpDate3.Text = DR["fdate"].ToString();
                                txtTime3.Text = DR["ftime"].ToString();
                                txtRemarks3.Text = DR["remarks"].ToString().Equals("NA") ? "" : DR["remarks"].ToString();
                                if (DR["approved"].ToString().Equals("Y"))
                                {
                                    optApproved3.Checked = true;
                                }
                                else
                                {
                                    optRejected3.Checked = true;
                                }
                                btnAddOverChecking.Enabled = false;
                                btnEditOverChecking.Enabled = true;
                                btnRemoveOverChecking.Enabled = true;
                                chkStage = 3;
                            }
                            DR.Close();

                            // Check Approval Sub..
                            cmdR.CommandText = "select_WoPurchaseRequestApprovalSub_on_SrcId_LocationId";
                            // An approval row sets the stage to 4 and switches the approval
                            // buttons to edit mode.
                            DR = cmdR.ExecuteReader();
                            if (DR.Read())
                            {
                                cmbEmpNo4.Text = DR["employeeNo"].ToString();
                                lblEmployee4.Text = DR["employee"].ToString();
                                dtpDate4.Text = DR["fdate"].ToString();
                                txtTime4.Text = DR["ftime"].ToString();
                                txtRemarks4.Text = DR["remarks"].ToString().Equals("NA") ? "" : DR["remarks"].ToString();
                                if (DR["approved"].ToString().Equals("Y"))
                                {
                                    optApproved4.Checked = true;
                                }
                                else
                                {
                                    optRejected4.Checked = true;
                                }

                                btnAddApproval.Enabled = false;
                                btnEditApproval.Enabled = true;
                                btnRemoveApproval.Enabled = true;
                                chkStage = 4;
                            }
                            DR.Close();

                            // Check Passing Sub..
                            mainPgbar.Value = 150;
                            cmdR.CommandText = "select_WoPurchaseRequestPassingSub_on_SrcId_LocationId";
                            // A passing row sets the stage to 5, the highest value this loader
                            // produces.
                            DR = cmdR.ExecuteReader();
                            if (DR.Read())
                            {
                                cmbEmpNo5.Text = DR["employeeNo"].ToString();
                                lblEmployee5.Text = DR["employee"].ToString();
                                dtpDate5.Text = DR["fdate"].ToString();
                                txtTime5.Text = DR["ftime"].ToString();
                                txtRemarks5.Text = DR["remarks"].ToString().Equals("NA") ? "" : DR["remarks"].ToString();
                                if (DR["approved"].ToString().Equals("Y"))
                                {
                                    optApproved5.Checked = true;
                                }
                                else
                                {
                                    optRejected5.Checked = true;
                                }

                                btnAddPassed.Enabled = false;
                                btnEditPassed.Enabled = true;
                                btnRemovePassed.Enabled = true;
                                chkStage = 5;
                            }
                            DR.Close();
                        }
                        // Blanks every grid row except the last. It then writes "0" into every
                        // cell from column index igh to the end, so those columns hold numeric
                        // text when lines are read back for saving.
                        i = 0;
                        DataGridViewRow r;
                        while (i < g1.RowCount - 1)
                        {
                            r = g1.Rows[i];
                            j = 0;
                            while (j < g1.ColumnCount)
                            {
                                r.Cells[j].Value = "";
                                j++;
                            }
                            j = igh;
                            while (j < g1.ColumnCount)
                            {
                                r.Cells[j].Value = "0";
                                j++;
                            }
                            i++;
                        }

                        // With no master row the work order estimate lines are loaded instead, so
                        // a new request can start from the estimate.
                        if (!bEstimate)
                        {
                            cmdR.CommandText = "select_woEstimateSub_on_srcId";
                        }
                        else
                        {
                            cmdR.CommandText = "select_woPurchaseRequestSub_on_srcId";
                        }
                        // Parameters[0] is still @pSrcId from the master query, because the
                        // collection was not cleared, and @pLocationId stays too. @pDc is 2 when
                        // fmtStr is "{0:0.00}" and 3 otherwise.
                        cmdR.Parameters[0].Value = wPrSrcId;
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                        // Rows are filled from index 0 without being added to the grid. If there
                        // are more lines than rows, g1.Rows[i] throws and the catch below ends the
                        // load with the grid partly filled.
                        DR = cmdR.ExecuteReader();
                        i = -1;
                        while (DR.Read())
                        {
                            i++;
                            r = g1.Rows[i];
                            r.Cells[0].Value = (i + 1).ToString();

                            r.Cells[1].Value = DR["Code"].ToString();
                            r.Cells[2].Value = DR["ItemCode"].ToString();
                            // The item code from cell 2 is copied into column ich.
                            r.Cells[ich].Value = r.Cells[2].Value.ToString();

                            r.Cells[3].Value = DR["Quantity"].ToString();
                            r.Cells[4].Value = DR["Rate"].ToString();

                            if (!DR["BatchNo"].ToString().Equals("NA"))
                            {
                                r.Cells[5].Value = DR["BatchNo"].ToString();
                                r.Cells[5].Value = DR["Expiry"].ToString();
                            }
                            r.Cells[9].Value = DR["Item"].ToString();
                            r.Cells[am].Value = DR["Amount"].ToString();

                            r.Cells[ut].Value = DR["Unit"].ToString();
                            r.Cells[sk].Value = DR["Stock"].ToString();

                            // These id cells (igh, bih and 16) are the values btnAdd_Click sends
                            // with each line, so they must survive any edit of the row.
                            r.Cells[igh].Value = DR["igId"].ToString();
                            r.Cells[bih].Value = DR["batchId"].ToString();

                            r.Cells[16].Value = DR["itemId"].ToString();
                            r.Cells[8].Value = DR["partNo"].ToString();
                        }
                        DR.Close();

                        wDetails = "Details not Available..";
                        // Parameters are rebuilt for a work order query. In search mode wWoSrcId
                        // is still "0".
                        cmdR.CommandText = "WoValadiyaSub_on_wosrcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pWoSrcId", SqlDbType.Int).Value = wWoSrcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                        DR = cmdR.ExecuteReader();
                        if (DR.Read())
                        {
                            wDetails = DR[9].ToString() + " On " + DR[ut].ToString() + " at " + DR[am].ToString();
                        }
                        DR.Close();

                        mainPgbar.Visible = false;
                        // Locks the groups of stages that already have records, using the highest
                        // stage found above.
                        disableControlPanel(chkStage);

                        searchActive = false;
                    }
                }
                catch (Exception)
                {
                    // Closes a reader left open by the failure, so later commands on the same
                    // connection can run.
                    if (DR != null && !DR.IsClosed)
                    {
                        DR.Close();
                    }
                    searchActive = false;
                }
                // Runs findTotals after both a successful and a failed load, as long as the outer
                // condition was met.
                findTotals();
            }
        }

        /// <summary>
        /// Saves a request. With sender btnAdd, srcId stays "0" and a new master row is created.
        /// With sender btnEdit, srcId is looked up from the shown entry number and passed to the
        /// same add/edit procedure. Validation, id lookups and the transactional write run in that
        /// order; any early return leaves the database untouched.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;

            int r = 0;
            int sl = 0;
            int slNo = 0;
            string itemId = "";
            string igId = "";
            string quantity = "";
            string rate = "";
            string batchId = "";
            string srcId = "0";
            string woSrcId = "0";
            string wjSrcId = "0";
            string empId = "0";
            string prUrgent = "N";
            string wEntryNo;
            // A result of "0" from CModule.dateTimeId means the system date was rejected, so
            // saving stops before any database work.
            string wDateId = CModule.dateTimeId();
            if (wDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Maps the priority option to the stored code: Normal "N", Urgent "U", Critical "C".
            // The loader reverses this mapping.
            if (optUrgent.Checked)
            {
                prUrgent = "U";
            }
            else if (optCritical.Checked)
            {
                prUrgent = "C";
            }

            SqlDataReader DR = null;
            try
            {
                // The confirmation is asked only when askB4SavingIm is set; answering No stops the
                // save.
                if (askB4SavingIm && MessageBox.Show("Continue with Saving?", "Purchase Request", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                if (cmbEmpNo.Text.Equals("-Select One-"))
                {
                    MessageBox.Show("Prepared by [Emp No] is Compulsory..", cmbEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A location is required unless stc is set.
                if (!stc && cmbLocation.Text.Equals("-Select One-"))
                {
                    MessageBox.Show("Material Requiring [Warehouse/Office] is Compulsory..", "Target [Warehouse/Office]?", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Counts complete rows, meaning the code, quantity, rate and cell 9 are all
                // filled. The scan stops at the first row with an empty code, so with codes A, B,
                // empty, C the row with C is never counted or saved.
                for (r = 0; r < g1.Rows.Count - 1; r++)
                {
                    //May 27, 15, As create from Work Order default adding 25 blank rows..  bring break point here to avoid uneccessary delay..
                    var wRow = g1.Rows[r];
                    if (wRow.Cells[2].Value.ToString().Equals(""))
                    {
                        break;
                    }

                    if (!wRow.Cells[3].Value.ToString().Equals("") && !wRow.Cells[4].Value.ToString().Equals("") && !wRow.Cells[9].Value.ToString().Equals(""))
                    {
                        sl++;
                    }
                }

                // Checks the same rows as the count. A zero quantity, or cell 9 text shorter than
                // three characters, stops the save and reports the 1-based row, such as "S#2".
                for (r = 0; r < g1.Rows.Count - 1; r++)
                {
                    var wRow = g1.Rows[r];
                    if (wRow.Cells[2].Value.ToString().Equals(""))
                    {
                        break;
                    }
                    if (wRow.Cells[3].Value.ToString().Equals("") || wRow.Cells[4].Value.ToString().Equals("") || wRow.Cells[9].Value.ToString().Equals(""))
                    {
                        continue;
                    }
                    if (!wRow.Cells[2].Value.ToString().Equals(""))
                    {
                        if (Single.Parse(wRow.Cells[3].Value.ToString()) == 0 || wRow.Cells[9].Value.ToString().Length < 3)
                        {
                            MessageBox.Show("Invalid Code/Quantity at S#" + (r + 1));
                            return;
                        }
                    }
                }

                // Nothing is saved when no complete row was found, and the status strip says so.
                if (sl == 0)
                {
                    ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "No Item in the Cart..";
                    return;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // Resolves the work order srcId by the trimmed entry number and ctId. It stays "0"
                // when no row is read, which the check after this block rejects.
                if (Tag.ToString().Contains("worder"))
                {
                    cmdR.CommandText = "workOrders_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = ctId;
                    DR = cmdR.ExecuteReader();
                    if (DR.Read())
                    {
                        woSrcId = DR["srcId"].ToString();
                    }
                    DR.Close();
                }
                else if (sender == btnAdd && Tag.ToString().Contains("gen"))
                {
                    if (chkAuto.Checked)
                    {
                        txtReqRefNo.Text = DbModule.getEntryNoWithYear("purchaseReqNo", 1);
                    }
                }

                empId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo.Text);
                // For an edit, the entry number comes from cmbRequestNo in work-order mode and
                // from txtReqRefNo otherwise, and it is mapped to the existing master srcId.
                if (sender == btnEdit)
                {
                    wEntryNo = Tag.ToString().Contains("worder") ? cmbRequestNo.Text : txtReqRefNo.Text;
                    srcId = DbModule.getSingleFieldT("WoPurchaseRequestMaster", "srcId", "entryNo='" + wEntryNo.Replace("'", "''") + "'");
                }

                // A job is linked only in work-order mode and only when one is selected; otherwise
                // wjSrcId stays "0".
                if (Tag.ToString().Contains("worder") && !cmbJobNo.Text.Equals("-Select One-"))
                {
                    wjSrcId = DbModule.getSingleFieldT("woJobMaster", "srcId", "entryNo='" + cmbJobNo.Text.Replace("'", "''") + "'");
                }
            }
            catch (Exception)
            {
            }

            mainPgbar.Value = 100;
            if (woSrcId.Equals("0") && Tag.ToString().Contains("worder"))
            {
                MessageBox.Show("Invalid Work Order No..", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Everything written from here on uses this transaction, so a failure at any step
            // undoes the master, the lines, the counter update and the message together.
            SqlTransaction transaction = DbModule.con.BeginTransaction();
            cmdW.Transaction = transaction;

            try
            {
                // The procedure receives srcId "0" for a new request or the existing id for an
                // edit. The value it returns becomes the srcId used by every line and by the
                // message.
                cmdW.CommandText = "add_edit_wo_PurchaseRequest_master";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = Tag.ToString().Contains("worder") ? cmbRequestNo.Text : txtReqRefNo.Text.Trim();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = empId;
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = wDateId;
                cmdW.Parameters.Add("@pPriority", SqlDbType.Char).Value = prUrgent;
                // Empty remarks are stored as "NA", which the loader turns back into an empty box.
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                cmdW.Parameters.Add("@pWoSrcId", SqlDbType.Int).Value = woSrcId;
                cmdW.Parameters.Add("@pJobSrcId", SqlDbType.Int).Value = wjSrcId;

                cmdW.Parameters.Add("@pWareHouse", SqlDbType.VarChar).Value = cmbLocation.Text;
                cmdW.Parameters.Add("@pDeliverydate", SqlDbType.SmallDateTime).Value = dtpDeliveryDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pDeliveryfull", SqlDbType.Char).Value = chkFull.Checked ? "Y" : "N";
                cmdW.Parameters.Add("@pSupplier", SqlDbType.VarChar).Value = cmbSupplier.Text;
                cmdW.Parameters.Add("@pReason", SqlDbType.VarChar).Value = cmbReason.Text;

                srcId = cmdW.ExecuteScalar().ToString();
                mainPgbar.Value = 150;

                // The parameter objects are created once, and their values are overwritten for
                // each row by index. Indexes 2 to 8 depend on this exact order of Add calls, after
                // @pSrcId and @pLocationId.
                cmdW.CommandText = "add_wo_PurchaseRequest_sub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;

                cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt);
                cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                cmdW.Parameters.Add("@pDuration", SqlDbType.Float);

                // Uses the same break and continue rules as the validation passes, so exactly the
                // counted rows are saved. slNo numbers them without gaps: if rows 1 and 3 are
                // complete and row 2 lacks a rate, they are saved as serials 1 and 2.
                for (r = 0; r < g1.Rows.Count - 1; r++)
                {
                    var wRow = g1.Rows[r];
                    if (wRow.Cells[2].Value.ToString().Equals(""))
                    {
                        break;
                    }
                    if (wRow.Cells[3].Value.ToString().Equals("") || wRow.Cells[4].Value.ToString().Equals("") || wRow.Cells[9].Value.ToString().Equals(""))
                    {
                        continue;
                    }

                    slNo++;
                    // Empty id cells are saved as 0.
                    itemId = (wRow.Cells[16].Value.ToString().Equals("")) ? "0" : wRow.Cells[16].Value.ToString();
                    cmdW.Parameters[2].Value = itemId;

                    igId = (wRow.Cells[igh].Value.ToString().Equals("")) ? "0" : wRow.Cells[igh].Value.ToString();
                    cmdW.Parameters[3].Value = igId;

                    quantity = (wRow.Cells[3].Value.ToString().Equals("")) ? "0" : wRow.Cells[3].Value.ToString();
                    cmdW.Parameters[4].Value = quantity;
                    rate = (wRow.Cells[4].Value.ToString().Equals("")) ? "0" : wRow.Cells[4].Value.ToString();
                    cmdW.Parameters[5].Value = rate;
                    cmdW.Parameters[6].Value = slNo;
                    batchId = (wRow.Cells[bih].Value.ToString().Equals("")) ? "0" : wRow.Cells[bih].Value.ToString();
                    cmdW.Parameters[7].Value = batchId;

                    // A duration that is empty or "0" is saved as 1.
                    if (wRow.Cells[duh].Value.ToString().Equals("") || wRow.Cells[duh].Value.ToString().Equals("0"))
                    {
                        cmdW.Parameters[8].Value = 1;
                    }
                    else
                    {
                        cmdW.Parameters[8].Value = String.Format("{0:0.00}", wRow.Cells[duh].Value.ToString());
                    }
                    cmdW.ExecuteNonQuery();
                }

                //Sept 15, 15: reached a problem where saving/editing from genReq??
                if (Tag.ToString().Contains("worder") && sender == btnAdd)
                {
                    // Runs only when a new request is added in work-order mode, so editing a
                    // request leaves the work order's request sequence unchanged.
                    cmdW.CommandText = "update_wo_mrEntryNo_on_srcId_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = woSrcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.ExecuteNonQuery();
                }

                if (Tag.ToString().Contains("gen") && sender == btnAdd && chkAuto.Checked)
                { // July 26: When not attached to work order update entryNo...
                    // For a new general request with auto numbering, the saved number is written
                    // back to the "purchaseReqNo" counter inside the same transaction.
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "purchaseReqNo";
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtReqRefNo.Text;
                    cmdW.ExecuteNonQuery();
                }
                mainPgbar.Value = 175;

                string wMessage;
                string wFormName;

                // For example, work order "WO-15" and supplier "S" give "Local Purchases - Request
                // Generated, Work Order#:WO-15, Supplier:S". The form name holds three parts
                // separated by semicolons, and the request number is appended as a fourth part.
                wMessage = "Local Purchases - Request Generated, ";
                wFormName = "";
                if (Tag.ToString().Contains("worder"))
                {
                    wMessage = wMessage + "Work Order#:" + txtEntryNo.Text + ", Supplier:" + cmbSupplier.Text;
                    wFormName = "Purchase Request on Work Order;WoPurchaseRequest;worder";
                }
                else
                {
                    wMessage = wMessage + "Supplier:" + cmbSupplier.Text;
                    wFormName = "Purchase Request for General Purpose [Not Related to Workorder];WoPurchaseRequest;gen";
                }

                cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = wMessage;
                cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = empId;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = wDateId;
                cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Local Purchases - Request Generated";
                // The message is recorded at stage 1 against the saved master srcId.
                cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = wFormName + ";" + txtReqRefNo.Text;
                cmdW.ExecuteNonQuery();

                // After the commit the form is fully reset with a fresh number, ready for the next
                // request.
                transaction.Commit();
                mainPgbar.Visible = false;
                MessageBox.Show("OK..");

                btnPDF.Enabled = true;
                clearControls(true, true, true, true);
            }
            catch (Exception ex)
            {
                // Any failure rolls back every write in this method. Exception text containing
                // "PK" is reported as a duplicate request for the work order; any other error
                // shows its message.
                transaction.Rollback();
                if (ex.ToString().Contains("PK"))
                    MessageBox.Show("Duplicate Purchase Request for W/o " + txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// A right click opens the context menu at the pointer, with the mouse coordinates taken
        /// relative to g1.
        /// </summary>
        private void g1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(g1, new System.Drawing.Point(e.X, e.Y));
            }
        }
    }
}
