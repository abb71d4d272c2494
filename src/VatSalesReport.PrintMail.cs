/*
 * Builds the sales or purchases tax report as a PDF and emails it, as part of the VatSalesReport
 * form. btnPrint_Click reads font settings from registryTable and lays out an A3 page from the
 * grid g1. It writes the page into the folder named by the printingMedia app setting, opens the
 * file, and stores the file name in btnSendMail.Tag. btnSendMail_Click passes that Tag, and the
 * address and caption text boxes, to DbModule.sendMail2, so a report must be printed before it can
 * be mailed. sendMail and sendMail2 both save the recipient, read sender settings through the
 * shared cmdT command and attach the same printingMedia file. sendMail sends through
 * System.Net.Mail and sendMail2 through CDO, and both show progress on mainPgbar.
 */
using ADODB;
using CDO;
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ExcelLibrary.CompoundDocumentFormat;
using ExcelLibrary.SpreadSheet;

namespace Welsaren
{
    public partial class VatSalesReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the report PDF: header lines, one heading row, one row per numbered grid row,
        /// then a totals row taken from the grid row after the last numbered one. Data cells use
        /// the configured content font (fnt5), and the heading and totals use the bold 10 pt font
        /// (fnt2). On success the file is opened with its associated program, and the mail button
        /// is armed with the file name.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            DataGridViewRow row;
            String str = "";
            String sqlstr = "";

            TextInfo ti = new CultureInfo("en-us", false).TextInfo;

            int n = 0;

            int tn = 0;
            // Defaults used when registryTable has no matching entry: normal weight and size 0.
            string boldstr = "0";
            int reportContentSize = 0;

            // The form's Tag chooses the file name: any Tag containing "sale" gives "Sales Tax
            // Report.pdf", anything else gives "Purchases Tax Report.pdf". The same name is
            // overwritten each time.
            string fname = ((this.Tag.ToString().Contains("sale") ? "Sales" : "Purchases") + " Tax Report.pdf");

            string caption = txtCaption.Text;

            FileStream fs = null;

            // A3 page; margins are given in points as left, right, top, bottom.
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A3, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font fnt4 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fnt3 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fnt2 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);

            try
            {
                // Each returned row is read as name in column 0 and value in column 1, and rows
                // with other names are ignored.
                sqlstr = "select * from registryTable where fentry in('reportContentBold','reportContentSize')";
                cmdT.CommandText = sqlstr;
                SqlDataReader drT = cmdT.ExecuteReader();
                while (drT.Read())
                {
                    if (drT[0].ToString().Equals("reportContentBold"))
                    {
                        boldstr = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("reportContentSize"))
                    {
                        // A non-numeric size throws here and is reported by the outer catch before
                        // any file is created.
                        reportContentSize = int.Parse(drT[1].ToString());
                    }
                }
                drT.Close();

                // The folder is joined to the file name with plain string concatenation, so this
                // setting must end with a path separator.
                str = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];

                // Only the exact value "1" makes the data cells bold.
                iTextSharp.text.Font fnt5 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, (boldstr.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL));

                PdfWriter writer;

                TwoColumnHeaderFooter TwoColumnHF;

                try
                {
                    // FileMode.Create overwrites an existing report. If that file is still open in
                    // a viewer, the error is caught here and not by the outer "used by another
                    // process" branch.
                    writer = PdfWriter.GetInstance(doc, fs = new FileStream(str + fname, FileMode.Create));
                    TwoColumnHF = new TwoColumnHeaderFooter();
                    writer.PageEvent = TwoColumnHF;

                    doc.Open();

                    // The Tag is set once the file is successfully created, and btnSendMail_Click
                    // later sends this name. An earlier file with the same name can be mailed even
                    // if the rest of this build fails.
                    btnSendMail.Tag = fname;
                    btnSendMail.Enabled = true;
                }
                catch (System.Exception e1)
                {
                    // Exceptions whose text mentions "privilege" get the fixed drive hint. Any
                    // other failure shows the exception message and the configured folder. In both
                    // cases the method returns without writing a PDF.
                    sqlstr = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(e1.ToString().Contains("privilege") ? sqlstr : (e1.Message.ToString() + " " + str + " [To Change this, See Printer Settings->Printing Media]"),
                                "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }

                // The header is a borderless five-column table whose cells each span all five
                // columns, so it acts as centred stacked lines. HorizontalAlignment 1 is centre.
                PdfPTable header = new PdfPTable(5);
                header.WidthPercentage = 100;

                PdfPCell hc = new PdfPCell();
                hc = new PdfPCell(new Phrase(DbModule.companyName, fnt4));
                hc.BorderWidth = 0;
                hc.Colspan = 5;
                hc.HorizontalAlignment = 1;
                header.AddCell(hc);

                hc = new PdfPCell(new Phrase(DbModule.secondLine, fnt2));
                hc.BorderWidth = 0;
                hc.Colspan = 5;
                hc.HorizontalAlignment = 1;
                header.AddCell(hc);

                // A cell holding only a newline adds a blank line of spacing under the second line
                // and again under the caption.
                hc = new PdfPCell(new Phrase("\n", fnt2));
                hc.BorderWidth = 0;
                hc.Colspan = 5;
                header.AddCell(hc);

                hc = new PdfPCell(new Phrase(caption, fnt3));
                hc.BorderWidth = 0;
                hc.Colspan = 5;
                hc.HorizontalAlignment = 1;
                header.AddCell(hc);

                hc = new PdfPCell(new Phrase("\n", fnt2));
                hc.BorderWidth = 0;
                hc.Colspan = 5;
                header.AddCell(hc);

                //BODY

                for (i = 6; i <= ta; i += 2)
                {
                    // Counts the visible cells among the even-numbered columns 6, 8, 10 … up to ta
                    // in the first grid row. Each counted column starts a pair of report columns.
                    if (g1.Rows[0].Cells[i].Visible) { n += 1; }
                }

                // n becomes one less than that count and is the number of column pairs printed.
                // For example, 4 visible cells give n = 3 and tn = 3 + 6 + 1 = 10: S#, invoice,
                // party, three pairs and Grand Total.
                n -= 1;

                tn = 3 + (n * 2) + 1;

                i = 0;


                // stra holds the heading texts and wa the relative column widths. Both are sized
                // tn, and the loops below fill exactly tn entries for n from 0 to 6.
                string[] stra = new string[tn];
                float[] wa = new float[tn];

                stra[i] = "S#";
                wa[0] = 0.4f;
                i++;
                stra[i] = "Inv# & Date";
                wa[i] = 1.2f;
                i++;
                stra[i] = g1.Columns[3].HeaderText;
                wa[i] = 2f;
                i++;

                // Pair j maps to fixed grid columns: 1 → 6/7, 2 → 8/9, 3 → c31/c32, 4 → c41/c42, 5
                // → c51/c52, and 6 → the fixed labels for ta/tx. The data loops below must keep
                // this same order, or values land under the wrong headings.
                for (j = 1; j <= n; j++)
                {
                    if (j == 1)
                    {
                        stra[i] = g1.Columns[6].HeaderText;
                        wa[i] = 0.75f;
                        i++;
                        stra[i] = g1.Columns[7].HeaderText;
                        wa[i] = 0.75f;
                        i++;
                    }
                    else if (j == 2)
                    {
                        stra[i] = g1.Columns[8].HeaderText;
                        wa[i] = 0.75f;
                        i++;
                        stra[i] = g1.Columns[9].HeaderText;
                        wa[i] = 0.75f;
                        i++;
                    }
                    else if (j == 3)
                    {
                        stra[i] = g1.Columns[c31].HeaderText;
                        wa[i] = 0.75f;
                        i++;
                        stra[i] = g1.Columns[c32].HeaderText;
                        wa[i] = 0.75f;
                        i++;
                    }
                    else if (j == 4)
                    {
                        stra[i] = g1.Columns[c41].HeaderText;
                        wa[i] = 0.75f;
                        i++;
                        stra[i] = g1.Columns[c42].HeaderText;
                        wa[i] = 0.75f;
                        i++;
                    }
                    else if (j == 5)
                    {
                        stra[i] = g1.Columns[c51].HeaderText;
                        wa[i] = 0.75f;
                        i++;
                        stra[i] = g1.Columns[c52].HeaderText;
                        wa[i] = 0.75f;
                        i++;
                    }
                    else if (j == 6)
                    {
                        // The sixth pair is labelled with fixed text instead of grid headers. Its
                        // data comes from columns ta and tx.
                        stra[i] = "Total";
                        wa[i] = 0.75f;
                        i++;
                        stra[i] = "Taxes";
                        wa[i] = 0.75f;
                        i++;
                    }


                }
               
                // The last column's heading is fixed. Its values come from column k, chosen in the
                // row loop.
                stra[i] = "Grand Total";
                wa[i] = 0.75f;

                PdfPTable table = new PdfPTable(tn);
                table.WidthPercentage = 100;
                table.SpacingBefore = 4;
                // Widths are relative: the party column (2) is 2.5 times a numeric column (0.75)
                // and five times the S# column (0.4).
                table.SetWidths(wa);

                //column headings - gridview columns

                for (j = 0; j < tn; j++)
                {
                    hc = new PdfPCell(new Phrase(stra[j]));
                    // Headings are centred on a light grey background in the default font, not the
                    // configured report font.
                    hc.BackgroundColor = new BaseColor(0xCC, 0xCC, 0xCC);
                    hc.HorizontalAlignment = 1;
                    table.AddCell(hc);
                }

                // Marks the first row as a header so iTextSharp repeats it at the top of every
                // page the table flows onto.
                table.HeaderRows = 1;

                int lastRow = 0;

                // Stops one row before RowCount, so the grid's final row is never printed as data.
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    row = g1.Rows[i];

                    // Only rows with a non-empty first cell are printed. lastRow ends as the index
                    // of the last such row, and the totals are read from the row just after it.
                    if (row.Cells[0].Value != null && !row.Cells[0].Value.ToString().Equals(""))
                    {
                        lastRow = i;

                        //sno,inv# and date, customer name
                        hc = new PdfPCell(new Phrase(row.Cells[0].Value.ToString(), fnt5));
                        hc.HorizontalAlignment = 1;
                        table.AddCell(hc);

                        // Invoice number and date are joined into one cell, for example "1024,
                        // 05-04" from columns 1 and 2.
                        hc = new PdfPCell(new Phrase(row.Cells[1].Value.ToString() + ", " + row.Cells[2].Value.ToString(), fnt5));
                        hc.HorizontalAlignment = 1;
                        table.AddCell(hc);

                        // The party column shows name, then customerTINcaption and the value from
                        // column 4 in brackets. Column 5 is not printed.
                        sqlstr = customerTINcaption + " " + row.Cells[4].Value.ToString();

                        hc = new PdfPCell(new Phrase(row.Cells[3].Value.ToString() + " [" + sqlstr + "]", fnt5));
                        table.AddCell(hc);

                        // j runs 1, 3, 5 … up to 2n-1, so its branches match pairs 1 to n of the
                        // heading loop. HorizontalAlignment 2 right-aligns the numbers.
                        for (j = 1; j <= n * 2; j += 2)
                        {
                            if (j == 1)
                            {
                                hc = new PdfPCell(new Phrase(row.Cells[6].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                hc = new PdfPCell(new Phrase(row.Cells[7].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                // After each pair, k is set to the column that would start the
                                // next pair, or to ia after the sixth pair. The last printed pair
                                // therefore decides which column fills Grand Total. For example,
                                // with n = 2, k ends as c31.
                                k = 8;

                            }
                            else if (j == 3)
                            {
                                hc = new PdfPCell(new Phrase(row.Cells[8].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                hc = new PdfPCell(new Phrase(row.Cells[9].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                k = c31;

                            }
                            else if (j == 5)
                            {
                                hc = new PdfPCell(new Phrase(row.Cells[c31].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                hc = new PdfPCell(new Phrase(row.Cells[c32].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                k = c41;

                            }
                            else if (j == 7)
                            {
                                hc = new PdfPCell(new Phrase(row.Cells[c41].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                hc = new PdfPCell(new Phrase(row.Cells[c42].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                k = c51;

                            }
                            else if (j == 9)
                            {
                                hc = new PdfPCell(new Phrase(row.Cells[c51].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                hc = new PdfPCell(new Phrase(row.Cells[c52].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                k = ta;

                            }
                            else if (j == 11)
                            {
                                hc = new PdfPCell(new Phrase(row.Cells[ta].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                hc = new PdfPCell(new Phrase(row.Cells[tx].Value.ToString(), fnt5));
                                hc.HorizontalAlignment = 2;
                                table.AddCell(hc);

                                k = ia;

                            }

                        }
                       

                        // Uses k as left by the pair loop. k is not reset per row, so with n = 0
                        // it keeps its starting value of 0 and repeats the S# column.
                        hc = new PdfPCell(new Phrase(row.Cells[k].Value.ToString(), fnt5));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);


                    }
                }


                // Final Grand Total

                hc = new PdfPCell(new Phrase("GRAND TOTAL", fnt5));
                // The label spans the S#, invoice and party columns, so the total cells that
                // follow line up under the pair columns.
                hc.Colspan = 3;
                hc.HorizontalAlignment = 1;
                table.AddCell(hc);

                // Assumes the grid row just after the last numbered row holds the totals. If no
                // row was printed, lastRow stays 0 and row 1 is used.
                row = g1.Rows[lastRow + 1];
              
                // Uses the same pair mapping as the data rows, but in the bold fnt2 font.
                for (j = 1; j <= (n * 2); j += 2)
                {
                    if (j == 1)
                    {
                        hc = new PdfPCell(new Phrase(row.Cells[6].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);

                        hc = new PdfPCell(new Phrase(row.Cells[7].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);
                    }
                    else if (j == 3)
                    {
                        hc = new PdfPCell(new Phrase(row.Cells[8].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);

                        hc = new PdfPCell(new Phrase(row.Cells[9].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);
                    }
                    else if (j == 5)
                    {
                        hc = new PdfPCell(new Phrase(row.Cells[c31].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);

                        hc = new PdfPCell(new Phrase(row.Cells[c32].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);
                    }
                    else if (j == 7)
                    {
                        hc = new PdfPCell(new Phrase(row.Cells[c41].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);

                        hc = new PdfPCell(new Phrase(row.Cells[c42].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);
                    }
                    else if (j == 9)
                    {
                        hc = new PdfPCell(new Phrase(row.Cells[c51].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);

                        hc = new PdfPCell(new Phrase(row.Cells[c52].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);
                    }
                    else if (j == 11)
                    {
                        hc = new PdfPCell(new Phrase(row.Cells[ta].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);

                        hc = new PdfPCell(new Phrase(row.Cells[tx].Value.ToString(), fnt2));
                        hc.HorizontalAlignment = 2;
                        table.AddCell(hc);
                    }

                }

                // Reuses k from the last printed data row, so the grand total comes from the same
                // column as the Grand Total values above it.
                hc = new PdfPCell(new Phrase(row.Cells[k].Value.ToString(), fnt2));
                hc.HorizontalAlignment = 2;
                table.AddCell(hc);

                // The header table is added before the body table, so it appears only once, at the
                // top of the first page.
                doc.Add(header);

                doc.Add(table);

                // Closing the document writes the PDF out. It must happen before the file is
                // opened below.
                doc.Close();

                Process p = new Process();

                lblFile.Text = str + fname;

                ProcessStartInfo psi = new ProcessStartInfo(str + fname);

                p.StartInfo = psi;

                // Starting a process with the file path as the file name opens the PDF in the
                // system's default program for that file type.
                p.Start();

            }
            catch (Exception e2)
            {

                // Errors are sorted by searching the exception text. A locked file gives the
                // close-document hint, and access errors give the drive hint.
                if (e2.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
                else if (e2.ToString().Contains("required privilege") || e2.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(e2.Message.ToString());
                }

            }
            finally
            {
                try
                {
                    // In this finally block, the document is closed only if an error left it open.
                    // Errors raised while closing are ignored so the stream below is still
                    // disposed.
                    if (doc.IsOpen()) doc.Close();
                }
                catch (Exception) { }
                if (fs != null) fs.Dispose();
            }

        }

        /// <summary>
        /// Shared handler for six send buttons. The sender picks which address box, caption box and
        /// button Tag are used. Each call hands DbModule.sendMail2 the registry key name under
        /// which the recipient is stored.
        /// </summary>
        private void btnSendMail_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender == btnSendMail)
                {
                    // Tag holds the file name set by btnPrint_Click. If no report was printed,
                    // Tag.ToString() throws and the catch shows the message.
                    DbModule.sendMail2(txtEmail.Text.Trim(), txtCaption.Text, btnSendMail.Tag.ToString(),"dfVatReportMailId");
                }
                else if (sender == btnSendMail2)
                {
                    DbModule.sendMail2(txtEmail2.Text.Trim(), txtCaption2.Text, btnSendMail2.Tag.ToString(), "dfVatReportMailId");
                }
                else if (sender == btnSendMail3)
                {
                    DbModule.sendMail2(txtEmail3.Text.Trim(), txtCaption3.Text, btnSendMail3.Tag.ToString(), "dfVatReportMailId");
                }
                else if (sender == btnSendMail4)
                {
                    DbModule.sendMail2(txtEmail4.Text.Trim(), txtCaption4.Text, btnSendMail4.Tag.ToString(), "dfVatReportMailId");
                }
                else if (sender == btnSendMail5)
                {
                    DbModule.sendMail2(txtEmail5.Text.Trim(), txtCaption5.Text, btnSendMail5.Tag.ToString(), "dfVatReportMailId");
                }
                else if (sender == btnSendMail6)
                {
                    DbModule.sendMail2(txtEmail6.Text.Trim(), txtCaption6.Text, btnSendMail6.Tag.ToString(), "dfVatReportMailId");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message.ToString());
            }
        }

        // Using mail
        private void sendMail(String toMail, String caption, String filename)
        {
            // The progress bar runs from 0 to 200 and is moved to 25, 100, 150 and 199 as the
            // steps finish. It is hidden only after a successful send.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            String host = "", user = "", pwd = "", mailserver = "";
            String sqlstr = "";
            String portno = "0";
            SqlDataReader drT = null;

            String savepath = "";

            String mailUser = "";

            System.Globalization.TextInfo ti = null;
            ti = new CultureInfo("en-us", false).TextInfo;



            try
            {
                savepath = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];

                // One batch: the UPDATE saves the recipient under dfVatReportMailId, and the
                // SELECT returns the sender settings. The UPDATE returns no rows, so the reader's
                // first result set is the SELECT.
                sqlstr = "update registrytable set entryvalue=@mailId where fentry='dfVatReportMailId';select fentry,entryValue from companyTableSms where fentry in('emailSenderId','emailSenderPwd','emailServer','emailPort')";

                cmdT.CommandText = sqlstr;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@mailId", toMail.Trim());

                drT = cmdT.ExecuteReader();
                // Clearing right after execution means the shared cmdT carries no leftover @mailId
                // into later commands.
                cmdT.Parameters.Clear();

                mainPgbar.Value = 100;

                while (drT.Read())
                {
                    if (drT[0].ToString().Equals("emailSenderId"))
                    {
                        host = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("emailSenderPwd"))
                    {
                        pwd = drT[1].ToString();
                        // The stored password is decrypted with DbModule.key. The plain result is
                        // kept in user, which is passed as the password to NetworkCredential.
                        user = DbModule.Decryption(pwd, DbModule.key);
                    }
                    else if (drT[0].ToString().Equals("emailServer"))
                    {
                        mailserver = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("emailPort"))
                    {
                        portno = drT[1].ToString();
                    }
                }

                drT.Close();

                String[] ha = host.Split('@');
                mailUser = (mailserver.Contains("rensalin")) ? host : ha[0];
            }
            catch (Exception e1)
            {
                // After a settings failure the message is shown, but execution still continues
                // into sending with whatever values were read. An empty sender address then fails
                // in the next block.
                if (drT != null && !drT.IsClosed) drT.Close();
                MessageBox.Show(e1.Message.ToString());
            }

            MailMessage mail1 = null;
            System.Net.Mail.SmtpClient client = null;
            try
            {
                mail1 = new MailMessage();

                bool blnOk = false;

                if (toMail.Length > 9 && toMail.Contains("@") && toMail.Contains("."))
                {
                    mail1.To.Add(new MailAddress(toMail, "Contact")); blnOk = true;
                }

                if (!blnOk)
                {
                    MessageBox.Show("Type Valid Email Address against To Box\n[see Company Details->Email TAB for Sender/From Address Details].."
                            , "[Invalid Email Address]", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }

                // Lowercasing first is needed because ToTitleCase leaves all-capital words
                // unchanged. "VAT SALES REPORT" becomes "Vat Sales Report".
                caption = ti.ToTitleCase(ti.ToLower(caption));

                // The sender's display name and the subject are the same: title-cased company
                // name, two spaces, then the caption.
                mail1.From = new MailAddress(host, ti.ToTitleCase(ti.ToLower(DbModule.companyName)) + "  " + caption);

                mail1.Subject = ti.ToTitleCase(ti.ToLower(DbModule.companyName)) + "  " + caption;

                mail1.Body = "Kindly see the attached file\n" +
                                "Feel free to Contact us for any further Technical Assistance\n\n\n" +
                                "for Rensalin Softwares, Sample Town, Sample State, India\n" +
                                "Mob: +91 9000 000000 Whatsapp:+91 9000 000000\n" +
                                "visit: http://www.rensalin.example\n\n" +
                                "Developers and Distributors of\n" +
                                "1. Billing Software for all Business\n" +
                                "2. Hospital Software with EMR\n" +
                                "3. School Management Software\n" +
                                "4. Finance, Nidhi, Chits Management Software\n" +
                                "5. Incomes & Expenses Software Temple, Mazjid, Church and Organizations Etc";


                // The attachment path is the printingMedia folder joined directly to the file
                // name, the same path btnPrint_Click wrote.
                String att = savepath + filename;

                Attachment data = new Attachment(att);

                mail1.Attachments.Add(data);

                mainPgbar.Value = 150;

                // A non-numeric port, or "0" left over from a failed lookup, fails here or at Send
                // and goes to the catch below.
                client = new System.Net.Mail.SmtpClient(mailserver, int.Parse(portno));

                // This is a process-wide ServicePointManager setting, so it stays changed for the
                // rest of the application.
                System.Net.ServicePointManager.Expect100Continue = false;

                client.UseDefaultCredentials = false;

                client.EnableSsl = true;

                // Explicit credentials are used, with UseDefaultCredentials off and SSL always on
                // in this variant.
                client.Credentials = (new System.Net.NetworkCredential(mailUser, user));

                client.Send(mail1);

                mainPgbar.Value = 199;

                MessageBox.Show("OK, Mail Sent Successfully to " + toMail + "", "[Mail Sending]",MessageBoxButtons.OK,MessageBoxIcon.Information);

                mainPgbar.Visible = false;

            }
            catch (Exception e1)
            {
                if (e1.ToString().Contains("because it is being used"))
                {
                    // Only the first 120 characters of the exception text are shown. The "being
                    // used" case points to a locked attachment file.
                    MessageBox.Show(e1.ToString().Substring(0, 120) + "\n[Close the Excel File]", "[Mail Sending Failed!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(e1.ToString().Substring(0, 120) + "\nCheck your Net Connection\nRead Help given in Company Details->Email TAB..",
                                  "[Mail Sending Failed!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Disposing the message also releases the attachment's file handle, so the report
                // can be overwritten afterwards.
                if (client != null) client.Dispose();
                if (mail1 != null) mail1.Dispose();
            }
        }

        /* Start Of Mail Message= By using CDO.Message */
        private void sendMail2(String toMail, String caption, String filename)
        {
            // Reads the settings and validates the address in the same way as sendMail, but sends
            // through CDO.Message. MailMessage and SmtpClient are only used to check the recipient
            // and decide on SSL.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            String host = "", pwd = "", user = "", mailserver = "";
            String sqlstr = "";
            String portno = "0";
            SqlDataReader drT = null;
            String mailUser = "";

            String savepath = "";
            System.Globalization.TextInfo ti = null;
            ti = new CultureInfo("en-us", false).TextInfo;


            try
            {
                savepath = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];

                // Same batch as in sendMail: the recipient is saved first, and then the sender
                // settings are read.
                sqlstr = "update registrytable set entryvalue=@mailId where fentry='dfVatReportMailId';select fentry,entryValue from companyTableSms where fentry in('emailSenderId','emailSenderPwd','emailServer','emailPort')";

                cmdT.CommandText = sqlstr;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@mailId", toMail.Trim());

                drT = cmdT.ExecuteReader();
                cmdT.Parameters.Clear();

                mainPgbar.Value = 100;

                while (drT.Read())
                {
                    if (drT[0].ToString().Equals("emailSenderId"))
                    {
                        host = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("emailSenderPwd"))
                    {
                        pwd = drT[1].ToString();
                        user = DbModule.Decryption(pwd, DbModule.key);
                    }
                    else if (drT[0].ToString().Equals("emailServer"))
                    {
                        mailserver = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("emailPort"))
                    {
                        portno = drT[1].ToString();
                    }
                }
                drT.Close();

                String[] ha = host.Split('@');

                // The login name follows the same rule as sendMail: the full address for servers
                // whose name contains the fixed substring, otherwise the part before '@'.
                mailUser = (mailserver.Contains("rensalin")) ? host : ha[0];

            }
            catch (Exception e1)
            {
                if (drT != null && !drT.IsClosed) drT.Close();
                MessageBox.Show(e1.Message.ToString());
            }


            /* Start Of Mail Message By using CDO.Message */

            MailMessage mail1 = null;
            try
            {
                mail1 = new MailMessage();

                bool blnOk = false;

                // Same address check as sendMail: more than 9 characters, with '@' and '.'.
                if (toMail.Length > 9 && toMail.Contains("@") && toMail.Contains("."))
                {
                    mail1.To.Add(new MailAddress(toMail, "Contact")); blnOk = true;
                }


                if (!blnOk)
                {
                    MessageBox.Show("Type Valid Email Address against To Box\n[see Company Details->Email TAB for Sender/From Address Details].."
                                , "[Invalid Email Address]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                caption = ti.ToTitleCase(ti.ToLower(caption));

                mail1.From = new MailAddress(host, ti.ToTitleCase(ti.ToLower(DbModule.companyName)) + "  " + caption);

                mail1.Subject = ti.ToTitleCase(ti.ToLower(DbModule.companyName)) + "  " + caption;

                String msgbody;
                msgbody = "Kindly see the attached file\n" +
                                "Feel free to Contact us for any further Technical Assistance\n\n\n" +
                                "for Rensalin Softwares, Sample Town, Sample State, India\n" +
                                "Mob: +91 9000 000000 Whatsapp:+91 9000 000000\n" +
                                "visit: http://www.rensalin.example\n\n" +
                                "Developers and Distributors of\n" +
                                "1. Billing Software for all Business\n" +
                                "2. Hospital Software with EMR\n" +
                                "3. School Management Software\n" +
                                "4. Finance, Nidhi, Chits Management Software\n" +
                                "5. Incomes & Expenses Software Temple, Mazjid, Church and Organizations Etc";



                String att = savepath + filename;

                Attachment data = new Attachment(att);

                mail1.Attachments.Add(data);

                mail1.Body = msgbody;

                mainPgbar.Value = 150;

                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(mailserver, int.Parse(portno));

                client.UseDefaultCredentials = false;

                // SSL is turned off for servers whose name contains the fixed substring and on for
                // all others. The value is copied into the CDO settings below.
                client.EnableSsl = (mailserver.Contains("rensalin")) ? false : true;


                // The CDO message takes its SMTP settings from fields in its Configuration, each
                // keyed by a CDO schema name.
                CDO.Message msg = new CDO.Message();

                CDO.IConfiguration iConfg = msg.Configuration;

                ADODB.Fields fld = iConfg.Fields;

                ADODB.Field myfld = fld["http://schemas.microsoft.com/cdo/configuration/sendusing"];

                // cdoSendUsingPort sends over the network to the SMTP server set next, not through
                // a local pickup folder.
                myfld.Value = CdoSendUsing.cdoSendUsingPort;
                myfld = fld["http://schemas.microsoft.com/cdo/configuration/smtpserver"];
                myfld.Value = mailserver;
                //cdo send port number here
                myfld = fld["http://schemas.microsoft.com/cdo/configuration/smtpserverport"];
                myfld.Value = portno;
                myfld = fld["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"];
                // "1" selects basic authentication with the user name and password set in the next
                // two fields.
                myfld.Value = "1";
                myfld = fld["http://schemas.microsoft.com/cdo/configuration/sendusername"];
                myfld.Value = mailUser;
                myfld = fld["http://schemas.microsoft.com/cdo/configuration/sendpassword"];
                myfld.Value = user;
                myfld = fld["http://schemas.microsoft.com/cdo/configuration/smtpusessl"];
                // Copies the SSL decision made above. The timeout is 60 seconds.
                myfld.Value = client.EnableSsl;
                myfld = fld["http://schemas.microsoft.com/cdo/configuration/smtpconnectiontimeout"];
                myfld.Value = "60";
                // The field changes take effect only after Update is called, so it must come
                // before Send.
                fld.Update();

                msg.Subject = ti.ToTitleCase(ti.ToLower(DbModule.companyName)) + "  " + caption;

                msg.From = host;
                msg.To = toMail;

                // Attaches the report from the same printingMedia path, with empty user name and
                // password for fetching the file.
                msg.AddAttachment(att, "", "");

                msg.TextBody = msgbody;

                msg.Send();

                MessageBox.Show("OK, Mail Sent Successfully to " + toMail + "", "[Mail Sending]",MessageBoxButtons.OK,MessageBoxIcon.Information);

                mainPgbar.Visible = false;

            }
            catch (Exception e1)
            {
                if (e1.ToString().Contains("because it is being used"))
                {
                    MessageBox.Show(e1.ToString().Substring(0, 120) + "\n[Close the Excel File]", "[Mail Sending Failed!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(e1.ToString().Substring(0, 120) + "\nCheck your Net Connection\nRead Help given in Company Details->Email TAB..",
                                  "[Mail Sending Failed!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Only the MailMessage used for validation is disposed here, because the CDO
                // message has no Dispose.
                if (mail1 != null) mail1.Dispose();
            }

            /* End Of Mail Message= By using CDO.Message */

        }
    }
}
