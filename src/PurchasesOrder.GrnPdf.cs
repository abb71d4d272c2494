/*
 * Builds a Goods Received Note as a PDF for the purchase order on this form, and releases the
 * form's components on dispose. The click handler first reads the supplier's contact details and
 * then the company and report settings from the database. It lays out a heading table, a line-item
 * table built from the rows of g1, and a signature block, writes them to GRN.pdf under the
 * configured printing folder, and opens the file. The static DbModule fields for the page footer
 * are set before the document opens, and showPageNoPdf is set back to true once it closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.Drawing.Printing;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.IO;

namespace Welsaren
{
    public partial class PurchasesOrder : Form
    {
        /// <summary>
        /// Writes GRN.pdf by overwriting any earlier copy and opens it only when the GRN PDF button
        /// itself is the sender. Errors are reported in message boxes rather than thrown.
        /// </summary>
        private void btnPdfGrn_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0;
            DataGridViewRow r;
            int n = 8;
            string printingMedia = "", name = "", add1 = "", add2 = "", s = "", title = "Goods Received Note [GRN]", futor = "", contentBold = "0";
            int fontSize = 0;
            TextInfo t = new System.Globalization.CultureInfo("en-us", false).TextInfo;
            bool signAtast = false;
            string showLogo = "";
            string[] receivedOrdered = null;
            string address = "", cperson = "", paddress = "", mobile = "", fax = "",
                   designation = "", email = "";
            //get address
            try
            {
                // Looks up the supplier by the combo box text. Only the first returned row is
                // read. If the lookup throws, the empty catch leaves every contact field at "" and
                // the PDF is still produced.
                cmdR.CommandText = "select_supplierDetails_on_supplier";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSupplier", SqlDbType.VarChar).Value = cmbCustomer.Text;
                SqlDataReader dr = cmdR.ExecuteReader();
                if (dr.Read())
                {
                    if (dr["adress"] != DBNull.Value)
                    {
                        address = dr["adress"].ToString();
                        // The text is lowered before ToTitleCase because ToTitleCase leaves
                        // all-capital words unchanged. For example, "MAIN STREET" becomes "Main
                        // Street".
                        address = t.ToTitleCase(t.ToLower(address));
                    }

                    if (dr["contactName"] != DBNull.Value)
                    {
                        cperson = dr["contactName"].ToString();
                        cperson = t.ToTitleCase(t.ToLower(cperson));
                    }

                    if (dr["phone"] != DBNull.Value)
                    {
                        paddress = dr["phone"].ToString();
                    }

                    if (dr["mobile"] != DBNull.Value)
                    {
                        mobile = dr["mobile"].ToString();
                    }

                    if (dr["fax"] != DBNull.Value)
                    {
                        fax = dr["fax"].ToString();
                    }

                    if (dr["emailId"] != DBNull.Value)
                    {
                        email = dr["emailId"].ToString();
                    }

                    if (dr["designation"] != DBNull.Value)
                    {
                        designation = dr["designation"].ToString();
                        designation = t.ToTitleCase(t.ToLower(designation));
                    }

                }

                dr.Close();
            }
            catch (Exception ex)
            {
            }

            // Adds the designation in brackets only when one was found. For example, "Sales Desk"
            // with "Manager" becomes "Sales Desk [Manager]".
            cperson += designation.Equals("") ? "" : " [" + designation + "]";
            // The e-mail read from the database is replaced by the label's text.
            email = lblEmail.Text;
            //declare the PDF header & footers
            iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);
            // These are bold heading fonts of 20, 15, 10 and 12 points. rfnt8 is a 9-point regular
            // font used for notes and spacer cells.
            iTextSharp.text.Font fnt18 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fnt15 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fnt10 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fnt12 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            // Regular Fonts
            iTextSharp.text.Font rfnt8 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL);

            try
            {
                string ss = "";
                // UNION needs both selects to return the same number of columns, so registryTable
                // must yield exactly the two columns that the loop reads as key (index 0) and
                // value (index 1).
                ss = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                        "UNION " +
                        "select * from registryTable where fentry in('printingMedia'," +
                        "'reportContentBold','reportContentSize','gstDeclaration'," +
                        "'showBorderInLogoPdf','showSalesPages','coExperienceLabel'," +
                        "'approvalsInPurOrder','vatColumnCaption','fixedFutor','softwareByInPrinting')";                cmdT.CommandText = ss;
                SqlDataReader dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    // Each row is matched by its key. Keys with empty branches are read but change
                    // nothing here.
                    if (dr[0].ToString().Equals("companyName")) { name = dr[1].ToString(); }
                    else if (dr[0].ToString().Equals("secondLine")) { add1 = dr[1].ToString(); }
                    else if (dr[0].ToString().Equals("thirdLine")) { add2 = dr[1].ToString(); }
                    else if (dr[0].ToString().Equals("gstDeclaration")) { futor = dr[1].ToString(); }
                    else if (dr[0].ToString().Equals("fixedFutor"))
                    {DbModule.fixedFutor=dr[1].ToString().Equals("1");}
                    else if (dr[0].ToString().Equals("softwareByInPrinting")) { signAtast = dr[1].ToString().Equals("1"); }
                    else if (dr[0].ToString().Equals("reportContentBold"))
                    {
                        contentBold = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("reportContentSize")) { fontSize = int.Parse(dr[1].ToString()); }
                    else if (dr[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                    }
                    else if (dr[0].ToString().Equals("approvalsInPurOrder"))
                    {
                    }
                    else if (dr[0].ToString().Equals("vatColumnCaption")) { }
                    
                }
                dr.Close();
                // The output folder and the logo switch come from the application config file, not
                // from the query above.
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                showLogo=ConfigurationManager.AppSettings["showCustomerLogo"];
                // The body font is bold only when reportContentBold is "1". If reportContentSize
                // was not returned, fontSize stays 0.
                iTextSharp.text.Font inpFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, fontSize,
                                                        contentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                iTextSharp.text.Font inpFontBold = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, fontSize, iTextSharp.text.Font.BOLD);                
                // Page numbers are turned off while fixedFutor is set. These static values are
                // assigned before the writer and its page event are attached, so they stay in
                // place for the whole write.
                DbModule.showPageNoPdf = DbModule.fixedFutor ? false : true;
                // When softwareByInPrinting is "1", a bracketed software credit is appended to the
                // gstDeclaration text.
                DbModule.futor = futor + (signAtast ? "  [S/w:FTO ERP visit, www.erpvendor.example]" : "");
                
                PdfWriter writer;
                TwoColumnHeaderFooter PageEventHandler;
                try
                {
                    // The folder text is joined directly to the file name, so it needs a trailing
                    // separator. For example, "D:\Reports\" gives "D:\Reports\GRN.pdf".
                    // FileMode.Create replaces an existing file.
                    writer = PdfWriter.GetInstance(pdfDoc, new FileStream(printingMedia + "GRN.pdf", FileMode.Create));
                    PageEventHandler = new TwoColumnHeaderFooter();
                    writer.PageEvent = PageEventHandler;

                    pdfDoc.Open();


                }
                catch (Exception ex)
                {
                    // Text containing "privilege" gets the drive advice. Any other failure shows
                    // the exception message with the configured folder. Returning here skips all
                    // later layout.
                    s = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? s :
                    ex.Message + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]",
                    "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // This six-column, full-width table holds the company heading, the title, the
                // reference numbers and the supplier block.
                PdfPTable innerTable = new PdfPTable(6);

                innerTable.WidthPercentage = 100f;
                PdfPCell cell1 = new PdfPCell();

                // Only the config value "1" adds the logo. The image is scaled to 100 by 61 points
                // with a 1-point black box border, and it spans five rows in the first column.
                if (showLogo.Equals("1"))
                {
                    // set the newly create image path for the header
                    string filePath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";

                    //create the image
                    System.Drawing.Image jpg1 = System.Drawing.Image.FromFile(filePath);
                    iTextSharp.text.Image gif1 = iTextSharp.text.Image.GetInstance(jpg1, System.Drawing.Imaging.ImageFormat.Jpeg);
                    gif1.ScaleAbsolute(100, 61);
                    gif1.Border = iTextSharp.text.Rectangle.BOX; ;
                    gif1.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    gif1.BorderWidth = 1;
                    cell1 = new iTextSharp.text.pdf.PdfPCell(gif1); // image cell
                    cell1.Rowspan = 5;
                    innerTable.AddCell(cell1);
                }
                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(name, fnt18));
                cell1.BorderWidth = 0; cell1.Colspan = 6; cell1.HorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_CENTER;
                innerTable.AddCell(cell1);
                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(add1, fnt10));
                cell1.BorderWidth = 0; cell1.Colspan = 6; cell1.HorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_CENTER;
                innerTable.AddCell(cell1);
                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(add2, fnt10));
                cell1.BorderWidth = 0; cell1.Colspan = 6; cell1.HorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_CENTER;
                innerTable.AddCell(cell1);
                // This empty full-width cell with a 0.5-point minimum height works as a thin
                // spacer before the title.
                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", rfnt8));
                cell1.BorderWidth = 0; cell1.MinimumHeight = 0.5f; cell1.Colspan = 6;
                innerTable.AddCell(cell1);
                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(title, fnt15));
                cell1.BorderWidth = 0; cell1.Colspan = 6; cell1.HorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_CENTER;
                innerTable.AddCell(cell1);

                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n", rfnt8));
                cell1.BorderWidth = 0; cell1.Colspan = 6;
                innerTable.AddCell(cell1);

                // When lblHelp0 holds a colon, the piece after the first colon is appended after a
                // slash. For example, label "Inv:123" with order "PO5" gives "Order/Inv#:PO5/123".
                // Pieces after a second colon are dropped.
                string[] sp1 = lblHelp0.Text.Split(':');
                s = "Order/Inv#:" + txtOrderNo.Text + (sp1.Length > 1 ? "/" + sp1[1] : "");
                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(s, fnt10));
                cell1.BorderWidth = 0; cell1.Colspan = 3;

                innerTable.AddCell(cell1);

                s = "Delivery Note#:" + txtDeliveryNo.Text;
                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(s, fnt10));
                cell1.BorderWidth = 0; cell1.Colspan = 3;

                innerTable.AddCell(cell1);

                // This blank three-column cell pushes the GRN number and date to the right half of
                // the row.
                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fnt10));
                cell1.BorderWidth = 0; cell1.Colspan = 3;

                innerTable.AddCell(cell1);

                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("GRN No:" + txtGrnNo.Text + " Received on " + dtpDate.Text, fnt10));
                cell1.BorderWidth = 0; cell1.Colspan = 3;

                innerTable.AddCell(cell1);


                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n", rfnt8));
                cell1.BorderWidth = 0; cell1.MinimumHeight = 0.5f; cell1.Colspan = 6;
                innerTable.AddCell(cell1);

                // The supplier name is title-cased the same way as the database fields.
                s = t.ToTitleCase(t.ToLower(cmbCustomer.Text));
                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Supplier:" + s, fnt12));
                cell1.BorderWidth = 0; cell1.Colspan = 6;
                innerTable.AddCell(cell1);

                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Contact Person:" + cperson, rfnt8));
                cell1.BorderWidth = 0; cell1.Colspan = 4;
                innerTable.AddCell(cell1);
                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Mobile:" + mobile, rfnt8));
                cell1.BorderWidth = 0; cell1.Colspan = 2;
                innerTable.AddCell(cell1);


                // The widths are relative. They sum to 15.75, so Description gets 8/15.75 (about
                // 51%) of the width and S# gets about 4.8%.
                n = 6;
                string[] sa = new string[n];
                float[] widths = new float[n];
                i = 0; sa[i] = "S#"; widths[i] = .75f;
                i = 1; sa[i] = "Description"; widths[i] = 8f;
                i = 2; sa[i] = "Order Qty"; widths[i] = 1.75f;
                i = 3; sa[i] = "Rcvd Qty"; widths[i] = 1.75f;
                i = 4; sa[i] = "Total Rcvd"; widths[i] = 1.75f;
                i = 5; sa[i] = "Unit"; widths[i] = 1.75f;

                PdfPTable table = new PdfPTable(n);
                table.WidthPercentage = 100f;
                table.SetWidths(widths);
                // The two-column table carries only the right-aligned "Received by" line, which
                // spans both columns.
                PdfPTable nested = new PdfPTable(2);
                for (i = 0; i < n; i++)
                {
                    cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(sa[i]));

                    // Header cells get a light grey background of RGB 0xCC.
                    cell1.BackgroundColor = new iTextSharp.text.BaseColor(0xCC, 0xCC, 0xCC);
                    cell1.HorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_CENTER;
                    table.AddCell(cell1);
                }
                j = 1;
                // Marks the first row as the header, which iTextSharp repeats at the top of each
                // page the table continues onto.
                table.HeaderRows = 1;
                // The loop stops one short of the row count, so the final row of g1 is never
                // printed.
                for (j = 0; j < g1.Rows.Count - 1; j++)
                {
                    r = g1.Rows[j];

                    // Rows whose text is empty in any of the three cells ic, it or qy are skipped.
                    if (!r.Cells[ic].Value.ToString().Equals("") &&
                        !r.Cells[it].Value.ToString().Equals("") &&
                        !r.Cells[qy].Value.ToString().Equals(""))
                    {
                        // The serial number comes from the row index, not from a count of printed
                        // rows. If rows 0 and 2 print but row 1 is skipped, the serials read 1 and
                        // 3.
                        cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((j + 1).ToString(), inpFont));
                        cell1.HorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_CENTER;
                        table.AddCell(cell1);

                        s = t.ToTitleCase(t.ToLower(r.Cells[it].Value.ToString()));
                        cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(s, inpFont));
                        table.AddCell(cell1);

                        // The qy0 cell must hold two numbers joined by '/'. Index 1 is printed as
                        // Order Qty, and index 0 is added to this GRN's quantity.
                        receivedOrdered = r.Cells[qy0].Value.ToString().Split('/');
                        cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(receivedOrdered[1], inpFont));
                        cell1.HorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_RIGHT;
                        table.AddCell(cell1);

                        cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[qy].Value.ToString(), inpFont));
                        cell1.HorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_RIGHT;
                        table.AddCell(cell1);

                        // For example, qy0 "4/10" with qy "3" prints Order Qty 10, Rcvd Qty 3 and
                        // Total Rcvd 7. Both values are parsed as float under the current culture,
                        // and a parse failure ends in the outer catch.
                        s = (float.Parse(receivedOrdered[0]) + float.Parse(r.Cells[qy].Value.ToString())).ToString() ;
                        cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(s, inpFont));
                        cell1.HorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_RIGHT;
                        table.AddCell(cell1);

                        s = t.ToTitleCase(t.ToLower(r.Cells[ut].Value.ToString()));
                        cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(s, inpFont));
                        table.AddCell(cell1);

                    }
                }

                // The explanatory note and the three-line gap below it span all six columns, so
                // they sit beneath the item rows.
                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Rcvd Qty - Received Quantity as per this GRN", rfnt8));
                cell1.BorderWidth = 0;
                cell1.Colspan = n;
                table.AddCell(cell1);

                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n\n\n", rfnt8));
                cell1.BorderWidth = 0;
                cell1.Colspan = n;
                table.AddCell(cell1);

                cell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Received by", fnt10));
                cell1.BorderWidth = 0;
                cell1.Colspan = 2;
                cell1.HorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_RIGHT;
                nested.AddCell(cell1);

                // The tables are added in reading order: heading, items, then the signature line.
                pdfDoc.Add(innerTable);
                pdfDoc.Add(table);
                pdfDoc.Add(nested);

                // Closing the document finishes writing GRN.pdf. showPageNoPdf is then set back to
                // true for later reports.
                pdfDoc.Close();
                DbModule.showPageNoPdf = true;
                
                // The file is opened only when this button raised the event. Other callers get the
                // file written without it being opened.
                if (sender == this.btnPdfGrn)
                {
                    // On .NET Framework, Process.Start with a file path and default start info
                    // opens the file with the program associated with .pdf.
                    Process ProcessObj = new Process();
                    ProcessStartInfo PsiObj = new ProcessStartInfo(printingMedia + "GRN.pdf");
                    ProcessObj.StartInfo = PsiObj;
                    ProcessObj.Start();
                }

            }
            catch (Exception ex)
            {
                // Errors are sorted by their text. A locked file, such as GRN.pdf still open in a
                // viewer, asks the user to close it. Access or privilege failures suggest another
                // drive, and anything else shows its message.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }
    
    
        /// <summary>
        /// Disposes the designer components only on an explicit dispose and only when they exist,
        /// then hands off to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
