/*
 * Draws one page of a sales bill inside a PrintPage handler. It takes the item rows from the g1
 * grid, amounts from the form's text boxes and labels, layout numbers from app settings, and
 * captions and switches from rows of registryTable. Each call reads its settings and restores the
 * page state kept as colon-separated text in btnWinPrint.Tag. It then prints the company header
 * and captions, lets printWinColumnHeader fix the column positions, and prints rows until the page
 * fills or the rows run out. On a full page it prints a running total through printWinTotalRow,
 * writes the state back to the Tag and sets HasMorePages; on the last page it goes on to the tax
 * lines, grand total, summaries, greetings and balance box. Running totals reach later pages only
 * through that Tag, and prinWinVerticalLines adds the column rules on Others paper.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.Drawing.Printing;

namespace Welsaren
{
    public partial class RetailSales : Form
    {
		/// <summary>
		/// PrintPage handler for the bill, called once per printed page. It resumes from the state
		/// in btnWinPrint.Tag and sets HasMorePages when rows remain.
		/// </summary>
		private void winPrint_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Reused for every measurement on the page. Each MeasureString call overwrites it, so
            // a later step that reads its Width or Height gets the most recent measurement, not
            // one taken earlier in the same block.
            SizeF stringSize;

            // col1Left starts at 765 and the other column positions at 0, but printWinColumnHeader
            // receives all of them by ref and sets the values the rows use. The rate-wise and
            // HSN-wise summaries later overwrite col1Left to col5Left with their own fixed
            // offsets, once the table and the composition lines are done.
            int salesRectTop = 0, detailLeft = 0, detailTop = 0, rowIdx, leftMargin = 0, col1Left = 765,
                lastMainRow = 0, pass, packetSNo = 0;
            DataGridViewRow currRow;

            string currTaxRate = "0", currMRP = "", companyName = "", currency2 = "", currency3 = "", secondLine = "", thirdLine = "";
            string occasion = "NA", newArrivals = "NA", qtyText = "", printHeader = "", currDiscount = "", currTaxValue = "", cgstValue = "";
            string zeroLine = "", showQuantityTotal = "0", showGrandTotalInWords = "", printedBy = "", captionText = "", text = "", extraText = "";
            // currPartsCount sums quantities over the whole bill and restarts at 0 after the
            // pass-1 subtotal under packet separation. currQty is the current row's quantity, and
            // the mode N price divides the row's discount and cess by it.
            float currPartsCount = 0, currQty = 0;
            int qtyWidth = 0, linesBetweenHeaderBody = 0;
            // hasRows is settled by a counting run before the row loop and is passed negated to
            // the B/F row and to the running Total rows. The final total row is passed a plain
            // true in that position.
            bool printStaNonPkt = false, taxRateEnabled = false, mrpInRBillEnabled = false, hasRows = false;
            int leftMarginThermal = 0, paperWidthwA4 = 0, rateWidth = 0, totalWidth = 0, extraColLeft = 0;
            // totalPending is true while rows have been added since the last total row. The pass-1
            // subtotal clears it, each printed row sets it again, and the final total prints only
            // while it is true.
            bool totalPending = true, repeatBillDetails = false;
            int batchWidth = 0, codeWidth = 0;
            // Apart from roundedAmount, which is worked out on the last page only, these totals
            // are carried from page to page in btnWinPrint.Tag. Even on the first page they start
            // from whatever the Tag holds, not from the zeros given here.
            float currTaxTotal1 = 0, currGrossAmountTotal = 0, netValueTotal = 0, currNetTotal = 0, roundedAmount = 0;
            bool savedAfterPaidBalance = false;
            string paperSize = "", description = "", currNetValue = "0", vatGstCapV = "Tx", taxBillCaption1 = "", taxBillCaption2 = "";
            string saleCaption = "", currAmount = "", currNetAmount = "0";
            bool showUnitColumn = false, grossAmountEnabled = false, discountEnabled = false;
            string taxTotalSimpleSum = "0";
            float currCGSTtotal1 = 0, overallNetTotal = 0;
            bool tinNoEnabled = false, showCstNo = false, sGSTcGSTinColumnThermal = false;
            string showDrugLicNo = "0", currCess = "0";
            bool freeAvailable = false, genericDeclarationEnabled = false, thermalTaxHorizontal = false;
            string currDrugLicNo = "", mrpB4Rate467Inch = "0", billTo = "";
            bool cashBillOnSettlement = false, showCompanyInEstimateEnabled = false;
            // totalCaptionLeft and totalValueLeft come back by ref from printWinTotalRow. Every
            // caption and value line printed under the table, such as the tax totals, expenses,
            // rounding and the vertical tax summary, is placed at these two x positions.
            int totalCaptionLeft = 0, totalValueLeft = 0, prodNameSizeA4 = 15;
            string showSexAge = "0";
            bool showDoctorThermal = false, qtyB4RateEnabled = false;
            string showPaidBalance = "0";
            int hsnSpacing3Inch = 0;
            string showPatientDetails = "0", gstDeclaration = "";
            bool showBatchExpiry = false, balExists = false;
            // showTaxSeperatelyThermal is compared with "N", "S" and "C" further down. Estimates
            // without tax parameters force it back to "N" whatever registryTable holds.
            string showTaxSeperatelyThermal = "N", showUnitWithQty = "0", netAmountCap = "Net Amt";
            bool netValueInBillEnabled = false;
            string vatGstCap = "VAT", taxComment = "", taxCommentPrint = "", authorised = "";
            // txtFixedLines.Tag holds the fixed row count as text. It is parsed once when passed
            // to the column header routine and again as the padding limit before the final total,
            // so it must hold a whole number.
            string hdlFromThermalConstants = txtFixedLines.Tag.ToString(), hsnCodeCaption = "", showPartyBalance = "";
            // Fixed en-US text info, so title-casing of names does not follow the machine's
            // culture.
            TextInfo tInfo = new CultureInfo("en-us", false).TextInfo;
            string savedText = "", salesToHeading = "", totalCaption = "";
            string[] ip;
            int stockTransferReportFrom = 0;
            // These captions come from registryTable. Any key with no row leaves its caption
            // empty, and the line then prints with just the separator and the value, for example
            // ":" followed by the currency and amount.
            string showCustTin = "", timeWithDateInBill = "", osAmountCaption = "", billAmountCaption = "", billPaymentCaption = "", balanceCaption = "";
            bool billAmountPayment2Line = false, netTotalAreaRalign = false;
            int col2Left = 0, col3Left = 0, col4Left = 0, col5Left = 0, col6Left = 0, col7Left = 0, col8Left = 0,
                col9Left = 0, col10Left = 0, col11Left = 0, col12Left = 0, col13Left = 0, col14Left = 0, col15Left = 0;
            // andIdx starts at 0 and changes only when a standalone "and" is found while the
            // amount in words is split into two lines.
            int wordIdx, andIdx = 0;
            string currPrice = "";
            int lineHeight = 0, wordsWidth;
            bool softwareByInPrinting = false;
            // priceWidth, taxRateWidth and serialNoWidth start from these values and are passed by
            // ref, so printWinColumnHeader may change them before the rows and total rows use
            // them.
            int serialNoWidth, taxRateWidth = 48, priceWidth = 50, topMarginThermal = 0, partsCnt, totalsFontSize = 0, declarationFontSize;
            // These strings hold switches compared with "1" further down. showTaxAndNonTaxSum
            // comes from app settings, and the two caption switches come from registryTable and
            // default to "0".
            string grandTotalCaption = "", showTaxAndNonTaxSum, showTaxBillCaption1 = "0", showTaxBillCaption2 = "0";
            string printedByCaption = "", cashCreditVariation = "", companyTinCaption = "", customerTinCaption = "", companyCstCaption = "";
            string showSaveRs = "0", query;
            // halfWidth is half the paper width. The two-column balance boxes split their rows
            // into a left and a right half of this size.
            int halfWidth;
            int wholeSaleUnitWidth = 50;
            // The previous balance and the page size arrive as text in control Tags, and both must
            // hold numbers.
            float customerBalance = float.Parse(tabPage8.Tag.ToString());
            int itemsPerPage = int.Parse(txtBillPageSize.Tag.ToString());
            // noOfPages is worked out from the counted rows. lastPage is the number of the page
            // being drawn, read from the saved state.
            int noOfPages, lastPage;
            // compositionDealerTaxPercentage stays 0 without a compositionRate row, and the
            // composition tax lines then never print.
            float compositionDealerTaxPercentage = 0, swapValue, taxableAmount, compositionTax;
            // Column 0 of a slot holds the rate and column 1 the amount, for the summary tables.
            float[,] taxSummary = new float[50, 2];
            // hsnCodes runs alongside the rows of taxSummary. In the HSN-wise summary, slot x
            // keeps its code in hsnCodes[x] and its rate and amount in taxSummary[x, 0] and
            // taxSummary[x, 1].
            string[] hsnCodes = new string[50];
            // summaryRow holds 999 to mean that no slot has been found yet while a row is matched
            // to a summary slot.
            int summaryRow, x, colStep;
            string showHSNwiseInPrint = "0", showTaxRatewiseInPrint = "0";
            // The first three paging fields stay strings and are parsed where they are used.
            // startRow is parsed on every row to test for a page break, and it is set to "0" once
            // a pass ends.
            string startRow, startPass, startSerial, pageMode;

            // All drawing sits in one try block. A parse error, missing setting, missing file or
            // index error stops the page at that point and shows the exception message, and what
            // was drawn before it stays on the page.
            try
            {
                // Counts rows whose ich and it cells are both non-blank, leaving out the grid's
                // last row. Later loops read rows 0 to lastMainRow - 1 by position, so filled rows
                // are expected to sit together at the top.
                for (rowIdx = 0; rowIdx < g1.Rows.Count - 1; rowIdx++)
                {
                    currRow = g1.Rows[rowIdx];
                    if (!currRow.Cells[ich].Value.ToString().Equals("") && !currRow.Cells[it].Value.ToString().Equals(""))
                    {
                        lastMainRow++;
                    }
                }

                // freeAvailable decides whether a free column is laid out; a blank bg cell counts
                // as 0.
                for (rowIdx = 0; rowIdx < lastMainRow; rowIdx++)
                {
                    currRow = g1.Rows[rowIdx];
                    text = currRow.Cells[bg].Value.ToString().Equals("") ? "0" : currRow.Cells[bg].Value.ToString();
                    if (float.Parse(text) > 0)
                    {
                        freeAvailable = true;
                        break;
                    }
                }
                // Ceiling division. 23 rows at 10 per page give 2 + 1 = 3 pages, and 20 rows give
                // exactly 2. No rows give 0 pages, so no page label is printed.
                noOfPages = lastMainRow / itemsPerPage + (lastMainRow % itemsPerPage > 0 ? 1 : 0);

                // xtraSettings is used only as a font family name. The company name, the grand
                // total and the three running-total fonts are built from it, while printerFont
                // from winFontNamePayment serves every other font.
                string line = System.Configuration.ConfigurationManager.AppSettings["xtraSettings"];

                string printerFont = System.Configuration.ConfigurationManager.AppSettings["winFontNamePayment"];
                int companyFontSize = int.Parse(System.Configuration.ConfigurationManager.AppSettings["companyFontSize"]);
                int contentFontSize = int.Parse(System.Configuration.ConfigurationManager.AppSettings["contentFontSize"]);
                // partsCnt, from xtraSettings3, is the vertical step between item rows, padding
                // rows and most lines of the totals block. It therefore sets the line spacing of
                // nearly everything drawn under the column header.
                partsCnt = int.Parse(System.Configuration.ConfigurationManager.AppSettings["xtraSettings3"]);

                Font font1 = null, printFont = null, bodyFont1 = null, declarationFont = null,
                     thirdLineFont = null, prodDescFont = null, grandTotalFont = null;

                Font totalsFontBold = null;
                // These fonts have fixed point sizes and do not follow contentFontSize: 14 bold
                // for the first tax caption, 12 bold italic for the sale caption and new-arrivals
                // line, 10 for comments and balance boxes, and 9 for the second caption.
                Font centerFontBold = new Font(printerFont, 14, FontStyle.Bold, GraphicsUnit.Point);
                Font prodLongFont = null;
                Font prodsalesFontBold_Italic1 = new Font(printerFont, 12, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point);
                Font commentFont1 = new Font(printerFont, 10, GraphicsUnit.Point);
                // defaultFont and grandTotalFont stay null until their registryTable rows are
                // read. grandTotalFont is the font for the grand total, the greeting and the
                // saved-amount lines.
                Font defaultFont = null;
                Font totalsFont = new Font(printerFont, 9, GraphicsUnit.Point);
                Font osFont = null;
                Font boldFont = null;

                // printFont and bodyFont1 share family and size. bodyFont1 is the one handed to
                // TextRenderer for Arabic names, and printFont is used with DrawString everywhere
                // else.
                printFont = new Font(printerFont, contentFontSize, GraphicsUnit.Point);
                bodyFont1 = new Font(printerFont, contentFontSize, GraphicsUnit.Point);
                boldFont = new Font(printerFont, contentFontSize, FontStyle.Bold, GraphicsUnit.Point);
                font1 = new Font(line, companyFontSize, FontStyle.Bold, GraphicsUnit.Point);
                // thirdLineFont, sized by secondLineFontSizeSale, draws the header's second line.
                // prodDescFont, sized by thirdLineFontSizeSale, draws the third line.
                thirdLineFont = new Font(printerFont, int.Parse(System.Configuration.ConfigurationManager.AppSettings["secondLineFontSizeSale"]), GraphicsUnit.Point);
                prodDescFont = new Font(printerFont, int.Parse(System.Configuration.ConfigurationManager.AppSettings["thirdLineFontSizeSale"]), GraphicsUnit.Point);

                // declarationFontSize sets the font for the declaration, footer, amount-in-words
                // and tax summary lines. Above 6 it also widens the horizontal tax layout's column
                // step from 35 to 40.
                declarationFontSize = int.Parse(System.Configuration.ConfigurationManager.AppSettings["declarationFontSizeSale"]);
                declarationFont = new Font(printerFont, declarationFontSize, GraphicsUnit.Point);

                // Each switch is on only when its setting is exactly "1". Rows read from
                // registryTable later can turn taxRateEnabled and mrpInRBillEnabled on or off
                // again.
                text = System.Configuration.ConfigurationManager.AppSettings["showTaxRate"];
                taxRateEnabled = text.Equals("1");
                text = System.Configuration.ConfigurationManager.AppSettings["showGrossAmountInBill"];
                grossAmountEnabled = text.Equals("1");
                text = System.Configuration.ConfigurationManager.AppSettings["showDiscountInBill"];
                discountEnabled = text.Equals("1");
                text = System.Configuration.ConfigurationManager.AppSettings["showTinNo"];
                tinNoEnabled = text.Equals("1");
                text = System.Configuration.ConfigurationManager.AppSettings["showDeclarationG"];
                genericDeclarationEnabled = text.Equals("1");
                text = System.Configuration.ConfigurationManager.AppSettings["showCompanyInEstimate"];
                showCompanyInEstimateEnabled = text.Equals("1");
                text = System.Configuration.ConfigurationManager.AppSettings["showNetValueInBill"];
                netValueInBillEnabled = text.Equals("1");
                text = System.Configuration.ConfigurationManager.AppSettings["showMrpInRBill"];
                mrpInRBillEnabled = text.Equals("1");
                // These four are kept as strings and compared with "1" where used.
                // showPaidBalanceSale decides the Paid/Balance line, and showQuantityTotal is
                // passed to every total row.
                showTaxAndNonTaxSum = System.Configuration.ConfigurationManager.AppSettings["showTaxAndNonTaxSum"];
                showPaidBalance = System.Configuration.ConfigurationManager.AppSettings["showPaidBalanceSale"];
                showQuantityTotal = System.Configuration.ConfigurationManager.AppSettings["showQuantityTotal"];
                showDrugLicNo = System.Configuration.ConfigurationManager.AppSettings["showDrugLicNo"];
                // Only the part before the first ';' of linesBetweenHeaderBody is used. Each unit
                // adds 10 to the gap above the captions, on the pages where captions print.
                linesBetweenHeaderBody = int.Parse(System.Configuration.ConfigurationManager.AppSettings["linesBetweenHeaderBody"].Split(';')[0]);
                // These widths are starting values; each is passed by ref to printWinColumnHeader,
                // which can change them. qtyWidth is also the character limit when a row's
                // quantity text is cut, besides being the width used to place it.
                rateWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["rateWidthw"]);
                totalWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["totalWidthw"]);
                qtyWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["qtyWidthw"]);
                codeWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["codeWidthw"]);
                batchWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["batchWidthw"]);
                showPatientDetails = System.Configuration.ConfigurationManager.AppSettings["showPatientDetails"];
                showUnitWithQty = System.Configuration.ConfigurationManager.AppSettings["showUnitWithQty"];
                // showCustomerLogo is compared with "1" only inside the printHeader block. When
                // the logo is drawn, customerLogoPosition must split on ';' into at least five
                // numeric fields.
                string logoVisible = System.Configuration.ConfigurationManager.AppSettings["showCustomerLogo"];
                string customerLogoPosition = System.Configuration.ConfigurationManager.AppSettings["customerLogoPosition"];
                string[] logoPositions = customerLogoPosition.Split(';');

                // stockTransferReportFrom goes to the header routine and also adds extra space
                // under the pass-1 subtotal and the final total, before their closing rules.
                stockTransferReportFrom = int.Parse(System.Configuration.ConfigurationManager.AppSettings["stockTransferReportFrom"]);
                // paperSize is matched exactly. "3Inch" and "Others" each have their own row
                // layout, "3Inch" and "4Inch" get the stacked balance lines, and "3Inch" also
                // changes where width and margins come from. For any other value no rows are
                // drawn, though their amounts are still added to the totals.
                paperSize = System.Configuration.ConfigurationManager.AppSettings["paperSize"];

                // One batch marks the bill printed and reads the registry rows. It runs on every
                // page and every reprint, setting the same flag again each time.
                query = "update salesMaster set printed='Y' where srcId=@srcId" +
                        ";select * from registryTable where fentry in('drugLicNo','rSales4Title'," +
                        "'showCustTin','salesToCaption','estimateName','showCstNo','authorisedCaption'," +
                        "'showSavedRsInSaleBill','savedRsInSaleBillCaption','gtRowParticularsCaption'," +
                        "'billCaptionCashCreditVary','paperWidthwA4','grandTotalFontSize','customerFontSize'," +
                        "'showGrandTotalInWords','osAmountCaption','billAmountCaption'," +
                        "'billPaymentCaption','balanceCaption','billAmountPayment2Line'," +
                        "'softwareByInPrinting','printMrpThermal','printTx%Thermal','currency2','currency3'," +
                        "'netAmountCap','printHeader','declarationLine1W','declarationLine2W','toBePrepared1'," +
                        "'spacing3InchHsnLine','timeWithDateInBill','toBePrepared2','declarationLine1M'," +
                        "'declarationLine2M','declarationLine1','declarationLine2','taxBillCaptionW1'," +
                        "'taxBillCaptionW2','showTaxBillCaptionW1','showTaxBillCaptionW2','taxBillCaptionR1'," +
                        "'taxBillCaptionR2','showTaxBillCaptionR1','showTaxBillCaptionR2','hsnCodeCaption'," +
                        "'showSexAgeInSales','showDoctorInPrint','sGSTcGSTinColumnThermal','school'," +
                        "'gtParticularsCaption','showBatchExpiry','qtyB4Rate','cashBillOnSettlement'," +
                        "'itemNameInBlock','showMedicalDeclaration','vatColumnCaption','vatRateCaption'," +
                        "'companyTINcaption','customerTINcaption','companyCSTcaption','showCustomerBalance'," +
                        "'hospital','greetings','newArrival','mrpB4Rate467Inch','taxCommentPrint','taxComment'," +
                        "'runningTotalFontSize','compositionRate','leftMarginThermal','topMarginThermal'," +
                        "'prodNameSizeA4','expOsBalanceTogether','unitWidthW','printedByCaption','repeatBillDetails'" +
                        ",'gstDeclaration','thermalTaxHorizontal','savedAfterPaidBalance','netTotalAreaRalign'," +
                        "'showHSNwiseInPrint','showTaxRatewiseInPrint','showTaxSeperatelyThermal'," +
                        "'printTaxSimpleSumThermal','wSaleBillCaption','retailBillCaption','printStaNonPkt'" +
                        ",'printUnitColumn')";
                // cmdT is shared with other code. Clearing its parameters before adding @srcId
                // keeps parameters from an earlier use out of this batch, and the entry number is
                // sent as a parameter rather than joined into the text.
                cmdT.CommandText = query;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@srcId", txtEntryNo.Tag.ToString());
                // For this batch the UPDATE returns no rows, so the reader's result set is the
                // rows of the SELECT on registryTable.
                SqlDataReader dr = cmdT.ExecuteReader();
                // The progress bar is set to full once the batch has run.
                mainPgbar.Value = 100;
                // Each registry row has its key in the first column and its value in the second.
                // Keys not matched are ignored, and missing keys keep the defaults declared above.
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("drugLicNo"))
                    {
                        currDrugLicNo = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("showCustTin"))
                    {
                        showCustTin = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("salesToCaption"))
                    {
                        salesToHeading = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("estimateName"))
                    {
                        billTo = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("authorisedCaption"))
                    {
                        authorised = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("showSavedRsInSaleBill"))
                    {
                        showSaveRs = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("savedRsInSaleBillCaption"))
                    {
                        savedText = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("savedAfterPaidBalance"))
                    {
                        savedAfterPaidBalance = dr[1].ToString().Equals("1");
                    }
                    else if (dr[0].ToString().Equals("netTotalAreaRalign"))
                    {
                        netTotalAreaRalign = dr[1].ToString().Equals("1");
                    }
                    else if (dr[0].ToString().Equals("gtRowParticularsCaption"))
                    {
                        totalCaption = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("billCaptionCashCreditVary"))
                    {
                        cashCreditVariation = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("showCstNo"))
                    {
                        showCstNo = dr[1].ToString().Equals("1");
                    }
                    else if (dr[0].ToString().Equals("grandTotalFontSize"))
                    {
                        // The grand total font is bold, in the xtraSettings family, at the size
                        // held in registryTable. Without a grandTotalFontSize row it stays null.
                        grandTotalFont = new Font(line, int.Parse(dr[1].ToString()), FontStyle.Bold, GraphicsUnit.Point);
                    }
                    else if (dr[0].ToString().Equals("customerFontSize"))
                    {
                        // customerFontSize only builds defaultFont, which is then handed to
                        // printWinColumnHeader.
                        defaultFont = new Font(printerFont, int.Parse(dr[1].ToString()), FontStyle.Regular, GraphicsUnit.Point);
                    }
                    else if (dr[0].ToString().Equals("showGrandTotalInWords"))
                    {
                        // The ";0" suffix keeps the string at least one character long, so the
                        // first-character test later on works when the stored value is blank.
                        showGrandTotalInWords = dr[1].ToString() + ";0";
                    }
                    else if (dr[0].ToString().Equals("osAmountCaption"))
                    {
                        osAmountCaption = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("billAmountCaption"))
                    {
                        billAmountCaption = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("printedByCaption"))
                    {
                        printedByCaption = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("gstDeclaration"))
                    {
                        gstDeclaration = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("spacing3InchHsnLine"))
                    {
                        // spacing3InchHsnLine is how far below an item row its code or batch line
                        // is drawn on 3Inch paper.
                        hsnSpacing3Inch = int.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("timeWithDateInBill"))
                    {
                        timeWithDateInBill = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("billPaymentCaption"))
                    {
                        billPaymentCaption = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("balanceCaption"))
                    {
                        balanceCaption = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("billAmountPayment2Line"))
                    {
                        billAmountPayment2Line = dr[1].ToString().Equals("1");
                    }
                    else if (dr[0].ToString().Equals("softwareByInPrinting"))
                    {
                        softwareByInPrinting = dr[1].ToString().Equals("1");
                    }
                    else if (dr[0].ToString().Equals("printMrpThermal"))
                    {
                        // Registry rows are read after the app settings, so they override
                        // showMrpInRBill and showTaxRate.
                        mrpInRBillEnabled = (dr[1].ToString().Equals("1") ? 1 : 0) != 0;
                    }
                    else if (dr[0].ToString().Equals("printTx%Thermal"))
                    {
                        taxRateEnabled = (dr[1].ToString().Equals("1") ? 1 : 0) != 0;
                    }
                    else if (dr[0].ToString().Equals("printStaNonPkt"))
                    {
                        // printStaNonPkt skips the hasRows counting run, and it makes the final
                        // total show currNetTotal in place of overallNetTotal.
                        printStaNonPkt = (dr[1].ToString().Equals("1") ? 1 : 0) != 0;
                    }
                    else if (dr[0].ToString().Equals("thermalTaxHorizontal"))
                    {
                        thermalTaxHorizontal = (dr[1].ToString().Equals("1") ? 1 : 0) != 0;
                    }
                    else if (dr[0].ToString().Equals("currency2"))
                    {
                        currency2 = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("currency3"))
                    {
                        currency3 = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("printHeader"))
                    {
                        // Same suffix as above, so the header test can read a first character.
                        printHeader = dr[1].ToString() + ";0";
                    }
                    else if (dr[0].ToString().Equals("netAmountCap"))
                    {
                        netAmountCap = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("showHSNwiseInPrint"))
                    {
                        showHSNwiseInPrint = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("showTaxRatewiseInPrint"))
                    {
                        showTaxRatewiseInPrint = dr[1].ToString();
                    }
                    // The W keys apply to forms whose Tag contains "SalesWs", and the R keys to
                    // all other forms. Every row passes through all three if-chains, so a key is
                    // matched in whichever chain names it.
                    if (this.Tag.ToString().Contains("SalesWs"))
                    {
                        if (dr[0].ToString().Equals("taxBillCaptionW1"))
                        {
                            taxBillCaption1 = dr[1].ToString();
                        }
                        else if (dr[0].ToString().Equals("taxBillCaptionW2"))
                        {
                            taxBillCaption2 = dr[1].ToString();
                        }
                        else if (dr[0].ToString().Equals("showTaxBillCaptionW1"))
                        {
                            showTaxBillCaption1 = dr[1].ToString();
                        }
                        else if (dr[0].ToString().Equals("showTaxBillCaptionW2"))
                        {
                            showTaxBillCaption2 = dr[1].ToString();
                        }
                        else if (dr[0].ToString().Equals("wSaleBillCaption"))
                        {
                            saleCaption = dr[1].ToString();
                        }
                    }
                    else
                    {
                        if (dr[0].ToString().Equals("taxBillCaptionR1"))
                        {
                            taxBillCaption1 = dr[1].ToString();
                        }
                        else if (dr[0].ToString().Equals("taxBillCaptionR2"))
                        {
                            taxBillCaption2 = dr[1].ToString();
                        }
                        else if (dr[0].ToString().Equals("showTaxBillCaptionR1"))
                        {
                            showTaxBillCaption1 = dr[1].ToString();
                        }
                        else if (dr[0].ToString().Equals("showTaxBillCaptionR2"))
                        {
                            showTaxBillCaption2 = dr[1].ToString();
                        }
                        else if (dr[0].ToString().Equals("retailBillCaption"))
                        {
                            saleCaption = dr[1].ToString();
                        }
                    }
                    // The third chain runs for every row, whatever the first chain matched. It
                    // holds the keys that apply to all forms.
                    if (dr[0].ToString().Equals("hsnCodeCaption"))
                    {
                        hsnCodeCaption = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("showSexAgeInSales"))
                    {
                        showSexAge = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("showDoctorInPrint"))
                    {
                        showDoctorThermal = (dr[1].ToString().Equals("1") ? 1 : 0) != 0;
                    }
                    else if (dr[0].ToString().Equals("sGSTcGSTinColumnThermal"))
                    {
                        sGSTcGSTinColumnThermal = (dr[1].ToString().Equals("1") ? 1 : 0) != 0;
                    }
                    else if (dr[0].ToString().Equals("gtParticularsCaption"))
                    {
                        grandTotalCaption = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("showBatchExpiry"))
                    {
                        showBatchExpiry = (dr[1].ToString().Equals("1") ? 1 : 0) != 0;
                    }
                    else if (dr[0].ToString().Equals("qtyB4Rate"))
                    {
                        qtyB4RateEnabled = (dr[1].ToString().Equals("1") ? 1 : 0) != 0;
                    }
                    else if (dr[0].ToString().Equals("cashBillOnSettlement"))
                    {
                        cashBillOnSettlement = (dr[1].ToString().Equals("1") ? 1 : 0) != 0;
                    }
                    else if (dr[0].ToString().Equals("printUnitColumn"))
                    {
                        showUnitColumn = (dr[1].ToString().Equals("1") ? 1 : 0) != 0;
                    }
                    else if (dr[0].ToString().Equals("itemNameInBlock"))
                    {
                        // itemNameInBlock is stored on chkMRsearch.Tag, a control, so the value
                        // stays there after this page. The row loop reads it from there to choose
                        // title case.
                        chkMRsearch.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("vatColumnCaption"))
                    {
                        vatGstCap = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("vatRateCaption"))
                    {
                        vatGstCapV = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("companyTINcaption"))
                    {
                        companyTinCaption = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("customerTINcaption"))
                    {
                        customerTinCaption = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("companyCSTcaption"))
                    {
                        companyCstCaption = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("showCustomerBalance"))
                    {
                        showPartyBalance = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("greetings"))
                    {
                        // The suffix is split off again after the loop; only the text before the
                        // first ';' is kept.
                        occasion = dr[1].ToString()+";12";
                    }
                    else if (dr[0].ToString().Equals("newArrival"))
                    {
                        newArrivals = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("mrpB4Rate467Inch"))
                    {
                        mrpB4Rate467Inch = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("taxCommentPrint"))
                    {
                        taxCommentPrint = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("taxComment"))
                    {
                        taxComment = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("compositionRate"))
                    {
                        // compositionRate is parsed as a float. A positive value turns on the
                        // composition tax lines on tax bills, but only when no tax comment prints.
                        compositionDealerTaxPercentage = float.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("runningTotalFontSize"))
                    {
                        // runningTotalFontSize sizes totalsFontBold, osFont and prodLongFont,
                        // which are built after the loop. It stays 0 when its row is missing.
                        totalsFontSize = int.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("showTaxSeperatelyThermal"))
                    {
                        showTaxSeperatelyThermal = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("printTaxSimpleSumThermal"))
                    {
                        taxTotalSimpleSum = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("paperWidthwA4"))
                    {
                        // paperWidthwA4 from registryTable is the width behind every centred line
                        // and every right edge, except on 3Inch paper, where the paperWidthw
                        // setting replaces it after the loop.
                        paperWidthwA4 = int.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("leftMarginThermal"))
                    {
                        leftMarginThermal = int.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("topMarginThermal"))
                    {
                        topMarginThermal = int.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("prodNameSizeA4"))
                    {
                        prodNameSizeA4 = int.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("unitWidthW"))
                    {
                        wholeSaleUnitWidth = int.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("repeatBillDetails"))
                    {
                        repeatBillDetails = (dr[1].ToString().Equals("1") ? 1 : 0) != 0;
                    }
                }
                // Closed before further queries run, since SqlClient allows one open reader per
                // connection unless MARS is on.
                dr.Close();
                // The parameters are cleared again, so the next user of cmdT starts without
                // @srcId.
                cmdT.Parameters.Clear();
                // Removes the suffix added when the greeting was read, together with anything
                // after a ';' in the stored text.
                ip = occasion.Split(new char[] { ';' });
                occasion = ip[0];
                // 3Inch paper takes its width and name length from the app settings and its
                // margins from the registry. Other sizes take width and name length from the
                // registry and margins from the app settings.
                if (paperSize.Equals("3Inch"))
                {
                    // On 3Inch paper the product name length comes from the boldBarPrice setting,
                    // not from the prodNameSizeA4 row.
                    paperWidthwA4 = int.Parse(System.Configuration.ConfigurationManager.AppSettings["paperWidthw"]);
                    prodNameSizeA4 = int.Parse(System.Configuration.ConfigurationManager.AppSettings["boldBarPrice"]);
                }
                else
                {
                    // leftMarginw and topMarginW give the margins for every size other than 3Inch,
                    // replacing any thermal margins read from registryTable.
                    leftMarginThermal = int.Parse(System.Configuration.ConfigurationManager.AppSettings["leftMarginw"]);
                    topMarginThermal = int.Parse(System.Configuration.ConfigurationManager.AppSettings["topMarginW"]);
                }

                // runningTotalFontSize must be above 5. osFont is 5 points smaller and
                // prodLongFont 4 points smaller, and Font throws for a size of 0 or less. A size
                // of 12 gives 7 and 8 points.
                totalsFontBold = new Font(line, totalsFontSize, FontStyle.Bold, GraphicsUnit.Point);
                osFont = new Font(line, totalsFontSize - 5, FontStyle.Bold, GraphicsUnit.Point);
                prodLongFont = new Font(line, totalsFontSize - 4, FontStyle.Regular, GraphicsUnit.Point);

                // showCode is not a local, so forcing it to "N" here lasts beyond this page.
                showCode = (!showCode.Equals("N") && (spgType == 1 || spgType == 9 || taxParamsEstQtn)) ? showCode : "N";
                stringSize = e.Graphics.MeasureString("S#", printFont);
                // The serial column is as wide as "S#" less 5, plus 10 on paper other than 3Inch.
                serialNoWidth = (int)stringSize.Width - 5;
                serialNoWidth += paperSize.Equals("3Inch") ? 0 : 10;

                // A printHeader starting with "1" loads the company lines from DbModule. Otherwise
                // companyName and the other lines stay empty, and the company block below is
                // skipped because it tests the same flag.
                if (printHeader.Substring(0, 1).Equals("1"))
                {
                    companyName = DbModule.companyName;
                    secondLine = DbModule.secondLine;
                    thirdLine = DbModule.thirdLine;
                    zeroLine = DbModule.zeroLine;
                }

                // Estimates without taxParamsEstQtn never show the tax rate column or separate
                // tax, whatever the settings say.
                if (!taxParamsEstQtn && spgType==0)
                {
                    taxRateEnabled = false;
                    showTaxSeperatelyThermal = "N";
                }
                // leftMargin starts at the thermal left margin but is passed by ref to
                // printWinColumnHeader, which may move it. Each item row resets detailLeft from
                // leftMargin before drawing.
                leftMargin = leftMarginThermal;
                detailLeft = leftMargin;
                // detailTop is the running vertical position. Every block below adds to it, so the
                // blocks appear on paper in the order they run here.
                detailTop = topMarginThermal;

                // The user's name is looked up in the users table, with the login id joined into
                // the condition text.
                printedBy = DbModule.getSingleFieldT("users", "usar", "userId="+DbModule.loginUserId);

                // Counts as a settled cash bill only when the grand total equals the amount
                // tendered exactly.
                cashBillOnSettlement = cashBillOnSettlement && float.Parse(lblGrandTotal.Text) == float.Parse(txtCurrency.Text);

                // Paging state arrives here as ten or eleven colon-separated fields: start row,
                // pass, serial number, page number, then the running net value, net amount, tax,
                // CGST, gross amount and quantity totals, and the pass-1 net total (not in the
                // first page's state). The page break further down writes the same layout back,
                // so the field order must match in both places.
                ip = btnWinPrint.Tag.ToString().Split(new char[] { ':' });
                startRow = ip[0];
                startPass = ip[1];
                startSerial = ip[2];
                // lastPage is the number of the page being drawn. A page break always saves
                // lastPage + 1, so the next call draws the following page.
                lastPage = int.Parse(ip[3]);
                netValueTotal = float.Parse(ip[4]);
                currNetTotal = float.Parse(ip[5]);
                currTaxTotal1 = float.Parse(ip[6]);
                currCGSTtotal1 = float.Parse(ip[7]);
                currGrossAmountTotal = float.Parse(ip[8]);
                currPartsCount = float.Parse(ip[9]);
                overallNetTotal = ip.Length > 10 ? float.Parse(ip[10]) : 0;

                // The page label is right-aligned across the paper and printed only for bills of
                // more than one page.
                if (noOfPages > 1)
                {
                    detailLeft = leftMargin;
                    text = "Page " + lastPage + " of " + noOfPages.ToString();
                    // The offset returned by rjjw is added to the left margin. The label sits 15
                    // below the top margin.
                    detailLeft += CModule.rjjw(text, paperWidthwA4, printFont, e.Graphics);
                    detailTop += 15;
                    e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                }

                if (printHeader.Substring(0, 1).Equals("1"))
                {
                    if (logoVisible.Equals("1"))
                    {
                        // Logo positions are x;y;width;height;gap from customerLogoPosition. The
                        // body restarts at y + height + gap whatever was drawn before, so
                        // "10;5;100;60;8" puts it at 73.
                        Image bmp = Image.FromFile(Application.StartupPath + "\\Images\\LOGO100x60.jpg");
                        Rectangle destinationRectangle = new Rectangle(int.Parse(logoPositions[0]), int.Parse(logoPositions[1]), int.Parse(logoPositions[2]), int.Parse(logoPositions[3]));
                        e.Graphics.DrawImage(bmp, destinationRectangle);
                        bmp.Dispose();

                        detailTop = int.Parse(logoPositions[1]) + int.Parse(logoPositions[3]) + int.Parse(logoPositions[4]);
                    }

                    // TIN on the left, with the CST number, when shown, right-aligned in the right
                    // half. The step is a fixed 15 whatever the measured height.
                    if (tinNoEnabled && spgType != 0)
                    {
                        // The TIN is fetched from companytable under fentry gstTinNo each time a
                        // page prints.
                        text = companyTinCaption + ":" + DbModule.getSingleFieldT("companytable", "entryValue", "fentry='gstTinNo'");
                        stringSize = e.Graphics.MeasureString(zeroLine, printFont);

                        e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                        if (showCstNo)
                        {
                            text = DbModule.getSingleFieldT("companytable", "entryValue", "fentry='cstNo'");

                            // The CST number is placed in the right half, which starts at half the
                            // paper width without adding the left margin, and it is shifted 5
                            // further right. A width of 280 puts that half at 140.
                            detailLeft = paperWidthwA4 / 2;
                            detailLeft += CModule.rjjw(text, paperWidthwA4 / 2, printFont, e.Graphics);
                            e.Graphics.DrawString(companyCstCaption + ":" + text, printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);
                        }
                        lineHeight = (int)stringSize.Height;
                        detailTop += 15;
                    }
                    // The company block prints on tax bills, and on estimates only when
                    // showCompanyInEstimate is on. "NA" marks an unset zero or third line.
                    if (spgType != 0 || showCompanyInEstimateEnabled)
                    {
                        if (!zeroLine.Equals("NA"))
                        {
                            stringSize = e.Graphics.MeasureString(zeroLine, printFont);
                            lineHeight = (int)stringSize.Height;
                            // Centres text across the paper. A margin of 10, a width of 280 and
                            // text 100 wide give 10 + (10 + 280 - 10 - 100) / 2 = 100.
                            e.Graphics.DrawString(zeroLine, printFont, Brushes.Black, (float)(leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2), (float)detailTop);
                            detailTop += lineHeight;
                        }
                        // The company name uses font1, which is bold in the xtraSettings family at
                        // companyFontSize, and is centred like the other header lines.
                        stringSize = e.Graphics.MeasureString(companyName, font1);
                        lineHeight = (int)stringSize.Height;
                        e.Graphics.DrawString(companyName, font1, Brushes.Black, (float)(leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2), (float)detailTop);
                        detailTop += lineHeight;

                        stringSize = e.Graphics.MeasureString(secondLine, thirdLineFont);
                        lineHeight = (int)stringSize.Height;
                        // The second line does not move detailTop. The step to the next line comes
                        // only from the third-line branch or from the dealsIn and licence
                        // branches, and each of those adds its own step.
                        e.Graphics.DrawString(secondLine, thirdLineFont, Brushes.Black, (float)(leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2), (float)detailTop);

                        if (!thirdLine.Equals("NA"))
                        {
                            stringSize = e.Graphics.MeasureString(thirdLine, prodDescFont);
                            detailTop += lineHeight;
                            lineHeight = (int)stringSize.Height;
                            e.Graphics.DrawString(thirdLine, prodDescFont, Brushes.Black, (float)(leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2), (float)detailTop);
                            // The next line starts 19 units above where this line's height alone
                            // would put it.
                            detailTop = (detailTop + lineHeight - 20) + 1;
                        }
                        // dealsIn text takes precedence; the drug licence number prints only when
                        // dealsIn is "NA".
                        if (!DbModule.dealsIn.Equals("NA"))
                        {
                            // The step of 16 is measured from the current top value. After a third
                            // line, that value has already been moved by the adjustment above.
                            detailTop += 16;
                            text = DbModule.dealsIn;
                            stringSize = e.Graphics.MeasureString(text, printFont);
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)(leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2), (float)detailTop);
                        }
                        else if (showDrugLicNo.Equals("1"))
                        {
                            detailTop += 16;
                            text = "[" + currDrugLicNo + "]";
                            stringSize = e.Graphics.MeasureString(text, printFont);
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)(leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2), (float)detailTop);
                        }
                    }
                }

                // Captions print on the first page, and on later pages only when repeatBillDetails
                // is set.
                repeatBillDetails = int.Parse(startRow) == 0 || repeatBillDetails;
                if (repeatBillDetails)
                {
                    // Each blank line adds 10 units, so 3 lines give 30.
                    for (int blankLine = 0; blankLine < linesBetweenHeaderBody; blankLine++)
                    {
                        detailTop += 10;
                    }
                    if (spgType != 0)
                    {
                        // The second tax-bill caption prints only when the first one does, 20
                        // below it in the 9-point font.
                        if (showTaxBillCaption1.Equals("1"))
                        {
                            detailTop += 25;
                            captionText = taxBillCaption1;
                            stringSize = e.Graphics.MeasureString(captionText, centerFontBold);
                            e.Graphics.DrawString(captionText, centerFontBold,
                                Brushes.Black,
                                (float)(leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2),
                                (float)detailTop);

                            if (showTaxBillCaption2.Equals("1"))
                            {
                                detailTop += 20;
                                captionText = taxBillCaption2;
                                stringSize = e.Graphics.MeasureString(captionText, totalsFont);
                                e.Graphics.DrawString(captionText, totalsFont,
                                    Brushes.Black,
                                    (float)(leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2),
                                    (float)detailTop);
                            }
                        }

                        // Order forms always get "Sales Order", and the cash/credit caption switch
                        // does not apply to them.
                        saleCaption = this.Tag.ToString().ToLower().Contains("odr") ? "Sales Order" : saleCaption;

                        if (cashCreditVariation.Equals("1") && !this.Tag.ToString().ToLower().Contains("odr"))
                        {
                            // A cmbSaleTo.Tag below 2, or a settled bill, prints "CASH BILL" in
                            // place of the configured caption.
                            saleCaption = (int.Parse(cmbSaleTo.Tag.ToString()) < 2 || cashBillOnSettlement) ? "CASH BILL" : saleCaption;
                        }
                        // The sale caption sits 23 below the previous line and is centred in the
                        // bold italic font.
                        detailTop += 23;
                        captionText = saleCaption;
                        stringSize = e.Graphics.MeasureString(captionText, prodsalesFontBold_Italic1);
                        e.Graphics.DrawString(captionText, prodsalesFontBold_Italic1,
                            Brushes.Black,
                            (float)(leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2),
                            (float)detailTop);
                    }
                    else
                    {
                        if (cashCreditVariation.Equals("1"))
                        {
                            // For estimates the caption is billTo. With cash/credit variation on,
                            // it becomes "CASH BILL" or saleCaption instead.
                            billTo = (int.Parse(cmbSaleTo.Tag.ToString()) < 2 || cashBillOnSettlement) ? "CASH BILL" : saleCaption;
                        }
                        detailTop += 23;
                        captionText = billTo;
                        stringSize = e.Graphics.MeasureString(captionText, prodsalesFontBold_Italic1);
                        lineHeight = (int)stringSize.Height;
                        e.Graphics.DrawString(captionText, prodsalesFontBold_Italic1,
                            Brushes.Black,
                            (float)(leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2),
                            (float)detailTop);
                    }
                }

                // "F" marks the first page and "M" any later one for the header routine.
                pageMode = lastPage == 1 ? "F" : "M";
                // Returns the new top and sets leftMargin, salesRectTop, the widths and every
                // column position through ref. The rows, totals and lines below all use those
                // values.
                detailTop = printWinColumnHeader(e, detailTop, paperWidthwA4, commentFont1, printFont,
                    showSexAge, showDoctorThermal, mrpInRBillEnabled, grossAmountEnabled, discountEnabled,
                    partsCnt, ref salesRectTop, showTaxSeperatelyThermal, showFree, ref priceWidth,
                    leftMarginThermal, ref serialNoWidth, lastMainRow, paperSize, ref codeWidth,
                    taxRateEnabled, ref taxRateWidth, ref rateWidth, ref qtyWidth, ref batchWidth,
                    ref totalWidth, ref leftMargin, ref col1Left, ref col2Left, ref col3Left, ref col4Left,
                    ref col5Left, ref col6Left, ref col7Left, ref col8Left, ref col9Left, ref col10Left,
                    ref col11Left, ref col12Left, ref col13Left, ref col14Left, ref col15Left, ref extraColLeft,
                    showPatientDetails, showBatchExpiry, totalsFont, netValueInBillEnabled, vatGstCap, vatGstCapV,
                    int.Parse(hdlFromThermalConstants), companyTinCaption, customerTinCaption, companyCstCaption,
                    sGSTcGSTinColumnThermal, hsnCodeCaption, mrpB4Rate467Inch, stockTransferReportFrom,
                    showCustTin, salesToHeading, qtyB4RateEnabled, defaultFont, netAmountCap, showUnitColumn,
                    freeAvailable, wholeSaleUnitWidth, repeatBillDetails, pageMode, timeWithDateInBill);

                // This leaves 20 units below the header routine's last line before the rule that
                // closes the header.
                detailTop += 20;

                // The rule under the column header runs from the left margin set by the header
                // routine to the paper's right edge.
                e.Graphics.DrawLine(Pens.Black, new Point(leftMargin, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));
                detailTop += 5;

                // From page 2 on, a B/F row brings forward the totals carried in btnWinPrint.Tag.
                if (lastPage > 1)
                {
                    // A qtyFmtStr of length 7 prints the quantity unformatted; any other format
                    // string is applied.
                    text = qtyFmtStr.Length == 7 ? currPartsCount.ToString() : string.Format(qtyFmtStr, currPartsCount);
                    // The B/F row shows the carried totals before any row on this page adds to
                    // them. It passes false as its last argument, where every other total row
                    // passes true.
                    detailTop = printWinTotalRow("B/F", e, detailTop, paperWidthwA4, commentFont1, printFont, boldFont,
                        showSexAge, showDoctorThermal, text, grossAmountEnabled, currGrossAmountTotal, discountEnabled,
                        showTaxSeperatelyThermal, showFree, priceWidth, leftMarginThermal, serialNoWidth, lastMainRow,
                        paperSize, codeWidth, taxRateEnabled, taxRateWidth, rateWidth, qtyWidth, batchWidth, totalWidth,
                        ref totalCaptionLeft, leftMargin, col1Left, col2Left, col3Left, col4Left, col5Left, col6Left,
                        col7Left, col8Left, col9Left, col10Left, col11Left, col12Left, col13Left, col14Left, col15Left,
                        ref totalValueLeft, netValueTotal, currNetTotal, showQuantityTotal, netValueInBillEnabled,
                        currTaxTotal1, currCGSTtotal1, sGSTcGSTinColumnThermal, qtyB4RateEnabled, !hasRows,
                        freeAvailable, false);
                    // The B/F row is followed by a gap of 25 before the first item row.
                    detailTop += 25;
                }

                // Fills the xnh names before the rows read them; optArabic3.Tag "1" records that
                // this ran.
                if (optArabic.Checked)
                {
                    fillXtraItemNames(lastMainRow, false);
                    optArabic3.Tag = "1";
                }

                // This counting run only settles hasRows. With packet separation, finding pass-1
                // rows resets it, so it ends true only when pass 2 has rows. Without separation it
                // is true whenever any row exists. packetSNo is overwritten from the saved serial
                // straight after. When printStaNonPkt is set the run is skipped and hasRows stays
                // false.
                if (!printStaNonPkt)
                {
                    for (pass = 1; pass < 3; pass++)
                    {
                        for (rowIdx = 0; rowIdx < lastMainRow; rowIdx++)
                        {
                            currRow = g1.Rows[rowIdx];

                            // Without packet separation, pass is forced to 2, so the outer loop
                            // makes a single pass over every row. With separation, pass 1 takes
                            // rows whose ut cell is not "pcs" in any case, and pass 2 takes the
                            // "pcs" rows.
                            pass = packetSeperate ? pass : 2;
                            if (!packetSeperate
                                || (pass == 1 && !currRow.Cells[ut].Value.ToString().ToLower().Equals("pcs"))
                                || (pass == 2 && currRow.Cells[ut].Value.ToString().ToLower().Equals("pcs")))
                            {
                                packetSNo++;
                                hasRows = true;
                            }
                        }
                        if (packetSeperate && packetSNo > 0 && pass == 1)
                        {
                            hasRows = false;
                        }
                    }
                }

                // Numbering resumes from the saved serial, so a page that ended at serial 10
                // starts its first row at 11.
                packetSNo = int.Parse(startSerial);
                // A page that broke during pass 2 resumes in pass 2 and does not repeat pass 1.
                for (pass = int.Parse(startPass); pass < 3; pass++)
                {
                    // Only the first pass of a call starts at the saved row. Because startRow is
                    // set to "0" after each pass, the next pass begins at the top of the grid.
                    for (rowIdx = int.Parse(startRow); rowIdx < lastMainRow; rowIdx++)
                    {
                        // Page break. When the row index reaches a multiple of itemsPerPage and is
                        // past the row this page began at, a running "Total" is printed, the
                        // resume state is saved and the handler returns with HasMorePages set. The
                        // "past the start row" test stops a page that resumes at row 10 (10 per
                        // page) from breaking again at once.
                        if (rowIdx > 0 && (rowIdx % itemsPerPage) == 0 && rowIdx > int.Parse(startRow))
                        {
                            // The break fires before row rowIdx is read, so that row becomes the
                            // first one on the next page. It counts grid positions, not printed
                            // rows: under packet separation, rows skipped by the pass filter still
                            // move rowIdx. With 10 per page and four "pcs" rows among rows 0 to 9,
                            // pass 1 breaks at row 10 after printing six items.
                            text = qtyFmtStr.Length == 7 ? currPartsCount.ToString() : string.Format(qtyFmtStr, currPartsCount);
                            detailTop = printWinTotalRow("Total", e, detailTop, paperWidthwA4, commentFont1, printFont, boldFont,
                                showSexAge, showDoctorThermal, text, grossAmountEnabled, currGrossAmountTotal, discountEnabled,
                                showTaxSeperatelyThermal, showFree, priceWidth, leftMarginThermal, serialNoWidth, lastMainRow,
                                paperSize, codeWidth, taxRateEnabled, taxRateWidth, rateWidth, qtyWidth, batchWidth, totalWidth,
                                ref totalCaptionLeft, leftMargin, col1Left, col2Left, col3Left, col4Left, col5Left, col6Left,
                                col7Left, col8Left, col9Left, col10Left, col11Left, col12Left, col13Left, col14Left, col15Left,
                                ref totalValueLeft, netValueTotal, currNetTotal, showQuantityTotal, netValueInBillEnabled,
                                currTaxTotal1, currCGSTtotal1, sGSTcGSTinColumnThermal, qtyB4RateEnabled, !hasRows,
                                freeAvailable, true);
                            detailLeft = leftMargin;
                            // The closing rule sits one row step below the running total row.
                            detailTop += partsCnt;
                            // On Others paper the column lines run from salesRectTop, set by the
                            // header routine, down to this closing rule.
                            e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));

                            if (paperSize.Equals("Others"))
                            {
                                prinWinVerticalLines(e, leftMargin, col1Left, col2Left, col3Left, col4Left, col5Left,
                                    col6Left, col7Left, col8Left, col9Left, col10Left, col11Left, col12Left, col13Left,
                                    col14Left, col15Left, leftMarginThermal, paperWidthwA4, salesRectTop, detailTop);
                            }

                            // Saves the row not yet printed, the current pass, the last serial
                            // number, the next page number and the running totals. The next call
                            // starts from these and prints the totals on its B/F row.
                            btnWinPrint.Tag = rowIdx + ":" + pass + ":" + packetSNo + ":" + (lastPage + 1) + ":" + netValueTotal
                                + ":" + currNetTotal + ":" + currTaxTotal1 + ":" + currCGSTtotal1 + ":" + currGrossAmountTotal + ":" + currPartsCount
                                + ":" + overallNetTotal;
                            // Returning here skips everything after the rows. The totals,
                            // declarations and the pageNumber increment run only on the call that
                            // gets past the last row.
                            e.HasMorePages = true;
                            return;
                        }
                        currRow = g1.Rows[rowIdx];

                        // This forces pass to 2 in the same way as the counting run, so without
                        // packet separation every row prints in a single pass.
                        pass = packetSeperate ? pass : 2;
                        // Cleared on every row; only the page break sets it back to true.
                        e.HasMorePages = false;
                        if (!packetSeperate
                            || (pass == 1 && !currRow.Cells[ut].Value.ToString().ToLower().Equals("pcs"))
                            || (pass == 2 && currRow.Cells[ut].Value.ToString().ToLower().Equals("pcs")))
                        {
                            // chkMRsearch.Tag holds the itemNameInBlock setting when that key was
                            // read above. "0" prints names in title case; anything else prints
                            // them as entered.
                            text = chkMRsearch.Tag.ToString().Equals("0") ? tInfo.ToTitleCase(tInfo.ToLower(currRow.Cells[it].Value.ToString())) : currRow.Cells[it].Value.ToString();
                            // The xnh name replaces it only in Arabic mode, and only when it has
                            // at least 3 characters.
                            text = (!optArabic.Checked || currRow.Cells[xnh].Value.ToString().Length < 3) ? text : currRow.Cells[xnh].Value.ToString();
                            // A third character of "1" in btnPdfPrintS.Tag puts the ic cell in
                            // front. A non-blank cn cell is added in brackets after
                            // xtraProdNoShort. The Tag must hold at least 3 characters.
                            description = (btnPdfPrintS.Tag.ToString().Substring(2, 1).Equals("1") ? currRow.Cells[ic].Value.ToString() + " " : "") + text
                                + (currRow.Cells[cn].Value.ToString().Trim().Equals("") ? "" : " [" + xtraProdNoShort + currRow.Cells[cn].Value.ToString() + "]");
                            // The name is cut to prodNameSizeA4 before '*' is removed, so it can
                            // end up shorter: "AB*CD" at 4 becomes "AB*C" and then "ABC".
                            description = description.Length > prodNameSizeA4 ? description.Substring(0, prodNameSizeA4) : description;
                            description = description.Replace("*", "");
                            // With showUnitWithQty set to "1", the uph cell follows the quantity
                            // after a space. The space is removed again when the quantity is
                            // drawn, so "5 pcs" prints as "5pcs".
                            qtyText = currRow.Cells[qy].Value.ToString() + (showUnitWithQty.Equals("1") ? " " + currRow.Cells[uph].Value.ToString() : "");
                            // Text longer than qtyWidth characters is cut without trimming;
                            // shorter text is trimmed.
                            qtyText = qtyText.Length > qtyWidth ? qtyText.Substring(0, qtyWidth) : qtyText.Trim();
                            // currQty comes from the raw qy cell, not from the possibly cut
                            // qtyText, so amounts and totals use the full quantity.
                            currQty = float.Parse(currRow.Cells[qy].Value.ToString());
                            // A blank txh, rmp, cs or dc cell counts as "0". The rt and qy cells
                            // are parsed as they stand.
                            currTaxRate = currRow.Cells[txh].Value.ToString().Equals("") ? "0" : currRow.Cells[txh].Value.ToString();
                            // The price is formatted with fmtStr at once, and every later step
                            // parses that text back with float.Parse. fmtStr must therefore
                            // produce text that float.Parse can read.
                            currPrice = string.Format(fmtStr, float.Parse(currRow.Cells[rt].Value.ToString()));
                            currMRP = currRow.Cells[rmp].Value.ToString().Equals("") ? "0" : currRow.Cells[rmp].Value.ToString();
                            currCess = currRow.Cells[cs].Value.ToString().Equals("") ? "0" : currRow.Cells[cs].Value.ToString();
                            currDiscount = currRow.Cells[dc].Value.ToString().Equals("") ? "0" : currRow.Cells[dc].Value.ToString();
                            // Tax-inclusive unit price for mode N: the price plus its tax, less
                            // the tax share of the per-unit discount, plus the per-unit cess.
                            // Price 100, rate 12, discount 20 over 2 units and cess 4 give 100 +
                            // 12 - 1.2 + 2 = 112.80. This is skipped when the price equals the
                            // MRP.
                            if (collectTax && float.Parse(currPrice) != float.Parse(currMRP) && showTaxSeperatelyThermal.Equals("N"))
                            {
                                currPrice = string.Format(fmtStr, float.Parse(currPrice) + float.Parse(currPrice) * float.Parse(currTaxRate) / 100
                                    - float.Parse(currDiscount) / currQty * float.Parse(currTaxRate) / 100 + float.Parse(currCess) / currQty);
                            }
                            // currPrice has already been formatted with fmtStr, so the amount
                            // multiplies the rounded price. With two decimals, 33.333 becomes
                            // 33.33, and three units give 99.99 rather than 100.
                            currAmount = string.Format(fmtStr, currQty * float.Parse(currPrice));
                            currDiscount = string.Format(fmtStr, float.Parse(currDiscount));
                            // Net value is the amount less the discount, before any tax is added,
                            // and it feeds netValueTotal.
                            currNetValue = string.Format(fmtStr, float.Parse(currAmount) - float.Parse(currDiscount));
                            // The row tax is read from the tx cell as given; it is not worked out
                            // from the rate here.
                            currTaxValue = currRow.Cells[tx].Value.ToString().Equals("") ? "0" : currRow.Cells[tx].Value.ToString();
                            currTaxValue = string.Format(fmtStr, float.Parse(currTaxValue));
                            cgstValue = "0";
                            if (sGSTcGSTinColumnThermal)
                            {
                                // Splits the row tax by the sGSTshare percentage: currTaxValue
                                // keeps the SGST part and cgstValue gets the rest. Tax 18.00 with
                                // a share of 50 gives 9.00 each; a share of 40 gives SGST 7.20 and
                                // CGST 10.80.
                                cgstValue = string.Format(fmtStr, float.Parse(currTaxValue) * (100 - float.Parse(sGSTshare)) / 100);
                                currTaxValue = string.Format(fmtStr, float.Parse(currTaxValue) * float.Parse(sGSTshare) / 100);
                            }
                            // currMRP is read from the cell again and formatted with fmtStr for
                            // printing.
                            currMRP = currRow.Cells[rmp].Value.ToString().Equals("") ? "0" : currRow.Cells[rmp].Value.ToString();
                            currMRP = string.Format(fmtStr, float.Parse(currMRP));
                            // Estimates without tax parameters, and modes S and N, show the amount
                            // before tax. Mode S lists the tax totals after the table, and mode N
                            // may already have folded the tax into the price above. Mode C adds
                            // SGST, CGST and cess into the row amount.
                            if (!taxParamsEstQtn && spgType == 0)
                            {
                                currNetAmount = string.Format(fmtStr, float.Parse(currAmount) - float.Parse(currDiscount));
                            }
                            else if (showTaxSeperatelyThermal.Equals("C"))
                            {
                                currNetAmount = string.Format(fmtStr, float.Parse(currAmount) - float.Parse(currDiscount)
                                    + float.Parse(currTaxValue) + float.Parse(cgstValue) + float.Parse(currCess));
                            }
                            else if (showTaxSeperatelyThermal.Equals("S") || showTaxSeperatelyThermal.Equals("N"))
                            {
                                currNetAmount = string.Format(fmtStr, float.Parse(currAmount) - float.Parse(currDiscount));
                            }
                            // These totals began from the values carried over from earlier pages,
                            // so they run across the whole bill rather than per page.
                            currPartsCount += currQty;
                            totalPending = true;
                            currTaxTotal1 += float.Parse(currTaxValue);
                            currGrossAmountTotal += float.Parse(currAmount);
                            netValueTotal += float.Parse(currNetValue);
                            currNetTotal += float.Parse(currNetAmount);
                            currCGSTtotal1 += float.Parse(cgstValue);

                            // Only 3Inch and Others lay rows out, and in both partsCnt is the step
                            // between rows.
                            if (paperSize.Equals("3Inch"))
                            {
                                detailLeft = leftMargin;
                                // The serial counts printed rows only. It continues across pages
                                // and, under packet separation, from pass 1 into pass 2.
                                packetSNo++;
                                text = packetSNo.ToString();
                                // The offset from accw is added to the left margin to place the
                                // serial within serialNoWidth.
                                detailLeft += CModule.accw(text, serialNoWidth, printFont, e.Graphics);
                                e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                // With mrpB4Rate467Inch "0", MRP goes in col1, the name in col2
                                // and the tax rate in col3. With "1", the name goes in col1, the
                                // rate in col2 and MRP in col3. Any other value draws none of
                                // these three.
                                if (mrpB4Rate467Inch.Equals("0"))
                                {
                                    if (mrpInRBillEnabled)
                                    {
                                        detailLeft = col1Left;
                                        detailLeft += CModule.rjjw(currMRP, rateWidth, printFont, e.Graphics);
                                        e.Graphics.DrawString(currMRP, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    }
                                    // When both optArabic and chkType0b4Dot are checked, the name
                                    // is drawn with TextRenderer, which uses GDI text rendering
                                    // and bodyFont1. Otherwise it is drawn with DrawString in
                                    // printFont.
                                    if (!optArabic.Checked || !chkType0b4Dot.Checked)
                                    {
                                        e.Graphics.DrawString(description, printFont, Brushes.Black, (float)(col2Left + 5), (float)detailTop);
                                    }
                                    else
                                    {
                                        TextRenderer.DrawText(e.Graphics, description, bodyFont1, new Point(col2Left + 5, detailTop), Color.Black);
                                    }
                                    if (taxRateEnabled)
                                    {
                                        text = string.Format(fmtStr, float.Parse(currTaxRate == "" ? "0" : currTaxRate));
                                        detailLeft = col3Left;
                                        detailLeft += CModule.rjjw(text, taxRateWidth, printFont, e.Graphics);
                                        e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    }
                                }
                                else if (mrpB4Rate467Inch.Equals("1"))
                                {
                                    if (!optArabic.Checked || !chkType0b4Dot.Checked)
                                    {
                                        e.Graphics.DrawString(description, printFont, Brushes.Black, (float)(col1Left + 5), (float)detailTop);
                                    }
                                    else
                                    {
                                        TextRenderer.DrawText(e.Graphics, description, bodyFont1, new Point(col1Left + 5, detailTop), Color.Black);
                                    }
                                    if (taxRateEnabled)
                                    {
                                        text = string.Format(fmtStr, float.Parse(currTaxRate == "" ? "0" : currTaxRate));
                                        detailLeft = col2Left;
                                        detailLeft += CModule.rjjw(text, taxRateWidth, printFont, e.Graphics);
                                        e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    }
                                    if (mrpInRBillEnabled)
                                    {
                                        detailLeft = col3Left;
                                        detailLeft += CModule.rjjw(currMRP, rateWidth, printFont, e.Graphics);
                                        e.Graphics.DrawString(currMRP, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    }
                                }
                                // qtyB4RateEnabled swaps col4 and col5 between quantity and price.
                                // The quantity is placed with accw within qtyWidth, and the price
                                // with rjjw within rateWidth.
                                if (qtyB4RateEnabled)
                                {
                                    detailLeft = col4Left;
                                    detailLeft += CModule.accw(qtyText.Replace(" ", ""), qtyWidth, printFont, e.Graphics);
                                    e.Graphics.DrawString(qtyText.Replace(" ", ""), printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    detailLeft = col5Left;
                                    detailLeft += CModule.rjjw(currPrice, rateWidth, printFont, e.Graphics);
                                    e.Graphics.DrawString(currPrice, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                }
                                else
                                {
                                    detailLeft = col4Left;
                                    detailLeft += CModule.rjjw(currPrice, rateWidth, printFont, e.Graphics);
                                    e.Graphics.DrawString(currPrice, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    detailLeft = col5Left;
                                    detailLeft += CModule.accw(qtyText.Replace(" ", ""), qtyWidth, printFont, e.Graphics);
                                    e.Graphics.DrawString(qtyText.Replace(" ", ""), printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                }
                                // On 3Inch paper the discount is placed within a width 20 less
                                // than totalWidth; the Others layout uses 10 less.
                                if (discountEnabled)
                                {
                                    detailLeft = col6Left;
                                    detailLeft += CModule.rjjw(currDiscount, totalWidth - 20, printFont, e.Graphics);
                                    e.Graphics.DrawString(currDiscount, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                }
                                // On 3Inch paper the row amount always goes in col7. This layout
                                // has no unit, free or tax-value column.
                                detailLeft = col7Left;
                                detailLeft += CModule.rjjw(currNetAmount, totalWidth, printFont, e.Graphics);
                                e.Graphics.DrawString(currNetAmount, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);

                                text = "";
                                // The extra line prints when a code is chosen or batch and expiry
                                // are on. For a showCode other than "C", "G" or "H" with batch
                                // off, an empty line is still drawn and its spacing still applied.
                                if (!showCode.Equals("N") || showBatchExpiry)
                                {
                                    if (!showCode.Equals("N"))
                                    {
                                        if (showCode.Equals("C"))
                                        {
                                            text = "Item Code:" + currRow.Cells[ic].Value.ToString() + "  ";
                                        }
                                        else if (showCode.Equals("G"))
                                        {
                                            // For "G" the caption is the text of optPartNo and the
                                            // value comes from the cc cell.
                                            text = optPartNo.Text + ":" + currRow.Cells[cc].Value.ToString() + "  ";
                                        }
                                        else if (showCode.Equals("H"))
                                        {
                                            text = "HSN Code:" + currRow.Cells[hs].Value.ToString() + "  ";
                                        }
                                    }
                                    text += showBatchExpiry ? "Batch:" + currRow.Cells[bh].Value.ToString() + " Exp:" + currRow.Cells[ey].Value.ToString() : "";
                                    // The code and batch line sits hsnSpacing3Inch below the row,
                                    // then moves back up 4 before the row step. The next row
                                    // therefore lands hsnSpacing3Inch - 4 + partsCnt lower.
                                    detailTop += hsnSpacing3Inch;
                                    // The code and batch text lines up with the name column,
                                    // col2Left or col1Left, depending on mrpB4Rate467Inch.
                                    e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)((mrpB4Rate467Inch.Equals("0") ? col2Left : col1Left) + 5), (float)detailTop);
                                    detailTop -= 4;
                                }
                                detailTop += partsCnt;
                            }
                            else if (paperSize.Equals("Others"))
                            {
                                // The Others layout repeats the 3Inch one for serial, MRP, name,
                                // rate, quantity and price, then adds unit, free, discount and
                                // tax-value columns before the amount in col10.
                                detailLeft = leftMargin;
                                packetSNo++;
                                text = packetSNo.ToString();
                                detailLeft += CModule.accw(text, serialNoWidth, printFont, e.Graphics);
                                e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                if (mrpB4Rate467Inch.Equals("0"))
                                {
                                    if (mrpInRBillEnabled)
                                    {
                                        detailLeft = col1Left;
                                        detailLeft += CModule.rjjw(currMRP, rateWidth, printFont, e.Graphics);
                                        e.Graphics.DrawString(currMRP, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    }
                                    if (!optArabic.Checked || !chkType0b4Dot.Checked)
                                    {
                                        e.Graphics.DrawString(description, printFont, Brushes.Black, (float)(col2Left + 5), (float)detailTop);
                                    }
                                    else
                                    {
                                        TextRenderer.DrawText(e.Graphics, description, bodyFont1, new Point(col2Left + 5, detailTop), Color.Black);
                                    }
                                    if (taxRateEnabled)
                                    {
                                        text = string.Format(fmtStr, float.Parse(currTaxRate == "" ? "0" : currTaxRate));
                                        detailLeft = col3Left;
                                        detailLeft += CModule.rjjw(text, taxRateWidth, printFont, e.Graphics);
                                        e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    }
                                }
                                else if (mrpB4Rate467Inch.Equals("1"))
                                {
                                    if (!optArabic.Checked || !chkType0b4Dot.Checked)
                                    {
                                        e.Graphics.DrawString(description, printFont, Brushes.Black, (float)(col1Left + 5), (float)detailTop);
                                    }
                                    else
                                    {
                                        TextRenderer.DrawText(e.Graphics, description, bodyFont1, new Point(col1Left + 5, detailTop), Color.Black);
                                    }
                                    if (taxRateEnabled)
                                    {
                                        text = string.Format(fmtStr, float.Parse(currTaxRate == "" ? "0" : currTaxRate));
                                        detailLeft = col2Left;
                                        detailLeft += CModule.rjjw(text, taxRateWidth, printFont, e.Graphics);
                                        e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    }
                                    if (mrpInRBillEnabled)
                                    {
                                        detailLeft = col3Left;
                                        detailLeft += CModule.rjjw(currMRP, rateWidth, printFont, e.Graphics);
                                        e.Graphics.DrawString(currMRP, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    }
                                }
                                if (qtyB4RateEnabled)
                                {
                                    detailLeft = col4Left;
                                    detailLeft += CModule.accw(qtyText.Replace(" ", ""), qtyWidth, printFont, e.Graphics);
                                    e.Graphics.DrawString(qtyText.Replace(" ", ""), printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    detailLeft = col5Left;
                                    detailLeft += CModule.rjjw(currPrice, rateWidth, printFont, e.Graphics);
                                    e.Graphics.DrawString(currPrice, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                }
                                else
                                {
                                    detailLeft = col4Left;
                                    detailLeft += CModule.rjjw(currPrice, rateWidth, printFont, e.Graphics);
                                    e.Graphics.DrawString(currPrice, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    detailLeft = col5Left;
                                    detailLeft += CModule.accw(qtyText.Replace(" ", ""), qtyWidth, printFont, e.Graphics);
                                    e.Graphics.DrawString(qtyText.Replace(" ", ""), printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                }
                                // The unit column shows the ut cell as entered, 5 units right of
                                // col6.
                                if (showUnitColumn)
                                {
                                    detailLeft = col6Left;
                                    e.Graphics.DrawString(currRow.Cells[ut].Value.ToString(), printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);
                                }
                                // The free column appears only when some row has a positive bg
                                // cell, checked once at the start. A blank cell counts as 0, and
                                // zero values leave the cell empty.
                                if (freeAvailable)
                                {
                                    text = currRow.Cells[bg].Value.ToString().Equals("") ? "0" : currRow.Cells[bg].Value.ToString();
                                    if (float.Parse(text) > 0)
                                    {
                                        detailLeft = col7Left;
                                        detailLeft += CModule.accw(currRow.Cells[bg].Value.ToString(), serialNoWidth + 20, printFont, e.Graphics);
                                        e.Graphics.DrawString(currRow.Cells[bg].Value.ToString(), printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    }
                                }
                                if (discountEnabled)
                                {
                                    detailLeft = col8Left;
                                    detailLeft += CModule.rjjw(currDiscount, totalWidth - 10, printFont, e.Graphics);
                                    e.Graphics.DrawString(currDiscount, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                }
                                // Mode C prints currTaxValue in col9. When sGSTcGSTinColumnThermal
                                // splits the tax, this value is only the SGST part, while the row
                                // amount adds both parts.
                                if (showTaxSeperatelyThermal.Equals("C"))
                                {
                                    detailLeft = col9Left;
                                    detailLeft += CModule.rjjw(currTaxValue, totalWidth - 10, printFont, e.Graphics);
                                    e.Graphics.DrawString(currTaxValue, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                }
                                detailLeft = col10Left;
                                detailLeft += CModule.rjjw(currNetAmount, totalWidth, printFont, e.Graphics);
                                e.Graphics.DrawString(currNetAmount, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailTop += partsCnt;
                            }
                        }
                    }
                    startRow = "0";
                    // End of pass 1 under packet separation. Prints the subtotal with " Kg" and
                    // draws a rule. It then moves the net total into overallNetTotal and clears
                    // the quantity and net totals, so pass 2 sums only the "pcs" rows.
                    if (packetSeperate && packetSNo > 0 && pass == 1)
                    {
                        // The subtotal quantity gets a " Kg" suffix. With a seven-character
                        // qtyFmtStr and 12.5 units it reads "12.5 Kg".
                        text = (qtyFmtStr.Length == 7 ? currPartsCount.ToString() : string.Format(qtyFmtStr, currPartsCount)) + " Kg";
                        detailTop = printWinTotalRow(totalCaption, e, detailTop, paperWidthwA4, commentFont1, printFont, boldFont,
                            showSexAge, showDoctorThermal, text, grossAmountEnabled, currGrossAmountTotal, discountEnabled,
                            showTaxSeperatelyThermal, showFree, priceWidth, leftMarginThermal, serialNoWidth, lastMainRow,
                            paperSize, codeWidth, taxRateEnabled, taxRateWidth, rateWidth, qtyWidth, batchWidth, totalWidth,
                            ref totalCaptionLeft, leftMargin, col1Left, col2Left, col3Left, col4Left, col5Left, col6Left,
                            col7Left, col8Left, col9Left, col10Left, col11Left, col12Left, col13Left, col14Left, col15Left,
                            ref totalValueLeft, netValueTotal, currNetTotal, showQuantityTotal, netValueInBillEnabled,
                            currTaxTotal1, currCGSTtotal1, sGSTcGSTinColumnThermal, qtyB4RateEnabled, !hasRows,
                            freeAvailable, true);
                        detailLeft = leftMargin;
                        // The rule under the subtotal sits a row step plus stockTransferReportFrom
                        // below it. A partsCnt of 18 and an extra 4 put it 22 lower.
                        detailTop = detailTop + partsCnt + stockTransferReportFrom;
                        e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));
                        detailTop += 5;

                        currPartsCount = 0;
                        overallNetTotal = currNetTotal;
                        currNetTotal = 0;
                        // Clearing totalPending means that when pass 2 prints no rows, no final
                        // total row follows the subtotal.
                        totalPending = false;
                    }
                }

                // totalPending starts true, so a bill with no counted rows still gets padding and
                // a total row.
                if (totalPending)
                {
                    // Pads with empty row steps up to the fixed line count from txtFixedLines.Tag,
                    // so the total row sits at the same height on short bills. With 15 fixed lines
                    // and 8 rows it moves down 7 row steps; there is no padding once the rows
                    // reach the count.
                    for (rowIdx = lastMainRow; rowIdx < int.Parse(hdlFromThermalConstants); rowIdx++)
                    {
                        detailTop += partsCnt;
                    }
                    text = qtyFmtStr.Length == 7 ? currPartsCount.ToString() : string.Format(qtyFmtStr, currPartsCount) + (packetSeperate ? " Pcs" : "");
                    // Adds the pass-2 net total to the pass-1 total kept above. Without separation
                    // overallNetTotal is still 0 at this point, so the result equals currNetTotal.
                    overallNetTotal += currNetTotal;
                    // The final total shows currNetTotal under printStaNonPkt, and otherwise the
                    // combined overallNetTotal.
                    detailTop = printWinTotalRow(totalCaption, e, detailTop, paperWidthwA4, commentFont1, printFont, boldFont,
                        showSexAge, showDoctorThermal, text, grossAmountEnabled, currGrossAmountTotal, discountEnabled,
                        showTaxSeperatelyThermal, showFree, priceWidth, leftMarginThermal, serialNoWidth, lastMainRow,
                        paperSize, codeWidth, taxRateEnabled, taxRateWidth, rateWidth, qtyWidth, batchWidth, totalWidth,
                        ref totalCaptionLeft, leftMargin, col1Left, col2Left, col3Left, col4Left, col5Left, col6Left,
                        col7Left, col8Left, col9Left, col10Left, col11Left, col12Left, col13Left, col14Left, col15Left,
                        ref totalValueLeft, netValueTotal, printStaNonPkt ? currNetTotal : overallNetTotal, showQuantityTotal,
                        netValueInBillEnabled, currTaxTotal1, currCGSTtotal1, sGSTcGSTinColumnThermal, qtyB4RateEnabled,
                        true, freeAvailable, true);

                    detailLeft = leftMargin;
                    // The closing rule sits a full row step plus stockTransferReportFrom below the
                    // total row.
                    detailTop = detailTop + partsCnt + stockTransferReportFrom;
                    e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));
                    // Equals detailTop - partsCnt + 5, taking back most of the step just added.
                    detailTop -= partsCnt - 5;
                }

                if (paperSize.Equals("Others"))
                {
                    // On Others paper the column rules run from salesRectTop down to 5 below the
                    // current top, whether or not the final total printed.
                    prinWinVerticalLines(e, leftMargin, col1Left, col2Left, col3Left, col4Left, col5Left,
                        col6Left, col7Left, col8Left, col9Left, col10Left, col11Left, col12Left, col13Left,
                        col14Left, col15Left, leftMarginThermal, paperWidthwA4, salesRectTop, detailTop + 5);
                }

                // Order forms stop after the table; none of the totals, declarations or balances
                // below print for them.
                if (!this.Tag.ToString().ToLower().Contains("odr"))
                {
                    // Mode S lists the tax totals between the table and the grand total. The
                    // single total comes from g2, and the split form from the CGST and SGST sums
                    // built up in the row loop.
                    if (showTaxSeperatelyThermal.Equals("S"))
                    {
                        if (!sGSTcGSTinColumnThermal)
                        {
                            detailTop += partsCnt;
                            detailLeft = totalCaptionLeft;
                            e.Graphics.DrawString("Total " + vatGstCap + " Amount", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);
                            detailLeft = totalValueLeft;
                            // The single tax total is the HeaderText of g2's tx column. It is
                            // drawn as it stands and parsed as a float to add to overallNetTotal.
                            text = g2.Columns[tx].HeaderText;
                            detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            // Each extra line listed in this block is also added to
                            // overallNetTotal, so the rounding below is worked out on the full
                            // bill.
                            overallNetTotal += float.Parse(g2.Columns[tx].HeaderText);
                        }
                        else
                        {
                            detailTop += partsCnt;

                            detailLeft = totalCaptionLeft;
                            e.Graphics.DrawString("Total CGST Amount", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                            detailLeft = totalValueLeft;
                            text = string.Format(fmtStr, currCGSTtotal1);
                            detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            overallNetTotal += currCGSTtotal1;

                            detailTop += partsCnt;

                            detailLeft = totalCaptionLeft;
                            e.Graphics.DrawString("Total SGST Amount", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                            detailLeft = totalValueLeft;
                            text = string.Format(fmtStr, currTaxTotal1);
                            detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            overallNetTotal += currTaxTotal1;
                        }
                    }
                    // The cess line needs both mode S and chkCess. Its value is the HeaderText of
                    // g2's cs column, added to overallNetTotal.
                    if (showTaxSeperatelyThermal.Equals("S") && chkCess.Checked)
                    {
                        detailTop += partsCnt;

                        detailLeft = totalCaptionLeft;
                        e.Graphics.DrawString("Cess Amount", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                        detailLeft = totalValueLeft;
                        text = g2.Columns[cs].HeaderText;
                        detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                        e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                        overallNetTotal += float.Parse(g2.Columns[cs].HeaderText);
                    }

                    // A positive txtAst amount prints under the caption held in its Tag and is
                    // added to the bill total.
                    if (float.Parse(txtAst.Text) > 0)
                    {
                        detailTop += partsCnt;

                        detailLeft = totalCaptionLeft;
                        // The caption is whatever text txtAst.Tag holds, and the amount is drawn
                        // as typed in txtAst.
                        e.Graphics.DrawString(txtAst.Tag.ToString(), printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                        detailLeft = totalValueLeft;
                        text = txtAst.Text;
                        detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                        e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                        overallNetTotal += float.Parse(txtAst.Text);
                    }

                    // When expenses and balance print together, the expense lines, cash discount,
                    // rounding and grand total are left to the shared box further down.
                    if (!chkExpOsBalTogether.Checked)
                    {
                        // txtExpense, txtExpense2 and txtLessRs must hold numbers, since each is
                        // parsed whenever this block runs, even when the value is zero.
                        if (float.Parse(txtExpense.Text) > 0)
                        {
                            // Drops the " [F7]" key hint shown on the screen label.
                            text = tInfo.ToTitleCase(tInfo.ToLower(lblExpense.Text.Replace(" [F7]", "")));
                            // balExists records that an expense, cash discount or rounding line
                            // printed. On Others paper it decides whether those lines get edges
                            // and a bottom rule.
                            balExists = true;
                            detailTop += partsCnt;

                            detailLeft = totalCaptionLeft;
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                            detailLeft = totalValueLeft;
                            text = txtExpense.Text;
                            detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            overallNetTotal += float.Parse(txtExpense.Text);
                        }
                        if (float.Parse(txtExpense2.Text) > 0)
                        {
                            // Drops the " [F8]" key hint in the same way.
                            text = tInfo.ToTitleCase(tInfo.ToLower(lblExpense2.Text.Replace(" [F8]", "")));
                            balExists = true;
                            detailTop += partsCnt;

                            detailLeft = totalCaptionLeft;
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                            detailLeft = totalValueLeft;
                            text = txtExpense2.Text;
                            detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            overallNetTotal += float.Parse(txtExpense2.Text);
                        }

                        if (float.Parse(txtLessRs.Text) > 0)
                        {
                            detailTop += partsCnt;

                            detailLeft = totalCaptionLeft;
                            e.Graphics.DrawString("Less Cash Discount", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                            detailLeft = totalValueLeft;
                            text = txtLessRs.Text;
                            detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                            balExists = true;
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            overallNetTotal -= float.Parse(txtLessRs.Text);
                        }

                        // Rounding is worked out on overallNetTotal after tax, cess, the txtAst
                        // amount, expenses and cash discount are all included. With salesRounded
                        // off it stays 0 and no line prints.
                        roundedAmount = salesRounded ? findRounded(overallNetTotal) : 0;
                        if (roundedAmount != 0)
                        {
                            detailTop += partsCnt;

                            detailLeft = totalCaptionLeft;
                            e.Graphics.DrawString("Rounded", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                            detailLeft = totalValueLeft;
                            text = string.Format(fmtStr, roundedAmount);
                            detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            balExists = true;
                        }

                        // The printed grand total comes from lblGrandTotal, not from the
                        // overallNetTotal built up above.
                        captionText = grandTotalCaption + ":" + DbModule.gCurrency + " " + float.Parse(lblGrandTotal.Text).ToString("#,##0.00") + "/-";
                        detailTop += 22;
                        stringSize = e.Graphics.MeasureString(captionText, grandTotalFont);
                        lineHeight = (int)stringSize.Height;

                        // netTotalAreaRalign right-aligns the grand total instead of centring it.
                        if (!netTotalAreaRalign)
                        {
                            e.Graphics.DrawString(captionText, grandTotalFont, Brushes.Black, leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2, (float)detailTop);
                        }
                        else
                        {
                            detailLeft = leftMargin;
                            // For the right-aligned form, the rjjw offset within the full paper
                            // width is added to leftMargin.
                            detailLeft += CModule.rjjw(captionText, paperWidthwA4, grandTotalFont, e.Graphics);
                            e.Graphics.DrawString(captionText, grandTotalFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                        }
                        detailTop += (int)stringSize.Height + 2;

                        text = "";
                        if (showGrandTotalInWords.Substring(0, 1).Equals("1"))
                        {
                            // Splits the grand total at the decimal point into whole and fraction
                            // parts. The fraction part is always read, so the label must contain a
                            // '.'. "1250.50" gives words for 1250 and for 50.
                            ip = lblGrandTotal.Text.Split(new char[] { '.' });
                            detailLeft = leftMarginThermal;
                            // A zero whole part produces no whole-number words, so "0.50" prints
                            // only the fraction words and currency3.
                            if (int.Parse(ip[0]) > 0)
                            {
                                // currency2 goes in front of the whole-number words.
                                text = currency2 + " " + CModule.inWords(int.Parse(ip[0]));
                            }
                            if (int.Parse(ip[1]) > 0)
                            {
                                // Removes " and " from the whole-number words, so the only "and"
                                // left is the one joining the two parts. The wrapping below splits
                                // on it.
                                text = text.Replace(" and ", " ");
                                // " and" is added only when there is a whole-number part to join
                                // to.
                                text += int.Parse(ip[0]) > 0 ? " and" : "";
                                // The fraction words have inWords' own "and " removed before
                                // currency3 is added.
                                text += " " + CModule.inWords(int.Parse(ip[1])).Replace("and ", "") + " " + currency3;
                            }

                            text = "[" + text.Trim() + " Only]";
                            stringSize = e.Graphics.MeasureString(text, declarationFont);
                            wordsWidth = (int)stringSize.Width;
                            // Text wider than 275 units is split into two lines at that "and": the
                            // first line runs up to it and the second starts with it. With no
                            // fraction there is no "and", so andIdx stays 0, both strings hold the
                            // whole text and only one line prints.
                            if (wordsWidth > 275)
                            {
                                // The bracketed text is split on single spaces, so each word,
                                // including the brackets stuck to the first and last words, is one
                                // element.
                                ip = text.Split(new char[] { ' ' });
                                text = "";
                                extraText = "";
                                for (wordIdx = 0; wordIdx < ip.Length; wordIdx++)
                                {
                                    // Words before the first standalone "and" form the first line.
                                    if (!ip[wordIdx].Equals("and"))
                                    {
                                        text = text + ip[wordIdx] + " ";
                                    }
                                    else
                                    {
                                        andIdx = wordIdx;
                                        break;
                                    }
                                }

                                // The second line starts at that "and" and runs to the end.
                                for (wordIdx = andIdx; wordIdx < ip.Length; wordIdx++)
                                {
                                    extraText = extraText + ip[wordIdx] + " ";
                                }

                                e.Graphics.DrawString(text.Trim(), declarationFont, Brushes.Black,
                                    (float)detailLeft, (float)detailTop);
                                if (!text.Equals(extraText))
                                {
                                    stringSize = e.Graphics.MeasureString(extraText.Trim(), declarationFont);
                                    lineHeight = (int)stringSize.Height;
                                    // The second line sits one measured line height below the
                                    // first.
                                    detailTop += (int)stringSize.Height;
                                    e.Graphics.DrawString(extraText.Trim(), declarationFont, Brushes.Black,
                                        (float)detailLeft, (float)detailTop);
                                }
                            }
                            else
                            {
                                // In this branch the result of rjjw is used directly as the x
                                // position, not added to leftMargin.
                                detailLeft = netTotalAreaRalign ? CModule.rjjw(text, paperWidthwA4, declarationFont, e.Graphics)
                                                                : leftMarginThermal;
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black,
                                    (float)detailLeft, (float)detailTop);
                            }
                            // 15 units are left below the last line of words.
                            detailTop += 15;
                        }
                        // The saved amount prints here when savedAfterPaidBalance is set, and
                        // after the footer line otherwise, never in both places.
                        if (savedAfterPaidBalance && showSaveRs.Equals("1"))
                        {
                            // findSavedAmount(false) returns text that must parse as a number, and
                            // only a positive amount prints.
                            text = findSavedAmount(false);
                            if (float.Parse(text) > 0)
                            {
                                captionText = savedText + " " + DbModule.gCurrency + " " + text;
                                detailLeft = leftMarginThermal;
                                e.Graphics.DrawString(captionText, grandTotalFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailTop += 20;
                            }
                        }
                        // Paid and balance are taken as shown on screen in txtCurrency and
                        // txtBalance.
                        if (showPaidBalance.Equals("1"))
                        {
                            // Paid and Balance show the text box contents as typed, without
                            // reformatting.
                            captionText = "Paid:" + txtCurrency.Text + "    Balance:" + txtBalance.Text;
                            stringSize = e.Graphics.MeasureString(captionText, printFont);
                            e.Graphics.DrawString(captionText, printFont, Brushes.Black, leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2, (float)detailTop);
                            detailTop += 15;
                        }
                        // On Others paper the extra lines get a left edge, a divider at the value
                        // column and a right edge, closed off by a bottom rule.
                        if (paperSize.Equals("Others"))
                        {
                            if (balExists)
                            {
                                detailLeft = leftMargin;
                                // These edges start at salesRectTop from the header routine, so
                                // they run from the top of the table down through the extra lines.
                                e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, salesRectTop), new Point(detailLeft, detailTop));
                                detailLeft = totalValueLeft;
                                e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, salesRectTop), new Point(detailLeft, detailTop));
                                detailLeft = leftMarginThermal + paperWidthwA4;
                                e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, salesRectTop), new Point(detailLeft, detailTop));

                                detailLeft = leftMargin;
                                e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));
                                detailTop += 15;
                            }
                        }
                    }

                    // Taxable and non-taxable sums print side by side, the second at a fixed x of
                    // 250.
                    if (spgType == 1 && showTaxAndNonTaxSum.Equals("1"))
                    {
                        detailLeft = leftMargin;
                        // findTaxableNonTaxable is called with true for the first figure and false
                        // for the second.
                        text = string.Format(fmtStr, findTaxableNonTaxable(true));
                        e.Graphics.DrawString("Taxable Amount:" + text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                        text = string.Format(fmtStr, findTaxableNonTaxable(false));
                        detailLeft = 250;
                        e.Graphics.DrawString("Non Taxable Amount:" + text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                        detailTop += partsCnt;
                    }

                    // The simple tax sum is a vertical list by default, and one compact
                    // header-and-value row when thermalTaxHorizontal is set.
                    if (spgType == 1 && taxTotalSimpleSum.Equals("1"))
                    {
                        // The taxable amount is taken back out of the grand total: grand total
                        // minus SGST, CGST, cess and rounding, plus cash discount. Grand total
                        // 1000 with 45 + 45 tax, no cess, rounding 0.20 and discount 10 gives 1000
                        // - (90 + 0.20 - 10) = 919.80. roundedAmount is only set above when
                        // expenses and balance are not printed together; otherwise it is still 0
                        // here.
                        taxableAmount = float.Parse(lblGrandTotal.Text) - (currTaxTotal1 + currCGSTtotal1 + float.Parse(g2.Columns[cs].HeaderText) + roundedAmount - float.Parse(txtLessRs.Text));
                        if (!thermalTaxHorizontal)
                        {
                            // In the vertical form, the taxable amount, tax lines, cess, cash
                            // discount, rounding and grand total each sit one row step apart, at
                            // the total row's caption and value positions.
                            detailLeft = totalCaptionLeft;
                            e.Graphics.DrawString("Total Taxable Amount", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                            detailLeft = totalValueLeft;
                            text = string.Format(fmtStr, taxableAmount);
                            detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            detailTop += partsCnt;

                            if (!sGSTcGSTinColumnThermal)
                            {
                                detailLeft = totalCaptionLeft;
                                e.Graphics.DrawString("Total " + vatGstCap + " Amount", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                                detailLeft = totalValueLeft;
                                text = g2.Columns[tx].HeaderText;
                                detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                                e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailTop += partsCnt;
                            }
                            else
                            {
                                detailLeft = totalCaptionLeft;
                                e.Graphics.DrawString("Total CGST Amount", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                                detailLeft = totalValueLeft;
                                text = string.Format(fmtStr, currCGSTtotal1);
                                detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                                e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailTop += partsCnt;

                                detailLeft = totalCaptionLeft;
                                e.Graphics.DrawString("Total SGST Amount", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                                detailLeft = totalValueLeft;
                                text = string.Format(fmtStr, currTaxTotal1);
                                detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                                e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailTop += partsCnt;
                            }
                            if (chkCess.Checked)
                            {
                                detailLeft = totalCaptionLeft;
                                e.Graphics.DrawString("Cess Amount", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                                detailLeft = totalValueLeft;
                                text = g2.Columns[cs].HeaderText;
                                detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                                e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailTop += partsCnt;
                            }
                            if (float.Parse(txtLessRs.Text) > 0)
                            {
                                detailLeft = totalCaptionLeft;
                                e.Graphics.DrawString("Less Cash Discount", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                                detailLeft = totalValueLeft;
                                text = txtLessRs.Text;
                                detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                                e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailTop += partsCnt;
                            }
                            if (roundedAmount != 0)
                            {
                                detailLeft = totalCaptionLeft;
                                e.Graphics.DrawString("Rounded", printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                                detailLeft = totalValueLeft;
                                text = string.Format(fmtStr, roundedAmount);
                                detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                                e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailTop += partsCnt;
                            }

                            detailLeft = totalCaptionLeft;
                            e.Graphics.DrawString(grandTotalCaption, printFont, Brushes.Black, (float)(detailLeft + 5), (float)detailTop);

                            detailLeft = totalValueLeft;
                            text = lblGrandTotal.Text;
                            detailLeft += CModule.rjjw(text, totalWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            detailTop += 20;
                        }
                        else
                        {
                            // Horizontal layout. Columns step 40 units for declaration font sizes
                            // above 6 and 35 otherwise, after a first column of 100 or 85. A
                            // single tax column takes two steps, so the columns after it line up
                            // with the CGST/SGST pair.
                            colStep = declarationFontSize > 6 ? 40 : 35;

                            detailLeft = leftMargin;
                            e.Graphics.DrawString("Total Taxable Amt", declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            // The first column is 100 wide with a step of 40, or 85 with a step of
                            // 35. With margin 10, step 40, a single tax column and no extras, the
                            // captions sit at 10, 110 and 190.
                            detailLeft += (colStep == 40 ? 100 : 85);
                            if (!sGSTcGSTinColumnThermal)
                            {
                                e.Graphics.DrawString("Total " + vatGstCap + " Amt", declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep * 2;
                            }
                            else
                            {
                                e.Graphics.DrawString("CGST", declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep;
                                e.Graphics.DrawString("SGST", declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep;
                            }
                            if (float.Parse(txtLessRs.Text) > 0)
                            {
                                e.Graphics.DrawString("Less", declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep;
                            }
                            if (chkCess.Checked)
                            {
                                e.Graphics.DrawString("Cess", declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep;
                            }
                            if (roundedAmount != 0)
                            {
                                e.Graphics.DrawString("Round", declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep;
                            }
                            e.Graphics.DrawString(grandTotalCaption, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            // The values row sits 12 below the captions, and the taxable value is
                            // indented 20 from the margin.
                            detailTop += 12;

                            detailLeft = leftMargin;
                            text = string.Format(fmtStr, taxableAmount);
                            e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)(detailLeft + 20), (float)detailTop);
                            detailLeft += (colStep == 40 ? 100 : 85);
                            if (!sGSTcGSTinColumnThermal)
                            {
                                text = g2.Columns[tx].HeaderText;
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep * 2;
                            }
                            else
                            {
                                text = string.Format(fmtStr, currCGSTtotal1);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep;
                                text = string.Format(fmtStr, currTaxTotal1);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep;
                            }
                            if (float.Parse(txtLessRs.Text) > 0)
                            {
                                text = txtLessRs.Text;
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep;
                            }
                            if (chkCess.Checked)
                            {
                                text = g2.Columns[cs].HeaderText;
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep;
                            }
                            if (roundedAmount != 0)
                            {
                                text = string.Format(fmtStr, roundedAmount);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailLeft += colStep;
                            }
                            text = lblGrandTotal.Text;
                            e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            detailTop += partsCnt;
                        }
                    }

                    // A configured tax comment replaces the composition tax lines; at most one of
                    // the two prints.
                    if (spgType == 1 && taxCommentPrint.Equals("1") && !taxComment.Equals("NA"))
                    {
                        detailLeft = leftMargin;
                        e.Graphics.DrawString(taxComment, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                        detailTop += 20;
                    }
                    else if (spgType == 1 && compositionDealerTaxPercentage > 0)
                    {
                        // Composition rate takes the tax back out of a tax-inclusive grand total
                        // and halves it into CGST and SGST. 1050 at 5 gives taxable 1000, tax 50,
                        // CGST 25 and SGST 25.
                        taxableAmount = float.Parse(lblGrandTotal.Text) * 100 / (100 + compositionDealerTaxPercentage);
                        compositionTax = taxableAmount * compositionDealerTaxPercentage / 100;

                        // The composition lines start at col1Left as set by the header routine.
                        // The summaries below change col1Left only after these lines.
                        detailLeft = col1Left;
                        e.Graphics.DrawString("Total GST Amount:" + DbModule.gCurrency + " " + string.Format(fmtStr, compositionTax) + "/-", declarationFont,
                            Brushes.Black, (float)detailLeft, (float)detailTop);

                        text = "CGST:" + DbModule.gCurrency + " " + string.Format(fmtStr, compositionTax / 2) + "/-"
                            + "  SGST:" + DbModule.gCurrency + " " + string.Format(fmtStr, compositionTax / 2) + "/-";
                        detailTop += 15;
                        detailLeft = col1Left;
                        e.Graphics.DrawString(text, declarationFont,
                            Brushes.Black, (float)detailLeft, (float)detailTop);
                        detailTop += 20;
                    }

                    // With expenses and balance printed together, this whole footer is skipped:
                    // authorised line, rule, printed-by text, declaration, parcel number, saved
                    // amount, tax summaries, greetings and balance lines.
                    if (!chkExpOsBalTogether.Checked)
                    {
                        // The authorised caption prints only when it is longer than 5 characters;
                        // the order number shares its line on the left.
                        if (authorised.Length > 5)
                        {
                            if (txtOrderNo.Text.Length > 0)
                            {
                                // The order number is drawn at the left margin on the authorised
                                // line, only when txtOrderNo has text.
                                e.Graphics.DrawString("Order#:" + txtOrderNo.Text, commentFont1, Brushes.Black, leftMargin, (float)detailTop);
                            }
                            detailLeft = leftMargin;
                            detailLeft += CModule.rjjw(authorised, paperWidthwA4, commentFont1, e.Graphics);
                            e.Graphics.DrawString(authorised, commentFont1, Brushes.Black, (float)detailLeft, (float)detailTop);
                            detailTop += 23;
                        }

                        detailLeft = leftMargin;
                        e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));
                        detailTop += 5;

                        detailLeft = leftMarginThermal;
                        // The salesman part is left out when the combo still shows "-Select One-",
                        // and otherwise prints in title case.
                        extraText = cmbEmployee.Text.Equals("-Select One-") ? "" : "  Salesman:" + tInfo.ToTitleCase(tInfo.ToLower(cmbEmployee.Text));
                        // The bracketed text joins printedByCaption and the user's name, the
                        // system date and current time when showPrintTime is set, the salesman,
                        // and a fixed suffix when softwareByInPrinting is on.
                        text = "[" + printedByCaption + printedBy + (showPrintTime ? "  " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() : "")
                            + extraText + (softwareByInPrinting ? " S/w by www.rensalin.in" : "") + "]";
                        // The GST declaration prints only on tax bills that are not estimates. The
                        // printed-by line follows below it, in the right half on Others paper.
                        if (genericDeclarationEnabled && spgType != 0 && !this.Tag.ToString().Contains("Estimate"))
                        {
                            stringSize = e.Graphics.MeasureString(gstDeclaration, declarationFont);
                            lineHeight = (int)stringSize.Height;

                            detailTop += 1;
                            detailLeft = leftMarginThermal;
                            e.Graphics.DrawString(gstDeclaration, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);

                            detailTop += lineHeight;

                            if (paperSize.Equals("Others"))
                            {
                                // On Others paper the printed-by text is placed within the right
                                // half, below the declaration.
                                detailLeft = paperWidthwA4 / 2;
                                detailLeft += CModule.rjjw(text, paperWidthwA4 / 2, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            }
                            else
                            {
                                lineHeight = (int)stringSize.Height;
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                            }
                        }
                        else
                        {
                            // Without the declaration, the bracketed text sits 1 below the rule at
                            // the thermal left margin.
                            detailTop += 1;
                            detailLeft = leftMarginThermal;
                            e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                        }

                        // For parcel, online or delivery sale types the order number prints in
                        // bold. The salesman then goes beside it, placed by that text's measured
                        // width; otherwise the salesman is centred on a line of its own.
                        if (chkAuto2.Tag.ToString().Equals("1"))
                        {
                            // The sale-type test is a case-sensitive Contains, so only the
                            // upper-case words PARCEL, ONLINE and DELIVERY match.
                            if (cmbSaleTo.Text.Contains("PARCEL") || cmbSaleTo.Text.Contains("ONLINE") || cmbSaleTo.Text.Contains("DELIVERY"))
                            {
                                text = "PARCEL No:" + txtOrderNo.Text.Trim();
                                stringSize = e.Graphics.MeasureString(text, totalsFontBold);
                                // The parcel line moves the top down by its measured height less
                                // 10, so a height of 16 moves it 6.
                                detailTop = detailTop - 10 + (int)stringSize.Height;
                                detailLeft = leftMarginThermal;
                                e.Graphics.DrawString(text, totalsFontBold, Brushes.Black, (float)detailLeft, (float)detailTop);
                                text = "";
                            }
                            if (!cmbEmployee.Text.Equals("-Select One-"))
                            {
                                if (cmbSaleTo.Text.Contains("PARCEL") || cmbSaleTo.Text.Contains("ONLINE") || cmbSaleTo.Text.Contains("DELIVERY"))
                                {
                                    // stringSize still holds the parcel text's size from just
                                    // above, because the same sale-type test chose that branch.
                                    detailLeft = leftMarginThermal + (int)stringSize.Width + 5;
                                    e.Graphics.DrawString("[" + cmbEmployee.Text + "]", printFont, Brushes.Black, (float)detailLeft, (float)(detailTop + 5));
                                }
                                else
                                {
                                    text = "[" + cmbEmployee.Text + "]";
                                    stringSize = e.Graphics.MeasureString(text, printFont);
                                    e.Graphics.DrawString(text, printFont, Brushes.Black, leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2, (float)detailTop);
                                    text = "";
                                }
                            }
                        }
                        if ((!savedAfterPaidBalance) && showSaveRs.Equals("1"))
                        {
                            text = findSavedAmount(false);
                            if (float.Parse(text) > 0)
                            {
                                captionText = savedText + " " + DbModule.gCurrency + " " + text;
                                stringSize = e.Graphics.MeasureString(captionText, grandTotalFont);
                                detailTop += 20;
                                e.Graphics.DrawString(captionText, grandTotalFont, Brushes.Black, leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2, (float)detailTop);
                                detailTop += 20;
                            }
                        }

                        // Summaries print on tax bills and on estimates with tax parameters. The
                        // rate-wise summary takes precedence, and the HSN-wise one prints only
                        // when rate-wise is off.
                        if (spgType == 1 || (taxParamsEstQtn && spgType == 0))
                        {
                            if (showTaxRatewiseInPrint.Equals("1"))
                            {
                                // The rate-wise summary uses the first ten slots of taxSummary,
                                // with a rate of -1 marking an empty slot. Rows with the same txh
                                // value share a slot and add up the rt cell times the qy cell,
                                // less the dc cell.
                                for (x = 0; x < 10; x++)
                                {
                                    taxSummary[x, 0] = -1;
                                    taxSummary[x, 1] = 0;
                                }
                                for (rowIdx = 0; rowIdx < lastMainRow; rowIdx++)
                                {
                                    currRow = g1.Rows[rowIdx];
                                    summaryRow = 999;
                                    for (x = 0; x < 10; x++)
                                    {
                                        // A blank txh cell counts as rate 0, and rates are matched
                                        // by exact float equality.
                                        if (float.Parse(currRow.Cells[txh].Value.ToString().Equals("") ? "0" : currRow.Cells[txh].Value.ToString()) == taxSummary[x, 0])
                                        {
                                            summaryRow = x;
                                            break;
                                        }
                                    }
                                    // With more than ten distinct rates no slot is free,
                                    // summaryRow stays 999, and the array access throws, which
                                    // ends the page in the catch block.
                                    if (summaryRow == 999)
                                    {
                                        for (x = 0; x < 10; x++)
                                        {
                                            if (taxSummary[x, 0] == -1)
                                            {
                                                summaryRow = x;
                                                break;
                                            }
                                        }
                                    }
                                    taxSummary[summaryRow, 0] = float.Parse(currRow.Cells[txh].Value.ToString().Equals("") ? "0" : currRow.Cells[txh].Value.ToString());
                                    // The slot amount comes from the raw rt, qy and dc cells, not
                                    // from the mode N price or the fmtStr-rounded row values.
                                    taxSummary[summaryRow, 1] += float.Parse(currRow.Cells[rt].Value.ToString()) * float.Parse(currRow.Cells[qy].Value.ToString()) - float.Parse(currRow.Cells[dc].Value.ToString());
                                }
                                // Bubble sort of the ten slots by rate, carrying the amount with
                                // each rate. Empty slots (-1) sort to the top and are skipped when
                                // printing.
                                for (x = 0; x < 10; x++)
                                {
                                    // Ten passes of nine neighbour comparisons leave the slots in
                                    // ascending rate order.
                                    for (int y = 0; y < 9; y++)
                                    {
                                        if (taxSummary[y, 0] > taxSummary[y + 1, 0])
                                        {
                                            swapValue = taxSummary[y + 1, 0];
                                            taxSummary[y + 1, 0] = taxSummary[y, 0];
                                            taxSummary[y, 0] = swapValue;

                                            swapValue = taxSummary[y + 1, 1];
                                            taxSummary[y + 1, 1] = taxSummary[y, 1];
                                            taxSummary[y, 1] = swapValue;
                                        }
                                    }
                                }
                                detailTop += 20;
                                detailLeft = leftMargin;
                                // The columns sit at fixed offsets from leftMargin: with a margin
                                // of 10, Amount ends at 133, CGST at 191, SGST at 239 and Total
                                // GST at the paper width.
                                col1Left = leftMargin + 70;
                                col2Left = col1Left + 53;
                                col3Left = col2Left + 58;
                                col4Left = col3Left + 48;
                                e.Graphics.DrawString("% of Sale", declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                text = "Amount";
                                detailLeft = col1Left + CModule.rjjw(text, col2Left - col1Left, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                text = "CGST";
                                detailLeft = col2Left + CModule.rjjw(text, col3Left - col2Left, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                text = "SGST";
                                detailLeft = col3Left + CModule.rjjw(text, col4Left - col3Left, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                text = "Total GST";
                                detailLeft = col4Left + CModule.rjjw(text, paperWidthwA4 - col4Left, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);

                                for (x = 0; x < 10; x++)
                                {
                                    if (taxSummary[x, 0] > -1)
                                    {
                                        // The first summary row sits 12 below the header row, and
                                        // each later row 10 below the one before.
                                        detailTop += ((x == 0) ? 2 : 0) + 10;
                                        detailLeft = leftMargin;
                                        // The rate always shows two decimals, whatever fmtStr is.
                                        text = string.Format("{0:0.00}", taxSummary[x, 0]) + " % Sale";
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                        text = string.Format(fmtStr, taxSummary[x, 1]);
                                        detailLeft = col1Left + CModule.rjjw(text, col2Left - col1Left, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                        // CGST and SGST are each half of the slot's tax. 500 at 12
                                        // % gives 30.00, 30.00 and a total GST of 60.00.
                                        text = string.Format(fmtStr, taxSummary[x, 1] * taxSummary[x, 0] / 2 / 100);
                                        detailLeft = col2Left + CModule.rjjw(text, col3Left - col2Left, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                        text = string.Format(fmtStr, taxSummary[x, 1] * taxSummary[x, 0] / 2 / 100);
                                        detailLeft = col3Left + CModule.rjjw(text, col4Left - col3Left, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                        text = string.Format(fmtStr, taxSummary[x, 1] * taxSummary[x, 0] / 100);
                                        detailLeft = col4Left + CModule.rjjw(text, paperWidthwA4 - col4Left, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    }
                                }
                            }
                            else if (showHSNwiseInPrint.Equals("1"))
                            {
                                // The HSN-wise summary has fifty slots, with "NA" marking a free
                                // one, and rows with the same hs cell share a slot. The rate kept
                                // is the txh value of the last row added to the slot. Slots print
                                // in the order their codes were first seen, without sorting.
                                for (x = 0; x < 50; x++)
                                {
                                    hsnCodes[x] = "NA";
                                    taxSummary[x, 0] = -1;
                                    taxSummary[x, 1] = 0;
                                }

                                for (rowIdx = 0; rowIdx < lastMainRow; rowIdx++)
                                {
                                    currRow = g1.Rows[rowIdx];
                                    summaryRow = 999;
                                    for (x = 0; x < 50; x++)
                                    {
                                        if (currRow.Cells[hs].Value.ToString().Equals(hsnCodes[x]))
                                        {
                                            summaryRow = x;
                                            break;
                                        }
                                    }
                                    if (summaryRow == 999)
                                    {
                                        // With more than fifty distinct codes no slot is free,
                                        // summaryRow stays 999, and the array access throws into
                                        // the catch block.
                                        for (x = 0; x < 50; x++)
                                        {
                                            if (hsnCodes[x].Equals("NA"))
                                            {
                                                summaryRow = x;
                                                break;
                                            }
                                        }
                                    }
                                    hsnCodes[summaryRow] = currRow.Cells[hs].Value.ToString();
                                    taxSummary[summaryRow, 0] = float.Parse(currRow.Cells[txh].Value.ToString().Equals("") ? "0" : currRow.Cells[txh].Value.ToString());
                                    taxSummary[summaryRow, 1] += float.Parse(currRow.Cells[rt].Value.ToString()) * float.Parse(currRow.Cells[qy].Value.ToString()) - float.Parse(currRow.Cells[dc].Value.ToString());
                                }
                                detailTop += 20;
                                detailLeft = leftMargin;
                                // The HSN columns sit at fixed offsets: with a margin of 10 they
                                // start at 72, 117, 167, 207 and 247.
                                col1Left = leftMargin + 62;
                                col2Left = col1Left + 45;
                                col3Left = col2Left + 50;
                                col4Left = col3Left + 40;
                                col5Left = col4Left + 40;
                                e.Graphics.DrawString("HSN Code", declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                text = "% of Sale";
                                detailLeft = col1Left + CModule.rjjw(text, col2Left - col1Left, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                text = "Amount";
                                detailLeft = col2Left + CModule.rjjw(text, col3Left - col2Left, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                text = "CGST";
                                detailLeft = col3Left + CModule.rjjw(text, col4Left - col3Left, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                text = "SGST";
                                detailLeft = col4Left + CModule.rjjw(text, col5Left - col4Left, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                text = "Total GST";
                                detailLeft = col5Left + CModule.rjjw(text, paperWidthwA4 - col5Left, declarationFont, e.Graphics);
                                e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);

                                for (x = 0; x < 50; x++)
                                {
                                    if (taxSummary[x, 0] > -1)
                                    {
                                        detailTop += ((x == 0) ? 2 : 0) + 10;
                                        detailLeft = leftMargin;

                                        e.Graphics.DrawString(hsnCodes[x], declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                        text = string.Format("{0:0.00}", taxSummary[x, 0]) + " % Sale";
                                        detailLeft = col1Left + CModule.rjjw(text, col2Left - col1Left, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                        text = string.Format(fmtStr, taxSummary[x, 1]);
                                        detailLeft = col2Left + CModule.rjjw(text, col3Left - col2Left, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                        text = string.Format(fmtStr, taxSummary[x, 1] * taxSummary[x, 0] / 2 / 100);
                                        detailLeft = col3Left + CModule.rjjw(text, col4Left - col3Left, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                        text = string.Format(fmtStr, taxSummary[x, 1] * taxSummary[x, 0] / 2 / 100);
                                        detailLeft = col4Left + CModule.rjjw(text, col5Left - col4Left, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                        text = string.Format(fmtStr, taxSummary[x, 1] * taxSummary[x, 0] / 100);
                                        detailLeft = col5Left + CModule.rjjw(text, paperWidthwA4 - col5Left, declarationFont, e.Graphics);
                                        e.Graphics.DrawString(text, declarationFont, Brushes.Black, (float)detailLeft, (float)detailTop);
                                    }
                                }
                            }
                        }

                        // Values of five characters or fewer, the "NA" default among them, print
                        // nothing.
                        if (occasion.Length > 5)
                        {
                            detailTop += 20;
                            stringSize = e.Graphics.MeasureString(occasion, grandTotalFont);
                            e.Graphics.DrawString(occasion, grandTotalFont, Brushes.Black, leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2, (float)detailTop);
                            detailTop += 20;
                        }

                        if (newArrivals.Length > 5)
                        {
                            // The new-arrivals text prints in brackets only when it is longer than
                            // five characters, so the "NA" default prints nothing.
                            stringSize = e.Graphics.MeasureString("[" + newArrivals + "]", prodsalesFontBold_Italic1);
                            e.Graphics.DrawString("[" + newArrivals + "]", prodsalesFontBold_Italic1, Brushes.Black,
                                leftMargin + (leftMarginThermal + paperWidthwA4 - leftMargin - stringSize.Width) / 2, (float)detailTop);
                            detailTop += 25;
                        }

                        // The previous balance is not shown on settled cash bills or when it is
                        // zero. The new balance is the previous balance plus the grand total minus
                        // the amount paid: 500 + 1200 - 1000 = 700.
                        if (showPartyBalance.Equals("1") && customerBalance != 0 && !cashBillOnSettlement)
                        {
                            // 3Inch and 4Inch paper get a stacked layout; other sizes get a boxed
                            // two-column one.
                            if (paperSize.Equals("3Inch") || paperSize.Equals("4Inch"))
                            {
                                detailLeft = leftMargin;
                                detailTop += 20;
                                // In the stacked layout the previous balance uses the small bold
                                // osFont, the bill amount and payment use printFont or
                                // prodLongFont, and the new balance uses totalsFontBold.
                                text = osAmountCaption + ":" + DbModule.gCurrency + " " + string.Format(fmtStr, customerBalance) + "/-";
                                e.Graphics.DrawString(text, osFont, Brushes.Black, (float)detailLeft, (float)detailTop);

                                stringSize = e.Graphics.MeasureString(text, osFont);
                                detailTop += (int)stringSize.Height + 3;

                                text = billAmountCaption + ":" + DbModule.gCurrency + " " + lblGrandTotal.Text + "/-";
                                // billAmountPayment2Line switches to the smaller prodLongFont so
                                // the two lines fit.
                                stringSize = e.Graphics.MeasureString(text, billAmountPayment2Line ? prodLongFont : printFont);
                                e.Graphics.DrawString(text, billAmountPayment2Line ? prodLongFont : printFont, Brushes.Black, (float)detailLeft, (float)detailTop);

                                // On a single line the payment caption starts at a fixed x of 150.
                                // With billAmountPayment2Line it moves to its own line at the left
                                // margin.
                                detailLeft = 150;
                                if (billAmountPayment2Line)
                                {
                                    detailTop += (int)stringSize.Height + 3;
                                    detailLeft = leftMargin;
                                }

                                e.Graphics.DrawString(billPaymentCaption + ":" + DbModule.gCurrency + " " + txtCurrency.Text + "/-",
                                    billAmountPayment2Line ? prodLongFont : printFont, Brushes.Black, (float)detailLeft, (float)detailTop);

                                text = balanceCaption + ":" + DbModule.gCurrency + " " + string.Format(fmtStr,
                                    customerBalance + float.Parse(lblGrandTotal.Text) - float.Parse(txtCurrency.Text)) + "/-";
                                // The balance line steps down by the height measured for the bill
                                // amount line.
                                detailTop += (int)stringSize.Height + 3;
                                detailLeft = leftMargin;
                                e.Graphics.DrawString(text, totalsFontBold, Brushes.Black, (float)detailLeft, (float)detailTop);
                            }
                            else
                            {
                                // In the boxed layout, previous balance and bill amount share the
                                // first row, and payment and new balance the second, each placed
                                // within its half.
                                halfWidth = paperWidthwA4 / 2;
                                detailTop += 30;
                                // salesRectTop is reused here as the top of the balance box.
                                salesRectTop = detailTop - 5;
                                detailLeft = leftMargin;

                                e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, salesRectTop), new Point(leftMarginThermal + paperWidthwA4, salesRectTop));

                                text = osAmountCaption + ":" + DbModule.gCurrency + " " + customerBalance.ToString("#,##0.00") + "/-";
                                detailLeft = leftMargin;
                                detailLeft += CModule.rjjw(text, halfWidth, commentFont1, e.Graphics);
                                e.Graphics.DrawString(text, commentFont1, Brushes.Black, (float)detailLeft, (float)detailTop);

                                text = billAmountCaption + ":" + DbModule.gCurrency + " " + float.Parse(lblGrandTotal.Text).ToString("#,##0.00") + "/-";
                                detailLeft = leftMargin + halfWidth;
                                detailLeft += CModule.rjjw(text, halfWidth, commentFont1, e.Graphics);
                                e.Graphics.DrawString(text, commentFont1, Brushes.Black, (float)detailLeft, (float)detailTop);
                                detailTop += 20;

                                detailLeft = leftMargin;
                                e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));

                                text = billPaymentCaption + ":" + DbModule.gCurrency + " " + float.Parse(txtCurrency.Text).ToString("#,##0.00") + "/-";
                                detailTop += 5;
                                detailLeft = leftMargin;
                                detailLeft += CModule.rjjw(text, halfWidth, commentFont1, e.Graphics);
                                e.Graphics.DrawString(text, commentFont1, Brushes.Black, (float)detailLeft, (float)detailTop);

                                text = balanceCaption + ":" + DbModule.gCurrency + " " + (customerBalance + float.Parse(lblGrandTotal.Text) - float.Parse(txtCurrency.Text)).ToString("#,##0.00") + "/-";
                                detailLeft = leftMargin + halfWidth;
                                detailLeft += CModule.rjjw(text, halfWidth, totalsFontBold, e.Graphics);
                                e.Graphics.DrawString(text, totalsFontBold, Brushes.Black, (float)detailLeft, (float)detailTop);

                                stringSize = e.Graphics.MeasureString(text, totalsFontBold);
                                lineHeight = (int)stringSize.Height;
                                detailTop += lineHeight + 5;
                                detailLeft = leftMargin;
                                e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));

                                detailLeft = leftMargin;
                                e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, salesRectTop), new Point(detailLeft, detailTop));

                                // The middle divider sits half the paper width from
                                // leftMarginThermal, not from leftMargin.
                                detailLeft = leftMarginThermal + halfWidth;
                                e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, salesRectTop), new Point(detailLeft, detailTop));

                                detailLeft += halfWidth;
                                e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, salesRectTop), new Point(detailLeft, detailTop));
                            }
                        }
                    }

                    // Expenses, previous balance, payment, cash discount, rounding and balance
                    // share one two-column box here, in place of the totals list above. Rounding
                    // is worked out again here because the earlier block was skipped.
                    if (chkExpOsBalTogether.Checked)
                    {
                        // overallNetTotal here includes tax, cess and the txtAst amount, but not
                        // the expenses or cash discount, which are only added in the list this
                        // mode skips.
                        roundedAmount = salesRounded ? findRounded(overallNetTotal) : 0;
                        salesRectTop = detailTop + 4;
                        detailTop += 15;
                        halfWidth = paperWidthwA4 / 2;
                        // Both expense lines print even when zero, in title case with the key hint
                        // removed.
                        text = tInfo.ToTitleCase(tInfo.ToLower(lblExpense.Text.Replace(" [F7]", ""))) + " " + DbModule.gCurrency + ". " + txtExpense.Text + "/-";
                        detailLeft = leftMargin;
                        detailLeft += CModule.rjjw(text, halfWidth, commentFont1, e.Graphics);
                        e.Graphics.DrawString(text, commentFont1, Brushes.Black, (float)detailLeft, (float)detailTop);

                        // The previous balance prints here whatever showCustomerBalance says, and
                        // even when it is zero.
                        text = osAmountCaption + " " + DbModule.gCurrency + ". " + customerBalance.ToString("#,##0.00") + "/-";

                        detailLeft = leftMargin + halfWidth;
                        detailLeft += CModule.rjjw(text, halfWidth, commentFont1, e.Graphics);
                        e.Graphics.DrawString(text, commentFont1, Brushes.Black, (float)detailLeft, (float)detailTop);

                        detailTop += 20;
                        detailLeft = leftMargin;
                        e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));

                        text = tInfo.ToTitleCase(tInfo.ToLower(lblExpense2.Text.Replace(" [F8]", ""))) + " " + DbModule.gCurrency + ". " + txtExpense2.Text + "/-";

                        detailTop += 5;
                        detailLeft = leftMargin;
                        detailLeft += CModule.rjjw(text, halfWidth, commentFont1, e.Graphics);
                        e.Graphics.DrawString(text, commentFont1, Brushes.Black, (float)detailLeft, (float)detailTop);

                        text = billPaymentCaption + " " + DbModule.gCurrency + ". " + float.Parse(txtCurrency.Text).ToString("#,##0.00") + "/-";

                        detailLeft = leftMargin + halfWidth;
                        detailLeft += CModule.rjjw(text, halfWidth, commentFont1, e.Graphics);
                        e.Graphics.DrawString(text, commentFont1, Brushes.Black, (float)detailLeft, (float)detailTop);

                        detailTop += 20;
                        detailLeft = leftMargin;
                        e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));

                        // The discount and rounding row prints only when at least one of them is
                        // non-zero.
                        if ((roundedAmount != 0) || float.Parse(txtLessRs.Text) > 0)
                        {
                            detailTop += 5;
                            if (float.Parse(txtLessRs.Text) > 0)
                            {
                                text = "Less Cash Discount " + DbModule.gCurrency + ". " + txtLessRs.Text + "/-";
                                // Less cash discount takes the left half. Rounding goes into the
                                // right half when a discount was printed, and into the left half
                                // otherwise.
                                detailLeft += CModule.rjjw(text, halfWidth, commentFont1, e.Graphics);
                                e.Graphics.DrawString(text, commentFont1, Brushes.Black, (float)detailLeft, (float)detailTop);

                                detailLeft = leftMargin + halfWidth;
                            }
                            if (roundedAmount != 0)
                            {
                                text = "Rounded " + DbModule.gCurrency + ". " + string.Format(fmtStr, roundedAmount) + "/-";
                                detailLeft += CModule.rjjw(text, halfWidth, commentFont1, e.Graphics);
                                e.Graphics.DrawString(text, commentFont1, Brushes.Black, (float)detailLeft, (float)detailTop);
                            }
                            detailLeft = leftMargin;
                            detailTop += 20;
                            e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));
                            detailTop += 5;
                        }

                        text = billAmountCaption + " " + DbModule.gCurrency + ". " + float.Parse(lblGrandTotal.Text).ToString("#,##0.00") + "/-";

                        detailTop += 5;
                        detailLeft = leftMargin;
                        detailLeft += CModule.rjjw(text, halfWidth, commentFont1, e.Graphics);
                        e.Graphics.DrawString(text, commentFont1, Brushes.Black, (float)detailLeft, (float)detailTop);

                        // The new balance uses the same sum as the other layouts: previous balance
                        // plus grand total less the amount paid.
                        text = balanceCaption + " " + DbModule.gCurrency + ". " + (customerBalance + float.Parse(lblGrandTotal.Text)
                            - float.Parse(txtCurrency.Text)).ToString("#,##0.00") + "/-";

                        detailLeft = leftMargin + halfWidth;
                        detailLeft += CModule.rjjw(text, halfWidth, totalsFontBold, e.Graphics);
                        e.Graphics.DrawString(text, totalsFontBold, Brushes.Black, (float)detailLeft, (float)detailTop);

                        stringSize = e.Graphics.MeasureString(text, totalsFontBold);
                        lineHeight = (int)stringSize.Height;
                        detailTop += lineHeight + 5;
                        detailLeft = leftMargin;
                        e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, detailTop), new Point(leftMarginThermal + paperWidthwA4, detailTop));

                        detailLeft = leftMargin;
                        e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, salesRectTop), new Point(detailLeft, detailTop));

                        detailLeft = leftMarginThermal + halfWidth;
                        e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, salesRectTop), new Point(detailLeft, detailTop));

                        detailLeft += halfWidth;
                        e.Graphics.DrawLine(Pens.Black, new Point(detailLeft, salesRectTop), new Point(detailLeft, detailTop));
                    }

                    // Clearing HasMorePages ends the print job after this page.
                    e.HasMorePages = false;
                    // pageNumber advances only once the bill's last page has printed; a page break
                    // returns before reaching this.
                    pageNumber++;
                }
            }
            catch (System.Exception ex)
            {
                // HasMorePages is false at this point on every path, because the only place that
                // sets it true returns at once. An error therefore ends the print job after this
                // page.
                MessageBox.Show(ex.Message);
            }
        }
	}
}
