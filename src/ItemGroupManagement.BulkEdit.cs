/*
 * Drives three bulk-edit tabs over item groups. Each tab fills its grid from a query filtered
 * either by the chosen commodity or by a name prefix, numbers the rows, hides key columns and
 * sizes the visible ones to match the edit controls above them. Clicking a row copies its cells
 * into those controls, and the key and leave handlers write edited text back into the current row,
 * so a grid must be loaded and a row selected before editing works. button4 saves bill rates row
 * by row through a stored procedure on cmdW, while btnOk5 builds one SQL batch on cmdT for profit,
 * HSN, rack and cess edits in g5, in either group or product-list mode. The handlers share cmdT,
 * cmdW, the formLoaded flag and column-index fields such as sm4, fr4 and hsh5.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing.Printing;

namespace Welsaren
{
    public partial class ItemGroupManagement : Form
    {
        /// <summary>
        /// Loads g4 either when a commodity is picked in cmbCommodity4 or when btnSearch4 is
        /// clicked. The sender tells the two cases apart. While formLoaded is false, changes to the
        /// combo run no query.
        /// </summary>
        private void cmbCommodity4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter DAdapter1 = new SqlDataAdapter();
            DataSet DSet1 = new DataSet();

            string strCmd1 = "";

                if (formLoaded)
                {
                    try
                    {
                        // cmdT is shared with the other load and save handlers, so its parameters
                        // are cleared before this call adds the one it needs.
                        cmdT.Parameters.Clear();
                        // A commodity match is exact, and the placeholder "-Select One-" never
                        // queries. If neither branch applies, the command text stays empty, Fill
                        // throws and the catch leaves g4 as it was.
                        if (sender == cmbCommodity4 && !cmbCommodity4.Text.Equals("-Select One-"))
                        {
                            // The select yields fourteen columns in a fixed order: S#, igId, name,
                            // code, e2bRate, hsnCode, commodity, schemeMinimum, free and rack,
                            // then hsnId and shelflocationId twice each. All index-based code
                            // below depends on that order. The rack join takes the distinct
                            // locations of the group's stocked items, so a group stocked in two
                            // locations appears as two rows.
                            strCmd1 = "select 0 'S#',ig.igId,itemgroup 'Category/Brand Name',igCode 'Code',e2bRate,hs.hsnCode,cy.commodity,ig.schemeMinimum,ig.free,sh.shelflocation 'rack',ig.hsnId,ig.hsnId 'hsnId2',sh.shelflocationId,sh.shelflocationId 'shelflocationId2' from itemsgroup ig join commodities cy on ig.cyId=cy.cyId left join hsnCodes hs on ig.hsnId=hs.hsnId left join (select distinct igId,ik.shelflocationId,sh.shelflocation from itemsStock ik join itemsMaster im on ik.prodId=im.prodId join itemsShelflocations sh on ik.shelflocationId=sh.shelflocationId)sh on ig.igId=sh.igId where commodity=@commodity order by itemgroup";
                            cmdT.Parameters.AddWithValue("@commodity", cmbCommodity4.Text);
                        }
                        else if (sender == btnSearch4 && !txtItemGroup4.Text.Trim().Equals(""))
                        {
                            // The search matches names that start with the trimmed text, so "Col"
                            // finds both "Colgate" and "Colour".
                            strCmd1 = "select 0 'S#',ig.igId,itemgroup 'Category/Brand Name',igCode 'Code',e2bRate,hs.hsnCode,cy.commodity,ig.schemeMinimum,ig.free,sh.shelflocation 'rack',ig.hsnId,ig.hsnId 'hsnId2',sh.shelflocationId,sh.shelflocationId 'shelflocationId2' from itemsgroup ig join commodities cy on ig.cyId=cy.cyId left join hsnCodes hs on ig.hsnId=hs.hsnId left join (select distinct igId,ik.shelflocationId,sh.shelflocation from itemsStock ik join itemsMaster im on ik.prodId=im.prodId join itemsShelflocations sh on ik.shelflocationId=sh.shelflocationId)sh on ig.igId=sh.igId where itemgroup like @itemGroup + '%' order by itemgroup";
                            cmdT.Parameters.AddWithValue("@itemGroup", txtItemGroup4.Text.Trim());
                        }

                        cmdT.CommandText = strCmd1;
                        DAdapter1.SelectCommand = cmdT;
                        DAdapter1.Fill(DSet1);

                        g4.DataSource = DSet1.Tables[0];

                        // Fills S# with 1-based numbers. The bound stops one short of RowCount, as
                        // every row loop in these handlers does, so with 5 grid rows the numbers
                        // are 1 to 4 and the last row is left alone.
                        for (int RwNum = 0; RwNum < g4.RowCount - 1; RwNum++)
                            g4.Rows[RwNum].Cells[0].Value = (RwNum + 1).ToString();

                        // Hides every column from index hsh5 to the end. The lines after it hide
                        // igId, hsnCode and rack by position, and the columns at sm4 and fr4 by
                        // field.
                        for (int Col = hsh5; Col < g4.ColumnCount; Col++)
                            g4.Columns[Col].Visible = false;
                        g4.Columns[1].Visible = false;
                        g4.Columns[5].Visible = false;
                        g4.Columns[9].Visible = false;
                        g4.Columns[sm4].Visible = false;
                        g4.Columns[fr4].Visible = false;

                        float frmW1 = tabMain4.Width;
                        // frmW1 ends up equal to btn4.Width, because the tab width cancels out.
                        // With a tab 800 wide and btn4 40 wide: 40/800*100 = 5, and 800*5/100 =
                        // 40.
                        frmW1 = frmW1 * (btn4.Width / frmW1 * 100) / 100;

                        // Each width works out to the named control's width whatever frmW1 holds.
                        // With frmW1 = 40 and txtSL4 30 wide: 40*(30/40*100)/100 = 30. The grid
                        // columns therefore line up under the edit boxes. Convert.ToInt16 throws
                        // above 32767, and the catch would absorb that.
                        g4.RowHeadersWidth = Convert.ToInt16(frmW1 * (btn4.Width / frmW1 * 100) / 100);
                        g4.Columns[0].Width = Convert.ToInt16(frmW1 * (txtSL4.Width / frmW1 * 100) / 100);
                        g4.Columns[2].Width = Convert.ToInt16(frmW1 * (txtItemGroup4.Width / frmW1 * 100) / 100);
                        g4.Columns[3].Width = Convert.ToInt16(frmW1 * (txtCode4.Width / frmW1 * 100) / 100);
                        g4.Columns[4].Width = Convert.ToInt16(frmW1 * (txtE2bRate4.Width / frmW1 * 100) / 100);

                        g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g4.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g4.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    catch (Exception ex)
                    {
                    }
                }
        }

        /// <summary>
        /// Copies the clicked row's S#, name, code and e2bRate into the four edit boxes. The row
        /// check skips header clicks (RowIndex -1) and the last row. Values are read from
        /// CurrentRow, not from e.RowIndex. A null cell makes ToString throw, which stops the copy
        /// partway with the earlier boxes already filled.
        /// </summary>
        private void g4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g4.RowCount - 1)
                {
                    txtSL4.Text = g4.CurrentRow.Cells[0].Value.ToString();
                    txtItemGroup4.Text = g4.CurrentRow.Cells[2].Value.ToString();
                    txtCode4.Text = g4.CurrentRow.Cells[3].Value.ToString();
                    txtE2bRate4.Text = g4.CurrentRow.Cells[4].Value.ToString();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shared KeyUp handler for txtE2bRate4, txtMin6 and txtFree6. After each key it copies the
        /// box text into the matching cell of the current row, so the grid tracks the typing. sm4
        /// and fr4 index g6 here, which works because the g4 and g6 queries return the same column
        /// layout. With no current row the access throws and nothing is copied.
        /// </summary>
        private void txtE2bRate_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtE2bRate4)
                    g4.CurrentRow.Cells[er4].Value = txtE2bRate4.Text;
                else if (sender == txtMin6)
                    g6.CurrentRow.Cells[sm4].Value = txtMin6.Text;
                else if (sender == txtFree6)
                    g6.CurrentRow.Cells[fr4].Value = txtFree6.Text;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// On leaving a box, fills an empty or zero value with a default and writes it to the
        /// current row once more. A blank, "0" or "0.00" bill rate becomes "100.00". By the
        /// btnHelp4 text this is a percentage of the estimate rate, so 100 means the full rate.
        /// Other zero forms such as "0.0" are kept as typed. A blank minimum or free becomes "0".
        /// </summary>
        private void txtE2bRate_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtE2bRate4)
                {
                    if (txtE2bRate4.Text.Equals("") || txtE2bRate4.Text.Equals("0") || txtE2bRate4.Text.Equals("0.00"))
                        txtE2bRate4.Text = "100.00";
                    g4.CurrentRow.Cells[er4].Value = txtE2bRate4.Text;
                }
                else if (sender == txtMin6)
                {
                    if (txtMin6.Text.Equals(""))
                        txtMin6.Text = "0";
                    g6.CurrentRow.Cells[sm4].Value = txtMin6.Text;
                }
                else if (sender == txtFree6)
                {
                    if (txtFree6.Text.Equals(""))
                        txtFree6.Text = "0";
                    g6.CurrentRow.Cells[fr4].Value = txtFree6.Text;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes each row's e2bRate through update_itemsgroup_e2bRate. The two parameters are
        /// declared once and refilled per row, and their string values are converted to Int and
        /// Float on execution. Each row runs on its own. A bad value stops the loop with earlier
        /// rows already saved and the error is shown.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            DataGridViewRow Row1 = null;

            try
            {
                // The command text and two typed parameters are set once per click. The earlier
                // parameters on cmdW are cleared first so they do not remain.
                cmdW.CommandText = "update_itemsgroup_e2bRate"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdW.Parameters.Add("@pE2bRate", SqlDbType.Float);

                for (int RwNum = 0; RwNum < g4.RowCount - 1; RwNum++)
                {
                    Row1 = g4.Rows[RwNum];

                    // A row is saved only when its S# is set and not "0" and its igId parses above
                    // 0. The load numbered S# from 1, so every loaded row passes. int.Parse throws
                    // on a non-numeric igId, which ends the loop through the catch.
                    if (Row1.Cells[0].Value != null && !Row1.Cells[0].Value.ToString().Equals("0") &&
                        int.Parse(Row1.Cells[1].Value.ToString()) > 0)
                    {
                        // For example, igId "12" and rate "75" go in as strings and reach the
                        // procedure as Int 12 and Float 75.0.
                        cmdW.Parameters[0].Value = Row1.Cells[1].Value.ToString();
                        cmdW.Parameters[1].Value = Row1.Cells[4].Value.ToString();
                        
                        cmdW.ExecuteNonQuery();
                    }
                }

                // Shown only after every row in the loop has run without an exception.
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Setting ThrowException to false keeps the grid from throwing on a cell value it cannot
        /// parse or format, so a bad cell raises nothing.
        /// </summary>
        private void g4_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                e.ThrowException = false;
            }
            catch (Exception ex)
            {
            }
        }

        private void btnHelp4_Click(object sender, EventArgs e)
        {
            // Static help for the bill-rate tab. In its 75 example, the value typed against a
            // category in txtE2bRate4 makes bills come out at 75 percent of the estimate rate.
            string strH5 = "[This Tab & Menu activated via Hidden Settings Page]\n\nType Bill Rate in [%] over Estimate Rate against each Category\n" +
                            "Ex., A customer wants Bill to be generated in 75% of the Estimate rate.\nType 75 agaist its category Name\n\n" +
                            "[Additional Settings] See Store Settings->Settings1\n(i)   Put Tick against - Collect Tax [in Bill]\n(ii)  Remove Tick against - Collect Tax [in Estimate]\n" +
                            "(iii) Remove Tick against - Change Stock [in Bill]\n(iv)  Put Tick against - Change Stock [in Estimate]\n" +
                            "(v)   Remove Tick against - A/c Affected in Bill\n(vi)  Put Tick against - A/c Affected in Estimate\n" +
                            "(iv)  Put Tick against - Estimate Recorded";
            MessageBox.Show(strH5, "[Help?]");
        }

        private void txtItemGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter (char 13) moves focus from txtItemGroup to txtIgCode, and from txtIgCode
                // to cmbSalesTax. Double and single quotes are marked handled, so neither
                // character reaches either box.
                if (e.KeyChar == 13)
                {
                    if (sender == txtItemGroup)
                        txtIgCode.Focus();
                    else if(sender == txtIgCode)
                        cmbSalesTax.Focus();
                }
                else if (e.KeyChar == '"' || e.KeyChar == '\'')
                    e.Handled = true;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Loads g5 for the HSN, rack, profit and cess tab. chkProductList5 picks the mode: one row
        /// per item group, or one row per product. btnOk5 later reads the grid in the same mode.
        /// </summary>
        private void cmbCommodity5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The progress bar shows 25 of 200 on entry and 175 after binding. It is hidden at the
            // end even when no query ran.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;

            SqlDataAdapter DAdapter1 = new SqlDataAdapter();
            DataSet DSet1 = new DataSet();

            string strCmd1 = "";
            string Cond1 = "";

            if (formLoaded)
            {
                // The load goes ahead when a commodity is chosen or the search box has text. With
                // the placeholder showing and the box empty, only the progress bar flashes.
                if (!cmbCommodity5.Text.Equals("-Select One-") || !txtItemGroup5.Text.Trim().Equals(""))
                {

                    try
                    {
                        cmdT.Parameters.Clear();
                        // The two filters exclude each other: picking a commodity clears the
                        // search box, and a search resets the combo to its placeholder.
                        if (sender == cmbCommodity5)
                        {
                            Cond1 = "commodity=@commodity";
                            cmdT.Parameters.AddWithValue("@commodity", cmbCommodity5.Text);
                            txtItemGroup5.Text = "";
                        }
                        else if (sender == btnSearch5)
                        {
                            Cond1 = "itemgroup like @itemGroup + '%'";
                            cmdT.Parameters.AddWithValue("@itemGroup", txtItemGroup5.Text);

                            // formLoaded is dropped while the combo text is reset, so a
                            // SelectedIndexChanged raised by that reset runs no second query. The
                            // flag is restored at once.
                            formLoaded = false; cmbCommodity5.Text = "-Select One-"; formLoaded = true;
                        }

                        if (!chkProductList5.Checked)
                        {
                            // Group mode adds to the g4 columns the group's profit, its latest
                            // sales tax, and its latest cess rate with that rate's wef date. The
                            // latest row per igId is found by matching igId:date strings against
                            // igId:max(wef). Dates are in style 103 (dd/mm/yyyy), so every row
                            // dated on the latest day matches. The wef date is returned twice, as
                            // wef and wef2. Rows are ordered by tax rate when chkTaxRate5 is
                            // ticked, otherwise by group name.
                            strCmd1 = "select 0 'S#',ig.igId,itemgroup 'Category/Brand Name',igCode 'Code',e2bRate,hs.hsnCode,cy.commodity,ig.schemeMinimum," +
                               "ig.free,sh.shelflocation 'rack',ig.profit,ig2.salestax,ig3.rate,convert(varchar,ig3.wef,103) 'wef',ig.hsnId,ig.hsnId," +
                               "ig.hsnId 'hsnId2',sh.shelflocationId,sh.shelflocationId 'shelflocationId2',convert(varchar,ig3.wef,103) 'wef2',0 'prodId' " +
                               "from itemsgroup ig join commodities cy on ig.cyId=cy.cyId left join hsnCodes hs on ig.hsnId=hs.hsnId " +
                               "left join (select distinct im.igId,ik.shelflocationId,sh.shelflocation from itemsStock ik join itemsMaster im on ik.prodId=im.prodId " +
                               "join itemsShelflocations sh on ik.shelflocationId=sh.shelflocationId)sh on ig.igId=sh.igId left join " +
                               "(select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                               "WHERE  convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in (select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) " +
                               "from scheduleswef group by igId))ig2 on ig.igId=ig2.igId left join " +
                               "(select igId,rate,wef from itemcessrate wf " +
                               "WHERE  convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in (select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) " +
                               "from itemCessRate group by igId))ig3 on ig.igId=ig3.igId  where " + Cond1 + " order by " +
                               (chkTaxRate5.Checked?"ig2.salestax":"ig.itemgroup");
                        }
                        else
                        {
                            // Product mode gives one row per itemsMaster row, named by the item.
                            // The code is igCode followed by itemId, so "AB" and 7 give "AB7". Tax
                            // and cess are fixed at 0, both dates are today, and the real prodId
                            // sits in the last column. The rack join here is per prodId and has no
                            // distinct.
                            strCmd1 = "select 0 'S#',ig.igId,im.item 'Product Name',igCode+convert(varchar,im.itemId) 'Code',e2bRate,hs.hsnCode,cy.commodity,ig.schemeMinimum,ig.free,sh.shelflocation 'rack',"+
                                "ig.profit,0 'salestax',0 'rate',convert(varchar,getdate(),103) 'wef',ig.hsnId,ig.hsnId 'hsnId2',sh.shelflocationId,sh.shelflocationId 'shelflocationId2',convert(varchar,getdate(),103) 'wef2',im.prodId "+
                                "from itemsmaster im join itemsgroup ig on im.igId=ig.igId join commodities cy on ig.cyId=cy.cyId left join hsnCodes hs on ig.hsnId=hs.hsnId " +
                                "left join (select im.igId,im.prodId,ik.shelflocationId,sh.shelflocation from itemsStock ik join itemsMaster im on ik.prodId=im.prodId " +
                                "join itemsShelflocations sh on ik.shelflocationId=sh.shelflocationId)sh on im.prodId=sh.prodId where " + Cond1 + " order by ig.itemgroup,im.item";
                        }

                        cmdT.CommandText = strCmd1;
                        DAdapter1.SelectCommand = cmdT;
                        DAdapter1.Fill(DSet1);

                        // After a successful bind the mode checkbox is disabled. This keeps the
                        // mode fixed for the grid that btnOk5 will read.
                        g5.DataSource = DSet1.Tables[0]; mainPgbar.Value = 175; chkProductList5.Enabled = false;

                        for (int RwNum = 0; RwNum < g5.RowCount - 1; RwNum++)
                            g5.Rows[RwNum].Cells[sl5].Value = (RwNum + 1).ToString();

                        // Hides every column from hsh5 onward, then the igh5, er5, cy5, sm5 and
                        // fr5 columns.
                        for (int Col = hsh5; Col < g5.ColumnCount; Col++)
                            g5.Columns[Col].Visible = false;
                        g5.Columns[igh5].Visible = false; g5.Columns[er5].Visible = false; g5.Columns[cy5].Visible = false; 
                        g5.Columns[sm5].Visible = false; g5.Columns[fr5].Visible = false;

                        // frmW1 is not reassigned here, so each width is simply the control's
                        // width. With a tab 900 wide and txtSL5 45 wide: 900*(45/900*100)/100 =
                        // 45. Four columns get 2 to 5 extra pixels.
                        float frmW1 = tabMain5.Width;
                        
                        g5.RowHeadersWidth = Convert.ToInt16(frmW1 * (btn5.Width / frmW1 * 100) / 100);
                        g5.Columns[sl5].Width = Convert.ToInt16(frmW1 * (txtSL5.Width / frmW1 * 100) / 100);
                        g5.Columns[ig5].Width = Convert.ToInt16(frmW1 * (cmbCommodity5.Width / frmW1 * 100) / 100) + 2;
                        g5.Columns[ic5].Width = Convert.ToInt16(frmW1 * (txtCode5.Width / frmW1 * 100) / 100) + 5;
                        g5.Columns[hs5].Width = Convert.ToInt16(frmW1 * (txtHsnCode5.Width / frmW1 * 100) / 100) + 5;
                        g5.Columns[rk5].Width = Convert.ToInt16(frmW1 * (txtRackNo5.Width / frmW1 * 100) / 100);
                        g5.Columns[tx5].Width = Convert.ToInt16(frmW1 * (txtTaxRate5.Width / frmW1 * 100) / 100);
                        g5.Columns[pf5].Width = Convert.ToInt16(frmW1 * (txtProfit5.Width / frmW1 * 100) / 100);
                        g5.Columns[cs5].Width = Convert.ToInt16(frmW1 * (txtCessRate5.Width / frmW1 * 100) / 100);
                        g5.Columns[wf5].Width = Convert.ToInt16(frmW1 * (dtpWef5.Width / frmW1 * 100) / 100) + 3;

                        g5.Columns[sl5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[ic5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[hs5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[tx5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[pf5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[cs5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g5.Columns[wf5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        // Save is enabled whenever the grid has rows. btnOk5 disables itself after
                        // a save, so only a reload enables it again.
                        btnOk5.Enabled = g5.RowCount > 0 ? true : false;

                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Copies nine cells of the clicked row into the edit boxes and the date picker. The wef
        /// cell holds dd/mm/yyyy text, which is passed to dtpWef5.Text. DBNull cells give empty
        /// text. A null cell throws and stops the copy partway.
        /// </summary>
        private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g5.RowCount - 1)
                {
                    txtSL5.Text = g5.CurrentRow.Cells[sl5].Value.ToString();
                    txtItemGroup5.Text = g5.CurrentRow.Cells[ig5].Value.ToString();
                    txtCode5.Text = g5.CurrentRow.Cells[ic5].Value.ToString();
                    txtHsnCode5.Text = g5.CurrentRow.Cells[hs5].Value.ToString();
                    txtRackNo5.Text = g5.CurrentRow.Cells[rk5].Value.ToString();
                    txtTaxRate5.Text = g5.CurrentRow.Cells[tx5].Value.ToString();
                    txtCessRate5.Text = g5.CurrentRow.Cells[cs5].Value.ToString();
                    dtpWef5.Text = g5.CurrentRow.Cells[wf5].Value.ToString();
                    txtProfit5.Text = g5.CurrentRow.Cells[pf5].Value.ToString();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Every change is built into one SQL batch that runs once, at the end. Any exception while
        /// building, such as a null cell or a non-numeric igId, is caught before ExecuteNonQuery
        /// runs. Nothing from that attempt is written, and the error is shown.
        /// </summary>
        private void btnOk5_Click(object sender, EventArgs e)
        {
            DataGridViewRow Row1 = null;

            // The batch opens by declaring @pHsnId and @pRackId, which every lookup-or-insert
            // block reuses. Rack statements collect separately in strCmd2 and are appended last.
            string strCmd1 = "declare @pHsnId smallint,@pRackId smallint;"; string strCmd2 = "";
            string Sfx = "No Entries Changed..";
            // The picker date is converted once by CModule.yyyymmdd. It is bound as @wef only in
            // group mode, where the cess inserts use it.
            string wef = CModule.yyyymmdd(dtpWef5.Text);

            int hsnCount = 0; int rackCount = 0; int cessCount = 0;

            try
            {
                // Clears the parameters left on the shared cmdT by the last load, so the per-row
                // names added below do not collide with old ones.
                cmdT.Parameters.Clear();
                if (!chkProductList5.Checked)
                {
                    cmdT.Parameters.AddWithValue("@wef", wef);
                    for (int RwNum = 0; RwNum < g5.RowCount - 1; RwNum++)
                    {
                        Row1 = g5.Rows[RwNum];

                        // A profit update is added for every row whose profit cell is not empty,
                        // whether or not it changed. Parameter names carry the row number, so row
                        // 2 binds @profit2 and each value stays separate in the single batch.
                        if (!Row1.Cells[pf5].Value.ToString().Equals(""))
                        {
                            cmdT.Parameters.AddWithValue("@profit" + RwNum, Row1.Cells[pf5].Value.ToString());
                            strCmd1 = strCmd1 + "update itemsGroup set profit=@profit" + RwNum + " where igId=" + Row1.Cells[igh5].Value.ToString() + ";";
                        }

                        // A row's HSN counts as changed when its hsh5 and hs52 cells differ. The
                        // row also needs S# and an HSN cell present and an igId above 0.
                        if (Row1.Cells[sl5].Value != null && Row1.Cells[hs5].Value != null && int.Parse(Row1.Cells[igh5].Value.ToString()) > 0 &&
                            !Row1.Cells[hsh5].Value.ToString().Equals(Row1.Cells[hs52].Value.ToString()))
                        {
                            // A non-zero hs52 value is used as an existing hsnId and set on the
                            // group directly.
                            if (!Row1.Cells[hs52].Value.ToString().Equals("0")) // record found
                            {
                                strCmd1 = strCmd1 + "update itemsGroup set hsnId=" + Row1.Cells[hs52].Value.ToString() + " where igId=" + Row1.Cells[igh5].Value.ToString() + ";";
                                hsnCount++;
                            }
                            else if (Row1.Cells[hs52].Value.ToString().Equals("0") && Row1.Cells[hs5].Value.ToString().Trim().Length > 3)
                            {
                                // With a zero id and a typed code longer than 3 characters, the
                                // batch looks the code up and inserts it if it is missing. It then
                                // takes max(hsnId) as the new id. "8471" qualifies; "847" adds
                                // nothing.
                                cmdT.Parameters.AddWithValue("@hsn" + RwNum, Row1.Cells[hs5].Value.ToString().Trim());
                                strCmd1 = strCmd1 + "set @pHsnId=(select hsnId from hsnCodes where hsnCode=@hsn" + RwNum + "); " +
                                    "if @pHsnId is null begin " +
                                    " insert into hsnCodes(hsnCode) values(@hsn" + RwNum + "); " +
                                    "set @pHsnId=(select max(hsnId) from hsnCodes); " +
                                    "end " +
                                    " update itemsGroup set hsnId=@pHsnId where igId=" + Row1.Cells[igh5].Value.ToString() + ";";
                                hsnCount++;
                            }
                            else if (!Row1.Cells[hsh5].Value.ToString().Equals("0") && Row1.Cells[hs5].Value.ToString().Trim().Equals("")) // delete via updation
                            {
                                // When hsh5 is non-zero and the typed code is blank, the group's
                                // hsnId is set to 0.
                                strCmd1 = strCmd1 + "update itemsGroup set hsnId=0 where igId=" + Row1.Cells[igh5].Value.ToString() + ";";
                                hsnCount++;
                            }
                        }

                        // Every row with S#, a cess cell and igId above 0 binds its cess as @cessN
                        // and adds exactly one statement, because the two tests below are
                        // opposites.
                        if (Row1.Cells[sl5].Value != null && Row1.Cells[cs5].Value != null && int.Parse(Row1.Cells[igh5].Value.ToString()) > 0)
                        {
                            cmdT.Parameters.AddWithValue("@cess" + RwNum, Row1.Cells[cs5].Value.ToString());

                            // When the wfh5 and wf5 cells hold the same date, every itemCessRate
                            // row of the group is updated to the new rate. When they differ, a new
                            // row is inserted dated @wef.
                            if (Row1.Cells[wfh5].Value.ToString().Equals(Row1.Cells[wf5].Value.ToString()))
                            {
                                strCmd1 = strCmd1 + "update itemCessRate set rate=@cess" + RwNum + " where igId=" + Row1.Cells[igh5].Value.ToString() + ";";
                                cessCount++;
                            }

                            if (!Row1.Cells[wfh5].Value.ToString().Equals(Row1.Cells[wf5].Value.ToString()))
                            {
                                strCmd1 = strCmd1 + "insert into itemCessRate values(" + Row1.Cells[igh5].Value.ToString() + ",@cess" + RwNum + ",@wef)";
                                cessCount++;
                            }
                        }
                    }


            // The rack loop uses the same change test and the same three branches as the HSN loop.
            // Updates reach every itemsStock row of the group's products through the join on
            // itemsMaster.
            for (int RwNum = 0; RwNum < g5.RowCount - 1; RwNum++)
            {
                Row1 = g5.Rows[RwNum];

                if (Row1.Cells[sl5].Value != null && Row1.Cells[rk5].Value != null && int.Parse(Row1.Cells[igh5].Value.ToString()) > 0 && 
                    !Row1.Cells[rkh5].Value.ToString().Equals(Row1.Cells[rk52].Value.ToString()))
                {
                    if (!Row1.Cells[rk52].Value.ToString().Equals("0")) // record found
                    {
                        strCmd2 = strCmd2 + "update ik SET shelflocationId=" + Row1.Cells[rk52].Value.ToString() + " from itemsStock ik join itemsMaster im on ik.prodId=im.prodId where igId=" + Row1.Cells[igh5].Value.ToString() + ";";
                        rackCount++;
                    }
                    else if (Row1.Cells[rk52].Value.ToString().Equals("0") && Row1.Cells[rk5].Value.ToString().Trim().Length > 1)
                    {
                        cmdT.Parameters.AddWithValue("@rack" + RwNum, Row1.Cells[rk5].Value.ToString().Trim());
                        strCmd2 = strCmd2 + "set @pRackId=(select shelflocationId from itemsshelflocations where shelflocation=@rack" + RwNum + "); " +
                            "if @pRackId is null begin " +
                            " insert into itemsshelflocations(shelflocation,locationId) values(@rack" + RwNum + "," + DbModule.loginLocationId + "); " +
                            "set @pRackId=(select max(shelflocationId) from itemsshelflocations); " +
                            "end " +
                            " update ik SET shelflocationId=@pRackId from itemsStock ik join itemsMaster im on ik.prodId=im.prodId where igId=" + Row1.Cells[igh5].Value.ToString() + ";";
                        rackCount++;
                    }
                    else if (!Row1.Cells[rkh5].Value.ToString().Equals("0") && Row1.Cells[rk5].Value.ToString().Trim().Equals("")) // delete via updation
                    {
                        // A blank rack with a non-zero old id sets shelflocationId to 0 on all the
                        // group's stock rows.
                        strCmd2 = strCmd2 + "update ik SET shelflocationId=0 from itemsStock ik join itemsMaster im on ik.prodId=im.prodId where igId=" + Row1.Cells[igh5].Value.ToString() + ";";
                        rackCount++;
                    }
                }
            }
                }
                else
                {
                    // In product-list mode, updates are keyed on prodId and only HSN and rack are
                    // saved. Profit and cess edits in this grid are never written, so cessCount
                    // stays 0.
                    for (int RwNum = 0; RwNum < g5.RowCount - 1; RwNum++)
                    {
                        Row1 = g5.Rows[RwNum];

                        // The change test is the same as in group mode, but statements target
                        // single products by the id in the pih5 cell.
                        if (Row1.Cells[sl5].Value != null && Row1.Cells[hs5].Value != null && int.Parse(Row1.Cells[igh5].Value.ToString()) > 0 &&
                            !Row1.Cells[hsh5].Value.ToString().Equals(Row1.Cells[hs52].Value.ToString()))
                        {
                            if (!Row1.Cells[hs52].Value.ToString().Equals("0")) // record found
                            {
                                // Here the existing-id branch writes the hs52 value as quoted text
                                // into itemsMaster.hsncode. The new-code branch below sets
                                // itemsMaster.hsnId instead.
                                strCmd1 = strCmd1 + "update itemsMaster set hsncode='" + Row1.Cells[hs52].Value.ToString() + "' where prodId=" + Row1.Cells[pih5].Value.ToString() + ";";
                                hsnCount++;
                            }
                            else if (Row1.Cells[hs52].Value.ToString().Equals("0") && Row1.Cells[hs5].Value.ToString().Trim().Length > 3)
                            {
                                cmdT.Parameters.AddWithValue("@hsn" + RwNum, Row1.Cells[hs5].Value.ToString().Trim());
                                strCmd1 = strCmd1 + "set @pHsnId=(select hsnId from hsnCodes where hsnCode=@hsn" + RwNum + "); " +
                                    "if @pHsnId is null begin " +
                                    " insert into hsnCodes(hsnCode) values(@hsn" + RwNum + "); " +
                                    "set @pHsnId=(select max(hsnId) from hsnCodes); " +
                                    "end " +
                                    " update itemsMaster set hsnId=@pHsnId where prodId=" + Row1.Cells[pih5].Value.ToString() + ";";
                                hsnCount++;
                            }
                            else if (!Row1.Cells[hsh5].Value.ToString().Equals("0") && Row1.Cells[hs5].Value.ToString().Trim().Equals("")) // delete via updation
                            {
                                // A cleared HSN is stored as the text 'NA' in itemsMaster.hsncode.
                                strCmd1 = strCmd1 + "update itemsMaster set hsncode='NA' where prodId=" + Row1.Cells[pih5].Value.ToString() + ";";
                                hsnCount++;
                            }
                        }
                    }

                    for (int RwNum = 0; RwNum < g5.RowCount - 1; RwNum++)
                    {
                        Row1 = g5.Rows[RwNum];

                        // The product-mode rack loop updates itemsStock rows by prodId directly,
                        // with no join.
                        if (Row1.Cells[sl5].Value != null && Row1.Cells[rk5].Value != null && int.Parse(Row1.Cells[igh5].Value.ToString()) > 0 &&
                            !Row1.Cells[rkh5].Value.ToString().Equals(Row1.Cells[rk52].Value.ToString()))
                        {
                            if (!Row1.Cells[rk52].Value.ToString().Equals("0")) // record found
                            {
                                strCmd2 = strCmd2 + "update itemsStock SET shelflocationId=" + Row1.Cells[rk52].Value.ToString() + " where prodId=" + Row1.Cells[pih5].Value.ToString() + ";";
                                rackCount++;
                            }
                            else if (Row1.Cells[rk52].Value.ToString().Equals("0") && Row1.Cells[rk5].Value.ToString().Trim().Length > 1)
                            {
                                cmdT.Parameters.AddWithValue("@rack" + RwNum, Row1.Cells[rk5].Value.ToString().Trim());
                                strCmd2 = strCmd2 + "set @pRackId=(select shelflocationId from itemsshelflocations where shelflocation=@rack" + RwNum + "); " +
                                    "if @pRackId is null begin " +
                                    " insert into itemsshelflocations(shelflocation,locationId) values(@rack" + RwNum + "," + DbModule.loginLocationId + "); " +
                                    "set @pRackId=(select max(shelflocationId) from itemsshelflocations); " +
                                    "end " +
                                    " update itemsStock SET shelflocationId=@pRackId where prodId=" + Row1.Cells[pih5].Value.ToString() + ";";
                                rackCount++;
                            }
                            else if (!Row1.Cells[rkh5].Value.ToString().Equals("0") && Row1.Cells[rk5].Value.ToString().Trim().Equals("")) // delete via updation
                            {
                                strCmd2 = strCmd2 + "update itemsStock SET shelflocationId=0 where prodId=" + Row1.Cells[pih5].Value.ToString() + ";";
                                rackCount++;
                            }
                        }
                    }
                }

                if ((strCmd1+strCmd2).Length > 1)
                {
                    // Both strings run as one command, strCmd1 first. All profit, HSN and cess
                    // statements therefore run before any rack statement.
                    cmdT.CommandText = strCmd1 + strCmd2; cmdT.ExecuteNonQuery();
                    
                    // hsnCount, rackCount and cessCount count the HSN, rack and cess statements
                    // added. Profit updates are not counted.
                    Sfx = "OK, Saved.." + "[" + hsnCount.ToString() + " HSN Entries, " + rackCount.ToString() + " Rack Entries, " + cessCount.ToString() + " Cess Entries]";
                    // Disabling save stops the same batch from being resent. A reload through
                    // cmbCommodity5_SelectedIndexChanged enables it again.
                    btnOk5.Enabled = false;
                }

                // The note repeats the length rules of the new-entry branches: HSN codes need more
                // than 3 characters and rack names more than 1.
                MessageBox.Show(Sfx + "\n\n[Note: HSN Code, Min 4 Characters    Rack No, Min 2 Characters]", "[HSN & Rack No]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "[HSN & Rack No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void g5_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // Same suppression as g4_DataError: a cell value g5 cannot parse raises nothing.
                e.ThrowException = false;
            }
            catch (Exception ex)
            {
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Static explanation of HSN codes, shown from the HSN tab.
            string strH7 = "What is HSN Code?\n" +
                            "The Harmonized Commodity Description and Coding System generally referred to as “Harmonized System of Nomenclature” or simply “HSN” is a multipurpose international product nomenclature developed by the World Customs Organization.\n\n" +
                            "Why is it required?\nEvery business is required to declare list of goods they are dealing into. This declaration is required along with the HSN code of such commodity. System will automatically pick tax rate under GST regime based on these HSN codes. Thus it is of utmost importance to mention correct HSN codes at the time of enrollment or registration under GST";
            MessageBox.Show(strH7, "[What is HSN Code?]", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Loads g6 for editing scheme minimum and free quantities. It uses the same formLoaded
        /// gate, sender test and filters as cmbCommodity4_SelectedIndexChanged.
        /// </summary>
        private void cmbCommodity6_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter DAdapter1 = new SqlDataAdapter();
            DataSet DSet1 = new DataSet();

            string strCmd1 = "";

            if (formLoaded)
            {
                try
                {
                    cmdT.Parameters.Clear();
                    if (sender == cmbCommodity6 && !cmbCommodity6.Text.Equals("-Select One-"))
                    {
                        // The columns come in the same order as the g4 query, so the sm4 and fr4
                        // indices used by the edit handlers point at schemeMinimum and free here
                        // as well.
                        strCmd1 = "select 0 'S#',ig.igId,itemgroup 'Category/Brand Name',igCode 'Code',e2bRate,hs.hsnCode,cy.commodity,ig.schemeMinimum,ig.free,sh.shelflocation 'rack',ig.hsnId,ig.hsnId 'hsnId2',sh.shelflocationId,sh.shelflocationId 'shelflocationId2' from itemsgroup ig join commodities cy on ig.cyId=cy.cyId left join hsnCodes hs on ig.hsnId=hs.hsnId left join (select distinct im.igId,ik.shelflocationId,sh.shelflocation from itemsStock ik join itemsMaster im on ik.prodId=im.prodId join itemsShelflocations sh on ik.shelflocationId=sh.shelflocationId)sh on ig.igId=sh.igId where commodity=@commodity order by itemgroup";
                        cmdT.Parameters.AddWithValue("@commodity", cmbCommodity6.Text);
                    }
                    else if (sender == btnSearch6 && !txtItemGroup6.Text.Trim().Equals(""))
                    {
                        strCmd1 = "select 0 'S#',ig.igId,itemgroup 'Category/Brand Name',igCode 'Code',e2bRate,hs.hsnCode,cy.commodity,ig.schemeMinimum,ig.free,sh.shelflocation 'rack',ig.hsnId,ig.hsnId 'hsnId2',sh.shelflocationId,sh.shelflocationId 'shelflocationId2' from itemsgroup ig join commodities cy on ig.cyId=cy.cyId left join hsnCodes hs on ig.hsnId=hs.hsnId left join (select distinct im.igId,ik.shelflocationId,sh.shelflocation from itemsStock ik join itemsMaster im on ik.prodId=im.prodId join itemsShelflocations sh on ik.shelflocationId=sh.shelflocationId)sh on ig.igId=sh.igId where itemgroup like @itemGroup + '%' order by itemgroup";
                        cmdT.Parameters.AddWithValue("@itemGroup", txtItemGroup6.Text.Trim());
                    }

                    cmdT.CommandText = strCmd1;
                    DAdapter1.SelectCommand = cmdT;
                    DAdapter1.Fill(DSet1);

                    g6.DataSource = DSet1.Tables[0];

                    for (int RwNum = 0; RwNum < g6.RowCount - 1; RwNum++)
                        g6.Rows[RwNum].Cells[0].Value = (RwNum + 1).ToString();

                    // Hides igId, e2bRate, hsnCode and rack by position. Unlike g4 and g5, the
                    // columns from hsh5 onward are not hidden by this handler.
                    g6.Columns[1].Visible = false; g6.Columns[4].Visible = false;
                    g6.Columns[5].Visible = false; g6.Columns[9].Visible = false;

                    float frmW1 = tabMain6.Width;

                    // Each width again equals its control's width. The commodity column follows
                    // cmbCommodity62, and the name column gets 10 extra pixels.
                    g6.RowHeadersWidth = Convert.ToInt16(frmW1 * (btn6.Width / frmW1 * 100) / 100);
                    g6.Columns[0].Width = Convert.ToInt16(frmW1 * (txtSL6.Width / frmW1 * 100) / 100);
                    g6.Columns[2].Width = Convert.ToInt16(frmW1 * (txtItemGroup6.Width / frmW1 * 100) / 100) + 10;
                    g6.Columns[3].Width = Convert.ToInt16(frmW1 * (txtCode6.Width / frmW1 * 100) / 100);
                    g6.Columns[6].Width = Convert.ToInt16(frmW1 * (cmbCommodity62.Width / frmW1 * 100) / 100);
                    g6.Columns[sm4].Width = Convert.ToInt16(frmW1 * (txtMin6.Width / frmW1 * 100) / 100);
                    g6.Columns[fr4].Width = Convert.ToInt16(frmW1 * (txtFree6.Width / frmW1 * 100) / 100);

                    g6.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g6.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g6.Columns[sm4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g6.Columns[fr4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                catch (Exception ex)
                {
                }
            }
        }
    }
}
