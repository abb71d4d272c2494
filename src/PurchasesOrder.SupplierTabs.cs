/**************************************************************************************
				PURCHASES ORDER 
 **********************************************************************************/

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class PurchasesOrder : Form
    {
        /// <summary>
        /// Handles keys for the whole form. Escape closes whichever lookup list has focus. F11
        /// moves the search mode on by one. F1 recalculates totals and then saves. Any exception
        /// here is caught and ignored, so the key simply does nothing.
        /// </summary>
        private void PurchasesOrder_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape only closes the item list while that list has focus. Focus goes back to
                // the item text box with the caret after the last character, so typing continues
                // where it stopped.
                if (e.KeyCode == Keys.Escape && lvwDetails.Focused)
                {
                    lvwDetails.Visible = false;
                    txtIc.Focus();
                    txtIc.SelectionStart = txtIc.Text.Length;
                }
                else if (e.KeyCode == Keys.Escape && lvwBatchNos.Focused)
                {
                    // The batch list is handled the same way. Escape hides it and returns to the
                    // batch text box with the caret at the end.
                    lvwBatchNos.Visible = false;
                    txtBh.Focus();
                    txtBh.SelectionStart = txtBh.Text.Length;
                }
                else if (e.KeyCode == Keys.F11 && !optNameM.Checked)
                {
                    // The F11 branches are tried in order: name, then part number, then code. The
                    // first option in that order that is not checked gets checked. Part number can
                    // be chosen only when the tag of lblCc or optNameS is "1". Otherwise F11 goes
                    // from name straight to code.
                    optNameM.Checked = true;
                }
                else if ((e.KeyCode == Keys.F11) && ((lblCc.Tag.ToString().Equals("1") || optNameS.Tag.ToString().Equals("1"))) && !optPartNo.Checked)
                {
                    optPartNo.Checked = true;
                }
                else if (e.KeyCode == Keys.F11 && !optCode.Checked)
                {
                    optCode.Checked = true;
                }
                else if (e.KeyCode == Keys.F1)
                {
                    // Totals are recalculated before the add handler runs, so the saved figures
                    // match the grid. The KeyEventArgs is passed on as the handler's EventArgs.
                    findTotals(true);
                    btnAdd_Click(btnAdd, e);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Lists purchase prices since the chosen date. The search is filtered by category, by a
        /// product-name pattern, or by both. The results go into grid g3 with sized columns and
        /// numbered rows.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            // The progress bar goes through fixed steps out of 200: 25 here and 175 once the data
            // is loaded. It is hidden at the end of the method.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            string fonSrTxt = "", ssql = "";

            // At least one filter is required: a category other than the "-Select One-"
            // placeholder, or some product-name text. This stops the query from returning every
            // purchase since the date.
            if (cmbItemGroup3.Text.Equals("-Select One-") && txtItemName3.Text.Trim().Equals(""))
            {
                fonSrTxt = "Select Category/Brand Name OR Type in Product Name [Full/Partial], then Click Search";
                MessageBox.Show(fonSrTxt, "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // cmdT is shared with other handlers, so its parameters are cleared before this
                // query adds its own.
                cmdT.Parameters.Clear();
                // @pDc is fixed at 2, so every CASE takes its two-decimal branch. Discount and GST
                // are stored per line and divided by quantity to give per-unit values. Example:
                // rate 100, discountRs 50, taxRs 90, quantity 10 gives Disc 5.00, GST 9.00 and Net
                // Rate 104.00. Style 103 formats the purchase date as dd/mm/yyyy.
                ssql = "declare @pDc tinyint;set @pDc=2;" +
                    "select '0' 'S#', im.item 'Name of Product'," +
                    "c.customer + case when c.placeId=0 then '' else ',' + p.place end 'Supplier & Co' ,convert(varchar,purchaseDate,103) 'Date', " +
                    "case when @pDc=2 then convert(varchar,CAST(sb.rate AS DECIMAL(12,2))) else convert(varchar,CAST(sb.rate AS DECIMAL(12,3))) end 'Rate', " +
                    "case when @pDc=2 then convert(varchar,CAST(sb.discountRs/sb.quantity AS DECIMAL(12,2))) else convert(varchar,CAST(sb.discountRs/sb.quantity AS DECIMAL(12,3))) end 'Disc [Rs]', " +
                    "case when @pDc=2 then convert(varchar,CAST(sb.taxRs/sb.quantity AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs/sb.quantity AS DECIMAL(12,3))) end 'GST [Rs]'," +
                    "case when @pDc=2 then convert(varchar,CAST(sb.Rate-sb.discountRs/sb.quantity+sb.taxRs/sb.quantity AS DECIMAL(12,2))) else convert(varchar,CAST(sb.Rate-sb.discountRs/sb.quantity+sb.taxRs/sb.quantity AS DECIMAL(12,3))) end 'Net Rate'," +
                    "case when @pDc=2 then convert(varchar,CAST(sb.prLc AS DECIMAL(12,2))) else convert(varchar,CAST(sb.prLc AS DECIMAL(12,3))) end 'L/Cost' " +
                    "from purchasesub sb join itemsMaster im on sb.prodId=im.prodId join " +
                    "purchaseMaster pm on sb.srcId=pm.srcId join customers c on pm.accId=c.accId left join places p on c.placeId=p.placeId " +
                    "where purchasedate>=@pFromDate";
                // The from-date is sent as a varchar after CModule.yyyymmdd converts the picker
                // text. SQL Server then compares it with purchaseDate.
                cmdT.Parameters.Add("@pFromDate", SqlDbType.VarChar).Value = CModule.yyyymmdd(dtpDate3.Text);

                if (!cmbItemGroup3.Text.Equals("-Select One-"))
                {
                    // The category filter looks up igId by its display name through a subquery.
                    // The name must match an itemsGroup row exactly.
                    ssql = ssql + " AND im.igId=(select igId from itemsGroup where itemGroup=@pItemGroup)";
                    cmdT.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = cmbItemGroup3.Text;
                }
                if (!txtItemName3.Text.Trim().Equals(""))
                {
                    // "Starts with" gives a prefix pattern and otherwise the text is matched
                    // anywhere. Example: "bolt" becomes "bolt%" or "%bolt%".
                    fonSrTxt = optStartWith3.Checked ? txtItemName3.Text.Trim() + "%" : "%" + txtItemName3.Text.Trim() + "%";
                    ssql = ssql + " AND im.item LIKE @pItemName";
                    cmdT.Parameters.Add("@pItemName", SqlDbType.VarChar).Value = fonSrTxt;
                }
                // Rows are sorted by product and then by net unit rate, rising. This puts the
                // cheapest supplier for each product first.
                cmdT.CommandText = ssql + " order by im.item,sb.Rate-sb.discountRs/sb.quantity+sb.taxRs/sb.quantity";
                da.SelectCommand = cmdT;
                da.Fill(ds);
                g3.DataSource = ds.Tables[0];

                // W is the tab's width, not the grid's. The nine percentages add up to 96, so the
                // columns fill about 96% of the tab. Example: W = 1000 gives widths 40, 210, 230
                // and 80 for each of the six rate columns.
                mainPgbar.Value = 175;
                float W = tabMain3.Width;
                //customerVsItems
                g3.Columns[sl3].Width = (int)System.Convert.ToInt16(W * 4 / 100);
                g3.Columns[im3].Width = (int)System.Convert.ToInt16(W * 21 / 100);
                g3.Columns[cu3].Width = (int)System.Convert.ToInt16(W * 23 / 100);
                g3.Columns[dt3].Width = (int)System.Convert.ToInt16(W * 8 / 100);
                g3.Columns[rt3].Width = (int)System.Convert.ToInt16(W * 8 / 100);
                g3.Columns[dc3].Width = (int)System.Convert.ToInt16(W * 8 / 100);
                g3.Columns[tx3].Width = (int)System.Convert.ToInt16(W * 8 / 100);
                g3.Columns[nt3].Width = (int)System.Convert.ToInt16(W * 8 / 100);
                g3.Columns[Lc3].Width = (int)System.Convert.ToInt16(W * 8 / 100);

                // Number all rows //
                for (int r = 0; r < g3.RowCount - 1; r++)
                {
                    // The query returns '0' for S#, and that value is overwritten here with
                    // 1-based row numbers. The loop stops one short of RowCount, so the last grid
                    // row gets no number.
                    g3.Rows[r].Cells[sl3].Value = (r + 1).ToString();
                }
                g3.Columns[sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The rate-to-landed-cost columns are right-aligned as one index range. This
                // relies on rt3 through Lc3 being adjacent column indices.
                for (int c = rt3; c <= Lc3; c++)
                {
                    g3.Columns[c].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            catch (Exception)
            {
            }
            // This line is outside the try, so the bar is hidden even when the query or the column
            // sizing throws.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Reloads the category list for grid 3 when a commodity is chosen. It runs only after the
        /// form has finished loading, and not for the "-Select One-" placeholder.
        /// </summary>
        private void cmbCommodity3_SelectedIndexChanged(object sender, EventArgs e)
        {

            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataReader dr = null;
            string fonSrTxt = "";
            if (formLoaded && (!cmbCommodity3.Text.Equals("-Select One-")))
            {
                try
                {
                    // The list is cleared first, so categories from the previous commodity do not
                    // remain.
                    cmbItemGroup3.Items.Clear();
                    // Only categories of the chosen commodity whose names start with the text in
                    // txtItemGroup3 are returned. The 'ig' tag marks each row as a category entry.
                    fonSrTxt = "SELECT 'ig' 'ftype',itemGroup 'fentry' FROM itemsGroup where cyId=(select cyId from commodities where commodity=@pCommodity) and itemGroup like @pItemGroup";
                    cmdT.CommandText = fonSrTxt;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity3.Text;
                    cmdT.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = txtItemGroup3.Text.Trim() + "%";
                    dr = cmdT.ExecuteReader();
                    mainPgbar.Value = 125;

                    while (dr.Read())
                    {
                        // Only rows tagged 'ig' are added. Any other row type the query might
                        // return is skipped.
                        if (dr[0].ToString().Equals("ig"))
                        {
                            cmbItemGroup3.Items.Add(dr[1].ToString());
                        }
                    }
                    // The reader is closed before cmdT is used again. An open reader on the same
                    // connection would block the next command.
                    dr.Close();

                    // The placeholder is added last and selected. This leaves btnSearch3_Click
                    // with no category filter until the user picks a real one.
                    cmbItemGroup3.Items.Add("-Select One-");
                    cmbItemGroup3.Text = "-Select One-";
                }
                catch (Exception)
                {
                }
                mainPgbar.Visible = false;
            }
        }

        /// <summary>
        /// Fills the supplier combo when the initial-letter box loses focus. With
        /// showCustomerListOnLetter off, it loads every supplier on each leave. With it on, it
        /// queries only when the letter is non-empty and differs from the last one used.
        /// </summary>
        private void txtLetter4_Leave(object sender, EventArgs e)
        {
            string fonSrTxt;
            // && binds more tightly than ||. So the test is: (letter changed and non-empty), or
            // the letter filter is off.
            if (!oldLetter4.Equals(txtLetter4.Text) && !txtLetter4.Text.Equals("") || !showCustomerListOnLetter)
            {
                try
                {
                    cmbCustomer4.Items.Clear();
                    cmdR.Parameters.Clear();

                    if (showCustomerListOnLetter)
                    {
                        fonSrTxt = "select_customers_all_on_letter";
                        cmdR.CommandText = fonSrTxt;
                        // @pCsb is always "S" in this form, for both procedures.
                        cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "S";
                        cmdR.Parameters.Add("@pLetter", SqlDbType.VarChar).Value = txtLetter4.Text.Trim();
                    }
                    else
                    {
                        fonSrTxt = "select_customers_all";
                        cmdR.CommandText = fonSrTxt;
                        cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "S";
                    }
                    SqlDataReader dr = cmdR.ExecuteReader();
                    mainPgbar.Value = 125;
                    while (dr.Read())
                    {
                        // Column 3 of the procedure's result holds the display name added to the
                        // combo.
                        cmbCustomer4.Items.Add(dr[3].ToString());
                    }
                    dr.Close();

                    // "CASH" is always appended. A count of 2 therefore means exactly one supplier
                    // matched, and that supplier is selected. In every other case, including no
                    // match, CASH is shown.
                    cmbCustomer4.Items.Add("CASH");
                    if (cmbCustomer4.Items.Count == 2)
                    {
                        cmbCustomer4.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbCustomer4.Text = "CASH";
                    }
                }
                catch (Exception)
                {
                }
            }
            // The letter is remembered even when no query ran. Leaving the box again with the same
            // letter then does nothing.
            oldLetter4 = txtLetter4.Text;
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Shared handler that loads the supplier's item list into grid g4. The sender decides the
        /// work: cmbCommodity4 reloads its categories, and the other senders compared below load
        /// the list. The list is loaded by commodity when chkShowListOnCommodity4 is checked,
        /// otherwise by category.
        /// </summary>
        private void cmbCommodity4_SelectedIndexChanged(object sender, EventArgs e)
        {

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // The grid is emptied on every call. When no query is chosen below, g4 stays blank.
            g4.DataSource = null;
            bool fonSrBly = false;

            if (formLoaded)
            {
                try
                {
                    // Categories are reloaded only when the commodity combo itself raised the
                    // event. The other senders keep the current category list.
                    if ((sender == cmbCommodity4) && (!cmbCommodity4.Text.Equals("-Select One-")))
                    {
                        cmbItemGroup4.Items.Clear();
                        g4.DataSource = null;
                        cmdR.CommandText = "select_itemsGroup_all_on_commodity_distinct";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity4.Text;
                        SqlDataReader dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbItemGroup4.Items.Add(dr["category"].ToString());
                        }
                        dr.Close();
                        // formLoaded is cleared while the placeholder is selected. If that text
                        // change raises this handler, it sees formLoaded false and does nothing,
                        // which avoids a nested reload.
                        formLoaded = false;
                        cmbItemGroup4.Items.Add("-Select One-");
                        cmbItemGroup4.Text = "-Select One-";
                        formLoaded = true;
                    }
                    cmdR.Parameters.Clear();

                    // In commodity mode the category combo is reset to the placeholder, again with
                    // formLoaded cleared, and the category is ignored. fonSrBly records that a
                    // list query has been chosen.
                    if (chkShowListOnCommodity4.Checked)
                    {
                        formLoaded = false;
                        cmbItemGroup4.Text = "-Select One-";
                        formLoaded = true;
                        cmdR.CommandText = "get_Items_list_on_supplier_commodity";
                        fonSrBly = true;
                        cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity4.Text;
                    }
                    else if (sender == cmbItemGroup4 || sender == chkShowListOnCommodity4 || sender == cmbCustomer4)
                    {
                        // In category mode, no list is loaded until a real category is selected.
                        if (!cmbItemGroup4.Text.Equals("-Select One-"))
                        {
                            cmdR.CommandText = "get_Items_list_on_supplier_ItemGroup";
                            fonSrBly = true;
                            cmdR.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = cmbItemGroup4.Text;
                        }
                    }

                    if (fonSrBly)
                    {
                        // A supplier still on the placeholder is sent as "NA". The list is also
                        // filtered by the login location.
                        cmdR.Parameters.Add("@pSupplier", SqlDbType.VarChar).Value = (cmbCustomer4.Text.Equals("-Select One-") ? "NA" : cmbCustomer4.Text);
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;

                        da.SelectCommand = cmdR;
                        da.Fill(ds);
                        g4.DataSource = ds.Tables[0];
                        da.Dispose();

                        // size the columns //
                        g4.Columns[1].Visible = false;
                        g4.Columns[2].Visible = false;
                        g4.Columns[6].Visible = false;
                        g4.Columns[7].Visible = false;
                        // The shown columns use 10%, 50% and 30% of the grid width. Example: a
                        // 600-pixel grid gives 60, 300 and 180.
                        g4.Columns[0].Width = g4.Width * 10 / 100;
                        g4.Columns[3].Width = g4.Width * 50 / 100;
                        g4.Columns[4].Width = g4.Width * 30 / 100;

                        // Number all rows //
                        for (int r = 0; r < g4.RowCount - 1; r++)
                        {
                            g4.Rows[r].Cells[0].Value = (r + 1).ToString();
                        }
                        g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g4.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Replaces the item list linked to the chosen supplier for the current commodity or
        /// category. The old list is deleted and every row flagged Y in g4 is inserted, all inside
        /// one transaction.
        /// </summary>
        private void btAdd4_Click(object sender, EventArgs e)
        {
            // The maximum is sized so the highest value set in the loop fits. The last row index
            // is RowCount-2, which gives 2*RowCount+6, below 2*RowCount+50.
            mainPgbar.Maximum = g4.RowCount * 2 + 50;
            mainPgbar.Visible = true;
            mainPgbar.Value = 5;

            string fonSrBly = "0";
            // The rows to replace are scoped by supplier and commodity. In category mode a
            // category is also required, because the delete and insert are keyed on it.
            if (cmbCommodity4.Text.Equals("-Select One-") || cmbCustomer4.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Group Name/Supplier Missing!", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (!chkShowListOnCommodity4.Checked && cmbItemGroup4.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Category Name Missing!", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataGridViewRow r;
            // The transaction wraps the delete and all inserts. A failure on any row rolls back
            // the delete as well, so the old list survives.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {

                cmdW.Parameters.Clear();
                if (chkShowListOnCommodity4.Checked)
                {
                    cmdW.CommandText = "delete_Items_list_on_supplier_commodity";
                    cmdW.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity4.Text;
                }
                else
                {
                    cmdW.CommandText = "delete_Items_list_on_supplier_ItemGroup";
                    cmdW.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = cmbItemGroup4.Text;
                }
                cmdW.Parameters.Add("@pSupplier", SqlDbType.VarChar).Value = cmbCustomer4.Text;

                // The scalar returned by the delete procedure is kept as text. It is then sent as
                // @pAccId on every insert.
                fonSrBly = cmdW.ExecuteScalar().ToString();
                cmdW.CommandText = "add_itemsVsSupplier";
                cmdW.Parameters.Clear();
                // The two id parameters are created once. Each row only sets their values through
                // index 0 and index 1, so this order must match.
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = fonSrBly;

                for (int cut = 0; cut < g4.RowCount - 1; cut++)
                {
                    r = g4.Rows[cut];
                    // A row is linked when its flag starts with "y" or "Y", so "Yes" counts. Null,
                    // empty and any other text are skipped.
                    if (r.Cells[5].Value != null && r.Cells[5].Value.ToString() != "" && r.Cells[5].Value.ToString().ToUpper().StartsWith("Y"))
                    {
                        cmdW.Parameters[0].Value = r.Cells[1].Value.ToString();
                        cmdW.Parameters[1].Value = r.Cells[2].Value.ToString();
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = cut * 2 + 10;
                    }
                }
                // The commit runs only after every flagged row has been inserted.
                trans.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception ce)
            {
                trans.Rollback();
                // An error whose text contains "PK" is reported as a duplicate entry. Any other
                // error shows its own message. Either way the transaction has already been rolled
                // back.
                if (ce.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Entry..", "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ce.Message);
                }
            }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Sets the flag column of every g4 row at once. Clicking btnAllY4 sets "Y". Any other
        /// control wired to this handler sets "N".
        /// </summary>
        private void btnAllY4_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow r;
                string fonSrBly = (sender == btnAllY4 ? "Y" : "N");
                // The last grid row is skipped, as in the other g4 loops.
                for (int cut = 0; cut < g4.RowCount - 1; cut++)
                {
                    r = g4.Rows[cut];
                    // Column 5 is the flag that btAdd4_Click reads when choosing which rows to
                    // save.
                    r.Cells[5].Value = fonSrBly;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Loads an existing goods received note into the main form for viewing or editing. The
        /// master row fills the header fields. The linked order's lines fill g1, and this note's
        /// own quantities are split out of each line's received count.
        /// </summary>
        private void btnGrnNo_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // formLoaded stays false while fields are filled, so handlers that check it ignore
            // these programmatic changes. It is set back at the end on every path.
            formLoaded = false;
            int pOrderSrcId = 0;
            string fonSrTxt = "";
            string fonSrBly = "0";

            DataGridViewRow r;
            string[] receivedPairs, prodQty, receivedOrdered;
            int i = 0, cut = 0, j = 0;

            // Nothing is loaded for a blank number or for the note already shown.
            if (!txtGrnNo.Text.Trim().Equals("") && !oldGrnNo.Equals(txtGrnNo.Text.Trim()))
            {
                try
                {
                    cmdR.CommandText = "select_pOrderMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtGrnNo.Text.Trim();
                    cmdR.Parameters.Add("@pGrn", SqlDbType.Char).Value = "Y";
                    SqlDataReader dr = cmdR.ExecuteReader();
                    mainPgbar.Value = 125;

                    if (dr.Read())
                    {
                        // The srcId stays 0 when no row is found. That 0 is what later triggers
                        // the invalid-number message.
                        pOrderSrcId = int.Parse(dr["srcId"].ToString());
                        lblGrandTotal.Text = string.Format(fmtStr, dr["total"]);
                        dtpDate.Text = dr["fdate"].ToString();
                        // interState is used directly as the combo index, so its stored value must
                        // be a valid position in cmbInterState.
                        cmbInterState.SelectedIndex = int.Parse(dr["interState"].ToString());
                        cmbCustomer.Text = dr["supplier"].ToString();
                        cmbEmpNo.Text = dr["employeeNo"].ToString();
                        lblEmployee.Text = dr["employee"].ToString();
                        cmbCustomer.Tag = dr["accId"].ToString();
                        // viaSrcId, not this note's srcId, is the key used to read the order lines
                        // below.
                        fonSrBly = dr["viaSrcId"].ToString();
                        if (dr["orderNo"] != DBNull.Value)
                        {
                            txtOrderNo.Text = dr["orderNo"].ToString();
                            lblHelp0.Text = "ORDER/INV DATE: " + dr["fdate"].ToString();
                        }
                        txtCustNo.Text = dr["custNo"].ToString();
                        lblEmail.Text = dr["emailId"].ToString();
                        btnGrnNo.Tag = pOrderSrcId; // later For Updating to know that this is Edit Mode //
                        // A non-zero currency is stored in the tag as "id;exgrate". Automatic tax
                        // is switched off for it.
                        if (!dr["currencyId"].ToString().Equals("0"))
                        {
                            lblCurrency.Tag = dr["currencyId"].ToString() + ";" + dr["exgrate"].ToString();
                            lblCurrency.Text = dr["abvr"].ToString() + ": " + dr["exgrate"].ToString();
                            chkAutoTax.Checked = false;
                        }
                        // "NA" stored in remarks is shown as an empty box.
                        txtRemarks.Text = dr["remarks"].ToString().Equals("NA") ? "" : dr["remarks"].ToString();
                    }

                    dr.Close();
                    if (pOrderSrcId > 0)
                    {
                        // clear the data grid first //
                        for (i = 0; i < g1.RowCount - 1; i++)
                        {
                            // Each used row is blanked, and then every column from igh onward is
                            // set to "0". Those columns must hold numbers when totals are
                            // recalculated.
                            r = g1.Rows[i];
                            for (int c = 0; c < g1.ColumnCount; c++)
                            {
                                r.Cells[c].Value = "";
                            }
                            for (int cnt = igh; cnt < g1.ColumnCount; cnt++)
                            {
                                r.Cells[cnt].Value = "0";
                            }
                        }
                        // execute select_pOrderSubDetails_on_SrcId to fill the data grid//
                        cmdR.CommandText = "select_pOrderSubDetails_on_SrcId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = fonSrBly; // i..e. orderSrcId
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
                        // The decimal count comes from the form's number format: 2 for "{0:0.00}"
                        // and 3 for anything else.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
                        cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                        cmdR.Parameters.Add("@pGrnSrcId", SqlDbType.Int).Value = pOrderSrcId;
                        dr = cmdR.ExecuteReader();
                        // 0s1,s.itemCode,prodId,qty,ordQty,pendQty,inStock,rate,qy*rt amount,i.item,u.unit,ig.igId,i.ruRatio, partNo,taxes
                        i = -1;
                        mainPgbar.Value = 175;
                        while (dr.Read())
                        {
                            // Rows with a first column above 0 are order lines and fill the grid.
                            // Rows with 0 carry this note's own quantities and are gathered as
                            // "prodId:qty;" text.
                            if (int.Parse(dr[0].ToString()) > 0) // s1 > 0
                            {
                                i++;
                                r = g1.Rows[i];
                                r.Cells[sl].Value = dr[0].ToString();
                                r.Cells[cy].Value = dr[1].ToString();
                                r.Cells[ic].Value = dr[2].ToString();
                                r.Cells[ich].Value = r.Cells[ic].Value.ToString();
                                // qy0 starts as "received/ordered". qy is set to 0 until this
                                // note's own quantity is matched below.
                                r.Cells[qy0].Value = dr["RcvdQty"].ToString() + "/" + dr["quantity"].ToString();
                                r.Cells[qy].Value = "0";
                                r.Cells[rt].Value = dr["rate"].ToString();
                                r.Cells[am].Value = dr["amount"].ToString();
                                r.Cells[it].Value = dr["product"].ToString();
                                r.Cells[ut].Value = dr["unit"].ToString();
                                r.Cells[igh].Value = dr["igId"].ToString();
                                r.Cells[pih].Value = dr["prodId"].ToString();
                                r.Cells[ruh].Value = dr["ruRatio"].ToString();
                                r.Cells[cc].Value = dr["partNo"].ToString();
                                r.Cells[tx].Value = dr["taxes"].ToString();
                                r.Cells[cch].Value = dr["partNo"].ToString();
                            }
                            else
                            {
                                fonSrTxt = fonSrTxt + dr["prodId"].ToString() + ":" + dr["quantity"].ToString() + ";";
                            }
                        }
                        dr.Close();
                        // now deduce the quantity if present already from the grid //

                        receivedPairs = fonSrTxt.Split(';');
                        cut = i;
                        if (receivedPairs.Length > 0)
                        {
                            // For each filled row, the first pair with the same product id sets
                            // qy. That quantity is also taken off the received count. Example: qy0
                            // "8/10" and pair "12:5" give qy 5 and qy0 "3/10".
                            for (i = 0; i <= cut; i++)
                            {
                                r = g1.Rows[i];
                                for (j = 0; j < receivedPairs.Length - 1; j++)
                                {
                                    prodQty = receivedPairs[j].Split(':');
                                    if (r.Cells[pih].Value.ToString().Equals(prodQty[0]))
                                    {
                                        r.Cells[qy].Value = prodQty[1];
                                        receivedOrdered = r.Cells[qy0].Value.ToString().Split('/');
                                        r.Cells[qy0].Value = (int.Parse(receivedOrdered[0]) - int.Parse(prodQty[1])).ToString() + "/" + receivedOrdered[1];
                                        break;
                                    }
                                }
                            }
                        }
                        // Totals are recalculated from the refilled grid, so the grand total
                        // reflects the loaded quantities.
                        findTotals(true);
                    }
                    else
                    {
                        MessageBox.Show("Type a Valid Goods Received Note No & Try Again..", "Invalid GRN No " + txtOrderNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mainPgbar.Visible = false;
                        formLoaded = true;
                        return;
                    }
                    // The note was loaded from the database, so add is disabled and edit, remove
                    // and printing are enabled.
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                    btnPdfGrn.Enabled = true; // to print //
                }
                catch (Exception)
                {
                }
            }
            // The number is remembered even after a failed load, so the same number is not queried
            // again until it changes.
            oldGrnNo = txtGrnNo.Text.Trim();
            mainPgbar.Visible = false;
            formLoaded = true;
        }
        /// <summary>
        /// Enter moves focus through the remark boxes in a fixed chain: 1, 2, 3, 4, then the main
        /// remarks box, then the add button. Any other key is left to the text box.
        /// </summary>
        private void txtRemarks1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (sender == txtRemarks1)
                {
                    txtRemarks2.Focus();
                }
                else if (sender == txtRemarks2)
                {
                    txtRemarks3.Focus();
                }
                else if (sender == txtRemarks3)
                {
                    txtRemarks4.Focus();
                }
                else if (sender == txtRemarks4)
                {
                    txtRemarks.Focus();
                }
                else if (sender == txtRemarks)
                {
                    btnAdd.Focus();
                }
            }
        }
    }
}
