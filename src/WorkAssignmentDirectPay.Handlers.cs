/*
 * Records petty-expense payments entered in the grid g0, and prints them as a payment voucher PDF.
 * findTotals0 sums the grid amounts into a header cell of g02. btnAdd0_Click reads that total to
 * reject an empty entry and takes the next serial and voucher numbers from the database. It then
 * gives each row a reference and runs every INSERT or UPDATE as one batch inside a single
 * transaction on the shared cmdT command. btnPrint0_Click lays the grid rows and that same total
 * out with iTextSharp. The smaller handlers keep the grid in step: they remove and renumber rows,
 * fill the work-order list for a date range, copy the chosen work order or the title-cased payee
 * into the current row, and add a newly created supplier to the lookup lists.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Welsaren
{
    partial class WorkAssignmentDirectPay
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only when disposing is true, that is, on an
            // explicit Dispose; the base class is told in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sums the am0 amounts of each row whose an0, ac0 and am0 cells are all non-empty, and
        /// writes the sum as the header text of the g02 am0 column, which is where btnAdd0_Click
        /// and btnPrint0_Click read the total. Any exception, such as a null cell Value or a
        /// non-numeric amount, is swallowed and the header keeps its old text.
        /// </summary>
        private void findTotals0()
        {
            float total = 0;
            DataGridViewRow dgr = null;
            try
            {
                // The final grid row is left out here, as in every grid loop in this file, because
                // it is treated as the grid's blank entry row.
                for (int k = 0; k < g0.Rows.Count - 1; k++)
                {
                    dgr = g0.Rows[k];
                    if (!dgr.Cells[an0].Value.ToString().Equals("") && !dgr.Cells[ac0].Value.ToString().Equals("") &&
                        !dgr.Cells[am0].Value.ToString().Equals(""))
                    {
                        // Amounts add up as float, so a long list of decimal amounts can pick up a
                        // rounding difference in the last place.
                        total += float.Parse(dgr.Cells[am0].Value.ToString());
                    }
                }
                // For amounts 1234.5 and 10, the header becomes "1,244.50": a thousands separator
                // and always two decimals.
                g02.Columns[am0].HeaderText = total.ToString("#,##0.00");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shared by btnAdd0 (save new rows), btnAddPlus0 (save only rows not yet saved) and
        /// btnEdit0 (update the current row); each branch is chosen by comparing sender. The steps
        /// run in order: validate the grid, read the serial and voucher settings, stamp the
        /// references, build one SQL batch, and run it in a transaction. Any stage that fails shows
        /// a message and returns before the database is changed.
        /// </summary>
        private void btnAdd0_Click(object sender, System.EventArgs e)
        {
            // The bar maximum of 200 is filled in stages of 25, 100 and 195 as the save goes on.
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            // The date is turned into the yyyymmdd string that is later placed between quotes in
            // the SQL for fdate.
            string cDate = CModule.yyyymmdd(dtpDate0.Text);
            // A result of "0" is treated as a bad system date. Otherwise the value is written into
            // each journal row as lmyDateId.
            string moduleId = CModule.dateTimeId();
            string msg = "";
            string lmNo_2 = "";
            string lmNo_3 = "";
            string paidTo = "";            
            // The expense account that becomes debitAccId in every journal row is held in the Tag
            // of txtEntryNo20. A value of "0" is rejected further down.
            string accNoForExpenses =txtEntryNo20.Tag.ToString();  
            string lmEntryNo = "";
            int slNo = 0;
            System.Data.SqlClient.SqlDataReader dr;            
            DataGridViewRow dgr = null;
            int k = 0;
            int cet = 0;
            int max = 0;
            int stsr0 = 0;
            string firmId = "1";
            string sql = "";
            
            if (moduleId.Equals("0"))
            {
                System.Windows.Forms.MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The check depends on findTotals0 having already written the total into the
                // header. A header that cannot be parsed throws, and the catch below shows the
                // exception message.
                if (float.Parse(g02.Columns[am0].HeaderText) == 0)
                {
                    msg = "Amount Missing [Atleast "+DbModule.gCurrency+" 1 must have Typed as Amount].."; System.Windows.Forms.MessageBox.Show(msg, "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                // For btnAddPlus0, the save starts at the first row that has an account, an amount
                // above zero and an empty srh0 cell, that is, a row with no saved source id yet.
                // If no such row exists, stsr0 stays at Count - 1 and nothing gets inserted.
                if (sender == btnAddPlus0)
                {
                    stsr0 = g0.Rows.Count - 1;
                    for (k = 0; k < g0.Rows.Count - 1; k++)
                    {
                        dgr = g0.Rows[k];
                        if (!dgr.Cells[an0].Value.ToString().Equals("") && !dgr.Cells[ac0].Value.ToString().Equals("") &&
                        !dgr.Cells[am0].Value.ToString().Equals("") && dgr.Cells[srh0].Value.ToString().Equals("") && float.Parse(dgr.Cells[am0].Value.ToString()) > 0)
                        {
                            stsr0 = k;//Save position of new contents
                            // cet sets where the reference suffixes start. If the first unsaved
                            // row is at index 3, cet is 2 and the first new reference ends in
                            // "/3"; for btnAdd0, cet stays 0 and the suffixes start at "/1".
                            cet = stsr0 - 1;
                            break;
                        }
                    }
                }
                k = stsr0;
                
                // Counts the unbroken block of rows from stsr0 down to the first row whose an0 or
                // ac0 cell is empty; that row is not counted. If rows 0-2 are filled and row 3 is
                // blank, max is 3, and rows below the gap are not saved.
                for (; k < g0.Rows.Count - 1; k++)
                {
                    dgr = g0.Rows[k];                        
                    max++;
                    if (dgr.Cells[an0].Value.ToString().Equals("") || dgr.Cells[ac0].Value.ToString().Equals(""))
                    {
                        max--;
                        break;
                    }
                }

                // Any row in the block that has a zero amount stops the save; its position is
                // reported as the 1-based S#.
                for (k = stsr0; k < stsr0+max; k++)
                {
                    dgr = g0.Rows[k];
                    if (!dgr.Cells[an0].Value.ToString().Equals("") && !dgr.Cells[ac0].Value.ToString().Equals("") &&
                        !dgr.Cells[am0].Value.ToString().Equals("") && float.Parse(dgr.Cells[am0].Value.ToString()) == 0)
                    {
                        msg = "Due Amount missing at S#" + (k + 1).ToString();
                        System.Windows.Forms.MessageBox.Show(msg + "\n\n[Solution: Type a Valid Amount under Due Amount Box for this Line]", "Receipt/Payment Amount Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message, "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Asking before the save is optional and depends on the askB4SavingIm setting.
            if (askB4SavingIm)
            {
                if (System.Windows.Forms.MessageBox.Show("Continue with Saving?", "[Receipt/Payment Bulk Entry]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }
            try
            {
                if (sender == btnAdd0 || sender == btnAddPlus0)
                {
                    // Three UNIONed selects return (name, value) pairs. "sl" is the next serial
                    // number for the date (the largest slNo plus 1, or 1 when there is none),
                    // "slNoFollowsYear" comes from registryTable, and "subWorkDueNo" is the last
                    // voucher number for the login location. The select * from registryTable has
                    // to yield exactly two columns for the UNION to work.
                    sql = "select 'sl' 'fentry',convert(varchar,case when max(slNo) is null then 1 else max(slNo)+1 end) 'entryValue' " +
                        "from journal j left join sources s on j.srcid=s.srcId  WHERE fdate='" + cDate + "' UNION  " +
                        "select * from registryTable where fentry in('slNoFollowsYear') UNION " +
                        "SELECT fentry,entryValue FROM locations WHERE fentry in('subWorkDueNo') AND locationId=" + DbModule.loginLocationId;
                    cmdT.CommandText = sql;
                    dr = cmdT.ExecuteReader();
                    this.mainPgbar.Value = 100;
                    while (dr.Read())
                    {
                        // The rows are told apart by their first column. Despite their names,
                        // lmEntryNo receives the slNoFollowsYear setting and paidTo receives the
                        // location's last voucher number.
                        if (dr[0].ToString().Equals("slNoFollowsYear"))
                            lmEntryNo = dr[1].ToString();
                        else if (dr[0].ToString().Equals("subWorkDueNo"))
                            paidTo = dr[1].ToString();
                        else if (dr[0].ToString().Equals("sl"))
                            slNo = Int32.Parse(dr[1].ToString());
                    }
                    dr.Close();
                }

                //Checking complete
                if (sender == btnAdd0 && chkAuto0.Checked == true)
                {
                    // Only btnAdd0 with Auto ticked builds a voucher number, from the last number
                    // and the year setting. A blank result stops the save, and the user must type
                    // a number by hand.
                    txtEntryNo0.Text = DbModule.getEntryNoWithYear2(paidTo, lmEntryNo);
                    if (txtEntryNo0.Text.Trim().Equals(""))//Auto not generated
                    {
                        System.Windows.Forms.MessageBox.Show("Voucher Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Rows whose en0 cell is empty or still "-Select One-" get a reference of the form
                // "Ref#:<voucher>/<n>", so voucher V12 gives "Ref#:V12/1", "Ref#:V12/2" and so on.
                // A row that already has a work order number keeps it.
                for (k = stsr0; k < stsr0 + max; k++)
                {
                    dgr = g0.Rows[k];
                    if (!dgr.Cells[an0].Value.ToString().Equals("") && !dgr.Cells[ac0].Value.ToString().Equals("") &&
                           !dgr.Cells[am0].Value.ToString().Equals(""))
                    {
                        if (dgr.Cells[en0].Value.ToString().Equals("") || dgr.Cells[en0].Value.ToString().Equals("-Select One-"))
                        {
                            cet = cet + 1;
                            dgr.Cells[en0].Value = "Ref#:"+txtEntryNo0.Text  + "/" + cet.ToString();
                        }
                    }
                }
                // This check runs after the references above have been written into the grid, so
                // those cells keep them even when the save stops here.
                if (accNoForExpenses.Equals("0"))
                {
                    System.Windows.Forms.MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Service Paid A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message, "[Receipt/Payment Bulk Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The batch opens by declaring @pSrcId. Each sources INSERT then sets it to
                // SCOPE_IDENTITY(), so the journal row that follows points at the sources row just
                // made.
                sql = "declare @pSrcId int;set @pSrcId=(SELECT IDENT_CURRENT('sources'));";
                // cmdT is shared with other handlers, so old parameters are cleared before this
                // batch adds its own.
                cmdT.Parameters.Clear();
                if (sender == btnAdd0 || sender == btnAddPlus0)
                {
                    for (k = stsr0; k < stsr0 + max; k++)
                    {
                        dgr = g0.Rows[k];
                        lmNo_3 = dgr.Cells[en0].Value.ToString();
                        // slNo goes up before each row is used, so with a fetched value of 8 the
                        // rows get 9, 10 and so on. It also goes up for rows in the block that are
                        // skipped.
                        slNo = slNo + 1;
                        lmNo_2 = dgr.Cells[pa0].Value.ToString().Equals("") ? "NA" : dgr.Cells[pa0].Value.ToString();
                        if (!dgr.Cells[an0].Value.ToString().Equals("") && !dgr.Cells[ac0].Value.ToString().Equals("") &&
                            !dgr.Cells[am0].Value.ToString().Equals("") && float.Parse(dgr.Cells[am0].Value.ToString()) > 0)
                        {
                            // The row index k is added to each parameter name to keep the names
                            // unique within one batch; row 4 uses @pEntry4, @pName4, @pCredit4 and
                            // @pAmount4.
                            cmdT.Parameters.AddWithValue("@pEntry" + k, lmNo_3);
                            cmdT.Parameters.AddWithValue("@pName" + k, lmNo_2);
                            cmdT.Parameters.AddWithValue("@pCredit" + k, dgr.Cells[ach0].Value.ToString());
                            cmdT.Parameters.AddWithValue("@pAmount" + k, dgr.Cells[am0].Value.ToString());
                            // Each saved row gives one sources row and one journal row. The
                            // sources row holds the reference, the date, the location, and the
                            // payee or "NA". The journal row debits the expense account and
                            // credits the account from ach0, with otherAccId fixed at 1 and
                            // subFirmId at 0.
                            sql = sql + "INSERT INTO sources(entryno,fdate,locationId,entryno2) values(@pEntry" + k + ",'" + cDate + "'," +
                                DbModule.loginLocationId + ",@pName" + k + ");set @pSrcId=SCOPE_IDENTITY();" +
                                "INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) " +
                                "values(" + accNoForExpenses + ",@pCredit" + k + ",@pSrcId,@pAmount" + k + "," + slNo + "," +
                                DbModule.loginUserId + "," + DbModule.loginLocationId + ",1," + moduleId + "," + firmId + ",0);";
                        }
                    }
                }
                else if (sender == btnEdit0)
                {
                    // An edit changes only the current row, and finds its records through the
                    // source id kept in srh0. If that row fails the check, the batch holds only
                    // the declare statement and changes nothing.
                    dgr = g0.CurrentRow;
                    lmNo_3 = dgr.Cells[en0].Value.ToString();
                    lmNo_2 = dgr.Cells[pa0].Value.ToString().Equals("") ? "NA" : dgr.Cells[pa0].Value.ToString();
                    if (!dgr.Cells[an0].Value.ToString().Equals("") && !dgr.Cells[ac0].Value.ToString().Equals("") &&
                        !dgr.Cells[am0].Value.ToString().Equals("") && float.Parse(dgr.Cells[am0].Value.ToString()) > 0)
                    {
                        var srcId = dgr.Cells[srh0].Value.ToString();
                        cmdT.Parameters.AddWithValue("@pEntry", lmNo_3);
                        cmdT.Parameters.AddWithValue("@pName", lmNo_2);
                        cmdT.Parameters.AddWithValue("@pSrc", srcId);
                        cmdT.Parameters.AddWithValue("@pCredit", dgr.Cells[ach0].Value.ToString());
                        cmdT.Parameters.AddWithValue("@pAmount", dgr.Cells[am0].Value.ToString());
                        sql = "UPDATE sources SET entryNo=@pEntry,fdate='" + cDate + "',entryNo2=@pName where srcId=@pSrc;" +
                            "UPDATE journal set creditAccId=@pCredit,amount=@pAmount" +
                            " where srcId=@pSrc;";
                    }
                }
                if (sender == btnAdd0 && chkAuto0.Checked == true)
                {
                    // Stores the new voucher number as the location's subWorkDueNo, so the next
                    // automatic number follows on from it. It is the last statement, so it needs
                    // no closing semicolon.
                    cmdT.Parameters.AddWithValue("@pVoucherNo", txtEntryNo0.Text);
                    sql = sql + "update locations set entryValue=@pVoucherNo where fentry='subWorkDueNo' and locationId=" + DbModule.loginLocationId;
                }
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message, "[Receipt/Payment Bulk Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmdT.Parameters.Clear();
                return;
            }

            //TRANSACTIONS BEGINS
            System.Data.SqlClient.SqlTransaction transaction;
            // The whole batch runs as one command inside one transaction on DbModule.con. A
            // failure rolls back every row in it, so a partial voucher is never left behind.
            transaction = DbModule.con.BeginTransaction();
            cmdT.Transaction = transaction;
            try
            {
                cmdT.CommandText = sql;
                cmdT.ExecuteNonQuery();
                this.mainPgbar.Value = 195;
                transaction.Commit();
                // After a commit the save, add, edit and remove buttons are disabled, so the same
                // grid contents cannot be sent again from these buttons.
                MessageBox.Show((sender == btnEdit0 ? "OK, Edited" : "OK..[" + max.ToString() + " Entries]"));
                btnAdd0.Enabled = false;
                btnAddPlus0.Enabled = false;
                btnEdit0.Enabled = false;
                btnRemove0.Enabled = false;
                btnSearch0.Tag = "0";
            }
            catch (Exception e1)
            {
                transaction.Rollback();
                MessageBox.Show(e1.ToString().Substring(0, 25), e1.Message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Parameters are cleared on both the commit and the rollback path, so the next command
            // on cmdT starts empty.
            cmdT.Parameters.Clear();
            this.mainPgbar.Visible = false;
        }
        /// <summary>
        /// Sets every cell of each grid row to an empty string, except the final entry row, instead
        /// of deleting the rows. It then resets the lx3, qy3 and am3 total headers to "0.00" and
        /// unlocks search and the date picker. Errors are swallowed.
        /// </summary>
        private void btnClear0_Click(object sender, System.EventArgs e)
        {
            DataGridViewRow dgr = null;
            try
            {
                for (int i = 0; i < g0.RowCount - 1; i++)
                {
                    dgr = g0.Rows[i];
                    for (int j = 0; j < g0.ColumnCount; j++)
                        dgr.Cells[j].Value = "";
                }
                g02.Columns[lx3].HeaderText = "0.00";
                g02.Columns[qy3].HeaderText = "0.00";
                g02.Columns[am3].HeaderText = "0.00";
                btnSearch0.Enabled = true;
                dtpDate0.Enabled = true;
            }
            catch (Exception e1) { }
        }

        /// <summary>
        /// formLoaded is cleared while the grid changes, so handlers that check it, such as
        /// dtpFromDate_ValueChanged, do nothing meanwhile. It is set again even if removing the row
        /// throws.
        /// </summary>
        private void btnX0_Click(object sender, System.EventArgs e)
        {
            formLoaded = false;
            DataGridViewRow dgr = null;
            try
            {
                // Removes the current row and clears the entry fields. Removing the grid's
                // new-entry row throws, and the rest of the renumbering is then skipped.
                g0.Rows.Remove(g0.CurrentRow);
                int k = 0;
                txtAcNo0.Text = "";
                txtAcName0.Text = "";
                cmbWorderNo0.Text = "-Select One-";
                txtAmount0.Text = "0.00";
                // Renumbers the S# cells as 1, 2, 3 and so on after the removal, then blanks S# on
                // rows that lack an account, so only filled rows show a number.
                for (k = 0; k < g0.RowCount - 1; k++)
                {
                    g0.Rows[k].Cells[sl0].Value = (k + 1).ToString();
                }
                for (k = 0; k < g0.RowCount - 1; k++)
                {
                    dgr = g0.Rows[k];
                    if (dgr.Cells[an0].Value.ToString().Equals("") || dgr.Cells[ac0].Value.ToString().Equals(""))
                    {
                        g0.Rows[k].Cells[sl0].Value = "";
                    }
                }
                // The total is recomputed so the g02 header matches the rows that remain.
                findTotals0();

            }
            catch (Exception e1) { }
            formLoaded = true;
        }

        /// <summary>
        /// Builds the payment voucher PDF at &lt;printing media&gt;PersonalLedger.pdf, overwriting
        /// any earlier one, and opens it. The company lines and font settings are read first. A
        /// five-column title table and a four-column item table are then built from the grid and
        /// the g02 total and written out. Errors are matched by the text of the exception and shown
        /// as advice messages.
        /// </summary>
        private void btnPrint0_Click(object sender, System.EventArgs e)
        {
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            int k = 0;
            int c1 = 0;
            DataGridViewRow dgr;
            string media = "";
            string custName = "";
            string addin2 = "";            
            string addin3 = "";
            string mssg = "";
            string uName = "";
            bool result = this.Tag.ToString().Contains("cust");
            TextInfo tInfo = new CultureInfo("en-us", false).TextInfo;
            string mainHeading = "[Payment Voucher - Petty Expenses]";            
            string boldFont = "0";
            int fontsize = 0;
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);
            iTextSharp.text.Font fontCompanyName = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font f = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 0);//for empty rows below cmp name            
            iTextSharp.text.Font fontMainHeading = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15
               , iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontHeading = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fontSecondHeading = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font invoiceNo = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 12
                , iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontContent = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9
                , iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fontTakenBy = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL);

            try
            {
                // Company lines come from companyTable and report settings from registryTable.
                // Each row is a name and value pair, and the loop below picks out the names it
                // needs.
                cmdT.CommandText = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                    "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf'," +
                    "'showSalesPages','coExperienceLabel')";
                SqlDataReader dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                        custName = dr[1].ToString();
                    else if (dr[0].ToString().Equals("secondLine"))
                        addin2 = dr[1].ToString();
                    else if (dr[0].ToString().Equals("thirdLine"))
                        dr[1].ToString();
                    else if (dr[0].ToString().Equals("reportContentBold"))
                        boldFont = dr[1].ToString();
                    else if (dr[0].ToString().Equals("reportContentSize"))
                        fontsize = Int32.Parse(dr[1].ToString());
                    else if (dr[0].ToString().Equals("showBorderInLogoPdf"))
                        dr[1].ToString();
                }
                dr.Close();
                // The output folder comes from the printingMedia entry in the application config
                // file, not from the database row of the same name. It is placed directly in front
                // of the file name, so "E:\" gives "E:\PersonalLedger.pdf".
                media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                uName = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                this.mainPgbar.Value = 125;
                // fontX takes the configured content size, and is bold only when reportContentBold
                // is exactly "1".
                iTextSharp.text.Font fontX = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, fontsize, boldFont.Equals("1") ?
                    iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);//For Content & Payment Column
                iTextSharp.text.pdf.PdfWriter wr;
                TwoColumnHeaderFooter PageEventHandler;
                try
                {
                    // FileMode.Create replaces an existing file. If the error text mentions
                    // privilege, the fixed drive advice is shown; otherwise the exception message
                    // is followed by the media path.
                    wr = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, new System.IO.FileStream
                        (media + "PersonalLedger.pdf", System.IO.FileMode.Create));
                    PageEventHandler = new TwoColumnHeaderFooter();
                    wr.PageEvent = PageEventHandler;
                    doc.Open();
                }
                catch (Exception e1)
                {
                    mssg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    System.Windows.Forms.MessageBox.Show(e1.ToString().Contains("privilege") ? mssg : e1.Message.ToString()
                        + " " + media + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // In the title table, each heading cell spans all five columns.
                // HorizontalAlignment 1 is iTextSharp's centre and 2 is right.
                iTextSharp.text.pdf.PdfPTable tb1 = new iTextSharp.text.pdf.PdfPTable(5);
                tb1.WidthPercentage = 100;
                iTextSharp.text.pdf.PdfPCell cell = null;
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(custName, fontCompanyName));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                tb1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(addin2, fontSecondHeading));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                tb1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(addin3, fontCompanyName));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                tb1.AddCell(cell);

                // Empty cells with a row span of 2 leave vertical space around the main heading.
                for (k = 0; k < 2; k++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fontSecondHeading));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    tb1.AddCell(cell);
                }
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(mainHeading, fontMainHeading));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                tb1.AddCell(cell);

                for (k = 0; k < 2; k++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fontSecondHeading));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    tb1.AddCell(cell);
                }

                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Voucher No:" + txtEntryNo7.Text, fontSecondHeading));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                tb1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Date:" + dtpDate7.Text, fontSecondHeading));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                cell.HorizontalAlignment = 2;
                tb1.AddCell(cell);
                iTextSharp.text.pdf.PdfPTable tbl1 = new iTextSharp.text.pdf.PdfPTable(4);
                tbl1.WidthPercentage = 100;
                // The relative widths add up to 16.75, so Particulars takes about 6/16.75, roughly
                // 36% of the page width, and the signature column about 40%.
                tbl1.SetWidths(new float[] { 1f, 6f, 3f, 6.75f });
                tbl1.SpacingBefore = 5f;
                string[] mainColHeading = {"S#",
                        "Particulars",
                        "Amount [" + DbModule.gCurrency + "]","Amount Received:  Name & Signature of the Payee"};
                for (k = 0; k < 4; k++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(mainColHeading[k]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(0xCC, 0xCC, 0xCC);
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    tbl1.AddCell(cell);
                }
                c1 = 0;
                // Marking the first row as a header repeats the column headings on every page the
                // table runs onto.
                tbl1.HeaderRows = 1;
                for (k = 0; k < g0.RowCount - 1; k++)
                {
                    dgr = g0.Rows[k];
                    // A row is printed when its second cell holds any value, an empty string
                    // included. c1 numbers the printed rows from 1.
                    if (dgr.Cells[1].Value != null)
                    {
                        c1++;
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(c1.ToString(), fontX));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        tbl1.AddCell(cell);
                        // The payee is added in brackets only when its trimmed text is longer than
                        // 2 characters, so "NA" is left out. Account "Fuel" with payee "Driver"
                        // prints as "Fuel [Driver]".
                        mssg = dgr.Cells[pa0].Value.ToString().Trim().Length > 2 ? (" [" + dgr.Cells[pa0].Value.ToString().Trim() + "]") : "";
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dgr.Cells[ac0].Value.ToString() + mssg, fontX));
                        tbl1.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dgr.Cells[am0].Value.ToString(), fontX));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        tbl1.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fontX));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        tbl1.AddCell(cell);
                    }
                }
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("TOTAL", fontSecondHeading));
                cell.Colspan = 2;
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                tbl1.AddCell(cell);
                // The total prints exactly as findTotals0 formatted it in the g02 header.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(g02.Columns[am0].HeaderText, fontSecondHeading));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                tbl1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fontSecondHeading));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                tbl1.AddCell(cell);
                // The footer takes its date from CModule.systemDate and its time from the machine
                // clock.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Taken by:" + uName + ".  " +
                    CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), fontTakenBy));
                cell.BorderWidth = 0;
                cell.Colspan = 4;
                tbl1.AddCell(cell);
                doc.Add(tb1);
                doc.Add(tbl1);
                // The document must be closed, which finishes writing the file, before
                // Process.Start hands the path on to be opened.
                doc.Close();
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo ps = new System.Diagnostics.ProcessStartInfo(media + "PersonalLedger.pdf");
                p.StartInfo = ps;
                p.Start();
            }
            catch (Exception e1)
            {
                // The error is classified by searching the full exception text. A file held open
                // elsewhere and a drive without write access each get their own advice.
                var emg = e1.ToString();
                if (emg.Contains("used by another process"))
                {
                    System.Windows.Forms.MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (emg.Contains("required privilege") || emg.Contains("UnauthorizedAccess"))
                {
                    System.Windows.Forms.MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(e1.Message.ToString());
                }
            }
            this.mainPgbar.Visible = false;
        }

        /// <summary>
        /// Opens the Customers form modally in "suppurchase" mode. After it closes, the
        /// select_tempMasters procedure is asked for the name the current user just entered. When
        /// one comes back, its "accId;custNo" string is looked up and the name is added to both
        /// account lookup lists. Errors are swallowed.
        /// </summary>
        private void btnNewSupplier0_Click(object sender, EventArgs e)
        {
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            string acNo = "";
            string acName = "";
            try
            {
                Customers fm5 = new Customers();
                fm5.Tag = "suppurchase";
                fm5.WindowState = FormWindowState.Maximized;
                fm5.ShowDialog();

                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginUserId;

                System.Data.SqlClient.SqlDataReader dr = cmdR.ExecuteReader();
                this.mainPgbar.Value = 125;
                if (dr.Read())
                {
                    acName = dr["fdata"].ToString();
                }
                dr.Close();
                if (!acName.Equals(""))
                {
                    // Quotes in the name are doubled for the SQL literal, so O'Neil is searched as
                    // O''Neil.
                    acNo = DbModule.getSingleFieldT("customers", "convert(varchar,accId)+';'+custNo", "customer='" + acName.Replace("'", "''") + "'");
                    acAcNoList.Add(acName);
                    acAcNoList2.Add(acNo, acName);
                    this.mainPgbar.Value = 195;
                }
            }
            catch (Exception e1) { }
            this.mainPgbar.Visible = false;
        }

        private void btnHep3_Click(object sender, EventArgs e)
        {
            // Fixed help text, shown as typed.
            string msg = "I. How to Make Settlement?\n1.Select Farmer Name under Customer/Suppler\n2.Type Amount under Payment " +
                " 3.Click OK\n\nII. How to Edit Settlement?\n1.Select Farmer Name under Customer/Suppler\n2.Type Voucher No [To get Voucher No, See the Ledger of this Supplier\n       from Suppliers->Payment to Suppliers Page] \n3.Click Search  4.Make Changes, then Click Edit\n\nIII. How to Remove Settlement?\n1.Select Farmer Name under Customer/Suppler\n2.Type Voucher No 3.Click Search, then Click Remove\n\nIV. How to Print Duplicate Payment Voucher?\n1.Select Farmer Name under Customer/Suppler\n2.Type Voucher No 3.Click Search, then Click [Print Payment Voucher]\n\n\n[CAUTION: When Voucher No Typed & Searched,Total Payable/Current Balance will not be Displayed]";
            System.Windows.Forms.MessageBox.Show(msg, "[Help?]");
        }
        /// <summary>
        /// Title-cases the typed payee and copies it into the current row's pa0 cell. Lower-casing
        /// first matters because ToTitleCase leaves all-capital words alone, so "PETROL PUMP"
        /// becomes "Petrol Pump". With no current row, the exception is swallowed.
        /// </summary>
        private void txtEntryNo20_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo tInfo = new CultureInfo("en-us", false).TextInfo;
                string lm = tInfo.ToTitleCase(tInfo.ToLower(txtEntryNo20.Text));
                txtEntryNo20.Text = lm;
                g0.CurrentRow.Cells[pa0].Value = lm;
            }
            catch (Exception e1) { }
        }
        private void txtEntryNo20_KeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Enter moves focus to the amount box instead of being typed into the field.
                if (e.KeyChar == (char)Keys.Return)
                {
                    txtAmount0.Focus();
                }
            }
            catch (Exception e1) { }
        }

        /// <summary>
        /// Runs only once formLoaded is set. It refills the work-order combo with the entry numbers
        /// the workOrder_nos_betweenDates procedure returns for the firm, between dtpFromDate0 and
        /// the system date. The progress bar is shown and hidden even when the reload is skipped.
        /// </summary>
        private void dtpFromDate_ValueChanged(object sender, System.EventArgs e)
        {
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            if (formLoaded)
            {
                try
                {
                    cmbWorderNo0.Items.Clear();
                    cmdR.CommandText = "workOrder_nos_betweenDates";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFrom", System.Data.SqlDbType.SmallDateTime).Value = dtpFromDate0.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pTo", System.Data.SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                    cmdR.Parameters.Add("@pFirmId", System.Data.SqlDbType.SmallInt).Value = DbModule.firmId;
                    SqlDataReader dr0 = cmdR.ExecuteReader();
                    this.mainPgbar.Value = 175;
                    while (dr0.Read())
                    {
                        cmbWorderNo0.Items.Add(dr0["entryNo"].ToString());
                    }
                    dr0.Close();
                    // The placeholder is added after the loaded numbers and then selected. The
                    // save code treats that same text in en0 as having no reference.
                    cmbWorderNo0.Items.Add("-Select One-");
                    cmbWorderNo0.Text = "-Select One-";
                }
                catch (Exception e1) { }
            }
            this.mainPgbar.Visible = false;
        }
        private void cmbWorderNo0_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Puts the chosen work order number into the current row's en0 cell. The save then
                // keeps it instead of giving the row a generated "Ref#" reference.
                g0.CurrentRow.Cells[en0].Value = cmbWorderNo0.Text;
            }
            catch (Exception e1) { }
        }
    }
}
