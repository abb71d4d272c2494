using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class RetailSales2 : Form
    {
        // Lookup and save commands; Sales_Load gives each its connection, type and parameters.
        SqlCommand cmdW = new SqlCommand();
        SqlCommand cmdT = new SqlCommand();
        SqlCommand cmdR = new SqlCommand();
        SqlCommand cmdIc = new SqlCommand();
        SqlCommand cmdItem = new SqlCommand();
        SqlCommand cmdItemMrp = new SqlCommand();
        SqlCommand cmdBhId = new SqlCommand();
        SqlCommand cmdBhNos = new SqlCommand();
        SqlCommand cmdCc = new SqlCommand();
        SqlCommand cmdCgc = new SqlCommand();
        SqlCommand cmdMfg = new SqlCommand();

        private string fmtStr = "{0:0.00}";
        private string qtyFmtStr = "{0:0.0}";
        private string showCode = "N";
        // The document kind printed and saved: a spgTypes value, set by getPageType from the Tag.
        private int spgType = 1;
        private string stockAffected = "1";
        private string journalAffected = "1";
        private string refreshPatientListMints = "0";
        private string cashCounterInPharma = "0";
        private string xtraProdNoShort = "";
        private string dfExternalDrName = "";
        private string sGSTshare = "50";
        private string gstTinNo = "";
        private string cstNo = "";
        private string colTotalCap = "Total";
        private AutoCompleteStringCollection colorList = new AutoCompleteStringCollection();
        private string[] billingRates = new string[50];
        private string currUser = "";
        private string newArrival = "";
        private string greeting = "";
        private string oldCustomer = "";
        private string partNoPadding = "0";
        private string prevRateType = "";
        private string loadUnloadChargedId = "0";
        private string salesEditAfterPrint = "N";
        private string sameDayEditAllowed = "N";

        // g1 column positions (sl, column 0, is declared with the controls). Columns 0 to 18 lie
        // under the entry boxes of tabMiddle (layout column n + 1 over grid column n); the rest
        // are hidden values, rt last (Sales_Load gives g1 rt + 1 columns).
        int ic = 1, qy = 2, gw = 3, gw2 = 4, nw = 5, nw2 = 6, sw = 7, gm = 8, sv = 9, va = 10;
        int va2 = 11, dr = 12, dc = 13, bnh = 14, it = 15, am = 16, tx = 17, cs = 18, cyh = 19;
        int bh = 20, ey = 21, cc = 22, cn = 23, fr = 24, mf = 25, hs = 26, pu = 27, rmp = 28, ru = 29;
        int sz = 30, ut = 31, utt = 32, qy0 = 33, bgr = 34, btp = 35, bhm = 36, bhp = 37, bih = 38;
        int cch = 39, cnh = 40, csh = 41, cxh = 42, dch = 43, ich = 44, igh = 45, Lch = 46, oih = 47;
        int pih = 48, prh = 49, qyh = 50, rfh = 51, rmh = 52, rth = 53, ruh = 54, skh = 55, slh = 56;
        int suh = 57, txh = 58, uph = 59, wfh = 60, wmh = 61, xnh = 62, rt = 63;

        public RetailSales2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// "page token;page type;bill prefix" of the screen's Tag: the page type is the spgTypes
        /// value that the save stores as the bill's account kind (estimates 0, tax bills 1,
        /// quotations 2, orders 3, deliveries 4, estimates turned to bills 9); spgType takes it.
        /// </summary>
        private string getPageType()
        {
            string tag = this.Tag.ToString();
            string pageType;
            if (tag.Contains("E2RB") || tag.Contains("E2WB"))
            {
                spgType = (int)spgTypes.asEstm2Bill; pageType = "SAL;1;BILL";
            }
            else if (tag.Contains("Estimate"))
            {
                spgType = (int)spgTypes.asEstm; pageType = "EST;0;EST";
            }
            else if (tag.Contains("qtn"))
            {
                spgType = (int)spgTypes.asQtn; pageType = "QTN;2;QTN";
            }
            else if (tag.Contains("odr"))
            {
                spgType = (int)spgTypes.asOdr; pageType = "ODR;3;ODR";
            }
            else if (tag.Contains("delivery"))
            {
                spgType = (int)spgTypes.asDvry; pageType = "DLV;4;DLV";
            }
            else
            {
                spgType = (int)spgTypes.asTaxBill; pageType = "SAL;1;BILL";
            }
            return pageType;
        }

        /// <summary>
        /// The locations entry that numbers this screen's documents, as Sales_Load reads them.
        /// </summary>
        private string getEntryNoKey()
        {
            string tag = this.Tag.ToString();
            if (tag.Contains("Estimate")) return "EstimateNo";
            if (tag.Contains("odr")) return "saleOrderNo";
            if (tag.Contains("qtn")) return "quotnRefNo";
            if (tag.Contains("delivery")) return "deliveryNo";
            if (tag.Contains("Ws") && seperateWRBillNo) return "BillNoWs";
            return "billNo";
        }

        /// <summary>
        /// Empties the screen for a new bill: the item boxes, the item grid, the customer boxes,
        /// the payment boxes and the totals, each part when its flag is set.
        /// </summary>
        private void clearControls(bool items, bool grid, bool customer, bool entryNo, bool totals)
        {
            if (items)
            {
                foreach (Control c in tabMiddle.Controls)
                {
                    if (c is TextBox) c.Text = "";
                }
                txtSl.Text = "1";
            }
            if (grid)
            {
                emptyCells();
                foreach (DataGridViewRow r in g1.Rows) r.DefaultCellStyle.ForeColor = g1.DefaultCellStyle.ForeColor;
                g1R = 0;
            }
            if (customer)
            {
                txtPhone.Text = ""; txtMobile.Text = ""; txtAddress.Text = ""; txtTin.Text = "";
                txtCustNo.Text = ""; txtInvNo.Text = ""; txtInvAmount.Text = "0";
                btnInvoice.Tag = "0";
                txtEntryNo.Tag = "0";
                cmbSaleTo.Tag = "0";
            }
            if (entryNo)
            {
                txtEntryNo.Text = "";
                txtEntryNo.ReadOnly = false;
            }
            if (totals)
            {
                lblGrandTotal.Text = string.Format(fmtStr, 0f);
                txtLessRs.Text = "0"; txtExpense.Text = "0"; txtCurrency.Text = "0";
                txtExpense2.Text = "0.00"; txtLessRate.Text = "0.00"; txtBankCharges.Text = "0.00"; txtBankCharges2.Text = "0.00"; lblAdv.Text = "0.00";
                txtBalance.Text = "0";
                btnAdd.Text = "OK [F1]";
                btnAdd.Enabled = true;
                btnRemove.Enabled = false;
                btnCancel.Enabled = false;
                changes = false;
            }
        }

        /// <summary>
        /// Gives every cell of the item grid's lines that holds nothing an empty text (the code
        /// reads each cell's text); with all, every cell is emptied.
        /// </summary>
        private void emptyCells(bool all = true)
        {
            foreach (DataGridViewRow r in g1.Rows)
            {
                if (r.IsNewRow) continue;
                foreach (DataGridViewCell cell in r.Cells)
                    if (all || cell.Value == null) cell.Value = "";
            }
        }

        /// <summary>
        /// Lines the item grid up under the entry boxes: each of the first columns takes the
        /// caption and width of its box in tabMiddle; the hidden value columns take no width. The
        /// cylinder box shows only where lblCyl.Tag is "1", the discount-rate and landing-cost
        /// boxes only where their settings are "1".
        /// </summary>
        private void alignControls(string cylinders, string showDiscountRate, string showDamage, string showLCost, bool prAllowed)
        {
            Control[] heads = { lblSl, lblIc, lblQy, label112, label113, label115, label118, label120, lblCr, lblRt, lblVa, lblVaRs, lblDr, lblDc, lblBn, lblIt, lblAm, lblTx, lblCs };
            int[] widths = tabMiddle.GetColumnWidths();
            for (int i = 0; i < g1.ColumnCount; i++)
            {
                g1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (i < heads.Length)
                {
                    g1.Columns[i].HeaderText = heads[i].Text;
                    g1.Columns[i].Width = Math.Max(30, i + 1 < widths.Length ? widths[i + 1] : 60);
                }
                else
                {
                    g1.Columns[i].Visible = false;
                }
            }
            emptyCells(false);
            g2.ColumnHeadersVisible = true;
            for (int i = 0; i < g2.ColumnCount; i++)
            {
                g2.Columns[i].Width = g1.Columns[i].Width;
                g2.Columns[i].Visible = g1.Columns[i].Visible;
                g2.Columns[i].HeaderText = "0";
            }
            lblCyl.Visible = cylinders.Equals("1");
            txtCyl.Visible = lblCyl.Visible;
            lblDr.Visible = showDiscountRate.Equals("1");
            txtDr.Visible = lblDr.Visible;
            g1.Columns[dr].Visible = lblDr.Visible;
            g1.Columns[skh].HeaderText = "Stock";
            g1.Columns[prh].Visible = false;
            lblLc.Visible = showLCost.Equals("1") || prAllowed;
        }

        /// <summary>
        /// Takes the address row (unless the address line is kept) and the detail rows (unless
        /// full customer details are kept) out of the top table.
        /// </summary>
        private void removeTabTopRows(bool keepAddress, bool customerFull)
        {
            if (!keepAddress)
            {
                lblAddress.Visible = false;
                txtAddress.Visible = false;
            }
            if (!customerFull)
            {
                lblTin.Visible = false;
                txtTin.Visible = false;
            }
        }

        /// <summary>
        /// Puts each line's extra (second language) product name from itemsXtraNames, found by the
        /// line's product id (pih) as R/Sales finds it, in the xnh column of the first rowCount lines,
        /// whatever names (Xtra Name) says: the print shows it for Arabic and Both too. "NA", as R/Sales
        /// takes it, is no extra name.
        /// </summary>
        private void fillXtraItemNames(int rowCount, bool names)
        {
            SqlCommand cmd = new SqlCommand("get_XtraName_on_IgId_ItemId", DbModule.con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@pProdId", SqlDbType.Int);
            for (int i = 0; i < rowCount && i < g1.Rows.Count; i++)
            {
                DataGridViewRow r = g1.Rows[i];
                r.Cells[xnh].Value = "";
                try
                {
                    cmd.Parameters[0].Value = int.Parse(r.Cells[pih].Value.ToString());
                    object o = cmd.ExecuteScalar();
                    r.Cells[xnh].Value = o == null || o == DBNull.Value || o.ToString().Equals("NA") ? "" : o.ToString();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// The bill's SGST (sgst true) or CGST share of the tax column: sGSTshare percent of the
        /// tax goes to the state, the rest to the centre.
        /// </summary>
        private float findSGSTandCGST(bool sgst)
        {
            float tax = 0;
            foreach (DataGridViewRow r in g1.Rows)
            {
                if (r.Cells[ic].Value == null || r.Cells[ic].Value.ToString().Equals("")) continue;
                tax += r.Cells[tx].Value == null || r.Cells[tx].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[tx].Value.ToString());
            }
            float share = float.Parse(sGSTshare.Equals("") ? "50" : sGSTshare);
            return sgst ? tax * share / 100f : tax * (100f - share) / 100f;
        }

        /// <summary>
        /// The customer's saving on the bill as printed text: the discounts of the lines plus
        /// the bill's less amount; "" when there is none. With forPdf the caption is left out.
        /// </summary>
        private string findSavedAmount(bool forPdf)
        {
            float saved = 0;
            foreach (DataGridViewRow r in g1.Rows)
            {
                if (r.Cells[ic].Value == null || r.Cells[ic].Value.ToString().Equals("")) continue;
                saved += r.Cells[dc].Value == null || r.Cells[dc].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[dc].Value.ToString());
            }
            float less;
            if (float.TryParse(txtLessRs.Text, out less)) saved += less;
            if (saved <= 0) return "";
            return (forPdf ? "" : "You Saved: ") + DbModule.gCurrency + " " + string.Format(fmtStr, saved);
        }

        /// <summary>The total of the lines that carry tax (taxable true) or none.</summary>
        private float findTaxableNonTaxable(bool taxable)
        {
            float total = 0, tax;
            foreach (DataGridViewRow r in g1.Rows)
            {
                if (r.Cells[ic].Value == null || r.Cells[ic].Value.ToString().Equals("")) continue;
                tax = r.Cells[tx].Value == null || r.Cells[tx].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[tx].Value.ToString());
                if ((tax > 0) == taxable)
                    total += float.Parse(r.Cells[am].Value.ToString()) - tax;
            }
            return total;
        }

        /// <summary>
        /// The bottom of the PDF bill. With totals true: the saving, the taxable sums and paid and
        /// balance, as the settings ask; with totals false: the declaration, bank details, the
        /// receiver's and the authorised signatory's lines.
        /// </summary>
        private PdfPTable pdfCommonBottomArea(bool totals, float excTot, bool netTotalAreaInBorder, float totalWidth, bool showTaxSeperateNbox,
            string taxRate, string taxSumCaption, bool netTotalAreaRalign, iTextSharp.text.Font itemFntBig, iTextSharp.text.Font font11b,
            iTextSharp.text.Font subHeadFnt, iTextSharp.text.Font font7r, iTextSharp.text.Font companysecfont, iTextSharp.text.Font font12b,
            iTextSharp.text.Font font9r, iTextSharp.text.Font itemFntArb, bool mrp2GrandTotal, bool isNettotRight, string printNetTotalOnSameNetGt,
            string gtParticularsCaption, string savedRsCaption, string totText, string currency2, string currency3, string showSavedRs,
            string paidBalance, string taxAndNonTaxSum, string printSalesman, string taxAsSimpleSum, string nGstAmount, float taxTot, float cgstTot,
            string vatColumnCaption, string bankDetails, string authorisedCaption, string authorisedCaption2, string showTaxRatewise, int lines,
            bool showDeclaration, string showHSNwise, iTextSharp.text.Font font9b, iTextSharp.text.Font font8r, string declarationLine1,
            string declarationLine2, bool showGoodsDeclaration, string gstDeclaration, bool printTakenBy, string printedByCaption, bool chkForU,
            string receivedBySale, string showCustomerBalance, bool showInvTobePrepared)
        {
            // The foot spans the page as the items table does (totalWidth is the width of the
            // items' total column, a tenth of its setting).
            PdfPTable table = new PdfPTable(2);
            table.WidthPercentage = 100f;
            table.SetWidths(new float[] { 3f, 2f });
            PdfPCell left, right = null;
            if (totals)
            {
                // The items table closes with the sub-total, the taxes, the words and the net
                // amount: this part adds the saving, the taxable sums and paid/balance.
                string words = "";
                if (showSavedRs.Equals("1"))
                {
                    string saved = findSavedAmount(true);
                    if (!saved.Equals("")) words += "\n" + savedRsCaption + " " + saved;
                }
                if (taxAndNonTaxSum.Equals("1"))
                    words += "\nTaxable: " + string.Format(fmtStr, findTaxableNonTaxable(true)) + "  Non Taxable: " + string.Format(fmtStr, findTaxableNonTaxable(false));
                if (paidBalance.Equals("1"))
                    words += "\nPaid: " + txtCurrency.Text + "  Balance: " + txtBalance.Text;
                left = new PdfPCell(new Phrase(words.Trim(), font9r));
                left.Colspan = 2;
                if (!netTotalAreaInBorder) left.Border = 0;
            }
            else
            {
                string foot = "";
                if (showDeclaration) foot += declarationLine1 + "\n" + declarationLine2 + "\n";
                if (showGoodsDeclaration) foot += gstDeclaration + "\n";
                if (!bankDetails.Equals("") && !bankDetails.ToUpper().Equals("NA")) foot += bankDetails + "\n";
                if (!receivedBySale.Equals("") && !receivedBySale.Equals("0") && !receivedBySale.ToUpper().Equals("NA")) foot += "\n" + receivedBySale;
                if (printTakenBy) foot += "\n" + printedByCaption;
                left = new PdfPCell(new Phrase(foot, font8r));
                right = new PdfPCell(new Phrase(authorisedCaption + "\n\n\n" + authorisedCaption2, font9b));
                right.HorizontalAlignment = Element.ALIGN_RIGHT;
                left.Border = 0; right.Border = 0;
            }
            table.AddCell(left);
            if (right != null) table.AddCell(right);
            return table;
        }

        /// <summary>
        /// The heading of a DOS page: the firm's lines (when printHeader starts with "1"), its
        /// tax numbers, the bill caption with number and date, and the buyer's lines.
        /// </summary>
        private void prinDosPageHeader(StreamWriter srdos, string printHeader, string headerLeftAlign, bool showTin, bool showCst, int printLeft,
            string companyCstCap, string companyTinCap, bool companyInEstimate, string zeroLine, int paperWidth, bool companyDoubleFont,
            string companyName, string secondLine, string thirdLine, string thirdLineDouble, string showDrugLic, string drugLicNo1,
            string showTaxCap1, string showTaxCap2, string taxCaption1, string taxCaption2, string drugLicNo2, string custTinCap, string cstCap,
            string billCaption, string estimateName, string showCustTin, int linesBetHdrBody, string blankLineAfterBillNo, bool medicalStore,
            string showPatient, string showSexAge, bool showDoctor, string drInNextLine, string salesToCap, bool fullCaption)
        {
            string left = new string(' ', printLeft);
            bool firm = printHeader.Length > 0 && printHeader.Substring(0, 1).Equals("1") && (spgType != 0 || companyInEstimate);
            bool atLeft = headerLeftAlign.Equals("1");
            if (firm)
            {
                if (!zeroLine.Equals("") && !zeroLine.ToUpper().Equals("NA")) srdos.WriteLine(left + (atLeft ? zeroLine : CModule.acc(zeroLine, paperWidth)));
                srdos.WriteLine(left + (companyDoubleFont ? new string((char)14, 1) : "") + (atLeft ? companyName : CModule.acc(companyName, companyDoubleFont ? paperWidth / 2 : paperWidth)));
                if (!secondLine.Equals("")) srdos.WriteLine(left + (atLeft ? secondLine : CModule.acc(secondLine, paperWidth)));
                if (!thirdLine.Equals("")) srdos.WriteLine(left + (atLeft ? thirdLine : CModule.acc(thirdLine, paperWidth)));
                if (showTin) srdos.WriteLine(left + companyTinCap + " " + gstTinNo + (showCst ? "  " + companyCstCap + " " + cstNo : ""));
                if (showDrugLic.Equals("1")) srdos.WriteLine(left + drugLicNo1 + "  " + drugLicNo2);
            }
            string caption = spgType == 0 ? estimateName : billCaption;
            srdos.WriteLine(left + CModule.acc(caption, paperWidth));
            srdos.WriteLine(left + CModule.Ljj(lblEntryNo.Text + ": " + txtEntryNo.Text, paperWidth / 2) + CModule.rjj("Date: " + dtpSalesDate.Text, paperWidth / 2));
            if (blankLineAfterBillNo.Equals("1")) srdos.WriteLine("");
            srdos.WriteLine(left + salesToCap + ": " + cmbSaleTo.Text + (txtPhone.Text.Equals("") ? "" : "  Ph: " + txtPhone.Text));
            if (!txtAddress.Text.Equals("")) srdos.WriteLine(left + txtAddress.Text.Replace("\r\n", ", "));
            if (showCustTin.Equals("1") && !txtTin.Text.Equals("")) srdos.WriteLine(left + custTinCap + " " + txtTin.Text);
            if (showDoctor && !cmbCareOf.Text.Equals("")) srdos.WriteLine(left + "Dr: " + cmbCareOf.Text);
            for (int i = 0; i < linesBetHdrBody; i++) srdos.WriteLine("");
        }

        /// <summary>
        /// Sets the particulars width to what the other columns leave of the paper width and
        /// returns the column heading line, the columns in the order the DOS rows are built.
        /// </summary>
        private string printDosColHeader(string paperSize, int paperWidth, bool showTaxRate, int taxWidth, int rateWidth, int qtyWidth, int totalWidth,
            string particularsCap, string vatRateCap, bool showMrp, string showCode, int codeWidth, bool showDisc, bool showGross, bool showNetValue,
            string showTaxSep, bool medicalStore, bool showBatchExpiry, string hsnCap, string mrpB4Rate, int batchWidth, string vatColCap, bool vertLines,
            bool gstInColumn, bool showMfg, bool spaceB4Line, string freeCap, bool printDiscRate, bool printPack, int freeWidth, ref int itemWidth,
            bool batchAfterParticulars, int mfgWidth, string netAmtCap)
        {
            bool codeCol = !showCode.Equals("N") && !paperSize.Equals("4Inch");
            bool sepC = showTaxSep.Equals("C");
            bool medBatch = medicalStore && showBatchExpiry && !paperSize.Equals("4Inch");
            int used = 3 + (codeCol ? codeWidth : 0) + (showMrp ? rateWidth + 1 : 0) + (showTaxRate ? taxWidth : 0) + rateWidth + 1 + qtyWidth + 1
                + totalWidth;
            if (!paperSize.Equals("4Inch"))
                used += (showGross ? totalWidth : 0) + (showDisc ? totalWidth - 2 : 0) + (showNetValue ? totalWidth : 0) + (sepC ? totalWidth - 2 : 0)
                    + (sepC && chkCess.Checked ? totalWidth - 2 : 0) + (medBatch ? 1 + batchWidth + 7 : 0) + (medicalStore && showMfg ? mfgWidth : 0);
            if (vertLines) used += 8;
            itemWidth = Math.Max(8, paperWidth - used);
            string head = "SL " + (codeCol ? CModule.Ljj(hsnCap, codeWidth) : "") + (showMrp && mrpB4Rate.Equals("0") ? CModule.rjj("MRP", rateWidth) + " " : "")
                + CModule.Ljj(particularsCap, itemWidth) + (showTaxRate ? CModule.rjj(vatRateCap, taxWidth) : "")
                + (showMrp && !mrpB4Rate.Equals("0") ? CModule.rjj("MRP", rateWidth) + " " : "") + CModule.rjj("Rate", rateWidth) + " "
                + CModule.rjj("Qty", qtyWidth) + " ";
            if (!paperSize.Equals("4Inch"))
                head += (showGross ? CModule.rjj("Gross", totalWidth) : "") + (showDisc ? CModule.rjj("Disc", totalWidth - 2) : "")
                    + (showNetValue ? CModule.rjj("Net", totalWidth) : "") + (sepC ? CModule.rjj(vatColCap, totalWidth - 2) : "")
                    + (sepC && chkCess.Checked ? CModule.rjj("Cess", totalWidth - 2) : "") + (medBatch ? " " + CModule.Ljj("Batch", batchWidth) + CModule.acc("Exp", 7) : "");
            return head + CModule.rjj(netAmtCap, totalWidth);
        }

        /// <summary>
        /// A totals line under the DOS columns: the caption under the particulars and each total
        /// under its column, laid out as printDosColHeader laid out the heading.
        /// </summary>
        private string printDosColTail(string paperSize, int paperWidth, bool showTaxRate, int taxWidth, int rateWidth, int qtyWidth, int totalWidth,
            string particularsCap, string vatRateCap, bool showMrp, string showCode, int codeWidth, bool showDisc, bool showGross, bool showNetValue,
            string showTaxSep, bool medicalStore, bool showBatchExpiry, string hsnCap, string mrpB4Rate, int batchWidth, string vatColCap, bool vertLines,
            bool gstInColumn, bool showMfg, bool spaceB4Line, string freeCap, bool printDiscRate, bool printPack, int freeWidth, int itemWidth,
            string caption, string showQtyTotal, float totAmount, string qtyTotStr, float totGross, float totNetValue, string freeTotStr, float totTax,
            float totCgst, float totDisc, float totCess, bool batchAfterParticulars, int mfgWidth)
        {
            bool codeCol = !showCode.Equals("N") && !paperSize.Equals("4Inch");
            bool sepC = showTaxSep.Equals("C");
            bool medBatch = medicalStore && showBatchExpiry && !paperSize.Equals("4Inch");
            string tail = "   " + (codeCol ? new string(' ', codeWidth) : "") + (showMrp ? new string(' ', rateWidth + 1) : "")
                + CModule.Ljj(caption, itemWidth) + (showTaxRate ? new string(' ', taxWidth) : "") + new string(' ', rateWidth + 1)
                + CModule.rjj(showQtyTotal.Equals("1") ? qtyTotStr : "", qtyWidth) + " ";
            if (!paperSize.Equals("4Inch"))
                tail += (showGross ? CModule.rjj(string.Format(fmtStr, totGross), totalWidth) : "") + (showDisc ? CModule.rjj(string.Format(fmtStr, totDisc), totalWidth - 2) : "")
                    + (showNetValue ? CModule.rjj(string.Format(fmtStr, totNetValue), totalWidth) : "") + (sepC ? CModule.rjj(string.Format(fmtStr, totTax), totalWidth - 2) : "")
                    + (sepC && chkCess.Checked ? CModule.rjj(string.Format(fmtStr, totCess), totalWidth - 2) : "") + (medBatch ? new string(' ', 1 + batchWidth + 7) : "");
            return tail + CModule.rjj(string.Format(fmtStr, totAmount), totalWidth);
        }
    }
}
