/*
 * Saves a sales bill from this form in three stages. First it validates the form and each row of
 * g1, and any failure shows a message box and returns. Next, a UNION query reads settings,
 * sequence numbers and the customer account. Last, a SqlTransaction on cmdW writes the source
 * record, the sales master, one call per row, and the optional payment, cylinder, demand,
 * collection and vehicle records. The write stage retries up to three times, rolling back between
 * attempts. Form fields such as changes, stockAffected and askB4SavingIm, and strings kept in
 * control Tags, decide which checks and writes run.
 */
using ExcelLibrary.SpreadSheet;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class RetailSales : Form
    {
        #region Method(s)
        /// <summary>
        /// Click handler for btnAdd. It passes its sender and e on to the print handlers,
        /// btnGatePass_Click, btnSearchPtNo8_Click, timer1_Tick and g1_CellClick after a successful
        /// commit, so those handlers run with this click's arguments. Every early exit before the
        /// transaction is a plain return, so nothing is written to the database until the retry
        /// loop opens a transaction.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The bar starts at a maximum of 200 for the validation stage. Once itemCount is known
            // it is resized to itemCount * 2 + 200, so the per-row values (rowNo * 2 + 100) never
            // pass the maximum. For example, with 5 rows the maximum is 210 and the row values run
            // from 100 to 108.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // Numeric strings start as "0" so that float.Parse never sees an empty string if a
            // branch does not assign them. The account ids come from control Tags, where "0" means
            // no account was chosen. That value is rejected later, on cash-type pages, when the
            // matching amount is above zero.
            string customerName = "", slNoList = "", billType = "", taxRate = "0", taxValue = "0", mrp = "0", rate = "0",
                freeQty = "0", unitsPerPack = "0", btypeId = "1", refNoFormat = "",
                expenseAcId = txtExpense.Tag.ToString(), expense2AcId = txtExpense2.Tag.ToString(), received = "0",
                discountAcId = txtLessRs.Tag.ToString();
            // On an edit this holds the id of the existing bill, and the reads before the
            // transaction use it. It is replaced by the id returned from add_edit_sources, and
            // every later write uses the new value.
            string srcId = txtEntryNo.Tag.ToString();
            // dateId is checked against "0" just below, and the save is refused in that case. It
            // is also sent as @pLmyDateId with the master, the non-cash, demand and collection
            // rows.
            string orderNo = "", nonCashEntryNo = "", partyName = "", dateId = CModule.dateTimeId();
            string batchNo = "0", salesAcId = g1.Tag.ToString();
            float stock = 0.0f;
            string[] parts = null;
            bool showMrp = false, dateConfirmed = true, rowsRemoved = false, cashBillOnSettlement = false;
            // itemCount is set only in the first counting loop. Every later loop runs rowNo from 0
            // up to itemCount, so only the first itemCount rows of g1 are validated and saved.
            int itemCount = 0, rowNo = 0, nextRow = 0, accountId = 0, batchStockId = 0, batchId = 0, demandId = 0, attempt = 0;
            float maxTranValue = 0.0f;
            string crId = "0", stockAffectedFlag = "1", entryNoKey = "", entryNoSeq = "0", tokenNo = "0";
            bool flgB4SaveA = true, saved = false;
            string patientId = "0", stamped = "NA", suspenseAmount = "0", mobileNo = "", estimateNo = "0";
            int emailStatus = 0;
            SqlDataReader reader = null;
            // The timer stays off for the rest of the save, so its tick cannot change the form
            // while validation or writing runs. It is switched back on only after a successful
            // hosIntSales save, when refreshPatientListMints is not "0".
            timer1.Enabled = false;
            DataGridViewRow drow;
            float trPr = 0.0f;
            string sql = "", cellValue = "0", msg = "", saleTo = "", deliveryQty = "0";

            // This en-us TextInfo is used only for ToTitleCase on the party name and the payment
            // mode. A value like "CASH" is lower-cased first and becomes "Cash".
            System.Globalization.TextInfo TX = new System.Globalization.CultureInfo("en-us", false).TextInfo;
            // getPageType returns at least three ';'-separated fields: a page code, a numeric page
            // account and a page name. The code is sent as @pPage. The name prefixes the entry
            // number, as in name + "#:" + number. pageAccount below 2 turns on the cash-sale
            // checks and ledger writes, and values 2 or 3 send @pSa as "0".
            string pageType = getPageType();
            string[] pageParts = pageType.Split(';');
            string pageCode = pageParts[0], pageName = pageParts[2];
            int pageAccount = int.Parse(pageParts[1]);
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A limit of 0 turns the check off. Otherwise the value held in tabPage8.Tag plus
            // txtBalance must not exceed the limit. For example, with a limit of 10000, a Tag of
            // 8000 and a balance of 2500, the sum is 10500 and the save is refused.
            if (float.Parse(txtLetter.Tag.ToString()) > 0.0f && float.Parse(tabPage8.Tag.ToString()) + float.Parse(txtBalance.Text) > float.Parse(txtLetter.Tag.ToString()))
            {
                msg = "Total Balance Amount is greater than Credit Limit: " + string.Format(fmtStr, float.Parse(txtLetter.Tag.ToString()));
                MessageBox.Show(msg + "\n[To avoid this, Set Credit Limit as 0.00 in Customer Page]", "[Balance exceeds Credit Limit!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An asterisk in the salesman label marks the salesman as compulsory. The placeholder
            // text "-Select One-" counts as no choice.
            if (lblEmployee.Text.Contains("*") && cmbEmployee.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Name of Salesman Missing..\n[See, Store Settings->Main Settings]", "Check *Compulsory  Entries!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // When lblExpense.Tag is "1", a zero expense needs confirmation. askB4SavingIm is
            // cleared first, so the user who has already answered this question is not asked the
            // generic "Continue with Saving?" later.
            if (lblExpense.Tag.ToString().Equals("1") && float.Parse(txtExpense.Text) == 0.0f)
            {
                msg = "\n[See, Store Settings->Main Settings]";
                askB4SavingIm = false;
                if (MessageBox.Show(lblExpense.Text + ", Missing.  Continue to Save?" + msg, "[Expense Collection!]",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }
            // Any exception in this block, such as a parse failure on the header text or on a
            // cell, is ignored, and saving goes on to the date check.
            try
            {
                // An empty total header is turned into "0" so the float.Parse calls below can read
                // it.
                g2.Columns[am].HeaderText = (g2.Columns[am].HeaderText.Equals("") ? "0" : g2.Columns[am].HeaderText);
                // Rows are counted here unless the form Tag contains "odr" and btnPrintLabel.Tag
                // is "1". A row counts only when its ic cell is not empty and its it cell has more
                // than two characters. The last row of g1 is never examined.
                if (!Tag.ToString().Contains("odr") || !btnPrintLabel.Tag.ToString().Equals("1"))
                {
                    rowNo = 0;
                    for (; rowNo < g1.Rows.Count - 1; rowNo++)
                    {
                        drow = g1.Rows[rowNo];
                        if (!drow.Cells[ic].Value.ToString().Equals("") && drow.Cells[it].Value.ToString().Length > 2)
                        {
                            itemCount++;
                        }
                    }
                    // Counted items with a zero total mean the totals may be stale. findTotals is
                    // called once, and the header is read again. A total that is still zero means
                    // some row was typed wrongly, and the save stops.
                    if (itemCount > 0 && float.Parse(g2.Columns[am].HeaderText) == 0.0f)
                    {
                        findTotals(true, true, false, false, false);
                        if (float.Parse(g2.Columns[am].HeaderText) == 0.0f)
                        {
                            msg = "[Solution: Check Code & Product Name in All Rows, Remove the Wrong Item, then Re-Enter]";
                            MessageBox.Show("See, Total under Amount Column, One/More Items Wrongly Typed..\n" + msg, "[Incorrect Product Total!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }
            catch (Exception er)
            { }
            // Only whole days count here, so a bill dated today at any hour passes. A different
            // date needs two Yes answers in a row. One No leaves dateConfirmed false, which
            // produces the refusal message below.
            if ((dtpSalesDate.Value - CModule.systemDate).Days != 0)
            {
                msg = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpSalesDate.Text.Replace("-", "/") +
                    "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                dateConfirmed = false;
                if (MessageBox.Show(msg + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show(msg + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        dateConfirmed = true;
                        askB4SavingIm = false;
                    }
                }
            }
            if (!dateConfirmed)
            {
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Store Settings->Main Settings->Options 3",
                    "[Different Computer Date & Bill Date!]",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Parse errors in the row checks below are caught by the handler at the end of this
            // block. It shows the message as a data entry error and stops the save.
            try
            {
                rowNo = 0;
                // A row with an empty ic or it cell is removed. The index is stepped back so that
                // the row which moved up into this position is checked next.
                for (; rowNo < itemCount; rowNo++)
                {
                    drow = g1.Rows[rowNo];
                    if (drow.Cells[ic].Value.ToString().Trim().Equals("") || drow.Cells[it].Value.ToString().Trim().Equals(""))
                    {
                        g1.Rows.Remove(drow);
                        rowNo--;
                        rowsRemoved = true;
                    }
                }
                // After removals, the sl cell of the first itemCount rows is renumbered from 1, so
                // serial numbers stay consecutive.
                if (rowsRemoved)
                {
                    rowNo = 0;
                    for (; rowNo < itemCount; rowNo++)
                    {
                        drow = g1.Rows[rowNo];
                        drow.Cells[sl].Value = (rowNo + 1).ToString();
                    }
                }
                // When duplicates are not allowed, each ic value is compared with every later row
                // up to itemCount. msg holds the code during the inner loop and is overwritten
                // with the message on the first match. For example, the same code in rows 2 and 5
                // reports S#5.
                if (!duplicateAllowed)
                {
                    rowNo = 0;
                    for (; rowNo < itemCount; rowNo++)
                    {
                        drow = g1.Rows[rowNo];
                        msg = drow.Cells[ic].Value.ToString();
                        nextRow = rowNo + 1;
                        for (; nextRow < itemCount; nextRow++)
                        {
                            drow = g1.Rows[nextRow];
                            if (msg.Equals((drow.Cells[ic].Value.ToString())))
                            {
                                msg = "Code " + drow.Cells[ic].Value.ToString() + " is Duplicate.  Duplicate not Allowed, but Found at S#" + (nextRow + 1).ToString() +
                                "\n\n [See Store Settings->Bill Design 3]";
                                MessageBox.Show(msg, "[Incorrect Data Entry!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
                rowNo = 0;
                for (; rowNo < itemCount; rowNo++)
                {
                    drow = g1.Rows[rowNo];
                    if (!drow.Cells[ic].Value.ToString().Equals("") && drow.Cells[it].Value.ToString().Length > 2)
                    {
                        // These limits compare the length of the cell text with the MaxLength of
                        // the matching text box, not the numeric value. With a MaxLength of 6,
                        // "1234567" is refused. The cell is reset to "0" or "0.00" and focus moves
                        // to the box, so the user retypes the value there.
                        if (drow.Cells[qy].Value.ToString().Length > txtQy.MaxLength)
                        {
                            msg = "Qty " + drow.Cells[qy].Value.ToString() + " is bigger than Max Allowed at S#" + (rowNo + 1).ToString() +
                                "\n\n [See Main Settings->Sales Options II]";
                            MessageBox.Show(msg, "[Incorrect Data Entry!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            drow.Cells[qy].Value = "0";
                            txtQy.Focus();
                            return;
                        }
                        if (drow.Cells[rt].Value.ToString().Length > txtMrp.MaxLength)
                        {
                            msg = "Rate " + drow.Cells[rt].Value.ToString() + " is bigger than Max Allowed at S#" + (rowNo + 1).ToString() +
                                "\n\n [See Main Settings->Sales Options II]";
                            MessageBox.Show(msg, "[Incorrect Data Entry!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            drow.Cells[rt].Value = "0.00";
                            txtRt.Focus();
                            return;
                        }
                        if (drow.Cells[rmp].Value.ToString().Length > txtMrp.MaxLength)
                        {
                            msg = "MRP " + drow.Cells[rmp].Value.ToString() + " is bigger than Max Allowed at S#" + (rowNo + 1).ToString() +
                                "\n\n [See Main Settings->Sales Options II]";
                            MessageBox.Show(msg, "[Incorrect Data Entry!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            drow.Cells[rmp].Value = "0.00";
                            txtMrp.Focus();
                            return;
                        }
                        if (drow.Cells[cr].Value.ToString().Length > txtMrp.MaxLength)
                        {
                            msg = "Customer Rate " + drow.Cells[cr].Value.ToString() + " is bigger than Max Allowed at S#" + (rowNo + 1).ToString() +
                                "\n\n [See Main Settings->Sales Options II]";
                            MessageBox.Show(msg, "[Incorrect Data Entry!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            drow.Cells[cr].Value = "0.00";
                            txtCr.Focus();
                            return;
                        }
                        // This check runs only when lblAm.Tag is "0". The rt value must not be
                        // below a positive prh value; an empty prh counts as 0 and skips the
                        // check. For example, prh 50 with rt 45 is refused.
                        if (lblAm.Tag.ToString().Equals("0") &&
                            float.Parse(drow.Cells[prh].Value.ToString().Equals("") ? "0" : drow.Cells[prh].Value.ToString()) > 0.0f &&
                            float.Parse(drow.Cells[prh].Value.ToString().Equals("") ? "0" : drow.Cells[prh].Value.ToString()) >
                            float.Parse(drow.Cells[rt].Value.ToString()))
                        {
                            msg = "Rate Typed is below Minimum Sale Rate: " + 
                                string.Format(fmtStr, float.Parse(drow.Cells[prh].Value.ToString().Equals("") ? "0" : drow.Cells[prh].Value.ToString())) + " at S#" + (rowNo + 1).ToString() +
                                "\n\n See Main Settings->[Base Rate below/above Min/Max Sale Rate Allowed]";
                            MessageBox.Show(msg, "[Invalid Rate!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtRt.Focus();
                            return;
                        }
                        // This is the upper bound: with lblAm.Tag "0" and a positive rmp value, rt
                        // must not exceed rmp. For example, rmp 100 with rt 120 is refused, and rt
                        // 100 passes.
                        if (lblAm.Tag.ToString().Equals("0") &&
                            float.Parse(drow.Cells[rmp].Value.ToString().Equals("") ? "0" : drow.Cells[rmp].Value.ToString()) > 0.0f &&
                            float.Parse(drow.Cells[rmp].Value.ToString().Equals("") ? "0" : drow.Cells[rmp].Value.ToString()) < 
                            float.Parse(drow.Cells[rt].Value.ToString()))
                        {
                            msg = "Rate Typed is above Maximum Sale Rate: " +
                                string.Format(fmtStr, float.Parse(drow.Cells[rmp].Value.ToString().Equals("") ? "0" : drow.Cells[rmp].Value.ToString())) + "\n\n" +
                                "See Main Settings->[Base Rate below/above Min/Max Sale Rate Allowed]";
                            MessageBox.Show(msg, "[Invalid Rate!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtRt.Focus();
                            return;
                        }
                        cellValue = drow.Cells[bg].Value.ToString().Equals("") ? "0" : drow.Cells[bg].Value.ToString();
                        // Bags must equal quantity divided by the per-bag count. Example: quantity
                        // 100 at 50 per bag needs 2 bags. The comparison is an exact float
                        // equality. Returns, LOOSE items and rows with no bags or no per-bag count
                        // are exempt.
                        if (!Tag.ToString().ToLower().Contains("returns") && lblBag.Tag.ToString().Equals("2") &&
                            float.Parse(cellValue) > 0.0f && !drow.Cells[it].Value.ToString().Contains("LOOSE") && !drow.Cells[bgr].Value.ToString().Equals(""))
                        {
                            trPr = float.Parse(drow.Cells[qy].Value.ToString()) / float.Parse(drow.Cells[bgr].Value.ToString());
                            if (float.Parse(cellValue) == trPr)
                                continue;
                            msg = "Mismatching Bag & Qty at S#" + (rowNo + 1).ToString() + "\n[To Avoid this, See Main Settings->Alert on Wrong Bag Entry]";
                            MessageBox.Show(msg, "[Invalid Bag!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtRt.Focus();
                            return;
                        }
                    }
                    else
                    {
                        // Rows inside itemCount that fail the ic/it test are accepted only if
                        // their pih cell holds a value other than empty or "0". Otherwise the user
                        // is told to remove and re-enter the line.
                        if (drow.Cells[pih].Value.ToString().Equals("") || drow.Cells[pih].Value.ToString().Equals("0"))
                        {
                            msg = "Item Typed at S#" + (rowNo + 1).ToString() +
                                " is not Correct,\n\n[Remove this Line, then Re-enter as the Last Item, Check Item Name & Bill Amount is Displayed Correctly]";
                            MessageBox.Show(msg, "[Invalid Item/Product Name!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtRt.Focus();
                            return;
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message.ToString(), "[DATA ENTRY ERROR!]",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Parse and database errors raised anywhere from here to the end of the retry loop are
            // caught by the outermost handler. It shows the message and hides the progress bar.
            try
            {
                // hosIntSales pages need a patient number in txtMrNo and a chosen employee. All
                // other pages need a customer in cmbSaleTo.
                if (Tag.ToString().Contains("hosIntSales"))
                {
                    if (!txtMrNo.Text.Equals("") && !cmbEmployee.Text.Equals("-Select One-"))
                    {
                        
                    }
                    else
                    {
                        MessageBox.Show("Patient#/Name of Doctor Missing..", "Check *Compulsory  Entries!",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (cmbSaleTo.Text.Equals("") || cmbSaleTo.Text.Equals("-Select One-"))
                {
                    MessageBox.Show("Customer/Buyer Details Missing..", "Check *Compulsory  Entries!", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
                // On pages with spgType above 1, a bill cannot be made out to "CASH".
                if (spgType > 1 && cmbSaleTo.Text.Equals("CASH"))
                {
                    MessageBox.Show("Customer/Buyer Details Missing..[CASH Accepted for Bill Only]", "Check *Compulsory  Entries!", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
                // A new bill needs a typed number unless auto-numbering is ticked. An edit always
                // needs a number, whatever the auto box says. "0" and blank both count as missing.
                if ((!changes && (txtEntryNo.Text.Trim().Equals("") || txtEntryNo.Text.Trim().Equals("0")) && !chkAuto.Checked) || (changes && (txtEntryNo.Text.Trim().Equals("") || txtEntryNo.Text.Trim().Equals("0"))))
                {
                    MessageBox.Show("Bill#/Invoice# Missing..", "Check *Compulsory  Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // On cash-type pages (pageAccount below 2), any mode other than CASH needs a bank
                // chosen and a non-zero amount paid.
                if (pageAccount < 2 && !cmbMode.Text.Equals("CASH") && (cmbBank.Text.Equals("-Select One-") || float.Parse(txtCurrency.Text) == 0.0f))
                {
                    msg = "It is for Walk-in-Customers Only. For Regular Customers, for Payment not in CASH, use [Payment from Customer] Page";
                    MessageBox.Show("Company Bank/Amount Paid [Type Net Amount] Missing\n" + msg, "[Payment in " + cmbMode.Text + "]",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // When txtDmgTotal.Tag is not "0;0" and the grand total exceeds the amount paid,
                // the character at index 2 of that Tag decides the result. If it is "1" the save
                // is refused. Otherwise the user is asked whether to continue. For example, a Tag
                // of "1;1" blocks the save, and "1;0" asks.
                if (pageAccount < 2 && !txtDmgTotal.Tag.ToString().Equals("0;0") &&
                    float.Parse(lblGrandTotal.Text) > float.Parse(txtCurrency.Text))
                {
                    askB4SavingIm = false;
                    msg = "Payable Amount:" + DbModule.gCurrency + " " + lblGrandTotal.Text + ",  Amount Paid:" + DbModule.gCurrency + " " + txtCurrency.Text;
                    if (txtDmgTotal.Tag.ToString().Substring(2, 1).Equals("1"))
                    {
                        MessageBox.Show(msg, "[FULL PAYMENT Required in CASH SALES!!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (MessageBox.Show(msg, "Continue??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                // When txtStamped.Tag is "1", a stamped value other than blank or "NA" needs at
                // least one '/', followed by an integer. "Q1/2010" passes and "Q1-2010" fails.
                // TryParse writes into rowNo, which every later loop resets before use.
                if (txtStamped.Tag.ToString().Equals("1") && !txtStamped.Text.Trim().Equals("") && !txtStamped.Text.Trim().Equals("NA"))
                {
                    parts = txtStamped.Text.Split('/');
                    msg = "\n[Example A/2010 OR Q1/2010, B/2015 OR Q2/2015, C/2015 OR Q3/2015 etc]";
                    if ((parts.Length < 2) || (!int.TryParse(parts[1], out rowNo)))
                    {
                        MessageBox.Show("Stamped on " + txtStamped.Text + " is not in Correct format" + msg, "[Invalid Format!]",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // This is the single general confirmation. It is skipped when an earlier prompt
                // has already cleared askB4SavingIm.
                if (askB4SavingIm)
                {
                    if (MessageBox.Show("Continue with Saving?", "[Bill No:" + txtEntryNo.Text + "]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                rowNo = 0;
                // Free quantity written as "packs/units" becomes units: packs * ruh + units. For
                // example, "2/3" with ruh 10 gives 23. A row with zero qy but positive free gets
                // its rt set to "0.00" before the rate checks below.
                for (; rowNo < itemCount; rowNo++)
                {
                    drow = g1.Rows[rowNo];
                    cellValue = drow.Cells[qy].Value.ToString().Equals("") ? "0" : drow.Cells[qy].Value.ToString();
                    freeQty = drow.Cells[fr].Value.ToString().Equals("") || drow.Cells[fr].Value.ToString().Equals("/") ? "0" : drow.Cells[fr].Value.ToString();
                    if (freeQty.Contains("/"))
                    {
                        parts = freeQty.Split('/');
                        unitsPerPack = drow.Cells[ruh].Value.ToString();
                        parts[0] = parts[0].Equals("") ? "0" : parts[0];
                        parts[1] = parts[1].Equals("") ? "0" : parts[1];
                        freeQty = ((int.Parse(parts[0]) * float.Parse(unitsPerPack)) + int.Parse(parts[1])).ToString();
                    }
                    if (float.Parse(cellValue) == 0.0f && float.Parse(freeQty) > 0.0f)
                    {
                        drow.Cells[rt].Value = "0.00";
                    }
                }
                // The stock, rate, tax and batch checks run on cash-type pages, and on
                // delivery-linked pages when lblDeliveryNo.Tag is "1". Other pages only check for
                // a non-zero quantity.
                if (pageAccount < 2 || (lblDeliveryNo.Tag.ToString().Equals("1") && (Tag.ToString().Contains("delivery") || spgType == 1)))
                {
                    // showMrp comes from the application settings key showMrpInRBill and is true
                    // only for "1". It enables the warning when the rate exceeds the MRP.
                    msg = System.Configuration.ConfigurationManager.AppSettings["showMrpInRBill"];
                    showMrp = msg.Equals("1");
                    rowNo = 0;
                    for (; rowNo < itemCount; rowNo++)
                    {
                        drow = g1.Rows[rowNo];
                        if (!drow.Cells[ic].Value.ToString().Equals(""))
                        {
                            cellValue = drow.Cells[qy].Value.ToString().Equals("") ? "0" : drow.Cells[qy].Value.ToString();
                            // For a "W" unit, the quantity is multiplied by ruh so it can be
                            // compared with stock in the same units. For example, qy 2 with ruh 12
                            // gives 24.
                            if (drow.Cells[utt].Value.ToString().Equals("W"))
                                cellValue = (float.Parse(cellValue) * float.Parse(drow.Cells[ruh].Value.ToString())).ToString();

                            msg = drow.Cells[btp].Value.ToString().ToLower();
                            // An empty or "0" btp cell is treated as "pybl". For pybl rows a zero
                            // rate is refused below.
                            billType = (msg.Equals("") || msg.Equals("0")) ? "pybl" : msg;
                            rate = drow.Cells[rt].Value.ToString().Equals("") ? "0" : drow.Cells[rt].Value.ToString();
                            mrp = drow.Cells[rmp].Value.ToString().Equals("") ? "0" : drow.Cells[rmp].Value.ToString();
                            unitsPerPack = drow.Cells[ruh].Value.ToString();
                            taxRate = drow.Cells[txh].Value.ToString().Equals("") ? "0" : drow.Cells[txh].Value.ToString();
                            taxValue = drow.Cells[tx].Value.ToString().Equals("") ? "0" : drow.Cells[tx].Value.ToString();
                            // The skh stock text is read the same way as free quantity: packs *
                            // ruh plus the part after '/'. For example, "3/4" with ruh 10 gives
                            // 34. Text without '/' is multiplied by ruh only.
                            parts = drow.Cells[skh].Value.ToString().Split('/');
                            stock = float.Parse(parts[0].Equals("") ? "0" : parts[0]) * float.Parse(unitsPerPack);
                            if (parts.Length > 1)
                                stock += float.Parse(parts[1]);
                            freeQty = drow.Cells[fr].Value.ToString().Equals("") || drow.Cells[fr].Value.ToString().Equals("/") ? "0" : drow.Cells[fr].Value.ToString();
                            if (freeQty.Contains("/"))
                            {
                                parts = freeQty.Split('/');
                                parts[0] = parts[0].Equals("") ? "0" : parts[0];
                                parts[1] = parts[1].Equals("") ? "0" : parts[1];
                                freeQty = ((int.Parse(parts[0]) * float.Parse(unitsPerPack)) + int.Parse(parts[1])).ToString();
                            }
                            // A row with only free goods is checked against stock using the free
                            // quantity. Any other row is refused if its quantity is zero, if it is
                            // pybl with a zero rate, or if stock falls short while saleOnNoStock
                            // is off and stockAffected is "1".
                            if (float.Parse(cellValue) == 0.0f && float.Parse(freeQty) > 0.0f)
                            {
                                if ((stock < float.Parse(freeQty)) && !saleOnNoStock && stockAffected.Equals("1"))
                                {
                                    msg = " [Stock:" + drow.Cells[skh].Value.ToString() + " " + drow.Cells[pu].Value.ToString() + "]";
                                    MessageBox.Show("Invalid Stock at S#:" + (rowNo + 1).ToString() + msg, "[Invalid Data Entry!]",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            else if ((float.Parse(cellValue) == 0.0f || (billType.Equals("pybl") && float.Parse(rate) == 0.0f)) ||
                                ((stock < float.Parse(cellValue)) && !saleOnNoStock && stockAffected.Equals("1")))
                            {
                                msg = " [Stock:" + drow.Cells[skh].Value.ToString() + " " + drow.Cells[pu].Value.ToString() + "]";
                                MessageBox.Show("Invalid Qty/Rate OR Base Rate/Stock at S#:" + (rowNo + 1).ToString() + msg, "[Invalid Data Entry!]",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // For delivery-linked bills, a qyh value that differs from the billing
                            // quantity needs confirmation. The qy0 cell holds "done/ordered", and
                            // done plus this quantity must not exceed ordered. For example,
                            // "30/50" with 25 gives 55, which is refused. Without a '/', the
                            // ordered value is "0" and the check is skipped.
                            if (lblDeliveryNo.Tag.ToString().Equals("1"))
                            {
                                if (Tag.ToString().Contains("delivery") || spgType == 1)
                                {
                                    deliveryQty = drow.Cells[qyh].Value.ToString().Equals("") ? "0" : drow.Cells[qyh].Value.ToString();
                                    if (float.Parse(deliveryQty) > 0.0f && float.Parse(cellValue) != float.Parse(deliveryQty))
                                    {
                                        msg = "Total Un-Billed Delivery Qty:" + deliveryQty + " & Billing Qty:" + cellValue + 
                                            " are Different at S#:" + (rowNo + 1).ToString();
                                        if (MessageBox.Show(msg + "\nContinue with Saving?", "[Mismatching Delivery & Billing Qty!]",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            return;
                                        }
                                    }
                                    deliveryQty = drow.Cells[qy0].Value.ToString().Equals("") ? "0" : drow.Cells[qy0].Value.ToString();
                                    parts = deliveryQty.Split('/');
                                    deliveryQty = parts.Length > 1 ? parts[1] : "0";
                                    if (float.Parse(deliveryQty) > 0.0f &&
                                        (float.Parse(parts[0]) + float.Parse(cellValue)) >
                                            float.Parse(deliveryQty))
                                    {
                                        msg = " [Total " + (Tag.ToString().Contains("delivery") ? "Delivery" : "Billed") +
                                            " Qty:" + (float.Parse(parts[0]) + float.Parse(cellValue)).ToString() + " Exceeds Order Qty:" + deliveryQty + "]";
                                        MessageBox.Show("Invalid Qty at S#:" + (rowNo + 1).ToString() + msg, "[Invalid Data Entry!]",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;

                                    }
                                }
                            }
                            // The two MRP warnings can both fire for one row. A No answer to
                            // either one stops the save. The second runs when cmbUt.Tag is "1" on
                            // pages whose Tag does not contain "Estimate", and it also flags a
                            // rate equal to the MRP.
                            if ((showMrp && (float.Parse(rate) > float.Parse(mrp))))
                            {
                                msg = " [MRP:" + drow.Cells[rmp].Value.ToString() + " is SMALLER than Rate:" + drow.Cells[rt].Value.ToString() +
                                    "]\n[Solution] 1. Settings->Bill Design 1->Remove Tick against Show MRP" +
                                    "\n2. Remove this Item from Cart [select Item, Click X], then Product Names [F5]-> Type in Rate & MRP correctly";
                                if (MessageBox.Show("Invalid MRP/Rate at S#:" + (rowNo + 1).ToString() + msg +
                                            "\nContinue with Save & Print Bill?", "[Invalid Data Entry!]",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    return;
                                }
                            }
                            if ((cmbUt.Tag.ToString().Equals("1") && !Tag.ToString().Contains("Estimate") && (float.Parse(rate) >= float.Parse(mrp))))
                            {
                                msg = " [MRP:" + drow.Cells[rmp].Value.ToString() + " is SMALLER than/EQUAL to Rate:" + drow.Cells[rt].Value.ToString() +
                                    "]\n[Solution] 1. Remove this Item from Cart [select Item, Click X], then Product Names [F5]-> Type in Rate & MRP correctly" +
                                    "\n2. Also Check if Rate Type 4 is Selected under RATE TYPE Box";
                                if (MessageBox.Show("Invalid MRP/Rate at S#:" + (rowNo + 1).ToString() + msg +
                                            "\nContinue with Save & Print Bill?", "[Invalid Data Entry!]",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    return;
                                }
                            }
                            // With tax collection on, a row that has a tax rate but a zero tax
                            // amount means the tax was never calculated, and the save stops.
                            if (collectTax && float.Parse(taxRate) > 0.0f && float.Parse(taxValue) == 0.0f)
                            {
                                msg = "Tax not Collected for the Item & Tax Rate: " + taxRate + " %" +
                                    "\n1. Solution: Remove Qty & Type Again\n2. Check Rate>MRP in Product Page";
                                MessageBox.Show(msg, "Invalid Tax Value at S#" + (rowNo + 1).ToString(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // In medical-store mode, with packs other than 1, the quantity times
                            // the pack size must be a whole number of units. The test looks for a
                            // '.' in the product's text. For example, 0.5 with pack 10 gives 5 and
                            // passes, while 0.25 gives 2.5 and is refused. "W" rows use a factor
                            // of 1.
                            if (medicalStore && !drow.Cells[ruh].Value.ToString().Equals("1"))
                            {
                                msg = (float.Parse(cellValue) * (drow.Cells[utt].Value.ToString().Equals("W") 
                                    ? 1.0f : float.Parse(drow.Cells[ruh].Value.ToString()))).ToString();
                                if (msg.Contains("."))
                                {
                                    msg = "For Pack " + drow.Cells[ruh].Value.ToString() + ", Qty " + cellValue + " is Incorrect.. [ See Help in Purchases for Valid Qty entry]";
                                    MessageBox.Show(msg, "Invalid Quantity at S#" + (rowNo + 1).ToString(),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                if (drow.Cells[fr].Value.ToString().Contains("."))
                                {
                                    cellValue = (drow.Cells[fr].Value.ToString().Equals("") ? "0" : drow.Cells[fr].Value.ToString());
                                    msg = (float.Parse(cellValue) * float.Parse(drow.Cells[ruh].Value.ToString())).ToString();
                                    if (msg.Contains("."))
                                    {
                                        msg = "For Pack " + drow.Cells[ruh].Value.ToString() + ", Free " + cellValue + " is Incorrect.. [ See Help in Purchases for Valid Qty entry]";
                                        MessageBox.Show(msg, "Invalid Free at S#" + (rowNo + 1).ToString(),
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                                // On an "R" unit row, free quantity must be typed as plain units,
                                // so the packs/units form with '/' is refused.
                                if (drow.Cells[utt].Value.ToString().Equals("R") && drow.Cells[fr].Value.ToString().Contains("/"))
                                {
                                    msg = "Strip/Tab format not required for Retail Unit.  Type Free in Tab only";
                                    MessageBox.Show(msg, "Invalid Free at S#" + (rowNo + 1).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            // An empty bh cell is recorded as "NA". Items whose bhm cell is "Y"
                            // need both a batch number and a bih value other than empty or "0".
                            batchNo = drow.Cells[bh].Value.ToString().Equals("") ? "NA" : drow.Cells[bh].Value.ToString().Trim();
                            if (drow.Cells[bhm].Value.Equals("Y") && batchNo.Equals("NA"))
                            {
                                MessageBox.Show("Batch# Compulsory for the Item at S#:" + (rowNo + 1).ToString());
                                return;
                            }
                            if (drow.Cells[bhm].Value.Equals("Y"))
                            {
                                if (drow.Cells[bih].Value.Equals("") || drow.Cells[bih].Value.Equals("0"))
                                {
                                    MessageBox.Show("Invalid Batch# at S#:" + (rowNo + 1).ToString(), "[Batch?]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            // The cylinder procedure returns "id;status;billSrcId;statusName". Id
                            // 0 means an unknown cylinder. Statuses 2 and 5 are deliverable. On an
                            // edit, a cylinder already on this bill (billSrcId equal to srcId) is
                            // not status-checked. The id is kept in cnh for the insert at 1087.
                            if (DbModule.gasAgency)
                            {
                                cmdR.CommandText = "get_cylinder_status_on_cylNo";
                                cmdR.Parameters.Clear();
                                cmdR.Parameters.Add("@pCylNo", SqlDbType.VarChar);
                                // This inner loop goes through every row of g1 up to itemCount
                                // each time the outer row loop runs. It reuses drow and advances
                                // the progress bar. A continue inside the switch moves on to the
                                // next cylinder row.
                                nextRow = 0;
                                for (; nextRow < itemCount; nextRow++)
                                {
                                    drow = g1.Rows[nextRow];
                                    mainPgbar.Value = nextRow * 2 + 100;
                                    if (!drow.Cells[cn].Value.ToString().Trim().Equals(""))
                                    {
                                        cmdR.Parameters[0].Value = drow.Cells[cn].Value.ToString().Trim();
                                        parts = cmdR.ExecuteScalar().ToString().Split(';');
                                        drow.Cells[cnh].Value = parts[0];
                                        if (parts[0].Equals("0"))
                                        {
                                            msg = " [If, it is a Customer Cylinder, via Cylinder Master, Add/Enter it]";
                                            MessageBox.Show("Invalid Cylinder No at S#:" + (nextRow + 1).ToString() + msg, "[Cylinder?]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                        else if (!changes && stockAffected.Equals("1"))
                                        {
                                            switch (int.Parse(parts[1]))
                                            {
                                                case 2:
                                                case 5:
                                                    continue;
                                                default:
                                                    msg = "Cylinder No at S#:" + (nextRow + 1).ToString() + " is not Deliverable";
                                                    MessageBox.Show(msg, "Cylinder Status:" + parts[3], MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    return;
                                            }
                                        }
                                        else if (changes && stockAffected.Equals("1") && !srcId.Equals(parts[2]))
                                        {
                                            switch (int.Parse(parts[1]))
                                            {
                                                case 2:
                                                case 5:
                                                    continue;
                                                default:
                                                    msg = "Cylinder No at S#:" + (nextRow + 1).ToString() + " is not Deliverable";
                                                    MessageBox.Show(msg, "Cylinder Status:" + parts[3], MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Pages outside the cash and delivery branch only need every coded row within
                    // itemCount to have a non-zero quantity.
                    rowNo = 0;
                    for (; rowNo < itemCount; rowNo++)
                    {
                        drow = g1.Rows[rowNo];
                        cellValue = drow.Cells[qy].Value.ToString().Equals("") ? "0" : drow.Cells[qy].Value.ToString();
                        if (!drow.Cells[ic].Value.ToString().Equals("") && float.Parse(cellValue) == 0.0f)
                        {
                            MessageBox.Show("Invalid Quantity at S#:" + (rowNo + 1).ToString(), "[Invalid Data Entry!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                // No counted rows means there is nothing to save. Item 4 of the status strip is
                // set as a marker for the empty cart.
                if (itemCount == 0)
                {
                    msg = "Items should be Listed serially [1,2,3..], No Blank Rows allowed/Items Discarded after Blank Rows";
                    MessageBox.Show(msg, "[No Item in the Shopping Cart!]",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mainStatus.Items[4].Text = "[EMPTY Shopping Cart]";
                    return;
                }
                // On cash-type pages every ledger account in use must be set. Discount, both
                // expenses and both bank charges are needed only when their amount is above zero.
                // The sales and suspense accounts are always needed.
                if (pageAccount < 2)
                {
                    try
                    {
                        if (discountAcId.Equals("0") && float.Parse(txtLessRs.Text) > 0.0f)
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Discount Allowed A/c",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (expenseAcId.Equals("0") && float.Parse(txtExpense.Text) > 0.0f)
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Expense A/c [1]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (expense2AcId.Equals("0") && float.Parse(txtExpense2.Text) > 0.0f)
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Expense A/c [2]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (txtBankCharges.Tag.ToString().Equals("0") && float.Parse(txtBankCharges.Text) > 0.0f)
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Bank Charges Collected A/c",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (txtBankCharges2.Tag.ToString().Equals("0") && float.Parse(txtBankCharges2.Text) > 0.0f)
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Bank Charges Paid A/c",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (salesAcId.Equals("0"))
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Sales A/c",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (lblCurrency.Tag.ToString().Equals("0"))
                        {
                            MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Suspense A/c",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // When editing hosIntSales or hotelSales bills, with spgType other than 9,
                        // the existing collection id is looked up by type 8 and this bill's id. A
                        // crId other than "0" later makes the collection an edit, or gets it
                        // deleted when nothing is paid.
                        if (changes && spgType != 9)
                        {
                            if (Tag.ToString().Contains("hosIntSales") || Tag.ToString().Contains("hotelSales"))
                            {
                                cmdR.CommandText = "get_crId_on_demand_typeId_refId";
                                cmdR.Parameters.Clear();
                                cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = 8;
                                cmdR.Parameters.Add("@pRefId", SqlDbType.Int).Value = srcId;
                                crId = cmdR.ExecuteScalar().ToString();
                            }
                        }
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message.ToString(), "[DATA ENTRY ERROR!]",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // The entry-number key is read once, before the loop. It names the locations row
                // whose sequence feeds auto-numbering, and it is sent as @pEntryNoName for new
                // auto-numbered bills.
                entryNoKey = getEntryNoKey();
                mainPgbar.Maximum = itemCount * 2 + 200;
                mainPgbar.Visible = true;
                attempt = 1;
                saved = false;
                tokenNo = "0";
                // Each attempt re-reads the sequence rows and, for new auto-numbered bills,
                // regenerates the bill number. So a retry after a duplicate-number error gets a
                // fresh number. A No in the error handler sets attempt to 3, so the increment at
                // the loop's end finishes the loop.
                while ((attempt <= 3) && !saved)
                {
                    // One round trip returns name/value pairs tagged in fentry. It returns the
                    // stored stock flag of this bill (sa), selected registry settings, the next
                    // journal serial for the date (sl), the customer's account id (cu), and the
                    // location sequences, each joined with its slNoStartAt by ';'.
                    sql = "select 'sa' 'fentry',sa 'entryValue' from salesMaster where srcId=@pSrcId" +
                        " UNION select fentry,entryValue from registryTable where fentry in('cashBillOnSettlement',@pToken,'showCashBillLedger','maxTranValue','refNo2BillPage') " +
                        "UNION select 'sl' 'fentry',convert(varchar,case when max(slNo) is null then 1 else max(slNo)+1 end) 'entryValue' from journal j left join sources s on j.srcid=s.srcId WHERE fdate=@pDate " +
                        "UNION select 'cu' fentry,convert(varchar,accId) 'entryValue' from customers where customer=@pCustomer " +
                        "UNION select fentry,entryValue+';'+convert(varchar,slNoStartAt) FROM locations WHERE fentry in(@pKey,'careOfCode') AND locationId=@pLocationId";
                    cmdT.CommandText = sql;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdT.Parameters.Add("@pToken", SqlDbType.VarChar).Value = btnToken3.Tag.ToString();
                    cmdT.Parameters.Add("@pDate", SqlDbType.VarChar).Value = CModule.yyyymmdd(dtpSalesDate.Text);
                    cmdT.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = cmbSaleTo.Text.Trim();
                    cmdT.Parameters.Add("@pKey", SqlDbType.VarChar).Value = entryNoKey;
                    cmdT.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    reader = cmdT.ExecuteReader();
                    mainPgbar.Value = 100;
                    while (reader.Read())
                    {
                        // The entry key is matched without regard to case, and careofcode, sa and
                        // sl are compared in lower case. The other names must match exactly. If a
                        // registry row is absent its variable keeps its value, so a missing
                        // maxTranValue stays 0 and any positive total triggers the limit prompt.
                        if (reader[0].ToString().ToLower().Equals(entryNoKey.ToLower()))
                        {
                            entryNoSeq = reader[1].ToString();
                        }
                        else if (reader[0].ToString().ToLower().Equals("careofcode"))
                        {
                            cmbCareOf.Tag = reader[1].ToString();
                        }
                        else if (reader[0].ToString().ToLower().Equals("sa"))
                        {
                            stockAffectedFlag = reader[1].ToString();
                        }
                        else if (reader[0].ToString().ToLower().Equals("sl"))
                        {
                            int.Parse(reader[1].ToString());
                        }
                        else if (reader[0].ToString().Equals("cu"))
                        {
                            accountId = int.Parse(reader[1].ToString());
                        }
                        else if (reader[0].ToString().Equals("maxTranValue"))
                        {
                            maxTranValue = float.Parse(reader[1].ToString());
                        }
                        else if (reader[0].ToString().Equals(btnToken3.Tag.ToString()))
                        {
                            tokenNo = reader[1].ToString();
                        }
                        else if (reader[0].ToString().Equals("refNo2BillPage"))
                        {
                            refNoFormat = reader[1].ToString() + ";0;0";
                        }
                        else if (reader[0].ToString().Equals("cashBillOnSettlement"))
                        {
                            cashBillOnSettlement = reader[1].ToString().Equals("1");
                        }
                        else if (reader[0].ToString().Equals("showCashBillLedger"))
                        {
                            flgB4SaveA = reader[1].ToString().Equals("1");
                        }
                    }
                    reader.Close();
                    // Settling a cash bill applies only when the amount paid exactly equals the
                    // grand total. With flgB4SaveA off, a customer account id above 1 is then
                    // replaced by 0, so the bill is saved without that account.
                    cashBillOnSettlement = cashBillOnSettlement && float.Parse(lblGrandTotal.Text) == float.Parse(txtCurrency.Text);
                    accountId = accountId > 1 && cashBillOnSettlement && !flgB4SaveA ? 0 : accountId;//No Ledger for Party Effect if Salesman shows customer as Cash
                    saleTo = cmbSaleTo.Text;
                    if (float.Parse(lblGrandTotal.Text) > maxTranValue)
                    {
                        askB4SavingIm = false;
                        msg = "Maximum Transaction Amount:" + DbModule.gCurrency + " " + string.Format(fmtStr, maxTranValue) + ",  Your Total Amount:" + DbModule.gCurrency + " " + lblGrandTotal.Text;
                        if (MessageBox.Show(msg + "\n[See Store Settings->Main Settings->Sales Options2]", "Continue??",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    if (txtDeliveryNo.Tag.ToString().Equals("0") && chkAuto2.Tag.ToString().Equals("1"))
                    {
                        // Token numbers take a prefix from the party name, P, S or D, plus the
                        // stored token plus one. For example, token "41" for "PARCEL COUNTER"
                        // gives "P42". Only parcel, online, supplier and delivery parties copy it
                        // into txtOrderNo; other parties keep the order number as typed.
                        tokenNo = (saleTo.Contains("PARCEL") ? "P" : (saleTo.Contains("SUPPLIER") ? "S" : "D")) + (int.Parse(tokenNo) + 1).ToString();
                        txtOrderNo.Text = (saleTo.Contains("PARCEL") || saleTo.Contains("ONLINE") || saleTo.Contains("SUPPLIER") || saleTo.Contains("DELIVERY") ? tokenNo : txtOrderNo.Text);
                    }
                    // The patient id comes from txtRcNo42.Tag when cmbBtp.Tag is "1". hosIntSales
                    // and hotelSales pages override it and set accountId to 1 for CASH or 0
                    // otherwise. A ticked MR search wins over both.
                    patientId = cmbBtp.Tag.ToString().Equals("1") ? txtRcNo42.Tag.ToString() : "0";
                    if (Tag.ToString().Contains("hosIntSales") || Tag.ToString().Contains("hotelSales"))
                    {
                        accountId = cmbSaleTo.Text.Equals("CASH") ? 1 : 0;
                        patientId = Tag.ToString().Contains("hosIntSales") ? txtMrNo.Tag.ToString() : cmbSaleTo.Tag.ToString();
                        if (patientId.Equals("0") && Tag.ToString().Contains("hosIntSales"))
                        {
                            MessageBox.Show("Type a Valid Patient/Ref No & Try again..", "[Invalid Patient No]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    patientId = chkMRsearch.Checked ? txtMrNo.Tag.ToString() : patientId;
        
                    // For cash accounts (id below 2), overpayment is capped at the grand total.
                    // For example, 500 paid on a 480 bill is recorded as 480 received. Customer
                    // accounts record the amount exactly as typed.
                    received = ((accountId < 2 && float.Parse(txtCurrency.Text) > float.Parse(lblGrandTotal.Text)) ? lblGrandTotal.Text : txtCurrency.Text);
                    // salesRounded takes its value from the digits in txtCustNo.Tag: "1" enables
                    // rounding for cash bills and "2" for account bills. A Tag of "12" enables
                    // both.
                    if (accountId < 2)//Cash
                        salesRounded = txtCustNo.Tag.ToString().Contains("1");
                    else
                        salesRounded = txtCustNo.Tag.ToString().Contains("2");

                    if (!changes)
                    {
                        if (chkAuto.Checked)
                        {
                            txtEntryNo.Text = DbModule.getEntryNoWithSlNoPosition(entryNoSeq);
                            if (txtEntryNo.Text.Trim().Equals(""))
                            {
                                MessageBox.Show("Bill Reference No not Generated.. [Solution: Type a Reference No, then Remove Tick against Auto]", "Auto Generation Error!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        // refNoFormat is the registry value with ";0;0" appended, and the
                        // character at index 4 turns on the format check. For example, "1;0;1"
                        // becomes "1;0;1;0;0", whose index 4 is "1", so CModule.checkRefNoFormat
                        // must return "Y".
                        if (refNoFormat.Substring(4, 1).Equals("1"))
                        {
                            msg = CModule.checkRefNoFormat(txtEntryNo.Text.Trim());
                            if (!msg.Equals("Y"))
                            {
                                MessageBox.Show(msg, "[Reference No " + txtEntryNo.Text.Trim() + " is in Invalid FORMAT]",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    // The care-of code is turned into the same numbered form as the bill number,
                    // from its locations sequence. It is sent as @pCareCode, and a clash is
                    // reported through the "careOfs" error branch.
                    cmbCareOf.Tag = DbModule.getEntryNoWithSlNoPosition(cmbCareOf.Tag.ToString());
                    lblDate.Tag = CModule.getNow(true);
                    // An edit keeps the stock flag read from the stored bill, unless spgType is 9;
                    // every other case uses "1". That flag decides below whether the old bill's
                    // stock is reversed before the rows are written again.
                    stockAffectedFlag = changes && spgType != 9 ? stockAffectedFlag : "1";
                    // Only cmdW is enlisted in this transaction. All writes below go through cmdW,
                    // so one Rollback undoes the whole bill, including the stock reversal of an
                    // edit.
                    SqlTransaction trans = DbModule.con.BeginTransaction();
                    cmdW.Transaction = trans;
                    mainPgbar.Value = 100;
                    try
                    {
                        // When a cash-type bill is edited, its earlier stock effect is reversed,
                        // and for gas agencies its cylinder rows with status 2 are deleted, before
                        // the new rows are inserted. This is what stops an edit from counting
                        // stock twice.
                        if (pageAccount < 2 && changes)
                        {
                            if (stockAffectedFlag.Equals("1"))
                            {
                                cmdW.CommandText = "update_stock_on_sales_remove";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Value = 120;
                            }
                            if (DbModule.gasAgency)
                            {
                                cmdW.CommandText = "delete_saleCylinderSub";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 2;
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Value = 130;
                            }
                        }
                        // hosIntSales bills use "MR number,patient name" as the party, and other
                        // pages use the customer text. nonCashEntryNo is built now because msg is
                        // overwritten just below.
                        partyName = (!Tag.ToString().Contains("hosIntSales") ? cmbSaleTo.Text : txtMrNo.Text.Trim() + "," + txtPatient.Text);
                        nonCashEntryNo = pageName + "#:" + txtEntryNo.Text + ", " + TX.ToTitleCase(partyName.ToLower());
                        // The payment mode is appended in brackets unless it is CASH. For example,
                        // party "CASH" paid by "CARD" gives "Cash [Card]" as @pEntryNo2 for the
                        // source.
                        msg = ((cmbMode.Text.Equals("CASH")) ? "" : " [" + TX.ToTitleCase(cmbMode.Text.ToLower()) + "]");
                        cmdW.CommandText = "add_edit_sources";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = pageName + "#:" + txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = TX.ToTitleCase(partyName.ToLower()) + msg;
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // add_edit_sources returns the source id. For a new bill this replaces
                        // srcId, and every later write in this transaction uses that id as @pSrcId.
                        // This call must therefore stay ahead of all other inserts.
                        srcId = cmdW.ExecuteScalar().ToString();
                        txtEntryNo.Tag = srcId;
                        mainPgbar.Value = 140;
                        msg = "";
                        // When tabEyeFindings.Tag is "1", the sixteen eye-test fields are joined
                        // with ';' into one string. It is stored as @pStamped only when txtStamped
                        // is empty.
                        if (tabEyeFindings.Tag.ToString().Equals("1"))
                        {
                            msg = txtSph11.Text + ";" + txtCyL11.Text + ";" + txtAxis11.Text + ";" + txtVa11.Text + ";" +
                                    txtSph12.Text + ";" + txtCyL12.Text + ";" + txtAxis12.Text + ";" + txtVa12.Text + ";" +
                                    txtSph21.Text + ";" + txtCyL21.Text + ";" + txtAxis21.Text + ";" + txtVa21.Text + ";" +
                                    txtSph22.Text + ";" + txtCyL22.Text + ";" + txtAxis22.Text + ";" + txtVa22.Text;

                        }
                        stamped = msg;
                        // From here msg holds the work site, or the chosen model when one is
                        // selected, and it is sent as @pWorkSite. Nothing may reassign msg before
                        // the master insert.
                        msg = (txtWorkSite.Text.Equals("") ? "NA" : txtWorkSite.Text);
                        msg = (cmbModel.Text.Equals("-Select One-") ? msg : cmbModel.Text);
                        // A typed walk-in name is saved only when no account applies, meaning
                        // accountId is 0, and the page is not hosIntSales. Otherwise the name is
                        // "NA".
                        customerName = (accountId != 0 || Tag.ToString().Contains("hosIntSales") ? "NA" : cmbSaleTo.Text.Trim());
                        // The order number gets the text after the first ':' in lblOrderDate
                        // appended after '|'. For example, "P42" with "Order:X1" gives "P42|X1".
                        // An empty order box gives "NA" with nothing appended.
                        parts = lblOrderDate.Text.Split(':');
                        orderNo = (txtOrderNo.Text.Equals("") ? "NA" : txtOrderNo.Text.Trim() +
                            (parts.Length > 1 && !parts[1].Equals("") ? "|" + parts[1] : ""));
                        // The mobile number comes from txtMobile, then txtCustNo, then "NA". For
                        // cash bills, a txtCustNo of exactly ten characters overrides txtMobile.
                        mobileNo = (txtMobile.Text.Equals("") ? (txtCustNo.Text.Equals("") ? "NA" : txtCustNo.Text) : txtMobile.Text);
                        if (accountId < 2 && txtCustNo.Text.Length == 10)
                            mobileNo = txtCustNo.Text;
                        if (lblAdv0.Tag.ToString().Equals("1"))
                        {
                            suspenseAmount = (lblAdv.Text.Equals("") ? "0" : lblAdv.Text);
                        }
                        else
                        {
                            suspenseAmount = (txtBalance.Text.Equals("") ? "0" : txtBalance.Text);
                        }

                        cmdW.CommandText = "add_edit_salesMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        // The bill amount sent is the grid total shown in the g2 header, which was
                        // checked earlier to be non-zero when items exist.
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = g2.Columns[am].HeaderText;
                        cmdW.Parameters.Add("@pSalesDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pEmployee", SqlDbType.VarChar).Value = (cmbEmployee.Text.Equals("") ? "-Select One-" : cmbEmployee.Text);
                        cmdW.Parameters.Add("@pWSale", SqlDbType.Char).Value = (Tag.ToString().Contains("Ws") ? "Y" : "N");
                        cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accountId;
                        cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = (txtLessRs.Text.Equals("") ? "0" : txtLessRs.Text);
                        cmdW.Parameters.Add("@pDiscountRate", SqlDbType.Float).Value = (txtLessRate.Text.Equals("") ? "0" : txtLessRate.Text);
                        cmdW.Parameters.Add("@pExpenses", SqlDbType.Float).Value = (txtExpense.Text.Equals("") ? "0" : txtExpense.Text);
                        cmdW.Parameters.Add("@pRounded", SqlDbType.Float).Value = txtCurrency.Tag.ToString();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pPmode", SqlDbType.VarChar).Value = cmbMode.Text;
                        cmdW.Parameters.Add("@pCarrierCo", SqlDbType.VarChar).Value = cmbCarrier.Text;
                        cmdW.Parameters.Add("@pAkount", SqlDbType.TinyInt).Value = pageAccount;
                        cmdW.Parameters.Add("@pCstSale", SqlDbType.SmallInt).Value = cmbInterState.SelectedIndex.ToString();
                        cmdW.Parameters.Add("@pCareOf", SqlDbType.VarChar).Value = (cmbCareOf.Text.Equals("-Select One-") ? "NA" : cmbCareOf.Text.Trim());
                        cmdW.Parameters.Add("@pCareCode", SqlDbType.VarChar).Value = cmbCareOf.Tag.ToString();
                        cmdW.Parameters.Add("@pCoCommissionRs", SqlDbType.Float).Value = 0;
                        cmdW.Parameters.Add("@pAst", SqlDbType.Float).Value = (txtAst.Text.Equals("") ? "0" : txtAst.Text);
                        cmdW.Parameters.Add("@pSuspenseAmount", SqlDbType.Float).Value = suspenseAmount;
                        cmdW.Parameters.Add("@pSalesTime", SqlDbType.VarChar).Value = lblDate.Tag.ToString();
                        cmdW.Parameters.Add("@pFittings", SqlDbType.Float).Value = (txtExpense2.Text.Equals("") ? "0" : txtExpense2.Text);
                        cmdW.Parameters.Add("@pEmailStatus", SqlDbType.Int).Value = emailStatus;
                        cmdW.Parameters.Add("@pVehicleNo ", SqlDbType.VarChar).Value = (txtVehicleNo.Text.Equals("") ? "NA" : txtVehicleNo.Text);
                        cmdW.Parameters.Add("@pEstimateNo", SqlDbType.VarChar).Value = estimateNo;
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.VarChar).Value = patientId;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                        cmdW.Parameters.Add("@pOrderNo", SqlDbType.VarChar).Value = (orderNo);
                        cmdW.Parameters.Add("@pDeliveryNo", SqlDbType.VarChar).Value = (txtDeliveryNo.Text.Equals("") ? "NA" : txtDeliveryNo.Text);
                        cmdW.Parameters.Add("@pReceived", SqlDbType.Float).Value = (received);
                        // Pages whose account value is 2 or 3 always send "0" for stock-affected,
                        // whatever the stockAffected setting. The row insert uses the same rule.
                        cmdW.Parameters.Add("@pSa", SqlDbType.Char, 1).Value = (pageAccount == 2 || pageAccount == 3) ? "0" : stockAffected;
                        cmdW.Parameters.Add("@pWorkSite", SqlDbType.VarChar).Value = msg;
                        cmdW.Parameters.Add("@pEntryNoName", SqlDbType.VarChar).Value = (chkAuto.Checked && !changes) ? entryNoKey : "NA";
                        cmdW.Parameters.Add("@pTin", SqlDbType.VarChar).Value = (txtTin.Text.Equals("") ? "NA" : txtTin.Text);
                        cmdW.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = (txtPhone.Text.Equals("") ? "NA" : txtPhone.Text);
                        cmdW.Parameters.Add("@pMobile", SqlDbType.VarChar).Value = mobileNo;
                        cmdW.Parameters.Add("@pName", SqlDbType.NVarChar).Value = customerName;
                        cmdW.Parameters.Add("@pJournalAffected", SqlDbType.TinyInt).Value = journalAffected;
                        cmdW.Parameters.Add("@pSalesAcId", SqlDbType.SmallInt).Value = salesAcId;
                        cmdW.Parameters.Add("@pLoadUnloadChargedId", SqlDbType.SmallInt).Value = expenseAcId;
                        cmdW.Parameters.Add("@pFreightCollectedAcId", SqlDbType.SmallInt).Value = expense2AcId;
                        cmdW.Parameters.Add("@pDiscountAllowedId", SqlDbType.SmallInt).Value = discountAcId;
                        cmdW.Parameters.Add("@pSuspenseAcId", SqlDbType.SmallInt).Value = lblCurrency.Tag.ToString();
                        cmdW.Parameters.Add("@pB2b", SqlDbType.Char).Value = (chkB2b.Checked ? "Y" : "N");
                        cmdW.Parameters.Add("@pCessed", SqlDbType.Char).Value = (chkCess.Checked ? "Y" : "N");
                        cmdW.Parameters.Add("@pBankChargesCollectedId", SqlDbType.SmallInt).Value = txtBankCharges.Tag.ToString();
                        cmdW.Parameters.Add("@pBankChargesPaidId", SqlDbType.SmallInt).Value = txtBankCharges2.Tag.ToString();
                        cmdW.Parameters.Add("@pBank", SqlDbType.VarChar).Value = cmbMode.Text.Equals("CASH") ? "-Select One-" : cmbBank.Text;
                        cmdW.Parameters.Add("@pCharges", SqlDbType.Float).Value = (txtBankCharges.Text.Equals("") ? "0" : txtBankCharges.Text);
                        cmdW.Parameters.Add("@pCharges2", SqlDbType.Float).Value = (txtBankCharges2.Text.Equals("") ? "0" : txtBankCharges2.Text);
                        cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = TX.ToTitleCase(partyName.ToLower());
                        cmdW.Parameters.Add("@pPage", SqlDbType.Char, 3).Value = pageCode;
                        cmdW.Parameters.Add("@pRateType", SqlDbType.Char).Value = cmbRate.Text;
                        // The token registry key and the order number without its first character
                        // are sent together. For example, "P42" sends "42". The key is sent only
                        // for a new bill when txtDeliveryNo.Tag is "0"; otherwise it is "NA".
                        cmdW.Parameters.Add("@pTodayEntry", SqlDbType.VarChar).Value = (!changes && txtDeliveryNo.Tag.ToString().Equals("0") ? btnToken3.Tag.ToString() : "NA");
                        cmdW.Parameters.Add("@pTodayValue", SqlDbType.VarChar).Value = (txtOrderNo.Text.Length > 1 ? txtOrderNo.Text.Substring(1) : txtOrderNo.Text);
                        cmdW.Parameters.Add("@pStamped", SqlDbType.VarChar).Value = (txtStamped.Text.Equals("") ? stamped : txtStamped.Text.Trim());
                        cmdW.Parameters.Add("@pAdress", SqlDbType.VarChar).Value = (txtAddress.Text.Equals("") ? "NA" : txtAddress.Text.Trim());
                        cmdW.Parameters.Add("@pRemarks1", SqlDbType.NVarChar).Value = (txtRemarks1.Text.Trim().Equals("") ? "NA" : txtRemarks1.Text.Trim());
                        cmdW.Parameters.Add("@pRemarks2", SqlDbType.NVarChar).Value = (txtRemarks2.Text.Trim().Equals("") ? "NA" : txtRemarks2.Text.Trim());
                        cmdW.Parameters.Add("@pRemarks3", SqlDbType.NVarChar).Value = (txtRemarks3.Text.Trim().Equals("") ? "NA" : txtRemarks3.Text.Trim());
                        cmdW.Parameters.Add("@pRemarks4", SqlDbType.NVarChar).Value = (txtRemarks4.Text.Trim().Equals("") ? "NA" : txtRemarks4.Text.Trim());
                        cmdW.Parameters.Add("@pViaSrcId", SqlDbType.Int).Value = ((Tag.ToString().Contains("delivery") || pageAccount == 1) ? txtDeliveryNo.Tag.ToString() : "0");
                        // The remarks text is treated as empty when it still equals
                        // txtRemarks.Tag, so an unchanged default is saved as "NA".
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.NVarChar).Value = ((txtRemarks.Tag.Equals(txtRemarks.Text) || txtRemarks.Text.Equals("")) ? "NA" : txtRemarks.Text);
                        cmdW.Parameters.Add("@pCustOrderNo", SqlDbType.VarChar).Value = ((!txtCustOrderNo.Text.Equals("")) ? txtCustOrderNo.Text.Trim() : "NA");
                        cmdW.Parameters.Add("@pEwayNo", SqlDbType.VarChar).Value = (txtEwayNo.Text.Equals("") ? "NA" : txtEwayNo.Text.Trim());
                        cmdW.Parameters.Add("@pDestination", SqlDbType.VarChar).Value = (txtDestination.Text.Equals("") ? "NA" : txtDestination.Text.Trim());
                        cmdW.Parameters.Add("@pLrNo", SqlDbType.VarChar).Value = (txtLRNo.Text.Equals("") ? "NA" : txtLRNo.Text.Trim());
                        cmdW.Parameters.Add("@pWeighPlace", SqlDbType.VarChar).Value = (txtWeighPlace.Text.Equals("") ? "NA" : txtWeighPlace.Text.Trim());
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (changes?"N":"Y");
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 190;
                        // Parameters are added once and then set per row by index, so the indexes
                        // must follow this Add order. Positions 0, 8, 12, 16, 20 and 25 keep the
                        // values set here for every row. Index 9 receives batchStockId, and index
                        // 11 receives the bg cell.
                        cmdW.CommandText = "add_salesSub_itemsBatchStock__itemsStock_stock";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pProdId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                        cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                        cmdW.Parameters.Add("@pDiscountRs", SqlDbType.Float);
                        cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float);
                        cmdW.Parameters.Add("@pGift", SqlDbType.Float);
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pAccId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pbag", SqlDbType.Float).Value = 0;
                        cmdW.Parameters.Add("@pStockA", SqlDbType.Int).Value = 0;
                        cmdW.Parameters.Add("@pUtt", SqlDbType.Char,1);
                        cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float);
                        cmdW.Parameters.Add("@pDiscountRate", SqlDbType.Float);
                        cmdW.Parameters.Add("@pSa", SqlDbType.Char,1).Value = (pageAccount == 2 || pageAccount == 3)
                            ? "0" : stockAffected;
                        cmdW.Parameters.Add("@pXtra", SqlDbType.VarChar);
                        cmdW.Parameters.Add("@pMrp", SqlDbType.Float);
                        cmdW.Parameters.Add("@pBtypeId", SqlDbType.SmallInt);
                        cmdW.Parameters.Add("@pUpdateRate", SqlDbType.Char,1).Value = txtAm.Tag.ToString().Equals("1")?"Y":"N" ;
                        cmdW.Parameters.Add("@pPrLc", SqlDbType.Float);
                        cmdW.Parameters.Add("@pCessRate", SqlDbType.Float);
                        cmdW.Parameters.Add("@pCessRs", SqlDbType.Float);
                        cmdW.Parameters.Add("@pDiscRsPerQty", SqlDbType.Float);
                        cmdW.Parameters.Add("@pSaleOnNoStock", SqlDbType.Char, 1).Value = (saleOnNoStock?"Y":"N");
                        rowNo = 0;
                        for (; rowNo < itemCount; rowNo++)
                        {
                            drow = g1.Rows[rowNo];
                            mainPgbar.Value = rowNo * 2 + 100;
                            if (!drow.Cells[qy].Value.ToString().Equals(""))
                            {
                                freeQty = drow.Cells[fr].Value.ToString().Equals("") ? "0" : drow.Cells[fr].Value.ToString();
                                cellValue = drow.Cells[suh].Value.ToString().Equals("") ? "0" : drow.Cells[suh].Value.ToString();
                                batchStockId = int.Parse(cellValue);
                                cellValue = drow.Cells[bih].Value.ToString().Equals("") ? "0" : drow.Cells[bih].Value.ToString();
                                batchId = int.Parse(cellValue);
                                cellValue = drow.Cells[qy].Value.ToString().Equals("") ? "0" : drow.Cells[qy].Value.ToString();
                                unitsPerPack = drow.Cells[ruh].Value.ToString();
                                // Rows whose unit is not "R" are converted to units using ruh. For
                                // example, qy 2 with ruh 10 gives 20, and free "1/5" gives 15.
                                // Plain free values are multiplied by ruh, as 1.5 gives 15. "R"
                                // rows are sent as typed.
                                if(!drow.Cells[utt].Value.ToString().Equals("R"))
                                {
                                    cellValue = (float.Parse(cellValue) * (float.Parse(unitsPerPack))).ToString();
                                    if(freeQty.Contains("/"))
                                    {
                                        parts = freeQty.Split('/');
                                        parts[0] = parts[0].Equals("") ? "0" : parts[0];
                                        parts[1] = parts[1].Equals("") ? "0" : parts[1];
                                        freeQty = ((int.Parse(parts[0]) * float.Parse(unitsPerPack)) + int.Parse(parts[1])).ToString();
                                    }
                                    else
                                    {
                                        freeQty = (float.Parse(freeQty) * float.Parse(unitsPerPack)).ToString();
                                    }
                                }
                                // btypeId stays 1 unless cmbBtp.Tag is "1" and the btp cell holds
                                // something other than empty or pybl. "rpmt" gives 2. Any other
                                // value must start with an integer before '/', and that integer
                                // plus 2 is used, so "3/x" gives 5.
                                btypeId = "1";//Sale
                                // slNoList collects the slh values, each followed by a comma. The
                                // trailing comma is removed before the list is used in the
                                // Estimate cancel update after the commit.
                                slNoList = slNoList + drow.Cells[slh].Value.ToString() + ",";//s sl.no's ,seperated
                                mrp = drow.Cells[rmp].Value.ToString().Equals("") ? "0" : drow.Cells[rmp].Value.ToString();
                                if (cmbBtp.Tag.ToString().Equals("1") && !drow.Cells[btp].Value.ToString().ToLower().Equals("pybl")
                                    && !drow.Cells[btp].Value.ToString().Equals(""))
                                {
                                    if (drow.Cells[btp].Value.ToString().ToLower().Equals("rpmt"))
                                    {
                                        btypeId = "2";//Sale:Replacement or Sale:Missing
                                    }
                                    else
                                    {
                                        parts = drow.Cells[btp].Value.ToString().Split('/');
                                        btypeId = (int.Parse(parts[0]) + 2).ToString();
                                    }
                                }
                                cmdW.Parameters[1].Value = drow.Cells[pih].Value.ToString();
                                cmdW.Parameters[2].Value = cellValue;
                                cmdW.Parameters[3].Value = drow.Cells[rt].Value.ToString();
                                cmdW.Parameters[4].Value = (drow.Cells[dc].Value.ToString().Equals("") ? "0" : drow.Cells[dc].Value.ToString());
                                cmdW.Parameters[5].Value = (drow.Cells[tx].Value.ToString().Equals("") ? "0" : drow.Cells[tx].Value.ToString());
                                cmdW.Parameters[6].Value = freeQty;
                                cmdW.Parameters[7].Value = ((rowNo + 1).ToString());
                                cmdW.Parameters[9].Value = batchStockId;
                                cmdW.Parameters[10].Value = batchId;
                                cmdW.Parameters[11].Value = (drow.Cells[bg].Value.ToString().Equals("") ? "0" : drow.Cells[bg].Value.ToString());//bag value
                                cmdW.Parameters[13].Value = (drow.Cells[utt].Value.ToString());
                                cmdW.Parameters[14].Value = (drow.Cells[txh].Value.ToString().Equals("") ? "0" : drow.Cells[txh].Value.ToString());//tax value
                                cmdW.Parameters[15].Value = (drow.Cells[dr].Value.ToString().Equals("") ? "0" : drow.Cells[dr].Value.ToString());
                                cmdW.Parameters[17].Value = (!drow.Cells[cn].Value.ToString().Equals("") && !DbModule.gasAgency) ? drow.Cells[cn].Value.ToString() : "NA";
                                cmdW.Parameters[18].Value = mrp;
                                cmdW.Parameters[19].Value = btypeId;
                                cmdW.Parameters[21].Value = (drow.Cells[Lch].Value.ToString().Equals("") ? "0" : drow.Cells[Lch].Value.ToString());
                                cmdW.Parameters[22].Value = (drow.Cells[csh].Value.ToString().Equals("") ? "0" : drow.Cells[csh].Value.ToString());
                                cmdW.Parameters[23].Value = (drow.Cells[cs].Value.ToString().Equals("") ? "0" : drow.Cells[cs].Value.ToString());
                                cmdW.Parameters[24].Value = (drow.Cells[dch].Value.ToString().Equals("") ? "0" : drow.Cells[dch].Value.ToString());
                                // The procedure returns a stock figure after this row is applied.
                                // A negative figure rolls back the whole transaction, stops the
                                // save and hides the progress bar. The rollback at the end of the
                                // loop is not reached on this path.
                                stock = float.Parse(cmdW.ExecuteScalar().ToString());
                                if (stock < 0.0f)
                                {
                                    trans.Rollback();
                                    msg = "Double Checking in Client-Server Application/Duplicate Items Allowed" +
                                            "\n1. Refer [Sale on No Stock] in Store Settings->Main Settings" +
                                            "\n2. Refer [Duplicate Alowed] in Store Settings->Bill Design 3" +
                                            "\n3. In Stock Reports->Stock Position Page Click Search & Click [Set this Current Stock..] Periodically";
                                    MessageBox.Show(msg,"Stock Reached Minus [" + stock.ToString() + "] Value at S#" + (rowNo + 1).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    mainPgbar.Visible = false;
                                    return;
                                }
                            }
                        }//Grid loop over
                        // Every mode other than CASH and CHEQUE also records a non-cash source
                        // with status CASHED, dated on the bill date, for the amount paid. Cash
                        // accounts are recorded as party "CASH".
                        if(!cmbMode.Text.Equals("CASH") && !cmbMode.Text.Equals("CHEQUE"))
                        {
                            cmdW.CommandText = "add_nonCashSources";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = nonCashEntryNo;
                            cmdW.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = cmbMode.Text;
                            cmdW.Parameters.Add("@pInsDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pBank", SqlDbType.VarChar).Value = cmbBank.Text;
                            cmdW.Parameters.Add("@pInsAmount", SqlDbType.Float).Value = (txtCurrency.Text.Equals("") ? "0" : txtCurrency.Text);
                            cmdW.Parameters.Add("@pCharges", SqlDbType.Float).Value = (txtBankCharges.Text.Equals("") ? "0" : txtBankCharges.Text);
                            cmdW.Parameters.Add("@pCharges2", SqlDbType.Float).Value = (txtBankCharges2.Text.Equals("") ? "0" : txtBankCharges2.Text);
                            cmdW.Parameters.Add("@pParty", SqlDbType.VarChar).Value = (accountId < 2 ? "CASH" : cmbSaleTo.Text);
                            cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = "CASHED";
                            cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pTranType", SqlDbType.Char).Value = "TP";
                            cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 199;
                        }
                        if (pageAccount < 2)
                        {
                            // Cylinder rows are written with status 3, using the cylinder ids
                            // placed in cnh during validation. Only rows with a cylinder number
                            // are inserted, numbered by their position in g1.
                            if (DbModule.gasAgency)
                            {
                                cmdW.CommandText = "add_saleCylinderSub";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                                cmdW.Parameters.Add("@pCylId", SqlDbType.Int);
                                cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 3;//pendingonLoad
                                cmdW.Parameters.Add("@pSa", SqlDbType.Char,1).Value = stockAffected;
                                rowNo = 0;
                                for (; rowNo < itemCount; rowNo++)
                                {
                                    drow = g1.Rows[rowNo];
                                    mainPgbar.Value = rowNo * 2 + 100;
                                    if (!drow.Cells[cn].Value.ToString().Trim().Equals(""))
                                    {
                                        cmdW.Parameters[1].Value = (rowNo + 1).ToString();
                                        cmdW.Parameters[2].Value = drow.Cells[cnh].Value.ToString();
                                        cmdW.ExecuteNonQuery();
                                    }
                                }
                            }
                            if (Tag.ToString().Contains("hosIntSales") || Tag.ToString().Contains("hotelSales"))
                            {
                                msg = Tag.ToString().Contains("hosIntSales") ? "Pharma#:" : "Restaurent#:";
                                // A demand row is written for every edit, and for a new bill only
                                // when the grand total or the insurance amount is above zero.
                                // demandId keeps its value otherwise, and it is then used as
                                // @pDrId for the collection row.
                                if (!changes && (float.Parse(lblGrandTotal.Text) > 0.0f || float.Parse(txtInsurance.Text) > 0.0f) || changes)
                                {
                                    cmdW.CommandText = "add_edit_delete_demandRegister";
                                    cmdW.Parameters.Clear();
                                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                                    cmdW.Parameters.Add("@pDemandDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = lblGrandTotal.Text;
                                    cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = msg + txtEntryNo.Text.Trim();
                                    cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = (txtLessRs.Text.Equals("") ? "0" : txtLessRs.Text);
                                    cmdW.Parameters.Add("@pCamount", SqlDbType.Float).Value = (txtInsurance.Text.Equals("") ? "0" : txtInsurance.Text);
                                    cmdW.Parameters.Add("@pCardNo", SqlDbType.VarChar).Value = "-Select One-";
                                    cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = 8;
                                    cmdW.Parameters.Add("@pRefId", SqlDbType.Int).Value = srcId;
                                    cmdW.Parameters.Add("@pDemandTime", SqlDbType.Float).Value = CModule.getNow();
                                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                                    demandId = int.Parse(cmdW.ExecuteScalar().ToString());
                                    mainPgbar.Value = 25;
                                }
                                // A positive payment adds or edits the collection, choosing add
                                // when crId is "0". On an edit with nothing paid, an existing
                                // collection is deleted instead, so the register matches the bill.
                                if (float.Parse(txtCurrency.Text) > 0.0f)
                                {
                                    cmdW.CommandText = "add_edit_collectionRegister";
                                    cmdW.Parameters.Clear();
                                    cmdW.Parameters.Add("@pCrId", SqlDbType.Int).Value = srcId;
                                    cmdW.Parameters.Add("@pDrId", SqlDbType.Int).Value = demandId;
                                    cmdW.Parameters.Add("@pCollectionDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtCurrency.Text.Equals("") ? "0" : txtCurrency.Text);
                                    cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = msg + txtEntryNo.Text.Trim();
                                    cmdW.Parameters.Add("@pModeId", SqlDbType.SmallInt).Value = "1";
                                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                                    cmdW.Parameters.Add("@pCollectionTime", SqlDbType.Float).Value = CModule.getNow();
                                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                                    cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = 8;
                                    cmdW.Parameters.Add("@pJournalAlso", SqlDbType.Char).Value = "N";
                                    cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (crId.Equals("0") ? "Y" : "N"); 
                                    cmdW.ExecuteNonQuery();
                                    mainPgbar.Value = 50;
                                }
                                else if (changes && !crId.Equals("0"))
                                {
                                    cmdW.CommandText = "delete_collection_register_on_crId";
                                    cmdW.Parameters.Clear();
                                    cmdW.Parameters.Add("@pCrId", SqlDbType.Int).Value = crId;
                                    cmdW.Parameters.Add("@pJournalAlso", SqlDbType.Char).Value = "N";
                                    cmdW.ExecuteNonQuery();
                                    mainPgbar.Value = 75;
                                }
                            }
                        }
                        if (!changes)
                        {
                            // For new vehicle bills, the procedure returns "N" when no other bill
                            // exists for this vehicle. Any other value is the existing reference
                            // number, and the transaction is rolled back so no duplicate job-card
                            // bill is created. E2RB and E2WB pages instead mark the bill named in
                            // txtOrderNo.
                            if (Tag.ToString().Contains("Veh"))
                            {
                                cmdW.CommandText = "update_vehicle_Status_entryNo_check_duplicate_combo";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pVehicleId", SqlDbType.Int).Value = txtRcNo42.Tag.ToString();
                                cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = "Invoice Generated";
                                cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = entryNoKey;
                                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                cmdW.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = (Tag.ToString().Contains("Estimate") ? 0 : 1);
                                msg = cmdW.ExecuteScalar().ToString();
                                mainPgbar.Value = 195;
                                if (!msg.Equals("N"))//Duplicate Vehicle job Cards
                                {
                                    msg = (Tag.ToString().Contains("Estimate") ? ("Estitmate") : "Sale Bill") +
                                        " Already prepared for Vehicle/Mobile No:" + txtOrderNo.Text + ", see Ref No:" + msg +
                                        " [Solution]\n " +
                                        "1. Check Correctness of Mobile No & Rc/TEMP No in [Vehicle Details] Page\n " +
                                        "2. If Want to Change this " + (Tag.ToString().Contains("Estimate") ? ("Estitmate") : "Sale Bill") + " Type Ref No and Click Search, make Changes, then Click Edit";
                                    MessageBox.Show(msg, "[Duplicate Entry!]",
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    trans.Rollback();
                                    return;
                                }
                            }
                            else if (Tag.ToString().Contains("E2RB") || Tag.ToString().Contains("E2WB"))
                            {
                                cmdW.CommandText = "update_salesMaster_e2bOk";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtOrderNo.Text.Trim();
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Value = 199;
                            }
                        }
                        // A hosIntSales bill that has a prescription number marks it as issued.
                        // @pPres is "N" when txtPrnNo.Tag contains '-', and "Y" otherwise.
                        if (Tag.ToString().Contains("hosIntSales") && !txtPrnNo.Text.Equals(""))
                        {
                                cmdW.CommandText = "update_issued_presMaster_entryNo";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar,25).Value = txtPrnNo.Text;
                                cmdW.Parameters.Add("@pIssued", SqlDbType.Char,1).Value = "Y";
                                cmdW.Parameters.Add("@pPres", SqlDbType.Char, 1).Value = (txtPrnNo.Tag.ToString().Contains("-") ? "N" : "Y");
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Value = 200;
                        }
                        // When vehicle bills carry a job card id in txtOrderNo.Tag, that card is
                        // marked delivered and linked to this bill's id.
                        if (Tag.ToString().Contains("Veh") && !txtOrderNo.Tag.ToString().Equals("0"))
                        {
                            cmdW.CommandText = "update_vehiclejobCards_status";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtOrderNo.Tag.ToString();
                            cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = "Vehicle Delivered";
                            cmdW.Parameters.Add("@pBillSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 200;
                        }

                        // The buttons change before the commit, once every write has succeeded.
                        // saved = true is what makes the commit below run.
                        btnAdd.Text = "OK [F1]";
                        btnRemove.Enabled = false;
                        btnCancel.Enabled = false;
                        saved = true;
                        
                    }
                    catch (Exception er)
                    {
                        saved = false;
                        // The error text, which includes the exception message, is searched for
                        // "careOfs", "UQ" and "PK" in that order. Each match offers a retry, and
                        // No ends the loop by setting attempt to 3. Other errors show the message
                        // with a line number when one can be found, and the loop retries without
                        // asking until three attempts are used.
                        if (er.ToString().Contains("careOfs"))
                        {
                            msg = "Duplicate C/o Code under " + lblOrderNo.Text
                                + "\nSolution: Settings->Bill/Receipt No->\nIncrease Ref No against[SALES C/o Agent Code]\n [Also Ensure Logged into proper Location]";
                            if (MessageBox.Show(msg + "\n\nContinue to Save?", "Duplicate C/o Code!",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                attempt = 3;
                            }
                        }
                        else if (er.ToString().Contains("UQ"))
                        {
                            msg = "Duplicate Reference No:" + txtEntryNo.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]";
                            if (MessageBox.Show(msg + "\n\nContinue to Save?", "Duplicate Bill No!",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                attempt = 3;
                            }
                        }
                        else if (er.ToString().Contains("PK"))
                        {
                            msg = "Duplicate Internal Linking Id#:" + srcId + "\n [It seems Linking Table generates Id which exists in Sales Table]";
                            if (MessageBox.Show(msg + "\n\nContinue to Save?", "[Duplicate Entry!]",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                attempt = 3;
                            }
                        }
                        else
                        {
                            msg = CModule.getLineNoFromErrMsg(er.ToString());
                            if (!msg.Equals("NA"))
                            {
                                MessageBox.Show(er.Message.ToString()+" at Line#:"+msg, "[DATA ENTRY ERROR!]",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(er.Message.ToString(), "[DATA ENTRY ERROR!]",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    // Only a fully successful attempt commits. After the commit, the gate-pass
                    // buttons follow btnGpFull.Tag, btnAdd is disabled, and the stamped text is
                    // kept in lblStamped.Tag.
                    if (saved)
                    {
                        trans.Commit();
                        btnPdfPrint.Tag = "0";
                        btnGpFull.Enabled = btnGpFull.Tag.ToString().Equals("1");
                        btnGpLuse.Enabled = btnGpFull.Enabled;
                        btnAdd.Enabled = false;
                        lblStamped.Tag = txtStamped.Text.Trim();
                        // New token bills show the order number without its prefix in the counter
                        // box for their party type: parcel, online or delivery, or supplier.
                        if (chkAuto2.Tag.ToString().Equals("1") && !changes && !btnToken3.Tag.ToString().Equals("NA"))
                        {
                            msg = (txtOrderNo.Text.Length > 1 ? txtOrderNo.Text.Substring(1) : txtOrderNo.Text);
                            if (cmbSaleTo.Text.Contains("PARCEL"))
                            {
                                txtParcelNo3.Text = msg;
                            }
                            else if (cmbSaleTo.Text.Contains("ONLINE") || cmbSaleTo.Text.Contains("DELIVERY"))
                            {
                                txtDeliveryNo3.Text = msg;
                            }
                            else if (cmbSaleTo.Text.Contains("SUPPLIER"))
                            {
                                txtSupplyNo3.Text = msg;
                            }
                        }
                        // Printing picks the first visible route: DOS print, then two-printer
                        // mode, then Windows print, then PDF, then special PDF. Two-printer mode
                        // is used when chkAuto2.Tag is "0", and it sends bills from pages with
                        // "Ws" in the Tag to PDF. Without printing, a saved message is shown.
                        if (chkPrint.Checked)
                        {
                            if (btnDosPrint.Visible)
                            {
                                btnPrintDos_Click(sender, e);
                            }
                            else if (chkAuto2.Tag.ToString().Equals("0") && chk2Printers.Checked)
                            {
                                if (Tag.ToString().Contains("Ws"))//Ws,WS
                                {
                                    btnPrintPdf_Click(sender, e);
                                }
                                else
                                {
                                    btnPrintWin_Click(sender, e);
                                }
                            }
                            else if (btnWinPrint.Visible)
                            {
                                // With token mode on, a new supplier bill is printed only when
                                // chkPrintBillSupKOT is ticked or the bill is linked to a
                                // delivery. Every other case prints. Undelivered token bills for
                                // parcel, online, delivery or supplier parties also print a gate
                                // pass through btnGatePass_Click.
                                if (changes || chkAuto2.Tag.ToString().Equals("0") || 
                                    (chkAuto2.Tag.ToString().Equals("1") && !cmbSaleTo.Text.Contains("SUPPLIER")))
                                {
                                    btnPrintWin_Click(sender, e);
                                }
                                else if (chkPrintBillSupKOT.Checked || !txtDeliveryNo.Tag.ToString().Equals("0"))
                                    btnPrintWin_Click(sender, e);

                                if (chkAuto2.Tag.ToString().Equals("1") && txtDeliveryNo.Tag.ToString().Equals("0") && 
                                    (cmbSaleTo.Text.Contains("PARCEL") || cmbSaleTo.Text.Contains("ONLINE") ||
                                    cmbSaleTo.Text.Contains("DELIVERY") || cmbSaleTo.Text.Contains("SUPPLIER"))) //Sale Barcode
                                    btnGatePass_Click(btnGpFull, e);
                            }
                            else if (btnPdfPrint.Visible)
                            {
                                btnPrintPdf_Click(sender, e);
                            }
                            else
                            {
                                btnPrintPdfSpecial_Click(sender, e);
                            }
                        }
                        else
                        {                 
                            MessageBox.Show("OK, Saved..", "[Ref/Bill No:" + txtEntryNo.Text + "]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // When the pharmacy cash counter is on, the patient number is copied to
                        // the counter page and its search is run.
                        if (cashCounterInPharma.Equals("1"))
                        {
                            txtPatientNo8.Text = txtMrNo.Text.Trim();
                            btnSearchPtNo8_Click(btnSearchPtNo8, e);
                        }
                        // For "odr" pages in label mode, the loop ends here and the form is not
                        // cleared, so btnPrintLabel can print from the saved bill still on screen.
                        if (Tag.ToString().Contains("odr") && btnPrintLabel.Tag.ToString().Equals("1"))
                        {
                            btnPrintLabel.Enabled = true;
                            break;
                        }
                        else if (Tag.ToString().Contains("Estimate") && btnPrintLabel.Tag.ToString().Equals("1"))
                        {
                            // For Estimate label pages, the source rows listed in slNoList, on the
                            // bill whose id is in txtDeliveryNo.Tag, get their cancel field set to
                            // this bill's id. This runs through cmdT, outside the committed
                            // transaction.
                            slNoList = slNoList.Substring(0, slNoList.Length - 1);
                            sql = "update salesSub set cancel=@pCancel where srcId=@pSrcId and slNo in(" + slNoList + ")";
                            cmdT.CommandText = sql;
                            cmdT.Parameters.Clear();
                            cmdT.Parameters.Add("@pCancel", SqlDbType.Int).Value = srcId;
                            cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtDeliveryNo.Tag.ToString();
                            cmdT.ExecuteNonQuery();
                        }
                        // After clearing, the cursor returns to row 0 in column ic, or in column
                        // cc when lblCc.Tag is not "0". g1_CellClick is called directly so the
                        // entry boxes load that cell as if it had been clicked.
                        clearControls(true, true, true, true, true);
                        if (!refreshPatientListMints.Equals("0") && Tag.ToString().Contains("hosIntSales"))
                        {
                            timer1_Tick(sender, e);
                            timer1.Enabled = true;
                        }
                        g1R = 0;
                        g1.CurrentCell = g1.Rows[g1R].Cells[lblCc.Tag.ToString().Equals("0") ? ic : cc];
                        formLoaded = true;
                        g1_CellClick(sender, new DataGridViewCellEventArgs(lblCc.Tag.ToString().Equals("0") ? ic : cc, g1R));
                        txtIc.Focus();
                        break;
                    }
                    // This line is reached only after a failed attempt, so the partial writes are
                    // undone before the next attempt re-reads the sequences.
                    trans.Rollback();
                    attempt++;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message.ToString(), "[DATA ENTRY ERROR!]",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The progress bar is hidden after a successful save, after an unexpected error, and
            // when the retries run out. Early validation returns leave it as it is.
            mainPgbar.Visible = false;
        }
        #endregion Method(s)
    }
}
