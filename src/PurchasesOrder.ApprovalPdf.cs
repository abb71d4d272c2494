/*
 * Builds a purchase-order PDF from the form's current supplier, item grid, delivery and payment
 * choices, and approval records, and saves it under the configured printing-media folder. The
 * handler first saves two spacing values, then reads supplier contact data, approval names and
 * dates, and company and registry settings from the database into locals, each step in its own try
 * block. It then lays out a header table, an item table with totals and delivery lines, a terms
 * table, optional approval tables, fixed instruction lines and a form-number table, adding them to
 * the document in that order. The file is opened in the default viewer only when the click came
 * from btnPdfOrder. Failures while reading data are ignored, and failures while writing the file
 * are reported in a message box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Font = iTextSharp.text.Font;

namespace Welsaren
{
    public partial class PurchasesOrder : Form
    {
        private void btnPdfBradalix_Click(object sender, EventArgs e)
        {
            int i, j;
            // Eight columns for the item table. The same value is reused as a colspan in the other
            // tables, so changing it also changes those rows.
            int trnCols = 8;

            DataGridViewRow dr;

            string fileName = "";
            string companyName = "";
            string secondLine = "";
            string thirdLine = "";
            string showBorderInLogoPdf = "";
            string designation = "";

            string title = "PURCHASE ORDER";
            string contentBold = "0";
            int pdfContentSize = 0;

            // Declare out the variables outside of the try block if you still want to use it below the try-catch because 
            // of C# block scoping.
            TextInfo textInfo = null;
            // An en-US TextInfo with user overrides turned off, used to title-case database text
            // and checked items the same way on every machine. Text is lowered first because
            // ToTitleCase leaves all-caps words as they are: "12 KING ROAD" becomes "12 king road"
            // and then "12 King Road".
            textInfo = new CultureInfo("en-us", false).TextInfo;
            string mark = "";
            bool fullPartial = false;

            // Holds the approvalsInPurOrder registry value. Only "1" adds the approval tables. The
            // default "0" keeps them out if the setting is missing.
            string approvalsinPurorder = "0";
            string location = "";
            // Stays "0" unless an approval master row is found. The lookups for the second and
            // final approvers run only when it changes.
            string srcId = "0";
            string fEmployeeNo = "";
            string fEmployee = "";
            string fdate = "";
            string rEmployeeNo = "";
            string rEmployee = "";
            string rdate = "";
            string sEmployeeNo = "";
            string sEmployee = "";
            string sdate = "";

            string adress = "";
            string contactName = "";
            string tel = "";
            string mob = "";
            string fx = "";
            string email = "";
            string fDesignation = "";
            string rDesignation = "";
            string sDesignation = "";

            // One reader variable is shared by every query below. Each reader is closed before the
            // next command runs, because a connection with an open reader rejects further commands
            // unless multiple active result sets are enabled.
            SqlDataReader dr1 = null;

            //--saving on db
            try
            {
                // Stores both spacing counts from the text boxes under fixed keys by running the
                // same two-parameter command twice with new values. A failure here is swallowed,
                // so the PDF is still produced.
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40);

                cmdW.Parameters[0].Value = "pOrderPdflinesFApval2Insructions";
                cmdW.Parameters[1].Value = txtLines2.Text;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "pOrderPdflinesprodList2delivery";
                cmdW.Parameters[1].Value = txtLines1.Text;
                cmdW.ExecuteNonQuery();
            }
            catch (Exception ex1) { }

            //getting suplier  data
            try
            {
                // Looks up the supplier by the text shown in cmbCustomer and uses only the first
                // returned row. Any null column leaves its local as an empty string.
                cmdR.CommandText = "select_supplierDetails_on_supplier";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSupplier", SqlDbType.VarChar).Value = cmbCustomer.Text;
                dr1 = cmdR.ExecuteReader();
                if (dr1.Read())
                {
                    if (dr1["adress"] != DBNull.Value) { adress = dr1["adress"].ToString(); adress = textInfo.ToTitleCase(textInfo.ToLower(adress)); }
                    if (dr1["contactName"] != DBNull.Value) { contactName = dr1["contactName"].ToString(); contactName = textInfo.ToTitleCase(textInfo.ToLower(contactName)); }
                    if (dr1["phone"] != DBNull.Value) { tel = dr1["phone"].ToString(); }
                    if (dr1["mobile"] != DBNull.Value) { mob = dr1["mobile"].ToString(); }
                    if (dr1["fax"] != DBNull.Value) { fx = dr1["fax"].ToString(); }
                    if (dr1["emailId"] != DBNull.Value) { email = dr1["emailId"].ToString(); }
                    if (dr1["designation"] != DBNull.Value) { designation = dr1["designation"].ToString(); designation = textInfo.ToTitleCase(textInfo.ToLower(designation)); }
                }
                dr1.Close();
            }
            catch (Exception ex1) { }

            //getting employeenos 
            try
            {
                // Approval data is read only while the approval-number box is visible. Otherwise
                // every approver name, date and designation stays empty, and delivery prints as
                // "Partial".
                if (txtApprovalNo.Visible)
                {
                    cmdR.CommandText = "select_WoPurchaseRequestMaster_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtApprovalNo.Text.Trim();
                    dr1 = cmdR.ExecuteReader();
                    if (dr1.Read())
                    {
                        // Only the exact value "Y" counts as full delivery. Any other value, or no
                        // row at all, gives "Partial" at the delivery line.
                        fullPartial = dr1["deliveryfull"].ToString().Equals("Y") ? true : false;
                        location = dr1["location"].ToString();
                        srcId = dr1["srcId"].ToString();
                        fEmployeeNo = dr1["employeeNo"].ToString();
                        fEmployee = dr1["employee"].ToString();
                        fdate = dr1["fdate"].ToString();
                    }
                    dr1.Close();
                }

                if (!srcId.Equals("0"))
                {
                    cmdR.CommandText = "select_WoPurchaseRequestCheckingSub_on_SrcId_LocationId";
                    cmdR.Parameters.Clear();
                    // The string srcId is passed to an Int parameter and converted when the
                    // command runs. The location id is fixed at 1 for both sub-table lookups.
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    dr1 = cmdR.ExecuteReader();
                    if (dr1.Read())
                    {
                        rEmployeeNo = dr1["employeeNo"].ToString();
                        rEmployee = dr1["employee"].ToString();
                        rdate = dr1["fdate"].ToString();

                    }
                    dr1.Close();

                    // Runs a second procedure with the parameters still in place from the checking
                    // query, so both lookups use the same srcId and location. Clearing the
                    // parameters between them would send the second call without arguments.
                    cmdR.CommandText = "select_WoPurchaseRequestPassingSub_on_SrcId_LocationId";
                    dr1 = cmdR.ExecuteReader();
                    if (dr1.Read())
                    {
                        sEmployeeNo = dr1["employeeNo"].ToString();
                        sEmployee = dr1["employee"].ToString();
                        sdate = dr1["fdate"].ToString();
                    }
                    dr1.Close();
                }

                // Designations are fetched only when an originator was found, so recommending and
                // final designations also stay empty without one. Each result is wrapped as "
                // [value]" so it can be added straight after the name.
                if (!fEmployeeNo.Equals(""))
                {
                    cmdR.CommandText = "get_designation_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = fEmployeeNo;
                    // If any step in this block throws, for example ToString on a null scalar, the
                    // catch leaves every value not yet filled at its empty default.
                    fDesignation = " [" + cmdR.ExecuteScalar().ToString() + "]";
                    if (!rEmployeeNo.Equals(""))
                    {
                        // Reuses the single @pEmployeeNo parameter and changes only its value for
                        // the next employee.
                        cmdR.Parameters[0].Value = rEmployeeNo;
                        rDesignation = " [" + cmdR.ExecuteScalar().ToString() + "]";
                    }
                    if (!sEmployeeNo.Equals(""))
                    {
                        cmdR.Parameters[0].Value = sEmployeeNo;
                        sDesignation = " [" + cmdR.ExecuteScalar().ToString() + "]";
                    }
                }
            }
            catch (Exception ex1) { }

            contactName = contactName + (designation.Equals("") ? "" : (" [" + designation + "]"));
            // The email printed always comes from lblEmail, replacing whatever the supplier query
            // returned.
            email = lblEmail.Text;

            // A4 page with margins of 50 points left, right and top and 35 points bottom.
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            Font titleFont = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font normalFont = FontFactory.GetFont(DbModule.pdfFontName, 0);
            Font heading1 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font heading2 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            Font heading3 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            Font heading4 = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            Font heading5 = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL);
            Font heading6 = FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL);
            try
            {
                // Reads company header lines and registry settings in one query. Each row is read
                // by position, with the key in column 0 and the value in column 1, so
                // registryTable's rows must line up with that two-column shape for the UNION to
                // work.
                string sqlCommand = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel','approvalsInPurOrder')";
                cmdT.CommandText = sqlCommand;
                dr1 = cmdT.ExecuteReader();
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
                        contentBold = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("reportContentSize"))
                    {
                        // A non-numeric reportContentSize throws here. The outer catch then shows
                        // the message before any file is created. If the key is absent, the size
                        // stays 0.
                        pdfContentSize = int.Parse(dr1[1].ToString());
                    }
                    else if (dr1[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                        showBorderInLogoPdf = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("approvalsInPurOrder"))
                    {
                        approvalsinPurorder = dr1[1].ToString();
                    }
                }
                dr1.Close();

                // The printing-media path is joined directly to "PurchaseOrder.pdf" with no
                // separator added, so the setting has to end with a folder separator.
                fileName = ConfigurationManager.AppSettings["printingMedia"];
                // Built only after the settings loop because both its size and its weight come
                // from the registry. Only "1" selects bold.
                Font heading7 = FontFactory.GetFont(DbModule.pdfFontName, (float)pdfContentSize, contentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                PdfWriter writer;
                try
                {
                    // FileMode.Create overwrites any earlier PurchaseOrder.pdf in the folder. The
                    // page-event handler is attached before Open so it is in place for the first
                    // page.
                    writer = PdfWriter.GetInstance(document, new FileStream(fileName + "PurchaseOrder.pdf", FileMode.Create));
                    TwoColumnHeaderFooter ev = new TwoColumnHeaderFooter();
                    writer.PageEvent = ev;
                    document.Open();
                }
                catch (Exception e1)
                {
                    mark = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // If the exception text mentions "privilege", a fixed hint about the drive is
                    // shown. Otherwise the message and the target folder are shown, and the
                    // handler returns without writing anything.
                    MessageBox.Show((e1.ToString().Contains("privilege") ? mark : e1.Message + " " + fileName + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }

                // The header is a five-column table. Its rows are filled in the order cells are
                // added, so the order of the blocks below sets the layout.
                PdfPTable headerTable = new PdfPTable(5);
                headerTable.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();

                // When the showCustomerLogo value is "1", a logo cell spanning five rows is added
                // first. A missing image file throws, and the outer catch reports it.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    string filePath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    System.Drawing.Image image1 = System.Drawing.Image.FromFile(filePath);
                    iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(image1, System.Drawing.Imaging.ImageFormat.Jpeg);
                    // Scales the logo to 100 by 61 points and draws a one-point black box around
                    // it.
                    image.ScaleAbsolute(100f, 61f);
                    image.Border = iTextSharp.text.Rectangle.BOX;
                    image.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    image.BorderWidth = 1f;

                    cell = new PdfPCell(image);
                    cell.Rowspan = 5;
                    headerTable.AddCell(cell);
                }

                cell = new PdfPCell(new iTextSharp.text.Phrase(companyName, titleFont));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols - 1;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                headerTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase(secondLine, heading3));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols - 1;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                headerTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("", heading3));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols - 1;
                cell.Rowspan = 2;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                headerTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase(title, heading1));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols - 1;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                headerTable.AddCell(cell);

                // Four borderless empty cells used as vertical spacing under the title.
                for (i = 0; i < 4; i++)
                {
                    cell = new PdfPCell(new iTextSharp.text.Phrase("", heading3));
                    cell.BorderWidth = 0;
                    cell.Colspan = trnCols;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    headerTable.AddCell(cell);
                }

                //---sales order--jobCard
                cell = new PdfPCell(new iTextSharp.text.Phrase("ORDER REF#:" + txtOrderNo.Text + "/" + dtpDate.Text, heading4));
                cell.BorderWidth = 0;
                // With no work order, the reference cell spans all five header columns. With one,
                // it takes 3 and the right-aligned work-order cell takes the other 2, so the row
                // still totals 5.
                if (lblWorkOrder1.Text.Equals(""))
                {
                    cell.Colspan = 5;
                    headerTable.AddCell(cell);
                }
                else
                {
                    cell.Colspan = 3;
                    headerTable.AddCell(cell);
                }

                if (!lblWorkOrder1.Text.Equals(""))
                {
                    cell = new PdfPCell(new iTextSharp.text.Phrase("Workorder#:" + lblWorkOrder1.Text, heading4));
                    cell.BorderWidth = 0;
                    cell.Colspan = 2;
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    headerTable.AddCell(cell);
                }

                cell = new PdfPCell(new iTextSharp.text.Phrase("", heading3));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols;
                cell.Rowspan = 2;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                headerTable.AddCell(cell);

                //-----customer details
                cell = new PdfPCell(new iTextSharp.text.Phrase("SUPPLIER:" + cmbCustomer.Text, heading4));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols;
                headerTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("Contact Person:" + contactName, heading5));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols;
                headerTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase(adress, heading5));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols;
                headerTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("Tel:" + tel, heading5));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                headerTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("Fax:" + fx, heading5));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                headerTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("Mobile:" + mob, heading5));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                headerTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("Email:" + email, heading5));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                headerTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("", heading3));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols;
                cell.Rowspan = 2;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                headerTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("", heading3));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols;
                cell.Rowspan = 2;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                headerTable.AddCell(cell);

                for (i = 0; i < 1; i++)
                {
                    cell = new PdfPCell(new iTextSharp.text.Phrase("", heading3));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    headerTable.AddCell(cell);
                }

                //------table
                PdfPTable pdfTable = new PdfPTable(trnCols);
                pdfTable.WidthPercentage = 100;
                // Relative widths sum to 15.75, so for example the description column gets
                // 4/15.75, about 25% of the page width. Any change to trnCols needs a matching
                // change to this array and to the header labels.
                pdfTable.SetWidths(new float[] { .75f, 4f, 1f, 1.5f, 2f, 2f, 2.5f, 2f });
                pdfTable.SpacingBefore = 4f;

                for (i = 0, j = 1; i < trnCols; i++)
                {
                    // Eight labels, one per item column. The loop indexes this array by i up to
                    // trnCols.
                    string[] headerText = { "S#", "Description", "Qty", "Unit", "Unit Price [SAR]", "Unit Price [USD]", "Total Price [SAR]", "Total Price [USD]" };
                    cell = new PdfPCell(new iTextSharp.text.Phrase(headerText[i]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    pdfTable.AddCell(cell);
                }

                // Marks the gray label row as a header, so it repeats at the top of each page the
                // table spans.
                pdfTable.HeaderRows = 1;

                // Stops one row short of g1.Rows.Count, so the grid's last row is never printed.
                for (i = 0; i < g1.Rows.Count - 1; i++)
                {
                    dr = g1.Rows[i];
                    // A row is printed only when its ic, it and qy cells are all non-empty. A cell
                    // whose Value is null throws here and ends the PDF via the outer catch.
                    if (!dr.Cells[ic].Value.ToString().Equals("") && !dr.Cells[it].Value.ToString().Equals("") && !dr.Cells[qy].Value.ToString().Equals(""))
                    {

                        // The serial number is the grid index plus one, not a running count. If
                        // grid row 2 is skipped, the printed numbers run 1, 3.
                        cell = new PdfPCell(new iTextSharp.text.Phrase((i + 1).ToString(), heading7));
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        pdfTable.AddCell(cell);

                        cell = new PdfPCell(new iTextSharp.text.Phrase(dr.Cells[it].Value.ToString(), heading7));
                        pdfTable.AddCell(cell);

                        cell = new PdfPCell(new iTextSharp.text.Phrase(dr.Cells[qy].Value.ToString(), heading7));
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        pdfTable.AddCell(cell);

                        cell = new PdfPCell(new iTextSharp.text.Phrase(dr.Cells[ut].Value.ToString(), heading7));
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        pdfTable.AddCell(cell);

                        cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        pdfTable.AddCell(cell);

                        cell = new PdfPCell(new iTextSharp.text.Phrase("", heading7));
                        cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        pdfTable.AddCell(cell);

                        cell = new PdfPCell(new iTextSharp.text.Phrase(dr.Cells[am].Value.ToString(), heading7));
                        cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        pdfTable.AddCell(cell);

                        cell = new PdfPCell(new iTextSharp.text.Phrase("", heading7));
                        cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        pdfTable.AddCell(cell);
                    }
                }

                //--grandtotal
                cell = new PdfPCell(new iTextSharp.text.Phrase("TOTAL ESTIMATED COST ", heading4));
                // The label spans 6 columns, then the total and an empty cell take one each,
                // filling all 8 columns.
                cell.Colspan = trnCols - 2;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase(lblGrandTotal.Text, heading4));
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                pdfTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("", heading4));
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                pdfTable.AddCell(cell);

                // Adds four blank rows per unit typed in txtLines1, so 3 gives 12 spacer rows
                // before the delivery details. Non-numeric text throws, and the outer catch shows
                // the message.
                for (i = 0; i < int.Parse(txtLines1.Text) * 4; i++)
                {
                    cell = new PdfPCell(new iTextSharp.text.Phrase("", heading3));
                    cell.BorderWidth = 0;
                    cell.Colspan = trnCols;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    pdfTable.AddCell(cell);
                }

                mark = fullPartial ? "Full" : "Partial";
                cell = new PdfPCell(new iTextSharp.text.Phrase("DELIVERY DETAILS:  Partial/Full - " + mark, heading3));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols;
                pdfTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("Delivery To:" + location, heading5));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                pdfTable.AddCell(cell);

                // When the ASAP box is checked, the fixed text replaces the delivery date picker's
                // value.
                mark = chkAsap.Checked ? "As soon as possible" : dtpDeliveryDate.Text;
                cell = new PdfPCell(new iTextSharp.text.Phrase("Delivery Date:" + mark, heading5));
                cell.BorderWidth = 0;
                cell.Colspan = trnCols - 2;
                pdfTable.AddCell(cell);

                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new iTextSharp.text.Phrase("", heading3));
                    cell.BorderWidth = 0;
                    cell.Colspan = trnCols;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    pdfTable.AddCell(cell);
                }

                //--term table
                PdfPTable termTable = new PdfPTable(2);
                termTable.WidthPercentage = 100;
                // Two columns of nearly equal width, 7.75 to 8.
                termTable.SetWidths(new float[] { 7.75f, 8f });
                termTable.SpacingBefore = 2f;

                for (i = 0; i < 2; i++)
                {
                    string[] headerText = { "DELIVERY TERMS", "PAYMENT TERMS" };
                    cell = new PdfPCell(new iTextSharp.text.Phrase(headerText[i]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    termTable.AddCell(cell);
                }

                // A 10-by-2 grid filled with "NA" to mark empty slots. Column 0 takes the checked
                // payment items and column 1 the checked delivery items, both by position. More
                // than ten checked items in either list throws.
                string[,] chkString = new string[10, 2];
                for (i = 0; i < 10; i++)
                {
                    chkString[i, 0] = "NA";
                    chkString[i, 1] = "NA";
                }

                for (i = 0; i < chkDelivery.CheckedItems.Count; i++)
                {
                    // Checked items are lowered and then title-cased, so an item typed "NA"
                    // becomes "Na" and can never be mistaken for an empty slot.
                    mark = textInfo.ToTitleCase(textInfo.ToLower(chkDelivery.CheckedItems[i].ToString()));
                    chkString[i, 1] = mark;
                }

                for (i = 0; i < chkPayment.CheckedItems.Count; i++)
                {
                    mark = textInfo.ToTitleCase(textInfo.ToLower(chkPayment.CheckedItems[i].ToString()));
                    chkString[i, 0] = mark;
                }

                for (i = 0; i < 10; i++)
                {
                    // A row is printed when either side has an item, and the missing side prints
                    // blank. With 3 payment and 1 delivery items checked, rows 2 and 3 have an
                    // empty delivery cell.
                    if (!chkString[i, 0].Equals("NA") || !chkString[i, 1].Equals("NA"))
                    {
                        string dprPmt = chkString[i, 0].Equals("NA") ? "" : chkString[i, 0];
                        cell = new PdfPCell(new iTextSharp.text.Phrase(dprPmt, heading3));
                        cell.BorderWidth = 1;
                        termTable.AddCell(cell);

                        dprPmt = chkString[i, 1].Equals("NA") ? "" : chkString[i, 1];
                        cell = new PdfPCell(new iTextSharp.text.Phrase(dprPmt, heading3));
                        cell.BorderWidth = 1;
                        termTable.AddCell(cell);
                    }
                }
                // Blank borderless spacer cells below the terms.
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new iTextSharp.text.Phrase("", heading3));
                    cell.BorderWidth = 0;
                    cell.Colspan = trnCols;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    termTable.AddCell(cell);
                }

                PdfPTable fapprovalTable = null, optionalTable = null;
                // Both approval tables are built and added only when the registry flag is "1".
                // Otherwise both stay null and are skipped at the add step below.
                if (approvalsinPurorder.Equals("1"))
                {
                    // Four columns laid out as label/value pairs. The originator pair fills the
                    // left half and the recommending pair the right half of each row.
                    fapprovalTable = new PdfPTable(4);
                    fapprovalTable.WidthPercentage = 100;
                    fapprovalTable.SetWidths(new float[] { 3f, 4.75f, 3f, 5f });
                    fapprovalTable.SpacingBefore = 2f;

                    for (i = 0; i < 2; i++)
                    {
                        string[] headerText = { "ORIGINATOR", "RECOMMENDING APPROVAL" };
                        cell = new PdfPCell(new iTextSharp.text.Phrase(headerText[i]));
                        cell.Colspan = 2;
                        cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        fapprovalTable.AddCell(cell);
                    }
                    // Each approver is shown by name with the bracketed designation appended.
                    // Signature and date values are left blank to be filled in by hand.
                    cell = new PdfPCell(new iTextSharp.text.Phrase("Name: ", heading5));
                    fapprovalTable.AddCell(cell);
                    cell = new PdfPCell(new iTextSharp.text.Phrase((fEmployee + fDesignation), heading5));
                    fapprovalTable.AddCell(cell);

                    cell = new PdfPCell(new iTextSharp.text.Phrase("Name: ", heading5));
                    fapprovalTable.AddCell(cell);
                    cell = new PdfPCell(new iTextSharp.text.Phrase((rEmployee + rDesignation), heading5));
                    fapprovalTable.AddCell(cell);

                    cell = new PdfPCell(new iTextSharp.text.Phrase("Signature:", heading5));
                    fapprovalTable.AddCell(cell);
                    cell = new PdfPCell(new iTextSharp.text.Phrase("", heading5));
                    fapprovalTable.AddCell(cell);

                    cell = new PdfPCell(new iTextSharp.text.Phrase("Signature:", heading5));
                    fapprovalTable.AddCell(cell);
                    cell = new PdfPCell(new iTextSharp.text.Phrase("", heading5));
                    fapprovalTable.AddCell(cell);

                    cell = new PdfPCell(new iTextSharp.text.Phrase("Date:", heading5));
                    fapprovalTable.AddCell(cell);
                    cell = new PdfPCell(new iTextSharp.text.Phrase("", heading5));
                    fapprovalTable.AddCell(cell);

                    cell = new PdfPCell(new iTextSharp.text.Phrase("Date:", heading5));
                    fapprovalTable.AddCell(cell);
                    cell = new PdfPCell(new iTextSharp.text.Phrase("", heading5));
                    fapprovalTable.AddCell(cell);

                    for (i = 0; i < 2; i++)
                    {
                        cell = new PdfPCell(new iTextSharp.text.Phrase("", heading3));
                        cell.BorderWidth = 0;
                        cell.Colspan = trnCols;
                        cell.Rowspan = 2;
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        fapprovalTable.AddCell(cell);
                    }

                    //-------3rd fapproval table
                    optionalTable = new PdfPTable(4);
                    optionalTable.WidthPercentage = 100;
                    optionalTable.SetWidths(new float[] { 3f, 4.75f, 3f, 5f });
                    optionalTable.SpacingBefore = 4f;

                    cell = new PdfPCell(new iTextSharp.text.Phrase("FINAL APPROVAL"));
                    cell.Colspan = 4;
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    optionalTable.AddCell(cell);

                    cell = new PdfPCell(new iTextSharp.text.Phrase("Name: ", heading5));
                    optionalTable.AddCell(cell);
                    // The final approver's name spans the remaining three columns, so the name row
                    // is full width.
                    cell = new PdfPCell(new iTextSharp.text.Phrase((sEmployee + sDesignation), heading5));
                    cell.Colspan = 3;
                    optionalTable.AddCell(cell);

                    cell = new PdfPCell(new iTextSharp.text.Phrase("Signature", heading5));
                    optionalTable.AddCell(cell);
                    cell = new PdfPCell(new iTextSharp.text.Phrase("", heading5));
                    optionalTable.AddCell(cell);

                    cell = new PdfPCell(new iTextSharp.text.Phrase("Date:", heading5));
                    optionalTable.AddCell(cell);
                    cell = new PdfPCell(new iTextSharp.text.Phrase("", heading5));
                    optionalTable.AddCell(cell);
                }

                //------------------instructions
                Paragraph text = new Paragraph("INSTRUCTIONS", heading4);
                // The gap before the heading is four points per unit in txtLines2, so 5 gives 20
                // points. Non-numeric text throws, and the outer catch reports it.
                text.SpacingBefore = (int.Parse(txtLines2.Text) * 4);

                mark = "(1).  Supplier to confirm receipt and acceptance of Purchase Order with its Order Confirmation including Delivery Terms and Payment Terms";
                cell = new PdfPCell(new iTextSharp.text.Phrase(mark, heading6));
                cell.BorderWidth = 0;
                Paragraph line1 = new Paragraph(mark, heading6);

                mark = "(2).  Supplier's Invoice and/or Delivery Receipt against this P.O must be submitted to Bradalix with a copy of this P.O";
                Paragraph line2 = new Paragraph(mark, heading6);

                mark = "(3).  This P.O must bear BradaLix company stamp to be considered valid and legitimate";
                Paragraph line3 = new Paragraph(mark, heading6);

                //--------------creating table 3
                PdfPTable formTable = new PdfPTable(3);
                formTable.WidthPercentage = 100;
                formTable.SetWidths(new float[] { 5.25f, 5.25f, 5.25f });
                formTable.SpacingBefore = 4f;

                for (i = 0; i < 3; i++)
                {
                    string[] headerText = { "Rev. No", "Rev. Date", "Form No" };
                    cell = new PdfPCell(new iTextSharp.text.Phrase(headerText[i]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    formTable.AddCell(cell);
                }

                cell = new PdfPCell(new iTextSharp.text.Phrase("", heading7));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                formTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("", heading7));
                formTable.AddCell(cell);

                cell = new PdfPCell(new iTextSharp.text.Phrase("PUR-QP004-01", heading7));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                formTable.AddCell(cell);

                //----------------table--
                document.Add(headerTable);
                document.Add(pdfTable);
                document.Add(termTable);
                if (approvalsinPurorder.Equals("1"))
                {
                    // Added only under the same flag that built them, so the null tables are never
                    // passed to Add.
                    document.Add(fapprovalTable);
                    document.Add(optionalTable);
                }
                document.Add(text);
                document.Add(line1);
                document.Add(line2);
                document.Add(line3);
                document.Add(formTable);

                // Closing the document finishes the PDF and releases the file, so this has to
                // happen before the viewer is started.
                document.Close();
                //----------
                if (sender == btnPdfOrder)
                {
                    // Only the btnPdfOrder sender opens the file, using the system's default
                    // program for PDF files. Any other sender leaves the file written to disk
                    // without opening it.
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(fileName + "PurchaseOrder.pdf");
                    process.StartInfo = startInfo;
                    process.Start();
                }
            }
            catch (Exception ex)
            {
                // The error is classified by searching the exception text. A locked file, usually
                // one still open in a viewer, gets a hint to close it. Access errors get a hint to
                // change the drive.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else { MessageBox.Show(ex.Message); }
            }
        }
    }
}
