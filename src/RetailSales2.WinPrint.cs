/*
 * Draws one page of a sales bill each time the print document raises PrintPage, and carries
 * unfinished work from page to page through a colon-separated string kept in btnWinPrint.Tag. Each
 * call counts the filled rows of g1 and loads layout switches from application settings. It also
 * reads registryTable rows, fetched by the same command that marks the sale as printed. It then
 * draws the header, the column header from printWinColumnHeader, and the item rows in one or two
 * passes. When a row index reaches a multiple of the page size, it draws a page total, saves the
 * row, pass, serial number, page number and running totals, and asks for another page. After the
 * last row it draws the bill total and, except for sales orders, the tax, expense, rounding, grand
 * total, payment, footer and tax-summary sections.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class RetailSales2 : Form
    {
        /// <summary>
        /// PrintPage handler: state that must outlive one page lives only in btnWinPrint.Tag, so
        /// every local here starts fresh on each call. The settings reads and the registry query
        /// repeat for every page, and any exception thrown inside the try ends in the catch at the
        /// end.
        /// </summary>
        private void winPrint_PrintPage(object sender, PrintPageEventArgs e)
        {
            SizeF textSize = new SizeF();
            int tableTop = 0;
            int x = 0;
            int y = 0;
            int rowIndex = 0;
            int startX = 0;
            // Starting value passed by reference to printWinColumnHeader together with colX2 to
            // colX15; the row, total and line drawing uses whatever values that call leaves
            // behind.
            int colX1 = 765;
            // Number of g1 rows whose ich and it cells are both non-empty; it drives the page
            // count, every row loop and the fixed-line padding of the bill total.
            int itemCount = 0;
            // Current pass: 1 draws rows whose ut cell is not "pcs" and 2 draws the "pcs" rows;
            // without packetSeperate the loops force it to 2, so all rows go through one pass.
            int pass = 0;
            // Serial number printed in front of each drawn row; first used by a pre-count, then
            // reset from page state so numbering continues across pages.
            int serialNo = 0;
            DataGridViewRow row;
            string taxRate = "0";
            string mrp = "";
            string companyName = "";
            string currency2 = "";
            string currency3 = "";
            string secondLine = "";
            string thirdLine = "";
            // Both default to "NA", which the length-over-5 checks near the end treat as not set.
            string greetings = "NA";
            string newArrival = "NA";
            string qtyText = "";
            string printHeader = "";
            string discount = "";
            string taxAmount = "";
            string cgstAmount = "";
            string zeroLine = "";
            string showQuantityTotal = "0";
            string grandTotalInWords = "";
            string userName = "";
            string caption = "";
            string text = "";
            string textPart2 = "";
            float totalQty = 0.0f;
            float qty = 0.0f;
            int qtyWidth = 0;
            int headerGapLines = 0;
            bool printStaNonPkt = false;
            bool showTaxRate = false;
            bool showMrp = false;
            // Set by the pre-count before the rows are drawn; its negation is passed to
            // printWinTotalRow for the page, subtotal and brought-forward rows.
            bool hasPacketRows = false;
            int leftMargin = 0;
            int paperWidth = 0;
            int rateWidth = 0;
            int totalWidth = 0;
            int headerRef = 0;
            // Cleared after the pass-1 subtotal and set again by any drawn row; the closing total
            // row is printed only while it is true.
            bool printTotals = true;
            // Registry switch; it is later combined with the first-page test, so captions and bill
            // details print on the first page always and on later pages only when this is on.
            bool repeatBillDetails = false;
            int batchWidth = 0;
            int codeWidth = 0;
            float sgstTotal = 0.0f;
            float grossTotal = 0.0f;
            float taxableTotal = 0.0f;
            float netTotal = 0.0f;
            float rounded = 0.0f;
            bool savedAfterPaidBalance = false;
            string paperSize = "";
            string itemName = "";
            string taxableAmount = "0";
            string vatRateCaption = "Tx";
            string taxBillCaption1 = "";
            string taxBillCaption2 = "";
            string billCaption = "";
            string grossAmount = "";
            string netAmount = "0";
            bool printUnitColumn = false;
            bool showGross = false;
            bool showDiscount = false;
            string printTaxSimpleSum = "0";
            float cgstTotal = 0.0f;
            float billTotal = 0.0f;
            bool showTinNo = false;
            bool showCstNo = false;
            bool splitGst = false;
            string showDrugLicNo = "0";
            string cess = "0";
            bool showExtra = false;
            bool showGstDeclaration = false;
            bool thermalTaxHorizontal = false;
            string drugLicNo = "";
            string mrpBeforeRate = "0";
            string estimateName = "";
            bool cashBillOnSettlement = false;
            bool showCompanyInEstimate = false;
            int labelX = 0;
            int amountX = 0;
            // Maximum characters of an item name; 15 unless the registry or, for 3Inch paper, the
            // application settings supply another value.
            int nameLength = 15;
            string showSexAge = "0";
            bool showDoctor = false;
            bool qtyBeforeRate = false;
            string showPaidBalance = "0";
            int hsnLineSpacing = 0;
            string showPatientDetails = "0";
            string gstDeclaration = "";
            bool showBatchExpiry = false;
            bool hasExtraRows = false;
            // Tax display mode from the registry: "N" can fold tax into the printed rate, "C" adds
            // a tax column and puts tax into the net amount, and "S" lists tax totals as separate
            // lines after the table.
            string taxDisplay = "N";
            string showUnitWithQty = "0";
            string netAmountCaption = "Net Amt";
            bool showNetValue = false;
            string vatColumnCaption = "VAT";
            string taxComment = "";
            string taxCommentPrint = "";
            string authorisedCaption = "";
            // Text of txtFixedLines, parsed as an integer both when passed to printWinColumnHeader
            // and as the line count the bill total is padded to, so it must hold a whole number.
            string fixedLines = this.txtFixedLines.Text;
            string hsnCodeCaption = "";
            string showCustomerBalance = "";
            // Culture fixed to en-US without user overrides, so the title-casing of names and
            // labels does not follow the machine's regional settings.
            TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;
            string savedCaption = "";
            string salesToCaption = "";
            string gtRowCaption = "";
            // Reused for three things: first the page-state fields, later the whole and fractional
            // parts of the grand total, and then the words of the amount in words.
            string[] parts = (string[])null;
            int totalRowGap = 0;
            string showCustTin = "";
            string osAmountCaption = "";
            string billAmountCaption = "";
            string billPaymentCaption = "";
            string balanceCaption = "";
            bool paymentTwoLines = false;
            bool rightAlignTotal = false;
            int colX2 = 0;
            int colX3 = 0;
            int colX4 = 0;
            int colX5 = 0;
            int colX6 = 0;
            int colX7 = 0;
            int colX8 = 0;
            int colX9 = 0;
            int colX10 = 0;
            int colX11 = 0;
            int colX12 = 0;
            int colX13 = 0;
            int colX14 = 0;
            int colX15 = 0;
            int wordIndex = 0;
            int splitIndex = 0;
            string rate = "";
            int lineHeight = 0;
            int textWidth = 0;
            bool showSoftwareBy = false;
            int serialWidth = 0;
            // Default widths for the tax and net columns; printWinColumnHeader receives both by
            // reference and may change them.
            int taxWidth = 48;
            int netWidth = 50;
            int topMargin = 0;
            int lineSpacing = 0;
            int runningTotalFontSize = 0;
            int declarationFontSize = 0;
            string gtCaption = "";
            string showTaxAndNonTaxSum = "0";
            string showTaxBillCaption1 = "0";
            string showTaxBillCaption2 = "0";
            string printedByCaption = "";
            string billCaptionCashCredit = "";
            string companyTinCaption = "";
            string customerTinCaption = "";
            string companyCstCaption = "";
            string showSavedRs = "0";
            string sql = "";
            int halfWidth = 0;
            // Default unit column width, replaced by the unitWidthW registry value when present.
            int unitWidth = 50;
            // This parse and the page-size parse below run before the try, so a non-numeric tab
            // tag or page size escapes this handler instead of ending the page quietly. A page
            // size of zero passes here but makes the page-count division throw inside the try,
            // which cancels the print and reports the error.
            float customerBalance = float.Parse(this.tabPage8.Tag.ToString());
            int pageSize = int.Parse(this.txtBillPageSize.Text);
            int pageCount = 1;
            int pageNo = 1;
            float compositionRate = 0.0f;
            float swap = 0.0f;
            // Column 0 holds a tax rate, or -1 when the slot is free, and column 1 holds the
            // summed amount for that rate or HSN code. The rate-wise summary uses 10 slots and the
            // HSN-wise summary uses 50.
            float[,] rateTotals = new float[50, 2];
            // HSN code per slot for the HSN-wise summary; "NA" marks a free slot.
            string[] hsnCodes = new string[50];
            int slot = 0;
            int slotIndex = 0;
            string showHsnWise = "0";
            string showRateWise = "0";
            // Any exception below cancels the print job and reports the error. HasMorePages
            // is set to true only just before the return at a page break, so after a failure it is
            // false and no further page is requested.
            try
            {
                // Counts the filled rows. The last grid row is never examined, and later loops
                // index rows 0 to itemCount-1 directly, so the filled rows are expected to come
                // first with no blank row between them.
                for (rowIndex = 0; rowIndex < this.g1.Rows.Count - 1; ++rowIndex)
                {
                    row = this.g1.Rows[rowIndex];
                    if (!row.Cells[this.ich].Value.ToString().Equals("") && !row.Cells[this.it].Value.ToString().Equals(""))
                        ++itemCount;
                }
                // Ceiling division: 23 items with a page size of 10 give 2 + 1 = 3 pages. With no
                // items pageCount is 0, and the page label is not drawn.
                pageCount = itemCount / pageSize + (itemCount % pageSize > 0 ? 1 : 0);
                // The font family named by xtraSettings is used for the company name, grand total,
                // running total, outstanding and payment fonts; winFontNamePayment names the
                // family used for everything else.
                string companyFontName = ConfigurationManager.AppSettings["xtraSettings"];
                string fontName = ConfigurationManager.AppSettings["winFontNamePayment"];
                // Each int.Parse on a setting throws if the key is absent or not a whole number,
                // and the catch then cancels the print.
                int companyFontSize = int.Parse(ConfigurationManager.AppSettings["companyFontSize"]);
                int contentFontSize = int.Parse(ConfigurationManager.AppSettings["contentFontSize"]);
                lineSpacing = int.Parse(ConfigurationManager.AppSettings["xtraSettings3"]);
                Font grandTotalFont = (Font)null;
                Font runningTotalFont = (Font)null;
                Font titleFont = new Font(fontName, 14f, FontStyle.Bold, GraphicsUnit.Point);
                Font paymentFont = (Font)null;
                Font billCaptionFont = new Font(fontName, 12f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point);
                Font smallFont = new Font(fontName, 10f, GraphicsUnit.Point);
                Font customerFont = (Font)null;
                Font subTitleFont = new Font(fontName, 9f, GraphicsUnit.Point);
                Font osFont = (Font)null;
                Font contentFont = new Font(fontName, (float)contentFontSize, GraphicsUnit.Point);
                Font contentFont2 = new Font(fontName, (float)contentFontSize, GraphicsUnit.Point);
                Font boldContentFont = new Font(fontName, (float)contentFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font companyFont = new Font(companyFontName, (float)companyFontSize, FontStyle.Bold, GraphicsUnit.Point);
                Font secondLineFont = new Font(fontName, (float)int.Parse(ConfigurationManager.AppSettings["secondLineFontSizeSale"]), GraphicsUnit.Point);
                Font thirdLineFont = new Font(fontName, (float)int.Parse(ConfigurationManager.AppSettings["thirdLineFontSizeSale"]), GraphicsUnit.Point);
                declarationFontSize = int.Parse(ConfigurationManager.AppSettings["declarationFontSizeSale"]);
                Font declarationFont = new Font(fontName, (float)declarationFontSize, GraphicsUnit.Point);
                // A flag is on only for the exact text "1"; a missing key makes AppSettings return
                // null and the Equals call throw. The registry rows printTx%Thermal and
                // printMrpThermal, when present, later overwrite showTaxRate and showMrp.
                text = ConfigurationManager.AppSettings["showTaxRate"];
                showTaxRate = text.Equals("1");
                text = ConfigurationManager.AppSettings["showGrossAmountInBill"];
                showGross = text.Equals("1");
                text = ConfigurationManager.AppSettings["showDiscountInBill"];
                showDiscount = text.Equals("1");
                text = ConfigurationManager.AppSettings["showTinNo"];
                showTinNo = text.Equals("1");
                text = ConfigurationManager.AppSettings["showDeclarationG"];
                showGstDeclaration = text.Equals("1");
                text = ConfigurationManager.AppSettings["showCompanyInEstimate"];
                showCompanyInEstimate = text.Equals("1");
                text = ConfigurationManager.AppSettings["showNetValueInBill"];
                showNetValue = text.Equals("1");
                text = ConfigurationManager.AppSettings["showMrpInRBill"];
                showMrp = text.Equals("1");
                // These stay as strings and are compared with "1" where they are used.
                showTaxAndNonTaxSum = ConfigurationManager.AppSettings["showTaxAndNonTaxSum"];
                showPaidBalance = ConfigurationManager.AppSettings["showPaidBalanceSale"];
                showQuantityTotal = ConfigurationManager.AppSettings["showQuantityTotal"];
                showDrugLicNo = ConfigurationManager.AppSettings["showDrugLicNo"];
                // Only the first ;-separated field is used; each gap line later adds 10 pixels
                // before the bill captions.
                headerGapLines = int.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"].Split(';')[0]);
                // Column widths for rate, total, quantity, code and batch; printWinColumnHeader
                // receives them by reference and may adjust them before the rows use them.
                rateWidth = int.Parse(ConfigurationManager.AppSettings["rateWidthw"]);
                totalWidth = int.Parse(ConfigurationManager.AppSettings["totalWidthw"]);
                qtyWidth = int.Parse(ConfigurationManager.AppSettings["qtyWidthw"]);
                codeWidth = int.Parse(ConfigurationManager.AppSettings["codeWidthw"]);
                batchWidth = int.Parse(ConfigurationManager.AppSettings["batchWidthw"]);
                showPatientDetails = ConfigurationManager.AppSettings["showPatientDetails"];
                showUnitWithQty = ConfigurationManager.AppSettings["showUnitWithQty"];
                string showCustomerLogo = ConfigurationManager.AppSettings["showCustomerLogo"];
                // Expected as x;y;width;height;gap, all integers; the fields are read only when
                // the logo is drawn.
                string[] logoPosition = ConfigurationManager.AppSettings["customerLogoPosition"].Split(';');
                // Extra pixels added below each subtotal and closing total row before its rule.
                totalRowGap = int.Parse(ConfigurationManager.AppSettings["stockTransferReportFrom"]);
                paperSize = ConfigurationManager.AppSettings["paperSize"];
                // One batch: the update marks this sale as printed, then the select returns key
                // and value rows for the listed keys. The batch runs on every page, so the update
                // repeats for each page of a long bill.
                sql = "update salesMaster set printed='Y' where srcId=@srcId;select * from registryTable where fentry in('drugLicNo','rSales4Title','showCustTin','salesToCaption','estimateName','showCstNo','authorisedCaption','showSavedRsInSaleBill','savedRsInSaleBillCaption','gtRowParticularsCaption','billCaptionCashCreditVary','paperWidthwA4','grandTotalFontSize','customerFontSize','showGrandTotalInWords','osAmountCaption','billAmountCaption','billPaymentCaption','balanceCaption','billAmountPayment2Line','softwareByInPrinting','printMrpThermal','printTx%Thermal','currency2','currency3','netAmountCap','printHeader','declarationLine1W','declarationLine2W','toBePrepared1','spacing3InchHsnLine','toBePrepared2','declarationLine1M','declarationLine2M','declarationLine1','declarationLine2','taxBillCaptionW1','taxBillCaptionW2','showTaxBillCaptionW1','showTaxBillCaptionW2','taxBillCaptionR1','taxBillCaptionR2','showTaxBillCaptionR1','showTaxBillCaptionR2','hsnCodeCaption','showSexAgeInSales','showDoctorInPrint','sGSTcGSTinColumnThermal','school','gtParticularsCaption','showBatchExpiry','qtyB4Rate','cashBillOnSettlement','itemNameInBlock','showMedicalDeclaration','vatColumnCaption','vatRateCaption','companyTINcaption','customerTINcaption','companyCSTcaption','showCustomerBalance','hospital','greetings','newArrival','mrpB4Rate467Inch','taxCommentPrint','taxComment','runningTotalFontSize','compositionRate','leftMarginThermal','topMarginThermal','prodNameSizeA4','expOsBalanceTogether','unitWidthW','printedByCaption','repeatBillDetails','gstDeclaration','thermalTaxHorizontal','savedAfterPaidBalance','netTotalAreaRalign','showHSNwiseInPrint','showTaxRatewiseInPrint','showTaxSeperatelyThermal','printTaxSimpleSumThermal','wSaleBillCaption','retailBillCaption','printStaNonPkt','printUnitColumn')";
                this.cmdT.CommandText = sql;
                this.cmdT.Parameters.Clear();
                // The entry id from txtEntryNo.Tag is sent as a parameter rather than joined into
                // the command text.
                this.cmdT.Parameters.AddWithValue("@srcId", this.txtEntryNo.Tag.ToString());
                SqlDataReader sqlDataReader = this.cmdT.ExecuteReader();
                // The progress bar is set to full once the batch has run.
                this.mainPgbar.Value = 100;
                // Column 0 is the key and column 1 the value. The three if-chains in the body are
                // independent, so each row is tested against all of them; if a key appears in
                // several rows, the last row read wins.
                while (sqlDataReader.Read())
                {
                    string key = sqlDataReader[0].ToString();
                    // First chain. grandTotalInWords and printHeader get ";0" appended so their
                    // first character can be tested even when the stored value is empty; if the
                    // row is missing they stay empty and the later Substring call throws.
                    // grandTotalFont is created only here, so the grandTotalFontSize row must
                    // exist before the grand total is drawn.
                    if (key.Equals("drugLicNo"))
                        drugLicNo = sqlDataReader[1].ToString();
                    else if (key.Equals("showCustTin"))
                        showCustTin = sqlDataReader[1].ToString();
                    else if (key.Equals("salesToCaption"))
                        salesToCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("estimateName"))
                        estimateName = sqlDataReader[1].ToString();
                    else if (key.Equals("authorisedCaption"))
                        authorisedCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("showSavedRsInSaleBill"))
                        showSavedRs = sqlDataReader[1].ToString();
                    else if (key.Equals("savedRsInSaleBillCaption"))
                        savedCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("savedAfterPaidBalance"))
                        savedAfterPaidBalance = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("netTotalAreaRalign"))
                        rightAlignTotal = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("gtRowParticularsCaption"))
                        gtRowCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("billCaptionCashCreditVary"))
                        billCaptionCashCredit = sqlDataReader[1].ToString();
                    else if (key.Equals("showCstNo"))
                        showCstNo = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("grandTotalFontSize"))
                        grandTotalFont = new Font(companyFontName, (float)int.Parse(sqlDataReader[1].ToString()), FontStyle.Bold, GraphicsUnit.Point);
                    else if (key.Equals("customerFontSize"))
                        customerFont = new Font(fontName, (float)int.Parse(sqlDataReader[1].ToString()), FontStyle.Regular, GraphicsUnit.Point);
                    else if (key.Equals("showGrandTotalInWords"))
                        grandTotalInWords = sqlDataReader[1].ToString() + ";0";
                    else if (key.Equals("osAmountCaption"))
                        osAmountCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("billAmountCaption"))
                        billAmountCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("printedByCaption"))
                        printedByCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("gstDeclaration"))
                        gstDeclaration = sqlDataReader[1].ToString();
                    else if (key.Equals("spacing3InchHsnLine"))
                        hsnLineSpacing = int.Parse(sqlDataReader[1].ToString());
                    else if (key.Equals("billPaymentCaption"))
                        billPaymentCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("balanceCaption"))
                        balanceCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("billAmountPayment2Line"))
                        paymentTwoLines = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("softwareByInPrinting"))
                        showSoftwareBy = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("printMrpThermal"))
                        showMrp = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("printTx%Thermal"))
                        showTaxRate = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("printStaNonPkt"))
                        printStaNonPkt = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("thermalTaxHorizontal"))
                        thermalTaxHorizontal = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("currency2"))
                        currency2 = sqlDataReader[1].ToString();
                    else if (key.Equals("currency3"))
                        currency3 = sqlDataReader[1].ToString();
                    else if (key.Equals("printHeader"))
                        printHeader = sqlDataReader[1].ToString() + ";0";
                    else if (key.Equals("netAmountCap"))
                        netAmountCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("showHSNwiseInPrint"))
                        showHsnWise = sqlDataReader[1].ToString();
                    else if (key.Equals("showTaxRatewiseInPrint"))
                        showRateWise = sqlDataReader[1].ToString();
                    // Bill-caption keys depend on the form's Tag: a Tag containing "SalesWs" reads
                    // the W captions and the wholesale caption, and any other Tag reads the R
                    // captions and the retail caption.
                    if (this.Tag.ToString().Contains("SalesWs"))
                    {
                        if (key.Equals("taxBillCaptionW1"))
                            taxBillCaption1 = sqlDataReader[1].ToString();
                        else if (key.Equals("taxBillCaptionW2"))
                            taxBillCaption2 = sqlDataReader[1].ToString();
                        else if (key.Equals("showTaxBillCaptionW1"))
                            showTaxBillCaption1 = sqlDataReader[1].ToString();
                        else if (key.Equals("showTaxBillCaptionW2"))
                            showTaxBillCaption2 = sqlDataReader[1].ToString();
                        else if (key.Equals("wSaleBillCaption"))
                            billCaption = sqlDataReader[1].ToString();
                    }
                    else if (key.Equals("taxBillCaptionR1"))
                        taxBillCaption1 = sqlDataReader[1].ToString();
                    else if (key.Equals("taxBillCaptionR2"))
                        taxBillCaption2 = sqlDataReader[1].ToString();
                    else if (key.Equals("showTaxBillCaptionR1"))
                        showTaxBillCaption1 = sqlDataReader[1].ToString();
                    else if (key.Equals("showTaxBillCaptionR2"))
                        showTaxBillCaption2 = sqlDataReader[1].ToString();
                    else if (key.Equals("retailBillCaption"))
                        billCaption = sqlDataReader[1].ToString();
                    // Third chain. itemNameInBlock is stored in txtFixedLines.Tag, which the row
                    // drawing compares with "0". runningTotalFontSize, the thermal margins,
                    // paperWidthwA4 and prodNameSizeA4 are parsed as whole numbers and
                    // compositionRate as a float, so malformed values throw.
                    if (key.Equals("hsnCodeCaption"))
                        hsnCodeCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("showSexAgeInSales"))
                        showSexAge = sqlDataReader[1].ToString();
                    else if (key.Equals("showDoctorInPrint"))
                        showDoctor = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("sGSTcGSTinColumnThermal"))
                        splitGst = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("gtParticularsCaption"))
                        gtCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("showBatchExpiry"))
                        showBatchExpiry = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("qtyB4Rate"))
                        qtyBeforeRate = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("cashBillOnSettlement"))
                        cashBillOnSettlement = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("printUnitColumn"))
                        printUnitColumn = sqlDataReader[1].ToString().Equals("1");
                    else if (key.Equals("itemNameInBlock"))
                        this.txtFixedLines.Tag = sqlDataReader[1].ToString();
                    else if (key.Equals("vatColumnCaption"))
                        vatColumnCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("vatRateCaption"))
                        vatRateCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("companyTINcaption"))
                        companyTinCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("customerTINcaption"))
                        customerTinCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("companyCSTcaption"))
                        companyCstCaption = sqlDataReader[1].ToString();
                    else if (key.Equals("showCustomerBalance"))
                        showCustomerBalance = sqlDataReader[1].ToString();
                    else if (key.Equals("greetings"))
                        greetings = sqlDataReader[1].ToString();
                    else if (key.Equals("newArrival"))
                        newArrival = sqlDataReader[1].ToString();
                    else if (key.Equals("mrpB4Rate467Inch"))
                        mrpBeforeRate = sqlDataReader[1].ToString();
                    else if (key.Equals("taxCommentPrint"))
                        taxCommentPrint = sqlDataReader[1].ToString();
                    else if (key.Equals("taxComment"))
                        taxComment = sqlDataReader[1].ToString();
                    else if (key.Equals("compositionRate"))
                        compositionRate = float.Parse(sqlDataReader[1].ToString());
                    else if (key.Equals("runningTotalFontSize"))
                        runningTotalFontSize = int.Parse(sqlDataReader[1].ToString());
                    else if (key.Equals("showTaxSeperatelyThermal"))
                        taxDisplay = sqlDataReader[1].ToString();
                    else if (key.Equals("printTaxSimpleSumThermal"))
                        printTaxSimpleSum = sqlDataReader[1].ToString();
                    else if (key.Equals("paperWidthwA4"))
                        paperWidth = int.Parse(sqlDataReader[1].ToString());
                    else if (key.Equals("leftMarginThermal"))
                        leftMargin = int.Parse(sqlDataReader[1].ToString());
                    else if (key.Equals("topMarginThermal"))
                        topMargin = int.Parse(sqlDataReader[1].ToString());
                    else if (key.Equals("prodNameSizeA4"))
                        nameLength = int.Parse(sqlDataReader[1].ToString());
                    else if (key.Equals("unitWidthW"))
                        unitWidth = int.Parse(sqlDataReader[1].ToString());
                    else if (key.Equals("repeatBillDetails"))
                        repeatBillDetails = sqlDataReader[1].ToString().Equals("1");
                }
                // The reader must be closed before cmdT, or another command on its connection, can
                // run again unless multiple active result sets are enabled.
                sqlDataReader.Close();
                this.cmdT.Parameters.Clear();
                // 3Inch paper takes width and name length from the application settings and keeps
                // the thermal margins from the registry. Any other paper size keeps the registry
                // width and name length and takes its margins from the application settings.
                if (paperSize.Equals("3Inch"))
                {
                    paperWidth = int.Parse(ConfigurationManager.AppSettings["paperWidthw"]);
                    nameLength = int.Parse(ConfigurationManager.AppSettings["boldBarPrice"]);
                }
                else
                {
                    leftMargin = int.Parse(ConfigurationManager.AppSettings["leftMarginw"]);
                    topMargin = int.Parse(ConfigurationManager.AppSettings["topMarginW"]);
                }
                // Derived fonts: the outstanding font is 5 points smaller and the payment font 4
                // points smaller than the running total font. Font rejects a size of zero or less,
                // so runningTotalFontSize must be above 5; when its row is absent it stays 0 and
                // these constructors throw.
                runningTotalFont = new Font(companyFontName, (float)runningTotalFontSize, FontStyle.Bold, GraphicsUnit.Point);
                osFont = new Font(companyFontName, (float)(runningTotalFontSize - 5), FontStyle.Bold, GraphicsUnit.Point);
                paymentFont = new Font(companyFontName, (float)(runningTotalFontSize - 4), FontStyle.Regular, GraphicsUnit.Point);
                // Writes the field: a code mode other than "N" survives only for spgType 1 or 9 or
                // when taxParamsEstQtn is set, and otherwise becomes "N". Because showCode is a
                // field, a forced "N" stays in place for the following pages.
                this.showCode = !this.showCode.Equals("N") && (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn) ? this.showCode : "N";
                // The serial column width is the measured width of "S#" minus 5, plus 10 off 3Inch
                // paper; a measured width of 17.6 gives 12 on 3Inch paper and 22 otherwise.
                textSize = e.Graphics.MeasureString("S#", contentFont);
                serialWidth = (int)textSize.Width - 5;
                serialWidth += paperSize.Equals("3Inch") ? 0 : 10;
                // Company lines are loaded from DbModule only when printHeader starts with "1";
                // otherwise they stay empty, and the same test keeps the header from being drawn.
                if (printHeader.Substring(0, 1).Equals("1"))
                {
                    companyName = DbModule.companyName;
                    secondLine = DbModule.secondLine;
                    thirdLine = DbModule.thirdLine;
                    zeroLine = DbModule.zeroLine;
                }
                // An estimate (spgType 0) without taxParamsEstQtn shows no tax rate and uses
                // display mode "N".
                if (!this.taxParamsEstQtn && this.spgType == 0)
                {
                    showTaxRate = false;
                    taxDisplay = "N";
                }
                // Drawing starts at the margins. printWinColumnHeader may later move startX by
                // reference, which is why the centering formula measures from both startX and
                // leftMargin.
                startX = leftMargin;
                x = startX;
                y = topMargin;
                // The user name lookup builds its filter by joining loginUserId into the text.
                userName = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                // The bill counts as settled in cash only when the switch is on and the grand
                // total equals the paid amount after float parsing, so "250.00" and "250" match
                // but 250.01 does not.
                cashBillOnSettlement = cashBillOnSettlement && float.Parse(this.lblGrandTotal.Text) == float.Parse(this.txtCurrency.Text);
                // Page state holds ten colon-separated fields: start row, pass, serial number,
                // page number, then the running taxable, net, SGST, CGST, gross and quantity
                // totals; a page break adds an eleventh, the pass-1 net kept in billTotal. The
                // caller must seed it with row 0 and page 1 before the first page. The page break
                // below writes the same fields in the same order.
                parts = this.btnWinPrint.Tag.ToString().Split(':');
                // startRow, startPass and startSerial stay strings and are parsed where they are
                // used; startRow is set to "0" after the first pass run, so a second pass scans
                // from the top.
                string startRow = parts[0];
                string startPass = parts[1];
                string startSerial = parts[2];
                pageNo = int.Parse(parts[3]);
                taxableTotal = float.Parse(parts[4]);
                netTotal = float.Parse(parts[5]);
                sgstTotal = float.Parse(parts[6]);
                cgstTotal = float.Parse(parts[7]);
                grossTotal = float.Parse(parts[8]);
                totalQty = float.Parse(parts[9]);
                // The eleventh field is optional, so the state seeded for the first page may omit
                // it, and billTotal then starts at 0.
                billTotal = parts.Length > 10 ? float.Parse(parts[10]) : 0.0f;
                // Page label such as "Page 2 of 3", drawn 15 pixels down at startX plus the
                // CModule.rjjw offset for paperWidth, and only when the bill needs more than one
                // page.
                if (pageCount > 1)
                {
                    x = startX;
                    text = "Page " + pageNo + " of " + pageCount.ToString();
                    x += CModule.rjjw(text, paperWidth, contentFont, e.Graphics);
                    y += 15;
                    e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                }
                // The header is drawn on every page, not only the first, whenever printHeader
                // starts with "1".
                if (printHeader.Substring(0, 1).Equals("1"))
                {
                    if (showCustomerLogo.Equals("1"))
                    {
                        // The logo is a fixed image file under the application's startup folder; a
                        // missing file throws and cancels the print. The image is disposed right
                        // after drawing.
                        Image image = Image.FromFile(Application.StartupPath + "\\Images\\LOGO100x60.jpg");
                        Rectangle logoRect = new Rectangle(int.Parse(logoPosition[0]), int.Parse(logoPosition[1]), int.Parse(logoPosition[2]), int.Parse(logoPosition[3]));
                        e.Graphics.DrawImage(image, logoRect);
                        image.Dispose();
                        // The next line starts below the logo plus the gap: "10;5;100;60;8" puts y
                        // at 5 + 60 + 8 = 73, replacing any earlier y.
                        y = int.Parse(logoPosition[1]) + int.Parse(logoPosition[3]) + int.Parse(logoPosition[4]);
                    }
                    // Company tax number line, skipped for estimates. lineHeight comes from
                    // measuring zeroLine, while y advances a fixed 15 pixels.
                    if (showTinNo && this.spgType != 0)
                    {
                        text = companyTinCaption + ":" + DbModule.getSingleFieldT("companytable", "entryValue", "fentry='gstTinNo'");
                        textSize = e.Graphics.MeasureString(zeroLine, contentFont);
                        e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                        if (showCstNo)
                        {
                            text = DbModule.getSingleFieldT("companytable", "entryValue", "fentry='cstNo'");
                            // The CST number goes in the right half: x starts at half the paper
                            // width, adds the CModule.rjjw offset for that half, and the text is
                            // drawn 5 pixels further right.
                            x = paperWidth / 2;
                            x += CModule.rjjw(text, paperWidth / 2, contentFont, e.Graphics);
                            e.Graphics.DrawString(companyCstCaption + ":" + text, contentFont, Brushes.Black, (float)(x + 5), (float)y);
                        }
                        lineHeight = (int)textSize.Height;
                        y += 15;
                    }
                    // Company block for bills, or for estimates when showCompanyInEstimate is set.
                    if (this.spgType != 0 || showCompanyInEstimate)
                    {
                        if (!zeroLine.Equals("NA"))
                        {
                            textSize = e.Graphics.MeasureString(zeroLine, contentFont);
                            lineHeight = (int)textSize.Height;
                            // Centering formula: startX + (leftMargin + paperWidth - startX -
                            // width) / 2. With both margins at 10, paperWidth 280 and a 120-pixel
                            // text, the text starts at 10 + 80 = 90; every centered line in this
                            // method uses the same formula.
                            e.Graphics.DrawString(zeroLine, contentFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                            y += lineHeight;
                        }
                        textSize = e.Graphics.MeasureString(companyName, companyFont);
                        lineHeight = (int)textSize.Height;
                        e.Graphics.DrawString(companyName, companyFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                        y += lineHeight;
                        // The second line is drawn without advancing y; the third line, the
                        // dealsIn or licence line, or the caption gap then moves down past it.
                        textSize = e.Graphics.MeasureString(secondLine, secondLineFont);
                        lineHeight = (int)textSize.Height;
                        e.Graphics.DrawString(secondLine, secondLineFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                        if (!thirdLine.Equals("NA"))
                        {
                            textSize = e.Graphics.MeasureString(thirdLine, thirdLineFont);
                            y += lineHeight;
                            lineHeight = (int)textSize.Height;
                            e.Graphics.DrawString(thirdLine, thirdLineFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                            // After the third line y moves by that line's height minus 19, so a
                            // 25-pixel line advances only 6 pixels.
                            y = y + (lineHeight - 20) + 1;
                        }
                        // dealsIn takes precedence over the drug licence number; only one of them
                        // is printed, 16 pixels lower.
                        if (!DbModule.dealsIn.Equals("NA"))
                        {
                            y += 16;
                            text = DbModule.dealsIn;
                            textSize = e.Graphics.MeasureString(text, contentFont);
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                        }
                        else if (showDrugLicNo.Equals("1"))
                        {
                            y += 16;
                            text = "[" + drugLicNo + "]";
                            textSize = e.Graphics.MeasureString(text, contentFont);
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                        }
                    }
                }
                // Page state pointing at row 0 means the first page. Combined with the registry
                // switch, this decides whether captions print, and the result is passed on to
                // printWinColumnHeader.
                repeatBillDetails = int.Parse(startRow) == 0 || repeatBillDetails;
                if (repeatBillDetails)
                {
                    // A headerGapLines value of 3 lowers the captions by 30 pixels.
                    for (rowIndex = 1; rowIndex <= headerGapLines; ++rowIndex)
                        y += 10;
                    if (this.spgType != 0)
                    {
                        // Tax captions for bills; the second caption is drawn only when the first
                        // one is.
                        if (showTaxBillCaption1.Equals("1"))
                        {
                            y += 25;
                            caption = taxBillCaption1;
                            textSize = e.Graphics.MeasureString(caption, titleFont);
                            e.Graphics.DrawString(caption, titleFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                            if (showTaxBillCaption2.Equals("1"))
                            {
                                y += 20;
                                caption = taxBillCaption2;
                                textSize = e.Graphics.MeasureString(caption, subTitleFont);
                                e.Graphics.DrawString(caption, subTitleFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                            }
                        }
                        // A form Tag containing "odr" in any letter case titles the bill "Sales
                        // Order" and also keeps the cash or credit switch from changing it.
                        billCaption = this.Tag.ToString().ToLower().Contains("odr") ? "Sales Order" : billCaption;
                        // When captions vary by payment, a cmbSaleTo.Tag below 2 or a bill settled
                        // in cash prints "CASH BILL", and any other case keeps the configured
                        // caption.
                        if (billCaptionCashCredit.Equals("1") && !this.Tag.ToString().ToLower().Contains("odr"))
                            billCaption = int.Parse(this.cmbSaleTo.Tag.ToString()) < 2 || cashBillOnSettlement ? "CASH BILL" : billCaption;
                        y += 23;
                        caption = billCaption;
                        textSize = e.Graphics.MeasureString(caption, billCaptionFont);
                        e.Graphics.DrawString(caption, billCaptionFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                    }
                    else
                    {
                        // For estimates the same switch replaces estimateName with "CASH BILL" or
                        // with billCaption.
                        if (billCaptionCashCredit.Equals("1"))
                            estimateName = int.Parse(this.cmbSaleTo.Tag.ToString()) < 2 || cashBillOnSettlement ? "CASH BILL" : billCaption;
                        y += 23;
                        caption = estimateName;
                        textSize = e.Graphics.MeasureString(caption, billCaptionFont);
                        lineHeight = (int)textSize.Height;
                        e.Graphics.DrawString(caption, billCaptionFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                    }
                }
                // "F" marks the first page and "M" any later page for printWinColumnHeader.
                string pageMark = pageNo == 1 ? "F" : "M";
                // Draws the bill details and column headings and returns the new y. Through its
                // ref parameters it sets tableTop, startX, colX1 to colX15, headerRef and several
                // widths. All row, total and line drawing after it depends on those values, so it
                // must run first.
                y = this.printWinColumnHeader(e, y, paperWidth, smallFont, contentFont, showSexAge, showDoctor, showMrp, showGross, showDiscount, lineSpacing, ref tableTop, taxDisplay, this.showFree, ref netWidth, leftMargin, ref serialWidth, itemCount, paperSize, ref codeWidth, showTaxRate, ref taxWidth, ref rateWidth, ref qtyWidth, ref batchWidth, ref totalWidth, ref startX, ref colX1, ref colX2, ref colX3, ref colX4, ref colX5, ref colX6, ref colX7, ref colX8, ref colX9, ref colX10, ref colX11, ref colX12, ref colX13, ref colX14, ref colX15, ref headerRef, showPatientDetails, showBatchExpiry, subTitleFont, showNetValue, vatColumnCaption, vatRateCaption, int.Parse(fixedLines), companyTinCaption, customerTinCaption, companyCstCaption, splitGst, hsnCodeCaption, mrpBeforeRate, totalRowGap, showCustTin, salesToCaption, qtyBeforeRate, customerFont, netAmountCaption, printUnitColumn, showExtra, unitWidth, repeatBillDetails, pageMark);
                y += 20;
                // Rule under the headings, from startX to the right edge at leftMargin +
                // paperWidth.
                e.Graphics.DrawLine(Pens.Black, new Point(startX, y), new Point(leftMargin + paperWidth, y));
                y += 5;
                // Later pages begin with a brought-forward row built from the totals restored from
                // page state. A qtyFmtStr of exactly seven characters prints the quantity with
                // plain ToString, and any other length formats it with qtyFmtStr.
                if (pageNo > 1)
                {
                    text = this.qtyFmtStr.Length == 7 ? totalQty.ToString() : string.Format(this.qtyFmtStr, totalQty);
                    y = this.printWinTotalRow("B/F", e, y, paperWidth, smallFont, contentFont, boldContentFont, showSexAge, showDoctor, text, showGross, grossTotal, showDiscount, taxDisplay, this.showFree, netWidth, leftMargin, serialWidth, itemCount, paperSize, codeWidth, showTaxRate, taxWidth, rateWidth, qtyWidth, batchWidth, totalWidth, ref labelX, startX, colX1, colX2, colX3, colX4, colX5, colX6, colX7, colX8, colX9, colX10, colX11, colX12, colX13, colX14, colX15, ref amountX, taxableTotal, netTotal, showQuantityTotal, showNetValue, sgstTotal, cgstTotal, splitGst, qtyBeforeRate, !hasPacketRows, showExtra, false);
                    y += 25;
                }
                // With optArabic checked, fillXtraItemNames runs before the rows, so that the xnh
                // cells can replace the names during row drawing.
                if (this.optArabic.Checked)
                {
                    this.fillXtraItemNames(itemCount, false);
                    this.optArabic3.Tag = "1";
                }
                // Pre-count of the rows each pass would draw, used only to set hasPacketRows;
                // serialNo is overwritten from page state right after. With packetSeperate, pass 1
                // counts rows whose unit is not "pcs" and, if any exist, clears hasPacketRows
                // before pass 2 counts the "pcs" rows, so it ends true only if a "pcs" row exists.
                if (!printStaNonPkt)
                {
                    for (pass = 1; pass < 3; ++pass)
                    {
                        for (rowIndex = 0; rowIndex < itemCount; ++rowIndex)
                        {
                            row = this.g1.Rows[rowIndex];
                            pass = !this.packetSeperate ? 2 : pass;
                            if (!this.packetSeperate || (pass == 1 && !row.Cells[this.ut].Value.ToString().ToLower().Equals("pcs") || pass == 2 && row.Cells[this.ut].Value.ToString().ToLower().Equals("pcs")))
                            {
                                ++serialNo;
                                hasPacketRows = true;
                            }
                        }
                        if (this.packetSeperate && serialNo > 0 && pass == 1)
                            hasPacketRows = false;
                    }
                }
                // Serial numbers continue from the value saved at the last page break.
                serialNo = int.Parse(startSerial);
                // Resumes at the saved pass. When packetSeperate is off, setting pass to 2 inside
                // the row loop makes the outer loop run once whenever there are rows.
                for (pass = int.Parse(startPass); pass < 3; ++pass)
                {
                    // Only the first pass run on this page starts at the saved row.
                    for (rowIndex = int.Parse(startRow); rowIndex < itemCount; ++rowIndex)
                    {
                        // Page break when the row index reaches a multiple of pageSize beyond the
                        // resumed row. With pageSize 10, page 1 draws rows 0 to 9 and breaks at
                        // 10; page 2 resumes at 10, which is not past startRow and does not break
                        // again. The index counts rows the current pass skips too, so in packet
                        // mode a page can hold fewer drawn lines.
                        if (rowIndex > 0 && rowIndex % pageSize == 0 && rowIndex > int.Parse(startRow))
                        {
                            text = this.qtyFmtStr.Length == 7 ? totalQty.ToString() : string.Format(this.qtyFmtStr, totalQty);
                            // Page total built from the running totals reached so far.
                            y = this.printWinTotalRow("Total", e, y, paperWidth, smallFont, contentFont, boldContentFont, showSexAge, showDoctor, text, showGross, grossTotal, showDiscount, taxDisplay, this.showFree, netWidth, leftMargin, serialWidth, itemCount, paperSize, codeWidth, showTaxRate, taxWidth, rateWidth, qtyWidth, batchWidth, totalWidth, ref labelX, startX, colX1, colX2, colX3, colX4, colX5, colX6, colX7, colX8, colX9, colX10, colX11, colX12, colX13, colX14, colX15, ref amountX, taxableTotal, netTotal, showQuantityTotal, showNetValue, sgstTotal, cgstTotal, splitGst, qtyBeforeRate, !hasPacketRows, showExtra, true);
                            x = startX;
                            y += lineSpacing;
                            e.Graphics.DrawLine(Pens.Black, new Point(x, y), new Point(leftMargin + paperWidth, y));
                            // On Others paper, column lines run from tableTop down to the rule.
                            if (paperSize.Equals("Others"))
                                this.prinWinVerticalLines(e, startX, colX1, colX2, colX3, colX4, colX5, colX6, colX7, colX8, colX9, colX10, colX11, colX12, colX13, colX14, colX15, leftMargin, paperWidth, tableTop, y);
                            // Saves the row to resume at, the current pass and serial number, the
                            // next page number and all running totals, billTotal included, in the
                            // order the restore reads them. The floats go through default ToString
                            // and back through float.Parse under the current culture.
                            this.btnWinPrint.Tag = string.Concat(new object[] { rowIndex, ":", pass, ":", serialNo, ":", pageNo + 1, ":", taxableTotal, ":", netTotal, ":", sgstTotal, ":", cgstTotal, ":", grossTotal, ":", totalQty, ":", billTotal });
                            // Asks for another page and stops; the bill total and closing sections
                            // are reached only on the page where the rows run out.
                            e.HasMorePages = true;
                            return;
                        }
                        row = this.g1.Rows[rowIndex];
                        pass = !this.packetSeperate ? 2 : pass;
                        // Cleared on each row, so the flag stays false unless a page break sets it
                        // just before returning.
                        e.HasMorePages = false;
                        // Row filter for the current pass; the unit text is compared in lower
                        // case, so "PCS" and "Pcs" both count as "pcs".
                        if (!this.packetSeperate || (pass == 1 && !row.Cells[this.ut].Value.ToString().ToLower().Equals("pcs") || pass == 2 && row.Cells[this.ut].Value.ToString().ToLower().Equals("pcs")))
                        {
                            // When txtFixedLines.Tag is "0" the name is lower-cased and then
                            // title-cased, so "SUGAR 1KG" becomes "Sugar 1kg"; otherwise the name
                            // is used as stored.
                            text = this.txtFixedLines.Tag.ToString().Equals("0") ? textInfo.ToTitleCase(textInfo.ToLower(row.Cells[this.it].Value.ToString())) : row.Cells[this.it].Value.ToString();
                            // With optArabic checked, an xnh cell of three or more characters
                            // replaces the name.
                            text = !this.optArabic.Checked || row.Cells[this.xnh].Value.ToString().Length < 3 ? text : row.Cells[this.xnh].Value.ToString();
                            // A third character of "1" in btnPdfPrintS.Tag prefixes the ic cell
                            // and a space; a non-blank cn cell appends " [" + xtraProdNoShort +
                            // value + "]".
                            itemName = (this.btnPdfPrintS.Tag.ToString().Substring(2, 1).Equals("1") ? row.Cells[this.ic].Value.ToString() + " " : "") + text + (row.Cells[this.cn].Value.ToString().Trim().Equals("") ? "" : " [" + this.xtraProdNoShort + row.Cells[this.cn].Value.ToString() + "]");
                            // Truncation happens before stars are removed, so the bracket suffix
                            // can be cut: with nameLength 15, "Basmati Rice Premium [P12]" prints
                            // as "Basmati Rice Pr".
                            itemName = itemName.Length > nameLength ? itemName.Substring(0, nameLength) : itemName;
                            itemName = itemName.Replace("*", "");
                            // The quantity text optionally carries the uph cell after a space.
                            // qtyWidth, as left by printWinColumnHeader, is both the character
                            // limit here and the pixel width passed to CModule.accw.
                            qtyText = row.Cells[this.qy].Value.ToString() + (showUnitWithQty.Equals("1") ? " " + row.Cells[this.uph].Value.ToString() : "");
                            qtyText = qtyText.Length > qtyWidth ? qtyText.Substring(0, qtyWidth) : qtyText.Trim();
                            qty = float.Parse(row.Cells[this.qy].Value.ToString());
                            taxRate = row.Cells[this.txh].Value.ToString().Equals("") ? "0" : row.Cells[this.txh].Value.ToString();
                            // fmtStr output is parsed back with float.Parse several times below,
                            // so it must produce text that float.Parse accepts under the current
                            // culture.
                            rate = string.Format(this.fmtStr, float.Parse(row.Cells[this.gm].Value.ToString()));
                            mrp = row.Cells[this.rmp].Value.ToString().Equals("") ? "0" : row.Cells[this.rmp].Value.ToString();
                            cess = row.Cells[this.cs].Value.ToString().Equals("") ? "0" : row.Cells[this.cs].Value.ToString();
                            discount = row.Cells[this.dc].Value.ToString().Equals("") ? "0" : row.Cells[this.dc].Value.ToString();
                            // When collectTax is on, the rate differs from MRP and the mode is
                            // "N", the printed rate includes tax and cess per unit: rate +
                            // rate*tax/100 - (discount/qty)*tax/100 + cess/qty. Rate 100, tax 5,
                            // discount 10, quantity 2 and cess 4 give 100 + 5 - 0.25 + 2 = 106.75.
                            if (this.collectTax && float.Parse(rate) != float.Parse(mrp) && taxDisplay.Equals("N"))
                                rate = string.Format(this.fmtStr, float.Parse(rate) + float.Parse(rate) * float.Parse(taxRate) / 100f - float.Parse(discount) / qty * float.Parse(taxRate) / 100f + float.Parse(cess) / qty);
                            // Gross uses the rate just printed, so in the tax-inclusive case gross
                            // and taxable already include tax.
                            grossAmount = string.Format(this.fmtStr, qty * float.Parse(rate));
                            discount = string.Format(this.fmtStr, float.Parse(discount));
                            // Each amount is formatted and then parsed again, so the totals add
                            // values rounded to the fmtStr precision.
                            taxableAmount = string.Format(this.fmtStr, float.Parse(grossAmount) - float.Parse(discount));
                            taxAmount = row.Cells[this.tx].Value.ToString().Equals("") ? "0" : row.Cells[this.tx].Value.ToString();
                            taxAmount = string.Format(this.fmtStr, float.Parse(taxAmount));
                            cgstAmount = "0";
                            // Split tax: sGSTshare percent stays in taxAmount and the rest goes to
                            // cgstAmount. Tax 18 with a share of 50 gives 9 and 9; with a share of
                            // 40 it gives 7.20 and 10.80.
                            if (splitGst)
                            {
                                cgstAmount = string.Format(this.fmtStr, float.Parse(taxAmount) * (100f - float.Parse(this.sGSTshare)) / 100f);
                                taxAmount = string.Format(this.fmtStr, float.Parse(taxAmount) * float.Parse(this.sGSTshare) / 100f);
                            }
                            mrp = row.Cells[this.rmp].Value.ToString().Equals("") ? "0" : row.Cells[this.rmp].Value.ToString();
                            mrp = string.Format(this.fmtStr, float.Parse(mrp));
                            // Net amount: estimates without tax parameters and modes "S" and "N"
                            // use gross minus discount, while mode "C" also adds both tax parts
                            // and the cess.
                            if (!this.taxParamsEstQtn && this.spgType == 0)
                                netAmount = string.Format(this.fmtStr, float.Parse(grossAmount) - float.Parse(discount));
                            else if (taxDisplay.Equals("C"))
                                netAmount = string.Format(this.fmtStr, float.Parse(grossAmount) - float.Parse(discount) + float.Parse(taxAmount) + float.Parse(cgstAmount) + float.Parse(cess));
                            else if (taxDisplay.Equals("S") || taxDisplay.Equals("N"))
                                netAmount = string.Format(this.fmtStr, float.Parse(grossAmount) - float.Parse(discount));
                            // Running totals that page state carries to the next page; any drawn
                            // row re-enables the closing total.
                            totalQty += qty;
                            printTotals = true;
                            sgstTotal += float.Parse(taxAmount);
                            grossTotal += float.Parse(grossAmount);
                            taxableTotal += float.Parse(taxableAmount);
                            netTotal += float.Parse(netAmount);
                            cgstTotal += float.Parse(cgstAmount);
                            // 3Inch row layout. The serial number goes at startX plus the
                            // CModule.accw offset within serialWidth.
                            if (paperSize.Equals("3Inch"))
                            {
                                x = startX;
                                ++serialNo;
                                text = serialNo.ToString();
                                x += CModule.accw(text, serialWidth, contentFont, e.Graphics);
                                e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                // mrpBeforeRate "0" orders columns colX1 to colX3 as MRP, name and
                                // tax rate; "1" orders them as name, tax rate and MRP.
                                if (mrpBeforeRate.Equals("0"))
                                {
                                    if (showMrp)
                                    {
                                        x = colX1;
                                        x += CModule.rjjw(mrp, rateWidth, contentFont, e.Graphics);
                                        e.Graphics.DrawString(mrp, contentFont, Brushes.Black, (float)x, (float)y);
                                    }
                                    // With optArabic and chkType0b4Dot both checked, the name is
                                    // drawn through TextRenderer with contentFont2; TextRenderer
                                    // uses GDI rather than GDI+.
                                    if (!this.optArabic.Checked || !this.chkType0b4Dot.Checked)
                                        e.Graphics.DrawString(itemName, contentFont, Brushes.Black, (float)(colX2 + 5), (float)y);
                                    else
                                        TextRenderer.DrawText((IDeviceContext)e.Graphics, itemName, contentFont2, new Point(colX2 + 5, y), Color.Black);
                                    if (showTaxRate)
                                    {
                                        text = string.Format(this.fmtStr, float.Parse(taxRate == "" ? "0" : taxRate));
                                        x = colX3;
                                        x += CModule.rjjw(text, taxWidth, contentFont, e.Graphics);
                                        e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                    }
                                }
                                else if (mrpBeforeRate.Equals("1"))
                                {
                                    if (!this.optArabic.Checked || !this.chkType0b4Dot.Checked)
                                        e.Graphics.DrawString(itemName, contentFont, Brushes.Black, (float)(colX1 + 5), (float)y);
                                    else
                                        TextRenderer.DrawText((IDeviceContext)e.Graphics, itemName, contentFont2, new Point(colX1 + 5, y), Color.Black);
                                    if (showTaxRate)
                                    {
                                        text = string.Format(this.fmtStr, float.Parse(taxRate == "" ? "0" : taxRate));
                                        x = colX2;
                                        x += CModule.rjjw(text, taxWidth, contentFont, e.Graphics);
                                        e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                    }
                                    if (showMrp)
                                    {
                                        x = colX3;
                                        x += CModule.rjjw(mrp, rateWidth, contentFont, e.Graphics);
                                        e.Graphics.DrawString(mrp, contentFont, Brushes.Black, (float)x, (float)y);
                                    }
                                }
                                // qtyBeforeRate swaps quantity and rate between colX4 and colX5.
                                // Spaces are removed from the quantity, so "2 kg" prints as "2kg".
                                if (qtyBeforeRate)
                                {
                                    x = colX4;
                                    x += CModule.accw(qtyText.Replace(" ", ""), qtyWidth, contentFont, e.Graphics);
                                    e.Graphics.DrawString(qtyText.Replace(" ", ""), contentFont, Brushes.Black, (float)x, (float)y);
                                    x = colX5;
                                    x += CModule.rjjw(rate, rateWidth, contentFont, e.Graphics);
                                    e.Graphics.DrawString(rate, contentFont, Brushes.Black, (float)x, (float)y);
                                }
                                else
                                {
                                    x = colX4;
                                    x += CModule.rjjw(rate, rateWidth, contentFont, e.Graphics);
                                    e.Graphics.DrawString(rate, contentFont, Brushes.Black, (float)x, (float)y);
                                    x = colX5;
                                    x += CModule.accw(qtyText.Replace(" ", ""), qtyWidth, contentFont, e.Graphics);
                                    e.Graphics.DrawString(qtyText.Replace(" ", ""), contentFont, Brushes.Black, (float)x, (float)y);
                                }
                                // Discount goes at colX6 within totalWidth less 20 pixels; the net
                                // amount goes at colX7 within the full totalWidth.
                                if (showDiscount)
                                {
                                    x = colX6;
                                    x += CModule.rjjw(discount, totalWidth - 20, contentFont, e.Graphics);
                                    e.Graphics.DrawString(discount, contentFont, Brushes.Black, (float)x, (float)y);
                                }
                                x = colX7;
                                x += CModule.rjjw(netAmount, totalWidth, contentFont, e.Graphics);
                                e.Graphics.DrawString(netAmount, contentFont, Brushes.Black, (float)x, (float)y);
                                text = "";
                                // Optional second line under the item. It shows the item code for
                                // "C", the optPartNo text with the cc cell for "G", or the HSN
                                // code for "H", followed by batch and expiry when showBatchExpiry
                                // is on.
                                if (!this.showCode.Equals("N") || showBatchExpiry)
                                {
                                    if (!this.showCode.Equals("N"))
                                    {
                                        if (this.showCode.Equals("C"))
                                            text = "Item Code:" + row.Cells[this.ic].Value.ToString() + "  ";
                                        else if (this.showCode.Equals("G"))
                                            text = this.optPartNo.Text + ":" + row.Cells[this.cc].Value.ToString() + "  ";
                                        else if (this.showCode.Equals("H"))
                                            text = "HSN Code:" + row.Cells[this.hs].Value.ToString() + "  ";
                                    }
                                    text += showBatchExpiry ? "Batch:" + row.Cells[this.bh].Value.ToString() + " Exp:" + row.Cells[this.ey].Value.ToString() : "";
                                    // The second line sits hsnLineSpacing lower, then y steps back
                                    // 4 before the normal line step. With hsnLineSpacing 12 and
                                    // lineSpacing 14, the next item starts 22 pixels below this
                                    // one.
                                    y += hsnLineSpacing;
                                    // It starts in the name column, which depends on
                                    // mrpBeforeRate.
                                    e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)((mrpBeforeRate.Equals("0") ? colX2 : colX1) + 5), (float)y);
                                    y -= 4;
                                }
                                y += lineSpacing;
                            }
                            else if (paperSize.Equals("Others"))
                            {
                                // Others row layout: the same serial, MRP, name, tax-rate,
                                // quantity and rate placement as 3Inch paper, followed by unit,
                                // discount, tax and net columns, with no code or batch line.
                                x = startX;
                                ++serialNo;
                                text = serialNo.ToString();
                                x += CModule.accw(text, serialWidth, contentFont, e.Graphics);
                                e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                if (mrpBeforeRate.Equals("0"))
                                {
                                    if (showMrp)
                                    {
                                        x = colX1;
                                        x += CModule.rjjw(mrp, rateWidth, contentFont, e.Graphics);
                                        e.Graphics.DrawString(mrp, contentFont, Brushes.Black, (float)x, (float)y);
                                    }
                                    if (!this.optArabic.Checked || !this.chkType0b4Dot.Checked)
                                        e.Graphics.DrawString(itemName, contentFont, Brushes.Black, (float)(colX2 + 5), (float)y);
                                    else
                                        TextRenderer.DrawText((IDeviceContext)e.Graphics, itemName, contentFont2, new Point(colX2 + 5, y), Color.Black);
                                    if (showTaxRate)
                                    {
                                        text = string.Format(this.fmtStr, float.Parse(taxRate == "" ? "0" : taxRate));
                                        x = colX3;
                                        x += CModule.rjjw(text, taxWidth, contentFont, e.Graphics);
                                        e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                    }
                                }
                                else if (mrpBeforeRate.Equals("1"))
                                {
                                    if (!this.optArabic.Checked || !this.chkType0b4Dot.Checked)
                                        e.Graphics.DrawString(itemName, contentFont, Brushes.Black, (float)(colX1 + 5), (float)y);
                                    else
                                        TextRenderer.DrawText((IDeviceContext)e.Graphics, itemName, contentFont2, new Point(colX1 + 5, y), Color.Black);
                                    if (showTaxRate)
                                    {
                                        text = string.Format(this.fmtStr, float.Parse(taxRate == "" ? "0" : taxRate));
                                        x = colX2;
                                        x += CModule.rjjw(text, taxWidth, contentFont, e.Graphics);
                                        e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                    }
                                    if (showMrp)
                                    {
                                        x = colX3;
                                        x += CModule.rjjw(mrp, rateWidth, contentFont, e.Graphics);
                                        e.Graphics.DrawString(mrp, contentFont, Brushes.Black, (float)x, (float)y);
                                    }
                                }
                                if (qtyBeforeRate)
                                {
                                    x = colX4;
                                    x += CModule.accw(qtyText.Replace(" ", ""), qtyWidth, contentFont, e.Graphics);
                                    e.Graphics.DrawString(qtyText.Replace(" ", ""), contentFont, Brushes.Black, (float)x, (float)y);
                                    x = colX5;
                                    x += CModule.rjjw(rate, rateWidth, contentFont, e.Graphics);
                                    e.Graphics.DrawString(rate, contentFont, Brushes.Black, (float)x, (float)y);
                                }
                                else
                                {
                                    x = colX4;
                                    x += CModule.rjjw(rate, rateWidth, contentFont, e.Graphics);
                                    e.Graphics.DrawString(rate, contentFont, Brushes.Black, (float)x, (float)y);
                                    x = colX5;
                                    x += CModule.accw(qtyText.Replace(" ", ""), qtyWidth, contentFont, e.Graphics);
                                    e.Graphics.DrawString(qtyText.Replace(" ", ""), contentFont, Brushes.Black, (float)x, (float)y);
                                }
                                // Unit text goes at colX6 when printUnitColumn is set.
                                if (printUnitColumn)
                                {
                                    x = colX6;
                                    e.Graphics.DrawString(row.Cells[this.ut].Value.ToString(), contentFont, Brushes.Black, (float)(x + 5), (float)y);
                                }
                                if (showDiscount)
                                {
                                    // Discount goes at colX8, and in mode "C" the tax part goes at
                                    // colX9, both within totalWidth less 10 pixels; the net amount
                                    // goes at colX10.
                                    x = colX8;
                                    x += CModule.rjjw(discount, totalWidth - 10, contentFont, e.Graphics);
                                    e.Graphics.DrawString(discount, contentFont, Brushes.Black, (float)x, (float)y);
                                }
                                // After a split, taxAmount holds only the sGSTshare part.
                                if (taxDisplay.Equals("C"))
                                {
                                    x = colX9;
                                    x += CModule.rjjw(taxAmount, totalWidth - 10, contentFont, e.Graphics);
                                    e.Graphics.DrawString(taxAmount, contentFont, Brushes.Black, (float)x, (float)y);
                                }
                                x = colX10;
                                x += CModule.rjjw(netAmount, totalWidth, contentFont, e.Graphics);
                                e.Graphics.DrawString(netAmount, contentFont, Brushes.Black, (float)x, (float)y);
                                y += lineSpacing;
                            }
                        }
                    }
                    // End of pass 1 in packet mode with rows drawn: a subtotal row shows the
                    // quantity with " Kg" appended, and a rule follows, lowered by totalRowGap.
                    // Quantity and net then restart for pass 2. The pass-1 net moves to billTotal,
                    // which page state carries forward if pass 2 breaks a page.
                    if (this.packetSeperate && serialNo > 0 && pass == 1)
                    {
                        text = (this.qtyFmtStr.Length == 7 ? totalQty.ToString() : string.Format(this.qtyFmtStr, totalQty)) + " Kg";
                        y = this.printWinTotalRow(gtRowCaption, e, y, paperWidth, smallFont, contentFont, boldContentFont, showSexAge, showDoctor, text, showGross, grossTotal, showDiscount, taxDisplay, this.showFree, netWidth, leftMargin, serialWidth, itemCount, paperSize, codeWidth, showTaxRate, taxWidth, rateWidth, qtyWidth, batchWidth, totalWidth, ref labelX, startX, colX1, colX2, colX3, colX4, colX5, colX6, colX7, colX8, colX9, colX10, colX11, colX12, colX13, colX14, colX15, ref amountX, taxableTotal, netTotal, showQuantityTotal, showNetValue, sgstTotal, cgstTotal, splitGst, qtyBeforeRate, !hasPacketRows, showExtra, true);
                        x = startX;
                        y = y + lineSpacing + totalRowGap;
                        e.Graphics.DrawLine(Pens.Black, new Point(x, y), new Point(leftMargin + paperWidth, y));
                        y += 5;
                        totalQty = 0.0f;
                        billTotal = netTotal;
                        netTotal = 0.0f;
                        // The closing total prints only if pass 2 draws a row and sets this back
                        // to true.
                        printTotals = false;
                    }
                    startRow = "0";
                }
                // Closing total row, reached only on the last page.
                if (printTotals)
                {
                    // Pads with blank line steps up to the fixed line count: fixedLines 12 with 8
                    // items adds 4 steps. The count uses all items, not only the rows on this
                    // page.
                    for (rowIndex = itemCount; rowIndex < int.Parse(fixedLines); ++rowIndex)
                        y += lineSpacing;
                    // Because + binds tighter than ?:, " Pcs" is appended only when qtyFmtStr is
                    // not seven characters long.
                    text = this.qtyFmtStr.Length == 7 ? totalQty.ToString() : string.Format(this.qtyFmtStr, totalQty) + (this.packetSeperate ? " Pcs" : "");
                    // billTotal holds the pass-1 net in packet mode and 0 otherwise, so adding the
                    // remaining net gives the item net of the whole bill; with printStaNonPkt the
                    // row shows netTotal alone.
                    billTotal += netTotal;
                    y = this.printWinTotalRow(gtRowCaption, e, y, paperWidth, smallFont, contentFont, boldContentFont, showSexAge, showDoctor, text, showGross, grossTotal, showDiscount, taxDisplay, this.showFree, netWidth, leftMargin, serialWidth, itemCount, paperSize, codeWidth, showTaxRate, taxWidth, rateWidth, qtyWidth, batchWidth, totalWidth, ref labelX, startX, colX1, colX2, colX3, colX4, colX5, colX6, colX7, colX8, colX9, colX10, colX11, colX12, colX13, colX14, colX15, ref amountX, taxableTotal, printStaNonPkt ? netTotal : billTotal, showQuantityTotal, showNetValue, sgstTotal, cgstTotal, splitGst, qtyBeforeRate, true, showExtra, true);
                    x = startX;
                    y = y + lineSpacing + totalRowGap;
                    e.Graphics.DrawLine(Pens.Black, new Point(x, y), new Point(leftMargin + paperWidth, y));
                    // y moves back by lineSpacing minus 5, so a following line that first adds
                    // lineSpacing lands 5 pixels below the rule.
                    y -= lineSpacing - 5;
                }
                // On Others paper, column lines run from tableTop to 5 pixels below the rule.
                if (paperSize.Equals("Others"))
                    this.prinWinVerticalLines(e, startX, colX1, colX2, colX3, colX4, colX5, colX6, colX7, colX8, colX9, colX10, colX11, colX12, colX13, colX14, colX15, leftMargin, paperWidth, tableTop, y + 5);
                // Sales orders, whose Tag contains "odr" in any letter case, stop after the table
                // and skip everything below, including the pageNumber increment.
                if (!this.Tag.ToString().ToLower().Contains("odr"))
                {
                    // Mode "S" lists tax after the table at labelX and amountX, which
                    // printWinTotalRow set by reference, and adds each amount to billTotal.
                    // Without split tax, the total is the header text of g2's tx column, which
                    // must parse as a number.
                    if (taxDisplay.Equals("S"))
                    {
                        if (!splitGst)
                        {
                            y += lineSpacing;
                            x = labelX;
                            e.Graphics.DrawString("Total " + vatColumnCaption + " Amount", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                            x = amountX;
                            text = this.g2.Columns[this.tx].HeaderText;
                            x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                            billTotal += float.Parse(this.g2.Columns[this.tx].HeaderText);
                        }
                        else
                        {
                            // Split tax prints the CGST and SGST totals gathered from the rows, in
                            // that order.
                            y += lineSpacing;
                            x = labelX;
                            e.Graphics.DrawString("Total CGST Amount", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                            x = amountX;
                            text = string.Format(this.fmtStr, cgstTotal);
                            x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                            billTotal += cgstTotal;
                            y += lineSpacing;
                            x = labelX;
                            e.Graphics.DrawString("Total SGST Amount", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                            x = amountX;
                            text = string.Format(this.fmtStr, sgstTotal);
                            x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                            billTotal += sgstTotal;
                        }
                    }
                    // Cess line only in mode "S" with chkCess checked; its amount is the header
                    // text of g2's cs column.
                    if (taxDisplay.Equals("S") && this.chkCess.Checked)
                    {
                        y += lineSpacing;
                        x = labelX;
                        e.Graphics.DrawString("Cess Amount", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                        x = amountX;
                        text = this.g2.Columns[this.cs].HeaderText;
                        x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                        e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                        billTotal += float.Parse(this.g2.Columns[this.cs].HeaderText);
                    }
                    // An amount in txtAst above 0 gets its own line, labelled with txtAst.Tag, and
                    // is added to billTotal.
                    if (float.Parse(this.txtAst.Text) > 0f)
                    {
                        y += lineSpacing;
                        x = labelX;
                        e.Graphics.DrawString(this.txtAst.Tag.ToString(), contentFont, Brushes.Black, (float)(x + 5), (float)y);
                        x = amountX;
                        text = this.txtAst.Text;
                        x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                        e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                        billTotal += float.Parse(this.txtAst.Text);
                    }
                    // With chkExpOsBalTogether unchecked, the expenses, cash discount, rounding,
                    // grand total and payment lines print here. When it is checked, a combined box
                    // near the end takes their place and billTotal leaves out the expenses.
                    if (!this.chkExpOsBalTogether.Checked)
                    {
                        if (float.Parse(this.txtExpense.Text) > 0f)
                        {
                            // The label comes from lblExpense with its " [F7]" hint removed, then
                            // title-cased.
                            text = textInfo.ToTitleCase(textInfo.ToLower(this.lblExpense.Text.Replace(" [F7]", "")));
                            hasExtraRows = true;
                            y += lineSpacing;
                            x = labelX;
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)(x + 5), (float)y);
                            x = amountX;
                            text = this.txtExpense.Text;
                            x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                            billTotal += float.Parse(this.txtExpense.Text);
                        }
                        if (float.Parse(this.txtExpense2.Text) > 0f)
                        {
                            // Same handling for the second expense, with " [F8]" removed.
                            text = textInfo.ToTitleCase(textInfo.ToLower(this.lblExpense2.Text.Replace(" [F8]", "")));
                            hasExtraRows = true;
                            y += lineSpacing;
                            x = labelX;
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)(x + 5), (float)y);
                            x = amountX;
                            text = this.txtExpense2.Text;
                            x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                            billTotal += float.Parse(this.txtExpense2.Text);
                        }
                        if (float.Parse(this.txtLessRs.Text) > 0f)
                        {
                            y += lineSpacing;
                            x = labelX;
                            e.Graphics.DrawString("Less Cash Discount", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                            x = amountX;
                            text = this.txtLessRs.Text;
                            x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                            hasExtraRows = true;
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                            // The cash discount is subtracted from billTotal.
                            billTotal -= float.Parse(this.txtLessRs.Text);
                        }
                        // findRounded computes the rounding from billTotal, the sum of the printed
                        // parts, and the line appears only when the result is nonzero.
                        rounded = this.salesRounded ? this.findRounded(billTotal) : 0.0f;
                        if (rounded != 0f)
                        {
                            y += lineSpacing;
                            x = labelX;
                            e.Graphics.DrawString("Rounded", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                            x = amountX;
                            text = string.Format(this.fmtStr, rounded);
                            x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                            hasExtraRows = true;
                        }
                        // The grand total itself comes from lblGrandTotal, not billTotal.
                        // "#,##0.00" turns 1234.5 into "1,234.50" using the current culture's
                        // group and decimal symbols, followed by "/-".
                        caption = gtCaption + ":" + DbModule.gCurrency + " " + float.Parse(this.lblGrandTotal.Text).ToString("#,##0.00") + "/-";
                        y += 22;
                        textSize = e.Graphics.MeasureString(caption, grandTotalFont);
                        lineHeight = (int)textSize.Height;
                        // Centered, or placed with the CModule.rjjw offset over paperWidth when
                        // rightAlignTotal is set.
                        if (!rightAlignTotal)
                        {
                            e.Graphics.DrawString(caption, grandTotalFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                        }
                        else
                        {
                            x = startX;
                            x += CModule.rjjw(caption, paperWidth, grandTotalFont, e.Graphics);
                            e.Graphics.DrawString(caption, grandTotalFont, Brushes.Black, (float)x, (float)y);
                        }
                        y = y + (int)textSize.Height + 2;
                        text = "";
                        // Amount in words when showGrandTotalInWords starts with "1".
                        // lblGrandTotal is split at '.', so its text must contain a decimal point;
                        // the fraction digits are read as an integer, "125.50" giving 50 and
                        // "125.5" giving 5.
                        if (grandTotalInWords.Substring(0, 1).Equals("1"))
                        {
                            parts = this.lblGrandTotal.Text.Split('.');
                            x = leftMargin;
                            // Whole part: currency2 followed by the CModule.inWords text, skipped
                            // when the whole part is 0.
                            if (int.Parse(parts[0]) > 0)
                                text = currency2 + " " + CModule.inWords(int.Parse(parts[0]));
                            // Fraction part: " and " inside the whole-part words becomes a space,
                            // a single " and" joins the two parts, and "and " is removed from the
                            // fraction words before currency3 is appended.
                            if (int.Parse(parts[1]) > 0)
                            {
                                text = text.Replace(" and ", " ");
                                text += int.Parse(parts[0]) > 0 ? " and" : "";
                                text = text + " " + CModule.inWords(int.Parse(parts[1])).Replace("and ", "") + " " + currency3;
                            }
                            // The result is wrapped as "[... Only]".
                            text = "[" + text.Trim() + " Only]";
                            textSize = e.Graphics.MeasureString(text, declarationFont);
                            textWidth = (int)textSize.Width;
                            // Text wider than 275 pixels is split at the first word that is
                            // exactly "and": the words before it go on one line and the rest,
                            // starting with "and", on the next. Without such a word, splitIndex
                            // stays 0, both strings hold the full text and only one line is drawn.
                            if (textWidth > 275)
                            {
                                parts = text.Split(' ');
                                text = "";
                                textPart2 = "";
                                for (wordIndex = 0; wordIndex < parts.Length; ++wordIndex)
                                {
                                    if (!parts[wordIndex].Equals("and"))
                                    {
                                        text = text + parts[wordIndex] + " ";
                                    }
                                    else
                                    {
                                        splitIndex = wordIndex;
                                        break;
                                    }
                                }
                                for (wordIndex = splitIndex; wordIndex < parts.Length; ++wordIndex)
                                    textPart2 = textPart2 + parts[wordIndex] + " ";
                                e.Graphics.DrawString(text.Trim(), declarationFont, Brushes.Black, (float)x, (float)y);
                                if (!text.Equals(textPart2))
                                {
                                    textSize = e.Graphics.MeasureString(textPart2.Trim(), declarationFont);
                                    lineHeight = (int)textSize.Height;
                                    y += (int)textSize.Height;
                                    e.Graphics.DrawString(textPart2.Trim(), declarationFont, Brushes.Black, (float)x, (float)y);
                                }
                            }
                            else
                            {
                                // Short text goes at leftMargin, or at leftMargin plus the
                                // CModule.rjjw offset when rightAlignTotal is set.
                                x = rightAlignTotal ? leftMargin + CModule.rjjw(text, paperWidth, declarationFont, e.Graphics) : leftMargin;
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                            }
                            y += 15;
                        }
                        // The saved amount prints here when savedAfterPaidBalance is set, and
                        // otherwise after the footer. The text from findSavedAmount must parse as
                        // a float, and only a positive value prints.
                        if (savedAfterPaidBalance && showSavedRs.Equals("1"))
                        {
                            text = this.findSavedAmount(false);
                            if (float.Parse(text) > 0f)
                            {
                                caption = savedCaption + " " + DbModule.gCurrency + " " + text;
                                x = leftMargin;
                                e.Graphics.DrawString(caption, grandTotalFont, Brushes.Black, (float)x, (float)y);
                                y += 20;
                            }
                        }
                        // Centered "Paid:... Balance:..." line taken from txtCurrency and
                        // txtBalance.
                        if (showPaidBalance.Equals("1"))
                        {
                            caption = "Paid:" + this.txtCurrency.Text + "    Balance:" + this.txtBalance.Text;
                            textSize = e.Graphics.MeasureString(caption, contentFont);
                            e.Graphics.DrawString(caption, contentFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                            y += 15;
                        }
                        // On Others paper, extra lines under the table get the left, amount and
                        // right column lines extended from tableTop, plus a closing rule.
                        if (paperSize.Equals("Others") && hasExtraRows)
                        {
                            x = startX;
                            e.Graphics.DrawLine(Pens.Black, new Point(x, tableTop), new Point(x, y));
                            x = amountX;
                            e.Graphics.DrawLine(Pens.Black, new Point(x, tableTop), new Point(x, y));
                            x = leftMargin + paperWidth;
                            e.Graphics.DrawLine(Pens.Black, new Point(x, tableTop), new Point(x, y));
                            x = startX;
                            e.Graphics.DrawLine(Pens.Black, new Point(x, y), new Point(leftMargin + paperWidth, y));
                            y += 15;
                        }
                    }
                    // Taxable and non-taxable sums from findTaxableNonTaxable for spgType 1; the
                    // second sum starts at a fixed x of 250.
                    if (this.spgType == 1 && showTaxAndNonTaxSum.Equals("1"))
                    {
                        x = startX;
                        text = string.Format(this.fmtStr, this.findTaxableNonTaxable(true));
                        e.Graphics.DrawString("Taxable Amount:" + text, contentFont, Brushes.Black, (float)x, (float)y);
                        text = string.Format(this.fmtStr, this.findTaxableNonTaxable(false));
                        x = 250;
                        e.Graphics.DrawString("Non Taxable Amount:" + text, contentFont, Brushes.Black, (float)x, (float)y);
                        y += lineSpacing;
                    }
                    // Simple tax summary for spgType 1, with the taxable amount derived backwards
                    // from the grand total. SGST 45, CGST 45, no cess, rounding 0.20 and a cash
                    // discount of 10 give 1000 - (45 + 45 + 0 + 0.20 - 10) = 919.80. The cess
                    // header text of g2 must parse even when cess is off.
                    if (this.spgType == 1 && printTaxSimpleSum.Equals("1"))
                    {
                        taxableTotal = float.Parse(this.lblGrandTotal.Text) - (sgstTotal + cgstTotal + float.Parse(this.g2.Columns[this.cs].HeaderText) + rounded - float.Parse(this.txtLessRs.Text));
                        // Vertical layout: one labelled line per amount at labelX and amountX,
                        // ending with the grand total from lblGrandTotal.
                        if (!thermalTaxHorizontal)
                        {
                            taxableTotal = float.Parse(this.lblGrandTotal.Text) - (sgstTotal + cgstTotal + float.Parse(this.g2.Columns[this.cs].HeaderText) + rounded - float.Parse(this.txtLessRs.Text));
                            x = labelX;
                            e.Graphics.DrawString("Total Taxable Amount", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                            x = amountX;
                            text = string.Format(this.fmtStr, taxableTotal);
                            x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                            y += lineSpacing;
                            if (!splitGst)
                            {
                                x = labelX;
                                e.Graphics.DrawString("Total " + vatColumnCaption + " Amount", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                                x = amountX;
                                text = this.g2.Columns[this.tx].HeaderText;
                                x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                                e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                y += lineSpacing;
                            }
                            else
                            {
                                x = labelX;
                                e.Graphics.DrawString("Total CGST Amount", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                                x = amountX;
                                text = string.Format(this.fmtStr, cgstTotal);
                                x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                                e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                y += lineSpacing;
                                x = labelX;
                                e.Graphics.DrawString("Total SGST Amount", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                                x = amountX;
                                text = string.Format(this.fmtStr, sgstTotal);
                                x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                                e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                y += lineSpacing;
                            }
                            if (this.chkCess.Checked)
                            {
                                x = labelX;
                                e.Graphics.DrawString("Cess Amount", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                                x = amountX;
                                text = this.g2.Columns[this.cs].HeaderText;
                                x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                                e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                y += lineSpacing;
                            }
                            if (float.Parse(this.txtLessRs.Text) > 0f)
                            {
                                x = labelX;
                                e.Graphics.DrawString("Less Cash Discount", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                                x = amountX;
                                text = this.txtLessRs.Text;
                                x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                                e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                y += lineSpacing;
                            }
                            if (rounded != 0f)
                            {
                                x = labelX;
                                e.Graphics.DrawString("Rounded", contentFont, Brushes.Black, (float)(x + 5), (float)y);
                                x = amountX;
                                text = string.Format(this.fmtStr, rounded);
                                x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                                e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                                y += lineSpacing;
                            }
                            x = labelX;
                            e.Graphics.DrawString(gtCaption, contentFont, Brushes.Black, (float)(x + 5), (float)y);
                            x = amountX;
                            text = this.lblGrandTotal.Text;
                            x += CModule.rjjw(text, totalWidth, contentFont, e.Graphics);
                            e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)x, (float)y);
                            y += 20;
                        }
                        else
                        {
                            // Horizontal layout: a row of headings, then a row of values that
                            // advance x by the same steps, so each value sits under its heading;
                            // both rows must test the same conditions in the same order. Steps are
                            // 40 pixels for a declaration font above 6 points and 35 otherwise.
                            // The first column is 100 or 85 pixels wide, and an unsplit tax column
                            // takes two steps.
                            int columnStep = declarationFontSize > 6 ? 40 : 35;
                            x = startX;
                            e.Graphics.DrawString("Total Taxable Amt", declarationFont, Brushes.Black, (float)x, (float)y);
                            x += columnStep == 40 ? 100 : 85;
                            if (!splitGst)
                            {
                                e.Graphics.DrawString("Total " + vatColumnCaption + " Amt", declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep * 2;
                            }
                            else
                            {
                                e.Graphics.DrawString("CGST", declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep;
                                e.Graphics.DrawString("SGST", declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep;
                            }
                            if (float.Parse(this.txtLessRs.Text) > 0f)
                            {
                                e.Graphics.DrawString("Less", declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep;
                            }
                            if (this.chkCess.Checked)
                            {
                                e.Graphics.DrawString("Cess", declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep;
                            }
                            if (rounded != 0f)
                            {
                                e.Graphics.DrawString("Round", declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep;
                            }
                            e.Graphics.DrawString(gtCaption, declarationFont, Brushes.Black, (float)x, (float)y);
                            // The value row sits 12 pixels below the headings, with the taxable
                            // value indented 20 pixels.
                            y += 12;
                            x = startX;
                            text = string.Format(this.fmtStr, taxableTotal);
                            e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)(x + 20), (float)y);
                            x += columnStep == 40 ? 100 : 85;
                            if (!splitGst)
                            {
                                text = this.g2.Columns[this.tx].HeaderText;
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep * 2;
                            }
                            else
                            {
                                text = string.Format(this.fmtStr, cgstTotal);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep;
                                text = string.Format(this.fmtStr, sgstTotal);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep;
                            }
                            if (float.Parse(this.txtLessRs.Text) > 0f)
                            {
                                text = this.txtLessRs.Text;
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep;
                            }
                            if (this.chkCess.Checked)
                            {
                                text = this.g2.Columns[this.cs].HeaderText;
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep;
                            }
                            if (rounded != 0f)
                            {
                                text = string.Format(this.fmtStr, rounded);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                x += columnStep;
                            }
                            text = this.lblGrandTotal.Text;
                            e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                            y += lineSpacing;
                        }
                    }
                    // The tax comment takes precedence over the composition note; each needs
                    // spgType 1.
                    if (this.spgType == 1 && taxCommentPrint.Equals("1") && !taxComment.Equals("NA"))
                    {
                        x = startX;
                        e.Graphics.DrawString(taxComment, declarationFont, Brushes.Black, (float)x, (float)y);
                        y += 20;
                    }
                    else if (this.spgType == 1 && compositionRate > 0f)
                    {
                        // Composition tax is backed out of the grand total: 1010 at a rate of 1
                        // gives 1000 and GST 10, printed as CGST 5 and SGST 5. grossTotal and
                        // sgstTotal are reused and hold these values from here on.
                        grossTotal = float.Parse(this.lblGrandTotal.Text) * 100f / (100f + compositionRate);
                        sgstTotal = grossTotal * compositionRate / 100f;
                        x = colX1;
                        e.Graphics.DrawString("Total GST Amount:" + DbModule.gCurrency + " " + string.Format(this.fmtStr, sgstTotal) + "/-", declarationFont, Brushes.Black, (float)x, (float)y);
                        text = "CGST:" + DbModule.gCurrency + " " + string.Format(this.fmtStr, sgstTotal / 2f) + "/-  SGST:" + DbModule.gCurrency + " " + string.Format(this.fmtStr, sgstTotal / 2f) + "/-";
                        y += 15;
                        x = colX1;
                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                        y += 20;
                    }
                    // Footer for the separate mode: authorised caption, printed-by line, parcel
                    // and salesman, saved amount, tax summaries, greetings and customer balance.
                    if (!this.chkExpOsBalTogether.Checked)
                    {
                        // Shown only when the caption is longer than 5 characters; the order
                        // number, if any, goes on the same line at startX.
                        if (authorisedCaption.Length > 5)
                        {
                            if (this.txtOrderNo.Text.Length > 0)
                                e.Graphics.DrawString("Order#:" + this.txtOrderNo.Text, smallFont, Brushes.Black, (float)startX, (float)y);
                            x = startX;
                            x += CModule.rjjw(authorisedCaption, paperWidth, smallFont, e.Graphics);
                            e.Graphics.DrawString(authorisedCaption, smallFont, Brushes.Black, (float)x, (float)y);
                            y += 23;
                        }
                        x = startX;
                        e.Graphics.DrawLine(Pens.Black, new Point(x, y), new Point(leftMargin + paperWidth, y));
                        y += 5;
                        x = leftMargin;
                        // The salesman is added unless cmbEmployee shows "-Select One-".
                        textPart2 = this.cmbEmployee.Text.Equals("-Select One-") ? "" : "  Salesman:" + textInfo.ToTitleCase(textInfo.ToLower(this.cmbEmployee.Text));
                        // Printed-by line in brackets: caption, user name, the system date and
                        // current time when showPrintTime is set, the salesman, and a fixed
                        // software credit when softwareByInPrinting is on.
                        text = "[" + printedByCaption + userName + (this.showPrintTime ? "  " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() : "") + textPart2 + (showSoftwareBy ? " S/w by www.rensalin.in" : "") + "]";
                        // On non-estimate bills (spgType not 0 and a Tag without "Estimate"), a
                        // GST declaration comes before the printed-by line. On Others paper the
                        // printed-by line goes in the right half, and elsewhere at leftMargin; y
                        // is not advanced after it in either branch.
                        if (showGstDeclaration && this.spgType != 0 && !this.Tag.ToString().Contains("Estimate"))
                        {
                            textSize = e.Graphics.MeasureString(gstDeclaration, declarationFont);
                            lineHeight = (int)textSize.Height;
                            ++y;
                            x = leftMargin;
                            e.Graphics.DrawString(gstDeclaration, declarationFont, Brushes.Black, (float)x, (float)y);
                            y += lineHeight;
                            if (paperSize.Equals("Others"))
                            {
                                x = paperWidth / 2;
                                x += CModule.rjjw(text, paperWidth / 2, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                            }
                            else
                            {
                                lineHeight = (int)textSize.Height;
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                            }
                        }
                        else
                        {
                            ++y;
                            x = leftMargin;
                            e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                        }
                        // When chkAuto2.Tag is "1", sale types whose cmbSaleTo text contains
                        // PARCEL, ONLINE or DELIVERY print a parcel number in the running total
                        // font.
                        if (this.chkAuto2.Tag.ToString().Equals("1"))
                        {
                            if (this.cmbSaleTo.Text.Contains("PARCEL") || this.cmbSaleTo.Text.Contains("ONLINE") || this.cmbSaleTo.Text.Contains("DELIVERY"))
                            {
                                text = "PARCEL No:" + this.txtOrderNo.Text.Trim();
                                textSize = e.Graphics.MeasureString(text, runningTotalFont);
                                // y advances by the measured height less 10.
                                y = y - 10 + (int)textSize.Height;
                                x = leftMargin;
                                e.Graphics.DrawString(text, runningTotalFont, Brushes.Black, (float)x, (float)y);
                                text = "";
                            }
                            if (!this.cmbEmployee.Text.Equals("-Select One-"))
                            {
                                if (this.cmbSaleTo.Text.Contains("PARCEL") || this.cmbSaleTo.Text.Contains("ONLINE") || this.cmbSaleTo.Text.Contains("DELIVERY"))
                                {
                                    // The salesman goes just after the parcel text, using the
                                    // width measured for it, and 5 pixels lower; without a parcel
                                    // line the salesman is centered.
                                    x = leftMargin + (int)textSize.Width + 5;
                                    e.Graphics.DrawString("[" + this.cmbEmployee.Text + "]", contentFont, Brushes.Black, (float)x, (float)(y + 5));
                                }
                                else
                                {
                                    text = "[" + this.cmbEmployee.Text + "]";
                                    textSize = e.Graphics.MeasureString(text, contentFont);
                                    e.Graphics.DrawString(text, contentFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                                    text = "";
                                }
                            }
                        }
                        if (!savedAfterPaidBalance && showSavedRs.Equals("1"))
                        {
                            text = this.findSavedAmount(false);
                            if (float.Parse(text) > 0f)
                            {
                                caption = savedCaption + " " + DbModule.gCurrency + " " + text;
                                textSize = e.Graphics.MeasureString(caption, grandTotalFont);
                                y += 20;
                                e.Graphics.DrawString(caption, grandTotalFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                                y += 20;
                            }
                        }
                        // Tax summaries for spgType 1 or taxed estimates; the rate-wise table
                        // takes precedence over the HSN-wise one.
                        if (this.spgType == 1 || this.taxParamsEstQtn && this.spgType == 0)
                        {
                            if (showRateWise.Equals("1"))
                            {
                                // -1 marks a free slot. At most 10 distinct tax rates fit; an
                                // eleventh leaves slot at 999 and the array index throws. An empty
                                // txh counts as 0, as in the row loop, but empty gm, qy or dc cells
                                // are not defaulted to "0" here, so they must parse.
                                for (slotIndex = 0; slotIndex < 10; ++slotIndex)
                                {
                                    rateTotals[slotIndex, 0] = -1f;
                                    rateTotals[slotIndex, 1] = 0.0f;
                                }
                                for (rowIndex = 0; rowIndex < itemCount; ++rowIndex)
                                {
                                    row = this.g1.Rows[rowIndex];
                                    slot = 999;
                                    for (slotIndex = 0; slotIndex < 10; ++slotIndex)
                                    {
                                        // A row matches a slot by exact float equality of rates;
                                        // -1 never equals a parsed rate of 0 or more, so free
                                        // slots fill only through the second search.
                                        if (float.Parse(row.Cells[this.txh].Value.ToString().Equals("") ? "0" : row.Cells[this.txh].Value.ToString()) == rateTotals[slotIndex, 0])
                                        {
                                            slot = slotIndex;
                                            break;
                                        }
                                    }
                                    if (slot == 999)
                                    {
                                        for (slotIndex = 0; slotIndex < 10; ++slotIndex)
                                        {
                                            if (rateTotals[slotIndex, 0] == -1f)
                                            {
                                                slot = slotIndex;
                                                break;
                                            }
                                        }
                                    }
                                    // Each slot's amount grows by gm times qy minus dc, so 50 * 3
                                    // - 10 adds 140; it uses the stored rate, not the printed one.
                                    rateTotals[slot, 0] = float.Parse(row.Cells[this.txh].Value.ToString().Equals("") ? "0" : row.Cells[this.txh].Value.ToString());
                                    rateTotals[slot, 1] = rateTotals[slot, 1] + float.Parse(row.Cells[this.gm].Value.ToString()) * float.Parse(row.Cells[this.qy].Value.ToString()) - float.Parse(row.Cells[this.dc].Value.ToString());
                                }
                                // Ten bubble-sort sweeps order the ten slots by rate ascending and
                                // carry each amount along; free slots at -1 move to the front and
                                // are skipped when printing.
                                for (slotIndex = 0; slotIndex < 10; ++slotIndex)
                                {
                                    for (int sortIndex = 0; sortIndex < 9; ++sortIndex)
                                    {
                                        if (rateTotals[sortIndex, 0] > rateTotals[sortIndex + 1, 0])
                                        {
                                            swap = rateTotals[sortIndex + 1, 0];
                                            rateTotals[sortIndex + 1, 0] = rateTotals[sortIndex, 0];
                                            rateTotals[sortIndex, 0] = swap;
                                            swap = rateTotals[sortIndex + 1, 1];
                                            rateTotals[sortIndex + 1, 1] = rateTotals[sortIndex, 1];
                                            rateTotals[sortIndex, 1] = swap;
                                        }
                                    }
                                }
                                // Summary columns sit at fixed offsets from startX: 70, 53, 58 and
                                // 48 pixels.
                                y += 20;
                                x = startX;
                                colX1 = startX + 70;
                                colX2 = colX1 + 53;
                                colX3 = colX2 + 58;
                                colX4 = colX3 + 48;
                                e.Graphics.DrawString("% of Sale", declarationFont, Brushes.Black, (float)x, (float)y);
                                text = "Amount";
                                x = colX1 + CModule.rjjw(text, colX2 - colX1, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                text = "CGST";
                                x = colX2 + CModule.rjjw(text, colX3 - colX2, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                text = "SGST";
                                x = colX3 + CModule.rjjw(text, colX4 - colX3, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                text = "Total GST";
                                x = colX4 + CModule.rjjw(text, paperWidth - colX4, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                for (slotIndex = 0; slotIndex < 10; ++slotIndex)
                                {
                                    if (rateTotals[slotIndex, 0] > -1f)
                                    {
                                        // Each printed slot adds 10 pixels, or 12 for slot 0.
                                        y = y + (slotIndex == 0 ? 2 : 0) + 10;
                                        x = startX;
                                        text = string.Format("{0:0.00}", rateTotals[slotIndex, 0]) + " % Sale";
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                        text = string.Format(this.fmtStr, rateTotals[slotIndex, 1]);
                                        x = colX1 + CModule.rjjw(text, colX2 - colX1, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                        // CGST and SGST are each half the rate applied to the
                                        // amount, and Total GST is the full rate: 140 at 5% gives
                                        // 3.50, 3.50 and 7.00.
                                        text = string.Format(this.fmtStr, rateTotals[slotIndex, 1] * rateTotals[slotIndex, 0] / 2f / 100f);
                                        x = colX2 + CModule.rjjw(text, colX3 - colX2, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                        text = string.Format(this.fmtStr, rateTotals[slotIndex, 1] * rateTotals[slotIndex, 0] / 2f / 100f);
                                        x = colX3 + CModule.rjjw(text, colX4 - colX3, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                        text = string.Format(this.fmtStr, rateTotals[slotIndex, 1] * rateTotals[slotIndex, 0] / 100f);
                                        x = colX4 + CModule.rjjw(text, paperWidth - colX4, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                    }
                                }
                            }
                            else if (showHsnWise.Equals("1"))
                            {
                                // HSN summary: 50 slots, matched by exact hs text and kept in
                                // first-seen order without sorting. Each matching row overwrites
                                // the slot's rate, so the last row with that code sets it; a 51st
                                // distinct code leaves slot at 999 and the index throws.
                                for (slotIndex = 0; slotIndex < 50; ++slotIndex)
                                {
                                    hsnCodes[slotIndex] = "NA";
                                    rateTotals[slotIndex, 0] = -1f;
                                    rateTotals[slotIndex, 1] = 0.0f;
                                }
                                for (rowIndex = 0; rowIndex < itemCount; ++rowIndex)
                                {
                                    row = this.g1.Rows[rowIndex];
                                    slot = 999;
                                    for (slotIndex = 0; slotIndex < 50; ++slotIndex)
                                    {
                                        if (row.Cells[this.hs].Value.ToString().Equals(hsnCodes[slotIndex]))
                                        {
                                            slot = slotIndex;
                                            break;
                                        }
                                    }
                                    if (slot == 999)
                                    {
                                        for (slotIndex = 0; slotIndex < 50; ++slotIndex)
                                        {
                                            if (hsnCodes[slotIndex].Equals("NA"))
                                            {
                                                slot = slotIndex;
                                                break;
                                            }
                                        }
                                    }
                                    hsnCodes[slot] = row.Cells[this.hs].Value.ToString();
                                    rateTotals[slot, 0] = float.Parse(row.Cells[this.txh].Value.ToString().Equals("") ? "0" : row.Cells[this.txh].Value.ToString());
                                    rateTotals[slot, 1] = rateTotals[slot, 1] + float.Parse(row.Cells[this.gm].Value.ToString()) * float.Parse(row.Cells[this.qy].Value.ToString()) - float.Parse(row.Cells[this.dc].Value.ToString());
                                }
                                // Columns sit at 62, 45, 50, 40 and 40 pixels from startX.
                                y += 20;
                                x = startX;
                                colX1 = startX + 62;
                                colX2 = colX1 + 45;
                                colX3 = colX2 + 50;
                                colX4 = colX3 + 40;
                                colX5 = colX4 + 40;
                                e.Graphics.DrawString("HSN Code", declarationFont, Brushes.Black, (float)x, (float)y);
                                text = "% of Sale";
                                x = colX1 + CModule.rjjw(text, colX2 - colX1, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                text = "Amount";
                                x = colX2 + CModule.rjjw(text, colX3 - colX2, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                text = "CGST";
                                x = colX3 + CModule.rjjw(text, colX4 - colX3, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                text = "SGST";
                                x = colX4 + CModule.rjjw(text, colX5 - colX4, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                text = "Total GST";
                                x = colX5 + CModule.rjjw(text, paperWidth - colX5, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                for (slotIndex = 0; slotIndex < 50; ++slotIndex)
                                {
                                    // Occupied slots print with the same CGST, SGST and Total GST
                                    // arithmetic as the rate-wise table.
                                    if (rateTotals[slotIndex, 0] > -1f)
                                    {
                                        y = y + (slotIndex == 0 ? 2 : 0) + 10;
                                        x = startX;
                                        e.Graphics.DrawString(hsnCodes[slotIndex], declarationFont, Brushes.Black, (float)x, (float)y);
                                        text = string.Format("{0:0.00}", rateTotals[slotIndex, 0]) + " % Sale";
                                        x = colX1 + CModule.rjjw(text, colX2 - colX1, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                        text = string.Format(this.fmtStr, rateTotals[slotIndex, 1]);
                                        x = colX2 + CModule.rjjw(text, colX3 - colX2, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                        text = string.Format(this.fmtStr, rateTotals[slotIndex, 1] * rateTotals[slotIndex, 0] / 2f / 100f);
                                        x = colX3 + CModule.rjjw(text, colX4 - colX3, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                        text = string.Format(this.fmtStr, rateTotals[slotIndex, 1] * rateTotals[slotIndex, 0] / 2f / 100f);
                                        x = colX4 + CModule.rjjw(text, colX5 - colX4, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                        text = string.Format(this.fmtStr, rateTotals[slotIndex, 1] * rateTotals[slotIndex, 0] / 100f);
                                        x = colX5 + CModule.rjjw(text, paperWidth - colX5, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)x, (float)y);
                                    }
                                }
                            }
                        }
                        // Greetings and new-arrival lines print only when longer than 5
                        // characters, so the "NA" default hides them.
                        if (greetings.Length > 5)
                        {
                            y += 20;
                            textSize = e.Graphics.MeasureString(greetings, grandTotalFont);
                            e.Graphics.DrawString(greetings, grandTotalFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                            y += 20;
                        }
                        if (newArrival.Length > 5)
                        {
                            textSize = e.Graphics.MeasureString("[" + newArrival + "]", billCaptionFont);
                            e.Graphics.DrawString("[" + newArrival + "]", billCaptionFont, Brushes.Black, (float)startX + ((float)(leftMargin + paperWidth - startX) - textSize.Width) / 2f, (float)y);
                            y += 25;
                        }
                        // Customer balance comes from tabPage8.Tag and shows when enabled and
                        // nonzero, and only when the bill is not settled in cash. The new balance
                        // is the old balance plus the grand total minus the amount paid: 500 + 250
                        // - 200 = 550.
                        if (showCustomerBalance.Equals("1") && customerBalance != 0f && !cashBillOnSettlement)
                        {
                            // Thermal sizes list the amounts as lines; the payment shares the
                            // bill-amount line at x 150 unless billAmountPayment2Line puts it on
                            // its own line.
                            if (paperSize.Equals("3Inch") || paperSize.Equals("4Inch"))
                            {
                                x = startX;
                                y += 20;
                                text = osAmountCaption + ":" + DbModule.gCurrency + " " + string.Format(this.fmtStr, customerBalance) + "/-";
                                e.Graphics.DrawString(text, osFont, Brushes.Black, (float)x, (float)y);
                                textSize = e.Graphics.MeasureString(text, osFont);
                                y = y + (int)textSize.Height + 3;
                                text = billAmountCaption + ":" + DbModule.gCurrency + " " + this.lblGrandTotal.Text + "/-";
                                textSize = e.Graphics.MeasureString(text, paymentTwoLines ? paymentFont : contentFont);
                                e.Graphics.DrawString(text, paymentTwoLines ? paymentFont : contentFont, Brushes.Black, (float)x, (float)y);
                                x = 150;
                                if (paymentTwoLines)
                                {
                                    y = y + (int)textSize.Height + 3;
                                    x = startX;
                                }
                                e.Graphics.DrawString(billPaymentCaption + ":" + DbModule.gCurrency + " " + this.txtCurrency.Text + "/-", paymentTwoLines ? paymentFont : contentFont, Brushes.Black, (float)x, (float)y);
                                text = balanceCaption + ":" + DbModule.gCurrency + " " + string.Format(this.fmtStr, customerBalance + float.Parse(this.lblGrandTotal.Text) - float.Parse(this.txtCurrency.Text)) + "/-";
                                y = y + (int)textSize.Height + 3;
                                x = startX;
                                e.Graphics.DrawString(text, runningTotalFont, Brushes.Black, (float)x, (float)y);
                            }
                            else
                            {
                                // Other paper sizes draw a two-by-two box, split at half the paper
                                // width: outstanding and bill amount on top, payment and new
                                // balance below.
                                halfWidth = paperWidth / 2;
                                y += 30;
                                // tableTop is reused as the box top, 5 pixels above the first row.
                                tableTop = y - 5;
                                x = startX;
                                e.Graphics.DrawLine(Pens.Black, new Point(x, tableTop), new Point(leftMargin + paperWidth, tableTop));
                                text = osAmountCaption + ":" + DbModule.gCurrency + " " + customerBalance.ToString("#,##0.00") + "/-";
                                x = startX;
                                x += CModule.rjjw(text, halfWidth, smallFont, e.Graphics);
                                e.Graphics.DrawString(text, smallFont, Brushes.Black, (float)x, (float)y);
                                text = billAmountCaption + ":" + DbModule.gCurrency + " " + float.Parse(this.lblGrandTotal.Text).ToString("#,##0.00") + "/-";
                                x = startX + halfWidth;
                                x += CModule.rjjw(text, halfWidth, smallFont, e.Graphics);
                                e.Graphics.DrawString(text, smallFont, Brushes.Black, (float)x, (float)y);
                                y += 20;
                                x = startX;
                                e.Graphics.DrawLine(Pens.Black, new Point(x, y), new Point(leftMargin + paperWidth, y));
                                text = billPaymentCaption + ":" + DbModule.gCurrency + " " + float.Parse(this.txtCurrency.Text).ToString("#,##0.00") + "/-";
                                y += 5;
                                x = startX;
                                x += CModule.rjjw(text, halfWidth, smallFont, e.Graphics);
                                e.Graphics.DrawString(text, smallFont, Brushes.Black, (float)x, (float)y);
                                text = balanceCaption + ":" + DbModule.gCurrency + " " + (customerBalance + float.Parse(this.lblGrandTotal.Text) - float.Parse(this.txtCurrency.Text)).ToString("#,##0.00") + "/-";
                                x = startX + halfWidth;
                                x += CModule.rjjw(text, halfWidth, runningTotalFont, e.Graphics);
                                e.Graphics.DrawString(text, runningTotalFont, Brushes.Black, (float)x, (float)y);
                                textSize = e.Graphics.MeasureString(text, runningTotalFont);
                                lineHeight = (int)textSize.Height;
                                y = y + lineHeight + 5;
                                x = startX;
                                e.Graphics.DrawLine(Pens.Black, new Point(x, y), new Point(leftMargin + paperWidth, y));
                                x = startX;
                                e.Graphics.DrawLine(Pens.Black, new Point(x, tableTop), new Point(x, y));
                                x = leftMargin + halfWidth;
                                e.Graphics.DrawLine(Pens.Black, new Point(x, tableTop), new Point(x, y));
                                x += halfWidth;
                                e.Graphics.DrawLine(Pens.Black, new Point(x, tableTop), new Point(x, y));
                            }
                        }
                    }
                    // Combined box for chkExpOsBalTogether. It shows expenses beside the
                    // outstanding amount, the second expense beside the payment, an optional cash
                    // discount and rounding row, then the bill amount beside the balance. The
                    // rounding here comes from a billTotal that left out the expense lines.
                    if (this.chkExpOsBalTogether.Checked)
                    {
                        rounded = this.salesRounded ? this.findRounded(billTotal) : 0.0f;
                        tableTop = y + 4;
                        y += 15;
                        halfWidth = paperWidth / 2;
                        text = textInfo.ToTitleCase(textInfo.ToLower(this.lblExpense.Text.Replace(" [F7]", ""))) + " " + DbModule.gCurrency + ". " + this.txtExpense.Text + "/-";
                        x = startX;
                        x += CModule.rjjw(text, halfWidth, smallFont, e.Graphics);
                        e.Graphics.DrawString(text, smallFont, Brushes.Black, (float)x, (float)y);
                        text = osAmountCaption + " " + DbModule.gCurrency + ". " + customerBalance.ToString("#,##0.00") + "/-";
                        x = startX + halfWidth;
                        x += CModule.rjjw(text, halfWidth, smallFont, e.Graphics);
                        e.Graphics.DrawString(text, smallFont, Brushes.Black, (float)x, (float)y);
                        y += 20;
                        x = startX;
                        e.Graphics.DrawLine(Pens.Black, new Point(x, y), new Point(leftMargin + paperWidth, y));
                        text = textInfo.ToTitleCase(textInfo.ToLower(this.lblExpense2.Text.Replace(" [F8]", ""))) + " " + DbModule.gCurrency + ". " + this.txtExpense2.Text + "/-";
                        y += 5;
                        x = startX;
                        x += CModule.rjjw(text, halfWidth, smallFont, e.Graphics);
                        e.Graphics.DrawString(text, smallFont, Brushes.Black, (float)x, (float)y);
                        text = billPaymentCaption + " " + DbModule.gCurrency + ". " + float.Parse(this.txtCurrency.Text).ToString("#,##0.00") + "/-";
                        x = startX + halfWidth;
                        x += CModule.rjjw(text, halfWidth, smallFont, e.Graphics);
                        e.Graphics.DrawString(text, smallFont, Brushes.Black, (float)x, (float)y);
                        y += 20;
                        x = startX;
                        e.Graphics.DrawLine(Pens.Black, new Point(x, y), new Point(leftMargin + paperWidth, y));
                        // The cash discount goes in the left cell. The rounding goes in the right
                        // half after it, or in the left half when there is no discount.
                        if (rounded != 0f || float.Parse(this.txtLessRs.Text) > 0f)
                        {
                            y += 5;
                            if (float.Parse(this.txtLessRs.Text) > 0f)
                            {
                                text = "Less Cash Discount " + DbModule.gCurrency + ". " + this.txtLessRs.Text + "/-";
                                x += CModule.rjjw(text, halfWidth, smallFont, e.Graphics);
                                e.Graphics.DrawString(text, smallFont, Brushes.Black, (float)x, (float)y);
                                x = startX + halfWidth;
                            }
                            if (rounded != 0f)
                            {
                                text = "Rounded " + DbModule.gCurrency + ". " + string.Format(this.fmtStr, rounded) + "/-";
                                x += CModule.rjjw(text, halfWidth, smallFont, e.Graphics);
                                e.Graphics.DrawString(text, smallFont, Brushes.Black, (float)x, (float)y);
                            }
                            x = startX;
                            y += 20;
                            e.Graphics.DrawLine(Pens.Black, new Point(x, y), new Point(leftMargin + paperWidth, y));
                            y += 5;
                        }
                        // The bill amount here and the balance both use lblGrandTotal.
                        text = billAmountCaption + " " + DbModule.gCurrency + ". " + float.Parse(this.lblGrandTotal.Text).ToString("#,##0.00") + "/-";
                        y += 5;
                        x = startX;
                        x += CModule.rjjw(text, halfWidth, smallFont, e.Graphics);
                        e.Graphics.DrawString(text, smallFont, Brushes.Black, (float)x, (float)y);
                        // The balance is the old balance plus the grand total minus the amount
                        // paid, drawn in the running total font.
                        text = balanceCaption + " " + DbModule.gCurrency + ". " + (customerBalance + float.Parse(this.lblGrandTotal.Text) - float.Parse(this.txtCurrency.Text)).ToString("#,##0.00") + "/-";
                        x = startX + halfWidth;
                        x += CModule.rjjw(text, halfWidth, runningTotalFont, e.Graphics);
                        e.Graphics.DrawString(text, runningTotalFont, Brushes.Black, (float)x, (float)y);
                        textSize = e.Graphics.MeasureString(text, runningTotalFont);
                        lineHeight = (int)textSize.Height;
                        y = y + lineHeight + 5;
                        x = startX;
                        e.Graphics.DrawLine(Pens.Black, new Point(x, y), new Point(leftMargin + paperWidth, y));
                        x = startX;
                        e.Graphics.DrawLine(Pens.Black, new Point(x, tableTop), new Point(x, y));
                        x = leftMargin + halfWidth;
                        e.Graphics.DrawLine(Pens.Black, new Point(x, tableTop), new Point(x, y));
                        x += halfWidth;
                        e.Graphics.DrawLine(Pens.Black, new Point(x, tableTop), new Point(x, y));
                    }
                    // Last page of a non-order bill: no more pages are requested, and pageNumber
                    // advances once per completed bill.
                    e.HasMorePages = false;
                    ++this.pageNumber;
                }
            }
            catch (Exception ex)
            {
                // Cancelling stops the print job, and the message box shows the exception's own
                // text.
                e.Cancel = true;
                MessageBox.Show(ex.Message);
            }
        }
    }
}
