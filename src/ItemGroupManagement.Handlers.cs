/*
 * Event handlers for the item-group form's tabs. The scheme grid g6 is saved as one batch of
 * update statements. The HSN, rack and cess grid g5 is edited through text boxes that write
 * straight into its current row. Tab 7 saves three registry settings, and grids g3 and g32 are
 * filled from stored procedures. All database work goes through cmdT (plain text) and cmdR (stored
 * procedures, as set up at load), which share one connection, so each handler clears their
 * parameters first. Grid loops stop before the last row, and most failures are caught silently.
 */
namespace Welsaren
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class ItemGroupManagement : Form
    {
        private void btnOK6_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = null;
            string commodityUpdateScript = "";
            string schemeMinimum = "0";
            string free = "0";
            int entriesChanged = 0; 
            try
            {
                // cmdT is shared with other handlers, so parameters from earlier commands must be
                // removed before this batch adds its own.
                cmdT.Parameters.Clear();
                for (int i = 0; i < g6.RowCount - 1; i++)
                {
                    row = g6.Rows[i];
                    // A row qualifies when column 0 has a value, column 6 holds a real commodity
                    // rather than blank or the placeholder, and column 1 is above 0.
                    if (row.Cells[0].Value != null && row.Cells[6].Value !=null && (!row.Cells[6].Value.ToString().Equals("") && !row.Cells[6].Value.ToString().Equals("-Select One-")) && int.Parse(row.Cells[1].Value.ToString()) > 0)
                    {
                        // A blank minimum or free quantity is saved as "0".
                        schemeMinimum = row.Cells[sm4].Value.ToString().Equals("") ? "0" : row.Cells[sm4].Value.ToString();
                        free = row.Cells[fr4].Value.ToString().Equals("") ? "0" : row.Cells[fr4].Value.ToString();
                        // The subquery turns the commodity name into its id. In SQL a name with no
                        // match gives NULL, so cyId would be set to NULL.
                        commodityUpdateScript += "update itemsGroup set cyId=(select cyId from commodities where commodity=@pCommodity" + i + "),schemeMinimum=@pMin" + i + ",free=@pFree" + i + " where igId=@pIgId" + i + ";";
                        cmdT.Parameters.AddWithValue("@pCommodity" + i, row.Cells[6].Value.ToString());
                        cmdT.Parameters.AddWithValue("@pMin" + i, schemeMinimum);
                        cmdT.Parameters.AddWithValue("@pFree" + i, free);
                        cmdT.Parameters.AddWithValue("@pIgId" + i, row.Cells[igh4].Value.ToString());
                        entriesChanged++;
                    }
                }
                // With no qualifying rows nothing is run, but the message still appears with "[0
                // Entries]".
                if (entriesChanged > 0)
                {
                    cmdT.CommandText = commodityUpdateScript;
                    cmdT.ExecuteNonQuery();
                }
                MessageBox.Show("OK.." + "[" + entriesChanged.ToString() + " Entries]");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Copies the chosen commodity into column 6 of the current g6 row. The formLoaded check
        /// keeps the placeholder text set during load from being written into the grid.
        /// </summary>
        private void cmbCommodity62_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.formLoaded)
            {
                try
                {
                    this.g6.CurrentRow.Cells[6].Value = this.cmbCommodity62.Text;
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Loads the clicked g6 row into the edit boxes. Setting cmbCommodity62.Text can raise its
        /// SelectedIndexChanged, which writes that text back into column 6. A blank commodity
        /// therefore can come back as "-Select One-", which the save then ignores.
        /// </summary>
        private void g6_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string commodity = "-Select One-";
            try
            {
                // Header clicks (-1) and the last row are ignored.
                if (e.RowIndex >= 0 && e.RowIndex < g6.RowCount - 1)
                {
                    this.txtSL6.Text = this.g6.CurrentRow.Cells[0].Value.ToString();
                    this.txtItemGroup6.Text = this.g6.CurrentRow.Cells[2].Value.ToString();
                    this.txtCode6.Text = this.g6.CurrentRow.Cells[3].Value.ToString();
                    if (g6.CurrentRow.Cells[6].Value != null && !g6.CurrentRow.Cells[6].Value.ToString().Equals(""))
                    {
                        commodity = g6.CurrentRow.Cells[6].Value.ToString();
                    }
                    this.cmbCommodity62.Text = commodity;
                    this.txtMin6.Text = this.g6.CurrentRow.Cells[sm4].Value.ToString();
                    this.txtFree6.Text = this.g6.CurrentRow.Cells[fr4].Value.ToString();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stops the grid from throwing when a cell value does not fit its column. The bad value is
        /// dropped without a dialog.
        /// </summary>
        private void g6_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                e.ThrowException = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shared by two buttons. btnAllSame copies the minimum and free boxes into every row whose
        /// column 1 is above 0. Any other sender resets those cells to "0". A non-numeric column 1
        /// ends the loop there, and rows already changed stay changed.
        /// </summary>
        private void btnAllSame_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = null;
            int i = 0;
            try
            {
                for (i = 0; i < g6.Rows.Count - 1; i++)
                {
                    row = g6.Rows[i];
                    if (sender == btnAllSame)
                    {
                        if (int.Parse(row.Cells[1].Value.ToString()) > 0)
                        {
                            row.Cells[this.sm4].Value = txtMin6.Text;
                            row.Cells[this.fr4].Value = txtFree6.Text;
                        }
                    }
                    else
                    {
                        if (int.Parse(row.Cells[1].Value.ToString()) > 0)
                        {
                            row.Cells[this.sm4].Value = "0";
                            row.Cells[this.fr4].Value = "0";
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens the HSN dialog and then reads the user's temporary master rows. It adds HSN
        /// entries to the autocomplete list used by txtHsnCode5. Only hsnList grows, and the id
        /// table hsnList2 is not touched. Progress runs against 200, shown at 25 and then 100.
        /// </summary>
        private void btnNewHsn_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            System.Data.SqlClient.SqlDataReader dR = null;
            string tableName = "";
            string sp = "hsnCodes";

            try
            {
                Miscellaneous f1 = new Miscellaneous { Tag = "hsncodes" };
                f1.ShowDialog();
            }
            catch (Exception) { }
            try
            {
                // using stored procedure get data
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                // The temporary rows are read per logged-in user.
                cmdR.Parameters.Add("@pLmyUserId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dR = cmdR.ExecuteReader();
                while (dR.Read())
                {
                    // The table name is lowercased, so the "hsncodes" match ignores case.
                    tableName = dR["tableName"].ToString().ToLower();
                    sp = dR["fdata"].ToString();
                    if (tableName.Equals("hsncodes"))
                    {
                        hsnList.Add(sp);
                    }
                }
                dR.Close();
                mainPgbar.Value = 100;
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Focus goes back to the category box each time the form is activated, not only on first
        /// show.
        /// </summary>
        private void ItemGroupManagement_Activated(object sender, EventArgs e)
        {
            txtItemGroup.Focus();
        }

        private void ItemGroupManagement_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F1 acts like a click on Add only while Add is enabled.
                if (e.KeyCode == Keys.F1 && btnAdd.Enabled) btnAdd_Click(btnAdd, e); //ADD
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shared Leave handler for four boxes in tab 5. HSN and rack text is written to the
        /// current g5 row. The matching id from hsnList2 or rackList2 goes into the hidden id
        /// column, and "0" is stored when no id is found. With no current row, the exception is
        /// caught and nothing is written.
        /// </summary>
        private void txtHsnCode5_Leave(object sender, EventArgs e)
        {
            string tag = "";
            try
            {
                if (sender == txtHsnCode5)
                {
                    g5.CurrentRow.Cells[hs5].Value = txtHsnCode5.Text.Trim();
                    tag = hsnList2.getKeyat2(hsnList2, txtHsnCode5.Text.Trim());
                    g5.CurrentRow.Cells[hs52].Value = (tag.Equals("") ? "0" : tag);
                }
                else if (sender == txtRackNo5)
                {
                    g5.CurrentRow.Cells[rk5].Value = txtRackNo5.Text.Trim();
                    tag = rackList2.getKeyat2(rackList2, txtRackNo5.Text.Trim());
                    g5.CurrentRow.Cells[rk52].Value = (tag.Equals("") ? "0" : tag);
                }
                else if (sender == txtCessRate5)
                {
                    g5.CurrentRow.Cells[cs5].Value = txtCessRate5.Text.Trim();
                }
                else if (sender == txtProfit5)
                {
                    // Profit is written untrimmed here, but KeyUp trims it.
                    g5.CurrentRow.Cells[this.pf5].Value = this.txtProfit5.Text;
                }
            }
            catch (Exception) { }
        }

        private void txtHsnCode5_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus back and forth between the HSN and rack boxes. On the profit
                // box it keeps focus there.
                if (e.KeyCode == Keys.Return)
                {
                    if (sender == txtHsnCode5)
                    {
                        txtRackNo5.Focus();
                    }
                    else if (sender == txtRackNo5)
                    {
                        txtHsnCode5.Focus();
                    }
                    else if (sender == txtProfit5)
                    {
                        txtProfit5.Focus();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes on every key release, so the grid follows typing. The id columns hs52 and rk52
        /// are only refreshed on Leave.
        /// </summary>
        private void txtHsnCode5_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtHsnCode5)
                {
                    g5.CurrentRow.Cells[hs5].Value = txtHsnCode5.Text.Trim();
                }
                else if (sender == txtRackNo5)
                {
                    g5.CurrentRow.Cells[rk5].Value = txtRackNo5.Text.Trim();
                }
                else if (sender == txtCessRate5)
                {
                    g5.CurrentRow.Cells[cs5].Value = txtCessRate5.Text.Trim();
                }
                else if (sender == txtProfit5)
                {
                    g5.CurrentRow.Cells[this.pf5].Value = this.txtProfit5.Text.Trim();
                }
            }
            catch (Exception) { }
        }

        private void btnClear5_Click(object sender, EventArgs e)
        {
            try
            {
                // Tax, cess and profit go back to "0.00", and Ok is disabled until another action
                // enables it.
                txtItemGroup5.Text = ""; txtSL5.Text = ""; txtCode5.Text = "";
                txtTaxRate5.Text = "0.00"; 
                txtCessRate5.Text = "0.00";
                txtHsnCode5.Text = ""; txtRackNo5.Text = ""; btnOk.Enabled = false;
                txtProfit5.Text = "0.00";
                // formLoaded is false while the commodity text changes, so handlers that check
                // formLoaded ignore this change.
                this.formLoaded = false;
                this.cmbCommodity5.Text = "-Select One-";
                this.formLoaded = true;
                // Unbinding the grid empties it.
                g5.DataSource = null; chkProductList5.Enabled = true;
                txtItemGroup5.Focus();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves three registry entries in one batch. A failure is caught with no message.
        /// </summary>
        private void btnOk7_Click(object sender, EventArgs e)
        {
            try
            {
                chkUpdateRate1FromRate2.Tag = chkUpdateRate1FromRate2.Checked ? "1" : "0";
                chkUpdateRate3FromRate4.Tag = chkUpdateRate3FromRate4.Checked ? "1" : "0";
                chkHsnRackTabShowProducts.Tag = chkHsnRackTabShowProducts.Checked ? "1" : "0";
                // A blank letter is saved as "NA", which load reads back as no default letter.
                txtDefCatLetter.Tag = txtDefCatLetter.Text.Trim().Equals("") ? "NA" : txtDefCatLetter.Text.Trim();
                //registry insert
                string scriptR = "declare @pId tinyint;set @pId=(select scheduleId from schedules where scheduleWithEntryNo=@pSchedule);update registrytable set entryvalue=@pShowProducts where fentry='hsnRackTabShowProducts';" + "update registrytable set entryvalue=@pCategoryLetter where fentry='defaultCategoryLetter';" + "update registrytable set entryvalue=convert(varchar,@pId) where fentry='dfTaxGroupId';";
                cmdT.CommandText = scriptR;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pSchedule", cmbSchedule7.Text);
                cmdT.Parameters.AddWithValue("@pShowProducts", chkHsnRackTabShowProducts.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pCategoryLetter", txtDefCatLetter.Tag.ToString());
                cmdT.ExecuteNonQuery();
                MessageBox.Show("OK..");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills g3 from get_chemical_names for the typed category, then numbers the rows from 1
        /// and lines the columns up with the header text boxes.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                cmdR.CommandText = "get_chemical_names";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCategory", System.Data.SqlDbType.VarChar).Value = txtItemGroup3.Text.Trim();
                da.SelectCommand = cmdR;
                da.Fill(ds); g3.DataSource = ds.Tables[0]; mainPgbar.Value = 195;
                //SERIAL NO
                for (int i = 0; i < g3.RowCount - 1; i++)
                {
                    // Serial numbers count from 1 and skip the last row. For example, 4 data rows
                    // plus the last get 1 to 4.
                    g3.Rows[i].Cells[sl3].Value = (i + 1).ToString();
                }
                //hide igId column in 3 tab and acquire column width
                if (g3.RowCount > 1)
                {
                    g3.Columns[igH].Visible = false;
                    g3.Columns[sl3].Width = txtSl3.Width;
                    g3.Columns[br].Width = txtItemGroup3.Width; g3.Columns[ch].Width = txtChemicals.Width;
                    g3.Columns[ct].Width = txtContents.Width; g3.Columns[rk].Width = txtRemarks.Width;
                    g3.Columns[sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                // The Tag keeps the category text of the last search that reached this point.
                txtItemGroup3.Tag = txtItemGroup3.Text.Trim();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shared by the cess box and the date picker, so each "Set ... in All Rows" caption shows
        /// the value it will copy.
        /// </summary>
        private void txtCessRate5_TextChanged(object sender, EventArgs e)
        {
            if (sender == txtCessRate5)
            {
                btnCessRate5.Text = "Set [" + txtCessRate5.Text + "] in All Rows";
            }
            else
            {
                btnWef5.Text = "Set [" + dtpWef5.Text + "] in All Rows";
            }
        }

        /// <summary>
        /// btnCessRate5 copies the cess text into every g5 row except the last. Any other sender
        /// copies the date picker's text into the wef column.
        /// </summary>
        private void btnCessRate5_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender == btnCessRate5)
                {
                    for (int i = 0; i < g5.RowCount - 1; i++)
                    {
                        g5.Rows[i].Cells[cs5].Value = txtCessRate5.Text;
                    }
                }
                else
                {
                    for (int i = 0; i < g5.RowCount - 1; i++)
                    {
                        g5.Rows[i].Cells[wf5].Value = dtpWef5.Text;
                    }
                }
            }
            catch (Exception) { }
        }

        private void btnCategory2XtraName_Click(object sender, EventArgs e)
        {
            try
            {
                // Replaces the whole table with one row per item, with xtraname "NA" and the
                // category name as xtraname2. The inner join leaves out items with no matching
                // group. Load disables this button when printItemWise is "1".
                string scriptR = "delete from itemsxtranames;insert into itemsxtranames(prodId,xtraname,xtraname2) select im.prodId,'NA',ig.itemgroup from itemsMASTER im join itemsgroup ig on im.igId=ig.igId;";
                cmdT.CommandText = scriptR; cmdT.ExecuteNonQuery(); MessageBox.Show("OK..");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// One handler serves chemical and content searches. The sender chooses the search text and
        /// the Y/N flag.
        /// </summary>
        private void btnChemicalSearch_Click(object sender, EventArgs e)
        {
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                cmdR.CommandText = "get_Items_list_on_Chemical_Or_Content";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pChemicalOrContent", System.Data.SqlDbType.VarChar).Value = (sender == btnChemicalSearch ? txtChemicals2.Text : txtContents2.Text);
                this.cmdR.Parameters.Add("@pChemical", System.Data.SqlDbType.Char).Value = (sender == btnChemicalSearch ? "Y" : "N");
                this.cmdR.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // fmtStr comes from the registry at load, so two-decimal firms send 2 and others
                // send 3.
                this.cmdR.Parameters.Add("@pDc", System.Data.SqlDbType.Int).Value = (fmtStr.Equals("{0:0.00}")?2:3);
                da.SelectCommand = cmdR;
                da.Fill(ds); g32.DataSource = ds.Tables[0];
                g32.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn col in g32.Columns) { col.SortMode = DataGridViewColumnSortMode.Programmatic; }
                g32.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False; g32.BackgroundColor = this.BackColor;
                g32.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                g32.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque; g32.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                g32.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g32.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange; g32.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
                g32.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Columns are set by position, so the procedure must return at least 25 columns.
                // Otherwise the index throws and styling stops partway.
                g32.Columns[0].Visible = false; g32.Columns[1].Visible = false; //id columns
                g32.Columns[2].HeaderText = "Code"; g32.Columns[2].Width = 150;
                g32.Columns[3].HeaderText = "Product Name"; g32.Columns[3].Width = 150;
                g32.Columns[4].Visible = false; g32.Columns[5].Visible = false; g32.Columns[6].Visible = false;
                g32.Columns[7].HeaderText = "Stock"; g32.Columns[7].Width = 80;
                g32.Columns[8].HeaderText = "Rate"; g32.Columns[8].Width = 80;
                g32.Columns[9].HeaderText = "M R P"; g32.Columns[9].Width = 80;
                g32.Columns[10].HeaderText = "Discount"; g32.Columns[10].Width = 80;
                for (int i = 11; i <= 24; i++) { g32.Columns[i].Visible = false; }
                // Columns 20 and 22 get headers and widths but stay hidden like the rest of 11 to
                // 24.
                g32.Columns[20/*mfg code*/].Visible = false;g32.Columns[20].HeaderText = "Mfg Code"; g32.Columns[20].Width = 80;
                g32.Columns[22/*mic*/].Visible = false;g32.Columns[22].HeaderText = "Mic"; g32.Columns[22].Width = 80;
            }
            catch (Exception) { }
        }
    }
	
}
