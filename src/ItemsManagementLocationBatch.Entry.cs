/*
 * Lets a user browse and edit the stock batches of one item at a time. Clicking an item in grid g1
 * runs a SQL Server query through the shared command cmdT and fills grid g2 with that item's
 * batches for the login location; clicking a g2 row copies its cells into the edit boxes.
 * Key-press handlers limit what each box accepts, and the shared key-up handler writes each
 * keystroke back into the current g2 row, so g2 always holds the working values. g1_CellClick ends
 * by calling g2_CellClick for row 0, so the boxes show the first batch once a load finishes. The
 * flag g1Clicked is true while either click handler is filling controls.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace Welsaren
{
    public partial class ItemsManagementLocationBatch : Form
    {
        /// <summary>
        /// Only rows from 0 up to, but not including, the last row of g1 trigger a load. Clicks on
        /// the header (index -1) and on the last row do nothing beyond resetting the boxes above
        /// the guard.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The progress bar runs on a 0–200 scale. It shows 25 at the start, 125 once the
            // reader is open, and is hidden at the end whatever happens.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int i = -1;
            DataGridViewRow j;
            SqlDataReader srTmp = null;
            string[] stkS = null;

            txtSl.Text = "";
            txtBh.Text = "";
            txtEy.Text = "";
            txtOpStockA.Text = "0";
            // The flag is raised for the whole load. It is also set false inside the nested
            // g2_CellClick call, and again at the end of this method.
            g1Clicked = true;
            txtOpStockSub.Text = "0";
            txtValue.Text = "0.00";
            txtCurStockA.Text = "";
            txtMfg.Text = "";
            txtMrp.Text = "0.00";
            txtSp3W.Text = "0.00";
            txtSp2W.Text = "0.00";
            string cmdStr = "";
            string finYr;
            int x;
            // Builds a four-character fiscal-year key from the last two digits of the start year
            // and of the following year. For example, a start year ending in 07 gives "0708". It
            // is used only by the opening-stock query.
            finYr = CModule.beginFinYear.Year.ToString().Substring(2, 2) + CModule.beginFinYear.AddYears(1).Year.ToString().Substring(2, 2);
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    // Clears the boxes and blanks g2, but passes false so the commodity and
                    // item-group combos keep their selection.
                    clearControls(true, false);
                    // Sizes g2 to 200 rows so the reader loop can index rows directly. A 201st
                    // batch would throw when the loop reads past the last row; the catch would
                    // then end the load before the row-count trim and the button changes.
                    g2.RowCount = 200;
                    i = 0;
                    // Blanks every row except the last and puts "0" in the bih cell, so rows with
                    // no batch carry batch id 0 rather than an empty string.
                    while (i < g2.RowCount - 1)
                    {
                        j = g2.Rows[i];
                        for (x = 0; x < g2.ColumnCount; x++)
                            j.Cells[x].Value = "";

                        j.Cells[bih].Value = "0";
                        i++;
                    }

                    // When the form's Tag contains "opStock", the query also joins the opening
                    // stock for finYr. The other query returns a constant 0 as opStockA, so both
                    // readers expose the same columns to the loop below.
                    if (this.Tag.ToString().Contains("opStock"))
                    {
                        // When ruRatio is not 1, stock is shown as "whole/remainder": for example,
                        // stockA 25 with ruRatio 10 gives "2/5". Expiry uses CONVERT style 3
                        // (dd/mm/yy) cut from position 4 to give mm/yy. The location is
                        // loginLocationId, or 1 when that is not positive. The cutoff is today
                        // minus txtExpired months, and non-numeric txtExpired text throws into the
                        // catch. With the box checked the active filter is in('Y','Y'); unchecked
                        // it admits 'Y' and 'N'.
                        cmdStr = @"SELECT 0 'S#',ibk.batchId,batchNo,substring(CONVERT(varchar,expiryDate,3),4,5) 'expiry',case WHEN im.ruRatio=1 then convert(varchar,ibk.stockA) " +
                                "ELSE convert(varchar,convert(int,ibk.stockA/im.ruRatio)) + '/' +  convert(varchar,ibk.stockA-(im.ruRatio*(convert(int,ibk.stockA/im.ruRatio)))) END 'stockA',ibk.sp1,ibk.spw1,ibk.mrp,discountR,discountW, " +
                                "CASE WHEN m.code IS NULL THEN 'NA' ELSE m.code END 'code',case WHEN im.ruRatio=1 then convert(varchar,ok.opstockA) " +
                                "ELSE convert(varchar,convert(int,ok.opstockA/im.ruRatio)) + '/' +  convert(varchar,ok.opstockA-(im.ruRatio*(convert(int,ok.opstockA/im.ruRatio)))) END 'opStockA',ibk.mwp,ig.mrpSale,ibk.sp2,ibk.sp3,ibk.sp4,ibk.spw2,ibk.spw3,ibk.spw4,active,im.pr " +
                        "FROM itemsBatchStock ibk join itemsmaster im on ibk.prodId=im.prodId join itemsbatchOpstock ok on ibk.batchId=ok.batchId and finyear=" + finYr + " join itemsGroup ig on im.igId=ig.igId " +
                        "LEFT join makers m on ibk.makerId=m.makerId  WHERE im.prodId=@prodId" +
                        " AND locationId=" + ((DbModule.loginLocationId > 0) ? DbModule.loginLocationId : 1) +
                        " and expiryDate>='" + CModule.yyyymmdd(DateTime.Today.AddMonths(-1 * int.Parse(txtExpired.Text)).ToString("dd-MM-yyyy")) +
                        "' and active in('Y'," + (chkActiveOnly.Checked ? "'Y'" : "'N'") + ") order by expiryDate asc";
                    }
                    else
                    {
                        // Same columns and filters as the opening-stock query, but with no
                        // opening-stock join and no fiscal-year condition, and with opStockA fixed
                        // at 0.
                        cmdStr = @"SELECT 0 'S#',batchId,batchNo,substring(CONVERT(varchar,expiryDate,3),4,5) 'expiry',case WHEN im.ruRatio=1 then convert(varchar,ibk.stockA) " +
                            "ELSE convert(varchar,convert(int,ibk.stockA/im.ruRatio)) + '/' + convert(varchar,ibk.stockA-(im.ruRatio*(convert(int,ibk.stockA/im.ruRatio)))) END 'stockA',ibk.sp1,ibk.spw1,ibk.mrp,discountR,discountW, " +
                            "CASE WHEN m.code IS NULL THEN 'NA' ELSE m.code END 'code',0 'opStockA',ibk.mwp,ig.mrpSale,ibk.sp2,ibk.sp3,ibk.sp4,ibk.spw2,ibk.spw3,ibk.spw4,active,im.pr " +
                            "FROM itemsBatchStock ibk join itemsmaster im on ibk.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId " +
                            "LEFT join makers m on ibk.makerId=m.makerId  WHERE im.prodId=@prodId" +
                            " AND locationId=" + ((DbModule.loginLocationId > 0) ? DbModule.loginLocationId : 1) +
                            " and expiryDate>='" + CModule.yyyymmdd(DateTime.Today.AddMonths(-1 * int.Parse(txtExpired.Text)).ToString("dd-MM-yyyy")) +
                            "' and active in('Y'," + (chkActiveOnly.Checked ? "'Y'" : "'N'") + ") order by expiryDate asc";
                    }
                    // cmdT is shared with other handlers, so its parameters are cleared both
                    // before adding @prodId and right after the reader opens.
                    cmdT.CommandText = cmdStr;
                    cmdT.Parameters.Clear();
                    // The product id comes from the pih cell of g1's current row, not from
                    // e.RowIndex.
                    cmdT.Parameters.AddWithValue("@prodId", g1.CurrentRow.Cells[pih].Value.ToString());
                    srTmp = cmdT.ExecuteReader();
                    cmdT.Parameters.Clear();
                    mainPgbar.Value = 125;
                    // Starts at -1 so the first Read moves it to 0. After the loop, i is the index
                    // of the last filled row, or -1 when no batch matched.
                    i = -1;
                    while (srTmp.Read())
                    {
                        i++;
                        j = g2.Rows[i];
                        // Splits the formatted opening stock on '/': "2/5" puts 2 in os2 and 5 in
                        // sb2. Plain "0" fills only os2, so sb2 keeps the empty value set by the
                        // blanking loop.
                        stkS = srTmp["opStockA"].ToString().Split('/');
                        // The serial in sl2 marks the row as filled; g2_CellClick copies values
                        // into the boxes only when sl2 is non-empty.
                        j.Cells[sl2].Value = (i + 1).ToString();
                        j.Cells[bih].Value = srTmp["batchId"].ToString();
                        j.Cells[bh].Value = srTmp["batchNo"].ToString();
                        j.Cells[ey].Value = srTmp["expiry"].ToString();
                        j.Cells[os2].Value = stkS[0];
                        if (stkS.Length > 1)
                            j.Cells[sb2].Value = stkS[1];

                        j.Cells[vl].Value = "0.00";
                        // The stock text goes into both csk and csh. The edit boxes read csk,
                        // while csh keeps the value as loaded.
                        j.Cells[csk].Value = srTmp["stockA"].ToString();
                        j.Cells[csh].Value = j.Cells[csk].Value.ToString();
                        // The maker code fills both mf and mfp. Typing in txtMfg updates mf on
                        // each key and mfp on leave, so the two can diverge during editing.
                        j.Cells[mf].Value = srTmp["code"].ToString();
                        j.Cells[mfp].Value = srTmp["code"].ToString();
                        // Each price is parsed as float and formatted with fmtStr. A value that
                        // does not parse, such as an empty string from a NULL column, throws and
                        // leaves the remaining rows unloaded.
                        j.Cells[sp].Value = string.Format(fmtStr, float.Parse(srTmp["sp1"].ToString()));
                        j.Cells[spw].Value = string.Format(fmtStr, float.Parse(srTmp["spw1"].ToString()));
                        j.Cells[mrp].Value = string.Format(fmtStr, float.Parse(srTmp["mrp"].ToString()));
                        j.Cells[sp2].Value = string.Format(fmtStr, float.Parse(srTmp["sp2"].ToString()));
                        j.Cells[sp3].Value = string.Format(fmtStr, float.Parse(srTmp["sp3"].ToString()));
                        j.Cells[sp4].Value = string.Format(fmtStr, float.Parse(srTmp["sp4"].ToString()));
                        // bhh keeps the loaded batch number. Typing in txtBh overwrites bh only,
                        // so bhh still holds the value read from the database.
                        j.Cells[bhh].Value = srTmp["batchNo"].ToString();

                        j.Cells[mwp].Value = string.Format(fmtStr, float.Parse(srTmp["mwp"].ToString()));
                        j.Cells[spw2].Value = string.Format(fmtStr, float.Parse(srTmp["spw2"].ToString()));
                        j.Cells[spw3].Value = string.Format(fmtStr, float.Parse(srTmp["spw3"].ToString()));
                        j.Cells[spw4].Value = string.Format(fmtStr, float.Parse(srTmp["spw4"].ToString()));
                        j.Cells[atv].Value = srTmp["active"].ToString();
                        j.Cells[pr2].Value = string.Format(fmtStr, float.Parse(srTmp["pr"].ToString()));
                    }
                    // The reader is closed before g2_CellClick runs and before other handlers
                    // reuse cmdT.
                    srTmp.Close();
                    // Keeps the i+1 filled rows plus one spare row when Tag contains "manage", or
                    // eleven spare rows otherwise. For example, 3 batches (i = 2) give 4 or 14
                    // rows; no batches give 1 or 11.
                    g2.RowCount = i + (this.Tag.ToString().Contains("manage") ? 2 : 12);

                    // In manage mode the change and remove batch buttons are enabled; otherwise
                    // the OK button is enabled.
                    if (!this.Tag.ToString().Contains("manage"))
                        btnOK.Enabled = true;
                    else
                    {
                        btnChangeBatchNo.Enabled = true;
                        btnRemoveBatchNo.Enabled = true;
                    }

                    txtCode.Text = g1.CurrentRow.Cells[ic].Value.ToString();
                    txtItemName.Text = g1.CurrentRow.Cells[im].Value.ToString();
                    cmbRackNo.Text = "-Select One-";
                    // An empty shl cell leaves the rack combo on its placeholder text; otherwise
                    // the combo shows the stored rack value.
                    if (g1.CurrentRow.Cells[shl].Value.ToString().Equals(""))
                        cmbRackNo.Text = "-Select One-";
                    else
                        cmbRackNo.Text = g1.CurrentRow.Cells[shl].Value.ToString();

                    // The sub-unit opening-stock box is editable only when the item's ruh value is
                    // greater than 1. A non-integer ruh throws into the catch.
                    txtOpStockSub.ReadOnly = (int.Parse(g1.CurrentRow.Cells[ruh].Value.ToString()) > 1 ? false : true);
                    // Selects the first g2 row before calling g2_CellClick, which reads
                    // g2.CurrentRow rather than e.RowIndex. The synthetic event for cell (0, 0)
                    // therefore refers to the same row.
                    g2.CurrentCell = g2.Rows[0].Cells[0];
                    g2_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                }
            }
            catch (Exception ex)
            {
                // A reader left open by an exception is closed so cmdT's connection can run the
                // next command. The exception itself is not reported.
                if (srTmp != null && !srTmp.IsClosed)
                    srTmp.Close();
            }
            g1Clicked = false;
            mainPgbar.Visible = false;
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) reach the box.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        private void txtPurchaseRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Like the digit filter, but a '.' (char 46) is also let through.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 46)
                e.Handled = true;
        }

        private void txtOpStockA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        private void txtOpStock_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        private void txtOpStockSub_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        private void cmbRackNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed letters are upper-cased by replacing the key character before the combo
            // receives it.
            e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Expects a Tag such as "manage;4". When the part after ';' is an integer, the
                // first slot of CModule.displayorder equal to it is reset to 0; a Tag without ';'
                // skips this.
                string[] tag = Tag.ToString().Split(';');
                int i = 0;
                if (tag.Length > 1 && int.TryParse(tag[1], out i))
                {
                    for (i = 0; i < CModule.displayorder.Length; i++)
                    {
                        if (CModule.displayorder[i] == int.Parse(tag[1]))
                        {
                            CModule.displayorder[i] = 0;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error is shown, but the form still closes afterwards.
                MessageBox.Show(ex.Message);
            }
            Close();
        }

        private void cmbCommidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // The list is rebuilt only after formLoaded is set, so selection changes made while
            // the form is loading do not query the database.
            if (formLoaded)
            {
                try
                {
                    cmbItemGroup.Items.Clear();

                    // Lists groups of the chosen commodity whose names start with the trimmed
                    // txtItemGroup text. Empty text matches every group of that commodity.
                    string tmpstr = "SELECT 'ig' 'ftype',itemGroup 'fentry' " +
                            "FROM itemsGroup where cyId=(select cyId from commodities where " +
                            "commodity=@commodity) and itemGroup like @itemGroup + '%'";
                    cmdT.CommandText = tmpstr;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@commodity", cmbCommodity.Text);
                    cmdT.Parameters.AddWithValue("@itemGroup", txtItemGroup.Text.Trim());
                    SqlDataReader srTmp1 = cmdT.ExecuteReader();
                    cmdT.Parameters.Clear();
                    mainPgbar.Value = 125;
                    while (srTmp1.Read())
                    {
                        cmbItemGroup.Items.Add(srTmp1[1].ToString());
                    }
                    srTmp1.Close();
                    // The placeholder is added last. A count of 2 therefore means exactly one
                    // group matched, and that group (index 0) is selected automatically.
                    cmbItemGroup.Items.Add("-Select One-");
                    if (cmbItemGroup.Items.Count == 2)
                        cmbItemGroup.SelectedIndex = 0;
                    else
                        cmbItemGroup.Text = "-Select One-";
                }
                catch (Exception ex)
                { }
                mainPgbar.Visible = false;
            }
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            clearControls(true, true);
        }

        /// <summary>
        /// cleargrid blanks the g2 rows; clearCommodityCategory resets both combos to the
        /// placeholder. Errors are swallowed so a partly built form can still be cleared.
        /// </summary>
        private void clearControls(bool cleargrid, bool clearCommodityCategory)
        {
            int i = 0;
            int x = 0;

            try
            {
                txtCoCommision.Text = "0.00";
                txtItemName.Text = "";
                txtCode.Text = "";
                txtOpStockA.Text = "0";
                txtOpStockSub.Text = "0";
                txtFreshOsA.Text = "0";
                txtValue.Text = "0.00";
                txtMrp.Text = "0.00";
                txtSp3W.Text = "0.00";
                txtSp2W.Text = "0.00";
                btnOK.Enabled = false;
                btnChangeBatchNo.Enabled = false;
                btnRemoveBatchNo.Enabled = false;

                if (clearCommodityCategory)
                {
                    cmbCommodity.Text = "-Select One-";
                    cmbItemGroup.Text = "-Select One-";
                }

                if (cleargrid)
                {
                    i = 0;
                    // Blanks every row but the last, without setting bih to "0" and without
                    // changing the row count, unlike the loop in g1_CellClick.
                    while (i < g2.RowCount - 1)
                    {
                        DataGridViewRow j = g2.Rows[i];
                        x = 0;
                        while (x < g2.ColumnCount)
                        {
                            j.Cells[x].Value = "";
                            x++;
                        }
                        i = i + 1;
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        private void cmbCatelogCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
        }

        private void lvwMfg_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A mouse click reuses the key-press logic with a dummy 'z' key; that handler
                // ignores the key value.
                lvwMfg_KeyPress(sender, new KeyPressEventArgs('z'));
            }
            catch (Exception ex)
            { }
        }

        private void lvwMfg_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The selected maker's text goes into txtMfg, mfp and mf, and its third column
                // (SubItems[2]) into mfh. Focus returns to txtMfg whether or not anything was
                // selected.
                if (lvwMfg.Items.Count > 0 && lvwMfg.SelectedItems.Count > 0)
                {
                    txtMfg.Text = lvwMfg.SelectedItems[0].Text;
                    g2.CurrentRow.Cells[mfh].Value = lvwMfg.SelectedItems[0].SubItems[2].Text;
                    g2.CurrentRow.Cells[mfp].Value = txtMfg.Text.Trim();
                    g2.CurrentRow.Cells[mf].Value = txtMfg.Text.Trim();
                }
                txtMfg.Focus();

            }
            catch (Exception ex)
            { }
        }

        private void txtMfg_Leave(object sender, EventArgs e)
        {
            // The current row's mfp cell is updated from txtMfg only while listViewActive is
            // false.
            if (!listViewActive)
            {
                try
                {
                    g2.CurrentRow.Cells[mfp].Value = txtMfg.Text;
                }
                catch (Exception ex)
                { }
            }
        }

        /// <summary>
        /// The list is emptied as well as hidden, so it holds no stale entries when shown again.
        /// </summary>
        private void lvwMfg_Leave(object sender, EventArgs e)
        {
            try
            {
                lvwMfg.Items.Clear();
                lvwMfg.Visible = false;
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Shared by every edit box: sender selects which cell of the current g2 row receives the
        /// text. Because this runs on every key release, the grid tracks each keystroke.
        /// </summary>
        private void txtMfg_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtMfg)
                    g2.CurrentRow.Cells[mf].Value = txtMfg.Text.Trim();
                else if (sender == txtBh)
                    g2.CurrentRow.Cells[bh].Value = txtBh.Text;
                else if (sender == txtEy)
                {
                    g2.CurrentRow.Cells[ey].Value = txtEy.Text;
                    // Puts the caret after the third character when the text has just reached
                    // length 3.
                    if (txtEy.Text.Length == 3)
                        txtEy.Select(3, 0);

                    // Inserts the month/year slash after two typed characters, skipped on Back or
                    // Delete so the slash can be erased. For example, "12" becomes "12/" and "123"
                    // becomes "12/3"; the caret then moves to the end.
                    if (!txtEy.Text.Contains(@"/") && txtEy.Text.Length >= 2 && e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete)
                    {
                        if (txtEy.Text.Length < 3)
                            txtEy.Text = txtEy.Text.Substring(0) + @"/";
                        else
                            txtEy.Text = txtEy.Text.Substring(0, 2) + @"/" + txtEy.Text.Substring(2);
                        txtEy.Select(txtEy.Text.Length, 0);
                    }
                }
                else if (sender == txtOpStockA)
                    g2.CurrentRow.Cells[os2].Value = txtOpStockA.Text;
                else if (sender == txtFreshOsA)
                    g2.CurrentRow.Cells[osf].Value = txtFreshOsA.Text;
                else if (sender == txtOpStockSub)
                    g2.CurrentRow.Cells[sb2].Value = txtOpStockSub.Text;
                else if (sender == txtValue)
                    g2.CurrentRow.Cells[vl].Value = txtValue.Text;
                else if (sender == txtSp1W)
                    g2.CurrentRow.Cells[spw].Value = txtSp1W.Text;
                else if (sender == txtPurRate)
                    g2.CurrentRow.Cells[pr2].Value = txtPurRate.Text;
                else if (sender == txtMwp)
                    g2.CurrentRow.Cells[mwp].Value = txtMwp.Text;
                else if (sender == txtMrp)
                    g2.CurrentRow.Cells[mrp].Value = txtMrp.Text;
                else if (sender == txtActive)
                    g2.CurrentRow.Cells[atv].Value = txtActive.Text;
            }
            catch (Exception ex)
            { }
        }

        private void txtEy_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter (char 13) moves on to the opening stock box. Other keys are limited to
                // digits, backspace and a single '/'.
                if (e.KeyChar == 13)
                    txtOpStockA.Focus();
                else
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != @"/")
                        e.Handled = true;

                    if (txtEy.Text.Contains(@"/") && Convert.ToString(e.KeyChar) == @"/")
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            { }
        }

        private void txtBh_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter moves focus in the order txtBh → txtEy, txtOpStockA → txtOpStockSub,
                // txtOpStockSub → txtSp1; other boxes ignore Enter.
                if (e.KeyChar == 13)
                {
                    if (sender == txtBh)
                        txtEy.Focus();
                    else if (sender == txtOpStockA)
                        txtOpStockSub.Focus();
                    else if (sender == txtOpStockSub)
                        txtSp1.Focus();
                }
                else if (sender == txtOpStockA)
                {
                    // A decimal point is allowed in opening stock only when the item's ruh cell is
                    // exactly "1"; any other ruh allows whole numbers only.
                    if (g1.CurrentRow.Cells[ruh].Value.ToString().Equals("1"))
                    {
                        if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 46)
                            e.Handled = true;
                    }
                    else if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                        e.Handled = true;
                }
                else if (sender == txtFreshOsA)
                {
                    if (g1.CurrentRow.Cells[ruh].Value.ToString().Equals("1"))
                    {
                        if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 46)
                            e.Handled = true;
                    }
                    else if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                        e.Handled = true;
                }
                else if (sender == txtOpStockSub)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                        e.Handled = true;
                }
                else if (sender == txtSp1W)
                {
                    // Price boxes accept digits, backspace and one '.'. A second '.' is rejected
                    // by checking the box's current text.
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtSp1W.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtMwp)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtMwp.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtMrp)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtMrp.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtSp2W)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtSp2W.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtSp3W)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtSp3W.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtSp4W)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtSp4W.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtPurRate)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtPurRate.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtActive)
                {
                    // The key is upper-cased first, so 'y' and 'n' are accepted as Y and N; any
                    // other key except backspace is dropped.
                    e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
                    if (e.KeyChar != 8 && Convert.ToString(e.KeyChar) != "Y" && Convert.ToString(e.KeyChar) != "N")
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            { }
        }

        private void ItemsManagementLocationBatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the form surface empties and hides the maker list, the same as leaving
                // it.
                lvwMfg.Items.Clear();
                lvwMfg.Visible = false;
            }
            catch (Exception ex) { }
        }

        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Every box is reset to its default first. Rows that are blank, or cells that are
                // empty, therefore leave these defaults showing.
                txtSl.Text = "0";
                txtBh.Text = "";
                txtEy.Text = "00/00";
                txtOpStockA.Text = "0";
                txtFreshOsA.Text = "0";
                txtPurRate.Text = "0.00";
                g1Clicked = true;
                txtCurStockA.Text = "0";
                txtOpStockSub.Text = "0";
                txtValue.Text = "0.00";
                txtMfg.Text = "";
                txtSp1W.Text = "0.00";
                txtSp3.Text = "0.00";
                txtSp1.Text = "0.00";
                txtSp2.Text = "0.00";
                txtMrp.Text = "0.00";
                txtSp3W.Text = "0.00";
                txtSp2W.Text = "0.00";
                txtActive.Text = "Y";

                // The sl cell of the current row is numbered from e.RowIndex even when the row
                // holds no batch.
                g2.CurrentRow.Cells[sl].Value = (e.RowIndex + 1).ToString();

                // Values are copied only when sl2 is non-empty, that is, for rows filled by
                // g1_CellClick.
                if (g2.RowCount > 0 && g2.CurrentRow.Cells[sl2].Value.ToString() != "")
                {
                    if (g2.CurrentRow.Cells[sl2].Value.ToString() != "")
                        txtSl.Text = g2.CurrentRow.Cells[sl2].Value.ToString();

                    if (g2.CurrentRow.Cells[bh].Value.ToString() != "")
                        txtBh.Text = g2.CurrentRow.Cells[bh].Value.ToString().Trim();

                    if (g2.CurrentRow.Cells[ey].Value.ToString() != "")
                        txtEy.Text = g2.CurrentRow.Cells[ey].Value.ToString();

                    if (g2.CurrentRow.Cells[mf].Value.ToString() != "")
                        txtMfg.Text = g2.CurrentRow.Cells[mf].Value.ToString().Trim();

                    if (g2.CurrentRow.Cells[os2].Value.ToString() != "")
                        txtOpStockA.Text = g2.CurrentRow.Cells[os2].Value.ToString();

                    if (g2.CurrentRow.Cells[osf].Value.ToString() != "")
                        txtFreshOsA.Text = g2.CurrentRow.Cells[osf].Value.ToString();

                    if (g2.CurrentRow.Cells[csk].Value.ToString() != "")
                        txtCurStockA.Text = g2.CurrentRow.Cells[csk].Value.ToString();

                    if (g2.CurrentRow.Cells[sb2].Value.ToString() != "")
                        txtOpStockSub.Text = g2.CurrentRow.Cells[sb2].Value.ToString();

                    if (g2.CurrentRow.Cells[vl].Value.ToString() != "")
                        txtValue.Text = g2.CurrentRow.Cells[vl].Value.ToString();

                    // mf is copied a second time without trimming, so txtMfg ends up holding the
                    // untrimmed cell text.
                    if (g2.CurrentRow.Cells[mf].Value.ToString() != "")
                        txtMfg.Text = g2.CurrentRow.Cells[mf].Value.ToString();

                    if (g2.CurrentRow.Cells[sp].Value.ToString() != "")
                        txtSp1.Text = g2.CurrentRow.Cells[sp].Value.ToString();

                    if (g2.CurrentRow.Cells[mrp].Value.ToString() != "")
                        txtMrp.Text = g2.CurrentRow.Cells[mrp].Value.ToString();

                    if (g2.CurrentRow.Cells[spw].Value.ToString() != "")
                        txtSp1W.Text = g2.CurrentRow.Cells[spw].Value.ToString();

                    if (g2.CurrentRow.Cells[mwp].Value.ToString() != "")
                        txtMwp.Text = g2.CurrentRow.Cells[mwp].Value.ToString();

                    if (g2.CurrentRow.Cells[sp2].Value.ToString() != "")
                        txtSp2.Text = g2.CurrentRow.Cells[sp2].Value.ToString();

                    if (g2.CurrentRow.Cells[sp3].Value.ToString() != "")
                        txtSp3.Text = g2.CurrentRow.Cells[sp3].Value.ToString();

                    if (g2.CurrentRow.Cells[sp4].Value.ToString() != "")
                        txtSp4.Text = g2.CurrentRow.Cells[sp4].Value.ToString();

                    if (g2.CurrentRow.Cells[spw2].Value.ToString() != "")
                        txtSp2W.Text = g2.CurrentRow.Cells[spw2].Value.ToString();

                    if (g2.CurrentRow.Cells[spw3].Value.ToString() != "")
                        txtSp3W.Text = g2.CurrentRow.Cells[spw3].Value.ToString();

                    if (g2.CurrentRow.Cells[spw4].Value.ToString() != "")
                        txtSp4W.Text = g2.CurrentRow.Cells[spw4].Value.ToString();

                    if (g2.CurrentRow.Cells[atv].Value.ToString() != "")
                        txtActive.Text = g2.CurrentRow.Cells[atv].Value.ToString();

                    if (g2.CurrentRow.Cells[pr2].Value.ToString() != "")
                        txtPurRate.Text = g2.CurrentRow.Cells[pr2].Value.ToString();

                    // Focus goes to the box that matches the clicked column; clicks on any other
                    // column leave focus where it was.
                    if (e.ColumnIndex == bh)
                        txtBh.Focus();
                    else if (e.ColumnIndex == ey)
                        txtEy.Focus();
                    else if (e.ColumnIndex == os2)
                        txtOpStockA.Focus();
                    else if (e.ColumnIndex == osf)
                        txtFreshOsA.Focus();
                    else if (e.ColumnIndex == sb2)
                        txtOpStockSub.Focus();
                    else if (e.ColumnIndex == mf)
                        txtMfg.Focus();
                    else if (e.ColumnIndex == sp)
                        txtSp1.Focus();
                    else if (e.ColumnIndex == sp2)
                        txtSp2.Focus();
                    else if (e.ColumnIndex == sp3)
                        txtSp3.Focus();
                    else if (e.ColumnIndex == sp4)
                        txtSp4.Focus();
                    else if (e.ColumnIndex == mrp)
                        txtMrp.Focus();
                    else if (e.ColumnIndex == mwp)
                        txtMwp.Focus();
                    else if (e.ColumnIndex == spw)
                        txtSp1W.Focus();
                    else if (e.ColumnIndex == spw2)
                        txtSp2W.Focus();
                    else if (e.ColumnIndex == spw3)
                        txtSp3W.Focus();
                    else if (e.ColumnIndex == spw4)
                        txtSp4W.Focus();
                    else if (e.ColumnIndex == pr2)
                        txtPurRate.Focus();

                    // The remove button is labelled with the batch number just loaded. OK is
                    // enabled for any filled row, in manage mode too.
                    btnRemoveBatchNo.Text = "Remove [" + txtBh.Text + "]";
                    btnOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
            }
            // Cleared here as well, so it is already false when control returns to g1_CellClick.
            g1Clicked = false;
        }

    }
}
