/*
 * Two button handlers each turn on-screen grid data into an A4 PDF report with iTextSharp. Each
 * writes the file to a folder taken from the application settings, then launches it. Both run the
 * same flow: read company name lines and body-font settings through the shared command cmdT,
 * create the writer and open the document, build a heading table and a data table, close the
 * document, and start a process on the file. A SqlDataReader keeps the command's connection busy
 * until it is closed, so each reader is closed before cmdT runs the next query. Any failure is
 * shown in a message box chosen by matching text in the exception; a third handler stops a grid's
 * data errors from being thrown.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Configuration;

namespace Welsaren
{
    public partial class TransactionSummary : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the summary PDF from the rows of g2 marked "Y". It totals the two amount columns
        /// and prints a cash balance. When jewellery is set, it first queries stock movement and
        /// ends with a stock table of pieces and weights. The output file is IncExpMain.pdf in the
        /// configured folder; it is overwritten on each run.
        /// </summary>
        private void btnPdfMain2_Click(object sender, System.EventArgs e)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            DataGridViewRow dw;
            String prnmediapath = "";
            String compname = "";
            String compsubline = "";
            String headline = "TRANSACTIONS SUMMARY STATEMENT";
            String s = "";
            String selLine = "0";
            int rgh = 0;
            String accName, finYear, startDate, endDate, fDate, tDate;
            String cat;            
            // "-Select One-" is the combo's placeholder, so the report falls back to the category
            // name GENERAL when nothing is chosen.
            cat =  cmbCategory2.Text == "-Select One-" ? "GENERAL" : cmbCategory2.Text;
            accName = "A/c Category:" + cat + " [Period " + dtpFrom2.Text + " to " + dtpTo2.Text + "]";
            // Substring(2, 2) keeps the last two digits of a four-digit year, so the start year
            // and the following year join into a four-character code. It is placed unquoted into
            // the SQL, so it is compared as a number against finyear.
            finYear = CModule.beginFinYear.Year.ToString().Substring(2, 2) + CModule.beginFinYear.AddYears(1).Year.ToString().Substring(2, 2);
            // Dates are built as year-month-day without zero padding (month 4, day 1 gives "-4-1")
            // and are placed inside quoted SQL literals.
            startDate = CModule.beginFinYear.Year+ "-" +CModule.beginFinYear.Month+"-"+CModule.beginFinYear.Day;
            // The day before the From date, so the earlier movement ranges run from the
            // financial-year start up to, but not including, the report period. If From is the
            // year's first day, endDate falls before startDate and BETWEEN matches nothing.
            endDate = dtpFrom2.Value.AddDays(-1).Year + "-" + dtpFrom2.Value.AddDays(-1).Month + "-" + dtpFrom2.Value.AddDays(-1).Day;
            // fDate and tDate bound the report period; SQL BETWEEN includes both ends.
            fDate = dtpFrom2.Value.Year + "-" + dtpFrom2.Value.Month + "-" + dtpFrom2.Value.Day;
            tDate = dtpTo2.Value.Year + "-" + dtpTo2.Value.Month + "-" + dtpTo2.Value.Day;
            // creation of the document with a certain size and certain margins
            Document document2 = new Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);
            // Fixed heading and label fonts. The body font fbl11 is built later because its size
            // and weight come from the database.
            iTextSharp.text.Font fbh1 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fbh2 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fbh3 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fbl0 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fbl1 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fbl2 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            // Stock figures as pieces, gross weight and net weight: op* is opening stock at the
            // start of the period, p* is purchases in the period, and s* is sales in the period.
            float opck = (float)0;
            float opg = (float)0;
            float opn = (float)0;
            float pck = (float)0;
            float pg = (float)0;
            float pn = (float)0;
            float sck = (float)0;
            float sg = (float)0;
            float sn = (float)0;
            // Declared outside the try so the stock query and the settings query reuse the same
            // reader variable.
            SqlDataReader sdr3 = null;
            try
            {
                // Stock figures are gathered only for the jewellery case; otherwise they stay 0
                // and the stock table is not printed.
                if (jewellery)
                {
                    // Returns one row per tag: opsk is opening stock for the financial year, oppu
                    // and opsa are purchases and sales from the year start to the day before the
                    // period, and pu and sa are purchases and sales within the period. Each row
                    // holds tag, quantity, gross weight and net weight. An aggregate over no rows
                    // still yields one row, and the CASE turns its NULL sum into 0. The tags
                    // differ, so UNION keeps all five rows, but their order is not fixed.
                    s = "select 'opsk',case when sum(op.opstocka) is null then 0 else sum(op.opstocka) end,case when sum(op2.grweight) is null then 0 else sum(op2.grweight) end,case when sum(op2.ntweight) is null then 0 else sum(op2.ntweight) end from itemsOpStock op join itemsOpStockgold op2 on op.prodId=op2.prodId where op.finyear=" + finYear + " UNION " +
                    " select 'oppu',case when sum(pb2.quantity) is null then 0 else sum(pb2.quantity) end,case when sum(pb.grweight) is null then 0 else sum(pb.grweight) end,case when sum(pb.ntweight) is null then 0 else sum(pb.ntweight) end from purGoldSub pb " +
                    " join purchaseSub pb2 on pb.srcId=pb2.srcId and pb.slNo=pb2.slNo join purchaseMaster pm on pb.srcId=pm.srcId " +
                    "   where pm.purchasedate between '" + startDate + "' and '" + endDate + "' UNION " +
                     " select 'opsa',case when sum(pb2.quantity) is null then 0 else sum(pb2.quantity) end,case when sum(pb.grweight) is null then 0 else sum(pb.grweight) end,case when sum(pb.ntweight) is null then 0 else sum(pb.ntweight) end from saleGoldSub pb " +
                    " join salesSub pb2 on pb.srcId=pb2.srcId and pb.slNo=pb2.slNo join salesMaster pm on pb.srcId=pm.srcId" +
                    " where pm.salesdate between '" + startDate + "' and '" + endDate + "' " +
                    " UNION " +
                     " select 'pu',case when sum(pb2.quantity) is null then 0 else sum(pb2.quantity) end,case when sum(pb.grweight) is null then 0 else sum(pb.grweight) end,case when sum(pb.ntweight) is null then 0 else sum(pb.ntweight) end from purGoldSub pb " +
                    " join purchaseSub pb2 on pb.srcId=pb2.srcId and pb.slNo=pb2.slNo join purchaseMaster pm on pb.srcId=pm.srcId " +
                    "   where pm.purchasedate between '" + fDate + "' and '" + tDate + "' UNION " +
                     " select 'sa',case when sum(pb2.quantity) is null then 0 else sum(pb2.quantity) end,case when sum(pb.grweight) is null then 0 else sum(pb.grweight) end,case when sum(pb.ntweight) is null then 0 else sum(pb.ntweight) end from saleGoldSub pb " +
                    " join salesSub pb2 on pb.srcId=pb2.srcId and pb.slNo=pb2.slNo join salesMaster pm on pb.srcId=pm.srcId" +
                    " where pm.salesdate between '" + fDate + "' and '" + tDate + "' ";

                    cmdT.CommandText = s;
                    sdr3 = cmdT.ExecuteReader();
                    // The result order is not fixed, so each row is handled by its tag rather than
                    // by position.
                    while (sdr3.Read())
                    {
                        if (sdr3[0].ToString().Equals("opsk"))
                        {
                            // Opening stock at the period start = year-opening stock + earlier
                            // purchases − earlier sales. For example, 100 pieces + 20 bought − 5
                            // sold gives 115.
                            opck = opck + float.Parse(sdr3[1].ToString());
                            opg = opg + float.Parse(sdr3[2].ToString());
                            opn = opn + float.Parse(sdr3[3].ToString());
                        }
                        else if (sdr3[0].ToString().Equals("oppu"))
                        {
                            opck = opck + float.Parse(sdr3[1].ToString());
                            opg = opg + float.Parse(sdr3[2].ToString());
                            opn = opn + float.Parse(sdr3[3].ToString());
                        }
                        else if (sdr3[0].ToString().Equals("opsa"))
                        {
                            opck = opck - float.Parse(sdr3[1].ToString());
                            opg = opg - float.Parse(sdr3[2].ToString());
                            opn = opn - float.Parse(sdr3[3].ToString());
                        }
                        else if (sdr3[0].ToString().Equals("pu"))
                        {
                            // Period figures are assigned rather than added, since each tag yields
                            // exactly one row.
                            pck = float.Parse(sdr3[1].ToString());
                            pg = float.Parse(sdr3[2].ToString());
                            pn = float.Parse(sdr3[3].ToString());
                        }
                        else if (sdr3[0].ToString().Equals("sa"))
                        {
                            sck = float.Parse(sdr3[1].ToString());
                            sg = float.Parse(sdr3[2].ToString());
                            sn = float.Parse(sdr3[3].ToString());
                        }

                    }
                    // Closed before cmdT runs the settings query on the same connection.
                    sdr3.Close();
                }

                // Name lines come from companyTable and report settings from registryTable. UNION
                // needs both sides to have the same column count, so registryTable is read as a
                // two-column key/value table. The output folder used below comes from the
                // application settings.
                s = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = s;
                sdr3 = cmdT.ExecuteReader();
                // Keys are matched exactly; rows with other keys are passed over, and settings
                // that are missing keep their initial values ("" for names, "0" for bold, 0 for
                // size).
                while (sdr3.Read())
                {
                    if (sdr3[0].ToString().Equals("companyName"))
                    {
                        compname = sdr3[1].ToString();
                    }
                    else if (sdr3[0].ToString().Equals("secondLine"))
                    {
                        compsubline = sdr3[1].ToString();
                    }
                    else if (sdr3[0].ToString().Equals("thirdLine"))
                    {
                        sdr3[1].ToString();
                    }
                    else if (sdr3[0].ToString().Equals("reportContentBold"))
                    {
                        // Only the value "1" makes the body font bold (see the font built below).
                        selLine = sdr3[1].ToString();
                    }
                    else if (sdr3[0].ToString().Equals("reportContentSize"))
                    {
                        // Body font size in points. A value that is not an integer throws here,
                        // and the outer catch shows its message.
                        rgh = int.Parse(sdr3[1].ToString());
                    }
                }
                sdr3.Close();
                // The folder is joined directly to the file name, so it must end with a path
                // separator. If the key is missing, null joins as empty and the file lands in the
                // working directory.
                prnmediapath = ConfigurationManager.AppSettings["printingMedia"];

                // Body font used for data rows and stock figures: size rgh, bold when
                // reportContentBold is "1".
                Font fbl11 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, rgh, selLine.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                // creation of the different writers
                PdfWriter writer2 = PdfWriter.GetInstance(document2, new System.IO.FileStream(prnmediapath + "IncExpMain.pdf", System.IO.FileMode.Create));

                // write the headers and footers

                // header/footer
                TwoColumnHeaderFooter headerFooter2 = new TwoColumnHeaderFooter();


                // we tell the itsWriters to make use of this class as the creator of headers and footers
                writer2.PageEvent = headerFooter2;

                // open the document for writing   
                document2.Open();


                // we create a row with nested table and rows
                PdfPTable tableh2 = new PdfPTable(5);
                // Each heading cell spans all five columns, so every cell fills one full centred
                // row with no border.
                tableh2.WidthPercentage = 100;

                // This first cell is replaced at once; every real heading cell is created afresh
                // before it is added.
                PdfPCell c1 = new PdfPCell();
                c1 = new PdfPCell(new Phrase(compname, fbh1));
                c1.BorderWidth = 0;
                c1.Colspan = 5;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tableh2.AddCell(c1);
                c1 = new PdfPCell(new Phrase(compsubline, fbl1));
                c1.BorderWidth = 0;
                c1.Colspan = 5;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tableh2.AddCell(c1);
                // A blank line set in the body font, so the gap scales with the configured report
                // size.
                c1 = new PdfPCell(new Phrase("\n", fbl11));
                c1.BorderWidth = 0;
                c1.Colspan = 5;
                tableh2.AddCell(c1);
                c1 = new PdfPCell(new Phrase(headline, fbh3));
                c1.BorderWidth = 0;
                c1.Colspan = 5;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tableh2.AddCell(c1);
                c1 = new PdfPCell(new Phrase(accName, fbl2));
                c1.BorderWidth = 0;
                c1.Colspan = 5;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tableh2.AddCell(c1);


                //-----------------------------------------------------------------------


                // we define the table columns count and position x,y of the actual table2            
                int columns = 5;

                // S# plus four grid columns. Relative widths 2 : 6.25 : 2.5 : 2.5 : 2.5 sum to
                // 15.75, so the name column gets about 40% of the page width.
                PdfPTable table2 = new PdfPTable(columns);
                table2.WidthPercentage = 100;
                table2.SetWidths(new float[] { 2.0f,6.25f,2.5f, 2.5f, 2.5f });
                table2.SpacingBefore = 4;
                // Header labels are copied from g2 columns 2 to 5, so renaming those grid headers
                // changes the PDF headers.
                String[] head1 = { "S#", g2.Columns[2].HeaderText,g2.Columns[3].HeaderText,g2.Columns[4].HeaderText,g2.Columns[5].HeaderText };
                //here the header start
                for (j = 0; j < columns; j++)
                {
                    c1 = new PdfPCell(new Phrase(head1[j]));
                    c1.BackgroundColor = new iTextSharp.text.BaseColor(0xCC, 0xCC, 0xCC);
                    c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    table2.AddCell(c1);
                }
                //here the data start
                k = 0;

                // The grey first row is repeated at the top of each page the table runs onto.
                table2.HeaderRows = 1;
                decimal sumn = 0;
                decimal suma = 0;
                // Stops before the grid's final row.
                for (i = 0; i < g2.RowCount-1; i++)
                {
                    dw = g2.Rows[i];
                    // Only rows whose cell 1 has a value and whose row header holds "Y" are
                    // printed. k counts printed rows, so S# stays continuous when rows are
                    // skipped.
                    if (dw.Cells[1].Value != null && g2.Rows[i].HeaderCell.Value.Equals("Y"))
                    {
                        k = k + 1;

                        c1 = new PdfPCell(new Phrase(k.ToString(), fbl11));
                        c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        table2.AddCell(c1);

                        // Cells 2 to 4 are printed as their text, without reformatting; cell 5
                        // alone may be empty.
                        c1 = new PdfPCell(new Phrase(dw.Cells[2].Value.ToString(), fbl11));
                        table2.AddCell(c1);

                        c1 = new PdfPCell(new Phrase(dw.Cells[3].Value.ToString(), fbl11));
                        c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        table2.AddCell(c1);

                        c1 = new PdfPCell(new Phrase(dw.Cells[4].Value.ToString(), fbl11));
                        c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        table2.AddCell(c1);

                        s = dw.Cells[5].Value == null ? " " : dw.Cells[5].Value.ToString();

                        c1 = new PdfPCell(new Phrase(s, fbl11));
                        c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        table2.AddCell(c1);

                        // A row counts toward the totals only when its name has no "*" and cell 1
                        // parses to an integer below 90. For example, code 12 with 500 and 200
                        // adds 500 to sumn and 200 to suma, while a "*" row or code 95 is printed
                        // but not summed. The "*" matches the legend in the balance line below.
                        if (!dw.Cells[2].Value.ToString().Contains("*") && int.Parse(dw.Cells[1].Value.ToString()) < 90)
                        {
                            sumn = sumn + decimal.Parse(dw.Cells[3].Value.ToString());
                            suma = suma + decimal.Parse(dw.Cells[4].Value.ToString());
                        }
                    }
                }

                //here the footer start

                BaseColor color2 = new BaseColor(0xCC, 0xCC, 0xCC);

                // Footer row: the label spans the S# and name columns, the two totals sit under
                // their columns, and a fifth cell completes the row.
                c1 = new PdfPCell(new Phrase("GRAND TOTAL", fbl1));
                c1.BackgroundColor = color2;
                c1.Colspan = 2;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table2.AddCell(c1);
                // "#,##0.00" adds group separators and two decimals, so 1234.5 prints as
                // "1,234.50" in the current culture.
                c1 = new PdfPCell(new Phrase(sumn.ToString("#,##0.00"), fbl1));
                c1.BackgroundColor = color2;
                c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                table2.AddCell(c1);
                c1 = new PdfPCell(new Phrase(suma.ToString("#,##0.00"), fbl1));
                c1.BackgroundColor = color2;
                c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                table2.AddCell(c1);
                c1 = new PdfPCell(new Phrase(suma.ToString(" "), fbl1));
                c1.BackgroundColor = color2;
                table2.AddCell(c1);
                // Cash balance = column-3 total − column-4 total. For example, 1500.00 − 400.00
                // prints "1,100.00" after the currency text; a negative result keeps its minus
                // sign.
                s = "[*Not Cash Transaction/Already Adjusted]   Cash Balance as on " + dtpTo2.Text + ":" + DbModule.gCurrency + " " + (sumn - suma).ToString("#,##0.00");
                c1 = new PdfPCell(new Phrase(s, fbl1));
                c1.BackgroundColor = color2;
                c1.Colspan = 5;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table2.AddCell(c1);
                // The tables are added only after they are fully built; the heading table comes
                // first so it starts the first page.
                document2.Add(tableh2);
                document2.Add(table2);
                // The stock table is added below the data table only in the jewellery case, using
                // the figures gathered at the start.
                if (jewellery)
                {
                    PdfPTable tableh2j = new PdfPTable(4);
                    tableh2j.WidthPercentage = 100;
                    // Four equal widths, so each column takes a quarter of the page.
                    tableh2j.SetWidths(new float[] { 4.0f, 4f, 4f, 4f });
                    tableh2j.SpacingBefore = 4;

                    String[] head1j = { "Particuars", "Number of Pieces", "Gross Weight [gm]", "Net Weight [gm]" };
                    //here the header start
                    for (j = 0; j < 4; j++)
                    {
                        c1 = new PdfPCell(new Phrase(head1j[j]));
                        c1.BackgroundColor = new iTextSharp.text.BaseColor(0xCC, 0xCC, 0xCC);
                        c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        tableh2j.AddCell(c1);
                    }


                    c1 = new PdfPCell(new Phrase("Opening Stock as on " + dtpFrom2.Text, fbl11));
                    tableh2j.AddCell(c1);
                    // "{0:0.00}" gives two decimals with no grouping, so the piece count also
                    // prints with decimals, e.g. "12.00".
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", opck), fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", opg), fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", opn), fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);

                    // Period purchases and sales are those of the From–To range, matching the pu
                    // and sa rows.
                    c1 = new PdfPCell(new Phrase("Purchases during the Period", fbl11));
                    tableh2j.AddCell(c1);
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", pck), fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", pg), fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", pn), fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);
                    
                    c1 = new PdfPCell(new Phrase("Sales during the Period",fbl11));
                    tableh2j.AddCell(c1);
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", sck), fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", sg), fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", sn), fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);
                    
                    c1 = new PdfPCell(new Phrase("Closing Stock as on " + dtpTo2.Text, fbl11));
                    tableh2j.AddCell(c1);
                    // Closing stock = opening + purchases − sales, computed per measure. For
                    // example, 115 + 30 − 10 pieces prints "135.00".
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", opck+pck-sck),fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", opg + pg-sg), fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);
                    c1 = new PdfPCell(new Phrase(string.Format("{0:0.00}", opn + pn-sn), fbl11));
                    c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                    tableh2j.AddCell(c1);
                    document2.Add(tableh2j);
                }
                // Close finishes the PDF and writes it out. It must come before the viewer is
                // started, or the file would be incomplete.
                document2.Close();
                // Starts a process on the file path alone. Whether the associated viewer opens it
                // depends on ProcessStartInfo.UseShellExecute, which is left at its default.
                System.Diagnostics.Process process2 = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo2 = new System.Diagnostics.ProcessStartInfo(prnmediapath + "IncExpMain.pdf");
                process2.StartInfo = startInfo2;
                process2.Start();
            }
            catch (Exception f1)
            {
                // Errors are told apart by text in the exception. A file still open in a viewer
                // makes FileMode.Create fail with "used by another process"; a folder without
                // write rights gives an access error, answered with advice to pick another drive.
                // Anything else shows its plain message.
                if (f1.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (f1.ToString().Contains("required privilege") || f1.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(f1.Message.ToString());
                }
            }
            
        }

        /// <summary>
        /// Builds the detail PDF, IncExpSub.pdf, for the account in g2's current row. It lists the
        /// rows of g23 with one amount each, and takes the grand total from g24's column headers
        /// instead of summing the rows.
        /// </summary>
        private void btnPdfSub2_Click(object sender, System.EventArgs e)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            DataGridViewRow dw;
            String prnmediapath = "";
            String compname = "";
            String compsubline = "";
            String headline = "TRANSACTION DETAILS";
            String accName = "" ;
            String s = "";
            String selLine = "0";
            int rgh = 0;
            // The title reads the cell at ac in g2's current row. If there is no current row or
            // the cell is empty, the exception is swallowed and the title line stays blank.
            try
            {
                accName = "A/c Name:" + this.g2.CurrentRow.Cells[ac].Value.ToString() + " [Period " + dtpFrom2.Text + " to " + dtpTo2.Text + "]";
            }
            catch (Exception ex)
            { }
            // creation of the document with a certain size and certain margins
            Document document2 = new Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);
            iTextSharp.text.Font fbh1 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fbh2 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fbh3 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fbl0 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fbl1 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            // As in the summary, but the account-title font here is 11 pt instead of 12 pt.
            iTextSharp.text.Font fbl2 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 11, iTextSharp.text.Font.BOLD);


            try
            {
                s = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = s;
                // Local reader, closed before the file work starts; the same key matching and
                // defaults apply as in the summary.
                SqlDataReader sdr3 = cmdT.ExecuteReader();
                while (sdr3.Read())
                {
                    if (sdr3[0].ToString().Equals("companyName"))
                    {
                        compname = sdr3[1].ToString();
                    }
                    else if (sdr3[0].ToString().Equals("secondLine"))
                    {
                        compsubline = sdr3[1].ToString();
                    }
                    else if (sdr3[0].ToString().Equals("thirdLine"))
                    {
                        sdr3[1].ToString();
                    }
                    else if (sdr3[0].ToString().Equals("reportContentBold"))
                    {
                        selLine = sdr3[1].ToString();
                    }
                    else if (sdr3[0].ToString().Equals("reportContentSize"))
                    {
                        rgh = int.Parse(sdr3[1].ToString());
                    }
                }
                sdr3.Close();

                prnmediapath = ConfigurationManager.AppSettings["printingMedia"];

                // Same body-font rule: size from reportContentSize, bold only when
                // reportContentBold is "1".
                Font fbl11 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, (float)rgh, selLine.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                // creation of the different writers
                PdfWriter writer2 = PdfWriter.GetInstance(document2, new System.IO.FileStream(prnmediapath + "IncExpSub.pdf", System.IO.FileMode.Create));

                // write the headers and footers

                // header/footer
                TwoColumnHeaderFooter headerFooter2 = new TwoColumnHeaderFooter();


                // we tell the itsWriters to make use of this class as the creator of headers and footers
                writer2.PageEvent = headerFooter2;

                // open the document for writing   
                document2.Open();


                // we create a row with nested table2 and rows
                PdfPTable tableh2 = new PdfPTable(5);
                // Same five-column heading layout as the summary. The blank cells here span all
                // columns and two rows, giving space around the title lines.
                tableh2.WidthPercentage = 100;

                PdfPCell c1 = new PdfPCell();
                c1 = new PdfPCell(new Phrase(compname, fbh1));
                c1.BorderWidth = 0;
                c1.Colspan = 5;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tableh2.AddCell(c1);
                c1 = new PdfPCell(new Phrase(compsubline, fbl1 ));
                c1.BorderWidth = 0;
                c1.Colspan = 5;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tableh2.AddCell(c1);
                c1 = new PdfPCell(new Phrase("" , fbl1));
                c1.BorderWidth = 0;
                c1.Colspan = 5;
                c1.Rowspan = 2;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tableh2.AddCell(c1);
                c1 = new PdfPCell(new Phrase(headline, fbh3));
                c1.BorderWidth = 0;
                c1.Colspan = 5;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tableh2.AddCell(c1);
                c1 = new PdfPCell(new Phrase(accName,fbl2));
                c1.BorderWidth = 0;
                c1.Colspan = 5;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tableh2.AddCell(c1);
                c1 = new PdfPCell(new Phrase("", fbl1));
                c1.BorderWidth = 0;
                c1.Colspan = 5;
                c1.Rowspan = 2;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tableh2.AddCell(c1);

                //-----------------------------------------------------------------------


                // we define the table2 columns count and position x,y of the actual table2            
                int columns = 4;

                // S#, two grid columns and an amount. Widths 1 : 3.5 : 7.25 : 4 sum to 15.75, so
                // the third column gets about 46%.
                PdfPTable table2 = new PdfPTable(columns);
                table2.WidthPercentage = 100;
                table2.SetWidths(new float[] { 1f, 3.5f,7.25f, 4f});
                table2.SpacingBefore = 4;
                // The middle headers are copied from g23 columns 1 and 2; the last is always
                // "Amount".
                String[] head1 = { "S#", g23.Columns[1].HeaderText,g23.Columns[2].HeaderText,"Amount" };
                //here the header start
                for (j = 0; j < columns; j++)
                {
                    c1 = new PdfPCell(new Phrase(head1[j]));
                    c1.BackgroundColor = new iTextSharp.text.BaseColor(0xCC, 0xCC, 0xCC);
                    c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    table2.AddCell(c1);
                }
                //here the data start
                k = 0;

                table2.HeaderRows = 1;
                
                // Stops before g23's final row; rows with an empty cell 1 are skipped, and k keeps
                // S# continuous.
                for (i = 0; i < g23.RowCount-1; i++)
                {
                    dw = g23.Rows[i];
                    
                    if(dw.Cells[1].Value != null)
                    {
                        k = k + 1;

                        c1 = new PdfPCell(new Phrase(k.ToString(), fbl11));
                        c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        table2.AddCell(c1);

                        c1 = new PdfPCell(new Phrase(dw.Cells[1].Value.ToString(),fbl11));
                        table2.AddCell(c1);

                        c1 = new PdfPCell(new Phrase(dw.Cells[2].Value.ToString(), fbl11));
                        table2.AddCell(c1);

                        // One amount per row: cell 3 if it parses above 0, otherwise cell 4. For
                        // example, 0 and 250 print "250", and 75 and 0 print "75". The cell text
                        // is printed as it is. Text that does not parse as a number throws, and
                        // the catch below handles it.
                        s = float.Parse(dw.Cells[3].Value.ToString()) > 0 ? dw.Cells[3].Value.ToString() : dw.Cells[4].Value.ToString();

                        c1 = new PdfPCell(new Phrase(s, fbl11));
                        c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                        table2.AddCell(c1);
                    }
                }
                //here the footer start

                BaseColor color2 = new BaseColor(0xCC, 0xCC, 0xCC);

                // The label spans the first three columns, so the total sits under Amount.
                c1 = new PdfPCell(new Phrase("GRAND TOTAL",fbl1));
                c1.BackgroundColor = color2;
                c1.Colspan = 3;
                c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table2.AddCell(c1);
                // The total comes from g24's column header texts: column 3 unless it parses to 0,
                // then column 4. A header that is not numeric throws into the catch below.
                s = decimal.Parse(g24.Columns[3].HeaderText) == 0 ? g24.Columns[4].HeaderText : g24.Columns[3].HeaderText;
                c1 = new PdfPCell(new Phrase(s, fbl1));
                c1.BackgroundColor = color2;
                c1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                table2.AddCell(c1);
                document2.Add(tableh2);
                document2.Add(table2);
                // Closed before launch so the file is complete. Its name differs from the
                // summary's, so both reports can exist side by side.
                document2.Close();
                System.Diagnostics.Process process2 = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo2 = new System.Diagnostics.ProcessStartInfo(prnmediapath + "IncExpSub.pdf");
                process2.StartInfo = startInfo2;
                process2.Start();
            }
            catch (Exception f1)
            {
                // Same message choice as the summary handler: a locked file, a folder without
                // write rights, or the plain exception message.
                if (f1.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (f1.ToString().Contains("required privilege") || f1.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(f1.Message.ToString());
                }
            }

        }
        /// <summary>
        /// Setting ThrowException to false keeps the grid from raising the exception carried by a
        /// data error, such as a value that cannot be formatted or parsed, so no error dialog or
        /// crash follows from it.
        /// </summary>
        private void g32_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                e.ThrowException = false;
            }
            catch (Exception ex) { }
        }
    }

}
