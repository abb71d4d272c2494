/*
 * Builds a purchase-request PDF from the form's fields and item grid, saves it in the configured
 * printing-media folder and opens it. The other handlers support data entry: the line-count boxes,
 * quantity/rate boxes, the list of justification reasons and a supplier tooltip. The PDF handler
 * runs in a fixed order: it saves the two spacing line counts, reads the supplier contact and
 * approver designations, reads company and registry settings, then lays out the tables and closing
 * paragraphs. It shares the form-level commands cmdW, cmdR and cmdT and reuses their parameter
 * lists, so each reader must be closed before its command runs again. txtLines_KeyPress and
 * txtLines_Leave keep the line-count boxes as digit strings or "0", which the PDF code later reads
 * with int.Parse.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Management;
using iTextSharp.text;
using iTextSharp.text.pdf;
namespace Welsaren
{
    public partial class WoPurchaseRequest : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gathers every value first, then writes the document. Database failures in the first two
        /// blocks are swallowed, leaving the affected strings empty, so a PDF is still produced
        /// with blanks. Failures after the file is opened are reported by the outer catch at the
        /// end.
        /// </summary>
        private void btnPdf_Click(object sender, System.EventArgs e)
        {
            // x and y are reused as loop counters by every table-building loop below.
            int x = 0;
            int y = 0;
            // Column count of the item table, and the colspan used for full-width rows and spacer
            // cells.
            int iCols = 6;
            DataGridViewRow row;
            iTextSharp.text.Font bFont, bMFont, bBFont, nFont, bnFont, bsFont, sFont;
            iTextSharp.text.BaseColor jobColor = iTextSharp.text.BaseColor.BLACK;
            string printingMedia = "";
            string compName = "";
            string compLine1 = "";
            string compLine2 = "";
            // General scratch string, not only for errors: it holds each computed piece of text
            // before it goes into a cell.
            string errStr = "";
            string heading = txtHeading.Text;
            // Stays "0" unless the registry row reportContentBold supplies "1", which makes the
            // item-row font bold.
            string isBoldLine = "0";
            // Stays 0 if no reportContentSize row is returned by the settings query.
            int reportContentSize = 0;
            iTextSharp.text.Font chkFont, chkBoldFont;
            string Adress = "", Designation = "", contactName = "", Email = "", Fax = "", Mobile = "", Phone = "";
            string requisionedDept = "";
            System.Globalization.TextInfo textInfo = null;
            // ToTitleCase leaves words that are all capitals unchanged, so the code lowers text
            // first: "MAIN STREET" becomes "main street" and then "Main Street".
            textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;
            SqlDataReader dr = null;
            // Each holds a bracketed designation such as " [Engineer]" and stays empty when that
            // approver is not looked up.
            string employeeNo1 = "", employeeNo2 = "", employeeNo5 = "";
            try
            {
                // Saves both line-count boxes through update_entryValue, each under its own key,
                // so the values persist. The second call reuses the same two parameter objects and
                // changes only their values.
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40);
                cmdW.Parameters[0].Value = "pRequstPdflinesFApval2Insructions";
                cmdW.Parameters[1].Value = txtLines2.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "pRequestPdflinesprodList2delivery";
                cmdW.Parameters[1].Value = txtLines1.Text;
                cmdW.ExecuteNonQuery();
                
            }
            catch (Exception) { }

            try
            {
                // Only the first supplier row matching the combo text is read.
                cmdR.CommandText = "select_supplierDetails_on_supplier";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSupplier", SqlDbType.VarChar).Value = cmbSupplier.Text;
                dr = cmdR.ExecuteReader();
                if (dr.Read())
                {
                    // Every column is checked against DBNull, so a missing field leaves its string
                    // empty instead of printing text from a null value.
                    if (dr["adress"] != DBNull.Value)
                    {
                        Adress = dr["adress"].ToString();
                        Adress = textInfo.ToTitleCase(textInfo.ToLower(Adress));
                    }
                    if (dr["contactName"] != DBNull.Value)
                    {
                        contactName = dr["contactName"].ToString();
                        contactName = textInfo.ToTitleCase(textInfo.ToLower(contactName));
                    }
                    if (dr["phone"] != DBNull.Value)
                    {
                        Phone = dr["phone"].ToString();
                    }
                    if (dr["mobile"] != DBNull.Value)
                    {
                        Mobile = dr["mobile"].ToString();
                    }
                    if (dr["fax"] != DBNull.Value)
                    {
                        Fax = dr["fax"].ToString();
                    }
                    if (dr["emailId"] != DBNull.Value)
                    {
                        Email = dr["emailId"].ToString();
                    }
                    if (dr["designation"] != DBNull.Value)
                    {
                        Designation = dr["designation"].ToString();
                        Designation = textInfo.ToTitleCase(textInfo.ToLower(Designation));
                    }
                }
                // The reader must be closed before cmdR runs again, because a connection cannot
                // run another command while a reader is still open on it.
                dr.Close();
                cmdR.CommandText = "get_designation_on_employeeNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = cmbEmpNo.Text;
                // Wraps the originator's designation in brackets, e.g. "Engineer" becomes "
                // [Engineer]", and this is appended to the name in the approval table.
                employeeNo1 = " [" + cmdR.ExecuteScalar().ToString() + "]";
                // The second approver is looked up only when its option is checked and a real
                // employee, not the "-Select One-" placeholder, is chosen.
                if (optApproved2.Checked && !cmbEmpNo2.Text.Equals("-Select One-"))
                {
                    // Only the value of the existing @pEmployeeNo parameter changes; the command
                    // text is still the designation lookup.
                    cmdR.Parameters[0].Value = cmbEmpNo2.Text;
                    employeeNo2 = " [" + cmdR.ExecuteScalar().ToString() + "]";
                }
                if (optApproved5.Checked && !cmbEmpNo5.Text.Equals("-Select One-"))
                {
                    cmdR.Parameters[0].Value = cmbEmpNo5.Text;
                    employeeNo5 = " [" + cmdR.ExecuteScalar().ToString() + "]";
                }
                // The parameter keeps the last employee number set above. The department therefore
                // comes from the fifth approver if that branch ran, otherwise the second approver
                // if that one ran, otherwise the originator.
                cmdR.CommandText = "get_department_on_empno";
                requisionedDept = cmdR.ExecuteScalar().ToString();
            }
            catch (Exception) { }
            // Joins designation to contact name, e.g. "Contact" and "Manager" give "Contact
            // [Manager]"; an empty designation adds nothing.
            contactName += (Designation.Equals("") ? "" : " [" + Designation + "]");

            // A4 page with left, right, top and bottom margins of 50, 50, 50 and 35 points.
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);

            // All fonts use the family named in DbModule.pdfFontName: 20-point bold for the
            // company name, 15 for the heading, 12 and 10 bold for labels, 8 for instruction text.
            bFont = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            nFont = FontFactory.GetFont(DbModule.pdfFontName, 0);
            bMFont = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            sFont = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            bnFont = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            bBFont = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            bsFont = FontFactory.GetFont(DbModule.pdfFontName, 8, 0);
            try
            {
                // One query returns key/value pairs from both tables. UNION needs registryTable's
                // select * to yield exactly two columns compatible with fentry and entryvalue. The
                // loop below routes rows by key, and keys it does not test are ignored.
                string sql = "select fentry,entryvalue from companyTable " +
                    " where fentry in('companyName','secondLine','thirdLine') " +
                    " UNION " +
                    " select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                cmdT.CommandText = sql;
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                    {
                        compName = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("secondLine"))
                    {
                        compLine1 = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("thirdLine"))
                    {
                        compLine2 = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("reportContentBold"))
                    {
                        isBoldLine = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("reportContentSize"))
                    {
                        // int.Parse throws on a non-numeric setting, which skips to the outer
                        // catch and its message box.
                        reportContentSize = int.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                        // "1" gives a black colour; any other value gives white.
                        jobColor = dr[1].ToString().Equals("1") ? iTextSharp.text.BaseColor.BLACK : iTextSharp.text.BaseColor.WHITE;
                    }
                }
                dr.Close();
                // printingMedia comes from the application config and is used as a plain prefix,
                // so it needs a trailing separator: "E:\Reports\" gives
                // "E:\Reports\PurchaseRequest.pdf".
                printingMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                // Item rows use the registry size and weight. Despite its name, chkBoldFont is
                // normal weight and one point smaller, e.g. size 10 gives 9; it is used for
                // contact, delivery and signature text.
                chkFont = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, isBoldLine.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                chkBoldFont = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize - 1, iTextSharp.text.Font.NORMAL);
                PdfWriter pdfWriter;
                TwoColumnHeaderFooter PageEventHandler;
                try
                {
                    // FileMode.Create overwrites any earlier PurchaseRequest.pdf, and it fails if
                    // that file is still open in a viewer.
                    pdfWriter = PdfWriter.GetInstance(doc, new FileStream(printingMedia + "PurchaseRequest.pdf", FileMode.Create));
                    PageEventHandler = new TwoColumnHeaderFooter();
                    // The page-event handler is attached before doc.Open so it is in place when
                    // the first page starts.
                    pdfWriter.PageEvent = PageEventHandler;
                    doc.Open();
                }
                catch (Exception e1)
                {
                    // Shows the fixed drive advice when the exception text mentions "privilege",
                    // otherwise the exception message plus the folder path. It then returns before
                    // any table is built.
                    errStr = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(e1.ToString().Contains("privilege") ? errStr : e1.Message.ToString() +
                        " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]",
                                            "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // The header table has five columns at full page width.
                PdfPTable table1 = new PdfPTable(5);
                table1.WidthPercentage = 100;

                PdfPCell cell = new PdfPCell();

                string imgName = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                // The logo is read from the Images folder beside the executable. If the file is
                // missing, the exception goes to the outer catch and no PDF is finished.
                System.Drawing.Image logo = System.Drawing.Image.FromFile(imgName);
                iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(logo, System.Drawing.Imaging.ImageFormat.Jpeg);
                // Only when the registry flag showCustomerLogo is "1" does the first column get a
                // bordered 100x61-point logo spanning five rows.
                if ((DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1")))
                {
                    img.ScaleAbsolute(100f, 61f);
                    img.Border = iTextSharp.text.Rectangle.BOX;
                    img.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    img.BorderWidth = 1;
                    cell = new PdfPCell(img);
                    cell.Rowspan = 5;
                    table1.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase(compName, bFont));
                cell.BorderWidth = 0;
                cell.Colspan = iCols - 1;
                // HorizontalAlignment 1 centres text and 2 right-aligns it, throughout this
                // method.
                cell.HorizontalAlignment = 1;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase(compLine1, bnFont));
                cell.BorderWidth = 0;
                cell.Colspan = iCols - 1;
                cell.HorizontalAlignment = 1;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase("", bnFont));
                cell.BorderWidth = 0;
                cell.Colspan = iCols - 1;
                cell.Rowspan = 2;
                cell.HorizontalAlignment = 1;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase(heading, bMFont));
                cell.BorderWidth = 0;
                cell.Colspan = iCols - 1;
                cell.HorizontalAlignment = 1;
                table1.AddCell(cell);

                // Four blank cells, each two rows tall, add vertical space between the heading and
                // the reference line.
                for (y = 0; y < 4; y++)
                {
                    cell = new PdfPCell(new Phrase("", bnFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = iCols;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table1.AddCell(cell);
                }

                // Prefers the typed reference number and falls back to the selected request
                // number. The date text has its hyphens turned into slashes.
                errStr = txtReqRefNo.Text.Equals("") ? cmbRequestNo.Text : txtReqRefNo.Text;
                cell = new PdfPCell(new Phrase("REQ REF#:" + errStr + "-" + dtpDate.Text.Replace("-", "/"), bBFont));
                cell.BorderWidth = 0; cell.Colspan = 3;
                table1.AddCell(cell);

                // The work-order number is right-aligned in the remaining two columns, next to the
                // reference's three.
                cell = new PdfPCell(new Phrase("Workorder#:" + txtEntryNo.Text, bBFont));
                cell.BorderWidth = 0; cell.Colspan = 2;
                cell.HorizontalAlignment = 2;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase("", bnFont));
                cell.BorderWidth = 0;
                cell.Colspan = iCols;
                cell.Rowspan = 2;
                cell.HorizontalAlignment = 1;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase("SUPPLIER:" + cmbSupplier.Text, bBFont));
                cell.BorderWidth = 0; cell.Colspan = iCols;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase("Contact Person: " + contactName, chkBoldFont));
                cell.BorderWidth = 0; cell.Colspan = iCols;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase(Adress ?? "", chkBoldFont));
                cell.BorderWidth = 0; cell.Colspan = iCols;
                table1.AddCell(cell);


                // Tel/Fax and Mobile/Email are each given three columns, so every pair shares one
                // line.
                cell = new PdfPCell(new Phrase("Tel:" + Phone, chkBoldFont));
                cell.BorderWidth = 0; cell.Colspan = 3;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase("Fax:" + Fax, chkBoldFont));
                cell.BorderWidth = 0; cell.Colspan = 3;
                table1.AddCell(cell);


                cell = new PdfPCell(new Phrase("Mobile:" + Mobile, chkBoldFont));
                cell.BorderWidth = 0; cell.Colspan = 3;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase("Email:" + Email, chkBoldFont));
                cell.BorderWidth = 0; cell.Colspan = 3;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase("", bnFont));
                cell.BorderWidth = 0;
                cell.Colspan = iCols;
                cell.Rowspan = 2;
                cell.HorizontalAlignment = 1;
                table1.AddCell(cell);

                cell = new PdfPCell(new Phrase("REQUESTING DEPT/PROJECT:" + requisionedDept, bnFont));
                cell.BorderWidth = 0; cell.Colspan = iCols;
                table1.AddCell(cell);


                cell = new PdfPCell(new Phrase("", bnFont));
                cell.BorderWidth = 0;
                cell.Colspan = iCols;
                cell.Rowspan = 2;
                cell.HorizontalAlignment = 1;
                table1.AddCell(cell);

                // The placeholder "-Select One-" prints as an empty justification; any other
                // reason is title-cased.
                errStr = cmbReason.Text.Equals("-Select One-") ? "" : textInfo.ToTitleCase(textInfo.ToLower((cmbReason.Text)));
                cell = new PdfPCell(new Phrase("JUSTIFICATION FOR REQUEST:" + errStr, bnFont));
                cell.BorderWidth = 0;
                cell.Colspan = iCols;
                table1.AddCell(cell);


                for (y = 0; y < 1; y++)
                {
                    cell = new PdfPCell(new Phrase("", bnFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table1.AddCell(cell);
                }

                // Item table widths are relative: the description gets 7 of 15.75 parts, the
                // serial column 0.75.
                PdfPTable SecTable = new PdfPTable(iCols);
                SecTable.WidthPercentage = 100;
                SecTable.SetWidths(new float[] { 0.75f, 7f, 1.5f, 2f, 2f, 2.5f });
                SecTable.SpacingBefore = 4;
                string[] hdrStr = { "S#", "Material/Service Description", "Qty", "Unit", "Unit Price", "Total Price" };
                for (x = 0; x < iCols; x++)
                {
                    cell = new PdfPCell(new Phrase(hdrStr[x]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    SecTable.AddCell(cell);
                }
                y = 1;
                // Marks the grey header as a header row, so iTextSharp repeats it on each page the
                // item table spans.
                SecTable.HeaderRows = 1;
                // Stops one short of Rows.Count, leaving out the grid's last row, which in a grid
                // that lets users add rows is the empty new-row entry.
                for (y = 0; y < g1.Rows.Count - 1; y++)
                {

                    row = g1.Rows[y];
                    // A row is printed only when its serial, description and unit cells are all
                    // non-empty.
                    if (!row.Cells[(int)dgj.srNo].Value.ToString().Equals("") && !row.Cells[(int)dgj.description].Value.ToString().Equals("") && !row.Cells[(int)dgj.uom].Value.ToString().Equals(""))
                    {
                        // The printed number is the grid position plus one, not a running count:
                        // if only rows 1 and 3 qualify, they print as 1 and 3.
                        cell = new PdfPCell(new Phrase((y + 1).ToString(), chkFont));
                        cell.HorizontalAlignment = 1;
                        SecTable.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[(int)dgj.description].Value.ToString(), chkFont));
                        SecTable.AddCell(cell);


                        cell = new PdfPCell(new Phrase(row.Cells[(int)dgj.qty].Value.ToString(), chkFont));
                        cell.HorizontalAlignment = 1;
                        SecTable.AddCell(cell);

                        cell = new PdfPCell(new Phrase(row.Cells[(int)dgj.uom].Value.ToString(), chkFont));
                        cell.HorizontalAlignment = 1;
                        SecTable.AddCell(cell);

                        cell = new PdfPCell(new Phrase(row.Cells[(int)dgj.rate].Value.ToString(), chkFont));
                        cell.HorizontalAlignment = 2;
                        SecTable.AddCell(cell);

                        // The fpoitem column is printed under the "Total Price" header.
                        cell = new PdfPCell(new Phrase(row.Cells[(int)dgj.fpoitem].Value.ToString(), chkFont));
                        cell.HorizontalAlignment = 2;
                        SecTable.AddCell(cell);
                    }
                }

                // The total row spans five columns for the label with the currency code; the
                // form's total goes in the last column.
                cell = new PdfPCell(new Phrase("TOTAL ESTIMATED COST [" + DbModule.gCurrency + "]", bBFont));
                cell.Colspan = iCols - 1;
                cell.HorizontalAlignment = 1;
                SecTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtTotal.Text, bBFont));
                cell.HorizontalAlignment = 2;
                SecTable.AddCell(cell);

                // Adds txtLines1 × 4 blank two-row cells as spacing before the delivery details,
                // e.g. 2 gives 8 cells. An empty box makes int.Parse throw, which is why
                // txtLines_Leave writes "0".
                for (y = 0; y < int.Parse(txtLines1.Text) * 4; y++)
                {
                    cell = new PdfPCell(new Phrase("", bnFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = iCols;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    SecTable.AddCell(cell);
                }

                errStr = chkFull.Checked ? "Full" : "Partial";
                cell = new PdfPCell(new Phrase("DELIVERY DETAILS:  Partial/Full - " + errStr, bnFont));
                cell.BorderWidth = 0; cell.Colspan = iCols;
                SecTable.AddCell(cell);


                cell = new PdfPCell(new Phrase("Delivery To:" + cmbLocation.Text, chkBoldFont));
                cell.BorderWidth = 0; cell.Colspan = 3;
                SecTable.AddCell(cell);

                // When As-soon-as-possible is checked, that phrase replaces the picked delivery
                // date.
                errStr = chkAsap.Checked ? "As soon as possible" : dtpDeliveryDate.Text;
                cell = new PdfPCell(new Phrase("Delivery Date:" + errStr, chkBoldFont));
                cell.BorderWidth = 0; cell.Colspan = 3;
                SecTable.AddCell(cell);

                for (y = 0; y < 2; y++)
                {
                    cell = new PdfPCell(new Phrase("", bnFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = iCols;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    SecTable.AddCell(cell);
                }

                // Four columns hold label/value pairs for originator and recommending approver
                // side by side.
                PdfPTable table2 = new PdfPTable(4);
                table2.WidthPercentage = 100;
                table2.SetWidths(new float[] { 3.0f, 4.75f, 3.0f, 5.00f });
                table2.SpacingBefore = 2;

                hdrStr = new string[] { "ORIGINATOR", "RECOMMENDING APPROVAL" };
                for (x = 0; x < 2; x++)
                {
                    cell = new PdfPCell(new Phrase(hdrStr[x])); 
                    cell.Colspan = 2;
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    table2.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase("Name: ", chkBoldFont));
                table2.AddCell(cell);
                cell = new PdfPCell(new Phrase(lblEmployee.Text + employeeNo1, chkBoldFont));
                table2.AddCell(cell);

                errStr = optApproved2.Checked ? lblEmployee2.Text : "";
                cell = new PdfPCell(new Phrase("Name:", chkBoldFont));
                table2.AddCell(cell);
                cell = new PdfPCell(new Phrase(errStr + employeeNo2, chkBoldFont));
                table2.AddCell(cell);

                cell = new PdfPCell(new Phrase("Signature:", chkBoldFont));
                table2.AddCell(cell);
                // The same logo file is reloaded and scaled to 30x20 points. This one image
                // instance fills every signature cell here and in the final-approval table.
                imgName = System.Windows.Forms.Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                logo = System.Drawing.Image.FromFile(imgName);
                img = iTextSharp.text.Image.GetInstance(logo, System.Drawing.Imaging.ImageFormat.Jpeg);
                img.ScaleAbsolute(30f, 20f);
                cell = new PdfPCell(img);
                cell.HorizontalAlignment = 1;
                table2.AddCell(cell);

                cell = new PdfPCell(new Phrase("Signature:", chkBoldFont));
                table2.AddCell(cell);
                cell = new PdfPCell(img);
                cell.HorizontalAlignment = 1;
                table2.AddCell(cell);

                cell = new PdfPCell(new Phrase("Date:", chkBoldFont));
                table2.AddCell(cell);
                cell = new PdfPCell(new Phrase(dtpDate.Text, chkBoldFont));
                table2.AddCell(cell);
                // The approval date appears only when both the approver option and its print-date
                // box are checked, formatted as dd-MM-yyyy.
                errStr = (optApproved2.Checked && chkPrintDate2.Checked) ? (dtpDate2.Value.ToString("dd-MM-yyyy")) : "";
                cell = new PdfPCell(new Phrase("Date:", chkBoldFont));
                table2.AddCell(cell);
                cell = new PdfPCell(new Phrase(errStr, chkBoldFont));
                table2.AddCell(cell);

                // The final-approval block has the same column widths as table2, with 12 points of
                // space above it.
                PdfPTable table3 = new PdfPTable(4);
                table3.WidthPercentage = 100;
                table3.SetWidths(new float[] { 3.0f, 4.75f, 3.0f, 5.00f });
                table3.SpacingBefore = 12;

                cell = new PdfPCell(new Phrase("FINAL APPROVAL"));
                cell.Colspan = 4;
                cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                cell.HorizontalAlignment = 1;
                table3.AddCell(cell);

                cell = new PdfPCell(new Phrase("Name:", chkBoldFont));
                table3.AddCell(cell);
                // The name and bracketed designation span the three columns after the label.
                errStr = optApproved5.Checked ? lblEmployee5.Text : "";
                cell = new PdfPCell(new Phrase(errStr + employeeNo5, chkBoldFont));
                cell.Colspan = 3;
                table3.AddCell(cell);

                cell = new PdfPCell(new Phrase("Signature:", chkBoldFont));
                table3.AddCell(cell);
                cell = new PdfPCell(img);
                cell.HorizontalAlignment = 1;
                table3.AddCell(cell);

                errStr = (optApproved5.Checked && chkPrintDate5.Checked) ? (dtpDate5.Value.ToString("dd-MM-yyyy")) : "";
                cell = new PdfPCell(new Phrase("Date:", chkBoldFont));
                table3.AddCell(cell);
                cell = new PdfPCell(new Phrase(errStr, chkBoldFont));
                table3.AddCell(cell);

                // The order of these Add calls fixes the page order: header, items, approvals,
                // final approval, then the instructions and form footer.
                doc.Add(table1);
                doc.Add(SecTable);
                doc.Add(table2);
                doc.Add(table3);

                Paragraph p1 = new Paragraph("INSTRUCTIONS", bBFont);
                // The space above INSTRUCTIONS is txtLines2 × 4 points, e.g. 3 gives 12 points.
                p1.SpacingBefore = int.Parse(txtLines2.Text) * 4;

                errStr = "(1). The originator may attach 3 Quotations from suggested Suppliers, otherwise, he may coordinate with the Purchasing Dept. for obtaining such Quotations.";
                cell = new PdfPCell(new Phrase(errStr, bsFont));
                cell.BorderWidth = 0;
                Paragraph p2 = new Paragraph(errStr, bsFont);

                errStr = "(2). The originator of the request from the Department initiates the form and recommended by the Department Head to the Purchasing Dept. for procurement";
                Paragraph p3 = new Paragraph(errStr, bsFont);

                // A footer of three equal columns. Revision number and date stay blank; the form
                // number is fixed text.
                PdfPTable table4 = new PdfPTable(3);
                table4.WidthPercentage = 100;
                table4.SetWidths(new float[] { 5.25f, 5.25f, 5.25f });
                table4.SpacingBefore = 4;

                hdrStr = new string[] { "Rev. No", "Rev. Date", "Form No" };
                for (x = 0; x < 3; x++)
                {
                    cell = new PdfPCell(new Phrase(hdrStr[x]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    table4.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase("", chkFont));
                cell.HorizontalAlignment = 1;
                table4.AddCell(cell);
                cell = new PdfPCell(new Phrase("", chkFont));
                table4.AddCell(cell);

                cell = new PdfPCell(new Phrase("PUR-QP004-01", chkFont));
                cell.HorizontalAlignment = 1;
                table4.AddCell(cell);

                doc.Add(p1);
                doc.Add(p2);
                doc.Add(p3);
                doc.Add(table4);
                // Closing the document flushes and releases the file; it must happen before the
                // file is opened.
                doc.Close();
                Process prc = new Process();
                // Starting the file path itself relies on shell execution to open the PDF in its
                // associated application.
                ProcessStartInfo inf = new ProcessStartInfo(printingMedia + "PurchaseRequest.pdf");
                prc.StartInfo = inf;
                prc.Start();
            }
            catch (Exception eTest)
            {
                // The message is chosen by searching the exception text: a locked file asks the
                // user to close it, an access failure suggests another drive, and anything else
                // shows the raw message.
                if (eTest.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (eTest.ToString().Contains("required privilege") || eTest.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(eTest.Message.ToString());
                }
            }
        }
        /// <summary>
        /// On entry, a zero value is cleared so typing replaces it, and the box's Tag text is shown
        /// in lblJobDetails as a hint. Empty or non-numeric text makes float.Parse throw, which the
        /// empty catch ignores.
        /// </summary>
        private void txtLines_Enter(object sender, System.EventArgs e)
        {
            try
            {
                if (sender == txtLines1)
                {
                    if (float.Parse(txtLines1.Text) == 0)
                    {
                        txtLines1.Text = "";
                    }
                    lblJobDetails.Text = txtLines1.Tag.ToString();
                }
                else if (sender == txtLines2)
                {
                    if (float.Parse(txtLines2.Text) == 0)
                    {
                        txtLines2.Text = "";
                    }
                    lblJobDetails.Text = txtLines2.Tag.ToString();
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Accepts only digits and backspace (character 8); every other key is discarded by setting
        /// Handled.
        /// </summary>
        private void txtLines_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)	//backspace
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Undoes txtLines_Enter: an emptied box gets "0" back so later int.Parse calls succeed,
        /// and the label returns to the text stored in its own Tag.
        /// </summary>
        private void txtLines_Leave(object sender, System.EventArgs e)
        {
            if (sender == txtLines1)
            {
                if (txtLines1.Text.Equals(""))
                {
                    txtLines1.Text = "0";
                }
            }
            else if (sender == txtLines2)
            {
                if (txtLines2.Text.Equals(""))
                {
                    txtLines2.Text = "0";
                }
            }
            lblJobDetails.Text = lblJobDetails.Tag.ToString();
        }
        /// <summary>
        /// Clears a zero in the quantity, rate or txtDu box on entry. Only txtDu is tested for
        /// empty text first; for the other two, a parse failure is absorbed by the catch.
        /// </summary>
        private void txtQy_Enter(object sender, System.EventArgs e)
        {
            try
            {
                if (sender == txtQy)
                {
                    if (float.Parse(txtQy.Text) == 0)
                    {
                        txtQy.Text = "";
                    }
                }
                else if (sender == txtRt)
                {
                    if (float.Parse(txtRt.Text) == 0)
                    {
                        txtRt.Text = "";
                    }
                }
                else if (sender == txtDu)
                {
                    if (!txtDu.Text.Equals("") && float.Parse(txtDu.Text) == 0)
                    {
                        txtDu.Text = "";
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Opens the Miscellaneous dialog tagged with the reasons table name. After it closes, rows
        /// for the logged-in user are read from select_tempMasters and each one for that table is
        /// added to cmbReason, after the items already there.
        /// </summary>
        private void btnMasters_Click(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;

            string tblName = "", fData = "";
            try
            {
                Miscellaneous ifrm = new Miscellaneous();
                ifrm.Tag = "wopurchaserequestreasons";
                ifrm.ShowDialog();
            }
            catch (Exception) { }
            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    tblName = dr["tableName"].ToString();
                    fData = dr["fdata"].ToString();
                    if (tblName.Equals("wopurchaserequestreasons"))
                    {
                        cmbReason.Items.Add(fData);
                    }
                }
                dr.Close();
            }
            catch (Exception) { }
        }
        private void tabPage5_Click(object sender, System.EventArgs e)
        {

        }
        private void txtRt_TextChanged(object sender, System.EventArgs e)
        {

        }
        private void dtpEy_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The tooltip repeats the full supplier text, so a name wider than the combo box can still
        /// be read.
        /// </summary>
        private void cmbSupplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                toolTip1.SetToolTip(cmbSupplier, cmbSupplier.Text);
            }
            catch (Exception) { }

        }

    }


}
