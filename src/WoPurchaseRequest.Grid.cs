/*
 * Handles the line-item grid of a purchase-request form, the header search that loads a work
 * order, and the text boxes that edit one grid row at a time. A code typed into column 2 is split
 * into a letter prefix and a numeric part, then looked up through cmdIc (and cmdTx for tax) to
 * fill the rest of that row; duplicates are then removed and rows renumbered. The entry boxes
 * above the grid mirror the clicked row: g1_CellClick copies cells into the boxes, the KeyUp and
 * Leave handlers copy edits back, and Leave recomputes the line amount and the total via
 * findTotals. Column positions come from integer fields such as ich, igh, rth and am, shared by
 * every method here, and alignControls keeps the boxes lined up over those columns. searchActive
 * stays true while btnSearch_Click fills combo boxes so selection handlers skip their lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ExcelLibrary.CompoundDocumentFormat;


namespace Welsaren
{
    public partial class WoPurchaseRequest : Form
    {
        /// <summary>
        /// Takes the code entered in the current row, fills the row from the item lookup when the
        /// code is new for that row, then checks for a duplicate (or removes the row when the code
        /// is empty). The row is captured in cr before anything is removed so that the last step
        /// can record the code that was just processed.
        /// </summary>
        private void fillColumnsFindDuplicateAndDeleteEmptyRows(string cellData)
        {
            int i, nr = 0;
            SqlDataReader DR = null;
            DataGridViewRow cr = g1.CurrentRow;

            // alfabet holds the leading letters and numeric the rest from the first digit on;
            // numeric starts at "0" so a code with no digit is treated as having no numeric part
            // and skips the lookup.
            string alfabet = "";
            string numeric = "0";

            try
            {
                if (cellData != "")
                {
                    char c;
                    // Walks the code until the first digit. For "AB123": 'A' gives alfabet "A",
                    // 'B' gives "AB", '1' is a digit so numeric becomes "123" and the loop stops.
                    // For "12AB" the first character is a digit, so alfabet stays "" and the
                    // lookup below is skipped.
                    for (int ix = 0; ix < cellData.Length; ix++)
                    {
                        c = Convert.ToChar(cellData.Substring(ix, 1));
                        if (Char.IsDigit(c))
                        {
                            numeric = cellData.Substring(ix);
                            break;
                        }
                        alfabet = cellData.Substring(0, ix + 1);
                    }
                }
            }
            catch (Exception sc)
            {
            }

            
            try
            {
                // Runs the lookup only when column 2 differs from the code stored in column ich,
                // which the end of this method sets after each call; re-entering the same code in
                // a row therefore does not overwrite values edited since.
                if (!g1.CurrentRow.Cells[2].Value.ToString().Equals(g1.CurrentRow.Cells[ich].Value.ToString())
                    && !alfabet.Equals("") && !numeric.Equals("0"))
                {
                    
                    try
                    {
                        // Only parameters 0, 1 and 5 are set here; the other parameters of cmdIc
                        // keep whatever values they already hold.
                        cmdIc.Parameters[0].Value = alfabet;
                        cmdIc.Parameters[1].Value = numeric;
                        cmdIc.Parameters[5].Value = dtpDate.Value.ToLongDateString();

                        DR = cmdIc.ExecuteReader();
                        if (DR.Read())
                        {
                            g1.CurrentRow.Cells[1].Value = DR["cyCode"].ToString();
                            g1.CurrentRow.Cells[9].Value = DR["item"].ToString();
                            g1.CurrentRow.Cells[ut].Value = DR["sUnit"].ToString();
                            g1.CurrentRow.Cells[upn].Value = DR["upn"].ToString();
                            // The rate is filled from the lookup only while the rth column is "0";
                            // any other value there leaves the current rate in column 4 untouched.
                            if (g1.CurrentRow.Cells[rth].Value.ToString() == "0")
                            {
                                g1.CurrentRow.Cells[4].Value = string.Format(fmtStr, DR["rate"].ToString());
                                txtRt.Text = DR["rate"].ToString();
                            }
                            if (DR["stock"] != DBNull.Value)
                            {
                                g1.CurrentRow.Cells[sk].Value = DR["stock"].ToString();
                            }
                            g1.CurrentRow.Cells[igh].Value = DR["igId"].ToString();
                            // Keeps only the trailing digits of itemCode, so "AB0123" stores
                            // "0123" and a code not ending in digits stores an empty string.
                            g1.CurrentRow.Cells[16].Value = System.Text.RegularExpressions.Regex.Match(DR["itemCode"].ToString(), @"\d+$").Value;
                            g1.CurrentRow.Cells[ruh].Value = DR["ruRatio"].ToString();
                            g1.CurrentRow.Cells[mch].Value = DR["medical"].ToString();

                            txtIt.Text = DR["item"].ToString();
                            txtCy.Text = DR["cyCode"].ToString();
                            txtUt.Text = DR["pUnit"].ToString();

                                try
                                {
                                    // Batch data is copied only into a row whose batch cell is
                                    // still empty; a batchNo of "NA" still sets the batch id but
                                    // leaves the batch number and expiry cells as they are.
                                    if (g1.CurrentRow.Cells[5].Value.ToString().Equals("") || g1.CurrentRow.Cells[5].Value.ToString().Equals(""))
                                    {
                                        g1.CurrentRow.Cells[bih].Value = DR["batchId"].ToString();
                                        if (!DR["batchNo"].ToString().Equals("NA"))
                                        {
                                            g1.CurrentRow.Cells[5].Value = DR["batchNo"].ToString();
                                            g1.CurrentRow.Cells[6].Value = DR["expiryDate"].ToString();
                                        }
                                    }
                                }
                                catch (Exception vc)
                                {
                                }
                            
                        }
                        // The first reader is closed here before DR is reused for the tax query
                        // below.
                        DR.Close();

                        // The tax lookup needs collectTax on, the xth column at "0" and a positive
                        // group id in column igh; an empty or non-numeric group id throws in
                        // int.Parse and the whole step is silently skipped.
                        if (collectTax && g1.CurrentRow.Cells[xth].Value.ToString() == "0"
                            && int.Parse(g1.CurrentRow.Cells[igh].Value.ToString()) > 0)
                        {
                            cmdTx.Parameters[0].Value = int.Parse(g1.CurrentRow.Cells[igh].Value.ToString());
                            cmdTx.Parameters[1].Value = int.Parse(g1.CurrentRow.Cells[16].Value.ToString());
                            cmdTx.Parameters[2].Value = CModule.systemDate.ToLongDateString();

                            DR = cmdTx.ExecuteReader();
                            if (DR.Read())
                            {
                                g1.CurrentRow.Cells[txh].Value = DR["salesTax"].ToString();
                                g1.CurrentRow.Cells[mrp].Value = DR["mrp"].ToString();
                                MessageBox.Show("rate:" + g1.CurrentRow.Cells[txh].Value.ToString() + " mrp:" + g1.CurrentRow.Cells[mrp].Value.ToString());
                            }
                        }

                    }
                    catch (Exception rw)
                    {
                    }
                    finally
                    {
                        // Closes whichever reader DR last held, on both the success and the
                        // failure path.
                        DR.Close();
                    }
                }
            }
            catch (Exception vb)
            {
            }
            
            try
            {
                // Counts rows whose code equals the entered one, stopping at the first row with an
                // empty code and never visiting the final grid row. When a second match is found
                // the current row is removed and the 1-based position of that second match is
                // shown: rows "A1", "B2", "A1" with "A1" entered report "S#3".
                if (cellData != "")
                {
                    for(i=0;i< g1.RowCount-1;i++)
                    {

                        gdr = g1.Rows[i];

                        if (gdr.Cells[2].Value.ToString() == "")
                        {
                            break;
                        }
                        if (gdr.Cells[2].Value.ToString() == cellData)
                        {
                            nr++;
                        }
                        if (nr > 1)
                        {
                            MessageBox.Show("Duplicate Entry at S#" + (i + 1));
                            g1.Rows.Remove(g1.CurrentRow);
                            break;
                        }
                    }
                }
                else
                {
                    // An empty code removes the current row and then renumbers column 0 as 1, 2, 3
                    // … for rows that still have a code, blanking the number on rows without one.
                    g1.Rows.Remove(g1.CurrentRow);
                    for (i = 0; i < g1.RowCount - 1; i++)
                    {
                        if (g1.Rows[i].Cells[2].Value.ToString().Length > 0)
                        {
                            g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                        }
                        else
                        {
                            g1.Rows[i].Cells[0].Value = "";
                        }
                    }

                }
            }
            catch (Exception cb)
            {
            }
            // Stores the processed code in column ich so the next call with the same code skips
            // the lookup; cr.Index is -1 once the row has been removed from the grid, so removed
            // rows are not touched.
            if (cr != null && cr.Index >= 0 && cr.Cells[2].Value != null)
            {
                cr.Cells[ich].Value = cr.Cells[2].Value.ToString();
            }
        }

        /// <summary>
        /// Adds the amount column am of each row from the top until the first row with an empty
        /// code and shows the sum through fmtStr. An amount that fails float.Parse ends the method
        /// through the catch, so txtTotal keeps its old value.
        /// </summary>
        private void findTotals()
        {
            float tot=0;
            try
            {
                for (int i = 0; i < g1.Rows.Count - 1; i++)
                {
                    DataGridViewRow gdr = g1.Rows[i];
                    if (gdr.Cells[2].Value.ToString().Equals(""))
                    {
                        break;
                    }
                    if (!gdr.Cells[am].Value.ToString().Equals(""))
                    {
                        tot +=float.Parse(gdr.Cells[am].Value.ToString());
                    }
                }
                txtTotal.Text = string.Format(fmtStr, tot);
            }
            catch (Exception vc)
            {
            }
        }
        
        
        /// <summary>
        /// Looks up the work order for the entry number in txtEntryNo, shows its details on four
        /// labels, then loads the job numbers and purchase-request numbers linked to its srcId.
        /// Nothing after the first query runs unless a row was found, because cStr keeps its
        /// starting value "0" otherwise. The progress bar is stepped to 100 and 150 along the way.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;

            SqlDataReader DR=null;
            string dStr="";
            string cStr="0";
            searchActive = true;
            tabPage7.Text = "";
            if(!txtEntryNo.Text.Trim().Equals("") )
            {
                try
                {
                    clearControls(false, true, true, false);

                    cmdR.CommandText = "workOrders_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = ctId;

                    DR = cmdR.ExecuteReader();
                    if (DR.Read())
                    {
                        // Details are read partly by column name and partly by ordinal, with some
                        // ordinals taken from the values of the ut and bih fields.
                        dStr = "Date:" + DR["date"].ToString() + ", Cust#:" + DR[3].ToString() + ", " + DR[4].ToString()
                            + ", Contact:" + DR[ut].ToString() + ", Mob#:" + DR[ut].ToString()
                            + "\n\nWork:" + DR[6].ToString() + " Work Site:" + DR[bih].ToString();
                        cStr = DR["srcId"].ToString();

                        lblDetails2.Text = dStr;
                        lblDetails3.Text = dStr;
                        lblDetails4.Text = dStr;
                        lblDetails5.Text = dStr;
                    }
                    DR.Close();
                }
                catch (Exception cs)
                {
                }
                mainPgbar.Value = 100;
                try
                {
                    if (!cStr.Equals("0"))
                    {
                        cmbJobNo.Items.Clear();
                        cmdR.CommandText = "get_woJobRefNos_on_woSrcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = cStr;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;

                        DR = cmdR.ExecuteReader();
                        while (DR.Read())
                        {
                            cmbJobNo.Items.Add(DR["entryNo"].ToString());
                        }
                        DR.Close();
                        // "-Select One-" is added after the fetched job numbers and selected, so
                        // it appears at the end of the list rather than the top.
                        cmbJobNo.Items.Add("-Select One-");
                        cmbJobNo.Text = "-Select One-";

                        cmbRequestNo.Items.Clear();
                        // The parameters from the job-number query are not cleared, so this query
                        // reuses @pSrcId and @pLocationId and only adds @pInternal, which is "N"
                        // when stc is true and "Y" otherwise.
                        cmdR.CommandText = "get_woPurchaseRequestRefNos_on_woSrcId_locationId_type";
                        cmdR.Parameters.Add("@pInternal", SqlDbType.Char).Value = stc? "N":"Y";

                        DR = cmdR.ExecuteReader();
                        while (DR.Read())
                        {
                            cmbRequestNo.Items.Add(DR["entryNo"].ToString());
                        }
                        DR.Close();
                        mainPgbar.Value = 150;

                        // With no existing request, a new number is proposed as the entry number,
                        // a slash and the value returned by the next-number query, for example
                        // "W12" and 3 give "W12/3". Otherwise the form switches to editing: Add is
                        // disabled, Edit, Remove and New Assignment are enabled and the progress
                        // bar is hidden.
                        if (cmbRequestNo.Items.Count == 0)
                        {
                            cmdR.CommandText = "get_next_wo_mrEntryNo_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = cStr;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;

                            cmbRequestNo.Items.Add(txtEntryNo.Text + "/" + cmdR.ExecuteScalar().ToString());
                        }
                        else
                        {
                            mainPgbar.Visible = false;
                            btnAdd.Enabled = false;
                            btnEdit.Enabled = true;
                            btnRemove.Enabled = true;
                            btnNewAssignment.Enabled = true;
                        }
                        // Selecting index 0 happens while searchActive is still true, so handlers
                        // that test that flag skip their own lookups during the load.
                        cmbRequestNo.SelectedIndex = 0;
                    }
                }
                catch (Exception cs)
                {
                }
            }
            searchActive=false;
        }

        /// <summary>
        /// Recomputes the total whenever the discount box loses focus.
        /// </summary>
        private void txtDiscount_Leave(object sender, EventArgs e)
        {
            findTotals();
        }

        /// <summary>
        /// Rejects every typed character, so this box cannot be edited from the keyboard.
        /// </summary>
        private void txtFee_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits and backspace (character 8) only.
            if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void txtPaid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits and backspace (character 8) only.
            if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void btnExternal_Click(object sender, EventArgs e)
        {
        }

        private void cmbSalesTo_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void chkCreditSales_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Chooses the batch id for a row from the status returned by DbModule2.getBatchStockStatus
        /// for its batch number, item and group. Statuses 0 and 1 give one more than the highest
        /// batchId stored for the item and group; 2 looks up the batch whose number is '0'; 3 looks
        /// up the row's own batch number with single quotes doubled for the SQL text. Any other
        /// status, a lookup that returns an empty string, or an error gives 0, and errors are also
        /// shown in a message box.
        /// </summary>
        private int getBatchId(DataGridViewRow row)
        {
            int k = 0;
            int batchId = 0;
            int itemId = 0;
            string bStr = "";
            string cStr = "";
            try
            {
                itemId = DbModule2.getItemId(row.Cells[2].Value.ToString());
                k = int.Parse(DbModule2.getBatchStockStatus(row.Cells[5].Value.ToString(), 
                    itemId, int.Parse(row.Cells[igh].Value.ToString())).ToString());
                switch (k)
                {
                    case 0:
                        batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "MAX(batchId)", "itemId=" + itemId
                            + " AND igId=" + row.Cells[14].Value).ToString()) + 1;
                        break;
                    case 1:
                        batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "MAX(batchId)", "itemId=" + itemId
                            + " AND igId=" + row.Cells[14].Value).ToString()) + 1;
                        break;
                    case 2:
                        cStr = "itemId=" + itemId + " AND igId=" + row.Cells[14].Value.ToString() + " AND batchNo='0'";
                        if (DbModule.getSingleFieldT("itemsBatchStock","batchId",cStr).ToString()!="")
                        {
                            batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "batchId", cStr).ToString());
                        }
                        break;
                    case 3:
                        bStr = row.Cells[5].Value.ToString().Replace("'", "''");
                        cStr = "itemId=" + itemId + " AND igId=" + row.Cells[14].Value.ToString()
                            + " AND batchNo='" + bStr + "'";
                        if (DbModule.getSingleFieldT("itemsBatchStock", "batchId", cStr).ToString() != "")
                        {
                            batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "batchId", cStr).ToString());
                        }
                        break;
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message.ToString());
            }
            return batchId;
        }

        /// <summary>
        /// Answers 'Y' when itemsBatchStock holds at least one row for the item, group, location 1
        /// and batch number, else 'N'; a null batch number is matched as an empty one and any error
        /// also gives 'N'.
        /// </summary>
        private char existingBatch(int itemId,int igId,string batchNo)
        {
            try
            {
                string cStr="itemId="+itemId+" AND igId="+igId+" AND locationId=1 AND batchNo='"+(batchNo ?? "").Replace("'", "''")+"'";
                int n=0;
                if (DbModule.getSingleFieldT("itemsBatchStock","COUNT(*)", cStr) != "")
                {
                    n = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "COUNT(*)", cStr));
                }
                
                if (n > 0)
                {
                    return 'Y';
                }
            }
            catch (Exception)
            {
                
            }

            return 'N';
        }

        /// <summary>
        /// Lays the entry boxes out left to right after cmdPlus, each starting where the previous
        /// one ends, then sets the grid column widths to the box widths so every box sits over its
        /// column. With Tag "worder" the duration box and column 7 are shown; otherwise they are
        /// hidden and txtIt is widened to 350 and moved into the duration slot.
        /// </summary>
        private void alignControls()
        {

            try
            {

                txtSl.Left = cmdPlus.Left + cmdPlus.Width;
                txtCy.Left = txtSl.Left + txtSl.Width;
                txtIc.Left = txtCy.Left + txtCy.Width;
                txtQy.Left = txtIc.Left + txtIc.Width;
                txtRt.Left = txtQy.Left + txtQy.Width;
                if (Tag.ToString() == "worder")
                {
                    txtDu.Left = txtRt.Left + txtRt.Width;
                    txtIt.Left = txtDu.Left + txtDu.Width;
                }
                else
                {
                    txtDu.Visible = false;
                    lblDu.Visible = false;
                    txtIt.Width = 350;
                    txtIt.Left = txtRt.Left + txtRt.Width;
                }

                // txtCc always starts right after txtRt, the same position txtDu takes in "worder"
                // mode.
                txtCc.Left = txtRt.Left + txtRt.Width;

                txtUt.Left = txtIt.Left + txtIt.Width;
                txtAm.Left = txtUt.Left + txtUt.Width;
                cmdPlus2.Left = txtAm.Left + txtAm.Width;

                lblCc.Left = txtCc.Left;
                lblSl.Left = txtSl.Left;
                lblCy.Left = txtCy.Left;
                lblIc.Left = txtIc.Left;
                lblQy.Left = txtQy.Left;
                lblRt.Left = txtRt.Left;
                lblDu.Left = txtDu.Left;
                lblAm.Left = txtAm.Left;
                lblUt.Left = txtUt.Left;
                lblIt.Left = txtIt.Left;

                g1.Columns[0].Width = txtSl.Width;
                g1.Columns[1].Width = txtCy.Width;
                g1.Columns[2].Width = txtIc.Width;
                g1.Columns[3].Width = txtQy.Width;
                g1.Columns[4].Width = txtRt.Width;
                g1.Columns[8].Width = txtCc.Width;
                
                g1.Columns[5].Width = 0;    //batch no
                g1.Columns[5].Visible = false;    //batch no
                g1.Columns[6].Width = 0;    //expDate no
                g1.Columns[6].Visible = false;

                if (Tag.ToString() == "worder")
                {
                    g1.Columns[7].Width = txtDu.Width;
                }
                else
                {
                    g1.Columns[7].Visible = false;
                }
                g1.Columns[11].Width = txtAm.Width;

                g1.Columns[10].Width = txtUt.Width;
                g1.Columns[13].Width = 70;
                // Frozen keeps the first five columns in view while the rest of the grid scrolls
                // horizontally.
                g1.Columns[0].Frozen = true;
                g1.Columns[1].Frozen = true;
                g1.Columns[2].Frozen = true;
                g1.Columns[3].Frozen = true;
                g1.Columns[4].Frozen = true;
            }
            catch (Exception e)
            {

            }

        }
        

        /// <summary>
        /// Resets the entry boxes to their defaults and then, for any row except the final one,
        /// renumbers column 0 and copies the current row's cells into the boxes. A null cell throws
        /// in ToString and ends the copy there, leaving the remaining boxes at their defaults. The
        /// rate box turns light green when the rth column is "1".
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txtCy.Text="";
            txtIc.Text="";
            txtQy.Text="0.00";
            txtRt.Text="0.00";
            txtDu.Text="";
            txtAm.Text="0.00";
            txtIt.Text="";
            txtCc.Text = "";
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    // g1R records the clicked row so txtQy_KeyPress can advance to the next one.
                    g1R = e.RowIndex;
                    g1.CurrentRow.Cells[0].Value = (e.RowIndex + 1).ToString();
                    if(g1.CurrentRow.Cells[0].Value.ToString()!="")
                    {
                        txtSl.Text=g1.CurrentRow.Cells[0].Value.ToString();
                    }
                    if(g1.CurrentRow.Cells[1].Value.ToString()!="")
                    {
                        txtCy.Text=g1.CurrentRow.Cells[1].Value.ToString();
                    }
                    if(g1.CurrentRow.Cells[2].Value.ToString()!="")
                    {
                        txtIc.Text=g1.CurrentRow.Cells[2].Value.ToString();
                    }
                    if(g1.CurrentRow.Cells[3].Value.ToString()!="")
                    {
                        txtQy.Text=g1.CurrentRow.Cells[3].Value.ToString();
                    }
                    
                    if (g1.CurrentRow.Cells[4].Value.ToString() != "")
                    {
                        txtRt.Text=g1.CurrentRow.Cells[4].Value.ToString();
                    }
                    if(g1.CurrentRow.Cells[7].Value.ToString()!="")
                    {
                        txtDu.Text=g1.CurrentRow.Cells[7].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[am].Value.ToString() != "")
                    {
                        txtAm.Text = g1.CurrentRow.Cells[am].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[9].Value.ToString() != "")
                    {
                        txtIt.Text = g1.CurrentRow.Cells[9].Value.ToString();
                    }
                    if (g1.CurrentRow.Cells[8].Value.ToString() != "")
                    {
                        txtCc.Text = g1.CurrentRow.Cells[8].Value.ToString();
                    }
                    txtRt.BackColor = g1.CurrentRow.Cells[rth].Value.ToString() == "1" ? Color.LightGreen : Color.White;
                    
                }
            }
            catch (Exception v)
            {
            }
            txtIc.Focus();
            try
            {
                // Focus follows the clicked column (3 quantity, 4 rate, 7 duration) only when the
                // row already has a code longer than two characters; otherwise the code box gets
                // focus.
                if (txtIc.Text.Length > 2 && e.ColumnIndex > 2)
                {
                    if (e.ColumnIndex == 3)
                    {
                        txtQy.Focus();
                    }
                    else if (e.ColumnIndex == 4)
                    {
                        txtRt.Focus();
                    }
                    else if (e.ColumnIndex == 7)
                    {
                        txtDu.Focus();
                    }
                }
                else
                {
                    txtIc.Focus();
                }
            }
            catch (Exception) 
            { }
        }

        /// <summary>
        /// Shared by the quantity, rate and duration boxes, which is why sender is tested. Enter
        /// with a nonzero quantity, a nonzero rate and an item name longer than two characters
        /// computes the amount and moves to the next row; other keys are limited to digits,
        /// backspace and a single '.' per box.
        /// </summary>
        private void txtQy_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (float.Parse(txtQy.Text) !=0 && float.Parse(txtRt.Text) != 0 && txtIt.Text.Length > 2)
                    {
                        // A duration that is empty or 0 counts as 1: rate 12.5, quantity 4 and no
                        // duration give 12.5 × 4 × 1 = 50, written through fmtStr.
                        float dur = txtDu.Text.Equals("") ? 1 : float.Parse(txtDu.Text);
                        dur = dur == 0 ? 1 : dur;
                        txtAm.Text = string.Format(fmtStr, (float.Parse(txtRt.Text) * float.Parse(txtQy.Text)*dur));
                        g1.CurrentRow.Cells[11].Value=txtAm.Text;
                        // Advances to the next row and calls g1_CellClick directly so the boxes
                        // show that row; past the last row Rows[g1R] throws and the catch leaves
                        // focus where it was.
                        g1R++;
                        g1.CurrentCell=g1.Rows[g1R].Cells[2];
                        g1_CellClick(sender, new DataGridViewCellEventArgs(2, g1R));
                        txtIc.Focus();
                    }
                    else
                    {
                        // When the amount cannot be computed, Enter in the quantity box moves on
                        // to the rate box; in the rate and duration boxes it does nothing.
                        if (sender == txtQy)
                        {
                            txtRt.Focus();
                        }
                    }
                }
                else if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && Convert.ToString(e.KeyChar)!=".")
                {
                    e.Handled = true;
                }
                else if (sender == txtQy)
                {
                    if (txtQy.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtRt)
                {
                    if (txtRt.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtDu)
                {
                    if (txtDu.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception z)
            {
            }
        }

        /// <summary>
        /// Enter moves to the category box; other keys are limited to digits and backspace.
        /// </summary>
        private void txtSl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            { 
                txtCy.Focus();
                return;
            }
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Enter moves to the code box; other keys are limited to letters and control characters.
        /// </summary>
        private void txtCy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            { 
                txtIc.Focus();
                return;
            }
            if (!Char.IsLetter(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtCy_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by several entry boxes; on each key release the box's text is copied into the
        /// matching cell of the current row. Duration goes into both column 7 and column 17, and
        /// the code is trimmed before it is stored.
        /// </summary>
        private void txtIc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtCy)
                {
                    g1.CurrentRow.Cells[1].Value = txtCy.Text;
                }
                else if (sender == txtIc)
                {
                    g1.CurrentRow.Cells[2].Value = txtIc.Text.Trim();
                }
                else if (sender == txtQy)
                {
                    g1.CurrentRow.Cells[3].Value = txtQy.Text;
                }
                else if (sender == txtRt)
                {
                    g1.CurrentRow.Cells[4].Value = txtRt.Text;
                }
                else if (sender == txtDu)
                {
                    g1.CurrentRow.Cells[7].Value = txtDu.Text;
                    g1.CurrentRow.Cells[17].Value = txtDu.Text;
                }
                else if (sender == txtUt)
                {
                    g1.CurrentRow.Cells[20].Value = txtUt.Text;
                }
            }
            catch (Exception)
            { }
        }



        /// <summary>
        /// Splits Tag on ';', parses the second part as an integer and resets the first matching
        /// slot of CModule.displayorder to 0 before closing. A Tag with no ';' skips the loop; a
        /// second part that is not a number shows the error but the form still closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                string[] dStr = Tag.ToString().Split(';');
                for (int a = 0; a < CModule.displayorder.Length && dStr.Length > 1; a++)
                {
                    if (CModule.displayorder[a] == int.Parse(dStr[1]))
                    {
                        CModule.displayorder[a] = 0;
                        break;
                    }
                }
            }
            catch (Exception s)
            {
                MessageBox.Show(s.Message.ToString());
            }
            this.Close();
        }

        private void lvwPrescription_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the prescription list unchecks chkShowPrn.
            chkShowPrn.Checked = false;
        }

        /// <summary>
        /// Shared by the entry boxes on leaving one: it stores the box's text in the current row
        /// like txtIc_KeyUp, first replacing empty quantity and duration with "0" and formatting
        /// the rate through fmtStr. It then recomputes the amount from all three boxes and
        /// refreshes the total, whichever box was left.
        /// </summary>
        private void txtQy_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtCy)
                {
                    g1.CurrentRow.Cells[1].Value = txtCy.Text;
                }
                else if (sender == txtIc)
                {
                    g1.CurrentRow.Cells[2].Value = txtIc.Text.Trim();
                }
                else if (sender == txtQy)
                {
                    if (txtQy.Text.Equals(""))
                    {
                        txtQy.Text = "0";
                    }
                    g1.CurrentRow.Cells[3].Value = txtQy.Text;
                }
                else if (sender == txtRt)
                {
                    if (txtRt.Text.Equals(""))
                    {
                        txtRt.Text = string.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtRt.Text = string.Format(fmtStr, float.Parse(txtRt.Text));
                    }
                    g1.CurrentRow.Cells[4].Value = txtRt.Text;
                }
                else if (sender == txtDu)
                {
                    if (txtDu.Text.Equals(""))
                    {
                        txtDu.Text = "0";
                    }
                    g1.CurrentRow.Cells[7].Value = txtDu.Text;
                    g1.CurrentRow.Cells[17].Value = txtDu.Text;
                }
                else if (sender == txtUt)
                {
                    g1.CurrentRow.Cells[20].Value = txtUt.Text;
                }

                // Duration 0 counts as 1 here too: quantity 3, rate 7 and duration "0" give an
                // amount of 21 in column 11.
                float dur = txtDu.Text.Equals("") ? 1 : float.Parse(txtDu.Text);
                dur = dur == 0 ? 1 : dur;
                txtAm.Text = string.Format(fmtStr, (float.Parse(txtRt.Text) * float.Parse(txtQy.Text)*dur));
                g1.CurrentRow.Cells[11].Value = txtAm.Text;
                findTotals();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the last name for the selected employee number, clears the label for "-Select
        /// One-", and does nothing while a search is loading the combo boxes.
        /// </summary>
        private void cmbEmpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!searchActive)
            {
                try
                {
                    if (cmbEmpNo.Text.Equals("-Select One-"))
                    {
                        lblEmployee.Text = "";
                    }
                    else
                    {
                        lblEmployee.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo.Text);
                    }
                }
                catch (Exception n)
                {

                }
            }
        }

        private void txtLessPctg_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Accepts digits, backspace and '.'; unlike the shared quantity handler, a second
                // '.' is not rejected.
                if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                {
                    e.Handled = true;
                }
            }
            catch (Exception n)
            {
            }
        }

        private void txtLessPctg_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Recomputes the total on every key release in the percentage box.
                findTotals();
            }
            catch (Exception)
            {
                
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

    }

}
