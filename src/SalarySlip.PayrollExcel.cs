/*
 * Builds a pay bill spreadsheet for the salary slip selected in grid g6, saves it as payBill.xls
 * in the configured printing-media folder and opens it, and also keeps the date picker dtpDate6
 * within allowed bounds. The export first writes title rows. It then reads the distinct salary
 * heads of the slip to lay out a header row: payment columns, a Gross Salary column, deduction
 * columns, and then total, net and payee columns. A second query returns one row per employee and
 * head. Those rows are buffered per employee and matched to header columns by name. Column totals
 * and number formatting are added last.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using ExcelLibrary;
using System.Configuration;
using System.Globalization;

namespace Welsaren
{
    public partial class SalarySlip : Form
    {
        /// <summary>
        /// Workbook cells are addressed as [row, column], so the loop variable named rw often holds
        /// a column and cw a row. srhIndex is the header row and srwIndex the row of the employee
        /// being written. gsStartCell is the Gross Salary column and dedStartCell the Total
        /// Deductions column, and both are found from the salary heads. Failures before saving end
        /// in the outer catch's message box.
        /// </summary>
        private void btnExcel62_Click(object sender, EventArgs e)
        {
            int rw, cw;
            String fstnm = "", rnnnm = "";
            String companyNm = "", cAddr="", cAddr2="";
            String slsm = "";
            ExcelDocument myWorkbook = new ExcelDocument();

            Font fnt1 = new Font("Verdana", 14, FontStyle.Bold);
            Font fntA = new Font("Arial", 12, FontStyle.Bold);
            Font fntA2 = new Font("Arial", 10, FontStyle.Bold);

            TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
            SqlDataAdapter cda = new SqlDataAdapter();
            DataSet salList = new DataSet();
            DataRow dr = null;

            double totGross = 0, totDeduc = 0;
            String empLastStr = "";
            int maxRow = 0, payRow = 0, dedRow = 0;
            int gsStartCell = 0, dedStartCell = 0;

            int srwIndex = 7;
            int srhIndex = 7;
            // Per-employee buffer for up to ten payment and ten deduction heads. Columns 0 and 1
            // hold a payment head's title-cased name and formatted amount, and columns 2 and 3 do
            // the same for a deduction head.
            String[, ] salPayDedn = new String[10, 4];

            // A value of "N" in the selected row's ff3 cell gives a weekly or monthly wages
            // voucher, chosen by labSalaryDwm. Any other value gives a monthly salary voucher.
            if (g6.CurrentRow.Cells[ff3].Value.ToString().Equals("N"))
            {
                fstnm = labSalaryDwm.Equals("W") ? "WEEKELY" : "MONTHLY";
                rnnnm = fstnm + " WAGES VOUCHER";
                slsm = g6.CurrentRow.Cells[cd3].Value.ToString() + " [Wages for the " + (labSalaryDwm.Equals("W") ? "Week" : "Month") + " Ending on " +
                    g6.CurrentRow.Cells[pu3].Value.ToString() + "]";
            }
            else
            {
                rnnnm = "MONTHLY SALARY VOUCHER";
                slsm = g6.CurrentRow.Cells[cd3].Value.ToString() + " [Salary for the Month Ending on " + g6.CurrentRow.Cells[pu3].Value.ToString() + "]";
            }

            try
            {
                companyNm = DbModule.companyName;
                cAddr = DbModule.secondLine;
                cAddr2 = DbModule.thirdLine;
                string filePath = ConfigurationManager.AppSettings["printingMedia"];

                // Requires the parent form to be a MainForm; the user name is taken from the first
                // item of its status strip.
                myWorkbook.UserName = ((MainForm) ParentForm).statusStrip.Items[0].Text;
                myWorkbook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                myWorkbook.ColumnWidth(0, 60);
                myWorkbook.ColumnWidth(1, 250);
                myWorkbook.ColumnWidth(2, 80);
                myWorkbook.ColumnWidth(3, 80);
                myWorkbook.ColumnWidth(4, 80);
                myWorkbook.ColumnWidth(5, 100);
                myWorkbook.ColumnWidth(6, 80);
                myWorkbook.ColumnWidth(7, 100);
                myWorkbook.ColumnWidth(8, 100);
                myWorkbook.ColumnWidth(9, 100);
                myWorkbook.ColumnWidth(10, 100);
                myWorkbook.ColumnWidth(11, 100);
                myWorkbook.ColumnWidth(12, 100);
                myWorkbook.ColumnWidth(13, 100);
                myWorkbook.ColumnWidth(14, 100);
                myWorkbook.ColumnWidth(15, 200);
                myWorkbook.ColumnWidth(16, 200);
                myWorkbook.ColumnWidth(17, 300);

                // Styles rows 1 to 5 in columns 0 to 14 for the title block. Rows 1 and 5 use the
                // larger Verdana font, and all of them are dark red and centered.
                for (cw = 1; cw <= 5; cw++)
                {
                    for (rw = 0; rw < 15; rw++)
                    {
                        myWorkbook[cw, rw].Font = (cw == 1 || cw == 5) ? fnt1 : fntA;
                        myWorkbook[cw, rw].ForeColor = ExcelColor.DarkRed;
                        myWorkbook[cw, rw].Alignment = Alignment.CenterAlignedText;
                    }
                }

                myWorkbook[1, 2].Value = companyNm;
                myWorkbook[2, 2].Value = cAddr;
                myWorkbook.WriteCell(3, 2, "");
                myWorkbook[4, 2].Font = fntA;
                myWorkbook.WriteCell(4, 2, rnnnm);
                myWorkbook.WriteCell(5, 2, slsm);

                // When the grid row's wc3 text differs from the company name, ignoring case, it is
                // shown in magenta on row 7. The header and data then start one row lower, at row
                // 8.
                if (!companyNm.ToUpper().Equals(g6.CurrentRow.Cells[wc3].Value.ToString().ToUpper()))
                {
                    myWorkbook[7, 2].Font = fnt1;
                    myWorkbook[7, 2].Value = g6.CurrentRow.Cells[wc3].Value.ToString();
                    myWorkbook[7, 2].ForeColor = ExcelColor.Magenta;
                    myWorkbook[7, 2].Alignment = Alignment.CenterAlignedText;
                    srwIndex = 8;
                    srhIndex = 8;
                }
                
                for (rw = 0; rw < 20; rw++)
                {
                    myWorkbook[srhIndex, rw].Font = fntA2;
                }

                String str1;
                bool thisLoop = false;

                myWorkbook[srhIndex, 0].Value = "S#";
                myWorkbook[srhIndex, 1].Value = "Name";
                myWorkbook[srhIndex, 2].Value = "Wef";
                myWorkbook[srhIndex, 3].Value = "Duty";
                myWorkbook[srhIndex, 4].Value = "O/T";
                gsStartCell = dedStartCell = 0;
                // Heads sort payments first ('Y' before 'N' under descending order), then by slNo.
                // That order places every payment column before Gross Salary and every deduction
                // column after it.
                str1 = "select distinct(sh.salaryHead),sh.payment,sh.slNo from salarySlipSub sb " +
                    "join salarySlipSub2 sb2 on sb.srcId=sb2.srcId and sb.employeeId=sb2.employeeId " +
                    "join salaryheads sh on sb2.shId=sh.shId " +
                    "join employees e on sb.employeeId=e.employeeId " +
                    "where sb.srcid=@srcId order by sh.payment desc,sh.slNo asc";
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@srcId", g6.CurrentRow.Cells[srh3].Value.ToString());
                cmdT.CommandText = str1;
                // This reader must be closed before cmdT is reused by the adapter below, because
                // the connection cannot run another command while a reader is open on it.
                SqlDataReader cdr = cmdT.ExecuteReader();
                mainPgbar.Value = 100;

                // Starting at 4 makes the first head land in column 5, after the five fixed
                // columns S#, Name, Wef, Duty and O/T.
                rw = 4;
                while (cdr.Read())
                {
                    fstnm = myTI.ToTitleCase(myTI.ToLower(cdr["salaryHead"].ToString()));
                    if (cdr["payment"].ToString().Equals("Y"))
                    {
                        rw++;
                        myWorkbook[srhIndex, rw].Value = fstnm;
                    }
                    else
                    {
                        // thisLoop inserts the Gross Salary column once, just before the first
                        // deduction head. dedStartCell always ends one past the last deduction
                        // column. Example: three payments and two deductions give payments in
                        // columns 5 to 7, gross in 8, deductions in 9 and 10, and Total Deductions
                        // in 11.
                        if(!thisLoop)
                        {
                            rw++;
                            myWorkbook[srhIndex, rw].Value = "Gross Salary";
                            gsStartCell = rw;
                            thisLoop = true;
                        }
                        rw++;
                        myWorkbook[srhIndex, rw].Value = fstnm;
                        dedStartCell = rw + 1;
                    }
                }
                cdr.Close();
                // With no deduction heads, Gross Salary follows the last payment column and Total
                // Deductions sits directly after it. Example: three payments give gross in 8 and
                // totals in 9.
                if (!thisLoop)
                {
                    rw++;
                    myWorkbook[srhIndex, rw].Value = "Gross Salary";
                    gsStartCell = rw;
                    dedStartCell = rw + 1;
                }
                myWorkbook[srhIndex, dedStartCell].Value = "Total Deductions";
                myWorkbook[srhIndex, dedStartCell + 1].Value = "Net Salary";
                myWorkbook[srhIndex, dedStartCell + 2].Value = "Cash/Bank";
                myWorkbook[srhIndex, dedStartCell + 3].Value = "Bank A/c No";
                myWorkbook[srhIndex, dedStartCell + 4].Value = "Name & Signature of Payee";

                // Returns one row per employee and head, with wef formatted as dd/mm/yy by SQL
                // Server style 3. It reuses the @srcId parameter set above, so the parameters are
                // cleared only after Fill.
                str1 = "select e.employeeId,e.employeeNo,e.employee,sh.salaryHead,sh.payment,sb2.amount," +
                        "convert(varchar,sb.wef,3) 'wef',sb.duty,sb.overtime,a.account,e.bankAcNo from salarySlipSub sb " +
                    "join salarySlipSub2 sb2 on sb.srcId=sb2.srcId and sb.employeeId=sb2.employeeId " +
                    "join salaryheads sh on sb2.shId=sh.shId " +
                    "join employees e on sb.employeeId=e.employeeId " + 
                    " join accounts a on e.salaryAcId=a.accId " +  
                    "where sb.srcid=@srcId" +
                    " order by e.slNo asc,sh.payment desc,sh.slNo asc";
                cmdT.CommandText = str1;
                cda.SelectCommand = cmdT;
                cda.Fill(salList);
                cda.Dispose();
                cmdT.Parameters.Clear();
                mainPgbar.Value = 190; 

                for (rw = 0; rw < salList.Tables[0].Rows.Count; rw++)
                {
                    dr = salList.Tables[0].Rows[rw];
                    // A change of employeeId from the previous row marks a new employee, so the
                    // rows of one employee are expected to come together.
                    if (!empLastStr.Equals(dr["employeeId"].ToString()))
                    {
                        // Flushes the buffered heads of the previous employee. Each buffered name
                        // is looked up in the header row, payments among columns 5 to
                        // gsStartCell-1 and deductions between gsStartCell and dedStartCell. Its
                        // amount goes into the matching column. Names left as "" match no header.
                        if (!empLastStr.Equals(""))
                        {
                            // payRow and dedRow are last-used indexes, so the larger one bounds
                            // both lookups. Example: three payments (payRow 2) and one deduction
                            // (dedRow 0) give maxRow 2.
                            maxRow = payRow > dedRow ? payRow : dedRow;

                            for (payRow = 0; payRow <= maxRow; payRow++)
                            {
                                for (cw = 5; cw < gsStartCell; cw++)
                                {
                                    if (myWorkbook[srhIndex, cw].Value.ToString().Equals(salPayDedn[payRow, 0]))
                                    {
                                        myWorkbook[srwIndex, cw].Value = salPayDedn[payRow, 1];
                                        break;
                                    }
                                }
                                for (cw = gsStartCell + 1; cw < dedStartCell; cw++)
                                {
                                    if (myWorkbook[srhIndex, cw].Value.ToString().Equals(salPayDedn[payRow, 2]))
                                    {
                                        myWorkbook[srwIndex, cw].Value = salPayDedn[payRow, 3];
                                        break;
                                    }
                                }
                            }
                            myWorkbook[srwIndex, gsStartCell].Value = String.Format(fmtStr, totGross);
                            myWorkbook[srwIndex, dedStartCell].Value = String.Format(fmtStr, totDeduc);
                            // totGross is reused to hold the net amount. Example: gross 1500 and
                            // deductions 200 give a net of 1300.
                            totGross = totGross - totDeduc;
                            myWorkbook[srwIndex, dedStartCell + 1].Value = String.Format(fmtStr, totGross);
                        }
                        srwIndex += 1;
                        // srwIndex starts equal to srhIndex, so the serial numbers run 1, 2, 3 and
                        // so on down the data rows.
                        myWorkbook[srwIndex, 0].Value = (srwIndex - srhIndex).ToString();  
                        fstnm = dr["employeeNo"].ToString() + "," + myTI.ToTitleCase(myTI.ToLower(dr["employee"].ToString()));
                        myWorkbook[srwIndex, 1].Value = fstnm;
                        myWorkbook[srwIndex, 2].Value = dr["wef"].ToString();
                        myWorkbook[srwIndex, 3].Value = dr["duty"].ToString();
                        myWorkbook[srwIndex, 4].Value = dr["overtime"].ToString();
                        // An account named exactly "CASH" gives "in Cash" and a blank account
                        // number. Any other account gives "by Bank" and the employee's bankAcNo.
                        fstnm = dr["account"].ToString().Equals("CASH") ?  "in Cash" : "by Bank";
                        myWorkbook[srwIndex, dedStartCell + 2].Value = fstnm;
                        fstnm = dr["account"].ToString().Equals("CASH") ? "" : dr["bankAcNo"].ToString();
                        myWorkbook[srwIndex, dedStartCell + 3].Value = fstnm;

                        // Starting at -1 makes the first increment store at index 0.
                        payRow = -1;
                        dedRow = -1;
                        totGross = 0;
                        totDeduc = 0;

                        // Clears the whole buffer so heads left over from a previous employee with
                        // more entries are not written again.
                        for (maxRow = 0; maxRow < 10; maxRow++)
                            for (cw = 0; cw < 4; cw++)
                                salPayDedn[maxRow, cw] = "";                        
                    }
                    // Rows whose payment flag is neither "Y" nor "N" are skipped and add to
                    // neither total.
                    if (dr["payment"].ToString().Equals("Y"))
                    {
                        payRow++;
                        salPayDedn[payRow, 0] = myTI.ToTitleCase(myTI.ToLower(dr["salaryHead"].ToString()));
                        salPayDedn[payRow, 1] = String.Format(fmtStr, float.Parse(dr["amount"].ToString()));
                        totGross += double.Parse(dr["amount"].ToString());                        
                    }
                    else if (dr["payment"].ToString().Equals("N"))
                    {
                        dedRow++;
                        salPayDedn[dedRow, 2] = myTI.ToTitleCase(myTI.ToLower(dr["salaryHead"].ToString()));
                        salPayDedn[dedRow, 3] = String.Format(fmtStr, float.Parse(dr["amount"].ToString()));
                        totDeduc += double.Parse(dr["amount"].ToString());
                    }
                    empLastStr = dr["employeeId"].ToString();
                }
                // Flushes the last employee the same way, since no later row triggers it inside
                // the loop. If no rows came back, empLastStr is still empty and nothing is
                // written.
                if (!empLastStr.Equals(""))
                {
                    maxRow = payRow > dedRow ? payRow : dedRow;
                    for (payRow = 0; payRow <= maxRow; payRow++)
                    {
                        for (cw = 5; cw < gsStartCell; cw++)
                        {
                            if (myWorkbook[srhIndex, cw].Value.ToString().Equals(salPayDedn[payRow, 0]))
                            {
                                myWorkbook[srwIndex, cw].Value = salPayDedn[payRow, 1];
                                break;
                            }
                        }
                        for (cw = gsStartCell + 1; cw < dedStartCell; cw++)
                        {
                            if (myWorkbook[srhIndex, cw].Value.ToString().Equals(salPayDedn[payRow, 2]))
                            {
                                myWorkbook[srwIndex, cw].Value = salPayDedn[payRow, 3];
                                break;
                            }
                        }
                    }
                    myWorkbook[srwIndex, gsStartCell].Value = String.Format(fmtStr, totGross);
                    myWorkbook[srwIndex, dedStartCell].Value = String.Format(fmtStr, totDeduc);
                    totGross = totGross - totDeduc;
                    myWorkbook[srwIndex, dedStartCell + 1].Value = String.Format(fmtStr, totGross);
                }

                // Cells never written read as null. Each one from column 5 to the net column gets
                // a formatted zero, so the totals pass can parse every cell.
                for (rw = srhIndex+1; rw <= srwIndex; rw++)
                    for (cw = 5; cw <= dedStartCell+1; cw++)
                    {
                        if (myWorkbook[rw, cw].Value == null)
                        {
                            myWorkbook[rw, cw].Value = String.Format(fmtStr, 0);
                        }
                    }

                // Writes a column total on the row just below the last employee for every amount
                // column up to Net Salary. totGross is reused as the running sum.
                for (cw = 5; cw <= dedStartCell+1; cw++)
                {
                    totGross = 0;
                    for (rw = srhIndex+1; rw <= srwIndex; rw++)
                    {
                        totGross = totGross + double.Parse(myWorkbook[rw, cw].Value.ToString());
                    }
                    myWorkbook[srwIndex + 1, cw].Value = totGross.ToString("#,##0.00");
                    myWorkbook[srwIndex + 1, cw].Font = fntA2;
                    myWorkbook[srwIndex + 1, cw].ForeColor = ExcelColor.DarkRed;
                    myWorkbook[srwIndex + 1, cw].Alignment = Alignment.RightAlignedText;
                }

                // Centers the fixed and payment columns except the name in column 1. The gross,
                // total deduction and net cells of each employee are set in bold dark red.
                for (rw = srhIndex + 1; rw <= srwIndex; rw++)
                {
                    for (cw = 0; cw < gsStartCell; cw++)
                    {
                        if(cw!=1)
                            myWorkbook[rw, cw].Alignment = Alignment.CenterAlignedText;
                    }
                    myWorkbook[rw, gsStartCell].Font = fntA2;
                    myWorkbook[rw, gsStartCell].ForeColor = ExcelColor.DarkRed;
                    myWorkbook[rw, dedStartCell].Font = fntA2;
                    myWorkbook[rw, dedStartCell].ForeColor = ExcelColor.DarkRed;
                    myWorkbook[rw, dedStartCell+1].Font = fntA2;
                    myWorkbook[rw, dedStartCell+1].ForeColor = ExcelColor.DarkRed;
                }

                // Turns amount text into numbers shown as 0.00. If a cell fails to parse, the loop
                // stops there: earlier cells stay converted and later ones remain text. The totals
                // row is left as text.
                try
                {
                    for (rw = srhIndex + 1; rw <= srwIndex; rw++)
                        for (cw = 5; cw <= dedStartCell + 1; cw++)
                        {
                            myWorkbook[rw, cw].Value = float.Parse(myWorkbook[rw, cw].Value.ToString());
                            myWorkbook[rw, cw].Format = "0.00";
                            myWorkbook[rw, cw].Alignment = Alignment.RightAlignedText;
                        }
                }
                catch (Exception) { }

                try
                {
                    // FileMode.Create replaces any payBill.xls already in the folder, and the file
                    // is closed before it is opened.
                    FileStream pwfl = new FileStream(filePath + "payBill.xls", FileMode.Create);
                    myWorkbook.Save(pwfl);
                    pwfl.Close();

                    Process pwm = new Process();
                    // Starting the file by its path lets the system open it with the program
                    // associated with .xls.
                    ProcessStartInfo pw0 = new ProcessStartInfo(filePath + "payBill.xls");
                    pwm.StartInfo = pw0;
                    pwm.Start();
                }
                catch (Exception exp)
                {
                    str1 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // An error whose text contains "privilege" gets a hint about choosing another
                    // drive. Other errors show their message with the folder path.
                    MessageBox.Show(exp.ToString().Contains("privilege") ? str1 : exp.Message.ToString() + " " + 
                        filePath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exp)
            {
                // Shows the exception message followed by its Source value.
                String errStr = "Error: ";
                errStr += exp.Message;
                errStr += " Line: ";
                errStr += exp.Source;
                MessageBox.Show(errStr, "Error");
            }
        }

        /// <summary>
        /// Keeps the picked date no earlier than the cutoff date and within the financial year
        /// starting at beginFinYear.
        /// </summary>
        private void dtpDate6_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cutoff is checked first, so a date below it is moved to the cutoff even if
                // beginFinYear is earlier. Setting Text raises this handler again, and that pass
                // finds the date in range.
                if (CModule.cutoffdate.CompareTo(dtpDate6.Value) > 0)
                {
                    dtpDate6.Text = CModule.cutoffdate.ToShortDateString();
                }
                else if (CModule.beginFinYear.CompareTo(dtpDate6.Value) > 0)
                {
                    dtpDate6.Text = CModule.beginFinYear.ToShortDateString();
                }
                else
                {
                    // The year ends the day before the same calendar day one year after
                    // beginFinYear. A later date is moved back to that last day.
                    DateTime eDate = CModule.beginFinYear.AddYears(1);
                    DateTime fDate = eDate.AddDays(-1);
                    if (fDate.CompareTo(dtpDate6.Value) < 0)
                    {
                        dtpDate6.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
