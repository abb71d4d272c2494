/*
 * Turns the sale loaded in the RetailSales form into a PDF bill with iTextSharp, then opens the
 * file. Settings come from the application config and from key/value rows returned by one database
 * batch. That batch also flags the sale as printed. The values are copied into the local variables
 * declared at the top, and every later stage reads only those locals and form controls. The item
 * table's column count is worked out first. The caption, page total, brought-forward, item and
 * grand total rows then add their cells in that same column order, so all of these blocks must
 * change together. The form methods fillXtraItemNames, pdfCommonBottomArea and findSGSTandCGST are
 * called along the way, and the resulting tables are added to the document in a fixed order before
 * it is closed.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class RetailSales : Form
    {
        /// <summary>
        /// Builds RetailBill.pdf from the bill on screen and opens it. The stages run in this
        /// order: load fonts and check that the bill is saved, read switches from the app settings,
        /// mark the bill printed and read layout keys from the database, build the header table,
        /// build the items table with its page breaks, build the eye-test and bottom areas, then
        /// write and open the file. Most stages catch and ignore their own exceptions, so a setting
        /// that fails to load keeps the default declared below; a failure while reading the layout
        /// keys or counting the items is shown, and no file is written.
        /// </summary>
        private void btnPrintPdf_Click(object sender, EventArgs e)
        {
            // The bar's maximum is 200. It is raised to 25, 75, 100, 150 and 199 as each stage
            // finishes, and it is hidden again only on the path that reaches the end of the
            // method.
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            // Loop counter for the two separate tax rows added after the items when tax is shown
            // in its own box. It runs from 1 to 2.
            int taxRow = 0;
            int col = 0;
            int row = 0;
            // Counts only the item rows actually printed. Grid rows with zero quantity are
            // skipped, so this number can fall behind the grid row index that drives page breaks.
            int serialNo = 0;
            DataGridViewRow dataGridViewRow;
            string taxAndNonTaxSum = "0";
            string bankDetails = "";
            string invNoFontSize = "10";
            // Number of grid rows whose ic and it cells are both non-empty. The item loop later
            // walks grid rows 0 to itemCount-1 by index.
            int itemCount = 0;
            // Of the rows counted in itemCount, those whose quantity parses above zero. This
            // decides how many blank padding rows are needed to reach fixedLines.
            int filledRows = 0;
            // Set from the database, then kept true only when the grand total equals the currency
            // box. It then makes the cash caption replace the normal bill caption.
            bool cashBillOnSettlement = false;
            string authorisedCaption2 = "";
            string companyName = "";
            string cessText = "0";
            string grandTotalInWords = "";
            string secondLine = "";
            string thirdLine = "";
            // Holds text and font size joined by ';'. A database value is stored with ';12'
            // appended, so a value without its own size still parses. For example, 'Thanks'
            // becomes 'Thanks;12' and gets size 12, while 'Thanks;14' becomes 'Thanks;14;12' and
            // gets size 14.
            string greetings = "NA;12";
            string qtyText = "";
            string discText = "";
            string taxText = "";
            string taxRateText = "0";
            string mrpText = "";
            string crateRateText = "";
            string zeroLine = "";
            bool arabicCustomer = false;
            bool showTakenBy = false;
            string printingMedia = "";
            string text = "";
            string extraText = "";
            // Running quantity total across printed rows. It is printed in the page total,
            // brought-forward and grand total rows only when showQuantityTotal is '1'.
            float qtyTotal = 0f;
            float discTotal = 0f;
            int linesBetweenHeaderBody = 0;
            // Tax layout code from config. The code tests 'C', where tax sits in its own columns
            // and is added into each row total, and 'S' and 'N', where the row total is gross less
            // discount. The default is 'N'.
            string taxSeparately = "N";
            string cgstText = "";
            string receivedBy = "";
            string printHeader = "";
            bool showTaxRate = false;
            bool showMrp = false;
            bool softwareByInPrinting = false;
            bool printDiscRate = false;
            // Index of the particulars column. It is kept so that column's width can be set last
            // from the space the others leave. The separate tax rows also put their captions at
            // this index.
            int particularsCol = 0;
            // Column widths are read from database keys and divided by ten, so a stored 15 becomes
            // 1.5 relative width units.
            float rateWidth = 0f;
            float totalWidth = 0f;
            float particularsWidth = 0f;
            string taxAsSimpleSum = "0";
            string cashBillCaption = "";
            float batchWidth = 0f;
            float codeWidth = 0f;
            float qtyWidth = 0f;
            // Running totals that each printed row adds to. They are never reset at a page break,
            // so page total and brought-forward rows show totals so far, and the grand total row
            // shows the final figures.
            float sgstTotal = 0f;
            float cgstTotal = 0f;
            float grossTotal = 0f;
            float netTotal = 0f;
            float grandTotal = 0f;
            string particulars = "";
            string paidBalanceSale = "0";
            // Flags from here on stay false unless a database row with value '1' turns them on.
            bool netTotalRalign = false;
            bool printCrate = false;
            string taxBillCaption1 = "";
            string taxBillCaption2 = "";
            string grossText = "0";
            string netText = "0";
            string totalText = "0";
            string qtyValue = "";
            string printSalesman = "";
            bool showGross = false;
            bool showDiscount = false;
            bool gstInColumn = false;
            string quantityTotal = "0";
            string taxRatewise = "0";
            string hsnWise = "0";
            bool showTinNo = false;
            bool showCstNo = false;
            bool netTotalAreaRalign = false;
            string showDrugLicNo = "0";
            string hsnCodeCaption = "";
            string savedRsCaption = "";
            bool showTobePrepared = false;
            bool showDeclaration = false;
            bool showDeclarationG = false;
            bool lineBreakEng2Arabic = false;
            string drugLicNo = "";
            string declarationLine1 = "";
            string declarationLine2 = "";
            bool netTotalAreaInBorder = false;
            bool taxSeperateNbox = false;
            BaseColor foreColor = null;
            string estimateName = "";
            string netTotalOnSameNetGt = "";
            string companyNameLocal = "";
            bool company2InQr = false;
            bool showCompanyInEstimate = false;
            // Sum of every column width except particulars, including the particulars slot's
            // temporary zero. It is used to give particulars the remainder of 15.75.
            float widthSum = 0f;
            string showCustomerLogo = "0";
            string rateText = "";
            string gstAsSum = "";
            // Fixed en-US TextInfo used to title-case item names, customer names and addresses, so
            // the result does not depend on the machine's culture.
            TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;
            float cessTotal = 0f;
            float unitWidth = 0f;
            int contentSize = 0;
            int codeFontSize = 0;
            string showSexAge = "0";
            string showTaxBillCaption1 = "0";
            string showTaxBillCaption2 = "0";
            bool showDoctor = false;
            bool mrpBeforeRate = false;
            string showPatientDetails = "0";
            string billCaption = "";
            bool showBatchExpiry = false;
            bool printCustNo = false;
            bool bagInUnit = false;
            string unitWithQty = "0";
            string particularsCaption = "";
            string expiryText = " ";
            string batchText = " ";
            string timeWithDate = "";
            // Fonts start null and are created in the first try block. Any that were not reached
            // before an exception there stay null.
            iTextSharp.text.Font font = null;
            iTextSharp.text.Font companyFont = null;
            iTextSharp.text.Font secondLineFont = null;
            iTextSharp.text.Font customerFont = null;
            iTextSharp.text.Font boldFont = null;
            string gstDeclaration = "";
            string printedByCaption = "";
            string qrHeightWidth = "";
            iTextSharp.text.Font invNoFont = null;
            // Customer name font size. The default is 10 unless the pdfCustomerFontSize key
            // supplies another whole number.
            int customerFontSize = 10;
            string borderInLogo = "0";
            bool horizontalLines = false;
            bool custNameInBold = false;
            bool printQrCode = false;
            bool showNetValue = false;
            bool printUnitColumn = false;
            // Default tax column caption. The database can replace it, and an inter-state sale
            // forces it to IGST.
            string vatColumnCaption = "VAT";
            // Scratch array reused for every string split in the method: greetings, order date,
            // delivered quantities and QR size.
            string[] parts = null;
            iTextSharp.text.Font codeFont = null;
            string customerBalance = "0";
            // Number of grid rows per page before a forced break. It is parsed outside every try
            // block in this method, so text that is not a whole number throws out of the handler
            // before anything is built.
            int pageSize = int.Parse(this.txtBillPageSize.Text);
            iTextSharp.text.Font italicFont = null;
            string companyTinCaption = "";
            string customerTinCaption = "";
            string companyCstCaption = "";
            string vatRateCaption = "Tx";
            string taxSumCaption = "";
            string savedRsInSaleBill = "0";
            string authorisedCaption = "";
            string gtRowParticularsCaption = "";
            // Kept as text and parsed only when the blank padding rows are added after the items.
            string fixedLines = this.txtFixedLines.Text;
            bool mrpToGrandTotal = false;
            string gtParticularsCaption = "";
            string salesToCaption = "";
            string showCustTin = "";
            string captionCashCreditVary = "";
            // Default caption of the net amount column. The netAmountCap key replaces it.
            string netAmountCaption = "Net Amt";
            float taxRateWidth = 0f;
            iTextSharp.text.Font arabicFont = null;
            iTextSharp.text.Font greetingsFont = null;
            iTextSharp.text.Font arabicSecondLineFont = null;
            iTextSharp.text.Font arabicCompanyFont = null;
            iTextSharp.text.Font arabicCaptionFont = null;
            iTextSharp.text.Font arabicBoldFont = null;
            string currency2 = "";
            string currency3 = "";
            string custLogoRowspan = "";
            string slNoCaption = "";
            string unitCaption = "";
            string qtyCaption = "";
            string rateCaption = "";
            string odrQtyCaption = "";
            string totQtyCaption = "";
            string contentBold = "";
            // A4 page with left, right, top and bottom margins of 50, 50, 50 and 35 points. It is
            // tied to a file only later, by PdfWriter.GetInstance, and opened only after that.
            Document document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            try
            {
                // foreColor is reassigned three times: for the company line, the second line and
                // then the content. The last value, the content colour, is the one the code font
                // and the Arabic fonts created later pick up.
                foreColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfCompnayColor"]));
                int companyFontSize = int.Parse(ConfigurationManager.AppSettings["pdfCompanyFontSize"]);
                // In iTextSharp, style 1 is bold, 0 normal, 2 italic and 3 bold italic. This is
                // how reportContentBold picks the body and italic styles on the following lines.
                companyFont = FontFactory.GetFont(DbModule.pdfFontName, (float)companyFontSize, 1, foreColor);
                foreColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdf2ndLineColor"]));
                int secondLineFontSize = int.Parse(ConfigurationManager.AppSettings["pdf2ndLineFontSize"].ToString());
                secondLineFont = FontFactory.GetFont(DbModule.pdfFontName, (float)secondLineFontSize, 1, foreColor);
                contentBold = ConfigurationManager.AppSettings["reportContentBold"];
                contentSize = int.Parse(ConfigurationManager.AppSettings["reportContentSize"].ToString());
                foreColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                // With reportContentBold '1', the body font is bold and the italic font becomes
                // bold italic. The separate bold font is always bold and has no colour argument.
                font = FontFactory.GetFont(DbModule.pdfFontName, (float)contentSize, contentBold.Equals("1") ? 1 : 0, foreColor);
                boldFont = FontFactory.GetFont(DbModule.pdfFontName, (float)contentSize, 1);
                italicFont = FontFactory.GetFont(DbModule.pdfFontName, (float)contentSize, contentBold.Equals("1") ? 3 : 2, foreColor);
                // The Arabic fonts are created only when optArabic's tag is '1'. Otherwise they
                // stay null.
                if (this.optArabic.Tag.ToString().Equals("1"))
                {
                    // The Unicode font file from the Images folder is loaded with Identity-H
                    // encoding and embedded, so Arabic glyphs can be drawn. If the file is
                    // missing, this throws and the rest of the block is skipped.
                    BaseFont bf = BaseFont.CreateFont(Application.StartupPath + "\\Images\\ARIALUNI.TTF", "Identity-H", true);
                    arabicFont = new iTextSharp.text.Font(bf, (float)contentSize, contentBold.Equals("1") ? 1 : 0, foreColor);
                    arabicSecondLineFont = new iTextSharp.text.Font(bf, (float)secondLineFontSize, 1, foreColor);
                    arabicCompanyFont = new iTextSharp.text.Font(bf, (float)companyFontSize, 1, foreColor);
                    arabicCaptionFont = new iTextSharp.text.Font(bf, 12f, 1, foreColor);
                    arabicBoldFont = new iTextSharp.text.Font(bf, (float)contentSize, 1, foreColor);
                }
                // The print button's tag holds a number that is compared with the totals on
                // screen. The comparison runs only when txtDmg's tag is 'N', the form's changes
                // flag is set, and that number is above zero.
                text = this.btnPdfPrint.Tag.ToString();
                if (this.txtDmg.Tag.ToString().Equals("N") && this.changes && float.Parse(text) > 0f)
                {
                    // A mismatch between the tag number and the grand total label, or between the
                    // balance box's tag and its text, stops the print with a message. Because this
                    // check comes after the font steps in the same try, an exception there means
                    // it never runs.
                    if (float.Parse(text) != float.Parse(this.lblGrandTotal.Text) || float.Parse(this.txtBalance.Tag.ToString()) != float.Parse(this.txtBalance.Text))
                    {
                        text = "Modifications made to the Bill, Click EDIT to Save the Bill, then Try to Print";
                        MessageBox.Show(text, "[Unauthorised Print Attempt!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Fixed-size fonts not tied to any setting. They are used for addresses, the bottom
            // area, captions, small notes and footer text.
            iTextSharp.text.Font normalFont = FontFactory.GetFont(DbModule.pdfFontName, 10f, 0);
            iTextSharp.text.Font bottomBoldFont = FontFactory.GetFont(DbModule.pdfFontName, 11f, 1);
            iTextSharp.text.Font captionFont = FontFactory.GetFont(DbModule.pdfFontName, 12f, 1);
            iTextSharp.text.Font smallFont = FontFactory.GetFont(DbModule.pdfFontName, 9f, 0);
            iTextSharp.text.Font smallBoldFont = FontFactory.GetFont(DbModule.pdfFontName, 9f, 1);
            iTextSharp.text.Font tinyFont = FontFactory.GetFont(DbModule.pdfFontName, 8f, 0);
            iTextSharp.text.Font footFont = FontFactory.GetFont(DbModule.pdfFontName, 7f, 0);
            try
            {
                // Keys are read one after another. A missing key returns null and throws on
                // Equals, which ends the block and leaves that switch and every switch after it at
                // its default. The order of these reads therefore decides what survives a missing
                // key.
                text = ConfigurationManager.AppSettings["showTaxRate"];
                showTaxRate = text.Equals("1");
                text = ConfigurationManager.AppSettings["showGrossAmountInBill"];
                showGross = text.Equals("1");
                text = ConfigurationManager.AppSettings["showDiscountInBill"];
                showDiscount = text.Equals("1");
                text = ConfigurationManager.AppSettings["showNetValueInBill"];
                showNetValue = text.Equals("1");
                text = ConfigurationManager.AppSettings["showTinNo"];
                showTinNo = text.Equals("1");
                // Forms whose tag contains 'Ws' read the declaration switch from showDeclarationW
                // instead of showDeclaration.
                if (this.Tag.ToString().Contains("Ws"))
                {
                    text = ConfigurationManager.AppSettings["showDeclarationW"];
                    showDeclaration = text.Equals("1");
                }
                else
                {
                    text = ConfigurationManager.AppSettings["showDeclaration"];
                    showDeclaration = text.Equals("1");
                }
                text = ConfigurationManager.AppSettings["showTobePrepared"];
                showTobePrepared = text.Equals("1");
                text = ConfigurationManager.AppSettings["showDeclarationG"];
                showDeclarationG = text.Equals("1");
                text = ConfigurationManager.AppSettings["showCompanyInEstimate"];
                showCompanyInEstimate = text.Equals("1");
                text = ConfigurationManager.AppSettings["showMrpInRBill"];
                showMrp = text.Equals("1");
                text = ConfigurationManager.AppSettings["showQtyAs00"];
                text.Equals("1");
                paidBalanceSale = ConfigurationManager.AppSettings["showPaidBalanceSale"];
                taxSeparately = ConfigurationManager.AppSettings["showTaxSeperately"];
                taxAsSimpleSum = ConfigurationManager.AppSettings["showTaxAsSimpleSum"];
                quantityTotal = ConfigurationManager.AppSettings["showQuantityTotal"];
                showPatientDetails = ConfigurationManager.AppSettings["showPatientDetails"];
                unitWithQty = ConfigurationManager.AppSettings["showUnitWithQty"];
                int.Parse(ConfigurationManager.AppSettings["colspan4Expenses"]);
                taxAndNonTaxSum = ConfigurationManager.AppSettings["showTaxAndNonTaxSum"];
                showDrugLicNo = ConfigurationManager.AppSettings["showDrugLicNo"];
                // Only the text before the first ';' is used. It is the number of blank rows
                // printed in place of the company block when the header is switched off.
                linesBetweenHeaderBody = int.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"].Split(';')[0]);
                showCustomerLogo = ConfigurationManager.AppSettings["showCustomerLogo"];
                // Reached only if every key above was present and parsed.
                this.mainPgbar.Value = 75;
            }
            catch (Exception)
            {
            }
            // Declared outside the try so the catch below can close it if a row fails to parse.
            SqlDataReader sqlDataReader = null;
            try
            {
                // One batch. It marks the sale printed, saves the order caption typed on the form
                // into the registry, and then returns key/value rows from the registry together
                // with bankDetails and companyName from the company table. The two updates return
                // no rows, so the reader starts on the combined select.
                string sql = "update salesMaster set printed='Y' where srcId=@srcId;update registryTable set entryvalue=@orderCaption where fentry='orderCaption';select * from registryTable where fentry in('estimateName','declarationLine1','showsGSTcGSTinColumn','billCaptionCashCreditVary','printSalesman','declarationLine2','salesToCaption','particularsCaption','printCustNo','printCompany2InQRCode','authorisedCaption2','timeWithDateInBill','drugLicNo','taxBillCaptionW1','taxBillCaptionW2','showTaxBillCaptionW1','showTaxBillCaptionW2','showCustTin','printUnitColumn','receivedBySale','taxBillCaptionR1','taxBillCaptionR2','showTaxBillCaptionR1','showTaxBillCaptionR2','gtRowParticularsCaption','itemNameInBlock','pdfCustomerFontSize','showSexAgeInSales','showDoctorInPrint','vehicleNoInSales','showBatchExpiry','showMedicalDeclaration','quotationName','unitWidthPdf','showTaxRatewiseInPrint','horizontalLinesSales','showBorderInLogoPdf','vatColumnCaption','rateWidthPdf','qtyWidthPdf','hsnCodeCaption','currency2','currency3','fixedFutor','codeWidthPdf','batchWidthPdf','totalWidthPdf','showCustomerBalance','wSaleBillCaption','retailBillCaption','softwareByInPrinting','showCstNo','cashBillCaption','companyTINcaption','customerTINcaption','companyCSTcaption','showPagenofnInPdfBill','vatRateCaption','showGrandTotalInWords','printedByCaption','authorisedCaption','greetings','hospital','gtParticularsCaption','taxRateWidthPdf','netTotalAreaRalign','netTotalAreaInBorder','custLogoRowspan','slNoCaption','unitCaption','qtyCaption','rateCaption','odrQtyCaption','totQtyCaption','lineBreakEng2Arabic','invNoFontPdf','printCrateInBill','showSavedRsInSaleBill','savedRsInSaleBillCaption','mrpB4Rate467Inch','mrp2GrandTotal','showTaxSeperateNbox','showHSNwiseInPrint','showTakenBy','qrHeightWidth','printQrCode','printDiscRateInWsale','codeFontSize','cashBillOnSettlement','bagInUnitColumn','taxSumCaption','netTotalRalign','printNetTotalOnSameNetGt','custNameInBold','netAmountCap','showsGSTcGSTAsSum','printHeader','gstDeclaration') UNION select fentry,entryvalue from companytable where fentry in('bankDetails') UNION select fentry,nentryvalue from companytable where fentry in('companyName')";
                this.cmdT.CommandText = sql;
                this.cmdT.Parameters.Clear();
                // The sale is identified by the entry number box's tag, not by the number shown in
                // it.
                this.cmdT.Parameters.AddWithValue("@srcId", this.txtEntryNo.Tag.ToString());
                this.cmdT.Parameters.AddWithValue("@orderCaption", this.txtOrderCaption.Text);
                sqlDataReader = this.cmdT.ExecuteReader();
                this.mainPgbar.Value = 100;
                // Each row carries a key in column 0 and a value in column 1. The else-if chain
                // runs the first branch whose key matches. Keys not named in the chain are ignored
                // here.
                while (sqlDataReader.Read())
                {
                    // The bill caption key depends on the form tag. Tags containing 'Ws' take
                    // wSaleBillCaption, and all others take retailBillCaption.
                    if (this.Tag.ToString().Contains("Ws") && sqlDataReader[0].ToString().Equals("wSaleBillCaption"))
                    {
                        billCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("cashBillOnSettlement"))
                    {
                        cashBillOnSettlement = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (!this.Tag.ToString().Contains("Ws") && sqlDataReader[0].ToString().Equals("retailBillCaption"))
                    {
                        billCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showsGSTcGSTAsSum"))
                    {
                        gstAsSum = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("estimateName") && this.spgType == 0)
                    {
                        estimateName = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("quotationName") && this.spgType == 2)
                    {
                        estimateName = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("itemNameInBlock"))
                    {
                        // Stored on chkMRsearch's tag. The item loop title-cases item names only
                        // when this value is '0', and prints them as entered otherwise.
                        this.chkMRsearch.Tag = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("hsnCodeCaption"))
                    {
                        hsnCodeCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("companyName"))
                    {
                        // This value comes from the company table's nentryvalue column. It is
                        // printed as the company name when the Arabic tag is on, and it goes into
                        // the QR code when printCompany2InQRCode is '1'.
                        companyNameLocal = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showCustTin"))
                    {
                        showCustTin = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("softwareByInPrinting"))
                    {
                        softwareByInPrinting = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("lineBreakEng2Arabic"))
                    {
                        lineBreakEng2Arabic = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("showSavedRsInSaleBill"))
                    {
                        savedRsInSaleBill = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("savedRsInSaleBillCaption"))
                    {
                        savedRsCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("mrpB4Rate467Inch"))
                    {
                        mrpBeforeRate = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("mrp2GrandTotal"))
                    {
                        mrpToGrandTotal = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("showTaxSeperateNbox"))
                    {
                        taxSeperateNbox = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("showTakenBy"))
                    {
                        showTakenBy = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("printQrCode"))
                    {
                        printQrCode = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("printDiscRateInWsale"))
                    {
                        printDiscRate = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("printCompany2InQRCode"))
                    {
                        company2InQr = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("qrHeightWidth"))
                    {
                        qrHeightWidth = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("codeFontSize"))
                    {
                        // int.Parse throws on text that is not a number. Any throw inside this
                        // loop goes to the catch below, which stops the print.
                        codeFontSize = int.Parse(sqlDataReader[1].ToString());
                    }
                    else if (sqlDataReader[0].ToString().Equals("salesToCaption"))
                    {
                        salesToCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("cashBillCaption"))
                    {
                        cashBillCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("printSalesman"))
                    {
                        printSalesman = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("receivedBySale"))
                    {
                        receivedBy = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("gstDeclaration"))
                    {
                        gstDeclaration = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showTaxRatewiseInPrint"))
                    {
                        taxRatewise = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showHSNwiseInPrint"))
                    {
                        hsnWise = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showCstNo"))
                    {
                        showCstNo = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("printCustNo"))
                    {
                        printCustNo = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("printCrateInBill"))
                    {
                        printCrate = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("invNoFontPdf"))
                    {
                        invNoFontSize = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("slNoCaption"))
                    {
                        slNoCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("unitCaption"))
                    {
                        unitCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("qtyCaption"))
                    {
                        qtyCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("rateCaption"))
                    {
                        rateCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("odrQtyCaption"))
                    {
                        odrQtyCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("totQtyCaption"))
                    {
                        totQtyCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("declarationLine1"))
                    {
                        declarationLine1 = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("declarationLine2"))
                    {
                        declarationLine2 = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showGrandTotalInWords"))
                    {
                        // Stored with ';0' appended, the same padding used for printHeader.
                        grandTotalInWords = sqlDataReader[1].ToString() + ";0";
                    }
                    else if (sqlDataReader[0].ToString().Equals("printNetTotalOnSameNetGt"))
                    {
                        netTotalOnSameNetGt = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("custLogoRowspan"))
                    {
                        custLogoRowspan = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("currency2"))
                    {
                        currency2 = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("currency3"))
                    {
                        currency3 = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("drugLicNo"))
                    {
                        drugLicNo = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showSexAgeInSales"))
                    {
                        showSexAge = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showDoctorInPrint"))
                    {
                        showDoctor = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("showBatchExpiry"))
                    {
                        showBatchExpiry = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("horizontalLinesSales"))
                    {
                        horizontalLines = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                        borderInLogo = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("printHeader"))
                    {
                        // ';0' is appended so the flags can be read by position. For example, '1'
                        // becomes '1;0', making character 0 the company block switch and character
                        // 2 the caption shading switch. '1;1' becomes '1;1;0' and turns shading
                        // on. If the key is absent, the variable stays empty and the Substring
                        // call on it throws into the outer catch.
                        printHeader = sqlDataReader[1].ToString() + ";0";
                    }
                    else if (sqlDataReader[0].ToString().Equals("printedByCaption"))
                    {
                        printedByCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("vatColumnCaption"))
                    {
                        vatColumnCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("taxSumCaption"))
                    {
                        taxSumCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("gtParticularsCaption"))
                    {
                        gtParticularsCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("companyTINcaption"))
                    {
                        companyTinCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("customerTINcaption"))
                    {
                        customerTinCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("companyCSTcaption"))
                    {
                        companyCstCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("gtRowParticularsCaption"))
                    {
                        gtRowParticularsCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("rateWidthPdf"))
                    {
                        // Rate, unit, quantity, code, batch, total and tax rate widths are all
                        // stored times ten. A stored 20 becomes 2.0 relative units.
                        rateWidth = float.Parse(sqlDataReader[1].ToString()) / 10f;
                    }
                    else if (sqlDataReader[0].ToString().Equals("unitWidthPdf"))
                    {
                        unitWidth = float.Parse(sqlDataReader[1].ToString()) / 10f;
                    }
                    else if (sqlDataReader[0].ToString().Equals("qtyWidthPdf"))
                    {
                        qtyWidth = float.Parse(sqlDataReader[1].ToString()) / 10f;
                    }
                    else if (sqlDataReader[0].ToString().Equals("codeWidthPdf"))
                    {
                        codeWidth = float.Parse(sqlDataReader[1].ToString()) / 10f;
                    }
                    else if (sqlDataReader[0].ToString().Equals("batchWidthPdf"))
                    {
                        batchWidth = float.Parse(sqlDataReader[1].ToString()) / 10f;
                    }
                    else if (sqlDataReader[0].ToString().Equals("totalWidthPdf"))
                    {
                        totalWidth = float.Parse(sqlDataReader[1].ToString()) / 10f;
                    }
                    else if (sqlDataReader[0].ToString().Equals("showCustomerBalance"))
                    {
                        customerBalance = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showPagenofnInPdfBill"))
                    {
                        // These are written to static fields on DbModule rather than to locals, so
                        // they outlast this call. showPageNoPdf is set back to true once the file
                        // has been written.
                        DbModule.showPageNoPdf = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("fixedFutor"))
                    {
                        DbModule.fixedFutor = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("timeWithDateInBill"))
                    {
                        timeWithDate = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("vatRateCaption"))
                    {
                        vatRateCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showsGSTcGSTinColumn"))
                    {
                        gstInColumn = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("authorisedCaption"))
                    {
                        authorisedCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("authorisedCaption2"))
                    {
                        authorisedCaption2 = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("greetings"))
                    {
                        // The greeting keeps its own size if it has one. The appended ';12' only
                        // fills the size part when the stored text lacks it.
                        greetings = sqlDataReader[1].ToString() + ";12";
                    }
                    else if (sqlDataReader[0].ToString().Equals("bankDetails"))
                    {
                        bankDetails = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("billCaptionCashCreditVary"))
                    {
                        captionCashCreditVary = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("netTotalAreaRalign"))
                    {
                        netTotalAreaRalign = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("taxRateWidthPdf"))
                    {
                        taxRateWidth = float.Parse(sqlDataReader[1].ToString()) / 10f;
                    }
                    else if (sqlDataReader[0].ToString().Equals("particularsCaption"))
                    {
                        particularsCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("printUnitColumn"))
                    {
                        printUnitColumn = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("bagInUnitColumn"))
                    {
                        bagInUnit = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("netTotalAreaInBorder"))
                    {
                        netTotalAreaInBorder = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("netTotalRalign"))
                    {
                        netTotalRalign = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("custNameInBold"))
                    {
                        custNameInBold = sqlDataReader[1].ToString().Equals("1");
                    }
                    else if (sqlDataReader[0].ToString().Equals("netAmountCap"))
                    {
                        netAmountCaption = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("pdfCustomerFontSize"))
                    {
                        // Parsed as a whole number. A non-number throws into the catch below and
                        // cancels the print.
                        customerFontSize = int.Parse(sqlDataReader[1].ToString());
                    }
                    // This check is separate from the chain above, so these keys are tested on
                    // every row as well. Forms whose tag contains 'SalesWs' take the W caption
                    // keys, and all others take the R keys. This test is narrower than the 'Ws'
                    // test used for the bill caption.
                    if (this.Tag.ToString().Contains("SalesWs"))
                    {
                        if (sqlDataReader[0].ToString().Equals("taxBillCaptionW1"))
                        {
                            taxBillCaption1 = sqlDataReader[1].ToString();
                        }
                        else if (sqlDataReader[0].ToString().Equals("taxBillCaptionW2"))
                        {
                            taxBillCaption2 = sqlDataReader[1].ToString();
                        }
                        else if (sqlDataReader[0].ToString().Equals("showTaxBillCaptionW1"))
                        {
                            showTaxBillCaption1 = sqlDataReader[1].ToString();
                        }
                        else if (sqlDataReader[0].ToString().Equals("showTaxBillCaptionW2"))
                        {
                            showTaxBillCaption2 = sqlDataReader[1].ToString();
                        }
                    }
                    else if (sqlDataReader[0].ToString().Equals("taxBillCaptionR1"))
                    {
                        taxBillCaption1 = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("taxBillCaptionR2"))
                    {
                        taxBillCaption2 = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showTaxBillCaptionR1"))
                    {
                        showTaxBillCaption1 = sqlDataReader[1].ToString();
                    }
                    else if (sqlDataReader[0].ToString().Equals("showTaxBillCaptionR2"))
                    {
                        showTaxBillCaption2 = sqlDataReader[1].ToString();
                    }
                }
                // An open reader keeps the connection busy, so it is closed and the parameters are
                // cleared before cmdT is used again.
                sqlDataReader.Close();
                this.cmdT.Parameters.Clear();
                this.mainPgbar.Value = 150;
                // Separate CGST and tax columns are only possible in column tax mode 'C'. In any
                // other mode the switch from the database is overridden to false.
                gstInColumn = !taxSeparately.Equals("C") ? false : gstInColumn;
                // Any inter-state selection other than the first entry renames both tax captions
                // to IGST, drops the CGST column, and turns off the GST sum display.
                if (this.cmbInterState.SelectedIndex > 0)
                {
                    vatColumnCaption = "IGST";
                    taxSumCaption = "IGST";
                    gstInColumn = false;
                    gstAsSum = "0";
                }
                // The code column is kept only for spgType 1 or 9, or when taxParamsEstQtn is set.
                // Otherwise the form field itself is set to 'N', so the change outlasts this
                // print.
                this.showCode = !this.showCode.Equals("N") && (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn) ? this.showCode : "N";
                customerFont = FontFactory.GetFont(DbModule.pdfFontName, (float)customerFontSize, 1);
                // invNoFontPdf is parsed as a whole number. Its default of '10' applies when the
                // key is absent.
                invNoFont = FontFactory.GetFont(DbModule.pdfFontName, (float)int.Parse(invNoFontSize), 1);
                codeFont = FontFactory.GetFont(DbModule.pdfFontName, (float)codeFontSize, contentBold.Equals("1") ? 1 : 0, foreColor);
                // After the split, part 0 is the greeting text and part 1 its font size.
                parts = greetings.Split(new char[] { ';' });
                greetings = parts[0];
                greetingsFont = FontFactory.GetFont(DbModule.pdfFontName, (float)int.Parse(parts[1]), 0);
                // For spgType 0 without taxParamsEstQtn, the tax rate column is hidden and tax
                // mode becomes 'N'. This keeps the tax-related columns out of both the count and
                // the layout below.
                if (!this.taxParamsEstQtn && this.spgType == 0)
                {
                    showTaxRate = false;
                    taxSeparately = "N";
                }
                // The loop stops one short of Rows.Count, so the grid's last row is never counted.
                // The item loop later reads rows 0 to itemCount-1 by index, which matches these
                // counts only when the filled rows are the first rows of the grid.
                for (row = 0; row < this.g1.Rows.Count - 1; row++)
                {
                    dataGridViewRow = this.g1.Rows[row];
                    if (!dataGridViewRow.Cells[this.ic].Value.ToString().Equals("") && !dataGridViewRow.Cells[this.it].Value.ToString().Equals(""))
                    {
                        itemCount++;
                        // An empty quantity counts as 0. A quantity that is not a number throws
                        // and cancels the print through the catch below.
                        qtyValue = dataGridViewRow.Cells[this.qy].Value.ToString().Equals("") ? "0" : dataGridViewRow.Cells[this.qy].Value.ToString();
                        filledRows += float.Parse(qtyValue) > 0f ? 1 : 0;
                    }
                }
                // fillXtraItemNames runs, with the item count and the extra-name option's state,
                // for any Arabic, both-language or extra-name option. It runs before any row is
                // printed.
                if (this.optArabic.Checked || this.optBoth.Checked || this.optXtraName.Checked || this.optArabic2.Checked || this.optBoth2.Checked)
                {
                    this.fillXtraItemNames(itemCount, this.optXtraName.Checked);
                }
            }
            catch (Exception ex)
            {
                // The reader is closed if the batch got that far. The exception message is shown
                // and the method returns without opening a file.
                if (sqlDataReader != null)
                    sqlDataReader.Close();
                MessageBox.Show(ex.Message, "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Footer text is kept in a shared DbModule field. It is the GST declaration, followed
            // by a fixed credit line when softwareByInPrinting is '1'.
            DbModule.futor = gstDeclaration + (softwareByInPrinting ? "  [S/w:FTO ERP visit, www.rensalin.example]" : "");
            try
            {
                // Header lines come from DbModule's shared fields, not from the database batch
                // above.
                companyName = DbModule.companyName;
                secondLine = DbModule.secondLine;
                thirdLine = DbModule.thirdLine;
                zeroLine = DbModule.zeroLine;
                // printingMedia is joined directly to the file name, so it has to end with a path
                // separator to name a folder.
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                try
                {
                    // FileMode.Create overwrites RetailBill.pdf each time. If the file is held
                    // open elsewhere, the stream fails and the catch below reports it. The page
                    // event is attached before Open, so it also runs for the first page.
                    PdfWriter pdfWriter = PdfWriter.GetInstance(document, new FileStream(printingMedia + "RetailBill.pdf", FileMode.Create));
                    TwoColumnHeaderFooter pageEvent = new TwoColumnHeaderFooter();
                    pdfWriter.PageEvent = pageEvent;
                    document.Open();
                }
                catch (Exception ex)
                {
                    // A failure whose text contains 'privilege' gets the fixed advice message. Any
                    // other failure shows the exception message and the folder. In both cases the
                    // method returns without writing the bill.
                    text = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? text : ex.Message + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Five columns are always present: serial, particulars, quantity, rate and total.
                // Each option below adds one, and batch/expiry adds two. PdfPTable places cells
                // left to right and starts a new row after colCount cells, so this count must
                // match the number of cells in every caption, total and item row. For example,
                // code, MRP and discount shown give 5 + 3 = 8.
                int colCount = 5;
                // The crate rate column is allowed only for spgType 1. For every other type it is
                // turned off before it can be counted.
                printCrate = (this.spgType == 1) ? printCrate : false;
                if (!this.showCode.Equals("N"))
                {
                    colCount++;
                }
                if (showMrp)
                {
                    colCount++;
                }
                if (printUnitColumn)
                {
                    colCount++;
                }
                if (printCrate)
                {
                    colCount++;
                }
                if (showTaxRate)
                {
                    // Tax-linked columns (tax rate, net amount, tax, CGST and cess) are counted
                    // only for spgType 1 or 9, or with taxParamsEstQtn. Every block that adds
                    // their cells repeats the same test.
                    if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                    {
                        colCount++;
                    }
                }
                if (showGross)
                {
                    colCount++;
                }
                if (showNetValue)
                {
                    if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                    {
                        colCount++;
                    }
                }
                if (showDiscount)
                {
                    colCount++;
                }
                if (printDiscRate)
                {
                    colCount++;
                }
                // Batch and expiry are counted only in a medical store with showBatchExpiry on.
                // They add two columns together.
                if (this.medicalStore)
                {
                    if (showBatchExpiry)
                    {
                        colCount += 2;
                    }
                }
                if (taxSeparately.Equals("C"))
                {
                    if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                    {
                        colCount++;
                    }
                }
                if (gstInColumn)
                {
                    if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                    {
                        colCount++;
                    }
                }
                if (this.showFree)
                {
                    colCount++;
                }
                // The cess column needs both the cess check box and tax mode 'C', plus the usual
                // spgType test.
                if (this.chkCess.Checked && taxSeparately.Equals("C"))
                {
                    if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                    {
                        colCount++;
                    }
                }
                // Stays true only when the setting is on and the grand total label equals the
                // currency box, both parsed as floats. For example, 500 in both keeps it true, and
                // 500 against 600 makes it false.
                cashBillOnSettlement = cashBillOnSettlement && float.Parse(this.lblGrandTotal.Text) == float.Parse(this.txtCurrency.Text);
                // Header table with eight equal columns. Each row's colspans add up to eight, for
                // example TIN 5 + CST 3, patient 5 + sex/age 3, and customer 5 + TIN 3.
                PdfPTable pdfPTable = new PdfPTable(8)
                {
                    WidthPercentage = 100f
                };
                PdfPCell pdfPCell = new PdfPCell();
                // The first character of printHeader decides the top. '1' prints the company
                // block, and anything else prints linesBetweenHeaderBody blank full-width rows in
                // its place.
                if (printHeader.Substring(0, 1).Equals("1"))
                {
                    // The company TIN line is skipped for spgType 0. It spans all eight columns
                    // unless the CST number shares the row, in which case it takes five.
                    if (showTinNo && this.spgType != 0)
                    {
                        pdfPCell = new PdfPCell(new Phrase(companyTinCaption + ":" + this.gstTinNo, font));
                        pdfPCell.BorderWidth = 0f;
                        // When the TIN caption contains Arabic, the cell is rebuilt with the
                        // Arabic font. Run direction 3 is iTextSharp's right-to-left setting,
                        // which Arabic text needs to be ordered and joined correctly.
                        if (this.optArabic.Tag.ToString().Equals("1") && CModule.isArabic(companyTinCaption))
                        {
                            pdfPCell = new PdfPCell(new Phrase(companyTinCaption + ":" + this.gstTinNo, arabicSecondLineFont));
                            pdfPCell.RunDirection = 3;
                        }
                        pdfPCell.Colspan = (showCstNo ? 5 : 8);
                        pdfPTable.AddCell(pdfPCell);
                        if (showCstNo)
                        {
                            pdfPCell = new PdfPCell(new Phrase(companyCstCaption + ":" + this.cstNo, font));
                            pdfPCell.BorderWidth = 0f;
                            pdfPCell.Colspan = 3;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable.AddCell(pdfPCell);
                        }
                    }
                    // Company lines print for every spgType except 0. For 0 they print only when
                    // showCompanyInEstimate is '1'.
                    if (this.spgType != 0 || showCompanyInEstimate)
                    {
                        if (showCustomerLogo.Equals("1"))
                        {
                            // customerLogoPosition is split on ';'. Items 2 and 3 are used as the
                            // image width and height in points, so the key needs at least four
                            // parts or the parse throws.
                            string[] logoPosition = ConfigurationManager.AppSettings["customerLogoPosition"].Split(new char[] { ';' });
                            string logoPath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                            // The logo is read from the Images folder with System.Drawing and
                            // handed to iTextSharp as JPEG data. A missing file throws into the
                            // outer catch.
                            System.Drawing.Image input = System.Drawing.Image.FromFile(logoPath);
                            iTextSharp.text.Image instance = iTextSharp.text.Image.GetInstance(input, System.Drawing.Imaging.ImageFormat.Jpeg);
                            instance.ScaleAbsolute((float)int.Parse(logoPosition[2]), (float)int.Parse(logoPosition[3]));
                            if (borderInLogo.Equals("0"))
                            {
                                instance.BorderColor = BaseColor.WHITE;
                                instance.BorderWidth = 0f;
                            }
                            else if (borderInLogo.Equals("1"))
                            {
                                instance.BorderColor = BaseColor.BLACK;
                                instance.BorderWidth = 0.001f;
                            }
                            // 15 sets all four sides of the image border. The colour and width
                            // chosen above decide whether it shows, and a borderInLogo value other
                            // than '0' or '1' leaves the image's own defaults.
                            instance.Border = 15;
                            pdfPCell = new PdfPCell(instance);
                            pdfPCell.BorderWidth = 0f;
                            // custLogoRowspan must be a whole number. An empty value throws into
                            // the outer catch.
                            pdfPCell.Rowspan = int.Parse(custLogoRowspan);
                            pdfPTable.AddCell(pdfPCell);
                        }
                        // 'NA' marks an unused line. Both the zero line and the third line are
                        // skipped when set to it.
                        if (!zeroLine.Equals("NA"))
                        {
                            pdfPCell = new PdfPCell(new Phrase(zeroLine, font));
                            if (this.optArabic.Tag.ToString().Equals("1") && CModule.isArabic(zeroLine))
                            {
                                pdfPCell = new PdfPCell(new Phrase(zeroLine, arabicFont));
                                pdfPCell.RunDirection = 3;
                            }
                            pdfPCell.BorderWidth = 0f;
                            pdfPCell.Colspan = 8;
                            pdfPCell.HorizontalAlignment = 1;
                            pdfPTable.AddCell(pdfPCell);
                        }
                        pdfPCell = new PdfPCell(new Phrase(companyName, companyFont));
                        // With the Arabic tag on, the company row always uses the local company
                        // name from the database batch, whatever its script. The other lines
                        // switch to the Arabic font only when CModule.isArabic finds Arabic in
                        // their own text.
                        if (this.optArabic.Tag.ToString().Equals("1"))
                        {
                            pdfPCell = new PdfPCell(new Phrase(companyNameLocal, arabicCompanyFont));
                            pdfPCell.RunDirection = 3;
                        }
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.Colspan = 8;
                        pdfPCell.HorizontalAlignment = 1;
                        pdfPTable.AddCell(pdfPCell);
                        pdfPCell = new PdfPCell(new Phrase(secondLine, secondLineFont));
                        pdfPCell.BorderWidth = 0f;
                        if (this.optArabic.Tag.ToString().Equals("1") && CModule.isArabic(secondLine))
                        {
                            pdfPCell = new PdfPCell(new Phrase(secondLine, arabicFont));
                            pdfPCell.RunDirection = 3;
                        }
                        pdfPCell.Colspan = 8;
                        pdfPCell.HorizontalAlignment = 1;
                        pdfPTable.AddCell(pdfPCell);
                        if (!thirdLine.Equals("NA"))
                        {
                            pdfPCell = new PdfPCell(new Phrase(thirdLine, secondLineFont));
                            pdfPCell.BorderWidth = 0f;
                            if (this.optArabic.Tag.ToString().Equals("1") && CModule.isArabic(thirdLine))
                            {
                                pdfPCell = new PdfPCell(new Phrase(thirdLine, arabicSecondLineFont));
                                pdfPCell.RunDirection = 3;
                            }
                            pdfPCell.Colspan = 8;
                            pdfPCell.HorizontalAlignment = 1;
                            pdfPTable.AddCell(pdfPCell);
                        }
                        // The deals-in line takes precedence over the drug licence line. The
                        // licence prints only when dealsIn is 'NA' and showDrugLicNo is '1'.
                        if (!DbModule.dealsIn.Equals("NA"))
                        {
                            pdfPCell = new PdfPCell(new Phrase("[" + DbModule.dealsIn + "]", secondLineFont));
                            pdfPCell.BorderWidth = 0f;
                            pdfPCell.Colspan = 8;
                            pdfPCell.HorizontalAlignment = 1;
                            pdfPTable.AddCell(pdfPCell);
                        }
                        else if (showDrugLicNo.Equals("1"))
                        {
                            pdfPCell = new PdfPCell(new Phrase("[" + drugLicNo + "]", secondLineFont));
                            pdfPCell.BorderWidth = 0f;
                            pdfPCell.Colspan = 8;
                            pdfPCell.HorizontalAlignment = 1;
                            pdfPTable.AddCell(pdfPCell);
                        }
                    }
                }
                else
                {
                    // These blank rows replace the company block so the bill caption lands lower
                    // on the page. Zero rows are added when the setting is 0 or failed to load.
                    for (row = 0; row < linesBetweenHeaderBody; row++)
                    {
                        pdfPCell = new PdfPCell(new Phrase("\n", font));
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.Colspan = 8;
                        pdfPTable.AddCell(pdfPCell);
                    }
                }
                // Tax bill captions print only for spgType 1 or 9. The second caption prints only
                // when the first one is shown.
                if (this.spgType == 1 || this.spgType == 9)
                {
                    if (showTaxBillCaption1.Equals("1"))
                    {
                        pdfPCell = new PdfPCell(new Phrase(taxBillCaption1, captionFont));
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.Colspan = 8;
                        pdfPCell.HorizontalAlignment = 1;
                        pdfPTable.AddCell(pdfPCell);
                        if (showTaxBillCaption2.Equals("1"))
                        {
                            pdfPCell = new PdfPCell(new Phrase(taxBillCaption2, tinyFont));
                            pdfPCell.BorderWidth = 0f;
                            pdfPCell.Colspan = 8;
                            pdfPCell.HorizontalAlignment = 1;
                            pdfPTable.AddCell(pdfPCell);
                        }
                    }
                    // With billCaptionCashCreditVary '1', a cmbSaleTo tag below 2 or a cash
                    // settlement swaps in cashBillCaption. For example, tag '1' gives the cash
                    // caption and tag '3' keeps billCaption. A tag that is not a whole number
                    // throws into the outer catch.
                    if (captionCashCreditVary.Equals("1"))
                    {
                        billCaption = (int.Parse(this.cmbSaleTo.Tag.ToString()) < 2 || cashBillOnSettlement) ? cashBillCaption : billCaption;
                    }
                    pdfPCell = new PdfPCell(new Phrase(billCaption, captionFont));
                    if (this.optArabic.Tag.ToString().Equals("1") && CModule.isArabic(billCaption))
                    {
                        pdfPCell = new PdfPCell(new Phrase(billCaption, arabicSecondLineFont));
                        pdfPCell.RunDirection = 3;
                    }
                    pdfPCell.BorderWidth = 0f;
                    pdfPCell.Colspan = 8;
                    pdfPCell.HorizontalAlignment = 1;
                    pdfPTable.AddCell(pdfPCell);
                }
                else
                {
                    // Other types take their caption from the form tag: 'odr' gives Sales Order
                    // and 'delivery' gives Delivery Note. Otherwise the estimate or quotation name
                    // is used, which stays empty for spgType values other than 0 and 2.
                    text = this.Tag.ToString().Contains("odr") ? "Sales Order" : (this.Tag.ToString().Contains("delivery") ? "Delivery Note" : estimateName);
                    pdfPCell = new PdfPCell(new Phrase(text, captionFont));
                    pdfPCell.BorderWidth = 0f;
                    pdfPCell.Colspan = 8;
                    pdfPCell.HorizontalAlignment = 1;
                    pdfPTable.AddCell(pdfPCell);
                }
                // Types 1 and 9 use the entry label's tag as the number prefix, and the rest use
                // 'No:'. A checked B2B box inserts 'B2B/' before the number.
                text = (this.spgType == 1 || this.spgType == 9) ? this.lblEntryNo.Tag.ToString() + ":" : "No:";
                pdfPCell = new PdfPCell(new Phrase(text + (this.chkB2b.Checked ? "B2B/" : "") + this.txtEntryNo.Text, invNoFont));
                pdfPCell.BorderWidth = 0f;
                // With timeWithDateInBill '1', the time stored in lblDate's tag is appended after
                // the date.
                extraText = timeWithDate.Equals("1") ? "  Time " + this.lblDate.Tag.ToString() : "";
                pdfPCell.Colspan = 4;
                pdfPTable.AddCell(pdfPCell);
                pdfPCell = new PdfPCell(new Phrase("Date:" + this.dtpSalesDate.Text + extraText, secondLineFont));
                pdfPCell.BorderWidth = 0f;
                pdfPCell.Colspan = 4;
                pdfPCell.HorizontalAlignment = 2;
                pdfPTable.AddCell(pdfPCell);
                // Patient details replace the customer block only in medical stores with
                // showPatientDetails '1'. A form tag that matches neither branch then prints no
                // customer line at all.
                if (this.medicalStore && showPatientDetails.Equals("1"))
                {
                    if (this.Tag.ToString().Contains("hosIntSales"))
                    {
                        pdfPCell = new PdfPCell(new Phrase(this.lblPatientNo.Text + ":" + this.txtMrNo.Text.Trim() + ", " + this.txtPatient.Text, secondLineFont));
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.Colspan = 5;
                        pdfPTable.AddCell(pdfPCell);
                        // The sex/age cell is always added so the row reaches eight columns. It is
                        // empty when showSexAgeInSales is not '1'.
                        text = showSexAge.Equals("1") ? "Sex/Age:" + this.lblGender.Text + "/" + this.lblDob.Text : "";
                        pdfPCell = new PdfPCell(new Phrase(text, secondLineFont));
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.Colspan = 3;
                        pdfPCell.HorizontalAlignment = 2;
                        pdfPTable.AddCell(pdfPCell);
                        // The employee combo's text fills a full row. It is prefixed with
                        // 'Doctor:' only when showDoctorInPrint is '1'.
                        text = (showDoctor ? "Doctor:" : "") + this.cmbEmployee.Text;
                        pdfPCell = new PdfPCell(new Phrase(text, secondLineFont));
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.Colspan = 8;
                        pdfPTable.AddCell(pdfPCell);
                    }
                    else if (this.Tag.ToString().Contains("hosExtSales") || this.Tag.ToString().Contains("dirPharma"))
                    {
                        // The patient number and MR number are included only when lblPatientNo's
                        // tag is '1'. The name always comes from cmbSaleTo.
                        text = this.lblPatient.Text + ":" + (this.lblPatientNo.Tag.ToString().Equals("1") ? this.lblPatientNo.Text + "-" + this.txtMrNo.Text.Trim() + ", " : "") + this.cmbSaleTo.Text;
                        pdfPCell = new PdfPCell(new Phrase(text, secondLineFont));
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.Colspan = 5;
                        pdfPTable.AddCell(pdfPCell);
                        pdfPCell = new PdfPCell(new Phrase((showDoctor ? "Doctor:" : "") + this.cmbCareOf.Text, secondLineFont));
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.Colspan = 3;
                        pdfPCell.HorizontalAlignment = 2;
                        pdfPTable.AddCell(pdfPCell);
                        // An address of 'NA' means there is none. The address prints only when
                        // optEnglish2 is checked, title-cased and followed by the mobile number.
                        if (!this.txtAddress.Text.Equals("NA") && this.optEnglish2.Checked)
                        {
                            text = "Address:" + textInfo.ToTitleCase(textInfo.ToLower(this.txtAddress.Text.ToString())) + ". [Ph:" + this.txtMobile.Text + "]";
                            pdfPCell = new PdfPCell(new Phrase(text, normalFont));
                            pdfPCell.BorderWidth = 0f;
                            pdfPCell.Colspan = 8;
                            pdfPTable.AddCell(pdfPCell);
                        }
                    }
                }
                else
                {
                    // Names are lowered before ToTitleCase because ToTitleCase leaves all-capital
                    // words unchanged. With custNameInBold on, the name is printed exactly as
                    // entered.
                    text = salesToCaption + ":" + (custNameInBold ? this.cmbSaleTo.Text : textInfo.ToTitleCase(textInfo.ToLower(this.cmbSaleTo.Text)));
                    // The customer number is prefixed with a comma unless it is empty, printCustNo
                    // is off, or the customer is 'CASH'.
                    text = (printCustNo && !this.txtCustNo.Text.Equals("") && !this.cmbSaleTo.Text.Equals("CASH") ? this.txtCustNo.Text + "," : "") + text;
                    if (this.optBoth2.Checked || this.optArabic2.Checked)
                    {
                        // The name tested for Arabic comes from the combo text when its tag is
                        // '1', and from optArabic2's tag otherwise.
                        arabicCustomer = CModule.isArabic(this.cmbSaleTo.Tag.ToString().Equals("1") ? this.cmbSaleTo.Text : this.optArabic2.Tag.ToString());
                    }
                    // A name and caption without Arabic use one five-column cell. Otherwise a
                    // one-column caption plus a four-column right-to-left name are used, so the
                    // row still fills five columns before the three-column TIN cell.
                    if (!arabicCustomer && !CModule.isArabic(salesToCaption))
                    {
                        pdfPCell = new PdfPCell(new Phrase(text, customerFont));
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.Colspan = 5;
                        pdfPTable.AddCell(pdfPCell);
                    }
                    else
                    {
                        pdfPCell = new PdfPCell(new Phrase(salesToCaption + ":", secondLineFont));
                        // The caption is switched to the Arabic font only when both the customer
                        // name and the caption are Arabic. Otherwise the caption stays in the
                        // Latin second-line font.
                        if (arabicCustomer && CModule.isArabic(salesToCaption))
                        {
                            pdfPCell = new PdfPCell(new Phrase(salesToCaption, arabicSecondLineFont));
                            pdfPCell.RunDirection = 3;
                        }
                        pdfPCell.BorderWidth = 0f;
                        pdfPTable.AddCell(pdfPCell);
                        text = (printCustNo && !this.txtCustNo.Text.Equals("") && !this.cmbSaleTo.Text.Equals("CASH")) ? this.txtCustNo.Text + "," : "";
                        text += this.cmbSaleTo.Tag.ToString().Equals("1") ? this.cmbSaleTo.Text : this.optArabic2.Tag.ToString();
                        // With optBoth2 and a name taken from the tag, the title-cased Latin name
                        // follows on a second line inside the same cell.
                        text += (this.optBoth2.Checked && !this.cmbSaleTo.Tag.ToString().Equals("1")) ? "\n" + textInfo.ToTitleCase(textInfo.ToLower(this.cmbSaleTo.Text)) : "";
                        pdfPCell = new PdfPCell(new Phrase(text.Trim(), arabicSecondLineFont));
                        pdfPCell.RunDirection = 3;
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.Colspan = 4;
                        pdfPCell.HorizontalAlignment = 2;
                        pdfPTable.AddCell(pdfPCell);
                    }
                    // This cell is always added, holding a single space when the customer TIN is
                    // not wanted, so the row reaches eight columns. An empty TIN box prints as
                    // 'NA'.
                    text = (showCustTin.Equals("1") && (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)) ? customerTinCaption + ":" + (this.txtTin.Text.Equals("") ? "NA" : this.txtTin.Text) : " ";
                    pdfPCell = new PdfPCell(new Phrase(text, secondLineFont));
                    pdfPCell.HorizontalAlignment = 2;
                    pdfPCell.BorderWidth = 0f;
                    pdfPCell.Colspan = 3;
                    pdfPTable.AddCell(pdfPCell);
                    if (!this.txtAddress.Text.Equals("NA") && this.optEnglish2.Checked)
                    {
                        text = "Address:" + textInfo.ToTitleCase(textInfo.ToLower(this.txtAddress.Text.ToString())) + ". [Ph:" + this.txtMobile.Text + "]";
                        // The state code is appended only when txtStamped's tag is '0' and its
                        // text is neither 'NA' nor empty.
                        text += (this.txtStamped.Tag.Equals("0") && !this.txtStamped.Text.Equals("NA") && !this.txtStamped.Text.Equals("")) ? " State Code:" + this.txtStamped.Text : "";
                        pdfPCell = new PdfPCell(new Phrase(text, normalFont));
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.Colspan = 8;
                        pdfPTable.AddCell(pdfPCell);
                    }
                    else if (this.optBoth2.Checked && !this.txtAddress.Tag.ToString().Equals("NA"))
                    {
                        pdfPCell = new PdfPCell(new Phrase("", normalFont));
                        pdfPCell.BorderWidth = 0f;
                        pdfPTable.AddCell(pdfPCell);
                        text = this.txtAddress.Tag.ToString();
                        pdfPCell = new PdfPCell(new Phrase(text.Trim(), arabicSecondLineFont));
                        pdfPCell.RunDirection = 3;
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.HorizontalAlignment = 2;
                        pdfPCell.Colspan = 7;
                        pdfPTable.AddCell(pdfPCell);
                    }
                    // Four slots start as 'NA', and only slots changed from 'NA' are printed, in
                    // slot order.
                    string[] extraLines = new string[4];
                    for (row = 0; row < extraLines.Length; row++)
                    {
                        extraLines[row] = "NA";
                    }
                    // The whole block is skipped unless at least one of vehicle, order, customer
                    // order, delivery or work site is filled, or a carrier is chosen.
                    if (!this.txtVehicleNo.Text.Trim().Equals("") || !this.txtOrderNo.Text.Trim().Equals("") || !this.txtCustOrderNo.Text.Trim().Equals("") || !this.txtDeliveryNo.Text.Trim().Equals("") || !this.txtWorkSite.Text.Trim().Equals("") || !this.cmbCarrier.Text.Equals("-Select One-"))
                    {
                        if (!this.txtVehicleNo.Text.Trim().Equals("") && !this.txtVehicleNo.Text.Trim().Equals("NA"))
                        {
                            extraLines[0] = "Vehicle No:" + this.txtVehicleNo.Text;
                        }
                        // The work site takes precedence over the carrier. The carrier prints as
                        // 'Delivery By' only when no work site is given and a carrier other than
                        // '-Select One-' is chosen.
                        if ((!this.txtWorkSite.Text.Trim().Equals("") && !this.txtWorkSite.Text.Trim().Equals("NA")) || !this.cmbCarrier.Text.Equals("-Select One-"))
                        {
                            if (!this.txtWorkSite.Text.Trim().Equals("") && !this.txtWorkSite.Text.Trim().Equals("NA"))
                            {
                                extraLines[1] = this.lblEmployee.Tag.ToString() + ":" + this.txtWorkSite.Text;
                            }
                            else
                            {
                                extraLines[1] = "Delivery By:" + this.cmbCarrier.Text;
                            }
                        }
                        if (!this.txtOrderNo.Text.Trim().Equals("") && !this.txtOrderNo.Text.Trim().Equals("NA"))
                        {
                            // lblOrderDate on the form is rewritten to 'DATE:' plus the text after
                            // its first colon. Printing again leaves it unchanged, since 'DATE:x'
                            // splits back to x. A label without a colon becomes 'DATE:', and the
                            // order line then gets no date.
                            parts = this.lblOrderDate.Text.Split(new char[] { ':' });
                            this.lblOrderDate.Text = "DATE:" + (parts.Length > 1 ? parts[1] : "");
                            extraLines[2] = "Order No & Date:" + this.txtOrderNo.Text + (parts.Length > 1 ? "-" + parts[1] : "");
                        }
                        for (row = 0; row < extraLines.Length; row++)
                        {
                            if (!extraLines[row].Equals("NA"))
                            {
                                pdfPCell = new PdfPCell(new Phrase(extraLines[row], normalFont));
                                pdfPCell.BorderWidth = 0f;
                                pdfPCell.Colspan = 8;
                                pdfPTable.AddCell(pdfPCell);
                            }
                        }
                        // Delivery and customer order numbers use the smaller font and are skipped
                        // when empty or 'NA'.
                        if (!this.txtDeliveryNo.Text.Trim().Equals("") && !this.txtDeliveryNo.Text.Trim().Equals("NA"))
                        {
                            // On delivery forms the existing delivery number is labelled as the
                            // previous one.
                            text = (this.Tag.ToString().Contains("delivery") ? "Previous " : "") + "Delivery No & Date:" + this.txtDeliveryNo.Text;
                            pdfPCell = new PdfPCell(new Phrase(text, smallFont));
                            pdfPCell.BorderWidth = 0f;
                            pdfPCell.Colspan = 8;
                            pdfPTable.AddCell(pdfPCell);
                        }
                        if (!this.txtCustOrderNo.Text.Trim().Equals("") && !this.txtCustOrderNo.Text.Trim().Equals("NA"))
                        {
                            text = "Customer Order No:" + this.txtCustOrderNo.Text;
                            pdfPCell = new PdfPCell(new Phrase(text, smallFont));
                            pdfPCell.BorderWidth = 0f;
                            pdfPCell.Colspan = 8;
                            pdfPTable.AddCell(pdfPCell);
                        }
                    }
                }
                // Delivery notes override the count worked out above. showTobePrepared gives four
                // columns (serial, particulars, unit, quantity), and otherwise six (serial,
                // particulars, unit, ordered, quantity, total). Code, MRP and crate columns are
                // turned off to match, and showCode is changed on the form field itself.
                if (this.Tag.ToString().Contains("delivery"))
                {
                    colCount = showTobePrepared ? 4 : 6;
                    this.showCode = "N";
                    showMrp = false;
                    printCrate = false;
                }
                // The item table uses the final colCount. Its captions and widths are filled in
                // the order below, and every later row block follows the same order.
                PdfPTable pdfPTable2 = new PdfPTable(colCount)
                {
                    WidthPercentage = 100f
                };
                string[] captions = new string[colCount];
                float[] widths = new float[colCount];
                captions[0] = slNoCaption;
                // The serial column widens from 0.6 to 1 when its caption is Arabic and Arabic
                // column captions are checked.
                widths[0] = (this.chkArabicColumnCap.Checked && CModule.isArabic(slNoCaption)) ? 1f : 0.6f;
                col = 1;
                // showCode 'H' labels the column with the HSN caption from the database, and any
                // other non-'N' value labels it 'Code'.
                if (!this.showCode.Equals("N"))
                {
                    text = this.showCode.Equals("H") ? hsnCodeCaption : "Code";
                    captions[col] = text;
                    widths[col] = codeWidth * 1f;
                    col++;
                }
                // MRP goes before particulars unless mrpBeforeRate moves it to just before the
                // rate columns. Every row block tests the same switch to keep cells aligned.
                if (!mrpBeforeRate)
                {
                    if (showMrp)
                    {
                        captions[col] = "MRP";
                        widths[col] = rateWidth * 1f;
                        col++;
                    }
                }
                particularsCol = col;
                captions[col] = particularsCaption;
                // The width is set to 0 for now and replaced once the other widths have been
                // summed.
                widths[col] = 0f;
                col++;
                // Delivery notes always have a unit column. Other bills have one only with
                // printUnitColumn.
                if (this.Tag.ToString().Contains("delivery") || printUnitColumn)
                {
                    captions[col] = unitCaption;
                    widths[col] = unitWidth * 1f;
                    col++;
                }
                if (!this.Tag.ToString().Contains("delivery"))
                {
                    captions[col] = qtyCaption;
                    widths[col] = qtyWidth * 1f;
                    col++;
                }
                else if (!showTobePrepared)
                {
                    captions[col] = odrQtyCaption;
                    widths[col] = qtyWidth * 1.5f;
                    col++;
                    captions[col] = qtyCaption;
                    widths[col] = qtyWidth * 1.5f;
                    col++;
                    captions[col] = totQtyCaption;
                    widths[col] = qtyWidth * 1.5f;
                    col++;
                }
                else
                {
                    captions[col] = qtyCaption;
                    widths[col] = qtyWidth * 1.5f;
                    col++;
                }
                if (!this.Tag.ToString().Contains("delivery"))
                {
                    if (showMrp)
                    {
                        if (mrpBeforeRate)
                        {
                            captions[col] = "MRP";
                            widths[col] = rateWidth * 1f;
                            col++;
                        }
                    }
                    if (printCrate)
                    {
                        captions[col] = "N/Rate";
                        widths[col] = rateWidth * 1f;
                        col++;
                    }
                    // The tax rate caption is the database caption followed by '[%]', and the
                    // column uses the tax rate width key.
                    if (showTaxRate)
                    {
                        if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                        {
                            captions[col] = vatRateCaption + "[%]";
                            widths[col] = taxRateWidth;
                            col++;
                        }
                    }
                    captions[col] = rateCaption;
                    widths[col] = rateWidth * 1f;
                    col++;
                    if (showGross)
                    {
                        captions[col] = "Gr.Amt";
                        widths[col] = totalWidth * 1f;
                        col++;
                    }
                    if (printDiscRate)
                    {
                        captions[col] = "Disc [%]";
                        widths[col] = taxRateWidth;
                        col++;
                    }
                    if (showDiscount)
                    {
                        captions[col] = "Disc";
                        // Discount, CGST, tax and cess columns take the total width less 0.4. Net
                        // amount takes it less 0.1.
                        widths[col] = (totalWidth - 0.4f) * 1f;
                        col++;
                    }
                    if (showNetValue)
                    {
                        if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                        {
                            captions[col] = netAmountCaption;
                            widths[col] = (totalWidth - 0.1f) * 1f;
                            col++;
                        }
                    }
                    if (gstInColumn)
                    {
                        if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                        {
                            captions[col] = "CGST";
                            widths[col] = (totalWidth - 0.4f) * 1f;
                            col++;
                        }
                    }
                    if (taxSeparately.Equals("C"))
                    {
                        if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                        {
                            // When CGST has its own column, this column is labelled SGST.
                            // Otherwise it uses the tax caption, which is IGST for inter-state
                            // sales.
                            captions[col] = (gstInColumn ? "SGST" : vatColumnCaption);
                            widths[col] = (totalWidth - 0.4f) * 1f;
                            col++;
                        }
                    }
                    if (this.chkCess.Checked && taxSeparately.Equals("C"))
                    {
                        if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                        {
                            captions[col] = "Cess";
                            widths[col] = (totalWidth - 0.4f) * 1f;
                            col++;
                        }
                    }
                    if (this.medicalStore)
                    {
                        if (showBatchExpiry)
                        {
                            captions[col] = "Batch#";
                            widths[col] = batchWidth * 1f;
                            col++;
                            // The expiry column has a fixed width of 1.2 rather than a setting.
                            captions[col] = "Expry";
                            widths[col] = 1.2f;
                            col++;
                        }
                    }
                    // The total column caption comes from the form's colTotalCap field.
                    captions[col] = this.colTotalCap;
                    widths[col] = totalWidth * 1f;
                    col++;
                    if (this.showFree)
                    {
                        captions[col] = "Free";
                        widths[col] = 1f;
                        col++;
                    }
                }
                // Widths are relative, and particulars gets 15.75 minus all the others. For
                // example, serial 0.6, quantity 1.2, rate 1.5 and total 2.0 sum to 5.3, leaving
                // 10.45 for particulars.
                for (col = 0; col < colCount; col++)
                {
                    widthSum += widths[col];
                }
                particularsWidth = 15.75f - widthSum;
                widths[particularsCol] = particularsWidth;
                // SetWidths needs exactly colCount entries. Both arrays were sized from colCount
                // for that reason.
                pdfPTable2.SetWidths(widths);
                for (col = 0; col < colCount; col++)
                {
                    text = captions[col];
                    pdfPCell = new PdfPCell(new Phrase(text, secondLineFont));
                    if (this.chkArabicColumnCap.Checked && CModule.isArabic(text))
                    {
                        pdfPCell = new PdfPCell(new Phrase(text, arabicSecondLineFont));
                        pdfPCell.RunDirection = 3;
                    }
                    pdfPCell.BorderWidth = 0.1f;
                    // Only the last column draws a right border, so neighbouring cells do not draw
                    // a double line. Every row below repeats this rule.
                    pdfPCell.BorderWidthRight = ((col + 1 == colCount) ? 0.1f : 0f);
                    // The third character of printHeader, '1', shades the caption row light grey.
                    if (printHeader.Substring(2, 1).Equals("1"))
                    {
                        pdfPCell.BackgroundColor = BaseColor.LIGHT_GRAY;
                    }
                    pdfPCell.HorizontalAlignment = 1;
                    pdfPTable2.AddCell(pdfPCell);
                }
                // The header table is added first, and it is added again after each forced page
                // break.
                document.Add(pdfPTable);
                // HeaderRows 1 marks the caption row as the table header. iTextSharp repeats it on
                // each page the table runs onto, and DeleteBodyRows keeps it.
                pdfPTable2.HeaderRows = 1;
                // Walks grid rows by index up to itemCount. The break test comes before each row
                // is read, so the totals written at a break cover only the rows before it.
                for (row = 0; row < itemCount; row++)
                {
                    // A break falls before grid row pageSize, then 2×pageSize, and so on. With
                    // pageSize 20 and 45 items, breaks come before rows 20 and 40, giving three
                    // pages. Rows with zero quantity still count toward this index even though
                    // they print nothing.
                    if (row > 0 && row % pageSize == 0)
                    {
                        // The page total row is built cell by cell in the same column order as the
                        // captions. Columns without a total get empty cells so later cells stay in
                        // place.
                        pdfPCell = new PdfPCell(new Phrase("", font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.BorderWidthRight = 0f;
                        pdfPCell.HorizontalAlignment = 1;
                        pdfPTable2.AddCell(pdfPCell);
                        if (!this.showCode.Equals("N"))
                        {
                            pdfPCell = new PdfPCell(new Phrase("", codeFont));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        if (!mrpBeforeRate)
                        {
                            if (showMrp)
                            {
                                pdfPCell = new PdfPCell(new Phrase("", font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                        }
                        // 'Page Total..' shows the running totals so far, not just this page's
                        // rows. After the second break it also includes the first page.
                        pdfPCell = new PdfPCell(new Phrase("Page Total..", font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.BorderWidthRight = 0f;
                        pdfPTable2.AddCell(pdfPCell);
                        if (this.Tag.ToString().Contains("delivery") || printUnitColumn)
                        {
                            pdfPCell = new PdfPCell(new Phrase("", font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        if (this.Tag.ToString().Contains("delivery"))
                        {
                            pdfPCell = new PdfPCell(new Phrase("", font));
                            pdfPCell.BorderWidth = 0.1f;
                            // On delivery notes, one cell spans the quantity columns: one column
                            // with showTobePrepared, three otherwise.
                            pdfPCell.Colspan = (showTobePrepared ? 1 : 3);
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        else
                        {
                            // The quantity total appears only when showQuantityTotal is '1'.
                            // Otherwise the cell is empty but still present.
                            pdfPCell = new PdfPCell(new Phrase(quantityTotal.Equals("1") ? qtyTotal.ToString() : "", font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        if (!this.Tag.ToString().Contains("delivery"))
                        {
                            if (mrpBeforeRate)
                            {
                                if (showMrp)
                                {
                                    pdfPCell = new PdfPCell(new Phrase("", font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (printCrate)
                            {
                                pdfPCell = new PdfPCell(new Phrase("", font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (showTaxRate)
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase("", font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            // The rate column has no total, so it gets an empty right-aligned
                            // cell.
                            pdfPCell = new PdfPCell(new Phrase("", font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                            if (showGross)
                            {
                                pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, grossTotal), font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                pdfPCell.HorizontalAlignment = 2;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (printDiscRate)
                            {
                                pdfPCell = new PdfPCell(new Phrase("", font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (showDiscount)
                            {
                                pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, discTotal), font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                pdfPCell.HorizontalAlignment = 2;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (showNetValue)
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, netTotal), font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (gstInColumn)
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, cgstTotal), font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (taxSeparately.Equals("C"))
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, sgstTotal), font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (this.chkCess.Checked && taxSeparately.Equals("C"))
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, cessTotal), font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (this.medicalStore)
                            {
                                if (showBatchExpiry)
                                {
                                    pdfPCell = new PdfPCell(new Phrase("", codeFont));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPTable2.AddCell(pdfPCell);
                                    pdfPCell = new PdfPCell(new Phrase("", codeFont));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            // The total column of the page total row shows the running grand
                            // total. Its right border is dropped only when a Free column follows.
                            pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, grandTotal), font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = (this.showFree ? 0f : 0.1f);
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                            if (this.showFree)
                            {
                                // The Free column of a total row shows the HeaderText of column fr
                                // in g2, not a sum.
                                pdfPCell = new PdfPCell(new Phrase(this.g2.Columns[this.fr].HeaderText, font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.HorizontalAlignment = 1;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                        }
                        // The finished page's rows are written. DeleteBodyRows then clears them
                        // but keeps the caption row, so the same table object carries on on the
                        // next page.
                        document.Add(pdfPTable2);
                        pdfPTable2.DeleteBodyRows();
                        // A new page is started and the header table is added again, so every page
                        // opens with the same company and customer block.
                        document.NewPage();
                        document.Add(pdfPTable);
                        // The brought-forward row mirrors the page total row cell for cell. It
                        // carries the same cumulative figures, so the next page's running totals
                        // continue from them.
                        pdfPCell = new PdfPCell(new Phrase("", font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.BorderWidthRight = 0f;
                        pdfPCell.HorizontalAlignment = 1;
                        pdfPTable2.AddCell(pdfPCell);
                        if (!this.showCode.Equals("N"))
                        {
                            pdfPCell = new PdfPCell(new Phrase("", font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        if (!mrpBeforeRate)
                        {
                            if (showMrp)
                            {
                                pdfPCell = new PdfPCell(new Phrase("", font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                        }
                        // 'B/f..' labels the carried totals at the top of the new page.
                        pdfPCell = new PdfPCell(new Phrase("B/f..", font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.BorderWidthRight = 0f;
                        pdfPTable2.AddCell(pdfPCell);
                        if (this.Tag.ToString().Contains("delivery") || printUnitColumn)
                        {
                            pdfPCell = new PdfPCell(new Phrase("", font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        if (this.Tag.ToString().Contains("delivery"))
                        {
                            pdfPCell = new PdfPCell(new Phrase("", font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.Colspan = (showTobePrepared ? 1 : 3);
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        else
                        {
                            pdfPCell = new PdfPCell(new Phrase(quantityTotal.Equals("1") ? qtyTotal.ToString() : "", font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        if (!this.Tag.ToString().Contains("delivery"))
                        {
                            if (mrpBeforeRate)
                            {
                                if (showMrp)
                                {
                                    pdfPCell = new PdfPCell(new Phrase("", font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (printCrate)
                            {
                                pdfPCell = new PdfPCell(new Phrase("", font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (showTaxRate)
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase("", font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            pdfPCell = new PdfPCell(new Phrase("", font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                            if (showGross)
                            {
                                pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, grossTotal), font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                pdfPCell.HorizontalAlignment = 2;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (printDiscRate)
                            {
                                pdfPCell = new PdfPCell(new Phrase("", font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (showDiscount)
                            {
                                pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, discTotal), font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                pdfPCell.HorizontalAlignment = 2;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (showNetValue)
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, netTotal), font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (gstInColumn)
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, cgstTotal), font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (taxSeparately.Equals("C"))
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, sgstTotal), font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (this.chkCess.Checked && taxSeparately.Equals("C"))
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, cessTotal), font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (this.medicalStore)
                            {
                                if (showBatchExpiry)
                                {
                                    pdfPCell = new PdfPCell(new Phrase("", codeFont));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPTable2.AddCell(pdfPCell);
                                    pdfPCell = new PdfPCell(new Phrase("", codeFont));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, grandTotal), font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = (this.showFree ? 0f : 0.1f);
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                            if (this.showFree)
                            {
                                pdfPCell = new PdfPCell(new Phrase(this.g2.Columns[this.fr].HeaderText, font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.HorizontalAlignment = 1;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                        }
                    }
                    // Rows are read by grid index, the same index the break test above uses.
                    dataGridViewRow = this.g1.Rows[row];
                    qtyValue = dataGridViewRow.Cells[this.qy].Value.ToString().Equals("") ? "0" : dataGridViewRow.Cells[this.qy].Value.ToString();
                    // Only rows with a quantity above zero are printed and added to the totals.
                    // Others are skipped without a cell.
                    if (float.Parse(qtyValue) > 0f)
                    {
                        // A non-empty bh cell sets the batch text, with 'NA' shown as empty.
                        // Unless the cell is 'NA', it also sets the expiry from the ey cell.
                        if (dataGridViewRow.Cells[this.bh].Value.ToString() != "")
                        {
                            if (dataGridViewRow.Cells[this.bh].Value.ToString() != "" && dataGridViewRow.Cells[this.bh].Value.ToString() != "NA")
                            {
                                expiryText = dataGridViewRow.Cells[this.ey].Value.ToString();
                            }
                            batchText = dataGridViewRow.Cells[this.bh].Value.ToString() == "NA" ? "" : dataGridViewRow.Cells[this.bh].Value.ToString().Trim();
                        }
                        // With chkMRsearch's tag '0', the name is lowered and title-cased. Any
                        // other value prints it as entered.
                        text = this.chkMRsearch.Tag.ToString().Equals("0") ? textInfo.ToTitleCase(textInfo.ToLower(dataGridViewRow.Cells[this.it].Value.ToString())) : dataGridViewRow.Cells[this.it].Value.ToString();
                        // The first character of btnPdfPrintS's tag places the cc code. 'B' puts
                        // '[code] ' before the name, and any other character except 'N' puts it
                        // after. 'N', and rows whose cyh cell is 'VH' or 'SV', go to the branches
                        // below instead.
                        if (!this.btnPdfPrintS.Tag.ToString().Substring(0, 1).Equals("N") && !dataGridViewRow.Cells[this.cyh].Value.ToString().Equals("VH") && !dataGridViewRow.Cells[this.cyh].Value.ToString().Equals("SV"))
                        {
                            extraText = dataGridViewRow.Cells[this.cc].Value.ToString().Equals("") ? "" : "[" + dataGridViewRow.Cells[this.cc].Value.ToString() + "] ";
                            particulars = this.btnPdfPrintS.Tag.ToString().Substring(0, 1).Equals("B") ? extraText + text : text + " " + extraText.Trim();
                        }
                        else if (dataGridViewRow.Cells[this.cyh].Value.ToString().Equals("VH") && !dataGridViewRow.Cells[this.bh].Value.ToString().Equals("NA"))
                        {
                            particulars = text + " " + dataGridViewRow.Cells[this.bh].Value.ToString();
                        }
                        else
                        {
                            // All remaining rows append the cn value in brackets, prefixed with
                            // xtraProdNoShort, unless that cell is blank.
                            particulars = text + (dataGridViewRow.Cells[this.cn].Value.ToString().Trim().Equals("") ? "" : " [" + this.xtraProdNoShort + dataGridViewRow.Cells[this.cn].Value.ToString() + "]");
                        }
                        // Asterisks are removed from the finished particulars text.
                        particulars = particulars.Replace("*", "");
                        text = dataGridViewRow.Cells[this.uph].Value.ToString();
                        // With showUnitWithQty '1', the uph cell's text follows the quantity,
                        // except on delivery notes.
                        qtyText = dataGridViewRow.Cells[this.qy].Value.ToString() + ((unitWithQty.Equals("1") && !this.Tag.ToString().Contains("delivery")) ? " " + text : "");
                        // An empty tx cell counts as 0. The amount is formatted with fmtStr before
                        // any split.
                        taxText = dataGridViewRow.Cells[this.tx].Value.ToString().Equals("") ? "0" : dataGridViewRow.Cells[this.tx].Value.ToString();
                        taxText = string.Format(this.fmtStr, float.Parse(taxText));
                        cgstText = "0";
                        // Splits the row tax by the sGSTshare percentage. Tax 18 with share 50
                        // gives CGST 9 and 9 in the tax column. Share 40 gives 10.8 and 7.2.
                        if (gstInColumn)
                        {
                            cgstText = string.Format(this.fmtStr, float.Parse(taxText) * (100f - float.Parse(this.sGSTshare)) / 100f);
                            taxText = string.Format(this.fmtStr, float.Parse(taxText) * float.Parse(this.sGSTshare) / 100f);
                        }
                        // Tax rate, MRP, crate rate and cess cells all count as 0 when empty.
                        taxRateText = dataGridViewRow.Cells[this.txh].Value.ToString().Equals("") ? "0" : dataGridViewRow.Cells[this.txh].Value.ToString();
                        rateText = string.Format(this.fmtStr, float.Parse(dataGridViewRow.Cells[this.rt].Value.ToString()));
                        mrpText = dataGridViewRow.Cells[this.rmp].Value.ToString().Equals("") ? "0" : dataGridViewRow.Cells[this.rmp].Value.ToString();
                        crateRateText = dataGridViewRow.Cells[this.cr].Value.ToString().Equals("") ? "0" : dataGridViewRow.Cells[this.cr].Value.ToString();
                        cessText = dataGridViewRow.Cells[this.cs].Value.ToString().Equals("") ? "0" : dataGridViewRow.Cells[this.cs].Value.ToString();
                        // Under collectTax with tax mode 'N', a rate that differs from the MRP is
                        // shown tax-inclusive: rate + rate × tax% ÷ 100 + cess ÷ quantity. For
                        // example, rate 100, tax 12%, cess 6 and quantity 3 give 100 + 12 + 2 =
                        // 114.
                        if (this.collectTax && float.Parse(rateText) != float.Parse(mrpText) && taxSeparately.Equals("N"))
                        {
                            rateText = string.Format(this.fmtStr, float.Parse(rateText) + float.Parse(rateText) * float.Parse(taxRateText) / 100f + float.Parse(cessText) / float.Parse(dataGridViewRow.Cells[this.qy].Value.ToString()));
                        }
                        // Gross is quantity times the rate shown, including any tax added just
                        // above. For example, 3 × 114 = 342.
                        grossText = string.Format(this.fmtStr, float.Parse(qtyValue) * float.Parse(rateText));
                        discText = dataGridViewRow.Cells[this.dc].Value.ToString().Equals("") ? "0" : dataGridViewRow.Cells[this.dc].Value.ToString();
                        discText = string.Format(this.fmtStr, float.Parse(discText));
                        cessText = string.Format(this.fmtStr, float.Parse(cessText));
                        // Net is gross less discount. Both sides are parsed back from their
                        // formatted text.
                        netText = string.Format(this.fmtStr, float.Parse(grossText) - float.Parse(discText));
                        mrpText = string.Format(this.fmtStr, float.Parse(mrpText));
                        // For spgType 0 without taxParamsEstQtn, and for modes 'S' and 'N', the
                        // row total is gross less discount. Mode 'C' adds the tax, CGST and cess.
                        // For example, in 'C': quantity 2 × rate 50 = 100, discount 10, tax 9,
                        // CGST 9 and cess 0 give 108.
                        if (!this.taxParamsEstQtn && this.spgType == 0)
                        {
                            totalText = string.Format(this.fmtStr, float.Parse(grossText) - float.Parse(discText));
                        }
                        else if (taxSeparately.Equals("C"))
                        {
                            totalText = string.Format(this.fmtStr, float.Parse(grossText) - float.Parse(discText) + float.Parse(taxText) + float.Parse(cgstText) + float.Parse(cessText));
                        }
                        else if (taxSeparately.Equals("S") || taxSeparately.Equals("N"))
                        {
                            totalText = string.Format(this.fmtStr, float.Parse(grossText) - float.Parse(discText));
                        }
                        // The totals add the formatted strings parsed back, so they match the
                        // printed figures row by row.
                        qtyTotal += float.Parse(qtyValue);
                        discTotal += float.Parse(discText);
                        sgstTotal += float.Parse(taxText);
                        grossTotal += float.Parse(grossText);
                        netTotal += float.Parse(netText);
                        cgstTotal += float.Parse(cgstText);
                        cessTotal += float.Parse(cessText);
                        grandTotal += float.Parse(totalText);
                        // The serial number advances only for printed rows, so numbering stays 1,
                        // 2, 3 even when zero-quantity rows sit between them.
                        serialNo++;
                        pdfPCell = new PdfPCell(new Phrase(serialNo.ToString(), font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.BorderWidthRight = 0f;
                        // Without horizontal lines, top and bottom borders are removed, so item
                        // rows run together between the vertical rules. Every item cell repeats
                        // this.
                        if (!horizontalLines)
                        {
                            pdfPCell.BorderWidthTop = 0f;
                            pdfPCell.BorderWidthBottom = 0f;
                        }
                        pdfPCell.HorizontalAlignment = 1;
                        pdfPTable2.AddCell(pdfPCell);
                        if (!this.showCode.Equals("N"))
                        {
                            // showCode 'C' prints the ic cell, 'H' the hs cell, and any other
                            // value the cc cell.
                            text = this.showCode.Equals("C") ? dataGridViewRow.Cells[this.ic].Value.ToString() : (this.showCode.Equals("H") ? dataGridViewRow.Cells[this.hs].Value.ToString() : dataGridViewRow.Cells[this.cc].Value.ToString());
                            pdfPCell = new PdfPCell(new Phrase(text, codeFont));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            if (!horizontalLines)
                            {
                                pdfPCell.BorderWidthTop = 0f;
                                pdfPCell.BorderWidthBottom = 0f;
                            }
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        if (!mrpBeforeRate)
                        {
                            if (showMrp)
                            {
                                pdfPCell = new PdfPCell(new Phrase(mrpText, font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                if (!horizontalLines)
                                {
                                    pdfPCell.BorderWidthTop = 0f;
                                    pdfPCell.BorderWidthBottom = 0f;
                                }
                                pdfPCell.HorizontalAlignment = 2;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                        }
                        pdfPCell = new PdfPCell(new Phrase(particulars, font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.BorderWidthRight = 0f;
                        // The xnh cell holds the other-language name. When optBoth is on or that
                        // cell is '0', the English particulars follow it, on a new line if
                        // lineBreakEng2Arabic is on. With optArabic and a real name, only that
                        // name prints.
                        if (this.optArabic.Checked || this.optBoth.Checked)
                        {
                            text = dataGridViewRow.Cells[this.xnh].Value.ToString();
                            particulars = text + ((this.optBoth.Checked || text.Equals("0")) ? (lineBreakEng2Arabic ? "\n" : " ") + particulars : "");
                            pdfPCell = new PdfPCell(new Phrase(particulars.Trim(), arabicFont));
                            pdfPCell.RunDirection = 3;
                        }
                        if (!horizontalLines)
                        {
                            pdfPCell.BorderWidthTop = 0f;
                            pdfPCell.BorderWidthBottom = 0f;
                        }
                        pdfPTable2.AddCell(pdfPCell);
                        if (this.Tag.ToString().Contains("delivery") || printUnitColumn)
                        {
                            // bagInUnitColumn swaps the unit cell for the bg cell and centres it.
                            // Otherwise the ut cell is left-aligned.
                            text = !bagInUnit ? dataGridViewRow.Cells[this.ut].Value.ToString() : dataGridViewRow.Cells[this.bg].Value.ToString();
                            pdfPCell = new PdfPCell(new Phrase(text, font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPCell.HorizontalAlignment = (!bagInUnit ? 0 : 1);
                            if (this.optArabic.Checked || this.optBoth.Checked)
                            {
                                // With an Arabic option, the uth cell is shown right to left.
                                // optBoth adds the ut unit on a second line.
                                text = dataGridViewRow.Cells[this.uth].Value.ToString() + (this.optBoth.Checked ? "\n" + dataGridViewRow.Cells[this.ut].Value.ToString() : "");
                                pdfPCell = new PdfPCell(new Phrase(text, arabicFont));
                                pdfPCell.RunDirection = 3;
                            }
                            if (!horizontalLines)
                            {
                                pdfPCell.BorderWidthTop = 0f;
                                pdfPCell.BorderWidthBottom = 0f;
                            }
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        // The qy0 cell is split on '/'. The part after the slash goes under the
                        // ordered column, then this quantity, then the part before the slash plus
                        // this quantity. For example, '5/12' with quantity 3 prints 12, 3 and 8.
                        // Without a slash, the ordered cell is empty and the whole value is added.
                        if (this.Tag.ToString().Contains("delivery") && !showTobePrepared)
                        {
                            parts = dataGridViewRow.Cells[this.qy0].Value.ToString().Split(new char[] { '/' });
                            text = parts.Length > 1 ? parts[1] : "";
                            pdfPCell = new PdfPCell(new Phrase(text, font));
                            pdfPCell.BorderWidth = 0.1f;
                            if (!horizontalLines)
                            {
                                pdfPCell.BorderWidthTop = 0f;
                                pdfPCell.BorderWidthBottom = 0f;
                            }
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                            pdfPCell = new PdfPCell(new Phrase(qtyText, font));
                            pdfPCell.BorderWidth = 0.1f;
                            if (!horizontalLines)
                            {
                                pdfPCell.BorderWidthTop = 0f;
                                pdfPCell.BorderWidthBottom = 0f;
                            }
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                            text = parts[0].Equals("") ? "0" : parts[0];
                            float deliveredQty = float.Parse(text) + float.Parse(qtyValue);
                            extraText = deliveredQty.ToString();
                            pdfPCell = new PdfPCell(new Phrase(extraText, font));
                            pdfPCell.BorderWidth = 0.1f;
                            if (!horizontalLines)
                            {
                                pdfPCell.BorderWidthTop = 0f;
                                pdfPCell.BorderWidthBottom = 0f;
                            }
                            pdfPCell.BorderWidthRight = 0.1f;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        else
                        {
                            pdfPCell = new PdfPCell(new Phrase(qtyText, font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.HorizontalAlignment = 2;
                            if (!horizontalLines)
                            {
                                pdfPCell.BorderWidthTop = 0f;
                                pdfPCell.BorderWidthBottom = 0f;
                            }
                            // The quantity cell draws a right border only with showTobePrepared,
                            // where it is the last column of the four-column delivery layout.
                            pdfPCell.BorderWidthRight = (showTobePrepared ? 0.1f : 0f);
                            pdfPTable2.AddCell(pdfPCell);
                        }
                        if (!this.Tag.ToString().Contains("delivery"))
                        {
                            if (mrpBeforeRate)
                            {
                                if (showMrp)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(mrpText, font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    if (!horizontalLines)
                                    {
                                        pdfPCell.BorderWidthTop = 0f;
                                        pdfPCell.BorderWidthBottom = 0f;
                                    }
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (printCrate)
                            {
                                pdfPCell = new PdfPCell(new Phrase(crateRateText, font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                if (!horizontalLines)
                                {
                                    pdfPCell.BorderWidthTop = 0f;
                                    pdfPCell.BorderWidthBottom = 0f;
                                }
                                pdfPCell.HorizontalAlignment = 2;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (showTaxRate)
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(taxRateText, font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    if (!horizontalLines)
                                    {
                                        pdfPCell.BorderWidthTop = 0f;
                                        pdfPCell.BorderWidthBottom = 0f;
                                    }
                                    pdfPCell.HorizontalAlignment = 1;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            pdfPCell = new PdfPCell(new Phrase(rateText, font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            if (!horizontalLines)
                            {
                                pdfPCell.BorderWidthTop = 0f;
                                pdfPCell.BorderWidthBottom = 0f;
                            }
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                            if (showGross)
                            {
                                pdfPCell = new PdfPCell(new Phrase(grossText, font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                if (!horizontalLines)
                                {
                                    pdfPCell.BorderWidthTop = 0f;
                                    pdfPCell.BorderWidthBottom = 0f;
                                }
                                pdfPCell.HorizontalAlignment = 2;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (printDiscRate)
                            {
                                // The dr cell is printed as it is, centred, without formatting.
                                pdfPCell = new PdfPCell(new Phrase(dataGridViewRow.Cells[this.dr].Value.ToString(), font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                if (!horizontalLines)
                                {
                                    pdfPCell.BorderWidthTop = 0f;
                                    pdfPCell.BorderWidthBottom = 0f;
                                }
                                pdfPCell.HorizontalAlignment = 1;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (showDiscount)
                            {
                                pdfPCell = new PdfPCell(new Phrase(discText, font));
                                pdfPCell.BorderWidth = 0.1f;
                                pdfPCell.BorderWidthRight = 0f;
                                if (!horizontalLines)
                                {
                                    pdfPCell.BorderWidthTop = 0f;
                                    pdfPCell.BorderWidthBottom = 0f;
                                }
                                pdfPCell.HorizontalAlignment = 2;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                            if (showNetValue)
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(netText, font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    if (!horizontalLines)
                                    {
                                        pdfPCell.BorderWidthTop = 0f;
                                        pdfPCell.BorderWidthBottom = 0f;
                                    }
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (gstInColumn)
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(cgstText, font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    if (!horizontalLines)
                                    {
                                        pdfPCell.BorderWidthTop = 0f;
                                        pdfPCell.BorderWidthBottom = 0f;
                                    }
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (taxSeparately.Equals("C"))
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(taxText, font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    if (!horizontalLines)
                                    {
                                        pdfPCell.BorderWidthTop = 0f;
                                        pdfPCell.BorderWidthBottom = 0f;
                                    }
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (this.chkCess.Checked && taxSeparately.Equals("C"))
                            {
                                if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                                {
                                    // The cess cell shows the raw cs value, while cessTotal sums
                                    // the formatted figures.
                                    pdfPCell = new PdfPCell(new Phrase(dataGridViewRow.Cells[this.cs].Value.ToString(), font));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    if (!horizontalLines)
                                    {
                                        pdfPCell.BorderWidthTop = 0f;
                                        pdfPCell.BorderWidthBottom = 0f;
                                    }
                                    pdfPCell.HorizontalAlignment = 2;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            if (this.medicalStore)
                            {
                                if (showBatchExpiry)
                                {
                                    pdfPCell = new PdfPCell(new Phrase(batchText, codeFont));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    if (!horizontalLines)
                                    {
                                        pdfPCell.BorderWidthTop = 0f;
                                        pdfPCell.BorderWidthBottom = 0f;
                                    }
                                    pdfPTable2.AddCell(pdfPCell);
                                    pdfPCell = new PdfPCell(new Phrase(expiryText, codeFont));
                                    pdfPCell.BorderWidth = 0.1f;
                                    pdfPCell.BorderWidthRight = 0f;
                                    if (!horizontalLines)
                                    {
                                        pdfPCell.BorderWidthTop = 0f;
                                        pdfPCell.BorderWidthBottom = 0f;
                                    }
                                    pdfPCell.HorizontalAlignment = 1;
                                    pdfPTable2.AddCell(pdfPCell);
                                }
                            }
                            // The row total's right border is dropped only when a Free column
                            // follows it.
                            pdfPCell = new PdfPCell(new Phrase(totalText, font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = (this.showFree ? 0f : 0.1f);
                            if (!horizontalLines)
                            {
                                pdfPCell.BorderWidthTop = 0f;
                                pdfPCell.BorderWidthBottom = 0f;
                            }
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                            if (this.showFree)
                            {
                                // The Free column shows the row's fr cell, centred.
                                pdfPCell = new PdfPCell(new Phrase(dataGridViewRow.Cells[this.fr].Value.ToString(), font));
                                pdfPCell.BorderWidth = 0.1f;
                                if (!horizontalLines)
                                {
                                    pdfPCell.BorderWidthTop = 0f;
                                    pdfPCell.BorderWidthBottom = 0f;
                                }
                                pdfPCell.HorizontalAlignment = 1;
                                pdfPTable2.AddCell(pdfPCell);
                            }
                        }
                    }
                }
                // Pads the table with blank rows up to fixedLines. With 6 printed rows and
                // fixedLines 15, nine blank rows are added, and none when printed rows already
                // reach the limit. Only left borders and the last right border are drawn, so the
                // column rules run down to the totals row.
                for (row = filledRows; row < int.Parse(fixedLines); row++)
                {
                    for (col = 0; col < colCount; col++)
                    {
                        pdfPCell = new PdfPCell(new Phrase("\n", secondLineFont));
                        pdfPCell.BorderWidth = 0f;
                        pdfPCell.BorderWidthLeft = 0.1f;
                        pdfPCell.BorderWidthRight = ((col + 1 == colCount) ? 0.1f : 0f);
                        pdfPTable2.AddCell(pdfPCell);
                    }
                }
                // In mode 'S' with showTaxSeperateNbox, two italic rows carry a tax amount in the
                // particulars column and the last column. Each adds that amount to grandTotal, so
                // the grand total row and the bottom area both include it. The amount is cgstTotal
                // when it is above zero, and otherwise findSGSTandCGST(false).
                if (taxSeperateNbox && taxSeparately.Equals("S"))
                {
                    for (taxRow = 1; taxRow <= 2; taxRow++)
                    {
                        text = "";
                        extraText = string.Format(this.fmtStr, (cgstTotal > 0f) ? cgstTotal : this.findSGSTandCGST(false));
                        grandTotal += float.Parse(extraText);
                        for (col = 0; col < colCount; col++)
                        {
                            if (col == particularsCol || col == colCount - 1)
                            {
                                text = (col == particularsCol) ? ((taxRow == 1) ? "Total CGST Amount" : "Total SGST Amount") : extraText;
                            }
                            pdfPCell = new PdfPCell(new Phrase(text, italicFont));
                            pdfPCell.BorderWidth = 0f;
                            pdfPCell.HorizontalAlignment = ((col == colCount - 1) ? 2 : 0);
                            pdfPCell.BorderWidthLeft = 0.1f;
                            pdfPCell.BorderWidthRight = ((col + 1 == colCount) ? 0.1f : 0f);
                            pdfPTable2.AddCell(pdfPCell);
                            // The text is cleared after each cell, so only the particulars and
                            // last columns carry text.
                            text = "";
                        }
                    }
                }
                // The grand total row repeats the column order of the page total row, with final
                // rather than running figures.
                pdfPCell = new PdfPCell(new Phrase("", font));
                pdfPCell.BorderWidth = 0.1f;
                pdfPCell.BorderWidthRight = 0f;
                pdfPTable2.AddCell(pdfPCell);
                if (!this.showCode.Equals("N"))
                {
                    pdfPCell = new PdfPCell(new Phrase("", codeFont));
                    pdfPCell.BorderWidth = 0.1f;
                    pdfPCell.BorderWidthRight = 0f;
                    pdfPTable2.AddCell(pdfPCell);
                }
                if (!mrpBeforeRate)
                {
                    if (showMrp)
                    {
                        pdfPCell = new PdfPCell(new Phrase("", font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.BorderWidthRight = 0f;
                        pdfPTable2.AddCell(pdfPCell);
                    }
                }
                // Delivery notes label it 'Grand Total'. Other bills use the
                // gtRowParticularsCaption from the database, in the Arabic bold font when it is
                // Arabic and the Arabic tag is on.
                text = (this.Tag.ToString().Contains("delivery") ? "Grand Total" : gtRowParticularsCaption);
                pdfPCell = new PdfPCell(new Phrase(text, boldFont));
                if (this.optArabic.Tag.ToString().Equals("1") && CModule.isArabic(text))
                {
                    pdfPCell = new PdfPCell(new Phrase(text, arabicBoldFont));
                    pdfPCell.RunDirection = 3;
                }
                pdfPCell.BorderWidth = 0.1f;
                pdfPCell.BorderWidthRight = 0f;
                pdfPTable2.AddCell(pdfPCell);
                if (this.Tag.ToString().Contains("delivery") || printUnitColumn)
                {
                    pdfPCell = new PdfPCell(new Phrase("", font));
                    pdfPCell.BorderWidth = 0.1f;
                    pdfPCell.BorderWidthRight = 0f;
                    pdfPTable2.AddCell(pdfPCell);
                }
                if (this.Tag.ToString().Contains("delivery"))
                {
                    pdfPCell = new PdfPCell(new Phrase(quantityTotal.Equals("1") ? qtyTotal.ToString() : "", font));
                    pdfPCell.BorderWidth = 0.1f;
                    // On delivery notes, one cell spans the quantity columns and holds the
                    // quantity total. It closes the row with a right border only in the
                    // four-column layout.
                    pdfPCell.Colspan = (showTobePrepared ? 1 : 3);
                    pdfPCell.BorderWidthRight = (showTobePrepared ? 0.1f : 0f);
                    pdfPCell.HorizontalAlignment = 2;
                    pdfPTable2.AddCell(pdfPCell);
                }
                else
                {
                    pdfPCell = new PdfPCell(new Phrase(quantityTotal.Equals("1") ? qtyTotal.ToString() : "", font));
                    pdfPCell.BorderWidth = 0.1f;
                    pdfPCell.BorderWidthRight = 0f;
                    pdfPCell.HorizontalAlignment = 2;
                    pdfPTable2.AddCell(pdfPCell);
                }
                if (!this.Tag.ToString().Contains("delivery"))
                {
                    if (mrpBeforeRate)
                    {
                        if (showMrp)
                        {
                            pdfPCell = new PdfPCell(new Phrase("", font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                    }
                    if (printCrate)
                    {
                        pdfPCell = new PdfPCell(new Phrase("", font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.BorderWidthRight = 0f;
                        pdfPTable2.AddCell(pdfPCell);
                    }
                    if (showTaxRate)
                    {
                        if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                        {
                            pdfPCell = new PdfPCell(new Phrase("", font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                    }
                    pdfPCell = new PdfPCell(new Phrase("", font));
                    pdfPCell.BorderWidth = 0.1f;
                    pdfPCell.BorderWidthRight = 0f;
                    pdfPCell.HorizontalAlignment = 2;
                    pdfPTable2.AddCell(pdfPCell);
                    if (showGross)
                    {
                        pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, grossTotal), font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.BorderWidthRight = 0f;
                        pdfPCell.HorizontalAlignment = 2;
                        pdfPTable2.AddCell(pdfPCell);
                    }
                    if (printDiscRate)
                    {
                        pdfPCell = new PdfPCell(new Phrase("", font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.BorderWidthRight = 0f;
                        pdfPTable2.AddCell(pdfPCell);
                    }
                    if (showDiscount)
                    {
                        pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, discTotal), font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.BorderWidthRight = 0f;
                        pdfPCell.HorizontalAlignment = 2;
                        pdfPTable2.AddCell(pdfPCell);
                    }
                    if (showNetValue)
                    {
                        if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                        {
                            pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, netTotal), font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                    }
                    if (gstInColumn)
                    {
                        if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                        {
                            pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, cgstTotal), font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                    }
                    if (taxSeparately.Equals("C"))
                    {
                        if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                        {
                            pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, sgstTotal), font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                    }
                    if (this.chkCess.Checked && taxSeparately.Equals("C"))
                    {
                        if (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn)
                        {
                            pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, cessTotal), font));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPCell.HorizontalAlignment = 2;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                    }
                    if (this.medicalStore)
                    {
                        if (showBatchExpiry)
                        {
                            pdfPCell = new PdfPCell(new Phrase("", codeFont));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPTable2.AddCell(pdfPCell);
                            pdfPCell = new PdfPCell(new Phrase("", codeFont));
                            pdfPCell.BorderWidth = 0.1f;
                            pdfPCell.BorderWidthRight = 0f;
                            pdfPTable2.AddCell(pdfPCell);
                        }
                    }
                    // The final grand total, which includes the two separate tax rows when they
                    // were added.
                    pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, grandTotal), font));
                    pdfPCell.BorderWidth = 0.1f;
                    pdfPCell.BorderWidthRight = (this.showFree ? 0f : 0.1f);
                    pdfPCell.HorizontalAlignment = 2;
                    pdfPTable2.AddCell(pdfPCell);
                    if (this.showFree)
                    {
                        pdfPCell = new PdfPCell(new Phrase(this.g2.Columns[this.fr].HeaderText, font));
                        pdfPCell.BorderWidth = 0.1f;
                        pdfPCell.HorizontalAlignment = 1;
                        pdfPTable2.AddCell(pdfPCell);
                    }
                }
                // Nine-column table for eye test readings. It is filled only under the conditions
                // below but is always created.
                PdfPTable pdfPTable3 = new PdfPTable(9)
                {
                    WidthPercentage = 100f
                };
                // Built only for forms whose tag lacks 'hos' and whose eye-findings tab has tag
                // '1'. It has a label column plus two groups of SPH, CYL, AXIS and VA. Boxes
                // ending in 1 fill the first group and those ending in 2 the second. The Distance
                // row reads the 1x boxes and the Near row the 2x boxes.
                if (!this.Tag.ToString().Contains("hos") && this.tabEyeFindings.Tag.ToString().Equals("1"))
                {
                    // The empty '\n\n' cell spans all nine columns to leave space above the
                    // readings.
                    pdfPCell = new PdfPCell(new Phrase("\n\n", font))
                    {
                        Colspan = 9,
                        BorderWidth = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase("OD/OS", font))
                    {
                        HorizontalAlignment = 1
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    for (row = 1; row <= 2; row++)
                    {
                        pdfPCell = new PdfPCell(new Phrase("SPH", font))
                        {
                            HorizontalAlignment = 1
                        };
                        pdfPTable3.AddCell(pdfPCell);
                        pdfPCell = new PdfPCell(new Phrase("CYL", font))
                        {
                            HorizontalAlignment = 1
                        };
                        pdfPTable3.AddCell(pdfPCell);
                        pdfPCell = new PdfPCell(new Phrase("AXIS", font))
                        {
                            HorizontalAlignment = 1
                        };
                        pdfPTable3.AddCell(pdfPCell);
                        pdfPCell = new PdfPCell(new Phrase("VA", font))
                        {
                            HorizontalAlignment = 1
                        };
                        pdfPTable3.AddCell(pdfPCell);
                    }
                    // Top and right borders are dropped so shared edges are drawn only once. The
                    // last cell of each row keeps its right border.
                    pdfPCell = new PdfPCell(new Phrase("Distance", font))
                    {
                        HorizontalAlignment = 2,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtSph11.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtCyL11.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtAxis11.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtVa11.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtSph12.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtCyL12.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtAxis12.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtVa12.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase("Near", font))
                    {
                        HorizontalAlignment = 2,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtSph21.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtCyL21.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtAxis21.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtVa21.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtSph22.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtCyL22.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtAxis22.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f,
                        BorderWidthRight = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                    pdfPCell = new PdfPCell(new Phrase(this.txtVa22.Text, font))
                    {
                        HorizontalAlignment = 1,
                        BorderWidthTop = 0f
                    };
                    pdfPTable3.AddCell(pdfPCell);
                }
                // The bottom area is built twice from the same totals, captions and fonts, once
                // with true and once with false. Both tables are added after the item table in
                // that order.
                PdfPTable pdfPTable4 = this.pdfCommonBottomArea(true, grandTotal, netTotalAreaInBorder, totalWidth, taxSeperateNbox, taxSeparately, taxSumCaption, netTotalAreaRalign, font, bottomBoldFont, arabicCaptionFont, footFont, secondLineFont, captionFont, smallFont, arabicFont, mrpToGrandTotal, netTotalRalign, netTotalOnSameNetGt, gtParticularsCaption, savedRsCaption, grandTotalInWords, currency2, currency3, savedRsInSaleBill, paidBalanceSale, taxAndNonTaxSum, printSalesman, taxAsSimpleSum, gstAsSum, sgstTotal, greetings, greetingsFont, cgstTotal, vatColumnCaption, bankDetails, authorisedCaption, authorisedCaption2, taxRatewise, itemCount, showDeclaration, hsnWise, smallBoldFont, tinyFont, declarationLine1, declarationLine2, showDeclarationG, gstDeclaration, showTakenBy, printedByCaption, softwareByInPrinting, receivedBy, customerBalance, showTobePrepared);
                PdfPTable pdfPTable5 = this.pdfCommonBottomArea(false, grandTotal, netTotalAreaInBorder, totalWidth, taxSeperateNbox, taxSeparately, taxSumCaption, netTotalAreaRalign, font, bottomBoldFont, arabicCaptionFont, footFont, secondLineFont, captionFont, smallFont, arabicFont, mrpToGrandTotal, netTotalRalign, netTotalOnSameNetGt, gtParticularsCaption, savedRsCaption, grandTotalInWords, currency2, currency3, savedRsInSaleBill, paidBalanceSale, taxAndNonTaxSum, printSalesman, taxAsSimpleSum, gstAsSum, sgstTotal, greetings, greetingsFont, cgstTotal, vatColumnCaption, bankDetails, authorisedCaption, authorisedCaption2, taxRatewise, itemCount, showDeclaration, hsnWise, smallBoldFont, tinyFont, declarationLine1, declarationLine2, showDeclarationG, gstDeclaration, showTakenBy, printedByCaption, softwareByInPrinting, receivedBy, customerBalance, showTobePrepared);
                iTextSharp.text.Image image = null;
                if (printQrCode)
                {
                    // A QR code is made only when printQrCode is '1' and spgType is 1 or 9.
                    if (this.spgType == 1 || this.spgType == 9)
                    {
                        // qrHeightWidth is split on ';'. parts[1] is passed as the width and
                        // parts[0] as the height of the QR image.
                        parts = qrHeightWidth.Split(new char[] { ';' });
                        // The QR code carries the title-cased company name, or the local name when
                        // printCompany2InQRCode is '1'.
                        extraText = !company2InQr ? textInfo.ToTitleCase(DbModule.companyName.ToLower()) : companyNameLocal;
                        TLBQrCode tlbQrCode = new TLBQrCode();
                        // TLBQrCode gets the name, TIN, a timestamp of the sales date and the time
                        // in lblDate's tag joined by 'T' and ending in 'Z', the grand total label,
                        // and the HeaderText of column tx in g2.
                        text = tlbQrCode.getBase64(extraText, this.gstTinNo, CModule.yyyymmdd(this.dtpSalesDate.Text) + "T" + CModule.hhmmss(this.lblDate.Tag.ToString()) + "Z", this.lblGrandTotal.Text, this.g2.Columns[this.tx].HeaderText);
                        BarcodeQRCode barcodeQRCode = new BarcodeQRCode(text, int.Parse(parts[1]), int.Parse(parts[0]), null);
                        image = barcodeQRCode.GetImage();
                    }
                }
                // Documents are added in a fixed order: items, the two bottom tables, the QR
                // image, then the eye readings.
                document.Add(pdfPTable2);
                document.Add(pdfPTable4);
                document.Add(pdfPTable5);
                if (printQrCode)
                {
                    if (this.spgType == 1 || this.spgType == 9)
                    {
                        document.Add(image);
                    }
                }
                // This tests only the tab's tag. A form whose tag contains 'hos' therefore adds
                // the table without rows.
                if (this.tabEyeFindings.Tag.ToString().Equals("1"))
                {
                    document.Add(pdfPTable3);
                }
                // Closing the document finishes the PDF, which must happen before the file is
                // opened.
                document.Close();
                this.mainPgbar.Value = 199;
                Process process = new Process();
                // The page number switch read from the database is set back to true now that this
                // document is complete.
                DbModule.showPageNoPdf = true;
                // The label and mail button are updated to point at the new file. The mail button
                // is enabled and its tag holds the file name.
                this.lblPdfName7.Text = "[Bill Saved in]  " + printingMedia + "RetailBill.pdf";
                this.btnSendMail.Text = "[STEP 2] Send Mail [" + this.txtEntryNo.Text + "]";
                this.btnSendMail.Tag = "RetailBill.pdf";
                this.btnSendMail.Enabled = true;
                // Starting a process on the file path opens the PDF.
                ProcessStartInfo startInfo = new ProcessStartInfo(printingMedia + "RetailBill.pdf");
                process.StartInfo = startInfo;
                process.Start();
            }
            catch (Exception ex2)
            {
                // Failures are sorted by the exception text. A file held open by another program
                // gets one message, and access denial gets advice to choose another drive.
                if (ex2.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (ex2.ToString().Contains("required privilege") || ex2.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // CModule.getLineNoFromErrMsg pulls a number out of the exception text. When
                    // it returns anything other than 'NA', that number is appended to the message.
                    text = CModule.getLineNoFromErrMsg(ex2.ToString()).ToString();
                    if (!text.Equals("NA"))
                    {
                        MessageBox.Show(ex2.ToString() + " at Line#:" + text + " [Check Language Settings TAB!]", "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(ex2.ToString(), "[Check Language Settings TAB!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            // The progress bar is hidden after success or after any failure caught by the outer
            // catch.
            this.mainPgbar.Visible = false;
        }
    }
}
