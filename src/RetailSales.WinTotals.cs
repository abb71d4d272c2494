/*
 * Draws the column header, totals row and grid lines of a printed sales bill on a
 * PrintPageEventArgs, and recalculates line amounts and bill totals for the sales grid.
 * printWinColumnHeader works out the column x positions for "3Inch" or "Others" paper and passes
 * them back by ref, along with hLineStartPoint. printWinTotalRow and prinWinVerticalLines then
 * draw at those same positions, so the header has to be laid out first. findTotals writes footer
 * totals into the g2 column header texts, which the totals row reads for its discount and tax
 * figures, and findRounded supplies the round-off added to the grand total. The header and
 * totals-row methods take the current y and return it advanced.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class RetailSales : Form
    {
        /// <summary>
        /// Draws an optional bill details block, then a horizontal rule, then the column captions,
        /// laying out the columns as it goes. It returns the y of the caption row and sets
        /// hLineStartPoint to the rule's y. Column starts go out through x1 to x11 and x16, and
        /// prWidth gets the width left for Particulars. For a paperSize other than "3Inch" or
        /// "Others", only the details, the rule, x1 and x2 are set; the other ref positions keep
        /// the caller's values.
        /// </summary>
        private int printWinColumnHeader(PrintPageEventArgs e, int y, int pw,
            Font sfnt10, Font cntfnt, string showSexAgeInSales, bool showDoctorInPrint, bool showMrp,
            bool showGrossAmount, bool showDiscount, int spacing, ref int hLineStartPoint,
            string showTaxSeperately, bool showFree, ref int freewidth, int leftMargin, ref int slWidth,
            int noOfItems, string paperSize, ref int codeWidth,
            bool showTaxRate, ref int taxRateWidth, ref int rateWidth,
            ref int qtyWidth, ref int batchWidth, ref int totalWidth,
            ref int x1, ref int x2, ref int x3, ref int x4, ref int x5, ref int x6, ref int x7, ref int x8,
            ref int x9, ref int x10, ref int x11, ref int x12, ref int x13, ref int x14, ref int x15, ref int x16,
            ref int prWidth, string showPatientDetails, bool showBatchExpiry, Font sfnt9, bool showNetValue,
            string vatCaption, string vatRateCaption, int fixedLines, string companyTINcaption, string custTINcaption, string companyCSTcaption, bool showGST2Cols,
            string hsnCodeCap, string mrpB4Rate467Inch, int bottomMargin, string showCustTin, string salesToCaption, bool qtyB4Rate, Font custfnt,
            string netAmountCap, bool printUnitColumn, bool showBag, int unitWidth, bool printBillDetails, String pageOrder,
            string timeWithDateInBill)
        {
            // c is the running x for the next DrawString; vs and vs1 hold the text being built.
            int c = 0;
            string vs = "", vs1 = "";
            x1 = leftMargin;

            if (printBillDetails)
            {
                // For spgType 1 or 9 the caption comes from lblEntryNo.Tag; otherwise "No:" is
                // used. The entry number is drawn at the left margin, 30 below the incoming y.
                vs = spgType == 1 || spgType == 9 ? lblEntryNo.Tag.ToString() + ":" : "No:";
                c = x1;
                y += 30;

                e.Graphics.DrawString(vs + txtEntryNo.Text,
                    custfnt, Brushes.Black, c, y);

                // timeWithDateInBill "1" adds the bill's time (lblDate.Tag) to its date.
                vs = "Date:" + dtpSalesDate.Text + (timeWithDateInBill.Equals("1") ? " " + lblDate.Tag.ToString() : "");
                // The date starts at x1 plus the offset CModule.rjjw returns for this text within
                // pw, on the same row as the entry number.
                c += CModule.rjjw(vs, pw, custfnt, e.Graphics);
                e.Graphics.DrawString(vs, custfnt, Brushes.Black, c, y);

                // Customer lines are skipped when medicalStore is set and showPatientDetails is
                // "1"; otherwise this block runs, and each printed line moves y down.
                if (!medicalStore || !showPatientDetails.Equals("1"))
                {
                    y += 20;
                    c = x1;

                    // A sale-to text containing "SUPPLIER" prints as "CASH".
                    vs = salesToCaption + ":" + (cmbSaleTo.Text.Contains("SUPPLIER") ? "CASH" : cmbSaleTo.Text);
                    e.Graphics.DrawString(vs, custfnt, Brushes.Black, c, y);

                    if (showCustTin.Equals("1"))
                    {
                        // The buyer's TIN is shown only when showCustTin is "1" and either spgType
                        // is 1 or 9 or taxParamsEstQtn is set. An empty txtTin prints as "NA".
                        if (spgType == 1 || spgType == 9 || taxParamsEstQtn)  //Estimate
                        {
                            vs = "Buyers's " + custTINcaption + ":" + (txtTin.Text.Equals("") ? "NA" : txtTin.Text.Trim());

                            if (paperSize.Equals("3Inch"))
                            {
                                y += 15; c = x1;
                                e.Graphics.DrawString(vs, custfnt, Brushes.Black, c, y);
                            }
                            else
                            {
                                c += CModule.rjjw(vs, pw, custfnt, e.Graphics);
                                e.Graphics.DrawString(vs, custfnt, Brushes.Black, c, y);
                            }
                        }
                    }

                    // The address and phone line prints only when the address text is longer than
                    // 5 characters, in sfnt9, 15 below.
                    if (txtAddress.Text.Length > 5)
                    {
                        vs = "Address:" + txtAddress.Text + ". [Ph:" + txtMobile.Text + "]";
                        vs1 = txtStamped.Text.Trim().Equals("NA") ? "" : txtStamped.Text;
                        // A state code is appended only when txtStamped.Tag is "0" and the stamped
                        // text is neither "NA" nor empty.
                        vs += txtStamped.Tag.Equals("0") && !vs1.Equals("") ? " State Code:" + vs1 : "";
                        y += 15; c = x1;
                        e.Graphics.DrawString(vs, sfnt9, Brushes.Black, c, y);

                    }

                    if (!cmbCareOf.Text.Equals(""))
                    {
                        // The care-of name prints only on forms whose Tag contains "hosExtSales"
                        // or "dirPharma", with "Doctor:" in front when showDoctorInPrint is set.
                        if (this.Tag.ToString().Contains("hosExtSales") || this.Tag.ToString().Contains("dirPharma"))
                        {
                            y += 20;
                            c = x1;
                            vs = (showDoctorInPrint ? "Doctor:" : "") + cmbCareOf.Text;
                            e.Graphics.DrawString(vs, custfnt, Brushes.Black, c, y);
                        }
                    }
                }
            }

            // x1 and x2 are set for every paper size; x2 is where the serial-number column ends.
            x1 = leftMargin; x2 = x1 + slWidth;

            y += 20;

            // The rule runs from leftMargin to leftMargin + pw. Its y is kept in hLineStartPoint
            // so prinWinVerticalLines can drop lines from it, and the captions start 2 below.
            e.Graphics.DrawLine(Pens.Black, new Point(x1, y), new Point(leftMargin + pw, y));
            hLineStartPoint = y; y += 2;

            if (paperSize.Equals("3Inch"))
            {
                // Particulars gets whatever width is left after the enabled fixed columns. For
                // example, with pw 300, slWidth 20, rateWidth 40, qtyWidth 30, totalWidth 50, MRP
                // and discount on and tax rate off: 300 − (20 + 40 + 30 + 50 + 40 + 40) = 80. The
                // discount term here is totalWidth − 10.
                prWidth = pw - (slWidth + (showTaxRate ? taxRateWidth : 0) + rateWidth + qtyWidth + totalWidth + (showMrp ? rateWidth : 0) + (showDiscount ? totalWidth - 10 : 0));

                // A zero or negative remainder is raised to 10, so Particulars keeps a sliver and
                // the columns to its right run past leftMargin + pw.
                prWidth = prWidth <= 0 ? 10 : prWidth;

                // With mrpB4Rate467Inch "0", MRP comes before Particulars and tax rate after it;
                // with "1", Particulars comes first, then tax rate, then MRP. Any other value
                // leaves x3, x4 and x5 as the caller passed them. A hidden column adds no width,
                // so its start equals the next one's. Continuing the example with "0": x3 = x2 +
                // 40, x4 = x3 + 80, x5 = x4.
                if (mrpB4Rate467Inch.Equals("0"))
                {
                    x3 = showMrp ? x2 + rateWidth : x2; x4 = x3 + prWidth; x5 = showTaxRate ? x4 + taxRateWidth : x4;
                }
                else if (mrpB4Rate467Inch.Equals("1"))
                {
                    x3 = x2 + prWidth; x4 = showTaxRate ? x3 + taxRateWidth : x3; x5 = showMrp ? x4 + rateWidth : x4;
                }

                // qtyB4Rate swaps Qty and Rate: x5 starts the first of the two, x6 the second, and
                // x7 follows both.
                if (qtyB4Rate)
                {
                    x6 = x5 + qtyWidth; x7 = x6 + rateWidth;
                }
                else
                {
                    x6 = x5 + rateWidth; x7 = x6 + qtyWidth;
                }

                // On 3-inch paper the discount column is totalWidth − 20 wide, and the total
                // column starts at x8.
                x8 = showDiscount ? x7 + (totalWidth - 20) : x7;

                c = x1;
                vs = "S#";
                // S# is placed at x1 plus the offset CModule.accw returns for it within slWidth.
                // The other captions are placed the same way within their own column widths.
                c += CModule.accw(vs, slWidth, cntfnt, e.Graphics);
                CModule.accw(vs, slWidth, cntfnt, e.Graphics);
                e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);

                if (mrpB4Rate467Inch.Equals("0"))
                {
                    if (showMrp)
                    {
                        c = x2;
                        vs = "MRP";
                        c += CModule.accw(vs, rateWidth, cntfnt, e.Graphics);
                        e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                    }

                    c = x3;
                    // Particulars is drawn 5 in from its column start rather than positioned
                    // through CModule.accw.
                    e.Graphics.DrawString("Particulars", cntfnt, Brushes.Black, c + 5, y);

                    if (showTaxRate)
                    {
                        c = x4;
                        vs = vatRateCaption + "[%]";
                        c += CModule.accw(vs, taxRateWidth, cntfnt, e.Graphics);
                        e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                    }
                }
                else if (mrpB4Rate467Inch.Equals("1"))
                {
                    c = x2;
                    e.Graphics.DrawString("Particulars", cntfnt, Brushes.Black, c + 5, y);

                    if (showTaxRate)
                    {
                        c = x3;
                        vs = vatRateCaption + "[%]";
                        c += CModule.accw(vs, taxRateWidth, cntfnt, e.Graphics);
                        e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                    }

                    if (showMrp)
                    {
                        c = x4;
                        vs = "MRP";
                        c += CModule.accw(vs, rateWidth, cntfnt, e.Graphics);
                        e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                    }
                }

                if (qtyB4Rate)
                {
                    c = x5; vs = "Qty";
                    c += CModule.accw(vs, qtyWidth, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);


                    c = x6;
                    vs = "Rate";
                    c += CModule.accw(vs, rateWidth, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                }
                else
                {
                    c = x5;
                    vs = "Rate";
                    c += CModule.accw(vs, rateWidth, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);

                    c = x6; vs = "Qty";
                    c += CModule.accw(vs, qtyWidth, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                }

                if (showDiscount)
                {
                    c = x7;
                    vs = "Disc";
                    c += CModule.accw(vs, totalWidth - 20, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                }

                // The last caption comes from colTotalCap.
                c = x8; vs = colTotalCap;
                c += CModule.accw(vs, totalWidth, cntfnt, e.Graphics);
                e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);

                // x16 repeats the total column's start. On this paper size x9 to x15 are not set
                // here and keep the caller's values for prinWinVerticalLines.
                x16 = x8;
            }
            else if (paperSize.Equals("Others"))
            {
                // This uses the same remainder rule as the 3-inch layout. It also takes out the
                // tax column when showTaxSeperately is "C" (totalWidth − 10), the unit column
                // (unitWidth) and the bag column (slWidth + 20).
                prWidth = pw - (slWidth + (showTaxRate ? taxRateWidth : 0) + rateWidth + qtyWidth + totalWidth + (showMrp ? rateWidth : 0) + (showDiscount ? totalWidth - 10 : 0) + (showTaxSeperately.Equals("C") ? totalWidth - 10 : 0) + (printUnitColumn ? unitWidth : 0) + (showBag ? slWidth + 20 : 0));

                prWidth = prWidth <= 0 ? 10 : prWidth;

                if (mrpB4Rate467Inch.Equals("0"))
                {
                    x3 = showMrp ? x2 + rateWidth : x2; x4 = x3 + prWidth; x5 = showTaxRate ? x4 + taxRateWidth : x4;
                }
                else if (mrpB4Rate467Inch.Equals("1"))
                {
                    x3 = x2 + prWidth; x4 = showTaxRate ? x3 + taxRateWidth : x3; x5 = showMrp ? x4 + rateWidth : x4;
                }

                if (qtyB4Rate)
                {
                    x6 = x5 + qtyWidth; x7 = x6 + rateWidth;
                }
                else
                {
                    x6 = x5 + rateWidth; x7 = x6 + qtyWidth;
                }

                // After Qty and Rate come the optional Unit, Bg/Bx, Disc and tax columns in that
                // order. Each x starts where the previous enabled column ends, and x11 is the
                // total column. With all four off, x8 to x11 all equal x7.
                x8 = printUnitColumn ? x7 + unitWidth : x7; x9 = showBag ? x8 + (slWidth + 20) : x8;
                x10 = showDiscount ? x9 + (totalWidth - 10) : x9; x11 = showTaxSeperately.Equals("C") ? x10 + (totalWidth - 10) : x10;

                c = x1;
                vs = "S#";
                c += CModule.accw(vs, slWidth, cntfnt, e.Graphics);
                CModule.accw(vs, slWidth, cntfnt, e.Graphics);
                e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);

                if (mrpB4Rate467Inch.Equals("0"))
                {
                    if (showMrp)
                    {
                        c = x2; vs = "MRP";
                        c += CModule.accw(vs, rateWidth, cntfnt, e.Graphics);
                        e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                    }
                    
                    c = x3;
                    e.Graphics.DrawString("Particulars", cntfnt, Brushes.Black, c + 5, y);
                 
                    if (showTaxRate)
                    {
                        c = x4;
                        vs = vatRateCaption + "[%]";
                        c += CModule.accw(vs, taxRateWidth, cntfnt, e.Graphics);
                        e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                    }
                }
                else if (mrpB4Rate467Inch.Equals("1"))
                {
                    c = x2;
                    e.Graphics.DrawString("Particulars", cntfnt, Brushes.Black, c + 5, y);
                 
                    if (showTaxRate)
                    {
                        c = x3;
                        vs = vatRateCaption + "[%]";
                        c += CModule.accw(vs, taxRateWidth, cntfnt, e.Graphics);
                        e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                    }

                    if (showMrp)
                    {
                        c = x4; vs = "MRP";
                        c += CModule.accw(vs, rateWidth, cntfnt, e.Graphics);
                        e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                    }
                }

                if (qtyB4Rate)
                {
                    c = x5; vs = "Qty";
                    c += CModule.accw(vs, qtyWidth, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);

                    c = x6; vs = "Rate";
                    c += CModule.accw(vs, rateWidth, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                }
                else
                {
                    c = x5; vs = "Rate";
                    c += CModule.accw(vs, rateWidth, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);

                    c = x6; vs = "Qty";
                    c += CModule.accw(vs, qtyWidth, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                }

                if (printUnitColumn)
                {
                    c = x7;
                    vs = "Unit";
                    c += CModule.accw(vs, unitWidth, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                }

                if (showBag)
                {
                    // Bg/Bx is measured within slWidth + 20, the same width used to place x9.
                    c = x8;
                    vs = "Bg/Bx";
                    c += CModule.accw(vs, slWidth + 20, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                }

                if (showDiscount)
                {
                    c = x9;
                    vs = "Disc";
                    c += CModule.accw(vs, totalWidth - 10, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                }

                if (showTaxSeperately.Equals("C"))
                {
                    c = x10;
                    // The tax column caption is vatCaption.
                    vs = vatCaption;
                    c += CModule.accw(vs, totalWidth - 10, cntfnt, e.Graphics);
                    e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);
                }

                c = x11;
                vs = colTotalCap;
                c += CModule.accw(vs, totalWidth, cntfnt, e.Graphics);
                e.Graphics.DrawString(vs, cntfnt, Brushes.Black, c, y);

                // Here too x16 repeats the total column's start, and x12 to x15 keep their
                // passed-in values.
                x16 = x11;
            }

            return y;
        }

        /// <summary>
        /// Draws one totals row using the column starts from printWinColumnHeader: the particulars
        /// text, the quantity total, and, when printParticularsAmt is set, the discount total, the
        /// tax total (for "C") and totalTotal as the amount. It sets prX and amX to the particulars
        /// and amount column starts. Only "3Inch" and "Others" draw columns; for other sizes only
        /// the y step and the optional rule apply, and prX and amX are unchanged.
        /// </summary>
        private int printWinTotalRow(string particulars, PrintPageEventArgs e, int y, int pw,
            Font sfnt10, Font cntfnt, Font cntfntb, string showSexAgeInSales, bool showDoctorInPrint,
            string qtyTotal, bool showGrossAmount, float grossAmountTotal, bool showDiscount,
            string showTaxSeperately, bool showFree, int freewidth, int leftMargin, int slWidth,
            int noOfItems, string paperSize, int codeWidth, bool showTaxRate, int taxRateWidth,
            int rateWidth, int qtyWidth, int batchWidth, int totalWidth,
            ref int prX, int x1, int x2, int x3, int x4, int x5, int x6, int x7, int x8,
            int x9, int x10, int x11, int x12, int x13,
            int x14, int x15, int x16, ref int amX, float netTotal, float totalTotal,
            string showQtyTotal, bool showNetValue, float taxTotal, float taxTotal2,
            bool showGST2Cols, bool qtyB4Rate, bool printParticularsAmt, bool showBag, bool showLineAbove)
        {
            string vs = "";
            int c = 0;

            // Each row starts 1 below the incoming y. showLineAbove adds a full-width rule there
            // and moves down 5 more.
            y += 1;

            if (showLineAbove)
            {
                c = x1; e.Graphics.DrawLine(Pens.Black, new Point(c, y), new Point(leftMargin + pw, y));
                y += 5;
            }

            if (paperSize.Equals("3Inch"))
            {
                if (printParticularsAmt)
                {
                    c = x2;
                    e.Graphics.DrawString(particulars, cntfntb, Brushes.Black, c + 5, y);
                }

                // The quantity total goes wherever the header put Qty: x5 when qtyB4Rate is set,
                // x6 otherwise. It prints only when showQtyTotal is "1"; otherwise an empty string
                // is placed.
                if (qtyB4Rate)
                {
                    c = x5;
                    vs = showQtyTotal.Equals("1") ? qtyTotal : "";
                    c += CModule.accw(vs, qtyWidth, cntfntb, e.Graphics);
                    e.Graphics.DrawString(vs, cntfntb, Brushes.Black, c, y);
                }
                else
                {
                    c = x6;
                    vs = showQtyTotal.Equals("1") ? qtyTotal : "";
                    c += CModule.accw(vs, qtyWidth, cntfntb, e.Graphics);
                    e.Graphics.DrawString(vs, cntfntb, Brushes.Black, c, y);
                }

                if (printParticularsAmt)
                { 
                    if (showDiscount)
                    {
                        c = x7;
                        // The discount figure is read from a g2 column header text, which
                        // findTotals fills when full is set. Totals must be recomputed before
                        // printing for this figure to match the item rows.
                        vs = g2.Columns[dc].HeaderText;
                        c += CModule.rjjw(vs, totalWidth - 20, cntfntb, e.Graphics);
                        e.Graphics.DrawString(vs, cntfntb, Brushes.Black, c, y);
                    }

                    c = x8;
                    // totalTotal is formatted with fmtStr and placed at x8 plus the CModule.rjjw
                    // offset within totalWidth.
                    vs = String.Format(fmtStr, totalTotal);
                    c += CModule.rjjw(vs, totalWidth, cntfntb, e.Graphics);
                    e.Graphics.DrawString(vs, cntfntb, Brushes.Black, c, y);
                }

                // prX and amX give the caller the Particulars and amount column starts for 3-inch
                // paper.
                prX = x2; amX = x8;
                rateWidth = totalWidth;
            }
            else if (paperSize.Equals("Others"))
            {
                if (printParticularsAmt)
                {
                    c = x2;
                    e.Graphics.DrawString(particulars, cntfntb, Brushes.Black, c + 5, y);
                }

                if (qtyB4Rate)
                {
                    c = x5;
                    vs = showQtyTotal.Equals("1") ? qtyTotal : "";
                    c += CModule.accw(vs, qtyWidth, cntfntb, e.Graphics);
                    e.Graphics.DrawString(vs, cntfntb, Brushes.Black, c, y);
                }
                else
                {
                    c = x6;
                    vs = showQtyTotal.Equals("1") ? qtyTotal : "";
                    c += CModule.accw(vs, qtyWidth, cntfntb, e.Graphics);
                    e.Graphics.DrawString(vs, cntfntb, Brushes.Black, c, y);
                }

                if (printParticularsAmt)
                { 
                    if (showDiscount)
                    {
                        // On "Others" paper the discount sits at x9 and the tax at x10, matching
                        // the header's layout.
                        c = x9;
                        vs = g2.Columns[dc].HeaderText;
                        c += CModule.rjjw(vs, totalWidth - 20, cntfntb, e.Graphics);
                        e.Graphics.DrawString(vs, cntfntb, Brushes.Black, c, y);
                    }

                    if (showTaxSeperately.Equals("C"))
                    {
                        c = x10;
                        vs = g2.Columns[tx].HeaderText;
                        c += CModule.rjjw(vs, totalWidth - 20, cntfntb, e.Graphics);
                        e.Graphics.DrawString(vs, cntfntb, Brushes.Black, c, y);
                    }

                    c = x11;
                    vs = String.Format(fmtStr, totalTotal);
                    c += CModule.rjjw(vs, totalWidth, cntfntb, e.Graphics);
                    e.Graphics.DrawString(vs, cntfntb, Brushes.Black, c, y);
                }

                // The amount column here is x11.
                prX = x2; amX = x11;
                rateWidth = totalWidth;
            }

            return y;
        }

        /// <summary>
        /// Draws a vertical line at each of x1 to x16 and at the right edge, leftMargin + pw, from
        /// hLineStartPoint down to y, closing the grid opened by the header's rule. Columns hidden
        /// in the layout share an x with a neighbour, so their lines fall on top of each other.
        /// Positions the header did not set for the paper size are drawn at whatever values the
        /// caller passed.
        /// </summary>
        private void prinWinVerticalLines(PrintPageEventArgs e, int x1, int x2, int x3, int x4, int x5, int x6,
            int x7, int x8, int x9, int x10, int x11, int x12, int x13, int x14,
            int x15, int x16, int leftMargin, int pw, int hLineStartPoint, int y)
        {
            int c = x1;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x2;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x3;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x4;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x5;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x6;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x7;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x8;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x9;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x10;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x11;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x12;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x13;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x14;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x15;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = x16;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
            c = leftMargin + pw;
            e.Graphics.DrawLine(Pens.Black, new Point(c, hLineStartPoint), new Point(c, y));
        }

        /// <summary>
        /// Checks each item row's quantity length, then optionally recomputes every line amount and
        /// the footer totals. It then derives the tax, less amount, grand total, round-off,
        /// tendered amount and balance and writes them to the form's fields. When full is false,
        /// line amounts are left alone and the totals already in the g2 header texts are reused.
        /// Any failure caught by the outer catch ends the method silently, so fields after the
        /// failing step keep their old text.
        /// </summary>
        public void findTotals(bool oldItems, bool full, bool fromCurrency, bool fromDamage, bool fromQty)
        {
            float grandTotal1 = 0, balance = 0, f1 = 0, x, roundOff = 0, lessRate = 0;
            DataGridViewRow r;
            string vs1 = "0";
            float gst, batchTotal = 0, qty = 0;
            float total = 0, discamttot = 0, iamt = 0, tottax = 0, tottax2 = 0,
                lessr = 0, quantity2t = 0;

            // The round-off tag is reset first, so it reads "0" unless rounding runs below.
            txtCurrency.Tag = "0";
            try
            {
                // Rows run up to Count − 1, leaving the grid's last row out. A row is checked only
                // when its ic cell is not empty and its it cell text is longer than 2 characters.
                for (x = 0; x < g1.Rows.Count - 1; x++)
                {
                    r = g1.Rows[(int)x];

                    if (!(r.Cells[ic].Value.ToString().Equals("")) && r.Cells[it].Value.ToString().Length > 2)
                    {
                        // A quantity with more characters than txtQy.MaxLength is reported and
                        // reset to "0", focus moves to txtQy, and the method returns before any
                        // totals change. Only the first such row is reported per call.
                        if (r.Cells[qy].Value.ToString().Length > txtQy.MaxLength)
                        {
                            vs1 = "Qty " + r.Cells[qy].Value.ToString() + " is bigger than Max Allowed at S#" + (x + 1).ToString() + "\n\n [See Main Settings->Sales Options II]";

                            MessageBox.Show(vs1, "[Incorrect Data Entry!]",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            r.Cells[qy].Value = "0";
                            txtQy.Focus();
                            return;
                        }
                    }
                }

                if (full)
                {
                    // EndEdit commits a cell still being edited so its value is included.
                    g1.EndEdit();

                    for (x = 0; x < g1.Rows.Count - 1; x++)
                    {
                        r = g1.Rows[(int)x];

                        // The first row with an empty ic cell, or with it text of 2 characters or
                        // fewer, ends the pass; rows below it are not totalled.
                        if (r.Cells[ic].Value.ToString().Equals("") || r.Cells[it].Value.ToString().Length <= 2)
                        {
                            break;
                        }

                        // Empty cells count as 0. Non-empty text that is not a number throws, and
                        // the outer catch ends the method.
                        gst = r.Cells[rt].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[rt].Value.ToString());
                        qty = r.Cells[qy].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[qy].Value.ToString());
                        iamt = r.Cells[dc].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[dc].Value.ToString());
                        f1 = r.Cells[tx].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[tx].Value.ToString());
                        lessr = r.Cells[cs].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[cs].Value.ToString());

                        // Line amount = rt × qy − dc + tx + cs. For example, rt 4, qy 3, dc 2,
                        // tx 1.5 and cs 0 give 12 − 2 + 1.5 = 11.5.
                        batchTotal = (gst * qty) - iamt + f1 + lessr;

                        // The line amount is written back to the am cell in fmtStr.
                        r.Cells[am].Value = String.Format(fmtStr, batchTotal);

                        // These are running sums of quantity, dc, tx, cs and line amounts.
                        quantity2t += qty; discamttot += iamt; tottax += f1; tottax2 += lessr;

                        total += batchTotal;
                    }

                    // The sums go into the g2 column header texts, which the non-full path and
                    // printWinTotalRow read back. The quantity sum uses plain ToString rather than
                    // fmtStr.
                    g2.Columns[dc].HeaderText = String.Format(fmtStr, discamttot);
                    g2.Columns[tx].HeaderText = String.Format(fmtStr, tottax);
                    g2.Columns[cs].HeaderText = String.Format(fmtStr, tottax2);
                    g2.Columns[am].HeaderText = String.Format(fmtStr, total);
                    g2.Columns[qy].HeaderText = quantity2t.ToString();
                }

                // txtAst is the tax total times astRate percent; for example, tottax 50 with
                // astRate 2 gives 1. When full is false the tax total comes from the g2 tx header,
                // and an empty header counts as 0.
                txtAst.Text = String.Format(fmtStr, (full ? tottax : float.Parse(g2.Columns[tx].HeaderText.Equals("") ?
                    "0" : g2.Columns[tx].HeaderText)) * astRate / 100);

                // grandTotal1 is the amount total plus txtAst and txtExpense. It is used only as
                // the base for the less percentage.
                grandTotal1 = float.Parse(g2.Columns[am].HeaderText.Equals("") ?
                    "0" : g2.Columns[am].HeaderText) + float.Parse(txtAst.Text) + float.Parse(txtExpense.Text);

                lessRate = txtLessRate.Text.Equals("") ? 0 : float.Parse(txtLessRate.Text);

                // With a positive less rate, txtLessRs becomes that percent of grandTotal1; for
                // example, 5 on 200 gives 10. With a rate of 0 or an empty field, txtLessRs keeps
                // its current text.
                if (lessRate > 0)
                {
                    txtLessRs.Text = String.Format(fmtStr, (grandTotal1 * lessRate / 100));
                }

                try
                {
                    // Forms whose Tag does not contain "returns" add expense, bank charges and the
                    // second expense, then take off the less amount and lblAdv. Return forms
                    // subtract txtExpense instead, add txtExpense2, take off txtLessRs, and ignore
                    // bank charges and lblAdv. A parse failure here is swallowed, and
                    // currentBillAmount keeps its previous value.
                    if (!Tag.ToString().ToLower().Contains("returns"))
                        currentBillAmount = float.Parse(g2.Columns[am].HeaderText.Equals("") ?
                            "0" : g2.Columns[am].HeaderText) + float.Parse(txtAst.Text)
                            + float.Parse(txtExpense.Text) + float.Parse(txtBankCharges.Text)
                            + float.Parse(txtExpense2.Text) - (float.Parse(txtLessRs.Text) + float.Parse(lblAdv.Text));
                    else
                        currentBillAmount = float.Parse(g2.Columns[am].HeaderText.Equals("") ?
                            "0" : g2.Columns[am].HeaderText) + float.Parse(txtAst.Text)
                            - float.Parse(txtExpense.Text) + float.Parse(txtExpense2.Text) - float.Parse(txtLessRs.Text);
                }
                catch (Exception) { }

                if (salesRounded)
                {
                    // The round-off is stored in txtCurrency.Tag and added to the bill amount to
                    // give the grand total.
                    roundOff = findRounded(currentBillAmount);
                    txtCurrency.Tag = roundOff.ToString();
                }

                lblGrandTotal.Text = String.Format(fmtStr, (currentBillAmount + roundOff));

                if (!fromCurrency && !changes)
                {
                    // For a cash sale with spgType 0 or 1 and tabBottom.Tag "1", the tendered
                    // amount follows the grand total, which leaves the balance at 0. This is
                    // skipped when the call came from the currency field or
                    // changes is set, so a typed amount is not overwritten.
                    if (lblSaleTo.Text.Contains("Cash") && spgType <= 1)
                        txtCurrency.Text = tabBottom.Tag.ToString().Equals("1") ? lblGrandTotal.Text : txtCurrency.Text;
                }

                // Balance is what remains after the tendered txtCurrency is taken from the grand
                // total.
                balance = float.Parse(lblGrandTotal.Text) - float.Parse(txtCurrency.Text);
                // chkCess is disabled on every run that reaches this point.
                chkCess.Enabled = false;

                // When cmbSaleTo.Tag is above 1, lnkHelp shows the outstanding amount held in
                // tabPage8.Tag plus this bill's grand total; for example, 500 and 120.50 give
                // 620.50 in fmtStr.
                if (int.Parse(cmbSaleTo.Tag.ToString()) > 1)
                {
                    lnkHelp.Text = "O/s + this Bill: " + DbModule.gCurrency + " " +
                        String.Format(fmtStr, float.Parse(tabPage8.Tag.ToString()) +
                        float.Parse(lblGrandTotal.Text));
                }

                txtBalance.Text = String.Format(fmtStr, balance);
                // The grand total is mirrored into the third item of mainStatus.
                mainStatus.Items[2].Text = lblGrandTotal.Text;

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns the amount to add to total to make it a whole number, judged on the fractional
        /// digits of total as formatted with fmtStr. Digits below 50 round down, and 50 or above
        /// round up. With two decimals, 12.30 gives −0.30, 12.75 gives 0.25 and 12.00 gives 0. A
        /// formatted value with no '.' has no vs[1], and the index exception passes to the caller.
        /// </summary>
        public float findRounded(float total)
        {
            float diff = 0;
            String vsTotal = String.Format(fmtStr, total);
            String[] vs = vsTotal.Split('.');

            // The digits after the point are read as a whole number for the 50 threshold, and as
            // "0." plus those digits for the size of the adjustment.
            if (float.Parse(vs[1]) > 0)
            {
                if (float.Parse(vs[1]) < 50)
                {
                    diff = -1 * float.Parse("0." + vs[1]);
                }
                else
                {
                    diff = (1 - float.Parse("0." + vs[1]));
                }
            }

            return diff;
        }
    }
}
