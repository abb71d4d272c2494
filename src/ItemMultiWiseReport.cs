/*
 * A Windows Forms screen for item-wise transaction reports. It forces upper-case typing in several
 * combo boxes and refills the item-group list when the commodity changes. btnSearch_Click runs in
 * two phases: called from btnSearch it stores the filters and starts bgWorker, and called from any
 * other sender it binds ds.Tables[0] to g1 and appends a red totals row. The two print handlers
 * read g1 row by row, so they only have rows to export after that second phase. Both write a PDF
 * with iTextSharp into the printingMedia folder and open it. The handlers share cmdT, ds, g1,
 * mainPgbar and fmtStr.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class ItemMultiWiseReport : Form
    {
        /// <summary>
        /// Upper-cases each typed character by replacing e.KeyChar before the combo box receives
        /// it; the four handlers below do the same for their own combo boxes.
        /// </summary>
        private void cmbColor_KeyPress(object sender, KeyPressEventArgs e) { e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper()); }
        private void cmbSupplier_KeyPress(object sender, KeyPressEventArgs e) { e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper()); }
        private void cmbType_KeyPress(object sender, KeyPressEventArgs e) { e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper()); }
        private void cmbManufactuer_KeyPress(object sender, KeyPressEventArgs e) { e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper()); }
        private void cmbRackNo_KeyPress(object sender, KeyPressEventArgs e) { e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper()); }

        /// <summary>
        /// The form's Tag is read as "something;number". The first slot in CModule.displayorder
        /// that holds that number is reset to 0, and then the form closes.
        /// </summary>
        private void btExit_Click(object sender, EventArgs e)
        {
            try
            {
                // With a one-part Tag the loop clears nothing; a null Tag or a non-numeric second
                // part throws, and the error is shown.
                string[] strA = this.Tag.ToString().Split(';');
                for (int i = 0; i < CModule.displayorder.Length; i++)
                {
                    if ((strA.Length > 1) && (CModule.displayorder[i] == int.Parse(strA[1])))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message.ToString());
            }
            // Runs after the try/catch, so the form closes even when clearing the slot failed.
            this.Close();
        }

        /// <summary>
        /// Rebuilds cmbItemGroup from the database for the selected commodity. The query only runs
        /// once formLoaded is true.
        /// </summary>
        private void cmbCommidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The progress bar uses a 0–200 scale; 25 and then 125 mark the steps before and after
            // the query.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader SDR = null;
            if (formLoaded)
            {
                try
                {
                    cmbItemGroup.Items.Clear();
                    // Picks item groups whose cyId matches the chosen commodity and whose name
                    // starts with the txtItemGroup text. Single quotes are doubled so they stay
                    // inside the SQL literals; for example O'Brien becomes O''Brien.
                    string QStr = "SELECT 'ig' 'ftype',itemGroup 'fentry' FROM itemsGroup "
                        + "where cyId=(select cyId from commodities where commodity='" + cmbCommodity.Text.Replace("'", "''") + "')"
                        + " and itemGroup like '" + txtItemGroup.Text.Trim().Replace("'", "''") + "%'";
                    cmdT.CommandText = QStr;
                    SDR = cmdT.ExecuteReader();
                    mainPgbar.Value = 125;
                    // Column 1 is the 'fentry' alias, which holds the item group name; column 0 is
                    // the constant 'ig'.
                    while (SDR.Read()) { cmbItemGroup.Items.Add(SDR[1].ToString()); }
                    SDR.Close();
                    // The placeholder is added after the query results and then shown as the
                    // current text.
                    cmbItemGroup.Items.Add("-Select One-");
                    cmbItemGroup.Text = "-Select One-";
                }
                catch (Exception) { }
                // Any failure in the try block is swallowed, and the bar is still hidden here.
                mainPgbar.Visible = false;
            }
        }

        /// <summary>
        /// Works in two phases chosen by sender. From btnSearch it prepares the filters and starts
        /// the background search. From any other sender it binds the finished table to g1, numbers
        /// the rows, sums quantity and amount into a totals row, and lays out the columns.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            try
            {
                if (sender == btnSearch)
                {
                    // Looks up the id of the selected location by name, with quotes doubled as in
                    // the item-group query.
                    string locationId = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocation.Text.Replace("'", "''") + "'");
                    mainPgbar.Value = 100;
                    // Packs the filters into one semicolon-separated string in a fixed order:
                    // locationId;party;commodity;itemGroup;party2. Any code that splits it must
                    // use these positions.
                    cmbLocation.Tag = locationId + ";" + cmbParty.Text + ";" + cmbCommodity.Text + ";" + cmbItemGroup.Text + ";" + cmbParty2.Text;
                    // Sets the heading from the report type. "Purchase Return" gives "Itemwise
                    // Purchase  Report". A type that matches none of these words keeps the
                    // previous heading.
                    if (cmbType.Text.Contains("Purchase") || cmbType.Text.Contains("Supply"))
                    {
                        string purOrSup = cmbType.Text.Contains("Purchase") ? "Purchase" : "Supply";
                        this.txtHeading.Text = "Itemwise " + purOrSup + "  Report";
                    }
                    else if (cmbType.Text.Contains("Sales"))
                    {
                        this.txtHeading.Text = "Itemwise Sales Report";
                    }
                    string msgStr = "It will take 2 or more Minutes, Depending on the Volume of Transactions & Product List.";
                    // Answering No hides the bar and returns before any state is cleared or the
                    // worker is started.
                    if (MessageBox.Show(msgStr + "  [Continue?]", "[Multi-Itemwise Report!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        mainPgbar.Visible = false;
                        return;
                    }
                    // Unbinds the grid and empties the dataset before the background run refills
                    // it.
                    g1.DataSource = null;
                    ds.Clear();
                    adp.Dispose();
                    timer1.Enabled = true;
                    // The button is disabled right after the worker starts. RunWorkerAsync throws
                    // if it is called again while the worker is still busy.
                    bgWorker.RunWorkerAsync();
                    btnSearch.Enabled = false;
                }
                else
                {
                    int sNo = 0;
                    float trIn = 0, amount = 0;
                    // One slot per table column. Slots that are never set, including 0 and 1, stay
                    // null in the totals row. The print code relies on that empty column 1 or
                    // column 0 to recognise the totals row.
                    string[] gf = new string[ds.Tables[0].Columns.Count];
                    DataGridViewRow gfRow = null;
                    // The totals row is added with zero placeholders, because the real sums are
                    // only known after the loop below. They are written into the row at the end.
                    gf[2] = "T O T A L";
                    gf[3] = string.Format(fmtStr, trIn);
                    gf[5] = amount.ToString("#,##0.00");
                    ds.Tables[0].Rows.Add(gf);
                    g1.DataSource = ds.Tables[0];
                    sNo = 0;
                    // Stops two rows short of RowCount, which leaves out the appended totals row
                    // and one trailing grid row. For example, with 10 data rows RowCount is 12,
                    // sNo runs from 0 to 9, and it ends at 10, the index of the totals row.
                    while (sNo < g1.RowCount - 2)
                    {
                        gfRow = g1.Rows[sNo];
                        // Serial numbers start at 1 and are rewritten on every rebuild.
                        gfRow.Cells[0].Value = (sNo + 1).ToString();
                        // Rounds the quantity to two decimals for display. A null or non-numeric
                        // cell makes float.Parse throw, and the outer catch reports it.
                        gfRow.Cells[3].Value = string.Format("{0:0.00}", float.Parse(gfRow.Cells[3].Value.ToString()));
                        // Sums the rounded text rather than the stored value, so the quantity
                        // total matches what is shown. A quantity of 2.346 is shown as 2.35 and
                        // added as 2.35.
                        trIn += float.Parse(gfRow.Cells[3].Value.ToString());
                        amount += float.Parse(gfRow.Cells[5].Value.ToString());
                        sNo++;
                    }
                    g1.Columns[0].Width = 50;
                    g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[1].Width = 80;
                    g1.Columns[2].Width = 280;
                    // The product column header is taken from g1.Tag, so g1.Tag must be set before
                    // this branch runs.
                    g1.Columns[2].HeaderText = g1.Tag.ToString();
                    g1.Columns[3].Width = 80;
                    g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[4].Width = 100;
                    g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[5].Width = 150;
                    g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // After the loop, sNo indexes the totals row, which is then enlarged, filled
                    // and styled bold red.
                    g1.Rows[sNo].MinimumHeight = 30;
                    // The quantity total is written with plain ToString, while the amount total
                    // uses thousands separators, for example 12,345.50.
                    g1.Rows[sNo].Cells[3].Value = trIn.ToString();
                    g1.Rows[sNo].Cells[5].Value = amount.ToString("#,##0.00");
                    g1.Rows[sNo].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    g1.Rows[sNo].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
                    timer1.Tag = "195";
                    mainPgbar.Visible = false;
                }
            }
            catch (Exception eX)
            {
                // Picks the message by matching the exception text. A failed string-to-Int32
                // parameter conversion is reported as a code versus catalogue/part number mix-up.
                if (eX.ToString().Contains("Failed to convert parameter value from a String to a Int32"))
                {
                    string msgStr = "Incorrect Item Code/Code Selected, but Catalogue/Part No given..";
                    MessageBox.Show(msgStr, "Code Vs Catalogue/Part No Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(eX.Message.ToString(), "[Contact Services]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Exports g1 to an A3 PDF named ItemsTransactionReport.pdf with nine columns. It then
        /// opens the file with the program associated with PDF files.
        /// </summary>
        private void btnIssuePrint_Click(object sender, EventArgs e)
        {
            int ri = 0, ci = 0;
            DataGridViewRow gridRow;
            string printMedia = "", locStr = "", addLoc = "", addLoc2 = "";
            string heading1 = txtHeading.Text + "[" + dtpFrom.Text + " to " + dtpTo.Text + "]";
            string mrHeading = lblProduct0.Text;
            string boldChars = "0";
            int fontSize = 0;
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A3, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font boldFntR12 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20f, 1);
            iTextSharp.text.Font fntB10 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 0f);
            iTextSharp.text.Font fntC10 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15f, 1);
            iTextSharp.text.Font fnt10 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10f, 0);
            iTextSharp.text.Font fnt9 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10f, 1);
            iTextSharp.text.Font fntBold10 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 12f, 1);
            iTextSharp.text.Font reportFnt = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9f, 0);
            try
            {
                // Company name lines come from companyTable, and formatting settings come from
                // registryTable. The UNION needs registryTable's columns to line up with the two
                // selected here.
                String fieldVal = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') "
                    + "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                cmdT.CommandText = fieldVal;
                SqlDataReader SDR = cmdT.ExecuteReader();
                while (SDR.Read())
                {
                    // Only companyName, secondLine, reportContentBold and reportContentSize change
                    // any local value. A non-numeric size makes int.Parse throw into the catch
                    // below.
                    if (SDR[0].ToString().Equals("companyName")) { locStr = SDR[1].ToString(); }
                    else if (SDR[0].ToString().Equals("secondLine")) { addLoc = SDR[1].ToString(); }
                    else if (SDR[0].ToString().Equals("thirdLine")) { SDR[1].ToString(); }
                    else if (SDR[0].ToString().Equals("reportContentBold")) { boldChars = SDR[1].ToString(); }
                    else if (SDR[0].ToString().Equals("reportContentSize")) { fontSize = int.Parse(SDR[1].ToString()); }
                    else if (SDR[0].ToString().Equals("showBorderInLogoPdf")) { SDR[1].ToString(); }
                }
                SDR.Close();
                // The output folder comes from the application config, not from the query above.
                // It is joined to the file name by plain concatenation, so it needs a trailing
                // path separator.
                printMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                String exprnc = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='coExperienceLabel'");
                // Body font size comes from reportContentSize, which stays 0 when that row is
                // absent. The text is bold only when reportContentBold is exactly "1".
                iTextSharp.text.Font rptCntFnt = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, (float)fontSize,
                        boldChars.Equals("1") ? 1 : 0);
                // FileMode.Create overwrites an earlier report. If the file is still open
                // elsewhere, this throws the "used by another process" error handled below.
                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc,
                    new System.IO.FileStream(printMedia + "ItemsTransactionReport.pdf", System.IO.FileMode.Create));
                TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                writer.PageEvent = PageEventHandler;
                doc.Open();
                // The header is a stack of borderless, centred lines (alignment 1 is centre):
                // company name, second line, location, an empty addLoc2, spacers, the dated
                // heading, and the lblProduct0 text.
                iTextSharp.text.pdf.PdfPTable headertable = new iTextSharp.text.pdf.PdfPTable(3);
                headertable.WidthPercentage = 100f;
                iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell();
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(locStr, boldFntR12));
                cell.BorderWidth = 0; cell.Colspan = 11; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(addLoc, fnt9));
                cell.BorderWidth = 0; cell.Colspan = 11; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("[" + cmbLocation.Text + "]", fntC10));
                cell.BorderWidth = 0; cell.Colspan = 11; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(addLoc2, boldFntR12));
                cell.BorderWidth = 0; cell.Colspan = 11; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                for (int i = 0; i < 2; i++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fnt9));
                    cell.BorderWidth = 0; cell.Colspan = 11; cell.Rowspan = 2; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                }
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(heading1, boldFntR12));
                cell.BorderWidth = 0; cell.Colspan = 11; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fnt9));
                cell.BorderWidth = 0; cell.Colspan = 11; cell.Rowspan = 2; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(mrHeading, fntBold10));
                cell.BorderWidth = 0; cell.Colspan = 11; headertable.AddCell(cell);
                for (int i = 0; i < 1; i++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fnt9));
                    cell.BorderWidth = 0; cell.Colspan = 11; cell.Rowspan = 2; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                }
                iTextSharp.text.pdf.PdfPTable mainTable = new iTextSharp.text.pdf.PdfPTable(9);
                mainTable.WidthPercentage = 100f;
                // Relative column widths; the nine values line up with the nine headings below.
                mainTable.SetWidths(new float[] { 1.5f, 3.5f, 2f, 5f, 2f, 4f, 4f, 4f, 5.5f });
                mainTable.SpacingBefore = 4f;
                String[] countA = new string[] { "S#", "Ref#", "Date", "Name of Team", "Qty", "Project", "Work", "Cabinet", "Remarks" };
                for (ci = 0; ci < 9; ci++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(countA[ci]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    mainTable.AddCell(cell);
                }
                ri = 1;
                // The grey heading row is marked as a header so iTextSharp repeats it on every
                // page.
                mainTable.HeaderRows = 1;
                // Stops at the first row whose column 1 is empty, which is the totals row from
                // btnSearch_Click. Grid columns 1, 2 and 4 to 9 are exported, and column 3 is
                // skipped. The grid therefore needs at least ten columns.
                for (ci = 0; ci < g1.RowCount - 1; ci++)
                {
                    gridRow = g1.Rows[ci];
                    if (gridRow.Cells[1].Value == null || gridRow.Cells[1].Value == DBNull.Value) { break; }
                    // The serial number is regenerated from the loop index instead of being read
                    // from grid column 0.
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((ci + 1).ToString(), rptCntFnt));
                    cell.HorizontalAlignment = 1; mainTable.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[1].Value.ToString(), rptCntFnt)); mainTable.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[2].Value.ToString(), rptCntFnt));
                    cell.HorizontalAlignment = 1; mainTable.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[4].Value.ToString(), rptCntFnt)); mainTable.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[5].Value.ToString(), rptCntFnt));
                    mainTable.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[6].Value.ToString(), rptCntFnt)); mainTable.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[7].Value.ToString(), rptCntFnt)); mainTable.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[8].Value.ToString(), rptCntFnt)); mainTable.AddCell(cell);
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[9].Value.ToString(), rptCntFnt)); mainTable.AddCell(cell);
                    ri++;
                }
                // The header table goes in before the body. Closing the document flushes the file
                // before the viewer opens it.
                doc.Add(headertable);
                doc.Add(mainTable);
                doc.Close();
                // The file path is started as a process, so the system opens it with whatever
                // program handles PDF files.
                System.Diagnostics.Process pp = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo SI = new System.Diagnostics.ProcessStartInfo(printMedia + "ItemsTransactionReport.pdf");
                pp.StartInfo = SI;
                pp.Start();
            }
            catch (Exception eX)
            {
                // Errors are sorted by their text: a locked output file, a drive without write
                // permission, or anything else.
                if (eX.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (eX.ToString().Contains("required privilege") || eX.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(eX.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Exports g1 to an A4 PDF named PersonalLedger.pdf with five columns: serial, code,
        /// product name, quantity with unit text, and amount. It recomputes the amount total
        /// itself, then opens the file.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int ci = 0;
            DataGridViewRow gridRow;
            // insertLines holds the quantity text built for each row; trIn accumulates the
            // amounts.
            string printMedia = "", locStr = "", addLoc = "", insertLines = "";
            float trIn = 0;
            string heading1 = txtHeading.Text + " [" + dtpFrom.Text + " to " + dtpTo.Text + "]";
            string boldChars = "0";
            int fontSize = 0;
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font boldFntR12 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20f, 1);
            iTextSharp.text.Font fntB10 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 0f);
            iTextSharp.text.Font fntC10 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15f, 1);
            iTextSharp.text.Font fnt10 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10f, 0);
            iTextSharp.text.Font fnt9 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10f, 1);
            iTextSharp.text.Font fntBold10 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 12f, 1);
            iTextSharp.text.Font reportFnt = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9f, 0);
            iTextSharp.text.Font insertFnt = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 8f, 0);
            try
            {
                // Same settings query and parsing as the A3 export above.
                String fieldVal = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') "
                    + "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                cmdT.CommandText = fieldVal;
                SqlDataReader SDR = cmdT.ExecuteReader();
                while (SDR.Read())
                {
                    if (SDR[0].ToString().Equals("companyName")) { locStr = SDR[1].ToString(); }
                    else if (SDR[0].ToString().Equals("secondLine")) { addLoc = SDR[1].ToString(); }
                    else if (SDR[0].ToString().Equals("thirdLine")) { SDR[1].ToString(); }
                    else if (SDR[0].ToString().Equals("reportContentBold")) { boldChars = SDR[1].ToString(); }
                    else if (SDR[0].ToString().Equals("reportContentSize")) { fontSize = int.Parse(SDR[1].ToString()); }
                    else if (SDR[0].ToString().Equals("showBorderInLogoPdf")) { SDR[1].ToString(); }
                }
                SDR.Close();
                printMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                String userNm = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                mainPgbar.Value = 125;
                iTextSharp.text.Font rptCntFnt = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, (float)fontSize,
                        boldChars.Equals("1") ? 1 : 0);
                iTextSharp.text.pdf.PdfWriter writer;
                TwoColumnHeaderFooter PageEventHandler;
                // File creation and opening get their own handler. Drive errors show a settings
                // hint and leave the method before any table is built.
                try
                {
                    writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc,
                        new System.IO.FileStream(printMedia + "PersonalLedger.pdf", System.IO.FileMode.Create));
                    PageEventHandler = new TwoColumnHeaderFooter();
                    writer.PageEvent = PageEventHandler;
                    doc.Open();
                }
                catch (Exception eXP)
                {
                    string PromptStr = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // Text containing "privilege" gets the C/CD drive advice. Other errors show
                    // their message plus the folder path.
                    MessageBox.Show(eXP.ToString().Contains("privilege") ? PromptStr : eXP.Message.ToString() + " " + printMedia + " [To Change this, See Printer Settings->Printing Media]",
                            "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // Header table: company name, second line, spacer rows, the dated heading in
                // 15-point bold, then more spacers.
                iTextSharp.text.pdf.PdfPTable headertable = new iTextSharp.text.pdf.PdfPTable(5);
                headertable.WidthPercentage = 100f;
                iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell();
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(locStr, boldFntR12));
                cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(addLoc, fnt9));
                cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                for (int i = 0; i < 2; i++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fnt9));
                    cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                }
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(heading1, fntC10));
                cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                for (int i = 0; i < 2; i++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fnt9));
                    cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; headertable.AddCell(cell);
                }
                iTextSharp.text.pdf.PdfPTable mainTable = new iTextSharp.text.pdf.PdfPTable(5);
                mainTable.WidthPercentage = 100f;
                // Relative widths: the product name column gets 6.75 parts of 15.75, about 43% of
                // the width.
                mainTable.SetWidths(new float[] { 1f, 2f, 6.75f, 3f, 3f });
                mainTable.SpacingBefore = 5f;
                String[] countA = new string[] { "S#", "Code", "Product Name", "Qty", "Amount" };
                for (ci = 0; ci < 5; ci++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(countA[ci]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    mainTable.AddCell(cell);
                }
                // Rows with an empty column 0 are skipped. The totals row is one of them, because
                // its column 0 was never set. That is why a fresh TOTAL row is built below.
                for (ci = 0; ci < g1.RowCount - 1; ci++)
                {
                    gridRow = g1.Rows[ci];
                    if ((gridRow.Cells[0].Value != null) && !(gridRow.Cells[0].Value.ToString().Equals("")))
                    {
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[0].Value.ToString(), rptCntFnt));
                        cell.HorizontalAlignment = 1; mainTable.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[1].Value.ToString(), rptCntFnt)); mainTable.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[2].Value.ToString(), rptCntFnt)); mainTable.AddCell(cell);
                        // Grid columns 3 and 4 are joined with a space into one quantity cell, for
                        // example "5.00 PCS".
                        insertLines = gridRow.Cells[3].Value.ToString() + " " + gridRow.Cells[4].Value.ToString();
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(insertLines, rptCntFnt)); mainTable.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[5].Value.ToString(), rptCntFnt));
                        cell.HorizontalAlignment = 2; mainTable.AddCell(cell);
                        // The amount text may carry thousands separators. float.Parse accepts them
                        // by default, so "1,234.50" adds 1234.5.
                        trIn += float.Parse(gridRow.Cells[5].Value.ToString());
                    }
                }
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("TOTAL", fnt9));
                cell.Colspan = 4; cell.HorizontalAlignment = 1; mainTable.AddCell(cell);
                // The amount total is formatted with the form's fmtStr and right-aligned
                // (alignment 2) under the amount column.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(fmtStr, trIn), fnt9));
                cell.HorizontalAlignment = 2; mainTable.AddCell(cell);
                // Four borderless empty rows pad the table after the total.
                for (int i = 0; i < 4; i++)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", fnt9));
                    cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; 
                    mainTable.AddCell(cell);
                }
                doc.Add(headertable);
                doc.Add(mainTable);
                doc.Close();
                System.Diagnostics.Process pp = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo SI = new System.Diagnostics.ProcessStartInfo(printMedia + "PersonalLedger.pdf");
                pp.StartInfo = SI;
                pp.Start();
            }
            catch (Exception eX)
            {
                if (eX.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (eX.ToString().Contains("required privilege") || eX.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(eX.Message.ToString());
                }
            }
            // Reached after success or a caught error, but not after the early return at the drive
            // check.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Opens ItemsSearch as a modal dialog with Tag "tranPage;" followed by currStr. Any error
        /// is swallowed.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            string currStr = "";
            string tmpStr = "";
            try
            {
                // The loop copies the characters before the first digit into currStr, so "AB12"
                // gives "AB". With tmpStr empty, the loop is skipped and currStr stays empty.
                if (tmpStr != "")
                {
                    for (int i = 0; i < tmpStr.Length; i++)
                    {
                        char nextChar = Convert.ToChar(tmpStr.Substring(i, 1));
                        if (char.IsDigit(nextChar))
                        {
                            string origStr = tmpStr.Substring(i);
                            break;
                        }
                        currStr = tmpStr.Substring(0, i + 1);
                    }
                }
                ItemsSearch cAll = new ItemsSearch();
                cAll.Tag = "tranPage;" + currStr;
                cAll.ShowDialog();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sets the window caption from the selected report type. Checks run in order, so a type
        /// containing "Transfer" wins over any later word. A type matching none of them leaves the
        /// caption unchanged.
        /// </summary>
        private void cmbType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // medicalStore picks the wording, so "Purchase Return" becomes "[Supply Return]" when
            // medicalStore is false.
            string pOs = medicalStore ? "Purchase" : "Supply";
            if (cmbType.Text.Contains("Transfer"))
            {
                this.Text = "Item Wise Report [Transfer]";
            }
            else if (cmbType.Text.Contains("Receipt"))
            {
                this.Text = "Item Wise Report [Receipt]";
            }
            else if (cmbType.Text.Contains("Issue"))
            {
                if (cmbType.Text.Contains("Return")) { this.Text = "Item Wise Report [Issue Return]"; }
                else { this.Text = "Item Wise Report [Issue]"; }
            }
            else if (cmbType.Text.Contains("Purchase") || cmbType.Text.Contains("Supply"))
            {
                if (cmbType.Text.Contains("Return")) { this.Text = "Item Wise Report [" + pOs + " Return]"; }
                else { this.Text = "Item Wise Report [" + pOs + "]"; }
            }
            else if (cmbType.Text.Contains("Sales"))
            {
                if (cmbType.Text.Contains("Return")) { this.Text = "Item Wise Report [Sales Return]"; }
                else { this.Text = "Item Wise Report [Sales]"; }
            }
            else if (cmbType.Text.Contains("Issue"))
            {
                if (cmbType.Text.Contains("Return")) { this.Text = "Item Wise Report [Issue Return]"; }
                else { this.Text = "Item Wise Report [Issue]"; }
            }
        }
    }
}
