/*
 * Builds a payment voucher PDF from the form's current field values and opens it. The click
 * handler reads the company lines and text styling from companyTable and registryTable through the
 * shared cmdT command. It reads the output folder and the logo switch from application settings.
 * It then lays every line out as borderless cells of a single five-column PdfPTable, using
 * full-width blank cells as vertical spacing. When the second-copy box is ticked, a second voucher
 * body is appended after a configurable gap. The file is written as Voucher.pdf in the configured
 * folder and handed to the shell to open, and known file errors become short messages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Net.Mail;
using System.Globalization;
using ADODB;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Font = iTextSharp.text.Font;

namespace Welsaren
{
    public partial class SuppliersPayment : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.ComboBox cmbParty;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.ComboBox cmbBank;
        private System.Windows.Forms.TextBox txtBankCharges;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.TextBox txtNonCashNo;
        private System.Windows.Forms.TextBox txtLessRs;
        private System.Windows.Forms.DateTimePicker dtpChequeDate;
        private System.Windows.Forms.TextBox txtRemarks;
        /// <summary>
        /// When checked, a second voucher is appended after the first, preceded by a gap whose size
        /// comes from txtPrintVoucherReceiptGap.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrintVoucherReceipt2;
        /// <summary>
        /// Parsed as an integer and multiplied by five to give the number of blank spacer cells
        /// placed between the two copies.
        /// </summary>
        private System.Windows.Forms.TextBox txtPrintVoucherReceiptGap;
        /// <summary>
        /// The text before the first ':' is used as the currency prefix on printed amounts; with no
        /// ':' the global DbModule.gCurrency is used instead.
        /// </summary>
        private System.Windows.Forms.Label lblCurrency;
        /// <summary>
        /// Parsed as an integer to set how many table rows the logo cell spans; non-numeric text
        /// throws and is reported by the outer catch.
        /// </summary>
        private System.Windows.Forms.TextBox txtLogoRowspan;
        /// <summary>
        /// Shared command reused for the settings query, so its connection must already be assigned
        /// and open before printing, or ExecuteReader throws.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdT;
        private System.Windows.Forms.ToolStripProgressBar mainPgbar;
        private short en;

        /// <summary>
        /// Control flows top to bottom: load settings, create the PDF file, build one table, add
        /// it, close the document and launch it. A failure while creating the file returns early
        /// from the inner catch; any later failure drops to the outer catch, which closes what is
        /// open and shows a message.
        /// </summary>
        private void btnPrintVoucher_Click(object sender, System.EventArgs e) {
            // The bar is shown at 25 and moved to 125 once settings are read; it is hidden at the
            // end of the handler rather than filled.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int i=0;
            string s = "";
            string printingMedia="";
            string showCustomerLogo = "0";
            string companyName = "", secondline="";
            TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
            string reportHeader = "Expenses Report [Work Order#:" + txtEntryNo.Text + "]";
            string reportContentBold = "0";
            int reportContentSize = 0;
            // A4 page with left, right, top and bottom margins of 50, 50, 50 and 35 points, in the
            // order the iTextSharp Document constructor takes them.
            Document doc = new Document(PageSize.A4, 50, 50, 50, 35);
            FileStream fs = null;
            try{
                    // The app setting must be an integer; a missing or non-numeric value throws
                    // here and is reported through the outer catch's message box.
                    BaseColor defaultcolor = CModule.getForeColor(int.Parse(
                    System.Configuration.ConfigurationManager.AppSettings["pdfReportContentColor"]));
                    Font fontVat = FontFactory.GetFont(DbModule.pdfFontName, 20,
                            iTextSharp.text.Font.BOLD, defaultcolor);
                    Font font = FontFactory.GetFont(DbModule.pdfFontName, 0, defaultcolor);
                    Font fontReportHeader = FontFactory.GetFont(DbModule.pdfFontName, 15,
                            iTextSharp.text.Font.BOLD, defaultcolor);
                    Font fontItalic = FontFactory.GetFont(DbModule.pdfFontName, 10,
                            iTextSharp.text.Font.NORMAL, defaultcolor);
                    Font fontCompany = FontFactory.GetFont(DbModule.pdfFontName, 10,
                            iTextSharp.text.Font.BOLD, defaultcolor);
                    Font fontReportHeader1 = FontFactory.GetFont(DbModule.pdfFontName, 12,
                            iTextSharp.text.Font.BOLD, defaultcolor);
                    Font fontSalesInvoice = FontFactory.GetFont(DbModule.pdfFontName, 9,
                            iTextSharp.text.Font.NORMAL, defaultcolor);
               string showLogoInSmallBorder="";
               // The UNION needs registryTable to return exactly two columns compatible with
               // fentry and entryvalue, because it is selected with '*'. Rows come back as
               // key/value pairs.
               string 
                query1 = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION "
                         + "select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize'"
                         +",'showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                cmdT.CommandText = query1;
                SqlDataReader exportDr = cmdT.ExecuteReader();
                // Only five keys are picked out here; any other returned keys are ignored. If a
                // key appears more than once, the last row read wins. A non-integer
                // reportContentSize throws and reaches the outer catch.
                while (exportDr.Read()){
                    if(exportDr[0].ToString().Equals("companyName"))
                        companyName = exportDr[1].ToString();
                    else if(exportDr[0].ToString().Equals("secondLine"))
                        secondline =exportDr[1].ToString();
                    else if(exportDr[0].ToString().Equals("reportContentBold"))
                        reportContentBold=exportDr[1].ToString();
                    else if(exportDr[0].ToString().Equals("reportContentSize"))
                        reportContentSize=int.Parse(exportDr[1].ToString());
                    else if(exportDr[0].ToString().Equals("showBorderInLogoPdf"))
                        showLogoInSmallBorder=exportDr[1].ToString();
                }
                // The reader must be closed before cmdT's connection can run another command.
                exportDr.Close();
                mainPgbar.Value = 125;
                // This folder path is concatenated directly with "Voucher.pdf", so it must already
                // end with a path separator.
                printingMedia=(System.Configuration.ConfigurationManager.AppSettings["printingMedia"]);
                showCustomerLogo=(System.Configuration.ConfigurationManager.AppSettings["showCustomerLogo"]);
	            // Built only after the query, because size and weight come from reportContentSize
	            // and reportContentBold. Bold is used only when that setting is exactly "1"; if
	            // the key is absent, size stays 0.
	            Font fontReportContent =
                        FontFactory.GetFont(DbModule.pdfFontName,reportContentSize , 
                                reportContentBold.Equals("1")? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, defaultcolor);	
                PdfWriter wri;
                TwoColumnHeaderFooter ev;
                try{
                    // FileMode.Create overwrites any earlier Voucher.pdf. The stream is kept in fs
                    // so both catch blocks can close it if a later step fails.
                    wri = PdfWriter.GetInstance(doc, fs = new FileStream(
                    printingMedia+"Voucher.pdf", FileMode.Create));
                    ev = new TwoColumnHeaderFooter();
                    wri.PageEvent = ev;
                    doc.Open();                    
                }catch(Exception ex){
                    // The stream is closed so the half-created file is released. A failure whose
                    // text mentions "privilege" gets the short drive hint; any other failure shows
                    // the full exception with the folder path.
                    if(fs!=null) fs.Close();
                    s="Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? s : 
                                    ex.ToString() + " " + printingMedia + 
                                    " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }                                
                // Every row below is a set of cells whose colspans add up to 5, so cells wrap onto
                // a new row exactly when 5 columns are filled.
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100;
                PdfPCell cell= new PdfPCell();
                // This shared flag is cleared for the duration of the build and set back to true
                // only at the end of the successful path.
                DbModule.showPageNoPdf=false;
            // The logo is used only when the showCustomerLogo app setting is exactly "1". The file
            // path is fixed under the application's Images folder, and a missing file throws and
            // is reported by the outer catch.
            if(showCustomerLogo.Equals("1")){
                    string sourcePath = System.Windows.Forms.Application.StartupPath+"\\Images\\LOGO100x60.jpg";
                    System.Drawing.Image img1 = System.Drawing.Image.FromFile(sourcePath);
                    iTextSharp.text.Image gif =
                         iTextSharp.text.Image.GetInstance(img1, System.Drawing.Imaging.ImageFormat.Jpeg);
                    gif.ScaleAbsolute(100f, 61f);
                    // A showBorderInLogoPdf value of "0" gives a white, zero-width border and "1"
                    // a thin black one; any other value leaves the image's default border
                    // settings.
                    if (showLogoInSmallBorder.Equals("0"))
                                 {
                                gif.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                gif.BorderWidth = 0f;
                                }
                                else if (showLogoInSmallBorder.Equals("1"))
                                {
                                gif.BorderColor = iTextSharp.text.BaseColor.BLACK;
                                gif.BorderWidth = 0.001f;
                                }
                                  // 15 is the sum of the top, bottom, left and right border flags
                                  // (1+2+4+8), so the border, if any, is drawn on all four sides.
                                  gif.Border=15;
                    cell = new PdfPCell(gif);
                cell.BorderWidth=0f;
                // The logo occupies the first column for the parsed number of rows; later
                // full-width cells are laid out around it by iTextSharp.
                cell.Rowspan=int.Parse(txtLogoRowspan.Text);
                table.AddCell(cell);
            }
                cell = new PdfPCell(new Phrase(companyName, fontVat));
                cell.BorderWidth=0f;
                cell.Colspan=5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(secondline, fontCompany));
                cell.BorderWidth=0f;
                cell.Colspan=5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                // Each blank cell spans all five columns and two rows and is the only spacing
                // device used; changing these loop counts moves every following line up or down.
                for(i=0;i<2;i++){
                cell = new PdfPCell(new Phrase("", fontCompany));
                cell.BorderWidth=0f;
                cell.Colspan=5;
                cell.Rowspan=2;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                }
                
                cell = new PdfPCell(new Phrase("PAYMENT VOUCHER", fontReportHeader));
                cell.BorderWidth=0f;
                cell.Colspan=5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                for(i=0;i<5;i++){
                cell = new PdfPCell(new Phrase("", fontCompany));
                cell.BorderWidth=0f;
                cell.Colspan=5;
                cell.Rowspan=2;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                }
                // The padded labels line the colons up only in a fixed-width font; the left part
                // spans 3 columns and the right part 2, which fills one row.
                cell = new PdfPCell(new Phrase("Payee       :"+cmbParty.Text, fontReportContent));
                cell.BorderWidth = 0.0f;
                cell.Colspan=3;
                table.AddCell(cell);                
                cell = new PdfPCell(new Phrase("Voucher#    :"+txtEntryNo.Text, fontReportContent));
                cell.BorderWidth = 0.0f;
                cell.Colspan=2;
                table.AddCell(cell);                
                // Tag is expected to hold the payee code; if it is null, ToString throws and the
                // outer catch shows the exception message.
                cell = new PdfPCell(new Phrase("Payee Code  :"+this.cmbParty.Tag.ToString(), fontReportContent));
                cell.Colspan=3;
                cell.BorderWidth=0f;
                table.AddCell(cell);
                // Dashes in the picker's displayed text become slashes, so the printed form
                // depends on the picker's format setting.
                cell = new PdfPCell(new Phrase("Date        :"+dtpDate.Text.Replace("-","/"), fontReportContent));
                cell.BorderWidth=0f;
                cell.Colspan=2;
                table.AddCell(cell);
                for(i=0;i<3;i++){
                cell = new PdfPCell(new Phrase("", fontCompany));
                cell.BorderWidth=0f;
                cell.Colspan=5;
                cell.Rowspan=2;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                }
                string[] currencyPart =this.lblCurrency.Text.Split(':');
                // Trace: a mode of "CHEQUE", a currency label of "EUR:rate" and an amount text of
                // "150.00" give "Amount in [CHEQUE]:EUR 150.00".
                s="Amount in ["+this.cmbMode.Text+"]:"+(currencyPart.Length>1? currencyPart[0]: DbModule.gCurrency)+" "+this.txtAmount.Text;
                cell = new PdfPCell(new Phrase(s, fontReportContent));
                cell.BorderWidth=0f;
                cell.Colspan=3;
                table.AddCell(cell);
                s="";
                // float.Parse uses the current culture, and empty or non-numeric text throws into
                // the outer catch. For zero or negative values, an empty 2-column cell is still
                // added so the row stays complete.
                if(float.Parse(this.txtLessRs.Text)>0f){
                    s="Discount Received:"+(currencyPart.Length>1? currencyPart[0]: DbModule.gCurrency)+" "+this.txtLessRs.Text;
                }
                cell = new PdfPCell(new Phrase(s, fontReportContent));
                cell.Colspan=2;
                cell.BorderWidth=0f;
                table.AddCell(cell);
                s="";
                // The comparison is exact and case-sensitive, so only the text "CASH" skips the
                // bank lines. Every other mode prints bank charges (when above zero), spacing and
                // a details line.
                if(!this.cmbMode.Text.Equals("CASH")){
                    if(float.Parse(this.txtBankCharges.Text)>0f){
                        s="Bank Charges Paid :"+(currencyPart.Length>1? currencyPart[0]: DbModule.gCurrency)+" "+this.txtBankCharges.Text;
                        cell = new PdfPCell(new Phrase(s, fontReportContent));
                        cell.BorderWidth=0f;
                        cell.Colspan=5;
                        table.AddCell(cell);
                    }
                    // These spacers are added even when no bank-charges line was printed.
                    for(i=0;i<4;i++){
                    cell = new PdfPCell(new Phrase("", fontCompany));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    cell.Rowspan=2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                    }
                    // Trace: mode "CHEQUE", number "123", bank "City Bank" and the cheque picker's
                    // text give "CHEQUE Details:123 of City Bank Dated " followed by that date
                    // text.
                    s=this.cmbMode.Text+" Details:"+this.txtNonCashNo.Text+" of "+this.cmbBank.Text+" Dated "+dtpChequeDate.Text;
                    cell = new PdfPCell(new Phrase(s, fontReportContent));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    table.AddCell(cell);
                }
                // The remarks block and its leading spacers appear only when the remarks box is
                // not empty.
                if(!this.txtRemarks.Text.Equals("")){
                    for(i=0;i<4;i++){
                    cell = new PdfPCell(new Phrase("", fontCompany));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    cell.Rowspan=2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                    }
                    cell = new PdfPCell(new Phrase("Remarks: "+this.txtRemarks.Text, fontReportContent));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    table.AddCell(cell);
                }
                // Spacing before the payee's signature block.
                for(i=0;i<4;i++){
                cell = new PdfPCell(new Phrase("", fontCompany));
                cell.BorderWidth=0f;
                cell.Colspan=5;
                cell.Rowspan=2;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                }
                // Uses the 10-point bold company font rather than the configurable content font,
                // so these labels keep their size whatever reportContentSize is.
                cell = new PdfPCell(new Phrase("Received:", fontCompany));
                cell.BorderWidth = 0.0f;
                cell.Colspan=5;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase("Signature[Name,Designaton on behalf of the Payee Company]", fontCompany));
                cell.BorderWidth=0f;
                cell.Colspan=5;
                table.AddCell(cell);
                // Six double-row spacers leave room for a handwritten signature before the
                // authorising line.
                for(i=0;i<6;i++){
                cell = new PdfPCell(new Phrase("", fontCompany));
                cell.BorderWidth=0f;
                cell.Colspan=5;
                cell.Rowspan=2;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                }
                // Right-aligned, and the trailing spaces hold the text away from the right edge.
                s="Authorised Signatory [with Status & Seal]     ";                
                cell = new PdfPCell(new Phrase(s, fontCompany));
                cell.BorderWidth = 0.0f;
                cell.Colspan=5;
                cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                if(chkPrintVoucherReceipt2.Checked){
                    // Trace: a gap of 2 adds 10 blank cells, each two rows high, before the second
                    // copy; a gap of 0 adds none. The limit expression is re-evaluated on every
                    // pass, so the text is parsed each time.
                    for(i=0;i< int.Parse(txtPrintVoucherReceiptGap.Text)*5;i++){
                        cell = new PdfPCell(new Phrase("", fontCompany));
                        cell.BorderWidth=0f;
                        cell.Colspan=5;
                        cell.Rowspan=2;
                        cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                    }
                    // The second copy repeats the header and the body with the same fonts and
                    // spacing counts, without the logo cell. Unlike the first copy, it adds no
                    // remarks block.
                    cell = new PdfPCell(new Phrase(companyName, fontVat));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase(secondline, fontCompany));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                    for(i=0;i<2;i++){
                    cell = new PdfPCell(new Phrase("", fontCompany));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    cell.Rowspan=2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                    }
                    
                    cell = new PdfPCell(new Phrase("PAYMENT VOUCHER", fontReportHeader));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                    for(i=0;i<5;i++){
                    cell = new PdfPCell(new Phrase("", fontCompany));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    cell.Rowspan=2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                    }
                    cell = new PdfPCell(new Phrase("Payee       :"+cmbParty.Text, fontReportContent));
                    cell.BorderWidth = 0.0f;
                    cell.Colspan=3;
                    table.AddCell(cell);                
                    cell = new PdfPCell(new Phrase("Voucher#    :"+txtEntryNo.Text, fontReportContent));
                    cell.BorderWidth = 0.0f;
                    cell.Colspan=2;
                    table.AddCell(cell);                
                    cell = new PdfPCell(new Phrase("Payee Code  :"+this.cmbParty.Tag.ToString(), fontReportContent));
                    cell.Colspan=3;
                    cell.BorderWidth=0f;
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Date        :"+dtpDate.Text.Replace("-","/"), fontReportContent));
                    cell.BorderWidth=0f;
                    cell.Colspan=2;
                    table.AddCell(cell);
                    for(i=0;i<3;i++){
                    cell = new PdfPCell(new Phrase("", fontCompany));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    cell.Rowspan=2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                    }
                    s="Amount in ["+this.cmbMode.Text+"]:"+(currencyPart.Length>1? currencyPart[0]: DbModule.gCurrency)+" "+this.txtAmount.Text;
                    cell = new PdfPCell(new Phrase(s, fontReportContent));
                    cell.BorderWidth=0f;
                    cell.Colspan=3;
                    table.AddCell(cell);
                    s="";
                    if(float.Parse(this.txtLessRs.Text)>0f){
                        s="Discount Received:"+(currencyPart.Length>1? currencyPart[0]: DbModule.gCurrency)+" "+this.txtLessRs.Text;
                    }
                    cell = new PdfPCell(new Phrase(s, fontReportContent));
                    cell.Colspan=2;
                    cell.BorderWidth=0f;
                    table.AddCell(cell);
                    s="";
                    // Same rule as the first copy: only an exact "CASH" skips the bank charges and
                    // the details line.
                    if(!this.cmbMode.Text.Equals("CASH")){
                        if(float.Parse(this.txtBankCharges.Text)>0f){
                            s="Bank Charges Paid :"+(currencyPart.Length>1? currencyPart[0]: DbModule.gCurrency)+" "+this.txtBankCharges.Text;
                            cell = new PdfPCell(new Phrase(s, fontReportContent));
                            cell.BorderWidth=0f;
                            cell.Colspan=5;
                            table.AddCell(cell);
                        }
                        for(i=0;i<4;i++){
                        cell = new PdfPCell(new Phrase("", fontCompany));
                        cell.BorderWidth=0f;
                        cell.Colspan=5;
                        cell.Rowspan=2;
                        cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                        }
                        s=this.cmbMode.Text+" Details:"+this.txtNonCashNo.Text+" of "+this.cmbBank.Text+" Dated "+dtpChequeDate.Text;
                        cell = new PdfPCell(new Phrase(s, fontReportContent));
                        cell.BorderWidth=0f;
                        cell.Colspan=5;
                        table.AddCell(cell);
                    }
                    // Spacing before the second copy's signature block.
                    for(i=0;i<4;i++){
                    cell = new PdfPCell(new Phrase("", fontCompany));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    cell.Rowspan=2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                    }
                    cell = new PdfPCell(new Phrase("Received:", fontCompany));
                    cell.BorderWidth = 0.0f;
                    cell.Colspan=5;
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Signature[Name,Designaton on behalf of the Payee Company]", fontCompany));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    table.AddCell(cell);
                    for(i=0;i<6;i++){
                    cell = new PdfPCell(new Phrase("", fontCompany));
                    cell.BorderWidth=0f;
                    cell.Colspan=5;
                    cell.Rowspan=2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                    }
                    s="Authorised Signatory [with Status & Seal]     ";                
                    cell = new PdfPCell(new Phrase(s, fontCompany));
                    cell.BorderWidth = 0.0f;
                    cell.Colspan=5;
                    cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                // The whole voucher is added as one table after it is complete; closing the
                // document writes the PDF and closes the underlying file stream.
                doc.Add(table);
                doc.Close();
                // The path is given as the program to start, so Windows opens the PDF with
                // whatever program is associated with that file type.
                Process myProc = new Process();
                ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo(printingMedia+"Voucher.pdf");
                myProc.StartInfo = sInfo;
                myProc.Start();
                DbModule.showPageNoPdf=true;
            }catch(Exception a){
                try{
                    // Closing an unfinished document can itself throw, so that error is swallowed
                    // to let the stream close and the message appear.
                    if(doc.IsOpen()) doc.Close();
                }catch(Exception){
                }
                if(fs!=null) fs.Close();
                // Messages are chosen by searching the exception text: a file held open elsewhere
                // asks the user to close it, access or privilege errors suggest another drive, and
                // anything else shows the plain message.
                if(a.ToString().Contains("used by another process")){
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }else if(a.ToString().Contains("required privilege") ||
                         a.ToString().Contains("UnauthorizedAccess")){
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }else{
                    MessageBox.Show(a.Message);
                }
            }
            // Reached after both the successful path and the outer catch.
            mainPgbar.Visible = false;
        }
    }
}
