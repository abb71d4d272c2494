/*
 * Builds parts of a printed sales bill in two forms: fixed-width text lines written to a
 * StreamWriter for the DOS-style printout, and iTextSharp tables for the foot of the PDF bill. The
 * methods read the open bill straight from the form's controls (entry number, date, customer,
 * address, TIN, doctor, charges, paid and balance) as well as from their many setting parameters.
 * printDosColHeader works out the particulars width and hands it back by reference, and
 * printDosColTail needs that width and the same settings so its totals sit under the captions. A
 * click in the prescription list loads the picked medicine into the entry line.
 */
using System;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class RetailSales : Form
    {
        /// <summary>
        /// The head of a DOS bill page: the company (name, second and third line, its TIN/CST
        /// numbers on a tax bill), the bill caption with number and date, and the customer with
        /// his TIN, patient and doctor as the settings ask; betweenHeaderBody blank lines follow.
        /// </summary>
        private void prinDosPageHeader(StreamWriter sOut, string printHeader, string headerLeftAlign, bool tinBill, bool showCstNo, int leftMargin,
            string companyCSTcaption, string companyTINcaption, bool showCompany, string zeroLine, int lineWidth, bool dgllType,
            string companyName, string secondLine, string thirdLine, string showThirdLineFontWidth, string drugNo, string drugNow,
            string cstbillCaptionW1, string cstbillCaptionW2, string cstbillCaptionR1, string cstbillCaptionR2, string drugNow2,
            string customerTINcaption, string cstno2, string billCaption, string techniqalName, string showCustTin, int betweenHeaderBody,
            string blankLineAfterBillNo, bool medicalStore, string showPatientName, string showSexInSales, bool showDoctor, string opframe,
            string salesBySign, bool firstPage)
        {
            // Every header line is prefixed with leftMargin spaces; a negative margin makes the
            // string constructor throw ArgumentOutOfRangeException.
            string lead = new string(' ', leftMargin);
            // With headerLeftAlign "1", dosCentre hands each text back unchanged, so header lines
            // start at the margin instead of being centred.
            bool left = headerLeftAlign.Equals("1");
            // The company block needs both showCompany and printHeader "1"; the caption, bill
            // number and customer lines below print either way.
            if (showCompany && printHeader.Equals("1"))
            {
                // The zero line is skipped when it is empty or reads "NA" in any letter case.
                if (!zeroLine.Equals("") && !zeroLine.ToUpper().Equals("NA")) sOut.WriteLine(lead + dosCentre(zeroLine, lineWidth, left));
                sOut.WriteLine(lead + dosCentre(companyName, lineWidth, left));
                if (!secondLine.Equals("")) sOut.WriteLine(lead + dosCentre(secondLine, lineWidth, left));
                if (!thirdLine.Equals("")) sOut.WriteLine(lead + dosCentre(thirdLine, lineWidth, left));
                if (tinBill)
                {
                    // The company TIN comes from the gstTinNo field, and the CST part is added,
                    // two spaces after it, only when showCstNo is set.
                    sOut.WriteLine(lead + dosCentre(companyTINcaption + ":" + gstTinNo + (showCstNo ? "  " + companyCSTcaption + ":" + cstNo : ""), lineWidth, left));
                }
                // The drug line needs a medical store and a non-empty drugNo; its three parts are
                // joined by single spaces.
                if (medicalStore && !drugNo.Equals(""))
                {
                    sOut.WriteLine(lead + dosCentre(drugNo + " " + drugNow + " " + drugNow2, lineWidth, left));
                }
            }
            string caption = billCaption;
            if (tinBill)
            {
                caption = Tag.ToString().Contains("Ws") ? (cstbillCaptionW1 + " " + cstbillCaptionW2).Trim() : (cstbillCaptionR1 + " " + cstbillCaptionR2).Trim();
                caption = caption.Equals("") ? billCaption : caption;
            }
            // Pages after the first carry " (contd.)" after the caption.
            sOut.WriteLine(lead + dosCentre(caption + (firstPage ? "" : " (contd.)"), lineWidth, left));
            string line = lblEntryNo.Text + ":" + txtEntryNo.Text;
            string date = "Date:" + dtpSalesDate.Text;
            // The date is padded so that it ends at column lineWidth, but always with at least one
            // space before it. Example: lineWidth 40, an 11-character bill-number part and a
            // 15-character date give PadLeft(max(29, 16)) = 29; a 30-character bill-number part
            // gives PadLeft(16), one space and a line past the width.
            sOut.WriteLine(lead + line + date.PadLeft(Math.Max(lineWidth - line.Length, date.Length + 1)));
            if (blankLineAfterBillNo.Equals("1")) sOut.WriteLine("");
            // Name and address are left out only for a medical store whose showPatientName is not
            // "1".
            if (!(medicalStore && !showPatientName.Equals("1")))
            {
                sOut.WriteLine(lead + "To:" + cmbSaleTo.Text.Trim());
                // A multi-line address is folded onto one indented line by turning each CR-LF into
                // ", ".
                if (!txtAddress.Text.Trim().Equals("")) sOut.WriteLine(lead + "   " + txtAddress.Text.Trim().Replace("\r\n", ", "));
            }
            if (showCustTin.Equals("1") && !txtTin.Text.Trim().Equals(""))
            {
                sOut.WriteLine(lead + customerTINcaption + ":" + txtTin.Text.Trim());
            }
            // The doctor prints only for a real choice, not a blank box or the "-Select One-"
            // placeholder.
            if (showDoctor && !cmbCareOf.Text.Trim().Equals("") && !cmbCareOf.Text.Equals("-Select One-"))
            {
                sOut.WriteLine(lead + lblDoctor.Text + ":" + cmbCareOf.Text.Trim());
            }
            // Zero or a negative betweenHeaderBody writes no blank lines.
            for (int i = 0; i < betweenHeaderBody; i++) sOut.WriteLine("");
        }

        /// <summary>
        /// Centres by left padding alone: half the spare width, rounded down, goes before the text
        /// and nothing after it. Example: width 40 and an 11-character text give 14 spaces. A text
        /// as wide as the line or wider is returned whole, not cut.
        /// </summary>
        private string dosCentre(string text, int width, bool left)
        {
            if (left || text.Length >= width) return text;
            return new string(' ', (width - text.Length) / 2) + text;
        }

        /// <summary>
        /// The column captions of a DOS bill: S#, code, particulars, batch/expiry, MRP, quantity,
        /// free, rate, discount, gross, tax rate and tax, net, amount, as the settings show them.
        /// The particulars take what the line width leaves (cNameWidth).
        /// </summary>
        private string printDosColHeader(string paperSize, int lineWidth, bool taxBill, int taxWidth, int rateWidth, int qtyWidth, int totalWidth,
            string particularsCaption, string vatRateCaption, bool showMrpCol, string showCode, int codeWidth, bool showDiscountc, bool showGrossAmt,
            bool showNetValue, string showTaxSeperately, bool medicalStore, bool prntBatchExpiry, string hsnCodeCaption, string mrpBefRate, int batchWidth,
            string vatColumnCaption, bool verticalLine, bool showsGSTcGSTinColumn, bool showMfgInPrint, bool spaceB4VerticalLine, string freeCaption,
            bool printDiscRts, bool printPackAlso, int freeWidth, ref int cNameWidth, bool batchAfterParticular, int mfgWidth, string netAmountHeader)
        {
            // The separator is " |" or "|" with vertical lines and a single space without them.
            string sep = verticalLine ? (spaceB4VerticalLine ? " |" : "|") : " ";
            // The S# column is three characters wide, followed by a separator.
            string head = "S#".PadRight(3) + sep;
            // used counts the fixed columns left of the particulars.
            int used = 4;
            // showCode "N" hides the code column; padding and then cutting to codeWidth keeps the
            // caption exactly as wide as the column.
            if (!showCode.Equals("N")) { head += "Code".PadRight(codeWidth).Substring(0, codeWidth) + sep; used += codeWidth + 1; }
            // tail gathers the columns right of the particulars, each opened by its separator, so
            // its Length gives their full width.
            string tail = "";
            if (prntBatchExpiry) tail += sep + "Batch".PadRight(batchWidth).Substring(0, batchWidth);
            if (showMfgInPrint) tail += sep + "Mfg".PadRight(mfgWidth).Substring(0, mfgWidth);
            if (showMrpCol) tail += sep + "MRP".PadLeft(rateWidth);
            tail += sep + "Qty".PadLeft(qtyWidth);
            // The free column depends on the showFree field, not on a parameter; its caption is
            // cut to freeWidth.
            if (showFree) tail += sep + freeCaption.PadLeft(freeWidth).Substring(0, freeWidth);
            tail += sep + "Rate".PadLeft(rateWidth);
            if (showDiscountc) tail += sep + "Disc".PadLeft(rateWidth);
            if (showGrossAmt) tail += sep + "Gross".PadLeft(totalWidth);
            // Tax rate and tax amount columns appear only on a tax bill with showTaxSeperately
            // "1".
            if (taxBill && showTaxSeperately.Equals("1"))
            {
                tail += sep + vatRateCaption.PadLeft(taxWidth).Substring(0, taxWidth) + sep + vatColumnCaption.PadLeft(rateWidth).Substring(0, rateWidth);
            }
            if (showNetValue) tail += sep + netAmountHeader.PadLeft(totalWidth).Substring(0, totalWidth);
            tail += sep + "Amount".PadLeft(totalWidth);
            // Particulars take whatever width is left, but never under 8. Example: lineWidth 80,
            // used 4 and a 50-character tail give 26. If the other columns fill the line, the
            // floor of 8 makes the line run past lineWidth.
            cNameWidth = Math.Max(lineWidth - used - tail.Length, 8);
            // The particulars caption is padded or cut to exactly cNameWidth.
            return head + particularsCaption.PadRight(cNameWidth).Substring(0, cNameWidth) + tail;
        }

        /// <summary>
        /// A totals line of a DOS bill ("B/F..", the page total or the bill total) under the
        /// columns that printDosColHeader laid out.
        /// </summary>
        private string printDosColTail(string paperSize, int lineWidth, bool taxBill, int taxWidth, int rateWidth, int qtyWidth, int totalWidth,
            string particularsCaption, string vatRateCaption, bool showMrpCol, string showCode, int codeWidth, bool showDiscountc, bool showGrossAmt,
            bool showNetValue, string showTaxSeperately, bool medicalStore, bool prntBatchExpiry, string hsnCodeCaption, string mrpBefRate, int batchWidth,
            string vatColumnCaption, bool verticalLine, bool showsGSTcGSTinColumn, bool showMfgInPrint, bool spaceB4VerticalLine, string freeCaption,
            bool printDiscRts, bool printPackAlso, int freeWidth, int cNameWidth, string caption, string showQuantityTotal, float amountTotal,
            string qtyTotalStr, float grossTotal, float netValueTotal, string freeTotalStr, float taxTotal, float taxTotal2, float disTotal, float cessTotal,
            bool batchAfterParticular, int mfgWidth)
        {
            string sep = verticalLine ? (spaceB4VerticalLine ? " |" : "|") : " ";
            // Blank cells of the header's widths keep each total under its caption; S# and code
            // stay empty.
            string line = "".PadRight(3) + sep;
            if (!showCode.Equals("N")) line += "".PadRight(codeWidth) + sep;
            // The totals caption sits in the particulars column, cut to cNameWidth.
            line += caption.PadRight(cNameWidth).Substring(0, cNameWidth);
            if (prntBatchExpiry) line += sep + "".PadRight(batchWidth);
            if (showMfgInPrint) line += sep + "".PadRight(mfgWidth);
            if (showMrpCol) line += sep + "".PadLeft(rateWidth);
            // Quantity and free totals show only with showQuantityTotal "1"; otherwise their
            // columns stay blank.
            line += sep + (showQuantityTotal.Equals("1") ? qtyTotalStr : "").PadLeft(qtyWidth);
            if (showFree) line += sep + (showQuantityTotal.Equals("1") ? freeTotalStr : "").PadLeft(freeWidth);
            line += sep + "".PadLeft(rateWidth);
            // Sums are formatted with the fmtStr field; PadLeft never cuts, so a number wider than
            // its column pushes later columns right.
            if (showDiscountc) line += sep + string.Format(fmtStr, disTotal).PadLeft(rateWidth);
            if (showGrossAmt) line += sep + string.Format(fmtStr, grossTotal).PadLeft(totalWidth);
            if (taxBill && showTaxSeperately.Equals("1"))
            {
                // The tax column shows the two tax totals and cess together, with the rate column
                // left blank.
                line += sep + "".PadLeft(taxWidth) + sep + string.Format(fmtStr, taxTotal + taxTotal2 + cessTotal).PadLeft(rateWidth);
            }
            if (showNetValue) line += sep + string.Format(fmtStr, netValueTotal).PadLeft(totalWidth);
            line += sep + string.Format(fmtStr, amountTotal).PadLeft(totalWidth);
            return line;
        }

        /// <summary>
        /// The foot of the PDF bill. The totals part (totalsPart): taxable and non-taxable sums,
        /// the GST split or the tax sum (in 'S' mode the tax), the charges, cash discount and
        /// rounding, what the customer saved, the grand total with its words, paid and balance. The
        /// other part: bank details, declaration, greetings, salesman, printed-by, received-by and
        /// the authorised signature.
        /// </summary>
        private PdfPTable pdfCommonBottomArea(bool totalsPart, float grandTotal, bool netTotalAreaInBorder, float totalWidth, bool taxSeperateNbox,
            string taxSeparately, string taxSumCaption, bool netTotalAreaRalign, Font font, Font bottomBoldFont, Font arabicCaptionFont, Font footFont,
            Font secondLineFont, Font captionFont, Font smallFont, Font arabicFont, bool mrpToGrandTotal, bool netTotalRalign, string netTotalOnSameNetGt,
            string gtParticularsCaption, string savedRsCaption, string grandTotalInWords, string currency2, string currency3, string savedRsInSaleBill,
            string paidBalanceSale, string taxAndNonTaxSum, string printSalesman, string taxAsSimpleSum, string gstAsSum, float sgstTotal, string greetings,
            Font greetingsFont, float cgstTotal, string vatColumnCaption, string bankDetails, string authorisedCaption, string authorisedCaption2,
            string taxRatewise, int itemCount, bool showDeclaration, string hsnWise, Font smallBoldFont, Font tinyFont, string declarationLine1,
            string declarationLine2, bool showDeclarationG, string gstDeclaration, bool showTakenBy, string printedByCaption, bool softwareByInPrinting,
            string receivedBy, string customerBalance, bool showTobePrepared)
        {
            // The foot spans the page as the items table does (totalWidth is the width of the
            // items' total column, a tenth of its setting, too narrow to hold a caption).
            PdfPTable table = new PdfPTable(2);
            table.WidthPercentage = 100f;
            // The first column takes 70 parts of the width for captions and the second 30 parts
            // for amounts.
            table.SetWidths(new float[] { 70f, 30f });
            // The border choice applies to every totals row and the amount-in-words cell; the
            // closing part uses no borders.
            int border = netTotalAreaInBorder ? Rectangle.BOX : Rectangle.NO_BORDER;
            // Each call builds one part only: the totals part returns at its end, before the
            // closing part begins.
            if (totalsPart)
            {
                if (taxAndNonTaxSum.Equals("1"))
                {
                    addBottomRow(table, "Taxable Amount", string.Format(fmtStr, findTaxableNonTaxable(true)), font, border, netTotalRalign);
                    addBottomRow(table, "Non Taxable Amount", string.Format(fmtStr, findTaxableNonTaxable(false)), font, border, netTotalRalign);
                }
                // gstAsSum "1" wins: one row adds the sgstTotal and cgstTotal parameters.
                // Otherwise the state and central rows come from findSGSTandCGST.
                if (gstAsSum.Equals("1"))
                {
                    addBottomRow(table, taxSumCaption, string.Format(fmtStr, sgstTotal + cgstTotal), font, border, netTotalRalign);
                }
                else if (taxAsSimpleSum.Equals("1") || taxSeparately.Equals("1"))
                {
                    addBottomRow(table, "State GST", string.Format(fmtStr, findSGSTandCGST(true)), font, border, netTotalRalign);
                    addBottomRow(table, "Central GST", string.Format(fmtStr, findSGSTandCGST(false)), font, border, netTotalRalign);
                }
                // In 'S' mode the items' amounts leave the tax out: unless the items table closed
                // with its CGST/SGST lines, the tax (and cess) follow here and join the total, as
                // in the DOS and Windows prints.
                if (taxSeparately.Equals("S") && !taxSeperateNbox)
                {
                    // The tax amount is read from the header text of g2's tx column and added with
                    // float.Parse, which throws FormatException if that text is not a number.
                    addBottomRow(table, "Total " + vatColumnCaption + " Amount", g2.Columns[tx].HeaderText, font, border, netTotalRalign);
                    grandTotal += float.Parse(g2.Columns[tx].HeaderText);
                    if (chkCess.Checked)
                    {
                        addBottomRow(table, "Total Cess Amount", g2.Columns[cs].HeaderText, font, border, netTotalRalign);
                        grandTotal += float.Parse(g2.Columns[cs].HeaderText);
                    }
                }
                // The charges, the bank charges collected and the cash discount (each only when it
                // holds an amount) and the rounding join the total, so that it is the bill's payable
                // amount, as in the DOS print.
                TextBox[] charges = { txtAst, txtExpense, txtExpense2, txtBankCharges, txtLessRs };
                // Captions match the charge boxes by index; the expense labels lose their key
                // hints "[F7]" and "[F8]".
                string[] chargeCaptions = { txtAst.Tag.ToString(), lblExpense.Text.Replace(" [F7]", ""), lblExpense2.Text.Replace(" [F8]", ""), lblAcName04.Text, "Less Cash Discount" };
                float charge;
                for (int i = 0; i < charges.Length; i++)
                {
                    // Text that is not a number, and zero or negative amounts, print no row; a
                    // printed amount appears exactly as typed.
                    if (!float.TryParse(charges[i].Text, out charge) || charge <= 0) continue;
                    addBottomRow(table, chargeCaptions[i], charges[i].Text, font, border, netTotalRalign);
                    // The cash discount is taken off and the other charges are added. Example:
                    // 1000 with an expense of 50 and a discount of 20 gives 1030.
                    grandTotal += charges[i] == txtLessRs ? -charge : charge;
                }
                // Rounding is worked out on the total after charges and only when salesRounded is
                // set; a negative amount is captioned "Rounded Off", a positive one "Rounded".
                charge = salesRounded ? findRounded(grandTotal) : 0;
                if (charge != 0) addBottomRow(table, charge < 0 ? "Rounded Off" : "Rounded", string.Format(fmtStr, charge), font, border, netTotalRalign);
                grandTotal += charge;
                if (savedRsInSaleBill.Equals("1"))
                {
                    // The saved amount comes from findSavedAmount(false) and is printed without
                    // reformatting.
                    addBottomRow(table, savedRsCaption, findSavedAmount(false), font, border, netTotalRalign);
                }
                // The grand total row uses the bold font and carries the currency after its
                // caption.
                addBottomRow(table, gtParticularsCaption + " " + currency2, string.Format(fmtStr, grandTotal), bottomBoldFont, border, netTotalRalign);
                if (grandTotalInWords.Equals("1"))
                {
                    // The cast drops the fraction, so 1030.75 is written in words as 1030; the
                    // cell spans both columns.
                    PdfPCell words = new PdfPCell(new Phrase(currency3 + " " + CModule.inWords((int)grandTotal), smallFont));
                    words.Colspan = 2;
                    words.Border = border;
                    table.AddCell(words);
                }
                if (paidBalanceSale.Equals("1"))
                {
                    addBottomRow(table, "Paid", txtCurrency.Text, font, border, netTotalRalign);
                    addBottomRow(table, "Balance", txtBalance.Text, font, border, netTotalRalign);
                }
                // The customer balance is the text of lnkHelp, printed across both columns without
                // a border whatever the border setting.
                if (customerBalance.Equals("1") && !lnkHelp.Text.Equals(""))
                {
                    PdfPCell balance = new PdfPCell(new Phrase(lnkHelp.Text, smallFont));
                    balance.Colspan = 2;
                    balance.Border = Rectangle.NO_BORDER;
                    table.AddCell(balance);
                }
                return table;
            }
            // The closing part collects its lines into one text for the left cell, each line
            // ending in a newline.
            string left = "";
            if (!bankDetails.Equals("") && !bankDetails.ToUpper().Equals("NA")) left += bankDetails + "\n";
            if (showDeclaration || showDeclarationG)
            {
                // When showDeclarationG is set, the GST declaration replaces the two declaration
                // lines.
                left += (showDeclarationG ? gstDeclaration : declarationLine1 + "\n" + declarationLine2) + "\n";
            }
            if (!greetings.Equals("") && !greetings.ToUpper().Equals("NA")) left += greetings + "\n";
            // A salesman still on "-Select One-" is left out, and the label's asterisk is removed.
            if (printSalesman.Equals("1") && !cmbEmployee.Text.Equals("-Select One-")) left += lblEmployee.Text.Replace("*", "") + ":" + cmbEmployee.Text + "\n";
            if (showTakenBy) left += printedByCaption + ":" + currUser + "\n";
            // receivedBy is skipped when empty, "0" or "NA".
            if (!receivedBy.Equals("") && !receivedBy.Equals("0") && !receivedBy.ToUpper().Equals("NA")) left += receivedBy + "\n";
            PdfPCell cell = new PdfPCell(new Phrase(left, footFont));
            cell.Border = Rectangle.NO_BORDER;
            table.AddCell(cell);
            // Three line breaks leave room for a signature between the two right-aligned captions.
            cell = new PdfPCell(new Phrase(authorisedCaption + "\n\n\n" + authorisedCaption2, smallBoldFont));
            cell.Border = Rectangle.NO_BORDER;
            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
            table.AddCell(cell);
            return table;
        }

        /// <summary>
        /// Adds one full row to a two-column table: the caption aligned as rightAlign asks, the
        /// value always right-aligned, and both cells with the given border.
        /// </summary>
        private void addBottomRow(PdfPTable table, string caption, string value, Font font, int border, bool rightAlign)
        {
            PdfPCell cell = new PdfPCell(new Phrase(caption, font));
            cell.Border = border;
            cell.HorizontalAlignment = rightAlign ? Element.ALIGN_RIGHT : Element.ALIGN_LEFT;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(value, font));
            cell.Border = border;
            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
            table.AddCell(cell);
        }

        /// <summary>
        /// A prescribed medicine picked from the list is looked up for the entry line.
        /// </summary>
        private void lvwPrescription_MouseClick(object sender, MouseEventArgs e)
        {
            // A click that leaves no item selected does nothing.
            if (lvwPrescription.SelectedItems.Count == 0) return;
            // The third column of the picked row holds the code, which goes into the item code box
            // and is then looked up with fillItemList.
            txtIc.Text = lvwPrescription.SelectedItems[0].SubItems[2].Text;
            fillItemList(txtIc.Text.Trim());
        }
    }
}
