/*
 * Handles item and batch lookups for the stock transfer form. A typed code or part number goes to
 * a reused SQL command, and the first matching row is copied into the current row of g1 and into
 * the entry text boxes; a name, or a code with no digit, instead fills lvwDetails as a pick list.
 * Choosing an entry in lvwDetails or lvwBatchNos, by key or by click, copies its sub-items by
 * position into the same row and moves focus on. Batch entry lists batches through cmdBhNos, and
 * txtBh_Leave looks up a typed batch through cmdBhId unless listViewActive is set, which the code
 * raises only while it moves focus into a list. alignControls hides columns according to flags,
 * may swap the ic and cc column indexes, and sizes the columns of g1 and g2 from the widths of the
 * matching text boxes.
 */
#region Using directives

using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.Management;

using System.Drawing;
using System.Drawing.Printing;


using System.Windows.Forms;

#endregion

namespace Welsaren
{
    public partial class StockTransfer : Form
    {
        /// <summary>
        /// On Enter, looks the typed text up as a part number or an item code, or opens the search
        /// list. On transfer screens, for an item that needs a batch, it then applies the first
        /// batch returned. An error is shown, and the batch reader is closed in any case.
        /// </summary>
        private void txtIc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Declared outside the try so that the finally block can close the reader even when a
            // later step throws.
            SqlDataReader r = null;
            string wrate = "0", mwp = "0";
            int i;
            string months = "";

            // number stays "0" when no digit is found, so "0" also marks "no digit": typing "AB0"
            // sets number to "0" and goes to the search list.
            string number = "0";
            char c = 'c';
            bool isItemFound = false;
            bool newCode = false;

            string itemName = txtIc.Text.Trim();

            try
            {
                // KeyChar 13 is Enter. Any other key, or an empty box, does nothing.
                if (e.KeyChar == 13 && !txtIc.Text.Equals(""))
                { 

                  
                    // && binds tighter than ||, so this path runs when optPartNo is checked, or
                    // when optPartNo.Tag is "1" and the trimmed text starts with a digit and is
                    // longer than five characters, such as "123456".
                    if (optPartNo.Checked || optPartNo.Tag.ToString().Equals("1") && (Char.IsDigit(itemName, 0) && itemName.Length > 5))
                    { 
                     
                        // newCode is false only when the row's cch cell already holds this text
                        // and its it cell has more than two characters. Otherwise it is true.
                        newCode = g1.CurrentRow.Cells[cch].Value.ToString().Equals(itemName) && g1.CurrentRow.Cells[it].Value.ToString().Length > 2 ? false : true;
                        isItemFound = fillColumnsFindDuplicateAndDeleteEmptyRows(itemName, newCode, true);
                        // A failed lookup clears the box so the user can type again.
                        txtIc.Text = isItemFound ? txtIc.Text : "";
                    }
                    else if (optCode.Checked || optNameS.Checked || optNameM.Checked)
                    {
                        if (optCode.Checked)
                        {
                            // Finds the first digit and keeps everything from it, so "AB12" gives
                            // number "12". This scan only chooses the path;
                            // fillColumnsFindDuplicateAndDeleteEmptyRows splits the text again
                            // itself.
                            for (i = 0; i < itemName.Length; i++)
                            {
                                c = Convert.ToChar(itemName.Substring(i, 1));
                                if (Char.IsDigit(c))
                                {
                                    number = itemName.Substring(i);
                                    break;

                                }

                            }
                        }

                        // With both name options, number stays "0", so name searches always go to
                        // the pick list.
                        if (!number.Equals("0"))

                        {
                            // newCode is true and micNo is false, so the callee splits the text
                            // into a prefix and a number and runs cmdIc.
                            isItemFound = fillColumnsFindDuplicateAndDeleteEmptyRows(itemName, true, false);
                            txtIc.Text = isItemFound ? txtIc.Text : "";
                        }

                        else
                        {
                            fillItemDetails(txtIc.Text, true);
                            // listViewActive is true only while focus moves into the list, so
                            // Leave handlers that test it, such as txtBh_Leave, skip their own
                            // lookup for this move.
                            listViewActive = true;
                            lvwDetails.Focus();
                            listViewActive = false;
                        }
                    }


                    // The first batch is applied only when the form Tag contains "transfer", the
                    // item was found, the store is medical or lblBh.Tag is "1", and the row's bhm
                    // cell is "Y".
                    if (this.Tag.ToString().Contains("transfer"))
                    {
                        if (isItemFound)
                        {
                            if (medicalStore || lblBh.Tag.ToString().Equals("1"))
                            {
                                if (g1.CurrentRow.Cells[bhm].Value.ToString().Equals("Y"))
                                {
                                    // With chkExpired checked, its Tag gives the months to look
                                    // back: a Tag of "3" sends the date three months before today,
                                    // as dd-MM-yyyy. Unchecked sends today.
                                    months = chkExpired.Checked ? chkExpired.Tag.ToString() : "0";
                                    cmdBhNos.Parameters[0].Value = g1.CurrentRow.Cells[pih].Value.ToString();
                                    cmdBhNos.Parameters[2].Value = DateTime.Today.AddMonths(-1 * int.Parse(months)).ToString("dd-MM-yyyy");
                                    // Parameter 4 takes txtBh.Tag only while chkZeroStock is
                                    // checked; otherwise it is "0".
                                    cmdBhNos.Parameters[4].Value = chkZeroStock.Checked ? txtBh.Tag.ToString() : "0";
                                    // Rate type "H" is sent as "0", and any other text is passed
                                    // as it is. Every command in this file uses the same rule.
                                    cmdBhNos.Parameters[5].Value = cmbRateType.Text.Equals("H") ? "0" : cmbRateType.Text;
                                    r = cmdBhNos.ExecuteReader();
                                    mainPgbar.Value = 125;
                                    // Only the first returned batch is used.
                                    if (r.Read())
                                    {
                                        wrate = r["wrate"].ToString();
                                        mwp = r["mwp"].ToString();
                                        // When mrpSale is anything other than "0", mwp replaces
                                        // wrate; the result is then formatted with fmtStr. For
                                        // example, mrpSale "1" with mwp "12.5" formats 12.5.
                                        wrate = r["mrpSale"].ToString().Equals("0") ? wrate : mwp;
                                        wrate = string.Format(fmtStr, (float.Parse(wrate)));

                                        txtBh.Text = r["batchNo"].ToString();
                                        txtEy.Text = r["expiry"].ToString();
                                        // bh and bhp get the same value, so txtBh_Leave sees no
                                        // change and skips its cmdBhId lookup.
                                        g1.CurrentRow.Cells[bh].Value = txtBh.Text.Trim();
                                        g1.CurrentRow.Cells[bhp].Value = txtBh.Text.Trim();
                                        g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                                        g1.CurrentRow.Cells[skh].Value = r["stockA"].ToString();
                                        // This path puts the stock into lblStock.Tag, while the
                                        // list and batch handlers put it into lblStock.Text.
                                        lblStock.Tag = g1.CurrentRow.Cells[skh].Value.ToString();
                                        g1.CurrentRow.Cells[bih].Value = r["batchId"].ToString();
                                        // Runs only after the stock cell has been refreshed for
                                        // the chosen batch.
                                        validateStock();

                                    }
                                    // The finally block closes r again; closing an already closed
                                    // SqlDataReader has no effect.
                                    r.Close();
                                }
                            }

                        }
                    }

                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                if (r != null)
                    r.Close();
            }
        }

        /// <summary>
        /// Runs the command that matches the checked search option and adds every returned row to
        /// lvwDetails. The position of each sub-item is what lvwDetails_KeyPress reads back.
        /// </summary>
        private void fillItemDetails(string cellData, bool fromItemCode)
        {

            // The progress bar runs from 0 to 200: it is set to 25 before the query, to 125 after
            // it, and hidden at the end.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            
            string itemCode = "";
            string number = "0";
            string l = "";
            string mrp = "0";
            string stock = "";
            string r2 = "";
            int i;
            char c;
            SqlDataReader r = null;

            // A fixed en-us TextInfo keeps unit casing the same on every machine. ToTitleCase
            // leaves all-capital words alone, so units are lowered first: "BOX" becomes "box" and
            // then "Box".
            TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            ListViewItem li;
            string[] strMrp = null;

            try
            {

                if (optCode.Checked)
                {
                    // Characters before the first digit form itemCode and the rest forms number.
                    // For "AB12": i=0 gives itemCode "A", i=1 gives "AB", and i=2 finds '1', so
                    // number is "12". With no digit, itemCode is the whole text.
                    for (i = 0; i < cellData.Length; i++)
                    {
                        c = Convert.ToChar(cellData.Substring(i, 1));
                        if (Char.IsDigit(c))
                        {
                            number = cellData.Substring(i);
                            break;

                        }
                        itemCode = cellData.Substring(0, i + 1);
                    }

                    // With a numeric part, cmdIc gets the prefix and the number; without one,
                    // cmdCc gets the prefix alone.
                    if (!number.Equals("0"))
                    {
                        cmdIc.Parameters[0].Value = itemCode;
                        cmdIc.Parameters[1].Value = number;
                        cmdIc.Parameters[4].Value = cmbRateType.Text.Equals("H") ? "0" : cmbRateType.Text;
                        // The date is sent as a long date string in the current culture.
                        cmdIc.Parameters[7].Value = dtpDate.Value.ToLongDateString();
                        r = cmdIc.ExecuteReader();
                    }

                    else
                    {
                        cmdCc.Parameters[0].Value = itemCode;
                        cmdCc.Parameters[3].Value = cmbRateType.Text.Equals("H") ? "0" : cmbRateType.Text;
                        cmdCc.Parameters[6].Value = dtpDate.Value.ToLongDateString();
                        r = cmdCc.ExecuteReader();

                    }

                }

                else if (optPartNo.Checked)
                {
                    cmdCgc.Parameters[0].Value = cellData;
                    cmdCgc.Parameters[3].Value = cmbRateType.Text.Equals("H") ? "0" : cmbRateType.Text;
                    cmdCgc.Parameters[6].Value = dtpDate.Value.ToLongDateString();
                    r = cmdCgc.ExecuteReader();
                }
                else if (optNameS.Checked || optNameM.Checked)
                {
                    // optNameS sends a starts-with pattern such as "abc%"; optNameM sends a
                    // contains pattern such as "%abc%".
                    l = optNameS.Checked ? cellData + "%" : "%" + cellData + "%";
                    cmdItem.Parameters[0].Value = l;
                    cmdItem.Parameters[3].Value = cmbRateType.Text.Equals("H") ? "0" : cmbRateType.Text;
                    cmdItem.Parameters[6].Value = dtpDate.Value.ToLongDateString();
                    r = cmdItem.ExecuteReader();
                }

                // i follows the index of the item just added so that Items[i] reaches its
                // sub-items. It starts at -1 because it is increased before each use.
                i = -1;
                lvwDetails.Items.Clear();
                mainPgbar.Value = 125;


                while (r.Read())
                {
                    i++;
                    // The ratio is shown as a suffix only when it isn't 1: pUnit "BOX" with
                    // ruRatio "10" shows "Box/10", and ratio 1 shows "Box".
                    l = float.Parse(r["ruRatio"].ToString()) != 1 ? "/" + r["ruRatio"].ToString() : "";
                    // Order matters: item code is 0, cyCode 1, prodId 2, IgId 3, Item 4, ruRatio
                    // 5, rate 7, shown unit 8, partNo 10, stock 11, bhMust 12, salesTax 18 and
                    // Reorder 19, as read back by lvwDetails_KeyPress.
                    li = lvwDetails.Items.Add(r["itemCode"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["cyCode"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["prodId"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["IgId"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["Item"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["ruRatio"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["makerCode"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["rate"].ToString());
                    lvwDetails.Items[i].SubItems.Add(ti.ToTitleCase(ti.ToLower(r["pUnit"].ToString())) +  l);
                    lvwDetails.Items[i].SubItems.Add(r["makerId"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["partNo"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["stock"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["bhMust"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["pUnit"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["shelflocation"].ToString());
                    r2 = r["ruRatio"].ToString();
                     mrp = r["mrp"].ToString();
                     lvwDetails.Items[i].SubItems.Add(mrp);

                    lvwDetails.Items[i].SubItems.Add(r["pr"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["landingCost"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["salesTax"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["Reorder"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["discountW"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["discountR"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["discountMw"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["discountMr"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["mwp"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["discountMw3"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["discountMr3"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["sp2"].ToString());
                    // Only the part of stock before '/' is compared with Reorder, and an empty
                    // part counts as 0. Stock "5/2" with Reorder "10" gives 5 <= 10, so the row
                    // turns red.
                    strMrp = r["stock"].ToString().Split('/');
                    stock = strMrp[0].Equals("") ? "0" : strMrp[0];
                    li.ForeColor = float.Parse(stock) <= float.Parse(r["Reorder"].ToString()) ? Color.Red : Color.Black;

                }
            }
            catch (Exception x)
            {

                // The message is chosen from the exception text. A failed string-to-Int32
                // parameter conversion means the text did not suit the chosen Code option.
                if (x.ToString().Contains("Failed to convert parameter value from a String to a Int32"))
                {
                    l = "Incorrect Item Code/Code Selected, but " + lblCc.Text + " given..";

                    MessageBox.Show(l, "Code Vs " + lblCc.Text + " Selection Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);

                }
                else
                    if (strMrp != null && strMrp[0].Contains(":"))
                {
                    l = "Stock Retrieved from Server in " + stock[0] + " format, but required 0/0 [Solution: Run Inventory3[sp] Qry]";
                    MessageBox.Show(l, "[STOCK FORMAT Error!]",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    // The helper returns "NA" when it finds no line number in the error text.
                    l = CModule.getLineNoFromErrMsg(x.ToString());
                    if (!l.Equals("NA"))
                    {
                        MessageBox.Show(x.Message + " at Line#:" + l, "[DATA ENTRY ERROR!]",
                                  MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        MessageBox.Show(x.Message,
                           "[DATA ENTRY ERROR!]",
                           MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
            finally
            {
                if (r != null)
                    r.Close();
            }
            // Runs after the finally block, so the list is shown and the bar hidden even when the
            // query failed.
            lvwDetails.Visible = true;
            mainPgbar.Visible = false;


        }

        /// <summary>
        /// Passes a dummy 'z' key. The key handler never reads the key, so a click and any key
        /// press both take the selection.
        /// </summary>
        private void lvwDetails_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                lvwDetails_KeyPress(sender, new KeyPressEventArgs('z'));
            }
            catch (Exception x) { }
        }

        private void lvwDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // With nothing selected, the row and the boxes are left unchanged.
                if (lvwDetails.SelectedItems.Count > 0)
                {

                    // Sub-item indexes follow the order that fillItemDetails adds them in.
                    txtIc.Text = lvwDetails.SelectedItems[0].Text;
                    txtCy.Text = lvwDetails.SelectedItems[0].SubItems[1].Text;


                    txtIt.Text = lvwDetails.SelectedItems[0].SubItems[4].Text;
                    txtRt.Text = lvwDetails.SelectedItems[0].SubItems[7].Text;
                    txtUt.Text = lvwDetails.SelectedItems[0].SubItems[8].Text;
                    txtCc.Text = lvwDetails.SelectedItems[0].SubItems[10].Text;


                    // ic and ich, and later cc and cch, get the same value;
                    // fillColumnsFindDuplicateAndDeleteEmptyRows fills the same pairs.
                    g1.CurrentRow.Cells[ic].Value = txtIc.Text.Trim();
                    g1.CurrentRow.Cells[ich].Value = txtIc.Text.Trim();

                    g1.CurrentRow.Cells[cy].Value = txtCy.Text;

                    g1.CurrentRow.Cells[pih].Value = lvwDetails.SelectedItems[0].SubItems[2].Text;
                    g1.CurrentRow.Cells[igh].Value = lvwDetails.SelectedItems[0].SubItems[3].Text;
                    g1.CurrentRow.Cells[it].Value = txtIt.Text;
                    g1.CurrentRow.Cells[ruh].Value = lvwDetails.SelectedItems[0].SubItems[5].Text;
                    g1.CurrentRow.Cells[rt].Value = txtRt.Text;
                    g1.CurrentRow.Cells[ut].Value = txtUt.Text;
                    g1.CurrentRow.Cells[cc].Value = txtCc.Text.Trim();
                    g1.CurrentRow.Cells[cch].Value = txtCc.Text.Trim();
                    g1.CurrentRow.Cells[skh].Value = lvwDetails.SelectedItems[0].SubItems[11].Text;
                    lblStock.Text = g1.CurrentRow.Cells[skh].Value.ToString();
                    g1.CurrentRow.Cells[bhm].Value = lvwDetails.SelectedItems[0].SubItems[12].Text;

                    // Index 18 holds salesTax and index 19 holds Reorder.
                    g1.CurrentRow.Cells[txh].Value = lvwDetails.SelectedItems[0].SubItems[18].Text;
                    g1.CurrentRow.Cells[roh].Value = lvwDetails.SelectedItems[0].SubItems[19].Text;


                    // Moves on to the quantity entry once the row is filled.
                    txtQy.Focus();


                }
            }
            catch (Exception x) { }
        }

        /// <summary>
        /// Leaving empties and hides the list; fillItemDetails clears and refills it on each
        /// search.
        /// </summary>
        private void lvwDetails_Leave(object sender, EventArgs e)
        {
            try
            {
                lvwDetails.Items.Clear();
                lvwDetails.Visible = false;
            }
            catch (Exception x) { }
        }

        /// <summary>
        /// Looks up one item and copies the first returned row into the current row of g1 and into
        /// the entry boxes, returning true only when a row was read. With micNo true, cellData goes
        /// whole to cmdCgc as a part number; otherwise it is split into a letter prefix and a
        /// number for cmdIc.
        /// </summary>
        private bool fillColumnsFindDuplicateAndDeleteEmptyRows(string cellData, bool newCode, bool micNo)
        {
            SqlDataReader r = null;
            string itemCode = "";
            string number = "0";
            int i;
            char c;
            string unit = "";
            bool codeOk = false;

            TextInfo ti = new CultureInfo("en-us", false).TextInfo;

            // The text is split only when newCode is true and micNo is false, the same way as in
            // fillItemDetails.
            if (newCode && !micNo)
            {
                try
                {
                    if (cellData != "")
                    {
                        for (i = 0; i < cellData.Length; i++)
                        {
                            c = Convert.ToChar(cellData.Substring(i, 1));
                            if (Char.IsDigit(c))
                            {
                                number = cellData.Substring(i);
                                break;

                            }
                            itemCode = cellData.Substring(0, i + 1);
                        }
                    }
                }
                catch (Exception x) { }
            }

            // The query runs for part numbers, or when the split gave both a prefix and a number
            // other than "0". "AB12" is queried; "12" leaves itemCode empty, so the method returns
            // false without a message.
            if (!itemCode.Equals("") && !number.Equals("0") || micNo)
            {
                try
                {
                    if (!micNo)
                    {
                        cmdIc.Parameters[0].Value = itemCode;
                        cmdIc.Parameters[1].Value = number;
                        cmdIc.Parameters[4].Value = cmbRateType.Text.Equals("H") ? "0" : cmbRateType.Text;
                        cmdIc.Parameters[7].Value = dtpDate.Value.ToLongDateString();
                        r = cmdIc.ExecuteReader();

                    }

                    else
                    {
                        cmdCgc.Parameters[0].Value = cellData;
                        cmdCgc.Parameters[3].Value = cmbRateType.Text.Equals("H") ? "0" : cmbRateType.Text;
                        cmdCgc.Parameters[6].Value = dtpDate.Value.ToLongDateString();
                        r = cmdCgc.ExecuteReader();
                    }
                    // Only the first returned row is used.
                    if (r.Read())
                    {
                        unit = r["pUnit"].ToString();
                        txtRt.Text = r["rate"].ToString();
                        g1.CurrentRow.Cells[rt].Value = txtRt.Text;
                        codeOk = true;



                        g1.CurrentRow.Cells[cy].Value = r["cyCode"].ToString();

                        g1.CurrentRow.Cells[ic].Value = r["itemCode"].ToString();
                        g1.CurrentRow.Cells[ich].Value = g1.CurrentRow.Cells[ic].Value.ToString();

                        g1.CurrentRow.Cells[it].Value = r["item"].ToString();
                        // The unit is lowered before title-casing so that an all-capital unit such
                        // as "BOX" becomes "Box".
                        g1.CurrentRow.Cells[ut].Value = ti.ToTitleCase(ti.ToLower(unit));

                        g1.CurrentRow.Cells[skh].Value = r["stock"].ToString();
                        lblStock.Text = g1.CurrentRow.Cells[skh].Value.ToString();
                        g1.CurrentRow.Cells[igh].Value = r["igId"].ToString();
                        g1.CurrentRow.Cells[pih].Value = r["prodId"].ToString();
                        g1.CurrentRow.Cells[ruh].Value = r["ruRatio"].ToString();
                        g1.CurrentRow.Cells[bhm].Value = r["bhMust"].ToString();

                        txtIt.Text = r["item"].ToString();
                        txtCy.Text = r["cyCode"].ToString();
                        txtUt.Text = g1.CurrentRow.Cells[ut].Value.ToString();
  
                        
                        g1.CurrentRow.Cells[roh].Value = r["reorder"].ToString();
                        g1.CurrentRow.Cells[cc].Value = r["partNo"].ToString();
                        g1.CurrentRow.Cells[cch].Value = r["partNo"].ToString();
                        g1.CurrentRow.Cells[txh].Value = r["salesTax"].ToString();

                    }

                    // On success, the quantity box is copied into the qy cell and focused;
                    // otherwise the user is told no item was found. Exceptions are swallowed, and
                    // the value returned is whatever codeOk held.
                    if (codeOk)
                    {
                        g1.CurrentRow.Cells[qy].Value = txtQy.Text;
                        txtQy.Focus();

                    }
                    else
                    {
                        MessageBox.Show("No Item/Product Found, Type Valid Code & Try Again",
                              "[Invalid Product Code]", MessageBoxButtons.OK, MessageBoxIcon.Stop);


                    }

                }
                catch (Exception x)
                {

                }
                finally
                {
                    if (r != null)
                        r.Close();
                }
            }

            // Hides the bar whether or not this method was the one that showed it.
            mainPgbar.Visible = false;
          
            return codeOk;
        }

        /// <summary>
        /// Runs on every key press, so any key empties lvwBatchNos; only Enter refills it.
        /// </summary>
        private void txtBh_KeyPress(object sender, KeyPressEventArgs e)
        {
            SqlDataReader r = null;
            int i = -1;
            lvwBatchNos.Items.Clear();
            ListViewItem li = null;
            TimeSpan ts = dtpDate.Value - dtpDate.Value;
            string[] strExp = null;
            string months = "";

            if (e.KeyChar == 13)
            {
                try
                {
                    // The lookup runs only when both the pih and igh cells parse to positive
                    // integers. A non-numeric value throws and is ignored by the empty catch.
                    if (int.Parse(g1.CurrentRow.Cells[pih].Value.ToString()) > 0 &&
                        int.Parse(g1.CurrentRow.Cells[igh].Value.ToString()) > 0)
                    {
                        months = chkExpired.Checked ? chkExpired.Tag.ToString() : "0";
                        cmdBhNos.Parameters[0].Value = g1.CurrentRow.Cells[pih].Value.ToString();

                        // Parameters 0, 2 and 4 are set the same way as in txtIc_KeyPress.
                        // Parameter 5 is not set here, so it keeps the value last given to
                        // cmdBhNos.
                        cmdBhNos.Parameters[2].Value = DateTime.Today.AddMonths(-1 * int.Parse(months)).ToString("dd-MM-yyyy");

                        cmdBhNos.Parameters[4].Value = chkZeroStock.Checked ? txtBh.Tag.ToString() : "0";

                        r = cmdBhNos.ExecuteReader();

                        while (r.Read())
                        {
                            i++;
                            // Order matters: batch number is 0, expiry 1, mrp 2, stockA 3,
                            // discountR 4, batchId 5 and code 6, as read by lvwBatchNos_KeyPress.
                            li = lvwBatchNos.Items.Add(r["batchNo"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["expiry"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["mrp"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["stockA"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["discountR"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["batchId"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["code"].ToString());
                            li.ForeColor = Color.Black;
                            strExp = r["expiry"].ToString().Split('/');
                            // Expiry is "MM/YY", and day 28 exists in every month, so "07/25"
                            // becomes 28 July 2025, whatever the culture's date order. A batch
                            // turns red when that date falls before the system date plus
                            // expiryAlertDays.
                            ts = new DateTime(int.Parse("20" + strExp[1]), int.Parse(strExp[0]), 28) - CModule.systemDate.AddDays(expiryAlertDays);

                            if (ts.Days < 0)
                            {
                                li.ForeColor = Color.Red;

                            }
                        }

                        // listViewActive is raised only across the Focus call, so the txtBh_Leave
                        // that this focus move triggers skips its cmdBhId lookup.
                        r.Close();
                        lvwBatchNos.Visible = true;
                        listViewActive = true;
                        lvwBatchNos.Focus();
                        listViewActive = false;
                    }
                }
                catch (Exception x) { }
               
            }


        }

        private void lvwBatchNos_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                lvwBatchNos_KeyPress(sender, new KeyPressEventArgs('z'));
            }
            catch (Exception x) { }
        }

        /// <summary>
        /// With nothing selected, SelectedItems[0] throws and the empty catch leaves everything
        /// unchanged.
        /// </summary>
        private void lvwBatchNos_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {

                txtBh.Text = lvwBatchNos.SelectedItems[0].Text;
                txtEy.Text = lvwBatchNos.SelectedItems[0].SubItems[1].Text;
                // bh and bhp are set together, so a later txtBh_Leave finds no change and skips
                // its lookup.
                g1.CurrentRow.Cells[bh].Value = txtBh.Text.Trim();
                g1.CurrentRow.Cells[bhp].Value = txtBh.Text.Trim();
                g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                g1.CurrentRow.Cells[skh].Value = lvwBatchNos.SelectedItems[0].SubItems[3].Text;
                lblStock.Text = g1.CurrentRow.Cells[skh].Value.ToString();
                g1.CurrentRow.Cells[bih].Value = lvwBatchNos.SelectedItems[0].SubItems[5].Text;

                txtEy.Focus();
                // When lblBh.Tag is "1", focus goes on to the rate; otherwise it stays on expiry.
                if (lblBh.Tag.ToString().Equals("1"))
                {
                    txtRt.Focus();
                }
                else
                {
                    txtEy.Focus();
                }


            }
            catch (Exception x) { }
        }

        /// <summary>
        /// Leaving empties and hides the batch list; txtBh_KeyPress rebuilds it on Enter.
        /// </summary>
        private void lvwBatchNos_Leave(object sender, EventArgs e)
        {
            try
            {
                lvwBatchNos.Items.Clear();
                lvwBatchNos.Visible = false;
            }
            catch (Exception x) { }
        }

        /// <summary>
        /// Looks up a typed batch only when focus is not being moved into a list by code and the
        /// text differs from the bhp cell. cmdBhId gets the row's pih value and the trimmed batch
        /// text.
        /// </summary>
        private void txtBh_Leave(object sender, EventArgs e)
        {
            SqlDataReader r = null;
            if (!listViewActive)
            {
                try
                {
                    if (!g1.CurrentRow.Cells[bhp].Value.ToString().Equals(txtBh.Text))
                    {
                        cmdBhId.Parameters[0].Value = g1.CurrentRow.Cells[pih].Value.ToString();
                        cmdBhId.Parameters[2].Value = txtBh.Text.Trim();
                        r = cmdBhId.ExecuteReader();
                        if (r.Read())
                        {
                            txtEy.Text = r["expiry"].ToString();

                            g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                            g1.CurrentRow.Cells[skh].Value = r["stockA"].ToString();
                            lblStock.Text = g1.CurrentRow.Cells[skh].Value.ToString();
                            g1.CurrentRow.Cells[bih].Value = r["batchId"].ToString();
                            txtEy.Focus();
                        }
                        // When no batch matches, the expiry, stock and batch id keep their earlier
                        // values.
                        r.Close();
                    }
                    // bhp is updated even when nothing matched, so leaving again without an edit
                    // does not query again.
                    g1.CurrentRow.Cells[bhp].Value = txtBh.Text.Trim();
                }
                catch (Exception x) { }


            }
        }

        /// <summary>
        /// Checks that expiry is MM/YY. It is rejected when there is no '/', when the month is 0 or
        /// over 12, when 2000 plus YY falls before the current year, or when YY is over 31; "00/30"
        /// fails on the month. Text that isn't numeric throws, and the empty catch drops it with no
        /// message.
        /// </summary>
        private void txtEy_Leave(object sender, EventArgs e)
        {
            bool isBadData = false;
            try
            {
                string[] exp;
                if (!txtEy.Text.Contains("/"))
                {
                    isBadData = true;
                }
                else
                {
                    exp = txtEy.Text.Split('/');
                    if (int.Parse(exp[0]) == 0 || int.Parse(exp[0]) > 12 ||
                        (2000 + int.Parse(exp[1]) < DateTime.Now.Year || int.Parse(exp[1]) > 31))
                    {
                        isBadData = true;
                    }
                }
                                 
                if (isBadData)
                {
                    string msg = "Incorrect Expiry Date.. [use MM/YY. Ex., 02/12, 07/12..12/12 etc]";
                    MessageBox.Show(msg, "Incorrect Date/Format!",
                          MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // The rejected text is still stored in the ey cell after the message.
                    g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                }
                else
                {
                    string[] expY = txtEy.Text.Split('/');
                    expY[1] = "20" + expY[1];
                    // Only warns, for years more than three past CModule.systemDate's year; the
                    // value is kept.
                    if (int.Parse(expY[1]) - CModule.systemDate.Year > 3)
                    {
                        MessageBox.Show("Check Expiry Date:" + txtEy.Text, "Long Expiry Date!");
                    }
                }
                
            }
            catch (Exception x) { }
        }

        private void txtDiscount_Leave(object sender, EventArgs e)
        {
            // Totals are recomputed each time the discount box loses focus.
            findTotals();

        }

        private void txtFee_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is swallowed, so nothing can be typed into this box.
            e.Handled = true;
        }
        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (8) get through, so a decimal point or minus sign is
            // blocked.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
        private void txtPaid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the discount box: digits and backspace only.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hides columns and entry boxes according to the screen type and flags, then sizes the
        /// columns of g1 from their text boxes and copies the layout to g2. The two try blocks are
        /// separate, so sizing still runs when the first block throws.
        /// </summary>
        private void alignControls()
        {
            float screenWidth = 0;
            int temp = 0;
            try
            {
                // screenWidth is a percentage: an offset of "10" gives 110, so a 50-pixel text box
                // gives a 55-pixel column.
                screenWidth = 100 + float.Parse(ConfigurationManager.AppSettings["columResolutionOffset"]);

                // Column styles in tabMiddle sit one place after the g1 column indexes, so dg + 1
                // is the layout column that goes with g1 column dg.
                if (!this.Tag.ToString().Contains("return"))
                {
                    txtDmg.Visible = false;
                    lblDmg.Visible = false;
                    tabMiddle.ColumnStyles[dg + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[dg + 1].Width = 0;
                    g1.Columns[dg].Visible = false;
                }
                if (showPartNo.Equals("0") && lblCc.Tag.ToString().Equals("0"))
                {
                    tabMiddle.ColumnStyles[cc + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[cc + 1].Width = 0;
                    g1.Columns[cc].Visible = false;
                    txtCc.Visible = false;
                    lblCc.Visible = false;
                }

                if (!showPartNo)
                {
                    txtCc.Visible = false;
                    lblCc.Visible = false;
                    tabMiddle.ColumnStyles[cc + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[cc + 1].Width = 0;
                    g1.Columns[cc].Visible = false;
                }

                // Outside a medical store, the batch column is hidden only when lblBh.Tag is "0",
                // but expiry is always hidden and its controls removed from tabMiddle.
                if (!medicalStore)
                {
                    if (lblBh.Tag.ToString().Equals("0"))
                    {
                        tabMiddle.ColumnStyles[bh + 1].SizeType = SizeType.Absolute;
                        tabMiddle.ColumnStyles[bh + 1].Width = 0;
                        g1.Columns[bh].Visible = false;
                        lblBh.Visible = false;
                        txtBh.Visible = false;
                        tabMiddle.Controls.Remove(txtBh);
                        tabMiddle.Controls.Remove(lblBh);
                     
                    }
                    tabMiddle.ColumnStyles[ey + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[ey + 1].Width = 0;
                    g1.Columns[ey].Visible = false;
                    lblEy.Visible = false;
                    txtEy.Visible = false;
                    tabMiddle.Controls.Remove(txtEy);
                    tabMiddle.Controls.Remove(lblEy);
                   

                }

                // Swaps the values of the ic and cc index fields, so every later use of ic or cc,
                // here and in the other handlers, addresses the other column. A second run would
                // swap them back.
                if (lblCc.Tag.ToString().Equals("1"))
                {
                    lblIc.Text = lblCc.Text;
                    lblCc.Text = "Code";

                    temp = ic;
                    ic = cc;
                    cc = temp;

                }
            }
             catch(Exception x){}

            //___________________________________Resizing________________________________________//

            try
            {
                // After a swap, cc holds the old ic index, so both branches size the same physical
                // columns from txtIc and txtCc.
                if (lblCc.Tag.ToString().Equals("0"))
                {
                    g1.Columns[ic].Width = (int)Convert.ToInt16((txtIc.Width * screenWidth) / 100);
                    g1.Columns[cc].Width = Convert.ToInt16((txtCc.Width * screenWidth) / 100) + 3;

                }
                else
                {
                    g1.Columns[cc].Width = (int)Convert.ToInt16((txtIc.Width * screenWidth) / 100);
                    g1.Columns[ic].Width = Convert.ToInt16((txtCc.Width * screenWidth) / 100) + 3;
                }
                g1.RowHeadersWidth = (int)Convert.ToInt16((cmdPlus.Width *screenWidth) / 100);
                g1.Columns[sl].Width = (int)Convert.ToInt16((txtSl.Width * screenWidth) / 100);
                g1.Columns[cy].Width = (int)Convert.ToInt16((txtCy.Width * screenWidth) / 100);
                g1.Columns[qy].Width = (int)Convert.ToInt16((txtQy.Width * screenWidth) / 100);
                g1.Columns[rt].Width = (int)Convert.ToInt16((txtRt.Width * screenWidth) / 100);
                g1.Columns[it].Width = (int)Convert.ToInt16((txtIt.Width * screenWidth) / 100);
                g1.Columns[bh].Width = (int)Convert.ToInt16((txtBh.Width * screenWidth) / 100);
                g1.Columns[ey].Width = (int)Convert.ToInt16((txtEy.Width * screenWidth) / 100);

                g1.Columns[tx].Width = (int)Convert.ToInt16((txtTx.Width * screenWidth) / 100);
                g1.Columns[am].Width = (int)Convert.ToInt16((txtAm.Width * screenWidth) / 100);
                g1.Columns[ut].Width = (int)Convert.ToInt16((txtUt.Width * screenWidth) / 100);
                g1.Columns[dg].Width = (int)Convert.ToInt16((txtDmg.Width * screenWidth) / 100);

                // Frozen columns stay in view when the grid scrolls sideways.
                g1.Columns[sl].Frozen = true;
                g1.Columns[cy].Frozen = true;
                g1.Columns[ic].Frozen = true;
                g1.Columns[qy].Frozen = true;
                g1.Columns[rt].Frozen = true;


                // g2 takes the same column count, row header width, column widths and hidden
                // columns as g1.
                g2.ColumnCount = g1.ColumnCount;
                g2.RowHeadersWidth = g1.RowHeadersWidth;

                for (int i = 0; i < g1.ColumnCount; i++)
                {
                    g2.Columns[i].Width = g1.Columns[i].Width;
                    if (!g1.Columns[i].Visible)
                    {
                        g2.Columns[i].Visible = false;
                    }

                }

                


                // The pick list is set to 80 percent of the width of g1.
                lvwDetails.Width = (g1.Width * 80) / 100;
            }
            catch (Exception x)
            { }
        }


    }
}
