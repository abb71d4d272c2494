/*
 * Fills report grids on several tabs of this form from SQL Server, and exports the sales summary
 * grid to an Excel file. Each search handler shows the shared progress bar on a 0–200 scale and
 * runs a query through the shared command objects cmdR or cmdT with a SqlDataAdapter. It then
 * binds table 0 to its grid, numbers the rows, and sets column headers, widths and alignment. The
 * sales summary and invoice-range handlers append a "T O T A L" string row to the table before
 * binding, then fill that row's totals after the other rows are formatted. The Excel export copies
 * whatever g7 currently shows. The invoice-range report splits invoice numbers into a letter
 * prefix and a numeric part with two helper methods, and its item group list is reloaded from the
 * chosen commodity and a typed prefix.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Drawing;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics; //ProcessStartInfo

using System.Configuration;

using System.Xml.Serialization;
using System.Configuration.Assemblies;

using System.Globalization;//CultureInfo
using System.Resources;

using System.Management;//ManagementObjectSearcher


namespace Welsaren
{
    public partial class ItemMultiWiseReport : Form
    {
        #region 5-Source Wise Details
        /// <summary>
        /// Column index of the serial-number cell in g5; the search handler rewrites its value on
        /// every row after each fill.
        /// </summary>
        short sl5 = 0;
        #endregion
        #region 7-MRP Sales
        /// <summary>
        /// Column index of the serial-number cell in g7. It is 0, the first column, which the Excel
        /// export leaves out because it copies grid columns from 1 on.
        /// </summary>
        int sl7=0;
        #endregion

        private void btnSearch5_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            using (SqlDataAdapter sda = new SqlDataAdapter())
            {
                DataSet ds = new DataSet();//data resides here

                try
                {

                    // cmdR is shared by other queries, so its parameters are cleared before this
                    // query's single parameter is added.
                    cmdR.CommandText = "select_itemsGroup_all_on_itemGroup"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = txtItemGroup5.Text.Trim();
                    sda.SelectCommand = cmdR;
                    sda.Fill(ds);
                    g5.DataSource = ds.Tables[0];
                    mainPgbar.Value = 125;
                    // RowCount - 1 leaves the grid's final row without a serial number.
                    for (int i = 0; i < g5.RowCount - 1; i++)
                    { g5.Rows[i].Cells[sl5].Value = (i + 1).ToString(); }//Assign serial nos
                    g5.Columns[igh5].Visible = false;//inhead         
                    g5.Columns[cy5].Visible = true; g5.Columns[cy5].HeaderText = "Group Name";
                    g5.Columns[ig5].HeaderText = "Category/Brand Name";
                    g5.Columns[bhm5].HeaderText = "Batch"; g5.Columns[bhe5].HeaderText = "Bh Entry";
                    g5.Columns[dm5].HeaderText = "Less[%]";
                    // Widths are percentages of the tab width in integer arithmetic, so fractions
                    // are dropped: a 1010-pixel tab gives 1010*4/100 = 40 pixels for the serial
                    // column.
                    int totalWidth = tabMain5.Width;
                    g5.Columns[sl5].Width = (int)(totalWidth * 4 / 100);
                    g5.Columns[cy5].Width = (int)(totalWidth * 15 / 100);
                    g5.Columns[ig5].Width = (int)(totalWidth * 24 / 100);
                    g5.Columns[ic5].Width = (int)(totalWidth * 7 / 100);
                    g5.Columns[dc5].Width = (int)(totalWidth * 7 / 100);
                    g5.Columns[dm5].Width = (int)(totalWidth * 7 / 100);
                    g5.Columns[sw5].Width = (int)(totalWidth * 6 / 100); //hide
                    g5.Columns[st5].Width = (int)(totalWidth * 6 / 100); //hide
                    g5.Columns[wf5].Width = (int)(totalWidth * 7 / 100); //hide
                    g5.Columns[bhm5].Width = (int)(totalWidth * 6 / 100);
                    g5.Columns[bhe5].Width = (int)(totalWidth * 6 / 100);
                    g5.Columns[tmr5].Width = 0; g5.Columns[tmr5].Visible = false; //MRP Changed Flag
                    g5.Columns[mrs5].Width = 0; g5.Columns[mrs5].Visible = false; //MRP Changed status
                    g5.Columns[sl5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g5.Columns[st5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g5.Columns[wf5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g5.Columns[mrs5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g5.Columns[bhm5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g5.Columns[bhe5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // A Tag of "0" on the search button hides three more columns. A null Tag would
                    // throw here, after the grid is already bound, and the empty catch below
                    // absorbs it.
                    if (btnSearch5.Tag.ToString().Equals("0"))
                    {
                        g5.Columns[st5].Width = 0; g5.Columns[st5].Visible = false;
                        g5.Columns[wf5].Width = 0; g5.Columns[wf5].Visible = false;
                        g5.Columns[sw5].Width = 0; g5.Columns[sw5].Visible = false;
                    }
                }
                catch (Exception ex) { }
            }
            // This sits outside the using block, so the bar is hidden even when the fill or the
            // layout threw and was caught without a message.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Summarises sales for one location and date range, one row per category or per commodity,
        /// with gross, discount, tax and net amounts, and appends a totals row.
        /// </summary>
        private void btnSearch7_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // Unbinding first means a failed query leaves the grid empty instead of showing the
            // previous report.
            g7.DataSource = null;
            string q = "", message = "", locId = "0";
            string frD = "", toD = "";

            using (SqlDataAdapter sda = new SqlDataAdapter())
            {
                DataSet ds = new DataSet();//data resides here
                // The location name is matched with its single quotes doubled inside the filter
                // text. If the lookup throws, locId stays "0".
                try
                { locId = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocation7.Text.Replace("'", "''") + "'"); }
                catch (Exception ex) { }

                try
                {
                    // Dates are written as year-month-day with no zero padding, so a month of 3
                    // appears as "3", and are placed directly into the query text.
                    frD = dtpFrom7.Value.Year + "-" + dtpFrom7.Value.Month + "-" + dtpFrom7.Value.Day;
                    toD = dtpTo7.Value.Year + "-" + dtpTo7.Value.Month + "-" + dtpTo7.Value.Day;

                    // The option button chooses both the name column and the GROUP BY expression
                    // below, so the two always agree.
                    string catSel = optItemGroup7.Checked ? "ig.itemGroup 'Category'," : "cy.commodity 'Group Name',";
                    // Gross is the sum of quantity/ruratio × rate, and net is gross − discount +
                    // tax. For example, quantity 12 with ruratio 12 and rate 50 gives gross 50;
                    // with discount 5 and tax 9, net is 54. Every amount comes back as varchar and
                    // is parsed again below.
                    q = "select 0 'S#'," + catSel + "convert(varchar,sum((sb.quantity/im.ruratio)*sb.rate)) 'Gross Amt',convert(varchar,sum(sb.discountRs)) 'Discount', convert(varchar,sum(sb.taxrs)) 'Taxes',convert(varchar,sum((sb.quantity/im.ruratio)*sb.rate -sb.discountRs +sb.taxrs)) 'Net Amt' from salesSub sb join itemsmaster im on sb.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId join commodities cy on ig.cyId=cy.cyId join salesMaster sm on sb.srcId=sm.srcId where sm.salesdate between '" + frD + "' and '" + toD + "' and sm.locationId=@locationId group by " + (optItemGroup7.Checked ? "ig.itemGroup" : "cy.commodity");
                    cmdT.CommandText = q;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@locationId", SqlDbType.SmallInt).Value = locId;
                    sda.SelectCommand = cmdT;
                    sda.Fill(ds);//filling table 0
                    mainPgbar.Value = 150;
                    // Totals are summed from the query's own text values before any row is
                    // reformatted. The net total is later derived from these three sums rather
                    // than added up from the net column.
                    int i = 0; float grossTotal = 0f, discTotal = 0f, taxTotal = 0f;
                    // The totals row is a string array sized to the column count. Only its name
                    // cell is set here; the amounts are written straight into the grid after
                    // binding. With no matching sales, the row still appears with zero totals.
                    string[] items = new string[ds.Tables[0].Columns.Count];
                    for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        DataRow drow = ds.Tables[0].Rows[i];
                        grossTotal += float.Parse(drow[ga7].ToString());
                        discTotal += float.Parse(drow[dc7].ToString());
                        taxTotal += float.Parse(drow[tx7].ToString());
                    }
                    items[ig7] = "T O T A L";
                    ds.Tables[0].Rows.Add(items);

                    g7.DataSource = ds.Tables[0];
                    // The grid is expected to show one row after the appended total. With three
                    // groups there are five rows: the loop formats indexes 0 to 2, and i ends at
                    // 3, which is the total row that the lines below style and fill.
                    for (i = 0; i < g7.RowCount - 2; i++)
                    {
                        DataGridViewRow r = g7.Rows[i];
                        r.Cells[sl7].Value = (i + 1).ToString(); //Assign serial nos
                        // Each amount is parsed and rewritten through fmtStr, so the shown values
                        // follow the form's decimal setting.
                        r.Cells[ga7].Value = String.Format(fmtStr, float.Parse(r.Cells[ga7].Value.ToString()));
                        r.Cells[dc7].Value = String.Format(fmtStr, float.Parse(r.Cells[dc7].Value.ToString()));
                        r.Cells[tx7].Value = String.Format(fmtStr, float.Parse(r.Cells[tx7].Value.ToString()));
                        r.Cells[na7].Value = String.Format(fmtStr, float.Parse(r.Cells[na7].Value.ToString()));
                    }
                    g7.Columns[sl7].Width = 50;
                    g7.Columns[sl7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g7.Columns[ig7].Width = 220;
                    g7.Columns[ga7].Width = 145;
                    g7.Columns[ga7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g7.Columns[dc7].Width = 120;
                    g7.Columns[dc7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g7.Columns[tx7].Width = 120;
                    g7.Columns[tx7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g7.Columns[na7].Width = 145;
                    g7.Columns[na7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g7.Rows[i].MinimumHeight = 30; g7.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    DataGridViewRow r4 = g7.Rows[i];
                    // Totals use a thousands separator and two decimals, so 12345.5 shows as
                    // 12,345.50.
                    r4.Cells[ga7].Value = (grossTotal).ToString("#,##0.00");
                    r4.Cells[dc7].Value = (discTotal).ToString("#,##0.00");
                    r4.Cells[tx7].Value = (taxTotal).ToString("#,##0.00");
                    r4.Cells[na7].Value = (grossTotal - discTotal + taxTotal).ToString("#,##0.00");
                    g7.Rows[i].DefaultCellStyle.Font = new Font("Arial", 10, FontStyle.Bold);
                    
                }
                catch (Exception ex)
                {
                    // The error is recognised by its text: a string parameter that cannot be
                    // converted to Int32 gets the code/catalogue message. Any other failure shows
                    // its own message.
                    if (ex.ToString().Contains("Failed to convert parameter value from a String to a Int32"))
                    { message = "Incorrect Item Code/Code Selected, but Catalogue/Part No given.."; MessageBox.Show(message, "Code Vs Catalogue/Part No Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    else { MessageBox.Show(ex.Message.ToString(), "[Contact Services]", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Writes g7 to Sales_Report.xls in the folder named by the printingMedia app setting, then
        /// opens the file. Sheet rows 1–5 hold the company lines and report title, row 7 holds the
        /// column captions, and grid rows follow from row 8.
        /// </summary>
        private void btnExcel7_Click(object sender, EventArgs e)
        {
            int r = 0, c = 0, curRow = 0, lastRow = 0, columnCount = 0;
            string message = "";
            string companyName = "", secondLine = "", thirdLine = "";
            string saveLocation = "";
            string reportName = "";
            ExcelLibrary.ExcelDocument workBook = new ExcelLibrary.ExcelDocument();
            Font fontDefaults = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            System.Drawing.Font fontNormal = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font fontSmall = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
            try
            {
                #region readGrid
                DataGridViewRow drow;
                reportName = txtHeading7.Text;
                #endregion

                // The UNION returns name/value pairs, so select * on registryTable must yield
                // exactly two columns. Only rows naming one of the three company lines set a value
                // in the loop below.
                string q = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = q;
                SqlDataReader dr;
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                    { companyName = dr[1].ToString(); }
                    else if (dr[0].ToString().Equals("secondLine"))
                    { secondLine = dr[1].ToString(); }
                    else if (dr[0].ToString().Equals("thirdLine"))
                    { thirdLine = dr[1].ToString(); }
                }
                // The reader is closed before cmdT or its connection runs anything else.
                dr.Close();
                // saveLocation is joined directly to the file name, so the setting must end with a
                // path separator for the file to land inside that folder.
                saveLocation = ConfigurationManager.AppSettings["printingMedia"];

                // RowCount - 1 exports every grid row except the final one, so the totals row is
                // included.
                lastRow = g7.RowCount - 1;
                columnCount = g7.ColumnCount;

                //Define workBook
                workBook.UserName = ((MainForm)ParentForm).statusStrip.Items[0].Text;
                // The workbook takes the ANSI code page of the current culture.
                workBook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;//if error define codepagen as 1252
                //Define columnwidth
                workBook.ColumnWidth(0, 60);
                workBook.ColumnWidth(1, 250);
                workBook.ColumnWidth(2, 150);
                workBook.ColumnWidth(3, 120);
                workBook.ColumnWidth(4, 120);
                workBook.ColumnWidth(5, 150);

                // Rows 1 to 5 are styled across as many sheet columns as the grid has: rows 1 and
                // 5 in 14-point Verdana, rows 2 to 4 in 12-point Arial, all dark red and centred.
                for (r = 1; r <= 5; r++)
                {
                    for (c = 0; c < columnCount; c++)
                    {
                        if (r == 1 || r == 5)
                        { workBook[r, c].Font = fontDefaults; }
                        else { workBook[r, c].Font = fontNormal; }
                        workBook[r, c].ForeColor = ExcelLibrary.ExcelColor.DarkRed; workBook[r, c].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                    }
                }
                //defining first row (always #1)

                workBook[1, 2].Value = companyName;
                workBook[2, 2].Value = secondLine;
                workBook[3, 2].Value = thirdLine;
                workBook.WriteCell(4, 2, "");
                // The title row adds the range exactly as the two date pickers display it.
                workBook[5, 2].Font = fontNormal; workBook.WriteCell(5, 2, reportName + "[" + dtpFrom7.Text + " - " + dtpTo7.Text + "]");

                //copy data grid column captions
                for (c = 1; c < columnCount; c++)
                {
                    // Captions shift one cell left, so grid column c lands in sheet column c-1 and
                    // grid column 0 is not exported.
                    workBook[7, c - 1].Font = fontSmall; workBook[7, c - 1].Value = g7.Columns[c].HeaderText;
                }

                // Data starts at sheet row 8, leaving row 6 empty.
                curRow = 8;
                for (r = 0; r < lastRow; r++)
                {
                    drow = g7.Rows[r];
                    // Null cells are written as empty text.
                    for (c = 1; c < columnCount; c++)
                    { workBook[curRow, c - 1].Value = drow.Cells[c].Value != null ? drow.Cells[c].Value.ToString() : ""; }
                    curRow++;
                }
                // After this loop r equals curRow, so the footer loop styles row r-1, the last
                // written row, which is the totals row. With three data rows plus the total, rows
                // 8–11 are written, curRow is 12, and row 11 is styled.
                for (r = 0; r < curRow; r++)
                { for (c = 6; c <= 9; c++) { workBook[r, c].Alignment = ExcelLibrary.Alignment.MiddleRight; } }
                //Write footer row and last footer line
                for (c = 0; c <= columnCount; c++)
                { workBook[r - 1, c].Font = fontNormal; workBook[r - 1, c].ForeColor = ExcelLibrary.ExcelColor.DarkRed; }

                try
                {
                    // FileMode.Create overwrites any earlier export with the same name.
                    System.IO.FileStream workFile = new System.IO.FileStream(saveLocation + "Sales_Report.xls", System.IO.FileMode.Create);
                    workBook.Save(workFile); workFile.Close();

                    Process process = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo(saveLocation + "Sales_Report.xls");
                    process.StartInfo = startInfo; process.Start();

                }
                catch (Exception ex)
                {
                    // An exception whose text contains "privilege" gets the advice about the C
                    // drive; others show their message together with the folder. The handler then
                    // returns.
                    message = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? message : ex.Message.ToString() + " " + saveLocation + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
            }
            catch (Exception ex)
            {
                // The outer catch shows the exception message followed by ex.Source, under the
                // label "Line:".
                string errMsg = "Error: ";
                errMsg += ex.Message;
                errMsg += " Line: ";
                errMsg += ex.Source;

                MessageBox.Show(errMsg, "Error");
            }
        }

        /// <summary>
        /// Totals sales quantity and amount per item over a range of invoice numbers at one
        /// location. The range can be narrowed by commodity, item group and customer.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            g4.DataSource = null;
            using (SqlDataAdapter sda = new SqlDataAdapter())
            {
                DataSet ds = new DataSet();
                string locId = "0";
                string q = "";
                // When fmtStr is "{0:0.00}", the query rounds amounts to 2 decimals; any other
                // format gives 3.
                string dcz = fmtStr == "{0:0.00}" ? "2" : "3";
                string message;

                DataGridViewRow r = null;

                string inv1ch = charPartFromInv(cmbInvFrom4.Text);
                // The heading is set before validation, so it changes even when the input is
                // rejected below.
                txtHeading4.Text = "Itemwise Report [From Inv No:" + cmbInvFrom4.Text + " to " + cmbInvTo4.Text + "]";
                // Both combos must hold a real invoice, and their letter prefixes must match,
                // because the query compares numbers within one prefix. A101 to A125 passes; A101
                // to B125 is rejected.
                if (cmbInvFrom4.Text.Equals("-Select One-") || cmbInvTo4.Text.Equals("-Select One-"))
                {
                    MessageBox.Show("Select Valid Invoice No under Inv No Boxes..", "Check *Compulsory  Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mainPgbar.Visible = false;
                    return;
                }
                if (!inv1ch.Equals(charPartFromInv(cmbInvTo4.Text)))
                {
                    MessageBox.Show("Select Same Invoice No Sequence under both Inv No Boxes [Ex., A101 to A125]..", "Mismatching Invoice No Sequence!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mainPgbar.Visible = false;
                    return;
                }
                try
                { locId = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocation4.Text.Replace("'", "''") + "'"); }
                catch (Exception ex) { }
                try
                {
                    // The batch resolves names to ids, and an unknown commodity or item group
                    // becomes 0. Customer 'NA' sets the account range to 0–32000; any other
                    // customer sets both bounds to that customer's accId. With both a commodity
                    // and a group, one group is reported; with a commodity only, every group under
                    // it; with neither, every item. A group that resolves without a commodity
                    // matches no branch, and no result set comes back.
                    q = "declare @pDc tinyint;set @pDc=" + dcz + ";" +
                        "declare @pCommodity varchar(50),@pItemGroup varchar(60),@pLocationId smallint,@pCustomer varchar(100);set @pCommodity=@commodityName;set @pItemGroup=@itemGroupName;set @pLocationId=@locationId;set @pCustomer=@customerName; " +
                        "Declare @pIgId int;set @pIgId=(select igId from itemsGroup where itemGroup=@pItemGroup);" +
                        "Declare @pCyId smallint;set @pCyId=(select cyId from commodities where commodity=@pCommodity); " +
                        "Declare @pAccId1 smallint,@pAccId2 smallint; set @pAccId1=0; set @pAccId2=32000;  if @pCustomer <>'NA' begin set @pAccId1=(select accId from customers where customer=@pCustomer); set @pAccId2=@pAccId1;end " +
                        "if @pIgId is null set @pIgId=0;if @pCyId is null set @pCyId=0 " +
                        "if @pCyId>0 and @pIgId>0 " +
                        "BEGIN select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity)/im.ruRatio 'Qty',u.unit 'Unit',    case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(12,2))) else convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(12,3))) end 'Amount' " +
                        "from salesSub ss jOIN itemsMaster im on ss.prodId=im.prodId join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId join SalesMaster sm on sm.srcId=ss.srcId " +
                        "where im.igId=@pIgId and sm.cancel=0 and left(replace(sm.entryNo,'-',''),(patindex('%[0-9]%',replace(sm.entryNo,'-','')))-1)=@invChar " +
                        "and right(replace(sm.entryNo,'-',''),len(replace(sm.entryNo,'-',''))-(patindex('%[0-9]%',replace(sm.entryNo,'-',''))-1)) between @invFrom and @invTo and sm.locationId=@pLocationId and sm.accId between @pAccId1 and @pAccId2 GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END " +
                        "else if @pCyId>0 and @pIgId=0 " +
                        "BEGIN select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity)/im.ruRatio 'Qty',u.unit 'Unit',    case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(12,2))) else convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(12,3))) end 'Amount' " +
                        "from salesSub ss JOIN itemsMaster im on ss.prodId=im.prodId join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId join SalesMaster sm on sm.srcId=ss.srcId	where im.igId in(select igId from itemsgroup where cyId=@pCyId) and sm.accId between @pAccId1 and @pAccId2  and sm.cancel=0 " +
                        "and left(replace(sm.entryNo,'-',''),(patindex('%[0-9]%',replace(sm.entryNo,'-','')))-1)=@invChar and right(replace(sm.entryNo,'-',''),len(replace(sm.entryNo,'-',''))-(patindex('%[0-9]%',replace(sm.entryNo,'-',''))-1))  between @invFrom and @invTo and sm.locationId=@pLocationId " +
                        "GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END " +
                        "else if @pCyId=0 and @pIgId=0 " +
                        "BEGIN select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity)/im.ruRatio 'Qty',u.unit 'Unit',    case when @pDc=2 then convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(12,2)))  else convert(varchar,CAST(sum(ss.rate*case when ss.utt='R' then ss.quantity else ss.quantity/im.ruRatio end+ss.taxRs-ss.discountRs) AS DECIMAL(12,3))) end 'Amount' " +
                        "from salesSub ss JOIN itemsMaster im on ss.prodId=im.prodId join itemsgroup ig ON ig.igId=im.igId join units u ON im.unitId=u.unitId join SalesMaster sm on sm.srcId=ss.srcId	where sm.cancel=0 " +
                        "and left(replace(sm.entryNo,'-',''),(patindex('%[0-9]%',replace(sm.entryNo,'-','')))-1)=@invChar and right(replace(sm.entryNo,'-',''),len(replace(sm.entryNo,'-',''))-(patindex('%[0-9]%',replace(sm.entryNo,'-',''))-1))  between @invFrom and @invTo and sm.locationId=@pLocationId and sm.accId between @pAccId1 and @pAccId2 " +
                        "GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit END";
                    // Invoices are matched with dashes removed from entryNo. The text before the
                    // first digit must equal @invChar, and the rest, compared as a number, must
                    // lie between @invFrom and @invTo, so "A-0105" counts as prefix A, number 105.
                    // Amount per item is rate × quantity, plus taxRs, minus discountRs, summed.
                    // Quantity is used as stored when utt is 'R' and is otherwise divided by
                    // ruRatio.
                    cmdT.CommandText = q;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@commodityName", SqlDbType.VarChar, 50).Value = cmbCommodity4.Text;
                    cmdT.Parameters.Add("@itemGroupName", SqlDbType.VarChar, 60).Value = cmbItemGroup4.Text;
                    cmdT.Parameters.Add("@locationId", SqlDbType.SmallInt).Value = locId;
                    // "-Select One-" as customer becomes 'NA', meaning all customers. An item
                    // group of "-Select One-" names no real group, so it resolves to 0.
                    cmdT.Parameters.Add("@customerName", SqlDbType.VarChar, 100).Value = cmbCustomer4.Text.Equals("-Select One-") ? "NA" : cmbCustomer4.Text;
                    cmdT.Parameters.Add("@invChar", SqlDbType.VarChar).Value = inv1ch;
                    // The numeric parts go into Int parameters. Text that is not a whole number,
                    // such as "Y" from a null entry or "101A", fails at execution with the
                    // conversion error handled in the catch below.
                    cmdT.Parameters.Add("@invFrom", SqlDbType.Int).Value = numericPartFromInv(cmbInvFrom4.Text);
                    cmdT.Parameters.Add("@invTo", SqlDbType.Int).Value = numericPartFromInv(cmbInvTo4.Text);
                    sda.SelectCommand = cmdT;
                    sda.Fill(ds);//filling table 0
                    int i = 0; float qtyTotal = 0f; float amtTotal = 0f;

                    // The totals row is added before any sums exist, so it starts with zero
                    // values. Its quantity and amount cells are overwritten after the loop.
                    string[] items = new string[ds.Tables[0].Columns.Count];
                    items[2] = "T O T A L"; items[3] = String.Format(fmtStr, qtyTotal); items[5] = amtTotal.ToString("#,##0.00");
                    ds.Tables[0].Rows.Add(items);

                    g4.DataSource = ds.Tables[0];
                    mainPgbar.Value = 175;
                    // As in the sales summary, the grid is expected to end with one row after the
                    // total, so i finishes on the totals row used below.
                    for (i = 0; i < g4.RowCount - 2; i++)
                    {
                        r = g4.Rows[i];
                        r.Cells[0].Value = (i + 1).ToString(); //Assign serial nos
                        // Quantity is always shown with two decimals, whatever fmtStr holds, and
                        // the total adds these shown values.
                        r.Cells[3].Value = String.Format("{0:0.00}", float.Parse(r.Cells[3].Value.ToString()));
                        qtyTotal += float.Parse(r.Cells[3].Value.ToString()); amtTotal += float.Parse(r.Cells[5].Value.ToString());
                    }
                    g4.Columns[0].Width = 50;
                    g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g4.Columns[1].Width = 80;
                    g4.Columns[2].Width = 330; g4.Columns[2].HeaderText = "Product Name";
                    g4.Columns[3].Width = 80; g4.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g4.Columns[4].Width = 100; g4.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g4.Columns[5].Width = 150; g4.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g4.Rows[i].MinimumHeight = 30;
                    DataGridViewRow r4 = g4.Rows[i];
                    // The quantity total uses the default float text, while the amount total gets
                    // a thousands separator.
                    r4.Cells[3].Value = qtyTotal.ToString(); r4.Cells[5].Value = amtTotal.ToString("#,##0.00");
                    g4.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    g4.Rows[i].DefaultCellStyle.Font = new Font("Arial", 10, FontStyle.Bold);

                }
                catch (Exception ex)
                {
                    if (ex.ToString().Contains("Failed to convert parameter value from a String to a Int32"))
                    { message = "Incorrect Item Code/Code Selected, but Catalogue/Part No given.."; MessageBox.Show(message, "Code Vs Catalogue/Part No Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    else { MessageBox.Show(ex.Message.ToString(), "[Contact Services]", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
            }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Returns the text before the first digit, so "A101" gives "A" and "AB-7" gives "AB-".
        /// With no digit, chNoSt stays 0 and the result is empty. A null entry throws inside the
        /// try, and "Y" is returned.
        /// </summary>
        string charPartFromInv(string entryNo)
        {
            string charPart = "Y";
            int i = 0; char ch; int chNoSt = 0;
            try
            {
                for (i = 0; i < entryNo.Length; i++)
                {
                    ch = Convert.ToChar(entryNo.Substring(i, 1));
                    if (Char.IsDigit(ch)) { chNoSt = i; break; }
                }
                charPart = entryNo.Substring(0, chNoSt);
            }
            catch (Exception ex) { }
            return charPart;
        }
        /// <summary>
        /// Returns the text from the first digit on, so "A101" gives "101". With no digit, the
        /// whole string comes back. A null entry yields "Y".
        /// </summary>
        string numericPartFromInv(string entryNo)
        {
            string numericPart = "Y";
            int i = 0; char ch; int chNoSt = 0;
            try
            {
                for (i = 0; i < entryNo.Length; i++)
                {
                    ch = Convert.ToChar(entryNo.Substring(i, 1));
                    if (Char.IsDigit(ch)) { chNoSt = i; break; }
                }
                numericPart = entryNo.Substring(chNoSt);
            }
            catch (Exception ex) { }
            return numericPart;
        }

        /// <summary>
        /// Once formLoaded is set, reloads the item group list with the groups of the commodity
        /// named in cmbCommodity4 whose names start with the typed prefix. An empty prefix lists
        /// every group of that commodity. An unknown commodity lists none.
        /// </summary>
        private void cmbItemGroup4_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataReader dr = null;
            if (formLoaded)
            {
                try
                {
                    // The list is cleared before the query, so a failure leaves it empty.
                    cmbItemGroup4.Items.Clear();
                    string q = "SELECT 'ig' 'ftype',itemGroup 'fentry' FROM itemsGroup where cyId=(select cyId from commodities where commodity=@commodityName) and itemGroup like @itemGroupPrefix + '%'";
                    cmdT.CommandText = q;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@commodityName", SqlDbType.VarChar).Value = cmbCommodity4.Text;
                    cmdT.Parameters.Add("@itemGroupPrefix", SqlDbType.VarChar).Value = txtItemGroup4.Text.Trim();
                    dr = cmdT.ExecuteReader();
                    mainPgbar.Value = 125;
                    while (dr.Read()) { cmbItemGroup4.Items.Add(dr[1].ToString()); }
                    dr.Close();
                    // "-Select One-" is added last and selected. The report treats it as no item
                    // group, so it covers the whole commodity.
                    cmbItemGroup4.Items.Add("-Select One-");
                    cmbItemGroup4.Text = "-Select One-";
                }
                catch (Exception ex) { }
            }
            mainPgbar.Visible = false;
        }
    }
}
