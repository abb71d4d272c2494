/*
 * Rent-issue screens for picking a customer, jumping from an issue list to its edit tab, searching
 * rentable stock, resolving employee numbers into grid rows, and reporting issues with computed
 * rental durations and totals, plus three handlers that export a grid to an .xls sheet. The
 * handlers share one command object, cmdT, whose parameters are cleared before and after each
 * query so none carry over to the next handler. formLoaded gates the stock search, and btnSearch7
 * fills g7 and enables btnExcel7, whose export reads g7's cells as displayed. The three exports
 * share one file name, so each overwrites the previous sheet.
 */
using System;
using System.Data;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;


namespace Welsaren
{
    public partial class RentIssueMaster : Form
    {
        /// <summary>
        /// Opens the customer picker modally and copies the chosen customer into this form. The
        /// reply comes back through the dialog's Tag as a ';'-separated string read as id, number,
        /// name and phone. formLoaded is held false meanwhile, so handlers that check it, such as
        /// btnSearch6_Click, do nothing while fields change.
        /// </summary>
        private void btnCustomer_Click(object sender, EventArgs e) { 
           // With Maximum 200 and Value 25, the bar shows one eighth while the dialog is open.
           mainPgbar.Maximum = 200;
           mainPgbar.Visible = true;
           mainPgbar.Value = 25;
           formLoaded = false;
           try
           {
               Customers fc = new Customers();
               // The "custRent" marker goes in before ShowDialog. If the dialog leaves Tag as it
               // is, the split below yields one element and no field is touched.
               fc.Tag = "custRent";
               fc.WindowState = FormWindowState.Maximized;
               fc.ShowDialog();

               // The Length > 1 test admits the reply, but four parts are read. A reply of two or
               // three parts sets the earlier fields, then throws on the missing index, and the
               // empty catch ends the copy there.
               string[] fileNames = fc.Tag.ToString().Split(';');
               if (fileNames.Length > 1)
               {
                   lblSaleTo.Tag = fileNames[0];
                   txtCustNo.Text = fileNames[1];
                   cmbSaleTo.Items.Add(fileNames[2]);
                   cmbSaleTo.Text = fileNames[2];
                   // The literal "NA" in the phone slot is shown as an empty box.
                   txtPhone.Text = fileNames[3].Equals("NA") ? "" : fileNames[3];
               }
           }
           catch (Exception) { }
           // These run after the empty catch, so the bar is hidden and formLoaded restored even
           // when the dialog or the copy throws.
           mainPgbar.Visible = false;
           formLoaded = true;
        }
        // Edit Issue
        private void g3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is a header click and is ignored. The upper bound leaves out the
                // grid's last row, the same row the numbering loops in this file skip.
                if (e.RowIndex >= 0 && e.RowIndex < g3.RowCount - 1 )
                {
                    try
                    {
                        // Cell 1 of the clicked row is copied into the edit tab's issue-number box
                        // before that tab (index 1) is selected.
                        txtIssueNo2.Text = g3.CurrentRow.Cells[1].Value.ToString(); 
                        tabControl1.SelectedIndex = 1;
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Lists stock items at the login location, optionally narrowed by category and status, and
        /// numbers and sizes the result grid. Nothing runs unless formLoaded is true. Any failure,
        /// including the numeric sort below, is swallowed and leaves g6 as it was.
        /// </summary>
        private void btnSearch6_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            DataGridViewRow row = null;
            // Rates are in Number of places.That's why 3
            string dc = fmtStr == "{0:0.00}" ? "2" : "3";
            string strSql = "";

            if (formLoaded)
            {
                try
                {
                    // dc sets @pDc inside the batch, and the CASE picks a DECIMAL(12,2) or
                    // DECIMAL(12,3) cast from it. Rent therefore arrives as text already rounded
                    // to the screen's decimals. Status letters map 'R' to Ready for Issue, 'W' to
                    // With Customer, and any other value to Under Repair.
                    strSql = "declare @pDc tinyint;set @pDc=" + dc + ";select 0 'S#',r.code 'Item Code',m.fitem 'Item Name',case when @pDc=2 then convert(varchar,CAST(m.rent AS DECIMAL(12,2))) else convert(varchar,CAST(m.rent AS DECIMAL(12,3))) end 'Rent',"
                             + "case when r.fstatus='R' then 'Ready for Issue' when r.fstatus='W' then 'With Customer' else 'Under Repair' end 'Issue Status',m.Remarks from rentitems m join rentitemsStock r "
                             + "on m.itemId=r.itemId where r.locationId=" + DbModule.loginLocationId;

                    // cmdT is shared across handlers, so parameters left by an earlier query are
                    // dropped before this one adds its own.
                    cmdT.Parameters.Clear();
                    if (!(cmbCategory6.Text.Equals("-Select One-")))
                    {
                        // The category is matched by its name through a subquery, so a name shared
                        // by two categories makes the subquery return more than one row and the
                        // query fails.
                        strSql += " and m.catId=(select catId from rentcategory where fcategory=@pCategory)";
                        cmdT.Parameters.AddWithValue("@pCategory", cmbCategory6.Text);
                    }
                    if (!(cmbStatus6.Text.Equals("-Select One-")))
                    {
                        strSql += " and r.fstatus=@pStatus";
                        // Only the first letter of the chosen status is sent, so "Ready for Issue"
                        // filters on 'R' and "With Customer" on 'W', matching the letters the CASE
                        // above decodes.
                        cmdT.Parameters.AddWithValue("@pStatus", cmbStatus6.Text.Substring(0, 1));
                    }
                    // Sorts by the number that starts at the code's first digit. For "RI12", len
                    // is 4 and patindex is 3, so right(code, 2) gives "12" and the row sorts as
                    // 12, placing RI2 before RI10. A code with no digit, or with non-digits after
                    // its first digit, makes the convert fail and the catch drops the whole
                    // search.
                    strSql += " order by convert(int,right(r.code,len(r.code)-(patindex('%[0-9]%',r.code)-1)))";

                    cmdT.CommandText = strSql;
                    da.SelectCommand = cmdT;
                    da.Fill(ds);
                    cmdT.Parameters.Clear();

                    g6.DataSource = ds.Tables[0];
                    mainPgbar.Value = 125;
                    // The query returns 0 for every S# cell. Serial numbers 1..n are written here,
                    // and the last grid row is skipped.
                    for (int i = 0; i < g6.RowCount - 1; i++)
                    {
                        row = g6.Rows[i];
                        row.Cells[0].Value = (i + 1).ToString();

                    }
                    // Widths are percentages of tabMain's width and add up to 95 percent. Integer
                    // division rounds each one down, so 1000 pixels gives 50, 100, 250, 100, 200
                    // and 250.
                    int width = tabMain.Width;
                    g6.Columns[sl].Width = width * 5 / 100;
                    g6.Columns[cd].Width = width * 10 / 100;
                    g6.Columns[it].Width = width * 25 / 100;
                    g6.Columns[rt].Width = width * 10 / 100;
                    g6.Columns[st].Width = width * 20 / 100;
                    g6.Columns[rm].Width = width * 25 / 100;

                    g6.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g6.Columns[rt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                catch (Exception) { }
            }
            mainPgbar.Visible = false;
        }
 
        private void txtPhone_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The label turns green at exactly ten characters and blue at any other length,
                // including after spaces or symbols are typed.
                lblPhone.ForeColor = txtPhone.Text.Length == 10 ? Color.Green : Color.Blue;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resolves the typed employee number when focus leaves the box and writes the result into
        /// g1's current row. The lookup runs only when the trimmed text differs from prevEmpNo, the
        /// value accepted last time. Whatever getKeyat2 returns is split on ';': part 0 goes to the
        /// eih0 cell and part 1 becomes the name. A miss clears the row's employee cells and writes
        /// "0" into eih0.
        /// </summary>
        private void txtEmpNo_Leave(object sender, EventArgs e)
        {
            if (!prevEmpNo.Equals(txtEmpNo.Text.Trim()))
            {
                try
                {
                    // An empty box is refilled from Tag, which holds the last accepted text, so
                    // clearing the box keeps the previous employee instead of removing them.
                    txtEmpNo.Text = txtEmpNo.Text.Trim().Equals("") ? txtEmpNo.Tag.ToString() : txtEmpNo.Text.Trim();
                    String[] fileNames = (empNoList2.getKeyat2(empNoList2, txtEmpNo.Text.Trim())).Split(';');
                    if (fileNames.Length > 1)
                    {
                        txtEmpName.Text = fileNames[1];
                        g1.CurrentRow.Cells[eih0].Value = fileNames[0];
                        g1.CurrentRow.Cells[en0].Value = txtEmpNo.Text.Trim();
                        g1.CurrentRow.Cells[ee0].Value = txtEmpName.Text.Trim();
                        txtEmpName.Focus();
                    }
                    else
                    {
                        txtEmpName.Text = "";
                        g1.CurrentRow.Cells[eih0].Value = "0";
                        g1.CurrentRow.Cells[en0].Value = "";
                        g1.CurrentRow.Cells[ee0].Value = "";
                        txtEmpName.Focus();
                    }
                }
                catch (Exception) { }
            }
            // Recording the text in prevEmpNo and Tag makes a second leave with the same number
            // skip the lookup, and gives the empty-box restore its value.
            prevEmpNo = txtEmpNo.Text;
            txtEmpNo.Tag = txtEmpNo.Text;
        }

        /// <summary>
        /// Same resolve-on-leave step as txtEmpNo_Leave, but for g2's current row. The box is
        /// coloured green on a hit and red on a miss, the name is shown in lblEmpName2, and focus
        /// moves to the amount box in both cases.
        /// </summary>
        private void txtEmpNo2_Leave(object sender, EventArgs e)
        {
            if (!prevEmpNo2.Equals(txtEmpNo2.Text.Trim()))
            {
                try
                {
                    // The lookup uses the trimmed text as typed, before an empty box is refilled
                    // from Tag on the next line. Only the box's text gets the restored value.
                    String[] fileNames = (empNoList2.getKeyat2(empNoList2, txtEmpNo2.Text.Trim())).Split(';');
                    txtEmpNo2.Text = txtEmpNo2.Text.Trim().Equals("") ? txtEmpNo2.Tag.ToString() : txtEmpNo2.Text.Trim();
                    txtEmpNo2.ForeColor = fileNames.Length > 1 ? Color.Green : Color.Red;
                    // en2 is set to "0" before the branch, and both branches below then overwrite
                    // it.
                    g2.CurrentRow.Cells[en2].Value = "0";

                    if (fileNames.Length > 1)
                    {
                        g2.CurrentRow.Cells[eih2].Value = fileNames[0];
                        g2.CurrentRow.Cells[en2].Value = txtEmpNo2.Text.Trim();
                        g2.CurrentRow.Cells[ee2].Value = fileNames[1];
                        lblEmpName2.Text = fileNames[1];
                        txtAmount2.Focus();
                    }
                    else
                    {
                        g2.CurrentRow.Cells[eih2].Value = "0";
                        g2.CurrentRow.Cells[en2].Value = "";
                        g2.CurrentRow.Cells[ee2].Value = "";
                        lblEmpName2.Text = "";
                        txtAmount2.Focus();
                    }
                }
                catch (Exception) { }
            }
            prevEmpNo2 = txtEmpNo2.Text;
            txtEmpNo2.Tag = txtEmpNo2.Text;
        }

        /// <summary>
        /// Moves focus on Enter through a fixed chain, telling the boxes apart by sender: return
        /// date, then time, duration and quantity; txtQty leads to the employee box, and the
        /// employee box leads to the amount. Any other key, or a sender not in the chain, does
        /// nothing.
        /// </summary>
        private void txtEmpNo2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (sender == txtReturn2)
                    {
                        txtTime22.Focus();
                    }
                    else if (sender == txtTime22)
                    {
                        txtDur2.Focus();
                    }
                    else if (sender == txtDur2)
                    {
                        txtQty2.Focus();
                    }
                    else if (sender == txtQty)
                    {
                        txtEmpNo2.Focus();
                    }
                    else if (sender == txtEmpNo2)
                    {
                        txtAmount2.Focus();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills g7 with issued items for the chosen date range and location, numbers the rows, and
        /// computes a duration and a running total for rows with a positive value in the last
        /// column. It then copies column widths and the formatted total into g72 and enables the
        /// Excel export. Any exception, including a parse failure on one row, stops the work
        /// silently and leaves the grid partly processed.
        /// </summary>
        private void btnSearch7_Click(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            g7.DataSource = null;
            DataGridViewRow row;
            // Dates are built as year-month-day with no zero padding and spliced into the SQL as
            // literals. The BETWEEN therefore includes both end days, as SQL Server reads them.
            String fromDt = dtpFrom7.Value.Year + "-" + dtpFrom7.Value.Month + "-" + dtpFrom7.Value.Day;
            String toDt = dtpTo7.Value.Year + "-" + dtpTo7.Value.Month + "-" + dtpTo7.Value.Day;
            float sum = 0;
            float timeGap = 0;
            float duration = 0;
            TimeSpan dur2 = DateTime.Now - DateTime.Now;
            String[] toDate = null;
            String[] fromDate = null;

            try
            {
                // The selected column order is what the numeric indexes below rely on: 0 S#, 1
                // Issue No, 2 Code, 3 Issue Date, 4 Return Date, 5 Duration (empty here, filled
                // later), 6 Rounded, 7 Amount, 8 Item Name, 9 Rent for, 10 Customer, 11 Mobile, 12
                // RtnQty. Style 103 renders the date as dd/mm/yyyy, and a '-' joins it to the
                // time, so the loop can split the pair again. Account customers get a " [C]"
                // suffix; cash customers come from cashnames.
                string strSql = "select 0 'S#',rm.entryNo 'Issue No',s.Code,convert(varchar,rm.issuedate,103) + '-' + convert(varchar,rm.issuetime) 'Issue Date',convert(varchar,sb2.returnDate,103) + '-' + convert(varchar,sb2.returntime) 'Return Date','' 'Duration',sb2.duration 'Rounded',sb2.rent 'Amount'" 
                + ",r.fitem 'Item Name',cy.rentfor 'Rent for', case when rm.accId>0 then c.customer + ' [C]' else n.fname end 'Customer',case when rm.accId>0 then c.phone else n.mobile end 'Mobile',sb.RtnQty "  
                + "from rentIssueSub sb join rentitemsStock s on sb.stockId=s.stockId join rentitems r on s.itemId=r.itemId join rentcategory cy on r.catId=cy.catId "
                + "join rentIssueMaster rm on sb.srcId=rm.srcId left join customers c on rm.accId=c.accId left join cashnames n on rm.srcId=n.srcId "
                + "left join rentReturnSub sb2 on sb.srcId=sb2.srcId and sb.stockId=sb2.stockId "
                + "WHERE rm.issuedate between '" + fromDt + "' and '" + toDt + "' and rm.locationId=" + DbModule.loginLocationId;

                cmdT.Parameters.Clear();
                // Name and item filters use LIKE with '%' on both sides, so any substring matches.
                // One @pName value serves both the customer and the cash-name test.
                if (!(txtName4.Text.Trim()).Equals(""))
                {
                    strSql = strSql + " AND (c.customer like @pName OR n.fname like @pName)";
                    cmdT.Parameters.AddWithValue("@pName", "%" + txtName4.Text.Trim() + "%");
                }
                if (!(txtItemName4.Text.Trim()).Equals(""))
                {
                    strSql = strSql + " AND r.fitem like @pItem";
                    cmdT.Parameters.AddWithValue("@pItem", "%" + txtItemName4.Text.Trim() + "%");
                } 
                // Rows are ordered by issue date, then by the numeric tail of the entry number,
                // using the same first-digit extraction as the stock search.
                cmdT.CommandText = strSql + " order by rm.issueDate,convert(int,right(rm.entryNo,len(rm.entryNo)-(patindex('%[0-9]%',rm.entryNo)-1)))";                
                da.SelectCommand = cmdT;
                da.Fill(ds);
                cmdT.Parameters.Clear();
                g7.DataSource = ds.Tables[0];
                g7.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                int width = tabMain3.Width;

                g7.Columns[0].Width = width * 5 / 100;
                // rcol is the last column, RtnQty in the query's order, and it decides which rows
                // count toward the total and get a duration.
                Int32 rcol = g7.ColumnCount-1;
                g7.Columns[1].Width = width * 9 / 100;
                g7.Columns[2].Width = width * 9 / 100;
                g7.Columns[3].Width = width * 15 / 100;
                g7.Columns[4].Width = width * 15 / 100;
                g7.Columns[5].Width = width * 9 / 100;
                g7.Columns[6].Width = width * 9 / 100;
                g7.Columns[7].Width = width * 9 / 100;
                g7.Columns[8].Width = width * 15 / 100;
                // Column 9, Rent for, is hidden but still read below to choose hourly or daily
                // duration. The export also skips it because it is invisible.
                g7.Columns[9].Visible = false;
                g7.Columns[10].Width = width * 20 / 100;
                g7.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g7.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g7.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;                               

                for (int i = 0; i < g7.RowCount - 1; i++)
                {
                    row = g7.Rows[i];
                    row.Cells[sl4].Value = (i + 1).ToString();

                    // An empty RtnQty cell makes int.Parse throw, and the outer catch then ends
                    // the loop for all later rows.
                    if (int.Parse(row.Cells[rcol].Value.ToString()) > 0)
                    {
                        sum = sum + float.Parse(row.Cells[am4].Value.ToString());

                        // Calculate Duration
                        if (!(row.Cells[cd4].Value.ToString()).Equals("") && !(row.Cells[rf4].Value.ToString()).Equals(""))
                        {
                            // Splitting "dd/mm/yyyy-time" on '-' puts the date in part 0 and the
                            // time in part 1. DateTime.Parse reads the date with the current
                            // culture, so it relies on day/month ordering.
                            fromDate = (row.Cells[id4].Value.ToString()).Split('-');
                            toDate = (row.Cells[rd4].Value.ToString()).Split('-');
                            // timeGap is the return time minus the issue time, parsed as floats,
                            // and is negative when the item comes back at an earlier hour than it
                            // left.
                            timeGap = float.Parse(toDate[1]) - float.Parse(fromDate[1]);
                            dur2 = DateTime.Parse(toDate[0]) - DateTime.Parse(fromDate[0]);

                            // Rent for values that start with "H" are taken as hourly. All others
                            // are counted in days.
                            if (((row.Cells[rf4].Value.ToString()).Substring(0, 1)).Equals("H"))
                            {
                                // Hourly rent: whole days times 24, plus the signed gap between
                                // the two time values. Issue on day 1 at 10 and return on day 2 at
                                // 14 gives 1*24 + 4 = 28.
                                duration = (dur2.Days * 24) + timeGap;
                            }
                            else
                            {
                                // Daily rent counts whole days and adds one only when the return
                                // time is later than the issue time. Two days apart, returned at
                                // 15 after issuing at 10, gives 3; returned at 9 it gives 2, and
                                // at the same hour also 2.
                                duration = timeGap > 0 ? dur2.Days + 1 : dur2.Days;
                            }
                            row.Cells[du4].Value = duration.ToString();
                        }
                    }
                }

                // g72 gets the same column count and widths as g7, so the total in column 7's
                // header sits under the Amount column. fmtStr formats it, for example 1234.5 as
                // "1234.50".
                g72.ColumnCount = g7.ColumnCount;
                g72.Columns[7].HeaderText = String.Format(fmtStr, sum);
                btnExcel7.Enabled = true;
                for (Int32 i = 0; i < g7.ColumnCount; i++)
                {
                    g72.Columns[i].Width = g7.Columns[i].Width;
                }

            }
            catch (Exception) { }
        }
    
        /// <summary>
        /// Writes g7 to an .xls sheet: company lines in the top rows, a title with the date range,
        /// headers on row 7 and data from row 8. It then saves the file under the configured folder
        /// and opens it. File errors get a drive-specific message; anything else before that shows
        /// a general error box.
        /// </summary>
        private void btnExcel7_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            int ri = 0;
            int rc = 0;
            int cc = 0;
            int col = 0;
            string header = "";
            string loc = "";
            string val = "";

            string cName = "";
            string cAddr2 = "";
            string cAddr3 = "";

            ExcelLibrary.ExcelDocument book = new ExcelLibrary.ExcelDocument();
            DataGridViewRow row;

            System.Drawing.Font fontHeader = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            System.Drawing.Font fontHeader2 = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font fontHeader3 = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
                        
            try
            {
                header = txtHeading7.Text;
                // The UNION also returns three registry rows, but the loop below keeps only the
                // three company lines. Any company line that is missing stays an empty string.
                string myStr = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = myStr;
                SqlDataReader rs = cmdT.ExecuteReader();
                while (rs.Read())
                {
                    if (rs[0].ToString().Equals("companyName"))
                    {
                        cName = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("secondLine"))
                    {
                        cAddr2 = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("thirdLine"))
                    {
                        cAddr3 = rs[1].ToString();
                    }
                }
                rs.Close(); 

                // The configured path is joined directly to the file name, so it needs its own
                // trailing separator.
                loc = ConfigurationManager.AppSettings["printingMedia"];

                rc = g7.RowCount - 1;                
                // ColumnCount - 2 leaves out Mobile and RtnQty. Of the rest, the hidden Rent for
                // column is skipped too, so ten columns are written, matching the ten widths set
                // above.
                cc = g7.ColumnCount - 2; 

                book.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                book.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                book.ColumnWidth(0, 50);
                book.ColumnWidth(1, 80);
                book.ColumnWidth(2, 80);
                book.ColumnWidth(3, 120);
                book.ColumnWidth(4, 120);
                book.ColumnWidth(5, 80);
                book.ColumnWidth(6, 80);
                book.ColumnWidth(7, 80);
                book.ColumnWidth(8, 180);
                book.ColumnWidth(9, 180);

                // Rows 1 to 5 across the exported width get dark red, centred text. Rows 1 and 5
                // use the larger Verdana font and the others use Arial 12.
                for (ri = 1; ri <= 5; ri++)
                {                    
                    for (j = 0; j < cc; j++)
                    {
                        book[ri, j].Font = ri == 1 || ri == 5 ? fontHeader : fontHeader2;
                        book[ri, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        book[ri, j].Alignment = ExcelLibrary.Alignment.Center;
                    }
                }

                // Column 2 is where the company lines and title are written, with the surrounding
                // header cells left blank.
                book[1, 2].Value = cName;
                book[2, 2].Value = cAddr2;
                book[3, 2].Value = cAddr3;
                book.WriteCell(4, 2, "");
                book[5, 2].Font = fontHeader2;
                book.WriteCell(5, 2, header + "[" + dtpFrom7.Text + " - " + dtpTo7.Text + "]");

                // j counts only visible columns, so sheet columns stay contiguous; after the
                // hidden column 9 is skipped, Customer lands in sheet column 9. Visibility is read
                // from row 0's cells.
                j = -1;
                for (i = 0; i < cc; i++)
                {
                    if (g7.Rows[0].Cells[i].Visible)
                    {
                        j++;
                        book[7, j].Font = fontHeader3;
                        book[7, j].Value = g7.Columns[i].HeaderText;
                    }
                }
                
                for (i = 0, ri = 8; i < rc; i++, ri++)
                {
                    row = g7.Rows[i];
                    j = -1;
                    for (col = 0; col < cc; col++)
                    {
                        if (g7.Rows[0].Cells[col].Visible)
                        {
                            j++;
                            val = row.Cells[col].Value != null ? (row.Cells[col].Value).ToString() : "";
                            if (!(val.Equals("")))
                            {
                                // Sheet columns 0, 5, 6 and 7 (S#, Duration, Rounded, Amount) are
                                // stored as numbers so the sheet can compute on them. S# is an
                                // int, the others floats. Empty cells fall through and are written
                                // as empty text.
                                if (j == 0 || j == 5 || j == 6 || j == 7)
                                {
                                    book[ri, j].Value = (j == 0 ? int.Parse(val) : float.Parse(val));
                                    continue;
                                }                                
                            }
                            book[ri, j].Value = val;
                        }
                    }
                }
                // ri ends one past the last data row, so alignment covers the header area, the
                // column headings and every data row.
                for (i = 0; i < ri; i++)
                {
                    book[i, 0].Alignment = ExcelLibrary.Alignment.Center;
                    book[i, 2].Alignment = ExcelLibrary.Alignment.Center;
                    book[i, 5].Alignment = ExcelLibrary.Alignment.Center;
                    book[i, 6].Alignment = ExcelLibrary.Alignment.Center;
                    book[i, 7].Alignment = ExcelLibrary.Alignment.Right;
                }
                
                try
                {                    
                    // FileMode.Create replaces any existing file of this name, which
                    // btnExcel3_Click and btnExcel4_Click also write.
                    FileStream fs = new FileStream(loc + "Issue_Report.xls", FileMode.Create);
                    book.Save(fs);                    
                    fs.Close();

                    Process myProcess = new Process();
                    // Starting a process with the file path opens the sheet in whatever program
                    // the system associates with .xls files.
                    ProcessStartInfo myProcessInfo = new ProcessStartInfo(loc + "Issue_Report.xls");
                    myProcess.StartInfo = myProcessInfo;
                    myProcess.Start();
                }
                catch (Exception exc)
                {
                    string devList = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // When the exception text mentions "privilege", a fixed hint about choosing
                    // another drive is shown. Otherwise the exception message is shown with the
                    // configured path.
                    String finalStr = exc.ToString().Contains("privilege") ? devList : exc.Message.ToString() + " " + loc + " [To Change this, See Printer Settings->Printing Media]";
                    MessageBox.Show(finalStr, "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exc)
            {
                // exc.Source holds the name of the application or object that raised the
                // exception, and it is placed after the "Line:" label as it stands.
                string finalStr = "Error: ";
                finalStr = finalStr + exc.Message;
                finalStr = finalStr + " Line: ";
                finalStr = finalStr + exc.Source;
                MessageBox.Show(finalStr, "Error");
            }
        }

        /// <summary>
        /// Exports g3 the same way as btnExcel7_Click, with the plain heading as title and no date
        /// range. Only the last column is left out, and only sheet columns 0 and 5 are written as
        /// numbers. The file name is the same, so it replaces the other exports' output.
        /// </summary>
        private void btnExcel3_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            int ri = 0;
            int rc = 0;
            int cc = 0;
            int col = 0;
            string header = "";
            string loc = "";
            string val = "";

            string cName = "";
            string cAddr2 = "";
            string cAddr3 = "";

            ExcelLibrary.ExcelDocument book = new ExcelLibrary.ExcelDocument();
            DataGridViewRow row;

            System.Drawing.Font fontHeader = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            System.Drawing.Font fontHeader2 = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font fontHeader3 = new System.Drawing.Font("Arial", 10, FontStyle.Bold);

            try
            {
                header = txtHeading3.Text;
                string myStr = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = myStr;
                SqlDataReader rs = cmdT.ExecuteReader();
                while (rs.Read())
                {
                    if (rs[0].ToString().Equals("companyName"))
                    {
                        cName = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("secondLine"))
                    {
                        cAddr2 = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("thirdLine"))
                    {
                        cAddr3 = rs[1].ToString();
                    }
                }
                rs.Close();                

                loc = ConfigurationManager.AppSettings["printingMedia"];

                rc = g3.RowCount - 1;
                // Only the last column of g3 is excluded here, and hidden columns are still
                // skipped by the visibility test below.
                cc = g3.ColumnCount - 1;

                book.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                book.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                book.ColumnWidth(0, 50);
                book.ColumnWidth(1, 80);
                book.ColumnWidth(2, 120);
                book.ColumnWidth(3, 80);
                book.ColumnWidth(4, 180);
                book.ColumnWidth(5, 80);
                book.ColumnWidth(6, 180);

                for (ri = 1; ri <= 5; ri++)
                {                    
                    for (j = 0; j < cc; j++)
                    {
                        //HeadLine
                        book[ri, j].Font = ri == 1 || ri == 5 ? fontHeader : fontHeader2;
                        book[ri, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        book[ri, j].Alignment = ExcelLibrary.Alignment.Center;
                    }
                } 

                book[1, 2].Value = cName;
                book[2, 2].Value = cAddr2;
                book[3, 2].Value = cAddr3;
                book.WriteCell(4, 2, "");
                book[5, 2].Font = fontHeader2;
                book.WriteCell(5, 2, header);

                j = -1;
                for (i = 0; i < cc; i++)
                {
                    if (g3.Rows[0].Cells[i].Visible)
                    {
                        j++;
                        book[7, j].Font = fontHeader3;
                        book[7, j].Value = g3.Columns[i].HeaderText;
                    }
                }
                
                for (i = 0, ri = 8; i < rc; i++, ri++)
                {
                    row = g3.Rows[i];
                    j = -1;
                    for (col = 0; col < cc; col++)
                    {
                        if (g3.Rows[0].Cells[col].Visible)
                        {
                            j++;
                            val = row.Cells[col].Value != null ? (row.Cells[col].Value).ToString() : "";
                            if (!(val.Equals("")))
                            {
                                // Sheet column 0 becomes an int and sheet column 5 a float. Any
                                // other visible column, and any empty cell, is written as text.
                                if (j == 0 || j == 5)
                                {
                                    book[ri, j].Value = (j == 0 ? int.Parse(val) : float.Parse(val));
                                    continue;
                                }
                            }
                            book[ri, j].Value = val;
                        }
                    }
                }
                for (i = 0; i < ri; i++)
                {
                    book[i, 0].Alignment = ExcelLibrary.Alignment.Center;
                    book[i, 3].Alignment = ExcelLibrary.Alignment.Center;
                    book[i, 5].Alignment = ExcelLibrary.Alignment.Center;
                }
                
                try
                {
                    FileStream fs = new FileStream(loc + "Issue_Report.xls", FileMode.Create);
                    book.Save(fs);                    
                    fs.Close();

                    Process myProcess = new Process();
                    ProcessStartInfo myProcessInfo = new ProcessStartInfo(loc + "Issue_Report.xls");
                    myProcess.StartInfo = myProcessInfo;
                    myProcess.Start();
                }
                catch (Exception exc)
                {
                    string devList = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    String finalStr = exc.ToString().Contains("privilege") ? devList : exc.Message.ToString() + " " + loc + " [To Change this, See Printer Settings->Printing Media]";
                    MessageBox.Show(finalStr, "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exc)
            {
                string finalStr = "Error: ";
                finalStr = finalStr + exc.Message;
                finalStr = finalStr + " Line: ";
                finalStr = finalStr + exc.Source;
                MessageBox.Show(finalStr, "Error");
            }
        }

        /// <summary>
        /// Exports g4 with the same layout, numeric columns and alignments as btnExcel7_Click,
        /// titled with g4's date range. It leaves out only the last column and writes to the same
        /// Issue_Report.xls file.
        /// </summary>
        private void btnExcel4_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            int ri = 0;
            int rc = 0;
            int cc = 0;
            int col = 0;
            string header = "";
            string loc = "";
            string val = "";

            string cName = "";
            string cAddr2 = "";
            string cAddr3 = "";

            ExcelLibrary.ExcelDocument book = new ExcelLibrary.ExcelDocument();
            DataGridViewRow row;

            System.Drawing.Font fontHeader = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            System.Drawing.Font fontHeader2 = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font fontHeader3 = new System.Drawing.Font("Arial", 10, FontStyle.Bold);

            try
            {
                header = txtHeading4.Text;
                string myStr = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = myStr;

                SqlDataReader rs = cmdT.ExecuteReader();
                while (rs.Read())
                {
                    if (rs[0].ToString().Equals("companyName"))
                    {
                        cName = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("secondLine"))
                    {
                        cAddr2 = rs[1].ToString();
                    }
                    else if (rs[0].ToString().Equals("thirdLine"))
                    {
                        cAddr3 = rs[1].ToString();
                    }
                }
                rs.Close();                

                loc = ConfigurationManager.AppSettings["printingMedia"];

                rc = g4.RowCount - 1;
                // Unlike the g7 export, which drops two columns, only the last column of g4 is
                // excluded.
                cc = g4.ColumnCount - 1;

                book.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                book.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                book.ColumnWidth(0, 50);
                book.ColumnWidth(1, 80);
                book.ColumnWidth(2, 80);
                book.ColumnWidth(3, 120);
                book.ColumnWidth(4, 120);
                book.ColumnWidth(5, 80);
                book.ColumnWidth(6, 80);
                book.ColumnWidth(7, 80);
                book.ColumnWidth(8, 180);
                book.ColumnWidth(9, 180);

                for (ri = 1; ri <= 5; ri++)
                {                    
                    for (j = 0; j < cc; j++)
                    {
                        //HeadLine
                        book[ri, j].Font = ri == 1 || ri == 5 ? fontHeader : fontHeader2;
                        book[ri, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        book[ri, j].Alignment = ExcelLibrary.Alignment.Center;
                    }
                }

                book[1, 2].Value = cName;
                book[2, 2].Value = cAddr2;
                book[3, 2].Value = cAddr3;
                book.WriteCell(4, 2, "");
                book[5, 2].Font = fontHeader2;
                book.WriteCell(5, 2, header + "[" + dtpFrom4.Text + " - " + dtpTo4.Text + "]");

                j = -1;
                for (i = 0; i < cc; i++)
                {
                    if (g4.Rows[0].Cells[i].Visible)
                    {
                        j++;
                        book[7, j].Font = fontHeader3;
                        book[7, j].Value = g4.Columns[i].HeaderText;
                    }
                }
                
                for (i = 0, ri = 8; i < rc; i++, ri++)
                {
                    row = g4.Rows[i];
                    j = -1;
                    for (col = 0; col < cc; col++)
                    {
                        if (g4.Rows[0].Cells[col].Visible)
                        {
                            j++;
                            val = row.Cells[col].Value != null ? (row.Cells[col].Value).ToString() : "";
                            if (!(val.Equals("")))
                            {
                                // Sheet columns 0, 5, 6 and 7 become numbers as in the g7 export,
                                // so a non-numeric value in one of them throws and ends the export
                                // with the general error box.
                                if (j == 0 || j == 5 || j == 6 || j == 7)
                                {
                                    book[ri, j].Value = (j == 0 ? int.Parse(val) : float.Parse(val));
                                    continue;
                                }
                            }
                            book[ri, j].Value = val;
                        }
                    }
                }
                for (i = 0; i < ri; i++)
                {
                    book[i, 0].Alignment = ExcelLibrary.Alignment.Center;
                    book[i, 2].Alignment = ExcelLibrary.Alignment.Center;
                    book[i, 5].Alignment = ExcelLibrary.Alignment.Center;
                    book[i, 6].Alignment = ExcelLibrary.Alignment.Center;
                    book[i, 7].Alignment = ExcelLibrary.Alignment.Right;
                }
                
                try
                {
                    FileStream fs = new FileStream(loc + "Issue_Report.xls", FileMode.Create);
                    book.Save(fs);                    
                    fs.Close();
                    
                    Process myProcess = new Process();
                    ProcessStartInfo myProcessInfo = new ProcessStartInfo(loc + "Issue_Report.xls");
                    myProcess.StartInfo = myProcessInfo;
                    myProcess.Start();
                }
                catch (Exception exc)
                {
                    string devList = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    String finalStr = exc.ToString().Contains("privilege") ? devList : exc.Message.ToString() + " " + loc + " [To Change this, See Printer Settings->Printing Media]";
                    MessageBox.Show(finalStr, "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exc)
            {
                string finalStr = "Error: ";
                finalStr = finalStr + exc.Message;
                finalStr = finalStr + " Line: ";
                finalStr = finalStr + exc.Source;
                MessageBox.Show(finalStr, "Error");
            }
        }
    }

    

}
