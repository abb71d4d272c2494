/*
 * Exports the rows of grid g6 to an Excel sheet and opens it. The button handler reads the company
 * header lines from the database and writes them, with a heading, into the top rows. It then
 * copies the visible column headers and cell values below them. It saves the workbook in the
 * folder named by the printingMedia app setting and starts the file with its associated program.
 * Any error is shown in a message box rather than thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using ExcelLibrary;

namespace Welsaren
{
	public partial class RentIssueMaster : System.Windows.Forms.Form
	{
        #region  Excel BttonClick

        private void btnExcel6_Click(object sender, EventArgs e)
        {
            int ic = 0, jc = 0, pc = 0, rowCount = 0, columnCount = 0, m = 0;
            String companyName = "", printingMedia = "", c = "", thirdLine = "", secondLine = "", heading = "";
            ExcelLibrary.ExcelDocument book = new ExcelLibrary.ExcelDocument();
            DataGridViewRow dgvr;
            System.Drawing.Font fh = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fn = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            System.Drawing.Font ff = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);

            try
            {
                heading = txtHeading6.Text;
                //Company Name
                String sqlstr = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = sqlstr;
                SqlDataReader dr = cmdT.ExecuteReader();
                // Only companyName, secondLine and thirdLine are taken from the query; the
                // registryTable rows are read but ignored.
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                    { companyName = dr[1].ToString(); }
                    else if (dr[0].ToString().Equals("secondLine"))
                    { secondLine = dr[1].ToString(); }
                    else if (dr[0].ToString().Equals("thirdLine"))
                    { thirdLine = dr[1].ToString(); }
                }
                dr.Close();

                // The output folder comes from the application config, not from the printingMedia
                // row returned by the query.
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                // The last grid row is never exported; rowCount counts only the rows before it.
                rowCount = g6.RowCount - 1; columnCount = g6.ColumnCount;

                // Casting the parent to MainForm throws if the form is hosted elsewhere, and the
                // outer catch then reports it.
                book.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                book.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                
                book.ColumnWidth(0, 50);
                book.ColumnWidth(1, 80);
                book.ColumnWidth(2, 120);
                book.ColumnWidth(3, 80);
                book.ColumnWidth(4, 180);
                book.ColumnWidth(5, 80);
                book.ColumnWidth(6, 180);

                // Rows 1 to 5 form the title block across every grid column. Rows 1 and 5 use the
                // Verdana 14 font and rows 2 to 4 use Arial 12, all dark red and centred.
                for (ic = 1; ic <= 5; ic++)
                {
                    for (jc = 0; jc < columnCount; jc++)
                    {
                        book[ic, jc].Font = ic == 1 || ic == 5 ? fh : fn;
                        book[ic, jc].ForeColor = ExcelColor.DarkRed;
                        book[ic, jc].Alignment = Alignment.Centered;
                    }
                }

                book[1, 2].Value = companyName;
                book[2, 2].Value = secondLine;
                book[3, 2].Value = thirdLine;
                book.WriteCell(4, 2, "");
                // Row 5 column 2 is set back to Arial 12, so the heading text itself is not in the
                // larger font.
                book[5, 2].Font = fn;
                book.WriteCell(5, 2, heading + " [" + mainSstip.Items[2].Text + "]");

                // m counts only visible columns, so hidden grid columns are skipped and the sheet
                // columns stay contiguous. Visibility is read from the first row, so an empty grid
                // throws here.
                m = -1;
                for (jc = 0; jc < columnCount; jc++)
                {
                    if (g6.Rows[0].Cells[jc].Visible == true)
                    {
                        m++;
                        book[7, m].Font = ff;
                        book[7, m].Value = g6.Columns[jc].HeaderText;
                    }
                }
                
                ic = 0;
                // Data starts at sheet row 8, under the headers on row 7, and pc ends one past the
                // last data row.
                pc = 8;
                for (; ic < rowCount; ic++)
                {
                    dgvr = g6.Rows[ic];
                    m = -1;
                    for (jc = 0; jc < columnCount; jc++)
                    {
                        if (g6.Rows[0].Cells[jc].Visible == true)
                        {
                            m++;
                            c = dgvr.Cells[jc].Value != null ? dgvr.Cells[jc].Value.ToString() : "";
                            
                            // Visible columns 0 and 3 are stored as numbers, so "12" becomes int
                            // 12 and "4.5" becomes float 4.5. A non-numeric value there aborts the
                            // whole export through the outer catch.
                            if (!c.Equals("") && (m == 0 || m == 3))
                                book[pc, m].Value = m == 0 ? int.Parse(c) : float.Parse(c);
                            else
                                book[pc, m].Value = c;
                        }
                    }
                    pc++;
                }

                // Every sheet row up to the last data row, including the title and header rows, is
                // centred in columns 0 and 3.
                for (ic = 0; ic < pc; ic++)
                {
                    book[ic, 0].Alignment = Alignment.Centered;
                    book[ic, 3].Alignment = Alignment.Centered;
                }

                try
                {
                    Stream st;
                    // printingMedia is joined with no separator, so it must end in one;
                    // FileMode.Create overwrites the previous report.
                    st = new System.IO.FileStream(printingMedia + "Issue_Report.xls", System.IO.FileMode.Create);

                    book.Save(st);

                    //close the stream;
                    st.Close();

                    //open the excel sheet;
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo ps = new System.Diagnostics.ProcessStartInfo(printingMedia + "Issue_Report.xls");
                    proc.StartInfo = ps;
                    proc.Start();
                }
                catch (Exception e1)
                {
                    c = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // An exception mentioning privilege gets the fixed advice to avoid the C
                    // drive. Any other error shows its message together with the folder.
                    MessageBox.Show(e1.ToString().Contains("privilege") ? c : e1.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex) { String strMessage1 = "Error: "; strMessage1 += ex.Message; strMessage1 += " Line: "; strMessage1 += ex.Source; MessageBox.Show(strMessage1, "Error"); }
        }
        #endregion

    }
}
