/*
 * Event handlers for the purchase-request form. They insert a blank grid row, pick a work order
 * from a popup list, delete a request or one of its review stages, show help text, and record the
 * store clearance with its notification. Reads go through cmdR and writes through cmdW, both
 * shared with the rest of the form, and every call clears and refills its parameters first. The
 * entry number in txtEntryNo drives the flow: Enter fills lvwWorkOrder, choosing an item writes
 * the number back, and leaving the list runs the search. Each delete first resolves the entry
 * number to srcId through workOrders_on_entryNo and stops when the result is 0. The clearance
 * handler resolves the request number instead and runs its writes in one transaction, while the
 * shared mainPgbar shows progress out of 200.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Welsaren
{
    public partial class WoPurchaseRequest : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens a blank row at the current row's position by moving each filled row at or below it
        /// down one place. m is the zero-based index taken from the serial in cell 0, so serial 3
        /// gives m = 2. The parse runs before the try, so an empty or non-numeric serial throws out
        /// of the handler instead of being ignored.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            int i = 0, j = 0;
            int m = int.Parse(g1.CurrentRow.Cells[0].Value.ToString()) - 1;
            try
            {
                // Walks upward from RowCount - 2 so that row i + 1 always exists and each row is
                // copied before it is overwritten. Example with RowCount 6 and m = 2: i takes 4, 3
                // and 2, and those rows land in rows 5, 4 and 3.
                for (i = g1.RowCount - 2; i >= m; i--)
                {
                    DataGridViewRow dr = g1.Rows[i];
                    // Rows whose third cell is empty are not copied, and the row below them is
                    // left as it is. A null cell value throws here, and the catch ends the shift
                    // at that point.
                    if (!dr.Cells[2].Value.ToString().Equals(""))
                    {
                        dr.Cells[0].Value = (i + 1).ToString();
                        // Every cell is copied as text, then row i + 1 gets serial i + 2, so the
                        // moved row is numbered for its new position.
                        for (j = 0; j < g1.ColumnCount; j++)
                        {
                            g1.Rows[i + 1].Cells[j].Value = dr.Cells[j].Value.ToString();
                            g1.Rows[i + 1].Cells[0].Value = (i + 2).ToString();
                        }
                    }
                }
                // Blanks every cell of the opened row and gives it back serial m + 1, so the
                // numbering stays unbroken.
                for (j = 0; j < g1.ColumnCount; j++)
                {
                    g1.Rows[m].Cells[j].Value = "";
                    g1.Rows[m].Cells[0].Value = (m + 1).ToString();
                }
                // The entry boxes are reset to match the new empty row: the serial box takes its
                // number, the three numeric boxes show 0.00 and the others go empty.
                txtSl.Text = (m + 1).ToString();
                txtCy.Text = ""; txtIc.Text = ""; txtQy.Text = "0.00"; txtRt.Text = "0.00"; txtDu.Text = ""; txtAm.Text = "0.00"; txtIt.Text = "";
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// On Enter, fills lvwWorkOrder from select_wo_un_disposed_workOrders for the current ctId
        /// and hands focus to the list. Any other key does nothing.
        /// </summary>
        private void txtEntryNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                SqlDataReader dr = null;
                // i starts at -1 and is raised before each Add, so it always indexes the item just
                // added when its sub-items are attached.
                int i = -1;
                if (e.KeyChar == '\r')
                {
                    // The list is cleared first so a second Enter press does not append another
                    // copy of the rows.
                    lvwWorkOrder.Items.Clear();
                    cmdR.CommandText = "select_wo_un_disposed_workOrders";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCtId", SqlDbType.SmallInt).Value = ctId;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        i = i + 1;
                        // Each reader row supplies five columns: column 0 becomes the item text
                        // later copied into txtEntryNo, and columns 1 to 4 become its sub-items.
                        lvwWorkOrder.Items.Add(dr[0].ToString());
                        lvwWorkOrder.Items[i].SubItems.Add(dr[1].ToString());
                        lvwWorkOrder.Items[i].SubItems.Add(dr[2].ToString());
                        lvwWorkOrder.Items[i].SubItems.Add(dr[3].ToString());
                        lvwWorkOrder.Items[i].SubItems.Add(dr[4].ToString());
                    }
                    // The reader must be closed before cmdR runs again, because a connection with
                    // an open reader cannot execute another command.
                    dr.Close();
                    // Showing and focusing the list lets the user pick by mouse or keyboard. The
                    // handlers below copy the choice and run the search when the list loses focus.
                    lvwWorkOrder.Visible = true;
                    lvwWorkOrder.Focus();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Copies the clicked work order into txtEntryNo. With nothing selected, SelectedItems[0]
        /// throws and the catch leaves the text unchanged.
        /// </summary>
        private void lvwWorkOrder_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                this.txtEntryNo.Text = this.lvwWorkOrder.SelectedItems[0].Text;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Any key pressed in the list, not only Enter, takes the selection. Moving focus to
        /// btnSearch raises the list's Leave event, which hides the list and runs the search.
        /// </summary>
        private void lvwWorkOrder_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                this.txtEntryNo.Text = this.lvwWorkOrder.SelectedItems[0].Text;
                btnSearch.Focus();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs whenever the list loses focus, whether by keyboard, by the btnSearch.Focus call
        /// above or by a click elsewhere, so every exit from the list triggers a search.
        /// btnSearch_Click receives the list's own sender and arguments.
        /// </summary>
        private void lvwWorkOrder_Leave(object sender, System.EventArgs e)
        {
            this.lvwWorkOrder.Visible = false;
            btnSearch_Click(sender, e);
        }

        /// <summary>
        /// Clears the PRESS ENTER prompt on the first click so the user can type. The trimmed,
        /// case-sensitive match leaves any other text alone.
        /// </summary>
        private void txtEntryNo_Click(object sender, System.EventArgs e)
        {
            if (this.txtEntryNo.Text.Trim().Equals("PRESS ENTER"))
            {
                this.txtEntryNo.Text = "";
            }
        }

        /// <summary>
        /// Deletes the whole purchase request of the work order in txtEntryNo after two
        /// confirmations. It resolves the entry number to srcId and passes that to
        /// delete_WoPurchaseRequestMasterDetails.
        /// </summary>
        private void btnRemove_Click_1(object sender, System.EventArgs e)
        {
            // The bar runs from 0 to 200 and starts at ich. Maximum is set before Value because
            // ToolStripProgressBar throws when Value lies outside 0 to Maximum.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;
            SqlDataReader dr = null;
            int srcId = 0;
            // An empty entry number ends the handler before any prompt or query.
            if (txtEntryNo.Text.Trim().Equals("")) return;
            if (MessageBox.Show("Delete Purchase Request Details?", this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you Sure?", this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdR.CommandText = "workOrders_on_entryNo";
                        // cmdR is shared with the other handlers and still holds the previous
                        // call's parameters, so they are cleared before the new ones are added.
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdR.Parameters.Add("@pFirmId", System.Data.SqlDbType.SmallInt).Value = ctId;
                        // srcId is read from the first row only. With no row it stays 0, which the
                        // check below treats as an unknown work order.
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            srcId = Int32.Parse(dr["srcId"].ToString());
                        }
                        dr.Close();
                        mainPgbar.Maximum = 200;
                        mainPgbar.Visible = true;
                        mainPgbar.Value = ich;
                        // Returning inside this try also skips the delete, since both try blocks
                        // sit in the same confirmed branch.
                        if (srcId==0) { mainPgbar.Visible = false; MessageBox.Show("InvalId Work Order No", this.txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
                    }
                    catch (Exception) { }
                try
                {
                    // Writes go through cmdW, so the read command and its now-closed reader are
                    // not touched.
                    cmdW.CommandText = "delete_WoPurchaseRequestMasterDetails";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    // Location is fixed at 1 in every delete and insert in this file.
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Visible = false;
                    MessageBox.Show("Work Purchase Request for No" + this.txtEntryNo.Text + " Deleted Permenantly..");
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        private void groupBox7_Enter(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Removes only the checking stage of the request. It does the same lookup and checks as
        /// the full delete, then deletes the checking rows and the stage-1 message.
        /// </summary>
        private void btnRemoveChecking_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;
            SqlDataReader dr = null;
            int srcId = 0;
            if (txtEntryNo.Text.Trim().Equals("")) return;
            if (MessageBox.Show("Delete Purchase Request Checking Details?", this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you Sure?", this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdR.CommandText = "workOrders_on_entryNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdR.Parameters.Add("@pFirmId", System.Data.SqlDbType.SmallInt).Value = ctId;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            srcId = Int32.Parse(dr["srcId"].ToString());
                        }
                        dr.Close();
                        // 100 of 200 marks the halfway point after the lookup, and the bar is
                        // hidden once both deletes finish.
                        mainPgbar.Value = 100;
                        if (srcId == 0) { mainPgbar.Visible = false; MessageBox.Show("InvalId Work Order No", this.txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
                    }
                    catch (Exception) { }
                    try
                    {
                        // Two commands run one after the other on cmdW. The stage rows are keyed
                        // by the looked-up srcId, while the message row uses the form's clickedId
                        // field, sent as a smallint.
                        cmdW.CommandText = "delete_WoPurchaseRequestCheckingSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                        cmdW.ExecuteNonQuery();
                        cmdW.CommandText = "delete_messageMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Work Assignmet - Payment Sanctioned";
                        // The stage number ties each delete to its message row: 1 for checking, 2
                        // for over checking, 3 for approval and 4 for store approval. All four
                        // handlers send the same action text.
                        cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value =1;
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.SmallInt).Value = clickedId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value =1;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Visible = false;
                        MessageBox.Show("Work Purchase Request Checking for No" + this.txtEntryNo.Text + " Deleted Permenantly..");
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Removes the over-checking stage the same way as the checking handler, with stage 2 for
        /// the message row.
        /// </summary>
        private void btnRemoveOverChecking_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;
            SqlDataReader dr = null;
            int srcId = 0;
            if (txtEntryNo.Text.Trim().Equals("")) return;
            if (MessageBox.Show("Delete Purchase Request Over Checking Details?", this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you Sure?", this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdR.CommandText = "workOrders_on_entryNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdR.Parameters.Add("@pFirmId", System.Data.SqlDbType.SmallInt).Value = ctId;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            srcId = Int32.Parse(dr["srcId"].ToString());
                        }
                        dr.Close();
                        mainPgbar.Value = 100;
                        if (srcId == 0) { mainPgbar.Visible = false; MessageBox.Show("InvalId Work Order No", this.txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
                    }
                    catch (Exception) { }
                    try
                    {
                        cmdW.CommandText = "delete_WoPurchaseRequestOverCheckingSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                        cmdW.ExecuteNonQuery();
                        cmdW.CommandText = "delete_messageMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Work Assignmet - Payment Sanctioned";
                        cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 2;
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.SmallInt).Value = clickedId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Visible = false;
                        MessageBox.Show("Work Purchase Request Over Checking for No" + this.txtEntryNo.Text + " Deleted Permenantly..");
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Removes the approval stage the same way, with stage 3 for the message row.
        /// </summary>
        private void btnRemoveApproval_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;
            SqlDataReader dr = null;
            int srcId = 0;
            if (txtEntryNo.Text.Trim().Equals("")) return;
            if (MessageBox.Show("Delete  Purchase Request Approval Details?", this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you Sure?", this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdR.CommandText = "workOrders_on_entryNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdR.Parameters.Add("@pFirmId", System.Data.SqlDbType.SmallInt).Value = ctId;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            srcId = Int32.Parse(dr["srcId"].ToString());
                        }
                        dr.Close();
                        mainPgbar.Value = 100;
                        if (srcId == 0) { mainPgbar.Visible = false; MessageBox.Show("InvalId Work Order No", this.txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
                    }
                    catch (Exception) { }
                    try
                    {
                        cmdW.CommandText = "delete_WoPurchaseRequestApprovalSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                        cmdW.ExecuteNonQuery();
                        cmdW.CommandText = "delete_messageMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Work Assignmet - Payment Sanctioned";
                        cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 3;
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.SmallInt).Value = clickedId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Visible = false;
                        MessageBox.Show("Work Purchase Request Approval for No" + this.txtEntryNo.Text + " Deleted Permenantly..");
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Removes the store approval stage the same way, deleting through
        /// delete_WoPurchaseRequestStoreApprovalSub and using stage 4 for the message row.
        /// </summary>
        private void btnRemovePassed_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;
            SqlDataReader dr = null;
            int srcId = 0;
            if (txtEntryNo.Text.Trim().Equals("")) return;
            if (MessageBox.Show("Delete  Purchase Request Store Approval Details?", this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you Sure?", this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdR.CommandText = "workOrders_on_entryNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdR.Parameters.Add("@pFirmId", System.Data.SqlDbType.SmallInt).Value = ctId;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            srcId = Int32.Parse(dr["srcId"].ToString());
                        }
                        dr.Close();
                        mainPgbar.Value = 100;
                        if (srcId == 0) { mainPgbar.Visible = false; MessageBox.Show("InvalId Work Order No", this.txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
                    }
                    catch (Exception) { }
                    try
                    {
                        cmdW.CommandText = "delete_WoPurchaseRequestStoreApprovalSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                        cmdW.ExecuteNonQuery();
                        cmdW.CommandText = "delete_messageMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Work Assignmet - Payment Sanctioned";
                        cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 4;
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.SmallInt).Value = clickedId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Visible = false;
                        MessageBox.Show("Work Purchase Request Store Approval for No" + this.txtEntryNo.Text + " Deleted Permenantly..");
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Shows the usage notes in one message box. Each numbered note is appended after a blank
        /// line, and the caption is the form title followed by [Help?].
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            string str;
            str = "Help: [1].  Add New Request,  Type Workorder# and Press [Search].  [Now Entries/Items mentioned in Work Estimate appear, for the 1st Request.  You are free to Modify these Items]  Type Code under Item Code, Press Enter Key, Select appropriate Product. Then type Quantity.  [Repeat the same steps for other Products].  Select [Prepared by], associated Job etc etc finally Press [Add]."; 
            str = str +"\n\n[2].  Code? Refer to Inventory Management->Categories->Select STC Products under Group, and Note Down Code against each Category.      Similary, Note Down Codes of Own Products, etc etc.";
            str = str+ "\n\n[3].  Change Request,  Type Workorder# & Press [Search].  Select Request Ref#, make changes, including Product & Quantity etc etc, finally Press [Edit].";
            str = str+ "\n\n[Note: PRESS ENTER List contains, Work Unfinished  Cases]  [see Work Order Status-Work Finished]";
            str = str + "\n\nCaution!  Requests, approved by GM, cannot be modified..";
            MessageBox.Show(str, this.Text + "  [Help?]");
        }

        /// <summary>
        /// Records the store clearance of the current request inside one transaction. When this
        /// button is the sender, it also posts a stage-5 notification message.
        /// </summary>
        private void btnAddStoreClearance_Click(object sender, System.EventArgs e)
        {
            Form opForm2;
                try
                {
                    // Takes the progress bar from item 3 of the main form's statusStrip. If the
                    // form or strip is not found, the catch keeps the mainPgbar already held.
                    opForm2 = Application.OpenForms["MainForm"];
                    StatusStrip sStrip = (StatusStrip)opForm2.Controls["statusStrip"];
                    mainPgbar = (ToolStripProgressBar)sStrip.Items[3];
                }
                catch (Exception) { }
                mainPgbar.Maximum = 200;
                mainPgbar.Visible = true;
                mainPgbar.Value = ich;
            string srcId = "0", employeeId = "0", wNo = "";
            // CModule.dateTimeId returns "0" when the system date is rejected, and nothing is
            // written in that case.
            string lmyDateId = CModule.dateTimeId();
            if (lmyDateId.Equals("0")) { MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
            // Three checks run before any query: a valid date id, an employee other than the
            // placeholder, and one of the two approval options.
            if (cmbEmpNo6.Text.Equals("-Select One-")) { MessageBox.Show("Clearance by [Emp No] is Compulsory..", cmbEmpNo6.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
            if (!optApproved6.Checked && !optRejected6.Checked) { MessageBox.Show("Select " + optApproved6.Text + "/" + optRejected6.Text + "...", cmbEmpNo6.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
            try
            {
                // The request number comes from cmbRequestNo when the form's Tag contains worder,
                // and from txtReqRefNo otherwise. Doubling single quotes keeps a quote inside the
                // SQL string literal, so a number ab'c is sent as entryNo='ab''c'.
                srcId = DbModule.getSingleFieldT("WoPurchaseRequestMaster","srcId","entryNo='"+ ((this.Tag.ToString().Contains("worder")) ? cmbRequestNo.Text : this.txtReqRefNo.Text).Replace("'", "''") +"'");
                employeeId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo6.Text);
            }
            catch (Exception) { }
            // srcId is still "0" when its lookup threw, and the handler stops here before any
            // transaction is opened.
            if (srcId.Equals("0")) { MessageBox.Show("Invalid Work Order No..", this.txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
            // The transaction is attached to cmdW so both writes commit or roll back together. A
            // command on a connection with a pending transaction must carry that transaction or it
            // cannot execute.
            SqlTransaction aTran = DbModule.con.BeginTransaction();
            cmdW.Transaction = aTran;
            try
            {
                cmdW.CommandText = "add_edit_wo_PurchaseRequest_storeApprovalsub";
                cmdW.Parameters.Clear();
                // srcId, employeeId and lmyDateId are strings here. ADO.NET converts them to the
                // declared numeric types when the command runs, and a non-numeric value throws
                // into the catch, which rolls back.
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                // The picker's value is sent as a long date string with no time part, and the time
                // goes separately from txtTime6.
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate6.Value.ToLongDateString(); ;
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime6.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                // Empty remarks are stored as NA.
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks6.Text.Equals("")) ? "NA" : txtRemarks6.Text;
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = (optApproved6.Checked ? "Y" : "N");
                // @pAdd is Y only when this button raised the event. Any other sender sends N and
                // skips the notification below.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = ((sender == btnAddStoreClearance) ? "Y" : "N");
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 100;
                if ((sender == btnAddStoreClearance))
                {
                    // The message names the work order and supplier for work-order requests, and
                    // only the supplier for general ones.
                    wNo = "Local Purchases - Request Generated, ";
                    string formName = "";
                    if (this.Tag.ToString().Contains("worder"))
                    {
                        wNo = wNo + "Work Order#:" + txtEntryNo.Text + ", Supplier:" + cmbSupplier.Text;
                        // formName packs three parts separated by semicolons, and the request
                        // reference is appended as a fourth part before storing.
                        formName = "Purchase Request on Work Order;WoPurchaseRequest;worder";
                    }
                    else
                    {
                        wNo = wNo + "Supplier:" + cmbSupplier.Text;
                        formName = "Purchase Request for General Purpose [Not Related to Workorder];WoPurchaseRequest;gen";
                    }
                    cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = wNo;
                    cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate6.Value.ToLongDateString(); ;
                    cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = employeeId;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                    cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Local Purchases - Request Generated";
                    // Stage 5 with the action text Local Purchases - Request Generated identifies
                    // this message. The delete handlers above use stages 1 to 4 with a different
                    // action text.
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 5;
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = formName + ";" + txtReqRefNo.Text;
                    cmdW.ExecuteNonQuery();
                }
                // Commit comes only after both writes, so a failed message insert also undoes the
                // clearance row.
                aTran.Commit();
                mainPgbar.Visible = false;
                MessageBox.Show("OK..");
            }
            catch (System.Exception x)
            {
                // Rollback undoes whatever ran. An exception text containing PK is reported as a
                // duplicate request for the work order, and anything else shows the raw message.
                aTran.Rollback();
                if (x.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Purchase Request for W/o "+txtEntryNo.Text , "Duplicate Entry..",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(x.Message.ToString());
                }
            }
        }
    }
}
