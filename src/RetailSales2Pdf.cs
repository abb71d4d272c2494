/*
 * Builds a sales bill as a PDF file when the print button is clicked, with item rows that carry
 * gross, stone and net weights, a gram rate, gold and stone values and making charges. The handler
 * first reads fonts and switches from the application settings. It can refuse to print a bill
 * whose grand total or balance no longer matches values held in control tags. It then marks the
 * sale printed and loads captions and layout switches from the registry and company tables in one
 * database batch. With those values it fills an eight-column header table, a body table whose
 * column count follows the switches, and summary rows for discount, taxable amount, GST, cess,
 * cash discount, round-off and net amount, then appends two tables from pdfCommonBottomArea and an
 * optional QR code before writing the file to the configured printing folder and opening it with
 * the shell.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
using System.Configuration;

namespace Welsaren
{
    public partial class RetailSales2 : Form
    {
        /// <summary>
        /// Runs from top to bottom in stages: settings into locals, one database batch, then the
        /// PDF itself. Each of the first three stages sits in its own try block, so a failure there
        /// only shows a message, and the method goes on with whatever locals were already set. Only
        /// the PDF stage stops at its first error. Most locals below are switches filled from
        /// configuration or registry rows and read once while the tables are built.
        /// </summary>
        private void btnPrintPdf_Click(object sender, EventArgs e)
        {

            // The bar runs to 200 and is moved to 25, 75, 100, 150 and 199 as the stages finish.
            // It is hidden again only when control reaches the last statement of the method.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // hsn is a plain column index. It places captions and widths while the body columns
            // are laid out, then walks the columns again when the widths are summed and blank rows
            // are drawn. i walks grid rows, while j numbers only the rows that are printed, so a
            // skipped zero-quantity row leaves no gap in the serial numbers.
            int hsn = 0;
            int i = 0;
            int j = 0;
            DataGridViewRow dr;
            string taxAndNonTaxSum = "0";
            string bankDetails = "";
            string invNoFontSize = "10";
            // lines counts grid rows that have both an item code and an item name, and fline
            // counts the subset whose quantity is above zero. For five filled rows where one has
            // quantity 0, lines is 5 and fline is 4. lines bounds the body loop and divides the
            // making-charge average, and fline is where the padding rows start.
            int lines = 0;
            int extraLines = 0;
            int fline = 0;
            bool cashPaid = false;
            string authorisedCaption2 = "";
            string companyName = "";
            string cessAmt = "0";
            string totText = "";
            string secondline = "";
            string thirdline = "";
            string tqty = "";
            string discAmt = "";
            string rowTax = "";
            string pcrate = "0";
            string mrp = "";
            string zeroLine = "";
            string printcommand = "";
            string msg = "";
            string binTag = "";
            bool showArb = false;
            bool printTakenBy = false;
            // Running totals for the body. They grow item by item and are also printed in the
            // page-total and brought-forward rows at each page break, so at a break they hold the
            // sum of everything printed so far.
            float totQty = 0f;
            float discTot = 0f;
            float roundOff = 0f;
            int linesBetweenHeaderBody = 0;
            string taxRate = "N";
            string receivedBySale = "";
            string printHeader = "";
            bool showTaxRate = false;
            bool printMrpInRetailbill = false;
            bool chkForU = false;
            bool printDisc = false;
            int partCol = 0;
            float rateWidth = 0f;
            float totalWidth = 0f;
            float tot = 0f;
            string taxAsSimpleSum = "0";
            string cashBillCaption = "";
            float codeWidth = 0f;
            float qtyWidth = 0f;
            float unitWidth = 0f;
            float batchWidth = 0f;
            float taxRateWidth = 0f;
            float taxTot = 0f;
            float cgstTot = 0f;
            float itemTot = 0f;
            float netTot = 0f;
            float excTot = 0f;
            float rowTotal = 0f;
            string realDate = "";
            string paidBalance = "0";
            bool isNettotRight = false;
            bool prntCrt = false;
            string taxBillCaption1 = "";
            string taxBillCaption2 = "";
            string ttax = "0";
            string qtyText = "";
            string printSalesman = "";
            bool showGross = false;
            bool showDiscount = false;
            bool gstInColumn = false;
            string showQuantityTotal = "0";
            string showTaxRatewise = "0";
            string showHSNwise = "0";
            bool showNoTin = false;
            bool showCstNo = false;
            bool netTotalAreaRalign = false;
            string showDrugLicNo = "0";
            string hsnCode = "";
            string savedRsCaption = "";
            bool showInvTobePrepared = false;
            bool showDeclaration = false;
            bool showGoodsDeclaration = false;
            bool lineBreakEng2Arabic = false;
            string drugLicNo = "";
            string declarationLine1 = "";
            string declarationLine2 = "";
            bool netTotalAreaInBorder = false;
            bool showTaxSeperateNbox = false;
            // cColor is reassigned for each configured font. After the first try block it holds
            // the content color, and itemFntSmall picks that value up later, so the code column
            // shares the item text color.
            BaseColor cColor = null;
            string estCaption = "";
            string printNetTotalOnSameNetGt = "";
            string companyNameLocal = "";
            bool qrcodeNotCompany2 = false;
            bool showCompanyInInvoice = false;
            float totWidth = 0f;
            string isShowCustomerLogo = "0";
            string rate = "";
            string nGstAmount = "";
            // Names are lowered before ToTitleCase because TextInfo.ToTitleCase leaves words that
            // are entirely upper case unchanged. Lowering first turns 'GOLD RING' into 'Gold
            // Ring'.
            TextInfo STitle = new CultureInfo("en-us", false).TextInfo;
            float netAmount = 0f;
            float cessTot = 0f;
            int codeFontSize = 0;
            string showTaxBillCaption1 = "0";
            string showTaxBillCaption2 = "0";
            bool rateb4Dis = false;
            string retailBillCaption = "";
            bool underbatchcode = false;
            bool isprntcustNo = false;
            string showUnitAsQty = "0";
            string particularsCaption = "";
            string gstDeclaration = "";
            string printedByCaption = "";
            string qrHeightWidth = "";
            int custFntSize = 10;
            string showCustomerLogoBorder = "0";
            bool isLinesReqd = false;
            bool custNameInBold = false;
            bool printQrCode = false;
            bool showNetValue = false;
            bool isUnitReqd = false;
            string vatColumnCaption = "VAT";
            string[] parts = null;
            string showCustomerBalance = "0";
            int totlines = 0;
            // Number of grid rows per page before a page total is inserted. It must hold a
            // positive whole number: it is parsed outside every try block and is later used as a
            // modulus in the body loop.
            int pageBillSize = int.Parse(txtBillPageSize.Text);
            string companyTINcaption = "";
            string customerTINcaption = "";
            string companyCSTcaption = "";
            string taxSumCaption = "";
            string showSavedRs = "0";
            string authorisedCaption = "";
            string gtRowParticularsCaption = "";
            // Kept as text and parsed while the padding rows are drawn. The body is padded with
            // blank rows until fline reaches this count.
            string fixedLines = txtFixedLines.Text;
            bool mrp2GrandTotal = false;
            string gtParticularsCaption = "";
            string salesToCaption = "";
            string showCustTin = "";
            string billCaptionCashCreditVary = "";
            string currency2 = "";
            string currency3 = "";
            string custLogoRowspan = "";
            string slNoCaption = "";
            string qtyCaption = "";
            string reportContentBold = "";
            string gramRate = "";
            string netWt = "";
            float grossWtTot = 0f;
            float netWtTot = 0f;
            float stoneWtTot = 0f;
            float goldTot = 0f;
            float stoneValTot = 0f;
            float makingPercentTot = 0f;
            float makingTot = 0f;

            iTextSharp.text.Font itemFntBig = null;
            iTextSharp.text.Font companyheadfont = null;
            iTextSharp.text.Font companysecfont = null;
            iTextSharp.text.Font HndFont1 = null;
            iTextSharp.text.Font itemFntBigBold = null;
            iTextSharp.text.Font font12 = null;
            iTextSharp.text.Font itemFntSmall = null;
            iTextSharp.text.Font itemFntArb = null;
            iTextSharp.text.Font medimpfontArb = null;
            iTextSharp.text.Font companyheadfontArb = null;
            iTextSharp.text.Font subHeadFnt = null;
            iTextSharp.text.Font bigboldfontArb = null;

            // An A4 page with 50-point left, right and top margins and a 35-point bottom margin.
            // It is created before the try blocks so every later stage writes to the same
            // document.
            iTextSharp.text.Document document = new iTextSharp.text.Document(PageSize.A4, 50f, 50f, 50f, 35f);

            try
            {
                // Each color comes from an integer setting handed to CModule.getForeColor, and
                // each size from an integer setting. In these FontFactory.GetFont calls, style 1
                // is bold and 0 is normal. A missing or non-numeric key throws into the catch
                // below and leaves the remaining fonts of this block null.
                cColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfCompnayColor"]));
                int cCompanyFont = int.Parse(ConfigurationManager.AppSettings["pdfCompanyFontSize"]);
                companyheadfont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, cCompanyFont, 1, cColor);

                cColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdf2ndLineColor"]));
                int cSecondlineFnt = int.Parse(ConfigurationManager.AppSettings["pdf2ndLineFontSize"].ToString());
                companysecfont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, cSecondlineFnt, 1, cColor);

                reportContentBold = ConfigurationManager.AppSettings["reportContentBold"];
                int cContentFont = int.Parse(ConfigurationManager.AppSettings["reportContentSize"].ToString());
                cColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                // Item text is bold only when reportContentBold is exactly "1". itemFntBigBold is
                // always bold and, having no color argument, prints in the default color; it is
                // used for the grand-total row caption.
                itemFntBig = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, cContentFont, reportContentBold.Equals("1") ? 1 : 0, cColor);
                itemFntBigBold = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, cContentFont, 1);

                // The Arabic fonts are built only when optArabic.Tag is "1". They use ARIALUNI.TTF
                // from the Images folder with Identity-H encoding and embedding on, so Arabic
                // glyphs can be rendered. Later branches that switch to these fonts on other
                // Arabic options expect this tag to be set, since otherwise the fonts stay null.
                if (optArabic.Tag.ToString().Equals("1"))
                {
                    BaseFont cArFont = BaseFont.CreateFont(Application.StartupPath + "\\Images\\ARIALUNI.TTF", "Identity-H", true);
                    itemFntArb = new iTextSharp.text.Font(cArFont, cContentFont, reportContentBold.Equals("1") ? 1 : 0, cColor);
                    medimpfontArb = new iTextSharp.text.Font(cArFont, cSecondlineFnt, 1, cColor);

                    companyheadfontArb = new iTextSharp.text.Font(cArFont, cCompanyFont, 1, cColor);
                    // subHeadFnt is a fixed 12-point bold face. It is passed on to
                    // pdfCommonBottomArea and is not used in the tables built here.
                    subHeadFnt = new iTextSharp.text.Font(cArFont, 12, 1, cColor);
                    bigboldfontArb = new iTextSharp.text.Font(cArFont, cContentFont, 1, cColor);
                }

                // btnPdfPrint.Tag holds an earlier grand total as text. It is compared with the
                // current total label, and the balance tag with the balance text, to detect edits
                // made after that value was stored.
                msg = btnPdfPrint.Tag.ToString();

                // The check runs only when txtVaRs.Tag is "N", the form's changes flag is set and
                // the stored total is above zero. For example, a stored 1500.00 against a label
                // showing 1520.00 shows the warning. The return then leaves the handler before any
                // file is created or the sale is marked printed.
                if (txtVaRs.Tag.ToString().Equals("N") && changes == true && float.Parse(msg) > 0)
                {
                    if (float.Parse(msg) != float.Parse(lblGrandTotal.Text) || float.Parse(txtBalance.Tag.ToString()) != float.Parse(txtBalance.Text))
                    {
                        msg = "Modifications made to the Bill, Click EDIT to Save the Bill, then Try to Print";
                        MessageBox.Show(msg, "[Unauthorised Print Attempt!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // The error is only shown. Execution continues to the next stage even if some
                // fonts were left unset here.
                MessageBox.Show(ex.Message.ToString());
            }

            // Fixed-size fonts that do not depend on the settings: 7 to 12 points, with suffix r
            // for normal style and b for bold.
            iTextSharp.text.Font font10r = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, 0);
            iTextSharp.text.Font font11b = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 11, 1);
            iTextSharp.text.Font font12b = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 12, 1);
            iTextSharp.text.Font font9r = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9, 0);
            iTextSharp.text.Font font9b = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9, 1);
            iTextSharp.text.Font font8r = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 8, 0);
            iTextSharp.text.Font font7r = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 7, 0);

            try
            {
                // Each switch is true only for the exact text "1". A key missing from the
                // configuration yields null, so Equals throws. Every assignment after it in this
                // block is then skipped, and those switches keep their declared defaults.
                string cShowTaxeRate = ConfigurationManager.AppSettings["showTaxRate"];
                showTaxRate = cShowTaxeRate.Equals("1") ? true : false;

                string cShowGrossAmount = ConfigurationManager.AppSettings["showGrossAmountInBill"];
                showGross = cShowGrossAmount.Equals("1") ? true : false;

                string cShowDiscount = ConfigurationManager.AppSettings["showDiscountInBill"];
                showDiscount = cShowDiscount.Equals("1") ? true : false;

                string cShowNetValue = ConfigurationManager.AppSettings["showNetValueInBill"];
                showNetValue = cShowNetValue.Equals("1") ? true : false;

                string cShowTinNo = ConfigurationManager.AppSettings["showTinNo"];
                showNoTin = cShowTinNo.Equals("1") ? true : false;

                // Forms whose Tag contains "Ws" read the declaration switch from the W key; all
                // other forms read the plain key.
                if (this.Tag.ToString().Contains("Ws"))
                {
                    string cShowDeclaration = ConfigurationManager.AppSettings["showDeclarationW"];
                    showDeclaration = cShowDeclaration.Equals("1") ? true : false;
                }
                else
                {
                    string cShowDeclaration = ConfigurationManager.AppSettings["showDeclaration"];
                    showDeclaration = cShowDeclaration.Equals("1") ? true : false;
                }

                string cShowInvTobePrepared = ConfigurationManager.AppSettings["showTobePrepared"];
                showInvTobePrepared = cShowInvTobePrepared.Equals("1") ? true : false;

                string cShowGoodsDeclaration = ConfigurationManager.AppSettings["showDeclarationG"];
                showGoodsDeclaration = cShowGoodsDeclaration.Equals("1") ? true : false;

                string cShowCompanyInInvoice = ConfigurationManager.AppSettings["showCompanyInEstimate"];
                showCompanyInInvoice = cShowCompanyInInvoice.Equals("1") ? true : false;

                string cprintMrpInRetailbill = ConfigurationManager.AppSettings["showMrpInRBill"];
                printMrpInRetailbill = cprintMrpInRetailbill.Equals("1") ? true : false;

                // These stay as the raw setting text. They are later compared against single
                // characters or passed through to pdfCommonBottomArea.
                paidBalance = ConfigurationManager.AppSettings["showPaidBalanceSale"];

                taxRate = ConfigurationManager.AppSettings["showTaxSeperately"];

                taxAsSimpleSum = ConfigurationManager.AppSettings["showTaxAsSimpleSum"];

                showQuantityTotal = ConfigurationManager.AppSettings["showQuantityTotal"];

                showUnitAsQty = ConfigurationManager.AppSettings["showUnitWithQty"];

                int colspan = int.Parse(ConfigurationManager.AppSettings["colspan4Expenses"]);

                taxAndNonTaxSum = ConfigurationManager.AppSettings["showTaxAndNonTaxSum"];

                showDrugLicNo = ConfigurationManager.AppSettings["showDrugLicNo"];

                // Only the part before the first ';' counts. With "3;1", three blank header rows
                // are drawn when the company block is switched off.
                linesBetweenHeaderBody = int.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"].Split(';')[0]);

                isShowCustomerLogo = ConfigurationManager.AppSettings["showCustomerLogo"];

                mainPgbar.Value = 75;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

            try
            {
                // One batch does three things in order: it marks this sale as printed, stores the
                // order caption from the text box in the registry, and selects the setting rows.
                // The two company-table selects are joined with UNION, so the registry select must
                // return the same two columns of name and value. The loop reads column 0 as the
                // key and column 1 as its value. Because the updates run first, the sale is marked
                // printed even if building the PDF fails afterwards.
                string commTxt = "update salesMaster set printed='Y' where srcId=@srcId;" +
                    "update registryTable set entryvalue=@orderCaption" +
                    " where fentry='orderCaption';" +
                "select * from registryTable where fentry in('estimateName','declarationLine1','showsGSTcGSTinColumn','billCaptionCashCreditVary','printSalesman','declarationLine2','salesToCaption','particularsCaption','printCustNo',"
                     + "'printCompany2InQRCode','authorisedCaption2','drugLicNo','taxBillCaptionW1','taxBillCaptionW2','showTaxBillCaptionW1','showTaxBillCaptionW2','showCustTin',"
                     + "'printUnitColumn','receivedBySale','taxBillCaptionR1','taxBillCaptionR2','showTaxBillCaptionR1','showTaxBillCaptionR2','gtRowParticularsCaption',"
                     + "'itemNameInBlock','pdfCustomerFontSize','showSexAgeInSales','showDoctorInPrint','vehicleNoInSales','showBatchExpiry','showMedicalDeclaration',"
                     + "'quotationName','unitWidthPdf','showTaxRatewiseInPrint','horizontalLinesSales','showBorderInLogoPdf','vatColumnCaption','rateWidthPdf','qtyWidthPdf',"
                     + "'hsnCodeCaption','currency2','currency3','fixedFutor','codeWidthPdf','batchWidthPdf','totalWidthPdf','showCustomerBalance','wSaleBillCaption','retailBillCaption','softwareByInPrinting',"
                     + "'showCstNo','cashBillCaption','companyTINcaption','customerTINcaption','companyCSTcaption','showPagenofnInPdfBill','vatRateCaption','showGrandTotalInWords','printedByCaption','authorisedCaption',"
                    + "'greetings','hospital','gtParticularsCaption','taxRateWidthPdf','netTotalAreaRalign','netTotalAreaInBorder','custLogoRowspan','slNoCaption','unitCaption',"
                    + "'qtyCaption','rateCaption','odrQtyCaption','totQtyCaption'," +
                "'lineBreakEng2Arabic','invNoFontPdf','printCrateInBill','showSavedRsInSaleBill','savedRsInSaleBillCaption','mrpB4Rate467Inch','mrp2GrandTotal','showTaxSeperateNbox'," +
                "'showHSNwiseInPrint','showTakenBy','qrHeightWidth','printQrCode','printDiscRateInWsale','codeFontSize','cashBillOnSettlement','bagInUnitColumn','taxSumCaption','netTotalRalign'," +
               "'printNetTotalOnSameNetGt','custNameInBold','netAmountCap','showsGSTcGSTAsSum','printHeader','gstDeclaration') "
                + "UNION select fentry,entryvalue from companytable where fentry in('bankDetails') "
                + "UNION select fentry,nentryvalue from companytable where fentry in('companyName')";

                // cmdT is a shared command. Its parameters are cleared before binding and again
                // after the reader closes, so other uses of the same command start without
                // leftover parameters.
                cmdT.CommandText = commTxt;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@srcId", txtEntryNo.Tag.ToString());
                cmdT.Parameters.AddWithValue("@orderCaption", txtOrderCaption.Text);

                // The reader has to be closed before cmdT runs anything else, which happens right
                // after the loop.
                SqlDataReader reader = cmdT.ExecuteReader();

                mainPgbar.Value = 100;

                // Each row is one setting name and its value. Width settings are divided by 10, so
                // a stored 15 becomes a relative width of 1.5. showGrandTotalInWords and
                // printHeader get ";0" appended so later reads by character position find text.
                // For example, a printHeader of "1" becomes "1;0": its first character switches
                // the company block on, and its third character, '0', leaves the column captions
                // unshaded.
                while (reader.Read())
                {

                    // The else-if chain compares each row's key until one matches, so one row sets
                    // at most one local. Keys that never arrive keep their declared defaults, such
                    // as invNoFontSize "10" and custFntSize 10. The bill caption comes from
                    // wSaleBillCaption on forms whose Tag contains "Ws" and from retailBillCaption
                    // otherwise. estimateName is taken only when spgType is 0, and quotationName
                    // only when it is 2.
                    if (this.Tag.ToString().Contains("Ws") && reader[0].ToString().Equals("wSaleBillCaption"))
                        retailBillCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("cashBillOnSettlement"))
                        cashPaid = reader[1].ToString().Equals("1") ? true : false;
                    else if (!this.Tag.ToString().Contains("Ws") && reader[0].ToString().Equals("retailBillCaption"))
                        retailBillCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("showsGSTcGSTAsSum"))
                        nGstAmount = reader[1].ToString();
                    else if (reader[0].ToString().Equals("estimateName") && spgType == 0)
                        estCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("quotationName") && spgType == 2)
                        estCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("itemNameInBlock"))
                        txtFixedLines.Tag = reader[1].ToString();
                    else if (reader[0].ToString().Equals("hsnCodeCaption"))
                        hsnCode = reader[1].ToString();
                    else if (reader[0].ToString().Equals("companyName"))
                        companyNameLocal = reader[1].ToString();
                    else if (reader[0].ToString().Equals("showCustTin"))
                        showCustTin = reader[1].ToString();
                    else if (reader[0].ToString().Equals("softwareByInPrinting"))
                        chkForU = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("lineBreakEng2Arabic"))
                        lineBreakEng2Arabic = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("showSavedRsInSaleBill"))
                        showSavedRs = reader[1].ToString();
                    else if (reader[0].ToString().Equals("savedRsInSaleBillCaption"))
                        savedRsCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("mrpB4Rate467Inch"))
                        rateb4Dis = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("mrp2GrandTotal"))
                        mrp2GrandTotal = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("showTaxSeperateNbox"))
                        showTaxSeperateNbox = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("showTakenBy"))
                        printTakenBy = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("printQrCode"))
                        printQrCode = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("printDiscRateInWsale"))
                        printDisc = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("printCompany2InQRCode"))
                        qrcodeNotCompany2 = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("qrHeightWidth"))
                        qrHeightWidth = reader[1].ToString();
                    else if (reader[0].ToString().Equals("codeFontSize"))
                        codeFontSize = int.Parse(reader[1].ToString());
                    else if (reader[0].ToString().Equals("salesToCaption"))
                        salesToCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("cashBillCaption"))
                        cashBillCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("printSalesman"))
                        printSalesman = reader[1].ToString();
                    else if (reader[0].ToString().Equals("receivedBySale"))
                        receivedBySale = reader[1].ToString();
                    else if (reader[0].ToString().Equals("gstDeclaration"))
                        gstDeclaration = reader[1].ToString();
                    else if (reader[0].ToString().Equals("showTaxRatewiseInPrint"))
                        showTaxRatewise = reader[1].ToString();
                    else if (reader[0].ToString().Equals("showHSNwiseInPrint"))
                        showHSNwise = reader[1].ToString();
                    else if (reader[0].ToString().Equals("showCstNo"))
                        showCstNo = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("printCustNo"))
                        isprntcustNo = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("printCrateInBill"))
                        prntCrt = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("invNoFontPdf"))
                        invNoFontSize = reader[1].ToString();
                    else if (reader[0].ToString().Equals("slNoCaption"))
                        slNoCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("qtyCaption"))
                        qtyCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("declarationLine1"))
                        declarationLine1 = reader[1].ToString();
                    else if (reader[0].ToString().Equals("declarationLine2"))
                        declarationLine2 = reader[1].ToString();
                    else if (reader[0].ToString().Equals("showGrandTotalInWords"))
                        totText = reader[1].ToString() + ";0";
                    else if (reader[0].ToString().Equals("printNetTotalOnSameNetGt"))
                        printNetTotalOnSameNetGt = reader[1].ToString();
                    else if (reader[0].ToString().Equals("custLogoRowspan"))
                        custLogoRowspan = reader[1].ToString();
                    else if (reader[0].ToString().Equals("currency2"))
                        currency2 = reader[1].ToString();
                    else if (reader[0].ToString().Equals("currency3"))
                        currency3 = reader[1].ToString();
                    else if (reader[0].ToString().Equals("drugLicNo"))
                        drugLicNo = reader[1].ToString();
                    else if (reader[0].ToString().Equals("showBatchExpiry"))
                        underbatchcode = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("horizontalLinesSales"))
                        isLinesReqd = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("showBorderInLogoPdf"))
                        showCustomerLogoBorder = reader[1].ToString();
                    else if (reader[0].ToString().Equals("printHeader"))
                        printHeader = reader[1].ToString() + ";0";
                    else if (reader[0].ToString().Equals("printedByCaption"))
                        printedByCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("vatColumnCaption"))
                        vatColumnCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("taxSumCaption"))
                        taxSumCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("gtParticularsCaption"))
                        gtParticularsCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("companyTINcaption"))
                        companyTINcaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("customerTINcaption"))
                        customerTINcaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("companyCSTcaption"))
                        companyCSTcaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("gtRowParticularsCaption"))
                        gtRowParticularsCaption = reader[1].ToString();

                    else if (reader[0].ToString().Equals("rateWidthPdf"))
                        rateWidth = (float.Parse(reader[1].ToString())) / 10;
                    else if (reader[0].ToString().Equals("unitWidthPdf"))
                        unitWidth = (float.Parse(reader[1].ToString())) / 10;
                    else if (reader[0].ToString().Equals("qtyWidthPdf"))
                        qtyWidth = (float.Parse(reader[1].ToString())) / 10;
                    else if (reader[0].ToString().Equals("codeWidthPdf"))
                        codeWidth = (float.Parse(reader[1].ToString())) / 10;
                    else if (reader[0].ToString().Equals("batchWidthPdf"))
                        batchWidth = (float.Parse(reader[1].ToString())) / 10;
                    else if (reader[0].ToString().Equals("totalWidthPdf"))
                        totalWidth = (float.Parse(reader[1].ToString())) / 10;
                    else if (reader[0].ToString().Equals("showCustomerBalance"))
                        showCustomerBalance = reader[1].ToString();

                    else if (reader[0].ToString().Equals("showPagenofnInPdfBill"))
                        DbModule.showPageNoPdf = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("fixedFutor"))
                        DbModule.fixedFutor = reader[1].ToString().Equals("1") ? true : false;

                    else if (reader[0].ToString().Equals("showsGSTcGSTinColumn"))
                        gstInColumn = reader[1].ToString().Equals("1") ? true : false;

                    else if (reader[0].ToString().Equals("authorisedCaption"))
                        authorisedCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("authorisedCaption2"))
                        authorisedCaption2 = reader[1].ToString();
                    else if (reader[0].ToString().Equals("bankDetails"))
                        bankDetails = reader[1].ToString();

                    else if (reader[0].ToString().Equals("billCaptionCashCreditVary"))
                        billCaptionCashCreditVary = reader[1].ToString();
                    else if (reader[0].ToString().Equals("netTotalAreaRalign"))
                        netTotalAreaRalign = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("taxRateWidthPdf"))
                        taxRateWidth = (float.Parse(reader[1].ToString())) / 10;
                    else if (reader[0].ToString().Equals("particularsCaption"))
                        particularsCaption = reader[1].ToString();
                    else if (reader[0].ToString().Equals("printUnitColumn"))
                        isUnitReqd = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("netTotalAreaInBorder"))
                        netTotalAreaInBorder = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("netTotalRalign"))
                        isNettotRight = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("custNameInBold"))
                        custNameInBold = reader[1].ToString().Equals("1") ? true : false;
                    else if (reader[0].ToString().Equals("pdfCustomerFontSize"))
                        custFntSize = int.Parse(reader[1].ToString());


                    // This test is a separate if, so it runs for every row after the chain above.
                    // Forms whose Tag contains "SalesWs" take the W tax-bill captions and
                    // switches, and every other form takes the R ones. The test here is on
                    // "SalesWs", while the bill caption above tests only for "Ws".
                    if (this.Tag.ToString().Contains("SalesWs"))
                    {
                        if (reader[0].ToString().Equals("taxBillCaptionW1"))
                            taxBillCaption1 = reader[1].ToString();
                        else if (reader[0].ToString().Equals("taxBillCaptionW2"))
                            taxBillCaption2 = reader[1].ToString();
                        else if (reader[0].ToString().Equals("showTaxBillCaptionW1"))
                            showTaxBillCaption1 = reader[1].ToString();
                        else if (reader[0].ToString().Equals("showTaxBillCaptionW2"))
                            showTaxBillCaption2 = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("taxBillCaptionR1"))
                        taxBillCaption1 = reader[1].ToString();
                    else if (reader[0].ToString().Equals("taxBillCaptionR2"))
                        taxBillCaption2 = reader[1].ToString();
                    else if (reader[0].ToString().Equals("showTaxBillCaptionR1"))
                        showTaxBillCaption1 = reader[1].ToString();
                    else if (reader[0].ToString().Equals("showTaxBillCaptionR2"))
                        showTaxBillCaption2 = reader[1].ToString();

                }
                // The reader is closed before cmdT's parameters are cleared and before any other
                // database work.
                reader.Close();
                cmdT.Parameters.Clear();

                mainPgbar.Value = 150;

                // The per-row GST share column is kept only when tax is shown in columns, that is,
                // when taxRate is "C".
                gstInColumn = !taxRate.Equals("C") ? false : gstInColumn;

                // An inter-state sale relabels the tax column and the tax sum as IGST. It also
                // drops the split GST column and sets nGstAmount to "0" for pdfCommonBottomArea.
                if (cmbInterState.SelectedIndex > 0)
                {
                    vatColumnCaption = "IGST";
                    taxSumCaption = "IGST";
                    gstInColumn = false;

                    nGstAmount = "0";

                }

                // The code column survives only on tax bills (spgType 1 or 9) or when
                // taxParamsEstQtn is set; otherwise showCode becomes "N". showCode is not a local,
                // so this change stays on the form after the handler ends.
                showCode = ((!showCode.Equals("N")) && (spgType == 1 || spgType == 9 || taxParamsEstQtn) ? showCode : "N");

                // The fonts that depend on registry values are built only now, after the loop has
                // set custFntSize, invNoFontSize and codeFontSize. itemFntSmall reuses the last
                // value of cColor.
                HndFont1 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, custFntSize, 1);

                font12 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, int.Parse(invNoFontSize), 1);

                itemFntSmall = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, codeFontSize, reportContentBold.Equals("1") ? 1 : 0, cColor);


                // Estimates (spgType 0) without taxParamsEstQtn never show tax rates and treat tax
                // as not shown separately.
                if ((!taxParamsEstQtn && spgType == 0))
                {
                    showTaxRate = false;
                    taxRate = "N";
                }

                // The last grid row is left out of the count. Rows are counted, not collected, and
                // the body loop later reads g1.Rows[0] through g1.Rows[lines-1]. The filled rows
                // must therefore come first in the grid, with no unfilled row between them.
                for (i = 0; i < g1.Rows.Count - 1; i++)
                { //to calculate the number of lines covered by the items in the bill
                    dr = g1.Rows[i];
                    if (!dr.Cells[ic].Value.ToString().Equals("") && !dr.Cells[it].Value.ToString().Equals(""))
                    {
                        lines++;

                        qtyText = (!dr.Cells[qy].Value.ToString().Equals("") ? dr.Cells[qy].Value.ToString() : "0");

                        // An empty quantity counts as 0, so such a row is counted in lines but not
                        // in fline.
                        fline += (float.Parse(qtyText) > 0 ? 1 : 0);
                    }
                }

                // fillXtraItemNames is called only when one of the extra-name or Arabic options is
                // on. It receives the row count and whether the extra-name option is the one
                // chosen.
                if (optArabic.Checked == true || optBoth.Checked == true || optXtraName.Checked == true || optArabic2.Checked == true || optBoth2.Checked == true)
                {
                    fillXtraItemNames(lines, optXtraName.Checked == true ? true : false);
                }

            }
            catch (Exception ex)
            {
                // As above, the error is only shown. The PDF stage still runs with the settings
                // read so far.
                MessageBox.Show(ex.Message.ToString());
            }

            // DbModule.futor is shared footer text, set before the writer exists. It holds the GST
            // declaration, followed by a fixed suffix when softwareByInPrinting is "1".
            DbModule.futor = gstDeclaration + (chkForU == true ? "  [S/w:FTO ERP visit, www.vendor.example]" : "");


            try
            {
                // The company heading lines come from DbModule. The value "NA" for the zero line,
                // the third line or the deals-in line means that line is left out.
                companyName = DbModule.companyName;
                secondline = DbModule.secondLine;
                thirdline = DbModule.thirdLine;

                zeroLine = DbModule.zeroLine;

                // printingMedia is used as a plain prefix, so it must end with a path separator:
                // E:\Bills\ gives E:\Bills\RetailBill.pdf. Every bill uses the same file name, and
                // FileMode.Create overwrites the previous one.
                printcommand = ConfigurationManager.AppSettings["printingMedia"];

                PdfWriter writer = null;
                try
                {
                    // If the file cannot be opened, for instance because it is still open
                    // elsewhere or the folder refuses writing, the handler shows a message and
                    // returns. An error text containing "privilege" gets the drive advice instead
                    // of the raw message.
                    writer = PdfWriter.GetInstance(document, new FileStream(printcommand + "RetailBill.pdf", FileMode.Create));

                    // The page event handler is attached before document.Open, so its callbacks
                    // also run for the first page.
                    TwoColumnHeaderFooter t1 = new TwoColumnHeaderFooter();
                    writer.PageEvent = t1;
                    document.Open();
                }
                catch (Exception pdfE)
                {
                    msg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(pdfE.ToString().Contains("privilege") ? msg : pdfE.Message.ToString() + " " + printcommand
                        + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return;

                }

                // cust is the body column count. The fixed columns are serial number, particulars,
                // quantity, gross, stone and net weight, gram rate, value of gold, value of stone,
                // making charges and total, which makes 11. The purity column adds one and a shown
                // code column adds another, so the table has 12 or 13 columns.
                int cust = 11;

                // Crates can be printed only when spgType is 1.
                prntCrt = (spgType == 1) ? prntCrt : false;

                // isbagContent is set to true here, so the purity column and its cells are always
                // part of the table.
                bool isbagContent = true;

                if (isbagContent) { cust += 1; }

                if (!showCode.Equals("N"))
                {
                    cust += 1;
                }

                // insertStdRow is true when the grand total equals the amount in txtCurrency and
                // cashBillOnSettlement is on. With 2500.00 in both and the switch on, the
                // cash-bill caption can replace the normal one below.
                bool insertStdRow = ((float.Parse(lblGrandTotal.Text) == float.Parse(txtCurrency.Text) && cashPaid) ? true : false);

                // The header table has 8 columns, and every row is made of cells whose colspans
                // add up to 8, such as 5+3 for the customer line or 4+4 for number and date.
                // iTextSharp starts a new row only once 8 columns are filled.
                PdfPTable theader = new PdfPTable(8);
                theader.WidthPercentage = 100;
                PdfPCell theadercell = new PdfPCell();


                // The first character of printHeader chooses between the company block and a
                // number of blank rows given by linesBetweenHeaderBody.
                if (printHeader.Substring(0, 1).Equals("1"))
                {
                    // The company tax number row either spans all 8 columns alone, or 5 columns
                    // followed by a 3-column right-aligned CST cell when showCstNo is on.
                    // Estimates skip it.
                    if (showNoTin && spgType != 0)
                    {
                        theadercell = new PdfPCell(new Phrase(companyTINcaption + ":" + gstTinNo, itemFntBig));
                        theadercell.BorderWidth = 0;
                        totlines++;
                        // An Arabic caption is rebuilt in the Arabic font with RunDirection 3,
                        // which is iTextSharp's right-to-left value. The same pattern repeats for
                        // each Arabic-aware cell below.
                        if (optArabic.Tag.ToString().Equals("1") && CModule.isArabic(companyTINcaption))
                        {
                            theadercell = new PdfPCell(new Phrase(companyTINcaption + ":" + gstTinNo, medimpfontArb));
                            theadercell.RunDirection = 3;
                        }

                        theadercell.Colspan = (showCstNo ? 5 : 8);
                        theader.AddCell(theadercell);
                        if (showCstNo)
                        {
                            theadercell = new PdfPCell(new Phrase(companyCSTcaption + ":" + cstNo, itemFntBig));
                            theadercell.BorderWidth = 0;
                            theadercell.Colspan = 3;
                            theadercell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            theader.AddCell(theadercell);
                        }
                    }

                    // The company block prints on everything except estimates, and on estimates
                    // too when showCompanyInEstimate is "1".
                    if ((spgType != 0 || showCompanyInInvoice))
                    {

                        if (isShowCustomerLogo.Equals("1"))
                        {
                            // customerLogoPosition is split on ';', and only its third and fourth
                            // parts are read, as the absolute width and height of the logo. The
                            // image is loaded from Images\LOGO100x60.jpg under the start folder.
                            // It occupies one column for as many rows as custLogoRowspan gives, so
                            // that value must be a whole number whenever the logo is on.
                            string customerLogoPOs = ConfigurationManager.AppSettings["customerLogoPosition"];
                            string[] parts4 = customerLogoPOs.Split(';');
                            string sl2 = System.Windows.Forms.Application.StartupPath + "\\Images\\LOGO100x60.jpg";

                            System.Drawing.Image img50C = System.Drawing.Image.FromFile(@sl2);

                            iTextSharp.text.Image img50D = iTextSharp.text.Image.GetInstance(img50C, System.Drawing.Imaging.ImageFormat.Jpeg);
                            img50D.ScaleAbsolute(int.Parse(parts4[2]), int.Parse(parts4[3]));

                            // Border "0" gives a white zero-width border and "1" a thin black one.
                            // Any other value keeps the image's own border settings.
                            if (showCustomerLogoBorder.Equals("0"))
                            {
                                img50D.BorderColor = BaseColor.WHITE;
                                img50D.BorderWidth = 0;
                            }
                            else if (showCustomerLogoBorder.Equals("1"))
                            {
                                img50D.BorderColor = BaseColor.BLACK;
                                img50D.BorderWidth = (float).001;
                            }

                            img50D.Border = iTextSharp.text.Rectangle.BOX;
                            theadercell = new PdfPCell(img50D);
                            theadercell.BorderWidth = 0;
                            theadercell.Rowspan = int.Parse(custLogoRowspan);
                            theader.AddCell(theadercell);
                        }

                        // The zero line is the optional line printed above the company name.
                        if (!zeroLine.Equals("NA"))
                        {
                            theadercell = new PdfPCell(new Phrase(zeroLine, itemFntBig));
                            if (optArabic.Tag.ToString().Equals("1") && CModule.isArabic(zeroLine))
                            {
                                theadercell = new PdfPCell(new Phrase(zeroLine, itemFntArb));
                                theadercell.RunDirection = 3;
                            }
                            theadercell.BorderWidth = 0;
                            theadercell.Colspan = 8;
                            theadercell.HorizontalAlignment = Element.ALIGN_CENTER;
                            theader.AddCell(theadercell);
                            totlines++;
                        }
                        theadercell = new PdfPCell(new Phrase(companyName, companyheadfont));

                        // With the Arabic tag on, the company name cell shows the local name read
                        // from the company table's nentryvalue instead of the English name, right
                        // to left.
                        if (optArabic.Tag.ToString().Equals("1"))
                        {
                            theadercell = new PdfPCell(new Phrase(companyNameLocal, companyheadfontArb));
                            theadercell.RunDirection = 3;
                        }

                        theadercell.BorderWidth = 0;
                        theadercell.Colspan = 8;

                        theadercell.HorizontalAlignment = Element.ALIGN_CENTER;
                        theader.AddCell(theadercell);
                        totlines++;

                        theadercell = new PdfPCell(new Phrase(secondline, companysecfont));

                        theadercell.BorderWidth = 0;
                        if (optArabic.Tag.ToString().Equals("1") && CModule.isArabic(secondline))
                        {
                            theadercell = new PdfPCell(new Phrase(secondline, itemFntArb));
                            theadercell.RunDirection = 3;
                        }
                        theadercell.Colspan = 8;
                        theadercell.HorizontalAlignment = Element.ALIGN_CENTER;
                        theader.AddCell(theadercell);
                        totlines++;

                        if (!thirdline.Equals("NA"))
                        {
                            theadercell = new PdfPCell(new Phrase(thirdline, companysecfont));

                            theadercell.BorderWidth = 0;
                            if (optArabic.Tag.ToString().Equals("1") && CModule.isArabic(thirdline))
                            {
                                theadercell = new PdfPCell(new Phrase(thirdline, medimpfontArb));
                                theadercell.RunDirection = 3;
                            }
                            theadercell.Colspan = 8;
                            theadercell.HorizontalAlignment = Element.ALIGN_CENTER;
                            theader.AddCell(theadercell);
                            totlines++;
                        }

                        // The deals-in line takes priority over the drug licence number. The
                        // licence is printed only when dealsIn is "NA" and showDrugLicNo is "1".
                        if (!DbModule.dealsIn.Equals("NA"))
                        {
                            theadercell = new PdfPCell(new Phrase("[" + DbModule.dealsIn + "]", companysecfont));

                            theadercell.BorderWidth = 0;
                            theadercell.Colspan = 8;
                            theadercell.HorizontalAlignment = Element.ALIGN_CENTER;
                            theader.AddCell(theadercell);
                            totlines++;
                        }
                        else if (showDrugLicNo.Equals("1"))
                        {
                            theadercell = new PdfPCell(new Phrase("[" + drugLicNo + "]", companysecfont));

                            theadercell.BorderWidth = 0;
                            theadercell.Colspan = 8;
                            theadercell.HorizontalAlignment = Element.ALIGN_CENTER;
                            theader.AddCell(theadercell);
                            totlines++;
                        }
                    }

                }
                else
                {
                    // With the company block off, this many empty full-width rows keep the body at
                    // the same place on the page.
                    for (i = 0; i < linesBetweenHeaderBody; i++)
                    {

                        theadercell = new PdfPCell(new Phrase("\n", itemFntBig));
                        theadercell.BorderWidth = 0;
                        theadercell.Colspan = 8;
                        theader.AddCell(theadercell);
                        totlines++;
                    }

                }


                // Tax bills (spgType 1 or 9) get the two optional tax-bill captions, the second
                // only when the first is shown, and then the bill caption.
                if (spgType == 1 || spgType == 9)
                {
                    if (showTaxBillCaption1.Equals("1"))
                    {

                        theadercell = new PdfPCell(new Phrase(taxBillCaption1, font12b));
                        theadercell.BorderWidth = 0;
                        totlines++;
                        theadercell.Colspan = 8;
                        theadercell.HorizontalAlignment = Element.ALIGN_CENTER;
                        theader.AddCell(theadercell);

                        if (showTaxBillCaption2.Equals("1"))
                        {
                            theadercell = new PdfPCell(new Phrase(taxBillCaption2, font8r));
                            theadercell.BorderWidth = 0;
                            totlines++;
                            theadercell.Colspan = 8;
                            theadercell.HorizontalAlignment = Element.ALIGN_CENTER;
                            theader.AddCell(theadercell);

                        }
                    }


                    // When captions vary by payment, a customer tag below 2 or a fully paid
                    // settled bill gives the cash-bill caption. cmbSaleTo.Tag must hold an integer
                    // here.
                    if (billCaptionCashCreditVary.Equals("1"))
                        retailBillCaption = (Int32.Parse(cmbSaleTo.Tag.ToString()) < 2 || insertStdRow ? cashBillCaption : retailBillCaption);

                    theadercell = new PdfPCell(new Phrase(retailBillCaption, font12b));
                    if (optArabic.Tag.ToString().Equals("1") && CModule.isArabic(retailBillCaption))
                    {
                        theadercell = new PdfPCell(new Phrase(retailBillCaption, medimpfontArb));
                        theadercell.RunDirection = 3;
                    }
                    theadercell.BorderWidth = 0;
                    totlines++;
                    theadercell.Colspan = 8;
                    theadercell.HorizontalAlignment = Element.ALIGN_CENTER;
                    theader.AddCell(theadercell);

                }
                else
                {
                    // Other document types take their caption from the form tag: "odr" gives Sales
                    // Order, "delivery" gives Delivery Note, and anything else gives the estimate
                    // or quotation name read earlier.
                    msg = (this.Tag.ToString().Contains("odr") ? "Sales Order" : this.Tag.ToString().Contains("delivery") ? "Delivery Note" : estCaption);

                    theadercell = new PdfPCell(new Phrase(msg, font12b));
                    theadercell.BorderWidth = 0;
                    totlines++;
                    theadercell.Colspan = 8;
                    theadercell.HorizontalAlignment = Element.ALIGN_CENTER;
                    theader.AddCell(theadercell);

                }

                // Tax bills prefix the number with the caption in lblEntryNo.Tag, and others with
                // "No:". "B2B/" is inserted before the number when chkB2b is ticked. Number and
                // date share one row of 4+4 columns.
                msg = ((spgType == 1 || spgType == 9) ? lblEntryNo.Tag.ToString() + ":" : "No:");

                theadercell = new PdfPCell(new Phrase(msg + (chkB2b.Checked ? "B2B/" : "") + txtEntryNo.Text, font12));
                theadercell.BorderWidth = 0;
                theadercell.Colspan = 4;
                theader.AddCell(theadercell);

                theadercell = new PdfPCell(new Phrase("Date:" + dtpSalesDate.Text, companysecfont));
                theadercell.BorderWidth = 0;
                theadercell.Colspan = 4;
                theadercell.HorizontalAlignment = Element.ALIGN_RIGHT;
                theader.AddCell(theadercell);

                totlines++;

                // The customer line is the caption, a colon and the name, title-cased unless
                // custNameInBold is on. With printCustNo on, a customer number present and a name
                // other than CASH, the number and a comma go in front. For example, number 17 and
                // name CITY STORES give "17," + caption + ":City Stores".
                msg = salesToCaption + ":" + (custNameInBold ? cmbSaleTo.Text : STitle.ToTitleCase(STitle.ToLower(cmbSaleTo.Text)));

                msg = (isprntcustNo == true && !txtCustNo.Text.Equals("") && !cmbSaleTo.Text.Equals("CASH") ? txtCustNo.Text + "," : "") + msg;

                // showArb is true when the name to print is Arabic. The text tested is the combo
                // text when cmbSaleTo.Tag is "1", and otherwise the text held in optArabic2.Tag.
                if (optBoth2.Checked == true || optArabic2.Checked == true)
                {
                    showArb = CModule.isArabic(cmbSaleTo.Tag.ToString().Equals("1") ? cmbSaleTo.Text : optArabic2.Tag.ToString());
                }
                // In the Latin layout the whole line is one 5-column cell. In the Arabic layout it
                // is a 1-column caption cell plus a 4-column right-to-left name cell. Either way,
                // the tax-number cell that follows takes the last 3 columns.
                if (!showArb && !CModule.isArabic(salesToCaption))
                {

                    theadercell = new PdfPCell(new Phrase(msg, HndFont1));
                    theadercell.BorderWidth = 0;
                    theadercell.Colspan = 5;
                    theader.AddCell(theadercell);
                }

                else
                {
                    theadercell = new PdfPCell(new Phrase(salesToCaption + ":", companysecfont));

                    if (showArb && CModule.isArabic(salesToCaption))
                    {
                        theadercell = new PdfPCell(new Phrase(salesToCaption, medimpfontArb));
                        theadercell.RunDirection = 3;
                    }
                    theadercell.BorderWidth = 0;
                    theader.AddCell(theadercell);

                    // The Arabic name is built from three parts: the optional customer number, the
                    // Arabic name itself, and, with optBoth2 and a combo tag other than "1", a
                    // line break followed by the title-cased English name.
                    string showArbName = ((isprntcustNo == true && !txtCustNo.Text.Equals("") && !cmbSaleTo.Text.Equals("CASH") ? txtCustNo.Text + "," : "") +
                        (cmbSaleTo.Tag.ToString().Equals("1") ? cmbSaleTo.Text : optArabic2.Tag.ToString()) + (optBoth2.Checked == true && !cmbSaleTo.Tag.ToString().Equals("1") ? "\n" + STitle.ToTitleCase(STitle.ToLower(cmbSaleTo.Text)) : ""));

                    theadercell = new PdfPCell(new Phrase(showArbName.Trim(), medimpfontArb));

                    theadercell.RunDirection = 3;
                    theadercell.BorderWidth = 0;
                    theadercell.Colspan = 4;
                    theadercell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    theader.AddCell(theadercell);
                }
                // The customer tax number, or "NA" when blank, is shown only when showCustTin is
                // "1" on tax bills or with taxParamsEstQtn. Otherwise a single space fills the 3
                // columns so the row still totals 8.
                msg = ((showCustTin.Equals("1") && (spgType == 1 || spgType == 9 || taxParamsEstQtn == true)) ? customerTINcaption + ":" +
                     (txtTin.Text.Equals("") ? "NA" : txtTin.Text) : " ");

                theadercell = new PdfPCell(new Phrase(msg, companysecfont));
                theadercell.HorizontalAlignment = Element.ALIGN_RIGHT;
                theadercell.BorderWidth = 0;
                theadercell.Colspan = 3;
                theader.AddCell(theadercell);

                totlines++;

                // The full-width address row is printed for English customers when the address is
                // not NA. The state code from txtStamped is added only when its tag is "0" and its
                // text is neither NA nor empty.
                if (!txtAddress.Text.Equals("NA") && optEnglish2.Checked)
                {
                    msg = "Address:" + STitle.ToTitleCase(STitle.ToLower(txtAddress.Text.ToString())) + ". [Ph:" + txtMobile.Text + "]";
                    msg += (txtStamped.Tag.Equals("0") && !txtStamped.Text.Equals("NA") && !txtStamped.Text.Equals("") ? " State Code:" + txtStamped.Text : "");
                    theadercell = new PdfPCell(new Phrase(msg, font10r));
                    theadercell.BorderWidth = 0;
                    theadercell.Colspan = 8;
                    theader.AddCell(theadercell);
                    totlines++;
                }
                else if (optBoth2.Checked == true && !txtAddress.Tag.ToString().Equals("NA"))
                {
                    theadercell = new PdfPCell(new Phrase("", font10r));
                    theadercell.BorderWidth = 0;
                    theader.AddCell(theadercell);
                    msg = txtAddress.Tag.ToString();

                    theadercell = new PdfPCell(new Phrase(msg.Trim(), medimpfontArb));
                    theadercell.RunDirection = 3;
                    theadercell.BorderWidth = 0;
                    theadercell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    theadercell.Colspan = 7;
                    theader.AddCell(theadercell);
                    totlines++;
                }


                // The slots start as "NA", meaning empty. Slot 0 takes the vehicle number and slot
                // 2 the order number and date. Only non-NA slots are printed, in slot order.
                string[] names1 = new string[4];
                for (i = 0; i < names1.Length; i++)
                {
                    names1[i] = "NA";
                }


                // The block is entered when any of these fields has text, but each line is printed
                // only when its own field is neither blank nor NA.
                if (!txtInvNo.Text.Trim().Equals("") || !txtOrderNo.Text.Trim().Equals("") || !txtCustOrderNo.Text.Trim().Equals("") || !txtInvAmount.Text.Trim().Equals("") || !txtWorkSite.Text.Trim().Equals(""))
                {

                    if (!txtInvNo.Text.Trim().Equals("") && !txtInvNo.Text.Trim().Equals("NA"))
                    {
                        names1[0] = "Vehicle No:" + txtInvNo.Text;
                    }

                    if (!txtOrderNo.Text.Trim().Equals("") && !txtOrderNo.Text.Trim().Equals("NA"))
                    {
                        // The order date is the part of lblOrderDate after the first ':'. The
                        // label on the form is rewritten as "DATE:" plus that part, and the change
                        // stays visible after printing. When the text has no ':', both the label
                        // and the printed line get no date.
                        string orderDate = lblOrderDate.Text; string[] spl = orderDate.Split(':');
                        lblOrderDate.Text = "DATE:" + (spl.Length > 1 ? spl[1] : "");
                        names1[2] = "Order No & Date:" + txtOrderNo.Text + (spl.Length > 1 ? "-" + spl[1] : "");
                    }

                    for (i = 0; i < names1.Length; i++)
                    {
                        if (!names1[i].Equals("NA"))
                        {
                            theadercell = new PdfPCell(new Phrase(names1[i], font10r));
                            theadercell.BorderWidth = 0;
                            theadercell.Colspan = 8;
                            theader.AddCell(theadercell);
                            extraLines++;
                            totlines++;
                        }
                    }

                    // Here the text of txtInvAmount is printed as a delivery number and date,
                    // prefixed with "Previous " on delivery forms. The same field is read as an
                    // amount near the end.
                    if (!txtInvAmount.Text.Trim().Equals("") && !txtInvAmount.Text.Trim().Equals("NA"))
                    {
                        msg = (this.Tag.ToString().Contains("delivery") ? "Previous " : "") + "Delivery No & Date:" + txtInvAmount.Text;
                        theadercell = new PdfPCell(new Phrase(msg, font9r));
                        theadercell.BorderWidth = 0;
                        theadercell.Colspan = 8;
                        theader.AddCell(theadercell);
                        totlines++;
                    }

                    if (!txtCustOrderNo.Text.Trim().Equals("") && !txtCustOrderNo.Text.Trim().Equals("NA"))
                    {
                        msg = "Customer Order No:" + txtCustOrderNo.Text;
                        theadercell = new PdfPCell(new Phrase(msg, font9r));
                        theadercell.BorderWidth = 0;
                        theadercell.Colspan = 8;
                        theader.AddCell(theadercell);
                        totlines++;
                    }
                }


                // names and widths are filled column by column, with hsn as the running index. The
                // widths are relative, so only their ratios matter to SetWidths.
                PdfPTable btable = new PdfPTable(cust);
                btable.WidthPercentage = 100;
                string[] names = new string[cust];
                float[] widths = new float[cust];

                names[0] = slNoCaption;
                // The serial column is 0.6 wide, or 1 when its caption is Arabic and Arabic column
                // captions are on.
                widths[0] = chkArabicColumnCap.Checked == true && CModule.isArabic(slNoCaption) ? 1 : 0.6f;

                hsn = 1;

                if (isbagContent)
                {
                    // The purity column takes the configured code width.
                    msg = "Purity";

                    names[hsn] = msg;

                    widths[hsn] = (float)((float)codeWidth * (float)1f);
                    hsn = hsn + 1;
                }

                if (!showCode.Equals("N"))
                {
                    // The code column is headed with the HSN caption when showCode is "H", and
                    // with "Code" for any other shown value.
                    msg = (showCode.Equals("H") ? hsnCode : "Code");

                    names[hsn] = msg;

                    widths[hsn] = (float)((float)codeWidth * (float)1f);
                    hsn = hsn + 1;
                }


                // partCol records where the particulars column sits. Its width stays 0 until all
                // other widths are known, because it takes whatever is left.
                partCol = hsn;
                names[hsn] = particularsCaption;

                widths[hsn] = 0;
                hsn = hsn + 1;

                names[hsn] = qtyCaption;
                widths[hsn] = (float)((float)qtyWidth * (float)0.65f);
                hsn = hsn + 1;

                // The three weight columns use the full quantity width and the quantity column
                // only 0.65 of it. Gold value uses the full total width, stone value and making
                // charges 0.75 of it, and the total column 1.1 of it.
                names[hsn] = "Gross Wt [gm]";
                widths[hsn] = (float)((float)qtyWidth * (float)1f);
                hsn = hsn + 1;

                names[hsn] = "Stone Wt [gm]";
                widths[hsn] = (float)((float)qtyWidth * (float)1f);
                hsn = hsn + 1;

                names[hsn] = "Net Wt [gm]";
                widths[hsn] = (float)((float)qtyWidth * (float)1f);
                hsn = hsn + 1;

                names[hsn] = "Gm Rate";
                widths[hsn] = (float)((float)rateWidth * (float)1f);
                hsn = hsn + 1;
                names[hsn] = "Value of Gold";
                widths[hsn] = (float)((float)totalWidth * (float)1f);
                hsn = hsn + 1;
                names[hsn] = "Value of Stone";
                widths[hsn] = (float)((float)totalWidth * (float)0.75f);
                hsn = hsn + 1;
                names[hsn] = "M/Charges";
                widths[hsn] = (float)((float)totalWidth * (float)0.75f);
                hsn = hsn + 1;
                names[hsn] = colTotalCap;
                widths[hsn] = (float)((float)totalWidth * (float)1.1f);
                hsn = hsn + 1;
                // hsn is reset so the same variable can walk all cust columns to sum the widths.
                hsn = 0;

                for (; hsn < cust; hsn++)
                {
                    totWidth = (float)(totWidth + widths[hsn]);
                }

                // The particulars column gets what remains of a total width of 15.75. With no code
                // column, code width 1.0, quantity 1.0, rate 1.2 and total 1.5, the other columns
                // sum to 11.85 and particulars gets 3.9. The other widths must sum below 15.75 to
                // leave it a positive width.
                tot = 15.75f - totWidth;
                widths[partCol] = tot;
                btable.SetWidths(widths);


                // In the caption row every cell has a thin border, but only the last column draws
                // a right edge, so neighbouring cells do not draw a doubled line. A third
                // printHeader character of "1" shades the captions grey.
                for (hsn = 0; hsn < cust; hsn++)
                {
                    msg = names[hsn];
                    PdfPCell cols1 = new PdfPCell(new Phrase(msg, companysecfont));

                    if (chkArabicColumnCap.Checked == true && CModule.isArabic(msg))
                    {
                        cols1 = new PdfPCell(new Phrase(msg, medimpfontArb));
                        cols1.RunDirection = 3;
                    }

                    cols1.BorderWidth = (float)0.1;
                    cols1.BorderWidthRight = Convert.ToInt32(hsn + 1) == Convert.ToInt32(cust) ? (float)0.1 : (float)0;
                    if (printHeader.Substring(2, 1).Equals("1"))
                    {
                        cols1.BackgroundColor = BaseColor.LIGHT_GRAY;
                    }
                    cols1.HorizontalAlignment = Element.ALIGN_CENTER;
                    btable.AddCell(cols1);
                }

                // The header table goes into the document here, once. After each page break it is
                // added again.
                document.Add(theader);

                // Marking the first row as a header makes iTextSharp repeat the caption row on
                // every page the table spans, and DeleteBodyRows keeps it.
                btable.HeaderRows = 1;

                PdfPCell cell4;

                for (i = 0; i < lines; i++)
                {
                    // A page break comes before grid row i whenever i is a non-zero multiple of
                    // pageBillSize; with 10, it comes before rows 10, 20 and so on. i counts grid
                    // rows, including zero-quantity rows that print nothing. The page ends with a
                    // "Page Total.." row of the running totals. The table so far is then written,
                    // its body rows are removed, a new page starts with the header, and a "B/f.."
                    // row carries the same totals forward.
                    if (i > 0 && i % pageBillSize == 0)
                    {
                        // Each cell of the page-total row belongs to a column switch. Columns
                        // without a running total get empty text. The gross, discount, net value,
                        // tax and cess totals and the closing excTot cell are formatted with
                        // fmtStr.
                        PdfPCell footer = new PdfPCell(new Phrase("", itemFntBig));
                        footer.BorderWidth = (float)0.1;
                        footer.BorderWidthRight = (float)0;
                        footer.HorizontalAlignment = Element.ALIGN_CENTER;
                        btable.AddCell(footer);

                        if (!showCode.Equals("N"))
                        {
                            footer = new PdfPCell(new Phrase("", itemFntSmall));
                            footer.BorderWidth = (float)0.1;
                            footer.BorderWidthRight = (float)0;
                            btable.AddCell(footer);
                        }


                        if (!rateb4Dis)
                        {
                            if (printMrpInRetailbill)
                            {
                                footer = new PdfPCell(new Phrase("", itemFntBig));
                                footer.BorderWidth = (float)0.1;
                                footer.BorderWidthRight = (float)0;
                                btable.AddCell(footer);
                            }
                        }

                        footer = new PdfPCell(new Phrase("Page Total..", itemFntBig));

                        footer.BorderWidth = (float)0.1;
                        footer.BorderWidthRight = (float)0;
                        btable.AddCell(footer);


                        // A unit cell is added on delivery forms or when printUnitColumn is on.
                        // Delivery forms then use a 3-column blank instead of the quantity total
                        // and skip all value cells.
                        if (this.Tag.ToString().Contains("delivery") || isUnitReqd)
                        {
                            footer = new PdfPCell(new Phrase("", itemFntBig));
                            footer.BorderWidth = (float)0.1;
                            footer.BorderWidthRight = (float)0;
                            btable.AddCell(footer);
                        }

                        if (this.Tag.ToString().Contains("delivery"))
                        {
                            footer = new PdfPCell(new Phrase("", itemFntBig));

                            footer.BorderWidth = (float)0.1;
                            footer.Colspan = 3;
                            btable.AddCell(footer);
                        }
                        else
                        {
                            // The quantity total shows only when showQuantityTotal is "1". totQty
                            // is printed with the default float format, not with fmtStr.
                            footer = new PdfPCell(new Phrase((showQuantityTotal.Equals("1") ? totQty.ToString() : ""), itemFntBig));

                            footer.BorderWidth = (float)0.1;
                            footer.BorderWidthRight = (float)0;
                            footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                            btable.AddCell(footer);
                        }


                        if (!this.Tag.ToString().Contains("delivery"))
                        {
                            if (rateb4Dis)
                            {
                                if (printMrpInRetailbill)
                                {
                                    footer = new PdfPCell(new Phrase("", itemFntBig));
                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    btable.AddCell(footer);
                                }
                            }

                            if (prntCrt)
                            {
                                footer = new PdfPCell(new Phrase("", itemFntBig));
                                footer.BorderWidth = (float)0.1;
                                footer.BorderWidthRight = (float)0;
                                btable.AddCell(footer);
                            }

                            if (showTaxRate)
                            {
                                if (spgType == 1 || spgType == 9 || taxParamsEstQtn == true)
                                {
                                    footer = new PdfPCell(new Phrase("", itemFntBig));
                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    btable.AddCell(footer);
                                }
                            }

                            footer = new PdfPCell(new Phrase("", itemFntBig));
                            footer.BorderWidth = (float)0.1;
                            footer.BorderWidthRight = (float)0;
                            footer.HorizontalAlignment = Element.ALIGN_RIGHT;

                            btable.AddCell(footer);

                            if (showGross)
                            {
                                footer = new PdfPCell(new Phrase(String.Format(fmtStr, itemTot), itemFntBig));

                                footer.BorderWidth = (float)0.1;
                                footer.BorderWidthRight = (float)0;
                                footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                btable.AddCell(footer);
                            }

                            if (printDisc)
                            {
                                footer = new PdfPCell(new Phrase("", itemFntBig));

                                footer.BorderWidth = (float)0.1;
                                footer.BorderWidthRight = (float)0;
                                btable.AddCell(footer);
                            }

                            if (showDiscount)
                            {
                                footer = new PdfPCell(new Phrase(String.Format(fmtStr, discTot), itemFntBig));

                                footer.BorderWidth = (float)0.1;
                                footer.BorderWidthRight = (float)0;
                                footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                btable.AddCell(footer);
                            }

                            if (showNetValue)
                            {
                                if (spgType == 1 || spgType == 9 || taxParamsEstQtn == true)
                                {
                                    footer = new PdfPCell(new Phrase(String.Format(fmtStr, netTot), itemFntBig));

                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                    btable.AddCell(footer);
                                }
                            }

                            if (gstInColumn)
                            {
                                if (spgType == 1 || spgType == 9 || taxParamsEstQtn == true)
                                {
                                    footer = new PdfPCell(new Phrase(String.Format(fmtStr, cgstTot), itemFntBig));

                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                    btable.AddCell(footer);
                                }
                            }

                            if (taxRate.Equals("C"))
                            {
                                if (spgType == 1 || spgType == 9 || taxParamsEstQtn == true)
                                {
                                    footer = new PdfPCell(new Phrase(String.Format(fmtStr, taxTot), itemFntBig));

                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                    btable.AddCell(footer);
                                }
                            }

                            if ((chkCess.Checked == true) && (taxRate.Equals("C")))
                            {
                                if (spgType == 1 || spgType == 9 || taxParamsEstQtn == true)
                                {
                                    footer = new PdfPCell(new Phrase(String.Format(fmtStr, cessTot), itemFntBig));

                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                    btable.AddCell(footer);
                                }
                            }
                            if (medicalStore)
                            {
                                if (underbatchcode)
                                {
                                    footer = new PdfPCell(new Phrase("", itemFntSmall));
                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    btable.AddCell(footer);

                                    footer = new PdfPCell(new Phrase("", itemFntSmall));
                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    btable.AddCell(footer);
                                }
                            }

                            footer = new PdfPCell(new Phrase(String.Format(fmtStr, excTot), itemFntBig));

                            footer.BorderWidth = (float)0.1;
                            // The last cell closes the right edge unless a free-quantity cell
                            // follows. That cell's text is the header of the free column in g2.
                            footer.BorderWidthRight = (showFree ? (float)0 : (float)0.1);
                            footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                            btable.AddCell(footer);

                            if (showFree)
                            {
                                footer = new PdfPCell(new Phrase((g2.Columns[fr].HeaderText), itemFntBig));
                                footer.BorderWidth = (float)0.1;
                                footer.HorizontalAlignment = Element.ALIGN_CENTER;
                                btable.AddCell(footer);
                            }

                        }

                        // Writing the table and then deleting its body rows lets the same
                        // PdfPTable, with its widths and repeating caption row, continue on the
                        // next page.
                        document.Add(btable);
                        btable.DeleteBodyRows();
                        document.NewPage();
                        document.Add(theader);

                        footer = new PdfPCell(new Phrase("", itemFntBig));
                        footer.BorderWidth = (float)0.1;
                        footer.BorderWidthRight = (float)0;
                        footer.HorizontalAlignment = Element.ALIGN_CENTER;
                        btable.AddCell(footer);
                        if (!showCode.Equals("N"))
                        {
                            footer = new PdfPCell(new Phrase("", itemFntBig));
                            footer.BorderWidth = (float)0.1;
                            footer.BorderWidthRight = (float)0;
                            btable.AddCell(footer);
                        }

                        if (!rateb4Dis)
                        {
                            if (printMrpInRetailbill)
                            {
                                footer = new PdfPCell(new Phrase("", itemFntBig));
                                footer.BorderWidth = (float)0.1;
                                footer.BorderWidthRight = (float)0;
                                btable.AddCell(footer);
                            }
                        }
                        // The brought-forward row repeats the running totals at the top of the new
                        // page.
                        msg = "B/f..";
                        footer = new PdfPCell(new Phrase(msg, itemFntBig));

                        footer.BorderWidth = (float)0.1;
                        footer.BorderWidthRight = (float)0;
                        btable.AddCell(footer);


                        if (this.Tag.ToString().Contains("delivery") || isUnitReqd)
                        {
                            footer = new PdfPCell(new Phrase("", itemFntBig));
                            footer.BorderWidth = (float)0.1;
                            footer.BorderWidthRight = (float)0;
                            btable.AddCell(footer);
                        }

                        if (this.Tag.ToString().Contains("delivery"))
                        {
                            footer = new PdfPCell(new Phrase("", itemFntBig));

                            footer.BorderWidth = (float)0.1;
                            footer.Colspan = 3;
                            btable.AddCell(footer);
                        }
                        else
                        {
                            footer = new PdfPCell(new Phrase((showQuantityTotal.Equals("1") ? totQty.ToString() : ""), itemFntBig));

                            footer.BorderWidth = (float)0.1;
                            footer.BorderWidthRight = (float)0;
                            footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                            btable.AddCell(footer);
                        }


                        if (!this.Tag.ToString().Contains("delivery"))
                        {
                            if (rateb4Dis)
                            {
                                if (printMrpInRetailbill)
                                {
                                    footer = new PdfPCell(new Phrase("", itemFntBig));
                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    btable.AddCell(footer);
                                }
                            }

                            if (prntCrt)
                            {
                                footer = new PdfPCell(new Phrase("", itemFntBig));
                                footer.BorderWidth = (float)0.1;
                                footer.BorderWidthRight = (float)0;
                                btable.AddCell(footer);
                            }

                            if (showTaxRate)
                            {
                                if (spgType == 1 || spgType == 9 || taxParamsEstQtn == true)
                                {
                                    footer = new PdfPCell(new Phrase("", itemFntBig));
                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    btable.AddCell(footer);
                                }
                            }

                            footer = new PdfPCell(new Phrase("", itemFntBig));
                            footer.BorderWidth = (float)0.1;
                            footer.BorderWidthRight = (float)0;
                            footer.HorizontalAlignment = Element.ALIGN_RIGHT;

                            btable.AddCell(footer);

                            if (showGross)
                            {
                                footer = new PdfPCell(new Phrase(String.Format(fmtStr, itemTot), itemFntBig));

                                footer.BorderWidth = (float)0.1;
                                footer.BorderWidthRight = (float)0;
                                footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                btable.AddCell(footer);
                            }

                            if (printDisc)
                            {
                                footer = new PdfPCell(new Phrase("", itemFntBig));

                                footer.BorderWidth = (float)0.1;
                                footer.BorderWidthRight = (float)0;
                                btable.AddCell(footer);
                            }

                            if (showDiscount)
                            {
                                footer = new PdfPCell(new Phrase(String.Format(fmtStr, discTot), itemFntBig));

                                footer.BorderWidth = (float)0.1;
                                footer.BorderWidthRight = (float)0;
                                footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                btable.AddCell(footer);
                            }

                            if (showNetValue)
                            {
                                if (spgType == 1 || spgType == 9 || taxParamsEstQtn == true)
                                {
                                    footer = new PdfPCell(new Phrase(String.Format(fmtStr, netTot), itemFntBig));

                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                    btable.AddCell(footer);
                                }
                            }

                            if (gstInColumn)
                            {
                                if (spgType == 1 || spgType == 9 || taxParamsEstQtn == true)
                                {
                                    footer = new PdfPCell(new Phrase(String.Format(fmtStr, cgstTot), itemFntBig));

                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                    btable.AddCell(footer);
                                }
                            }

                            if (taxRate.Equals("C"))
                            {
                                if (spgType == 1 || spgType == 9 || taxParamsEstQtn == true)
                                {
                                    footer = new PdfPCell(new Phrase(String.Format(fmtStr, taxTot), itemFntBig));

                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                    btable.AddCell(footer);
                                }
                            }

                            if ((chkCess.Checked == true) && (taxRate.Equals("C")))
                            {
                                if (spgType == 1 || spgType == 9 || taxParamsEstQtn == true)
                                {
                                    footer = new PdfPCell(new Phrase(String.Format(fmtStr, cessTot), itemFntBig));

                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                                    btable.AddCell(footer);
                                }
                            }
                            if (medicalStore)
                            {
                                if (underbatchcode)
                                {
                                    footer = new PdfPCell(new Phrase("", itemFntSmall));
                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    btable.AddCell(footer);

                                    footer = new PdfPCell(new Phrase("", itemFntSmall));
                                    footer.BorderWidth = (float)0.1;
                                    footer.BorderWidthRight = (float)0;
                                    btable.AddCell(footer);
                                }
                            }

                            footer = new PdfPCell(new Phrase(String.Format(fmtStr, excTot), itemFntBig));

                            footer.BorderWidth = (float)0.1;
                            footer.BorderWidthRight = (showFree ? (float)0 : (float)0.1);
                            footer.HorizontalAlignment = Element.ALIGN_RIGHT;
                            btable.AddCell(footer);

                            if (showFree)
                            {
                                footer = new PdfPCell(new Phrase((g2.Columns[fr].HeaderText), itemFntBig));
                                footer.BorderWidth = (float)0.1;
                                footer.HorizontalAlignment = Element.ALIGN_CENTER;
                                btable.AddCell(footer);
                            }

                        }
                    }


                    // Each printed item row adds its cells in the same order as the captions. The
                    // table moves to a new row once cust cells are in.
                    dr = g1.Rows[i];

                    qtyText = (!dr.Cells[qy].Value.ToString().Equals("") ? dr.Cells[qy].Value.ToString() : "0");


                    // Rows whose quantity is 0 or empty print nothing and add nothing to the
                    // totals.
                    if (float.Parse(qtyText) > 0)
                    {
                        // With itemNameInBlock set to "0" the name is printed in title case; any
                        // other value prints it as entered.
                        msg = (txtFixedLines.Tag.ToString().Equals("0") ? STitle.ToTitleCase(STitle.ToLower(dr.Cells[it].Value.ToString())) : dr.Cells[it].Value.ToString());

                        // realDate holds the description text. When the first character of
                        // btnPdfPrintS.Tag is not "N", the bracketed cc value is added in front
                        // ("B") or behind (any other letter), except for rows whose cyh type is VH
                        // or SV. A VH row whose bh value is not NA appends that value. All
                        // remaining rows append the cn value, prefixed with xtraProdNoShort and in
                        // brackets, when cn is not blank.
                        if (!btnPdfPrintS.Tag.ToString().Substring(0, 1).Equals("N") && !dr.Cells[cyh].Value.ToString().Equals("VH") && !dr.Cells[cyh].Value.ToString().Equals("SV"))
                        {
                            binTag = (dr.Cells[cc].Value.ToString().Equals("") ? "" : "[" + dr.Cells[cc].Value.ToString() + "] ");
                            realDate = (btnPdfPrintS.Tag.ToString().Substring(0, 1).Equals("B") ? binTag + msg : msg + " " + binTag.Trim());
                        }
                        else if (dr.Cells[cyh].Value.ToString().Equals("VH") && !dr.Cells[bh].Value.ToString().Equals("NA"))
                        {
                            realDate = msg + " " + dr.Cells[bh].Value.ToString();
                        }
                        else
                        {
                            realDate = msg + (dr.Cells[cn].Value.ToString().Trim().Equals("") ? "" : " [" + xtraProdNoShort + dr.Cells[cn].Value.ToString() + "]");
                        }

                        // Asterisks are stripped from the description before it is printed.
                        realDate = realDate.Replace("*", "");
                        msg = dr.Cells[uph].Value.ToString();


                        // The quantity text gets the unit from column uph when showUnitWithQty is
                        // "1", except on delivery forms. Quantity 2 with unit PCS prints "2 PCS".
                        tqty = dr.Cells[qy].Value.ToString() + (showUnitAsQty.Equals("1") && !this.Tag.ToString().Contains("delivery") ? " " + msg : "");

                        // rowTax is formatted first. With the split GST column on, it is then
                        // scaled by the sGSTshare percentage: 18.00 with sGSTshare 50 gives 9.00.
                        rowTax = (dr.Cells[tx].Value.ToString().Equals("") ? "0" : dr.Cells[tx].Value.ToString());

                        rowTax = String.Format(fmtStr, float.Parse(rowTax));

                        if (gstInColumn)
                        {
                            rowTax = String.Format(fmtStr, float.Parse(rowTax) * (float.Parse(sGSTshare)) / 100);
                        }

                        // pcrate is the row's tax percentage. After the loop it keeps the last
                        // printed row's value, which sets the rates shown in the Central and State
                        // GST captions.
                        pcrate = (dr.Cells[txh].Value.ToString().Equals("") ? "0" : dr.Cells[txh].Value.ToString());
                        rate = String.Format(fmtStr, float.Parse(dr.Cells[gm].Value.ToString()));

                        mrp = (dr.Cells[rmp].Value.ToString().Equals("") ? "0" : dr.Cells[rmp].Value.ToString());

                        cessAmt = (dr.Cells[cs].Value.ToString().Equals("") ? "0" : dr.Cells[cs].Value.ToString());

                        if (collectTax && float.Parse(rate) != float.Parse(mrp) && taxRate.Equals("N"))
                        {
                            rate = (String.Format(fmtStr, float.Parse(rate) + (float.Parse(rate) * float.Parse(pcrate) / 100) + (float.Parse(cessAmt) / float.Parse(dr.Cells[qy].Value.ToString()))));
                        }

                        ttax = (String.Format(fmtStr, float.Parse(qtyText) * float.Parse(rate)));


                        // Discount, cess and rowTax are formatted before they are added, so
                        // discTot, cessTot and taxTot are sums of the rounded figures shown on
                        // each row.
                        discAmt = (dr.Cells[dc].Value.ToString().Equals("") ? "0" : dr.Cells[dc].Value.ToString());


                        discAmt = String.Format(fmtStr, float.Parse(discAmt));

                        cessAmt = String.Format(fmtStr, float.Parse(cessAmt));

                        mrp = String.Format(fmtStr, float.Parse(mrp));

                        totQty += float.Parse(qtyText);

                        discTot += float.Parse(discAmt);

                        taxTot += float.Parse(rowTax);
                        cessTot += float.Parse(cessAmt);

                        // j advances only for printed rows and is the serial number shown.
                        j++;

                        cell4 = new PdfPCell(new Phrase(j.ToString(), itemFntBig));
                        cell4.BorderWidth = (float)0.1;
                        cell4.BorderWidthRight = (float)0;

                        // Without horizontal lines, the top and bottom borders are removed, so the
                        // items read as one block of ruled columns. The same rule is repeated for
                        // every cell of the row.
                        if (!isLinesReqd)
                        {
                            cell4.BorderWidthTop = (float)0;
                            cell4.BorderWidthBottom = (float)0;
                        }
                        cell4.HorizontalAlignment = Element.ALIGN_CENTER;
                        btable.AddCell(cell4);

                        if (isbagContent)
                        {
                            // The purity cell prints the same fixed text for every item, in the
                            // small code font.
                            msg = "91.6";

                            cell4 = new PdfPCell(new Phrase(msg, itemFntSmall));
                            cell4.BorderWidth = (float)0.1;
                            cell4.BorderWidthRight = (float)0;

                            if (!isLinesReqd)
                            {
                                cell4.BorderWidthTop = (float)0;
                                cell4.BorderWidthBottom = (float)0;
                            }

                            btable.AddCell(cell4);
                        }

                        if (!showCode.Equals("N"))
                        {
                            // Content of the code column: "C" prints the item code, "H" the HSN
                            // value, and any other setting the cc column.
                            msg = (showCode.Equals("C") ? dr.Cells[ic].Value.ToString() : showCode.Equals("H") ? dr.Cells[hs].Value.ToString() : dr.Cells[cc].Value.ToString());

                            cell4 = new PdfPCell(new Phrase(msg, itemFntSmall));
                            cell4.BorderWidth = (float)0.1;
                            cell4.BorderWidthRight = (float)0;

                            if (!isLinesReqd)
                            {
                                cell4.BorderWidthTop = (float)0;
                                cell4.BorderWidthBottom = (float)0;
                            }

                            btable.AddCell(cell4);
                        }

                        cell4 = new PdfPCell(new Phrase(realDate, itemFntBig));
                        cell4.BorderWidth = (float)0.1;
                        cell4.BorderWidthRight = (float)0;

                        // With the Arabic or both option, the description becomes the text from
                        // column xnh, printed right to left in the Arabic font. When optBoth is on
                        // or that text is "0", the English description follows, on a new line or
                        // after a space depending on lineBreakEng2Arabic.
                        if (optArabic.Checked == true || optBoth.Checked == true)
                        {
                            msg = dr.Cells[xnh].Value.ToString();
                            realDate = msg + (optBoth.Checked == true || msg.Equals("0") ? (lineBreakEng2Arabic == true ? "\n" : " ") + realDate : "");

                            cell4 = new PdfPCell(new Phrase(realDate.Trim(), itemFntArb));
                            cell4.RunDirection = 3;
                        }

                        if (!isLinesReqd)
                        {
                            cell4.BorderWidthTop = (float)0;
                            cell4.BorderWidthBottom = (float)0;
                        }

                        btable.AddCell(cell4);


                        cell4 = new PdfPCell(new Phrase(tqty, itemFntBig));

                        cell4.BorderWidth = (float)0.1;
                        cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                        if (!isLinesReqd)
                        {
                            cell4.BorderWidthTop = (float)0;
                            cell4.BorderWidthBottom = (float)0;
                        }

                        // The quantity cell draws its right edge only when showTobePrepared is on.
                        cell4.BorderWidthRight = (showInvTobePrepared ? (float)0.1 : (float)0);

                        btable.AddCell(cell4);


                        // Gross weight is rebuilt from two columns: gw holds the whole grams and
                        // gw2 the fraction digits, left-padded to three places. gw 12 with gw2 5
                        // gives 12.005, with 45 gives 12.045 and with 450 gives 12.450. An empty
                        // fraction becomes 000.
                        msg = dr.Cells[gw2].Value.ToString().Equals("") ? "0" : dr.Cells[gw2].Value.ToString();

                        binTag = msg;

                        if (msg.Length < 3)
                        {
                            binTag = (msg.Length == 1 ? "00" : "0") + msg;
                        }

                        msg = (dr.Cells[gw].Value.ToString().Equals("") ? "0" : dr.Cells[gw].Value.ToString()) + "." + binTag;

                        cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                        cell4.BorderWidth = (float)0.1;
                        cell4.BorderWidthRight = (float)0;
                        if (!isLinesReqd)
                        {
                            cell4.BorderWidthTop = (float)0;
                            cell4.BorderWidthBottom = (float)0;
                        }

                        cell4.HorizontalAlignment = Element.ALIGN_RIGHT;

                        btable.AddCell(cell4);
                        // The printed text is parsed back and added to the gross total, so the
                        // total matches the digits on the bill.
                        grossWtTot += float.Parse(msg);


                        // Stone weight is printed as it stands in column sw, with 0 for an empty
                        // cell.
                        msg = (dr.Cells[sw].Value.ToString().Equals("") ? "0" : dr.Cells[sw].Value.ToString());

                        cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                        cell4.BorderWidth = (float)0.1;
                        cell4.BorderWidthRight = (float)0;
                        if (!isLinesReqd)
                        {
                            cell4.BorderWidthTop = (float)0;
                            cell4.BorderWidthBottom = (float)0;
                        }

                        cell4.HorizontalAlignment = Element.ALIGN_RIGHT;

                        btable.AddCell(cell4);
                        stoneWtTot += float.Parse(msg);


                        // Net weight is built from nw and nw2 with the same three-digit padding as
                        // gross weight. netWt keeps the text for the gold value below.
                        msg = (dr.Cells[nw2].Value.ToString().Equals("") ? "0" : dr.Cells[nw2].Value.ToString());

                        binTag = msg;

                        if (msg.Length < 3)
                        {
                            binTag = (msg.Length == 1 ? "00" : "0") + msg;
                        }

                        netWt = (dr.Cells[nw].Value.ToString().Equals("") ? "0" : dr.Cells[nw].Value.ToString()) + "." + binTag;

                        cell4 = new PdfPCell(new Phrase(netWt, itemFntBig));

                        cell4.BorderWidth = (float)0.1;
                        cell4.BorderWidthRight = (float)0;
                        if (!isLinesReqd)
                        {
                            cell4.BorderWidthTop = (float)0;
                            cell4.BorderWidthBottom = (float)0;
                        }

                        cell4.HorizontalAlignment = Element.ALIGN_RIGHT;

                        btable.AddCell(cell4);

                        netWtTot += float.Parse(netWt);

                        // The gram rate is formatted with fmtStr, and an empty cell prints 0.00.
                        gramRate = (dr.Cells[gm].Value.ToString().Equals("") ? "0.00" : String.Format(fmtStr, float.Parse(dr.Cells[gm].Value.ToString())));
                        cell4 = new PdfPCell(new Phrase(gramRate, itemFntBig));

                        cell4.BorderWidth = (float)0.1;
                        cell4.BorderWidthRight = (float)0;
                        if (!isLinesReqd)
                        {
                            cell4.BorderWidthTop = (float)0;
                            cell4.BorderWidthBottom = (float)0;
                        }

                        cell4.HorizontalAlignment = Element.ALIGN_RIGHT;

                        btable.AddCell(cell4);


                        // The value of gold is net weight times gram rate: 10.250 g at 5000.00
                        // gives 51250. It starts rowTotal and is added to goldTot unformatted,
                        // while the printed cell is formatted.
                        msg = (float.Parse(netWt) * float.Parse(gramRate)).ToString();

                        cell4 = new PdfPCell(new Phrase(String.Format(fmtStr, float.Parse(msg)), itemFntBig));

                        cell4.BorderWidth = (float)0.1;
                        cell4.BorderWidthRight = (float)0;
                        if (!isLinesReqd)
                        {
                            cell4.BorderWidthTop = (float)0;
                            cell4.BorderWidthBottom = (float)0;
                        }

                        cell4.HorizontalAlignment = Element.ALIGN_RIGHT;

                        btable.AddCell(cell4);
                        goldTot += float.Parse(msg);

                        rowTotal = float.Parse(msg);


                        // Stone value (sv) and making charges (va2) are each formatted, printed,
                        // and added to their own totals and to rowTotal. With gold 51250.00, stone
                        // 1200.00 and making 3000.00, the row total is 55450.00, which also goes
                        // into itemTot.
                        msg = (dr.Cells[sv].Value.ToString().Equals("") ? "0.00" : String.Format(fmtStr, float.Parse(dr.Cells[sv].Value.ToString())));
                        cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                        cell4.BorderWidth = (float)0.1;
                        cell4.BorderWidthRight = (float)0;
                        if (!isLinesReqd)
                        {
                            cell4.BorderWidthTop = (float)0;
                            cell4.BorderWidthBottom = (float)0;
                        }

                        cell4.HorizontalAlignment = Element.ALIGN_RIGHT;

                        btable.AddCell(cell4);
                        stoneValTot += float.Parse(msg);

                        rowTotal = (rowTotal + float.Parse(msg));


                        msg = (dr.Cells[va2].Value.ToString().Equals("") ? "0.00" : String.Format(fmtStr, float.Parse(dr.Cells[va2].Value.ToString())));
                        cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                        cell4.BorderWidth = (float)0.1;
                        cell4.BorderWidthRight = (float)0;
                        if (!isLinesReqd)
                        {
                            cell4.BorderWidthTop = (float)0;
                            cell4.BorderWidthBottom = (float)0;
                        }

                        cell4.HorizontalAlignment = Element.ALIGN_RIGHT;

                        btable.AddCell(cell4);
                        makingTot += float.Parse(msg);

                        rowTotal = (rowTotal + float.Parse(msg));


                        // The row total is the last column, so its cell keeps the right border.
                        cell4 = new PdfPCell(new Phrase(String.Format(fmtStr, rowTotal), itemFntBig));

                        cell4.BorderWidth = (float)0.1;

                        if (!isLinesReqd)
                        {
                            cell4.BorderWidthTop = (float)0;
                            cell4.BorderWidthBottom = (float)0;
                        }

                        cell4.HorizontalAlignment = Element.ALIGN_RIGHT;

                        btable.AddCell(cell4);
                        itemTot += rowTotal;


                        // Column va is summed as a percentage for the average in the summary; it
                        // is not printed on the row.
                        msg = (dr.Cells[va].Value.ToString().Equals("") ? "0" : dr.Cells[va].Value.ToString());
                        makingPercentTot += float.Parse(msg);

                    }
                }


                // Padding rows fill the body from fline up to the fixed line count: with 12 fixed
                // lines and 4 printed items, 8 blank rows follow. Each blank cell has only a left
                // border, plus a right one in the last column, so the columns run on without
                // horizontal lines. When fline already reaches the count, no padding is added.
                for (i = fline; i < int.Parse(fixedLines); i++)
                {

                    for (hsn = 0; hsn < cust; hsn++)
                    {
                        cell4 = new PdfPCell(new Phrase("\n", companysecfont));
                        cell4.BorderWidth = (float)0;
                        cell4.BorderWidthLeft = (float)0.1;
                        cell4.BorderWidthRight = Convert.ToInt32(hsn + 1) == Convert.ToInt32(cust) ? (float)0.1 : (float)0;
                        btable.AddCell(cell4);
                    }
                }

                // The totals row has one cell per column. It holds blank serial, purity and code
                // cells, the grand-total caption, the quantity total, the three weight totals with
                // three decimals, a blank under the gram rate, and then the gold, stone, making
                // and item totals.
                cell4 = new PdfPCell(new Phrase("\n", itemFntBig));

                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthRight = (float)0;
                btable.AddCell(cell4);

                if (isbagContent)
                {
                    cell4 = new PdfPCell(new Phrase("\n", itemFntBig));
                    cell4.BorderWidth = (float)0.1;
                    cell4.BorderWidthLeft = (float)0;
                    cell4.BorderWidthRight = (float)0;
                    btable.AddCell(cell4);
                }

                if (!showCode.Equals("N"))
                {
                    cell4 = new PdfPCell(new Phrase("\n", itemFntBig));
                    cell4.BorderWidth = (float)0.1;
                    cell4.BorderWidthLeft = (float)0;
                    cell4.BorderWidthRight = (float)0;
                    btable.AddCell(cell4);
                }

                msg = gtRowParticularsCaption;

                cell4 = new PdfPCell(new Phrase(msg, itemFntBigBold));


                if (optArabic.Tag.ToString().Equals("1") && CModule.isArabic(msg))
                {
                    cell4 = new PdfPCell(new Phrase(msg, bigboldfontArb));

                    cell4.RunDirection = 3;
                }

                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthRight = (float)0;
                btable.AddCell(cell4);


                cell4 = new PdfPCell(new Phrase((showQuantityTotal.Equals("1") ? totQty.ToString() : ""), itemFntBig));

                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthRight = (float)0;
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                btable.AddCell(cell4);

                // Weights use three decimals regardless of fmtStr, matching the three-digit
                // fractions built for each row.
                cell4 = new PdfPCell(new Phrase((String.Format("{0:0.000}", grossWtTot)), itemFntBig));

                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthRight = (float)0;
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                btable.AddCell(cell4);

                cell4 = new PdfPCell(new Phrase((String.Format("{0:0.000}", stoneWtTot)), itemFntBig));

                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthRight = (float)0;
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                btable.AddCell(cell4);

                cell4 = new PdfPCell(new Phrase((String.Format("{0:0.000}", netWtTot)), itemFntBig));
                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthRight = (float)0;
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                btable.AddCell(cell4);

                cell4 = new PdfPCell(new Phrase("\n", itemFntBig));
                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthRight = (float)0;
                btable.AddCell(cell4);

                cell4 = new PdfPCell(new Phrase((String.Format(fmtStr, goldTot)), itemFntBig));
                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthRight = (float)0;
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                btable.AddCell(cell4);

                cell4 = new PdfPCell(new Phrase((String.Format(fmtStr, stoneValTot)), itemFntBig));
                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthRight = (float)0;
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                btable.AddCell(cell4);

                cell4 = new PdfPCell(new Phrase((String.Format(fmtStr, makingTot)), itemFntBig));
                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthRight = (float)0;
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                btable.AddCell(cell4);

                cell4 = new PdfPCell(new Phrase((String.Format(fmtStr, itemTot)), itemFntBig));
                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthRight = (float)0.1;
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                btable.AddCell(cell4);


                // The summary rows pair two blocks across the width. On the left, a label spans
                // partCol+1 columns and its value spans cust-(partCol+5). On the right, a 3-column
                // label and a 1-column amount each span two rows. With cust 12 and partCol 2, that
                // is 3+5+3+1=12. Because the right-hand cells span two rows, every second
                // left-hand row fills the space beside them.
                msg = "Average Making Charges [%]";

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                cell4.BorderWidth = (float)0;
                cell4.BorderWidthLeft = (float)0.1;
                cell4.Colspan = Convert.ToInt32(partCol + 1);
                btable.AddCell(cell4);

                // The average divides the summed va percentages by lines. lines counts every
                // filled grid row, including zero-quantity rows that were not printed.
                msg = ":" + String.Format("{0:0.00}", (makingPercentTot / lines)) + " %";

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidth = (float)0;
                cell4.Colspan = Convert.ToInt32(cust - (partCol + 5));
                btable.AddCell(cell4);

                msg = "Discount Allowed";

                // Discount Allowed and its total span two rows on the right, beside the average
                // and total making-charge lines.
                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell4.BorderWidth = (float)0.1;
                cell4.Colspan = 3;
                cell4.Rowspan = 2;
                cell4.BorderWidthTop = (float)0;
                cell4.BorderWidthRight = (float)0;
                btable.AddCell(cell4);

                msg = String.Format(fmtStr, discTot);

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthTop = (float)0;
                cell4.Rowspan = 2;
                cell4.BorderWidthRight = (float)0.1;
                btable.AddCell(cell4);


                msg = "Total Making Charges [in " + DbModule.gCurrency + "]";

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                cell4.BorderWidth = (float)0;
                cell4.BorderWidthLeft = (float)0.1;
                cell4.Colspan = Convert.ToInt32(partCol + 1);
                btable.AddCell(cell4);

                msg = ":" + String.Format(fmtStr, makingTot) + "/-";

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidth = (float)0;
                cell4.Colspan = Convert.ToInt32(cust - (partCol + 5));
                btable.AddCell(cell4);


                // The paid amount in txtCurrency appears against cash when cmbMode reads CASH, and
                // against card otherwise; the other line shows 0.00.
                msg = "Cash Payment " + DbModule.gCurrency;

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                cell4.BorderWidth = (float)0;
                cell4.BorderWidthLeft = (float)0.1;
                cell4.Colspan = Convert.ToInt32(partCol + 1);
                btable.AddCell(cell4);

                msg = ":" + (cmbMode.Text.Equals("CASH") ? txtCurrency.Text : "0.00") + "/-";


                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                cell4.BorderWidth = (float)0;

                cell4.Colspan = Convert.ToInt32(cust - (partCol + 5));
                btable.AddCell(cell4);


                msg = "Taxable Amount";

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell4.BorderWidth = (float)0.1;
                cell4.Colspan = 3;
                cell4.Rowspan = 2;
                cell4.BorderWidthTop = (float)0;
                cell4.BorderWidthRight = (float)0;
                btable.AddCell(cell4);

                // The taxable amount is the item total less discount. netAmount starts from the
                // same difference before the taxes are added.
                msg = String.Format(fmtStr, (itemTot - discTot));

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthTop = (float)0;
                cell4.Rowspan = 2;
                cell4.BorderWidthRight = (float)0.1;
                btable.AddCell(cell4);

                netAmount = (float)(itemTot - discTot);

                msg = "Card Payment " + DbModule.gCurrency;

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                cell4.BorderWidth = (float)0;
                cell4.BorderWidthLeft = (float)0.1;
                cell4.Colspan = Convert.ToInt32(partCol + 1);
                btable.AddCell(cell4);


                msg = ":" + (!cmbMode.Text.Equals("CASH") ? txtCurrency.Text : "0.00") + "/-";

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));

                cell4.BorderWidth = (float)0;

                cell4.Colspan = Convert.ToInt32(cust - (partCol + 5));
                btable.AddCell(cell4);


                // A blank left block of cust-4 columns stands beside the GST lines. It spans three
                // rows, or four when cess adds a line.
                cell4 = new PdfPCell(new Phrase("\n", itemFntBig));

                cell4.Colspan = Convert.ToInt32(cust - 4);
                cell4.Rowspan = (chkCess.Checked == true ? 4 : 3);
                cell4.BorderWidth = (float)0;
                cell4.BorderWidthLeft = (float)0.1;
                btable.AddCell(cell4);

                // The printed rate is half of pcrate, the last printed item's tax rate: 3 gives
                // 1.50% each for central and state GST.
                msg = "Central GST @" + String.Format("{0:0.00}", float.Parse(pcrate) / 2) + "%";


                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell4.BorderWidth = (float)0.1;
                cell4.Colspan = 3;

                cell4.BorderWidthTop = (float)0;
                cell4.BorderWidthRight = (float)0;
                btable.AddCell(cell4);


                // The amount is cgstTot when that is above zero, otherwise findSGSTandCGST. That
                // method is called with false on this line and with true on the state line.
                msg = String.Format(fmtStr, (cgstTot > 0 ? cgstTot : (findSGSTandCGST(false))));

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthTop = (float)0;

                cell4.BorderWidthRight = (float)0.1;
                btable.AddCell(cell4);

                // netAmount adds the amounts in the form they are printed, so it sums the same
                // rounded figures the reader sees. It is used only for the round-off. The amount
                // in words and the printed net amount further down are lblGrandTotal.
                netAmount = netAmount + (float.Parse(msg));


                msg = "State GST @" + String.Format("{0:0.00}", float.Parse(pcrate) / 2) + "%";

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell4.BorderWidth = (float)0.1;
                cell4.Colspan = 3;
                // Without cess, the state line spans two rows to match the three-row blank block.
                // With cess it spans one row, and the cess line takes the last two.
                cell4.Rowspan = (chkCess.Checked == true ? 1 : 2);
                cell4.BorderWidthTop = (float)0;
                cell4.BorderWidthRight = (float)0;
                btable.AddCell(cell4);

                msg = String.Format(fmtStr, (cgstTot > 0 ? cgstTot : (findSGSTandCGST(true))));

                cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthTop = (float)0;
                cell4.Rowspan = (chkCess.Checked == true ? 1 : 2);
                cell4.BorderWidthRight = (float)0.1;
                btable.AddCell(cell4);

                netAmount = netAmount + (float.Parse(msg));


                if (chkCess.Checked == true)
                {
                    msg = "Cess Collected";

                    cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;
                    cell4.Colspan = 3;
                    cell4.Rowspan = 2;
                    cell4.BorderWidthTop = (float)0;

                    cell4.BorderWidthRight = (float)0;
                    btable.AddCell(cell4);

                    // The cess amount is the header text of the cs column in g2, or 0.00 when that
                    // is empty. It must parse as a number, since it is added to netAmount.
                    msg = (g2.Columns[cs].HeaderText.Equals("") ? "0.00" : g2.Columns[cs].HeaderText);

                    cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;
                    cell4.BorderWidthTop = (float)0;
                    cell4.Rowspan = 2;
                    cell4.BorderWidthRight = (float)0.1;
                    btable.AddCell(cell4);

                    netAmount = netAmount + (float.Parse(msg));

                }

                // rounds counts the rows beside the amount in words: one, plus one for a cash
                // discount and one for a non-zero round-off. The words cell then lines up with the
                // rows that follow.
                int rounds = 1;

                // txtLessRs must hold a number. A cash discount above zero is taken off netAmount
                // before rounding.
                if (float.Parse(txtLessRs.Text) > 0)
                {
                    netAmount = netAmount - (float.Parse(txtLessRs.Text));
                    rounds += 1;
                }

                // When salesRounded is set, findRounded gives the adjustment for netAmount;
                // otherwise there is none. A negative adjustment is labelled Rounded Off and a
                // positive one Rounded.
                roundOff = (salesRounded ? findRounded(netAmount) : 0f);
                netAmount = netAmount + roundOff;
                if (roundOff != 0)
                {
                    rounds = (rounds + 1);
                }
                if (totText.Substring(0, 1).Equals("1"))
                {

                    // The fmtStr text of lblGrandTotal is split at '.'. The whole part is spelled
                    // after currency2, and the fraction, read as an integer, is spelled before
                    // currency3. For example, 1234.50 reads as the words for 1234, then "and",
                    // then the words for 50. A part that is zero is left out. fmtStr must produce
                    // a '.', otherwise words[1] does not exist.
                    string[] words = lblGrandTotal.Text.Split('.');

                    msg = "";

                    // Before the fraction is joined, any " and " inside the whole-number words is
                    // removed, and "and " is removed from the fraction words, so one joining "and"
                    // remains between the two parts. The text is right-aligned when mrp2GrandTotal
                    // is on.
                    if (int.Parse(words[0]) > 0)
                    {
                        msg = currency2 + " " + CModule.inWords(int.Parse(words[0]));
                    }
                    if (int.Parse(words[1]) > 0)
                    {
                        msg = msg.Replace(" and ", " ");
                        msg = msg + (int.Parse(words[0]) > 0 ? " and" : "") + " " + CModule.inWords(int.Parse(words[1])).Replace("and ", "")
                            + " " + currency3;
                    }
                    cell4 = new PdfPCell(new Phrase("[" + msg.Trim() + " Only]", itemFntBig));

                    cell4.HorizontalAlignment = (mrp2GrandTotal == true ? Element.ALIGN_RIGHT : Element.ALIGN_LEFT);

                    cell4.BorderWidth = (float)0;
                    cell4.BorderWidthLeft = (float)0.1;

                    cell4.Colspan = Convert.ToInt32(cust - 4);
                    cell4.Rowspan = Convert.ToInt32(rounds);
                    btable.AddCell(cell4);

                }
                // The cash-discount pair spans one row when a round-off line follows and two rows
                // otherwise, which keeps the right-hand rows equal to rounds.
                if (float.Parse(txtLessRs.Text) > 0)
                {
                    msg = "Less Cash Discount";
                    cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;

                    cell4.Colspan = 3;
                    cell4.Rowspan = (roundOff != 0 ? 1 : 2);
                    cell4.BorderWidthTop = (float)0;
                    cell4.BorderWidthRight = (float)0;
                    btable.AddCell(cell4);

                    msg = txtLessRs.Text;
                    cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;
                    cell4.BorderWidthTop = (float)0;
                    cell4.Rowspan = (roundOff != 0 ? 1 : 2);
                    cell4.BorderWidthRight = (float)0.1;
                    btable.AddCell(cell4);
                }


                if (roundOff != 0)
                {
                    msg = (roundOff < 0 ? "Rounded Off" : "Rounded");

                    cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;
                    cell4.Colspan = 3;
                    cell4.Rowspan = 2;
                    cell4.BorderWidthTop = (float)0;

                    cell4.BorderWidthRight = (float)0;
                    btable.AddCell(cell4);

                    msg = String.Format(fmtStr, roundOff);

                    cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;
                    cell4.BorderWidthTop = (float)0;
                    cell4.Rowspan = 2;
                    cell4.BorderWidthRight = (float)0.1;
                    btable.AddCell(cell4);

                }

                // With neither a cash discount nor a round-off, a single blank pair fills the one
                // row beside the words cell.
                if (float.Parse(txtLessRs.Text) == 0 && roundOff == 0)
                {
                    cell4 = new PdfPCell(new Phrase("\n", itemFntBig));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;
                    cell4.Colspan = 3;
                    cell4.BorderWidthTop = (float)0;

                    cell4.BorderWidthRight = (float)0;
                    btable.AddCell(cell4);

                    msg = txtLessRs.Text;
                    cell4 = new PdfPCell(new Phrase("\n", itemFntBig));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;
                    cell4.BorderWidthTop = (float)0;
                    cell4.BorderWidthRight = (float)0.1;
                    btable.AddCell(cell4);

                }


                // The net invoice amount printed is lblGrandTotal as shown on the form.
                cell4 = new PdfPCell(new Phrase("\n", itemFntBig));

                cell4.Colspan = Convert.ToInt32(cust - 4);
                cell4.Rowspan = 2;
                cell4.BorderWidth = (float)0;
                cell4.BorderWidthLeft = (float)0.1;

                btable.AddCell(cell4);

                msg = "Net Invoice Amount";

                cell4 = new PdfPCell(new Phrase(msg, font12b));
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell4.BorderWidth = (float)0.1;
                cell4.Colspan = 3;
                cell4.Rowspan = 2;
                cell4.BorderWidthTop = (float)0;
                cell4.BorderWidthRight = (float)0;
                btable.AddCell(cell4);

                msg = lblGrandTotal.Text;

                cell4 = new PdfPCell(new Phrase(msg, font12b));
                cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell4.BorderWidth = (float)0.1;
                cell4.BorderWidthTop = (float)0;
                cell4.Rowspan = 2;
                cell4.BorderWidthRight = (float)0.1;
                btable.AddCell(cell4);

                // A positive txtInvAmount adds an old-purchase deduction and the amount
                // receivable: a grand total of 55450.00 less 10000 gives 45450.00. txtInvAmount
                // must parse as a number here even when no deduction applies.
                if (float.Parse(txtInvAmount.Text) > 0)
                {
                    cell4 = new PdfPCell(new Phrase("\n", itemFntBig));

                    cell4.Colspan = Convert.ToInt32(cust - 4);
                    cell4.Rowspan = 2;
                    cell4.BorderWidth = (float)0;
                    cell4.BorderWidthLeft = (float)0.1;

                    btable.AddCell(cell4);

                    msg = "Less Old Jewellery Purchase as per Invoice No:" + txtInvNo.Text;

                    cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;
                    cell4.Colspan = 3;
                    cell4.Rowspan = 2;
                    cell4.BorderWidthTop = (float)0;
                    cell4.BorderWidthRight = (float)0;
                    btable.AddCell(cell4);

                    msg = txtInvAmount.Text;
                    cell4 = new PdfPCell(new Phrase(msg, itemFntBig));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;
                    cell4.BorderWidthTop = (float)0;
                    cell4.Rowspan = 2;
                    cell4.BorderWidthRight = (float)0.1;
                    btable.AddCell(cell4);

                    cell4 = new PdfPCell(new Phrase("\n", itemFntBig));

                    cell4.Colspan = Convert.ToInt32(cust - 4);
                    cell4.Rowspan = 2;
                    cell4.BorderWidth = (float)0;
                    cell4.BorderWidthLeft = (float)0.1;
                    cell4.BorderWidthBottom = (float)0.1;

                    btable.AddCell(cell4);

                    msg = "Net Amount Receivable";

                    cell4 = new PdfPCell(new Phrase(msg, font12b));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;
                    cell4.Colspan = 3;
                    cell4.Rowspan = 2;
                    cell4.BorderWidthTop = (float)0;
                    cell4.BorderWidthRight = (float)0;
                    btable.AddCell(cell4);

                    msg = String.Format(fmtStr, float.Parse(lblGrandTotal.Text) - float.Parse(txtInvAmount.Text));

                    cell4 = new PdfPCell(new Phrase(msg, font12b));
                    cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cell4.BorderWidth = (float)0.1;
                    cell4.BorderWidthTop = (float)0;
                    cell4.Rowspan = 2;
                    cell4.BorderWidthRight = (float)0.1;
                    btable.AddCell(cell4);

                }


                // pdfCommonBottomArea is called twice with the same arguments, first with true and
                // then with false. The two tables it returns are added after the body in that
                // order.
                PdfPTable wtable = pdfCommonBottomArea(true, excTot, netTotalAreaInBorder, totalWidth, showTaxSeperateNbox, taxRate, taxSumCaption, netTotalAreaRalign, itemFntBig, font11b,
                    subHeadFnt, font7r, companysecfont, font12b, font9r, itemFntArb, mrp2GrandTotal, isNettotRight, printNetTotalOnSameNetGt, gtParticularsCaption, savedRsCaption, totText,
                    currency2, currency3, showSavedRs, paidBalance, taxAndNonTaxSum, printSalesman, taxAsSimpleSum, nGstAmount, taxTot, cgstTot, vatColumnCaption, bankDetails,
                    authorisedCaption, authorisedCaption2, showTaxRatewise, lines, showDeclaration, showHSNwise, font9b, font8r, declarationLine1, declarationLine2,
                    showGoodsDeclaration, gstDeclaration, printTakenBy, printedByCaption, chkForU, receivedBySale, showCustomerBalance, showInvTobePrepared);

                PdfPTable wtable2 = pdfCommonBottomArea(false, excTot, netTotalAreaInBorder, totalWidth, showTaxSeperateNbox, taxRate, taxSumCaption, netTotalAreaRalign, itemFntBig, font11b,
                    subHeadFnt, font7r, companysecfont, font12b, font9r, itemFntArb, mrp2GrandTotal, isNettotRight, printNetTotalOnSameNetGt, gtParticularsCaption, savedRsCaption, totText,
                    currency2, currency3, showSavedRs, paidBalance, taxAndNonTaxSum, printSalesman, taxAsSimpleSum, nGstAmount, taxTot, cgstTot, vatColumnCaption, bankDetails,
                    authorisedCaption, authorisedCaption2, showTaxRatewise, lines, showDeclaration, showHSNwise, font9b, font8r, declarationLine1, declarationLine2,
                    showGoodsDeclaration, gstDeclaration, printTakenBy, printedByCaption, chkForU, receivedBySale, showCustomerBalance, showInvTobePrepared);


                iTextSharp.text.Image img12 = null;
                // The QR code is made only for tax bills. qrHeightWidth is read as "height;width":
                // parts[0] becomes the height argument of BarcodeQRCode and parts[1] the width.
                // The encoded text comes from TLBQrCode.getBase64, which is given the seller name,
                // the company tax number, the sale date and time, the grand total and the tax
                // total held in the tx header of g2.
                if (printQrCode == true)
                {
                    if (spgType == 1 || spgType == 9)
                    {
                        parts = qrHeightWidth.Split(';');
                        string sellerName, raw;

                        // The seller name is the title-cased English company name, unless
                        // printCompany2InQRCode is on, in which case the local name is used.
                        sellerName = (!qrcodeNotCompany2 ? STitle.ToTitleCase(DbModule.companyName.ToLower()) : companyNameLocal);

                        TLBQrCode qRCode = new TLBQrCode();

                        raw = qRCode.getBase64(sellerName, gstTinNo, CModule.yyyymmdd(dtpSalesDate.Text)
                                                + " " + CModule.hhmmss(lblDate.Tag.ToString()),
                                                lblGrandTotal.Text, g2.Columns[tx].HeaderText);

                        iTextSharp.text.pdf.BarcodeQRCode qrcode = new iTextSharp.text.pdf.BarcodeQRCode(raw, int.Parse(parts[1]), int.Parse(parts[0]), null);
                        img12 = qrcode.GetImage();
                    }

                }

                // The order on the page is: body table, the two bottom tables, then the QR image.
                document.Add(btable);
                document.Add(wtable);
                document.Add(wtable2);
                if (printQrCode == true)
                {
                    if (spgType == 1 || spgType == 9)
                    {
                        document.Add(img12);
                    }
                }

                // Closing the document finishes the PDF and releases the file, so the viewer can
                // open it.
                document.Close();

                mainPgbar.Value = 199;

                Process pdfPrint = new Process();

                // DbModule.showPageNoPdf was set from showPagenofnInPdfBill during this print, and
                // is set back to true once the file is done.
                DbModule.showPageNoPdf = true;

                // The label shows where the file went. The send-mail button is enabled, with the
                // file name held in its tag.
                lblPdfName7.Text = "[Bill Saved in]  " + printcommand + "RetailBill.pdf";

                btnSendMail.Text = "[STEP 2] Send Mail [" + txtEntryNo.Text + "]";

                btnSendMail.Tag = "RetailBill.pdf";
                btnSendMail.Enabled = true;

                // Starting a process with the file path opens the file in the program registered
                // for PDF files.
                ProcessStartInfo pdfStart = new ProcessStartInfo(printcommand + "RetailBill.pdf");
                pdfPrint.StartInfo = pdfStart;

                pdfPrint.Start();

            }
            catch (Exception e1)
            {

                // Errors are sorted by their text: a locked file, a refused drive, or anything
                // else. The last kind is shown with a line reference from
                // CModule.getLineNoFromErrMsg and a hint to check the language settings.
                if (e1.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (e1.ToString().Contains("required privilege") || e1.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    msg = CModule.getLineNoFromErrMsg(e1.ToString()) + " [Check Language Settings TAB!]";

                    if (!msg.Equals("NA"))
                    {
                        MessageBox.Show(e1.ToString() + " at Line#:" + msg, "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(e1.ToString(), "[Check Language Settings TAB!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

            }
            // Reached after the PDF stage, whether it finished or failed; the early returns skip
            // it.
            mainPgbar.Visible = false;

        }

    }
}
