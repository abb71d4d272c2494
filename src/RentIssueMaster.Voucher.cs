/*
 * Event handlers for a rental issue form that keep a set of editor text boxes in step with the
 * current row of the grid g1, filter and format numeric input, and print a payment voucher PDF.
 * The row being edited is tracked in g1R, and fields such as cd0, it0, rt0 and en0 hold the column
 * indexes used to address its cells. The usual data path runs in four steps. g1_CellClick copies a
 * row's cells into the editors. Typing in an editor is mirrored back into the row by
 * txtAcName0_KeyUp. Leaving the code box fills the item fields from a lookup. Enter in the
 * employee-name box moves to the next row and repeats the cycle.
 */
namespace Welsaren
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Management;

    using iTextSharp.text;
    using iTextSharp.text.pdf;

    using System.Data.Sql;
    using System.Data.SqlClient;


    public partial class RentIssueMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared KeyPress filter for several boxes. Quantity boxes accept only digits and
        /// backspace. The decimal boxes also accept a single dot. Enter in a quantity box moves
        /// focus to the matching employee-number box instead of being filtered.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Any other key is marked handled, which drops it from the box. For example,
                // typing "a" into txtQty leaves the text unchanged.
                if (sender == this.txtQty)
                {
                    if (e.KeyChar == '\r')
                    {
                        this.txtEmpNo.Focus();

                    }
                    else if (!char.IsDigit(e.KeyChar) && (e.KeyChar != '\b'))
                        e.Handled = true;
                }
                else
                    if (sender == this.txtQty2)
                    {
                        if (e.KeyChar == '\r')
                        {
                            this.txtEmpNo2.Focus();

                        }
                        else if (!char.IsDigit(e.KeyChar) && (e.KeyChar != '\b'))
                            e.Handled = true;
                    }
                    else if (sender == this.txtAdvance)
                {
                    // A dot is allowed only while the box has none yet. With "12.5" already typed,
                    // a second "." is rejected. Enter is not a digit, so it is also suppressed in
                    // these boxes.
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else
                        if (this.txtAdvance.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                            e.Handled = true;
                }
                else if (sender == this.txtLessRs2)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else
                        if (this.txtLessRs2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                            e.Handled = true;
                }
                else if (sender == this.txtTime)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else
                        if (this.txtTime.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                            e.Handled = true;
                }
                else if (sender == this.txtTime22)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else
                        if (this.txtTime22.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                            e.Handled = true;
                }
                else if (sender == this.txtDur2)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else
                        if (this.txtDur2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                            e.Handled = true;
                }
                else if (sender == this.txtPayment2)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else
                        if (this.txtPayment2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                            e.Handled = true;
                }

            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Normalises a numeric box when focus leaves it, using the format string fmtStr. An empty
        /// box becomes a formatted zero, and other text is parsed as float and reformatted. If the
        /// parse fails, the catch leaves the text as typed.
        /// </summary>
        private void txtAmount_Leave(Object sender, EventArgs e)
        {
            try
            {
                if (sender == this.txtAdvance)
                {
                    if (this.txtAdvance.Text.Equals(""))
                        txtAdvance.Text = string.Format(fmtStr, 0);
                    else
                        txtAdvance.Text = string.Format(fmtStr, float.Parse(this.txtAdvance.Text));
                }

                else if (sender == this.txtDur2)
                {
                    if (this.txtDur2.Text.Equals(""))
                        txtDur2.Text = string.Format(fmtStr, 0);
                    else
                        txtDur2.Text = string.Format(fmtStr, float.Parse(this.txtDur2.Text));
                }
                else if (sender == this.txtLessRs2)
                {
                    if (this.txtLessRs2.Text.Equals(""))
                        txtLessRs2.Text = string.Format(fmtStr, 0);
                    else
                        txtLessRs2.Text = string.Format(fmtStr, float.Parse(this.txtLessRs2.Text));

                    // Totals are recalculated only after the discount box has been rewritten. This
                    // way findTotals2 reads the normalised value.
                    findTotals2();
                }
                else if (sender == this.txtPayment2)
                {
                    if (this.txtPayment2.Text.Equals(""))
                        txtPayment2.Text = string.Format(fmtStr, 0);
                    else
                        txtPayment2.Text = string.Format(fmtStr, float.Parse(this.txtPayment2.Text));
                }
                else if (sender == this.txtTime)
                {
                    // For the time box only the empty case is handled; a typed value is left as
                    // entered.
                    if (this.txtTime.Text.Equals(""))
                        txtTime.Text = string.Format(fmtStr, 0);
                }
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Clears the hint label when the pointer leaves the box.
        /// </summary>
        private void txtReceiptNo_MouseLeave(object sender, EventArgs e)
        {
            this.lblHelp.Text = "";
        }

        /// <summary>
        /// Setting ThrowException to false stops the grid from raising its default error dialog
        /// when a cell value cannot be shown or converted.
        /// </summary>
        private void g1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// The printer settings window opens modelessly with Show, so this form stays usable while
        /// it is open.
        /// </summary>
        private void btnPrinterSettings_Click(object sender, EventArgs e)
        {
            try
            {

                PrinterSetting ps = new PrinterSetting();
                ps.Show();
            }
            catch (Exception ex1)
            {
            }
        }

        /// <summary>
        /// Builds a multi-line help text with newline escapes and shows it in a message box.
        /// </summary>
        private void btnAcHelp_Click(object sender, EventArgs e)
        {
            string msg1 = "Step 1. Click New A/c,  Add Income/Expense A/c [See the Help given in that Page]";
            msg1 += "\n";
            msg1 += "\n\nStep 2. Click A/c Category        Select Account Category [ex., GENERAL],";
            msg1 += "\n       Press Y Against the desired A/c    under Type[Y/N] & Rcpt/Pymnt[Y/N]";
            msg1 += "\n         Then Click OK";
            msg1 += "\n";
            msg1 += "\n[Note:  if Y not given under Rcpt/Pymnt, then A/c will not appear in this Page]";
            msg1 += "\n";
            msg1 += "\n";
            msg1 += "\nStep 3.  Type transactions in this page [See Help? for more details]";
            msg1 += "\n";
            msg1 += "\n";
            msg1 += "\n[Note: Sales/Purchases, Payment from/to Customers/Suppliers does not appear here]";
            msg1 += "To see all transactions for the Day, click [Transaction Summary]";

            MessageBox.Show(msg1, "[Help?]");
        }

        /// <summary>
        /// Wires suggest-and-append completion to in-memory lists. Both employee-number boxes share
        /// the same empNoList, so changes to that list affect both boxes.
        /// </summary>
        private void setAutoComplete()
        {
            this.txtCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtCode.AutoCompleteCustomSource = this.acAcNoList;

            this.txtEmpNo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtEmpNo.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtEmpNo.AutoCompleteCustomSource = this.empNoList;

            this.txtEmpNo2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtEmpNo2.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtEmpNo2.AutoCompleteCustomSource = this.empNoList;
        }

        /// <summary>
        /// Builds a one-page voucher PDF in three steps. It reads the heading texts and content
        /// style from the database, writes a centred heading table and a four-column voucher table
        /// to a file under the printing-media folder, and then opens that file. The progress bar
        /// moves from 25 to 125 out of 200 while this runs and is hidden at the end.
        /// </summary>
        private void btnPrintPymtVoucher_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;


            int i = 0;
            string printingMedia = "";
            string companyName = "";
            string usar = "";
            // Tag must be set on the form before this runs, because ToString on a null Tag throws
            // before the try block.
            bool forCustomer = this.Tag.ToString().Contains("cust");
            CultureInfo culture = new CultureInfo("en-us", false);
            TextInfo textInfo = culture.TextInfo;
            string title1 = "[Payment Voucher]";
            string reportContentBold = "0";
            int reportContentSize = 0;
            string showBorderInLogoPdf = "";
            // A4 page with margins of 50 points on the left, right and top, and 35 points at the
            // bottom.
            Document doc3 = new Document(PageSize.A4, 50, 50, 50, 35);
            iTextSharp.text.Font font8 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font font00 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 0);
            iTextSharp.text.Font font7 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font font1 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font font2 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font font3 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font font4 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font font5 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL);

            iTextSharp.text.pdf.PdfPTable PdfTable4;
            iTextSharp.text.pdf.PdfPCell PdfPCell4;

            string secondLine = "";
            string thirdLine = "";

            string totalTitle = "TOTAL";
            try
            {
                // One query returns name/value pairs from two tables. Only the names tested in the
                // loop below are kept, and other returned rows pass through unmatched.
                string cqry = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                cmdT.CommandText = cqry;
                SqlDataReader dr1 = cmdT.ExecuteReader();
                while (dr1.Read())
                {
                    if (dr1[0].ToString().Equals("companyName"))
                    {
                        companyName = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("secondLine"))
                    {
                        secondLine = dr1[1].ToString();
                    }

                    else if (dr1[0].ToString().Equals("thirdLine"))
                    {
                        thirdLine = dr1[1].ToString();
                    }

                    else if (dr1[0].ToString().Equals("reportContentBold"))
                    {
                        reportContentBold = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("reportContentSize"))
                    {
                        // A non-numeric size value makes Int32.Parse throw, which sends control to
                        // the outer catch before any file is written.
                        reportContentSize = Int32.Parse(dr1[1].ToString());
                    }
                    else if (dr1[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                        showBorderInLogoPdf = dr1[1].ToString();
                    }
                }
                // The reader is closed before the next database call, because getSingleFieldT may
                // need the same connection.
                dr1.Close();
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                usar = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);


                mainPgbar.Value = 125;
                // The content font takes its size and weight from the settings just read. A bold
                // flag of "1" selects bold and anything else selects normal.
                iTextSharp.text.Font font9 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);

                iTextSharp.text.pdf.PdfWriter writer2;
                TwoColumnHeaderFooter getEvent3;
                try
                {
                    // FileMode.Create overwrites any earlier file of the same name. If the file
                    // cannot be opened, the catch below reports it and returns before anything
                    // else is drawn.
                    writer2 = iTextSharp.text.pdf.PdfWriter.GetInstance(doc3, new FileStream(printingMedia + "PersonalLedger.pdf", FileMode.Create));
                    getEvent3 = new TwoColumnHeaderFooter();
                    writer2.PageEvent = getEvent3;
                    doc3.Open();
                }
                catch (Exception exc)
                {
                    string errMsg1 = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // A message that mentions privilege gets a hint to pick another drive.
                    // Otherwise the raw message is shown together with the configured folder path.
                    MessageBox.Show(
                        exc.ToString().Contains("privilege") ? errMsg1 : (exc.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]")
                        , "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Every cell in this heading table spans all 5 columns, so each cell becomes one
                // full-width row.
                iTextSharp.text.pdf.PdfPTable tableB0 = new iTextSharp.text.pdf.PdfPTable(5);
                tableB0.WidthPercentage = 100f;
                iTextSharp.text.pdf.PdfPCell cellB0;
                cellB0 = new iTextSharp.text.pdf.PdfPCell(new Phrase(companyName, font8));
                cellB0.BorderWidth = 0;
                cellB0.Colspan = 5;
                cellB0.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tableB0.AddCell(cellB0);

                cellB0 = new iTextSharp.text.pdf.PdfPCell(new Phrase(secondLine, font2));
                cellB0.BorderWidth = 0;
                cellB0.Colspan = 5;
                cellB0.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tableB0.AddCell(cellB0);



                cellB0 = new iTextSharp.text.pdf.PdfPCell(new Phrase(thirdLine, font8));
                cellB0.BorderWidth = 0;
                cellB0.Colspan = 5;
                cellB0.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tableB0.AddCell(cellB0);

                // Two empty cells, each spanning two rows, give vertical space above and below the
                // title.
                for (i = 0; i < 2; i++)
                {
                    cellB0 = new iTextSharp.text.pdf.PdfPCell(new Phrase("", font2));
                    cellB0.BorderWidth = 0;
                    cellB0.Colspan = 5;
                    cellB0.Rowspan = 2;
                    cellB0.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tableB0.AddCell(cellB0);
                }

                cellB0 = new iTextSharp.text.pdf.PdfPCell(new Phrase(title1, font7));
                cellB0.BorderWidth = 0;
                cellB0.Colspan = 5;
                cellB0.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tableB0.AddCell(cellB0);

                for (i = 0; i < 2; i++)
                {
                    cellB0 = new iTextSharp.text.pdf.PdfPCell(new Phrase("", font2));
                    cellB0.BorderWidth = 0;
                    cellB0.Colspan = 5;
                    cellB0.Rowspan = 2;
                    cellB0.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tableB0.AddCell(cellB0);
                }


                PdfTable4 = new iTextSharp.text.pdf.PdfPTable(4);
                PdfTable4.WidthPercentage = 100f;
                // Relative widths sum to 16.75, so the columns take about 6%, 36%, 18% and 40% of
                // the page width. For example, 1 / 16.75 is about 0.06.
                PdfTable4.SetWidths(new float[] { 1f, 6f, 3f, 6.75f });
                PdfTable4.SpacingBefore = 5f;

                // Column headings; the amount heading carries the currency set in
                // DbModule.gCurrency.
                string[] tblHeader4 = { "S#", "Particulars", "Amount [" + DbModule.gCurrency + "]", "Amount Received:  Name & Signature of the Payee" };
                for (i = 0; i < 4; i++)
                {
                    PdfPCell4 = new iTextSharp.text.pdf.PdfPCell(new Phrase(tblHeader4[i]));
                    PdfPCell4.BackgroundColor = new iTextSharp.text.BaseColor(0xCC, 0xCC, 0xCC);
                    PdfPCell4.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    PdfTable4.AddCell(PdfPCell4);
                }


                // The total label spans the first two columns, so it sits under the serial-number
                // and particulars headings.
                PdfPCell4 = new iTextSharp.text.pdf.PdfPCell(new Phrase(totalTitle, font2));
                PdfPCell4.Colspan = 2;
                PdfPCell4.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                PdfTable4.AddCell(PdfPCell4);


                // Empty cell under the amount column, kept for the total figure.
                PdfPCell4 = new iTextSharp.text.pdf.PdfPCell(new Phrase("", font2));
                PdfPCell4.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                PdfTable4.AddCell(PdfPCell4);


                // Footer line with the user name read earlier, the system date from CModule and
                // the current clock time.
                PdfPCell4 = new iTextSharp.text.pdf.PdfPCell(new Phrase("Taken by:" + usar + ".  " + CModule.systemDate.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString(), font5));
                PdfPCell4.BorderWidth = 0;
                PdfPCell4.Colspan = 4;
                PdfTable4.AddCell(PdfPCell4);


                // Tables are added in order: heading table first, then the voucher table.
                doc3.Add(tableB0);

                doc3.Add(PdfTable4);

                // The document must be closed before the file is opened, so that the PDF is
                // complete on disk.
                doc3.Close();
                Process proc4 = new Process();
                // A path without a program is handed to the shell, which opens the file in the
                // viewer registered for PDF files.
                ProcessStartInfo psi4 = new ProcessStartInfo(printingMedia + "PersonalLedger.pdf");
                proc4.StartInfo = psi4;
                proc4.Start();
            }
            catch (Exception exc)
            {
                // Errors are told apart by searching the exception text for substrings. A file
                // locked by an open viewer gives "used by another process".
                if (exc.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document.."
                        , "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (exc.ToString().Contains("required privilege") || exc.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]"
                        , "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else
                {
                    MessageBox.Show(exc.Message.ToString());
                }
            }
            // Hides the progress bar after success or after an error caught by the outer block.
            this.mainPgbar.Visible = false;
        }

        private void btnPymtApproval_Click(object sender, EventArgs e)
        {
            try
            {
                // Tag is set before ShowDialog so the request form can read "exp" while it loads.
                // The call blocks until that form is closed.
                PaymentRequestMaster prmmm = new PaymentRequestMaster();
                prmmm.Tag = "exp";
                prmmm.ShowDialog();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shows the steps of the payment approval flow as help text.
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            string msg1 = "[Help] .  1.  See Payment Approval ->Payment Request [Expenses] TAB  ";
            msg1 += "\n2. Create Request for Payment against Today's Expenses  ";
            msg1 += "\n3. In the Same Page Get Approval by GM.   ";
            msg1 += "\n4. Only Approved Entries Shown Here..";

            MessageBox.Show(msg1, "[Help]");
        }

        /// <summary>
        /// Looks up item details only when the code has changed since the last time focus left this
        /// box. This avoids overwriting a row the user has already edited.
        /// </summary>
        private void txtAcName0_Leave(object sender, EventArgs e)
        {
            if (!prevCode.Equals(this.txtCode.Text.Trim()))
            {
                try
                {
                    // The lookup returns a semicolon-delimited record. Parts 0 to 5 are read
                    // below, so the record must have at least six parts, although only more than
                    // one is checked.
                    string tmpAns1 = acAcNoList2.getKeyat2(acAcNoList2, txtCode.Text.Trim());
                    string[] tmpSplit1 = tmpAns1.Split(';');
                    if (tmpSplit1.Length > 1)
                    {
                        txtItemName.Text = tmpSplit1[1];
                        txtRate.Text = string.Format(fmtStr, float.Parse(tmpSplit1[3]));
                        txtRentFor.Text = "Hourly";
                        txtStatus.Text = "Ready for Issue";
                        // Part 4 selects the rent period. "D", "W" and "M" give Daily, Weekly and
                        // Monthly, and any other value keeps Hourly. For example,
                        // "a;Drill;x;25;W;k" gives the name Drill, the rate 25 formatted by
                        // fmtStr, and Weekly.
                        if (tmpSplit1[4].Equals("D"))
                        {
                            txtRentFor.Text = "Daily";
                        }
                        else if (tmpSplit1[4].Equals("W"))
                        {
                            txtRentFor.Text = "Weekly";
                        }
                        else if (tmpSplit1[4].Equals("M"))
                        {
                            txtRentFor.Text = "Monthly";
                        }
                        // Copies the looked-up values into the current grid row. The status cell
                        // joins part 5 with the status text, for example "k Ready for Issue".
                        this.g1.CurrentRow.Cells[skh0].Value = tmpSplit1[0];
                        this.g1.CurrentRow.Cells[csh0].Value = tmpSplit1[5];
                        this.g1.CurrentRow.Cells[cd0].Value = txtCode.Text.Trim();
                        this.g1.CurrentRow.Cells[it0].Value = txtItemName.Text.Trim();
                        this.g1.CurrentRow.Cells[st0].Value = tmpSplit1[5]+" "+txtStatus.Text.Trim();
                        this.g1.CurrentRow.Cells[rt0].Value = txtRate.Text.Trim();
                        this.g1.CurrentRow.Cells[rf0].Value = txtRentFor.Text.Trim();
                        // Focus moves to quantity, so the Enter navigation continues from the
                        // quantity box.
                        this.txtQty.Focus();
                    }
                }
                catch (Exception exc)
                {
                }
            }

            // prevCode is updated even when the lookup fails. As a result, leaving the box again
            // with the same code does not retry the lookup.
            this.prevCode = this.txtCode.Text;
        }

        /// <summary>
        /// Enter moves focus along a fixed path. Code goes to rate, item name to status, status to
        /// rate, quantity to employee number, and employee number to employee name.
        /// </summary>
        private void txtAcName0_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (sender == this.txtCode)
                    {
                        this.txtRate.Focus();
                    }
                    else if (sender == this.txtItemName)
                    {

                        this.txtStatus.Focus();
                    }
                    else if (sender == this.txtStatus)
                    {

                        this.txtRate.Focus();
                    }
                    else if (sender == this.txtQty)
                    {
                        this.txtEmpNo.Focus();
                    }


                    else if (sender == this.txtEmpNo)
                    {
                        this.txtEmpName.Focus();
                    }
                }


            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// When the current row's rate cell holds an empty string, the row is treated as fresh and
        /// seeded. It gets the serial number g1R + 1, blank status and period, a zero rate, and
        /// whatever the quantity and employee boxes currently hold. A null cell value makes
        /// ToString throw, and the catch skips the seeding.
        /// </summary>
        private void txtAcName0_Enter(object sender, EventArgs e)
        {
            try
            {
                if (this.g1.CurrentRow.Cells[rt0].Value.ToString().Equals(""))
                {
                    this.g1.CurrentRow.Cells[sl0].Value = (this.g1R + 1).ToString();
                    this.txtStatus.Text = "";
                    this.txtRentFor.Text = "";
                    this.txtRate.Text = string.Format(fmtStr, 0);
                    this.g1.CurrentRow.Cells[st0].Value = this.txtStatus.Text;
                    this.g1.CurrentRow.Cells[rf0].Value = this.txtRentFor.Text;
                    this.g1.CurrentRow.Cells[rt0].Value = this.txtRate.Text;
                    this.g1.CurrentRow.Cells[qy0].Value = this.txtQty.Text;
                    this.g1.CurrentRow.Cells[en0].Value = this.txtEmpNo.Text;
                    this.g1.CurrentRow.Cells[ee0].Value = this.txtEmpName.Text;
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Ignored until formLoaded is set, so grid events raised while the form is being built do
        /// not touch the editors.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.formLoaded == false)
                return;
            // Editors are cleared first, so a click on a row outside the range below leaves them
            // empty.
            this.txtSL.Text = "";
            this.txtCode.Text = "";
            this.txtItemName.Text = "";
            this.txtStatus.Text = "";
            this.txtRentFor.Text = "";
            this.txtRate.Text = "0.00";
            this.txtQty.Text = "";
            this.txtEmpNo.Text = ""; this.txtEmpName.Text = "";
            try
            {
                // Row indexes from 0 to RowCount minus 2 are loaded, so the final grid row is
                // excluded. The clicked index is remembered in g1R for the other handlers.
                if (e.RowIndex >= 0 && e.RowIndex < this.g1.RowCount - 1)
                {
                    this.g1R = e.RowIndex;
                    // The serial cell is rewritten from the position on every click. For example,
                    // a click on row index 2 stores "3".
                    this.g1.CurrentRow.Cells[sl0].Value = (e.RowIndex + 1).ToString();
                    if (this.g1.CurrentRow.Cells[sl0].Value.ToString() != "")
                        this.txtSL.Text = g1.CurrentRow.Cells[sl0].Value.ToString();
                    if (this.g1.CurrentRow.Cells[cd0].Value.ToString() != "")
                        this.txtCode.Text = g1.CurrentRow.Cells[cd0].Value.ToString();
                    if (this.g1.CurrentRow.Cells[it0].Value.ToString() != "")
                        this.txtItemName.Text = g1.CurrentRow.Cells[it0].Value.ToString();
                    if (this.g1.CurrentRow.Cells[st0].Value.ToString() != "")
                        this.txtStatus.Text = g1.CurrentRow.Cells[st0].Value.ToString();
                    if (this.g1.CurrentRow.Cells[rf0].Value.ToString() != "")
                        this.txtRentFor.Text = g1.CurrentRow.Cells[rf0].Value.ToString();
                    if (this.g1.CurrentRow.Cells[rt0].Value.ToString() != "")
                        this.txtRate.Text = g1.CurrentRow.Cells[rt0].Value.ToString();
                    if (this.g1.CurrentRow.Cells[en0].Value.ToString() != "")
                        this.txtEmpNo.Text = g1.CurrentRow.Cells[en0].Value.ToString();
                    if (this.g1.CurrentRow.Cells[ee0].Value.ToString() != "")
                        this.txtEmpName.Text = g1.CurrentRow.Cells[ee0].Value.ToString();
                }
            }
            catch (Exception ex)
            {
            }
            // Runs even when the row was not loaded. It moves focus to the editor that matches the
            // clicked column, so a click on a cell starts editing in its text box.
            try
            {
                if (e.ColumnIndex == st0)
                {
                    this.txtStatus.Focus();
                }
                else if (e.ColumnIndex == rf0)
                {
                    this.txtRentFor.Focus();
                }
                else if (e.ColumnIndex == rt0)
                {
                    this.txtRate.Focus();
                }
                else if (e.ColumnIndex == cd0)
                {
                    this.txtCode.Focus();
                }
                else if (e.ColumnIndex == it0)
                {
                    this.txtItemName.Focus();
                }
                else if (e.ColumnIndex == qy0)
                {
                    this.txtQty.Focus();
                }
                else if (e.ColumnIndex == en0)
                {
                    this.txtEmpNo.Focus();
                }
                else if (e.ColumnIndex == ee0)
                {
                    this.txtEmpName.Focus();
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Clears a zero value when the box gets focus, so typing starts from an empty box. For
        /// example, "0.00" parses to 0 and is cleared. Text that does not parse as a number throws,
        /// and it is kept.
        /// </summary>
        private void txtReceipt0_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == this.txtRentFor)
                {
                    if (Single.Parse(this.txtRentFor.Text) == 0)
                        this.txtRentFor.Text = "";
                }
                if (sender == this.txtRate)
                {
                    if (Single.Parse(this.txtRate.Text) == 0)
                        this.txtRate.Text = "";
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Enter in the employee-name box ends the current row. It advances g1R and runs
        /// g1_CellClick on the next row's code column to load that row into the editors. On the
        /// last row, Rows[g1R] is out of range, so the catch exits before any of this happens.
        /// </summary>
        private void txtEmpNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (sender == this.txtEmpName)
                    {

                        g1R++;
                        this.g1.CurrentCell = this.g1.Rows[g1R].Cells[cd0];
                        g1_CellClick(sender, new DataGridViewCellEventArgs(cd0, g1R));
                        this.txtCode.Focus();
                        // A new row with no employee number inherits the employee from the row
                        // above: the number, the name and the eih0 cell. For example, if row 0 has
                        // employee E1 and row 1 is blank, row 1 gets E1. The same number is kept
                        // in txtEmpNo.Tag.
                        if (g1R > 0 && this.g1.CurrentRow.Cells[en0].Value.ToString().Equals(""))
                        {
                            DataGridViewRow prevRow = this.g1.Rows[g1R - 1];
                            this.txtEmpNo.Tag = prevRow.Cells[en0].Value.ToString();
                            this.g1.CurrentRow.Cells[en0].Value = prevRow.Cells[en0].Value.ToString();
                            this.g1.CurrentRow.Cells[ee0].Value = prevRow.Cells[ee0].Value.ToString();
                            this.g1.CurrentRow.Cells[eih0].Value = prevRow.Cells[eih0].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Copies the editor text into the matching cell of the current row after every key
        /// release, so the grid always shows what is typed. The code and employee-name boxes are
        /// not handled here.
        /// </summary>
        private void txtAcName0_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == this.txtItemName)
                    this.g1.CurrentRow.Cells[it0].Value = this.txtItemName.Text;
                else if (sender == this.txtStatus)
                    this.g1.CurrentRow.Cells[st0].Value = this.txtStatus.Text;
                else if (sender == this.txtRentFor)
                    this.g1.CurrentRow.Cells[rf0].Value = this.txtRentFor.Text;
                else if (sender == this.txtRate)
                    this.g1.CurrentRow.Cells[rt0].Value = this.txtRate.Text;
                else if (sender == this.txtQty)
                    this.g1.CurrentRow.Cells[qy0].Value = this.txtQty.Text;
                else if (sender == this.txtEmpNo)
                    this.g1.CurrentRow.Cells[en0].Value = this.txtEmpNo.Text;
            }
            catch (Exception exc)
            {
                return;
            }
        }

        /// <summary>
        /// Form-level shortcuts: F1 runs the add handler with btnAdd as sender, and F11 shows the
        /// issue help.
        /// </summary>
        private void ReceiptsPayments_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F1)
                {
                    this.btnAdd_Click(this.btnAdd, e);
                }
                else if (e.KeyCode == Keys.F11)
                {
                    this.btnHelp0_Click(sender, e);
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Help text covering three tasks: issuing, editing and removing issued items.
        /// </summary>
        private void btnHelp0_Click(object sender, EventArgs e)
        {
            string txt = "I HOW TO ISSUE ITEMS";
            txt += "\n" + "1. Type/Select Customer [for Selecting Register as Customer in Customers->New Customer Page]";
            txt += "\n" + "2. Type First Letter of Item Code under [Code/No] Box, then Select Item using Mouse. Press ENTER KEY to Move Down";
            txt += "\n" + "[CAUTION: Typing Full Code may not Work Properly]";
            txt += "\n" + "3. Repeat the [Step 2] for Items more than One.";
            txt += "\n" + "4. Finally Click OK";

            txt += "\n" + "\n" + "II HOW TO EDIT ISSUED ITEMS";
            txt += "\n" + "1. Type Issue No under [Issue No] Box, and Click Search";
            txt += "\n" + "2. Make Changes as Mentioned above";
            txt += "\n" + "3.Finally Click EDIT";

            txt += "\n" + "\n" + "III HOW TO REMOVE ISSUED ITEMS";
            txt += "\n" + "1. Type Issue No under [Issue No] Box, and Click Search";
            txt += "\n" + "2. Finally Click REMOVE";


            txt += "\n" + "\n" + "[Note: If Single Item Returned, Edit/Removal not Possible. Edit, such Returns 1st]";
            MessageBox.Show(txt, "[Help]");
        }
    }
}
