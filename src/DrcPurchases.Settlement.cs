/*
 * Records a payment against DRC purchases, lists expense rows for payment, and prints a DRC
 * purchase settlement as a PDF. btnAdd8_Click validates the form and reads the day's highest
 * serial number. It can also generate a voucher number, then builds one multi-statement SQL batch
 * and runs it with parameters inside a single transaction. Saving and printing both read the
 * purchase rows in g3 and the totals held in g32's column headers. Printing also reads company and
 * registry settings, writes DrcPurchase.pdf into the configured printing folder and opens it.
 * btnSearch3_Click fills g7 from a stored procedure chosen by the sender and writes its grand
 * total into g72's headers, with mainPgbar showing progress in every handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class DrcPurchases : Form
    {
        /// <summary>
        /// A click from btnAdd8 creates a new payment: one sources row, two journal rows, and
        /// closure of the selected purchase rows. A click from any other sender edits the existing
        /// entry whose srcId is held in txtEntryNo8.Tag.
        /// </summary>
        private void btnAdd8_Click(object sender, EventArgs e)
        {
            // dt is the picker date converted by CModule.yyyymmdd and placed into the SQL text as
            // a literal. dtId of "0" is the rejection signal checked below, and firmId is fixed at
            // 1 for both journal rows.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25; string sts = "", dt = CModule.yyyymmdd(dtpDate8.Text), dtId = CModule.dateTimeId(), isd2 = "", firmId = "1";
            // accId is the srcId that the edit branch updates. am is the purchases account debited
            // by the first journal row, and "0" there means no account has been configured.
            DataGridViewRow r = null; int i = 0, slNo = 0; float pay8 = 0; string accId = txtEntryNo8.Tag.ToString(), am = g3.Tag.ToString();
            // Checks run in order and the first failure returns before anything is read or
            // written. For example, a payment of "abc" fails TryParse and "0" fails the zero test,
            // and both show the amount message.
            if (dtId.Equals("0")) { MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            else if (!float.TryParse(txtPayment8.Text, out pay8) || pay8 == 0) { isd2 = "Amount Missing [Atleast " + DbModule.gCurrency + " 1 must have Paid as Amount under Payment].."; MessageBox.Show(isd2, "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            else if (am.Equals("0")) { MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Purchases A/c", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            else if (askB4SavingIm) { if (MessageBox.Show("Continue with Saving?", "[Payment towards DRC Purchases!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; } }
            try
            {
                // Reads the highest journal serial number for the chosen date; the new journal
                // rows take the next two numbers, so a result of 40 gives slNo 41 and 42.
                cmdR.CommandText = "max_slNo_on_tranDate"; cmdR.Parameters.Clear(); cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate8.Value.ToLongDateString();
                slNo = int.Parse(cmdR.ExecuteScalar().ToString()); mainPgbar.Value = 100;
                // A voucher number is generated only for a new save with Auto ticked. An empty
                // result stops the save here, before any SQL is built.
                if ((sender == btnAdd8) && (chkAuto8.Checked))
                {
                    txtEntryNo8.Text = DbModule.getEntryNoWithYear2(voucherEntryNo, lblEntryNo8.Tag.ToString()); mainPgbar.Value = 150;
                    if (txtEntryNo8.Text.Trim().Equals("")) { MessageBox.Show("Voucher Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "[Payment towards DRC Purchases!]", MessageBoxButtons.OK, MessageBoxIcon.Stop); mainPgbar.Visible = false; return; }
            /************************SOURCES-AUIT MEMO*******************************/
            try
            {
                // Starts the batch with @pSrcId declared. On the new-entry path it is reassigned
                // from SCOPE_IDENTITY right after the sources insert, so the journal rows and
                // master updates all point at the new sources row.
                sts = "declare @pSrcId int;set @pSrcId=(SELECT IDENT_CURRENT('sources'));";
                if (sender == btnAdd8)
                {
                    // Blank particulars are stored as "NA".
                    isd2 = String.Compare(txtParticulars8.Text, "") == 0 ? "NA" : txtParticulars8.Text;
                    sts = sts + "INSERT INTO sources(entryNo,fdate,locationId,entryNo2,tt,cb) values('Vr#:'+@pEntryNo,'" + dt + "'," + DbModule.loginLocationId + ",@pParticulars,'B','C');set @pSrcId=SCOPE_IDENTITY();";
                    // The first journal row debits the purchases account and credits the party
                    // account in cmbAcName8.Tag. Its amount is the grand total shown as g32's am3
                    // header text, not the typed payment.
                    sts = sts + "INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(" + am + "," + cmbAcName8.Tag.ToString() + ",@pSrcId," + decimal.Parse(g32.Columns[am3].HeaderText) + "," + (slNo + 1) + "," + DbModule.loginUserId + "," + DbModule.loginLocationId + ",1," + dtId + "," + firmId + ",0);";
                    // The second journal row debits the party and credits account 1 with the typed
                    // payment (@pPayment). The edit branch finds this row by creditAccId=1.
                    sts = sts + "INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(" + cmbAcName8.Tag.ToString() + ",1,@pSrcId,@pPayment," + (slNo + 2) + "," + DbModule.loginUserId + "," + DbModule.loginLocationId + "," + cmbAcName8.Tag.ToString() + "," + dtId + "," + firmId + ",0);"; 
                    // The last grid row is excluded, as in the other loops over these grids.
                    for (i = 0; i < g3.Rows.Count - 1; i++)
                    {
                        r = g3.Rows[i];
                        // Only rows that carry a purchase srcId (not "0" or empty) and a positive
                        // amount are closed and linked to this payment's srcId. A null cell throws
                        // and is reported by the catch below.
                        if (!r.Cells[srh3].Value.ToString().Equals("0") && !r.Cells[srh3].Value.ToString().Equals("") && float.Parse(r.Cells[am3].Value.ToString()) > 0)
                        {
                            sts = sts + "update drcPurchaseMaster set closed='Y',jSrcId=@pSrcId where srcId=" + r.Cells[srh3].Value.ToString() + ";";
                        }
                    }
                }
                else
                {
                    isd2 = String.Compare(txtParticulars8.Text, "") == 0 ? "NA" : txtParticulars8.Text;
                    // The edit branch replaces the whole batch. It changes only the particulars
                    // and date of sources row accId and the amount of its journal row credited to
                    // account 1. The purchase-total journal row and the drcPurchaseMaster links
                    // stay as they were.
                    sts = "update sources set entryNo2=@pParticulars,fdate='" + dt + "' where srcId=" + accId + ";update journal set amount=@pPayment where srcId=" + accId + " and creditAccId=1;";
                }
                // Stores the generated voucher number as the location's VoucherNo entryValue in
                // the same batch, so it is committed only together with the payment.
                if ((sender == btnAdd8) && (chkAuto8.Checked)) { sts = sts + "update locations set entryValue=@pEntryValue where fentry='VoucherNo' and locationId=" + DbModule.loginLocationId; }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Stop); mainPgbar.Visible = false; return; }
            // All statements in sts share one transaction on DbModule.con, so a failure in any of
            // them rolls back every insert and update.
            SqlTransaction tr = DbModule.con.BeginTransaction();
            cmdT.Transaction = tr;
            try
            {
                // All four parameters are bound on both paths, even though the edit batch uses
                // only @pParticulars and @pPayment.
                cmdT.CommandText = sts; cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo8.Text.Trim();
                cmdT.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo8.Text;
                cmdT.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = isd2;
                // NumberStyles.Float accepts signs, a decimal point and exponents but not
                // thousands separators. Input such as "1,500" therefore throws here, and the catch
                // rolls the transaction back.
                cmdT.Parameters.Add("@pPayment", SqlDbType.Decimal).Value = decimal.Parse(txtPayment8.Text, System.Globalization.NumberStyles.Float);
                // After commit the save, edit and remove buttons are disabled so the same payment
                // cannot be posted twice, and voucher printing is enabled.
                cmdT.ExecuteNonQuery(); mainPgbar.Value = 195; tr.Commit();
                MessageBox.Show("OK.."); btnAdd8.Enabled = false; btnEdit8.Enabled = false; btnRemove8.Enabled = false; btnPrintPymtVoucher8.Enabled = true;
            }
            catch (Exception ex) { tr.Rollback(); MessageBox.Show(ex.ToString().Substring(0, 25), ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop); }
            /************************SOURCES-AUIT MEMO*******************************/
            mainPgbar.Visible = false; 
        } //G3: TO SAVE DATA
             
        
        /// <summary>
        /// Acts on btnSearch2 and btnEntryNo2. For any other sender, cmdR runs with whatever
        /// CommandText and parameters it last held.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter(); DataSet ds = new DataSet(); DataGridViewRow r = null; float gt = 0; int ij;
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25; 
            try
            {
                // btnSearch2 lists expenses awaiting payment and disables voucher-number search;
                // btnEntryNo2 does the reverse and loads one voucher by number.
                if (sender == btnSearch2)
                {
                    btnEntryNo2.Enabled = false;
                    cmdR.CommandText = "get_expenses_list_for_payment";
                    cmdR.Parameters.Clear();
                }
                else if (sender == btnEntryNo2)
                {
                    btnSearch2.Enabled = false;
                    cmdR.CommandText = "get_expenses_list_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo7.Text.Trim();
                }
                // g7 binds to the first result table. Column widths are then copied from the entry
                // text boxes so the grid lines up under them, and the hidden columns carry ids and
                // the date.
                da.SelectCommand = cmdR; da.Fill(ds); g7.DataSource = ds.Tables[0]; mainPgbar.Value = 125;
                g7.Columns[sl2].Width = txtSl7.Width; g7.Columns[ac2].Width = txtAcName7.Width; g7.Columns[pa2].Width = txtParticulars7.Width;
                g7.Columns[am2].Width = txtAmount7.Width; g7.Columns[pp2].Width = txtPassed7.Width; g7.Columns[srh2].Visible = false; g7.Columns[ach2].Visible = false; g7.Columns[slh2].Visible = false;
                g7.Columns[sl2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; g7.Columns[am2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; g7.Columns[pp2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Numbers each row in sl2 and sums am2. For example, amounts 100 and 250.5 give gt
                // = 350.5, shown as "350.50".
                for (ij = 0; ij < (g7.Rows.Count - 1); ij++) { r = g7.Rows[ij]; r.Cells[sl2].Value = (ij + 1).ToString(); gt = gt + float.Parse(r.Cells[am2].Value.ToString()); }
                // g72 is a one-row footer grid that mirrors g7's column count and widths, with the
                // totals placed in its header texts; am2 and pp2 both show the same gt.
                g72.ColumnCount = g7.ColumnCount; g72.RowCount = 1; g72.Columns[srh2].Visible = false; g72.Columns[ach2].Visible = false;
                for (ij = 0; ij < g7.ColumnCount; ij++) { g72.Columns[ij].Width = g7.Columns[ij].Width; }
                g72.Columns[ac2].HeaderText = "GRAND TOTAL"; g72.Columns[am2].HeaderText = gt.ToString("#,##0.00"); g72.Columns[pp2].HeaderText = gt.ToString("#,##0.00");
                if (sender == btnEntryNo2)
                {
                    // More than one row means at least one row was found. The first row's slh2
                    // value sets the date, the voucher number is locked, saving is disabled and
                    // printing is enabled.
                    if (g7.Rows.Count > 1) { dtpDate7.Text = g7.Rows[0].Cells[slh2].Value.ToString(); txtEntryNo7.ReadOnly = true; btnAdd7.Enabled = false; btnPrintPymtVoucher7.Enabled = true; }
                    else { MessageBox.Show("Type a Valid Voucher No & Try again  [Caution: To work Search on Voucher No, Never Use / in Voucher No]..", "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
                }
            }
            catch (Exception ex) { }
            // The progress bar is hidden whether or not the search succeeded.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Builds the voucher PDF from g3's rows and g32's totals, writes it to the printing folder
        /// and opens it with the system's default handler.
        /// </summary>
        private void btnPrintPymtVoucher8_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25; int i = 0, j = 0, k = 0; 
            DataGridViewRow r; string cmpm = "", cmpsl = "", rep = "", vn = "", printer2 = "";
            string fdt = "", tdt = "";
            /**********for expressing date on title**************/
            for (i = 0; i < g3.RowCount - 1; i++) { r = g3.Rows[i]; if (i == 0) { fdt = r.Cells[dt3].Value.ToString(); } if (!r.Cells[dt3].Value.ToString().Equals("")) { tdt = r.Cells[dt3].Value.ToString(); } }
            string rptTitle3 = "Details of Latex Collection from " + fdt + " to " + tdt; /*********expressing date on title*************/
            string rptBold = "0"; int contentSize = 0;
            // A4 page with 50-point left, right and top margins and a 35-point bottom margin.
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font f20B = FontFactory.GetFont(DbModule.pdfFontName, 20f, iTextSharp.text.Font.BOLD); iTextSharp.text.Font f10B = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.BOLD); iTextSharp.text.Font f12B = FontFactory.GetFont(DbModule.pdfFontName, 12f, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font f8 = FontFactory.GetFont(DbModule.pdfFontName, 8f, iTextSharp.text.Font.NORMAL);
            try
            {
                // A single UNION query reads company lines and registry settings as name/value
                // pairs. Only the keys matched in the loop below are used, and contentSize stays 0
                // if reportContentSize is absent.
                cmdT.CommandText = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                SqlDataReader rdA = cmdT.ExecuteReader(); 
                while (rdA.Read()) { if (rdA[0].ToString().Equals("companyName")) { cmpm = rdA[1].ToString(); } else if (rdA[0].ToString().Equals("secondLine")) { cmpsl = rdA[1].ToString(); } else if (rdA[0].ToString().Equals("thirdLine")) { rep = rdA[1].ToString(); } else if (rdA[0].ToString().Equals("reportContentBold")) { rptBold = rdA[1].ToString(); } else if (rdA[0].ToString().Equals("reportContentSize")) { contentSize = int.Parse(rdA[1].ToString()); } }
                // printer2 is prefixed directly to the file name, so the configured folder path
                // must end with its own separator.
                rdA.Close(); printer2 = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                // fixedLinesRSales is the row count the table is padded to; it is parsed in the
                // padding loop.
                string fixedLinesPerRSales = System.Configuration.ConfigurationManager.AppSettings["fixedLinesRSales"];
                vn = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId); mainPgbar.Value = 125;
                iTextSharp.text.Font f13 = FontFactory.GetFont(DbModule.pdfFontName, contentSize, rptBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL); 
                PdfWriter writer3;
                // If the PDF file cannot be created, a drive message is shown and the method
                // returns without writing anything. A message mentioning privilege gets the advice
                // to avoid the C or CD drive.
                try { writer3 = PdfWriter.GetInstance(doc, new FileStream(printer2 + "DrcPurchase.pdf", FileMode.Create)); TwoColumnHeaderFooter event2 = new TwoColumnHeaderFooter(); writer3.PageEvent = event2; doc.Open(); }
                catch (Exception ex) { rep = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]"; MessageBox.Show(ex.ToString().Contains("privilege") ? rep : (ex.Message + " " + printer2 + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
                // The header table has five columns. Alignment 1 centres text and 2 right-aligns
                // it, following iText's element alignment constants.
                PdfPTable t3 = new PdfPTable(5); t3.WidthPercentage = 100; PdfPCell cl3; cl3 = new PdfPCell(new Phrase(cmpm, f20B)); cl3.BorderWidth = 0; cl3.Colspan = 5; cl3.HorizontalAlignment = 1; t3.AddCell(cl3);
                cl3 = new PdfPCell(new Phrase(cmpsl, f10B)); cl3.BorderWidth = 0; cl3.Colspan = 5; cl3.HorizontalAlignment = 1; t3.AddCell(cl3); 
                cl3 = new PdfPCell(new Phrase("\n", f10B)); cl3.BorderWidth = 0; cl3.Colspan = 5; cl3.Rowspan = 1; cl3.HorizontalAlignment = 1; t3.AddCell(cl3); 
                cl3 = new PdfPCell(new Phrase(rptTitle3, f12B)); cl3.BorderWidth = 0; cl3.Colspan = 5; cl3.HorizontalAlignment = 1; t3.AddCell(cl3);
                cl3 = new PdfPCell(new Phrase("Voucher No:" + txtEntryNo8.Text, f10B)); cl3.BorderWidth = 0; cl3.Colspan = 2; t3.AddCell(cl3);
                cl3 = new PdfPCell(new Phrase("Date:" + dtpDate8.Text, f10B)); cl3.BorderWidth = 0; cl3.Colspan = 3; cl3.HorizontalAlignment = 2;  t3.AddCell(cl3);
                // The tag holds semicolon-separated customer details: index 0 is prefixed to the
                // account name, 1 is the phone and 2 is the address. Fewer than three parts
                // throws, and the outer catch reports it.
                string[] custDet = lblCustDetails0.Tag.ToString().Split(';');
                cl3 = new PdfPCell(new Phrase("Customer:" + custDet[0] + "," + cmbAcName8.Text, f10B)); cl3.BorderWidth = 0; cl3.Colspan = 5; t3.AddCell(cl3); 
                cl3 = new PdfPCell(new Phrase(" Address:" + custDet[2] + " Ph/Mob:" + custDet[1], f10B)); cl3.BorderWidth = 0; cl3.Colspan = 5; t3.AddCell(cl3);
                // Seven columns with relative widths; HeaderRows = 1 repeats the column titles on
                // every page.
                PdfPTable t = new PdfPTable(7); t.WidthPercentage = 100; k = 0; t.HeaderRows = 1; t.SetWidths(new float[] { 1.0f, 3.0f, 3.5f, 2.25f, 3.5f, 2.0f, 3.75f }); t.SpacingBefore = 5; string[] clNames = { "S#", "Date", "Latex Qty[Kg]", "DRC[%]", "DRC Qty[Kg]", "Rate", "Amount" };
                for (j = 0; j < 7; j++) { cl3 = new PdfPCell(new Phrase(clNames[j])); cl3.HorizontalAlignment = 1; t.AddCell(cl3); } 
                // Rows with an empty date are skipped. S# uses the grid index i + 1, while k
                // counts only the rows actually printed.
                for (i = 0; i < g3.RowCount - 1; i++)
                {
                    r = g3.Rows[i];
                    if (!r.Cells[dt3].Value.ToString().Equals(""))
                    {
                        k++; cl3 = new PdfPCell(new Phrase((i + 1).ToString(), f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; cl3.HorizontalAlignment = 1; t.AddCell(cl3);
                        cl3 = new PdfPCell(new Phrase(r.Cells[dt3].Value.ToString(), f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; cl3.HorizontalAlignment = 1; t.AddCell(cl3);
                        cl3 = new PdfPCell(new Phrase(r.Cells[lx3].Value.ToString(), f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; cl3.HorizontalAlignment = 2; t.AddCell(cl3); 
                        cl3 = new PdfPCell(new Phrase(r.Cells[dr3].Value.ToString(), f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                        cl3 = new PdfPCell(new Phrase(r.Cells[qy3].Value.ToString(), f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                        cl3 = new PdfPCell(new Phrase(r.Cells[rt3].Value.ToString(), f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                        cl3 = new PdfPCell(new Phrase(r.Cells[am3].Value.ToString(), f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; cl3.BorderWidthRight = 0.1f; cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                    }
                }
                // Pads with blank bordered rows until the body reaches the fixed line count. For
                // example, k = 4 and a setting of 12 add rows 5 to 12, eight rows in all. When k
                // is already at or above the setting, no rows are added.
                i = (k + 1);
                for (; i <= int.Parse(fixedLinesPerRSales); i++)
                {
                    cl3 = new PdfPCell(new Phrase("\n", f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; t.AddCell(cl3); 
                    cl3 = new PdfPCell(new Phrase("", f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; t.AddCell(cl3);
                    cl3 = new PdfPCell(new Phrase("", f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; t.AddCell(cl3);
                    cl3 = new PdfPCell(new Phrase("", f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; t.AddCell(cl3);
                    cl3 = new PdfPCell(new Phrase("", f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; t.AddCell(cl3);
                    cl3 = new PdfPCell(new Phrase("", f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; t.AddCell(cl3);
                    cl3 = new PdfPCell(new Phrase("", f13)); cl3.BorderWidth = 0; cl3.BorderWidthLeft = 0.1f; cl3.BorderWidthRight = 0.1f; t.AddCell(cl3);
                }
                // The total row fills the seven columns as 2 + 1 + 1 + 1 + 1 + 1. Latex quantity,
                // DRC quantity and amount come from g32's header texts, and the DRC and rate cells
                // are left blank.
                cl3 = new PdfPCell(new Phrase("Grand Total", f10B)); cl3.Colspan = 2; cl3.HorizontalAlignment = 1; t.AddCell(cl3);
                cl3 = new PdfPCell(new Phrase(g32.Columns[lx3].HeaderText, f10B)); cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                cl3 = new PdfPCell(new Phrase("", f10B)); cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                cl3 = new PdfPCell(new Phrase(g32.Columns[qy3].HeaderText, f10B)); cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                cl3 = new PdfPCell(new Phrase("", f10B)); cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                cl3 = new PdfPCell(new Phrase(g32.Columns[am3].HeaderText, f10B)); cl3.HorizontalAlignment = 2; t.AddCell(cl3); cl3.BorderWidth = 0;
                // A tag of "0" means no saved entry is loaded. In that case the outstanding
                // balance and total payable lines are printed, each as a 6-column label plus a
                // value cell.
                if (txtEntryNo8.Tag.ToString().Equals("0"))
                {
                    cl3 = new PdfPCell(new Phrase(lblOsBalance03.Text, f13)); cl3.BorderWidth = 0; cl3.Colspan = 6; cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                    cl3 = new PdfPCell(new Phrase(lblOsBalance3.Text, f13)); cl3.BorderWidth = 0; cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                    cl3 = new PdfPCell(new Phrase(lblTotalPayable03.Text, f13)); cl3.BorderWidth = 0; cl3.Colspan = 6; cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                    cl3 = new PdfPCell(new Phrase(lblTotalPayable3.Text, f13)); cl3.BorderWidth = 0; cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                }      
                cl3 = new PdfPCell(new Phrase("\n", f10B)); cl3.BorderWidth = 0; cl3.Colspan = 7; cl3.HorizontalAlignment = 1; t.AddCell(cl3);
                // The payment line spans 3 columns. With a balance (3 columns) the filler takes 1,
                // and without it the filler takes 4, so the row always totals 7.
                cl3 = new PdfPCell(new Phrase("Paid:" + DbModule.gCurrency + " " + txtPayment8.Text + "/-", f12B)); cl3.Colspan = 3; cl3.BorderWidth = 0; cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                if (txtEntryNo8.Tag.ToString().Equals("0"))
                {
                    cl3 = new PdfPCell(new Phrase(lblBalance03.Text + ":" + DbModule.gCurrency + " " + lblBalance3.Text + "/-", f13)); cl3.Colspan = 3; cl3.HorizontalAlignment = 2; cl3.BorderWidth = 0; t.AddCell(cl3);
                }
                cl3 = new PdfPCell(new Phrase("", f10B)); cl3.Colspan = txtEntryNo8.Tag.ToString().Equals("0") ? 1 : 4; cl3.HorizontalAlignment = 2; cl3.BorderWidth = 0; t.AddCell(cl3);
                cl3 = new PdfPCell(new Phrase("\n", f10B)); cl3.BorderWidth = 0; cl3.Colspan = 7; cl3.HorizontalAlignment = 1; t.AddCell(cl3);
                cl3 = new PdfPCell(new Phrase("Amount Received [Name & Signature]      ", f10B)); cl3.BorderWidth = 0; cl3.BorderWidthBottom = 0.1f; cl3.Colspan = 7; cl3.HorizontalAlignment = 2; t.AddCell(cl3);
                // The footer names the logged-in user, looked up from the users table, with the
                // system date and current time.
                cl3 = new PdfPCell(new Phrase("Taken by:" + vn + ".  " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), f8)); cl3.BorderWidth = 0; cl3.Colspan = 7; t.AddCell(cl3);
                // Closing the document writes the file. Starting a process on the file path then
                // opens it in the application associated with PDFs.
                doc.Add(t3); doc.Add(t); doc.Close();
                System.Diagnostics.Process p3 = new System.Diagnostics.Process(); p3.StartInfo = new System.Diagnostics.ProcessStartInfo(printer2 + "DrcPurchase.pdf"); p3.Start();
            }
            catch (Exception ex) { if (ex.ToString().Contains("used by another process")) { MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop); } else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess")) { MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop); } else { MessageBox.Show(ex.Message); } }
            // Any failure is shown by the catch above, and the progress bar is hidden afterwards.
            mainPgbar.Visible = false;
        } //G3: TO PRINT
    }
}
