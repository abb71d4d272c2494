using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class RetailSales2 : Form
    {
        #region item entry
        /// <summary>
        /// Enter on a product code (group code and item number, e.g. "GR12") fills the line from
        /// itemDetails_on_IgCode_itemId: the product, its unit, stock and tax, and the day's rate
        /// per gram of its metal (gold, silver or other, by the commodity code); a code that is
        /// not found is cleared with a message. A name lists the matching products instead.
        /// </summary>
        private void txtIc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 13 || txtIc.Text.Trim().Equals("")) return;
            e.Handled = true;
            string code = txtIc.Text.Trim().ToUpper(), igCode = "", number = "";
            int i = 0;
            while (i < code.Length && !char.IsDigit(code[i])) i++;
            igCode = code.Substring(0, i);
            number = code.Substring(i);
            SqlDataReader r = null;
            try
            {
                if (number.Equals("") || igCode.Equals(""))
                {
                    fillItemList(code);
                    return;
                }
                cmdIc.Parameters["@pIgCode"].Value = igCode;
                cmdIc.Parameters["@pItemId"].Value = int.Parse(number);
                if (cmdIc.Parameters.Contains("@pDate")) cmdIc.Parameters["@pDate"].Value = dtpSalesDate.Value.Date;
                r = cmdIc.ExecuteReader();
                if (r.Read())
                {
                    DataGridViewRow row = g1.Rows[g1R];
                    txtIc.Text = r["itemCode"].ToString();
                    txtIt.Text = r["item"].ToString();
                    row.Cells[pih].Value = r["prodId"].ToString();
                    row.Cells[igh].Value = r["igId"].ToString();
                    row.Cells[ich].Value = r["itemCode"].ToString().Substring(igCode.Length);
                    row.Cells[bih].Value = r["prodId"].ToString();
                    row.Cells[bh].Value = "NA";
                    row.Cells[bhm].Value = r["bhMust"].ToString();
                    row.Cells[ut].Value = r["sUnit"].ToString();
                    row.Cells[ruh].Value = r["ruRatio"].ToString();
                    row.Cells[skh].Value = r["stock"].ToString();
                    row.Cells[hs].Value = r["hsnCode"].ToString();
                    row.Cells[txh].Value = r["salesTax"].ToString();
                    row.Cells[cyh].Value = r["cyCode"].ToString();
                    string cy = r["cyCode"].ToString().ToUpper();
                    txtGmRate.Text = cy.StartsWith("S") ? txtGmRateS.Text : cy.StartsWith("O") ? txtGmRateO.Text : txtGmRateG.Text;
                    r.Close();
                    if (txtQy.Text.Equals("")) txtQy.Text = "1";
                    txtGwt.Focus();
                }
                else
                {
                    r.Close();
                    MessageBox.Show("Product Code " + code + " not Found..", "[Invalid Product Code!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtIc.Text = "";
                }
            }
            catch (Exception ex)
            {
                if (r != null && !r.IsClosed) r.Close();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>The products whose name begins with the text, in lvwDetails.</summary>
        private void fillItemList(string name)
        {
            SqlDataReader r = null;
            lvwDetails.Items.Clear();
            if (lvwDetails.Columns.Count == 0)
            {
                lvwDetails.Columns.Add("Code", 80);
                lvwDetails.Columns.Add(lblIt.Text, 220);
                lvwDetails.Columns.Add("Stock", 70);
            }
            try
            {
                cmdItem.Parameters["@pItem"].Value = name;
                r = cmdItem.ExecuteReader();
                while (r.Read())
                {
                    ListViewItem li = new ListViewItem(r["itemCode"].ToString());
                    li.SubItems.Add(r["item"].ToString());
                    li.SubItems.Add(r["stock"].ToString());
                    lvwDetails.Items.Add(li);
                }
                r.Close();
            }
            catch (Exception)
            {
                if (r != null && !r.IsClosed) r.Close();
            }
            lvwDetails.Visible = lvwDetails.Items.Count > 0;
            if (lvwDetails.Visible)
            {
                lvwDetails.BringToFront();
                lvwDetails.Items[0].Selected = true;
                lvwDetails.Focus();
            }
        }

        /// <summary>The code box takes the whole code when entered.</summary>
        private void txtIc_Enter(object sender, EventArgs e)
        {
            txtIc.SelectAll();
            lblHover.Text = "Type Product Code [Enter] or Name [Enter] to List";
        }

        /// <summary>
        /// F2 saves the bill, Escape moves back to the code box, Down moves into the item grid.
        /// </summary>
        private void txtIc_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) btnAdd_Click(btnAdd, e);
            else if (e.KeyCode == Keys.Escape) txtIc.Focus();
            else if (e.KeyCode == Keys.Down && sender == txtIc && g1.Rows.Count > 1) g1.Focus();
        }

        /// <summary>Tab from the code box behaves as Enter.</summary>
        private void txtIc_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && !txtIc.Text.Trim().Equals("") && txtIt.Text.Equals(""))
                txtIc_KeyPress(txtIc, new KeyPressEventArgs((char)13));
        }

        /// <summary>Leaving a list or the code box clears the hint line.</summary>
        private void txtIc_MouseHover(object sender, EventArgs e)
        {
            lblHover.Text = "";
        }

        /// <summary>A number box takes its whole text when entered.</summary>
        private void txtQy_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// The number boxes of the line take digits, one decimal point and backspace; Enter moves
        /// to the next box of the line, and from the last (discount) box adds the line.
        /// </summary>
        private void txtQy_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                txtQy_Leave(sender, e);
                if (box == txtDc || box == txtDr) cmdPlus_Click(btnPlus, e);
                else SelectNextControl(box, true, true, true, true);
                return;
            }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (e.KeyChar != '.' || box.Text.Contains(".") || box == txtGwt2 || box == txtNwt2))
                e.Handled = true;
        }

        /// <summary>
        /// Works the line out as the boxes change: stone weight is gross less net, stone value
        /// the stone rate times the pieces, value addition in Rs the VA% of the metal value, and
        /// the amount metal value + VA + stone value - discount + tax.
        /// </summary>
        private void txtQy_Leave(object sender, EventArgs e)
        {
            try
            {
                float gross = weight(txtGwt.Text, txtGwt2.Text), net = weight(txtNwt.Text, txtNwt2.Text);
                if (sender == txtGwt || sender == txtGwt2 || sender == txtNwt || sender == txtNwt2)
                    txtSwt.Text = net > 0 ? string.Format("{0:0.000}", gross - net) : "";
                float rate = num(txtGmRate.Text), metal = rate * net;
                if (sender == txtVa) txtVaRs.Text = string.Format(fmtStr, metal * num(txtVa.Text) / 100f);
                float stone = num(txtStoneRs.Text);
                float amount = metal + num(txtVaRs.Text) + stone - num(txtDc.Text);
                float taxRate = num(g1.Rows[g1R].Cells[txh].Value == null ? "" : g1.Rows[g1R].Cells[txh].Value.ToString());
                float tax = collectTax ? amount * taxRate / 100f : 0;
                txtTx.Text = string.Format(fmtStr, tax);
                txtAm.Text = string.Format(fmtStr, amount + tax);
            }
            catch (Exception) { }
        }

        /// <summary>"12" and "500" as 12.500 grams.</summary>
        private float weight(string grams, string milligrams)
        {
            string mg = milligrams.Trim().Equals("") ? "0" : milligrams.Trim();
            mg = mg.Length < 3 ? new string('0', 3 - mg.Length) + mg : mg;
            return float.Parse((grams.Trim().Equals("") ? "0" : grams.Trim()) + "." + mg);
        }

        private float num(string s)
        {
            float f;
            return float.TryParse(s.Trim(), out f) ? f : 0;
        }

        /// <summary>
        /// Puts the entry boxes in the grid at the current line and starts the next one; a line
        /// without a product or without its weights is refused.
        /// </summary>
        private void cmdPlus_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = g1.Rows[g1R];
            if (txtIc.Text.Trim().Equals("") || txtIt.Text.Trim().Length <= 2 || row.Cells[pih].Value == null || row.Cells[pih].Value.ToString().Equals(""))
            {
                MessageBox.Show("Type a Product Code first..", "[Product Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIc.Focus();
                return;
            }
            if (txtGwt.Text.Trim().Equals("") || txtNwt.Text.Trim().Equals("") || weight(txtNwt.Text, txtNwt2.Text) <= 0)
            {
                MessageBox.Show("Gross and Net Weight are Compulsory..", "[Weight Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtGwt.Focus();
                return;
            }
            if (weight(txtNwt.Text, txtNwt2.Text) > weight(txtGwt.Text, txtGwt2.Text))
            {
                MessageBox.Show("Net Weight is more than Gross Weight..", "[Incorrect Weight!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNwt.Focus();
                return;
            }
            txtQy_Leave(txtVaRs, e);
            row.Cells[sl].Value = (g1R + 1).ToString();
            row.Cells[ic].Value = txtIc.Text.Trim();
            row.Cells[it].Value = txtIt.Text.Trim();
            row.Cells[qy].Value = txtQy.Text.Trim().Equals("") ? "1" : txtQy.Text.Trim();
            row.Cells[gw].Value = txtGwt.Text.Trim();
            row.Cells[gw2].Value = txtGwt2.Text.Trim().Equals("") ? "0" : txtGwt2.Text.Trim();
            row.Cells[nw].Value = txtNwt.Text.Trim();
            row.Cells[nw2].Value = txtNwt2.Text.Trim().Equals("") ? "0" : txtNwt2.Text.Trim();
            row.Cells[sw].Value = txtSwt.Text;
            row.Cells[gm].Value = string.Format(fmtStr, num(txtGmRate.Text));
            row.Cells[sv].Value = string.Format(fmtStr, num(txtStoneRs.Text));
            row.Cells[rt].Value = string.Format(fmtStr, num(txtStoneRs.Text) / num(row.Cells[qy].Value.ToString()));
            row.Cells[va].Value = string.Format(fmtStr, num(txtVa.Text));
            row.Cells[va2].Value = string.Format(fmtStr, num(txtVaRs.Text));
            row.Cells[dr].Value = txtDr.Text.Trim();
            row.Cells[dc].Value = string.Format(fmtStr, num(txtDc.Text));
            row.Cells[tx].Value = txtTx.Text;
            row.Cells[cs].Value = string.Format(fmtStr, num(txtCs.Text));
            row.Cells[am].Value = txtAm.Text;
            if (g1R + 1 >= g1.Rows.Count - 1)
            {
                int n = g1.Rows.Add();
                foreach (DataGridViewCell cell in g1.Rows[n].Cells) cell.Value = "";
            }
            g1R = g1R + 1;
            findTotals(false, true, false, false, false);
            foreach (Control c in new Control[] { txtIc, txtIt, txtGwt, txtGwt2, txtNwt, txtNwt2, txtSwt, txtStoneRs, txtVa, txtVaRs, txtDr, txtDc, txtTx, txtCs, txtAm, txtQy, txtBn })
                c.Text = "";
            txtSl.Text = (g1R + 1).ToString();
            changes = btnAdd.Text.Equals("Edit") ? true : changes;
            txtIc.Focus();
        }

        /// <summary>The amount box takes digits, a point and backspace; Enter adds the line.</summary>
        private void txtAm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) { e.Handled = true; cmdPlus_Click(btnPlus, e); return; }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.') e.Handled = true;
        }

        /// <summary>The cess box takes digits, a point and backspace; Enter adds the line.</summary>
        private void txtCy_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtAm_KeyPress(sender, e);
        }

        /// <summary>Enter in the colour box moves to the line's amount; Delete empties it.</summary>
        private void txtCyl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; txtAm.Focus(); }
            else if (e.KeyCode == Keys.Delete) txtCyl.Text = "";
        }

        /// <summary>The unit box left empty takes the product's unit back.</summary>
        private void txtUt_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (box.Text.Trim().Equals("") && g1.Rows[g1R].Cells[ut].Value != null)
                box.Text = g1.Rows[g1R].Cells[ut].Value.ToString();
        }

        /// <summary>An amount box takes its whole text when entered.</summary>
        private void txtFee_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>An amount box takes digits, a point and backspace.</summary>
        private void txtFee_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.') e.Handled = true;
        }

        /// <summary>An amount box left empty is 0, any other an amount; the bill's totals follow it.</summary>
        private void txtCoverage_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            box.Text = string.Format(fmtStr, num(box.Text));
            if (formLoaded) findTotals(true, false, false, false, false);
        }
        #endregion

        #region lists and grid
        /// <summary>Enter or Space on a listed product takes its code as if typed; Esc closes.</summary>
        private void lvwDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == 13 || e.KeyChar == 32) && lvwDetails.SelectedItems.Count > 0)
            {
                e.Handled = true;
                txtIc.Text = lvwDetails.SelectedItems[0].Text;
                lvwDetails.Visible = false;
                txtIc_KeyPress(txtIc, new KeyPressEventArgs((char)13));
            }
            else if (e.KeyChar == 27)
            {
                lvwDetails.Visible = false;
                txtIc.Focus();
            }
        }

        /// <summary>A click on a listed product picks it as Enter does.</summary>
        private void lvwDetails_MouseClick(object sender, MouseEventArgs e)
        {
            lvwDetails_KeyPress(sender, new KeyPressEventArgs((char)13));
        }

        /// <summary>The product list hides when it loses the focus.</summary>
        private void lvwDetails_Leave(object sender, EventArgs e)
        {
            lvwDetails.Visible = false;
        }

        /// <summary>Enter or Space on a batch puts its number in the batch box.</summary>
        private void lvwBatchNos_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == 13 || e.KeyChar == 32) && lvwBatchNos.SelectedItems.Count > 0)
            {
                e.Handled = true;
                txtBn.Text = lvwBatchNos.SelectedItems[0].Text;
                lvwBatchNos.Visible = false;
                txtGwt.Focus();
            }
            else if (e.KeyChar == 27)
            {
                lvwBatchNos.Visible = false;
                txtIc.Focus();
            }
        }

        /// <summary>The batch list hides when it loses the focus.</summary>
        private void lvwBatchNos_Leave(object sender, EventArgs e)
        {
            lvwBatchNos.Visible = false;
        }

        /// <summary>A click on a batch picks it as Enter does.</summary>
        private void lvwBatchNos_MouseClick(object sender, MouseEventArgs e)
        {
            lvwBatchNos_KeyPress(sender, new KeyPressEventArgs((char)13));
        }

        /// <summary>Over a list the hint line tells how to pick.</summary>
        private void lvwDetails_MouseHover(object sender, EventArgs e)
        {
            lblHover.Text = "Enter/Click to Select, Esc to Close";
        }

        /// <summary>A click on a prescription line puts its product code in the code box.</summary>
        private void lvwPrescription_MouseClick(object sender, MouseEventArgs e)
        {
            if (lvwPrescription.SelectedItems.Count == 0) return;
            txtIc.Text = lvwPrescription.SelectedItems[0].Text;
            txtIc_KeyPress(txtIc, new KeyPressEventArgs((char)13));
        }

        /// <summary>
        /// A click on a line brings it back to the entry boxes for a change (cmdPlus puts it back
        /// at the same place); a click below the lines starts a new one.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= g1.Rows.Count || g1.ColumnCount <= rt) return;
            DataGridViewRow row = g1.Rows[e.RowIndex];
            g1R = e.RowIndex;
            txtSl.Text = (g1R + 1).ToString();
            if (row.Cells[ic].Value == null || row.Cells[ic].Value.ToString().Equals("")) return;
            txtIc.Text = row.Cells[ic].Value.ToString();
            txtIt.Text = row.Cells[it].Value.ToString();
            txtQy.Text = row.Cells[qy].Value.ToString();
            txtGwt.Text = row.Cells[gw].Value.ToString();
            txtGwt2.Text = row.Cells[gw2].Value.ToString();
            txtNwt.Text = row.Cells[nw].Value.ToString();
            txtNwt2.Text = row.Cells[nw2].Value.ToString();
            txtSwt.Text = row.Cells[sw].Value.ToString();
            txtGmRate.Text = row.Cells[gm].Value.ToString();
            txtStoneRs.Text = row.Cells[sv].Value.ToString();
            txtVa.Text = row.Cells[va].Value.ToString();
            txtVaRs.Text = row.Cells[va2].Value.ToString();
            txtDc.Text = row.Cells[dc].Value.ToString();
            txtTx.Text = row.Cells[tx].Value.ToString();
            txtAm.Text = row.Cells[am].Value.ToString();
        }

        /// <summary>The grid's edit box takes numbers only in the quantity and rate columns.</summary>
        private void g1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= txtFee_KeyPress;
            if (g1.CurrentCell != null && (g1.CurrentCell.ColumnIndex == qy || g1.CurrentCell.ColumnIndex == gm))
                e.Control.KeyPress += txtFee_KeyPress;
        }

        /// <summary>An edit of a line's quantity or rate works the totals out again.</summary>
        private void g1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == qy || e.ColumnIndex == gm)
            {
                g1.EndEdit();
                findTotals(false, true, false, false, false);
            }
        }
        #endregion

        #region bill
        /// <summary>
        /// A payment mode other than CASH takes the amount paid as the grand total and opens the
        /// bank list for card and cheque payments.
        /// </summary>
        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool cash = cmbMode.Text.Equals("CASH");
            cmbBank.Enabled = !cash && !cmbMode.Text.Equals("CREDIT");
            if (!cash && sender != btnEntryNo && !cmbMode.Text.Equals("CREDIT")) txtCurrency.Text = lblGrandTotal.Text;
        }

        /// <summary>
        /// A buyer picked from the list brings his phone, address and tax number from customers.
        /// </summary>
        private void cmbSalesTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (searchActive || cmbSaleTo.Text.Equals("") || cmbSaleTo.Text.Equals("CASH")) return;
            SqlDataReader r = null;
            try
            {
                SqlCommand cmd = new SqlCommand("select accId,phone,adress,localStNo from customers where customer=@pCustomer", DbModule.con);
                cmd.Parameters.AddWithValue("@pCustomer", cmbSaleTo.Text.Trim());
                r = cmd.ExecuteReader();
                if (r.Read())
                {
                    cmbSaleTo.Tag = r["accId"].ToString();
                    txtPhone.Text = r["phone"].ToString().Equals("NA") ? "" : r["phone"].ToString();
                    txtAddress.Text = r["adress"].ToString().Equals("NA") ? "" : r["adress"].ToString();
                    txtTin.Text = r["localStNo"].ToString().Equals("NA") ? "" : r["localStNo"].ToString();
                }
                r.Close();
            }
            catch (Exception)
            {
                if (r != null && !r.IsClosed) r.Close();
            }
        }

        /// <summary>Prints the bill to the Windows printer (with preview when asked), from row 0, pass 1, page 1
        /// with no totals carried (the page state's ten fields).</summary>
        private void btnPrintWin_Click(object sender, EventArgs e)
        {
            try
            {
                btnWinPrint.Tag = "0:1:0:1:0:0:0:0:0:0";
                pageNumber = 0;
                if (chkWinPreview.Checked)
                {
                    printPreviewDialog.Document = winPrint;
                    printPreviewDialog.ShowDialog();
                }
                else winPrint.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "[Printer!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The gate pass of the bill: the full pass (btnGpFull) or the loose items pass, printed
        /// on the Windows printer.
        /// </summary>
        private void btnGatePass_Click(object sender, EventArgs e)
        {
            try
            {
                winGatePass.DocumentName = sender == btnGpFull ? "Gate Pass" : "Gate Pass [Loose]";
                winGatePass.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "[Printer!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The A4 layout of the PDF bill: here the one PDF layout of the screen.</summary>
        private void btnPrintPdfSpecial_Click(object sender, EventArgs e)
        {
            btnPrintPdf_Click(sender, e);
        }

        /// <summary>Sale Report opens the sales report as its menu row does.</summary>
        private void btnSaleReport_Click(object sender, EventArgs e)
        {
            ((MainForm)this.ParentForm).openForm("Sales Report;SalesReport;163;menuNormalSales");
        }

        /// <summary>
        /// A quick button opens a new page of the kind in its Tag: a sales order or a delivery note
        /// on the retail billing screen, which alone has those pages, else a new gold bill.
        /// </summary>
        private void btnQuickSale_Click(object sender, EventArgs e)
        {
            string kind = ((Control)sender).Tag == null ? "sales" : ((Control)sender).Tag.ToString();
            Form screen = kind.Equals("odr") || kind.Equals("delivery") ? (Form)new RetailSales() : new RetailSales2();
            screen.Tag = kind.Equals("odr") ? "normalSalesodr" : kind.Equals("delivery") ? "normalSalesdelivery" : "normalSales";
            screen.Text = ((Control)sender).Text;
            screen.MdiParent = this.MdiParent;
            screen.Show();
        }

        /// <summary>Remove (btnRemove) and Cancel (btnCancel) of the opened bill, by DbModule.removeSale.</summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (DbModule.removeSale(sender == btnCancel, txtEntryNo.Tag.ToString(), txtEntryNo.Text.Trim(), getEntryNoKey(), cmbSaleTo.Text.Trim(), getPageType().Split(';')[0], Tag.ToString()))
                clearControls(true, true, true, true, true);
        }

        private void btnClear_Click_1(object sender, EventArgs e)
        {
            clearControls(true, true, true, true, true);
            txtIc.Focus();
        }

        /// <summary>
        /// [STEP 2] Send Mail: mails the bill's PDF, which the PDF print wrote and named in the
        /// button's Tag (the bill's number in its text), to the address in the e-mail box.
        /// </summary>
        private void btnSendMail_Click(object sender, EventArgs e)
        {
            DbModule.sendMail2(txtEmail.Text.Trim(), "Bill " + btnSendMail.Text.Substring(btnSendMail.Text.LastIndexOf('[')), btnSendMail.Tag.ToString(), "NA");
        }

        private void btnRepairPrinter7_Click(object sender, EventArgs e)
        {
            DbModule.repairPrinter();
        }

        /// <summary>Closes the screen.</summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Shows the key help of the screen.</summary>
        private void lnkLblHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(lblHelp.Text, "[Help]", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Opens the settings that govern the product lists.</summary>
        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SalesOptionsProductList f = new SalesOptionsProductList();
            f.Tag = "menu";
            f.ShowDialog();
        }
        #endregion

        #region vehicle details
        /// <summary>The number boxes of the vehicle tabs take digits and backspace.</summary>
        private void txtLoginPageOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8) e.Handled = true;
        }

        /// <summary>An empty number box of the vehicle tabs is 0.</summary>
        private void txtMonths42_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (box.Text.Trim().Equals("")) box.Text = "0";
        }

        /// <summary>A phone number keeps its digits only.</summary>
        private void txtPhone42_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            string digits = "";
            foreach (char c in box.Text) if (char.IsDigit(c)) digits += c;
            box.Text = digits;
        }

        /// <summary>The remarks box grows while it is typed in.</summary>
        private void txtRemarks42_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>Remarks are kept without quotes and surrounding spaces.</summary>
        private void txtRemarks42_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            box.Text = box.Text.Replace("'", "").Trim();
        }

        /// <summary>The advance box takes its whole text when entered.</summary>
        private void txtVehAdv4_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>The advance box takes digits, a point and backspace.</summary>
        private void txtVehAdv4_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtFee_KeyPress(sender, e);
        }

        /// <summary>The advance shows as an amount.</summary>
        private void txtVehAdv4_Leave(object sender, EventArgs e)
        {
            txtCoverage_Leave(sender, e);
        }

        /// <summary>The bank list of a vehicle advance opens for any mode but CASH.</summary>
        private void cmbMode4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == cmbMode42) cmbBank42.Enabled = !cmbMode42.Text.Equals("CASH");
            else cmbBank4.Enabled = !cmbMode4.Text.Equals("CASH");
        }

        /// <summary>
        /// Finds the vehicle by its registration (or the mobile number) in vehicleJobCards and
        /// shows its job cards in g42; a vehicle not found starts a new card.
        /// </summary>
        private void btnSearchRcNo42_Click(object sender, EventArgs e)
        {
            SqlDataReader r = null;
            try
            {
                SqlCommand cmd = new SqlCommand("select * from vehicleJobCards where rcNo=@pRcNo or mobile=@pMobile order by jcId desc", DbModule.con);
                cmd.Parameters.AddWithValue("@pRcNo", txtRcNo42.Text.Trim());
                cmd.Parameters.AddWithValue("@pMobile", sender == btnMobile42 ? txtMobile42.Text.Trim() : "-");
                r = cmd.ExecuteReader();
                g42.Rows.Clear();
                while (r.Read())
                {
                    if (g42.ColumnCount < 3) g42.ColumnCount = 3;
                    g42.Rows.Add(r["jcId"].ToString(), r["rcNo"].ToString(), r["customer"].ToString());
                }
                r.Close();
                btnEdit42.Enabled = g42.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                if (r != null && !r.IsClosed) r.Close();
                MessageBox.Show(ex.Message.ToString(), "[Vehicle Search!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>A job card picked in g42 goes to the card boxes.</summary>
        private void g42_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= g42.Rows.Count) return;
            txtJcNo42.Text = g42.Rows[e.RowIndex].Cells[0].Value == null ? "" : g42.Rows[e.RowIndex].Cells[0].Value.ToString();
            btnRemove42.Enabled = !txtJcNo42.Text.Equals("");
        }

        /// <summary>Saves the vehicle job card of the boxes (a new one, or the one picked).</summary>
        private void btnOk42_Click(object sender, EventArgs e)
        {
            if (txtRcNo42.Text.Trim().Equals("") || txtCustomer42.Text.Trim().Equals(""))
            {
                MessageBox.Show("RC No and Customer are Compulsory..", "Check *Compulsory  Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                SqlCommand cmd = new SqlCommand(txtJcNo42.Text.Trim().Equals("")
                    ? "insert into vehicleJobCards(rcNo,customer,mobile,kms,remarks) values(@pRcNo,@pCustomer,@pMobile,@pKms,@pRemarks)"
                    : "update vehicleJobCards set rcNo=@pRcNo,customer=@pCustomer,mobile=@pMobile,kms=@pKms,remarks=@pRemarks where jcId=@pJcId", DbModule.con);
                cmd.Parameters.AddWithValue("@pRcNo", txtRcNo42.Text.Trim());
                cmd.Parameters.AddWithValue("@pCustomer", txtCustomer42.Text.Trim());
                cmd.Parameters.AddWithValue("@pMobile", txtMobile42.Text.Trim());
                cmd.Parameters.AddWithValue("@pKms", txtKms42.Text.Trim().Equals("") ? "0" : txtKms42.Text.Trim());
                cmd.Parameters.AddWithValue("@pRemarks", txtRemarks42.Text.Trim());
                cmd.Parameters.AddWithValue("@pJcId", txtJcNo42.Text.Trim().Equals("") ? "0" : txtJcNo42.Text.Trim());
                cmd.ExecuteNonQuery();
                MessageBox.Show("OK..");
                btnSearchRcNo42_Click(btnSearchRcNo42, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "[Job Card!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Removes the job card picked in g42, after a confirmation.</summary>
        private void btnRemove42_Click(object sender, EventArgs e)
        {
            if (txtJcNo42.Text.Trim().Equals("")) return;
            if (MessageBox.Show("Remove Job Card " + txtJcNo42.Text + "?", "[Remove!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                SqlCommand cmd = new SqlCommand("delete from vehicleJobCards where jcId=@pJcId", DbModule.con);
                cmd.Parameters.AddWithValue("@pJcId", txtJcNo42.Text.Trim());
                cmd.ExecuteNonQuery();
                btnClear42_Click(sender, e);
                btnSearchRcNo42_Click(btnSearchRcNo42, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "[Job Card!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Empties the job card boxes.</summary>
        private void btnClear42_Click(object sender, EventArgs e)
        {
            foreach (TextBox box in new TextBox[] { txtJcNo42, txtRcNo42, txtCustomer42, txtMobile42, txtKms42, txtRemarks42, txtAddress42 })
                box.Text = "";
            btnRemove42.Enabled = false;
        }

        /// <summary>Saves the service row of the vehicle (kms, remarks) on its job card.</summary>
        private void btnOk43_Click(object sender, EventArgs e)
        {
            if (txtJcNo42.Text.Trim().Equals("")) return;
            try
            {
                SqlCommand cmd = new SqlCommand("update vehicleJobCards set kms=@pKms,remarks=@pRemarks where jcId=@pJcId", DbModule.con);
                cmd.Parameters.AddWithValue("@pKms", txtKms43.Text.Trim().Equals("") ? "0" : txtKms43.Text.Trim());
                cmd.Parameters.AddWithValue("@pRemarks", txtRemarks43.Text.Trim());
                cmd.Parameters.AddWithValue("@pJcId", txtJcNo42.Text.Trim());
                cmd.ExecuteNonQuery();
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "[Service!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Empties the service row.</summary>
        private void btnRemove43_Click(object sender, EventArgs e)
        {
            txtKms43.Text = "";
            txtRemarks43.Text = "";
        }

        /// <summary>A finance company not in the list is typed in and added to it.</summary>
        private void btnNewFinCo_Click(object sender, EventArgs e)
        {
            string name = "";
            CModule.InputBox("[New Finance Company]", "Name of the Finance Company", ref name);
            if (name.Trim().Equals("")) return;
            if (!cmbFinCo42.Items.Contains(name.Trim().ToUpper())) cmbFinCo42.Items.Add(name.Trim().ToUpper());
            cmbFinCo42.Text = name.Trim().ToUpper();
        }

        /// <summary>Prints the advance receipt of the vehicle tab on the Windows printer.</summary>
        private void btnPrint4_Click(object sender, EventArgs e)
        {
            btnPrintWin_Click(sender, e);
        }
        #endregion
    }
}
