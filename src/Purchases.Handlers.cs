/*
 * Event handlers of the purchases form, grouped by the page they serve: key filters and
 * leave-formatting for the entry boxes, expense lines, currencies, the purchase list with invoice
 * renumbering and Excel export, debit-note search, removal and printing, and stored settings.
 * Database work other than returnLines goes through the shared command cmdT, whose text is
 * replaced and parameters cleared before each use, with any reader closed before the next. Amounts
 * are read with number and shown with fmtStr. Some state lives in control Tags: btnPdfPrintR.Tag
 * holds the srcId of the return found, g5.Tag the next free currency row, and lblCurrency.Tag a
 * currency id and rate.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class Purchases : System.Windows.Forms.Form
    {
        /// <summary>A box entered: its text selected, so that typing replaces it.</summary>
        private void txtQy_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Same as txtQy_Enter. Each of these handlers casts sender, so any TextBox wired to one
        /// works, but any other sender makes the cast throw.
        /// </summary>
        private void txtRt_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtEy_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtDrP_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtTotal_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtGrWeight_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtAcName9_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Amount boxes take digits, one point and Backspace. Enter is taken here but moves on
        /// in the box's KeyUp (moving here too took the focus two boxes on, and the rate's KeyUp,
        /// which closes the line, came to the box after it).
        /// </summary>
        private void amountKey(object sender, KeyPressEventArgs e)
        {
            // Casting sender lets one filter serve every amount box; the point check below looks
            // at that box's own text.
            TextBox t = (TextBox)sender;
            // (char)13 is Enter. Setting Handled suppresses only the character, and the KeyUp
            // event still arrives afterwards.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
            else if (!(char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || (e.KeyChar == '.' && !t.Text.Contains("."))))
            {
                // Only digits, Backspace ((char)8) and a '.' while the text has none get through.
                // In "12.5" a second '.' is swallowed, while in "125" it is accepted. A minus sign
                // is always rejected here.
                e.Handled = true;
            }
        }

        /// <summary>Whole numbers only (days, offsets, sizes); Enter is taken, as in amountKey.</summary>
        private void wholeKey(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Enter is handled the same way as in amountKey.
                e.Handled = true;
            }
            else if (!(char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == '-'))
            {
                // '-' is accepted at any position and any number of times, so text such as "1-2"
                // can be typed; txtLoginPageOffset_Leave turns such text into 0.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Per-box KeyPress handlers forward to the shared filters: amount boxes to amountKey, and
        /// the grace days and offset boxes to wholeKey.
        /// </summary>
        private void txtMrp_KeyPress(object sender, KeyPressEventArgs e) { amountKey(sender, e); }
        private void txtMwp_KeyPress(object sender, KeyPressEventArgs e) { amountKey(sender, e); }
        private void txtFr_KeyPress(object sender, KeyPressEventArgs e) { amountKey(sender, e); }
        private void txtDc_KeyPress(object sender, KeyPressEventArgs e) { amountKey(sender, e); }
        private void txtDrP_KeyPress(object sender, KeyPressEventArgs e) { amountKey(sender, e); }
        private void txtDr_KeyPress(object sender, KeyPressEventArgs e) { amountKey(sender, e); }
        private void txtExgRate5_KeyPress(object sender, KeyPressEventArgs e) { amountKey(sender, e); }
        private void txtTotal_KeyPress(object sender, KeyPressEventArgs e) { amountKey(sender, e); }
        private void txtGrWeight_KeyPress(object sender, KeyPressEventArgs e) { amountKey(sender, e); }
        private void txtGraceDays_KeyPress(object sender, KeyPressEventArgs e) { wholeKey(sender, e); }
        private void txtLoginPageOffset_KeyPress(object sender, KeyPressEventArgs e) { wholeKey(sender, e); }

        /// <summary>Batch numbers are typed in capitals; Enter moves on.</summary>
        private void txtBn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Replacing KeyChar changes the character the box inserts. ToUpper returns digits,
            // symbols and control keys unchanged.
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        /// <summary>
        /// The entry number box gets the same upper-casing.
        /// </summary>
        private void txtEntryNo9_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        /// <summary>An amount box left: its figure shown with the shop's decimals.</summary>
        private void amountLeave(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            // The text is always rewritten as number(t.Text) formatted with fmtStr, even when it
            // was not changed.
            t.Text = string.Format(fmtStr, number(t.Text));
        }

        private void txtMrp_Leave(object sender, EventArgs e) { amountLeave(sender, e); }
        private void txtMwp_Leave(object sender, EventArgs e) { amountLeave(sender, e); }
        private void txtDc_Leave(object sender, EventArgs e) { amountLeave(sender, e); }
        private void txtDrP_Leave(object sender, EventArgs e) { amountLeave(sender, e); }
        /// <summary>The exchange rate keeps its decimals (up to nine, as its caption says); the expense boxes that share this handler get the shop's.</summary>
        private void txtExgRate5_Leave(object sender, EventArgs e)
        {
            // This handler is shared, so sender tells the exchange-rate box apart from the expense
            // boxes.
            if (sender == txtExgRate5)
            {
                // The format "0.00#######" gives at least two and at most nine decimals: 82.5
                // shows as 82.50 and 82.125 as 82.125.
                txtExgRate5.Text = string.Format("{0:0.00#######}", number(txtExgRate5.Text));
            }
            else
            {
                // Every other box wired to this handler falls through to the common formatting.
                amountLeave(sender, e);
            }
        }
        private void txtGrWeight_Leave(object sender, EventArgs e) { amountLeave(sender, e); }

        /// <summary>The return's expenses from the party: shown with decimals, the totals found again.</summary>
        private void txtTotal_Leave(object sender, EventArgs e)
        {
            amountLeave(sender, e);
            // findTotals runs only after the box has been rewritten in the formatted form.
            findTotals();
        }

        /// <summary>A column offset left empty counts as 0.</summary>
        private void txtLoginPageOffset_Leave(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            int n;
            // The text is trimmed, then parsed: " 12 " becomes 12, while empty text, "1-2" or a
            // value beyond int's range becomes 0.
            t.Text = int.TryParse(t.Text.Trim(), out n) ? n.ToString() : "0";
        }

        private void txtBn_Leave(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            // Leaving trims and upper-cases the whole text, which also covers pasted text, since
            // pasting raises no KeyPress.
            t.Text = t.Text.Trim().ToUpper();
        }

        /// <summary>Line boxes (MRP, MWP, discounts): the line and totals found again as they are typed, Enter moves on.</summary>
        private void txtMwp_KeyUp(object sender, KeyEventArgs e) { txtCs_KeyUp(sender, e); }
        /// <summary>
        /// All four forward to txtCs_KeyUp, so these boxes react to keys exactly as that box does.
        /// </summary>
        private void txtRr2_KeyUp(object sender, KeyEventArgs e) { txtCs_KeyUp(sender, e); }
        private void txtDrW_KeyUp(object sender, KeyEventArgs e) { txtCs_KeyUp(sender, e); }
        private void txtDc_KeyUp(object sender, KeyEventArgs e) { txtCs_KeyUp(sender, e); }

        /// <summary>
        /// The gold page's weights: net weight = gross - stone, amount = net x gram rate + value
        /// addition, as they are typed.
        /// </summary>
        private void txtGrWeight_KeyUp(object sender, KeyEventArgs e)
        {
            // Net weight is worked out on every key release. When the key came from the net box
            // itself, its text is left alone so typing there is not overwritten.
            float net = number(txtGrWeight.Text) - number(txtStWeight.Text);
            if (sender != txtNtWeight)
            {
                txtNtWeight.Text = string.Format(fmtStr, net);
            }
            // The amount always uses the net box's text, whether typed or computed. Gross 10 and
            // stone 2 give net 8; with a gram rate of 500 and value addition of 100, the amount is
            // 8 x 500 + 100 = 4100.
            txtAm.Text = string.Format(fmtStr, number(txtNtWeight.Text) * number(txtGmRate.Text) + number(txtVaRs.Text));
        }

        /// <summary>An expense line's account typed: Down opens its suggestions.</summary>
        private void txtAcName9_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox t = (TextBox)sender;
            // The list is compared by reference and attached only the first time, so later keys do
            // not reassign it. Any key down does this, not only Down.
            if (t.AutoCompleteCustomSource != acAcNoList)
            {
                t.AutoCompleteCustomSource = acAcNoList;
                t.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                t.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
        }

        /// <summary>Enter in an expense box moves to the next; in the last adds the line.</summary>
        private void txtAcName9_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The two boxes checked here end their expense entry, so Enter there adds the line
                // instead of moving on.
                if (sender == txtTaxRs9 || sender == txtEntryNo92)
                {
                    btnAdd9_Click(sender, e);
                }
                else
                {
                    // With forward, tabStopOnly, nested and wrap all true, focus goes to the next
                    // tab stop and wraps to the first one after the last.
                    SelectNextControl((Control)sender, true, true, true, true);
                }
            }
        }

        /// <summary>An account name left: its id and number looked up from the list read in Load.</summary>
        private void txtAcName9_Leave(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            // txtAcName9 fills txtAcNo9; any other sender fills txtAcNo92.
            TextBox no = sender == txtAcName9 ? txtAcNo9 : txtAcNo92;
            // Both are cleared first, so a name missing from the list leaves an empty number and
            // Tag "0", which btnAdd9_Click rejects.
            no.Text = "";
            no.Tag = "0";
            // Keys are "id;number;..." and the values are the names. The first key found whose
            // name equals the trimmed text wins. The comparison is case-sensitive, so "cash" does
            // not match "CASH".
            foreach (string key in acAcNoList2.Keys)
            {
                if (acAcNoList2[key].ToString().Equals(t.Text.Trim()))
                {
                    string[] k = key.Split(';');
                    no.Tag = k[0];
                    no.Text = k[1];
                    break;
                }
            }
        }

        /// <summary>
        /// A supplier chosen: its currency and rate, as the list read in Load carries them
        /// ("accId;code;type;0.00;currencyId;code;rate"), shown and kept for the save.
        /// </summary>
        private void cmbCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The home currency with Tag "0;1" is the default, kept when no entry below qualifies.
            lblCurrency.Tag = "0;1";
            lblCurrency.Text = "Currency " + DbModule.gCurrency;
            foreach (string key in acAcNoList2.Keys)
            {
                string[] k = key.Split(';');
                // A key qualifies only with at least seven fields, a type other than E, a name
                // equal to the combo text and a currency id other than "0". For example,
                // "12;S01;S;0.00;3;USD;82.5" gives Tag "3;82.5" and the text "USD: 82.5".
                if (k.Length > 6 && !k[2].Equals("E") && acAcNoList2[key].ToString().Equals(cmbCustomer.Text.Trim()) && !k[4].Equals("0"))
                {
                    lblCurrency.Tag = k[4] + ";" + k[6];
                    lblCurrency.Text = k[5] + ": " + k[6];
                    break;
                }
            }
        }

        /// <summary>
        /// An invoice expense: the account (debited) and the party (credited) with the amount
        /// into the expense grid; the invoice's freight box takes their sum.
        /// </summary>
        private void btnAdd9_Click(object sender, EventArgs e)
        {
            // The lookup for the first account box runs again, so its Tag matches the name now
            // typed whatever happened since the box was left.
            txtAcName9_Leave(txtAcName9, e);
            // Tag "0" means the name matched no account; an amount of zero or less is refused too.
            if (txtAcNo9.Tag == null || txtAcNo9.Tag.ToString().Equals("0") || number(txtAmount9.Text) <= 0)
            {
                MessageBox.Show("Type Account Name and Amount..", "Expense!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtAcName9.Focus();
                return;
            }
            // Looks for the first row with no account name. The search stops at the last row
            // (RowCount - 1), so i is always a valid index when the grid has rows, and the last
            // row is taken once every earlier row holds a name.
            int i = 0;
            while (i < g9.RowCount - 1 && !cell(g9.Rows[i], an9).Equals(""))
            {
                i++;
            }
            DataGridViewRow r = g9.Rows[i];
            r.Cells[ach9].Value = txtAcNo9.Tag.ToString();
            r.Cells[an9].Value = txtAcName9.Text.Trim();
            r.Cells[ac9].Value = txtAcNo9.Text;
            // The serial is the row position plus one.
            r.Cells[sl9].Value = (i + 1).ToString();
            r.Cells[am9].Value = string.Format(fmtStr, number(txtAmount9.Text));
            r.Cells[tx9].Value = string.Format(fmtStr, number(txtTaxRs9.Text));
            // The sum runs over every row of g9, so the freight box shows all expense amounts
            // entered: rows of 100 and 50 give 150.
            float sum = 0;
            for (int j = 0; j < g9.RowCount; j++)
            {
                sum += number(cell(g9.Rows[j], am9));
            }
            txtExp2Party.Text = string.Format(fmtStr, sum);
            // The name, amount and tax boxes are cleared for the next line. txtAcNo9 keeps its
            // text and Tag until the name box is next left.
            txtAcName9.Text = "";
            txtAmount9.Text = "";
            txtTaxRs9.Text = "";
            findTotals();
        }

        private void dtpDate9_ValueChanged(object sender, EventArgs e)
        {
            // The expense page's date drives the invoice date; tabControl_SelectedIndexChanged
            // copies the other way when that page opens.
            dtpDate.Value = dtpDate9.Value;
        }

        /// <summary>A return dated: the date the invoice boxes show follows it.</summary>
        private void dtpPurDate_ValueChanged(object sender, EventArgs e)
        {
            dtpDate3.Value = dtpReturnDate.Value;
        }

        /// <summary>A currency row clicked: its values into the boxes and Change offered for an edit.</summary>
        private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header arrive with RowIndex -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow r = g5.Rows[e.RowIndex];
            // Column 0 holds the serial shown and column 1 the currency id kept in Tag;
            // btnOk5_Click uses these to choose the row and the record. Column 2, the caption, is
            // not read back.
            lblSlNo5.Text = cell(r, 0);
            lblSlNo5.Tag = cell(r, 1);
            txtExgRate5.Text = cell(r, 3);
            txtCurrency5.Text = cell(r, 4);
            txtAbvr5.Text = cell(r, 5);
            btnEdit5.Enabled = true;
            btnClear5.Enabled = true;
        }

        private void btnClear5_Click(object sender, EventArgs e)
        {
            // Tag "0" makes the next save an insert, even if Edit is pressed.
            lblSlNo5.Text = "";
            lblSlNo5.Tag = "0";
            txtExgRate5.Text = "";
            txtCurrency5.Text = "";
            txtAbvr5.Text = "";
            btnEdit5.Enabled = false;
        }

        /// <summary>A currency added (OK) or changed (Edit, the row clicked): name, abbreviation, rate.</summary>
        private void btnOk5_Click(object sender, EventArgs e)
        {
            if (txtCurrency5.Text.Trim().Equals("") || txtAbvr5.Text.Trim().Equals("") || number(txtExgRate5.Text) <= 0)
            {
                MessageBox.Show("Type Currency, Abbreviation and Rate..", "Currency!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // An update needs both the Edit button as sender and a clicked row's id. Any other
            // case inserts a new currency.
            bool edit = sender == btnEdit5 && lblSlNo5.Tag != null && !lblSlNo5.Tag.ToString().Equals("0");
            cmdT.CommandText = edit ? "update currencies set currency=@pCurrency,abvr=@pAbvr,exgrate=@pRate where currencyId=@pId"
                : "insert into currencies(currency,abvr,exgrate) values(@pCurrency,@pAbvr,@pRate)";
            cmdT.Parameters.Clear();
            // Name and abbreviation are stored trimmed and upper-cased, the same text later
            // written to the grid.
            cmdT.Parameters.AddWithValue("@pCurrency", txtCurrency5.Text.Trim().ToUpper());
            cmdT.Parameters.AddWithValue("@pAbvr", txtAbvr5.Text.Trim().ToUpper());
            cmdT.Parameters.AddWithValue("@pRate", number(txtExgRate5.Text));
            if (edit)
            {
                cmdT.Parameters.AddWithValue("@pId", int.Parse(lblSlNo5.Tag.ToString()));
            }
            try
            {
                // If the database call fails, the grid is left untouched and the boxes keep their
                // text for another try.
                cmdT.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Currency!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // An edit goes back to the row named by its serial (serial 3 is index 2). A new
            // currency goes to the row index held in g5.Tag, which must already hold a number or
            // int.Parse throws, and which then moves on by one.
            int i = edit ? int.Parse(lblSlNo5.Text) - 1 : int.Parse(g5.Tag.ToString());
            DataGridViewRow r = g5.Rows[i];
            r.Cells[0].Value = (i + 1).ToString();
            r.Cells[2].Value = "1 " + DbModule.gCurrency + " is Equal to";
            r.Cells[3].Value = txtExgRate5.Text;
            r.Cells[4].Value = txtCurrency5.Text.Trim().ToUpper();
            r.Cells[5].Value = txtAbvr5.Text.Trim().ToUpper();
            if (!edit)
            {
                g5.Tag = (i + 1).ToString();
            }
            // Clearing reuses btnClear5_Click, which also resets Tag to "0" so the next save is an
            // insert.
            btnClear5_Click(sender, e);
        }

        /// <summary>The purchases of the dates (and the supplier, unless CASH) listed.</summary>
        private void btnPurchaseSearch_Click(object sender, EventArgs e)
        {
            // Both ends are the chosen days at midnight. "CASH" in the supplier box lists every
            // supplier; any other text lists only that supplier's purchases. Style 103 shows the
            // date as dd/mm/yyyy.
            cmdT.CommandText = "select pm.entryNo,convert(varchar,pm.purchaseDate,103) 'date',c.customer,pm.amount,pm.srcId from purchaseMaster pm join customers c on pm.accId=c.accId " +
                "where pm.purchaseDate between @pFrom and @pTo and (@pCustomer='CASH' or c.customer=@pCustomer) order by pm.purchaseDate,pm.entryNo";
            cmdT.Parameters.Clear();
            cmdT.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFromDate2.Value.Date;
            cmdT.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpToDate2.Value.Date;
            cmdT.Parameters.AddWithValue("@pCustomer", cmbCustomer2.Text.Trim());
            SqlDataReader r = cmdT.ExecuteReader();
            // The columns are set up again on each search; column 4 keeps srcId out of sight.
            g41.Rows.Clear();
            g41.ColumnCount = 5;
            g41.Columns[0].HeaderText = "Invoice#";
            g41.Columns[1].HeaderText = "Date";
            g41.Columns[2].HeaderText = "Supplier";
            g41.Columns[3].HeaderText = "Amount";
            g41.Columns[4].Visible = false;
            float total = 0;
            while (r.Read())
            {
                g41.Rows.Add(r[0].ToString(), r[1].ToString(), r[2].ToString(), string.Format(fmtStr, r[3]), r[4].ToString());
                // The total adds each amount as it is read, so lblTotal4 matches exactly the
                // listed rows.
                total += Convert.ToSingle(r[3]);
            }
            // The reader is closed before cmdT is used again, because a connection allows only one
            // open reader unless multiple active result sets are turned on.
            r.Close();
            lblTotal4.Text = string.Format(fmtStr, total);
            // Export is offered only when something is listed. The old-number box is cleared and
            // OK stays disabled until a row is clicked.
            btnExcel2.Enabled = g41.RowCount > 0;
            txtEntryNo23.Text = "";
            btnOk4.Enabled = false;
        }

        /// <summary>An invoice's number changed from the old (first box) to the new (second box).</summary>
        private void btnOk4_Click(object sender, EventArgs e)
        {
            string oldNo = txtEntryNo23.Text.Trim(), newNo = txtEntryNo24.Text.Trim();
            if (oldNo.Equals("") || newNo.Equals(""))
            {
                MessageBox.Show("Type Old and New Invoice Nos..", "Invoice No!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // One batch renumbers the master rows, then sets entryNo of their sources rows, found
            // through the renumbered masters, to "Inv#: " plus the new number. ExecuteNonQuery
            // discards the result set of the final select.
            cmdT.CommandText = "update purchaseMaster set entryNo=@pNew where entryNo=@pOld;update sources set entryNo='Inv#: '+@pNew where srcId in(select srcId from purchaseMaster where entryNo=@pNew);select @@ROWCOUNT";
            cmdT.Parameters.Clear();
            cmdT.Parameters.AddWithValue("@pOld", oldNo);
            cmdT.Parameters.AddWithValue("@pNew", newNo);
            cmdT.ExecuteNonQuery();
            MessageBox.Show("OK..", "Invoice No", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The list is searched again so it shows the new number.
            btnPurchaseSearch_Click(sender, e);
        }

        /// <summary>The listed purchases written to an Excel sheet (Purchases.xls) under the printing media.</summary>
        private void btnExcel2_Click(object sender, EventArgs e)
        {
            ExcelLibrary.ExcelDocument workbook = new ExcelLibrary.ExcelDocument();
            workbook.ColumnWidth(0, 120);
            workbook.ColumnWidth(1, 100);
            workbook.ColumnWidth(2, 300);
            workbook.ColumnWidth(3, 120);
            // Only the first four grid columns are written, so the hidden srcId column stays out
            // of the sheet.
            for (int j = 0; j < 4; j++)
            {
                workbook[0, j].Value = g41.Columns[j].HeaderText;
            }
            // Row 0 holds the headers, purchases start at row 1, and the total goes on the row
            // after the last one, under Supplier and Amount. With 3 purchases, rows 1 to 3 hold
            // them and row 4 the total.
            int row = 0;
            foreach (DataGridViewRow r in g41.Rows)
            {
                row++;
                for (int j = 0; j < 4; j++)
                {
                    workbook[row, j].Value = cell(r, j);
                }
            }
            workbook[row + 1, 2].Value = "TOTAL";
            workbook[row + 1, 3].Value = lblTotal4.Text;
            // printingMedia is joined straight to the file name, so it must end with a path
            // separator.
            string path = ConfigurationManager.AppSettings["printingMedia"] + "Purchases.xls";
            // FileMode.Create overwrites an earlier export of the same name.
            FileStream file = new FileStream(path, FileMode.Create);
            workbook.Save(file);
            file.Close();
            MessageBox.Show(path, "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>A listed purchase clicked [Step 3]: its number is the one to change.</summary>
        private void g41_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // The clicked row's invoice number becomes the old number; focus moves to the
            // new-number box.
            txtEntryNo23.Text = cell(g41.Rows[e.RowIndex], 0);
            btnOk4.Enabled = true;
            txtEntryNo24.Focus();
        }

        /// <summary>A listed purchase opened on the main page.</summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (g41.CurrentRow == null)
            {
                return;
            }
            // Switches to the first page and runs its invoice search with the chosen number.
            txtEntryNo.Text = cell(g41.CurrentRow, 0);
            tabControl.SelectedTab = tabPage1;
            btnSearch_Click(sender, e);
        }

        /// <summary>A saved return found by its debit-note number: its supplier and date shown.</summary>
        private void btnReturnSearch_Click(object sender, EventArgs e)
        {
            // Only returns saved at the login location are found.
            cmdT.CommandText = "select pm.srcId,c.customer,pm.returnDate from purReturnMaster pm join customers c on pm.accId=c.accId where pm.entryNo=@pEntryNo and pm.locationId=@pLocationId";
            cmdT.Parameters.Clear();
            cmdT.Parameters.AddWithValue("@pEntryNo", txtRetEntryNo.Text.Trim());
            cmdT.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
            SqlDataReader r = cmdT.ExecuteReader();
            bool found = r.Read();
            if (found)
            {
                // The srcId kept here is read by the delete and both print handlers.
                btnPdfPrintR.Tag = r[0].ToString();
                btnPdfPrintR.Enabled = true;
                btnDosPrintR.Enabled = true;
                cmbCustomer.Text = r[1].ToString();
                dtpReturnDate.Value = Convert.ToDateTime(r[2]);
            }
            // The message waits until the reader is closed, so the reader is not held open while
            // the box is shown.
            r.Close();
            if (!found)
            {
                MessageBox.Show("Debit Note " + txtRetEntryNo.Text.Trim() + " Not Found..", "Return!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>The return found removed: its stock put back, its lines, journal and master deleted.</summary>
        private void btnDeleteRet_Click(object sender, EventArgs e)
        {
            if (btnPdfPrintR.Tag == null || btnPdfPrintR.Tag.ToString().Equals(""))
            {
                MessageBox.Show("Search the Return First..", "Return!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("Remove this Return?", "Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Stock goes back first, while purReturnSub still holds the lines. Location stock is
            // matched by product and location, batch stock by batch, and each is raised by the
            // quantity returned, so a line of 5 raises stockA by 5 in both. Only then are the
            // lines, journal rows and master deleted by srcId.
            cmdT.CommandText = "update ik set ik.stockA=ik.stockA+ps.quantity from itemsStock ik join purReturnSub ps on ik.prodId=ps.prodId and ik.locationId=ps.locationId where ps.srcId=@pSrcId;" +
                "update ib set ib.stockA=ib.stockA+ps.quantity from itemsBatchStock ib join purReturnSub ps on ib.batchId=ps.batchId where ps.srcId=@pSrcId;" +
                "delete from purReturnSub where srcId=@pSrcId;delete from journal where srcId=@pSrcId;delete from purReturnMaster where srcId=@pSrcId";
            cmdT.Parameters.Clear();
            cmdT.Parameters.AddWithValue("@pSrcId", int.Parse(btnPdfPrintR.Tag.ToString()));
            cmdT.ExecuteNonQuery();
            // The Tag is emptied, so printing or removing again asks for a new search.
            btnPdfPrintR.Tag = "";
            MessageBox.Show("OK..", "Removed", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The return's lines, read back for printing: code, product, qty, rate, amount.</summary>
        private DataTable returnLines(string srcId)
        {
            // Each line's amount is quantity x rate - discount + tax, for example 4 x 25 - 10 + 5
            // = 95. The code is the group code followed by the item id, and lines come in slNo
            // order. The number, date and party repeat on every row.
            SqlDataAdapter da = new SqlDataAdapter("select ig.igCode+convert(varchar,im.itemId) 'code',im.item,ps.quantity,ps.rate,ps.quantity*ps.rate-ps.discountRs+ps.taxRs 'amount',pm.entryNo,convert(varchar,pm.returnDate,103) 'date',c.customer " +
                "from purReturnSub ps join purReturnMaster pm on ps.srcId=pm.srcId join customers c on pm.accId=c.accId join itemsMaster im on ps.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId where ps.srcId=@pSrcId order by ps.slNo", DbModule.con);
            // srcId must be numeric text, or int.Parse throws.
            da.SelectCommand.Parameters.AddWithValue("@pSrcId", int.Parse(srcId));
            DataTable t = new DataTable();
            da.Fill(t);
            return t;
        }

        /// <summary>The return saved or found printed as a debit note to DebitNote.pdf.</summary>
        private void btnPdfPrintR_Click(object sender, EventArgs e)
        {
            if (btnPdfPrintR.Tag == null || btnPdfPrintR.Tag.ToString().Equals(""))
            {
                MessageBox.Show("Save or Search the Return First..", "Print!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataTable t = returnLines(btnPdfPrintR.Tag.ToString());
            // This overwrites the previous DebitNote.pdf in the printing media folder.
            string path = ConfigurationManager.AppSettings["printingMedia"] + "DebitNote.pdf";
            Document doc = new Document(PageSize.A4, 30, 30, 30, 30);
            PdfWriter.GetInstance(doc, new FileStream(path, FileMode.Create));
            doc.Open();
            iTextSharp.text.Font bFont = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font nFont = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            doc.Add(new Paragraph("DEBIT NOTE", bFont));
            // The header line comes from the first row; a return with no lines prints only the
            // title, an empty table and a total of 0.
            if (t.Rows.Count > 0)
            {
                doc.Add(new Paragraph("No: " + t.Rows[0]["entryNo"] + "   Date: " + t.Rows[0]["date"] + "   To: " + t.Rows[0]["customer"], nFont));
            }
            // Five columns of equal width spread across the full page width.
            PdfPTable table = new PdfPTable(5);
            table.WidthPercentage = 100;
            foreach (string h in new string[] { "Code", "Product", "Qty", "Rate", "Amount" })
            {
                table.AddCell(new Phrase(h, bFont));
            }
            float total = 0;
            foreach (DataRow r in t.Rows)
            {
                table.AddCell(new Phrase(r["code"].ToString(), nFont));
                table.AddCell(new Phrase(r["item"].ToString(), nFont));
                table.AddCell(new Phrase(r["quantity"].ToString(), nFont));
                table.AddCell(new Phrase(string.Format(fmtStr, r["rate"]), nFont));
                table.AddCell(new Phrase(string.Format(fmtStr, r["amount"]), nFont));
                // The total sums the amounts computed in SQL, already net of discount and with
                // tax, not quantity x rate.
                total += Convert.ToSingle(r["amount"]);
            }
            doc.Add(table);
            doc.Add(new Paragraph("Total: " + string.Format(fmtStr, total), bFont));
            doc.Close();
            MessageBox.Show(path, "Printed", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The same debit note as plain text lines (DebitNote.txt) for a DOS printer.</summary>
        private void btnDosPrintR_Click(object sender, EventArgs e)
        {
            if (btnPdfPrintR.Tag == null || btnPdfPrintR.Tag.ToString().Equals(""))
            {
                MessageBox.Show("Save or Search the Return First..", "Print!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataTable t = returnLines(btnPdfPrintR.Tag.ToString());
            StringBuilder sb = new StringBuilder("DEBIT NOTE\r\n");
            float total = 0;
            foreach (DataRow r in t.Rows)
            {
                // Fixed columns: code 10, product 30, quantity right-aligned in 8, amount
                // right-aligned in 12, for 60 characters a line. Padding never cuts text, so a
                // longer value pushes the later columns right.
                sb.AppendLine(r["code"].ToString().PadRight(10) + r["item"].ToString().PadRight(30) + r["quantity"].ToString().PadLeft(8) + string.Format(fmtStr, r["amount"]).PadLeft(12));
                total += Convert.ToSingle(r["amount"]);
            }
            // "Total" padded to 48 equals the first three columns (10 + 30 + 8), so the total
            // lines up under the amounts.
            sb.AppendLine("Total".PadRight(48) + string.Format(fmtStr, total).PadLeft(12));
            string path = ConfigurationManager.AppSettings["printingMedia"] + "DebitNote.txt";
            // WriteAllText overwrites any earlier file and writes UTF-8.
            File.WriteAllText(path, sb.ToString());
            MessageBox.Show(path, "Printed", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The invoice takes the whole of the main window (its line boxes and bottom strip need
        /// the room); set once the window is up, as before that it keeps its own size.
        /// </summary>
        private void Purchases_Shown(object sender, EventArgs e)
        {
            // Runs only for an MDI child; BeginInvoke queues the change to run after Shown has
            // returned.
            if (this.MdiParent != null) BeginInvoke(new MethodInvoker(delegate { this.WindowState = FormWindowState.Maximized; }));
            // The first entry box gets the focus.
            txtIc.Focus();
        }

        /// <summary>A new supplier: the suppliers' page opened from the main window.</summary>
        private void btnNewSupplier_Click(object sender, EventArgs e)
        {
            ((MainForm)this.ParentForm).openForm("Add/Edit Suppliers;Customers;2;sup");
        }

        /// <summary>A new product: the product names page opened from the main window.</summary>
        private void btnNewItem_Click(object sender, EventArgs e)
        {
            ((MainForm)this.ParentForm).openForm("Add/Edit Product Names;ItemsManagementLocation;6;menu");
        }

        /// <summary>The column offsets typed on the settings page kept in the configuration file.</summary>
        private void btnOKLocal_Click(object sender, EventArgs e)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            string[,] keys = { { "columResnOffsetPur", txtColumResolutionOffset.Text }, { "columResnOffsetPur2", txtColumResolutionOffset2.Text }, { "columResnOffsetPurProd", txtProductNameOffset.Text },
                { "columResnOffsetPurRate", txtRateOffset.Text }, { "columResnOffsetPurCode", txtCodeOffset.Text }, { "columResnOffsetPurQty", txtQtyOffset.Text },
                { "columResnOffsetPurTax", txtTaxOffset.Text }, { "columResnOffsetPurAmt", txtAmtOffset.Text } };
            // A key missing from the file is added, and one already there is updated.
            for (int i = 0; i < keys.GetLength(0); i++)
            {
                if (config.AppSettings.Settings[keys[i, 0]] == null)
                {
                    config.AppSettings.Settings.Add(keys[i, 0], keys[i, 1]);
                }
                else
                {
                    config.AppSettings.Settings[keys[i, 0]].Value = keys[i, 1];
                }
            }
            // Modified mode writes only the changed settings to the exe's configuration file.
            // RefreshSection makes ConfigurationManager.AppSettings return the new values without
            // a restart.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            MessageBox.Show("OK..", "Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The purchase size and A4 paper width kept in the registry.</summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // Both rows must already exist in registryTable; an update matching no fentry changes
            // nothing.
            cmdT.CommandText = "update registryTable set entryValue=@pSize where fentry='purchaseSize';update registryTable set entryValue=@pWidth where fentry='paperWidthwA4'";
            cmdT.Parameters.Clear();
            cmdT.Parameters.AddWithValue("@pSize", txtPurchaseSize.Text.Trim());
            cmdT.Parameters.AddWithValue("@pWidth", txtPaperWidthwA4.Text.Trim());
            cmdT.ExecuteNonQuery();
            MessageBox.Show("OK..", "Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The auction page's lines summed into its total.</summary>
        private void button4_Click(object sender, EventArgs e)
        {
            float total = 0;
            // Totals every row of g6 afresh, so it can be called after any change to the grid.
            for (int i = 0; i < g6.RowCount; i++)
            {
                total += number(cell(g6.Rows[i], am6));
            }
            lblGrandTotal6.Text = string.Format(fmtStr, total);
        }

        /// <summary>An auction line: product, quantity and rate into the auction grid.</summary>
        private void btnOk6_Click(object sender, EventArgs e)
        {
            // The combo still showing "-Select One-" counts as no product chosen.
            if (cmbIt6.Text.Equals("-Select One-") || number(txtQy6.Text) <= 0)
            {
                MessageBox.Show("Select Product and Type Qty..", "Auction!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Rows.Add() returns the index of the new row, which is then filled cell by cell.
            int i = g6.Rows.Add();
            DataGridViewRow r = g6.Rows[i];
            r.Cells[ic6].Value = txtIc6.Text;
            r.Cells[it6].Value = cmbIt6.Text;
            r.Cells[qy6].Value = txtQy6.Text;
            r.Cells[rt6].Value = string.Format(fmtStr, number(txtRt6.Text));
            // The amount is quantity x rate, for example 3 x 12.5 = 37.5 before formatting.
            r.Cells[am6].Value = string.Format(fmtStr, number(txtQy6.Text) * number(txtRt6.Text));
            r.Cells[cu6].Value = cmbCustomer62.Text;
            // The grand total is refreshed by running button4_Click.
            button4_Click(sender, e);
        }

        /// <summary>A row inserted above the current line of the invoice grid.</summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The new row takes index g1R, so the line that was there moves down by one.
            g1.Rows.Insert(g1R, 1);
            for (int c = 0; c < g1.ColumnCount; c++)
            {
                // Columns before igh get empty text, and the rest get "0".
                g1.Rows[g1R].Cells[c].Value = c < igh ? "" : "0";
            }
            // Serials are rewritten for every row but the last, so inserting at index 1 moves each
            // later serial up by one.
            for (int i = 0; i < g1.RowCount - 1; i++)
            {
                g1.Rows[i].Cells[sl].Value = (i + 1).ToString();
            }
        }

        /// <summary>The expenses page shown: its date follows the invoice's.</summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tabPage5)
            {
                dtpDate9.Value = dtpDate.Value;
            }
            // Opening the purchase list with no supplier typed fills in "CASH", which its search
            // treats as all suppliers.
            if (tabControl.SelectedTab == tabPage4 && cmbCustomer2.Items.Count > 0 && cmbCustomer2.Text.Equals(""))
            {
                cmbCustomer2.Text = "CASH";
            }
        }
    }
}
