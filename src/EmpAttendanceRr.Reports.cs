/*
 * Runs several attendance and payroll tabs of one form. The monthly attendance tab (g3) first asks
 * one stored procedure for the employee list, then calls a second once per employee to fill 31 day
 * columns, and totals the days present. The duty-cum-payment tab (g4) binds a result set, keeps
 * grand totals in the header texts of g42, loads per-employee details into g43 on click, and
 * exports g4 plus those totals to a PDF that is then opened. The working-company tab (g5) lets
 * each row's company be changed and saves every change in one transaction. All handlers share the
 * commands cmdR and cmdT, the mainPgbar progress bar and the formLoaded flag, so Search must run
 * before the matching Print or OK handler.
 */
using System;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Diagnostics;
//PDF
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class EmpAttendanceRr : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the month grid. Rows are recreated blank, the employee list fills the name and
        /// id cells, each employee's day entries fill the day columns, and column tt3 ends up
        /// holding the computed days present.
        /// </summary>
        private void btnSearch3_Click(object sender, System.EventArgs e)
        {
            // The progress bar uses a maximum of 200 and jumps between fixed values; it marks
            // stages of the work, not real progress.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            DateTime frmDt = CModule.systemDate;
            int j = 0;
            // i starts at -1 so the first Read makes it 0; after the read loop it is the index of
            // the last filled row, or still -1 when no employee came back.
            int i = -1;
            float present;
            string wd = "A";
            string entryName = "NA";
            DataGridViewRow row = null;
            SqlDataReader dr = null;
            DateTime from = CModule.systemDate;
            DateTime to = CModule.systemDate;
            try
            {
                if (formLoaded)
                {
                    DataItem item = (DataItem)cmbMonth3.SelectedItem;
                    string month = item.idField.ToString();
                    // The month id from the combo and the year build the first day of the month
                    // directly, whatever the culture's date order.
                    frmDt = new DateTime((int)nudYear3.Value, Int32.Parse(month), 1);
                    from = frmDt;
                    // Last day of the chosen month: for February 2024, from is 1 Feb, AddMonths(1)
                    // gives 1 Mar and AddDays(-1) gives 29 Feb.
                    to = from.AddMonths(1).AddDays(-1);
                    // Shrinking to one row drops the previous search's rows and values; growing
                    // back to the count in g3.Tag then gives blank rows for the reader loop to
                    // fill.
                    g3.RowCount = 1;
                    g3.RowCount = Int32.Parse(g3.Tag.ToString());
                    DataItem item2 = (DataItem)cmbWcompany3.SelectedItem;
                    // All 31 day columns are set for every month. frmDt keeps walking past the
                    // month's end, so in April column 31 gets 1 May's weekday and is hidden by the
                    // Visible test below.
                    for (j = 1; j <= 31; j++)
                    {
                        // DayOfWeek.ToString() gives the English enum name, so headers read like
                        // "Mon 1" or "Sun 14" in any culture; the day-matching loop below relies
                        // on the number starting at index 4.
                        wd = (frmDt.DayOfWeek).ToString().Substring(0, 3);
                        g3.Columns[tt3 + j].HeaderText = wd + " " + j.ToString();
                        if (wd.Contains("Sun"))
                        {
                            g3.Columns[tt3 + j].DefaultCellStyle.ForeColor = Color.Red;
                            g3.Columns[tt3 + j].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
                        }
                        g3.Columns[tt3 + j].Visible = frmDt.Month == Int32.Parse(month) ? true : false;
                        frmDt = frmDt.AddDays(1);
                    }
                    // wd is reused as the filter type: "A" with no filter, "E" for a supervisor,
                    // and for a designation either the character after a leading "[" (for example
                    // "[X]..." gives "X") or "D". A chosen designation wins over a chosen
                    // supervisor.
                    wd = "A";
                    if (!cmbDesignation3.Text.Contains("-Select One-"))
                    {
                        wd = (cmbDesignation3.Text.Contains("[") ? cmbDesignation3.Text.Substring(1, 1) : "D");
                        entryName = cmbDesignation3.Text;
                    }
                    else if (!cmbSupervisor3.Text.Contains("-Select One-"))
                    {
                        wd = "E";
                        entryName = cmbSupervisor3.Text;
                    }
                    cmdR.CommandText = "get_employees_list_for_attendance";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = wd;
                    cmdR.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = entryName;
                    cmdR.Parameters.Add("@pWoCyId1", SqlDbType.Int).Value = item2.idField.ToString();
                    // Dates go in as long date strings in the current culture and are converted to
                    // SmallDateTime when the command runs.
                    cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = from.ToLongDateString();
                    cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = to.ToLongDateString();
                    cmdR.Parameters.Add("@pToDay", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                    dr = cmdR.ExecuteReader();
                    mainPgbar.Value = 175;
                    while (dr.Read())
                    {
                        // Rows come from those created from g3.Tag. If the reader returns more
                        // employees than that, Rows[i] throws and the outer catch ends the search
                        // with the grid only partly filled and shows the error.
                        i = i + 1;
                        row = g3.Rows[i];
                        row.Cells[sl3].Value = (i + 1).ToString();
                        row.Cells[eih3].Value = dr["employeeId"].ToString();
                        // The shown name joins result columns 2 and 3 with a comma. Column 5 put
                        // into tt3 is overwritten later by the computed count of days present.
                        row.Cells[ee3].Value = dr[2].ToString() + "," + dr[3].ToString();
                        row.Cells[tt3].Value = dr[5].ToString();
                    }
                    dr.Close();
                    // Trims the grid to the employees read plus one trailing row. Every loop below
                    // stops at RowCount - 1, so that trailing row is never filled or counted; with
                    // no employees the grid keeps just that row.
                    g3.RowCount = i + 2;
                    // Widens the bar's range so the per-employee value i + 150 stays in range:
                    // with 60 rows the maximum is 260 and the highest value set is 208.
                    mainPgbar.Maximum = g3.RowCount + 200;
                    // Writes "" into every day cell so the counting loop can call ToString on each
                    // cell without meeting a null.
                    for (i = 0; i < g3.RowCount - 1; i++)
                    {
                        row = g3.Rows[i];
                        for (j = tt3 + 1; j <= d31; j++)
                        {
                            row.Cells[j].Value = "";
                        }
                    }
                    cmdR.CommandText = "get_attendanceSub_on_employeeId_between_dates";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = from.ToLongDateString();
                    cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = to.ToLongDateString();
                    // The employee parameter is added without a value; it is the third parameter
                    // added, so the loop sets it through Parameters[2] for each row.
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt);
                    for (i = 0; i < g3.RowCount - 1; i++)
                    {
                        row = g3.Rows[i];
                        cmdR.Parameters[2].Value = row.Cells[eih3].Value.ToString();
                        // One query per employee row, each on the same cmdR; each reader is closed
                        // before the next row runs the command again.
                        dr = cmdR.ExecuteReader();
                        mainPgbar.Value = (i + 150);
                        while (dr.Read())
                        {
                            for (j = tt3 + 1; j <= d31; j++)
                            {
                                // Substring(4) turns "Mon 12" into "12", which is compared as text
                                // with the dy column, so a day matches only when dy renders with
                                // no leading zero.
                                wd = g3.Columns[j].HeaderText.Substring(4);
                                if (wd.Equals(dr["dy"].ToString()))
                                {
                                    row.Cells[j].Value = dr["present"].ToString();
                                }
                            }
                        }
                        dr.Close();
                    }
                    for (i = 0; i < g3.RowCount - 1; i++)
                    {
                        row = g3.Rows[i];
                        // P counts as a full day and M or N as half a day; any other code counts
                        // as zero. For example, 20 P, 2 M, 1 N and 3 A give 21.5.
                        present = 0;
                        for (j = tt3 + 1; j <= d31; j++)
                        {
                            if (row.Cells[j].Value.ToString().Equals("P"))
                            {
                                present = present + 1;
                            }
                            else if (row.Cells[j].Value.ToString().Equals("M") || row.Cells[j].Value.ToString().Equals("N"))
                            {
                                present = present + 0.5f;
                            }
                        }
                        row.Cells[tt3].Value = present.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Closes a reader left open by the failure before cmdR is used again by another
                // handler.
                if (dr != null && !dr.IsClosed) dr.Close();
                MessageBox.Show(ex.Message.ToString(), "Search Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Shows the text from DbModule.getDesignations in a message box. If it throws, the empty
        /// catch skips the line that hides the progress bar.
        /// </summary>
        private void lnkStaffLabour_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                mainPgbar.Maximum = 200;
                mainPgbar.Visible = true;
                mainPgbar.Value = 150;
                MessageBox.Show(DbModule.getDesignations(), "Designations List");
                mainPgbar.Visible = false;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Loads the duty-cum-payment master result into g4, sizes and aligns its columns, and sums
        /// five numeric columns into the header texts of g42. btnPrintMain4_Click later prints
        /// those header texts as the totals.
        /// </summary>
        private void btnSearch4_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 25;
            SqlDataAdapter dataadapter = new SqlDataAdapter();
            DataSet dataset = new DataSet();
            DataGridViewRow row = null;
            // tp is the filter type sent to the procedure: "E" by employee number, "D" by
            // designation, "S" or "L" when only one of the staff and labour boxes is ticked, and
            // "N" otherwise. ent stays "NA" unless E or D supplies it.
            string tp = "N", ent = "NA";
            TextInfo myTI = null;
            // Used to title-case names: "MAIN STORE" is lowered to "main store" and becomes "Main
            // Store". Lowering first is what makes all-capital words convert, since ToTitleCase
            // leaves all-capital words as they are.
            myTI = new CultureInfo("en-us", false).TextInfo;
            try
            {
                //----Designation-----//
                if (!txtEmpNo4.Text.Trim().Equals(""))
                {
                    tp = "E";
                    ent = txtEmpNo4.Text.Trim();
                }
                else if (!cmbDesignation4.Text.Equals("-Select One-"))
                {
                    tp = "D";
                    ent = cmbDesignation4.Text;
                }
                else if (tp.Equals("N"))
                {
                    if (chkStaff4.Checked && !chkLabour4.Checked)
                    {
                        tp = "S";
                    }
                    else if (chkLabour4.Checked && !chkStaff4.Checked)
                    {
                        tp = "L";
                    }
                }
                cmdR.CommandText = "get_employee_duty_cum_payment_report_master";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = tp;
                cmdR.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = ent;
                cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFrom4.Value.ToLongDateString();
                cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpTo4.Value.ToLongDateString();
                // Sends 2 when the app's display format fmtStr shows two decimals, otherwise 3.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                dataadapter.SelectCommand = cmdR;
                dataadapter.Fill(dataset);
                // The grid is bound to the first table, so the column indexes eih4, sl4, ee4 and
                // the rest refer to result-set columns.
                g4.DataSource = dataset.Tables[0];
                mainPgbar.Value = 125;
                int tabWidth = tabMain4.Width;
                g4.Columns[eih4].Visible = false;
                g42.Columns[eih4].Visible = false;
                // Widths are whole-number percentages of the tab width and add up to 96 percent;
                // for a 1000-pixel tab they are 50, 350, 100, 100, 120, 120 and 120.
                g4.Columns[sl4].Width = tabWidth * 5 / 100;
                g4.Columns[ee4].Width = tabWidth * 35 / 100;
                g4.Columns[dy4].Width = tabWidth * 10 / 100;
                g4.Columns[ot4].Width = tabWidth * 10 / 100;
                g4.Columns[ad4].Width = tabWidth * 12 / 100;
                g4.Columns[sy4].Width = tabWidth * 12 / 100;
                g4.Columns[dd4].Width = tabWidth * 12 / 100;
                g4.Columns[sl4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[ad4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g4.Columns[sy4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g4.Columns[dd4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                float dysTotal = 0f;
                float otTotal = 0f;
                float adTotal = 0f;
                float syTotal = 0f;
                float ddTotal = 0f;
                // Each numeric cell is parsed with float.Parse. A null or non-numeric value
                // throws, and the empty catch then ends the handler before the totals header is
                // updated.
                for (int i = 0; i < g4.RowCount - 1; i++)
                {
                    row = g4.Rows[i];
                    row.Cells[sl4].Value = (i + 1).ToString();
                    mainPgbar.Value = 100;
                    row.Cells[ee4].Value = myTI.ToTitleCase(myTI.ToLower(row.Cells[ee4].Value.ToString()));
                    dysTotal = dysTotal + float.Parse(row.Cells[dy4].Value.ToString());
                    otTotal = otTotal + float.Parse(row.Cells[ot4].Value.ToString());
                    adTotal = adTotal + float.Parse(row.Cells[ad4].Value.ToString());
                    syTotal = syTotal + float.Parse(row.Cells[sy4].Value.ToString());
                    ddTotal = ddTotal + float.Parse(row.Cells[dd4].Value.ToString());
                    mainPgbar.Value = 175;
                }
                // Copies every g4 column width to g42 so each total sits under its column; g42
                // needs at least as many columns as g4.
                for (int i = 0; i < g4.ColumnCount; i++)
                {
                    g42.Columns[i].Width = g4.Columns[i].Width;
                }
                g42.Columns[ee4].HeaderText = "GRAND TOTAL";
                // Durations show two decimals and amounts also get group separators, so 12345.5
                // becomes "12,345.50". The printed TOTAL row reads these strings back.
                g42.Columns[dy4].HeaderText = dysTotal.ToString("0.00");
                g42.Columns[ot4].HeaderText = otTotal.ToString("0.00");
                g42.Columns[ad4].HeaderText = adTotal.ToString("#,##0.00");
                g42.Columns[sy4].HeaderText = syTotal.ToString("#,##0.00");
                g42.Columns[dd4].HeaderText = ddTotal.ToString("#,##0.00");
            }
            catch (Exception)
            {
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Fills the detail grid g43 for the employee in g4's current row, using the same date
        /// range and decimal setting as the master search.
        /// </summary>
        private void g4_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 25;
            // The detail grid is pre-sized to 20 rows. A 21st result row makes Rows[totCt] throw;
            // the catch closes the reader, and the grid keeps the rows already filled.
            g43.RowCount = 20;
            DataGridViewRow row = null;
            SqlDataReader dr = null;
            try
            {
                // A click on a header gives a row index of -1 and is ignored.
                if (e.RowIndex >= 0 && e.RowIndex < g4.RowCount)
                {
                    cmdR.CommandText = "get_employee_duty_cum_payment_report_sub";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = g4.CurrentRow.Cells[eih4].Value.ToString();
                    cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFrom4.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpTo4.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                    dr = cmdR.ExecuteReader();
                    mainPgbar.Value = 125;
                    int totCt = -1, ct = 0;
                    // totCt counts every result row and picks the grid row; ct counts only rows
                    // whose Particulars is not null. The serial shown is totCt + 1, so null rows
                    // leave gaps: rows A, null, B show serials 1 and 3.
                    while (dr.Read())
                    {
                        totCt++;
                        row = g43.Rows[totCt];
                        if (!(dr["Particulars"] == System.DBNull.Value))
                        {
                            ct++;
                            row.Cells[0].Value = (totCt + 1).ToString();
                            row.Cells[1].Value = dr["Particulars"].ToString();
                            row.Cells[2].Value = dr[3].ToString();
                        }
                    }
                    dr.Close();
                    // Keeps one more row than the count of filled rows.
                    g43.RowCount = ct + 1;
                }
            }
            catch (Exception)
            {
                if (dr != null && !dr.IsClosed) dr.Close();
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Writes PersonalLedger.pdf into the folder from the printingMedia setting, then opens it.
        /// The file holds a header table (company, second line, title, date range) and a
        /// seven-column table of g4 rows, with a TOTAL row taken from g42's header texts and a line
        /// naming the user and the time.
        /// </summary>
        private void btnPrintMain4_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int r = 0;
            int c2 = 0; int i = 0;
            DataGridViewRow row;
            string printMedia = "";
            string companyName = "";
            string secondLine = "";
            string account = "";
            string heading = "";
            heading = txtHeading4.Text.Trim();
            // Falls back to a fixed title when the heading box is empty or still shows its
            // placeholder text.
            string rpName = heading.Equals("") || heading.Equals("-Heading in Print-") ? "[Duty-Cum-Salary Report]" : heading;
            string isBold = "0";
            int fontSize = 0;
            // A4 page with left, right and top margins of 50 and a bottom margin of 35 points.
            iTextSharp.text.Document document = new iTextSharp.text.Document(PageSize.A4, 50, 50, 50, 35);
            iTextSharp.text.Font fontH = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontH15 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontH3 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontBig = FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL);
            try
            {
                companyName = DbModule.companyName;
                secondLine = DbModule.secondLine;
                printMedia = ConfigurationManager.AppSettings["printingMedia"];
                // Body text is bold only when the registry entry is "1". The size entry goes
                // through Int32.Parse, so a non-numeric value throws to the outer catch, which
                // shows the exception message.
                isBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                fontSize = Int32.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                account = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                mainPgbar.Value = 125;
                iTextSharp.text.Font fontN = FontFactory.GetFont(DbModule.pdfFontName, fontSize, isBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                iTextSharp.text.pdf.PdfPCell cell;
                iTextSharp.text.pdf.PdfWriter writer;
                TwoColumnHeaderFooter pageEventHelper;
                try
                {
                    // FileMode.Create overwrites the previous PDF. printMedia is joined to the
                    // file name as plain text, so the setting must end with a path separator for
                    // the file to land inside that folder.
                    writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, new FileStream(printMedia + "PersonalLedger.pdf", FileMode.Create));
                    pageEventHelper = new TwoColumnHeaderFooter();
                    writer.PageEvent = pageEventHelper;
                    document.Open();
                }
                catch (Exception er)
                {
                    // On an open failure, an exception text containing "privilege" gets the drive
                    // hint; any other gets its message and the path. The early return skips the
                    // line that hides the progress bar.
                    rpName = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(er.ToString().Contains("privilege") ? rpName : er.Message.ToString() + " " + printMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Each cell spans all five columns, so the table is really a single column of
                // centred lines, with empty cells as spacing.
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100;
                cell = new iTextSharp.text.pdf.PdfPCell();
                cell = new PdfPCell(new Phrase(companyName, fontH));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(secondLine, fontH3));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase("", fontH));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontH3));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(rpName, fontH15));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontH3));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase("Date From:" + dtpFrom4.Text + "   To:" + dtpTo4.Text, fontH3));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                table.AddCell(cell);
                PdfPTable table3 = new PdfPTable(7);
                table3.WidthPercentage = 100;
                // Relative widths adding up to 14.75; Name gets 4.5 of them, about 30 percent of
                // the table.
                table3.SetWidths(new float[] { 0.75f, 4.5f, 1.5f, 1.5f, 2.0f, 2.0f, 2.5f });
                table3.SpacingBefore = 5f;
                string[] tabHeader3 = { "S#", "Name", "Duty", "Overtime", "Advance", "Salary", "Deductions" };
                for (c2 = 0; c2 < 7; c2++)
                {
                    cell = new PdfPCell(new Phrase(tabHeader3[c2]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    table3.AddCell(cell);
                }
                i = 0;
                // Marks the first row as the header, which iTextSharp repeats at the top of every
                // page the table reaches.
                table3.HeaderRows = 1;
                // Skips g4's trailing row and any row whose cell 1 is null; i numbers only the
                // printed rows, so the printed serials run without gaps.
                for (r = 0; r < g4.RowCount - 1; r++)
                {
                    row = g4.Rows[r];
                    if (!(row.Cells[1].Value == null))
                    {
                        i++;
                        cell = new PdfPCell(new Phrase(i.ToString(), fontN));
                        cell.HorizontalAlignment = 1;
                        table3.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[ee4].Value.ToString(), fontN));
                        table3.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[dy4].Value.ToString(), fontN));
                        cell.HorizontalAlignment = 1;
                        table3.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[ot4].Value.ToString(), fontN));
                        cell.HorizontalAlignment = 1;
                        table3.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[ad4].Value.ToString(), fontN));
                        cell.HorizontalAlignment = 2;
                        table3.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[sy4].Value.ToString(), fontN));
                        cell.HorizontalAlignment = 2;
                        table3.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[dd4].Value.ToString(), fontN));
                        cell.HorizontalAlignment = 2;
                        table3.AddCell(cell);
                    }
                }
                // TOTAL spans the S# and Name columns so the five totals line up under Duty
                // through Deductions. They come from g42's headers, so they reflect the last
                // successful btnSearch4 run.
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase("TOTAL", fontH3));
                cell.Colspan = 2;
                cell.HorizontalAlignment = 1;
                table3.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(g42.Columns[dy4].HeaderText, fontH3));
                cell.HorizontalAlignment = 1;
                table3.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(g42.Columns[ot4].HeaderText, fontH3));
                cell.HorizontalAlignment = 1;
                table3.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(g42.Columns[ad4].HeaderText, fontH3));
                cell.HorizontalAlignment = 2;
                table3.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(g42.Columns[sy4].HeaderText, fontH3));
                cell.HorizontalAlignment = 2;
                table3.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(g42.Columns[dd4].HeaderText, fontH3));
                cell.HorizontalAlignment = 2;
                table3.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new Phrase("Taken by:" + account + ".  " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), fontBig));
                cell.BorderWidth = 0;
                cell.Colspan = 4;
                table3.AddCell(cell);
                document.Add(table);
                document.Add(table3);
                // Closing the document finishes writing the file before it is opened.
                document.Close();
                Process p = new Process();
                // Starting a process from the file path opens the PDF in the program the system
                // associates with PDF files.
                ProcessStartInfo psi = new ProcessStartInfo(printMedia + "PersonalLedger.pdf");
                p.StartInfo = psi;
                p.Start();
            }
            catch (Exception ex)
            {
                // The message is picked by searching the exception text: a file held by another
                // process asks the user to close the open document, access errors point to the
                // printer settings, and anything else shows the raw message.
                if (ex.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
            mainPgbar.Visible = false;
        }

        private void dtpDate_ValueChanged(object sender, System.EventArgs e)
        {
            // Shows the chosen date's weekday on the button; a Monday gives "Search [Mon]".
            btnSearch.Text = "Search [" + (dtpDate.Value.DayOfWeek).ToString().Substring(0, 3) + "]";
        }

        /// <summary>
        /// Loads the firm's payroll employees into g5, optionally filtered by designation and
        /// supervisor, and enables OK. Errors are swallowed and leave the grid and button as they
        /// were.
        /// </summary>
        private void btnSearch5_Click(object sender, System.EventArgs e)
        {
            SqlDataAdapter dataadapter = new SqlDataAdapter();
            DataSet dataset = new DataSet();
            string sql = "";
            try
            {
                cmdT.Parameters.Clear();
                // wcompanyId is selected twice. The first copy keeps the stored company, and
                // 'wcompanyId2' is the copy the company combo edits; btnOk5_Click compares the two
                // to find changed rows.
                sql = "select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,st.statuse 'Status',c.company 'Working Company',e.wcompanyId,e.wcompanyId 'wcompanyId2' from employees e join empStatus st on e.statusId=st.statusId join designations d on e.designationId=d.designationId JOIN woCompanies c on e.wcompanyId=c.wcompanyId where e.firmId=@pFirmId and e.payroll='Y'";
                cmdT.Parameters.AddWithValue("@pFirmId", DbModule.firmId);
                if (!cmbDesignation5.Text.Equals("-Select One-"))
                {
                    // The designation and supervisor names are matched through subqueries and sent
                    // as parameters.
                    sql = sql + " and e.designationId=(select designationId from designations where designation=@pDesignation)";
                    cmdT.Parameters.AddWithValue("@pDesignation", cmbDesignation5.Text);
                }
                if (!cmbSupervisor5.Text.Equals("-Select One-"))
                {
                    sql = sql + " and e.superVisorId=(select employeeId from employees where employee=@pSupervisor)";
                    cmdT.Parameters.AddWithValue("@pSupervisor", cmbSupervisor5.Text);
                }
                cmdT.CommandText = sql + " ORDER BY d.dpNo,e.slNo";
                dataadapter.SelectCommand = cmdT;
                dataadapter.Fill(dataset);
                g5.DataSource = dataset.Tables[0];
                // Widths are percentages of tabMain's width adding up to 95 percent;
                // Convert.ToInt16 rounds each float result to the nearest whole number.
                float tabWidth = tabMain.Width;
                mainPgbar.Value = 125;
                g5.Columns[sl5].Width = Convert.ToInt16(tabWidth * 5 / 100);
                g5.Columns[eih5].Visible = false;
                g5.Columns[en5].Width = Convert.ToInt16(tabWidth * 7 / 100);
                g5.Columns[wch5].Visible = false;
                g5.Columns[ee5].Width = Convert.ToInt16(tabWidth * 28 / 100);
                g5.Columns[wch52].Visible = false;
                g5.Columns[dn5].Width = Convert.ToInt16(tabWidth * 15 / 100);
                g5.Columns[st5].Width = Convert.ToInt16(tabWidth * 15 / 100);
                g5.Columns[wc5].Width = Convert.ToInt16(tabWidth * 25 / 100);
                g5.Columns[sl5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Overwrites the S# column with the row's position in the grid, leaving out the
                // trailing row.
                for (int i = 0; i < g5.RowCount - 1; i++)
                {
                    g5.Rows[i].Cells[sl5].Value = (i + 1).ToString();
                }
                btnOk5.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        // COMPANY CHANGE -- //
        private void cmbCompany5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // formLoaded is false while g5_CellClick copies a row's company into the combo, so
            // that copy does not write back into the row.
            if (formLoaded)
            {
                try
                {
                    // Puts the chosen company's id into the hidden edited column wch52 and its
                    // name into the visible column wc5 of the current row; the original id in wch5
                    // stays as it was for the change check.
                    DataItem item = (DataItem)cmbWcompany5.SelectedItem;
                    g5.CurrentRow.Cells[wch52].Value = item.idField.ToString();
                    g5.CurrentRow.Cells[wc5].Value = cmbWcompany5.Text;
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Builds one batch of UPDATE statements for the rows whose edited company differs from the
        /// original and runs it in a single transaction.
        /// </summary>
        private void btnOk5_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string sql = "";
            // c counts the changed rows and also numbers the parameter pairs @w0/@e0, @w1/@e1 and
            // so on, so names in the batch never clash.
            int i, c = 0;
            DataGridViewRow row = null;
            try
            {
                cmdT.Parameters.Clear();
                for (i = 0; i < g5.RowCount - 1; i++)
                {
                    row = g5.Rows[i];
                    // Original and edited ids are compared as text. Two changed rows give "update
                    // ... @w0 ... @e0;update ... @w1 ... @e1;".
                    if (!row.Cells[wch5].Value.ToString().Equals(row.Cells[wch52].Value.ToString()))
                    {
                        sql = sql + "update employees set wcompanyId=@w" + c.ToString() + " where employeeId=@e" + c.ToString() + ";";
                        cmdT.Parameters.AddWithValue("@w" + c.ToString(), row.Cells[wch52].Value.ToString());
                        cmdT.Parameters.AddWithValue("@e" + c.ToString(), row.Cells[eih5].Value.ToString());
                        c++;
                    }
                }
            }
            catch (Exception) //row cell value null exception
            {
            }
            if (c == 0)
            {
                MessageBox.Show("No Changes Made..", "[WORKING COMPANY CHANGE!]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The transaction runs on DbModule.con, so cmdT must use that connection. Commit or
            // rollback applies the whole batch or none of it.
            SqlTransaction tr = DbModule.con.BeginTransaction();
            cmdT.Transaction = tr;
            try
            {
                cmdT.CommandText = sql;
                cmdT.ExecuteNonQuery();
                mainPgbar.Value = 195;
                tr.Commit();
                MessageBox.Show("OK..[" + c.ToString() + " Entries]");
                // Disabled after saving; a new Search re-enables it and reloads the original ids.
                btnOk5.Enabled = false;
            }
            catch (Exception ex)
            {
                tr.Rollback();
                MessageBox.Show(ex.ToString().Substring(0, 25), ex.Message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Shows the clicked row's company in the combo. formLoaded is cleared around the change so
        /// cmbCompany5_SelectedIndexChanged ignores it; the empty catch makes sure the flag is
        /// always set back.
        /// </summary>
        private void g5_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            formLoaded = false;
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g5.RowCount - 1) // for overundin header, it may show < 0
                {
                    cmbWcompany5.Text = g5.CurrentRow.Cells[wc5].Value.ToString();
                }
            }
            catch (Exception)
            {
            }
            formLoaded = true;
        }
        #region Format
        /// <summary>
        /// Edit is allowed only when btnSearch.Tag is "1". Remove also needs a non-empty value in
        /// the current row's amh cell. Header clicks and the trailing row are ignored.
        /// </summary>
        private void g1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1) // for overundin header, it may show < 0
                {
                    btnEdit.Enabled = btnSearch.Tag.ToString().Equals("1") ? true : false;
                    btnRemove.Enabled = false;
                    if (btnSearch.Tag.ToString().Equals("1") && !(g1.CurrentRow.Cells[amh].Value == null) && !(g1.CurrentRow.Cells[amh].Value.ToString().Equals("")))
                    {
                        btnRemove.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Shows fixed help text on entering and editing attendance codes P/A/M/N.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string help;
            help = "[INPUT is based on DESIGNATION or SUPERVISOR]\n\n";
            help = help + "1. Select Designation or Supervisor ";
            help = help + "2. Click Search, if needed\n";
            help = help + "3. Type Daily Attendance as P/A/M/N OR type Monthly Attendance & Over Time, if any\n";
            help = help + "4. Finally Click OK\n\n";
            help = help + "HOW TO EDIT? [follow Step 1 given above]\n";
            help = help + "Edit Requirement may come for 3 Circumstances\n";
            help = help + "a. Alteration in a Line, such as P->A or N->P ";
            help = help + "overtime 2->0, 0->1 etc\n";
            help = help + "[Simply Click the Line, Make Changes, Click EDIT button]\n";
            help = help + "b. Newly added Employee,\n";
            help = help + "[Simply Click Employee Line, [follow Step 3 given above], Click EDIT button]\n";
            help = help + "c. Remove Employee Entry from showing P/A/M/N etc\n";
            help = help + "[Simply Click Employee Line, [Delete P/A/M/N or Monthly Attendance Entry], Click EDIT button]\n";
            help = help + "\nHOW TO REMOVE ENTIRE LIST? [follow Step 1 given above]\n";
            help = help + "[Labourer] means all staff in Lower Cadre. (ex., LABOURER, HELPER etc), [Staff] means all staff in Higher Cadre";
            MessageBox.Show(help, "[Help?]");
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
