/*
 * Runs part of a purchase-request form. It starts a new request number from a work-order entry
 * number, and re-runs lookups when the entry or reference field is left with a changed value. It
 * also refills the supplier list by customer category and opens an item search seeded from a grid
 * row's letter prefix. Every database call reuses the shared command cmdR and clears its
 * parameters first, and empty catch blocks end a failing handler silently.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class WoPurchaseRequest : Form
    {
        private void btnNewAssignment_Click(object sender, EventArgs e)
        {
            // Setting searchActive makes cmbCustomerType_SelectedIndexChanged skip its supplier
            // reload.
            searchActive = true;
            // "0" marks that no work order was found; it stays "0" when the reader returns no row.
            String entryNo = "0";
            
            if (txtEntryNo.Text.Trim().Equals("") == false)
            {
                try
                {
                    cmdR.CommandText = "workOrders_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = ctId;
                    SqlDataReader dr = cmdR.ExecuteReader();

                    if (dr.Read())
                    {
                        // Only the first row's srcId is used.
                        entryNo = dr["srcId"].ToString();
                    }
                    // The reader is closed here so cmdR can run the next command.
                    dr.Close();

                    if (!entryNo.Equals("0"))
                    {
                        // The location is fixed at 1; with entry "125" and a scalar of 3 the new
                        // request number reads "125/3".
                        cmdR.CommandText = "get_next_wo_mrEntryNo_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = entryNo;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                        cmbRequestNo.Items.Add(txtEntryNo.Text + "/" + cmdR.ExecuteScalar().ToString());
                        cmbRequestNo.Text = txtEntryNo.Text + "/" + cmdR.ExecuteScalar().ToString();

                        // A fresh request allows only adding, and clickedId 0 means no grid line
                        // is selected.
                        btnAdd.Enabled = true;
                        btnEdit.Enabled = false;
                        btnRemove.Enabled = false;

                        clickedId = 0;
                    }

                }
                catch (Exception) { }
            }

        }

        private void txtEntryNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // A search runs only when a previous value existed and differs, so the first leave
                // just records the trimmed text.
                if (oldEntryNo.Equals(txtEntryNo.Text.Trim()) == false && oldEntryNo.Equals("") == false)
                {
                    btnSearch_Click(sender, e);
                }

                oldEntryNo = txtEntryNo.Text.Trim();
            }
            catch (Exception) { }
        }

        private void txtReqRefNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // The text is compared untrimmed, so a whitespace-only change also reloads the
                // request.
                if (oldReqRefNo.Equals(txtReqRefNo.Text) == false && oldReqRefNo.Equals("") == false)
                {
                    cmbReqestNo_SelectedIndexChanged(sender, e);
                }

                oldReqRefNo = txtReqRefNo.Text;
            }
            catch (Exception) { }
        }

        private void cmbCustomerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;

            // The list is rebuilt only when no search is in progress.
            if (searchActive == false)
            {
                cmbSupplier.Items.Clear();
                
                try
                {
                    cmdR.CommandText = "get_customer_list_on_category_specific";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCategory", SqlDbType.Char).Value = cmbCustomerType.Text;
                    cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "S";
                    cmdR.Parameters.Add("@pFromAccId", SqlDbType.Int).Value = 2;
                    dr = cmdR.ExecuteReader();
                    
                    while (dr.Read())
                    {
                        cmbSupplier.Items.Add(dr["customer"].ToString());
                    }
                    dr.Close();
                    // The placeholder goes after the loaded names and becomes the shown text.
                    cmbSupplier.Items.Add("-Select One-");
                    cmbSupplier.Text = "-Select One-";
                }
                catch (Exception) { }
            }
        }

        private void txtIc_MouseHover(object sender, EventArgs e)
        {
            lblHover.Visible = false;
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            String tranPage = "";
            String icNo = "";
            try
            {
                // Column 2 of the current row is read; with no current row the exception is caught
                // and no dialog opens.
                icNo = g1.CurrentRow.Cells[2].Value.ToString();
                if (icNo != "")
                {
                    // This keeps the leading non-digit characters: "AB12" gives "AB", all letters
                    // give the whole string, and a leading digit leaves it empty.
                    for (int i = 0; i < icNo.Length; i++)
                    {
                        char x = Convert.ToChar(icNo.Substring(i, 1));
                        if (Char.IsDigit(x))
                        {
                            break;
                        }
                        else
                        {
                            tranPage = icNo.Substring(0, i + 1);
                        }
                    }
                }

                ItemsSearch f = new ItemsSearch();
                // The dialog receives the prefix through Tag as "tranPage;" followed by the
                // prefix, and opens modally.
                f.Tag = "tranPage;" + (tranPage);
                f.ShowDialog();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, before the base form
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
