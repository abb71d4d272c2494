/*
 * Builds, exports and edits a party ledger, and lists supplier payables. btnSearch8_Click finds
 * the party's account and computes the opening balance as of dtpFromDate8. It fills g8 with the
 * journal entries on that account and writes the debit total, credit total and balance into the
 * g82 column headers. btnXLLedger_Click reads g8 and those g82 headers back into a spreadsheet,
 * and btnRemoveAll8_Click deletes the listed sources and then re-runs the search, so both depend
 * on a search having run first. btnSearch7_Click fills g7 and its totals in g72, and the date
 * handler keeps three pickers within the cutoff date and the financial year.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Management;
using ADODB;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ExcelLibrary;


namespace Welsaren
{
    public partial class SuppliersPayment : Form
    {
        /// <summary>
        /// Writes the rows currently in g8 to payBill.xls in the printingMedia folder and opens
        /// that file. Rows 1 to 5 hold the title block and row 7 the column headers. Ledger lines
        /// follow from row 8, then a TOTAL row, a blank row and the balance line.
        /// </summary>
        void btnXLLedger_Click(object sender, System.EventArgs e)
        {
            int rCnt = 0, i = 0, j = 0, cCnt = 0;
            string details = "", str = "", mediaPath = "", companyName = "", secondLine = "";

            ExcelDocument workbook = new ExcelDocument();
            DataGridViewRow row;
            System.Drawing.Font titleF = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            System.Drawing.Font tableF = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font subTitleF = new System.Drawing.Font("Arial", 10, FontStyle.Bold);

            TextInfo cultInfo = new CultureInfo("en-us", false).TextInfo;
            string str1 = "";
            String title = "[Personal Ledger]";
            // The text before the first colon becomes the currency on the balance line, but only
            // when the label contains a colon; otherwise DbModule.gCurrency is used. For example,
            // a label "ABC: x" gives "ABC".
            string[] currencyPart = this.lblCurrency.Text.Split(':');
            String partyName = this.lblParty.Text.Replace("*", "");
            partyName = partyName.Replace("[STEP 1]", "");

            try
            {
                // One UNION reads the company lines from companyTable and some settings from
                // registryTable. Because the second select uses select *, registryTable must have
                // exactly two columns for the UNION to run. Only the three company keys are copied
                // into locals.
                str = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = str;
                SqlDataReader dataReader = cmdT.ExecuteReader();
                while (dataReader.Read())
                {
                    if (dataReader[0].ToString().Equals("companyName"))
                        companyName = dataReader[1].ToString();
                    else if (dataReader[0].ToString().Equals("secondLine"))
                        secondLine = dataReader[1].ToString();
                    else if (dataReader[0].ToString().Equals("thirdLine"))
                        details = dataReader[1].ToString();
                }
                // Closing the reader frees cmdT's connection for the next command run on it.
                dataReader.Close();
                // mediaPath is joined directly to "payBill.xls", so the setting needs a trailing
                // backslash; without one the folder name and the file name run together.
                mediaPath = ConfigurationManager.AppSettings["printingMedia"];
                rCnt = g8.RowCount;
                // cCnt bounds the styling loop below, so every g8 column position gets title
                // styling in rows 1 to 5. rCnt is reassigned to 7 before any data rows are
                // written.
                cCnt = g8.ColumnCount;

                // The user name comes from the first status strip item of the parent MainForm. If
                // ParentForm is not a MainForm this line fails and the outer catch shows the
                // message.
                workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                // Widths for the date, particulars and two amount columns, plus a fifth column
                // that is filled only when chkShowRb is checked.
                workbook.ColumnWidth(0, 100);
                workbook.ColumnWidth(1, 350);
                workbook.ColumnWidth(2, 140);
                workbook.ColumnWidth(3, 140);
                workbook.ColumnWidth(4, 140);


                // Rows 1 and 5 get the larger title font and rows 2 to 4 the table font, all dark
                // red and centred. Text is written only into column 1 of these rows.
                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < cCnt; j++)
                    {
                        if((i==1)||(i==5))
                            workbook[i, j].Font = titleF;
                        else
                            workbook[i, j].Font = tableF;

                        workbook[i, j].ForeColor = ExcelColor.DarkRed;
                        workbook[i, j].Alignment = ExcelLibrary.Alignment.Center;
                    }
                }
                workbook[1, 1].Value = companyName;
                workbook[2, 1].Value = secondLine;
                // Row 3 is written empty to leave a blank line between the company lines and the
                // title.
                workbook.WriteCell(3, 1, "");
                workbook[4, 1].Font = tableF;
                workbook.WriteCell(4, 1, title);

                str1 = lblParty.Text.Replace("*", "");
                str1 = str1.Replace("[STEP 1]", "");

                // Row 5 joins the cleaned party label and the selected party name with a colon.
                workbook.WriteCell(5, 1, str1 + ":" + cmbParty8.Text);

                // The amount headers are copied from g8 columns 3 and 4, which btnSearch8_Click
                // fills with debit and credit amounts, so the sheet shows the grid's captions.
                workbook[7, 0].Value = "Date";
                workbook[7, 1].Value = "Particulars";
                workbook[7, 2].Value = g8.Columns[3].HeaderText;
                workbook[7, 3].Value = g8.Columns[4].HeaderText;
                // maxI bounds the styling loops for the header and TOTAL rows: columns 0 to 4
                // normally, or 0 to 5 when chkShowRb is checked.
                int maxI = 4;
                if (chkShowRb.Checked)
                {
                    maxI = 5;
                    workbook[7, 4].Value = g8.Columns[5].HeaderText;
                }

                for (j = 0; j <= maxI; j++)
                {
                    workbook[7, j].Font = tableF;
                    workbook[7, j].ForeColor = ExcelColor.DarkRed;
                }

                rCnt = 7;
                // The last g8 row is skipped because the search always leaves one spare row at the
                // end. Rows with an empty date cell are also skipped, so rCnt advances only for
                // written rows.
                for (i = 0; i < g8.RowCount - 1; i++)
                {
                    row = g8.Rows[i];

                    if (row.Cells[1].Value != null)
                    {
                        rCnt++;
                        workbook[rCnt, 0].Value = row.Cells[1].Value.ToString();
                        // These cells are read without a null check, so a row that has a date but
                        // an empty particulars or amount cell throws, and the outer catch ends the
                        // export.
                        workbook[rCnt, 1].Value = row.Cells[2].Value.ToString();
                        workbook[rCnt, 2].Value = row.Cells[3].Value.ToString();
                        workbook[rCnt, 3].Value = row.Cells[4].Value.ToString();

                        if (chkShowRb.Checked)
                        {
                            // An empty column 5 cell is written as "0.00".
                            str1 = row.Cells[5].Value == null ? "0.00" : row.Cells[5].Value.ToString();
                            workbook[rCnt, 4].Value = str1;
                        }
                    }
                }

                // The TOTAL figures are the formatted debit total, credit total and absolute
                // balance that btnSearch8_Click stored as g82 header text.
                rCnt++;  
                workbook[rCnt, 1].Value = "TOTAL";
                workbook[rCnt, 2].Value = g82.Columns[3].HeaderText;
                workbook[rCnt, 3].Value = g82.Columns[4].HeaderText;
                if (chkShowRb.Checked)
                    workbook[rCnt, 4].Value = g82.Columns[5].HeaderText;

                for (j = 0; j <= maxI; j++)
                {
                    workbook[rCnt, j].Font = tableF;
                    workbook[rCnt, j].ForeColor = ExcelColor.DarkRed;
                }
                // The Payable or Receivable label comes from the header text of g82 column 2. Any
                // header without "Payable" is reported as Receivable.
                str1 = (g82.Columns[2].HeaderText).Contains("Payable") ? "Payable" : "Receivable";
                // Example: with dtpDate showing D, currency text "ABC" and g82 column 5 reading
                // "1,250.00", the line is "Balance Payable as on [D] ABC 1,250.00/-". The date
                // comes from dtpDate, not from dtpFromDate8.
                str1 = "Balance " + str1 + " as on [" + dtpDate.Text + "] " + (currencyPart.Length>1 ? currencyPart[0]:DbModule.gCurrency) + " " + g82.Columns[5].HeaderText +"/-";
                // One empty row separates the TOTAL row from the balance line.
                rCnt++;
                workbook.WriteCell(rCnt, 1, "");
                rCnt++;
                workbook[rCnt, 1].Value = str1;
                workbook[rCnt, 1].Font = tableF;
                workbook[rCnt, 1].ForeColor = ExcelColor.Blue;

                // Alignment covers the header row through rCnt + 1, centring dates and
                // right-aligning the three amount columns.
                for (i = 7; i < rCnt + 2; i++)
                {
                    workbook[i, 0].Alignment = ExcelLibrary.Alignment.Center;
                    workbook[i, 2].Alignment = ExcelLibrary.Alignment.Right;
                    workbook[i, 3].Alignment = ExcelLibrary.Alignment.Right;
                    workbook[i, 4].Alignment = ExcelLibrary.Alignment.Right;
                }

                try
                {
                    // FileMode.Create replaces any earlier payBill.xls. The stream is closed
                    // before the shell opens the file.
                    FileStream file = new FileStream(mediaPath + @"payBill.xls", FileMode.Create);
                    workbook.Save(file);
                    file.Close();

                    // Starting a process with the file path opens the sheet in the program the
                    // system associates with .xls files.
                    Process x = new Process();
                    ProcessStartInfo z = new ProcessStartInfo(mediaPath + @"payBill.xls");
                    x.StartInfo = z;
                    x.Start();
                }
                catch (Exception x)
                {
                    str = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // If the exception text contains "privilege", the user is told to pick another
                    // media folder. Otherwise the message shows the error together with mediaPath,
                    // so the folder that failed is visible.
                    MessageBox.Show((x.ToString()).Contains("privilege") ? str : x.Message + " " + mediaPath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            catch (Exception x)
            {
                // Any other failure is shown as the exception message followed by its Source.
                string errorMsg = "Error: ";                 errorMsg += x.Message;                 errorMsg += " Line: ";                 errorMsg += x.Source;                 MessageBox.Show(errorMsg, "Error");              
            }
        }
        /// <summary>
        /// Deletes the sources listed in g8 whose type matches tt2, together with their
        /// nonCashSources and journal rows. The user must answer Yes three times, and the ledger is
        /// then reloaded through btnSearch8_Click.
        /// </summary>
        void btnRemoveAll8_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // lblParty6.Tag holds the accId set by btnSearch8_Click. It must be non-null here,
            // because this line sits outside any try.
            string acId = this.lblParty6.Tag.ToString(),st="",cmdStr="";
            string tt = "D";
            string tt2 = "S";
            string ids="";
            int i = 0;
            long srcId = 0;
            DataGridViewRow row = null;

            // When the form Tag contains "adv", tt stays "D"; otherwise tt is the Tag's first
            // letter in upper case, so a Tag of "xyz" gives "X".
            if (!this.Tag.ToString().Contains("adv"))
            {
                tt = this.Tag.ToString().Substring(0, 1).ToUpper();
            }

            // tt2 is "C" when tt is C or D and "S" otherwise. Only g8 rows whose column 9 holds
            // this value are collected, and btnSearch8_Click fills column 9 from the query's tt
            // field.
            tt2 = tt.Equals("C") || tt.Equals("D") ? "C" : "S";


            try
            {
                // Ids are joined as "12,15," and the trailing comma is trimmed after the loop.
                // Rows with an empty id cell, or an id that fails TryParse, are skipped, and so is
                // the spare last row.
                for (i = 0; i < g8.RowCount - 1; i++)
                {
                    row = g8.Rows[i];
                    if (row.Cells[9].Value != null)
                    {
                        if (row.Cells[9].Value.ToString().Equals(tt2) && row.Cells[0].Value != null && long.TryParse(row.Cells[0].Value.ToString(), out srcId))
                            ids += srcId.ToString() + ",";
                    }
                }
                // With no matching rows ids is empty, so Substring(0, -1) throws. The catch leaves
                // ids empty, and the check below then stops the delete.
                ids = ids.Substring(0, ids.Length - 1);   

            }
            catch (Exception)
            {
                
            }

            // The delete runs only when at least one id was found and a party is selected. The
            // prompt names cmbParty8 and dtpFromDate8, the same party and start date the search
            // loaded.
            if (ids.Length > 0 && !this.cmbParty8.Text.Equals("-Select One-"))
            {
                st = "Delete all Payments made to [" + cmbParty8.Text + "] on/after " + this.dtpFromDate8.Text;
                if (MessageBox.Show(st, "[Payment Removal in BULK!]", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    if (MessageBox.Show(st + "\nData cannot be Retrieved back, once it is Removed [Continue, Are you Sure?]", "[Payment Removal in BULK!]]", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        if (MessageBox.Show(st + "\nData cannot be Retrieved back, once it is Removed [Continue, Are you Absolutely Sure?]", "[Payment Removal in BULK!]]", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            try
                            {
                                // All three statements run as one batch. The first two find their
                                // ids through a subquery on sources, so sources must be deleted
                                // last or those subqueries would match nothing. Each statement
                                // repeats the tt filter.
                                cmdStr = "delete from nonCashSources where srcId in (select srcId from sources where tt='" + tt2 + "' and srcId IN(" + ids + "));";                                cmdStr += "delete from journal where srcId in (select srcId from sources where tt='" + tt2 + "' and srcId IN(" + ids + "));";                                cmdStr += "delete from sources where tt='" + tt2 + "' and srcId IN(" + ids + ");";

                                cmdT.CommandText = cmdStr;
                                cmdT.ExecuteNonQuery();
                                mainPgbar.Value = 125;
                                MessageBox.Show("OK, Removed..");
                                // Re-running the search rebuilds g8 and the g82 totals without the
                                // removed rows.
                                btnSearch8_Click(sender,e);
                            }
                            catch (Exception x)
                            {
                                MessageBox.Show("Error: " + x.Message, "Error");
                            }
                        }
            }
            // The progress bar is hidden on every path, including when the user answers No.
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Loads the ledger of the party in cmbParty8 from dtpFromDate8 onwards: row 0 holds the
        /// opening balance and the following rows the journal entries that touch the party's
        /// account. The totals go into g82's headers. It also stores accId in lblParty6.Tag and
        /// custNo in cmbParty8.Tag for other handlers.
        /// </summary>
        void btnSearch8_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            string accId = "0", debitacId = "0", creditacId = "0";

            SqlDataReader dataReader = null;
            DataGridViewRow row;
            int rCnt = 0, sNo = -1;

            string amt = "0";

            SqlDataAdapter accDataAdapter = new SqlDataAdapter();
            DataSet accDataSet = new DataSet();

            DataTable table;
            DataRow rw;
            // dr and cr add up debits and credits, including the opening balance. bal is the
            // opening balance and bal2 the closing difference dr - cr.
            decimal dr = 0, cr = 0, bal = 0, bal2 = 0;
            string acString="";

            string particulars = "0";
            string srcId = "0";


            CultureInfo cultInfo = Thread.CurrentThread.CurrentCulture;
            TextInfo cultInfo2 = cultInfo.TextInfo;

            try
            {
                if (!cmbParty8.Text.Equals("-Select One-"))
                {
                    cmdR.CommandText = "select_customer_details_on_customer";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = cmbParty8.Text;
                    dataReader = cmdR.ExecuteReader();
                    mainPgbar.Value = 75;

                    // If no customer matches, accId stays "0" and the ledger is built for account
                    // 0.
                    if (dataReader.Read())
                    {
                        accId = dataReader["accId"].ToString();
                        cmbParty8.Tag = dataReader["custNo"].ToString();
                        lblParty6.Tag = accId;
                    }
                    dataReader.Close();
                    
                    try
                    {
                        // A positive opening balance is shown as a debit with "To"; zero or a
                        // negative balance is shown as a credit with "By".
                        bal = DbModule.getOpeningBalance(int.Parse(accId), dtpFromDate8.Value.ToLongDateString(), 1, 1, 0);

                        mainPgbar.Value = 100;
                        rCnt = 0;

                        // Two rows are created: row 0 for the opening balance and a spare last
                        // row, which the loops in this form skip with RowCount - 1.
                        g8.RowCount = rCnt + 2;
                        row = g8.Rows[rCnt];

                        row.Cells[0].Value = 0;
                        particulars = bal > 0 ? "To" : "By";
                        row.Cells[2].Value = particulars + " Op Balance..";
                        row.Cells[1].Value = CModule.ddmmyy(dtpFromDate8.Value.ToShortDateString());
                        // Example: bal = 500 puts 500 in column 3 and starts dr at 500. bal = -300
                        // puts 300 in column 4 and starts cr at 300. bal = 0 shows zero in both
                        // columns under "By".
                        if (bal > 0)
                        {
                            row.Cells[3].Value = string.Format(fmtStr, Math.Abs(bal));
                            row.Cells[4].Value = "0.00";
                            dr = bal;
                        }
                        else
                        {
                            row.Cells[3].Value = "0.00";
                            cr = Math.Abs(bal);
                            row.Cells[4].Value = string.Format(fmtStr, Math.Abs(bal));
                        }


                        cmdR.CommandText = "select_journalEntries_on_accId_fromdate";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                        cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpFromDate8.Value.ToLongDateString();
                        // @pAccount is 0 when estimateAlso is "1" and 1 otherwise.
                        cmdR.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = (estimateAlso.Equals("1") ? "0" : "1");
                        cmdR.Parameters.Add("@pDate2", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();

                        accDataAdapter.SelectCommand = cmdR;
                        accDataAdapter.Fill(accDataSet);
                        // The same results are also filled into dsh, but only accDataSet is used
                        // to build the grid.
                        accDataAdapter.Fill(dsh);

                        table = accDataSet.Tables[0];

                        mainPgbar.Value = 25;

                        // The grid is sized for every returned row plus the opening row and the
                        // spare row. It is shrunk after the loop to the rows actually used.
                        g8.RowCount = table.Rows.Count+2;

                        // Raising the maximum with the row count keeps Value = 50 + rCnt within
                        // range, since 50 + n - 1 is less than n + 102.
                        mainPgbar.Maximum = g8.RowCount + 100;

                        for (rCnt = 0; rCnt < table.Rows.Count; rCnt++)
                        {
                            rw = table.Rows[rCnt];

                            debitacId = rw["debitAccId"].ToString();
                            creditacId = rw["creditAccId"].ToString();

                            // When viewContractAmt is "0", entries credited to mainIncAccId are
                            // dropped by clearing both ids, so the account test below fails for
                            // them.
                            if(viewContractAmt.Equals("0") && creditacId.Equals(mainIncAccId))
                            {
                                debitacId = "0"; creditacId = "0";
                            }

                            // Only entries with the party's account on either side are shown. sNo
                            // counts the shown entries, so they fill rows 1, 2 and onward without
                            // gaps.
                            if (accId.Equals(debitacId) || accId.Equals(creditacId))
                            {
                                sNo = sNo + 1;
                                row = g8.Rows[sNo + 1];                        
                                mainPgbar.Value = 50+rCnt;

                                particulars = ""; 
                                srcId = rw["srcId"].ToString();

                                row.Cells[1].Value = rw["date"].ToString();
                                acString = rw["entryNo"].ToString();
                                amt = rw["amount"].ToString();

                                // The second entry number is appended unless it is "NA" or equals
                                // the party name. Any title-cased copy of the party name is then
                                // removed, so entries "P12" and "Q7" show as "[P12,Q7]".
                                if (!rw["entryNo2"].ToString().Equals("NA") && !rw["entryNo2"].ToString().Equals(cmbParty8.Text))
                                    acString = acString + "," + rw["entryNo2"].ToString();
                                acString = acString.Replace(cultInfo2.ToTitleCase(cmbParty8.Text.ToLower()), "");
                                row.Cells[3].Value = "0.00";
                                row.Cells[4].Value = "0.00";
                                row.Cells[0].Value = srcId;
                                row.Cells[9].Value = rw["tt"].ToString();
                                // A debit to the party adds to dr and shows the credit-side
                                // account after "To". Any other matching entry is a credit: it
                                // adds to cr and shows the debit-side account after "By".
                                if (debitacId.Equals(accId))
                                {
                                    particulars = "To " + rw["caccount"].ToString();
                                    row.Cells[3].Value = string.Format(fmtStr, decimal.Parse(amt));
                                    dr = dr + decimal.Parse(amt);
                                }
                                else
                                {
                                    particulars = "By " + rw["daccount"].ToString(); ;
                                    row.Cells[4].Value = string.Format(fmtStr, decimal.Parse(amt));
                                    cr = cr + decimal.Parse(amt);
                                }
                                // Particulars are lowered and then title-cased, so "TO CASH"
                                // becomes "To Cash".
                                row.Cells[2].Value = (cultInfo2.ToTitleCase(particulars.ToLower())) + " [" + acString + "]";
                            }
                        }

                        bal2 = dr-cr;

                        // Shrinks the grid to the opening row, sNo + 1 entry rows and one spare
                        // row.
                        g8.RowCount = sNo + 3;
                        // A negative dr - cr is labelled Payable and anything else Receivable.
                        // Column 5 holds the absolute value, so the sign survives only in this
                        // label, which btnXLLedger_Click reads back. Example: dr 1,000 and cr
                        // 1,600 give "Balance Payable" and 600.
                        g82.Columns[2].HeaderText = "Balance " + (bal2 < 0 ? "Payable" : "Receivable");
                        g82.Columns[3].HeaderText = dr.ToString(fmtStr2);
                        g82.Columns[4].HeaderText = cr.ToString(fmtStr2);
                        g82.Columns[5].HeaderText = Math.Abs(bal2).ToString(fmtStr2);
                        
                    }
                    catch (Exception x)
                    {
                        // On failure the grid is emptied, so no partial ledger is left on screen.
                        g8.Rows.Clear();
                        MessageBox.Show("Error: " + x.Message, "Error");
                    }
                }
                mainPgbar.Visible = false;
                // The party box stays locked after each search until btnClear8_Click re-enables
                // it. Bulk removal is enabled whenever the grid has more than one row.
                cmbParty8.Enabled = false;
                btnRemoveAll8.Enabled = (g8.RowCount>1 ? true : false);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Unlocks the party box and disables bulk removal so a new party can be searched.
        /// </summary>
        void btnClear8_Click(object sender, System.EventArgs e)
        {
            cmbParty8.Enabled = true;
            btnRemoveAll8.Enabled = false;

        }
        /// <summary>
        /// Opens AccountOptions as a modal dialog with the Tag "NA;" and does not read any result
        /// from it.
        /// </summary>
        void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string str = "NA;";
            Form addAccount = new Welsaren.AccountOptions();
            try
            {
                addAccount.Tag = str;
                addAccount.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Without chkTotalPayable7, g7 lists unpaid purchase invoices that fall due between
        /// dtpDate7 and txtCreditDays7 days after it. With chkTotalPayable7 checked, it lists every
        /// account above 1 whose journal credits minus debits, from the financial year start to the
        /// as-on date, are positive. The totals go into g72's headers.
        /// </summary>
        void btnSearch7_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // Dates are put into the SQL text as year-month-day without zero padding. The
            // financial year start is the lower bound for the journal sums.
            string asOnDate = dtpDate7.Value.Year + "-" + dtpDate7.Value.Month + "-" + dtpDate7.Value.Day;
            string finYearStart = CModule.beginFinYear.Year + "-" + CModule.beginFinYear.Month + "-" + CModule.beginFinYear.Day;

            decimal dr = 0, cr = 0;

            string sql = "", upAccId = "";

            SqlDataAdapter movDataAdapter = new SqlDataAdapter();
            DataSet movDataSet = new DataSet();

            DataGridViewRow row;

            int cnt = 0;
            int creditDays = 0;

            // decimalNoStr sets the decimal places in each CAST: 2 when fmtStr is exactly
            // "{0:0.00}" and 3 for any other format.
            string decimalNoStr = fmtStr == "{0:0.00}" ? "2" : "3";
            // A credit-days entry that does not parse counts as 0, so the due-date window shrinks
            // to the as-on date itself.
            string cdStr = (int.TryParse(txtCreditDays7.Text, out creditDays) ? creditDays.ToString() : "0");


            try
            {
                if(!chkTotalPayable7.Checked)
                {
                    // Due date is purchasedate plus creditDays, and Balance is amount - discount +
                    // expenses - Paid. Total Payable is the supplier's journal credits minus
                    // debits in the year so far, with missing sums counted as zero. Example:
                    // amount 1,000, discount 50, expenses 20 and Paid 500 give Total 970 and
                    // Balance 470.
                    sql = "declare @pDc tinyint;set @pDc=" + decimalNoStr + ";select 0 'S#',pm.accId,pm.entryNo +' '+convert(varchar,pm.purchasedate,103) 'Inv & Date',creditDays 'C/Days', convert(varchar, dateadd(day,creditDays,pm.purchasedate),103) 'Due Date',c.customer 'Supplier & Co',  convert(varchar,CAST(pm.amount-pm.discount+pm.expenses AS DECIMAL(12, " + decimalNoStr + "))) 'Total', convert(varchar,CAST(pm.Paid AS DECIMAL(12, " + decimalNoStr + "))) 'Paid', convert(varchar,CAST((pm.amount-pm.discount+pm.expenses)-pm.Paid AS DECIMAL(12, " + decimalNoStr + "))) 'Balance', convert(varchar,CAST(case when j2.creditAmt is null then 0 else j2.creditAmt end-case when j.debitAmt is null then 0 else j.debitAmt end AS DECIMAL(12, " + decimalNoStr + "))) 'Total Payable' from purchasemaster pm join customers c on pm.accId=c.accId left join (select debitaccId, sum(amount) 'debitAmt' from journal j join sources s on j.srcId=s.srcId  where fdate between '" + finYearStart + "' and '" + asOnDate + "' group by debitaccId)j on pm.accId=j.debitaccId left join (select creditaccId, sum(amount) 'creditAmt' from journal j join sources s on j.srcId=s.srcId  where fdate between '" + finYearStart + "' and '" + asOnDate + "' group by creditaccId)j2 on pm.accId=j2.creditaccId where dateadd(day,creditDays,pm.purchasedate)>='" + asOnDate + "' and      dateadd(day,creditDays,pm.purchasedate)<=dateadd(day," + cdStr + ",'" + asOnDate + "') and (pm.amount-pm.discount+pm.expenses)-pm.Paid>0 and c.accId>1 order by ";
                    // Sorting by supplier name keeps each supplier's invoices together. Sorting by
                    // due date does so only when they share a due date, which matters for the
                    // repeat check below.
                    sql += optCreditDays7.Checked ? "dateadd(day,creditDays,pm.purchasedate)" : "c.customer";
                }
                else
                    sql = "declare @pDc tinyint;set @pDc=" + decimalNoStr + ";select 0 'S#',c.accId,c.customer 'Supplier & Co',Phone,Mobile, convert(varchar,CAST(case when j2.creditAmt is null then 0 else j2.creditAmt end-case when j.debitAmt is null then 0 else j.debitAmt end AS DECIMAL(12, " + decimalNoStr + "))) 'Total Payable' from customers c left join (select debitaccId, sum(amount) 'debitAmt' from journal j join sources s on j.srcId=s.srcId  where fdate between '" + finYearStart + "' and '" + asOnDate + "' group by debitaccId)j on c.accId=j.debitaccId left join (select creditaccId, sum(amount) 'creditAmt' from journal j join sources s on j.srcId=s.srcId  where fdate between '" + finYearStart + "' and '" + asOnDate + "' group by creditaccId)j2 on c.accId=j2.creditaccId where (case when j2.creditAmt is null then 0 else j2.creditAmt end-case when j.debitAmt is null then 0 else j.debitAmt end)>0 and c.accId>1 order by c.customer";

                cmdT.CommandText = sql;
                movDataAdapter.SelectCommand = cmdT;
                movDataAdapter.Fill(movDataSet);
                // The query's columns become g7's columns in select order, which is why the totals
                // view addresses them by fixed indexes such as 5.
                this.g7.DataSource = movDataSet.Tables[0];
                movDataSet.Dispose();
                movDataAdapter.Dispose();

                mainPgbar.Value = 125;

                // Rows are numbered from 1 and totalled; the last grid row is skipped.
                for (cnt = 0; cnt < g7.RowCount-1; cnt++)
                {
                    row = g7.Rows[cnt];
                    row.Cells[sL7].Value = (cnt+1).ToString();

                    if (!chkTotalPayable7.Checked)
                    {
                        // dr adds up every invoice balance. Each supplier's Total Payable is added
                        // to cr on its first row, and only when optSupplier7 is checked. Its py7
                        // and tp7 cells are blanked on each following row of the same account.
                        dr = dr + decimal.Parse(row.Cells[ba7].Value.ToString());

                        if (upAccId.Equals(row.Cells[ach7].Value.ToString()))
                        {
                            row.Cells[py7].Value = "";
                            row.Cells[tp7].Value = "";
                        }
                        else if(optSupplier7.Checked)
                            cr = cr + decimal.Parse(row.Cells[tp7].Value.ToString());
                    }
                    else
                    {
                        // In the totals view column 5 holds Total Payable, and every row is added.
                        cr = cr + decimal.Parse(row.Cells[5].Value.ToString());
                    }
                    upAccId = row.Cells[ach7].Value.ToString();
                }
                g7.Columns[sL7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (!chkTotalPayable7.Checked)
                {
                    for (int i = tt7; i < g7.ColumnCount; i++)
                    {
                        g7.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                else
                {
                    g7.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }

                // Column widths are percentages of g7's width, totalling 97 percent in the invoice
                // view and 94 percent in the totals view.
                float wdth = g7.Width;
                g7.Columns[ach7].Visible = false;
                g7.Columns[sL7].Width = (int)Convert.ToInt16((wdth * 4) / 100);

                if (!chkTotalPayable7.Checked)
                {
                    g7.Columns[en7].Width = (int)Convert.ToInt16((wdth * 16) / 100);
                    g7.Columns[cd7].Width = (int)Convert.ToInt16((wdth * 5) / 100);
                    g7.Columns[dd7].Width = (int)Convert.ToInt16((wdth * 9) / 100);
                    g7.Columns[tt7].Width = (int)Convert.ToInt16((wdth * 10) / 100);
                    g7.Columns[pd7].Width = (int)Convert.ToInt16((wdth * 10) / 100);
                    g7.Columns[ba7].Width = (int)Convert.ToInt16((wdth * 10) / 100);
                    g7.Columns[py7].Width = (int)Convert.ToInt16((wdth * 21) / 100);
                    g7.Columns[tp7].Width = (int)Convert.ToInt16((wdth * 12) / 100);
                }
                else
                {
                    g7.Columns[2].Width = (int)Convert.ToInt16((wdth * 45) / 100);
                    g7.Columns[3].Width = (int)Convert.ToInt16((wdth * 15) / 100);
                    g7.Columns[4].Width = (int)Convert.ToInt16((wdth * 15) / 100);
                    g7.Columns[5].Width = (int)Convert.ToInt16((wdth * 15) / 100);
                }


                // g72 copies g7's column count and widths, so its header captions, which carry the
                // totals, line up under the matching g7 columns.
                g72.ColumnCount = g7.ColumnCount;
                g72.Columns[en7].HeaderText = "TOTAL";
                g72.Columns[ach7].Visible = false;
                if (!chkTotalPayable7.Checked)
                {
                    g72.Columns[ba7].HeaderText = dr.ToString(fmtStr2);
                    g72.Columns[tp7].HeaderText = cr.ToString(fmtStr2);
                }
                else
                {
                    g72.Columns[5].HeaderText = cr.ToString(fmtStr2);
                }


                for (int i = 0; i < g7.ColumnCount; i++)
                {
                    g72.Columns[i].Width = g7.Columns[i].Width;
                }
                g72.Columns[g7.ColumnCount - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                g72.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Shared handler for dtpFrom, dtpDate and dtpFromDate8. A date before CModule.cutoffdate
        /// is moved to the cutoff date. Otherwise, a date before the financial year start is moved
        /// to the start, and a date after the year end (start plus one year minus one day) is moved
        /// to that end.
        /// </summary>
        private void dtpFromDate_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (sender.Equals(dtpFrom))
                {
                    // The cutoff test runs first, so a date before the cutoff is set to the cutoff
                    // even when the other rules would also apply.
                    if (CModule.cutoffdate.CompareTo(dtpFrom.Value) > 0)
                            dtpFrom.Text = CModule.cutoffdate.ToShortDateString();
                    else
                        if (CModule.beginFinYear.CompareTo(dtpFrom.Value) > 0)
                            dtpFrom.Text = CModule.beginFinYear.ToShortDateString();
                    else
                            if (CModule.beginFinYear.AddYears(1).AddDays(-1).CompareTo(dtpFrom.Value) < 0)
                            dtpFrom.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                }
                else if (sender.Equals(dtpDate))
                {
                    if (CModule.cutoffdate.CompareTo(dtpDate.Value) > 0)
                        dtpDate.Text = CModule.cutoffdate.ToShortDateString();
                    else
                        if (CModule.beginFinYear.CompareTo(dtpDate.Value) > 0)
                            dtpDate.Text = CModule.beginFinYear.ToShortDateString();
                    else
                            if (CModule.beginFinYear.AddYears(1).AddDays(-1).CompareTo(dtpDate.Value) < 0)
                            dtpDate.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                }
                else if (sender.Equals(dtpFromDate8))
                {
                    if (CModule.cutoffdate.CompareTo(dtpFromDate8.Value) > 0)
                        dtpFromDate8.Text = CModule.cutoffdate.ToShortDateString();
                    else
                        if (CModule.beginFinYear.CompareTo(dtpFromDate8.Value) > 0)
                            dtpFromDate8.Text = CModule.beginFinYear.ToShortDateString();
                    else
                            if (CModule.beginFinYear.AddYears(1).AddDays(-1).CompareTo(dtpFromDate8.Value) < 0)
                            dtpFromDate8.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
