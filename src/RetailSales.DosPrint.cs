/*
 * Renders the current sale in grid g1 as a fixed-width text bill with printer control characters,
 * writes it to printOutDoc.prn in the configured printing-media folder, then starts pbat.bat. The
 * click handler first refuses to print a bill whose totals differ from the values kept in control
 * tags, and counts the leading filled rows. It then reads layout flags from the application
 * settings and captions from registryTable; the same SQL batch marks the sale as printed. Next it
 * writes the page header, the column header, one line per item and blank filler rows. Every
 * panelSize rows it writes a sub-total, page number, repeated header and brought-forward line.
 * Running totals gathered per row feed those tails, the grand-total row, the tax-slab lines and
 * the closing summary, which lists charges, discount, rounding, grand total, words, payment,
 * declarations and footer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Management;
using System.Configuration;
using System.Diagnostics;

namespace Welsaren
{
    /// <summary>
    /// Summary description for RetailSales.
    /// </summary>
    public partial class RetailSales : System.Windows.Forms.Form
    {
        private void btnPrintDos_Click(object sender, System.EventArgs e)
        {
            // The bar runs on a 0–200 scale. It is moved to 25 here, 100 once the registry query
            // has run, 150 after captions load and 199 after the batch file starts.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; mainPgbar.Value = 25;

            // n ends up as the count of leading item rows that will be printed. i is reused as the
            // index of several later loops, so its value is never carried from one block to the
            // next.
            int i = 0, n = 0;
            DataGridViewRow row;
            string taxNonTaxSum = "0", expiry = "", batchNo = "", rate = "", mrp = "", taxRate = "0";
            string tmp = "", grandTotalInWords = "", gtRowParticularsCapt = "", gtParticularsCapt = "";
            bool softwareByInPrinting = false;
            string showSaveRs = "0", blankLineAfterBillNo = "0";
            bool verticalLine = true;
            int panelSize = 0, pgNo = 0, pageNoc = 1;
            string showCustomerBalance = "", currency2 = "", currency3 = "";

            try
            {
                // The tag's number is compared against the live totals below; a value of 0 or less
                // skips the edit check entirely and allows printing.
                tmp = btnPdfPrint.Tag.ToString();
                // The check applies only when txtDmg.Tag is "N" and the changes flag is set, so an
                // unchanged bill prints without comparison.
                if (txtDmg.Tag.ToString().Equals("N") && changes && float.Parse(tmp) > 0)
                {
                    // A mismatch in either the grand total or the balance blocks printing. For
                    // example, a tag of 500.00 against a grand total label of 520.00 shows the
                    // warning and returns before any file is opened.
                    if (float.Parse(tmp) != float.Parse(lblGrandTotal.Text) || float.Parse(txtBalance.Tag.ToString()) != float.Parse(txtBalance.Text))
                    {
                        tmp = "Modifications made to the Bill, Click EDIT to Save the Bill, then Try to Print";
                        MessageBox.Show(tmp, "[Unauthorised Print Attempt!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                // Visits every grid row except the last and stops at the first row whose ic or it
                // cell is empty; the n-- undoes the count taken for that row. For rows A, B, an
                // empty row, then C, n is 2, so rows after a gap are never printed.
                for (i = 0; i < g1.Rows.Count - 1; i++)
                {
                    row = g1.Rows[i];
                    n++;
                    if (row.Cells[ic].Value.ToString().Equals("") || row.Cells[it].Value.ToString().Equals(""))
                    {
                        n--;
                        break;
                    }
                }
                // fillXtraItemNames receives the row count just found, so it works on the same
                // rows that will be printed.
                if (optXtraName.Checked) { fillXtraItemNames(n, true); }
            }
            catch (Exception) { }
            // When no leading row is filled, no file is created and nothing is printed.
            if (n > 0)
            {
                // Each is a single-character string written at the start of a line. It sets how
                // the printer renders that line, and the width arithmetic at each use depends on
                // it.
                string doubleWidth = new string((char)14, 1);
                string condensed = new string((char)15, 1);
                string companyName = "", billCaption = "", cess = "", printHeader = "", secondLine = "", thirdLine = "";
                // The default "NA" is two characters long. The greeting block near the end only
                // prints text longer than five characters, so it stays off unless the registry
                // supplies a greeting.
                string greet = "NA";
                string qtyStr = "", discount = "", taxAmt = "", taxAmt2 = "";
                string showQuantityTotal = "0";
                // netTotal is rebuilt only to work out the rounding amount. The grand total that
                // is printed comes from lblGrandTotal, not from this sum.
                float cessTotal = 0, netTotal = 0, roundOff = 0;
                string printMedia = "", dosLine = "", itemName = "";
                float qtyTotal = 0, disTotal = 0;
                int pullDownPaper = 0, pushUpPaper = 0, qtyWidth = 0, betweenHeaderBody = 0;
                StreamWriter sOut = null;
                FileStream fileStream = null;
                bool taxBill = false, showMrpCol = false;
                // taxWidth starts at 7 but is replaced once the captions load. It then becomes the
                // length of the rate caption plus three.
                int leftMargin = 0, lineWidth = 0, rateWidth = 0, totalWidth = 0, cNameWidth = 0, taxWidth = 7;
                int batchWidth = 0, codeWidth = 0, freeWidth = 0;
                float taxTotal = 0, taxTotal2 = 0, grossTotal = 0, netValueTotal = 0, amountTotal = 0;
                string paperSize = "", dosColHeader = "", particulars = "", amount = "0", showTaxableSeperately2 = "";
                string cstbillCaptionR1 = "", cstbillCaptionR2 = "", gross = "0", netValue = "0";
                // Minimum number of body lines in the bill; the filler loop pads up to this count
                // after the item rows.
                string fixedLines = txtFixedLines.Text;
                bool showGrossAmt = false, showDiscountc = false, showsGSTcGSTinColumn = false;
                string vatRateCaption = "Tx";
                bool tinBill = false, showCstNo = false;
                string drugNo = "0";
                float freeTotal = 0;
                bool dgllType = false, showTobePrepared = false, showDeclaration = false, showDeclarationG = false;
                string drugNow = "", declarationline = "", declarationline2 = "", techniqalName = "";
                bool showCompany = false, showDoctor = false;
                string showTaxSeperately2 = "0", showSexInSales = "0", paidBill = "0", savedRsCaption = "", itemCode = "";
                string showPatientName = "0";
                bool prntBatchExpiry = false;
                string showThirdLineFontWidth = "0", zeroLine = "", showTaxSeperately = "N", showPackLt = "0";
                string cstbillCaptionW1 = "", cstbillCaptionW2 = "";
                string netAmountHeader = "Net Amt";
                bool showNetValue = false, showQtyAs00 = false;
                string vatColumnCaption = "VAT", companyTINcaption = "", customerTINcaption = "", companyCSTcaption = "";
                string authorisedBySign = "";
                bool supplierInBill = false;
                string salesBySign = "", mrpBefRate = "0", showCustTin = "0", hsnCodeCaption = "", particularsCaption = "";
                bool spaceB4VerticalLine = false, showMfgInPrint = true;
                string mfgName = "", qtyTotalStr = "", freeTotalStr = "", showTaxRatewiseInPrint = "0";
                // Up to ten rows of [tax rate, taxable value]. A rate of -1 marks an unused row.
                // Filled only when rate-wise printing is on.
                float[,] taxSlabs = new float[10, 2];
                string headerLeftAlign = "1", drugNow2 = "", cstno2 = "", opframe = "0", freeCaption = "", sizeStr = "", freeQty = "";
                string[] parts = null;
                bool printPackAlso = false, printDiscRts = false, showFreeAs00 = false, showXtraPageCaptionFull = false;
                // Uses en-US casing without user overrides. It is used only to title-case item
                // names when chkMRsearch.Tag is "0".
                System.Globalization.TextInfo ti = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                string gstDeclaration = "";
                bool batchAfterParticular = false;
                string cashSavedBlock = "", showMedDeclar1 = "", showMedDeclar2 = "", prinedBy = "";
                int mfgWidth = 0;
                bool netTotalRightAlign = false;
                // Customer balance taken from the tab page tag. It is read once here and used only
                // in the O/s balance line near the end.
                float currBalc = Single.Parse(tabPage8.Tag.ToString());
                try
                {
                    // The setting is joined straight to the file name, so it must end with a path
                    // separator. A value of X:\prn\ gives X:\prn\printOutDoc.prn.
                    printMedia = ConfigurationManager.AppSettings["printingMedia"];
                    // FileMode.Create truncates an existing file, so each print replaces the
                    // previous output instead of appending to it.
                    fileStream = new FileStream(printMedia + "printOutDoc.prn", FileMode.Create);
                    sOut = new StreamWriter(fileStream);
                }
                catch (Exception pmex)
                {
                    tmp = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // Errors whose text mentions "privilege" get the drive hint. Any other error
                    // shows its own message together with the configured folder. In both cases the
                    // handler returns without printing.
                    MessageBox.Show(pmex.ToString().Contains("privilege") ? tmp : pmex.Message.ToString() + " " + printMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                try
                {
                    // Each flag is true only for the exact value "1". A missing key leaves tmp
                    // null, so Equals throws. The empty catch at the end of this block then leaves
                    // every later setting at its default.
                    tmp = ConfigurationManager.AppSettings["showTaxRate"];
                    taxBill = tmp.Equals("1") ? true : false;
                    tmp = ConfigurationManager.AppSettings["showGrossAmountInBill"];
                    showGrossAmt = tmp.Equals("1") ? true : false;
                    tmp = ConfigurationManager.AppSettings["showDiscountInBill"];
                    showDiscountc = tmp.Equals("1") ? true : false;
                    tmp = ConfigurationManager.AppSettings["showTinNo"];
                    tinBill = tmp.Equals("1") ? true : false;
                    tmp = ConfigurationManager.AppSettings["showCompanyInDoubleFont"];
                    dgllType = tmp.Equals("1") ? true : false;
                    // A form tag containing "Ws" selects the wholesale keys. panelSize is the
                    // number of item rows per printed page and drives every page-break test below.
                    if (this.Tag.ToString().Contains("Ws")) //Whole sale bill
                    {
                        tmp = ConfigurationManager.AppSettings["showTobePreparedW"];
                        showTobePrepared = tmp.Equals("1") ? true : false;
                        tmp = ConfigurationManager.AppSettings["showDeclarationW"];
                        showDeclaration = tmp.Equals("1") ? true : false;
                        tmp = ConfigurationManager.AppSettings["wBillPageSize"];
                        panelSize = Int32.Parse(tmp);
                    }
                    else
                    {
                        tmp = ConfigurationManager.AppSettings["showTobePrepared"];
                        showTobePrepared = tmp.Equals("1") ? true : false;
                        tmp = ConfigurationManager.AppSettings["showDeclaration"];
                        showDeclaration = tmp.Equals("1") ? true : false;
                        tmp = ConfigurationManager.AppSettings["rBillPageSize"];
                        panelSize = Int32.Parse(tmp);
                    }
                    tmp = ConfigurationManager.AppSettings["showDeclarationG"];
                    showDeclarationG = tmp.Equals("1") ? true : false;
                    tmp = ConfigurationManager.AppSettings["showCompanyInEstimate"];
                    showCompany = tmp.Equals("1") ? true : false;
                    tmp = ConfigurationManager.AppSettings["showMrpInRBill"];
                    showMrpCol = tmp.Equals("1") ? true : false;
                    tmp = ConfigurationManager.AppSettings["showNetValueInBill"];
                    showNetValue = tmp.Equals("1") ? true : false;
                    tmp = ConfigurationManager.AppSettings["showQtyAs00"];
                    showQtyAs00 = tmp.Equals("1") ? true : false;
                    paidBill = ConfigurationManager.AppSettings["showPaidBalanceSale"];
                    showThirdLineFontWidth = ConfigurationManager.AppSettings["thirdLineDoubleFontSale"];
                    showTaxSeperately = ConfigurationManager.AppSettings["showTaxSeperately"];
                    showTaxSeperately2 = ConfigurationManager.AppSettings["showTaxAsSimpleSum"];
                    showPackLt = ConfigurationManager.AppSettings["showUnitWithQty"];
                    taxNonTaxSum = ConfigurationManager.AppSettings["showTaxAndNonTaxSum"];
                    // Only the text before the first ';' counts, so a value of "3;2" gives 3 blank
                    // lines between header and body.
                    betweenHeaderBody = Int32.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"].Split(';')[0]);
                    leftMargin = Int32.Parse(ConfigurationManager.AppSettings["leftMargin"]);
                    paperSize = ConfigurationManager.AppSettings["paperSize"];
                    lineWidth = Int32.Parse(ConfigurationManager.AppSettings["paperWidth"]);
                    rateWidth = Int32.Parse(ConfigurationManager.AppSettings["rateWidth"]);
                    totalWidth = Int32.Parse(ConfigurationManager.AppSettings["totalWidth"]);
                    qtyWidth = Int32.Parse(ConfigurationManager.AppSettings["qtyWidth"]);
                    codeWidth = Int32.Parse(ConfigurationManager.AppSettings["codeWidth"]);
                    batchWidth = Int32.Parse(ConfigurationManager.AppSettings["batchWidth"]);
                    showQuantityTotal = ConfigurationManager.AppSettings["showQuantityTotal"];
                    showPatientName = ConfigurationManager.AppSettings["showPatientDetails"];
                    pullDownPaper = Int32.Parse(ConfigurationManager.AppSettings["pullPaperDown"]);
                    pushUpPaper = Int32.Parse(ConfigurationManager.AppSettings["pushPaperUp"]);
                    Int32.Parse(ConfigurationManager.AppSettings["colspan4Expenses"]);
                    drugNo = ConfigurationManager.AppSettings["showDrugLicNo"];

                    //For Esimate Qutn Bills.. Suppress Taxes
                    if (!taxParamsEstQtn && spgType == 0)
                    {
                        // Turning off the tax column and separate tax also makes each row's amount
                        // gross minus discount in the amount selection below.
                        taxBill = false;
                        showTaxSeperately = "N";
                    }
                    // Counts pages by the same test that later closes a page after a row. With
                    // panelSize 10 and n 25, rows i=9 and i=19 qualify, so pageNoc is 3. The i > 1
                    // guard stops the first two rows from closing a page when panelSize is 1 or 2.
                    for (i = 0; i < n; i++)
                    {
                        if ((i + 1) % panelSize == 0 && i > 1)
                        {
                            pageNoc++;
                        }
                    }
                }
                catch (Exception) { }
                try
                {
                    try
                    {
                        // One batch sets printed='Y' on the sale identified by @srcId and then
                        // selects the registry rows for the listed keys. The UPDATE returns no
                        // result set, so the reader gets the SELECT rows. Only keys named in the
                        // IN list can reach the loop below.
                        string getRegVal = "update salesMaster set printed='Y' where srcId=@srcId;select * from registryTable where fentry in("
                            + "'taxBillCaptionW1','taxBillCaptionW2','netAmountCap','gstDeclaration','showTaxBillCaptionW1','showTaxBillCaptionW2','taxBillCaptionR1','taxBillCaptionR2',"
                            + "'xtraPageCaptionFull','showTaxBillCaptionR1','showTaxBillCaptionR2','showGrandTotalInWords','gtRowParticularsCaption','currency2','currency3','gtParticularsCaption',"
                            + "'blankLineAfterBillNo','showSavedRsInSaleBill','declarationLine1','quotationName','declarationLine2','showsGSTcGSTAsSum','supplierInBill','estimateName',"
                            + "'showSexAgeInSales','showDoctorInPrint','showBatchExpiry','showMedicalDeclaration','printHeader','vatColumnCaption','drugLicNo','wSaleBillCaption',"
                            + "'retailBillCaption','savedRsInSaleBillCaption','showCstNo','companyTINcaption','customerTINcaption','companyCSTcaption','vatRateCaption','showsGSTcGSTinColumn',"
                            + "'authorisedCaption','salesToCaption','greetings','mrpB4Rate467Inch','showCustTin','itemNameInBlock','hsnCodeCaption','particularsCaption','spaceB4VerticalLine',"
                            + "'showMfgInPrint','sizeCaption','showTaxRatewiseInPrint','headerLeftAlign','drugLicNo2','cstCaption','hospital','freeCaption','hospitalDrInNextLine',"
                            + "'printPackInWsale','printDiscRateInWsale','showFreeAs00','printedByCaption','showCustomerBalance','savedAfterPaidBalance','declarationLine1M',"
                            + "'declarationLine2M','softwareByInPrinting','batchAfterParticulars','mfgWidthSales','showVerticalLine','netTotalAreaRalign')";
                        cmdT.CommandText = getRegVal;
                        cmdT.Parameters.Clear();
                        // The sale's id comes from txtEntryNo.Tag rather than the visible text.
                        cmdT.Parameters.AddWithValue("@srcId", txtEntryNo.Tag.ToString());
                        SqlDataReader reader = cmdT.ExecuteReader();
                        mainPgbar.Value = 100;
                        // Each registry row is a key in column 0 and a value in column 1. Rows
                        // arrive in any order, and each is tested against both chains below.
                        while (reader.Read())
                        {
                            // The else-if chain assigns at most one variable per row.
                            // wSaleBillCaption applies only to "Ws" forms and retailBillCaption
                            // only to others; estimateName applies only when spgType is 0 and
                            // quotationName only when it is 2. showGrandTotalInWords and
                            // printHeader get ";0" appended, so an empty value still has a first
                            // character for the later Substring(0, 1) test; that character is ";",
                            // which counts as off. greetings gets ";12", which is split off again
                            // after the loop. itemNameInBlock is stored in chkMRsearch.Tag, and
                            // mfgWidthSales must be an integer.
                            if (this.Tag.ToString().Contains("Ws") && reader[0].ToString().Equals("wSaleBillCaption")) { billCaption = reader[1].ToString(); }
                            else if (!this.Tag.ToString().Contains("Ws") && reader[0].ToString().Equals("retailBillCaption")) { billCaption = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("showsGSTcGSTAsSum")) { showTaxableSeperately2 = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("estimateName") && spgType == 0) { techniqalName = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("quotationName") && spgType == 2) { techniqalName = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("showGrandTotalInWords")) { grandTotalInWords = reader[1].ToString() + ";0"; }
                            else if (reader[0].ToString().Equals("gtRowParticularsCaption")) { gtRowParticularsCapt = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("spaceB4VerticalLine")) { spaceB4VerticalLine = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("showCstNo")) { showCstNo = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("gstDeclaration")) { gstDeclaration = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("supplierInBill")) { supplierInBill = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("showMfgInPrint")) { showMfgInPrint = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("xtraPageCaptionFull")) { showXtraPageCaptionFull = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("softwareByInPrinting")) { softwareByInPrinting = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("showsGSTcGSTinColumn")) { showsGSTcGSTinColumn = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("showCustTin")) { showCustTin = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("itemNameInBlock")) { chkMRsearch.Tag = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("gtParticularsCaption")) { gtParticularsCapt = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("blankLineAfterBillNo")) { blankLineAfterBillNo = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("showSavedRsInSaleBill")) { showSaveRs = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("freeCaption")) { freeCaption = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("currency2")) { currency2 = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("currency3")) { currency3 = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("netAmountCap")) { netAmountHeader = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("printPackInWsale")) { printPackAlso = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("printDiscRateInWsale")) { printDiscRts = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("showVerticalLine")) { verticalLine = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("printHeader")) { printHeader = reader[1].ToString() + ";0"; }
                            else if (reader[0].ToString().Equals("declarationLine1")) { declarationline = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("declarationLine2")) { declarationline2 = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("showSexAgeInSales")) { showSexInSales = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("showDoctorInPrint")) { showDoctor = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("batchAfterParticulars")) { batchAfterParticular = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("showBatchExpiry")) { prntBatchExpiry = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("vatColumnCaption")) { vatColumnCaption = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("vatRateCaption")) { vatRateCaption = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("companyTINcaption")) { companyTINcaption = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("customerTINcaption")) { customerTINcaption = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("companyCSTcaption")) { companyCSTcaption = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("drugLicNo")) { drugNow = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("drugLicNo2")) { drugNow2 = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("cstCaption")) { cstno2 = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("savedAfterPaidBalance")) { cashSavedBlock = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("headerLeftAlign")) { headerLeftAlign = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("savedRsInSaleBillCaption")) { savedRsCaption = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("authorisedCaption")) { authorisedBySign = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("salesToCaption")) { salesBySign = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("mrpB4Rate467Inch")) { mrpBefRate = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("greetings")) { greet = reader[1].ToString() + ";12"; }
                            else if (reader[0].ToString().Equals("hsnCodeCaption")) { hsnCodeCaption = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("particularsCaption")) { particularsCaption = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("showTaxRatewiseInPrint")) { showTaxRatewiseInPrint = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("showFreeAs00")) { showFreeAs00 = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("netTotalAreaRalign")) { netTotalRightAlign = reader[1].ToString().Equals("1") ? true : false; }
                            else if (reader[0].ToString().Equals("hospitalDrInNextLine")) { opframe = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("showCustomerBalance")) { showCustomerBalance = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("declarationLine1M")) { showMedDeclar1 = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("declarationLine2M")) { showMedDeclar2 = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("printedByCaption")) { prinedBy = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("mfgWidthSales")) { mfgWidth = Int32.Parse(reader[1].ToString()); }

                            // A second, independent chain. "SalesWs" forms take the W keys and
                            // other forms take the R keys. Either way, the caption text lands in
                            // cstbillCaptionR1/R2 and the show values in cstbillCaptionW1/W2. Both
                            // sets are passed to prinDosPageHeader.
                            if (this.Tag.ToString().Contains("SalesWs"))
                            {
                                if (reader[0].ToString().Equals("taxBillCaptionW1")) { cstbillCaptionR1 = reader[1].ToString(); }
                                else if (reader[0].ToString().Equals("taxBillCaptionW2")) { cstbillCaptionR2 = reader[1].ToString(); }
                                else if (reader[0].ToString().Equals("showTaxBillCaptionW1")) { cstbillCaptionW1 = reader[1].ToString(); }
                                else if (reader[0].ToString().Equals("showTaxBillCaptionW2")) { cstbillCaptionW2 = reader[1].ToString(); }
                            }
                            else if (reader[0].ToString().Equals("taxBillCaptionR1")) { cstbillCaptionR1 = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("taxBillCaptionR2")) { cstbillCaptionR2 = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("showTaxBillCaptionR1")) { cstbillCaptionW1 = reader[1].ToString(); }
                            else if (reader[0].ToString().Equals("showTaxBillCaptionR2")) { cstbillCaptionW2 = reader[1].ToString(); }
                        }
                        // The reader has to be closed before cmdT or its connection can run
                        // anything else. Clearing the parameters leaves cmdT ready for other code
                        // that reuses it.
                        reader.Close();
                        cmdT.Parameters.Clear();
                        mainPgbar.Value = 150;
                        // Column widths follow the captions. With the default rate caption "Tx",
                        // taxWidth is 5. freeWidth is the exact length of the free-quantity
                        // caption.
                        taxWidth = vatRateCaption.Length + 3;
                        freeWidth = freeCaption.Length;
                        // The split tax columns are kept only when tax is shown in columns ("C")
                        // on "Others" paper. Any other combination turns them off, even if the
                        // registry asked for them.
                        showsGSTcGSTinColumn = !showTaxSeperately.Equals("C") || !paperSize.Equals("Others") ? false : showsGSTcGSTinColumn;
                        // Drops the ";12" suffix added while reading, leaving only the stored
                        // greeting text.
                        parts = greet.Split(new char[] { ';' });
                        greet = parts[0];
                        // The company name and address lines are filled only when the header flag
                        // starts with "1". Otherwise empty strings reach prinDosPageHeader.
                        if (printHeader.Substring(0, 1).Equals("1"))
                        {
                            companyName = DbModule.companyName;
                            secondLine = DbModule.secondLine;
                            thirdLine = DbModule.thirdLine;
                            zeroLine = DbModule.zeroLine;
                        }
                        // Writes one escape-prefixed control line per pullDownPaper count before
                        // anything else, so the output begins with them.
                        for (i = 1; i <= pullDownPaper; i++)
                        {
                            sOut.WriteLine(new string((char)27, 1) + "j" + "H");
                        }
                        sOut.WriteLine("");
                        // Item codes stay enabled only for spgType 1 or 9, or when taxParamsEstQtn
                        // is set. Every other bill type forces "N", and this overwrites the form
                        // field for later calls.
                        showCode = !showCode.Equals("N") && (spgType == 1 || spgType == 9 || taxParamsEstQtn) ? showCode : "N";
                        // The final argument is true for the first page. Later pages pass
                        // showXtraPageCaptionFull instead.
                        prinDosPageHeader(sOut, printHeader, headerLeftAlign, tinBill, showCstNo, leftMargin, companyCSTcaption, companyTINcaption, showCompany, zeroLine, lineWidth, dgllType,
                            companyName, secondLine, thirdLine, showThirdLineFontWidth, drugNo, drugNow, cstbillCaptionW1, cstbillCaptionW2, cstbillCaptionR1, cstbillCaptionR2, drugNow2,
                            customerTINcaption, cstno2, billCaption, techniqalName, showCustTin, betweenHeaderBody, blankLineAfterBillNo, medicalStore, showPatientName, showSexInSales,
                            showDoctor, opframe, salesBySign, true);
                        // Besides returning the header text, this sets cNameWidth through ref.
                        // That value is the particulars width used to truncate names and to lay
                        // out every row, tail and filler line.
                        dosColHeader = printDosColHeader(paperSize, lineWidth, taxBill, taxWidth, rateWidth, qtyWidth, totalWidth, particularsCaption, vatRateCaption, showMrpCol, showCode,
                            codeWidth, showDiscountc, showGrossAmt, showNetValue, showTaxSeperately, medicalStore, prntBatchExpiry, hsnCodeCaption, mrpBefRate, batchWidth, vatColumnCaption,
                            verticalLine, showsGSTcGSTinColumn, showMfgInPrint, spaceB4VerticalLine, freeCaption, printDiscRts, printPackAlso, freeWidth, ref cNameWidth,
                            batchAfterParticular, mfgWidth, netAmountHeader);
                        // Every ordinary body line starts with condensed and the left margin.
                        string lead = condensed + new string(' ', leftMargin);
                        // The horizontal rule is exactly lineWidth dashes. It frames the column
                        // header, page tails, grand-total row and footer.
                        string rule = new string('-', lineWidth);
                        // When set, every vertical-line cell gets one space before its closing
                        // bar, and filler cells match so the columns stay aligned.
                        string vs = spaceB4VerticalLine ? " " : "";
                        // Rule, header, rule: the same three lines are repeated at the top of
                        // every continuation page.
                        sOut.WriteLine(lead + rule);
                        sOut.WriteLine(lead + dosColHeader);
                        sOut.WriteLine(lead + rule);
                        // Only the first n rows are printed. Rows after the first empty one are
                        // ignored here and in the tax-slab pass.
                        for (i = 0; i < n; i++)
                        {
                            // Starts a continuation page just before the first row of each new
                            // panel. With panelSize 10, this fires at i=10 and i=20, right after
                            // the page closed at i=9 and i=19. The running totals at this point
                            // cover all earlier rows.
                            if ((i + 1) % panelSize == 1 && i > 1)
                            {
                                prinDosPageHeader(sOut, printHeader, headerLeftAlign, tinBill, showCstNo, leftMargin, companyCSTcaption, companyTINcaption, showCompany, zeroLine, lineWidth, dgllType,
                                    companyName, secondLine, thirdLine, showThirdLineFontWidth, drugNo, drugNow, cstbillCaptionW1, cstbillCaptionW2, cstbillCaptionR1, cstbillCaptionR2, drugNow2,
                                    customerTINcaption, cstno2, billCaption, techniqalName, showCustTin, betweenHeaderBody, blankLineAfterBillNo, medicalStore, showPatientName, showSexInSales,
                                    showDoctor, opframe, salesBySign, showXtraPageCaptionFull);
                                sOut.WriteLine(lead + rule);
                                sOut.WriteLine(lead + dosColHeader);
                                sOut.WriteLine(lead + rule);
                                // The brought-forward line shows the running totals exactly as
                                // they stood when the previous page ended.
                                dosLine = printDosColTail(paperSize, lineWidth, taxBill, taxWidth, rateWidth, qtyWidth, totalWidth, particularsCaption, vatRateCaption, showMrpCol, showCode,
                                    codeWidth, showDiscountc, showGrossAmt, showNetValue, showTaxSeperately, medicalStore, prntBatchExpiry, hsnCodeCaption, mrpBefRate, batchWidth, vatColumnCaption,
                                    verticalLine, showsGSTcGSTinColumn, showMfgInPrint, spaceB4VerticalLine, freeCaption, printDiscRts, printPackAlso, freeWidth, cNameWidth, "B/F..",
                                    showQuantityTotal, amountTotal, qtyTotalStr, grossTotal, netValueTotal, freeTotalStr, taxTotal, taxTotal2, disTotal, cessTotal, batchAfterParticular, mfgWidth);
                                sOut.WriteLine(lead + dosLine);
                                sOut.WriteLine(lead + rule);
                            }
                            row = g1.Rows[i];
                            // A space, not an empty string, is the default when a row has no
                            // batch.
                            expiry = " ";
                            batchNo = " ";
                            // showCode "C" prints the ic cell, "H" the hs cell, and any other
                            // value the cc cell. The field is only printed when showCode is not
                            // "N".
                            itemCode = showCode.Equals("C") ? row.Cells[ic].Value.ToString() : showCode.Equals("H") ? row.Cells[hs].Value.ToString() : row.Cells[cc].Value.ToString();
                            // The manufacturer name is cut to one character less than mfgWidth.
                            // With mfgWidth 4, "ABCDE" prints as "ABC".
                            mfgName = row.Cells[mf].Value.ToString().Length > mfgWidth - 1 ? row.Cells[mf].Value.ToString().Substring(0, mfgWidth - 1) : row.Cells[mf].Value.ToString();
                            // Pack size is capped at five characters, and "NA" prints as blank. It
                            // is used only in the "Others" layout with printPackAlso.
                            sizeStr = row.Cells[sz].Value.ToString().Length > 5 ? row.Cells[sz].Value.ToString().Substring(0, 5) : row.Cells[sz].Value.ToString().Equals("NA") ? "" : row.Cells[sz].Value.ToString();
                            // Expiry is read only for a real batch. A batch of "NA" prints blank
                            // and keeps the expiry as a space.
                            if (row.Cells[bh].Value.ToString() != "")
                            {
                                if (row.Cells[bh].Value.ToString() != "" && row.Cells[bh].Value.ToString() != "NA")
                                {
                                    expiry = row.Cells[ey].Value.ToString();
                                }
                                batchNo = row.Cells[bh].Value.ToString() == "NA" ? "" : row.Cells[bh].Value.ToString().Trim();
                            }
                            itemName = row.Cells[it].Value.ToString();
                            // Unless supplierInBill is on, everything from the first '[' is
                            // dropped. "Syrup [Lot2]" becomes "Syrup " with its trailing space.
                            if (!supplierInBill && itemName.Contains("["))
                            {
                                parts = itemName.Split(new char[] { '[' });
                                itemName = parts[0];
                            }
                            // When chkMRsearch.Tag is "0", the name is lowercased and then
                            // title-cased. "PARACETAMOL 500" becomes "Paracetamol 500". Any other
                            // tag keeps the name as entered.
                            tmp = chkMRsearch.Tag.ToString().Equals("0") ? ti.ToTitleCase(ti.ToLower(itemName)) : itemName;
                            // A non-blank cn cell adds " [" + xtraProdNoShort + value + "]" after
                            // the name, before the width cut, so a long name can push the bracket
                            // out of view.
                            particulars = tmp + (row.Cells[cn].Value.ToString().Trim().Equals("") ? "" : " [" + xtraProdNoShort + row.Cells[cn].Value.ToString() + "]");
                            // Names are cut to cNameWidth first, and asterisks are removed
                            // afterwards, so a name with '*' can end up shorter than the column.
                            particulars = particulars.Length > cNameWidth ? particulars.Substring(0, cNameWidth) : particulars;
                            particulars = particulars.Replace("*", "");
                            // With showUnitWithQty set to "1", the unit follows the quantity after
                            // a space. A result longer than qtyWidth is cut to that width; a
                            // shorter one is trimmed.
                            qtyStr = row.Cells[qy].Value.ToString() + (showPackLt.Equals("1") ? " " + row.Cells[uph].Value.ToString() : "");
                            qtyStr = qtyStr.Length > qtyWidth ? qtyStr.Substring(0, qtyWidth) : qtyStr.Trim();
                            taxAmt = row.Cells[tx].Value.ToString().Equals("") ? "0" : row.Cells[tx].Value.ToString();
                            // fmtStr decides the decimals. The formatted string is parsed again
                            // below, so any splits and sums use the rounded value.
                            taxAmt = string.Format(fmtStr, float.Parse(taxAmt));
                            taxAmt2 = "0";
                            // Splits the row tax by sGSTshare percent. The share goes to taxAmt
                            // and the rest to taxAmt2. Tax 18 with a share of 60 gives 10.8 and
                            // 7.2. The split has to come before taxAmt is overwritten, because
                            // both parts are computed from the original amount.
                            if (showsGSTcGSTinColumn)
                            {
                                taxAmt2 = string.Format(fmtStr, float.Parse(taxAmt) * (100f - float.Parse(sGSTshare)) / 100f);
                                taxAmt = string.Format(fmtStr, float.Parse(taxAmt) * float.Parse(sGSTshare) / 100f);
                            }
                            taxRate = row.Cells[txh].Value.ToString().Equals("") ? "0" : row.Cells[txh].Value.ToString();
                            rate = string.Format(fmtStr, float.Parse(row.Cells[rt].Value.ToString()));
                            mrp = row.Cells[rmp].Value.ToString().Equals("") ? "0" : row.Cells[rmp].Value.ToString();
                            cess = row.Cells[cs].Value.ToString().Equals("") ? "0" : row.Cells[cs].Value.ToString();
                            // With collectTax on, tax not shown separately ("N") and a rate
                            // different from the MRP, the rate is raised by the tax percent plus
                            // the per-unit cess. Rate 100, tax 12, cess 6 and quantity 3 give 100
                            // + 12 + 2 = 114.
                            if (collectTax && float.Parse(rate) != float.Parse(mrp) && showTaxSeperately.Equals("N"))
                            {
                                rate = string.Format(fmtStr, float.Parse(rate) + float.Parse(rate) * float.Parse(taxRate) / 100f + float.Parse(cess) / float.Parse(row.Cells[qy].Value.ToString()));
                            }
                            // Gross uses the possibly tax-inclusive rate. In the example above, 3
                            // × 114 = 342. Net value is gross minus the row discount.
                            gross = string.Format(fmtStr, float.Parse(row.Cells[qy].Value.ToString()) * float.Parse(rate));
                            discount = row.Cells[dc].Value.ToString().Equals("") ? "0" : row.Cells[dc].Value.ToString();
                            discount = string.Format(fmtStr, float.Parse(discount));
                            netValue = string.Format(fmtStr, float.Parse(gross) - float.Parse(discount));
                            mrp = string.Format(fmtStr, float.Parse(mrp));
                            // The amount column is gross minus discount, except in "C" mode, where
                            // both tax parts and cess are added. Gross 342, discount 12, tax 10.8
                            // + 7.2 and cess 6 give 354. Estimates without taxParamsEstQtn always
                            // use gross minus discount.
                            if (!taxParamsEstQtn && spgType == 0)
                            {
                                amount = string.Format(fmtStr, float.Parse(gross) - float.Parse(discount));
                            }
                            else if (showTaxSeperately.Equals("C"))
                            {
                                amount = string.Format(fmtStr, float.Parse(gross) - float.Parse(discount) + float.Parse(taxAmt) + float.Parse(taxAmt2) + float.Parse(cess));
                            }
                            else if (showTaxSeperately.Equals("S") || showTaxSeperately.Equals("N"))
                            {
                                amount = string.Format(fmtStr, float.Parse(gross) - float.Parse(discount));
                            }
                            // Quantity and free totals are kept as floats and also rebuilt as
                            // strings on every row, so a brought-forward or sub-total line can use
                            // them at any row.
                            qtyTotal += float.Parse(row.Cells[qy].Value.ToString());
                            tmp = row.Cells[fr].Value.ToString().Equals("") ? "0" : row.Cells[fr].Value.ToString();
                            freeTotal += float.Parse(tmp);
                            // Free quantities of zero print blank. Anything else starts as a
                            // two-decimal string.
                            freeQty = float.Parse(tmp) > 0 ? string.Format("{0:0.00}", float.Parse(tmp)) : "";
                            // Without showFreeAs00, a zero fraction is dropped and a non-zero one
                            // is kept as an integer after the point. "2.00" prints as "2" and
                            // "2.50" as "2.50".
                            if (!freeQty.Equals("") && !showFreeAs00)
                            {
                                parts = freeQty.Split(new char[] { '.' });
                                freeQty = parts[0];
                                if (parts.Length > 1)
                                {
                                    freeQty = parts[0] + (int.Parse(parts[1]) > 0 ? "." + int.Parse(parts[1]) : "");
                                }
                            }
                            // A total of 7 prints as "7" by default, or "7.00" when the 00 flag is
                            // on.
                            qtyTotalStr = !showQtyAs00 ? qtyTotal.ToString() : string.Format("{0:0.00}", qtyTotal);
                            freeTotalStr = !showFreeAs00 ? freeTotal.ToString() : string.Format("{0:0.00}", freeTotal);
                            // These sums feed the page tails and the grand-total row. They are
                            // never reset between pages, so each sub-total is cumulative from the
                            // first row.
                            disTotal += float.Parse(discount);
                            taxTotal += float.Parse(taxAmt);
                            grossTotal += float.Parse(gross);
                            netValueTotal += float.Parse(netValue);
                            taxTotal2 += float.Parse(taxAmt2);
                            amountTotal += float.Parse(amount);
                            cessTotal += float.Parse(cess);
                            // Cess is summed from the raw string and only formatted afterwards for
                            // its column.
                            cess = string.Format(fmtStr, float.Parse(cess));
                            // The 4-inch layout is compact: serial, optional MRP, particulars,
                            // rate, quantity and amount. Spaces are removed from the quantity
                            // here, so "2 box" prints as "2box".
                            if (paperSize.Equals("4Inch"))
                            {
                                dosLine = CModule.rjj((i + 1).ToString(), 2) + " "
                                    + (showMrpCol ? CModule.rjj(mrp, rateWidth) + " " : "")
                                    + CModule.Ljj(particulars, cNameWidth)
                                    + (taxBill ? CModule.rjj(taxRate, taxWidth) : "")
                                    + CModule.rjj(rate, rateWidth) + " "
                                    + CModule.rjj(qtyStr.Replace(" ", ""), qtyWidth) + " "
                                    + CModule.rjj(amount, totalWidth);
                            }
                            else if (paperSize.Equals("7Inch"))
                            {
                                // 7-inch rows come in four shapes chosen by mrpBefRate,
                                // batchAfterParticular and verticalLine. This one puts MRP before
                                // the particulars. Gross, discount, net value, tax and cess
                                // columns appear only when their flags are on. Batch and expiry go
                                // just before the amount for medical stores.
                                if (mrpBefRate.Equals("0"))
                                {
                                    dosLine = CModule.rjj((i + 1).ToString(), 2) + " "
                                        + (!showCode.Equals("N") ? CModule.Ljj(itemCode, codeWidth) : "")
                                        + (showMrpCol ? CModule.rjj(mrp, rateWidth) + " " : "")
                                        + CModule.Ljj(particulars, cNameWidth)
                                        + (taxBill ? CModule.rjj(taxRate, taxWidth) : "")
                                        + CModule.rjj(rate, rateWidth) + " "
                                        + CModule.rjj(qtyStr, qtyWidth) + " "
                                        + (showGrossAmt ? CModule.rjj(gross, totalWidth) : "")
                                        + (showDiscountc ? CModule.rjj(discount, totalWidth - 2) : "")
                                        + (showNetValue ? CModule.rjj(netValue, totalWidth) : "")
                                        + (showTaxSeperately.Equals("C") ? CModule.rjj(taxAmt, totalWidth - 2) : "")
                                        + (showTaxSeperately.Equals("C") && chkCess.Checked ? CModule.rjj(cess, totalWidth - 2) : "")
                                        + (medicalStore && prntBatchExpiry ? " " : "")
                                        + (medicalStore && prntBatchExpiry ? CModule.Ljj(batchNo, batchWidth) : "")
                                        + (medicalStore && prntBatchExpiry ? CModule.acc(expiry, 7) : "")
                                        + CModule.rjj(amount, totalWidth);
                                }
                                else if (mrpBefRate.Equals("1") && !batchAfterParticular && !verticalLine)
                                {
                                    // The MRP follows the tax rate and comes just before the
                                    // selling rate. The manufacturer, batch and expiry columns go
                                    // after the tax columns.
                                    dosLine = CModule.rjj((i + 1).ToString(), 2) + " "
                                        + (!showCode.Equals("N") ? CModule.Ljj(itemCode, codeWidth) : "")
                                        + CModule.Ljj(particulars, cNameWidth)
                                        + (taxBill ? CModule.rjj(taxRate, taxWidth) : "")
                                        + (showMrpCol ? CModule.rjj(mrp, rateWidth) + " " : "")
                                        + CModule.rjj(rate, rateWidth) + " "
                                        + CModule.rjj(qtyStr, qtyWidth) + " "
                                        + (showGrossAmt ? CModule.rjj(gross, totalWidth) : "")
                                        + (showDiscountc ? CModule.rjj(discount, totalWidth - 2) : "")
                                        + (showNetValue ? CModule.rjj(netValue, totalWidth) : "")
                                        + (showTaxSeperately.Equals("C") ? CModule.rjj(taxAmt, totalWidth - 2) : "")
                                        + (showTaxSeperately.Equals("C") && chkCess.Checked ? CModule.rjj(cess, totalWidth - 2) : "")
                                        + (medicalStore && prntBatchExpiry ? " " : "")
                                        + (medicalStore && showMfgInPrint ? CModule.Ljj(mfgName, mfgWidth) : "")
                                        + (medicalStore && prntBatchExpiry ? CModule.Ljj(batchNo, batchWidth) : "")
                                        + (medicalStore && prntBatchExpiry ? CModule.acc(expiry, 7) : "")
                                        + CModule.rjj(amount, totalWidth);
                                }
                                else if (mrpBefRate.Equals("1") && batchAfterParticular && !verticalLine)
                                {
                                    // Same as the previous shape, except the manufacturer, batch
                                    // and expiry move right after the particulars.
                                    dosLine = CModule.rjj((i + 1).ToString(), 2) + " "
                                        + (!showCode.Equals("N") ? CModule.Ljj(itemCode, codeWidth) : "")
                                        + CModule.Ljj(particulars, cNameWidth)
                                        + (medicalStore && prntBatchExpiry ? " " : "")
                                        + (medicalStore && showMfgInPrint ? CModule.Ljj(mfgName, mfgWidth) : "")
                                        + (medicalStore && prntBatchExpiry ? CModule.Ljj(batchNo, batchWidth) : "")
                                        + (medicalStore && prntBatchExpiry ? CModule.acc(expiry, 7) : "")
                                        + (taxBill ? CModule.rjj(taxRate, taxWidth) : "")
                                        + (showMrpCol ? CModule.rjj(mrp, rateWidth) + " " : "")
                                        + CModule.rjj(rate, rateWidth) + " "
                                        + CModule.rjj(qtyStr, qtyWidth) + " "
                                        + (showGrossAmt ? CModule.rjj(gross, totalWidth) : "")
                                        + (showDiscountc ? CModule.rjj(discount, totalWidth - 2) : "")
                                        + (showNetValue ? CModule.rjj(netValue, totalWidth) : "")
                                        + (showTaxSeperately.Equals("C") ? CModule.rjj(taxAmt, totalWidth - 2) : "")
                                        + (showTaxSeperately.Equals("C") && chkCess.Checked ? CModule.rjj(cess, totalWidth - 2) : "")
                                        + CModule.rjj(amount, totalWidth);
                                }
                                else if (mrpBefRate.Equals("1"))
                                {
                                    // Boxed layout, reached only with verticalLine on. Each cell
                                    // starts with "|" and ends with vs, and a final "|" closes the
                                    // row. The quantity comes right after the particulars, and the
                                    // split tax part (taxAmt2) sits before taxAmt.
                                    dosLine = "| " + CModule.rjj((i + 1).ToString(), 2) + vs
                                        + (!showCode.Equals("N") ? "|" + CModule.Ljj(itemCode, codeWidth) + vs : "")
                                        + "|" + CModule.Ljj(particulars, cNameWidth) + vs
                                        + "|" + CModule.rjj(qtyStr, qtyWidth) + vs
                                        + (medicalStore && showMfgInPrint ? "|" + CModule.Ljj(mfgName, mfgWidth) + vs : "")
                                        + (medicalStore && prntBatchExpiry ? "|" + CModule.Ljj(batchNo, batchWidth) + vs : "")
                                        + (medicalStore && prntBatchExpiry ? "|" + CModule.Ljj(expiry, 5) + vs : "")
                                        + (taxBill ? "|" + CModule.rjj(taxRate, taxWidth) + vs : "")
                                        + (showMrpCol ? "|" + CModule.rjj(mrp, rateWidth) + vs : "")
                                        + "|" + CModule.rjj(rate, rateWidth) + vs
                                        + (showGrossAmt ? "|" + CModule.rjj(gross, totalWidth) + vs : "")
                                        + (showDiscountc ? "|" + CModule.rjj(discount, totalWidth - 2) + vs : "")
                                        + (showNetValue ? "|" + CModule.rjj(netValue, totalWidth) + vs : "")
                                        + (showsGSTcGSTinColumn ? "|" + CModule.rjj(taxAmt2, totalWidth - 2) + vs : "")
                                        + (showTaxSeperately.Equals("C") ? "|" + CModule.rjj(taxAmt, totalWidth - 2) + vs : "")
                                        + (showTaxSeperately.Equals("C") && chkCess.Checked ? "|" + CModule.rjj(cess, totalWidth - 2) + vs : "")
                                        + "|" + CModule.rjj(amount, totalWidth) + vs + "|";
                                }
                            }
                            else if (paperSize.Equals("Others"))
                            {
                                // The "Others" paper has three shapes: plain columns without
                                // vertical lines, boxed with MRP before particulars (mrpBefRate
                                // "0"), and boxed with pack size, free quantity and discount rate
                                // in the last shape. The free column depends on the showFree
                                // field.
                                if (!verticalLine)
                                {
                                    dosLine = CModule.rjj((i + 1).ToString(), 2) + " "
                                        + (!showCode.Equals("N") ? CModule.Ljj(itemCode, codeWidth) : "")
                                        + (showMrpCol ? CModule.rjj(mrp, rateWidth) + " " : "")
                                        + CModule.Ljj(particulars, cNameWidth)
                                        + (taxBill ? CModule.rjj(taxRate, taxWidth) : "")
                                        + CModule.rjj(rate, rateWidth) + " "
                                        + CModule.rjj(qtyStr, qtyWidth) + " "
                                        + (showGrossAmt ? CModule.rjj(gross, totalWidth) : "")
                                        + (showDiscountc ? CModule.rjj(discount, totalWidth - 2) : "")
                                        + (showNetValue ? CModule.rjj(netValue, totalWidth) : "")
                                        + (showsGSTcGSTinColumn ? CModule.rjj(taxAmt2, totalWidth - 2) : "")
                                        + (showTaxSeperately.Equals("C") ? CModule.rjj(taxAmt, totalWidth - 2) : "")
                                        + (showTaxSeperately.Equals("C") && chkCess.Checked ? CModule.rjj(cess, totalWidth - 2) : "")
                                        + (medicalStore && prntBatchExpiry ? " " : "")
                                        + (medicalStore && prntBatchExpiry ? CModule.Ljj(batchNo, batchWidth) : "")
                                        + (medicalStore && prntBatchExpiry ? CModule.acc(expiry, 7) : "")
                                        + CModule.rjj(amount, totalWidth)
                                        + (showFree ? CModule.rjj(freeQty + "  ", freeWidth) : "");
                                }
                                else if (mrpBefRate.Equals("0"))
                                {
                                    // The manufacturer is always three characters wide in this
                                    // layout, whatever mfgWidth says, and the expiry is five wide.
                                    dosLine = "| " + CModule.rjj((i + 1).ToString(), 2) + vs
                                        + (!showCode.Equals("N") ? "|" + CModule.Ljj(itemCode, codeWidth) + vs : "")
                                        + (showMrpCol ? "|" + CModule.rjj(mrp, rateWidth) + vs : "")
                                        + "|" + CModule.Ljj(particulars, cNameWidth) + vs
                                        + (showMfgInPrint ? "|" + CModule.Ljj(mfgName, 3) + vs : "")
                                        + (medicalStore && prntBatchExpiry ? "|" + CModule.Ljj(batchNo, batchWidth) + vs : "")
                                        + (medicalStore && prntBatchExpiry ? "|" + CModule.Ljj(expiry, 5) + vs : "")
                                        + (taxBill ? "|" + CModule.rjj(taxRate, taxWidth) + vs : "")
                                        + "|" + CModule.rjj(rate, rateWidth) + vs
                                        + "|" + CModule.rjj(qtyStr, qtyWidth) + vs
                                        + (showGrossAmt ? "|" + CModule.rjj(gross, totalWidth) + vs : "")
                                        + (showDiscountc ? "|" + CModule.rjj(discount, totalWidth - 2) + vs : "")
                                        + (showNetValue ? "|" + CModule.rjj(netValue, totalWidth) + vs : "")
                                        + (showsGSTcGSTinColumn ? "|" + CModule.rjj(taxAmt2, totalWidth - 2) + vs : "")
                                        + (showTaxSeperately.Equals("C") ? "|" + CModule.rjj(taxAmt, totalWidth - 2) + vs : "")
                                        + (showTaxSeperately.Equals("C") && chkCess.Checked ? "|" + CModule.rjj(cess, totalWidth - 2) + vs : "")
                                        + "|" + CModule.rjj(amount, totalWidth) + vs + "|"
                                        + (showFree ? CModule.rjj(freeQty, freeWidth) + "|" : "");
                                }
                                else
                                {
                                    // printDiscRts adds the dr cell's raw value in a five-wide
                                    // cell. printPackAlso adds the pack size in another five-wide
                                    // cell after the particulars.
                                    dosLine = "| " + CModule.rjj((i + 1).ToString(), 2) + vs
                                        + (!showCode.Equals("N") ? "|" + CModule.Ljj(itemCode, codeWidth) + vs : "")
                                        + "|" + CModule.Ljj(particulars, cNameWidth) + vs
                                        + (printPackAlso ? "|" + CModule.Ljj(sizeStr, 5) + vs : "")
                                        + "|" + CModule.rjj(qtyStr, qtyWidth) + vs
                                        + (showFree ? "|" + CModule.rjj(freeQty, freeWidth) : "")
                                        + (showMfgInPrint ? "|" + CModule.Ljj(mfgName, 3) + vs : "")
                                        + (medicalStore && prntBatchExpiry ? "|" + CModule.Ljj(batchNo, batchWidth) + vs : "")
                                        + (medicalStore && prntBatchExpiry ? "|" + CModule.Ljj(expiry, 5) + vs : "")
                                        + (taxBill ? "|" + CModule.rjj(taxRate, taxWidth) + vs : "")
                                        + (showMrpCol ? "|" + CModule.rjj(mrp, rateWidth) + vs : "")
                                        + "|" + CModule.rjj(rate, rateWidth) + vs
                                        + (showGrossAmt ? "|" + CModule.rjj(gross, totalWidth) + vs : "")
                                        + (printDiscRts ? "|" + CModule.rjj(row.Cells[dr].Value.ToString(), 5) + vs : "")
                                        + (showDiscountc ? "|" + CModule.rjj(discount, totalWidth - 2) + vs : "")
                                        + (showNetValue ? "|" + CModule.rjj(netValue, totalWidth) + vs : "")
                                        + (showsGSTcGSTinColumn ? "|" + CModule.rjj(taxAmt2, totalWidth - 2) + vs : "")
                                        + (showTaxSeperately.Equals("C") ? "|" + CModule.rjj(taxAmt, totalWidth - 2) + vs : "")
                                        + (showTaxSeperately.Equals("C") && chkCess.Checked ? "|" + CModule.rjj(cess, totalWidth - 2) + vs : "")
                                        + "|" + CModule.rjj(amount, totalWidth) + vs + "|";
                                }
                            }
                            // Every row line, like every body line, goes through lead, so the
                            // condensed setting and left margin apply to it.
                            sOut.WriteLine(lead + dosLine);
                            // Closes a page after the last row of each panel, using the same test
                            // as the page count. It writes a cumulative "Sub Total.." line, then
                            // "Page k of N" right-aligned in lineWidth. pgNo counts only these
                            // page breaks.
                            if ((i + 1) % panelSize == 0 && i > 1)
                            {
                                sOut.WriteLine(lead + rule);
                                dosLine = printDosColTail(paperSize, lineWidth, taxBill, taxWidth, rateWidth, qtyWidth, totalWidth, particularsCaption, vatRateCaption, showMrpCol, showCode,
                                    codeWidth, showDiscountc, showGrossAmt, showNetValue, showTaxSeperately, medicalStore, prntBatchExpiry, hsnCodeCaption, mrpBefRate, batchWidth, vatColumnCaption,
                                    verticalLine, showsGSTcGSTinColumn, showMfgInPrint, spaceB4VerticalLine, freeCaption, printDiscRts, printPackAlso, freeWidth, cNameWidth, "Sub Total..",
                                    showQuantityTotal, amountTotal, qtyTotalStr, grossTotal, netValueTotal, freeTotalStr, taxTotal, taxTotal2, disTotal, cessTotal, batchAfterParticular, mfgWidth);
                                sOut.WriteLine(lead + dosLine);
                                sOut.WriteLine(lead + rule);
                                pgNo++;
                                dosLine = "Page " + pgNo + " of " + pageNoc;
                                sOut.WriteLine(lead + CModule.rjj(dosLine, lineWidth));
                            }
                        }
                        // Pads the body up to the fixed line count with empty rows. When n already
                        // reaches fixedLines, nothing is added. No page-break test runs inside
                        // this loop.
                        for (i = n; i < int.Parse(fixedLines); i++)
                        {
                            // Without vertical lines, or on 4-inch paper, plain empty lines are
                            // enough. These carry no lead.
                            if (paperSize.Equals("4Inch") || !verticalLine)
                            {
                                sOut.WriteLine("");
                            }
                            else if (paperSize.Equals("7Inch") && verticalLine)
                            {
                                // Blank cells copy the boxed 7-inch row, so the bars keep running
                                // down to the fixed line count. The first cell is "|" plus three
                                // spaces, the width of "| " plus the two-wide serial.
                                dosLine = "|" + "   " + vs
                                    + (!showCode.Equals("N") ? "|" + new string(' ', codeWidth) + vs : "")
                                    + "|" + new string(' ', cNameWidth) + vs
                                    + "|" + new string(' ', qtyWidth) + vs
                                    + (medicalStore && showMfgInPrint ? "|" + new string(' ', mfgWidth) + vs : "")
                                    + (medicalStore && prntBatchExpiry ? "|" + new string(' ', batchWidth) + vs : "")
                                    + (medicalStore && prntBatchExpiry ? "|" + new string(' ', 5) + vs : "")
                                    + (taxBill ? new string(' ', 1 + taxWidth) + vs : "")
                                    + (showMrpCol ? "|" + new string(' ', rateWidth) + vs : "")
                                    + "|" + new string(' ', rateWidth) + vs
                                    + (showGrossAmt ? "|" + new string(' ', totalWidth) + vs : "")
                                    + (showDiscountc ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                    + (showNetValue ? "|" + new string(' ', totalWidth) + vs : "")
                                    + (showsGSTcGSTinColumn ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                    + (showTaxSeperately.Equals("C") ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                    + (showTaxSeperately.Equals("C") && chkCess.Checked ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                    + "|" + new string(' ', totalWidth) + vs + "|";
                                sOut.WriteLine(lead + dosLine);
                            }
                            else
                            {
                                // Blank versions of the two boxed "Others" shapes, chosen by
                                // mrpBefRate in the same way as the item rows.
                                if (mrpBefRate.Equals("0"))
                                {
                                    dosLine = "|" + "   " + vs
                                        + (!showCode.Equals("N") ? "|" + new string(' ', codeWidth) + vs : "")
                                        + (showMrpCol ? "|" + new string(' ', rateWidth) + vs : "")
                                        + "|" + new string(' ', cNameWidth) + vs
                                        + (showMfgInPrint ? "|" + new string(' ', 3) + vs : "")
                                        + (medicalStore && prntBatchExpiry ? "|" + new string(' ', batchWidth) + vs : "")
                                        + (medicalStore && prntBatchExpiry ? "|" + new string(' ', 5) + vs : "")
                                        + (taxBill ? "|" + new string(' ', taxWidth) + vs : "")
                                        + "|" + new string(' ', rateWidth) + vs
                                        + "|" + new string(' ', qtyWidth) + vs
                                        + (showGrossAmt ? "|" + new string(' ', totalWidth) + vs : "")
                                        + (showDiscountc ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                        + (showNetValue ? "|" + new string(' ', totalWidth) + vs : "")
                                        + (showTaxSeperately.Equals("C") ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                        + (showTaxSeperately.Equals("C") && chkCess.Checked ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                        + (showsGSTcGSTinColumn ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                        + "|" + new string(' ', totalWidth) + vs + "|"
                                        + (showFree ? new string(' ', freeWidth) + "|" : "");
                                }
                                else
                                {
                                    dosLine = "|" + "   " + vs
                                        + (!showCode.Equals("N") ? "|" + new string(' ', codeWidth) + vs : "")
                                        + "|" + new string(' ', cNameWidth) + vs
                                        + (printPackAlso ? "|" + new string(' ', 5) + vs : "")
                                        + "|" + new string(' ', qtyWidth) + vs
                                        + (showFree ? "|" + new string(' ', freeWidth) : "")
                                        + (showMfgInPrint ? "|" + new string(' ', 3) + vs : "")
                                        + (medicalStore && prntBatchExpiry ? "|" + new string(' ', batchWidth) + vs : "")
                                        + (medicalStore && prntBatchExpiry ? "|" + new string(' ', 5) + vs : "")
                                        + (taxBill ? "|" + new string(' ', taxWidth) + vs : "")
                                        + (showMrpCol ? "|" + new string(' ', rateWidth) + vs : "")
                                        + "|" + new string(' ', rateWidth) + vs
                                        + (showGrossAmt ? "|" + new string(' ', totalWidth) + vs : "")
                                        + (printDiscRts ? "|" + new string(' ', 5) + vs : "")
                                        + (showDiscountc ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                        + (showNetValue ? "|" + new string(' ', totalWidth) + vs : "")
                                        + (showTaxSeperately.Equals("C") ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                        + (showTaxSeperately.Equals("C") && chkCess.Checked ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                        + (showsGSTcGSTinColumn ? "|" + new string(' ', totalWidth - 2) + vs : "")
                                        + "|" + new string(' ', totalWidth) + vs + "|";
                                }
                                sOut.WriteLine(lead + dosLine);
                            }
                        }
                        // The grand-total row reuses the tail builder with the configured caption
                        // and the final running totals.
                        sOut.WriteLine(lead + rule);
                        dosLine = printDosColTail(paperSize, lineWidth, taxBill, taxWidth, rateWidth, qtyWidth, totalWidth, particularsCaption, vatRateCaption, showMrpCol, showCode,
                            codeWidth, showDiscountc, showGrossAmt, showNetValue, showTaxSeperately, medicalStore, prntBatchExpiry, hsnCodeCaption, mrpBefRate, batchWidth, vatColumnCaption,
                            verticalLine, showsGSTcGSTinColumn, showMfgInPrint, spaceB4VerticalLine, freeCaption, printDiscRts, printPackAlso, freeWidth, cNameWidth, gtRowParticularsCapt,
                            showQuantityTotal, amountTotal, qtyTotalStr, grossTotal, netValueTotal, freeTotalStr, taxTotal, taxTotal2, disTotal, cessTotal, batchAfterParticular, mfgWidth);
                        sOut.WriteLine(lead + dosLine);
                        sOut.WriteLine(lead + rule);
                        // Widens the label area for the summary lines below by the columns that
                        // sit left of the amount. The tax rate is added except on 7-inch paper,
                        // plus the code and MRP columns when shown. Width 30, tax 5, code 8 and
                        // rate 8 give 30 + 5 + 8 + 9 = 52.
                        if (!paperSize.Equals("7Inch"))
                        {
                            cNameWidth += taxBill ? taxWidth : 0;
                        }
                        cNameWidth = cNameWidth + (!showCode.Equals("N") ? codeWidth : 0) + (showMrpCol ? rateWidth + 1 : 0);
                        // Groups the printed rows by tax rate into taxSlabs. Rows with a blank
                        // rate count as rate 0. The table holds at most ten distinct rates.
                        if (showTaxRatewiseInPrint.Equals("1"))
                        {
                            for (i = 0; i < 10; i++)
                            {
                                taxSlabs[i, 0] = -1;
                                taxSlabs[i, 1] = 0;
                            }
                            for (int k = 0; k < n; k++)
                            {
                                row = g1.Rows[k];
                                // The value 999 means "no slot with this rate yet". The second
                                // scan then takes the first unused slot, the one still marked -1.
                                int slot = 999;
                                for (i = 0; i < 10; i++)
                                {
                                    if (float.Parse(row.Cells[txh].Value.ToString().Equals("") ? "0" : row.Cells[txh].Value.ToString()) == taxSlabs[i, 0])
                                    {
                                        slot = i;
                                        break;
                                    }
                                }
                                if (slot == 999)
                                {
                                    for (i = 0; i < 10; i++)
                                    {
                                        if (taxSlabs[i, 0] == -1)
                                        {
                                            slot = i;
                                            break;
                                        }
                                    }
                                }
                                taxSlabs[slot, 0] = float.Parse(row.Cells[txh].Value.ToString().Equals("") ? "0" : row.Cells[txh].Value.ToString());
                                // The taxable value is the raw rate times quantity minus discount.
                                // It ignores the tax-inclusive rate used for printing, so rates 5,
                                // 12 and 5 give two slots with the 5% rows summed.
                                taxSlabs[slot, 1] = taxSlabs[slot, 1] + float.Parse(row.Cells[rt].Value.ToString()) * float.Parse(row.Cells[qy].Value.ToString()) - float.Parse(row.Cells[dc].Value.ToString().Equals("") ? "0" : row.Cells[dc].Value.ToString());
                            }
                            // A bubble sort by rate that swaps both values of a pair together.
                            // Unused slots (-1) move to the front, and the real rates end up in
                            // ascending order after them.
                            for (i = 0; i < 10; i++)
                            {
                                for (int k = 0; k < 9; k++)
                                {
                                    if (taxSlabs[k, 0] > taxSlabs[k + 1, 0])
                                    {
                                        float swap = taxSlabs[k + 1, 0];
                                        taxSlabs[k + 1, 0] = taxSlabs[k, 0];
                                        taxSlabs[k, 0] = swap;
                                        swap = taxSlabs[k + 1, 1];
                                        taxSlabs[k + 1, 1] = taxSlabs[k, 1];
                                        taxSlabs[k, 1] = swap;
                                    }
                                }
                            }
                        }
                        // In separate-tax mode ("S"), one line per used slot shows the taxable
                        // amount, CGST and SGST at half the rate each, and IGST at the full rate.
                        // A 12% slab of 1000 shows 6.00% 60, 6.00% 60 and 12.00% 120.
                        if (showTaxSeperately.Equals("S") && showTaxRatewiseInPrint.Equals("1"))
                        {
                            for (i = 0; i < 10; i++)
                            {
                                if (taxSlabs[i, 0] > -1)
                                {
                                    dosLine = CModule.rjj(string.Format("{0:0.00}", taxSlabs[i, 0]) + "% Sale:", 12)
                                        + CModule.Ljj(string.Format(fmtStr, taxSlabs[i, 1]), 20)
                                        + CModule.rjj("CGST " + string.Format("{0:0.00}", taxSlabs[i, 0] / 2f) + "%:", 12)
                                        + CModule.Ljj(string.Format(fmtStr, taxSlabs[i, 1] * taxSlabs[i, 0] / 2f / 100f), 20)
                                        + CModule.rjj("SGST " + string.Format("{0:0.00}", taxSlabs[i, 0] / 2f) + "%:", 12)
                                        + CModule.Ljj(string.Format(fmtStr, taxSlabs[i, 1] * taxSlabs[i, 0] / 2f / 100f), 20)
                                        + CModule.rjj("IGST " + string.Format("{0:0.00}", taxSlabs[i, 0]) + "%:", 12)
                                        + CModule.Ljj(string.Format(fmtStr, taxSlabs[i, 1] * taxSlabs[i, 0] / 100f), 20);
                                    // These lines skip lead and set their own margin, three
                                    // columns further in.
                                    sOut.WriteLine(condensed + new string(' ', leftMargin + 3) + dosLine);
                                }
                            }
                            // A line of lineWidth spaces separates the slab block from the totals.
                            sOut.WriteLine(condensed + new string(' ', lineWidth));
                        }
                        // Starts from the summed row amounts and adds or subtracts each extra that
                        // is printed below, only to find the rounding figure.
                        netTotal = amountTotal;
                        if (showTaxSeperately.Equals("S"))
                        {
                            // The total tax is taken from the header text of g2's tax column,
                            // which must be a number because it is parsed below.
                            tmp = "Total " + vatColumnCaption + " Amount";
                            if (netTotalRightAlign)
                            {
                                // Right-aligned mode puts each label in the space left of the
                                // amount column, so the amount lines up under the last column.
                                dosLine = CModule.rjj(tmp, lineWidth - totalWidth) + CModule.rjj(g2.Columns[tx].HeaderText, totalWidth);
                            }
                            else
                            {
                                // Left-aligned mode indents three spaces and gives the label the
                                // widened cNameWidth.
                                dosLine = "   " + CModule.Ljj(tmp, cNameWidth) + CModule.rjj(g2.Columns[tx].HeaderText, totalWidth);
                            }
                            sOut.WriteLine(lead + dosLine);
                            netTotal += float.Parse(g2.Columns[tx].HeaderText);
                        }
                        if (showTaxSeperately.Equals("S") && chkCess.Checked)
                        {
                            if (netTotalRightAlign)
                            {
                                dosLine = CModule.rjj("Total Cess Amount", lineWidth - totalWidth) + CModule.rjj(g2.Columns[cs].HeaderText, totalWidth);
                            }
                            else
                            {
                                dosLine = "   " + CModule.Ljj("Total Cess Amount", cNameWidth) + CModule.rjj(g2.Columns[cs].HeaderText, totalWidth);
                            }
                            sOut.WriteLine(lead + dosLine);
                            netTotal += float.Parse(g2.Columns[cs].HeaderText);
                        }
                        // txtAst prints with its tag as the label, and only when its amount is
                        // above zero.
                        if (float.Parse(txtAst.Text) > 0)
                        {
                            if (netTotalRightAlign)
                            {
                                dosLine = CModule.rjj(txtAst.Tag.ToString(), lineWidth - totalWidth) + CModule.rjj(txtAst.Text, totalWidth);
                            }
                            else
                            {
                                dosLine = "   " + CModule.Ljj(txtAst.Tag.ToString(), cNameWidth) + CModule.rjj(txtAst.Text, totalWidth);
                            }
                            sOut.WriteLine(lead + dosLine);
                            netTotal += float.Parse(txtAst.Text);
                        }
                        if (float.Parse(txtExpense.Text) > 0)
                        {
                            if (netTotalRightAlign)
                            {
                                // The shortcut hint " [F7]" is stripped from the label before
                                // printing. The second expense strips " [F8]" the same way.
                                dosLine = CModule.rjj(lblExpense.Text.Replace(" [F7]", ""), lineWidth - totalWidth) + CModule.rjj(txtExpense.Text, totalWidth);
                            }
                            else
                            {
                                dosLine = "   " + CModule.Ljj(lblExpense.Text.Replace(" [F7]", ""), cNameWidth) + CModule.rjj(txtExpense.Text, totalWidth);
                            }
                            sOut.WriteLine(lead + dosLine);
                            netTotal += float.Parse(txtExpense.Text);
                        }
                        if (float.Parse(txtExpense2.Text) > 0)
                        {
                            if (netTotalRightAlign)
                            {
                                dosLine = CModule.rjj(lblExpense2.Text.Replace(" [F8]", ""), lineWidth - totalWidth) + CModule.rjj(txtExpense2.Text, totalWidth);
                            }
                            else
                            {
                                dosLine = "   " + CModule.Ljj(lblExpense2.Text.Replace(" [F8]", ""), cNameWidth) + CModule.rjj(txtExpense2.Text, totalWidth);
                            }
                            sOut.WriteLine(lead + dosLine);
                            netTotal += float.Parse(txtExpense2.Text);
                        }
                        // A cash discount reduces netTotal rather than adding to it.
                        if (float.Parse(txtLessRs.Text) > 0)
                        {
                            if (netTotalRightAlign)
                            {
                                dosLine = CModule.rjj("Less Cash Discount", lineWidth - totalWidth) + CModule.rjj(txtLessRs.Text, totalWidth);
                            }
                            else
                            {
                                dosLine = "   " + CModule.Ljj("Less Cash Discount", cNameWidth) + CModule.rjj(txtLessRs.Text, totalWidth);
                            }
                            sOut.WriteLine(lead + dosLine);
                            netTotal -= float.Parse(txtLessRs.Text);
                        }
                        // Rounding runs only when salesRounded is on. A negative adjustment is
                        // labelled "Rounded Off" and a positive one "Rounded"; zero prints
                        // nothing.
                        roundOff = salesRounded ? findRounded(netTotal) : 0;
                        if (roundOff != 0)
                        {
                            tmp = roundOff < 0 ? "Rounded Off" : "Rounded";
                            if (netTotalRightAlign)
                            {
                                dosLine = CModule.rjj(tmp, lineWidth - totalWidth) + CModule.rjj(string.Format(fmtStr, roundOff), totalWidth);
                            }
                            else
                            {
                                dosLine = "   " + CModule.Ljj(tmp, cNameWidth) + CModule.rjj(string.Format(fmtStr, roundOff), totalWidth);
                            }
                            sOut.WriteLine(lead + dosLine);
                        }
                        // "Others" paper gets an extra blank line before the grand total, and
                        // again before the payment and savings lines.
                        if (paperSize.Equals("Others"))
                        {
                            sOut.WriteLine("");
                        }
                        // Narrow papers print "caption: total". Wider ones add the currency symbol
                        // and the "/-" suffix.
                        if (paperSize.Equals("3Inch") || paperSize.Equals("4Inch"))
                        {
                            tmp = gtParticularsCapt + ": " + lblGrandTotal.Text;
                        }
                        else
                        {
                            tmp = gtParticularsCapt + ":" + DbModule.gCurrency + " " + lblGrandTotal.Text + "/-";
                        }
                        // Lines that start with doubleWidth use half the margin and half the width.
                        dosLine = netTotalRightAlign ? CModule.rjj(tmp, lineWidth / 2) : CModule.acc(tmp, lineWidth / 2);
                        sOut.WriteLine(doubleWidth + new string(' ', leftMargin / 2) + dosLine);
                        tmp = "";
                        // The grand total is split at '.'. The rupee part is written in words with
                        // currency2 in front. A non-zero fraction removes the inner " and ", joins
                        // with " and", appends the fraction in words and currency3. "125.50" gives
                        // both parts; "125.00" gives only the first; "0.50" skips the first.
                        if (grandTotalInWords.Substring(0, 1).Equals("1"))
                        {
                            parts = lblGrandTotal.Text.Split(new char[] { '.' });
                            if (int.Parse(parts[0]) > 0)
                            {
                                tmp = currency2 + " " + CModule.inWords(int.Parse(parts[0]));
                            }
                            if (int.Parse(parts[1]) > 0)
                            {
                                tmp = tmp.Replace(" and ", " ");
                                tmp += int.Parse(parts[0]) > 0 ? " and" : "";
                                tmp = tmp + " " + CModule.inWords(int.Parse(parts[1])).Replace("and ", "") + " " + currency3;
                            }
                            // The phrase is wrapped as "[... Only]" and right-aligned to the full
                            // width only in right-aligned mode.
                            dosLine = netTotalRightAlign ? CModule.rjj("[" + tmp.Trim() + " Only]", lineWidth) : "[" + tmp.Trim() + " Only]";
                            sOut.WriteLine(lead + dosLine);
                        }
                        // The payment line shows what the customer gave and the balance without
                        // its minus sign. A balance of -20.00 prints "Balance Paid:20.00" and
                        // 35.00 prints "Balance:35.00".
                        if (paidBill.Equals("1"))
                        {
                            if (paperSize.Equals("Others"))
                            {
                                sOut.WriteLine("");
                            }
                            tmp = float.Parse(txtBalance.Text) <= 0 ? "Balance Paid" : "Balance";
                            dosLine = "Cash Received:" + txtCurrency.Text + "    " + tmp + ":" + txtBalance.Text.Replace("-", "");
                            sOut.WriteLine(lead + (netTotalRightAlign ? CModule.rjj(dosLine, lineWidth) : CModule.acc(dosLine, lineWidth)));
                        }
                        // With savedAfterPaidBalance "1", the savings line sits here in double
                        // width. With "0", it moves below the footer rule. Both need
                        // showSavedRsInSaleBill to be "1", and a saving of zero is never printed.
                        if (cashSavedBlock.Equals("1") && showSaveRs.Equals("1"))
                        {
                            dosLine = findSavedAmount(false);
                            if (float.Parse(dosLine) > 0)
                            {
                                if (paperSize.Equals("Others"))
                                {
                                    sOut.WriteLine("");
                                }
                                tmp = savedRsCaption + " " + DbModule.gCurrency + " " + dosLine;
                                dosLine = netTotalRightAlign ? CModule.rjj(tmp, lineWidth / 2) : CModule.acc(tmp, lineWidth / 2);
                                sOut.WriteLine(doubleWidth + new string(' ', leftMargin / 2) + dosLine);
                            }
                        }
                        sOut.WriteLine("");
                        // For spgType 1 with showTaxAndNonTaxSum on, the taxable and non-taxable
                        // sums print on two lines on 4-inch paper and on one line otherwise.
                        if (spgType == 1 && taxNonTaxSum.Equals("1"))
                        {
                            if (paperSize.Equals("4Inch"))
                            {
                                tmp = string.Format(fmtStr, findTaxableNonTaxable(true));
                                sOut.WriteLine(lead + "Taxable Amount:" + tmp);
                                tmp = string.Format(fmtStr, findTaxableNonTaxable(false));
                                sOut.WriteLine(lead + "Non Taxable Amount:" + tmp);
                            }
                            else
                            {
                                tmp = "Taxable Amount:" + string.Format(fmtStr, findTaxableNonTaxable(true)) + "     Non Taxable Amount:" + string.Format(fmtStr, findTaxableNonTaxable(false));
                                sOut.WriteLine(lead + tmp);
                            }
                        }
                        // Prints the same slab lines as the block above, here for spgType 1.
                        if (spgType == 1 && showTaxRatewiseInPrint.Equals("1"))
                        {
                            for (i = 0; i < 10; i++)
                            {
                                if (taxSlabs[i, 0] > -1)
                                {
                                    dosLine = CModule.rjj(string.Format("{0:0.00}", taxSlabs[i, 0]) + "% Sale:", 12)
                                        + CModule.Ljj(string.Format(fmtStr, taxSlabs[i, 1]), 20)
                                        + CModule.rjj("CGST " + string.Format("{0:0.00}", taxSlabs[i, 0] / 2f) + "%:", 12)
                                        + CModule.Ljj(string.Format(fmtStr, taxSlabs[i, 1] * taxSlabs[i, 0] / 2f / 100f), 20)
                                        + CModule.rjj("SGST " + string.Format("{0:0.00}", taxSlabs[i, 0] / 2f) + "%:", 12)
                                        + CModule.Ljj(string.Format(fmtStr, taxSlabs[i, 1] * taxSlabs[i, 0] / 2f / 100f), 20)
                                        + CModule.rjj("IGST " + string.Format("{0:0.00}", taxSlabs[i, 0]) + "%:", 12)
                                        + CModule.Ljj(string.Format(fmtStr, taxSlabs[i, 1] * taxSlabs[i, 0] / 100f), 20);
                                    sOut.WriteLine(condensed + new string(' ', leftMargin + 3) + dosLine);
                                }
                            }
                            sOut.WriteLine(condensed + new string(' ', lineWidth));
                        }
                        // The simple tax sum, or rate-wise printing, shows only the tax total and
                        // cess. Otherwise, spgType 1 with showsGSTcGSTAsSum shows a central and
                        // state split.
                        if (showTaxSeperately2.Equals("1") || showTaxRatewiseInPrint.Equals("1"))
                        {
                            dosLine = "Total " + vatColumnCaption + " Amount:" + g2.Columns[tx].HeaderText;
                            sOut.WriteLine(lead + dosLine);
                            if (chkCess.Checked)
                            {
                                dosLine = "Cess Amount:" + g2.Columns[cs].HeaderText;
                                sOut.WriteLine(lead + dosLine);
                            }
                        }
                        else if (spgType == 1 && showTaxableSeperately2.Equals("1"))
                        {
                            if (paperSize.Equals("4Inch"))
                            {
                                // When the per-row column split produced amounts (taxTotal2 > 0),
                                // taxTotal2 is the central part and taxTotal the state part.
                                // Otherwise findSGSTandCGST computes each one.
                                tmp = string.Format(fmtStr, taxTotal2 > 0 ? taxTotal2 : findSGSTandCGST(false));
                                sOut.WriteLine(lead + "Central GST " + DbModule.gCurrency + ":" + tmp);
                                tmp = string.Format(fmtStr, taxTotal2 > 0 ? taxTotal : findSGSTandCGST(true));
                                sOut.WriteLine(lead + "State GST " + DbModule.gCurrency + ":" + tmp);
                                if (chkCess.Checked)
                                {
                                    sOut.WriteLine(lead + "Cess Amount " + DbModule.gCurrency + ":" + g2.Columns[cs].HeaderText);
                                }
                            }
                            else
                            {
                                tmp = "Central GST " + DbModule.gCurrency + ":" + string.Format(fmtStr, taxTotal2 > 0 ? taxTotal2 : findSGSTandCGST(false))
                                    + "     State GST " + DbModule.gCurrency + ":" + string.Format(fmtStr, taxTotal2 > 0 ? taxTotal : findSGSTandCGST(true))
                                    + "     " + (chkCess.Checked ? "Cess Amount " + DbModule.gCurrency + ":" + g2.Columns[cs].HeaderText : "");
                                sOut.WriteLine(lead + tmp);
                            }
                        }
                        // The signature caption prints only if it is longer than five characters.
                        // It is right-aligned two columns short of the width on 3- or 4-inch paper
                        // and six short otherwise.
                        if (authorisedBySign.Length > 5)
                        {
                            dosLine = CModule.rjj(authorisedBySign, lineWidth - (paperSize.Equals("3Inch") || paperSize.Equals("4Inch") ? 2 : 6));
                            sOut.WriteLine(lead + dosLine);
                        }
                        sOut.WriteLine(lead + rule);
                        // The "to be prepared" and declaration blocks appear only on 7-inch or
                        // "Others" paper, for bills that are not estimates (spgType other than 0),
                        // and only when the GST declaration mode is off.
                        if (!showDeclarationG)
                        {
                            if (paperSize.Equals("7Inch") || paperSize.Equals("Others"))
                            {
                                if (spgType != 0)
                                {
                                    if (showTobePrepared)
                                    {
                                        sOut.WriteLine(lead + CModule.billLine7);
                                        sOut.WriteLine("");
                                    }
                                    if (showDeclaration)
                                    {
                                        sOut.WriteLine(lead + CModule.acc(CModule.billLine12, lineWidth));
                                        sOut.WriteLine(lead + CModule.spc(0, 7) + declarationline);
                                        sOut.WriteLine(lead + declarationline2);
                                    }
                                    if (showTobePrepared || showDeclaration)
                                    {
                                        sOut.WriteLine(lead + rule);
                                    }
                                }
                            }
                        }
                        // A printedByCaption of "NA", in any case, leaves the user part empty.
                        // Otherwise it becomes caption:user. The print date comes from
                        // CModule.systemDate and the time from the clock.
                        dosLine = prinedBy.ToUpper().Equals("NA") ? "" : prinedBy + ":" + currUser;
                        tmp = dosLine + (showPrintTime ? " " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() : "");
                        dosLine = tmp + (softwareByInPrinting ? " [S/w by www.softwarehouse.example]" : "");
                        // The GST declaration mode applies to bills other than estimates.
                        // Non-medical bills print it side by side with the footer on "Others"
                        // paper, and stacked on 4- and 7-inch paper. Medical stores print the two
                        // medical declarations instead, skipping the second when it is "NA".
                        if (showDeclarationG && spgType != 0 && !this.Tag.ToString().Contains("Estimate"))
                        {
                            if (!medicalStore)
                            {
                                if (paperSize.Equals("Others"))
                                {
                                    sOut.WriteLine(lead + CModule.Ljj(gstDeclaration, lineWidth / 2) + CModule.rjj(dosLine, lineWidth / 2));
                                }
                                else if (paperSize.Equals("4Inch") || paperSize.Equals("7Inch"))
                                {
                                    sOut.WriteLine(lead + gstDeclaration);
                                    if (!dosLine.Equals(""))
                                    {
                                        sOut.WriteLine(lead + dosLine.Trim());
                                    }
                                }
                            }
                            else
                            {
                                sOut.WriteLine(lead + CModule.acc(showMedDeclar1, lineWidth));
                                if (!showMedDeclar2.Equals("NA"))
                                {
                                    sOut.WriteLine(lead + CModule.acc(showMedDeclar2, lineWidth));
                                }
                                if (!dosLine.Equals(""))
                                {
                                    sOut.WriteLine(lead + dosLine.Trim());
                                }
                            }
                        }
                        else if (!dosLine.Equals(""))
                        {
                            sOut.WriteLine(lead + dosLine.Trim());
                        }
                        // On multi-page bills, the last rule carries "Page N of N" in its right
                        // half. Earlier pages got their numbers at each page break.
                        if (pageNoc > 1)
                        {
                            tmp = "Page " + pageNoc + " of " + pageNoc;
                            sOut.WriteLine(lead + CModule.Ljj(rule, lineWidth / 2) + CModule.rjj(tmp, lineWidth / 2));
                        }
                        else
                        {
                            sOut.WriteLine(lead + rule);
                        }
                        // This is the position of the savings line when savedAfterPaidBalance is
                        // "0".
                        if (cashSavedBlock.Equals("0") && showSaveRs.Equals("1"))
                        {
                            tmp = findSavedAmount(false);
                            if (float.Parse(tmp) > 0)
                            {
                                dosLine = savedRsCaption + " " + DbModule.gCurrency + " " + tmp;
                                sOut.WriteLine(doubleWidth + new string(' ', leftMargin / 2) + CModule.acc(dosLine, lineWidth / 2));
                            }
                        }
                        // A greeting prints only when it is longer than five characters, which
                        // keeps the default "NA" off the bill.
                        if (greet.Length > 5)
                        {
                            sOut.WriteLine("");
                            sOut.WriteLine(doubleWidth + new string(' ', leftMargin / 2) + CModule.acc(greet, lineWidth / 2));
                        }
                        // Prints the running account: earlier balance plus this bill minus the
                        // payment. 500 + 1200 − 1000 prints as 700.00. Customers with a zero
                        // balance get no line.
                        if (showCustomerBalance.Equals("1") && currBalc != 0)
                        {
                            tmp = "O/s Balance:" + DbModule.gCurrency + " " + string.Format(fmtStr, currBalc)
                                + "/-  Bill Amount:" + lblGrandTotal.Text
                                + "/-  Payment:" + txtCurrency.Text
                                + "/-  Balance:" + DbModule.gCurrency + " " + string.Format(fmtStr, currBalc + float.Parse(lblGrandTotal.Text) - float.Parse(txtCurrency.Text))
                                + "/-";
                            sOut.WriteLine(lead + tmp);
                        }
                        // Trailing blank lines, one per pushPaperUp count.
                        for (int k = 0; k < pushUpPaper; k++)
                        {
                            sOut.WriteLine("");
                        }
                        // The writer buffers its output, so it must be closed and flushed before
                        // the batch file runs. Otherwise the batch could see an incomplete file.
                        sOut.Close();
                        // Starts pbat.bat and does not wait for it. The handler goes on to hide
                        // the progress bar straight away.
                        System.Diagnostics.Process.Start("pbat.bat");
                        mainPgbar.Value = 199;
                    }
                    catch (Exception ex1)
                    {
                        // Searches the full exception text, not just the message. Any error
                        // mentioning "zero", such as a DivideByZeroException, gets the
                        // column-width hint.
                        if (ex1.ToString().Contains("zero"))
                        {
                            tmp = "Particulars Column Width is Zero.. [Check Printer Settings->Sales #1, Ensure correct Paper/Column Widths..]";
                            MessageBox.Show(tmp, "Incorrect Paper/Column Widths!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            // getLineNoFromErrMsg pulls a line number from the exception text. A
                            // result of "NA" means the message box shows the error without one.
                            tmp = CModule.getLineNoFromErrMsg(ex1.ToString());
                            if (!tmp.Equals("NA"))
                            {
                                MessageBox.Show(ex1.Message.ToString() + " at Line#:" + tmp, "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                MessageBox.Show(ex1.Message.ToString(), "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
                finally
                {
                    // Runs on every path after the file was opened, including after the message
                    // boxes. The writer is already closed on success, and repeated Close calls on
                    // .NET streams do not throw.
                    sOut.Close();
                    fileStream.Close();
                }
                // Hidden after both a finished print and a handled error.
                mainPgbar.Visible = false;
            }
        }
    }
}
