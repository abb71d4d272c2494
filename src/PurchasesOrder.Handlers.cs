/*
 * Event handlers for a purchase order form that keep a set of entry text boxes and the current row
 * of g1 in step. Key and focus handlers recompute a line amount from rate, quantity and tax, and
 * move focus along the entry order. Button handlers clear the form, delete a stored order, load a
 * purchase request's items or a supplier's reorder list into g1 through stored procedures on cmdR
 * and cmdW, and mail a PDF. The handlers share state: g1R is the row the entry boxes move to,
 * formLoaded gates the selection handlers, and fmtStr sets the number format and the decimal count
 * sent to the database. Most handlers swallow every exception, so a failed parse or lookup
 * silently ends the handler partway.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

using System.Net.Mail;
using System.Net;


namespace Welsaren
{
    public partial class PurchasesOrder : Form
    {
        /// <summary>
        /// Shared by txtQy, txtRt, txtTx, txtIt and txtMrp. Enter in txtQy, txtRt or txtTx
        /// recomputes the line, then moves focus: to txtBh when a medical-store batch is still
        /// blank, back to txtRt while the rate is zero, otherwise to the next row of g1. Any other
        /// key is filtered so each box accepts only digits, backspace and at most one decimal
        /// point.
        /// </summary>
        private void txtQy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Text that float.Parse cannot read, such as an empty box, throws and lands in the
            // empty catch, so the Enter press then does nothing further.
            try
            {
                if (e.KeyChar == '\r')
                {
                    if ((sender == txtQy) || (sender == txtRt) || (sender == txtTx))
                    {
                        // Pre-tax amount: rate times quantity, both parsed from the boxes rather
                        // than from the row's cells.
                        float tempAmount = float.Parse(txtRt.Text) * float.Parse(txtQy.Text);
                        //Auto Tax Calculation
                        string tRate="0";
                        if (chkAutoTax.Checked)
                        {
                            // The percentage comes from the txh cell of the current row, and an
                            // empty cell counts as 0, giving zero tax.
                            tRate = g1.CurrentRow.Cells[txh].Value.ToString().Equals("") ? "0" : g1.CurrentRow.Cells[txh].Value.ToString();
                            // Tax is a percentage of the pre-tax amount. For example, rate 12.50
                            // and quantity 4 give 50, and a txh value of 5 gives 50 * 5 / 100 =
                            // 2.50, formatted through fmtStr.
                            txtTx.Text = string.Format(fmtStr, (tempAmount * float.Parse(tRate) / 100));
                        }
                        // The tax is added whether it was just computed or typed by hand while
                        // auto tax is off. In the example, 50 + 2.50 gives 52.50.
                        tempAmount += float.Parse(txtTx.Text);
                        txtAm.Text = string.Format(fmtStr,tempAmount);
                        // The formatted amount and tax strings are written back to the current
                        // row, so the row's cells match the boxes before findTotals runs.
                        g1.CurrentRow.Cells[am].Value = txtAm.Text;
                        g1.CurrentRow.Cells[tx].Value = txtTx.Text;
                        findTotals(true);
                    }
                    // The checks run in order: a missing batch (only when medicalStore is set and
                    // txtBh is enabled) comes first, then a zero rate, and only then does focus
                    // leave the row.
                    if (medicalStore && txtBh.Text.Equals("") && txtBh.Enabled)
                    {
                        txtBh.Focus();
                    }
                    else
                        if (float.Parse(txtRt.Text) == 0)
                        {
                            txtRt.Focus();
                        }
                        else
                        {
                            // g1R is advanced before the lookup. If it passes the last row,
                            // g1.Rows[g1R] throws and the catch leaves focus where it was, though
                            // g1R stays advanced.
                            g1R++;
                            g1.CurrentCell = g1.Rows[g1R].Cells[ic];
                            // The new cell is treated as if it had been clicked, by calling
                            // g1_CellClick with event arguments for column ic and row g1R.
                            g1_CellClick(sender, new DataGridViewCellEventArgs(ic, g1R));
                            // An empty txtIc after moving sends focus to the code box, and a
                            // filled one to quantity.
                            if (txtIc.Text.Equals(""))
                            {
                                txtIc.Focus();
                            }
                            else
                            {
                                txtQy.Focus();
                            }
                             
                        }
                } else
                    if ((!Char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar)!="."))
                    {
                        // Drops every key except digits, backspace (code 8) and '.'. This filter
                        // applies to all five senders.
                        e.Handled = true;
                    } else
                        if (sender == txtQy)
                        {
                            // Allows only one decimal point: with "12.5" already in the box,
                            // another '.' is discarded. The branches below repeat this rule for
                            // the other boxes.
                            if ((txtQy.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                            {
                                e.Handled = true;
                            }
                        } else
                            if (sender == txtRt)
                            {
                                if ((txtRt.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                                {
                                    e.Handled = true;
                                }
                            } else 
                                if (sender == txtTx)
                                {
                                    if ((txtTx.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                                    {
                                        e.Handled = true;
                                    }
                                } else
                                    if (sender == txtIt)
                                    {
                                        if ((txtIt.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                                        {
                                            e.Handled = true;
                                        }
                                    } else
                                        if (sender == txtMrp)
                                        {
                                            if ((txtMrp.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                                            {
                                                e.Handled = true;
                                            }
                                        }
            }
            catch (Exception) { }
            }

        /// <summary>
        /// Serial box: Enter moves to txtCy, and only digits and backspace are kept.
        /// </summary>
        private void txtSl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtCy.Focus();
            }
            else if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts letters and control characters. Enter moves on to txtIc.
        /// </summary>
        private void txtCy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtIc.Focus();
            }
            else if (!Char.IsLetter(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtCy_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every key release in the entry boxes. It copies the sending box's text into the
        /// matching cell of g1's current row, so the row follows the typing without waiting for
        /// Leave. The ic, bh and cc values are trimmed first.
        /// </summary>
        private void txtIc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtCy)
                {
                    g1.CurrentRow.Cells[cy].Value = txtCy.Text;
                }
                else
                    if (sender == txtIc)
                    {
                        g1.CurrentRow.Cells[ic].Value = txtIc.Text.Trim();
                    }
                    else
                        if (sender == txtQy)
                        {
                            g1.CurrentRow.Cells[qy].Value = txtQy.Text;
                        }
                        else
                            if (sender == txtRt)
                            {
                                g1.CurrentRow.Cells[rt].Value = txtRt.Text;
                            }
                            else
                                if (sender == txtBh)
                                {
                                    g1.CurrentRow.Cells[bh].Value = txtBh.Text.Trim();
                                }
                                else
                                    if (sender == txtEy)
                                    {
                                        g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                                    }
                                    else
                                        if (sender == txtCc)
                                        {
                                            g1.CurrentRow.Cells[cc].Value = txtCc.Text.Trim();
                                        }
                                        else
                                            if (sender == txtTx)
                                            {
                                                g1.CurrentRow.Cells[tx].Value = txtTx.Text;
                                            }
                                            // This check sits after the else-if chain, so it runs
                                            // whatever the sender. Once a batch is present, an
                                            // empty ey cell is filled from txtEy.
                                            if (!txtBh.Text.Trim().Equals("")) if (g1.CurrentRow.Cells[ey].Value.ToString().Equals(""))
                                                {
                                                    g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                                                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Leave-time counterpart of txtIc_KeyUp plus the amount recompute from txtQy_KeyPress.
        /// Tabbing or clicking away therefore stores the value and refreshes the amount and tax,
        /// just as Enter does. txtCc is not handled here.
        /// </summary>
        private void txtQy_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtCy)
                {
                    g1.CurrentRow.Cells[cy].Value = txtCy.Text;
                }
                else
                    if (sender == txtIc)
                    {
                        g1.CurrentRow.Cells[ic].Value = txtIc.Text.Trim();
                    }
                    else
                        if (sender == txtQy)
                        {
                            g1.CurrentRow.Cells[qy].Value = txtQy.Text;
                        }
                        else
                            if (sender == txtTx)
                            {
                                g1.CurrentRow.Cells[tx].Value = txtTx.Text;
                            }
                            else
                                if (sender == txtRt)
                                {
                                    g1.CurrentRow.Cells[rt].Value = txtRt.Text;
                                }
                                else
                                    if (sender == txtBh)
                                    {
                                        g1.CurrentRow.Cells[bh].Value = txtBh.Text.Trim();
                                    }
                                    else
                                        if (sender == txtEy)
                                        {
                                            g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                                        }
                                        if (!txtBh.Text.Trim().Equals("")) if (g1.CurrentRow.Cells[ey].Value.ToString().Equals(""))
                                            {
                                                g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                                            }
                // The recompute runs after the cell copy above. With auto tax on, the tx cell the
                // chain copied from txtTx is overwritten by the newly computed tax.
                if ((sender == txtQy) || (sender == txtRt) || (sender == txtTx))
                {
                    // An empty txtRt or txtQy, which txtQy_Enter can leave behind, makes this
                    // parse throw, and the recompute is then skipped.
                    float tempAmount = float.Parse(txtRt.Text) * float.Parse(txtQy.Text);
                    //Auto Tax Calculation
                    string tRate = "0";
                    if (chkAutoTax.Checked)
                    {
                        tRate = g1.CurrentRow.Cells[txh].Value.ToString().Equals("") ? "0" : g1.CurrentRow.Cells[txh].Value.ToString();
                        txtTx.Text = string.Format(fmtStr, (tempAmount * float.Parse(tRate) / 100));
                    }
                    tempAmount += float.Parse(txtTx.Text);
                    txtAm.Text = string.Format(fmtStr,tempAmount);
                    g1.CurrentRow.Cells[am].Value = txtAm.Text;
                    g1.CurrentRow.Cells[tx].Value = txtTx.Text;
                    findTotals(true);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Discards every typed key, so txtAm changes only through code.
        /// </summary>
        private void txtAm_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Removes g1's current row and resets the entry boxes. If Remove throws, the catch skips
        /// all the resets and renumbering below.
        /// </summary>
        private void cmdPlus_Click(object sender, EventArgs e)
        {
            try
            {
                txtIc.Text = "";
                g1.Rows.Remove(g1.CurrentRow);
                txtCy.Text = "";
                txtQy.Text = "0";
                txtRt.Text = "0.00";
                txtBh.Text = "";
                txtAm.Text = "0.00";
                txtIt.Text = "";
                txtTx.Text = "0.00";
                txtMfg.Text = "";
                txtEy.Text = "00/00";
                txtRt.Text = "0.00";
                txtMrp.Text = "0.00";
                txtCc.Text = "";
                txtUt.Text = "";
                // Both loops stop before the last row. The first numbers every row from 1, and the
                // second blanks the number on rows with no ic value. Rows coded A, "", B end as
                // "1", "", "3".
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    g1.Rows[i].Cells[sl].Value = (i + 1).ToString();
                }
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    if (g1.Rows[i].Cells[ic].Value.ToString().Equals(""))
                    {
                        g1.Rows[i].Cells[sl].Value = "";
                    }
                }
            }
            catch (Exception) { }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Starts a fresh entry: the form is reset and btnAdd becomes the only enabled action
            // button.
            clearControls(true, true);
        }

        /// <summary>
        /// Resets the header fields and every row of g1 to their empty state, then selects the ic
        /// cell of the first row. The customer goes back to "CASH" with Tag "1", changes becomes
        /// false, and btnOrderNo.Tag becomes "0".
        /// </summary>
        private void clearControls(bool newDnNo, bool disableButtons)
        {
            try
            {
                txtCy.Text = "";
                txtIc.Text = "";
                txtQy.Text = "0.00";
                txtRt.Text = "0.00";
                txtBh.Text = "";
                txtCustNo.Text = "";
                txtMrp.Text = "0.00";
                lblOrderDetails.Text = "";
                lblRequestDetails.Text = "";
                lblWorkOrder1.Text = "";
                txtRemarks.Text = "";
                // chkAutoTax.Tag holds the default: "1" starts checked, and any other value
                // unchecks the box.
                chkAutoTax.Checked = (chkAutoTax.Tag.ToString().Equals("1"))?true:false;
                lblGrandTotal.Text = string.Format(fmtStr,0);
                changes = false;
                lblEmail.Text = "";
                btnOrderNo.Tag = "0";
                cmbCustomer.Text = "CASH";
                cmbCustomer.Tag = "1";
                txtGrnNo.Text = "";
                txtOrderNo.Text = "";

                // When disableButtons is false, the action buttons keep whatever state they had.
                if (disableButtons)
                {
                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                    btnPdfOrder.Enabled = false;
                    btnEmail.Enabled = false;
                    btnPdfGrn.Enabled = false;
                }

                // Each row except the last gets two passes: every cell is set to "", then the
                // cells from column igh onward are set to "0". The columns from igh up must
                // therefore sit after all text columns.
                for (int r = 0; r < g1.RowCount - 1; r++)
                {
                    DataGridViewRow dr = g1.Rows[r];
                    for (int i = 0; i < g1.ColumnCount; i++)
                    {
                        dr.Cells[i].Value = "";
                    }
                    for (int i = igh; i < g1.ColumnCount; i++)
                    {
                        dr.Cells[i].Value = "0";
                    }
                }
                // g1R is reset together with the current cell, so the next Enter in txtQy_KeyPress
                // moves to row 1.
                g1R = 0;
                g1.CurrentCell = g1.Rows[g1R].Cells[ic];
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Deletes the stored order after two confirmations, and only when txtOrderNo is not blank.
        /// A read through cmdR finds the master id, then a delete through cmdW runs in a
        /// transaction.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int masterId = 0;
            SqlDataReader dr=null;
            
            if (!txtOrderNo.Text.Trim().Equals("") && MessageBox.Show("Delete Purchase Details?", txtOrderNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", txtOrderNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdR.CommandText = "select_pOrderMasterDetails_on_entryNo";
                        cmdR.Parameters.Clear();
                        // The form's Tag picks the key. If it contains "grn", the GRN number is
                        // sent with @pGrn "Y", otherwise the order number with "N".
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = (Tag.ToString().Contains("grn") ? txtGrnNo.Text.Trim() : txtOrderNo.Text.Trim());
                        cmdR.Parameters.Add("@pGrn", SqlDbType.Char).Value = (Tag.ToString().Contains("grn") ? "Y" : "N");
                        dr = cmdR.ExecuteReader();
                        // Only the first result row is used. With no row, masterId stays 0 and
                        // nothing is deleted.
                        if (dr.Read())
                        {
                            masterId = int.Parse(dr["srcId"].ToString());
                        }
                    }
                    catch (Exception) { }
                    finally
                    {
                        // The reader is closed in finally, so it closes even when the read or the
                        // int.Parse of srcId fails.
                        if (dr != null) dr.Close();
                    }
                    mainPgbar.Value = 100;

                    if (masterId > 0)
                    {
                        // The transaction is begun on DbModule.con and attached to cmdW. A
                        // SqlCommand whose Transaction belongs to another connection fails when
                        // executed.
                        SqlTransaction trans = DbModule.con.BeginTransaction();
                        cmdW.Transaction = trans;
                        try
                        {
                            cmdW.CommandText = "delete_pOrderDetails_on_delete";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = masterId;
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 90;
                            trans.Commit();
                            MessageBox.Show("Purchase Order:" + txtOrderNo.Text + " Deleted");
                            clearControls(false, true);
                        }
                        catch (Exception ex)
                        {
                            // On any failure the delete is rolled back and the form keeps its
                            // data, so the user can retry.
                            trans.Rollback();
                            MessageBox.Show(ex.Message);
                        }
                       mainPgbar.Visible = false;
                    }
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the unit maintenance dialog modally. Any error is ignored.
                UnitManagement ui = new UnitManagement();
                ui.ShowDialog();
            }
            catch (Exception) { }
        }

        private void btnNewItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the item maintenance dialog modally. Any error is ignored.
                ItemsManagementLocation im = new ItemsManagementLocation();
                im.ShowDialog();
            }
            catch (Exception) { }
        }

        private void txtPaid_Leave(object sender, EventArgs e)
        {
        }

        private void txtAstRs_Leave(object sender, EventArgs e)
        {
        }

        private void txtTaxRs_Leave(object sender, EventArgs e)
        {
           
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
           
        }

//Contect Menu Function
        private void g1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click opens contextMenuStrip1, placed at the mouse point relative to
            // g1.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(this.g1, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Works from the sl number of the current row. Each non-blank row from the second-last
        /// down to that position is copied into the row below it, and the row at that position is
        /// then blanked. The net effect is an empty row opened at the current position, with the
        /// rows below renumbered.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
           int tmpRow=0;
           int tmpColumn=0;
           
           // The zero-based target row comes from the sl text, so an sl of "2" gives row 1. This
           // parse runs before the try.
           int	toBeDeleted = int.Parse(g1.CurrentRow.Cells[sl].Value.ToString())-1;	//row to be deleted
           
           try
           {
               tmpRow = g1.RowCount - 2;	//maximum row to be shifted
               //shifting up
               for(int i=tmpRow;i>=toBeDeleted;i--)
               {
                   tmpRow = i;
                   DataGridViewRow dr = g1.Rows[tmpRow];
                   //non balnk row
                   if(!dr.Cells[ic].Value.ToString().Equals(""))
                   {
                       dr.Cells[sl].Value = (tmpRow+1).ToString();
                    tmpColumn=0;
                   for(;tmpColumn<g1.ColumnCount;tmpColumn++)
                   {
                       // Each cell is copied as a string, and the lower row's sl is set to its own
                       // position.
                       g1.Rows[tmpRow+1].Cells[tmpColumn].Value = dr.Cells[tmpColumn].Value.ToString();
                       g1.Rows[tmpRow+1].Cells[sl].Value = (tmpRow+2).ToString();
                   }
            }}
                   tmpColumn = 0;
                   for (; tmpColumn < g1.ColumnCount; tmpColumn++)
                   {
                       // The sl cell is rewritten inside the loop after being blanked, so the
                       // cleared row keeps its number.
                       g1.Rows[toBeDeleted].Cells[tmpColumn].Value = "";                                            g1.Rows[toBeDeleted].Cells[sl].Value = (toBeDeleted+1).ToString();
                   }
               // The entry boxes are reset to match the cleared row.
               txtSl.Text = (toBeDeleted+1).ToString();
               txtCy.Text = "";
               txtIc.Text = "";
               txtQy.Text = "0.00";
               txtRt.Text = "0.00";
               txtBh.Text = "";
               txtUt.Text = "";
               txtAm.Text = "0.00";
               txtIt.Text = "";
           }
            catch (Exception) { }
            }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Editing reuses the add handler.
            btnAdd_Click(sender, e);
        }

        private void cmbEmpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until formLoaded is set. Outside "-Select One-", lblEmployee shows the name
            // found for the employee number, and otherwise it stays blank.
            if (formLoaded)
            {
                try
                {
                    lblEmployee.Text = "";
                    if (!cmbEmpNo.Text.Equals("-Select One-"))
                    {
                        lblEmployee.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo.Text);
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Loads a purchase request into the form by its entry number. The master row supplies the
        /// delivery date, status, order count and work order, and its srcId then drives a second
        /// query that fills g1 with the request's items.
        /// </summary>
        private void btnApprovalNoSearch_Click(object sender, EventArgs e)
        {
            string poEntries = "";
            string srcId = "0";
            SqlDataReader dr = null;
            try
            {
                // The form is cleared first, so nothing from a previous order survives a failed
                // lookup.
                clearControls(false, true);
                lblRequestDetails.ForeColor = Color.Red;
                cmdR.CommandText = "select_WoPurchaseRequestMaster_on_entryNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtApprovalNo.Text.Trim();
                dr = cmdR.ExecuteReader();
                DataGridViewRow dr1;
                if (dr.Read())
                {
                    // A null poEntries leaves both the label suffix and pOrderEntries unchanged.
                    if (dr["poEntries"] != DBNull.Value) {
                        poEntries = " [Purchase Orders:" + dr["poEntries"].ToString()+"]";
                        pOrderEntries = int.Parse(dr["poEntries"].ToString());
                    }
                    // If no master row is found, srcId stays "0" and the item query still runs
                    // with that id.
                    srcId = dr["srcId"].ToString();
                    dtpDeliveryDate.Text = dr["deliverydate"].ToString();
                    lblRequestDetails.Text = "Request Status:"+dr["fstatus"].ToString()+" on "+dr["statusDate"].ToString()+poEntries;
                    if (dr["WorkOrder"] != DBNull.Value)
                    {
                        lblWorkOrder1.Text = dr["WorkOrder"].ToString();
                    }
                    // Adding and the order PDF are enabled only when the request exists.
                    btnAdd.Enabled = true;
                    btnPdfOrder.Enabled = true;
                }
                dr.Close();
                lblOrderDetails.Text = "";

                //Blanking all rows
                int igid=0, igid1 = 0;
                float sTotal = 0.0f;
                igid=0;
                // Blanks the rows the same way clearControls does, before the items are loaded.
                for(;igid<g1.RowCount-1;igid++)
                {
                    dr1 = g1.Rows[igid];
                    igid1 = 0;
                    for (; igid1 < g1.ColumnCount; igid1++)
                    {
                        dr1.Cells[igid1].Value = "";
                    }
                    igid1 = igh;
                    for (; igid1 < g1.ColumnCount; igid1++)
                    {
                        dr1.Cells[igid1].Value = "0";
                    }
                }

                cmdR.CommandText = "select_woPurchaseRequestSub_on_srcId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                // Items are read for location 1, whatever the login location.
                cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                // The decimal count follows the display format: "{0:0.00}" sends 2, and any other
                // format sends 3.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                dr = cmdR.ExecuteReader();
                igid = -1;
                // Result rows fill grid rows from 0. More items than grid rows ends the loop with
                // an out-of-range error; the catch closes the reader, leaving the rows already filled.
                while (dr.Read())
                {
                    igid++;
                    dr1 = g1.Rows[igid];
                    dr1.Cells[sl].Value = (igid + 1).ToString();
                    dr1.Cells[cy].Value = dr["Code"].ToString();
                    dr1.Cells[ic].Value = dr["ItemCode"].ToString();
                    dr1.Cells[ich].Value = dr1.Cells[ic].Value.ToString();
                    dr1.Cells[qy].Value = dr["Quantity"].ToString();
                    dr1.Cells[rt].Value = dr["Rate"].ToString();
                    // A BatchNo of "NA" leaves bh and ey at the blank values set above.
                    if (!dr["BatchNo"].ToString().Equals("NA"))
                    {
                        dr1.Cells[bh].Value = dr["BatchNo"].ToString();
                        dr1.Cells[ey].Value = dr["Expiry"].ToString();
                    }
                    dr1.Cells[it].Value = dr["Item"].ToString();
                    dr1.Cells[am].Value = dr["Amount"].ToString();
                    dr1.Cells[ut].Value = dr["Unit"].ToString();
                    dr1.Cells[skh].Value = dr["Stock"].ToString();
                    dr1.Cells[igh].Value = dr["igId"].ToString();
                    dr1.Cells[bih].Value = dr["batchId"].ToString();
                    dr1.Cells[pih].Value = dr["prodId"].ToString();
                    dr1.Cells[cc].Value = dr["partNo"].ToString();
                    dr1.Cells[cch].Value = dr["partNo"].ToString();
                    sTotal += float.Parse(dr1.Cells[qy].Value.ToString()) * float.Parse(dr1.Cells[rt].Value.ToString());
                }
                dr.Close();
            }
            catch (Exception) { if (dr != null) dr.Close(); }
        }

        private void lblSupplier_Click(object sender, EventArgs e)
        {

        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtExpenses_Enter(object sender, EventArgs e)
        {
        
        }

        private void txtExpenses_KeyPress(object sender, KeyPressEventArgs e)
        {
         
        }


        private void txtExpenses_Leave(object sender, EventArgs e)
        {
           
        }

        private void btnPdfGalsavel_Click(object sender, EventArgs e)
        {

        }

        private void chkDelivery_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtApprovalNo_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by txtLines1 and txtLines2. A zero value is cleared on entry so typing replaces
        /// it, and the box's Tag text is shown in lblJobDetails. An empty box makes the parse
        /// throw, so the label is not updated.
        /// </summary>
        private void txtLines1_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtLines1) {
                    if (float.Parse(txtLines1.Text) == 0)
                    {
                        txtLines1.Text = "";
                    }
                    lblJobDetails.Text = txtLines1.Tag.ToString();
                } else 
                    if (sender == txtLines2) {
                        if (float.Parse(txtLines2.Text) == 0)
                        {
                            txtLines2.Text = "";
                        }
                        lblJobDetails.Text = txtLines2.Tag.ToString();
                    }
                }
            catch (Exception) { }
        }

        private void txtLines1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace are accepted, so these boxes take whole numbers.
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
        }

        private void txtLines1_Leave(object sender, EventArgs e)
        {
            // Pairs with txtLines1_Enter: a box left empty gets "0" back, and the hint label is
            // cleared.
            if (sender == txtLines1) {if(txtLines1.Text.Equals("")) txtLines1.Text = "0";} else 
                if(sender == txtLines2)if(txtLines2.Text.Equals("")) txtLines2.Text = "0";
            lblJobDetails.Text = "";
        }

        /// <summary>
        /// Clears a zero value in the numeric entry boxes on focus so typing does not append to
        /// "0.00". Nothing restores the zero, and an empty box then fails the parses in the
        /// recompute handlers.
        /// </summary>
        private void txtQy_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtQy)
                {
                    if (float.Parse(txtQy.Text) == 0) {
                        txtQy.Text = "";
                    }
                } else
                    if (sender == txtRt)
                    {
                        if (float.Parse(txtRt.Text) == 0) {
                            txtRt.Text = "";
                        }
                    } else
                        if (sender == txtTx)
                        {
                            if (float.Parse(txtTx.Text) == 0) {
                                txtTx.Text = "";
                            }
                        } else
                            if (sender == txtIt)
                            {
                                if (float.Parse(txtIt.Text) == 0) {
                                    txtIt.Text = "";
                                }
                            } else
                                if (sender == txtMrp) {
                                    if (float.Parse(txtMrp.Text) == 0) {
                                        txtMrp.Text = "";
                                    }
                                }
                                    
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens the terms editor, then reloads the terms list. Sender btnMasters edits delivery
        /// terms, and any other sender edits payment terms.
        /// </summary>
        private void btnMasters_Click(object sender, EventArgs e)
        {
            SqlDataReader dr=null;
            string tName = "";
            string name = "";
            try
            {
                Miscellaneous cp = new Miscellaneous();
                if (sender == btnMasters)
                {
                    cp.Tag = "porderDeliverTerm";
                }
                else
                {
                    cp.Tag = "porderPaymentTerm";
                }

                cp.ShowDialog();
            }
            catch (Exception) { }

            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                // Rows are fetched for the logged-in user only.
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;

                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // The table name is lower-cased before comparing, so any casing from the
                    // database matches.
                    tName = dr["tableName"].ToString().ToLower();
                    name = dr["fdata"].ToString();

                    if (tName.Equals("porderdeliverterm"))
                    {
                        // Items are appended without clearing the lists first, so each click adds
                        // the returned rows again.
                        chkDelivery.Items.Add(name);
                    } else
                        if (tName.Equals("porderpaymentterm"))
                    {
                        chkPayment.Items.Add(name);
                    }
                }
                dr.Close();

            }
            catch (Exception) { }
        }
        
        /// <summary>
        /// Also used for a sender other than cmbCustomer, which looks the supplier up by txtCustNo
        /// instead of by name. It runs only after load and only when a real entry is selected. Rows
        /// and currency are reset, then the supplier row sets account, number, e-mail and currency.
        /// When chkShowProdUnderSupplier is checked, g1 is filled with that supplier's reorder
        /// items.
        /// </summary>
        private void cmbCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr=null;
            DataGridViewRow dr1 = null;
            string accId = "0";

           if (formLoaded && !cmbCustomer.Text.Equals("-Select One-"))
            {
                try
                {
                    txtCy.Text = "";
                    txtIc.Text = "";
                    txtQy.Text = "0.00";
                    txtRt.Text = "0.00";
                    txtBh.Text = "";
                    txtMrp.Text = "0.00";
                    txtIt.Text = "";

                    int col = 0;
                    int rowNo = 0;

                    cmdR.Parameters.Clear();
                    //Blanking all rows
                    lblCurrency.Tag = "0;1";
                    lblCurrency.Text = "Currency "+DbModule.gCurrency;

                    rowNo = 0;
                    for(;rowNo<g1.RowCount-1;rowNo++)
                    {
                        dr1 = g1.Rows[rowNo];
                        col = 0;
                        for (; col < g1.ColumnCount; col++)
                        {
                            dr1.Cells[col].Value = "";
                        }
                        col = igh;
                        for (; col < g1.ColumnCount; col++)
                        {
                            dr1.Cells[col].Value = "0";
                        }
                    }
                    g1R = 0;
                    g1.CurrentCell = g1.Rows[g1R].Cells[ic];

                    if (sender == cmbCustomer)
                    {
                        cmdR.CommandText = "select_customer_details_on_customer";
                        cmdR.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = cmbCustomer.Text;
                    }
                    else
                        if (txtCustNo.Text.Trim().Length > 1)
                        {
                            cmdR.CommandText = "select_customer_details_on_custNo";
                            cmdR.Parameters.Add("@pCustNo", SqlDbType.VarChar).Value = txtCustNo.Text.Trim();
                        }
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        accId = dr["accId"].ToString();
                        cmbCustomer.Tag = accId;
                        txtCustNo.Text = dr["custNo"].ToString();
                        lblEmail.Text = dr["emailId"].ToString();
                        // formLoaded is cleared around the Text assignment. If that assignment
                        // raises this event again, the nested call exits at the formLoaded check
                        // instead of reloading.
                        formLoaded = false;
                        cmbCustomer.Text = (sender == cmbCustomer) ? cmbCustomer.Text : dr["customer"].ToString();
                        formLoaded = true;
                        // A currencyId other than "0" also sets the inter-state index from the row
                        // and turns auto tax off.
                        if (!dr["currencyId"].ToString().Equals("0"))
                        {
                            lblCurrency.Tag = dr["currencyId"].ToString() + ";" + dr["exgrate"].ToString();
                            cmbInterState.SelectedIndex = int.Parse(dr["interState"].ToString());
                            lblCurrency.Text = dr["abvr"].ToString() + ": " + dr["exgrate"].ToString();
                            chkAutoTax.Checked=false;
                        }
                        // A csb value of "C" rejects the account, closing the reader and stopping
                        // before any items load.
                        if (dr["csb"].ToString().Equals("C"))
                        {
                            dr.Close();
                            MessageBox.Show("Invalid Supplier Details..", "[Error!!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                    dr.Close();           
                
                    // Reorder items are loaded only when the checkbox is set and an account was
                    // found.
                    if (chkShowProdUnderSupplier.Checked) if (!accId.Equals("0"))
                    {
                        cmdR.CommandText = "select_reOrder_itemsList_on_supplier";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                        // The supplier is passed by its display name, not by accId.
                        cmdR.Parameters.Add("@pSupplier", SqlDbType.VarChar,50).Value = cmbCustomer.Text;
                        dr = cmdR.ExecuteReader();
                        // Rows fill from row 0. More items than rows throws, and the catch closes
                        // the reader, leaving the rows already filled.
                        rowNo = -1;
                        while (dr.Read())
                        {
                            rowNo++;
                            dr1 = g1.Rows[rowNo];
                            dr1.Cells[sl].Value = (rowNo+1).ToString();
                            dr1.Cells[cy].Value = dr["ComCode"].ToString();
                            dr1.Cells[ic].Value = dr["ProdCode"].ToString();
                            dr1.Cells[ich].Value = dr1.Cells[ic].Value.ToString();
                            dr1.Cells[mf].Value = dr["makerCode"].ToString();
                            dr1.Cells[rt].Value = dr["Rate"].ToString();
                            dr1.Cells[tx].Value = dr["taxRate"].ToString();
                            dr1.Cells[mp].Value = dr["mrp"].ToString();
                            dr1.Cells[cc].Value = dr["partNo"].ToString();
                            dr1.Cells[it].Value = dr["Product"].ToString();
                            dr1.Cells[ut].Value = dr["unit"].ToString();
                            dr1.Cells[skh].Value = dr["stock"].ToString();
                            dr1.Cells[ro].Value = dr["reorder"].ToString();
                            dr1.Cells[igh].Value = dr["igId"].ToString();
                            dr1.Cells[pih].Value = dr["prodId"].ToString();
                            dr1.Cells[ruh].Value = dr["ruRatio"].ToString();
                            dr1.Cells[mfh].Value = dr["makerId"].ToString();
                            dr1.Cells[cch].Value = dr["partNo"].ToString();
                        }
                        dr.Close();
                        toolTip1.SetToolTip(cmbCustomer, cmbCustomer.Text);
                    }
                    // An accId still "0" means no supplier row was read.
                    if (accId.Equals("0"))
                    {
                        MessageBox.Show("Type a Valid Supplier No & Try Again..","Invalid Supplier No "+txtCustNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
                catch (Exception) { if (dr != null) dr.Close(); }
            }
        }

        private void txtApprovalNo_MouseHover(object sender, EventArgs e)
        {
            // Hovering shows an explanatory hint in lblApproval1, which txtApprovalNo_MouseLeave
            // hides again.
            lblApproval1.Text = "Refers to Purchase Request#, which was Approved by GM/CEO - [Caution!]  Only GM/CEO Approved Requests could be Made Purchase Order..";
            lblApproval1.Visible = true;
        }

        private void txtApprovalNo_MouseLeave(object sender, EventArgs e)
        {
            lblApproval1.Visible = false;
        }

        private void txtApprovalNo_Leave(object sender, EventArgs e)
        {
            try {
                // The search reruns only when the number changed since the last leave and the
                // previous value was not empty. Typing "PR5" into an empty box does not search,
                // but changing it to "PR6" does.
                if (!oldApprovalNo.Equals(txtApprovalNo.Text) && !oldApprovalNo.Equals(""))
                {
                    btnApprovalNoSearch_Click(sender, e);
                }
                // oldApprovalNo is updated on every leave, so the next comparison is against the
                // value just left.
                oldApprovalNo = txtApprovalNo.Text;
            }
            catch (Exception) { }
        }

        private void txtIt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Discards every typed key, so txtIt changes only through code.
            e.Handled = true;
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            string codePrefix = "";
            string icCode = "";
            try
            {
                // The prefix comes from the ic cell of g1's current row. An empty code leaves the
                // prefix "", so the search opens unfiltered.
                icCode = g1.CurrentRow.Cells[ic].Value.ToString();
                if (icCode != "")
                {
                    // Builds codePrefix from the leading non-digit characters of the item code and passes
                    // it to the item search. For example, "AB12" gives "AB", a code with no digits
                    // gives the whole code, and a code that starts with a digit gives "".
                    for (int z = 0; z < icCode.Length; z++)
                    {
                        char c = Convert.ToChar(icCode.Substring(z, 1));
                        if (Char.IsDigit(c))
                        {
                            icCode.Substring(z);
                            break;
                        }
                        else
                        {
                            codePrefix = icCode.Substring(0, z + 1);
                        }
                    }
                }

                ItemsSearch sandp = new ItemsSearch();
                // The search form receives its mode and the prefix in its Tag, separated by ';',
                // for example "tranPage;AB".
                sandp.Tag = "tranPage;" + codePrefix;
                sandp.ShowDialog();
            }
            catch (Exception) { }
    }

        /// <summary>
        /// Mails PurchaseOrder.pdf from the printing folder to the address in lblEmail and reports
        /// progress on the parent MainForm's bar. The cast needs the form's ParentForm to be a
        /// MainForm.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            string printMedia = ConfigurationManager.AppSettings["printingMedia"];

            ((MainForm)this.ParentForm).pgBar.Maximum = 100;
            ((MainForm)this.ParentForm).pgBar.Visible = true;
            ((MainForm)this.ParentForm).pgBar.Value = 25;

            try {
                MailMessage mail = new MailMessage();
                    // "NA" in lblEmail means no address, and the mail stops there. An empty or
                    // malformed address makes MailAddress throw instead, which the catch reports.
                    if (lblEmail.Text.Equals("NA"))
                    {
                        MessageBox.Show("No Valid Address Selected..");
                        ((MainForm)this.ParentForm).pgBar.Visible = false;
                        return;
                    }
                    mail.To.Add(new MailAddress(lblEmail.Text, "Contact"));
                    mail.From = new MailAddress("purchasing@company.example", "Administrator - Purchase Order");
                    mail.Subject = "Administrator - Documents Purchase Order";
                    mail.Body = "Kindly see the attached file";
                    // The file name is appended directly to the printingMedia setting, so that
                    // setting must end with a path separator. The Attachment constructor throws if
                    // the file is missing.
                    string printFile = printMedia + "PurchaseOrder.pdf";
                    Attachment a = new Attachment(printFile);
                    mail.Attachments.Add(a);

                    ((MainForm)this.ParentForm).pgBar.Value = 50;

                    SmtpClient client = new SmtpClient();
                    // The mail server and port are the e-mail settings that the program's other
                    // mail (DbModule.sendMail2) reads; with EnableSsl, SmtpClient upgrades the
                    // connection through STARTTLS.
                    client.Host = DbModule.getSingleFieldT("companyTableSms", "entryValue", "fentry='emailServer'");
                    // The port setting must parse as an integer, otherwise the catch reports the
                    // error.
                    client.Port = int.Parse(DbModule.getSingleFieldT("companyTableSms", "entryValue", "fentry='emailPort'"));
                    client.UseDefaultCredentials = false;
                    client.EnableSsl = true;
                    client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    NetworkCredential credentials = new NetworkCredential("SMTP_USER", "SMTP_PASSWORD");
                    client.Credentials = credentials;

                    // Send is synchronous and blocks the form until the server answers or fails.
                    client.Send(mail);
                    
                    ((MainForm)this.ParentForm).pgBar.Value = 90;
                    ((MainForm)this.ParentForm).pgBar.Visible = false;

                    MessageBox.Show("OK, Mail Sent Successfully..");
                }
            catch (Exception ex)
            {
                    // Every failure, including a missing file or a bad setting, is reported with
                    // the same network hint appended, and the progress bar is hidden.
                    MessageBox.Show(ex.Message + " Check your Net Connection..");
                    ((MainForm)this.ParentForm).pgBar.Visible = false;
             }   
        }

    }
}
