/*
 * Builds a purchase-order PDF from the form's current entries and opens it when its own button
 * triggers it. It first reads supplier contact details from a stored procedure, then reads company
 * header lines and print settings from companyTable and registryTable. Three iTextSharp tables
 * follow: a six-column header (logo, company lines, order number, supplier block), an item table
 * whose column count depends on the rate checkbox and the tax header, and a two-column terms and
 * signature table. The file goes to printingMedia + "PurchaseOrder.pdf", and write or access
 * failures are turned into drive-specific message boxes.
 */
#region

using System.Diagnostics;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data;
using System.Globalization;
using System.IO;

#endregion

namespace Welsaren
{
    public partial class PurchasesOrder : Form
    {
        private void btnPdfOrder_Click(object sender, EventArgs e)
        {
            // These locals are reused throughout as loop counters, scratch text (s) and the item
            // table's column count (f), which is recomputed before use.
            var c = 0; var d = 0; var f = 8;
            DataGridViewRow r = null;
            var printingMedia = "";
            var companyName = ""; var secondLine = ""; var thirdLine = "";
            var s = "";
            var z = "Purchase Order"; var gstDeclaration = "";
            var contentBold = "0"; var contentSize = 0;
            var tinfo = new CultureInfo("en-us", false).TextInfo;
            var foxHideLink = false;
            var approvalsInOrder = "";
            var vatCap = "";
            var logoRowspan = "3";
            var cur = new string[10];
            string address = "", contactPerson = "", phone = "", mobile = "", fax = "", email = "", designation = "";
            string deliveryA = "";

            try
            {
                // Supplier lookup keyed on the combo box text; only the first returned row is
                // read, and any failure is swallowed so the PDF still renders with blank supplier
                // fields.
                cmdR.CommandText = "select_supplierDetails_on_supplier";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSupplier", SqlDbType.VarChar).Value = cmbCustomer.Text;
                var rd = cmdR.ExecuteReader();
                if (rd.Read())
                {
                    // Text is lowered before ToTitleCase because ToTitleCase leaves all-uppercase
                    // words as they are; "MAIN ROAD" becomes "main road" and then "Main Road".
                    if (rd["adress"] != DBNull.Value) { address = rd["adress"].ToString(); address = tinfo.ToTitleCase(tinfo.ToLower(address)); } 
                    if (rd["contactName"] != DBNull.Value) { contactPerson = rd["contactName"].ToString(); contactPerson = tinfo.ToTitleCase(tinfo.ToLower(contactPerson)); }
                    if (rd["phone"] != DBNull.Value) { phone = rd["phone"].ToString(); }
                    if (rd["mobile"] != DBNull.Value) { mobile = rd["mobile"].ToString(); }
                    if (rd["fax"] != DBNull.Value) { fax = rd["fax"].ToString(); }
                    if (rd["emailId"] != DBNull.Value) { email = rd["emailId"].ToString(); }
                    if (rd["designation"] != DBNull.Value) { designation = rd["designation"].ToString(); designation = tinfo.ToTitleCase(tinfo.ToLower(designation)); }
                    
                }
                rd.Close();
            }
            catch (Exception)
            {
            }
            // The designation is bracketed after the contact name only when one was found, so a
            // contact with designation "Manager" prints as "<name> [Manager]".
            contactPerson += designation.Equals("") ? "" : " [" + designation + "]";
            // The printed email always comes from lblEmail, not from the supplier row read above.
            email = lblEmail.Text;


            // A4 page with margins in points: 50 left, 50 right, 50 top and a smaller 35 at the
            // bottom.
            var doc = new Document(PageSize.A4, 50, 50, 50, 35);
            // Fixed header fonts: fh1 at 20pt for the company name, fh2 at 15pt for the title, fh3
            // at 10pt bold for labels, fh4 at 12pt for the supplier name, fs4 at 9pt normal for
            // details.
            var fh1 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            var fh2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            var fh3 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            var fh4 = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            var fs4 = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL);
            try
            {
                var showBorderInLogoPdf = "";
                // Both halves of the UNION must return two columns (name, value), because the loop
                // reads rd[0] as the setting name and rd[1] as its value.
                string ss = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION"
                         + " select * from registryTable where fentry in('printingMedia','reportContentBold',"
                         + "'reportContentSize','custLogoRowspan','gstDeclaration','showBorderInLogoPdf','showSalesPages',"
                         + "'coExperienceLabel','approvalsInPurOrder','vatColumnCaption','softwareByInPrinting','fixedFutor')";

                cmdT.CommandText = ss;
                var rd = cmdT.ExecuteReader();
                while (rd.Read())
                {
                    // Each setting lands in the local of its name (logoRowspan takes
                    // custLogoRowspan). A flag counts as on only when its value is "1".
                    switch (rd[0].ToString())
                    {
                        case "companyName":
                            companyName = rd[1].ToString();
                            break;
                        case "secondLine":
                            secondLine = rd[1].ToString();
                            break;
                        case "thirdLine":
                            thirdLine = rd[1].ToString();
                            break;
                        case "softwareByInPrinting":
                            foxHideLink = rd[1].ToString().Equals("1") ? true : false;
                            break;
                        case "fixedFutor":
                            DbModule.fixedFutor = rd[1].ToString().Equals("1") ? true : false;
                            break;

                        case "reportContentBold":
                            contentBold = rd[1].ToString();
                            break;
                        case "reportContentSize":
                            // A non-numeric reportContentSize throws here and lands in the outer
                            // catch, so no PDF is produced.
                            contentSize = int.Parse(rd[1].ToString());
                            break;
                        case "showBorderInLogoPdf":
                            showBorderInLogoPdf = rd[1].ToString();
                            break;
                        case "approvalsInPurOrder":
                            approvalsInOrder = rd[1].ToString();
                            break;
                        case "vatColumnCaption":
                            vatCap = rd[1].ToString();
                            break;
                        case "custLogoRowspan":
                            logoRowspan = rd[1].ToString();
                            break;
                        case "gstDeclaration":
                            gstDeclaration = rd[1].ToString();
                            break;
                    }
                }
                rd.Close();

                // printingMedia is used as a raw prefix of the file path, so it must end with a
                // path separator for the file to land inside that folder.
                printingMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                var comLogo = System.Configuration.ConfigurationManager.AppSettings["showCustomerLogo"];
                // With a fixed footer, page numbers are turned off for this document; they are
                // turned back on after the PDF is closed.
                DbModule.showPageNoPdf = DbModule.fixedFutor ? false : true;
                // The footer text is the GST declaration, with a fixed credit string appended when
                // softwareByInPrinting is "1".
                DbModule.futor = gstDeclaration + (foxHideLink ? "  [S/w:FTO ERP visit, www.rensalin.in]" : "");
// Item-row font: its size comes from reportContentSize, and it is bold only when reportContentBold
// is "1"; hdrFont is the same size but always bold, for the total row.
var k = FontFactory.GetFont(DbModule.pdfFontName, contentSize, contentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                var hdrFont = FontFactory.GetFont(DbModule.pdfFontName, contentSize, iTextSharp.text.Font.BOLD);

                PdfWriter wri;
                TwoColumnHeaderFooter PageEventHelper;

                try
                {
                    // FileMode.Create overwrites any earlier PurchaseOrder.pdf; the page event
                    // helper must be attached before doc.Open so it sees every page.
                    wri = PdfWriter.GetInstance(doc, new FileStream(printingMedia + "PurchaseOrder.pdf", FileMode.Create));
                    PageEventHelper = new TwoColumnHeaderFooter();
                    wri.PageEvent = PageEventHelper;
                    doc.Open();
                }
                catch (Exception ex)
                {
                    s = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // A privilege error gets the advice to avoid drive C; any other error shows
                    // its message with the configured path. Either way the method returns without
                    // writing.
                    MessageBox.Show(ex.ToString().Contains("privilege") ? s : ex.Message + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Header table of six columns; each following cell sets a Colspan so every row
                // adds up to six.
                var tbl = new PdfPTable(6);
                tbl.WidthPercentage = 100;
                var r1 = new PdfPCell();
                // The logo is added only when the showCustomerLogo app setting is "1", and it is
                // loaded from Images\LOGO100x60.jpg under the application folder.
                if (comLogo.Equals("1"))
                {
                    string jpegPath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    var jpeg = System.Drawing.Image.FromFile(jpegPath);
                    var image = iTextSharp.text.Image.GetInstance(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
                    image.ScaleAbsolute(100, 61);
                    // showBorderInLogoPdf "0" gives a white zero-width border and "1" a thin black
                    // one; any other value keeps the image defaults.
                    if (showBorderInLogoPdf.Equals("0")) { image.BorderColor = BaseColor.WHITE; image.BorderWidth = 0f; }
                    else if (showBorderInLogoPdf.Equals("1")) { image.BorderColor = BaseColor.BLACK; image.BorderWidth = 0.001f;  }
                    // 1|2|4|8 combines iTextSharp's TOP, BOTTOM, LEFT and RIGHT flags, so the
                    // border settings apply on all four sides.
                    image.Border = 1 | 2 | 4 | 8;
                    r1 = new PdfPCell(image);
                    r1.BorderWidth = 0f;
                    
                    // The logo cell's rowspan comes from custLogoRowspan (default "3"); a
                    // non-numeric value throws and ends in the outer catch.
                    r1.Rowspan = int.Parse(logoRowspan);
                    tbl.AddCell(r1);
                }
                r1 = new PdfPCell(new Phrase(companyName, fh1)) { BorderWidth = 0f };
                // HorizontalAlignment 1 is iTextSharp's centre alignment and 2 is right alignment,
                // as used throughout.
                r1.Colspan = 6; r1.HorizontalAlignment = 1; tbl.AddCell(r1);
                r1 = new PdfPCell(new Phrase(secondLine, fh3)) { BorderWidth = 0f };
                r1.Colspan = 6; r1.HorizontalAlignment = 1; tbl.AddCell(r1);
                r1 = new PdfPCell(new Phrase(thirdLine, fh3)) { BorderWidth = 0f };
                r1.Colspan = 6; r1.HorizontalAlignment = 1; tbl.AddCell(r1);
                // Empty half-point spacer that separates the company lines from the title.
                r1 = new PdfPCell(new Phrase("", fs4)) { BorderWidth = 0f, MinimumHeight = .5f };
                r1.Colspan = 6; tbl.AddCell(r1);
                r1 = new PdfPCell(new Phrase(z, fh2)) { BorderWidth = 0f };
                r1.Colspan = 6; r1.HorizontalAlignment = 1;
                tbl.AddCell(r1);
                r1 = new PdfPCell(new Phrase("\n", fs4)) { BorderWidth = 0f };
                r1.Colspan = 6;
                tbl.AddCell(r1);
                // Order number and date share one row, three columns each.
                r1 = new PdfPCell(new Phrase("Order Ref#:" + txtOrderNo.Text,fh3)) { BorderWidth = 0f };
                r1.Colspan = 3;
                tbl.AddCell(r1);
                r1 = new PdfPCell(new Phrase("Date:" + dtpDate.Text, fh3)) { BorderWidth = 0f };
                r1.Colspan = 3;
                tbl.AddCell(r1);
                r1 = new PdfPCell(new Phrase("\n", fs4)) { BorderWidth = 0f, MinimumHeight = 0.5f };
                r1.Colspan = 6;
                

                tbl.AddCell(r1);
               
                s = tinfo.ToTitleCase(tinfo.ToLower(cmbCustomer.Text));
                r1 = new PdfPCell(new Phrase("Supplier:" + s, fh4)) { BorderWidth = 0f };
                r1.Colspan = 6; tbl.AddCell(r1);
                r1 = new PdfPCell(new Phrase(address + "", fs4)) { BorderWidth = 0f };
                r1.Colspan = 6; tbl.AddCell(r1);
                // Contact and mobile take 4 + 2 columns, and phone and email another 4 + 2, so
                // each pair fills one six-column row.
                r1 = new PdfPCell(new Phrase("Contact Person:" + contactPerson, fs4)) { BorderWidth = 0f };
                r1.Colspan = 4; tbl.AddCell(r1);
                r1 = new PdfPCell(new Phrase("Mobile:" + mobile, fs4)) { BorderWidth = 0f };
                r1.Colspan = 2; tbl.AddCell(r1);
                r1 = new PdfPCell(new Phrase("Phone [Supplier]:" + phone, fs4)) { BorderWidth = 0f };
                r1.Colspan = 4; tbl.AddCell(r1);
                // An email of "NA" prints as an empty value after the label.
                r1 = new PdfPCell(new Phrase("Email:" + (email.Equals("NA") ? "" : email), fs4)) { BorderWidth = 0f };
                r1.Colspan = 2; tbl.AddCell(r1);
                // Column count is five fixed columns (S#, Code, Description, Qty, Unit), plus Rate
                // and Amount when rates are shown, and with them one tax column when the tax total in g2's
                // header parses above zero. For example, rates shown with a tax total of 12.5
                // gives 8 columns.
                f = chkShowRateInPorderPrint.Checked ? 7 + (float.Parse(g2.Columns[tx].HeaderText) > 0 ? 1 : 0) : 5;
                // hed and headerwidths are filled in column order, with c advanced one slot at a
                // time. The widths are relative: with rates and tax the total is 21.25, so
                // Description gets 7.5/21.25, about 35%; without rates the total is 14.75 and it
                // gets about 51%.
                var hed = new string[f];
                var headerwidths = new float[f];
                c = 0; hed[c] = "S#"; headerwidths[c] = 1f; c = 1; hed[c] = "Code"; headerwidths[c] = 2f; c = 2; hed[c] = "Description"; headerwidths[c] = 7.5f;
                c = 3; hed[c] = "Qty"; headerwidths[c] = 2f; c = 4; hed[c] = "Unit"; headerwidths[c] = 2.25f;
                if (chkShowRateInPorderPrint.Checked)
                {
                    c = c + 1; hed[c] = "Rate"; headerwidths[c] = 2f;
                    // The tax column takes its caption from the vatColumnCaption setting, and it
                    // is added under the same condition as the tax cells in each row, so headers
                    // and cells stay aligned.
                    if (float.Parse(g2.Columns[tx].HeaderText) > 0) { c = c + 1; hed[c] = vatCap; headerwidths[c] = 2f; }
                    c = c + 1; hed[c] = "Amount"; headerwidths[c] = 2.5f;
                }
                var tb = new PdfPTable(f);
                tb.WidthPercentage = 100;
                tb.SetWidths(headerwidths);
                var otbl = new PdfPTable(2);
            
                // Header cells use the default font on a light grey (204,204,204) background.
                for (c = 0; c < f; c++)
                {
                    r1 = new PdfPCell(new Phrase(hed[c]));
                    r1.BackgroundColor = new BaseColor(204, 204, 204);
                    r1.HorizontalAlignment = 1;
                    tb.AddCell(r1);
                }
                d = 1;
                // Marking the first row as a header makes iTextSharp repeat the column titles on
                // each new page.
                tb.HeaderRows = 1;
                // The last grid row is never printed. A row prints only when its ic, it and qy
                // cells are all non-empty.
                for (d = 0; d < g1.Rows.Count - 1; d++)
                {
                    r = g1.Rows[d];
                    if (!r.Cells[ic].Value.ToString().Equals("") && !r.Cells[it].Value.ToString().Equals("") && !r.Cells[qy].Value.ToString().Equals(""))
                    {
                        // The serial number is the grid index plus one, so skipped rows leave
                        // gaps; if the second grid row is blank, the printed numbers run 1, 3.
                        r1 = new PdfPCell(new Phrase((d + 1).ToString(),k));
                        r1.HorizontalAlignment = 1;
                        tb.AddCell(r1);
                        r1 = new PdfPCell(new Phrase(r.Cells[cc].Value.ToString(),k));
                        tb.AddCell(r1);
                        s = tinfo.ToTitleCase(tinfo.ToLower(r.Cells[it].Value.ToString()));
                        r1 = new PdfPCell(new Phrase(s,k));    
                        tb.AddCell(r1);
                        r1 = new PdfPCell(new Phrase(r.Cells[qy].Value.ToString(),k));
                        r1.HorizontalAlignment = 2;
                        tb.AddCell(r1);
                        s = tinfo.ToTitleCase(tinfo.ToLower(r.Cells[ut].Value.ToString()));
                        r1 = new PdfPCell(new Phrase(s,k));
                        tb.AddCell(r1);
                        // The per-row Rate, tax and Amount cells follow the same checks as the
                        // header, so each row has exactly f cells.
                        if (chkShowRateInPorderPrint.Checked)
                        {
                            r1 = new PdfPCell(new Phrase(r.Cells[rt].Value.ToString(),k));
                            r1.HorizontalAlignment = 2;
                            tb.AddCell(r1);
                            if (float.Parse(g2.Columns[tx].HeaderText) > 0)
                            {
                                r1 = new PdfPCell(new Phrase(r.Cells[tx].Value.ToString(), k));
                                r1.HorizontalAlignment = 2;
                                tb.AddCell(r1);
                            }

                            r1 = new PdfPCell(new Phrase(r.Cells[am].Value.ToString(), k));
                            r1.HorizontalAlignment = 2;
                            tb.AddCell(r1);
                        }


                    }
                }
                // Total row: a 3-column label, the qy header total under Qty, a 2-column blank
                // under Unit and Rate, then the optional tax total and the amount total. That adds
                // up to 7, or 8 with tax, matching f.
                if (chkShowRateInPorderPrint.Checked)
                {
                    // The currency label is taken from the text before the first colon with the
                    // word "Currency" removed; "AB Currency:..." gives "AB " inside the brackets.
                    cur = lblCurrency.Text.Split(':');
                    s = cur[0].Replace("Currency", "");
                    r1 = new PdfPCell(new Phrase("Grand Total [" + s + "]", hdrFont));
                    r1.Colspan = 3; tb.AddCell(r1);
                    r1 = new PdfPCell(new Phrase(g2.Columns[qy].HeaderText, hdrFont));
                    r1.HorizontalAlignment = 2; tb.AddCell(r1);
                    r1 = new PdfPCell(new Phrase("", hdrFont));
                    r1.Colspan = 2; tb.AddCell(r1);
                    if (float.Parse(g2.Columns[tx].HeaderText) > 0)
                    { r1 = new PdfPCell(new Phrase(g2.Columns[tx].HeaderText, hdrFont)); r1.HorizontalAlignment = 2; tb.AddCell(r1); }
                    r1 = new PdfPCell(new Phrase(g2.Columns[am].HeaderText, hdrFont));
                    r1.HorizontalAlignment = 2; tb.AddCell(r1);
                }
                // A blank spacer spanning all f columns closes the item table before the terms
                // section.
                r1 = new PdfPCell(new Phrase("\n", fs4)) { BorderWidth = 0f };
                r1.Colspan = f; r1.HorizontalAlignment = 1;
                tb.AddCell(r1);
                // Terms come either from the delivery and payment checklists (unchecked box) or
                // from the four typed remark boxes (checked box).
                if (!chkOrderConditionTyped.Checked)
                {
                    r1 = new PdfPCell(new Phrase("DELIVERY DETAILS:", fh3)) { BorderWidth = 0f };
                    r1.Colspan = f;
                    tb.AddCell(r1);
                    r1 = new PdfPCell(new Phrase("Delivery To:" + deliveryA, fs4)) { BorderWidth = 0f };
                    r1.Colspan = 3;
                    tb.AddCell(r1);
                    s = chkAsap.Checked ? "As soon as possible" : dtpDeliveryDate.Text;
                    r1 = new PdfPCell(new Phrase("Delivery by Date:" + s, fs4)) { BorderWidth = 0f };
                    // The delivery date cell takes the remaining f - 3 columns so the row fills
                    // the table whatever f is.
                    r1.Colspan = f - 3;
                    tb.AddCell(r1);
                    r1 = new PdfPCell(new Phrase("\n", fs4)) { BorderWidth = 0f };
                    r1.Colspan = f; r1.HorizontalAlignment = 1;
                    tb.AddCell(r1);

                    otbl.WidthPercentage = 100;
                    // Relative widths 7.75:8 give the delivery and payment columns nearly equal
                    // halves.
                    otbl.SetWidths(new float[] { 7.75f, 8f });
                    otbl.SpacingBefore = 2;
                    var bbb = new[] { "DELIVERY TERMS", "PAYMENT TERMS" };
                    for (c = 0; c < 2; c++)
                    {
                        r1 = new PdfPCell(new Phrase(bbb[c]));
                        r1.BackgroundColor = new BaseColor(204, 204, 204);
                        r1.HorizontalAlignment = 1;
                        otbl.AddCell(r1);
                    }
                    // va holds ten (delivery, payment) pairs, with "NA" marking an empty slot. The
                    // checked items of each list fill their own column by position, so the two
                    // lists are paired row by row.
                    var va = new string[10, 2];
                    for (d = 0; d < 10; d++)
                    {
                        va[d, 0] = "NA";
                        va[d, 1] = "NA";
                    }
                    for (d = 0; d < chkDelivery.CheckedItems.Count; d++)
                    {
                        s = tinfo.ToTitleCase(tinfo.ToLower(chkDelivery.CheckedItems[d].ToString()));
                        va[d, 0] = s;
                    }
                    for (d = 0; d < chkPayment.CheckedItems.Count; d++)
                    {
                        s = tinfo.ToTitleCase(tinfo.ToLower(chkPayment.CheckedItems[d].ToString()));
                        va[d, 1] = s;
                    }
                    for (d = 0; d < 10; d++)
                    {
                        // A row is printed when either side has text, and an empty side prints
                        // blank. With three delivery items and one payment item, rows are (d1,
                        // p1), (d2, ""), (d3, "").
                        if (!va[d, 0].Equals("NA") || !va[d, 1].Equals("NA"))
                        {
                            s = va[d, 0].Equals("NA") ? "" : va[d, 0];
                            r1 = new PdfPCell(new Phrase(s, fh3));
                            r1.BorderWidth = 1;
                            otbl.AddCell(r1);
                            s = va[d, 1].Equals("NA") ? "" : va[d, 1];
                            r1 = new PdfPCell(new Phrase(s, fh3));
                            r1.BorderWidth = 1;
                            otbl.AddCell(r1);
                        }
                    }

                    r1 = new PdfPCell(new Phrase("\n", fs4));
                    r1.BorderWidth = 0; r1.Colspan = 2; r1.HorizontalAlignment = 1;
                    otbl.AddCell(r1);
                    
                }
                else
                {
                    r1 = new PdfPCell(new Phrase("Terms & Conditions:", fh3)) { BorderWidth = 0f };
                    r1.Colspan = f;
                    tb.AddCell(r1);

                    d = 0;
                    // Only non-blank remarks are printed and numbered in sequence, so if only
                    // remarks 1 and 3 are filled they print as "1." and "2.".
                    if (!txtRemarks1.Text.Trim().Equals("")) { d++; s = d.ToString() + ". " + txtRemarks1.Text; r1 = new PdfPCell(new Phrase(s, fs4)) { BorderWidth = 0f }; r1.Colspan = f; tb.AddCell(r1); }
                    if (!txtRemarks2.Text.Trim().Equals("")) { d++; s = d.ToString() + ". " + txtRemarks2.Text; r1 = new PdfPCell(new Phrase(s, fs4)) { BorderWidth = 0f }; r1.Colspan = f; tb.AddCell(r1); }
                    if (!txtRemarks3.Text.Trim().Equals("")) { d++; s = d.ToString() + ". " + txtRemarks3.Text; r1 = new PdfPCell(new Phrase(s, fs4)) { BorderWidth = 0f }; r1.Colspan = f; tb.AddCell(r1); }
                    if (!txtRemarks4.Text.Trim().Equals("")) { d++; s = d.ToString() + ". " + txtRemarks4.Text; r1 = new PdfPCell(new Phrase(s, fs4)) { BorderWidth = 0f }; r1.Colspan = f; tb.AddCell(r1); }

                    
                }
                     
                // The signatory line is added to otbl in both branches, spanning its two columns
                // and right-aligned.
                s = "Authorised Signatory [with Status & Seal]"; 
                r1 = new PdfPCell(new Phrase(s, fh3)) { BorderWidth = 0f };
                r1.Colspan = 2; r1.HorizontalAlignment = 2; otbl.AddCell(r1);

                // Tables are added in reading order: header, items, then terms and signature.
                doc.Add(tbl);
                doc.Add(tb);
                doc.Add(otbl);
                
                // Closing the document completes the PDF; the footer flag is then restored to page
                // numbers on, whatever fixedFutor set earlier.
                doc.Close(); 
                DbModule.showPageNoPdf = true;
                // The order's PDF is written, so E Mail has its attachment.
                btnEmail.Enabled = true;
                // Only this button's own click opens the file in its associated program; any other
                // sender just gets the file written.
                if (sender == btnPdfOrder)
                {
                    Process wordProcess = new Process();
                    ProcessStartInfo wordstartinfo = new ProcessStartInfo(printingMedia + "PurchaseOrder.pdf");
                    wordProcess.StartInfo = wordstartinfo;
                    wordProcess.Start();
                }

            }
            catch (Exception err)
            {
                // Exceptions are sorted by their text: a locked file (for example the PDF still
                // open in a viewer) asks the user to close it, and access errors suggest another
                // drive.
                if (err.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (err.ToString().Contains("required privilege") || err.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(err.Message);
                }

            }


        }

    }
}
